namespace BriveVan.Cadastros.Veiculos.Tabelas
{
    partial class uscManutencao_Veiculos_Tipos
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Gerenciador de Componentes

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Tipos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Tipos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Emplacado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Unidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Veiculos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Tipos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Tipos)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(860, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(491, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Tipos
            // 
            this.gridControl_Tipos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Tipos.Location = new System.Drawing.Point(0, 36);
            this.gridControl_Tipos.MainView = this.gridView_Tipos;
            this.gridControl_Tipos.Name = "gridControl_Tipos";
            this.gridControl_Tipos.Size = new System.Drawing.Size(860, 254);
            this.gridControl_Tipos.TabIndex = 6;
            this.gridControl_Tipos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Tipos});
            // 
            // gridView_Tipos
            // 
            this.gridView_Tipos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Nome,
            this.gridColumn_Emplacado,
            this.gridColumn_Unidade,
            this.gridColumn_Veiculos,
            this.gridColumn_Situacao});
            this.gridView_Tipos.GridControl = this.gridControl_Tipos;
            this.gridView_Tipos.Name = "gridView_Tipos";
            this.gridView_Tipos.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Nome
            // 
            this.gridColumn_Nome.Caption = "Tipo";
            this.gridColumn_Nome.FieldName = "GridCol_Nome";
            this.gridColumn_Nome.Name = "gridColumn_Nome";
            this.gridColumn_Nome.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Nome", "{0} Registros encontrados")});
            this.gridColumn_Nome.Visible = true;
            this.gridColumn_Nome.VisibleIndex = 0;
            this.gridColumn_Nome.Width = 240;
            // 
            // gridColumn_Emplacado
            // 
            this.gridColumn_Emplacado.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Emplacado.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Emplacado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Emplacado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Emplacado.Caption = "Tem placa";
            this.gridColumn_Emplacado.FieldName = "GridCol_Emplacado";
            this.gridColumn_Emplacado.Name = "gridColumn_Emplacado";
            this.gridColumn_Emplacado.OptionsColumn.FixedWidth = true;
            this.gridColumn_Emplacado.Visible = true;
            this.gridColumn_Emplacado.VisibleIndex = 1;
            this.gridColumn_Emplacado.Width = 80;
            // 
            // gridColumn_Unidade
            // 
            this.gridColumn_Unidade.Caption = "Medição";
            this.gridColumn_Unidade.FieldName = "GridCol_Unidade";
            this.gridColumn_Unidade.Name = "gridColumn_Unidade";
            this.gridColumn_Unidade.OptionsColumn.FixedWidth = true;
            this.gridColumn_Unidade.Visible = true;
            this.gridColumn_Unidade.VisibleIndex = 2;
            this.gridColumn_Unidade.Width = 110;
            // 
            // gridColumn_Veiculos
            // 
            this.gridColumn_Veiculos.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Veiculos.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Veiculos.Caption = "Veículos";
            this.gridColumn_Veiculos.DisplayFormat.FormatString = "N0";
            this.gridColumn_Veiculos.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Veiculos.FieldName = "GridCol_Veiculos";
            this.gridColumn_Veiculos.Name = "gridColumn_Veiculos";
            this.gridColumn_Veiculos.OptionsColumn.FixedWidth = true;
            this.gridColumn_Veiculos.Visible = true;
            this.gridColumn_Veiculos.VisibleIndex = 3;
            this.gridColumn_Veiculos.Width = 80;
            // 
            // gridColumn_Situacao
            // 
            this.gridColumn_Situacao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Situacao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Situacao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Situacao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Situacao.Caption = "Situação";
            this.gridColumn_Situacao.FieldName = "GridCol_Situacao";
            this.gridColumn_Situacao.Name = "gridColumn_Situacao";
            this.gridColumn_Situacao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Situacao.Visible = true;
            this.gridColumn_Situacao.VisibleIndex = 4;
            this.gridColumn_Situacao.Width = 80;
            // 
            // uscManutencao_Veiculos_Tipos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Tipos);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscManutencao_Veiculos_Tipos";
            this.Size = new System.Drawing.Size(860, 290);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Tipos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Tipos)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Tipos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Tipos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nome;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Emplacado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Unidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Veiculos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Situacao;
    }
}
