/*
 * Lookup record read by a string ID through a stored procedure. Carregar copies the key and
 * description from the first returned row. Carregar_Todos returns every row as a DataSet on a
 * connection the caller supplies, and Salvar has no body.
 */
using System;
using System.Data;

namespace BriveVan.Objetos
{
	public class clsCSOSN : ClasseBase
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

		public clsCSOSN(clsSessao objSessao) : base(objSessao) { }
		public clsCSOSN(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
		public clsCSOSN(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

		public void Salvar()
		{ }

		public bool Carregar()
		{
			// A blank or whitespace-only ID throws before the database is touched. The lookup
			// sends the ID as VarChar.
			if (myID.Trim() == string.Empty)
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID (CSOSN)"));
			}

			CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_EVRANO_clsCSOSN_Carregar_ID");

			sp.Adicionar_Parametro("@ID", System.Data.SqlDbType.VarChar, myID);

			try
			{
				myConexao.Carregar_Stored_Procedure(sp, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorna_Tabela);
			}
			catch (Exception ex)
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
			}

			// On a match, ID is replaced by the stored key, so the value kept afterwards is the
			// database's form of it. With no row nothing changes and false is returned.
			if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				myCarregado = true;
				myID = sp.Retorno_DataSet.Tables[0].Rows[0]["cson_pkey"].ToString();
				myDescricao = sp.Retorno_DataSet.Tables[0].Rows[0]["cson_desc"].ToString();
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
			CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_clsCSOSN_Carregar_Todos");
			objConexao.Carregar_Stored_Procedure(sp);
			return sp.Retorno_DataSet;
		}
	}
}
