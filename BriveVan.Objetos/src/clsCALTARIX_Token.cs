/*
 * Represents a CALTARIX token row. Inserir creates the row under a new GUID, and Carregar reads it
 * back together with the issue date, revocation date and checksum, which only the database
 * supplies. Gerar_Token passes the token ID and the given SQL host, database, user and password to
 * a procedure and returns its result. The issuing session and the owning user are held as key
 * strings and turned into objects on first read.
 */
using System;
using EVRANO.Enumeradores;
using System.Data;
using EVRANO;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsCALTARIX_Token : ClasseBase
    {
        #region Propriedades Públicas
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }
        /// <summary>
        /// Read-only here: only _Carregar_Campos sets it, so after Inserir it stays
        /// DateTime.MinValue until Carregar runs.
        /// </summary>
        public DateTime Data_Emissao
        {
            get { return myData_Emissao; }
        }
        public DateTime Data_Validade
        {
            get { return myData_Validade; }
            set { myData_Validade = value; }
        }
        /// <summary>
        /// DateTime.MinValue means either not loaded or not revoked, because a NULL revocation
        /// column also maps to it.
        /// </summary>
        public DateTime Data_Revogacao
        {
            get { return myData_Revogacao; }
        }
        public clsSessao Sessao
        {
            get
            {
                // Lazy load: with an open connection the session shares it; otherwise it opens its
                // own from the connection string and closes it once loaded.
                if (myToken_Sessao == null && myToken_emissao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myToken_Sessao = new clsSessao(myUsuario, myConexao);
                        myToken_Sessao.ID = myToken_emissao_sessa_id;
                        myToken_Sessao.Carregar();
                    }
                    else
                    {
                        myToken_Sessao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        myToken_Sessao.ID = myToken_emissao_sessa_id;
                        myToken_Sessao.Carregar();
                        myToken_Sessao.Conexao.Fechar();
                    }
                }

                return myToken_Sessao;
            }
            set
            {
                myToken_Sessao = value;
                myToken_emissao_sessa_id = myToken_Sessao?.ID;
            }
        }
        public clsUsuario Usuario
        {
            get
            {
                // Same lazy pattern for the owning user, but clsUsuario is built from the
                // connection alone, without a session.
                if (myUsuario_Token == null && myToken_cuse_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myUsuario_Token = new clsUsuario(myConexao);
                        myUsuario_Token.ID = myToken_cuse_fkey;
                        myUsuario_Token.Carregar();
                    }
                    else
                    {
                        myUsuario_Token = new clsUsuario(myConexao.String_Conexao);
                        myUsuario_Token.ID = myToken_cuse_fkey;
                        myUsuario_Token.Carregar();
                        myUsuario_Token.Conexao.Fechar();
                    }
                }

                return myUsuario_Token;
            }
            set
            {
                myUsuario_Token = value;
                myToken_cuse_fkey = myUsuario_Token?.ID;
            }
        }
        public bool Logon_Interativo
        {
            get { return myLogon_Interativo; }
            set { myLogon_Interativo = value; }
        }
        public bool Logon_Background
        {
            get { return myLogon_Background; }
            set { myLogon_Background = value; }
        }
        public long Checksum
        {
            get { return myChecksum; }
        }
        #endregion
        #region Atributos de Instância
        private string myID = String.Empty;
        private DateTime myData_Emissao = DateTime.MinValue;
        private DateTime myData_Validade = DateTime.MinValue;
        private DateTime myData_Revogacao = DateTime.MinValue;
        private string myToken_emissao_sessa_id = String.Empty;
        private clsSessao myToken_Sessao = null;
        private string myToken_cuse_fkey = String.Empty;
        private clsUsuario myUsuario_Token = null;
        private bool myLogon_Interativo = false;
        private bool myLogon_Background = false;
        /// <summary>
        /// Keeps long.MinValue until a load reads token_checksum.
        /// </summary>
        private long myChecksum = long.MinValue;
        #endregion
        #region Construtor e Destrutor
        public clsCALTARIX_Token(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsCALTARIX_Token(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }
        public clsCALTARIX_Token(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }
        #endregion
        #region Métodos de Banco de Dados
        private void Salvar()
        {

        }
        /// <summary>
        /// Always assigns a fresh GUID, so calling it on a loaded token writes a new row instead of
        /// updating. Usuario must be set beforehand, because its ID is read straight from the field
        /// and a null owner throws here. Issue date, revocation and checksum are not read back;
        /// Carregar fetches them.
        /// </summary>
        public void Inserir()
        {
            myID = Guid.NewGuid().ToString();

            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_clsCALTARIX_Token_Inserir");
            objStoredProcedure.Adicionar_Parametro("@token_id", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);
            objStoredProcedure.Adicionar_Parametro("@token_validade", SqlDbType.DateTime, myData_Validade, false);
            // The issuing session is the inherited session, not the Sessao property.
            objStoredProcedure.Adicionar_Parametro("@token_emissao_sessa_id", SqlDbType.Int, mySessao.ID, false);            
            objStoredProcedure.Adicionar_Parametro("@token_cuse_fkey", SqlDbType.Char, myUsuario_Token.ID, false);
            objStoredProcedure.Adicionar_Parametro("@token_interativo", SqlDbType.Bit, myLogon_Interativo, false);
            objStoredProcedure.Adicionar_Parametro("@token_bakground", SqlDbType.Bit, myLogon_Background, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objStoredProcedure);
                // Marked as loaded even though only the values sent are known locally.
                myCarregado = true;
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }
        /// <summary>
        /// Returns whether a row exists; on false the fields keep their previous values. Throws a
        /// translated error when no ID is set.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_clsCALTARIX_Token_Carregar_ID");
            objStoredProcedure.Adicionar_Parametro("@token_id", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStoredProcedure, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            if (objStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStoredProcedure.Retorno_DataSet);
            }

            bool bRetorno = (objStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objStoredProcedure.Retorno_DataSet.Dispose();
            objStoredProcedure = null;

            return bRetorno;
        }
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["token_id"].ToString();
            myData_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["token_emissao"]);
            myData_Validade = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["token_validade"]);
            // ToString turns DBNull into an empty string, so a NULL revocation becomes
            // DateTime.MinValue.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["token_revogacao"].ToString()))
                myData_Revogacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["token_revogacao"]);
            else myData_Revogacao = DateTime.MinValue;
            myToken_emissao_sessa_id = dsQry.Tables[0].Rows[0]["token_emissao_sessa_id"].ToString();
            // Cached objects are cleared so the lazy getters follow the newly read keys.
            myToken_Sessao = null;
            myToken_cuse_fkey = dsQry.Tables[0].Rows[0]["token_cuse_fkey"].ToString();
            myUsuario_Token = null;
            myLogon_Interativo = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["token_interativo"]);
            myLogon_Background = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["token_bakground"]);
            myChecksum = Convert.ToInt64(dsQry.Tables[0].Rows[0]["token_checksum"]);
        }
        /// <summary>
        /// Requires an ID. Passes it with the host, database, user and password to the procedure,
        /// returns the DataSet only when its first table has rows and returns null otherwise.
        /// Database errors are not translated here.
        /// </summary>
        public DataSet Gerar_Token(string sSQL_Host, string sSQL_Database, string sSQL_User, string sSQL_Pass)
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_clsCALTARIX_Token_Gerar_Token");
            objStoredProcedure.Adicionar_Parametro("@token_id", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);
            objStoredProcedure.Adicionar_Parametro("@SQL_Host", SqlDbType.VarChar, sSQL_Host, false);
            objStoredProcedure.Adicionar_Parametro("@SQL_Database", SqlDbType.VarChar, sSQL_Database, false);
            objStoredProcedure.Adicionar_Parametro("@SQL_User", SqlDbType.VarChar, sSQL_User, false);
            objStoredProcedure.Adicionar_Parametro("@SQL_Pass", SqlDbType.VarChar, sSQL_Pass, false);
            myConexao.Carregar_Stored_Procedure(objStoredProcedure);

            if (objStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                return objStoredProcedure.Retorno_DataSet;
            }
            return null;
        }

        #endregion
    }
}
