/*
 * Hosts a set of purchase-order views inside a ribbon window: a dashboard, a synthetic grid, an
 * analytic grid, a pivot table for each grid, and a receipts query, all reached through a
 * navigation menu with a shared filter panel above it. When a menu item is selected, the window
 * shows or hides the filter panel, lets the view add its ribbon to the shared page, and then loads
 * the view. Refresh requests from the filter panel or from a grid go to one of two loaders. Each
 * loader copies every filter value into a new business object and runs its query on a worker
 * thread. It then fills the grid, and fills the matching pivot from the grid's data. A busy flag
 * blocks a second load of the same kind while one is running. Dispose cancels the most recent
 * load's token.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Compras.Manutencao_Pedido_Compra
{
    public class frmManutencao_Pedido_Compra : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Shared by both loaders. Each load replaces it with a new source, so Dispose can only
        /// reach the token of the most recently started load.
        /// </summary>
        CancellationTokenSource? cts;
        /// <summary>
        /// Rebuilt on every synthetic load with a new connection. The same instance is then passed
        /// to the synthetic grid.
        /// </summary>
        BriveVan.Negocios.Compras.Pedido_Compra.Manutencao_Pedidos_Compra_Sintetico myPedidos_Compra_Sintetico;
        BriveVan.Negocios.Compras.Pedido_Compra.Manutencao_Pedidos_Compra_Analitico myPedidos_Compra_Analitico;
        DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        BriveVan.Componentes.CALTARIXMenu_Navegacao caltarixMenu_Navegacao;
        DevExpress.XtraEditors.XtraUserControl xtraUserControl_Filtros;
        DevExpress.Utils.SvgImageCollection svgImageCollection;
        /// <summary>
        /// Holds the filter values that both loaders read when they start. It is placed inside the
        /// filter panel by Inicializar_Componentes.
        /// </summary>
        uscManutencao_Pedido_Compra_Filtro myFiltros = new uscManutencao_Pedido_Compra_Filtro();
        uscManutencao_Pedido_Compra_Resumo_DashboardViewer myDashboard_Resumo = new uscManutencao_Pedido_Compra_Resumo_DashboardViewer();
        /// <summary>
        /// Created once and reused. The navigation menu is given these same instances, so the
        /// refresh handler can tell which view is active by testing the selected control's type.
        /// </summary>
        uscManutencao_Pedido_Compra_Sintetico mySintetico = new uscManutencao_Pedido_Compra_Sintetico();
        uscManutencao_Pedido_Compra_Sintetico_Pivot mySintetico_Pivot = new uscManutencao_Pedido_Compra_Sintetico_Pivot();
        uscManutencao_Pedido_Compra_Analitico myAnalitico = new uscManutencao_Pedido_Compra_Analitico();
        uscManutencao_Pedido_Compra_Analitico_Pivot myAnalitico_Pivot = new uscManutencao_Pedido_Compra_Analitico_Pivot();
        uscManutencao_Pedido_Compra_Recebimentos myUscManutencao_Pedido_Compra_Recebimentos = new uscManutencao_Pedido_Compra_Recebimentos();
        System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The order matters. InitializeComponent must create the menu before handlers can attach
        /// to it. The handlers are attached before Inicializar_Componentes selects the first item,
        /// so if that selection raises CALTARIX_Selecionar, the handler is already in place.
        /// </summary>
        public frmManutencao_Pedido_Compra()
        {
            InitializeComponent();

            // Handles each of the six view types the same way: set the filter panel's visibility,
            // then add the view's ribbon, then load it. The four grid and pivot views show the
            // filters; the dashboard and receipts views hide them. Any other control type is
            // ignored.
            caltarixMenu_Navegacao.CALTARIX_Selecionar += (s, e) =>
            {
                if (e.Controle is uscManutencao_Pedido_Compra_Resumo_DashboardViewer)
                {
                    xtraUserControl_Filtros.Visible = false;
                    ((uscManutencao_Pedido_Compra_Resumo_DashboardViewer)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                    ((uscManutencao_Pedido_Compra_Resumo_DashboardViewer)e.Controle).Carregar();
                }
                else if (e.Controle is uscManutencao_Pedido_Compra_Sintetico)
                {
                    xtraUserControl_Filtros.Visible = true;
                    ((uscManutencao_Pedido_Compra_Sintetico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                    ((uscManutencao_Pedido_Compra_Sintetico)e.Controle).Carregar();
                }
                else if (e.Controle is uscManutencao_Pedido_Compra_Sintetico_Pivot)
                {
                    xtraUserControl_Filtros.Visible = true;
                    ((uscManutencao_Pedido_Compra_Sintetico_Pivot)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                    ((uscManutencao_Pedido_Compra_Sintetico_Pivot)e.Controle).Carregar();
                }
                else if (e.Controle is uscManutencao_Pedido_Compra_Analitico)
                {
                    xtraUserControl_Filtros.Visible = true;
                    ((uscManutencao_Pedido_Compra_Analitico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                    ((uscManutencao_Pedido_Compra_Analitico)e.Controle).Carregar();
                }
                else if (e.Controle is uscManutencao_Pedido_Compra_Analitico_Pivot)
                {
                    xtraUserControl_Filtros.Visible = true;
                    ((uscManutencao_Pedido_Compra_Analitico_Pivot)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                    ((uscManutencao_Pedido_Compra_Analitico_Pivot)e.Controle).Carregar();
                }
                else if (e.Controle is uscManutencao_Pedido_Compra_Recebimentos)
                {
                    xtraUserControl_Filtros.Visible = false;
                    ((uscManutencao_Pedido_Compra_Recebimentos)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                    ((uscManutencao_Pedido_Compra_Recebimentos)e.Controle).Carregar();
                }
            };

            // Sends the filter panel's refresh to the loader for the active view, with an empty
            // selected-item ID. If the dashboard or receipts view is active, neither branch
            // matches and nothing is reloaded.
            myFiltros.CALTARIX_Atualizar_Grid += (s, e) =>
            {
                if (caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_Pedido_Compra_Sintetico ||
                    caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_Pedido_Compra_Sintetico_Pivot)
                {
                    Atualizar_Dados_Sintetico(string.Empty);
                }
                else if (caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_Pedido_Compra_Analitico ||
                    caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_Pedido_Compra_Analitico_Pivot)
                {
                    Atualizar_Dados_Analitico(string.Empty);
                }
            };

            // A refresh started from the grid passes along the ID of its selected item. The loader
            // hands that ID back to the grid together with the new data.
            mySintetico.CALTARIX_Atualizar_Grid += (s, e) =>
            {
                Atualizar_Dados_Sintetico(e.ID_Item_Selecionado);
            };

            // The pivot calls the same loader as its grid, so a refresh from either one reloads
            // both.
            mySintetico_Pivot.CALTARIX_Atualizar_Grid += (s, e) =>
            {
                Atualizar_Dados_Sintetico(e.ID_Item_Selecionado);
            };

            myAnalitico.CALTARIX_Atualizar_Grid += (s, e) =>
            {
                Atualizar_Dados_Analitico(e.ID_Item_Selecionado);
            };

            myAnalitico_Pivot.CALTARIX_Atualizar_Grid += (s, e) =>
            {
                Atualizar_Dados_Analitico(e.ID_Item_Selecionado);
            };

            Inicializar_Componentes();
        }

        /// <summary>
        /// Runs once, at the end of the constructor, after the designer controls exist and the
        /// event handlers are attached.
        /// </summary>
        void Inicializar_Componentes()
        {
            // Filtros
            myFiltros.Dock = DockStyle.Fill;
            xtraUserControl_Filtros.Controls.Add(myFiltros);

            // The four grid and pivot views receive a reference to the same filter panel instance
            // that the menu handler shows and hides.
            mySintetico.CALTARIX_Painel_Filtros = xtraUserControl_Filtros;
            mySintetico_Pivot.CALTARIX_Painel_Filtros = xtraUserControl_Filtros;
            myAnalitico.CALTARIX_Painel_Filtros = xtraUserControl_Filtros;
            myAnalitico_Pivot.CALTARIX_Painel_Filtros = xtraUserControl_Filtros;

            // BeginUpdate and EndUpdate wrap the whole batch of menu additions. Three groups are
            // added, and each item is listed after the group added just before it.
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Visualizações");
            // Looks up the dashboard and receipts icons in the SVG collection by key. These keys
            // must match the names registered in InitializeComponent.
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Resumo", myDashboard_Resumo, svgImageCollection["piepoints"].CALTARIX_GetImage(16, 16));
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", mySintetico, CALTARIX.Resources.Icones_16.Tabela_Sintetico);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Analítico", myAnalitico, CALTARIX.Resources.Icones_16.Tabela_Analitico);

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Tabelas Dinâmicas");
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Tabela Sintética", mySintetico_Pivot, CALTARIX.Resources.Icones_16.PivotTable);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Tabela Analítica", myAnalitico_Pivot, CALTARIX.Resources.Icones_16.PivotTable);

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Consultas");
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Recebimentos", myUscManutencao_Pedido_Compra_Recebimentos, svgImageCollection["switchtimescalesto"].CALTARIX_GetImage(16, 16));

            caltarixMenu_Navegacao.CALTARIX_EndUpdate();
            // Sintético is selected only after EndUpdate, so the menu is complete when the first
            // view loads.
            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(mySintetico);
            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;
            ribbonStatusBar.Visible = false;
        }

        /// <summary>
        /// Declared async void, so the event handlers that call it do not wait for it to finish.
        /// The grid and its pivot share one pass: one query, then the grid is filled, then the
        /// pivot is filled.
        /// </summary>
        public async void Atualizar_Dados_Sintetico(string? sID_Item_Selecionado)
        {
            // Acts as a reentry guard. Both flags are set and cleared together here, so checking
            // the grid's flag is enough. A refresh that arrives during a load is dropped, not
            // queued.
            if (mySintetico.CALTARIX_Trabalhando) return;
            mySintetico.CALTARIX_Trabalhando = true;
            mySintetico_Pivot.CALTARIX_Trabalhando = true;

            // Declared outside the try so that the finally block can close the connection on every
            // path.
            CALTARIX.ConexaoSqlClient? objConexao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                myPedidos_Compra_Sintetico = new BriveVan.Negocios.Compras.Pedido_Compra.Manutencao_Pedidos_Compra_Sintetico(Util.Sessao.Sessao_Atual, objConexao);

                // Filter values are copied at the moment the load starts. Changes made in the
                // filter panel while the query runs do not affect this load.
                myPedidos_Compra_Sintetico.Filtros.Filial = myFiltros.Filial;
                myPedidos_Compra_Sintetico.Filtros.Fornecedores_SQL_IN = myFiltros.Fornecedores_SQL_IN;
                myPedidos_Compra_Sintetico.Filtros.Produto = myFiltros.Produto;
                myPedidos_Compra_Sintetico.Filtros.Obs_Item_Uso_Venda = myFiltros.Obs_Item_Uso_Venda;
                myPedidos_Compra_Sintetico.Filtros.Obs_Item_Uso_Estoque = myFiltros.Obs_Item_Uso_Estoque;
                myPedidos_Compra_Sintetico.Filtros.Obs_Item_Uso_Interno = myFiltros.Obs_Item_Uso_Interno;
                myPedidos_Compra_Sintetico.Filtros.ID_Cotacao = myFiltros.ID_Cotacao;
                myPedidos_Compra_Sintetico.Filtros.Solicitacao_Cotacao = myFiltros.Solicitacao_Cotacao;
                myPedidos_Compra_Sintetico.Filtros.Tipo_Data = myFiltros.Tipo_Data;
                myPedidos_Compra_Sintetico.Filtros.Data_Preenchida = myFiltros.Data_Preenchida;
                myPedidos_Compra_Sintetico.Filtros.Data_Inicial = myFiltros.Data_Inicial;
                myPedidos_Compra_Sintetico.Filtros.Data_Final = myFiltros.Data_Final;
                myPedidos_Compra_Sintetico.Filtros.Data_Criacao_Preenchida = myFiltros.Data_Criacao_Preenchida;
                myPedidos_Compra_Sintetico.Filtros.Data_Criacao_Inicial = myFiltros.Data_Criacao_Inicial;
                myPedidos_Compra_Sintetico.Filtros.Data_Criacao_Final = myFiltros.Data_Criacao_Final;
                myPedidos_Compra_Sintetico.Filtros.Pedido = myFiltros.Pedido;
                myPedidos_Compra_Sintetico.Filtros.Apenas_Itens_Pendentes_ou_Entregues_Parcialmente = myFiltros.Apenas_Itens_Pendentes_ou_Entregues_Parcialmente;
                myPedidos_Compra_Sintetico.Filtros.Apenas_Itens_Totalmente_Entregues = myFiltros.Apenas_Itens_Totalmente_Entregues;
                myPedidos_Compra_Sintetico.Filtros.Apenas_Itens_Totalmente_Pendentes = myFiltros.Apenas_Itens_Totalmente_Pendentes;
                myPedidos_Compra_Sintetico.Filtros.Apenas_Origem_Nacional = myFiltros.Apenas_Origem_Nacional;
                myPedidos_Compra_Sintetico.Filtros.Apenas_Origem_Importado = myFiltros.Apenas_Origem_Importado;
                myPedidos_Compra_Sintetico.Filtros.Documento_Atendido = myFiltros.Documento_Atendido;
                myPedidos_Compra_Sintetico.Filtros.Tipo_Confirmacao = myFiltros.Tipo_Confirmacao;
                myPedidos_Compra_Sintetico.Filtros.Nota_Entrada = myFiltros.Nota_Entrada;
                myPedidos_Compra_Sintetico.Filtros.Apenas_Aprovacao_Aguardando = myFiltros.Apenas_Aprovacao_Aguardando;
                myPedidos_Compra_Sintetico.Filtros.Apenas_Aprovacao_Aprovados = myFiltros.Apenas_Aprovacao_Aprovados;
                myPedidos_Compra_Sintetico.Filtros.Apenas_Aprovacao_Rejeitados = myFiltros.Apenas_Aprovacao_Rejeitados;
                myPedidos_Compra_Sintetico.Filtros.Exibir_Consumo = myFiltros.Exibir_Consumo;
                myPedidos_Compra_Sintetico.Filtros.Descricao_Parcial = myFiltros.Descricao_Parcial;
                myPedidos_Compra_Sintetico.Filtros.Tipo_de_Pedido = myFiltros.Tipo_de_Pedido;
                myPedidos_Compra_Sintetico.Filtros.Comprador = myFiltros.Comprador;

                // A new token source is created for each call and stored in cts, so Dispose can
                // cancel this load.
                cts = new CancellationTokenSource();
                CancellationToken token = cts.Token;

                // The query runs on the thread pool and returns any error as a value instead of
                // throwing it; null means success. If the token is already cancelled before the
                // task starts, the await throws OperationCanceledException, which is caught below.
                Exception? ex = await Task.Run(() => myPedidos_Compra_Sintetico.Atualizar_Grid(token), token);
                // The await resumes on the UI thread. If the form was closed during the query, the
                // method returns without touching any controls, and the finally block still runs.
                if (IsDisposed) return;
                if (ex == null)
                {
                    mySintetico.Atualizar_Grid(myPedidos_Compra_Sintetico, sID_Item_Selecionado);
                    // The pivot is filled from the grid view's data set, not from the business
                    // object. The grid must therefore be filled first, or the pivot would show the
                    // previous data.
                    mySintetico_Pivot.Atualizar_Grid(mySintetico.GridView_Sintetico.CALTARIX_Pegar_DataSet(), mySintetico.GridView_Sintetico);
                }
                else if (ex != null)
                {
                    // A query error is handed to the shared error handler. The flags are still
                    // cleared in the finally block.
                    Util.Erros.Processar_Erro(ex);
                }
            }
            catch (OperationCanceledException)
            {
            }
            finally
            {
                // The connection is closed only if it is still open. The flags are cleared on
                // every path, so a failure or cancellation does not leave both views locked.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
                mySintetico.CALTARIX_Trabalhando = false;
                mySintetico_Pivot.CALTARIX_Trabalhando = false;
            }
        }

        /// <summary>
        /// Follows the same steps as Atualizar_Dados_Sintetico, using the analytic views and
        /// business object. Any filter added to one loader has to be copied into the other by hand.
        /// </summary>
        public async void Atualizar_Dados_Analitico(string? sID_Item_Selecionado)
        {
            // The analytic grid's flag guards both analytic views. It is independent of the
            // synthetic flag, so one load of each kind can run at the same time.
            if (myAnalitico.CALTARIX_Trabalhando) return;
            myAnalitico.CALTARIX_Trabalhando = true;
            myAnalitico_Pivot.CALTARIX_Trabalhando = true;

            CALTARIX.ConexaoSqlClient? objConexao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                myPedidos_Compra_Analitico = new BriveVan.Negocios.Compras.Pedido_Compra.Manutencao_Pedidos_Compra_Analitico(Util.Sessao.Sessao_Atual, objConexao);

                myPedidos_Compra_Analitico.Filtros.Filial = myFiltros.Filial;
                myPedidos_Compra_Analitico.Filtros.Fornecedores_SQL_IN = myFiltros.Fornecedores_SQL_IN;
                myPedidos_Compra_Analitico.Filtros.Produto = myFiltros.Produto;
                myPedidos_Compra_Analitico.Filtros.Obs_Item_Uso_Venda = myFiltros.Obs_Item_Uso_Venda;
                myPedidos_Compra_Analitico.Filtros.Obs_Item_Uso_Estoque = myFiltros.Obs_Item_Uso_Estoque;
                myPedidos_Compra_Analitico.Filtros.Obs_Item_Uso_Interno = myFiltros.Obs_Item_Uso_Interno;
                myPedidos_Compra_Analitico.Filtros.ID_Cotacao = myFiltros.ID_Cotacao;
                myPedidos_Compra_Analitico.Filtros.Solicitacao_Cotacao = myFiltros.Solicitacao_Cotacao;
                myPedidos_Compra_Analitico.Filtros.Tipo_Data = myFiltros.Tipo_Data;
                myPedidos_Compra_Analitico.Filtros.Data_Preenchida = myFiltros.Data_Preenchida;
                myPedidos_Compra_Analitico.Filtros.Data_Inicial = myFiltros.Data_Inicial;
                myPedidos_Compra_Analitico.Filtros.Data_Final = myFiltros.Data_Final;
                myPedidos_Compra_Analitico.Filtros.Data_Criacao_Preenchida = myFiltros.Data_Criacao_Preenchida;
                myPedidos_Compra_Analitico.Filtros.Data_Criacao_Inicial = myFiltros.Data_Criacao_Inicial;
                myPedidos_Compra_Analitico.Filtros.Data_Criacao_Final = myFiltros.Data_Criacao_Final;
                myPedidos_Compra_Analitico.Filtros.Pedido = myFiltros.Pedido;
                myPedidos_Compra_Analitico.Filtros.Apenas_Itens_Pendentes_ou_Entregues_Parcialmente = myFiltros.Apenas_Itens_Pendentes_ou_Entregues_Parcialmente;
                myPedidos_Compra_Analitico.Filtros.Apenas_Itens_Totalmente_Entregues = myFiltros.Apenas_Itens_Totalmente_Entregues;
                myPedidos_Compra_Analitico.Filtros.Apenas_Itens_Totalmente_Pendentes = myFiltros.Apenas_Itens_Totalmente_Pendentes;
                myPedidos_Compra_Analitico.Filtros.Apenas_Origem_Nacional = myFiltros.Apenas_Origem_Nacional;
                myPedidos_Compra_Analitico.Filtros.Apenas_Origem_Importado = myFiltros.Apenas_Origem_Importado;
                myPedidos_Compra_Analitico.Filtros.Documento_Atendido = myFiltros.Documento_Atendido;
                myPedidos_Compra_Analitico.Filtros.Tipo_Confirmacao = myFiltros.Tipo_Confirmacao;
                myPedidos_Compra_Analitico.Filtros.Nota_Entrada = myFiltros.Nota_Entrada;
                myPedidos_Compra_Analitico.Filtros.Apenas_Aprovacao_Aguardando = myFiltros.Apenas_Aprovacao_Aguardando;
                myPedidos_Compra_Analitico.Filtros.Apenas_Aprovacao_Aprovados = myFiltros.Apenas_Aprovacao_Aprovados;
                myPedidos_Compra_Analitico.Filtros.Apenas_Aprovacao_Rejeitados = myFiltros.Apenas_Aprovacao_Rejeitados;
                myPedidos_Compra_Analitico.Filtros.Exibir_Consumo = myFiltros.Exibir_Consumo;
                myPedidos_Compra_Analitico.Filtros.Descricao_Parcial = myFiltros.Descricao_Parcial;
                myPedidos_Compra_Analitico.Filtros.Tipo_de_Pedido = myFiltros.Tipo_de_Pedido;
                myPedidos_Compra_Analitico.Filtros.Comprador = myFiltros.Comprador;

                cts = new CancellationTokenSource();
                CancellationToken token = cts.Token;

                Exception? ex = await Task.Run(() => myPedidos_Compra_Analitico.Atualizar_Grid(token), token);
                // This return skips filling the grids on a closed form. The connection is still
                // closed in the finally block.
                if (IsDisposed) return;
                if (ex == null)
                {
                    myAnalitico.Atualizar_Grid(myPedidos_Compra_Analitico, sID_Item_Selecionado);
                    // The pivot reads the analytic grid's data right after the grid is filled.
                    myAnalitico_Pivot.Atualizar_Grid(myAnalitico.GridView_Analitico.CALTARIX_Pegar_DataSet(), myAnalitico.GridView_Analitico);
                }
                else if (ex != null)
                {
                    Util.Erros.Processar_Erro(ex);
                }
            }
            catch (OperationCanceledException)
            {
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
                myAnalitico.CALTARIX_Trabalhando = false;
                myAnalitico_Pivot.CALTARIX_Trabalhando = false;
            }
        }

        /// <summary>
        /// The token of the latest load is cancelled before the designer components are disposed. A
        /// query still running sees the cancellation through the token it was given, and its
        /// continuation is stopped by the IsDisposed check.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing) cts?.Cancel();
            if (disposing && components != null)
            {
                // The components container owns the SVG image collection created in
                // InitializeComponent.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The controls are docked in the reverse of the order they are added:
        /// the ribbon is placed at the top, the status bar at the bottom, the filter panel below
        /// the ribbon, and the navigation menu fills the remaining space.
        /// </summary>
        void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            caltarixMenu_Navegacao = new BriveVan.Componentes.CALTARIXMenu_Navegacao();
            xtraUserControl_Filtros = new DevExpress.XtraEditors.XtraUserControl();
            svgImageCollection = new DevExpress.Utils.SvgImageCollection(components);
            ((System.ComponentModel.ISupportInitialize)ribbon).BeginInit();
            ((System.ComponentModel.ISupportInitialize)svgImageCollection).BeginInit();
            SuspendLayout();

            // ribbon
            ribbon.ExpandCollapseItem.Id = 0;
            ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbon.ExpandCollapseItem });
            ribbon.Location = new System.Drawing.Point(0, 0);
            ribbon.MaxItemId = 1;
            ribbon.Name = "ribbon";
            ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage_Principal });
            ribbon.Size = new System.Drawing.Size(1086, 158);
            ribbon.StatusBar = ribbonStatusBar;

            // ribbonPage_Principal
            ribbonPage_Principal.Name = "ribbonPage_Principal";
            ribbonPage_Principal.Text = "Principal";

            // ribbonStatusBar
            ribbonStatusBar.Location = new System.Drawing.Point(0, 740);
            ribbonStatusBar.Name = "ribbonStatusBar";
            ribbonStatusBar.Ribbon = ribbon;
            ribbonStatusBar.Size = new System.Drawing.Size(1086, 24);

            // caltarixMenu_Navegacao
            caltarixMenu_Navegacao.Dock = DockStyle.Fill;
            caltarixMenu_Navegacao.Location = new System.Drawing.Point(0, 333);
            caltarixMenu_Navegacao.Name = "caltarixMenu_Navegacao";
            caltarixMenu_Navegacao.Size = new System.Drawing.Size(1086, 407);
            caltarixMenu_Navegacao.TabIndex = 8;

            // xtraUserControl_Filtros
            xtraUserControl_Filtros.Dock = DockStyle.Top;
            xtraUserControl_Filtros.Location = new System.Drawing.Point(0, 158);
            xtraUserControl_Filtros.Name = "xtraUserControl_Filtros";
            xtraUserControl_Filtros.Size = new System.Drawing.Size(1086, 175);
            xtraUserControl_Filtros.TabIndex = 12;

            // svgImageCollection
            svgImageCollection.Add("piepoints", "image://svgimages/dashboards/piepoints.svg");
            svgImageCollection.Add("switchtimescalesto", "image://svgimages/scheduling/switchtimescalesto.svg");

            // frmManutencao_Pedido_Compra
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1086, 764);
            Controls.Add(caltarixMenu_Navegacao);
            Controls.Add(xtraUserControl_Filtros);
            Controls.Add(ribbonStatusBar);
            Controls.Add(ribbon);
            Name = "frmManutencao_Pedido_Compra";
            Ribbon = ribbon;
            StatusBar = ribbonStatusBar;
            Text = "Manutenção de Pedidos de Compra";
            ((System.ComponentModel.ISupportInitialize)ribbon).EndInit();
            ((System.ComponentModel.ISupportInitialize)svgImageCollection).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
