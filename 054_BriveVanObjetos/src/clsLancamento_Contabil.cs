/*
 * Maps one database row to an object that is written by an insert or update stored procedure and
 * read back by a load procedure. Salvar runs the insert when ID is blank and then takes the new
 * key from the procedure's return value; otherwise it runs the update for that ID. Carregar needs
 * ID to be set, fetches a DataSet and passes its first row to _Carregar_Campos. The two session
 * properties hold only a stored ID until they are first read. They then build and load a clsSessao
 * on demand, using the current connection if it is open, or a separate one that is closed right
 * after loading.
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
    public class clsLancamento_Contabil : ClasseBase 
    {
        #region Construtores 
        public clsLancamento_Contabil(clsSessao objSessao) : base(objSessao) { }
        public clsLancamento_Contabil(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsLancamento_Contabil(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Enumeradores
        /// <summary>
        /// Indefinido sits at -1, apart from the two values 0 and 1.
        /// </summary>
        public enum eDebito_Credito
        {
            Indefinido = -1,
            Debito = 0,
            Credito = 1
        }
        #endregion

        #region Propriedades
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Only _Carregar_Campos sets Data_Criacao and Data_Alteracao, because their setters are
        /// private; both stay DateTime.MinValue until a row is loaded.
        /// </summary>
        public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;
        public DateTime Data_Alteracao { get; private set; } = DateTime.MinValue;
        public DateTime Data { get; set; } = DateTime.MinValue;
        public string Complemento { get; set; } = string.Empty;
        public clsSessao Sessao_Criacao
        {
            get
            {



                // The getter queries only when nothing is cached and an ID is known, so later
                // reads reuse the same object; after the setter is given null the ID is empty, and
                // this returns null without a query.
                if (mySessao_Criacao == null && myLacon_criacao_sessa_id != string.Empty)


                {
                    // With an open connection the session shares it as is; otherwise it gets only
                    // the connection string, loads through its own connection, and that connection
                    // is closed at once so nothing stays open.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = myLacon_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = myLacon_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                        // Como o objeto foi instanciado (Conectado ao banco), mas o
                        // Objeto referenciado NÃO foi pedido para ficar conectado, vamos desconectar
                        mySessao_Criacao.Conexao.Fechar();
                    }


                }



                return mySessao_Criacao;


            }
            // Keeps the stored ID in step with the object; null resets it to empty, which stops
            // the getter from loading anything.
            set
            {

                mySessao_Criacao = value;

                if (value != null)
                    myLacon_criacao_sessa_id = mySessao_Criacao.ID;
                else
                    myLacon_criacao_sessa_id = string.Empty;



            }

        }
        /// <summary>
        /// Filled from the lacon_criacao_sessa_id column by _Carregar_Campos, or by the
        /// Sessao_Criacao setter.
        /// </summary>
        private string myLacon_criacao_sessa_id = string.Empty;
        private clsSessao mySessao_Criacao = null;
        public clsSessao Sessao_Alteracao
        {
            get
            {



                if (mySessao_Alteracao == null && myLacon_alteracao_sessa_id != string.Empty)


                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao);
                        mySessao_Alteracao.ID = myLacon_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                    }
                    else
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Alteracao.ID = myLacon_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                        // Como o objeto foi instanciado (Conectado ao banco), mas o
                        // Objeto referenciado NÃO foi pedido para ficar conectado, vamos desconectar
                        mySessao_Alteracao.Conexao.Fechar();
                    }


                }



                return mySessao_Alteracao;


            }
            set
            {

                mySessao_Alteracao = value;

                if (value != null)
                    myLacon_alteracao_sessa_id = mySessao_Alteracao.ID;
                else
                    myLacon_alteracao_sessa_id = string.Empty;



            }

        }
        private string myLacon_alteracao_sessa_id = string.Empty;
        private clsSessao mySessao_Alteracao = null;
        #endregion

        #region Funções e Procedures Privadas
        /// <summary>
        /// The session sent with the row is always mySessao from ClasseBase, not the Sessao_Criacao
        /// or Sessao_Alteracao properties: it goes as the creator on insert and as the changer on
        /// update.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objQuery;

            if (string.IsNullOrWhiteSpace(ID))
            {
                objQuery = new Stored_Procedure("sp_clsLancamento_Contabil_Salvar_Inserir");
                // The return parameter @chave is read after execution as Retorno_Valor and becomes
                // the new ID.
                objQuery.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                objQuery.Adicionar_Parametro("@lacon_criacao_sessa_id", SqlDbType.Int, mySessao.ID  , false	);
            }
            else
            {
                objQuery = new Stored_Procedure("sp_clsLancamento_Contabil_Salvar_Atualizar");
                objQuery.Adicionar_Parametro("@lacon_id", SqlDbType.Int, ID, false);
                objQuery.Adicionar_Parametro("@lacon_alteracao_sessa_id", SqlDbType.Int, mySessao.ID  , false	);
            }

            objQuery.Adicionar_Parametro("@lacon_data", SqlDbType.Date, Data, false);
            // @lacon_hictb_id is always sent as database null, and no property of this class feeds
            // it.
            objQuery.Adicionar_Parametro("@lacon_hictb_id", SqlDbType.Int, DBNull.Value , false	);
            objQuery.Adicionar_Parametro("@lacon_complemento", SqlDbType.VarChar, Complemento, false);

            // Any exception is rethrown through Erros.Traduzir_Erro, and the ID assignment below
            // is then never reached, so a failed insert leaves ID blank.
            try
            {
                myConexao.Executar_Stored_Procedure(objQuery);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // ID is still blank only on the insert path, so this takes the generated key; for
            // example, a return value of 42 makes ID "42" and sets myCarregado.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = objQuery.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }
        /// <summary>
        /// Returns true if the procedure returned at least one row and false if it returned none.
        /// On false, _Carregar_Campos is not called and every property keeps its earlier value.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                // A blank or null ID throws before any database call.
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }


            var objQuery = new Stored_Procedure("sp_clsLancamento_Contabil_Carregar_ID");

            objQuery.Adicionar_Parametro("@ID", SqlDbType.VarChar, ID, false);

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





            var Retorno = objQuery.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed once the row count has been read, so the class keeps no
            // reference to it after returning.
            objQuery.Retorno_DataSet.Dispose();
            objQuery = null;


            return Retorno;



        }
        /// <summary>
        /// Reads only row 0 of table 0, so the caller must make sure a row exists. Clearing the
        /// cached sessions makes the next read of Sessao_Criacao or Sessao_Alteracao load the
        /// sessions for the new IDs. A DBNull in any date column makes Convert.ToDateTime throw
        /// InvalidCastException.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {

            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["lacon_id"].ToString();
            myLacon_criacao_sessa_id = dsQry.Tables[0].Rows[0]["lacon_criacao_sessa_id"].ToString();
            mySessao_Criacao = null;
            myLacon_alteracao_sessa_id = dsQry.Tables[0].Rows[0]["lacon_alteracao_sessa_id"].ToString();
            mySessao_Alteracao = null;
            Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["lacon_criacao_data"]);
            Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["lacon_alteracao_data"]);
            Data = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["lacon_data"]);
            Complemento = dsQry.Tables[0].Rows[0]["lacon_complemento"].ToString();


        }
        #endregion






    }
    #endregion



}
