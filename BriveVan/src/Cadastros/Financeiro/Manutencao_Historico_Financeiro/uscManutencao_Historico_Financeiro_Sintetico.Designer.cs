namespace BriveVan.Cadastros.Financeiro.Manutencao_Historico_Financeiro
{
    partial class uscManutencao_Historico_Financeiro_Sintetico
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
            panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            caltarixOpcoesGridView_Principal = new Componentes.CALTARIXOpcoesGridView();
            gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Historico = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Complemento = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Codigo_Contabil = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Usa_Formula = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Observacoes = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)panelControl_Opcoes_Grid).BeginInit();
            panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Sintetico).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Sintetico).BeginInit();
            SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            panelControl_Opcoes_Grid.Controls.Add(caltarixOpcoesGridView_Principal);
            panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            panelControl_Opcoes_Grid.Size = new System.Drawing.Size(1050, 36);
            panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(681, 2);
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
            gridControl_Sintetico.Size = new System.Drawing.Size(1050, 452);
            gridControl_Sintetico.TabIndex = 6;
            gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Sintetico });
            // 
            // gridView_Sintetico
            // 
            gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn_ID, gridColumn_Codigo, gridColumn_Historico, gridColumn_Complemento, gridColumn_Codigo_Contabil, gridColumn_Usa_Formula, gridColumn_Observacoes });
            gridView_Sintetico.GridControl = gridControl_Sintetico;
            gridView_Sintetico.Name = "gridView_Sintetico";
            gridView_Sintetico.OptionsView.ShowFooter = true;
            // 
            // gridColumn_ID
            // 
            gridColumn_ID.Caption = "ID";
            gridColumn_ID.FieldName = "hifn_pkey";
            gridColumn_ID.Name = "gridColumn_ID";
            gridColumn_ID.OptionsColumn.FixedWidth = true;
            gridColumn_ID.Width = 60;
            // 
            // gridColumn_Codigo
            // 
            gridColumn_Codigo.Caption = "Código";
            gridColumn_Codigo.FieldName = "Codigo";
            gridColumn_Codigo.Name = "gridColumn_Codigo";
            gridColumn_Codigo.OptionsColumn.FixedWidth = true;
            gridColumn_Codigo.Visible = true;
            gridColumn_Codigo.VisibleIndex = 0;
            gridColumn_Codigo.Width = 60;
            // 
            // gridColumn_Historico
            // 
            gridColumn_Historico.Caption = "Histórico (extrato)";
            gridColumn_Historico.FieldName = "Historico";
            gridColumn_Historico.Name = "gridColumn_Historico";
            gridColumn_Historico.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Historico", "{0} Registros encontrados") });
            gridColumn_Historico.Visible = true;
            gridColumn_Historico.VisibleIndex = 1;
            gridColumn_Historico.Width = 300;
            // 
            // gridColumn_Complemento
            // 
            gridColumn_Complemento.Caption = "Complemento (contabilidade)";
            gridColumn_Complemento.FieldName = "Complemento";
            gridColumn_Complemento.Name = "gridColumn_Complemento";
            gridColumn_Complemento.Visible = true;
            gridColumn_Complemento.VisibleIndex = 2;
            gridColumn_Complemento.Width = 240;
            // 
            // gridColumn_Codigo_Contabil
            // 
            gridColumn_Codigo_Contabil.Caption = "Código do histórico contábil";
            gridColumn_Codigo_Contabil.FieldName = "Codigo_Contabil";
            gridColumn_Codigo_Contabil.Name = "gridColumn_Codigo_Contabil";
            gridColumn_Codigo_Contabil.OptionsColumn.FixedWidth = true;
            gridColumn_Codigo_Contabil.Visible = true;
            gridColumn_Codigo_Contabil.VisibleIndex = 3;
            gridColumn_Codigo_Contabil.Width = 100;
            // 
            // gridColumn_Usa_Formula
            // 
            gridColumn_Usa_Formula.Caption = "Usa fórmula";
            gridColumn_Usa_Formula.FieldName = "Usa_Formula";
            gridColumn_Usa_Formula.Name = "gridColumn_Usa_Formula";
            gridColumn_Usa_Formula.OptionsColumn.FixedWidth = true;
            gridColumn_Usa_Formula.Visible = true;
            gridColumn_Usa_Formula.VisibleIndex = 4;
            gridColumn_Usa_Formula.Width = 80;
            // 
            // gridColumn_Observacoes
            // 
            gridColumn_Observacoes.Caption = "Observações";
            gridColumn_Observacoes.FieldName = "Observacoes";
            gridColumn_Observacoes.Name = "gridColumn_Observacoes";
            gridColumn_Observacoes.Visible = true;
            gridColumn_Observacoes.VisibleIndex = 5;
            gridColumn_Observacoes.Width = 200;
            // 
            // uscManutencao_Historico_Financeiro_Sintetico
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(gridControl_Sintetico);
            Controls.Add(panelControl_Opcoes_Grid);
            Name = "uscManutencao_Historico_Financeiro_Sintetico";
            Size = new System.Drawing.Size(1050, 488);
            ((System.ComponentModel.ISupportInitialize)panelControl_Opcoes_Grid).EndInit();
            panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl_Sintetico).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Sintetico).EndInit();
            ResumeLayout(false);
        }

        #endregion
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Historico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Complemento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo_Contabil;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Usa_Formula;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Observacoes;
    }
}
