/*
 * Holds one cost-center share of a pre-invoice: a row linking a pre-invoice key and a cost-center
 * key with a percentage, under its own ID. Related objects are cached next to their string keys,
 * where an empty key means none. Setters update the key, and getters load the object from the key
 * on first read. Carregar fills the fields from the row found by ID, Inserir creates a row and
 * keeps the returned ID, and Excluir deletes by ID.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
    /// <summary>
    /// Informações dos Centros de Custo de uma nota  Pre_DFe
    /// </summary>
    public class clsPre_DFe_NFe_Centro_Custo : ClasseBase
    {
        #region Propriedades 

        /// <summary>
        /// Row ID held as text. Carregar and Excluir require it, and Carregar and Inserir set it.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        private clsPre_DFe_NFe myPre_DFe_NFe;
        /// <summary>
        /// Pre-invoice key, which stays empty until a pre-invoice is assigned or a row is loaded.
        /// </summary>
        private string myPdacc_pdnfe_id = string.Empty;
        private clsCentro_Custo_Receita myCentro_Custo;
        /// <summary>
        /// Cost-center key. Inserir requires it and sends it as a Char parameter.
        /// </summary>
        private string myPdacc_acco_fkey = string.Empty;

        public clsPre_DFe_NFe Pre_DFe_NFe
        {
            get
            {
                // The object is loaded only when none is cached and the key is present. A blank
                // key returns null without a query.
                if (myPre_DFe_NFe == null && !myPdacc_pdnfe_id.IsNullOrWhiteSpace())
                {
                    // An open shared connection is reused. Otherwise a separate connection built
                    // from the connection string is closed right after Carregar.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao) {ID = myPdacc_pdnfe_id};
                        myPre_DFe_NFe.Carregar();
                    }
                    else
                    {
                        myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao.String_Conexao) {ID = myPdacc_pdnfe_id};
                        myPre_DFe_NFe.Carregar();
                        myPre_DFe_NFe.Conexao.Fechar();
                    }
                }

                return myPre_DFe_NFe;
            }
            set
            {
                myPre_DFe_NFe = value;
                if (value != null)
                {
                    // Copies the ID so the key sent by Inserir matches the assigned pre-invoice.
                    // Assigning null clears it.
                    myPdacc_pdnfe_id = myPre_DFe_NFe.ID;
                }
                else
                {
                    myPdacc_pdnfe_id = string.Empty;
                }

            }
        }
        public clsCentro_Custo_Receita Centro_Custo
        {
            get
            {
                // Loads a clsCentro_Custo_Receita from myPdacc_acco_fkey under the same lazy rules
                // as Pre_DFe_NFe.
                if (myCentro_Custo == null && !myPdacc_acco_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCentro_Custo = new clsCentro_Custo_Receita(mySessao, myConexao) {ID = myPdacc_acco_fkey};
                        myCentro_Custo.Carregar();
                    }
                    else
                    {
                        myCentro_Custo = new clsCentro_Custo_Receita(mySessao, myConexao.String_Conexao) {ID = myPdacc_acco_fkey};
                        myCentro_Custo.Carregar();
                        myCentro_Custo.Conexao.Fechar();
                    }
                }
                return myCentro_Custo;
            }
            set
            {
                myCentro_Custo = value;
                if (value != null)
                {
                    // Keeps myPdacc_acco_fkey matched to the assigned cost center. Assigning null
                    // empties the key, which makes Inserir throw.
                    myPdacc_acco_fkey = myCentro_Custo.ID;
                }
                else
                {
                    myPdacc_acco_fkey = string.Empty;
                }
            }
        }
        /// <summary>
        /// Share assigned to this cost center. Inserir rejects zero and negative values.
        /// </summary>
        public decimal Percentual { get; set; }
        #endregion

        #region Construtores

        public clsPre_DFe_NFe_Centro_Custo(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsPre_DFe_NFe_Centro_Custo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsPre_DFe_NFe_Centro_Custo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        #region Metodos


        /// <summary>
        /// Throws a translated missing-field error on a blank ID. It returns true after loading the
        /// first returned row, and returns false with the fields unchanged when there is none.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsPre_DFe_NFe_Centro_Custo_Carregar_ID");
            objSP.Adicionar_Parametro("@pdacc_id", SqlDbType.Int, ID);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (Exception excErro)
            {
                // Database failures are rethrown after translation by Erros.Traduzir_Erro.
                throw Erros.Traduzir_Erro(excErro);
            }
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            // The row count is read before the DataSet is disposed.
            var bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            return bRetorno;
        }

        /// <summary>
        /// Carregar Campos
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["pdacc_id"].ToString();
            // Each cached object is cleared after its key is replaced, so the getters reload from
            // the new row.
            myPdacc_pdnfe_id = dsQry.Tables[0].Rows[0]["pdacc_pdnfe_id"].ToString();
            myPre_DFe_NFe = null;
            myPdacc_acco_fkey = dsQry.Tables[0].Rows[0]["pdacc_acco_fkey"].ToString();
            myCentro_Custo = null;
            // A NULL pdacc_percentual makes Convert.ToDecimal throw. By that point ID and both
            // keys have already been overwritten.
            Percentual = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdacc_percentual"]);
        }

        private void Salvar()
        {
        }

        /// <summary>
        /// Checks the cost-center key first, then Percentual. For example, a Percentual of 0 or -5
        /// throws a missing-field error naming Percentual. On success, ID holds the returned key
        /// and the object is marked as loaded.
        /// </summary>
        public void Inserir()
        {
            if (myPdacc_acco_fkey.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Centro de Custo"));
            }
            if (Percentual <= 0)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Percentual"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsPre_DFe_NFe_Centro_Custo_Inserir");

            // The generated key comes back through this return parameter as Retorno_Valor.
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objSP.Adicionar_Parametro("@pdacc_pdnfe_id", SqlDbType.Int, myPdacc_pdnfe_id);
            objSP.Adicionar_Parametro("@pdacc_acco_fkey", SqlDbType.Char, myPdacc_acco_fkey);
            objSP.Adicionar_Parametro("@pdacc_percentual", SqlDbType.Decimal, Percentual);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }

        }
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsPre_DFe_NFe_Centro_Custo_Excluir");
            // The delete procedure takes the key under the parameter @ID, while the load procedure
            // takes it under @pdacc_id.
            objSP.Adicionar_Parametro("@ID", SqlDbType.Int, ID);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }
        }
        #endregion
    }
}
