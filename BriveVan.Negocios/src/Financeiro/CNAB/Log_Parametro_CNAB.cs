/*
 * Records each change of a CNAB remittance parameter as a security event. Each event is written
 * for one parameter and is identified by a reference key that joins the account key and the
 * parameter name.
 */
using System;
using System.Collections.Generic;
using CALTARIX;
using BriveVan.Global.GlobalUtil;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;

namespace BriveVan.Negocios.Financeiro.CNAB
{
  /// <summary>
  /// Registro em EVENTO da alteração de um parâmetro de remessa CNAB.
  ///
  /// Existe um registro por parâmetro alterado (conta, parâmetro, valor anterior e novo).
  /// </summary>
  internal static class Log_Parametro_CNAB
  {
    /// <summary>
    /// Written as the previous value when that value is null, which keeps a missing previous value
    /// apart from an empty one.
    /// </summary>
    internal const String cntSem_Linha = "(sem linha)";

    /// <summary>
    /// Chave do parâmetro (conta + parâmetro).
    /// </summary>
    internal static String Chave(String sBacc_Pkey, String sParametro)
    {
      // Null parts count as empty and both parts are trimmed, so " 12 " and "Multa " give
      // "12|Multa".
      return (sBacc_Pkey ?? String.Empty).Trim() + "|" + (sParametro ?? String.Empty).Trim();
    }

    internal static void Registrar(ConexaoSqlClient objConexao,
                                   String sFonte,
                                   String sBacc_Pkey,
                                   String sParametro,
                                   String sValor_Anterior,
                                   String sValor_Novo,
                                   String sOrigem)
    {
      // Field values for the event body; account and parameter are trimmed as in Chave, and a null
      // new value or origin becomes empty text.
      KeyValuePair<String, String>[] arrCampos =
      {
        new KeyValuePair<String, String>("Conta", (sBacc_Pkey ?? String.Empty).Trim()),
        new KeyValuePair<String, String>("Parametro", (sParametro ?? String.Empty).Trim()),
        new KeyValuePair<String, String>("Valor_Anterior", sValor_Anterior ?? cntSem_Linha),
        new KeyValuePair<String, String>("Valor_Novo", sValor_Novo ?? String.Empty),
        new KeyValuePair<String, String>("Origem", sOrigem ?? String.Empty),
      };

      // The trimmed account key and the Chave result are passed as the event's identifying values,
      // with the origin text alongside them and no restriction list.
      Seguranca.Registrar_Evento(objConexao,
                                 eEventos.Financeiro_Parametro_CNAB_Alterado,
                                 sFonte,
                                 (sBacc_Pkey ?? String.Empty).Trim(),
                                 Chave(sBacc_Pkey, sParametro),
                                 sOrigem ?? String.Empty,
                                 (List<clsRestricoes_Item>)null,
                                 arrCampos);
    }
  }
}
