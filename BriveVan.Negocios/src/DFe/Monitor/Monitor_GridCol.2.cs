/*
 * Turns the first table of a DataSet into monitor grid rows and works out, for each row, a status
 * text, a button code, a color code and a pending-email flag. Preencher_Itens copies each DataRow
 * column by column into a new Monitor_GridCol, optionally keeping only listed IDs. Only after
 * every field is set does it call Apurar_Situacao. That method reads those fields and hands back
 * the status through its return value and three out parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CALTARIX.Extensions;
using System.Data;

namespace BriveVan.Negocios.DFe.Monitor
{
	public class Monitor_GridCol
	{
		public int GridCol_ID { get; set; } = 0;

		public DateTime GridCol_Emissao {get; set; }
		public string GridCol_Tipo_Movimento {get; set; }
		public string GridCol_Serie {get; set; }
		public string GridCol_Destinatario {get; set; }
		public string GridCol_UF {get; set; }
		public string GridCol_Documento {get; set; }
		public string GridCol_CFOP {get; set; }
		public string GridCol_Situacao_Sistema {get; set; }
		/// <summary>
		/// Button and color codes are left as empty strings when no branch of Apurar_Situacao
		/// assigns them.
		/// </summary>
		public string GridCol_Situacao_Sistema_Btn {get; set; }
		public string GridCol_Situacao_Sistema_Cor {get; set; }
		public bool GridCol_Situacao_Email_Pendente {get; set; }
		public string GridCol_Situacao_NFe {get; set; }
		public Decimal GridCol_Total {get; set; }
		public string GridCol_Vendedor {get; set; }
		public string GridCol_Tipo {get; set; }
		public string GridCol_Tipo_Registro {get; set; }
		public string GridCol_Cust_Pkey {get; set; }
		
		public string GridCol_Modelo {get; set; }
		public string GridCol_fiou_nfe_protocolo { get; set; }
		public bool GridCol_fiou_nfe_email { get; set; }
		public bool GridCol_fiou_nfe_danfe { get; set; }
		public string GridCol_fiou_nfe_chave_acesso { get; set; }
		public string GridCol_fiou_nfe_lote_recibo { get; set; }
		/// <summary>
		/// Nullable because the source column may hold DBNull, which the loader maps to null
		/// instead of converting.
		/// </summary>
		public DateTime? GridCol_fiou_nfe_ped_canc_date { get; set; }
		public string GridCol_fiou_nfe_canc_protocolo { get; set; }
		public string GridCol_fiex_nfe_protocolo_denegacao { get; set; }
		public string GridCol_Filial { get; set; }
		public string GridCol_seri_padrao_nfse { get; set; }
		public string GridCol_Observacoes_Destinatario { get; set; }
		public string GridCol_Observacoes_Documento { get; set; }
		public string GridCol_Observacoes_Interna { get; set; }
		public string GridCol_fiex_nfse_IdDPS { get; set; }
		public bool GridCol_Possui_XML { get; set; }

		/// <summary>
		/// Builds one item per row of the first table, in row order, and derives the status fields
		/// of each. A null DataSet, or one without tables, yields an empty list rather than an
		/// exception.
		/// </summary>
		public static List<Monitor_GridCol> Preencher_Itens(DataSet ds, List<int> Forcar_ID)
		{
			var oLista = new List<Monitor_GridCol>();

			if (ds == null || ds.Tables.Count == 0 || ds.Tables[0] == null) { return oLista; }

			foreach (DataRow dr in ds.Tables[0].Rows)
			{
				int iID = Convert.ToInt32(dr["ID"]);
				// A null or empty Forcar_ID keeps every row. With Forcar_ID = [5, 9], a row with
				// ID 7 is skipped and rows 5 and 9 are kept.
				if (Forcar_ID != null && Forcar_ID.Count > 0 && !Forcar_ID.Contains(iID)) { continue; }

				Monitor_GridCol oItem = new Monitor_GridCol();
				oItem.GridCol_ID = Convert.ToInt32(dr["ID"]);
				// Apart from the cancel-request date, each column is passed straight to Convert or
				// ToString, so the Convert calls expect the column to be present and hold a
				// convertible value.
				oItem.GridCol_Emissao = Convert.ToDateTime(dr["Emissao"]);
				oItem.GridCol_Tipo_Movimento = dr["Tipo_Movimento"].ToString();
				oItem.GridCol_Serie = dr["Serie"].ToString();
				oItem.GridCol_Destinatario = dr["Destinatario"].ToString();
				oItem.GridCol_UF = dr["UF"].ToString();
				oItem.GridCol_Documento = dr["Documento"].ToString();
				oItem.GridCol_CFOP = dr["CFOP"].ToString();
				oItem.GridCol_Situacao_NFe = dr["NF_e_Situacao"].ToString();
				oItem.GridCol_Total = Convert.ToDecimal(dr["Total"]);
				oItem.GridCol_Vendedor = dr["Vendedor"].ToString();
				oItem.GridCol_Tipo = dr["Tipo"].ToString();
				oItem.GridCol_Tipo_Registro = dr["Tipo_Registro"].ToString();
				oItem.GridCol_Cust_Pkey = dr["Cust_Pkey"].ToString();

				oItem.GridCol_Modelo = dr["Modelo"].ToString();
				oItem.GridCol_fiou_nfe_protocolo = dr["fiou_nfe_protocolo"].ToString();
				oItem.GridCol_fiou_nfe_email = Convert.ToBoolean(dr["fiou_nfe_email"]);
				oItem.GridCol_fiou_nfe_danfe = Convert.ToBoolean(dr["fiou_nfe_danfe"]);
				oItem.GridCol_fiou_nfe_chave_acesso = dr["fiou_nfe_chave_acesso"].ToString();
				oItem.GridCol_fiou_nfe_lote_recibo = dr["fiou_nfe_lote_recibo"].ToString();
				if (!dr["fiou_nfe_ped_canc_date"].Equals(DBNull.Value))
					oItem.GridCol_fiou_nfe_ped_canc_date = Convert.ToDateTime(dr["fiou_nfe_ped_canc_date"]);
				else
					oItem.GridCol_fiou_nfe_ped_canc_date = null;
				oItem.GridCol_fiou_nfe_canc_protocolo = dr["fiou_nfe_canc_protocolo"].ToString();
				oItem.GridCol_fiex_nfe_protocolo_denegacao = dr["fiex_nfe_protocolo_denegacao"].ToString();
				oItem.GridCol_Filial = dr["Filial"].ToString();
				oItem.GridCol_seri_padrao_nfse = dr["seri_padrao_nfse"].ToString();
				oItem.GridCol_Observacoes_Destinatario = dr["Observacoes_Destinatario"].ToString();
				oItem.GridCol_Observacoes_Documento = dr["Observacoes_Doc"].ToString();
				oItem.GridCol_Observacoes_Interna = dr["Observacoes_Internas"].ToString();
				oItem.GridCol_fiex_nfse_IdDPS = dr["fiex_nfse_IdDPS"].ToString();
				oItem.GridCol_Possui_XML = Convert.ToBoolean(dr["possui_xml"]);

				// Must come after every field assignment above, since the status logic reads Tipo,
				// Modelo, Documento, the protocol fields and the flags from this same item.
				oItem.GridCol_Situacao_Sistema = oItem.Apurar_Situacao(out string sTipo_Botao, out string sTipo_Cor, out bool bEmailPendente);
				oItem.GridCol_Situacao_Sistema_Btn = sTipo_Botao;
				oItem.GridCol_Situacao_Sistema_Cor = sTipo_Cor;
				oItem.GridCol_Situacao_Email_Pendente = bEmailPendente;

				oLista.Add(oItem);
			}

			return oLista;
		}
		/// <summary>
		/// Picks a status by walking nested checks on GridCol_Tipo, then Modelo, protocols and
		/// flags. The first matching branch wins, so the order of the else-if chains sets priority.
		/// </summary>
		private string Apurar_Situacao(out string sTipo_Botao, out string sTipo_Cor, out bool bEmailPendente)
		{
			string sRetorno = string.Empty;
			sTipo_Botao = string.Empty;
			sTipo_Cor = string.Empty;
			bEmailPendente = false;

			// |¯¯¯ Apurar somente quando for Pedido (N) ou (R)

			if (GridCol_Tipo == "N" || GridCol_Tipo == "R")
			{
				// For type N, models 55 and 65 always report generation pending in red. Any other
				// model is judged only by whether a document number exists.
				if (GridCol_Tipo == "N")
				{
					if (GridCol_Modelo == "55" || GridCol_Modelo == "65")
					{
						if (GridCol_Modelo == "55") { sRetorno = "GERAÇÃO NF-e Pendente!"; }
						else if (GridCol_Modelo == "65") { sRetorno = "GERAÇÃO NFC-e Pendente!"; }
						sTipo_Cor = "VERMELHO";
					}
					else
					{
						if (GridCol_Documento.IsNullOrWhiteSpace())
						{
							sRetorno = "IMPRESSÃO Pendente!";
							sTipo_Cor = "VERMELHO";
						}
						else
						{
							sRetorno = "RE-IMPRESSÃO disponível!";
							sTipo_Cor = "VERDE";
						}
					}
				}
				else if (GridCol_Tipo == "R")
				{
					// Type R sets only the text, so its color and button stay empty.
					sRetorno = "RECEITUÁRIO AGRÍCOLA Pendente!";
				}
			}
			else
			{
				// Types P, C and S get a text only, with no button or color.
				if (GridCol_Tipo == "P") { sRetorno = "FATURAMENTO Pendente"; }
				else if (GridCol_Tipo == "C") { sRetorno = "CONFERÊNCIA Pendente"; }
				else if (GridCol_Tipo == "S") { sRetorno = "RECEBIMENTO DE SINAL Pendente"; }
				else if (GridCol_Tipo == "NFE")
				{
					// With no authorization protocol, an empty Documento means generation is
					// pending. A filled Documento means authorization is pending, unless a denial
					// protocol exists. The VER_ESPELHO button is offered only for model 55.
					if (GridCol_fiou_nfe_protocolo.IsNullOrWhiteSpace())
					{
						if (GridCol_Documento.IsNullOrWhiteSpace())
						{
							if (GridCol_Modelo == "55") { sRetorno = "NF-e GERAÇÃO Pendente"; sTipo_Botao = "VER_ESPELHO"; }
							else if (GridCol_Modelo == "65") { sRetorno = "NFC-e GERAÇÃO Pendente"; }
						}
						else
						{
							// NF-e ou NFC-e que está aguardando a transmissão ser feita no VALNOTRA

							if (!GridCol_fiex_nfe_protocolo_denegacao.IsNullOrWhiteSpace()) { sRetorno = "CANCELAMENTO Pendente no VALNOTRA"; }
							else
							{
								if (GridCol_Modelo == "55") { sRetorno = "NF-e AUTORIZAÇÃO Pendente"; sTipo_Botao = "VER_ESPELHO"; }
								else if (GridCol_Modelo == "65") { sRetorno = "NFC-e AUTORIZAÇÃO Pendente"; }
							}
						}
						// Red is set for every no-protocol case, even when Modelo is neither 55
						// nor 65 and the text stays empty.
						sTipo_Cor = "VERMELHO";
					}
					else
					{
						// Once a protocol exists, the order is: cancel protocol, denial protocol,
						// cancel-request date after 1900-01-01, missing DANFE, then missing
						// e-mail. A date at or before 1900-01-01 counts as no request. If all
						// checks pass, the text is empty.
						if (!GridCol_fiou_nfe_canc_protocolo.IsNullOrWhiteSpace()) { sRetorno = "CANCELAMENTO Pendente no VALNOTRA"; }
						else if (!GridCol_fiex_nfe_protocolo_denegacao.IsNullOrWhiteSpace()) { sRetorno = "CANCELAMENTO Pendente no VALNOTRA"; }
						else if (GridCol_fiou_nfe_ped_canc_date != null && GridCol_fiou_nfe_ped_canc_date > new DateTime(1900, 1, 1)) { sRetorno = "CANCELAMENTO Pendente na SEFAZ"; }
						else if (!GridCol_fiou_nfe_danfe)
						{
							if (GridCol_Modelo == "55") { sRetorno = "NF-e com DANFE Pendente"; }
							else if (GridCol_Modelo == "65") { sRetorno = "NFC-e com DANFE Pendente"; }
						}
						else if (!GridCol_fiou_nfe_email) 
						{ 
							// This text names NF-e for both models 55 and 65. It is the only NF-e
							// case that raises the pending-email flag.
							sRetorno = "NF-e com E-MAIL Pendente";
							bEmailPendente = true;
						}
					}
				}
				else if (GridCol_Tipo == "NFSE")
				{
						// For NFS-e, the absence of a protocol is tested first. With neither a
						// batch receipt nor an IdDPS, generation is still pending.
						if (GridCol_fiou_nfe_protocolo.IsNullOrWhiteSpace())
						{
							if (GridCol_fiou_nfe_lote_recibo.IsNullOrWhiteSpace() && GridCol_fiex_nfse_IdDPS.IsNullOrWhiteSpace())
							{
								sRetorno = "NFS-e GERAÇÃO Pendente";
							}
							else
							{
								// These five providers take the RPS query path. NACIONAL takes the
								// DPS path. Any other provider leaves the text and button empty.
								if (GridCol_seri_padrao_nfse == "GINFES" || GridCol_seri_padrao_nfse == "TIPLAN" || GridCol_seri_padrao_nfse == "DSF_v203" || GridCol_seri_padrao_nfse == "CHAPECO" || GridCol_seri_padrao_nfse == "SIGISSWEB_VALINHOS")
								{
									sRetorno = "NFS-e RPS Pendente";
									sTipo_Botao = "CONSULTAR_RPS";
								}
								else if (GridCol_seri_padrao_nfse == "NACIONAL")
								{
									sRetorno = "NFS-e DPS Pendente";
									sTipo_Botao = "CONSULTAR_DPS";
								}
							}
							// Red applies to all NFS-e rows without a protocol, whichever inner
							// branch ran.
							sTipo_Cor = "VERMELHO";
						}
						else
						{
							// For NACIONAL, a missing XML takes priority over the print and e-mail
							// checks. The five RPS providers get a link button for printing, while
							// NACIONAL gets the DANFSE print button.
							if (GridCol_seri_padrao_nfse == "NACIONAL" && !GridCol_Possui_XML)
							{
								sRetorno = "NFS-e Consultar Chave Pendente";
								sTipo_Botao = "CONSULTAR_CHAVE";
							}
							else if (!GridCol_fiou_nfe_danfe)
							{
								sRetorno = "NFS-e Impressão Pendente";
								if (GridCol_seri_padrao_nfse == "GINFES" || GridCol_seri_padrao_nfse == "TIPLAN" || GridCol_seri_padrao_nfse == "DSF_v203" || GridCol_seri_padrao_nfse == "CHAPECO" || GridCol_seri_padrao_nfse == "SIGISSWEB_VALINHOS") { sTipo_Botao = "ABRIR_LINK"; }
								else if (GridCol_seri_padrao_nfse == "NACIONAL") { sTipo_Botao = "IMPRIMIR_DANFSE"; }
							}
							else if (!GridCol_fiou_nfe_email)
							{
								sRetorno = "NFS-e com E-MAIL Pendente";
								bEmailPendente = true;
							}
							else
							{
								// Only this final case reports the note as authorized. It is
								// reached when the protocol exists, printing is done and the
								// e-mail is sent.
								sRetorno = "NFS-e AUTORIZADA";
							}
						}
				}
			}
			// An empty string comes back whenever no branch matched, for example a Tipo of "X" or
			// an unlisted Modelo.
			return sRetorno;
		}
	}




}
