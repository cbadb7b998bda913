/*
 * Shows a task list on a fixed first tab and opens each new or detailed task in its own tab of the
 * main tab control. The list's new-task and detail events call Nova_Tarefa and Detalhar_Tarefa.
 * These build a task control, wire its close event and hand it to Nova_Aba. Closing a tab, whether
 * from its header button or from the task control, goes through Destruir_TabPage.
 */
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.CALTARIXAdmin;
using System;
using System.Windows.Forms;

namespace ValroZa.Ocorrencias
{
    /// <summary>
    /// Acesso as Ocorrencias
    /// </summary>
    public partial class uscNavegador : UserControl
    {
        /// <summary>
        /// Created with the field, before the constructor runs, so the event handlers attach even
        /// when Inicializar_Componentes leaves the list off the page.
        /// </summary>
        private uscCALTARIX_Lista_Tarefas myOcorrencias_CALTARIX = new();

        /// <summary>
        /// Cria um registro de acesso a Ocorrencias
        /// </summary>
        public uscNavegador()
        {
            InitializeComponent();
            Inicializar_Componentes();

            // The designer hides the close button on the fixed list tab, so this handler is
            // reached by task tabs opened later.
            xtraTabControl_Main.CloseButtonClick += (s, e) =>
            {
                if (e is DevExpress.XtraTab.ViewInfo.ClosePageButtonEventArgs args && args.Page is DevExpress.XtraTab.XtraTabPage page)
                    Destruir_TabPage(page);
            };

            myOcorrencias_CALTARIX.CALTARIX_Nova_Tarefa += (s, e) => Nova_Tarefa(null, e.ID_Contrato);
            myOcorrencias_CALTARIX.CALTARIX_Detalhar_Tarefa += (s, e) =>
            {
                // Only the ID is set here, with a null session, before the task goes to
                // Detalhar_Tarefa.
                var tarefa = new clsCALTARIX_Admin_Ocorrencia((clsSessao)null) { ID = e.ID_Tarefa };
                Detalhar_Tarefa(tarefa);
            };
        }

        /// <summary>
        /// A tarefa_base takes precedence over sID_Contrato. With neither (null and ""), the form
        /// stays as Novo left it.
        /// </summary>
        private void Nova_Tarefa(clsCALTARIX_Admin_Ocorrencia tarefa_base = null, string sID_Contrato = "")
        { 
            uscCALTARIX_Tarefa myOcorrencia_CALTARIX_Novo = new();
            myOcorrencia_CALTARIX_Novo.Novo();

            if (tarefa_base != null)
                myOcorrencia_CALTARIX_Novo.Pre_Preencher(tarefa_base);
            else if (sID_Contrato != "")
                myOcorrencia_CALTARIX_Novo.Pre_Preencher_Contrato(sID_Contrato);

            myOcorrencia_CALTARIX_Novo.CALTARIX_Fechar += (_, evtArgs) =>
            {
                // The closing tab is removed first, so any tabs opened below are added after it is
                // gone.
                Destruir_TabPage(evtArgs.TabPage);

                // Fechar_e_Manter reopens the saved task in a detail tab. Fechar_e_Novo does the
                // same and then opens another new form pre-filled from that task.
                if (evtArgs.Tipo_Fechamento == uscCALTARIX_Tarefa.Fechar_EventArgs.eTpFechamento.Fechar_e_Manter)
                    Detalhar_Tarefa(evtArgs.CALTARIX_Tarefa);
                else if (evtArgs.Tipo_Fechamento == uscCALTARIX_Tarefa.Fechar_EventArgs.eTpFechamento.Fechar_e_Novo)
                {
                    Detalhar_Tarefa(evtArgs.CALTARIX_Tarefa);
                    Nova_Tarefa(evtArgs.CALTARIX_Tarefa);
                }
            };

            Nova_Aba("Nova Tarefa", myOcorrencia_CALTARIX_Novo);
        }

        private void Detalhar_Tarefa(clsCALTARIX_Admin_Ocorrencia tarefa)
        {
            uscCALTARIX_Tarefa myOcorrencia_CALTARIX_Detalhar = new();
            myOcorrencia_CALTARIX_Detalhar.CALTARIX_Tarefa = tarefa;
            myOcorrencia_CALTARIX_Detalhar.Carregar(GlobalUtil.Logon.Contato_Logado);
            myOcorrencia_CALTARIX_Detalhar.CALTARIX_Fechar += (_, evtArgs) => { Destruir_TabPage(evtArgs.TabPage); };
            // The title comes from the task ID: ID 42 gives "Tarefa ID: 42".
            Nova_Aba("Tarefa ID: " + tarefa.ID, myOcorrencia_CALTARIX_Detalhar);
        }

        private void Inicializar_Componentes()
        {
            // With no logged contact, the list is never placed on its tab.
            if (GlobalUtil.Logon.Contato_Logado != null)
            {
                myOcorrencias_CALTARIX.Dock = DockStyle.Fill;
                xtraTabPage_Ocorrencias.Controls.Add(myOcorrencias_CALTARIX);
            }
        }

        private DevExpress.XtraTab.XtraTabPage Nova_Aba(string sNome, Control controle)
        {
            var myTabPage = new DevExpress.XtraTab.XtraTabPage();
            myTabPage.Text = sNome;
            controle.Dock = DockStyle.Fill;
            myTabPage.Controls.Add(controle);

            xtraTabControl_Main.TabPages.Add(myTabPage);
            // Each new tab is brought to the front as soon as it is added.
            xtraTabControl_Main.SelectedTabPage = myTabPage;

            return myTabPage;
        }

        private void Destruir_TabPage(DevExpress.XtraTab.XtraTabPage page)
        {
            // The hosted controls, then the page itself, are disposed before the page leaves the
            // tab control.
            for (Int32 i = 0; i < page.Controls.Count; i++)
                page.Controls[i].Dispose();

            page.Controls.Clear();
            page.Dispose();

            // Selection moves to the last tab in the collection before the page is removed.
            xtraTabControl_Main.SelectedTabPage = xtraTabControl_Main.TabPages[xtraTabControl_Main.TabPages.Count - 1];
            xtraTabControl_Main.TabPages.Remove(page);

            // A full garbage collection is forced after every tab close.
            GC.Collect();
        }
    }
}
