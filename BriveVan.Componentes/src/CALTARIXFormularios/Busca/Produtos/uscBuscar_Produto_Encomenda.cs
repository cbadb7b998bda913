/*
 * Lists a product's orders in a read-only grid whose columns come from whatever the stored
 * procedure returns. Carregar opens its own connection and runs the procedure with the product's
 * key. It binds the first result table and closes the connection in finally, whether or not the
 * call failed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Global;
using BriveVan.Objetos;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Componentes.CALTARIXFormularios.Busca.Produtos
{
    /// <summary>The product search's tab of the chosen product's open orders (rows of sp_uscBuscar_Produto_Encomenda_Carregar).</summary>
    public class uscBuscar_Produto_Encomenda : UserControl
    {
        private readonly GridControl gridControl_Encomendas = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Encomendas" };

        public uscBuscar_Produto_Encomenda()
        {
            GridView gridView_Encomendas = new GridView(gridControl_Encomendas);
            gridControl_Encomendas.MainView = gridView_Encomendas;
            gridView_Encomendas.OptionsBehavior.Editable = false;
            // Columns are generated from the bound table, so a column added to the procedure's
            // result appears without any change here.
            gridView_Encomendas.OptionsBehavior.AutoPopulateColumns = true;
            Controls.Add(gridControl_Encomendas);
        }

        public void Carregar(clsProduto objProduto)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                Stored_Procedure objSP = new Stored_Procedure("sp_uscBuscar_Produto_Encomenda_Carregar");
                objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, objProduto.Pkey, false);
                objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                // Only the first table of the returned DataSet is bound; any further result sets
                // are not shown.
                gridControl_Encomendas.DataSource = objSP.Retorno_DataSet.Tables[0];
            }
            catch (Exception ex)
            {
                // On failure the grid keeps the rows of the previous product, since DataSource is
                // only replaced after a successful call.
                GlobalUtil.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }
    }
}
