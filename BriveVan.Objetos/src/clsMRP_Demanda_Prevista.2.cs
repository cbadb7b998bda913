/*
 * Holds one MRP forecast demand, loaded by GUID through a stored procedure, with a quantity and a
 * lazily loaded product. Carregar runs the procedure and, if the first table has a row,
 * _Carregar_Campos copies the ID, quantity and product key and drops any cached product. The
 * Produto getter then loads the product on first read, on the shared connection when it is open or
 * on its own connection otherwise, which it closes after loading.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Data;
namespace BriveVan.Objetos
{
    public class clsMRP_Demanda_Prevista : ClasseBase
    {
        /*Propriedades*/
        public string ID { get; set; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal cw = default(decimal);
        /// <summary>
        /// Filled from mrpdp_qtde and stays 0 until a load finds a row.
        /// </summary>
        public decimal Quantidade { get => cw; set => cw = value; }

        /*Propriedades de objetos*/
        private string myMrpdm_prod_fkey = string.Empty;
        private clsProduto myProduto = null;
        public clsProduto Produto
        {
            get
            {
                // The product is loaded once per key and kept even if its Carregar found no row,
                // since that result is not checked.
                if (myProduto == null && !myMrpdm_prod_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
            // Assigning null clears the key, so the getter returns null instead of reloading.
            set { myProduto = value; if (value != null) myMrpdm_prod_fkey = myProduto.Pkey; else myMrpdm_prod_fkey = string.Empty; }
        }
        /*Construtores*/
        public clsMRP_Demanda_Prevista(clsSessao objSessao) : base(objSessao) { }

        public clsMRP_Demanda_Prevista(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsMRP_Demanda_Prevista(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Método usado para carregar a partir da Chave Primária
        /// </summary>
        public bool Carregar()
        {
            // A blank ID is rejected; a non-GUID ID makes Guid.Parse throw outside the try, so
            // that error is not translated.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objStoreProcedure = new Stored_Procedure("sp_clsMRP_Demanda_Prevista_Carregar_ID");
            objStoreProcedure.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            try { myConexao.Carregar_Stored_Procedure(objStoreProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DATASET); }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
            // With no row, fields keep their earlier values and false is returned.
            if (objStoreProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStoreProcedure.Retorno_DataSet);
            }
            bool bResposta = objStoreProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objStoreProcedure.Retorno_DataSet.Dispose();
            objStoreProcedure = null;
            return bResposta;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["mrpdp_id"].ToString();
            Quantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["mrpdp_qtde"]);
            // The key column read here is mrpdm_prod_fkey; a NULL value becomes an empty string,
            // so Produto then returns null.
            myMrpdm_prod_fkey = dsQry.Tables[0].Rows[0]["mrpdm_prod_fkey"].ToString();
            myProduto = null;
        }
    }
}
