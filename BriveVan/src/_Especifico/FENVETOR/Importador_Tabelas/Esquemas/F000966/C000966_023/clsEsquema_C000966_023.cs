/*
 * Turns a factory price sheet of dining tables into destination rows, one for each priced cell.
 * Processar walks the sheet from top to bottom and carries state from row to row: the current
 * group label from the first column, the rotating system read from the measure column, a flag for
 * base groups, and the finish columns taken from the latest header row. It checks each row in a
 * fixed order. A row can be a system row, a diameter row priced per finish column, a base row
 * priced in every numeric column, or a finish header row. Montar_Linha fills the fields shared by
 * every output row, and Montar_Descricao builds the finish text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_023
{
   public class clsEsquema_C000966_023 : IEsquema
   {
      /// <summary>
      /// Schema code returned by Codigo; nothing else in the class reads it.
      /// </summary>
      public const string cntCodigo = "000966_023";

      /// <summary>
      /// Sheet name tried first, compared after Trim and ignoring case.
      /// </summary>
      private const string cntPlanilha_Origem = "PreçosFabrica";
      /// <summary>
      /// MESA JANTAR marks rows priced per diameter, while BASE MESA JANTAR below marks the rows
      /// built by Montar_Linhas_Base.
      /// </summary>
      private const string cntTipo_Produto = "MESA JANTAR";
      private const string cntTipo_Produto_Base = "BASE MESA JANTAR";
      private const string cntLinha_Produto = "FENVETOR";
      private const string cntUnidade = "UN";

      // O rótulo da 1a coluna traz a base ("BASE COZY", "BASE CARIMBO") e, por vezes, o
      // acabamento da linha ("BASE CARIMBO TAMPO LACA OFF WHITE").
      private const string cntRotulo_Base = "BASE ";
      /// <summary>
      /// Compared with the normalized finish label in Montar_Tampo; a finish that starts with it
      /// gets the LACA prefix.
      /// </summary>
      private const string cntRotulo_Cristal = "CRISTAL";

      /// <summary>
      /// The spaces on both sides keep the words apart when Montar_Descricao concatenates them;
      /// Limpar later collapses any doubled spaces.
      /// </summary>
      private const string cntTampo_Fixo = " TAMPO REDONDO ";
      private const string cntTampo_Giratorio = " C/ TAMPO GIRATORIO ";
      private const string cntTampo_Cristal = "LACA ";

      // Nenhuma planilha deste arquivo informa altura; usa-se a padrão, em cm.
      private const double cntAltura_Padrao = 75;

      /// <summary>
      /// Matches Ø, optional spaces and a number with an optional dot or comma decimal part, e.g.
      /// 'Ø 1,20' captures '1,20'. It finds the measure column and also classifies each row.
      /// </summary>
      private static readonly Regex myRegex_Diametro =
         new Regex(@"Ø\s*(?<diametro>\d+(?:[.,]\d+)?)", RegexOptions.IgnoreCase);

      // 'SISTEMA GIRATÓRIO HANNOVER' — as planilhas trazem esse texto sem o Ø.
      private static readonly Regex myRegex_Sistema =
         new Regex(@"SISTEMA\s+GIRAT[ÓO]RIO\s+(?<sistema>\S+)", RegexOptions.IgnoreCase);

      /// <summary>
      /// With cntRotulo_Base and cntTampo_Giratorio it forms the fixed start of every
      /// rotating-system description.
      /// </summary>
      private const string cntRotulo_Base_Giratorio = "LACA";

      public string Codigo => cntCodigo;

      /// <summary>
      /// Finish header rows must come before the diameter rows they price. objAcabamentos starts
      /// empty, so Ø rows above the first header produce nothing. It also keeps its columns across
      /// groups until a later header row yields at least one text label.
      /// </summary>
      public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
      {
         var objDestino = new List<clsLinha_Destino>();

         var objPlanilha = Pegar_Planilha(objOrigem);
         var objIntervalo = objPlanilha.GetUsedRange();

         // Group labels come from the leftmost used column. Measures sit in the column found by
         // Pegar_Coluna_Medidas, and costs sit to its right.
         var iColuna_Rotulo = objIntervalo.LeftColumnIndex;
         var iColuna_Medidas = Pegar_Coluna_Medidas(objPlanilha, objIntervalo);

         var sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);

         var objAcabamentos = new List<clsAcabamento>();
         var sGrupo = string.Empty;
         var sSistema = string.Empty;
         var bBase = false;

         for (var iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
         {
            // Os rótulos dos grupos ficam mesclados verticalmente — as demais linhas da célula vêm vazias.
            var sRotulo = Pegar_Texto(objPlanilha, iLinha, iColuna_Rotulo);

            // A new label starts a group and clears the rotating system. The normalized label
            // decides base mode, e.g. 'Base Cozy' becomes 'BASE COZY', which starts with 'BASE '.
            if (sRotulo.Length > 0)
            {
               sGrupo = sRotulo;
               sSistema = string.Empty;
               bBase = Normalizar(sGrupo).StartsWith(cntRotulo_Base);
            }

            var sMedida = Pegar_Texto(objPlanilha, iLinha, iColuna_Medidas);

            // Bloco da planilha de bases para tampo giratório: o sistema vem no lugar do Ø.
            var objSistema = myRegex_Sistema.Match(sMedida);

            // A system row only updates state and outputs nothing. The system then applies to each
            // Ø row until the next group label clears it.
            if (objSistema.Success)
            {
               sSistema = objSistema.Groups["sistema"].Value.Trim();
               bBase = false;
               continue;
            }

            var objDiametro = myRegex_Diametro.Match(sMedida);

            if (objDiametro.Success)
            {
               // A diameter row ends base mode for the rest of the group, so later unlabeled rows
               // of that group are read as possible finish headers, not base rows.
               bBase = false;

               // Measures are read as metres and stored in centimetres: 'Ø 1,20' gives '1.20',
               // then 1.2, then 120. An unparsable number leaves Largura null, but the rows are
               // still added.
               double? iDiametro = Converter_Metro_Centimetro(objDiametro.Groups["diametro"].Value);

               foreach (var objAcabamento in objAcabamentos)
               {
                  // Only numeric cells count as cost; an empty or text cell skips that finish for
                  // this diameter only.
                  double? iCusto = Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna);

                  if (!iCusto.HasValue)
                     continue;

                  var objLinha = Montar_Linha(sNome_Produto, objContexto);
                  objLinha.Tipo_Produto = cntTipo_Produto;
                  objLinha.Descricao_Acabamento = Montar_Descricao(sGrupo, sSistema, objAcabamento.Rotulo);
                  objLinha.Largura = iDiametro;
                  objLinha.Altura = cntAltura_Padrao;
                  objLinha.Custo = iCusto;

                  objDestino.Add(objLinha);
               }

               continue;
            }

            // Linhas de base (COZY, CARIMBO) trazem o custo na linha de cada medida.
            if (bBase)
            {
               // Base rows carry no width. This also runs on the label row itself, so costs on the
               // same row as the base label are captured.
               objDestino.AddRange(Montar_Linhas_Base(objPlanilha, objIntervalo, iLinha, iColuna_Medidas, sGrupo, sNome_Produto, objContexto));
               continue;
            }

            // Sem Ø nem base: é o cabeçalho dos acabamentos.
            if (sRotulo.Length > 0)
               continue;

            // Reached only by unlabeled rows with no system, no Ø and no base mode. A row with no
            // text to the right of the measure column returns an empty list, which keeps the
            // previous finishes, so blank rows do not erase them.
            var objAcabamentos_Linha = Pegar_Acabamentos(objPlanilha, objIntervalo, iLinha, iColuna_Medidas);

            if (objAcabamentos_Linha.Count > 0)
               objAcabamentos = objAcabamentos_Linha;
         }

         return objDestino;
      }

      // Primeiro o nome canônico, depois qualquer planilha cujo nome contenha FABRICA.
      private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
      {
         foreach (var objPlanilha in objOrigem.Worksheets)
            if (string.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
               return objPlanilha;

         // Normalizar removes accents and uppercases, so a name like 'Preços Fábrica' matches
         // here. In each pass the first sheet in workbook order wins.
         foreach (var objPlanilha in objOrigem.Worksheets)
            if (Normalizar(objPlanilha.Name).Contains("FABRICA"))
               return objPlanilha;

         throw new Exception($"A planilha \"{cntPlanilha_Origem}\" não foi encontrada no arquivo de origem.");
      }

      private static int Pegar_Coluna_Medidas(Worksheet objPlanilha, CellRange objIntervalo)
      {
         // Scans row by row, left to right, so the measure column is the column of the topmost,
         // then leftmost, Ø cell.
         for (var iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            for (var iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
               if (myRegex_Diametro.IsMatch(Pegar_Texto(objPlanilha, iLinha, iColuna)))
                  return iColuna;

         throw new Exception("Nenhuma medida (\"Ø ...\") foi encontrada na planilha de origem.");
      }

      // Os acabamentos são as células de texto à direita da coluna de medidas.
      private static List<clsAcabamento> Pegar_Acabamentos(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna_Medidas)
      {
         var objAcabamentos = new List<clsAcabamento>();

         for (var iColuna = iColuna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
         {
            // Only cells stored as text count, so numeric cells in a header row never become
            // finishes.
            if (!objPlanilha.Cells[iLinha, iColuna].Value.IsText)
               continue;

            var sRotulo = Pegar_Texto(objPlanilha, iLinha, iColuna);

            if (sRotulo.Length == 0)
               continue;

            objAcabamentos.Add(new clsAcabamento {Coluna = iColuna, Rotulo = sRotulo});
         }

         return objAcabamentos;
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

            // Uppercased, then used both as product name and as supplier reference in
            // Montar_Linha.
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

         // Uses the displayed, formatted text, not the raw value. Every whitespace run, including
         // line breaks, becomes one space.
         return Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
      }

      private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
      {
         var objCelula = objPlanilha.Cells[iLinha, iColuna];

         // A number typed as text is not parsed and returns null.
         if (objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric)
            return null;

         return objCelula.Value.NumericValue;
      }

      // Uma linha de base para cada coluna que traz custo numérico.
      private static List<clsLinha_Destino> Montar_Linhas_Base(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna_Medidas, string sGrupo, string sNome_Produto, clsEsquema_Contexto objContexto)
      {
         var objLinhas = new List<clsLinha_Destino>();

         // Scans every column right of the measure column, not only the finish columns, and uses
         // the whole cleaned group label as description.
         for (var iColuna = iColuna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
         {
            double? iCusto = Pegar_Numero(objPlanilha, iLinha, iColuna);

            if (!iCusto.HasValue)
               continue;

            var objLinha = Montar_Linha(sNome_Produto, objContexto);
            objLinha.Tipo_Produto = cntTipo_Produto_Base;
            objLinha.Descricao_Acabamento = Limpar(sGrupo);
            objLinha.Altura = cntAltura_Padrao;
            objLinha.Custo = iCusto;

            objLinhas.Add(objLinha);
         }

         return objLinhas;
      }

      private static clsLinha_Destino Montar_Linha(string sNome_Produto, clsEsquema_Contexto objContexto)
      {
         // Fills the supplier code and name from the context, the product name twice, and the
         // fixed line and unit; callers set type, description, size and cost.
         return new clsLinha_Destino
         {
            Codigo_Fornecedor = objContexto.Codigo_Fornecedor,
            Fornecedor = objContexto.Nome_Fornecedor,
            Nome_Produto = sNome_Produto,
            Referencia_Fornecedor = sNome_Produto,
            Linha_Produto = cntLinha_Produto,
            Unidade = cntUnidade
         };
      }

      private static string Montar_Descricao(string sGrupo, string sSistema, string sAcabamento)
      {
         // Várias colunas repetem o mesmo dado com casing e espaços diferentes; Limpar trata isso.
         var sTampo = Montar_Tampo(sAcabamento);

         // E.g. system HANNOVER with finish 'Cristal Preto' gives 'BASE LACA C/ TAMPO GIRATORIO
         // HANNOVER LACA CRISTAL PRETO'; the group label is not used.
         if (sSistema.Length > 0)
            return Limpar(cntRotulo_Base + cntRotulo_Base_Giratorio + cntTampo_Giratorio + sSistema + " " + sTampo);

         // Fora do giratório, a base é o que o grupo traz antes da primeira '/'.
         var sBase = Pegar_Base_Do_Bloco(sGrupo);

         // E.g. group 'COZY / CARIMBO' with finish 'Preto' gives 'BASE COZY TAMPO REDONDO PRETO'.
         return Limpar(cntRotulo_Base + sBase + cntTampo_Fixo + sTampo);
      }

      // Só o que vem antes da primeira '/' do grupo é base.
      private static string Pegar_Base_Do_Bloco(string sGrupo)
      {
         // A group without '/' is returned whole, trimmed.
         return sGrupo.Split(new[] {'/'})[0].Trim();
      }

      private static string Montar_Tampo(string sAcabamento)
      {
         // The test uses the normalized label, but the original label is appended: 'Cristal'
         // becomes 'LACA Cristal', and Limpar uppercases it later.
         if (Normalizar(sAcabamento).StartsWith(cntRotulo_Cristal))
            return cntTampo_Cristal + sAcabamento;

         return sAcabamento;
      }

      private static double? Converter_Metro_Centimetro(string sValor)
      {
         if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out var iValor))
            return null;

         // Math.Round rounds halves to even, so 0.125 gives 12.
         return Math.Round(iValor * 100);
      }

      private static string Limpar(string sTexto)
      {
         // Null becomes an empty string; ToUpper uses the current culture.
         return Regex.Replace(sTexto ?? string.Empty, @"\s+", " ").Trim().ToUpper();
      }

      // Tira acentos e passa para maiúsculas, para comparar rótulos e nomes de planilha.
      private static string Normalizar(string sTexto)
      {
         if (string.IsNullOrEmpty(sTexto))
            return string.Empty;

         // FormD splits accented letters into a base letter plus a combining mark; dropping the
         // marks and recomposing turns 'Preços' into 'PRECOS'.
         var sNormalizado = sTexto.Normalize(NormalizationForm.FormD);
         var objTexto = new StringBuilder();

         foreach (var cChar in sNormalizado)
            if (char.GetUnicodeCategory(cChar) != UnicodeCategory.NonSpacingMark)
               objTexto.Append(cChar);

         return objTexto.ToString().Normalize(NormalizationForm.FormC).ToUpper();
      }

      /// <summary>
      /// Sheet column of one finish and its header label, as read by Pegar_Acabamentos.
      /// </summary>
      private class clsAcabamento
      {
         public int Coluna { get; set; }
         public string Rotulo { get; set; }
      }
   }
}
