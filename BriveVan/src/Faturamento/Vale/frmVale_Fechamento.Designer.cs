namespace BriveVan.Faturamento.Vale
{
    partial class frmVale_Fechamento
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
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl_Cabecalho = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_Cliente = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Aviso_Filiais = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Filial = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Filial = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl_Serie = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Serie = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEdit_Juntar = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Receber_Agora = new DevExpress.XtraEditors.CheckEdit();
            this.panelControl_Itens = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Rodape = new DevExpress.XtraEditors.PanelControl();
            this.xtraTabControl_Rodape = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Duplicatas = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl_Duplicatas = new DevExpress.XtraEditors.PanelControl();
            this.xtraTabPage_Observacao = new DevExpress.XtraTab.XtraTabPage();
            this.memoEdit_Observacao = new DevExpress.XtraEditors.MemoEdit();
            this.groupControl_Totais = new DevExpress.XtraEditors.GroupControl();
            this.labelControl_Totais = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Cabecalho)).BeginInit();
            this.panelControl_Cabecalho.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Filial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Serie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Juntar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Receber_Agora.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Rodape)).BeginInit();
            this.panelControl_Rodape.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Rodape)).BeginInit();
            this.xtraTabControl_Rodape.SuspendLayout();
            this.xtraTabPage_Duplicatas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Duplicatas)).BeginInit();
            this.xtraTabPage_Observacao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Totais)).BeginInit();
            this.groupControl_Totais.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl_Cabecalho
            // 
            this.panelControl_Cabecalho.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Cabecalho.Controls.Add(this.labelControl_Cliente);
            this.panelControl_Cabecalho.Controls.Add(this.labelControl_Aviso_Filiais);
            this.panelControl_Cabecalho.Controls.Add(this.labelControl_Filial);
            this.panelControl_Cabecalho.Controls.Add(this.comboBoxEdit_Filial);
            this.panelControl_Cabecalho.Controls.Add(this.labelControl_Serie);
            this.panelControl_Cabecalho.Controls.Add(this.comboBoxEdit_Serie);
            this.panelControl_Cabecalho.Controls.Add(this.checkEdit_Juntar);
            this.panelControl_Cabecalho.Controls.Add(this.checkEdit_Receber_Agora);
            this.panelControl_Cabecalho.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Cabecalho.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Cabecalho.Name = "panelControl_Cabecalho";
            this.panelControl_Cabecalho.Size = new System.Drawing.Size(1290, 76);
            this.panelControl_Cabecalho.TabIndex = 0;
            // 
            // labelControl_Cliente
            // 
            this.labelControl_Cliente.Location = new System.Drawing.Point(12, 8);
            this.labelControl_Cliente.Name = "labelControl_Cliente";
            this.labelControl_Cliente.Size = new System.Drawing.Size(40, 13);
            this.labelControl_Cliente.TabIndex = 0;
            this.labelControl_Cliente.Text = "Cliente:";
            // 
            // labelControl_Aviso_Filiais
            // 
            this.labelControl_Aviso_Filiais.Location = new System.Drawing.Point(12, 27);
            this.labelControl_Aviso_Filiais.Name = "labelControl_Aviso_Filiais";
            this.labelControl_Aviso_Filiais.Size = new System.Drawing.Size(0, 13);
            this.labelControl_Aviso_Filiais.TabIndex = 1;
            // 
            // labelControl_Filial
            // 
            this.labelControl_Filial.Location = new System.Drawing.Point(12, 50);
            this.labelControl_Filial.Name = "labelControl_Filial";
            this.labelControl_Filial.Size = new System.Drawing.Size(26, 13);
            this.labelControl_Filial.TabIndex = 2;
            this.labelControl_Filial.Text = "Filial:";
            // 
            // comboBoxEdit_Filial
            // 
            this.comboBoxEdit_Filial.Location = new System.Drawing.Point(48, 47);
            this.comboBoxEdit_Filial.Name = "comboBoxEdit_Filial";
            this.comboBoxEdit_Filial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Filial.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit_Filial.Size = new System.Drawing.Size(70, 20);
            this.comboBoxEdit_Filial.TabIndex = 3;
            // 
            // labelControl_Serie
            // 
            this.labelControl_Serie.Location = new System.Drawing.Point(134, 50);
            this.labelControl_Serie.Name = "labelControl_Serie";
            this.labelControl_Serie.Size = new System.Drawing.Size(28, 13);
            this.labelControl_Serie.TabIndex = 4;
            this.labelControl_Serie.Text = "Série:";
            // 
            // comboBoxEdit_Serie
            // 
            this.comboBoxEdit_Serie.Location = new System.Drawing.Point(170, 47);
            this.comboBoxEdit_Serie.Name = "comboBoxEdit_Serie";
            this.comboBoxEdit_Serie.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Serie.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit_Serie.Size = new System.Drawing.Size(240, 20);
            this.comboBoxEdit_Serie.TabIndex = 5;
            // 
            // checkEdit_Juntar
            // 
            this.checkEdit_Juntar.Location = new System.Drawing.Point(428, 47);
            this.checkEdit_Juntar.Name = "checkEdit_Juntar";
            this.checkEdit_Juntar.Properties.Caption = "Juntar produtos iguais";
            this.checkEdit_Juntar.Size = new System.Drawing.Size(180, 20);
            this.checkEdit_Juntar.TabIndex = 6;
            // 
            // checkEdit_Receber_Agora
            // 
            this.checkEdit_Receber_Agora.Location = new System.Drawing.Point(620, 47);
            this.checkEdit_Receber_Agora.Name = "checkEdit_Receber_Agora";
            this.checkEdit_Receber_Agora.Properties.Caption = "Receber agora no caixa a parcela que vence hoje";
            this.checkEdit_Receber_Agora.Size = new System.Drawing.Size(300, 20);
            this.checkEdit_Receber_Agora.TabIndex = 7;
            // 
            // panelControl_Itens
            // 
            this.panelControl_Itens.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Itens.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_Itens.Location = new System.Drawing.Point(0, 76);
            this.panelControl_Itens.Name = "panelControl_Itens";
            this.panelControl_Itens.Size = new System.Drawing.Size(1290, 234);
            this.panelControl_Itens.TabIndex = 1;
            // 
            // panelControl_Rodape
            // 
            this.panelControl_Rodape.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Rodape.Controls.Add(this.xtraTabControl_Rodape);
            this.panelControl_Rodape.Controls.Add(this.groupControl_Totais);
            this.panelControl_Rodape.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl_Rodape.Location = new System.Drawing.Point(0, 310);
            this.panelControl_Rodape.Name = "panelControl_Rodape";
            this.panelControl_Rodape.Size = new System.Drawing.Size(1290, 380);
            this.panelControl_Rodape.TabIndex = 2;
            // 
            // xtraTabControl_Rodape
            // 
            this.xtraTabControl_Rodape.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl_Rodape.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl_Rodape.Name = "xtraTabControl_Rodape";
            this.xtraTabControl_Rodape.SelectedTabPage = this.xtraTabPage_Duplicatas;
            this.xtraTabControl_Rodape.Size = new System.Drawing.Size(1040, 380);
            this.xtraTabControl_Rodape.TabIndex = 0;
            this.xtraTabControl_Rodape.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Duplicatas,
            this.xtraTabPage_Observacao});
            // 
            // xtraTabPage_Duplicatas
            // 
            this.xtraTabPage_Duplicatas.Controls.Add(this.panelControl_Duplicatas);
            this.xtraTabPage_Duplicatas.Name = "xtraTabPage_Duplicatas";
            this.xtraTabPage_Duplicatas.Size = new System.Drawing.Size(1038, 355);
            this.xtraTabPage_Duplicatas.Text = "Duplicatas";
            //
            // panelControl_Duplicatas
            //
            this.panelControl_Duplicatas.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Duplicatas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_Duplicatas.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Duplicatas.Name = "panelControl_Duplicatas";
            this.panelControl_Duplicatas.Size = new System.Drawing.Size(1038, 355);
            this.panelControl_Duplicatas.TabIndex = 0;
            // 
            // xtraTabPage_Observacao
            // 
            this.xtraTabPage_Observacao.Controls.Add(this.memoEdit_Observacao);
            this.xtraTabPage_Observacao.Name = "xtraTabPage_Observacao";
            this.xtraTabPage_Observacao.Size = new System.Drawing.Size(1038, 355);
            this.xtraTabPage_Observacao.Text = "Observação da Nota";
            // 
            // memoEdit_Observacao
            // 
            this.memoEdit_Observacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEdit_Observacao.Location = new System.Drawing.Point(0, 0);
            this.memoEdit_Observacao.Name = "memoEdit_Observacao";
            this.memoEdit_Observacao.Size = new System.Drawing.Size(1038, 355);
            this.memoEdit_Observacao.TabIndex = 0;
            // 
            // groupControl_Totais
            // 
            this.groupControl_Totais.Controls.Add(this.labelControl_Totais);
            this.groupControl_Totais.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupControl_Totais.Location = new System.Drawing.Point(1040, 0);
            this.groupControl_Totais.Name = "groupControl_Totais";
            this.groupControl_Totais.Size = new System.Drawing.Size(250, 380);
            this.groupControl_Totais.TabIndex = 1;
            this.groupControl_Totais.Text = "Totais da Nota";
            // 
            // labelControl_Totais
            // 
            this.labelControl_Totais.Appearance.Options.UseTextOptions = true;
            this.labelControl_Totais.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl_Totais.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Totais.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Totais.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl_Totais.Location = new System.Drawing.Point(2, 23);
            this.labelControl_Totais.Name = "labelControl_Totais";
            this.labelControl_Totais.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.labelControl_Totais.Size = new System.Drawing.Size(246, 355);
            this.labelControl_Totais.TabIndex = 0;
            // 
            // frmVale_Fechamento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1290, 690);
            this.Controls.Add(this.panelControl_Itens);
            this.Controls.Add(this.panelControl_Rodape);
            this.Controls.Add(this.panelControl_Cabecalho);
            this.Name = "frmVale_Fechamento";
            this.Text = "Faturar Vales";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Cabecalho)).EndInit();
            this.panelControl_Cabecalho.ResumeLayout(false);
            this.panelControl_Cabecalho.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Filial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Serie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Juntar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Receber_Agora.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Rodape)).EndInit();
            this.panelControl_Rodape.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Rodape)).EndInit();
            this.xtraTabControl_Rodape.ResumeLayout(false);
            this.xtraTabPage_Duplicatas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Duplicatas)).EndInit();
            this.xtraTabPage_Observacao.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Totais)).EndInit();
            this.groupControl_Totais.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl_Cabecalho;
        private DevExpress.XtraEditors.LabelControl labelControl_Cliente;
        private DevExpress.XtraEditors.LabelControl labelControl_Aviso_Filiais;
        private DevExpress.XtraEditors.LabelControl labelControl_Filial;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Filial;
        private DevExpress.XtraEditors.LabelControl labelControl_Serie;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Serie;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Juntar;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Receber_Agora;
        private DevExpress.XtraEditors.PanelControl panelControl_Itens;
        private DevExpress.XtraEditors.PanelControl panelControl_Rodape;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Rodape;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Duplicatas;
        private DevExpress.XtraEditors.PanelControl panelControl_Duplicatas;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Observacao;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacao;
        private DevExpress.XtraEditors.GroupControl groupControl_Totais;
        private DevExpress.XtraEditors.LabelControl labelControl_Totais;
    }
}
