/*
 * Runs the quote editing window around a single quote object. Each tab's user control is created
 * and loaded the first time its tab is shown, and the loaded tab pages are remembered in a set.
 * Novo and Carregar are the entry points: they create or read the quote, build the general tab,
 * reset that set and then load whichever tab is selected. Edits on the items tab only raise two
 * pending flags, so totals and installments are rebuilt later, when that tab is left or before
 * saving. Closing, saving, revising, duplicating and transferring first push the installments,
 * transport and other tabs' edits into the quote through Aplicar.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using CALTARIX.Resources.Idiomas;

using BriveVan;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios;
using BriveVan.Objetos;

using DevExpress.XtraEditors;

using static BriveVan.Util;
using Erros = BriveVan.Util.Erros; // CALTARIX.Exceptions also holds an Erros class

namespace BriveVan._Especifico.AZ.Vendas.Fluxo_Vendas.Orcamento
{
    public partial class frmOrcamento_AZ : DevExpress.XtraEditors.XtraForm
    {
        #region Atributos

        /// <summary>
        /// The quote being shown, shared by every tab control. It is null until Novo or Carregar
        /// succeeds, and most handlers return early while it is null.
        /// </summary>
        private Negocios.Vendas.Orcamento.Orcamento myOrcamento;

        private uscOrcamento_Geral_AZ myUscOrcamento_Geral;

        private uscOrcamento_Itens_AZ myUscOrcamento_Itens;

        private BriveVan.Vendas.Fluxo_Vendas.Orcamento.uscOrcamento_Outros myUscOrcamento_Outros;

        private uscOrcamento_Comissao_AZ myUscOrcamento_Comissao;

        private BriveVan.Vendas.Fluxo_Vendas.Orcamento.uscOrcamento_CRM myUscOrcamento_CRM;

        private BriveVan.Vendas.Fluxo_Vendas.Orcamento.uscOrcamento_Duplicatas myUscOrcamento_Duplicatas;

        private BriveVan.Vendas.Fluxo_Vendas.Orcamento.uscOrcamento_Transporte_Obs myUscOrcamento_Transporte_Obs;

        private BriveVan.Vendas.Fluxo_Vendas.Orcamento.uscOrcamento_Anexos myUscOrcamento_Anexos;

        private _Painel_Controle.Eventos.uscEventos_Log myUscOrcamento_Log;

        /// <summary>
        /// Whether the screen may change the quote right now. It starts as the constructor
        /// argument. Carregar turns it off for an already revised quote, and Duplicar turns it on
        /// for the copy.
        /// </summary>
        private bool myEditavel;

        /// <summary>
        /// Editability as requested when the window was opened, kept apart from myEditavel because
        /// that field changes later. Only this value decides whether Duplicar is offered.
        /// </summary>
        private bool myAbertura_Editavel;

        /// <summary>
        /// True while the quote has not been written yet, either after Novo or after Duplicar;
        /// Carregar resets it. The installments tab reads it to choose between Novo and Carregar.
        /// </summary>
        private bool myInclusao;

        /// <summary>
        /// Set after any successful save or CRM history write, so closing the window reports
        /// DialogResult.OK even if the last action was not a save.
        /// </summary>
        private bool myGravou;

        /// <summary>
        /// Set only by the save-and-close button, so the FormClosing prompt about unsaved changes
        /// is skipped for a quote that was just written.
        /// </summary>
        private bool myFechando_Gravado;

        /// <summary>
        /// Raised by the items control whenever items change; consumed by
        /// Atualizar_Totais_Pendentes when the user leaves the items tab.
        /// </summary>
        private bool myTotais_Pendentes;

        /// <summary>
        /// Raised together with myTotais_Pendentes. It is cleared by Refazer_Parcelas_Pendentes and
        /// Recarregar, and raised again if rebuilding the installments fails.
        /// </summary>
        private bool myParcelas_Pendentes;

        /// <summary>
        /// Static, so the rounding-places warning is checked at most once per process, shared by
        /// every window of this type.
        /// </summary>
        private static bool myCasas_Conferidas;

        /// <summary>
        /// Tab pages whose control has already been loaded for the current quote. The general tab
        /// is added by hand, because Carregar_Aba has no branch for it.
        /// </summary>
        private HashSet<Object> myAbas_Carregadas = new HashSet<Object>();

        #endregion Atributos

        #region Construtor

        /// <summary>
        /// Fields are set before InitializeComponent and Inicializar_Componentes, because
        /// Ajustar_Botoes, called from there, reads myEditavel and myAbertura_Editavel to decide
        /// which buttons are visible.
        /// </summary>
        public frmOrcamento_AZ(bool bEditavel)
        {
            myEditavel = bEditavel;
            myAbertura_Editavel = bEditavel;

            InitializeComponent();

            Inicializar_Componentes();

            simpleButton_Fechar.Click += (s, e) =>
            {
                // The result reflects whether anything was written during the session. A later
                // FormClosing handler can still turn a Cancel into OK.
                DialogResult = myGravou ? DialogResult.OK : DialogResult.Cancel;
                Close();
            };

            // Handlers of the same event run in subscription order, so this prompt runs first and
            // may set e.Cancel. The second handler below reads that flag.
            FormClosing += (s, e) =>
            {
                // There is nothing to confirm when the window is closing after a save-and-close,
                // is read-only, or never loaded a quote.
                if (myFechando_Gravado || (!myEditavel) || myOrcamento == null)
                    return;

                // The three Aplicar calls copy pending edits from those tabs into the quote, so
                // that Alterado also counts changes the user typed there.
                if (myUscOrcamento_Duplicatas != null)
                    myUscOrcamento_Duplicatas.Aplicar();

                if (myUscOrcamento_Transporte_Obs != null)
                    myUscOrcamento_Transporte_Obs.Aplicar();

                if (myUscOrcamento_Outros != null)
                    myUscOrcamento_Outros.Aplicar();

                if (!myOrcamento.Alterado)
                    return;

                // Any answer other than Yes cancels the close and leaves the window open with its
                // edits.
                if (Mensagem.Exibir_Pergunta_Sim_Nao("Existem alterações não salvas. Deseja fechar mesmo assim?") != System.Windows.Forms.DialogResult.Yes)
                    e.Cancel = true;
            };

            FormClosing += (s, e) =>
            {
                // A close cancelled by the prompt above keeps its earlier DialogResult; otherwise
                // a session that saved at least once ends with OK.
                if (e.Cancel || !myGravou)
                    return;

                DialogResult = System.Windows.Forms.DialogResult.OK;
            };

            tabbedControlGroup1.SelectedPageChanged += (s, e) =>
            {
                // Leaving the items tab is the point at which pending totals and installments are
                // rebuilt.
                if (ReferenceEquals(e.PrevPage, layoutControlGroup_Itens))
                    Atualizar_Totais_Pendentes();

                if ((myEditavel) && (myOrcamento != null) && ReferenceEquals(e.Page, layoutControlGroup_Itens))
                {
                    // When editing items is not allowed, the method returns the reason as an
                    // exception. A null value means the items tab may open.
                    Exception exImpedimentoItens = myOrcamento.Pode_Editar_Itens();

                    if (exImpedimentoItens != null)
                    {
                        Mensagem.Exibir_Informacao(exImpedimentoItens.Message);
                        // Switches back to the general tab and returns before Carregar_Aba, so the
                        // items control is not built or loaded for a blocked quote.
                        tabbedControlGroup1.SelectedTabPage = layoutControlGroup_Geral;
                        return;
                    }
                }

                // Read before Carregar_Aba adds the page. On the first visit the commission tab is
                // therefore loaded once by Carregar_Aba and not a second time by the reload below.
                bool blnJaCarregada = myAbas_Carregadas.Contains(e.Page);

                Carregar_Aba(e.Page);

                //A comissão pode ter mudado depois de a aba ser carregada: ao voltar a ela, recarrega.
                if (ReferenceEquals(e.Page, layoutControlGroup_Comissao) && (myUscOrcamento_Comissao != null))
                {
                    if (blnJaCarregada)
                    {
                        Exception exErro = myUscOrcamento_Comissao.Carregar(myOrcamento);

                        if (exErro != null)
                            Exibir_Erro(exErro);
                    }
                }
            };

            simpleButton_Duplicar.Click += (s, e) => Duplicar();

            simpleButton_Revisao.Click += (s, e) => Gerar_Revisao();

            simpleButton_Transferir.Click += (s, e) => Transferir_Filial();

            simpleButton_Questionario.Click += (s, e) => Abrir_Questionario();

            simpleButton_Salvar_Manter.Click += (s, e) =>
            {
                if (Salvar(false))
                    Recarregar();
            };

            simpleButton_Salvar_Fechar.Click += (s, e) =>
            {
                if (Salvar(true))
                {
                    myFechando_Gravado = true;
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    Close();
                }
            };
        }

        /// <summary>
        /// Applies the shared window layout, icon, and localized texts and icons to the fixed
        /// buttons, then sets their visibility. At this point myOrcamento is still null, so only
        /// the save buttons can be visible.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Sem_Botao(true);

            this.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_SVG.Atmos);

            simpleButton_Fechar.Text = Compartilhado.RES_LBL_00012;
            simpleButton_Fechar.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_32.Fechar, ImageLocation.MiddleCenter, ImageAlignToText.LeftCenter);

            simpleButton_Salvar_Manter.Text = Compartilhado.RES_LBL_00065;
            simpleButton_Salvar_Manter.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_32.Salvar, ImageLocation.MiddleCenter, ImageAlignToText.LeftCenter);

            simpleButton_Salvar_Fechar.Text = Compartilhado.RES_LBL_00066;
            simpleButton_Salvar_Fechar.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_32.Salvar_e_Fechar, ImageLocation.MiddleCenter, ImageAlignToText.LeftCenter);

            simpleButton_Duplicar.Text = Compartilhado.RES_LBL_00062;
            simpleButton_Duplicar.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_32.Copiar, ImageLocation.MiddleCenter, ImageAlignToText.LeftCenter);

            Ajustar_Botoes();
        }

        /// <summary>
        /// Liga e desliga os botões conforme o estado do orçamento.
        /// </summary>
        private void Ajustar_Botoes()
        {
            simpleButton_Salvar_Manter.Visible = myEditavel;
            simpleButton_Salvar_Fechar.Visible = myEditavel;

            // int.MinValue is the ID of a quote that has not been saved yet. Duplicate, revision,
            // transfer and questionnaire all require a saved quote.
            bool blnExistente = myOrcamento != null && myOrcamento.Cabecalho.Orcamento.ID != int.MinValue;

            simpleButton_Duplicar.Visible = myAbertura_Editavel && blnExistente;
            // The short-circuit order matters: Revisado is read only after blnExistente has shown
            // that myOrcamento is not null.
            simpleButton_Revisao.Visible = myEditavel && blnExistente && !myOrcamento.Revisado;
            // Destino_Filial opens a database connection, and the && order makes sure it is only
            // called for a saved quote. Any failure there returns null and hides the button.
            simpleButton_Transferir.Visible = blnExistente && Destino_Filial() != null;
            simpleButton_Questionario.Visible = blnExistente && Questionario_Ligado();

            // Enabling is decided only for a visible revision button, because
            // Posicao_Impede_Revisao is a separate query on the quote that may throw.
            if (!simpleButton_Revisao.Visible)
                return;

            try
            {
                simpleButton_Revisao.Enabled = !myOrcamento.Posicao_Impede_Revisao();
            }
            catch (Exception ex)
            {
                Trabalho.Descansar();
                Erros.Processar_Erro(ex);
            }
        }

        /// <summary>
        /// Cria a aba geral uma única vez.
        /// </summary>
        private void Criar_Aba_Geral()
        {
            if (myUscOrcamento_Geral != null)
                return;

            // The control receives myEditavel as it is at creation time. After Duplicar it is
            // rebuilt through Reiniciar_Abas so that it picks up the new value.
            myUscOrcamento_Geral = new uscOrcamento_Geral_AZ(myEditavel);
            myUscOrcamento_Geral.Dock = DockStyle.Fill;
            // A recalculation in the general tab can change items, so every tab that is already
            // open is reloaded from the same quote object.
            myUscOrcamento_Geral.CALTARIX_Itens_Recalculados += (s, e) => Atualizar_Abas_Abertas();
            panelControl_Geral.Controls.Add(myUscOrcamento_Geral);
        }

        /// <summary>
        /// Recarrega as abas já abertas para refletir os itens recalculados.
        /// </summary>
        private void Atualizar_Abas_Abertas()
        {
            try
            {
                // Only tabs already shown are reloaded. Tabs not yet visited will read the fresh
                // data when they are first opened.
                if (myAbas_Carregadas.Contains(layoutControlGroup_Itens) && (myUscOrcamento_Itens != null))
                {
                    Exception exErro = myUscOrcamento_Itens.Carregar(myOrcamento);

                    if (exErro != null)
                        throw exErro;
                }

                // The installments control is told about the change whether or not its tab was
                // loaded. The check here is only that the control exists.
                if (myUscOrcamento_Duplicatas != null)
                    myUscOrcamento_Duplicatas.Itens_Alterados();

                if (myAbas_Carregadas.Contains(layoutControlGroup1) && (myUscOrcamento_Transporte_Obs != null))
                {
                    Exception exErro = myUscOrcamento_Transporte_Obs.Carregar(myOrcamento);

                    if (exErro != null)
                        throw exErro;
                }

                if (myAbas_Carregadas.Contains(layoutControlGroup_Outros) && (myUscOrcamento_Outros != null))
                {
                    Exception exErro = myUscOrcamento_Outros.Carregar(myOrcamento);

                    if (exErro != null)
                        throw exErro;
                }
            }
            catch (Exception ex)
            {
                Trabalho.Descansar();
                Erros.Processar_Erro(ex);
            }
        }

        #endregion Construtor

        #region Propriedades

        public int Orcamento_ID
        {
            get
            {
                // Returns int.MinValue both when no quote is loaded and when the quote has not
                // been saved, matching the sentinel used in Ajustar_Botoes.
                return (myOrcamento == null) ? int.MinValue : myOrcamento.Cabecalho.Orcamento.ID;
            }
        }

        #endregion Propriedades

        #region Público

        /// <summary>
        /// Returns false without building a quote when opening a new one is blocked, for example by
        /// pending follow-ups. On success it starts an editable, unsaved quote with its general tab
        /// loaded.
        /// </summary>
        public bool Novo()
        {
            try
            {
                Trabalho.Iniciar(true);

                DataTable dttPendentes;

                // Returns the blocking reason, or null. dttPendentes may also be filled with the
                // quotes that block the request.
                Exception ex = Negocios.Vendas.Orcamento.Orcamento.Impedimento_Novo(out dttPendentes);

                if (ex != null)
                {
                    Trabalho.Descansar();

                    string strTexto = ex.Message;

                    if (dttPendentes != null)
                    {
                        // Each pending row becomes one line, for example "123 - Client X, emitido
                        // em 05/03/2024, total 1.234,56, próxima ação em 10/03/2024". The exact
                        // separators depend on the current culture.
                        strTexto += Environment.NewLine + Environment.NewLine + "Orçamentos com follow-up pendente:" + Environment.NewLine;

                        foreach (DataRow dtrPendente in dttPendentes.Rows)
                        {
                            // The Emissao, Total and Proxima_Acao columns are converted before
                            // formatting, so a DBNull in any of them throws and ends in the catch
                            // below.
                            strTexto += Environment.NewLine + string.Format
                            (
                                "{0} - {1}, emitido em {2:dd/MM/yyyy}, total {3:N2}, próxima ação em {4:dd/MM/yyyy}",
                                dtrPendente["Documento"],
                                dtrPendente["Cliente"],
                                Convert.ToDateTime(dtrPendente["Emissao"]),
                                Convert.ToDecimal(dtrPendente["Total"]),
                                Convert.ToDateTime(dtrPendente["Proxima_Acao"])
                            );
                        }
                    }

                    Mensagem.Exibir_Mensagem_Longa(strTexto, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    return false;
                }

                myOrcamento = new Negocios.Vendas.Orcamento.Orcamento();
                // Quotes opened by this window are always marked as having manual origin, both
                // here and in Carregar.
                myOrcamento.Origem = Negocios.Vendas.Venda_Origem.Manual;

                ex = myOrcamento.Iniciar_Novo();

                if (ex != null)
                {
                    Trabalho.Descansar();
                    Exibir_Erro(ex);
                    return false;
                }

                myInclusao = true;

                Text = "Orçamento novo - AZ";

                Criar_Aba_Geral();

                myUscOrcamento_Geral.Novo(myOrcamento);

                // The set is reset so that every other tab loads from the new quote when it is
                // next shown.
                myAbas_Carregadas.Clear();
                myAbas_Carregadas.Add(layoutControlGroup_Geral);

                // The selected page may not be the general tab, for example when the designer
                // default is changed; it is loaded right away. For the general page the call
                // returns at once, because it is already in the set.
                Carregar_Aba(tabbedControlGroup1.SelectedTabPage);

                Ajustar_Botoes();

                Avisar_Casas_Nao_Configuradas();

                return true;
            }
            catch (Exception ex)
            {
                Trabalho.Descansar();
                Erros.Processar_Erro(ex);
                return false;
            }
            finally
            {
                Trabalho.Descansar();
            }
        }
        
        /// <summary>
        /// Reads the quote given by objOrcamento (at least its ID) and rebuilds the screen from it.
        /// Recarregar and Duplicar's failure path reuse this method to reread the saved state.
        /// Controls of other tabs are kept; they are only marked for reload.
        /// </summary>
        public bool Carregar(clsOrcamento objOrcamento)
        {
            myOrcamento = new Negocios.Vendas.Orcamento.Orcamento(objOrcamento);
            myOrcamento.Origem = Negocios.Vendas.Venda_Origem.Manual;

            Exception exErro = myOrcamento.Carregar();

            if (exErro == null)
            {
                // The check on myUscOrcamento_Geral limits this warning to the first load in the
                // window. Later reloads already have the general control.
                if (myEditavel && myUscOrcamento_Geral == null && myOrcamento.Revisado)
                {
                    Trabalho.Descansar();
                    Mensagem.Exibir_Informacao("Este orçamento já foi revisado e uma versão superior foi gerada, portanto ele não poderá sofrer alterações.");

                    myEditavel = false;
                    Ajustar_Botoes();
                }

                Criar_Aba_Geral();
                exErro = myUscOrcamento_Geral.Carregar(myOrcamento);
            }

            // A failure either in reading the quote or in loading the general tab ends here,
            // leaving myInclusao and the loaded-tab set unchanged.
            if (exErro != null)
            {
                Trabalho.Descansar();
                Erros.Processar_Erro(exErro);
                return false;
            }

            myInclusao = false;

            // Trim is needed because Numero can carry padding, for example "00123   " becomes
            // "Orçamento 00123".
            Text = "Orçamento " + myOrcamento.Cabecalho.Orcamento.Numero.Trim();

            myAbas_Carregadas.Clear();
            myAbas_Carregadas.Add(layoutControlGroup_Geral);

            Carregar_Aba(tabbedControlGroup1.SelectedTabPage);

            Ajustar_Botoes();

            Avisar_Casas_Nao_Configuradas();

            return true;
        }

        /// <summary>
        /// Shows at most once per process which rounding places are not configured. Nothing is
        /// shown when the returned text is empty or blank.
        /// </summary>
        private static void Avisar_Casas_Nao_Configuradas()
        {
            if (myCasas_Conferidas)
                return;

            // Set before the query, so a failing query is reported once and not retried in later
            // windows.
            myCasas_Conferidas = true;

            try
            {
                string strFaltando = Negocios.Vendas.Venda_Arredondamento.Aviso_Casas_Nao_Configuradas();

                if (strFaltando.IsNullOrWhiteSpace())
                    return;

                Trabalho.Descansar();
                Mensagem.Exibir_Informacao(strFaltando);
            }
            catch (Exception ex)
            {
                Trabalho.Descansar();
                Erros.Processar_Erro(ex);
            }
        }

        #endregion Público

        #region Privado — Abas

        /// <summary>
        /// Carrega uma aba, só a primeira vez.
        /// </summary>
        private void Carregar_Aba(Object objPagina)
        {
            // Tab loading is pointless without a quote. This also protects the page-change
            // handler, which fires before Novo or Carregar.
            if (myOrcamento == null)
                return;

            if (objPagina == null || myAbas_Carregadas.Contains(objPagina))
                return;

            try
            {
                Exception exErro = null;

                // Pages are matched by reference against the designer's group objects. A page with
                // no matching branch leaves exErro null and is simply marked as loaded.
                if (ReferenceEquals(objPagina, layoutControlGroup_Itens))
                    exErro = Carregar_Aba_Itens();
                else if (ReferenceEquals(objPagina, layoutControlGroup_Outros))
                    exErro = Carregar_Aba_Outros();
                else if (ReferenceEquals(objPagina, layoutControlGroup_Comissao))
                    exErro = Carregar_Aba_Comissao();
                else if (ReferenceEquals(objPagina, layoutControlGroup_CRM))
                    exErro = Carregar_Aba_CRM();
                else if (ReferenceEquals(objPagina, layoutControlGroup2))
                    exErro = Carregar_Aba_Duplicatas();
                else if (ReferenceEquals(objPagina, layoutControlGroup1))
                    exErro = Carregar_Aba_Transporte();
                else if (ReferenceEquals(objPagina, layoutControlGroup_Anexos))
                    exErro = Carregar_Aba_Anexos();
                else if (ReferenceEquals(objPagina, layoutControlGroup_Log))
                    exErro = Carregar_Aba_Log();

                if (exErro != null)
                    throw exErro;

                // Reached only on success, so a tab whose load failed is tried again the next time
                // it is shown.
                myAbas_Carregadas.Add(objPagina);
            }
            catch (Exception ex)
            {
                Trabalho.Descansar();
                Erros.Processar_Erro(ex);
            }
        }

        /// <summary>
        /// Builds the items control once, then loads it from the current quote on every call. The
        /// control's change event is where the pending totals and installments flags come from.
        /// </summary>
        private Exception Carregar_Aba_Itens()
        {
            if (myUscOrcamento_Itens == null)
            {
                myUscOrcamento_Itens = new uscOrcamento_Itens_AZ();

                myUscOrcamento_Itens.Editavel = myEditavel;
                myUscOrcamento_Itens.Dock = DockStyle.Fill;

                // Only flags are raised here; the actual rebuild waits for leaving the tab or for
                // saving, so repeated item edits trigger a single recalculation.
                myUscOrcamento_Itens.CALTARIX_Itens_Alterados += (s, e) =>
                {
                    myTotais_Pendentes = true;
                    myParcelas_Pendentes = true;
                };

                panelControl_Itens.Controls.Add(myUscOrcamento_Itens);
            }

            Trabalho.Iniciar(true);

            Exception exErro = myUscOrcamento_Itens.Carregar(myOrcamento);

            Trabalho.Descansar();

            return exErro;
        }

        private Exception Carregar_Aba_Outros()
        {
            if (myUscOrcamento_Outros == null)
            {
                myUscOrcamento_Outros = new BriveVan.Vendas.Fluxo_Vendas.Orcamento.uscOrcamento_Outros(myEditavel);

                myUscOrcamento_Outros.Dock = DockStyle.Fill;

                panelControl_Outros.Controls.Add(myUscOrcamento_Outros);
            }

            return myUscOrcamento_Outros.Carregar(myOrcamento);
        }

        private Exception Carregar_Aba_Comissao()
        {
            if (myUscOrcamento_Comissao == null)
            {
                myUscOrcamento_Comissao = new uscOrcamento_Comissao_AZ(myEditavel);

                myUscOrcamento_Comissao.Dock = DockStyle.Fill;

                panelControl_Comissao.Controls.Add(myUscOrcamento_Comissao);
            }

            return myUscOrcamento_Comissao.Carregar(myOrcamento);
        }

        private Exception Carregar_Aba_CRM()
        {
            if (myUscOrcamento_CRM == null)
            {
                myUscOrcamento_CRM = new BriveVan.Vendas.Fluxo_Vendas.Orcamento.uscOrcamento_CRM();

                myUscOrcamento_CRM.Dock = DockStyle.Fill;

                // When the CRM control writes a history entry on its own, the window is told so
                // that its close result and data stay consistent.
                myUscOrcamento_CRM.CALTARIX_Historico_Gravado += (s, e) => Historico_Gravado();

                panelControl_CRM.Controls.Add(myUscOrcamento_CRM);
            }

            return myUscOrcamento_CRM.Carregar(myOrcamento);
        }

        /// <summary>
        /// Marks the session as having written data. The quote is reread in full only when it has
        /// no unsaved edits, so edits in progress are never thrown away; otherwise only the CRM tab
        /// is refreshed.
        /// </summary>
        private void Historico_Gravado()
        {
            myGravou = true;

            try
            {
                if (myOrcamento.Alterado)
                {
                    Exception exErro = myUscOrcamento_CRM.Carregar(myOrcamento);

                    if (exErro != null)
                        Exibir_Erro(exErro);
                }
                else
                {
                    Recarregar();
                }
            }
            catch (Exception ex)
            {
                Trabalho.Descansar();
                Erros.Processar_Erro(ex);
            }
        }

        /// <summary>
        /// An unsaved quote has no stored installments to read, so the control starts fresh with
        /// Novo, which returns no error. A saved quote is loaded normally.
        /// </summary>
        private Exception Carregar_Aba_Duplicatas()
        {
            if (myUscOrcamento_Duplicatas == null)
            {
                myUscOrcamento_Duplicatas = new BriveVan.Vendas.Fluxo_Vendas.Orcamento.uscOrcamento_Duplicatas(myEditavel);

                myUscOrcamento_Duplicatas.Dock = DockStyle.Fill;

                panelControl_Duplicatas.Controls.Add(myUscOrcamento_Duplicatas);
            }

            Exception exErro = null;

            if (myInclusao)
            {
                myUscOrcamento_Duplicatas.Novo(myOrcamento);
            }
            else
            {
                exErro = myUscOrcamento_Duplicatas.Carregar(myOrcamento);
            }

            // Installments flagged by earlier item edits are rebuilt as soon as the control
            // exists. Refazer_Parcelas_Pendentes then delegates to it through Itens_Alterados.
            if (exErro == null)
                Refazer_Parcelas_Pendentes();

            return exErro;
        }

        private Exception Carregar_Aba_Transporte()
        {
            if (myUscOrcamento_Transporte_Obs == null)
            {
                myUscOrcamento_Transporte_Obs = new BriveVan.Vendas.Fluxo_Vendas.Orcamento.uscOrcamento_Transporte_Obs(myEditavel);

                myUscOrcamento_Transporte_Obs.Dock = DockStyle.Fill;

                panelControl_Transporte.Controls.Add(myUscOrcamento_Transporte_Obs);
            }

            return myUscOrcamento_Transporte_Obs.Carregar(myOrcamento);
        }

        private Exception Carregar_Aba_Anexos()
        {
            if (myUscOrcamento_Anexos == null)
            {
                myUscOrcamento_Anexos = new BriveVan.Vendas.Fluxo_Vendas.Orcamento.uscOrcamento_Anexos();

                myUscOrcamento_Anexos.Dock = DockStyle.Fill;

                xtraUserControl_Anexo.Controls.Add(myUscOrcamento_Anexos);
            }

            // The attachments control is given only the quote header record, not the business
            // object.
            return myUscOrcamento_Anexos.Carregar(myOrcamento.Cabecalho.Orcamento);
        }

        private Exception Carregar_Aba_Log()
        {
            if (myUscOrcamento_Log == null)
            {
                myUscOrcamento_Log = new _Painel_Controle.Eventos.uscEventos_Log();

                myUscOrcamento_Log.Dock = DockStyle.Fill;

                xtraUserControl_Log.Controls.Add(myUscOrcamento_Log);
            }

            // The log control is loaded by ID and reports no error, so this tab is always marked
            // as loaded. For an unsaved quote the ID passed is int.MinValue.
            myUscOrcamento_Log.Carregar_Orcamento(myOrcamento.Cabecalho.Orcamento.ID);

            return null;
        }

        #endregion Privado — Abas

        #region Privado — Ações

        /// <summary>
        /// Cria um orçamento novo com o que a tela tem, deixa editável e só grava quando o usuário salvar.
        /// A origem não é tocada.
        /// </summary>
        private void Duplicar()
        {
            // The source ID is kept before anything changes, so that a failed duplication can
            // reread the original from the database.
            if (myOrcamento == null)
                return;

            int intID_Origem = myOrcamento.Cabecalho.Orcamento.ID;

            try
            {
                // Tab edits are pushed into the quote only when editable, since the copy is built
                // from the in-memory quote and not from the saved one.
                if (myEditavel)
                {
                    if (myUscOrcamento_Duplicatas != null) myUscOrcamento_Duplicatas.Aplicar();
                    if (myUscOrcamento_Transporte_Obs != null) myUscOrcamento_Transporte_Obs.Aplicar();
                    if (myUscOrcamento_Outros != null) myUscOrcamento_Outros.Aplicar();
                }

                Trabalho.Descansar();

                DialogResult drrConfirma = Mensagem.Exibir_Pergunta_Sim_Nao
                (
                    "Confirma a duplicação do orçamento " + myOrcamento.Cabecalho.Orcamento.Numero.Trim() +
                    "?" + Environment.NewLine + Environment.NewLine +
                    "A cópia abre como um orçamento novo, com o que está na tela, e só é gravada " +
                    "quando você salvar. O orçamento de origem não muda."
                );

                if (drrConfirma != System.Windows.Forms.DialogResult.Yes)
                    return;

                Trabalho.Iniciar(true);

                List<string> lstPontos;
                // On success myOrcamento itself now holds the copy. lstPontos lists items to
                // review that were changed by the recalculation.
                Exception exErro = myOrcamento.Duplicar(out lstPontos);

                if (exErro != null)
                {
                    Trabalho.Descansar();
                    Exibir_Erro(exErro);

                    // An informational refusal leaves the quote usable as it is. Any other error
                    // rereads the source by ID, so the screen does not show a half-built copy.
                    if (!(exErro is MensagemInformativa_Exception))
                        Carregar(new clsOrcamento(Sessao.Sessao_Atual) { ID = intID_Origem });
                    return;
                }

                // The copy is always editable and unsaved, even when the original was opened
                // read-only or was already revised.
                myEditavel = true;
                myInclusao = true;

                // Every tab control is discarded because each one was built for the source quote
                // and its editability; Reiniciar_Abas also recreates the general tab.
                Reiniciar_Abas();

                myUscOrcamento_Geral.Novo(myOrcamento);

                // Added by hand because Novo, not Carregar_Aba, loads the general tab.
                myAbas_Carregadas.Add(layoutControlGroup_Geral);

                Carregar_Aba(tabbedControlGroup1.SelectedTabPage);

                Text = "Orçamento novo (cópia)";

                Ajustar_Botoes();

                Trabalho.Descansar();

                // For example, with two points the message ends with "- point A" and "- point B"
                // on separate lines.
                if (lstPontos.Count > 0)
                {
                    Mensagem.Exibir_Informacao
                    (
                        "A cópia foi recalculada e tem pontos a conferir antes de salvar:" + Environment.NewLine + Environment.NewLine +
                        string.Join(Environment.NewLine, lstPontos.Select(p => "- " + p))
                    );
                }
            }
            catch (Exception ex)
            {
                Trabalho.Descansar();
                Erros.Processar_Erro(ex);
            }
            finally
            {
                Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Gera uma versão nova a partir da tela e grava em seguida.
        /// O orçamento de origem fica como está gravado e vira só leitura.
        /// </summary>
        private void Gerar_Revisao()
        {
            // Revisions are only possible from an editable screen, and the button is hidden
            // otherwise. This guard also covers any other caller.
            if (myOrcamento == null || !myEditavel)
                return;

            try
            {
                if (myUscOrcamento_Duplicatas != null) myUscOrcamento_Duplicatas.Aplicar();
                if (myUscOrcamento_Transporte_Obs != null) myUscOrcamento_Transporte_Obs.Aplicar();
                if (myUscOrcamento_Outros != null) myUscOrcamento_Outros.Aplicar();

                Trabalho.Descansar();

                string strOrcamento = myOrcamento.Cabecalho.Orcamento.Numero.Trim();

                DialogResult drrConfirma = Mensagem.Exibir_Pergunta_Sim_Nao
                (
                    "Confirma a geração de uma nova revisão do orçamento " + strOrcamento + "?" + Environment.NewLine + Environment.NewLine +
                    "A revisão é gravada agora com o que está na tela, inclusive o que ainda não foi salvo." + Environment.NewLine +
                    "O orçamento " + strOrcamento + " fica como está gravado e passa a ser só leitura."
                );

                if (drrConfirma != System.Windows.Forms.DialogResult.Yes)
                    return;

                Trabalho.Iniciar(true);

                string strRevisao;
                // Turns the in-memory quote into the new revision and returns its label for the
                // title. Nothing is written until Salvar below.
                Exception exErro = myOrcamento.Preparar_Revisao(out strRevisao);

                if (exErro != null)
                {
                    Trabalho.Descansar();
                    Exibir_Erro(exErro);
                    return;
                }

                Text = "Revisão " + strRevisao + " (não gravada)";

                // Only the general tab is reloaded at once, because it shows the new revision's
                // header before the save.
                exErro = myUscOrcamento_Geral.Carregar(myOrcamento);

                if (exErro != null)
                    throw exErro;

                Ajustar_Botoes();

                Trabalho.Descansar();

                //Salvar e recarregar: as outras abas ficaram com os dados do original
                if (Salvar(false))
                    Recarregar();
            }
            catch (Exception ex)
            {
                Trabalho.Descansar();
                Erros.Processar_Erro(ex);
            }
            finally
            {
                Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Compares the logged-on company's customization code with "AZ". It controls both the
        /// questionnaire button and the automatic opening after the first save.
        /// </summary>
        private static bool Questionario_Ligado()
        {
            return Logon.Empresa.ID_Customizacao == "AZ";
        }

        private void Abrir_Questionario()
        {
            // The questionnaire is keyed by the saved quote's Pkey, so an unsaved quote has
            // nothing to open.
            if (myOrcamento == null || myOrcamento.Cabecalho.Orcamento.ID == int.MinValue)
                return;

            frmOrcamento_AZ_Questionario.Exibir(this, myOrcamento.Cabecalho.Orcamento.Pkey, myEditavel);
        }

        /// <summary>
        /// Filial para onde este orçamento pode ir, ou null. Fecha a conexão que abre.
        /// </summary>
        private Negocios.Vendas.Orcamento.Orcamento_AZ_Transferencia.Filial Destino_Filial()
        {
            // The connection is declared outside the try, so that finally can close it. It is
            // closed only when it ended up open.
            CALTARIX.ConexaoSqlClient conn = null;

            try
            {
                conn = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);

                // Returns null when this quote has no destination branch, which keeps the transfer
                // button hidden.
                return Negocios.Vendas.Orcamento.Orcamento_AZ_Transferencia.Destino(myOrcamento.Cabecalho.Orcamento, conn);
            }
            catch (Exception ex)
            {
                // A failure is reported and treated as "no destination", so Ajustar_Botoes and
                // Transferir_Filial continue without it.
                Trabalho.Descansar();
                Erros.Processar_Erro(ex);
                return null;
            }
            finally
            {
                if (conn != null && conn.Estado_Conexao == System.Data.ConnectionState.Open)
                    conn.Fechar();
            }
        }

        /// <summary>
        /// Manda uma cópia para a filial de destino. O orçamento de origem não muda.
        /// </summary>
        private void Transferir_Filial()
        {
            if (myOrcamento == null)
                return;

            try
            {
                if (myEditavel)
                {
                    if (myUscOrcamento_Duplicatas != null) myUscOrcamento_Duplicatas.Aplicar();
                    if (myUscOrcamento_Transporte_Obs != null) myUscOrcamento_Transporte_Obs.Aplicar();
                    if (myUscOrcamento_Outros != null) myUscOrcamento_Outros.Aplicar();
                }

                // The transfer copies the quote as it is in memory, so unsaved edits must be saved
                // first. The user is asked to save and nothing is sent.
                if (myOrcamento.Alterado)
                {
                    Trabalho.Descansar();
                    Mensagem.Exibir_Informacao("O orçamento tem alterações não salvas. Salve antes de transferir para a filial.");
                    return;
                }

                // The destination is looked up again at click time instead of reusing the one used
                // to show the button. A null result ends silently, because any error was already
                // reported.
                Negocios.Vendas.Orcamento.Orcamento_AZ_Transferencia.Filial destino = Destino_Filial();

                if (destino == null)
                    return;

                Trabalho.Descansar();

                string strNumero_Origem = myOrcamento.Cabecalho.Orcamento.Numero.Trim();

                DialogResult drrConfirma = Mensagem.Exibir_Pergunta_Sim_Nao
                (
                    "Confirma a cópia do orçamento " + strNumero_Origem + " para " + destino.Nome + "?" + Environment.NewLine + Environment.NewLine +
                    "Lá ele recebe o número da filial, e os itens ficam com o preço em moeda e cotação 1." + Environment.NewLine +
                    "O orçamento " + strNumero_Origem + " não muda. Depois de transferido, alteração feita aqui não vai para lá."
                );

                if (drrConfirma != System.Windows.Forms.DialogResult.Yes)
                    return;

                Trabalho.Iniciar(true);

                string strNumero_Destino;
                // The destination is passed as out, so the branch used for the final message is
                // the one Transferir returns. strNumero_Destino is the number the copy received
                // there.
                Exception exErro = Negocios.Vendas.Orcamento.Orcamento_AZ_Transferencia.Transferir(myOrcamento, out destino, out strNumero_Destino);

                Trabalho.Descansar();

                if (exErro != null)
                {
                    Exibir_Erro(exErro);
                    return;
                }

                Mensagem.Exibir_Informacao("Orçamento " + strNumero_Origem + " transferido para " + destino.Nome + " sob o número " + strNumero_Destino + ".");
            }
            catch (Exception ex)
            {
                Trabalho.Descansar();
                Erros.Processar_Erro(ex);
            }
            finally
            {
                Trabalho.Descansar();
            }
        }
        #endregion Privado — Ações

        #region Privado — Gravar

        /// <summary>
        /// Removes each tab control from its panel and disposes it, nulls every reference, empties
        /// the loaded set, and finally rebuilds the general tab. Callers must load the general tab
        /// afterwards, as Duplicar does with Novo.
        /// </summary>
        private void Reiniciar_Abas()
        {
            foreach (Control ctrAba in new Control[]
            {
                myUscOrcamento_Geral,
                myUscOrcamento_Itens,
                myUscOrcamento_Outros,
                myUscOrcamento_Comissao,
                myUscOrcamento_CRM,
                myUscOrcamento_Duplicatas,
                myUscOrcamento_Transporte_Obs,
                myUscOrcamento_Anexos,
                myUscOrcamento_Log
            })
            {
                // Tabs never visited have no control, so nulls are skipped.
                if (ctrAba != null)
                {
                    if (ctrAba.Parent != null)
                        ctrAba.Parent.Controls.Remove(ctrAba);

                    ctrAba.Dispose();
                }
            }

            myUscOrcamento_Geral = null;
            myUscOrcamento_Itens = null;
            myUscOrcamento_Outros = null;
            myUscOrcamento_Comissao = null;
            myUscOrcamento_CRM = null;
            myUscOrcamento_Duplicatas = null;
            myUscOrcamento_Transporte_Obs = null;
            myUscOrcamento_Anexos = null;
            myUscOrcamento_Log = null;

            myAbas_Carregadas.Clear();

            // Runs while myUscOrcamento_Geral is null and before Criar_Aba_Geral, so a new general
            // control is built with the current myEditavel.
            Ajustar_Botoes();

            Criar_Aba_Geral();
        }

        /// <summary>
        /// Returns true only once the quote has been written. The order is: rebuild pending
        /// installments, apply tab edits, validate, resolve restrictions, save, report, then open
        /// the questionnaire for a first save.
        /// </summary>
        private bool Salvar(bool bFechar)
        {
            if (myOrcamento == null || (!myEditavel))
                return false;

            // Records whether this is the first save of a new quote, which decides below whether
            // the questionnaire opens.
            bool blnInclusao = myInclusao;

            try
            {
                //Parcelas refeitas por outra parte da tela gravariam as antigas
                if (!Refazer_Parcelas_Pendentes())
                    return false;

                if (myUscOrcamento_Duplicatas != null)
                    myUscOrcamento_Duplicatas.Aplicar();

                if (myUscOrcamento_Transporte_Obs != null)
                    myUscOrcamento_Transporte_Obs.Aplicar();

                if (myUscOrcamento_Outros != null)
                    myUscOrcamento_Outros.Aplicar();

                Trabalho.Iniciar(true);

                List<clsRestricoes_Item> arrRestricoes;
                List<string> arrPendencias_Pedido;

                // Returns a blocking error, or fills arrRestricoes with the rules that the user
                // must accept or have authorized before saving.
                Exception exErro = myOrcamento.Validar(out arrRestricoes, out arrPendencias_Pedido);

                if (exErro != null)
                {
                    Trabalho.Descansar();
                    Exibir_Erro(exErro);
                    return false;
                }

                List<clsRestricoes_Item> arrLiberar = new List<clsRestricoes_Item>();

                if (arrRestricoes.Count > 0)
                {
                    Trabalho.Descansar();

                    var objOrc = myOrcamento.Cabecalho.Orcamento;
                    // A null Cliente object falls back to the raw ID. For example, Codigo "C01"
                    // and Razao_Social "Acme" give "C01 - Acme".
                    string strCliente = objOrc.Cliente == null
                        ? objOrc.Cliente_ID.Trim()
                        : objOrc.Cliente.Codigo.Trim() + " - " + objOrc.Cliente.Razao_Social.Trim();

                    var objRestricoes = new _Util.Seguranca.clsRestricoes();

                    objRestricoes.Adicionar(arrRestricoes);

                    // For example
                    // "BriveVan._Especifico.AZ.Vendas.Fluxo_Vendas.Orcamento.frmOrcamento_AZ.Salvar()".
                    string strRotulo_Tela = GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()";
                    // An unsaved quote has no ID yet, so the record label is empty.
                    string strRotulo_Reg = (objOrc.ID != int.MinValue) ? objOrc.ID.ToString() : string.Empty;

                    // A false result from the restrictions check cancels the save and leaves the
                    // quote unchanged and still marked as modified.
                    if (!objRestricoes.Validar("Orçamento " + objOrc.Numero.Trim(), strRotulo_Reg, strRotulo_Tela, "Cliente: " + strCliente))
                        return false;

                    // Only restrictions needing authorization are passed on, copied with the
                    // Autorizado state. For example, with two restrictions of which one needs
                    // authorization, arrLiberar gets exactly one item.
                    arrLiberar = arrRestricoes
                        .Where(r => r.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao)
                        .Select(r => new clsRestricoes_Item
                        {
                            Descricao = r.Descricao,
                            Diretiva = r.Diretiva,
                            Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Autorizado
                        })
                        .ToList();

                    Trabalho.Iniciar(true);
                }

                // arrLiberar stays empty when there were no restrictions, so the save runs with no
                // releases.
                exErro = myOrcamento.Salvar(arrLiberar);

                Trabalho.Descansar();

                if (exErro != null)
                {
                    Exibir_Erro(exErro);
                    return false;
                }

                myGravou = true;

                // Runs before the questionnaire, so the save summary is shown first.
                Exibir_Resultado(bFechar);

                // Opens the questionnaire as editable after the first save of a new quote, and
                // only under the "WELSANIA" customization.
                if (blnInclusao && Questionario_Ligado())
                    frmOrcamento_AZ_Questionario.Exibir(this, myOrcamento.Cabecalho.Orcamento.Pkey, true);

                return true;
            }
            catch (Exception ex)
            {
                Trabalho.Descansar();
                Erros.Processar_Erro(ex);
                return false;
            }
            finally
            {
                Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Mostra os avisos e as pendências que o orçamento vai encontrar ao virar pedido.
        /// Sem nada a mostrar e com o fechar marcado, não exibe nada.
        /// </summary>
        private void Exibir_Resultado(bool bFechar)
        {
            // Builds the message after a save: the number, then any warnings, then each rule the
            // quote will meet when it becomes an order. A save-and-close with nothing to report
            // shows nothing.
            string strTexto = string.Empty;

            if (myOrcamento.Avisos.Count > 0)
                strTexto += Environment.NewLine + Environment.NewLine + string.Join(Environment.NewLine, myOrcamento.Avisos);

            bool blnPendencias = myOrcamento.Pendencias_Pedido.Count > 0;

            if (blnPendencias)
            {
                strTexto += Environment.NewLine + Environment.NewLine + "Ao virar pedido, este orçamento vai encontrar:";

                foreach (clsRestricoes_Item objItem in myOrcamento.Pendencias_Pedido)
                {
                    // Any state other than needing authorization is shown as not allowed.
                    string strEstado = objItem.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao
                        ? "Pedirá liberação"
                        : "Não permitido";

                    strTexto += Environment.NewLine + "- " + strEstado + ": " + objItem.Descricao;
                }
            }

            // For example, Salvar(true) with no warnings and no pending rules returns silently,
            // while Salvar(false) in the same case shows "Orçamento 00123 salvo.".
            if (bFechar && strTexto == string.Empty)
                return;

            string strMensagem = "Orçamento " + myOrcamento.Cabecalho.Orcamento.Numero.Trim() + " salvo." + strTexto;

            // When there are pending rules the text may be long, so it is shown in the
            // long-message box as a warning; otherwise a plain information box is enough.
            if (blnPendencias)
            {
                Mensagem.Exibir_Mensagem_Longa(strMensagem, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            Mensagem.Exibir_Informacao(strMensagem);
        }

        #endregion Privado — Gravar

        #region Privado — Pendências

        /// <summary>
        /// Called on leaving the items tab. Totals are refreshed only when items changed;
        /// installments are rebuilt only when their tab's control exists, otherwise they wait for
        /// Salvar.
        /// </summary>
        private void Atualizar_Totais_Pendentes()
        {
            if (myTotais_Pendentes)
            {
                myTotais_Pendentes = false;

                myUscOrcamento_Geral.Atualizar_Totais();
            }

            if (myUscOrcamento_Duplicatas != null)
                Refazer_Parcelas_Pendentes();
        }

        /// <summary>
        /// Returns false only when the in-memory rebuild of installments fails, which makes Salvar
        /// stop. With nothing pending it returns true at once.
        /// </summary>
        private bool Refazer_Parcelas_Pendentes()
        {
            if (!myParcelas_Pendentes)
                return true;

            // Cleared before the work. A failed recalculation below marks it pending again, so the
            // next call retries.
            myParcelas_Pendentes = false;

            // With the installments tab built, its control redoes the installments itself. Without
            // it, the quote object rebuilds them directly below.
            if (myUscOrcamento_Duplicatas != null)
            {
                myUscOrcamento_Duplicatas.Itens_Alterados();
                return true;
            }

            Trabalho.Iniciar(true);

            List<string> arrAvisos;
            Exception exErro = myOrcamento.Refazer_Parcelas(out arrAvisos);

            Trabalho.Descansar();

            if (exErro != null)
            {
                myParcelas_Pendentes = true;
                Exibir_Erro(exErro);
                return false;
            }

            // Warnings do not block: they are shown together, one per line, and the result is
            // still true.
            if (arrAvisos.Count > 0)
                Mensagem.Exibir_Aviso(string.Join(Environment.NewLine, arrAvisos));

            return true;
        }

        /// <summary>
        /// Relê tudo do banco pelo id, para a tela refletir o estado salvo.
        /// </summary>
        private void Recarregar()
        {
            // Rereads the saved quote through Carregar. The pending flags are cleared first
            // because the reread data replaces any edit that would have set them.
            int intID = myOrcamento.Cabecalho.Orcamento.ID;

            myTotais_Pendentes = false;
            myParcelas_Pendentes = false;

            try
            {
                Trabalho.Iniciar(true);

                Carregar(new clsOrcamento(Sessao.Sessao_Atual) { ID = intID });
            }
            finally
            {
                Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Informational exceptions carry a message for the user and are shown as plain
        /// information; any other exception goes through the general error handler.
        /// </summary>
        private static void Exibir_Erro(Exception ex)
        {
            if (ex is MensagemInformativa_Exception)
            {
                Mensagem.Exibir_Informacao(ex.Message);
            }
            else
            {
                Erros.Processar_Erro(ex);
            }
        }

        #endregion Privado — Pendências
    }
}
