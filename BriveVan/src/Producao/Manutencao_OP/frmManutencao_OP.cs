/*
 * Hosts a set of production-order panels behind a side navigation menu and keeps one shared filter
 * panel in step with whichever panel is selected. Choosing a menu item shows or hides the filter
 * sections that apply, hands the filter to the panel, builds that panel's ribbon page and loads
 * it. Four data panels refresh through this form. A refresh request, from the panel itself or from
 * the filter, reaches an Atualizar_Dados_ method, which copies the current filter values into a
 * new business object, runs its query on the thread pool and hands the result back to the panel on
 * the UI thread. A per-panel busy flag keeps each panel to one refresh at a time.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using CALTARIX.Extensions;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Util;
using BriveVan.Negocios.Producao.OP;
using static BriveVan.Util;
using BriveVan._Especifico.AZ.Manutencao_OP;
using BriveVan.Idiomas;

namespace BriveVan.Producao.Manutencao_OP
{
    public partial class frmManutencao_OP : RibbonForm
    {
        /// <summary>
        /// Shared by all four refresh methods. Each refresh replaces it with a new source and
        /// passes its token both to Task.Run and to the business object's Atualizar_Grid.
        /// </summary>
        private CancellationTokenSource cts;
        /// <summary>
        /// Holds the business objects from the most recent refresh of each data panel. Every
        /// refresh builds a new instance on its own connection and, once the query succeeds, passes
        /// that instance to the panel's Atualizar_Grid.
        /// </summary>
        private Manutencao_OP_Sintetico myOP_Sintetico;
        private Manutencao_OP_Componentes myOP_Componentes;
        private Manutencao_OP_Apontamentos myOP_Apontamentos;
        private Manutencao_OP_Programacoes myOP_Programacoes;
        /// <summary>
        /// The single filter panel shared by the four data panels. The navigation handler assigns
        /// it to whichever of them is selected, and every refresh reads its values at the moment
        /// the refresh starts.
        /// </summary>
        private uscManutencao_OP_Filtro myFiltros;
        /// <summary>
        /// Created only in Inicializar_Componentes when the company customization is "AZ".
        /// Otherwise it stays null and no Plaquetas menu item exists.
        /// </summary>
        private uscManutencao_OP_Plaquetas myAZ_UscPlaquetas;

        /// <summary>
        /// Passed only to the Rota Geral panel's Carregar. Inicializar_Componentes fills in its
        /// default periods before the menu is built.
        /// </summary>
        private clsAtualizarGrid_EventArgs myAtualizarGrid = new clsAtualizarGrid_EventArgs();
        /// <summary>
        /// Field initializers run before the constructor body, so these panels already exist when
        /// the constructor subscribes to their events and when Inicializar_Componentes adds them to
        /// the menu.
        /// </summary>
        private uscManutencao_OP_Sintetico myUscManutencao_OP_Sintetico = new uscManutencao_OP_Sintetico();
        private uscManutencao_OP_Componentes myUscManutencao_OP_Componentes = new uscManutencao_OP_Componentes();
        private uscManutencao_OP_Apontamentos myUscManutencao_OP_Apontamentos = new uscManutencao_OP_Apontamentos();
        private uscManutencao_OP_Programacoes myUscManutencao_OP_Programacoes = new uscManutencao_OP_Programacoes();
        private uscManutencao_OP_Apontamentos_Rota_Geral myUscOP_Apontamentos_Rota_Geral = new uscManutencao_OP_Apontamentos_Rota_Geral();
        private uscManutencao_OP_Desmontagem myUscManutencao_OP_Desmontagem = new uscManutencao_OP_Desmontagem();
        private uscManutencao_OP_Funil myUscManutencao_OP_Funil = new uscManutencao_OP_Funil();
        private uscManutencao_OP_Carteira_PV myUscManutencao_OP_Carteira_PV = new uscManutencao_OP_Carteira_PV();

        public frmManutencao_OP()
        {
            InitializeComponent();

            // Raised on every menu selection, including the first one, which
            // Inicializar_Componentes makes.
            caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;

            // A panel's own refresh request carries the ID of the item to reselect. The ID is
            // converted to int and forwarded to the matching refresh method.
            myUscManutencao_OP_Sintetico.CALTARIX_Atualizar_Grid += delegate (object sender, CALTARIX_Atualizar_GridEventArgs e)
            {
                Atualizar_Dados_Sintetico(e.ID_Item_Selecionado.CALTARIX_ToInt32());
            };

            myUscManutencao_OP_Componentes.CALTARIX_Atualizar_Grid += delegate (object sender, CALTARIX_Atualizar_GridEventArgs e)
            {
                Atualizar_Dados_Componentes(e.ID_Item_Selecionado.CALTARIX_ToInt32());
            };

            // The apontamentos refresh takes no item ID, so the value in the event args is not
            // used here.
            myUscManutencao_OP_Apontamentos.CALTARIX_Atualizar_Grid += delegate (object sender, CALTARIX_Atualizar_GridEventArgs e)
            {
                Atualizar_Dados_Apontamentos();
            };

            myUscManutencao_OP_Programacoes.CALTARIX_Atualizar_Grid += delegate (object sender, CALTARIX_Atualizar_GridEventArgs e)
            {
                Atualizar_Dados_Programacoes(e.ID_Item_Selecionado.CALTARIX_ToInt32());
            };

            // CALTARIX_Limpar_Filtros runs once here, before the handler below is attached and
            // before any panel receives this filter.
            myFiltros = new uscManutencao_OP_Filtro();
            myFiltros.CALTARIX_Limpar_Filtros();
            // Refreshes only the panel currently selected in the menu, and only if it is one of
            // the four data panels. For any other selected panel, a filter change does nothing
            // here.
            myFiltros.CALTARIX_Atualizar_Grid += delegate (object sender, EventArgs e)
            {
                if (caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_OP_Sintetico)
                {
                    // The filter path has no item to reselect, so int.MinValue is passed as the ID
                    // in place of one taken from an event.
                    Atualizar_Dados_Sintetico(int.MinValue);
                }
                else if (caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_OP_Componentes)
                {
                    Atualizar_Dados_Componentes(int.MinValue);
                }
                else if (caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_OP_Apontamentos)
                {
                    Atualizar_Dados_Apontamentos();
                }
                else if (caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_OP_Programacoes)
                {
                    Atualizar_Dados_Programacoes(int.MinValue);
                }
            };

            // This call must come last. It selects the first menu item, which can reach the
            // CALTARIX_Selecionar handler, and that handler uses myFiltros. The handler is subscribed
            // above and the filter panel is created before this call.
            Inicializar_Componentes();
        }

        /// <summary>
        /// Refreshes the synthetic panel. Because it is async void, event-handler callers do not
        /// wait for it, and control returns to them at the first await. The steps run in order:
        /// busy check, connection, new business object, filter copy, background query, UI-thread
        /// update, cleanup.
        /// </summary>
        public async void Atualizar_Dados_Sintetico(int sID_Item_Selecionado)
        {
            // A request that arrives while this panel is still refreshing is dropped, not queued.
            // For example, two filter changes in quick succession produce one query, using the
            // values read when the first one started.
            if (myUscManutencao_OP_Sintetico.CALTARIX_Trabalhando)
            {
                return;
            }
            else
            {
                // Set before the first await, on the calling thread, so any call that starts
                // before the query finishes sees the flag and returns.
                myUscManutencao_OP_Sintetico.CALTARIX_Trabalhando = true;
            }

            // Declared outside the try so the finally block can still test and close it when the
            // constructor or a filter copy throws.
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);

                myOP_Sintetico = new Manutencao_OP_Sintetico(Sessao.Sessao_Atual, objConexao);

                // Filter values are copied at this point. Edits made in the filter panel while the
                // query runs do not reach this query.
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
                // Each refresh passes its own eRequisitante value when it asks the filter panel
                // for the partial-description SQL IN text.
                myOP_Sintetico.Filtros.Descricao_Parcial_SQL_In = myFiltros.Pegar_Descricao_Parcial_SQL_IN(uscManutencao_OP_Filtro.eRequisitante.Manut_Sintetico);

                // These two calculation switches come from the columns the panel is currently
                // showing, not from the filter panel.
                myOP_Sintetico.Calcular_Ultimo_Apontamento = myUscManutencao_OP_Sintetico.CALTARIX_Exibindo_Ultimo_Apontamento;
                myOP_Sintetico.Calcular_Rota_MP_Diff = myUscManutencao_OP_Sintetico.CALTARIX_Exibindo_Rota_MP_Diff;

                cts = new CancellationTokenSource();
                CancellationToken token = cts.Token;
                // The query runs on a thread-pool thread. The continuation is scheduled on the
                // synchronization context captured here, so the panel's grid is touched only on
                // the thread that started the refresh. Because the continuation task is awaited,
                // the finally block runs only after the panel has been updated or the error has
                // been handled.
                await Task.Run(() => { return myOP_Sintetico.Atualizar_Grid(token); }, token).ContinueWith((antecedent) =>
                {
                    // A null result means success. Any other value is sent to
                    // Erros.Processar_Erro, and the panel's Atualizar_Grid is not called, so the
                    // panel keeps the data it already showed.
                    if (antecedent.Result == null)
                    {
                        myUscManutencao_OP_Sintetico.Atualizar_Grid(myOP_Sintetico, sID_Item_Selecionado);
                    }
                    else
                    {
                        Erros.Processar_Erro(antecedent.Result);
                    }
                }, TaskScheduler.FromCurrentSynchronizationContext());
            }
            finally
            {
                // The connection is closed only if it is open, so a failure before or during
                // opening skips Fechar.
                if ((objConexao != null) && (objConexao.Estado_Conexao == System.Data.ConnectionState.Open))
                {
                    objConexao.Fechar();
                }

                // Cleared in finally so that an exception does not leave the panel marked busy and
                // ignoring every later refresh.
                myUscManutencao_OP_Sintetico.CALTARIX_Trabalhando = false;
            }
        }

        /// <summary>
        /// Follows the same sequence as Atualizar_Dados_Sintetico. The components query receives
        /// only the OP, order, type, position, programação, date and classification filters. It
        /// gets no product or description filters and no calculation switches.
        /// </summary>
        public async void Atualizar_Dados_Componentes(int sID_Item_Selecionado)
        {
            if (myUscManutencao_OP_Componentes.CALTARIX_Trabalhando)
            {
                return;
            }
            else
            {
                myUscManutencao_OP_Componentes.CALTARIX_Trabalhando = true;
            }

            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);

                myOP_Componentes = new Manutencao_OP_Componentes(Sessao.Sessao_Atual, objConexao);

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
                await Task.Run(() => { return myOP_Componentes.Atualizar_Grid(token); }, token).ContinueWith((antecedent) =>
                {
                    if (antecedent.Result == null)
                    {
                        // The components panel receives the new business object and the ID to
                        // reselect; int.MinValue is passed when the refresh came from the filter
                        // panel.
                        myUscManutencao_OP_Componentes.Atualizar_Grid(myOP_Componentes, sID_Item_Selecionado);
                    }
                    else
                    {
                        Erros.Processar_Erro(antecedent.Result);
                    }
                }, TaskScheduler.FromCurrentSynchronizationContext());
            }
            finally
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == System.Data.ConnectionState.Open))
                {
                    objConexao.Fechar();
                }

                myUscManutencao_OP_Componentes.CALTARIX_Trabalhando = false;
            }
        }

        /// <summary>
        /// Follows the same sequence as the synthetic refresh but has no item ID to reselect.
        /// Besides the shared filters, it also copies the apontamento date range and the
        /// Somente_Aberto_Coletor option.
        /// </summary>
        public async void Atualizar_Dados_Apontamentos()
        {
            if (myUscManutencao_OP_Apontamentos.CALTARIX_Trabalhando)
            {
                return;
            }
            else
            {
                myUscManutencao_OP_Apontamentos.CALTARIX_Trabalhando = true;
            }

            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);

                myOP_Apontamentos = new Manutencao_OP_Apontamentos(Sessao.Sessao_Atual, objConexao);

                myOP_Apontamentos.Filtros.OP = myFiltros.OP;
                myOP_Apontamentos.Filtros.Nosso_Pedido = myFiltros.Nosso_Pedido;
                myOP_Apontamentos.Filtros.Pedido_Cliente = myFiltros.Pedido_Cliente;

                myOP_Apontamentos.Filtros.Tipo_de_OP = myFiltros.Tipo_de_OP;
                myOP_Apontamentos.Filtros.Posicao = myFiltros.Posicao;
                myOP_Apontamentos.Filtros.Programacao_Exibir = myFiltros.Programacao_Exibir;
                myOP_Apontamentos.Filtros.Tipo_Data = myFiltros.Tipo_Data;
                myOP_Apontamentos.Filtros.Data_Preenchida = myFiltros.Data_Preenchida;
                myOP_Apontamentos.Filtros.Data_Inicial = myFiltros.Data_Inicial;
                myOP_Apontamentos.Filtros.Data_Final = myFiltros.Data_Final;
                myOP_Apontamentos.Filtros.Classificacao = myFiltros.Classificacao;

                myOP_Apontamentos.Filtros.Exibir_Produto = myFiltros.Exibir_Produto;
                myOP_Apontamentos.Filtros.Produto_Pai_Grade = myFiltros.Produto_Pai_Grade;
                myOP_Apontamentos.Filtros.Produto = myFiltros.Produto;
                myOP_Apontamentos.Filtros.Item_Fabricado = myFiltros.Item_Fabricado;
                myOP_Apontamentos.Filtros.Descricao_Parcial_SQL_In = myFiltros.Pegar_Descricao_Parcial_SQL_IN(uscManutencao_OP_Filtro.eRequisitante.Manut_Apontamentos);

                // These apontamento fields are set on the business object itself, not on its
                // Filtros.
                myOP_Apontamentos.Apontamento_Data_Preenchida = myFiltros.Apontamento_Data_Preenchida;
                myOP_Apontamentos.Apontamento_Data_Inicial = myFiltros.Apontamento_Data_Inicial;
                myOP_Apontamentos.Apontamento_Data_Final = myFiltros.Apontamento_Data_Final;

                myOP_Apontamentos.Somente_Aberto_Coletor = myFiltros.Somente_Aberto_Coletor;

                cts = new CancellationTokenSource();
                CancellationToken token = cts.Token;
                await Task.Run(() => { return myOP_Apontamentos.Atualizar_Grid(token); }, token).ContinueWith((antecedent) =>
                {
                    if (antecedent.Result == null)
                    {
                        // The apontamentos panel receives only the business object, because this
                        // refresh carries no item ID.
                        myUscManutencao_OP_Apontamentos.Atualizar_Grid(myOP_Apontamentos);
                    }
                    else
                    {
                        Erros.Processar_Erro(antecedent.Result);
                    }
                }, TaskScheduler.FromCurrentSynchronizationContext());
            }
            finally
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == System.Data.ConnectionState.Open))
                {
                    objConexao.Fechar();
                }

                myUscManutencao_OP_Apontamentos.CALTARIX_Trabalhando = false;
            }
        }

        /// <summary>
        /// Follows the same sequence as the synthetic refresh. It also copies the programação
        /// period type and date range, plus three calculation switches taken from the columns the
        /// programações panel is showing.
        /// </summary>
        public async void Atualizar_Dados_Programacoes(int iID_Item_Selecionado)
        {
            if (myUscManutencao_OP_Programacoes.CALTARIX_Trabalhando)
            {
                return;
            }
            else
            {
                myUscManutencao_OP_Programacoes.CALTARIX_Trabalhando = true;
            }

            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);

                myOP_Programacoes = new Manutencao_OP_Programacoes(Sessao.Sessao_Atual, objConexao);

                myOP_Programacoes.Filtros.OP = myFiltros.OP;
                myOP_Programacoes.Filtros.Nosso_Pedido = myFiltros.Nosso_Pedido;
                myOP_Programacoes.Filtros.Pedido_Cliente = myFiltros.Pedido_Cliente;

                myOP_Programacoes.Filtros.Tipo_de_OP = myFiltros.Tipo_de_OP;
                myOP_Programacoes.Filtros.Posicao = myFiltros.Posicao;
                myOP_Programacoes.Filtros.Programacao_Exibir = myFiltros.Programacao_Exibir;
                myOP_Programacoes.Filtros.Tipo_Data = myFiltros.Tipo_Data;
                myOP_Programacoes.Filtros.Data_Preenchida = myFiltros.Data_Preenchida;
                myOP_Programacoes.Filtros.Data_Inicial = myFiltros.Data_Inicial;
                myOP_Programacoes.Filtros.Data_Final = myFiltros.Data_Final;
                myOP_Programacoes.Filtros.Classificacao = myFiltros.Classificacao;

                myOP_Programacoes.Filtros.Exibir_Produto = myFiltros.Exibir_Produto;
                myOP_Programacoes.Filtros.Produto_Pai_Grade = myFiltros.Produto_Pai_Grade;
                myOP_Programacoes.Filtros.Produto = myFiltros.Produto;
                myOP_Programacoes.Filtros.Item_Fabricado = myFiltros.Item_Fabricado;
                myOP_Programacoes.Filtros.Descricao_Parcial_SQL_In = myFiltros.Pegar_Descricao_Parcial_SQL_IN(uscManutencao_OP_Filtro.eRequisitante.Manut_Programacao);

                // The programação period fields are set on the business object itself, not on its
                // Filtros.
                myOP_Programacoes.Programacao_Tipo_Periodo = myFiltros.Programacao_Tipo_Periodo;
                myOP_Programacoes.Programacao_Data_Preenchida = myFiltros.Programacao_Data_Preenchida;
                myOP_Programacoes.Programacao_Data_Inicial = myFiltros.Programacao_Data_Inicial;
                myOP_Programacoes.Programacao_Data_Final = myFiltros.Programacao_Data_Final;

                // Each switch mirrors whether the panel currently displays the matching columns,
                // so the query computes only the values that panel shows.
                myOP_Programacoes.Calcular_Custos = myUscManutencao_OP_Programacoes.CALTARIX_Exibindo_Custos;
                myOP_Programacoes.Calcular_Lote = myUscManutencao_OP_Programacoes.CALTARIX_Exibindo_Lote;
                myOP_Programacoes.Calcular_Ultimo_Apontamento = myUscManutencao_OP_Programacoes.CALTARIX_Exibindo_Ultimo_Apontamento;

                cts = new CancellationTokenSource();
                CancellationToken token = cts.Token;
                await Task.Run(() => { return myOP_Programacoes.Atualizar_Grid(token); }, token).ContinueWith((antecedent) =>
                {
                    if (antecedent.Result == null)
                    {
                        myUscManutencao_OP_Programacoes.Atualizar_Grid(myOP_Programacoes, iID_Item_Selecionado);
                    }
                    else
                    {
                        Erros.Processar_Erro(antecedent.Result);
                    }
                }, TaskScheduler.FromCurrentSynchronizationContext());
            }
            finally
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == System.Data.ConnectionState.Open))
                {
                    objConexao.Fechar();
                }

                myUscManutencao_OP_Programacoes.CALTARIX_Trabalhando = false;
            }
        }

        /// <summary>
        /// Runs on every menu selection. The apontamento and programação filter sections are each
        /// shown only while their own panel is selected, and both are hidden for any other panel.
        /// </summary>
        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            myFiltros.CALTARIX_Exibir_Filtros_Apontamento(e.Controle is uscManutencao_OP_Apontamentos);
            myFiltros.CALTARIX_Exibir_Filtros_Programacao(e.Controle is uscManutencao_OP_Programacoes);

            // Each of the four data panels gets the shared filter before Criar_Ribbon and
            // Carregar, so it already holds the filter when it loads. The other panels get no
            // filter, and Rota Geral loads with myAtualizarGrid instead. A control of any type not
            // tested here is ignored.
            if (e.Controle is uscManutencao_OP_Sintetico)
            {
                ((uscManutencao_OP_Sintetico)e.Controle).CALTARIX_Filtro = myFiltros;

                ((uscManutencao_OP_Sintetico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscManutencao_OP_Sintetico)e.Controle).Carregar();
            }
            else if (e.Controle is uscManutencao_OP_Componentes)
            {
                ((uscManutencao_OP_Componentes)e.Controle).CALTARIX_Filtro = myFiltros;

                ((uscManutencao_OP_Componentes)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscManutencao_OP_Componentes)e.Controle).Carregar();
            }
            else if (e.Controle is uscManutencao_OP_Apontamentos)
            {
                ((uscManutencao_OP_Apontamentos)e.Controle).CALTARIX_Filtro = myFiltros;

                ((uscManutencao_OP_Apontamentos)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscManutencao_OP_Apontamentos)e.Controle).Carregar();
            }
            else if (e.Controle is uscManutencao_OP_Programacoes)
            {
                ((uscManutencao_OP_Programacoes)e.Controle).CALTARIX_Filtro = myFiltros;

                ((uscManutencao_OP_Programacoes)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscManutencao_OP_Programacoes)e.Controle).Carregar();
            }
            else if (e.Controle is uscManutencao_OP_Apontamentos_Rota_Geral)
            {
                ((uscManutencao_OP_Apontamentos_Rota_Geral)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscManutencao_OP_Apontamentos_Rota_Geral)e.Controle).Carregar(myAtualizarGrid);
            }
            else if (e.Controle is uscManutencao_OP_Desmontagem)
            {
                ((uscManutencao_OP_Desmontagem)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscManutencao_OP_Desmontagem)e.Controle).Carregar();
            }
            else if (e.Controle is uscManutencao_OP_Funil)
            {
                ((uscManutencao_OP_Funil)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscManutencao_OP_Funil)e.Controle).Carregar();
            }
            else if (e.Controle is uscManutencao_OP_Carteira_PV)
            {
                ((uscManutencao_OP_Carteira_PV)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscManutencao_OP_Carteira_PV)e.Controle).Carregar();
            }
            else if (e.Controle is uscManutencao_OP_Plaquetas)
            {
                ((uscManutencao_OP_Plaquetas)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscManutencao_OP_Plaquetas)e.Controle).Carregar();
            }
        }

        /// <summary>
        /// Sets the default periods used by Rota Geral, builds the navigation menu, selects the
        /// first panel and adjusts what is visible on the form.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // The programação period defaults to the Emissao type, with both dates set to
            // DateTime.MinValue.
            myAtualizarGrid.Filtros.Programacao_Tipo_Periodo = clsAtualizarGrid_EventArgs.eTipo_Periodo.Emissao;
            myAtualizarGrid.Filtros.Programacao_Data_Inicial = DateTime.MinValue;
            myAtualizarGrid.Filtros.Programacao_Data_Final = DateTime.MinValue;

            // The default OP period is the last 30 days up to now, including the time of day. For
            // example, at 10:00 on the 31st of a month the range runs from 10:00 on the 1st to
            // 10:00 on the 31st.
            myAtualizarGrid.Filtros.OP_Data_Inicial = DateTime.Now.AddDays(-30);
            myAtualizarGrid.Filtros.OP_Data_Final = DateTime.Now;

            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo(Mensagens_Telas.frmManutencao_OP__Menu__GRP01, null);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item(Mensagens_Telas.frmManutencao_OP__Menu__GRP01_01, this.myUscManutencao_OP_Sintetico, svgImageCollection["Sintetico"].CALTARIX_GetImage(20, 20));
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item(Mensagens_Telas.frmManutencao_OP__Menu__GRP01_04, this.myUscManutencao_OP_Componentes, svgImageCollection["listbullets"].CALTARIX_GetImage(20, 20));
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item(Mensagens_Telas.frmManutencao_OP__Menu__GRP01_05, this.myUscManutencao_OP_Apontamentos, svgImageCollection["Apontamentos"].CALTARIX_GetImage(20, 20));

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item(Mensagens_Telas.frmManutencao_OP__Menu__GRP01_02, this.myUscManutencao_OP_Programacoes, svgImageCollection["Programacao"].CALTARIX_GetImage(20, 20));
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item(Mensagens_Telas.frmManutencao_OP__Menu__GRP01_03, this.myUscOP_Apontamentos_Rota_Geral, svgImageCollection["rowindex"].CALTARIX_GetImage(20, 20));

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo(Mensagens_Telas.frmManutencao_OP__Menu__GRP02, null);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item(Mensagens_Telas.frmManutencao_OP__Menu__GRP02_01, this.myUscManutencao_OP_Desmontagem, svgImageCollection["Desmontagem"].CALTARIX_GetImage(20, 20));

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo(Mensagens_Telas.frmManutencao_OP__Menu__GRP03, null);
            // The Funil item is added only for the "AZ" customization, and it is passed true in
            // place of an icon.
            if (Logon.Empresa.ID_Customizacao == "AZ")
            {
                caltarixMenu_Navegacao.CALTARIX_Adicionar_Item(Mensagens_Telas.frmManutencao_OP__Menu__GRP03_01, this.myUscManutencao_OP_Funil, true);
            }

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item(Mensagens_Telas.frmManutencao_OP__Menu__GRP03_02, this.myUscManutencao_OP_Carteira_PV, svgImageCollection["buynow"].CALTARIX_GetImage(20, 20));

            // The Plaquetas panel and its group are created only for "AZ". Their group and item
            // labels are literal text rather than Mensagens_Telas entries.
            if (Logon.Empresa.ID_Customizacao == "AZ")
            {
                myAZ_UscPlaquetas = new uscManutencao_OP_Plaquetas();
                caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Outros Painéis", null);
                caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Plaquetas", myAZ_UscPlaquetas, svgImageCollection["actions_label"].CALTARIX_GetImage(20, 20));
            }

            caltarixMenu_Navegacao.CALTARIX_EndUpdate();

            // The selection is made after CALTARIX_EndUpdate, once every item has been added, so
            // the Sintetico panel is the one open when the form first appears.
            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(this.myUscManutencao_OP_Sintetico);

            // The menu and its title are turned on only after the first selection, and the
            // designer's ribbon status bar is hidden on this form.
            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = true;
            ribbonStatusBar.Visible = false;
        }
    }
}
