/*
 * Models a repository record, holding a GUID, a description, creation and change dates, and the
 * session that created it, and stores it through stored procedures on the connection from
 * ClasseBase. Inserir generates the GUID and sends the current session's ID with the description,
 * and Carregar fetches a record by ID and copies the first row through _Carregar_Campos. The
 * creating session is loaded from its stored ID the first time Sessao_Criacao is read and is
 * cached after that.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos.Repositorio
{
    /// <summary>
    /// Entidade de domínio que representa um repositório.
    /// </summary>
    public class clsRepositorio : ClasseBase
    {
        #region [ PROPRIEDADES ]

        /// <summary>
        /// GUID text, set by Inserir or by loading; Carregar requires it and parses it with
        /// Guid.Parse.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        public DateTime Data_Criacao { get; set; } = DateTime.MinValue;
        public DateTime Data_Alteracao { get; set; } = DateTime.MinValue;

        public string Descricao { get; set; } = string.Empty;

        private string Sessao_Criacao_ID { get; set; } = string.Empty;
        private clsSessao mySessao_Criacao = null;
        public clsSessao Sessao_Criacao
        {
            get
            {
                // With the connection open, the session shares it; otherwise the session opens its
                // own connection from the connection string and closes it once loaded.
                if (mySessao_Criacao == null && Sessao_Criacao_ID != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = Sessao_Criacao_ID;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = Sessao_Criacao_ID;
                        mySessao_Criacao.Carregar();
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }
                return mySessao_Criacao;
            }
            // Assigning a session also records its ID, so the next read returns that instance
            // without touching the database.
            set
            {
                mySessao_Criacao = value;
                Sessao_Criacao_ID = mySessao_Criacao?.ID;
            }
        }
        #endregion

        #region [ CONSTRUTORES ]

        public clsRepositorio(clsSessao objSessao) : base(objSessao) { }
        public clsRepositorio(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsRepositorio(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region [ METODOS ]

        private void Salvar()
        {
        }

        public void Inserir()
        {
            // Every call assigns a new GUID and replaces any previous ID.
            ID = Guid.NewGuid().ToString();

            Stored_Procedure oSp = new Stored_Procedure("_sp_clsRepositorio_Inserir");
            oSp.Adicionar_Parametro("@repos_id", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            // The current ClasseBase session is recorded as the creator.
            oSp.Adicionar_Parametro("@repos_criacao_sessa_id", SqlDbType.Int, mySessao.ID);
            oSp.Adicionar_Parametro("@repos_descricao", SqlDbType.VarChar, Descricao);

            try
            {
                myConexao.Executar_Stored_Procedure(oSp);
                // Marked as loaded only after the procedure succeeds; failures are rethrown
                // through Traduzir_Erro.
                myCarregado = true;
            }
            catch (Exception Ex)
            {
                throw Ex.Traduzir_Erro();
            }
        }

        public void Excluir()
        {
        }

        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw new CampoNaoPreenchido_Exception(nameof(ID)).Traduzir_Erro();
            }

            Stored_Procedure oSp = new Stored_Procedure("_sp_clsRepositorio_Carregar_ID");

            oSp.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(ID));

            try
            {
                myConexao.Carregar_Stored_Procedure(oSp, ConexaoSqlClient.eTipo_Retorno_SP.DATASET);
            }
            catch (Exception Ex)
            {
                throw Ex.Traduzir_Erro();
            }

            if (oSp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(oSp.Retorno_DataSet);
            }

            // Returns false and leaves the fields unchanged when no row matches the ID.
            bool bCarregar = oSp.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // Libera o DataSet
            oSp.Retorno_DataSet.Dispose();
            oSp = null;

            return bCarregar;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["repos_id"].ToString();
            Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["repos_data_criacao"].ToString());
            Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["repos_data_alteracao"].ToString());
            // This goes through the setter, which also writes Sessao_Criacao_ID, so the ID must be
            // read from the row on the next line, after the cache has been cleared.
            Sessao_Criacao = null;
            Sessao_Criacao_ID = dsQry.Tables[0].Rows[0]["repos_criacao_sessa_id"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["repos_descricao"].ToString();
        }

        #endregion
    }
}
