using System;
using System.Collections.Generic;
using System.Text;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_054
{
	//==========================================================================================
	public class clsEsquema_C000966_054 : IEsquema
	{
		//--- Codigo do esquema, p/ cada código tem classe ---
		public const string cntCodigo = "000966_054";

		//--- Planilha da origem onde estão os preços ---
		private const string cntPlanilha_Origem = "PreçosFabrica";

		//--- Rótulo da linha de colchão, primeira faixa da matriz dos preços ---
		private const string cntRotulo_Colchao = "COLCH";

		//--- Produtos gerados: o tipo do produto e a linha que o item gerado recebe ---
		private const string cntTipo_Cama = "CAMA";
		/// <summary>
		/// Labels mapped to this type get "P/ CAMA" before the size in their description.
		/// </summary>
		private const string cntTipo_Cabeceira = "CABECEIRA";
		/// <summary>
		/// Every generated line goes to the same product line and unit.
		/// </summary>
		private const string cntLinha_Produto = "QUARTOS";
		private const string cntUnidade = "UN";

		//--- Tabela rótulo -> tipo e descrição das linhas da matriz de preços ---
		//--- Chave em caixa alta sem acento e sem o que vem entre parenteses ---
		private static readonly Dictionary<string, clsRotulo> myRotulos = new Dictionary<string, clsRotulo>
		{
			{ "CABECEIRAS P/ PAREDE", new clsRotulo(cntTipo_Cabeceira, "FIXA PAREDE") },
			{ "CABECEIRA P/ PAREDE", new clsRotulo(cntTipo_Cabeceira, "FIXA PAREDE") },
			{ "CABECEIRA EM ACO CARBONO 4X4 / ESTOFADO", new clsRotulo(cntTipo_Cabeceira, "ESTOFADA, TUBO 4X4 ACO CARBONO") },
			{ "CABECEIRA EM ACO INOX 4X4 / ESTOFADO", new clsRotulo(cntTipo_Cabeceira, "ESTOFADA, TUBO 4X4 ACO INOX") },
			{ "CAMA SEM PESEIRA", new clsRotulo(cntTipo_Cama, "S/PESEIRA") },
			{ "CAMA COM PESEIRA", new clsRotulo(cntTipo_Cama, "C/PESEIRA") },
			{ "CAMA COMPLETA COM PESEIRA E DOSSEL", new clsRotulo(cntTipo_Cama, "COMPLETA C/PESEIRA E DOSSEL") }
		};

		//--- Tamanhos do colchão, na ordem do cabeçalho da matriz ---
		private static readonly string[] myTamanhos = new string[] { "SOLTEIRO", "CASAL", "QUEEN", "KING" };

		//==========================================================================================
		public string Codigo
		{
			// Must equal the code the importer selects this schema by; every error message below
			// quotes it.
			get { return cntCodigo; }
		}

		//==========================================================================================
		public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
		{
			// Each price cell becomes one line: label row x size column.
			List<clsLinha_Destino> listLinhas = new List<clsLinha_Destino>();

			Worksheet objPlanilha = Pegar_Planilha(objOrigem);
			CellRange objIntervalo = objPlanilha.GetUsedRange();

			// The title must be on the top row of the used range. The header is searched for
			// separately afterwards.
			clsTitulo objTitulo = Pegar_Titulo(objPlanilha, objIntervalo);
			// The header row found fixes both the price columns and where the price rows start.
			clsCabecalho objCabecalho = Pegar_Cabecalho(objPlanilha, objIntervalo);

			//--- Logo abaixo do cabeçalho começam as linhas de preço da matriz ---
			for (int iLinha = objCabecalho.Linha + 1; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
			{
				// Only the size columns count as prices. Numbers elsewhere in the row are ignored.
				bool bTem_Preco = false;

				foreach (clsTamanho objTamanho in objCabecalho.Tamanhos)
				{
					if (Pegar_Numero(objPlanilha, iLinha, objTamanho.Coluna) != null)
					{
						bTem_Preco = true;
					}
				}

				//--- Linha sem nenhum preço só separa uma seção da outra, passa direto ---
				if (bTem_Preco == false)
				{
					// The label is only required on rows that carry a price.
					continue;
				}

				// The label is read once per row and shared by every size on it.
				string sRotulo = Pegar_Rotulo(objPlanilha, objIntervalo, objCabecalho, iLinha);

				foreach (clsTamanho objTamanho in objCabecalho.Tamanhos)
				{
					double? nCusto = Pegar_Numero(objPlanilha, iLinha, objTamanho.Coluna);

					//--- Cada célula de preço é um produto, a combinação rótulo x tamanho ---
					if (nCusto == null)
					{
						// A blank size cell means that size is not sold for this label. No line is
						// emitted.
						continue;
					}

					clsLinha_Destino objLinha = new clsLinha_Destino();

					objLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
					objLinha.Fornecedor = objContexto.Nome_Fornecedor;
					// Every line shares the title name. Label and size differ only in the
					// description.
					objLinha.Nome_Produto = objTitulo.Nome;
					objLinha.Referencia_Fornecedor = objTitulo.Nome;
					objLinha.Linha_Produto = cntLinha_Produto;
					objLinha.Unidade = cntUnidade;
					objLinha.Custo = nCusto;

					// Also sets the product type. It throws when the label is not in myRotulos.
					Montar_Descricao(objLinha, sRotulo, objTitulo.Variante, objTamanho.Nome, iLinha);

					listLinhas.Add(objLinha);
				}
			}

			// Rows above the header are never read, so prices placed there do not count.
			if (listLinhas.Count == 0)
			{
				throw new Exception("Nenhum preço foi encontrado abaixo do cabeçalho dos colchões.");
			}

			return listLinhas;
		}

		//==========================================================================================
		//--- Aba exata e, se não houver, a que contém FABRICA sem acento ---
		private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
		{
			// The first pass takes an exact name, ignoring case and outer spaces. It wins over any
			// FABRICA match.
			foreach (Worksheet objPlanilha in objOrigem.Worksheets)
			{
				if (string.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase) == true)
				{
					return objPlanilha;
				}
			}

			foreach (Worksheet objPlanilha in objOrigem.Worksheets)
			{
				// The fallback returns the first sheet whose name holds FABRICA in any accent or
				// case.
				if (Normalizar(objPlanilha.Name).Contains("FABRICA") == true)
				{
					return objPlanilha;
				}
			}

			throw new Exception(string.Format("A planilha \"{0}\" não foi encontrada no arquivo de origem.", cntPlanilha_Origem));
		}

		//==========================================================================================
		//--- O título fica na primeira linha do intervalo usado ---
		private static clsTitulo Pegar_Titulo(Worksheet objPlanilha, CellRange objIntervalo)
		{
			// Only the first non-empty text cell of the top row is checked. If it is not a valid
			// title, the import stops rather than trying the next cell.
			for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
			{
				string sTexto = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);

				if (sTexto.Length == 0)
				{
					continue;
				}

				System.Text.RegularExpressions.Match myTitulo = myRegex_Titulo.Match(sTexto);

				if (myTitulo.Success == false)
				{
					throw new Exception("O título \"" + sTexto + "\" não segue o formato CAMAS E CABECEIRAS \"NOME\" esperado pelo esquema 000966_054.");
				}

				clsTitulo objTitulo = new clsTitulo();

				// Example: CAMAS E CABECEIRAS "Lumi" - Laca gives name "LUMI" and variant "LACA".
				objTitulo.Nome = System.Text.RegularExpressions.Regex.Replace(myTitulo.Groups["nome"].Value, @"\s+", " ").Trim().ToUpper();

				// Strips leading and trailing spaces and dashes from the variant, so " - LACA"
				// becomes "LACA".
				string sVariante = System.Text.RegularExpressions.Regex.Replace(myTitulo.Groups["variante"].Value, @"^[\s\-]+|[\s\-]+$", "");
				// With an unquoted title the variant group does not take part and yields "", so no
				// variant is used.
				objTitulo.Variante = System.Text.RegularExpressions.Regex.Replace(sVariante, @"\s+", " ").ToUpper();

				return objTitulo;
			}

			throw new Exception("O título com o nome do produto não foi encontrado na primeira linha da planilha de origem.");
		}

		//==========================================================================================
		//--- Acha a linha que tem pelo menos dois tamanhos de colchão nas colunas ---
		private static clsCabecalho Pegar_Cabecalho(Worksheet objPlanilha, CellRange objIntervalo)
		{
			// The scan starts at the top row. The first row with two or more size columns wins.
			for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
			{
				clsCabecalho objCabecalho = new clsCabecalho();
				objCabecalho.Linha = iLinha;

				for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
				{
					string sTexto = Normalizar(Pegar_Texto(objPlanilha, iLinha, iColuna));

					// Only cells naming a mattress (COLCH...) are considered, so a stray "KING"
					// elsewhere is not a column.
					if (sTexto.Contains(cntRotulo_Colchao) == false)
					{
						continue;
					}

					//--- O rótulo da coluna combina o tamanho como palavra inteira, não como parte de outra ---
					foreach (string sTamanho in myTamanhos)
					{
						// The first size found in the cell wins, and break keeps each column to a
						// single size.
						if (System.Text.RegularExpressions.Regex.IsMatch(sTexto, @"\b" + sTamanho + @"\b") == true)
						{
							clsTamanho objTamanho = new clsTamanho();
							objTamanho.Coluna = iColuna;
							objTamanho.Nome = sTamanho;
							objCabecalho.Tamanhos.Add(objTamanho);
							break;
						}
					}
				}

				// One size alone is not enough to take a row as the header.
				if (objCabecalho.Tamanhos.Count >= 2)
				{
					return objCabecalho;
				}
			}

			throw new Exception("O cabeçalho dos colchões (SOLTEIRO / CASAL / QUEEN / KING) não foi encontrado na planilha de origem.");
		}

		//==========================================================================================
		//--- O rótulo da linha de preço fica antes da primeira coluna de tamanho ---
		private static string Pegar_Rotulo(Worksheet objPlanilha, CellRange objIntervalo, clsCabecalho objCabecalho, int iLinha)
		{
			// Sizes were added left to right, so item 0 is the leftmost size column and labels sit
			// before it.
			int iColuna_Fim = objCabecalho.Tamanhos[0].Coluna;

			// The leftmost non-empty text cell wins. Numeric cells are not labels.
			for (int iColuna = objIntervalo.LeftColumnIndex; iColuna < iColuna_Fim; iColuna++)
			{
				string sTexto = Pegar_Texto(objPlanilha, iLinha, iColuna);

				if (sTexto.Length > 0)
				{
					return sTexto;
				}
			}

			throw new Exception(string.Format("A linha {0} da origem tem preço mas não tem rótulo à esquerda.", iLinha + 1));
		}

		//==========================================================================================
		//--- O texto da célula, "" se vazia ou não for texto ---
		private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
		{
			Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

			// Numbers, dates and errors count as empty here, even when shown as text.
			if (objCelula.Value.IsEmpty == true || objCelula.Value.IsText == false)
			{
				return string.Empty;
			}

			//--- DisplayText é o texto como aparece na célula ---
			return System.Text.RegularExpressions.Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
		}

		//==========================================================================================
		//--- O valor numérico da célula, null se vazia ou não for número ---
		private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
		{
			Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

			// A number stored as text is not a price here.
			if (objCelula.Value.IsEmpty == true || objCelula.Value.IsNumeric == false)
			{
				return null;
			}

			return objCelula.Value.NumericValue;
		}

		//==========================================================================================
		private static void Montar_Descricao(clsLinha_Destino objLinha, string sRotulo, string sVariante, string sTamanho, int iLinha)
		{
			//--- O nome do rótulo casa com a tabela sem o que a fábrica põe entre parênteses ---
			string sChave = System.Text.RegularExpressions.Regex.Replace(Normalizar(sRotulo), @"\([^)]*\)", " ");
			// Example: "Cabeceira p/ parede (MDF)" gives the key "CABECEIRA P/ PAREDE".
			sChave = System.Text.RegularExpressions.Regex.Replace(sChave, @"\s+", " ").Trim();

			if (myRotulos.ContainsKey(sChave) == false)
			{
				// An unknown label stops the import, so each new label has to be added to
				// myRotulos.
				throw new Exception(string.Format("O rótulo \"{0}\" da linha {1} da origem não está na tabela de rótulos do esquema {2}.", sRotulo, iLinha + 1, cntCodigo));
			}

			clsRotulo objRotulo = myRotulos[sChave];

			//--- A variante do título é parte da descrição ---
			string sVariante_Texto = (sVariante.Length > 0) ? sVariante + ", " : string.Empty;

			objLinha.Tipo_Produto = objRotulo.Tipo;

			//--- A cabeceira escreve "P/ CAMA" antes do tamanho ---
			objLinha.Descricao_Acabamento = (objRotulo.Tipo == cntTipo_Cabeceira)
				? objRotulo.Descricao + ", " + sVariante_Texto + "P/ CAMA " + sTamanho
				: objRotulo.Descricao + ", " + sVariante_Texto + sTamanho;
		}

		//==========================================================================================
		//--- Remove acento e coloca em caixa alta, p/ comparar mesmo com "Construção"/"Construcao" ---
		private static string Normalizar(string sTexto)
		{
			if (string.IsNullOrEmpty(sTexto) == true)
			{
				return string.Empty;
			}

			string sSemAcento = sTexto.Normalize(NormalizationForm.FormD);
			StringBuilder objTexto = new StringBuilder();

			foreach (char cCaracter in sSemAcento)
			{
				//--- A segunda metade do caractere decomposto é o acento combinante, só joga fora ---
				if (System.Globalization.CharUnicodeInfo.GetUnicodeCategory(cCaracter) != System.Globalization.UnicodeCategory.NonSpacingMark)
				{
					objTexto.Append(cCaracter);
				}
			}

			// The string is recomposed after marks are dropped, so any leftover sequences compare
			// equal to typed text.
			return objTexto.ToString().Normalize(NormalizationForm.FormC).ToUpper();
		}

		//--- Título no formato CAMAS E CABECEIRAS "NOME" + variante, o nome dentro das aspas, a variante depois ---
		private static readonly System.Text.RegularExpressions.Regex myRegex_Titulo = new System.Text.RegularExpressions.Regex(@"^CAMAS\s+E\s+CABECEIRAS\s+(?:""(?<nome>[^""]+)""(?<variante>.*)|(?<nome>\S.*))$", System.Text.RegularExpressions.RegexOptions.IgnoreCase);

		//==========================================================================================
		private class clsTitulo
		{
			public string Nome { get; set; }
			public string Variante { get; set; }
		}

		//==========================================================================================
		private class clsCabecalho
		{
			public clsCabecalho()
			{
				this.Tamanhos = new List<clsTamanho>();
			}

			public int Linha { get; set; }
			/// <summary>
			/// Filled in header column order, left to right. There are at least two once
			/// Pegar_Cabecalho returns it.
			/// </summary>
			public List<clsTamanho> Tamanhos { get; private set; }
		}

		//==========================================================================================
		private class clsRotulo
		{
			public clsRotulo(string sTipo, string sDescricao)
			{
				this.Tipo = sTipo;
				this.Descricao = sDescricao;
			}

			public string Tipo { get; private set; }
			public string Descricao { get; private set; }
		}

		//==========================================================================================
		private class clsTamanho
		{
			public int Coluna { get; set; }
			public string Nome { get; set; }
		}
	}
}
