/*
 * Loads extra descriptive data for one product in a single query and exposes it through
 * properties, of which only the description and purchase date can be set. The constructor stores
 * the connection and product id and at once calls _Carregar. _Carregar builds a select joining
 * product with its type and extension tables, plus two correlated subqueries, and copies the first
 * result row into the fields. The parameterless constructor skips loading.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using CALTARIX;

namespace BriveVan._Especifico.FENVETOR.VTEX
{
    public class Produto_Ex
    {

        private ConexaoSqlClient myConexao;
        private string myIdProduto;
        private string myDescricao_Vetx = string.Empty;
        private string myTipr_desc = string.Empty;
        private string myPrext_varchar_01 = string.Empty;
        private string myProd_acabamento = string.Empty;
        private string myProd_dimensoes = string.Empty;
        private string myProd_Referencia_Fornecedor = string.Empty;
        /// <summary>
        /// Defaults to the time the object is created and is kept when no qualifying Kardex entry
        /// exists, so a loaded date and the default look alike.
        /// </summary>
        private DateTime myData_Compra = DateTime.Now;

        public Produto_Ex(ConexaoSqlClient objConexao, string IdProduto)
        {
            myConexao = objConexao;
            myIdProduto = IdProduto;
            // Loading runs inside the constructor, so any query or row-access failure surfaces as
            // an exception from new.
            _Carregar();
        }

        public string Tipr_desc
        {
            get
            {
                return myTipr_desc;
            }
        }

        public string Prext_varchar_01
        {
            get
            {
                return myPrext_varchar_01;
            }
        }

        public string Prod_acabamento
        {
            get
            {
                return myProd_acabamento;
            }
        } 

        public string Prod_dimensoes
        {
            get
            {
                return myProd_dimensoes;
            }
        }

        public string Prod_Referencia_Fornecedor
        {
            get
            {
                return myProd_Referencia_Fornecedor;
            }
        }

        public DateTime Data_Compra
        {
            get
            {
                return myData_Compra;
            }
            set
            {
                myData_Compra = value;
            }
        }

        public string Descricao_Vetx
        {
            get
            {
                return myDescricao_Vetx;
            }
            set
            {
                myDescricao_Vetx = value        ;
            }
        }      

        /// <summary>
        /// No connection or id is stored and _Carregar is not called; the string fields stay empty
        /// and Data_Compra holds the creation time.
        /// </summary>
        public Produto_Ex()
        {
                
        }

        private void _Carregar()
        {
            StringBuilder mySql = new StringBuilder();
            mySql.Append("select prext_varchar_03,prod_bar__code, prod_desc, tipr_desc, prext_varchar_01, prod_acabamento, prod_dimensoes, ");
            // Correlated subquery giving one supplier reference per product; with no matching
            // Distributor_Product row the column is null, which ToString turns into an empty
            // string.
            mySql.Append("(select top 1 disp_refe from Distributor_Product where disp_prod_fkey=prod_pkey) as disp_refe ,");
            // Takes the latest kard_data among this product's Kardex rows of type 'E'; the inner
            // joins count only rows linked to an incoming fiscal document and a distributor.
            mySql.Append("(select top 1 kard_data from Kardex inner join fiscal_document_in on kard_fiin_fkey=fiin_pkey inner join Distributor on fiin_dist_fkey=dist_pkey where kard_prod_fkey = prod_pkey and kard_tipo ='E'order by kard_data desc) as Data_Compra ");
            mySql.Append("from product ");
            mySql.Append("left join Product_Type on prod_tipr_fkey = tipr_pkey ");
            mySql.Append("left join Product_Extensao on prod_pkey = prext_prod_fkey ");
            // The id goes in as a quoted literal with each single quote doubled, so O'Brien
            // becomes O''Brien; a null id becomes an empty string.
            mySql.AppendFormat("where prod_pkey = '{0}' ", (myIdProduto ?? string.Empty).Replace("'", "''"));

            DataSet Retorno_DataSet = new DataSet();
            Retorno_DataSet = myConexao.Carregar_DataSet(mySql.ToString());

            // Only the first row is read, so an id that matches no product makes Rows[0] throw.
            // This value alone is not trimmed.
            myDescricao_Vetx = Retorno_DataSet.Tables[0].Rows[0]["prext_varchar_03"].ToString();
            myTipr_desc = Retorno_DataSet.Tables[0].Rows[0]["tipr_desc"].ToString().Trim();
            myPrext_varchar_01 = Retorno_DataSet.Tables[0].Rows[0]["prext_varchar_01"].ToString().Trim();
            myProd_acabamento = Retorno_DataSet.Tables[0].Rows[0]["prod_acabamento"].ToString().Trim();
            myProd_dimensoes = Retorno_DataSet.Tables[0].Rows[0]["prod_dimensoes"].ToString().Trim();
            myProd_Referencia_Fornecedor = Retorno_DataSet.Tables[0].Rows[0]["disp_refe"].ToString().Trim();

            // A null purchase date leaves the value set when the field was initialized.
            if (Retorno_DataSet.Tables[0].Rows[0]["Data_Compra"] != DBNull.Value)
            {
                myData_Compra = Convert.ToDateTime(Retorno_DataSet.Tables[0].Rows[0]["Data_Compra"]);
            }
        }
    }
}
