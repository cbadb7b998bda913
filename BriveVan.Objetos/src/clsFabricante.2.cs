/*
 * Maps one manufacturer row to an object and persists it through stored procedures on the
 * connection held by the ClasseBase field myConexao. Salvar picks insert or update from whether
 * the ID is blank; on insert the database returns the new key, which becomes myID. Carregar reads
 * the full row by ID and copies it through _Carregar_Campos, while Carregar_Para_Persistencia
 * refreshes only the code and alias. The instance methods pass any database exception through
 * Erros.Traduzir_Erro before rethrowing; the static Carregar_Todos works on a caller-supplied
 * connection and does not wrap its errors.
 */
using System;
using System.Data;

using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
	public class clsFabricante : BriveVan.Objetos.ClasseBase
	{
		// Propriedades
		#region "Campos"
		public string ID
		{
			get { return myID; }
			set { myID = value; }
		}

		public string Codigo
		{
			get { return myCodigo; }
			set { myCodigo = value; }
		}

		public string Razao_Social
		{
			get { return myRazao_Social; }
			set { myRazao_Social = value; }
		}

		public string Fantasia
		{
			get { return myFantasia; }
			set { myFantasia = value; }
		}

		public string Telefone
		{
			get { return myTelefone; }
			set { myTelefone = value; }
		}

		public string Fax
		{
			get { return myFax; }
			set { myFax = value; }
		}

		public string Internet
		{
			get { return myInternet; }
			set { myInternet = value; }
		}

		public string Email
		{
			get { return myEmail; }
			set { myEmail = value; }
		}
		#endregion
		// Campos
		#region "Campos da Classe"
		string myID = string.Empty;
		string myCodigo = string.Empty;
		string myRazao_Social = string.Empty;
		string myFantasia = string.Empty;
		string myTelefone = string.Empty;
		string myFax = string.Empty;
		string myInternet = string.Empty;
		string myEmail = string.Empty;
		#endregion
		// Construtor
		#region "Construtor da Classe"
		public clsFabricante(clsSessao objSessao) : base(objSessao) { }
		public clsFabricante(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
		public clsFabricante(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
		#endregion
		// Métodos
		#region "Método Salvar"
		public void Salvar()
		{
			Stored_Procedure objStored_Procedure;
			// A blank or whitespace ID means the record is new: the insert procedure gets an
			// output parameter @chave (VarChar, 6) for the generated key, while the update
			// procedure is keyed by @fact_pkey.
			if (string.IsNullOrWhiteSpace(myID))
			{
				objStored_Procedure = new Stored_Procedure("sp_clsFabricante_Salvar_Inserir");
				objStored_Procedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.VarChar, 6);
			}
			else
			{
				objStored_Procedure = new Stored_Procedure("sp_clsFabricante_Salvar_Atualizar");
				objStored_Procedure.Adicionar_Parametro("@fact_pkey", SqlDbType.Char, myID);
			}
			// These six values are sent on both paths; Codigo is not passed to either procedure
			// and is only ever read back from the database.
			objStored_Procedure.Adicionar_Parametro("@fact_desc", SqlDbType.VarChar, myRazao_Social);
			objStored_Procedure.Adicionar_Parametro("@fact_alia", SqlDbType.VarChar, myFantasia);
			objStored_Procedure.Adicionar_Parametro("@fact_phon", SqlDbType.VarChar, myTelefone);
			objStored_Procedure.Adicionar_Parametro("@fact_fax", SqlDbType.VarChar, myFax);
			objStored_Procedure.Adicionar_Parametro("@fact_inet_addr", SqlDbType.VarChar, myInternet);
			objStored_Procedure.Adicionar_Parametro("@fact_inet_mail", SqlDbType.VarChar, myEmail);
			try { myConexao.Executar_Stored_Procedure(objStored_Procedure); }
			catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
			// ID is tested again after execution; it is still blank only on the insert path, so
			// only then is the returned key adopted and the object marked loaded. An update leaves
			// myCarregado as it was.
			if (string.IsNullOrWhiteSpace(myID))
			{
				myID = objStored_Procedure.Retorno_Valor.ToString();
				myCarregado = true;
			}
		}
		#endregion
		#region "Método Excluir"
		public bool Excluir()
		{
			// Excluir requires an ID and returns true on success; it never returns false, because
			// a failure surfaces as the translated exception instead.
			if (string.IsNullOrWhiteSpace(this.ID))
			{ throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }
			Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsFabricante_Excluir_ID");
			objStored_Procedure.Adicionar_Parametro("@ID", SqlDbType.Char, this.ID);
			try { myConexao.Executar_Stored_Procedure(objStored_Procedure); return true; }
			catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
		}
		#endregion
		#region "Método Carregar"
		public bool Carregar()
		{
			// A blank ID is rejected before any database call.
			if (myID.Trim() == string.Empty)
			{ throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }

			Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_EVRANO_clsFabricante_Carregar_ID");
			objStored_Procedure.Adicionar_Parametro("@ID", SqlDbType.Char, myID);
			try { myConexao.Carregar_Stored_Procedure(objStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet); }
			catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
			// The fields are copied only when the query found a row, and only the first row is
			// used. With zero rows the object keeps its current values and the method returns
			// false.
			if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{ _Carregar_Campos(objStored_Procedure.Retorno_DataSet); }
			bool ret = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
			// The DataSet is disposed once the row count has been taken; the fields were already
			// copied into the object.
			objStored_Procedure.Retorno_DataSet.Dispose();
			objStored_Procedure = null;
			return ret;
		}
		#endregion
		#region "Método Carregar_Para_Persistencia"
		/// <summary>
		/// A lighter load that refreshes only Codigo and Fantasia from the description procedure;
		/// every other field keeps its current value, yet the object is still marked loaded.
		/// </summary>
		public bool Carregar_Para_Persistencia()
		{
			if (string.IsNullOrWhiteSpace(ID))
			{ throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }

			Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsFabricante_Carregar_Descricao");
			objStored_Procedure.Adicionar_Parametro("@fact_pkey", SqlDbType.Char, ID);
			try { myConexao.Carregar_Stored_Procedure(objStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet); }
			catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
			if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				myCarregado = true;
				Codigo = objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["fact_code"].ToString().Trim();
				myFantasia = objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["fact_alia"].ToString().Trim();
			}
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
			myID = dsQry.Tables[0].Rows[0]["fact_pkey"].ToString();
			myCodigo = dsQry.Tables[0].Rows[0]["fact_code"].ToString().Trim();
			myRazao_Social = dsQry.Tables[0].Rows[0]["fact_desc"].ToString().Trim();
			myFantasia = dsQry.Tables[0].Rows[0]["fact_alia"].ToString().Trim();
			myTelefone = dsQry.Tables[0].Rows[0]["fact_phon"].ToString().Trim();
			myFax = dsQry.Tables[0].Rows[0]["fact_fax"].ToString().Trim();
			myInternet = dsQry.Tables[0].Rows[0]["fact_inet_addr"].ToString().Trim();
			myEmail = dsQry.Tables[0].Rows[0]["fact_inet_mail"].ToString().Trim();
		}
		#endregion
		// Métodos estáticos
		#region "Método Estático Carregar_Todos"
		public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
		{
			// Unlike the instance methods, this does not dispose the returned DataSet, so
			// disposing it is left to the caller.
			Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsFabricante_Carregar_Todos");
			objConexao.Carregar_Stored_Procedure(objStored_Procedure);
			return objStored_Procedure.Retorno_DataSet;
		}
		#endregion
	}
}
