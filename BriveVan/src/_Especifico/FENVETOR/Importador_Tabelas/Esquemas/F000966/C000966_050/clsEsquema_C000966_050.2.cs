/*
 * Turns the dining-table price sheet of a DevExpress workbook into destination rows for table tops
 * and bases. Processar finds the sheet, gathers every "MEDIDAS" header row together with the
 * finish columns to its right, and takes the product name from the first used row. Each header
 * owns the rows up to the row before the next header, or up to the bottom of the used range for
 * the last one. In a block, a row whose measure cell starts with BASE gives one base row. Every
 * other row yields one row for each combination of measure, priced finish and top name. All label
 * comparisons go through Normalizar, and a sheet layout that does not fit raises an exception
 * instead of being skipped.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_050 {
  /// <summary>
  /// Lê da planilha PreçosFabrica os blocos de mesas de jantar: cada bloco começa num cabeçalho "MEDIDAS", com uma
  /// coluna de medidas e um custo para cada acabamento do tampo. As linhas de BASE trazem o custo da base, com o
  /// limite de medida da mesa na descrição.
  /// </summary>
  public class clsEsquema_C000966_050 : IEsquema {
    public const string cntCodigo = "000966_050";
    private const string cntPlanilha_Origem = "PreçosFabrica";
    private const string cntRotulo_Medidas = "MEDIDAS";
    private const string cntRotulo_Base = "BASE";
    private const string cntRotulo_Marmore = "MARMORE";
    private const string cntTipo_Produto = "MESA JANTAR";
    private const string cntTipo_Produto_Base = "BASE MESA JANTAR";
    private const string cntLinha_Produto = "FENVETOR";
    private const string cntUnidade = "UN";
    private const double cntAltura_Padrao = 75d;
    private const string cntFormato_Retangular = "RETANGULAR";
    private const string cntFormato_Quadrada = "QUADRADA";
    private const string cntBase = "BASE AÇO CARBONO LAQUEADO";
    private const string cntTampo_Marmore = "TAMPO EM MÁRMORE ";

    /// <summary>
    /// Keys are finish labels after Normalizar, so they have no accents and are upper case. A
    /// header label must equal a key exactly, including the spaces around "/". Pegar_Texto has
    /// already collapsed runs of whitespace to a single space.
    /// </summary>
    private static readonly Dictionary<string, string> myTampos = new Dictionary<string, string> {
      { "LACA / CRISTAL COMUM", "TAMPO LACA/CRISTAL COMUM" },
      { "LACA / CRISTAL CLEAR", "TAMPO LACA/CRISTAL CLEAR" },
      { "LAMINA 1", "TAMPO LÂMINA 1" },
      { "LAMINA 2 OU DEMOLICAO", "TAMPO LÂMINA 2 OU DEMOLIÇÃO" },
    };

    /// <summary>
    /// Captures the stone list after "tampo em mármore(s)" and drops an optional trailing "foto
    /// ..." part. For example, "Tampo em mármores Carrara / Nero foto 3" gives the list "Carrara /
    /// Nero".
    /// </summary>
    private static readonly Regex myRegex_Marmores = new Regex(@"tampo\s+em\s+m[áa]rmores?\s+(?<lista>.+?)(?:\s+foto\b.*)?$", RegexOptions.IgnoreCase);
    /// <summary>
    /// The limit needs a decimal separator, so "ATÉ 1,00" matches. "ATÉ 1" does not match, and the
    /// base description is then written without a limit.
    /// </summary>
    private static readonly Regex myRegex_Limite_Base = new Regex(@"AT[ÉE]\s+(?<limite>\d+[.,]\d+)", RegexOptions.IgnoreCase);
    /// <summary>
    /// Matches width X depth, then an optional height with or without an X, then an optional "mts"
    /// or "m" unit, and keeps the rest as the observation. For example, "2,34 X 1,06 0,75" gives
    /// width 2,34, depth 1,06 and height 0,75. Matching is case-sensitive.
    /// </summary>
    private static readonly Regex myRegex_Medida = new Regex(@"^(?<largura>\d+(?:[.,]\d+)?)\s*[Xx]\s*(?<profundidade>\d+(?:[.,]\d+)?)(?:\s*[Xx]?\s*(?<altura>\d+(?:[.,]\d+)?))?\s*(?:mts|m)?\b\s*(?<observacao>.*)$");

    public string Codigo { get { return cntCodigo; } }

    public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto) {
      List<clsLinha_Destino> lstRetorno = new List<clsLinha_Destino>();

      Worksheet objPlanilha = Pegar_Planilha(objOrigem);
      CellRange objIntervalo = objPlanilha.GetUsedRange();
      List<clsCabecalho> lstCabecalhos = Pegar_Cabecalhos(objPlanilha, objIntervalo);
      string sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);

      for (int iIndice = 0; iIndice < lstCabecalhos.Count; iIndice++) {
        clsCabecalho objCabecalho = lstCabecalhos[iIndice];
        // With headers on rows 3 and 20, the first block covers rows 4 to 19.
        int iLinha_Fim = (iIndice + 1 < lstCabecalhos.Count) ? lstCabecalhos[iIndice + 1].Linha - 1 : objIntervalo.BottomRowIndex;

        for (int i = objCabecalho.Linha + 1; i <= iLinha_Fim; i++) {
          string sTexto = Pegar_Texto(objPlanilha, i, objCabecalho.Coluna_Medidas);

          // Base rows are tested before measures are parsed. They give at most one row and never
          // enter the finish loop.
          if (Normalizar(sTexto).StartsWith(cntRotulo_Base)) {
            clsLinha_Destino objBase = Montar_Linha_Base(objPlanilha, objIntervalo, objCabecalho, i, sTexto, objContexto, sNome_Produto);
            if (objBase != null) lstRetorno.Add(objBase);
            continue;
          }

          List<clsMedida> lstMedidas = Pegar_Medidas(sTexto);
          // A row with no readable measure, such as a blank row or a note, is dropped silently.
          if (lstMedidas.Count == 0) continue;

          foreach (clsMedida objMedida in lstMedidas) {
            foreach (clsAcabamento objAcabamento in objCabecalho.Acabamentos) {
              // The cost comes from the row and the finish column only. So "1,60 X 0,90 / 1,80 X
              // 0,90" gives both measures the same cost.
              double? dCusto = Pegar_Numero(objPlanilha, i, objAcabamento.Coluna);
              if (!dCusto.HasValue) continue;

              // A marble finish can expand into several tops, and each top becomes its own row
              // with the same cost.
              foreach (string sTampo in Pegar_Tampos(objCabecalho, objAcabamento)) {
                clsLinha_Destino objLinha = Montar_Linha(objContexto, sNome_Produto);
                objLinha.Tipo_Produto = cntTipo_Produto;
                objLinha.Descricao_Acabamento = Montar_Descricao(sTampo, objMedida);
                objLinha.Largura = objMedida.Largura;
                objLinha.Profundidade = objMedida.Profundidade;
                // A measure without a height gets the default of 75 cm.
                objLinha.Altura = objMedida.Altura ?? cntAltura_Padrao;
                objLinha.Custo = dCusto;
                lstRetorno.Add(objLinha);
              }
            }
          }
        }
      }

      return lstRetorno;
    }

    /// <summary>Localiza a planilha com o nome "PreçosFabrica" e, se o nome variar, a primeira que apareça com isso.</summary>
    private static Worksheet Pegar_Planilha(IWorkbook objOrigem) {
      foreach (Worksheet objPlanilha in objOrigem.Worksheets) {
        if (String.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase)) return objPlanilha;
      }

      // Fallback: the first sheet whose accent-free, upper-case name contains FABRICA is used.
      foreach (Worksheet objPlanilha in objOrigem.Worksheets) {
        if (Normalizar(objPlanilha.Name).Contains("FABRICA")) return objPlanilha;
      }

      throw new Exception("A planilha \"" + cntPlanilha_Origem + "\" não foi encontrada no arquivo de origem.");
    }

    /// <summary>Um bloco de preços começa em cada linha com o rótulo "MEDIDAS", o restante à direita do rótulo é a tabela de acabamentos.</summary>
    private static List<clsCabecalho> Pegar_Cabecalhos(Worksheet objPlanilha, CellRange objIntervalo) {
      List<clsCabecalho> lstRetorno = new List<clsCabecalho>();

      for (int i = objIntervalo.TopRowIndex; i <= objIntervalo.BottomRowIndex; i++) {
        for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++) {
          // The comparison is exact after normalization, so "Medidas" opens a block but "Medidas
          // (m)" does not.
          if (Normalizar(Pegar_Texto(objPlanilha, i, iColuna)) != cntRotulo_Medidas) continue;

          clsCabecalho objCabecalho = new clsCabecalho();
          objCabecalho.Linha = i;
          objCabecalho.Coluna_Medidas = iColuna;

          // Every non-empty cell to the right, up to the edge of the used range, becomes a finish
          // column. Later, Pegar_Tampos rejects any of these labels that is not marble and not in
          // myTampos.
          for (int j = iColuna + 1; j <= objIntervalo.RightColumnIndex; j++) {
            string sTexto = Pegar_Texto(objPlanilha, i, j);
            if (sTexto.Length == 0) continue;

            objCabecalho.Acabamentos.Add(new clsAcabamento { Coluna = j, Rotulo = sTexto });
          }

          if (objCabecalho.Acabamentos.Count == 0) throw new Exception("Nenhuma coluna de acabamento foi encontrada ao lado do cabeçalho \"Medidas\" da linha " + (i + 1).ToString() + ".");

          lstRetorno.Add(objCabecalho);
          // Only the leftmost MEDIDAS cell of a row opens a block, because the cells to its right
          // have already been taken as finishes.
          break;
        }
      }

      if (lstRetorno.Count == 0) throw new Exception("O cabeçalho \"" + cntRotulo_Medidas + "\" não foi encontrado na planilha de origem.");
      return lstRetorno;
    }

    /// <summary>Primeira célula não numérica da primeira linha usada, sem o trecho a partir do parêntese.</summary>
    private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo) {
      for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++) {
        Cell objCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];
        // The check uses the cell's value type, so numeric cells are skipped whatever they
        // display.
        if (objCelula.Value.IsEmpty || objCelula.Value.IsNumeric) continue;

        // Everything from the first "(" onward is cut. For example, "Mesa Alfa (preços)" becomes
        // "MESA ALFA". A cell holding only a parenthesis part leaves an empty name, and the next
        // column is tried.
        string sNome = Regex.Replace(Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna), @"\(.*$", "").Trim();
        if (sNome.Length > 0) return sNome.ToUpper();
      }

      throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
    }

    private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna) {
      Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
      if (objCelula.Value.IsEmpty) return string.Empty;

      // Uses the formatted display text. Line breaks and runs of spaces collapse to single spaces,
      // so labels written over several lines still compare as one line.
      return Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
    }

    private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna) {
      Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
      // A price stored as text is treated as no price, so that finish is skipped for the row.
      if (objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric) return null;

      return objCelula.Value.NumericValue;
    }

    /// <summary>
    /// O acabamento em mármore ("TAMPO EM MÁRMORES ...") traz uma lista de pedras separadas por "/", cada uma vira um tampo.
    /// </summary>
    private static List<string> Pegar_Tampos(clsCabecalho objCabecalho, clsAcabamento objAcabamento) {
      List<string> lstRetorno = new List<string>();
      string sRotulo = Normalizar(objAcabamento.Rotulo);

      // The test uses the normalized label, so both "MÁRMORE" and "MARMORE" count. The regex is
      // run on the raw label and accepts either spelling itself.
      if (sRotulo.Contains(cntRotulo_Marmore)) {
        Match objMatch = myRegex_Marmores.Match(objAcabamento.Rotulo);
        if (!objMatch.Success) throw new Exception("A lista de mármores não foi encontrada no rótulo \"" + objAcabamento.Rotulo + "\" do bloco da linha " + (objCabecalho.Linha + 1).ToString() + ".");

        // For example, "Carrara / Nero" gives "TAMPO EM MÁRMORE Carrara" and "TAMPO EM MÁRMORE
        // Nero". Montar_Descricao converts them to upper case later. A list that yields no names
        // leaves the finish with no rows.
        foreach (string sMarmore in objMatch.Groups["lista"].Value.Split('/')) {
          if (sMarmore.Trim().Length > 0) lstRetorno.Add(cntTampo_Marmore + sMarmore.Trim());
        }

        return lstRetorno;
      }

      if (!myTampos.ContainsKey(sRotulo)) throw new Exception("O acabamento \"" + objAcabamento.Rotulo + "\" do bloco da linha " + (objCabecalho.Linha + 1).ToString() + " não está na tabela de tradução do esquema " + cntCodigo + ".");

      lstRetorno.Add(myTampos[sRotulo]);
      return lstRetorno;
    }

    /// <summary>O custo da base é o primeiro número à direita da coluna de medidas; o limite (ex.: "ATÉ 1,00") entra na descrição.</summary>
    private static clsLinha_Destino Montar_Linha_Base(Worksheet objPlanilha, CellRange objIntervalo, clsCabecalho objCabecalho, int iLinha, string sTexto, clsEsquema_Contexto objContexto, string sNome_Produto) {
      double? dCusto = null;
      // Takes the first numeric cell to the right of the measure column, in any column, not only
      // in finish columns.
      for (int iColuna = objCabecalho.Coluna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex && !dCusto.HasValue; iColuna++) dCusto = Pegar_Numero(objPlanilha, iLinha, iColuna);
      // A base row without a price returns null, and the caller skips it.
      if (!dCusto.HasValue) return null;

      string sDescricao = cntBase;
      Match objMatch = myRegex_Limite_Base.Match(sTexto);
      // For example, "BASE ATÉ 1.80" adds ", PARA MESAS ATÉ 1,80 M". The dot is turned into a
      // comma for the description.
      if (objMatch.Success) sDescricao = sDescricao + ", PARA MESAS ATÉ " + objMatch.Groups["limite"].Value.Replace('.', ',') + " M";

      clsLinha_Destino objLinha = Montar_Linha(objContexto, sNome_Produto);
      objLinha.Tipo_Produto = cntTipo_Produto_Base;
      objLinha.Descricao_Acabamento = sDescricao;
      // Only the height is set on base rows. Width and depth are not assigned.
      objLinha.Altura = cntAltura_Padrao;
      objLinha.Custo = dCusto;

      return objLinha;
    }

    /// <summary>
    /// Fills the fields shared by table and base rows. The supplier reference repeats the product
    /// name.
    /// </summary>
    private static clsLinha_Destino Montar_Linha(clsEsquema_Contexto objContexto, string sNome_Produto) {
      clsLinha_Destino objLinha = new clsLinha_Destino();
      objLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
      objLinha.Fornecedor = objContexto.Nome_Fornecedor;
      objLinha.Nome_Produto = sNome_Produto;
      objLinha.Referencia_Fornecedor = sNome_Produto;
      objLinha.Linha_Produto = cntLinha_Produto;
      objLinha.Unidade = cntUnidade;

      return objLinha;
    }

    /// <summary>
    /// Aceita "largura X profundidade", "largura X profundidade X altura" e abreviação ("2,34 X 1,06 0,75").
    /// Os valores vêm em metros e saem em centímetros.
    /// </summary>
    private static List<clsMedida> Pegar_Medidas(string sTexto) {
      List<clsMedida> lstRetorno = new List<clsMedida>();

      // "/" separates alternative sizes in one cell, and each one becomes its own measure. Pieces
      // that do not match are dropped.
      foreach (string sConjunto in sTexto.Split('/')) {
        Match objMatch = myRegex_Medida.Match(sConjunto.Trim());
        if (!objMatch.Success) continue;

        clsMedida objMedida = new clsMedida();
        objMedida.Largura = Converter_Metro_Centimetro(objMatch.Groups["largura"].Value);
        objMedida.Profundidade = Converter_Metro_Centimetro(objMatch.Groups["profundidade"].Value);
        // When there is no height, the group is empty and the conversion gives null. Processar
        // then uses 75 cm.
        objMedida.Altura = Converter_Metro_Centimetro(objMatch.Groups["altura"].Value);
        // Parentheses become spaces, so "(tampo 3cm)" is kept as "tampo 3cm".
        objMedida.Observacao = Regex.Replace(objMatch.Groups["observacao"].Value, @"[()]", " ").Trim();
        lstRetorno.Add(objMedida);
      }

      return lstRetorno;
    }

    /// <summary>
    /// Largura igual à profundidade dá mesa quadrada, as demais são retangulares.
    /// </summary>
    private static string Montar_Descricao(string sTampo, clsMedida objMedida) {
      // Both values are already rounded to whole centimeters, so "1,2" and "1,20" compare as
      // equal.
      string sFormato = objMedida.Largura == objMedida.Profundidade ? cntFormato_Quadrada : cntFormato_Retangular;
      string sDescricao = sFormato + ", " + cntBase + ", " + sTampo + " " + objMedida.Observacao;

      // Collapsing whitespace also removes the trailing space left when the observation is empty.
      // For example, "RETANGULAR, BASE AÇO CARBONO LAQUEADO, TAMPO LÂMINA 1".
      return Regex.Replace(sDescricao, @"\s+", " ").Trim().ToUpper();
    }

    private static double? Converter_Metro_Centimetro(string sValor) {
      double dValor;
      // The comma becomes a dot before an invariant parse, so "2,34" is read as 2.34. An empty or
      // non-numeric string gives null.
      if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out dValor)) return null;

      // Rounding removes floating-point residue from the multiplication, so 2.34 becomes 234.
      return Math.Round(dValor * 100d);
    }

    private static string Normalizar(string sTexto) {
      if (string.IsNullOrEmpty(sTexto)) return string.Empty;

      // FormD splits accented letters into a base letter and a combining mark, and the marks are
      // then dropped. For example, "Preços Fábrica" becomes "PRECOS FABRICA".
      string sNormalizado = sTexto.Normalize(NormalizationForm.FormD);
      StringBuilder objRetorno = new StringBuilder();

      foreach (char cChar in sNormalizado) {
        if (CharUnicodeInfo.GetUnicodeCategory(cChar) != UnicodeCategory.NonSpacingMark) objRetorno.Append(cChar);
      }

      return objRetorno.ToString().Normalize(NormalizationForm.FormC).ToUpper();
    }

    /// <summary>
    /// Holds the header row index, the measure column and the finish columns in left-to-right
    /// order.
    /// </summary>
    private class clsCabecalho {
      public clsCabecalho() { Acabamentos = new List<clsAcabamento>(); }

      public int Linha { get; set; }
      public int Coluna_Medidas { get; set; }
      public List<clsAcabamento> Acabamentos { get; private set; }
    }

    private class clsAcabamento {
      public int Coluna { get; set; }
      public string Rotulo { get; set; }
    }

    /// <summary>
    /// Sizes are in centimeters, and a value is null when it was not given.
    /// </summary>
    private class clsMedida {
      public double? Largura { get; set; }
      public double? Profundidade { get; set; }
      public double? Altura { get; set; }
      public string Observacao { get; set; }
    }
  }
}
