/*
 * Persists one top-level family record, the one that clsFamilia_Nivel_2 points to by ID. Salvar
 * inserts when ID is blank (receiving a 4-character key) or otherwise updates, sending only Nome
 * as data. Carregar looks the record up by ID and Carregar_Por_Nome looks it up by name; both copy
 * the first returned row through _Carregar_Campos and report whether a row existed.
 * Data_Replicacao can only be set from the fal1_expo_date column during a load.
 */
using System;
using System.Data;

using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
	public class clsFamilia_Nivel_1 : ClasseBase
	{
		// Propriedades
		#region "Campos"
		public string ID { get; set; } = string.Empty;

		public string Codigo { get; set; } = string.Empty;

		public string Nome { get; set; } = string.Empty;

		public DateTime Data_Replicacao { get; private set; } = DateTime.MinValue;
		#endregion
		// Construtor 
		#region "Construtor da Classe"
		public clsFamilia_Nivel_1(clsSessao objSessao) : base(objSessao) { }
		public clsFamilia_Nivel_1(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
		public clsFamilia_Nivel_1(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
		#endregion
		// Métodos
		#region "Método Salvar"
		public void Salvar()
		{
			Stored_Procedure objStored_Procedure;			
			if (string.IsNullOrWhiteSpace(ID))
			{
				objStored_Procedure = new Stored_Procedure("sp_clsFamilia_Nivel_1_Salvar_Inserir");
				// The return key is declared as Char of length 4; the insert and update calls both
				// send only Nome, so Codigo is never written from here.
				objStored_Procedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Char, 4);
			}
			else
			{
				objStored_Procedure = new Stored_Procedure("sp_clsFamilia_Nivel_1_Salvar_Atualizar");
				objStored_Procedure.Adicionar_Parametro("@fal1_pkey", SqlDbType.Char, ID);
			}
			objStored_Procedure.Adicionar_Parametro("@fal1_desc", SqlDbType.VarChar, Nome);
			try { this.myConexao.Executar_Stored_Procedure(objStored_Procedure); }
			catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
			// Still blank only after an insert, so the key returned in @chave becomes ID and the
			// object counts as loaded.
			if (string.IsNullOrWhiteSpace(ID))
			{
				ID = objStored_Procedure.Retorno_Valor.ToString();
				myCarregado = true;
			}
		}
		#endregion
		#region "Método Carregar"
		/// <summary>
		/// Returns false and leaves the properties unchanged when no row matches the ID.
		/// </summary>
		public bool Carregar()
		{
			if (ID.IsNullOrWhiteSpace())
			{ throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }

			Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsFamilia_Nivel_1_Carregar_ID");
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
			// Nome is the lookup key here, so it must be filled before the call; if several rows
			// match, only the first is loaded, and its ID replaces whatever ID the object had.
			if (Nome.IsNullOrWhiteSpace())
			{ throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nome")); }

			Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsFamilia_Nivel_1_Carregar_Por_Nome");
			objStored_Procedure.Adicionar_Parametro("@fal1_desc", System.Data.SqlDbType.Char, Nome);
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
			ID = dsQry.Tables[0].Rows[0]["fal1_pkey"].ToString();
			Codigo = dsQry.Tables[0].Rows[0]["fal1_code"].ToString().Trim();
			Nome = dsQry.Tables[0].Rows[0]["fal1_desc"].ToString().Trim();
			// A DBNull column converts to an empty string, which maps to DateTime.MinValue. The
			// explicit else resets the date so a reload never keeps a date from the previous
			// record.
			if (!dsQry.Tables[0].Rows[0]["fal1_expo_date"].ToString().IsNullOrWhiteSpace()) Data_Replicacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["fal1_expo_date"]);
			else Data_Replicacao = DateTime.MinValue;
		}
		#endregion
	}
}
