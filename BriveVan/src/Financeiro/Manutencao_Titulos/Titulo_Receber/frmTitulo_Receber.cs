/*
 * Shows one receivable title in a tabbed dialog, either to edit it or only to view it. The
 * constructor builds the tab user controls and `Inicializar_Componentes` docks them into the
 * designer panels. After that the caller must call `Novo`, `Carregar` or `Carregar_Duplicado`,
 * each of which sets `myTitulo` and hands it to every tab. Saving follows a fixed order: the Geral
 * and MaisInfo tabs validate, their values are written into `myTitulo`, and then `myTitulo`
 * persists itself. `Movimentou` tells the caller that data changed, even when the dialog ends with
 * Cancel.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Objetos;
using BriveVan.Componentes.Extensoes;
using CALTARIX.IO;

namespace BriveVan.Financeiro.Manutencao_Titulos.Titulo_Receber
{
    public partial class frmTitulo_Receber : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Business object shared by every tab control. It is null until `Novo` or `Carregar` runs,
        /// and `Carregar`, `Duplicar` and the reload after a save each replace it with a new
        /// instance.
        /// </summary>
        private Negocios.Financeiro.Titulo_Receber.Titulo_Receber myTitulo;

        /// <summary>
        /// These four tab controls are created in the constructor. The Renegociacao and Cobranca
        /// controls are created only on first load, and only when needed.
        /// </summary>
        private uscTitulo_Receber_Geral myUscTitulo_Receber_Geral;
        private uscTitulo_Receber_Log myUscTitulo_Receber_Log;
        private uscTitulo_Receber_MaisInfo myUscTitulo_Receber_MasInfo;
        private uscTitulo_Receber_Movimentos myUscTitulo_Receber_Movimentos;
        private uscTitulo_Renegociacao myUscTitulo_Renegociacao;
        private uscTitulo_Receber_Cobranca myUscTitulo_Receber_Cobranca;

        /// <summary>
        /// Fixed at construction. When false, the save, duplicate and repeat buttons are hidden.
        /// The value is also passed to every tab control and to the linked-title forms opened from
        /// the renegotiation tab.
        /// </summary>
        private bool myEditavel;

        /// <summary>
        /// Returns string.Empty instead of throwing when no title or header is loaded. Repetir,
        /// Carregar_Renegociacao, Carregar_Cobranca and Desfazer_Agrupamento all pass this value
        /// on.
        /// </summary>
        public string Titulo_Receber_Pkey
        {
            get
            {
                if (myTitulo != null && myTitulo.Cabecalho != null && myTitulo.Cabecalho.Titulo != null)
                {
                    return myTitulo.Cabecalho.Titulo.Pkey;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Set to true by a successful repeat, a change in movements, a detached note, a changed
        /// linked title or an undone grouping. The caller should read it after the dialog closes,
        /// whatever the DialogResult.
        /// </summary>
        public bool Movimentou { get; private set; }

        /// <summary>
        /// Write-only pass-through to the MaisInfo tab. That control is created in the constructor,
        /// so this can be set right after construction.
        /// </summary>
        public bool Permitir_Detalhar_Nota
        {
            set
            {
                myUscTitulo_Receber_MasInfo.Permitir_Detalhar_Nota = value;
            }
        }

        /// <summary>
        /// The tab controls are created and their events wired before InitializeComponent.
        /// Inicializar_Componentes must come after InitializeComponent, because it needs the
        /// designer panels and the branch lookup.
        /// </summary>
        public frmTitulo_Receber(bool bEditavel)
        {
            this.myEditavel = bEditavel;

            myUscTitulo_Receber_Geral = new uscTitulo_Receber_Geral(myEditavel);
            myUscTitulo_Receber_MasInfo = new uscTitulo_Receber_MaisInfo(myEditavel);
            // Detaching a note changes the title, so the whole form is reloaded from the database.
            myUscTitulo_Receber_MasInfo.Nota_Desatrelada += (s, e) => Recarregar_Desatrelado();
            myUscTitulo_Receber_Movimentos = new uscTitulo_Receber_Movimentos(myEditavel, this);
            // A change in the movements tab refreshes only the values shown in the Geral tab.
            myUscTitulo_Receber_Movimentos.Movimentos_Alterados += (s, e) => Atualizar_Valores();
            myUscTitulo_Receber_Log = new uscTitulo_Receber_Log(myEditavel);

            InitializeComponent();

            Inicializar_Componentes();
            simpleButton_Fechar.Click += (s, e) =>
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            };
            simpleButton_Duplicar.Click += (s, e) => Duplicar();
            simpleButton_Repetir.Click += (s, e) => Repetir();
            simpleButton_Salvar_Manter.Click += (s, e) => Salvar(true);
            // Closes with OK only when the save succeeds. On failure the dialog stays open with
            // the user's edits.
            simpleButton_Salvar_Fechar.Click += (s, e) =>
            {
                if (Salvar(false))
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            };
        }

        /// <summary>
        /// Loads the branch lookup over its own short-lived connection, with the "all" option
        /// turned off. A load error is reported, but the rest of the setup still runs, so the form
        /// opens with an empty lookup.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Icone(svgImageCollection["payment"]);
            this.CALTARIX_Ajustar_Tela_Alreraa_Sem_Botao();

            ConexaoSqlClient conn = null;
            try
            {
                conn = new ConexaoSqlClient(Util.Logon.String_Conexao);
                caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
                caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Carregar(conn);
            }
            catch (Exception ex)
            {
                BriveVan.Componentes.CALTARIXErro.caltarixErro caltarixErro = new BriveVan.Componentes.CALTARIXErro.caltarixErro();
                caltarixErro.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                // The connection is closed only if it actually reached the Open state, so a failed
                // constructor leaves nothing to close.
                if (conn != null && conn.Estado_Conexao == ConnectionState.Open)
                    conn.Fechar();
            }

            myUscTitulo_Receber_Geral.Dock = DockStyle.Fill;
            panelControl_Geral.Controls.Add(myUscTitulo_Receber_Geral);

            myUscTitulo_Receber_MasInfo.Dock = DockStyle.Fill;
            panelControl_MaisInfo.Controls.Add(myUscTitulo_Receber_MasInfo);

            myUscTitulo_Receber_Movimentos.Dock = DockStyle.Fill;
            panelControl_Movimento.Controls.Add(myUscTitulo_Receber_Movimentos);

            myUscTitulo_Receber_Log.Dock = DockStyle.Fill;
            panelControl_Log.Controls.Add(myUscTitulo_Receber_Log);

            // Only editable forms show the save, duplicate and repeat buttons. Novo and Carregar
            // adjust duplicate and repeat again later.
            simpleButton_Duplicar.Visible = myEditavel;
            simpleButton_Repetir.Visible = myEditavel;
            simpleButton_Salvar_Manter.Visible = myEditavel;
            simpleButton_Salvar_Fechar.Visible = myEditavel;
        }

        /// <summary>
        /// Starts an unsaved title. The Log, ID and Movimentos tabs and the duplicate and repeat
        /// buttons are hidden because they need a stored record. Renegotiation and collection stay
        /// hidden as set in the designer.
        /// </summary>
        public void Novo()
        {
            clsTitulo_Receber objTitulo_Receber = new clsTitulo_Receber(Util.Sessao.Sessao_Atual);
            myTitulo = new Negocios.Financeiro.Titulo_Receber.Titulo_Receber(Util.Sessao.Sessao_Atual.ID, Util.Logon.String_Conexao, objTitulo_Receber);
            myTitulo.Novo();

            myUscTitulo_Receber_Geral.Novo(myTitulo);
            myUscTitulo_Receber_MasInfo.Novo(myTitulo);
            myUscTitulo_Receber_Movimentos.Novo(myTitulo);
            myUscTitulo_Receber_Log.Novo(myTitulo);
            layoutControlGroup_Log.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlItem_ID.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlGroup_Movimento.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            simpleButton_Duplicar.Visible = false;
            simpleButton_Repetir.Visible = false;
        }

        /// <summary>
        /// If the load fails, the error is reported and the method returns with `myTitulo` already
        /// replaced but the controls still showing the old state. This method also runs after each
        /// save-and-keep and after a note is detached, so it may be called many times on one form.
        /// </summary>
        public void Carregar(clsTitulo_Receber objTitulo)
        {
            myTitulo = new Negocios.Financeiro.Titulo_Receber.Titulo_Receber(Util.Sessao.Sessao_Atual.ID, Util.Logon.String_Conexao, objTitulo);
            Exception exception = myTitulo.Carregar();
            if (exception != null)
            {
                caltarixErro.CALTARIX_Processar_Erro(exception, this);
                return;
            }

            caltarixFiltro_Filial_searchLookUpEdit.Filial = myTitulo.Cabecalho.Titulo.Filial;
            // The branch of a stored title cannot change here. Only Duplicar makes the lookup
            // editable again.
            caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.ReadOnly = true;
            textEdit_ID.Text = myTitulo.Cabecalho.Titulo.ID.ToString();
            myUscTitulo_Receber_Geral.Carregar(myTitulo);
            myUscTitulo_Receber_Movimentos.Carregar(myTitulo);
            myUscTitulo_Receber_MasInfo.Carregar(myTitulo);
            myUscTitulo_Receber_Log.Carregar(myTitulo);

            // Both tabs are refreshed on every load. Their controls are created only once, because
            // each method checks for null first.
            Carregar_Renegociacao();
            Carregar_Cobranca();

            layoutControlItem_ID.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            layoutControlGroup_Log.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            layoutControlGroup_Movimento.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            simpleButton_Duplicar.Visible = myEditavel;
            simpleButton_Repetir.Visible = myEditavel;
        }

        /// <summary>
        /// Opens the shared repeat dialog for the current Pkey. Only a true result marks the form
        /// as changed. Descansar on error clears the busy state before the error is shown.
        /// </summary>
        private void Repetir()
        {
            try
            {
                // The last argument is a caller tag, for example
                // "BriveVan.Financeiro.Manutencao_Titulos.Titulo_Receber.frmTitulo_Receber.Repetir()".
                Boolean bRet = Manutencao_Titulos.Comum.frmRepetir_Titulo.Abrir(this, Titulo_Receber_Pkey, Negocios.Financeiro.eNatureza_Titulo.Receber, this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
                if (bRet)
                {
                    this.Movimentou = true;
                }
            }
            catch (Exception exc)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(exc, null);
            }
        }

        /// <summary>
        /// Returns false when the source title did not load, which is checked through `Carregado`.
        /// Otherwise the form switches to an unsaved copy of that title.
        /// </summary>
        public bool Carregar_Duplicado(clsTitulo_Receber objTitulo)
        {
            Carregar(objTitulo);
            if (this.myTitulo == null || !this.myTitulo.Carregado) { return false; }
            return Duplicar();
        }

        /// <summary>
        /// Copies the current title into a new unsaved one. The copy starts from the values
        /// currently in the Geral and MaisInfo tabs, not from what is stored. If the permission
        /// check fails, or any step before the swap fails, `myTitulo` is left unchanged and false
        /// is returned.
        /// </summary>
        private bool Duplicar()
        {
            Negocios.Financeiro.Titulo_Receber.Titulo_Receber objTituloNovo = null;

            Exception exception = null;
            try
            {
                if (!Manutencao_Titulos.Comum.Diretiva_Titulo_Novo.Permitir(Negocios.Financeiro.eNatureza_Titulo.Receber, this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()")) { return false; }
                Util.Trabalho.Iniciar();

                // The branch and tab edits are written into the current title first, so unsaved
                // changes are carried into the copy.
                this.myTitulo.Cabecalho.Titulo.Filial = this.caltarixFiltro_Filial_searchLookUpEdit.Filial;
                exception = myUscTitulo_Receber_Geral.Salvar();
                if (exception == null)
                {
                    exception = myUscTitulo_Receber_MasInfo.Salvar();
                }
                if (exception == null)
                {
                    objTituloNovo = new Negocios.Financeiro.Titulo_Receber.Titulo_Receber(Util.Sessao.Sessao_Atual.ID, Util.Logon.String_Conexao, new clsTitulo_Receber(Util.Sessao.Sessao_Atual));
                    objTituloNovo.Novo();
                    exception = objTituloNovo.Cabecalho.Duplicar(myTitulo.Cabecalho.Titulo);
                }
            }
            catch (Exception exc)
            {
                exception = exc;
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
            if (exception != null)
            {
                Util.Erros.Processar_Erro(exception, null);
                return false;
            }

            // From here on the form works on the copy. Errors below are reported, but true is
            // still returned because the form already shows the new title.
            this.myTitulo = objTituloNovo;

            // A duplicate is a new record, so its branch may be changed, unlike in Carregar.
            caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.ReadOnly = false;

            textEdit_ID.Text = string.Empty;
            exception = myUscTitulo_Receber_Geral.Duplicar(myTitulo);
            if (exception == null)
            {
                exception = myUscTitulo_Receber_MasInfo.Carregar(myTitulo);
            }
            myUscTitulo_Receber_Movimentos.Novo(myTitulo);
            myUscTitulo_Receber_Log.Novo(myTitulo);

            // These are hidden for the same reason as in Novo: the copy has no ID, log, movements,
            // renegotiation or collection data yet.
            layoutControlItem_ID.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlGroup_Log.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlGroup_Movimento.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlGroup_Renegociacao.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlGroup_Cobranca.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            simpleButton_Duplicar.Visible = false;
            simpleButton_Repetir.Visible = false;

            if (exception != null)
            {
                Util.Erros.Processar_Erro(exception, null);
            }
            return true;
        }

        /// <summary>
        /// Queries renegotiations for the current Pkey over a short-lived connection. If the query
        /// fails, the error is reported and tab visibility is left as it was. A count of zero hides
        /// the tab.
        /// </summary>
        private void Carregar_Renegociacao()
        {
            ConexaoSqlClient conn = null;
            Exception exception = null;
            Negocios.Financeiro.Titulo_Renegociacao objRenegociacao = null;

            try
            {
                conn = new ConexaoSqlClient(Util.Logon.String_Conexao);
                objRenegociacao = new Negocios.Financeiro.Titulo_Renegociacao(Util.Sessao.Sessao_Atual, conn);
                exception = objRenegociacao.Carregar(Titulo_Receber_Pkey, Negocios.Financeiro.eNatureza_Titulo.Receber);
            }
            catch (Exception exc)
            {
                exception = exc;
            }
            finally
            {
                if (conn != null && conn.Estado_Conexao == ConnectionState.Open)
                    conn.Fechar();
            }
            if (exception != null)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(exception, null);
                return;
            }

            if (objRenegociacao.Quantidade == 0)
            {
                this.layoutControlGroup_Renegociacao.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                return;
            }

            // The control and its event handlers are created once, so repeated reloads do not add
            // duplicate handlers or panels.
            if (myUscTitulo_Renegociacao == null)
            {

                myUscTitulo_Renegociacao = new uscTitulo_Renegociacao();
                myUscTitulo_Renegociacao.Abrir_Titulo += (s, e) => Abrir_Titulo_Vinculado(e.ID, e.Pkey);
                myUscTitulo_Renegociacao.Desfazer_Agrupamento += (s, e) => Desfazer_Agrupamento();
                myUscTitulo_Renegociacao.Permitir_Desfazer(myEditavel);

                myUscTitulo_Renegociacao.Dock = DockStyle.Fill;
                panelControl_Renegociacao.Controls.Add(myUscTitulo_Renegociacao);
            }
            // The tab caption shows the count: for 3 renegotiations it reads "Renegociação (3)".
            this.layoutControlGroup_Renegociacao.Text = string.Format("Renegociação ({0})", objRenegociacao.Quantidade);
            this.layoutControlGroup_Renegociacao.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            myUscTitulo_Renegociacao.Carregar(objRenegociacao);

        }

        /// <summary>
        /// The collection tab is made visible on every load, before its data is fetched. A fetch
        /// error is reported but leaves the tab visible.
        /// </summary>
        private void Carregar_Cobranca()
        {
            if (myUscTitulo_Receber_Cobranca == null)
            {

                myUscTitulo_Receber_Cobranca = new uscTitulo_Receber_Cobranca(myEditavel);

                myUscTitulo_Receber_Cobranca.Dock = DockStyle.Fill;
                panelControl_Cobranca.Controls.Add(myUscTitulo_Receber_Cobranca);
            }

            this.layoutControlGroup_Cobranca.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            Exception exc = myUscTitulo_Receber_Cobranca.Carregar(Titulo_Receber_Pkey);
            if (exc != null)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(exc, null);
            }
        }

        /// <summary>
        /// Runs in two database steps, each through `_Executar_Desfazer`. The first step loads and
        /// validates the grouping. Then the user confirms a message listing the titles that return
        /// to open and stating that the grouped title will be deleted. After that the grouping is
        /// undone. On success the form closes with OK, because the title it shows no longer exists.
        /// </summary>
        private void Desfazer_Agrupamento()
        {
            Negocios.Financeiro.Baixa.Desfazer_Agrupamento objDesfazer = new Negocios.Financeiro.Baixa.Desfazer_Agrupamento(Util.Sessao.Sessao_Atual);
            // With `??`, Validar runs only when Carregar returns null. A load error skips
            // validation and is returned as the result.
            if (!_Executar_Desfazer(objDesfazer, () => objDesfazer.Carregar(Titulo_Receber_Pkey, Negocios.Financeiro.eNatureza_Titulo.Receber) ?? objDesfazer.Validar()))
            {
                return;
            }

            StringBuilder sb = new StringBuilder();
            sb.AppendLine($"Desfazer o agrupamento do título {objDesfazer.Documento} (ID {objDesfazer.Titulo_ID}, {objDesfazer.Valor_Emissao:C2})?");
            sb.AppendLine();
            sb.AppendLine("Estes títulos voltam a ficar em aberto:");
            foreach (Negocios.Financeiro.Baixa.Desfazer_Agrupamento.Original o in objDesfazer.Originais)
            {
                sb.AppendLine($"   • ID {o.Titulo_ID} - {o.Documento}: {o.Movimento_Valor:C2}");
            }
            sb.AppendLine();
            sb.Append("O título " + objDesfazer.Documento + " será apagado, sem volta.");

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(sb.ToString()) != DialogResult.Yes)
            {
                return;
            }

            if (!_Executar_Desfazer(objDesfazer, () => objDesfazer.Desfazer(this.GetType().FullName)))
            {
                return;
            }

            Util.Mensagem.Exibir_Informacao($"Agrupamento desfeito. {objDesfazer.Originais.Count} título(s) voltaram a ficar em aberto.");
            this.Movimentou = true;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Gives `objDesfazer` its own connection for the length of one operation and clears it
        /// afterwards. A thrown exception and a returned exception are reported the same way, and
        /// the method returns false in both cases.
        /// </summary>
        private bool _Executar_Desfazer(Negocios.Financeiro.Baixa.Desfazer_Agrupamento objDesfazer, Func<Exception> fOperacao)
        {
            ConexaoSqlClient conn = null;
            Exception exception = null;

            try
            {
                Util.Trabalho.Iniciar();
                conn = new ConexaoSqlClient(Util.Logon.String_Conexao);
                objDesfazer.Conexao = conn;
                exception = fOperacao();
            }
            catch (Exception exc)
            {
                exception = exc;
            }
            finally
            {
                Util.Trabalho.Descansar();
                if (conn != null && conn.Estado_Conexao == ConnectionState.Open)
                    conn.Fechar();
                objDesfazer.Conexao = null;
            }
            if (exception != null)
            {
                Util.Erros.Processar_Erro(exception, null);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Opens the linked title in a new dialog of the same type, with the same edit flag. The
        /// busy indicator covers only the load, not the modal display. If the child was saved or
        /// changed anything, this form is marked changed and only its renegotiation tab is
        /// refreshed.
        /// </summary>
        private void Abrir_Titulo_Vinculado(int iID, string sPkey)
        {
            Util.Trabalho.Iniciar();
            frmTitulo_Receber frmTitulo_Receber = new frmTitulo_Receber(myEditavel);
            frmTitulo_Receber.Carregar(new clsTitulo_Receber(Util.Sessao.Sessao_Atual) { ID = iID, Pkey = sPkey });
            Util.Trabalho.Descansar();

            if (frmTitulo_Receber.ShowDialog(this) == DialogResult.OK || frmTitulo_Receber.Movimentou)
            {
                this.Movimentou = true;
                Carregar_Renegociacao();
            }
        }

        /// <summary>
        /// Reads a fresh copy of the title by ID and Pkey and passes its header to the Geral tab.
        /// `myTitulo` itself is not replaced, so the other tabs keep their state.
        /// </summary>
        private void Atualizar_Valores()
        {
            this.Movimentou = true;
            Negocios.Financeiro.Titulo_Receber.Titulo_Receber objTitulo = new Negocios.Financeiro.Titulo_Receber.Titulo_Receber(Util.Sessao.Sessao_Atual.ID, Util.Logon.String_Conexao, new clsTitulo_Receber(Util.Sessao.Sessao_Atual) { ID = myTitulo.Cabecalho.Titulo.ID, Pkey = myTitulo.Cabecalho.Titulo.Pkey });
            Exception exception = objTitulo.Carregar();
            if (exception != null)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(exception, null);
                return;
            }
            myUscTitulo_Receber_Geral.Atualizar_Valores(objTitulo.Cabecalho.Titulo);
        }

        /// <summary>
        /// Reloads the whole form from the current header, as after a save.
        /// </summary>
        private void Recarregar_Desatrelado()
        {
            this.Movimentou = true;
            Util.Trabalho.Iniciar();
            Carregar(myTitulo.Cabecalho.Titulo);
            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Returns true only when the save ran without an exception. If the Geral and MaisInfo tabs
        /// raise restrictions and Validar rejects them, the method returns false before any busy
        /// indicator or database work.
        /// </summary>
        private Boolean Salvar(Boolean bRecarregar)
        {
            _Util.Seguranca.clsRestricoes objRestricoes = new _Util.Seguranca.clsRestricoes();

            myUscTitulo_Receber_Geral.Validar(objRestricoes);
            myUscTitulo_Receber_MasInfo.Validar(objRestricoes);

            if (objRestricoes.Count > 0 && !objRestricoes.Validar(string.Empty, string.Empty, this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()", ""))
            {
                return false;
            }

            Util.Trabalho.Iniciar();
            Exception exception = _Salvar(bRecarregar);
            if (exception != null)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(exception, null);
            }
            Util.Trabalho.Descansar();
            return exception == null;
        }

        /// <summary>
        /// The order matters: first the branch, then the Geral and MaisInfo tabs write into
        /// `myTitulo`, and only then does it persist. The first error stops the chain.
        /// </summary>
        private Exception _Salvar(Boolean bRecarregar)
        {
            this.myTitulo.Cabecalho.Titulo.Filial = this.caltarixFiltro_Filial_searchLookUpEdit.Filial;
            Exception exception = myUscTitulo_Receber_Geral.Salvar();
            if (exception != null)
            { return exception; }
            exception = myUscTitulo_Receber_MasInfo.Salvar();
            if (exception != null)
            { return exception; }
            exception = myTitulo.Salvar();
            if (exception == null)
            {
                // The reload after a successful save brings in the stored ID, log, movements,
                // renegotiation and collection tabs, for example after the first save of a title
                // from Novo.
                if (bRecarregar)
                {
                    this.Carregar(this.myTitulo.Cabecalho.Titulo);
                }
                return exception;
            }
            return exception;
        }
    }
}
