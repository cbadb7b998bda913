/*
 * Turns a factory price sheet into destination rows for a dining table line with one finish, plus
 * one row for the base sold on its own. Processar finds the sheet and the "MEDIDAS" header and
 * reads the product name from the top row. It first adds the row built by Montar_Linha_Base when a
 * row starting with BASE carries a numeric price. Each row below the header is then split on "/"
 * into measures, converted from metres to centimetres and paired with every priced finish column.
 * Montar_Linha fills the fields both kinds of row share, and Montar_Descricao prefixes QUADRADA or
 * RETANGULAR by comparing width and depth.
 */
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas
{
	namespace Esquemas.F000966.C000966_034
	{
		public class clsEsquema_C000966_034 : IEsquema
		{
			public const string cntCodigo = "000966_034";
			private const string cntPlanilha_Origem = "PreçosFabrica";
			/// <summary>
			/// Compared against Normalizar output, so it must stay uppercase and free of accents.
			/// </summary>
			private const string cntRotulo_Medidas = "MEDIDAS";
			/// <summary>
			/// Matched as a prefix of the normalized text in the Medidas column, so any label that
			/// begins with "Base" in any case qualifies.
			/// </summary>
			private const string cntRotulo_Base = "BASE";
			private const string cntTipo_Produto = "MESA JANTAR";
			private const string cntTipo_Produto_Base = "BASE MESA JANTAR";
			private const string cntLinha_Produto = "FENVETOR";
			private const string cntUnidade = "UN";
			/// <summary>
			/// Stands in for Altura on the base row and on any measure without a third dimension.
			/// </summary>
			private const double cntAltura_Padrao = 75;
			private const string cntFormato_Retangular = "RETANGULAR";
			private const string cntFormato_Quadrada = "QUADRADA";
			private const string cntDescricao_Base = "BASE AÇO CARBONO";

			// Existe apenas um acabamento neste fornecedor.
			private static readonly Dictionary<string, string> myAcabamentos = new Dictionary<string, string>
			{
				{ "TAMPO DEMOLICAO NORMAL / ACO CARBONO", "BASE AÇO CARBONO C/ TAMPO MADEIRA DEMOLIÇÃO" }
			};

			// Aceita: 220X60mts, 220X60 m, 220 x 60 x 70 mts e 220.0X60.0 mts.
			private static readonly Regex myRegex_Medida = new Regex(@"^(?<largura>\d+(?:[.,]\d+)?)\s*[Xx]\s*(?<profundidade>\d+(?:[.,]\d+)?)(?:\s*[Xx]?\s*(?<altura>\d+(?:[.,]\d+)?))?\s*(?:[Mm][Tt][Ss]|[Mm])?\b\s*(?<observacao>.*)$");

			public string Codigo
			{
				get { return cntCodigo; }
			}

			/// <summary>
			/// When a base row is found it is always the first item, followed by the table items in
			/// row, measure and finish-column order.
			/// </summary>
			public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
			{
				var itens = new List<clsLinha_Destino>();
				var planilha = Pegar_Planilha(objOrigem);
				var area = planilha.GetUsedRange();
				var cabecalho = Pegar_Cabecalho(planilha, area);

				// O nome do produto vem da primeira coluna preenchida do topo da planilha.
				var nome_produto = Pegar_Nome_Produto(planilha, area);

				// A linha da base é gravada como BASE MESA JANTAR.
				var item_base = Montar_Linha_Base(planilha, area, cabecalho, objContexto, nome_produto);
				if (item_base != null)
				{
					itens.Add(item_base);
				}

				// A BASE row below the header is visited here too, but its text does not start
				// with a digit, so the regex fails and it adds no table item.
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

							var item = Montar_Linha(objContexto, nome_produto);
							item.Tipo_Produto = cntTipo_Produto;
							item.Descricao_Acabamento = Montar_Descricao(acabamento.Rotulo, medida);
							item.Largura = medida.Largura;
							item.Profundidade = medida.Profundidade;
							// For example, "2,20X1,00" gives Largura 220, Profundidade 100 and
							// Altura 75.
							item.Altura = medida.Altura == null ? cntAltura_Padrao : medida.Altura;
							item.Custo = custo;
							itens.Add(item);
						}
					}
				}

				return itens;
			}

			/// <summary>
			/// The exact name wins first, ignoring case and surrounding spaces. Otherwise the first
			/// sheet whose accent-free, uppercased name contains FABRICA is used.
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
			/// Takes the first MEDIDAS cell in row-major order. Every non-empty cell to its right
			/// in that row becomes a finish column, and the method throws if there is none.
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
			/// Reads only the top row of the used range, skipping empty and numeric cells, and
			/// uppercases the first text found.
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
			/// Returns the formatted DisplayText with whitespace runs collapsed and trimmed, or an
			/// empty string for an empty cell.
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
			/// Text such as "-" or a price typed as text returns null and is skipped by the
			/// callers.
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
			/// Scans the whole used range, rows above the header included, for the first row whose
			/// Medidas cell starts with BASE. It returns one item priced from the first numeric
			/// cell to the right of that cell. If no such row has a price, it returns null and
			/// Processar adds nothing.
			/// </summary>
			private static clsLinha_Destino Montar_Linha_Base(Worksheet objPlanilha, CellRange objIntervalo, clsCabecalho objCabecalho, clsEsquema_Contexto objContexto, string sNome_Produto)
			{
				for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
				{
					var rotulo_Medidas = Normalizar(Pegar_Texto(objPlanilha, iLinha, objCabecalho.Coluna_Medidas));
					if (!rotulo_Medidas.StartsWith(cntRotulo_Base))
					{
						continue;
					}

					for (int iColuna = objCabecalho.Coluna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
					{
						var custo = Pegar_Numero(objPlanilha, iLinha, iColuna);
						if (custo == null)
						{
							continue;
						}

						var item = Montar_Linha(objContexto, sNome_Produto);
						item.Tipo_Produto = cntTipo_Produto_Base;
						item.Descricao_Acabamento = cntDescricao_Base;
						// Largura and Profundidade are not set here, since the base row carries no
						// measure.
						item.Altura = cntAltura_Padrao;
						item.Custo = custo;
						return item;
					}
				}

				return null;
			}

			/// <summary>
			/// Fills only the fields that base and table rows share. Callers must still set
			/// Tipo_Produto, Descricao_Acabamento, the sizes and Custo.
			/// </summary>
			private static clsLinha_Destino Montar_Linha(clsEsquema_Contexto objContexto, string sNome_Produto)
			{
				var item = new clsLinha_Destino();
				item.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
				item.Fornecedor = objContexto.Nome_Fornecedor;
				item.Nome_Produto = sNome_Produto;
				item.Referencia_Fornecedor = sNome_Produto;
				item.Linha_Produto = cntLinha_Produto;
				item.Unidade = cntUnidade;
				return item;
			}

			/// <summary>
			/// Each trimmed part between "/" must start with width X depth. Any number right after
			/// the depth is taken as the height, with or without an X and with no decimal separator
			/// required, so "2,20X1,00X0,75" and "2,20X1,00 0,75" both give a height of 75. The
			/// unit is matched in any case, and an unmatched part is skipped.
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
					medida.Largura = Converter_Metro_Centimetro(match.Groups["largura"].Value);
					medida.Profundidade = Converter_Metro_Centimetro(match.Groups["profundidade"].Value);
					medida.Altura = Converter_Metro_Centimetro(match.Groups["altura"].Value);
					medida.Observacao = match.Groups["observacao"].Value.Trim();
					medidas.Add(medida);
				}

				return medidas;
			}

			private static string Montar_Descricao(string sRotulo, clsMedida objMedida)
			{
				var rotulo = Normalizar(sRotulo);
				if (!myAcabamentos.ContainsKey(rotulo))
				{
					throw new Exception("O acabamento \"" + sRotulo + "\" não está na tabela de tradução do esquema " + cntCodigo + ".");
				}

				// Both sizes come from digits the regex has already checked, so neither is null
				// here. "1,20X1,20" gives 120 and 120, so QUADRADA; "2,20X1,00" gives RETANGULAR.
				var formato = objMedida.Largura == objMedida.Profundidade ? cntFormato_Quadrada : cntFormato_Retangular;
				var descricao = formato + " " + myAcabamentos[rotulo] + " " + objMedida.Observacao;
				descricao = Regex.Replace(descricao, @"\s+", " ");
				return descricao.Trim().ToUpper();
			}

			/// <summary>
			/// The comma becomes a dot so that the invariant culture parses both separators. The
			/// result is scaled by 100 and rounded, and an empty group gives null.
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
			/// Drops combining marks after the FormD decomposition and uppercases, so "Aço
			/// Demolição" becomes "ACO DEMOLICAO" and matches the table key.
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
			/// Holds the header row, its Medidas column and the finish columns. Montar_Linha_Base
			/// also reads Coluna_Medidas from it.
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
			/// Sizes are in centimetres. Observacao is the text after the dimensions and is
			/// appended to the description.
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
