/*
 * Hosts two bordero views, Sintético and Analítico, inside a navigation menu, with one filter
 * panel shared by both. Selecting a menu item builds that view's ribbon and loads it. Changing
 * filters, loading the form or a view's own refresh event all lead to Atualizar_Dados_Sintetico or
 * Atualizar_Dados_Analitico. Each refresh builds a new business object and connection, copies the
 * current filter values into it and runs the query on a background task. It then hands the result
 * to the view, using the view's CALTARIX_Trabalhando flag to keep refreshes of the same view from
 * overlapping.
 */
using DevExpress.XtraBars;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace BriveVan.Financeiro.Bordero
{
    public partial class frmManutencao_Borderos : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Replaced by every refresh of either view, so it holds only the source of the most recent
        /// run.
        /// </summary>
        private CancellationTokenSource cts;

        /// <summary>
        /// Holds the business object from the latest summary refresh; the view receives this same
        /// instance to fill its grid.
        /// </summary>
        private Negocios.Financeiro.Bordero.Manutencao_Bordero_Sintetico myBordero_Sintetico;
        private Negocios.Financeiro.Bordero.Manutencao_Bordero_Analitico myBordero_Analitico;

        private uscManutencao_Borderos_Sintetico myUscSintetico;
        private uscManutencao_Borderos_Analitico myUscAnalitico;

        /// <summary>
        /// Created inline, so it already exists when the constructor wires its event and
        /// Inicializar_Componentes docks it.
        /// </summary>
        uscManutencao_Borderos_Filtro myFiltros = new uscManutencao_Borderos_Filtro();

        public frmManutencao_Borderos()
        {
            InitializeComponent();

            // -> Componentes
            myUscSintetico = new uscManutencao_Borderos_Sintetico(this);
            myUscAnalitico = new uscManutencao_Borderos_Analitico(this);

            // -> Componentes -> Eventos
            caltarixMenu_Navegacao.CALTARIX_Selecionar += (s, e) =>
            {
                // Both branches show the shared filter panel, build the view's ribbon on the main
                // page and load the view; only the cast type differs.
                if (e.Controle is uscManutencao_Borderos_Sintetico)
                {
                    xtraUserControl_Filtros.Visible = true;
                    ((uscManutencao_Borderos_Sintetico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                    ((uscManutencao_Borderos_Sintetico)e.Controle).Carregar();
                }

                else if (e.Controle is uscManutencao_Borderos_Analitico)
                {
                    xtraUserControl_Filtros.Visible = true;
                    ((uscManutencao_Borderos_Analitico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                    ((uscManutencao_Borderos_Analitico)e.Controle).Carregar();
                }
            };

            // -> Eventos
            myFiltros.CALTARIX_Atualizar_Grid += (s, e) =>
            {
                // A filter change passes an empty ID, so there is no item to reselect after the
                // reload.
                Atualizar_Grid_Selecionado(String.Empty);
            };

            // The view passes its selected ID, which reaches the view's Atualizar_Grid again after
            // the reload.
            myUscSintetico.CALTARIX_Atualizar_Grid += (s, e) =>
            {
                Atualizar_Dados_Sintetico(e.ID_Item_Selecionado);
            };

            myUscAnalitico.CALTARIX_Atualizar_Grid += (s, e) =>
            {
                Atualizar_Dados_Analitico(e.ID_Item_Selecionado);
            };

            // -> Componentes -> Inicializar
            Inicializar_Componentes();

            // -> Eventos -> Diversos
            this.Load += frmManutencao_Borderos_Load;
        }

        #region "Eventos"

        private void frmManutencao_Borderos_Load(object sender, EventArgs e)
        {
            myFiltros.Limpar_Filtros();
            // Filters are cleared first, so the first load runs with default filter values.
            this.Atualizar_Grid_Selecionado(string.Empty);
        }

        #endregion

        #region "Métodos"

        private void Inicializar_Componentes()
        {
            // -> Painel filtros
            myFiltros.Dock = System.Windows.Forms.DockStyle.Fill;
            xtraUserControl_Filtros.Controls.Add(myFiltros);

            // -> Define os paineis dos filtros nos eventos do menu de navegação
            myUscSintetico.CALTARIX_Painel_Filtros = xtraUserControl_Filtros;
            // Both views get the same panel instance, so filter state is shared between them.
            myUscAnalitico.CALTARIX_Painel_Filtros = xtraUserControl_Filtros;

            // -> Menu Navegação
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Borderôs", null, true);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", myUscSintetico, svgImageCollection["grid"].CALTARIX_GetImage(16, 16));
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Analítico", myUscAnalitico, svgImageCollection["listview"].CALTARIX_GetImage(16, 16));
            caltarixMenu_Navegacao.CALTARIX_EndUpdate();
            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myUscSintetico);
            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;

            // -> Barra de status
            ribbonStatusBar.Visible = false;
        }

        /// <summary>
        /// Dispatches on whichever view the menu currently shows; if neither type is selected,
        /// nothing is reloaded.
        /// </summary>
        private void Atualizar_Grid_Selecionado(string sID_Item_Selecionado)
        {
            if (caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_Borderos_Sintetico)
                Atualizar_Dados_Sintetico(sID_Item_Selecionado);

            else if (caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_Borderos_Analitico)
                Atualizar_Dados_Analitico(sID_Item_Selecionado);
        }

        private void Aplicar_Filtros(Negocios.Financeiro.Bordero.Bordero_Filtro objFiltros)
        {
            // Each refresh creates a new business object, so the current UI filter values must be
            // copied in on every call.
            objFiltros.Tipo_Data = myFiltros.Tipo_Data;
            objFiltros.Situacao = myFiltros.Situacao;
            objFiltros.Data_Preenchida = myFiltros.Data_Preenchida;
            objFiltros.Data_Inicial = myFiltros.Data_Inicial;
            objFiltros.Data_Final = myFiltros.Data_Final;
        }

        public async void Atualizar_Dados_Sintetico(string sID_Item_Selecionado)
        {
            // A refresh requested while one is running for the same view is dropped, not queued; a
            // filter change made mid-load only takes effect on the next refresh.
            if (myUscSintetico.CALTARIX_Trabalhando) return;

            myUscSintetico.CALTARIX_Trabalhando = true;

            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                // -> Iniciar Negócio
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                myBordero_Sintetico = new Negocios.Financeiro.Bordero.Manutencao_Bordero_Sintetico(Util.Sessao.Sessao_Atual, objConexao);

                // -> Aplica filtros no objeto negocio
                Aplicar_Filtros(myBordero_Sintetico.Filtros);

                // -> Cria token de cancelamento
                cts = new CancellationTokenSource();
                CancellationToken token = cts.Token;

                // -> Executa em task para não travar a UI
                var erro = await Task.Run(() => myBordero_Sintetico.Atualizar_Grid(token), token);

                // A null return means success; otherwise the error is reported and the view keeps
                // its previous data.
                if (erro == null)
                    myUscSintetico.Atualizar_Grid(myBordero_Sintetico, sID_Item_Selecionado);
                else
                    Util.Erros.Processar_Erro(erro, null);
            }
            finally
            {
                // The connection is closed only if it ended up open, which also covers a
                // constructor that threw before assignment.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao.Fechar();

                // Reset in finally so that an exception does not leave the view blocked from any
                // later refresh.
                myUscSintetico.CALTARIX_Trabalhando = false;
            }
        }

        public async void Atualizar_Dados_Analitico(string sID_Item_Selecionado)
        {
            // Same guard as the summary refresh, but it uses the Analítico view's own flag, so the
            // two views can load at the same time.
            if (myUscAnalitico.CALTARIX_Trabalhando) return;

            myUscAnalitico.CALTARIX_Trabalhando = true;

            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                // -> Iniciar Negócio
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                myBordero_Analitico = new Negocios.Financeiro.Bordero.Manutencao_Bordero_Analitico(Util.Sessao.Sessao_Atual, objConexao);

                // -> Aplica filtros no objeto negocio
                Aplicar_Filtros(myBordero_Analitico.Filtros);

                // -> Cria token de cancelamento
                cts = new CancellationTokenSource();
                CancellationToken token = cts.Token;

                // -> Executa em task para não travar a UI
                var erro = await Task.Run(() => myBordero_Analitico.Atualizar_Grid(token), token);

                if (erro == null)
                    myUscAnalitico.Atualizar_Grid(myBordero_Analitico, sID_Item_Selecionado);
                else
                    Util.Erros.Processar_Erro(erro, null);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao.Fechar();

                myUscAnalitico.CALTARIX_Trabalhando = false;
            }
        }

        #endregion
    }
}
