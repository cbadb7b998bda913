using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;

namespace BriveVan.Negocios.Financeiro.CNAB.Retorno
{
  /// <summary>
  /// Identifica a conta do arquivo de retorno por casamento de conteúdo.
  /// 
  /// Os trechos de identificação do header e das primeiras 50 linhas do
  /// arquivo são comparados com o código de cada conta do banco e com os
  /// parâmetros CNAB dela. Entre as contas ativas ganha quem tem mais
  /// casamentos; empate não identifica conta e devolve o motivo.
  /// 
  /// Trechos com menos de 5 dígitos são ignorados: sequencial, valor e data
  /// do arquivo batem por acaso.
  /// </summary>
  public static class Identificacao_Conta
  {
    /// <summary>Trecho menor que isso não identifica conta alguma.</summary>
    private const int cntMinimo_Digitos = 5;

    /// <summary>
    /// Conta_ID is filled only when exactly one active account has the most matches. Otherwise it
    /// stays empty and Motivo says why. Candidatas keeps every account with at least one match.
    /// </summary>
    public static Resultado Identificar(
      Arquivo_Retorno objArquivo, DataTable dtContas, DataTable dtParametros)
    {
      Resultado objResultado = new Resultado();
      // This is a set, so a snippet repeated on every bill line counts once per account.
      HashSet<string> setArquivo = new HashSet<string>();

      foreach (string sIdentificacao in objArquivo.Header_Identificacoes)
      {
        Adicionar(setArquivo, sIdentificacao);
      }
      // Only the first 50 bill lines are compared.
      foreach (Linha_Retorno objLinha in objArquivo.Linhas.Take(50))
      {
        Adicionar(setArquivo, objLinha.Identificacao_Conta);
      }

      foreach (DataRow objConta in dtContas.Rows)
      {
        string sConta = objConta["bacc_pkey"].ToString();
        Candidata objCandidata = new Candidata()
        {
          Conta_ID = sConta,
          Descricao = objConta["Descricao"].ToString(),
          Ativa = Convert.ToBoolean(objConta["Ativa"])
        };

        HashSet<string> setConta = new HashSet<string>();
        string sCodigo = objConta["bacc_code"].ToString();
        Adicionar(setConta, sCodigo);
        /// O código do cadastro pode gravar a conta e o dígito juntos; o
        /// arquivo pode mandar o número sem o dígito.
        if (sCodigo.Contains("-"))
        {
          Adicionar(setConta, sCodigo.Substring(0, sCodigo.LastIndexOf('-')));
        }
        foreach (DataRow objParametro in dtParametros.Rows)
        {
          if (objParametro["bacc_pkey"].ToString() == sConta)
          {
            Adicionar(setConta, objParametro["Valor"].ToString());
          }
        }

        objCandidata.Casamentos = setArquivo
          .Where(s => setConta.Contains(s))
          .OrderBy(s => s)
          .ToList();
        // Accounts with no match never become candidates, so they never appear in either message
        // below.
        if (objCandidata.Casamentos.Count > 0)
        {
          objResultado.Candidatas.Add(objCandidata);
        }
      }

      /// Ordena: ativa primeiro, depois quem tem mais casamentos.
      objResultado.Candidatas = objResultado.Candidatas
        .OrderByDescending(c => c.Ativa).ThenByDescending(c => c.Casamentos.Count)
        .ToList();

      List<Candidata> listAtivas = objResultado.Candidatas.Where(c => c.Ativa).ToList();
      // Here every candidate is inactive, and after the sort the first one is the inactive account
      // with the most matches.
      if (listAtivas.Count == 0)
      {
        objResultado.Motivo = objResultado.Candidatas.Count > 0
          ? "O arquivo é da conta " + objResultado.Candidatas[0].Descricao +
            ", que está encerrada."
          : "Nenhuma conta do banco " + objArquivo.Banco + " tem o código ou os " +
            "parâmetros CNAB que o arquivo informa. Confira o cadastro da conta e " +
            "os parâmetros CNAB (código do beneficiário, convênio ou código da empresa).";
        return objResultado;
      }

      // Only active accounts compete: an inactive account with more matches never wins over an
      // active one.
      int intMaximo = listAtivas.Max(c => c.Casamentos.Count);
      List<Candidata> listMelhores = listAtivas.Where(c => c.Casamentos.Count == intMaximo).ToList();
      if (listMelhores.Count > 1)
      {
        objResultado.Motivo = "O arquivo serve a mais de uma conta (" +
          string.Join(", ", listMelhores.Select(c => c.Descricao)) +
          "). Deixe o código do beneficiário, convênio ou código da empresa só " +
          "na conta de cobrança certa.";
        return objResultado;
      }

      objResultado.Conta_ID = listMelhores[0].Conta_ID;
      return objResultado;
    }

    /// <summary>
    /// Entra com todos os dígitos do trecho juntos e com cada grupo de
    /// dígitos separado por qualquer outro caractere.
    /// </summary>
    private static void Adicionar(HashSet<string> set, string sTrecho)
    {
      if (string.IsNullOrEmpty(sTrecho))
      {
        return;
      }
      // Example: "00123-456789" adds "123456789" from all its digits and "456789" from its groups;
      // "123" is too short and is dropped.
      Adicionar_Numero(set, new string(sTrecho.Where(c => c >= '0' && c <= '9').ToArray()));
      foreach (string sParte in Regex.Split(sTrecho, "[^0-9]+"))
      {
        Adicionar_Numero(set, sParte);
      }
    }

    private static void Adicionar_Numero(HashSet<string> set, string sDigitos)
    {
      // Leading zeros go so that zero-padded fields match the register. An all-zero field ends up
      // empty and is dropped.
      sDigitos = sDigitos.TrimStart('0');
      if (sDigitos.Length >= cntMinimo_Digitos)
      {
        set.Add(sDigitos);
      }
    }

    public class Candidata
    {
      public string Conta_ID { get; internal set; } = string.Empty;
      public string Descricao { get; internal set; } = string.Empty;
      public bool Ativa { get; internal set; } = true;
      /// <summary>Trechos do arquivo achados no cadastro dela.</summary>
      public List<string> Casamentos { get; internal set; } = new List<string>();
    }

    public class Resultado
    {
      public string Conta_ID { get; internal set; } = string.Empty;
      public string Motivo { get; internal set; } = string.Empty;
      public List<Candidata> Candidatas { get; internal set; } = new List<Candidata>();
    }
  }
}
