/*
 * Hosts a SQL Server workspace made of a ribbon, a collapsible object panel and a tab control
 * whose first tab, Painel, has no close button and is always present. Nothing can be opened until
 * Conectar takes the server, connection string and default database from the login dialog, fills
 * the object panel and the Painel tab, and unlocks the ribbon. The New, Abrir and Restaurar
 * buttons each add a tab through Nova_Aba_Query or Nova_Aba. Each tab's close button leads to
 * Destruir_TabPage, which checks the tab's first control to decide whether it may close. Refresh
 * requests from the restore tab are passed outward through CALTARIX_Atualizar_Bases.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Collections.Generic;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Componentes.SQL_Editor
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class uscSQL_Editor : UserControl
    {
        /// <summary>
        /// Runs after InitializeComponent because Inicializar_Componentes changes designer-created
        /// items. It leaves the ribbon disabled, so no tab can be opened before a connection
        /// exists.
        /// </summary>
        public uscSQL_Editor()
        {
            InitializeComponent();

            this.Inicializar_Componentes();

            this.barCheckItem_Painel.CheckedChanged += (s, e) =>
            {
                if (this.barCheckItem_Painel.Checked)
                    this.layoutControlItem_DBObjects.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                else
                    this.layoutControlItem_DBObjects.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            };

            this.repositoryItemComboBox_Servidor.SelectedIndexChanged += RepositoryItemComboBox_Servidor_SelectedIndexChanged;

            this.barButtonItem_Novo.ItemClick += (s, e) =>
            {
                // The counter only grows, so names stay unique even after tabs close: the first
                // click gives Nova Consulta 1 and the next gives Nova Consulta 2.
                string sNomeAba = $"Nova Consulta {this.mySequencia}";
                this.mySequencia++;
                this.Nova_Aba_Query(sNomeAba);
                // Two pages means the fixed Painel tab plus this first new tab, so the object
                // panel opens automatically once. If the restore tab is already open, the count is
                // three and this does not fire.
                if (this.xtraTabControl_Main.TabPages.Count == 2) this.barCheckItem_Painel.Checked = true;
            };

            this.barButtonItem_Abrir.ItemClick += BarButtonItem_Abrir_ItemClick;

            this.barButtonItem_Restaurar.ItemClick += (s, e) =>
            {
                this.Abrir_Aba_Restore();
            };

            this.xtraTabControl_Main.CloseButtonClick += (s, e) =>
            {
                // The args are cast to ClosePageButtonEventArgs to learn whose close button was
                // clicked.
                DevExpress.XtraTab.ViewInfo.ClosePageButtonEventArgs args = e as DevExpress.XtraTab.ViewInfo.ClosePageButtonEventArgs;
                DevExpress.XtraTab.XtraTabPage page = args.Page as DevExpress.XtraTab.XtraTabPage;
                this.Destruir_TabPage(page);
            };
        }

        /// <summary>
        /// One object tree instance serves the control's whole lifetime; Conectar reloads it and
        /// adds it back to the panel on every connection.
        /// </summary>
        private uscSQL_Editor_DbObjetcs myDBObjects = new uscSQL_Editor_DbObjetcs();
        private int mySequencia = 1;
        /// <summary>
        /// These three strings stay empty until Conectar succeeds. Each query tab copies them when
        /// it is created.
        /// </summary>
        private string myServidor = string.Empty;
        private string myStringConexao = string.Empty;
        private string myBanco_Dados_Padrao = string.Empty;

        /// <summary>
        /// Raised when the restore tab asks for a database refresh, with this control as the
        /// sender.
        /// </summary>
        public event EventHandler<SQLRestore_Atualizar_EventArgs> CALTARIX_Atualizar_Bases;

        private void RepositoryItemComboBox_Servidor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the literal sentinel item added in Inicializar_Componentes opens the login.
            // Picking the server name that Conectar puts in the list does nothing.
            if (Convert.ToString(((DevExpress.XtraEditors.BaseEdit)sender).EditValue) == "<CONECTAR>")
            {
                this.Conectar();
            }
        }

        private void BarButtonItem_Abrir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.xtraOpenFileDialog.Title = "Abrir Arquivo T-SQL";
            this.xtraOpenFileDialog.Filter = "Arquivo T-SQL (*.sql)|*.sql";
            this.xtraOpenFileDialog.FileName = string.Empty;
            DialogResult r = this.xtraOpenFileDialog.ShowDialog();
            if (r == DialogResult.OK)
            {
                // Nova_Aba_Query places exactly one uscSQL_Editor_Query in the page, which is why
                // Controls[0] is cast to it below.
                DevExpress.XtraTab.XtraTabPage page = this.Nova_Aba_Query(System.IO.Path.GetFileName(this.xtraOpenFileDialog.FileName));
                page.CALTARIX_Trabalho_Iniciar();
                
                uscSQL_Editor_Query ctrl = page.Controls[0] as uscSQL_Editor_Query;
                // Carregar returns the exception instead of throwing; null means the file loaded.
                Exception eX = ctrl.Carregar(this.xtraOpenFileDialog.FileName);
                if (eX != null)
                {
                    // On failure the editor is removed and a read-only memo shows the full
                    // exception text, so the tab stays open as an error report.
                    page.Controls.Clear();
                    DevExpress.XtraEditors.MemoEdit memo = new DevExpress.XtraEditors.MemoEdit();
                    memo.Dock = DockStyle.Fill;
                    memo.ReadOnly = true;
                    memo.Text = $"Não foi possível carregar o arquivo devido ao erro abaixo:\r\n\r\n{eX}";
                    page.Controls.Add(memo);
                }
                if (this.xtraTabControl_Main.TabPages.Count == 2) this.barCheckItem_Painel.Checked = true;
                page.CALTARIX_Trabalho_Descansar();
            }
        }

        /// <summary>
        /// Adds the given control exactly as passed, so callers set Dock first; the new tab is then
        /// selected.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage Nova_Aba(string sNome, Control controle)
        {
            DevExpress.XtraTab.XtraTabPage page = new DevExpress.XtraTab.XtraTabPage();
            page.Text = sNome;

            page.Controls.Add(controle);

            this.xtraTabControl_Main.TabPages.Add(page);
            this.xtraTabControl_Main.SelectedTabPage = page;

            return page;
        }

        private DevExpress.XtraTab.XtraTabPage Nova_Aba_Query(string sNome)
        {
            DevExpress.XtraTab.XtraTabPage page = new DevExpress.XtraTab.XtraTabPage();
            page.Text = sNome;

            uscSQL_Editor_Query qry = new uscSQL_Editor_Query();
            qry.Dock = DockStyle.Fill;
            qry.Nome = sNome;
            // Settings are copied at creation, so tabs opened before a later reconnect keep the
            // earlier values.
            qry.Servidor = this.myServidor;
            qry.Banco_Dados_Padrao = this.myBanco_Dados_Padrao;
            qry.StringConexao = this.myStringConexao;

            // Whenever the query reports a change, the caption follows qry.Nome. The header font
            // is bold italic while a save is pending and regular otherwise.
            qry.CALTARIX_IsChanged += (s, e) =>
            {
                page.Text = qry.Nome;

                FontStyle fs = FontStyle.Regular;
                if (qry.CALTARIX_IsSavePending)
                {
                    fs = fs | FontStyle.Bold;
                    fs = fs | FontStyle.Italic;
                    page.Appearance.Header.Font = new Font(page.Appearance.Header.Font, fs);
                }
                else
                {
                    page.Appearance.Header.Font = new Font(page.Appearance.Header.Font, fs);
                }
            };

            page.Controls.Add(qry);

            this.xtraTabControl_Main.TabPages.Add(page);
            this.xtraTabControl_Main.SelectedTabPage = page;

            return page;
        }

        // Uma aba só pro restore de base (barButtonItem_Restaurar).
        // Reusa a aba se já existir.
        private void Abrir_Aba_Restore()
        {
            // A closed restore tab is removed from TabPages, but this field still points to it, so
            // membership is checked and not just null.
            if (this.myAba_Restore != null && this.xtraTabControl_Main.TabPages.Contains(this.myAba_Restore))
            {
                this.xtraTabControl_Main.SelectedTabPage = this.myAba_Restore;
                return;
            }

            this.CALTARIX_Trabalho_Iniciar();

            uscSQL_Editor_Restore ctrl = new uscSQL_Editor_Restore();
            ctrl.Dock = DockStyle.Fill;

            // The refresh option appears only if someone had already subscribed to
            // CALTARIX_Atualizar_Bases when this tab is built.
            ctrl.CALTARIX_Exibir_Atualizar_Bases = this.CALTARIX_Atualizar_Bases != null;
            ctrl.CALTARIX_Atualizar_Bases += (s, e) => { CALTARIX_Atualizar_Bases?.Invoke(this, e); };

            // On a load error the control is disposed, the error is reported, and neither a tab
            // nor myAba_Restore is set, so the next click tries again.
            Exception eX = ctrl.Carregar(myStringConexao);
            if (eX != null)
            {
                ctrl.Dispose();
                this.CALTARIX_Trabalho_Descansar();
                BriveVan.Global.GlobalUtil.Erros.Processar_Erro(eX);
                return;
            }

            this.myAba_Restore = Nova_Aba(this.barButtonItem_Restaurar.Caption, ctrl);
            this.CALTARIX_Trabalho_Descansar();
        }

        private void Inicializar_Componentes()
        {
            this.layoutControlItem_DBObjects.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlItem_Abas.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.repositoryItemComboBox_Servidor.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // This sentinel item is the only way into Conectar from the ribbon.
            this.repositoryItemComboBox_Servidor.Items.Add("<CONECTAR>");

            // The server combo is not part of Bloquear_Ribbon, so it stays usable while everything
            // else is locked.
            this.Bloquear_Ribbon(true);
        }

        private void Bloquear_Ribbon(bool bBloquear)
        {
            this.barButtonItem_Novo.Enabled = !bBloquear;
            this.barButtonItem_Abrir.Enabled = !bBloquear;
            this.barCheckItem_Painel.Enabled = !bBloquear;
            this.barButtonItem_Restaurar.Enabled = !bBloquear;
        }

        /// <summary>
        /// Decides from the type of the page's first control whether closing may go on. Any return
        /// inside the try keeps the tab open.
        /// </summary>
        private void Destruir_TabPage(DevExpress.XtraTab.XtraTabPage page)
        {
            try
            {
                uscSQL_Editor_Query qry = page.Controls[0] as uscSQL_Editor_Query;
                if (qry != null)
                {
                    // A running query blocks closing silently, without a message.
                    if (qry.CALTARIX_IsBusy) return;
                    if (qry.CALTARIX_IsSavePending)
                    {
                        if (BriveVan.Global.GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao("Deseja descartar as alterações?")
                            == BriveVan.Global.GlobalUtil.Mensagem.WindowsDialogResult.No) return;
                    }

                    // The transaction count is read on the tab's own connection because an open
                    // transaction belongs to that session.
                    int tran = Convert.ToInt32(qry.Conexao.Carregar_DataSet("SELECT @@TRANCOUNT").Tables[0].Rows[0][0]);
                    if (tran > 0)
                    {
                        if (BriveVan.Global.GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao(
                            $"A aba {qry.Nome} tem transação aberta, sem COMMIT. Fechar a aba desfaz (ROLLBACK) tudo o que ela gravou desde o BEGIN TRAN." + "\r\n\r\n" +
                            "Para manter, volte na aba e rode COMMIT antes de fechar." + "\r\n\r\n" +
                            "Fechar e desfazer?")
                            == BriveVan.Global.GlobalUtil.Mensagem.WindowsDialogResult.No) return;

                        // The IF guard makes the rollback do nothing if the transaction has
                        // already ended since the count was read.
                        qry.Conexao.Executar_Sql("IF @@TRANCOUNT > 0 ROLLBACK");
                    }

                    // The connection is closed only after the pending-save and transaction prompts
                    // have been accepted.
                    qry.Conexao.Fechar();
                }

                // Restore and both report tabs run long operations. While one is busy, closing is
                // refused with a warning instead of interrupting it.
                uscSQL_Editor_Restore restore = page.Controls[0] as uscSQL_Editor_Restore;
                if (restore != null && restore.CALTARIX_IsBusy)
                {
                    BriveVan.Global.GlobalUtil.Mensagem.Exibir_Aviso("O restore ainda está rodando. Espere terminar ou use Cancelar, que para depois da base em andamento.");
                    return;
                }

                uscSQL_Editor_Report_Indices_Fragmentados frag = page.Controls[0] as uscSQL_Editor_Report_Indices_Fragmentados;
                if (frag != null && frag.CALTARIX_IsBusy)
                {
                    BriveVan.Global.GlobalUtil.Mensagem.Exibir_Aviso("A desfragmentação ainda está rodando. Espere terminar ou use Cancelar, que para depois do índice em andamento.");
                    return;
                }

                uscSQL_Editor_Report_Estatisticas est = page.Controls[0] as uscSQL_Editor_Report_Estatisticas;
                if (est != null && est.CALTARIX_IsBusy)
                {
                    BriveVan.Global.GlobalUtil.Mensagem.Exibir_Aviso("A atualização de estatísticas ainda está rodando. Espere terminar ou use Cancelar, que para depois da estatística em andamento.");
                    return;
                }
            }
            catch { }

            // Any exception in the checks above, including the transaction query, is swallowed,
            // and the tab is destroyed anyway.
            for (int i = 0; i < page.Controls.Count; i++)
            {
                page.Controls[i].Dispose();
            }
            page.Controls.Clear();
            page.Dispose();
            // Selection moves to the last tab in the list before the page is removed from the
            // control.
            this.xtraTabControl_Main.SelectedTabPage = this.xtraTabControl_Main.TabPages[this.xtraTabControl_Main.TabPages.Count - 1];
            this.xtraTabControl_Main.TabPages.Remove(page);
            GC.Collect();
        }

        public void Conectar()
        {
            // Cancelling the login leaves every field, panel and the ribbon state unchanged.
            frmSQL_Editor_Login login = new frmSQL_Editor_Login();
            if (login.ShowDialog() == DialogResult.OK)
            {
                this.CALTARIX_Trabalho_Iniciar();

                this.myServidor = login.Servidor;
                this.myStringConexao = login.StringConexao;
                this.myBanco_Dados_Padrao = login.Banco_Dados;
                // The list is rebuilt to hold only the server name, which also removes the
                // <CONECTAR> sentinel.
                this.repositoryItemComboBox_Servidor.Items.Clear();
                this.repositoryItemComboBox_Servidor.Items.Add(this.myServidor);
                this.barEditItem_Servidor.EditValue = this.myServidor;

                this.myDBObjects.Dock = DockStyle.Fill;
                this.myDBObjects.StringConexao = this.myStringConexao;
                this.myDBObjects.Banco_Dados_Padrao = this.myBanco_Dados_Padrao;
                this.myDBObjects.Carregar();
                this.xtraUserControl_DbObject.Controls.Clear();
                this.xtraUserControl_DbObject.Controls.Add(myDBObjects);

                uscSQL_Editor_Painel ctrl = new uscSQL_Editor_Painel();
                ctrl.StringConexao = this.myStringConexao;
                ctrl.Dock = DockStyle.Fill;

                // Painel asks for a new tab in one of two ways. A dataset is wrapped in a generic
                // report control; a ready-made control is docked and hosted as it is.
                ctrl.CALTARIX_Novo_Relatorio += (s, e) =>
                {
                    if (e.dsQry != null)
                    {
                        uscSQL_Editor_Report_Generico gen = new uscSQL_Editor_Report_Generico();
                        gen.Dock = DockStyle.Fill;
                        gen.Carregar(e.dsQry);
                        this.Nova_Aba(e.Nome, gen);
                    }
                    else
                    {
                        e.Controle.Dock = DockStyle.Fill;
                        this.Nova_Aba(e.Nome, e.Controle);
                    }
                };

                ctrl.Carregar();

                // Painel controls from an earlier connection are disposed. ToList takes a copy
                // first, since disposing a child can remove it from Controls during the loop.
                foreach (var antigo in this.xtraTabPage_Painel.Controls.OfType<uscSQL_Editor_Painel>().ToList())
                {
                    antigo.Dispose();
                }

                this.xtraTabPage_Painel.Controls.Add(ctrl);

                // The tab area has been hidden since startup and appears only after the first
                // successful connection.
                this.layoutControlItem_Abas.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                this.Bloquear_Ribbon(false);
                this.CALTARIX_Trabalho_Descansar();
            }
        }
    }
}
