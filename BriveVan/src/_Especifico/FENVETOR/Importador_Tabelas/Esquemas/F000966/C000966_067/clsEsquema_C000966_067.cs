/*
 * Reads the factory price sheet for a solid-wood headboard and produces one line per priced panel
 * row. The name is taken from the first cell reading CAMAS E CABECEIRAS followed by a quoted name.
 * Each later row is then scanned for a cell that opens with PAINEL, a width X height and the word
 * ALTURA, and it is priced by the first number to its right. The description is rebuilt from the
 * panel cell's own text, while the width and height are stored in centimetres.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_067 {
  public class clsEsquema_C000966_067 : IEsquema {
    public const string cntCodigo = "000966_067";

    private const string cntPlanilha_Origem = "PreçosFabrica";
    private const string cntTipo_Produto = "CABECEIRA";
    private const string cntMaterial = "MADEIRA MACIÇA JEQUITIBÁ C/ PALHA SEXTAVADA";
    private const string cntLinha_Produto = "QUARTOS";
    private const string cntUnidade = "UN";

    /// <summary>
    /// Matched on normalized text, so the captured name is upper case with its accents removed.
    /// </summary>
    private static readonly Regex myRegex_Titulo = new Regex(@"^CAMAS\s+E\s+CABECEIRAS\s+[""'](?<nome>[^""']+)[""']");
    /// <summary>
    /// E.g. "PAINEL 1,60 M X 1,20 M ALTURA" captures width 1,60 and height 1,20; ALTURA must follow
    /// the height for the cell to count.
    /// </summary>
    private static readonly Regex myRegex_Painel = new Regex(@"^PAINEL\s+(?<largura>\d+[.,]\d+)\s*M?\s*X\s*(?<altura>\d+[.,]\d+)\s*M?\s*ALTURA");

    public string Codigo {
      get { return cntCodigo; }
    }

    public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto) {
      List<clsLinha_Destino> listLinhas = new List<clsLinha_Destino>();
      Worksheet objPlanilha = Pegar_Planilha(objOrigem);
      CellRange objIntervalo = objPlanilha.GetUsedRange();
      // Only the first title sets the name, because the title test runs only while this is null.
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
              // The title row itself is not scanned further for panels.
              break;
            } //--- fim do if
          } //--- fim do if

          Match objCasa_Painel = myRegex_Painel.Match(Normalizar(sTexto));
          if (!objCasa_Painel.Success) {
            continue;
          } //--- fim do if

          // When no number follows, the scan keeps looking at the later cells of the row.
          double? nPreco = Pegar_Numero_Direita(objPlanilha, objIntervalo, iLinha, iColuna);
          if (!nPreco.HasValue) {
            continue;
          } //--- fim do if

          // A priced panel found before the title stops the import, because its line would have no
          // name.
          if (sNome == null) {
            throw new Exception(string.Format("A linha {0} da origem tem preço antes do título com o nome do produto.", iLinha + 1));
          } //--- fim do if

          clsLinha_Destino objLinha = new clsLinha_Destino();
          objLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
          objLinha.Fornecedor = objContexto.Nome_Fornecedor;
          objLinha.Tipo_Produto = cntTipo_Produto;
          objLinha.Nome_Produto = sNome;
          objLinha.Referencia_Fornecedor = sNome;
          // Built from the raw cell text, so accents survive, e.g. "Painel 1,60 m x 1,20 m altura"
          // becomes "CABECEIRA 1,60 M X 1,20 M ALTURA" here.
          string sDescricao = Regex.Replace(sTexto.ToUpper(), @"\bPAINEL\b", cntTipo_Produto);
          // Continuing the example, this gives "CABECEIRA 1,60M X 1,20M ALTURA"; only comma
          // decimals are joined to their M, so "1.60 M" keeps its space.
          sDescricao = Regex.Replace(sDescricao, @"(\d+,\d+)\s+M\b", "$1M");
          objLinha.Descricao_Acabamento = sDescricao;
          objLinha.Detalhamento_Acabamento = cntMaterial;
          objLinha.Largura = Converter_Centimetro(objCasa_Painel.Groups["largura"].Value);
          objLinha.Altura = Converter_Centimetro(objCasa_Painel.Groups["altura"].Value);
          objLinha.Linha_Produto = cntLinha_Produto;
          objLinha.Unidade = cntUnidade;
          objLinha.Custo = nPreco;
          listLinhas.Add(objLinha);
          // Only the first priced panel in a row is used.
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
    /// Tries an exact trimmed, case-insensitive name on every sheet first, and only then a
    /// normalized name containing FABRICA.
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
    /// Returns the first numeric value to the right of the given column within the used range, or
    /// null.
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
    /// Converts metres with a comma or dot decimal to rounded centimetres, e.g. "1,20" gives 120;
    /// text that does not parse gives null.
    /// </summary>
    private static double? Converter_Centimetro(string sValor) {
      double nMetros;
      if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out nMetros)) {
        return null;
      } //--- fim do if
      return Math.Round(nMetros * 100);
    }

    /// <summary>
    /// Upper-cases each character and drops its accent by keeping only the first character of its
    /// decomposition.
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
