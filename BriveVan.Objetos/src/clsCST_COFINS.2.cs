/*
 * Lookup record for a tax situation code, read by string ID, holding a description and three
 * flags. Carregar copies the first row returned by its stored procedure and converts the flag
 * columns to booleans. Carregar_Todos returns all rows as a DataSet on the caller's connection,
 * and Salvar has no body.
 */
using System;
using System.Data;

namespace BriveVan.Objetos
{
	public class clsCST_COFINS : ClasseBase
	{
		private string myID = string.Empty;
		private string myDescricao = string.Empty;
		/// <summary>
		/// The three flags default to false and change only through a successful Carregar or their
		/// setters.
		/// </summary>
		private bool myGera_Credito_Debito = false;
		private bool myCST_de_Entrada = false;
		private bool myCST_de_Saida = false;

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

		public bool CST_de_Entrada
		{
			get
			{
				return myCST_de_Entrada;
			}
			set
			{
				myCST_de_Entrada = value;
			}
		}

		public bool CST_de_Saida
		{
			get
			{
				return myCST_de_Saida;
			}
			set
			{
				myCST_de_Saida = value;
			}
		}

		public bool Gera_Credito_Debito
		{
			get
			{
				return myGera_Credito_Debito;
			}
			set
			{
				myGera_Credito_Debito = value;
			}
		}

		public clsCST_COFINS(clsSessao objSessao) : base(objSessao) { }
		public clsCST_COFINS(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
		public clsCST_COFINS(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

		public void Salvar()
		{ }

		public bool Carregar()
		{
			// A blank or whitespace-only ID throws before any database call.
			if (myID.Trim() == string.Empty)
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID (COFINS)"));
			}

			CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_EVRANO_clsCST_COFINS_Carregar_ID");

			sp.Adicionar_Parametro("@ID", System.Data.SqlDbType.VarChar, myID);

			try
			{
				myConexao.Carregar_Stored_Procedure(sp, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorna_Tabela);
			}
			catch (Exception ex)
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
			}

			// Convert.ToBoolean throws on DBNull, so cstc_credito, cstc_entrada and cstc_saida
			// must hold values. With no row, the fields keep their prior values and false is
			// returned.
			if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				myCarregado = true;
				myID = sp.Retorno_DataSet.Tables[0].Rows[0]["cstc_pkey"].ToString();
				myDescricao = sp.Retorno_DataSet.Tables[0].Rows[0]["cstc_descricao"].ToString();
				myGera_Credito_Debito = Convert.ToBoolean(sp.Retorno_DataSet.Tables[0].Rows[0]["cstc_credito"]);
				myCST_de_Entrada = Convert.ToBoolean(sp.Retorno_DataSet.Tables[0].Rows[0]["cstc_entrada"]);
				myCST_de_Saida = Convert.ToBoolean(sp.Retorno_DataSet.Tables[0].Rows[0]["cstc_saida"]);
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
			CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_clsCST_COFINS_Carregar_Todos");
			objConexao.Carregar_Stored_Procedure(sp);
			return sp.Retorno_DataSet;
		}
	}
}
