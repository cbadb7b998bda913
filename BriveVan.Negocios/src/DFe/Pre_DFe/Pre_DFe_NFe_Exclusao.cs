/*
 * Deletes a pre-invoice built from an NF-e after checking it, and records the deletion in the
 * event log. Conferir and Excluir both read the same summary through _Conferir, which calls a
 * stored procedure and maps its first row into Pre_DFe_NFe_Exclusao_Dados. Excluir rereads the
 * data inside a transaction and refuses when the record is gone or has already produced an entry
 * invoice. Otherwise it writes the event and runs the delete procedure before committing. Both
 * public methods report failures by returning an Exception instead of throwing, return null on
 * success, and open and close their own connection only when the caller passes none.
 */
using CALTARIX;
using CALTARIX.Exceptions;

using Microsoft.Data.SqlClient;

using System;
using System.Collections.Generic;
using System.Data;

using BriveVan.Global;
using BriveVan.Objetos.Eventos;

namespace BriveVan.Negocios.DFe.Pre_DFe
{
    /// <summary>
    /// Snapshot of one pre-invoice row, used both for display and for the event log details;
    /// Descricao feeds the log message.
    /// </summary>
    public class Pre_DFe_NFe_Exclusao_Dados
    {
        public String Pdnfe_ID { get; internal set; } = String.Empty;
        public String Chave { get; internal set; } = String.Empty;
        public String Numero { get; internal set; } = String.Empty;
        public String Serie { get; internal set; } = String.Empty;
        public DateTime Emissao { get; internal set; } = DateTime.MinValue;
        public String Emitente { get; internal set; } = String.Empty;
        public String Documento_Emitente { get; internal set; } = String.Empty;
        public Decimal Valor { get; internal set; }
        public Int32 Itens { get; internal set; }
        public Boolean Gerou_Nota { get; internal set; }
        public String Nota_Entrada { get; internal set; } = String.Empty;

        public String Descricao => String.Format("NF-e {0} série {1} de {2}, {3:C}, {4} item(ns)", Numero, Serie, Emitente, Valor, Itens);
    }

    /// <summary>
    /// Exclusão de pré-nota: confere a NF-e, registra o motivo no log de eventos e exclui a pré-nota.
    /// </summary>
    public static class Pre_DFe_NFe_Exclusao
    {
        public const string Diretiva = "DRTV_PRE_NOTA_EXCLUIR";

        /// <summary>Dados da pré-nota para a tela mostrar o que será excluído.</summary>
        public static Exception Conferir(string sPdnfe_ID, out Pre_DFe_NFe_Exclusao_Dados objDados, ConexaoSqlClient objConexao = null)
        {
            // Cleared first so callers see null whenever the method returns early or fails.
            objDados = null;
            Boolean boAbriuConexao_Local = false;

            try
            {
                // A connection passed in is left open for the caller; only a locally created one
                // is closed in finally.
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    boAbriuConexao_Local = true;
                }

                objDados = _Conferir(sPdnfe_ID, objConexao);

                if (objDados == null)
                {
                    // A missing row is reported as an informative message, not an error, matching
                    // the text that another user may have deleted it.
                    return new MensagemInformativa_Exception("Pré-nota não encontrada. Atualize a tela, outro usuário pode ter excluído.");
                }

                return null;
            }
            catch (Exception exAlgumProblema)
            {
                return exAlgumProblema;
            }
            finally
            {
                if (objConexao?.Estado_Conexao == ConnectionState.Open)
                {
                    if (boAbriuConexao_Local) objConexao.Fechar();
                }
            }
        }

        public static Exception Excluir(string sPdnfe_ID, string sMotivo, string sFonte, ConexaoSqlClient objConexao = null)
        {
            // A blank or whitespace-only reason is rejected before any database work, because the
            // reason is stored in the log.
            if (String.IsNullOrWhiteSpace(sMotivo))
            {
                return new MensagemInformativa_Exception("Informe o motivo da exclusão. Ele fica no log da pré-nota.");
            }

            Boolean boAbriuConexao_Local = false;
            Boolean boTransacaoAberta = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    boAbriuConexao_Local = true;
                }

                objConexao.Transacao_Begin();
                // The flag tracks whether a rollback is still owed; it is cleared after every
                // rollback or commit so the catch block never rolls back twice.
                boTransacaoAberta = true;

                // Rereading inside the transaction lets the checks below see the current state
                // rather than what Conferir showed earlier.
                Pre_DFe_NFe_Exclusao_Dados objDados = _Conferir(sPdnfe_ID, objConexao);

                if (objDados == null)
                {
                    objConexao.Transacao_Rollback();
                    boTransacaoAberta = false;

                    return new MensagemInformativa_Exception("Pré-nota não encontrada. Atualize a tela, outro usuário pode ter excluído.");
                }

                // A pre-invoice linked to an entry invoice is not removed; the user has to delete
                // the entry invoice first.
                if (objDados.Gerou_Nota)
                {
                    objConexao.Transacao_Rollback();
                    boTransacaoAberta = false;

                    return new MensagemInformativa_Exception("A pré-nota da NF-e " + objDados.Numero + " já gerou a nota de entrada " + objDados.Nota_Entrada + " e não pode ser excluída. Exclua antes a nota de entrada.");
                }

                // The event is written through the same connection before the delete. Its details
                // repeat each field so the log keeps the record after the row is gone. The
                // emission date is left empty when unknown, and the reason is trimmed.
                GlobalUtil.Seguranca.Registrar_Evento(
                    objConexao,
                    eEventos.Pre_Nota_Excluida,
                    sFonte,
                    objDados.Numero,
                    objDados.Pdnfe_ID,
                    "Pré-nota da " + objDados.Descricao + " excluída. Motivo: " + sMotivo.Trim(),
                    null,
                    new KeyValuePair<String, String>("Pre_Nota_ID", objDados.Pdnfe_ID),
                    new KeyValuePair<String, String>("Chave", objDados.Chave),
                    new KeyValuePair<String, String>("Numero", objDados.Numero),
                    new KeyValuePair<String, String>("Serie", objDados.Serie),
                    new KeyValuePair<String, String>("Emissao", objDados.Emissao == DateTime.MinValue ? String.Empty : objDados.Emissao.ToString("dd/MM/yyyy")),
                    new KeyValuePair<String, String>("Emitente", objDados.Emitente),
                    new KeyValuePair<String, String>("Documento_Emitente", objDados.Documento_Emitente),
                    new KeyValuePair<String, String>("Valor", objDados.Valor.ToString("N2")),
                    new KeyValuePair<String, String>("Itens", objDados.Itens.ToString()),
                    new KeyValuePair<String, String>("Motivo", sMotivo.Trim()));

                Stored_Procedure objStored = new Stored_Procedure("sp_clsPre_DFe_NFe_Excluir");
                objStored.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, sPdnfe_ID, false);

                objConexao.Executar_Stored_Procedure(objStored);

                // Clearing the flag after the commit keeps a later exception from attempting a
                // rollback.
                objConexao.Transacao_Commit(false);
                boTransacaoAberta = false;

                return null;
            }
            catch (Exception exAlgumProblema)
            {
                if (objConexao?.Estado_Conexao == ConnectionState.Open)
                {
                    if (boTransacaoAberta)
                    {
                        try
                        {
                            // A failing rollback is swallowed so that the caller receives the
                            // original exception.
                            objConexao.Transacao_Rollback();
                        }
                        catch
                        {
                        }
                    }
                }

                // SQL Server uses number 50000 for RAISERROR with a plain message text, so such
                // messages from the procedures become user-facing information instead of errors.
                if (exAlgumProblema is SqlException exSqlException && exSqlException.Number == 50000)
                {
                    return new MensagemInformativa_Exception(exSqlException.Message);
                }

                return exAlgumProblema;
            }
            finally
            {
                if (objConexao?.Estado_Conexao == ConnectionState.Open)
                {
                    if (boAbriuConexao_Local) objConexao.Fechar();
                }
            }
        }

        private static Pre_DFe_NFe_Exclusao_Dados _Conferir(string sPdnfe_ID, ConexaoSqlClient objConexao)
        {
            Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Pre_DFe_NFe_Exclusao_Conferir");
            objStored.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, sPdnfe_ID, false);

            objConexao.Carregar_Stored_Procedure(objStored);

            // No rows means the pre-invoice does not exist and yields null; otherwise only the
            // first row is read.
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                return null;
            }

            DataRow objRow = objStored.Retorno_DataSet.Tables[0].Rows[0];

            // Text fields are trimmed, a null emission date becomes DateTime.MinValue and a null
            // total becomes 0. Gerou_Nota is true whenever pdnfe_fiin_id holds a value.
            return new Pre_DFe_NFe_Exclusao_Dados
            {
                Pdnfe_ID = objRow["pdnfe_id"].ToString(),
                Chave = objRow["pdnfe_chNFe"].ToString().Trim(),
                Numero = objRow["pdnfe_ide_nNf"].ToString().Trim(),
                Serie = objRow["pdnfe_ide_serie"].ToString().Trim(),
                Emissao = objRow["pdnfe_ide_dhEmi"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(objRow["pdnfe_ide_dhEmi"]),
                Emitente = objRow["pdnfe_emit_xNome"].ToString().Trim(),
                Documento_Emitente = objRow["Documento_Emitente"].ToString().Trim(),
                Valor = objRow["pdnfe_total_vNF"] == DBNull.Value ? 0M : Convert.ToDecimal(objRow["pdnfe_total_vNF"]),
                Itens = Convert.ToInt32(objRow["Itens"]),
                Gerou_Nota = objRow["pdnfe_fiin_id"] != DBNull.Value,
                Nota_Entrada = objRow["Nota_Entrada"].ToString().Trim()
            };
        }
    }
}
