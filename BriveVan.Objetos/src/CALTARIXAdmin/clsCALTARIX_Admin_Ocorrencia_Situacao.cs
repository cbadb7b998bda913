using System;
namespace BriveVan.Objetos.CALTARIXAdmin
{
	/// <summary>
	/// Situações onde se encontra uma ocorrência de uma empresa.
	/// </summary>
	public class clsCALTARIX_Admin_Ocorrencia_Situacao : ClasseBase
	{
		#region Propriedades
		/// <summary>
		/// Recupera ou indica o ID dessa situação.
		/// </summary>
		public string ID
		{
			// Plain pass-through with no validation; any string, including empty, is accepted.
			get { return myID; }
			set { myID = value; }
		}
		#endregion

		#region Atributos
		/// <summary>
		/// Starts as an empty string, so ID is not null unless a caller assigns null.
		/// </summary>
		private string myID = string.Empty;
		#endregion

		#region Construtores e destrutores
		/// <summary>
		/// Construtor básico da classe clsCALTARIX_Admin_Ocorrencia_Situacao.
		/// </summary>
		/// <param name="objSessao">Sessão atual do sistema.</param>
		public clsCALTARIX_Admin_Ocorrencia_Situacao(clsSessao objSessao) : base(objSessao)
		{
		}

		/// <summary>
		/// Construtor da classe clsCALTARIX_Admin_Ocorrencia_Situacao com strig de conexão.
		/// </summary>
		/// <param name="objSessao">Sessão atual do sistema.</param>
		/// <param name="sString_Conexao">String de conexão do sistema.</param>
		public clsCALTARIX_Admin_Ocorrencia_Situacao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
		{
		}

		/// <summary>
		/// Construtor da classe clsCALTARIX_Admin_Ocorrencia_Situacao com conexão.
		/// </summary>
		/// <param name="objSessao">Sessão atual do sistema.</param>
		/// <param name="objConexao">Conexão a ser utilizada por este objeto.</param>
		public clsCALTARIX_Admin_Ocorrencia_Situacao(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
		{
		}
		#endregion

		/// <summary>
		/// Carrega os dados para a classe clsCALTARIX_Admin_Ocorrencia_Situacao.
		/// </summary>
		/// <returns>Booleano indicando se foi possível carregar os dados desse objeto.</returns>
		public bool Carregar()
		{
		  return true;
		}
  }
}
