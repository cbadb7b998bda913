namespace BriveVan.Cadastros.Producao.Manutencao_Tipo_Status_OP
{
    partial class uscManutencao_Tipo_OP_Sintetico
    {
        private System.ComponentModel.IContainer components = null;

        
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nome;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Quarentena;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Almoxarifado_MP;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Almoxarifado_WIP;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Almoxarifado_PA;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_OPs;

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
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Quarentena = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Almoxarifado_MP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Almoxarifado_WIP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Almoxarifado_PA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_OPs = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(1000, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(631, 2);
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
            this.gridControl_Sintetico.Size = new System.Drawing.Size(1000, 334);
            this.gridControl_Sintetico.TabIndex = 6;
            this.gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Sintetico});
            // 
            // gridView_Sintetico
            // 
            this.gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Codigo,
            this.gridColumn_Nome,
            this.gridColumn_Quarentena,
            this.gridColumn_Almoxarifado_MP,
            this.gridColumn_Almoxarifado_WIP,
            this.gridColumn_Almoxarifado_PA,
            this.gridColumn_OPs});
            this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
            this.gridView_Sintetico.Name = "gridView_Sintetico";
            // 
            // gridColumn_Codigo
            // 
            this.gridColumn_Codigo.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Codigo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Codigo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Codigo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Codigo.Caption = "Código";
            this.gridColumn_Codigo.FieldName = "GridCol_Codigo";
            this.gridColumn_Codigo.Name = "gridColumn_Codigo";
            this.gridColumn_Codigo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Codigo.Visible = true;
            this.gridColumn_Codigo.VisibleIndex = 0;
            this.gridColumn_Codigo.Width = 60;
            // 
            // gridColumn_Nome
            // 
            this.gridColumn_Nome.Caption = "Nome";
            this.gridColumn_Nome.FieldName = "GridCol_Nome";
            this.gridColumn_Nome.Name = "gridColumn_Nome";
            this.gridColumn_Nome.Visible = true;
            this.gridColumn_Nome.VisibleIndex = 1;
            this.gridColumn_Nome.Width = 240;
            // 
            // gridColumn_Quarentena
            // 
            this.gridColumn_Quarentena.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Quarentena.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Quarentena.Caption = "Quarentena";
            this.gridColumn_Quarentena.FieldName = "GridCol_Quarentena";
            this.gridColumn_Quarentena.Name = "gridColumn_Quarentena";
            this.gridColumn_Quarentena.OptionsColumn.FixedWidth = true;
            this.gridColumn_Quarentena.Visible = true;
            this.gridColumn_Quarentena.VisibleIndex = 2;
            this.gridColumn_Quarentena.Width = 80;
            // 
            // gridColumn_Almoxarifado_MP
            // 
            this.gridColumn_Almoxarifado_MP.Caption = "Almoxarifado de MP";
            this.gridColumn_Almoxarifado_MP.FieldName = "GridCol_Almoxarifado_MP";
            this.gridColumn_Almoxarifado_MP.Name = "gridColumn_Almoxarifado_MP";
            this.gridColumn_Almoxarifado_MP.Visible = true;
            this.gridColumn_Almoxarifado_MP.VisibleIndex = 3;
            this.gridColumn_Almoxarifado_MP.Width = 160;
            // 
            // gridColumn_Almoxarifado_WIP
            // 
            this.gridColumn_Almoxarifado_WIP.Caption = "Almoxarifado de WIP";
            this.gridColumn_Almoxarifado_WIP.FieldName = "GridCol_Almoxarifado_WIP";
            this.gridColumn_Almoxarifado_WIP.Name = "gridColumn_Almoxarifado_WIP";
            this.gridColumn_Almoxarifado_WIP.Visible = true;
            this.gridColumn_Almoxarifado_WIP.VisibleIndex = 4;
            this.gridColumn_Almoxarifado_WIP.Width = 160;
            // 
            // gridColumn_Almoxarifado_PA
            // 
            this.gridColumn_Almoxarifado_PA.Caption = "Almoxarifado de PA";
            this.gridColumn_Almoxarifado_PA.FieldName = "GridCol_Almoxarifado_PA";
            this.gridColumn_Almoxarifado_PA.Name = "gridColumn_Almoxarifado_PA";
            this.gridColumn_Almoxarifado_PA.Visible = true;
            this.gridColumn_Almoxarifado_PA.VisibleIndex = 5;
            this.gridColumn_Almoxarifado_PA.Width = 160;
            // 
            // gridColumn_OPs
            // 
            this.gridColumn_OPs.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_OPs.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_OPs.Caption = "OPs";
            this.gridColumn_OPs.DisplayFormat.FormatString = "n0";
            this.gridColumn_OPs.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_OPs.FieldName = "GridCol_OPs";
            this.gridColumn_OPs.Name = "gridColumn_OPs";
            this.gridColumn_OPs.OptionsColumn.FixedWidth = true;
            this.gridColumn_OPs.Visible = true;
            this.gridColumn_OPs.VisibleIndex = 6;
            this.gridColumn_OPs.Width = 80;
            // 
            // uscManutencao_Tipo_OP_Sintetico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Sintetico);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscManutencao_Tipo_OP_Sintetico";
            this.Size = new System.Drawing.Size(1000, 370);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
