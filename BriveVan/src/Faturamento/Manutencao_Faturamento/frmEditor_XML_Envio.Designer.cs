namespace BriveVan.Faturamento.Manutencao_Faturamento
{
    partial class frmEditor_XML_Envio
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
            this.labelControl_Aviso = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Nota = new DevExpress.XtraEditors.LabelControl();
            this.panelControl_Acoes = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Validar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Desfazer = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabControl_XML = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Arvore = new DevExpress.XtraTab.XtraTabPage();
            this.uscEditor_XML_Envio_Arvore1 = new BriveVan.Faturamento.Manutencao_Faturamento.uscEditor_XML_Envio_Arvore();
            this.xtraTabPage_Texto = new DevExpress.XtraTab.XtraTabPage();
            this.memoEdit_XML = new DevExpress.XtraEditors.MemoEdit();
            this.panelControl_Revisao = new DevExpress.XtraEditors.PanelControl();
            this.groupControl_Motivo = new DevExpress.XtraEditors.GroupControl();
            this.memoEdit_Motivo = new DevExpress.XtraEditors.MemoEdit();
            this.groupControl_Validacao = new DevExpress.XtraEditors.GroupControl();
            this.listBoxControl_Erros = new DevExpress.XtraEditors.ListBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Acoes)).BeginInit();
            this.panelControl_Acoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_XML)).BeginInit();
            this.xtraTabControl_XML.SuspendLayout();
            this.xtraTabPage_Arvore.SuspendLayout();
            this.xtraTabPage_Texto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_XML.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Revisao)).BeginInit();
            this.panelControl_Revisao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Motivo)).BeginInit();
            this.groupControl_Motivo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Motivo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Validacao)).BeginInit();
            this.groupControl_Validacao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl_Erros)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl_Aviso
            // 
            this.labelControl_Aviso.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Aviso.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl_Aviso.Location = new System.Drawing.Point(0, 0);
            this.labelControl_Aviso.Name = "labelControl_Aviso";
            this.labelControl_Aviso.Padding = new System.Windows.Forms.Padding(8, 8, 8, 4);
            this.labelControl_Aviso.Size = new System.Drawing.Size(1100, 38);
            this.labelControl_Aviso.TabIndex = 0;
            this.labelControl_Aviso.Text = "Recurso técnico de urgência, para quando o sistema não gera o XML certo e não dá" +
    " para esperar uma versão nova. Toda alteração fica no log da nota, com o motivo" +
    ". A nota só é transmitida depois do Ok. Cancelar não transmite, e a nota contin" +
    "ua numerada e sem envio.";
            // 
            // labelControl_Nota
            // 
            this.labelControl_Nota.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Nota.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl_Nota.Location = new System.Drawing.Point(0, 38);
            this.labelControl_Nota.Name = "labelControl_Nota";
            this.labelControl_Nota.Padding = new System.Windows.Forms.Padding(8, 0, 8, 4);
            this.labelControl_Nota.Size = new System.Drawing.Size(1100, 17);
            this.labelControl_Nota.TabIndex = 1;
            this.labelControl_Nota.Text = "Nota";
            // 
            // panelControl_Acoes
            // 
            this.panelControl_Acoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Acoes.Controls.Add(this.simpleButton_Validar);
            this.panelControl_Acoes.Controls.Add(this.simpleButton_Desfazer);
            this.panelControl_Acoes.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Acoes.Location = new System.Drawing.Point(0, 55);
            this.panelControl_Acoes.Name = "panelControl_Acoes";
            this.panelControl_Acoes.Size = new System.Drawing.Size(1100, 36);
            this.panelControl_Acoes.TabIndex = 2;
            // 
            // simpleButton_Validar
            // 
            this.simpleButton_Validar.Location = new System.Drawing.Point(8, 6);
            this.simpleButton_Validar.Name = "simpleButton_Validar";
            this.simpleButton_Validar.Size = new System.Drawing.Size(150, 24);
            this.simpleButton_Validar.TabIndex = 0;
            this.simpleButton_Validar.Text = "Validar XML";
            // 
            // simpleButton_Desfazer
            // 
            this.simpleButton_Desfazer.Location = new System.Drawing.Point(166, 6);
            this.simpleButton_Desfazer.Name = "simpleButton_Desfazer";
            this.simpleButton_Desfazer.Size = new System.Drawing.Size(150, 24);
            this.simpleButton_Desfazer.TabIndex = 1;
            this.simpleButton_Desfazer.Text = "Desfazer Alterações";
            // 
            // xtraTabControl_XML
            // 
            this.xtraTabControl_XML.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl_XML.Location = new System.Drawing.Point(0, 91);
            this.xtraTabControl_XML.Name = "xtraTabControl_XML";
            this.xtraTabControl_XML.SelectedTabPage = this.xtraTabPage_Arvore;
            this.xtraTabControl_XML.Size = new System.Drawing.Size(1100, 409);
            this.xtraTabControl_XML.TabIndex = 3;
            this.xtraTabControl_XML.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Arvore,
            this.xtraTabPage_Texto});
            // 
            // xtraTabPage_Arvore
            // 
            this.xtraTabPage_Arvore.Controls.Add(this.uscEditor_XML_Envio_Arvore1);
            this.xtraTabPage_Arvore.Name = "xtraTabPage_Arvore";
            this.xtraTabPage_Arvore.Size = new System.Drawing.Size(1098, 384);
            this.xtraTabPage_Arvore.Text = "Árvore";
            // 
            // uscEditor_XML_Envio_Arvore1
            // 
            this.uscEditor_XML_Envio_Arvore1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscEditor_XML_Envio_Arvore1.Location = new System.Drawing.Point(0, 0);
            this.uscEditor_XML_Envio_Arvore1.Name = "uscEditor_XML_Envio_Arvore1";
            this.uscEditor_XML_Envio_Arvore1.Size = new System.Drawing.Size(1098, 384);
            this.uscEditor_XML_Envio_Arvore1.TabIndex = 0;
            // 
            // xtraTabPage_Texto
            // 
            this.xtraTabPage_Texto.Controls.Add(this.memoEdit_XML);
            this.xtraTabPage_Texto.Name = "xtraTabPage_Texto";
            this.xtraTabPage_Texto.Size = new System.Drawing.Size(1098, 384);
            this.xtraTabPage_Texto.Text = "Texto";
            // 
            // memoEdit_XML
            // 
            this.memoEdit_XML.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEdit_XML.Location = new System.Drawing.Point(0, 0);
            this.memoEdit_XML.Name = "memoEdit_XML";
            this.memoEdit_XML.Properties.Appearance.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.memoEdit_XML.Properties.Appearance.Options.UseFont = true;
            this.memoEdit_XML.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.memoEdit_XML.Properties.WordWrap = false;
            this.memoEdit_XML.Size = new System.Drawing.Size(1098, 384);
            this.memoEdit_XML.TabIndex = 0;
            // 
            // panelControl_Revisao
            // 
            this.panelControl_Revisao.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Revisao.Controls.Add(this.groupControl_Motivo);
            this.panelControl_Revisao.Controls.Add(this.groupControl_Validacao);
            this.panelControl_Revisao.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl_Revisao.Location = new System.Drawing.Point(0, 500);
            this.panelControl_Revisao.Name = "panelControl_Revisao";
            this.panelControl_Revisao.Padding = new System.Windows.Forms.Padding(4);
            this.panelControl_Revisao.Size = new System.Drawing.Size(1100, 170);
            this.panelControl_Revisao.TabIndex = 4;
            // 
            // groupControl_Motivo
            // 
            this.groupControl_Motivo.Controls.Add(this.memoEdit_Motivo);
            this.groupControl_Motivo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_Motivo.Location = new System.Drawing.Point(4, 4);
            this.groupControl_Motivo.Name = "groupControl_Motivo";
            this.groupControl_Motivo.Size = new System.Drawing.Size(532, 162);
            this.groupControl_Motivo.TabIndex = 0;
            this.groupControl_Motivo.Text = "Motivo da edição (obrigatório quando o XML é alterado)";
            // 
            // memoEdit_Motivo
            // 
            this.memoEdit_Motivo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEdit_Motivo.Location = new System.Drawing.Point(2, 23);
            this.memoEdit_Motivo.Name = "memoEdit_Motivo";
            this.memoEdit_Motivo.Size = new System.Drawing.Size(528, 137);
            this.memoEdit_Motivo.TabIndex = 0;
            // 
            // groupControl_Validacao
            // 
            this.groupControl_Validacao.Controls.Add(this.listBoxControl_Erros);
            this.groupControl_Validacao.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupControl_Validacao.Location = new System.Drawing.Point(536, 4);
            this.groupControl_Validacao.Name = "groupControl_Validacao";
            this.groupControl_Validacao.Size = new System.Drawing.Size(560, 162);
            this.groupControl_Validacao.TabIndex = 1;
            this.groupControl_Validacao.Text = "Validação pelo schema";
            // 
            // listBoxControl_Erros
            // 
            this.listBoxControl_Erros.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxControl_Erros.Location = new System.Drawing.Point(2, 23);
            this.listBoxControl_Erros.Name = "listBoxControl_Erros";
            this.listBoxControl_Erros.Size = new System.Drawing.Size(556, 137);
            this.listBoxControl_Erros.TabIndex = 0;
            // 
            // frmEditor_XML_Envio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 670);
            this.Controls.Add(this.xtraTabControl_XML);
            this.Controls.Add(this.panelControl_Revisao);
            this.Controls.Add(this.panelControl_Acoes);
            this.Controls.Add(this.labelControl_Nota);
            this.Controls.Add(this.labelControl_Aviso);
            this.Name = "frmEditor_XML_Envio";
            this.Text = "Revisão do XML antes do envio";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Acoes)).EndInit();
            this.panelControl_Acoes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_XML)).EndInit();
            this.xtraTabControl_XML.ResumeLayout(false);
            this.xtraTabPage_Arvore.ResumeLayout(false);
            this.xtraTabPage_Texto.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_XML.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Revisao)).EndInit();
            this.panelControl_Revisao.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Motivo)).EndInit();
            this.groupControl_Motivo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Motivo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Validacao)).EndInit();
            this.groupControl_Validacao.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl_Erros)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl_Aviso;
        private DevExpress.XtraEditors.LabelControl labelControl_Nota;
        private DevExpress.XtraEditors.PanelControl panelControl_Acoes;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Validar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Desfazer;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl_XML;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Arvore;
        private uscEditor_XML_Envio_Arvore uscEditor_XML_Envio_Arvore1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Texto;
        private DevExpress.XtraEditors.MemoEdit memoEdit_XML;
        private DevExpress.XtraEditors.PanelControl panelControl_Revisao;
        private DevExpress.XtraEditors.GroupControl groupControl_Motivo;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Motivo;
        private DevExpress.XtraEditors.GroupControl groupControl_Validacao;
        private DevExpress.XtraEditors.ListBoxControl listBoxControl_Erros;
    }
}
