/*
 * Represents a credit voucher that is read from and written to the database through stored
 * procedures. Carregar fetches one row by ID and copies its columns into the properties through
 * _Carregar_Campos. Salvar inserts when ID is blank and updates otherwise, storing the generated
 * key back in ID. The customer is kept as a foreign-key string and only becomes a clsCliente on
 * the first read of Cliente, so loading a voucher never loads its customer.
 */
using System;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    public class clsVale_Credito : ClasseBase
    {
        #region Propriedades Públicas

        public clsCliente Cliente
        {
            get
            {
                if (myCliente == null && !myVlcrd_cust_fkey.IsNullOrWhiteSpace())
                {
                    // The customer is loaded once and cached. An open connection is shared, so the
                    // load runs on it; otherwise the customer gets its own connection from the
                    // connection string, which is closed right after loading.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myCliente = new clsCliente(mySessao, myConexao);
                        myCliente.ID = myVlcrd_cust_fkey;
                        myCliente.Carregar();
                    }
                    else
                    {
                        myCliente = new clsCliente(mySessao, myConexao.String_Conexao);
                        myCliente.ID = myVlcrd_cust_fkey;
                        myCliente.Carregar();
                        myCliente.Conexao.Fechar();
                    }
                }
                return myCliente;
            }
            set
            {
                // Object and key are kept in step. Assigning null empties the key, so an insert
                // through Salvar then sends an empty customer key.
                myCliente = value;
                if (value != null)
                    myVlcrd_cust_fkey = myCliente.ID;
                else
                    myVlcrd_cust_fkey = string.Empty;
            }
        }

        public String ID { get; set; } = string.Empty;

        /// <summary>
        /// Numero and Emissao can only be set by loading from the database.
        /// </summary>
        public string Numero { get; private set; } = string.Empty;

        public DateTime Emissao { get; private set; } = DateTime.MinValue;

        public string Observacoes { get; set; } = string.Empty;

        #endregion

        #region Variáveis Privadas

        private string myVlcrd_cust_fkey = string.Empty;
        private clsCliente myCliente = null;

        #endregion

        #region construtor

        public clsVale_Credito(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsVale_Credito(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsVale_Credito(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        public bool Carregar()
        {

            // A blank ID can't be looked up, so this throws before any database call is made.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_clsVale_Credito_Carregar_ID");

            objStored_Procedure.Adicionar_Parametro("@vlcrd_id", System.Data.SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // The method returns true only when the procedure found a row; with no row the
            // properties keep their previous values.
            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored_Procedure.Retorno_DataSet);
            }

            bool bRetorno = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The dataset is disposed once its single row has been copied into the fields.
            objStored_Procedure.Retorno_DataSet.Dispose();
            objStored_Procedure = null;

            return bRetorno;
        }

        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["vlcrd_id"].ToString();
            Numero = dsQry.Tables[0].Rows[0]["vlcrd_identificacao"].ToString();
            // Convert.ToDateTime throws if this column comes back as DBNull.
            Emissao = System.Convert.ToDateTime(dsQry.Tables[0].Rows[0]["vlcrd_emissao"]);
            Observacoes = dsQry.Tables[0].Rows[0]["vlcrd_observacoes"].ToString();
            myVlcrd_cust_fkey = dsQry.Tables[0].Rows[0]["vlcrd_cust_fkey"].ToString();
            // Dropping the cached customer makes the next Cliente read load the customer that
            // matches the key just read.
            myCliente = null;
        }

        public void Salvar()
        {
            CALTARIX.Stored_Procedure objStored_Procedure;
            // A blank ID means a new voucher. The insert sends the customer key and the session
            // ID, and declares @chave to receive the generated key. An update sends only the ID,
            // so the customer link is not changed by it.
            if (string.IsNullOrWhiteSpace(ID))
            {
                objStored_Procedure = new CALTARIX.Stored_Procedure("sp_clsVale_Credito_Inserir");

                objStored_Procedure.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
                objStored_Procedure.Adicionar_Parametro("@vlcrd_cust_fkey", System.Data.SqlDbType.Char, myVlcrd_cust_fkey, false);
                objStored_Procedure.Adicionar_Parametro("@vlcrd_criacao_sessa_id", System.Data.SqlDbType.Int, mySessao.ID, false);
            }
            else
            {
                objStored_Procedure = new CALTARIX.Stored_Procedure("sp_clsVale_Credito_Atualizar");
                objStored_Procedure.Adicionar_Parametro("@vlcrd_id", System.Data.SqlDbType.Int, ID, false);
            }

            objStored_Procedure.Adicionar_Parametro("@vlcrd_observacoes", System.Data.SqlDbType.VarChar, Observacoes, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // The procedure call does not touch ID, so this is true only after an insert. ID then
            // takes the generated key, e.g. a returned 57 becomes "57".
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = objStored_Procedure.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }
    }
}
