/*
 * Loads and inserts logical repository records through stored procedures, using the connection and
 * session held by ClasseBase. Inserir gives the object a new GUID and sends it with the
 * description and the current session ID. Carregar reads a record by GUID and copies the first
 * returned row into the properties. The creating session is not loaded with the record: only its
 * key is stored, and Sessao_Criacao fetches that session the first time it is read.
 */
using System;
using System.Data.SqlClient;
using CALTARIX.Exceptions;
using System.Data;

namespace BriveVan.Objetos.Repositorio
{
    /// <summary>
    /// Classe de repositórios lógicos de certificados digitiais
    /// </summary>
    public class clsRepositorio : ClasseBase
    {
		public string ID { get; set; } = String.Empty;

		public DateTime Data_Criacao { get; set; } = DateTime.MinValue;

		public DateTime Data_Alteracao { get; set; } = DateTime.MinValue;

		public string Descricao { get; set; } = string.Empty;

		/// <summary>
		/// Holds the creating session's key as read from the row. Sessao_Criacao uses it to load
		/// the session object later.
		/// </summary>
		private string Sessao_Criacao_ID { get; set; } = string.Empty;
		private clsSessao mySessao_Criacao = null;
        public clsSessao Sessao_Criacao { 
            get
            {
                // The session is loaded only when nothing is cached and a key is known. After
                // that, every read returns the same cached object until the setter or
                // _Carregar_Campos clears it.
                if (mySessao_Criacao == null && Sessao_Criacao_ID != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) 
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID=Sessao_Criacao_ID;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        // The shared connection is not open here, so the session is built from the
                        // connection string instead. The connection held by that new object is
                        // closed after loading, so reading the property does not leave a
                        // connection open.
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = Sessao_Criacao_ID;
                        mySessao_Criacao.Carregar();
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }
                return mySessao_Criacao;
            }
            set
            {
                mySessao_Criacao=value;
                Sessao_Criacao_ID = mySessao_Criacao?.ID;
            }
        }
        public clsRepositorio(BriveVan.Objetos.clsSessao objSessao) : base(objSessao) { }
        public clsRepositorio(BriveVan.Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
		public clsRepositorio(BriveVan.Objetos.clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

		private void Salvar()
        {

        }

		/// <summary>
		/// Inserir registro na tabela Repositorio
		/// </summary>
		public void Inserir()
		{
			// A new GUID replaces any existing ID on every call, so two calls insert two rows with
			// different IDs. The new ID stays on the object even if the procedure then fails.
			ID = Guid.NewGuid().ToString();

			EVRANO.Stored_Procedure Stored = new EVRANO.Stored_Procedure("_sp_clsRepositorio_Inserir");

            Stored.Adicionar_Parametro("@repos_id", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);
			Stored.Adicionar_Parametro("@repos_criacao_sessa_id", SqlDbType.Int, mySessao.ID, false);
			Stored.Adicionar_Parametro("@repos_descricao", SqlDbType.VarChar, Descricao, false);

			try
			{
				myConexao.Executar_Stored_Procedure(Stored);
				myCarregado = true;
			}
			catch (Exception ex)
			{
				throw Erros.Traduzir_Erro(ex);
			}
		}


		public void Excluir()
		{
		}


		public bool Carregar()
        {
            // A blank ID is rejected before any database call. An ID that is not a GUID makes
            // Guid.Parse throw outside the try, so that error is not translated.
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure Stored = new EVRANO.Stored_Procedure("_sp_clsRepositorio_Carregar_ID");
            Stored.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(Stored, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // The fields are filled only when a row comes back. With no row the object keeps its
            // old values and the method returns false.
            if (Stored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(Stored.Retorno_DataSet);
            }

            //libera a memória
            bool retorno = Stored.Retorno_DataSet.Tables[0].Rows.Count > 0;
            Stored.Retorno_DataSet.Dispose();
            Stored = null;

            return retorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["repos_id"].ToString();
            Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["repos_data_criacao"].ToString());
            Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["repos_data_alteracao"].ToString());
            // Setting the property to null first drops any cached session. The ID from the row is
            // assigned next, so the following read of Sessao_Criacao loads the session that
            // matches this row.
            Sessao_Criacao = null;
            Sessao_Criacao_ID = dsQry.Tables[0].Rows[0]["repos_criacao_sessa_id"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["repos_descricao"].ToString();
        }
    }
}
