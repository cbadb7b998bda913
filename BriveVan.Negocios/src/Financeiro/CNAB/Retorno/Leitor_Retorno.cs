using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace BriveVan.Negocios.Financeiro.CNAB.Retorno
{
  /// <summary>
  /// Leitor do arquivo de retorno de cobrança do CNAB, lado do cedente.
  /// 
  /// Roteia pelo leiaute 240 ou 400 que o arquivo declara, depois pelo
  /// código do banco. O 400 do banco 077 fica em Leitor_Retorno_Inter_400.
  /// </summary>
  public static class Leitor_Retorno
  {
    /// <summary>
    /// Codificação do retorno (Windows-1252).
    /// </summary>
    private static readonly Encoding myEncoding = Encoding.GetEncoding(1252);

    /// <summary>
    /// Detecta o arquivo pelo conteúdo e devolve com as linhas lidas.
    /// Sempre devolve alguma coisa: retorno irreconhecível vem com aviso, não
    /// exceção.
    /// </summary>
    public static Arquivo_Retorno Ler(byte[] bConteudo)
    {
      /// Remove só os nulos do fim antes de calcular o hash.
      Arquivo_Retorno objArquivo = new Arquivo_Retorno();
      // The hash and all parsing below use the content without the trailing nulls, so copies that
      // differ only in that padding get the same hash.
      objArquivo.Conteudo = Arquivo_CNAB.Remover_Nulos_Fim(bConteudo);
      using (SHA256 objSha = SHA256.Create())
      {
        objArquivo.Hash = objSha.ComputeHash(objArquivo.Conteudo);
      }

      // Windows-1252 maps each byte to one character, so string positions equal the layout's byte
      // positions. On .NET Core this code page needs the code pages encoding provider registered
      // before the class is first used.
      List<string> listLinhas = Linhas(myEncoding.GetString(objArquivo.Conteudo));
      if (listLinhas.Count == 0)
      {
        objArquivo.Avisos.Add("O arquivo está vazio.");
        return objArquivo;
      }

      // Only the first line decides the layout and the bank.
      string sPrimeira = listLinhas[0];
      /// Remessa 240 devolvida por engano: código 1 (remessa) na posição 143
      /// do header. A checagem fica antes da do retorno 240.
      if (sPrimeira.Length >= 240 &&
        Trecho(sPrimeira, 4, 4) == "0000" && Trecho(sPrimeira, 8, 1) == "0" &&
        Trecho(sPrimeira, 143, 1) == "1")
      {
        objArquivo.Avisos.Add("O arquivo é uma remessa de cobrança, não um " +
          "retorno. Escolha o arquivo que o banco devolveu.");
      }
      else if (sPrimeira.Length >= 240 && Trecho(sPrimeira, 4, 4) == "0000" && Trecho(sPrimeira, 8, 1) == "0")
      {
        objArquivo.Banco = Trecho(sPrimeira, 1, 3);
        objArquivo.Leiaute = 240;
        Leitor_Retorno_240.Ler(listLinhas, objArquivo);
      }
      else if (sPrimeira.StartsWith("02RETORNO", StringComparison.Ordinal))
      {
        // In the 400 header the bank code sits at positions 77 to 79.
        objArquivo.Banco = Trecho(sPrimeira, 77, 3);
        objArquivo.Leiaute = 400;
        // 077 goes to its own reader before the profile lookup.
        if (objArquivo.Banco == "077")
        {
          Leitor_Retorno_Inter_400.Ler(listLinhas, objArquivo);
        }
        else if (Leitor_Retorno_400.Tem_Leitor(objArquivo.Banco))
        {
          Leitor_Retorno_400.Ler(listLinhas, objArquivo);
        }
        else
        {
          objArquivo.Avisos.Add("O leiaute " + objArquivo.Leiaute + " do banco " +
            objArquivo.Banco + " ainda não pode ser processado nesta tela.");
        }
      }
      else if (sPrimeira.StartsWith("01REMESSA", StringComparison.Ordinal))
      {
        objArquivo.Avisos.Add("O arquivo é uma remessa de cobrança, não um " +
          "retorno. Escolha o arquivo que o banco devolveu.");
      }
      else
      {
        objArquivo.Avisos.Add("O arquivo não é um retorno de cobrança reconhecido " +
          "(nem 240 nem 400).");
      }
      // On the warning paths Banco and Leiaute are not set here and Linhas stays empty.
      return objArquivo;
    }

    /// <summary>
    /// Separa em linhas aceitando CRLF, LF e CR. Linhas em branco do fim são
    /// descartadas; as do meio ficam.
    /// </summary>
    internal static List<string> Linhas(string sTexto)
    {
      // CRLF is replaced first so it isn't counted as two breaks: "a\r\nb" gives two lines, not
      // three.
      List<string> listLinhas = sTexto
        .Replace("\r\n", "\n").Replace('\r', '\n')
        .Split(new[] { '\n' })
        .ToList();
      while (listLinhas.Count > 0 && listLinhas[listLinhas.Count - 1].Trim().Length == 0)
      {
        listLinhas.RemoveAt(listLinhas.Count - 1);
      }
      return listLinhas;
    }

    /// <summary>
    /// Trecho da linha (posição a partir de 1), sem explodir com linha curta.
    /// </summary>
    internal static string Trecho(string sLinha, int iPosicao, int iTamanho)
    {
      // Position is 1-based and must be at least 1. Example: Trecho("ABCDE", 4, 5) gives "DE"; a
      // position past the end gives an empty string.
      int iInicio = iPosicao - 1;
      if (sLinha == null || iInicio >= sLinha.Length)
      {
        return string.Empty;
      }
      return sLinha.Substring(iInicio, Math.Min(iTamanho, sLinha.Length - iInicio));
    }

    internal static decimal Valor(string sLinha, int iPosicao, int iTamanho,
      int iDecimais, string sCampo, List<string> listAvisos)
    {
      string sTexto = Trecho(sLinha, iPosicao, iTamanho);
      // A blank field is 0 with no warning. A field cut short by the line end, or one holding a
      // non-digit, is 0 with a warning.
      if (sTexto.Trim().Length == 0)
      {
        return 0;
      }
      if (sTexto.Length != iTamanho || sTexto.Any(c => c < '0' || c > '9'))
      {
        listAvisos.Add(sCampo + " inválido (\"" + sTexto + "\").");
        return 0;
      }
      // NumberStyles.None admits no sign. Example: "000000000012345" with 2 decimals gives 123.45.
      return decimal.Parse(sTexto, NumberStyles.None, CultureInfo.InvariantCulture)
        / (decimal)Math.Pow(10, iDecimais);
    }

    internal static DateTime? Data(string sLinha, int iPosicao, string sFormato,
      string sCampo, List<string> listAvisos)
    {
      string sTexto = Trecho(sLinha, iPosicao, sFormato.Length);
      // Blank or all-zero dates mean no date and raise no warning. Two-digit-year formats leave
      // the century to the invariant culture's calendar.
      if (sTexto.Trim().Length == 0 || sTexto.All(c => c == '0'))
      {
        return null;
      }
      if (DateTime.TryParseExact(sTexto, sFormato, CultureInfo.InvariantCulture,
        DateTimeStyles.None, out DateTime dtData))
      {
        return dtData;
      }
      listAvisos.Add(sCampo + " inválida (\"" + sTexto + "\").");
      return null;
    }
  }
}
