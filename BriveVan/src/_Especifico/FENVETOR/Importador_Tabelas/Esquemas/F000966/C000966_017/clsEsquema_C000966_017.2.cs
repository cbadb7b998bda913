/*
 * Reads the factory price sheet of a workbook and returns one destination row for each priced
 * table top and each priced base. Processar finds the sheet, the measurement column and the
 * product name, then walks the used rows top to bottom. It carries the current group, the swivel
 * system and the latest finish header from row to row. Size rows price every finish of that
 * header, while rows of a "BASE ..." group price bases labelled with the product name and the
 * material found below each price. A top's base is the group text before the first "/", or a fixed
 * INOX base when a swivel system is set.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_017
{
  /// <summary>
  /// Planilha de origem: "PreçosFabrica".
  ///
  /// O nome do produto vem da primeira linha da planilha e as medidas da coluna "Ø". Cada
  /// linha de medida gera um tampo por acabamento; os grupos "BASE ..." geram as bases,
  /// com preço próprio, e as linhas "SISTEMA GIRATÓRIO" definem o sistema dos tampos
  /// seguintes.
  /// </summary>
  public class clsEsquema_C000966_017 : IEsquema
  {
    //===========================================================================================================================
    // Dados constantes do esquema
    //===========================================================================================================================
    public const string cntCodigo = "000966_017";

    /// <summary>
    /// Preferred sheet name, compared with each trimmed sheet name ignoring case. If none matches,
    /// a sheet whose name contains "FABRICA" is used.
    /// </summary>
    private const string cntPlanilha_Origem = "PreçosFabrica";
    private const string cntTipo_Produto = "MESA JANTAR";
    private const string cntTipo_Produto_Base = "BASE MESA JANTAR";
    private const string cntLinha_Produto = "FENVETOR";
    private const string cntUnidade = "UN";
    /// <summary>
    /// Detects base groups by their normalized text, and is also the opening word of every
    /// description built here.
    /// </summary>
    private const string cntRotulo_Base = "BASE ";
    private const string cntRotulo_Cristal = "CRISTAL";
    /// <summary>
    /// The spaces on both sides keep the words apart when concatenated; Limpar later collapses any
    /// doubled spaces.
    /// </summary>
    private const string cntTampo_Fixo = " TAMPO REDONDO ";
    /// <summary>
    /// Used only when a swivel system is set. The base is then always cntBase_Giratorio, whatever
    /// the group says.
    /// </summary>
    private const string cntTampo_Giratorio = " TAMPO SISTEMA GIRATORIO ";
    /// <summary>
    /// Put before finishes that start with "CRISTAL" in fixed tops only; the swivel layout uses the
    /// finish label as written.
    /// </summary>
    private const string cntTampo_Cristal = "LACA ";

    // A planilha traz apenas o diâmetro da mesa; a altura é fixa.
    private const double cntAltura_Padrao = 75; // cm

    // Base dos tampos com sistema giratório.
    private const string cntBase_Giratorio = "INOX";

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

      // Group names come from the leftmost used column.
      int iColuna_Grupo = objIntervalo.LeftColumnIndex;
      // Sizes are read in this column, and finishes and prices only in columns to its right.
      int iColuna_Medidas = Pegar_Coluna_Medidas(objPlanilha, objIntervalo);
      string sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);

      // State carried between rows: latest finish list, current group, its swivel system, and
      // whether the row is inside a base price block.
      List<clsAcabamento> Lista_Acabamentos = new List<clsAcabamento>();
      string sGrupo = string.Empty;
      string sSistema = string.Empty;
      bool blGrupo_Eh_Base = false;

      for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
      {
        string sGrupo_Linha = Pegar_Texto(objPlanilha, iLinha, iColuna_Grupo);
        // A new group clears the swivel system and marks a base block when its normalized text
        // starts with "BASE ". The opening row of a base group is itself read for prices below.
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
          // A system row ends any base block, so later rows without a size fall through to the
          // finish header case.
          blGrupo_Eh_Base = false;
          continue;
        }

        // Linha de medida: um tampo por acabamento com preço.
        Match myMatch_Diametro = myRegex_Diametro.Match(sMedidas);
        if (myMatch_Diametro.Success)
        {
          // A size row ends a base block too. If no finish header has been read yet, the list is
          // empty and the row yields nothing.
          blGrupo_Eh_Base = false;
          // Metres to centimetres: "Ø 1,20" gives 120.
          double? dblDiametro = Converter_Metro_Centimetro(myMatch_Diametro.Groups["diametro"].Value);

          foreach (clsAcabamento objAcabamento in Lista_Acabamentos)
          {
            double? dblCusto = Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna);
            // A finish column without a numeric value on this size row produces no top.
            if (dblCusto == null)
              continue;

            clsLinha_Destino objLinha = Montar_Linha(sNome_Produto, objContexto);
            objLinha.Tipo_Produto = cntTipo_Produto;
            // In the fixed layout the base comes from the group text, so a group left empty gives
            // a description without a base name.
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
          // Each numeric cell right of the measurement column becomes one base line. The flag
          // stays set until a size or system row, so consecutive price rows are all read.
          Lista_Destino.AddRange(Montar_Linhas_Base(objPlanilha, objIntervalo, iLinha, iColuna_Medidas, sNome_Produto, objContexto));
          continue;
        }

        // A linha que abre o grupo não traz acabamentos
        if (sGrupo_Linha.Length > 0)
          continue;

        // Reached only on rows without group text, so text beside a group name is never taken as a
        // finish.
        List<clsAcabamento> Lista_Acabamentos_Linha = Pegar_Acabamentos(objPlanilha, objIntervalo, iLinha, iColuna_Medidas);
        // A row without labels keeps the previous list, so blank rows between a header and its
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
      foreach (DevExpress.Spreadsheet.Worksheet objPlanilha in objOrigem.Worksheets)
      {
        if (string.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
          return objPlanilha;
      }

      // Aba com o nome grafado de outra forma (sem acento, por exemplo).
      foreach (DevExpress.Spreadsheet.Worksheet objPlanilha in objOrigem.Worksheets)
      {
        // Fallback: "Precos Fábrica" normalizes to "PRECOS FABRICA" and is accepted. The first
        // such sheet in workbook order wins, and if none is found the import stops with an
        // exception.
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
      for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
      {
        // Row by row, left to right: the first cell whose displayed text matches "Ø" plus a number
        // fixes the measurement column for the whole sheet.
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
    ///
    /// Só células de texto são rótulos de acabamento.
    /// </summary>
    //===========================================================================================================================
    private static List<clsAcabamento> Pegar_Acabamentos(DevExpress.Spreadsheet.Worksheet objPlanilha, DevExpress.Spreadsheet.CellRange objIntervalo, int iLinha, int iColuna_Medidas)
    {
      List<clsAcabamento> Lista_Retorno = new List<clsAcabamento>();

      // Starts right of the size column, so sizes and group names are never taken as finishes.
      for (int iColuna = iColuna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
      {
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
    /// O nome do produto é a primeira célula de texto da primeira linha.
    /// </summary>
    //===========================================================================================================================
    private static string Pegar_Nome_Produto(DevExpress.Spreadsheet.Worksheet objPlanilha, DevExpress.Spreadsheet.CellRange objIntervalo)
    {
      // Only the top row of the used range is checked. The result is also the supplier reference
      // and part of every base description.
      int iLinha = objIntervalo.TopRowIndex;

      for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
      {
        DevExpress.Spreadsheet.Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
        // Empty and numeric cells are skipped so a leading number is not taken as the name.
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
      // Works on the displayed text: numbers come back formatted, line breaks collapse to one
      // space, and an empty cell gives an empty string.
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
      // Only numeric values count as prices. Text in a price cell returns null and is skipped by
      // every caller.
      if (objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric)
        return null;

      return objCelula.Value.NumericValue;
    }

    //===========================================================================================================================
    /// <summary>
    /// Montar_Linhas_Base
    /// </summary>
    //===========================================================================================================================
    private static List<clsLinha_Destino> Montar_Linhas_Base(DevExpress.Spreadsheet.Worksheet objPlanilha, DevExpress.Spreadsheet.CellRange objIntervalo, int iLinha, int iColuna_Medidas, string sNome_Produto, clsEsquema_Contexto objContexto)
    {
      List<clsLinha_Destino> Lista_Retorno = new List<clsLinha_Destino>();

      // Each numeric cell is a separate base price. Base lines get the fixed height but no width.
      for (int iColuna = iColuna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
      {
        double? dblCusto = Pegar_Numero(objPlanilha, iLinha, iColuna);
        if (dblCusto == null)
          continue;

        // The material is the first text found below the price in the same column.
        string sMaterial = Pegar_Material_Da_Base(objPlanilha, objIntervalo, iLinha, iColuna);

        clsLinha_Destino objLinha = Montar_Linha(sNome_Produto, objContexto);
        objLinha.Tipo_Produto = cntTipo_Produto_Base;
        // Product "Mesa Alfa" (stored as "MESA ALFA") and material "Inox" give "BASE MESA ALFA
        // INOX". The group text is not used here, and a missing material leaves just "BASE" plus
        // the name.
        objLinha.Descricao_Acabamento = Limpar(cntRotulo_Base + sNome_Produto + " " + sMaterial);
        objLinha.Altura = cntAltura_Padrao;
        objLinha.Custo = dblCusto;
        Lista_Retorno.Add(objLinha);
      }

      return Lista_Retorno;
    }

    //===========================================================================================================================
    /// <summary>
    /// Pegar_Material_Da_Base
    ///
    /// Procura abaixo do preço o nome do material, parando no primeiro número.
    /// </summary>
    //===========================================================================================================================
    private static string Pegar_Material_Da_Base(DevExpress.Spreadsheet.Worksheet objPlanilha, DevExpress.Spreadsheet.CellRange objIntervalo, int iLinha, int iColuna)
    {
      for (int iLinha_Baixo = iLinha + 1; iLinha_Baixo <= objIntervalo.BottomRowIndex; iLinha_Baixo++)
      {
        DevExpress.Spreadsheet.Cell objCelula = objPlanilha.Cells[iLinha_Baixo, iColuna];
        // A number below means the next price row begins before any label, so this price gets no
        // material.
        if (objCelula.Value.IsNumeric)
          return string.Empty;

        // Empty cells are skipped. Reaching the bottom of the used range without text gives an
        // empty string.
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
      // Fills the fields shared by tops and bases; callers then set type, description, sizes and
      // cost.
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
    /// Giratório: "BASE INOX TAMPO SISTEMA GIRATORIO " + sistema + acabamento.
    /// Fixo: "BASE " + base do bloco + " TAMPO REDONDO " + tampo; os acabamentos de
    /// cristal ganham o prefixo "LACA ".
    /// </summary>
    //===========================================================================================================================
    private static string Montar_Descricao(string sGrupo, string sSistema, string sAcabamento)
    {
      // With a system the group is ignored: system "360" and finish "Cristal" give "BASE INOX
      // TAMPO SISTEMA GIRATORIO 360 CRISTAL". Without one, group "Laca / Cristal" and the same
      // finish give "BASE LACA TAMPO REDONDO LACA CRISTAL".
      string sResultado = sSistema.Length > 0
        ? cntRotulo_Base + cntBase_Giratorio + cntTampo_Giratorio + sSistema + " " + sAcabamento
        : cntRotulo_Base + Pegar_Base_Do_Bloco(sGrupo) + cntTampo_Fixo + Montar_Tampo(sAcabamento);

      return Limpar(sResultado);
    }

    //===========================================================================================================================
    /// <summary>
    /// Pegar_Base_Do_Bloco
    /// </summary>
    //===========================================================================================================================
    private static string Pegar_Base_Do_Bloco(string sGrupo)
    {
      // Takes the text before the first "/". "Laca / Cristal" gives "Laca", a group without "/"
      // comes back whole, and an empty group gives an empty string, which leaves "BASE TAMPO
      // REDONDO ..." after Limpar.
      return sGrupo.Split('/')[0].Trim();
    }

    //===========================================================================================================================
    /// <summary>
    /// Montar_Tampo
    /// </summary>
    //===========================================================================================================================
    private static string Montar_Tampo(string sAcabamento)
    {
      // Accents and case are ignored, so "Cristal Fumê" gets the prefix while "Laca Cristal" does
      // not.
      if (Normalizar(sAcabamento).StartsWith(cntRotulo_Cristal))
        return cntTampo_Cristal + sAcabamento;

      return sAcabamento;
    }

    //===========================================================================================================================
    /// <summary>
    /// Converter_Metro_Centimetro
    /// </summary>
    //===========================================================================================================================
    private static double? Converter_Metro_Centimetro(string sValor)
    {
      // Commas become dots and the invariant culture is used, so "1,20" reads as 1.2 on any
      // machine culture. An unparsable value yields a null width.
      if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out double dblMetros))
        return null;

      // Rounds to whole centimetres, which removes noise such as 1.1 × 100 coming out as
      // 110.00000000000001.
      return Math.Round(dblMetros * 100);
    }

    //===========================================================================================================================
    /// <summary>
    /// Limpar
    /// </summary>
    //===========================================================================================================================
    private static string Limpar(string sTexto)
    {
      // Null becomes empty, whitespace runs become one space, then the text is trimmed and
      // uppercased.
      return Regex.Replace(sTexto ?? string.Empty, @"\s+", " ").Trim().ToUpper();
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

      // Decomposes accented letters so their combining marks can be dropped; the result is
      // recomposed and uppercased, so "Preços" becomes "PRECOS".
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

    /// <summary>
    /// Matches "Ø" and a number with an optional decimal comma or dot, so "Ø1,20" captures "1,20".
    /// These statics are initialized before first use, so placing them after the nested class
    /// changes nothing.
    /// </summary>
    private static readonly Regex myRegex_Diametro = new Regex(@"Ø\s*(?<diametro>\d+(?:[.,]\d+)?)", RegexOptions.IgnoreCase);
    /// <summary>
    /// Captures the first non-space word after "GIRATÓRIO" or "GIRATORIO", ignoring case. "Sistema
    /// giratório 360 graus" gives "360".
    /// </summary>
    private static readonly Regex myRegex_Sistema = new Regex(@"SISTEMA\s+GIRAT[ÓO]RIO\s+(?<sistema>\S+)", RegexOptions.IgnoreCase);
  }
}
