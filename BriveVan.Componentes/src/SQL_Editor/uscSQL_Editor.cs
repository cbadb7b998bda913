/*
 * Provides a tabbed T-SQL workspace with a ribbon, a toggleable database-object panel and a fixed
 * "Painel" tab. The ribbon stays locked until Conectar gets a login, stores the server, connection
 * string and default database in fields, and feeds them to the object panel, a fresh Painel
 * control and every query tab created afterwards. Ribbon buttons open numbered query tabs, query
 * tabs loaded from .sql files, or single-instance Restore and Mover tabs, while the Painel opens
 * report tabs through its event. Every close goes through Destruir_TabPage, which can keep a tab
 * open while work runs or when the user declines to discard edits or roll back a transaction.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using static BriveVan.Global.GlobalUtil;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraTab;


namespace BriveVan.Componentes.SQL_Editor
{
    [ToolboxItem(false)]
    public partial class uscSQL_Editor : UserControl
    {
        #region Eventos

        /// <summary>
        /// Re-raised with this control as sender whenever the Restore tab raises its own event;
        /// whether it has subscribers when the Restore tab opens also decides if that tab shows its
        /// refresh option.
        /// </summary>
        public event EventHandler<SQLRestore_Atualizar_EventArgs> CALTARIX_Atualizar_Bases;

        #endregion

        #region Atributos

        /// <summary>
        /// Hold the Restore and Mover tabs so each opens only once; a closed tab leaves a stale
        /// reference here, which is why the open methods also check TabPages.Contains.
        /// </summary>
        XtraTabPage myAba_Restore;
        XtraTabPage myAba_Mover;

        /// <summary>
        /// One instance is reused across connections: Conectar reconfigures it, reloads it and puts
        /// it back into the panel host.
        /// </summary>
        uscSQL_Editor_DbObjetcs myDBObjects = new uscSQL_Editor_DbObjetcs();

        /// <summary>
        /// Starts at 1 and only grows, so numbers are not reused after tabs close: the first click
        /// gives "Nova Consulta 1", the next "Nova Consulta 2".
        /// </summary>
        int mySequencia = 1;

        /// <summary>
        /// Stay empty until a login succeeds; new query tabs copy them at creation, so a later
        /// reconnect does not change tabs that are already open.
        /// </summary>
        String myServidor = String.Empty;

        String myStringConexao = String.Empty;

        String myBanco_Dados_Padrao = String.Empty;

        #endregion

        #region Construtor

        public uscSQL_Editor()
        {
            InitializeComponent();

            // Configurar
            Inicializar_Componentes();

            // Eventos
            barCheckItem_Painel.CheckedChanged += (s, e) =>
            {
                // Showing or hiding the layout item lets the splitter and tab area take up the
                // freed width.
                if (barCheckItem_Painel.Checked) layoutControlItem_DBObjects.Visibility = LayoutVisibility.Always;
                else layoutControlItem_DBObjects.Visibility = LayoutVisibility.Never;
            };

            repositoryItemComboBox_Servidor.SelectedIndexChanged += RepositoryItemComboBox_Servidor_SelectedIndexChanged;

            barButtonItem_Novo.ItemClick += (s, e) =>
            {
                // The name is built before the counter advances, so the tab gets the current
                // value.
                String sNome = string.Format("Nova Consulta {0}", mySequencia);

                mySequencia++;

                Nova_Aba_Query(sNome);

                // The count includes the fixed Painel tab, so 2 means this is the first extra tab
                // and the object panel is switched on automatically only then; later tabs leave
                // the user's choice alone.
                if (xtraTabControl_Main.TabPages.Count == 2)
                {
                    barCheckItem_Painel.Checked = true;
                }
            };

            barButtonItem_Abrir.ItemClick += BarButtonItem_Abrir_ItemClick;

            barButtonItem_Restaurar.ItemClick += (s, e) => Abrir_Aba_Restore();

            barButtonItem_Mover_Bases.ItemClick += (s, e) => Abrir_Aba_Mover();

            // The close button is drawn only on the active tab header (InActiveTabPageHeader), so
            // the selected page is the one whose button was clicked.
            xtraTabControl_Main.CloseButtonClick += (s, e) => Destruir_TabPage(xtraTabControl_Main.SelectedTabPage);
        }

        #endregion

        #region Eventos

        private void RepositoryItemComboBox_Servidor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // "<CONECTAR>" is the sentinel item added at start-up; choosing it opens the login.
            // After a successful login the items are replaced by the server name.
            if ((Convert.ToString(((BaseEdit)sender).EditValue) == "<CONECTAR>"))
            {
                Conectar();
            }
        }

        private void BarButtonItem_Abrir_ItemClick(object sender, ItemClickEventArgs e)
        {
            xtraOpenFileDialog.Title = "Abrir Arquivo T-SQL";
            xtraOpenFileDialog.Filter = "Arquivo T-SQL (*.sql)|*.sql";
            xtraOpenFileDialog.FileName = string.Empty;

            // Cancelling the dialog leaves no new tab behind.
            if (xtraOpenFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            DevExpress.XtraTab.XtraTabPage novaAba = Nova_Aba_Query(System.IO.Path.GetFileName(xtraOpenFileDialog.FileName));

            novaAba.CALTARIX_Trabalho_Iniciar();

            // Controls[0] is the query control that Nova_Aba_Query added. Carregar reports failure
            // by returning an Exception instead of throwing, with null meaning success.
            Exception exErro = (novaAba.Controls[0] as uscSQL_Editor_Query).Carregar(xtraOpenFileDialog.FileName);
            if (exErro != null)
            {
                // On a load error the tab stays open and its content becomes a read-only memo that
                // shows the full exception text.
                novaAba.Controls.Clear();

                MemoEdit memoEdit = new MemoEdit();
                memoEdit.Dock = DockStyle.Fill;
                memoEdit.ReadOnly = true;
                memoEdit.Text = string.Format("Não foi possível carregar o arquivo devido ao erro abaixo:\r\n\r\n{0}", exErro);

                novaAba.Controls.Add(memoEdit);
            }

            if (xtraTabControl_Main.TabPages.Count == 2)
            {
                barCheckItem_Painel.Checked = true;
            }

            novaAba.CALTARIX_Trabalho_Descansar();
        }

        /// <summary>
        /// Cria uma aba simples com qualquer controle.
        /// </summary>
        private XtraTabPage Nova_Aba(string sNome, Control controle)
        {
            XtraTabPage myAba = new XtraTabPage();
            myAba.Text = sNome;
            myAba.Controls.Add(controle);

            xtraTabControl_Main.TabPages.Add(myAba);
            xtraTabControl_Main.SelectedTabPage = myAba;

            return myAba;
        }

        private DevExpress.XtraTab.XtraTabPage Nova_Aba_Query(string sNome)
        {
            XtraTabPage novaAba = new XtraTabPage();
            novaAba.Text = sNome;

            uscSQL_Editor_Query query = new uscSQL_Editor_Query();
            query.Dock = DockStyle.Fill;
            query.Nome = sNome;
            query.Servidor = this.myServidor;
            query.Banco_Dados_Padrao = this.myBanco_Dados_Padrao;
            query.StringConexao = this.myStringConexao;
            // Runs whenever the query reports a change: the header follows query.Nome and turns
            // bold italic while a save is pending, going back to regular once it is saved. Each
            // time a new Font is built from the current header font.
            query.CALTARIX_IsChanged += (s, e) =>
            {
                novaAba.Text = query.Nome;

                FontStyle fs = FontStyle.Regular;

                if (query.CALTARIX_IsSavePending)
                {
                    fs |= FontStyle.Bold;
                    fs |= FontStyle.Italic;

                    novaAba.Appearance.Header.Font = new System.Drawing.Font(novaAba.Appearance.Header.Font, fs);
                }
                else
                {
                    novaAba.Appearance.Header.Font = new System.Drawing.Font(novaAba.Appearance.Header.Font, fs);
                }
            };

            novaAba.Controls.Add(query);

            xtraTabControl_Main.TabPages.Add(novaAba);
            xtraTabControl_Main.SelectedTabPage = novaAba;

            return novaAba;
        }

        private void Abrir_Aba_Restore()
        {
            // A Restore tab that is still open is only brought to the front; otherwise a new one
            // is built and loaded.
            if (myAba_Restore != null && xtraTabControl_Main.TabPages.Contains(myAba_Restore))
            {
                xtraTabControl_Main.SelectedTabPage = myAba_Restore;
                return;
            }

            // Every exit path below calls CALTARIX_Trabalho_Descansar, so the two calls stay
            // paired even when loading fails.
            this.CALTARIX_Trabalho_Iniciar();

            uscSQL_Editor_Restore restore = new uscSQL_Editor_Restore();
            restore.Dock = DockStyle.Fill;
            restore.CALTARIX_Exibir_Atualizar_Bases = this.CALTARIX_Atualizar_Bases != null;
            restore.CALTARIX_Atualizar_Bases += (s, e) =>
            {
                CALTARIX_Atualizar_Bases?.Invoke(this, e);
            };

            // A load error disposes the unused control and reports the exception, so no tab is
            // added and myAba_Restore keeps its previous value.
            var exErro = restore.Carregar(myStringConexao);
            if (exErro != null)
            {
                restore.Dispose();
                this.CALTARIX_Trabalho_Descansar();

                GlobalUtil.Erros.Processar_Erro(exErro);

                return;
            }

            myAba_Restore = Nova_Aba(barButtonItem_Restaurar.Caption, restore);

            this.CALTARIX_Trabalho_Descansar();
        }

        private void Abrir_Aba_Mover()
        {
            if (myAba_Mover != null && xtraTabControl_Main.TabPages.Contains(myAba_Mover))
            {
                xtraTabControl_Main.SelectedTabPage = myAba_Mover;
                return;
            }

            this.CALTARIX_Trabalho_Iniciar();

            uscSQL_Editor_Mover mover = new uscSQL_Editor_Mover();
            mover.Dock = DockStyle.Fill;

            var exErro = mover.Carregar(myStringConexao);
            if (exErro != null)
            {
                mover.Dispose();
                this.CALTARIX_Trabalho_Descansar();

                GlobalUtil.Erros.Processar_Erro(exErro);

                return;
            }

            // A non-empty reason means the move cannot run; the control is disposed and the reason
            // is shown as a warning instead of opening the tab.
            String sBloqueio = mover.CALTARIX_Motivo_Bloqueio;
            if (sBloqueio.Length > 0)
            {
                mover.Dispose();
                this.CALTARIX_Trabalho_Descansar();

                GlobalUtil.Mensagem.Exibir_Aviso(sBloqueio, this);

                return;
            }

            myAba_Mover = Nova_Aba(barButtonItem_Mover_Bases.Caption, mover);

            this.CALTARIX_Trabalho_Descansar();
        }
        #endregion

        #region Métodos

        private void Inicializar_Componentes()
        {
            // Both the object panel and the tab area stay hidden until Conectar shows the tabs.
            layoutControlItem_DBObjects.Visibility = LayoutVisibility.Never;
            layoutControlItem_Abas.Visibility = LayoutVisibility.Never;

            repositoryItemComboBox_Servidor.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            repositoryItemComboBox_Servidor.Items.Add("<CONECTAR>");

            // The server combo is not in Bloquear_Ribbon's list, so before a login the only thing
            // the user can do is pick "<CONECTAR>".
            Bloquear_Ribbon(true);
        }

        private void Bloquear_Ribbon(Boolean bBloquear)
        {
            barButtonItem_Novo.Enabled = !bBloquear;
            barButtonItem_Abrir.Enabled = !bBloquear;
            barCheckItem_Painel.Enabled = !bBloquear;
            barButtonItem_Restaurar.Enabled = !bBloquear;
            barButtonItem_Mover_Bases.Enabled = !bBloquear;
        }

        /// <summary>
        /// Each check can return early and leave the tab open. Query tabs stay open without a
        /// message while busy; otherwise the user confirms discarding unsaved text and rolling back
        /// any open transaction before the connection is closed. Restore, Mover and the two report
        /// tabs refuse with a warning while busy. Any exception thrown during these checks is
        /// caught and the tab is closed anyway.
        /// </summary>
        private void Destruir_TabPage(XtraTabPage page)
        {

            try
            {
                var query = page.Controls[0] as uscSQL_Editor_Query;
                if (query != null)
                {
                    if (query.CALTARIX_IsBusy)
                    {
                        return;
                    }

                    if (query.CALTARIX_IsSavePending)
                    {
                        if (GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao("Deseja descartar as alterações?") == GlobalUtil.Mensagem.WindowsDialogResult.No)
                        {
                            return;
                        }
                    }

                    // Asks the server for @@TRANCOUNT on this tab's own connection; a value above
                    // 0 means a BEGIN TRAN is still waiting for COMMIT.
                    if (System.Convert.ToInt32(query.Conexao.Carregar_DataSet("SELECT @@TRANCOUNT").Tables[0].Rows[0][0]) > 0)
                    {
                        if (GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao(
                            "A aba " + query.Nome + " tem transação aberta, sem COMMIT. Fechar a aba desfaz " +
                            "(ROLLBACK) tudo o que ela gravou desde o BEGIN TRAN.\r\n\r\n" +
                            "Para manter, volte na aba e rode COMMIT antes de fechar.\r\n\r\nFechar e desfazer?")
                            == GlobalUtil.Mensagem.WindowsDialogResult.No)
                        {
                            return;
                        }

                        // The IF guard makes the ROLLBACK run only if a transaction is still open
                        // when the statement executes.
                        query.Conexao.Executar_Sql("IF @@TRANCOUNT > 0 ROLLBACK");
                    }

                    query.Conexao.Fechar();
                }

                #region Restore
                {
                    var restore = page.Controls[0] as uscSQL_Editor_Restore;
                    if (restore != null)
                    {
                        if (restore.CALTARIX_IsBusy)
                        {
                            GlobalUtil.Mensagem.Exibir_Aviso(
                                "O restore ainda está rodando. Espere terminar ou use Cancelar, " +
                                "que para depois da base em andamento.");
                            return;
                        }
                    }
                }
                #endregion

                #region Mover_Base
                {
                    var mover = page.Controls[0] as uscSQL_Editor_Mover;
                    if (mover != null)
                    {
                        if (mover.CALTARIX_IsBusy)
                        {
                            GlobalUtil.Mensagem.Exibir_Aviso(
                                "A movimentação ainda está rodando. Espere terminar ou use Cancelar, " +
                                "que devolve a base em andamento aos arquivos originais.");
                            return;
                        }
                    }
                }
                #endregion

                #region Desfragmentar
                {
                    var desfrag = page.Controls[0] as uscSQL_Editor_Report_Indices_Fragmentados;
                    if (desfrag != null && desfrag.CALTARIX_IsBusy)
                    {
                        GlobalUtil.Mensagem.Exibir_Aviso(
                            "A desfragmentação ainda está rodando. Espere terminar ou use Cancelar, " +
                            "que para depois do índice em andamento.");
                        return;
                    }
                }
                #endregion

                #region AtualizarEstatisticas
                {
                    var estat = page.Controls[0] as uscSQL_Editor_Report_Estatisticas;
                    if (estat != null && estat.CALTARIX_IsBusy)
                    {
                        GlobalUtil.Mensagem.Exibir_Aviso(
                            "A atualização de estatísticas ainda está rodando. Espere terminar ou use Cancelar, " +
                            "que para depois da estatística em andamento.");
                        return;
                    }
                }
                #endregion
            }
            catch
            {
            }

            // The child controls are disposed first, then the page itself, and only then is the
            // page taken out of the tab control.
            for (int i = 0; i < page.Controls.Count; i++)
            {
                page.Controls[i].Dispose();
            }

            page.Controls.Clear();
            page.Dispose();

            // Selection moves to the last tab before the page is removed.
            this.xtraTabControl_Main.SelectedTabPage = xtraTabControl_Main.TabPages[xtraTabControl_Main.TabPages.Count - 1];
            this.xtraTabControl_Main.TabPages.Remove(page);

            GC.Collect();
        }

        /// <summary>
        /// Cancelling the login changes nothing. After OK the stored connection values, the server
        /// combo, the object panel and the Painel content are all replaced, the tab area is shown
        /// and the ribbon is unlocked. Tabs that are already open keep the connection they were
        /// created with.
        /// </summary>
        public void Conectar()
        {
            frmSQL_Editor_Login form = new frmSQL_Editor_Login();

            if (form.ShowDialog() == DialogResult.OK)
            {
                this.CALTARIX_Trabalho_Iniciar();

                myServidor = form.Servidor;
                myStringConexao = form.StringConexao;
                myBanco_Dados_Padrao = form.Banco_Dados;

                repositoryItemComboBox_Servidor.Items.Clear();
                repositoryItemComboBox_Servidor.Items.Add(myServidor);
                barEditItem_Servidor.EditValue = myServidor;

                myDBObjects.Dock = DockStyle.Fill;
                myDBObjects.StringConexao = myStringConexao;
                myDBObjects.Banco_Dados_Padrao = myBanco_Dados_Padrao;
                myDBObjects.Carregar();

                xtraUserControl_DbObject.Controls.Clear();
                xtraUserControl_DbObject.Controls.Add(myDBObjects);

                uscSQL_Editor_Painel painel = new uscSQL_Editor_Painel();
                painel.StringConexao = myStringConexao;
                painel.Dock = DockStyle.Fill;

                // Evento do Painel usado para abrir um novo relatório
                painel.CALTARIX_Novo_Relatorio += (s, e) =>
                {
                    // Caso tenha o dataset, exibe o relatório genérico padrão
                    if (e.dsQry != null)
                    {
                        // Every event opens a new tab through Nova_Aba; unlike Restore and Mover,
                        // report tabs are not limited to one each.
                        uscSQL_Editor_Report_Generico rpt = new uscSQL_Editor_Report_Generico();
                        rpt.Dock = DockStyle.Fill;
                        rpt.Carregar(e.dsQry);

                        Nova_Aba(e.Nome, rpt);
                    }
                    // Caso não tenha o dataset, o controle é externo e precisa ser exibido
                    else
                    {
                        e.Controle.Dock = DockStyle.Fill;

                        Nova_Aba(e.Nome, e.Controle);
                    }
                };
                painel.Carregar();

                // ToList takes a snapshot first, because disposing a control removes it from its
                // parent's Controls collection while that collection is being walked. The Painel
                // from an earlier connection is thrown away before the new one is added.
                foreach (var antigo in xtraTabPage_Painel.Controls.OfType<uscSQL_Editor_Painel>().ToList())
                {
                    antigo.Dispose();
                }

                xtraTabPage_Painel.Controls.Add(painel);

                layoutControlItem_Abas.Visibility = LayoutVisibility.Always;

                // Unlocking comes last, so the query, Restore and Mover buttons only work once the
                // connection fields are filled in.
                Bloquear_Ribbon(false);

                this.CALTARIX_Trabalho_Descansar();
            }
        }

        #endregion
    }
}
