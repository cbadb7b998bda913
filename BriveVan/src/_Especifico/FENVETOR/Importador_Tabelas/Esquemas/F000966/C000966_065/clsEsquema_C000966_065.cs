/*
 * Turns the factory price sheet of home theater racks into destination lines, one per model, size
 * and price. Processar walks the rows of the used range and reads only the leftmost column as the
 * row label. A MODELO or MODELOS label loads a header that maps each price column to one or more
 * width-by-depth sizes, and that mapping holds until the next such label. Any other all-capitals
 * label is a model. It is first checked for a size written out as width and height, which gives a
 * single line; otherwise it takes one line per header size whose column holds a number in that
 * row. Sizes are converted from metres to whole centimetres.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_065 {
  public class clsEsquema_C000966_065 : IEsquema {
    public const string cntCodigo = "000966_065";

    private const string cntPlanilha_Origem = "PreçosFabrica";
    private const string cntTipo_Produto = "RACK";
    private const string cntDescricao = "HOME THEATER";
    private const string cntLinha_Produto = "FENVETOR";
    private const string cntUnidade = "UN";

    /// <summary>
    /// Matched against the normalized label, so "Modelo", "modelos" or "MODELOS" all mark a header
    /// row; because it is anchored, the label must be exactly that word.
    /// </summary>
    private static readonly Regex myRegex_Cabecalho = new Regex(@"^MODELOS?$");
    /// <summary>
    /// Finds every "width X depth" pair in a header cell, each number optionally followed by M,
    /// e.g. "1,80 M X 0,45 M"; one cell may hold several pairs.
    /// </summary>
    private static readonly Regex myRegex_Par = new Regex(@"(?<largura>\d+[.,]\d+)\s*M?\s*X\s*(?<profundidade>\d+[.,]\d+)\s*M?");
    /// <summary>
    /// Recognises a size written out in words, e.g. "1,60 M DE LARGURA 0,55 M DE ALTURA", which
    /// gives a width and a height but no depth; it is not anchored, so it can sit anywhere in the
    /// cell.
    /// </summary>
    private static readonly Regex myRegex_Extenso = new Regex(@"(?<largura>\d+[.,]\d+)\s*M?\s*DE\s+LARGURA\s+(?<altura>\d+[.,]\d+)\s*M?\s*DE\s+ALTURA");
    /// <summary>
    /// Applied to the raw label, not the normalized one: only upper-case letters (accented ones
    /// included), spaces and hyphens pass, so a label with digits or lower case is skipped as a
    /// non-model row.
    /// </summary>
    private static readonly Regex myRegex_Nome = new Regex(@"^\p{Lu}[\p{Lu}\s\-]*$");

    public string Codigo {
      get { return cntCodigo; }
    }

    public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto) {
      List<clsLinha_Destino> listLinhas = new List<clsLinha_Destino>();
      Worksheet objPlanilha = Pegar_Planilha(objOrigem);
      CellRange objIntervalo = objPlanilha.GetUsedRange();
      // Stays null until the first header row; a model row reached before then that has no
      // written-out size stops the import.
      Dictionary<int, List<clsMedida>> objMedidas = null;

      for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++) {
        string sTexto = Pegar_Texto(objPlanilha, iLinha, objIntervalo.LeftColumnIndex);
        // An empty string here also covers numeric and blank label cells, because Pegar_Texto
        // returns text only from text cells.
        if (sTexto.Length == 0) {
          continue;
        } //--- fim do if
        // The header test must come before the name test, because "MODELOS" would also pass as a
        // model name.
        if (myRegex_Cabecalho.IsMatch(Normalizar(sTexto))) {
          objMedidas = Pegar_Cabecalho(objPlanilha, objIntervalo, iLinha);
          continue;
        } //--- fim do if
        if (!myRegex_Nome.IsMatch(sTexto)) {
          continue;
        } //--- fim do if
        string sNome = Regex.Replace(sTexto, @"\s+", " ").Trim().ToUpper();
        // A written-out size takes precedence: when one is found, the row gets its single line and
        // the header columns are not read for it.
        if (Montar_Medida_Extenso(objPlanilha, objIntervalo, iLinha, sNome, objContexto, listLinhas)) {
          continue;
        } //--- fim do if
        if (objMedidas == null) {
          // iLinha is zero-based, so adding 1 gives the row number as shown in the spreadsheet.
          throw new Exception(string.Format("O modelo \"{0}\" (linha {1} da origem) vem antes do cabeçalho das medidas.", sNome, iLinha + 1));
        } //--- fim do if
        foreach (KeyValuePair<int, List<clsMedida>> objCabecalho in objMedidas) {
          // A header column with no number in this row is simply a size this model is not offered
          // in.
          double? nPreco = Pegar_Numero(objPlanilha, iLinha, objCabecalho.Key);
          if (!nPreco.HasValue) {
            continue;
          } //--- fim do if
          // Every size in the same header cell gets the same price, so a cell holding two pairs
          // yields two lines at one cost.
          foreach (clsMedida objMedida in objCabecalho.Value) {
            listLinhas.Add(Montar_Linha(objContexto, sNome, objMedida.Largura, objMedida.Profundidade, null, nPreco));
          } //--- fim do foreach
        } //--- fim do foreach
      } //--- fim do for

      // An import that produced nothing is treated as an error instead of returning an empty list.
      if (listLinhas.Count == 0) {
        throw new Exception("Nenhum home theater com medida e preço foi encontrado na planilha de origem.");
      } //--- fim do if

      return listLinhas;
    }

    /// <summary>
    /// Looks first for a trimmed, case-insensitive exact name across all sheets, and only then for
    /// a sheet whose normalized name contains FABRICA, e.g. "Preços Fábrica" becomes "PRECOS
    /// FABRICA". An exact match therefore wins even when a looser one comes earlier.
    /// </summary>
    private static Worksheet Pegar_Planilha(IWorkbook objOrigem) {
      foreach (Worksheet objPlanilha in objOrigem.Worksheets) {
        if (string.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase)) {
          return objPlanilha;
        } //--- fim do if
      } //--- fim do foreach

      foreach (Worksheet objPlanilha in objOrigem.Worksheets) {
        if (Normalizar(objPlanilha.Name).Contains("FABRICA")) {
          return objPlanilha;
        } //--- fim do if
      } //--- fim do foreach

      throw new Exception("A planilha \"PreçosFabrica\" não foi encontrada no arquivo de origem.");
    }

    /// <summary>
    /// Numbers, dates and blanks give an empty string; for text, runs of whitespace are collapsed
    /// to one space and the ends are trimmed.
    /// </summary>
    private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna) {
      Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
      if (!objCelula.Value.IsText) {
        return string.Empty;
      } //--- fim do if

      return Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
    }

    private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna) {
      Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
      if (!objCelula.Value.IsNumeric) {
        return null;
      } //--- fim do if
      return objCelula.Value.NumericValue;
    }

    /// <summary>
    /// Starts one column to the right of the label column. Only columns with at least one size pair
    /// are kept, keyed by column index, and Processar reads prices from exactly these columns. A
    /// header row with no pairs at all is an error.
    /// </summary>
    private static Dictionary<int, List<clsMedida>> Pegar_Cabecalho(Worksheet objPlanilha, CellRange objIntervalo, int iLinha) {
      Dictionary<int, List<clsMedida>> objMedidas = new Dictionary<int, List<clsMedida>>();
      for (int iIndice_Coluna = objIntervalo.LeftColumnIndex + 1; iIndice_Coluna <= objIntervalo.RightColumnIndex; iIndice_Coluna++) {
        string sTexto = Pegar_Texto(objPlanilha, iLinha, iIndice_Coluna);
        if (sTexto.Length == 0) {
          continue;
        } //--- fim do if
        List<clsMedida> listMedidas = new List<clsMedida>();
        foreach (Match objCasa in myRegex_Par.Matches(Normalizar(sTexto))) {
          listMedidas.Add(new clsMedida(Converter_Centimetro(objCasa.Groups["largura"].Value), Converter_Centimetro(objCasa.Groups["profundidade"].Value)));
        } //--- fim do foreach
        if (listMedidas.Count > 0) {
          objMedidas.Add(iIndice_Coluna, listMedidas);
        } //--- fim do if
      } //--- fim do for
      if (objMedidas.Count == 0) {
        throw new Exception(string.Format("O cabeçalho da linha {0} da origem não traz nenhuma medida.", iLinha + 1));
      } //--- fim do if
      return objMedidas;
    }

    /// <summary>
    /// Returns true once it has added a line, which tells Processar the row is done. The size comes
    /// from the first matching text cell right of the label. The price comes from the first numeric
    /// cell right of the label, which need not come after the size cell. A written-out size with no
    /// price stops the import.
    /// </summary>
    private static bool Montar_Medida_Extenso(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, string sNome, clsEsquema_Contexto objContexto, List<clsLinha_Destino> listLinhas) {
      Match objCasa = null;
      // The objCasa == null condition ends the scan at the first matching cell.
      for (int iIndice_Coluna = objIntervalo.LeftColumnIndex + 1; iIndice_Coluna <= objIntervalo.RightColumnIndex && objCasa == null; iIndice_Coluna++) {
        string sTexto = Pegar_Texto(objPlanilha, iLinha, iIndice_Coluna);
        if (sTexto.Length == 0) {
          continue;
        } //--- fim do if
        Match objCandidato = myRegex_Extenso.Match(Normalizar(sTexto));
        if (objCandidato.Success) {
          objCasa = objCandidato;
        } //--- fim do if
      } //--- fim do for
      if (objCasa == null) {
        return false;
      } //--- fim do if
      double? nPreco = null;
      for (int iIndice_Coluna = objIntervalo.LeftColumnIndex + 1; iIndice_Coluna <= objIntervalo.RightColumnIndex && !nPreco.HasValue; iIndice_Coluna++) {
        nPreco = Pegar_Numero(objPlanilha, iLinha, iIndice_Coluna);
      } //--- fim do for
      if (!nPreco.HasValue) {
        throw new Exception(string.Format("O modelo \"{0}\" (linha {1} da origem) tem medida por extenso mas não tem preço.", sNome, iLinha + 1));
      } //--- fim do if
      listLinhas.Add(Montar_Linha(objContexto, sNome, Converter_Centimetro(objCasa.Groups["largura"].Value), null, Converter_Centimetro(objCasa.Groups["altura"].Value), nPreco));
      return true;
    }

    /// <summary>
    /// Fills in the fixed rack values and the supplier from the context. The model label serves as
    /// both product name and supplier reference, and any size the caller passes as null stays null.
    /// </summary>
    private static clsLinha_Destino Montar_Linha(clsEsquema_Contexto objContexto, string sNome, double? nLargura, double? nProfundidade, double? nAltura, double? nCusto) {
      return new clsLinha_Destino() {
        Codigo_Fornecedor = objContexto.Codigo_Fornecedor,
        Fornecedor = objContexto.Nome_Fornecedor,
        Tipo_Produto = cntTipo_Produto,
        Nome_Produto = sNome,
        Referencia_Fornecedor = sNome,
        Descricao_Acabamento = cntDescricao,
        Largura = nLargura,
        Profundidade = nProfundidade,
        Altura = nAltura,
        Linha_Produto = cntLinha_Produto,
        Unidade = cntUnidade,
        Custo = nCusto
      };
    }

    /// <summary>
    /// Accepts comma or dot decimals and scales metres to centimetres, rounding to a whole number,
    /// e.g. "1,80" gives 180; text that does not parse gives null.
    /// </summary>
    private static double? Converter_Centimetro(string sValor) {
      double nMetros;
      if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out nMetros)) {
        return null;
      } //--- fim do if
      return Math.Round(nMetros * 100);
    }

    /// <summary>
    /// Decomposes each character and keeps only its base character in upper case, so accents and
    /// cedillas are dropped and the length stays the same, e.g. "Preços" becomes "PRECOS"; null or
    /// empty input gives an empty string.
    /// </summary>
    private static string Normalizar(string sTexto) {
      if (string.IsNullOrEmpty(sTexto)) {
        return string.Empty;
      } //--- fim do if

      StringBuilder objResultado = new StringBuilder();
      foreach (char cCaractere in sTexto) {
        string sDecomposto = cCaractere.ToString().Normalize(NormalizationForm.FormD);
        objResultado.Append(char.ToUpper(sDecomposto[0]));
      } //--- fim do foreach
      return objResultado.ToString();
    }

    /// <summary>
    /// Holds one width-depth pair read from a header cell, both in centimetres and fixed once
    /// built.
    /// </summary>
    private class clsMedida {
      public clsMedida(double? nLargura, double? nProfundidade) {
        Largura = nLargura;
        Profundidade = nProfundidade;
      }

      public double? Largura { get; private set; }
      public double? Profundidade { get; private set; }
    }
  } //--- fim da classe
} //--- fim do namespace
