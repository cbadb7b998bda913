using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Text;

namespace CALTARIX.Funcoes
{
  /// <summary>
  /// Funções para facilitar processamento de lotes em SQL.
  /// </summary>
  /// <remarks>
  /// Essa classe possui funcionalidades parecidas com parte de <see cref="CALTARIX.Data.ExtDbConnection" />, porém separadas aqui
  /// para que estejam disponíveis para o uso fora de aplicações de banco de dados (se houver necessidade).
  /// </remarks>
  public static class Lotes_SQL
  {

    /// <summary>
    /// Matches GO alone on a line in any case, with an optional repeat count and trailing --
    /// comment. "GO 10 -- x" matches, while "GOTO" does not.
    /// </summary>
    private static readonly Regex myLinha_GO = new Regex(@"^\s*GO(?:\s+(\d+))?\s*(?:--.*)?$", RegexOptions.Compiled | RegexOptions.IgnoreCase);

    #region Subclasses

    /// <summary>
    /// Texto joins lines with CRLF whatever the script's original line endings were.
    /// </summary>
    public class Lote
    {

      public string Texto { get; private set; }
      /// <summary>
      /// O número da primeira linha do lote, começando na linha 1.
      /// </summary>
      public int Linha_Inicial { get; private set; }
      public int Repeticoes { get; private set; }

      public Lote(string sTexto, int iLinha_Inicial, int iRepeticoes)
      {
        Texto = sTexto;
        Linha_Inicial = iLinha_Inicial;
        Repeticoes = iRepeticoes;
      }

    }

    #endregion
    #region Constantes privadas

    private enum eEstado_Leitura
    {
      /// <summary>
      /// Valor inicial, lendo código.
      /// </summary>
      Codigo,
      /// <summary>
      /// Um texto colocado entre aspas simples.
      /// </summary>
      Texto,
      /// <summary>
      /// Um nome de identificador colocado entre aspas duplas.
      /// </summary>
      Texto_Aspas_Duplas,
      /// <summary>
      /// A name inside [ ]; "]]" inside it is an escaped bracket.
      /// </summary>
      Identificador,
      /// <summary>
      /// Comentários colocados dentro de /* ... */.
      /// </summary>
      Comentario_Bloco
    }

    #endregion
    #region Funções

    /// <summary>
    /// Separa o comando em mais de um lote, separados por <c>GO</c>.
    /// </summary>
    /// <param name="sScript">A seqüência de comandos SQL completa.</param>
    /// <returns>
    /// Uma lista com os lotes de comandos, incluindo os números das primeiras linhas de todos eles. Qualquer <c>GO</c> que venha
    /// depois de um comentário de linha é tratado corretamente, bem como <c>GO</c>s que venham no meio de um comentário de bloco.
    /// </returns>
    /// <remarks>
    /// A função trata informação sobre "estado", de forma que, por exemplo, os <c>GO</c>s dentro de literais como
    /// 
    /// <code>SELECT * FROM TABELA WHERE TEXTO = 'CORTINA GOTICA'</code>
    /// é tratada corretamente.
    /// 
    /// Quanto à remoção do <c>GO</c> em si, a função remove os <c>GO</c>s no ínicio da linha (talvez com um comentário de linha depois),
    /// e que possam vêr sucedidos de um número inteiro de repetições (que suporta eliminar esse GO do lote atual e indicar em
    /// quantos lotes seguidos ele deve ser executado). Ou seja, por exemplo, o texto 
    /// <code>EXECUTE USP_ATUALIZAR_ESTOQUE
    /// GO 10</code>
    /// será separado em um lote (de dois comandos) que será repetido 10 vezes.
    /// </remarks>
    public static List<Lote> Separar(string sScript)
    {
      // Reading state carries across lines, so strings and block comments may span several lines.
      var myLotes = new List<Lote>();

      // All line endings are unified so that Linha_Inicial counts lines the same way. A null
      // script yields one empty batch.
      string[] saLinhas = (sScript ?? string.Empty).Replace("\r\n", "\n").Replace("\r", "\n").Split('\n');
      var myEstado = eEstado_Leitura.Codigo;
      int iContagem_Bloco = 0; // Representa se um bloco /* */ estaria aberto.
      var mySB = new StringBuilder();
      int iLinha_Inicial = 1; // Armazena a linha começando em 1.

      for (int iLinha = 0; iLinha < saLinhas.Length; iLinha++)
      {
        var sLinha = saLinhas[iLinha];

        // GO is recognised only in code state. A GO line inside an open string or block comment
        // stays in the batch.
        if (myEstado == eEstado_Leitura.Codigo)
        {
          // GOs são tratados especialmente apenas no estado de leitura de código.
          var Match_GO = myLinha_GO.Match(sLinha);
          if (Match_GO.Success)
          {
            int iRepeticoes = 1; // Como vai escrever repetido

            // A count of 0 is raised to 1. Digits beyond int range make Convert.ToInt32 throw
            // OverflowException.
            if (Match_GO.Groups[1].Success) // Se teve o número de repetições declarado explicitamente colocado em uma regra do regex à parte
              iRepeticoes = Math.Max(1, Convert.ToInt32(Match_GO.Groups[1].Value));

            // Empty batches are kept, so two consecutive GO lines produce a Lote with empty text.
            myLotes.Add(new Lote(mySB.ToString(), iLinha_Inicial, iRepeticoes));
            mySB.Clear();

            iLinha_Inicial = iLinha + 2; // O próximo lote começa na próxima linha!
            continue;
          }
        }

        // Como é lido um "token" de cada vez, vai colocando-se "\r\n" entre duas linhas se já tinha algo lá
        if (mySB.Length > 0)
          mySB.Append("\r\n");

        // The GO line itself never reaches the batch text.
        mySB.Append(sLinha);

        // Máquina de estados simples
        for (int i = 0; i < sLinha.Length; i++) // Usa for para poder aumentar o índice em um...
        {
          char c = sLinha[i];
          // '\0' at the end of the line stops a two-character token from being read across a line
          // break.
          char cProximo = (i + 1 < sLinha.Length) ? sLinha[i + 1] : '\0';

          switch (myEstado)
          {
            case eEstado_Leitura.Codigo:
              if (c == '-' && cProximo == '-')
                // O resto da linha é comentário, pula para a próxima
                i = sLinha.Length;
              else if (c == '/' && cProximo == '*')
              {
                myEstado = eEstado_Leitura.Comentario_Bloco;
                iContagem_Bloco = 1;
                i++;
              }
              else if (c == '\'')
                myEstado = eEstado_Leitura.Texto;
              else if (c == '"')
                myEstado = eEstado_Leitura.Texto_Aspas_Duplas;
              else if (c == '[')
                myEstado = eEstado_Leitura.Identificador;

              break;

            case eEstado_Leitura.Texto:
              if (c == '\'') // Pode ser fim da string, ou apóstrofe sozinho no meio
              {
                // A doubled quote is an escaped quote inside the text; both characters are
                // skipped.
                if (cProximo == '\'')
                  i++;
                else
                  myEstado = eEstado_Leitura.Codigo;
              }
              break;

            case eEstado_Leitura.Texto_Aspas_Duplas:
              if (c == '"') // Pode ser fim da string, ou aspas duplas sozinha no meio
              {
                if (cProximo == '"')
                  i++;
                else
                  myEstado = eEstado_Leitura.Codigo;
              }
              break;

            case eEstado_Leitura.Identificador:
              if (c == ']') // Pode ser fim do identificador, ou um colchete sozinho
              {
                if (cProximo == ']')
                  i++;
                else
                  myEstado = eEstado_Leitura.Codigo;
              }
              break;

            // Comentário de bloco com a contagem do número de blocos abertos (o SQL Server trata aninhamento desses comentários)
            case eEstado_Leitura.Comentario_Bloco:
              // Nested opens are counted; only the close that brings the count back to 0 returns
              // to code state.
              if (c == '/' && cProximo == '*')
              {
                iContagem_Bloco++;
                i++;
              }
              else if (c == '*' && cProximo == '/')
              {
                iContagem_Bloco--;
                i++;
                if (iContagem_Bloco == 0)
                  myEstado = eEstado_Leitura.Codigo;
              }

              break;
          }
        }
      }

      // Inclui o último lote
      myLotes.Add(new Lote(mySB.ToString(), iLinha_Inicial, 1));

      // The last batch is always added with 1 repetition, so a script ending in GO returns an
      // empty final Lote.
      return myLotes;

    }

    #endregion

  }
}
