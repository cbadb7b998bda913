/*
 * Turns one price sheet of a workbook into destination rows, one for each combination of size,
 * finish column and numeric cost. Processar first picks the sheet. It then finds the single
 * MEDIDAS header row, whose non-empty cells to the right name the finish columns, and reads the
 * product name from the top row of the used range. Each later row's measures cell is split on '/'
 * and parsed into sizes in centimetres, and each size is paired with every finish whose cell on
 * that row holds a number. A missing sheet, header, finish column or product name throws, as does
 * a priced finish label that has no translation, and this stops the whole import.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_049
	{
	public class clsEsquema_C000966_049 : Esquemas.IEsquema
		{
		/// <summary>
		/// Returned by Codigo and quoted in the error message for an untranslated finish.
		/// </summary>
		public const string cntCodigo = "000966_049";

		private const string cntPlanilha_Origem = "PreçosFabrica";
		private const string cntRotulo_Medidas = "MEDIDAS";
		private const string cntTipo_Produto = "MESA JANTAR";
		private const string cntLinha_Produto = "FENVETOR";
		private const string cntUnidade = "UN";
		/// <summary>
		/// Height in centimetres used when a measures cell gives only width and depth.
		/// </summary>
		private const double cntAltura_Padrao = 75;
		private const string cntDetalhes = ", DETALHES EM MADEIRA, LACA OU LÂMINA";

		/// <summary>
		/// Keys are labels after whitespace collapsing and Normalizar, so a sheet label 'Lâmina 1'
		/// matches 'LAMINA 1'. A priced label that is absent here makes Montar_Descricao throw.
		/// </summary>
		private static readonly Dictionary<string, string> myAcabamentos = new Dictionary<string, string>()
			{
				{ "LACA / CRISTAL COMUM", "BASE AÇO CARBONO LAQUEADO, TAMPO LACA CRISTAL COMUM" },
				{ "LACA / CRISTAL CLEAR", "BASE AÇO CARBONO LAQUEADO, TAMPO LACA CRISTAL CLEAR" },
				{ "LAMINA 1", "BASE AÇO CARBONO LAQUEADO, TAMPO LÂMINA 1" },
				{ "LAMINA 2", "BASE AÇO CARBONO LAQUEADO, TAMPO LÂMINA 2" }
			};

		/// <summary>
		/// Reads 'width x depth [x height] [m|mts] rest'. Numbers may use ',' or '.', the height
		/// may follow with or without an 'x', and the remainder becomes the observation. For '1,60
		/// x 0,90 m' the width is 1,60, the depth is 0,90, there is no height and the observation
		/// is empty.
		/// </summary>
		private static readonly Regex myRegex_Medida = new Regex(
			@"^(?<largura>\d+(?:[.,]\d+)?)\s*[Xx]\s*(?<profundidade>\d+(?:[.,]\d+)?)(?:\s*[Xx]?\s*(?<altura>\d+(?:[.,]\d+)?))?\s*(?:mts|m)?\b\s*(?<observacao>.*)$");

		private class clsCabecalho
			{
			public int Linha { get; set; }
			public int Coluna_Medidas { get; set; }
			/// <summary>
			/// Created in the constructor, so it is never null, and Pegar_Cabecalho only returns a
			/// header with at least one entry in it.
			/// </summary>
			public List<clsAcabamento> Acabamentos { get; private set; }


			public clsCabecalho()
				{
				Acabamentos = new List<clsAcabamento>();
				}
			}

		private class clsAcabamento
			{
			public int Coluna { get; set; }
			public string Rotulo { get; set; }
			}

		private class clsMedida
			{
			public double? Largura { get; set; }
			public double? Profundidade { get; set; }
			public double? Altura { get; set; }
			public string Observacao { get; set; }
			}
		public string Codigo
			{
			get { return cntCodigo; }
			}

		public List<Esquemas.Base.clsLinha_Destino> Processar(IWorkbook objOrigem, Esquemas.clsEsquema_Contexto objContexto)
			{
			List<Esquemas.Base.clsLinha_Destino> objRetorno = new List<Esquemas.Base.clsLinha_Destino>();
			Worksheet objPlanilha = Pegar_Planilha(objOrigem);
			CellRange objIntervalo = objPlanilha.GetUsedRange();
			clsCabecalho objCabecalho = Pegar_Cabecalho(objPlanilha, objIntervalo);
			string sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);


			// Data runs from the row after the header to the last used row, and rows whose
			// measures cell does not parse are skipped.
			for (int iLinha = objCabecalho.Linha + 1; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
				{
				List<clsMedida> objMedidas = Pegar_Medidas(Pegar_Texto(objPlanilha, iLinha, objCabecalho.Coluna_Medidas));


				if (objMedidas.Count == 0)
					{
					continue;
					}


				// A cell such as '1,60 x 0,90 / 1,80 x 0,90' yields two sizes, and both take the
				// same cost from each finish column of this row.
				foreach (clsMedida objMedida in objMedidas)
					{
					foreach (clsAcabamento objAcabamento in objCabecalho.Acabamentos)
						{
						double? nCusto = Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna);


						// A blank or text cell under a finish means that finish has no price for
						// this size, so no row is made and its label is never translated.
						if (!nCusto.HasValue)
							{
							continue;
							}


						Esquemas.Base.clsLinha_Destino objLinha = new Esquemas.Base.clsLinha_Destino();


						objLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
						objLinha.Fornecedor = objContexto.Nome_Fornecedor;
						objLinha.Tipo_Produto = cntTipo_Produto;
						objLinha.Nome_Produto = sNome_Produto;
						objLinha.Descricao_Acabamento = Montar_Descricao(objAcabamento.Rotulo, objMedida);
						objLinha.Largura = objMedida.Largura;
						objLinha.Profundidade = objMedida.Profundidade;
						objLinha.Altura = objMedida.Altura ?? cntAltura_Padrao;
						objLinha.Referencia_Fornecedor = sNome_Produto;
						objLinha.Linha_Produto = cntLinha_Produto;
						objLinha.Custo = nCusto;
						objLinha.Unidade = cntUnidade;
						objRetorno.Add(objLinha);
						}
					}
				}

			return objRetorno;
			}

		/// <summary>
		/// A trimmed, case-insensitive exact name match wins. Only when no sheet matches does the
		/// second pass take the first sheet whose accent-free upper-case name contains FABRICA.
		/// </summary>
		private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
			{
			foreach (Worksheet objPlanilha in objOrigem.Worksheets)
				{
				if (string.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
					{
					return objPlanilha;
					}
				}


			foreach (Worksheet objPlanilha in objOrigem.Worksheets)
				{
				if (Normalizar(objPlanilha.Name).Contains("FABRICA"))
					{
					return objPlanilha;
					}
				}


			throw new Exception("A planilha \"PreçosFabrica\" não foi encontrada no arquivo de origem.");
			}

		/// <summary>
		/// Scans row by row, left to right, and uses only the first cell whose accent-free
		/// upper-case text is exactly MEDIDAS.
		/// </summary>
		private static clsCabecalho Pegar_Cabecalho(Worksheet objPlanilha, CellRange objIntervalo)
			{
			for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
				{
				for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
					{
					if (Normalizar(Pegar_Texto(objPlanilha, iLinha, iColuna)) != cntRotulo_Medidas)
						{
						continue;
						}


					clsCabecalho objCabecalho = new clsCabecalho();


					objCabecalho.Linha = iLinha;
					objCabecalho.Coluna_Medidas = iColuna;


					// Every non-empty cell after the measures column on the header row becomes a
					// finish, skipping gaps, up to the last used column.
					for (int iColuna_Acabamento = iColuna + 1; iColuna_Acabamento <= objIntervalo.RightColumnIndex; iColuna_Acabamento++)
						{
						string sRotulo = Pegar_Texto(objPlanilha, iLinha, iColuna_Acabamento);


						if (sRotulo.Length > 0)
							{
							clsAcabamento objAcabamento = new clsAcabamento();


							objAcabamento.Coluna = iColuna_Acabamento;
							objAcabamento.Rotulo = sRotulo;
							objCabecalho.Acabamentos.Add(objAcabamento);
							}
						}


					if (objCabecalho.Acabamentos.Count == 0)
						{
						throw new Exception("Nenhuma coluna de acabamento foi encontrada ao lado do cabeçalho \"Medidas\".");
						}


					return objCabecalho;
					}
				}


			throw new Exception("O cabeçalho \"MEDIDAS\" não foi encontrado na planilha de origem.");
			}

		/// <summary>
		/// Looks only at the used range's top row, which need not be sheet row 0. Empty and numeric
		/// cells are skipped, and the first text found is upper-cased and used as both product name
		/// and supplier reference.
		/// </summary>
		private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
			{
			for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
				{
				Cell objCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];


				if (objCelula.Value.IsEmpty || objCelula.Value.IsNumeric)
					{
					continue;
					}


				string sTexto = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);


				if (sTexto.Length > 0)
					{
					return sTexto.ToUpper();
					}
				}


			throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
			}

		private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
			{
			Cell objCelula = objPlanilha.Cells[iLinha, iColuna];


			if (objCelula.Value.IsEmpty)
				{
				return string.Empty;
				}

			// DisplayText is the cell as formatted, and runs of whitespace, line breaks included,
			// collapse to one space so that labels compare reliably.
			return Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
			}

		private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
			{
			Cell objCelula = objPlanilha.Cells[iLinha, iColuna];


			// Only truly numeric cells count as costs, so a price typed as text returns null.
			if (objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric)
				{
				return null;
				}

			return objCelula.Value.NumericValue;
			}

		private static List<clsMedida> Pegar_Medidas(string sTexto)
			{
			List<clsMedida> objRetorno = new List<clsMedida>();


			// Pieces that fail the pattern are dropped, so an empty cell or a caption row yields
			// an empty list.
			foreach (string sBruto in sTexto.Split('/'))
				{
				Match objMatch = myRegex_Medida.Match(sBruto.Trim());


				if (!objMatch.Success)
					{
					continue;
					}


				clsMedida objMedida = new clsMedida();


				objMedida.Largura = Converter_Metro_Centimetro(objMatch.Groups["largura"].Value);
				objMedida.Profundidade = Converter_Metro_Centimetro(objMatch.Groups["profundidade"].Value);
				objMedida.Altura = Converter_Metro_Centimetro(objMatch.Groups["altura"].Value);
				objMedida.Observacao = objMatch.Groups["observacao"].Value.Trim();
				objRetorno.Add(objMedida);
				}

			return objRetorno;
			}

		private static string Montar_Descricao(string sRotulo, clsMedida objMedida)
			{
			string sRotulo_Normalizado = Normalizar(sRotulo);


			if (!myAcabamentos.ContainsKey(sRotulo_Normalizado))
				{
				throw new Exception("O acabamento \"" + sRotulo + "\" não está na tabela de tradução do esquema " + cntCodigo + ".");
				}


			// The result is the translated text, then the observation if there is one, then
			// cntDetalhes. For 'Lamina 1' with no observation this gives 'BASE AÇO CARBONO
			// LAQUEADO, TAMPO LÂMINA 1, DETALHES EM MADEIRA, LACA OU LÂMINA'.
			StringBuilder objDescricao = new StringBuilder(myAcabamentos[sRotulo_Normalizado]);


			if (objMedida.Observacao.Length > 0)
				{
				objDescricao.Append(" ");
				objDescricao.Append(objMedida.Observacao);
				}


			objDescricao.Append(cntDetalhes);
			return Regex.Replace(objDescricao.ToString(), @"\s+", " ").Trim().ToUpper();
			}

		/// <summary>
		/// Sheet sizes are in metres, so '1,60' becomes 1.60 and then 160. An empty or non-numeric
		/// group returns null, which is how a missing height shows up.
		/// </summary>
		private static double? Converter_Metro_Centimetro(string sValor)
			{
			double nValor;


			if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out nValor))
				{
				return null;
				}

			// Rounding to whole centimetres removes floating-point error from the multiplication.
			return Math.Round(nValor * 100);
			}

		/// <summary>
		/// Decomposes to FormD, drops combining marks, recomposes and upper-cases, so 'Preços
		/// Fábrica' becomes 'PRECOS FABRICA'. Null or empty input gives an empty string.
		/// </summary>
		private static string Normalizar(string sTexto)
			{
			if (string.IsNullOrEmpty(sTexto))
				{
				return string.Empty;
				}


			string sNormalizado = sTexto.Normalize(NormalizationForm.FormD);
			StringBuilder objTexto = new StringBuilder();


			foreach (char objCaractere in sNormalizado)
				{
				if (CharUnicodeInfo.GetUnicodeCategory(objCaractere) != UnicodeCategory.NonSpacingMark)
					{
					objTexto.Append(objCaractere);
					}
				}

			return objTexto.ToString().Normalize(NormalizationForm.FormC).ToUpper();
			}
		}
	}
