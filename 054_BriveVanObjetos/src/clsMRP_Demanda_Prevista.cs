/*
 * Reads one row by key into an object holding a quantity and a product link, and offers loading
 * only. Carregar parses ID as a Guid, runs the load procedure and passes the first row to
 * _Carregar_Campos. Produto stores just the product key until it is first read; it then builds and
 * loads a clsProduto, using the open connection or a separate one that is closed afterwards.
 */
using EVRANO;
using EVRANO.Enumeradores;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using System;
using System.Data;

namespace BriveVan.Objetos

{
    #region classe : 
    public class clsMRP_Demanda_Prevista : ClasseBase 
    {
        #region Construtores 
        public clsMRP_Demanda_Prevista(clsSessao objSessao) : base(objSessao) { }
        public clsMRP_Demanda_Prevista(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsMRP_Demanda_Prevista(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Propriedades
        /// <summary>
        /// ID has no initial value and starts as null; the string.IsNullOrWhiteSpace check in
        /// Carregar covers null as well as blank.
        /// </summary>
        public string ID { get; set; }
        public clsProduto Produto
        {
            get
            {



                // The query runs only once per key: the loaded product is cached until the setter
                // or _Carregar_Campos replaces it.
                if (myProduto == null && !myMrpdm_prod_fkey.IsNullOrWhiteSpace())


                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.ID = myMrpdm_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.ID = myMrpdm_prod_fkey;
                        myProduto.Carregar();
                        // Como o objeto foi instanciado (Conectado ao banco), mas o
                        // Objeto referenciado NÃO foi pedido para ficar conectado, vamos desconectar
                        myProduto.Conexao.Fechar();
                    }


                }



                return myProduto;


            }
            // Assigning null clears the key, so the getter returns null without querying.
            set
            {

                myProduto = value;

                if (value != null)
                    myMrpdm_prod_fkey = myProduto.ID;
                else
                    myMrpdm_prod_fkey = string.Empty;



            }

        }
        public double Quantidade { get; set; } = 0;
        private string myMrpdm_prod_fkey = string.Empty;
        private clsProduto myProduto = null;
        #endregion

        #region Funções e Procedures Privadas
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }


            var objQuery = new Stored_Procedure("sp_clsMRP_Demanda_Prevista_Carregar_ID");

            // Guid.Parse throws FormatException when ID is not a GUID; this happens before the try
            // block, so that error is not passed through Erros.Traduzir_Erro.
            objQuery.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objQuery, ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objQuery.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {


                _Carregar_Campos(objQuery.Retorno_DataSet);

            }





            // True when a row was found; the DataSet is then disposed and not kept.
            var Retorno = objQuery.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objQuery.Retorno_DataSet.Dispose();
            objQuery = null;


            return Retorno;



        }
        private void _Carregar_Campos(DataSet dsQry)
        {

            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["mrpdp_id"].ToString();
            Quantidade = Convert.ToDouble(dsQry.Tables[0].Rows[0]["mrpdp_qtde"]);
            myMrpdm_prod_fkey = dsQry.Tables[0].Rows[0]["mrpdm_prod_fkey"].ToString();
            myProduto = null;

        }
        #endregion




    }
    #endregion


}
