/*
 * Hosts the SIQ integration screen: a navigation menu switches between a tables panel, a log panel
 * and a configuration panel, and each selected panel adds its own buttons to the shared ribbon
 * page. The Integrar Registros button checks the edit permission, asks for confirmation, then runs
 * the integrator's Executar on a pool thread while its progress events update the progress display
 * on the UI thread. The myIntegrando flag is set for the whole run; it blocks a second start and
 * cancels closing the form. When the run ends, the panel on screen reloads, and an exception
 * returned by Executar is shown as a warning or as an error.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using System;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BriveVan.Integracoes.SIQ
{
    public partial class frmManutencao_Sinc_SIQ : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Directive passed to the restriction check as the edit permission needed before an
        /// integration can start.
        /// </summary>
        private const string cntDiretiva = "DRTV_SIQ_INTEGRAR";

        /// <summary>
        /// Last control chosen in the menu; Atualizar_Opcao_Atual compares it by reference with the
        /// panel fields to pick what to reload.
        /// </summary>
        private Control myControle_Atual;
        /// <summary>
        /// The panels are created once with the form and handed to the menu, so the same instances
        /// are shown, reselected and refreshed.
        /// </summary>
        private BriveVan._Painel_Controle.Parametros.Outros.uscSIQ myUscSIQ = new BriveVan._Painel_Controle.Parametros.Outros.uscSIQ();
        private uscManutencao_Sinc_SIQ_Tabelas myUscTabelas = new uscManutencao_Sinc_SIQ_Tabelas();
        private uscManutencao_Sinc_SIQ_Log myUscLog = new uscManutencao_Sinc_SIQ_Log();
        /// <summary>
        /// True from the confirmed start until Executar returns or throws.
        /// </summary>
        private bool myIntegrando = false;

        public frmManutencao_Sinc_SIQ()
        {
            InitializeComponent();

            caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;
            barButtonItem_Integrar_Registros.ItemClick += barButtonItem_Integrar_Registros_ItemClick;
            FormClosing += (s, e) =>
            {
                // Closing is refused while a run is active, since the worker still posts progress
                // updates to this form through BeginInvoke.
                if (myIntegrando)
                {
                    e.Cancel = true;
                }
            };

            // Runs after the handlers are attached, so a selection made while building the menu is
            // already handled.
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo(BriveVan.Idiomas.Mensagens_Telas.frmManutencao_Sinc_SIQ__Menu_Opcoes, null, true);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item(BriveVan.Idiomas.Mensagens_Telas.frmManutencao_Sinc_SIQ__Menu_Tabelas, myUscTabelas, true);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item(BriveVan.Idiomas.Mensagens_Telas.frmManutencao_Sinc_SIQ__Menu_Log, myUscLog, true);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item(BriveVan.Idiomas.Mensagens_Telas.frmManutencao_Sinc_SIQ__Menu_Configuracoes, myUscSIQ, true);
            caltarixMenu_Navegacao.CALTARIX_EndUpdate();
            // The tables panel is the one shown when the form opens.
            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myUscTabelas);
            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;
            ribbonStatusBar.Visible = false;
        }

        /// <summary>
        /// Records the chosen control, then lets the log or tables panel add its ribbon group to
        /// the shared page and load its data; the configuration panel gets only a Fechar group,
        /// built here.
        /// </summary>
        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, BriveVan.Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            myControle_Atual = e.Controle;

            switch (e.Controle)
            {
                case uscManutencao_Sinc_SIQ_Tabelas _:
                    ((uscManutencao_Sinc_SIQ_Tabelas)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                    ((uscManutencao_Sinc_SIQ_Tabelas)e.Controle).Carregar();
                    break;
                case BriveVan._Painel_Controle.Parametros.Outros.uscSIQ _:
                    {
                        var grupo = BriveVan.Componentes.Extensoes.ExtRibbonPage.CALTARIX_Criar_Grupo(ribbonPage_Principal, "Fechar", "ribbonPageGroup_Fechar");
                        grupo.Tag = "##";
                        var itemFechar = BriveVan.Componentes.Extensoes.ExtRibbonPageGroup.CALTARIX_Criar_Botao_Fechar(grupo, null, true);
                        // Goes through FormClosing, so it has no effect while an integration is
                        // running.
                        itemFechar.ItemClick += (es, s) => Close();
                        break;
                    }
                case uscManutencao_Sinc_SIQ_Log _:
                    ((uscManutencao_Sinc_SIQ_Log)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                    ((uscManutencao_Sinc_SIQ_Log)e.Controle).Carregar();
                    break;
            }
        }

        private async void barButtonItem_Integrar_Registros_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A second click during a run is ignored.
            if (myIntegrando)
            {
                return;
            }

            var objValidar = new BriveVan._Util.Seguranca.clsRestricoes();
            objValidar.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, cntDiretiva);
            if (!objValidar.Validar(string.Empty, string.Empty, GetType().FullName + ".Integrar_Registros()"))
            {
                return;
            }

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(BriveVan.Idiomas.Mensagens_Telas.frmManutencao_Sinc_SIQ__Confirma_Integracao) == DialogResult.No)
            {
                return;
            }

            // Set only after both the permission check and the confirmation pass, so a refused or
            // cancelled request leaves the form closable.
            myIntegrando = true;

            Exception exResultado;
            try
            {
                Util.Trabalho.Iniciar(BriveVan.Idiomas.Mensagens_Telas.frmManutencao_Sinc_SIQ__Progresso_Titulo, true);
                var objIntegrador = new BriveVan.Negocios.Integracao.SIQ_Systems.SIQ(Util.Sessao.Sessao_Atual.ID, Util.Logon.String_Conexao);
                // Executar runs on a pool thread, so these handlers may be called off the UI
                // thread; each one copies the event values into locals and queues the progress
                // update with BeginInvoke.
                objIntegrador.CALTARIX_Iniciar += (s, ev) =>
                {
                    var iEtapas = ev.Etapas;
                    BeginInvoke(new Action(() =>
                    {
                        Util.Trabalho.Progresso.Atualizar(BriveVan.Idiomas.Mensagens_Telas.frmManutencao_Sinc_SIQ__Progresso_Titulo, 0, iEtapas);
                    }));
                };
                objIntegrador.CALTARIX_Atualizar_Progresso += (s, ev) =>
                {
                    var sTexto = string.Format(BriveVan.Idiomas.Mensagens_Telas.frmManutencao_Sinc_SIQ__Progresso_Etapa, ev.ProgressoAtual, ev.ProgressoMaximo, ev.Mensagem);
                    var iAtual = ev.ProgressoAtual;
                    var iMaximo = ev.ProgressoMaximo;
                    BeginInvoke(new Action(() => Util.Trabalho.Progresso.Atualizar(sTexto, iAtual, iMaximo)));
                };
                // Captured on the UI thread and applied inside the task, so Executar formats text
                // and numbers with the user's culture.
                var objCultura = CultureInfo.CurrentCulture;
                var objCultura_UI = CultureInfo.CurrentUICulture;
                // A failure can come back as a returned Exception rather than a thrown one; null
                // means the run succeeded, while a thrown exception still reaches the catch below.
                exResultado = await Task.Run(() =>
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = objCultura;
                    System.Threading.Thread.CurrentThread.CurrentUICulture = objCultura_UI;
                    return objIntegrador.Executar();
                });

                // The progress display is closed and the flag cleared before the refresh; the
                // catch and finally blocks repeat both steps, so every path ends with the form
                // usable.
                Util.Trabalho.Descansar();
                myIntegrando = false;

                Atualizar_Opcao_Atual();
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                myIntegrando = false;
                // Thrown errors get the integration message, and the return skips the handling of
                // the returned exception.
                Util.Erros.Processar_Erro(ex, BriveVan.Idiomas.Mensagens_Telas.frmManutencao_Sinc_SIQ__Erro_Integracao);
                return;
            }
            finally
            {
                Util.Trabalho.Descansar();
                myIntegrando = false;
            }

            // A configuration problem is shown as a long warning with its own message; any other
            // returned exception goes to the general error handling.
            if (exResultado is BriveVan.Negocios.Integracao.Integracao_Base.Configuracao_Exception)
            {
                Util.Mensagem.Exibir_Aviso_Longo(exResultado.Message);
            }
            else if (exResultado != null)
            {
                Util.Erros.Processar_Erro(exResultado);
            }
        }

        /// <summary>
        /// Only the tables and log panels have data to reload; the configuration panel is left as
        /// it is.
        /// </summary>
        private void Atualizar_Opcao_Atual()
        {
            if (myControle_Atual == myUscTabelas)
            {
                myUscTabelas.Atualizar();
            }
            else if (myControle_Atual == myUscLog)
            {
                myUscLog.Atualizar();
            }
        }
    }
}
