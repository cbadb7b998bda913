/*
 * Reads a 240-position return file into the Arquivo_Retorno it is given. The header fills the
 * account fields, the generation date and the bank sequence number. Each T segment becomes one
 * Linha_Retorno, completed by the U on the next line when _Eh_U_Do_T accepts it. The raw header
 * stretches and each title's account stretch are later compared with the registered accounts by
 * Identificacao_Conta.Identificar. Problems are recorded as text in Avisos or Observacoes instead
 * of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BriveVan.Negocios.Financeiro.CNAB.Retorno
{
  /// <summary>
  /// Leitor do retorno de cobrança em 240 posições (segmentos T e U).
  /// </summary>
  internal static class Leitor_Retorno_240
  {
    /// <summary>
    /// Expects a non-empty list with the header first, which Leitor_Retorno.Ler checks before
    /// calling; objArquivo's lists are appended to, not replaced.
    /// </summary>
    internal static void Ler(List<string> listLinhas, Arquivo_Retorno objArquivo)
    {
      string sHeader = listLinhas[0];
      List<string> listAvisos = new List<string>();

      objArquivo.Header_Inscricao = Leitor_Retorno.Trecho(sHeader, 19, 14).Trim();
      objArquivo.Header_Convenio = Leitor_Retorno.Trecho(sHeader, 33, 20).Trim();
      objArquivo.Header_Agencia = Leitor_Retorno.Trecho(sHeader, 53, 5).Trim();
      objArquivo.Header_Agencia_DV = Leitor_Retorno.Trecho(sHeader, 58, 1).Trim();
      objArquivo.Header_Conta = Leitor_Retorno.Trecho(sHeader, 59, 12).Trim();
      objArquivo.Header_Conta_DV = Leitor_Retorno.Trecho(sHeader, 71, 1).Trim();
      objArquivo.Header_Nome_Empresa = Leitor_Retorno.Trecho(sHeader, 73, 30).Trim();
      // These are kept untrimmed because Identificar pulls out the digits itself. 53 for 19 spans
      // agency, agency digit, account and account digit (53 to 71); 59 for 13 spans the account
      // and its digit.
      objArquivo.Header_Identificacoes.Add(Leitor_Retorno.Trecho(sHeader, 33, 20));
      objArquivo.Header_Identificacoes.Add(Leitor_Retorno.Trecho(sHeader, 53, 19));
      objArquivo.Header_Identificacoes.Add(Leitor_Retorno.Trecho(sHeader, 59, 13));
      objArquivo.Header_Identificacoes.Add(Leitor_Retorno.Trecho(sHeader, 59, 7));

      // Data returns null for blank or all-zero text without a warning; its warnings reach Avisos
      // only through the AddRange below.
      objArquivo.Data_Geracao = Leitor_Retorno.Data(sHeader, 144, "ddMMyyyy",
        "Data de geração do arquivo", listAvisos);
      objArquivo.Sequencial_Banco = Leitor_Retorno.Trecho(sHeader, 158, 6).Trim();
      objArquivo.Avisos.AddRange(listAvisos);

      bool blnTrailler = false;
      for (int intIndice = 1; intIndice < listLinhas.Count; intIndice++)
      {
        string sLinha = listLinhas[intIndice];
        // Record type sits at position 8: 9 is a trailer and 3 a detail; any other type is passed
        // over.
        string sTipo = Leitor_Retorno.Trecho(sLinha, 8, 1);
        if (sTipo == "9")
        {
          blnTrailler = true;
          continue;
        }
        if (sTipo != "3")
        {
          continue;
        }
        string sSegmento = Leitor_Retorno.Trecho(sLinha, 14, 1);
        // A matching U was already taken with the T before it, so reaching it here only skips it;
        // a U that did not match is also dropped silently.
        if (sSegmento == "U" || sSegmento == "Y")
        {
          continue;
        }
        if (sSegmento != "T")
        {
          // intIndice + 1 is the 1-based line number shown to the user.
          objArquivo.Avisos.Add("Linha " + (intIndice + 1) + ": segmento \"" +
            sSegmento + "\" não esperado no retorno de cobrança, ignorado.");
          continue;
        }
        string sU = string.Empty;
        // Without a matching U the title is still read with sU empty, and _Ler_Titulo then warns
        // about the missing U.
        if (intIndice + 1 < listLinhas.Count && _Eh_U_Do_T(sLinha, listLinhas[intIndice + 1]))
        {
          sU = listLinhas[intIndice + 1];
        }
        objArquivo.Linhas.Add(_Ler_Titulo(sLinha, sU, intIndice + 1));
      }

      if (!blnTrailler)
      {
        objArquivo.Avisos.Add("O arquivo não tem o trailer (registro 9): pode " +
          "estar incompleto.");
      }
    }

    /// <summary>
    /// A linha seguinte só vale como complemento do T quando é um segmento U
    /// do mesmo lote; se os sequenciais forem numéricos, o do U precisa ser o
    /// seguinte ao do T.
    /// </summary>
    private static bool _Eh_U_Do_T(string sLinha_T, string sLinha_U)
    {
      // Example: a T in lot 0001 with sequence 00007 pairs with a U in lot 0001 with sequence
      // 00008, but not with one at 00009. If either sequence fails to parse, the segment and lot
      // checks alone decide.
      if (Leitor_Retorno.Trecho(sLinha_U, 8, 1) != "3" ||
        Leitor_Retorno.Trecho(sLinha_U, 14, 1) != "U")
      {
        return false;
      }
      if (Leitor_Retorno.Trecho(sLinha_U, 4, 4) != Leitor_Retorno.Trecho(sLinha_T, 4, 4))
      {
        return false;
      }
      if (!int.TryParse(Leitor_Retorno.Trecho(sLinha_T, 9, 5), out int iT) ||
        !int.TryParse(Leitor_Retorno.Trecho(sLinha_U, 9, 5), out int iU))
      {
        return true;
      }
      return iU == iT + 1;
    }

    /// <summary>
    /// Lê o título do segmento T e, quando houver, os valores e datas do U.
    /// </summary>
    private static Linha_Retorno _Ler_Titulo(string sT, string sU, int iNumero_Linha)
    {
      Linha_Retorno objLinha = new Linha_Retorno();
      List<string> listAvisos = objLinha.Avisos;
      List<string> listObservacoes = objLinha.Observacoes;

      objLinha.Numero_Linha = iNumero_Linha;
      objLinha.Texto = sT + (sU.Length > 0 ? "\n" + sU : string.Empty);
      objLinha.Codigo_Ocorrencia = Leitor_Retorno.Trecho(sT, 16, 2);
      objLinha.Agencia = Leitor_Retorno.Trecho(sT, 18, 5).Trim();
      objLinha.Conta = Leitor_Retorno.Trecho(sT, 24, 12).Trim();
      // Raw positions 18 to 36, spanning the agency and account fields, are kept for account
      // matching.
      objLinha.Identificacao_Conta = Leitor_Retorno.Trecho(sT, 18, 19);
      objLinha.Nosso_Numero = Leitor_Retorno.Trecho(sT, 38, 20).Trim();
      objLinha.Carteira = Leitor_Retorno.Trecho(sT, 58, 1).Trim();
      objLinha.Numero_Documento = Leitor_Retorno.Trecho(sT, 59, 15).Trim();
      objLinha.Vencimento = Leitor_Retorno.Data(sT, 74, "ddMMyyyy", "Vencimento", listObservacoes);
      // Valor divides by 10^2, so "000000000012345" gives 123.45; blank gives 0 silently and
      // non-digits give 0 plus a warning.
      objLinha.Valor_Titulo = Leitor_Retorno.Valor(sT, 82, 15, 2, "Valor do título", listAvisos);
      objLinha.Identificacao_Empresa = Leitor_Retorno.Trecho(sT, 106, 25).Trim();
      objLinha.Tarifa = Leitor_Retorno.Valor(sT, 199, 15, 2, "Tarifa", listObservacoes);

      // Up to five two-character reasons, read at 214, 216, 218, 220 and 222; blank and "00" are
      // left out.
      for (int intIndice = 0; intIndice < 5; intIndice++)
      {
        string sMotivo = Leitor_Retorno.Trecho(sT, 214 + intIndice * 2, 2).Trim();
        if (sMotivo.Length > 0 && sMotivo != "00")
        {
          objLinha.Motivos.Add(sMotivo);
        }
      }

      if (objLinha.Codigo_Ocorrencia.Length != 2 ||
        objLinha.Codigo_Ocorrencia.Any(c => c < '0' || c > '9'))
      {
        listAvisos.Add("Código de ocorrência inválido (\"" + objLinha.Codigo_Ocorrencia + "\").");
      }

      // With no U, the paid values and the dates keep their defaults.
      if (sU.Length == 0)
      {
        listAvisos.Add("Segmento U ausente: valores pagos e datas não informados.");
        return objLinha;
      }

      objLinha.Acrescimos = Leitor_Retorno.Valor(sU, 18, 15, 2, "Acréscimos", listAvisos);
      objLinha.Desconto = Leitor_Retorno.Valor(sU, 33, 15, 2, "Desconto", listAvisos);
      objLinha.Abatimento = Leitor_Retorno.Valor(sU, 48, 15, 2, "Abatimento", listAvisos);
      objLinha.IOF = Leitor_Retorno.Valor(sU, 63, 15, 2, "IOF", listObservacoes);
      objLinha.Valor_Pago = Leitor_Retorno.Valor(sU, 78, 15, 2, "Valor pago", listAvisos);
      objLinha.Valor_Creditado = Leitor_Retorno.Valor(sU, 93, 15, 2, "Valor creditado", listObservacoes);
      objLinha.Outras_Despesas = Leitor_Retorno.Valor(sU, 108, 15, 2, "Outras despesas", listAvisos);
      objLinha.Outros_Creditos = Leitor_Retorno.Valor(sU, 123, 15, 2, "Outros créditos", listObservacoes);
      objLinha.Data_Ocorrencia = Leitor_Retorno.Data(sU, 138, "ddMMyyyy", "Data da ocorrência", listAvisos);
      objLinha.Data_Credito = Leitor_Retorno.Data(sU, 146, "ddMMyyyy", "Data do crédito", listAvisos);
      objLinha.Juros = objLinha.Acrescimos;

      return objLinha;
    }
  }
}
