/*
 * Looks up a stock serial number through a stored procedure and returns either the product and
 * warehouse it sits in or an exception, never throwing. A blank serial returns an error without
 * touching the database.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Negocios.Estoque
{
	public static class Consultas
	{
		/// <summary>
		/// On success exceção is null and the five string fields are filled. On any error they stay
		/// empty, and numero_de_serie always echoes the input.
		/// </summary>
		public static (Exception exceção, string prod_pkey, string prod_bar__code, string prod_desc, string loax_almx_fkey, string almx_desc, string numero_de_serie) Localizar_Numero_de_Serie(ConexaoSqlClient objConexao, string sNumero_Serie)
		{
			string sPkey = string.Empty;
			string sCodBarras = string.Empty;
			string sDescricao = string.Empty;
			string sAlmoxID = string.Empty;
			string sAlmoxDesc = string.Empty;

			Exception ex = null;

			if (sNumero_Serie.IsNullOrWhiteSpace()) ex = new Exception("Número de série vazio é inválido.");
			else
			{
				try
				{
					Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Estoque_Consultas_Localizar_Numero_de_Serie");
					sp.Adicionar_Parametro("@loax_numero", SqlDbType.VarChar, sNumero_Serie, false);

					objConexao.Carregar_Stored_Procedure(sp);

					// Exactly one row is the only usable result; zero rows means not found, and
					// more than one means the serial is in several warehouses.
					if (sp.Retorno_DataSet.Tables[0].Rows.Count == 1)
					{
						DataRow dr = sp.Retorno_DataSet.Tables[0].Rows[0];

						// The balance must be exactly 1 for a serial-numbered item: a balance of 2
						// gets the "greater than 1" message, and 0 or a negative value gets the
						// "invalid" message.
						if (Convert.ToDecimal(dr["loax_saldo"]) == 1)
						{
							sPkey = dr["prod_pkey"].ToString();
							sCodBarras = dr["prod_bar__code"].ToString();
							sDescricao = dr["prod_desc"].ToString();
							sAlmoxID = dr["loax_almx_fkey"].ToString();
							sAlmoxDesc = dr["almx_desc"].ToString();
						}
						else if (Convert.ToDecimal(dr["loax_saldo"]) > 1) ex = new MensagemInformativa_Exception("Este número de série [" + sNumero_Serie + "] está com saldo maior do que 1 e precisa ser corrigido.");
						else if (Convert.ToDecimal(dr["loax_saldo"]) < 1) ex = new MensagemInformativa_Exception("Este número de série [" + sNumero_Serie + "] está com saldo inválido e precisa ser corrigido.");
					}
					else if (sp.Retorno_DataSet.Tables[0].Rows.Count == 0) ex = new MensagemInformativa_Exception("Número de série [" + sNumero_Serie + "] não encontrado.");
					else ex = new MensagemInformativa_Exception("Este número de série [" + sNumero_Serie + "] foi encontrado em mais de um almoxarifado e precisa ser corrigido.");
				}
				catch (Exception e)
				{
					ex = e;

					// Clears the fields so a failure partway through never returns partial product
					// data alongside the exception.
					sPkey = string.Empty;
					sCodBarras = string.Empty;
					sDescricao = string.Empty;
					sAlmoxID = string.Empty;
					sAlmoxDesc = string.Empty;
				}
			}

			return (ex, sPkey, sCodBarras, sDescricao, sAlmoxID, sAlmoxDesc, sNumero_Serie);
		}
	}
}
