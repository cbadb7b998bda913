/*
 * Turns the bed and headboard price sheet into destination rows, one for each priced mattress
 * size. Processar finds the sheet and splits the title in the first used row into a name and a
 * variant. It then takes the first row whose cells name at least two mattress sizes as the header.
 * Each later row with a number in any size column becomes rows, labelled by the first text to the
 * left of the size columns. Montar_Descricao maps that label to a product type and description.
 * Unknown labels, a missing title or header, and a sheet with no prices all raise exceptions.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_051 {
  /// <summary>
  /// Lê da planilha PreçosFabrica a tabela de camas e cabeceiras: título com o nome do produto na primeira linha,
  /// cabeçalho com os tamanhos de colchão e, abaixo dele, uma linha por produto com o rótulo à esquerda dos preços.
  /// </summary>
  public class clsEsquema_C000966_051 : IEsquema {
    public const string cntCodigo = "000966_051";
    private const string cntPlanilha_Origem = "PreçosFabrica";
    private const string cntRotulo_Colchao = "COLCH";
    private const string cntTipo_Cama = "CAMA";
    private const string cntTipo_Cabeceira = "CABECEIRA";
    private const string cntLinha_Produto = "QUARTOS";
    private const string cntUnidade = "UN";

    /// <summary>
    /// There are two forms. `CAMAS E CABECEIRAS "Vixen Lux" - Laqueada` gives the name "Vixen Lux"
    /// and the variant " - Laqueada". `CAMAS ESPECIAIS Alfa` gives the name "Alfa" with an empty
    /// variant.
    /// </summary>
    private static readonly Regex myRegex_Titulo = new Regex(
      @"^CAMAS\s+(?:E\s+CABECEIRAS|ESPECIAIS)\s+(?:""(?<nome>[^""]+)""(?<variante>.*)|(?<nome>\S.*))$",
      RegexOptions.IgnoreCase);
    /// <summary>
    /// This is applied to normalized, upper-case labels. For example, "CAMA ESTRUTURA MADEIRA"
    /// gives "MADEIRA".
    /// </summary>
    private static readonly Regex myRegex_Estrutura = new Regex(@"ESTRUTURA\s+(?<estrutura>.+)$");
    /// <summary>
    /// Within one header cell, the first size in this order that appears as a whole word wins.
    /// </summary>
    private static readonly string[] myTamanhos = { "SOLTEIRO", "CASAL", "QUEEN", "KING" };
    /// <summary>
    /// A name that starts with one of these words and a space is split. The rest of the name
    /// becomes part of the variant.
    /// </summary>
    private static readonly string[] myFamilias = { "VIXEN" };

    public string Codigo { get { return cntCodigo; } }

    public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto) {
      List<clsLinha_Destino> lstRetorno = new List<clsLinha_Destino>();

      Worksheet objPlanilha = Pegar_Planilha(objOrigem);
      CellRange objIntervalo = objPlanilha.GetUsedRange();

      clsTitulo objTitulo = Pegar_Titulo(objPlanilha, objIntervalo);
      clsCabecalho objCabecalho = Pegar_Cabecalho(objPlanilha, objIntervalo);

      // Rows with no number in any size column, such as blanks, notes or subtitles, are skipped
      // before the label lookup. So only priced rows need a label.
      for (int i = objCabecalho.Linha + 1; i <= objIntervalo.BottomRowIndex; i++) {
        bool bTem_Preco = false;
        foreach (clsTamanho objTamanho in objCabecalho.Tamanhos) {
          if (Pegar_Numero(objPlanilha, i, objTamanho.Coluna).HasValue) bTem_Preco = true;
        }
        if (!bTem_Preco) continue;

        string sRotulo = Pegar_Rotulo(objPlanilha, objIntervalo, objCabecalho, i);

        foreach (clsTamanho objTamanho in objCabecalho.Tamanhos) {
          double? dCusto = Pegar_Numero(objPlanilha, i, objTamanho.Coluna);
          if (!dCusto.HasValue) continue;

          clsLinha_Destino objLinha = new clsLinha_Destino();
          objLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
          objLinha.Fornecedor = objContexto.Nome_Fornecedor;
          objLinha.Nome_Produto = objTitulo.Nome;
          objLinha.Referencia_Fornecedor = objTitulo.Nome;
          objLinha.Linha_Produto = cntLinha_Produto;
          objLinha.Unidade = cntUnidade;
          objLinha.Custo = dCusto;
          Montar_Descricao(objLinha, sRotulo, objTitulo.Variante, objTamanho.Nome, i);
          lstRetorno.Add(objLinha);
        }
      }

      if (lstRetorno.Count == 0) throw new Exception("Nenhum preço foi encontrado abaixo do cabeçalho dos colchões.");
      return lstRetorno;
    }

    /// <summary>Localiza a planilha com o nome "PreçosFabrica" e, se o nome variar, a primeira que apareça com isso.</summary>
    private static Worksheet Pegar_Planilha(IWorkbook objOrigem) {
      foreach (Worksheet objPlanilha in objOrigem.Worksheets) {
        if (String.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase)) return objPlanilha;
      }

      foreach (Worksheet objPlanilha in objOrigem.Worksheets) {
        if (Normalizar(objPlanilha.Name).Contains("FABRICA")) return objPlanilha;
      }

      throw new Exception("A planilha \"" + cntPlanilha_Origem + "\" não foi encontrada no arquivo de origem.");
    }

    /// <summary>O título é a primeira célula com texto da primeira linha usada, no formato "CAMAS E CABECEIRAS \"NOME\" VARIANTE" ou "CAMAS ESPECIAIS NOME".</summary>
    private static clsTitulo Pegar_Titulo(Worksheet objPlanilha, CellRange objIntervalo) {
      for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++) {
        string sTitulo = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);
        // Uses the first non-empty text cell. If that cell does not match the format, an exception
        // is raised and no later cell is tried.
        if (sTitulo.Length == 0) continue;

        Match objMatch = myRegex_Titulo.Match(sTitulo);
        if (!objMatch.Success) throw new Exception("O título \"" + sTitulo + "\" não segue o formato CAMAS E CABECEIRAS \"NOME\" esperado pelo esquema " + cntCodigo + ".");

        string sNome = Regex.Replace(objMatch.Groups["nome"].Value, @"\s+", " ").Trim().ToUpper();
        string sVariante = string.Empty;

        // For example, "VIXEN LUX" becomes the name "VIXEN" with the variant "LUX". A name of just
        // "VIXEN" stays whole.
        foreach (string sFamilia in myFamilias) {
          if (sNome.StartsWith(sFamilia + " ")) {
            sVariante = sNome.Substring(sFamilia.Length + 1);
            sNome = sFamilia;
            break;
          }
        }

        // Strips leading and trailing spaces and hyphens, so " - Laqueada" becomes "LAQUEADA".
        string sVarianteEntrePar = Regex.Replace(objMatch.Groups["variante"].Value, @"^[\s\-]+|[\s\-]+$", "");
        sVarianteEntrePar = Regex.Replace(sVarianteEntrePar, @"\s+", " ").ToUpper();

        List<string> lstVariantes = new List<string>();
        if (sVariante.Length > 0) lstVariantes.Add(sVariante);
        if (sVarianteEntrePar.Length > 0) lstVariantes.Add(sVarianteEntrePar);

        // The two parts are joined, so the example above gives the variant "LUX, LAQUEADA".
        return new clsTitulo { Nome = sNome, Variante = String.Join(", ", lstVariantes) };
      }

      throw new Exception("O título com o nome do produto não foi encontrado na primeira linha da planilha de origem.");
    }

    /// <summary>Precisa ter o rótulo "COLCH..." e pelo menos dois tamanhos em colunas diferentes.</summary>
    private static clsCabecalho Pegar_Cabecalho(Worksheet objPlanilha, CellRange objIntervalo) {
      for (int i = objIntervalo.TopRowIndex; i <= objIntervalo.BottomRowIndex; i++) {
        clsCabecalho objCabecalho = new clsCabecalho();
        objCabecalho.Linha = i;

        // A cell counts only if its normalized text contains "COLCH" and one size as a whole word.
        // For example, "Colchão Casal" becomes "COLCHAO CASAL". Each cell adds at most one size.
        for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++) {
          string sCelula = Normalizar(Pegar_Texto(objPlanilha, i, iColuna));
          if (!sCelula.Contains(cntRotulo_Colchao)) continue;

          foreach (string sTamanho in myTamanhos) {
            if (!Regex.IsMatch(sCelula, @"\b" + sTamanho + @"\b")) continue;

            objCabecalho.Tamanhos.Add(new clsTamanho { Coluna = iColuna, Nome = sTamanho });
            break;
          }
        }

        // Rows with fewer than two size cells are passed over. Sizes are stored in column order.
        if (objCabecalho.Tamanhos.Count >= 2) return objCabecalho;
      }

      throw new Exception("O cabeçalho dos colchões (SOLTEIRO / CASAL / QUEEN / KING) não foi encontrado na planilha de origem.");
    }

    /// <summary>O rótulo é o primeiro texto da linha à esquerda da coluna do primeiro tamanho.</summary>
    private static string Pegar_Rotulo(Worksheet objPlanilha, CellRange objIntervalo, clsCabecalho objCabecalho, int iLinha) {
      // The first size holds the leftmost size column, because sizes were added from left to
      // right.
      int iColuna_Inicio = objCabecalho.Tamanhos[0].Coluna;

      for (int iColuna = objIntervalo.LeftColumnIndex; iColuna < iColuna_Inicio; iColuna++) {
        string sTexto = Pegar_Texto(objPlanilha, iLinha, iColuna);
        if (sTexto.Length > 0) return sTexto;
      }

      throw new Exception("A linha " + (iLinha + 1).ToString() + " da origem tem preço mas não tem rótulo à esquerda.");
    }

    private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna) {
      Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
      // Only text-typed cells count, so numeric cells read as empty here and are skipped in title
      // and label searches.
      if (objCelula.Value.IsEmpty || !objCelula.Value.IsText) return string.Empty;

      return Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
    }

    private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna) {
      Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
      if (objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric) return null;

      return objCelula.Value.NumericValue;
    }

    private static void Montar_Descricao(clsLinha_Destino objLinha, string sRotulo, string sVariante, string sTamanho, int iLinha) {
      // Normalization lets "Cabeceira" and "CABECEIRA" match, but it also removes accents from the
      // structure text copied into the description.
      string sRotulo_Normalizado = Regex.Replace(Normalizar(sRotulo), @"\s+", " ").Trim();
      string sComplemento = sVariante.Length > 0 ? sVariante + ", " : string.Empty;

      // Tested first. For example, a "Cabeceira" row with variant "LUX" and size QUEEN gives "FIXA
      // PAREDE, LUX, P/ CAMA QUEEN".
      if (sRotulo_Normalizado.StartsWith(cntTipo_Cabeceira)) {
        objLinha.Tipo_Produto = cntTipo_Cabeceira;
        objLinha.Descricao_Acabamento = "FIXA PAREDE, " + sComplemento + "P/ CAMA " + sTamanho;
        return;
      }

      Match objMatch = myRegex_Estrutura.Match(sRotulo_Normalizado);
      // For example, "CAMA ESTRUTURA MADEIRA" with no variant and size CASAL gives "ESTR MADEIRA,
      // CASAL". "CAMA COMPLETA" has no ESTRUTURA, so it falls through to the exact check below.
      if (sRotulo_Normalizado.StartsWith(cntTipo_Cama) && objMatch.Success) {
        objLinha.Tipo_Produto = cntTipo_Cama;
        objLinha.Descricao_Acabamento = "ESTR " + objMatch.Groups["estrutura"].Value.Trim() + ", " + sComplemento + sTamanho;
        return;
      }

      if (sRotulo_Normalizado == "CAMA COMPLETA") {
        objLinha.Tipo_Produto = cntTipo_Cama;
        objLinha.Descricao_Acabamento = "COMPLETA, " + sComplemento + sTamanho;
        return;
      }

      throw new Exception("O rótulo \"" + sRotulo + "\" da linha " + (iLinha + 1).ToString() + " da origem não é conhecido pelo esquema " + cntCodigo + ".");
    }

    private static string Normalizar(string sTexto) {
      if (string.IsNullOrEmpty(sTexto)) return string.Empty;

      // Splits accented letters and drops the combining marks, so "Colchão" becomes "COLCHAO".
      string sNormalizado = sTexto.Normalize(NormalizationForm.FormD);
      StringBuilder objRetorno = new StringBuilder();

      foreach (char cChar in sNormalizado) {
        if (CharUnicodeInfo.GetUnicodeCategory(cChar) != UnicodeCategory.NonSpacingMark) objRetorno.Append(cChar);
      }

      return objRetorno.ToString().Normalize(NormalizationForm.FormC).ToUpper();
    }

    private class clsTitulo {
      public string Nome { get; set; }
      public string Variante { get; set; }
    }

    /// <summary>
    /// Holds the header row index and the size columns in left-to-right order.
    /// </summary>
    private class clsCabecalho {
      public clsCabecalho() { Tamanhos = new List<clsTamanho>(); }

      public int Linha { get; set; }
      public List<clsTamanho> Tamanhos { get; private set; }
    }

    private class clsTamanho {
      public int Coluna { get; set; }
      public string Nome { get; set; }
    }
  }
}
