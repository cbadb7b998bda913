/*
 * Shows vales in two views, Sintético and Analítico, picked from a navigation menu, with one
 * filter panel shared by both. The constructor builds the two user controls, hooks the selection,
 * filter and refresh events, and then sets up the menu. On Load the filters are cleared, the
 * client stored by Carregar_Cliente is applied if there is one, and the selected view is
 * refreshed. Each refresh opens a connection, builds a business object, copies the filters into it
 * and runs its Atualizar_Grid on a worker thread. It then either hands the object to the user
 * control or passes the returned exception to the error handler.
 */
using System;
using System.Threading.Tasks;
using DevExpress.XtraBars.Ribbon;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Threading;
using CALTARIX;
using CALTARIX.Exceptions.Std;
using static BriveVan.Util;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Util;
using BriveVan.Negocios.Faturamento.Vale;

namespace BriveVan.Faturamento.Vale
{
    public partial class frmManutencao_Vales : RibbonForm
    {
        #region "Atributos de trabalho"

        /// <summary>
        /// Both refresh methods replace this with a new source on every run, so it only ever holds
        /// the source of the latest refresh.
        /// </summary>
        private CancellationTokenSource cts;
        /// <summary>
        /// Rebuilt on every synthetic refresh with a fresh connection and handed to the user
        /// control once loading succeeds.
        /// </summary>
        private Manutencao_Vale_Sintetico myVale_Sintetico;
        private Manutencao_Vale_Analitico myVale_Analitico;
        private uscManutencao_Vales_Sintetico myUscSintetico;
        private uscManutencao_Vales_Analitico myUscAnalitico;
        /// <summary>
        /// Created when the field is initialised, so the constructor and Inicializar_Componentes
        /// can use it before Load. Both views share this single instance.
        /// </summary>
        private uscManutencao_Vales_Filtro myFiltros = new uscManutencao_Vales_Filtro();

        #endregion

        #region "Atributos auxiliares"

        /// <summary>
        /// Holds client ID, code and name in that order, as stored by Carregar_Cliente. Null means
        /// the first load applies no client filter.
        /// </summary>
        private string[] myCliente_Inicial = null;

        #endregion

        #region "Construtor"

        public frmManutencao_Vales()
        {
            // Must run first, because every later step uses designer-created controls such as the
            // menu, the ribbon page and the filter panel.
            InitializeComponent();

            //Criar UserControls
            myUscSintetico = new uscManutencao_Vales_Sintetico(this);
            myUscAnalitico = new uscManutencao_Vales_Analitico(this);

            //Seleção dos "Controles" 
            caltarixMenu_Navegacao.CALTARIX_Selecionar += (s, e) =>
            {
                //Selecionar uscSintetico
                if (e.Controle is uscManutencao_Vales_Sintetico)
                {
                    // When a view is selected, the shared filter panel is shown, the view adds its
                    // own items to the single ribbon page, and then it loads.
                    xtraUserControl_Filtros.Visible = true;
                    ((uscManutencao_Vales_Sintetico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                    ((uscManutencao_Vales_Sintetico)e.Controle).Carregar();
                } 
                else if (e.Controle is uscManutencao_Vales_Analitico)
                {
                    xtraUserControl_Filtros.Visible = true;
                    ((uscManutencao_Vales_Analitico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                    ((uscManutencao_Vales_Analitico)e.Controle).Carregar();
                }
            };

            
            //Filtros
            myFiltros.CALTARIX_Atualizar_Grid += (s, e) => { Atualizar_Grid_Selecionado(string.Empty); };

            //Atualizando os grids...
            myUscSintetico.CALTARIX_Atualizar_Grid += (s, e) => { Atualizar_Dados_Sintetico(e.ID_Item_Selecionado); };
            // The user controls pass along the ID of their selected item so the refreshed grid can
            // reselect it. A filter change passes an empty string instead.
            myUscAnalitico.CALTARIX_Atualizar_Grid += (s, e) => { Atualizar_Dados_Analitico(e.ID_Item_Selecionado); };

            // The event handlers above are attached before this call, so any selection raised
            // while the menu is being configured is already handled.
            Inicializar_Componentes();

            this.Load += frmManutencao_Vales_Load;
        }

        private void frmManutencao_Vales_Load(object sender, EventArgs e)
        {
            myFiltros.Limpar_Filtros();

            if (myCliente_Inicial != null)
            {
                // The indices follow the order used in Carregar_Cliente: 0 is the ID, 1 the code
                // and 2 the name.
                myFiltros.Filtrar_Cliente(myCliente_Inicial[0], myCliente_Inicial[1], myCliente_Inicial[2]);
            }

            // An empty ID means there is no row to reselect after this first load.
            Atualizar_Grid_Selecionado(string.Empty);

        }

        //Carregar cliente logo de início
        public void Carregar_Cliente(string sCliente_ID, string sCodigo, string sNome)
        {
            // Only stored here. It takes effect at Load, so it must be called before the form is
            // shown to affect the first refresh.
            myCliente_Inicial = new string[]{ sCliente_ID, sCodigo, sNome };
        }

        #endregion
  
        #region "Métodos privados"

        //Método para configurar os componentes do Form
        private void Inicializar_Componentes()
        {
            //Inicializando o Painel de Filtros!
            myFiltros.Dock = DockStyle.Fill;
            // The filter control fills the top panel from the designer. Both views get a reference
            // to that same panel.
            xtraUserControl_Filtros.Controls.Add(myFiltros);
            myUscSintetico.CALTARIX_Painel_Filtros = xtraUserControl_Filtros;
            myUscAnalitico.CALTARIX_Painel_Filtros = xtraUserControl_Filtros;

            //Configurando o menu de Navegação
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
            // The additions sit between BeginUpdate and EndUpdate so the menu is rebuilt once
            // rather than after each item.
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Vales", null, true);
            // The image keys "grid" and "listview" must match the names added to
            // svgImageCollection in the designer.
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", myUscSintetico, svgImageCollection["grid"].CALTARIX_GetImage(16, 16));
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Analítico", myUscAnalitico, svgImageCollection["listview"].CALTARIX_GetImage(16, 16));
            caltarixMenu_Navegacao.CALTARIX_EndUpdate();
            // The synthetic view is the default, so the refresh at Load goes to
            // Atualizar_Dados_Sintetico.
            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myUscSintetico);

            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;

            //Estou removendo a exibição das CheckBox de operações e vou deixar apenas o botão de atualizar exibir os 
            //resultados
            ribbonStatusBar.Visible = false;

        }
        /// <summary>
        /// Routes the refresh to whichever view the menu has selected. If neither view is selected,
        /// nothing happens.
        /// </summary>
        private void Atualizar_Grid_Selecionado(string sID_Item_Selecionado)
        {

            if (caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_Vales_Sintetico)
            {
                Atualizar_Dados_Sintetico(sID_Item_Selecionado);
            }
            else if (caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_Vales_Analitico)
            {
                Atualizar_Dados_Analitico(sID_Item_Selecionado);
            }
        }

        #endregion


        #region "Métodos públicos"

        //Método para atualizar o grid de Vale Sintético...
        public async void Atualizar_Dados_Sintetico(string sID_Item_Selecionado)
        {
            // Guards against re-entry: a refresh requested while one is running is dropped rather
            // than queued. The flag is cleared in finally, even when loading fails.
            if (myUscSintetico.CALTARIX_Trabalhando)
            {
                return;
            }

            myUscSintetico.CALTARIX_Trabalhando = true;

            ConexaoSqlClient objConexao = null;

            try
            {
                //Criar a ConexaoSqlClient
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                //Criar o objeto de negócios com a conexão adequada
                myVale_Sintetico = new BriveVan.Negocios.Faturamento.Vale.Manutencao_Vale_Sintetico(Util.Sessao.Sessao_Atual, objConexao);

                //Aplicar os filtros na negócios antes de montar o grid...
                myFiltros.Aplicar_Filtros(myVale_Sintetico.Filtros);

                cts = new CancellationTokenSource();
                var token = cts.Token;
                // Atualizar_Grid returns an exception, or null on success, rather than throwing.
                // The await resumes on the UI thread, so the user control is updated there.
                Exception myTask = await Task.Run(() => myVale_Sintetico.Atualizar_Grid(token), token);

                if (myTask == null)
                {
                    myUscSintetico.Atualizar_Grid(myVale_Sintetico, sID_Item_Selecionado);                    
                }
                else
                {
                    Util.Erros.Processar_Erro(myTask);
                }

            }
            finally
            {
                // The connection is closed only if it was actually opened. If construction failed,
                // objConexao is still null.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }

                myUscSintetico.CALTARIX_Trabalhando = false;
            }
        }

        //Método para atualizar o grid de Vale Analítico...
        public async void Atualizar_Dados_Analitico(string sID_Item_Selecionado)
        {
            // Same guard as the synthetic view, but on the analytic control's own flag, so the two
            // views can refresh independently.
            if (myUscAnalitico.CALTARIX_Trabalhando)
            {
                return;
            }

            myUscAnalitico.CALTARIX_Trabalhando = true;

            ConexaoSqlClient objConexao = null;

            try
            {
                //Criar a ConexaoSqlClient
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                //Criar o objeto de negócios com a conexão adequada
                myVale_Analitico = new BriveVan.Negocios.Faturamento.Vale.Manutencao_Vale_Analitico(Util.Sessao.Sessao_Atual, objConexao);

                //Aplicar os filtros na negócios antes de montar o grid...
                myFiltros.Aplicar_Filtros(myVale_Analitico.Filtros);

                cts = new CancellationTokenSource();
                var token = cts.Token;
                // Follows the same pattern as the synthetic load: null means success and the
                // business object goes to the grid, otherwise the exception goes to
                // Processar_Erro.
                Exception myTask = await Task.Run(() => myVale_Analitico.Atualizar_Grid(token), token);

                if (myTask == null)
                {
                    myUscAnalitico.Atualizar_Grid(myVale_Analitico, sID_Item_Selecionado);                    
                }
                else
                {
                    Util.Erros.Processar_Erro(myTask);
                }

            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }

                // Reset in finally so a failed load does not leave the analytic view blocked from
                // further refreshes.
                myUscAnalitico.CALTARIX_Trabalhando = false;
            }
        }

        #endregion
    }
}
