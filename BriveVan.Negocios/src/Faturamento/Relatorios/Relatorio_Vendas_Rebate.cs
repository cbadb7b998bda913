/*
 * Runs a database procedure that builds the rebate sales report data for a date range and returns
 * a GUID tag for it. It also builds the report's record-selection and period-title formulas. Call
 * Gerar first, then pass its tag to Formula_Selecao so the report reads only that run's rows.
 */
using System;
using System.Data;
using System.Globalization;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global;

namespace BriveVan.Negocios.Faturamento.Relatorios;

public static class Relatorio_Vendas_Rebate
{
	/// <summary>
	/// Returns null on success and a message exception when the dates are out of order; other
	/// failures are rethrown. When no connection is passed, it opens its own and closes it at the
	/// end.
	/// </summary>
	public static Exception Gerar( DateTime dData_Inicial, DateTime dData_Final, string sFilial, bool bPeriodo_Pedido, out Guid gTag, ConexaoSqlClient objConexao = null )
	{
		gTag = Guid.Empty;

		bool bDispose = false;
		bool bTransacao = false;

		try
		{
			if( objConexao == null )
			{
				objConexao = new ConexaoSqlClient( GlobalUtil.Logon.String_Conexao );
				bDispose = true;
			}

			if( dData_Final.Date < dData_Inicial.Date )
				return new MensagemInformativa_Exception( "A data final do período não pode ser anterior à inicial." );

			objConexao.Transacao_Begin();
			bTransacao = true;

			Stored_Procedure objSP = new( "sp_Negocios_Relatorio_Vendas_Rebate_Gerar" );
			objSP.Adicionar_Parametro( "@data_inicial", SqlDbType.Date, dData_Inicial.Date, false );
			objSP.Adicionar_Parametro( "@data_final", SqlDbType.Date, dData_Final.Date, false );

			// A blank branch is sent as DBNull, which leaves the procedure unfiltered by branch.
			if( string.IsNullOrWhiteSpace( sFilial ) )
				objSP.Adicionar_Parametro( "@site_site", SqlDbType.Char, DBNull.Value, false );
			else
				objSP.Adicionar_Parametro( "@site_site", SqlDbType.Char, sFilial, false );

			objSP.Adicionar_Parametro( "@por_pedido", SqlDbType.Bit, bPeriodo_Pedido, false );
			objConexao.Carregar_Stored_Procedure( objSP );

			// The tag is read from the first column named "tag" in the first row of the first
			// result table.
			gTag = ( Guid )objSP.Retorno_DataSet.Tables[ 0 ].Rows[ 0 ][ "tag" ];

			objConexao.Transacao_Commit( false );
			bTransacao = false;

			return null;
		}
		catch
		{
			// The transaction is rolled back only if it was begun and not yet committed, and only
			// while the connection is still open.
			if( objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open )
			{
				if( bTransacao )
					objConexao.Transacao_Rollback();
			}

			throw;
		}
		finally
		{
			if( objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open )
			{
				if( bDispose )
					objConexao.Fechar();
			}
		}
	}


	/// <summary>
	/// The branch value is trimmed and its quotes doubled, so A'B becomes 'A''B'. The end bound is
	/// the day after the final date and uses "&lt;", so records at any time on the final day still
	/// match.
	/// </summary>
	public static string Formula_Selecao( DateTime dData_Inicial, DateTime dData_Final, string sFilial, Guid gTag )
	{
		CultureInfo ci = CultureInfo.InvariantCulture;

		string sFormula = string.Empty;

		if( !string.IsNullOrWhiteSpace( sFilial ) )
			sFormula = $"{{Sell_Order.selo_site}} = '{sFilial.Trim().Replace( "'", "''" )}' AND ";

		sFormula += $"{{Fiscal_Document_Out.fiou_date}} >= DATE({dData_Inicial.ToString( "yyyy,MM,dd", ci )}) AND ";
		sFormula += $"{{Fiscal_Document_Out.fiou_date}} < DATE({dData_Final.Date.AddDays( 1 ).ToString( "yyyy,MM,dd", ci )}) AND ";
		sFormula += $"{{Report_Vendas_Rebate.rptvr_tag}} = '{gTag.ToString().ToUpperInvariant()}'";

		return sFormula;
	}


	/// <summary>
	/// The result keeps its surrounding single quotes so it can be used as a string formula value.
	/// </summary>
	public static string Formula_Periodo( DateTime dData_Inicial, DateTime dData_Final )
	{
		return string.Format( "'Período de {0:dd/MM/yyyy} a {1:dd/MM/yyyy}'", dData_Inicial, dData_Final );
	}
}
