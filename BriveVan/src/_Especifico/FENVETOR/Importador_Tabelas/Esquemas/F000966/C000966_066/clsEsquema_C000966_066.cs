/*
 * Reads the factory price sheet for one headboard product and emits a line per panel size. The
 * product name comes from the first cell reading CAMAS ESPECIAIS followed by a quoted name. After
 * that, each row is scanned left to right for a cell that starts with PAINEL and a width X height,
 * and the first number to its right is taken as that panel's price. A panel offering two heights
 * joined by OU becomes two lines at the same price. Widths and heights are stored in centimetres.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_066 {
  public class clsEsquema_C000966_066 : IEsquema {
    public const string cntCodigo = "000966_066";

    private const string cntPlanilha_Origem = "PreçosFabrica";
    private const string cntTipo_Produto = "CABECEIRA";
    private const string cntMaterial = "MOLDURA EM CURVA, LACA OU LAMINADA";
    private const string cntLinha_Produto = "FENVETOR";
    private const string cntUnidade = "UN";

    /// <summary>
    /// Matched on normalized text, so the captured name has no accents, e.g. a title ending in
    /// 'Cléo' gives CLEO; single or double quotes may enclose it.
    /// </summary>
    private static readonly Regex myRegex_Titulo = new Regex(@"^CAMAS\s+ESPECIAIS\s+[""'](?<nome>[^""']+)[""']");
    /// <summary>
    /// E.g. "PAINEL 1,60 X 1,20 OU 1,40" captures width 1,60 and heights 1,20 and 1,40; the OU part
    /// is optional.
    /// </summary>
    private static readonly Regex myRegex_Painel = new Regex(@"^PAINEL\s+(?<largura>\d+[.,]\d+)\s*X\s*(?<altura>\d+[.,]\d+)(?:\s*M?\s*OU\s*(?<altura_2>\d+[.,]\d+))?");

    public string Codigo {
      get { return cntCodigo; }
    }

    public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto) {
      List<clsLinha_Destino> listLinhas = new List<clsLinha_Destino>();
      Worksheet objPlanilha = Pegar_Planilha(objOrigem);
      CellRange objIntervalo = objPlanilha.GetUsedRange();
      // Set from the first title found and then kept, because the title test runs only while this
      // is null.
      string sNome = null;

      for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++) {
        for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++) {
          string sTexto = Pegar_Texto(objPlanilha, iLinha, iColuna);
          if (sTexto.Length == 0) {
            continue;
          } //--- fim do if
          if (sNome == null) {
            Match objCasa_Titulo = myRegex_Titulo.Match(Normalizar(sTexto));
            if (objCasa_Titulo.Success) {
              sNome = objCasa_Titulo.Groups["nome"].Value.Trim().ToUpper();
              // Finding the title ends the work on that row, so a panel in a later cell of the
              // same row is not read.
              break;
            } //--- fim do if
          } //--- fim do if

          Match objCasa_Painel = myRegex_Painel.Match(Normalizar(sTexto));
          if (!objCasa_Painel.Success) {
            continue;
          } //--- fim do if

          // When no number follows the panel cell, the scan goes on to the remaining cells of the
          // same row.
          double? nPreco = Pegar_Numero_Direita(objPlanilha, objIntervalo, iLinha, iColuna);
          if (!nPreco.HasValue) {
            continue;
          } //--- fim do if

          // A priced panel found before any title stops the import, because its line would have no
          // name.
          if (sNome == null) {
            throw new Exception(string.Format("A linha {0} da origem tem preço antes do título com o nome do produto.", iLinha + 1));
          } //--- fim do if

          List<string> listAlturas = new List<string>();
          listAlturas.Add(objCasa_Painel.Groups["altura"].Value);
          if (objCasa_Painel.Groups["altura_2"].Success) {
            listAlturas.Add(objCasa_Painel.Groups["altura_2"].Value);
          } //--- fim do if

          // Each height gives a line with the same width and price, e.g. the OU example above
          // yields 160 by 120 and 160 by 140.
          foreach (string sAltura in listAlturas) {
            clsLinha_Destino objLinha = new clsLinha_Destino();
            objLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
            objLinha.Fornecedor = objContexto.Nome_Fornecedor;
            objLinha.Tipo_Produto = cntTipo_Produto;
            objLinha.Nome_Produto = sNome;
            objLinha.Referencia_Fornecedor = sNome;
            // The sizes are taken straight from the regex captures, so they keep their comma form,
            // e.g. "... 1,60 X 1,20".
            objLinha.Descricao_Acabamento = "MOLDURA EM CURVA, LACA OU LAMINADA " + objCasa_Painel.Groups["largura"].Value + " X " + sAltura;
            objLinha.Detalhamento_Acabamento = cntMaterial;
            objLinha.Largura = Converter_Centimetro(objCasa_Painel.Groups["largura"].Value);
            objLinha.Altura = Converter_Centimetro(sAltura);
            objLinha.Linha_Produto = cntLinha_Produto;
            objLinha.Unidade = cntUnidade;
            objLinha.Custo = nPreco;
            listLinhas.Add(objLinha);
          } //--- fim do foreach
          // Only the first priced panel in a row is used; the scan then moves to the next row.
          break;
        } //--- fim do for
      } //--- fim do for

      // An empty result is treated as an error instead of returning an empty list.
      if (listLinhas.Count == 0) {
        throw new Exception("Nenhum painel com medida e preço foi encontrado na planilha de origem.");
      } //--- fim do if

      return listLinhas;
    }

    /// <summary>
    /// Tries a trimmed, case-insensitive exact name on every sheet first, and only then any sheet
    /// whose normalized name contains FABRICA.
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

    private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna) {
      Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
      if (!objCelula.Value.IsText) {
        return string.Empty;
      } //--- fim do if

      return Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
    }

    /// <summary>
    /// Searches only to the right of the given column, up to the edge of the used range, and
    /// returns the first numeric value found, or null.
    /// </summary>
    private static double? Pegar_Numero_Direita(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna) {
      for (int iIndice_Coluna = iColuna + 1; iIndice_Coluna <= objIntervalo.RightColumnIndex; iIndice_Coluna++) {
        Cell objCelula = objPlanilha.Cells[iLinha, iIndice_Coluna];
        if (objCelula.Value.IsNumeric) {
          return objCelula.Value.NumericValue;
        } //--- fim do if
      } //--- fim do for

      return null;
    }

    /// <summary>
    /// Metres with a comma or dot decimal become rounded centimetres, e.g. "1,60" gives 160;
    /// unparseable text gives null.
    /// </summary>
    private static double? Converter_Centimetro(string sValor) {
      double nMetros;
      if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out nMetros)) {
        return null;
      } //--- fim do if
      return Math.Round(nMetros * 100);
    }

    /// <summary>
    /// Keeps each character's base form in upper case, dropping accents without changing the
    /// length, e.g. "Fábrica" becomes "FABRICA".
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
  } //--- fim da classe
} //--- fim do namespace
