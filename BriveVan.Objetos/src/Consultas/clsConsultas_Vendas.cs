using System;
namespace BriveVan.Objetos.Consultas
{
	/// <summary>
	/// Holds no state. The session-only constructor is private, so instances must be built with a
	/// connection string or a connection.
	/// </summary>
	public class clsConsultas_Vendas : ClasseBase
	{

		#region Construtores e destrutores

		/// <summary>
		/// Construtor básico da classe clsConsultas_Vendas.
		/// </summary>
		/// <param name="objSessao">Sessão atual do sistema.</param>
		private clsConsultas_Vendas(clsSessao objSessao) : base(objSessao)
		{
		}

		/// <summary>
		/// Construtor da classe clsConsultas_Vendas com strig de conexão.
		/// </summary>
		/// <param name="objSessao">Sessão atual do sistema.</param>
		/// <param name="sString_Conexao">String de conexão do sistema.</param>
		public clsConsultas_Vendas(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
		{
		}

		/// <summary>
		/// Construtor da classe clsConsultas_Vendas com conexão.
		/// </summary>
		/// <param name="objSessao">Sessão atual do sistema.</param>
		/// <param name="objConexao">Conexão a ser utilizada por este objeto.</param>
		public clsConsultas_Vendas(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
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

		#endregion
    #endregion

    #region - Métodos Públicos -
    #endregion
  }
}
