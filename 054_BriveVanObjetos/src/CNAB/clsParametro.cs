using System;
using System.Data.SqlClient;
using System.Data;
using EVRANO;

using CALTARIX.Exceptions;
using BriveVan.Objetos;

namespace BriveVan.Objetos.CNAB
{
	/// <summary>
	/// Holds one named setting of a bank account for bank-slip generation, loaded by account ID and
	/// parameter name.
	/// </summary>
	public class clsParametro : ClasseBase
	{
		#region Propriedades
		public string ID { get; set; } = string.Empty;
		public string ID_Conta { get; set; } = string.Empty;
		public string Valor { get; set; } = string.Empty;
		public string Nome_Parametro { get; set; } = string.Empty;
		#endregion

		#region Construtores
		/// <summary>
		/// Cria o objeto com informações da configuração do sistema.
		/// </summary>
		public clsParametro(clsSessao objSessao) : base(objSessao)
		{
		}
		public clsParametro(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
		{

		}
		/// <summary>
		/// Cria o objeto utilizando uma conexão previamente aberta. Se a conexão não estiver aberta, ocorrerá uma
		/// exceção.
		/// </summary>
		/// <param name="objConexao">Conexão obtida de EvranoLib.FabricaConexao.Obter_Conexao_SQL().</param>
		/// <seealso cref="ConexaoSqlClient"/>
		public clsParametro(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
		{

		}

		#endregion

		#region Métodos
		public void Salvar()
		{

		}

		/// <summary>
		/// Determina se o objeto está carregado ou não no banco de dados.
		/// </summary>
		public bool Carregar()
		{
			// Both the parameter name and account ID must be set before loading; either missing
			// raises a translated required-field error.
			if (string.IsNullOrWhiteSpace(Nome_Parametro))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nome Parametro"));
			}
			if (string.IsNullOrWhiteSpace(ID_Conta))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID Conta Corrente"));
			}
			Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_CALTARIX_clsParametro_CNAB_Carregar_ID");

			objStoredProcedure.Adicionar_Parametro("@bacp_bacc_Fkey", SqlDbType.VarChar, ID_Conta.Trim(), false);
			objStoredProcedure.Adicionar_Parametro("@bacp_cnpa_Fkey", SqlDbType.VarChar, Nome_Parametro, false);
			try
			{
				myConexao.Carregar_Stored_Procedure(objStoredProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet_TablesObrigatorias);
			}
			catch (Exception objException)
			{

				throw Erros.Traduzir_Erro(objException);
			}

			// When no row is found, the object keeps its defaults (empty ID and Value) and is not
			// marked as loaded.
			if (objStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar_Campos(objStoredProcedure.Retorno_DataSet);
			}
			// The row count is read before the DataSet is disposed, since the result is needed
			// after release.
			bool ret = objStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
			objStoredProcedure.Retorno_DataSet.Dispose();
			objStoredProcedure = null;
			return ret;
		}

		/// <summary>
		/// Carrega o objeto com as informações do DataSet passado como referência.
		/// </summary>
		private void _Carregar_Campos(DataSet dsQry)
		{
			myCarregado = true;
			this.ID = dsQry.Tables[0].Rows[0]["bacp_pkey"].ToString();
			this.Valor = dsQry.Tables[0].Rows[0]["bacp_valu"].ToString();
		}

		public void Excluir()
		{

		}

		/// <summary>
		/// (Método Statíco) Pega os dados da conta cadastrado no Banco de dados e retorna o objeto preenchido.
		/// </summary>
		/// <param name="objConexao">Conexão obtida por EVRANOLib.ConexaoSqlClient.FabricarConexao().</param>
		/// <param name="sNome_Parametro">Nome do Parâmetro</param>
		/// <param name="sID_Conta">ID da Conta referente aos boletos</param>
		/// <returns></returns>
		public static clsParametro Pegar(ConexaoSqlClient objConexao, string sNome_Parametro, string sID_Conta)
		{
			return _Pegar(objConexao, sNome_Parametro, sID_Conta);
		}

		/// <summary>
		/// (Método Statíco Interno) Faz o trabalho de carregar.
		/// </summary>
		/// <seealso cref="Pegar(ConexaoSqlClient, string, string)"/>
		private static clsParametro _Pegar(ConexaoSqlClient objConexao, string sNome_Parametro, string sID_Conta)
		{
			if (string.IsNullOrWhiteSpace(sNome_Parametro))
			{
				throw Erros.Traduzir_Erro(new ParametroInvalido_Exception(nameof(sNome_Parametro)));
			}

			// Requires an already open connection; a null or closed one is rejected before any
			// query.
			if (objConexao == null || objConexao.Estado_Conexao != ConnectionState.Open)
			{
				throw Erros.Traduzir_Erro(new ParametroInvalido_Exception(nameof(objConexao)));
			}

			// Built without a session, so it relies only on the given connection.
			clsParametro cp = new clsParametro(null, objConexao);
			cp.Nome_Parametro = sNome_Parametro;
			cp.ID_Conta = sID_Conta;
			// The object is returned even when nothing was found, so callers see an empty Valor
			// rather than null.
			cp.Carregar();
			return cp;
		}
		#endregion
	}
}
