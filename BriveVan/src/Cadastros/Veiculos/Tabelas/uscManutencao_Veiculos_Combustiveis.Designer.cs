namespace BriveVan.Cadastros.Veiculos.Tabelas
{
    partial class uscManutencao_Veiculos_Combustiveis
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Combustiveis;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Combustiveis;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nome;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Veiculos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Situacao;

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
            panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            caltarixOpcoesGridView_Principal = new Componentes.CALTARIXOpcoesGridView();
            gridControl_Combustiveis = new DevExpress.XtraGrid.GridControl();
            gridView_Combustiveis = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Veiculos = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)panelControl_Opcoes_Grid).BeginInit();
            panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Combustiveis).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Combustiveis).BeginInit();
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
            // gridControl_Combustiveis
            // 
            gridControl_Combustiveis.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl_Combustiveis.Location = new System.Drawing.Point(0, 36);
            gridControl_Combustiveis.MainView = gridView_Combustiveis;
            gridControl_Combustiveis.Name = "gridControl_Combustiveis";
            gridControl_Combustiveis.Size = new System.Drawing.Size(860, 254);
            gridControl_Combustiveis.TabIndex = 6;
            gridControl_Combustiveis.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Combustiveis });
            // 
            // gridView_Combustiveis
            // 
            gridView_Combustiveis.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn_Nome, gridColumn_Veiculos, gridColumn_Situacao });
            gridView_Combustiveis.GridControl = gridControl_Combustiveis;
            gridView_Combustiveis.Name = "gridView_Combustiveis";
            gridView_Combustiveis.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Nome
            // 
            gridColumn_Nome.Caption = "Combustível";
            gridColumn_Nome.FieldName = "GridCol_Nome";
            gridColumn_Nome.Name = "gridColumn_Nome";
            gridColumn_Nome.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Nome", "{0} Registros encontrados") });
            gridColumn_Nome.Visible = true;
            gridColumn_Nome.VisibleIndex = 0;
            gridColumn_Nome.Width = 240;
            // 
            // gridColumn_Veiculos
            // 
            gridColumn_Veiculos.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Veiculos.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Veiculos.Caption = "Veículos";
            gridColumn_Veiculos.DisplayFormat.FormatString = "N0";
            gridColumn_Veiculos.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Veiculos.FieldName = "GridCol_Veiculos";
            gridColumn_Veiculos.Name = "gridColumn_Veiculos";
            gridColumn_Veiculos.OptionsColumn.FixedWidth = true;
            gridColumn_Veiculos.Visible = true;
            gridColumn_Veiculos.VisibleIndex = 1;
            gridColumn_Veiculos.Width = 80;
            // 
            // gridColumn_Situacao
            // 
            gridColumn_Situacao.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Situacao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Situacao.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Situacao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Situacao.Caption = "Situação";
            gridColumn_Situacao.FieldName = "GridCol_Situacao";
            gridColumn_Situacao.Name = "gridColumn_Situacao";
            gridColumn_Situacao.OptionsColumn.FixedWidth = true;
            gridColumn_Situacao.Visible = true;
            gridColumn_Situacao.VisibleIndex = 2;
            gridColumn_Situacao.Width = 80;
            // 
            // uscManutencao_Veiculos_Combustiveis
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(gridControl_Combustiveis);
            Controls.Add(panelControl_Opcoes_Grid);
            Name = "uscManutencao_Veiculos_Combustiveis";
            Size = new System.Drawing.Size(860, 290);
            ((System.ComponentModel.ISupportInitialize)panelControl_Opcoes_Grid).EndInit();
            panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl_Combustiveis).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Combustiveis).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
