/*
 * Saves and reloads a clsDisparador record through stored procedures, mapping its columns to
 * properties. Its related sessions, SQL query, e-mail template and e-mail account are held as ids
 * and turned into objects only when first read. Salvar inserts when ID is blank and updates
 * otherwise, and on insert it captures the new ID from the return parameter. Carregar and
 * Carregar_Por_Chave_Disparadora fetch one row, by ID or by GUID key, and pass it to
 * _Carregar_Campos, which also discards cached related objects so they reload for the new ids.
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
	public class clsDisparador : ClasseBase
	{
		// Hidden fields meant for internal use (some properties fetch non-readily available data at the Db into lazy variables):
		private string myDispr_criacao_sessa_id = string.Empty; // guaranteed to be the same as the corresponding lazy variable. Do not modify this field directly. Only through its corresponding lazy property.
		/// <summary>
		/// This is the cached object for the id above. Null means it has not been loaded yet; the
		/// getter loads it only when the id is non-empty.
		/// </summary>
		private clsSessao mySessao_Criacao = null;

		private string myDispr_alteracao_sessa_id = string.Empty; // guaranteed to be the same as the corresponding lazy variable. Do not modify this field directly. Only through its corresponding lazy property.
		private clsSessao mySessao_Alteracao = null;

		private string mySqlqr_id = string.Empty; // guaranteed to be the same as the corresponding lazy variable. Do not modify this field directly. Only through its corresponding lazy property.
		private clsConsulta_SQL myConsulta_Sql = null;

		private string myEmtpl_id = string.Empty; // guaranteed to be the same as the corresponding lazy variable. Do not modify this field directly. Only through its corresponding lazy property.
		private clsEmail_Template myEmail_Template = null;

		private string myEmcon_id = string.Empty; // guaranteed to be the same as the corresponding lazy variable. Do not modify this field directly. Only through its corresponding lazy property.
		private clsEmail_Conta myEmail_Conta = null;

		//////////////////////
		/// Public properties.
		//////////////////////
		public string ID { get; set; } = string.Empty;
		/// <summary>
		/// These setters are private, so Chave_Disparador and both dates are filled only by
		/// _Carregar_Campos. Salvar sends the current time as the alteration date but does not
		/// update Data_Alteracao locally.
		/// </summary>
		public string Chave_Disparador { get; private set; } = string.Empty;
		public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;
		public clsSessao Sessao_Criacao
		{
			get
			{
				// The object is loaded only when nothing is cached and an id is known. With an
				// empty or null id the getter returns null and runs no query.
				if (mySessao_Criacao == null && !string.IsNullOrEmpty(myDispr_criacao_sessa_id))
				{
					// An open connection is shared, so the load runs on it. Otherwise a new
					// connection is built from the connection string and closed right after
					// Carregar, leaving the cached object holding a closed connection.
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						mySessao_Criacao = new clsSessao(myUsuario, myConexao);
						mySessao_Criacao.ID = myDispr_criacao_sessa_id;
						mySessao_Criacao.Carregar();
					}
					else
					{
						mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
						mySessao_Criacao.ID = myDispr_criacao_sessa_id;
						mySessao_Criacao.Carregar();
						mySessao_Criacao.Conexao.Fechar();
					}
				}
				return mySessao_Criacao;
			}
			set
			{
				mySessao_Criacao = value;
				// Keeps the id in step with the object. Assigning null clears the id, so later
				// reads return null instead of reloading.
				myDispr_criacao_sessa_id = (mySessao_Criacao == null) ? null : mySessao_Criacao.ID;
			}
		} // DispreCriacaoSessaoFK
		public DateTime Data_Alteracao { get; private set; } = DateTime.MinValue;
		public clsSessao Sessao_Alteracao
		{
			get
			{
				if (mySessao_Alteracao == null && !string.IsNullOrEmpty(myDispr_alteracao_sessa_id))
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						mySessao_Alteracao = new clsSessao(myUsuario, myConexao);
						mySessao_Alteracao.ID = myDispr_alteracao_sessa_id;
						mySessao_Alteracao.Carregar();
					}
					else
					{
						mySessao_Alteracao = new clsSessao(myUsuario, myConexao.String_Conexao);
						mySessao_Alteracao.ID = myDispr_alteracao_sessa_id;
						mySessao_Alteracao.Carregar();
						mySessao_Alteracao.Conexao.Fechar();
					}
				}
				return mySessao_Alteracao;
			}
			set
			{
				mySessao_Alteracao = value;
				// This follows the same rule as Sessao_Criacao: a null session clears the id.
				myDispr_alteracao_sessa_id = mySessao_Alteracao?.ID;
			}
		} // DisprAlteracaoSessaoFK
		public string Nome { get; set; } = string.Empty;
		public clsEmail_Conta Email_Conta
		{
			get
			{
				// Same lazy pattern as the sessions, but the object is built with mySessao instead
				// of myUsuario.
				if (myEmail_Conta == null && !string.IsNullOrEmpty(myEmcon_id))
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myEmail_Conta = new clsEmail_Conta(mySessao, myConexao);
						myEmail_Conta.ID = myEmcon_id;
						myEmail_Conta.Carregar();
					}
					else
					{
						myEmail_Conta = new clsEmail_Conta(mySessao, myConexao.String_Conexao);
						myEmail_Conta.ID = myEmcon_id;
						myEmail_Conta.Carregar();
						myEmail_Conta.Conexao.Fechar();
					}
				}
				return myEmail_Conta;
			}
			set
			{
				myEmail_Conta = value;
				// Salvar sends this id as @dispr_emcon_id. A null object, or one with a blank ID,
				// is saved as NULL.
				myEmcon_id = myEmail_Conta?.ID;
			}
		} // DisprEmailContaFK

		public string Descricao { get; set; } = string.Empty;
		public bool Registrar_Chaves { get; set; } = false;
		public DateTime Data_Inativacao { get; set; } = DateTime.MinValue;
		public clsConsulta_SQL Consulta_Sql
		{
			get
			{
				// Salvar sends this id through Guid.Parse, so any non-blank value must be a valid
				// GUID string.
				if (myConsulta_Sql == null && !string.IsNullOrEmpty(mySqlqr_id))
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myConsulta_Sql = new clsConsulta_SQL(mySessao, myConexao);
						myConsulta_Sql.ID = mySqlqr_id;
						myConsulta_Sql.Carregar();
					}
					else
					{
						myConsulta_Sql = new clsConsulta_SQL(mySessao, myConexao.String_Conexao);
						myConsulta_Sql.ID = mySqlqr_id;
						myConsulta_Sql.Carregar();
						myConsulta_Sql.Conexao.Fechar();
					}
				}
				return myConsulta_Sql;
			}
			set
			{
				myConsulta_Sql = value;
				// Assigning a query here is the only way, outside a load, to set the id that
				// Salvar sends as @dispr_sqlqr_id.
				mySqlqr_id = myConsulta_Sql?.ID;
			}
		} // DisprSqlQueryFK
		public bool Execute_TSQL { get; set; } = false;

		public clsEmail_Template Email_Template
		{
			get
			{
				if (myEmail_Template == null && !string.IsNullOrEmpty(myEmtpl_id))
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myEmail_Template = new clsEmail_Template(mySessao, myConexao);
						myEmail_Template.ID = myEmtpl_id;
						myEmail_Template.Carregar();
					}
					else
					{
						myEmail_Template = new clsEmail_Template(mySessao, myConexao.String_Conexao);
						myEmail_Template.ID = myEmtpl_id;
						myEmail_Template.Carregar();
						myEmail_Template.Conexao.Fechar();
					}
				}
				return myEmail_Template;
			}
			set
			{
				myEmail_Template = value;
				// Salvar sends this id as an Int parameter; a blank or null id becomes NULL.
				myEmtpl_id = (myEmail_Template == null) ? null : myEmail_Template.ID;
			}
		} // DisprEmailTemplateFK
		/// <summary>
		/// The default, Sem_Especializacao, is stored as 0.
		/// </summary>
		public eEspecializacao_Email Especializacao_Email { get; set; } = eEspecializacao_Email.Sem_Especializacao;
		public string Parametro_Email_TO { get; set; } = string.Empty;

		////////////////////////
		/// Public constructors.
		////////////////////////
		public clsDisparador(clsSessao objSessao) : base(objSessao) { }
		public clsDisparador(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
		public clsDisparador(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

		public void Salvar()
		{
			Stored_Procedure pStored_Procedure_Disparador;

			// A blank or whitespace ID selects the insert procedure. Any other value is treated as
			// the key of an existing row and sent as @ID.
			if (String.IsNullOrWhiteSpace(ID))
			{
				pStored_Procedure_Disparador = new Stored_Procedure("sp_clsDisparador_Salvar_Inserir");
				// The insert procedure fills this return parameter with the new key, which is read
				// back after execution.
				pStored_Procedure_Disparador.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
				// The creation and alteration session ids sent here come from the current session
				// (mySessao), not from the Sessao_Criacao or Sessao_Alteracao properties.
				pStored_Procedure_Disparador.Adicionar_Parametro("@dispr_criacao_sessa_id", SqlDbType.Int, mySessao.ID, false);
			}
			else // Already persisted, Update it:
			{
				pStored_Procedure_Disparador = new Stored_Procedure("sp_clsDisparador_Salvar_Atualizar");
				pStored_Procedure_Disparador.Adicionar_Parametro("@ID", SqlDbType.Int, ID, false);
				pStored_Procedure_Disparador.Adicionar_Parametro("@dispr_alteracao_sessa_id", SqlDbType.Int, mySessao.ID, false);
				// The alteration time sent is the client clock at the moment of saving.
				pStored_Procedure_Disparador.Adicionar_Parametro("@dispr_data_alteracao", SqlDbType.DateTime, DateTime.Now, false);
			}

			// Common code path between INSERT and UPDATE:
			pStored_Procedure_Disparador.Adicionar_Parametro("@dispr_nome", SqlDbType.VarChar, Nome, false);
			pStored_Procedure_Disparador.Adicionar_Parametro("@dispr_descricao", SqlDbType.VarChar, Descricao, false);
			pStored_Procedure_Disparador.Adicionar_Parametro("@dispr_registrar_chaves", SqlDbType.Bit, Registrar_Chaves, false);
			// Blank related ids become DBNull, so those columns are stored as NULL. A non-blank
			// query id goes through Guid.Parse before the try block, so a malformed value throws
			// FormatException without translation.
			if (!String.IsNullOrWhiteSpace(mySqlqr_id))
				pStored_Procedure_Disparador.Adicionar_Parametro("@dispr_sqlqr_id", SqlDbType.UniqueIdentifier, Guid.Parse(mySqlqr_id), false);
			else
				pStored_Procedure_Disparador.Adicionar_Parametro("@dispr_sqlqr_id", SqlDbType.UniqueIdentifier, DBNull.Value, false);
			if (!String.IsNullOrWhiteSpace(myEmtpl_id))
				pStored_Procedure_Disparador.Adicionar_Parametro("@dispr_emtpl_id", SqlDbType.Int, myEmtpl_id, false);
			else
				pStored_Procedure_Disparador.Adicionar_Parametro("@dispr_emtpl_id", SqlDbType.Int, DBNull.Value, false);
			if (!String.IsNullOrWhiteSpace(myEmcon_id))
				pStored_Procedure_Disparador.Adicionar_Parametro("@dispr_emcon_id", SqlDbType.Int, myEmcon_id, false);
			else
				pStored_Procedure_Disparador.Adicionar_Parametro("@dispr_emcon_id", SqlDbType.Int, DBNull.Value, false);
			pStored_Procedure_Disparador.Adicionar_Parametro("@dispr_tsql_execute", SqlDbType.Bit, Execute_TSQL, false);
			// DateTime.MinValue marks "not set". An entity that was never inactivated keeps
			// MinValue, is saved with NULL, and _Carregar_Campos maps that NULL back to MinValue.
			if (Data_Inativacao != DateTime.MinValue)
				pStored_Procedure_Disparador.Adicionar_Parametro("@dispr_data_inativacao", SqlDbType.DateTime, Data_Inativacao, false);
			else
				pStored_Procedure_Disparador.Adicionar_Parametro("@dispr_data_inativacao", SqlDbType.DateTime, DBNull.Value, false);
			// The enum is stored as its integer value; for example, Nota_Propria_Anexar_XML_DANFE
			// is sent as 20.
			pStored_Procedure_Disparador.Adicionar_Parametro("@dispr_email_especializacao", SqlDbType.Int, Convert.ToInt32(Especializacao_Email), false);

			try
			{
				myConexao.Executar_Stored_Procedure(pStored_Procedure_Disparador);
			}
			catch (Exception ex)
			{
				throw Erros.Traduzir_Erro(ex);
			}

			// ID can still be blank only on the insert path, because the update path requires a
			// non-blank ID.
			if (String.IsNullOrWhiteSpace(ID)) // This is the first time getting persisted, therefore should have a value available from sp_clsDisparador_Salvar_Inserir
			{
				ID = pStored_Procedure_Disparador.Retorno_Valor.ToString();
				this.myCarregado = true; //Since the entity now corresponds to a persisted database record, it can be said to be carregado now.
			}
		} // Salvar()

		public bool Carregar()
		{
			// A blank ID throws, wrapped by Erros.Traduzir_Erro like the database errors, before
			// any query runs.
			if (String.IsNullOrWhiteSpace(ID))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}
			else
			{
				Stored_Procedure pStored_Procedure_clsDisparador = new Stored_Procedure("sp_clsDisparador_Carregar_ID");
				pStored_Procedure_clsDisparador.Adicionar_Parametro("@ID", SqlDbType.Int, ID, false);
				try
				{
					myConexao.Carregar_Stored_Procedure(pStored_Procedure_clsDisparador, ConexaoSqlClient.eTipo_Retorno_SP.RS_DataSet);
				}
				catch (Exception ex)
				{
					throw Erros.Traduzir_Erro(ex);
				}
				// When no row matches, the properties keep their previous values and the method
				// returns false. If several rows come back, only the first is read.
				if (pStored_Procedure_clsDisparador.Retorno_DataSet.Tables[0].Rows.Count > 0)
				{
					_Carregar_Campos(pStored_Procedure_clsDisparador.Retorno_DataSet);
				}
				bool bRetorno = (pStored_Procedure_clsDisparador.Retorno_DataSet.Tables[0].Rows.Count > 0);
				// The row count is captured before the DataSet is disposed, so nothing from the
				// result outlives the call.
				pStored_Procedure_clsDisparador.Retorno_DataSet.Dispose();
				pStored_Procedure_clsDisparador = null;
				return bRetorno;
			}
		} // Carregar()
		public bool Carregar_Por_Chave_Disparadora(string sChave_Disparadora)
		{
			// Guid.Parse runs outside the try, so a non-blank key that is not a GUID throws
			// FormatException instead of a translated error.
			if (String.IsNullOrWhiteSpace(sChave_Disparadora))
			{
				throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("Chave_Disparador"));
			}
			else
			{
				Stored_Procedure pStored_Procedure_clsDisparador = new Stored_Procedure("sp_clsDisparador_Carregar_Por_Chave_Disparadora");
				pStored_Procedure_clsDisparador.Adicionar_Parametro("@dispr_chave", SqlDbType.UniqueIdentifier, Guid.Parse(sChave_Disparadora), false);
				try
				{
					myConexao.Carregar_Stored_Procedure(pStored_Procedure_clsDisparador, ConexaoSqlClient.eTipo_Retorno_SP.RS_DataSet);
				}
				catch (Exception ex)
				{
					throw Erros.Traduzir_Erro(ex);
				}
				if (pStored_Procedure_clsDisparador.Retorno_DataSet.Tables[0].Rows.Count > 0)
				{
					_Carregar_Campos(pStored_Procedure_clsDisparador.Retorno_DataSet);
				}
				bool bRetorno = (pStored_Procedure_clsDisparador.Retorno_DataSet.Tables[0].Rows.Count > 0);
				pStored_Procedure_clsDisparador.Retorno_DataSet.Dispose();
				pStored_Procedure_clsDisparador = null;
				return bRetorno;
			}
		} // Carregar_Por_Chave_Disparadora()

		private void _Carregar_Campos(DataSet dsQry)
		{
			this.myCarregado = true; //Since the entity now corresponds to a persisted database record, it can be said to be carregado now.

			ID = dsQry.Tables[0].Rows[0]["dispr_id"].ToString();
			Chave_Disparador = dsQry.Tables[0].Rows[0]["dispr_chave"].ToString();
			Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["dispr_data_criacao"]);
			// Clearing each cached object before replacing its id makes the lazy getters load for
			// this row, not return objects from an earlier load.
			mySessao_Criacao = null;
			myDispr_criacao_sessa_id = dsQry.Tables[0].Rows[0]["dispr_criacao_sessa_id"].ToString();
			Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["dispr_data_alteracao"]);
			Nome = dsQry.Tables[0].Rows[0]["dispr_nome"].ToString();
			Descricao = dsQry.Tables[0].Rows[0]["dispr_descricao"].ToString();
			mySessao_Alteracao = null;
			myDispr_alteracao_sessa_id = dsQry.Tables[0].Rows[0]["dispr_alteracao_sessa_id"].ToString();
			// The direct bool cast needs a non-null bit value; DBNull in this column would raise
			// InvalidCastException.
			Registrar_Chaves = (bool)dsQry.Tables[0].Rows[0]["dispr_registrar_chaves"];
			// Nullable columns read as empty (DateTime.MinValue) when NULL, and the cached objects
			// are reloaded for the new ids.
			Data_Inativacao = dsQry.Tables[0].Rows[0]["dispr_data_inativacao"] != DBNull.Value ? Convert.ToDateTime(dsQry.Tables[0].Rows[0]["dispr_data_inativacao"]) : DateTime.MinValue;
			myConsulta_Sql = null; myEmail_Template = null; myEmail_Conta = null;
			mySqlqr_id = dsQry.Tables[0].Rows[0]["dispr_sqlqr_id"] != DBNull.Value ? dsQry.Tables[0].Rows[0]["dispr_sqlqr_id"].ToString() : string.Empty;
			myEmtpl_id = dsQry.Tables[0].Rows[0]["dispr_emtpl_id"] != DBNull.Value ? dsQry.Tables[0].Rows[0]["dispr_emtpl_id"].ToString() : string.Empty;
			myEmcon_id = dsQry.Tables[0].Rows[0]["dispr_emcon_id"] != DBNull.Value ? dsQry.Tables[0].Rows[0]["dispr_emcon_id"].ToString() : string.Empty;
			Execute_TSQL = (bool)dsQry.Tables[0].Rows[0]["dispr_tsql_execute"];
			// The integer is cast without a range check, so a stored value that matches no member
			// still loads as an unnamed eEspecializacao_Email value.
			Especializacao_Email = (eEspecializacao_Email)Convert.ToInt32(dsQry.Tables[0].Rows[0]["dispr_email_especializacao"]);
		} // _Carregar_Campos(DataSet dsQry)

		/// <summary>Standardized enum for values for disparador.dispr_email_especializacao column.</summary>
		public enum eEspecializacao_Email
		{
			/// <summary>
			/// Each member's value is the integer stored in the column. The note and CRM members
			/// step by 10 from 0 to 80, and the BI members run from 2001 to 2004.
			/// </summary>
			Sem_Especializacao = 0,
			Nota_Propria_Anexar_XML = 10,
			Nota_Propria_Anexar_XML_DANFE = 20,
			Nota_Propria_Anexar_XML_DANFE_Boleto = 30,
			Nota_Propria_Anexar_DANFE = 40,
			Nota_Propria_Anexar_DANFE_Boleto = 50,
			Nota_Propria_Anexar_Boleto = 60,
			Nota_Terceiros_Anexar_XML = 70,
			Eventos_CRM_Notificar_Interacao = 80,
			BI_Executar_Anexar_PDF = 2001,
			BI_Executar_Anexar_Excel = 2002,
			BI_Executar_Anexar_Word = 2003,
			BI_Executar_Anexar_Embedded = 2004,
		} // eEspecializacao_Email
	} // class clsDisparador
} // namespace BriveVan.Objetos.Disparador
