/*
 * Reads, parses and stores import-cost lines for an own-issued invoice and links them to the
 * invoice's items before costs are recalculated, all through stored procedures.
 * Interpretar_Arquivo turns semicolon-separated text into Linha objects. Importar replaces the
 * invoice's stored lines with those objects and asks the database to link them automatically.
 * Ligar and Desligar_Todas adjust the links, and Recalcular applies the costs and logs an event.
 * Carregar and Carregar_Itens_Livres read the state back. Every database step runs through
 * _Executar, which returns errors instead of throwing, so null means success, and every write
 * first passes _Conferir_Nota.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using CALTARIX.Exceptions;
using static BriveVan.Global.GlobalUtil;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using BriveVan.Global;

namespace BriveVan.Negocios._Especifico.RALNEREL
{
	public static class Custo_Importacao
	{
		/// <summary>
		/// Minimum field count for a file line, since Interpretar_Arquivo reads indices 0 to 11.
		/// Extra fields beyond these are ignored.
		/// </summary>
		private const int cntColunas = 12;

		/// <summary>
		/// lstLinhas is always a new non-null list, even when an error is returned, so callers can
		/// bind it without a null check.
		/// </summary>
		public static Exception Carregar(BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria objNota, out List<Custo_Importacao.Linha> lstLinhas)
		{
			lstLinhas = new List<Linha>();

			if (objNota == null || !objNota.Carregado)
				return new MensagemInformativa_Exception("A nota fiscal não está carregada.");

			//Stored Procedure 'sp_Negocios_RALNEREL_Custo_Importacao_Carregar'

			List<Custo_Importacao.Linha> lstCarga = lstLinhas;

			// A lambda cannot use an out parameter, so it fills lstCarga, which refers to the same
			// list object as lstLinhas.
			return _Executar(false,
				objConexao =>
				{
					CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_Negocios_RALNEREL_Custo_Importacao_Carregar");

					objSP.Adicionar_Parametro("@fiou_id", SqlDbType.Int, objNota.Cabecalho.Nota_Fiscal.ID, false);

					objConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.rsIndepedente);

					// The first result set is the invoice itself, and an empty set means the
					// invoice no longer exists. The cost lines come in the second set.
					if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
						return new MensagemInformativa_Exception("A nota não foi localizada. Ela pode ter sido excluída por outro usuário.");

					// Columns for the linked item are DBNull when a line has no link and become
					// null. Item_Codigo and Item_Pkey become empty strings through
					// DBNull.ToString(), which makes Ligada false.
					foreach (DataRow objRow in objSP.Retorno_DataSet.Tables[1].Rows)
						lstCarga.Add(new Custo_Importacao.Linha
						{
							ID = Convert.ToInt32(objRow["ID"]),
							Fabricante = objRow["Fabricante"].ToString(),
							Fatura = objRow["Fatura"].ToString(),
							Quantidade = Convert.ToDecimal(objRow["Quantidade"]),
							Part_Number = objRow["Part_Number"].ToString(),
							Descricao = objRow["Descricao"].ToString(),
							FOB = Convert.ToDecimal(objRow["FOB"]),
							Agente_Carga = Convert.ToDecimal(objRow["Agente_Carga"]),
							Armazenagem = Convert.ToDecimal(objRow["Armazenagem"]),
							GRH = Convert.ToDecimal(objRow["GRH"]),
							Siscoserv = Convert.ToDecimal(objRow["Siscoserv"]),
							Desembaraco = Convert.ToDecimal(objRow["Desembaraco"]),
							Total_Geral = Convert.ToDecimal(objRow["Total_Geral"]),

							Item = (objRow["Item"] == DBNull.Value ? null : (int?)Convert.ToInt32(objRow["Item"])),
							Item_Codigo = objRow["Item_Codigo"].ToString(),
							Item_Quantidade = (objRow["Item_Quantidade"] == DBNull.Value ? null : (decimal?)Convert.ToDecimal(objRow["Item_Quantidade"])),
							Item_Pkey = objRow["Item_Pkey"].ToString(),
							Custo_Novo = (objRow["Custo_Novo"] == DBNull.Value ? null : (decimal?)Convert.ToDecimal(objRow["Custo_Novo"])),
							Custo_Atual = (objRow["Custo_Atual"] == DBNull.Value ? null : (decimal?)Convert.ToDecimal(objRow["Custo_Atual"])),
							Sem_Kardex = Convert.ToBoolean(objRow["Sem_Kardex"])
						});

					return null;
				});
		}

		/// <summary>
		/// This procedure returns a single result set and, unlike Carregar, has no existence check,
		/// so a missing invoice just yields an empty list.
		/// </summary>
		public static Exception Carregar_Itens_Livres(BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria objNota, out List<Custo_Importacao.Item_Livre> lstItens)
		{
			lstItens = new List<Item_Livre>();

			if (objNota == null || !objNota.Carregado)
				return new MensagemInformativa_Exception("A nota fiscal não está carregada.");

			//Stored Procedure 'sp_Negocios_RALNEREL_Custo_Importacao_Itens_Livres'

			List<Custo_Importacao.Item_Livre> lstCarga = lstItens;

			return _Executar(false,
				objConexao =>
				{
					CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_Negocios_RALNEREL_Custo_Importacao_Itens_Livres");

					objSP.Adicionar_Parametro("@fiou_id", SqlDbType.Int, objNota.Cabecalho.Nota_Fiscal.ID, false);

					objConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.rsIndepedente);

					foreach (DataRow objRow in objSP.Retorno_DataSet.Tables[0].Rows)
						lstCarga.Add(new Custo_Importacao.Item_Livre
						{
							Item = Convert.ToInt32(objRow["Item"]),
							Codigo = objRow["Codigo"].ToString(),
							Descricao = objRow["Descricao"].ToString(),
							Quantidade = Convert.ToDecimal(objRow["Quantidade"]),
							Unitario = Convert.ToDecimal(objRow["Unitario"]),
							Total = Convert.ToDecimal(objRow["Total"]),
							Item_Pkey = objRow["Item_Pkey"].ToString()
						});

					return null;
				});
		}

		/// <summary>
		/// Every data line is checked and all problems are collected rather than stopping at the
		/// first one. lstLinhas can hold valid lines even when an error is returned.
		/// </summary>
		public static Exception Interpretar_Arquivo(IList<string> lstConteudo, out List<Custo_Importacao.Linha> lstLinhas)
		{
			lstLinhas = new List<Linha>();

			if (lstConteudo == null || lstConteudo.Count < 2)
				return new MensagemInformativa_Exception("O arquivo está vazio. A primeira linha é o cabeçalho e as linhas de custo vêm em seguida.");

			List<string> lstProblemas = new List<string>();

			// A primeira linha é o cabeçalho do arquivo
			for (int iPosicao = 1; iPosicao < lstConteudo.Count; iPosicao++)
			{
				if (string.IsNullOrWhiteSpace(lstConteudo[iPosicao]))
					continue;

				List<string> lstCampos = _Separar(lstConteudo[iPosicao]);

				// Short lines are rejected only when column 3, the Part Number, is filled in, and
				// are otherwise skipped silently. For example, 5 fields with a part number at line
				// index 6 give "Linha 7: tem 5 coluna(s), e o arquivo precisa de 12."
				if (lstCampos.Count < cntColunas)
				{
					if (lstCampos.Count > 3 && lstCampos[3].Trim() != string.Empty)
						lstProblemas.Add(string.Format("Linha {0}: tem {1} coluna(s), e o arquivo precisa de {2}.", iPosicao + 1, lstCampos.Count, cntColunas));

					continue;
				}

				// Sem Part Number não tem o que ligar no item
				if (lstCampos[3].Trim() == string.Empty)
					continue;

				int iLinha = iPosicao + 1;
				string sProblema = string.Empty;

				// Only the first bad number on a line is recorded. A bad cell still yields 0, so
				// the object initializer completes and the line is discarded below.
				Func<int, string, decimal> fnNumero = delegate(int iColuna, string sNome)
				{
					decimal dValor;
					if (!_Numero(lstCampos[iColuna], out dValor) && sProblema == string.Empty)
						sProblema = string.Format("Linha {0}: o valor \"{1}\" da coluna {2} não é um número.", iLinha, lstCampos[iColuna].Trim(), sNome);

					return dValor;
				};

				// Only Fatura and Part_Number are cut to 120 characters, and the other text fields
				// keep their full length.
				Linha objLinha = new Linha
				{
					Fabricante = lstCampos[0].Trim(),
					Fatura = _Limitar(lstCampos[1].Trim(), 120),
					Quantidade = fnNumero(2, "Quantidade"),
					Part_Number = _Limitar(lstCampos[3].Trim(), 120),
					Descricao = lstCampos[4].Trim(),
					FOB = fnNumero(5, "FOB"),
					Agente_Carga = fnNumero(6, "Agente de Carga"),
					Armazenagem = fnNumero(7, "Armazenagem"),
					GRH = fnNumero(8, "GRH"),
					Siscoserv = fnNumero(9, "Siscoserv"),
					Desembaraco = fnNumero(10, "Desembaraço"),
					Total_Geral = fnNumero(11, "Total Geral")
				};

				// A line with any unreadable number is left out and its problem is kept, so the
				// whole file fails below.
				if (sProblema != string.Empty)
					lstProblemas.Add(sProblema);
				else
					lstLinhas.Add(objLinha);
			}

			// Any problem rejects the whole file. At most 20 problems are listed, so 23 problems
			// show 20 entries plus "e mais 3 problema(s)."
			if (lstProblemas.Count > 0)
				return new MensagemInformativa_Exception("O arquivo não pôde ser lido:" + Environment.NewLine + Environment.NewLine + "- " + string.Join(Environment.NewLine + "- ", lstProblemas.Take(20)) + (lstProblemas.Count > 20 ? Environment.NewLine + string.Format("- e mais {0} problema(s).", lstProblemas.Count - 20) : string.Empty));

			// Reached when every data line was blank or had no part number.
			if (lstLinhas.Count == 0)
				return new MensagemInformativa_Exception("O arquivo não tem nenhuma linha de custo com part number.");

			return null;
		}

		/// <summary>
		/// Deleting, inserting and auto-linking all share one transaction, so a failure anywhere
		/// leaves the previously stored lines untouched. Deleting first makes a re-import replace
		/// the lines instead of adding to them, and auto-linking runs last so it sees the new rows.
		/// </summary>
		public static Exception Importar(BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria objNota, List<Custo_Importacao.Linha> lstLinhas, out int iLigadas, out int iSem_Item)
		{
			iLigadas = 0;
			iSem_Item = 0;

			Exception objProblema = _Conferir_Nota(objNota);

			if (objProblema != null)
				return objProblema;

			if (lstLinhas == null || lstLinhas.Count == 0)
				return new MensagemInformativa_Exception("O arquivo não tem nenhuma linha de custo.");

			// These locals receive the counts inside the lambda and are copied to the out
			// parameters afterwards. They stay 0 if the work fails before the auto-link result is
			// read.
			int iLigou = 0;
			int iSobrou = 0;

			//Stored Procedure 'sp_Negocios_RALNEREL_Custo_Importacao_Linhas_Excluir'
			//Stored Procedure 'sp_Negocios_RALNEREL_Custo_Importacao_Linha_Inserir'
			//Stored Procedure 'sp_Negocios_RALNEREL_Custo_Importacao_Ligar_Automatico'

			objProblema = _Executar(true,
				objConexao =>
				{
					int iNota = objNota.Cabecalho.Nota_Fiscal.ID;

					CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_Negocios_RALNEREL_Custo_Importacao_Linhas_Excluir");

					objSP.Adicionar_Parametro("@fiou_id", SqlDbType.Int, iNota, false);

					// Called without a return type because no result set is read from the delete.
					objConexao.Carregar_Stored_Procedure(objSP);

					foreach (Custo_Importacao.Linha objLinha in lstLinhas)
					{
						objSP = new CALTARIX.Stored_Procedure("sp_Negocios_RALNEREL_Custo_Importacao_Linha_Inserir");

						objSP.Adicionar_Parametro("@fiou_id", SqlDbType.Int, iNota, false);
						objSP.Adicionar_Parametro("@Fabricante", SqlDbType.VarChar, objLinha.Fabricante, false);
						objSP.Adicionar_Parametro("@Fatura", SqlDbType.VarChar, objLinha.Fatura, false);
						objSP.Adicionar_Parametro("@Quantidade", SqlDbType.Decimal, objLinha.Quantidade, false);
						objSP.Adicionar_Parametro("@Part_Number", SqlDbType.VarChar, objLinha.Part_Number, false);
						objSP.Adicionar_Parametro("@Descricao", SqlDbType.VarChar, objLinha.Descricao, false);
						objSP.Adicionar_Parametro("@FOB", SqlDbType.Decimal, objLinha.FOB, false);
						objSP.Adicionar_Parametro("@Agente_Carga", SqlDbType.Decimal, objLinha.Agente_Carga, false);
						objSP.Adicionar_Parametro("@Armazenagem", SqlDbType.Decimal, objLinha.Armazenagem, false);
						objSP.Adicionar_Parametro("@GRH", SqlDbType.Decimal, objLinha.GRH, false);
						objSP.Adicionar_Parametro("@Siscoserv", SqlDbType.Decimal, objLinha.Siscoserv, false);
						objSP.Adicionar_Parametro("@Desembaraco", SqlDbType.Decimal, objLinha.Desembaraco, false);
						objSP.Adicionar_Parametro("@Total_Geral", SqlDbType.Decimal, objLinha.Total_Geral, false);

						objConexao.Carregar_Stored_Procedure(objSP);
					}

					objSP = new CALTARIX.Stored_Procedure("sp_Negocios_RALNEREL_Custo_Importacao_Ligar_Automatico");

					objSP.Adicionar_Parametro("@fiou_id", SqlDbType.Int, iNota, false);

					objConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.rsIndepedente);

					// The auto-link procedure returns one row with the linked count and the count
					// of lines left without an item.
					iLigou = Convert.ToInt32(objSP.Retorno_DataSet.Tables[0].Rows[0]["Ligadas"]);
					iSobrou = Convert.ToInt32(objSP.Retorno_DataSet.Tables[0].Rows[0]["Sem_Item"]);

					return null;
				});

			iLigadas = iLigou;
			iSem_Item = iSobrou;

			return objProblema;
		}

		/// <summary>
		/// A blank or whitespace item key is sent as NULL, the same value Desligar_Todas passes for
		/// the item.
		/// </summary>
		public static Exception Ligar(BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria objNota, int iLinha_ID, string sItem_Pkey)
		{
			Exception objProblema = _Conferir_Nota(objNota);

			if (objProblema != null)
				return objProblema;

			return _Gravar_Ligacao(objNota, iLinha_ID, string.IsNullOrWhiteSpace(sItem_Pkey) ? null : sItem_Pkey.Trim());
		}

		/// <summary>
		/// Passes NULL for both the line and the item, the only call that omits the line ID.
		/// </summary>
		public static Exception Desligar_Todas(BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria objNota)
		{
			Exception objProblema = _Conferir_Nota(objNota);

			if (objProblema != null)
				return objProblema;

			return _Gravar_Ligacao(objNota, null, null);
		}

		/// <summary>
		/// The procedure reports rule violations as text in a Problema column rather than as a SQL
		/// error. Non-empty text becomes an informative exception, which also makes _Executar roll
		/// back.
		/// </summary>
		private static Exception _Gravar_Ligacao(BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria objNota, int? iLinha_ID, string sItem_Pkey)
		{
			//Stored Procedure 'sp_Negocios_RALNEREL_Custo_Importacao_Ligar'

			return _Executar(true,
				objConexao =>
				{
					CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_Negocios_RALNEREL_Custo_Importacao_Ligar");

					objSP.Adicionar_Parametro("@fiou_id", SqlDbType.Int, objNota.Cabecalho.Nota_Fiscal.ID, false);
					objSP.Adicionar_Parametro("@merc_imp_id", SqlDbType.Int, iLinha_ID.HasValue ? (object)iLinha_ID.Value : DBNull.Value, false);
					objSP.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, sItem_Pkey == null ? (object)DBNull.Value : sItem_Pkey, false);

					objConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.rsIndepedente);

					string sProblema = objSP.Retorno_DataSet.Tables[0].Rows[0]["Problema"].ToString().Trim();

					return sProblema == string.Empty ? null : new MensagemInformativa_Exception(sProblema);
				});
		}

		/// <summary>
		/// The recalculation, the detail list and the event log share one transaction, so if
		/// logging the event throws, the new costs are rolled back too. iItens is the number of
		/// rows in the second result set.
		/// </summary>
		public static Exception Recalcular(BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria objNota, string sFonte, out int iItens)
		{
			iItens = 0;

			Exception objProblema = _Conferir_Nota(objNota);

			if (objProblema != null)
				return objProblema;

			int iContados = 0;

			//Stored Procedure 'sp_Negocios_RALNEREL_Custo_Importacao_Recalcular'

			objProblema = _Executar(true,
				objConexao =>
				{
					CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_Negocios_RALNEREL_Custo_Importacao_Recalcular");

					objSP.Adicionar_Parametro("@fiou_id", SqlDbType.Int, objNota.Cabecalho.Nota_Fiscal.ID, false);

					objConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.rsIndepedente);

					// A non-empty Problema aborts before any detail is read, and the transaction
					// is rolled back.
					string sProblema = objSP.Retorno_DataSet.Tables[0].Rows[0]["Problema"].ToString().Trim();

					if (sProblema != string.Empty)
						return new MensagemInformativa_Exception(sProblema);

					List<string> lstDetalhes = new List<string>();

					foreach (DataRow objRow in objSP.Retorno_DataSet.Tables[1].Rows)
					{
						// A missing previous cost is shown as "sem custo", so a row reads like
						// "Item 3 ABC: sem custo -> " followed by the new cost with four decimals.
						string sAnterior = objRow["Custo_Anterior"] == DBNull.Value ? "sem custo" : Convert.ToDecimal(objRow["Custo_Anterior"]).ToString("N4");

						lstDetalhes.Add(string.Format("Item {0} {1}: {2} -> {3:N4}", objRow["Item"], objRow["Codigo"].ToString().Trim(), sAnterior, Convert.ToDecimal(objRow["Custo_Novo"])));
					}

					iContados = lstDetalhes.Count;

					// The invoice number may be null and is logged as an empty string in that
					// case.
					string sNota = objNota.Cabecalho.Nota_Fiscal.Numero?.Trim() ?? string.Empty;

					GlobalUtil.Seguranca.Registrar_Evento(objConexao, eEventos.RALNEREL_Custo_Importacao_Recalculado, sFonte,
						sNota,
						objNota.Cabecalho.Nota_Fiscal.Pkey?.Trim() ?? string.Empty,
						string.Format("Custo de importação de {0} item(ns) da nota {1} recalculado pelo arquivo do despacho", iContados, sNota),
						(List<clsRestricoes_Item>)null,
						new KeyValuePair<string, string>("Nota", sNota),
						new KeyValuePair<string, string>("Formula", "Custo unitário = total geral da linha do arquivo / quantidade do item"),
						new KeyValuePair<string, string>("Custos", string.Join(" | ", lstDetalhes)));

					return null;
				});

			iItens = iContados;

			return objProblema;
		}

		/// <summary>
		/// Checks run in this order: not loaded, opened read-only, then cancelled. The first
		/// failing check wins.
		/// </summary>
		private static Exception _Conferir_Nota(BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria objNota)
		{
			if (objNota == null || !objNota.Carregado)
				return new MensagemInformativa_Exception("A nota fiscal não está carregada.");

			if (objNota.Somente_Consulta)
				return new MensagemInformativa_Exception("A nota foi aberta só para consulta.");

			if (objNota.Cabecalho.Nota_Fiscal.Situacao == clsNota_Fiscal_Propria.eNota_Propria_Situacao.Cancelada)
				return new MensagemInformativa_Exception("A nota está cancelada.");

			return null;
		}

		/// <summary>
		/// Splits on semicolons outside quotes and drops the quote characters themselves. A doubled
		/// quote inside a quoted field becomes one quote, so a;"b;c";"d""e" gives a, b;c and d"e.
		/// Fields are not trimmed, a trailing semicolon adds an empty last field, and an empty line
		/// yields one empty field.
		/// </summary>
		private static List<string> _Separar(string sLinha)
		{
			List<string> lstCampos = new List<string>();

			StringBuilder sbCampo = new StringBuilder();
			bool bAspas = false;

			for (int iPosicao = 0; iPosicao < sLinha.Length; iPosicao++)
			{
				char cCaracter = sLinha[iPosicao];

				if (cCaracter == '"')
				{
					// Aspas duplas dentro do campo entre aspas é uma aspa normal (RFC 4180)
					if (bAspas && iPosicao + 1 < sLinha.Length && sLinha[iPosicao + 1] == '"')
					{
						sbCampo.Append('"');
						iPosicao++;
					}
					else
					{
						bAspas = !bAspas;
					}

					continue;
				}

				if (cCaracter == ';' && !bAspas)
				{
					lstCampos.Add(sbCampo.ToString());
					sbCampo.Clear();

					continue;
				}

				sbCampo.Append(cCaracter);
			}

			lstCampos.Add(sbCampo.ToString());

			return lstCampos;
		}

		/// <summary>
		/// Accepts both Brazilian and US separators after removing "R$", spaces and non-breaking
		/// spaces. Traces: "1.234,56" → 1234.56, "1,234.56" → 1234.56, "12,5" → 12.5, "1.234.567" →
		/// 1234567. A single dot stays a decimal point, so "1.234" is 1.234.
		/// </summary>
		private static bool _Numero(string sTexto, out decimal dValor)
		{
			dValor = 0;

			string sLimpo = (sTexto ?? string.Empty).Replace("R$", string.Empty).Replace(" ", string.Empty).Replace("\u00A0", string.Empty).Trim();

			if (sLimpo == string.Empty)
				return true; // Célula em branco vale zero

			int iVirgula = sLimpo.LastIndexOf(',');
			int iPonto = sLimpo.LastIndexOf('.');

			if (iVirgula >= 0 && iPonto >= 0)
				// O que vem por último é o separador dos centavos; o outro, dos milhares
				sLimpo = iVirgula > iPonto ? sLimpo.Replace(".", string.Empty).Replace(',', '.') : sLimpo.Replace(",", string.Empty);
			else if (iVirgula >= 0)
				sLimpo = sLimpo.Replace(',', '.');
			else if (iPonto >= 0 && sLimpo.IndexOf('.') != iPonto)
				// Mais de um ponto: todos são separadores de milhar (1.234.567)
				sLimpo = sLimpo.Replace(".", string.Empty);

			// Invariant culture is used because separators were already normalized to a dot.
			// AllowExponent also accepts forms like "1E3". On failure dValor is 0 and false is
			// returned.
			return decimal.TryParse(sLimpo, System.Globalization.NumberStyles.Number | System.Globalization.NumberStyles.AllowExponent, System.Globalization.CultureInfo.InvariantCulture, out dValor);
		}

		/// <summary>
		/// Callers pass already trimmed, non-null text, and the length is counted in UTF-16
		/// characters.
		/// </summary>
		private static string _Limitar(string sTexto, int iTamanho)
		{
			return sTexto.Length > iTamanho ? sTexto.Substring(0, iTamanho) : sTexto;
		}

		/// <summary>
		/// Each call opens its own connection. A returned exception rolls the transaction back and
		/// null commits it, while a thrown exception is caught and returned, never rethrown. With
		/// bTransacao false, as in the read-only loads, no transaction is opened. The connection is
		/// closed in every case.
		/// </summary>
		private static Exception _Executar(bool bTransacao, Func<CALTARIX.ConexaoSqlClient, Exception> fnExecutar)
		{
			CALTARIX.ConexaoSqlClient objConexao = null;
			int iAbertas = 0;

			try
			{
				objConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
				// Captured before Transacao_Begin so that a rollback returns exactly to the depth
				// seen on entry.
				iAbertas = objConexao.Contador_Transacoes;

				if (bTransacao)
					objConexao.Transacao_Begin();

				Exception objErro = fnExecutar(objConexao);

				if (bTransacao)
				{
					if (objErro == null)
						objConexao.Transacao_Commit(false);
					else
						_Desfazer(objConexao, iAbertas);
				}

				return objErro;
			}
			catch (Exception eErro)
			{
				// A rollback is attempted only while the connection is still open, since an
				// exception from the constructor leaves objConexao null.
				if (bTransacao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
					_Desfazer(objConexao, iAbertas);

				return eErro;
			}
			finally
			{
				if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
					objConexao.Fechar();
			}
		}

		/// <summary>
		/// Rolls back one level at a time until the counter drops back to the entry level. Errors
		/// are swallowed so that a failed rollback does not replace the original error that
		/// _Executar returns.
		/// </summary>
		private static void _Desfazer(CALTARIX.ConexaoSqlClient objConexao, int iNivel_Entrada)
		{
			try
			{
				while (objConexao.Contador_Transacoes > iNivel_Entrada)
					objConexao.Transacao_Rollback();
			}
			catch
			{
			}
		}

		/// <summary>
		/// One cost line from the file or the database. The setters are internal, so only this
		/// assembly fills them. Lines from Interpretar_Arquivo keep ID 0 and empty item fields,
		/// while only Carregar fills ID and the linked-item values.
		/// </summary>
		public class Linha
		{
			public int ID
			{
				get;
				internal set;
			}

			public string Fabricante
			{
				get;
				internal set;
			} = string.Empty;

			public string Fatura
			{
				get;
				internal set;
			} = string.Empty;

			public decimal Quantidade
			{
				get;
				internal set;
			}

			public string Part_Number
			{
				get;
				internal set;
			} = string.Empty;

			public string Descricao
			{
				get;
				internal set;
			} = string.Empty;

			public decimal FOB
			{
				get;
				internal set;
			}

			public decimal Agente_Carga
			{
				get;
				internal set;
			}

			public decimal Armazenagem
			{
				get;
				internal set;
			}

			public decimal GRH
			{
				get;
				internal set;
			}

			public decimal Siscoserv
			{
				get;
				internal set;
			}

			public decimal Desembaraco
			{
				get;
				internal set;
			}

			public decimal Total_Geral
			{
				get;
				internal set;
			}

			public int? Item
			{
				get;
				internal set;
			}

			public string Item_Codigo
			{
				get;
				internal set;
			} = string.Empty;

			public decimal? Item_Quantidade
			{
				get;
				internal set;
			}

			public string Item_Pkey
			{
				get;
				internal set;
			} = string.Empty;

			public decimal? Custo_Novo
			{
				get;
				internal set;
			}

			public decimal? Custo_Atual
			{
				get;
				internal set;
			}

			public bool Sem_Kardex
			{
				get;
				internal set;
			}

			/// <summary>
			/// True when a linked item key is present, and false for parsed lines and for database
			/// rows whose key was DBNull.
			/// </summary>
			public bool Ligada
			{
				get { return this.Item_Pkey != string.Empty; }
			}
		}

		/// <summary>
		/// One invoice item row as returned by the items procedure, filled only by
		/// Carregar_Itens_Livres.
		/// </summary>
		public class Item_Livre
		{
			public int Item
			{
				get;
				internal set;
			}

			public string Codigo
			{
				get;
				internal set;
			} = string.Empty;

			public string Descricao
			{
				get;
				internal set;
			} = string.Empty;

			public decimal Quantidade
			{
				get;
				internal set;
			}

			public decimal Unitario
			{
				get;
				internal set;
			}

			public decimal Total
			{
				get;
				internal set;
			}

			public string Item_Pkey
			{
				get;
				internal set;
			} = string.Empty;
		}
	}
}
