/*
 * Reads service order type records through stored procedures. Carregar fetches one row by ID and
 * copies it into the properties through _Carregar_Campos. The static Carregar_Todos returns the
 * list procedure's DataSet to the caller.
 */
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsOrdem_Servico_Tipo : ClasseBase
	{
        public string ID { get; set; } = string.Empty;
        public string Codigo { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public bool Tipo_Padrao { get; set; } = false;
        public string Problema_Sugerido { get; set; } = string.Empty;

        public clsOrdem_Servico_Tipo(clsSessao objSessao) : base(objSessao) { }
		public clsOrdem_Servico_Tipo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
		public clsOrdem_Servico_Tipo(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

		public void Salvar()
		{
			}

		public bool Carregar()
		{
			if (string.IsNullOrWhiteSpace(ID))
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
			}

			EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_clsOrdem_Servico_Tipo_Carregar_ID");
			objSP.Adicionar_Parametro("@osti_pkey", SqlDbType.VarChar, ID, false);
			try
			{
				myConexao.Carregar_Stored_Procedure(objSP, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DATASET);
			}
			catch (Exception exc)
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exc);
      }

			if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar_Campos(objSP.Retorno_DataSet);
			}
            bool ret = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // Disposed after the count is read, since every value was already copied.
            objSP.Retorno_DataSet.Dispose();
            return ret;
        }

		/// <summary>
		/// Expects at least one row and reads only the first. Tipo_Padrao goes through
		/// Convert.ToBoolean, and the text columns are copied without trimming.
		/// </summary>
		private void _Carregar_Campos(DataSet dsQry)
		{
			myCarregado = true;
			ID = dsQry.Tables[0].Rows[0]["osti_pkey"].ToString();
			Codigo = dsQry.Tables[0].Rows[0]["osti_code"].ToString();
			Nome = dsQry.Tables[0].Rows[0]["osti_desc"].ToString();
			Tipo_Padrao = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["osti_default"]);
			Problema_Sugerido = dsQry.Tables[0].Rows[0]["osti_sugerir_problema"].ToString();
		}

		/// <summary>
		/// The returned DataSet is left undisposed for the caller.
		/// </summary>
		public static DataSet Carregar_Todos(EVRANO.ConexaoSqlClient objConexao)
		{
			EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_clsOrdem_Servico_Tipo_Carregar_Todos");
			objConexao.Carregar_Stored_Procedure(objSP);

			return objSP.Retorno_DataSet;
		}
	}
}
