/*
 * Reads the factory price sheet and emits one destination row for each size and priced finish,
 * with no fixed header row. For every row of the used range, Pegar_Medidas takes the first cell
 * whose text parses as sizes as that row's measures column. Each numeric cell to the right of that
 * column is a cost, and Pegar_Rotulo_Acima climbs the same column to the nearest text cell to find
 * its finish label. myAcabamentos translates the label into a fixed description. An unknown label,
 * a cost with no label above it, a missing sheet or a missing product name throws.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_032
{
	public class clsEsquema_C000966_032 : IEsquema
	{
		#region Constantes

		public const string cntCodigo = "000966_032";

		private const string cntPlanilha_Origem = "PreçosFabrica";

		private const string cntTipo_Produto = "MESA JANTAR";

		private const string cntLinha_Produto = "FENVETOR";

		private const string cntUnidade = "UN";

        // Altura usada quando a medida nao traz esse valor no texto.
        private const double cntAltura_Padrao = 75.0;

		#endregion

		public string Codigo { get { return cntCodigo; } }

		#region Propriedades Constantes
		/// <summary>
		/// Keys are matched after Pegar_Texto collapses whitespace and Normalizar removes accents
		/// and upper-cases. Each key must therefore be unaccented, upper case and spaced exactly as
		/// shown around any slash, so "Lâmina 1" in the sheet finds "LAMINA 1".
		/// </summary>
		private static readonly Dictionary<string, string> myAcabamentos = new Dictionary<string, string>
		{
			{ "LACA / CRISTAL COMUM", "BASE E TAMPO LACA BRILHO/ACETINADA C/ CRISTAL COMUM, DETALHE INOX" },
			{ "LACA / CRISTAL CLEAR", "BASE E TAMPO LACA BRILHO/ACETINADA C/ CRISTAL CLEAR, DETALHE INOX" },
			{ "LAMINA 1", "BASE E TAMPO LÂMINA 1 ACETINADA, DETALHE INOX" },
			{ "LAMINA 2", "BASE E TAMPO LÂMINA 2 ACETINADA, DETALHE INOX" },
			{ "TODAS AS LAMINAS 1 E 2", "BASE E TAMPO LÂMINA 1 OU 2 HIGH GLOSS, DETALHE INOX" }
		};
		/// <summary>
		/// Width X depth, then an optional height after an optional X or plain whitespace, an
		/// optional "m" or "mts", and the rest as observation: "1,60 X 0,90 X 0,75" gives 160, 90
		/// and 75. The \b after the unit keeps a trailing word that begins with m from losing that
		/// letter.
		/// </summary>
		private static readonly Regex myRegex_Medida = new Regex(@"^(?<largura>\d+(?:[.,]\d+)?)\s*[Xx]\s*(?<profundidade>\d+(?:[.,]\d+)?)(?:\s*[Xx]?\s*(?<altura>\d+(?:[.,]\d+)?))?\s*(?:mts|m)?\b\s*(?<observacao>.*)$");
        #endregion
		/// <summary>
		/// One size in centimetres. A null Altura is replaced by cntAltura_Padrao when the output
		/// row is built.
		/// </summary>
		private class clsMedida
		{
			public double? Largura { get; set; }
			public double? Profundidade { get; set; }
			public double? Altura { get; set; }
			public string Observacao { get; set; }
		}

		/// <summary>
		/// Rows are scanned from the top of the used range, since there is no header row to skip. A
		/// row with no cell that starts like a size, such as a row of finish labels, adds nothing.
		/// </summary>
		public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
		{
			List<clsLinha_Destino> lstRetorno;
			Worksheet objPlanilha;
			CellRange objIntervalo;
			string sNome_Produto;
			int iLinha;

			lstRetorno = new List<clsLinha_Destino>();
			objPlanilha = Pegar_Planilha(objOrigem);
			objIntervalo = objPlanilha.GetUsedRange();
			sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);

			for (iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
			{
				int iColuna_Medidas;
				List<clsMedida> lstMedidas;

				lstMedidas = Pegar_Medidas(objPlanilha, objIntervalo, iLinha, out iColuna_Medidas);
				if (lstMedidas.Count == 0)
					continue;

                // A linha pode ter varios tamanhos, e de cada tamanho sai uma linha por acabamento.
				foreach (clsMedida objMedida in lstMedidas)
				{
					int iColuna;

					// Only columns right of the measures cell are read as costs, so numbers to its
					// left are ignored.
					for (iColuna = iColuna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
					{
						double? dValor;
						string sRotulo;
						clsLinha_Destino objLinha;

						dValor = Pegar_Numero(objPlanilha, iLinha, iColuna);
						if (!dValor.HasValue)
							continue;

						// The label is found for each cost cell, so columns of one row can carry
						// different finishes, and blocks of rows can sit under different label
						// rows.
						sRotulo = Pegar_Rotulo_Acima(objPlanilha, objIntervalo, iLinha, iColuna);

						objLinha = new clsLinha_Destino();
						objLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
						objLinha.Fornecedor = objContexto.Nome_Fornecedor;
						objLinha.Tipo_Produto = cntTipo_Produto;
						objLinha.Nome_Produto = sNome_Produto;
						objLinha.Descricao_Acabamento = Montar_Descricao(sRotulo, objMedida);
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
		/// Only the top row of the used range is examined. Empty and numeric cells are passed over,
		/// and the first non-empty text is returned in upper case.
		/// </summary>
		private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
		{
			int iColuna;

            // O nome do modelo fica na primeira coluna de texto da primeira linha.
			for (iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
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
		/// Walks upward from the row above the cost and skips any cell that is not text, including
		/// the numeric costs of earlier rows, so it returns the nearest non-empty text. The
		/// exception adds one to the indexes so they read as 1-based row and column numbers.
		/// </summary>
		private static string Pegar_Rotulo_Acima(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna)
		{
            // O acabamento esta no cabecalho de cima da coluna de preco.
			for (int iLinha_Cabecalho = iLinha - 1; iLinha_Cabecalho >= objIntervalo.TopRowIndex; iLinha_Cabecalho--)
			{
				Cell objCelula;
				string sRotulo;

				objCelula = objPlanilha.Cells[iLinha_Cabecalho, iColuna];
				if (!objCelula.Value.IsText)
					continue;

				sRotulo = Pegar_Texto(objPlanilha, iLinha_Cabecalho, iColuna);

				if (sRotulo.Length > 0)
					return sRotulo;
			}

			throw new Exception("A coluna de preço " + (iColuna + 1).ToString() + " da linha " + (iLinha + 1).ToString() + " não tem rótulo de acabamento acima dela.");
		}

		/// <summary>
		/// Uses the displayed text with whitespace runs reduced to one space and the ends trimmed.
		/// An empty cell gives an empty string, never null.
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
		/// Reads the raw number, not the displayed text. Any empty or non-numeric cell gives null.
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
		/// Tries each cell of the row from the left and stops at the first one that yields at least
		/// one size, returning its column through iColuna_Medidas. With no such cell the column is
		/// -1 and the list is empty, which Processar checks before it uses the column.
		/// </summary>
		private static List<clsMedida> Pegar_Medidas(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, out int iColuna_Medidas)
		{
			for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
			{
				List<clsMedida> lstRetorno;

				lstRetorno = Quebrar_Medidas(Pegar_Texto(objPlanilha, iLinha, iColuna));
				if (lstRetorno.Count == 0)
					continue;

				iColuna_Medidas = iColuna;
				return lstRetorno;
			}

			iColuna_Medidas = -1;
			return new List<clsMedida>();
		}

		/// <summary>
		/// Sizes are separated by "/": "1,40 X 1,40 / 1,60 X 0,90 X 0,75" gives 140 x 140 with no
		/// height and 160 x 90 x 75. Parts that match no size are dropped.
		/// </summary>
		private static List<clsMedida> Quebrar_Medidas(string sTexto)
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
                // "1.2" do texto vira 120 centimetros no cadastro.
				objMedida.Largura = Converter_Metro_Centimetro(objMatch.Groups["largura"].Value);
				objMedida.Profundidade = Converter_Metro_Centimetro(objMatch.Groups["profundidade"].Value);
				objMedida.Altura = Converter_Metro_Centimetro(objMatch.Groups["altura"].Value);
				objMedida.Observacao = objMatch.Groups["observacao"].Value.Trim();
				lstRetorno.Add(objMedida);
			}

			return lstRetorno;
		}

		/// <summary>
		/// Normalizes the label before the lookup, so "Lamina 2" finds the key "LAMINA 2". The
		/// observation, when present, is appended after the translated text. The error names the
		/// original label and this scheme's code.
		/// </summary>
		private static string Montar_Descricao(string sRotulo, clsMedida objMedida)
		{
			string sDescricao;
			string sAcabamento;

			sAcabamento = Normalizar(sRotulo);
			if (!myAcabamentos.ContainsKey(sAcabamento))
				throw new Exception("O acabamento \"" + sRotulo + "\" não está na tabela de tradução do esquema " + cntCodigo + ".");

			sDescricao = myAcabamentos[sAcabamento];
			if (!string.IsNullOrWhiteSpace(objMedida.Observacao))
				sDescricao += " " + objMedida.Observacao;

			return Regex.Replace(sDescricao, @"\s+", " ").Trim().ToUpper();
		}

		/// <summary>
		/// Reads the text as metres and returns whole centimetres, with the comma swapped for a dot
		/// because the invariant culture would read a comma as a thousands separator. An empty
		/// group gives null.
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
		/// Removes accents through FormD decomposition, dropping nonspacing marks, then recomposes
		/// and upper-cases. Null or empty input gives an empty string.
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
