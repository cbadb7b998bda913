/*
 * Runs a modal dialog that closes a set of vales into a single invoice. Abrir parses the ids, has
 * Carregar fill the screen, checks the edit permission and shows the dialog. After loading, each
 * change of quantity, series, product merging or filial ends in Simular, which asks
 * Faturamento_Pedido for a simulated note and redraws the totals and the duplicates grid. Faturar
 * builds the inputs again with the duplicates, simulates once more, asks for confirmation, takes
 * any amount due now at the cashier, and only then calls Fechar_Vales. The myCarregando flag keeps
 * the combo and checkbox handlers quiet while the code itself refills those controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Faturamento.Faturar;
using BriveVan.Vendas.Fluxo_Vendas;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;

namespace BriveVan.Faturamento.Vale
{
    /// <summary>
    /// Fechamento de vales em nota. Escolhe-se a filial e a série, ajusta as quantidades, simula os totais e
    /// define o título de "A Receber": condição de pagamento (sugerida pelos vales) ou parcelas na mão, e fatura.
    /// </summary>
    public partial class frmVale_Fechamento : XtraForm
    {
        /// <summary>
        /// Data loaded for the filial in use. It is null until Carregar succeeds, and Simular and
        /// Faturar return early while it is. Trocar_Filial replaces it as a whole only after a
        /// reload succeeds.
        /// </summary>
        private Negocios.Faturamento.Faturar.Faturamento_Pedido.Fechamento_Vale_Dados myDados;
        /// <summary>
        /// Exists only when the loaded data generates a duplicata. Every use checks for null, so a
        /// note without titles skips all duplicate steps.
        /// </summary>
        private Negocios.Faturamento.Faturar.Fechamento_Vale_Duplicatas myDuplicatas;
        /// <summary>
        /// Grid that edits myDuplicatas. It is created with it and refreshed at the end of every
        /// Simular.
        /// </summary>
        private uscVenda_Duplicatas myUscDuplicatas;
        private readonly uscVale_Fechamento_Itens myUscItens = new uscVale_Fechamento_Itens();
        /// <summary>
        /// Distinct vale ids, copied into each set of inputs that Montar_Entradas builds.
        /// </summary>
        private List<Guid> myVales = new List<Guid>();
        /// <summary>
        /// Starts at the client's date and is overwritten with the server's date by each
        /// _Carregar_Dados. The duplicates model gets the value it holds when it is created.
        /// </summary>
        private DateTime myHoje = DateTime.Today;
        /// <summary>
        /// True while Carregar or Trocar_Filial refill controls. The filial, series and merge
        /// handlers test it, so the code's own changes to those controls do not reload or simulate
        /// half-filled data.
        /// </summary>
        private bool myCarregando;
        /// <summary>
        /// Set when the duplicates grid is created. The first preview whose total is above zero
        /// clears it and applies the vales' suggested payment condition, so the suggestion is tried
        /// once per Carregar.
        /// </summary>
        private bool mySugestao_Pendente;
        /// <summary>
        /// May be null if no confirmation button is found. Every use is guarded.
        /// </summary>
        private SimpleButton myBotao_Faturar;

        /// <summary>ID da nota gerada, quando o fechamento concluiu. Vazio se o usuário cancelou ou se falhou.</summary>
        public string Nota_ID { get; private set; } = string.Empty;

        public frmVale_Fechamento()
        {
            InitializeComponent();

            // Faturar is handed over as the action for ExtXtraForm.eTP_Conf.Processar. The button
            // is then fetched below only to be relabelled and enabled or disabled.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Processar, Faturar, true);

            myBotao_Faturar = this.CALTARIX_Pegar_Botao_Confirmacao();
            if (myBotao_Faturar != null)
            {
                myBotao_Faturar.Text = "Faturar";
            }

            myUscItens.Dock = DockStyle.Fill;
            panelControl_Itens.Controls.Add(myUscItens);
            // A quantity change in the items grid re-simulates at once, so the totals always
            // follow the grid.
            myUscItens.CALTARIX_Quantidades_Alteradas += (s, e) => Simular();

            checkEdit_Juntar.CheckedChanged += (s, e) => { if (!myCarregando) Simular(); };
            // A series change first enables or disables the dependent controls, because Simular
            // only shows a prompt while no series is chosen.
            comboBoxEdit_Serie.SelectedIndexChanged += (s, e) => { if (!myCarregando) { _Ajustar_Liberacao(); Simular(); } };
            comboBoxEdit_Filial.SelectedIndexChanged += (s, e) => { if (!myCarregando) Trocar_Filial(); };

            // The filial warning is drawn in the skin's critical colour and in bold, so it stands
            // out in the header.
            labelControl_Aviso_Filiais.Appearance.ForeColor = DXSkinColors.ForeColors.Critical;
            labelControl_Aviso_Filiais.Appearance.Options.UseForeColor = true;
            labelControl_Aviso_Filiais.Appearance.FontStyleDelta = FontStyle.Bold;

            // Runs once the dialog is on screen. The differing-filial text is repeated as a
            // message box, and focus goes to the series when no default series was selected.
            Shown += (s, e) =>
            {
                if (myDados != null && myDados.Filiais_Diferentes)
                {
                    Util.Mensagem.Exibir_Aviso(labelControl_Aviso_Filiais.Text);
                }

                if (_Serie_Escolhida() == string.Empty)
                {
                    comboBoxEdit_Serie.Focus();
                }
            };
        }

        /// <summary>
        /// Entry point for callers. It returns true only when the dialog closes with OK, which only
        /// a completed Faturar sets.
        /// </summary>
        public static bool Abrir(IWin32Window owner, List<string> listVales, string sFonte)
        {
            var aGuid = new List<Guid>();

            foreach (string sTexto_Guid in listVales)
            {
                // Blank and unparsable entries are skipped. For example, ["abc", " {id} "] yields
                // a single id, since the text is trimmed first and braces are accepted.
                if (Guid.TryParse(Convert.ToString((object)sTexto_Guid).Trim(), out Guid gID))
                {
                    aGuid.Add(gID);
                }
            }

            // Nothing valid to close: returns false without showing anything.
            if (aGuid.Count == 0)
            {
                return false;
            }

            using (var objTela = new frmVale_Fechamento())
            {
                // Carregar has already shown its own error.
                if (!objTela.Carregar(aGuid))
                {
                    return false;
                }

                // The permission check comes after loading because its description uses the vale
                // codes and the customer name from myDados.
                var objRestLocal = new _Util.Seguranca.clsRestricoes();

                objRestLocal.Adicionar(_Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_VALE_FATURAR");

                if (!objRestLocal.Validar("Vales " + string.Join(", ", objTela.myDados.Codigos_Vales),
                                          string.Empty,
                                          sFonte,
                                          objTela.myDados.Cliente_Nome))
                {
                    return false;
                }

                // The using block disposes the form after ShowDialog returns.
                return objTela.ShowDialog(owner) == DialogResult.OK;
            }
        }

        /// <summary>Carrega os vales na tela. Retorna false (com a mensagem já exibida) se não conseguir carregar.</summary>
        public bool Carregar(List<Guid> listVales)
        {
            // Duplicates are dropped, so [A, B, A] becomes [A, B].
            myVales = listVales.Distinct().ToList();

            // The first load passes no filial. Trocar_Filial reloads later with an explicit one.
            if (!_Carregar_Dados(string.Empty, out Negocios.Faturamento.Faturar.Faturamento_Pedido.Fechamento_Vale_Dados objDados))
            {
                return false;
            }

            myDados = objDados;

            // Guards the section below so that setting SelectedItem and SelectedIndex fires no
            // reload or simulation. The finally block clears the flag even if filling fails.
            myCarregando = true;
            
            try
            {
                Text = "Faturar Vales - " + myDados.Cliente_Nome;

                labelControl_Cliente.Text = "Cliente: " + myDados.Cliente + " - " + myDados.Cliente_Nome
                                          + "     Movimento: " + myDados.Tipo_Movimento_Codigo
                                          + "     Vales: " + string.Join(", ", myDados.Codigos_Vales);

                comboBoxEdit_Filial.Properties.Items.Clear();
                comboBoxEdit_Filial.Properties.Items.AddRange(myDados.Filiais.ToArray());
                comboBoxEdit_Filial.SelectedItem = myDados.Filial;
                // With a single filial the combo only displays it and is left out of the tab
                // order.
                comboBoxEdit_Filial.ReadOnly = !myDados.Filiais_Diferentes;
                comboBoxEdit_Filial.TabStop = myDados.Filiais_Diferentes;

                labelControl_Aviso_Filiais.Text = myDados.Filiais_Diferentes
                                                ? "Os vales são das filiais " + string.Join(", ", myDados.Filiais)
                                                  + ". Escolha por qual filial a nota sai. O estoque de cada vale já saiu da filial dele."
                                                : string.Empty;

                _Mostrar_Series();

                // Offered only when cashier control and duplicates both apply. Montar_Entradas
                // also checks Visible, so a hidden box never sends true.
                checkEdit_Receber_Agora.Visible = myDados.Controle_Caixa && myDados.Gera_Duplicata;
                checkEdit_Receber_Agora.Checked = false;

                memoEdit_Observacao.Text = myDados.Observacao;

                myUscItens.Carregar(myDados.Itens);
            }
            finally
            {
                myCarregando = false;
            }

            // Without duplicates the tab is hidden and the observation tab is shown in its place.
            xtraTabPage_Duplicatas.PageVisible = myDados.Gera_Duplicata;
            xtraTabControl_Rodape.SelectedTabPage = myDados.Gera_Duplicata
                                                  ? xtraTabPage_Duplicatas
                                                  : xtraTabPage_Observacao;

            if (myDados.Gera_Duplicata)
            {
                // Built with the server date that _Carregar_Dados just read.
                myDuplicatas = new Negocios.Faturamento.Faturar.Fechamento_Vale_Duplicatas(Util.Sessao.Sessao_Atual,
                                                                                            myDados.Cliente,
                                                                                            myDados.Filial,
                                                                                            myHoje);

                myUscDuplicatas = new uscVenda_Duplicatas { Dock = DockStyle.Fill };
                panelControl_Duplicatas.Controls.Add(myUscDuplicatas);
                myUscDuplicatas.Carregar(myDuplicatas, true);

                // The suggestion waits for a simulated total, since the parcels are computed from
                // the note total that Definir_Totais passes in.
                mySugestao_Pendente = true;
            }

            // Enables or disables the controls before simulating. Without a series, Simular only
            // writes a prompt in the totals label.
            _Ajustar_Liberacao();
            Simular();

            return true;
        }

        /// <summary>
        /// Loads the closing data on a new connection. An error returned by Carregar_Fechamento and
        /// an exception thrown during the load end the same way: Processar_Erro shows it and the
        /// method returns false with objDados null.
        /// </summary>
        private bool _Carregar_Dados(string sFilial, out Negocios.Faturamento.Faturar.Faturamento_Pedido.Fechamento_Vale_Dados objDados)
        {
            objDados = null;

            ConexaoSqlClient objConexao = null;
            Exception objErro = null;

            try
            {
                Util.Trabalho.Iniciar(true);

                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // myHoje is updated even when the load after it fails.
                myHoje = objConexao.Pegar_Data_Servidor().Date;

                objErro = new Negocios.Faturamento.Faturar.Faturamento_Pedido(Util.Sessao.Sessao_Atual,
                                                                              objConexao).Carregar_Fechamento(myVales,
                                                                                                              sFilial,
                                                                                                              out objDados);
            }
            catch (Exception objExcept)
            {
                objErro = objExcept;
            }
            finally
            {
                // Closes only a connection that was actually opened. Util.Trabalho.Descansar
                // always ends the Iniciar bracket.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }

                Util.Trabalho.Descansar();
            }

            if (objErro != null)
            {
                Util.Erros.Processar_Erro(objErro);
                return false;
            }

            return true;
        }

        private void _Mostrar_Series()
        {
            // Read before Clear, because clearing the items drops the selection.
            string sAntes = _Serie_Escolhida();

            comboBoxEdit_Serie.Properties.Items.Clear();

            int iPadrao = -1;
            var iMarcada = -1;

            for (var iIndice = 0; iIndice < myDados.Series.Count; iIndice++)
            {
                Negocios.Faturamento.Faturar.Faturamento_Pedido.Fechamento_Vale_Serie objSerie = myDados.Series[iIndice];

                // Items are added in the same order as myDados.Series, so _Serie_Escolhida can map
                // the index straight back to the series.
                comboBoxEdit_Serie.Properties.Items.Add(objSerie.ID + " - " + objSerie.Nome);

                if (objSerie.Padrao)
                {
                    iPadrao = iIndice;
                }

                if (objSerie.ID == sAntes)
                {
                    iMarcada = iIndice;
                }
            }

            // Keeps the earlier series if its ID still exists, or else takes the one marked Padrao
            // (the last one if several are marked), or else leaves -1. Example: earlier "3" is
            // gone and the new list is ["1" Padrao, "2"], so index 0 is selected.
            comboBoxEdit_Serie.SelectedIndex = iMarcada >= 0 ? iMarcada : iPadrao;
        }

        private string _Serie_Escolhida()
        {
            // An empty string means no series. An index outside myDados.Series also counts as
            // none, which covers the moment myDados has been replaced but the list has not been
            // rebuilt yet.
            if (myDados == null || comboBoxEdit_Serie.SelectedIndex < 0 || comboBoxEdit_Serie.SelectedIndex >= myDados.Series.Count)
            {
                return string.Empty;
            }

            return myDados.Series[comboBoxEdit_Serie.SelectedIndex].ID;
        }

        /// <summary>
        /// Reloads everything for the chosen filial and keeps what the user typed where it still
        /// fits.
        /// </summary>
        private void Trocar_Filial()
        {
            var sFilial = Convert.ToString(comboBoxEdit_Filial.SelectedItem ?? string.Empty).Trim();

            // Skips an empty choice and a reselection of the current filial, so no useless reload
            // happens.
            if (sFilial == string.Empty || myDados == null || sFilial == myDados.Filial)
            {
                return;
            }

            // Captured before the reload, because refilling the items grid replaces its
            // quantities.
            Dictionary<Guid, decimal> oAntes = myUscItens.Pegar_Quantidades();

            if (!_Carregar_Dados(sFilial, out Negocios.Faturamento.Faturar.Faturamento_Pedido.Fechamento_Vale_Dados objDados))
            {
                return;
            }

            foreach (Negocios.Faturamento.Faturar.Faturamento_Pedido.Fechamento_Vale_Item objItem in objDados.Itens)
            {
                // A typed amount is kept only if it does not exceed the new pending amount.
                // Example: 5 typed with 3 now pending keeps the amount returned by the load.
                if (oAntes.TryGetValue(objItem.Item_Vale_ID, out var dAntes) && dAntes <= objItem.Pendente)
                {
                    objItem.Faturar = dAntes;
                }
            }

            myDados = objDados;

            myCarregando = true;

            try
            {
                _Mostrar_Series();
                myUscItens.Carregar(myDados.Itens);
            }
            finally
            {
                myCarregando = false;
            }

            // The existing duplicates model is told the new filial rather than being rebuilt.
            myDuplicatas?.Definir_Filial(myDados.Filial);

            _Ajustar_Liberacao();
            Simular();
        }

        /// <summary>
        /// Everything that needs a series for its result stays disabled until one is chosen,
        /// including the Faturar button.
        /// </summary>
        private void _Ajustar_Liberacao()
        {
            var bSerie = _Serie_Escolhida() != string.Empty;

            myUscItens.Enabled = bSerie;
            checkEdit_Juntar.Enabled = bSerie;
            checkEdit_Receber_Agora.Enabled = bSerie;
            xtraTabControl_Rodape.Enabled = bSerie;

            if (myBotao_Faturar != null)
            {
                myBotao_Faturar.Enabled = bSerie;
            }
        }

        /// <summary>
        /// Turns the screen into simulation or closing inputs.
        /// </summary>
        private Negocios.Faturamento.Faturar.Faturamento_Pedido.Entradas_Fechamento_Vale Montar_Entradas(bool bCom_Duplicatas)
        {
            // The filial goes out only when the vales come from different filials, and is empty
            // otherwise. Quantities are read fresh from the grid each time.
            var objEntradas = new Negocios.Faturamento.Faturar.Faturamento_Pedido.Entradas_Fechamento_Vale
                              {
                                  Vales = myVales.ToList(),
                                  Filial = myDados.Filiais_Diferentes ? myDados.Filial : string.Empty,
                                  Quantidades = myUscItens.Pegar_Quantidades(),
                                  Juntar_Produtos = checkEdit_Juntar.Checked,
                                  Serie = _Serie_Escolhida(),
                                  Observacao = memoEdit_Observacao.Text ?? string.Empty,
                                  Receber_No_Caixa = checkEdit_Receber_Agora.Visible && checkEdit_Receber_Agora.Checked,
                              };

            // Previews pass false and leave the titles out. Faturar passes true so that Aplicar
            // copies the user's payment definition into the inputs.
            if (bCom_Duplicatas && myDuplicatas != null)
            {
                myDuplicatas.Aplicar(objEntradas);
            }

            return objEntradas;
        }

        /// <summary>
        /// Simula o fechamento (e, na prévia, os totais do título). Com a previa, sem as duplicatas: é a tela
        /// se redesenhando sozinha. Devolve null e entrega o simulado se deu tudo certo.
        /// </summary>
        private Exception _Simular(Negocios.Faturamento.Faturar.Faturamento_Pedido.Entradas_Fechamento_Vale objEntradas,
                                   bool bPrevia,
                                   out Negocios.Faturamento.Faturar.Faturamento_Pedido.Fechamento_Vale_Simulado objSimulado)
        {
            objSimulado = null;

            Exception objErro = null;
            ConexaoSqlClient objConexao = null;

            try
            {
                Util.Trabalho.Iniciar(true);

                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                objErro = new Negocios.Faturamento.Faturar.Faturamento_Pedido(Util.Sessao.Sessao_Atual, objConexao).Simular_Fechamento(objEntradas, out objSimulado);

                // Only a preview updates the duplicates model, with the simulated note's totals on
                // the same connection.
                if (objErro == null
                    && bPrevia
                    && myDuplicatas != null)
                {
                    objErro = myDuplicatas.Definir_Totais(objSimulado.Nota, objConexao);

                    // A zero total, for example all quantities at zero, leaves the suggestion
                    // pending for a later simulation.
                    if (objErro == null
                        && mySugestao_Pendente
                        && objSimulado.Nota.Totais.Total > 0)
                    {
                        // Cleared before Sugerir runs, so a failing suggestion is not retried on
                        // every re-simulation.
                        mySugestao_Pendente = false;

                        Exception objErro_Sugestao = myDuplicatas.Sugerir(myDados.Condicao_Sugerida_ID,
                                                                          myDados.Parcelas_Sugeridas,
                                                                          objConexao);

                        if (objErro_Sugestao != null)
                        {
                            // The Iniciar bracket ends before the message box. A failed suggestion
                            // is only shown and is not returned, so the simulation still succeeds.
                            Util.Trabalho.Descansar();

                            Util.Mensagem.Exibir_Aviso("A sugestão de parcelas dos vales não pôde ser aplicada. Escolha a condição de pagamento.\n\n"
                                                       + objErro_Sugestao.Message);
                        }
                    }
                }
            }
            catch (Exception objExcept)
            {
                objErro = objExcept;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }

                Util.Trabalho.Descansar();
            }

            return objErro;
        }

        private void Simular()
        {
            // Nothing is loaded yet, for example while Carregar's controls are filling before
            // myDados is set.
            if (myDados == null)
            {
                return;
            }

            if (_Serie_Escolhida() == string.Empty)
            {
                labelControl_Totais.Text = "Escolha a série da nota para calcular os totais e as parcelas.";
                return;
            }

            Exception objErro = _Simular(Montar_Entradas(bCom_Duplicatas: false),
                                         bPrevia: true,
                                         out Negocios.Faturamento.Faturar.Faturamento_Pedido.Fechamento_Vale_Simulado objSimulado);

            if (objErro != null)
            {
                // An informative exception is shown as written. Any other failure shows a generic
                // line here and goes to Processar_Erro.
                labelControl_Totais.Text = objErro is MensagemInformativa_Exception
                                          ? objErro.Message
                                          : "A nota não pôde ser simulada.";

                if (!(objErro is MensagemInformativa_Exception))
                {
                    Util.Erros.Processar_Erro(objErro);
                }

                // The duplicates grid is refreshed even after a failure, so it shows the model's
                // current state.
                myUscDuplicatas?.Atualizar();
                return;
            }

            // Money is formatted with pt-BR N2, so 1234.5 shows as "1.234,50".
            var objCultura = CultureInfo.GetCultureInfo("pt-BR");
            Negocios.Faturamento.Nota_Fiscal_Propria_Recalculo.Totais objTotais = objSimulado.Nota.Totais;

            var oTexto = new StringBuilder();

            oTexto.AppendLine($"Itens na nota: {objSimulado.Nota.Itens.Count}");
            oTexto.AppendLine("Produtos: " + objTotais.Produtos.ToString("N2", objCultura) + "     Serviços: " + objTotais.Servicos.ToString("N2", objCultura));
            oTexto.AppendLine("ICMS: " + objTotais.ICMS.ToString("N2", objCultura) + "     ICMS ST: " + objTotais.ICMS_ST.ToString("N2", objCultura)
                              + "     IPI: " + objTotais.IPI.ToString("N2", objCultura));
            oTexto.AppendLine("Total da nota: " + objTotais.Total.ToString("N2", objCultura));

            // Each warning from the simulation gets its own line. TrimEnd drops the final line
            // break.
            foreach (string sAviso in objSimulado.Nota.Avisos)
            {
                oTexto.AppendLine(sAviso);
            }

            labelControl_Totais.Text = oTexto.ToString().TrimEnd();

            myUscDuplicatas?.Atualizar();
        }

        private void Faturar()
        {
            if (myDados == null)
            {
                return;
            }

            // Checks again here as well as in _Ajustar_Liberacao, because Faturar is reached
            // through the confirmation action.
            if (_Serie_Escolhida() == string.Empty)
            {
                Util.Mensagem.Exibir_Aviso("Escolha a série da nota antes de faturar os vales.");
                comboBoxEdit_Serie.Focus();
                return;
            }

            // Caller tag such as "BriveVan.Faturamento.Vale.frmVale_Fechamento.Faturar()", passed
            // to Fechar_Vales and to the print step.
            var sFonte = this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()";

            Negocios.Faturamento.Faturar.Faturamento_Pedido.Entradas_Fechamento_Vale objEntradas = Montar_Entradas(bCom_Duplicatas: true);

            // Simula de novo: os totais da tela valem só se nada mudou.
            Exception objErro = _Simular(objEntradas, bPrevia: false, out Negocios.Faturamento.Faturar.Faturamento_Pedido.Fechamento_Vale_Simulado objSimulado);

            if (objErro != null)
            {
                if (objErro is MensagemInformativa_Exception)
                {
                    Util.Mensagem.Exibir_Aviso(objErro.Message);
                }
                else
                {
                    Util.Erros.Processar_Erro(objErro);
                }

                return;
            }

            Negocios.Faturamento.Faturar.Faturamento_Pedido.Simulacao objNota = objSimulado.Nota;

            // A note that generates duplicatas but has no parcels is stopped before confirmation.
            if (objNota.Titulos != null
                && objNota.Titulos.Gera_Duplicata
                && objNota.Titulos.Parcelas.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Informe a condição de pagamento ou as parcelas dos títulos antes de faturar os vales.");
                return;
            }

            var objCultura = CultureInfo.GetCultureInfo("pt-BR");

            var objPergunta = new StringBuilder();

            objPergunta.AppendLine("Vales " + string.Join(", ", objSimulado.Codigos_Vales) + " - " + myDados.Cliente_Nome);
            // C2 with pt-BR shows the currency symbol, for example "R$ 1.234,50".
            objPergunta.AppendLine($"Nota de {objNota.Itens.Count} item(ns) na série {objNota.Serie} da filial {objNota.Filial}, total de {objNota.Totais.Total.ToString("C2", objCultura)}.");

            if (objNota.Titulos != null && objNota.Titulos.Parcelas.Count > 0)
            {
                // Lists every parcel as its due date and value, so the user confirms the exact
                // titles.
                objPergunta.AppendLine($"{objNota.Titulos.Parcelas.Count} parcela(s): {string.Join(", ", objNota.Titulos.Parcelas.Select(p => $"{p.Vencimento:dd/MM/yyyy} {p.Valor.ToString("N2", objCultura)}"))}.");
            }

            objPergunta.AppendLine();
            objPergunta.Append("Confirma a geração da nota?");

            // Any answer but Yes leaves without writing anything.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(objPergunta.ToString()) != DialogResult.Yes)
            {
                return;
            }

            Negocios.Faturamento.Faturar.Faturamento_Pedido.Resultado_Fechamento_Vale objResultado = null;
            Exception objErro_Fechar = null;
            ConexaoSqlClient objConexao = null;

            try
            {
                Util.Trabalho.Iniciar(true);

                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // The cashier steps and the closing share this one connection.
                var objFaturamento = new Negocios.Faturamento.Faturar.Faturamento_Pedido(Util.Sessao.Sessao_Atual, objConexao);

                // Primeiro o caixa: se o usuário cancelar ou falhar o recebimento, a nota nem nasce.
                if (objNota.Titulos != null && objNota.Titulos.Total_Caixa > 0)
                {
                    // On success Receber_No_Caixa stores the receipt in objEntradas.Recebimento,
                    // which is what hands it to Fechar_Vales.
                    objErro_Fechar = Receber_No_Caixa(objFaturamento, objSimulado, objEntradas, objConexao, out bool bCancelado);

                    // A cancelled receipt becomes an informative exception. It is shown as a
                    // warning, and Fechar_Vales is skipped.
                    if (objErro_Fechar == null && bCancelado)
                    {
                        objErro_Fechar = new MensagemInformativa_Exception("Recebimento cancelado. A nota não foi gerada.");
                    }

                    // Starts the bracket again, because Receber_No_Caixa may have ended it before
                    // opening the cashier dialog.
                    Util.Trabalho.Iniciar(true);
                }

                if (objErro_Fechar == null)
                {
                    objErro_Fechar = objFaturamento.Fechar_Vales(objEntradas, 1, sFonte, out objResultado);
                }
            }
            catch (Exception objExcept)
            {
                objErro_Fechar = objExcept;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }

                Util.Trabalho.Descansar();
            }

            // The form stays open on any error, so the user can correct the input and try again.
            if (objErro_Fechar != null)
            {
                if (objErro_Fechar is MensagemInformativa_Exception)
                {
                    Util.Mensagem.Exibir_Aviso(objErro_Fechar.Message);
                }
                else
                {
                    Util.Erros.Processar_Erro(objErro_Fechar);
                }

                return;
            }

            // Set only here, after a successful close, so callers see an empty string otherwise.
            Nota_ID = objResultado.Nota_ID.ToString();

            var aAvisos = objResultado.Simulado.Nota.Avisos.ToList();

            if (aAvisos.Count > 0)
            {
                Util.Mensagem.Exibir_Informacao_Longa($"Nota gerada (ID {objResultado.Nota_ID}), com os avisos abaixo:\n\n" + string.Join("\n", aAvisos));
            }
            else
            {
                Util.Mensagem.Exibir_Informacao($"Nota gerada (ID {objResultado.Nota_ID}) para os vales {string.Join(", ", objSimulado.Codigos_Vales)}.");
            }

            // Printing comes after the success message. Its failures are only shown and the note
            // stays generated.
            Imprimir_NF_Automatico(objResultado.Nota_ID, sFonte);

            // Setting OK is what makes Abrir return true.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Prepares the amount due now. It returns an error, or null with bCancelado telling
        /// whether the user gave up. Only the success path attaches the receipt to the inputs.
        /// </summary>
        private Exception Receber_No_Caixa(Negocios.Faturamento.Faturar.Faturamento_Pedido objFaturamento,
                                           Negocios.Faturamento.Faturar.Faturamento_Pedido.Fechamento_Vale_Simulado objSimulado,
                                           Negocios.Faturamento.Faturar.Faturamento_Pedido.Entradas_Fechamento_Vale objEntradas,
                                           ConexaoSqlClient objConexao,
                                           out bool bCancelado)
        {
            bCancelado = false;

            // The cashier is checked for this station's name.
            Exception objErro = Negocios.Faturamento.Caixa.Controle_Caixa.Consultar(Util.Sessao.Sessao_Atual.Nome_Estacao, out Negocios.Faturamento.Caixa.Controle_Caixa.Situacao_Caixa objSituacao, objConexao);

            if (objErro != null)
            {
                return objErro;
            }

            if (!objSituacao.Liberado)
            {
                // A cashier that is not open is reported as an informative message with the
                // cashier's own description.
                return new MensagemInformativa_Exception(objSituacao.Descricao);
            }

            objErro = objFaturamento.Montar_Proposta_Recebimento_Vale(objSimulado, out Negocios.Faturamento.Caixa.Recebimento_Caixa.Proposta objProposta);

            if (objErro != null)
            {
                return objErro;
            }

            Negocios.Faturamento.Caixa.Lancamentos_Recebimento objLancamento;

            // When the proposal needs classifying, the user fills in the receipt in a dialog.
            // Otherwise it is built from the registered receipt forms and validated here.
            if (objProposta.Classificar)
            {
                // The bracket ends before the modal dialog opens.
                Util.Trabalho.Descansar();

                objErro = Manutencao_Faturamento.frmCaixa_Recebimento.Receber(this, objProposta, out objLancamento);

                if (objErro != null)
                {
                    return objErro;
                }

                // No error and no receipt means the user closed the dialog.
                if (objLancamento == null)
                {
                    bCancelado = true;
                    return null;
                }
            }
            else
            {
                objErro = Negocios.Faturamento.Caixa.Formas_Recebimento.Carregar(out Negocios.Faturamento.Caixa.Formas_Recebimento objFormas, objConexao);

                if (objErro != null)
                {
                    return objErro;
                }

                objErro = Negocios.Faturamento.Caixa.Lancamentos_Recebimento.Montar(objProposta, objFormas, out objLancamento);

                if (objErro != null)
                {
                    return objErro;
                }

                objErro = objLancamento.Validar(false);

                if (objErro != null)
                {
                    return objErro;
                }
            }

            // Reached only when a receipt exists, with objLancamento coming from either branch.
            objEntradas.Recebimento = objLancamento;
            return null;
        }

        /// <summary>Imprime a nota gerada pelo fechamento, se estiver configurado para imprimir automaticamente. Falha de impressão nunca desfaz a nota.</summary>
        private void Imprimir_NF_Automatico(int iFiou_ID, string sFonte)
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // A failed evaluation, or a note not set to print automatically, ends the method
                // without any message.
                if (Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Emissao_Interna.Avaliar(objConexao, iFiou_ID, out Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Emissao_Interna.Avaliacao objAvaliacao) != null
                    || !objAvaliacao.Imprime_Automatico)
                {
                    return;
                }

                // Recusa means the evaluation refused automatic printing. The note is kept and the
                // reason is shown.
                if (objAvaliacao.Modo == Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Emissao_Interna.eModo.Recusa)
                {
                    Util.Mensagem.Exibir_Aviso("A nota foi gerada, mas não foi impressa automaticamente.\n\n" + objAvaliacao.Motivo);
                    return;
                }
            }
            catch
            {
                // Any exception during the evaluation is dropped, because the note already exists.
                return;
            }
            finally
            {
                // The connection is closed before printing starts.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }

            Exception objErro = Manutencao_Faturamento.UtilFaturamento.Imprimir_NF(this, new List<int> { iFiou_ID }, sFonte, out List<string> objAvisos);

            Util.Trabalho.Descansar();

            // A print error is only reported, and the message tells the user where to reprint.
            if (objErro != null)
            {
                Util.Mensagem.Exibir_Aviso("A nota foi gerada, mas a impressão automática falhou. Para tentar de novo, use \"Imprimir NF\" na Manutenção de Faturamento.\n\n" + objErro.Message);
                return;
            }

            // Warnings from printing are shown together in one long message.
            if (objAvisos.Count > 0)
            {
                Util.Mensagem.Exibir_Informacao_Longa(string.Join("\n", objAvisos));
            }
        }
    }
}
