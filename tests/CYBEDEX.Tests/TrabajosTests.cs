/*
 * Tests frmCYBEDEX end to end through Formulario. They cover the defaults at start, accepting or
 * cancelling the folder and save dialogs, the save path following the chosen type, and the credits
 * box. They also cover generating TXT, XML and XLS listings, with and without subfolders, for an
 * empty or deleted folder, and with a cancel partway through a run. xUnit builds a new instance
 * for each test, so every test gets its own input folder and output folder, and Dispose removes
 * both. Output files are read only after Ejecutar returns, once the form has been disposed.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace CYBEDEX.Tests
{
    public class TrabajosTests : IDisposable
    {
        /// <summary>
        /// A new GUID for each instance keeps one test from seeing another's files.
        /// </summary>
        private readonly string Carpeta = Path.Combine(Path.GetTempPath(), "cybedex-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Kept apart from Carpeta, so a written listing never becomes one of the scanned files and
        /// the line counts below stay fixed.
        /// </summary>
        private readonly string Salida = Path.Combine(Path.GetTempPath(), "cybedex-salida-" + Guid.NewGuid().ToString("N"));

        public TrabajosTests()
        {
            // Two files sit in the root and one in sub. A root-only listing therefore has 2 rows
            // and a listing with subfolders has 3, plus a header line in text output.
            Directory.CreateDirectory(Path.Combine(Carpeta, "sub"));
            Directory.CreateDirectory(Salida);
            File.WriteAllText(Path.Combine(Carpeta, "uno.txt"), "1");
            File.WriteAllText(Path.Combine(Carpeta, "dos.csv"), "2");
            File.WriteAllText(Path.Combine(Carpeta, "sub", "tres.log"), "3");
        }

        public void Dispose()
        {
            Directory.Delete(Carpeta, true);
            Directory.Delete(Salida, true);
        }

        [Fact]
        public void Inicio_MuestraLasOpcionesPorDefecto()
        {
            Formulario.Ejecutar(f =>
            {
                // The expected state before any input: root folder only, XLS, names without
                // extension, and nothing ready to generate.
                Assert.Equal("WELNETRA LIST", f.Form.Text);
                Assert.True(f.Campo<RadioButton>("rbtnSoloCarpetaRaiz").Checked);
                Assert.True(f.Campo<RadioButton>("rbtnXLS").Checked);
                Assert.True(f.Campo<RadioButton>("rbtnNomArchivoSinExt").Checked);
                Assert.False(f.Campo<Button>("btnGenerarArchivo").Enabled);
                Assert.False(f.Campo<ToolStripMenuItem>("CancelarToolStripMenuItem").Enabled);
                Assert.Equal("Paso 1: Selecciona la carpeta", f.Campo<ToolTip>("toolTip1").GetToolTip(f.Campo<Button>("btnSeleccionarCarpeta")));
                Assert.NotNull(f.Campo<PictureBox>("pbProgreso").Image);
                Assert.NotNull(f.Campo<ToolStripMenuItem>("DONARToolStripMenuItem").Image);
                Assert.NotNull(f.Form.Icon);
            });
        }

        [Fact]
        public void SeleccionarCarpeta_AceptarMuestraLaRutaYCancelarAdvierte()
        {
            Formulario.Ejecutar(f =>
            {
                f.ElegirCarpeta(Carpeta);
                Assert.Equal(Carpeta, f.Campo<Label>("lblSeleccionarCarpeta").Text);

                // From here on every dialog is cancelled, and the form should warn and undo the
                // earlier choice.
                f.Cancelar = true;
                f.ElegirCarpeta(Carpeta);
                // Read from the end, because earlier windows were recorded as well.
                Assert.Equal("Por favor selecciona la carpeta.", f.Mensajes[f.Mensajes.Count - 1]);
                Assert.Equal("-", f.Campo<Label>("lblSeleccionarCarpeta").Text);
                Assert.False(f.Campo<Button>("btnGenerarArchivo").Enabled);
            });
        }

        [Fact]
        public void CrearArchivo_AceptarHabilitaGenerarYCancelarLimpia()
        {
            Formulario.Ejecutar(f =>
            {
                string Archivo = Path.Combine(Salida, "lista.xls");
                f.ElegirCarpeta(Carpeta);
                f.ElegirArchivo(Archivo);
                Assert.Equal(Archivo, f.Campo<Label>("lblCrearArchivo").Text);
                // With both a folder and a save path chosen, generating becomes possible.
                Assert.True(f.Campo<Button>("btnGenerarArchivo").Enabled);

                f.Cancelar = true;
                f.ElegirArchivo(Archivo);
                Assert.Equal("Por favor selecciona la ruta para guardar el archivo.", f.Mensajes[f.Mensajes.Count - 1]);
                Assert.Equal("-", f.Campo<Label>("lblCrearArchivo").Text);
                Assert.False(f.Campo<Button>("btnGenerarArchivo").Enabled);
            });
        }

        [Fact]
        public void CambiarTipo_CambiaLaExtensionDeLaRuta()
        {
            Formulario.Ejecutar(f =>
            {
                f.ElegirArchivo(Path.Combine(Salida, "lista.xls"));

                // The form joins the folder and the name with a backslash
                f.Campo<RadioButton>("rbtnTXT").Checked = true;
                Assert.Equal(Salida + "\\lista.txt", f.Campo<Label>("lblCrearArchivo").Text);

                // Each switch rewrites only the extension of the path already chosen, keeping its
                // folder and name.
                f.Campo<RadioButton>("rbtnXML").Checked = true;
                Assert.Equal(Salida + "\\lista.xml", f.Campo<Label>("lblCrearArchivo").Text);
                // The dialog's FileName follows the switch too, not only the label.
                Assert.Equal(Salida + "\\lista.xml", f.Campo<SaveFileDialog>("sfdRutaGuardarArchivo").FileName);
            });
        }

        [Fact]
        public void Creditos_MuestraLaVersion()
        {
            Formulario.Ejecutar(f =>
            {
                f.Campo<ToolStripMenuItem>("créditosToolStripMenuItem").PerformClick();
                // This is the first window in this form, hence index 0. The version is read from
                // the form itself, so the check holds for whatever version the build carries.
                Assert.Contains("Versión: " + f.Form.ProductVersion + "\n", f.Mensajes[0]);
            });
        }

        /// <summary>
        /// Chooses the test folder and the save path, ticks the extension column and generates;
        /// enCurso runs once while the run is active.
        /// </summary>
        private static void GenerarCon(Formulario f, string carpeta, string archivo, string tipo, Action enCurso = null)
        {
            f.ElegirCarpeta(carpeta);
            // The type is picked before the save dialog, so the chosen path keeps the extension
            // passed in.
            f.Campo<RadioButton>(tipo).Checked = true;
            f.ElegirArchivo(archivo);
            // Ticking the extension column gives each row two fields: name and extension.
            f.Campo<CheckBox>("chkbExtensionArchivo").Checked = true;
            f.Generar(enCurso);
        }

        [Fact]
        public void GenerarTxt_EscribeUnaLineaPorArchivoYRestableceElFormulario()
        {
            string Archivo = Path.Combine(Salida, "lista.txt");
            Formulario.Ejecutar(f =>
            {
                GenerarCon(f, Carpeta, Archivo, "rbtnTXT");
                Assert.Equal("El archivo se generó correctamente.\nMUCHAS GRACIAS por utilizar WELNETRA LIST!", f.Mensajes[f.Mensajes.Count - 1]);
                // A successful run resets the form: the save path is cleared, the type goes back
                // to XLS and the extension column is unticked.
                Assert.Equal("-", f.Campo<Label>("lblCrearArchivo").Text);
                Assert.True(f.Campo<RadioButton>("rbtnXLS").Checked);
                Assert.False(f.Campo<CheckBox>("chkbExtensionArchivo").Checked);
            });
            string[] Lineas = File.ReadAllLines(Archivo);
            Assert.Equal("NOMBRE_ARCHIVO\tEXTENSION_DEL_ARCHIVO", Lineas[0]);
            // Only the two data lines, from index 1, are sorted, because folder enumeration order
            // is not fixed. The header stays first. Names carry no extension, which is the default
            // name option, and a tab separates the columns.
            Array.Sort(Lineas, 1, 2);
            Assert.Equal(new[] { "dos\t.csv", "uno\t.txt" }, new[] { Lineas[1], Lineas[2] });
            Assert.Equal(3, Lineas.Length);
        }

        [Fact]
        public void GenerarXml_EscribeLaTabla()
        {
            string Archivo = Path.Combine(Salida, "lista.xml");
            Formulario.Ejecutar(f => GenerarCon(f, Carpeta, Archivo, "rbtnXML"));
            DataSet Datos = new DataSet();
            Datos.ReadXml(Archivo);
            // Sorting by name puts dos before uno, whatever order the rows were written in.
            DataRow[] Filas = Datos.Tables[0].Select("", "NOMBRE_ARCHIVO");
            Assert.Equal(2, Filas.Length);
            Assert.Equal("dos", Filas[0]["NOMBRE_ARCHIVO"]);
            Assert.Equal(".csv", Filas[0]["EXTENSION_DEL_ARCHIVO"]);
            Assert.Equal("uno", Filas[1]["NOMBRE_ARCHIVO"]);
        }

        [Fact]
        public void GenerarXls_EscribeUnLibroDeExcel()
        {
            string Archivo = Path.Combine(Salida, "lista.xls");
            Formulario.Ejecutar(f => GenerarCon(f, Carpeta, Archivo, "rbtnXLS"));
            using (FileStream Flujo = File.OpenRead(Archivo))
            {
                // NPOI counts rows and cells from 0, so row 0 is the header.
                ISheet Hoja = new HSSFWorkbook(Flujo).GetSheetAt(0);
                Assert.Equal("NOMBRE_ARCHIVO", Hoja.GetRow(0).GetCell(0).StringCellValue);
                Assert.Equal("EXTENSION_DEL_ARCHIVO", Hoja.GetRow(0).GetCell(1).StringCellValue);
                // Each row's name and extension are joined and then sorted, for the same reason as
                // in the text test.
                string[] Filas = { Hoja.GetRow(1).GetCell(0).StringCellValue + Hoja.GetRow(1).GetCell(1).StringCellValue,
                                   Hoja.GetRow(2).GetCell(0).StringCellValue + Hoja.GetRow(2).GetCell(1).StringCellValue };
                Array.Sort(Filas);
                Assert.Equal(new[] { "dos.csv", "uno.txt" }, Filas);
                // A missing fourth row shows that nothing was written past the two files.
                Assert.Null(Hoja.GetRow(3));
            }
        }

        [Fact]
        public void Generar_SubcarpetasSoloConLaOpcion()
        {
            string Raiz = Path.Combine(Salida, "raiz.txt");
            string Todas = Path.Combine(Salida, "todas.txt");
            Formulario.Ejecutar(f =>
            {
                GenerarCon(f, Carpeta, Raiz, "rbtnTXT");
                // Root-only is the default, so the second run is the only one that includes sub.
                f.Campo<RadioButton>("rbtnSubcarpetas").Checked = true;
                // The first run reset the type and the extension column, so GenerarCon sets them
                // again here.
                GenerarCon(f, Carpeta, Todas, "rbtnTXT");
            });
            Assert.DoesNotContain("tres\t.log", File.ReadAllLines(Raiz));
            Assert.Contains("tres\t.log", File.ReadAllLines(Todas));
            // The header plus three files, tres.log among them.
            Assert.Equal(4, File.ReadAllLines(Todas).Length);
        }

        [Fact]
        public void Generar_SinColumnaCarpetaVaciaOBorradaAvisaYConservaLasOpciones()
        {
            string Archivo = Path.Combine(Salida, "lista.txt");
            string Vacia = Path.Combine(Carpeta, "vacia");
            Directory.CreateDirectory(Vacia);
            Formulario.Ejecutar(f =>
            {
                // An empty folder stops the run with a message and, unlike a success, leaves every
                // choice in place.
                GenerarCon(f, Vacia, Archivo, "rbtnTXT");
                Assert.Equal("La carpeta está vacía.", f.Mensajes[f.Mensajes.Count - 1]);
                Assert.Equal(Vacia, f.Campo<Label>("lblSeleccionarCarpeta").Text);
                Assert.True(f.Campo<RadioButton>("rbtnTXT").Checked);
                Assert.True(f.Campo<CheckBox>("chkbExtensionArchivo").Checked);

                f.ElegirCarpeta(Carpeta);
                f.Campo<CheckBox>("chkbExtensionArchivo").Checked = false;
                // The save path from the first attempt is still set, so only the missing column
                // choice stops this run.
                f.Generar();
                Assert.Equal("Por favor selecciona la información a incluir en el archivo.", f.Mensajes[f.Mensajes.Count - 1]);

                // A folder removed after it was chosen ends with the error alone, not a cancel too
                f.ElegirCarpeta(Vacia);
                // Removed after being chosen, so the choice itself succeeds but reading the folder
                // fails.
                Directory.Delete(Vacia);
                f.Campo<CheckBox>("chkbExtensionArchivo").Checked = true;
                f.Generar();
                // StartsWith, because the rest of the message is the error's own text.
                Assert.StartsWith("Ocurrió un error al intentar conectar a la carpeta seleccionada: ", f.Mensajes[f.Mensajes.Count - 1]);
            });
            // None of the three attempts wrote a file.
            Assert.False(File.Exists(Archivo));
        }

        [Fact]
        public void Cancelar_DetieneLaOperacionYConservaLasOpciones()
        {
            string Archivo = Path.Combine(Salida, "lista.txt");
            Formulario.Ejecutar(f =>
            {
                // The menu item is clicked as soon as it is enabled. The confirmation is then
                // accepted, since Cancelar stays false.
                GenerarCon(f, Carpeta, Archivo, "rbtnTXT", () => f.Campo<ToolStripMenuItem>("CancelarToolStripMenuItem").PerformClick());
                Assert.Equal("¿Estás seguro de cancelar la operación?", f.Mensajes[f.Mensajes.Count - 2]);
                Assert.Equal("La operación fue cancelada.", f.Mensajes[f.Mensajes.Count - 1]);
                // Unlike a success, a cancelled run keeps the save path and leaves generating
                // enabled, so it can be run again.
                Assert.Equal(Archivo, f.Campo<Label>("lblCrearArchivo").Text);
                Assert.True(f.Campo<Button>("btnGenerarArchivo").Enabled);
            });
            // No partial output is left behind after the cancel.
            Assert.False(File.Exists(Archivo));
        }
    }
}
