/*
 * Turns a dining table price sheet into import rows, one for each size and finish that has a
 * numeric price. Processar finds the sheet and the row holding the MEDIDAS label, and takes the
 * non-blank cells to its right as finish columns. It reads the product name from the first row of
 * the used range. The size text in each later row is split on '/' and parsed into centimetres, and
 * each size is paired with each finish priced in that row. Finish labels are translated through a
 * fixed table, so one unknown label aborts the whole import.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_041
{
	public class clsEsquema_C000966_041 : IEsquema
	{
		public const String cntCodigo = "000966_041";

		private const String cntPlanilha_Origem = "PreçosFabrica";
		private const String cntRotulo_Medidas = "MEDIDAS";

		private const String cntTipo_Produto = "MESA JANTAR";
		private const String cntLinha_Produto = "FENVETOR";
		private const String cntUnidade = "UN";

		private const Double cntAltura_Padrao = 75;

		/// <summary>
		/// A header label must equal one of these keys exactly once Normalizar has stripped its
		/// accents and upper-cased it; otherwise Montar_Descricao throws. The values are written
		/// out as the finish description.
		/// </summary>
		private static readonly Dictionary<String, String> myAcabamentos =
			new Dictionary<String, String>
			{
				{ "LACA / CRISTAL COMUM", "BASE AÇO INOX, LACA BRILHO ACETINADO, CRISTAL COMUM" },
				{ "LACA / CRISTAL CLEAR", "BASE AÇO INOX, LACA BRILHO ACETINADO, CRISTAL CLEAR" },
				{ "LAMINA 1", "BASE AÇO INOX, LÂMINA 1" },
				{ "LAMINA 2 OU DEMOLICAO", "BASE AÇO INOX, LÂMINA 2 OU DEMOLIÇÃO" }
			};

		/// <summary>
		/// Reads 'width x depth [x height] [m|mts] note'. For example, '2,00 x 1,00 x 0,75 m tampo'
		/// gives 2,00, 1,00, 0,75 and the note 'tampo'. The match is case-sensitive, so in '1,60 x
		/// 0,90 M' the unit is not consumed and 'M' becomes the note.
		/// </summary>
		private static readonly Regex myRegex_Medida = new Regex( @"^(?<largura>\d+(?:[.,]\d+)?)\s*[Xx]\s*(?<profundidade>\d+(?:[.,]\d+)?)(?:\s*[Xx]?\s*(?<altura>\d+(?:[.,]\d+)?))?\s*(?:mts|m)?\b\s*(?<observacao>.*)$" );

		public String Codigo
		{
			get { return cntCodigo; }
		}

		/// <summary>
		/// A row whose size text yields no measure adds nothing, and neither does a finish cell
		/// without a number. One row with two sizes and three priced finishes adds six rows, and
		/// both sizes get the same price for each finish.
		/// </summary>
		public List<clsLinha_Destino> Processar( IWorkbook objOrigem, clsEsquema_Contexto objContexto )
		{
			List<clsLinha_Destino> aRetorno = new List<clsLinha_Destino>();

			Worksheet objPlanilha = Pegar_Planilha( objOrigem );
			CellRange objIntervalo = objPlanilha.GetUsedRange();

			clsCabecalho objCabecalho = Pegar_Cabecalho( objPlanilha, objIntervalo );
			String sNome_Produto = Pegar_Nome_Produto( objPlanilha, objIntervalo );

			for ( Int32 n = objCabecalho.Linha + 1; n <= objIntervalo.BottomRowIndex; n++ )
			{
				String sMedidas = Pegar_Texto( objPlanilha, n, objCabecalho.Coluna_Medidas );
				List<clsMedida> aMedidas = Pegar_Medidas( sMedidas );

				if ( aMedidas.Count == 0 )
				{
					continue;
				}

				foreach ( clsMedida objMedida in aMedidas )
				{
					foreach ( clsAcabamento objAcabamento in objCabecalho.Acabamentos )
					{
						Double? dValor = Pegar_Numero( objPlanilha, n, objAcabamento.Coluna );

						if ( dValor == null )
						{
							continue;
						}

						clsLinha_Destino objLinha = new clsLinha_Destino();

						objLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
						objLinha.Fornecedor = objContexto.Nome_Fornecedor;
						objLinha.Tipo_Produto = cntTipo_Produto;
						objLinha.Nome_Produto = sNome_Produto;
						objLinha.Descricao_Acabamento = Montar_Descricao( objAcabamento.Rotulo, objMedida );
						objLinha.Largura = objMedida.Largura;
						objLinha.Profundidade = objMedida.Profundidade;
						objLinha.Altura = objMedida.Altura ?? cntAltura_Padrao;
						objLinha.Referencia_Fornecedor = sNome_Produto;
						objLinha.Linha_Produto = cntLinha_Produto;
						objLinha.Custo = dValor;
						objLinha.Unidade = cntUnidade;

						aRetorno.Add( objLinha );
					}
				}
			}

			return aRetorno;
		}

		/// <summary>
		/// The first pass wants the exact name, ignoring case and surrounding spaces. The second
		/// accepts any sheet whose accent-stripped name contains FABRICA, such as 'Preços Fábrica'.
		/// In each pass the first sheet in workbook order wins.
		/// </summary>
		private static Worksheet Pegar_Planilha( IWorkbook objOrigem )
		{
			foreach ( Worksheet objWorksheet in objOrigem.Worksheets )
			{
				if ( String.Equals( objWorksheet.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase ) )
				{
					return objWorksheet;
				}
			}

			foreach ( Worksheet objWorksheet in objOrigem.Worksheets )
			{
				String sNome = Normalizar( objWorksheet.Name );

				if ( sNome.Contains( "FABRICA" ) )
				{
					return objWorksheet;
				}
			}

			throw new Exception( "A planilha \"" + cntPlanilha_Origem + "\" não foi encontrada no arquivo de origem." );
		}

		/// <summary>
		/// Scans the used range row by row, left to right, and stops at the first cell whose
		/// normalized text is exactly MEDIDAS. The non-blank cells after it in that row become
		/// finish columns, and blank gaps are skipped. Throws when the label is missing or has no
		/// finish column to its right.
		/// </summary>
		private static clsCabecalho Pegar_Cabecalho( Worksheet objPlanilha, CellRange objIntervalo )
		{
			for ( Int32 n = objIntervalo.TopRowIndex; n <= objIntervalo.BottomRowIndex; n++ )
			{
				for ( Int32 m = objIntervalo.LeftColumnIndex; m <= objIntervalo.RightColumnIndex; m++ )
				{
					String sTexto = Normalizar( Pegar_Texto( objPlanilha, n, m ) );

					if ( sTexto != cntRotulo_Medidas )
					{
						continue;
					}

					clsCabecalho objCabecalho = new clsCabecalho();

					objCabecalho.Linha = n;
					objCabecalho.Coluna_Medidas = m;

					for ( Int32 i = m + 1; i <= objIntervalo.RightColumnIndex; i++ )
					{
						String sColuna = Pegar_Texto( objPlanilha, n, i );

						if ( sColuna.Length == 0 )
						{
							continue;
						}

						clsAcabamento objAcabamento = new clsAcabamento();

						objAcabamento.Coluna = i;
						objAcabamento.Rotulo = sColuna;

						objCabecalho.Acabamentos.Add( objAcabamento );
					}

					if ( objCabecalho.Acabamentos.Count == 0 )
					{
						throw new Exception( "Nenhuma coluna de acabamento foi encontrada ao lado do cabeçalho \"Medidas\"." );
					}

					return objCabecalho;
				}
			}

			throw new Exception( "O cabeçalho \"" + cntRotulo_Medidas + "\" não foi encontrado na planilha de origem." );
		}

		/// <summary>
		/// Returns the first cell in the used range's top row that is neither empty nor numeric,
		/// upper-cased. Throws if that row holds only numbers or blanks.
		/// </summary>
		private static String Pegar_Nome_Produto( Worksheet objPlanilha, CellRange objIntervalo )
		{
			for ( Int32 n = objIntervalo.LeftColumnIndex; n <= objIntervalo.RightColumnIndex; n++ )
			{
				Cell objCelula = objPlanilha.Cells[ objIntervalo.TopRowIndex, n ];

				if ( objCelula.Value.IsEmpty )
				{
					continue;
				}

				if ( objCelula.Value.IsNumeric )
				{
					continue;
				}

				String sNome = Pegar_Texto( objPlanilha, objIntervalo.TopRowIndex, n );

				if ( sNome.Length > 0 )
				{
					return sNome.ToUpper();
				}
			}

			throw new Exception( "O nome do produto não foi encontrado na primeira linha da planilha de origem." );
		}

		/// <summary>
		/// Returns the text as the sheet displays it, with every run of whitespace (line breaks
		/// included) folded into one space and then trimmed. An empty cell gives an empty string.
		/// </summary>
		private static String Pegar_Texto( Worksheet objPlanilha, Int32 iLinha, Int32 iColuna )
		{
			Cell objCelula = objPlanilha.Cells[ iLinha, iColuna ];

			if ( objCelula.Value.IsEmpty )
			{
				return String.Empty;
			}

			String sValor = objCelula.DisplayText ?? String.Empty;

			sValor = Regex.Replace( sValor, @"\s+", " " );

			return sValor.Trim();
		}

		/// <summary>
		/// Only a numeric cell yields a price. Empty and text cells give null, and the caller then
		/// skips that finish for that row. A zero is still returned and imported.
		/// </summary>
		private static Double? Pegar_Numero( Worksheet objPlanilha, Int32 iLinha, Int32 iColuna )
		{
			Cell objCelula = objPlanilha.Cells[ iLinha, iColuna ];

			if ( objCelula.Value.IsEmpty )
			{
				return null;
			}

			if ( !objCelula.Value.IsNumeric )
			{
				return null;
			}

			return objCelula.Value.NumericValue;
		}

		/// <summary>
		/// A cell such as '1,60 x 0,90 / 1,80 x 0,90' yields two measures. Any part the pattern
		/// rejects is dropped, so an empty cell or a cell without digits gives an empty list.
		/// </summary>
		private static List<clsMedida> Pegar_Medidas( String sTexto )
		{
			List<clsMedida> aRetorno = new List<clsMedida>();
			String[] aTextos = sTexto.Split( '/' );

			foreach ( String sTextoMedida in aTextos )
			{
				Match objMatch = myRegex_Medida.Match( sTextoMedida.Trim() );

				if ( !objMatch.Success )
				{
					continue;
				}

				clsMedida objMedida = new clsMedida();

				objMedida.Largura = Converter_Metro_Centimetro( objMatch.Groups[ "largura" ].Value );
				objMedida.Profundidade = Converter_Metro_Centimetro( objMatch.Groups[ "profundidade" ].Value );
				objMedida.Altura = Converter_Metro_Centimetro( objMatch.Groups[ "altura" ].Value );
				objMedida.Observacao = objMatch.Groups[ "observacao" ].Value.Trim();

				aRetorno.Add( objMedida );
			}

			return aRetorno;
		}

		/// <summary>
		/// For the label 'Lâmina 1' with the note 'tampo', the result is 'BASE AÇO INOX, LÂMINA 1
		/// TAMPO'. With an empty note, the trailing space is trimmed away.
		/// </summary>
		private static String Montar_Descricao( String sRotulo, clsMedida objMedida )
		{
			String sChave = Normalizar( sRotulo );

			if ( !myAcabamentos.ContainsKey( sChave ) )
			{
				throw new Exception( "O acabamento \"" + sRotulo + "\" não está na tabela de tradução do esquema " + cntCodigo + "." );
			}

			String sRetorno = myAcabamentos[ sChave ] + " " + objMedida.Observacao;

			sRetorno = Regex.Replace( sRetorno, @"\s+", " " ).Trim();

			return sRetorno.ToUpper();
		}

		/// <summary>
		/// Commas become dots before an invariant parse, so '1,60' and '1.60' both give 160. An
		/// empty group, as for an absent height, returns null.
		/// </summary>
		private static Double? Converter_Metro_Centimetro( String sValor )
		{
			Double dValor;

			if ( !Double.TryParse( sValor.Replace( ',', '.' ), NumberStyles.Any, CultureInfo.InvariantCulture, out dValor ) )
			{
				return null;
			}

			return Math.Round( dValor * 100 );
		}

		/// <summary>
		/// Decomposes the text, drops combining marks and recomposes it, so 'Fábrica' becomes
		/// 'FABRICA'. Null or empty input gives an empty string.
		/// </summary>
		private static String Normalizar( String sTexto )
		{
			if ( String.IsNullOrEmpty( sTexto ) )
			{
				return String.Empty;
			}

			String sNormalizado = sTexto.Normalize( NormalizationForm.FormD );
			StringBuilder oBuilder = new StringBuilder();

			foreach ( Char oChar in sNormalizado )
			{
				UnicodeCategory oCategoria = CharUnicodeInfo.GetUnicodeCategory( oChar );

				if ( oCategoria == UnicodeCategory.NonSpacingMark )
				{
					continue;
				}

				oBuilder.Append( oChar );
			}

			return oBuilder.ToString().Normalize( NormalizationForm.FormC ).ToUpper();
		}

		/// <summary>
		/// Holds the row and column of the MEDIDAS label as sheet indices, in the form Cells takes
		/// them.
		/// </summary>
		private class clsCabecalho
		{
			public clsCabecalho()
			{
				Acabamentos = new List<clsAcabamento>();
			}

			public Int32 Linha { get; set; }
			public Int32 Coluna_Medidas { get; set; }
			public List<clsAcabamento> Acabamentos { get; private set; }
		}

		private class clsAcabamento
		{
			public Int32 Coluna { get; set; }
			public String Rotulo { get; set; }
		}

		private class clsMedida
		{
			public Double? Largura { get; set; }
			public Double? Profundidade { get; set; }
			public Double? Altura { get; set; }
			public String Observacao { get; set; }
		}
	}
}
