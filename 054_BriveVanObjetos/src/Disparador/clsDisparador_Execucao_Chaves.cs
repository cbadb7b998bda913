/*
 * Records keys linked to one clsDisparador_Execucao, where each row names a table and holds
 * integer, string or GUID key values. Inserir sends the execution id, the table and the key values
 * to a stored procedure and takes the new row id from its return parameter. Carregar fetches a row
 * by id, and _Carregar_Campos copies back the id, execution id and table. The related execution is
 * held as an id and loaded lazily, with its own connection when the inherited one is closed.
 */
using System;
using System.Data;
using System.Windows.Forms;

using EVRANO;
using EVRANO.DBControls;
using CALTARIX.Exceptions;

using CALTARIX.Interfaces;

namespace BriveVan.Objetos.Disparador
{
	public class clsDisparador_Execucao_Chaves : ClasseBase
	{
		// Hidden fields meant for internal use (some properties fetch non-readily available data at the Db into lazy variables):
		private string myID = string.Empty;
		/// <summary>
		/// ID and Tabela are plain wrappers over their backing fields, which Inserir, Carregar and
		/// _Carregar_Campos read and write directly.
		/// </summary>
		public string ID { get => myID; set => myID = value; }

		private string myDisparador_Execucao_ID = string.Empty; // guaranteed to be the same as the corresponding lazy variable. Do not modify this field directly. Only through its corresponding lazy property.
		private clsDisparador_Execucao myDisparador_Execucao = null;
		public clsDisparador_Execucao Disparador_Execucao
		{
			get
			{
				// The execution is loaded only when nothing is cached and its id is non-empty;
				// otherwise the getter returns the cached value or null.
				if (myDisparador_Execucao == null && !string.IsNullOrEmpty(myDisparador_Execucao_ID))
				{
					// An open connection is shared. When it is closed, the execution loads through
					// a connection built from the connection string, which is closed right after
					// Carregar.
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myDisparador_Execucao = new clsDisparador_Execucao(mySessao, myConexao);
						myDisparador_Execucao.ID = myDisparador_Execucao_ID;
						myDisparador_Execucao.Carregar();
					}
					else
					{
						myDisparador_Execucao = new clsDisparador_Execucao(mySessao, myConexao.String_Conexao);
						myDisparador_Execucao.ID = myDisparador_Execucao_ID;
						myDisparador_Execucao.Carregar();
						myDisparador_Execucao.Conexao.Fechar();
					}
				}
				return myDisparador_Execucao;
			}
			set
			{
				myDisparador_Execucao = value;
				// The setter keeps the id in step, so assigning an execution before Inserir is how
				// @dechv_dsexc_id gets its value. Assigning null clears the id.
				myDisparador_Execucao_ID = myDisparador_Execucao?.ID;
			}
		} // DsexcDechvFK
		private string myTabela = string.Empty;
		public string Tabela { get => myTabela; set => myTabela = value; }

		/// <summary>
		/// Each key type has its own "unset" marker: Int32.MinValue, Guid.Empty and a blank string.
		/// Inserir turns any unset key into DBNull.
		/// </summary>
		public int Chave_Int { get; set; } = Int32.MinValue;
		public string Chave_String { get; set; } = string.Empty;
		public Guid Chave_Guid { get; set; } = Guid.Empty;

		public clsDisparador_Execucao_Chaves(clsSessao objSessao) : base(objSessao) { }
		public clsDisparador_Execucao_Chaves(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
		public clsDisparador_Execucao_Chaves(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

		private void Salvar()
		{
		} // Salvar()
		public void Inserir()
		{
			Stored_Procedure spDisparador_Execucao_Chaves = new Stored_Procedure("sp_clsDisparador_Execucao_Chaves_Inserir");
			spDisparador_Execucao_Chaves.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
			spDisparador_Execucao_Chaves.Adicionar_Parametro("@dechv_dsexc_id", SqlDbType.Int, myDisparador_Execucao_ID, false);
			spDisparador_Execucao_Chaves.Adicionar_Parametro("@dechv_tabela", SqlDbType.VarChar, myTabela, false);
			// For example, Chave_Int left at Int32.MinValue (-2147483648) is sent as NULL, while
			// Chave_Int = 15 is sent as 15. All three key parameters are always added, so more
			// than one key can be stored on the same row.
			if (Chave_Int != Int32.MinValue) spDisparador_Execucao_Chaves.Adicionar_Parametro("dechv_chave_int", SqlDbType.Int, Chave_Int, false);
			else spDisparador_Execucao_Chaves.Adicionar_Parametro("dechv_chave_int", SqlDbType.Int, DBNull.Value, false);
			if (Chave_Guid != Guid.Empty) spDisparador_Execucao_Chaves.Adicionar_Parametro("dechv_chave_guid", SqlDbType.UniqueIdentifier, Chave_Guid, false);
			else spDisparador_Execucao_Chaves.Adicionar_Parametro("dechv_chave_guid", SqlDbType.UniqueIdentifier, DBNull.Value, false);
			if (!String.IsNullOrWhiteSpace(Chave_String)) spDisparador_Execucao_Chaves.Adicionar_Parametro("dechv_chave_varchar", SqlDbType.VarChar, Chave_String, false);
			else spDisparador_Execucao_Chaves.Adicionar_Parametro("dechv_chave_varchar", SqlDbType.VarChar, DBNull.Value, false);

			try
			{
				myConexao.Executar_Stored_Procedure(spDisparador_Execucao_Chaves);
			}
			catch (Exception ex)
			{
				throw Erros.Traduzir_Erro(ex);
			}

			// The new id is taken only while myID is blank. If ID was already set, the insert
			// still runs and the object keeps its earlier id.
			if (String.IsNullOrWhiteSpace(myID)) // This is the first time getting persisted, therefore should have a value available from sp_clsDisparador_Execucao_Chaves_Inserir
			{
				myID = spDisparador_Execucao_Chaves.Retorno_Valor.ToString();
				this.myCarregado = true; //Since the entity now corresponds to a persisted database record, it can be said to be carregado now.
			}
		} // Inserir()
		public bool Carregar()
		{
			// A blank id throws, translated by Erros.Traduzir_Erro, before any query runs.
			if (String.IsNullOrWhiteSpace(myID))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}
			else
			{
				Stored_Procedure spDisparador_Execucao_Chaves = new Stored_Procedure("sp_clsDisparador_Execucao_Chaves_Carregar_ID");
				spDisparador_Execucao_Chaves.Adicionar_Parametro("@ID", SqlDbType.Int, myID, false);
				try
				{
					myConexao.Carregar_Stored_Procedure(spDisparador_Execucao_Chaves, ConexaoSqlClient.eTipo_Retorno_SP.RS_DataSet);
				}
				catch (Exception ex)
				{
					throw Erros.Traduzir_Erro(ex);
				}
				// Returns false when no row matches, leaving the current values untouched.
				if (spDisparador_Execucao_Chaves.Retorno_DataSet.Tables[0].Rows.Count > 0)
				{
					_Carregar_Campos(spDisparador_Execucao_Chaves.Retorno_DataSet);
				}
				bool bRetorno = (spDisparador_Execucao_Chaves.Retorno_DataSet.Tables[0].Rows.Count > 0);
				spDisparador_Execucao_Chaves.Retorno_DataSet.Dispose();
				spDisparador_Execucao_Chaves = null;
				return bRetorno;
			}
		} // Carregar()

		/// <summary>
		/// Only the id, execution id and table are copied; Chave_Int, Chave_String and Chave_Guid
		/// keep whatever values the object already had.
		/// </summary>
		private void _Carregar_Campos(DataSet dsQry)
		{
			this.myCarregado = true; //Since the entity now corresponds to a persisted database record, it can be said to be carregado now.

			myID = dsQry.Tables[0].Rows[0]["dechv_id"].ToString();
			// Clearing the cached execution makes the getter load it again for the new execution
			// id.
			myDisparador_Execucao = null;
			myDisparador_Execucao_ID = dsQry.Tables[0].Rows[0]["dechv_dsexc_id"].ToString();
			myTabela = dsQry.Tables[0].Rows[0]["dechv_tabela"].ToString();
		} // _Carregar_Campos
	} // class clsDisparador_Execucao_Chaves
} // namespace BriveVan.Objetos.Disparador
