using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_005
{
  /// <summary>
  /// Esquema da planilha "PreçosFabrica".
  /// 
  /// Aqui cada produto ocupa um bloco com cabecalho de grupo, subcabecalho de acabamentos e uma coluna de
  /// medidas apenas com diametros ("Ø..."). Como o tampo e redondo, profundidade nao e informada, e a base ganha
  /// o seu proprio registro de preco.
  /// </summary>
  public class clsEsquema_C000966_005 : IEsquema
  {
    #region Construtores

    public clsEsquema_C000966_005()
      : base()
    {
    }

    #endregion

    #region Propriedades

    public const string cntCodigo = "000966_005";

    public string Codigo
    {
      get { return cntCodigo; }
    }

    /// <summary>
    /// Usamos sempre "PreçosFabrica" e, por seguranca, caimos em qualquer planilha cujo nome contenha "FABRICA".
    /// </summary>
    private const string cntPlanilha_Origem = "PreçosFabrica";

    private const string cntTipo_Produto = "MESA JANTAR";

    private const string cntTipo_Produto_Base = "BASE MESA JANTAR";

    private const string cntLinha_Produto = "FENVETOR";

    private const string cntUnidade = "UN";

    /// <summary>
    /// A linha da base e a linha cujo grupo comeca com "BASE ".
    /// </summary>
    private const string cntRotulo_Base = "BASE ";

    /// <summary>
    /// Prefixos da descricao do acabamento: sem sistema (fixo) e com sistema giratorio.
    /// </summary>
    private const string cntPrefixo_Fixo = "BASE E TAMPO REDONDOS ";

    private const string cntPrefixo_Giratorio = "BASE LACA TAMPO GIRATORIO ";

    /// <summary>
    /// Altura padrao do produto — a planilha nao informa a altura.
    /// </summary>
    private const double cntAltura_Padrao = 75;

    /// <summary>Diametro da medida (em metros, com decimais), como "Ø 0,90" e "Ø 1,20".</summary>
    private static readonly Regex myRegex_Diametro = new Regex(@"Ø\s*(?<diametro>\d+(?:[.,]\d+)?)", RegexOptions.IgnoreCase);

    /// <summary>Sistema giratorio informado junto da medida, como "SISTEMA GIRATÓRIO 2/3 PESSOAS".</summary>
    private static readonly Regex myRegex_Sistema = new Regex(@"SISTEMA\s+GIRAT[ÓO]RIO\s+(?<sistema>\S+)", RegexOptions.IgnoreCase);

    private class clsAcabamento
    {
      public int Coluna { get; set; }

      public string Rotulo { get; set; }
    }

    #endregion

    #region Funcoes públicas

    /// <summary>
    /// Percorre a planilha de cima para baixo, montando uma linha de preco para cada celula de valor dentro dos
    /// blocos. Cada linha com um diametro na coluna das medidas vale por um produto, com a altura padrao.
    /// </summary>
    public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
    {
      List<clsLinha_Destino> listLinhas = new List<clsLinha_Destino>();

      Worksheet objPlanilha = Pegar_Planilha(objOrigem);

      CellRange objIntervalo = objPlanilha.GetUsedRange();

      int iColuna_Inicio = objIntervalo.LeftColumnIndex;

      int iColuna_Medidas = Pegar_Coluna_Medidas(objPlanilha, objIntervalo);

      string sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);

      List<clsAcabamento> listAcabamentos = new List<clsAcabamento>();

      string sGrupo = string.Empty;
      string sSistema = string.Empty;

      for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
      {
        string sTexto_Grupo = Pegar_Texto(objPlanilha, iLinha, iColuna_Inicio);

        if (sTexto_Grupo.Length > 0)
        {
          /* Toda linha com texto na primeira coluna de um bloco inicia um novo grupo */
          sGrupo = sTexto_Grupo;
          // A system row applies only to the price rows after it in the same group. A new group
          // clears it and falls back to the fixed description.
          sSistema = string.Empty;

          // Only a group starting with "BASE " plus more text is a base. A cell holding just
          // "BASE" is trimmed and does not match.
          if (Normalizar(sGrupo).StartsWith(cntRotulo_Base))
          {
            clsLinha_Destino objLinha_Base = Montar_Linha_Base(objPlanilha, objIntervalo, iLinha, iColuna_Medidas, sGrupo, sNome_Produto, objContexto);

            if (objLinha_Base != null)
            {
              listLinhas.Add(objLinha_Base);
            }

            // Skips the diameter and subheader checks so the base row is not read again as prices
            // or as finish labels.
            continue;
          }
        }

        string sTexto_Medidas = Pegar_Texto(objPlanilha, iLinha, iColuna_Medidas);

        Match myMatch_Sistema = myRegex_Sistema.Match(sTexto_Medidas);

        // This is checked before the diameter, so a system row is never a price row even if it
        // also shows a "Ø".
        if (myMatch_Sistema.Success == true)
        {
          sSistema = myMatch_Sistema.Groups["sistema"].Value.Trim();

          continue;
        }

        Match myMatch_Diametro = myRegex_Diametro.Match(sTexto_Medidas);

        if (myMatch_Diametro.Success == true)
        {
          /* Linha de preco */
          double? dbLargura = Converter_Metro_Centimetro(myMatch_Diametro.Groups["diametro"].Value);

          // Every priced finish shares the diameter as its width. Depth stays unset because the
          // top is round.
          foreach (clsAcabamento objAcabamento in listAcabamentos)
          {
            double? dbCusto = Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna);

            if (dbCusto.HasValue == false)
            {
              continue;
            }

            clsLinha_Destino objLinha = Montar_Linha(sNome_Produto, objContexto);

            objLinha.Tipo_Produto = cntTipo_Produto;
            objLinha.Descricao_Acabamento = Montar_Descricao(sGrupo, sSistema, objAcabamento.Rotulo);
            objLinha.Largura = dbLargura;
            objLinha.Altura = cntAltura_Padrao;
            objLinha.Custo = dbCusto;

            listLinhas.Add(objLinha);
          }

          continue;
        }

        /* Linha de subcabecalho dos acabamentos */
        List<clsAcabamento> listAcabamentos_Linha = Pegar_Acabamentos(objPlanilha, objIntervalo, iLinha, iColuna_Medidas);

        // A row with no text right of the measures column keeps the previous finish columns. Price
        // rows before the first subheader add nothing because the list starts empty.
        if (listAcabamentos_Linha.Count > 0)
        {
          listAcabamentos = listAcabamentos_Linha;
        }
      }

      return listLinhas;
    }

    #endregion

    #region Funcoes auxiliares

    /// <summary>
    /// A primeira planilha nem sempre e a que contem os dados. Usamos sempre a pagina da fabrica.
    /// </summary>
    private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
    {
      /* Capturando a planilha cujo nome seja exatamente o esperado */
      foreach (Worksheet objPlanilha in objOrigem.Worksheets)
      {
        if (string.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
        {
          return objPlanilha;
        }
      }

      /* Capturando a planilha cujo nome contenha "FABRICA" (ignorando acentos e caixa alta/baixa) */
      foreach (Worksheet objPlanilha in objOrigem.Worksheets)
      {
        // Falls back to the first sheet, in workbook order, whose name without accents contains
        // "FABRICA", e.g. "Preços Fábrica". With none, the import stops.
        if (Normalizar(objPlanilha.Name).Contains("FABRICA"))
        {
          return objPlanilha;
        }
      }

      throw new Exception($"A planilha \"{cntPlanilha_Origem}\" não foi encontrada no arquivo de origem.");
    }

    /// <summary>
    /// A coluna das medidas e a primeira que contem o diametro de algum produto (Ø ...).
    /// </summary>
    private static int Pegar_Coluna_Medidas(Worksheet objPlanilha, CellRange objIntervalo)
    {
      for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
      {
        // Scans row by row, left to right, so this is the column of the first "Ø" in reading
        // order, not always the leftmost one. Finish and price columns are looked for only to its
        // right.
        for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
        {
          if (myRegex_Diametro.IsMatch(Pegar_Texto(objPlanilha, iLinha, iColuna)) == true)
          {
            return iColuna;
          }
        }
      }

      throw new Exception("Nenhuma medida (\"Ø ...\") foi encontrada na planilha de origem.");
    }

    /// <summary>
    /// Lista os acabamentos (celulas de texto) de uma linha de subcabecalho — da coluna das medidas (exclusive)
    /// ate o fim do intervalo.
    /// </summary>
    private static List<clsAcabamento> Pegar_Acabamentos(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna_Medidas)
    {
      List<clsAcabamento> listAcabamentos = new List<clsAcabamento>();

      for (int iColuna = iColuna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
      {
        if (objPlanilha.Cells[iLinha, iColuna].Value.IsText == false)
        {
          continue;
        }

        string sRotulo = Pegar_Texto(objPlanilha, iLinha, iColuna);

        if (sRotulo.Length == 0)
        {
          continue;
        }

        clsAcabamento objAcabamento = new clsAcabamento();

        objAcabamento.Coluna = iColuna;
        objAcabamento.Rotulo = sRotulo;

        listAcabamentos.Add(objAcabamento);
      }

      return listAcabamentos;
    }

    private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
    {
      /* O nome do produto e o primeiro texto nao numerico da primeira linha */
      for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
      {
        Cell objCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];

        if (objCelula.Value.IsEmpty == true || objCelula.Value.IsNumeric == true)
        {
          continue;
        }

        string sTexto = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);

        if (sTexto.Length > 0)
        {
          // The first row of the used range, not of the sheet, holds the name. It becomes both
          // product name and supplier reference in every row.
          return sTexto.ToUpper();
        }
      }

      throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
    }

    /// <summary>
    /// Usamos o texto exibido da celula (<c>DisplayText</c>), com os espacos normalizados.
    /// </summary>
    private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
    {
      Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

      if (objCelula.Value.IsEmpty == true)
      {
        return string.Empty;
      }

      // Uses the formatted text, so a number format changes what the regexes see. Line breaks
      // inside a cell become single spaces.
      return Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
    }

    private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
    {
      Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

      // A price typed as text returns null, so that finish is skipped for the row.
      if (objCelula.Value.IsEmpty == true || objCelula.Value.IsNumeric == false)
      {
        return null;
      }

      return objCelula.Value.NumericValue;
    }

    private static clsLinha_Destino Montar_Linha_Base(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna_Medidas, string sGrupo, string sNome_Produto, clsEsquema_Contexto objContexto)
    {
      /* O preco da base e a primeira celula numerica a direita da coluna das medidas */
      for (int iColuna = iColuna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
      {
        double? dbCusto = Pegar_Numero(objPlanilha, iLinha, iColuna);

        if (dbCusto.HasValue == false)
        {
          continue;
        }

        clsLinha_Destino objLinha = Montar_Linha(sNome_Produto, objContexto);

        objLinha.Tipo_Produto = cntTipo_Produto_Base;
        objLinha.Descricao_Acabamento = sGrupo.ToUpper();
        objLinha.Altura = cntAltura_Padrao;
        objLinha.Custo = dbCusto;

        return objLinha;
      }

      return null;
    }

    private static clsLinha_Destino Montar_Linha(string sNome_Produto, clsEsquema_Contexto objContexto)
    {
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
      string sDescricao;

      if (sSistema.Length > 0)
      {
        // With a swivel system the group is left out and the label is kept whole: system "2/3" and
        // label "Off white" give "BASE LACA TAMPO GIRATORIO 2/3 OFF WHITE".
        sDescricao = cntPrefixo_Giratorio + sSistema + " " + sAcabamento;
      }
      else
      {
        // Without a swivel system the group joins the prefix with its slashes turned into spaces:
        // group "LACA / CARVALHO" and label "Tampo carvalho" give "BASE E TAMPO REDONDOS LACA
        // CARVALHO TAMPO".
        string sBloco = Regex.Replace(sGrupo, @"\s*/\s*", " ").Trim();

        sDescricao = cntPrefixo_Fixo + sBloco + " " + Reduzir_Acabamento(sBloco, sAcabamento);
      }

      return Regex.Replace(sDescricao, @"\s+", " ").Trim().ToUpper();
    }

    /// <summary>
    /// Retira da descricao do acabamento os termos que o grupo do bloco ja contem, para o acabamento nao ficar
    /// repetido. Se nenhum termo sobrar, a descricao original e mantida.
    /// </summary>
    private static string Reduzir_Acabamento(string sBloco, string sAcabamento)
    {
      List<string> listTermos = new List<string>();

      // Spaces on both sides make the test match whole words only, so "LAC" is not dropped just
      // because the group holds "LACA". Both sides are compared without accents and in upper case.
      string sBloco_Normalizado = " " + Normalizar(sBloco) + " ";

      foreach (string sTermo in sAcabamento.Split(' '))
      {
        if (sTermo.Length == 0)
        {
          continue;
        }

        if (sBloco_Normalizado.Contains(" " + Normalizar(sTermo) + " ") == true)
        {
          continue;
        }

        listTermos.Add(sTermo);
      }

      // When every term is already in the group, the whole label is returned so the description
      // never ends without a finish.
      if (listTermos.Count == 0)
      {
        return sAcabamento;
      }

      return string.Join(" ", listTermos.ToArray());
    }

    private static double? Converter_Metro_Centimetro(string sValor)
    {
      // The comma becomes a dot before parsing with invariant culture: "0,90" gives 90 cm and
      // "1,2" gives 120.
      if (double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out double dbValor) == false)
      {
        return null;
      }

      /* Planilha em metros (Ø 0,90); convertendo para centimetros */
      return Math.Round(dbValor * 100);
    }

    private static string Normalizar(string sTexto)
    {
      if (string.IsNullOrEmpty(sTexto) == true)
      {
        return string.Empty;
      }

      string sTexto_Normalizado = sTexto.Normalize(NormalizationForm.FormD);

      StringBuilder popBuilder = new StringBuilder();

      foreach (char chrCaractere in sTexto_Normalizado)
      {
        if (CharUnicodeInfo.GetUnicodeCategory(chrCaractere) != UnicodeCategory.NonSpacingMark)
        {
          popBuilder.Append(chrCaractere);
        }
      }

      return popBuilder.ToString().Normalize(NormalizationForm.FormC).ToUpper();
    }

    #endregion
  }
}
