using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using System;
using System.Collections.Generic;

namespace BriveVan.Negocios.Financeiro.CNAB
{
    /// <summary>
    /// Helper interno: registra no log de eventos toda alteracao nos
    /// parametros de uma conta bancaria para geracao de CNAB.
    /// </summary>
    internal static class Log_Parametro_CNAB
    {
        /// <summary>
        /// Stored as the previous value when sValor_Anterior is null, so a newly created parameter
        /// can be told apart from one whose old value was an empty string.
        /// </summary>
        internal const string cntSem_Linha = "(sem linha)";

        /// <summary>
        /// Builds the event key from the account and parameter, trimmed and joined by "|"; example:
        /// " 001 " and "Carteira" give "001|Carteira".
        /// </summary>
        internal static string Chave(string sBacc_Pkey, string sParametro)
        {
            // Null arguments become empty strings, so a null parameter gives "001|" rather than
            // throwing.
            return (sBacc_Pkey ?? string.Empty).Trim() + "|" + (sParametro ?? string.Empty).Trim();
        }

        /// <summary>
        /// Insere uma entrada no log de eventos para a alteracao de um
        /// parametro de uma conta. Se <paramref name="sValor_Anterior"/> for
        /// null, grava "(sem linha)".
        /// </summary>
        internal static void Registrar(ConexaoSqlClient objConexao, string sFonte, string sBacc_Pkey, string sParametro, string? sValor_Anterior, string? sValor_Novo, string sOrigem)
        {
            // The detail pairs are written in this order; only Valor_Anterior replaces null with
            // the marker, while the other fields fall back to empty strings.
            var lsDetections = new[]
            {
                new KeyValuePair<string, string>("Conta",          (sBacc_Pkey    ?? string.Empty).Trim()),
                new KeyValuePair<string, string>("Parametro",      (sParametro    ?? string.Empty).Trim()),
                new KeyValuePair<string, string>("Valor_Anterior", sValor_Anterior ?? cntSem_Linha),
                new KeyValuePair<string, string>("Valor_Novo",     sValor_Novo     ?? string.Empty),
                new KeyValuePair<string, string>("Origem",         sOrigem         ?? string.Empty),
            };

            // The account key is trimmed the same way here as in the detail entry and in Chave, so
            // all three stay consistent.
            GlobalUtil.Seguranca.Registrar_Evento(
                objConexao,
                eEventos.Financeiro_Parametro_CNAB_Alterado,
                sFonte,
                (sBacc_Pkey ?? string.Empty).Trim(),
                Chave(sBacc_Pkey, sParametro),
                sOrigem ?? string.Empty,
                (List<clsRestricoes_Item>?)null,
                lsDetections);
        }
    }
}
