/*
 * Converts a price sheet holding several header blocks into destination rows, both for tables and
 * for bases sold on their own. Each row with a MEDIDAS cell starts a block, and that block uses
 * its own finish columns for the rows up to the next header. Within a block, a measures cell that
 * begins with BASE becomes one base row, priced from the first number to its right. Any other cell
 * is split on '/' into sizes, and each size is crossed with every priced finish and with every top
 * that finish expands to. Marble labels expand into one top per listed stone, other labels go
 * through a fixed table, and a priced unknown label or a missing header throws.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;


namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_050
	{
	public class clsEsquema_C000966_050 : Esquemas.IEsquema
		{
		public const string cntCodigo = "000966_050";

		private const string cntPlanilha_Origem = "PreçosFabrica";
		private const string cntRotulo_Medidas = "MEDIDAS";
		/// <summary>
		/// A measures cell whose accent-free upper-case text starts with this is a base-only row,
		/// not a size.
		/// </summary>
		private const string cntRotulo_Base = "BASE";
		/// <summary>
		/// A finish label containing this after Normalizar is read as a list of marbles instead of
		/// being looked up in myTampos.
		/// </summary>
		private const string cntRotulo_Marmore = "MARMORE";
		private const string cntTipo_Produto = "MESA JANTAR";
		private const string cntTipo_Produto_Base = "BASE MESA JANTAR";
		private const string cntLinha_Produto = "FENVETOR";
		private const string cntUnidade = "UN";
		private const double cntAltura_Padrao = 75;
		private const string cntFormato_Retangular = "RETANGULAR";
		private const string cntFormato_Quadrada = "QUADRADA";
		private const string cntBase = "BASE AÇO CARBONO LAQUEADO";
		/// <summary>
		/// Ends in a space because each marble name is appended directly after it.
		/// </summary>
		private const string cntTampo_Marmore = "TAMPO EM MÁRMORE ";

		/// <summary>
		/// Keys are labels with accents stripped, in upper case and with single spaces, so 'Lâmina
		/// 2 ou Demolição' matches the last entry.
		/// </summary>
		private static readonly Dictionary<string, string> myTampos = new Dictionary<string, string>()
			{
				{ "LACA / CRISTAL COMUM", "TAMPO LACA/CRISTAL COMUM" },
				{ "LACA / CRISTAL CLEAR", "TAMPO LACA/CRISTAL CLEAR" },
				{ "LAMINA 1", "TAMPO LÂMINA 1" },
				{ "LAMINA 2 OU DEMOLICAO", "TAMPO LÂMINA 2 OU DEMOLIÇÃO" }
			};

		/// <summary>
		/// Captures the stones after 'tampo em mármore(s)' and drops any trailing part that starts
		/// with the word 'foto'. For 'Tampo em mármores Branco / Preto foto abaixo' the list is
		/// 'Branco / Preto'.
		/// </summary>
		private static readonly Regex myRegex_Marmores = new Regex(
			@"tampo\s+em\s+m[áa]rmores?\s+(?<lista>.+?)(?:\s+foto\b.*)?$",
			RegexOptions.IgnoreCase);

		/// <summary>
		/// Matches a limit such as 'até 1.80' or 'ATE 1,80'. The number needs a decimal separator,
		/// so 'até 2' does not match and no limit is added.
		/// </summary>
		private static readonly Regex myRegex_Limite_Base = new Regex(
			@"AT[ÉE]\s+(?<limite>\d+[.,]\d+)",
			RegexOptions.IgnoreCase);

		private static readonly Regex myRegex_Medida = new Regex(
			@"^(?<largura>\d+(?:[.,]\d+)?)\s*[Xx]\s*(?<profundidade>\d+(?:[.,]\d+)?)(?:\s*[Xx]?\s*(?<altura>\d+(?:[.,]\d+)?))?\s*(?:mts|m)?\b\s*(?<observacao>.*)$");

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
			List<clsCabecalho> objCabecalhos = Pegar_Cabecalhos(objPlanilha, objIntervalo);
			string sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);


			for (int iBloco_Indice = 0; iBloco_Indice < objCabecalhos.Count; iBloco_Indice++)
				{
				clsCabecalho objCabecalho = objCabecalhos[iBloco_Indice];
				// With headers on rows 3 and 20, the first block covers rows 4 to 19 and the
				// second covers rows 21 to the last used row, so a header row is never read as
				// data.
				int iLinha_Final = iBloco_Indice + 1 < objCabecalhos.Count ?
					objCabecalhos[iBloco_Indice + 1].Linha - 1 : objIntervalo.BottomRowIndex;

				for (int iLinha = objCabecalho.Linha + 1; iLinha <= iLinha_Final; iLinha++)
					{
					string sTexto = Pegar_Texto(objPlanilha, iLinha, objCabecalho.Coluna_Medidas);


					// The base check runs before size parsing, so a base row is never also read as
					// a size. A base row without any numeric cell comes back null and is dropped.
					if (Normalizar(sTexto).StartsWith(cntRotulo_Base))
						{
						Esquemas.Base.clsLinha_Destino objBase = Montar_Linha_Base(objPlanilha, objIntervalo, objCabecalho, iLinha, sTexto, objContexto, sNome_Produto);


						if (objBase != null)
							{
							objRetorno.Add(objBase);
							}

						continue;
						}


					List<clsMedida> objMedidas = Pegar_Medidas(sTexto);


					if (objMedidas.Count == 0)
						{
						continue;
						}


					foreach (clsMedida objMedida in objMedidas)
						{
						foreach (clsAcabamento objAcabamento in objCabecalho.Acabamentos)
							{
							double? nCusto = Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna);


							if (!nCusto.HasValue)
								{
								continue;
								}


							// One cost cell yields one row per top, so a marble finish listing
							// three stones gives three rows with the same cost.
							foreach (string sTampo in Pegar_Tampos(objCabecalho, objAcabamento))
								{
								Esquemas.Base.clsLinha_Destino objLinha = Montar_Linha(objContexto, sNome_Produto);


								objLinha.Tipo_Produto = cntTipo_Produto;
								objLinha.Descricao_Acabamento = Montar_Descricao(sTampo, objMedida);
								objLinha.Largura = objMedida.Largura;
								objLinha.Profundidade = objMedida.Profundidade;
								objLinha.Altura = objMedida.Altura ?? cntAltura_Padrao;
								objLinha.Custo = nCusto;
								objRetorno.Add(objLinha);
								}
							}
						}
					}
				}

			return objRetorno;
			}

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
		/// Collects every header in sheet order, at most one per row because the break leaves the
		/// row after its first MEDIDAS cell. Each header must have at least one label to its right,
		/// or the method throws with the row number counted from 1.
		/// </summary>
		private static List<clsCabecalho> Pegar_Cabecalhos(Worksheet objPlanilha, CellRange objIntervalo)
			{
			List<clsCabecalho> objRetorno = new List<clsCabecalho>();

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
						throw new Exception("Nenhuma coluna de acabamento foi encontrada ao lado do cabeçalho \"Medidas\" da linha " + (iLinha + 1).ToString() + ".");
						}


					objRetorno.Add(objCabecalho);
					break;
					}
				}


			if (objRetorno.Count == 0)
				{
				throw new Exception("O cabeçalho \"MEDIDAS\" não foi encontrado na planilha de origem.");
				}

			return objRetorno;
			}

		private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
			{
			for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
				{
				Cell objCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];


				if (objCelula.Value.IsEmpty || objCelula.Value.IsNumeric)
					{
					continue;
					}


				// Text from the first '(' onward is dropped, so 'Mesa X (valores)' gives 'MESA X'.
				// A cell starting with '(' becomes empty and the scan moves on to the next column.
				string sTexto = Regex.Replace(Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna), @"\(.*$", "");
				sTexto = sTexto.Trim();


				if (sTexto.Length > 0)
					{
					return sTexto.ToUpper();
					}
				}


			throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
			}

		/// <summary>
		/// An empty cell gives an empty string, which the BASE check and the size parser both treat
		/// as nothing to do.
		/// </summary>
		private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
			{
			Cell objCelula = objPlanilha.Cells[iLinha, iColuna];


			if (objCelula.Value.IsEmpty)
				{
				return string.Empty;
				}

			return Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
			}

		private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
			{
			Cell objCelula = objPlanilha.Cells[iLinha, iColuna];


			if (objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric)
				{
				return null;
				}

			return objCelula.Value.NumericValue;
			}

		private static List<string> Pegar_Tampos(clsCabecalho objCabecalho, clsAcabamento objAcabamento)
			{
			List<string> objRetorno = new List<string>();
			string sRotulo = Normalizar(objAcabamento.Rotulo);


			if (sRotulo.Contains(cntRotulo_Marmore))
				{
				Match objMarmores = myRegex_Marmores.Match(objAcabamento.Rotulo);


				if (!objMarmores.Success)
					{
					throw new Exception("A lista de mármores não foi encontrada no rótulo \"" + objAcabamento.Rotulo +
						"\" do bloco da linha " + (objCabecalho.Linha + 1).ToString() + ".");
					}


				// Empty pieces from doubled or trailing slashes are skipped, and the names keep
				// their sheet spelling until Montar_Descricao upper-cases them.
				foreach (string sTampo in objMarmores.Groups["lista"].Value.Split('/'))
					{
					if (sTampo.Trim().Length > 0)
						{
						objRetorno.Add(cntTampo_Marmore + sTampo.Trim());
						}
					}

				return objRetorno;
				}


			if (!myTampos.ContainsKey(sRotulo))
				{
				throw new Exception("O acabamento \"" + objAcabamento.Rotulo + "\" do bloco da linha " +
					(objCabecalho.Linha + 1).ToString() + " não está na tabela de tradução do esquema " + cntCodigo + ".");
				}


			objRetorno.Add(myTampos[sRotulo]);
			return objRetorno;
			}

		/// <summary>
		/// The loop stops at the first numeric cell to the right of the measures column, whichever
		/// finish it sits under. Width and depth stay unset and the height is the default 75.
		/// </summary>
		private static Esquemas.Base.clsLinha_Destino Montar_Linha_Base(Worksheet objPlanilha, CellRange objIntervalo, clsCabecalho objCabecalho, int iLinha, string sTexto, Esquemas.clsEsquema_Contexto objContexto, string sNome_Produto)
			{
			double? nCusto = null;


			for (int iColuna = objCabecalho.Coluna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex && !nCusto.HasValue; iColuna++)
				{
				nCusto = Pegar_Numero(objPlanilha, iLinha, iColuna);
				}


			if (!nCusto.HasValue)
				{
				return null;
				}


			StringBuilder objDescricao = new StringBuilder(cntBase);
			Match objLimite = myRegex_Limite_Base.Match(sTexto);


			if (objLimite.Success)
				{
				// 'Base para mesas até 1.80' appends ', PARA MESAS ATÉ 1,80 M', turning the
				// decimal point into a comma.
				objDescricao.Append(", PARA MESAS ATÉ " + objLimite.Groups["limite"].Value.Replace('.', ',') + " M");
				}


			Esquemas.Base.clsLinha_Destino objRetorno = Montar_Linha(objContexto, sNome_Produto);


			objRetorno.Tipo_Produto = cntTipo_Produto_Base;
			objRetorno.Descricao_Acabamento = objDescricao.ToString();
			objRetorno.Altura = cntAltura_Padrao;
			objRetorno.Custo = nCusto;
			return objRetorno;
			}

		/// <summary>
		/// Fills only the fields shared by table rows and base rows; callers set the type,
		/// description, sizes and cost.
		/// </summary>
		private static Esquemas.Base.clsLinha_Destino Montar_Linha(Esquemas.clsEsquema_Contexto objContexto, string sNome_Produto)
			{
			return new Esquemas.Base.clsLinha_Destino
				{
				Codigo_Fornecedor = objContexto.Codigo_Fornecedor,
				Fornecedor = objContexto.Nome_Fornecedor,
				Nome_Produto = sNome_Produto,
				Referencia_Fornecedor = sNome_Produto,
				Linha_Produto = cntLinha_Produto,
				Unidade = cntUnidade
				};
			}

		private static List<clsMedida> Pegar_Medidas(string sTexto)
			{
			List<clsMedida> objRetorno = new List<clsMedida>();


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
				// Parentheses in the observation become spaces, so '(tampo 10mm)' ends up as
				// 'tampo 10mm'.
				objMedida.Observacao = Regex.Replace(objMatch.Groups["observacao"].Value, @"[()]", " ").Trim();
				objRetorno.Add(objMedida);
				}

			return objRetorno;
			}

		private static string Montar_Descricao(string sTampo, clsMedida objMedida)
			{
			// Equal width and depth mean a square table: '1,20 x 1,20' gives 120 and 120, so
			// QUADRADA, and any other pair gives RETANGULAR.
			string sFormato = objMedida.Largura == objMedida.Profundidade ? cntFormato_Quadrada : cntFormato_Retangular;
			StringBuilder objDescricao = new StringBuilder();


			objDescricao.Append(sFormato);
			objDescricao.Append(", ");
			objDescricao.Append(cntBase);
			objDescricao.Append(", ");
			objDescricao.Append(sTampo);
			objDescricao.Append(" ");
			objDescricao.Append(objMedida.Observacao);
			// An empty observation leaves a trailing space that the final Trim removes, giving for
			// example 'RETANGULAR, BASE AÇO CARBONO LAQUEADO, TAMPO LÂMINA 1'.
			return Regex.Replace(objDescricao.ToString(), @"\s+", " ").Trim().ToUpper();
			}

		private static double? Converter_Metro_Centimetro(string sValor)
			{
			double nValor;


			// The comma becomes a point before an invariant parse, so '0,90' and '0.90' both give
			// 90 after scaling by 100. An empty group returns null.
			if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out nValor))
				{
				return null;
				}

			return Math.Round(nValor * 100);
			}

		/// <summary>
		/// Every label comparison goes through this, so 'Mármore' is found to contain MARMORE and
		/// 'Medidas' equals MEDIDAS.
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
