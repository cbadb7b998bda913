using System;
namespace BriveVan.Objetos.Consultas
{
	/// <summary>
	/// Holds no state. The session-only constructor is private, so instances must be built with a
	/// connection string or a connection.
	/// </summary>
	public class clsConsultas_Faturamento : ClasseBase
	{

		#region Construtores e destrutores

		/// <summary>
		/// Construtor básico da classe clsConsultas_Faturamento.
		/// </summary>
		/// <param name="objSessao">Sessão atual do sistema.</param>
		private clsConsultas_Faturamento(clsSessao objSessao) : base(objSessao)
		{
		}

		/// <summary>
		/// Construtor da classe clsConsultas_Faturamento com strig de conexão.
		/// </summary>
		/// <param name="objSessao">Sessão atual do sistema.</param>
		/// <param name="sString_Conexao">String de conexão do sistema.</param>
		public clsConsultas_Faturamento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
		{
		}

		/// <summary>
		/// Construtor da classe clsConsultas_Faturamento com conexão.
		/// </summary>
		/// <param name="objSessao">Sessão atual do sistema.</param>
		/// <param name="objConexao">Conexão a ser utilizada por este objeto.</param>
		public clsConsultas_Faturamento(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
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
  }
}
