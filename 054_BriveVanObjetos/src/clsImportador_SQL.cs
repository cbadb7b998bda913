using EVRANO;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe que representa a tabela <strong>importador_sql</strong> e permite ações como inserir, carregar e atualizar registros no banco de dados.
    /// </summary>
    public class clsImportador_SQL : ClasseBase
    {/// <summary>
    /// Armazena o ID do simpo_criacao_sessa_id
    /// </summary>
        private string mySimpo_criacao_sessa_id = string.Empty;
        /// <summary>
        /// Armazena o simpo_criacao_sessa
        /// </summary>
        private clsSessao mySessao_Criacao = null;
        /// <summary>
        /// Retorna o simpo_criacao_sessa
        /// </summary>
        public clsSessao Sessao_Criacao
        {
            // Loads the creation session only on the first read, and only when a session key came
            // from the database. Later reads return the cached object until _Carregar_Campos
            // clears it.
            get
            {
                if (mySessao_Criacao == null && mySimpo_criacao_sessa_id != string.Empty)
                {
                    // An open connection is shared so the load runs on it. Otherwise the session
                    // is built from the connection string, and that connection is closed right
                    // after loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = mySimpo_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = mySimpo_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                        // This closes only the connection the session opened for itself, never
                        // myConexao.
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }
                return mySessao_Criacao;
            }
        }
        /// <summary>
        /// Armazena o ID do simpo_alteracao_sessa_id
        /// </summary>
        private string mySimpo_alteracao_sessa_id = string.Empty;
        /// <summary>
        /// Armazena o simpo_alteracao_sessa
        /// </summary>
        private clsSessao mySessao_Alteracao = null;
        /// <summary>
        /// Retorna o simpo_alteracao_sessa
        /// </summary>
        public clsSessao Sessao_Alteracao
        {
            // Same lazy load as Sessao_Criacao, keyed by the alteration session key. A blank key
            // returns null without touching the database.
            get
            {
                if (mySessao_Alteracao == null && mySimpo_alteracao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao);
                        mySessao_Alteracao.ID = mySimpo_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                    }
                    else
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Alteracao.ID = mySimpo_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                        mySessao_Alteracao.Conexao.Fechar();
                    }
                }
                return mySessao_Alteracao;
            }
        }
        /// <summary>
        /// Armazena o ID do simpo_sqlqr_id
        /// </summary>
        private string mySimpo_sqlqr_id = string.Empty;
        /// <summary>
        /// Armazena a procedure relacionada ao importador SQL
        /// </summary>
        private clsConsulta_SQL myProcedure = null;
        /// <summary>
        /// Retorna ou atribui a procedure/consulta relacionada ao importador SQL.
        /// </summary>
        public clsConsulta_SQL Procedure
        {
            // Lazy load keyed by mySimpo_sqlqr_id. Unlike the two session properties, the query
            // object is built with mySessao rather than myUsuario.
            get
            {
                if (myProcedure == null && mySimpo_sqlqr_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProcedure = new clsConsulta_SQL(mySessao, myConexao);
                        myProcedure.ID = mySimpo_sqlqr_id;
                        myProcedure.Carregar();
                    }
                    else
                    {
                        myProcedure = new clsConsulta_SQL(mySessao, myConexao.String_Conexao);
                        myProcedure.ID = mySimpo_sqlqr_id;
                        myProcedure.Carregar();
                        myProcedure.Conexao.Fechar();
                    }
                }
                return myProcedure;
            }

            // Keeps the stored key in step with the object. Assigning null sets the key to null,
            // not to an empty string.
            set { myProcedure = value; mySimpo_sqlqr_id = myProcedure?.ID; }
        }
        /// <summary>
        /// Retorna ou atribui o ID único do importador SQL.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Retorna a data de criação do importador.
        /// </summary>
        public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;
        /// <summary>
        /// Retorna a data da última alteração no importador.
        /// </summary>
        public DateTime Data_Alteracao { get; private set; } = DateTime.MinValue;
        /// <summary>
        /// Retorna ou atribui a data de inativação do importador.
        /// </summary>
        public DateTime Data_Inativacao { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Retorna ou atribui o nome do importador SQL.
        /// </summary>
        public string Nome { get; set; } = string.Empty;
        /// <summary>
        /// Retorna ou atribui as observações relacionadas ao importador SQL.
        /// </summary>
        public string Observacoes { get; set; } = string.Empty;
        /// <summary>
        /// Retorna ou atribui o tipo de arquivo utilizado pelo importador SQL.
        /// </summary>
        public eTipo_Arquivo Tipo_Arquivo { get; set; } = eTipo_Arquivo.Desconhecido;
        /// <summary>
        /// Retorna ou atribui o caractere separador utilizado nos arquivos a serem importados pelo importador SQL.
        /// </summary>
        public string Separador { get; set; } = string.Empty;

        /// <summary>
        /// Constructor padrão que recebe uma sessão.
        /// </summary>
        /// <param name="objSessao">Sessão para utilizar a conexão com o banco de dados.</param>
        public clsImportador_SQL(clsSessao objSessao) : base(objSessao) { }

        /// <summary>
        /// Constructor padrão que recebe uma sessão e uma string de conexão.
        /// </summary>
        /// <param name="objSessao">Sessão atual da tela.</param>
        /// <param name="sString_Conexao">String de conexão com o banco de dados.</param>
        public clsImportador_SQL(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        /// Constructor padrão que recebe uma sessão e uma conexão com o banco.
        /// </summary>
        /// <param name="objSessao">Sessão atual da tela.</param>
        /// <param name="objConexao">Conexão com o banco de dados.</param>
        public clsImportador_SQL(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Carrega os dados do importador no banco de dados com base no ID do objeto atual.
        /// Retorna <c>true</c> se os dados forem carregados com sucesso, caso contrário, retorna <c>false</c>.
        /// </summary>
        public bool Carregar()
        {
            // A blank or whitespace ID is rejected before any database call.
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objStored = new Stored_Procedure("sp_clsImportador_SQL_Carregar_ID");
            // Guid.Parse runs outside the try block. A non-GUID ID therefore throws
            // FormatException without passing through Erros.Traduzir_Erro.
            objStored.Adicionar_Parametro("@ID", SqlDbType.VarChar, Guid.Parse(ID), false);

            try
            {
                // Every database failure reaches the caller only after Erros.Traduzir_Erro
                // translates it.
                myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // Fields are overwritten only when a row came back. With no row, the object keeps its
            // current values and the method returns false.
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored.Retorno_DataSet);
            }
            // The row count must be read before the DataSet is disposed on the next line.
            bool bRetorno = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objStored.Retorno_DataSet.Dispose();
            objStored = null;
            return bRetorno;
        }

        /// <summary>
        /// Carrega os campos do importador a partir de um DataSet.
        /// </summary>
        /// <param name="dsQry">Conjunto de dados com as informações, após ser chamado a stored procedure.</param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Only the first row is read. Any further rows returned by the procedure are ignored.
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["simpo_id"].ToString();
            // Each related object is cleared together with its key, so the next property read
            // reloads it from the new key.
            mySimpo_criacao_sessa_id = dsQry.Tables[0].Rows[0]["simpo_criacao_sessa_id"].ToString(); mySessao_Criacao = null;
            mySimpo_alteracao_sessa_id = dsQry.Tables[0].Rows[0]["simpo_alteracao_sessa_id"].ToString(); mySessao_Alteracao = null;
            mySimpo_sqlqr_id = dsQry.Tables[0].Rows[0]["simpo_sqlqr_id"].ToString(); myProcedure = null;
            // Dates are converted through text. A NULL creation or alteration date gives an empty
            // string, and Convert.ToDateTime throws on that.
            Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["simpo_data_criacao"].ToString());
            Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["simpo_data_alteracao"].ToString());
            // The inactivation date may be NULL. DateTime.MinValue then means the record is not
            // inactivated.
            if (!dsQry.Tables[0].Rows[0]["simpo_data_inativacao"].Equals(DBNull.Value)) Data_Inativacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["simpo_data_inativacao"].ToString());
            else Data_Inativacao = DateTime.MinValue;
            Nome = dsQry.Tables[0].Rows[0]["simpo_nome"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["simpo_observacoes"].ToString();
            // The stored number is cast straight to the enum with no range check.
            Tipo_Arquivo = (eTipo_Arquivo)Convert.ToInt16(dsQry.Tables[0].Rows[0]["simpo_tipo_arquivo"]);
            Separador = dsQry.Tables[0].Rows[0]["simpo_separador"].ToString();
            
        }

        /// <summary>
        /// Salva o objeto atual no banco de dados, inserindo ou atualizando os dados conforme necessário.
        /// </summary>
        /// <exception cref="Exception">Exceção lançada caso ocorra algum erro durante a conexão com o banco de dados.</exception>
        public void Salvar()
        {
            Stored_Procedure objStored;
            // A blank ID means a new record. Its GUID key is generated here before the insert
            // runs.
            if (string.IsNullOrWhiteSpace(ID))
            {
                objStored = new Stored_Procedure("sp_clsImportador_SQL_Salvar_Inserir");
                ID = Guid.NewGuid().ToString();
                // Only the insert path sends the creation session. Both paths send the alteration
                // session below.
                objStored.Adicionar_Parametro("@simpo_criacao_sessa_id", SqlDbType.Int, mySessao.ID, false);
            }
            else
            {
                objStored = new Stored_Procedure("sp_clsImportador_SQL_Salvar_Atualizar");
            }
            objStored.Adicionar_Parametro("@simpo_id", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);
            objStored.Adicionar_Parametro("@simpo_nome", SqlDbType.VarChar, Nome, false);
            objStored.Adicionar_Parametro("@simpo_observacoes", SqlDbType.VarChar, Observacoes, false);
            objStored.Adicionar_Parametro("@simpo_alteracao_sessa_id", SqlDbType.Int, mySessao.ID, false);
            objStored.Adicionar_Parametro("@simpo_tipo_arquivo", SqlDbType.Int, (int)Tipo_Arquivo, false);
            objStored.Adicionar_Parametro("@simpo_separador", SqlDbType.VarChar, Separador, false);
            // Reading Procedure may load the query from the database first. Its ID must parse as a
            // GUID.
            objStored.Adicionar_Parametro("@simpo_sqlqr_id", SqlDbType.UniqueIdentifier, Guid.Parse(Procedure.ID), false);
            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = (objStored.Retorno_Valor).ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Exclui o registro correspondente ao ID atual do importador do banco de dados.
        /// </summary>
        /// <exception cref="Exception">Exceção lançada caso o ID não esteja preenchido ou ocorra algum erro durante a conexão com o banco de dados.</exception>
        public void Excluir()
        {
            // Deletion needs a filled ID. A blank one fails before the database is reached.
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objStored = new Stored_Procedure("sp_clsImportador_SQL_Excluir");
            // As in Carregar, a non-GUID ID throws while parsing, outside the translated try
            // block.
            objStored.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Carrega todos os registros da tabela <strong>importador_sql</strong> do banco de dados.
        /// </summary>
        /// <param name="objConexao">Conexão com o banco de dados.</param>
        /// <returns>Um DataSet contendo os registros da tabela.</returns>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            // Uses the caller's connection. Errors here are not translated, and the caller owns
            // the returned DataSet and must dispose it.
            Stored_Procedure objStored = new Stored_Procedure("sp_clsImportador_SQL_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(objStored);

            return objStored.Retorno_DataSet;
        }

        /// <summary>
        /// Enumeração que representa os tipos de arquivos utilizados pelo importador SQL.
        /// </summary>
        public enum eTipo_Arquivo
        {
            /// <summary>
            /// Tipo de arquivo desconhecido.
            /// </summary>
            Desconhecido = 1,

            /// <summary>
            /// Tipo de arquivo Excel.
            /// </summary>
            Excel = 0,

            /// <summary>
            /// Tipo de arquivo de texto com delimitador.
            /// </summary>
            Texto_Delimitado = 1,

            /// <summary>
            /// Tipo de arquivo de texto com tamanho fixo.
            /// </summary>
            Texto_Tamanho_Fixo = 2
        }
    }
}
