/*
 * Turns a factory price sheet of round-top tables with one base type into destination rows, one
 * for each priced finish and diameter. Processar first finds the sheet and then the first cell
 * reading MEDIDAS; the row of that cell fixes the finish columns. It then takes the product name
 * from the top row. Each later row with a Ø value in the measure column yields one row for each
 * finish column that holds a numeric cost. A missing sheet, header, finish column or product name
 * throws before any row is built.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_024
{
   public class clsEsquema_C000966_024 : IEsquema
   {
      public const string cntCodigo = "000966_024";

      /// <summary>
      /// Tried first, trimmed and ignoring case; Pegar_Planilha falls back to any name containing
      /// FABRICA once accents are removed.
      /// </summary>
      private const string cntPlanilha_Origem = "PreçosFabrica";
      /// <summary>
      /// Compared with the whole normalized cell text, so 'Medidas' matches, but a cell with extra
      /// words does not.
      /// </summary>
      private const string cntRotulo_Medidas = "MEDIDAS";
      private const string cntTipo_Produto = "MESA JANTAR";
      private const string cntLinha_Produto = "FENVETOR";
      private const string cntUnidade = "UN";
      /// <summary>
      /// The trailing space keeps the prefix apart from the finish; Montar_Descricao collapses any
      /// doubled spaces.
      /// </summary>
      private const string cntPrefixo_Descricao = "BASE INOX C/ TAMPO REDONDO ";
      /// <summary>
      /// No height is read from the sheet; every row gets 75.
      /// </summary>
      private const double cntAltura_Padrao = 75;

      /// <summary>
      /// Matches Ø, optional spaces and a number with a dot or comma decimal, e.g. 'Ø1.5' captures
      /// '1.5'.
      /// </summary>
      private static readonly Regex myRegex_Diametro =
         new Regex(@"Ø\s*(?<diametro>\d+(?:[.,]\d+)?)", RegexOptions.IgnoreCase);

      public string Codigo => cntCodigo;

      public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
      {
         var objDestino = new List<clsLinha_Destino>();

         var objPlanilha = Pegar_Planilha(objOrigem);
         var objIntervalo = objPlanilha.GetUsedRange();

         var objCabecalho = Pegar_Cabecalho(objPlanilha, objIntervalo);
         var sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);

         // Only rows below the header are read. The first header fixes the finish columns for the
         // whole sheet, and rows without a Ø in the measure column, repeated headers included, are
         // skipped.
         for (var iLinha = objCabecalho.Linha + 1; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
         {
            var sMedida = Pegar_Texto(objPlanilha, iLinha, objCabecalho.Coluna_Medidas);
            var objMedida = myRegex_Diametro.Match(sMedida);

            if (!objMedida.Success)
               continue;

            // Metres to centimetres: '1,5' gives 1.5, then 150. If parsing fails, Largura is null
            // and the rows are still added.
            double? iDiametro = Converter_Metro_Centimetro(objMedida.Groups["diametro"].Value);

            foreach (var objAcabamento in objCabecalho.Acabamentos)
            {
               // An empty or non-numeric cell skips that finish for this diameter only.
               double? iCusto = Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna);

               if (!iCusto.HasValue)
                  continue;

               // Supplier fields come from the context, and the product name also serves as
               // supplier reference.
               objDestino.Add(new clsLinha_Destino
               {
                  Codigo_Fornecedor = objContexto.Codigo_Fornecedor,
                  Fornecedor = objContexto.Nome_Fornecedor,
                  Tipo_Produto = cntTipo_Produto,
                  Nome_Produto = sNome_Produto,
                  Descricao_Acabamento = Montar_Descricao(objAcabamento.Rotulo),
                  Largura = iDiametro,
                  Altura = cntAltura_Padrao,
                  Referencia_Fornecedor = sNome_Produto,
                  Linha_Produto = cntLinha_Produto,
                  Custo = iCusto,
                  Unidade = cntUnidade
               });
            }
         }

         return objDestino;
      }

      // Primeiro o nome canônico, depois qualquer planilha cujo nome contenha FABRICA.
      private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
      {
         // In each pass the first sheet in workbook order wins, and an exact trimmed name takes
         // priority over the FABRICA fallback.
         foreach (var objPlanilha in objOrigem.Worksheets)
            if (string.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
               return objPlanilha;

         foreach (var objPlanilha in objOrigem.Worksheets)
            if (Normalizar(objPlanilha.Name).Contains("FABRICA"))
               return objPlanilha;

         throw new Exception($"A planilha \"{cntPlanilha_Origem}\" não foi encontrada no arquivo de origem.");
      }

      private static clsCabecalho Pegar_Cabecalho(Worksheet objPlanilha, CellRange objIntervalo)
      {
         // Row-major scan, so the topmost, then leftmost, MEDIDAS cell is the header.
         for (var iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            for (var iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
               if (Normalizar(Pegar_Texto(objPlanilha, iLinha, iColuna)) != cntRotulo_Medidas)
                  continue;

               var objCabecalho = new clsCabecalho {Linha = iLinha, Coluna_Medidas = iColuna};

               // Each non-empty cell to its right in that row becomes a finish, whatever its type,
               // because Pegar_Texto returns the displayed text of any cell.
               for (var iColuna_Acabamento = iColuna + 1; iColuna_Acabamento <= objIntervalo.RightColumnIndex; iColuna_Acabamento++)
               {
                  var sRotulo = Pegar_Texto(objPlanilha, iLinha, iColuna_Acabamento);

                  if (sRotulo.Length == 0)
                     continue;

                  objCabecalho.Acabamentos.Add(new clsAcabamento {Coluna = iColuna_Acabamento, Rotulo = sRotulo});
               }

               if (objCabecalho.Acabamentos.Count == 0)
                  throw new Exception("Nenhuma coluna de acabamento foi encontrada ao lado do cabeçalho \"Medidas\".");

               return objCabecalho;
            }

         throw new Exception("O cabeçalho \"MEDIDAS\" não foi encontrado na planilha de origem.");
      }

      // O nome do produto é a primeira célula de texto da primeira linha. Ignora células numéricas.
      private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
      {
         for (var iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
         {
            var objCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];

            if (objCelula.Value.IsEmpty || objCelula.Value.IsNumeric)
               continue;

            var sTexto = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);

            // Uppercased with the current culture, then used as product name and supplier
            // reference.
            if (sTexto.Length > 0)
               return sTexto.ToUpper();
         }

         throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
      }

      private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
      {
         var objCelula = objPlanilha.Cells[iLinha, iColuna];

         if (objCelula.Value.IsEmpty)
            return string.Empty;

         // Displayed text, with whitespace runs, including line breaks, collapsed to one space and
         // trimmed; an empty cell gives an empty string.
         return Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
      }

      private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
      {
         var objCelula = objPlanilha.Cells[iLinha, iColuna];

         // Only cells stored as numbers count; a number typed as text returns null.
         if (objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric)
            return null;

         return objCelula.Value.NumericValue;
      }

      // As barras do rótulo viram espaço; a descrição o traz em uma linha só.
      private static string Montar_Descricao(string sRotulo)
      {
         // E.g. 'Preto / Fosco' becomes 'Preto Fosco', then 'BASE INOX C/ TAMPO REDONDO PRETO
         // FOSCO'.
         var sAcabamento = Regex.Replace(sRotulo, @"\s*/\s*", " ");
         return Regex.Replace(cntPrefixo_Descricao + sAcabamento, @"\s+", " ").Trim().ToUpper();
      }

      private static double? Converter_Metro_Centimetro(string sValor)
      {
         if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out var iValor))
            return null;

         // Math.Round rounds halves to even.
         return Math.Round(iValor * 100);
      }

      // Tira acentos e passa para maiúsculas, para comparar cabeçalhos e nomes de planilha.
      private static string Normalizar(string sTexto)
      {
         if (string.IsNullOrEmpty(sTexto))
            return string.Empty;

         // Splits accents into combining marks, drops them and recomposes, so 'Fábrica' becomes
         // 'FABRICA'.
         var sNormalizado = sTexto.Normalize(NormalizationForm.FormD);
         var objTexto = new StringBuilder();

         foreach (var cChar in sNormalizado)
            if (char.GetUnicodeCategory(cChar) != UnicodeCategory.NonSpacingMark)
               objTexto.Append(cChar);

         return objTexto.ToString().Normalize(NormalizationForm.FormC).ToUpper();
      }

      /// <summary>
      /// Header position: its row, the measure column and the finish columns to its right.
      /// </summary>
      private class clsCabecalho
      {
         public int Linha { get; set; }
         public int Coluna_Medidas { get; set; }
         /// <summary>
         /// Get-only and created in the constructor, so it is not null when Pegar_Cabecalho fills
         /// it.
         /// </summary>
         public List<clsAcabamento> Acabamentos { get; }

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
   }
}
