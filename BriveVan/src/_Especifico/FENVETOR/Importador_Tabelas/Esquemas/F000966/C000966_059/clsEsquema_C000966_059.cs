using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Text;
using System.Globalization;
using DevExpress.Spreadsheet;



namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_059
{

	/// <summary>
	/// Esquema do fornecedor 000966 - FENVETOR - para a planilha de "Preços de Fábrica" das mesas de cabeceira.
	/// 
	/// Na planilha de origem, os modelos ficam na segunda coluna do intervalo preenchido da aba "PreçosFabrica" e as
	/// suas medidas na terceira, com o preço mais à direita. As partes do modelo e as linhas de acabamento entram no
	/// Descricao_Acabamento de cada medida; os passos de inox (INOX POLIDO/ESCOVADO) substituem o "INOX" do modelo.
	/// 
	/// Cada valor da medida vira um produto:
	/// 
	/// - valores separados por "/" ou "OU" criam um produto para cada um; numa medida redonda os valores são os
	///   diâmetros, que vão para a profundidade.
	/// </summary>
	public class clsEsquema_C000966_059 : IEsquema
	{
		#region Atributos
		public const string cntCodigo = "000966_059";

		private const string cntPlanilha_Origem = "PreçosFabrica";

		private const string cntTipo_Produto = "MESA DE CABECEIRA";
		private const string cntLinha_Produto = "QUARTOS";
		private const string cntUnidade = "UN";

		private const int cntDeslocamento_Modelo = 1;
		private const int cntDeslocamento_Medida = 2;

		private static readonly Regex myRegex_Acabamentos_Inox = new Regex(@"INOX\s+POLIDO(?:\s*/\s*[A-Z]+)+");

		// [LARGURAS] X [PROFUNDIDADE] X [ALTURA] (opcionalmente seguido de "M"), uma ou mais larguras    
		private static readonly Regex myRegex_Retangular = new Regex(@"(?<larguras>\d+[.,]\d+(?:\s*(?:/|OU)\s*\d+[.,]\d+)*)\s*X\s*(?<profundidade>\d+[.,]\d+)\s*X\s*(?<altura>\d+[.,]\d+)(?:\s*M\b)?");

		// [DIAMETROS] (M) DIAMETRO X [ALTURA] (M DE ALTURA)    
		private static readonly Regex myRegex_Diametro_Antes = new Regex(@"(?<diametros>\d+[.,]\d+)\s*(?:M\s*)?DIAMETRO\s*X\s*(?<altura>\d+(?:[.,]\d+)?)\s*(?:M\s*)?(?:DE\s+)?ALTURA");

		// DIAMETRO DE [DIAMETROS] (M) (X [ALTURA] (M DE ALTURA))
		private static readonly Regex myRegex_Diametro_Depois = new Regex(@"DIAMETRO\s+DE\s+(?<diametros>\d+[.,]\d+(?:\s*(?:/|OU)\s*\d+[.,]\d+)*)(?:\s*M\b)?(?:\s*X\s*(?<altura>\d+(?:[.,]\d+)?)\s*(?:M\s*)?(?:DE\s+)?ALTURA)?");

		private static readonly Regex myRegex_Nome = new Regex(@"^(?<nome>\p{Lu}[\p{Lu}]+(?:\s+(?:I{1,3}|IV|\p{Lu}{2,}))*)(?=\s|$)");

		private static readonly string[] myFim_Nome = new string[] { "INOX", "AÇO", "ACO" };

		private static readonly Regex myRegex_Observacao = new Regex(@"DESCONTO|NAO HA ALTERAC|^\*");
		#endregion

		#region Propriedades
		public string Codigo
		{
			get { return cntCodigo; }
		}
		#endregion

		#region tipos internos
		// Modelo da coluna de modelos. As linhas de acabamento lidas depois dele ficam em Extras; as lidas
		// antes do primeiro modelo são levadas para ele.    
		private class clsModelo
		{
			public clsModelo()
			{
				Partes = new List<string>();
				Extras = new List<string>();
			}

			public string Nome { get; set; } // Nome do produto, sem as partes do sistema que o seguem (que vão para Partes).
			public List<string> Partes { get; private set; } // Partes dos sistemas dos modelos (decorações), já sem o tipo de produto.
			public List<string> Extras { get; private set; }

		}

		// Uma medida de um modelo: uma ou mais medidas (um produto de cada), mais as observações escritas
		// em volta.    
		private class clsMedida
		{
			public clsMedida()
			{
				Larguras = new List<double?>();
			}

			public List<double?> Larguras { get; private set; }
			public double? Profundidade { get; set; }
			public double? Altura { get; set; }
			public bool Redonda { get; set; } // A medida é um diâmetro, e os valores da largura são os diâmetros.
			public string Antes { get; set; }
			public string Depois { get; set; }

		}
		#endregion

		#region Métodos
		public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
		{
			List<clsLinha_Destino> lstRetorno = new List<clsLinha_Destino>();

			// Acha a planilha
			Worksheet objPlanilha = Pegar_Planilha(objOrigem);
			CellRange objIntervalo = objPlanilha.GetUsedRange();

			// The model and measure columns sit at fixed offsets from the left edge of the used
			// range, not of the sheet. Moving the table sideways is fine, but adding a column
			// before the models shifts both.
			int nColuna_Modelo = objIntervalo.LeftColumnIndex + cntDeslocamento_Modelo;
			int nColuna_Medida = objIntervalo.LeftColumnIndex + cntDeslocamento_Medida;

			clsModelo objModelo = null;          // Modelo atual
			List<string> lstExtras = new List<string>();
			// This is not reset when a new model starts. It applies to every later measure whose
			// description comes out empty, under any model.
			string sAcabamento_Inox = null;      // Último passo de inox (INOX POLIDO/ESCOVADO) lido; usado quando a medida não tem descrição

			for (int nLinha = objIntervalo.TopRowIndex; nLinha <= objIntervalo.BottomRowIndex; nLinha++)
			{
				string sModelo = Pegar_Texto(objPlanilha, nLinha, nColuna_Modelo);

				// Text that does not start with an uppercase name gives null, so the row keeps the
				// current model. A row can hold both a new model and a measure, and that measure
				// belongs to the new model.
				clsModelo objModelo_Novo = sModelo.Length > 0 ? Pegar_Modelo(sModelo) : null;
				if (objModelo_Novo != null)
				{
					objModelo = objModelo_Novo;
					// lstExtras only fills before the first model exists, because later lines go
					// straight into the current model. So this moves only the lines above the
					// first model.
					objModelo.Extras.AddRange(lstExtras);
					lstExtras.Clear();
				}

				string sMedida = Pegar_Texto(objPlanilha, nLinha, nColuna_Medida);
				if (sMedida.Length == 0)
					continue;

				double? nCusto = Pegar_Numero_Direita(objPlanilha, objIntervalo, nLinha, nColuna_Medida);
				clsMedida objMedida = Pegar_Medida(sMedida);

				if (objMedida == null)
				{
					// Linha identificando o acabamento para as medidas seguintes. Linhas com preço e avisos de
					// "NAO HA ALTERAÇÃO" não entram em lugar nenhum.    
					if (!nCusto.HasValue && !Normalizar(sMedida).Contains("NAO HA ALTERAC"))
					{
						// O passo de inox (INOX POLIDO/ESCOVADO) é guardado para servir de descrição das medidas
						// que não tiverem nenhuma.
						Match objAcabamento_Inox = myRegex_Acabamentos_Inox.Match(Normalizar(sMedida));
						// The step is stored with the spaces around "/" removed, e.g. "INOX POLIDO
						// / ESCOVADO" becomes "INOX POLIDO/ESCOVADO".
						if (objAcabamento_Inox.Success)
							sAcabamento_Inox = Regex.Replace(sMedida.Substring(objAcabamento_Inox.Index, objAcabamento_Inox.Length), @"\s*/\s*", "/");

						if (objModelo == null)
							lstExtras.Add(sMedida);
						else
							objModelo.Extras.Add(sMedida);
					}
					continue;
				}

				// A measure with no numeric cell to its right is an error, not a skipped row. Only
				// finish lines may lack a price.
				if (!nCusto.HasValue)
					throw new Exception(String.Format("A medida \"{0}\" (linha {1} da origem) não tem preço à direita.", sMedida, nLinha + 1));

				if (objModelo == null)
					throw new Exception(String.Format("A medida da linha {0} da origem vem antes de qualquer modelo.", nLinha + 1));

				string sDescricao = Montar_Descricao(objModelo, objMedida);
				if (sDescricao.Length == 0 && sAcabamento_Inox != null)
					sDescricao = sAcabamento_Inox;

				foreach (double? nLarguras in objMedida.Larguras)
				{
					clsLinha_Destino objDestino = new clsLinha_Destino();
					objDestino.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
					objDestino.Fornecedor = objContexto.Nome_Fornecedor;
					objDestino.Tipo_Produto = cntTipo_Produto;
					objDestino.Nome_Produto = objModelo.Nome;
					objDestino.Referencia_Fornecedor = objModelo.Nome;
					objDestino.Descricao_Acabamento = sDescricao;
					// Each value in Larguras makes its own row with the same price, depth and
					// height. A round measure leaves width empty and puts the diameter in depth.
					objDestino.Largura = objMedida.Redonda ? (double?)null : nLarguras; // Em produto redondo, as larguras são os diâmetros - ficam na profundidade.
					objDestino.Profundidade = objMedida.Redonda ? nLarguras : objMedida.Profundidade;
					objDestino.Altura = objMedida.Altura;
					objDestino.Linha_Produto = cntLinha_Produto;
					objDestino.Unidade = cntUnidade;
					objDestino.Custo = nCusto;
					lstRetorno.Add(objDestino);
				}
			}

			// An empty result is treated as a wrong layout rather than returned.
			if (lstRetorno.Count == 0)
				throw new Exception("Nenhuma mesa de cabeceira com medida e preço foi encontrada na planilha de origem.");

			return lstRetorno;
		}
		#endregion

		#region funções internas
		// A aba de preços de fábrica.    
		private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
		{
			foreach (Worksheet objPlanilha in objOrigem.Worksheets)
			{
				// An exact name (trimmed, case-insensitive) wins over the looser "FABRICA" match.
				// Within each pass, the first sheet in workbook order is taken.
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
			// Only text cells count; numeric cells read as empty here, so prices never pass for
			// models or measures.
			if (objCelula.Value.IsEmpty || !objCelula.Value.IsText)
				return String.Empty;

			return Regex.Replace(objCelula.DisplayText ?? String.Empty, @"\s+", " ").Trim();
		}

		// O primeiro valor numérico à direita da célula (dentro do intervalo preenchido), ou nulo.    
		private static double? Pegar_Numero_Direita(Worksheet objPlanilha, CellRange objIntervalo, int nLinha, int nColuna)
		{
			// Text cells in between are skipped; the search stops at the right edge of the used
			// range.
			for (int nColuna_Atual = nColuna + 1; nColuna_Atual <= objIntervalo.RightColumnIndex; nColuna_Atual++)
			{
				Cell objCelula = objPlanilha.Cells[nLinha, nColuna_Atual];
				if (objCelula.Value.IsNumeric)
					return objCelula.Value.NumericValue;
			}

			return null;
		}

		// Modelo da coluna de modelos: o nome do produto vem em letras maiúsculas no começo do texto, seguido das
		// partes do sistema/decoração, que entram na descrição das medidas seguintes; o tipo de produto é eliminado.
		// Textos que não começam com um nome em maiúsculas retornam nulo.    
		private static clsModelo Pegar_Modelo(string sTexto)
		{
			string sMaiusculo = sTexto.ToUpper();

			// Matched on the original text, so a lowercase first letter means "not a model". The
			// end-of-name words are compared exactly as written in myFim_Nome.
			Match objNome = myRegex_Nome.Match(sTexto);
			if (!objNome.Success)
				return null;

			// O nome só vai até a primeira palavra de fim de nome (INOX, AÇO).    
			List<string> lstPartes_Nome = new List<string>();
			foreach (string sParte in objNome.Groups["nome"].Value.Split(' '))
			{
				if (Array.IndexOf(myFim_Nome, sParte) >= 0)
					break;

				lstPartes_Nome.Add(sParte);
			}

			clsModelo objModelo = new clsModelo();
			objModelo.Nome = String.Join(" ", lstPartes_Nome);

			// The end-of-name word itself (e.g. "INOX") stays at the start of the remainder and
			// becomes a part.
			string sRestante = sMaiusculo.Substring(objModelo.Nome.Length);
			sRestante = Regex.Replace(sRestante, cntTipo_Produto, " "); // As partes são repetidas depois de cada tipo de produto.    

			// Parts are split first on runs of three or more hyphens, then each piece on "/".
			foreach (string sParte in Regex.Split(sRestante, @"-{3,}"))
			{
				// Avisos de desconto e rodapés de nota são descartados.    
				if (myRegex_Observacao.IsMatch(Normalizar(sParte.Trim())))
					continue;

				// As partes separadas por "/" valem cada uma por si.    
				foreach (string sParte_Fim in sParte.Split('/'))
				{
					string sLimpo = Regex.Replace(sParte_Fim, @"\s+", " ").Trim(' ', '.', ',', '-');
					if (sLimpo.Length > 0)
						objModelo.Partes.Add(sLimpo);
				}
			}

			return objModelo;
		}

		// Largura X profundidade X altura com as observações escritas antes e depois - ou o diâmetro de uma mesa
		// redonda. Ambas aceitam mais de um valor separado por "/" ou "OU".    
		private static clsMedida Pegar_Medida(string sTexto)
		{
			string sNormalizado = Normalizar(sTexto);
			clsMedida objMedida = new clsMedida();

			// The rectangular form is tried first, then diameter before height, then "DIAMETRO
			// DE". Only "DIAMETRO DE" accepts several diameters, and its height is optional.
			Match objRetangular = myRegex_Retangular.Match(sNormalizado);
			if (objRetangular.Success)
			{
				foreach (string sLargura in Regex.Split(objRetangular.Groups["larguras"].Value, @"\s*(?:/|OU)\s*"))
					objMedida.Larguras.Add(Converter_Centimetro(sLargura));

				objMedida.Profundidade = Converter_Centimetro(objRetangular.Groups["profundidade"].Value);
				objMedida.Altura = Converter_Centimetro(objRetangular.Groups["altura"].Value);
			}
			else
			{
				objRetangular = myRegex_Diametro_Antes.Match(sNormalizado);
				if (!objRetangular.Success)
					objRetangular = myRegex_Diametro_Depois.Match(sNormalizado);

				if (!objRetangular.Success)
					return null;

				objMedida.Redonda = true;

				foreach (string sDiametro in Regex.Split(objRetangular.Groups["diametros"].Value, @"\s*(?:/|OU)\s*"))
					objMedida.Larguras.Add(Converter_Centimetro(sDiametro));

				if (objRetangular.Groups["altura"].Success)
					objMedida.Altura = Converter_Centimetro(objRetangular.Groups["altura"].Value);
			}

			string sMaiusculo = sTexto.ToUpper();
			// The match position comes from the normalized text and is used on the uppercased
			// original. This depends on Normalizar keeping one character per input character.
			objMedida.Antes = sMaiusculo.Substring(0, objRetangular.Index).Trim();
			// "(CADA)" is dropped and outer parentheses are trimmed, so "(CADA) (LAQUEADO)"
			// becomes "LAQUEADO".
			objMedida.Depois = Regex.Replace(sMaiusculo.Substring(objRetangular.Index + objRetangular.Length), @"\(\s*CADA\s*\)", " ").Trim().Trim('(', ')', ' ');

			return objMedida;
		}

		// As partes do modelo e da medida se somam sem repetição (as partes do modelo vêm primeiro).
		// Passos de inox (INOX POLIDO/ESCOVADO) substituem o primeiro "INOX" já existente nas partes do modelo ou
		// entram depois delas. As demais observações extras vão para o Descricao_Acabamento; dentro de cada uma, as
		// separadas por "/" valem por si.    
		private static string Montar_Descricao(clsModelo objModelo, clsMedida objMedida)
		{
			List<string> lstPartes = new List<string>(objModelo.Partes);
			List<string> lstBrutas = new List<string>();

			foreach (string sExtra in objModelo.Extras)
				lstBrutas.Add(sExtra.ToUpper());

			if (objMedida.Antes.Length > 0)
				lstBrutas.Add(objMedida.Antes);

			string sAcabamento_Inox = null;
			List<string> lstDescricao = new List<string>();

			// The inox step is cut out before splitting on "/", which would otherwise break "INOX
			// POLIDO/ESCOVADO" into pieces. If several lines carry a step, the last one wins.
			foreach (string sBruto in lstBrutas)
			{
				Match objAcabamento_Inox = myRegex_Acabamentos_Inox.Match(Normalizar(sBruto));
				if (objAcabamento_Inox.Success)
				{
					sAcabamento_Inox = Regex.Replace(sBruto.Substring(objAcabamento_Inox.Index, objAcabamento_Inox.Length), @"\s*/\s*", "/");

					string sResto = (sBruto.Substring(0, objAcabamento_Inox.Index) + " " + sBruto.Substring(objAcabamento_Inox.Index + objAcabamento_Inox.Length)).Trim();
					if (sResto.Length > 0)
						lstDescricao.AddRange(Separar_Partes(sResto));
				}
				else
				{
					lstDescricao.AddRange(Separar_Partes(sBruto));
				}
			}

			if (sAcabamento_Inox != null)
			{
				int nPosicao_Inox = lstPartes.FindIndex(delegate (string sParte) { return Regex.IsMatch(Normalizar(sParte), @"\bINOX\b"); });
				if (nPosicao_Inox >= 0)
					lstPartes[nPosicao_Inox] = Regex.Replace(lstPartes[nPosicao_Inox], @"\bINOX\b", sAcabamento_Inox);
				else
					lstPartes.Add(sAcabamento_Inox);
			}

			lstPartes.AddRange(lstDescricao);

			if (objMedida.Depois.Length > 0)
				lstPartes.Add(objMedida.Depois);

			// Duplicates are dropped after whitespace is collapsed, by exact, case-sensitive text;
			// the first occurrence keeps its place.
			List<string> lstRetorno = new List<string>();
			foreach (string sParte in lstPartes)
			{
				string sLimpo = Regex.Replace(sParte, @"\s+", " ").Trim();
				if (sLimpo.Length > 0 && !lstRetorno.Contains(sLimpo))
					lstRetorno.Add(sLimpo);
			}

			return String.Join(", ", lstRetorno);
		}

		// Partes de um texto separadas por "/".    
		private static List<string> Separar_Partes(string sTexto)
		{
			List<string> lstRetorno = new List<string>();

			foreach (string sParte in sTexto.Split('/'))
			{
				string sLimpo = Regex.Replace(sParte, @"\s+", " ").Trim(' ', '.', ',', '-');
				if (sLimpo.Length > 0)
					lstRetorno.Add(sLimpo);
			}

			return lstRetorno;
		}

		// Número com separador decimal está em metros ("0,80" = 80 cm, "0.48" = 48 cm). Inteiro sem separador já
		// é em centímetro ("100", "90", "60" = 60 cm) - exceto até 3, que só pode ser em metros.    
		private static double? Converter_Centimetro(string sValor)
		{
			double nValor;
			if (!Double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out nValor))
				return null;

			// A bare integer up to 3 is read as metres: "2" gives 200, "90" stays 90, "0,48" gives
			// 48. A value that cannot be parsed gives null and still makes a row.
			if (!sValor.Contains(",") && !sValor.Contains(".") && nValor > 3)
				return nValor;

			return Math.Round(nValor * 100.0);
		}

		// Sem acento e em maiúsculas (pode ser nulo).    
		private static string Normalizar(string sTexto)
		{
			if (String.IsNullOrEmpty(sTexto))
				return String.Empty;

			StringBuilder objRetorno = new StringBuilder();
			foreach (char cCaracter in sTexto)
			{
				// Cada caractere é decomposto sozinho e só o seu primeiro caractere (a letra base) é mantido.    
				string sDecomposto = cCaracter.ToString().Normalize(NormalizationForm.FormD);
				objRetorno.Append(sDecomposto.Length > 0 ? sDecomposto[0] : cCaracter);
			}

			return objRetorno.ToString().ToUpper();
		}
		#endregion
	}
}
