namespace BriveVan.Cadastros.CRM.Manutencao_Feriados
{
    partial class uscManutencao_Feriados_Sintetico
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
            this.gridColumn_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Data = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Proxima_Data = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Abrangencia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Local = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ativo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ID = new DevExpress.XtraGrid.Columns.GridColumn();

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
            this.gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView_Sintetico });
            // 
            // gridView_Sintetico
            // 
            this.gridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Nome,
            this.gridColumn_Data,
            this.gridColumn_Proxima_Data,
            this.gridColumn_Abrangencia,
            this.gridColumn_Local,
            this.gridColumn_Ativo,
            this.gridColumn_ID});
            this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
            this.gridView_Sintetico.Name = "gridView_Sintetico";
            this.gridView_Sintetico.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Nome
            // 
            this.gridColumn_Nome.Caption = "Feriado";
            this.gridColumn_Nome.FieldName = "feria_nome";
            this.gridColumn_Nome.Name = "gridColumn_Nome";
            this.gridColumn_Nome.Visible = true;
            this.gridColumn_Nome.VisibleIndex = 0;
            this.gridColumn_Nome.Width = 260;
            // 
            // gridColumn_Data
            // 
            this.gridColumn_Data.Caption = "Data";
            this.gridColumn_Data.FieldName = "Data";
            this.gridColumn_Data.Name = "gridColumn_Data";
            this.gridColumn_Data.OptionsColumn.FixedWidth = true;
            this.gridColumn_Data.Visible = true;
            this.gridColumn_Data.VisibleIndex = 1;
            this.gridColumn_Data.Width = 180;
            // 
            // gridColumn_Proxima_Data
            // 
            this.gridColumn_Proxima_Data.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Proxima_Data.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Proxima_Data.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Proxima_Data.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Proxima_Data.Caption = "Próxima Data";
            this.gridColumn_Proxima_Data.DisplayFormat.FormatString = "dd/MM/yyyy (ddd)";
            this.gridColumn_Proxima_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Proxima_Data.FieldName = "Proxima_Data";
            this.gridColumn_Proxima_Data.Name = "gridColumn_Proxima_Data";
            this.gridColumn_Proxima_Data.OptionsColumn.FixedWidth = true;
            this.gridColumn_Proxima_Data.Visible = true;
            this.gridColumn_Proxima_Data.VisibleIndex = 2;
            this.gridColumn_Proxima_Data.Width = 110;
            // 
            // gridColumn_Abrangencia
            // 
            this.gridColumn_Abrangencia.Caption = "Abrangência";
            this.gridColumn_Abrangencia.FieldName = "Abrangencia";
            this.gridColumn_Abrangencia.Name = "gridColumn_Abrangencia";
            this.gridColumn_Abrangencia.OptionsColumn.FixedWidth = true;
            this.gridColumn_Abrangencia.Visible = true;
            this.gridColumn_Abrangencia.VisibleIndex = 3;
            this.gridColumn_Abrangencia.Width = 90;
            // 
            // gridColumn_Local
            // 
            this.gridColumn_Local.Caption = "Local";
            this.gridColumn_Local.FieldName = "Local";
            this.gridColumn_Local.Name = "gridColumn_Local";
            this.gridColumn_Local.Visible = true;
            this.gridColumn_Local.VisibleIndex = 4;
            this.gridColumn_Local.Width = 200;
            // 
            // gridColumn_Ativo
            // 
            this.gridColumn_Ativo.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Ativo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ativo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Ativo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ativo.Caption = "Ativo";
            this.gridColumn_Ativo.FieldName = "feria_ativo";
            this.gridColumn_Ativo.Name = "gridColumn_Ativo";
            this.gridColumn_Ativo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Ativo.Visible = true;
            this.gridColumn_Ativo.VisibleIndex = 5;
            this.gridColumn_Ativo.Width = 50;
            // 
            // gridColumn_ID
            // 
            this.gridColumn_ID.Caption = "ID";
            this.gridColumn_ID.FieldName = "feria_id";
            this.gridColumn_ID.Name = "gridColumn_ID";

            // 
            // uscManutencao_Feriados_Sintetico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Sintetico);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscManutencao_Feriados_Sintetico";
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
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nome;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Proxima_Data;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Abrangencia;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Local;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ativo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ID;
    }
}
