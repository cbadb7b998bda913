/*
 * Shows the physical, committed and available stock balance of one product as a single grid row.
 * The balance is queried through clsEstoque on each Carregar call, using a connection opened and
 * closed inside that call.
 */
using System.Data;
using System.Windows.Forms;
using BriveVan.Objetos;
using BriveVan.Objetos.Complexos;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Estoque.Resumo_Saldos
{
    /// <summary>
    /// Stock balance summary of one product (frmResumo_Saldos): its physical, committed and available balance,
    /// read through clsEstoque.Pegar_Saldo.
    /// </summary>
    public class uscResumo : DevExpress.XtraEditors.XtraUserControl
    {
        private GridControl gridControl_Saldos = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Saldos" };
        private GridView gridView_Saldos;

        public uscResumo()
        {
            // The view is created for this grid and set as its main view, so the DataTable columns
            // are displayed through it.
            gridView_Saldos = new GridView(gridControl_Saldos);
            gridControl_Saldos.MainView = gridView_Saldos;
            Controls.Add(gridControl_Saldos);
        }

        public void Carregar(clsProduto objProduto)
        {
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                clsEstoque objEstoque = new clsEstoque(Util.Sessao.Sessao_Atual, objConexao);
                objEstoque.Pegar_Saldo(objProduto);
                // Builds a one-row table with three decimal columns, filled from the balances that
                // Pegar_Saldo leaves on objEstoque; each call replaces the grid's data source.
                DataTable dtSaldo = new DataTable("Saldo");
                dtSaldo.Columns.Add("Saldo_Fisico", typeof(decimal));
                dtSaldo.Columns.Add("Saldo_Empenhado", typeof(decimal));
                dtSaldo.Columns.Add("Saldo_Disponivel", typeof(decimal));
                dtSaldo.Rows.Add(objEstoque.Saldo_Fisico, objEstoque.Saldo_Empenhado, objEstoque.Saldo_Disponivel);
                gridControl_Saldos.DataSource = dtSaldo;
            }
            finally
            {
                // The connection is closed in finally, while any exception from the query still
                // reaches the caller.
                objConexao.Fechar();
            }
        }
    }
}
