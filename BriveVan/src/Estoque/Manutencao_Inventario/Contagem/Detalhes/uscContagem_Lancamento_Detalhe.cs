/*
 * Builds a per-product summary of an inventory's count lines and shows it in a grid that fills the
 * control. OnLoad opens its own connection, reads the lines, passes the first table to Consolidar,
 * and lets the grid create and size its columns from the result. The Inventario property must be
 * set before the control loads, because the read happens at most once and only from OnLoad.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BriveVan.Objetos.Inventario;
using CALTARIX;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Estoque.Manutencao_Inventario.Contagem.Detalhes
{
    /// <summary>
    /// Written from its caller (uscContagem_Detalhe_Itens, "Consolidado"): the inventory's counted lines
    /// (clsInventario_Contagem_1.Carregar_Todos) consolidated per product: the number of lines and the quantity counted.
    /// The caller only hands it the inventory; the panel loads when it is first shown.
    /// </summary>
    public class uscContagem_Lancamento_Detalhe : XtraUserControl
    {
        private GridControl gridControl_Consolidado = new GridControl { Name = "gridControl_Consolidado", Dock = DockStyle.Fill };
        private GridView gridView_Consolidado;
        /// <summary>
        /// Set before the query runs, so a read that fails is not attempted again on a later load
        /// either.
        /// </summary>
        private bool myCarregado = false;

        public clsInventario Inventario { get; set; }

        public uscContagem_Lancamento_Detalhe()
        {
            gridView_Consolidado = new GridView(gridControl_Consolidado) { Name = "gridView_Consolidado" };
            gridControl_Consolidado.MainView = gridView_Consolidado;
            Controls.Add(gridControl_Consolidado);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // In the designer, or with no inventory assigned, nothing is read and the grid stays
            // empty.
            if (myCarregado || DesignMode || Inventario == null) return;
            myCarregado = true;
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                gridControl_Consolidado.DataSource = Consolidar(clsInventario_Contagem_1.Carregar_Todos(objConexao, Inventario).Tables[0]);
                // Columns come from the consolidated table, so the grid shows ivt1_prod_fkey,
                // Lancamentos and Quantidade, not the raw count columns.
                gridView_Consolidado.PopulateColumns();
                gridView_Consolidado.BestFitColumns();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // Fechar is called only on a connection that exists and is open, so a failure
                // while connecting does not raise a second error here.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        /// <summary>One row per product (ivt1_prod_fkey) with its number of lines and the sum of the counted quantity (ivt1_coun_qty).</summary>
        public static DataTable Consolidar(DataTable dtLancamentos)
        {
            DataTable dtConsolidado = new DataTable("Consolidado");
            dtConsolidado.Columns.Add("ivt1_prod_fkey", typeof(string));
            dtConsolidado.Columns.Add("Lancamentos", typeof(int));
            dtConsolidado.Columns.Add("Quantidade", typeof(decimal));
            // The key on the product column lets Rows.Find return the running row for a product,
            // so repeated products merge into one row instead of adding duplicates.
            dtConsolidado.PrimaryKey = new[] { dtConsolidado.Columns["ivt1_prod_fkey"] };
            foreach (DataRow objRow in dtLancamentos.Rows)
            {
                // Trimmed so that "P1 " and "P1" fall into the same row; a DBNull product becomes
                // an empty-string key.
                string sProduto = Convert.ToString(objRow["ivt1_prod_fkey"]).Trim();
                // A null quantity adds 0 but still counts as a line. Example: (P1, 2), (P1, null),
                // (P2, 5) gives P1 with 2 lines and 2, and P2 with 1 line and 5.
                decimal dQuantidade = objRow["ivt1_coun_qty"] == DBNull.Value ? 0m : Convert.ToDecimal(objRow["ivt1_coun_qty"]);
                DataRow objConsolidado = dtConsolidado.Rows.Find(sProduto);
                if (objConsolidado == null) dtConsolidado.Rows.Add(sProduto, 1, dQuantidade);
                else
                {
                    // The casts hold because every row was created with an int and a decimal by
                    // the Add above.
                    objConsolidado["Lancamentos"] = (int)objConsolidado["Lancamentos"] + 1;
                    objConsolidado["Quantidade"] = (decimal)objConsolidado["Quantidade"] + dQuantidade;
                }
            }
            return dtConsolidado;
        }
    }
}
