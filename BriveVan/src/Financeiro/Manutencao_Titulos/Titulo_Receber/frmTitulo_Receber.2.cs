/*
 * Holds the maintenance screen for one receivable title and keeps a single business object,
 * myTitulo, shared by every tab's user control. The constructor builds the tab controls before
 * InitializeComponent and places them into the designer panels afterwards. Novo or Carregar must
 * run before any button is used, because Salvar, Duplicar and the movement refresh all read
 * myTitulo. Saving copies each control's edits into myTitulo, then persists it. Renegotiation,
 * bank collection and undo-grouping open their own connections per call and close them in finally
 * blocks. Movimentou records any change made from the form, for the caller to read after closing.
 */
using BriveVan.Componentes.Extensoes;
using DevExpress.Utils.Svg;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan.Financeiro.Manutencao_Titulos.Titulo_Receber
{
    /// <summary>
    /// Formulário de manutenção do Título a Receber.
    /// </summary>
    public partial class frmTitulo_Receber : DevExpress.XtraEditors.XtraForm
    {
        #region "Private fields"

        /// <summary>
        /// Null until Novo or Carregar runs. Carregar, Duplicar and a reloading save replace it
        /// with a new instance, so the controls must be handed the new object each time.
        /// </summary>
        private Negocios.Financeiro.Titulo_Receber.Titulo_Receber myTitulo;

        /// <summary>
        /// Created in the constructor with the editable flag, then docked into their panels by
        /// Inicializar_Componentes.
        /// </summary>
        private uscTitulo_Receber_Geral myUscTitulo_Receber_Geral;
        private uscTitulo_Receber_Log myUscTitulo_Receber_Log;
        private uscTitulo_Receber_MaisInfo myUscTitulo_Receber_MasInfo;
        private uscTitulo_Receber_Movimentos myUscTitulo_Receber_Movimentos;

        // Carregados sob demanda pela aba Renegociação / Cobrança Bancária.
        private uscTitulo_Renegociacao myUscTitulo_Renegociacao;
        /// <summary>
        /// Created on the first Carregar_Cobranca call and reused afterwards.
        /// </summary>
        private uscTitulo_Receber_Cobranca myUscTitulo_Receber_Cobranca;

        /// <summary>
        /// Retorna a PKEY do Título. Caso o Título não tenha sido inicializado, aparece uma string vazia.
        /// </summary>
        public string Titulo_Receber_Pkey
        {
            get
            {
                // Each link of the chain is checked in turn, so a form that has not loaded a
                // title, or whose header is missing, returns an empty string instead of throwing.
                if (myTitulo != null && myTitulo.Cabecalho != null && myTitulo.Cabecalho.Titulo != null) return myTitulo.Cabecalho.Titulo.Pkey;

                return string.Empty;
            }
        }

        // ** Propriedades

        private bool myEditavel = false;
        /// <summary>Movimentou algo na Manutenção do Título?</summary>
        public bool Movimentou { get; private set; } = false;

        #endregion

        #region "Constructors"

        /// <summary>
        /// Construtor do formulário de manutenção do Título a Receber.
        /// </summary>

        public frmTitulo_Receber(bool bEditavel)
        {
            // Stored first because every user control below receives it in its constructor, and
            // button visibility later depends on it.
            myEditavel = bEditavel;

            myUscTitulo_Receber_Geral = new uscTitulo_Receber_Geral(myEditavel);
            myUscTitulo_Receber_MasInfo = new uscTitulo_Receber_MaisInfo(myEditavel);
            myUscTitulo_Receber_Movimentos = new uscTitulo_Receber_Movimentos(myEditavel, this);
            // Any change in the movements tab reloads the title's values from the database and
            // marks Movimentou.
            myUscTitulo_Receber_Movimentos.Movimentos_Alterados += (s, e) => Atualizar_Valores();
            myUscTitulo_Receber_Log = new uscTitulo_Receber_Log(myEditavel);

            // Must run before Inicializar_Componentes, which adds controls to the panels and loads
            // the branch filter created here.
            InitializeComponent();
            
            Inicializar_Componentes();

            // Closing leaves Movimentou as it is, so a caller can detect changes even when
            // DialogResult is Cancel.
            simpleButton_Fechar.Click += (s, e) =>
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            };

            simpleButton_Duplicar.Click += (s, e) => Duplicar();
            simpleButton_Repetir.Click += (s, e) => Repetir();
            // The true flag makes _Salvar call Carregar after a successful save, so the form stays
            // open showing the stored record.
            simpleButton_Salvar_Manter.Click += (s, e) => Salvar(true);
            simpleButton_Salvar_Fechar.Click += (s, e) =>
            {
                // The form closes only when validation passes and the save returns no exception.
                // Otherwise it stays open with the user's edits.
                if (Salvar(false))
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
            };
        }

        #endregion

        #region "Events"

        #endregion

        #region "Private methods"

        private void Inicializar_Componentes()
        {
            // ** Tamanho da tela, ícone...
            this.CALTARIX_Ajustar_Icone(svgImageCollection["payment"]);
            this.CALTARIX_Ajustar_Tela_Alreraa_Sem_Botao(false);

            // A connection is opened only to fill the branch filter. A failure is shown but does
            // not stop the rest of the initialization, so the tabs are still docked.
            CALTARIX.ConexaoSqlClient objConexaoSql = null;
            try
            {
                objConexaoSql = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // Permitir apenas o indica a Filial
                caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
                caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Carregar(objConexaoSql);
            }
            catch (Exception objException)
            {
                BriveVan.Componentes.CALTARIXErro.caltarixErro objErro = new Componentes.CALTARIXErro.caltarixErro();
                objErro.CALTARIX_Processar_Erro(objException, this);
            }
            finally
            {
                // Closed only when it is actually open. This also covers the case where the
                // constructor threw and the variable is still null.
                if (objConexaoSql != null && objConexaoSql.Estado_Conexao == ConnectionState.Open) objConexaoSql.Fechar();
            }

            // ** usercontrol do Título - Geral
            myUscTitulo_Receber_Geral.Dock = DockStyle.Fill;

            // Add no panel
            panelControl_Geral.Controls.Add(myUscTitulo_Receber_Geral);

            // ** usercontrol do Título - Mais Informações
            myUscTitulo_Receber_MasInfo.Dock = DockStyle.Fill;

            // Add no panel
            panelControl_MaisInfo.Controls.Add(myUscTitulo_Receber_MasInfo);

            // ** usercontrol dos Movimentos do Título
            myUscTitulo_Receber_Movimentos.Dock = DockStyle.Fill;

            // Add no panel
            panelControl_Movimento.Controls.Add(myUscTitulo_Receber_Movimentos);

            // ** usercontrol do Log da Inclusão/Alteração
            myUscTitulo_Receber_Log.Dock = DockStyle.Fill;

            // Add no panel
            panelControl_Log.Controls.Add(myUscTitulo_Receber_Log);

            // ** controlar os botões
            simpleButton_Duplicar.Visible = myEditavel;
            // Initial state only. Novo, Carregar and Duplicar change these again.
            simpleButton_Repetir.Visible = myEditavel;
            simpleButton_Salvar_Manter.Visible = myEditavel;
            simpleButton_Salvar_Fechar.Visible = myEditavel;
        }

        #endregion

        #region "Public methods"

        /// <summary>
        /// Inicializa um novo Título a Receber.
        /// </summary>
        public void Novo()
        {
            // Inicializar o Título e seus componentes
            BriveVan.Objetos.clsTitulo_Receber objTituloReceber = new Objetos.clsTitulo_Receber(Util.Sessao.Sessao_Atual);
            // Novo on the business object runs before the controls' Novo, so each control receives
            // an already initialized title.
            myTitulo = new Negocios.Financeiro.Titulo_Receber.Titulo_Receber(Util.Sessao.Sessao_Atual.ID, Util.Logon.String_Conexao, objTituloReceber);

            myTitulo.Novo();
            myUscTitulo_Receber_Geral.Novo(myTitulo);
            myUscTitulo_Receber_MasInfo.Novo(myTitulo);
            myUscTitulo_Receber_Movimentos.Novo(myTitulo);
            myUscTitulo_Receber_Log.Novo(myTitulo);

            // Esconder as abas
            layoutControlGroup_Log.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // ID, Log and Movements are hidden for an unsaved title. Renegotiation and collection
            // keep whatever visibility they already had.
            layoutControlItem_ID.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlGroup_Movimento.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            // Ocultar o botão da Duplicação e Repetição
            simpleButton_Duplicar.Visible = false;
            simpleButton_Repetir.Visible = false;
        }

        /// <summary>
        /// Carrega o Título a Receber.
        /// </summary>
        public void Carregar(Objetos.clsTitulo_Receber objTitulo)
        {
            // Inicializar o Título e seus componentes
            myTitulo = new Negocios.Financeiro.Titulo_Receber.Titulo_Receber(Util.Sessao.Sessao_Atual.ID, Util.Logon.String_Conexao, objTitulo);

            // Carregar reports failure through the returned exception instead of throwing. On
            // error the controls are not touched, and myTitulo holds an object that
            // Carregar_Duplicado tests through Carregado.
            System.Exception objException = myTitulo.Carregar();

            if (objException != null)
            {
                caltarixErro.CALTARIX_Processar_Erro(objException, this);
            }
            else
            {
                // ** Carregar os campos comuns na manutenção do Título
                caltarixFiltro_Filial_searchLookUpEdit.Filial = myTitulo.Cabecalho.Titulo.Filial;
                // The branch is locked for an existing title. Duplicar unlocks it again for the
                // copy.
                caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.ReadOnly = true;
                textEdit_ID.Text = myTitulo.Cabecalho.Titulo.ID.ToString();

                myUscTitulo_Receber_Geral.Carregar(myTitulo);
                myUscTitulo_Receber_Movimentos.Carregar(myTitulo);
                myUscTitulo_Receber_MasInfo.Carregar(myTitulo);
                myUscTitulo_Receber_Log.Carregar(myTitulo);
                // Both read Titulo_Receber_Pkey from myTitulo, which now holds the loaded header.
                Carregar_Renegociacao();
                Carregar_Cobranca();

                layoutControlItem_ID.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlGroup_Log.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlGroup_Movimento.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                // Exibir o botão da Duplicação e Repetição conforme a edição
                simpleButton_Duplicar.Visible = myEditavel;
                // Shown again here because Novo or Duplicar may have hidden them earlier on the
                // same form.
                simpleButton_Repetir.Visible = myEditavel;
            }
        }

        /// <summary>
        /// Passes the current Pkey and a caller name built from the type and method name. A true
        /// result only marks Movimentou; the form stays open. On an exception the busy indicator is
        /// cleared before the error is processed.
        /// </summary>
        private void Repetir()
        {
            try
            {
                if (Comum.frmRepetir_Titulo.Abrir(this, Titulo_Receber_Pkey, Negocios.Financeiro.eNatureza_Titulo.Receber, GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()")) Movimentou = true;
            }
            catch (Exception objException)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(objException);
            }
        }

        /// <summary>
        /// Carrega o Título a Receber em forma de Duplicado, para o usuário salvar como um novo título.
        /// </summary>
        public bool Carregar_Duplicado(Objetos.clsTitulo_Receber objTitulo)
        {
            Carregar(objTitulo);

            // If loading failed, its error has already been shown, so this returns false without
            // attempting the duplicate.
            if (myTitulo == null || !myTitulo.Carregado) return false;

            return Duplicar();
        }

        /// <summary>
        /// Checks permission, copies the on-screen Geral and MaisInfo edits into myTitulo, then
        /// builds a fresh title whose header is duplicated from the current one. Only after that
        /// succeeds does the form switch to the copy. Returns false for a refused permission or any
        /// error before the switch.
        /// </summary>
        private bool Duplicar()
        {
            Negocios.Financeiro.Titulo_Receber.Titulo_Receber objTitulo = null;
            System.Exception objException = null;

            try
            {
                // Returning inside the try still runs the finally, so Descansar is called even
                // though Iniciar was never reached.
                if (!Comum.Diretiva_Titulo_Novo.Permitir(Negocios.Financeiro.eNatureza_Titulo.Receber, GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()")) return false;

                Util.Trabalho.Iniciar(true);

                // The branch chosen on screen is copied first, so the duplicate takes it rather
                // than the value loaded earlier.
                myTitulo.Cabecalho.Titulo.Filial = caltarixFiltro_Filial_searchLookUpEdit.Filial;
                objException = myUscTitulo_Receber_Geral.Salvar();
                if (objException == null) objException = myUscTitulo_Receber_MasInfo.Salvar();

                if (objException == null)
                {
                    // Salvar o Título duplicado na base de dados
                    objTitulo = new Negocios.Financeiro.Titulo_Receber.Titulo_Receber(Util.Sessao.Sessao_Atual.ID, Util.Logon.String_Conexao, new Objetos.clsTitulo_Receber(Util.Sessao.Sessao_Atual));
                    objTitulo.Novo();

                    // The new, empty title receives a copy of the current header. myTitulo itself
                    // is not changed by this call.
                    objException = objTitulo.Cabecalho.Duplicar(myTitulo.Cabecalho.Titulo);
                }
            }
            catch (Exception objExceptionAux)
            {
                objException = objExceptionAux;
            }
            finally
            {
                Util.Trabalho.Descansar();
            }

            if (objException != null)
            {
                Util.Erros.Processar_Erro(objException);
                return false;
            }
            else
            {
                // From here the form edits the unsaved copy, and the source title is no longer
                // referenced by it.
                myTitulo = objTitulo;

                // The copy has no ID yet, so the branch becomes editable and the ID box is
                // cleared.
                caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.ReadOnly = false;
                textEdit_ID.Text = string.Empty;

                // Carregar os dados no componente
                objException = myUscTitulo_Receber_Geral.Duplicar(myTitulo);

                // MaisInfo is loaded from the copy. Movements and Log are reset with Novo, so the
                // copy starts without the source's history.
                if (objException == null) objException = myUscTitulo_Receber_MasInfo.Carregar(myTitulo);

                // Carregar os componentes comuns nesta manutenção do Título de Crédito
                myUscTitulo_Receber_Movimentos.Novo(myTitulo);
                myUscTitulo_Receber_Log.Novo(myTitulo);

                layoutControlItem_ID.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlGroup_Log.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlGroup_Movimento.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                // Renegotiation and collection data belong to the source title, so their tabs are
                // hidden for the copy.
                layoutControlGroup_Renegociacao.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlGroup_Cobranca.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                // Ocultar o botão da Duplicação e Repetição
                simpleButton_Duplicar.Visible = false;
                simpleButton_Repetir.Visible = false;

                // An error while filling the controls is shown but still returns true, because
                // myTitulo has already been replaced by the copy.
                if (objException != null) Util.Erros.Processar_Erro(objException);

                return true;
            }
        }

        #endregion
        /// <summary>
        /// Both controls add their restrictions to one list. A non-empty list is handed to Validar,
        /// and a false answer aborts before anything is written. The busy indicator wraps only the
        /// actual save.
        /// </summary>
        private bool Salvar(bool bRecarregar)
        {
            BriveVan._Util.Seguranca.clsRestricoes objRestricoes = new BriveVan._Util.Seguranca.clsRestricoes();

            myUscTitulo_Receber_Geral.Validar(objRestricoes);
            myUscTitulo_Receber_MasInfo.Validar(objRestricoes);

            // With no restrictions, Validar is not called at all.
            if (objRestricoes.Count > 0)
            {
                if (!objRestricoes.Validar(string.Empty, string.Empty, GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()", ""))
                {
                    return false;
                }
            }

            Util.Trabalho.Iniciar(true);
            System.Exception objException = _Salvar(bRecarregar);
            if (objException != null)
            {
                // On failure the indicator is cleared before the error is shown. The call after
                // this block runs on both paths.
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(objException);
            }

            Util.Trabalho.Descansar();
            return objException == null;
        }

        /// <summary>
        /// The order matters: the branch, then Geral, then MaisInfo are copied into myTitulo before
        /// myTitulo.Salvar. The first control error returns at once, and in that case
        /// myTitulo.Salvar is never reached.
        /// </summary>
        private System.Exception _Salvar(bool bRecarregar)
        {
            myTitulo.Cabecalho.Titulo.Filial = caltarixFiltro_Filial_searchLookUpEdit.Filial;

            // Salva os dados do usercontrol do título - GERAL
            System.Exception objException = myUscTitulo_Receber_Geral.Salvar();
            if (objException != null) return objException;

            // Salva os dados do usercontrol do título - MAIS INFORMAÇÕES
            objException = myUscTitulo_Receber_MasInfo.Salvar();
            if (objException != null) return objException;

            // Salva o título e seus componentes na base de dados
            objException = myTitulo.Salvar();
            if (objException == null)
            {
                // Caso a flag de recarregar esteja ativada, carregar novamente os dados no usercontrols
                if (bRecarregar)
                {
                    // Re-runs the full load from the header's title, which replaces myTitulo and
                    // refreshes the ID, the tabs, renegotiation and collection. Errors from this
                    // reload are shown inside Carregar and do not change the returned value.
                    Carregar(myTitulo.Cabecalho.Titulo);
                }
                return objException;
            }
            else return objException;
        }

        /// <summary>
        /// Atualiza as informações do Título que estão no componente da Manutenção do Título.
        /// </summary>
        private void Atualizar_Valores()
        {
            // Set before the reload, so the caller sees a change even if the reload fails.
            Movimentou = true;
            // Carrega novamente o título
            Negocios.Financeiro.Titulo_Receber.Titulo_Receber objTituloAux = new Negocios.Financeiro.Titulo_Receber.Titulo_Receber(Util.Sessao.Sessao_Atual.ID, Util.Logon.String_Conexao, new Objetos.clsTitulo_Receber(null) { ID = myTitulo.Cabecalho.Titulo.ID, Pkey = myTitulo.Cabecalho.Titulo.Pkey });
            System.Exception objException = objTituloAux.Carregar();

            // Atualizar as informações se não ocorrer nenhum erro
            if (objException != null)
            {
                // The busy indicator is cleared before the error is shown.
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(objException);
            }
            else myUscTitulo_Receber_Geral.Atualizar_Valores(objTituloAux.Cabecalho.Titulo);
        }

        #region "Renegociação / Cobrança Bancária" - carregadas sob demanda

        /// <summary>
        /// Loads the renegotiations for the current Pkey on a short-lived connection. A count of
        /// zero hides the tab. Otherwise the caption shows the count, so 3 renegotiations give
        /// "Renegociação (3)", and the control is loaded. On error the tab keeps its previous
        /// visibility.
        /// </summary>
        private void Carregar_Renegociacao()
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            System.Exception objException = null;
            Negocios.Financeiro.Titulo_Renegociacao objRenegociacao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objRenegociacao = new Negocios.Financeiro.Titulo_Renegociacao(Util.Sessao.Sessao_Atual, objConexao);
                objException = objRenegociacao.Carregar(Titulo_Receber_Pkey, Negocios.Financeiro.eNatureza_Titulo.Receber);
            }
            catch (Exception objExceptionAux)
            {
                objException = objExceptionAux;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }

            if (objException != null)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(objException);
            }
            else if (objRenegociacao.Quantidade == 0)
            {
                layoutControlGroup_Renegociacao.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            else
            {
                // Handlers are attached only when the control is first created. Repeated calls,
                // such as after a linked title is edited, therefore do not stack subscriptions.
                if (myUscTitulo_Renegociacao == null)
                {
                    myUscTitulo_Renegociacao = new uscTitulo_Renegociacao();
                    myUscTitulo_Renegociacao.Abrir_Titulo += (s, e) => Abrir_Titulo_Vinculado(e.ID, e.Pkey);
                    myUscTitulo_Renegociacao.Desfazer_Agrupamento += (s, e) => Desfazer_Agrupamento();
                    // Undoing is allowed only when the form was opened as editable.
                    myUscTitulo_Renegociacao.Permitir_Desfazer(myEditavel);
                    myUscTitulo_Renegociacao.Dock = DockStyle.Fill;
                    panelControl_Renegociacao.Controls.Add(myUscTitulo_Renegociacao);
                }

                layoutControlGroup_Renegociacao.Text = string.Format("Renegociação ({0})", objRenegociacao.Quantidade);
                layoutControlGroup_Renegociacao.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                myUscTitulo_Renegociacao.Carregar(objRenegociacao);
            }
        }

        /// <summary>
        /// Unlike renegotiation, the tab is made visible on every call, including when the load
        /// then fails.
        /// </summary>
        private void Carregar_Cobranca()
        {
            if (myUscTitulo_Receber_Cobranca == null)
            {
                myUscTitulo_Receber_Cobranca = new uscTitulo_Receber_Cobranca(myEditavel);
                myUscTitulo_Receber_Cobranca.Dock = DockStyle.Fill;
                panelControl_Cobranca.Controls.Add(myUscTitulo_Receber_Cobranca);
            }

            layoutControlGroup_Cobranca.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            // Loaded by Pkey. An error is reported, but the tab stays visible.
            System.Exception objException = myUscTitulo_Receber_Cobranca.Carregar(Titulo_Receber_Pkey);
            if (objException != null)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(objException);
            }
        }

        /// <summary>
        /// Runs in two phases, each through _Executar_Desfazer with its own connection. The first
        /// loads and validates to build the summary; after the user confirms, the second performs
        /// the undo. On success the form closes with OK.
        /// </summary>
        private void Desfazer_Agrupamento()
        {
            Negocios.Financeiro.Baixa.Desfazer_Agrupamento objDesfazer = new Negocios.Financeiro.Baixa.Desfazer_Agrupamento(Util.Sessao.Sessao_Atual);

            // Carregar (só para mostrar o resumo) + validar
            if (!_Executar_Desfazer(objDesfazer, () =>
            {
                System.Exception objCarregar = objDesfazer.Carregar(Titulo_Receber_Pkey, Negocios.Financeiro.eNatureza_Titulo.Receber);
                // Validation runs only if loading returned no exception, so the first error found
                // is the one reported.
                return objCarregar ?? objDesfazer.Validar();
            })) return;

            System.Text.StringBuilder strMensagem = new System.Text.StringBuilder();
            // The {2:C2} format prints the issue value as currency with two decimals in the
            // current culture, so 1500.5 appears with ",50" or ".50" depending on the culture.
            strMensagem.AppendLine(string.Format("Desfazer o agrupamento do título {0} (ID {1}, {2:C2})?",
                objDesfazer.Documento, objDesfazer.Titulo_ID, objDesfazer.Valor_Emissao));
            strMensagem.AppendLine();
            strMensagem.AppendLine("Estes títulos voltam a ficar em aberto:");
            foreach (Negocios.Financeiro.Baixa.Desfazer_Agrupamento.Original objOriginal in objDesfazer.Originais)
                strMensagem.AppendLine(string.Format("   • ID {0} - {1}: {2:C2}", objOriginal.Titulo_ID, objOriginal.Documento, objOriginal.Movimento_Valor));
            strMensagem.AppendLine();
            strMensagem.Append("O título " + objDesfazer.Documento + " será apagado, sem volta.");

            // Any answer other than Yes returns before the second phase runs.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(strMensagem.ToString()) != DialogResult.Yes) return;

            // The type's full name is passed as the caller identifier.
            if (!_Executar_Desfazer(objDesfazer, () => objDesfazer.Desfazer(GetType().FullName))) return;

            // The count comes from the Originais list loaded in the first phase.
            Util.Mensagem.Exibir_Informacao(string.Format("Agrupamento desfeito. {0} título(s) voltaram a ficar em aberto.", objDesfazer.Originais.Count));

            Movimentou = true;
            // Movimentou is set before closing, so the caller sees both OK and the change flag.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Wraps one operation on the undo object. It shows the busy indicator, gives the object a
        /// new connection for the duration of the call, and in finally closes that connection and
        /// clears Conexao, so no connection carries over between phases. Returns false after
        /// processing an error.
        /// </summary>
        private bool _Executar_Desfazer(Negocios.Financeiro.Baixa.Desfazer_Agrupamento objDesfazer, Func<System.Exception> fOperacao)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            System.Exception objException = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objDesfazer.Conexao = objConexao;
                objException = fOperacao();
            }
            catch (Exception objExceptionAux)
            {
                objException = objExceptionAux;
            }
            finally
            {
                Util.Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                objDesfazer.Conexao = null;
            }

            if (objException != null)
            {
                Util.Erros.Processar_Erro(objException);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Opens another instance of this form for the linked title, with the same editable flag,
        /// passing only ID and Pkey and letting Carregar read the rest.
        /// </summary>
        private void Abrir_Titulo_Vinculado(int iID, string sPkey)
        {
            Util.Trabalho.Iniciar(true);
            frmTitulo_Receber objForm = new frmTitulo_Receber(myEditavel);
            objForm.Carregar(new Objetos.clsTitulo_Receber(null) { ID = iID, Pkey = sPkey });
            // Cleared before ShowDialog, which blocks until the child form closes.
            Util.Trabalho.Descansar();

            // Either an OK close or any change in the child marks this form as changed and reloads
            // the renegotiation tab, since its links may now differ.
            if (objForm.ShowDialog(this) == DialogResult.OK || objForm.Movimentou)
            {
                Movimentou = true;
                Carregar_Renegociacao();
            }
        }

        #endregion
    }
}
