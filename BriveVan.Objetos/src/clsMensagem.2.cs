/*
 * Reads, saves and deletes one message row (a phrase with an optional author) through stored
 * procedures on the connection held by ClasseBase, passing database errors through
 * Erros.Traduzir_Erro. Salvar sends ID only when one is set and takes back the key the procedure
 * returns, so a saved object can then be loaded or deleted. Carregar fills the properties from the
 * first returned row through _Carregar_Campos, which also stores the id of the session that last
 * changed the row. Sessao_Alteracao turns that id into a clsSessao only on first read and keeps it
 * until the next load.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Data;

/// <summary>
/// Descrição resumida de clsMensagens
/// </summary>
namespace BriveVan.Objetos
{
    public class clsMensagem : ClasseBase
    {
        /// <summary>
        /// Definir o ID da mensagem.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Frase do dia.
        /// </summary>
        public string Frase { get; set; } = string.Empty;
        /// <summary>
        /// Autor da frase.
        /// </summary>
        public string Autor { get; set; } = string.Empty;
        /// <summary>
        /// Indica se a mensagem foi registrada pelo sistema.
        /// </summary>
        public bool Sistema { get; private set; } = false;
        /// <summary>
        /// Data de atualização do registro.
        /// </summary>
        public DateTime Data_Alteracao { get; private set; } = DateTime.MinValue;
        /// <summary>
        /// Retornar o nome do usuário que efetuop a última mudança.
        /// </summary>
        public string Usuario_Alteracao { get; private set; } = string.Empty;
        /// <summary>
        /// Objeto da Sessao do último usuário.
        /// </summary>
        public clsSessao Sessao_Alteracao
        {
            get
            {
                // Loads at most once, and only when a session id was read. A NULL database value
                // arrives here as an empty string, since DBNull.ToString gives "", so no query
                // runs for it.
                if (mySessao_Alteracao == null && myMens_alteracao_sessa_id != string.Empty)
                {
                    // An open shared connection is reused as is. Otherwise the session gets its
                    // own connection built from the connection string, and that connection is
                    // closed right after loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao);
                        mySessao_Alteracao.ID = myMens_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                    }
                    else
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Alteracao.ID = myMens_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                        mySessao_Alteracao.Conexao.Fechar();
                    }
                }
                return mySessao_Alteracao;
            }
        }

        #region Declarações Locais
        private string myMens_alteracao_sessa_id = string.Empty;
        private clsSessao mySessao_Alteracao = null;
        #endregion Declarações Locais

        #region Construtor
        public clsMensagem(clsSessao objSessao) : base(objSessao) { }
        public clsMensagem(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsMensagem(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion Construtor

        /// <summary>
        /// Gravar os campos: Frase, ID da sessão e Autor em banco de dados.
        /// </summary>
        public void Salvar()
        {
            // Checked before any parameter is built, so a blank or whitespace-only phrase never
            // reaches the database.
            if (Frase.IsNullOrWhiteSpace()) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Frase"));
            Stored_Procedure SP = new Stored_Procedure("sp_clsMensagem_Salvar");
            // With no ID the key parameter is left out entirely. A non-GUID ID throws
            // FormatException here, outside the try, so that error is not translated.
            if (!string.IsNullOrWhiteSpace(ID)) SP.Adicionar_Parametro("@mens_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            SP.Adicionar_Parametro("@mens_desc", SqlDbType.VarChar, Frase.Trim());
            // A blank author is stored as NULL. Otherwise it is trimmed, so "  text  " is sent as
            // "text".
            SP.Adicionar_Parametro("@mens_autor", SqlDbType.VarChar, !string.IsNullOrWhiteSpace(Autor) ? (object)Autor.Trim() : DBNull.Value);
            // Records the session doing the save, or NULL when the object was built without one.
            SP.Adicionar_Parametro("@sessa_id", SqlDbType.Char, mySessao != null ? (object)mySessao.ID : DBNull.Value);
            SP.Adicionar_Parametro_Retorno("@chave", SqlDbType.UniqueIdentifier);
            try
            {
                myConexao.Executar_Stored_Procedure(SP);
            }
            catch (Exception Ex)
            {
                throw Erros.Traduzir_Erro(Ex);
            }
            // Reached only after a successful call. The returned key replaces ID, so a new message
            // gets the key the procedure reports, and later Carregar or Excluir calls use it.
            ID = SP.Retorno_Valor.ToString();
            myCarregado = true;
        }

        /// <summary>
        /// Excluir a mensagem.
        /// </summary>
        public void Excluir()
        {
            // Deletion needs a key. The object's properties are left unchanged after the row is
            // removed.
            if (string.IsNullOrWhiteSpace(ID)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            Stored_Procedure SP = new Stored_Procedure("sp_clsMensagem_Excluir");
            SP.Adicionar_Parametro("@mens_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            try
            {
                myConexao.Executar_Stored_Procedure(SP);
            }
            catch (Exception Ex)
            {
                throw Erros.Traduzir_Erro(Ex);
            }
        }

        /// <summary>
        /// Carregar a mensagem especificada pela propriedade ID.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            Stored_Procedure SP = new Stored_Procedure("sp_clsMensagem_Carregar_ID");
            SP.Adicionar_Parametro("@mens_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            try
            {
                myConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.Dataset);
            }
            catch (Exception Ex)
            {
                throw Erros.Traduzir_Erro(Ex);
            }

            // With no row, the properties keep their earlier values and the method returns false.
            if (SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(SP.Retorno_DataSet);
            }
            bool _Carregar = SP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            SP.Retorno_DataSet.Dispose();
            return _Carregar;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            DataRow drwAux = dsQry.Tables[0].Rows[0];
            myCarregado = true;
            // Only the first row is used. Text columns pass through ToString, so a NULL author
            // becomes an empty string.
            ID = drwAux["mens_pkey"].ToString();
            Frase = drwAux["mens_desc"].ToString();
            Autor = drwAux["mens_autor"].ToString();
            Sistema = Convert.ToBoolean(drwAux["mens_sistema"]);
            // A NULL change date becomes DateTime.MinValue, the same value a never-loaded object
            // has.
            Data_Alteracao = drwAux["mens_data_alteracao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(drwAux["mens_data_alteracao"]);
            Usuario_Alteracao = drwAux["Usuario_Alteracao"].ToString();
            myMens_alteracao_sessa_id = drwAux["mens_alteracao_sessa_id"].ToString();
            // Drops any cached session so the next read of Sessao_Alteracao loads the one matching
            // the id just read.
            mySessao_Alteracao = null;
        }
    }
}
