using System;
using System.Data;
namespace BriveVan.Objetos.Consultas
{
	/// <summary>
	/// Query helper with no state. The session-only constructor is private, so callers must supply
	/// a connection string or a connection. Each method returns the first table of the result and
	/// leaves the DataSet undisposed.
	/// </summary>
	public class clsConsultas_Servicos : ClasseBase
	{

		#region Construtores e destrutores

		/// <summary>
		/// Construtor básico da classe clsConsultas_Servicos.
		/// </summary>
		/// <param name="objSessao">Sessão atual do sistema.</param>
		private clsConsultas_Servicos(clsSessao objSessao) : base(objSessao)
		{
		}

		/// <summary>
		/// Construtor da classe clsConsultas_Servicos com strig de conexão.
		/// </summary>
		/// <param name="objSessao">Sessão atual do sistema.</param>
		/// <param name="sString_Conexao">String de conexão do sistema.</param>
		public clsConsultas_Servicos(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
		{
		}

		/// <summary>
		/// Construtor da classe clsConsultas_Servicos com conexão.
		/// </summary>
		/// <param name="objSessao">Sessão atual do sistema.</param>
		/// <param name="objConexao">Conexão a ser utilizada por este objeto.</param>
		public clsConsultas_Servicos(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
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
    /// <summary>
    /// Carrega os campos do GridView com base no tipo de consulta (Serviço, Venda, etc.)
    /// </summary>
    /// <param name="Tipo_Consulta">Tipo da Consulta Direcionada</param>
    /// <returns></returns>
    public DataTable Consultar_GridView(eTipo_Consulta Tipo_Consulta)
		{
			//Preparar a chamada da stored procedure.
			CALTARIX.Stored_Procedure objSP;
			// Only Tipo_Evento_Servico is handled. Any other value returns null before touching the database,
			// so callers must check for null.
			switch(Tipo_Consulta)
			{
				case eTipo_Consulta.Tipo_Evento_Servico:
          objSP = new CALTARIX.Stored_Procedure("sp_clsTipo_Evento_Servico_Consulta_Grid");
          break;

				default: {
					return null; }
			}
			try { myConexao.Executar_Stored_Procedure(objSP); }
			catch (Exception ex) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex); }

			//Executar comando no banco de dados.
			myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

			//Rtornar valores.
			return objSP.Retorno_DataSet.Tables[0];
		}

		
		/// <summary>
		/// Carrega os campos do GridLookUp com base nos tipos de consultas (Serviço, Venda, etc.)
		/// </summary>
		/// <param name="Tipo_Consulta">Tipo da consulta direcionada</param>
		/// <returns></returns>
		public DataTable Carrega_GridLookup(eTipo_Consulta Tipo_Consulta)
		{
			//Preparar a chamada da stored procedure.
			CALTARIX.Stored_Procedure objSP;
			// Only Tipo_Evento_Servico is handled. Any other value returns null before touching the
			// database.
			switch (Tipo_Consulta)
			{
				case eTipo_Consulta.Tipo_Evento_Servico:
					objSP = new CALTARIX.Stored_Procedure("sp_clsPessoa_Consulta_GridLooKup");
					break;

				default:
				{
					return null;
				}
			}
			try { myConexao.Executar_Stored_Procedure(objSP); }
			catch (Exception ex) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex); }

			//Executar comando no banco de dados.
			myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

			//Rtornar valores.
			return objSP.Retorno_DataSet.Tables[0];
		}

		/// <summary>
		/// Carrega os campos do GridView do histórico de pedidos de venda no período informado.
		/// </summary>
		/// <param name="DtInicial">Data de emissão inicial.</param>
		/// <param name="DtFinal">Data de emissão final.</param>
		/// <param name="sCliente">ID do cliente.</param>
		/// <param name="sVendedor">ID do vendedor.</param>
		/// <returns></returns>
		public DataTable Consultar_Historico_GridView(DateTime DtInicial, DateTime DtFinal, string sCliente, string sVendedor)
		{
			//Preparar a chamada da stored procedure.
			CALTARIX.Stored_Procedure objSP;
			objSP = new CALTARIX.Stored_Procedure("sp_clsPedido_Venda_Historico_Grid");

			// Parâmetros
			objSP.Adicionar_Parametro("@data_emisao_inicial", SqlDbType.DateTime, DtInicial);
			// Both bounds are passed unchanged. DateTime.MinValue falls below the datetime range
			// SQL Server accepts.
			objSP.Adicionar_Parametro("@data_emisao_Final", SqlDbType.DateTime, DtFinal);
			// Client and seller IDs go as VarChar with no blank check; how empty values filter is
			// left to the procedure.
			objSP.Adicionar_Parametro("@clien_pesso_id", SqlDbType.VarChar, sCliente);
			objSP.Adicionar_Parametro("@vende_pesso_id", SqlDbType.VarChar, sVendedor);

			// Executar comando
			try { myConexao.Executar_Stored_Procedure(objSP); }
			catch (Exception ex) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex); }

			//Executar comando no banco de dados.
			myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

			//Rtornar valores.
			return objSP.Retorno_DataSet.Tables[0];
		}

		/// <summary>
		/// Carrega os campos do GridView de consulta de serviço.
		/// </summary>
		public DataTable Consultar_GridView()
		{
			// Preparar a chamada da stored procedure.
			CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsServico_Consulta_Grid");

			// Executar comandos no banco de dados.
			try { myConexao.Executar_Stored_Procedure(objSP); }
			catch (Exception ex) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex); }

			//Executar comando no banco de dados.
			myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

			//Retornar valores.
			return objSP.Retorno_DataSet.Tables[0];
		}
    #endregion
  }
}
