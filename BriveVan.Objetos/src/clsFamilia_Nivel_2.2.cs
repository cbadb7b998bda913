/*
 * Persists one second-level family record that refers to its parent clsFamilia_Nivel_1 through the
 * key held in myFal2_fal1_fkey. The Familia_Nivel_1 property loads the parent lazily on first read
 * and caches it, while assigning the property rewrites the key. Salvar sends the parent key only
 * when inserting, so an update cannot change the parent. Carregar_Por_Nome searches by name within
 * the current parent key. Every load replaces the key from the database and drops the cached
 * parent, so the next read of Familia_Nivel_1 fetches the matching one.
 */
using System;
using System.Data;

using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
	public class clsFamilia_Nivel_2 : ClasseBase
	{
		// Propriedades
		#region "Familia_Nivel_1"
		public clsFamilia_Nivel_1 Familia_Nivel_1
		{
			get
			{
				// The parent is loaded only when nothing is cached and a key exists; with a blank
				// key the getter returns null (or whatever was assigned).
				if (myFamilia_Nivel_1 == null && !this.myFal2_fal1_fkey.IsNullOrWhiteSpace())
				{
					// With this object's connection open, the parent shares it. Otherwise the
					// parent gets its own connection from the connection string, which is closed
					// right after the load, so the getter leaves no connection of its own open.
					if (this.myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myFamilia_Nivel_1 = new clsFamilia_Nivel_1(this.mySessao, this.myConexao);
						myFamilia_Nivel_1.ID = myFal2_fal1_fkey;
						// The boolean from Carregar is ignored: if no row matches, the cached
						// parent has only its ID set and the other fields keep their defaults.
						myFamilia_Nivel_1.Carregar();
					}
					else
					{
						myFamilia_Nivel_1 = new clsFamilia_Nivel_1(this.mySessao, this.myConexao.String_Conexao);
						myFamilia_Nivel_1.ID = myFal2_fal1_fkey;
						myFamilia_Nivel_1.Carregar();
						myFamilia_Nivel_1.Conexao.Fechar();
					}
				}
				return myFamilia_Nivel_1;
			}
			set
			{
				myFamilia_Nivel_1 = value;
				// The parent's ID is copied at the moment of assignment. For example, assigning an
				// unsaved parent with a blank ID stores an empty key, and saving that parent
				// afterwards does not update it here.
				if (value != null) myFal2_fal1_fkey = myFamilia_Nivel_1.ID;
				else myFal2_fal1_fkey = string.Empty;
			}
		}
		#endregion
		#region "Campos"
		public string ID { get; set; } = string.Empty;

		public string Codigo { get; set; } = string.Empty;

		public string Nome { get; set; } = string.Empty;

		public DateTime Data_Replicacao { get; private set; } = DateTime.MinValue;
		#endregion
		// Campos
		#region "Campos da Classe"
		string myFal2_fal1_fkey = string.Empty;
		clsFamilia_Nivel_1 myFamilia_Nivel_1 = null;
		#endregion
		// Construtor
		#region "Construtor da Classe"
		public clsFamilia_Nivel_2(clsSessao objSessao) : base(objSessao) { }
		public clsFamilia_Nivel_2(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
		public clsFamilia_Nivel_2(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
		#endregion
		// Métodos
		#region "Método Salvar"
		public void Salvar()
		{
			Stored_Procedure objStored_Procedure;
			if (string.IsNullOrWhiteSpace(ID))
			{
				objStored_Procedure = new Stored_Procedure("sp_clsFamilia_Nivel_2_Salvar_Inserir");
				// On insert the new key comes back as Char 6 and the parent key is required input;
				// the update branch does not send @fal2_fal1_fkey, so reparenting an existing
				// record is not persisted.
				objStored_Procedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Char, 6);
				objStored_Procedure.Adicionar_Parametro("@fal2_fal1_fkey", SqlDbType.Char, myFal2_fal1_fkey);
			}
			else
			{
				objStored_Procedure = new Stored_Procedure("sp_clsFamilia_Nivel_2_Salvar_Atualizar");
				objStored_Procedure.Adicionar_Parametro("@fal2_pkey", SqlDbType.Char, ID);
			}
			objStored_Procedure.Adicionar_Parametro("@fal2_desc", SqlDbType.VarChar, Nome);
			try { this.myConexao.Executar_Stored_Procedure(objStored_Procedure); }
			catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
			// Only the insert path reaches this with a blank ID, so the generated key is taken and
			// the object marked loaded.
			if (string.IsNullOrWhiteSpace(ID))
			{
				ID = objStored_Procedure.Retorno_Valor.ToString();
				myCarregado = true;
			}
		}
		#endregion
		#region "Método Carregar"
		public bool Carregar()
		{
			if (ID.Trim() == string.Empty)
			{ throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }

			Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsFamilia_Nivel_2_Carregar_ID");
			objStored_Procedure.Adicionar_Parametro("@ID", SqlDbType.Char, ID);
			try { this.myConexao.Carregar_Stored_Procedure(objStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet); }
			catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
			if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{ this._Carregar_Campos(objStored_Procedure.Retorno_DataSet); }
			bool ret = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
			objStored_Procedure.Retorno_DataSet.Dispose();
			objStored_Procedure = null;
			return ret;
		}
		#endregion
		#region "Método Carregar_Por_Nome"
		public bool Carregar_Por_Nome()
		{
			if (Nome.IsNullOrWhiteSpace())
			{ throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nome")); }

			Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsFamilia_Nivel_2_Carregar_Por_Nome");
			// The name search is scoped by the current parent key; with no parent set, an empty
			// string is sent as the key.
			objStored_Procedure.Adicionar_Parametro("@fal2_fal1_fkey", System.Data.SqlDbType.Char, myFal2_fal1_fkey);
			objStored_Procedure.Adicionar_Parametro("@fal2_desc", System.Data.SqlDbType.Char, Nome);
			try { this.myConexao.Carregar_Stored_Procedure(objStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet); }
			catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
			if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{ this._Carregar_Campos(objStored_Procedure.Retorno_DataSet); }
			bool ret = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
			objStored_Procedure.Retorno_DataSet.Dispose();
			objStored_Procedure = null;
			return ret;
		}
		#endregion
		#region "Método para Carregar os Campos"
		private void _Carregar_Campos(DataSet dsQry)
		{
			myCarregado = true;
			ID = dsQry.Tables[0].Rows[0]["fal2_pkey"].ToString();
			Codigo = dsQry.Tables[0].Rows[0]["fal2_code"].ToString().Trim();
			Nome = dsQry.Tables[0].Rows[0]["fal2_desc"].ToString().Trim();
			if (!dsQry.Tables[0].Rows[0]["fal2_expo_date"].ToString().IsNullOrWhiteSpace()) Data_Replicacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["fal2_expo_date"]);
			else Data_Replicacao = DateTime.MinValue;
			// The parent key is refreshed from the row, and the cached parent is cleared so a
			// stale object from an earlier record is never returned.
			myFal2_fal1_fkey = dsQry.Tables[0].Rows[0]["fal2_fal1_fkey"].ToString();
			myFamilia_Nivel_1 = null;
		}
		#endregion
	}
}
