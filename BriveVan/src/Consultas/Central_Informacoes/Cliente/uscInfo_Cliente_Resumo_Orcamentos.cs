/*
 * Shows a customer's quote indicators for a chosen period, a per-position grid for that period,
 * and the customer's full quote history, all read-only. The constructor builds the controls, then
 * applies the grid look and the fixed tooltips once. Each later call to Carregar runs Limpar
 * first, then binds the grid and fills the period fields through Formatar_Orcamentos and
 * Formatar_Situacao. Aplicar_Aviso then decides whether the warning shows, and Carregar_Historico
 * fills the history block. The text edits, the largest-interval tooltip and the warning's
 * visibility are state shared across loads, and Limpar resets them all before each fill.
 */
using DevExpress.Data;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;
using static BriveVan.Negocios.Comum.Cliente.Resumo_Movimentos;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BriveVan.Consultas.Central_Informacoes.Cliente
{
    /// <summary>
    /// Summary panel for a customer's quotes. Carregar is the only entry point that fills it; every
    /// call replaces the whole display for the new customer or period.
    /// </summary>
    public class uscInfo_Cliente_Resumo_Orcamentos : XtraUserControl
    {
        #region Componentes Visuais

        /// <summary>
        /// Hosts every editor, the warning label and the grid. Their positions come from the items
        /// in Root and its history group, not from the controls themselves.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl_Orcamentos;

        /// <summary>
        /// Borderless group with zero padding. Its rows start at y 0, 46 and 92, the warning at
        /// 138, the grid at 172 and the history group at 339, all within a 1100 by 420 area.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup Root;

        /// <summary>
        /// The label's text wraps and is vertically centred on the Info system colour. Visibility
        /// is toggled on layoutControlItem_Aviso, not on the label, so the whole 34-pixel row
        /// collapses when it is hidden.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControl_Aviso;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Aviso;

        /// <summary>
        /// Read-only grid bound to the list passed to Carregar. Each column reads a Col_ property
        /// by FieldName from the row objects.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl_Posicoes;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Posicoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Posicoes;

        /// <summary>
        /// Fills the rest of the first row. The four fixed items there are 180 + 250 + 220 + 190 =
        /// 840 pixels wide, so this space runs from x 840 to 1100.
        /// </summary>
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Livre;

        /// <summary>
        /// Groups the history editors at y 339 across the full 1100-pixel width, with 4-pixel
        /// padding on every side.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Historico;

        /// <summary>
        /// Takes the width left after the five history items, which end at 250 + 210 + 250 + 150 +
        /// 160 = 1020.
        /// </summary>
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Historico;

        /// <summary>
        /// The first three columns show text fields as they arrive. The next four are right-aligned
        /// numbers with footer summaries whose type and format are read from resources.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Posicao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Classificacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Convertidos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Convertido;
        /// <summary>
        /// Bound to Col_Taxa_Conversao and formatted "{0:N2} %", so a row value of 40 shows as
        /// "40.00 %". Unlike the four columns before it, it has no footer summary.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Taxa;

        /// <summary>
        /// Every editor below is ReadOnly and gets text only from Carregar or its helpers, while
        /// Limpar blanks it. The counts, rates and period values are right-aligned.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_Qtde_Orcamentos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Qtde_Orcamentos;

        private DevExpress.XtraEditors.TextEdit textEdit_Valor_Orcado;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor_Orcado;

        private DevExpress.XtraEditors.TextEdit textEdit_Ticket_Medio;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ticket_Medio;

        private DevExpress.XtraEditors.TextEdit textEdit_Dias_Ate_Pedido;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Dias_Ate_Pedido;

        private DevExpress.XtraEditors.TextEdit textEdit_Qtde_Convertidos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Qtde_Convertidos;

        private DevExpress.XtraEditors.TextEdit textEdit_Taxa_Conversao_Qtde;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Taxa_Conversao_Qtde;

        private DevExpress.XtraEditors.TextEdit textEdit_Valor_Orcado_Convertido;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor_Orcado_Convertido;

        private DevExpress.XtraEditors.TextEdit textEdit_Taxa_Conversao_Valor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Taxa_Conversao_Valor;

        private DevExpress.XtraEditors.TextEdit textEdit_Valor_Pedido_Convertido;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor_Pedido_Convertido;

        /// <summary>
        /// The four status editors are left-aligned because each holds combined "count · value"
        /// text from Formatar_Situacao.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_Aberto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Aberto;

        private DevExpress.XtraEditors.TextEdit textEdit_Fechado;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Fechado;

        private DevExpress.XtraEditors.TextEdit textEdit_Parcial;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Parcial;

        private DevExpress.XtraEditors.TextEdit textEdit_Outras;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Outras;

        private DevExpress.XtraEditors.TextEdit textEdit_Hist_Total;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Hist_Total;

        private DevExpress.XtraEditors.TextEdit textEdit_Hist_Primeiro;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Hist_Primeiro;

        private DevExpress.XtraEditors.TextEdit textEdit_Hist_Ultimo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Hist_Ultimo;

        private DevExpress.XtraEditors.TextEdit textEdit_Hist_Media;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Hist_Media;

        /// <summary>
        /// This is the only editor whose SuperTip is rebuilt on each load and removed by Limpar.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_Hist_Maior_Intervalo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Hist_Maior_Intervalo;

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Construtores

        /// <summary>
        /// InitializeComponent must run first; Inicializar_Componentes attaches grid settings and
        /// tooltips to controls created there.
        /// </summary>
        public uscInfo_Cliente_Resumo_Orcamentos()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Applies the grid look and the fixed tooltips once per instance. The largest-interval
        /// tooltip is not set here, because its text depends on each load's dates.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Sets a read-only look for the positions grid: no auto-filter row, search panel,
            // group panel or selection checkboxes. The footer stays visible, so the column
            // summaries defined in InitializeComponent can show.
            ExtGridView.GridView_Atributos objAttr = new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,

                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,

                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,

                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,

                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,

                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,

                Exibir_Painel_Busca = false
            };

            // Set outside the initializer. The effect is the same: column filtering is turned off
            // for the positions grid.
            objAttr.Permitir_Filtrar_Coluna = false;

            // Applied only to gridView_Posicoes, the single view of the grid.
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Posicoes, objAttr);
            
            // These tooltips have fixed text and are created once. Limpar never touches them, so
            // they stay attached across every reload.
            ExtSuperToolTip.CALTARIX_Criar_SuperToolTip
            (textEdit_Qtde_Orcamentos, "Orçamentos do período", null,
             "Orçamentos do cliente emitidos no período, contados pela data de emissão." + Environment.NewLine +
             "Entra só a revisão final de cada orçamento, pela data dela: revisar gera um registro novo, com outro número, e as versões superadas continuam na posição em que estavam." + Environment.NewLine +
             "Contar todas faria uma mesma negociação valer por várias.");

            // The division this tooltip describes is not done here. The field shows
            // Col_Ticket_Medio exactly as it arrives.
            ExtSuperToolTip.CALTARIX_Criar_SuperToolTip
            (textEdit_Ticket_Medio, "Ticket médio", null,
             "Valor orçado dividido pela quantidade de orçamentos do período.");

            // The text describes a median. The field shows Col_Dias_Ate_Pedido_Mediana rounded
            // with N0, or "Sem conversão" when it is null.
            ExtSuperToolTip.CALTARIX_Criar_SuperToolTip
            (textEdit_Dias_Ate_Pedido, "Dias até o pedido", null,
             "Quanto tempo a negociação costuma levar até virar pedido." + Environment.NewLine +
             "Conta os dias entre a primeira versão do orçamento e o primeiro pedido gerado, entre os orçamentos convertidos do período, e mostra a mediana: o valor do meio." + Environment.NewLine +
             "A mediana não se deixa puxar por poucas negociações muito longas, como a média.");

            ExtSuperToolTip.CALTARIX_Criar_SuperToolTip
            (textEdit_Qtde_Convertidos, "Convertidos em pedido", null,
             "Orçamentos que têm ao menos um pedido de venda apontando para eles ou para uma revisão anterior da mesma negociação." + Environment.NewLine +
             "Um orçamento pode gerar mais de um pedido; aqui ele é contado uma vez só.");

            ExtSuperToolTip.CALTARIX_Criar_SuperToolTip
            (textEdit_Valor_Pedido_Convertido, "Virou pedido de", null,
             "Total dos pedidos gerados a partir dos orçamentos convertidos." + Environment.NewLine +
             "Costuma ficar abaixo do valor orçado correspondente, porque o que fecha é o que sobrou da negociação.");

            // According to these four texts, a position flagged both parcial and fechada belongs
            // under fechado. The four status fields are therefore meant to be disjoint.
            ExtSuperToolTip.CALTARIX_Criar_SuperToolTip
            (textEdit_Aberto, "Em aberto", null,
             "Orçamentos em posição marcada como aberta no cadastro de posições.");

            ExtSuperToolTip.CALTARIX_Criar_SuperToolTip
            (textEdit_Fechado, "Fechados", null,
             "Orçamentos em posição marcada como fechada no cadastro de posições.");

            ExtSuperToolTip.CALTARIX_Criar_SuperToolTip
            (textEdit_Parcial, "Parciais", null,
             "Orçamentos em posição marcada como parcial e não marcada como fechada.");

            ExtSuperToolTip.CALTARIX_Criar_SuperToolTip
            (textEdit_Outras, "Outras posições", null,
             "Orçamentos em posição sem nenhuma das três marcações: cancelamento, perda, suspensão e o que mais estiver cadastrado." + Environment.NewLine +
             "Não existe marcação de perda no cadastro de posições, então esses casos se distinguem pelo nome da posição, no quadro abaixo.");

            // The history tooltips describe figures with no date filter, which fits Carregar
            // loading history even when no period data is given.
            ExtSuperToolTip.CALTARIX_Criar_SuperToolTip
            (textEdit_Hist_Total, "Total de orçamentos", null,
             "Todos os orçamentos do cliente, em qualquer data e filial, contando só a revisão final de cada um.");

            ExtSuperToolTip.CALTARIX_Criar_SuperToolTip
            (textEdit_Hist_Media, "Média entre orçamentos", null,
             "Média de dias entre um orçamento do cliente e o seguinte, em todo o histórico.");
        }

        /// <summary>
        /// Carrega os indicadores de orçamentos do cliente.
        /// </summary>
        /// <param name="dado">Indicadores do período selecionado.</param>
        /// <param name="posicoes">Situação de cada orçamento do período por posição.</param>
        /// <param name="historico">Visão geral da negociação com o cliente, sem recorte de data.</param>
        public void Carregar(DadoOrcamentosPeriodo dado, List<DadoOrcamentoPosicaoPeriodo> posicoes, DadoOrcamentosHistorico historico)
        {
            // Clear everything first. Several fields below are written only when a value exists
            // (HasValue, non-null data, non-zero total), so without this a previous customer's
            // numbers would stay on screen.
            Limpar();

            // Assigned even when the list is null, so the grid empties instead of keeping the
            // previous rows.
            gridControl_Posicoes.DataSource = posicoes;

            // With no period data, the period fields stay blank and the warning stays hidden. The
            // history section is still loaded independently.
            if (dado != null)
            {
                // Goes through Formatar_Orcamentos, so 1 shows "1 orçamento" and 0 shows "0
                // orçamentos".
                textEdit_Qtde_Orcamentos.Text = Formatar_Orcamentos(dado.Col_Qtde_Orcamentos);

                // C2 uses the current culture's currency symbol and separators with two decimals.
                textEdit_Valor_Orcado.Text = dado.Col_Valor_Orcado.ToString("C2");
                textEdit_Ticket_Medio.Text = dado.Col_Ticket_Medio.ToString("C2");

                // A null median means no quote in the period was converted, so the field shows
                // text instead of 0 days. A value of 12.6 is displayed as "13 dias", because N0
                // rounds.
                textEdit_Dias_Ate_Pedido.Text = dado.Col_Dias_Ate_Pedido_Mediana.HasValue ? string.Format("{0:N0} dias", dado.Col_Dias_Ate_Pedido_Mediana.Value) : "Sem conversão";

                textEdit_Qtde_Convertidos.Text = Formatar_Orcamentos(dado.Col_Qtde_Convertidos);
                // The rate comes in already as a percentage. It is formatted with N2 plus a
                // literal " %", not P2, which would multiply it by 100 again. For example, 37.5 is
                // displayed as "37.50 %" with the current culture's decimal separator.
                textEdit_Taxa_Conversao_Qtde.Text = string.Format("{0:N2} %", dado.Col_Taxa_Conversao_Qtde);

                // Shows the quoted value of the converted quotes. The order value that resulted
                // goes in textEdit_Valor_Pedido_Convertido.
                textEdit_Valor_Orcado_Convertido.Text = dado.Col_Valor_Orcado_Convertido.ToString("C2");
                // Same N2 plus literal " %" pattern as the quantity rate, so the value must
                // already be a percentage.
                textEdit_Taxa_Conversao_Valor.Text = string.Format("{0:N2} %", dado.Col_Taxa_Conversao_Valor);

                textEdit_Valor_Pedido_Convertido.Text = dado.Col_Valor_Pedido_Convertido.ToString("C2");

                // Each status shows count and value together, or "Nenhum" when the count is zero.
                textEdit_Aberto.Text = Formatar_Situacao(dado.Col_Qtde_Aberto, dado.Col_Valor_Aberto);
                // For example, a count of 3 with a value of 1500 shows "3 orçamentos  ·  "
                // followed by 1500 in currency.
                textEdit_Fechado.Text = Formatar_Situacao(dado.Col_Qtde_Fechado, dado.Col_Valor_Fechado);
                textEdit_Parcial.Text = Formatar_Situacao(dado.Col_Qtde_Parcial, dado.Col_Valor_Parcial);
                textEdit_Outras.Text = Formatar_Situacao(dado.Col_Qtde_Outras, dado.Col_Valor_Outras);

                // Runs only inside the non-null branch, because it reads the link-reliability
                // flags from the period data.
                Aplicar_Aviso(dado);
            }

            // History is loaded with or without period data.
            if (historico != null) Carregar_Historico(historico);
        }

        /// <summary>
        /// Fills the full-history block. When the total is zero, only the total field gets text;
        /// the other fields keep the blanks set by Limpar.
        /// </summary>
        private void Carregar_Historico(DadoOrcamentosHistorico historico)
        {
            // A zero total skips every other history field, leaving them blank and without the
            // interval tooltip.
            if (historico.Col_Qtde_Total == 0)
            {
                textEdit_Hist_Total.Text = "Nenhum orçamento";
            }
            else
            {
                // Count and value are separated by a middle dot. For example, 12 quotes worth
                // 3400.5 show as "12 orçamentos  ·  " followed by 3400.5 in the current culture's
                // currency.
                textEdit_Hist_Total.Text = string.Format("{0}  ·  {1:C2}", Formatar_Orcamentos(historico.Col_Qtde_Total), historico.Col_Valor_Total);

                // "/" in a custom date format is the current culture's date separator, so the
                // shown separator can differ from a slash.
                if (historico.Col_Data_Primeiro.HasValue) textEdit_Hist_Primeiro.Text = string.Format("{0:dd/MM/yyyy}  ·  {1:C2}", historico.Col_Data_Primeiro.Value, historico.Col_Valor_Primeiro);
                // Days since the last quote appear in parentheses after its date. A null date
                // leaves the field blank, not "N/A".
                if (historico.Col_Data_Ultimo.HasValue) textEdit_Hist_Ultimo.Text = string.Format("{0:dd/MM/yyyy} ({1:N0} dias)  ·  {2:C2}", historico.Col_Data_Ultimo.Value, historico.Col_Dias_Desde_Ultimo, historico.Col_Valor_Ultimo);

                // A null average shows "N/A", while the first and last fields stay blank in the
                // same situation.
                textEdit_Hist_Media.Text = historico.Col_Media_Dias_Entre.HasValue ? string.Format("{0:N0} dias", historico.Col_Media_Dias_Entre.Value) : "N/A";

                // The tooltip is created only inside this branch. Because Limpar removed the
                // previous one, a customer with no interval gets no tooltip.
                if (historico.Col_Maior_Intervalo_Dias.HasValue)
                {
                    // The start and end dates are shown only in the tooltip, not in the field.
                    textEdit_Hist_Maior_Intervalo.Text = string.Format("{0:N0} dias", historico.Col_Maior_Intervalo_Dias.Value);

                    ExtSuperToolTip.CALTARIX_Criar_SuperToolTip
                    (textEdit_Hist_Maior_Intervalo, "Maior intervalo sem orçar", null,
                     string.Format("De {0:dd/MM/yyyy} até {1:dd/MM/yyyy}.", historico.Col_Maior_Intervalo_Inicio, historico.Col_Maior_Intervalo_Fim) + Environment.NewLine +
                     "Havendo empate, vale o intervalo mais recente.");
                }
                else
                {
                    // "N/A" rather than blank, matching the average field's null case.
                    textEdit_Hist_Maior_Intervalo.Text = "N/A";
                }
            }
        }

        /// <summary>
        /// Shows the warning only when the quote-to-order link is flagged unreliable. The text
        /// depends on whether a cut-off date exists.
        /// </summary>
        private void Aplicar_Aviso(DadoOrcamentosPeriodo dado)
        {
            // Sets Never explicitly even though Limpar already did, so the result does not depend
            // on Limpar having run.
            if (dado.Col_Vinculo_Confiavel)
            {
                layoutControlItem_Aviso.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            else
            {
                // Always shows the row. Because the text wraps inside a 34-pixel-high item, long
                // messages depend on that wrap.
                layoutControlItem_Aviso.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                // With a cut-off date, conversion is understated only for earlier quotes. Without
                // one, the message says no order stores the link at all.
                if (dado.Col_Data_Corte_Vinculo.HasValue)
                {
                    labelControl_Aviso.Text = string.Format("O vínculo entre o pedido e o orçamento que o originou passou a ser gravado em {0:dd/MM/yyyy}. ", dado.Col_Data_Corte_Vinculo.Value) +
                                              "Orçamentos anteriores a essa data não têm como ser apurados como convertidos, então a conversão do período está subestimada. " +
                                              "Para esses períodos, a leitura possível é a posição de cada orçamento, no quadro abaixo.";
                }
                else
                {
                    labelControl_Aviso.Text = "Nenhum pedido desta base guarda o vínculo com o orçamento que o originou, recurso das versões mais recentes. " +
                                              "Sem ele não há como apurar conversão, e a leitura possível é a posição de cada orçamento, no quadro abaixo.";
                }
            }
        }

        /// <summary>
        /// Singular only for exactly 1. Zero and negative counts get the plural, so 0 shows as "0
        /// orçamentos".
        /// </summary>
        private string Formatar_Orcamentos(Int32 iQtde)
        {
            // N0 adds group separators with no decimals, so 1234 shows as "1,234 orçamentos" or
            // "1.234 orçamentos" depending on culture.
            return string.Format("{0:N0} {1}", iQtde, iQtde == 1 ? "orçamento" : "orçamentos");
        }

        /// <summary>
        /// Builds the status text by reusing Formatar_Orcamentos for singular or plural. For
        /// example, 1 and 250 give "1 orçamento  ·  " followed by 250 in currency.
        /// </summary>
        private string Formatar_Situacao(Int32 iQtde, Decimal dValor)
        {
            // Zero yields "Nenhum" regardless of the value passed, so a non-zero value with a zero
            // count is never shown.
            if (iQtde == 0) return "Nenhum";

            return string.Format("{0}  ·  {1:C2}", Formatar_Orcamentos(iQtde), dValor);
        }

        /// <summary>
        /// Resets every editor's text, the interval tooltip and the warning. It leaves the grid's
        /// DataSource and the fixed tooltips alone, because Carregar reassigns the grid right after
        /// this call.
        /// </summary>
        private void Limpar()
        {
            textEdit_Qtde_Orcamentos.Text = string.Empty;

            textEdit_Valor_Orcado.Text = string.Empty;
            textEdit_Ticket_Medio.Text = string.Empty;
            textEdit_Dias_Ate_Pedido.Text = string.Empty;

            textEdit_Qtde_Convertidos.Text = string.Empty;
            textEdit_Taxa_Conversao_Qtde.Text = string.Empty;

            textEdit_Valor_Orcado_Convertido.Text = string.Empty;
            textEdit_Taxa_Conversao_Valor.Text = string.Empty;

            textEdit_Valor_Pedido_Convertido.Text = string.Empty;

            textEdit_Aberto.Text = string.Empty;
            textEdit_Fechado.Text = string.Empty;
            textEdit_Parcial.Text = string.Empty;
            textEdit_Outras.Text = string.Empty;

            textEdit_Hist_Total.Text = string.Empty;
            textEdit_Hist_Primeiro.Text = string.Empty;
            textEdit_Hist_Ultimo.Text = string.Empty;
            textEdit_Hist_Media.Text = string.Empty;
            textEdit_Hist_Maior_Intervalo.Text = string.Empty;

            // The largest-interval tooltip is created only when an interval exists. If it were not
            // dropped here, the previous customer's dates would still appear on hover.
            textEdit_Hist_Maior_Intervalo.SuperTip = null;

            // The warning stays hidden by default. Only Aplicar_Aviso shows it, and that runs only
            // when period data is present.
            layoutControlItem_Aviso.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            labelControl_Aviso.Text = string.Empty;
        }

        #endregion

        #region Designer

        /// <summary>
        /// Disposes the designer container before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes components only when called from Dispose() and the container exists, then
            // always lets the base control release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, then brackets configuration with BeginInit/EndInit and
        /// SuspendLayout/ResumeLayout so the layout is computed once at the end. Captions, column
        /// summaries, fonts and sizes come from the resource manager. Most items have equal MinSize
        /// and MaxSize under Custom constraints, which fixes their width. The warning item's
        /// MaxSize width of 0 leaves its width unrestricted.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscInfo_Cliente_Resumo_Orcamentos));
            this.layoutControl_Orcamentos = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl_Aviso = new DevExpress.XtraEditors.LabelControl();
            this.gridControl_Posicoes = new DevExpress.XtraGrid.GridControl();
            this.gridView_Posicoes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Posicao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Classificacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Convertidos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Convertido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Taxa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.textEdit_Qtde_Orcamentos = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Valor_Orcado = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Ticket_Medio = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Dias_Ate_Pedido = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Qtde_Convertidos = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Taxa_Conversao_Qtde = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Valor_Orcado_Convertido = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Taxa_Conversao_Valor = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Valor_Pedido_Convertido = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Aberto = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Fechado = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Parcial = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Outras = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Hist_Total = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Hist_Primeiro = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Hist_Ultimo = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Hist_Media = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Hist_Maior_Intervalo = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Qtde_Orcamentos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Valor_Orcado = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Ticket_Medio = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Dias_Ate_Pedido = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Qtde_Convertidos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Taxa_Conversao_Qtde = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Valor_Orcado_Convertido = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Taxa_Conversao_Valor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Valor_Pedido_Convertido = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Aberto = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Fechado = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Parcial = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Outras = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Livre = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Aviso = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Posicoes = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Historico = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Hist_Total = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Hist_Primeiro = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Hist_Ultimo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Hist_Media = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Hist_Maior_Intervalo = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Historico = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Orcamentos)).BeginInit();
            this.layoutControl_Orcamentos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Posicoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Posicoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Orcamentos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Orcado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ticket_Medio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Dias_Ate_Pedido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Convertidos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Taxa_Conversao_Qtde.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Orcado_Convertido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Taxa_Conversao_Valor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Pedido_Convertido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Aberto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Fechado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Parcial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Outras.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Hist_Total.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Hist_Primeiro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Hist_Ultimo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Hist_Media.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Hist_Maior_Intervalo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Orcamentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Orcado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ticket_Medio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Dias_Ate_Pedido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Convertidos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Taxa_Conversao_Qtde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Orcado_Convertido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Taxa_Conversao_Valor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Pedido_Convertido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aberto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fechado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Parcial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Outras)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Livre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aviso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Posicoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Historico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Hist_Total)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Hist_Primeiro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Hist_Ultimo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Hist_Media)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Hist_Maior_Intervalo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Historico)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Orcamentos
            // 
            this.layoutControl_Orcamentos.Controls.Add(this.labelControl_Aviso);
            this.layoutControl_Orcamentos.Controls.Add(this.gridControl_Posicoes);
            this.layoutControl_Orcamentos.Controls.Add(this.textEdit_Qtde_Orcamentos);
            this.layoutControl_Orcamentos.Controls.Add(this.textEdit_Valor_Orcado);
            this.layoutControl_Orcamentos.Controls.Add(this.textEdit_Ticket_Medio);
            this.layoutControl_Orcamentos.Controls.Add(this.textEdit_Dias_Ate_Pedido);
            this.layoutControl_Orcamentos.Controls.Add(this.textEdit_Qtde_Convertidos);
            this.layoutControl_Orcamentos.Controls.Add(this.textEdit_Taxa_Conversao_Qtde);
            this.layoutControl_Orcamentos.Controls.Add(this.textEdit_Valor_Orcado_Convertido);
            this.layoutControl_Orcamentos.Controls.Add(this.textEdit_Taxa_Conversao_Valor);
            this.layoutControl_Orcamentos.Controls.Add(this.textEdit_Valor_Pedido_Convertido);
            this.layoutControl_Orcamentos.Controls.Add(this.textEdit_Aberto);
            this.layoutControl_Orcamentos.Controls.Add(this.textEdit_Fechado);
            this.layoutControl_Orcamentos.Controls.Add(this.textEdit_Parcial);
            this.layoutControl_Orcamentos.Controls.Add(this.textEdit_Outras);
            this.layoutControl_Orcamentos.Controls.Add(this.textEdit_Hist_Total);
            this.layoutControl_Orcamentos.Controls.Add(this.textEdit_Hist_Primeiro);
            this.layoutControl_Orcamentos.Controls.Add(this.textEdit_Hist_Ultimo);
            this.layoutControl_Orcamentos.Controls.Add(this.textEdit_Hist_Media);
            this.layoutControl_Orcamentos.Controls.Add(this.textEdit_Hist_Maior_Intervalo);
            resources.ApplyResources(this.layoutControl_Orcamentos, "layoutControl_Orcamentos");
            this.layoutControl_Orcamentos.Name = "layoutControl_Orcamentos";
            this.layoutControl_Orcamentos.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(889, 447, 650, 400);
            this.layoutControl_Orcamentos.Root = this.Root;
            // 
            // labelControl_Aviso
            // 
            this.labelControl_Aviso.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.labelControl_Aviso.Appearance.Options.UseBackColor = true;
            this.labelControl_Aviso.Appearance.Options.UseTextOptions = true;
            this.labelControl_Aviso.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl_Aviso.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labelControl_Aviso, "labelControl_Aviso");
            this.labelControl_Aviso.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl_Aviso.Name = "labelControl_Aviso";
            this.labelControl_Aviso.StyleController = this.layoutControl_Orcamentos;
            // 
            // gridControl_Posicoes
            // 
            resources.ApplyResources(this.gridControl_Posicoes, "gridControl_Posicoes");
            this.gridControl_Posicoes.MainView = this.gridView_Posicoes;
            this.gridControl_Posicoes.Name = "gridControl_Posicoes";
            this.gridControl_Posicoes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Posicoes});
            // 
            // gridView_Posicoes
            // 
            this.gridView_Posicoes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Codigo,
            this.gridColumn_Posicao,
            this.gridColumn_Classificacao,
            this.gridColumn_Qtde,
            this.gridColumn_Valor,
            this.gridColumn_Qtde_Convertidos,
            this.gridColumn_Valor_Convertido,
            this.gridColumn_Taxa});
            this.gridView_Posicoes.GridControl = this.gridControl_Posicoes;
            this.gridView_Posicoes.Name = "gridView_Posicoes";
            this.gridView_Posicoes.OptionsView.ShowFooter = true;
            this.gridView_Posicoes.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Codigo
            // 
            resources.ApplyResources(this.gridColumn_Codigo, "gridColumn_Codigo");
            this.gridColumn_Codigo.FieldName = "Col_Codigo";
            this.gridColumn_Codigo.Name = "gridColumn_Codigo";
            this.gridColumn_Codigo.OptionsColumn.AllowEdit = false;
            // 
            // gridColumn_Posicao
            // 
            resources.ApplyResources(this.gridColumn_Posicao, "gridColumn_Posicao");
            this.gridColumn_Posicao.FieldName = "Col_Posicao";
            this.gridColumn_Posicao.Name = "gridColumn_Posicao";
            this.gridColumn_Posicao.OptionsColumn.AllowEdit = false;
            // 
            // gridColumn_Classificacao
            // 
            resources.ApplyResources(this.gridColumn_Classificacao, "gridColumn_Classificacao");
            this.gridColumn_Classificacao.FieldName = "Col_Classificacao";
            this.gridColumn_Classificacao.Name = "gridColumn_Classificacao";
            this.gridColumn_Classificacao.OptionsColumn.AllowEdit = false;
            // 
            // gridColumn_Qtde
            // 
            this.gridColumn_Qtde.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Qtde.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.gridColumn_Qtde, "gridColumn_Qtde");
            this.gridColumn_Qtde.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn_Qtde.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde.FieldName = "Col_Qtde";
            this.gridColumn_Qtde.Name = "gridColumn_Qtde";
            this.gridColumn_Qtde.OptionsColumn.AllowEdit = false;
            this.gridColumn_Qtde.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((SummaryItemType)(resources.GetObject("gridColumn_Qtde.Summary"))), resources.GetString("gridColumn_Qtde.Summary1"), resources.GetString("gridColumn_Qtde.Summary2"))});
            // 
            // gridColumn_Valor
            // 
            this.gridColumn_Valor.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.gridColumn_Valor, "gridColumn_Valor");
            this.gridColumn_Valor.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor.FieldName = "Col_Valor";
            this.gridColumn_Valor.Name = "gridColumn_Valor";
            this.gridColumn_Valor.OptionsColumn.AllowEdit = false;
            this.gridColumn_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((SummaryItemType)(resources.GetObject("gridColumn_Valor.Summary"))), resources.GetString("gridColumn_Valor.Summary1"), resources.GetString("gridColumn_Valor.Summary2"))});
            // 
            // gridColumn_Qtde_Convertidos
            // 
            this.gridColumn_Qtde_Convertidos.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Convertidos.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Convertidos.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Convertidos.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.gridColumn_Qtde_Convertidos, "gridColumn_Qtde_Convertidos");
            this.gridColumn_Qtde_Convertidos.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn_Qtde_Convertidos.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde_Convertidos.FieldName = "Col_Qtde_Convertidos";
            this.gridColumn_Qtde_Convertidos.Name = "gridColumn_Qtde_Convertidos";
            this.gridColumn_Qtde_Convertidos.OptionsColumn.AllowEdit = false;
            this.gridColumn_Qtde_Convertidos.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((SummaryItemType)(resources.GetObject("gridColumn_Qtde_Convertidos.Summary"))), resources.GetString("gridColumn_Qtde_Convertidos.Summary1"), resources.GetString("gridColumn_Qtde_Convertidos.Summary2"))});
            // 
            // gridColumn_Valor_Convertido
            // 
            this.gridColumn_Valor_Convertido.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor_Convertido.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Convertido.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_Convertido.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.gridColumn_Valor_Convertido, "gridColumn_Valor_Convertido");
            this.gridColumn_Valor_Convertido.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Valor_Convertido.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Convertido.FieldName = "Col_Valor_Convertido";
            this.gridColumn_Valor_Convertido.Name = "gridColumn_Valor_Convertido";
            this.gridColumn_Valor_Convertido.OptionsColumn.AllowEdit = false;
            this.gridColumn_Valor_Convertido.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((SummaryItemType)(resources.GetObject("gridColumn_Valor_Convertido.Summary"))), resources.GetString("gridColumn_Valor_Convertido.Summary1"), resources.GetString("gridColumn_Valor_Convertido.Summary2"))});
            // 
            // gridColumn_Taxa
            // 
            this.gridColumn_Taxa.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Taxa.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Taxa.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Taxa.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.gridColumn_Taxa, "gridColumn_Taxa");
            this.gridColumn_Taxa.DisplayFormat.FormatString = "{0:N2} %";
            this.gridColumn_Taxa.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Taxa.FieldName = "Col_Taxa_Conversao";
            this.gridColumn_Taxa.Name = "gridColumn_Taxa";
            this.gridColumn_Taxa.OptionsColumn.AllowEdit = false;
            // 
            // textEdit_Qtde_Orcamentos
            // 
            resources.ApplyResources(this.textEdit_Qtde_Orcamentos, "textEdit_Qtde_Orcamentos");
            this.textEdit_Qtde_Orcamentos.Name = "textEdit_Qtde_Orcamentos";
            this.textEdit_Qtde_Orcamentos.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textEdit_Qtde_Orcamentos.Properties.Appearance.Font")));
            this.textEdit_Qtde_Orcamentos.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Qtde_Orcamentos.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Qtde_Orcamentos.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Qtde_Orcamentos.Properties.ReadOnly = true;
            this.textEdit_Qtde_Orcamentos.StyleController = this.layoutControl_Orcamentos;
            // 
            // textEdit_Valor_Orcado
            // 
            resources.ApplyResources(this.textEdit_Valor_Orcado, "textEdit_Valor_Orcado");
            this.textEdit_Valor_Orcado.Name = "textEdit_Valor_Orcado";
            this.textEdit_Valor_Orcado.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textEdit_Valor_Orcado.Properties.Appearance.Font")));
            this.textEdit_Valor_Orcado.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Valor_Orcado.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Valor_Orcado.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Valor_Orcado.Properties.ReadOnly = true;
            this.textEdit_Valor_Orcado.StyleController = this.layoutControl_Orcamentos;
            // 
            // textEdit_Ticket_Medio
            // 
            resources.ApplyResources(this.textEdit_Ticket_Medio, "textEdit_Ticket_Medio");
            this.textEdit_Ticket_Medio.Name = "textEdit_Ticket_Medio";
            this.textEdit_Ticket_Medio.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Ticket_Medio.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Ticket_Medio.Properties.ReadOnly = true;
            this.textEdit_Ticket_Medio.StyleController = this.layoutControl_Orcamentos;
            // 
            // textEdit_Dias_Ate_Pedido
            // 
            resources.ApplyResources(this.textEdit_Dias_Ate_Pedido, "textEdit_Dias_Ate_Pedido");
            this.textEdit_Dias_Ate_Pedido.Name = "textEdit_Dias_Ate_Pedido";
            this.textEdit_Dias_Ate_Pedido.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Dias_Ate_Pedido.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Dias_Ate_Pedido.Properties.ReadOnly = true;
            this.textEdit_Dias_Ate_Pedido.StyleController = this.layoutControl_Orcamentos;
            // 
            // textEdit_Qtde_Convertidos
            // 
            resources.ApplyResources(this.textEdit_Qtde_Convertidos, "textEdit_Qtde_Convertidos");
            this.textEdit_Qtde_Convertidos.Name = "textEdit_Qtde_Convertidos";
            this.textEdit_Qtde_Convertidos.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textEdit_Qtde_Convertidos.Properties.Appearance.Font")));
            this.textEdit_Qtde_Convertidos.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Qtde_Convertidos.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Qtde_Convertidos.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Qtde_Convertidos.Properties.ReadOnly = true;
            this.textEdit_Qtde_Convertidos.StyleController = this.layoutControl_Orcamentos;
            // 
            // textEdit_Taxa_Conversao_Qtde
            // 
            resources.ApplyResources(this.textEdit_Taxa_Conversao_Qtde, "textEdit_Taxa_Conversao_Qtde");
            this.textEdit_Taxa_Conversao_Qtde.Name = "textEdit_Taxa_Conversao_Qtde";
            this.textEdit_Taxa_Conversao_Qtde.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textEdit_Taxa_Conversao_Qtde.Properties.Appearance.Font")));
            this.textEdit_Taxa_Conversao_Qtde.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Taxa_Conversao_Qtde.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Taxa_Conversao_Qtde.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Taxa_Conversao_Qtde.Properties.ReadOnly = true;
            this.textEdit_Taxa_Conversao_Qtde.StyleController = this.layoutControl_Orcamentos;
            // 
            // textEdit_Valor_Orcado_Convertido
            // 
            resources.ApplyResources(this.textEdit_Valor_Orcado_Convertido, "textEdit_Valor_Orcado_Convertido");
            this.textEdit_Valor_Orcado_Convertido.Name = "textEdit_Valor_Orcado_Convertido";
            this.textEdit_Valor_Orcado_Convertido.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Valor_Orcado_Convertido.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Valor_Orcado_Convertido.Properties.ReadOnly = true;
            this.textEdit_Valor_Orcado_Convertido.StyleController = this.layoutControl_Orcamentos;
            // 
            // textEdit_Taxa_Conversao_Valor
            // 
            resources.ApplyResources(this.textEdit_Taxa_Conversao_Valor, "textEdit_Taxa_Conversao_Valor");
            this.textEdit_Taxa_Conversao_Valor.Name = "textEdit_Taxa_Conversao_Valor";
            this.textEdit_Taxa_Conversao_Valor.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textEdit_Taxa_Conversao_Valor.Properties.Appearance.Font")));
            this.textEdit_Taxa_Conversao_Valor.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Taxa_Conversao_Valor.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Taxa_Conversao_Valor.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Taxa_Conversao_Valor.Properties.ReadOnly = true;
            this.textEdit_Taxa_Conversao_Valor.StyleController = this.layoutControl_Orcamentos;
            // 
            // textEdit_Valor_Pedido_Convertido
            // 
            resources.ApplyResources(this.textEdit_Valor_Pedido_Convertido, "textEdit_Valor_Pedido_Convertido");
            this.textEdit_Valor_Pedido_Convertido.Name = "textEdit_Valor_Pedido_Convertido";
            this.textEdit_Valor_Pedido_Convertido.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Valor_Pedido_Convertido.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Valor_Pedido_Convertido.Properties.ReadOnly = true;
            this.textEdit_Valor_Pedido_Convertido.StyleController = this.layoutControl_Orcamentos;
            // 
            // textEdit_Aberto
            // 
            resources.ApplyResources(this.textEdit_Aberto, "textEdit_Aberto");
            this.textEdit_Aberto.Name = "textEdit_Aberto";
            this.textEdit_Aberto.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Aberto.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.textEdit_Aberto.Properties.ReadOnly = true;
            this.textEdit_Aberto.StyleController = this.layoutControl_Orcamentos;
            // 
            // textEdit_Fechado
            // 
            resources.ApplyResources(this.textEdit_Fechado, "textEdit_Fechado");
            this.textEdit_Fechado.Name = "textEdit_Fechado";
            this.textEdit_Fechado.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Fechado.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.textEdit_Fechado.Properties.ReadOnly = true;
            this.textEdit_Fechado.StyleController = this.layoutControl_Orcamentos;
            // 
            // textEdit_Parcial
            // 
            resources.ApplyResources(this.textEdit_Parcial, "textEdit_Parcial");
            this.textEdit_Parcial.Name = "textEdit_Parcial";
            this.textEdit_Parcial.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Parcial.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.textEdit_Parcial.Properties.ReadOnly = true;
            this.textEdit_Parcial.StyleController = this.layoutControl_Orcamentos;
            // 
            // textEdit_Outras
            // 
            resources.ApplyResources(this.textEdit_Outras, "textEdit_Outras");
            this.textEdit_Outras.Name = "textEdit_Outras";
            this.textEdit_Outras.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Outras.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.textEdit_Outras.Properties.ReadOnly = true;
            this.textEdit_Outras.StyleController = this.layoutControl_Orcamentos;
            // 
            // textEdit_Hist_Total
            // 
            resources.ApplyResources(this.textEdit_Hist_Total, "textEdit_Hist_Total");
            this.textEdit_Hist_Total.Name = "textEdit_Hist_Total";
            this.textEdit_Hist_Total.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textEdit_Hist_Total.Properties.Appearance.Font")));
            this.textEdit_Hist_Total.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Hist_Total.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Hist_Total.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.textEdit_Hist_Total.Properties.ReadOnly = true;
            this.textEdit_Hist_Total.StyleController = this.layoutControl_Orcamentos;
            // 
            // textEdit_Hist_Primeiro
            // 
            resources.ApplyResources(this.textEdit_Hist_Primeiro, "textEdit_Hist_Primeiro");
            this.textEdit_Hist_Primeiro.Name = "textEdit_Hist_Primeiro";
            this.textEdit_Hist_Primeiro.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Hist_Primeiro.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.textEdit_Hist_Primeiro.Properties.ReadOnly = true;
            this.textEdit_Hist_Primeiro.StyleController = this.layoutControl_Orcamentos;
            // 
            // textEdit_Hist_Ultimo
            // 
            resources.ApplyResources(this.textEdit_Hist_Ultimo, "textEdit_Hist_Ultimo");
            this.textEdit_Hist_Ultimo.Name = "textEdit_Hist_Ultimo";
            this.textEdit_Hist_Ultimo.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Hist_Ultimo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.textEdit_Hist_Ultimo.Properties.ReadOnly = true;
            this.textEdit_Hist_Ultimo.StyleController = this.layoutControl_Orcamentos;
            // 
            // textEdit_Hist_Media
            // 
            resources.ApplyResources(this.textEdit_Hist_Media, "textEdit_Hist_Media");
            this.textEdit_Hist_Media.Name = "textEdit_Hist_Media";
            this.textEdit_Hist_Media.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Hist_Media.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Hist_Media.Properties.ReadOnly = true;
            this.textEdit_Hist_Media.StyleController = this.layoutControl_Orcamentos;
            // 
            // textEdit_Hist_Maior_Intervalo
            // 
            resources.ApplyResources(this.textEdit_Hist_Maior_Intervalo, "textEdit_Hist_Maior_Intervalo");
            this.textEdit_Hist_Maior_Intervalo.Name = "textEdit_Hist_Maior_Intervalo";
            this.textEdit_Hist_Maior_Intervalo.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Hist_Maior_Intervalo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Hist_Maior_Intervalo.Properties.ReadOnly = true;
            this.textEdit_Hist_Maior_Intervalo.StyleController = this.layoutControl_Orcamentos;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Qtde_Orcamentos,
            this.layoutControlItem_Valor_Orcado,
            this.layoutControlItem_Ticket_Medio,
            this.layoutControlItem_Dias_Ate_Pedido,
            this.layoutControlItem_Qtde_Convertidos,
            this.layoutControlItem_Taxa_Conversao_Qtde,
            this.layoutControlItem_Valor_Orcado_Convertido,
            this.layoutControlItem_Taxa_Conversao_Valor,
            this.layoutControlItem_Valor_Pedido_Convertido,
            this.layoutControlItem_Aberto,
            this.layoutControlItem_Fechado,
            this.layoutControlItem_Parcial,
            this.layoutControlItem_Outras,
            this.emptySpaceItem_Livre,
            this.layoutControlItem_Aviso,
            this.layoutControlItem_Posicoes,
            this.layoutControlGroup_Historico});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1100, 420);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Qtde_Orcamentos
            // 
            this.layoutControlItem_Qtde_Orcamentos.Control = this.textEdit_Qtde_Orcamentos;
            this.layoutControlItem_Qtde_Orcamentos.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Qtde_Orcamentos.MaxSize = new System.Drawing.Size(180, 46);
            this.layoutControlItem_Qtde_Orcamentos.MinSize = new System.Drawing.Size(180, 46);
            this.layoutControlItem_Qtde_Orcamentos.Name = "layoutControlItem_Qtde_Orcamentos";
            this.layoutControlItem_Qtde_Orcamentos.Size = new System.Drawing.Size(180, 46);
            this.layoutControlItem_Qtde_Orcamentos.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem_Qtde_Orcamentos, "layoutControlItem_Qtde_Orcamentos");
            this.layoutControlItem_Qtde_Orcamentos.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Qtde_Orcamentos.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Qtde_Orcamentos.TextSize = new System.Drawing.Size(62, 13);
            this.layoutControlItem_Qtde_Orcamentos.TextToControlDistance = 5;
            // 
            // layoutControlItem_Valor_Orcado
            // 
            this.layoutControlItem_Valor_Orcado.Control = this.textEdit_Valor_Orcado;
            this.layoutControlItem_Valor_Orcado.Location = new System.Drawing.Point(180, 0);
            this.layoutControlItem_Valor_Orcado.MaxSize = new System.Drawing.Size(250, 46);
            this.layoutControlItem_Valor_Orcado.MinSize = new System.Drawing.Size(250, 46);
            this.layoutControlItem_Valor_Orcado.Name = "layoutControlItem_Valor_Orcado";
            this.layoutControlItem_Valor_Orcado.Size = new System.Drawing.Size(250, 46);
            this.layoutControlItem_Valor_Orcado.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem_Valor_Orcado, "layoutControlItem_Valor_Orcado");
            this.layoutControlItem_Valor_Orcado.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Valor_Orcado.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Valor_Orcado.TextSize = new System.Drawing.Size(64, 13);
            this.layoutControlItem_Valor_Orcado.TextToControlDistance = 5;
            // 
            // layoutControlItem_Ticket_Medio
            // 
            this.layoutControlItem_Ticket_Medio.Control = this.textEdit_Ticket_Medio;
            this.layoutControlItem_Ticket_Medio.Location = new System.Drawing.Point(430, 0);
            this.layoutControlItem_Ticket_Medio.MaxSize = new System.Drawing.Size(220, 46);
            this.layoutControlItem_Ticket_Medio.MinSize = new System.Drawing.Size(220, 46);
            this.layoutControlItem_Ticket_Medio.Name = "layoutControlItem_Ticket_Medio";
            this.layoutControlItem_Ticket_Medio.Size = new System.Drawing.Size(220, 46);
            this.layoutControlItem_Ticket_Medio.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem_Ticket_Medio, "layoutControlItem_Ticket_Medio");
            this.layoutControlItem_Ticket_Medio.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Ticket_Medio.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Ticket_Medio.TextSize = new System.Drawing.Size(63, 13);
            this.layoutControlItem_Ticket_Medio.TextToControlDistance = 5;
            // 
            // layoutControlItem_Dias_Ate_Pedido
            // 
            this.layoutControlItem_Dias_Ate_Pedido.Control = this.textEdit_Dias_Ate_Pedido;
            this.layoutControlItem_Dias_Ate_Pedido.Location = new System.Drawing.Point(650, 0);
            this.layoutControlItem_Dias_Ate_Pedido.MaxSize = new System.Drawing.Size(190, 46);
            this.layoutControlItem_Dias_Ate_Pedido.MinSize = new System.Drawing.Size(190, 46);
            this.layoutControlItem_Dias_Ate_Pedido.Name = "layoutControlItem_Dias_Ate_Pedido";
            this.layoutControlItem_Dias_Ate_Pedido.Size = new System.Drawing.Size(190, 46);
            this.layoutControlItem_Dias_Ate_Pedido.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem_Dias_Ate_Pedido, "layoutControlItem_Dias_Ate_Pedido");
            this.layoutControlItem_Dias_Ate_Pedido.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Dias_Ate_Pedido.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Dias_Ate_Pedido.TextSize = new System.Drawing.Size(87, 13);
            this.layoutControlItem_Dias_Ate_Pedido.TextToControlDistance = 5;
            // 
            // layoutControlItem_Qtde_Convertidos
            // 
            this.layoutControlItem_Qtde_Convertidos.Control = this.textEdit_Qtde_Convertidos;
            this.layoutControlItem_Qtde_Convertidos.Location = new System.Drawing.Point(0, 46);
            this.layoutControlItem_Qtde_Convertidos.MaxSize = new System.Drawing.Size(210, 46);
            this.layoutControlItem_Qtde_Convertidos.MinSize = new System.Drawing.Size(210, 46);
            this.layoutControlItem_Qtde_Convertidos.Name = "layoutControlItem_Qtde_Convertidos";
            this.layoutControlItem_Qtde_Convertidos.Size = new System.Drawing.Size(210, 46);
            this.layoutControlItem_Qtde_Convertidos.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem_Qtde_Convertidos, "layoutControlItem_Qtde_Convertidos");
            this.layoutControlItem_Qtde_Convertidos.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Qtde_Convertidos.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Qtde_Convertidos.TextSize = new System.Drawing.Size(114, 13);
            this.layoutControlItem_Qtde_Convertidos.TextToControlDistance = 5;
            // 
            // layoutControlItem_Taxa_Conversao_Qtde
            // 
            this.layoutControlItem_Taxa_Conversao_Qtde.Control = this.textEdit_Taxa_Conversao_Qtde;
            this.layoutControlItem_Taxa_Conversao_Qtde.Location = new System.Drawing.Point(210, 46);
            this.layoutControlItem_Taxa_Conversao_Qtde.MaxSize = new System.Drawing.Size(200, 46);
            this.layoutControlItem_Taxa_Conversao_Qtde.MinSize = new System.Drawing.Size(200, 46);
            this.layoutControlItem_Taxa_Conversao_Qtde.Name = "layoutControlItem_Taxa_Conversao_Qtde";
            this.layoutControlItem_Taxa_Conversao_Qtde.Size = new System.Drawing.Size(200, 46);
            this.layoutControlItem_Taxa_Conversao_Qtde.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem_Taxa_Conversao_Qtde, "layoutControlItem_Taxa_Conversao_Qtde");
            this.layoutControlItem_Taxa_Conversao_Qtde.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Taxa_Conversao_Qtde.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Taxa_Conversao_Qtde.TextSize = new System.Drawing.Size(104, 13);
            this.layoutControlItem_Taxa_Conversao_Qtde.TextToControlDistance = 5;
            // 
            // layoutControlItem_Valor_Orcado_Convertido
            // 
            this.layoutControlItem_Valor_Orcado_Convertido.Control = this.textEdit_Valor_Orcado_Convertido;
            this.layoutControlItem_Valor_Orcado_Convertido.Location = new System.Drawing.Point(410, 46);
            this.layoutControlItem_Valor_Orcado_Convertido.MaxSize = new System.Drawing.Size(270, 46);
            this.layoutControlItem_Valor_Orcado_Convertido.MinSize = new System.Drawing.Size(270, 46);
            this.layoutControlItem_Valor_Orcado_Convertido.Name = "layoutControlItem_Valor_Orcado_Convertido";
            this.layoutControlItem_Valor_Orcado_Convertido.Size = new System.Drawing.Size(270, 46);
            this.layoutControlItem_Valor_Orcado_Convertido.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem_Valor_Orcado_Convertido, "layoutControlItem_Valor_Orcado_Convertido");
            this.layoutControlItem_Valor_Orcado_Convertido.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Valor_Orcado_Convertido.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Valor_Orcado_Convertido.TextSize = new System.Drawing.Size(118, 13);
            this.layoutControlItem_Valor_Orcado_Convertido.TextToControlDistance = 5;
            // 
            // layoutControlItem_Taxa_Conversao_Valor
            // 
            this.layoutControlItem_Taxa_Conversao_Valor.Control = this.textEdit_Taxa_Conversao_Valor;
            this.layoutControlItem_Taxa_Conversao_Valor.Location = new System.Drawing.Point(680, 46);
            this.layoutControlItem_Taxa_Conversao_Valor.MaxSize = new System.Drawing.Size(190, 46);
            this.layoutControlItem_Taxa_Conversao_Valor.MinSize = new System.Drawing.Size(190, 46);
            this.layoutControlItem_Taxa_Conversao_Valor.Name = "layoutControlItem_Taxa_Conversao_Valor";
            this.layoutControlItem_Taxa_Conversao_Valor.Size = new System.Drawing.Size(190, 46);
            this.layoutControlItem_Taxa_Conversao_Valor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem_Taxa_Conversao_Valor, "layoutControlItem_Taxa_Conversao_Valor");
            this.layoutControlItem_Taxa_Conversao_Valor.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Taxa_Conversao_Valor.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Taxa_Conversao_Valor.TextSize = new System.Drawing.Size(74, 13);
            this.layoutControlItem_Taxa_Conversao_Valor.TextToControlDistance = 5;
            // 
            // layoutControlItem_Valor_Pedido_Convertido
            // 
            this.layoutControlItem_Valor_Pedido_Convertido.Control = this.textEdit_Valor_Pedido_Convertido;
            this.layoutControlItem_Valor_Pedido_Convertido.Location = new System.Drawing.Point(870, 46);
            this.layoutControlItem_Valor_Pedido_Convertido.MaxSize = new System.Drawing.Size(230, 46);
            this.layoutControlItem_Valor_Pedido_Convertido.MinSize = new System.Drawing.Size(230, 46);
            this.layoutControlItem_Valor_Pedido_Convertido.Name = "layoutControlItem_Valor_Pedido_Convertido";
            this.layoutControlItem_Valor_Pedido_Convertido.Size = new System.Drawing.Size(230, 46);
            this.layoutControlItem_Valor_Pedido_Convertido.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem_Valor_Pedido_Convertido, "layoutControlItem_Valor_Pedido_Convertido");
            this.layoutControlItem_Valor_Pedido_Convertido.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Valor_Pedido_Convertido.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Valor_Pedido_Convertido.TextSize = new System.Drawing.Size(78, 13);
            this.layoutControlItem_Valor_Pedido_Convertido.TextToControlDistance = 5;
            // 
            // layoutControlItem_Aberto
            // 
            this.layoutControlItem_Aberto.Control = this.textEdit_Aberto;
            this.layoutControlItem_Aberto.Location = new System.Drawing.Point(0, 92);
            this.layoutControlItem_Aberto.MaxSize = new System.Drawing.Size(275, 46);
            this.layoutControlItem_Aberto.MinSize = new System.Drawing.Size(275, 46);
            this.layoutControlItem_Aberto.Name = "layoutControlItem_Aberto";
            this.layoutControlItem_Aberto.Size = new System.Drawing.Size(275, 46);
            this.layoutControlItem_Aberto.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem_Aberto, "layoutControlItem_Aberto");
            this.layoutControlItem_Aberto.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Aberto.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Aberto.TextSize = new System.Drawing.Size(53, 13);
            this.layoutControlItem_Aberto.TextToControlDistance = 5;
            // 
            // layoutControlItem_Fechado
            // 
            this.layoutControlItem_Fechado.Control = this.textEdit_Fechado;
            this.layoutControlItem_Fechado.Location = new System.Drawing.Point(275, 92);
            this.layoutControlItem_Fechado.MaxSize = new System.Drawing.Size(275, 46);
            this.layoutControlItem_Fechado.MinSize = new System.Drawing.Size(275, 46);
            this.layoutControlItem_Fechado.Name = "layoutControlItem_Fechado";
            this.layoutControlItem_Fechado.Size = new System.Drawing.Size(275, 46);
            this.layoutControlItem_Fechado.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem_Fechado, "layoutControlItem_Fechado");
            this.layoutControlItem_Fechado.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Fechado.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Fechado.TextSize = new System.Drawing.Size(50, 13);
            this.layoutControlItem_Fechado.TextToControlDistance = 5;
            // 
            // layoutControlItem_Parcial
            // 
            this.layoutControlItem_Parcial.Control = this.textEdit_Parcial;
            this.layoutControlItem_Parcial.Location = new System.Drawing.Point(550, 92);
            this.layoutControlItem_Parcial.MaxSize = new System.Drawing.Size(275, 46);
            this.layoutControlItem_Parcial.MinSize = new System.Drawing.Size(275, 46);
            this.layoutControlItem_Parcial.Name = "layoutControlItem_Parcial";
            this.layoutControlItem_Parcial.Size = new System.Drawing.Size(275, 46);
            this.layoutControlItem_Parcial.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem_Parcial, "layoutControlItem_Parcial");
            this.layoutControlItem_Parcial.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Parcial.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Parcial.TextSize = new System.Drawing.Size(40, 13);
            this.layoutControlItem_Parcial.TextToControlDistance = 5;
            // 
            // layoutControlItem_Outras
            // 
            this.layoutControlItem_Outras.Control = this.textEdit_Outras;
            this.layoutControlItem_Outras.Location = new System.Drawing.Point(825, 92);
            this.layoutControlItem_Outras.MaxSize = new System.Drawing.Size(275, 46);
            this.layoutControlItem_Outras.MinSize = new System.Drawing.Size(275, 46);
            this.layoutControlItem_Outras.Name = "layoutControlItem_Outras";
            this.layoutControlItem_Outras.Size = new System.Drawing.Size(275, 46);
            this.layoutControlItem_Outras.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem_Outras, "layoutControlItem_Outras");
            this.layoutControlItem_Outras.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Outras.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Outras.TextSize = new System.Drawing.Size(81, 13);
            this.layoutControlItem_Outras.TextToControlDistance = 5;
            // 
            // emptySpaceItem_Livre
            // 
            this.emptySpaceItem_Livre.Location = new System.Drawing.Point(840, 0);
            this.emptySpaceItem_Livre.Name = "emptySpaceItem_Livre";
            this.emptySpaceItem_Livre.Size = new System.Drawing.Size(260, 46);
            // 
            // layoutControlItem_Aviso
            // 
            this.layoutControlItem_Aviso.Control = this.labelControl_Aviso;
            this.layoutControlItem_Aviso.Location = new System.Drawing.Point(0, 138);
            this.layoutControlItem_Aviso.MaxSize = new System.Drawing.Size(0, 34);
            this.layoutControlItem_Aviso.MinSize = new System.Drawing.Size(104, 34);
            this.layoutControlItem_Aviso.Name = "layoutControlItem_Aviso";
            this.layoutControlItem_Aviso.Size = new System.Drawing.Size(1100, 34);
            this.layoutControlItem_Aviso.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Aviso.TextVisible = false;
            // 
            // layoutControlItem_Posicoes
            // 
            this.layoutControlItem_Posicoes.Control = this.gridControl_Posicoes;
            this.layoutControlItem_Posicoes.Location = new System.Drawing.Point(0, 172);
            this.layoutControlItem_Posicoes.Name = "layoutControlItem_Posicoes";
            this.layoutControlItem_Posicoes.Size = new System.Drawing.Size(1100, 167);
            this.layoutControlItem_Posicoes.TextVisible = false;
            // 
            // layoutControlGroup_Historico
            // 
            this.layoutControlGroup_Historico.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Hist_Total,
            this.layoutControlItem_Hist_Primeiro,
            this.layoutControlItem_Hist_Ultimo,
            this.layoutControlItem_Hist_Media,
            this.layoutControlItem_Hist_Maior_Intervalo,
            this.emptySpaceItem_Historico});
            this.layoutControlGroup_Historico.Location = new System.Drawing.Point(0, 339);
            this.layoutControlGroup_Historico.Name = "layoutControlGroup_Historico";
            this.layoutControlGroup_Historico.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlGroup_Historico.Size = new System.Drawing.Size(1100, 81);
            resources.ApplyResources(this.layoutControlGroup_Historico, "layoutControlGroup_Historico");
            // 
            // layoutControlItem_Hist_Total
            // 
            this.layoutControlItem_Hist_Total.Control = this.textEdit_Hist_Total;
            this.layoutControlItem_Hist_Total.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Hist_Total.MaxSize = new System.Drawing.Size(250, 46);
            this.layoutControlItem_Hist_Total.MinSize = new System.Drawing.Size(250, 46);
            this.layoutControlItem_Hist_Total.Name = "layoutControlItem_Hist_Total";
            this.layoutControlItem_Hist_Total.Size = new System.Drawing.Size(250, 46);
            this.layoutControlItem_Hist_Total.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem_Hist_Total, "layoutControlItem_Hist_Total");
            this.layoutControlItem_Hist_Total.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Hist_Total.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Hist_Total.TextSize = new System.Drawing.Size(102, 13);
            this.layoutControlItem_Hist_Total.TextToControlDistance = 5;
            // 
            // layoutControlItem_Hist_Primeiro
            // 
            this.layoutControlItem_Hist_Primeiro.Control = this.textEdit_Hist_Primeiro;
            this.layoutControlItem_Hist_Primeiro.Location = new System.Drawing.Point(250, 0);
            this.layoutControlItem_Hist_Primeiro.MaxSize = new System.Drawing.Size(210, 46);
            this.layoutControlItem_Hist_Primeiro.MinSize = new System.Drawing.Size(210, 46);
            this.layoutControlItem_Hist_Primeiro.Name = "layoutControlItem_Hist_Primeiro";
            this.layoutControlItem_Hist_Primeiro.Size = new System.Drawing.Size(210, 46);
            this.layoutControlItem_Hist_Primeiro.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem_Hist_Primeiro, "layoutControlItem_Hist_Primeiro");
            this.layoutControlItem_Hist_Primeiro.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Hist_Primeiro.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Hist_Primeiro.TextSize = new System.Drawing.Size(96, 13);
            this.layoutControlItem_Hist_Primeiro.TextToControlDistance = 5;
            // 
            // layoutControlItem_Hist_Ultimo
            // 
            this.layoutControlItem_Hist_Ultimo.Control = this.textEdit_Hist_Ultimo;
            this.layoutControlItem_Hist_Ultimo.Location = new System.Drawing.Point(460, 0);
            this.layoutControlItem_Hist_Ultimo.MaxSize = new System.Drawing.Size(250, 46);
            this.layoutControlItem_Hist_Ultimo.MinSize = new System.Drawing.Size(250, 46);
            this.layoutControlItem_Hist_Ultimo.Name = "layoutControlItem_Hist_Ultimo";
            this.layoutControlItem_Hist_Ultimo.Size = new System.Drawing.Size(250, 46);
            this.layoutControlItem_Hist_Ultimo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem_Hist_Ultimo, "layoutControlItem_Hist_Ultimo");
            this.layoutControlItem_Hist_Ultimo.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Hist_Ultimo.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Hist_Ultimo.TextSize = new System.Drawing.Size(87, 13);
            this.layoutControlItem_Hist_Ultimo.TextToControlDistance = 5;
            // 
            // layoutControlItem_Hist_Media
            // 
            this.layoutControlItem_Hist_Media.Control = this.textEdit_Hist_Media;
            this.layoutControlItem_Hist_Media.Location = new System.Drawing.Point(710, 0);
            this.layoutControlItem_Hist_Media.MaxSize = new System.Drawing.Size(150, 46);
            this.layoutControlItem_Hist_Media.MinSize = new System.Drawing.Size(150, 46);
            this.layoutControlItem_Hist_Media.Name = "layoutControlItem_Hist_Media";
            this.layoutControlItem_Hist_Media.Size = new System.Drawing.Size(150, 46);
            this.layoutControlItem_Hist_Media.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem_Hist_Media, "layoutControlItem_Hist_Media");
            this.layoutControlItem_Hist_Media.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Hist_Media.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Hist_Media.TextSize = new System.Drawing.Size(120, 13);
            this.layoutControlItem_Hist_Media.TextToControlDistance = 5;
            // 
            // layoutControlItem_Hist_Maior_Intervalo
            // 
            this.layoutControlItem_Hist_Maior_Intervalo.Control = this.textEdit_Hist_Maior_Intervalo;
            this.layoutControlItem_Hist_Maior_Intervalo.Location = new System.Drawing.Point(860, 0);
            this.layoutControlItem_Hist_Maior_Intervalo.MaxSize = new System.Drawing.Size(160, 46);
            this.layoutControlItem_Hist_Maior_Intervalo.MinSize = new System.Drawing.Size(160, 46);
            this.layoutControlItem_Hist_Maior_Intervalo.Name = "layoutControlItem_Hist_Maior_Intervalo";
            this.layoutControlItem_Hist_Maior_Intervalo.Size = new System.Drawing.Size(160, 46);
            this.layoutControlItem_Hist_Maior_Intervalo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem_Hist_Maior_Intervalo, "layoutControlItem_Hist_Maior_Intervalo");
            this.layoutControlItem_Hist_Maior_Intervalo.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Hist_Maior_Intervalo.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Hist_Maior_Intervalo.TextSize = new System.Drawing.Size(125, 13);
            this.layoutControlItem_Hist_Maior_Intervalo.TextToControlDistance = 5;
            // 
            // emptySpaceItem_Historico
            // 
            this.emptySpaceItem_Historico.Location = new System.Drawing.Point(1020, 0);
            this.emptySpaceItem_Historico.Name = "emptySpaceItem_Historico";
            this.emptySpaceItem_Historico.Size = new System.Drawing.Size(66, 46);
            // 
            // uscInfo_Cliente_Resumo_Orcamentos
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Orcamentos);
            this.Name = "uscInfo_Cliente_Resumo_Orcamentos";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Orcamentos)).EndInit();
            this.layoutControl_Orcamentos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Posicoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Posicoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Orcamentos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Orcado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ticket_Medio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Dias_Ate_Pedido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Convertidos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Taxa_Conversao_Qtde.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Orcado_Convertido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Taxa_Conversao_Valor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Pedido_Convertido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Aberto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Fechado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Parcial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Outras.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Hist_Total.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Hist_Primeiro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Hist_Ultimo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Hist_Media.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Hist_Maior_Intervalo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Orcamentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Orcado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ticket_Medio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Dias_Ate_Pedido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Convertidos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Taxa_Conversao_Qtde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Orcado_Convertido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Taxa_Conversao_Valor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Pedido_Convertido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aberto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fechado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Parcial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Outras)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Livre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aviso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Posicoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Historico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Hist_Total)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Hist_Primeiro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Hist_Ultimo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Hist_Media)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Hist_Maior_Intervalo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Historico)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
