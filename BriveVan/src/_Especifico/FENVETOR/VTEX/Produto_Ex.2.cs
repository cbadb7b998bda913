/*
 * Loads one product's descriptive fields for the VTEX export with a single SQL query and exposes
 * them as read-only values, except the VTEX description and purchase date, which can also be set.
 * The two-argument constructor stores the connection and product key and then runs the query at
 * once, so every getter returns loaded data right after construction. The parameterless
 * constructor skips loading and leaves the defaults: empty strings and the current time.
 */
using System;
using System.Data;
using System.Text;

namespace BriveVan._Especifico.FENVETOR.VTEX
{
    public class Produto_Ex
    {
        private CALTARIX.ConexaoSqlClient myConexao;
        private String myIdProduto;

        private
            String myDescricao_Vetx = string.Empty;
        String myTipr_desc = string.Empty;
        String myPrext_varchar_01 = string.Empty;
        String myProd_acabamento = string.Empty;
        String myProd_dimensoes = string.Empty;
        String myProd_Referencia_Fornecedor = string.Empty;

        /// <summary>
        /// Defaults to the moment of construction and keeps that value when the product has no
        /// qualifying entry, since _Carregar only overwrites it for a non-null Data_Compra.
        /// </summary>
        DateTime myData_Compra = DateTime.Now;

        public Produto_Ex(CALTARIX.ConexaoSqlClient objConexao, string IdProduto)
        {

            myConexao = objConexao;
            myIdProduto = IdProduto;
            _Carregar();

        }

        public Produto_Ex()
        {
        }

        public String Tipr_desc
        {
            get { return myTipr_desc; }
        }

        public String Prext_varchar_01
        {
            get { return myPrext_varchar_01; }
        }

        public String Prod_acabamento
        {
            get { return myProd_acabamento; }
        }

        public String Prod_dimensoes
        {
            get { return myProd_dimensoes; }
        }

        public String Prod_Referencia_Fornecedor
        {
            get { return myProd_Referencia_Fornecedor; }
        }

        public DateTime Data_Compra
        {
            set { myData_Compra = value; }
            get { return myData_Compra; }
        }

        public string Descricao_Vetx
        {
            get
            {
                return this.myDescricao_Vetx;
            }
            set
            {
                this.myDescricao_Vetx = value;
            }
        }

        private void _Carregar()
        {
            StringBuilder strSQL = new StringBuilder();
            strSQL.Append("select prext_varchar_03,prod_bar__code, prod_desc, tipr_desc, prext_varchar_01, prod_acabamento, prod_dimensoes, ");
            strSQL.Append("(select top 1 disp_refe from Distributor_Product where disp_prod_fkey=prod_pkey) as disp_refe ,");
            // Takes the latest Kardex date for this product with kard_tipo 'E'. The inner joins
            // count only entries linked to an incoming fiscal document that has a distributor, and
            // no match yields NULL.
            strSQL.Append("(select top 1 kard_data from Kardex inner join fiscal_document_in on kard_fiin_fkey=fiin_pkey inner join Distributor on fiin_dist_fkey=dist_pkey where kard_prod_fkey = prod_pkey and kard_tipo ='E'order by kard_data desc) as Data_Compra ");
            strSQL.Append("from product ");
            strSQL.Append("left join Product_Type on prod_tipr_fkey = tipr_pkey ");
            strSQL.Append("left join Product_Extensao on prod_pkey = prext_prod_fkey ");
            // A null key becomes empty, and each single quote is doubled for the string literal,
            // so O'B becomes O''B.
            strSQL.AppendFormat("where prod_pkey = '{0}' ", (myIdProduto ?? string.Empty).Replace("'", "''"));
            DataSet dsQry = new DataSet();
            dsQry = myConexao.Carregar_DataSet(strSQL.ToString());

            // Reads only the first row and expects one to exist. Nulls from the left joins or
            // subqueries become empty strings through ToString, and this is the one text field
            // that is not trimmed.
            myDescricao_Vetx = dsQry.Tables[0].Rows[0]["prext_varchar_03"].ToString();
            myTipr_desc = dsQry.Tables[0].Rows[0]["tipr_desc"].ToString().Trim();
            myPrext_varchar_01 = dsQry.Tables[0].Rows[0]["prext_varchar_01"].ToString().Trim();
            myProd_acabamento = dsQry.Tables[0].Rows[0]["prod_acabamento"].ToString().Trim();
            myProd_dimensoes = dsQry.Tables[0].Rows[0]["prod_dimensoes"].ToString().Trim();
            myProd_Referencia_Fornecedor = dsQry.Tables[0].Rows[0]["disp_refe"].ToString().Trim();
            if (dsQry.Tables[0].Rows[0]["Data_Compra"] != System.DBNull.Value)
                myData_Compra = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["Data_Compra"]);
        }

    }
}
