using CALTARIX;
using BriveVan;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Vendas;
using BriveVan.Negocios.Vendas.Pedidos;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BriveVan.Vendas.Fluxo_Vendas
{
    /// <summary>
    /// Written from its callers (frmFluxo_Vendas.cs: the sales flow's "Pedidos" tab, created with the owner form and the seller
    /// restriction, then CALTARIX_RibbonPage, Inicializar_Componentes, Atualizar_Ribbon and, after a quote is converted,
    /// Atualizar_Grid_Orcamentos_Convertidos): the order side of the flow, built as its quote twin uscFluxo_Vendas_Orcamento is:
    /// the synthetic and analytic order lists and their two pivots in the navigation menu, sharing the order filter; each load
    /// copies the filter into Negocios' Manutencao_Pedido_Sintetico/_Analitico (the analytic view adds its balance position) and
    /// runs it off the UI thread. The converted orders are shown by their IDs (Pedido_Filtro.ID_Especifico_IN) in the synthetic list.
    /// </summary>
    public class uscFluxo_Vendas_Pedido : XtraUserControl
    {
        /// <summary>
        /// Controle responsável pelas visualizações do tipo pivot.
        /// </summary>
        private uscFluxo_Vendas_Pedido_Sintetico_Pivot mySintetico_Pivot = new uscFluxo_Vendas_Pedido_Sintetico_Pivot();

        /// <summary>
        /// Controle responsável pelas visualizações do tipo pivot.
        /// </summary>
        private uscFluxo_Vendas_Pedido_Analitico_Pivot myAnalitico_Pivot = new uscFluxo_Vendas_Pedido_Analitico_Pivot();

        #region "Properties (public)"

        /// <summary>
        /// Form que está chamando o controle.
        /// </summary>
        private Form myOwner = null;

        /// <summary>
        /// Variável responsável pelo cancelamento das tarefas assíncronas
        /// relacionadas aos dados da grid.
        /// </summary>
        private CancellationTokenSource cts = null;

        /// <summary>
        /// Variável responsável pelo cancelamento das tarefas assíncronas
        /// relacionadas aos dados da grid.
        /// </summary>
        private CancellationTokenSource cts_Analitico = null;

        /// <summary>
        /// Valor recebido do form externo para definir as permissões de visualização.
        /// </summary>
        private string myFiltro_Sell_Restricao_IN_TSQL = string.Empty;

        /// <summary>
        /// The IDs of the orders just converted from quotes (SQL IN list); only the next synthetic load uses them.
        /// </summary>
        private string myID_Especifico_IN = string.Empty;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Menu responsável pelo agrupamento dos controles.
        /// </summary>
        private CALTARIXMenu_Navegacao caltarixMenu_Navegacao;
        /// <summary>
        /// Holds the menu icons under the keys "grid", "listview" and "pivot".
        /// </summary>
        private SvgImageCollection svgImageCollection;
        private Manutencao_Pedido_Sintetico myPedido_Sintetico;
        private Manutencao_Pedido_Analitico myPedido_Analitico;

        /// <summary>
        /// Ribbon page vinculado ao controle.
        /// </summary>
        public DevExpress.XtraBars.Ribbon.RibbonPage CALTARIX_RibbonPage { get; set; }


        private uscFluxo_Vendas_Pedido_Filtro myFiltros;
        private uscFluxo_Vendas_Pedido_Sintetico mySintetico;
        private uscFluxo_Vendas_Pedido_Analitico myAnalitico;

        #endregion "Properties (public)"

        #region "Constructors"

        /// <summary>
        /// Inicializa uma nova instância da classe Orçamentos.
        /// </summary>
        public uscFluxo_Vendas_Pedido(Form owner, string Filtro_Sell_Restricao_IN_TSQL)
        {
            //Armazena a referência do form
            this.myOwner = owner;

            //Armazena o valor do filtro vindo do form externo
            this.myFiltro_Sell_Restricao_IN_TSQL = Filtro_Sell_Restricao_IN_TSQL;

            // Passa o filtro de restrição para a classe filtro
            this.myFiltros = new uscFluxo_Vendas_Pedido_Filtro(this.myFiltro_Sell_Restricao_IN_TSQL);

            // This must run before the handlers below are attached, because caltarixMenu_Navegacao
            // is created inside it. myFiltros is built earlier so it can receive the restriction
            // filter from the constructor.
            InitializeComponent();

            // Both list views get the owner form. They must exist before their events are
            // subscribed below. The pivot views are created by their field initializers.
            this.mySintetico = new uscFluxo_Vendas_Pedido_Sintetico(this.myOwner);
            this.myAnalitico = new uscFluxo_Vendas_Pedido_Analitico(this.myOwner);

            // When a view is selected, it receives the shared filter panel before its ribbon is
            // built and before Carregar runs. This keeps the filters available to the view during
            // its load.
            this.caltarixMenu_Navegacao.CALTARIX_Selecionar += (s, e) =>
            {
                if (e.Controle is uscFluxo_Vendas_Pedido_Sintetico)
                {
                    ((uscFluxo_Vendas_Pedido_Sintetico)e.Controle).CALTARIX_Painel_Filtros = myFiltros;
                    ((uscFluxo_Vendas_Pedido_Sintetico)e.Controle).Criar_Ribbon(this.CALTARIX_RibbonPage);
                    ((uscFluxo_Vendas_Pedido_Sintetico)e.Controle).Carregar();
                }
                else if (e.Controle is uscFluxo_Vendas_Pedido_Sintetico_Pivot)
                {
                    ((uscFluxo_Vendas_Pedido_Sintetico_Pivot)e.Controle).CALTARIX_Painel_Filtros = myFiltros;
                    ((uscFluxo_Vendas_Pedido_Sintetico_Pivot)e.Controle).Criar_Ribbon(this.CALTARIX_RibbonPage);
                    ((uscFluxo_Vendas_Pedido_Sintetico_Pivot)e.Controle).Carregar();
                }
                else if (e.Controle is uscFluxo_Vendas_Pedido_Analitico)
                {
                    ((uscFluxo_Vendas_Pedido_Analitico)e.Controle).CALTARIX_Painel_Filtros = myFiltros;
                    ((uscFluxo_Vendas_Pedido_Analitico)e.Controle).Criar_Ribbon(this.CALTARIX_RibbonPage);
                    ((uscFluxo_Vendas_Pedido_Analitico)e.Controle).Carregar();
                }
                else if (e.Controle is uscFluxo_Vendas_Pedido_Analitico_Pivot)
                {
                    ((uscFluxo_Vendas_Pedido_Analitico_Pivot)e.Controle).CALTARIX_Painel_Filtros = myFiltros;
                    ((uscFluxo_Vendas_Pedido_Analitico_Pivot)e.Controle).Criar_Ribbon(this.CALTARIX_RibbonPage);
                    ((uscFluxo_Vendas_Pedido_Analitico_Pivot)e.Controle).Carregar();
                }

                Util.Trabalho.Descansar();
            };

            // The filter panel is shared by all four views. The refresh is routed by the view
            // selected at that moment, and no item is asked to stay selected. If nothing matching
            // is selected, nothing loads.
            this.myFiltros.CALTARIX_Atualizar_Grid += async (s, e) =>
            {
                //Atualiza o valor da grid.
                if (this.caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscFluxo_Vendas_Pedido_Sintetico || (this.caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscFluxo_Vendas_Pedido_Sintetico_Pivot))
                {
                    // An empty id means no row is reselected after the reload.
                    await Atualizar_Dados_Sintetico(string.Empty);
                }
                else if (this.caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscFluxo_Vendas_Pedido_Analitico || (this.caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscFluxo_Vendas_Pedido_Analitico_Pivot))
                {
                    await Atualizar_Dados_Analitico(string.Empty);
                }
            };

            this.mySintetico.CALTARIX_Atualizar_Grid += async (s, e) =>
            {
                await Atualizar_Dados_Sintetico(e.ID_Item_Selecionado);
            };

            this.mySintetico_Pivot.CALTARIX_Atualizar_Grid += async (s, e) =>
            {
                await Atualizar_Dados_Sintetico(e.ID_Item_Selecionado);
            };

            this.myAnalitico.CALTARIX_Atualizar_Grid += async (s, e) =>
            {
                await Atualizar_Dados_Analitico(e.ID_Item_Selecionado);
            };

            this.myAnalitico_Pivot.CALTARIX_Atualizar_Grid += async (s, e) =>
            {
                await Atualizar_Dados_Analitico(e.ID_Item_Selecionado);
            };
        }

        #endregion "Constructors"

        #region "Public Methods"

        /// <summary>
        /// Call this after construction. The image keys used here must match the names added to
        /// svgImageCollection in InitializeComponent, or the image lookup fails.
        /// </summary>
        public void Inicializar_Componentes()
        {
            //Adiciona o filtro no painel superior.
            this.myFiltros.Dock = DockStyle.Fill;

            // Groups and items are added inside one update block so the menu is rebuilt once at
            // EndUpdate.
            this.caltarixMenu_Navegacao.CALTARIX_BeginUpdate();

            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Visualizações", null, true);

            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético",
                                                      this.mySintetico,
                                                      this.svgImageCollection["grid"].CALTARIX_GetImage(16, 16));

            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Analítico",
                                                      this.myAnalitico,
                                                      this.svgImageCollection["listview"].CALTARIX_GetImage(16, 16));

            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Tabelas Dinâmicas", null, true);

            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Tabela Sintética",
                                                      this.mySintetico_Pivot,
                                                      this.svgImageCollection["pivot"].CALTARIX_GetImage(16, 16));

            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Tabela Analítica",
                                                      this.myAnalitico_Pivot,
                                                      this.svgImageCollection["pivot"].CALTARIX_GetImage(16, 16));

            this.caltarixMenu_Navegacao.CALTARIX_EndUpdate();

            // The summary view is the default selection. It is set only after EndUpdate, once all
            // items exist.
            this.caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(this.mySintetico);

            this.caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
            this.caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = true;
        }

        /// <summary>
        /// Atualiza o Ribbon da tela externa, de acordo com o UserControl selecionado no momento.
        /// </summary>
        public void Atualizar_Ribbon()
        {
            // If no view is selected, none of the type checks match and the ribbon is left
            // unchanged.
            Control oControleAtual = caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado;

            if (oControleAtual is uscFluxo_Vendas_Pedido_Sintetico)
            {
                ((uscFluxo_Vendas_Pedido_Sintetico)oControleAtual).Criar_Ribbon(this.CALTARIX_RibbonPage);
            }
            else if (oControleAtual is uscFluxo_Vendas_Pedido_Sintetico_Pivot)
            {
                ((uscFluxo_Vendas_Pedido_Sintetico_Pivot)oControleAtual).Criar_Ribbon(this.CALTARIX_RibbonPage);
            }
            else if (oControleAtual is uscFluxo_Vendas_Pedido_Analitico)
            {
                ((uscFluxo_Vendas_Pedido_Analitico)oControleAtual).Criar_Ribbon(this.CALTARIX_RibbonPage);
            }
            else if (oControleAtual is uscFluxo_Vendas_Pedido_Analitico_Pivot)
            {
                ((uscFluxo_Vendas_Pedido_Analitico_Pivot)oControleAtual).Criar_Ribbon(this.CALTARIX_RibbonPage);
            }
        }

        /// <summary>
        /// Shows the orders converted from quotes (their IDs as an SQL IN list) in the synthetic list.
        /// </summary>
        public async Task Atualizar_Grid_Orcamentos_Convertidos(string sSelo_ID_IN)
        {
            this.caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(this.mySintetico);
            myID_Especifico_IN = sSelo_ID_IN ?? string.Empty;
            try
            {
                await Atualizar_Dados_Sintetico(string.Empty);
            }
            finally
            {
                myID_Especifico_IN = string.Empty;
            }
        }

        #endregion "Public Methods"

        #region "Private Methods"

        /// <summary>
        /// Método responsável por atualizar os dados da grid sintetica
        /// </summary>
        /// <param name="sID_Item_Selecionado"></param>
        private async Task Atualizar_Dados_Sintetico(string sID_Item_Selecionado)
        {
            // A refresh requested while one is already running is dropped, not queued. The summary
            // grid's busy flag is the only one checked, so a request from the summary pivot is
            // also ignored while the summary grid is loading.
            if (this.mySintetico.CALTARIX_Trabalhando)
            {
                return;
            }
            // The grid and its pivot share one load, so both are marked busy together and released
            // together in the finally block.
            this.mySintetico.CALTARIX_Trabalhando = true;
            this.mySintetico_Pivot.CALTARIX_Trabalhando = true;

            //Variável responsável pela conexão c/ o banco de dados.
            var oConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            //Cria um objeto manutenção com a conexão criada.
            this.myPedido_Sintetico = new Manutencao_Pedido_Sintetico(Util.Sessao.Sessao_Atual, oConexao);

            //Copia os valores selecionados no filtro para as mais variáveis passadas para o select
            this.myPedido_Sintetico.Filtros.Filial = myFiltros.Filial;
            // Each load copies the filter values at the moment it starts. Filter changes made
            // during a load are picked up only on the next refresh.
            this.myPedido_Sintetico.Filtros.Clientes_SQL_IN = myFiltros.Clientes_SQL_IN;
            this.myPedido_Sintetico.Filtros.Data_Preenchida = myFiltros.Data_Preenchida;
            this.myPedido_Sintetico.Filtros.Data_Inicial = myFiltros.Data_Inicial;
            this.myPedido_Sintetico.Filtros.Data_Final = myFiltros.Data_Final;
            this.myPedido_Sintetico.Filtros.Pedido = myFiltros.Pedido;
            this.myPedido_Sintetico.Filtros.ID_Especifico_IN = myID_Especifico_IN;
            this.myPedido_Sintetico.Filtros.Pedido_Cliente = myFiltros.Pedido_Cliente;
            this.myPedido_Sintetico.Filtros.Tipo_Filtro_Data = myFiltros.Tipo_Filtro_Data;
            this.myPedido_Sintetico.Filtros.Tipo_Filtro_Produto = myFiltros.Tipo_Filtro_Produto;
            this.myPedido_Sintetico.Filtros.Produtos_SQL_IN = myFiltros.Produtos_SQL_IN;
            this.myPedido_Sintetico.Filtros.Descricao_Tecnica = myFiltros.Descricao_Tecnica;
            this.myPedido_Sintetico.Filtros.Vendedor = myFiltros.Vendedor;
            // The access restriction comes from the value given to the constructor and passed
            // through the filter panel. It is copied on every load like the other filters.
            this.myPedido_Sintetico.Filtros.Filtro_Sell_Restricao_IN_TSQL = myFiltros.Filtro_Sell_Restricao_IN_TSQL;
            //----

            cts = new CancellationTokenSource();
            CancellationToken token = cts.Token;

            try
            {
                //Exceção responsável por armazenar a função assíncrona responsável
                // por atualizar os dados da grid.
                Exception excAtualizarDados = null;

                // The query runs on a pool thread so the UI stays responsive. Atualizar_Grid
                // reports failure by returning an Exception rather than throwing it, so null means
                // success. The continuation after the await resumes on the UI thread, which the
                // grid updates below depend on.
                excAtualizarDados = await Task.Run(() =>
                {
                    return myPedido_Sintetico.Atualizar_Grid(token);
                }, token);

                if (excAtualizarDados == null)
                {
                    mySintetico.Atualizar_Grid(this.myPedido_Sintetico, sID_Item_Selecionado);
                    // The pivot is built from the data set already loaded into the summary grid
                    // view, so it must be updated after the grid. Swapping these two lines would
                    // feed it the previous data.
                    mySintetico_Pivot.Atualizar_Grid(this.mySintetico.GridView_Sintetico.CALTARIX_Pegar_DataSet(), this.mySintetico.GridView_Sintetico);
                }
                else
                {
                    // This branch handles errors returned by the query. The catch below handles
                    // anything thrown, including cancellation of the token before Task.Run starts
                    // the work.
                    Util.Erros.Processar_Erro(excAtualizarDados, null);
                }
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                // The flags are cleared even after an error so the next refresh is not blocked
                // forever.
                this.mySintetico.CALTARIX_Trabalhando = false;
                this.mySintetico_Pivot.CALTARIX_Trabalhando = false;
            }
        }

        /// <summary>
        /// Método responsável por atualizar os dados da grid analitica
        /// </summary>
        /// <param name="sID_Item_Selecionado"></param>
        private async Task Atualizar_Dados_Analitico(string sID_Item_Selecionado)
        {
            // A refresh asked for during a running analytic load is dropped. Only the analytic
            // grid's flag is checked, and both flags are set and cleared together.
            if (this.myAnalitico.CALTARIX_Trabalhando)
            {
                return;
            }

            this.myAnalitico.CALTARIX_Trabalhando = true;
            this.myAnalitico_Pivot.CALTARIX_Trabalhando = true;

            //Variável responsável pela conexão c/ o banco de dados.
            var oConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            //Cria um objeto manutenção com a conexão criada.
            this.myPedido_Analitico = new Manutencao_Pedido_Analitico(Util.Sessao.Sessao_Atual, oConexao);

            //Copia os valores selecionados no filtro para as mais variáveis passadas para o select
            this.myPedido_Analitico.Filtros.Filial = myFiltros.Filial;
            this.myPedido_Analitico.Filtros.Clientes_SQL_IN = myFiltros.Clientes_SQL_IN;
            this.myPedido_Analitico.Filtros.Data_Preenchida = myFiltros.Data_Preenchida;
            this.myPedido_Analitico.Filtros.Data_Inicial = myFiltros.Data_Inicial;
            this.myPedido_Analitico.Filtros.Data_Final = myFiltros.Data_Final;
            this.myPedido_Analitico.Filtros.Pedido = myFiltros.Pedido;
            this.myPedido_Analitico.Filtros.Posicao_Saldo = myAnalitico.Filtro_Posicao_Saldo;
            this.myPedido_Analitico.Filtros.Pedido_Cliente = myFiltros.Pedido_Cliente;
            this.myPedido_Analitico.Filtros.Tipo_Filtro_Data = myFiltros.Tipo_Filtro_Data;
            this.myPedido_Analitico.Filtros.Tipo_Filtro_Produto = myFiltros.Tipo_Filtro_Produto;
            this.myPedido_Analitico.Filtros.Produtos_SQL_IN = myFiltros.Produtos_SQL_IN;
            this.myPedido_Analitico.Filtros.Descricao_Tecnica = myFiltros.Descricao_Tecnica;
            this.myPedido_Analitico.Filtros.Vendedor = myFiltros.Vendedor;
            this.myPedido_Analitico.Filtros.Filtro_Sell_Restricao_IN_TSQL = myFiltros.Filtro_Sell_Restricao_IN_TSQL;
            //----
            cts_Analitico = new CancellationTokenSource();
            CancellationToken token = cts_Analitico.Token;

            try
            {
                //Exceção responsável por armazenar a função assíncrona responsável
                // por atualizar os dados da grid.
                Exception excAtualizarDados = null;

                excAtualizarDados = await Task.Run(() =>
                {
                    return myPedido_Analitico.Atualizar_Grid(token);
                }, token);

                if (excAtualizarDados == null)
                {
                    myAnalitico.Atualizar_Grid(this.myPedido_Analitico, sID_Item_Selecionado);
                    // The pivot reads the analytic grid's data set, so it must follow the grid
                    // update.
                    myAnalitico_Pivot.Atualizar_Grid(this.myAnalitico.GridView_Analitico.CALTARIX_Pegar_DataSet(), this.myAnalitico.GridView_Analitico);
                }
                else
                {
                    Util.Erros.Processar_Erro(excAtualizarDados, null);
                }
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                this.myAnalitico.CALTARIX_Trabalhando = false;
                this.myAnalitico_Pivot.CALTARIX_Trabalhando = false;
            }
        }

        #endregion "Private Methods"

        #region "Designer"

        /// <summary>
        /// Libera os recursos utilizados pelo controle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // svgImageCollection was created with this container, so disposing the container also
            // releases the images.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.caltarixMenu_Navegacao = new CALTARIXMenu_Navegacao();
            this.svgImageCollection = new SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // caltarixMenu_Navegacao
            // 
            this.caltarixMenu_Navegacao.Dock = DockStyle.Fill;
            this.caltarixMenu_Navegacao.Location = new Point(0, 0);
            this.caltarixMenu_Navegacao.Name = "caltarixMenu_Navegacao";
            this.caltarixMenu_Navegacao.Size = new Size(1056, 517);
            this.caltarixMenu_Navegacao.TabIndex = 8;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("grid", "image://svgimages/dashboards/grid.svg");
            this.svgImageCollection.Add("listview", "image://svgimages/scheduling/listview.svg");
            this.svgImageCollection.Add("pivot", "image://svgimages/dashboards/pivot.svg");
            // 
            // uscFluxo_Vendas_Pedido
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.caltarixMenu_Navegacao);
            this.Name = "uscFluxo_Vendas_Pedido";
            this.Size = new Size(1056, 517);
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion "Designer"
    }
}
