/*
 * Persists an SQL importer definition, keyed by a GUID string in ID, through stored procedures on
 * the inherited myConexao. Carregar fetches the record, and _Carregar_Campos copies its columns
 * into the properties. For the creating session, the altering session and the linked SQL query it
 * stores only the raw IDs. The Sessao_Criacao, Sessao_Alteracao and Procedure getters turn those
 * IDs into objects on first access and cache them until the next load clears them. Salvar inserts
 * or updates depending on whether ID is blank, Excluir deletes by ID, and Carregar_Todos returns
 * every record as a DataSet.
 */
using static CALTARIX.ConexaoSqlClient;
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsImportador_SQL : ClasseBase
    {
        #region Classe Auxiliar

        /// <summary>
        /// Saved as its integer value in simpo_tipo_arquivo and cast back to this enum on load.
        /// </summary>
        public enum eTipo_Arquivo
        {
            Desconhecido = 1,
            Excel = 0,
            Texto_Delimitado = 1,
            Texto_Tamanho_Fixo = 2
        }

        #endregion

        #region Atributos
        /// <summary>
        /// Each raw ID below is filled from the loaded row, and its paired object field stays null
        /// until the matching property getter loads it.
        /// </summary>
        private String mySimpo_criacao_sessa_id = String.Empty;
        private clsSessao mySessao_Criacao = null;
        private String mySimpo_alteracao_sessa_id = String.Empty;
        private clsSessao mySessao_Alteracao = null;
        private String mySimpo_sqlqr_id = String.Empty;
        private clsConsulta_SQL myProcedure = null;

        #endregion

        #region Propriedades IDs

        public String ID { get; set; } = String.Empty;

        #endregion

        #region Propriedades Objetos

        public clsSessao Sessao_Criacao
        {
            get
            {
                // Loads only when nothing is cached and a session ID was read. If the owning
                // connection is open, the session shares it. Otherwise the session is built from
                // the same connection string, and its connection is closed right after Carregar,
                // so the cached object keeps a closed connection.
                if (mySessao_Criacao == null && mySimpo_criacao_sessa_id != String.Empty)
                {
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
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }

                return mySessao_Criacao;
            }
        }
        public clsSessao Sessao_Alteracao
        {
            get
            {
                // Same lazy, cached load as Sessao_Criacao, using the altering session's ID.
                if (mySessao_Alteracao == null && mySimpo_alteracao_sessa_id != String.Empty)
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
        public clsConsulta_SQL Procedure
        {
            get
            {
                // Same lazy load as the session getters, but the query object is built with the
                // current session mySessao rather than myUsuario.
                if (myProcedure == null && mySimpo_sqlqr_id != String.Empty)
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
            set
            {
                // Keeps the stored ID in step with the assigned object, so Salvar writes the new
                // query's ID. Assigning null also sets the ID to null through the ?. operator.
                myProcedure = value;
                mySimpo_sqlqr_id = myProcedure?.ID;
            }
        }
        #endregion

        #region Outras Propriedades e Parâmetros

        /// <summary>
        /// Creation and alteration dates are set only by _Carregar_Campos from the database;
        /// DateTime.MinValue means they were never loaded.
        /// </summary>
        public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;

        public DateTime Data_Alteracao { get; private set; } = DateTime.MinValue;

        /// <summary>
        /// DateTime.MinValue stands for no inactivation date, matching a DBNull column on load.
        /// </summary>
        public DateTime Data_Inativacao { get; set; } = DateTime.MinValue;

        public String Nome { get; set; } = String.Empty;

        public String Observacoes { get; set; } = String.Empty;

        public eTipo_Arquivo Tipo_Arquivo { get; set; } = eTipo_Arquivo.Desconhecido;

        public String Separador { get; set; } = String.Empty;

        #endregion

        #region Construtores
        public clsImportador_SQL(clsSessao objSessao)
            : base(objSessao)
        { }

        public clsImportador_SQL(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        { }

        public clsImportador_SQL(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        { }
        #endregion

        #region  Métodos
        /// <summary>
        /// Requires ID. Guid.Parse runs before the try, so an ID that is not a GUID raises
        /// FormatException without passing through Erros.Traduzir_Erro. Returns true when a row was
        /// found; with no row the properties keep their values.
        /// </summary>
        public bool Carregar()
        {
            if (String.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure cmdTemp = new Stored_Procedure("sp_clsImportador_SQL_Carregar_ID");
            cmdTemp.Adicionar_Parametro("@ID", SqlDbType.VarChar, System.Guid.Parse(ID));
            try { myConexao.Carregar_Stored_Procedure(cmdTemp); }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }

            if (cmdTemp.Retorno_DataSet.Tables[0].Rows.Count > 0)
                _Carregar_Campos(cmdTemp.Retorno_DataSet);

            bool bRetorno = (cmdTemp.Retorno_DataSet.Tables[0].Rows.Count > 0);

            cmdTemp.Retorno_DataSet.Dispose();
            cmdTemp = null;

            return bRetorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            // Each cached object is cleared right after its ID is replaced, so the lazy getters
            // reload sessions and query for this record instead of returning ones from an earlier
            // load.
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["simpo_id"].ToString();
            mySimpo_criacao_sessa_id = dsQry.Tables[0].Rows[0]["simpo_criacao_sessa_id"].ToString();
            mySessao_Criacao = null;
            mySimpo_alteracao_sessa_id = dsQry.Tables[0].Rows[0]["simpo_alteracao_sessa_id"].ToString();
            mySessao_Alteracao = null;
            mySimpo_sqlqr_id = dsQry.Tables[0].Rows[0]["simpo_sqlqr_id"].ToString();
            myProcedure = null;
            
            // Both dates are converted from their string form; a DBNull here becomes an empty
            // string, which makes Convert.ToDateTime throw.
            Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["simpo_data_criacao"].ToString());
            Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["simpo_data_alteracao"].ToString());
            // Inactivation is optional: DBNull becomes DateTime.MinValue, and any other value is
            // converted like the other dates.
            if (!dsQry.Tables[0].Rows[0]["simpo_data_inativacao"].Equals(DBNull.Value))
                Data_Inativacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["simpo_data_inativacao"].ToString());
            else
                Data_Inativacao = DateTime.MinValue;
            
            Nome = dsQry.Tables[0].Rows[0]["simpo_nome"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["simpo_observacoes"].ToString();
            // The stored integer is cast straight to eTipo_Arquivo, and C# does no range check on
            // that cast.
            Tipo_Arquivo = (eTipo_Arquivo)Convert.ToInt16(dsQry.Tables[0].Rows[0]["simpo_tipo_arquivo"]);
            Separador = dsQry.Tables[0].Rows[0]["simpo_separador"].ToString();
        }

        public void Salvar()
        {
            Stored_Procedure cmdTemp;

            if (String.IsNullOrWhiteSpace(ID))
            {
                cmdTemp = new Stored_Procedure("sp_clsImportador_SQL_Salvar_Inserir");

                // Criação de inserção de um novo registro em tabela
                ID = Guid.NewGuid().ToString();

                // Parâmetros assinalados apenas para inserção
                cmdTemp.Adicionar_Parametro("@simpo_criacao_sessa_id", System.Data.SqlDbType.Int, mySessao.ID);
            }
            else
            {
                cmdTemp = new Stored_Procedure("sp_clsImportador_SQL_Salvar_Atualizar");

                // Criação de um update de um registro (existente) em tabela
            }

            cmdTemp.Adicionar_Parametro("@simpo_id", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(ID));

            cmdTemp.Adicionar_Parametro("@simpo_nome", System.Data.SqlDbType.VarChar, Nome);
            cmdTemp.Adicionar_Parametro("@simpo_observacoes", System.Data.SqlDbType.VarChar, Observacoes);
            // The current session is recorded as the altering session on both insert and update,
            // while the creating session is sent only on insert.
            cmdTemp.Adicionar_Parametro("@simpo_alteracao_sessa_id", System.Data.SqlDbType.Int, mySessao.ID);
            cmdTemp.Adicionar_Parametro("@simpo_tipo_arquivo", System.Data.SqlDbType.Int, (int)Tipo_Arquivo);
            cmdTemp.Adicionar_Parametro("@simpo_separador", System.Data.SqlDbType.VarChar, Separador);
            // Procedure is read through its getter, so a query not yet loaded is fetched first;
            // its ID must parse as a GUID.
            cmdTemp.Adicionar_Parametro("@simpo_sqlqr_id", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(Procedure.ID));

            try { myConexao.Executar_Stored_Procedure(cmdTemp); }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }

            // campo destinado a detectar uma inserção de um novo registro
            // o sistema, automaticamente, recupera o código gerado para o novo registro e o atribui para a classe novamente
            if (String.IsNullOrWhiteSpace(ID))
            {
                ID = cmdTemp.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Requires ID, then runs the delete procedure keyed by the parsed GUID. The object's
        /// properties are left as they were.
        /// </summary>
        public void Excluir()
        {
            if (String.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure cmdTemp = new Stored_Procedure("sp_clsImportador_SQL_Excluir");
            cmdTemp.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, System.Guid.Parse(ID));
            try { myConexao.Executar_Stored_Procedure(cmdTemp); }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
        }

        /// <summary>
        /// Static, so it takes the connection explicitly. Errors are not passed through
        /// Erros.Traduzir_Erro, and the returned DataSet is not disposed here, so the caller owns
        /// it.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure cmdTemp = new Stored_Procedure("sp_clsImportador_SQL_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(cmdTemp);

            return cmdTemp.Retorno_DataSet;
        }

        #endregion
    }
}
