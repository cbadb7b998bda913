namespace BriveVan.Financeiro.Bordero
{
    partial class uscManutencao_Borderos_Analitico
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
            if (disposing && components != null)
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
            this.components = new System.ComponentModel.Container();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            this.gridControl_Bordero_Analitico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Bordero_Analitico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Emissao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Bordero = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Data_Validacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Aprovado_Por = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cedente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Vencimento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Grupo_Conta_Fluxo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Conta_Fluxo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Emissao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Liquido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Quitado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Autorizado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Aprovado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Observacoes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Brti_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Titulo_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Titulo_Pkey = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Banco_Forma = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Banco_Requisicao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Banco_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Banco_Estado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Banco_Erro = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Bordero_Analitico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Bordero_Analitico)).BeginInit();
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
            // 
            // gridControl_Bordero_Analitico
            // 
            this.gridControl_Bordero_Analitico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Bordero_Analitico.Location = new System.Drawing.Point(0, 36);
            this.gridControl_Bordero_Analitico.MainView = this.gridView_Bordero_Analitico;
            this.gridControl_Bordero_Analitico.Name = "gridControl_Bordero_Analitico";
            this.gridControl_Bordero_Analitico.Size = new System.Drawing.Size(909, 452);
            this.gridControl_Bordero_Analitico.TabIndex = 6;
            this.gridControl_Bordero_Analitico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Bordero_Analitico});
            // 
            // gridView_Bordero_Analitico
            // 
            this.gridView_Bordero_Analitico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Emissao,
            this.gridColumn_Bordero,
            this.gridColumn_Data_Validacao,
            this.gridColumn_Aprovado_Por,
            this.gridColumn_Cedente,
            this.gridColumn_Documento,
            this.gridColumn_Vencimento,
            this.gridColumn_Descricao,
            this.gridColumn_Grupo_Conta_Fluxo,
            this.gridColumn_Conta_Fluxo,
            this.gridColumn_Valor_Emissao,
            this.gridColumn_Valor_Liquido,
            this.gridColumn_Valor_Quitado,
            this.gridColumn_Valor_Autorizado,
            this.gridColumn_Aprovado,
            this.gridColumn_Observacoes,
            this.gridColumn_ID,
            this.gridColumn_Brti_ID,
            this.gridColumn_Titulo_ID,
            this.gridColumn_Titulo_Pkey,
            this.gridColumn_Banco_Forma,
            this.gridColumn_Banco_Requisicao,
            this.gridColumn_Banco_Situacao,
            this.gridColumn_Banco_Estado,
            this.gridColumn_Banco_Erro});
            this.gridView_Bordero_Analitico.GridControl = this.gridControl_Bordero_Analitico;
            this.gridView_Bordero_Analitico.Name = "gridView_Bordero_Analitico";
            this.gridView_Bordero_Analitico.OptionsView.ShowFooter = true;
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
            this.gridColumn_Emissao.Visible = true;
            this.gridColumn_Emissao.VisibleIndex = 0;
            this.gridColumn_Emissao.Width = 120;
            // 
            // gridColumn_Bordero
            // 
            this.gridColumn_Bordero.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Bordero.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Bordero.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Bordero.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Bordero.Caption = "Borderô";
            this.gridColumn_Bordero.FieldName = "GridCol_Bordero";
            this.gridColumn_Bordero.Name = "gridColumn_Bordero";
            this.gridColumn_Bordero.OptionsColumn.FixedWidth = true;
            this.gridColumn_Bordero.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Bordero", "{0} títulos encontrados...")});
            this.gridColumn_Bordero.Visible = true;
            this.gridColumn_Bordero.VisibleIndex = 1;
            this.gridColumn_Bordero.Width = 100;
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
            this.gridColumn_Aprovado_Por.Width = 150;
            // 
            // gridColumn_Cedente
            // 
            this.gridColumn_Cedente.Caption = "Beneficiário";
            this.gridColumn_Cedente.FieldName = "GridCol_Cedente";
            this.gridColumn_Cedente.Name = "gridColumn_Cedente";
            this.gridColumn_Cedente.Visible = true;
            this.gridColumn_Cedente.VisibleIndex = 4;
            this.gridColumn_Cedente.Width = 200;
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
            this.gridColumn_Documento.VisibleIndex = 5;
            this.gridColumn_Documento.Width = 100;
            // 
            // gridColumn_Vencimento
            // 
            this.gridColumn_Vencimento.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Vencimento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Vencimento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Vencimento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Vencimento.Caption = "Vencimento";
            this.gridColumn_Vencimento.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Vencimento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Vencimento.FieldName = "GridCol_Vencimento";
            this.gridColumn_Vencimento.Name = "gridColumn_Vencimento";
            this.gridColumn_Vencimento.OptionsColumn.FixedWidth = true;
            this.gridColumn_Vencimento.Visible = true;
            this.gridColumn_Vencimento.VisibleIndex = 6;
            this.gridColumn_Vencimento.Width = 90;
            // 
            // gridColumn_Descricao
            // 
            this.gridColumn_Descricao.Caption = "Descrição";
            this.gridColumn_Descricao.FieldName = "GridCol_Descricao";
            this.gridColumn_Descricao.Name = "gridColumn_Descricao";
            this.gridColumn_Descricao.Visible = true;
            this.gridColumn_Descricao.VisibleIndex = 7;
            this.gridColumn_Descricao.Width = 200;
            // 
            // gridColumn_Grupo_Conta_Fluxo
            // 
            this.gridColumn_Grupo_Conta_Fluxo.Caption = "Grupo Fluxo de Caixa";
            this.gridColumn_Grupo_Conta_Fluxo.FieldName = "GridCol_Grupo_Conta_Fluxo";
            this.gridColumn_Grupo_Conta_Fluxo.Name = "gridColumn_Grupo_Conta_Fluxo";
            this.gridColumn_Grupo_Conta_Fluxo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Grupo_Conta_Fluxo.Visible = true;
            this.gridColumn_Grupo_Conta_Fluxo.VisibleIndex = 8;
            this.gridColumn_Grupo_Conta_Fluxo.Width = 140;
            // 
            // gridColumn_Conta_Fluxo
            // 
            this.gridColumn_Conta_Fluxo.Caption = "Conta Fluxo de Caixa";
            this.gridColumn_Conta_Fluxo.FieldName = "GridCol_Conta_Fluxo";
            this.gridColumn_Conta_Fluxo.Name = "gridColumn_Conta_Fluxo";
            this.gridColumn_Conta_Fluxo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Conta_Fluxo.Visible = true;
            this.gridColumn_Conta_Fluxo.VisibleIndex = 9;
            this.gridColumn_Conta_Fluxo.Width = 140;
            // 
            // gridColumn_Valor_Emissao
            // 
            this.gridColumn_Valor_Emissao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_Emissao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Emissao.Caption = "Valor Emissão";
            this.gridColumn_Valor_Emissao.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Valor_Emissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Emissao.FieldName = "GridCol_Valor_Emissao";
            this.gridColumn_Valor_Emissao.Name = "gridColumn_Valor_Emissao";
            this.gridColumn_Valor_Emissao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor_Emissao.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, DevExpress.Data.SummaryMode.Mixed, "GridCol_Valor_Emissao", "{0:C2}")});
            this.gridColumn_Valor_Emissao.Visible = true;
            this.gridColumn_Valor_Emissao.VisibleIndex = 10;
            this.gridColumn_Valor_Emissao.Width = 110;
            // 
            // gridColumn_Valor_Liquido
            // 
            this.gridColumn_Valor_Liquido.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_Liquido.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Liquido.Caption = "Valor Líquido";
            this.gridColumn_Valor_Liquido.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Valor_Liquido.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Liquido.FieldName = "GridCol_Valor_Liquido";
            this.gridColumn_Valor_Liquido.Name = "gridColumn_Valor_Liquido";
            this.gridColumn_Valor_Liquido.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor_Liquido.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, DevExpress.Data.SummaryMode.Mixed, "GridCol_Valor_Liquido", "{0:C2}")});
            this.gridColumn_Valor_Liquido.Visible = true;
            this.gridColumn_Valor_Liquido.VisibleIndex = 11;
            this.gridColumn_Valor_Liquido.Width = 110;
            // 
            // gridColumn_Valor_Quitado
            // 
            this.gridColumn_Valor_Quitado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_Quitado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Quitado.Caption = "Valor Quitado";
            this.gridColumn_Valor_Quitado.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Valor_Quitado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Quitado.FieldName = "GridCol_Valor_Quitado";
            this.gridColumn_Valor_Quitado.Name = "gridColumn_Valor_Quitado";
            this.gridColumn_Valor_Quitado.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor_Quitado.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, DevExpress.Data.SummaryMode.Mixed, "GridCol_Valor_Quitado", "{0:C2}")});
            this.gridColumn_Valor_Quitado.Visible = true;
            this.gridColumn_Valor_Quitado.VisibleIndex = 12;
            this.gridColumn_Valor_Quitado.Width = 110;
            // 
            // gridColumn_Valor_Autorizado
            // 
            this.gridColumn_Valor_Autorizado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_Autorizado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Autorizado.Caption = "Valor Autorizado";
            this.gridColumn_Valor_Autorizado.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Valor_Autorizado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Autorizado.FieldName = "GridCol_Valor_Autorizado";
            this.gridColumn_Valor_Autorizado.Name = "gridColumn_Valor_Autorizado";
            this.gridColumn_Valor_Autorizado.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor_Autorizado.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, DevExpress.Data.SummaryMode.Mixed, "GridCol_Valor_Autorizado", "{0:C2}")});
            this.gridColumn_Valor_Autorizado.Visible = true;
            this.gridColumn_Valor_Autorizado.VisibleIndex = 13;
            this.gridColumn_Valor_Autorizado.Width = 110;
            // 
            // gridColumn_Aprovado
            // 
            this.gridColumn_Aprovado.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Aprovado.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Aprovado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Aprovado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Aprovado.Caption = "Aprovado";
            this.gridColumn_Aprovado.FieldName = "GridCol_Aprovado";
            this.gridColumn_Aprovado.Name = "gridColumn_Aprovado";
            this.gridColumn_Aprovado.OptionsColumn.FixedWidth = true;
            this.gridColumn_Aprovado.Visible = true;
            this.gridColumn_Aprovado.VisibleIndex = 14;
            this.gridColumn_Aprovado.Width = 70;
            // 
            // gridColumn_Observacoes
            // 
            this.gridColumn_Observacoes.Caption = "Observações do Borderô";
            this.gridColumn_Observacoes.FieldName = "GridCol_Observacoes";
            this.gridColumn_Observacoes.Name = "gridColumn_Observacoes";
            this.gridColumn_Observacoes.Visible = true;
            this.gridColumn_Observacoes.VisibleIndex = 15;
            this.gridColumn_Observacoes.Width = 200;
            // 
            // gridColumn_ID
            // 
            this.gridColumn_ID.Caption = "ID";
            this.gridColumn_ID.FieldName = "GridCol_ID";
            this.gridColumn_ID.Name = "gridColumn_ID";
            this.gridColumn_ID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gridColumn_Brti_ID
            // 
            this.gridColumn_Brti_ID.Caption = "Brti_ID";
            this.gridColumn_Brti_ID.FieldName = "GridCol_Brti_ID";
            this.gridColumn_Brti_ID.Name = "gridColumn_Brti_ID";
            this.gridColumn_Brti_ID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gridColumn_Titulo_ID
            // 
            this.gridColumn_Titulo_ID.Caption = "Titulo_ID";
            this.gridColumn_Titulo_ID.FieldName = "GridCol_Titulo_ID";
            this.gridColumn_Titulo_ID.Name = "gridColumn_Titulo_ID";
            this.gridColumn_Titulo_ID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gridColumn_Titulo_Pkey
            // 
            this.gridColumn_Titulo_Pkey.Caption = "Titulo_Pkey";
            this.gridColumn_Titulo_Pkey.FieldName = "GridCol_Titulo_Pkey";
            this.gridColumn_Titulo_Pkey.Name = "gridColumn_Titulo_Pkey";
            this.gridColumn_Titulo_Pkey.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gridColumn_Banco_Forma
            // 
            this.gridColumn_Banco_Forma.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Banco_Forma.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Banco_Forma.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Banco_Forma.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Banco_Forma.Caption = "Forma no Banco";
            this.gridColumn_Banco_Forma.FieldName = "GridCol_Banco_Forma";
            this.gridColumn_Banco_Forma.Name = "gridColumn_Banco_Forma";
            this.gridColumn_Banco_Forma.Visible = true;
            this.gridColumn_Banco_Forma.VisibleIndex = 16;
            this.gridColumn_Banco_Forma.Width = 70;
            // 
            // gridColumn_Banco_Requisicao
            // 
            this.gridColumn_Banco_Requisicao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Banco_Requisicao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Banco_Requisicao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Banco_Requisicao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Banco_Requisicao.Caption = "Requisição no Banco";
            this.gridColumn_Banco_Requisicao.FieldName = "GridCol_Banco_Requisicao";
            this.gridColumn_Banco_Requisicao.Name = "gridColumn_Banco_Requisicao";
            this.gridColumn_Banco_Requisicao.Visible = true;
            this.gridColumn_Banco_Requisicao.VisibleIndex = 17;
            this.gridColumn_Banco_Requisicao.Width = 90;
            // 
            // gridColumn_Banco_Situacao
            // 
            this.gridColumn_Banco_Situacao.Caption = "Situação no Banco";
            this.gridColumn_Banco_Situacao.FieldName = "GridCol_Banco_Situacao";
            this.gridColumn_Banco_Situacao.Name = "gridColumn_Banco_Situacao";
            this.gridColumn_Banco_Situacao.Visible = true;
            this.gridColumn_Banco_Situacao.VisibleIndex = 18;
            this.gridColumn_Banco_Situacao.Width = 120;
            // 
            // gridColumn_Banco_Estado
            // 
            this.gridColumn_Banco_Estado.Caption = "Estado no Banco";
            this.gridColumn_Banco_Estado.FieldName = "GridCol_Banco_Estado";
            this.gridColumn_Banco_Estado.Name = "gridColumn_Banco_Estado";
            this.gridColumn_Banco_Estado.Visible = true;
            this.gridColumn_Banco_Estado.VisibleIndex = 19;
            this.gridColumn_Banco_Estado.Width = 150;
            // 
            // gridColumn_Banco_Erro
            // 
            this.gridColumn_Banco_Erro.Caption = "Erro no Banco";
            this.gridColumn_Banco_Erro.FieldName = "GridCol_Banco_Erro";
            this.gridColumn_Banco_Erro.Name = "gridColumn_Banco_Erro";
            this.gridColumn_Banco_Erro.Visible = true;
            this.gridColumn_Banco_Erro.VisibleIndex = 20;
            this.gridColumn_Banco_Erro.Width = 250;
            // 
            // uscManutencao_Borderos_Analitico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Bordero_Analitico);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscManutencao_Borderos_Analitico";
            this.Size = new System.Drawing.Size(909, 488);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Bordero_Analitico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Bordero_Analitico)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        private DevExpress.XtraGrid.GridControl gridControl_Bordero_Analitico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Bordero_Analitico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Emissao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Bordero;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data_Validacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Aprovado_Por;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cedente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Documento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Vencimento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Grupo_Conta_Fluxo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Conta_Fluxo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Emissao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Liquido;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Quitado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Autorizado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Aprovado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Observacoes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Brti_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulo_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulo_Pkey;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Banco_Forma;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Banco_Requisicao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Banco_Situacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Banco_Estado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Banco_Erro;
    }
}
