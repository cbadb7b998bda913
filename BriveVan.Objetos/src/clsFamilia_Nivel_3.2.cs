/*
 * Persists one third-level family record that refers to its parent clsFamilia_Nivel_2 through
 * myFal3_fal2_fkey. The parent is loaded lazily and cached by the Familia_Nivel_2 property; that
 * parent in turn loads its own clsFamilia_Nivel_1 only when asked. Salvar inserts (receiving an
 * 8-character key and sending the parent key) or updates Nome alone. Carregar loads by ID and
 * Carregar_Por_Nome loads by name within the parent key. Both fill the object through
 * _Carregar_Campos, which also clears the cached parent.
 */
using System;
using System.Data;

using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
	public class clsFamilia_Nivel_3 : ClasseBase
	{
		// Propriedades
		#region "Familia_Nivel_2"
		public clsFamilia_Nivel_2 Familia_Nivel_2
		{
			get
			{
				// A lazy load happens only when no parent is cached and the key is not blank;
				// otherwise the cached value, possibly null, is returned.
				if (myFamilia_Nivel_2 == null && !this.myFal3_fal2_fkey.IsNullOrWhiteSpace())
				{
					// Either the open connection is shared, or the parent gets a connection built
					// from the connection string that is closed after the load. In the second
					// case, a later read of the parent's Familia_Nivel_1 finds that connection
					// closed and so opens its own as well.
					if (this.myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myFamilia_Nivel_2 = new clsFamilia_Nivel_2(this.mySessao, this.myConexao);
						myFamilia_Nivel_2.ID = myFal3_fal2_fkey;
						// The result of Carregar is not checked, so a missing row yields a parent
						// with only its ID filled.
						myFamilia_Nivel_2.Carregar();
					}
					else
					{
						myFamilia_Nivel_2 = new clsFamilia_Nivel_2(this.mySessao, this.myConexao.String_Conexao);
						myFamilia_Nivel_2.ID = myFal3_fal2_fkey;
						myFamilia_Nivel_2.Carregar();
						myFamilia_Nivel_2.Conexao.Fechar();
					}
				}
				return myFamilia_Nivel_2;
			}
			set
			{
				myFamilia_Nivel_2 = value;
				// The key mirrors the assigned parent's ID at assignment time; assigning null
				// clears it.
				if (value != null) myFal3_fal2_fkey = myFamilia_Nivel_2.ID;
				else myFal3_fal2_fkey = string.Empty;
			}
		}
		#endregion
		#region "Campos"
		public string ID { get; set; } = string.Empty;

		public string Codigo { get; set; } = string.Empty;

		public string Nome { get; set; } = string.Empty;

		public DateTime Expo_Date { get; private set; } = DateTime.MinValue;

		public string Codigo_Loja_Virtual { get; set; } = string.Empty;
		#endregion
		// Campos
		#region "Campos da Classe"
		string myFal3_fal2_fkey = string.Empty;
		clsFamilia_Nivel_2 myFamilia_Nivel_2 = null;
		#endregion
		// Construtor
		#region "Construtor da Classe"
		public clsFamilia_Nivel_3(clsSessao objSessao) : base(objSessao) { }
		public clsFamilia_Nivel_3(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
		public clsFamilia_Nivel_3(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
		#endregion
		// Métodos
		#region "Método Salvar"
		public void Salvar()
		{
			Stored_Procedure objStored_Procedure;
			if (string.IsNullOrWhiteSpace(ID))
			{
				objStored_Procedure = new Stored_Procedure("sp_clsFamilia_Nivel_3_Salvar_Inserir");
				// The key comes back as Char 8 on insert. The parent key and Nome are the only
				// inputs, so Codigo_Loja_Virtual and Codigo are never written by Salvar.
				objStored_Procedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Char, 8);
				objStored_Procedure.Adicionar_Parametro("@fal3_fal2_fkey", SqlDbType.Char, myFal3_fal2_fkey);
			}
			else
			{
				objStored_Procedure = new Stored_Procedure("sp_clsFamilia_Nivel_3_Salvar_Atualizar");
				objStored_Procedure.Adicionar_Parametro("@fal3_pkey", SqlDbType.Char, ID);
			}
			objStored_Procedure.Adicionar_Parametro("@fal3_desc", SqlDbType.VarChar, Nome);
			try { this.myConexao.Executar_Stored_Procedure(objStored_Procedure); }
			catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
			// A blank ID here means the insert path ran, so the returned key becomes ID.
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

			Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsFamilia_Nivel_3_Carregar_ID");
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

			Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsFamilia_Nivel_3_Carregar_Por_Nome");
			// The lookup matches the name under the current parent key, so the same name can
			// resolve to different records for different parents.
			objStored_Procedure.Adicionar_Parametro("@fal3_fal2_fkey", System.Data.SqlDbType.Char, myFal3_fal2_fkey);
			objStored_Procedure.Adicionar_Parametro("@fal3_desc", System.Data.SqlDbType.Char, Nome);
			try { myConexao.Carregar_Stored_Procedure(objStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet); }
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
			ID = dsQry.Tables[0].Rows[0]["fal3_pkey"].ToString();
			Codigo = dsQry.Tables[0].Rows[0]["fal3_code"].ToString().Trim();
			Nome = dsQry.Tables[0].Rows[0]["fal3_desc"].ToString().Trim();
			// Expo_Date is assigned only when the column is not DBNull. A null column leaves the
			// previous value in place: DateTime.MinValue on a fresh object, but an older record's
			// date after a reload.
			if (dsQry.Tables[0].Rows[0]["fal3_expo_date"] != DBNull.Value) Expo_Date = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["fal3_expo_date"]);
			Codigo_Loja_Virtual = dsQry.Tables[0].Rows[0]["fal3_codigo_loja_virtual"].ToString().Trim();
			// The parent key is taken untrimmed, like ID, so it matches Char keys exactly, and the
			// cached parent is dropped so the next property read reloads it for this key.
			myFal3_fal2_fkey = dsQry.Tables[0].Rows[0]["fal3_fal2_fkey"].ToString();
			myFamilia_Nivel_2 = null;
		}
		#endregion
	}
}
