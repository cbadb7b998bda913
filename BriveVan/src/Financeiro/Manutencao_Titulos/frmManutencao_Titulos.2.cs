/*
 * Hosts the payable and receivable maintenance screens in one ribbon form: a navigation menu lists
 * title grids, financial movement grids, pivot views of both and importers. Choosing an item swaps
 * the matching filter control into the shared top panel, builds that view's ribbon and loads it.
 * Refresh requests come either from a filter control or from a grid or pivot, and each lands in
 * one of four Atualizar_Dados methods. Each of those copies the filter values into a new business
 * object, runs its query on a worker thread and fills the grid and then, from the grid's data, its
 * pivot. A grid and its pivot share a busy-flag pair, so at most one refresh per pair runs at a
 * time, and menu items are enabled from two permission checks made once while the form is built.
 */
using System;
using System.Data;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;

namespace BriveVan.Financeiro.Manutencao_Titulos
{
    public partial class frmManutencao_Titulos : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region Constantes

        /// <summary>
        /// Filter panel height for the four title views (payable and receivable, grid and pivot);
        /// it matches the panel's initial height of 175 set at design time.
        /// </summary>
        private const int cntFiltros_Height_Titulos = 175;
        /// <summary>
        /// Shorter filter panel height for the four financial movement views, whose filter control
        /// supplies only a branch, a date range and one flag to the queries below.
        /// </summary>
        private const int cntFiltros_Height_MovFin = 110;

        #endregion
        #region Atributos

        /// <summary>
        /// Token source for the latest background query; every Atualizar_Dados call replaces it
        /// with a new one, so after several refreshes it refers only to the most recent run.
        /// </summary>
        private CancellationTokenSource cts;

        /// <summary>
        /// Business object for the payable title query; rebuilt on every payable refresh and then
        /// handed to the grid control, which reads its loaded result.
        /// </summary>
        private Negocios.Financeiro.Titulo_Pagar.Manutencao_Titulo_Pagar_Sintetico myTitulo_Pagar_Sintetico;
        /// <summary>
        /// Business object for payable movements, rebuilt on every payable movement refresh the
        /// same way.
        /// </summary>
        private Negocios.Financeiro.Movimentacao_Financeira.Movimentacao_Financeira_Pagar myMovimentacao_Financeira_Pagar;

        private Negocios.Financeiro.Titulo_Receber.Manutencao_Titulo_Receber_Sintetico myTitulo_Receber_Sintetico;
        private Negocios.Financeiro.Movimentacao_Financeira.Movimentacao_Financeira_Receber myMovimentacao_Financeira_Receber;

        /// <summary>
        /// Filter controls are single instances created with the form; a grid and its pivot use the
        /// same one, so filter values carry over when switching between them.
        /// </summary>
        private uscManutencao_Titulos_Filtro_Pagar myFiltros_Pagar = new uscManutencao_Titulos_Filtro_Pagar();
        private uscManutencao_Titulos_Filtro_Receber myFiltros_Receber = new uscManutencao_Titulos_Filtro_Receber();
        /// <summary>
        /// One movement filter serves both the payable and the receivable movement views; its
        /// refresh handler chooses which query to run from the currently selected menu item.
        /// </summary>
        private uscManutencao_Titulos_Filtro_MovFin myFiltros_MovFin = new uscManutencao_Titulos_Filtro_MovFin();

        /// <summary>
        /// Grid controls take the form in their constructor, so they are created in the constructor
        /// body instead of here.
        /// </summary>
        private uscManutencao_Titulos_Sintetico_Pagar myUscSintetico_Pagar;
        private uscManutencao_Titulos_Sintetico_MovFin_Pagar myUscMovFin_Pagar;
        /// <summary>
        /// Pivot controls need no form reference and are created with the fields; each is filled
        /// from its grid's data whenever that grid is refreshed.
        /// </summary>
        private uscManutencao_Titulos_Sintetico_Pagar_Pivot myUscSintetico_Pagar_Pivot = new uscManutencao_Titulos_Sintetico_Pagar_Pivot();
        private uscManutencao_Titulos_Sintetico_MovFin_Pagar_Pivot myUscMovFin_Pagar_Pivot = new uscManutencao_Titulos_Sintetico_MovFin_Pagar_Pivot();

        private uscManutencao_Titulos_Sintetico_Receber myUscSintetico_Receber;
        private uscManutencao_Titulos_Sintetico_MovFin_Receber myUscMovFin_Receber;
        private uscManutencao_Titulos_Sintetico_Receber_Pivot myUscSintetico_Receber_Pivot = new uscManutencao_Titulos_Sintetico_Receber_Pivot();
        private uscManutencao_Titulos_Sintetico_MovFin_Receber_Pivot myUscMovFin_Receber_Pivot = new uscManutencao_Titulos_Sintetico_MovFin_Receber_Pivot();

        /// <summary>
        /// Importer for payable titles; it has no filter panel and no refresh subscription in this
        /// form.
        /// </summary>
        private uscManutencao_Titulos_Importacao myUscImportacao_Pagar = new uscManutencao_Titulos_Importacao();
        /// <summary>
        /// These two importers stay null unless the logged-in company's customization ID matches;
        /// the menu adds them only under the same check, so a null control is never listed.
        /// </summary>
        private _Especifico.FENVETOR.Financeiro.uscFinanceiro_Importador_FolhaPagto myUsc_FENVETOR_Importacao_FolhaPagto;
        private _Especifico.FENVETOR.Financeiro.uscFinanceiro_Importador_CestaBasica myUsc_FENVETOR_Importacao_CestaBasica;
        #endregion
        #region Construtores

        /// <summary>
        /// Builds the child views, wires every selection and refresh event, then builds the menu;
        /// the subscriptions come before Inicializar_Componentes so that if the initial menu
        /// selection made there raises the selection event, the handler is already attached.
        /// </summary>
        public frmManutencao_Titulos()
        {
            // Has to run first: the designer fields used below, such as the menu, the filter panel
            // and the ribbon page, are created here.
            InitializeComponent();

            // Each grid control gets a reference to this form; its refresh event is routed back to
            // the matching Atualizar_Dados method further down.
            myUscSintetico_Pagar = new uscManutencao_Titulos_Sintetico_Pagar(this);
            myUscMovFin_Pagar = new uscManutencao_Titulos_Sintetico_MovFin_Pagar(this);

            myUscSintetico_Receber = new uscManutencao_Titulos_Sintetico_Receber(this);
            myUscMovFin_Receber = new uscManutencao_Titulos_Sintetico_MovFin_Receber(this);

            // Exact, case-sensitive string comparison on the customization ID; any other value
            // leaves both importer fields null.
            if (Util.Logon.Empresa.ID_Customizacao == "FENVETOR_CAMBUI")
            {
                myUsc_FENVETOR_Importacao_FolhaPagto = new _Especifico.FENVETOR.Financeiro.uscFinanceiro_Importador_FolhaPagto();
                myUsc_FENVETOR_Importacao_CestaBasica = new _Especifico.FENVETOR.Financeiro.uscFinanceiro_Importador_CestaBasica();
            }

            // Runs each time a menu item is chosen: the filter panel is emptied, then the branch
            // for the chosen control's type adds the matching shared filter control, sets the
            // panel height, shows the panel, builds that control's ribbon on the main page and
            // calls Carregar. In every view branch Criar_Ribbon is called before Carregar. A
            // control of an unlisted type leaves the panel cleared and otherwise untouched.
            caltarixMenu_Navegacao.CALTARIX_Selecionar += (s, e) =>
            {
                // Clearing first keeps at most one filter control in the panel; Controls.Clear
                // removes the previous one without disposing it, so its values are still there on
                // the next visit.
                xtraUserControl_Filtros.Controls.Clear();

                if (e.Controle is uscManutencao_Titulos_Sintetico_Pagar)
                {
                    // Title views use the taller panel and the payable filter control shared with
                    // the payable pivot.
                    xtraUserControl_Filtros.Height = cntFiltros_Height_Titulos;
                    xtraUserControl_Filtros.Controls.Add(myFiltros_Pagar);

                    xtraUserControl_Filtros.Visible = true;

                    ((uscManutencao_Titulos_Sintetico_Pagar)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                    ((uscManutencao_Titulos_Sintetico_Pagar)e.Controle).Carregar();
                }
                else if (e.Controle is uscManutencao_Titulos_Sintetico_Pagar_Pivot)
                {
                    xtraUserControl_Filtros.Height = cntFiltros_Height_Titulos;
                    xtraUserControl_Filtros.Controls.Add(myFiltros_Pagar);

                    xtraUserControl_Filtros.Visible = true;

                    ((uscManutencao_Titulos_Sintetico_Pagar_Pivot)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                    ((uscManutencao_Titulos_Sintetico_Pagar_Pivot)e.Controle).Carregar();
                }
                else if (e.Controle is uscManutencao_Titulos_Sintetico_MovFin_Pagar)
                {
                    // Movement views use the 110-high panel and the single movement filter
                    // control.
                    xtraUserControl_Filtros.Height = cntFiltros_Height_MovFin;
                    xtraUserControl_Filtros.Controls.Add(myFiltros_MovFin);

                    xtraUserControl_Filtros.Visible = true;

                    ((uscManutencao_Titulos_Sintetico_MovFin_Pagar)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                    ((uscManutencao_Titulos_Sintetico_MovFin_Pagar)e.Controle).Carregar();
                }
                else if (e.Controle is uscManutencao_Titulos_Sintetico_MovFin_Pagar_Pivot)
                {
                    xtraUserControl_Filtros.Height = cntFiltros_Height_MovFin;
                    xtraUserControl_Filtros.Controls.Add(myFiltros_MovFin);

                    xtraUserControl_Filtros.Visible = true;

                    ((uscManutencao_Titulos_Sintetico_MovFin_Pagar_Pivot)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                    ((uscManutencao_Titulos_Sintetico_MovFin_Pagar_Pivot)e.Controle).Carregar();
                }
                else if (e.Controle is uscManutencao_Titulos_Sintetico_Receber)
                {
                    // Receivable titles have their own filter control but the same panel height as
                    // payable titles.
                    xtraUserControl_Filtros.Height = cntFiltros_Height_Titulos;
                    xtraUserControl_Filtros.Controls.Add(myFiltros_Receber);

                    xtraUserControl_Filtros.Visible = true;

                    ((uscManutencao_Titulos_Sintetico_Receber)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                    ((uscManutencao_Titulos_Sintetico_Receber)e.Controle).Carregar();
                }
                else if (e.Controle is uscManutencao_Titulos_Sintetico_Receber_Pivot)
                {
                    xtraUserControl_Filtros.Height = cntFiltros_Height_Titulos;
                    xtraUserControl_Filtros.Controls.Add(myFiltros_Receber);

                    xtraUserControl_Filtros.Visible = true;

                    ((uscManutencao_Titulos_Sintetico_Receber_Pivot)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                    ((uscManutencao_Titulos_Sintetico_Receber_Pivot)e.Controle).Carregar();
                }
                else if (e.Controle is uscManutencao_Titulos_Sintetico_MovFin_Receber)
                {
                    xtraUserControl_Filtros.Height = cntFiltros_Height_MovFin;
                    xtraUserControl_Filtros.Controls.Add(myFiltros_MovFin);

                    xtraUserControl_Filtros.Visible = true;

                    ((uscManutencao_Titulos_Sintetico_MovFin_Receber)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                    ((uscManutencao_Titulos_Sintetico_MovFin_Receber)e.Controle).Carregar();
                }
                else if (e.Controle is uscManutencao_Titulos_Sintetico_MovFin_Receber_Pivot)
                {
                    xtraUserControl_Filtros.Height = cntFiltros_Height_MovFin;
                    xtraUserControl_Filtros.Controls.Add(myFiltros_MovFin);

                    xtraUserControl_Filtros.Visible = true;

                    ((uscManutencao_Titulos_Sintetico_MovFin_Receber_Pivot)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                    ((uscManutencao_Titulos_Sintetico_MovFin_Receber_Pivot)e.Controle).Carregar();
                }
                else if (e.Controle is uscManutencao_Titulos_Importacao)
                {
                    // Importers take no filters, so the panel is hidden and no Carregar call is
                    // made; the panel is already empty from the clear above.
                    xtraUserControl_Filtros.Visible = false;

                    ((uscManutencao_Titulos_Importacao)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                }
                else if (e.Controle is _Especifico.FENVETOR.Financeiro.uscFinanceiro_Importador_FolhaPagto)
                {
                    // Handled the same way as the payable importer; this branch and the next can
                    // only match when the customization check created these controls.
                    xtraUserControl_Filtros.Visible = false;
                    ((_Especifico.FENVETOR.Financeiro.uscFinanceiro_Importador_FolhaPagto)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                }
                else if (e.Controle is _Especifico.FENVETOR.Financeiro.uscFinanceiro_Importador_CestaBasica)
                {
                    xtraUserControl_Filtros.Visible = false;
                    ((_Especifico.FENVETOR.Financeiro.uscFinanceiro_Importador_CestaBasica)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                }
            };

            // A refresh from the payable filter runs only while a payable title grid or pivot is
            // selected, so the filter raising its event while another view is shown starts no
            // query. The empty string means no row is to be reselected after the reload.
            myFiltros_Pagar.CALTARIX_Atualizar_Grid += (s, e) =>
            {
                if (caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_Titulos_Sintetico_Pagar || caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_Titulos_Sintetico_Pagar_Pivot)
                {
                    Atualizar_Dados_Sintetico_Pagar(string.Empty);
                }
            };

            // The movement filter is shared, so the selected view picks the side: a payable
            // movement grid or pivot runs the payable query, a receivable one runs the receivable
            // query, and any other view runs nothing.
            myFiltros_MovFin.CALTARIX_Atualizar_Grid += (s, e) =>
            {
                if (caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_Titulos_Sintetico_MovFin_Pagar || caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_Titulos_Sintetico_MovFin_Pagar_Pivot)
                {
                    Atualizar_Dados_MovFin_Pagar(string.Empty);
                }
                else if (caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_Titulos_Sintetico_MovFin_Receber || caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_Titulos_Sintetico_MovFin_Receber_Pivot)
                {
                    Atualizar_Dados_MovFin_Receber(string.Empty);
                }
            };

            // Same pattern as the payable filter, limited to the receivable title grid and pivot.
            myFiltros_Receber.CALTARIX_Atualizar_Grid += (s, e) =>
            {
                if (caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_Titulos_Sintetico_Receber || caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_Titulos_Sintetico_Receber_Pivot)
                {
                    Atualizar_Dados_Sintetico_Receber(string.Empty);
                }
            };

            // Requests from grids and pivots carry the row to keep selected; the grid and pivot of
            // one kind call the same method, so either one triggers a reload of both.
            myUscSintetico_Pagar.CALTARIX_Atualizar_Grid += (s, e) => Atualizar_Dados_Sintetico_Pagar(e.ID_Item_Selecionado);
            myUscSintetico_Pagar_Pivot.CALTARIX_Atualizar_Grid += (s, e) => Atualizar_Dados_Sintetico_Pagar(e.ID_Item_Selecionado);
            myUscMovFin_Pagar.CALTARIX_Atualizar_Grid += (s, e) => Atualizar_Dados_MovFin_Pagar(e.ID_Item_Selecionado);
            myUscMovFin_Pagar_Pivot.CALTARIX_Atualizar_Grid += (s, e) => Atualizar_Dados_MovFin_Pagar(e.ID_Item_Selecionado);

            myUscSintetico_Receber.CALTARIX_Atualizar_Grid += (s, e) => Atualizar_Dados_Sintetico_Receber(e.ID_Item_Selecionado);
            myUscSintetico_Receber_Pivot.CALTARIX_Atualizar_Grid += (s, e) => Atualizar_Dados_Sintetico_Receber(e.ID_Item_Selecionado);
            myUscMovFin_Receber.CALTARIX_Atualizar_Grid += (s, e) => Atualizar_Dados_MovFin_Receber(e.ID_Item_Selecionado);
            myUscMovFin_Receber_Pivot.CALTARIX_Atualizar_Grid += (s, e) => Atualizar_Dados_MovFin_Receber(e.ID_Item_Selecionado);

            // Runs last so every handler above is attached before menu items are added and one is
            // selected.
            Inicializar_Componentes();
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Docks the filter controls, gives every grid and pivot the shared filter panel, reads the
        /// two permissions once, then builds the navigation menu with each item enabled from them.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Until a menu item is selected the filter panel shows the access-denied control; the
            // selection handler clears it. With neither permission this method selects nothing, so
            // it stays shown.
            var myUscAcessoNegado = new uscAcessoNegado();
            myUscAcessoNegado.Dock = DockStyle.Fill;
            xtraUserControl_Filtros.Controls.Add(myUscAcessoNegado);

            // Fill docking lets each filter control follow the panel's size when the selection
            // handler sets the height to 175 or 110.
            myFiltros_Pagar.Dock = DockStyle.Fill;
            myFiltros_Receber.Dock = DockStyle.Fill;
            myFiltros_MovFin.Dock = DockStyle.Fill;

            // All eight grid and pivot controls receive the same panel instance.
            myUscSintetico_Pagar.CALTARIX_Painel_Filtros = xtraUserControl_Filtros;
            myUscSintetico_Pagar_Pivot.CALTARIX_Painel_Filtros = xtraUserControl_Filtros;
            myUscMovFin_Pagar.CALTARIX_Painel_Filtros = xtraUserControl_Filtros;
            myUscMovFin_Pagar_Pivot.CALTARIX_Painel_Filtros = xtraUserControl_Filtros;

            myUscSintetico_Receber.CALTARIX_Painel_Filtros = xtraUserControl_Filtros;
            myUscSintetico_Receber_Pivot.CALTARIX_Painel_Filtros = xtraUserControl_Filtros;
            myUscMovFin_Receber.CALTARIX_Painel_Filtros = xtraUserControl_Filtros;
            myUscMovFin_Receber_Pivot.CALTARIX_Painel_Filtros = xtraUserControl_Filtros;

            // Both start false, so a failed permission check leaves the related items disabled
            // instead of enabled.
            Boolean _Acesso_Manutencao_Titulos_Pagar = false;
            Boolean _Acesso_Manutencao_Titulos_Receber = false;

            ConexaoSqlClient objConexao = null;

            try
            {
                //Conexao
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // Both checks share one connection, which the finally block closes if it was left
                // open.
                _Acesso_Manutencao_Titulos_Pagar = Util.Seguranca.Possui_Acesso(objConexao, "DRTV_FIN_CONTAS_PAGAR");
                _Acesso_Manutencao_Titulos_Receber = Util.Seguranca.Possui_Acesso(objConexao, "DRTV_FIN_CONTAS_RECEBER");
            }
            catch (Exception ex)
            {
                // The error is reported and construction continues with the flags as they stand;
                // if only the second check fails, the first result is kept.
                caltarixErro caltarixErro = new caltarixErro();
                caltarixErro.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                // The null check covers a failure while creating the connection, and the state
                // check skips closing one that is not open.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }

            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();

            // Each item pairs a caption with the control shown when chosen and an icon from the
            // designer's image collection; receivable items are enabled by the receivable flag and
            // all other items, importers included, by the payable flag.
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Títulos", null, true);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Contas a Pagar", myUscSintetico_Pagar, svgImageCollection["Topa"].CALTARIX_GetImage(20, 20)).Enabled = _Acesso_Manutencao_Titulos_Pagar;
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Contas a Receber", myUscSintetico_Receber, svgImageCollection["Tore"].CALTARIX_GetImage(20, 20)).Enabled = _Acesso_Manutencao_Titulos_Receber;

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Movimentações Financeiras", null, true);
            // Icons are drawn at 20x20 for the title and import items and at 16x16 for the
            // movement and pivot items.
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("A Pagar", myUscMovFin_Pagar, svgImageCollection["currency"].CALTARIX_GetImage(16, 16)).Enabled = _Acesso_Manutencao_Titulos_Pagar;
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("A Receber", myUscMovFin_Receber, svgImageCollection["currency"].CALTARIX_GetImage(16, 16)).Enabled = _Acesso_Manutencao_Titulos_Receber;

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Tabelas Dinâmicas", null, true);
            // The pivot items point at the pivot controls created as fields; besides being loaded
            // when selected, each is also refilled whenever its grid reloads.
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Títulos a Pagar", myUscSintetico_Pagar_Pivot, svgImageCollection["fieldheaderspivottable"].CALTARIX_GetImage(16, 16)).Enabled = _Acesso_Manutencao_Titulos_Pagar;
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Movimentações a Pagar", myUscMovFin_Pagar_Pivot, svgImageCollection["fieldheaderspivottable"].CALTARIX_GetImage(16, 16)).Enabled = _Acesso_Manutencao_Titulos_Pagar;
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Títulos a Receber", myUscSintetico_Receber_Pivot, svgImageCollection["fieldheaderspivottable"].CALTARIX_GetImage(16, 16)).Enabled = _Acesso_Manutencao_Titulos_Receber;
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Movimentações a Receber", myUscMovFin_Receber_Pivot, svgImageCollection["fieldheaderspivottable"].CALTARIX_GetImage(16, 16)).Enabled = _Acesso_Manutencao_Titulos_Receber;

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Importação de Dados", null, true);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Titulos a Pagar", myUscImportacao_Pagar, svgImageCollection["exporttoxlsx"].CALTARIX_GetImage(20, 20)).Enabled = _Acesso_Manutencao_Titulos_Pagar;

            // Same customization check as in the constructor, so these items are added only when
            // their controls exist.
            if (Util.Logon.Empresa.ID_Customizacao == "FENVETOR_CAMBUI")
            {
                caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Folha de Pagamento", myUsc_FENVETOR_Importacao_FolhaPagto, svgImageCollection["exporttoxlsx"].CALTARIX_GetImage(20, 20)).Enabled = _Acesso_Manutencao_Titulos_Pagar;
                caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Cesta Basica", myUsc_FENVETOR_Importacao_CestaBasica, svgImageCollection["exporttoxlsx"].CALTARIX_GetImage(20, 20)).Enabled = _Acesso_Manutencao_Titulos_Pagar;
            }

            caltarixMenu_Navegacao.CALTARIX_EndUpdate();
            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;
            // Widens the menu relative to its current width; for example, a width of 200 becomes
            // 230.
            caltarixMenu_Navegacao.CALTARIX_Largura_Menu += 30;

            // Opens payable titles when allowed, otherwise receivable titles; with neither
            // permission no item is selected.
            if (_Acesso_Manutencao_Titulos_Pagar) caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myUscSintetico_Pagar);
            else if (_Acesso_Manutencao_Titulos_Receber) caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myUscSintetico_Receber);

            ribbonStatusBar.Visible = false;
        }

        /// <summary>
        /// Reloads payable titles: copies every payable filter into a new business object, runs its
        /// query on a worker thread, then fills the grid and, from the grid's data, the pivot.
        /// Being async void, it returns to its caller at the first await, so event handlers never
        /// wait for the load.
        /// </summary>
        public async void Atualizar_Dados_Sintetico_Pagar(string sID_Item_Selecionado)
        {
            // Re-entry guard: this check and the sets below run on the UI thread before the first
            // await, so a request arriving while a load is in flight, for example a filter change
            // during a slow query, returns at once instead of starting a second load. Only the
            // grid's flag is checked; the pivot's is set and cleared with it.
            if (myUscSintetico_Pagar.CALTARIX_Trabalhando) return;

            myUscSintetico_Pagar.CALTARIX_Trabalhando = true;
            myUscSintetico_Pagar_Pivot.CALTARIX_Trabalhando = true;

            // Declared outside the try so the finally block can close it.
            ConexaoSqlClient objConexao = null;

            try
            {
                //Conexao
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                //Sintetico Pagar
                myTitulo_Pagar_Sintetico = new Negocios.Financeiro.Titulo_Pagar.Manutencao_Titulo_Pagar_Sintetico(Util.Sessao.Sessao_Atual, objConexao);
                // Values are read from the payable filter control when the refresh starts; changes
                // made while the query runs only take effect on the next refresh.
                myTitulo_Pagar_Sintetico.Filtros.Filial = myFiltros_Pagar.Filial;
                myTitulo_Pagar_Sintetico.Filtros.Texto_Parcial_Documento = myFiltros_Pagar.Texto_Parcial_Documento;
                myTitulo_Pagar_Sintetico.Filtros.Texto_Parcial_Descricao = myFiltros_Pagar.Texto_Parcial_Descricao;
                myTitulo_Pagar_Sintetico.Filtros.Texto_Parcial_Observacoes = myFiltros_Pagar.Texto_Parcial_Observacoes;
                myTitulo_Pagar_Sintetico.Filtros.Texto_Parcial_Beneficiario = myFiltros_Pagar.Texto_Parcial_Beneficiario;
                myTitulo_Pagar_Sintetico.Filtros.Tipo_Data = myFiltros_Pagar.Tipo_Data;
                myTitulo_Pagar_Sintetico.Filtros.Fornecedores_SQL_IN = myFiltros_Pagar.Fornecedores_SQL_IN;
                myTitulo_Pagar_Sintetico.Filtros.Data_Preenchida = myFiltros_Pagar.Data_Preenchida;
                // Both date bounds are copied whatever the value of Data_Preenchida.
                myTitulo_Pagar_Sintetico.Filtros.Data_Inicial = myFiltros_Pagar.Data_Inicial;
                myTitulo_Pagar_Sintetico.Filtros.Data_Final = myFiltros_Pagar.Data_Final;
                myTitulo_Pagar_Sintetico.Filtros.Apenas_Posicao_Parcial = myFiltros_Pagar.Apenas_Posicao_Parcial;
                myTitulo_Pagar_Sintetico.Filtros.Apenas_Posicao_Pendentes = myFiltros_Pagar.Apenas_Posicao_Pendentes;
                myTitulo_Pagar_Sintetico.Filtros.Apenas_Posicao_Liquidado = myFiltros_Pagar.Apenas_Posicao_Liquidado;
                myTitulo_Pagar_Sintetico.Filtros.Conta_Fluxo_Caixa = myFiltros_Pagar.Conta_Fluxo_Caixa;
                myTitulo_Pagar_Sintetico.Filtros.Centros_Custo_SQL_IN = myFiltros_Pagar.Centro_Custo_SQL_IN;
                myTitulo_Pagar_Sintetico.Filtros.Tipo_Pagamento = myFiltros_Pagar.Tipo_Pagamento;
                myTitulo_Pagar_Sintetico.Filtros.Carteira = myFiltros_Pagar.Carteira;
                myTitulo_Pagar_Sintetico.Filtros.Desdobramento = myFiltros_Pagar.Desdobramento;
                myTitulo_Pagar_Sintetico.Filtros.Faixa_Valor_Tipo = myFiltros_Pagar.Faixa_Valor_Tipo;
                myTitulo_Pagar_Sintetico.Filtros.Faixa_Valor = myFiltros_Pagar.Faixa_Valor;
                myTitulo_Pagar_Sintetico.Filtros.Faixa_Valor_Variacao = myFiltros_Pagar.Faixa_Valor_Variacao;

                //Executando em Modo Asalrerao
                cts = new CancellationTokenSource();
                // The token is captured in a local, so the worker keeps this run's token even
                // after a later refresh replaces cts.
                CancellationToken token = cts.Token;
                // Atualizar_Grid runs on the thread pool and reports failure by returning an
                // Exception rather than throwing; the await resumes on the UI thread, which is why
                // the controls can be updated below. Passing the token to Task.Run as well cancels
                // the task if cancellation comes before the work starts.
                Exception ex = await Task.Run(() => myTitulo_Pagar_Sintetico.Atualizar_Grid(token), token);
                if (ex == null) //SE Nulo, OK. Se Else, Fazer o que precisar
                {
                    // The grid has to be filled first: the pivot is built from the data set the
                    // grid view now holds, together with that view. The row ID goes only to the
                    // grid; filter-triggered refreshes pass an empty string.
                    myUscSintetico_Pagar.Atualizar_Grid(myTitulo_Pagar_Sintetico, sID_Item_Selecionado);
                    myUscSintetico_Pagar_Pivot.Atualizar_Grid(myUscSintetico_Pagar.GridView_Sintetico.CALTARIX_Pegar_DataSet(), myUscSintetico_Pagar.GridView_Sintetico);
                }
                else
                {
                    // On failure neither grid nor pivot is updated, so both keep the data from the
                    // previous load.
                    Util.Erros.Processar_Erro(ex, null);
                }
            }
            finally
            {
                // The finally block runs on success, on a returned error and on a thrown exception
                // alike, so the busy flags are always cleared and cannot block later refreshes.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();

                myUscSintetico_Pagar.CALTARIX_Trabalhando = false;
                myUscSintetico_Pagar_Pivot.CALTARIX_Trabalhando = false;
            }
        }

        /// <summary>
        /// Same flow as the payable title refresh, using the receivable filter, business object,
        /// grid and pivot; its filters carry a payer text in place of the beneficiary text and no
        /// cost-center list.
        /// </summary>
        public async void Atualizar_Dados_Sintetico_Receber(string sID_Item_Selecionado)
        {
            // Guard on the receivable grid's own flag, separate from the payable flags, so a
            // payable and a receivable load can run at the same time.
            if (myUscSintetico_Receber.CALTARIX_Trabalhando) return;

            myUscSintetico_Receber.CALTARIX_Trabalhando = true;
            myUscSintetico_Receber_Pivot.CALTARIX_Trabalhando = true;

            ConexaoSqlClient objConexao = null;

            try
            {
                //Conexao
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                //Sintetico Receber
                myTitulo_Receber_Sintetico = new BriveVan.Negocios.Financeiro.Titulo_Receber.Manutencao_Titulo_Receber_Sintetico(Util.Sessao.Sessao_Atual, objConexao);
                myTitulo_Receber_Sintetico.Filtros.Filial = myFiltros_Receber.Filial;
                myTitulo_Receber_Sintetico.Filtros.Texto_Parcial_Documento = myFiltros_Receber.Texto_Parcial_Documento;
                myTitulo_Receber_Sintetico.Filtros.Texto_Parcial_Descricao = myFiltros_Receber.Texto_Parcial_Descricao;
                myTitulo_Receber_Sintetico.Filtros.Texto_Parcial_Observacoes = myFiltros_Receber.Texto_Parcial_Observacoes;
                myTitulo_Receber_Sintetico.Filtros.Texto_Parcial_Pagador = myFiltros_Receber.Texto_Parcial_Pagador;
                myTitulo_Receber_Sintetico.Filtros.Tipo_Data = myFiltros_Receber.Tipo_Data;
                myTitulo_Receber_Sintetico.Filtros.Clientes_SQL_IN = myFiltros_Receber.Fornecedores_SQL_IN;
                myTitulo_Receber_Sintetico.Filtros.Data_Preenchida = myFiltros_Receber.Data_Preenchida;
                myTitulo_Receber_Sintetico.Filtros.Data_Inicial = myFiltros_Receber.Data_Inicial;
                myTitulo_Receber_Sintetico.Filtros.Data_Final = myFiltros_Receber.Data_Final;
                myTitulo_Receber_Sintetico.Filtros.Apenas_Posicao_Parcial = myFiltros_Receber.Apenas_Posicao_Parcial;
                myTitulo_Receber_Sintetico.Filtros.Apenas_Posicao_Pendentes = myFiltros_Receber.Apenas_Posicao_Pendentes;
                myTitulo_Receber_Sintetico.Filtros.Apenas_Posicao_Liquidado = myFiltros_Receber.Apenas_Posicao_Liquidado;
                myTitulo_Receber_Sintetico.Filtros.Conta_Fluxo_Caixa = myFiltros_Receber.Conta_Fluxo_Caixa;
                myTitulo_Receber_Sintetico.Filtros.Tipo_Pagamento = myFiltros_Receber.Tipo_Pagamento;
                myTitulo_Receber_Sintetico.Filtros.Carteira = myFiltros_Receber.Carteira;
                myTitulo_Receber_Sintetico.Filtros.Desdobramento = myFiltros_Receber.Desdobramento;
                myTitulo_Receber_Sintetico.Filtros.Faixa_Valor_Tipo = myFiltros_Receber.Faixa_Valor_Tipo;
                myTitulo_Receber_Sintetico.Filtros.Faixa_Valor = myFiltros_Receber.Faixa_Valor;
                myTitulo_Receber_Sintetico.Filtros.Faixa_Valor_Variacao = myFiltros_Receber.Faixa_Valor_Variacao;

                //Executando em Modo Asalrerao
                cts = new CancellationTokenSource();
                // Captured locally for the same reason as in the payable refresh, since cts is
                // shared by all four methods.
                CancellationToken token = cts.Token;
                // Failure is signalled by the returned Exception, not by a throw.
                Exception ex = await Task.Run(() => myTitulo_Receber_Sintetico.Atualizar_Grid(token), token);
                if (ex == null) //SE Nulo, OK. Se Else, Fazer o que precisar
                {
                    myUscSintetico_Receber.Atualizar_Grid(myTitulo_Receber_Sintetico, sID_Item_Selecionado);
                    // The pivot again takes its data set from the just-filled receivable grid, so
                    // this order must stay.
                    myUscSintetico_Receber_Pivot.Atualizar_Grid(myUscSintetico_Receber.GridView_Sintetico.CALTARIX_Pegar_DataSet(), myUscSintetico_Receber.GridView_Sintetico);
                }
                else
                {
                    Util.Erros.Processar_Erro(ex, null);
                }
            }
            finally
            {
                // Connection cleanup and flag reset happen even if the query threw.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();

                myUscSintetico_Receber.CALTARIX_Trabalhando = false;
                myUscSintetico_Receber_Pivot.CALTARIX_Trabalhando = false;
            }
        }

        /// <summary>
        /// Reloads payable financial movements using only the branch, the date range and
        /// Apenas_Movimento_Quitacao_Estorno from the shared movement filter; guard, worker-thread
        /// query and grid-then-pivot order match the title refreshes.
        /// </summary>
        public async void Atualizar_Dados_MovFin_Pagar(string sID_Item_Selecionado)
        {
            // Guarded by the payable movement grid's flag, independent of the title refresh flags.
            if (myUscMovFin_Pagar.CALTARIX_Trabalhando) return;

            myUscMovFin_Pagar.CALTARIX_Trabalhando = true;
            myUscMovFin_Pagar_Pivot.CALTARIX_Trabalhando = true;

            ConexaoSqlClient objConexao = null;

            try
            {
                //Conexao
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                //Movimentação Financeira Pagar
                myMovimentacao_Financeira_Pagar = new Negocios.Financeiro.Movimentacao_Financeira.Movimentacao_Financeira_Pagar(Util.Sessao.Sessao_Atual, objConexao);
                // The same myFiltros_MovFin values feed both movement methods, so payable and
                // receivable movements loaded from one filter state use identical criteria.
                myMovimentacao_Financeira_Pagar.Filtros.Filial = myFiltros_MovFin.Filial;
                myMovimentacao_Financeira_Pagar.Filtros.Data_Inicial = myFiltros_MovFin.Data_Inicial;
                myMovimentacao_Financeira_Pagar.Filtros.Data_Final = myFiltros_MovFin.Data_Final;
                myMovimentacao_Financeira_Pagar.Filtros.Apenas_Moviment_Quitacao_Estorno = myFiltros_MovFin.Apenas_Movimento_Quitacao_Estorno;

                //Executando em Modo Asalrerao
                cts = new CancellationTokenSource();
                // Local copy keeps this run's token even if another refresh replaces cts
                // meanwhile.
                CancellationToken token = cts.Token;
                Exception ex = await Task.Run(() => myMovimentacao_Financeira_Pagar.Atualizar_Grid(token), token);
                if (ex == null) //SE Nulo, OK. Se Else, Fazer o que precisar
                {
                    // Grid first, then the pivot from the grid's data set and view.
                    myUscMovFin_Pagar.Atualizar_Grid(myMovimentacao_Financeira_Pagar, sID_Item_Selecionado);
                    myUscMovFin_Pagar_Pivot.Atualizar_Grid(myUscMovFin_Pagar.GridView_Sintetico.CALTARIX_Pegar_DataSet(), myUscMovFin_Pagar.GridView_Sintetico);
                }
                else
                {
                    Util.Erros.Processar_Erro(ex, null);
                }
            }
            finally
            {
                // Clears both movement flags whatever the outcome, so the next request is not
                // ignored.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();

                myUscMovFin_Pagar.CALTARIX_Trabalhando = false;
                myUscMovFin_Pagar_Pivot.CALTARIX_Trabalhando = false;
            }
        }

        /// <summary>
        /// Receivable counterpart of the payable movement refresh, differing only in the business
        /// object and the grid and pivot it fills.
        /// </summary>
        public async void Atualizar_Dados_MovFin_Receber(string sID_Item_Selecionado)
        {
            // Separate flag from the payable movement grid, so the two movement loads can overlap.
            if (myUscMovFin_Receber.CALTARIX_Trabalhando) return;

            myUscMovFin_Receber.CALTARIX_Trabalhando = true;
            myUscMovFin_Receber_Pivot.CALTARIX_Trabalhando = true;

            ConexaoSqlClient objConexao = null;

            try
            {
                //Conexao
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                //Movimentação Financeira Receber
                myMovimentacao_Financeira_Receber = new BriveVan.Negocios.Financeiro.Movimentacao_Financeira.Movimentacao_Financeira_Receber(Util.Sessao.Sessao_Atual, objConexao);
                // Read from the same shared movement filter as the payable movement refresh.
                myMovimentacao_Financeira_Receber.Filtros.Filial = myFiltros_MovFin.Filial;
                myMovimentacao_Financeira_Receber.Filtros.Data_Inicial = myFiltros_MovFin.Data_Inicial;
                myMovimentacao_Financeira_Receber.Filtros.Data_Final = myFiltros_MovFin.Data_Final;
                myMovimentacao_Financeira_Receber.Filtros.Apenas_Moviment_Quitacao_Estorno = myFiltros_MovFin.Apenas_Movimento_Quitacao_Estorno;

                //Executando em Modo Asalrerao
                cts = new CancellationTokenSource();
                // Captured locally like the other refreshes, since cts is replaced on each run.
                CancellationToken token = cts.Token;
                // Runs on the thread pool; a null result means the load succeeded.
                Exception ex = await Task.Run(() => myMovimentacao_Financeira_Receber.Atualizar_Grid(token), token);
                if (ex == null) //SE Nulo, OK. Se Else, Fazer o que precisar
                {
                    myUscMovFin_Receber.Atualizar_Grid(myMovimentacao_Financeira_Receber, sID_Item_Selecionado);
                    // Pivot is filled from the receivable movement grid only after that grid has
                    // its new data.
                    myUscMovFin_Receber_Pivot.Atualizar_Grid(myUscMovFin_Receber.GridView_Sintetico.CALTARIX_Pegar_DataSet(), myUscMovFin_Receber.GridView_Sintetico);
                }
                else
                {
                    Util.Erros.Processar_Erro(ex, null);
                }
            }
            finally
            {
                // Same cleanup as the other refreshes, so a failed load does not leave the
                // receivable movement views blocked.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();

                myUscMovFin_Receber.CALTARIX_Trabalhando = false;
                myUscMovFin_Receber_Pivot.CALTARIX_Trabalhando = false;
            }
        }

        #endregion
    }
}
