/*
 * Loads and saves one contract row through stored procedures on the base class's connection.
 * Foreign keys are kept as strings, and the related customer and the creating and altering
 * sessions are resolved only when those properties are first read. An ID of int.MinValue marks an
 * unsaved contract: Salvar then inserts and takes the new key from the return parameter, and
 * otherwise it updates. Carregar fills every field from the first result row and clears the cached
 * related objects, so the next read of Cliente or of a session property fetches it again with the
 * freshly loaded key.
 */
using System;
using System.Data;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using EVRANO;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Maps the class to table Contrato with key ctrto_id. Only members carrying
    /// CALTARIX_CampometaDado map to a column.
    /// </summary>
    [CALTARIX_TabelaMetadado("Contrato", "ctrto_id", false)]
    public class clsContrato : ClasseBaseV2<clsContrato>
    {
        /// <summary>
        /// int.MinValue means not yet stored. Salvar uses this value to choose between insert and
        /// update, and Carregar refuses to run while the ID holds it.
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        [CALTARIX_CampometaDado("ctrto_numero")]
        public string Numero { get; set; } = string.Empty;
        [CALTARIX_CampometaDado("ctrto_assunto")]
        public string Assunto { get; set; } = string.Empty;
        [CALTARIX_CampometaDado("ctrto_observacoes")]
        public string Observacoes { get; set; } = string.Empty;
        [CALTARIX_CampometaDado("ctrto_cust_fkey")]
        public string Cliente_ID
        {
            get { return myCtrto_cust_fkey; }
            set { myCtrto_cust_fkey = value; }
        }
        /// <summary>
        /// Raw customer key shared by Cliente_ID and Cliente: the Cliente getter loads from it and
        /// the Cliente setter rewrites it.
        /// </summary>
        private string myCtrto_cust_fkey = string.Empty;
        private clsCliente myCliente = null;
        public clsCliente Cliente
        {
            get 
            {                
                // Loads only once, and only when a key is held. Setting Cliente_ID does not clear
                // myCliente, so an object already cached is still returned after the key changes.
                if (myCliente == null && !myCtrto_cust_fkey.IsNullOrWhiteSpace())
                {
                    // With the shared connection open, the customer loads through it. Otherwise
                    // the customer gets its own connection from the same connection string, and
                    // that connection is closed right after the load so it does not stay open.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCliente = new clsCliente(mySessao, myConexao);
                        myCliente.ID = myCtrto_cust_fkey;
                        myCliente.Carregar();
                    }
                    else
                    {
                        myCliente = new clsCliente(mySessao, myConexao.String_Conexao);
                        myCliente.ID = myCtrto_cust_fkey;
                        myCliente.Carregar();
                        myCliente.Conexao.Fechar();
                    }

                }
                return myCliente;
            }
            set
            {
                // Assigning an object also copies its ID into the key, and assigning null clears
                // the key. A later insert therefore sends the key of whatever object was last
                // assigned.
                myCliente = value;
                if (value != null)
                    myCtrto_cust_fkey = myCliente.ID;
                else
                    myCtrto_cust_fkey = string.Empty;
            }
        }
        public DateTime Data_Criacao { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Creation session key, filled only by Carregar; on insert, Salvar sends the current
        /// session's ID instead.
        /// </summary>
        private string myCtrto_criacao_sessa_id = string.Empty;
        clsSessao mySessao_Criacao = null;
        public clsSessao Sessao_Criacao
        {
            get
            {
                // Same lazy pattern as Cliente, but the session is built from myUsuario. The test
                // compares against string.Empty, so a whitespace-only key still attempts a load.
                if (mySessao_Criacao == null && myCtrto_criacao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = myCtrto_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = myCtrto_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                        mySessao_Criacao.Conexao.Fechar();
                    }

                }
                return mySessao_Criacao;
            }
            set
            {
                mySessao_Criacao = value;
                if (value != null)
                    myCtrto_criacao_sessa_id = mySessao_Criacao.ID;
                else
                    myCtrto_criacao_sessa_id = string.Empty;
            }
        }
        public DateTime Data_Alteracao { get; set; } = DateTime.MinValue;
        private string myCtrto_alteracao_sessa_id = string.Empty;
        clsSessao mySessao_Alteracao = null;
        public clsSessao Sessao_Alteracao
        {
            get
            {
                // Mirrors Sessao_Criacao for the altering session; its key likewise comes only
                // from Carregar.
                if (mySessao_Alteracao == null && myCtrto_alteracao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao);
                        mySessao_Alteracao.ID = myCtrto_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                    }
                    else
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Alteracao.ID = myCtrto_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                        mySessao_Alteracao.Conexao.Fechar();
                    }

                }
                return mySessao_Alteracao;
            }
            set
            {
                mySessao_Alteracao = value;
                if (value != null)
                    myCtrto_alteracao_sessa_id = mySessao_Alteracao.ID;
                else
                    myCtrto_alteracao_sessa_id = string.Empty;
            }
        }
        public DateTime Data_Assinatura { get; set; } = DateTime.MinValue;

        #region construtores
        public clsContrato(clsSessao objSessao) :
            base(objSessao)
        { }

        public clsContrato(clsSessao objSessao, string sString_Conexao) :
            base(objSessao, sString_Conexao)
        { }

        public clsContrato(clsSessao objSessao, ConexaoSqlClient objConexao) :
            base(objSessao, objConexao)
        { }
        #endregion

        #region métodos
        public void Salvar()
        {
            Stored_Procedure objStored;
            if (this.ID == int.MinValue)
            {
                // The insert procedure returns the new key in @chave. The creating session, number
                // and customer key are sent only on this path, so changing Numero or Cliente after
                // the first save does not reach the row through Salvar.
                objStored = new Stored_Procedure("sp_clsContrato_Salvar_Inserir");
                objStored.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);                
                objStored.Adicionar_Parametro("@ctrto_criacao_sessa_id", SqlDbType.Int, this.mySessao.ID);
                objStored.Adicionar_Parametro("@ctrto_numero", SqlDbType.VarChar, this.Numero, false);
                objStored.Adicionar_Parametro("@ctrto_cust_fkey", SqlDbType.Char, this.myCtrto_cust_fkey);
            }
            else
            {
                objStored = new Stored_Procedure("sp_clsContrato_Salvar_Atualizar");
                objStored.Adicionar_Parametro("@ctrto_id", SqlDbType.Int, this.ID);                
            }
            // Sent on both paths: signing date, subject and notes.
            objStored.Adicionar_Parametro("@ctrto_data_assinatura", SqlDbType.DateTime, this.Data_Assinatura, false);
            objStored.Adicionar_Parametro("@ctrto_assunto", SqlDbType.VarChar, this.Assunto, false);
            objStored.Adicionar_Parametro("@ctrto_observacoes", SqlDbType.VarChar, this.Observacoes, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {//traduz o erro recebido para exceptions amigáveis
                throw Erros.Traduzir_Erro(ex);
            }
            // ID is still int.MinValue here only on the insert path, which has just succeeded. The
            // returned key becomes the ID, so a @chave of 42 gives ID 42, and the object is marked
            // as loaded.
            if (this.ID == int.MinValue)
            {
                this.ID = Convert.ToInt32(objStored.Retorno_Valor);
                myCarregado = true;
            }
        }

        public bool Carregar()
        {
            if (this.ID == int.MinValue)
            {//este campo tem que vir preenchido
                throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(new
                    CampoNaoPreenchido_Exception("ID")));
            }

            Stored_Procedure objStored = new Stored_Procedure("sp_clsContrato_Carregar_ID");
            objStored.Adicionar_Parametro("@ctrto_id", SqlDbType.Char, this.ID);
            try
            {
                this.myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {//traduz o erro recebido para exceptions amigáveis
                throw Erros.Traduzir_Erro(ex);
            }

            // Only a found row is copied in. An empty result leaves every field untouched and
            // makes Carregar return false.
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objStored.Retorno_DataSet);
            }
            bool verificaCarregar = (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0);

            // The result set is disposed before returning, so the fields must already have been
            // copied out of it.
            objStored.Retorno_DataSet.Dispose();
            objStored = null;
            return verificaCarregar;
        }

        /// <summary>
        /// Reads the first row of the first table. The ID and date columns must be non-null, since
        /// Convert.ToInt32 and Convert.ToDateTime throw on DBNull, while text columns turn DBNull
        /// into an empty string through ToString.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;
            this.ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["ctrto_id"]);                                  
            this.Numero = dsQry.Tables[0].Rows[0]["ctrto_numero"].ToString();
            this.Assunto = dsQry.Tables[0].Rows[0]["ctrto_assunto"].ToString();
            this.Observacoes = dsQry.Tables[0].Rows[0]["ctrto_observacoes"].ToString();
            this.myCtrto_cust_fkey = dsQry.Tables[0].Rows[0]["ctrto_cust_fkey"].ToString();
            // Each cached related object is cleared right after its key is replaced, so the next
            // property read loads the object matching the new key.
            this.myCliente = null;
            this.Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["ctrto_criacao_data"]);            
            this.Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["ctrto_alteracao_data"]);
            this.Data_Assinatura = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["ctrto_data_assinatura"]);
            this.myCtrto_criacao_sessa_id = dsQry.Tables[0].Rows[0]["ctrto_criacao_sessa_id"].ToString();
            this.mySessao_Criacao = null;
            this.myCtrto_alteracao_sessa_id = dsQry.Tables[0].Rows[0]["ctrto_alteracao_sessa_id"].ToString();
            this.mySessao_Alteracao = null;
        }
        #endregion
    }
}
