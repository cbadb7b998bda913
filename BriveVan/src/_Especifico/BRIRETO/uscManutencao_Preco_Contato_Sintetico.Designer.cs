namespace BriveVan._Especifico.BRIRETO
{
    partial class uscManutencao_Preco_Contato_Sintetico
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
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(909, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(540, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Sintetico
            // 
            this.gridControl_Sintetico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Sintetico.Location = new System.Drawing.Point(0, 36);
            this.gridControl_Sintetico.MainView = this.gridView_Sintetico;
            this.gridControl_Sintetico.Name = "gridControl_Sintetico";
            this.gridControl_Sintetico.Size = new System.Drawing.Size(909, 452);
            this.gridControl_Sintetico.TabIndex = 6;
            this.gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Sintetico});
            // 
            // gridView_Sintetico
            // 
            this.gridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn10,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn11,
            this.gridColumn12});
            this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
            this.gridView_Sintetico.Name = "gridView_Sintetico";
            this.gridView_Sintetico.OptionsView.ShowFooter = true;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "Data Cotação";
            this.gridColumn1.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn1.FieldName = "proq_data_cotacao";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 130;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.Caption = "Cód Forn";
            this.gridColumn2.FieldName = "dist_code";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Fornecedor";
            this.gridColumn3.FieldName = "dist_alia";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 173;
            // 
            // gridColumn10
            // 
            this.gridColumn10.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn10.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn10.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn10.Caption = "Preferencial";
            this.gridColumn10.FieldName = "Preferencial";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.OptionsColumn.FixedWidth = true;
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 3;
            this.gridColumn10.Width = 90;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Cód Produto";
            this.gridColumn4.FieldName = "prod_bar__code";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 4;
            this.gridColumn4.Width = 110;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Produto";
            this.gridColumn5.FieldName = "prod_desc";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 5;
            this.gridColumn5.Width = 136;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn6.Caption = "UN";
            this.gridColumn6.FieldName = "prod_unit";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.FixedWidth = true;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 6;
            this.gridColumn6.Width = 60;
            // 
            // gridColumn7
            // 
            this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn7.Caption = "Preço";
            this.gridColumn7.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn7.FieldName = "proq_unit_pric";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.FixedWidth = true;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 7;
            this.gridColumn7.Width = 110;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Fornecedor Rzs";
            this.gridColumn8.FieldName = "dist_desc";
            this.gridColumn8.Name = "gridColumn8";
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "ID";
            this.gridColumn9.FieldName = "proq_pkey";
            this.gridColumn9.Name = "gridColumn9";
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Dist ID";
            this.gridColumn11.FieldName = "proq_dist_fkey";
            this.gridColumn11.Name = "gridColumn11";
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "Prod ID";
            this.gridColumn12.FieldName = "proq_prod_fkey";
            this.gridColumn12.Name = "gridColumn12";
            // 
            // uscManutencao_Preco_Contato_Sintetico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Sintetico);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscManutencao_Preco_Contato_Sintetico";
            this.Size = new System.Drawing.Size(909, 488);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
    }
}
