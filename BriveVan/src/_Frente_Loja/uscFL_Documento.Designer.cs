namespace BriveVan._Frente_Loja
{
    partial class uscFL_Documento
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose also disposes child controls, including the sale and extra-data
            // controls added to the panels at run time.
            base.Dispose(disposing);
        } // Dispose

        #region Component Designer generated code

        /// <summary> 
        /// O método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscFL_Documento));
            this.groupControl_Documento = new DevExpress.XtraEditors.GroupControl();
            this.xtraTabControl_Principal = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Geral = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl_Geral = new DevExpress.XtraEditors.PanelControl();
            this.xtraTabPage_Detalhes = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl_Avancado = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Documento)).BeginInit();
            this.groupControl_Documento.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Principal)).BeginInit();
            this.xtraTabControl_Principal.SuspendLayout();
            this.xtraTabPage_Geral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Geral)).BeginInit();
            this.xtraTabPage_Detalhes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Avancado)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl_Documento
            // 
            this.groupControl_Documento.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl_Documento.AppearanceCaption.Options.UseFont = true;
            this.groupControl_Documento.AppearanceCaption.Options.UseTextOptions = true;
            this.groupControl_Documento.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.groupControl_Documento.Controls.Add(this.xtraTabControl_Principal);
            this.groupControl_Documento.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_Documento.Location = new System.Drawing.Point(0, 0);
            this.groupControl_Documento.Name = "groupControl_Documento";
            this.groupControl_Documento.Size = new System.Drawing.Size(1034, 587);
            this.groupControl_Documento.TabIndex = 2;
            this.groupControl_Documento.Text = "#####";
            // 
            // xtraTabControl_Principal
            // 
            this.xtraTabControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl_Principal.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Bottom;
            this.xtraTabControl_Principal.Location = new System.Drawing.Point(2, 23);
            this.xtraTabControl_Principal.Name = "xtraTabControl_Principal";
            this.xtraTabControl_Principal.SelectedTabPage = this.xtraTabPage_Geral;
            this.xtraTabControl_Principal.Size = new System.Drawing.Size(1030, 562);
            this.xtraTabControl_Principal.TabIndex = 0;
            this.xtraTabControl_Principal.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Geral,
            this.xtraTabPage_Detalhes});
            // 
            // xtraTabPage_Geral
            // 
            this.xtraTabPage_Geral.Appearance.PageClient.BackColor = System.Drawing.SystemColors.Control;
            this.xtraTabPage_Geral.Appearance.PageClient.Options.UseBackColor = true;
            this.xtraTabPage_Geral.Controls.Add(this.panelControl_Geral);
            this.xtraTabPage_Geral.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("xtraTabPage_Geral.ImageOptions.SvgImage")));
            this.xtraTabPage_Geral.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.xtraTabPage_Geral.Name = "xtraTabPage_Geral";
            this.xtraTabPage_Geral.Size = new System.Drawing.Size(1028, 530);
            this.xtraTabPage_Geral.Text = "Geral";
            // 
            // panelControl_Geral
            // 
            this.panelControl_Geral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_Geral.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Geral.Name = "panelControl_Geral";
            this.panelControl_Geral.Size = new System.Drawing.Size(1028, 530);
            this.panelControl_Geral.TabIndex = 2;
            // 
            // xtraTabPage_Detalhes
            // 
            this.xtraTabPage_Detalhes.Controls.Add(this.panelControl_Avancado);
            this.xtraTabPage_Detalhes.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("xtraTabPage_Detalhes.ImageOptions.SvgImage")));
            this.xtraTabPage_Detalhes.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.xtraTabPage_Detalhes.Name = "xtraTabPage_Detalhes";
            this.xtraTabPage_Detalhes.Size = new System.Drawing.Size(1028, 530);
            this.xtraTabPage_Detalhes.Text = "Avançado";
            // 
            // panelControl_Avancado
            // 
            this.panelControl_Avancado.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_Avancado.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Avancado.Name = "panelControl_Avancado";
            this.panelControl_Avancado.Size = new System.Drawing.Size(1028, 530);
            this.panelControl_Avancado.TabIndex = 0;
            // 
            // uscFL_Documento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl_Documento);
            this.Name = "uscFL_Documento";
            this.Size = new System.Drawing.Size(1034, 587);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Documento)).EndInit();
            this.groupControl_Documento.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Principal)).EndInit();
            this.xtraTabControl_Principal.ResumeLayout(false);
            this.xtraTabPage_Geral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Geral)).EndInit();
            this.xtraTabPage_Detalhes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Avancado)).EndInit();
            this.ResumeLayout(false);

        } // InitializeComponent
        #endregion
        /// <summary>
        /// The caption set here is replaced when a document is started or opened. With Indefinido
        /// it is left untouched.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl groupControl_Documento;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Principal;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Geral;
        private DevExpress.XtraEditors.PanelControl panelControl_Geral;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Detalhes;
        private DevExpress.XtraEditors.PanelControl panelControl_Avancado;
    } // uscFL_Documento
} // Name Space
