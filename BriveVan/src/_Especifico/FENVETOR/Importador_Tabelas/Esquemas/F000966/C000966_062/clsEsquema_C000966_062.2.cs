/*
 * Reads the factory price sheet of a spreadsheet workbook and turns each priced measurement row
 * into one or more destination lines for dressers. Processar walks the used range row by row. A
 * text in the model column that starts with an upper-case name opens a new parent model. A text in
 * the measure column is either parsed as dimensions, with the price taken from its right, or kept
 * as a finishing note. Pegar_Modelo splits the model text into name and finishing parts,
 * Pegar_Medida converts metres to centimetres, and Montar_Descricao merges everything into one
 * de-duplicated description.
 */
using BriveVan._Especifico.FENVETOR.Importador_Tabelas;
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_062
{
  public class clsEsquema_C000966_062 : IEsquema
  {
    public const string cntCodigo = "000966_062";

    private const string cntPlanilha_Origem = "PreçosFabrica";

    private const string cntTipo_Produto = "COMODA";

    private const string cntLinha_Produto = "FENVETOR";

    private const string cntUnidade = "UN";

    /// <summary>
    /// Column offsets are counted from the left column of the sheet's used range, not from column
    /// A.
    /// </summary>
    private const int cntDeslocamento_Modelo = 1;

    private const int cntDeslocamento_Medida = 2;

    /// <summary>
    /// Run on normalized text, it matches "INOX POLIDO" followed by at least one slash-separated
    /// upper-case word, as in "INOX POLIDO / PRETO".
    /// </summary>
    private static readonly Regex myRegex_Acabamentos_Inox = new Regex(@"INOX\s+POLIDO(?:\s*/\s*[A-Z]+)+");

    /// <summary>
    /// Every number needs a decimal separator. Widths may repeat with "/" or "OU", so "1,50/1,80 X
    /// 0,42 X 0,84 M" yields widths "1,50" and "1,80".
    /// </summary>
    private static readonly Regex myRegex_Retangular = new Regex(@"(?<larguras>\d+[.,]\d+(?:\s*(?:/|OU)\s*\d+[.,]\d+)*)\s*X\s*(?<profundidade>\d+[.,]\d+)\s*X\s*(?<altura>\d+[.,]\d+)(?:\s*M\b)?");

    /// <summary>
    /// Diameter comes before the word DIAMETRO, and the height is required but may be a whole
    /// number.
    /// </summary>
    private static readonly Regex myRegex_Diametro_Antes = new Regex(@"(?<diametros>\d+[.,]\d+(?:\s*(?:/|OU)\s*\d+[.,]\d+)*)\s*(?:M\s*)?DIAMETRO\s*X\s*(?<altura>\d+(?:[.,]\d+)?)\s*(?:M\s*)?(?:DE\s+)?ALTURA");

    /// <summary>
    /// Diameter comes after "DIAMETRO DE", and the height part is optional.
    /// </summary>
    private static readonly Regex myRegex_Diametro_Depois = new Regex(@"DIAMETRO\s+DE\s+(?<diametros>\d+[.,]\d+(?:\s*(?:/|OU)\s*\d+[.,]\d+)*)(?:\s*M\b)?(?:\s*X\s*(?<altura>\d+(?:[.,]\d+)?)\s*(?:M\s*)?(?:DE\s+)?ALTURA)?");

    private static readonly Regex myRegex_Nome = new Regex(@"^(?<nome>\p{Lu}[\p{Lu}]+(?:\s+(?:I{1,3}|IV|\p{Lu}{2,}))*)(?=\s|$)");

    /// <summary>
    /// Name words at which Pegar_Modelo stops building the model name.
    /// </summary>
    private static readonly string[] myFim_Nome = new string[] { "INOX", "AÇO", "ACO", "RECOURO" };

    // observações que não são opção de acabamento (aviso, restrição de uso)
    private static readonly Regex myRegex_Observacao = new Regex(@"DESCONTO|NAO HA ALTERAC|^\*");

    /// <summary>
    /// Fallback description by model name, used only when Montar_Descricao returns an empty string.
    /// </summary>
    private static readonly Dictionary<string, string> myDescricoes_FENVETOR = new Dictionary<string, string> { { "HORUS", "ESTRUTURA MADEIRA COM LACA, BASE E PUXADORES INOX" }, { "ODIN", "ESTRUTURA MADEIRA COM LACA, BASE E PUXADORES INOX" } };

    /// <summary>
    /// Partes holds finishes parsed from the model text, and Extras holds note rows. Ultimo_Antes
    /// keeps the last non-empty text found before a measurement, so later rows of the same model
    /// can reuse it.
    /// </summary>
    private class clsModelo
    {
      public string Nome { get; set; }

      public List<string> Partes { get; private set; }

      public List<string> Extras { get; private set; }

      public string Ultimo_Antes { get; set; }

      public clsModelo()
      {
        Partes = new List<string>();
        Extras = new List<string>();
      }
    }

    /// <summary>
    /// Larguras holds widths, or diameters when Redonda is set, in centimetres. Antes and Depois
    /// hold the text around the matched measurement.
    /// </summary>
    private class clsMedida
    {
      public List<double?> Larguras { get; private set; }

      public double? Profundidade { get; set; }

      public double? Altura { get; set; }

      public bool Redonda { get; set; }

      public string Antes { get; set; }

      public string Depois { get; set; }

      public clsMedida()
      {
        Larguras = new List<double?>();
      }
    }

    public string Codigo
    {
      get { return cntCodigo; }
    }

    public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
    {
      List<clsLinha_Destino> oResultado = new List<clsLinha_Destino>();

      Worksheet objItens = Pegar_Planilha(objOrigem);
      CellRange objIntervalo = objItens.GetUsedRange();

      int iColuna_Modelo = objIntervalo.LeftColumnIndex + cntDeslocamento_Modelo;
      int iColuna_Medida = objIntervalo.LeftColumnIndex + cntDeslocamento_Medida;

      clsModelo objPai = null;
      List<string> oExtras = new List<string>();

      for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
      {
        string sModelo = Pegar_Texto(objItens, iLinha, iColuna_Modelo);

        // A text with no name match leaves the current parent in place.
        clsModelo objModelo = sModelo.Length > 0 ? Pegar_Modelo(sModelo) : null;
        if (objModelo != null)
        {
          objPai = objModelo;
          // Notes read before any model are handed to the first model found and then cleared.
          objPai.Extras.AddRange(oExtras);

          oExtras.Clear();
        }

        string sMedida = Pegar_Texto(objItens, iLinha, iColuna_Medida);
        if (sMedida.Length == 0) continue;

        // The price is the first numeric cell to the right of the measure, up to the used range's
        // right edge.
        double? dCusto = Pegar_Numero_Direita(objItens, objIntervalo, iLinha, iColuna_Medida);

        clsMedida objMedida = Pegar_Medida(sMedida);
        if (objMedida == null)
        {
          // An unparsed text with no price becomes a note, unless it says no change applies. An
          // unparsed text that does have a price is dropped.
          if (!dCusto.HasValue && !Normalizar(sMedida).Contains("NAO HA ALTERAC"))
          {
            if (objPai == null) oExtras.Add(sMedida);
            else objPai.Extras.Add(sMedida);
          }
          continue;
        }

        // Row indexes are zero-based, so messages add 1.
        if (!dCusto.HasValue) throw new Exception(string.Format("A medida \"{0}\" (linha {1} da origem) não tem preço à direita.", sMedida, iLinha + 1));
        if (objPai == null) throw new Exception(string.Format("A medida da linha {0} da origem vem antes de qualquer modelo.", iLinha + 1));

        // An empty prefix inherits the model's last prefix, and a non-empty one becomes the new
        // last prefix.
        if (objMedida.Antes.Length == 0 && objPai.Ultimo_Antes != null) objMedida.Antes = objPai.Ultimo_Antes;
        else if (objMedida.Antes.Length > 0) objPai.Ultimo_Antes = objMedida.Antes;

        string sDescricao = Montar_Descricao(objPai, objMedida);
        if (sDescricao.Length == 0 && myDescricoes_FENVETOR.ContainsKey(objPai.Nome)) sDescricao = myDescricoes_FENVETOR[objPai.Nome];

        // Each width gives its own line with the same price, so two widths give two lines.
        foreach (double? dLargura in objMedida.Larguras)
        {
          clsLinha_Destino objLinha = new clsLinha_Destino();

          objLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
          objLinha.Fornecedor = objContexto.Nome_Fornecedor;
          objLinha.Tipo_Produto = cntTipo_Produto;

          objLinha.Nome_Produto = objPai.Nome;
          objLinha.Referencia_Fornecedor = objPai.Nome;

          objLinha.Descricao_Acabamento = sDescricao;

          // For round items the diameter goes into Profundidade and the width stays null.
          objLinha.Largura = objMedida.Redonda ? null : dLargura;

          objLinha.Profundidade = objMedida.Redonda ? dLargura : objMedida.Profundidade;
          objLinha.Altura = objMedida.Altura;

          objLinha.Linha_Produto = cntLinha_Produto;

          objLinha.Unidade = cntUnidade;

          objLinha.Custo = dCusto;

          oResultado.Add(objLinha);
        }
      }

      if (oResultado.Count == 0) throw new Exception("Nenhuma cômoda com medida e preço foi encontrada na planilha de origem.");

      return oResultado;
    }

    /// <summary>
    /// An exact trimmed name match, ignoring case, wins first. Otherwise the first sheet whose
    /// accent-free name contains FABRICA is used.
    /// </summary>
    private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
    {
      foreach (Worksheet objPlanilha in objOrigem.Worksheets)
      {
        if (string.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase)) return objPlanilha;
      }

      foreach (Worksheet objPlanilha in objOrigem.Worksheets)
      {
        if (Normalizar(objPlanilha.Name).Contains("FABRICA")) return objPlanilha;
      }

      throw new Exception("A planilha \"PreçosFabrica\" não foi encontrada no arquivo de origem.");
    }

    private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
    {
      Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

      // Non-text cells, including numbers, read as empty, so only text can open a model or a
      // measure.
      if (objCelula.Value.IsEmpty || !objCelula.Value.IsText) return string.Empty;

      return Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
    }

    private static double? Pegar_Numero_Direita(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna)
    {
      for (int iColuna_Atual = iColuna + 1; iColuna_Atual <= objIntervalo.RightColumnIndex; iColuna_Atual++)
      {
        Cell objCelula = objPlanilha.Cells[iLinha, iColuna_Atual];
        if (objCelula.Value.IsNumeric) return objCelula.Value.NumericValue;
      }

      return null;
    }

    /// <summary>
    /// The model name is the prefix that myRegex_Nome matches, and the rest of the upper-cased text
    /// becomes finishing parts.
    /// </summary>
    private static clsModelo Pegar_Modelo(string sTexto)
    {
      string sMaiusculo = sTexto.ToUpper();

      Match objNome = myRegex_Nome.Match(sTexto);
      if (!objNome.Success) return null;

      List<string> oNome_Partes = new List<string>();
      foreach (string sNome_Parte in objNome.Groups["nome"].Value.Split(' '))
      {
        // Material words end the name before they are added.
        if (Array.IndexOf(myFim_Nome, sNome_Parte) >= 0) break;
        // A category glued to the end of the word ends the name: "VANCOUVERCÔMODAS".
        string sSem_Categoria = Regex.Replace(sNome_Parte, @"(?<=\p{Lu})C[ÔO]MODAS?$", string.Empty);
        oNome_Partes.Add(sSem_Categoria);
        // Once a category suffix has been removed, no further words belong to the name.
        if (sSem_Categoria.Length < sNome_Parte.Length) break;
      }

      clsModelo objModelo = new clsModelo();
      objModelo.Nome = string.Join(" ", oNome_Partes);

      // Pegar_Texto has already collapsed whitespace and the name parts are joined by single
      // spaces, so the name length marks where the finishes start.
      string sAcabamentos = sMaiusculo.Substring(objModelo.Nome.Length);
      sAcabamentos = Regex.Replace(sAcabamentos, @"C[ÔO]MODAS?\b", " ");

      // Runs of three or more dashes separate blocks. A block that is a notice is skipped, and the
      // rest split on "/".
      foreach (string sTrecho in Regex.Split(sAcabamentos, @"-{3,}"))
      {
        if (myRegex_Observacao.IsMatch(Normalizar(sTrecho.Trim()))) continue;

        foreach (string sParte in sTrecho.Split('/'))
        {
          string sDescricao = Regex.Replace(sParte, @"\s+", " ").Trim(' ', '.', ',', '-');
          if (sDescricao.Length > 0) objModelo.Partes.Add(sDescricao);
        }
      }

      return objModelo;
    }

    // a medida da origem (em metros) vira as dimensões em centímetros. Várias larguras viram uma por vez.
    private static clsMedida Pegar_Medida(string sTexto)
    {
      // Normalizar removes accents and upper-cases the text while keeping its length, so
      // "DIÂMETRO" matches and match indexes still fit the original text.
      string sValor = Normalizar(sTexto);

      clsMedida objMedida = new clsMedida();

      Match objRetangular = myRegex_Retangular.Match(sValor);

      if (objRetangular.Success)
      {
        string[] oLarguras = Regex.Split(objRetangular.Groups["larguras"].Value, @"\s*(?:/|OU)\s*");

        foreach (string sLargura in oLarguras) objMedida.Larguras.Add(Converter_Centimetro(sLargura));

        objMedida.Profundidade = Converter_Centimetro(objRetangular.Groups["profundidade"].Value);
        objMedida.Altura = Converter_Centimetro(objRetangular.Groups["altura"].Value);
      }
      else
      {
        // The diameter-first form is tried before "DIAMETRO DE".
        objRetangular = myRegex_Diametro_Antes.Match(sValor);
        if (!objRetangular.Success) objRetangular = myRegex_Diametro_Depois.Match(sValor);
        if (!objRetangular.Success) return null;

        objMedida.Redonda = true;

        string[] oDiametros = Regex.Split(objRetangular.Groups["diametros"].Value, @"\s*(?:/|OU)\s*");

        foreach (string sDiametro in oDiametros) objMedida.Larguras.Add(Converter_Centimetro(sDiametro));

        // Only the diameter-first form guarantees a height, so the other form can leave Altura
        // null.
        if (objRetangular.Groups["altura"].Success) objMedida.Altura = Converter_Centimetro(objRetangular.Groups["altura"].Value);
      }

      string sMaiusculo = sTexto.ToUpper();
      // The match position from the normalized text slices the upper-cased original. A "(CADA)"
      // mark is removed from the trailing text and surrounding parentheses are trimmed.
      objMedida.Antes = sMaiusculo.Substring(0, objRetangular.Index).Trim();
      objMedida.Depois = Regex.Replace(sMaiusculo.Substring(objRetangular.Index + objRetangular.Length), @"\(\s*CADA\s*\)", " ").Trim().Trim('(', ')', ' ');

      if (Normalizar(objMedida.Depois).Contains("NAO HA ALTERAC")) objMedida.Depois = string.Empty;

      return objMedida;
    }

    /// <summary>
    /// Parts are ordered as model finishes, then options from notes and the prefix, then the
    /// suffix, and are joined with ", ".
    /// </summary>
    private static string Montar_Descricao(clsModelo objModelo, clsMedida objMedida)
    {
      List<string> oPartes = new List<string>(objModelo.Partes);
      List<string> oExtras = new List<string>();

      foreach (string sExtra in objModelo.Extras) oExtras.Add(sExtra.ToUpper());

      if (objMedida.Antes.Length > 0) oExtras.Add(objMedida.Antes);

      string sAcabamento_Inox = null;

      List<string> oOpcoes = new List<string>();

      foreach (string sExtra in oExtras)
      {
        Match objInox = myRegex_Acabamentos_Inox.Match(Normalizar(sExtra));
        if (objInox.Success)
        {
          // Slashes inside the stainless finish are tightened, so "INOX POLIDO / PRETO" becomes
          // "INOX POLIDO/PRETO". A later note overwrites an earlier one.
          sAcabamento_Inox = Regex.Replace(sExtra.Substring(objInox.Index, objInox.Length), @"\s*/\s*", "/");

          // Text around the stainless finish is still split into options.
          string sOutro = (sExtra.Substring(0, objInox.Index) + " " + sExtra.Substring(objInox.Index + objInox.Length)).Trim();
          if (sOutro.Length > 0) oOpcoes.AddRange(Separar_Partes(sOutro));

          continue;
        }

        oOpcoes.AddRange(Separar_Partes(sExtra));
      }

      if (sAcabamento_Inox != null)
      {
        // The word INOX in the first part that has it is replaced by the full finish. If no part
        // has it, the finish is appended.
        int iIndice_Inox = oPartes.FindIndex(s => Regex.IsMatch(Normalizar(s), @"\bINOX\b"));

        if (iIndice_Inox >= 0) oPartes[iIndice_Inox] = Regex.Replace(oPartes[iIndice_Inox], @"\bINOX\b", sAcabamento_Inox);
        else oPartes.Add(sAcabamento_Inox);
      }

      oPartes.AddRange(oOpcoes);

      if (objMedida.Depois.Length > 0) oPartes.Add(objMedida.Depois);

      // descrição única de parte para parte, na ordem do produto
      List<string> oResultado = new List<string>();

      foreach (string sParte in oPartes)
      {
        string sDescricao = Regex.Replace(sParte, @"\s+", " ").Trim();

        // Duplicates are removed by exact text, and the first occurrence keeps its place.
        if (sDescricao.Length > 0 && !oResultado.Contains(sDescricao)) oResultado.Add(sDescricao);
      }

      return string.Join(", ", oResultado);
    }

    /// <summary>
    /// Splits on "/" and trims spaces, dots, commas and dashes, dropping empty pieces.
    /// </summary>
    private static List<string> Separar_Partes(string sTexto)
    {
      List<string> oPartes = new List<string>();

      foreach (string sParte in sTexto.Split('/'))
      {
        string sDescricao = Regex.Replace(sParte, @"\s+", " ").Trim(' ', '.', ',', '-');

        if (sDescricao.Length > 0) oPartes.Add(sDescricao);
      }

      return oPartes;
    }

    // as medidas da planilha de origem vêm em metros ("1,50 X 0,42 X 0,84 M" e "0,24M DIAMETRO X 0,65 DE ALTURA")
    private static double? Converter_Centimetro(string sValor)
    {
      double dValor;
      // A comma becomes a dot and the value is parsed invariantly. Text that cannot be parsed
      // gives null.
      if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out dValor)) return null;

      // A whole number above 3 with no separator is taken as already in centimetres: "65" gives
      // 65, "0,65" gives 65 and "2" gives 200.
      if (!sValor.Contains(",") && !sValor.Contains(".") && dValor > 3) return dValor;

      return Math.Round(dValor * 100);
    }

    /// <summary>
    /// Each character is decomposed and only its base character is kept, so "Ç" becomes "C" and the
    /// length does not change. Null or empty input gives an empty string.
    /// </summary>
    private static string Normalizar(string sTexto)
    {
      if (string.IsNullOrEmpty(sTexto)) return string.Empty;

      StringBuilder objResultado = new StringBuilder();

      foreach (char cCaractere in sTexto)
      {
        string sNormalizado = cCaractere.ToString().Normalize(NormalizationForm.FormD);
        objResultado.Append(sNormalizado.Length > 0 ? sNormalizado[0] : cCaractere);
      }

      return objResultado.ToString().ToUpper();
    }
  }

}
