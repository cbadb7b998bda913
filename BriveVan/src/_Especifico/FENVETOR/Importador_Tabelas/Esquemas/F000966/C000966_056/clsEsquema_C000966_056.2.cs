/*
 * Turns each priced row of the factory price sheet into bed items of two kinds. Processar walks
 * the used range row by row, takes the first numeric cell as the cost and collects the text cells
 * in column order: the first text is the label, the second is the detail. A
 * single-bed-with-reserve row yields one line per model listed in the detail, and all of those
 * lines share a description built from the upper mattress size converted to centimetres. A loose
 * reserve row yields one RESERVA line. Unknown labels, missing measures or model lists, and a
 * sheet with no priced rows all throw.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_056
{
	//==========================================================================================
	public class clsEsquema_C000966_056 : IEsquema
	{
		//--- Codigo do esquema, p/ cada código tem classe ---
		public const string cntCodigo = "000966_056";

		//--- Planilha da origem onde estão os preços ---
		private const string cntPlanilha_Origem = "PreçosFabrica";

		//--- Produtos gerados: o tipo do produto e a linha que o item gerado recebe ---
		private const string cntTipo_Cama = "CAMA";
		private const string cntNome_Reserva = "RESERVA";
		private const string cntLinha_Produto = "QUARTOS";
		private const string cntUnidade = "UN";

		//--- Descrição da cama reserva nas camas COMPLETA C/ CAMA RESERVA ---
		private const string cntReserva = "RESERVA 188X88 OU 188X78 C/ ALTURA MÁXIMA DE 14CM";

		//==========================================================================================
		public string Codigo
		{
			get { return cntCodigo; }
		}

		//==========================================================================================
		public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
		{
			List<clsLinha_Destino> listLinhas = new List<clsLinha_Destino>();

			Worksheet objPlanilha = Pegar_Planilha(objOrigem);
			CellRange objIntervalo = objPlanilha.GetUsedRange();

			for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
			{
				List<string> listTextos = new List<string>();
				// Reset for each row; only the first number in the row is kept.
				double? nCusto = null;

				for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
				{
					Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

					//--- O preço de fábrica é a primeira célula que traz número ---
					if (objCelula.Value.IsNumeric == true && nCusto == null)
					{
						// Later numeric cells fall into the else branch and, not being text, are
						// ignored there too, so they never enter listTextos.
						nCusto = objCelula.Value.NumericValue;
					}
					else if (objCelula.Value.IsText == true)
					{
						// Text is kept in column order, so listTextos[0] is the leftmost label and
						// listTextos[1] the next text cell.
						listTextos.Add(System.Text.RegularExpressions.Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim());
					}
				}

				//--- Linha sem preço não é item de venda ---
				if (nCusto == null)
				{
					continue;
				}

				if (listTextos.Count == 0)
				{
					// A priced row must carry at least one text cell; the row number shown is the
					// index plus one.
					throw new Exception(string.Format("A linha {0} da origem tem preço mas não tem rótulo.", iLinha + 1));
				}

				string sChave = System.Text.RegularExpressions.Regex.Replace(Normalizar(listTextos[0]), @"\s+", " ").Trim();
				// Empty when the row has only one text cell, which makes Pegar_Superior throw for
				// a reserve row before listTextos[1] is read below.
				string sDetalhe = listTextos.Count > 1 ? System.Text.RegularExpressions.Regex.Replace(Normalizar(listTextos[1]), @"\s+", " ").Trim() : string.Empty;

				// Anchored at both ends, so after normalization the whole first text must be
				// exactly this label.
				if (myRegex_Com_Reserva.IsMatch(sChave) == true)
				{
					//--- A mesma descrição vale para cada modelo da lista ---
					string sDescricao_Cama = "COMPLETA C/ CAMA RESERVA, COLCHÃO SUPERIOR " + Pegar_Superior(sDetalhe, iLinha) + " E " + cntReserva;

					// The original detail is passed, not the normalized one, so model names keep
					// their accents and are only upper-cased.
					foreach (string sModelo in Pegar_Modelos(listTextos[1], iLinha))
					{
						listLinhas.Add(Montar_Linha(objContexto, sModelo, sDescricao_Cama, nCusto));
					}
				}
				else if (myRegex_Avulsa.IsMatch(sChave) == true)
				{
					//--- A reserva avulsa é o item "RESERVA" no tipo CAMA ---
					string sOriginal = System.Text.RegularExpressions.Regex.Replace(Pegar_Original(listTextos[0], "AVULSA"), @"\s*/\s*", "/").ToUpper();
					// E.g. "Cama reserva avulsa 188x88 / 188x78" keeps the original text after
					// AVULSA, closes the spaces around the slash and upper-cases it, giving
					// AVULSA, 188X88/188X78; with nothing after the word the result is just
					// AVULSA.
					string sDescricao_Avulsa = (sOriginal.Length > 0) ? "AVULSA, " + sOriginal : "AVULSA";

					listLinhas.Add(Montar_Linha(objContexto, cntNome_Reserva, sDescricao_Avulsa, nCusto));
				}
				else
				{
					throw new Exception(string.Format("O rótulo \"{0}\" da linha {1} da origem não é conhecido pelo esquema {2}.", listTextos[0], iLinha + 1, cntCodigo));
				}
			}

			if (listLinhas.Count == 0)
			{
				throw new Exception("Nenhuma cama com preço foi encontrada na planilha de origem.");
			}

			return listLinhas;
		}

		//==========================================================================================
		private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
		{
			//--- Procura exata e, se o nome tiver acento diferente, por uma contendo FABRICA ---
			foreach (Worksheet objPlanilha in objOrigem.Worksheets)
			{
				if (string.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase) == true)
				{
					return objPlanilha;
				}
			}

			foreach (Worksheet objPlanilha in objOrigem.Worksheets)
			{
				if (Normalizar(objPlanilha.Name).Contains("FABRICA") == true)
				{
					return objPlanilha;
				}
			}

			throw new Exception(string.Format("A planilha \"{0}\" não foi encontrada no arquivo de origem.", cntPlanilha_Origem));
		}

		//==========================================================================================
		//--- Pega o texto original que vem depois da palavra-chave ---
		private static string Pegar_Original(string sTexto, string sPalavra)
		{
			// The word is found in the normalized text but cut from the original, which works only
			// because Normalizar keeps one char for each char; sPalavra must already be upper case
			// and accent-free.
			int iPosicao = Normalizar(sTexto).IndexOf(sPalavra, StringComparison.Ordinal);

			return (iPosicao < 0) ? string.Empty : sTexto.Substring(iPosicao + sPalavra.Length).Trim();
		}

		//==========================================================================================
		private static string Pegar_Superior(string sDetalhe, int iLinha)
		{
			// Runs on the normalized detail, so COLCHÃO SUPERIOR in the sheet matches the
			// accent-free pattern.
			System.Text.RegularExpressions.Match mySuperior = myRegex_Superior.Match(sDetalhe);

			if (mySuperior.Success == false)
			{
				throw new Exception(string.Format("A medida do colchão superior não foi encontrada na linha {0} da origem.", iLinha + 1));
			}

			//--- A medida vem em metros e é escrita em centímetros ---
			return myRegex_Metros.Replace(mySuperior.Groups["medida"].Value, delegate(System.Text.RegularExpressions.Match myMetro)
			{
				// E.g. a medida of 1,88 X 0,88 becomes 188X88; any text in the medida outside such
				// a pair is left unchanged.
				return Converter_Centimetro(myMetro.Groups["l"].Value) + "X" + Converter_Centimetro(myMetro.Groups["p"].Value);
			}).Trim();
		}

		//==========================================================================================
		//--- Os modelos vêm separados por barra ---
		private static List<string> Pegar_Modelos(string sDetalhe_Original, int iLinha)
		{
			// Whitespace is collapsed before normalizing, so sNormal and sDetalhe have the same
			// length and a match index in one is valid in the other.
			string sDetalhe = System.Text.RegularExpressions.Regex.Replace(sDetalhe_Original, @"\s+", " ").Trim();
			string sNormal = Normalizar(sDetalhe);
			System.Text.RegularExpressions.Match myLista = myRegex_Lista_Grupo.Match(sNormal);

			if (myLista.Success == false)
			{
				// Fallback when there is no GRUPO n: the list is everything after the last colon.
				myLista = myRegex_Lista_Dois_Pontos.Match(sNormal);
			}

			if (myLista.Success == false)
			{
				throw new Exception(string.Format("A lista de modelos não foi encontrada na linha {0} da origem.", iLinha + 1));
			}

			// E.g. "... GRUPO 2 Alfa / Beta /" gives ALFA and BETA; empty pieces are dropped, so a
			// list made only of slashes yields no models and the row adds nothing.
			string sLista = sDetalhe.Substring(myLista.Groups["lista"].Index).ToUpper();
			List<string> listModelos = new List<string>();

			foreach (string sModelo in sLista.Split('/'))
			{
				if (sModelo.Trim().Length > 0)
				{
					listModelos.Add(sModelo.Trim());
				}
			}

			return listModelos;
		}

		//==========================================================================================
		private static clsLinha_Destino Montar_Linha(clsEsquema_Contexto objContexto, string sNome, string sDescricao, double? nCusto)
		{
			// Every item, reserve or not, has type CAMA, and the name also serves as the supplier
			// reference.
			clsLinha_Destino objLinha = new clsLinha_Destino();

			objLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
			objLinha.Fornecedor = objContexto.Nome_Fornecedor;
			objLinha.Tipo_Produto = cntTipo_Cama;
			objLinha.Nome_Produto = sNome;
			objLinha.Referencia_Fornecedor = sNome;
			objLinha.Descricao_Acabamento = sDescricao;
			objLinha.Linha_Produto = cntLinha_Produto;
			objLinha.Unidade = cntUnidade;
			objLinha.Custo = nCusto;

			return objLinha;
		}

		//==========================================================================================
		private static string Converter_Centimetro(string sValor)
		{
			// Accepts a comma or a dot as the decimal mark and parses with the invariant culture,
			// so the machine's locale does not change the result.
			double nValor = double.Parse(sValor.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);

			//--- Arredonda ANTES de virar texto p/ não sair 199.99999 ---
			double nCentimetro = Math.Round(nValor * 100);

			// Rounding to a whole number means that, e.g., 0,88 prints as 88 with no decimals.
			return nCentimetro.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		//==========================================================================================
		//--- Remove acento e coloca em caixa alta, p/ comparar sem se preocupar com a grafia que veio ---
		private static string Normalizar(string sTexto)
		{
			if (string.IsNullOrEmpty(sTexto) == true)
			{
				return string.Empty;
			}

			//--- Um char a um, sem decompor expansão de acento: se o FormD gerasse mais de um char, ---
			//--- as posições deste texto normalizado não batem mais com as do texto original      ---
			StringBuilder objTexto = new StringBuilder();

			foreach (char cCaracter in sTexto)
			{
				// Only the first char of the decomposition is kept, e.g. Ã gives A, so "Colchão"
				// becomes COLCHAO with the same seven chars.
				string sEquivalente = cCaracter.ToString().Normalize(NormalizationForm.FormD);
				objTexto.Append((sEquivalente.Length > 0) ? sEquivalente[0] : cCaracter);
			}

			return objTexto.ToString().ToUpper();
		}

		//--- Rótulos e detalhes das linhas de preço, comparados já normalizados ---
		private static readonly System.Text.RegularExpressions.Regex myRegex_Com_Reserva = new System.Text.RegularExpressions.Regex(@"^CAMA DE SOLTEIRO COM CAMA RESERVA$");
		/// <summary>
		/// The word boundary after AVULSA lets measures or other text follow it, and Pegar_Original
		/// then reads that text.
		/// </summary>
		private static readonly System.Text.RegularExpressions.Regex myRegex_Avulsa = new System.Text.RegularExpressions.Regex(@"^CAMA RESERVA AVULSA\b");
		/// <summary>
		/// The lazy medida stops at the first MODELOS, e.g. COLCHAO SUPERIOR 1,88 X 0,88 MODELOS
		/// ... captures 1,88 X 0,88.
		/// </summary>
		private static readonly System.Text.RegularExpressions.Regex myRegex_Superior = new System.Text.RegularExpressions.Regex(@"COLCHAO SUPERIOR\s+(?<medida>.+?)\s+MODELOS\b");
		/// <summary>
		/// Takes the list after GRUPO and its number up to the end of the text, and only when no
		/// colon follows.
		/// </summary>
		private static readonly System.Text.RegularExpressions.Regex myRegex_Lista_Grupo = new System.Text.RegularExpressions.Regex(@"GRUPO\s+\d+\s+(?<lista>[^:]+)$");
		private static readonly System.Text.RegularExpressions.Regex myRegex_Lista_Dois_Pontos = new System.Text.RegularExpressions.Regex(@":\s*(?<lista>[^:]+)$");
		/// <summary>
		/// Both sides need a decimal separator, so a size already in centimetres, such as 188X88,
		/// is left as it is.
		/// </summary>
		private static readonly System.Text.RegularExpressions.Regex myRegex_Metros = new System.Text.RegularExpressions.Regex(@"(?<l>\d+[.,]\d+)\s*X\s*(?<p>\d+[.,]\d+)");
	}
}
