using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Text;
using System.Globalization;
using DevExpress.Spreadsheet;



namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_058
{

	/// <summary>
	/// Esquema do fornecedor 000966 - FENVETOR - para as peças da coleção NOTTE na planilha de preços de fábrica.
	/// 
	/// Na planilha de origem, as peças da coleção NOTTE vêm agrupadas por "SISTEMA NOTTE ..." (PALHA SEXTAVADA, 
	/// ESTOFADO / FRISOS INOX e ESTOFADO OU LAQUEADO) na aba "PreçosFabrica". As peças são ABA e CABECEIRA, com
	/// largura e altura em metros e o preço à direita.
	/// 
	/// Cada peça vira um produto por acabamento do SISTEMA atual e por largura:
	/// 
	/// - PALHA SEXTAVADA: NATURAL e LAQUEADA;
	/// - ESTOFADO / FRISOS INOX: ESTOFAMENTO LISO com FRISOS INOX;
	/// - ESTOFADO OU LAQUEADO: ESTOFAMENTO LISO e LACA BRILHO ou ACETINADA.
	/// 
	/// O KIT DE DOBRADIÇAS não tem sistema e entra como acessório, uma vez para cada texto e preço.
	/// </summary>
	public class clsEsquema_C000966_058 : IEsquema
	{
		#region Atributos
		public const string cntCodigo = "000966_058";

		private const string cntPlanilha_Origem = "PreçosFabrica";

		private const string cntTipo_Cabeceira = "CABECEIRA";
		private const string cntTipo_Acessorio = "ACESSORIO";

		private const string cntNome_Produto = "NOTTE";
		private const string cntEstrutura = "AÇO INOX";
		private const string cntLinha_Produto = "QUARTOS";
		private const string cntUnidade = "UN";

		private static readonly Dictionary<string, string[]> mySistemas = new Dictionary<string, string[]>()
		{
			{ "PALHA SEXTAVADA", new string[] { "PALHA SEXTAVADA NATURAL", "PALHA SEXTAVADA LAQUEADA" } },
			{ "ESTOFADO / FRISOS INOX", new string[] { "ESTOFAMENTO LISO E FRISOS INOX" } },
			{ "ESTOFADO OU LAQUEADO", new string[] { "ESTOFAMENTO LISO", "LACA BRILHO/ACETINADA" } }
		};

		private static readonly Regex myRegex_Sistema = new Regex(@"^SISTEMA\s+[""']+NOTTE[""']+\s*(?<sistema>.+)$");
		private static readonly Regex myRegex_Peca = new Regex(@"^(?<peca>ABA|CABECEIRA)\s+(?<largura>\d+[.,]\d+)(?:\s+OU\s+(?<largura2>\d+[.,]\d+))?\s*X\s*(?<altura>\d+[.,]\d+)\s*M?$");
		private static readonly Regex myRegex_Kit = new Regex(@"^KIT DE DOBRADICAS\b");
		#endregion

		#region Propriedades
		public string Codigo
		{
			get { return cntCodigo; }
		}
		#endregion

		#region Métodos
		public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
		{
			List<clsLinha_Destino> lstRetorno = new List<clsLinha_Destino>();
			List<string> lstKits = new List<string>();

			// Acha a planilha
			Worksheet objPlanilha = Pegar_Planilha(objOrigem);
			CellRange objIntervalo = objPlanilha.GetUsedRange();

			string[] arrSistema_Atual = null;

			for (int nLinha = objIntervalo.TopRowIndex; nLinha <= objIntervalo.BottomRowIndex; nLinha++)
			{
				// Cells are scanned left to right, and the first cell that is a title, a kit or a
				// piece ends the row. Text cells without a price to their right are passed over.
				for (int nColuna = objIntervalo.LeftColumnIndex; nColuna <= objIntervalo.RightColumnIndex; nColuna++)
				{
					string sTexto = Pegar_Texto(objPlanilha, nLinha, nColuna);
					if (sTexto.Length == 0)
						continue;

					string sNormalizado = Normalizar(sTexto);
					sNormalizado = Regex.Replace(sNormalizado, @"\s+", " ").Trim();

					// The title is checked before the price, so a title cell needs no price.
					Match objSistema = myRegex_Sistema.Match(sNormalizado);
					if (objSistema.Success)
					{
						string sSistema = objSistema.Groups["sistema"].Value.Trim();
						// After accent removal, uppercasing and collapsing spaces, the text after
						// the title must equal a key exactly, including the spaces around "/". Any
						// other system stops the import.
						if (!mySistemas.ContainsKey(sSistema))
							throw new Exception(String.Format("O sistema \"{0}\" (linha {1} da origem) não está na tabela do esquema {2}.", sTexto, nLinha + 1, cntCodigo));

						arrSistema_Atual = mySistemas[sSistema];
						break;
					}

					double? nCusto = Pegar_Numero_Direita(objPlanilha, objIntervalo, nLinha, nColuna);
					if (!nCusto.HasValue)
						continue;

					if (myRegex_Kit.IsMatch(sNormalizado))
					{
						// A kit is deduplicated by its normalized text plus price. The same text
						// at another price gives another row, and the description is always the
						// fixed text below.
						string sChave = sNormalizado + "|" + nCusto.Value.ToString(CultureInfo.InvariantCulture);
						if (lstKits.Contains(sChave))
							break;

						lstKits.Add(sChave);

						lstRetorno.Add(Montar_Linha(objContexto, cntTipo_Acessorio, "KIT DE DOBRADIÇAS LATERAIS (2 LADOS)", nCusto));
						break;
					}

					Match objPeca = myRegex_Peca.Match(sNormalizado);
					if (!objPeca.Success)
						continue;

					// The kit is the only priced item allowed before the first system title.
					if (arrSistema_Atual == null)
						throw new Exception(String.Format("A peça da linha {0} da origem vem antes do título de algum SISTEMA \"NOTTE\".", nLinha + 1));

					List<string> lstLarguras = new List<string>() { objPeca.Groups["largura"].Value };
					if (objPeca.Groups["largura2"].Success) // "ABA 0,66 OU 0,68 X 0,30 M" - duas larguras, uma para cada produto
						lstLarguras.Add(objPeca.Groups["largura2"].Value);

					// Only ABA gets a prefix in the description; CABECEIRA starts directly at "AÇO
					// INOX".
					string sPeca = objPeca.Groups["peca"].Value == "ABA" ? "ABA, " : string.Empty;

					// One row per finish times width, all at the same price. For example, "ABA
					// 0,66 OU 0,68 X 0,30 M" under PALHA SEXTAVADA gives four rows of 66 or 68 by
					// 30 cm, with depth left empty.
					foreach (string sEstrutura_Acabamento in arrSistema_Atual)
					{
						foreach (string sLargura in lstLarguras)
						{
							clsLinha_Destino objDestino = Montar_Linha(objContexto, cntTipo_Cabeceira, sPeca + "AÇO INOX, " + sEstrutura_Acabamento, nCusto);
							objDestino.Largura = Converter_Metro_Centimetro(sLargura);
							objDestino.Altura = Converter_Metro_Centimetro(objPeca.Groups["altura"].Value);

							lstRetorno.Add(objDestino);
						}
					}

					break;
				}
			}

			if (lstRetorno.Count == 0)
				throw new Exception("Nenhuma peça do SISTEMA \"NOTTE\" com preço foi encontrada na planilha de origem.");

			return lstRetorno;
		}
		#endregion

		#region funções internas
		// A aba de preços de fábrica na planilha de origem.
		private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
		{
			foreach (Worksheet objPlanilha in objOrigem.Worksheets)
			{
				if (String.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
					return objPlanilha;
			}

			foreach (Worksheet objPlanilha in objOrigem.Worksheets)
			{
				if (Normalizar(objPlanilha.Name).Contains("FABRICA"))
					return objPlanilha;
			}

			throw new Exception(String.Format("A planilha \"{0}\" não foi encontrada no arquivo de origem.", cntPlanilha_Origem));
		}

		// O texto na tela (DisplayText) é lido - as linhas descritivas ficam mescladas várias colunas adiante da 
		// célula em que começam.    
		private static string Pegar_Texto(Worksheet objPlanilha, int nLinha, int nColuna)
		{
			Cell objCelula = objPlanilha.Cells[nLinha, nColuna];
			if (objCelula.Value.IsEmpty || !objCelula.Value.IsText)
				return String.Empty;

			return Regex.Replace(objCelula.DisplayText ?? String.Empty, @"\s+", " ").Trim();
		}

		// O primeiro valor numérico à direita da célula (dentro do intervalo preenchido), ou nulo.    
		private static double? Pegar_Numero_Direita(Worksheet objPlanilha, CellRange objIntervalo, int nLinha, int nColuna)
		{
			for (int nColuna_Atual = nColuna + 1; nColuna_Atual <= objIntervalo.RightColumnIndex; nColuna_Atual++)
			{
				Cell objCelula = objPlanilha.Cells[nLinha, nColuna_Atual];
				if (objCelula.Value.IsNumeric)
					return objCelula.Value.NumericValue;
			}

			return null;
		}

		// Monta uma linha destino de um produto da coleção NOTTE.
		private static clsLinha_Destino Montar_Linha(clsEsquema_Contexto objContexto, string sTipo, string sDescricao, double? nCusto)
		{
			return new clsLinha_Destino()
			{
				Codigo_Fornecedor = objContexto.Codigo_Fornecedor,
				Fornecedor = objContexto.Nome_Fornecedor,
				Tipo_Produto = sTipo,
				Nome_Produto = cntNome_Produto,
				Referencia_Fornecedor = cntNome_Produto,
				Descricao_Acabamento = sDescricao,
				Linha_Produto = cntLinha_Produto,
				Unidade = cntUnidade,
				Custo = nCusto
			};
		}

		// As medidas estão em metros (0,66 = 66 cm).
		private static double? Converter_Metro_Centimetro(string sValor)
		{
			double nValor;
			if (!Double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out nValor))
				return null;

			// Always metres: "0,66" gives 66 and "1,60" gives 160. Unlike the bedside-table
			// layout, there is no integer-in-centimetre rule.
			return Math.Round(nValor * 100.0);
		}

		// Sem acento e em maiúsculas (pode ser nulo).
		private static string Normalizar(string sTexto)
		{
			if (String.IsNullOrEmpty(sTexto))
				return String.Empty;

			string sFormD = sTexto.Normalize(NormalizationForm.FormD);

			StringBuilder objRetorno = new StringBuilder();
			foreach (char cCaracter in sFormD)
			{
				if (CharUnicodeInfo.GetUnicodeCategory(cCaracter) != UnicodeCategory.NonSpacingMark)
					objRetorno.Append(cCaracter);
			}

			// Dropping the marks turns "Ç" into "C", which is why the kit pattern is spelled
			// "DOBRADICAS". The length can change here, so positions found in this text do not map
			// back to the original.
			return objRetorno.ToString().Normalize(NormalizationForm.FormC).ToUpper();
		}
		#endregion
	}
}
