/*
 * Turns the factory price sheet of a DevExpress workbook into destination rows for dining tables
 * and their bases. Processar first finds the sheet, the measures column and the product name. It
 * then walks the used range from top to bottom, carrying state from row to row: the current group
 * from the leftmost column, the active swivel system, whether the group is a base block, and the
 * finish label columns. A diameter row emits one table row per finish column that holds a number.
 * A system row only changes later descriptions, base-block rows emit base rows, and other rows
 * without group text may supply new labels.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_026
{
  public class clsEsquema_C000966_026 : IEsquema
  {
    public const string cntCodigo = "000966_026";
    private const string cntPlanilha_Origem = "PreçosFabrica";
    private const string cntTipo_Produto = "MESA JANTAR";
    private const string cntTipo_Produto_Base = "BASE MESA JANTAR";
    private const string cntLinha_Produto = "FENVETOR";
    private const string cntUnidade = "UN";
    private const string cntRotulo_Base = "BASE ";
    private const string cntTampo_Fixo = " C/ TAMPO REDONDO ";
    private const string cntTampo_Giratorio = " C/ TAMPO GIRATORIO ";
    /// <summary>
    /// Height stamped on every table and base row, whatever the sheet says.
    /// </summary>
    private const double cntAltura_Padrao = 75;
    private const string cntBase_Giratorio = "LACA";

    /// <summary>
    /// Matches "Ø", optional spaces and a number with an optional comma or dot decimal; for example
    /// "Ø 1,20" captures "1,20", and any text after the number is ignored.
    /// </summary>
    private static readonly Regex myRegex_Diametro = new Regex(@"Ø\s*(?<diametro>\d+(?:[.,]\d+)?)",RegexOptions.IgnoreCase);
    /// <summary>
    /// Captures the first run of non-space characters after "SISTEMA GIRATÓRIO" or "SISTEMA
    /// GIRATORIO", in any letter case.
    /// </summary>
    private static readonly Regex myRegex_Sistema  = new Regex(@"SISTEMA\s+GIRAT[ÓO]RIO\s+(?<sistema>\S+)" ,RegexOptions.IgnoreCase);

    /// <summary>
    /// One finish label and the sheet column under which its prices sit.
    /// </summary>
    private class clsAcabamento
    {
      public int    Coluna { get; set; }
      public string Rotulo { get; set; }
    }

    public string Codigo => cntCodigo;

    public List<clsLinha_Destino> Processar(IWorkbook objOrigem , clsEsquema_Contexto objContexto)
    {

      var aRetorno = new List<clsLinha_Destino>();

      // Each of these helpers throws when its target is absent, so a sheet with an unrecognised
      // layout fails before any row is produced.
      Worksheet    objPlanilha = Pegar_Planilha(objOrigem);
      CellRange    objIntervalo = objPlanilha.GetUsedRange();
      int          iColuna_Nome = objIntervalo.LeftColumnIndex;
      int          iColuna_Medidas = Pegar_Coluna_Medidas(objPlanilha,objIntervalo);
      string       sNome_Produto = Pegar_Nome_Produto(objPlanilha,objIntervalo);

      // Uma nova linha de rotulos so substitui as colunas de custo se tiver ao menos tantas
      // colunas quanto as vigentes.

      var aAcabamentos = new List<clsAcabamento>();
      // Carried across rows: the last group name seen, the swivel system active inside that group,
      // and whether the group is a base block.
      string sGrupo = string.Empty;
      string sSistema = string.Empty;
      bool bGrupo_Base = false;

      for(int iLinha = objIntervalo.TopRowIndex ; iLinha <= objIntervalo.BottomRowIndex ; iLinha = iLinha + 1)
      {

        string sGrupo_Linha = Pegar_Texto(objPlanilha,iLinha,iColuna_Nome);

        if(sGrupo_Linha.Length > 0)
        {
          sGrupo = sGrupo_Linha;
          sSistema = string.Empty;
          // The "BASE " prefix is tested after accents are removed and the text is upper-cased, so
          // "Base Inox" starts a base block; a new group also clears any earlier system.
          bGrupo_Base = Normalizar(sGrupo).StartsWith(cntRotulo_Base);
        }

        string sPrimeira_Celula = Pegar_Texto(objPlanilha,iLinha,iColuna_Medidas);

        Match oSistema = myRegex_Sistema.Match(sPrimeira_Celula);

        // A system row carries no prices: it sets the system for descriptions until the next
        // group, and it ends any base block.
        if(oSistema.Success)
        {
          sSistema = oSistema.Groups["sistema"].Value.Trim();
          bGrupo_Base = false;
          continue;
        }

        Match oMedida = myRegex_Diametro.Match(sPrimeira_Celula);

        if(oMedida.Success)
        {

          // A diameter row ends a base block, so the block's base prices must sit before its first
          // measure row.
          bGrupo_Base = false;

          // Example: "1,20" becomes 1.20 and then 120.
          double? dDiametro_Centimetro = Converter_Metro_Centimetro(oMedida.Groups["diametro"].Value);

          // Only columns whose cell on this row holds a number produce a row. While no labels have
          // been read, a measure row yields nothing.
          foreach(clsAcabamento Acabamento in aAcabamentos)
          {

            double? dValor = Pegar_Numero(objPlanilha,iLinha,Acabamento.Coluna);

            if(dValor == null)
              continue;

            clsLinha_Destino oLinha = Montar_Linha(sNome_Produto,objContexto);

            oLinha.Tipo_Produto       = cntTipo_Produto;
            oLinha.Descricao_Acabamento = Montar_Descricao(sGrupo,sSistema,Acabamento.Rotulo);
            oLinha.Largura            = dDiametro_Centimetro;
            oLinha.Altura             = cntAltura_Padrao;
            oLinha.Custo              = dValor;

            aRetorno.Add(oLinha);

          }

          continue;

        }

        // Reached only by rows with neither a system nor a diameter. This includes the group's own
        // row, so base prices placed beside a "BASE ..." name are picked up.
        if(bGrupo_Base)
        {
          aRetorno.AddRange(Montar_Linhas_Base(objPlanilha,objIntervalo,iLinha,iColuna_Medidas,sGrupo,sNome_Produto,objContexto));
          continue;
        }

        // Rows with text in the name column are never read as label rows.
        if(sGrupo_Linha.Length == 0)
        {
          var aAcabamentos_Linha = Pegar_Acabamentos(objPlanilha,objIntervalo,iLinha,iColuna_Medidas);

          if(aAcabamentos_Linha.Count > 0 && aAcabamentos_Linha.Count >= aAcabamentos.Count)
            aAcabamentos = aAcabamentos_Linha;
        }

      }

      return aRetorno;

    }

    /// <summary>
    /// Tries an exact name first, trimmed and ignoring case, before the looser fallback below.
    /// </summary>
    private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
    {

      foreach(Worksheet objPlanilha in objOrigem.Worksheets)
        if(string.Equals(objPlanilha.Name.Trim(),cntPlanilha_Origem,StringComparison.CurrentCultureIgnoreCase))
          return objPlanilha;

      // Sem o nome exato, aceita-se a aba cujo nome, sem acentos, contem "FABRICA".

      foreach(Worksheet objPlanilha in objOrigem.Worksheets)
        if(Normalizar(objPlanilha.Name).Contains("FABRICA"))
          return objPlanilha;

      throw new Exception("A planilha \"" + cntPlanilha_Origem + "\" não foi encontrada no arquivo de origem.");

    }

    /// <summary>
    /// Scans row by row and left to right within each row, so the column of the first "Ø" cell
    /// found fixes the measures column for the whole sheet.
    /// </summary>
    private static int Pegar_Coluna_Medidas(Worksheet objPlanilha,CellRange objIntervalo)
    {

      for(int iLinha = objIntervalo.TopRowIndex ; iLinha <= objIntervalo.BottomRowIndex ; iLinha = iLinha + 1)
        for(int iColuna = objIntervalo.LeftColumnIndex ; iColuna <= objIntervalo.RightColumnIndex ; iColuna = iColuna + 1)
          if(myRegex_Diametro.IsMatch(Pegar_Texto(objPlanilha,iLinha,iColuna)))
            return iColuna;

      throw new Exception("Nenhuma medida (\"Ø ...\") foi encontrada na planilha de origem.");

    }

    /// <summary>
    /// Collects text cells to the right of the measures column and skips numeric and blank ones, so
    /// a row of numbers yields an empty list.
    /// </summary>
    private static List<clsAcabamento> Pegar_Acabamentos(Worksheet objPlanilha,CellRange objIntervalo,int iLinha,int iColuna_Medidas)
    {

      var aRetorno = new List<clsAcabamento>();

      for(int iColuna = iColuna_Medidas + 1 ; iColuna <= objIntervalo.RightColumnIndex ; iColuna = iColuna + 1)
      {

        if(!objPlanilha.Cells[iLinha,iColuna].Value.IsText)
          continue;

        string sRotulo = Pegar_Texto(objPlanilha,iLinha,iColuna);

        if(sRotulo.Length == 0)
          continue;

        aRetorno.Add(new clsAcabamento { Coluna = iColuna , Rotulo = sRotulo });

      }

      return aRetorno;

    }

    /// <summary>
    /// The first non-empty, non-numeric cell of the top used row, upper-cased, becomes both the
    /// product name and the supplier reference.
    /// </summary>
    private static string Pegar_Nome_Produto(Worksheet objPlanilha,CellRange objIntervalo)
    {

      for(int iColuna = objIntervalo.LeftColumnIndex ; iColuna <= objIntervalo.RightColumnIndex ; iColuna = iColuna + 1)
      {

        Cell objCelula = objPlanilha.Cells[objIntervalo.TopRowIndex,iColuna];

        if(objCelula.Value.IsEmpty || objCelula.Value.IsNumeric)
          continue;

        string sValor = Pegar_Texto(objPlanilha,objIntervalo.TopRowIndex,iColuna);

        if(sValor.Length > 0)
          return sValor.ToUpper();

      }

      throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");

    }

    /// <summary>
    /// Uses the cell's displayed text, with whitespace runs collapsed to one space and trimmed; an
    /// empty cell gives an empty string.
    /// </summary>
    private static string Pegar_Texto(Worksheet objPlanilha,int iLinha,int iColuna)
    {

      Cell objCelula = objPlanilha.Cells[iLinha,iColuna];

      if(objCelula.Value.IsEmpty)
        return string.Empty;

      return Regex.Replace(objCelula.DisplayText ?? string.Empty,@"\s+"," ").Trim();

    }

    /// <summary>
    /// Only cells stored as numbers count as prices; a number typed as text gives null, and callers
    /// skip it.
    /// </summary>
    private static double? Pegar_Numero(Worksheet objPlanilha,int iLinha,int iColuna)
    {

      Cell objCelula = objPlanilha.Cells[iLinha,iColuna];

      if(objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric)
        return null;

      return objCelula.Value.NumericValue;

    }

    /// <summary>
    /// Base rows get no width; their description is the cleaned group name.
    /// </summary>
    private static List<clsLinha_Destino> Montar_Linhas_Base(Worksheet objPlanilha,CellRange objIntervalo,int iLinha,int iColuna_Medidas,string sGrupo,string sNome_Produto,clsEsquema_Contexto objContexto)
    {

      var aRetorno = new List<clsLinha_Destino>();

      // Uma linha por coluna com valor, com altura fixa (75cm).

      for(int iColuna = iColuna_Medidas + 1 ; iColuna <= objIntervalo.RightColumnIndex ; iColuna = iColuna + 1)
      {

        double? dValor = Pegar_Numero(objPlanilha,iLinha,iColuna);

        if(dValor == null)
          continue;

        clsLinha_Destino oLinha = Montar_Linha(sNome_Produto,objContexto);

        oLinha.Tipo_Produto       = cntTipo_Produto_Base;
        oLinha.Descricao_Acabamento = Limpar(sGrupo);
        oLinha.Altura             = cntAltura_Padrao;
        oLinha.Custo              = dValor;

        aRetorno.Add(oLinha);

      }

      return aRetorno;

    }

    /// <summary>
    /// Fills the fields shared by table and base rows; callers then set the type, description, size
    /// and cost.
    /// </summary>
    private static clsLinha_Destino Montar_Linha(string sNome_Produto,clsEsquema_Contexto objContexto)
    {

      var oLinha = new clsLinha_Destino();

      oLinha.Codigo_Fornecedor      = objContexto.Codigo_Fornecedor;
      oLinha.Fornecedor             = objContexto.Nome_Fornecedor;
      oLinha.Nome_Produto           = sNome_Produto;
      oLinha.Referencia_Fornecedor  = sNome_Produto;
      oLinha.Linha_Produto          = cntLinha_Produto;
      oLinha.Unidade                = cntUnidade;

      return oLinha;

    }

    /// <summary>
    /// With system "X" and finish "Preto" this gives "BASE LACA C/ TAMPO GIRATORIO X PRETO".
    /// Without a system and with group "INOX / LACA" it gives "BASE INOX C/ TAMPO REDONDO INOX
    /// PRETO". Limpar collapses the double spaces left by the padded constants.
    /// </summary>
    private static string Montar_Descricao(string sGrupo,string sSistema,string sAcabamento)
    {

      if(sSistema.Length > 0)
        return Limpar(cntRotulo_Base + cntBase_Giratorio + cntTampo_Giratorio + sSistema + " " + sAcabamento);

      // A base e o tampo levam o primeiro segmento do bloco.

      string sTampo_Base = Pegar_Base_Do_Bloco(sGrupo);

      return Limpar(cntRotulo_Base + sTampo_Base + cntTampo_Fixo + sTampo_Base + " " + sAcabamento);

    }

    /// <summary>
    /// Split always returns at least one element, so a group without "/" yields its whole trimmed
    /// text.
    /// </summary>
    private static string Pegar_Base_Do_Bloco(string sGrupo)
    {

      // "INOX / LACA / CRISTAL" -> "INOX", "INOX / DEMOLICAO JEQUITIBA" -> "INOX": o primeiro
      // segmento do bloco e o acabamento da base.

      return sGrupo.Split('/')[0].Trim();

    }

    /// <summary>
    /// Replacing the comma lets the invariant culture read either decimal mark. Math.Round then
    /// rounds to the nearest integer, sending halves to the even neighbour by default.
    /// </summary>
    private static double? Converter_Metro_Centimetro(string sValor)
    {

      if(!double.TryParse(sValor.Replace(',','.'),NumberStyles.Any,CultureInfo.InvariantCulture,out double dMetro))
        return null;

      return Math.Round(dMetro * 100);

    }

    /// <summary>
    /// Collapses whitespace, trims and upper-cases the text; null becomes an empty string.
    /// </summary>
    private static string Limpar(string sTexto) => Regex.Replace(sTexto ?? string.Empty,@"\s+"," ").Trim().ToUpper();

    /// <summary>
    /// Strips accents by decomposing to FormD, dropping non-spacing marks and recomposing, then
    /// upper-cases; "PreçosFábrica" becomes "PRECOSFABRICA". Only comparisons use it, never output
    /// text.
    /// </summary>
    private static string Normalizar(string sTexto)
    {

      if(string.IsNullOrEmpty(sTexto))
        return string.Empty;

      string sFormD = sTexto.Normalize(NormalizationForm.FormD);
      var oBuilder = new StringBuilder();

      foreach(char cLetra in sFormD)
        if(CharUnicodeInfo.GetUnicodeCategory(cLetra) != UnicodeCategory.NonSpacingMark)
          oBuilder.Append(cLetra);

      return oBuilder.ToString().Normalize(NormalizationForm.FormC).ToUpper();

    }
  }
}
