/*
 * Shows one reconciliation result as a read-only DevExpress grid with one row per element of
 * resultado.Detalhes, plus an options bar docked above it. The constructor builds the designer
 * controls first, then applies the grid attributes, attaches the options bar to the view and loads
 * that user's saved layouts. CALTARIX_Carregar binds the data, and the grid itself computes the
 * footer and group totals. Column FieldNames must match the property names of the Detalhes
 * elements, or those cells stay empty.
 */
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Servicos.Contrato;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan.Servicos.Manutencao_Contratos
{
    /// <summary>
    /// Branch view of the supply reconciliation; it only displays the Detalhes of a result and
    /// keeps no state of its own.
    /// </summary>
    public class uscContrato_Apuracao_Fornecimento_Rol_Visao_Cliente_Filial : DevExpress.XtraEditors.XtraUserControl, IContrato_Apuracao_Fornecimento_Rol_Visao
    {
        /// <summary>
        /// Key under which per-user layouts of this grid are stored; must parse as a Guid or
        /// construction fails.
        /// </summary>
        private const String myGrid_Layout_ID = "E1A05193-F8D3-49FA-A183-46B94754E931";

        /// <summary>
        /// Saved layouts are loaded during construction, so Util.Logon.Usuario_Logado is read when
        /// this control is built, not when it is first shown.
        /// </summary>
        public uscContrato_Apuracao_Fornecimento_Rol_Visao_Cliente_Filial()
        {
            InitializeComponent();
            // Must follow InitializeComponent, since it configures the grid and options bar
            // created there.
            Inicializar_Componentes();
        }

        /// <summary>
        /// Runs once, after the designer has created the view and the options bar, which it
        /// configures.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Editing is off and the search panel is off, while the auto-filter row, the group
            // panel and the footer are on, so users can filter and group the data and read its
            // totals but not change it.
            ExtGridView.GridView_Atributos attrib =
                new ExtGridView.GridView_Atributos
                {
                    Editavel = DevExpress.Utils.DefaultBoolean.False,
                    Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                    Quebrar_Linha_Row = false,
                    Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                    Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                    Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                    Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                    Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                    Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                    Exibir_Checkbox_Selecao = false,
                    Exibir_Foco_Na_Selecao = true,
                    Exibir_Painel_Busca = false
                };

            // Applied after InitializeComponent, so these attributes override the designer
            // settings of the view.
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Cliente_Filial, attrib);

            // The designer leaves the controlled view null, so the options bar has no grid until
            // this assignment.
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Cliente_Filial;
            // Only the column, export, print, expand and collapse buttons are enabled; the mark,
            // unmark, edit and process buttons stay hidden, since the grid is read-only and has no
            // selection checkboxes. The last four lines set the same values the designer already
            // set.
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            // Runs after CALTARIX_GridView_Controlado is set, so saved layouts are applied to this
            // grid; changing myGrid_Layout_ID detaches every user's saved layouts for this screen.
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);
        }

        /// <summary>
        /// Replaces the whole grid content with resultado.Detalhes; totals and group sums are
        /// recomputed by the grid from the bound rows.
        /// </summary>
        public void CALTARIX_Carregar(Contrato_Apuracao_Fornecimento_Rol_Resultado resultado)
        {
            // Clearing the source first makes the grid rebind even when the same collection
            // instance is passed again, so rows added or removed inside it since the last load are
            // shown. A null resultado throws here before anything is bound.
            this.gridControl_Cliente_Filial.DataSource = null;
            // Whatever Detalhes holds is shown as is, with no filtering or sorting here; if
            // Detalhes is empty or null, the grid shows no rows.
            this.gridControl_Cliente_Filial.DataSource = resultado.Detalhes;
        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.GridControl gridControl_Cliente_Filial;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        /// <summary>
        /// Both customer-code columns are not Visible, so users only see them through the column
        /// chooser or a saved layout.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Mascara_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Mascara_Descricao;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Cliente_Filial;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Grupo;
        /// <summary>
        /// The Codigo footer counts rows, so 12 bound rows show "12 linhas".
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Unidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cliente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Filial;
        /// <summary>
        /// CNPJ, city and UF are hidden by default, like the customer-code columns.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Filial_CNPJ;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Filial_Cidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Filial_UF;
        /// <summary>
        /// Each quantity column has a footer Sum and a group Sum with format #,##0.######, so
        /// 1234.5 shows as 1,234.5 and 0.1234567 is rounded to 0.123457; the separators follow the
        /// current culture.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pedida;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Faturada;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Devolvida_Propria;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Devolvida_Terceiro;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Faturada_Liquida;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only components is disposed here; child controls in Controls are disposed by
            // base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docking follows the reverse of the add order: the panel was added last, so it takes the
        /// top 36 pixels first, and the grid fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControl_Cliente_Filial = new DevExpress.XtraGrid.GridControl();
            this.gridView_Cliente_Filial = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Grupo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Unidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cliente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Filial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Filial_CNPJ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Filial_Cidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Filial_UF = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pedida = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Faturada = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Devolvida_Propria = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Devolvida_Terceiro = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Faturada_Liquida = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Mascara_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Mascara_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Cliente_Filial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Cliente_Filial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridControl_Cliente_Filial
            // 
            this.gridControl_Cliente_Filial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Cliente_Filial.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Cliente_Filial.MainView = this.gridView_Cliente_Filial;
            this.gridControl_Cliente_Filial.Name = "gridControl_Cliente_Filial";
            this.gridControl_Cliente_Filial.Size = new System.Drawing.Size(1020, 374);
            this.gridControl_Cliente_Filial.TabIndex = 0;
            this.gridControl_Cliente_Filial.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Cliente_Filial});
            // 
            // gridView_Cliente_Filial
            // 
            this.gridView_Cliente_Filial.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Grupo,
            this.gridColumn_Codigo,
            this.gridColumn_Descricao,
            this.gridColumn_Unidade,
            this.gridColumn_Cliente,
            this.gridColumn_Filial,
            this.gridColumn_Filial_CNPJ,
            this.gridColumn_Filial_Cidade,
            this.gridColumn_Filial_UF,
            this.gridColumn_Pedida,
            this.gridColumn_Faturada,
            this.gridColumn_Devolvida_Propria,
            this.gridColumn_Devolvida_Terceiro,
            this.gridColumn_Faturada_Liquida,
            this.gridColumn_Mascara_Codigo,
            this.gridColumn_Mascara_Descricao});
            this.gridView_Cliente_Filial.GridControl = this.gridControl_Cliente_Filial;
            this.gridView_Cliente_Filial.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Pedida", this.gridColumn_Pedida, "{0:#,##0.######}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Faturada", this.gridColumn_Faturada, "{0:#,##0.######}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Devolvida_Propria", this.gridColumn_Devolvida_Propria, "{0:#,##0.######}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Devolvida_Terceiro", this.gridColumn_Devolvida_Terceiro, "{0:#,##0.######}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Faturada_Liquida", this.gridColumn_Faturada_Liquida, "{0:#,##0.######}")});
            this.gridView_Cliente_Filial.Name = "gridView_Cliente_Filial";
            this.gridView_Cliente_Filial.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_Grupo
            // 
            this.gridColumn_Grupo.Caption = "Grupo";
            this.gridColumn_Grupo.FieldName = "GridCol_Grupo";
            this.gridColumn_Grupo.Name = "gridColumn_Grupo";
            this.gridColumn_Grupo.Visible = true;
            this.gridColumn_Grupo.VisibleIndex = 0;
            this.gridColumn_Grupo.Width = 130;
            // 
            // gridColumn_Codigo
            // 
            this.gridColumn_Codigo.Caption = "Código";
            this.gridColumn_Codigo.FieldName = "GridCol_Codigo";
            this.gridColumn_Codigo.Name = "gridColumn_Codigo";
            this.gridColumn_Codigo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Codigo.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Codigo", "{0} linhas")});
            this.gridColumn_Codigo.Visible = true;
            this.gridColumn_Codigo.VisibleIndex = 1;
            this.gridColumn_Codigo.Width = 110;
            // 
            // gridColumn_Descricao
            // 
            this.gridColumn_Descricao.Caption = "Descrição";
            this.gridColumn_Descricao.FieldName = "GridCol_Descricao";
            this.gridColumn_Descricao.Name = "gridColumn_Descricao";
            this.gridColumn_Descricao.Visible = true;
            this.gridColumn_Descricao.VisibleIndex = 2;
            this.gridColumn_Descricao.Width = 260;
            // 
            // gridColumn_Unidade
            // 
            this.gridColumn_Unidade.Caption = "UN";
            this.gridColumn_Unidade.FieldName = "GridCol_Unidade";
            this.gridColumn_Unidade.Name = "gridColumn_Unidade";
            this.gridColumn_Unidade.OptionsColumn.FixedWidth = true;
            this.gridColumn_Unidade.Visible = true;
            this.gridColumn_Unidade.VisibleIndex = 3;
            this.gridColumn_Unidade.Width = 45;
            // 
            // gridColumn_Cliente
            // 
            this.gridColumn_Cliente.Caption = "Cliente";
            this.gridColumn_Cliente.FieldName = "GridCol_Cliente";
            this.gridColumn_Cliente.Name = "gridColumn_Cliente";
            this.gridColumn_Cliente.Visible = true;
            this.gridColumn_Cliente.VisibleIndex = 4;
            this.gridColumn_Cliente.Width = 260;
            // 
            // gridColumn_Filial
            // 
            this.gridColumn_Filial.Caption = "Filial";
            this.gridColumn_Filial.FieldName = "GridCol_Filial";
            this.gridColumn_Filial.Name = "gridColumn_Filial";
            this.gridColumn_Filial.Visible = true;
            this.gridColumn_Filial.VisibleIndex = 5;
            this.gridColumn_Filial.Width = 140;
            // 
            // gridColumn_Filial_CNPJ
            // 
            this.gridColumn_Filial_CNPJ.Caption = "CNPJ da Filial";
            this.gridColumn_Filial_CNPJ.FieldName = "GridCol_Filial_CNPJ";
            this.gridColumn_Filial_CNPJ.Name = "gridColumn_Filial_CNPJ";
            this.gridColumn_Filial_CNPJ.OptionsColumn.FixedWidth = true;
            this.gridColumn_Filial_CNPJ.Width = 120;
            // 
            // gridColumn_Filial_Cidade
            // 
            this.gridColumn_Filial_Cidade.Caption = "Cidade da Filial";
            this.gridColumn_Filial_Cidade.FieldName = "GridCol_Filial_Cidade";
            this.gridColumn_Filial_Cidade.Name = "gridColumn_Filial_Cidade";
            this.gridColumn_Filial_Cidade.Width = 120;
            // 
            // gridColumn_Filial_UF
            // 
            this.gridColumn_Filial_UF.Caption = "UF da Filial";
            this.gridColumn_Filial_UF.FieldName = "GridCol_Filial_UF";
            this.gridColumn_Filial_UF.Name = "gridColumn_Filial_UF";
            this.gridColumn_Filial_UF.OptionsColumn.FixedWidth = true;
            this.gridColumn_Filial_UF.Width = 45;
            // 
            // gridColumn_Pedida
            // 
            this.gridColumn_Pedida.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Pedida.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Pedida.Caption = "Pedido";
            this.gridColumn_Pedida.DisplayFormat.FormatString = "{0:#,##0.######}";
            this.gridColumn_Pedida.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Pedida.FieldName = "GridCol_Pedida";
            this.gridColumn_Pedida.Name = "gridColumn_Pedida";
            this.gridColumn_Pedida.OptionsColumn.FixedWidth = true;
            this.gridColumn_Pedida.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Pedida", "{0:#,##0.######}")});
            this.gridColumn_Pedida.Visible = true;
            this.gridColumn_Pedida.VisibleIndex = 6;
            this.gridColumn_Pedida.Width = 95;
            // 
            // gridColumn_Faturada
            // 
            this.gridColumn_Faturada.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Faturada.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Faturada.Caption = "Faturado";
            this.gridColumn_Faturada.DisplayFormat.FormatString = "{0:#,##0.######}";
            this.gridColumn_Faturada.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Faturada.FieldName = "GridCol_Faturada";
            this.gridColumn_Faturada.Name = "gridColumn_Faturada";
            this.gridColumn_Faturada.OptionsColumn.FixedWidth = true;
            this.gridColumn_Faturada.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Faturada", "{0:#,##0.######}")});
            this.gridColumn_Faturada.Visible = true;
            this.gridColumn_Faturada.VisibleIndex = 7;
            this.gridColumn_Faturada.Width = 95;
            // 
            // gridColumn_Devolvida_Propria
            // 
            this.gridColumn_Devolvida_Propria.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Devolvida_Propria.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Devolvida_Propria.Caption = "Devolvido (nota própria)";
            this.gridColumn_Devolvida_Propria.DisplayFormat.FormatString = "{0:#,##0.######}";
            this.gridColumn_Devolvida_Propria.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Devolvida_Propria.FieldName = "GridCol_Devolvida_Propria";
            this.gridColumn_Devolvida_Propria.Name = "gridColumn_Devolvida_Propria";
            this.gridColumn_Devolvida_Propria.OptionsColumn.FixedWidth = true;
            this.gridColumn_Devolvida_Propria.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Devolvida_Propria", "{0:#,##0.######}")});
            this.gridColumn_Devolvida_Propria.Visible = true;
            this.gridColumn_Devolvida_Propria.VisibleIndex = 8;
            this.gridColumn_Devolvida_Propria.Width = 95;
            // 
            // gridColumn_Devolvida_Terceiro
            // 
            this.gridColumn_Devolvida_Terceiro.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Devolvida_Terceiro.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Devolvida_Terceiro.Caption = "Devolvido (nota do cliente)";
            this.gridColumn_Devolvida_Terceiro.DisplayFormat.FormatString = "{0:#,##0.######}";
            this.gridColumn_Devolvida_Terceiro.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Devolvida_Terceiro.FieldName = "GridCol_Devolvida_Terceiro";
            this.gridColumn_Devolvida_Terceiro.Name = "gridColumn_Devolvida_Terceiro";
            this.gridColumn_Devolvida_Terceiro.OptionsColumn.FixedWidth = true;
            this.gridColumn_Devolvida_Terceiro.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Devolvida_Terceiro", "{0:#,##0.######}")});
            this.gridColumn_Devolvida_Terceiro.Visible = true;
            this.gridColumn_Devolvida_Terceiro.VisibleIndex = 9;
            this.gridColumn_Devolvida_Terceiro.Width = 95;
            // 
            // gridColumn_Faturada_Liquida
            // 
            this.gridColumn_Faturada_Liquida.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Faturada_Liquida.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Faturada_Liquida.Caption = "Faturado Considerado";
            this.gridColumn_Faturada_Liquida.DisplayFormat.FormatString = "{0:#,##0.######}";
            this.gridColumn_Faturada_Liquida.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Faturada_Liquida.FieldName = "GridCol_Faturada_Liquida";
            this.gridColumn_Faturada_Liquida.Name = "gridColumn_Faturada_Liquida";
            this.gridColumn_Faturada_Liquida.OptionsColumn.FixedWidth = true;
            this.gridColumn_Faturada_Liquida.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Faturada_Liquida", "{0:#,##0.######}")});
            this.gridColumn_Faturada_Liquida.Visible = true;
            this.gridColumn_Faturada_Liquida.VisibleIndex = 10;
            this.gridColumn_Faturada_Liquida.Width = 95;
            // 
            // gridColumn_Mascara_Codigo
            // 
            this.gridColumn_Mascara_Codigo.Caption = "Código do Cliente";
            this.gridColumn_Mascara_Codigo.FieldName = "GridCol_Mascara_Codigo";
            this.gridColumn_Mascara_Codigo.Name = "gridColumn_Mascara_Codigo";
            this.gridColumn_Mascara_Codigo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Mascara_Codigo.Width = 120;
            // 
            // gridColumn_Mascara_Descricao
            // 
            this.gridColumn_Mascara_Descricao.Caption = "Descrição do Cliente";
            this.gridColumn_Mascara_Descricao.FieldName = "GridCol_Mascara_Descricao";
            this.gridColumn_Mascara_Descricao.Name = "gridColumn_Mascara_Descricao";
            this.gridColumn_Mascara_Descricao.Width = 300;
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(1020, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 1;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(651, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // uscContrato_Apuracao_Fornecimento_Rol_Visao_Cliente_Filial
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Cliente_Filial);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscContrato_Apuracao_Fornecimento_Rol_Visao_Cliente_Filial";
            this.Size = new System.Drawing.Size(1020, 374);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Cliente_Filial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Cliente_Filial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
