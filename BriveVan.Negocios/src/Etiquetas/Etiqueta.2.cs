/*
 * Fills per-session label data by running the T-SQL query tied to a label. Processar_Etiqueta
 * opens its own connection, puts the session id in its session context, finds the label's query
 * and checks the text with Validar_TSQL. It then clears this session's earlier rows and runs the
 * query with @sessa_id replaced. The connection is closed in finally whether the run succeeded or
 * not.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Etiquetas
{
	public class Etiqueta : ClasseBaseNegocios
	{
		public Etiqueta(string sID_Sessao, string sString_Conexao) : base(sID_Sessao, sString_Conexao) { }

		public Exception Processar_Etiqueta(int cetqu_id)
		{
			ConexaoSqlClient objConexao = null;

			try
			{
				objConexao = new ConexaoSqlClient(myString_Conexao);

				// The key is checked first, so the session id is added to the session context only
				// once.
				if (!objConexao.CALTARIX_SESSION_CONTEXT.ContainsKey("sessa_id")) { objConexao.Adicionar_Session_Context(System.Data.SqlDbType.Int, "sessa_id", mySessao.ID); }

				string idConsultaSQL = objConexao.Pegar_Campo($"SELECT cetqu_sqlqr_id FROM CALTARIX_Etiquetas WHERE cetqu_id = {cetqu_id}", null).ToString();

				if (idConsultaSQL.IsNullOrWhiteSpace()) { return new Exception("Esta etiqueta está sem uma instrução T-SQL associada a ela e por isso ela não pode ser processada."); }

				clsConsulta_SQL objConsultaSQL = new clsConsulta_SQL(mySessao, objConexao);
				objConsultaSQL.ID = idConsultaSQL;

				if (objConsultaSQL.Carregar())
				{
					if(! Validar_TSQL(objConsultaSQL.Transact_SQL)) { return new Exception("A consulta possui termos proibidos e não pode ser processada."); }

					try
					{
						string sTSQL = objConsultaSQL.Transact_SQL.Replace("@sessa_id", mySessao.ID);

						// This session's rows are cleared first, and only then does the label's
						// query run.
						objConexao.Executar_Sql("DELETE FROM CALTARIX_Etiquetas_Dados WHERE cetqd_sessa_id = " + mySessao.ID);
						objConexao.Executar_Sql(sTSQL);
					}
					catch (Exception ex) { return ex; }
				}
				else { return new Exception("Não foi possível localizar a consulta ID " + idConsultaSQL + " associada a esta etiqueta e por isso ela não pode ser processada."); }

				return null;
			}
			catch (Exception ex) { return ex; }
			finally
			{
				if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
			}
		}

		private bool Validar_TSQL(string sTSQL)
		{
			string[] terms = new string[] { "delete", "update", "truncate", "drop" };
			bool bValido = true;

			foreach (string term in terms)
			{
				// IndexOf matches anywhere, so text that merely contains one of these words, such
				// as a column name, also fails.
				if (sTSQL.IndexOf(term, StringComparison.InvariantCultureIgnoreCase) >= 0)
				{
					bValido = false;
					break;
				}
			}

			// The word boundaries let "executed" pass, but sp_executesql is caught anywhere in the
			// text.
			if (bValido && Regex.IsMatch(sTSQL, @"\b(exec|execute|alter|merge)\b|sp_executesql", RegexOptions.IgnoreCase)) { bValido = false; }

			return bValido;
		}
	}
}
