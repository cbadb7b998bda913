namespace BriveVan.Cadastros.Transportadora
{
    partial class uscManutencao_Transportadoras_Sintetico
    {
        private System.ComponentModel.IContainer components;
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
        private DevExpress.Utils.SvgImageCollection svgImageCollection;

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
            this.components = new System.ComponentModel.Container();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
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
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10});
            this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
            this.gridView_Sintetico.Name = "gridView_Sintetico";
            this.gridView_Sintetico.OptionsView.ShowFooter = true;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Código";
            this.gridColumn1.FieldName = "carr_code";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 65;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Razão Social";
            this.gridColumn2.FieldName = "carr_desc";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "carr_desc", "{0} Registros...")});
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 148;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Fantasia";
            this.gridColumn3.FieldName = "carr_alia";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 156;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "CPF / CNPJ";
            this.gridColumn4.FieldName = "CPF_CNPJ";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 120;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Cidade";
            this.gridColumn5.FieldName = "carr_city";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 120;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn6.Caption = "UF";
            this.gridColumn6.FieldName = "carr_stat";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.FixedWidth = true;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            this.gridColumn6.Width = 55;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Telefone";
            this.gridColumn7.FieldName = "carr_phon";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.FixedWidth = true;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 6;
            this.gridColumn7.Width = 120;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Email Comercial";
            this.gridColumn8.FieldName = "carr_inet_mail";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.FixedWidth = true;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 7;
            this.gridColumn8.Width = 120;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Observações";
            this.gridColumn9.FieldName = "carr_memo";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Width = 121;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "carr_pkey";
            this.gridColumn10.FieldName = "carr_pkey";
            this.gridColumn10.Name = "gridColumn10";
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("bo_fileattachment", "image://svgimages/business objects/bo_fileattachment.svg");
            this.svgImageCollection.Add("bo_mydetails", "image://svgimages/business objects/bo_mydetails.svg");
            this.svgImageCollection.Add("bo_contact", "image://svgimages/business objects/bo_contact.svg");
            // 
            // uscManutencao_Transportadoras_Sintetico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Sintetico);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscManutencao_Transportadoras_Sintetico";
            this.Size = new System.Drawing.Size(909, 488);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
