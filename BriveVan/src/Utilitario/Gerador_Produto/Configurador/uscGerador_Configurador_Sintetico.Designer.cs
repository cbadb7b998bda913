namespace BriveVan.Utilitario.Gerador_Produto.Configurador
{
	partial class uscGerador_Configurador_Sintetico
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
			DevExpress.XtraEditors.TableLayout.TableColumnDefinition tableColumnDefinition1 = new DevExpress.XtraEditors.TableLayout.TableColumnDefinition();
			DevExpress.XtraEditors.TableLayout.TableColumnDefinition tableColumnDefinition2 = new DevExpress.XtraEditors.TableLayout.TableColumnDefinition();
			DevExpress.XtraEditors.TableLayout.TableColumnDefinition tableColumnDefinition3 = new DevExpress.XtraEditors.TableLayout.TableColumnDefinition();
			DevExpress.XtraEditors.TableLayout.TableRowDefinition tableRowDefinition1 = new DevExpress.XtraEditors.TableLayout.TableRowDefinition();
			DevExpress.XtraEditors.TableLayout.TableRowDefinition tableRowDefinition2 = new DevExpress.XtraEditors.TableLayout.TableRowDefinition();
			DevExpress.XtraEditors.TableLayout.TableSpan tableSpan1 = new DevExpress.XtraEditors.TableLayout.TableSpan();
			DevExpress.XtraEditors.TableLayout.TableSpan tableSpan2 = new DevExpress.XtraEditors.TableLayout.TableSpan();
			DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement1 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
			DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement2 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
			DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement3 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
			DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement4 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
			this.tileViewColumn1 = new DevExpress.XtraGrid.Columns.TileViewColumn();
			this.tileViewColumn2 = new DevExpress.XtraGrid.Columns.TileViewColumn();
			this.tileViewColumn3 = new DevExpress.XtraGrid.Columns.TileViewColumn();
			this.tileViewColumn4 = new DevExpress.XtraGrid.Columns.TileViewColumn();
			this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
			this.gridControl_Gerador = new DevExpress.XtraGrid.GridControl();
			this.tileView_Gerador = new DevExpress.XtraGrid.Views.Tile.TileView();
			this.tileViewColumn5 = new DevExpress.XtraGrid.Columns.TileViewColumn();
			((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Gerador)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tileView_Gerador)).BeginInit();
			this.SuspendLayout();
			// 
			// tileViewColumn1
			// 
			this.tileViewColumn1.Caption = "TAG";
			this.tileViewColumn1.FieldName = "gerad_tag";
			this.tileViewColumn1.Name = "tileViewColumn1";
			this.tileViewColumn1.Visible = true;
			this.tileViewColumn1.VisibleIndex = 0;
			// 
			// tileViewColumn2
			// 
			this.tileViewColumn2.Caption = "Nome";
			this.tileViewColumn2.FieldName = "gerad_nome";
			this.tileViewColumn2.Name = "tileViewColumn2";
			this.tileViewColumn2.Visible = true;
			this.tileViewColumn2.VisibleIndex = 1;
			// 
			// tileViewColumn3
			// 
			this.tileViewColumn3.Caption = "Observacoes";
			this.tileViewColumn3.FieldName = "gerad_observacoes";
			this.tileViewColumn3.Name = "tileViewColumn3";
			this.tileViewColumn3.Visible = true;
			this.tileViewColumn3.VisibleIndex = 2;
			// 
			// tileViewColumn4
			// 
			this.tileViewColumn4.Caption = "Icone";
			this.tileViewColumn4.FieldName = "IconeImg";
			this.tileViewColumn4.Name = "tileViewColumn4";
			this.tileViewColumn4.OptionsColumn.FixedWidth = true;
			this.tileViewColumn4.Visible = true;
			this.tileViewColumn4.VisibleIndex = 3;
			// 
			// svgImageCollection
			// 
			this.svgImageCollection.Add("bo_workflowdefinition", "image://svgimages/business objects/bo_workflowdefinition.svg");
			this.svgImageCollection.Add("weather_lightning", "image://svgimages/icon builder/weather_lightning.svg");
			this.svgImageCollection.Add("rulervertical", "image://svgimages/richedit/rulervertical.svg");
			this.svgImageCollection.Add("inativar", "image://svgimages/icon builder/security_stop.svg");
			this.svgImageCollection.Add("ativar", "image://svgimages/diagramicons/check.svg");
			this.svgImageCollection.Add("duplicar", "image://svgimages/richedit/copy.svg");
			// 
			// gridControl_Gerador
			// 
			this.gridControl_Gerador.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControl_Gerador.Location = new System.Drawing.Point(0, 0);
			this.gridControl_Gerador.MainView = this.tileView_Gerador;
			this.gridControl_Gerador.Name = "gridControl_Gerador";
			this.gridControl_Gerador.Size = new System.Drawing.Size(909, 488);
			this.gridControl_Gerador.TabIndex = 5;
			this.gridControl_Gerador.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.tileView_Gerador});
			// 
			// tileView_Gerador
			// 
			this.tileView_Gerador.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.tileViewColumn1,
			this.tileViewColumn2,
			this.tileViewColumn3,
			this.tileViewColumn4,
			this.tileViewColumn5});
			this.tileView_Gerador.GridControl = this.gridControl_Gerador;
			this.tileView_Gerador.Name = "tileView_Gerador";
			this.tileView_Gerador.OptionsTiles.GroupTextPadding = new System.Windows.Forms.Padding(12, 8, 12, 8);
			this.tileView_Gerador.OptionsTiles.IndentBetweenGroups = 0;
			this.tileView_Gerador.OptionsTiles.IndentBetweenItems = 0;
			this.tileView_Gerador.OptionsTiles.ItemSize = new System.Drawing.Size(352, 120);
			this.tileView_Gerador.OptionsTiles.LayoutMode = DevExpress.XtraGrid.Views.Tile.TileViewLayoutMode.Kanban;
			this.tileView_Gerador.OptionsTiles.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.tileView_Gerador.OptionsTiles.Padding = new System.Windows.Forms.Padding(0);
			this.tileView_Gerador.OptionsTiles.RowCount = 0;
			tableColumnDefinition1.Length.Value = 70D;
			tableColumnDefinition2.Length.Value = 33D;
			tableColumnDefinition3.Length.Value = 225D;
			this.tileView_Gerador.TileColumns.Add(tableColumnDefinition1);
			this.tileView_Gerador.TileColumns.Add(tableColumnDefinition2);
			this.tileView_Gerador.TileColumns.Add(tableColumnDefinition3);
			this.tileView_Gerador.TileRows.Add(tableRowDefinition1);
			this.tileView_Gerador.TileRows.Add(tableRowDefinition2);
			tableSpan1.ColumnIndex = 1;
			tableSpan1.ColumnSpan = 2;
			tableSpan1.RowIndex = 1;
			tableSpan2.RowSpan = 2;
			this.tileView_Gerador.TileSpans.Add(tableSpan1);
			this.tileView_Gerador.TileSpans.Add(tableSpan2);
			tileViewItemElement1.Appearance.Normal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			tileViewItemElement1.Appearance.Normal.Options.UseFont = true;
			tileViewItemElement1.Column = this.tileViewColumn1;
			tileViewItemElement1.ColumnIndex = 1;
			tileViewItemElement1.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
			tileViewItemElement1.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.Squeeze;
			tileViewItemElement1.Text = "tileViewColumn1";
			tileViewItemElement1.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
			tileViewItemElement2.Appearance.Normal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			tileViewItemElement2.Appearance.Normal.Options.UseFont = true;
			tileViewItemElement2.Column = this.tileViewColumn2;
			tileViewItemElement2.ColumnIndex = 2;
			tileViewItemElement2.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
			tileViewItemElement2.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.Squeeze;
			tileViewItemElement2.Text = "tileViewColumn2";
			tileViewItemElement2.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
			tileViewItemElement3.Appearance.Normal.ForeColor = System.Drawing.Color.SteelBlue;
			tileViewItemElement3.Appearance.Normal.Options.UseForeColor = true;
			tileViewItemElement3.Column = this.tileViewColumn3;
			tileViewItemElement3.ColumnIndex = 1;
			tileViewItemElement3.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
			tileViewItemElement3.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.Squeeze;
			tileViewItemElement3.RowIndex = 1;
			tileViewItemElement3.Text = "tileViewColumn3";
			tileViewItemElement3.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
			tileViewItemElement4.Column = this.tileViewColumn4;
			tileViewItemElement4.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
			tileViewItemElement4.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.Squeeze;
			tileViewItemElement4.Text = "tileViewColumn4";
			tileViewItemElement4.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
			this.tileView_Gerador.TileTemplate.Add(tileViewItemElement1);
			this.tileView_Gerador.TileTemplate.Add(tileViewItemElement2);
			this.tileView_Gerador.TileTemplate.Add(tileViewItemElement3);
			this.tileView_Gerador.TileTemplate.Add(tileViewItemElement4);
			// 
			// tileViewColumn5
			// 
			this.tileViewColumn5.Caption = "ID";
			this.tileViewColumn5.FieldName = "gerad_id";
			this.tileViewColumn5.Name = "tileViewColumn5";
			// 
			// uscGerador_Configurador_Sintetico
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gridControl_Gerador);
			this.Name = "uscGerador_Configurador_Sintetico";
			this.Size = new System.Drawing.Size(909, 488);
			((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Gerador)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tileView_Gerador)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.Utils.SvgImageCollection svgImageCollection;
		private DevExpress.XtraGrid.GridControl gridControl_Gerador;
		private DevExpress.XtraGrid.Views.Tile.TileView tileView_Gerador;
		private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn1;
		private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn2;
		private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn3;
		private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn4;
		private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn5;
	}
}
