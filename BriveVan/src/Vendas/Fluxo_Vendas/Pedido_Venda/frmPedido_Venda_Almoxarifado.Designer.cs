namespace BriveVan.Vendas.Fluxo_Vendas.Pedido_Venda
{
	partial class frmPedido_Venda_Almoxarifado
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose ( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose ();
			}
			base.Dispose ( disposing );
		}

		#region Windows Form Designer generated code

		private void InitializeComponent ()
		{
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl ();
			this.labelControl_Pedido = new DevExpress.XtraEditors.LabelControl ();
			this.gridControl_Itens = new DevExpress.XtraGrid.GridControl ();
			this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView ();
			this.gridColumn_Item = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.gridColumn_Descricao = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.gridColumn_Unidade = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.gridColumn_Saldo = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.gridColumn_Almoxarifado = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.gridColumn_Impedimento = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.comboBoxEdit_Almoxarifado = new DevExpress.XtraEditors.ComboBoxEdit ();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup ();
			this.layoutControlItem_Pedido = new DevExpress.XtraLayout.LayoutControlItem ();
			this.layoutControlItem_Itens = new DevExpress.XtraLayout.LayoutControlItem ();
			this.layoutControlItem_Almoxarifado = new DevExpress.XtraLayout.LayoutControlItem ();
			( (System.ComponentModel.ISupportInitialize) ( this.layoutControl1 ) ).BeginInit ();
			this.layoutControl1.SuspendLayout ();
			( (System.ComponentModel.ISupportInitialize) ( this.gridControl_Itens ) ).BeginInit ();
			( (System.ComponentModel.ISupportInitialize) ( this.gridView_Itens ) ).BeginInit ();
			( (System.ComponentModel.ISupportInitialize) ( this.comboBoxEdit_Almoxarifado.Properties ) ).BeginInit ();
			( (System.ComponentModel.ISupportInitialize) ( this.Root ) ).BeginInit ();
			( (System.ComponentModel.ISupportInitialize) ( this.layoutControlItem_Pedido ) ).BeginInit ();
			( (System.ComponentModel.ISupportInitialize) ( this.layoutControlItem_Itens ) ).BeginInit ();
			( (System.ComponentModel.ISupportInitialize) ( this.layoutControlItem_Almoxarifado ) ).BeginInit ();
			this.SuspendLayout ();
			// 
			// layoutControl1
			// 
			this.layoutControl1.Controls.Add ( this.labelControl_Pedido );
			this.layoutControl1.Controls.Add ( this.gridControl_Itens );
			this.layoutControl1.Controls.Add ( this.comboBoxEdit_Almoxarifado );
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point ( 0, 0 );
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.Root = this.Root;
			this.layoutControl1.Size = new System.Drawing.Size ( 1160, 560 );
			this.layoutControl1.TabIndex = 0;
			this.layoutControl1.Text = "layoutControl1";
			// 
			// labelControl_Pedido
			// 
			this.labelControl_Pedido.AllowHtmlString = true;
			this.labelControl_Pedido.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControl_Pedido.Location = new System.Drawing.Point ( 12, 12 );
			this.labelControl_Pedido.Name = "labelControl_Pedido";
			this.labelControl_Pedido.Size = new System.Drawing.Size ( 1136, 26 );
			this.labelControl_Pedido.StyleController = this.layoutControl1;
			this.labelControl_Pedido.Text = "Marque os itens e escolha o novo almoxarifado. A reserva do saldo de cada item sai do almoxarifado atual e vai para o novo.";
			// 
			// gridControl_Itens
			// 
			this.gridControl_Itens.Location = new System.Drawing.Point ( 12, 42 );
			this.gridControl_Itens.MainView = this.gridView_Itens;
			this.gridControl_Itens.Name = "gridControl_Itens";
			this.gridControl_Itens.Size = new System.Drawing.Size ( 1136, 472 );
			this.gridControl_Itens.TabIndex = 5;
			this.gridControl_Itens.ViewCollection.AddRange ( new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridView_Itens} );
			// 
			// gridView_Itens
			// 
			this.gridView_Itens.Columns.AddRange ( new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.gridColumn_Item,
			this.gridColumn_Codigo,
			this.gridColumn_Descricao,
			this.gridColumn_Unidade,
			this.gridColumn_Saldo,
			this.gridColumn_Almoxarifado,
			this.gridColumn_Impedimento} );
			this.gridView_Itens.GridControl = this.gridControl_Itens;
			this.gridView_Itens.Name = "gridView_Itens";
			// 
			// gridColumn_Item
			// 
			this.gridColumn_Item.Caption = "IT";
			this.gridColumn_Item.FieldName = "Item";
			this.gridColumn_Item.Name = "gridColumn_Item";
			this.gridColumn_Item.Visible = true;
			this.gridColumn_Item.VisibleIndex = 0;
			this.gridColumn_Item.Width = 40;
			// 
			// gridColumn_Codigo
			// 
			this.gridColumn_Codigo.Caption = "Código";
			this.gridColumn_Codigo.FieldName = "Codigo";
			this.gridColumn_Codigo.Name = "gridColumn_Codigo";
			this.gridColumn_Codigo.Visible = true;
			this.gridColumn_Codigo.VisibleIndex = 1;
			this.gridColumn_Codigo.Width = 120;
			// 
			// gridColumn_Descricao
			// 
			this.gridColumn_Descricao.Caption = "Descrição";
			this.gridColumn_Descricao.FieldName = "Descricao";
			this.gridColumn_Descricao.Name = "gridColumn_Descricao";
			this.gridColumn_Descricao.Visible = true;
			this.gridColumn_Descricao.VisibleIndex = 2;
			this.gridColumn_Descricao.Width = 280;
			// 
			// gridColumn_Unidade
			// 
			this.gridColumn_Unidade.Caption = "UN";
			this.gridColumn_Unidade.FieldName = "Unidade";
			this.gridColumn_Unidade.Name = "gridColumn_Unidade";
			this.gridColumn_Unidade.Visible = true;
			this.gridColumn_Unidade.VisibleIndex = 3;
			this.gridColumn_Unidade.Width = 40;
			// 
			// gridColumn_Saldo
			// 
			this.gridColumn_Saldo.Caption = "Saldo";
			this.gridColumn_Saldo.DisplayFormat.FormatString = "n4";
			this.gridColumn_Saldo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn_Saldo.FieldName = "Saldo";
			this.gridColumn_Saldo.Name = "gridColumn_Saldo";
			this.gridColumn_Saldo.Visible = true;
			this.gridColumn_Saldo.VisibleIndex = 4;
			this.gridColumn_Saldo.Width = 80;
			// 
			// gridColumn_Almoxarifado
			// 
			this.gridColumn_Almoxarifado.Caption = "Almoxarifado Atual";
			this.gridColumn_Almoxarifado.FieldName = "Almoxarifado";
			this.gridColumn_Almoxarifado.Name = "gridColumn_Almoxarifado";
			this.gridColumn_Almoxarifado.Visible = true;
			this.gridColumn_Almoxarifado.VisibleIndex = 5;
			this.gridColumn_Almoxarifado.Width = 180;
			// 
			// gridColumn_Impedimento
			// 
			this.gridColumn_Impedimento.Caption = "Por que não troca";
			this.gridColumn_Impedimento.FieldName = "Impedimento";
			this.gridColumn_Impedimento.Name = "gridColumn_Impedimento";
			this.gridColumn_Impedimento.Visible = true;
			this.gridColumn_Impedimento.VisibleIndex = 6;
			this.gridColumn_Impedimento.Width = 330;
			// 
			// comboBoxEdit_Almoxarifado
			// 
			this.comboBoxEdit_Almoxarifado.Location = new System.Drawing.Point ( 172, 518 );
			this.comboBoxEdit_Almoxarifado.Name = "comboBoxEdit_Almoxarifado";
			this.comboBoxEdit_Almoxarifado.Properties.Buttons.AddRange ( new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)} );
			this.comboBoxEdit_Almoxarifado.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEdit_Almoxarifado.Size = new System.Drawing.Size ( 976, 20 );
			this.comboBoxEdit_Almoxarifado.StyleController = this.layoutControl1;
			this.comboBoxEdit_Almoxarifado.TabIndex = 6;
			// 
			// Root
			// 
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange ( new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem_Pedido,
			this.layoutControlItem_Itens,
			this.layoutControlItem_Almoxarifado} );
			this.Root.Name = "Root";
			this.Root.Size = new System.Drawing.Size ( 1160, 560 );
			this.Root.TextVisible = false;
			// 
			// layoutControlItem_Pedido
			// 
			this.layoutControlItem_Pedido.Control = this.labelControl_Pedido;
			this.layoutControlItem_Pedido.Location = new System.Drawing.Point ( 0, 0 );
			this.layoutControlItem_Pedido.Name = "layoutControlItem_Pedido";
			this.layoutControlItem_Pedido.Size = new System.Drawing.Size ( 1140, 30 );
			this.layoutControlItem_Pedido.TextVisible = false;
			// 
			// layoutControlItem_Itens
			// 
			this.layoutControlItem_Itens.Control = this.gridControl_Itens;
			this.layoutControlItem_Itens.Location = new System.Drawing.Point ( 0, 30 );
			this.layoutControlItem_Itens.Name = "layoutControlItem_Itens";
			this.layoutControlItem_Itens.Size = new System.Drawing.Size ( 1140, 476 );
			this.layoutControlItem_Itens.TextVisible = false;
			// 
			// layoutControlItem_Almoxarifado
			// 
			this.layoutControlItem_Almoxarifado.Control = this.comboBoxEdit_Almoxarifado;
			this.layoutControlItem_Almoxarifado.Location = new System.Drawing.Point ( 0, 506 );
			this.layoutControlItem_Almoxarifado.Name = "layoutControlItem_Almoxarifado";
			this.layoutControlItem_Almoxarifado.Size = new System.Drawing.Size ( 1140, 34 );
			this.layoutControlItem_Almoxarifado.Text = "Novo almoxarifado:";
			this.layoutControlItem_Almoxarifado.TextSize = new System.Drawing.Size ( 150, 13 );
			// 
			// frmPedido_Venda_Almoxarifado
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF ( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size ( 1160, 560 );
			this.Controls.Add ( this.layoutControl1 );
			this.Name = "frmPedido_Venda_Almoxarifado";
			this.Text = "Alterar Almoxarifado dos Itens do Pedido";
			( (System.ComponentModel.ISupportInitialize) ( this.layoutControl1 ) ).EndInit ();
			this.layoutControl1.ResumeLayout ( false );
			( (System.ComponentModel.ISupportInitialize) ( this.gridControl_Itens ) ).EndInit ();
			( (System.ComponentModel.ISupportInitialize) ( this.gridView_Itens ) ).EndInit ();
			( (System.ComponentModel.ISupportInitialize) ( this.comboBoxEdit_Almoxarifado.Properties ) ).EndInit ();
			( (System.ComponentModel.ISupportInitialize) ( this.Root ) ).EndInit ();
			( (System.ComponentModel.ISupportInitialize) ( this.layoutControlItem_Pedido ) ).EndInit ();
			( (System.ComponentModel.ISupportInitialize) ( this.layoutControlItem_Itens ) ).EndInit ();
			( (System.ComponentModel.ISupportInitialize) ( this.layoutControlItem_Almoxarifado ) ).EndInit ();
			this.ResumeLayout ( false );
		}

		#endregion

		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup Root;
		private DevExpress.XtraEditors.LabelControl labelControl_Pedido;
		private DevExpress.XtraGrid.GridControl gridControl_Itens;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descricao;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Unidade;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Saldo;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Almoxarifado;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Impedimento;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Almoxarifado;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Pedido;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Itens;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Almoxarifado;
	}
}
