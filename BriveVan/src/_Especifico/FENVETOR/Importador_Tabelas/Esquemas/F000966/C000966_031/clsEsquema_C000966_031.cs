/*
 * Reads the factory price sheet of a workbook and turns it into destination rows, one for each
 * size and priced finish. Processar first finds the sheet. It then finds the header row by its
 * "MEDIDAS" cell, which fixes both the measures column and the finish columns to its right, and it
 * reads the product name from the top row of the used range. For each row below the header, the
 * measures text is split into sizes converted to centimetres, and each size is crossed with every
 * finish column that holds a number. A missing sheet, header, finish column or product name
 * throws, so no partial list is returned.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_031
{
    // As medidas ficam em uma coluna de cabecalho "MEDIDAS" e cada
    // coluna de acabamento vira a descricao da linha de saida.
	public class clsEsquema_C000966_031 : IEsquema
    {
		#region Constantes

		public const string cntCodigo = "000966_031";

		/// <summary>
		/// The exact, trimmed, case-insensitive comparison with this name is tried on every sheet
		/// before Pegar_Planilha falls back to a partial match.
		/// </summary>
		private const string cntPlanilha_Origem = "PreçosFabrica";

		private const string cntRotulo_Medidas = "MEDIDAS";

		private const string cntTipo_Produto = "MESA JANTAR";

		private const string cntLinha_Produto = "FENVETOR";

		private const string cntUnidade = "UN";

		private const string cntPrefixo_Descricao = "BASE AÇO INOX C/ TAMPO ";

		private const string cntFormato_Retangular = "RETANGULAR";

		private const string cntFormato_Quadrado = "QUADRADO";

        // Altura usada quando a medida nao traz esse valor no texto.
        private const double cntAltura_Padrao = 75.0;

		#endregion

		public string Codigo { get { return cntCodigo; } }

		#region Propriedades Constantes
		/// <summary>
		/// Width X depth, then an optional height after an X (or after a space when it has decimals,
		/// as in "1,60 X 0,90 0,75"), an optional "m" or "mts", and the rest as observation.
		/// </summary>
		private static readonly Regex myRegex_Medida = new Regex(@"^(?<largura>\d+(?:[.,]\d+)?)\s*[Xx]\s*(?<profundidade>\d+(?:[.,]\d+)?)(?:(?:\s*[Xx]\s*|\s+(?=\d+[.,]\d))(?<altura>\d+(?:[.,]\d+)?))?\s*(?:mts|m)?\b\s*(?<observacao>.*)$");
		#endregion

		/// <summary>
		/// Header layout found once by Pegar_Cabecalho and reused for every data row: the header
		/// row index, the column holding "MEDIDAS", and the non-empty finish labels to its right in
		/// column order.
		/// </summary>
		private class clsCabecalho
		{
			public int Linha { get; set; }
			public int Coluna_Medidas { get; set; }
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

		/// <summary>
		/// One size read from the measures text, in centimetres. Altura stays null when the text
		/// has no height, and Processar then uses cntAltura_Padrao.
		/// </summary>
		private class clsMedida
		{
			public double? Largura { get; set; }
			public double? Profundidade { get; set; }
			public double? Altura { get; set; }
			public string Observacao { get; set; }
		}

		/// <summary>
		/// Nests rows, sizes and finishes, so a row with two sizes and three priced finishes yields
		/// six lines. A blank row, or a row whose measures text matches no size, adds nothing.
		/// </summary>
		public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
		{
			List<clsLinha_Destino> lstRetorno;
			Worksheet objPlanilha;
			CellRange objIntervalo;
			clsCabecalho objCabecalho;
			string sNome_Produto;
			int iLinha;

			lstRetorno = new List<clsLinha_Destino>();
			objPlanilha = Pegar_Planilha(objOrigem);
			objIntervalo = objPlanilha.GetUsedRange();
			objCabecalho = Pegar_Cabecalho(objPlanilha, objIntervalo);
			sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);

			// Starts just below the header so the labels are never parsed as measures. Rows above
			// the header are ignored.
			for (iLinha = objCabecalho.Linha + 1; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
			{
				string sTexto_Medidas;
				List<clsMedida> lstMedidas;

				sTexto_Medidas = Pegar_Texto(objPlanilha, iLinha, objCabecalho.Coluna_Medidas);
				lstMedidas = Pegar_Medidas(sTexto_Medidas);
				if (lstMedidas.Count == 0)
					continue;

                // Cada tamanho gera uma linha por acabamento que tenha preco.
				foreach (clsMedida objMedida in lstMedidas)
				{
					foreach (clsAcabamento objAcabamento in objCabecalho.Acabamentos)
					{
						double? dValor;
						clsLinha_Destino objLinha;

						// The finish is skipped for this row when its cell is empty or holds text,
						// so only numeric cells become costs.
						dValor = Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna);
						if (!dValor.HasValue)
							continue;

						objLinha = new clsLinha_Destino();
						objLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
						objLinha.Fornecedor = objContexto.Nome_Fornecedor;
						objLinha.Tipo_Produto = cntTipo_Produto;
						objLinha.Nome_Produto = sNome_Produto;
						objLinha.Descricao_Acabamento = Montar_Descricao(objMedida, objAcabamento.Rotulo);
						objLinha.Largura = objMedida.Largura;
						objLinha.Profundidade = objMedida.Profundidade;
						objLinha.Altura = (objMedida.Altura ?? cntAltura_Padrao);
						objLinha.Referencia_Fornecedor = sNome_Produto;
						objLinha.Linha_Produto = cntLinha_Produto;
						objLinha.Custo = dValor;
						objLinha.Unidade = cntUnidade;
						lstRetorno.Add(objLinha);
					}
				}
			}

			return lstRetorno;
		}

		/// <summary>
		/// An exact name wins even if a partially matching sheet comes earlier. The fallback
		/// compares the accent-free upper-case name, so "Fábrica" or "PrecosFabrica" both count.
		/// </summary>
		private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
		{
			foreach (Worksheet objPlanilha in objOrigem.Worksheets)
			{
				if (string.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
					return objPlanilha;
			}

			foreach (Worksheet objPlanilha in objOrigem.Worksheets)
			{
				if (Normalizar(objPlanilha.Name).Contains("FABRICA"))
					return objPlanilha;
			}

			throw new Exception("A planilha \"" + cntPlanilha_Origem + "\" não foi encontrada no arquivo de origem.");
		}

		/// <summary>
		/// Scans the used range row by row, left to right, and takes the first cell whose
		/// accent-free upper-case text equals "MEDIDAS". Later matches are never seen, and a header
		/// with no labelled column to its right throws.
		/// </summary>
		private static clsCabecalho Pegar_Cabecalho(Worksheet objPlanilha, CellRange objIntervalo)
		{
			for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
			{
				for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
				{
					string sCelula;

					sCelula = Pegar_Texto(objPlanilha, iLinha, iColuna);
					if (Normalizar(sCelula) != cntRotulo_Medidas)
						continue;

					clsCabecalho objRetorno;
					objRetorno = new clsCabecalho();
					objRetorno.Linha = iLinha;
					objRetorno.Coluna_Medidas = iColuna;

					for (int iColuna_Acabamento = iColuna + 1; iColuna_Acabamento <= objIntervalo.RightColumnIndex; iColuna_Acabamento++)
					{
						string sRotulo;
						clsAcabamento objAcabamento;

                        // Colunas vazias no cabecalho sao ignoradas.
						sRotulo = Pegar_Texto(objPlanilha, iLinha, iColuna_Acabamento);
						if (sRotulo.Length == 0)
							continue;

						objAcabamento = new clsAcabamento();
						objAcabamento.Coluna = iColuna_Acabamento;
						objAcabamento.Rotulo = sRotulo;
						objRetorno.Acabamentos.Add(objAcabamento);
					}

					if (objRetorno.Acabamentos.Count == 0)
						throw new Exception("Nenhuma coluna de acabamento foi encontrada ao lado do cabeçalho \"Medidas\".");

					return objRetorno;
				}
			}

			throw new Exception("O cabeçalho \"MEDIDAS\" não foi encontrado na planilha de origem.");
		}

		/// <summary>
		/// Only the top row of the used range is examined. Empty and numeric cells are passed over,
		/// and the first non-empty text is returned in upper case.
		/// </summary>
		private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
		{
            // O nome do modelo fica na primeira coluna de texto da primeira linha.
			for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
			{
				Cell objCelula;
				string sNome;

				objCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];
				if (objCelula.Value.IsEmpty)
					continue;

				if (objCelula.Value.IsNumeric)
					continue;

				sNome = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);

				if (sNome.Length > 0)
					return sNome.ToUpper();
			}

			throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
		}

		/// <summary>
		/// Uses the text as displayed in the sheet, with every whitespace run, line breaks
		/// included, reduced to one space and the ends trimmed. An empty cell gives an empty
		/// string, never null.
		/// </summary>
		private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
		{
			Cell objCelula;

			objCelula = objPlanilha.Cells[iLinha, iColuna];
			if (objCelula.Value.IsEmpty)
				return string.Empty;

			return Regex.Replace((objCelula.DisplayText ?? string.Empty), @"\s+", " ").Trim();
		}

		/// <summary>
		/// Reads the raw number rather than the displayed text, so cell formatting does not change
		/// the cost. Any non-numeric cell gives null.
		/// </summary>
		private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
		{
			Cell objCelula;

			objCelula = objPlanilha.Cells[iLinha, iColuna];
			if (objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric)
				return null;

			return objCelula.Value.NumericValue;
		}

		/// <summary>
		/// Sizes in one cell are separated by "/": "1,60 X 0,90 / 1,80 X 0,90" gives 160 x 90 and
		/// 180 x 90. Parts that match no size are dropped, so an empty text gives an empty list.
		/// </summary>
		private static List<clsMedida> Pegar_Medidas(string sTexto)
		{
			List<clsMedida> lstRetorno;
			string[] lstPartes;

			lstRetorno = new List<clsMedida>();
			lstPartes = sTexto.Split('/');

			foreach (string sParte in lstPartes)
			{
				Match objMatch;
				clsMedida objMedida;

				objMatch = myRegex_Medida.Match(sParte.Trim());
				if (!objMatch.Success)
					continue;

				objMedida = new clsMedida();
                // Valores em metros viram centimetros, ex: "1.6" vira 160.
				objMedida.Largura = Converter_Metro_Centimetro(objMatch.Groups["largura"].Value);
				objMedida.Profundidade = Converter_Metro_Centimetro(objMatch.Groups["profundidade"].Value);
				objMedida.Altura = Converter_Metro_Centimetro(objMatch.Groups["altura"].Value);
				objMedida.Observacao = objMatch.Groups["observacao"].Value.Trim();
				lstRetorno.Add(objMedida);
			}

			return lstRetorno;
		}

		/// <summary>
		/// Joins prefix, shape, finish label and observation, then collapses whitespace, so an
		/// empty observation leaves no trailing space. Nullable equality compares values, so 160
		/// and 90 give RETANGULAR.
		/// </summary>
		private static string Montar_Descricao(clsMedida objMedida, string sRotulo)
		{
			string sFormato;
			string sRotulo_Ajustado;

            // Largura igual a profundidade e "QUADRADO"; caso contrario, "RETANGULAR".
			if (objMedida.Largura == objMedida.Profundidade)
				sFormato = cntFormato_Quadrado;
			else
				sFormato = cntFormato_Retangular;

			// A label such as "A / B" becomes "A B".
			sRotulo_Ajustado = Regex.Replace(sRotulo, @"\s*/\s*", " ");
			return Regex.Replace(cntPrefixo_Descricao + sFormato + " " + sRotulo_Ajustado + " " + objMedida.Observacao, @"\s+", " ").Trim().ToUpper();
		}

		/// <summary>
		/// Reads the text as metres and returns whole centimetres: "0,9" becomes 0.9 and then 90.
		/// The comma is swapped for a dot first because the invariant culture with NumberStyles.Any
		/// would read a comma as a thousands separator. Rounding also drops floating-point noise
		/// from the multiplication. An empty group, such as a missing height, fails to parse and
		/// gives null.
		/// </summary>
		private static double? Converter_Metro_Centimetro(string sValor)
		{
			double dMetro;

            // Aceita virgula ou ponto; fora disso retorna nulo.
			if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out dMetro))
				return null;

			return Math.Round(dMetro * 100, 0);
		}

		/// <summary>
		/// Decomposes to FormD, drops nonspacing marks, recomposes and upper-cases, so "Preços
		/// Fábrica" becomes "PRECOS FABRICA". Null or empty input gives an empty string.
		/// </summary>
		private static string Normalizar(string sTexto)
		{
			string sNormalizado;
			StringBuilder objBuilder;

			if (string.IsNullOrEmpty(sTexto))
				return string.Empty;

			sNormalizado = sTexto.Normalize(NormalizationForm.FormD);
			objBuilder = new StringBuilder();

			foreach (char cTexto in sNormalizado)
			{
				if (CharUnicodeInfo.GetUnicodeCategory(cTexto) != UnicodeCategory.NonSpacingMark)
					objBuilder.Append(cTexto);
			}

			return objBuilder.ToString().Normalize(NormalizationForm.FormC).ToUpper();
		}
	}
}
