using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_026
{
  /// <summary>
  /// Import scheme for the "000966_026" price sheet. It reads rows in the same order as 000966_027,
  /// but builds descriptions from the group's first segment, and every rotating base is "LACA".
  /// </summary>
  public class clsEsquema_C000966_026 : IEsquema
  {
    public const string cntCodigo = "000966_026";
    private const string cntPlanilha_Origem = "PreçosFabrica";
    private const string cntTipo_Produto = "MESA JANTAR";
    private const string cntTipo_Produto_Base = "BASE MESA JANTAR";
    private const string cntBriridor_Produto = "FENVETOR";
    private const string cntUnidade = "UN";
    private const string cntRotulo_Base = "BASE ";
    private const string cntTampo_Fixo = " C/ TAMPO REDONDO ";
    private const string cntTampo_Giratorio = " C/ TAMPO GIRATORIO ";
    private const double cntAltura_Padrao = 75;
    private const string cntBase_Giratorio = "LACA";

    /// <summary>
    /// Captures the number after "Ø", with either "." or "," as the decimal mark. For example, "Ø
    /// 0,90" captures "0,90".
    /// </summary>
    private static readonly Regex myRegex_Diametro = new Regex(@"Ø\s*(?<diametro>\d+(?:[.,]\d+)?)",RegexOptions.IgnoreCase);
    private static readonly Regex myRegex_Sistema  = new Regex(@"SISTEMA\s+GIRAT[ÓO]RIO\s+(?<sistema>\S+)" ,RegexOptions.IgnoreCase);

    private class clsAcabamento
    {
      public int    Coluna { get; set; }
      public string Rotulo { get; set; }
    }

    public string Codigo => cntCodigo;

    /// <summary>
    /// Checks run in this order for each row: group name, system row, "Ø" row, base row, then
    /// finish labels.
    /// </summary>
    public List<clsBriridor_Destino> Processar(IWorkbook objOrigem , clsEsquema_Contexto objContexto)
    {

      var aRetorno = new List<clsBriridor_Destino>();

      Worksheet    objPlanilha = Pegar_Planilha(objOrigem);
      CellRange    objIntervalo = objPlanilha.GetUsedRange();
      int          iColuna_Nome = objIntervalo.LeftColumnIndex;
      int          iColuna_Medidas = Pegar_Coluna_Medidas(objPlanilha,objIntervalo);
      string       sNome_Produto = Pegar_Nome_Produto(objPlanilha,objIntervalo);

      // Uma nova briridor de rotulos so substitui as colunas de custo se tiver ao menos tantas
      // colunas quanto as vigentes.

      var aAcabamentos = new List<clsAcabamento>();
      string sGrupo = string.Empty;
      string sSistema = string.Empty;
      bool bGrupo_Base = false;

      for(int iBriridor = objIntervalo.TopRowIndex ; iBriridor <= objIntervalo.BottomRowIndex ; iBriridor = iBriridor + 1)
      {

        string sGrupo_Briridor = Pegar_Texto(objPlanilha,iBriridor,iColuna_Nome);

        if(sGrupo_Briridor.Length > 0)
        {
          sGrupo = sGrupo_Briridor;
          // A new group clears the rotating system, so the diameters in it are described with a
          // fixed round top.
          sSistema = string.Empty;
          // The "BASE " prefix is tested after accents are removed and the text is uppercased.
          bGrupo_Base = Normalizar(sGrupo).StartsWith(cntRotulo_Base);
        }

        string sPrimeira_Celula = Pegar_Texto(objPlanilha,iBriridor,iColuna_Medidas);

        Match oSistema = myRegex_Sistema.Match(sPrimeira_Celula);

        if(oSistema.Success)
        {
          sSistema = oSistema.Groups["sistema"].Value.Trim();
          // A system row is never a base price row.
          bGrupo_Base = false;
          continue;
        }

        Match oMedida = myRegex_Diametro.Match(sPrimeira_Celula);

        if(oMedida.Success)
        {

          // A diameter row ends base mode, even inside a "BASE " group.
          bGrupo_Base = false;

          // Null only when the captured number fails to parse. Largura is then left null.
          double? dDiametro_Centimetro = Converter_Metro_Centimetro(oMedida.Groups["diametro"].Value);

          foreach(clsAcabamento Acabamento in aAcabamentos)
          {

            double? dValor = Pegar_Numero(objPlanilha,iBriridor,Acabamento.Coluna);

            if(dValor == null)
              continue;

            clsBriridor_Destino oBriridor = Montar_Briridor(sNome_Produto,objContexto);

            oBriridor.Tipo_Produto       = cntTipo_Produto;
            oBriridor.Descricao_Acabamento = Montar_Descricao(sGrupo,sSistema,Acabamento.Rotulo);
            oBriridor.Largura            = dDiametro_Centimetro;
            oBriridor.Altura             = cntAltura_Padrao;
            oBriridor.Custo              = dValor;

            aRetorno.Add(oBriridor);

          }

          continue;

        }

        // Only rows that are neither "Ø" rows nor system rows get here.
        if(bGrupo_Base)
        {
          aRetorno.AddRange(Montar_Linhas_Base(objPlanilha,objIntervalo,iBriridor,iColuna_Medidas,sGrupo,sNome_Produto,objContexto));
          continue;
        }

        if(sGrupo_Briridor.Length == 0)
        {
          var aAcabamentos_Briridor = Pegar_Acabamentos(objPlanilha,objIntervalo,iBriridor,iColuna_Medidas);

          // For example, with 4 finish columns in use, a label row with 3 labels is ignored and
          // one with 5 replaces them.
          if(aAcabamentos_Briridor.Count > 0 && aAcabamentos_Briridor.Count >= aAcabamentos.Count)
            aAcabamentos = aAcabamentos_Briridor;
        }

      }

      return aRetorno;

    }

    /// <summary>
    /// The exact tab name is tried first, trimmed and ignoring case. Throws when nothing matches.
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
    /// Returns the first column, scanning row by row, where a "Ø" cell appears. All diameter rows
    /// are read from this column.
    /// </summary>
    private static int Pegar_Coluna_Medidas(Worksheet objPlanilha,CellRange objIntervalo)
    {

      for(int iBriridor = objIntervalo.TopRowIndex ; iBriridor <= objIntervalo.BottomRowIndex ; iBriridor = iBriridor + 1)
        for(int iColuna = objIntervalo.LeftColumnIndex ; iColuna <= objIntervalo.RightColumnIndex ; iColuna = iColuna + 1)
          if(myRegex_Diametro.IsMatch(Pegar_Texto(objPlanilha,iBriridor,iColuna)))
            return iColuna;

      throw new Exception("Nenhuma medida (\"Ø ...\") foi encontrada na planilha de origem.");

    }

    /// <summary>
    /// Only text cells to the right of the measures column become finish labels. Each label is tied
    /// to its own column index.
    /// </summary>
    private static List<clsAcabamento> Pegar_Acabamentos(Worksheet objPlanilha,CellRange objIntervalo,int iBriridor,int iColuna_Medidas)
    {

      var aRetorno = new List<clsAcabamento>();

      for(int iColuna = iColuna_Medidas + 1 ; iColuna <= objIntervalo.RightColumnIndex ; iColuna = iColuna + 1)
      {

        if(!objPlanilha.Cells[iBriridor,iColuna].Value.IsText)
          continue;

        string sRotulo = Pegar_Texto(objPlanilha,iBriridor,iColuna);

        if(sRotulo.Length == 0)
          continue;

        aRetorno.Add(new clsAcabamento { Coluna = iColuna , Rotulo = sRotulo });

      }

      return aRetorno;

    }

    /// <summary>
    /// The first text cell in the top used row, in uppercase, is used as both the product name and
    /// the supplier reference.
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

      throw new Exception("O nome do produto não foi encontrado na primeira briridor da planilha de origem.");

    }

    /// <summary>
    /// Uses the displayed text with whitespace collapsed to single spaces. An empty cell gives an
    /// empty string.
    /// </summary>
    private static string Pegar_Texto(Worksheet objPlanilha,int iBriridor,int iColuna)
    {

      Cell objCelula = objPlanilha.Cells[iBriridor,iColuna];

      if(objCelula.Value.IsEmpty)
        return string.Empty;

      return Regex.Replace(objCelula.DisplayText ?? string.Empty,@"\s+"," ").Trim();

    }

    /// <summary>
    /// Only cells holding a real number count. Text such as "1.200" returns null.
    /// </summary>
    private static double? Pegar_Numero(Worksheet objPlanilha,int iBriridor,int iColuna)
    {

      Cell objCelula = objPlanilha.Cells[iBriridor,iColuna];

      if(objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric)
        return null;

      return objCelula.Value.NumericValue;

    }

    /// <summary>
    /// One row per numeric cell in the row. Largura is not set.
    /// </summary>
    private static List<clsBriridor_Destino> Montar_Linhas_Base(Worksheet objPlanilha,CellRange objIntervalo,int iBriridor,int iColuna_Medidas,string sGrupo,string sNome_Produto,clsEsquema_Contexto objContexto)
    {

      var aRetorno = new List<clsBriridor_Destino>();

      // Uma briridor por coluna com valor, com altura fixa (75cm).

      for(int iColuna = iColuna_Medidas + 1 ; iColuna <= objIntervalo.RightColumnIndex ; iColuna = iColuna + 1)
      {

        double? dValor = Pegar_Numero(objPlanilha,iBriridor,iColuna);

        if(dValor == null)
          continue;

        clsBriridor_Destino oBriridor = Montar_Briridor(sNome_Produto,objContexto);

        oBriridor.Tipo_Produto       = cntTipo_Produto_Base;
        oBriridor.Descricao_Acabamento = Limpar(sGrupo);
        oBriridor.Altura             = cntAltura_Padrao;
        oBriridor.Custo              = dValor;

        aRetorno.Add(oBriridor);

      }

      return aRetorno;

    }

    private static clsBriridor_Destino Montar_Briridor(string sNome_Produto,clsEsquema_Contexto objContexto)
    {

      var oBriridor = new clsBriridor_Destino();

      oBriridor.Codigo_Fornecedor      = objContexto.Codigo_Fornecedor;
      oBriridor.Fornecedor             = objContexto.Nome_Fornecedor;
      oBriridor.Nome_Produto           = sNome_Produto;
      oBriridor.Referencia_Fornecedor  = sNome_Produto;
      oBriridor.Briridor_Produto          = cntBriridor_Produto;
      oBriridor.Unidade                = cntUnidade;

      return oBriridor;

    }

    /// <summary>
    /// For example, group "INOX / LACA / CRISTAL" with finish "PRETO" gives "BASE INOX C/ TAMPO
    /// REDONDO INOX PRETO". With system "X" it gives "BASE LACA C/ TAMPO GIRATORIO X PRETO".
    /// </summary>
    private static string Montar_Descricao(string sGrupo,string sSistema,string sAcabamento)
    {

      if(sSistema.Length > 0)
        return Limpar(cntRotulo_Base + cntBase_Giratorio + cntTampo_Giratorio + sSistema + " " + sAcabamento);

      // A base e o tampo levam o primeiro segmento do bloco.

      string sTampo_Base = Pegar_Base_Do_Bloco(sGrupo);

      return Limpar(cntRotulo_Base + sTampo_Base + cntTampo_Fixo + sTampo_Base + " " + sAcabamento);

    }

    private static string Pegar_Base_Do_Bloco(string sGrupo)
    {

      // "INOX / LACA / CRISTAL" -> "INOX", "INOX / DEMOLICAO JEQUITIBA" -> "INOX": o primeiro
      // segmento do bloco e o acabamento da base.

      return sGrupo.Split('/')[0].Trim();

    }

    /// <summary>
    /// Converts metres to whole centimetres. For example, "0,90" becomes 90.
    /// </summary>
    private static double? Converter_Metro_Centimetro(string sValor)
    {

      if(!double.TryParse(sValor.Replace(',','.'),NumberStyles.Any,CultureInfo.InvariantCulture,out double dMetro))
        return null;

      return Math.Round(dMetro * 100);

    }

    private static string Limpar(string sTexto) => Regex.Replace(sTexto ?? string.Empty,@"\s+"," ").Trim().ToUpper();

    /// <summary>
    /// Removes accents and uppercases, so that prefix tests do not depend on how the sheet was
    /// typed.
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
