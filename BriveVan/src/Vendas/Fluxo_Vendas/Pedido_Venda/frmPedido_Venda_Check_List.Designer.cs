namespace BriveVan.Vendas.Fluxo_Vendas.Pedido_Venda
{
    partial class frmPedido_Venda_Check_List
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPedido_Venda_Check_List));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl_Pedido = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Imprimir = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Grupo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Item = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Verificacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Observacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit_OK = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemComboBox_Sim_Nao = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemDateEdit_Data = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.repositoryItemSpinEdit_Numero = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.repositoryItemTextEdit_Texto = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.memoEdit_Observacao = new DevExpress.XtraEditors.MemoEdit();
            this.dateEdit_Recebimento = new DevExpress.XtraEditors.DateEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Pedido = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Imprimir = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Topo = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Itens = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Observacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Recebimento = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Recebimento = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_OK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_Sim_Nao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit_Data)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit_Data.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit_Numero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_Texto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Recebimento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Recebimento.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pedido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Imprimir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Topo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Recebimento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Recebimento)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.labelControl_Pedido);
            this.layoutControl1.Controls.Add(this.simpleButton_Imprimir);
            this.layoutControl1.Controls.Add(this.gridControl_Itens);
            this.layoutControl1.Controls.Add(this.memoEdit_Observacao);
            this.layoutControl1.Controls.Add(this.dateEdit_Recebimento);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1100, 640);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // labelControl_Pedido
            // 
            this.labelControl_Pedido.AllowHtmlString = true;
            this.labelControl_Pedido.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Pedido.Location = new System.Drawing.Point(12, 12);
            this.labelControl_Pedido.Name = "labelControl_Pedido";
            this.labelControl_Pedido.Size = new System.Drawing.Size(766, 13);
            this.labelControl_Pedido.StyleController = this.layoutControl1;
            this.labelControl_Pedido.TabIndex = 4;
            this.labelControl_Pedido.Text = "Pedido";
            // 
            // simpleButton_Imprimir
            // 
            this.simpleButton_Imprimir.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Imprimir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Imprimir.ImageOptions.SvgImage")));
            this.simpleButton_Imprimir.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Imprimir.Location = new System.Drawing.Point(938, 12);
            this.simpleButton_Imprimir.Name = "simpleButton_Imprimir";
            this.simpleButton_Imprimir.Size = new System.Drawing.Size(150, 32);
            this.simpleButton_Imprimir.StyleController = this.layoutControl1;
            this.simpleButton_Imprimir.TabIndex = 5;
            this.simpleButton_Imprimir.Text = "Imprimir Ficha";
            // 
            // gridControl_Itens
            // 
            this.gridControl_Itens.Location = new System.Drawing.Point(12, 48);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit_OK,
            this.repositoryItemComboBox_Sim_Nao,
            this.repositoryItemDateEdit_Data,
            this.repositoryItemSpinEdit_Numero,
            this.repositoryItemTextEdit_Texto});
            this.gridControl_Itens.Size = new System.Drawing.Size(1076, 440);
            this.gridControl_Itens.TabIndex = 5;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});
            // 
            // gridView_Itens
            // 
            this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Grupo,
            this.gridColumn_Item,
            this.gridColumn_Verificacao,
            this.gridColumn_Observacao});
            this.gridView_Itens.GridControl = this.gridControl_Itens;
            this.gridView_Itens.GroupCount = 1;
            this.gridView_Itens.Name = "gridView_Itens";
            this.gridView_Itens.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn_Grupo, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // gridColumn_Grupo
            // 
            this.gridColumn_Grupo.Caption = "Grupo";
            this.gridColumn_Grupo.FieldName = "Grupo";
            this.gridColumn_Grupo.Name = "gridColumn_Grupo";
            this.gridColumn_Grupo.Visible = true;
            this.gridColumn_Grupo.VisibleIndex = 0;
            this.gridColumn_Grupo.Width = 120;
            // 
            // gridColumn_Item
            // 
            this.gridColumn_Item.Caption = "Item";
            this.gridColumn_Item.FieldName = "Item";
            this.gridColumn_Item.Name = "gridColumn_Item";
            this.gridColumn_Item.Visible = true;
            this.gridColumn_Item.VisibleIndex = 0;
            this.gridColumn_Item.Width = 330;
            // 
            // gridColumn_Verificacao
            // 
            this.gridColumn_Verificacao.Caption = "Verificação";
            this.gridColumn_Verificacao.FieldName = "Verificacao";
            this.gridColumn_Verificacao.Name = "gridColumn_Verificacao";
            this.gridColumn_Verificacao.Visible = true;
            this.gridColumn_Verificacao.VisibleIndex = 1;
            this.gridColumn_Verificacao.Width = 140;
            // 
            // gridColumn_Observacao
            // 
            this.gridColumn_Observacao.Caption = "Divergência / Ação / Observações";
            this.gridColumn_Observacao.FieldName = "Observacao";
            this.gridColumn_Observacao.Name = "gridColumn_Observacao";
            this.gridColumn_Observacao.Visible = true;
            this.gridColumn_Observacao.VisibleIndex = 2;
            this.gridColumn_Observacao.Width = 440;
            // 
            // repositoryItemCheckEdit_OK
            // 
            this.repositoryItemCheckEdit_OK.AutoHeight = false;
            this.repositoryItemCheckEdit_OK.Name = "repositoryItemCheckEdit_OK";
            // 
            // repositoryItemComboBox_Sim_Nao
            // 
            this.repositoryItemComboBox_Sim_Nao.AutoHeight = false;
            this.repositoryItemComboBox_Sim_Nao.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox_Sim_Nao.Items.AddRange(new object[] {
            "",
            cntSIM,
            cntNAO});
            this.repositoryItemComboBox_Sim_Nao.Name = "repositoryItemComboBox_Sim_Nao";
            this.repositoryItemComboBox_Sim_Nao.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // repositoryItemDateEdit_Data
            // 
            this.repositoryItemDateEdit_Data.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemDateEdit_Data.AutoHeight = false;
            this.repositoryItemDateEdit_Data.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit_Data.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit_Data.Name = "repositoryItemDateEdit_Data";
            // 
            // repositoryItemSpinEdit_Numero
            // 
            this.repositoryItemSpinEdit_Numero.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemSpinEdit_Numero.AutoHeight = false;
            this.repositoryItemSpinEdit_Numero.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemSpinEdit_Numero.Name = "repositoryItemSpinEdit_Numero";
            // 
            // repositoryItemTextEdit_Texto
            // 
            this.repositoryItemTextEdit_Texto.AutoHeight = false;
            this.repositoryItemTextEdit_Texto.Name = "repositoryItemTextEdit_Texto";
            // 
            // memoEdit_Observacao
            // 
            this.memoEdit_Observacao.Location = new System.Drawing.Point(12, 510);
            this.memoEdit_Observacao.Name = "memoEdit_Observacao";
            this.memoEdit_Observacao.Size = new System.Drawing.Size(1076, 94);
            this.memoEdit_Observacao.StyleController = this.layoutControl1;
            this.memoEdit_Observacao.TabIndex = 6;
            // 
            // dateEdit_Recebimento
            // 
            this.dateEdit_Recebimento.EditValue = null;
            this.dateEdit_Recebimento.Location = new System.Drawing.Point(178, 608);
            this.dateEdit_Recebimento.Name = "dateEdit_Recebimento";
            this.dateEdit_Recebimento.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.dateEdit_Recebimento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Recebimento.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Recebimento.Size = new System.Drawing.Size(114, 20);
            this.dateEdit_Recebimento.StyleController = this.layoutControl1;
            this.dateEdit_Recebimento.TabIndex = 7;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Pedido,
            this.layoutControlItem_Imprimir,
            this.emptySpaceItem_Topo,
            this.layoutControlItem_Itens,
            this.layoutControlItem_Observacao,
            this.layoutControlItem_Recebimento,
            this.emptySpaceItem_Recebimento});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(1100, 640);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Pedido
            // 
            this.layoutControlItem_Pedido.Control = this.labelControl_Pedido;
            this.layoutControlItem_Pedido.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Pedido.Name = "layoutControlItem_Pedido";
            this.layoutControlItem_Pedido.Size = new System.Drawing.Size(770, 36);
            this.layoutControlItem_Pedido.TextVisible = false;
            // 
            // layoutControlItem_Imprimir
            // 
            this.layoutControlItem_Imprimir.Control = this.simpleButton_Imprimir;
            this.layoutControlItem_Imprimir.Location = new System.Drawing.Point(926, 0);
            this.layoutControlItem_Imprimir.MaxSize = new System.Drawing.Size(154, 36);
            this.layoutControlItem_Imprimir.MinSize = new System.Drawing.Size(154, 36);
            this.layoutControlItem_Imprimir.Name = "layoutControlItem_Imprimir";
            this.layoutControlItem_Imprimir.Size = new System.Drawing.Size(154, 36);
            this.layoutControlItem_Imprimir.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Imprimir.TextVisible = false;
            // 
            // emptySpaceItem_Topo
            // 
            this.emptySpaceItem_Topo.Location = new System.Drawing.Point(770, 0);
            this.emptySpaceItem_Topo.Name = "emptySpaceItem_Topo";
            this.emptySpaceItem_Topo.Size = new System.Drawing.Size(156, 36);
            // 
            // layoutControlItem_Itens
            // 
            this.layoutControlItem_Itens.Control = this.gridControl_Itens;
            this.layoutControlItem_Itens.Location = new System.Drawing.Point(0, 36);
            this.layoutControlItem_Itens.Name = "layoutControlItem_Itens";
            this.layoutControlItem_Itens.Size = new System.Drawing.Size(1080, 444);
            this.layoutControlItem_Itens.TextVisible = false;
            // 
            // layoutControlItem_Observacao
            // 
            this.layoutControlItem_Observacao.Control = this.memoEdit_Observacao;
            this.layoutControlItem_Observacao.Location = new System.Drawing.Point(0, 480);
            this.layoutControlItem_Observacao.Name = "layoutControlItem_Observacao";
            this.layoutControlItem_Observacao.Size = new System.Drawing.Size(1080, 116);
            this.layoutControlItem_Observacao.Text = "Observações gerais:";
            this.layoutControlItem_Observacao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Observacao.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Observacao.TextSize = new System.Drawing.Size(99, 13);
            this.layoutControlItem_Observacao.TextToControlDistance = 5;
            // 
            // layoutControlItem_Recebimento
            // 
            this.layoutControlItem_Recebimento.Control = this.dateEdit_Recebimento;
            this.layoutControlItem_Recebimento.Location = new System.Drawing.Point(0, 596);
            this.layoutControlItem_Recebimento.Name = "layoutControlItem_Recebimento";
            this.layoutControlItem_Recebimento.Size = new System.Drawing.Size(284, 24);
            this.layoutControlItem_Recebimento.Text = "Data de recebimento do pedido:";
            this.layoutControlItem_Recebimento.TextSize = new System.Drawing.Size(154, 13);
            // 
            // emptySpaceItem_Recebimento
            // 
            this.emptySpaceItem_Recebimento.Location = new System.Drawing.Point(284, 596);
            this.emptySpaceItem_Recebimento.Name = "emptySpaceItem_Recebimento";
            this.emptySpaceItem_Recebimento.Size = new System.Drawing.Size(796, 24);
            // 
            // frmPedido_Venda_Check_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 640);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmPedido_Venda_Check_List";
            this.Text = "Check-List - Análise Crítica do Pedido";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_OK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_Sim_Nao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit_Data.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit_Data)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit_Numero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_Texto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Recebimento.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Recebimento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pedido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Imprimir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Topo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Recebimento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Recebimento)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.LabelControl labelControl_Pedido;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Imprimir;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Grupo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Verificacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Observacao;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit_OK;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_Sim_Nao;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit_Data;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit_Numero;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_Texto;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacao;
        private DevExpress.XtraEditors.DateEdit dateEdit_Recebimento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Pedido;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Imprimir;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Topo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Itens;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Observacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Recebimento;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Recebimento;
    }
}
