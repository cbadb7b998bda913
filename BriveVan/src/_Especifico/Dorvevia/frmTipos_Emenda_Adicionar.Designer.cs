namespace BriveVan._Especifico.Dorvevia
{
    partial class frmTipos_Emenda_Adicionar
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
            this.ribbon_Confeccao = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Salvar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.evranoTextEditNumero_Adicao = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.textEdit_Sigla = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Grupo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit_Descricao = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.evranoCadastro_Certificado = new CALTARIX.Winforms.Componentes.EVRANOCadastro(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Confeccao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Sigla.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Grupo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Descricao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon_Confeccao
            // 
            this.ribbon_Confeccao.ApplicationIcon = global::BriveVan.Properties.Resources.Atmos_1_24x24;
            this.ribbon_Confeccao.ExpandCollapseItem.Id = 0;
            this.ribbon_Confeccao.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Confeccao.ExpandCollapseItem,
            this.barButtonItem_Salvar});
            this.ribbon_Confeccao.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Confeccao.MaxItemId = 2;
            this.ribbon_Confeccao.Name = "ribbon_Confeccao";
            this.ribbon_Confeccao.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbon_Confeccao.Size = new System.Drawing.Size(893, 143);
            this.ribbon_Confeccao.StatusBar = this.ribbonStatusBar;
            // 
            // barButtonItem_Salvar
            // 
            this.barButtonItem_Salvar.Caption = "Salvar";
            this.barButtonItem_Salvar.CausesValidation = true;
            this.barButtonItem_Salvar.Id = 1;
            this.barButtonItem_Salvar.Name = "barButtonItem_Salvar";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Salvar);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Principal";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 433);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Confeccao;
            this.ribbonStatusBar.Size = new System.Drawing.Size(893, 31);
            // 
            // textEdit_Nome
            // 
            this.textEdit_Nome.Location = new System.Drawing.Point(121, 22);
            this.textEdit_Nome.MenuManager = this.ribbon_Confeccao;
            this.textEdit_Nome.Name = "textEdit_Nome";
            this.textEdit_Nome.Properties.MaxLength = 60;
            this.textEdit_Nome.Size = new System.Drawing.Size(720, 20);
            this.textEdit_Nome.TabIndex = 0;
            this.textEdit_Nome.Tag = "#V#";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(84, 25);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(31, 13);
            this.labelControl7.TabIndex = 0;
            this.labelControl7.Text = "Nome:";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.evranoTextEditNumero_Adicao);
            this.panelControl1.Controls.Add(this.textEdit_Sigla);
            this.panelControl1.Controls.Add(this.textEdit_Grupo);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.memoEdit_Descricao);
            this.panelControl1.Controls.Add(this.labelControl6);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.textEdit_Nome);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.labelControl7);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(2, 2);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(889, 281);
            this.panelControl1.TabIndex = 4;
            // 
            // evranoTextEditNumero_Adicao
            // 
            this.evranoTextEditNumero_Adicao.Location = new System.Drawing.Point(121, 171);
            this.evranoTextEditNumero_Adicao.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Adicao.Mascara = "#,###,##0.00";
            this.evranoTextEditNumero_Adicao.Name = "evranoTextEditNumero_Adicao";
            this.evranoTextEditNumero_Adicao.Size = new System.Drawing.Size(68, 20);
            this.evranoTextEditNumero_Adicao.TabIndex = 4;
            this.evranoTextEditNumero_Adicao.Valor = 0M;
            // 
            // textEdit_Sigla
            // 
            this.textEdit_Sigla.Location = new System.Drawing.Point(121, 79);
            this.textEdit_Sigla.MenuManager = this.ribbon_Confeccao;
            this.textEdit_Sigla.Name = "textEdit_Sigla";
            this.textEdit_Sigla.Properties.MaxLength = 20;
            this.textEdit_Sigla.Size = new System.Drawing.Size(186, 20);
            this.textEdit_Sigla.TabIndex = 2;
            this.textEdit_Sigla.Tag = "#V#";
            // 
            // textEdit_Grupo
            // 
            this.textEdit_Grupo.Location = new System.Drawing.Point(121, 51);
            this.textEdit_Grupo.MenuManager = this.ribbon_Confeccao;
            this.textEdit_Grupo.Name = "textEdit_Grupo";
            this.textEdit_Grupo.Properties.MaxLength = 30;
            this.textEdit_Grupo.Size = new System.Drawing.Size(400, 20);
            this.textEdit_Grupo.TabIndex = 1;
            this.textEdit_Grupo.Tag = "#V#";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(89, 82);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(26, 13);
            this.labelControl1.TabIndex = 9;
            this.labelControl1.Text = "Sigla:";
            // 
            // memoEdit_Descricao
            // 
            this.memoEdit_Descricao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.memoEdit_Descricao.EditValue = "";
            this.memoEdit_Descricao.Location = new System.Drawing.Point(121, 111);
            this.memoEdit_Descricao.MenuManager = this.ribbon_Confeccao;
            this.memoEdit_Descricao.Name = "memoEdit_Descricao";
            this.memoEdit_Descricao.Size = new System.Drawing.Size(720, 48);
            this.memoEdit_Descricao.TabIndex = 3;
            this.memoEdit_Descricao.Tag = "#V#";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(65, 112);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(50, 13);
            this.labelControl6.TabIndex = 4;
            this.labelControl6.Text = "Descrição:";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(13, 171);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(102, 13);
            this.labelControl4.TabIndex = 4;
            this.labelControl4.Text = "Adição Comprimento:";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(82, 54);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(33, 13);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "Grupo:";
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.panelControl4);
            this.panelControl3.Controls.Add(this.panelControl1);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(0, 143);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(893, 290);
            this.panelControl3.TabIndex = 8;
            // 
            // panelControl4
            // 
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl4.Location = new System.Drawing.Point(2, 283);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(889, 5);
            this.panelControl4.TabIndex = 5;
            // 
            // evranoCadastro_Certificado
            // 
            this.evranoCadastro_Certificado.Chave = "";
            this.evranoCadastro_Certificado.Estado_Cadastro = CALTARIX.Winforms.Componentes.EVRANOCadastro.eStatus_Cadastro.Descarregado;
            // 
            // frmTipos_Emenda_Adicionar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(893, 464);
            this.ControlBox = false;
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Confeccao);
            this.Name = "frmConfeccao_Adicionar";
            this.Ribbon = this.ribbon_Confeccao;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Tipo de Emenda";
            this.Load += new System.EventHandler(this.frmCertificado_Qualidade_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Confeccao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Sigla.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Grupo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Descricao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
