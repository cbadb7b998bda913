using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_004
{
  /// <summary>
  /// Esquema da planilha "PreçosFabrica".
  /// 
  /// Aqui todas as medidas de cada produto podem ficar em uma unica celula, separadas por "/"
  /// (ex.: "0,85 X 0,85 / 0,90 X 0,90"), e os precos dos acabamentos ficam em colunas diferentes da mesma
  /// linha, a direita da coluna "MEDIDAS".
  /// </summary>
  public class clsEsquema_C000966_004 : IEsquema
  {
    #region Construtores

    public clsEsquema_C000966_004()
      : base()
    {
    }

    #endregion

    #region Propriedades

    public const string cntCodigo = "000966_004";

    public string Codigo
    {
      get { return cntCodigo; }
    }

    /// <summary>
    /// Usamos sempre "PreçosFabrica" e, por seguranca, caimos em qualquer planilha cujo nome contenha "FABRICA".
    /// </summary>
    private const string cntPlanilha_Origem = "PreçosFabrica";

    private const string cntRotulo_Medidas = "MEDIDAS";

    private const string cntTipo_Produto = "MESA JANTAR";

    private const string cntLinha_Produto = "FENVETOR";

    private const string cntUnidade = "UN";

    /// <summary>
    /// Prefixos da descricao do acabamento.
    /// </summary>
    private const string cntPrefixo_Base = "BASE ";

    private const string cntPrefixo_Tampo = "TAMPO ";

    /// <summary>
    /// Altura padrao do produto, quando a medida nao informa a altura.
    /// </summary>
    private const double cntAltura_Padrao = 75;

    /// <summary>Numero da medida — na origem sempre em metros, podendo ter decimais (0.8, 0.85, 1.2).</summary>
    private static readonly Regex myRegex_Numero = new Regex(@"\d+(?:[.,]\d+)?");

    /// <summary>
    /// Material dos pes (base), que entra como prefixo da descricao. Ex.: "Pés em laca".
    /// </summary>
    private static readonly Regex myRegex_Base = new Regex(@"p[éeÉE]s\s+(?:em|s[ãa]o\s+de)\s+(?<material>[^/.]+)", RegexOptions.IgnoreCase);

    private class clsCabecalho
    {
      public clsCabecalho()
      {
        Acabamentos = new List<clsAcabamento>();
      }

      /// <summary>Linha onde ficam os rotulos dos acabamentos (a mesma de "MEDIDAS")</summary>
      public int Linha { get; set; }

      /// <summary>Coluna das medidas</summary>
      public int Coluna_Medidas { get; set; }

      public List<clsAcabamento> Acabamentos { get; private set; }
    }

    private class clsAcabamento
    {
      public int Coluna { get; set; }

      public string Rotulo { get; set; }
    }

    private class clsMedida
    {
      public double? Largura { get; set; }

      public double? Profundidade { get; set; }

      public double? Altura { get; set; }

      public string Complemento { get; set; }
    }

    #endregion

    #region Funcoes públicas

    /// <summary>
    /// Percorre as linhas abaixo do cabecalho, montando uma linha de preco para cada combinacao de medida e
    /// acabamento. Linhas sem medidas ou sem nenhum preco sao ignoradas.
    /// </summary>
    public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
    {
      List<clsLinha_Destino> listLinhas = new List<clsLinha_Destino>();

      Worksheet objPlanilha = Pegar_Planilha(objOrigem);

      CellRange objIntervalo = objPlanilha.GetUsedRange();

      clsCabecalho objCabecalho = Pegar_Cabecalho(objPlanilha, objIntervalo);

      string sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);

      string sBase = Pegar_Base(objPlanilha, objIntervalo);

      // Rows at or above the header row are never read as prices.
      for (int iLinha = objCabecalho.Linha + 1; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
      {
        string sTexto_Medidas = Pegar_Texto(objPlanilha, iLinha, objCabecalho.Coluna_Medidas);

        if (sTexto_Medidas.Length == 0)
        {
          continue;
        }

        // Rows whose finish cells hold no number, such as section titles in the measures column,
        // are skipped before their text is split.
        if (Tem_Preco(objPlanilha, iLinha, objCabecalho.Acabamentos) == false)
        {
          continue;
        }

        // Each size times each priced finish gives one row, so two sizes in one cell double the
        // rows at the same prices.
        foreach (clsMedida objMedida in Separar_Medidas(sTexto_Medidas))
        {
          foreach (clsAcabamento objAcabamento in objCabecalho.Acabamentos)
          {
            double? dbCusto = Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna);

            if (dbCusto.HasValue == false)
            {
              continue;
            }

            clsLinha_Destino objLinha = new clsLinha_Destino
            {
              Codigo_Fornecedor = objContexto.Codigo_Fornecedor,
              Fornecedor = objContexto.Nome_Fornecedor,
              Tipo_Produto = cntTipo_Produto,
              Nome_Produto = sNome_Produto,
              Descricao_Acabamento = Montar_Descricao(sBase, objAcabamento.Rotulo, objMedida.Complemento),
              Largura = objMedida.Largura,
              Profundidade = objMedida.Profundidade,
              Altura = objMedida.Altura,
              Referencia_Fornecedor = sNome_Produto,
              Linha_Produto = cntLinha_Produto,
              Custo = dbCusto,
              Unidade = cntUnidade
            };

            listLinhas.Add(objLinha);
          }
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
        // "FABRICA". With none, the import stops.
        if (Normalizar(objPlanilha.Name).Contains("FABRICA"))
        {
          return objPlanilha;
        }
      }

      throw new Exception($"A planilha \"{cntPlanilha_Origem}\" não foi encontrada no arquivo de origem.");
    }

    /// <summary>
    /// A celula "MEDIDAS" marca a linha do cabecalho, e as colunas preenchidas a direita dela (ate a coluna mais
    /// a direita do intervalo usado) sao tipos de acabamento.
    /// </summary>
    private static clsCabecalho Pegar_Cabecalho(Worksheet objPlanilha, CellRange objIntervalo)
    {
      for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
      {
        for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
        {
          string sTexto = Pegar_Texto(objPlanilha, iLinha, iColuna);

          // The cell must read exactly "MEDIDAS" once accents and case are ignored, so "Medidas
          // (m)" does not match. The first hit in reading order wins.
          if (Normalizar(sTexto) != cntRotulo_Medidas)
          {
            continue;
          }

          clsCabecalho objCabecalho = new clsCabecalho();

          objCabecalho.Linha = iLinha;
          objCabecalho.Coluna_Medidas = iColuna;

          for (int iColuna_Acabamento = iColuna + 1; iColuna_Acabamento <= objIntervalo.RightColumnIndex; iColuna_Acabamento++)
          {
            // Any non-empty displayed text counts as a label here, numbers included. A label
            // column with no numeric price on a row is simply skipped.
            string sRotulo = Pegar_Texto(objPlanilha, iLinha, iColuna_Acabamento);

            if (sRotulo.Length == 0)
            {
              continue;
            }

            clsAcabamento objAcabamento = new clsAcabamento();

            objAcabamento.Coluna = iColuna_Acabamento;
            objAcabamento.Rotulo = sRotulo;

            objCabecalho.Acabamentos.Add(objAcabamento);
          }

          if (objCabecalho.Acabamentos.Count == 0)
          {
            throw new Exception("Nenhuma coluna de acabamento foi encontrada ao lado do cabeçalho \"Medidas\".");
          }

          return objCabecalho;
        }
      }

      throw new Exception($"O cabeçalho \"{cntRotulo_Medidas}\" não foi encontrado na planilha de origem.");
    }

    private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
    {
      /* O nome do produto e o primeiro texto nao numerico da primeira linha */
      for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
      {
        // The first row of the used range, not of the sheet, holds the name. Empty and numeric
        // cells are skipped.
        Cell objCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];

        if (objCelula.Value.IsEmpty == true)
        {
          continue;
        }

        if (objCelula.Value.IsNumeric == true)
        {
          continue;
        }

        string sTexto_Produto = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);

        if (sTexto_Produto.Length > 0)
        {
          return sTexto_Produto.ToUpper();
        }
      }

      throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
    }

    /// <summary>
    /// O material da base vem em um texto como "Pés em laca" em alguma celula da planilha; a primeira ocorrencia
    /// vale para todas as descricoes.
    /// </summary>
    private static string Pegar_Base(Worksheet objPlanilha, CellRange objIntervalo)
    {
      for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
      {
        for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
        {
          Match myMatch = myRegex_Base.Match(Pegar_Texto(objPlanilha, iLinha, iColuna));

          if (myMatch.Success == false)
          {
            continue;
          }

          // Example: "Pés são de aço de 4 mm" captures "aço de 4 mm", which becomes "AÇO 4MM" and
          // returns "BASE AÇO 4MM". Matching stops at "/" or ".".
          string sBase = myMatch.Groups["material"].Value.Trim().ToUpper();

          /* Retirando o "DE" antes de numeros e o espaco entre o numero e a unidade (ex.: "4 MM" -> "4MM") */
          sBase = Regex.Replace(sBase, @"\bDE\s+(?=\d)", string.Empty);

          sBase = Regex.Replace(sBase, @"(\d)\s+(MM|CM|M)\b", "$1$2");

          return cntPrefixo_Base + sBase.Trim();
        }
      }

      // With no match the descriptions start directly with "TAMPO".
      return string.Empty;
    }

    /// <summary>
    /// Uma linha so entra quando pelo menos um acabamento tem preco.
    /// </summary>
    private static bool Tem_Preco(Worksheet objPlanilha, int iLinha, List<clsAcabamento> listAcabamentos)
    {
      foreach (clsAcabamento objAcabamento in listAcabamentos)
      {
        if (Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna).HasValue == true)
        {
          return true;
        }
      }

      return false;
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
      // collapse to single spaces.
      return Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
    }

    private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
    {
      Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

      // A price typed as text returns null, so that finish gets no row.
      if (objCelula.Value.IsEmpty == true || objCelula.Value.IsNumeric == false)
      {
        return null;
      }

      return objCelula.Value.NumericValue;
    }

    /// <summary>
    /// Varre toda a celula de medidas, que pode ser uma medida so (ex.: "0,85 X 0,85") ou varias separadas por "/".
    /// </summary>
    private static List<clsMedida> Separar_Medidas(string sTexto)
    {
      List<clsMedida> listMedidas = new List<clsMedida>();

      // "0,85 X 0,85 / 0,90 X 0,90" yields two sizes, 85×85 and 90×90 cm, each priced with the
      // same cells of the row.
      foreach (string sMedida in sTexto.Split('/'))
      {
        clsMedida objMedida = Ler_Medida(sMedida);

        if (objMedida == null)
        {
          continue;
        }

        listMedidas.Add(objMedida);
      }

      return listMedidas;
    }

    private static clsMedida Ler_Medida(string sTexto)
    {
      MatchCollection listNumeros = myRegex_Numero.Matches(sTexto);

      // A segment with fewer than two numbers, such as a note without sizes, is dropped. If none
      // remains, the row adds nothing.
      if (listNumeros.Count < 2)
      {
        return null;
      }

      clsMedida objMedida = new clsMedida();

      objMedida.Largura = Converter_Metro_Centimetro(listNumeros[0].Value);

      objMedida.Profundidade = Converter_Metro_Centimetro(listNumeros[1].Value);

      // This is the index of the number after which the complement starts: 1 for width and depth,
      // or 2 when a height is given.
      int iUltimo_Numero_Medida = 1;

      // A third number is the height in metres. Any further numbers stay in the complement.
      if (listNumeros.Count > 2)
      {
        objMedida.Altura = Converter_Metro_Centimetro(listNumeros[2].Value);

        iUltimo_Numero_Medida = 2;
      }
      else
      {
        /* Sem altura informada, assumindo a altura padrao */
        objMedida.Altura = cntAltura_Padrao;
      }

      /* O que vem depois do ultimo numero da medida entra como complemento da descricao */
      Match myMatch_Numero = listNumeros[iUltimo_Numero_Medida];

      string sComplemento = sTexto.Substring(myMatch_Numero.Index + myMatch_Numero.Length);

      objMedida.Complemento = Limpar_Complemento(sComplemento);

      return objMedida;
    }

    private static string Limpar_Complemento(string sTexto)
    {
      // Only a unit right at the start is removed. The word boundary keeps a word such as "mesa"
      // intact.
      string sComplemento = Regex.Replace(sTexto, @"^\s*(mm|cm|m)\b\.?", " ", RegexOptions.IgnoreCase);

      sComplemento = Regex.Replace(sComplemento, @"\s+", " ").Trim().Trim(' ', '-', '.', ',', ';', '(', ')');

      return sComplemento.ToUpper();
    }

    private static string Montar_Descricao(string sBase, string sRotulo, string sComplemento)
    {
      // Example: "BASE LACA", label "Carvalho" and complement "VIDRO" give "BASE LACA, TAMPO
      // CARVALHO / VIDRO".
      string sDescricao = sBase.Length > 0 ? sBase + ", " : string.Empty;

      sDescricao = sDescricao + cntPrefixo_Tampo + sRotulo;

      if (string.IsNullOrEmpty(sComplemento) == false)
      {
        sDescricao = sDescricao + " / " + sComplemento;
      }

      return Regex.Replace(sDescricao, @"\s+", " ").Trim().ToUpper();
    }

    private static double? Converter_Metro_Centimetro(string sValor)
    {
      // The comma becomes a dot before parsing with invariant culture: "0,85" gives 85 cm and
      // "1,2" gives 120.
      if (double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out double dbValor) == false)
      {
        return null;
      }

      /* Planilha em metros (0.85); convertendo para centimetros */
      return Math.Round(dbValor * 100);
    }

    private static string Normalizar(string sTexto)
    {
      if (string.IsNullOrEmpty(sTexto) == true)
      {
        return string.Empty;
      }

      // Accented letters split into a base letter plus a mark, and the mark is dropped: "Fábrica"
      // becomes "FABRICA".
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
