namespace BriveVan._Painel_Controle.IA.Laboratorio
{
    partial class uscLab_Texto
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelControl_Topo = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_Produto = new DevExpress.XtraEditors.LabelControl();
            this.lookUpEdit_Produto = new DevExpress.XtraEditors.LookUpEdit();
            this.simpleButton_Carregar_Produtos = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl_Dica = new DevExpress.XtraEditors.LabelControl();
            this.splitContainerControl_Texto = new DevExpress.XtraEditors.SplitContainerControl();
            this.groupControl_Origem = new DevExpress.XtraEditors.GroupControl();
            this.memoEdit_Origem = new DevExpress.XtraEditors.MemoEdit();
            this.groupControl_Resposta = new DevExpress.XtraEditors.GroupControl();
            this.memoEdit_Resposta = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Topo)).BeginInit();
            this.panelControl_Topo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit_Produto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Texto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Texto.Panel1)).BeginInit();
            this.splitContainerControl_Texto.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Texto.Panel2)).BeginInit();
            this.splitContainerControl_Texto.Panel2.SuspendLayout();
            this.splitContainerControl_Texto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Origem)).BeginInit();
            this.groupControl_Origem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Origem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Resposta)).BeginInit();
            this.groupControl_Resposta.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Resposta.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Topo
            // 
            this.panelControl_Topo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Topo.Controls.Add(this.labelControl_Produto);
            this.panelControl_Topo.Controls.Add(this.lookUpEdit_Produto);
            this.panelControl_Topo.Controls.Add(this.simpleButton_Carregar_Produtos);
            this.panelControl_Topo.Controls.Add(this.labelControl_Dica);
            this.panelControl_Topo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Topo.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Topo.Name = "panelControl_Topo";
            this.panelControl_Topo.Size = new System.Drawing.Size(980, 60);
            this.panelControl_Topo.TabIndex = 0;
            // 
            // labelControl_Produto
            // 
            this.labelControl_Produto.Location = new System.Drawing.Point(8, 11);
            this.labelControl_Produto.Name = "labelControl_Produto";
            this.labelControl_Produto.Size = new System.Drawing.Size(67, 13);
            this.labelControl_Produto.TabIndex = 0;
            this.labelControl_Produto.Text = "Produto da Loja Modelo";
            // 
            // lookUpEdit_Produto
            // 
            this.lookUpEdit_Produto.Location = new System.Drawing.Point(90, 8);
            this.lookUpEdit_Produto.Name = "lookUpEdit_Produto";
            this.lookUpEdit_Produto.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEdit_Produto.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("prod_pkey", "Código", 120),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("prod_desc", "Descrição", 380),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("tamanho", "Caracteres", 80)});
            this.lookUpEdit_Produto.Properties.DisplayMember = "prod_desc";
            this.lookUpEdit_Produto.Properties.NullText = "Clique em Sortear produtos";
            this.lookUpEdit_Produto.Properties.PopupWidth = 600;
            this.lookUpEdit_Produto.Properties.ValueMember = "prod_pkey";
            this.lookUpEdit_Produto.Size = new System.Drawing.Size(480, 20);
            this.lookUpEdit_Produto.TabIndex = 1;
            // 
            // simpleButton_Carregar_Produtos
            // 
            this.simpleButton_Carregar_Produtos.Location = new System.Drawing.Point(580, 7);
            this.simpleButton_Carregar_Produtos.Name = "simpleButton_Carregar_Produtos";
            this.simpleButton_Carregar_Produtos.Size = new System.Drawing.Size(130, 22);
            this.simpleButton_Carregar_Produtos.TabIndex = 2;
            this.simpleButton_Carregar_Produtos.Text = "Sortear produtos";
            // 
            // labelControl_Dica
            // 
            this.labelControl_Dica.Location = new System.Drawing.Point(8, 38);
            this.labelControl_Dica.Name = "labelControl_Dica";
            this.labelControl_Dica.Size = new System.Drawing.Size(560, 13);
            this.labelControl_Dica.TabIndex = 3;
            this.labelControl_Dica.Text = "Clique com o botão direito no texto de origem para as ações de IA. Com um trecho selecionado, a ação vale só para ele.";
            // 
            // splitContainerControl_Texto
            // 
            this.splitContainerControl_Texto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl_Texto.Location = new System.Drawing.Point(0, 60);
            this.splitContainerControl_Texto.Name = "splitContainerControl_Texto";
            this.splitContainerControl_Texto.Panel1.Controls.Add(this.groupControl_Origem);
            this.splitContainerControl_Texto.Panel1.Text = "Panel1";
            this.splitContainerControl_Texto.Panel2.Controls.Add(this.groupControl_Resposta);
            this.splitContainerControl_Texto.Panel2.Text = "Panel2";
            this.splitContainerControl_Texto.Size = new System.Drawing.Size(980, 440);
            this.splitContainerControl_Texto.SplitterPosition = 485;
            this.splitContainerControl_Texto.TabIndex = 1;
            // 
            // groupControl_Origem
            // 
            this.groupControl_Origem.Controls.Add(this.memoEdit_Origem);
            this.groupControl_Origem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_Origem.Location = new System.Drawing.Point(0, 0);
            this.groupControl_Origem.Name = "groupControl_Origem";
            this.groupControl_Origem.Size = new System.Drawing.Size(485, 440);
            this.groupControl_Origem.TabIndex = 0;
            this.groupControl_Origem.Text = "Texto de origem (pode colar ou digitar outro)";
            // 
            // memoEdit_Origem
            // 
            this.memoEdit_Origem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEdit_Origem.Location = new System.Drawing.Point(2, 23);
            this.memoEdit_Origem.Name = "memoEdit_Origem";
            this.memoEdit_Origem.Size = new System.Drawing.Size(481, 415);
            this.memoEdit_Origem.TabIndex = 0;
            // 
            // groupControl_Resposta
            // 
            this.groupControl_Resposta.Controls.Add(this.memoEdit_Resposta);
            this.groupControl_Resposta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_Resposta.Location = new System.Drawing.Point(0, 0);
            this.groupControl_Resposta.Name = "groupControl_Resposta";
            this.groupControl_Resposta.Size = new System.Drawing.Size(485, 440);
            this.groupControl_Resposta.TabIndex = 0;
            this.groupControl_Resposta.Text = "Resposta";
            // 
            // memoEdit_Resposta
            // 
            this.memoEdit_Resposta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEdit_Resposta.Location = new System.Drawing.Point(2, 23);
            this.memoEdit_Resposta.Name = "memoEdit_Resposta";
            this.memoEdit_Resposta.Properties.ReadOnly = true;
            this.memoEdit_Resposta.Size = new System.Drawing.Size(481, 415);
            this.memoEdit_Resposta.TabIndex = 0;
            this.memoEdit_Resposta.TabStop = false;
            // 
            // uscLab_Texto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl_Texto);
            this.Controls.Add(this.panelControl_Topo);
            this.Name = "uscLab_Texto";
            this.Size = new System.Drawing.Size(980, 500);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Topo)).EndInit();
            this.panelControl_Topo.ResumeLayout(false);
            this.panelControl_Topo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit_Produto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Texto.Panel1)).EndInit();
            this.splitContainerControl_Texto.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Texto.Panel2)).EndInit();
            this.splitContainerControl_Texto.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Texto)).EndInit();
            this.splitContainerControl_Texto.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Origem)).EndInit();
            this.groupControl_Origem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Origem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Resposta)).EndInit();
            this.groupControl_Resposta.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Resposta.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl_Topo;
        private DevExpress.XtraEditors.LabelControl labelControl_Produto;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit_Produto;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Carregar_Produtos;
        private DevExpress.XtraEditors.LabelControl labelControl_Dica;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl_Texto;
        private DevExpress.XtraEditors.GroupControl groupControl_Origem;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Origem;
        private DevExpress.XtraEditors.GroupControl groupControl_Resposta;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Resposta;
    }
}
