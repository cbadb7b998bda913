/*
 * Exposes one read-only query for complementary fiscal document information. The public method
 * forwards to a private one, which runs a stored procedure with no parameters and returns the
 * whole DataSet.
 */
using System.Data;

using CALTARIX.Exceptions;

namespace BriveVan.Objetos.Consultas
{
	public class clsFiscal : ClasseBase
	{
		#region Construtores

		private clsFiscal(clsSessao objSessao) : base(objSessao)
		{ }
		public clsFiscal(clsSessao objSessao, string sString_Conexao)
		  : base(objSessao, sString_Conexao)
		{
		}
		public clsFiscal(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao)
		  : base(objSessao, objConexao)
		{
		}

		#endregion Construtores

		#region Metodos Privados

		private void Salvar()
		{ }

		private void Carregar()
		{ }

		private void Excluir()
		{ }

		private DataSet _Pegar_Informacao_Complementar_Documento_Fiscal()
		{
			CALTARIX.Stored_Procedure xQry = new CALTARIX.Stored_Procedure("sp_EVRANO_Consultas_clsSPED_Informacao_Complementar_Documento_Fiscal");

			// There is no try/catch here, so errors are not passed through Erros.Traduzir_Erro.
			// The DataSet is returned undisposed, and disposing it is left to the caller.
			myConexao.Carregar_Stored_Procedure(xQry, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
			return xQry.Retorno_DataSet;
		}

		#endregion Metodos Privados

		#region Metodos Publicos

		public DataSet Pegar_Informacao_Complementar_Documento_Fiscal()
		{
			return _Pegar_Informacao_Complementar_Documento_Fiscal();
		}

		#endregion Metodos Publicos
	}
}
