/*
 * Wraps read-only stored procedure calls that fill grids and lookups. Each query method builds a
 * Stored_Procedure, runs it on the inherited connection, loads its result as a DataSet and returns
 * the first table. clsConsultas_Servicos serves the service, event-type, person lookup and
 * sales-order history grids. clsFiscal returns the whole DataSet for fiscal document supplementary
 * information. Both classes get their session and connection from ClasseBase, so the caller
 * decides whether an existing ConexaoSqlClient or a connection string is used.
 */
using System;
using System.Data;
using System.Windows.Forms;

using EVRANO;
using EVRANO.DB;
using EVRANO.DBControls;
using EVRANO.DBControls.Campo;
using EVRANO.DBControls.Tabelas;
using EVRANO.DBControls.Criterios;
using CALTARIX.Exceptions;

using CALTARIX.Interfaces;
using BriveVan.Forms;
using BriveVan.Forms.Cadastros.Logistica.Fretes;
using BriveVan.Objetos.Cadastros;
using BriveVan.Objetos.Cadastros.Financeiro;

namespace BriveVan.Objetos.Consultas {
    public class clsConsultas_Servicos : ClasseBase
	{
		/// <summary>
		/// This constructor is private, so callers must supply either a connection string or a
		/// ConexaoSqlClient.
		/// </summary>
		private clsConsultas_Servicos(clsSessao objSessao) : base (objSessao){}
		public clsConsultas_Servicos(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
		public clsConsultas_Servicos(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

		private void Salvar()
		{
		}

		private void Carregar()
		{
		}

		private void Excluir()
		{
		}

		#region Métodos
        /// <summary>
        /// Only eTipo_Consulta.Tipo_Evento_Servico is handled. Any other value returns null without
        /// touching the database, so callers must check for null.
        /// </summary>
        public DataTable Consultar_GridView(eTipo_Consulta Tipo_Consulta)
        {
			if (Tipo_Consulta == eTipo_Consulta.Tipo_Evento_Servico)
				{
					Stored_Procedure spCotacaoFrete = new Stored_Procedure("sp_clsTipo_Evento_Servico_Consulta_Grid");
                    try
                    {
                        // Only this execute call is inside the try, so errors here reach the
                        // caller as the exception built by Erros.Traduzir_Erro. The load call
                        // below is outside the try, and its exceptions propagate as thrown.
                        myConexao.Executar_Stored_Procedure(spCotacaoFrete);

                    }
                    catch (Exception ex)
                    {
						throw Erros.Traduzir_Erro(ex);
					}
					myConexao.Carregar_Stored_Procedure(spCotacaoFrete, ConexaoSqlClient.eTipo_Retorno_SP.RS_DataSet);

					// Only the first result set is returned; any further result sets are ignored.
					return spCotacaoFrete.Retorno_DataSet.Tables[0];
				}
			return null;
		}

		/// <summary>
		/// This uses the same gate as Consultar_GridView: any type other than Tipo_Evento_Servico
		/// returns null.
		/// </summary>
		public DataTable Carrega_GridLookup(eTipo_Consulta Tipo_Consulta)
		{
			if (Tipo_Consulta == eTipo_Consulta.Tipo_Evento_Servico)
			{
				Stored_Procedure spCotacaoFrete = new Stored_Procedure("sp_clsPessoa_Consulta_GridLooKup");
				try
				{
					myConexao.Executar_Stored_Procedure(spCotacaoFrete);

				}
				catch (Exception ex)
				{
					throw Erros.Traduzir_Erro(ex);
				}
				myConexao.Carregar_Stored_Procedure(spCotacaoFrete, ConexaoSqlClient.eTipo_Retorno_SP.RS_DataSet);

				return spCotacaoFrete.Retorno_DataSet.Tables[0];
			}
			return null;
		}

		/// <summary>
		/// Filters sales-order history by emission date range, client and seller. All four values
		/// are passed to the procedure as given, with no conversion of empty or null strings to
		/// DBNull.
		/// </summary>
		public DataTable Consultar_Historico_GridView( DateTime DtInicial, DateTime DtFinal, string sCliente, string sVendedor)
		{

				Stored_Procedure spPedido_Venda = new Stored_Procedure("sp_clsPedido_Venda_Historico_Grid");

			spPedido_Venda.Adicionar_Parametro("@data_emisao_inicial", System.Data.SqlDbType.DateTime, DtInicial, false);
			spPedido_Venda.Adicionar_Parametro("@data_emisao_Final", System.Data.SqlDbType.DateTime, DtFinal, false);
			spPedido_Venda.Adicionar_Parametro("@clien_pesso_id", System.Data.SqlDbType.VarChar, sCliente, false);
			spPedido_Venda.Adicionar_Parametro("@vende_pesso_id", System.Data.SqlDbType.VarChar, sVendedor, false);

			try
				{
					myConexao.Executar_Stored_Procedure(spPedido_Venda);

				}
			catch (Exception ex)
				{
					throw Erros.Traduzir_Erro(ex);
				}
			myConexao.Carregar_Stored_Procedure(spPedido_Venda, ConexaoSqlClient.eTipo_Retorno_SP.RS_DataSet);

			return spPedido_Venda.Retorno_DataSet.Tables[0];

		}
		/// <summary>
		/// This parameterless overload has no type gate; it always runs the service grid procedure
		/// and returns its first table.
		/// </summary>
		public DataTable Consultar_GridView( )
		{

			Stored_Procedure spPedido_Venda = new Stored_Procedure("sp_clsServico_Consulta_Grid");
			try
			{
				myConexao.Executar_Stored_Procedure(spPedido_Venda);

			}
			catch (Exception ex)
			{
				throw Erros.Traduzir_Erro(ex);
			}
			myConexao.Carregar_Stored_Procedure(spPedido_Venda, ConexaoSqlClient.eTipo_Retorno_SP.RS_DataSet);

			return spPedido_Venda.Retorno_DataSet.Tables[0];
		}
		#endregion
	}

	public class clsFiscal : ClasseBase
	{
		private clsFiscal(clsSessao objSessao) : base(objSessao) { }
		public clsFiscal(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
		public clsFiscal(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

		private void Salvar()
		{
		}

		private void Carregar()
		{
		}

		private void Excluir()
		{
		}

		#region Métodos
		/// <summary>
		/// Loads without the separate execute step, so failures here are not passed through
		/// Erros.Traduzir_Erro. The caller receives every result set, not only the first.
		/// </summary>
		private DataSet _Pegar_Informacao_Complementar_Documento_Fiscal()
		{
			Stored_Procedure spFiscal = new Stored_Procedure("sp_EVRANO_Consultas_clsSPED_Informacao_Complementar_Documento_Fiscal");
			myConexao.Carregar_Stored_Procedure(spFiscal, ConexaoSqlClient.eTipo_Retorno_SP.RS_DataSet);

			return spFiscal.Retorno_DataSet;
		}

		/// <summary>
		/// Public entry point that forwards to the private loader.
		/// </summary>
		public DataSet Pegar_Informacao_Complementar_Documento_Fiscal()
		{
			return _Pegar_Informacao_Complementar_Documento_Fiscal();
        }
        #endregion
    }
}
