using System;
using System.Data;
namespace BriveVan.Objetos.Consultas
{
	/// <summary>
	/// Query helper with no state. The session-only constructor is private, so callers must supply
	/// a connection string or a connection.
	/// </summary>
	public class clsFiscal : ClasseBase
	{

		#region Construtores e destrutores

		/// <summary>
		/// Construtor básico da classe clsFiscal.
		/// </summary>
		/// <param name="objSessao">Sessão atual do sistema.</param>
		private clsFiscal(clsSessao objSessao) : base(objSessao)
		{
		}

		/// <summary>
		/// Construtor da classe clsFiscal com strig de conexão.
		/// </summary>
		/// <param name="objSessao">Sessão atual do sistema.</param>
		/// <param name="sString_Conexao">String de conexão do sistema.</param>
		public clsFiscal(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
		{
		}

		/// <summary>
		/// Construtor da classe clsFiscal com conexão.
		/// </summary>
		/// <param name="objSessao">Sessão atual do sistema.</param>
		/// <param name="objConexao">Conexão a ser utilizada por este objeto.</param>
		public clsFiscal(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
		{
		}

		#endregion

		#region - Métodos Privados -

		#region - CRUD -
		private void Salvar()
		{
		}

		private void Carregar()
		{
		}

		private void Excluir()
		{
		}

		/// <summary>
		/// Pega as Informações complementar Documento Fiscal
		/// </summary>
		private DataSet _Pegar_Informacao_Complementar_Documento_Fiscal()
		{
		  //Preparar a chamada da stored procedure.
		  CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_Consultas_clsSPED_Informacao_Complementar_Documento_Fiscal");

		  // Executar comando no banco de dados.
		  myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

		  // Retornar.
		  return objSP.Retorno_DataSet;
		}
    #endregion
    #endregion

    #region - Métodos Públicos -
    /// <summary>
    /// Pega as Informações complementar Documento Fiscal
    /// </summary>
    public DataSet Pegar_Informacao_Complementar_Documento_Fiscal()
		{
		  // Returns the whole DataSet, which the caller then owns and should dispose. Errors are
		  // not passed through Traduzir_Erro on this path.
		  return _Pegar_Informacao_Complementar_Documento_Fiscal();
		}
    #endregion
  }
}
