/*
 * Lookup record for an origin code, read by ID and holding only a description. Carregar copies the
 * first matching row into the fields. Carregar_Todos returns every row as a DataSet on a
 * connection the caller passes in, and Salvar has no body.
 */
using System;
using System.Data;

namespace BriveVan.Objetos
{
	public class clsCST_ICMS_Origem : ClasseBase
	{
		private string myID = string.Empty;
		private string myDescricao = string.Empty;

		public string Descricao
		{
			get
			{
				return myDescricao;
			}
			set
			{
				myDescricao = value;
			}
		}

		public string ID
		{
			get
			{
				return myID;
			}
			set
			{
				myID = value;
			}
		}

		public clsCST_ICMS_Origem(clsSessao objSessao) : base(objSessao) { }
		public clsCST_ICMS_Origem(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
		public clsCST_ICMS_Origem(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

		public void Salvar()
		{ }

		public bool Carregar()
		{
			if (myID.Trim() == string.Empty)
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID (CST Origem ICMS)"));
			}

			CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_EVRANO_clsCST_ICMS_Origem_Carregar_ID");

			// Unlike the other code lookups, the ID is sent typed as Int, even though it is held
			// here as text.
			sp.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, myID);

			try
			{
				myConexao.Carregar_Stored_Procedure(sp, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorna_Tabela);
			}
			catch (Exception ex)
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
			}

			// On a match, ID is rewritten as text from stra_pkey and the object is marked loaded.
			// With no row nothing changes and false is returned.
			if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				myCarregado = true;
				myID = sp.Retorno_DataSet.Tables[0].Rows[0]["stra_pkey"].ToString();
				myDescricao = sp.Retorno_DataSet.Tables[0].Rows[0]["stra_desc"].ToString();
			}

			bool retorno = sp.Retorno_DataSet.Tables[0].Rows.Count > 0;
			sp.Retorno_DataSet.Dispose();
			sp = null;
			return retorno;
		}

		/// <summary>
		/// Retorna DataSet com todos os registros do Banco de Dados
		/// </summary>
		/// <param name="objConexao">Conexão a ser utilizada</param>
		/// <returns>Todos os registros do Banco de Dados no DataSet</returns>
		public static DataSet Carregar_Todos(CALTARIX.ConexaoSqlClient objConexao)
		{
			CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_clsCST_ICMS_Origem_Carregar_Todos");
			objConexao.Carregar_Stored_Procedure(sp);
			return sp.Retorno_DataSet;
		}
	}
}
