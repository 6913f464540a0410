using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using System.Threading;

namespace CYBEDEX
{
    public partial class frmCYBEDEX : Form
    {
        private string TipoArchivo = null;
        private string RutaCarpetaArchivo = null;
        private string RutaCarpetaSeleccionada = null;
        private string RutaGuardarArchivoListado = null;
        private string[] ArregloListadoArchivos = null;
        private DataTable TablaVirtual;
        private DataColumn ColumnaVirtual;
        private DataRow FilaVirtual ;
        private int TotalArchivos = 0;
        private int ContadorArchivos = 0;
        private int ContadorFilasExportadas = 0;
        private int ContadorFilasExcel = 0;
        private string NombreArchivoConSinExt = null;
        private string ExtensionArchivo = null;
        private DateTime? FechaCreacion;
        private DateTime? FechaModificacion;
        private int TotalColumnas = 0;
        private int TotalFilas = 0;
        private string FilaColumnasExportar = null;
        private string FilaDatosExportar = null;
        private bool boolExisteError = false;
        private bool boolCarpetaVacia = false;
        private string Creditos = null;
        private bool boolAccesoDenegado = false;
        List<string> ArregloContenidoCarpetas = null;
        Microsoft.Office.Interop.Excel.Application ExcelAplicacion = null;
        Workbook ExcelLibroTrabajo = null;
        Worksheet ExcelHoja = null;
        Range ExcelRangoCelda = null;

        public frmCYBEDEX()
        {
            InitializeComponent();
        }

        private void frmCYBEDEX_Load(object sender, EventArgs e)
        {
            try
            {
                // Welcome ToolTip
                toolTip1.SetToolTip(this.btnSeleccionarCarpeta, "Paso 1: Selecciona la carpeta");
                toolTip1.SetToolTip(this.gpbOpcionesCarpeta, "Paso 2: Elige sí solo deseas obtener el listado de archivo de la carpeta raíz o incluir las subcarpetas");
                toolTip1.SetToolTip(this.rbtnSoloCarpetaRaiz, "Paso 2: Elige sí solo deseas obtener el listado de archivo de la carpeta raíz o incluir las subcarpetas");
                toolTip1.SetToolTip(this.rbtnSubcarpetas, "Paso 2: Elige sí solo deseas obtener el listado de archivo de la carpeta raíz o incluir las subcarpetas");
                toolTip1.SetToolTip(this.gpbTipoArchivo, "Paso 3: Elige el tipo de archivo a crear");
                toolTip1.SetToolTip(this.rbtnXLS, "Paso 3: Elige el tipo de archivo a crear");
                toolTip1.SetToolTip(this.rbtnXML, "Paso 3: Elige el tipo de archivo a crear");
                toolTip1.SetToolTip(this.rbtnTXT, "Paso 3: Elige el tipo de archivo a crear");
                toolTip1.SetToolTip(this.btnCrearArchivo, "Paso 4: Selecciona la ruta donde se va a guardar el archivo");
                toolTip1.SetToolTip(this.gpbSelecInfoListado, "Paso 5: Elige la información que deseas obtener en el listado de archivos");
                toolTip1.SetToolTip(this.rbtnNomArchivoSinExt, "Paso 5: Elige la información que deseas obtener en el listado de archivos");
                toolTip1.SetToolTip(this.rbtnNomArchivoConExt, "Paso 5: Elige la información que deseas obtener en el listado de archivos");
                toolTip1.SetToolTip(this.chkbExtensionArchivo, "Paso 5: Elige la información que deseas obtener en el listado de archivos");
                toolTip1.SetToolTip(this.chkbFechaCreacion, "Paso 5: Elige la información que deseas obtener en el listado de archivos");
                toolTip1.SetToolTip(this.chkbFechaModificacion, "Paso 5: Elige la información que deseas obtener en el listado de archivos");
                toolTip1.SetToolTip(this.chkbRutaArchivo, "Paso 5: Elige la información que deseas obtener en el listado de archivos");
                toolTip1.SetToolTip(this.chkbRutaCarpeta, "Paso 5: Elige la información que deseas obtener en el listado de archivos");
                toolTip1.SetToolTip(this.btnGenerarArchivo, "Paso 6: Generar el archivo");

                // Navigation path where the file will be created
                fbdSeleccionarCarpeta = new FolderBrowserDialog();

                // Navigation path where the file will be saved
                sfdRutaGuardarArchivo = new SaveFileDialog();

                // Set the component's default options
                rbtnSoloCarpetaRaiz.Checked = true;
                rbtnXLS.Checked = true;
                // This must match the filter in rbtnXLS_CheckedChanged. The designer already
                // checks rbtnXLS, so setting Checked to true again raises no event and the filter
                // would otherwise stay null.
                TipoArchivo = "Libro de Excel 97-2003 (*.xls)|*.xls";

                // Select the folder
                btnSeleccionarCarpeta.Show();
            }
            catch (Exception Ex)
            {
                MessageBox.Show("Ocurrió un error: " + Ex.Message, "WELNETRA LIST", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSeleccionarCarpeta_Click(object sender, EventArgs e)
        {
            try
            {
                // Options to display when you access the path to save the file
                fbdSeleccionarCarpeta.Description = "Selecciona la carpeta";
                // Starting at MyComputer lets the user pick any drive.
                fbdSeleccionarCarpeta.RootFolder = Environment.SpecialFolder.MyComputer;

                // Calling dialog box
                DialogResult Resultado = fbdSeleccionarCarpeta.ShowDialog();

                // Validate if the user has been pressed the accept button
                if (Resultado == DialogResult.OK)
                {
                    // Save in a variable the folder path
                    RutaCarpetaSeleccionada = fbdSeleccionarCarpeta.SelectedPath;

                    // Send the variable to the label 
                    lblSeleccionarCarpeta.Text = RutaCarpetaSeleccionada;

                    // Validate if the path of selected folder and the path of the path to save
                    // the file list are not empty to enable the "Generar archivo" button
                    if (!string.IsNullOrEmpty(RutaGuardarArchivoListado) && !string.IsNullOrEmpty(RutaCarpetaSeleccionada))
                        btnGenerarArchivo.Enabled = true;
                }
                else
                {
                    // If the user do not select a folder or press "Cancel", clean the
                    // required variables
                    lblSeleccionarCarpeta.Text = "-";
                    RutaCarpetaSeleccionada = null;
                    // Clearing SelectedPath keeps the next dialog from preselecting the rejected
                    // folder.
                    fbdSeleccionarCarpeta.SelectedPath = null;

                    // Disabled the "Generar archivo" control
                    btnGenerarArchivo.Enabled = false;

                    // Message
                    MessageBox.Show("Por favor selecciona la carpeta.", "WELNETRA LIST", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    // Set Focus on control
                    btnSeleccionarCarpeta.Focus();
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show("Ocurrió un error al seleccionar la carpeta: " + Ex.Message, "WELNETRA LIST", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCrearArchivo_Click(object sender, EventArgs e)
        {
            try
            {
                // File extension assignment
                sfdRutaGuardarArchivo.Filter = TipoArchivo;

                // Restores the file system directory
                sfdRutaGuardarArchivo.RestoreDirectory = true;

                // Displays the save dialog box and stores the option selected by the user in a variable
                if (sfdRutaGuardarArchivo.ShowDialog() == DialogResult.OK)
                {
                    // Saves the full path and file name entered by the user
                    RutaGuardarArchivoListado = sfdRutaGuardarArchivo.FileName;

                    // Assigns the route and file name to the corresponding label
                    lblCrearArchivo.Text = RutaGuardarArchivoListado;

                    // Validates if the saved path variable and the selected folder path variable are not empty
                    // to enable the button "Generar archivo"
                    if (!string.IsNullOrEmpty(RutaGuardarArchivoListado) && !string.IsNullOrEmpty(RutaCarpetaSeleccionada))
                        btnGenerarArchivo.Enabled = true;
                }
                else
                {
                    // The user, does not select a route or elected the "Cancel" option
                    lblCrearArchivo.Text = "-";
                    // Clearing FileName keeps the next save dialog from proposing the cancelled
                    // name.
                    sfdRutaGuardarArchivo.FileName = null;
                    RutaGuardarArchivoListado = null;

                    // Disabled "Generar archivo" button
                    btnGenerarArchivo.Enabled = false;

                    // Message
                    MessageBox.Show("Por favor selecciona la ruta para guardar el archivo.", "WELNETRA LIST", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    // Focus on control
                    btnCrearArchivo.Focus();
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show("Ocurrió un error al crear el archivo: " + Ex.Message, "WELNETRA LIST", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Also fires when the button is unchecked. The else branch clears TipoArchivo so it only
        /// holds the filter of a checked button.
        /// </summary>
        private void rbtnTXT_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnTXT.Checked)
            {
                // Sets the variable "TipoArchivo" with radio button value
                TipoArchivo = "Documentos de texto (*.txt)|*.txt";

                // If the variable "RutaGuardarArchivoListado" is not empty, changes the extension
                // selected by the user
                if (!string.IsNullOrEmpty(RutaGuardarArchivoListado))
                {
                    // Assigns the save file filter
                    sfdRutaGuardarArchivo.Filter = TipoArchivo;

                    // Gets the name of the file without its extension
                    string NombreArchivo = Path.GetFileNameWithoutExtension(RutaGuardarArchivoListado);

                    // Gets the path of the folder
                    string RutaCarpeta = Path.GetDirectoryName(RutaGuardarArchivoListado);

                    // Assign to the variable the path and file name with the new extension
                    RutaGuardarArchivoListado = RutaCarpeta + "\\" + NombreArchivo + ".txt";

                    // Assigns the path and file name to the save file property
                    sfdRutaGuardarArchivo.FileName = RutaGuardarArchivoListado;

                    lblCrearArchivo.Text = RutaGuardarArchivoListado;
                }
            }
            else
                TipoArchivo = null;
        }

        private void rbtnXLS_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnXLS.Checked)
            {
                // Sets the variable "TipoArchivo" with radio button value
                TipoArchivo = "Libro de Excel 97-2003 (*.xls)|*.xls";

                // If the variable "RutaGuardarArchivoListado" is not empty, changes the extension
                // selected by the user
                if (!string.IsNullOrEmpty(RutaGuardarArchivoListado))
                {
                    // Assigns the save file filter
                    sfdRutaGuardarArchivo.Filter = TipoArchivo;

                    // Gets the name of the file without its extension
                    string NombreArchivo = Path.GetFileNameWithoutExtension(RutaGuardarArchivoListado);

                    // Gets the path of the folder
                    string RutaCarpeta = Path.GetDirectoryName(RutaGuardarArchivoListado);

                    // Assign to the variable the path and file name with the new extension
                    RutaGuardarArchivoListado = RutaCarpeta + "\\" + NombreArchivo + ".xls";

                    // Assigns the path and file name to the save file property
                    sfdRutaGuardarArchivo.FileName = RutaGuardarArchivoListado;

                    lblCrearArchivo.Text = RutaGuardarArchivoListado;
                }
            }
            else
                TipoArchivo = null;
        }

        private void rbtnXML_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnXML.Checked)
            {
                // Sets the variable "TipoArchivo" with radio button value
                TipoArchivo = "Datos XML (*.xml)|*.xml";

                // If the variable "RutaGuardarArchivoListado" is not empty, changes the extension
                // selected by the user
                if (!string.IsNullOrEmpty(RutaGuardarArchivoListado))
                {
                    // Assigns the save file filter
                    sfdRutaGuardarArchivo.Filter = TipoArchivo;

                    // Gets the name of the file without its extension
                    string NombreArchivo = Path.GetFileNameWithoutExtension(RutaGuardarArchivoListado);

                    // Gets the path of the folder
                    string RutaCarpeta = Path.GetDirectoryName(RutaGuardarArchivoListado);

                    // Assign to the variable the path and file name with the new extension
                    RutaGuardarArchivoListado = RutaCarpeta + "\\" + NombreArchivo + ".xml";

                    // Assigns the path and file name to the save file property
                    sfdRutaGuardarArchivo.FileName = RutaGuardarArchivoListado;

                    lblCrearArchivo.Text = RutaGuardarArchivoListado;
                }
            }
            else
                TipoArchivo = null;
        }

        /// <summary>
        /// Called from the progress handler at code 1, on the UI thread, so the options cannot
        /// change while the worker reads them.
        /// </summary>
        private void BloquerarElementos()
        {
            // Disabled the buttons
            btnSeleccionarCarpeta.Enabled = false;
            gpbOpcionesCarpeta.Enabled = false;
            gpbTipoArchivo.Enabled = false;
            btnCrearArchivo.Enabled = false;
            gpbSelecInfoListado.Enabled = false;
            btnGenerarArchivo.Enabled = false;
        }

        /// <summary>
        /// Does not enable btnGenerarArchivo. Each caller decides that, because it depends on both
        /// paths being set.
        /// </summary>
        private void ActivarElementos()
        {
            // Enabled the buttons
            btnSeleccionarCarpeta.Enabled = true;
            gpbOpcionesCarpeta.Enabled = true;
            gpbTipoArchivo.Enabled = true;
            btnCrearArchivo.Enabled = true;
            gpbSelecInfoListado.Enabled = true;
        }

        /// <summary>
        /// Runs before OpcionesDefault, so RutaGuardarArchivoListado is already null when rbtnXLS
        /// is rechecked and the type handler does not rebuild a path.
        /// </summary>
        private void LimpiarVariables()
        {
            TipoArchivo = null;
            RutaCarpetaSeleccionada = null;
            RutaGuardarArchivoListado = null;
            ArregloListadoArchivos = null;

            if (ColumnaVirtual != null)
                ColumnaVirtual.Dispose();

            if (TablaVirtual != null)
                TablaVirtual.Dispose();

            TotalArchivos = 0;
            NombreArchivoConSinExt = null;
            RutaCarpetaArchivo = null;
            FechaCreacion = null;
            FechaModificacion = null;
            ExtensionArchivo = null;
            TotalColumnas = 0;
            FilaColumnasExportar = null;
            FilaDatosExportar = null;
            boolExisteError = false;
            boolCarpetaVacia = false;
            boolAccesoDenegado = false;
        }

        private void OpcionesDefault()
        {
            rbtnSoloCarpetaRaiz.Checked = true;
            rbtnXLS.Checked = true;
            // Set directly because rechecking an already checked rbtnXLS raises no CheckedChanged
            // event.
            TipoArchivo = "Libro de Excel 97-2003 (*.xls)|*.xls";
            rbtnNomArchivoSinExt.Checked = true;
            chkbExtensionArchivo.Checked = false;
            chkbFechaCreacion.Checked = false;
            chkbFechaModificacion.Checked = false;
            chkbRutaArchivo.Checked = false;
            chkbRutaCarpeta.Checked = false;
            lblCrearArchivo.Text = "-";
            lblProgreso.Text = "-";
            lblSeleccionarCarpeta.Text = "-";
            btnGenerarArchivo.Enabled = false;
            CancelarToolStripMenuItem.Enabled = false;
            fbdSeleccionarCarpeta.RootFolder = Environment.SpecialFolder.MyComputer;
            fbdSeleccionarCarpeta.SelectedPath = null;
            sfdRutaGuardarArchivo.FileName = null;
            btnSeleccionarCarpeta.Show();
        }

        /// <summary>
        /// The worker starts only when it is idle and at least one of the five optional columns is
        /// ticked. The name column alone does not count.
        /// </summary>
        private void btnGenerarArchivo_Click(object sender, EventArgs e)
        {
            // Validate if it has been checked at least one option or thread is busy
            if (!(backgroundWorker1.IsBusy || (!chkbFechaCreacion.Checked && !chkbFechaModificacion.Checked && !chkbRutaArchivo.Checked && !chkbExtensionArchivo.Checked && !chkbRutaCarpeta.Checked)))
            {
                // The flags are cleared here, on the UI thread, before the worker starts. This
                // way a previous run's empty folder, error or denied state does not leak into
                // the new run's final message, and nothing clears what the worker sets.
                boolCarpetaVacia = false;
                boolExisteError = false;
                boolAccesoDenegado = false;

                backgroundWorker1.RunWorkerAsync(); 
            }
            else
            {
                MessageBox.Show("Por favor selecciona la información a incluir en el archivo.", "WELNETRA LIST", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                gpbSelecInfoListado.Focus();
            }
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // DoWork runs on a worker thread. Control changes go through ReportProgress so they
            // are made on the UI thread.
            BackgroundWorker worker = sender as BackgroundWorker;
            GenerarArchivo(worker, e);
        }

        private void GenerarArchivo(BackgroundWorker pWorker, DoWorkEventArgs pE)
        {
            if (pWorker.CancellationPending)
            {
                pE.Cancel = true;
                return;
            }

            try
            {
                // The pause and the first two reports run before any file work. ReportProgress(1)
                // is handled on the UI thread, where it shows the progress image, enables Cancel
                // and locks the controls.
                Thread.Sleep(500);
                // Report processing the three processes
                this.backgroundWorker1.ReportProgress(1);
                this.backgroundWorker1.ReportProgress(2);

                // First process method call
                ConectarACarpetaSeleccionada(pWorker, pE);

                // Setting pE.Cancel is what makes RunWorkerCompleted see e.Cancelled. Returning
                // early skips the table build and the export.
                if (pWorker.CancellationPending)
                {
                    pE.Cancel = true;
                    return;
                }

                // A zero length means nothing was found. Code 8 then sets boolCarpetaVacia, and
                // the completion handler unlocks the form but keeps the current choices.
                if (ArregloListadoArchivos.Length > 0)
                {
                    // Total of collected files
                    TotalArchivos = ArregloListadoArchivos.Length;
                    
                    // Second process
                    this.backgroundWorker1.ReportProgress(3);

                    // Delay in recording for users to read
                    if (TotalArchivos <= 1000)
                        Thread.Sleep(500);

                    // Second process
                    this.backgroundWorker1.ReportProgress(4);

                    // Create the DataTable object
                    TablaVirtual = new DataTable();

                    // Create the first column to allocate the file name
                    ColumnaVirtual = new DataColumn();
                    // NOMBRE_ARCHIVO is always the first column. The optional columns follow in a
                    // fixed order: creation, modification, folder path, file path, extension. The
                    // rows below fill them by these same names, so a rename must change both
                    // places.
                    ColumnaVirtual.DataType = Type.GetType("System.String");
                    ColumnaVirtual.ColumnName = "NOMBRE_ARCHIVO";
                    ColumnaVirtual.Caption = "NOMBRE_ARCHIVO";
                    TablaVirtual.Columns.Add(ColumnaVirtual);

                    // Second column create, which is assigned the date of creation
                    if (chkbFechaCreacion.Checked)
                    {
                        ColumnaVirtual = new DataColumn();
                        ColumnaVirtual.DataType = Type.GetType("System.DateTime");
                        ColumnaVirtual.ColumnName = "FECHA_DE_CREACION";
                        ColumnaVirtual.Caption = "FECHA_DE_CREACION";
                        TablaVirtual.Columns.Add(ColumnaVirtual);
                    }

                    // Third column create, which is assigned the modification date
                    if (chkbFechaModificacion.Checked)
                    {
                        ColumnaVirtual = new DataColumn();
                        ColumnaVirtual.DataType = Type.GetType("System.DateTime");
                        ColumnaVirtual.ColumnName = "FECHA_DE_MODIFICACION";
                        ColumnaVirtual.Caption = "FECHA_DE_MODIFICACION";
                        TablaVirtual.Columns.Add(ColumnaVirtual);
                    }

                    // Fourth column create, which is assigned the road to the folder where the files are located
                    if (chkbRutaCarpeta.Checked)
                    {
                        ColumnaVirtual = new DataColumn();
                        ColumnaVirtual.DataType = Type.GetType("System.String");
                        ColumnaVirtual.ColumnName = "RUTA_DE_CARPETA";
                        ColumnaVirtual.Caption = "RUTA_DE_CARPETA";
                        TablaVirtual.Columns.Add(ColumnaVirtual);
                    }

                    // Fifth column create, which is assigned the full path to the file
                    if (chkbRutaArchivo.Checked)
                    {
                        ColumnaVirtual = new DataColumn();
                        ColumnaVirtual.DataType = Type.GetType("System.String");
                        ColumnaVirtual.ColumnName = "RUTA_DEL_ARCHIVO";
                        ColumnaVirtual.Caption = "RUTA_DEL_ARCHIVO";
                        TablaVirtual.Columns.Add(ColumnaVirtual);
                    }

                    // Sixth column create, which is assigned the extension of the file name
                    if (chkbExtensionArchivo.Checked)
                    {
                        ColumnaVirtual = new DataColumn();
                        ColumnaVirtual.DataType = Type.GetType("System.String");
                        ColumnaVirtual.ColumnName = "EXTENSION_DEL_ARCHIVO";
                        ColumnaVirtual.Caption = "EXTENSION_DEL_ARCHIVO";
                        TablaVirtual.Columns.Add(ColumnaVirtual);
                    }

                    // Starting Loop, pass through all collected files that are stored
                    // in the variable "ArregloListadoArchivos"
                    ContadorArchivos = 0;
                    TotalFilas = 0;
                    foreach (string RecCarpeta in ArregloListadoArchivos)
                    {
                        // break stops the loop but still falls through to the export with the rows
                        // gathered so far. pE.Cancel is already set, so the run still ends as
                        // cancelled.
                        if (pWorker.CancellationPending)
                        {
                            pE.Cancel = true;
                            break;
                        }

                        // Assigned a new row
                        FilaVirtual = TablaVirtual.NewRow();

                        // Gets the file name with or without extension
                        if (rbtnNomArchivoConExt.Checked)
                            NombreArchivoConSinExt = Path.GetFileName(RecCarpeta);
                        else if (rbtnNomArchivoSinExt.Checked)
                            NombreArchivoConSinExt = Path.GetFileNameWithoutExtension(RecCarpeta);

                        // The file name is assigned to the first column
                        // of the table, always exported
                        FilaVirtual["NOMBRE_ARCHIVO"] = NombreArchivoConSinExt;

                        // Validate if the user selected the checkbox and then obtain your date of creation
                        // if not (Submit is selected), nothing is allocated
                        if (chkbFechaCreacion.Checked)
                        {
                            // The nullable field is only a holder. The value stored in the
                            // DateTime column is never null here, because GetCreationTime always
                            // returns a date.
                            FechaCreacion = File.GetCreationTime(RecCarpeta);
                            FilaVirtual["FECHA_DE_CREACION"] = FechaCreacion;
                        }

                        // Validate if the user selected the checkbox and then obtain your modification date
                        // if not (Submit is selected), nothing is allocated
                        if (chkbFechaModificacion.Checked)
                        {
                            FechaModificacion = File.GetLastWriteTime(RecCarpeta);
                            FilaVirtual["FECHA_DE_MODIFICACION"] = FechaModificacion;
                        }

                        // Validate if the user selected the checkbox and then obtain the path to the folder
                        // where files are located
                        // if not (Submit is selected), nothing is allocated
                        if (chkbRutaCarpeta.Checked)
                        {
                            RutaCarpetaArchivo = Path.GetDirectoryName(RecCarpeta);
                            FilaVirtual["RUTA_DE_CARPETA"] = RutaCarpetaArchivo;
                        }

                        // Validate if the user selected the checkbox and allows allocate 
                        // the variable "RecCarpeta" is the full path with file name and its extension
                        if (chkbRutaArchivo.Checked)
                        {
                            FilaVirtual["RUTA_DEL_ARCHIVO"] = RecCarpeta;
                        }

                        // Validate if the user selected the checkbox and then obtain your extension
                        // if not (Submit is selected), nothing is allocated
                        if (chkbExtensionArchivo.Checked)
                        {
                            // Requests the extension of files
                            ExtensionArchivo = Path.GetExtension(RecCarpeta);

                            FilaVirtual["EXTENSION_DEL_ARCHIVO"] = ExtensionArchivo;
                        }

                        // Add the new row variable
                        TablaVirtual.Rows.Add(FilaVirtual);

                        // ContadorArchivos is read by case 5 of the progress handler to show "n de
                        // total".
                        ContadorArchivos += 1;

                        // Report processing the four processes
                        this.backgroundWorker1.ReportProgress(5);
                    }// End foreach

                    // TotalFilas can be lower than TotalArchivos after a cancel. It is what the
                    // export progress texts in cases 6 and 7 show.
                    TotalFilas = TablaVirtual.Rows.Count;
                    // Export list of files
                    ExportarListado(TipoArchivo, pWorker, pE);
                }
                else
                {
                    // Report processing the six processes from an empty folder
                    this.backgroundWorker1.ReportProgress(8);
                }
            } // Ends try
            catch (Exception Ex)
            {
                // CancelAsync only raises CancellationPending. The run then ends as cancelled
                // unless code further on checks the flag. boolExisteError keeps the completion
                // handler from adding a second "cancelada" message after this error box.
                boolExisteError = true;
                backgroundWorker1.CancelAsync();

                MessageBox.Show("Ocurrió un error al intentar generar el archivo: " + Ex.Message, "WELNETRA LIST", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        } // End method GenerarArchivo

        /// <summary>
        /// Writes TablaVirtual to RutaGuardarArchivoListado in the format of the filter that
        /// pTipoArchivo holds: tab separated text, XML or an Excel 97-2003 workbook.
        /// </summary>
        private void ExportarListado(string pTipoArchivo, BackgroundWorker pWorker, DoWorkEventArgs pE)
        {
            if (pWorker.CancellationPending)
            {
                pE.Cancel = true;
                return;
            }

            try
            {
                TotalColumnas = TablaVirtual.Columns.Count;
                ContadorFilasExportadas = 0;

                if (pTipoArchivo.EndsWith("*.txt"))
                {
                    using (StreamWriter Escritor = new StreamWriter(RutaGuardarArchivoListado))
                    {
                        // The first line holds the column names, separated by a tab
                        FilaColumnasExportar = TablaVirtual.Columns[0].ColumnName;
                        for (int i = 1; i < TotalColumnas; i++)
                            FilaColumnasExportar += "\t" + TablaVirtual.Columns[i].ColumnName;
                        Escritor.WriteLine(FilaColumnasExportar);

                        // One line per file
                        foreach (DataRow RecFila in TablaVirtual.Rows)
                        {
                            if (pWorker.CancellationPending)
                            {
                                pE.Cancel = true;
                                break;
                            }

                            FilaDatosExportar = string.Join("\t", RecFila.ItemArray);
                            Escritor.WriteLine(FilaDatosExportar);

                            ContadorFilasExportadas += 1;
                            this.backgroundWorker1.ReportProgress(6);
                        }
                    }
                }
                else if (pTipoArchivo.EndsWith("*.xml"))
                {
                    this.backgroundWorker1.ReportProgress(7);

                    // WriteXml needs the table name, which names the element of each file
                    TablaVirtual.TableName = "ARCHIVO";
                    TablaVirtual.WriteXml(RutaGuardarArchivoListado, XmlWriteMode.WriteSchema);
                }
                else if (pTipoArchivo.EndsWith("*.xls"))
                {
                    // A new Excel application with a new workbook and its first worksheet
                    ExcelAplicacion = new Microsoft.Office.Interop.Excel.Application();
                    ExcelLibroTrabajo = ExcelAplicacion.Workbooks.Add();
                    ExcelHoja = (Worksheet)ExcelLibroTrabajo.ActiveSheet;
                    ExcelRangoCelda = ExcelHoja.Cells;

                    // The column names go in the first row
                    for (int i = 0; i < TotalColumnas; i++)
                        ExcelRangoCelda[1, i + 1] = TablaVirtual.Columns[i].ColumnName;

                    // One row per file below the column names
                    ContadorFilasExcel = 1;
                    foreach (DataRow RecFila in TablaVirtual.Rows)
                    {
                        if (pWorker.CancellationPending)
                        {
                            pE.Cancel = true;
                            break;
                        }

                        ContadorFilasExcel += 1;
                        for (int i = 0; i < TotalColumnas; i++)
                            ExcelRangoCelda[ContadorFilasExcel, i + 1] = RecFila[i];

                        ContadorFilasExportadas += 1;
                        this.backgroundWorker1.ReportProgress(6);
                    }

                    // Save as an Excel 97-2003 workbook, then close it and quit Excel
                    ExcelLibroTrabajo.SaveAs(RutaGuardarArchivoListado, XlFileFormat.xlExcel8);
                    ExcelLibroTrabajo.Close();
                    ExcelAplicacion.Quit();
                }

                // End of process
                this.backgroundWorker1.ReportProgress(9);
            }
            catch (Exception Ex)
            {
                boolExisteError = true;
                backgroundWorker1.CancelAsync();

                MessageBox.Show("Ocurrió un error al intentar exportar el listado de archivos: " + Ex.Message, "WELNETRA LIST", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        } // End method ExportarListado

        private void ConectarACarpetaSeleccionada(BackgroundWorker ppWorker, DoWorkEventArgs ppE)
        {
            if (ppWorker.CancellationPending)
            {
                ppE.Cancel = true;
                return;
            }

            try
            {
                // Validates that the option checked is Top Directory only
                if (rbtnSoloCarpetaRaiz.Checked)
                {
                    // Obtains the list of files from the folder "carpeta raíz"
                    ArregloListadoArchivos = Directory.GetFiles(RutaCarpetaSeleccionada, "*.*", SearchOption.TopDirectoryOnly);
                }
                else if (rbtnSubcarpetas.Checked)
                {
                    // The recursive path returns the shared list ArregloContenidoCarpetas, which
                    // ArregloRecursividadContenidoCarpetas rebuilds on every call.
                    ArregloListadoArchivos = ArregloRecursividadContenidoCarpetas(RutaCarpetaSeleccionada,ppWorker,ppE).ToArray();
                }
            }// Ends try
            catch (Exception Ex)
            {
                boolExisteError = true;
                backgroundWorker1.CancelAsync();

                MessageBox.Show("Ocurrió un error al intentar conectar a la carpeta seleccionada: " + Ex.Message, "WELNETRA LIST", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        } // End method ConectarACarpetaSeleccionada

        /// <summary>
        /// Collects file paths from the root and from every subfolder. First it lists the folders
        /// that hold at least one readable file. Then it appends each folder's top level files to
        /// ArregloContenidoCarpetas. The return value is that field, not a new list.
        /// </summary>
        private List<string> ArregloRecursividadContenidoCarpetas(string p_sRutaCarpetaSeleccionada, BackgroundWorker pWorker_, DoWorkEventArgs pE_)
        {
            // Instance variable 
            ArregloContenidoCarpetas = new List<string>();  // File paths
            List<string> ArregloCarpetas = new List<string>();  // Folders and subfolders

            // EnumerateDirectories is lazy, so an UnauthorizedAccessException for a subfolder is
            // thrown while the foreach below is walking. It is not thrown at this call.
            try
            {
                // Gets folders and subfolders of "p_sRutaCarpetaSeleccionada"
                IEnumerable<string> datosCarpetas = System.IO.Directory.EnumerateDirectories(p_sRutaCarpetaSeleccionada, "*.*", System.IO.SearchOption.AllDirectories);

                // Validates root folder has access
                if (ComprobarAccesoCarpeta(p_sRutaCarpetaSeleccionada, pWorker_, pE_) != string.Empty)
                    ArregloCarpetas.Add(p_sRutaCarpetaSeleccionada); // Assigned in the arrangement root namespace

                // Saves all folders and subfolders in arra arrangement
                foreach (string rec_datosCarpetas in datosCarpetas)
                {
                    // On cancel the loop keeps iterating but adds nothing. Only the flag is set,
                    // so the enumeration still runs to the end.
                    if (pWorker_.CancellationPending)
                    {
                        pE_.Cancel = true;
                    }
                    else if (ComprobarAccesoCarpeta(rec_datosCarpetas, pWorker_, pE_) != string.Empty)
                    {
                        // If you have access to the folder, add it in arrangement folders and subfolders
                        ArregloCarpetas.Add(rec_datosCarpetas);
                    }
                } // End loop foreach
            
                // Recursive call arrangement of folders and subfolders
                foreach (string rec_ArregloCarpeta in ArregloCarpetas)
                {
                    if (pWorker_.CancellationPending)
                    {
                        pE_.Cancel = true;
                    }
                    else
                    {
                        // Recursively consult every folder and subfolder evaluating if there is any content
                        ConsultadoContenidoCarpeta(rec_ArregloCarpeta, pWorker_, pE_);
                    }
                }
            }
            catch (UnauthorizedAccessException)
            {
                // When enumeration stops on a denied folder, the folders collected up to that
                // point are still read for their files. boolAccesoDenegado changes the final
                // message to say that some folders were left out.
                boolAccesoDenegado = true;

                // Recursive call arrangement of folders and subfolders
                foreach (string rec_ArregloCarpeta in ArregloCarpetas)
                {
                    if (pWorker_.CancellationPending)
                    {
                        pE_.Cancel = true;
                    }
                    else
                    {
                        // Recursively consult every folder and subfolder evaluating if there is any content
                        ConsultadoContenidoCarpeta(rec_ArregloCarpeta, pWorker_, pE_);
                    }// End else validation
                } // End loop foreach
            } // End catch UnauthorizedAccessException
            catch (Exception Ex)
            {
                // Show error message
                boolExisteError = true;
                backgroundWorker1.CancelAsync();
                MessageBox.Show("Ocurrió un error en el proceso general al intentar consultar las carpetas y subcarpetas: " + Ex.Message, "WELNETRA LIST", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Returns the arrangement "ArregloContenidoCarpetas" with the changes made.
            // We remember that in the arrangement we are storing file name
            return ArregloContenidoCarpetas;
        }// Ends ArregloRecursividadContenidoCarpetas

        /// <summary>
        /// Returns pCarpeta if at least one file can be enumerated in it, and an empty string
        /// otherwise. An empty folder, a denied folder and any other failure all give the empty
        /// string, and the last two also set boolAccesoDenegado.
        /// </summary>
        private string ComprobarAccesoCarpeta(string pCarpeta, BackgroundWorker pWorker__, DoWorkEventArgs pE__)
        {
            // Instance variable 
            string Respuesta = string.Empty;

            try
            {
                // Gets the files of "pCarpeta"
                IEnumerable<string> datosCarpetas = System.IO.Directory.EnumerateFiles(pCarpeta, "*.*", System.IO.SearchOption.TopDirectoryOnly);
                foreach (string rec_datosCarpetas in datosCarpetas)
                {
                    if (pWorker__.CancellationPending)
                    {
                        pE__.Cancel = true;
                    }
                    else
                    {
                        // Returns "pCarpeta"
                        Respuesta = pCarpeta;
                        // A single file is enough to confirm access, so the enumeration stops at
                        // the first one.
                        break;
                    }
                } // End loop foreach
            } // End try
            catch (UnauthorizedAccessException)
            {
                boolAccesoDenegado = true;

                // Returns empty string
                Respuesta = string.Empty;
            }// End catch UnauthorizedAccessException
            catch (Exception)
            {
                boolAccesoDenegado = true;

                // Returns empty string
                Respuesta = string.Empty;
            }// End catch Exception

            // Return value
            return Respuesta;
        }// Ends ComprobarAccesoCarpeta

        /// <summary>
        /// Appends the top level files of ppCarpeta to ArregloContenidoCarpetas. Subfolders are not
        /// visited here, because each one is already in the caller's folder list.
        /// </summary>
        private void ConsultadoContenidoCarpeta(string ppCarpeta, BackgroundWorker pWorker___, DoWorkEventArgs pE___)
        {
            try
            {
                // Gets the file name
                IEnumerable<string> datosContCarpetas = System.IO.Directory.EnumerateFiles(ppCarpeta, "*.*", System.IO.SearchOption.TopDirectoryOnly);
                foreach (string rec_datosContCarpetas in datosContCarpetas)
                {
                    if (pWorker___.CancellationPending)
                    {
                        pE___.Cancel = true;
                    }
                    else
                    {
                        // Add to the collection the acquired file name
                        ArregloContenidoCarpetas.Add(rec_datosContCarpetas);
                    }
                } // End loop foreach
            } // End try
            catch (Exception Ex)
            {
                // Show error message
                boolExisteError = true;
                backgroundWorker1.CancelAsync();
                MessageBox.Show("Ocurrió un error al intentar consultar el contenido de la carpeta: " + Ex.Message, "WELNETRA LIST", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }// Ends ConsultadoContenidoCarpeta

        private void créditosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Creditos = "WELNETRA LIST\n";
            Creditos += "Copyright © WELNETRA 2015\n";
            Creditos += "Desarrollado por: Ing. Juan Pérez\n";
            Creditos += "Versión: " + ProductVersion + "\n";
            Creditos += "Contacto: ventas@software.example\n";
            Creditos += "Sitio Web: www.software.example\n";
            Creditos += "Sí WELNETRA LIST te ha sido de utilidad por favor realiza un donativo contactanos.";
            MessageBox.Show(Creditos, "WELNETRA LIST", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void DONARToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.software.example/ventas");
        }

        private void CancelarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The designer sets WorkerSupportsCancellation to true. The confirmation only requests
            // the cancel, and the worker acts on it at its next CancellationPending check.
            if (this.backgroundWorker1.WorkerSupportsCancellation)
            {
                if (MessageBox.Show("¿Estás seguro de cancelar la operación?", "WELNETRA LIST", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    this.backgroundWorker1.CancelAsync();
                }
            }
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

            try
            {
                // It is analyzed by which one it arrives from the three processes
                switch (e.ProgressPercentage)
                {
                    case 1:
                        // Show progress and enable Cancel
                        pbProgreso.Visible = true;
                        this.CancelarToolStripMenuItem.Enabled = true;

                        // First, disable the buttons
                        BloquerarElementos();

                        // Start of process
                        lblProgreso.Text = "Iniciando...";
                        break;
                    case 2:
                        lblProgreso.Text = "Consultando carpeta...";
                        break;
                    case 3:
                        lblProgreso.Text = "Se consultó con éxito la carpeta, total de archivos encontrados: " + TotalArchivos.ToString() + "...";
                        break;
                    case 4:
                        lblProgreso.Text = "Preparándose para recorrer la carpeta...";
                        break;
                    case 5:
                        // File processing indicator
                        lblProgreso.Text = "Obteniendo información del archivo " + ContadorArchivos.ToString() + " de " + TotalArchivos.ToString() + "...";
                        break;
                    case 6:
                        // File processing indicator
                        lblProgreso.Text = "Exportando información del archivo " + ContadorFilasExportadas.ToString() + " de " + TotalFilas.ToString() + "...";
                        break;
                    case 7:
                        // File processing indicator
                        lblProgreso.Text = "Exportando información de " + TotalFilas.ToString() + " archivos...";
                        break;
                    case 8:
                        // Show the error message
                        boolCarpetaVacia = true;
                        MessageBox.Show("La carpeta está vacía.", "WELNETRA LIST", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        // Set Focus on control
                        btnSeleccionarCarpeta.Focus();
                        break;
                    case 9:
                        // End of process
                        lblProgreso.Text = "Terminado...";
                        break;
                    default:
                        break;
                } // End switch
            } // Ends try
            catch (Exception Ex)
            {
                MessageBox.Show("Error en proceso backgroundWorker1_ProgressChanged: " + Ex.Message, "WELNETRA LIST", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        } // Ends backgroundWorker1_ProgressChanged

        /// <summary>
        /// Runs on the UI thread after DoWork ends, whether it finished, was cancelled or hit an
        /// error. Cancelled and empty folder runs keep the user's choices. A finished run clears
        /// everything back to the defaults.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Hide progress and disable Cancel
            pbProgreso.Visible = false;
            // Cancel stays enabled only between code 1 and completion, so CancelAsync is never
            // requested when no run is active.
            this.CancelarToolStripMenuItem.Enabled = false;

            // First, it's validated that there wasn't any error
            if (e.Error != null)
            {
            }
            else
            {
                // It is validated if the process was canceled by the user
                if (e.Cancelled)
                {
                    // Reset the progress label
                    lblProgreso.Text = "-";

                    // Show the cancel message if there was no error
                    if (!boolExisteError)
                        MessageBox.Show("La operación fue cancelada.", "WELNETRA LIST", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    // Enabled the buttons
                    ActivarElementos();

                    // Enabled the button "Generar archivo"
                    btnGenerarArchivo.Enabled = true;
                }
                else
                {
                    // It is validated if the folder is empty
                    if (!boolCarpetaVacia)
                    {
                        // Validates that there were no errors, that the file type is set
                        // and that the generated file exists
                        if (!boolExisteError && !string.IsNullOrEmpty(TipoArchivo) && File.Exists(RutaGuardarArchivoListado))
                        {
                            // Show the message of completion to the user only if it was not denied
                            // the access to any of the folders
                            if (!boolAccesoDenegado)
                                MessageBox.Show("El archivo se generó correctamente.\nMUCHAS GRACIAS por utilizar WELNETRA LIST!", "WELNETRA LIST", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            else
                                MessageBox.Show("El archivo se generó correctamente, algunas carpetas a las que no se tiene acceso se excluyeron.\nMUCHAS GRACIAS por utilizar WELNETRA LIST!", "WELNETRA LIST", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        } // Ends if boolExisteError
                            
                        // Enabled the buttons
                        ActivarElementos();

                        // Clean variables
                        LimpiarVariables();

                        // Default controls on form
                        OpcionesDefault();
                    }
                    else
                    {
                        // Enabled the buttons
                        ActivarElementos();

                        // Reset the progress label
                        lblProgreso.Text = "-";
                    }
                } // Ends else e.Cancelled
            }// Ends else e.Error
        }// Ends backgroundWorker1_RunWorkerCompleted
    }
}
