namespace BriveVan.Financeiro.Bordero
{
    partial class uscManutencao_Borderos_Sintetico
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
            this.components = new System.ComponentModel.Container();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            this.gridControl_Bordero_Sintetico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Bordero_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Emissao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Data_Validacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Aprovado_Por = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Observacoes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Banco = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pagos_Banco = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Bordero_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Bordero_Sintetico)).BeginInit();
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
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(600, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(307, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("check", "image://svgimages/diagramicons/check.svg");
            this.svgImageCollection.Add("del", "image://svgimages/diagramicons/del.svg");
            this.svgImageCollection.Add("refund", "image://svgimages/outlook inspired/refund.svg");
            this.svgImageCollection.Add("actions_send", "image://svgimages/icon builder/actions_send.svg");
            // 
            // gridControl_Bordero_Sintetico
            // 
            this.gridControl_Bordero_Sintetico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Bordero_Sintetico.Location = new System.Drawing.Point(0, 36);
            this.gridControl_Bordero_Sintetico.MainView = this.gridView_Bordero_Sintetico;
            this.gridControl_Bordero_Sintetico.Name = "gridControl_Bordero_Sintetico";
            this.gridControl_Bordero_Sintetico.Size = new System.Drawing.Size(909, 452);
            this.gridControl_Bordero_Sintetico.TabIndex = 6;
            this.gridControl_Bordero_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Bordero_Sintetico});
            // 
            // gridView_Bordero_Sintetico
            // 
            this.gridView_Bordero_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Emissao,
            this.gridColumn_Documento,
            this.gridColumn_Data_Validacao,
            this.gridColumn_Aprovado_Por,
            this.gridColumn_Observacoes,
            this.gridColumn_ID,
            this.gridColumn_Banco,
            this.gridColumn_Pagos_Banco});
            this.gridView_Bordero_Sintetico.GridControl = this.gridControl_Bordero_Sintetico;
            this.gridView_Bordero_Sintetico.Name = "gridView_Bordero_Sintetico";
            this.gridView_Bordero_Sintetico.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Emissao
            // 
            this.gridColumn_Emissao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Emissao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Emissao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Emissao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Emissao.Caption = "Emissão";
            this.gridColumn_Emissao.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Emissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Emissao.FieldName = "GridCol_Emissao";
            this.gridColumn_Emissao.Name = "gridColumn_Emissao";
            this.gridColumn_Emissao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Emissao.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Emissao", "{0} borderôs encontrados...")});
            this.gridColumn_Emissao.Visible = true;
            this.gridColumn_Emissao.VisibleIndex = 0;
            this.gridColumn_Emissao.Width = 120;
            // 
            // gridColumn_Documento
            // 
            this.gridColumn_Documento.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Documento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Documento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Documento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Documento.Caption = "Documento";
            this.gridColumn_Documento.FieldName = "GridCol_Documento";
            this.gridColumn_Documento.Name = "gridColumn_Documento";
            this.gridColumn_Documento.OptionsColumn.FixedWidth = true;
            this.gridColumn_Documento.Visible = true;
            this.gridColumn_Documento.VisibleIndex = 1;
            this.gridColumn_Documento.Width = 100;
            // 
            // gridColumn_Data_Validacao
            // 
            this.gridColumn_Data_Validacao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Data_Validacao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Validacao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Data_Validacao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Validacao.Caption = "Data Validação";
            this.gridColumn_Data_Validacao.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Data_Validacao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Data_Validacao.FieldName = "GridCol_Data_Validacao";
            this.gridColumn_Data_Validacao.Name = "gridColumn_Data_Validacao";
            this.gridColumn_Data_Validacao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Data_Validacao.Visible = true;
            this.gridColumn_Data_Validacao.VisibleIndex = 2;
            this.gridColumn_Data_Validacao.Width = 120;
            // 
            // gridColumn_Aprovado_Por
            // 
            this.gridColumn_Aprovado_Por.Caption = "Aprovado Por";
            this.gridColumn_Aprovado_Por.FieldName = "GridCol_Aprovado_Por";
            this.gridColumn_Aprovado_Por.Name = "gridColumn_Aprovado_Por";
            this.gridColumn_Aprovado_Por.Visible = true;
            this.gridColumn_Aprovado_Por.VisibleIndex = 3;
            this.gridColumn_Aprovado_Por.Width = 200;
            // 
            // gridColumn_Observacoes
            // 
            this.gridColumn_Observacoes.Caption = "Observações";
            this.gridColumn_Observacoes.FieldName = "GridCol_Observacoes";
            this.gridColumn_Observacoes.Name = "gridColumn_Observacoes";
            this.gridColumn_Observacoes.Visible = true;
            this.gridColumn_Observacoes.VisibleIndex = 4;
            this.gridColumn_Observacoes.Width = 369;
            // 
            // gridColumn_ID
            // 
            this.gridColumn_ID.Caption = "ID";
            this.gridColumn_ID.FieldName = "GridCol_ID";
            this.gridColumn_ID.Name = "gridColumn_ID";
            this.gridColumn_ID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gridColumn_Banco
            // 
            this.gridColumn_Banco.Caption = "Banco";
            this.gridColumn_Banco.FieldName = "GridCol_Banco";
            this.gridColumn_Banco.Name = "gridColumn_Banco";
            this.gridColumn_Banco.Visible = true;
            this.gridColumn_Banco.VisibleIndex = 5;
            this.gridColumn_Banco.Width = 220;
            // 
            // gridColumn_Pagos_Banco
            // 
            this.gridColumn_Pagos_Banco.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Pagos_Banco.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Pagos_Banco.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Pagos_Banco.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Pagos_Banco.Caption = "Pagos no Banco";
            this.gridColumn_Pagos_Banco.FieldName = "GridCol_Pagos_Banco";
            this.gridColumn_Pagos_Banco.Name = "gridColumn_Pagos_Banco";
            this.gridColumn_Pagos_Banco.Visible = true;
            this.gridColumn_Pagos_Banco.VisibleIndex = 6;
            this.gridColumn_Pagos_Banco.Width = 90;
            // 
            // uscManutencao_Borderos_Sintetico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Bordero_Sintetico);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscManutencao_Borderos_Sintetico";
            this.Size = new System.Drawing.Size(909, 488);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Bordero_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Bordero_Sintetico)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        private DevExpress.XtraGrid.GridControl gridControl_Bordero_Sintetico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Bordero_Sintetico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Emissao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Documento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data_Validacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Aprovado_Por;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Observacoes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Banco;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pagos_Banco;
    }
}
