/*
 * Builds a read-only stock panel: a totals label above four tabs, each holding one grid. Carregar
 * is the only way data comes in: it clears everything, builds a Saldo_Estoque_Consolidado from the
 * current session and connection string and asks it to load the product. It then writes the seven
 * totals into the label and the first table of each of its four datasets into the matching grid.
 * Limpar is shared by the constructor, the start of Carregar and its error path, so the panel
 * never shows a mix of two products.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using BriveVan.Objetos;
using BriveVan.Negocios._Especifico.AZ;

namespace BriveVan._Especifico.AZ.Consulta_Estoque
{
    /// <summary>
    /// Consolidated stock of a product (AZ): the totals of Negocios' Saldo_Estoque_Consolidado (physical, committed,
    /// quarantine, on order, production orders, available, average lead time) over the product and its
    /// intermediate/raw counterpart, and the commitments, orders, production orders and purchases behind them.
    /// Shown by frmConsulta_Estoque, the Kardex ficha and the intelligent-code Quick System.
    /// </summary>
    public class uscSaldo_Estoque : XtraUserControl
    {
        /// <summary>
        /// Holds every total on one line of text; with vertical auto-size its height follows the
        /// text when it wraps.
        /// </summary>
        private readonly LabelControl labelControl_Totais = new LabelControl();
        private readonly GridControl gridControl_Empenhos = new GridControl();
        private readonly GridControl gridControl_Encomendas = new GridControl();
        private readonly GridControl gridControl_OP = new GridControl();
        private readonly GridControl gridControl_Compras = new GridControl();

        public uscSaldo_Estoque()
        {
            labelControl_Totais.Dock = DockStyle.Top;
            labelControl_Totais.AutoSizeMode = LabelAutoSizeMode.Vertical;

            XtraTabControl oAbas = new XtraTabControl { Dock = DockStyle.Fill };
            Adicionar_Aba(oAbas, "Empenhos", gridControl_Empenhos);
            Adicionar_Aba(oAbas, "Encomendas", gridControl_Encomendas);
            Adicionar_Aba(oAbas, "Ordens de Produção", gridControl_OP);
            Adicionar_Aba(oAbas, "Compras", gridControl_Compras);

            // The Fill tab control is added before the Top label because WinForms docks the
            // last-added control first; in the other order the tabs would take the whole area and
            // lie under the label.
            this.Controls.Add(oAbas);
            this.Controls.Add(labelControl_Totais);
            Limpar();
        }

        /// <summary>
        /// Gives each grid its own non-editable GridView as main view and puts the grid, filling
        /// the page, on a new tab titled sTitulo; tabs appear in call order.
        /// </summary>
        private static void Adicionar_Aba(XtraTabControl oAbas, string sTitulo, GridControl oGrid)
        {
            GridView oView = new GridView();
            oGrid.MainView = oView;
            oView.GridControl = oGrid;
            oView.OptionsBehavior.Editable = false;
            oGrid.Dock = DockStyle.Fill;
            XtraTabPage oPagina = new XtraTabPage { Text = sTitulo };
            oPagina.Controls.Add(oGrid);
            oAbas.TabPages.Add(oPagina);
        }

        /// <summary>
        /// Loads the product's consolidated stock. A failure is reported and leaves the panel clear.
        /// </summary>
        public void Carregar(clsProduto objProduto)
        {
            // Cleared first so a null product, or a failure below, leaves nothing of the
            // previously loaded product on screen.
            Limpar();
            if (objProduto == null) return;
            try
            {
                Saldo_Estoque_Consolidado oSaldo = new Saldo_Estoque_Consolidado(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
                oSaldo.Carregar(objProduto);

                // Quantities use N2, two decimals with the current culture's separators, so 1234.5
                // shows as 1.234,50 under pt-BR; the lead time is printed without a format.
                labelControl_Totais.Text = string.Format("Físico: {0:N2}   Comprometido: {1:N2}   Quarentena: {2:N2}   Encomendado: {3:N2}   OP: {4:N2}   Disponível: {5:N2}   Lead time médio: {6} dias",
                    oSaldo.Saldo_Fisico, oSaldo.Saldo_Comprometido, oSaldo.Saldo_Quarentena, oSaldo.Saldo_Encomendado, oSaldo.Saldo_OP_AZF, oSaldo.Saldo_Disponivel, oSaldo.Lead_Time_Medio);
                gridControl_Empenhos.DataSource = Tabela(oSaldo.Dataset_Empenhos);
                gridControl_Encomendas.DataSource = Tabela(oSaldo.Dataset_Encomendas);
                gridControl_OP.DataSource = Tabela(oSaldo.Dataset_OP_AZF);
                gridControl_Compras.DataSource = Tabela(oSaldo.Dataset_Compras);
            }
            catch (Exception ex)
            {
                // Clears again because the label or some grids may already hold the new product's
                // data when a later step throws.
                Limpar();
                Util.Erros.Processar_Erro(ex);
            }
        }

        public void Limpar()
        {
            labelControl_Totais.Text = string.Empty;
            gridControl_Empenhos.DataSource = null;
            gridControl_Encomendas.DataSource = null;
            gridControl_OP.DataSource = null;
            gridControl_Compras.DataSource = null;
        }

        /// <summary>
        /// Returns the first table, or null when the dataset is null or has no tables, which leaves
        /// that grid empty; any further tables are ignored.
        /// </summary>
        private static DataTable Tabela(DataSet ds)
        {
            return ds != null && ds.Tables.Count > 0 ? ds.Tables[0] : null;
        }
    }
}
