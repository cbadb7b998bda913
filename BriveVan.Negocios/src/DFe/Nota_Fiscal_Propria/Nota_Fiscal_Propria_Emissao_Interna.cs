/*
 * Decides how a note is to be issued and then records its issue in an internal series, both
 * through stored procedures on a connection the caller supplies. Avaliar reads one row and maps it
 * to an Avaliacao. Emitir opens a transaction, lets the procedure assign the number, logs a
 * security event in that same transaction and then commits. Both methods return a failure as an
 * Exception value instead of throwing it, and null means success.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Negocios.DFe.Nota_Fiscal_Propria
{
    public static class Nota_Fiscal_Propria_Emissao_Interna
    {
        public enum eModo
        {
            ATMOS,
            Sistema_Anterior,
            Recusa
        }

        /// <summary>
        /// Result of Avaliar. Its setters are internal, so only this assembly fills it, and Modo
        /// defaults to Recusa.
        /// </summary>
        public class Avaliacao
        {
            public int Nota_ID { get; internal set; }
            public string Nota_Pkey { get; internal set; } = string.Empty;
            public string Serie { get; internal set; } = string.Empty;
            public eModo Modo { get; internal set; } = eModo.Recusa;
            public string Motivo { get; internal set; } = string.Empty;
            public bool Imprime_Automatico { get; internal set; }
        }

        /// <summary>
        /// There is no connection check here. A missing first row, or a DBNull in
        /// Imprime_Automatico reaching Convert.ToBoolean, throws; that exception is returned and
        /// avaliacao stays null.
        /// </summary>
        public static Exception Avaliar(ConexaoSqlClient objConexao, int iFiou_ID, out Avaliacao avaliacao)
        {
            avaliacao = null;

            try
            {
                Stored_Procedure SP = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Emissao_Interna_Avaliar");
                SP.Adicionar_Parametro("@fiou_id", SqlDbType.Int, iFiou_ID, false);
                objConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                DataRow loDR = SP.Retorno_DataSet.Tables[0].Rows[0];
                // The comparison is exact and case-sensitive. "ATMOS" and "SISTEMA_ANTERIOR" map
                // to their modes, and any other text, including empty, becomes Recusa.
                string lsModo = loDR["Modo"].ToString().Trim();

                avaliacao = new Avaliacao()
                {
                    Nota_ID = iFiou_ID,
                    Nota_Pkey = loDR["fiou_pkey"].ToString().Trim(),
                    Serie = loDR["Serie"].ToString().Trim(),
                    Modo = lsModo == "ATMOS" ? eModo.ATMOS : lsModo == "SISTEMA_ANTERIOR" ? eModo.Sistema_Anterior : eModo.Recusa,
                    Motivo = loDR["Motivo"].ToString().Trim(),
                    Imprime_Automatico = Convert.ToBoolean(loDR["Imprime_Automatico"])
                };

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        // Emite a nota na serie interna: define o numero e grava numa transacao.
        public static Exception Emitir(ConexaoSqlClient objConexao, int iFiou_ID, string sFonte, out string sNumero)
        {
            sNumero = string.Empty;

            if (objConexao == null || objConexao.Estado_Conexao != ConnectionState.Open)
            {
                return new MensagemInformativa_Exception("Não há conexão aberta para emitir a nota.");
            }

            // Transaction depth on entry. The rollback loop below unwinds only the transactions
            // opened from here on, so a transaction the caller already holds survives a failure.
            int liTransacoes = objConexao.Contador_Transacoes;

            try
            {
                objConexao.Transacao_Begin();

                Stored_Procedure SP = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Emissao_Interna_Gravar");
                SP.Adicionar_Parametro("@fiou_id", SqlDbType.Int, iFiou_ID, false);
                objConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                DataRow loDR = SP.Retorno_DataSet.Tables[0].Rows[0];
                string lsNumero = loDR["Numero"].ToString().Trim();
                string lsPkey = loDR["fiou_pkey"].ToString().Trim();

                // Logged inside the transaction. If logging throws, the catch also rolls back the
                // number the procedure assigned.
                GlobalUtil.Seguranca.Registrar_Evento(objConexao, eEventos.Nota_Fiscal_Propria_Emitida_Serie_Interna,
                    sFonte, lsNumero, lsPkey,
                    "Nota " + lsNumero + " emitida (série sem protocolo)", null,
                    new KeyValuePair<string, string>("Nota_ID", iFiou_ID.ToString()),
                    new KeyValuePair<string, string>("Numero", lsNumero));

                objConexao.Transacao_Commit(false);
                // sNumero is set only after the commit, so on any failure callers see the empty
                // number.
                sNumero = lsNumero;
                return null;
            }
            catch (Exception ex)
            {
                // Rollback errors are swallowed so that the original exception is the one
                // reported.
                try
                {
                    while (objConexao.Contador_Transacoes > liTransacoes)
                    {
                        objConexao.Transacao_Rollback();
                    }
                }
                catch
                {
                }

                // The SqlException may arrive directly or as the inner exception one level down.
                SqlException loExcecao_SQL = (ex as SqlException) ?? (ex.InnerException as SqlException);

                // SQL Server gives number 50000 to RAISERROR with a message string.
                // Procedure-raised messages therefore come back as MensagemInformativa_Exception
                // with that text, and other errors are returned as they are.
                if (loExcecao_SQL != null && loExcecao_SQL.Number == 50000)
                {
                    return new MensagemInformativa_Exception(loExcecao_SQL.Message);
                }

                return ex;
            }
        }
    }
}
