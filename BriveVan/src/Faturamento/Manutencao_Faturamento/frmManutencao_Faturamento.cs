/*
 * Hosts three tabbed user controls under one ribbon page and routes their events between tabs. The
 * tabs hold orders awaiting release, approved release requests, and invoices. A released order or
 * invoiced request sends the user to the invoice tab, reloaded with the new record, and a
 * cancelled release sends them back to the orders tab. The form also keeps the cash register state
 * of the operator's station. It re-reads that state through Controle_Caixa.Consultar around each
 * cash action and passes it to the invoice and request controls and to the cash ribbon buttons.
 * The chosen invoice emission type is kept here and exposed, with the cash state, through internal
 * properties to code holding this form. On load, the form closes itself unless the boleto settings
 * of the fiscal series are complete.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars.Ribbon;
using BriveVan.Negocios.Faturamento.Caixa;

namespace BriveVan.Faturamento.Manutencao_Faturamento {
    /// <summary>
    /// Each child control receives this form in its constructor, which is how they reach
    /// Tipo_Emissao, Caixa_Liberado and the internal cash methods below.
    /// </summary>
    public class frmManutencao_Faturamento : DevExpress.XtraBars.Ribbon.RibbonForm {

        /// <summary>
        /// Created, loaded and placed in their tab pages by Inicializar_Componentes, which runs
        /// before the form is shown.
        /// </summary>
        private uscManutencao_Faturamento_Pedidos myUscManutencao_Faturamento_Pedidos;
        private uscManutencao_Faturamento_Solicitacoes myUscManutencao_Faturamento_Solicitacoes;
        private uscManutencao_Faturamento_Notas myUscManutencao_Faturamento_Notas;
        /// <summary>
        /// True only while the order-released handler reloads the invoice grid for one record and
        /// switches tabs, so Ajustar_Abas skips its own full reload of that grid.
        /// </summary>
        private bool myOnCALTARIX_Pedido_Liberado = false;
        private bool myOnCALTARIX_Pedido_Cancelado_Liberacao = false;
        /// <summary>
        /// Same role as the order flag, set by the request-invoiced handler.
        /// </summary>
        private bool myOnCALTARIX_Solicitacao_Faturada = false;
        /// <summary>
        /// Set on the first failed cash read and never cleared here, so a failing query shows an
        /// error dialog once per form instance instead of on every refresh.
        /// </summary>
        private bool myErro_Caixa_Exibido = false;

        // Caixa: situação atual (atualizada a cada ação) e tipo de emissão escolhido.
        private Controle_Caixa.Situacao_Caixa mySituacao_Caixa = new Controle_Caixa.Situacao_Caixa();
        /// <summary>
        /// Emission code: 1 normal, 6 SVC-AN, 7 SVC-RS, matching the labels of the check items and
        /// the NF-e emission types. Defaults to normal.
        /// </summary>
        private int myTipo_Emissao = 1;
        /// <summary>
        /// Null until Criar_Itens_Tipo_Emissao runs; _Marcar_Tipo_Emissao dereferences all three,
        /// so it needs that call first.
        /// </summary>
        private DevExpress.XtraBars.BarCheckItem myBarCheckItem_Emissao_Normal;
        private DevExpress.XtraBars.BarCheckItem myBarCheckItem_Emissao_SVC_AN;
        private DevExpress.XtraBars.BarCheckItem myBarCheckItem_Emissao_SVC_RS;

        /// <summary>
        /// Reflects the last successful read only; it does not query the database.
        /// </summary>
        internal bool Caixa_Liberado { get { return mySituacao_Caixa.Liberado; } }
        internal int Tipo_Emissao { get { return myTipo_Emissao; } }

        public frmManutencao_Faturamento() {
            InitializeComponent();
            Inicializar_Componentes();
            // The handler is async, so the grid loads run after the constructor returns, once the
            // form starts loading.
            this.Load += async (s, e) => {
                // Sem as séries de boleto configuradas, a tela é fechada.
                if (!Conferir_Boletos_Series()) {
                    // Queues Close to run after the Load handler has returned rather than closing
                    // from inside it.
                    this.BeginInvoke(new Action(() => this.Close()));
                    return;
                }
                // The tab control starts on the orders tab, and that branch of Ajustar_Abas does
                // not reload its grid, hence the explicit load next.
                await Ajustar_Abas();
                await myUscManutencao_Faturamento_Pedidos.Atualizar_Grid();
            };
            // Also fires when the event handlers below set SelectedTabPage in code, which is why
            // the reload flags exist.
            xtraTabControl_Opcoes.SelectedPageChanged += async (s, e) => {
                await Ajustar_Abas();
            };
        }

        // Confere se as séries de boleto estão configuradas (imprime/envia com a NF).
        private bool Conferir_Boletos_Series() {
            ConexaoSqlClient objConexao = null;
            try {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                List<string> lstProblemas;
                // Reports failure as a returned exception rather than a throw; each entry of
                // lstProblemas is one line of the warning.
                var objExecpicao = UtilFaturamento.Conferir_Boletos_Series(objConexao, out lstProblemas);
                if (objExecpicao != null) {
                    Util.Erros.Processar_Erro(objExecpicao);
                    return false;
                }
                // An empty problem list is the only path that lets the form stay open.
                if (lstProblemas.Count == 0) {
                    return true;
                }
                // Called before the warning, as elsewhere in this form before a message or error
                // dialog.
                Util.Trabalho.Descansar();
                Util.Mensagem.Exibir_Aviso("Antes de faturar, defina como os boletos saem com a nota fiscal nestas séries (cadastro de Séries Fiscais, campos \"Na impressão\" e \"No e-mail\" do grupo de boletos):\r\n\r\n" + string.Join("\r\n", lstProblemas));
                return false;
            } catch (Exception ex) {
                Util.Erros.Processar_Erro(ex);
                return false;
            } finally {
                // Closes only a connection that is still open, so a failed constructor or an
                // already closed connection is skipped.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Rebuilds the ribbon for the selected tab. It clears items tagged "##", lets that tab's
        /// control add its groups, and refreshes the grid where needed. The orders tab never
        /// reloads here, the requests tab always does, and the invoice tab reloads unless an event
        /// handler has just loaded it for a specific record.
        /// </summary>
        private async System.Threading.Tasks.Task Ajustar_Abas() {
            // Criar_Grupo_Caixa tags its group "##", so the cash group is among what gets removed
            // on each tab change.
            ExtRibbonPage.CALTARIX_Limpar_Ribbon(ribbonPage_Principal, "##");
            if (xtraTabControl_Opcoes.SelectedTabPage == xtraTabPage_Pedidos) {
                myUscManutencao_Faturamento_Pedidos.Criar_Ribbon(ribbonPage_Principal);
            } else if (xtraTabControl_Opcoes.SelectedTabPage == xtraTabPage_Solicitacoes) {
                myUscManutencao_Faturamento_Solicitacoes.Criar_Ribbon(ribbonPage_Principal);
                await myUscManutencao_Faturamento_Solicitacoes.Atualizar_Grid();
            } else if (xtraTabControl_Opcoes.SelectedTabPage == xtraTabPage_NF) {
                myUscManutencao_Faturamento_Notas.Criar_Ribbon(ribbonPage_Principal);
                // Trace: the order-released handler sets its flag, loads the grid for
                // Selo_ID_Liberado, then sets the tab. This method runs synchronously up to this
                // check while the flag is still true, so the filtered grid is not overwritten.
                if (myOnCALTARIX_Pedido_Liberado == false && myOnCALTARIX_Solicitacao_Faturada == false) {
                    await myUscManutencao_Faturamento_Notas.Atualizar_Grid();
                }
            }
            // After the page's groups change, the ribbon is passed to
            // Util.FormularioMDI.Atualizar_Merge and the Principal page is reselected.
            Util.FormularioMDI.Atualizar_Merge(ribbon);
            ribbon.SelectedPage = ribbonPage_Principal;
        }

        // Itens de escolha do tipo de emissão da NF.
        internal void Criar_Itens_Tipo_Emissao(DevExpress.XtraBars.Ribbon.RibbonPageGroup objGrupo) {
            // Initial Checked follows myTipo_Emissao, so items rebuilt after a tab change keep the
            // current choice. Escolher_Tipo_Emissao converts the item's Tag to 1, 6 or 7, so each
            // item must carry its code there.
            myBarCheckItem_Emissao_Normal = objGrupo.CALTARIX_Criar_BarCheckItem("Emissão Normal", "barCheckItem_Emissao_Normal", myTipo_Emissao == 1, null, 1);
            myBarCheckItem_Emissao_SVC_AN = objGrupo.CALTARIX_Criar_BarCheckItem("Contingência SVC-AN", "barCheckItem_Emissao_SVC_AN", myTipo_Emissao == 6, null, 6);
            myBarCheckItem_Emissao_SVC_RS = objGrupo.CALTARIX_Criar_BarCheckItem("Contingência SVC-RS", "barCheckItem_Emissao_SVC_RS", myTipo_Emissao == 7, null, 7);
            foreach (DevExpress.XtraBars.BarCheckItem objItem in new DevExpress.XtraBars.BarCheckItem[] { myBarCheckItem_Emissao_Normal, myBarCheckItem_Emissao_SVC_AN, myBarCheckItem_Emissao_SVC_RS }) {
                // A shared GroupIndex makes the three items behave as one DevExpress check group,
                // so checking one unchecks the others.
                objItem.GroupIndex = 1;
                // Each call creates new items and overwrites the three fields, so only the latest
                // set is marked by _Marcar_Tipo_Emissao.
                objItem.ItemClick += (s, e) => {
                    Escolher_Tipo_Emissao((DevExpress.XtraBars.BarCheckItem)e.Item);
                };
            }
        }

        // Contingência precisa estar habilitada.
        // Confirmar antes, pra não passar a faturar em contingência por engano.
        private void Escolher_Tipo_Emissao(DevExpress.XtraBars.BarCheckItem objItem) {
            // Example: clicking "Contingência SVC-AN" yields 6.
            int piTipo = System.Convert.ToInt32(objItem.Tag);
            if (piTipo == myTipo_Emissao) {
                // Clicking the already chosen item re-sets Checked so the current choice stays
                // marked.
                objItem.Checked = true;
                return;
            }
            // Going back to normal emission needs no confirmation; only the contingency codes do.
            if (piTipo != 1) {
                // Any code other than 6 is labelled SVC-RS; only 6 and 7 reach this line from the
                // created items.
                string psSVC = piTipo == 6 ? "SVC-AN" : "SVC-RS";
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Para faturar em contingência " + psSVC + ", ela precisa estar habilitada pela SEFAZ de origem e nas configurações do transmissor de NF-e.\n\n" + "As notas faturadas a partir de agora sairão em contingência " + psSVC + ", até você voltar para a emissão normal. Confirma?") == DialogResult.No) {
                    // On No, the marks are restored to the previous code, undoing the click, and
                    // myTipo_Emissao is left unchanged.
                    _Marcar_Tipo_Emissao(myTipo_Emissao);
                    return;
                }
            }
            myTipo_Emissao = piTipo;
            _Marcar_Tipo_Emissao(piTipo);
        }

        /// <summary>
        /// Leaves exactly one item checked for 1, 6 or 7, and none for any other value.
        /// </summary>
        private void _Marcar_Tipo_Emissao(int piTipo) {
            myBarCheckItem_Emissao_Normal.Checked = piTipo == 1;
            myBarCheckItem_Emissao_SVC_AN.Checked = piTipo == 6;
            myBarCheckItem_Emissao_SVC_RS.Checked = piTipo == 7;
        }

        // =============================================================
        // Controle do Caixa
        // =============================================================

        // Relê o estado do caixa da estação do operador e atualiza o indicador.
        // Em caso de erro de leitura, mantém o último estado conhecido e avisa só uma vez.
        internal Controle_Caixa.Situacao_Caixa Atualizar_Situacao_Caixa() {
            Controle_Caixa.Situacao_Caixa objSituacao;
            // Errors come back as the returned exception, with the result in the out parameter.
            System.Exception objExecpicao = Controle_Caixa.Consultar(Util.Sessao.Sessao_Atual.Nome_Estacao, out objSituacao);

            if (objExecpicao != null) {
                if (myErro_Caixa_Exibido == false) {
                    myErro_Caixa_Exibido = true;
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(objExecpicao);
                }
                // On failure neither the stored state nor the indicator changes, so callers decide
                // from the last good read.
                return mySituacao_Caixa;
            }
            mySituacao_Caixa = objSituacao;
            Atualizar_Indicador_Caixa();
            return mySituacao_Caixa;
        }

        // Faturamento exige caixa liberado. Atualiza o estado antes de decidir.
        internal bool Validar_Caixa_Liberado() {
            // Because a failed read returns the previous state, this can approve or refuse based
            // on that older state.
            Controle_Caixa.Situacao_Caixa objSituacao = Atualizar_Situacao_Caixa();

            if (objSituacao.Liberado) {
                return true;
            }
            Util.Trabalho.Descansar();
            // The state's own Descricao is the text the operator sees when invoicing is refused.
            Util.Mensagem.Exibir_Aviso(objSituacao.Descricao);
            return false;
        }

        // Grupo do Controle de Caixa na página informada.
        internal void Criar_Grupo_Caixa(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage, SvgImageCollection objImagens) {
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objGrupo;
            DevExpress.XtraBars.BarButtonItem objBotao;
            DevExpress.XtraBars.BarButtonItem objSangria;
            DevExpress.XtraBars.BarButtonItem objSuprimento;
            DevExpress.XtraBars.BarButtonItem objMovimentos;

            // Reads first so Possui_Controle is current. Without cash control no group or buttons
            // exist, and the name lookups in Atualizar_Indicador_Caixa find nothing.
            Atualizar_Situacao_Caixa();
            if (mySituacao_Caixa.Possui_Controle == false) {
                // Sem controle de caixa: nada a exibir.
                return;
            }
            objGrupo = objRibbonPage.CALTARIX_Criar_Grupo("Controle de Caixa", "ribbonPageGroup_Caixa");
            // Marks the group for removal by Ajustar_Abas on the next tab change.
            objGrupo.Tag = "##";

            objBotao = objGrupo.CALTARIX_Criar_Botao("Abrir Caixa", "barButtonItem_Caixa_Abrir", objImagens["security_unlock"]);
            objBotao.ItemClick += (s, e) => {
                // Re-reads before validating so opening is not decided on a stale state; closing
                // below does the same.
                Atualizar_Situacao_Caixa();
                System.Exception objExecpicao = mySituacao_Caixa.Validar_Abertura();
                if (objExecpicao != null) {
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(objExecpicao);
                    return;
                }
                Abrir_Caixa();
            };

            objBotao = objGrupo.CALTARIX_Criar_Botao("Fechar Caixa", "barButtonItem_Caixa_Fechar", objImagens["security_lock"]);
            objBotao.ItemClick += (s, e) => {
                Atualizar_Situacao_Caixa();
                System.Exception objExecpicao = mySituacao_Caixa.Validar_Fechamento();
                if (objExecpicao != null) {
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(objExecpicao);
                    return;
                }
                Fechar_Caixa();
            };

            // Sangria and Suprimento have no pre-check here; Atualizar_Indicador_Caixa enables
            // them only while the cash is Aberto.
            objSangria = objGrupo.CALTARIX_Criar_Botao("Sangria", "barButtonItem_Caixa_Sangria", objImagens["sangria"]);
            objSangria.ItemClick += (s, e) => {
                Lancar_Sangria_Suprimento(Sangria_Suprimento.eTipo.Sangria);
            };

            objSuprimento = objGrupo.CALTARIX_Criar_Botao("Suprimento", "barButtonItem_Caixa_Suprimento", objImagens["suprimento"]);
            objSuprimento.ItemClick += (s, e) => {
                Lancar_Sangria_Suprimento(Sangria_Suprimento.eTipo.Suprimento);
            };

            // Movimentos only opens a read dialog and is not touched by Atualizar_Indicador_Caixa,
            // so it stays enabled in every state.
            objMovimentos = objGrupo.CALTARIX_Criar_Botao("Movimentos", "barButtonItem_Caixa_Movimentos", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio);
            objMovimentos.ItemClick += (s, e) => {
                using (BriveVan.Faturamento.Caixa.Movimentos.frmMovimentos_Caixa objForm = new BriveVan.Faturamento.Caixa.Movimentos.frmMovimentos_Caixa()) {
                    objForm.ShowDialog();
                }
            };

            // Sangria, Suprimento e Movimentos também ficam dentro de um subitem.
            DevExpress.XtraBars.BarSubItem objOperacoes = objGrupo.CALTARIX_Criar_BarSubItem("Operações", "barSubItem_Caixa_Operacoes", objImagens["electronics_desktopwindows"], new DevExpress.XtraBars.BarItem[0]);
            objOperacoes.AddItem(objSangria);
            objOperacoes.AddItem(objSuprimento);
            objOperacoes.AddItem(objMovimentos);
            // Applies the enabled states now that the buttons exist; the read at the start of this
            // method ran before they were created.
            Atualizar_Indicador_Caixa();
        }

        // Assistente de abertura do caixa.
        private void Abrir_Caixa() {
            Abertura_Caixa objAbertura = null;
            System.Exception objExecpicao = null;
            // Paired with Descansar in the finally block, so the busy state ends even when loading
            // throws.
            Util.Trabalho.Iniciar(true);
            ConexaoSqlClient objConexao = null;
            try {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                objAbertura = new Abertura_Caixa(Util.Sessao.Sessao_Atual, objConexao);
                objExecpicao = objAbertura.Carregar(Util.Sessao.Sessao_Atual.Nome_Estacao);
            } catch (System.Exception ex) {
                objExecpicao = ex;
            } finally {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) {
                    objConexao.Fechar();
                }
                Util.Trabalho.Descansar();
            }
            // A load failure still re-reads the cash state, so the indicator reflects whatever the
            // database now holds.
            if (objExecpicao != null) {
                Util.Erros.Processar_Erro(objExecpicao);
                Atualizar_Situacao_Caixa();
                return;
            }
            frmCaixa_Abertura objForm = new frmCaixa_Abertura(objAbertura);
            DialogResult moAbrindo = objForm.ShowDialog();
            Atualizar_Situacao_Caixa();
            myUscManutencao_Faturamento_Notas?.Atualizar_Botoes_Caixa();
            myUscManutencao_Faturamento_Solicitacoes?.Atualizar_Botoes_Caixa();
            if (moAbrindo == DialogResult.OK) {
                // Shown only on OK. N2 prints the opening change with two decimals and the current
                // culture's separators.
                Util.Mensagem.Exibir_Informacao(string.Format("Caixa aberto em {0:dd/MM/yyyy HH:mm} com troco inicial de {1:N2}.", objAbertura.Abertura_Inicio, objAbertura.Troco_Inicial));
            }
        }

        // Assistente de fechamento do caixa.
        private void Fechar_Caixa() {
            Fechamento_Caixa objFechamento = null;
            System.Exception objExecpicao = null;
            Util.Trabalho.Iniciar(true);
            ConexaoSqlClient objConexao = null;
            try {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                objFechamento = new Fechamento_Caixa(Util.Sessao.Sessao_Atual, objConexao);
                objExecpicao = objFechamento.Carregar(Util.Sessao.Sessao_Atual.Nome_Estacao);
            } catch (System.Exception ex) {
                objExecpicao = ex;
            } finally {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) {
                    objConexao.Fechar();
                }
                Util.Trabalho.Descansar();
            }
            if (objExecpicao != null) {
                Util.Erros.Processar_Erro(objExecpicao);
                Atualizar_Situacao_Caixa();
                return;
            }
            frmCaixa_Fechamento objForm = new frmCaixa_Fechamento(objFechamento);
            DialogResult moFechando = objForm.ShowDialog();
            Atualizar_Situacao_Caixa();
            myUscManutencao_Faturamento_Notas?.Atualizar_Botoes_Caixa();
            myUscManutencao_Faturamento_Solicitacoes?.Atualizar_Botoes_Caixa();
            if (moFechando == DialogResult.OK) {
                // Example: Transferir false appends " sem transferência"; true with a value of 200
                // appends " com a transferência de" followed by 200 in N2 format.
                string psTransferencia = objFechamento.Transferir ? string.Format(" com a transferência de {0:N2}", objFechamento.Valor_Transferencia) : " sem transferência";
                Util.Mensagem.Exibir_Informacao(string.Format("Caixa fechado em {0:dd/MM/yyyy HH:mm}{1}.", objFechamento.Fechamento, psTransferencia));
            }
        }

        // Lançamento de sangria ou suprimento no caixa da estação.
        private void Lancar_Sangria_Suprimento(Sangria_Suprimento.eTipo piTipo) {
            Sangria_Suprimento objLancamento = null;
            System.Exception objExecpicao = null;
            Util.Trabalho.Iniciar(true);
            ConexaoSqlClient objConexao = null;
            try {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                objLancamento = new Sangria_Suprimento(Util.Sessao.Sessao_Atual, objConexao);
                objExecpicao = objLancamento.Carregar(Util.Sessao.Sessao_Atual.Nome_Estacao, piTipo);
            } catch (System.Exception ex) {
                objExecpicao = ex;
            } finally {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) {
                    objConexao.Fechar();
                }
                Util.Trabalho.Descansar();
            }
            if (objExecpicao != null) {
                Util.Erros.Processar_Erro(objExecpicao);
                Atualizar_Situacao_Caixa();
                return;
            }
            frmCaixa_Sangria_Suprimento objForm = new frmCaixa_Sangria_Suprimento(objLancamento);
            objForm.ShowDialog();
            Atualizar_Situacao_Caixa();
            myUscManutencao_Faturamento_Notas?.Atualizar_Botoes_Caixa();
            myUscManutencao_Faturamento_Solicitacoes?.Atualizar_Botoes_Caixa();
        }

        // Relê a situação e mostra o resumo completo.
        internal void Exibir_Detalhes_Caixa() {
            Atualizar_Situacao_Caixa();
            if (mySituacao_Caixa.Possui_Controle == false) {
                return;
            }
            if (mySituacao_Caixa.Liberado) {
                Util.Mensagem.Exibir_Informacao(mySituacao_Caixa.Descricao);
            } else {
                Util.Mensagem.Exibir_Aviso(mySituacao_Caixa.Descricao);
            }
        }

        // Atualiza o indicador de situação e os botões do caixa com base no estado atual.
        private void Atualizar_Indicador_Caixa() {
            myUscManutencao_Faturamento_Notas?.Exibir_Situacao_Caixa(mySituacao_Caixa);
            myUscManutencao_Faturamento_Solicitacoes?.Exibir_Situacao_Caixa(mySituacao_Caixa);

            DevExpress.XtraBars.BarButtonItem objAbrir = ExtRibbonControl.CALTARIX_FindBarButtonItemByName(ribbon, "barButtonItem_Caixa_Abrir");
            if (objAbrir != null) {
                // Opening is enabled in any state other than Aberto. Closing, withdrawals and
                // top-ups are enabled only in Aberto. The null checks cover screens where the
                // cash group was never created.
                objAbrir.Enabled = mySituacao_Caixa.Possui_Controle && mySituacao_Caixa.Situacao != Controle_Caixa.eSituacao.Aberto;
            }
            foreach (string psBotao in new string[] { "barButtonItem_Caixa_Fechar", "barButtonItem_Caixa_Sangria", "barButtonItem_Caixa_Suprimento" }) {
                DevExpress.XtraBars.BarButtonItem objBotao = ExtRibbonControl.CALTARIX_FindBarButtonItemByName(ribbon, psBotao);
                if (objBotao != null) {
                    objBotao.Enabled = mySituacao_Caixa.Situacao == Controle_Caixa.eSituacao.Aberto;
                }
            }
        }

        /// <summary>
        /// Builds each control with this form, docks it, calls Carregar, wires its events and adds
        /// it to its tab. The order and request handlers use the invoice control, which is assigned
        /// further down; they only run after this method has finished.
        /// </summary>
        private void Inicializar_Componentes() {
            myUscManutencao_Faturamento_Pedidos = new uscManutencao_Faturamento_Pedidos(this);
            myUscManutencao_Faturamento_Pedidos.Dock = System.Windows.Forms.DockStyle.Fill;
            myUscManutencao_Faturamento_Pedidos.Carregar();
            // Order released: loads the invoice grid for the released record, then switches to the
            // invoice tab with the flag raised so that switch does not reload the grid again.
            myUscManutencao_Faturamento_Pedidos.CALTARIX_Pedido_Liberado += async (s, e) => {
                myOnCALTARIX_Pedido_Liberado = true;
                await myUscManutencao_Faturamento_Notas.Atualizar_Grid(e.Selo_ID_Liberado);
                xtraTabControl_Opcoes.SelectedTabPage = xtraTabPage_NF;
                myOnCALTARIX_Pedido_Liberado = false;
                Util.Trabalho.Descansar();
            };
            xtraTabPage_Pedidos.Controls.Add(myUscManutencao_Faturamento_Pedidos);

            myUscManutencao_Faturamento_Solicitacoes = new uscManutencao_Faturamento_Solicitacoes(this);
            myUscManutencao_Faturamento_Solicitacoes.Dock = System.Windows.Forms.DockStyle.Fill;
            myUscManutencao_Faturamento_Solicitacoes.Carregar();
            // Request invoiced: same sequence, keyed by the generated invoice ID.
            myUscManutencao_Faturamento_Solicitacoes.CALTARIX_Solicitacao_Faturado += async (s, e) => {
                myOnCALTARIX_Solicitacao_Faturada = true;
                await myUscManutencao_Faturamento_Notas.Atualizar_Grid(e.Fiou_ID_Gerado);
                xtraTabControl_Opcoes.SelectedTabPage = xtraTabPage_NF;
                myOnCALTARIX_Solicitacao_Faturada = false;
                Util.Trabalho.Descansar();
            };
            xtraTabPage_Solicitacoes.Controls.Add(myUscManutencao_Faturamento_Solicitacoes);

            myUscManutencao_Faturamento_Notas = new uscManutencao_Faturamento_Notas(this);
            myUscManutencao_Faturamento_Notas.Dock = System.Windows.Forms.DockStyle.Fill;
            myUscManutencao_Faturamento_Notas.Carregar();
            // No flag is needed here: the orders branch of Ajustar_Abas does not reload its grid,
            // so the filtered load survives the tab switch.
            myUscManutencao_Faturamento_Notas.CALTARIX_Pedido_Cancelado_Liberacao += async (s, e) => {
                await myUscManutencao_Faturamento_Pedidos.Atualizar_Grid(e.Selo_ID);
                xtraTabControl_Opcoes.SelectedTabPage = xtraTabPage_Pedidos;
                Util.Trabalho.Descansar();
            };
            // Stays on the invoice tab and reloads it for the newly generated record.
            myUscManutencao_Faturamento_Notas.CALTARIX_Pedido_Faturado += async (s, e) => {
                await myUscManutencao_Faturamento_Notas.Atualizar_Grid(e.Fiou_ID_Gerado);
                Util.Trabalho.Descansar();
            };
            xtraTabPage_NF.Controls.Add(myUscManutencao_Faturamento_Notas);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout: one ribbon with the Principal page and a tab control filling the rest,
        /// with three pages. The orders page is selected initially, which decides the first branch
        /// Ajustar_Abas takes on load.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmManutencao_Faturamento));
            ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            xtraTabControl_Opcoes = new DevExpress.XtraTab.XtraTabControl();
            xtraTabPage_Pedidos = new DevExpress.XtraTab.XtraTabPage();
            xtraTabPage_Solicitacoes = new DevExpress.XtraTab.XtraTabPage();
            xtraTabPage_NF = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)ribbon).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xtraTabControl_Opcoes).BeginInit();
            xtraTabControl_Opcoes.SuspendLayout();
            SuspendLayout();
            // ribbon
            ribbon.ExpandCollapseItem.Id = 0;
            ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbon.ExpandCollapseItem });
            ribbon.Location = new System.Drawing.Point(0, 0);
            ribbon.MaxItemId = 1;
            ribbon.Name = "ribbon";
            ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage_Principal });
            ribbon.Size = new System.Drawing.Size(947, 158);
            // ribbonPage_Principal
            ribbonPage_Principal.Name = "ribbonPage_Principal";
            ribbonPage_Principal.Text = "Principal";
            // xtraTabControl_Opcoes
            xtraTabControl_Opcoes.Dock = System.Windows.Forms.DockStyle.Fill;
            xtraTabControl_Opcoes.Location = new System.Drawing.Point(0, 158);
            xtraTabControl_Opcoes.Name = "xtraTabControl_Opcoes";
            xtraTabControl_Opcoes.SelectedTabPage = xtraTabPage_Pedidos;
            xtraTabControl_Opcoes.Size = new System.Drawing.Size(947, 445);
            xtraTabControl_Opcoes.TabIndex = 2;
            xtraTabControl_Opcoes.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { xtraTabPage_Pedidos, xtraTabPage_Solicitacoes, xtraTabPage_NF });
            // xtraTabPage_Pedidos
            xtraTabPage_Pedidos.ImageOptions.SvgImage = (SvgImage)resources.GetObject("xtraTabPage_Pedidos.ImageOptions.SvgImage");
            xtraTabPage_Pedidos.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            xtraTabPage_Pedidos.Name = "xtraTabPage_Pedidos";
            xtraTabPage_Pedidos.Size = new System.Drawing.Size(945, 409);
            xtraTabPage_Pedidos.Text = "Pedidos Aguardando Liberação";
            // xtraTabPage_Solicitacoes
            xtraTabPage_Solicitacoes.ImageOptions.SvgImage = (SvgImage)resources.GetObject("xtraTabPage_Solicitacoes.ImageOptions.SvgImage");
            xtraTabPage_Solicitacoes.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            xtraTabPage_Solicitacoes.Name = "xtraTabPage_Solicitacoes";
            xtraTabPage_Solicitacoes.Size = new System.Drawing.Size(945, 377);
            xtraTabPage_Solicitacoes.Text = "Solicitações de Liberação Aprovadas";
            // xtraTabPage_NF
            xtraTabPage_NF.ImageOptions.SvgImage = (SvgImage)resources.GetObject("xtraTabPage_NF.ImageOptions.SvgImage");
            xtraTabPage_NF.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            xtraTabPage_NF.Name = "xtraTabPage_NF";
            xtraTabPage_NF.Size = new System.Drawing.Size(945, 377);
            xtraTabPage_NF.Text = "Notas Fiscais e Pedidos Liberados";
            // frmManutencao_Faturamento
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(947, 603);
            Controls.Add(xtraTabControl_Opcoes);
            Controls.Add(ribbon);
            Name = "frmManutencao_Faturamento";
            Ribbon = ribbon;
            Text = "Liberação de Pedidos e Faturamento";
            ((System.ComponentModel.ISupportInitialize)ribbon).EndInit();
            ((System.ComponentModel.ISupportInitialize)xtraTabControl_Opcoes).EndInit();
            xtraTabControl_Opcoes.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Opcoes;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Pedidos;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_NF;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Solicitacoes;
    }
}
