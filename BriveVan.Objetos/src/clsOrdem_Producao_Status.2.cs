/*
 * Loads a production order status by its string key through a stored procedure, fills ID and Nome
 * from the first returned row, and reports whether a row was found. Carregar_Todos is static and
 * uses only the connection it is given, so it needs no instance. It hands back the raw DataSet,
 * and the caller then owns it.
 */
using System;
using System.Data;
using static BriveVan.Objetos.clsOrdem_Producao;

namespace BriveVan.Objetos
{
	public class clsOrdem_Producao_Status : ClasseBase
	{
		#region Properties
		public string ID { get; set; } = string.Empty;
		public string Nome { get; set; } = string.Empty;
		#endregion

		#region Construtor
		public clsOrdem_Producao_Status(clsSessao objSessao)
			: base(objSessao) { }
		public clsOrdem_Producao_Status(clsSessao objSessao, string sString_Conexao)
			: base(objSessao, sString_Conexao) { }
		public clsOrdem_Producao_Status(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao)
			: base(objSessao, objConexao) { }
		#endregion

		#region Métodos
		public void Salvar()
		{

		}
		public bool Carregar()
		{
			// An empty or whitespace ID is rejected before any call. With no rows, ID and Nome
			// keep their earlier values and false is returned.
			if (string.IsNullOrWhiteSpace(ID))
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
			}
			CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_clsOrdem_Producao_Status_Carregar_ID");
			objStored_Procedure.Adicionar_Parametro("@post_pkey", SqlDbType.VarChar, ID, false);
			try
			{
				myConexao.Carregar_Stored_Procedure(objStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
			}
			catch (Exception objException)
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(objException);
			}
			if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar_Campos(objStored_Procedure.Retorno_DataSet);
			}

			bool bPossui_Registros = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
			objStored_Procedure.Retorno_DataSet.Dispose();

			return bPossui_Registros;
		}
		private void _Carregar_Campos(DataSet dsQry)
		{
			myCarregado = true;
			// ID is overwritten with post_pkey exactly as the database returns it.
			ID = dsQry.Tables[0].Rows[0]["post_pkey"].ToString();
			Nome = dsQry.Tables[0].Rows[0]["post_desc"].ToString();
		}
		public static DataSet Carregar_Todos(CALTARIX.ConexaoSqlClient objConexao)
		{
			var objStoredProcedure = new CALTARIX.Stored_Procedure("sp_clsOrdem_Producao_Status_Carregar_Todos");
			objConexao.Carregar_Stored_Procedure(objStoredProcedure);
			return objStoredProcedure.Retorno_DataSet;
		}
		#endregion
	}
}
