/*
 * Hosts a navigation menu that switches among production-order panels. Each panel is a user
 * control that, when selected, adds its own ribbon items to the shared ribbon page and loads its
 * data. The constructor wires the menu and refresh events, then Inicializar_Componentes fills the
 * menu and selects the summary panel, which triggers its first load. The summary and components
 * panels share one filter control. Their refresh methods copy the filter values into a new
 * business object, run its query on a worker thread and hand the result back to the panel, with a
 * busy flag on the panel blocking overlapping refreshes.
 */
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Producao.OP;
using DevExpress.Utils;
using System;
using System.Data;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BriveVan.Producao.Manutencao_OP
{
    public partial class frmManutencao_OP : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Holds the token source of the latest refresh; both refresh methods replace it with a new
        /// one before starting their query, so it always belongs to whichever refresh started last.
        /// </summary>
        private CancellationTokenSource cts = null;
        /// <summary>
        /// Filter state shared by the programming and appointments panels; it is passed to them on
        /// every selection, so changes one panel makes are seen by the other.
        /// </summary>
        private clsAtualizarGrid_EventArgs myAtualizarGrid = new clsAtualizarGrid_EventArgs();

        /// <summary>
        /// Rebuilt on every summary refresh; the last instance stays here after the grid has been
        /// filled from it.
        /// </summary>
        private Manutencao_OP_Sintetico myOP_Sintetico = null;
        private Manutencao_OP_Componentes myOP_Componentes = null;
        /// <summary>
        /// One filter control shared by the summary and components panels; its refresh event is
        /// routed to whichever of the two is currently selected.
        /// </summary>
        private uscManutencao_OP_Filtro myFiltros = null;


        #region Painéis
        #region Sintéticos
        /// <summary>
        /// Panels are created when the form is constructed so the menu can hold references to them;
        /// each keeps its state while the user switches between menu items.
        /// </summary>
        private uscManutencao_OP_Sintetico myUscManutencao_OP_Sintetico = new uscManutencao_OP_Sintetico();
        private uscManutencao_OP_Componentes myUscManutencao_OP_Componentes = new uscManutencao_OP_Componentes();
        #endregion
        #region Programações e Apontamentos
        private uscManutencao_OP_Programacoes myUscManutencao_OP_Programacoes = new uscManutencao_OP_Programacoes();
        private uscManutencao_OP_Apontamentos_Rota_Geral myUscOP_Apontamentos_Rota_Geral = new uscManutencao_OP_Apontamentos_Rota_Geral();
        #endregion
        #region Desmontagem
        private uscManutencao_OP_Desmontagem myUscManutencao_OP_Desmontagem = new uscManutencao_OP_Desmontagem();
        #endregion
        #region Conferencia Pedidos x Funil
        private uscManutencao_OP_Funil myUscManutencao_OP_Funil = new uscManutencao_OP_Funil();
        /// <summary>
        /// Stays null unless the company's customization is "AZ"; only Inicializar_Componentes
        /// creates it.
        /// </summary>
        private BriveVan._Especifico.AZ.Manutencao_OP.uscManutencao_OP_Plaquetas myAZ_UscPlaquetas = null;
        #endregion
        #region Carteira PV
        private uscManutencao_OP_Carteira_PV myUscManutencao_OP_Carteira_PV = new uscManutencao_OP_Carteira_PV();
        #endregion
        #endregion

        public frmManutencao_OP()
        {
            // Must run first, because the menu control and image collection used below exist only
            // after it.
            InitializeComponent();

            caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;
            // The panel reports which item to reselect; that id is converted to int and passed
            // through to the grid reload.
            myUscManutencao_OP_Sintetico.CALTARIX_Atualizar_Grid += (s, e) => this.Atualizar_Dados_Sintetico(e.ID_Item_Selecionado.CALTARIX_ToInt32());
            myUscManutencao_OP_Componentes.CALTARIX_Atualizar_Grid += (s, e) => this.Atualizar_Dados_Componentes(e.ID_Item_Selecionado.CALTARIX_ToInt32());

            myFiltros = new uscManutencao_OP_Filtro();
            // Cleared before any panel reads it, since the first panel selection happens during
            // this constructor.
            myFiltros.CALTARIX_Limpar_Filtros();
            // Uses the menu's current panel to decide which refresh runs, passing int.MinValue
            // instead of a selected item id; when any other panel is shown, the filter event does
            // nothing.
            myFiltros.CALTARIX_Atualizar_Grid += (s, e) => {
                if (caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_OP_Sintetico)
                    Atualizar_Dados_Sintetico(int.MinValue);
                else if (caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_OP_Componentes)
                    Atualizar_Dados_Componentes(int.MinValue);
            };
            // Runs after all handlers are attached, because it selects the first item, which fires
            // CALTARIX_Selecionar and starts the first load.
            Inicializar_Componentes();
        }

        /// <summary>
        /// Being async void, it returns to the caller at the first await, and the caller cannot
        /// wait for the refresh to finish.
        /// </summary>
        public async void Atualizar_Dados_Sintetico(int sID_Item_Selecionado)
        {
            // A request made while a refresh is running is dropped, not queued.
            if (myUscManutencao_OP_Sintetico.CALTARIX_Trabalhando)
                return;

            // Set before the try block so that the finally block always clears it, even if
            // building the connection or copying the filters throws.
            myUscManutencao_OP_Sintetico.CALTARIX_Trabalhando = true;
            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                // Each refresh opens its own connection, which the finally block closes.
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                myOP_Sintetico = new Manutencao_OP_Sintetico(Util.Sessao.Sessao_Atual, objConexao);

                // Filter values are copied here, at the moment of the refresh; later edits in the
                // filter control do not affect a query already running.
                myOP_Sintetico.Filtros.OP = myFiltros.OP;
                myOP_Sintetico.Filtros.Nosso_Pedido = myFiltros.Nosso_Pedido;
                myOP_Sintetico.Filtros.Pedido_Cliente = myFiltros.Pedido_Cliente;
                myOP_Sintetico.Filtros.Tipo_de_OP = myFiltros.Tipo_de_OP;
                myOP_Sintetico.Filtros.Posicao = myFiltros.Posicao;
                myOP_Sintetico.Filtros.Programacao_Exibir = myFiltros.Programacao_Exibir;
                myOP_Sintetico.Filtros.Tipo_Data = myFiltros.Tipo_Data;
                myOP_Sintetico.Filtros.Data_Preenchida = myFiltros.Data_Preenchida;
                myOP_Sintetico.Filtros.Data_Inicial = myFiltros.Data_Inicial;
                myOP_Sintetico.Filtros.Data_Final = myFiltros.Data_Final;
                myOP_Sintetico.Filtros.Classificacao = myFiltros.Classificacao;
                myOP_Sintetico.Filtros.Exibir_Produto = myFiltros.Exibir_Produto;
                myOP_Sintetico.Filtros.Produto_Pai_Grade = myFiltros.Produto_Pai_Grade;
                myOP_Sintetico.Filtros.Produto = myFiltros.Produto;
                myOP_Sintetico.Filtros.Item_Fabricado = myFiltros.Item_Fabricado;
                // Of the two refresh methods, only this one sends the product filters and the
                // partial-description fragment, which is built for the Manut_Sintetico requester.
                myOP_Sintetico.Filtros.Descricao_Parcial_SQL_In = myFiltros.Pegar_Descricao_Parcial_SQL_IN(uscManutencao_OP_Filtro.eRequisitante.Manut_Sintetico);

                cts = new CancellationTokenSource();
                CancellationToken token = cts.Token;

                // Atualizar_Grid reports failure by returning an Exception, not by throwing. The
                // await resumes on the form's UI thread, so the panel update below runs there.
                Exception ex = await Task.Run(() => myOP_Sintetico.Atualizar_Grid(token), token);

                if (ex == null)
                {
                    // Passes the item id through so the panel can reselect that row after
                    // reloading.
                    myUscManutencao_OP_Sintetico.Atualizar_Grid(myOP_Sintetico, sID_Item_Selecionado);
                }
                else
                {
                    // On error the panel's grid is not updated, so it keeps its previous rows.
                    Util.Erros.Processar_Erro(ex);
                }
            }
            finally
            {
                // Closes only a connection that is open; one that never opened is left as is.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();

                myUscManutencao_OP_Sintetico.CALTARIX_Trabalhando = false;
            }
        }
        /// <summary>
        /// Follows the same steps as Atualizar_Dados_Sintetico, with its own busy flag, but copies
        /// only the common filters and no product or description filters.
        /// </summary>
        public async void Atualizar_Dados_Componentes(int sID_Item_Selecionado)
        {
            if (myUscManutencao_OP_Componentes.CALTARIX_Trabalhando)
                return;

            myUscManutencao_OP_Componentes.CALTARIX_Trabalhando = true;
            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                myOP_Componentes = new Manutencao_OP_Componentes(Util.Sessao.Sessao_Atual, objConexao);

                myOP_Componentes.Filtros.OP = myFiltros.OP;
                myOP_Componentes.Filtros.Nosso_Pedido = myFiltros.Nosso_Pedido;
                myOP_Componentes.Filtros.Pedido_Cliente = myFiltros.Pedido_Cliente;
                myOP_Componentes.Filtros.Tipo_de_OP = myFiltros.Tipo_de_OP;
                myOP_Componentes.Filtros.Posicao = myFiltros.Posicao;
                myOP_Componentes.Filtros.Programacao_Exibir = myFiltros.Programacao_Exibir;
                myOP_Componentes.Filtros.Tipo_Data = myFiltros.Tipo_Data;
                myOP_Componentes.Filtros.Data_Preenchida = myFiltros.Data_Preenchida;
                myOP_Componentes.Filtros.Data_Inicial = myFiltros.Data_Inicial;
                myOP_Componentes.Filtros.Data_Final = myFiltros.Data_Final;
                myOP_Componentes.Filtros.Classificacao = myFiltros.Classificacao;

                cts = new CancellationTokenSource();
                CancellationToken token = cts.Token;

                Exception ex = await Task.Run(() => myOP_Componentes.Atualizar_Grid(token), token);

                if (ex == null)
                {
                    myUscManutencao_OP_Componentes.Atualizar_Grid(myOP_Componentes, sID_Item_Selecionado);
                }
                else
                {
                    Util.Erros.Processar_Erro(ex);
                }
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();

                myUscManutencao_OP_Componentes.CALTARIX_Trabalhando = false;
            }
        }

        #region Eventos
        /// <summary>
        /// Each panel type builds its ribbon on the shared page before it loads. The summary and
        /// components panels first receive the shared filter, so they can read it while loading.
        /// The programming and appointments panels receive the shared grid-filter object instead.
        /// </summary>
        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            //Sintético
            if (e.Controle is uscManutencao_OP_Sintetico)
            {
                ((uscManutencao_OP_Sintetico)e.Controle).CALTARIX_Filtro = myFiltros;
                ((uscManutencao_OP_Sintetico)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscManutencao_OP_Sintetico)e.Controle).Carregar();
            }

            //Componentes
            else if (e.Controle is uscManutencao_OP_Componentes)
            {
                ((uscManutencao_OP_Componentes)e.Controle).CALTARIX_Filtro = myFiltros;
                ((uscManutencao_OP_Componentes)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscManutencao_OP_Componentes)e.Controle).Carregar();
            }

            //Programacoes
            else if (e.Controle is uscManutencao_OP_Programacoes)
            {
                ((uscManutencao_OP_Programacoes)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscManutencao_OP_Programacoes)e.Controle).Carregar(myAtualizarGrid);
            }

            //Apontamentos
            else if (e.Controle is uscManutencao_OP_Apontamentos_Rota_Geral)
            {
                ((uscManutencao_OP_Apontamentos_Rota_Geral)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscManutencao_OP_Apontamentos_Rota_Geral)e.Controle).Carregar(myAtualizarGrid);
            }

            //Desmontagem
            else if (e.Controle is uscManutencao_OP_Desmontagem)
            {
                ((uscManutencao_OP_Desmontagem)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscManutencao_OP_Desmontagem)e.Controle).Carregar();
            }

            //Funil
            else if (e.Controle is uscManutencao_OP_Funil)
            {
                ((uscManutencao_OP_Funil)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscManutencao_OP_Funil)e.Controle).Carregar();
            }

            //Carteira_PV
            else if (e.Controle is uscManutencao_OP_Carteira_PV)
            {
                ((uscManutencao_OP_Carteira_PV)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscManutencao_OP_Carteira_PV)e.Controle).Carregar();
            }
            else if (e.Controle is BriveVan._Especifico.AZ.Manutencao_OP.uscManutencao_OP_Plaquetas)
            {
                ((BriveVan._Especifico.AZ.Manutencao_OP.uscManutencao_OP_Plaquetas)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((BriveVan._Especifico.AZ.Manutencao_OP.uscManutencao_OP_Plaquetas)e.Controle).Carregar();
            }
        }
        #endregion

        #region Métodos privados
        /// <summary>
        /// Sets the default filters, builds the menu groups and items, then selects the summary
        /// panel and shows the menu.
        /// </summary>
        private void Inicializar_Componentes()
        {
            myAtualizarGrid.Filtros.Programacao_Tipo_Periodo = clsAtualizarGrid_EventArgs.eTipo_Periodo.Emissao;
            // Programming dates start at DateTime.MinValue, while the order dates cover the last
            // 30 days; for example, opening at noon on the 31st gives a range from noon on the 1st
            // to now.
            myAtualizarGrid.Filtros.Programacao_Data_Inicial = DateTime.MinValue;
            myAtualizarGrid.Filtros.Programacao_Data_Final = DateTime.MinValue;
            myAtualizarGrid.Filtros.OP_Data_Inicial = DateTime.Now.AddDays(-30);
            myAtualizarGrid.Filtros.OP_Data_Final = DateTime.Now;

            // Batches the group and item additions until CALTARIX_EndUpdate.
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo(BriveVan.Idiomas.Mensagens_Telas.frmManutencao_OP__Menu__GRP01);
            // Icon keys must match the names added to svgImageCollection in InitializeComponent;
            // each icon is rendered at 20 by 20.
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item(BriveVan.Idiomas.Mensagens_Telas.frmManutencao_OP__Menu__GRP01_01, myUscManutencao_OP_Sintetico, svgImageCollection["Sintetico"].CALTARIX_GetImage(20, 20));
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item(BriveVan.Idiomas.Mensagens_Telas.frmManutencao_OP__Menu__GRP01_04, myUscManutencao_OP_Componentes, svgImageCollection["listbullets"].CALTARIX_GetImage(20, 20));
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item(BriveVan.Idiomas.Mensagens_Telas.frmManutencao_OP__Menu__GRP01_02, myUscManutencao_OP_Programacoes, svgImageCollection["Programacao"].CALTARIX_GetImage(20, 20));
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item(BriveVan.Idiomas.Mensagens_Telas.frmManutencao_OP__Menu__GRP01_03, myUscOP_Apontamentos_Rota_Geral, svgImageCollection["rowindex"].CALTARIX_GetImage(20, 20));

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo(BriveVan.Idiomas.Mensagens_Telas.frmManutencao_OP__Menu__GRP02);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item(BriveVan.Idiomas.Mensagens_Telas.frmManutencao_OP__Menu__GRP02_01, myUscManutencao_OP_Desmontagem, svgImageCollection["Desmontagem"].CALTARIX_GetImage(20, 20));

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo(BriveVan.Idiomas.Mensagens_Telas.frmManutencao_OP__Menu__GRP03);
            // The funnel item is added only for the "AZ" customization, and without an icon.
            if (Util.Logon.Empresa.ID_Customizacao == "AZ")
                caltarixMenu_Navegacao.CALTARIX_Adicionar_Item(BriveVan.Idiomas.Mensagens_Telas.frmManutencao_OP__Menu__GRP03_01, myUscManutencao_OP_Funil);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item(BriveVan.Idiomas.Mensagens_Telas.frmManutencao_OP__Menu__GRP03_02, myUscManutencao_OP_Carteira_PV, svgImageCollection["buynow"].CALTARIX_GetImage(20, 20));
            if (Util.Logon.Empresa.ID_Customizacao == "AZ")
            {
                myAZ_UscPlaquetas = new _Especifico.AZ.Manutencao_OP.uscManutencao_OP_Plaquetas();

                // Unlike the other groups, this group title and its item title are literal text,
                // not taken from the Idiomas resources.
                caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Outros Painéis");
                caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Plaquetas", myAZ_UscPlaquetas, svgImageCollection["actions_label"].CALTARIX_GetImage(20, 20));
            }


            caltarixMenu_Navegacao.CALTARIX_EndUpdate();

            // This must follow EndUpdate. Selecting the item fires CALTARIX_Selecionar, which
            // loads the summary panel as soon as the form opens.
            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myUscManutencao_OP_Sintetico);
            // Menu and title are shown only after the first panel has been selected.
            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = true;

            // The ribbon status bar is kept hidden for this form.
            ribbonStatusBar.Visible = false;
        }
        #endregion
    }
}
