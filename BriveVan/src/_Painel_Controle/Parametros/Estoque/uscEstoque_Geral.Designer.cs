namespace BriveVan._Painel_Controle.Parametros.Estoque
{
    partial class uscEstoque_Geral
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl_Faturamento = new DevExpress.XtraLayout.LayoutControl();
            this.checkEdit_ERP_ESTO_TRAN_MAN_AUDITAR = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_STOCK_LOCK_RETR = new DevExpress.XtraEditors.CheckEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Retroativo = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_STOCK_LOCK_RETR = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEdit_ESTOQUE_MODO_NUM_SERIE = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroup_Numero_Serie = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_ESTOQUE_MODO_NUM_SERIE = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Faturamento)).BeginInit();
            this.layoutControl_Faturamento.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_ESTO_TRAN_MAN_AUDITAR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_STOCK_LOCK_RETR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Retroativo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_STOCK_LOCK_RETR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ESTOQUE_MODO_NUM_SERIE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Numero_Serie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ESTOQUE_MODO_NUM_SERIE)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Faturamento
            // 
            this.layoutControl_Faturamento.Controls.Add(this.checkEdit_STOCK_LOCK_RETR);
            this.layoutControl_Faturamento.Controls.Add(this.checkEdit_ERP_ESTO_TRAN_MAN_AUDITAR);
            this.layoutControl_Faturamento.Controls.Add(this.checkEdit_ESTOQUE_MODO_NUM_SERIE);
            this.layoutControl_Faturamento.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Faturamento.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Faturamento.Name = "layoutControl_Faturamento";
            this.layoutControl_Faturamento.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1090, 1220, 650, 400);
            this.layoutControl_Faturamento.Root = this.Root;
            this.layoutControl_Faturamento.Size = new System.Drawing.Size(716, 451);
            this.layoutControl_Faturamento.TabIndex = 0;
            this.layoutControl_Faturamento.Text = "layoutControl1";
            // 
            // checkEdit_ERP_ESTO_TRAN_MAN_AUDITAR
            // 
            this.checkEdit_ERP_ESTO_TRAN_MAN_AUDITAR.Location = new System.Drawing.Point(9, 85);
            this.checkEdit_ERP_ESTO_TRAN_MAN_AUDITAR.Name = "checkEdit_ERP_ESTO_TRAN_MAN_AUDITAR";
            this.checkEdit_ERP_ESTO_TRAN_MAN_AUDITAR.Properties.Caption = "Transação do tipo Ajuste Manual requer auditoria (exige usuário autorizado para a" +
    "uditar)";
            this.checkEdit_ERP_ESTO_TRAN_MAN_AUDITAR.Size = new System.Drawing.Size(698, 20);
            this.checkEdit_ERP_ESTO_TRAN_MAN_AUDITAR.StyleController = this.layoutControl_Faturamento;
            this.checkEdit_ERP_ESTO_TRAN_MAN_AUDITAR.TabIndex = 5;
            // 
            // checkEdit_STOCK_LOCK_RETR
            // 
            this.checkEdit_STOCK_LOCK_RETR.Location = new System.Drawing.Point(9, 30);
            this.checkEdit_STOCK_LOCK_RETR.Name = "checkEdit_STOCK_LOCK_RETR";
            this.checkEdit_STOCK_LOCK_RETR.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.checkEdit_STOCK_LOCK_RETR.Properties.Appearance.Options.UseFont = true;
            this.checkEdit_STOCK_LOCK_RETR.Properties.Caption = "Bloquear movimentações retroativas de estoque (com o bloqueio, a movimentação ocor" +
    "re na data e hora atuais)";
            this.checkEdit_STOCK_LOCK_RETR.Size = new System.Drawing.Size(698, 20);
            this.checkEdit_STOCK_LOCK_RETR.StyleController = this.layoutControl_Faturamento;
            this.checkEdit_STOCK_LOCK_RETR.TabIndex = 4;
            // 
            // checkEdit_ESTOQUE_MODO_NUM_SERIE
            // 
            this.checkEdit_ESTOQUE_MODO_NUM_SERIE.Location = new System.Drawing.Point(9, 140);
            this.checkEdit_ESTOQUE_MODO_NUM_SERIE.Name = "checkEdit_ESTOQUE_MODO_NUM_SERIE";
            this.checkEdit_ESTOQUE_MODO_NUM_SERIE.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.checkEdit_ESTOQUE_MODO_NUM_SERIE.Properties.Appearance.Options.UseFont = true;
            this.checkEdit_ESTOQUE_MODO_NUM_SERIE.Properties.Caption = "Estoque controlado por número de série (cada número de série é tratado como um lot" +
    "e. Vale a partir do próximo acesso ao sistema)";
            this.checkEdit_ESTOQUE_MODO_NUM_SERIE.Size = new System.Drawing.Size(698, 20);
            this.checkEdit_ESTOQUE_MODO_NUM_SERIE.StyleController = this.layoutControl_Faturamento;
            this.checkEdit_ESTOQUE_MODO_NUM_SERIE.TabIndex = 6;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.layoutControlGroup1,
            this.layoutControlGroup_Retroativo,
            this.layoutControlGroup_Numero_Serie});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(716, 451);
            this.Root.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 165);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(712, 282);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 55);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup1.Size = new System.Drawing.Size(712, 55);
            this.layoutControlGroup1.Text = "Transação Manual de Estoque";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.checkEdit_ERP_ESTO_TRAN_MAN_AUDITAR;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(702, 24);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroup_Retroativo
            // 
            this.layoutControlGroup_Retroativo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_STOCK_LOCK_RETR});
            this.layoutControlGroup_Retroativo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Retroativo.Name = "layoutControlGroup_Retroativo";
            this.layoutControlGroup_Retroativo.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Retroativo.Size = new System.Drawing.Size(712, 55);
            this.layoutControlGroup_Retroativo.Text = "Movimentação Retroativa de Estoque (parâmetro crítico)";
            // 
            // layoutControlItem_STOCK_LOCK_RETR
            // 
            this.layoutControlItem_STOCK_LOCK_RETR.Control = this.checkEdit_STOCK_LOCK_RETR;
            this.layoutControlItem_STOCK_LOCK_RETR.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_STOCK_LOCK_RETR.Name = "layoutControlItem_STOCK_LOCK_RETR";
            this.layoutControlItem_STOCK_LOCK_RETR.Size = new System.Drawing.Size(702, 24);
            this.layoutControlItem_STOCK_LOCK_RETR.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_STOCK_LOCK_RETR.TextVisible = false;
            // 
            // layoutControlGroup_Numero_Serie
            // 
            this.layoutControlGroup_Numero_Serie.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_ESTOQUE_MODO_NUM_SERIE});
            this.layoutControlGroup_Numero_Serie.Location = new System.Drawing.Point(0, 110);
            this.layoutControlGroup_Numero_Serie.Name = "layoutControlGroup_Numero_Serie";
            this.layoutControlGroup_Numero_Serie.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Numero_Serie.Size = new System.Drawing.Size(712, 55);
            this.layoutControlGroup_Numero_Serie.Text = "Número de Série (parâmetro crítico)";
            // 
            // layoutControlItem_ESTOQUE_MODO_NUM_SERIE
            // 
            this.layoutControlItem_ESTOQUE_MODO_NUM_SERIE.Control = this.checkEdit_ESTOQUE_MODO_NUM_SERIE;
            this.layoutControlItem_ESTOQUE_MODO_NUM_SERIE.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_ESTOQUE_MODO_NUM_SERIE.Name = "layoutControlItem_ESTOQUE_MODO_NUM_SERIE";
            this.layoutControlItem_ESTOQUE_MODO_NUM_SERIE.Size = new System.Drawing.Size(702, 24);
            this.layoutControlItem_ESTOQUE_MODO_NUM_SERIE.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_ESTOQUE_MODO_NUM_SERIE.TextVisible = false;
            // 
            // uscEstoque_Geral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Faturamento);
            this.Name = "uscEstoque_Geral";
            this.Size = new System.Drawing.Size(716, 451);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Faturamento)).EndInit();
            this.layoutControl_Faturamento.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_ESTO_TRAN_MAN_AUDITAR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_STOCK_LOCK_RETR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Retroativo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_STOCK_LOCK_RETR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ESTOQUE_MODO_NUM_SERIE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Numero_Serie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ESTOQUE_MODO_NUM_SERIE)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Faturamento;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
		private DevExpress.XtraEditors.CheckEdit checkEdit_ERP_ESTO_TRAN_MAN_AUDITAR;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.CheckEdit checkEdit_STOCK_LOCK_RETR;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Retroativo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_STOCK_LOCK_RETR;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ESTOQUE_MODO_NUM_SERIE;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Numero_Serie;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ESTOQUE_MODO_NUM_SERIE;
    }
}
