/*
 * Hosts four views of third-party fiscal notes (a summary grid, a detail grid and a pivot table
 * for each) in a navigation menu, with one shared filter control docked in a panel above them.
 * Picking a view in the menu shows the filter panel, builds that view's ribbon on the Principal
 * page and calls its Carregar. Refresh requests from the filters or from a view go to one of two
 * loaders: Atualizar_Dados_Sintetico serves the summary grid and its pivot, and
 * Atualizar_Dados_Analitico serves the detail pair. Each loader copies the current filters into a
 * new business object and queries on a worker thread. It then fills the grid, and then fills the
 * pivot from the grid's data, so each pivot always shows the rows its grid just received.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars.Ribbon;
using BriveVan.Componentes.Extensoes;
using CALTARIX.Resources;
using CALTARIX.Database;
using BriveVan.Objetos;
using BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Drawing;
using CALTARIX.WSUTIL;
using System.Drawing.Printing;
using BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Validacao;
using System.Threading;
using System.Threading.Tasks;
using CALTARIX.Exceptions;
using CALTARIX.Winforms.Formularios.Direto;
using BriveVan.Componentes;
using BriveVan.Objetos.Fiscal;
using CALTARIX.Winforms.Facilitadores;
using CALTARIX.Bancario;

namespace BriveVan.Fiscal.Manutencao_Nota_Terceiros
{
    public partial class frmManutencao_Nota_Terceiros : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// The one filter instance read by both loaders, so summary and detail views always query
        /// with the same filter values.
        /// </summary>
        private uscManutencao_Nota_Terceiros_Filtro myFiltros = new uscManutencao_Nota_Terceiros_Filtro();
        private uscManutencao_Nota_Terceiros_Resumo_DashboardViewer myDashboard_Resumo = new uscManutencao_Nota_Terceiros_Resumo_DashboardViewer();
        private uscManutencao_Nota_Terceiros_Sintetico_Pivot mySintetico_Pivot = new uscManutencao_Nota_Terceiros_Sintetico_Pivot();
        private uscManutencao_Nota_Terceiros_Analitico_Pivot myAnalitico_Pivot = new uscManutencao_Nota_Terceiros_Analitico_Pivot();

        /// <summary>
        /// Replaced with a new source at the start of every load.
        /// </summary>
        private CancellationTokenSource cts;
        /// <summary>
        /// Latest summary query object; it is rebuilt on each summary load and handed to
        /// mySintetico.
        /// </summary>
        private Manutencao_Nota_Terceiros_Sintetico myNota_Terceiros_Sintetico;
        private Manutencao_Nota_Terceiros_Analitico myNota_Terceiros_Analitico;

        /// <summary>
        /// Assigned in the constructor rather than inline because these views take the form itself
        /// as a constructor argument.
        /// </summary>
        private uscManutencao_Nota_Terceiros_Sintetico mySintetico;
        private uscManutencao_Nota_Terceiros_Analitico myAnalitico;

        /// <summary>
        /// InitializeComponent must run first so the designer's menu, panel and ribbon page exist
        /// before handlers and items refer to them; all handlers are attached before
        /// Inicializar_Componentes selects the first view.
        /// </summary>
        public frmManutencao_Nota_Terceiros()
        {
            InitializeComponent();

            mySintetico = new uscManutencao_Nota_Terceiros_Sintetico(this);
            myAnalitico = new uscManutencao_Nota_Terceiros_Analitico(this);

            // Chooses a branch by the runtime type of the selected control; a control matching
            // none of the listed types gets no ribbon, no Carregar call and no change to the
            // filter panel.
            caltarixMenu_Navegacao.CALTARIX_Selecionar += (s, e) =>
            {
                // The dashboard branch is the only one that hides the filter panel; every grid and
                // pivot branch shows it.
                if (e.Controle is uscManutencao_Nota_Terceiros_Resumo_DashboardViewer)
                {
                    xtraUserControl_Filtros.Visible = false;
                    ((uscManutencao_Nota_Terceiros_Resumo_DashboardViewer)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                    ((uscManutencao_Nota_Terceiros_Resumo_DashboardViewer)e.Controle).Carregar();
                }
                else if (e.Controle is uscManutencao_Nota_Terceiros_Sintetico)
                {
                    xtraUserControl_Filtros.Visible = true;
                    ((uscManutencao_Nota_Terceiros_Sintetico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                    ((uscManutencao_Nota_Terceiros_Sintetico)e.Controle).Carregar();
                }
                else if (e.Controle is uscManutencao_Nota_Terceiros_Sintetico_Pivot)
                {
                    xtraUserControl_Filtros.Visible = true;
                    ((uscManutencao_Nota_Terceiros_Sintetico_Pivot)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                    ((uscManutencao_Nota_Terceiros_Sintetico_Pivot)e.Controle).Carregar();
                }
                else if (e.Controle is uscManutencao_Nota_Terceiros_Analitico)
                {
                    xtraUserControl_Filtros.Visible = true;
                    ((uscManutencao_Nota_Terceiros_Analitico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                    ((uscManutencao_Nota_Terceiros_Analitico)e.Controle).Carregar();
                }
                else if (e.Controle is uscManutencao_Nota_Terceiros_Analitico_Pivot)
                {
                    xtraUserControl_Filtros.Visible = true;
                    ((uscManutencao_Nota_Terceiros_Analitico_Pivot)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                    ((uscManutencao_Nota_Terceiros_Analitico_Pivot)e.Controle).Carregar();
                }
            };

            // Grid and pivot share a loader, so the selected view only decides which family
            // reloads; for example, with the detail pivot selected a filter refresh runs
            // Atualizar_Dados_Analitico with an empty row id.
            myFiltros.CALTARIX_Atualizar_Grid += async (s, e) =>
            {
                if (caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_Nota_Terceiros_Sintetico || caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_Nota_Terceiros_Sintetico_Pivot)
                {
                    await Atualizar_Dados_Sintetico(string.Empty);
                }
                else if (caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_Nota_Terceiros_Analitico || caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_Nota_Terceiros_Analitico_Pivot)
                {
                    await Atualizar_Dados_Analitico(string.Empty);
                }
            };

            // Unlike the filter refresh, a view's own refresh forwards the row id carried by its
            // event into the grid update.
            mySintetico.CALTARIX_Atualizar_Grid += async (s, e) =>
            {
                await Atualizar_Dados_Sintetico(e.ID_Item_Selecionado);
            };

            // The summary pivot triggers the summary load.
            mySintetico_Pivot.CALTARIX_Atualizar_Grid += async (s, e) =>
            {
                await Atualizar_Dados_Sintetico(e.ID_Item_Selecionado);
            };

            // The detail grid and detail pivot both route to the same loader, so either one
            // reloads both.
            myAnalitico.CALTARIX_Atualizar_Grid += async (s, e) =>
            {
                await Atualizar_Dados_Analitico(e.ID_Item_Selecionado);
            };

            myAnalitico_Pivot.CALTARIX_Atualizar_Grid += async (s, e) =>
            {
                await Atualizar_Dados_Analitico(e.ID_Item_Selecionado);
            };

            Inicializar_Componentes();
        }

        /// <summary>
        /// Puts the filter control into the designer panel and gives that panel to each grid and
        /// pivot view, then fills the menu. Two groups are added, each with two items, and the
        /// summary grid is selected last.
        /// </summary>
        private void Inicializar_Componentes()
        {
            myFiltros.Dock = System.Windows.Forms.DockStyle.Fill;
            xtraUserControl_Filtros.Controls.Add(myFiltros);

            mySintetico.CALTARIX_Painel_Filtros = xtraUserControl_Filtros;
            mySintetico_Pivot.CALTARIX_Painel_Filtros = xtraUserControl_Filtros;
            myAnalitico.CALTARIX_Painel_Filtros = xtraUserControl_Filtros;
            myAnalitico_Pivot.CALTARIX_Painel_Filtros = xtraUserControl_Filtros;

            // Items and groups are added between this call and CALTARIX_EndUpdate, so the menu
            // receives them as one batch.
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Visualizações");
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", mySintetico, Icones_16.Tabela_Sintetico);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Analítico", myAnalitico, Icones_16.Tabela_Analitico);

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Tabelas Dinâmicas");
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Tabela Sintética", mySintetico_Pivot, Icones_16.PivotTable);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Tabela Analítica", myAnalitico_Pivot, Icones_16.PivotTable);

            caltarixMenu_Navegacao.CALTARIX_EndUpdate();

            // Selection happens after CALTARIX_EndUpdate, once all four items are in the menu.
            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(mySintetico);

            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;

            ribbonStatusBar.Visible = false;
        }

        #region >>> RUNS DE ATUALIZAÇÃO DE DADOS

        /// <summary>
        /// Loads summary data for both the grid and the pivot. The grid's busy flag doubles as a
        /// re-entry guard, and the row id is passed through to the grid.
        /// </summary>
        private async Task Atualizar_Dados_Sintetico(string sID_Item_Selecionado)
        {
            // Both flags are set and cleared together below, so while a summary load is running, a
            // request from the grid, its pivot or the filters returns here without loading.
            if (mySintetico.CALTARIX_Trabalhando)
                return;

            // Declared before the try so the finally block can close it; it stays null if the
            // constructor throws.
            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                mySintetico.CALTARIX_Trabalhando = true;
                mySintetico_Pivot.CALTARIX_Trabalhando = true;

                // Each load opens its own connection from the logon connection string, and the
                // finally block closes it.
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                this.myNota_Terceiros_Sintetico = new Manutencao_Nota_Terceiros_Sintetico(Util.Sessao.Sessao_Atual, objConexao);
                // Filters are copied on every call, so each load uses the filter values current at
                // the moment of the refresh, not those from when the view was picked.
                myNota_Terceiros_Sintetico.Filtros.Filial = myFiltros.Filial;
                myNota_Terceiros_Sintetico.Filtros.Tipo_Movimento = myFiltros.Tipo_Movimento;
                myNota_Terceiros_Sintetico.Filtros.Tipo_Data = myFiltros.Tipo_Data;
                myNota_Terceiros_Sintetico.Filtros.Data_Preenchida = myFiltros.Data_Preenchida;
                myNota_Terceiros_Sintetico.Filtros.Data_Inicial = myFiltros.Data_Inicial;
                myNota_Terceiros_Sintetico.Filtros.Data_Final = myFiltros.Data_Final;
                myNota_Terceiros_Sintetico.Filtros.Tipo_Emitente = myFiltros.Tipo_Emitente;
                myNota_Terceiros_Sintetico.Filtros.Cliente_SQL_IN = myFiltros.Clientes_SQL_IN;
                myNota_Terceiros_Sintetico.Filtros.Fornecedor_SQL_IN = myFiltros.Fornecedores_SQL_IN;
                myNota_Terceiros_Sintetico.Filtros.Produtos_SQL_IN = myFiltros.Produtos_SQL_IN;
                myNota_Terceiros_Sintetico.Filtros.Pedido_Origem = myFiltros.Pedido_Origem;
                myNota_Terceiros_Sintetico.Filtros.Serie = myFiltros.Serie;
                myNota_Terceiros_Sintetico.Filtros.Arquivo = myFiltros.Arquivo;
                myNota_Terceiros_Sintetico.Filtros.Numero = myFiltros.Numero;
                myNota_Terceiros_Sintetico.Filtros.Lote = myFiltros.Lote;
                myNota_Terceiros_Sintetico.Filtros.Apenas_Quarentena_Requisitos = myFiltros.Apenas_Quarentena_Requisitos;
                myNota_Terceiros_Sintetico.Filtros.Auditoria_SPED = myFiltros.Auditoria_SPED;
                myNota_Terceiros_Sintetico.Filtros.CFOP = myFiltros.CFOP;
                myNota_Terceiros_Sintetico.Filtros.Serie_Modelo = myFiltros.Serie_Modelo;

                cts = new CancellationTokenSource();
                var token = cts.Token;

                // The query runs on the thread pool, and the token goes both to Task.Run and to
                // Atualizar_Grid. A null result means success; any other value goes to the error
                // handler.
                var passar = await Task.Run(() => myNota_Terceiros_Sintetico.Atualizar_Grid(token), token);

                if (passar == null)
                {
                    mySintetico.Atualizar_Grid(this.myNota_Terceiros_Sintetico, sID_Item_Selecionado);
                    // Must follow the grid update, because the pivot is fed the DataSet and view
                    // that mySintetico.Atualizar_Grid has just filled.
                    mySintetico_Pivot.Atualizar_Grid(mySintetico.GridView_Sintetico.CALTARIX_Pegar_DataSet(), mySintetico.GridView_Sintetico);
                }
                else
                {
                    Util.Erros.Processar_Erro(passar);
                }
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // Null-conditional because the connection may never have been created if an
                // exception was raised before it.
                objConexao?.Fechar();

                // Cleared in finally so a failed or thrown load does not leave both views marked
                // busy and ignoring later refreshes.
                mySintetico.CALTARIX_Trabalhando = false;
                mySintetico_Pivot.CALTARIX_Trabalhando = false;
            }
        }

        /// <summary>
        /// Same steps as Atualizar_Dados_Sintetico for the detail grid and pivot; its busy flags
        /// are separate, so a running summary load does not block a detail load.
        /// </summary>
        private async Task Atualizar_Dados_Analitico(string sID_Item_Selecionado)
        {
            if (myAnalitico.CALTARIX_Trabalhando)
                return;

            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                myAnalitico.CALTARIX_Trabalhando = true;
                myAnalitico_Pivot.CALTARIX_Trabalhando = true;

                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                this.myNota_Terceiros_Analitico = new Manutencao_Nota_Terceiros_Analitico(Util.Sessao.Sessao_Atual, objConexao);
                myNota_Terceiros_Analitico.Filtros.Filial = myFiltros.Filial;
                myNota_Terceiros_Analitico.Filtros.Tipo_Movimento = myFiltros.Tipo_Movimento;
                myNota_Terceiros_Analitico.Filtros.Tipo_Data = myFiltros.Tipo_Data;
                myNota_Terceiros_Analitico.Filtros.Data_Preenchida = myFiltros.Data_Preenchida;
                myNota_Terceiros_Analitico.Filtros.Data_Inicial = myFiltros.Data_Inicial;
                myNota_Terceiros_Analitico.Filtros.Data_Final = myFiltros.Data_Final;
                myNota_Terceiros_Analitico.Filtros.Tipo_Emitente = myFiltros.Tipo_Emitente;
                myNota_Terceiros_Analitico.Filtros.Cliente_SQL_IN = myFiltros.Clientes_SQL_IN;
                myNota_Terceiros_Analitico.Filtros.Fornecedor_SQL_IN = myFiltros.Fornecedores_SQL_IN;
                myNota_Terceiros_Analitico.Filtros.Produtos_SQL_IN = myFiltros.Produtos_SQL_IN;
                myNota_Terceiros_Analitico.Filtros.Pedido_Origem = myFiltros.Pedido_Origem;
                myNota_Terceiros_Analitico.Filtros.Serie = myFiltros.Serie;
                myNota_Terceiros_Analitico.Filtros.Arquivo = myFiltros.Arquivo;
                myNota_Terceiros_Analitico.Filtros.Numero = myFiltros.Numero;
                myNota_Terceiros_Analitico.Filtros.Lote = myFiltros.Lote;
                myNota_Terceiros_Analitico.Filtros.Apenas_Quarentena_Requisitos = myFiltros.Apenas_Quarentena_Requisitos;
                myNota_Terceiros_Analitico.Filtros.Auditoria_SPED = myFiltros.Auditoria_SPED;
                myNota_Terceiros_Analitico.Filtros.CFOP = myFiltros.CFOP;
                myNota_Terceiros_Analitico.Filtros.Serie_Modelo = myFiltros.Serie_Modelo;

                cts = new CancellationTokenSource();
                var token = cts.Token;

                // Null again means success; the detail pivot is then filled from the DataSet the
                // detail grid received.
                var passar = await Task.Run(() => myNota_Terceiros_Analitico.Atualizar_Grid(token), token);

                if (passar == null)
                {
                    myAnalitico.Atualizar_Grid(this.myNota_Terceiros_Analitico, sID_Item_Selecionado);
                    myAnalitico_Pivot.Atualizar_Grid(myAnalitico.GridView_Analitico.CALTARIX_Pegar_DataSet(), myAnalitico.GridView_Analitico);
                }
                else
                {
                    Util.Erros.Processar_Erro(passar);
                }
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                objConexao?.Fechar();

                myAnalitico.CALTARIX_Trabalhando = false;
                myAnalitico_Pivot.CALTARIX_Trabalhando = false;
            }
        }
        #endregion
    }
}
