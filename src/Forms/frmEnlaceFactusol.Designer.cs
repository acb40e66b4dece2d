namespace fctsl.Forms
{
    partial class frmEnlaceFactusol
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEnlaceFactusol));
            this.lSerie = new System.Windows.Forms.Label();
            this.cbSeries = new System.Windows.Forms.ComboBox();
            this.lSerieNota = new System.Windows.Forms.Label();
            this.tbNumeroPresupuesto = new System.Windows.Forms.TextBox();
            this.lNumeroPresupuesto = new System.Windows.Forms.Label();
            this.lNumeroPresupuestoNota = new System.Windows.Forms.Label();
            this.lCodigoClienteNota = new System.Windows.Forms.Label();
            this.lCodigoCliente = new System.Windows.Forms.Label();
            this.tbCodigoCliente = new System.Windows.Forms.TextBox();
            this.tbValorPunto = new System.Windows.Forms.TextBox();
            this.lValorPunto = new System.Windows.Forms.Label();
            this.lValorPuntoNota = new System.Windows.Forms.Label();
            this.tbIva = new System.Windows.Forms.TextBox();
            this.lIva = new System.Windows.Forms.Label();
            this.lIvaNota = new System.Windows.Forms.Label();
            this.lSeparador = new System.Windows.Forms.Label();
            this.lRutaFactusol = new System.Windows.Forms.Label();
            this.tbRutaFactusol = new System.Windows.Forms.TextBox();
            this.bAceptar = new System.Windows.Forms.Button();
            this.bExaminar = new System.Windows.Forms.Button();
            this.bCancelar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lSerie
            // 
            this.lSerie.AutoSize = true;
            this.lSerie.Location = new System.Drawing.Point(22, 29);
            this.lSerie.Name = "lSerie";
            this.lSerie.Size = new System.Drawing.Size(31, 13);
            this.lSerie.TabIndex = 0;
            this.lSerie.Text = "Serie";
            // 
            // cbSeries
            // 
            this.cbSeries.FormattingEnabled = true;
            this.cbSeries.Location = new System.Drawing.Point(174, 26);
            this.cbSeries.Name = "cbSeries";
            this.cbSeries.Size = new System.Drawing.Size(57, 21);
            this.cbSeries.TabIndex = 1;
            // 
            // lSerieNota
            // 
            this.lSerieNota.AutoSize = true;
            this.lSerieNota.Location = new System.Drawing.Point(237, 29);
            this.lSerieNota.Name = "lSerieNota";
            this.lSerieNota.Size = new System.Drawing.Size(39, 13);
            this.lSerieNota.TabIndex = 2;
            this.lSerieNota.Text = "(1 al 9)";
            // 
            // tbNumeroPresupuesto
            // 
            this.tbNumeroPresupuesto.Location = new System.Drawing.Point(174, 64);
            this.tbNumeroPresupuesto.Name = "tbNumeroPresupuesto";
            this.tbNumeroPresupuesto.Size = new System.Drawing.Size(118, 20);
            this.tbNumeroPresupuesto.TabIndex = 2;
            this.tbNumeroPresupuesto.Leave += new System.EventHandler(this.tbNumeroPresupuesto_Leave);
            // 
            // lNumeroPresupuesto
            // 
            this.lNumeroPresupuesto.AutoSize = true;
            this.lNumeroPresupuesto.Location = new System.Drawing.Point(22, 67);
            this.lNumeroPresupuesto.Name = "lNumeroPresupuesto";
            this.lNumeroPresupuesto.Size = new System.Drawing.Size(120, 13);
            this.lNumeroPresupuesto.TabIndex = 4;
            this.lNumeroPresupuesto.Text = "Número de presupuesto";
            // 
            // lNumeroPresupuestoNota
            // 
            this.lNumeroPresupuestoNota.AutoSize = true;
            this.lNumeroPresupuestoNota.Location = new System.Drawing.Point(298, 67);
            this.lNumeroPresupuestoNota.Name = "lNumeroPresupuestoNota";
            this.lNumeroPresupuestoNota.Size = new System.Drawing.Size(69, 13);
            this.lNumeroPresupuestoNota.TabIndex = 5;
            this.lNumeroPresupuestoNota.Text = "(1 al 999999)";
            // 
            // lCodigoClienteNota
            // 
            this.lCodigoClienteNota.AutoSize = true;
            this.lCodigoClienteNota.Location = new System.Drawing.Point(298, 103);
            this.lCodigoClienteNota.Name = "lCodigoClienteNota";
            this.lCodigoClienteNota.Size = new System.Drawing.Size(63, 13);
            this.lCodigoClienteNota.TabIndex = 8;
            this.lCodigoClienteNota.Text = "(1 al 99999)";
            // 
            // lCodigoCliente
            // 
            this.lCodigoCliente.AutoSize = true;
            this.lCodigoCliente.Location = new System.Drawing.Point(22, 103);
            this.lCodigoCliente.Name = "lCodigoCliente";
            this.lCodigoCliente.Size = new System.Drawing.Size(89, 13);
            this.lCodigoCliente.TabIndex = 7;
            this.lCodigoCliente.Text = "Código de cliente";
            // 
            // tbCodigoCliente
            // 
            this.tbCodigoCliente.Location = new System.Drawing.Point(174, 100);
            this.tbCodigoCliente.Name = "tbCodigoCliente";
            this.tbCodigoCliente.Size = new System.Drawing.Size(118, 20);
            this.tbCodigoCliente.TabIndex = 3;
            this.tbCodigoCliente.Leave += new System.EventHandler(this.tbCodigoCliente_Leave);
            // 
            // tbValorPunto
            // 
            this.tbValorPunto.Location = new System.Drawing.Point(174, 136);
            this.tbValorPunto.Name = "tbValorPunto";
            this.tbValorPunto.Size = new System.Drawing.Size(118, 20);
            this.tbValorPunto.TabIndex = 4;
            // 
            // lValorPunto
            // 
            this.lValorPunto.AutoSize = true;
            this.lValorPunto.Location = new System.Drawing.Point(22, 139);
            this.lValorPunto.Name = "lValorPunto";
            this.lValorPunto.Size = new System.Drawing.Size(78, 13);
            this.lValorPunto.TabIndex = 7;
            this.lValorPunto.Text = "Valor del punto";
            // 
            // lValorPuntoNota
            // 
            this.lValorPuntoNota.AutoSize = true;
            this.lValorPuntoNota.Location = new System.Drawing.Point(298, 139);
            this.lValorPuntoNota.Name = "lValorPuntoNota";
            this.lValorPuntoNota.Size = new System.Drawing.Size(91, 13);
            this.lValorPuntoNota.TabIndex = 8;
            this.lValorPuntoNota.Text = "(0 a 1 - ##,####)";
            // 
            // tbIva
            // 
            this.tbIva.Location = new System.Drawing.Point(174, 172);
            this.tbIva.Name = "tbIva";
            this.tbIva.Size = new System.Drawing.Size(57, 20);
            this.tbIva.TabIndex = 5;
            // 
            // lIva
            // 
            this.lIva.AutoSize = true;
            this.lIva.Location = new System.Drawing.Point(22, 175);
            this.lIva.Name = "lIva";
            this.lIva.Size = new System.Drawing.Size(24, 13);
            this.lIva.TabIndex = 7;
            this.lIva.Text = "IVA";
            // 
            // lIvaNota
            // 
            this.lIvaNota.AutoSize = true;
            this.lIvaNota.Location = new System.Drawing.Point(237, 175);
            this.lIvaNota.Name = "lIvaNota";
            this.lIvaNota.Size = new System.Drawing.Size(15, 13);
            this.lIvaNota.TabIndex = 8;
            this.lIvaNota.Text = "%";
            // 
            // lSeparador
            // 
            this.lSeparador.Location = new System.Drawing.Point(2, 197);
            this.lSeparador.Name = "lSeparador";
            this.lSeparador.Size = new System.Drawing.Size(481, 13);
            this.lSeparador.TabIndex = 9;
            this.lSeparador.Text = "______________________________________________________________________________" +
                "________";
            // 
            // lRutaFactusol
            // 
            this.lRutaFactusol.AutoSize = true;
            this.lRutaFactusol.Location = new System.Drawing.Point(22, 226);
            this.lRutaFactusol.Name = "lRutaFactusol";
            this.lRutaFactusol.Size = new System.Drawing.Size(92, 13);
            this.lRutaFactusol.TabIndex = 11;
            this.lRutaFactusol.Text = "Seleccione la ruta";
            // 
            // tbRutaFactusol
            // 
            this.tbRutaFactusol.Location = new System.Drawing.Point(174, 223);
            this.tbRutaFactusol.Name = "tbRutaFactusol";
            this.tbRutaFactusol.Size = new System.Drawing.Size(201, 20);
            this.tbRutaFactusol.TabIndex = 6;
            // 
            // bAceptar
            // 
            this.bAceptar.Location = new System.Drawing.Point(300, 262);
            this.bAceptar.Name = "bAceptar";
            this.bAceptar.Size = new System.Drawing.Size(75, 23);
            this.bAceptar.TabIndex = 8;
            this.bAceptar.Text = "Aceptar";
            this.bAceptar.UseVisualStyleBackColor = true;
            this.bAceptar.Click += new System.EventHandler(this.bAceptar_Click);
            // 
            // bExaminar
            // 
            this.bExaminar.Location = new System.Drawing.Point(381, 221);
            this.bExaminar.Name = "bExaminar";
            this.bExaminar.Size = new System.Drawing.Size(75, 23);
            this.bExaminar.TabIndex = 7;
            this.bExaminar.Text = "Examinar";
            this.bExaminar.UseVisualStyleBackColor = true;
            this.bExaminar.Click += new System.EventHandler(this.bExaminar_Click);
            // 
            // bCancelar
            // 
            this.bCancelar.Location = new System.Drawing.Point(381, 262);
            this.bCancelar.Name = "bCancelar";
            this.bCancelar.Size = new System.Drawing.Size(75, 23);
            this.bCancelar.TabIndex = 9;
            this.bCancelar.Text = "Cancelar";
            this.bCancelar.UseVisualStyleBackColor = true;
            this.bCancelar.Click += new System.EventHandler(this.bCancelar_Click);
            // 
            // frmEnlaceFactusol
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(478, 304);
            this.Controls.Add(this.bCancelar);
            this.Controls.Add(this.bExaminar);
            this.Controls.Add(this.bAceptar);
            this.Controls.Add(this.lRutaFactusol);
            this.Controls.Add(this.tbRutaFactusol);
            this.Controls.Add(this.lSeparador);
            this.Controls.Add(this.lIvaNota);
            this.Controls.Add(this.lValorPuntoNota);
            this.Controls.Add(this.lCodigoClienteNota);
            this.Controls.Add(this.lIva);
            this.Controls.Add(this.lValorPunto);
            this.Controls.Add(this.lCodigoCliente);
            this.Controls.Add(this.tbIva);
            this.Controls.Add(this.tbValorPunto);
            this.Controls.Add(this.tbCodigoCliente);
            this.Controls.Add(this.lNumeroPresupuestoNota);
            this.Controls.Add(this.lNumeroPresupuesto);
            this.Controls.Add(this.tbNumeroPresupuesto);
            this.Controls.Add(this.lSerieNota);
            this.Controls.Add(this.cbSeries);
            this.Controls.Add(this.lSerie);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmEnlaceFactusol";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Datos de presupuesto";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmEnlaceFactusol_FormClosing);
            this.Load += new System.EventHandler(this.frmEnlaceFactusol_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lSerie;
        private System.Windows.Forms.ComboBox cbSeries;
        private System.Windows.Forms.Label lSerieNota;
        private System.Windows.Forms.TextBox tbNumeroPresupuesto;
        private System.Windows.Forms.Label lNumeroPresupuesto;
        private System.Windows.Forms.Label lNumeroPresupuestoNota;
        private System.Windows.Forms.Label lCodigoClienteNota;
        private System.Windows.Forms.Label lCodigoCliente;
        private System.Windows.Forms.TextBox tbCodigoCliente;
        private System.Windows.Forms.TextBox tbValorPunto;
        private System.Windows.Forms.Label lValorPunto;
        private System.Windows.Forms.Label lValorPuntoNota;
        private System.Windows.Forms.TextBox tbIva;
        private System.Windows.Forms.Label lIva;
        private System.Windows.Forms.Label lIvaNota;
        private System.Windows.Forms.Label lSeparador;
        private System.Windows.Forms.Label lRutaFactusol;
        private System.Windows.Forms.TextBox tbRutaFactusol;
        private System.Windows.Forms.Button bAceptar;
        private System.Windows.Forms.Button bExaminar;
        private System.Windows.Forms.Button bCancelar;
    }
}
