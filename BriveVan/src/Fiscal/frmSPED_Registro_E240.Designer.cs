namespace BriveVan.Fiscal
{
    partial class frmSPED_Registro_E240
    {
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Salvar;
        private CALTARIX.Winforms.Componentes.EVRANOCadastro evranoCadastro_Validacao;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Valor;
        private DevExpress.XtraEditors.LabelControl labelControl4;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.TextEdit textEdit_Descricao;
        private DevExpress.XtraEditors.TextEdit textEdit_Destinatario;
        private DevExpress.XtraEditors.TextEdit textEdit_Emissao;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit textEdit_Tipo;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit textEdit_Total;
        private DevExpress.XtraEditors.TextEdit textEdit_Nota_Fiscal;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Buscar;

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
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Salvar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_Principal = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.evranoCadastro_Validacao = new CALTARIX.Winforms.Componentes.EVRANOCadastro(this.components);
            this.evranoTextEditNumero_Valor = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Codigo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Buscar = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Descricao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Destinatario = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Total = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Tipo = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Nota_Fiscal = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Emissao = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Destinatario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Tipo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nota_Fiscal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Emissao.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon_Principal
            // 
            this.ribbon_Principal.ApplicationIcon = global::BriveVan.Properties.Resources.Atmos_1_24x24;
            this.ribbon_Principal.ExpandCollapseItem.Id = 0;
            this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Principal.ExpandCollapseItem,
            this.barButtonItem_Salvar});
            this.ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Principal.MaxItemId = 2;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbon_Principal.Size = new System.Drawing.Size(653, 143);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // 
            // barButtonItem_Salvar
            // 
            this.barButtonItem_Salvar.Caption = "Salvar";
            this.barButtonItem_Salvar.Id = 1;
            this.barButtonItem_Salvar.Name = "barButtonItem_Salvar";
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Principal});
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonPageGroup_Principal
            // 
            this.ribbonPageGroup_Principal.AllowTextClipping = false;
            this.ribbonPageGroup_Principal.ItemLinks.Add(this.barButtonItem_Salvar);
            this.ribbonPageGroup_Principal.Name = "ribbonPageGroup_Principal";
            this.ribbonPageGroup_Principal.Text = "Principal";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 307);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(653, 31);
            // 
            // evranoCadastro_Validacao
            // 
            this.evranoCadastro_Validacao.Chave = "";
            this.evranoCadastro_Validacao.Estado_Cadastro = CALTARIX.Winforms.Componentes.EVRANOCadastro.eStatus_Cadastro.Descarregado;
            this.evranoCadastro_Validacao.Form_Posicao_Zero = true;
            this.evranoCadastro_Validacao.Permitir_Alterar_Codigo = false;
            this.evranoCadastro_Validacao.RibbonControl_Controlado = null;
            this.evranoCadastro_Validacao.Tamanho_Codigo = 0;
            this.evranoCadastro_Validacao.Tecla_Atalho_Buscar = System.Windows.Forms.Keys.F3;
            this.evranoCadastro_Validacao.TextEdit_Codigo = null;
            // 
            // evranoTextEditNumero_Valor
            // 
            this.evranoTextEditNumero_Valor.Location = new System.Drawing.Point(106, 132);
            this.evranoTextEditNumero_Valor.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Valor.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Valor.Name = "evranoTextEditNumero_Valor";
            this.evranoTextEditNumero_Valor.ReadOnly = false;
            this.evranoTextEditNumero_Valor.Size = new System.Drawing.Size(126, 20);
            this.evranoTextEditNumero_Valor.TabIndex = 6;
            this.evranoTextEditNumero_Valor.Tag = "#V#";
            this.evranoTextEditNumero_Valor.Valor = 0M;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(20, 136);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(77, 13);
            this.labelControl4.TabIndex = 5;
            this.labelControl4.Text = "Valor do Ajuste:";
            // 
            // textEdit_Codigo
            // 
            this.textEdit_Codigo.Location = new System.Drawing.Point(106, 107);
            this.textEdit_Codigo.MenuManager = this.ribbon_Principal;
            this.textEdit_Codigo.Name = "textEdit_Codigo";
            this.textEdit_Codigo.Properties.ReadOnly = true;
            this.textEdit_Codigo.Size = new System.Drawing.Size(126, 20);
            this.textEdit_Codigo.TabIndex = 9;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(20, 110);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(42, 13);
            this.labelControl1.TabIndex = 5;
            this.labelControl1.Text = "Produto:";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.simpleButton_Buscar);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.textEdit_Descricao);
            this.panelControl1.Controls.Add(this.textEdit_Destinatario);
            this.panelControl1.Controls.Add(this.textEdit_Total);
            this.panelControl1.Controls.Add(this.textEdit_Tipo);
            this.panelControl1.Controls.Add(this.textEdit_Nota_Fiscal);
            this.panelControl1.Controls.Add(this.textEdit_Emissao);
            this.panelControl1.Controls.Add(this.textEdit_Codigo);
            this.panelControl1.Controls.Add(this.labelControl6);
            this.panelControl1.Controls.Add(this.labelControl5);
            this.panelControl1.Controls.Add(this.labelControl7);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.evranoTextEditNumero_Valor);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 143);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(653, 164);
            this.panelControl1.TabIndex = 10;
            // 
            // simpleButton_Buscar
            // 
            this.simpleButton_Buscar.Location = new System.Drawing.Point(523, 13);
            this.simpleButton_Buscar.Name = "simpleButton_Buscar";
            this.simpleButton_Buscar.Size = new System.Drawing.Size(118, 31);
            this.simpleButton_Buscar.TabIndex = 10;
            this.simpleButton_Buscar.Text = "Buscar";
            // 
            // textEdit_Descricao
            // 
            this.textEdit_Descricao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_Descricao.Location = new System.Drawing.Point(238, 107);
            this.textEdit_Descricao.Name = "textEdit_Descricao";
            this.textEdit_Descricao.Properties.ReadOnly = true;
            this.textEdit_Descricao.Size = new System.Drawing.Size(399, 20);
            this.textEdit_Descricao.TabIndex = 9;
            // 
            // textEdit_Destinatario
            // 
            this.textEdit_Destinatario.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_Destinatario.Location = new System.Drawing.Point(106, 81);
            this.textEdit_Destinatario.Name = "textEdit_Destinatario";
            this.textEdit_Destinatario.Properties.ReadOnly = true;
            this.textEdit_Destinatario.Size = new System.Drawing.Size(531, 20);
            this.textEdit_Destinatario.TabIndex = 9;
            // 
            // textEdit_Total
            // 
            this.textEdit_Total.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_Total.Location = new System.Drawing.Point(511, 55);
            this.textEdit_Total.Name = "textEdit_Total";
            this.textEdit_Total.Properties.ReadOnly = true;
            this.textEdit_Total.Size = new System.Drawing.Size(126, 20);
            this.textEdit_Total.TabIndex = 9;
            // 
            // textEdit_Tipo
            // 
            this.textEdit_Tipo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_Tipo.Location = new System.Drawing.Point(268, 55);
            this.textEdit_Tipo.Name = "textEdit_Tipo";
            this.textEdit_Tipo.Properties.ReadOnly = true;
            this.textEdit_Tipo.Size = new System.Drawing.Size(203, 20);
            this.textEdit_Tipo.TabIndex = 9;
            // 
            // textEdit_Nota_Fiscal
            // 
            this.textEdit_Nota_Fiscal.Location = new System.Drawing.Point(106, 19);
            this.textEdit_Nota_Fiscal.Name = "textEdit_Nota_Fiscal";
            this.textEdit_Nota_Fiscal.Properties.ReadOnly = true;
            this.textEdit_Nota_Fiscal.Size = new System.Drawing.Size(126, 20);
            this.textEdit_Nota_Fiscal.TabIndex = 9;
            // 
            // textEdit_Emissao
            // 
            this.textEdit_Emissao.Location = new System.Drawing.Point(106, 55);
            this.textEdit_Emissao.Name = "textEdit_Emissao";
            this.textEdit_Emissao.Properties.ReadOnly = true;
            this.textEdit_Emissao.Size = new System.Drawing.Size(126, 20);
            this.textEdit_Emissao.TabIndex = 9;
            // 
            // labelControl6
            // 
            this.labelControl6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl6.Location = new System.Drawing.Point(477, 58);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(28, 13);
            this.labelControl6.TabIndex = 5;
            this.labelControl6.Text = "Total:";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(238, 58);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(24, 13);
            this.labelControl5.TabIndex = 5;
            this.labelControl5.Text = "Tipo:";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(20, 22);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(56, 13);
            this.labelControl7.TabIndex = 5;
            this.labelControl7.Text = "Nota Fiscal:";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(20, 58);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(42, 13);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = "Emissão:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(20, 84);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(62, 13);
            this.labelControl2.TabIndex = 5;
            this.labelControl2.Text = "Destinatário:";
            // 
            // frmSPED_Registro_E240
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(653, 338);
            this.ControlBox = false;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmSPED_Registro_E240";
            this.Ribbon = this.ribbon_Principal;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Registro E240";
            this.Load += new System.EventHandler(this.frmSPED_Registro_E240_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Destinatario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Tipo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nota_Fiscal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Emissao.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
