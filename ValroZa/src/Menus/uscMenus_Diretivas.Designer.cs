using DevExpress.Utils;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace ValroZa.Menus
{
	partial class uscMenus_Diretivas : global::DevExpress.XtraEditors.XtraUserControl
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscMenus_Diretivas));
			this.ribbonControl_Diretivas = new DevExpress.XtraBars.Ribbon.RibbonControl();
			this.barButtonItem_Nova = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Alterar = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Excluir = new DevExpress.XtraBars.BarButtonItem();
			this.ribbonPage_Diretivas = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.ribbonPageGroup_Diretiva = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.gridControl_Diretivas = new DevExpress.XtraGrid.GridControl();
			this.gridView_Diretivas = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn_ID = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Contrato = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Data = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Diretivas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Diretivas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Diretivas)).BeginInit();
			this.SuspendLayout();
			// 
			// ribbonControl_Diretivas
			// 
			this.ribbonControl_Diretivas.AllowMinimizeRibbon = false;
			this.ribbonControl_Diretivas.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Diretivas.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
			// 
			// 
			// 
			this.ribbonControl_Diretivas.ExpandCollapseItem.Id = 0;
			this.ribbonControl_Diretivas.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Diretivas.ExpandCollapseItem,
            this.barButtonItem_Nova,
            this.barButtonItem_Alterar,
            this.barButtonItem_Excluir});
			this.ribbonControl_Diretivas.Location = new System.Drawing.Point(0, 0);
			this.ribbonControl_Diretivas.MaxItemId = 4;
			this.ribbonControl_Diretivas.Name = "ribbonControl_Diretivas";
			this.ribbonControl_Diretivas.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Diretivas});
			this.ribbonControl_Diretivas.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
			this.ribbonControl_Diretivas.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Diretivas.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Diretivas.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Diretivas.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Diretivas.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Diretivas.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
			this.ribbonControl_Diretivas.ShowQatLocationSelector = false;
			this.ribbonControl_Diretivas.ShowToolbarCustomizeItem = false;
			this.ribbonControl_Diretivas.Size = new System.Drawing.Size(640, 57);
			this.ribbonControl_Diretivas.Toolbar.ShowCustomizeItem = false;
			this.ribbonControl_Diretivas.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
			// 
			// barButtonItem_Nova
			// 
			this.barButtonItem_Nova.Caption = "Nova Diretiva";
			this.barButtonItem_Nova.Hint = "Cadastra uma diretiva no catálogo. Ela chega às bases na próxima atualização de ca" +
    "da uma";
			this.barButtonItem_Nova.Id = 1;
			this.barButtonItem_Nova.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Nova.ImageOptions.SvgImage")));
			this.barButtonItem_Nova.Name = "barButtonItem_Nova";
			// 
			// barButtonItem_Alterar
			// 
			this.barButtonItem_Alterar.Caption = "Alterar";
			this.barButtonItem_Alterar.Hint = "Altera nome, descrição, menu ou contrato da diretiva focada. O ID não muda. Duplo" +
    " clique na linha faz o mesmo";
			this.barButtonItem_Alterar.Id = 2;
			this.barButtonItem_Alterar.Name = "barButtonItem_Alterar";
			// 
			// barButtonItem_Excluir
			// 
			this.barButtonItem_Excluir.Caption = "Excluir";
			this.barButtonItem_Excluir.Hint = "Exclui a diretiva focada do catálogo. Pede SIM digitado";
			this.barButtonItem_Excluir.Id = 3;
			this.barButtonItem_Excluir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Excluir.ImageOptions.SvgImage")));
			this.barButtonItem_Excluir.Name = "barButtonItem_Excluir";
			// 
			// ribbonPage_Diretivas
			// 
			this.ribbonPage_Diretivas.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Diretiva});
			this.ribbonPage_Diretivas.Name = "ribbonPage_Diretivas";
			this.ribbonPage_Diretivas.Text = "Principal";
			// 
			// ribbonPageGroup_Diretiva
			// 
			this.ribbonPageGroup_Diretiva.ItemLinks.Add(this.barButtonItem_Nova);
			this.ribbonPageGroup_Diretiva.ItemLinks.Add(this.barButtonItem_Alterar);
			this.ribbonPageGroup_Diretiva.ItemLinks.Add(this.barButtonItem_Excluir);
			this.ribbonPageGroup_Diretiva.Name = "ribbonPageGroup_Diretiva";
			this.ribbonPageGroup_Diretiva.Text = "Diretiva";
			// 
			// gridControl_Diretivas
			// 
			this.gridControl_Diretivas.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControl_Diretivas.Location = new System.Drawing.Point(0, 57);
			this.gridControl_Diretivas.MainView = this.gridView_Diretivas;
			this.gridControl_Diretivas.Name = "gridControl_Diretivas";
			this.gridControl_Diretivas.Size = new System.Drawing.Size(640, 243);
			this.gridControl_Diretivas.TabIndex = 1;
			this.gridControl_Diretivas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Diretivas});
			// 
			// gridView_Diretivas
			// 
			this.gridView_Diretivas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_ID,
            this.gridColumn_Nome,
            this.gridColumn_Contrato,
            this.gridColumn_Data,
            this.gridColumn_Descricao});
			this.gridView_Diretivas.GridControl = this.gridControl_Diretivas;
			this.gridView_Diretivas.Name = "gridView_Diretivas";
			this.gridView_Diretivas.OptionsView.ShowFooter = true;
			this.gridView_Diretivas.OptionsView.ShowGroupPanel = false;
			// 
			// gridColumn_ID
			// 
			this.gridColumn_ID.Caption = "ID";
			this.gridColumn_ID.FieldName = "atmdr_id";
			this.gridColumn_ID.Name = "gridColumn_ID";
			this.gridColumn_ID.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "atmdr_id", "{0} Registros encontrados")});
			this.gridColumn_ID.Visible = true;
			this.gridColumn_ID.VisibleIndex = 0;
			this.gridColumn_ID.Width = 220;
			// 
			// gridColumn_Nome
			// 
			this.gridColumn_Nome.Caption = "Nome";
			this.gridColumn_Nome.FieldName = "atmdr_nome";
			this.gridColumn_Nome.Name = "gridColumn_Nome";
			this.gridColumn_Nome.Visible = true;
			this.gridColumn_Nome.VisibleIndex = 1;
			this.gridColumn_Nome.Width = 200;
			// 
			// gridColumn_Contrato
			// 
			this.gridColumn_Contrato.Caption = "Só no contrato";
			this.gridColumn_Contrato.FieldName = "Contrato";
			this.gridColumn_Contrato.Name = "gridColumn_Contrato";
			this.gridColumn_Contrato.Visible = true;
			this.gridColumn_Contrato.VisibleIndex = 2;
			this.gridColumn_Contrato.Width = 140;
			// 
			// gridColumn_Data
			// 
			this.gridColumn_Data.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn_Data.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn_Data.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn_Data.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn_Data.Caption = "Criada em";
			this.gridColumn_Data.DisplayFormat.FormatString = "dd/MM/yyyy";
			this.gridColumn_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gridColumn_Data.FieldName = "atmdr_data_criacao";
			this.gridColumn_Data.Name = "gridColumn_Data";
			this.gridColumn_Data.OptionsColumn.FixedWidth = true;
			this.gridColumn_Data.Visible = true;
			this.gridColumn_Data.VisibleIndex = 3;
			this.gridColumn_Data.Width = 80;
			// 
			// gridColumn_Descricao
			// 
			this.gridColumn_Descricao.Caption = "Descrição";
			this.gridColumn_Descricao.FieldName = "atmdr_descricao";
			this.gridColumn_Descricao.Name = "gridColumn_Descricao";
			this.gridColumn_Descricao.Visible = true;
			this.gridColumn_Descricao.VisibleIndex = 4;
			this.gridColumn_Descricao.Width = 300;
			// 
			// uscMenus_Diretivas
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gridControl_Diretivas);
			this.Controls.Add(this.ribbonControl_Diretivas);
			this.Name = "uscMenus_Diretivas";
			this.Size = new System.Drawing.Size(640, 300);
			((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Diretivas)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Diretivas)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Diretivas)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Diretivas;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Nova;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Alterar;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Excluir;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Diretivas;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Diretiva;
		private DevExpress.XtraGrid.GridControl gridControl_Diretivas;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView_Diretivas;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ID;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nome;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Contrato;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descricao;
	}
}
