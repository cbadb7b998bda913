/*
 * Holds one message record and moves it to and from the database through three stored procedures.
 * The record has a phrase, an optional author, a system flag and who last changed it. Salvar sends
 * the fields and takes the key the procedure returns as the new ID, Carregar fetches a row by ID
 * and hands it to _Carregar_Campos, and Excluir deletes by ID. The row does not include the
 * session behind the last change, only its id. Sessao_Alteracao loads that session on first access
 * and caches it until the next Carregar clears the cache.
 */
using System;
using System.Data;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    public class clsMensagem : ClasseBase
    {


        /// <summary>
        /// Set only from the mens_sistema column when a row is loaded; callers can read it but not
        /// change it.
        /// </summary>
        public bool Sistema { get; private set; }

        private clsSessao mySessao_Alteracao = null;
        public clsSessao Sessao_Alteracao
        {
            get
            {
                // Loads at most once per loaded row: the id stays empty until _Carregar_Campos
                // fills it, and the cached object is reused until _Carregar_Campos resets it to
                // null.
                if (mySessao_Alteracao == null && myMens_alteracao_sessa_id != string.Empty)
                {
                    // An open connection is shared, so the load runs on it; otherwise the new
                    // session object opens its own connection from the connection string, and that
                    // connection is closed right after loading.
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


        public string ID { get; set; } = string.Empty;

        public string Frase { get; set; } = string.Empty;
        /// <summary>The field name the message form's validation shows for Frase (the name Salvar's error gives).</summary>
        public static readonly string[] Validacao_Frase = { "Frase" };
        public string Autor { get; set; } = string.Empty;
        public DateTime Data_Alteracao { get; private set; } = DateTime.MinValue;
        public string Usuario_Alteracao { get; private set; } = string.Empty;
        /// <summary>
        /// Id of the session behind the last change, kept as text; a null column becomes an empty
        /// string, which the Sessao_Alteracao getter treats as no session.
        /// </summary>
        private string myMens_alteracao_sessa_id = string.Empty;

        #region Construtor        
        public clsMensagem(clsSessao objSessao) : base(objSessao)
        {

        }

        public clsMensagem(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsMensagem(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region Métodos Públicos

        public void Salvar()
        {

            // Frase is required; blank or whitespace-only text is rejected before any database
            // call.
            if (Frase.IsNullOrWhiteSpace()) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Frase"));

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsMensagem_Salvar");

            // With a blank ID the key parameter is left out entirely; a non-blank ID must parse as
            // a GUID, or Guid.Parse throws here, outside the translated try block.
            if (!string.IsNullOrWhiteSpace(ID))
                objSP.Adicionar_Parametro("@mens_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            objSP.Adicionar_Parametro("@mens_desc", SqlDbType.VarChar, Frase.Trim(), false);
            // Author and session are optional: a whitespace-only author and a null mySessao are
            // both sent as DBNull.
            objSP.Adicionar_Parametro("@mens_autor", SqlDbType.VarChar, !string.IsNullOrWhiteSpace(Autor) ? Autor.Trim() : (object)DBNull.Value, false);
            objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao != null ? mySessao.ID : (object)DBNull.Value, false);
            objSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.UniqueIdentifier);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            // The key the procedure hands back in @chave becomes ID, so after a first save the
            // object holds its key and later Salvar calls send it as @mens_pkey.
            ID = objSP.Retorno_Valor.ToString();
            myCarregado = true;
        }

        public void Excluir()
        {
            // Deleting needs a key, so a blank ID fails before the procedure is built.
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsMensagem_Excluir");

            objSP.Adicionar_Parametro("@mens_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }

        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsMensagem_Carregar_ID");

            objSP.Adicionar_Parametro("@mens_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            // Fields change only when the first table has a row; with no row the object keeps its
            // previous values and Carregar returns false.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                _Carregar_Campos(objSP.Retorno_DataSet);

            bool lExiste = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The result set is disposed once the row count is read, since the fields have already
            // been copied out.
            objSP.Retorno_DataSet.Dispose();

            return lExiste;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            DataRow dr = dsQry.Tables[0].Rows[0];
            myCarregado = true;
            ID = dr["mens_pkey"].ToString();
            Frase = dr["mens_desc"].ToString();
            Autor = dr["mens_autor"].ToString();
            Sistema = Convert.ToBoolean(dr["mens_sistema"]);
            // A null change date becomes DateTime.MinValue, the same value a never-loaded object
            // holds.
            Data_Alteracao = dr["mens_data_alteracao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["mens_data_alteracao"]);
            Usuario_Alteracao = dr["Usuario_Alteracao"].ToString();
            myMens_alteracao_sessa_id = dr["mens_alteracao_sessa_id"].ToString();

            // Clearing the cached session makes Sessao_Alteracao load the session for the id just
            // read instead of returning one from an earlier row.
            mySessao_Alteracao = null;          
        }
        #endregion
    }
}
