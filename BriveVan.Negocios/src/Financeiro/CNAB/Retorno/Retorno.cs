using CALTARIX.Bancario.CNAB;
using BriveVan.Context;
using CALTARIXLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace BriveVan.Negocios.Financeiro.CNAB.Retorno
{
  /// <summary>
  /// Descobre a qual conta cadastrada no Atmos o arquivo de retorno pertence, casando os códigos
  /// que o arquivo traz com os códigos e os parâmetros CNAB de cada conta.
  /// </summary>
  public static class Identificacao_Conta
  {
    /// <summary>Candidata: uma conta cadastrada em que algum dos códigos conferiu com o arquivo.</summary>
    public class Candidata
    {
      public string Conta_ID { get; internal set; } = string.Empty;
      public string Descricao { get; internal set; } = string.Empty;
      public bool Ativa { get; internal set; } = true;
      public List<string> Casamentos { get; internal set; } = new List<string>();

      public Candidata()
      {
      }
    }

    /// <summary>
    /// Resultado da identificação. Se Conta_ID vier vazia, Candidatas traz as opções para o usuário
    /// escolher e Motivo diz a ele o que aconteceu.
    /// </summary>
    public class Resultado
    {
      public string Conta_ID { get; internal set; } = string.Empty;
      public string Motivo { get; internal set; } = string.Empty;
      public List<Candidata> Candidatas { get; internal set; } = new List<Candidata>();

      public Resultado()
      {
      }
    }

    private const int cntMinimo_Digitos = 5;

    /// <param name="objArquivo">Arquivo já lido (Leitor_Retorno)</param>
    /// <param name="dtContas">kfbacc com Descricao/Ativa (kfbacc_getall)</param>
    /// <param name="dtParametros">kfbacc1_getall: Valor guarda os códigos CNAB por conta</param>
    public static Resultado Identificar(Arquivo_Retorno objArquivo, DataTable dtContas, DataTable dtParametros)
    {
      Resultado objResultado = new Resultado();
      HashSet<string> setArquivo = new HashSet<string>();

      // Identificadores do arquivo: os do header e os das primeiras linhas de detalhe.
      foreach (string sTrecho in objArquivo.Header_Identificacoes)
        Adicionar(setArquivo, sTrecho);
      // Only the first 50 detail lines are sampled, so the cost stays bounded on large files; a
      // code that appears only after line 50 does not count.
      foreach (Linha_Retorno objLinha in objArquivo.Linhas.Take(50))
        Adicionar(setArquivo, objLinha.Identificacao_Conta);

      // Para cada conta, o código do cadastro (kfbacc) e os valores dos parâmetros CNAB (kfbacc1).
      foreach (DataRow objRow in dtContas.Rows)
      {
        Candidata objCandidata = new Candidata
        {
          Conta_ID = objRow["bacc_pkey"].ToString(),
          Descricao = objRow["Descricao"].ToString(),
          Ativa = Convert.ToBoolean(objRow["Ativa"])
        };
        HashSet<string> setConta = new HashSet<string>();
        string sCodigo = objRow["bacc_code"].ToString();

        Adicionar(setConta, sCodigo);
        // Código com dígito: também sem o que vem depois do último hífen.
        if (sCodigo.Contains("-"))
          Adicionar(setConta, sCodigo.Substring(0, sCodigo.LastIndexOf('-')));

        foreach (DataRow objRowParametro in dtParametros.Rows)
          if (objRowParametro["bacc_pkey"].ToString() == objCandidata.Conta_ID)
            Adicionar(setConta, objRowParametro["Valor"].ToString());

        // Casamentos counts distinct codes, not occurrences, because both sides are sets; the sort
        // only fixes the order shown to the user.
        objCandidata.Casamentos = setArquivo.Where(s => setConta.Contains(s)).OrderBy(s => s).ToList();

        if (objCandidata.Casamentos.Count > 0)
          objResultado.Candidatas.Add(objCandidata);
      }

      // Ativas primeiro, depois as que casaram mais códigos.
      objResultado.Candidatas = objResultado.Candidatas.OrderByDescending(c => c.Ativa).ThenByDescending(c => c.Casamentos.Count).ToList();

      List<Candidata> listAtivas = objResultado.Candidatas.Where(c => c.Ativa).ToList();

      // When only closed accounts match, Conta_ID stays empty and the message names the closed
      // account with the most matches.
      if (listAtivas.Count == 0)
      {
        objResultado.Motivo = objResultado.Candidatas.Count > 0
          ? "O arquivo é da conta " + objResultado.Candidatas[0].Descricao + ", que está encerrada."
          : "Nenhuma conta do banco " + objArquivo.Banco + " tem o código ou os parâmetros CNAB que o arquivo informa. "
          + "Confira o cadastro da conta e os parâmetros CNAB (código do beneficiário, convênio ou código da empresa).";
        return objResultado;
      }

      int iMaximo = listAtivas.Max(c => c.Casamentos.Count);
      // A tie on the highest count among active accounts is never resolved automatically; the user
      // has to pick from Candidatas.
      List<Candidata> listMelhores = listAtivas.Where(c => c.Casamentos.Count == iMaximo).ToList();

      if (listMelhores.Count > 1)
      {
        objResultado.Motivo = "O arquivo serve a mais de uma conta ("
          + string.Join(", ", listMelhores.Select(c => c.Descricao))
          + "). Deixe o código do beneficiário, convênio ou código da empresa só na conta de cobrança certa.";
        return objResultado;
      }

      objResultado.Conta_ID = listMelhores[0].Conta_ID;
      return objResultado;
    }

    /// <summary>
    /// Adiciona só os dígitos, sem zeros à esquerda, quando sobram ao menos cntMinimo_Digitos.
    /// </summary>
    private static void Adicionar(HashSet<string> set, string sTrecho)
    {
      if (string.IsNullOrEmpty(sTrecho))
        return;

      // Keeps digits only and drops leading zeros, so "0001234-5" and "12345" both give "12345"
      // and a zero-padded field matches a code typed without padding.
      string sDigitos = new string(sTrecho.Where(c => c >= '0' && c <= '9').ToArray()).TrimStart('0');

      // Fewer than 5 significant digits is too likely to match by chance, e.g. an agency "0012"
      // gives "12" and is skipped, and so is an all-zero or blank field.
      if (sDigitos.Length < cntMinimo_Digitos)
        return;

      set.Add(sDigitos);
    }
  }

  /// <summary>
  /// Entrada do fluxo automático: lê o arquivo de retorno (240 ou 400) e monta o Arquivo_Retorno
  /// que o resto do código manipula (linhas, totais, hash)
  /// </summary>
  public static class Leitor_Retorno
  {
    // O layout CNAB brasileiro usa CP1252: acentos em 1 byte e o corte por posição respeita isso
    private static readonly Encoding myEncoding = Encoding.GetEncoding(1252);

    /// <param name="bConteudo">Bytes do arquivo, exatamente como veio do banco</param>
    public static Arquivo_Retorno Ler(byte[] bConteudo)
    {
      Arquivo_Retorno objArquivo = new Arquivo_Retorno();

      // Antes de calcular o hash: retira os bytes nulos do fim do arquivo
      objArquivo.Conteudo = Arquivo_CNAB.Remover_Nulos_Fim(bConteudo);

      using (SHA256 objHash = SHA256.Create())
      {
        objArquivo.Hash = objHash.ComputeHash(objArquivo.Conteudo);
      }

      // CP1252 keeps one byte per character, so string positions match the byte positions of the
      // layout.
      List<string> listLinhas = Linhas(myEncoding.GetString(objArquivo.Conteudo));

      if (listLinhas.Count == 0)
      {
        objArquivo.Avisos.Add("O arquivo está vazio.");
        return objArquivo;
      }

      string sHeader = listLinhas[0];

      // Checked before the plain 240 test because a remittance header passes that test too; the
      // branch order decides whether a remittance is read as a return.
      if (sHeader.Length >= 240 && Trecho(sHeader, 4, 4) == "0000" && Trecho(sHeader, 8, 1) == "0" && Trecho(sHeader, 143, 1) == "1")
        objArquivo.Avisos.Add("O arquivo é uma remessa de cobrança, não um retorno. Escolha o arquivo que o banco devolveu.");
      else if (sHeader.Length >= 240 && Trecho(sHeader, 4, 4) == "0000" && Trecho(sHeader, 8, 1) == "0")
      {
        objArquivo.Banco = Trecho(sHeader, 1, 3);
        objArquivo.Leiaute = 240;
        Leitor_Retorno_240.Ler(listLinhas, objArquivo);
      }
      else if (sHeader.StartsWith("02RETORNO", StringComparison.Ordinal))
      {
        // In the 400 layout the bank code sits at position 77 of the header, not at the start as
        // in 240.
        objArquivo.Banco = Trecho(sHeader, 77, 3);
        objArquivo.Leiaute = 400;

        // Only banks listed in myPerfis are read; Ler indexes the dictionary directly and would
        // throw for any other bank.
        if (Leitor_Retorno_400.Tem_Leitor(objArquivo.Banco))
          Leitor_Retorno_400.Ler(listLinhas, objArquivo);
        else
          objArquivo.Avisos.Add(string.Format("O leiaute {0} do banco {1} ainda não pode ser processado nesta tela.", objArquivo.Leiaute, objArquivo.Banco));
      }
      else if (sHeader.StartsWith("01REMESSA", StringComparison.Ordinal))
        objArquivo.Avisos.Add("O arquivo é uma remessa de cobrança, não um retorno. Escolha o arquivo que o banco devolveu.");
      else
        objArquivo.Avisos.Add("O arquivo não é um retorno de cobrança reconhecido (nem 240 nem 400).");

      return objArquivo;
    }

    /// <summary>
    /// Quebra o texto em linhas (\r\n, \r ou \n) e descarta as linhas em branco do fim
    /// </summary>
    internal static List<string> Linhas(string sTexto)
    {
      // \r\n is replaced first so that a Windows line break becomes one \n and does not leave a
      // blank line between records.
      List<string> listLinhas = sTexto.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n').ToList();

      // Remover linhas vazias do fim.
      while ((listLinhas.Count > 0) && (listLinhas[listLinhas.Count - 1].Trim().Length == 0))
        listLinhas.RemoveAt(listLinhas.Count - 1);

      return listLinhas;
    }

    /// <summary>Trecho da linha pela posição do manual (começando em 1), cortado no fim da linha</summary>
    internal static string Trecho(string sLinha, int iPosicao, int iTamanho)
    {
      int iIndice = iPosicao - 1;

      // Past the end of the line this returns empty, and near the end it returns a shorter string,
      // so short lines never throw.
      if (sLinha == null || iIndice >= sLinha.Length)
        return string.Empty;

      return sLinha.Substring(iIndice, Math.Min(iTamanho, sLinha.Length - iIndice));
    }

    /// <summary>
    /// Campo numérico de um arquivo do banco, sempre com as casas decimais do layout (0000000012354
    /// é R$ 123,54). Branco vale zero; texto não numérico vira zero com aviso.
    /// </summary>
    internal static decimal Valor(string sLinha, int iPosicao, int iTamanho, int iDecimais, string sCampo, List<string> listAvisos)
    {
      string sTrecho = Trecho(sLinha, iPosicao, iTamanho);

      if (sTrecho.Trim().Length == 0)
        // Campo de valor em branco vale zero, sem aviso.
        return 0m;

      // A field cut short by the end of the line counts as invalid, even if its digits are valid.
      if (sTrecho.Length != iTamanho || !sTrecho.All(c => c >= '0' && c <= '9'))
      {
        listAvisos.Add(sCampo + " inválido (\"" + sTrecho + "\").");
        return 0m;
      }

      // NumberStyles.None rejects signs and separators; for example "0000000012354" with 2
      // decimals gives 12354 / 100 = 123.54.
      return decimal.Parse(sTrecho, System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture) / (decimal)Math.Pow(10, iDecimais);
    }

    /// <summary>Data do layout, ddMMyyyy em 240 posições e ddMMyy em 400; zeros ou em branco valem nada</summary>
    internal static DateTime? Data(string sLinha, int iPosicao, string sFormato, string sCampo, List<string> listAvisos)
    {
      string sTrecho = Trecho(sLinha, iPosicao, sFormato.Length);

      // Both "00000000" and a blank field mean no date, and neither produces a warning.
      if (sTrecho.Trim().Length == 0 || sTrecho.All(c => c == '0'))
        return null;

      // The "ddMMyy" format resolves a two-digit year through the invariant culture's century
      // window.
      if (DateTime.TryParseExact(sTrecho, sFormato, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DateTime dtData))
        return dtData;

      listAvisos.Add(sCampo + " inválida (\"" + sTrecho + "\").");
      return null;
    }
  }

  internal static class Leitor_Retorno_240
  {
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
      // These raw slices go into Identificacao_Conta matching, which keeps only their digits; the
      // trimmed Header_ fields are kept separately for display.
      objArquivo.Header_Identificacoes.Add(Leitor_Retorno.Trecho(sHeader, 33, 20));
      // Agência e conta com os dígitos, a conta com o dígito e os 7 primeiros dígitos da conta
      objArquivo.Header_Identificacoes.Add(Leitor_Retorno.Trecho(sHeader, 53, 19));
      objArquivo.Header_Identificacoes.Add(Leitor_Retorno.Trecho(sHeader, 59, 13));
      objArquivo.Header_Identificacoes.Add(Leitor_Retorno.Trecho(sHeader, 59, 7));
      objArquivo.Data_Geracao = Leitor_Retorno.Data(sHeader, 144, "ddMMyyyy", "Data de geração do arquivo", listAvisos);
      objArquivo.Sequencial_Banco = Leitor_Retorno.Trecho(sHeader, 158, 6).Trim();
      objArquivo.Avisos.AddRange(listAvisos);

      bool bTeveTrailer = false;

      for (int i = 1; i < listLinhas.Count; i++)
      {
        string sLinha = listLinhas[i];
        string sRegistro = Leitor_Retorno.Trecho(sLinha, 8, 1);

        // The trailer only needs to be present; its totals are not checked.
        if (sRegistro == "9")
        {
          bTeveTrailer = true;
          continue;
        }

        if (sRegistro != "3")
          continue;

        string sSegmento = Leitor_Retorno.Trecho(sLinha, 14, 1);

        // U lines are consumed together with their T, so a U reached on its own is skipped here
        // without a warning.
        if (sSegmento == "U")
          continue;

        if (sSegmento != "T")
        {
          // Outros segmentos do serviço de cobrança não viram linhas.
          objArquivo.Avisos.Add(string.Format("Linha {0}: segmento \"{1}\" não esperado no retorno de cobrança, ignorado.", i + 1, sSegmento));
          continue;
        }

        // O segmento U é o próximo do próprio lote (lote e sequência casam)
        string sLinhaU = string.Empty;

        // A U line is paired only when it comes right after the T and passes Eh_U_Do_T; otherwise
        // the T is still read and gets a warning that its U is missing.
        if (i + 1 < listLinhas.Count && Eh_U_Do_T(sLinha, listLinhas[i + 1]))
          sLinhaU = listLinhas[i + 1];

        // The reported line number counts from 1, to match what the user sees in a text editor.
        objArquivo.Linhas.Add(Ler_Titulo(sLinha, sLinhaU, i + 1));
      }

      if (!bTeveTrailer)
        objArquivo.Avisos.Add("O arquivo não tem o trailer (registro 9): pode estar incompleto.");
    }

    private static bool Eh_U_Do_T(string sLinha_T, string sLinha_U)
    {
      if (Leitor_Retorno.Trecho(sLinha_U, 8, 1) != "3" || Leitor_Retorno.Trecho(sLinha_U, 14, 1) != "U")
        return false;

      if (Leitor_Retorno.Trecho(sLinha_U, 4, 4) != Leitor_Retorno.Trecho(sLinha_T, 4, 4))
        return false;

      // If either sequence number is not numeric, the pair is accepted on register type, segment
      // and batch alone.
      if (!int.TryParse(Leitor_Retorno.Trecho(sLinha_T, 9, 5), out int iNumero_T) || !int.TryParse(Leitor_Retorno.Trecho(sLinha_U, 9, 5), out int iNumero_U))
        return true;

      // U must be the T's sequence plus one, e.g. T 00007 pairs only with U 00008.
      return iNumero_U == iNumero_T + 1;
    }

    private static Linha_Retorno Ler_Titulo(string sT, string sU, int iNumero_Linha)
    {
      Linha_Retorno objLinha = new Linha_Retorno();
      List<string> listAvisos = objLinha.Avisos;
      List<string> listObservacoes = objLinha.Observacoes;

      objLinha.Numero_Linha = iNumero_Linha;
      // Both lines are kept, joined by \n, so the original record can be shown as it was received.
      objLinha.Texto = sT + (sU.Length > 0 ? "\n" + sU : string.Empty);

      // Segmento T: ocorrência, agência, conta, nosso número e dados do título.
      objLinha.Codigo_Ocorrencia = Leitor_Retorno.Trecho(sT, 16, 2);
      objLinha.Agencia = Leitor_Retorno.Trecho(sT, 18, 5).Trim();
      objLinha.Conta = Leitor_Retorno.Trecho(sT, 24, 12).Trim();
      objLinha.Identificacao_Conta = Leitor_Retorno.Trecho(sT, 18, 19);
      objLinha.Nosso_Numero = Leitor_Retorno.Trecho(sT, 38, 20).Trim();
      objLinha.Carteira = Leitor_Retorno.Trecho(sT, 58, 1).Trim();
      objLinha.Numero_Documento = Leitor_Retorno.Trecho(sT, 59, 15).Trim();
      // Missing or bad due dates and fees go to Observacoes, not Avisos, so they do not count as
      // errors for the line.
      objLinha.Vencimento = Leitor_Retorno.Data(sT, 74, "ddMMyyyy", "Vencimento", listObservacoes);
      objLinha.Valor_Titulo = Leitor_Retorno.Valor(sT, 82, 15, 2, "Valor do título", listAvisos);
      objLinha.Identificacao_Empresa = Leitor_Retorno.Trecho(sT, 106, 25).Trim();
      objLinha.Tarifa = Leitor_Retorno.Valor(sT, 199, 15, 2, "Tarifa", listObservacoes);

      // Até 5 motivos de 2 dígitos; "00" vale nada.
      for (int i = 0; i < 5; i++)
      {
        // The reason codes occupy positions 214 to 223, two characters each.
        string sMotivo = Leitor_Retorno.Trecho(sT, 214 + i * 2, 2).Trim();

        if (sMotivo.Length > 0 && sMotivo != "00")
          objLinha.Motivos.Add(sMotivo);
      }

      if (objLinha.Codigo_Ocorrencia.Length != 2 || !objLinha.Codigo_Ocorrencia.All(c => c >= '0' && c <= '9'))
        listAvisos.Add("Código de ocorrência inválido (\"" + objLinha.Codigo_Ocorrencia + "\").");

      // Segmento U: valores pagos e datas.
      if (sU.Length == 0)
      {
        listAvisos.Add("Segmento U ausente: valores pagos e datas não informados.");
        return objLinha;
      }

      objLinha.Acrescimos = Leitor_Retorno.Valor(sU, 18, 15, 2, "Acréscimos", listAvisos);
      objLinha.Desconto = Leitor_Retorno.Valor(sU, 33, 15, 2, "Desconto", listAvisos);
      objLinha.Abatimento = Leitor_Retorno.Valor(sU, 48, 15, 2, "Abatimento", listAvisos);
      objLinha.IOF = Leitor_Retorno.Valor(sU, 63, 15, 2, "IOF", listObservacoes);
      // Valor pago (78) é o bruto; valor creditado (93) é o líquido.
      objLinha.Valor_Pago = Leitor_Retorno.Valor(sU, 78, 15, 2, "Valor pago", listAvisos);
      objLinha.Valor_Creditado = Leitor_Retorno.Valor(sU, 93, 15, 2, "Valor creditado", listObservacoes);
      objLinha.Outras_Despesas = Leitor_Retorno.Valor(sU, 108, 15, 2, "Outras despesas", listAvisos);
      objLinha.Outros_Creditos = Leitor_Retorno.Valor(sU, 123, 15, 2, "Outros créditos", listObservacoes);
      objLinha.Data_Ocorrencia = Leitor_Retorno.Data(sU, 138, "ddMMyyyy", "Data da ocorrência", listAvisos);
      objLinha.Data_Credito = Leitor_Retorno.Data(sU, 146, "ddMMyyyy", "Data do crédito", listAvisos);
      // In 240 Juros is the total of the additions at position 18, with no separate fine field.
      objLinha.Juros = objLinha.Acrescimos;

      return objLinha;
    }
  }

  internal static class Leitor_Retorno_400
  {
    /// <summary>
    /// Onde cada banco põe os campos que a baixa precisa, porque o 400 não tem layout único.
    /// </summary>
    internal class Perfil
    {
      internal string Banco = string.Empty;
      /// <summary>
      /// These defaults apply to any bank profile that does not override them; a position of 0
      /// turns the feature off.
      /// </summary>
      internal int Titulo_Posicao = 38;
      internal int Nosso_Numero_Posicao = 63;
      internal int Nosso_Numero_Tamanho = 8;
      internal int Data_Credito_Posicao = 296;
      internal int Tarifa_Posicao = 176;
      internal int Tarifa_Tamanho = 13;
      internal int Motivos_Posicao = 0;
      internal int Motivos_Quantidade = 0;
      internal int Motivos_Tamanho = 2;
      internal int Codigo_Original_Posicao = 0;
      internal int Sequencial_Posicao = 109;
      internal int Sequencial_Tamanho = 5;
      internal bool Tarifa_Descontada_Do_Pago = false;
      internal HashSet<string> Ocorrencias_Tarifa_No_Valor_Lancado = new HashSet<string>();
      /// <summary>
      /// Each pair is a (position, length) slice of the header that is added to the
      /// account-matching codes.
      /// </summary>
      internal List<KeyValuePair<int, int>> Header_Identificacoes = new List<KeyValuePair<int, int>>();
    }

    private static readonly Dictionary<string, Perfil> myPerfis = new Dictionary<string, Perfil>
    {
      {
        "001", new Perfil
        {
          Banco = "001",
          Titulo_Posicao = 39,
          Nosso_Numero_Posicao = 64,
          Nosso_Numero_Tamanho = 17,
          Tarifa_Posicao = 182,
          Tarifa_Tamanho = 7,
          Data_Credito_Posicao = 176,
          Sequencial_Posicao = 101,
          Sequencial_Tamanho = 7,
          Header_Identificacoes = { new KeyValuePair<int, int>(32, 9), new KeyValuePair<int, int>(150, 7) }
        }
      },
      {
        "033", new Perfil
        {
          Banco = "033",
          // 3 motivos de 3 dígitos a partir da 137; na 135 o código original da ocorrência.
          Motivos_Posicao = 137,
          Motivos_Quantidade = 3,
          Motivos_Tamanho = 3,
          Codigo_Original_Posicao = 135,
          Header_Identificacoes = { new KeyValuePair<int, int>(31, 8), new KeyValuePair<int, int>(39, 8) }
        }
      },
      {
        "237", new Perfil
        {
          Banco = "237",
          Nosso_Numero_Posicao = 71,
          Nosso_Numero_Tamanho = 12,
          Motivos_Posicao = 319,
          Motivos_Quantidade = 5
        }
      },
      {
        "341", new Perfil
        {
          Banco = "341",
          // 4 motivos de 2 dígitos a partir da 378.
          Motivos_Posicao = 378,
          Motivos_Quantidade = 4,
          Tarifa_Descontada_Do_Pago = true,
          // Ocorrências em que o valor lançado é a própria tarifa.
          Ocorrencias_Tarifa_No_Valor_Lancado = { "80", "81", "82", "83" },
          Header_Identificacoes = { new KeyValuePair<int, int>(33, 6) }
        }
      },
      {
        "637", new Perfil
        {
          Banco = "637",
          Nosso_Numero_Tamanho = 11,
          Data_Credito_Posicao = 386,
          Motivos_Posicao = 378,
          Motivos_Quantidade = 4
        }
      },
      {
        "707", new Perfil
        {
          Banco = "707",
          Data_Credito_Posicao = 386,
          Motivos_Posicao = 378,
          Motivos_Quantidade = 4,
          Header_Identificacoes = { new KeyValuePair<int, int>(29, 7) }
        }
      }
    };

    internal static bool Tem_Leitor(string sBanco)
    {
      return myPerfis.ContainsKey(sBanco);
    }

    internal static void Ler(List<string> listLinhas, Arquivo_Retorno objArquivo)
    {
      Perfil objPerfil = myPerfis[objArquivo.Banco];
      string sHeader = listLinhas[0];
      List<string> listAvisos = new List<string>();

      objArquivo.Header_Convenio = Leitor_Retorno.Trecho(sHeader, 27, 20).Trim();
      objArquivo.Header_Nome_Empresa = Leitor_Retorno.Trecho(sHeader, 47, 30).Trim();
      objArquivo.Header_Identificacoes.Add(Leitor_Retorno.Trecho(sHeader, 27, 20));

      foreach (KeyValuePair<int, int> objPosicao in objPerfil.Header_Identificacoes)
        objArquivo.Header_Identificacoes.Add(Leitor_Retorno.Trecho(sHeader, objPosicao.Key, objPosicao.Value));

      objArquivo.Data_Geracao = Leitor_Retorno.Data(sHeader, 95, "ddMMyy", "Data de geração do arquivo", listAvisos);
      objArquivo.Sequencial_Banco = Leitor_Retorno.Trecho(sHeader, objPerfil.Sequencial_Posicao, objPerfil.Sequencial_Tamanho).Trim();
      objArquivo.Avisos.AddRange(listAvisos);

      bool bTeveTrailer = false;

      for (int i = 1; i < listLinhas.Count; i++)
      {
        string sLinha = listLinhas[i];
        // In 400 the register type is the first character; types 1 and 7 are both read as bill
        // details.
        string sRegistro = Leitor_Retorno.Trecho(sLinha, 1, 1);

        if (sRegistro == "9")
          bTeveTrailer = true;
        else if (sRegistro == "1" || sRegistro == "7")
          objArquivo.Linhas.Add(Ler_Titulo(sLinha, i + 1, objPerfil));
      }

      if (!bTeveTrailer)
        objArquivo.Avisos.Add("O arquivo não tem o trailer (registro 9): pode estar incompleto.");
    }

    private static Linha_Retorno Ler_Titulo(string sLinha, int iNumero_Linha, Perfil objPerfil)
    {
      Linha_Retorno objLinha = new Linha_Retorno();
      List<string> listAvisos = objLinha.Avisos;
      List<string> listObservacoes = objLinha.Observacoes;

      objLinha.Numero_Linha = iNumero_Linha;
      objLinha.Texto = sLinha;

      objLinha.Identificacao_Conta = Leitor_Retorno.Trecho(sLinha, 18, 20);
      objLinha.Identificacao_Empresa = Leitor_Retorno.Trecho(sLinha, objPerfil.Titulo_Posicao, 25).Trim();

      objLinha.Nosso_Numero = Leitor_Retorno.Trecho(sLinha, objPerfil.Nosso_Numero_Posicao, objPerfil.Nosso_Numero_Tamanho).Trim();
      objLinha.Codigo_Ocorrencia = Leitor_Retorno.Trecho(sLinha, 109, 2);
      objLinha.Data_Ocorrencia = Leitor_Retorno.Data(sLinha, 111, "ddMMyy", "Data da ocorrência", listAvisos);
      objLinha.Numero_Documento = Leitor_Retorno.Trecho(sLinha, 117, 10).Trim();
      objLinha.Vencimento = Leitor_Retorno.Data(sLinha, 147, "ddMMyy", "Vencimento", listObservacoes);
      objLinha.Valor_Titulo = Leitor_Retorno.Valor(sLinha, 153, 13, 2, "Valor do título", listAvisos);
      objLinha.Tarifa = Leitor_Retorno.Valor(sLinha, objPerfil.Tarifa_Posicao, objPerfil.Tarifa_Tamanho, 2, "Tarifa", listObservacoes);
      objLinha.Outras_Despesas = Leitor_Retorno.Valor(sLinha, 189, 13, 2, "Outras despesas", listObservacoes);
      objLinha.IOF = Leitor_Retorno.Valor(sLinha, 215, 13, 2, "IOF", listObservacoes);
      objLinha.Abatimento = Leitor_Retorno.Valor(sLinha, 228, 13, 2, "Abatimento", listAvisos);
      objLinha.Desconto = Leitor_Retorno.Valor(sLinha, 241, 13, 2, "Desconto", listAvisos);
      // One amount serves as both paid and credited; it is split below according to the bank
      // profile.
      decimal cxConta = Leitor_Retorno.Valor(sLinha, 254, 13, 2, "Valor pago", listAvisos);
      objLinha.Juros = Leitor_Retorno.Valor(sLinha, 267, 13, 2, "Juros", listAvisos);
      // O campo de juros é o único acréscimo do 400
      objLinha.Acrescimos = objLinha.Juros;
      objLinha.Outros_Creditos = Leitor_Retorno.Valor(sLinha, 280, 13, 2, "Outros créditos", listObservacoes);
      objLinha.Data_Credito = Leitor_Retorno.Data(sLinha, objPerfil.Data_Credito_Posicao, "ddMMyy", "Data do crédito", listAvisos);

      // Ocorrências em que o valor lançado é a tarifa: sem tarifa informada, o valor pago vira tarifa
      if (objPerfil.Ocorrencias_Tarifa_No_Valor_Lancado.Contains(objLinha.Codigo_Ocorrencia)
        && objLinha.Tarifa == 0m && cxConta > 0m)
      {
        objLinha.Tarifa = cxConta;
        cxConta = 0m;
      }

      objLinha.Valor_Creditado = cxConta;
      // O pago é o creditado; quando a tarifa vem descontada, soma-se a tarifa
      objLinha.Valor_Pago = cxConta;

      // For example, credited 98.50 with fee 1.50 gives Valor_Pago 100.00; this applies only when
      // both amounts are above zero.
      if (objPerfil.Tarifa_Descontada_Do_Pago && cxConta > 0m && objLinha.Tarifa > 0m)
        objLinha.Valor_Pago = cxConta + objLinha.Tarifa;

      if (objPerfil.Motivos_Posicao > 0)
      {
        for (int i = 0; i < objPerfil.Motivos_Quantidade; i++)
        {
          string sMotivo = Leitor_Retorno.Trecho(sLinha, objPerfil.Motivos_Posicao + i * objPerfil.Motivos_Tamanho, objPerfil.Motivos_Tamanho).Trim();
          // Motivo todo zerado vale nada
          if (sMotivo.Length > 0 && sMotivo.Any(c => c != '0'))
            objLinha.Motivos.Add(sMotivo);
        }
      }

      if (objPerfil.Codigo_Original_Posicao > 0)
      {
        // Read only for profiles that set this position; it holds a two-digit original occurrence
        // code.
        string sOriginal = Leitor_Retorno.Trecho(sLinha, objPerfil.Codigo_Original_Posicao, 2);

        if (sOriginal == "95")
          listObservacoes.Add("O banco marcou a linha como baixa ou liquidação por Pix (Bolepix). Confira se o valor entrou na conta e se o título foi baixado.");
        else if (sOriginal == "03")
          listObservacoes.Add("O banco marcou a linha como liquidação parcial. Confira o valor recebido e o saldo do título.");
      }

      if (objLinha.Codigo_Ocorrencia.Length != 2 || !objLinha.Codigo_Ocorrencia.All(c => c >= '0' && c <= '9'))
        listAvisos.Add("Código de ocorrência inválido (\"" + objLinha.Codigo_Ocorrencia + "\").");

      return objLinha;
    }
  }
}
