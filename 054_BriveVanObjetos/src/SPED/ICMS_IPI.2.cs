/*
 * Builds the Block C records of an EFD ICMS/IPI (SPED) file from one branch's own issued documents
 * within a date range. A first pass queries finished documents of models 55 and 65 and loads each
 * one fully. For each, it registers the participant in 0150 if absent, then builds a C100 with its
 * C110, C112, C113 and C190 children and adds ICMS/IPI amounts to the caller's running debit and
 * credit totals. A second pass does the same for model 59 sales, producing C800 records with C850
 * children. Both passes append to lists held by the shared objSped tree, and progress is reported
 * through OnMudanca_StatusEvent.
 */
using System;
using System.Data;
using System.Text;
using EVRANO;
using EVRANO.Funcoes;
using EVRANO.SPED.ICMS_IPI;
using CALTARIX.SAT;

namespace BriveVan.Objetos.SPED
{
	public partial class ICMS_IPI
	{
		/// <summary>
		/// Turns any value into text with Convert.ToString and doubles every single quote so it can
		/// sit inside a quoted SQL literal; for example a'b becomes a''b. A null value gives an
		/// empty string.
		/// </summary>
		private static string Escapar_SQL(object valor)
		{
			return Convert.ToString(valor).Replace("'", "''");
		}

		/// <summary>
		/// The ref totals are only added to, never reset, so the caller must initialize them. When
		/// exactly one of bGerarEntradas/bGerarSaidas is true, the first pass is limited to that
		/// movement type; when both or neither are true, no type filter is applied.
		/// bUsar_CNPJ_Cod_Participante switches participant codes from "F"/"C" plus the registry
		/// code to the digits of the CNPJ or CPF.
		/// </summary>
		private static void MontaSped_Bloco_C_NF_Propria(EVRANO.ConexaoSqlClient objConexao, EVRANO.SPED.EFD_ICMS_IPI objSped,
			clsFilial objFilialEspecifica,
			DateTime dData_Inicio, DateTime dData_Final,
			bool bGerarEntradas, bool bGerarSaidas, bool bApenasVendas,
			ref double dDebitos_ICMS, ref double dCreditos_ICMS,
			ref double dDebitos_IPI, ref double dCreditos_IPI,
			bool bUsar_CNPJ_Cod_Participante)
		{
			DataSet dsNotas;
			StringBuilder objSQL = new StringBuilder();
			int i = 0;
			// Numbers the 0450 observation codes of this call as NP1, NP2, and so on; it only
			// advances when an observation is actually written.
			int nItensObs = 1;

			// Reported with 0 of 0 because the document count is not known until the query
			// returns.
			OnMudanca_StatusEvent("Gerando Bloco C - Notas Próprias", 0, 0);

			objSQL = new StringBuilder();
			objSQL.Append("SELECT fiou_pkey ");
			objSQL.Append("FROM Fiscal_Document_Out ");
			objSQL.Append("INNER JOIN Moviment_Type ON fiou_moty_fkey = moty_pkey ");
			objSQL.Append("INNER JOIN Fiscal_Series ON fiou_seri = seri_pkey ");
			// Widens the range to whole days, from 00:00:00 of the start date to 23:59:59 of the
			// end date, so any time part of the arguments is ignored. When both dates fall on the
			// same day, the query covers that single full day.
			objSQL.AppendFormat("WHERE fiou_date BETWEEN '{0}' AND '{1}' ",
				dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
			// Keeps only movement types flagged as sales or returns.
			if (bApenasVendas)
			{
				objSQL.Append("    AND (moty_venda = 1 OR moty_devo = 1) ");
			}

			objSQL.Append("    AND seri_modelo IN ('55', '65')");
			objSQL.AppendFormat("    AND fiou_site = '{0}'", Escapar_SQL(objFilialEspecifica.ID));
			// Filters on moty_tipo only when exactly one direction is requested.
			if (bGerarEntradas && !bGerarSaidas)
			{
				objSQL.Append("    AND moty_tipo = 'E'");
			}
			else if (!bGerarEntradas && bGerarSaidas)
			{
				objSQL.Append("    AND moty_tipo = 'S'");
			}

			// Only rows with this status value and a non-null document number are exported.
			objSQL.Append("    AND fiou_stat = '4' ");
			objSQL.Append("    AND NOT fiou_docu_numb IS NULL");
			dsNotas = objConexao.Carregar_DataSet(objSQL.ToString());
			i = 0;

			// Each header row is turned into a full document object; Pkey has to be set before
			// Carregar, which loads everything used below.
			foreach (DataRow drNota in dsNotas.Tables[0].Rows)
			{
				// The pre-increment makes the reported position 1-based, so the last document
				// reports Count of Count.
				OnMudanca_StatusEvent("Gerando Bloco C100 e Derivados - Notas Próprias", ++i,
					dsNotas.Tables[0].Rows.Count);

				clsNota_Fiscal_Propria oNP = new clsNota_Fiscal_Propria(null, objConexao);
				oNP.Pkey = drNota["fiou_pkey"].ToString();
				oNP.Carregar();

				#region Destinatário -> Registro_0150

				// Without the CNPJ option, a supplier recipient with code 12 gets "F12" and a
				// customer gets "C12". With the option, the code is only the digits of the CNPJ
				// (legal entity) or CPF (anyone else), so "12.345" would become "12345".
				string sCOD_PART = null;
				string sIdentificador = null;
				if (oNP.Destinatario.Eh_Fornecedor)
				{
					if (!bUsar_CNPJ_Cod_Participante)
					{
						sCOD_PART = string.Format("F{0}", oNP.Destinatario.Fornecedor.Codigo);
					}
					else
					{
						if (oNP.Destinatario.Fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Juridica)
						{
							sCOD_PART = Texto.Pegar_Numeros(oNP.Destinatario.Fornecedor.CNPJ);
						}
						else
						{
							sCOD_PART = Texto.Pegar_Numeros(oNP.Destinatario.Fornecedor.CPF);
						}
					}

					// Records which registry the recipient came from, so the 0150 name below is
					// read from the matching object.
					sIdentificador = "F";
				}
				else
				{
					if (!bUsar_CNPJ_Cod_Participante)
					{
						sCOD_PART = string.Format("C{0}", oNP.Destinatario.Cliente.Codigo);
					}
					else
					{
						if (oNP.Destinatario.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
						{
							sCOD_PART = Texto.Pegar_Numeros(oNP.Destinatario.Cliente.CNPJ);
						}
						else
						{
							sCOD_PART = Texto.Pegar_Numeros(oNP.Destinatario.Cliente.CPF);
						}
					}

					sIdentificador = "C";
				}

				// A participant is listed in 0150 only once per COD_PART. In CNPJ mode, a customer
				// and a supplier with the same document digits share one entry, and the first
				// document seen supplies its data.
				if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sCOD_PART))
				{
					Registro_0150 objRegistro_0150 = new Registro_0150();
					if (Texto.Pegar_Esquerda(sIdentificador, 1) == "C")
					{
						objRegistro_0150.COD_PART = sCOD_PART;
						objRegistro_0150.NOME = oNP.Destinatario.Cliente.Razao_Social;
					}
					else if (Texto.Pegar_Esquerda(sIdentificador, 1) == "F")
					{
						objRegistro_0150.COD_PART = sCOD_PART;
						objRegistro_0150.NOME = oNP.Destinatario.Fornecedor.Razao_Social;
					}

					objRegistro_0150.COD_PAIS = oNP.Destinatario.Endereco.Cidade.Pais.Codigo_BACEN;
					objRegistro_0150.CNPJ = oNP.Destinatario.CNPJ;
					objRegistro_0150.CPF = oNP.Destinatario.CPF;
					objRegistro_0150.IE = oNP.Destinatario.IE;
					objRegistro_0150.COD_MUN = oNP.Destinatario.Endereco.Cidade.Codigo_IBGE;
					objRegistro_0150.SUFRAMA = oNP.Destinatario.SUFRAMA;
					// The street is cut to its first 60 characters before being stored.
					objRegistro_0150.END_ = Texto.Pegar_Esquerda(oNP.Destinatario.Endereco.Logradouro, 60);
					objRegistro_0150.NUM = oNP.Destinatario.Endereco.Numero;
					objRegistro_0150.COMPL = oNP.Destinatario.Endereco.Complemento;
					objRegistro_0150.BAIRRO = oNP.Destinatario.Endereco.Bairro;
					objSped.Registro_0000.Registro_0001.Registros_0150.Add(objRegistro_0150);
				}

				#endregion

				#region C100 - Nota Fiscal (código 01), Nota Fiscal Avulsa (código 1B), Nota Fiscal de Produtor (código 04), Nota Fiscal Eletrônica (código 55)

				Registro_C100 objRegistro_C100 = new Registro_C100();
				// Any movement type other than Saida is reported as an entry.
				if (oNP.Tipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Saida)
				{
					objRegistro_C100.IND_OPER = EVRANO.SPED.Util.eIND_OPER.Saida;
				}
				else
				{
					objRegistro_C100.IND_OPER = EVRANO.SPED.Util.eIND_OPER.Entrada;
				}

				objRegistro_C100.IND_EMIT = EVRANO.SPED.Util.eIND_EMIT.Emissao_Propria;
				objRegistro_C100.COD_PART = sCOD_PART;
				objRegistro_C100.COD_MOD = Texto.Preencher_Zeros(oNP.Serie_Fiscal.Modelo.ID, 2);
				// Cancelled documents get the cancelled code; Impressa and every other situation
				// are reported as regular.
				if (oNP.Situacao == clsNota_Fiscal_Propria.eNota_Propria_Situacao.Impressa)
				{
					objRegistro_C100.COD_SIT = EVRANO.SPED.Util.eCOD_SIT.Document_Regular;
				}
				else if (oNP.Situacao == clsNota_Fiscal_Propria.eNota_Propria_Situacao.Cancelada)
				{
					objRegistro_C100.COD_SIT = EVRANO.SPED.Util.eCOD_SIT.Documento_Cancelado;
				}
				else
				{
					objRegistro_C100.COD_SIT = EVRANO.SPED.Util.eCOD_SIT.Document_Regular;
				}

				objRegistro_C100.SER = oNP.Serie_Fiscal.Serie;
				// Keeps only the digits of the document number before converting it to a 64-bit
				// integer.
				objRegistro_C100.NUM_DOC = Convert.ToInt64(Texto.Pegar_Numeros(oNP.Numero));
				objRegistro_C100.CHV_NFE = oNP.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
				objRegistro_C100.DT_DOC = oNP.Data_Emissao;
				// When no exit date is set, left at DateTime.MinValue, the emission date is used
				// in its place.
				if (oNP.Data_Saida != DateTime.MinValue)
					objRegistro_C100.DT_E_S = oNP.Data_Saida;
				else
					objRegistro_C100.DT_E_S = oNP.Data_Emissao;
				objRegistro_C100.VL_DOC = oNP.Total_Nota;
				objRegistro_C100.IND_PGTO = oNP.Pegar_Indicador_Forma_Pagamento();
				objRegistro_C100.VL_DESC = oNP.Total_Desconto;
				objRegistro_C100.VL_ABAT_NT = 0;
				objRegistro_C100.VL_MERC = oNP.Total_Produtos;
				// Maps the document's freight type onto the SPED indicator; any value not listed
				// falls back to Sem_Frete.
				if (oNP.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Emitente)
				{
					objRegistro_C100.IND_FRT = EVRANO.SPED.Util.eIND_FRT.Remetente;
				}
				else if (oNP.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Destinatario)
				{
					objRegistro_C100.IND_FRT = EVRANO.SPED.Util.eIND_FRT.Destinatario;
				}
				else if (oNP.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Terceiros)
				{
					objRegistro_C100.IND_FRT = EVRANO.SPED.Util.eIND_FRT.Terceiros;
				}
				else if (oNP.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Sem_Frete)
				{
					objRegistro_C100.IND_FRT = EVRANO.SPED.Util.eIND_FRT.Sem_Frete;
				}
				else
				{
					objRegistro_C100.IND_FRT = EVRANO.SPED.Util.eIND_FRT.Sem_Frete;
				}

				objRegistro_C100.VL_FRT = oNP.Total_Frete;
				objRegistro_C100.VL_SEG = oNP.Total_Seguro;
				objRegistro_C100.VL_OUT_DA = oNP.Total_Despesas_Acessorias;
				objRegistro_C100.VL_BC_ICMS = oNP.ICMS_Valor_Base;
				objRegistro_C100.VL_ICMS = oNP.ICMS_Valor;
				// Every loaded document adds its ICMS and IPI to the caller's totals whatever its
				// COD_SIT: exits add to debits, everything else adds to credits.
				if (oNP.Tipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Saida)
				{
					dDebitos_ICMS += oNP.ICMS_Valor;
					dDebitos_IPI += oNP.IPI_Valor;
				}
				else
				{
					dCreditos_ICMS += oNP.ICMS_Valor;
					dCreditos_IPI += oNP.IPI_Valor;
				}

				objRegistro_C100.VL_BC_ICMS_ST = oNP.ICMS_ST_Valor_Base;
				objRegistro_C100.VL_ICMS_ST = oNP.ICMS_ST_Valor;
				objRegistro_C100.VL_IPI = oNP.IPI_Valor;
				objRegistro_C100.VL_PIS = oNP.PIS_Valor;
				objRegistro_C100.VL_COFINS = oNP.COFINS_Valor;
				// The ST portions of PIS and COFINS are always written as zero.
				objRegistro_C100.VL_PIS_ST = 0;
				objRegistro_C100.VL_COFINS_ST = 0;
				bool bTemObservacao = false;

				// Observations are only built for model 55. A model 65 document therefore never
				// gets a C110, and because of the bTemObservacao check it also never gets C112 or
				// C113.
				if (oNP.Serie_Fiscal.Modelo.ID == "55")
				{
					// Joins the four observation texts with spaces; an empty result means no
					// observation records are written.
					string sObservacoes = CALTARIX.Std.Funcoes.Textos.CALTARIX_Concatenar_Com_Espaco(new string[]{oNP.Observacoes_infAdFisco,
						oNP.Observacoes_DIFAL, oNP.Observacoes_Lei_Transparencia, oNP.Observacoes});

					if (sObservacoes != string.Empty)
					{
						// The same code goes into the 0450 table entry and the C110 that
						// references it, which links the two. The 0450 text is trimmed and then
						// cut to 255 characters.
						string sCOD_OBS = string.Format("NP{0}", nItensObs.ToString());
						Registro_0450 objRegistro_0450 = new Registro_0450();
						objRegistro_0450.COD_INF = sCOD_OBS;
						objRegistro_0450.TXT = Texto.Pegar_Esquerda(sObservacoes.Trim(), 255);
						objSped.Registro_0000.Registro_0001.Registros_0450.Add(objRegistro_0450);
						nItensObs++;

						Registro_C110 objRegistro_C110 = new Registro_C110();
						objRegistro_C110.COD_INF = sCOD_OBS;
						objRegistro_C110.TXT_COMPL = string.Empty;
						objRegistro_C100.Registros_C110.Add(objRegistro_C110);
						bTemObservacao = true;
					}
				}

				// C112 and C113 are only produced when a C110 was created for this document;
				// otherwise referenced collection documents and referenced notes are left out.
				if (bTemObservacao)
				{
					foreach (clsDocumento_Arrecadacao_Referenciado item in oNP.Documentos_Arrecadacao_Referenciados)
					{
						Registro_C112 objRegistro_C112 = new Registro_C112();
						// A state collection document maps to RE; GNRE and any other model map to
						// GR_E.
						if (item.Titulo_Pagar.Documento_Arrecadacao_Modelo == clsTitulo_Pagar.eCOD_DA.Documento_Estadual_Arrecadacao) objRegistro_C112.COD_DA = Registro_C112.eCOD_DA.RE;
						else if (item.Titulo_Pagar.Documento_Arrecadacao_Modelo == clsTitulo_Pagar.eCOD_DA.GNRE) objRegistro_C112.COD_DA = Registro_C112.eCOD_DA.GR_E;
						else objRegistro_C112.COD_DA = Registro_C112.eCOD_DA.GR_E;
						// If reading the UF through this chain throws for any reason, the UF is
						// written as empty instead of stopping the export.
						try { objRegistro_C112.UF = item.Titulo_Pagar.Documento_Arrecadacao_UF.Sigla; } catch { objRegistro_C112.UF = string.Empty; }
						objRegistro_C112.NUM_DA = item.Titulo_Pagar.Documento_Arrecadacao_Numero;
						objRegistro_C112.COD_AUT = item.Titulo_Pagar.Documento_Arrecadacao_Codigo_Autenticacao_Bancaria;
						// The amount is emission value plus additions minus discounts; for example
						// 100 + 5 - 2 gives 103.
						objRegistro_C112.VL_DA = item.Titulo_Pagar.Valor_Emissao + item.Titulo_Pagar.Valor_Acrescimos - item.Titulo_Pagar.Valor_Descontos;
						objRegistro_C112.DT_VCTO = item.Titulo_Pagar.Vencimento_Atual;
						// An unpaid title, whose settlement date is still MinValue, reports its
						// current due date as the payment date.
						if (item.Titulo_Pagar.Data_Quitacao == DateTime.MinValue) objRegistro_C112.DT_PGTO = item.Titulo_Pagar.Vencimento_Atual; else objRegistro_C112.DT_PGTO = item.Titulo_Pagar.Data_Quitacao;
						objRegistro_C100.Registros_C112.Add(objRegistro_C112);
					}

					foreach (clsNota_Fiscal_Referenciada item in oNP.Notas_Fiscais_Referenciadas)
					{
						// References that point to neither an own note nor a third-party note are
						// skipped entirely.
						if ((item.Nota_Fiscal_Propria != null) || (item.Nota_Fiscal_Terceiros != null))
						{
							Registro_C113 objRegistro_C113 = new Registro_C113();
							sCOD_PART = string.Empty;

							// An own referenced note uses the same participant-code rules as
							// above, applied to its recipient, and takes its direction from its
							// own movement type.
							if (item.Nota_Fiscal_Propria != null)
							{
								if (item.Nota_Fiscal_Propria.Tipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Entrada)
								{
									objRegistro_C113.IND_OPER = EVRANO.SPED.Util.eIND_OPER.Entrada;
								}
								else
								{
									objRegistro_C113.IND_OPER = EVRANO.SPED.Util.eIND_OPER.Saida;
								}

								objRegistro_C113.IND_EMIT = EVRANO.SPED.Util.eIND_EMIT.Emissao_Propria;
								if (item.Nota_Fiscal_Propria.Destinatario.Eh_Fornecedor)
								{
									if (!bUsar_CNPJ_Cod_Participante)
										sCOD_PART = string.Format("F{0}", item.Nota_Fiscal_Propria.Destinatario.Fornecedor.Codigo);
									else if (item.Nota_Fiscal_Propria.Destinatario.Fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Juridica)
										sCOD_PART = Texto.Pegar_Numeros(item.Nota_Fiscal_Propria.Destinatario.Fornecedor.CNPJ);
									else
										sCOD_PART = Texto.Pegar_Numeros(item.Nota_Fiscal_Propria.Destinatario.Fornecedor.CPF);
								}
								else
								{
									if (!bUsar_CNPJ_Cod_Participante)
										sCOD_PART = string.Format("C{0}", item.Nota_Fiscal_Propria.Destinatario.Cliente.Codigo);
									else if (item.Nota_Fiscal_Propria.Destinatario.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
										sCOD_PART = Texto.Pegar_Numeros(item.Nota_Fiscal_Propria.Destinatario.Cliente.CNPJ);
									else
										sCOD_PART = Texto.Pegar_Numeros(item.Nota_Fiscal_Propria.Destinatario.Cliente.CPF);
								}

								objRegistro_C113.COD_PART = sCOD_PART;
								objRegistro_C113.COD_MOD = Texto.Preencher_Zeros(item.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.ID, 2);
								objRegistro_C113.SER = item.Nota_Fiscal_Propria.Serie_Fiscal.Serie;
								objRegistro_C113.SUB = string.Empty;
								// The referenced number is passed through Texto.Pegar_Direita with
								// 9, reduced to its digits, and converted to a 32-bit integer.
								objRegistro_C113.NUM_DOC =
									Convert.ToInt32(Texto.Pegar_Numeros(Texto.Pegar_Direita(item.Nota_Fiscal_Propria.Numero, 9)));
								objRegistro_C113.DT_DOC = item.Nota_Fiscal_Propria.Data_Emissao;
								// Uses the referenced note's electronic access key when one exists
								// and is not blank; otherwise it uses the key typed manually on
								// the reference.
								if ((item.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso != null) && (!string.IsNullOrWhiteSpace(item.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso)))
									objRegistro_C113.CHV_DOCe = item.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
								else
									objRegistro_C113.CHV_DOCe = item.Chave_Acesso_Manual;

								// This 0150 entry takes its address from Endereco_Comercial. A
								// missing Cidade or Pais leaves the country and municipality codes
								// empty instead of failing.
								if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sCOD_PART))
								{
									Registro_0150 objRegistro_0150 = new Registro_0150();
									if (item.Nota_Fiscal_Propria.Destinatario.Eh_Cliente)
									{
										objRegistro_0150.COD_PART = sCOD_PART;
										objRegistro_0150.NOME = item.Nota_Fiscal_Propria.Destinatario.Cliente.Razao_Social;
										if (item.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade != null)
										{
											if (item.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade.Pais != null)
											{
												objRegistro_0150.COD_PAIS =
													item.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
											}
											else
											{
												objRegistro_0150.COD_PAIS = string.Empty;
											}
										}
										else
										{
											objRegistro_0150.COD_PAIS = string.Empty;
										}

										objRegistro_0150.CNPJ = item.Nota_Fiscal_Propria.Destinatario.Cliente.CNPJ;
										objRegistro_0150.CPF = item.Nota_Fiscal_Propria.Destinatario.Cliente.CPF;
										objRegistro_0150.IE = item.Nota_Fiscal_Propria.Destinatario.Cliente.IE;
										if (item.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade != null)
										{
											objRegistro_0150.COD_MUN = item.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade.Codigo_IBGE;
										}
										else
										{
											objRegistro_0150.COD_MUN = string.Empty;
										}

										objRegistro_0150.SUFRAMA = item.Nota_Fiscal_Propria.Destinatario.Cliente.SUFRAMA;
										objRegistro_0150.END_ = item.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Logradouro;
										objRegistro_0150.NUM = item.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Numero;
										objRegistro_0150.COMPL = item.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Complemento;
										objRegistro_0150.BAIRRO = item.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Bairro;
									}
									else if (item.Nota_Fiscal_Propria.Destinatario.Eh_Fornecedor)
									{
										objRegistro_0150.COD_PART = sCOD_PART;
										objRegistro_0150.NOME = item.Nota_Fiscal_Propria.Destinatario.Fornecedor.Razao_Social;
										if (item.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade != null)
										{
											if (item.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade.Pais != null)
											{
												objRegistro_0150.COD_PAIS =
													item.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
											}
											else
											{
												objRegistro_0150.COD_PAIS = string.Empty;
											}
										}
										else
										{
											objRegistro_0150.COD_PAIS = string.Empty;
										}

										objRegistro_0150.CNPJ = item.Nota_Fiscal_Propria.Destinatario.Fornecedor.CNPJ;
										objRegistro_0150.CPF = item.Nota_Fiscal_Propria.Destinatario.Fornecedor.CPF;
										objRegistro_0150.IE = item.Nota_Fiscal_Propria.Destinatario.Fornecedor.IE;
										if (item.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade != null)
										{
											objRegistro_0150.COD_MUN = item.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade.Codigo_IBGE;
										}
										else
										{
											objRegistro_0150.COD_MUN = string.Empty;
										}

										objRegistro_0150.SUFRAMA = item.Nota_Fiscal_Propria.Destinatario.Fornecedor.SUFRAMA;
										objRegistro_0150.END_ = item.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Logradouro;
										objRegistro_0150.NUM = item.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Numero;
										objRegistro_0150.COMPL = item.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Complemento;
										objRegistro_0150.BAIRRO = item.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Bairro;
									}

									objSped.Registro_0000.Registro_0001.Registros_0150.Add(objRegistro_0150);
								}
							}
							else if (item.Nota_Fiscal_Terceiros != null)
							{
								// A third-party referenced note is always recorded as an entry
								// issued by a third party, and its participant is the note's
								// issuer rather than a recipient.
								objRegistro_C113.IND_OPER = EVRANO.SPED.Util.eIND_OPER.Entrada;
								objRegistro_C113.IND_EMIT = EVRANO.SPED.Util.eIND_EMIT.Emissao_Terceiro;
								if (item.Nota_Fiscal_Terceiros.Emitente.Eh_Fornecedor)
								{
									if (!bUsar_CNPJ_Cod_Participante)
										sCOD_PART = string.Format("F{0}", item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Codigo);
									else if (item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Juridica)
										sCOD_PART = Texto.Pegar_Numeros(item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CNPJ);
									else
										sCOD_PART = Texto.Pegar_Numeros(item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CPF);
								}
								else
								{
									if (!bUsar_CNPJ_Cod_Participante)
										sCOD_PART = string.Format("C{0}", item.Nota_Fiscal_Terceiros.Emitente.Cliente.Codigo);
									else if (item.Nota_Fiscal_Terceiros.Emitente.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
										sCOD_PART = Texto.Pegar_Numeros(item.Nota_Fiscal_Terceiros.Emitente.Cliente.CNPJ);
									else
										sCOD_PART = Texto.Pegar_Numeros(item.Nota_Fiscal_Terceiros.Emitente.Cliente.CPF);
								}

								objRegistro_C113.COD_PART = sCOD_PART;
								objRegistro_C113.COD_MOD = Texto.Preencher_Zeros(item.Nota_Fiscal_Terceiros.Modelo.ID, 2);
								objRegistro_C113.SER = item.Nota_Fiscal_Terceiros.Serie;
								objRegistro_C113.SUB = string.Empty;
								objRegistro_C113.NUM_DOC =
									Convert.ToInt32(Texto.Pegar_Numeros(Texto.Pegar_Direita(item.Nota_Fiscal_Terceiros.Numero, 9)));
								objRegistro_C113.DT_DOC = item.Nota_Fiscal_Terceiros.Data_Emissao;
								// Unlike the own-note branch, there is no manual key fallback
								// here: a missing or blank key leaves the field empty.
								if ((item.Nota_Fiscal_Terceiros.Chave_Acesso != null) && (!string.IsNullOrWhiteSpace(item.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso)))
									objRegistro_C113.CHV_DOCe = item.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
								else
									objRegistro_C113.CHV_DOCe = string.Empty;

								if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sCOD_PART))
								{
									Registro_0150 objRegistro_0150 = new Registro_0150();
									if (item.Nota_Fiscal_Terceiros.Emitente.Eh_Cliente)
									{
										objRegistro_0150.COD_PART = sCOD_PART;
										objRegistro_0150.NOME = item.Nota_Fiscal_Terceiros.Emitente.Cliente.Razao_Social;
										if (item.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade != null)
										{
											if (item.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.Pais != null)
											{
												objRegistro_0150.COD_PAIS =
													item.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
											}
											else
											{
												objRegistro_0150.COD_PAIS = string.Empty;
											}
										}
										else
										{
											objRegistro_0150.COD_PAIS = string.Empty;
										}

										objRegistro_0150.CNPJ = item.Nota_Fiscal_Terceiros.Emitente.Cliente.CNPJ;
										objRegistro_0150.CPF = item.Nota_Fiscal_Terceiros.Emitente.Cliente.CPF;
										objRegistro_0150.IE = item.Nota_Fiscal_Terceiros.Emitente.Cliente.IE;
										if (item.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade != null)
										{
											objRegistro_0150.COD_MUN = item.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.Codigo_IBGE;
										}
										else
										{
											objRegistro_0150.COD_MUN = string.Empty;
										}

										objRegistro_0150.SUFRAMA = item.Nota_Fiscal_Terceiros.Emitente.Cliente.SUFRAMA;
										objRegistro_0150.END_ = item.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Logradouro;
										objRegistro_0150.NUM = item.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Numero;
										objRegistro_0150.COMPL = item.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Complemento;
										objRegistro_0150.BAIRRO = item.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Bairro;
									}
									else if (item.Nota_Fiscal_Terceiros.Emitente.Eh_Fornecedor)
									{
										objRegistro_0150.COD_PART = sCOD_PART;
										objRegistro_0150.NOME = item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Razao_Social;
										if (item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade != null)
										{
											if (item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade.Pais != null)
											{
												objRegistro_0150.COD_PAIS =
													item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
											}
											else
											{
												objRegistro_0150.COD_PAIS = string.Empty;
											}
										}
										else
										{
											objRegistro_0150.COD_PAIS = string.Empty;
										}

										objRegistro_0150.CNPJ = item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CNPJ;
										objRegistro_0150.CPF = item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CPF;
										objRegistro_0150.IE = item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.IE;
										if (item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade != null)
										{
											objRegistro_0150.COD_MUN = item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade.Codigo_IBGE;
										}
										else
										{
											objRegistro_0150.COD_MUN = string.Empty;
										}

										objRegistro_0150.SUFRAMA = item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.SUFRAMA;
										objRegistro_0150.END_ = item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Logradouro;
										objRegistro_0150.NUM = item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Numero;
										objRegistro_0150.COMPL = item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Complemento;
										objRegistro_0150.BAIRRO = item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Bairro;
									}

									objSped.Registro_0000.Registro_0001.Registros_0150.Add(objRegistro_0150);
								}
							}

							// Reached by both branches, so each kept reference yields exactly one
							// C113.
							objRegistro_C100.Registros_C113.Add(objRegistro_C113);
						}
					}
				}
				#endregion

				objSQL = new StringBuilder();
				// Collapses the items into one row per combination of CST (origin and situation
				// concatenated), CFOP key and rate. VL_OPR adds quantity times unit price,
				// apportioned freight, accessory expenses and ICMS ST, then subtracts the
				// apportioned discount; for example 2 * 50 + 10 + 0 + 5 - 3 = 112.
				objSQL.Append("SELECT (fiot_prod_trib_situ_a + fiot_prod_trib_situ) AS CST, fiot_clas_fkey, fiot_tax1_rate,");
				objSQL.Append("    SUM((fiot_qty * fiot_unit_pric) + fiot_frete_rateado_valor + fiot_desp_acc_rateado_valor + fiot_icms_valor_subst_trib - fiot_desconto_rateado_valor) AS VL_OPR,");
				objSQL.Append("    SUM(fiot_icms_valor_base) AS ICMS_BC,");
				objSQL.Append("    SUM(fiot_icms_valor) AS ICMS_Valor,");
				objSQL.Append("    SUM(fiot_icms_valor_subst_trib) AS ICMS_ST_Valor,");
				objSQL.Append("    SUM(fiot_icms_valor_base_subst_trib) AS ICMS_ST_BC,");
				objSQL.Append("    0 AS ICMS_Reducao_Valor,");
				objSQL.Append("    SUM(fiot_ipi_valor) AS IPI_Valor ");
				objSQL.Append("FROM Fiscal_Document_Out_Item ");
				// The document key is escaped the same way as the branch ID in the header query.
				objSQL.AppendFormat("WHERE fiot_fiou_fkey = '{0}' ", Escapar_SQL(drNota["fiou_pkey"].ToString()));
				objSQL.Append("GROUP BY (fiot_prod_trib_situ_a + fiot_prod_trib_situ), fiot_clas_fkey, fiot_tax1_rate");
				DataSet dsNotaItens = objConexao.Carregar_DataSet(objSQL.ToString());

				#region C190 - Registro Analítico do Documento

				foreach (DataRow drItem in dsNotaItens.Tables[0].Rows)
				{
					Registro_C190 objRegistro_C190 = new Registro_C190();
					objRegistro_C190.CST_ICMS = drItem["CST"].ToString();
					// CFOP keeps only the digits of the item's class key.
					objRegistro_C190.CFOP = Texto.Pegar_Numeros(drItem["fiot_clas_fkey"].ToString());
					objRegistro_C190.ALIQ_ICMS = Convert.ToDouble(drItem["fiot_tax1_rate"]);
					objRegistro_C190.VL_OPR = Convert.ToDouble(drItem["VL_OPR"]);
					objRegistro_C190.VL_BC_ICMS = Convert.ToDouble(drItem["ICMS_BC"]);
					objRegistro_C190.VL_ICMS = Convert.ToDouble(drItem["ICMS_Valor"]);
					objRegistro_C190.VL_BC_ICMS_ST = Convert.ToDouble(drItem["ICMS_ST_BC"]);
					objRegistro_C190.VL_ICMS_ST = Convert.ToDouble(drItem["ICMS_ST_Valor"]);
					// VL_RED_BC is filled only when the ICMS base is below the operation value and
					// the CST ends in 20 or 70. For example, VL_OPR 112 with base 80 and CST 020
					// gives 32; every other case gives 0.
					if (Convert.ToDouble(drItem["ICMS_BC"]) < Convert.ToDouble(drItem["VL_OPR"]))
					{
						if ((Texto.Pegar_Direita(drItem["CST"].ToString(), 2) == "20") ||
						    (Texto.Pegar_Direita(drItem["CST"].ToString(), 2) == "70"))
						{
							objRegistro_C190.VL_RED_BC = Convert.ToDouble(drItem["VL_OPR"]) - Convert.ToDouble(drItem["ICMS_BC"]);
						}
						else objRegistro_C190.VL_RED_BC = 0;
					}
					else
					{
						objRegistro_C190.VL_RED_BC = 0;
					}

					objRegistro_C190.VL_IPI = Convert.ToDouble(drItem["IPI_Valor"]);
					// No observation is linked to the analytic rows.
					objRegistro_C190.COD_OBS = string.Empty;

					objRegistro_C100.Registros_C190.Add(objRegistro_C190);
				}
				#endregion

				// The C100 is appended only after all of its children are attached.
				objSped.Registro_0000.Registro_C001.Registros_C100.Add(objRegistro_C100);
			}

			//Carregar CF-e SAT
			objSQL = new StringBuilder();
			// This second query ignores bGerarEntradas, bGerarSaidas and bApenasVendas: it always
			// selects model 59 sales with exit movement types, using the same date, branch, status
			// and number filters.
			objSQL.Append("SELECT fiou_pkey ");
			objSQL.Append("FROM Fiscal_Document_Out ");
			objSQL.Append("INNER JOIN Moviment_Type ON fiou_moty_fkey = moty_pkey ");
			objSQL.Append("INNER JOIN Fiscal_Series ON fiou_seri = seri_pkey ");
			objSQL.AppendFormat("WHERE fiou_date BETWEEN '{0}' AND '{1}' ",
				dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
			objSQL.Append("    AND moty_venda = 1 ");
			objSQL.Append("    AND seri_modelo IN ('59')");
			objSQL.AppendFormat("    AND fiou_site = '{0}'", Escapar_SQL(objFilialEspecifica.ID));
			objSQL.Append("    AND moty_tipo = 'S'");
			objSQL.Append("    AND fiou_stat = '4' ");
			objSQL.Append("    AND NOT fiou_docu_numb IS NULL");
			dsNotas = objConexao.Carregar_DataSet(objSQL.ToString());
			// Resets the counter so progress for this pass starts again at 1.
			i = 0;

			foreach (DataRow drNota in dsNotas.Tables[0].Rows)
			{
				OnMudanca_StatusEvent("Gerando Bloco C800 e Derivados - CF-e SAT", ++i,
					dsNotas.Tables[0].Rows.Count);

				clsNota_Fiscal_Propria oNP = new clsNota_Fiscal_Propria(null, objConexao);
				oNP.Pkey = drNota["fiou_pkey"].ToString();
				oNP.Carregar();

				#region C800 - Cupom Fiscal Eletrônico – SAT (CF-e-SAT)

				Registro_C800 objRegistro_C800 = new Registro_C800();
				// Each cupom is reported as a regular document whatever its loaded situation, and
				// no 0150 participant is registered for it.
				objRegistro_C800.COD_MOD = "59";
				objRegistro_C800.COD_SIT = EVRANO.SPED.Util.eCOD_SIT.Document_Regular;
				objRegistro_C800.NUM_CFE = Convert.ToInt64(Texto.Pegar_Numeros(oNP.Numero));
				objRegistro_C800.DT_DOC = oNP.Data_Emissao;
				objRegistro_C800.VL_CFE = oNP.Total_Nota;
				objRegistro_C800.VL_PIS = oNP.PIS_Valor;
				objRegistro_C800.VL_COFINS = oNP.COFINS_Valor;
				// A non-blank CPF is used only if Documentos.Eh_CPF_Valido accepts it; when it is
				// rejected, the field stays empty and the CNPJ is not tried. The CNPJ is used only
				// when the CPF is blank.
				if (!string.IsNullOrWhiteSpace(oNP.Destinatario.CPF))
					if (Documentos.Eh_CPF_Valido(oNP.Destinatario.CPF))
						objRegistro_C800.CNPJ_CPF = oNP.Destinatario.CPF;
					else
						objRegistro_C800.CNPJ_CPF = string.Empty;
				else if (!string.IsNullOrWhiteSpace(oNP.Destinatario.CNPJ))
					objRegistro_C800.CNPJ_CPF = oNP.Destinatario.CNPJ;
				else
					objRegistro_C800.CNPJ_CPF = string.Empty;
				objRegistro_C800.NR_SAT = oNP.Nota_Fiscal_Eletronica.Numero_Serie_Equipamento_SAT;
				objRegistro_C800.CHV_CFE = oNP.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
				objRegistro_C800.VL_DESC = oNP.Total_Desconto;
				objRegistro_C800.VL_MERC = oNP.Total_Produtos;
				objRegistro_C800.VL_OUT_DA = oNP.Total_Despesas_Acessorias;
				objRegistro_C800.VL_ICMS = oNP.ICMS_Valor;
				// Cupons add their ICMS to debits only; no IPI is accumulated in this pass.
				dDebitos_ICMS += oNP.ICMS_Valor;
				objRegistro_C800.VL_PIS_ST = 0;
				objRegistro_C800.VL_COFINS_ST = 0;

				objSQL = new StringBuilder();
				// Same grouping and VL_OPR formula as the C190 query, but without the ST and IPI
				// sums that C850 does not use.
				objSQL.Append("SELECT (fiot_prod_trib_situ_a + fiot_prod_trib_situ) AS CST, fiot_clas_fkey, fiot_tax1_rate,");
				objSQL.Append("    SUM((fiot_qty * fiot_unit_pric) + fiot_frete_rateado_valor + fiot_desp_acc_rateado_valor + fiot_icms_valor_subst_trib - fiot_desconto_rateado_valor) AS VL_OPR,");
				objSQL.Append("    SUM(fiot_icms_valor_base) AS ICMS_BC,");
				objSQL.Append("    SUM(fiot_icms_valor) AS ICMS_Valor,");
				objSQL.Append("    0 AS ICMS_Reducao_Valor ");
				objSQL.Append("FROM Fiscal_Document_Out_Item ");
				objSQL.AppendFormat("WHERE fiot_fiou_fkey = '{0}' ", Escapar_SQL(drNota["fiou_pkey"].ToString()));
				objSQL.Append("GROUP BY (fiot_prod_trib_situ_a + fiot_prod_trib_situ), fiot_clas_fkey, fiot_tax1_rate");
				DataSet dsNotaItens = objConexao.Carregar_DataSet(objSQL.ToString());

				#region C850 - Registro Analítico do CF-e-SAT

				foreach (DataRow drItem in dsNotaItens.Tables[0].Rows)
				{
					Registro_C850 objRegistro_C850 = new Registro_C850();
					objRegistro_C850.CST_ICMS = drItem["CST"].ToString();
					objRegistro_C850.CFOP = Texto.Pegar_Numeros(drItem["fiot_clas_fkey"].ToString());
					objRegistro_C850.ALIQ_ICMS = Convert.ToDouble(drItem["fiot_tax1_rate"]);
					objRegistro_C850.VL_OPR = Convert.ToDouble(drItem["VL_OPR"]);
					objRegistro_C850.VL_BC_ICMS = Convert.ToDouble(drItem["ICMS_BC"]);
					objRegistro_C850.VL_ICMS = Convert.ToDouble(drItem["ICMS_Valor"]);
					// No observation is linked to these analytic rows.
					objRegistro_C850.COD_OBS = string.Empty;

					objRegistro_C800.Registros_C850.Add(objRegistro_C850);
				}
				#endregion

				// The C800 is appended only after its C850 rows are attached.
				objSped.Registro_0000.Registro_C001.Registros_C800.Add(objRegistro_C800);

				#endregion
			}
		}
	}
}
