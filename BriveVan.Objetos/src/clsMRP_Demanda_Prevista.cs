/*
 * Holds a forecast demand quantity for a product, loaded by GUID through a stored procedure, with
 * the product built lazily from its stored key. clsMRP_Demanda reaches it through its
 * forecast-requester property and uses the same load pattern.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    public class clsMRP_Demanda_Prevista : ClasseBase
    {
        private string myMrpdm_prod_fkey = string.Empty;
        private clsProduto myProduto;

        public string ID { get; set; }
        public decimal Quantidade { get; set; }
        public clsProduto Produto
        {
            get
            {
                // Loads only when nothing is cached and a key exists. An open connection is
                // reused; otherwise a connection is opened from the connection string and closed
                // after loading.
                if ((myProduto == null) && (!myMrpdm_prod_fkey.IsNullOrWhiteSpace()))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.Pkey = myMrpdm_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.Pkey = myMrpdm_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }
                return myProduto;
            }
            set
            {
                myProduto = value;

                if (value != null)
                {
                    myMrpdm_prod_fkey = myProduto.Pkey;
                }
                else
                {
                    myMrpdm_prod_fkey = string.Empty;
                }
            }
        }

        public clsMRP_Demanda_Prevista(clsSessao objSessao) : base(objSessao) { }
        public clsMRP_Demanda_Prevista(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsMRP_Demanda_Prevista(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Returns true when a row was found; with no row, the object keeps its current values.
        /// Guid.Parse sits outside the try, so a malformed ID throws FormatException directly.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_clsMRP_Demanda_Prevista_Carregar_ID");
            objStoredProcedure.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objStoredProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            if (objStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStoredProcedure.Retorno_DataSet);
            }

            bool bRetorno = objStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objStoredProcedure.Retorno_DataSet.Dispose();
            objStoredProcedure = null;
            return bRetorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["mrpdp_id"].ToString();
            Quantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["mrpdp_qtde"]);
            // The product key comes from the mrpdm_prod_fkey column of this procedure's result.
            // Clearing the cached product makes the next Produto read load the product for the new
            // key.
            myMrpdm_prod_fkey = dsQry.Tables[0].Rows[0]["mrpdm_prod_fkey"].ToString();
            myProduto = null;
        }
    }
}
