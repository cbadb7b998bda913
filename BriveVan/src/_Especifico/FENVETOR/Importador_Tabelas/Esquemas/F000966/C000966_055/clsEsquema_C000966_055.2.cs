/*
 * Reads the factory price sheet as blocks of consecutive non-empty rows and turns every
 * mattress-size price in each block into a bed item. Processar splits the used range into blocks
 * at fully empty rows and hands each block to Processar_Bloco. That method scans cells row by row,
 * left to right, noting which structure or CAMA TURCA label it has seen and collecting size/price
 * pairs from cells that start with COLCH. After a block is scanned, each pair becomes one
 * destination line carrying the name and finish text in force at the end of that block. The run
 * fails if no block yields a price.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_055
{
	//==========================================================================================
	public class clsEsquema_C000966_055 : IEsquema
	{
		//--- Codigo do esquema, p/ cada código tem classe ---
		public const string cntCodigo = "000966_055";

		//--- Planilha da origem onde estão os preços ---
		private const string cntPlanilha_Origem = "PreçosFabrica";

		//--- Produtos gerados: o tipo do produto e a linha que o item gerado recebe ---
		private const string cntTipo_Cama = "CAMA";
		/// <summary>
		/// Used two ways: as the product name for the numbered structures, and as the finish text
		/// of a CAMA TURCA block, so the two kinds of block swap which field carries the label.
		/// </summary>
		private const string cntNome_Estruturas = "TURCA";
		private const string cntLinha_Produto = "QUARTOS";
		private const string cntUnidade = "UN";

		//--- Descrição das estruturas, pela chave normalizada do título da estrutura ---
		private static readonly Dictionary<string, string> myEstruturas = new Dictionary<string, string>
		{
			{ "ESTRUTURA 1 - ABERTA MADEIRA OU LACA", "ESTR 1 - ABERTA, MADEIRA/LACA" },
			{ "ESTRUTURA 2 - FECHADA EM MADEIRA OU LACA", "ESTR 2 - FECHADA, MADEIRA/LACA" },
			{ "ESTRUTURA 3 - FECHADA ESTOFADA", "ESTR 3 - FECHADA, ESTOFADA" },
			{ "ESTRUTURA 4 - COM PES DE MADEIRA OU LACA / ESTOFADA", "ESTR 4 - C/ PÉS LACA/MADEIRA, ESTOFADA" },
			{ "ESTRUTURA 5 - ESTOFADA FLUTUANTE", "ESTR 5 - FLUTUANTE, ESTOFADA" },
			{ "ESTRUTURA 6 - COM PES INOX / ESTOFADA", "ESTR 6 - C/ PÉS INOX, ESTOFADA" },
			{ "ESTRUTURA 7 - MADEIRA MACICA / ESTOFADA", "ESTR 7 - C/ PÉS MADEIRA MACIÇA, ESTOFADA" },
			{ "ESTRUTURA 8 - EM ACO CARBONO / ESTOFADA", "ESTR 8 - BASE CARBONO, ESTOFADA" }
		};

		//--- "ESTRUTURA 1 - ABERTA MADEIRA OU LACA ..." e "CAMA TURCA "NOME" ..." ---
		private static readonly System.Text.RegularExpressions.Regex myRegex_Estrutura = new System.Text.RegularExpressions.Regex(@"^ESTRUTURA\s+\d+\s*-");
		/// <summary>
		/// Matched against the raw cell text with IgnoreCase, not the normalized key; the name must
		/// sit between one or more quote or apostrophe marks, e.g. CAMA TURCA "ALFA" gives ALFA,
		/// and anything after the closing mark is ignored.
		/// </summary>
		private static readonly System.Text.RegularExpressions.Regex myRegex_Turca = new System.Text.RegularExpressions.Regex(@"^CAMA\s+TURCA\s+[""']+(?<nome>[^""']+)[""']+", System.Text.RegularExpressions.RegexOptions.IgnoreCase);

		//--- Tamanhos do colchão procurados nos rótulos dos preços ---
		private static readonly string[] myTamanhos = new string[] { "SOLTEIRO", "CASAL", "QUEEN", "KING" };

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
			// Row and column bounds for every scan below come from this used range, so cells
			// outside it are never read.
			CellRange objIntervalo = objPlanilha.GetUsedRange();

			//--- Cada bloco de linhas não vazias é uma estrutura (ou CAMA TURCA) com os preços de colchão ---
			int iLinha = objIntervalo.TopRowIndex;

			// Example: with rows 2 to 4 filled, row 5 empty and rows 6 to 7 filled, the loop hands
			// blocks 2..4 and 6..7 to Processar_Bloco and skips row 5.
			while (iLinha <= objIntervalo.BottomRowIndex)
			{
				if (Linha_Vazia(objPlanilha, objIntervalo, iLinha) == true)
				{
					iLinha++;
					continue;
				}

				int iFim = iLinha;

				// Grows the block while the next row has any non-empty cell; the bound check comes
				// first, so Linha_Vazia is never asked about a row past the used range.
				while (iFim + 1 <= objIntervalo.BottomRowIndex && Linha_Vazia(objPlanilha, objIntervalo, iFim + 1) == false)
				{
					iFim++;
				}

				// All blocks append to the same list, so output order follows the sheet from top
				// to bottom.
				Processar_Bloco(objPlanilha, objIntervalo, iLinha, iFim, objContexto, listLinhas);

				iLinha = iFim + 1;
			}

			if (listLinhas.Count == 0)
			{
				throw new Exception("Nenhuma estrutura ou cama turca com preço foi encontrada na planilha de origem.");
			}

			return listLinhas;
		}

		//==========================================================================================
		//--- Varre as células do bloco: o texto diz qual estrutura/turca está em uso agora ---
		private static void Processar_Bloco(Worksheet objPlanilha, CellRange objIntervalo, int iInicio, int iFim, clsEsquema_Contexto objContexto, List<clsLinha_Destino> listLinhas)
		{
			List<clsPreco> listPrecos = new List<clsPreco>();
			// Both start null for each block, so a structure named in one block never carries into
			// the next; they are overwritten every time a label cell matches.
			string sTurca_Nome = null;
			string sEstrutura = null;

			for (int iLinha = iInicio; iLinha <= iFim; iLinha++)
			{
				for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
				{
					string sTexto = Pegar_Texto(objPlanilha, iLinha, iColuna);

					if (sTexto.Length == 0)
					{
						continue;
					}

					// The key is accent-free, upper case and single-spaced, the same form as the
					// myEstruturas keys, e.g. "Estrutura 7 - Madeira Maciça / Estofada" becomes
					// ESTRUTURA 7 - MADEIRA MACICA / ESTOFADA.
					string sChave = System.Text.RegularExpressions.Regex.Replace(Normalizar(sTexto), @"\s+", " ").Trim();

					// Any cell shaped like ESTRUTURA n - must be in the table; an unlisted one
					// stops the import instead of being skipped.
					if (myRegex_Estrutura.IsMatch(sChave) == true)
					{
						if (myEstruturas.ContainsKey(sChave) == false)
						{
							throw new Exception(string.Format("A estrutura \"{0}\" (linha {1} da origem) não está na tabela do esquema {2}.", sTexto, iLinha + 1, cntCodigo));
						}

						sTurca_Nome = cntNome_Estruturas;
						sEstrutura = myEstruturas[sChave];
						continue;
					}

					// Tried only when the cell is not a structure label.
					System.Text.RegularExpressions.Match myTurca = myRegex_Turca.Match(sTexto);

					if (myTurca.Success == true)
					{
						sTurca_Nome = System.Text.RegularExpressions.Regex.Replace(myTurca.Groups["nome"].Value, @"\s+", " ").Trim().ToUpper();
						sEstrutura = cntNome_Estruturas;
						continue;
					}

					//--- O preço fica à direita do rótulo do tamanho do colchão ---
					if (sChave.StartsWith("COLCH") == true)
					{
						// Either lookup can return null; a COLCH label with no recognised size or
						// no number to its right is dropped without error.
						string sTamanho = Pegar_Tamanho(sChave);
						double? nCusto = Pegar_Numero_Direita(objPlanilha, objIntervalo, iLinha, iColuna);

						if (sTamanho != null && nCusto != null)
						{
							listPrecos.Add(new clsPreco(sTamanho, nCusto.Value));
						}
					}
				}
			}

			// A block with labels but no prices, such as a title or header block, adds nothing and
			// raises no error.
			if (listPrecos.Count == 0)
			{
				return;
			}

			if (sTurca_Nome == null)
			{
				// Row numbers in the message are the zero-based indices plus one, matching the
				// sheet's own numbering.
				throw new Exception(string.Format("O bloco das linhas {0} a {1} da origem tem preço mas não tem estrutura nem CAMA TURCA \"NOME\".", iInicio + 1, iFim + 1));
			}

			// Lines are emitted only after the whole block is scanned, so each price gets the last
			// structure or turca label seen in the block, even when that label sits below the
			// prices.
			foreach (clsPreco objPreco in listPrecos)
			{
				clsLinha_Destino objLinha = new clsLinha_Destino();

				objLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
				objLinha.Fornecedor = objContexto.Nome_Fornecedor;
				objLinha.Tipo_Produto = cntTipo_Cama;
				objLinha.Nome_Produto = sTurca_Nome;
				objLinha.Referencia_Fornecedor = sTurca_Nome;
				// E.g. a structure 3 block with a QUEEN price gives ESTR 3 - FECHADA, ESTOFADA,
				// QUEEN under the name TURCA.
				objLinha.Descricao_Acabamento = sEstrutura + ", " + objPreco.Tamanho;
				objLinha.Linha_Produto = cntLinha_Produto;
				objLinha.Unidade = cntUnidade;
				objLinha.Custo = objPreco.Custo;

				listLinhas.Add(objLinha);
			}
		}

		//==========================================================================================
		//--- O tamanho como palavra inteira na chave já normalizada ---
		private static string Pegar_Tamanho(string sChave)
		{
			// Sizes are tried in array order and the first whole-word hit wins; the word
			// boundaries stop a size from matching inside a longer word.
			foreach (string sTamanho in myTamanhos)
			{
				if (System.Text.RegularExpressions.Regex.IsMatch(sChave, @"\b" + sTamanho + @"\b") == true)
				{
					return sTamanho;
				}
			}

			return null;
		}

		//==========================================================================================
		//--- O preço do colchão é a primeira célula à direita com valor numérico ---
		private static double? Pegar_Numero_Direita(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna)
		{
			// Scans to the right edge of the used range, passing over text and empty cells, so the
			// price need not sit in the next column; returns null when nothing numeric follows.
			for (int iC = iColuna + 1; iC <= objIntervalo.RightColumnIndex; iC++)
			{
				Cell objCelula = objPlanilha.Cells[iLinha, iC];

				//--- Checa o valor, não o texto da célula ---
				if (objCelula.Value.IsNumeric == true)
				{
					return objCelula.Value.NumericValue;
				}
			}

			return null;
		}

		//==========================================================================================
		private static bool Linha_Vazia(Worksheet objPlanilha, CellRange objIntervalo, int iLinha)
		{
			for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
			{
				// Any non-empty value counts, numbers included, so a row that holds only a price
				// still belongs to a block.
				if (objPlanilha.Cells[iLinha, iColuna].Value.IsEmpty == false)
				{
					return false;
				}
			}

			return true;
		}

		//==========================================================================================
		private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
		{
			Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

			// Numeric and other non-text cells read as "", which Processar_Bloco treats as nothing
			// to inspect; inner whitespace runs collapse to one space.
			if (objCelula.Value.IsEmpty == true || objCelula.Value.IsText == false)
			{
				return string.Empty;
			}

			return System.Text.RegularExpressions.Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
		}

		//==========================================================================================
		//--- Mesma busca do esquema 000966_054: aba exata e, se não houver, a que contém FABRICA sem acento ---
		private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
		{
			foreach (Worksheet objPlanilha in objOrigem.Worksheets)
			{
				// The trimmed name is compared case-insensitively first; the normalized FABRICA
				// search runs only if no sheet matches exactly, and the first sheet found there
				// wins.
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
		private static string Normalizar(string sTexto)
		{
			if (string.IsNullOrEmpty(sTexto) == true)
			{
				return string.Empty;
			}

			// E.g. "Maciça": FormD splits ç into c plus a combining mark, the mark is dropped, and
			// the result is MACICA.
			string sSemAcento = sTexto.Normalize(NormalizationForm.FormD);
			StringBuilder objTexto = new StringBuilder();

			foreach (char cCaracter in sSemAcento)
			{
				if (System.Globalization.CharUnicodeInfo.GetUnicodeCategory(cCaracter) != System.Globalization.UnicodeCategory.NonSpacingMark)
				{
					objTexto.Append(cCaracter);
				}
			}

			return objTexto.ToString().Normalize(NormalizationForm.FormC).ToUpper();
		}

		//==========================================================================================
		private class clsPreco
		{
			/// <summary>
			/// Holds one size/price pair until the block ends and its structure label is settled.
			/// </summary>
			public clsPreco(string sTamanho, double nCusto)
			{
				this.Tamanho = sTamanho;
				this.Custo = nCusto;
			}

			public string Tamanho { get; private set; }
			public double Custo { get; private set; }
		}
	}
}
