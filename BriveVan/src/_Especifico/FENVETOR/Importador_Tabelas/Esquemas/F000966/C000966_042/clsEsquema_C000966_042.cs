/*
 * Imports a dining table price sheet as two kinds of rows: one optional row for the base alone,
 * and one row for each size and priced finish. Processar finds the sheet, the MEDIDAS header with
 * its finish columns, and the product name. It then asks Montar_Linha_Base for a base price before
 * walking the size rows below the header. Both kinds of row start from Montar_Linha, which fills
 * the supplier and product fields, and the caller sets type, description, size and cost. Finish
 * labels go through a fixed translation table, so an unknown label aborts the whole import.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_042
{
	public class clsEsquema_C000966_042 : IEsquema
	{
		public const String cntCodigo = "000966_042";

		private const String cntPlanilha_Origem = "PreçosFabrica";
		private const String cntRotulo_Medidas = "MEDIDAS";
		private const String cntRotulo_Base = "BASE";

		private const String cntTipo_Produto = "MESA JANTAR";
		private const String cntTipo_Produto_Base = "BASE MESA JANTAR";
		private const String cntLinha_Produto = "FENVETOR";
		private const String cntUnidade = "UN";

		private const Double cntAltura_Padrao = 75;
		private const String cntDescricao_Base = "BASE STEEL";

		/// <summary>
		/// A header label must match a key exactly after accent stripping and upper-casing, or
		/// Montar_Descricao throws.
		/// </summary>
		private static readonly Dictionary<String, String> myAcabamentos =
			new Dictionary<String, String>
			{
				{ "LACA / CRISTAL COMUM", "BASE STEEL, TAMPO LACA/CRISTAL COMUM" },
				{ "LACA / CRISTAL CLEAR", "BASE STEEL, TAMPO LACA/CRISTAL CLEAR" },
				{ "LAMINA 1", "BASE STEEL, TAMPO LÂMINA 1" },
				{ "LAMINA 2", "BASE STEEL, TAMPO LÂMINA 2" }
			};

		/// <summary>
		/// The pattern reads 'width x depth [x height] [m|mts] note' without regard to case. So
		/// '1,60 X 0,90 M' consumes the unit and leaves an empty note, while '2,00 x 1,00 x 0,75 m
		/// tampo' yields 2,00, 1,00, 0,75 and the note 'tampo'.
		/// </summary>
		private static readonly Regex myRegex_Medida = new Regex( @"^(?<largura>\d+(?:[.,]\d+)?)\s*[Xx]\s*(?<profundidade>\d+(?:[.,]\d+)?)(?:\s*[Xx]?\s*(?<altura>\d+(?:[.,]\d+)?))?\s*(?:mts|m)?\b\s*(?<observacao>.*)$", RegexOptions.IgnoreCase );

		public String Codigo
		{
			get { return cntCodigo; }
		}

		public List<clsLinha_Destino> Processar( IWorkbook objOrigem, clsEsquema_Contexto objContexto )
		{
			List<clsLinha_Destino> aRetorno = new List<clsLinha_Destino>();

			Worksheet objPlanilha = Pegar_Planilha( objOrigem );
			CellRange objIntervalo = objPlanilha.GetUsedRange();

			clsCabecalho objCabecalho = Pegar_Cabecalho( objPlanilha, objIntervalo );
			String sNome_Produto = Pegar_Nome_Produto( objPlanilha, objIntervalo );

			// When a base row is found, it is placed first in the result, ahead of every size row.
			clsLinha_Destino objBase = Montar_Linha_Base( objPlanilha, objIntervalo, objCabecalho, objContexto, sNome_Produto );

			if ( objBase != null )
			{
				aRetorno.Add( objBase );
			}

			// A BASE row in the measures column adds nothing here, because its text does not begin
			// with a digit and so yields no measure.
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
					// Each parsed size is paired with each finish column that holds a number in
					// this row, so all sizes listed in one cell share that row's prices.
					foreach ( clsAcabamento objAcabamento in objCabecalho.Acabamentos )
					{
						Double? dValor = Pegar_Numero( objPlanilha, n, objAcabamento.Coluna );

						if ( dValor == null )
						{
							continue;
						}

						clsLinha_Destino objLinha = Montar_Linha( objContexto, sNome_Produto );

						objLinha.Tipo_Produto = cntTipo_Produto;

						objLinha.Descricao_Acabamento = Montar_Descricao( objAcabamento.Rotulo, objMedida );

						objLinha.Largura = objMedida.Largura;
						objLinha.Profundidade = objMedida.Profundidade;
						// When the size text has no third number, the height falls back to 75.
						objLinha.Altura = objMedida.Altura ?? cntAltura_Padrao;

						objLinha.Custo = dValor;

						aRetorno.Add( objLinha );
					}
				}
			}

			return aRetorno;
		}

		/// <summary>
		/// Tries the exact name first, ignoring case and outer spaces. Failing that, it takes the
		/// first sheet whose accent-stripped name contains FABRICA, and it throws if neither pass
		/// finds a sheet.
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
		/// Stops at the first cell, scanning row by row and left to right, whose normalized text
		/// equals MEDIDAS. The non-blank cells to its right in that row become finish columns.
		/// Throws if the label is missing or no finish column follows it.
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
		/// Returns the first non-empty, non-numeric cell of the used range's top row, upper-cased.
		/// The same value also becomes the supplier reference on every row.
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
		/// Gives the displayed text with whitespace runs folded into one space and trimmed. An
		/// empty cell returns an empty string.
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
		/// Empty and text cells both return null, and the callers skip them. A numeric zero is
		/// returned as a price.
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
		/// Searches every row of the used range, both above and below the header, for
		/// MEDIDAS-column text that starts with BASE after normalization, such as 'Base Steel'. It
		/// returns at the first such row with a numeric cell and null when none has one. Width and
		/// depth are never set on this row.
		/// </summary>
		private static clsLinha_Destino Montar_Linha_Base( Worksheet objPlanilha, CellRange objIntervalo, clsCabecalho objCabecalho, clsEsquema_Contexto objContexto, String sNome_Produto )
		{
			for ( Int32 n = objIntervalo.TopRowIndex; n <= objIntervalo.BottomRowIndex; n++ )
			{
				String sTexto = Normalizar( Pegar_Texto( objPlanilha, n, objCabecalho.Coluna_Medidas ) );

				if ( !sTexto.StartsWith( cntRotulo_Base ) )
				{
					continue;
				}

				// The first number to the right is taken as the price, whether or not its column
				// has a finish header. A BASE row with no number is passed over, and the search
				// continues in later rows.
				for ( Int32 m = objCabecalho.Coluna_Medidas + 1; m <= objIntervalo.RightColumnIndex; m++ )
				{
					Double? dValor = Pegar_Numero( objPlanilha, n, m );

					if ( dValor == null )
					{
						continue;
					}

					clsLinha_Destino objLinha = Montar_Linha( objContexto, sNome_Produto );

					objLinha.Tipo_Produto = cntTipo_Produto_Base;
					objLinha.Descricao_Acabamento = cntDescricao_Base;
					objLinha.Altura = cntAltura_Padrao;
					objLinha.Custo = dValor;

					return objLinha;
				}
			}

			return null;
		}

		/// <summary>
		/// Fills only the fields that base and size rows share. Callers still set type,
		/// description, height and cost.
		/// </summary>
		private static clsLinha_Destino Montar_Linha( clsEsquema_Contexto objContexto, String sNome_Produto )
		{
			clsLinha_Destino objRetorno = new clsLinha_Destino();

			objRetorno.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
			objRetorno.Fornecedor = objContexto.Nome_Fornecedor;
			objRetorno.Nome_Produto = sNome_Produto;
			objRetorno.Referencia_Fornecedor = sNome_Produto;
			objRetorno.Linha_Produto = cntLinha_Produto;
			objRetorno.Unidade = cntUnidade;

			return objRetorno;
		}

		/// <summary>
		/// Splitting on '/' lets one cell list several sizes. Parts the pattern rejects are
		/// dropped, so a blank cell gives an empty list.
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
		/// The normalized label selects the translation, and the size note is appended after a
		/// space. Whitespace is then folded and the result upper-cased, so an empty note leaves no
		/// trailing space.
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
		/// Converts metres to whole centimetres: '0,75' becomes 0.75 and then 75. An empty string
		/// returns null. Math.Round rounds exact halves to even.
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
		/// Strips combining accents by decomposing, filtering and recomposing the text, then
		/// upper-cases it, so 'Medidas' and 'MEDIDAS' compare equal.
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
		/// Stores the label's row and column in the sheet's own indices. Acabamentos keeps the
		/// finish columns in left-to-right order.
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
