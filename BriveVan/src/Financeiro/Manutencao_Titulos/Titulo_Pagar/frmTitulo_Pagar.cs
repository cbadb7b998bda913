/*
 * Edits one payable title in a tabbed window. Each tab hosts a user control, and those controls
 * share the business Titulo_Pagar object held in myTitulo. Novo, Carregar and Duplicar replace
 * myTitulo, pass it to the controls, and switch which tabs, the ID box and the Duplicate/Repeat
 * buttons are visible. Saving collects restrictions from the General and More Info controls, may
 * require a confirmation code for a title already at the bank, saves through _Salvar and then
 * writes any pending payment. Movimentou tells the caller that data changed even when the window
 * ends with Cancel.
 */
using System;
using System.Data;
using System.Text;
using System.Reflection;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
//
using static BriveVan.Util;
using Erros = BriveVan.Util.Erros; // CALTARIX.Exceptions also holds an Erros class
//
using CALTARIX.Exceptions;
using CALTARIX;
using BriveVan.Negocios.Financeiro.Baixa;
using BriveVan.Negocios.Financeiro.Titulo_Pagar;
using System.Windows.Forms;
using BriveVan.Financeiro.Manutencao_Titulos.Comum;
using BriveVan.Objetos;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Financeiro.Manutencao_Titulos.Titulo_Pagar
{
    public partial class frmTitulo_Pagar : XtraForm
    {
        #region Atributos

        /// <summary>
        /// Business object for the title on screen; null until Novo or Carregar runs, and swapped
        /// for a new instance by Duplicar.
        /// </summary>
        private Negocios.Financeiro.Titulo_Pagar.Titulo_Pagar myTitulo;

        /// <summary>
        /// One user control per tab. All except the renegotiation control are built in the
        /// constructor; that one is created lazily by Carregar_Renegociacao.
        /// </summary>
        uscTitulo_Pagar_Geral myUscTitulo_Pagar_Geral;
        uscTitulo_Pagar_Log myUscTitulo_Pagar_Log;
        uscTitulo_Pagar_MaisInfo myUscTitulo_Pagar_MasInfo;
        uscTitulo_Pagar_Movimentos myUscTitulo_Pagar_Movimentos;
        uscTitulo_Pagar_Pagamento myUscTitulo_Pagar_Pagamento;
        uscTitulo_Renegociacao myUscTitulo_Renegociacao;
        /// <summary>
        /// Edit permission fixed at construction. It is passed to every tab control and to any
        /// linked title opened from here.
        /// </summary>
        private bool myEditavel;

        #endregion

        #region Propriedades

        /// <summary>
        /// Key of the current title, used by Repetir, the renegotiation load and the grouping undo.
        /// </summary>
        public string Titulo_Pagar_Pkey
        {
            get
            {
                // Each link in the chain is checked, so before Novo or Carregar, or while the
                // header is missing, the result is an empty string rather than an exception.
                if ((myTitulo != null) && (myTitulo.Cabecalho != null) && (myTitulo.Cabecalho.Titulo != null))
                    return myTitulo.Cabecalho.Titulo.Pkey;
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// Registra que movimentou os dados do titulo
        /// </summary>
        public bool Movimentou { get; private set; }

        #endregion

        #region Metodos

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="bEditavel">True se os dados podem ser alterados. False para menos privilegios</param>
        public frmTitulo_Pagar(bool bEditavel)
        {
            // The field must be set before the controls below are built, because each receives it
            // as its read-only switch.
            myEditavel = bEditavel;
            myUscTitulo_Pagar_Geral = new uscTitulo_Pagar_Geral(myEditavel);
            myUscTitulo_Pagar_MasInfo = new uscTitulo_Pagar_MaisInfo(myEditavel);
            // The movements control also receives this form as its owner.
            myUscTitulo_Pagar_Movimentos = new uscTitulo_Pagar_Movimentos(myEditavel, this);
            // Whenever movements change (for example a settlement), the title totals are reloaded
            // and Movimentou is set.
            myUscTitulo_Pagar_Movimentos.Movimentos_Alterados += (s, e) => { Atualizar_Valores(); };
            myUscTitulo_Pagar_Log = new uscTitulo_Pagar_Log(myEditavel);
            myUscTitulo_Pagar_Pagamento = new uscTitulo_Pagar_Pagamento(myEditavel);

            // InitializeComponent must run before Inicializar_Componentes, because the latter adds
            // the user controls to the panels this call creates.
            InitializeComponent();
            Inicializar_Componentes();

            simpleButton_Fechar.Click += (s, e) =>
                {
                    // Cancel still leaves Movimentou as it is, so the caller can tell whether
                    // movements were recorded before closing.
                    DialogResult = DialogResult.Cancel;
                    Close();
                };

            simpleButton_Duplicar.Click += (s, e) =>
                {
                    Duplicar();
                };

            simpleButton_Repetir.Click += (s, e) =>
                {
                    Repetir();
                };

            simpleButton_Salvar_Manter.Click += (s, e) =>
                {
                    // Saves and keeps the window open; Salvar(true) reloads the title afterwards.
                    Salvar(true);
                };

            simpleButton_Salvar_Fechar.Click += (s, e) =>
                {
                    // Closes with OK only when the save and any pending payment write both
                    // succeed; on failure the window stays open with the user's edits.
                    if (Salvar(false))
                    {
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                };
        }

        private void Inicializar_Componentes()
        {
            // Window icon comes from the "payment" entry registered in svgImageCollection by the
            // designer code.
            this.CALTARIX_Ajustar_Icone(svgImageCollection["payment"]);
            this.CALTARIX_Ajustar_Tela_Alreraa_Sem_Botao(false);
            //Filiais
            ConexaoSqlClient m_Cnn = null;
            try
            {
                // The connection is used only to fill the branch list, and it is closed in the
                // finally block whenever it is still open.
                m_Cnn = new ConexaoSqlClient(Logon.String_Conexao);
                // Disallowing the "all" option forces the user to pick a single branch for the
                // title.
                caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
                caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Carregar(m_Cnn);
            }
            catch (Exception Erro)
            {
                // Load errors are reported through a fresh caltarixErro instance, and the form
                // still opens with an empty branch list.
                caltarixErro myCaltarixErro = new caltarixErro();
                myCaltarixErro.CALTARIX_Processar_Erro(Erro, this);
            }
            finally
            {
                // Fechar is called only when the connection is open, so a constructor failure that
                // left m_Cnn null is also skipped.
                if ((m_Cnn != null) && (m_Cnn.Estado_Conexao == ConnectionState.Open))
                    m_Cnn.Fechar();
            }

            // Each control fills its panel, and the layout item around the panel sizes it with the
            // tab page.
            myUscTitulo_Pagar_Geral.Dock = DockStyle.Fill;
            panelControl_Geral.Controls.Add(myUscTitulo_Pagar_Geral);

            myUscTitulo_Pagar_MasInfo.Dock = DockStyle.Fill;
            panelControl_MaisInfo.Controls.Add(myUscTitulo_Pagar_MasInfo);

            myUscTitulo_Pagar_Movimentos.Dock = DockStyle.Fill;
            panelControl_Movimento.Controls.Add(myUscTitulo_Pagar_Movimentos);

            myUscTitulo_Pagar_Log.Dock = DockStyle.Fill;
            panelControl_Log.Controls.Add(myUscTitulo_Pagar_Log);

            myUscTitulo_Pagar_Pagamento.Dock = DockStyle.Fill;
            panelControl_Pagamento.Controls.Add(myUscTitulo_Pagar_Pagamento);

            //trava a edição
            simpleButton_Duplicar.Visible = myEditavel;
            // Without edit permission only Fechar stays visible, so no save, duplicate or repeat
            // can be started from this window.
            simpleButton_Repetir.Visible = myEditavel;
            simpleButton_Salvar_Manter.Visible = myEditavel;
            simpleButton_Salvar_Fechar.Visible = myEditavel;
        }

        /// <summary>
        /// Novo Titulo_Pagar
        /// </summary>
        public void Novo()
        {
            // The new title record is created for the current session. myTitulo.Novo() then
            // prepares it before any control reads it.
            var objTitulo = new clsTitulo_Pagar(Sessao.Sessao_Atual);

            myTitulo = new Negocios.Financeiro.Titulo_Pagar.Titulo_Pagar(Sessao.Sessao_Atual.ID, Logon.String_Conexao, objTitulo);

            myTitulo.Novo();

            // The payment control is not given the new title; its tab stays hidden until a saved
            // title is loaded.
            myUscTitulo_Pagar_Geral.Novo(myTitulo);
            myUscTitulo_Pagar_MasInfo.Novo(myTitulo);
            myUscTitulo_Pagar_Movimentos.Novo(myTitulo);
            myUscTitulo_Pagar_Log.Novo(myTitulo);

            // A title that has not been saved yet has no ID, movements, payments or log to show,
            // so those tabs and the ID box are hidden. Geral and Mais Informações remain visible.
            layoutControlGroup_Log.Visibility = LayoutVisibility.Never;
            layoutControlItem_ID.Visibility = LayoutVisibility.Never;
            layoutControlGroup_Movimento.Visibility = LayoutVisibility.Never;
            layoutControlGroup_Pagamento.Visibility = LayoutVisibility.Never;
            //
            simpleButton_Duplicar.Visible = false;
            // Duplicating or repeating needs a saved title, so both buttons stay hidden until
            // Carregar runs.
            simpleButton_Repetir.Visible = false;
        }

        /// <summary>
        /// Carrega o titulo
        /// </summary>
        /// <param name="objTitulo">Titulo para carregar.classe, o pkey ou o ID saberá identificar.</param>
        public void Carregar(clsTitulo_Pagar objTitulo)
        {
            // myTitulo is replaced before loading, so it points at the new object even when
            // Carregar fails. Carregar_Duplicado checks Carregado for that reason.
            myTitulo = new Negocios.Financeiro.Titulo_Pagar.Titulo_Pagar(Sessao.Sessao_Atual.ID, Logon.String_Conexao, objTitulo);
            // On error the method returns before touching the controls, leaving the screen showing
            // whatever was there before.
            var Erro = myTitulo.Carregar();
            if (Erro != null)
            {
                caltarixErro.CALTARIX_Processar_Erro(Erro, this);
                return;
            }

            // Buscar filial atual do título e colocar no componente antes do refresh dos dados.
            caltarixFiltro_Filial_searchLookUpEdit.Filial = myTitulo.Cabecalho.Titulo.Filial;

            //trava a filial - não pode ser diferente depois do primeiro salvar.
            this.caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.ReadOnly = true;

            // Shows the numeric ID in the read-only box at the top right.
            textEdit_ID.Text = myTitulo.Cabecalho.Titulo.ID.ToString();

            // Every tab control receives the loaded title; the payment control receives only its
            // Pkey.
            myUscTitulo_Pagar_Geral.Carregar(myTitulo);
            myUscTitulo_Pagar_Movimentos.Carregar(myTitulo);
            myUscTitulo_Pagar_MasInfo.Carregar(myTitulo);
            myUscTitulo_Pagar_Log.Carregar(myTitulo);
            // The payment tab is shown only from here, and Salvar tests that visibility to decide
            // whether to write a pending payment.
            myUscTitulo_Pagar_Pagamento.Carregar(myTitulo.Cabecalho.Titulo.Pkey);

            // Also runs after "Salvar e Manter", because Salvar(true) calls Carregar. A newly
            // created title therefore gains its ID, movements, payment and log tabs after its
            // first save.
            layoutControlGroup_Pagamento.Visibility = LayoutVisibility.Always;
            Carregar_Renegociacao();

            //Exibe e trava quando existe um título carregado
            layoutControlItem_ID.Visibility = LayoutVisibility.Always;
            layoutControlGroup_Log.Visibility = LayoutVisibility.Always;
            layoutControlGroup_Movimento.Visibility = LayoutVisibility.Always;

            // Both buttons follow edit permission again, undoing the hiding done by Novo or
            // Duplicar.
            simpleButton_Duplicar.Visible = myEditavel;
            simpleButton_Repetir.Visible = myEditavel;
        }

        /// <summary>
        /// Repetir o titulo atual na tela: abre o diálogo de repetição.
        /// </summary>
        private void Repetir()
        {
            // The dialog receives the current Pkey and the caller name. Movimentou is set only
            // when Abrir returns true.
            try
            {
                if (frmRepetir_Titulo.Abrir(this, Titulo_Pagar_Pkey, Negocios.Financeiro.eNatureza_Titulo.Pagar,
                                            GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()"))
                    Movimentou = true;
            }
            catch (Exception Erro)
            {
                // On an exception, Trabalho.Descansar is called before the error is shown.
                Trabalho.Descansar();
                Erros.Processar_Erro(Erro);
            }
        }

        /// <summary>
        /// Carrega o título e cria um novo a partir do dados.
        /// </summary>
        /// <param name="objTitulo">Titulo para carregar.</param>
        public bool Carregar_Duplicado(clsTitulo_Pagar objTitulo)
        {
            // Carregar shows its own load error. In that case Carregado is false and no duplicate
            // is attempted, so the result is false.
            Carregar(objTitulo);
            if ((myTitulo == null) || (!myTitulo.Carregado))
                return false;
            else
                return Duplicar();
        }

        /// <summary>
        /// Duplica o titulo atual na tela.
        /// </summary>
        private bool Duplicar()
        {
            // Stays null unless every save step succeeds, and myTitulo is replaced only after the
            // error check below.
            Negocios.Financeiro.Titulo_Pagar.Titulo_Pagar novoTitulo = null;
            Exception Erro = null;
            try
            {
                // The "new title" rule is checked first; when it refuses, nothing is saved and the
                // screen is unchanged.
                if (!Diretiva_Titulo_Novo.Permitir(Negocios.Financeiro.eNatureza_Titulo.Pagar, GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()"))
                    return false;


                // Paired with Trabalho.Descansar in the finally block, so it is released on every
                // exit from the try.
                Trabalho.Iniciar();

                // Define a filial atual no título antes de duplicar.
                myTitulo.Cabecalho.Titulo.Filial = caltarixFiltro_Filial_searchLookUpEdit.Filial;

                // Salva o título atual.
                Erro = myUscTitulo_Pagar_Geral.Salvar();
                // Geral and MaisInfo are saved into the source title in order, and the first error
                // stops the chain.
                if (Erro == null)
                    Erro = myUscTitulo_Pagar_MasInfo.Salvar();

                // Cria um novo título.
                if (Erro == null)
                {
                    // A fresh record for the current session. Novo() must run before
                    // Cabecalho.Duplicar copies the source header into it.
                    novoTitulo = new Negocios.Financeiro.Titulo_Pagar.Titulo_Pagar(Sessao.Sessao_Atual.ID, Logon.String_Conexao, new clsTitulo_Pagar(Sessao.Sessao_Atual));
                    novoTitulo.Novo();
                    Erro = novoTitulo.Cabecalho.Duplicar(myTitulo.Cabecalho.Titulo);
                }
            }
            catch (Exception exception)
            {
                // Exceptions go through the same path as returned errors: shown once below, with
                // false returned.
                Erro = exception;
            }
            finally
            {
                Trabalho.Descansar();
            }

            // On failure myTitulo still holds the source title, so the screen keeps showing it.
            if (Erro != null)
            {
                Erros.Processar_Erro(Erro);
                return false;
            }

            // Coloca como novo título na tela.
            myTitulo = novoTitulo;
            //Libera a filial.
            this.caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.ReadOnly = false;
            // The duplicate has no ID yet, so the box is cleared and hidden below.
            textEdit_ID.Text = string.Empty;
            // The General control gets the duplicate through Duplicar; the More Info control
            // reloads from it. Movements and log start empty through Novo.
            Erro = myUscTitulo_Pagar_Geral.Duplicar(myTitulo);
            if (Erro == null)
                Erro = myUscTitulo_Pagar_MasInfo.Carregar(myTitulo);
            myUscTitulo_Pagar_Movimentos.Novo(myTitulo);
            myUscTitulo_Pagar_Log.Novo(myTitulo);

            // Tabs go back to the same state as Novo: only Geral and Mais Informações remain.
            layoutControlItem_ID.Visibility = LayoutVisibility.Never;
            layoutControlGroup_Log.Visibility = LayoutVisibility.Never;
            layoutControlGroup_Movimento.Visibility = LayoutVisibility.Never;
            layoutControlGroup_Pagamento.Visibility = LayoutVisibility.Never;

            // Renegociação do título origem não é herdada pelo duplicado.
            layoutControlGroup_Renegociacao.Visibility = LayoutVisibility.Never;
            //trava a edição
            simpleButton_Duplicar.Visible = false;
            simpleButton_Repetir.Visible = false;

            // Errors from this second stage are shown, but the result stays true because myTitulo
            // already holds the duplicate.
            if (Erro != null)
                Erros.Processar_Erro(Erro);

            return true;
        }

        /// <summary>
        /// Atualiza o quadro de renegociação do título.
        /// </summary>
        private void Carregar_Renegociacao()
        {
            // The connection lives only for the load and is closed in finally.
            ConexaoSqlClient cnn = null;
            Exception Erro = null;
            Negocios.Financeiro.Titulo_Renegociacao renegociacao = null;
            // The load uses Titulo_Pagar_Pkey, so a title without a Pkey is queried with an empty
            // string.
            try
            {
                cnn = new ConexaoSqlClient(Logon.String_Conexao);
                renegociacao = new Negocios.Financeiro.Titulo_Renegociacao(Sessao.Sessao_Atual, cnn);
                Erro = renegociacao.Carregar(Titulo_Pagar_Pkey, Negocios.Financeiro.eNatureza_Titulo.Pagar);
            }
            catch (Exception ex)
            {
                // When the constructor throws, renegociacao stays null, but the error check below
                // returns before it is read.
                Erro = ex;
            }
            finally
            {
                if (cnn != null && cnn.Estado_Conexao == ConnectionState.Open)
                    cnn.Fechar();
            }

            // On error, Trabalho.Descansar is called before the message is shown, and the tab
            // keeps its current visibility.
            if (Erro != null)
            {
                Trabalho.Descansar();
                Erros.Processar_Erro(Erro);
                return;
            }

            // Título simples, sem nada a mostrar aqui: ocultar.
            if (renegociacao.Quantidade == 0)
            {
                // Hiding the tab here also covers a title that was shown before and no longer has
                // renegotiation entries.
                layoutControlGroup_Renegociacao.Visibility = LayoutVisibility.Never;
                return;
            }

            // The control is created once per form, so its event handlers are attached only once
            // even though this method runs after every load and after a linked window changes
            // data.
            if (myUscTitulo_Renegociacao == null)
            {
                myUscTitulo_Renegociacao = new uscTitulo_Renegociacao();
                // A click on a linked title opens it in a second window.
                myUscTitulo_Renegociacao.Abrir_Titulo += (s, e) => Abrir_Titulo_Vinculado(e.ID, e.Pkey);
                myUscTitulo_Renegociacao.Desfazer_Agrupamento += (s, e) => Desfazer_Agrupamento();
                // Undoing a grouping is offered only when this form is editable.
                myUscTitulo_Renegociacao.Permitir_Desfazer(myEditavel);
                myUscTitulo_Renegociacao.Dock = DockStyle.Fill;
                panelControl_Renegociacao.Controls.Add(myUscTitulo_Renegociacao);
            }

            // Caption carries the count; with 3 entries the tab reads "Renegociação (3)".
            layoutControlGroup_Renegociacao.Text = String.Format("Renegociação ({0})", renegociacao.Quantidade);
            layoutControlGroup_Renegociacao.Visibility = LayoutVisibility.Always;
            myUscTitulo_Renegociacao.Carregar(renegociacao);
        }

        /// <summary>
        /// Desfaz o agrupamento deste título (apaga o título de agrupamento e deixa os originais
        /// em aberto de novo). Confirma antes com o usuário.
        /// </summary>
        private void Desfazer_Agrupamento()
        {
            // The same instance carries the loaded data from step 1 into the confirmation text and
            // into step 3.
            var desfazer = new Negocios.Financeiro.Baixa.Desfazer_Agrupamento(Sessao.Sessao_Atual);

            // 1) Carrega e valida a elegibilidade, antes de qualquer coisa.
            if (!_Executar_Desfazer(desfazer, delegate { return desfazer.Carregar(Titulo_Pagar_Pkey, Negocios.Financeiro.eNatureza_Titulo.Pagar)
                                                               ?? desfazer.Validar(); }))
                return;

            // 2) Confirmação com a lista dos títulos originais.
            StringBuilder pergunta = new StringBuilder();
            // Uses the document, ID and issue value read in step 1, with {2:C2} formatting them as
            // currency with two decimals.
            pergunta.AppendLine(String.Format("Desfazer o agrupamento do título {0} (ID {1}, {2:C2})?",
                                              desfazer.Documento, desfazer.Titulo_ID, desfazer.Valor_Emissao));
            pergunta.AppendLine();
            pergunta.AppendLine("Estes títulos voltam a ficar em aberto:");
            // One line per original title that goes back to open, each with its movement value.
            foreach (Negocios.Financeiro.Baixa.Desfazer_Agrupamento.Original orig in desfazer.Originais)
                pergunta.AppendLine(String.Format("   • ID {0} - {1}: {2:C2}", orig.Titulo_ID, orig.Documento, orig.Movimento_Valor));
            pergunta.AppendLine();
            pergunta.Append("O título " + desfazer.Documento + " será apagado, sem volta.");

            // Any answer other than Yes leaves the data untouched. No connection is open while the
            // question is shown.
            if (Mensagem.Exibir_Pergunta_Sim_Nao(pergunta.ToString()) != DialogResult.Yes)
                return;

            // 3) Desfaz.
            if (!_Executar_Desfazer(desfazer, delegate { return desfazer.Desfazer(this.GetType().FullName); }))
                return;

            // With 3 originals the message reports 3 titles back in open state.
            Mensagem.Exibir_Informacao(String.Format("Agrupamento desfeito. {0} título(s) voltaram a ficar em aberto.",
                                                      desfazer.Originais.Count));
            // The grouping title is gone, so the form closes with OK and Movimentou set for the
            // caller to refresh.
            Movimentou = true;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Executa uma operação do Desfazer_Agrupamento em uma conexão.
        /// Retorna false se a operação (ou a conexão) falhar.
        /// </summary>
        private bool _Executar_Desfazer(Negocios.Financeiro.Baixa.Desfazer_Agrupamento desfazer, Func<Exception> fOperacao)
        {
            // Each call opens its own connection and attaches it to the operation object only for
            // the duration of fOperacao.
            ConexaoSqlClient cnn = null;
            Exception Erro = null;
            try
            {
                Trabalho.Iniciar();
                cnn = new ConexaoSqlClient(Logon.String_Conexao);
                desfazer.Conexao = cnn;
                // The delegate returns an Exception instead of throwing; a thrown exception is
                // caught and treated the same way.
                Erro = fOperacao.Invoke();
            }
            catch (Exception ex)
            {
                Erro = ex;
            }
            finally
            {
                // Runs on success and on failure: releases Trabalho, closes an open connection and
                // detaches it, so desfazer never holds a closed connection between steps.
                Trabalho.Descansar();
                if (cnn != null && cnn.Estado_Conexao == ConnectionState.Open)
                    cnn.Fechar();
                desfazer.Conexao = null;
            }

            // Errors are shown here, so callers only need the boolean result.
            if (Erro != null)
            {
                Erros.Processar_Erro(Erro);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Abre em uma segunda janela um título relacionado à renegociação.
        /// </summary>
        private void Abrir_Titulo_Vinculado(int iID, string sPkey)
        {
            // Covers building and loading the second form, and is released before the modal dialog
            // opens.
            Trabalho.Iniciar();

            // Mesma regra de edição: se este título for aberto como somente-leitura, o vinculado
            // também é; e vice-versa.
            frmTitulo_Pagar frm = new frmTitulo_Pagar(myEditavel);
            // The record is located by both ID and Pkey.
            frm.Carregar(new clsTitulo_Pagar(Sessao.Sessao_Atual) { ID = iID, Pkey = sPkey });

            Trabalho.Descansar();

            // Modal with this form as owner, so the code below runs only after the second window
            // closes.
            frm.ShowDialog(this);

            // Se a segunda janela salvou alteração, o que este título exibe pode ter mudado.
            if ((frm.DialogResult == DialogResult.OK) || frm.Movimentou)
            {
                // Changes made in the linked window are passed on to this form's caller through
                // Movimentou. Only the renegotiation tab is refreshed.
                Movimentou = true;
                Carregar_Renegociacao();
            }
        }

        /// <summary>
        /// Atualiza os valores do título logo depois da baixa ou outra alteração financeira.
        /// </summary>
        private void Atualizar_Valores()
        {
            // Set before the reload, so the caller is told about the change even if the reload
            // fails.
            Movimentou = true;
            // A separate instance is loaded by ID and Pkey, so myTitulo and any unsaved edits in
            // the other controls are left as they are.
            var titulo = new Negocios.Financeiro.Titulo_Pagar.Titulo_Pagar(Sessao.Sessao_Atual.ID, Logon.String_Conexao,
                                                                           new clsTitulo_Pagar(Sessao.Sessao_Atual) { ID = myTitulo.Cabecalho.Titulo.ID, Pkey = myTitulo.Cabecalho.Titulo.Pkey });
            var Erro = titulo.Carregar();
            if (Erro != null)
            {
                Trabalho.Descansar();
                Erros.Processar_Erro(Erro);
                return;
            }
            // Only the General control is refreshed, and it receives the header record alone.
            myUscTitulo_Pagar_Geral.Atualizar_Valores(titulo.Cabecalho.Titulo);
        }

        /// <summary>
        /// Verifica se o formulário esta valido e solicita ao negocio para salvar.
        /// </summary>
        private bool Salvar(bool bRecarregar)
        {
            // Both controls add their rule violations to one shared list before anything is
            // written.
            BriveVan._Util.Seguranca.clsRestricoes Restricoes = new BriveVan._Util.Seguranca.clsRestricoes();
            myUscTitulo_Pagar_Geral.Validar(Restricoes);
            myUscTitulo_Pagar_MasInfo.Validar(Restricoes);
            if (Restricoes.Count > 0)
            {
                // The caller name passed here is the runtime type name plus ".Salvar()". When
                // Validar returns false, nothing is saved.
                if (!Restricoes.Validar("", "", GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()"))
                    return false;
            }

            // Runs after the restriction check and before any write; a refusal or error ends the
            // save.
            if (!Confirmar_Alteracao_No_Banco())
                return false;

            Trabalho.Iniciar();
            // Called with false, so _Salvar itself never reloads; reloading is left to the end of
            // this method.
            var Erro = _Salvar(false);
            if (Erro != null)
            {
                Trabalho.Descansar();
                Erros.Processar_Erro(Erro);
            }
            Trabalho.Descansar();
            if (Erro != null)
                return false;

            // The pending payment is written only after the title itself was saved, and only for
            // a loaded title whose Payment tab is shown.
            bool bPendente = true;
            // The Payment tab is visible only for a title shown through Carregar, so a new or
            // duplicated title skips this step and returns true.
            if (layoutControlGroup_Pagamento.Visibility == LayoutVisibility.Always)
                bPendente = myUscTitulo_Pagar_Pagamento.Gravar_Pendente();
            // Reloads from the saved record, which refreshes every tab and locks the branch.
            if (bRecarregar)
                Carregar(myTitulo.Cabecalho.Titulo);
            // The title may already be saved even when this returns false; false then means only
            // that the pending payment write failed.
            return bPendente;
        }

        /// <summary>
        /// Se o título já foi enviado para o banco, exige confirmação digitando o código de segurança.
        /// </summary>
        private bool Confirmar_Alteracao_No_Banco()
        {
            // A title with no Pkey (null, empty or blank) is confirmed at once, without a bank
            // check.
            if (string.IsNullOrWhiteSpace(myTitulo.Cabecalho.Titulo.Pkey))
                return true;

            // The General control is saved first, and an error there stops the save before the
            // bank check.
            var ErroCampos = myUscTitulo_Pagar_Geral.Salvar();
            string sDetalhe = string.Empty;
            if (ErroCampos == null)
                ErroCampos = Negocios.Integracao.Bancos.Titulo_No_Banco.Conferir_Alteracao(myTitulo.Cabecalho.Titulo,
                                                                                  out sDetalhe);

            if (ErroCampos != null)
            {
                Erros.Processar_Erro(ErroCampos);
                return false;
            }

            // An empty detail means the bank check found nothing to warn about, so no code is
            // asked for.
            if (sDetalhe.Length == 0)
                return true;

            CALTARIXFormularios myForm = new CALTARIXFormularios();
            // The warning text is the detail followed by a blank line; the save goes ahead only
            // when this dialog returns true.
            return myForm.CALTARIX_Exibir_Confirmacao_Critica("Título enviado ao banco",
                                                         sDetalhe + Environment.NewLine + Environment.NewLine +
                                                         "Para gravar a alteração assim mesmo, digite o código.");
        }

        /// <summary>
        /// Altera os dados informados para o negocio está validar com as regras do negócio e salvar.
        /// </summary>
        private Exception _Salvar(bool bRecarregar)
        {
            // The branch picked in the filter is copied into the title before anything else is
            // saved.
            myTitulo.Cabecalho.Titulo.Filial = caltarixFiltro_Filial_searchLookUpEdit.Filial;
            // Order is General, then More Info, then the business save. The first error is
            // returned, and the steps after it are skipped.
            Exception Erro = myUscTitulo_Pagar_Geral.Salvar();
            if (Erro != null)
                return Erro;
            Erro = myUscTitulo_Pagar_MasInfo.Salvar();
            if (Erro != null)
                return Erro;
            Erro = myTitulo.Salvar();
            if (Erro == null)
            {
                // When reloading is requested it happens only after a successful save.
                if (bRecarregar)
                    Carregar(myTitulo.Cabecalho.Titulo);
                return Erro;
            }
            else
                return Erro;
        }
        #endregion
    }
}
