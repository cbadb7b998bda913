namespace BriveVan.Estoque.Kardex
{
    partial class uscManutencao_Kardex_Ficha_LeadTime_Compra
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
            gridControl_Compras = new DevExpress.XtraGrid.GridControl();
            gridView_Compras = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn30 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn31 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn32 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn36 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn33 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn34 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn35 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn37 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)gridControl_Compras).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Compras).BeginInit();
            SuspendLayout();
            // 
            // gridControl_Compras
            // 
            gridControl_Compras.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl_Compras.Location = new System.Drawing.Point(0, 0);
            gridControl_Compras.MainView = gridView_Compras;
            gridControl_Compras.Name = "gridControl_Compras";
            gridControl_Compras.Size = new System.Drawing.Size(902, 492);
            gridControl_Compras.TabIndex = 19;
            gridControl_Compras.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Compras });
            // 
            // gridView_Compras
            // 
            gridView_Compras.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn30, gridColumn31, gridColumn32, gridColumn36, gridColumn33, gridColumn34, gridColumn35, gridColumn37 });
            gridView_Compras.GridControl = gridControl_Compras;
            gridView_Compras.Name = "gridView_Compras";
            // 
            // gridColumn30
            // 
            gridColumn30.AppearanceCell.Options.UseTextOptions = true;
            gridColumn30.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn30.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn30.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn30.Caption = "Nota";
            gridColumn30.FieldName = "fiin_code";
            gridColumn30.Name = "gridColumn30";
            gridColumn30.OptionsColumn.FixedWidth = true;
            gridColumn30.Visible = true;
            gridColumn30.VisibleIndex = 0;
            gridColumn30.Width = 90;
            // 
            // gridColumn31
            // 
            gridColumn31.Caption = "Fornecedor";
            gridColumn31.FieldName = "dist_alia";
            gridColumn31.Name = "gridColumn31";
            gridColumn31.Visible = true;
            gridColumn31.VisibleIndex = 1;
            gridColumn31.Width = 255;
            // 
            // gridColumn32
            // 
            gridColumn32.Caption = "Cidade";
            gridColumn32.FieldName = "dist_city";
            gridColumn32.Name = "gridColumn32";
            gridColumn32.Visible = true;
            gridColumn32.VisibleIndex = 2;
            gridColumn32.Width = 215;
            // 
            // gridColumn36
            // 
            gridColumn36.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn36.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn36.Caption = "Quantidade";
            gridColumn36.FieldName = "fioi_qty";
            gridColumn36.Name = "gridColumn36";
            gridColumn36.OptionsColumn.FixedWidth = true;
            gridColumn36.Visible = true;
            gridColumn36.VisibleIndex = 3;
            gridColumn36.Width = 85;
            // 
            // gridColumn33
            // 
            gridColumn33.AppearanceCell.Options.UseTextOptions = true;
            gridColumn33.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn33.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn33.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn33.Caption = "Emissão PC";
            gridColumn33.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn33.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn33.FieldName = "buyo_regi_date";
            gridColumn33.Name = "gridColumn33";
            gridColumn33.OptionsColumn.FixedWidth = true;
            gridColumn33.Visible = true;
            gridColumn33.VisibleIndex = 4;
            gridColumn33.Width = 90;
            // 
            // gridColumn34
            // 
            gridColumn34.AppearanceCell.Options.UseTextOptions = true;
            gridColumn34.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn34.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn34.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn34.Caption = "Entrada NF";
            gridColumn34.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn34.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn34.FieldName = "fiin_in___date";
            gridColumn34.Name = "gridColumn34";
            gridColumn34.OptionsColumn.FixedWidth = true;
            gridColumn34.Visible = true;
            gridColumn34.VisibleIndex = 5;
            gridColumn34.Width = 90;
            // 
            // gridColumn35
            // 
            gridColumn35.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn35.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn35.Caption = "Lead Time";
            gridColumn35.DisplayFormat.FormatString = "{0:N0} dias";
            gridColumn35.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn35.FieldName = "Dias";
            gridColumn35.Name = "gridColumn35";
            gridColumn35.OptionsColumn.FixedWidth = true;
            gridColumn35.Visible = true;
            gridColumn35.VisibleIndex = 6;
            gridColumn35.Width = 85;
            // 
            // gridColumn37
            // 
            gridColumn37.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn37.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn37.Caption = "Lead Time Médio";
            gridColumn37.DisplayFormat.FormatString = "{0:N0} dias";
            gridColumn37.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn37.FieldName = "Lead_Time_Medio";
            gridColumn37.Name = "gridColumn37";
            gridColumn37.OptionsColumn.FixedWidth = true;
            gridColumn37.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom) });
            gridColumn37.Visible = true;
            gridColumn37.VisibleIndex = 7;
            gridColumn37.Width = 102;
            // 
            // uscManutencao_Kardex_Ficha_LeadTime_Compra
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(gridControl_Compras);
            Name = "uscManutencao_Kardex_Ficha_LeadTime_Compra";
            Size = new System.Drawing.Size(902, 492);
            ((System.ComponentModel.ISupportInitialize)gridControl_Compras).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Compras).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl_Compras;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Compras;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn30;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn31;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn32;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn36;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn33;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn34;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn35;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn37;
    }
}
