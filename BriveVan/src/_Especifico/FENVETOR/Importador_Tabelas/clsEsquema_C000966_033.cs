/*
 * Reads a factory price sheet and turns it into destination rows, one for each measure and priced
 * finish. Processar picks the sheet and finds the "MEDIDAS" header row; every non-empty cell to
 * its right in that row becomes a finish column. It takes the product name from the top row of the
 * used range. Each row below the header is split on "/" into measures, which are parsed by the
 * regex, converted from metres to centimetres and paired with every finish column that holds a
 * numeric cost. Finish labels are translated through the fixed table, and an unknown label that
 * carries a price aborts the import with an exception.
 */
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas
{
	namespace Esquemas.F000966.C000966_033
	{
		public class clsEsquema_C000966_033 : IEsquema
		{
			public const string cntCodigo = "000966_033";
			private const string cntPlanilha_Origem = "PreçosFabrica";
			/// <summary>
			/// Compared against Normalizar output, so it must stay uppercase and free of accents.
			/// </summary>
			private const string cntRotulo_Medidas = "MEDIDAS";
			private const string cntTipo_Produto = "MESA JANTAR";
			private const string cntLinha_Produto = "FENVETOR";
			private const string cntUnidade = "UN";
			/// <summary>
			/// Stands in for Altura when a measure has no third dimension, on the same scale as
			/// Converter_Metro_Centimetro output.
			/// </summary>
			private const double cntAltura_Padrao = 75;

			// Qualquer cabeçalho de acabamento fora desta tabela interrompe o processamento.
			private static readonly Dictionary<string, string> myAcabamentos = new Dictionary<string, string>
			{
				{ "LACA / CRISTAL COMUM", "BASE E TAMPO LÂMINAS NATURAIS DE MADEIRA C/ CRISTAL COMUM, DETALHE LÂMINA STEEL" },
				{ "LACA / CRISTAL CLEAR", "BASE E TAMPO LÂMINAS NATURAIS DE MADEIRA C/ CRISTAL CLEAR, DETALHE LÂMINA STEEL" },
				{ "LAMINA 1", "BASE E TAMPO LÂMINAS NATURAIS DE MADEIRA / LÂMINA 1, DETALHE LÂMINA STEEL" },
				{ "LAMINA 2", "BASE E TAMPO LÂMINAS NATURAIS DE MADEIRA / LÂMINA 2, DETALHE LÂMINA STEEL" }
			};

			// Aceita: 220X60mts, 220 X 60 mts, 220 x 60 x 70 mts e 220.0X60.0 mts.
			private static readonly Regex myRegex_Medida = new Regex(@"^(?<largura>\d+(?:[.,]\d+)?)\s*[Xx]\s*(?<profundidade>\d+(?:[.,]\d+)?)(?:(?:\s*[Xx]\s*|\s+(?=\d+[.,]\d))(?<altura>\d+(?:[.,]\d+)?))?\s*(?:mts|m)?\b\s*(?<observacao>.*)$");

			public string Codigo
			{
				get { return cntCodigo; }
			}

			/// <summary>
			/// Items are ordered by sheet row, then by measure within the cell, then by finish
			/// column from left to right. A cell holding two sizes separated by "/" yields one item
			/// per size, and each takes the same cost from that row.
			/// </summary>
			public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
			{
				var itens = new List<clsLinha_Destino>();
				var planilha = Pegar_Planilha(objOrigem);
				var area = planilha.GetUsedRange();
				var cabecalho = Pegar_Cabecalho(planilha, area);

				// O nome do produto vem da primeira coluna preenchida do topo da planilha.
				var nome_produto = Pegar_Nome_Produto(planilha, area);

				// A blank row, or text that does not start like a measure, yields no measures and
				// is skipped, so text rows below the table produce nothing.
				for (int iLinha = cabecalho.Linha + 1; iLinha <= area.BottomRowIndex; iLinha++)
				{
					var medidas = Pegar_Medidas(Pegar_Texto(planilha, iLinha, cabecalho.Coluna_Medidas));
					if (medidas.Count == 0)
					{
						continue;
					}

					foreach (var medida in medidas)
					{
						foreach (var acabamento in cabecalho.Acabamentos)
						{
							// Ignora combinações inexistentes, sem valor ou marcadas como “-”.
							var custo = Pegar_Numero(planilha, iLinha, acabamento.Coluna);
							if (custo == null)
							{
								continue;
							}

							var item = new clsLinha_Destino();
							item.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
							item.Fornecedor = objContexto.Nome_Fornecedor;
							item.Tipo_Produto = cntTipo_Produto;
							item.Nome_Produto = nome_produto;
							item.Descricao_Acabamento = Montar_Descricao(acabamento.Rotulo, medida);
							item.Largura = medida.Largura;
							item.Profundidade = medida.Profundidade;
							// A missing height reaches this point as null. For example,
							// "2,20X1,00" gives Largura 220, Profundidade 100 and Altura 75.
							item.Altura = medida.Altura == null ? cntAltura_Padrao : medida.Altura;
							item.Referencia_Fornecedor = nome_produto;
							item.Linha_Produto = cntLinha_Produto;
							item.Custo = custo;
							item.Unidade = cntUnidade;
							itens.Add(item);
						}
					}
				}

				return itens;
			}

			/// <summary>
			/// The exact name wins first, ignoring case and surrounding spaces, even when an
			/// earlier sheet would match the fallback. Otherwise the first sheet whose accent-free,
			/// uppercased name contains FABRICA is used, so "Preços Fábrica" is also accepted.
			/// </summary>
			private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
			{
				foreach (Worksheet worksheet in objOrigem.Worksheets)
				{
					if (string.Equals(worksheet.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
					{
						return worksheet;
					}
				}

				foreach (Worksheet worksheet in objOrigem.Worksheets)
				{
					if (Normalizar(worksheet.Name).Contains("FABRICA"))
					{
						return worksheet;
					}
				}

				throw new Exception("A planilha \"" + cntPlanilha_Origem + "\" não foi encontrada no arquivo de origem.");
			}

			/// <summary>
			/// Cells are scanned row by row, left to right, and the first cell reading MEDIDAS in
			/// any case or accent form becomes the header. Every non-empty cell to its right in
			/// that row becomes a finish column, even after gaps. If there are none, the method
			/// throws instead of returning an empty header.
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

						var cabecalho = new clsCabecalho();
						cabecalho.Linha = iLinha;
						cabecalho.Coluna_Medidas = iColuna;

						for (int iColuna_Acabamento = iColuna + 1; iColuna_Acabamento <= objIntervalo.RightColumnIndex; iColuna_Acabamento++)
						{
							var rotulo_Acabamento = Pegar_Texto(objPlanilha, iLinha, iColuna_Acabamento);
							if (rotulo_Acabamento.Length == 0)
							{
								continue;
							}

							var acabamento = new clsAcabamento();
							acabamento.Coluna = iColuna_Acabamento;
							acabamento.Rotulo = rotulo_Acabamento;
							cabecalho.Acabamentos.Add(acabamento);
						}

						if (cabecalho.Acabamentos.Count == 0)
						{
							throw new Exception("Nenhuma coluna de acabamento foi encontrada ao lado do cabeçalho \"Medidas\".");
						}

						return cabecalho;
					}
				}

				throw new Exception("O cabeçalho \"" + cntRotulo_Medidas + "\" não foi encontrado na planilha de origem.");
			}

			/// <summary>
			/// Only the top row of the used range is read. Empty and numeric cells are skipped, so
			/// the first text cell becomes the name, uppercased.
			/// </summary>
			private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
			{
				for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
				{
					var celula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];
					if (celula.Value.IsEmpty || celula.Value.IsNumeric)
					{
						continue;
					}

					var nome = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);
					if (nome.Length > 0)
					{
						return nome.ToUpper();
					}
				}

				throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
			}

			/// <summary>
			/// Uses DisplayText, so the value comes back as formatted in the sheet. Runs of
			/// whitespace, line breaks included, are collapsed to one space and trimmed, so a label
			/// wrapped over two lines compares equal to the same label on one line.
			/// </summary>
			private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
			{
				var celula = objPlanilha.Cells[iLinha, iColuna];
				if (celula.Value.IsEmpty)
				{
					return string.Empty;
				}

				var texto = celula.DisplayText ?? string.Empty;
				texto = Regex.Replace(texto, @"\s+", " ");
				return texto.Trim();
			}

			/// <summary>
			/// Only numeric cell values count. A "-" or a price typed as text returns null, and
			/// that combination is dropped.
			/// </summary>
			private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
			{
				var celula = objPlanilha.Cells[iLinha, iColuna];
				if (celula.Value.IsEmpty || !celula.Value.IsNumeric)
				{
					return null;
				}

				return celula.Value.NumericValue;
			}

			/// <summary>
			/// Each part between "/" is trimmed and matched as width X depth. A height follows
			/// either after another X, or after plain whitespace only when written with a decimal
			/// separator. So "2,20 x 1,00 0,75" reads 0,75 as the height, while "2,20X1,00 8
			/// LUGARES" keeps "8 LUGARES" as Observacao. Empty text fails the match and gives an
			/// empty list.
			/// </summary>
			private static List<clsMedida> Pegar_Medidas(string sTexto)
			{
				var medidas = new List<clsMedida>();
				var dimensoes = sTexto.Split(new[] { '/' });

				foreach (var dimensao in dimensoes)
				{
					var match = myRegex_Medida.Match(dimensao.Trim());
					if (!match.Success)
					{
						// Não interrompe a importação quando o fornecedor deixar uma medida sem padrão.
						continue;
					}

					var medida = new clsMedida();
					// For example, "2,20" becomes 2.2, and 2.2 × 100 gives 220.
					medida.Largura = Converter_Metro_Centimetro(match.Groups["largura"].Value);
					medida.Profundidade = Converter_Metro_Centimetro(match.Groups["profundidade"].Value);
					// The height group is empty when absent, so the converter returns null here.
					medida.Altura = Converter_Metro_Centimetro(match.Groups["altura"].Value);
					medida.Observacao = match.Groups["observacao"].Value.Trim();
					medidas.Add(medida);
				}

				return medidas;
			}

			/// <summary>
			/// The lookup key is the label after whitespace collapsing and Normalizar, so case and
			/// accents in the header don't matter, but spacing around "/" must match the key. The
			/// measure's trailing text is appended, for example "LAMINA 1" with Observacao "" gives
			/// only the translated text.
			/// </summary>
			private static string Montar_Descricao(string sRotulo, clsMedida objMedida)
			{
				var rotulo = Normalizar(sRotulo);
				if (!myAcabamentos.ContainsKey(rotulo))
				{
					throw new Exception("O acabamento \"" + sRotulo + "\" não está na tabela de tradução do esquema " + cntCodigo + ".");
				}

				var descricao = myAcabamentos[rotulo] + " " + objMedida.Observacao;
				descricao = Regex.Replace(descricao, @"\s+", " ");
				return descricao.Trim().ToUpper();
			}

			/// <summary>
			/// The comma is replaced so that both decimal separators parse under the invariant
			/// culture. The result is rounded to a whole number, and an empty group gives null.
			/// </summary>
			private static double? Converter_Metro_Centimetro(string sValor)
			{
				double valor;
				if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out valor))
				{
					return null;
				}

				return Math.Round(valor * 100, 0);
			}

			/// <summary>
			/// Decomposes to FormD, drops combining marks and uppercases, so "Preços Fábrica"
			/// becomes "PRECOS FABRICA".
			/// </summary>
			private static string Normalizar(string sTexto)
			{
				if (string.IsNullOrEmpty(sTexto))
				{
					return string.Empty;
				}

				var formD = sTexto.Normalize(NormalizationForm.FormD);
				var resultado = new StringBuilder();

				foreach (var caractere in formD)
				{
					if (CharUnicodeInfo.GetUnicodeCategory(caractere) != System.Globalization.UnicodeCategory.NonSpacingMark)
					{
						resultado.Append(caractere);
					}
				}

				return resultado.ToString().Normalize(NormalizationForm.FormC).ToUpper();
			}

			/// <summary>
			/// Holds the header row, its Medidas column and the finish columns, in left-to-right
			/// order. Acabamentos is created in the constructor and is never null.
			/// </summary>
			private class clsCabecalho
			{
				public int Linha { get; set; }
				public int Coluna_Medidas { get; set; }
				public List<clsAcabamento> Acabamentos { get; private set; }

				public clsCabecalho()
				{
					this.Acabamentos = new List<clsAcabamento>();
				}
			}

			private class clsAcabamento
			{
				public int Coluna { get; set; }
				public string Rotulo { get; set; }
			}

			/// <summary>
			/// Sizes are in centimetres. Observacao is the text that follows the dimensions and
			/// unit.
			/// </summary>
			private class clsMedida
			{
				public double? Largura { get; set; }
				public double? Profundidade { get; set; }
				public double? Altura { get; set; }
				public string Observacao { get; set; }
			}
		}
	}
}
