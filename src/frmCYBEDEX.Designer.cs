namespace CYBEDEX
{
    partial class frmCYBEDEX
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCYBEDEX));
            this.gpbTipoArchivo = new System.Windows.Forms.GroupBox();
            this.rbtnXML = new System.Windows.Forms.RadioButton();
            this.rbtnXLS = new System.Windows.Forms.RadioButton();
            this.rbtnTXT = new System.Windows.Forms.RadioButton();
            this.btnCrearArchivo = new System.Windows.Forms.Button();
            this.btnSeleccionarCarpeta = new System.Windows.Forms.Button();
            this.lblCrearArchivo = new System.Windows.Forms.Label();
            this.lblSeleccionarCarpeta = new System.Windows.Forms.Label();
            this.rbtnSoloCarpetaRaiz = new System.Windows.Forms.RadioButton();
            this.rbtnSubcarpetas = new System.Windows.Forms.RadioButton();
            this.gpbSelecInfoListado = new System.Windows.Forms.GroupBox();
            this.chkbRutaCarpeta = new System.Windows.Forms.CheckBox();
            this.rbtnNomArchivoConExt = new System.Windows.Forms.RadioButton();
            this.rbtnNomArchivoSinExt = new System.Windows.Forms.RadioButton();
            this.chkbFechaModificacion = new System.Windows.Forms.CheckBox();
            this.chkbExtensionArchivo = new System.Windows.Forms.CheckBox();
            this.chkbFechaCreacion = new System.Windows.Forms.CheckBox();
            this.chkbRutaArchivo = new System.Windows.Forms.CheckBox();
            this.btnGenerarArchivo = new System.Windows.Forms.Button();
            this.lblProgreso = new System.Windows.Forms.Label();
            this.menuStripPrincipal = new System.Windows.Forms.MenuStrip();
            this.acercaDeCYBEDEXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.créditosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CancelarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DONARToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gpbOpcionesCarpeta = new System.Windows.Forms.GroupBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.pbProgreso = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gpbTipoArchivo.SuspendLayout();
            this.gpbSelecInfoListado.SuspendLayout();
            this.menuStripPrincipal.SuspendLayout();
            this.gpbOpcionesCarpeta.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbProgreso)).BeginInit();
            this.SuspendLayout();
            // 
            // gpbTipoArchivo
            // 
            this.gpbTipoArchivo.BackColor = System.Drawing.SystemColors.Control;
            this.gpbTipoArchivo.Controls.Add(this.rbtnXML);
            this.gpbTipoArchivo.Controls.Add(this.rbtnXLS);
            this.gpbTipoArchivo.Controls.Add(this.rbtnTXT);
            this.gpbTipoArchivo.Location = new System.Drawing.Point(12, 149);
            this.gpbTipoArchivo.Name = "gpbTipoArchivo";
            this.gpbTipoArchivo.Size = new System.Drawing.Size(260, 49);
            this.gpbTipoArchivo.TabIndex = 4;
            this.gpbTipoArchivo.TabStop = false;
            this.gpbTipoArchivo.Text = "Elige el tipo de archivo a crear:";
            // 
            // rbtnXML
            // 
            this.rbtnXML.AutoSize = true;
            this.rbtnXML.Location = new System.Drawing.Point(86, 23);
            this.rbtnXML.Name = "rbtnXML";
            this.rbtnXML.Size = new System.Drawing.Size(43, 17);
            this.rbtnXML.TabIndex = 1;
            this.rbtnXML.TabStop = true;
            this.rbtnXML.Text = ".xml";
            this.rbtnXML.UseVisualStyleBackColor = true;
            this.rbtnXML.CheckedChanged += new System.EventHandler(this.rbtnXML_CheckedChanged);
            // 
            // rbtnXLS
            // 
            this.rbtnXLS.AutoSize = true;
            this.rbtnXLS.Checked = true;
            this.rbtnXLS.Location = new System.Drawing.Point(6, 23);
            this.rbtnXLS.Name = "rbtnXLS";
            this.rbtnXLS.Size = new System.Drawing.Size(40, 17);
            this.rbtnXLS.TabIndex = 0;
            this.rbtnXLS.TabStop = true;
            this.rbtnXLS.Text = ".xls";
            this.rbtnXLS.UseVisualStyleBackColor = true;
            this.rbtnXLS.CheckedChanged += new System.EventHandler(this.rbtnXLS_CheckedChanged);
            // 
            // rbtnTXT
            // 
            this.rbtnTXT.Location = new System.Drawing.Point(169, 23);
            this.rbtnTXT.Name = "rbtnTXT";
            this.rbtnTXT.Size = new System.Drawing.Size(39, 17);
            this.rbtnTXT.TabIndex = 2;
            this.rbtnTXT.Text = ".txt";
            this.rbtnTXT.UseVisualStyleBackColor = true;
            this.rbtnTXT.CheckedChanged += new System.EventHandler(this.rbtnTXT_CheckedChanged);
            // 
            // btnCrearArchivo
            // 
            this.btnCrearArchivo.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.btnCrearArchivo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCrearArchivo.Location = new System.Drawing.Point(12, 221);
            this.btnCrearArchivo.Name = "btnCrearArchivo";
            this.btnCrearArchivo.Size = new System.Drawing.Size(120, 23);
            this.btnCrearArchivo.TabIndex = 5;
            this.btnCrearArchivo.Text = "Crear archivo";
            this.btnCrearArchivo.UseVisualStyleBackColor = false;
            this.btnCrearArchivo.Click += new System.EventHandler(this.btnCrearArchivo_Click);
            // 
            // btnSeleccionarCarpeta
            // 
            this.btnSeleccionarCarpeta.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.btnSeleccionarCarpeta.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSeleccionarCarpeta.Location = new System.Drawing.Point(12, 36);
            this.btnSeleccionarCarpeta.Name = "btnSeleccionarCarpeta";
            this.btnSeleccionarCarpeta.Size = new System.Drawing.Size(120, 23);
            this.btnSeleccionarCarpeta.TabIndex = 1;
            this.btnSeleccionarCarpeta.Text = "Seleccionar carpeta";
            this.btnSeleccionarCarpeta.UseVisualStyleBackColor = false;
            this.btnSeleccionarCarpeta.Click += new System.EventHandler(this.btnSeleccionarCarpeta_Click);
            // 
            // lblCrearArchivo
            // 
            this.lblCrearArchivo.AutoSize = true;
            this.lblCrearArchivo.ForeColor = System.Drawing.Color.Green;
            this.lblCrearArchivo.Location = new System.Drawing.Point(152, 226);
            this.lblCrearArchivo.Name = "lblCrearArchivo";
            this.lblCrearArchivo.Size = new System.Drawing.Size(10, 13);
            this.lblCrearArchivo.TabIndex = 6;
            this.lblCrearArchivo.Text = "-";
            // 
            // lblSeleccionarCarpeta
            // 
            this.lblSeleccionarCarpeta.AutoSize = true;
            this.lblSeleccionarCarpeta.ForeColor = System.Drawing.Color.Green;
            this.lblSeleccionarCarpeta.Location = new System.Drawing.Point(152, 41);
            this.lblSeleccionarCarpeta.Name = "lblSeleccionarCarpeta";
            this.lblSeleccionarCarpeta.Size = new System.Drawing.Size(10, 13);
            this.lblSeleccionarCarpeta.TabIndex = 2;
            this.lblSeleccionarCarpeta.Text = "-";
            // 
            // rbtnSoloCarpetaRaiz
            // 
            this.rbtnSoloCarpetaRaiz.AutoSize = true;
            this.rbtnSoloCarpetaRaiz.Checked = true;
            this.rbtnSoloCarpetaRaiz.Location = new System.Drawing.Point(6, 19);
            this.rbtnSoloCarpetaRaiz.Name = "rbtnSoloCarpetaRaiz";
            this.rbtnSoloCarpetaRaiz.Size = new System.Drawing.Size(106, 17);
            this.rbtnSoloCarpetaRaiz.TabIndex = 0;
            this.rbtnSoloCarpetaRaiz.TabStop = true;
            this.rbtnSoloCarpetaRaiz.Text = "Solo carpeta raíz";
            this.rbtnSoloCarpetaRaiz.UseVisualStyleBackColor = true;
            // 
            // rbtnSubcarpetas
            // 
            this.rbtnSubcarpetas.AutoSize = true;
            this.rbtnSubcarpetas.Location = new System.Drawing.Point(118, 19);
            this.rbtnSubcarpetas.Name = "rbtnSubcarpetas";
            this.rbtnSubcarpetas.Size = new System.Drawing.Size(114, 17);
            this.rbtnSubcarpetas.TabIndex = 1;
            this.rbtnSubcarpetas.TabStop = true;
            this.rbtnSubcarpetas.Text = "Incluir subcarpetas";
            this.rbtnSubcarpetas.UseVisualStyleBackColor = true;
            // 
            // gpbSelecInfoListado
            // 
            this.gpbSelecInfoListado.BackColor = System.Drawing.SystemColors.Control;
            this.gpbSelecInfoListado.Controls.Add(this.chkbRutaCarpeta);
            this.gpbSelecInfoListado.Controls.Add(this.rbtnNomArchivoConExt);
            this.gpbSelecInfoListado.Controls.Add(this.rbtnNomArchivoSinExt);
            this.gpbSelecInfoListado.Controls.Add(this.chkbFechaModificacion);
            this.gpbSelecInfoListado.Controls.Add(this.chkbExtensionArchivo);
            this.gpbSelecInfoListado.Controls.Add(this.chkbFechaCreacion);
            this.gpbSelecInfoListado.Controls.Add(this.chkbRutaArchivo);
            this.gpbSelecInfoListado.Location = new System.Drawing.Point(12, 273);
            this.gpbSelecInfoListado.Name = "gpbSelecInfoListado";
            this.gpbSelecInfoListado.Size = new System.Drawing.Size(530, 123);
            this.gpbSelecInfoListado.TabIndex = 7;
            this.gpbSelecInfoListado.TabStop = false;
            this.gpbSelecInfoListado.Text = "Elige la información a mostrar en el listado:";
            // 
            // chkbRutaCarpeta
            // 
            this.chkbRutaCarpeta.AutoSize = true;
            this.chkbRutaCarpeta.Location = new System.Drawing.Point(198, 61);
            this.chkbRutaCarpeta.Name = "chkbRutaCarpeta";
            this.chkbRutaCarpeta.Size = new System.Drawing.Size(103, 17);
            this.chkbRutaCarpeta.TabIndex = 4;
            this.chkbRutaCarpeta.Text = "Ruta de carpeta";
            this.chkbRutaCarpeta.UseVisualStyleBackColor = true;
            // 
            // rbtnNomArchivoConExt
            // 
            this.rbtnNomArchivoConExt.AutoSize = true;
            this.rbtnNomArchivoConExt.Location = new System.Drawing.Point(198, 28);
            this.rbtnNomArchivoConExt.Name = "rbtnNomArchivoConExt";
            this.rbtnNomArchivoConExt.Size = new System.Drawing.Size(186, 17);
            this.rbtnNomArchivoConExt.TabIndex = 1;
            this.rbtnNomArchivoConExt.TabStop = true;
            this.rbtnNomArchivoConExt.Text = "Nombre del archivo con extensión";
            this.rbtnNomArchivoConExt.UseVisualStyleBackColor = true;
            // 
            // rbtnNomArchivoSinExt
            // 
            this.rbtnNomArchivoSinExt.AutoSize = true;
            this.rbtnNomArchivoSinExt.Checked = true;
            this.rbtnNomArchivoSinExt.Location = new System.Drawing.Point(6, 28);
            this.rbtnNomArchivoSinExt.Name = "rbtnNomArchivoSinExt";
            this.rbtnNomArchivoSinExt.Size = new System.Drawing.Size(181, 17);
            this.rbtnNomArchivoSinExt.TabIndex = 0;
            this.rbtnNomArchivoSinExt.TabStop = true;
            this.rbtnNomArchivoSinExt.Text = "Nombre del archivo sin extensión";
            this.rbtnNomArchivoSinExt.UseVisualStyleBackColor = true;
            // 
            // chkbFechaModificacion
            // 
            this.chkbFechaModificacion.AutoSize = true;
            this.chkbFechaModificacion.Location = new System.Drawing.Point(6, 61);
            this.chkbFechaModificacion.Name = "chkbFechaModificacion";
            this.chkbFechaModificacion.Size = new System.Drawing.Size(133, 17);
            this.chkbFechaModificacion.TabIndex = 3;
            this.chkbFechaModificacion.Text = "Fecha de modificación";
            this.chkbFechaModificacion.UseVisualStyleBackColor = true;
            // 
            // chkbExtensionArchivo
            // 
            this.chkbExtensionArchivo.AutoSize = true;
            this.chkbExtensionArchivo.Location = new System.Drawing.Point(6, 94);
            this.chkbExtensionArchivo.Name = "chkbExtensionArchivo";
            this.chkbExtensionArchivo.Size = new System.Drawing.Size(127, 17);
            this.chkbExtensionArchivo.TabIndex = 6;
            this.chkbExtensionArchivo.Text = "Extensión del archivo";
            this.chkbExtensionArchivo.UseVisualStyleBackColor = true;
            // 
            // chkbFechaCreacion
            // 
            this.chkbFechaCreacion.AutoSize = true;
            this.chkbFechaCreacion.Location = new System.Drawing.Point(395, 29);
            this.chkbFechaCreacion.Name = "chkbFechaCreacion";
            this.chkbFechaCreacion.Size = new System.Drawing.Size(115, 17);
            this.chkbFechaCreacion.TabIndex = 2;
            this.chkbFechaCreacion.Text = "Fecha de creación";
            this.chkbFechaCreacion.UseVisualStyleBackColor = true;
            // 
            // chkbRutaArchivo
            // 
            this.chkbRutaArchivo.AutoSize = true;
            this.chkbRutaArchivo.Location = new System.Drawing.Point(395, 61);
            this.chkbRutaArchivo.Name = "chkbRutaArchivo";
            this.chkbRutaArchivo.Size = new System.Drawing.Size(104, 17);
            this.chkbRutaArchivo.TabIndex = 5;
            this.chkbRutaArchivo.Text = "Ruta del archivo";
            this.chkbRutaArchivo.UseVisualStyleBackColor = true;
            // 
            // btnGenerarArchivo
            // 
            this.btnGenerarArchivo.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.btnGenerarArchivo.Enabled = false;
            this.btnGenerarArchivo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGenerarArchivo.Location = new System.Drawing.Point(224, 415);
            this.btnGenerarArchivo.Name = "btnGenerarArchivo";
            this.btnGenerarArchivo.Size = new System.Drawing.Size(126, 23);
            this.btnGenerarArchivo.TabIndex = 8;
            this.btnGenerarArchivo.Text = "Generar archivo";
            this.btnGenerarArchivo.UseVisualStyleBackColor = false;
            this.btnGenerarArchivo.Click += new System.EventHandler(this.btnGenerarArchivo_Click);
            // 
            // lblProgreso
            // 
            this.lblProgreso.ForeColor = System.Drawing.Color.Green;
            this.lblProgreso.Location = new System.Drawing.Point(37, 452);
            this.lblProgreso.Name = "lblProgreso";
            this.lblProgreso.Size = new System.Drawing.Size(500, 13);
            this.lblProgreso.TabIndex = 9;
            this.lblProgreso.Text = "-";
            this.lblProgreso.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // menuStripPrincipal
            // 
            this.menuStripPrincipal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.acercaDeCYBEDEXToolStripMenuItem,
            this.CancelarToolStripMenuItem,
            this.DONARToolStripMenuItem});
            this.menuStripPrincipal.Location = new System.Drawing.Point(0, 0);
            this.menuStripPrincipal.Name = "menuStripPrincipal";
            this.menuStripPrincipal.Size = new System.Drawing.Size(584, 24);
            this.menuStripPrincipal.TabIndex = 0;
            this.menuStripPrincipal.Text = "menuStrip1";
            // 
            // acercaDeCYBEDEXToolStripMenuItem
            // 
            this.acercaDeCYBEDEXToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.créditosToolStripMenuItem});
            this.acercaDeCYBEDEXToolStripMenuItem.Name = "acercaDeCYBEDEXToolStripMenuItem";
            this.acercaDeCYBEDEXToolStripMenuItem.Size = new System.Drawing.Size(126, 20);
            this.acercaDeCYBEDEXToolStripMenuItem.Text = "Acerca de WELNETRA LIST";
            // 
            // créditosToolStripMenuItem
            // 
            this.créditosToolStripMenuItem.Name = "créditosToolStripMenuItem";
            this.créditosToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.créditosToolStripMenuItem.Text = "Créditos";
            this.créditosToolStripMenuItem.Click += new System.EventHandler(this.créditosToolStripMenuItem_Click);
            // 
            // CancelarToolStripMenuItem
            // 
            this.CancelarToolStripMenuItem.Enabled = false;
            this.CancelarToolStripMenuItem.Name = "CancelarToolStripMenuItem";
            this.CancelarToolStripMenuItem.Size = new System.Drawing.Size(65, 20);
            this.CancelarToolStripMenuItem.Text = "Cancelar";
            this.CancelarToolStripMenuItem.Click += new System.EventHandler(this.CancelarToolStripMenuItem_Click);
            // 
            // DONARToolStripMenuItem
            // 
            this.DONARToolStripMenuItem.ForeColor = System.Drawing.Color.Red;
            this.DONARToolStripMenuItem.Image = global::CYBEDEX.Properties.Resources.corazondonacion;
            this.DONARToolStripMenuItem.Name = "DONARToolStripMenuItem";
            this.DONARToolStripMenuItem.Size = new System.Drawing.Size(76, 20);
            this.DONARToolStripMenuItem.Text = "DONAR";
            this.DONARToolStripMenuItem.Click += new System.EventHandler(this.DONARToolStripMenuItem_Click);
            // 
            // gpbOpcionesCarpeta
            // 
            this.gpbOpcionesCarpeta.BackColor = System.Drawing.SystemColors.Control;
            this.gpbOpcionesCarpeta.Controls.Add(this.rbtnSoloCarpetaRaiz);
            this.gpbOpcionesCarpeta.Controls.Add(this.rbtnSubcarpetas);
            this.gpbOpcionesCarpeta.Location = new System.Drawing.Point(12, 75);
            this.gpbOpcionesCarpeta.Name = "gpbOpcionesCarpeta";
            this.gpbOpcionesCarpeta.Size = new System.Drawing.Size(260, 49);
            this.gpbOpcionesCarpeta.TabIndex = 3;
            this.gpbOpcionesCarpeta.TabStop = false;
            this.gpbOpcionesCarpeta.Text = "Opciones de carpeta:";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // pbProgreso
            // 
            this.pbProgreso.Image = global::CYBEDEX.Properties.Resources._02;
            this.pbProgreso.Location = new System.Drawing.Point(262, 479);
            this.pbProgreso.Name = "pbProgreso";
            this.pbProgreso.Size = new System.Drawing.Size(49, 49);
            this.pbProgreso.TabIndex = 7;
            this.pbProgreso.TabStop = false;
            this.pbProgreso.Visible = false;
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.ReshowDelay = 100;
            this.toolTip1.ShowAlways = true;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // frmCYBEDEX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(584, 545);
            this.Controls.Add(this.gpbOpcionesCarpeta);
            this.Controls.Add(this.lblProgreso);
            this.Controls.Add(this.pbProgreso);
            this.Controls.Add(this.btnGenerarArchivo);
            this.Controls.Add(this.gpbSelecInfoListado);
            this.Controls.Add(this.lblSeleccionarCarpeta);
            this.Controls.Add(this.lblCrearArchivo);
            this.Controls.Add(this.btnSeleccionarCarpeta);
            this.Controls.Add(this.btnCrearArchivo);
            this.Controls.Add(this.gpbTipoArchivo);
            this.Controls.Add(this.menuStripPrincipal);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStripPrincipal;
            this.Name = "frmCYBEDEX";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WELNETRA LIST";
            this.Load += new System.EventHandler(this.frmCYBEDEX_Load);
            this.gpbTipoArchivo.ResumeLayout(false);
            this.gpbTipoArchivo.PerformLayout();
            this.gpbSelecInfoListado.ResumeLayout(false);
            this.gpbSelecInfoListado.PerformLayout();
            this.menuStripPrincipal.ResumeLayout(false);
            this.menuStripPrincipal.PerformLayout();
            this.gpbOpcionesCarpeta.ResumeLayout(false);
            this.gpbOpcionesCarpeta.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbProgreso)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gpbTipoArchivo;
        private System.Windows.Forms.RadioButton rbtnXML;
        private System.Windows.Forms.RadioButton rbtnXLS;
        private System.Windows.Forms.RadioButton rbtnTXT;
        private System.Windows.Forms.Button btnCrearArchivo;
        private System.Windows.Forms.SaveFileDialog sfdRutaGuardarArchivo;
        private System.Windows.Forms.Button btnSeleccionarCarpeta;
        private System.Windows.Forms.Label lblCrearArchivo;
        private System.Windows.Forms.Label lblSeleccionarCarpeta;
        private System.Windows.Forms.FolderBrowserDialog fbdSeleccionarCarpeta;
        private System.Windows.Forms.RadioButton rbtnSoloCarpetaRaiz;
        private System.Windows.Forms.RadioButton rbtnSubcarpetas;
        private System.Windows.Forms.GroupBox gpbSelecInfoListado;
        private System.Windows.Forms.CheckBox chkbFechaModificacion;
        private System.Windows.Forms.CheckBox chkbExtensionArchivo;
        private System.Windows.Forms.CheckBox chkbFechaCreacion;
        private System.Windows.Forms.CheckBox chkbRutaArchivo;
        private System.Windows.Forms.Button btnGenerarArchivo;
        private System.Windows.Forms.PictureBox pbProgreso;
        private System.Windows.Forms.Label lblProgreso;
        private System.Windows.Forms.MenuStrip menuStripPrincipal;
        private System.Windows.Forms.GroupBox gpbOpcionesCarpeta;
        private System.Windows.Forms.RadioButton rbtnNomArchivoConExt;
        private System.Windows.Forms.RadioButton rbtnNomArchivoSinExt;
        private System.Windows.Forms.ToolStripMenuItem acercaDeCYBEDEXToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem créditosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DONARToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CancelarToolStripMenuItem;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.CheckBox chkbRutaCarpeta;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
