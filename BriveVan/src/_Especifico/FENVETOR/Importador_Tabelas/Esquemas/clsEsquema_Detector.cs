using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas {

  /// <summary>
  /// Reconhece o esquema de uma fonte importada pelo conteudo das primeiras
  /// linhas. Nao depende do layout - so do texto que aparece nas planilhas.
  /// </summary>
  public static class clsEsquema_Detector {

    /// <summary>
    /// Quantas linhas do topo de cada worksheet entram na analise.
    /// </summary>
    private const int cntLinhas_Analisadas = 12;

    /// <summary>
    /// Palavras menores ficam de fora - sao ruido ("DE", "DA", "EM").
    /// </summary>
    private const int cntTamanho_Minimo = 3;

    /// <summary>
    /// Acima disso a palavra aparece em varios nomes de padrao e deixa de
    /// diferenciar - "LTDA".
    /// </summary>
    private const int cntMaximo_Padroes_Por_Palavra = 5;

    /// <summary>
    /// The pattern name is the only field used for matching. It must exist in the table, or the
    /// DataRow indexer throws.
    /// </summary>
    private const string cntCampo_Nome = "fenvetor_iptbp_nome";

    /// <summary>
    /// Devolve o registro do padrao que casa com a planilha, ou null quando nao
    /// ha casamento inequivoco. Quando o melhor candidato empata com outro em todos
    /// os criterios, a planilha nao identifica o fornecedor e volta null.
    /// </summary>
    public static DataRow Detectar(IWorkbook objOrigem, DataTable objPadroes) {
      // Null or empty inputs give null instead of throwing.
      if (objOrigem == null || objPadroes == null || objPadroes.Rows.Count == 0) {
        return null;
      }

      string sTexto = Pegar_Texto_Origem(objOrigem);
      // A workbook with no text cells in its top rows cannot be identified.
      if (sTexto.Length == 0) {
        return null;
      }

      clsCandidato objMelhor = null;
      bool bEmpatados = false;
      // Patterns whose every word is shared by more than five names are already dropped here and
      // never scored.
      List<clsPalavras_Padrao> listPadroes = Pegar_Palavras_Padroes(objPadroes);

      foreach (clsPalavras_Padrao objPadrao in listPadroes) {
        clsCandidato objCandidato = Avaliar(sTexto, objPadrao);
        if (objCandidato == null) {
          continue;
        }

        // The first scored candidate always becomes the best one.
        int iComparacao = objMelhor == null ? 1 : objCandidato.Comparar(objMelhor);
        if (iComparacao > 0) {
          objMelhor = objCandidato;
          // A strictly better candidate clears an earlier tie. Only a tie at the very top blocks
          // the result: if A ties B and then C beats both, C is returned.
          bEmpatados = false;
        } else if (iComparacao == 0) {
          //Empate com o melhor ate aqui - nenhum dos dois vence
          bEmpatados = true;
        }
      }

      if (!bEmpatados && objMelhor != null) {
        return objMelhor.Padrao;
      }

      return null;
    }

    /// <summary>
    /// Mede o quanto a planilha bate com um padrao - quantas palavras distintivas
    /// ela tem, e onde a ultima delas aparece. Devolve null quando alguma palavra
    /// distintiva nao aparece.
    /// </summary>
    private static clsCandidato Avaliar(string sTexto, clsPalavras_Padrao objPadrao) {
      int iAcertos = 0;
      int iAlcance = 0;

      // Identificam always has at least one word here, because of the filter in
      // Pegar_Palavras_Padroes.
      foreach (string sPalavra in objPadrao.Identificam) {
        int iPosicao = Posicao(sTexto, sPalavra);
        if (iPosicao < 0) {
          continue;
        }

        iAcertos++;
        // Alcance is the character offset of the latest distinctive word in the concatenated text.
        // A smaller value means the words sit nearer the start.
        if (iPosicao > iAlcance) {
          iAlcance = iPosicao;
        }
      }

      //Se alguma palavra que identifica nao bate, nao e esse fornecedor
      if (iAcertos < objPadrao.Identificam.Count) {
        return null;
      }

      //O nome cadastrado por inteiro na planilha - nao e exigido, mas
      //desempata contra um cadastro que bate so em parte do proprio nome.
      bool bInteiro = true;
      // Todas also holds the common words, such as "LTDA", so a full-name match requires those
      // too.
      foreach (string sPalavra in objPadrao.Todas) {
        if (Posicao(sTexto, sPalavra) < 0) {
          bInteiro = false;
          break;
        }
      }

      return new clsCandidato { Padrao = objPadrao.Padrao, Nome_Inteiro = bInteiro, Acertos = iAcertos, Alcance = iAlcance };
    }

    /// <summary>
    /// Monta o texto das primeiras linhas de cada worksheet, normalizado e com um
    /// espaco em cada ponta, para a busca por palavra isolada.
    /// </summary>
    private static string Pegar_Texto_Origem(IWorkbook objOrigem) {
      StringBuilder objTexto = new StringBuilder();

      foreach (Worksheet objPlanilha in objOrigem.Worksheets) {
        CellRange objArea = objPlanilha.GetUsedRange();
        if (objArea == null) {
          continue;
        }

        // The window is 12 rows from the top of the used range, not from row 0. It is clamped for
        // sheets with fewer rows.
        int iUltimaLinha = objArea.TopRowIndex + cntLinhas_Analisadas - 1;
        if (iUltimaLinha > objArea.BottomRowIndex) {
          iUltimaLinha = objArea.BottomRowIndex;
        }

        for (int iLinha = objArea.TopRowIndex; iLinha <= iUltimaLinha; iLinha++) {
          for (int iColuna = objArea.LeftColumnIndex; iColuna <= objArea.RightColumnIndex; iColuna++) {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

            //So celulas de texto, lidas como aparecem na tela
            if (objCelula.Value.IsText) {
              objTexto.Append(' ').Append(objCelula.DisplayText);
            }
          }
        }
      }

      string sNormalizado = Normalizar(objTexto.ToString());
      // The padding spaces let the first and last words pass the boundary check in Posicao.
      return sNormalizado.Length == 0 ? string.Empty : " " + sNormalizado + " ";
    }

    /// <summary>
    /// Quebra o nome de cada padrao em palavras uteis. As palavras que aparecem em
    /// mais de cinco nomes de padrao nao identificam ninguem - "LTDA".
    /// </summary>
    private static List<clsPalavras_Padrao> Pegar_Palavras_Padroes(DataTable objPadroes) {
      List<clsPalavras_Padrao> listPadroes = new List<clsPalavras_Padrao>();
      Dictionary<string, int> dctFrequencia = new Dictionary<string, int>();

      foreach (DataRow objRegistro in objPadroes.Rows) {
        clsPalavras_Padrao objPadrao = new clsPalavras_Padrao();
        objPadrao.Padrao = objRegistro;
        // A DBNull name gives no words, so that pattern is dropped as non-distinctive.
        objPadrao.Todas = Separar_Palavras(Normalizar(objRegistro[cntCampo_Nome].ToString()));
        listPadroes.Add(objPadrao);

        // Todas has no repeats, so the count is how many names contain the word, not how often it
        // occurs.
        foreach (string sPalavra in objPadrao.Todas) {
          if (dctFrequencia.ContainsKey(sPalavra)) {
            dctFrequencia[sPalavra]++;
          } else {
            dctFrequencia.Add(sPalavra, 1);
          }
        }
      }

      List<clsPalavras_Padrao> listComassegura = new List<clsPalavras_Padrao>();

      foreach (clsPalavras_Padrao objPadrao in listPadroes) {
        foreach (string sPalavra in objPadrao.Todas) {
          // A word found in exactly five names still identifies. A word in six or more does not.
          if (dctFrequencia[sPalavra] <= cntMaximo_Padroes_Por_Palavra) {
            objPadrao.Identificam.Add(sPalavra);
          }
        }

        //Nome cujas palavras todas aparecem em outros nomes nao distingue ninguem -
        //nao entra na busca
        if (objPadrao.Identificam.Count > 0) {
          listComassegura.Add(objPadrao);
        }
      }

      return listComassegura;
    }

    private static List<string> Separar_Palavras(string sTexto) {
      List<string> listPalavras = new List<string>();

      foreach (string sPalavra in sTexto.Split(new char[] { ' ' })) {
        // Words shorter than three characters are dropped. This includes two-digit numbers such as
        // "14".
        if (sPalavra.Length >= cntTamanho_Minimo && !listPalavras.Contains(sPalavra)) {
          listPalavras.Add(sPalavra);
        }
      }

      return listPalavras;
    }

    /// <summary>
    /// Onde a palavra aparece como palavra isolada no texto, exigindo fronteira nos
    /// dois lados - "ECOLCHAO" nao casa "ECO". -1 quando nao aparece.
    /// Aceita tambem a palavra com um S no fim.
    /// </summary>
    private static int Posicao(string sTexto, string sPalavra) {
      int iPosicao = sTexto.IndexOf(" " + sPalavra + " ", StringComparison.Ordinal);
      // "MESA" also matches "MESAS". The earlier of the two positions is used.
      int iPlural = sTexto.IndexOf(" " + sPalavra + "S ", StringComparison.Ordinal);

      if (iPosicao < 0) {
        return iPlural;
      }
      if (iPlural < 0) {
        return iPosicao;
      }
      return Math.Min(iPosicao, iPlural);
    }

    /// <summary>
    /// Tira acento, passa para maiusculo e troca toda pontuacao e simbolo por espaco.
    /// Assim "14,P" vira "14 P" e "CAC-APP" vira "CAC APP". Letra e numero passam inteiros.
    /// Decompoe o caractere antes de tirar o acento - "Ç" vira "C".
    /// </summary>
    private static string Normalizar(string sTexto) {
      if (string.IsNullOrEmpty(sTexto)) {
        return string.Empty;
      }

      // FormD splits an accented letter into its base letter plus a combining mark, and the mark
      // is then dropped.
      string sDecomposto = sTexto.Normalize(NormalizationForm.FormD);
      StringBuilder objSemAcento = new StringBuilder();

      foreach (char cCaractere in sDecomposto) {
        if (System.Globalization.CharUnicodeInfo.GetUnicodeCategory(cCaractere) != System.Globalization.UnicodeCategory.NonSpacingMark) {
          objSemAcento.Append(cCaractere);
        }
      }

      string sTexto2 = objSemAcento.ToString().Normalize(NormalizationForm.FormC).ToUpper();
      // Any character outside A-Z and 0-9 becomes a space, including letters that had no
      // decomposition. Runs collapse into one space, so splitting on ' ' yields no empty words.
      return Regex.Replace(sTexto2, "[^A-Z0-9]+", " ").Trim();
    }

    /// <summary>
    /// Um padrao de fenvetor_iptbp, com as palavras do nome ja prontas para a busca.
    /// </summary>
    private class clsPalavras_Padrao {
      public clsPalavras_Padrao() {
        Identificam = new List<string>();
      }

      public DataRow Padrao { get; set; }

      //Todas as palavras uteis do nome do fornecedor
      public List<string> Todas { get; set; }

      //Palavras do nome que aparecem em poucos padroes e separam um
      //fornecedor do outro
      public List<string> Identificam { get; private set; }

    }

    /// <summary>
    /// Resultado de bater uma planilha contra um padrao. Compara primeiro se o nome
    /// inteiro bateu, depois quantas palavras distintivas bateram e por fim onde a
    /// ultima delas aparece - vence a que fica mais perto do topo.
    /// </summary>
    private class clsCandidato {
      public DataRow Padrao { get; set; }

      public bool Nome_Inteiro { get; set; }

      public int Acertos { get; set; }

      public int Alcance { get; set; }

      /// <summary>
      /// Maior que zero quando este candidato e melhor que o outro.
      /// </summary>
      public int Comparar(clsCandidato objOutro) {
        //Bater o nome cadastrado por inteiro na planilha vale mais que bater
        //so as palavras distintivas
        if (Nome_Inteiro != objOutro.Nome_Inteiro) {
          // Full-name match is compared first, then the number of hits, then the position.
          return Nome_Inteiro ? 1 : -1;
        }

        if (Acertos != objOutro.Acertos) {
          return Acertos.CompareTo(objOutro.Acertos);
        }

        // The operands are reversed so that the smaller Alcance compares as greater.
        return objOutro.Alcance.CompareTo(Alcance);
      }
    }
  }
}
