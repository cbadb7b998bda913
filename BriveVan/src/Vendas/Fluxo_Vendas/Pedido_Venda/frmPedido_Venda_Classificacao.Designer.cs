namespace BriveVan.Vendas.Fluxo_Vendas.Pedido_Venda
{
    partial class frmPedido_Venda_Classificacao
    {
        //****************************************************************************************************//
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        //****************************************************************************************************//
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
        //****************************************************************************************************//
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl_Pedido = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Escolha = new DevExpress.XtraEditors.ComboBoxEdit();
            this.memoEdit_Observacao = new DevExpress.XtraEditors.MemoEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Pedido = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Escolha = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Observacao = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Escolha.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pedido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Escolha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacao)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.labelControl_Pedido);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Escolha);
            this.layoutControl1.Controls.Add(this.memoEdit_Observacao);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(560, 240);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // labelControl_Pedido
            // 
            this.labelControl_Pedido.AllowHtmlString = true;
            this.labelControl_Pedido.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Pedido.Location = new System.Drawing.Point(12, 12);
            this.labelControl_Pedido.Name = "labelControl_Pedido";
            this.labelControl_Pedido.Size = new System.Drawing.Size(536, 26);
            this.labelControl_Pedido.StyleController = this.layoutControl1;
            this.labelControl_Pedido.Text = "Pedido";
            // 
            // comboBoxEdit_Escolha
            // 
            this.comboBoxEdit_Escolha.Location = new System.Drawing.Point(112, 42);
            this.comboBoxEdit_Escolha.Name = "comboBoxEdit_Escolha";
            this.comboBoxEdit_Escolha.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Escolha.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Escolha.Size = new System.Drawing.Size(436, 20);
            this.comboBoxEdit_Escolha.StyleController = this.layoutControl1;
            this.comboBoxEdit_Escolha.TabIndex = 4;
            // 
            // memoEdit_Observacao
            // 
            this.memoEdit_Observacao.Location = new System.Drawing.Point(112, 66);
            this.memoEdit_Observacao.Name = "memoEdit_Observacao";
            this.memoEdit_Observacao.Size = new System.Drawing.Size(436, 162);
            this.memoEdit_Observacao.StyleController = this.layoutControl1;
            this.memoEdit_Observacao.TabIndex = 5;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Pedido,
            this.layoutControlItem_Escolha,
            this.layoutControlItem_Observacao});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(560, 240);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Pedido
            // 
            this.layoutControlItem_Pedido.Control = this.labelControl_Pedido;
            this.layoutControlItem_Pedido.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Pedido.Name = "layoutControlItem_Pedido";
            this.layoutControlItem_Pedido.Size = new System.Drawing.Size(540, 30);
            this.layoutControlItem_Pedido.TextVisible = false;
            // 
            // layoutControlItem_Escolha
            // 
            this.layoutControlItem_Escolha.Control = this.comboBoxEdit_Escolha;
            this.layoutControlItem_Escolha.Location = new System.Drawing.Point(0, 30);
            this.layoutControlItem_Escolha.Name = "layoutControlItem_Escolha";
            this.layoutControlItem_Escolha.Size = new System.Drawing.Size(540, 24);
            this.layoutControlItem_Escolha.Text = "Escolha:";
            this.layoutControlItem_Escolha.TextSize = new System.Drawing.Size(88, 13);
            // 
            // layoutControlItem_Observacao
            // 
            this.layoutControlItem_Observacao.Control = this.memoEdit_Observacao;
            this.layoutControlItem_Observacao.Location = new System.Drawing.Point(0, 54);
            this.layoutControlItem_Observacao.Name = "layoutControlItem_Observacao";
            this.layoutControlItem_Observacao.Size = new System.Drawing.Size(540, 166);
            this.layoutControlItem_Observacao.Text = "Observação:";
            this.layoutControlItem_Observacao.TextSize = new System.Drawing.Size(88, 13);
            // 
            // frmPedido_Venda_Classificacao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 240);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmPedido_Venda_Classificacao";
            this.Text = "Pedido de Venda";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Escolha.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pedido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Escolha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacao)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl_Pedido;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Escolha;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Pedido;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Escolha;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Observacao;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
    }
}
