/*
 * Reads a price workbook and turns it into a flat list of clsLinha_Destino rows, one for each
 * measurement and each finish that has a cost. Processar first finds the source sheet, then the
 * header row that holds the MEDIDAS cell and the finish labels to its right, then the product name
 * from the first row of the used range. Each later row's MEDIDAS text is split into measurements,
 * and each numeric cost under a finish column produces a row. The helpers are static and keep no
 * state; they share only the read-only regex, the finish translation table and the constants.
 */
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_039
{
	public class clsEsquema_C000966_039 : IEsquema
	{
		// Metodos IEsquema
		public const string cntCodigo = "000966_039";
		public string Codigo
		{
			get
			{
				return cntCodigo;
			}
		}

		private const string cntPlanilha_Origem = "PreçosFabrica";
		private const string cntRotulo_Medidas = "MEDIDAS";
		/// <summary>
		/// These fixed values are copied into every output row and are never read from the sheet.
		/// </summary>
		private const string cntTipo_Produto = "MESA JANTAR";
		private const string cntLinha_Produto = "FENVETOR";
		private const string cntUnidade = "UN";

		// Gera uma linha de destino para cada medida e cada acabamento com custo.
		// Esquema 039.
		public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
		{
			List<clsLinha_Destino> oLinhas_Destino = new List<clsLinha_Destino>();

			Worksheet objPlanilha = Pegar_Planilha(objOrigem);
			CellRange objIntervalo = objPlanilha.GetUsedRange();

			// The header is looked up before the product name, and either lookup throws, so a
			// sheet without them yields an exception rather than a partial list.
			clsCabecalho objCabecalho = Pegar_Cabecalho(objPlanilha, objIntervalo);

			string sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);

			// Runs from the row after the header to the last used row; a row whose MEDIDAS cell is
			// blank or matches no measure pattern gives an empty list and is skipped.
			for (int iLinha = objCabecalho.Linha + 1; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
			{
				// Se na linha eh medida ...
				List<clsMedida> oMedidas = Pegar_Medidas(Pegar_Texto(objPlanilha, iLinha, objCabecalho.Coluna_Medidas));
				if (oMedidas.Count == 0)
				{
					continue;
				}

				// Para cada medida...
				foreach (clsMedida oMedida in oMedidas)
				{
					// Para cada acabamento que tem custo na linha...
					foreach (clsAcabamento oAcabamento in objCabecalho.Acabamentos)
					{
						// Pega o custo
						double? iCusto = Pegar_Numero(objPlanilha, iLinha, oAcabamento.Coluna);

						// Se nao tem preco, pula
						if (iCusto.HasValue == false)
						{
							continue;
						}

						// Rows multiply: a MEDIDAS cell with two measures and three priced
						// finishes yields six rows, and both measures of a finish share that row's
						// cost.
						clsLinha_Destino oLinha = new clsLinha_Destino();

						// Informacoes fixas
						oLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
						oLinha.Fornecedor = objContexto.Nome_Fornecedor;
						oLinha.Tipo_Produto = cntTipo_Produto;

						oLinha.Nome_Produto = sNome_Produto;
						// Montar_Descricao throws for a label missing from myAcabamentos, but it
						// is reached only after a cost was found, so an unknown label whose column
						// has no numeric cost in any row does not stop the import.
						oLinha.Descricao_Acabamento = Montar_Descricao(oAcabamento.Rotulo, oMedida);

						oLinha.Largura = oMedida.Largura;
						oLinha.Profundidade = oMedida.Profundidade;
						// Height falls back to cntAltura_Padrao when the measure text had no third
						// number; width and depth come from groups the pattern requires.
						oLinha.Altura = oMedida.Altura ?? cntAltura_Padrao;

						oLinha.Referencia_Fornecedor = sNome_Produto;

						oLinha.Linha_Produto = cntLinha_Produto;
						oLinha.Custo = iCusto;
						oLinha.Unidade = cntUnidade;

						oLinhas_Destino.Add(oLinha);
					}
				}
			}

			return oLinhas_Destino;
		}

		// Retorna a planilha PreçosFabrica
		private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
		{
			foreach (Worksheet objPlanilha in objOrigem.Worksheets)
			{
				if (string.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase) == true)
				{
					return objPlanilha;
				}
			}

			// Reached only when no name matched exactly; Normalizar strips accents and uppercases,
			// so a sheet named 'Tabela Fábrica' is accepted, and the first such sheet in workbook
			// order wins.
			foreach (Worksheet objPlanilha in objOrigem.Worksheets)
			{
				// Se o nome eh suficientemente parecido...
				if (Normalizar(objPlanilha.Name).Contains("FABRICA") == true)
				{
					return objPlanilha;
				}
			}

			throw new Exception("A planilha \"" + cntPlanilha_Origem + "\" não foi encontrada no arquivo de origem.");
		}

		// Retorna a linha e as colunas de cabecalho
		private static clsCabecalho Pegar_Cabecalho(Worksheet objPlanilha, CellRange objIntervalo)
		{
			// Scans row by row, left to right, and stops at the first cell whose accent-free
			// uppercase text is exactly MEDIDAS; 'Medidas (m)' would not match.
			for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
			{
				for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
				{
					// Se o texto nao eh 'Medidas' ...
					if (Normalizar(Pegar_Texto(objPlanilha, iLinha, iColuna)) != cntRotulo_Medidas)
					{
						continue;
					}

					clsCabecalho oCabecalho = new clsCabecalho();
					oCabecalho.Linha = iLinha;
					oCabecalho.Coluna_Medidas = iColuna;

					// Pega os cabecalhos
					for (int iColuna_Acabamento = iColuna + 1; iColuna_Acabamento <= objIntervalo.RightColumnIndex; iColuna_Acabamento++)
					{
						// Every non-blank cell to the right of MEDIDAS in that row becomes a
						// finish column, whatever its text; blank cells are skipped, so finish
						// columns need not be adjacent.
						string sRotulo = Pegar_Texto(objPlanilha, iLinha, iColuna_Acabamento);

						// Se esta vazio, pula
						if (sRotulo.Length == 0)
						{
							continue;
						}

						clsAcabamento oAcabamento = new clsAcabamento();
						oAcabamento.Coluna = iColuna_Acabamento;
						oAcabamento.Rotulo = sRotulo;

						oCabecalho.Acabamentos.Add(oAcabamento);
					}

					if (oCabecalho.Acabamentos.Count == 0)
					{
						throw new Exception("Nenhuma coluna de acabamento foi encontrada ao lado do cabeçalho \"Medidas\".");
					}

					return oCabecalho;
				}
			}

			throw new Exception("O cabeçalho \"" + cntRotulo_Medidas + "\" não foi encontrado na planilha de origem.");
		}

		// Retorna o nome do produto que eh o conteudo de texto da primeira linha no intervalo
		private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
		{
			for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
			{
				// Uses the top row of the used range, not the header row; the first non-empty,
				// non-numeric cell with visible text becomes the name, uppercased.
				Cell objCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];

				// Se esta vazia, pula
				if (objCelula.Value.IsEmpty == true)
				{
					continue;
				}

				// Se eh número, pula
				if (objCelula.Value.IsNumeric == true)
				{
					continue;
				}

				// Pega texto
				string sTexto = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);

				if (sTexto.Length == 0)
				{
					continue;
				}

				return sTexto.ToUpper();
			}

			throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
		}

		// Retorna o texto da celula
		private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
		{
			Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

			if (objCelula.Value.IsEmpty == true)
			{
				return string.Empty;
			}

			// DisplayText is the formatted text of the cell; whitespace runs, line breaks
			// included, collapse to one space so labels compare and measures parse consistently.
			return Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
		}

		// Retorna o numero da celula
		private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
		{
			Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

			// A cost stored as text counts as no cost, even if it looks numeric, so that finish is
			// skipped for the row.
			if (objCelula.Value.IsEmpty == true || objCelula.Value.IsNumeric == false)
			{
				return null;
			}

			return objCelula.Value.NumericValue;
		}

		// Retorna todas medidas na string tmb o observacao depois da medidda
		private static List<clsMedida> Pegar_Medidas(string sTexto)
		{
			List<clsMedida> oMedidas = new List<clsMedida>();

			// Example: '1,80x0,90 m / 2,00x1,00 extensível' gives 180 by 90 with an empty
			// observation and 200 by 100 with observation 'extensível'; pieces that do not match
			// are dropped.
			foreach (string sMedida in sTexto.Split('/'))
			{
				Match oMatch = myRegex_Medida.Match(sMedida.Trim());

				if (oMatch.Success == false)
				{
					continue;
				}

				clsMedida oMedida = new clsMedida();
				oMedida.Largura = Converter_Metro_Centimetro(oMatch.Groups["largura"].Value);
				oMedida.Profundidade = Converter_Metro_Centimetro(oMatch.Groups["profundidade"].Value);
				oMedida.Altura = Converter_Metro_Centimetro(oMatch.Groups["altura"].Value);
				oMedida.Observacao = oMatch.Groups["observacao"].Value.Trim();

				oMedidas.Add(oMedida);
			}

			return oMedidas;
		}
		
		// Monta a descricao de acabamento a partir do rotulo e da observacao da medida
		private static string Montar_Descricao(string sRotulo, clsMedida objMedida)
		{
			string sRotulo_Normalizado = Normalizar(sRotulo);

			// Se nao encontrar acabamento, erro
			if (myAcabamentos.ContainsKey(sRotulo_Normalizado) == false)
			{
				throw new Exception("O acabamento \"" + sRotulo + "\" não está na tabela de tradução do esquema " + cntCodigo + ".");
			}

			// Example: label 'Lâmina 1' with observation 'extensível' gives 'BASE AÇO INOX, LÂMINA
			// 1 EXTENSÍVEL'; with no observation the trailing space is trimmed away.
			string sDescricao = myAcabamentos[sRotulo_Normalizado] + " " + objMedida.Observacao;

			return Regex.Replace(sDescricao, @"\s+", " ").Trim().ToUpper();
		}

		// Converte 'metro' em centimetro, arredondando
		private static double? Converter_Metro_Centimetro(string sValor)
		{
			double iMetro;

			// Commas become dots, so '1,80' and '1.80' both parse in the invariant culture; an
			// empty group, as for a missing height, fails and returns null.
			if (double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out iMetro) == false)
			{
				return null;
			}

			// Example: '1,8' parses as 1.8 and becomes 180; Math.Round with no mode rounds exact
			// halves to the even neighbour.
			return System.Math.Round(iMetro * 100);
		}

		// Normaliza texto, tira os acentos
		private static string Normalizar(string sTexto)
		{
			if (string.IsNullOrEmpty(sTexto) == true)
			{
				return string.Empty;
			}

			// FormD splits letters such as 'ç' and 'â' into a base letter and a mark; dropping
			// NonSpacingMark characters and uppercasing turns 'Lâmina 1' into 'LAMINA 1'.
			string sFormD = sTexto.Normalize(NormalizationForm.FormD);
			StringBuilder oBuilder = new StringBuilder();

			foreach (char oCaractere in sFormD)
			{
				if (CharUnicodeInfo.GetUnicodeCategory(oCaractere) == UnicodeCategory.NonSpacingMark)
				{
					continue;
				}

				oBuilder.Append(oCaractere);
			}

			return oBuilder.ToString().Normalize(NormalizationForm.FormC).ToUpper();
		}

		/// <summary>
		/// Height given to rows whose measure text had no third number.
		/// </summary>
		private const double cntAltura_Padrao = 75;

		/// <summary>
		/// Width and depth are joined by x, and a height may follow with or without another x. A
		/// trailing 'm' or 'mts' is consumed only when a word boundary follows, so in '180x90 mesa'
		/// the 'm' stays in the observation 'mesa'. With no IgnoreCase here, an uppercase 'M' is
		/// left in the observation and so reaches the description.
		/// </summary>
		private static readonly Regex myRegex_Medida = new Regex(@"^(?<largura>\d+(?:[.,]\d+)?)\s*[Xx]\s*(?<profundidade>\d+(?:[.,]\d+)?)(?:\s*[Xx]?\s*(?<altura>\d+(?:[.,]\d+)?))?\s*(?:mts|m)?\b\s*(?<observacao>.*)$");

		/// <summary>
		/// Keys are in Normalizar form, the form in which header labels are looked up; values are
		/// the finish text that comes before the measure's observation.
		/// </summary>
		private static readonly Dictionary<string, string> myAcabamentos = new Dictionary<string, string>
		{
			{ "LACA / CRISTAL COMUM", "BASE AÇO INOX, LACA BRILHO ACETINADO, CRISTAL COMUM" },
			{ "LACA / CRISTAL CLEAR", "BASE AÇO INOX, LACA BRILHO ACETINADO, CRISTAL CLEAR" },
			{ "LAMINA 1", "BASE AÇO INOX, LÂMINA 1" },
			{ "LAMINA 2 OU DEMOLICAO", "BASE AÇO INOX, LÂMINA 2 OU DEMOLIÇÃO" }
		};

		// Classe para cabecalho
		private class clsCabecalho
		{
			public int Linha { get; set; }
			public int Coluna_Medidas { get; set; }
			public List<clsAcabamento> Acabamentos { get; private set; }

			// Construtor: sempre inicializa a collection para evitar NullReferenceException
			public clsCabecalho()
			{
				Acabamentos = new List<clsAcabamento>();
			}
		}

		// Classe de acabamento
		private class clsAcabamento
		{
			public int Coluna { get; set; }
			public string Rotulo { get; set; }
		}

		// Classe de medidas, e observacao na frente
		private class clsMedida
		{
			public double? Largura { get; set; }
			public double? Profundidade { get; set; }
			public double? Altura { get; set; }

			public string Observacao { get; set; }
		}

	}
}
