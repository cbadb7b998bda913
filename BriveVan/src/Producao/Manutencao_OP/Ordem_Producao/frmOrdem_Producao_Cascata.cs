/*
 * Shows the cascade production-order plan that the business layer computes for one order, lets the
 * user choose which component rows get an order, and then generates them. Carregar stores the
 * order ID and lifts the loading guard. Calcular then requests a plan using options read from the
 * four radio groups, and Exibir_Plano fills the header, warnings and grid. Grid selection and each
 * line's Marcada are kept in step in both directions: user clicks go to the plan through Marcar,
 * then Alreraizar_Selecao redraws the grid from the plan. Gerar runs the marked plan and closes
 * the form with OK when it succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Producao.OP;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace BriveVan.Producao.Manutencao_OP.Ordem_Producao
{
    /// <summary>
    /// Gera, de uma vez, as OPs em cascata de uma OP: a OP base e cada uma
    /// das OPs abertas para abastecê-la.
    /// A decisão do plano cabe ao Negócio: aqui o que se faz é exibi-lo e
    /// receber a marcação dos componentes que terão OP aberta.
    /// </summary>
    public partial class frmOrdem_Producao_Cascata : XtraForm
    {
        /// <summary>
        /// The plan currently on screen. It stays null until the first successful Calcular, and
        /// Atualizar_Botao_Gerar and Gerar check for that.
        /// </summary>
        private BriveVan.Negocios.Producao.OP.Ordem_Producao_Cascata_Plano myPlano;
        /// <summary>
        /// True while Alreraizar_Selecao is changing the grid selection, so the selection handlers
        /// ignore the events it raises and do not write them back to the plan.
        /// </summary>
        private bool myAlreraizando;
        /// <summary>
        /// int.MinValue marks that no order has been loaded yet, so Calcular refuses to run until
        /// Carregar stores a real ID.
        /// </summary>
        private int myPror_ID = int.MinValue;
        /// <summary>
        /// Starts true so that Calcular does nothing before Carregar is called. Carregar is the
        /// only place that clears it.
        /// </summary>
        private bool myCarregando = true;

        public frmOrdem_Producao_Cascata()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it configures the controls that the
            // designer creates.
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Ties the form's confirmation action to Gerar.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Processar, Gerar, true);
            var wBotao = this.CALTARIX_Pegar_Botao_Confirmacao();
            if (wBotao != null)
            {
                wBotao.Text = "Gerar";
                // The button starts disabled. Atualizar_Botao_Gerar enables it once the plan
                // allows generation.
                wBotao.Enabled = false;
            }

            labelControl_Avisos.CALTARIX_Estilo_Informativo(ExtLabelControl.eTipo_Informativo.Alerta);

            var wGridViewAtributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true,
                Exibir_Painel_Busca = false
            };
            // The grid is read-only, and its selection checkboxes are the only way the user marks
            // lines for generation.
            gridView_Plano.CALTARIX_Ajustar_UI(wGridViewAtributos);

            // Rows whose line does not generate an order cannot be selected one at a time. Batch
            // changes arrive with a negative ControllerRow and are not blocked here;
            // Alreraizar_Selecao corrects them afterwards by redrawing the grid from Marcada.
            gridView_Plano.SelectionChanging += (s, e) =>
            {
                if (myAlreraizando || e.ControllerRow < 0)
                    return;
                var wLinha = gridView_Plano.GetRow(e.ControllerRow) as Ordem_Producao_Cascata_Linha;
                if (wLinha != null && !wLinha.Gera_OP)
                    e.Cancel = true;
            };
            gridView_Plano.SelectionChanged += GridView_Plano_SelectionChanged;
            gridView_Plano.RowStyle += (s, e) =>
            {
                // Negative handles are not data rows and have no plan line to style.
                if (e.RowHandle < 0)
                    return;
                var wLinha = gridView_Plano.GetRow(e.RowHandle) as Ordem_Producao_Cascata_Linha;
                if (wLinha != null && !wLinha.Gera_OP)
                    e.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.DisabledText;
            };

            // The initial values are set before the change handlers are attached, so these
            // assignments do not trigger Calcular. Value 0 is the first item of each group.
            radioGroup_Quantidade.EditValue = 0;
            radioGroup_Niveis.EditValue = 0;
            radioGroup_Filhas.EditValue = 0;
            radioGroup_Previsao.EditValue = 0;
            // Changing any option asks the business layer for a new plan and redraws the whole
            // screen.
            radioGroup_Quantidade.EditValueChanged += (s, e) => Calcular();
            radioGroup_Niveis.EditValueChanged += (s, e) => Calcular();
            radioGroup_Filhas.EditValueChanged += (s, e) => Calcular();
            radioGroup_Previsao.EditValueChanged += (s, e) => Calcular();
        }

        /// <summary>
        /// Returns Calcular's result: false means no plan was shown and any error has already been
        /// reported. The ID and the flag must be set first, or Calcular's guard returns false.
        /// </summary>
        public bool Carregar(int iPror_ID)
        {
            myPror_ID = iPror_ID;
            myCarregando = false;

            return Calcular();
        }

        /// <summary>
        /// Each group maps 0 to its first option and any other value to its second, so an
        /// unexpected value counts as the second option.
        /// </summary>
        private Ordem_Producao_Cascata_Opcoes Pegar_Opcoes()
        {
            return new Ordem_Producao_Cascata_Opcoes
            {
                Quantidade = Convert.ToInt32(radioGroup_Quantidade.EditValue) == 0
                    ? Ordem_Producao_Cascata_Opcoes.eQuantidade.Saldo_Faltante
                    : Ordem_Producao_Cascata_Opcoes.eQuantidade.Estrutura_Completa,
                Niveis = Convert.ToInt32(radioGroup_Niveis.EditValue) == 0
                    ? Ordem_Producao_Cascata_Opcoes.eNiveis.Todos
                    : Ordem_Producao_Cascata_Opcoes.eNiveis.Primeiro,
                Descontar_Filhas_Existentes = Convert.ToInt32(radioGroup_Filhas.EditValue) == 0,
                Previsao = Convert.ToInt32(radioGroup_Previsao.EditValue) == 0
                    ? Ordem_Producao_Cascata_Opcoes.ePrevisao.Recuar_Lead_Time
                    : Ordem_Producao_Cascata_Opcoes.ePrevisao.Igual_Pai
            };
        }

        /// <summary>
        /// Exceptions and errors returned by Calcular_Plano are handled the same way: they are
        /// reported and false is returned. myPlano and the screen keep the previous plan.
        /// </summary>
        private bool Calcular()
        {
            if (myCarregando || myPror_ID == int.MinValue)
                return false;

            Exception wErro = null;
            Ordem_Producao_Cascata_Plano wPlano = null;
            // Descansar sits in finally so the busy indicator stops even when the calculation
            // throws.
            Util.Trabalho.Iniciar(true);
            try
            {
                wErro = Ordem_Producao_Cascata.Calcular_Plano(myPror_ID, Pegar_Opcoes(), out wPlano);
            }
            catch (Exception eErro)
            {
                wErro = eErro;
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
            if (wErro != null)
            {
                Util.Erros.Processar_Erro(wErro);
                return false;
            }

            // The plan is replaced only after success, so a failed recalculation leaves the
            // previous plan and markings in place.
            myPlano = wPlano;
            Exibir_Plano();

            return true;
        }

        /// <summary>
        /// Expects myPlano to be non-null. Warnings are built in order: the restriction, then the
        /// plan's own notices, then a summary that appears only when there is no restriction and at
        /// least one line generates an order. For example, 3 lines with Gera_OP out of 5 give "3
        /// ordem(ns) a abrir, de 5 componente(s)…". The label is hidden when the list is empty.
        /// </summary>
        private void Exibir_Plano()
        {
            var wOrigem = myPlano.Origem;
            textEdit_OP.Text = wOrigem.Numero;
            textEdit_Classificacao.Text = wOrigem.Classificacao;
            textEdit_Produto.Text = wOrigem.Produto_Codigo + " - " + wOrigem.Produto_Descricao;
            textEdit_Quantidade.Text = string.Format("{0:N4} {1}", wOrigem.Quantidade, wOrigem.Produto_Unidade);
            textEdit_Pendente.Text = string.Format("{0:N4} {1}", wOrigem.Quantidade_Pendente, wOrigem.Produto_Unidade);
            textEdit_Previsao.Text = wOrigem.Previsao.ToString("dd/MM/yyyy");
            textEdit_Pedido.Text = wOrigem.Pedido_Venda_Numero;
            textEdit_Almoxarifado_MP.Text = wOrigem.Almoxarifado_MP_Descricao;

            var wAvisos = new List<string>();
            if (!string.IsNullOrWhiteSpace(myPlano.Restricao))
                wAvisos.Add(myPlano.Restricao);
            wAvisos.AddRange(myPlano.Avisos);
            var waSeraGerada = myPlano.Linhas.Count(l => l.Gera_OP);
            if (string.IsNullOrWhiteSpace(myPlano.Restricao) && waSeraGerada > 0)
                wAvisos.Add(string.Format("{0} ordem(ns) a abrir, de {1} componente(s) fabricado(s) na estrutura.",
                                          waSeraGerada, myPlano.Linhas.Count));
            labelControl_Avisos.Text = string.Join(Environment.NewLine, wAvisos);
            layoutControlItem_Avisos.Visibility = wAvisos.Count > 0 ? LayoutVisibility.Always : LayoutVisibility.Never;

            // BindingList wraps the plan's own list, so the grid rows are the same line objects
            // that Marcar updates. A new data source has no selection, so Alreraizar_Selecao must
            // follow to restore it from Marcada.
            gridControl_Plano.DataSource = new System.ComponentModel.BindingList<Ordem_Producao_Cascata_Linha>(myPlano.Linhas);
            Alreraizar_Selecao();
        }

        private void Atualizar_Botao_Gerar()
        {
            var wBotao = this.CALTARIX_Pegar_Botao_Confirmacao();
            // Generation needs a plan with no restriction and at least one marked line.
            if (wBotao != null)
                wBotao.Enabled = myPlano != null && string.IsNullOrWhiteSpace(myPlano.Restricao)
                                 && myPlano.Linhas.Any(l => l.Marcada);
        }

        /// <summary>
        /// Reflete na marcação do Negócio o que o usuário selecionou na grade.
        /// </summary>
        private void GridView_Plano_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Events raised while Alreraizar_Selecao redraws the grid are ignored, so they are not
            // written back to the plan.
            if (myAlreraizando || myPlano == null)
                return;

            // A single-row change writes that row's current selected state to the plan.
            if (e.ControllerRow >= 0)
            {
                var wLinha = gridView_Plano.GetRow(e.ControllerRow) as Ordem_Producao_Cascata_Linha;
                if (wLinha != null)
                    myPlano.Marcar(wLinha.Linha_ID, gridView_Plano.IsRowSelected(e.ControllerRow));
            }
            else
            {
                // Seleção em lote (marcar ou desmarcar todos).
                for (var wa = 0; wa < gridView_Plano.DataRowCount; wa++)
                {
                    // First pass: every unselected row is unmarked. The second pass then marks
                    // every selected row.
                    var wLinha = gridView_Plano.GetRow(wa) as Ordem_Producao_Cascata_Linha;
                    if (wLinha != null && !gridView_Plano.IsRowSelected(wa))
                        myPlano.Marcar(wLinha.Linha_ID, false);
                }
                for (var wb = 0; wb < gridView_Plano.DataRowCount; wb++)
                {
                    var wLinha = gridView_Plano.GetRow(wb) as Ordem_Producao_Cascata_Linha;
                    if (wLinha != null && gridView_Plano.IsRowSelected(wb))
                        myPlano.Marcar(wLinha.Linha_ID, true);
                }
            }

            // The grid is redrawn from Marcada, so any row the plan did not end up marking, such
            // as a row without Gera_OP picked by select-all, appears unselected again.
            Alreraizar_Selecao();
        }

        /// <summary>
        /// Reflete na seleção da grade a marcação do Negócio (recálculo e rehidratação).
        /// </summary>
        private void Alreraizar_Selecao()
        {
            // The flag is cleared in finally, so an exception here cannot leave the selection
            // handlers muted for good.
            myAlreraizando = true;
            try
            {
                // Begin/EndSelection group the row changes into one selection update.
                gridView_Plano.BeginSelection();
                for (var wa = 0; wa < gridView_Plano.DataRowCount; wa++)
                {
                    var wLinha = gridView_Plano.GetRow(wa) as Ordem_Producao_Cascata_Linha;
                    if (wLinha == null)
                        continue;
                    if (wLinha.Marcada)
                        gridView_Plano.SelectRow(wa);
                    else
                        gridView_Plano.UnselectRow(wa);
                    // The redraw lets RowStyle and the checkbox reflect the current state.
                    gridView_Plano.RefreshRow(wa);
                }
                gridView_Plano.EndSelection();
            }
            finally
            {
                myAlreraizando = false;
            }
            // The Gerar button is recomputed after every sync between the plan and the grid.
            Atualizar_Botao_Gerar();
        }

        /// <summary>
        /// Counts Linhas_Marcadas from the plan, not the grid selection. With nothing marked, it
        /// returns without a message.
        /// </summary>
        private void Gerar()
        {
            if (myPlano == null)
                return;

            var waMarcadas = myPlano.Linhas_Marcadas.Count;
            if (waMarcadas == 0)
                return;
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(waMarcadas == 1
                    ? "Confirma a geração de 1 ordem de produção em cascata da OP " + myPlano.Origem.Numero + "?"
                    : string.Format("Confirma a geração de {0} ordens de produção em cascata da OP {1}?",
                                    waMarcadas, myPlano.Origem.Numero)) == DialogResult.No)
                return;

            Exception wErro = null;
            List<Ordem_Producao_Cascata_OP_Gerada> wGeradas = null;
            Util.Trabalho.Iniciar(true);
            try
            {
                // The whole marked plan goes to the business layer in one call. On success it
                // returns the generated orders.
                wErro = Ordem_Producao_Cascata.Executar_Plano(myPlano, out wGeradas);
            }
            catch (Exception eErro)
            {
                wErro = eErro;
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
            if (wErro != null)
            {
                Util.Erros.Processar_Erro(wErro);
                // On failure the form stays open and the plan is recalculated from current data,
                // so the screen does not show a plan that may be stale.
                Calcular();
                return;
            }

            // With several orders, the message shows the first and last Numero in the order
            // Executar_Plano returned them.
            this.CALTARIX_Exibir_Toast(wGeradas.Count == 1
                                 ? "OP " + wGeradas[0].Numero + " gerada em cascata."
                                 : string.Format("{0} ordens de produção geradas em cascata, de {1} a {2}.",
                                                 wGeradas.Count, wGeradas.First().Numero, wGeradas.Last().Numero),
                             2);
            // Setting OK before Close lets the caller know that orders were generated.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
