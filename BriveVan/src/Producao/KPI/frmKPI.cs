/*
 * Builds a navigation menu with a filter panel and one results panel, then loads the results when
 * the filter panel raises its processing event. On load, both event handlers are attached before
 * the menu is filled, so the selection that Inicializar_Componentes makes can reach the handler
 * that builds the panel's ribbon page. Processing keeps the requested date range, loads the
 * summary panel for it, enables it in the menu and selects it.
 */
using CALTARIX.Winforms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace BriveVan.Producao.KPI
{
    public partial class frmKPI : RibbonForm
    {
        /// <summary>
        /// Range from the last processing request; MinValue until the first request arrives.
        /// </summary>
        private DateTime myData_Inicial = DateTime.MinValue;
        private DateTime myData_Final = DateTime.MinValue;

        /// <summary>
        /// Both panels are created once with the form, so each processing request reloads the same
        /// instances.
        /// </summary>
        private uscKPI_Parametros myKPI_Parametros = new uscKPI_Parametros();
        private uscKPI_Sintetico myKPI_Sintetico = new uscKPI_Sintetico();

        public frmKPI()
        {
            InitializeComponent();
        }

        private void frmOEE_Load(object sender, EventArgs e)
        {
            uscMenu_Navegacao_KPI.CALTARIX_Selecionar_Apos_Renderizar += UscMenu_Navegacao_OEE_CALTARIX_Selecionar;

            myKPI_Parametros.CALTARIX_Processar += Processar_Consultas;

            Inicializar_Componentes();
        }

        private void UscMenu_Navegacao_OEE_CALTARIX_Selecionar(object sender, Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Each panel adds its own content to the shared ribbon page when selected; only the
            // filter panel also loads here, while the results panel is loaded by
            // Processar_Consultas.
            if (e.Controle is uscKPI_Parametros)
            {
                ((uscKPI_Parametros)e.Controle).Criar_RibbonPage(ribbonPage_Principal);
                ((uscKPI_Parametros)e.Controle).Carregar();
            }
            else if (e.Controle is uscKPI_Sintetico)
            {
                ((uscKPI_Sintetico)e.Controle).Criar_RibbonPage(ribbonPage_Principal);
            }
        }

        private void Processar_Consultas(object sender, uscKPI_Parametros_EventArgs e)
        {
            Util.Trabalho.Iniciar(true);

            myData_Inicial = e.Data_Inicial;
            myData_Final = e.Data_Final;

            Control mySelecionado = null;

            // Todas and Sintetico both load the summary; any other value loads nothing, selects
            // nothing and only opens and closes the work indicator.
            if (e.Consulta_Processada == uscKPI_Parametros_EventArgs.eConsultas_Processadas.Todas || e.Consulta_Processada == uscKPI_Parametros_EventArgs.eConsultas_Processadas.Sintetico)
            {
                Util.Trabalho.Atualizar_Aviso("Carregando - Indicadores MTBF e MTTR", true);

                myKPI_Sintetico.Carregar(myData_Inicial, myData_Final);

                // The results item is enabled only after its data has been loaded for the range.
                uscMenu_Navegacao_KPI.CALTARIX_Habilitar(myKPI_Sintetico, true);

                if (mySelecionado == null)
                    mySelecionado = myKPI_Sintetico;
            }

            if (mySelecionado != null)
                uscMenu_Navegacao_KPI.CALTARIX_Selecionar_Item(mySelecionado);

            Util.Trabalho.Descansar();
        }

        private void Inicializar_Componentes()
        {
            // All groups and items are added between BeginUpdate and EndUpdate, and the first
            // selection happens after EndUpdate.
            uscMenu_Navegacao_KPI.CALTARIX_BeginUpdate();

            uscMenu_Navegacao_KPI.CALTARIX_Adicionar_Grupo("Parâmetros", CALTARIX.Resources.Icones_16.Configuracoes, true);
            uscMenu_Navegacao_KPI.CALTARIX_Adicionar_Item("Filtros", myKPI_Parametros, true);

            uscMenu_Navegacao_KPI.CALTARIX_Adicionar_Grupo("Resultados");
            uscMenu_Navegacao_KPI.CALTARIX_Adicionar_Item("MTBF e MTTR", myKPI_Sintetico);


            uscMenu_Navegacao_KPI.CALTARIX_EndUpdate();

            // Opens on the filter panel, so a range is chosen before any results exist.
            uscMenu_Navegacao_KPI.CALTARIX_Selecionar_Item(myKPI_Parametros);

            ribbonStatusBar.Visible = false;
        }
    }
}
