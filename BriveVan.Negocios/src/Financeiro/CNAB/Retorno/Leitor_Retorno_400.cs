/*
 * Reads a 400-position return file with the Perfil stored in myPerfis for its bank code.
 * Tem_Leitor tells the caller whether a profile exists, and Ler then applies it to the header and
 * to each detail record. Fields at common positions are read directly. Nosso número, fee, credit
 * date, reasons, header stretches and the sequence number use the profile's positions, or the
 * Perfil defaults when a profile does not set them. Each detail record becomes a Linha_Retorno,
 * with problems written to Avisos or Observacoes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BriveVan.Negocios.Financeiro.CNAB.Retorno
{
  /// <summary>
  /// Leitor do retorno de cobrança em 400 posições.
  /// 
  /// Um perfil por banco: a maior parte dos campos fica na mesma posição,
  /// mas o nosso número, a tarifa, a data do crédito, os motivos e os
  /// trechos do header que identificam a conta mudam.
  /// </summary>
  internal static class Leitor_Retorno_400
  {
    /// <summary>
    /// Diz se há perfil para o banco.
    /// </summary>
    internal static bool Tem_Leitor(string sBanco)
    {
      // Keys are three-character codes matched exactly, as cut from the header, for example "001".
      return myPerfis.ContainsKey(sBanco);
    }

    internal static void Ler(List<string> listLinhas, Arquivo_Retorno objArquivo)
    {
      // The indexer throws KeyNotFoundException for a bank without a profile, so callers must
      // check Tem_Leitor first.
      Perfil objPerfil = myPerfis[objArquivo.Banco];
      string sHeader = listLinhas[0];
      List<string> listAvisos = new List<string>();

      objArquivo.Header_Convenio = Leitor_Retorno.Trecho(sHeader, 27, 20).Trim();
      objArquivo.Header_Nome_Empresa = Leitor_Retorno.Trecho(sHeader, 47, 30).Trim();
      // Every bank gets the raw 27 to 46 stretch. Each profile pair then adds Trecho(position,
      // length); for example, 001 adds 32 for 9 and 150 for 7.
      objArquivo.Header_Identificacoes.Add(Leitor_Retorno.Trecho(sHeader, 27, 20));
      foreach (KeyValuePair<int, int> objChave in objPerfil.Header_Identificacoes)
      {
        objArquivo.Header_Identificacoes.Add(Leitor_Retorno.Trecho(sHeader, objChave.Key, objChave.Value));
      }

      // Dates in this layout have six characters, ddMMyy.
      objArquivo.Data_Geracao = Leitor_Retorno.Data(sHeader, 95, "ddMMyy",
        "Data de geração do arquivo", listAvisos);
      // The default is 109 for 5; 001 reads 101 for 7.
      objArquivo.Sequencial_Banco = Leitor_Retorno.Trecho(sHeader,
        objPerfil.Sequencial_Posicao, objPerfil.Sequencial_Tamanho).Trim();
      objArquivo.Avisos.AddRange(listAvisos);

      for (int intIndice = 1; intIndice < listLinhas.Count; intIndice++)
      {
        string sLinha = listLinhas[intIndice];
        // The record type is the first character here; only types 1 and 7 become titles.
        string sTipo = Leitor_Retorno.Trecho(sLinha, 1, 1);
        if (sTipo == "9")
        {
          continue;
        }
        if (sTipo != "1" && sTipo != "7")
        {
          continue;
        }
        objArquivo.Linhas.Add(_Ler_Titulo(sLinha, intIndice + 1, objPerfil));
      }
      // The trailer check scans all the lines for a leading 9, separately from the loop.
      if (!listLinhas.Any(l => Leitor_Retorno.Trecho(l, 1, 1) == "9"))
      {
        objArquivo.Avisos.Add("O arquivo não tem o trailer (registro 9): pode " +
          "estar incompleto.");
      }
    }

    private static Linha_Retorno _Ler_Titulo(string sLinha, int iNumero_Linha, Perfil objPerfil)
    {
      Linha_Retorno objLinha = new Linha_Retorno();
      List<string> listAvisos = objLinha.Avisos;
      List<string> listObservacoes = objLinha.Observacoes;

      objLinha.Numero_Linha = iNumero_Linha;
      objLinha.Texto = sLinha;
      // Raw positions 18 to 37 are kept untrimmed for account matching; Identificar uses only the
      // first 50 titles.
      objLinha.Identificacao_Conta = Leitor_Retorno.Trecho(sLinha, 18, 20);
      objLinha.Identificacao_Empresa = Leitor_Retorno.Trecho(sLinha,
        objPerfil.Titulo_Posicao, 25).Trim();
      objLinha.Nosso_Numero = Leitor_Retorno.Trecho(sLinha, objPerfil.Nosso_Numero_Posicao,
        objPerfil.Nosso_Numero_Tamanho).Trim();
      objLinha.Codigo_Ocorrencia = Leitor_Retorno.Trecho(sLinha, 109, 2);
      objLinha.Data_Ocorrencia = Leitor_Retorno.Data(sLinha, 111, "ddMMyy",
        "Data da ocorrência", listAvisos);
      objLinha.Numero_Documento = Leitor_Retorno.Trecho(sLinha, 117, 10).Trim();
      objLinha.Vencimento = Leitor_Retorno.Data(sLinha, 147, "ddMMyy", "Vencimento", listObservacoes);
      objLinha.Valor_Titulo = Leitor_Retorno.Valor(sLinha, 153, 13, 2, "Valor do título", listAvisos);
      // The fee position and size come from the profile: 176 for 13 by default, and 182 for 7 for
      // 001.
      objLinha.Tarifa = Leitor_Retorno.Valor(sLinha, objPerfil.Tarifa_Posicao,
        objPerfil.Tarifa_Tamanho, 2, "Tarifa", listObservacoes);
      objLinha.Outras_Despesas = Leitor_Retorno.Valor(sLinha, 189, 13, 2, "Outras despesas", listObservacoes);
      objLinha.IOF = Leitor_Retorno.Valor(sLinha, 215, 13, 2, "IOF", listObservacoes);
      objLinha.Abatimento = Leitor_Retorno.Valor(sLinha, 228, 13, 2, "Abatimento", listAvisos);
      objLinha.Desconto = Leitor_Retorno.Valor(sLinha, 241, 13, 2, "Desconto", listAvisos);
      // The paid amount is kept in a local because the fee rule below may move it into Tarifa
      // before it is stored.
      decimal dcmPago = Leitor_Retorno.Valor(sLinha, 254, 13, 2, "Valor pago", listAvisos);
      objLinha.Juros = Leitor_Retorno.Valor(sLinha, 267, 13, 2, "Juros", listAvisos);
      objLinha.Acrescimos = objLinha.Juros;
      objLinha.Outros_Creditos = Leitor_Retorno.Valor(sLinha, 280, 13, 2, "Outros créditos", listObservacoes);
      objLinha.Data_Credito = Leitor_Retorno.Data(sLinha, objPerfil.Data_Credito_Posicao,
        "ddMMyy", "Data do crédito", listAvisos);

      /// Nas ocorrências de tarifa do perfil, o valor lançado sem tarifa
      /// informada é a própria tarifa.
      if (objPerfil.Ocorrencias_Tarifa_No_Valor_Lancado.Contains(objLinha.Codigo_Ocorrencia) &&
        objLinha.Tarifa == 0 && dcmPago > 0)
      {
        // Example for 341: with occurrence 81, a blank fee and 1.50 in the paid field, Tarifa
        // becomes 1.50, and Valor_Pago and Valor_Creditado both become 0.
        objLinha.Tarifa = dcmPago;
        dcmPago = 0;
      }
      objLinha.Valor_Creditado = dcmPago;
      objLinha.Valor_Pago = dcmPago;
      // Valor_Creditado keeps the net amount. For 341, 100.00 received with a 2.50 fee gives
      // Valor_Pago 102.50 and Valor_Creditado 100.00.
      if (objPerfil.Tarifa_Descontada_Do_Pago && dcmPago > 0 && objLinha.Tarifa > 0)
      {
        objLinha.Valor_Pago = dcmPago + objLinha.Tarifa;
      }

      /// Motivos em branco ou só com zeros ficam de fora.
      if (objPerfil.Motivos_Posicao > 0)
      {
        // Reason i starts at Motivos_Posicao + i × Motivos_Tamanho. For example, 237 reads 2
        // characters at 319, 321, 323, 325 and 327, and 033 reads 3 at 137, 140 and 143.
        for (int intIndice = 0; intIndice < objPerfil.Motivos_Quantidade; intIndice++)
        {
          string sMotivo = Leitor_Retorno.Trecho(sLinha,
            objPerfil.Motivos_Posicao + intIndice * objPerfil.Motivos_Tamanho,
            objPerfil.Motivos_Tamanho).Trim();
          if (sMotivo.Length > 0 && sMotivo.Any(c => c != '0'))
          {
            objLinha.Motivos.Add(sMotivo);
          }
        }
      }
      if (objPerfil.Codigo_Original_Posicao > 0)
      {
        /// Código original da ocorrência no banco: 95 é baixa ou liquidação
        /// por Pix, 03 é liquidação parcial.
        string sCodigoOriginal = Leitor_Retorno.Trecho(sLinha, objPerfil.Codigo_Original_Posicao, 2);
        // Any other code adds nothing; these notes go to Observacoes, not Avisos.
        if (sCodigoOriginal == "95")
        {
          listObservacoes.Add("O banco marcou a linha como baixa ou liquidação por Pix " +
            "(Bolepix). Confira se o valor entrou na conta e se o título foi baixado.");
        }
        else if (sCodigoOriginal == "03")
        {
          listObservacoes.Add("O banco marcou a linha como liquidação parcial. Confira o valor recebido e o saldo do título.");
        }
      }

      // The code is kept as read even when invalid; the warning only flags it.
      if (objLinha.Codigo_Ocorrencia.Length != 2 ||
        objLinha.Codigo_Ocorrencia.Any(c => c < '0' || c > '9'))
      {
        listAvisos.Add("Código de ocorrência inválido (\"" + objLinha.Codigo_Ocorrencia + "\").");
      }

      return objLinha;
    }

    /// <summary>
    /// Perfis dos bancos com leitor de 400 posições.
    /// </summary>
    private static readonly Dictionary<string, Perfil> myPerfis = new Dictionary<string, Perfil>()
    {
      {
        "001", new Perfil()
        {
          Banco = "001",
          Titulo_Posicao = 39,
          Nosso_Numero_Posicao = 64,
          Nosso_Numero_Tamanho = 17,
          Data_Credito_Posicao = 176,
          Tarifa_Posicao = 182,
          Tarifa_Tamanho = 7,
          Sequencial_Posicao = 101,
          Sequencial_Tamanho = 7,
          Header_Identificacoes =
          {
            new KeyValuePair<int, int>(32, 9),
            new KeyValuePair<int, int>(150, 7)
          }
        }
      },
      {
        "033", new Perfil()
        {
          Banco = "033",
          Motivos_Posicao = 137,
          Motivos_Quantidade = 3,
          Motivos_Tamanho = 3,
          Codigo_Original_Posicao = 135,
          Header_Identificacoes =
          {
            new KeyValuePair<int, int>(31, 8),
            new KeyValuePair<int, int>(39, 8)
          }
        }
      },
      {
        "237", new Perfil()
        {
          Banco = "237",
          Nosso_Numero_Posicao = 71,
          Nosso_Numero_Tamanho = 12,
          Motivos_Posicao = 319,
          Motivos_Quantidade = 5
        }
      },
      {
        "341", new Perfil()
        {
          Banco = "341",
          Motivos_Posicao = 378,
          Motivos_Quantidade = 4,
          Tarifa_Descontada_Do_Pago = true,
          Ocorrencias_Tarifa_No_Valor_Lancado = { "80", "81", "82", "83" },
          Header_Identificacoes =
          {
            new KeyValuePair<int, int>(33, 6)
          }
        }
      },
      {
        "637", new Perfil()
        {
          Banco = "637",
          Nosso_Numero_Tamanho = 11,
          Data_Credito_Posicao = 386,
          Motivos_Posicao = 378,
          Motivos_Quantidade = 4,
          Header_Identificacoes =
          {
            new KeyValuePair<int, int>(32, 15)
          }
        }
      },
      {
        "707", new Perfil()
        {
          Banco = "707",
          Data_Credito_Posicao = 386,
          Motivos_Posicao = 378,
          Motivos_Quantidade = 4,
          Header_Identificacoes =
          {
            new KeyValuePair<int, int>(29, 7)
          }
        }
      }
    };

    /// <summary>
    /// Posições que mudam de um banco para outro no 400.
    /// </summary>
    internal class Perfil
    {
      /// <summary>
      /// Zero, the default, means no reasons are read.
      /// </summary>
      internal int Motivos_Posicao;
      internal int Motivos_Quantidade;
      /// <summary>
      /// Zero, the default, skips the original-code check.
      /// </summary>
      internal int Codigo_Original_Posicao;
      /// <summary>
      /// When true, the fee is added back to the net amount to form Valor_Pago.
      /// </summary>
      internal bool Tarifa_Descontada_Do_Pago;
      internal string Banco = string.Empty;
      /// <summary>
      /// These initial values apply to every bank whose profile does not set the field.
      /// </summary>
      internal int Titulo_Posicao = 38;
      internal int Nosso_Numero_Posicao = 63;
      internal int Nosso_Numero_Tamanho = 8;
      internal int Data_Credito_Posicao = 296;
      internal int Tarifa_Posicao = 176;
      internal int Tarifa_Tamanho = 13;
      internal int Motivos_Tamanho = 2;
      internal int Sequencial_Posicao = 109;
      internal int Sequencial_Tamanho = 5;
      /// <summary>
      /// Compared with the raw two-character occurrence code; for these codes, a paid value with no
      /// fee is taken as the fee.
      /// </summary>
      internal HashSet<string> Ocorrencias_Tarifa_No_Valor_Lancado = new HashSet<string>();
      /// <summary>
      /// Pairs of (position, length), read after the fixed 27 to 46 stretch.
      /// </summary>
      internal List<KeyValuePair<int, int>> Header_Identificacoes = new List<KeyValuePair<int, int>>();
    }
  }
}
