/*
 * Writes and reads file log entries through stored procedures, using the connection and session
 * fields inherited from ClasseBase. Inserir needs a file key, which only the Arquivo setter or a
 * load can supply, and sends revision, session, type and notes. Carregar looks a log up by ID and
 * copies its first row into the fields through _Carregar_Campos. That also clears the cached
 * Arquivo and Sessao objects, so they lazy-load again from the new keys. Each lazy loader reuses
 * the connection if it is open; otherwise the child object opens its own from the connection
 * string and closes it after loading.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;


namespace BriveVan.Objetos.Repositorio
{
    /// <summary>
    /// Classe de log para os arquivos do Atmos
    /// </summary>
    public class clsArquivo_Log : ClasseBase
    {
        public enum eLog_Tipo
        {
            Desconhecido = -1,
            Upload = 0,
            Download = 1,
            Exclusao = 2,
            Etiqueta_Atribuida = 3,
            Etiqueta_Removida = 4
        }

        /// <summary>
        /// Default for Revisao, and the value clsArquivo_Etiqueta passes for tag logs, which are
        /// not tied to any revision.
        /// </summary>
        public const int cntRevisao_Nao_Aplicavel = -1;

        /// <summary>
        /// Kept as a string but sent as an Int parameter by Carregar.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Retorna o tipo do log.
        /// </summary>
        public eLog_Tipo Log_Tipo { get; set; } = eLog_Tipo.Desconhecido;
        /// <summary>
        /// The key Inserir checks; it changes only through the Arquivo setter or _Carregar_Campos.
        /// </summary>
        private string myArqui_id = string.Empty;
        private clsArquivo myArquivo;
        /// <summary>
        /// Retorna o arquivo relacionado ao log. Esta propriedade é carregada automaticamente e baseada na propriedade  <myArqui_id>.
        /// </summary>
        public clsArquivo Arquivo
        {
            get
            {
                // Loads only when nothing is cached and a key exists; otherwise it returns the
                // cached object or null.
                if (myArquivo == null && !myArqui_id.IsNullOrWhiteSpace())
                {
                    // With the shared connection open, the child object joins it. Otherwise the
                    // child gets its own connection, which is closed after loading, so the
                    // returned object holds a closed connection.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myArquivo = new clsArquivo(mySessao, myConexao);
                        myArquivo.ID = myArqui_id;
                        myArquivo.Carregar();
                    }
                    else
                    {
                        myArquivo = new clsArquivo( mySessao, myConexao.String_Conexao);
                        myArquivo.ID = myArqui_id;
                        myArquivo.Carregar();
                        //Encerra a conexão interna do objeto criado
                        myArquivo.Conexao.Fechar();
                    }
                }
                return myArquivo;
            }
            set
            {
                // Keeps the key in step with the object; assigning null empties the key, so a
                // later Inserir throws for "Arquivo".
                myArquivo = value;
                if (value != null)
                    myArqui_id = myArquivo.ID;
                else
                    myArqui_id = string.Empty;
            }
        }

        /// <summary>
        /// Retorna o Revisao do log.
        /// </summary>
        public int Revisao { get; set; } = cntRevisao_Nao_Aplicavel;

        /// <summary>
        /// Retorna o objeto de sessão onde foi criado o log. Esta propriedade é somente de leitura.
        /// </summary>
        public clsSessao Sessao
        {
            get
            {
                // Sessao_Criacao_ID is set only by _Carregar_Campos, so on a log that was never
                // loaded this returns null.
                if (mySessao_Criacao == null && Sessao_Criacao_ID != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Criacao = new clsSessao( myUsuario, myConexao);
                        mySessao_Criacao.ID = Sessao_Criacao_ID;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        mySessao_Criacao = new clsSessao( myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = Sessao_Criacao_ID;
                        mySessao_Criacao.Carregar();
                        //Encerra a conexão interna do objeto criado
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }
                return mySessao_Criacao;
            }
        }
        private clsSessao mySessao_Criacao;
        private string Sessao_Criacao_ID { get; set; } = string.Empty;

        /// <summary>
        /// Retorna as observações do log.
        /// </summary>
        public string Observacoes { get; set; } = string.Empty;

        /// <summary>
        /// Construtor.
        /// </summary>
        public clsArquivo_Log(BriveVan.Objetos.clsSessao objSessao) : base(objSessao)
        { }
        /// <summary>
        /// Construtor.
        /// </summary>
        public clsArquivo_Log(BriveVan.Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        { }
        /// <summary>
        /// Construtor.
        /// </summary>
        public clsArquivo_Log(BriveVan.Objetos.clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        
        private void Salvar()
        { }

        #region Métodos Públicos

        /// <summary>
        /// Insere o log do arquivo na base de dados.
        /// </summary>
        public void Inserir()
        {
            // Only blank keys are rejected here. A nonblank key that is not a GUID makes
            // Guid.Parse throw outside the try block.
            if (string.IsNullOrWhiteSpace(myArqui_id))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));

            Stored_Procedure sp = new Stored_Procedure("_sp_clsArquivo_Log_Inserir");

            sp.Adicionar_Parametro("@arqlg_arqui_id", SqlDbType.UniqueIdentifier, Guid.Parse(myArqui_id));
            sp.Adicionar_Parametro("@arqlg_revisao", SqlDbType.Int, Revisao);
            // Sends the current session's ID when there is one, and DBNull otherwise.
            if ((mySessao != null) && (!mySessao.ID.IsNullOrWhiteSpace()))
                sp.Adicionar_Parametro("@arqlg_sessa_id", SqlDbType.Int, mySessao.ID);
            else
                sp.Adicionar_Parametro("@arqlg_sessa_id", SqlDbType.Int, DBNull.Value);
            // The enum is converted to its number, for example Etiqueta_Removida sends 4.
            sp.Adicionar_Parametro("@arqlg_tipo", SqlDbType.TinyInt, (int)Log_Tipo);
            sp.Adicionar_Parametro("@arqlg_observacoes", SqlDbType.VarChar, Observacoes);

            try
            {
                myConexao.Executar_Stored_Procedure(sp);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }

        private void Excluir() { }

        /// <summary>
        /// Carrega um log de arquivo de acordo com um id.
        /// </summary>
        /// <returns>Retorna true caso tenha carregado o log e false caso algum problema tenha ocorrido.</returns>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure sp = new Stored_Procedure("_sp_clsArquivo_Log_Carregar");

            // The string ID is passed to an Int parameter.
            sp.Adicionar_Parametro("@arqlg_id", SqlDbType.Int, ID);
            try
            {
                myConexao.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            // Only the first table is inspected. With no rows, the fields keep their current
            // values and the method returns false.
            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
                _Carregar_Campos(sp.Retorno_DataSet);

            bool bRetorno = sp.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The result is computed before the DataSet is disposed, since it is read from that
            // DataSet.
            sp.Retorno_DataSet.Dispose();

            return bRetorno;
        }

        /// <summary>
        /// Expects at least one row and reads only row 0; Carregar guarantees this before calling.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["arqlg_id"].ToString();
            Revisao = Convert.ToInt32(dsQry.Tables[0].Rows[0]["arqlg_revisao"]);
            Log_Tipo = (eLog_Tipo) Convert.ToInt32(dsQry.Tables[0].Rows[0]["arqlg_tipo"]);
            Observacoes = dsQry.Tables[0].Rows[0]["arqlg_observacoes"].ToString();
            myArqui_id = dsQry.Tables[0].Rows[0]["arqlg_arqui_id"].ToString();
            // Clearing the cache makes the next Arquivo access reload using the key just read.
            myArquivo = null;
            Sessao_Criacao_ID = dsQry.Tables[0].Rows[0]["arqlg_sessa_id"].ToString();
            mySessao_Criacao = null;
        }
        #endregion
    }
}
