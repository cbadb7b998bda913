/*
 * Shows the service-order maintenance screen: a shared filter panel on top and a navigation menu
 * that switches between a summary grid view and a pivot view of the same data. Changing the
 * filters, or a refresh request from the summary view, goes to Atualizar_Dados_Sintetico. It
 * copies the filter values into a new business object, runs that object's query on a worker
 * thread, and then fills the summary grid and, from that grid's data, the pivot. The views'
 * CALTARIX_Trabalhando flags stop a second refresh from starting while one is running. Printing
 * takes a separate path that only builds the stored procedure for the report.
 */
namespace BriveVan.Servicos.Manutencao_Ordem_Servico
{
    using CALTARIX;
    using BriveVan.Componentes;
    using BriveVan.Componentes.Extensoes;
    using BriveVan.Componentes.Util;
    using BriveVan.Objetos;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraEditors;
    using System;
    using System.Data;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using CALTARIXResources = CALTARIX.Resources;

    public partial class frmManutencao_Ordem_Servico : RibbonForm
    {
        /// <summary>
        /// Holds the cancellation source of the latest refresh; each call to
        /// Atualizar_Dados_Sintetico creates a new one and passes its token to both Task.Run and
        /// the business query.
        /// </summary>
        private CancellationTokenSource cts = null;
        /// <summary>
        /// Business object of the most recent refresh or print; it is rebuilt on every call, so it
        /// always carries the filter values read at that moment.
        /// </summary>
        private Negocios.Servicos.Ordem_Servico.Manutencao_Ordem_Servico_Sintetico myOrdem_Servico_Sintetico;
        private uscManutencao_Ordem_Servico_Sintetico mySintetico = null;
        /// <summary>
        /// Created when the fields are initialized, so it exists before the constructor body runs.
        /// </summary>
        private uscManutencao_Ordem_Servico_Filtro myFiltros = new uscManutencao_Ordem_Servico_Filtro();

        private uscManutencao_Ordem_Servico_Sintetico_Pivot mySintetico_Pivot = new uscManutencao_Ordem_Servico_Sintetico_Pivot();

        #region Construtor

        /// <summary>
        /// Construtor da classe frmManutencao_Ordem_Servico
        /// </summary>
        public frmManutencao_Ordem_Servico()
        {
            InitializeComponent();
            // Built here rather than as a field initializer because it receives this form.
            mySintetico = new uscManutencao_Ordem_Servico_Sintetico(this);

            #region Eventos

            // When the menu switches views, the chosen view builds its own ribbon buttons in the
            // shared page; the summary view also loads itself, while the pivot gets its data only
            // through the summary refresh.
            caltarixMenu_Navegacao.CALTARIX_Selecionar += (s, e) =>
                {
                    if (e.Controle is uscManutencao_Ordem_Servico_Sintetico)
                    {
                        ((uscManutencao_Ordem_Servico_Sintetico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                        ((uscManutencao_Ordem_Servico_Sintetico)e.Controle).Carregar();
                    }

                    if (e.Controle is uscManutencao_Ordem_Servico_Sintetico_Pivot)
                    {
                        ((uscManutencao_Ordem_Servico_Sintetico_Pivot)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                    }
                };

            myFiltros.CALTARIX_Atualizar_Grid += (s, e) =>
                {
                    // Filter changes trigger a refresh only while one of the two order views is
                    // shown.
                    if (caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_Ordem_Servico_Sintetico || caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_Ordem_Servico_Sintetico_Pivot)
                    {
                        // Passes an empty ID because a filter change has no selected row to
                        // refocus.
                        Atualizar_Dados_Sintetico(String.Empty);
                    }
                };

            #endregion

            // A refresh asked for by the summary grid passes along the selected row's ID so that
            // row can be focused again after reloading.
            mySintetico.CALTARIX_Atualizar_Grid += (s, e) => Atualizar_Dados_Sintetico(e.ID_Item_Selecionado);

            // A print request in procedure mode goes to Atualizar_Dados_Crystal, which fills the
            // report's parameters.
            mySintetico.CALTARIX_Imprimir_Modo_Procedure += (s, e) => Atualizar_Dados_Crystal(e);

            // Runs after the handlers above are attached, so they are already in place when
            // Inicializar_Componentes selects mySintetico.
            Inicializar_Componentes();
        }

        #endregion

        #region Inicializar componentes

        /// <summary>
        /// Inicializa os componentes e controles necessários
        /// para que o módulo seja exibido corretamente
        /// </summary>
        private void Inicializar_Componentes()
        {
            #region Menu de Navegação

            myFiltros.Dock = DockStyle.Fill;
            xtraUserControl_Filtros.Controls.Add(myFiltros);

            // Both views are given the same filter panel.
            mySintetico.CALTARIX_Painel_Filtros = xtraUserControl_Filtros;
            mySintetico_Pivot.CALTARIX_Painel_Filtros = xtraUserControl_Filtros;

            // The groups and items are added between CALTARIX_BeginUpdate and CALTARIX_EndUpdate.
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Visualizações");

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", mySintetico, CALTARIXResources.Icones_16.Tabela_Sintetico);
            
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Tabelas Dinâmicas");

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Tabela Sintética", mySintetico_Pivot, CALTARIXResources.Icones_16.PivotTable);

            caltarixMenu_Navegacao.CALTARIX_EndUpdate();

            // Makes the summary view the one shown first.
            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(mySintetico);

            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;

            ribbonStatusBar.Visible = false;

            #endregion
        }

        #endregion

        /// <summary>
        /// Copies each filter field from myFiltros onto the given object's Filtros. Both the
        /// refresh path and the print path call it, so a new filter has to be added here to affect
        /// both the grid and the report.
        /// </summary>
        private void _Alreraizar_Filtro(Negocios.Servicos.Ordem_Servico.Manutencao_Ordem_Servico_Sintetico myOrdem_Servico_Sintetico)
        {
            myOrdem_Servico_Sintetico.Filtros.Filial = myFiltros.Filial;

            myOrdem_Servico_Sintetico.Filtros.Data_Abertura_Inicio = myFiltros.Data_Abertura_Inicio;
            myOrdem_Servico_Sintetico.Filtros.Data_Abertura_Fim = myFiltros.Data_Abertura_Fim;

            myOrdem_Servico_Sintetico.Filtros.Data_Encerramento_Inicio = myFiltros.Data_Encerramento_Inicio;
            myOrdem_Servico_Sintetico.Filtros.Data_Encerramento_Fim = myFiltros.Data_Encerramento_Fim;

            myOrdem_Servico_Sintetico.Filtros.Nao_Exibir_OS_Encerrada = myFiltros.Nao_Exibir_OS_Encerrada;

            myOrdem_Servico_Sintetico.Filtros.Tipo_de_OS = myFiltros.Tipo_OS;
            myOrdem_Servico_Sintetico.Filtros.Status_de_OS = myFiltros.Status_OS;

            myOrdem_Servico_Sintetico.Filtros.Produto_Objeto_OS = myFiltros.Produto;

            myOrdem_Servico_Sintetico.Filtros.Numero_Serie = myFiltros.Numero_Serie;
            myOrdem_Servico_Sintetico.Filtros.Numero_Lote = myFiltros.Lote;

            myOrdem_Servico_Sintetico.Filtros.Cliente = myFiltros.Cliente;
            myOrdem_Servico_Sintetico.Filtros.Cliente_Nome_Parcial = myFiltros.Cliente_Nome_Parcial;

            myOrdem_Servico_Sintetico.Filtros.Documento = myFiltros.Documento;
        }

        /// <summary>
        /// Builds a new business object from the session alone, with no connection, applies the
        /// filters, and hands its stored procedure to the report as a parameter; no query is run
        /// here.
        /// </summary>
        private void Atualizar_Dados_Crystal(Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT.CALTARIXImprimirEventArgs e)
        {
            Util.Trabalho.Iniciar();

            myOrdem_Servico_Sintetico = new Negocios.Servicos.Ordem_Servico.Manutencao_Ordem_Servico_Sintetico(Util.Sessao.Sessao_Atual);

            _Alreraizar_Filtro(myOrdem_Servico_Sintetico);

            Stored_Procedure objProcedure = myOrdem_Servico_Sintetico.Pegar_Procedure();
            e.caltarixCrystalReports.CALTARIX_Adicionar_Parametro(objProcedure);
        }

        #region Atualizar Dados do Sintético

        /// <summary>
        /// Atualiza os dados do sintético,
        /// de acordo com os dados preenchidos
        /// nos campos de filtro
        /// </summary>
        /// <param name="sID_Item_Selecionado">ID do item que estava selecionando no sintético e, portanto, deve ser focado após
        /// recarregamento</param>
        public async void Atualizar_Dados_Sintetico(string sID_Item_Selecionado)
        {
            // Only the summary view's flag is checked, though both flags are set; a call made
            // while a refresh is running returns at once and is dropped, not queued.
            if (mySintetico.CALTARIX_Trabalhando)
                return;

            mySintetico.CALTARIX_Trabalhando = true;
            mySintetico_Pivot.CALTARIX_Trabalhando = true;

            ConexaoSqlClient objConexao = null;
            
            try
            {
                // A new connection is created for each refresh and passed into the business
                // object.
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                myOrdem_Servico_Sintetico = new Negocios.Servicos.Ordem_Servico.Manutencao_Ordem_Servico_Sintetico(Util.Sessao.Sessao_Atual, objConexao);

                _Alreraizar_Filtro(myOrdem_Servico_Sintetico);

                cts = new CancellationTokenSource();

                CancellationToken token = cts.Token;

                // The query runs on the thread pool; Atualizar_Grid reports a failure by returning
                // an Exception rather than throwing it.
                Exception ex = await Task.Run(() =>
                    {
                        return myOrdem_Servico_Sintetico.Atualizar_Grid(token);
                    }, token);

                if (ex == null)
                {
                    mySintetico.Atualizar_Grid(myOrdem_Servico_Sintetico, sID_Item_Selecionado);

                    // The pivot reads the summary grid's dataset and view, so it must be filled
                    // after the summary grid.
                    mySintetico_Pivot.Atualizar_Grid(mySintetico.GridView_Sintetico.CALTARIX_Pegar_DataSet(), mySintetico.GridView_Sintetico);
                }
                else
                {
                    // On failure neither grid is updated and the error goes to the shared error
                    // handler.
                    Util.Erros.Processar_Erro(ex);
                }
            }
            finally
            {
                // The connection is closed only if it is still open. The flags are cleared even
                // when an exception escapes; otherwise every later refresh would stop at the guard
                // at the top.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();

                mySintetico.CALTARIX_Trabalhando = false;
                mySintetico_Pivot.CALTARIX_Trabalhando = false;
            }
        }

        #endregion
    }
}
