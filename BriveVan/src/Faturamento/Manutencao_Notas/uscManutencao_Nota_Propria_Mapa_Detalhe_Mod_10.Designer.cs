namespace BriveVan.Faturamento.Manutencao_Notas
{
    partial class uscManutencao_Nota_Propria_Mapa_Detalhe_Mod_10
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
            gridControl_Detalhe = new DevExpress.XtraGrid.GridControl();
            gridView_Detalhe = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)gridControl_Detalhe).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Detalhe).BeginInit();
            SuspendLayout();
            // 
            // gridControl_Detalhe
            // 
            gridControl_Detalhe.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl_Detalhe.Location = new System.Drawing.Point(0, 0);
            gridControl_Detalhe.MainView = gridView_Detalhe;
            gridControl_Detalhe.Name = "gridControl_Detalhe";
            gridControl_Detalhe.Size = new System.Drawing.Size(342, 402);
            gridControl_Detalhe.TabIndex = 0;
            gridControl_Detalhe.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Detalhe });
            // 
            // gridView_Detalhe
            // 
            gridView_Detalhe.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn1, gridColumn2, gridColumn3, gridColumn4 });
            gridView_Detalhe.GridControl = gridControl_Detalhe;
            gridView_Detalhe.GroupCount = 1;
            gridView_Detalhe.Name = "gridView_Detalhe";
            gridView_Detalhe.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] { new DevExpress.XtraGrid.Columns.GridColumnSortInfo(gridColumn1, DevExpress.Data.ColumnSortOrder.Ascending) });
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Destinatário";
            gridColumn1.FieldName = "GridCol_Destinatario";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn2.Caption = "Emissão";
            gridColumn2.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn2.FieldName = "GridCol_Emissao";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.OptionsColumn.FixedWidth = true;
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 0;
            gridColumn2.Width = 90;
            // 
            // gridColumn3
            // 
            gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn3.Caption = "Nota";
            gridColumn3.FieldName = "GridCol_Nota";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.OptionsColumn.FixedWidth = true;
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 1;
            gridColumn3.Width = 100;
            // 
            // gridColumn4
            // 
            gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn4.Caption = "Total";
            gridColumn4.DisplayFormat.FormatString = "{0:C2}";
            gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn4.FieldName = "GridCol_Total_Nota";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Total_Nota", "{0:C2}") });
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 2;
            gridColumn4.Width = 134;
            // 
            // uscManutencao_Nota_Propria_Mapa_Detalhe_Mod_10
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(gridControl_Detalhe);
            Name = "uscManutencao_Nota_Propria_Mapa_Detalhe_Mod_10";
            Size = new System.Drawing.Size(342, 402);
            ((System.ComponentModel.ISupportInitialize)gridControl_Detalhe).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Detalhe).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl_Detalhe;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Detalhe;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
    }
}
