using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_001 {
	/*#
	Este esquema lê a planilha PreçosFabrica de Fenvetor, que lista os produtos agrupados
	por nome do produto, e gera uma linha de tabela de preços para cada descrição de acabamento
	cadastrada para a combinação do nome do produto com o texto do item, resultando, por exemplo,
	em "ALICANTE - C/B, ESTR MADEIRA, ENC PALHA SEXTAVADA, ASS ESTOFADO" e
	"ALICANTE - C/B, ESTR LACA, ENC PALHA SEXTAVADA, ASS ESTOFADO".
	
	As descrições de cada produto não podem ser deduzidas da tabela de valores; por isso
	elas ficam em uma tabela de itens, dentro do script, e o texto de cada item da planilha
	deve corresponder às chaves cadastradas nela.

	As dimensões de cada produto são informadas na própria planilha em milímetros, e são
	convertidas para centímetros, com uma casa decimal. Quando a linha de um produto informa
	mais de uma medida, prevalece a que estiver marcada como (total).

	Os produtos cujo nome cita banqueta, ou cuja linha informa mais de uma medida, são gerados
	com o tipo de produto "BANQUETA"; os demais, com o tipo "CADEIRA".

	O fornecedor é o informado no contexto do esquema.
	#*/
	public class clsEsquema_C000966_001 : IEsquema {
		public const string cntCodigo = "000966_001";

		private const string cntPlanilha_Origem = "PreçosFabrica";
		private const string cntTipo_Cadeira = "CADEIRA";
		private const string cntTipo_Banqueta = "BANQUETA";
		private const string cntLinha_Produto = "FENVETOR";
		private const string cntUnidade = "UN";

		//# A chave da tabela é o nome do produto e o texto do item da origem, ambos normalizados
		//# (maiúsculas, sem acentos, sem pontuação e com uma só barra entre as partes), separados por "|".
		//# Cada chave gera uma linha de destino por descrição de acabamento cadastrada.
		private static readonly Dictionary<string, string[]> myItens = new Dictionary<string, string[]>() {
			{ "ALICANTE|MADEIRA / LACA / COM BRACOS", new [] { "C/B, ESTR MADEIRA, ENC PALHA SEXTAVADA, ASS ESTOFADO", "C/B, ESTR LACA, ENC PALHA SEXTAVADA, ASS ESTOFADO" } },
			{ "ALICANTE|MADEIRA / LACA / SEM BRACOS", new [] { "S/B, ESTR MADEIRA, ENC PALHA SEXTAVADA, ASS ESTOFADO", "S/B, ESTR LACA, ENC PALHA SEXTAVADA, ASS ESTOFADO" } },
			{ "ANTARES|PALHA / MADEIRA / LACA / SEM BRACOS", new [] { "S/B, ESTR MADEIRA, ENC PALHA, ASS ESTOFADO", "S/B, ESTR LACA, ENC PALHA, ASS ESTOFADO" } },
			{ "ANTARES|ESTOFADA / MADEIRA / LACA / SEM BRACOS", new [] { "S/B, ESTR MADEIRA, ENC E ASS ESTOFADO", "S/B, ESTR LACA, ENC E ASS ESTOFADO" } },
			{ "ANTARES|MADEIRA / ESTOFADA", new [] { "S/B, ESTR MADEIRA, ENC E ASS ESTOFADO" } },
			{ "ANTARES|MADEIRA / ESTOFADA / PALHA", new [] { "S/B, ESTR MADEIRA, ENC PALHA, ASS ESTOFADO" } },
			{ "ANGRA|ACO CARBONO / ESTOFADA", new [] { "C/B, ESTR AÇO CARBONO, ESTOFADA" } },
			{ "ATOM|ESTOFADA / MADEIRAS / ACO CARBONO", new [] { "S/B, ESTR AÇO CARBONO E MADEIRA, ASS ESTOFADO" } },
			{ "IPANEMA|ESTOFADA / ACO CARBONO", new [] { "S/B, ESTR AÇO CARBONO, ENC E ASS ESTOFADO" } },
			{ "LOFT|PALHA / ESTOFADA / ACO CARBONO", new [] { "S/B, ESTR AÇO CARBONO, ENC PALHA, ASS ESTOFADO" } },
			{ "LOFT|FIO DE COURO / ESTOFADA / ACO CARBONO", new [] { "S/B, ESTR AÇO CARBONO, ENC FIO DE COURO, ASS ESTOFADO" } },
			{ "LOUVRE|INOX POLIDO / ESCOVADO / OURO / BRONZE / COBRE / GRAFITE ESTOFADO", new [] { "ESTR INOX POLIDO, ESTOFADA", "ESTR INOX ESCOVADO, ESTOFADA", "ESTR INOX OURO, ESTOFADA", "ESTR INOX BRONZE, ESTOFADA", "ESTR INOX COBRE, ESTOFADA", "ESTR INOX GRAFITE, ESTOFADA" } },
			{ "VOGUE|MAD / LACA / ENCOSTO PALHA SEXTAVADA", new [] { "S/B, ESTR MADEIRA, ENC PALHA SEXTAVADA", "S/B, ESTR LACA, ENC PALHA SEXTAVADA" } },
			{ "VOGUE|MAD / ESTOFADA", new [] { "S/B, ESTR MADEIRA, ENC E ASS ESTOFADO" } }
		};

		//# Cada medida tem o formato largura x profundidade x altura mm, opcionalmente seguida
		//# de uma marcação entre parênteses, como (total)
		private static readonly Regex myRegex_Medida = new Regex(@"(?<largura>\d+)\s*[Xx]\s*(?<profundidade>\d+)\s*[Xx]\s*(?<altura>\d+)\s*mm\b(?:\s*\((?<qual>[^)]*)\))?");
		//# Identifica as banquetas pelo nome do produto
		private static readonly Regex myRegex_Banqueta = new Regex(@"\bBANQUETAS?\b");

		public string Codigo {
			get {
				return cntCodigo;
			}
		}

		public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto) {
			List<clsLinha_Destino> colDestino;

			Worksheet objPlanilha;
			CellRange objIntervalo;
			string sNome_Produto;

			colDestino = new List<clsLinha_Destino>();

			objPlanilha = Pegar_Planilha(objOrigem);
			objIntervalo = objPlanilha.GetUsedRange();

			sNome_Produto = string.Empty;
			for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++) {
				clsItem objItem;

				objItem = Pegar_Item(objPlanilha, objIntervalo, iLinha);
				if (objItem == null)
					continue;

				if (objItem.Nome.Length > 0)
					sNome_Produto = objItem.Nome;
				if (sNome_Produto.Length == 0)
					throw new Exception(string.Format("O item da linha {0} da origem não tem nome de produto acima dele.", iLinha + 1));

				string sTipo_Produto;
				string sNome_Produto_Gerar;
				IEnumerable<string> colDescricoes;

				sTipo_Produto = cntTipo_Cadeira;
				sNome_Produto_Gerar = sNome_Produto;

				if (myRegex_Banqueta.IsMatch(sNome_Produto_Gerar) || objItem.Banqueta) {
					sTipo_Produto = cntTipo_Banqueta;
					sNome_Produto_Gerar = Regex.Replace(myRegex_Banqueta.Replace(sNome_Produto_Gerar, " "), @"\s+", " ").Trim();
				}

				colDescricoes = Pegar_Descricoes(sNome_Produto_Gerar, objItem.Texto, iLinha);

				foreach (string sDescricao_Acabamento in colDescricoes) {
					clsLinha_Destino objLinha_Destino;

					objLinha_Destino = new clsLinha_Destino();
					objLinha_Destino.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
					objLinha_Destino.Fornecedor = objContexto.Nome_Fornecedor;
					objLinha_Destino.Tipo_Produto = sTipo_Produto;
					objLinha_Destino.Nome_Produto = sNome_Produto_Gerar;
					objLinha_Destino.Descricao_Acabamento = sDescricao_Acabamento;
					objLinha_Destino.Largura = objItem.Largura;
					objLinha_Destino.Profundidade = objItem.Profundidade;
					objLinha_Destino.Altura = objItem.Altura;
					objLinha_Destino.Referencia_Fornecedor = sNome_Produto_Gerar;
					objLinha_Destino.Linha_Produto = cntLinha_Produto;
					objLinha_Destino.Custo = objItem.Custo;
					objLinha_Destino.Unidade = cntUnidade;

					colDestino.Add(objLinha_Destino);
				} // foreach
			} // for

			return colDestino;
		}

		private static Worksheet Pegar_Planilha(IWorkbook objOrigem) {
			//# Tenta achar a planilha exatamente pelo nome
			foreach (Worksheet objPlanilha in objOrigem.Worksheets) {
				if (string.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
					return objPlanilha;
			} // for
			//# Depois procura por alguma planilha que pareça ser a certa caso tenham renomeado ou modificado algo
			foreach (Worksheet objPlanilha in objOrigem.Worksheets) {
				if (Normalizar(objPlanilha.Name).Contains("FABRICA"))
					return objPlanilha;
			} // for

			throw new Exception("A planilha \"" + cntPlanilha_Origem + "\" não foi encontrada no arquivo de origem.");
		}

		private static clsItem Pegar_Item(Worksheet objPlanilha, CellRange objIntervalo, int iLinha) {
			//# A descrição do item vem à esquerda das medidas, e o preço à direita das medidas
			for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++) {
				string sTexto;

				sTexto = Pegar_Texto(objPlanilha, iLinha, iColuna);
				if (sTexto.Length == 0)
					continue;

				MatchCollection objMedidas;

				objMedidas = myRegex_Medida.Matches(sTexto);
				if (objMedidas.Count == 0)
					continue;

				double? iCusto;

				iCusto = null;
				//# O preço é o primeiro número encontrado à direita da célula das medidas
				for (int iPreco = iColuna + 1; iPreco <= objIntervalo.RightColumnIndex && !iCusto.HasValue; iPreco++)
					iCusto = Pegar_Numero(objPlanilha, iLinha, iPreco);

				if (!iCusto.HasValue)
					throw new Exception(string.Format("O item da linha {0} da origem não tem preço à direita do texto.", iLinha + 1));

				Match objMedida_Marcada;
				clsItem objItem;

				objMedida_Marcada = Escolher_Medida(objMedidas, iLinha);

				objItem = new clsItem();
				objItem.Nome = iColuna > objIntervalo.LeftColumnIndex ? Pegar_Texto(objPlanilha, iLinha, iColuna - 1).ToUpper() : string.Empty;
				objItem.Texto = sTexto.Substring(0, objMedidas[0].Index);
				objItem.Largura = Converter_Milimetro_Centimetro(objMedida_Marcada.Groups["largura"].Value);
				objItem.Profundidade = Converter_Milimetro_Centimetro(objMedida_Marcada.Groups["profundidade"].Value);
				objItem.Altura = Converter_Milimetro_Centimetro(objMedida_Marcada.Groups["altura"].Value);
				objItem.Banqueta = objMedidas.Count > 1;
				objItem.Custo = iCusto;

				return objItem;
			} // for

			return null;
		}

		private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna) {
			Cell objCelula;

			objCelula = objPlanilha.Cells[iLinha, iColuna];

			if (objCelula.Value.IsEmpty || !objCelula.Value.IsText)
				return string.Empty;

			return Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
		}

		private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna) {
			Cell objCelula;

			objCelula = objPlanilha.Cells[iLinha, iColuna];

			if (objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric)
				return null;

			return objCelula.Value.NumericValue;
		}

		private static Match Escolher_Medida(MatchCollection objMedidas, int iLinha) {
			if (objMedidas.Count == 1)
				return objMedidas[0];

			foreach (Match objMedida in objMedidas) {
				if (Normalizar(objMedida.Groups["qual"].Value).Trim() == "TOTAL")
					return objMedida;
			} // foreach

			throw new Exception(string.Format("O item da linha {0} da origem tem mais de uma medida e nenhuma marcada como \"(total)\".", iLinha + 1));
		}

		private static string[] Pegar_Descricoes(string sNome_Produto, string sTexto, int iLinha) {
			string sChave;

			sChave = Normalizar_Chave(sNome_Produto) + "|" + Normalizar_Chave(sTexto);

			if (!myItens.ContainsKey(sChave))
				throw new Exception(string.Format("O item \"{0} - {1}\" (linha {2} da origem) não está na tabela de itens do esquema {3}.", sNome_Produto, sTexto.Trim(), iLinha + 1, cntCodigo));

			return myItens[sChave];
		}

		private static string Normalizar_Chave(string sTexto) {
			string sChave;

			sChave = Regex.Replace(Normalizar(sTexto), @"[^A-Z0-9/]+", " ");
			sChave = Regex.Replace(sChave, @"\s*/\s*", " / ");

			return Regex.Replace(sChave, @"\s+", " ").Trim();
		}

		private static double? Converter_Milimetro_Centimetro(string sValor) {
			double iValor;

			if (!double.TryParse(sValor, NumberStyles.Any, CultureInfo.InvariantCulture, out iValor))
				return null;

			return Math.Round(iValor / 10, 1);
		}

		private static string Normalizar(string sTexto) {
			if (string.IsNullOrEmpty(sTexto))
				return string.Empty;

			string sNormalizado;
			StringBuilder objTexto;

			sNormalizado = sTexto.Normalize(NormalizationForm.FormD);
			objTexto = new StringBuilder();

			foreach (char iCaractere in sNormalizado) {
				if (CharUnicodeInfo.GetUnicodeCategory(iCaractere) != UnicodeCategory.NonSpacingMark)
					objTexto.Append(iCaractere);
			} // foreach

			return objTexto.ToString().Normalize(NormalizationForm.FormC).ToUpper();
		}

		private class clsItem {
			public string Nome { get; set; }

			public string Texto { get; set; }

			public double? Largura { get; set; }

			public double? Profundidade { get; set; }

			public double? Altura { get; set; }

			public bool Banqueta { get; set; }

			public double? Custo { get; set; }
		}
	}
}
