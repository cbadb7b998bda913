/*
 * Reads the factory price sheet of a workbook and returns one destination row for each priced
 * table top and each priced base. Processar finds the sheet, then the measurement column (the
 * first column holding an "Ø" size) and the product name from the top row. It then walks every
 * used row once, top to bottom. Along the way it carries the current group from the leftmost
 * column, the swivel system from a "SISTEMA GIRATÓRIO" row, and the finish list from the latest
 * header row, and it prices each size row against that list. Building a top description for a
 * group missing from myBases throws.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_016
{
  /// <summary>
  /// Planilha de origem: "PreçosFabrica".
  ///
  /// O nome do produto vem da primeira linha da planilha e as medidas da coluna "Ø". Cada
  /// linha de medida gera um tampo por acabamento, com a base traduzida pela tabela de
  /// bases do bloco; os grupos "BASE ..." geram as bases, com preço próprio, e as linhas
  /// "SISTEMA GIRATÓRIO" definem o sistema dos tampos seguintes.
  /// </summary>
  public class clsEsquema_C000966_016 : IEsquema
  {
    //===========================================================================================================================
    // Dados constantes do esquema
    //===========================================================================================================================
    public const string cntCodigo = "000966_016";

    /// <summary>
    /// Preferred sheet name. Pegar_Planilha compares it with each trimmed sheet name, ignoring
    /// case, before falling back to a search for "FABRICA".
    /// </summary>
    private const string cntPlanilha_Origem = "PreçosFabrica";
    private const string cntTipo_Produto = "MESA JANTAR";
    private const string cntTipo_Produto_Base = "BASE MESA JANTAR";
    private const string cntLinha_Produto = "FENVETOR";
    private const string cntUnidade = "UN";
    /// <summary>
    /// Compared with the normalized group text, so a group counts as a base group only when it
    /// starts with "BASE" followed by a space; "BASES ..." does not match.
    /// </summary>
    private const string cntRotulo_Base = "BASE ";
    private const string cntRotulo_Cristal = "CRISTAL";
    /// <summary>
    /// Montar_Tampo puts this before finishes that start with "CRISTAL", but only in descriptions
    /// of tops without a swivel system.
    /// </summary>
    private const string cntTampo_Cristal = "LACA C/ ";
    private const string cntPrefixo_Giratorio = "SISTEMA GIR ";

    // A planilha traz apenas o diâmetro da mesa; a altura é fixa.
    private const double cntAltura_Padrao = 75; // cm

    /// <summary>
    /// Translates a group text into the base name written in top descriptions. Lookups use
    /// Normalizar(sGrupo), so keys must stay uppercase and without accents; values are copied as
    /// written and uppercased later. A group missing here makes Pegar_Base_Do_Bloco throw when a
    /// priced top of that group is built.
    /// </summary>
    private static readonly Dictionary<string, string> myBases = new Dictionary<string, string>
    {
      { "LACA / CRISTAL / BASE STEEL", "BASE STEEL" },
      { "LACA / LAMINAS / CRISTAL", "BASE LACA/LÂMINA" },
      { "BASE LACAS OU LAMINAS", "BASE LACA/LÂMINA" },
      { "BASE STEEL", "BASE STEEL" }
    };

    //===========================================================================================================================
    // Expressões regulares
    //===========================================================================================================================
    private static readonly Regex myRegex_Diametro = new Regex(@"Ø\s*(?<diametro>\d+(?:[.,]\d+)?)", RegexOptions.IgnoreCase);
    /// <summary>
    /// Matches a swivel system row and captures the first run of non-space characters after
    /// "GIRATÓRIO" or "GIRATORIO". For "Sistema giratório 360 graus" the system is "360".
    /// </summary>
    private static readonly Regex myRegex_Sistema = new Regex(@"SISTEMA\s+GIRAT[ÓO]RIO\s+(?<sistema>\S+)", RegexOptions.IgnoreCase);

    //===========================================================================================================================
    /// <summary>
    /// código do esquema
    /// </summary>
    //===========================================================================================================================
    public string Codigo
    {
      get { return cntCodigo; }
    }

    //===========================================================================================================================
    /// <summary>
    /// Processar
    /// </summary>
    //===========================================================================================================================
    public List<clsLinha_Destino> Processar(DevExpress.Spreadsheet.IWorkbook objOrigem, clsEsquema_Contexto objContexto)
    {
      List<clsLinha_Destino> Lista_Destino = new List<clsLinha_Destino>();

      DevExpress.Spreadsheet.Worksheet objPlanilha = Pegar_Planilha(objOrigem);
      DevExpress.Spreadsheet.CellRange objIntervalo = objPlanilha.GetUsedRange();

      // Group names are read from the leftmost used column, on whatever row they appear.
      int iColuna_Grupo = objIntervalo.LeftColumnIndex;
      // Found before the walk starts. Sizes are read in this column, and finishes and prices only
      // in columns to its right.
      int iColuna_Medidas = Pegar_Coluna_Medidas(objPlanilha, objIntervalo);
      string sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);

      // State carried between rows: the finish list from the latest header row, the current group
      // text, the swivel system of that group, and whether the current row is inside a base price
      // block.
      List<clsAcabamento> Lista_Acabamentos = new List<clsAcabamento>();
      string sGrupo = string.Empty;
      string sSistema = string.Empty;
      bool blGrupo_Eh_Base = false;

      // After any group text is picked up, the first matching case handles the row: swivel system
      // row, size row, base price row, or otherwise a candidate finish header.
      for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
      {
        string sGrupo_Linha = Pegar_Texto(objPlanilha, iLinha, iColuna_Grupo);
        // A new group text clears the swivel system, so a system never carries over into the next
        // group. It also marks a base block when the normalized text starts with "BASE ".
        if (sGrupo_Linha.Length > 0)
        {
          sGrupo = sGrupo_Linha;
          sSistema = string.Empty;
          blGrupo_Eh_Base = Normalizar(sGrupo).StartsWith(cntRotulo_Base);
        }

        string sMedidas = Pegar_Texto(objPlanilha, iLinha, iColuna_Medidas);

        // A linha do sistema giratório não traz preço: só define o sistema dos tampos seguintes.
        Match myMatch_Sistema = myRegex_Sistema.Match(sMedidas);
        if (myMatch_Sistema.Success)
        {
          sSistema = myMatch_Sistema.Groups["sistema"].Value.Trim();
          // A system row also ends any base block, so later rows without a size are read as finish
          // headers.
          blGrupo_Eh_Base = false;
          continue;
        }

        Match myMatch_Diametro = myRegex_Diametro.Match(sMedidas);
        if (myMatch_Diametro.Success)
        {
          // A size row ends a base block as well. The tops priced here use the finish list and
          // group held at this point.
          blGrupo_Eh_Base = false;
          // The size is taken as metres and turned into centimetres, so "Ø 1,20" gives 120. If no
          // finish header has been read yet, the list is empty and the row yields nothing.
          double? dblDiametro = Converter_Metro_Centimetro(myMatch_Diametro.Groups["diametro"].Value);

          foreach (clsAcabamento objAcabamento in Lista_Acabamentos)
          {
            double? dblCusto = Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna);
            // An empty or text cell in a finish column means this size has no price for that
            // finish, so no row is emitted.
            if (dblCusto == null)
              continue;

            clsLinha_Destino objLinha = Montar_Linha(sNome_Produto, objContexto);
            objLinha.Tipo_Produto = cntTipo_Produto;
            // Throws when sGrupo is not in myBases, even for swivel tops, because Montar_Descricao
            // looks the base up first.
            objLinha.Descricao_Acabamento = Montar_Descricao(sGrupo, sSistema, objAcabamento.Rotulo);
            objLinha.Largura = dblDiametro;
            objLinha.Altura = cntAltura_Padrao;
            objLinha.Custo = dblCusto;
            Lista_Destino.Add(objLinha);
          }

          continue;
        }

        // As linhas do grupo "BASE ..." trazem os preços das bases.
        if (blGrupo_Eh_Base)
        {
          // Each numeric cell right of the measurement column becomes one base line; this includes
          // the row that opens the base group. The flag stays set, so following rows are read as
          // base prices until a size or system row appears.
          Lista_Destino.AddRange(Montar_Linhas_Base(objPlanilha, objIntervalo, iLinha, iColuna_Medidas, sGrupo, sNome_Produto, objContexto));
          continue;
        }

        // Each non-empty text cell right of the measurement column names the finish priced in that
        // column on the size rows below.
        List<clsAcabamento> Lista_Acabamentos_Linha = Pegar_Acabamentos(objPlanilha, objIntervalo, iLinha, iColuna_Medidas);
        // A row without such text keeps the previous list, so blank rows between a header and its
        // sizes do not lose the finishes.
        if (Lista_Acabamentos_Linha.Count > 0)
          Lista_Acabamentos = Lista_Acabamentos_Linha;
      }

      return Lista_Destino;
    }

    //===========================================================================================================================
    /// <summary>
    /// Pegar_Planilha
    /// </summary>
    //===========================================================================================================================
    private static DevExpress.Spreadsheet.Worksheet Pegar_Planilha(DevExpress.Spreadsheet.IWorkbook objOrigem)
    {
      // First pass: an exact name match, ignoring case and surrounding spaces, so the named sheet
      // wins over any other sheet containing "FABRICA".
      foreach (DevExpress.Spreadsheet.Worksheet objPlanilha in objOrigem.Worksheets)
      {
        if (string.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
          return objPlanilha;
      }

      // Aba com o nome grafado de outra forma (sem acento, por exemplo).
      foreach (DevExpress.Spreadsheet.Worksheet objPlanilha in objOrigem.Worksheets)
      {
        // Second pass: accents are removed and the name uppercased, so "Precos Fábrica" becomes
        // "PRECOS FABRICA" and is accepted. The first such sheet in workbook order is used.
        if (Normalizar(objPlanilha.Name).Contains("FABRICA"))
          return objPlanilha;
      }

      throw new Exception("A planilha \"" + cntPlanilha_Origem + "\" não foi encontrada no arquivo de origem.");
    }

    //===========================================================================================================================
    /// <summary>
    /// Pegar_Coluna_Medidas
    /// </summary>
    //===========================================================================================================================
    private static int Pegar_Coluna_Medidas(DevExpress.Spreadsheet.Worksheet objPlanilha, DevExpress.Spreadsheet.CellRange objIntervalo)
    {
      // Scans row by row, left to right, and returns the column of the first cell whose displayed
      // text matches "Ø" plus a number. That single cell decides the column for the whole sheet.
      for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
      {
        for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
        {
          if (myRegex_Diametro.IsMatch(Pegar_Texto(objPlanilha, iLinha, iColuna)))
            return iColuna;
        }
      }

      throw new Exception("Nenhuma medida (\"Ø ...\") foi encontrada na planilha de origem.");
    }

    //===========================================================================================================================
    /// <summary>
    /// Pegar_Acabamentos
    /// </summary>
    //===========================================================================================================================
    private static List<clsAcabamento> Pegar_Acabamentos(DevExpress.Spreadsheet.Worksheet objPlanilha, DevExpress.Spreadsheet.CellRange objIntervalo, int iLinha, int iColuna_Medidas)
    {
      List<clsAcabamento> Lista_Retorno = new List<clsAcabamento>();

      // Starts one column right of the sizes, so neither the size column nor the group column is
      // ever taken as a finish.
      for (int iColuna = iColuna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
      {
        // Only text values count, so numeric cells on a row are never taken as labels.
        if (!objPlanilha.Cells[iLinha, iColuna].Value.IsText)
          continue;

        string sRotulo = Pegar_Texto(objPlanilha, iLinha, iColuna);
        if (sRotulo.Length == 0)
          continue;

        clsAcabamento objAcabamento = new clsAcabamento();
        objAcabamento.Coluna = iColuna;
        objAcabamento.Rotulo = sRotulo;
        Lista_Retorno.Add(objAcabamento);
      }

      return Lista_Retorno;
    }

    //===========================================================================================================================
    /// <summary>
    /// Pegar_Nome_Produto
    ///
    /// O nome do produto é a primeira célula de texto da primeira linha da planilha.
    /// </summary>
    //===========================================================================================================================
    private static string Pegar_Nome_Produto(DevExpress.Spreadsheet.Worksheet objPlanilha, DevExpress.Spreadsheet.CellRange objIntervalo)
    {
      // Only the top row of the used range is checked. The name found also becomes the supplier
      // reference in Montar_Linha.
      int iLinha = objIntervalo.TopRowIndex;

      for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
      {
        DevExpress.Spreadsheet.Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
        // Empty and numeric cells are skipped, so a leading number on that row is not taken as the
        // name.
        if (objCelula.Value.IsEmpty || objCelula.Value.IsNumeric)
          continue;

        string sTexto = Pegar_Texto(objPlanilha, iLinha, iColuna);
        if (sTexto.Length > 0)
          return sTexto.ToUpper();
      }

      throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
    }

    //===========================================================================================================================
    /// <summary>
    /// Pegar_Texto
    /// </summary>
    //===========================================================================================================================
    private static string Pegar_Texto(DevExpress.Spreadsheet.Worksheet objPlanilha, int iLinha, int iColuna)
    {
      DevExpress.Spreadsheet.Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
      // Works on the displayed text, so numbers come back formatted as shown. Line breaks and runs
      // of spaces collapse to one space, and an empty cell gives an empty string.
      if (objCelula.Value.IsEmpty)
        return string.Empty;

      // Quebras de linha e espaços repetidos do texto exibido viram um espaço só.
      return Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
    }

    //===========================================================================================================================
    /// <summary>
    /// Pegar_Numero
    /// </summary>
    //===========================================================================================================================
    private static double? Pegar_Numero(DevExpress.Spreadsheet.Worksheet objPlanilha, int iLinha, int iColuna)
    {
      DevExpress.Spreadsheet.Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
      // Only numeric values count as prices. A price typed as text returns null and is treated as
      // no price.
      if (objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric)
        return null;

      return objCelula.Value.NumericValue;
    }

    //===========================================================================================================================
    /// <summary>
    /// Montar_Linhas_Base
    /// </summary>
    //===========================================================================================================================
    private static List<clsLinha_Destino> Montar_Linhas_Base(DevExpress.Spreadsheet.Worksheet objPlanilha, DevExpress.Spreadsheet.CellRange objIntervalo, int iLinha, int iColuna_Medidas, string sGrupo, string sNome_Produto, clsEsquema_Contexto objContexto)
    {
      List<clsLinha_Destino> Lista_Retorno = new List<clsLinha_Destino>();

      // Each numeric cell right of the measurement column is a separate base price. Base lines get
      // the fixed height but no width.
      for (int iColuna = iColuna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
      {
        double? dblCusto = Pegar_Numero(objPlanilha, iLinha, iColuna);
        if (dblCusto == null)
          continue;

        string sMaterial = Pegar_Material_Da_Base(objPlanilha, objIntervalo, iLinha, iColuna);

        clsLinha_Destino objLinha = Montar_Linha(sNome_Produto, objContexto);
        objLinha.Tipo_Produto = cntTipo_Produto_Base;
        // Group "Base Steel" with material "Inox" gives "BASE STEEL INOX". With no material found,
        // the description is just the group text uppercased.
        objLinha.Descricao_Acabamento = Regex.Replace(sGrupo + " " + sMaterial, @"\s+", " ").Trim().ToUpper();
        objLinha.Altura = cntAltura_Padrao;
        objLinha.Custo = dblCusto;
        Lista_Retorno.Add(objLinha);
      }

      return Lista_Retorno;
    }

    //===========================================================================================================================
    /// <summary>
    /// Pegar_Material_Da_Base
    /// </summary>
    //===========================================================================================================================
    private static string Pegar_Material_Da_Base(DevExpress.Spreadsheet.Worksheet objPlanilha, DevExpress.Spreadsheet.CellRange objIntervalo, int iLinha, int iColuna)
    {
      // Procura abaixo do preço o nome do material, parando no primeiro número
      for (int iLinha_Baixo = iLinha + 1; iLinha_Baixo <= objIntervalo.BottomRowIndex; iLinha_Baixo++)
      {
        // A number below means the next price row starts before any label, so this price gets no
        // material.
        DevExpress.Spreadsheet.Cell objCelula = objPlanilha.Cells[iLinha_Baixo, iColuna];
        if (objCelula.Value.IsNumeric)
          return string.Empty;

        // The first text cell below is the material. Empty cells are skipped, and running past the
        // bottom of the used range gives an empty string.
        if (objCelula.Value.IsText)
          return Pegar_Texto(objPlanilha, iLinha_Baixo, iColuna);
      }

      return string.Empty;
    }

    //===========================================================================================================================
    /// <summary>
    /// Montar_Linha
    /// </summary>
    //===========================================================================================================================
    private static clsLinha_Destino Montar_Linha(string sNome_Produto, clsEsquema_Contexto objContexto)
    {
      clsLinha_Destino objLinha = new clsLinha_Destino();
      objLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
      objLinha.Fornecedor = objContexto.Nome_Fornecedor;
      objLinha.Nome_Produto = sNome_Produto;
      objLinha.Referencia_Fornecedor = sNome_Produto;
      objLinha.Linha_Produto = cntLinha_Produto;
      objLinha.Unidade = cntUnidade;
      return objLinha;
    }

    //===========================================================================================================================
    /// <summary>
    /// Montar_Descricao
    ///
    /// Giratório: "SISTEMA GIR " + sistema + ", " + base + ", " + acabamento.
    /// Fixo: base + ", TAMPO " + tampo; os acabamentos de cristal ganham o prefixo "LACA C/ ".
    /// </summary>
    //===========================================================================================================================
    private static string Montar_Descricao(string sGrupo, string sSistema, string sAcabamento)
    {
      // Looked up before the layout is chosen, so an unknown group throws for swivel and fixed
      // tops alike.
      string sResultado = Pegar_Base_Do_Bloco(sGrupo);

      // With a system: group "BASE STEEL", system "360" and finish "Cristal" give "SISTEMA GIR
      // 360, BASE STEEL, CRISTAL", with no crystal prefix.
      if (sSistema.Length > 0)
        sResultado = cntPrefixo_Giratorio + sSistema + ", " + sResultado + ", " + sAcabamento;
      else
        sResultado = sResultado + ", TAMPO " + Montar_Tampo(sAcabamento);

      return Regex.Replace(sResultado, @"\s+", " ").Trim().ToUpper();
    }

    //===========================================================================================================================
    /// <summary>
    /// Montar_Tampo
    /// </summary>
    //===========================================================================================================================
    private static string Montar_Tampo(string sAcabamento)
    {
      // Accents and case are ignored in this test, so "Cristal Fumê" gets the prefix while "Laca
      // Cristal" does not.
      if (Normalizar(sAcabamento).StartsWith(cntRotulo_Cristal))
        return cntTampo_Cristal + sAcabamento;

      return sAcabamento;
    }

    //===========================================================================================================================
    /// <summary>
    /// Pegar_Base_Do_Bloco
    /// </summary>
    //===========================================================================================================================
    private static string Pegar_Base_Do_Bloco(string sGrupo)
    {
      if (myBases.TryGetValue(Normalizar(sGrupo), out string sBase))
        return sBase;

      throw new Exception("O bloco \"" + sGrupo + "\" não está na tabela de bases do esquema " + cntCodigo + ". Acrescente a tradução em clsEsquema_C000966_016.myBases.");
    }

    //===========================================================================================================================
    /// <summary>
    /// Converter_Metro_Centimetro
    /// </summary>
    //===========================================================================================================================
    private static double? Converter_Metro_Centimetro(string sValor)
    {
      // Commas become dots and parsing uses the invariant culture, so "1,20" and "1.20" both read
      // as 1.2 metres on any machine culture. An unparsable value gives a null width.
      if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out double dblMetros))
        return null;

      // Rounds to whole centimetres, which also removes floating-point noise: 1.1 × 100 is
      // 110.00000000000001 in double arithmetic and is stored as 110.
      return Math.Round(dblMetros * 100);
    }

    //===========================================================================================================================
    /// <summary>
    /// Normalizar
    /// </summary>
    //===========================================================================================================================
    private static string Normalizar(string sTexto)
    {
      if (string.IsNullOrEmpty(sTexto))
        return string.Empty;

      // Splits accented letters into a base letter plus a combining mark so the marks can be
      // dropped; "ç" becomes "c" and "Â" becomes "A".
      string sNormalizado = sTexto.Normalize(NormalizationForm.FormD);
      StringBuilder objBuilder = new StringBuilder();

      foreach (char chr in sNormalizado)
      {
        if (CharUnicodeInfo.GetUnicodeCategory(chr) != UnicodeCategory.NonSpacingMark)
          objBuilder.Append(chr);
      }

      return objBuilder.ToString().Normalize(NormalizationForm.FormC).ToUpper();
    }

    //===========================================================================================================================
    /// <summary>
    /// Acabamento lido no cabeçalho: coluna e rótulo
    /// </summary>
    //===========================================================================================================================
    private class clsAcabamento
    {
      /// <summary>
      /// Sheet column where this finish's prices are read on size rows.
      /// </summary>
      public int Coluna { get; set; }
      public string Rotulo { get; set; }
    }
  }
}
