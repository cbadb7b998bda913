/*
 * Hosts the maintenance screen for third-party fiscal notes. A navigation menu switches between
 * the Sintético and Analítico grid views and their pivot-table views, and each selected view
 * builds its own ribbon commands and loads itself. One shared filter control sits in the top
 * panel, which is hidden only when the dashboard viewer is selected. Refresh requests from the
 * filter or from any view go to Atualizar_Dados_Sintetico or Atualizar_Dados_Analitico. These copy
 * the filter values into a business object, run the query on a worker thread, and then feed the
 * grid view and, from that grid's dataset, the matching pivot.
 */
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Util;
using BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using static CALTARIX.Resources.Icones_16;
using Manutencao_Nota_Terceiros_Sintetico = BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Manutencao_Nota_Terceiros_Sintetico;
using Manutencao_Nota_Terceiros_Analitico = BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Manutencao_Nota_Terceiros_Analitico;

namespace BriveVan.Fiscal.Manutencao_Nota_Terceiros
{
    public partial class frmManutencao_Nota_Terceiros : RibbonForm
    {
        /// <summary>
        /// Both load methods share this one field, and each load in either family replaces it with
        /// a new source, so it holds only the token source of the most recent load.
        /// </summary>
        private CancellationTokenSource cts;

        /// <summary>
        /// Business objects that run the queries; each load discards the previous instance and
        /// builds a new one bound to a new connection, which the grid view receives after a
        /// successful query.
        /// </summary>
        private Manutencao_Nota_Terceiros_Sintetico myNota_Terceiros_Sintetico;
        private Manutencao_Nota_Terceiros_Analitico myNota_Terceiros_Analitico;

        /// <summary>
        /// Created in the constructor rather than as field initializers because they take the form
        /// itself as a constructor argument.
        /// </summary>
        private uscManutencao_Nota_Terceiros_Sintetico mySintetico;
        private uscManutencao_Nota_Terceiros_Analitico myAnalitico;

        /// <summary>
        /// Single filter control shared by the four grid and pivot views; its values are read at
        /// the start of every load in either family.
        /// </summary>
        private uscManutencao_Nota_Terceiros_Filtro myFiltros = new uscManutencao_Nota_Terceiros_Filtro();

        /// <summary>
        /// When the menu selects this viewer, the selection handler hides the filter panel and
        /// loads the viewer directly, without going through the load methods below.
        /// </summary>
        private uscManutencao_Nota_Terceiros_Resumo_DashboardViewer myDashboard_Resumo = new uscManutencao_Nota_Terceiros_Resumo_DashboardViewer();

        /// <summary>
        /// Pivot views never query on their own; after each successful load they are filled from
        /// the dataset held by the matching grid view.
        /// </summary>
        private uscManutencao_Nota_Terceiros_Sintetico_Pivot mySintetico_Pivot = new uscManutencao_Nota_Terceiros_Sintetico_Pivot();
        private uscManutencao_Nota_Terceiros_Analitico_Pivot myAnalitico_Pivot = new uscManutencao_Nota_Terceiros_Analitico_Pivot();

        /// <summary>
        /// All handlers are attached before Inicializar_Componentes runs, so they are already wired
        /// when it selects the starting view and when any later refresh is raised.
        /// </summary>
        public frmManutencao_Nota_Terceiros()
        {
            InitializeComponent();

            this.mySintetico = new uscManutencao_Nota_Terceiros_Sintetico(this);
            this.myAnalitico = new uscManutencao_Nota_Terceiros_Analitico(this);

            // Each selection rebuilds the ribbon page with the chosen view's commands and then
            // calls its Carregar; the branches differ only in the cast and in the filter panel's
            // visibility. A control of any other type leaves the ribbon and panel unchanged.
            caltarixMenu_Navegacao.CALTARIX_Selecionar += (s, e) =>
            {
                if (e.Controle is uscManutencao_Nota_Terceiros_Resumo_DashboardViewer)
                {
                    // Hidden only for the dashboard; every other branch sets it visible again, so
                    // switching back from the dashboard restores the filters.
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

            // A filter-driven refresh reloads whichever family is currently selected and passes an
            // empty ID instead of a selected item; with any other control selected, nothing is
            // reloaded.
            myFiltros.CALTARIX_Atualizar_Grid += async (s, e) =>
            {
                // A grid view and its pivot share one load path, so a refresh from either view
                // reloads both.
                if (caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_Nota_Terceiros_Sintetico ||
                    caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_Nota_Terceiros_Sintetico_Pivot)
                {
                    await Atualizar_Dados_Sintetico(string.Empty);
                }
                else if (caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_Nota_Terceiros_Analitico ||
                    caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_Nota_Terceiros_Analitico_Pivot)
                {
                    await Atualizar_Dados_Analitico(string.Empty);
                }
            };

            // A refresh raised by a view passes along the ID the view reports, and the grid view
            // receives that ID back in its Atualizar_Grid once the reload succeeds.
            mySintetico.CALTARIX_Atualizar_Grid += async (s, e) =>
            {
                await Atualizar_Dados_Sintetico(e.ID_Item_Selecionado);
            };

            mySintetico_Pivot.CALTARIX_Atualizar_Grid += async (s, e) =>
            {
                await Atualizar_Dados_Sintetico(e.ID_Item_Selecionado);
            };

            myAnalitico.CALTARIX_Atualizar_Grid += async (s, e) =>
            {
                await Atualizar_Dados_Analitico(e.ID_Item_Selecionado);
            };

            myAnalitico_Pivot.CALTARIX_Atualizar_Grid += async (s, e) =>
            {
                await Atualizar_Dados_Analitico(e.ID_Item_Selecionado);
            };

            // Must run after mySintetico and myAnalitico exist, since it hands them the filter
            // panel and registers them in the menu.
            Inicializar_Componentes();
        }

        /// <summary>
        /// Builds the filter layout and the menu once, during construction.
        /// </summary>
        private void Inicializar_Componentes()
        {
            myFiltros.Dock = DockStyle.Fill;

            // The filter control is placed inside the designer's top-docked panel, so hiding that
            // panel hides the filters with it.
            xtraUserControl_Filtros.Controls.Add(myFiltros);

            // The four grid and pivot views get a reference to the same panel; the dashboard
            // viewer is given none.
            this.mySintetico.CALTARIX_Painel_Filtros = this.xtraUserControl_Filtros;
            this.mySintetico_Pivot.CALTARIX_Painel_Filtros = this.xtraUserControl_Filtros;

            this.myAnalitico.CALTARIX_Painel_Filtros = this.xtraUserControl_Filtros;
            this.myAnalitico_Pivot.CALTARIX_Painel_Filtros = this.xtraUserControl_Filtros;

            // The group and item additions are bracketed by begin/end calls so the menu is updated
            // as one batch.
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Visualizações", null);

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", mySintetico, Tabela_Sintetico);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Analítico", myAnalitico, Tabela_Analitico);

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Tabelas Dinâmicas", null);

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Tabela Sintética", mySintetico_Pivot, PivotTable);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Tabela Analítica", myAnalitico_Pivot, PivotTable);

            caltarixMenu_Navegacao.CALTARIX_EndUpdate();

            // Done after EndUpdate, once the items exist, so the form opens on the Sintético view.
            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(mySintetico);

            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;

            ribbonStatusBar.Visible = false;
        }

        /// <summary>
        /// Loads the Sintético family and refreshes both of its views; failures are not thrown to
        /// the caller but reported through Util.Erros.Processar_Erro, whether they come as an
        /// exception or as a non-null return from the query.
        /// </summary>
        private async Task Atualizar_Dados_Sintetico(string sID_Item_Selecionado)
        {
            // Re-entry guard: the flag is set before the first await, so a second request arriving
            // while a load is in flight (two refresh clicks, say) returns at once. Only the grid
            // view's flag is checked; the pivot's flag is set and cleared alongside it.
            if (this.mySintetico.CALTARIX_Trabalhando)
            {
                return;
            }

            // Declared outside the try so that finally can close it if the load fails midway; it
            // stays null if the failure happens before the connection is created.
            ConexaoSqlClient objConexao = null;

            try
            {
                this.mySintetico.CALTARIX_Trabalhando = true;
                this.mySintetico_Pivot.CALTARIX_Trabalhando = true;

                // A new connection per load, built from the logon connection string and closed in
                // finally.
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                this.myNota_Terceiros_Sintetico = new Manutencao_Nota_Terceiros_Sintetico(Util.Sessao.Sessao_Atual, objConexao);

                // The filter values are read here, once per load, before the query starts.
                this.myNota_Terceiros_Sintetico.Filtros.Filial = this.myFiltros.Filial;

                this.myNota_Terceiros_Sintetico.Filtros.Tipo_Movimento = this.myFiltros.Tipo_Movimento;

                this.myNota_Terceiros_Sintetico.Filtros.Tipo_Data = this.myFiltros.Tipo_Data;
                this.myNota_Terceiros_Sintetico.Filtros.Data_Preenchida = this.myFiltros.Data_Preenchida;
                this.myNota_Terceiros_Sintetico.Filtros.Data_Inicial = this.myFiltros.Data_Inicial;
                this.myNota_Terceiros_Sintetico.Filtros.Data_Final = this.myFiltros.Data_Final;

                this.myNota_Terceiros_Sintetico.Filtros.Tipo_Emitente = this.myFiltros.Tipo_Emitente;
                this.myNota_Terceiros_Sintetico.Filtros.Cliente_SQL_IN = this.myFiltros.Clientes_SQL_IN;
                this.myNota_Terceiros_Sintetico.Filtros.Fornecedor_SQL_IN = this.myFiltros.Fornecedores_SQL_IN;
                this.myNota_Terceiros_Sintetico.Filtros.Produtos_SQL_IN = this.myFiltros.Produtos_SQL_IN;

                this.myNota_Terceiros_Sintetico.Filtros.Pedido_Origem = this.myFiltros.Pedido_Origem;

                this.myNota_Terceiros_Sintetico.Filtros.Serie = this.myFiltros.Serie;
                this.myNota_Terceiros_Sintetico.Filtros.Arquivo = this.myFiltros.Arquivo;
                this.myNota_Terceiros_Sintetico.Filtros.Numero = this.myFiltros.Numero;
                this.myNota_Terceiros_Sintetico.Filtros.Lote = this.myFiltros.Lote;

                this.myNota_Terceiros_Sintetico.Filtros.Apenas_Quarentena_Requisitos = this.myFiltros.Apenas_Quarentena_Requisitos;
                this.myNota_Terceiros_Sintetico.Filtros.Auditoria_SPED = this.myFiltros.Auditoria_SPED;
                this.myNota_Terceiros_Sintetico.Filtros.CFOP = this.myFiltros.CFOP;

                this.myNota_Terceiros_Sintetico.Filtros.Serie_Modelo = this.myFiltros.Serie_Modelo;

                // A new token source per load; the same token goes to Task.Run and to the query.
                // If the token is cancelled before the task starts, Task.Run ends cancelled and
                // the await throws into the catch below.
                cts = new CancellationTokenSource();

                var token = cts.Token;

                // The query runs on a thread-pool thread so the UI stays responsive; the await
                // resumes on the UI thread, where the grid updates below take place.
                var sRetorno = await Task.Run(() =>
                {
                    var exRetorno = this.myNota_Terceiros_Sintetico.Atualizar_Grid(token);

                    return exRetorno;
                }, token);

                // A null return means success; any other value is handed to the error handler, and
                // the views keep their earlier data.
                if (sRetorno is null)
                {
                    // The grid view must be updated first: the pivot is built from the grid view's
                    // dataset, and swapping these lines would read that dataset before it is
                    // refreshed.
                    this.mySintetico.Atualizar_Grid(this.myNota_Terceiros_Sintetico, sID_Item_Selecionado);
                    this.mySintetico_Pivot.Atualizar_Grid(this.mySintetico.GridView_Sintetico.CALTARIX_Pegar_DataSet(), this.mySintetico.GridView_Sintetico);
                }
                else
                {
                    Util.Erros.Processar_Erro(sRetorno);
                }
            }
            catch (Exception Ex)
            {
                Util.Erros.Processar_Erro(Ex);
            }
            finally
            {
                // Runs after success, error or cancellation alike: it closes the connection if one
                // was opened and clears both busy flags so that the next refresh is accepted.
                objConexao?.Fechar();

                this.mySintetico.CALTARIX_Trabalhando = false;
                this.mySintetico_Pivot.CALTARIX_Trabalhando = false;
            }
        }

        /// <summary>
        /// Same sequence as Atualizar_Dados_Sintetico, applied to the Analítico family. The busy
        /// flags are separate, so a Sintético load and an Analítico load can be in flight together,
        /// each on its own connection.
        /// </summary>
        private async Task Atualizar_Dados_Analitico(string sID_Item_Selecionado)
        {
            // Guards only against a second Analítico load; a Sintético load in progress does not
            // block this one.
            if (this.myAnalitico.CALTARIX_Trabalhando)
            {
                return;
            }

            ConexaoSqlClient objConexao = null;

            try
            {
                this.myAnalitico.CALTARIX_Trabalhando = true;
                this.myAnalitico_Pivot.CALTARIX_Trabalhando = true;

                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                this.myNota_Terceiros_Analitico = new Manutencao_Nota_Terceiros_Analitico(Util.Sessao.Sessao_Atual, objConexao);

                this.myNota_Terceiros_Analitico.Filtros.Filial = this.myFiltros.Filial;

                this.myNota_Terceiros_Analitico.Filtros.Tipo_Movimento = this.myFiltros.Tipo_Movimento;

                this.myNota_Terceiros_Analitico.Filtros.Tipo_Data = this.myFiltros.Tipo_Data;
                this.myNota_Terceiros_Analitico.Filtros.Data_Preenchida = this.myFiltros.Data_Preenchida;
                this.myNota_Terceiros_Analitico.Filtros.Data_Inicial = this.myFiltros.Data_Inicial;
                this.myNota_Terceiros_Analitico.Filtros.Data_Final = this.myFiltros.Data_Final;

                this.myNota_Terceiros_Analitico.Filtros.Tipo_Emitente = this.myFiltros.Tipo_Emitente;
                this.myNota_Terceiros_Analitico.Filtros.Cliente_SQL_IN = this.myFiltros.Clientes_SQL_IN;
                this.myNota_Terceiros_Analitico.Filtros.Fornecedor_SQL_IN = this.myFiltros.Fornecedores_SQL_IN;
                this.myNota_Terceiros_Analitico.Filtros.Produtos_SQL_IN = this.myFiltros.Produtos_SQL_IN;

                this.myNota_Terceiros_Analitico.Filtros.Pedido_Origem = this.myFiltros.Pedido_Origem;

                this.myNota_Terceiros_Analitico.Filtros.Serie = this.myFiltros.Serie;
                this.myNota_Terceiros_Analitico.Filtros.Arquivo = this.myFiltros.Arquivo;
                this.myNota_Terceiros_Analitico.Filtros.Numero = this.myFiltros.Numero;
                this.myNota_Terceiros_Analitico.Filtros.Lote = this.myFiltros.Lote;

                this.myNota_Terceiros_Analitico.Filtros.Apenas_Quarentena_Requisitos = this.myFiltros.Apenas_Quarentena_Requisitos;
                this.myNota_Terceiros_Analitico.Filtros.Auditoria_SPED = this.myFiltros.Auditoria_SPED;
                this.myNota_Terceiros_Analitico.Filtros.CFOP = this.myFiltros.CFOP;

                this.myNota_Terceiros_Analitico.Filtros.Serie_Modelo = this.myFiltros.Serie_Modelo;

                // Overwrites the shared field even while a Sintético load's token source is the
                // one stored there.
                cts = new CancellationTokenSource();

                var token = cts.Token;

                var sRetorno = await Task.Run(() =>
                {
                    var exRetorno = this.myNota_Terceiros_Analitico.Atualizar_Grid(token);

                    return exRetorno;
                }, token);

                if (sRetorno is null)
                {
                    // Grid view before pivot, for the same reason as in the Sintético load: the
                    // pivot reads the grid view's refreshed dataset.
                    this.myAnalitico.Atualizar_Grid(this.myNota_Terceiros_Analitico, sID_Item_Selecionado);
                    this.myAnalitico_Pivot.Atualizar_Grid(this.myAnalitico.GridView_Analitico.CALTARIX_Pegar_DataSet(), this.myAnalitico.GridView_Analitico);
                }
                else
                {
                    Util.Erros.Processar_Erro(sRetorno);
                }
            }
            catch (Exception Ex)
            {
                Util.Erros.Processar_Erro(Ex);
            }
            finally
            {
                // Closes the connection if it was opened and always clears both Analítico busy
                // flags.
                objConexao?.Fechar();

                this.myAnalitico.CALTARIX_Trabalhando = false;
                this.myAnalitico_Pivot.CALTARIX_Trabalhando = false;
            }
        }
    }
}
