/*
 * Shows each item of a contract fulfilment result as one row of a read-only DevExpress banded
 * grid, with a toolbar docked above it. The constructor builds the designer controls and then
 * applies the grid attributes, toolbar settings and the user's saved layouts, in that order.
 * CALTARIX_Carregar binds the result's item list, and the footer recomputes a row count plus sums
 * for every quantity column.
 */
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Servicos.Contrato;
using DevExpress.Utils;
using System;
using System.Windows.Forms;

namespace BriveVan.Servicos.Manutencao_Contratos
{
    /// <summary>
    /// Item view of the fulfilment result: one row per contracted item, with bands for contract
    /// data, orders and invoices.
    /// </summary>
    public class uscContrato_Apuracao_Fornecimento_Rol_Visao_Item : DevExpress.XtraEditors.XtraUserControl, BriveVan.Servicos.Manutencao_Contratos.IContrato_Apuracao_Fornecimento_Rol_Visao
    {

        #region Private Const

        /// <summary>
        /// Must stay a valid GUID string, since it is parsed with Guid.Parse when the control is
        /// built.
        /// </summary>
        private const string myGrid_Layout_ID = "FDFD9571-E7B3-4CBD-B628-B9BE2F9FF443";

        #endregion

        #region Construtor/Destrutor

        public uscContrato_Apuracao_Fornecimento_Rol_Visao_Item()
        {
            // Must run first, because Inicializar_Componentes reads the grid, view and toolbar
            // fields that only this call creates.
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Read-only grid with auto filter, footer and group panel; the footer is what shows
            // the count and sum summaries defined on the columns.
            ExtGridView.GridView_Atributos gridAtributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
            };

            // Applies the attribute set to the banded view before the toolbar is bound to it, so
            // the toolbar takes over a view that is already configured.
            ExtGridView.CALTARIX_Ajustar_UI(bandedGridView_Itens, gridAtributos);

            // The toolbar acts only on the view assigned here; the designer leaves it null, so the
            // button and layout settings below depend on this line.
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = bandedGridView_Itens;
            // Column, export, print and expand/collapse buttons stay available. Expand and
            // collapse only have an effect once rows are grouped through the group panel.
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            // The marking, editing and processing buttons stay hidden, which matches the
            // non-editable grid that has no selection checkboxes.
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;

            // The fixed GUID keys this grid's saved layouts for the logged-in user; changing it
            // orphans every layout users already saved. Layouts load only after the view is
            // assigned and configured, so the saved state is applied over these settings.
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(System.Guid.Parse(myGrid_Layout_ID), BriveVan.Util.Logon.Usuario_Logado);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Replaces the grid contents with the items of the given result; column FieldNames must
        /// match the property names of those items or the cells stay blank.
        /// </summary>
        public void CALTARIX_Carregar(Contrato_Apuracao_Fornecimento_Rol_Resultado resultado)
        {
            // Clearing the source first forces the grid to rebind even when the same list instance
            // is passed again, so changed item values are redrawn. A null resultado throws here
            // before anything is bound.
            gridControl_Itens.DataSource = null;
            // The footer summaries are recalculated over whatever rows are bound. For example, 12
            // items show "12 itens" under Código, and an empty list shows "0 itens".
            gridControl_Itens.DataSource = resultado.Itens;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Disposes the designer components before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, only the base class runs, so managed components are not
            // touched.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            bandedGridView_Itens = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            gridBand_Item = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            gridBand_Pedido = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            gridBand_Nota = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            gridColumn_Grupo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridColumn_Codigo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridColumn_Descricao = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridColumn_Unidade = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridColumn_Contratada = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridColumn_Pedida = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridColumn_Saldo_Pedido = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridColumn_Perc_Pedido = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridColumn_Faturada = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridColumn_Devolvida_Propria = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridColumn_Devolvida_Terceiro = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridColumn_Faturada_Liquida = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridColumn_Saldo_Faturado = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridColumn_Perc_Faturado = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridColumn_Mascara_Codigo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridColumn_Mascara_Descricao = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            ((System.ComponentModel.ISupportInitialize)gridControl_Itens).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bandedGridView_Itens).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Opcoes_Grid).BeginInit();
            panelControl_Opcoes_Grid.SuspendLayout();
            SuspendLayout();
            // 
            // gridControl_Itens
            // 
            gridControl_Itens.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl_Itens.Location = new System.Drawing.Point(0, 0);
            gridControl_Itens.MainView = bandedGridView_Itens;
            gridControl_Itens.Name = "gridControl_Itens";
            gridControl_Itens.Size = new System.Drawing.Size(1020, 374);
            gridControl_Itens.TabIndex = 1;
            gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { bandedGridView_Itens });
            // 
            // bandedGridView_Itens
            // 
            bandedGridView_Itens.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] { gridBand_Item, gridBand_Pedido, gridBand_Nota });
            bandedGridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] { gridColumn_Grupo, gridColumn_Codigo, gridColumn_Descricao, gridColumn_Unidade, gridColumn_Contratada, gridColumn_Pedida, gridColumn_Saldo_Pedido, gridColumn_Perc_Pedido, gridColumn_Faturada, gridColumn_Devolvida_Propria, gridColumn_Devolvida_Terceiro, gridColumn_Faturada_Liquida, gridColumn_Saldo_Faturado, gridColumn_Perc_Faturado, gridColumn_Mascara_Codigo, gridColumn_Mascara_Descricao });
            bandedGridView_Itens.GridControl = gridControl_Itens;
            bandedGridView_Itens.Name = "bandedGridView_Itens";
            bandedGridView_Itens.OptionsView.ColumnAutoWidth = false;
            // 
            // gridBand_Item
            // 
            gridBand_Item.AppearanceHeader.Options.UseTextOptions = true;
            gridBand_Item.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridBand_Item.Caption = "Item do Rol";
            gridBand_Item.Columns.Add(gridColumn_Grupo);
            gridBand_Item.Columns.Add(gridColumn_Codigo);
            gridBand_Item.Columns.Add(gridColumn_Descricao);
            gridBand_Item.Columns.Add(gridColumn_Unidade);
            gridBand_Item.Columns.Add(gridColumn_Contratada);
            gridBand_Item.Columns.Add(gridColumn_Mascara_Codigo);
            gridBand_Item.Columns.Add(gridColumn_Mascara_Descricao);
            gridBand_Item.Name = "gridBand_Item";
            gridBand_Item.VisibleIndex = 0;
            gridBand_Item.Width = 680;
            // 
            // gridBand_Pedido
            // 
            gridBand_Pedido.AppearanceHeader.Options.UseTextOptions = true;
            gridBand_Pedido.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridBand_Pedido.Caption = "Vendas (Pedido Emitido)";
            gridBand_Pedido.Columns.Add(gridColumn_Pedida);
            gridBand_Pedido.Columns.Add(gridColumn_Saldo_Pedido);
            gridBand_Pedido.Columns.Add(gridColumn_Perc_Pedido);
            gridBand_Pedido.Name = "gridBand_Pedido";
            gridBand_Pedido.VisibleIndex = 1;
            gridBand_Pedido.Width = 270;
            // 
            // gridBand_Nota
            // 
            gridBand_Nota.AppearanceHeader.Options.UseTextOptions = true;
            gridBand_Nota.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridBand_Nota.Caption = "Faturamento (Nota Emitida)";
            gridBand_Nota.Columns.Add(gridColumn_Faturada);
            gridBand_Nota.Columns.Add(gridColumn_Devolvida_Propria);
            gridBand_Nota.Columns.Add(gridColumn_Devolvida_Terceiro);
            gridBand_Nota.Columns.Add(gridColumn_Faturada_Liquida);
            gridBand_Nota.Columns.Add(gridColumn_Saldo_Faturado);
            gridBand_Nota.Columns.Add(gridColumn_Perc_Faturado);
            gridBand_Nota.Name = "gridBand_Nota";
            gridBand_Nota.VisibleIndex = 2;
            gridBand_Nota.Width = 555;
            // 
            // gridColumn_Grupo
            // 
            gridColumn_Grupo.Caption = "Grupo";
            gridColumn_Grupo.FieldName = "GridCol_Grupo";
            gridColumn_Grupo.Name = "gridColumn_Grupo";
            gridColumn_Grupo.Visible = true;
            gridColumn_Grupo.Width = 130;
            // 
            // gridColumn_Codigo
            // 
            gridColumn_Codigo.Caption = "Código";
            gridColumn_Codigo.FieldName = "GridCol_Codigo";
            gridColumn_Codigo.Name = "gridColumn_Codigo";
            gridColumn_Codigo.OptionsColumn.FixedWidth = true;
            gridColumn_Codigo.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Codigo", "{0} itens") });
            gridColumn_Codigo.Visible = true;
            gridColumn_Codigo.Width = 110;
            // 
            // gridColumn_Descricao
            // 
            gridColumn_Descricao.Caption = "Descrição";
            gridColumn_Descricao.FieldName = "GridCol_Descricao";
            gridColumn_Descricao.Name = "gridColumn_Descricao";
            gridColumn_Descricao.Visible = true;
            gridColumn_Descricao.Width = 300;
            // 
            // gridColumn_Unidade
            // 
            gridColumn_Unidade.Caption = "UN";
            gridColumn_Unidade.FieldName = "GridCol_Unidade";
            gridColumn_Unidade.Name = "gridColumn_Unidade";
            gridColumn_Unidade.OptionsColumn.FixedWidth = true;
            gridColumn_Unidade.Visible = true;
            gridColumn_Unidade.Width = 45;
            // 
            // gridColumn_Contratada
            // 
            gridColumn_Contratada.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Contratada.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Contratada.Caption = "Contratado";
            gridColumn_Contratada.DisplayFormat.FormatString = "{0:#,##0.######}";
            gridColumn_Contratada.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Contratada.FieldName = "GridCol_Contratada";
            gridColumn_Contratada.Name = "gridColumn_Contratada";
            gridColumn_Contratada.OptionsColumn.FixedWidth = true;
            gridColumn_Contratada.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Contratada", "{0:#,##0.######}") });
            gridColumn_Contratada.Visible = true;
            gridColumn_Contratada.Width = 95;
            // 
            // gridColumn_Pedida
            // 
            gridColumn_Pedida.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Pedida.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Pedida.Caption = "Pedido";
            gridColumn_Pedida.DisplayFormat.FormatString = "{0:#,##0.######}";
            gridColumn_Pedida.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Pedida.FieldName = "GridCol_Pedida";
            gridColumn_Pedida.Name = "gridColumn_Pedida";
            gridColumn_Pedida.OptionsColumn.FixedWidth = true;
            gridColumn_Pedida.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Pedida", "{0:#,##0.######}") });
            gridColumn_Pedida.Visible = true;
            gridColumn_Pedida.Width = 95;
            // 
            // gridColumn_Saldo_Pedido
            // 
            gridColumn_Saldo_Pedido.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Saldo_Pedido.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Saldo_Pedido.Caption = "Saldo";
            gridColumn_Saldo_Pedido.DisplayFormat.FormatString = "{0:#,##0.######}";
            gridColumn_Saldo_Pedido.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Saldo_Pedido.FieldName = "GridCol_Saldo_Pedido";
            gridColumn_Saldo_Pedido.Name = "gridColumn_Saldo_Pedido";
            gridColumn_Saldo_Pedido.OptionsColumn.FixedWidth = true;
            gridColumn_Saldo_Pedido.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Saldo_Pedido", "{0:#,##0.######}") });
            gridColumn_Saldo_Pedido.Visible = true;
            gridColumn_Saldo_Pedido.Width = 95;
            // 
            // gridColumn_Perc_Pedido
            // 
            gridColumn_Perc_Pedido.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Perc_Pedido.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Perc_Pedido.Caption = "% Cumprido";
            gridColumn_Perc_Pedido.DisplayFormat.FormatString = "{0:N1}%";
            gridColumn_Perc_Pedido.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Perc_Pedido.FieldName = "GridCol_Perc_Pedido";
            gridColumn_Perc_Pedido.Name = "gridColumn_Perc_Pedido";
            gridColumn_Perc_Pedido.OptionsColumn.FixedWidth = true;
            gridColumn_Perc_Pedido.Visible = true;
            gridColumn_Perc_Pedido.Width = 80;
            // 
            // gridColumn_Faturada
            // 
            gridColumn_Faturada.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Faturada.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Faturada.Caption = "Faturado";
            gridColumn_Faturada.DisplayFormat.FormatString = "{0:#,##0.######}";
            gridColumn_Faturada.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Faturada.FieldName = "GridCol_Faturada";
            gridColumn_Faturada.Name = "gridColumn_Faturada";
            gridColumn_Faturada.OptionsColumn.FixedWidth = true;
            gridColumn_Faturada.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Faturada", "{0:#,##0.######}") });
            gridColumn_Faturada.Visible = true;
            gridColumn_Faturada.Width = 95;
            // 
            // gridColumn_Devolvida_Propria
            // 
            gridColumn_Devolvida_Propria.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Devolvida_Propria.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Devolvida_Propria.Caption = "Devolvido (nota própria)";
            gridColumn_Devolvida_Propria.DisplayFormat.FormatString = "{0:#,##0.######}";
            gridColumn_Devolvida_Propria.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Devolvida_Propria.FieldName = "GridCol_Devolvida_Propria";
            gridColumn_Devolvida_Propria.Name = "gridColumn_Devolvida_Propria";
            gridColumn_Devolvida_Propria.OptionsColumn.FixedWidth = true;
            gridColumn_Devolvida_Propria.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Devolvida_Propria", "{0:#,##0.######}") });
            gridColumn_Devolvida_Propria.Visible = true;
            gridColumn_Devolvida_Propria.Width = 95;
            // 
            // gridColumn_Devolvida_Terceiro
            // 
            gridColumn_Devolvida_Terceiro.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Devolvida_Terceiro.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Devolvida_Terceiro.Caption = "Devolvido (nota do cliente)";
            gridColumn_Devolvida_Terceiro.DisplayFormat.FormatString = "{0:#,##0.######}";
            gridColumn_Devolvida_Terceiro.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Devolvida_Terceiro.FieldName = "GridCol_Devolvida_Terceiro";
            gridColumn_Devolvida_Terceiro.Name = "gridColumn_Devolvida_Terceiro";
            gridColumn_Devolvida_Terceiro.OptionsColumn.FixedWidth = true;
            gridColumn_Devolvida_Terceiro.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Devolvida_Terceiro", "{0:#,##0.######}") });
            gridColumn_Devolvida_Terceiro.Visible = true;
            gridColumn_Devolvida_Terceiro.Width = 95;
            // 
            // gridColumn_Faturada_Liquida
            // 
            gridColumn_Faturada_Liquida.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Faturada_Liquida.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Faturada_Liquida.Caption = "Faturado Considerado";
            gridColumn_Faturada_Liquida.DisplayFormat.FormatString = "{0:#,##0.######}";
            gridColumn_Faturada_Liquida.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Faturada_Liquida.FieldName = "GridCol_Faturada_Liquida";
            gridColumn_Faturada_Liquida.Name = "gridColumn_Faturada_Liquida";
            gridColumn_Faturada_Liquida.OptionsColumn.FixedWidth = true;
            gridColumn_Faturada_Liquida.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Faturada_Liquida", "{0:#,##0.######}") });
            gridColumn_Faturada_Liquida.Visible = true;
            gridColumn_Faturada_Liquida.Width = 95;
            // 
            // gridColumn_Saldo_Faturado
            // 
            gridColumn_Saldo_Faturado.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Saldo_Faturado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Saldo_Faturado.Caption = "Saldo";
            gridColumn_Saldo_Faturado.DisplayFormat.FormatString = "{0:#,##0.######}";
            gridColumn_Saldo_Faturado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Saldo_Faturado.FieldName = "GridCol_Saldo_Faturado";
            gridColumn_Saldo_Faturado.Name = "gridColumn_Saldo_Faturado";
            gridColumn_Saldo_Faturado.OptionsColumn.FixedWidth = true;
            gridColumn_Saldo_Faturado.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Saldo_Faturado", "{0:#,##0.######}") });
            gridColumn_Saldo_Faturado.Visible = true;
            gridColumn_Saldo_Faturado.Width = 95;
            // 
            // gridColumn_Perc_Faturado
            // 
            gridColumn_Perc_Faturado.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Perc_Faturado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Perc_Faturado.Caption = "% Cumprido";
            gridColumn_Perc_Faturado.DisplayFormat.FormatString = "{0:N1}%";
            gridColumn_Perc_Faturado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Perc_Faturado.FieldName = "GridCol_Perc_Faturado";
            gridColumn_Perc_Faturado.Name = "gridColumn_Perc_Faturado";
            gridColumn_Perc_Faturado.OptionsColumn.FixedWidth = true;
            gridColumn_Perc_Faturado.Visible = true;
            gridColumn_Perc_Faturado.Width = 80;
            // 
            // gridColumn_Mascara_Codigo
            // 
            gridColumn_Mascara_Codigo.Caption = "Código do Cliente";
            gridColumn_Mascara_Codigo.FieldName = "GridCol_Mascara_Codigo";
            gridColumn_Mascara_Codigo.Name = "gridColumn_Mascara_Codigo";
            gridColumn_Mascara_Codigo.OptionsColumn.FixedWidth = true;
            gridColumn_Mascara_Codigo.Width = 120;
            // 
            // gridColumn_Mascara_Descricao
            // 
            gridColumn_Mascara_Descricao.Caption = "Descrição do Cliente";
            gridColumn_Mascara_Descricao.FieldName = "GridCol_Mascara_Descricao";
            gridColumn_Mascara_Descricao.Name = "gridColumn_Mascara_Descricao";
            gridColumn_Mascara_Descricao.Width = 300;
            // 
            // panelControl_Opcoes_Grid
            // 
            panelControl_Opcoes_Grid.Controls.Add(caltarixOpcoesGridView_Principal);
            panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            panelControl_Opcoes_Grid.Size = new System.Drawing.Size(1020, 36);
            panelControl_Opcoes_Grid.TabIndex = 2;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(651, 2);
            caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // uscContrato_Apuracao_Fornecimento_Rol_Visao_Item
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(gridControl_Itens);
            Controls.Add(panelControl_Opcoes_Grid);
            Name = "uscContrato_Apuracao_Fornecimento_Rol_Visao_Item";
            Size = new System.Drawing.Size(1020, 374);
            ((System.ComponentModel.ISupportInitialize)gridControl_Itens).EndInit();
            ((System.ComponentModel.ISupportInitialize)bandedGridView_Itens).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Opcoes_Grid).EndInit();
            panelControl_Opcoes_Grid.ResumeLayout(false);
            ResumeLayout(false);
        }

        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView_Itens;
        /// <summary>
        /// The panel is added to Controls after the grid, so WinForms docks it first. It takes the
        /// top 36 pixels and the Fill grid gets the rest.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        /// <summary>
        /// These two columns belong to the Item band but never get Visible = true, so they start
        /// hidden.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Mascara_Codigo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Mascara_Descricao;
        /// <summary>
        /// Each band width equals the sum of its visible column widths. Item is 130+110+300+45+95 =
        /// 680, Pedido is 95+95+80 = 270, and Nota is 95×5+80 = 555.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand_Item;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand_Pedido;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand_Nota;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Grupo;
        /// <summary>
        /// Código carries the only count summary, so the footer reports the row count under this
        /// column.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Codigo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Descricao;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Unidade;
        /// <summary>
        /// Quantity columns use "#,##0.######", which shows up to six decimals without trailing
        /// zeros. For example, 1234.5 renders as 1,234.5, with separators taken from the current
        /// culture.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Contratada;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Pedida;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Saldo_Pedido;
        /// <summary>
        /// Percentage columns format with "{0:N1}%", so 87.25 shows as 87.3%. They have no footer
        /// summary, since summing percentages across rows would mean nothing.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Perc_Pedido;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Faturada;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Devolvida_Propria;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Devolvida_Terceiro;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Faturada_Liquida;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Saldo_Faturado;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Perc_Faturado;

        #endregion
    }
}
