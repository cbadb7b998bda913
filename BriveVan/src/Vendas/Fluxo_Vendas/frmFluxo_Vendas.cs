/*
 * Hosts the sales flow in three tabs: budgets, sales orders and CRM. Each tab's user control is
 * created on the first visit and shares the form's single ribbon page. Before any tab is built, a
 * seller-specific stored procedure may produce a restriction string, which is handed to the budget
 * and order controls. When a budget is converted, the budget control switches the form to the
 * orders tab and refreshes it with the converted IDs. On every tab change the ribbon is cleared of
 * tagged groups and rebuilt by the active control, then merged into the MDI parent.
 */
using CALTARIX.Dominio;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Producao;
using BriveVan.Objetos;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using System;
using System.Data;
using System.Windows.Forms;

using BriveVan._Especifico;
using CALTARIX.Extensions;
using BriveVan.Global;
using DevExpress.XtraBars;

namespace BriveVan.Vendas.Fluxo_Vendas
{
    public partial class frmFluxo_Vendas : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private uscFluxo_Vendas_CRM myFluxo_Vendas_CRM;
        private uscFluxo_Vendas_Orcamento myFluxo_Vendas_Orcamentos;
        private uscFluxo_Vendas_Pedido myFluxo_Vendas_Pedidos;

        /// <summary>
        /// Set before any tab control exists, because the budget and order controls receive it in
        /// their constructors. Empty when no procedure is configured, when it returns no row, or
        /// when it fails.
        /// </summary>
        private string mySell_Restricao_IN_TSQL = string.Empty;

        #region "Construtor"

        public frmFluxo_Vendas()
        {
            InitializeComponent();
            // Runs before SelectedPageChanged is subscribed, so the initial tab selection does not
            // trigger Gerenciar_Pagina through the event. That is why Gerenciar_Pagina is called
            // explicitly inside this method.
            Inicializar_Componentes();

            xtraTabControl_Fluxo.SelectedPageChanged += (s, e) =>
            {
                Gerenciar_Pagina(e.Page);
            };
        }

        private void Inicializar_Componentes()
        {
            // Runs the procedure only when a seller is logged in and has a procedure name
            // configured.
            if (Util.Logon.Vendedor_Logado != null && !Util.Logon.Vendedor_Logado.Restricoes.T_SQL_Interceptacao_Fluxo_Vendas_PV_Orcamento.IsNullOrWhiteSpace())
            {
                Pegar_Restricao_Vendedor_TSQL();
            }

            // Tab indexes follow the designer order: 0 budgets, 1 orders, 2 CRM. Only the exact ID
            // "AZ" opens on CRM; every other customization opens on budgets with CRM hidden.
            if (Util.Logon.Empresa.ID_Customizacao == "AZ")
            {
                xtraTabControl_Fluxo.SelectedTabPage = xtraTabControl_Fluxo.TabPages[2];
            }
            else
            {
                xtraTabControl_Fluxo.SelectedTabPage = xtraTabControl_Fluxo.TabPages[0];
                xtraTabControl_Fluxo.TabPages[2].PageVisible = false;
            }
            Gerenciar_Pagina(xtraTabControl_Fluxo.SelectedTabPage);

            this.ribbonStatusBar.Visible = false;
        }

        #endregion

        #region "Métodos"

        /// <summary>
        /// An empty Controls collection marks a tab that has not been visited yet. Later visits
        /// only rebuild the ribbon, keeping each control's state. Groups tagged "##" are removed
        /// first so groups from the previous tab do not pile up.
        /// </summary>
        private void Gerenciar_Pagina(DevExpress.XtraTab.XtraTabPage tabPage)
        {
            Util.Trabalho.Iniciar(true);

            ribbon.Pages[0].CALTARIX_Limpar_Ribbon("##");

            if (tabPage == xtraTabPage_Orcamento)
            {
                if (xtraTabPage_Orcamento.Controls.Count == 0)
                {
                    myFluxo_Vendas_Orcamentos = new uscFluxo_Vendas_Orcamento(this, mySell_Restricao_IN_TSQL);
                    myFluxo_Vendas_Orcamentos.Dock = DockStyle.Fill;
                    myFluxo_Vendas_Orcamentos.CALTARIX_RibbonPage = this.ribbon.Pages[0];
                    myFluxo_Vendas_Orcamentos.Inicializar_Componentes();
                    // Selecting the orders tab raises SelectedPageChanged, which runs
                    // Gerenciar_Pagina and creates myFluxo_Vendas_Pedidos if needed. The field is
                    // therefore set before the await uses it. Descansar is called here before the
                    // refresh is awaited.
                    myFluxo_Vendas_Orcamentos.CALTARIX_Pedido_Convertido += async (s, e) =>
                    {
                        this.xtraTabControl_Fluxo.SelectedTabPage = this.xtraTabPage_Pedido;
                        Util.Trabalho.Descansar();
                        await this.myFluxo_Vendas_Pedidos.Atualizar_Grid_Orcamentos_Convertidos(e.Selo_ID_IN);
                    };
                    xtraTabPage_Orcamento.Controls.Add(myFluxo_Vendas_Orcamentos);
                }
                else
                    myFluxo_Vendas_Orcamentos.Atualizar_Ribbon();
            }
            else if (tabPage == xtraTabPage_Pedido)
            {
                if (xtraTabPage_Pedido.Controls.Count == 0)
                {
                    myFluxo_Vendas_Pedidos = new uscFluxo_Vendas_Pedido(this, mySell_Restricao_IN_TSQL);
                    myFluxo_Vendas_Pedidos.Dock = DockStyle.Fill;
                    myFluxo_Vendas_Pedidos.CALTARIX_RibbonPage = this.ribbon.Pages[0];
                    myFluxo_Vendas_Pedidos.Inicializar_Componentes();
                    xtraTabPage_Pedido.Controls.Add(myFluxo_Vendas_Pedidos);
                }
                else
                    myFluxo_Vendas_Pedidos.Atualizar_Ribbon();
            }
            else if (tabPage == xtraTabPage_CRM)
            {
                if (xtraTabPage_CRM.Controls.Count == 0)
                {
                    myFluxo_Vendas_CRM = new uscFluxo_Vendas_CRM();
                    myFluxo_Vendas_CRM.Dock = DockStyle.Fill;
                    myFluxo_Vendas_CRM.CALTARIX_RibbonPage = this.ribbon.Pages[0];
                    myFluxo_Vendas_CRM.Inicializar_Componentes();
                    xtraTabPage_CRM.Controls.Add(myFluxo_Vendas_CRM);
                }
                else
                    myFluxo_Vendas_CRM.Atualizar_Ribbon();
            }

            // Merges only after the active control has added its groups, so the MDI parent shows
            // the current set.
            GlobalUtil.FormularioMDI.Atualizar_Merge(this.ribbon);
            GlobalUtil.FormularioMDI.Selecionar_RibbonPage(this.ribbon.Pages[0]);

            Util.Trabalho.Descansar();
        }

        private void Pegar_Restricao_Vendedor_TSQL()
        {
            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                CALTARIX.Stored_Procedure stpStoredProcedure = new CALTARIX.Stored_Procedure(Util.Logon.Vendedor_Logado.Restricoes.T_SQL_Interceptacao_Fluxo_Vendas_PV_Orcamento);
                // Parameters are added only for the procedure named SP_FLUXO_SELLER_V01; any other
                // configured procedure is called with none.
                if(Util.Logon.Vendedor_Logado.Restricoes.T_SQL_Interceptacao_Fluxo_Vendas_PV_Orcamento == "SP_FLUXO_SELLER_V01")
                {
                    stpStoredProcedure.Adicionar_Parametro("@fonte_modulo", SqlDbType.VarChar, "VALNOTRA", false);
                    stpStoredProcedure.Adicionar_Parametro("@fonte_local", SqlDbType.VarChar, "FLUXO_VENDAS", false);
                    stpStoredProcedure.Adicionar_Parametro("@sessa_id", SqlDbType.Int, Util.Sessao.Sessao_Atual.ID, false);
                    stpStoredProcedure.Adicionar_Parametro("@cuse_pkey", SqlDbType.VarChar, Util.Logon.Usuario_Logado.ID, false);
                    stpStoredProcedure.Adicionar_Parametro("@sell_pkey", SqlDbType.VarChar, Util.Logon.Vendedor_Logado.ID, false);
                }
                objConexao.Carregar_Stored_Procedure(stpStoredProcedure);
                // Only the first row's "Retorno" column is used. For example, a result with rows A
                // and B yields A's value, and an empty result clears the restriction.
                if (stpStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
                    mySell_Restricao_IN_TSQL = stpStoredProcedure.Retorno_DataSet.Tables[0].Rows[0]["Retorno"].ToString();
                else
                    mySell_Restricao_IN_TSQL = string.Empty;

            }
            catch (Exception ex)
            {
                // The error is reported and the form keeps going with the restriction unchanged.
                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open)) objConexao.Fechar();
            }
        }

        #endregion

        #region "Events Selo Pedido Convertido"

        /// <summary>
        /// Carries the converted IDs in Selo_ID_IN, which the form passes to the orders control's
        /// refresh. It defaults to empty rather than null.
        /// </summary>
        public class CALTARIX_Pedido_Convertido_EventArgs : EventArgs
        {
            public string Selo_ID_IN { get; set; } = string.Empty;
        }

        #endregion
    }
}
