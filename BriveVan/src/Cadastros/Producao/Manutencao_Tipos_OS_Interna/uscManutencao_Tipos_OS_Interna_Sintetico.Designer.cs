namespace BriveVan.Cadastros.Producao.Manutencao_Tipos_OS_Interna
{
    public partial class uscManutencao_Tipos_OS_Interna_Sintetico
    {

        //UserControl overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Obrigatório pelo Designer de Componentes do Windows Forms
        private System.ComponentModel.IContainer components = null;

        // OBSERVAÇÃO: O procedimento a seguir é exigido pelo Designer de Componentes do Windows Forms
        // Pode ser modificado usando o Designer de Componentes do Windows Forms.
        // Não a modifique usando o editor de códigos.
        private void InitializeComponent()
        {
            panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            caltarixOpcoesGridView_Principal = new Componentes.CALTARIXOpcoesGridView();
            gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Qtd_OS = new DevExpress.XtraGrid.Columns.GridColumn();
            ((global::System.ComponentModel.ISupportInitialize)panelControl_Opcoes_Grid).BeginInit();
            panelControl_Opcoes_Grid.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)gridControl_Sintetico).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)gridView_Sintetico).BeginInit();
            SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            panelControl_Opcoes_Grid.Controls.Add(caltarixOpcoesGridView_Principal);
            panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            panelControl_Opcoes_Grid.Size = new System.Drawing.Size(860, 36);
            panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(491, 2);
            caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Sintetico
            // 
            gridControl_Sintetico.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl_Sintetico.Location = new System.Drawing.Point(0, 36);
            gridControl_Sintetico.MainView = gridView_Sintetico;
            gridControl_Sintetico.Name = "gridControl_Sintetico";
            gridControl_Sintetico.Size = new System.Drawing.Size(860, 254);
            gridControl_Sintetico.TabIndex = 6;
            gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Sintetico });
            // 
            // gridView_Sintetico
            // 
            gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn_Codigo, gridColumn_Nome, gridColumn_Qtd_OS });
            gridView_Sintetico.GridControl = gridControl_Sintetico;
            gridView_Sintetico.Name = "gridView_Sintetico";
            // 
            // gridColumn_Codigo
            // 
            gridColumn_Codigo.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Codigo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Codigo.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Codigo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Codigo.Caption = "Código";
            gridColumn_Codigo.FieldName = "GridCol_Codigo";
            gridColumn_Codigo.Name = "gridColumn_Codigo";
            gridColumn_Codigo.OptionsColumn.FixedWidth = true;
            gridColumn_Codigo.Visible = true;
            gridColumn_Codigo.VisibleIndex = 0;
            gridColumn_Codigo.Width = 70;
            // 
            // gridColumn_Nome
            // 
            gridColumn_Nome.Caption = "Nome";
            gridColumn_Nome.FieldName = "GridCol_Nome";
            gridColumn_Nome.Name = "gridColumn_Nome";
            gridColumn_Nome.Visible = true;
            gridColumn_Nome.VisibleIndex = 1;
            gridColumn_Nome.Width = 400;
            // 
            // gridColumn_Qtd_OS
            // 
            gridColumn_Qtd_OS.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Qtd_OS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Qtd_OS.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Qtd_OS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Qtd_OS.Caption = "OS que usam";
            gridColumn_Qtd_OS.FieldName = "GridCol_Qtd_OS";
            gridColumn_Qtd_OS.Name = "gridColumn_Qtd_OS";
            gridColumn_Qtd_OS.OptionsColumn.FixedWidth = true;
            gridColumn_Qtd_OS.Visible = true;
            gridColumn_Qtd_OS.VisibleIndex = 2;
            gridColumn_Qtd_OS.Width = 100;
            // 
            // uscManutencao_Tipos_OS_Interna_Sintetico
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(gridControl_Sintetico);
            Controls.Add(panelControl_Opcoes_Grid);
            Name = "uscManutencao_Tipos_OS_Interna_Sintetico";
            Size = new System.Drawing.Size(860, 290);
            ((global::System.ComponentModel.ISupportInitialize)panelControl_Opcoes_Grid).EndInit();
            panelControl_Opcoes_Grid.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)gridControl_Sintetico).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)gridView_Sintetico).EndInit();
            ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nome;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtd_OS;
    }
}
