/*
 * Records a release run in CALTARIX_Admin_Tools_Release, in two steps. Abrir inserts the run in
 * the in-progress state and returns its new id. Fechar takes that id and, in one transaction, adds
 * one CALTARIX_Admin_Tools_Release_Arquivo row per file and updates the run with its end time,
 * final state and log. Both open their own connection and close it in finally, even when the SQL
 * fails.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

using CALTARIX;
using BriveVan.Global;

namespace ValroZa.Release
{
    /// <summary>
    /// Gravação da corrida na tabela CALTARIX_Admin_Tools_Release, com o log completo e a lista dos arquivos gravados.
    /// </summary>
    internal static class clsRelease_Registro
    {
        /// <summary>
        /// Single-character values written to crlse_situacao. Abrir always writes cntEm_Andamento,
        /// and Fechar writes whichever one it is given.
        /// </summary>
        public const char cntEm_Andamento = 'A';
        public const char cntConcluido = 'O';
        public const char cntErro = 'E';
        public const char cntCancelado = 'C';

        public static int Abrir(DateTime dInicio, string sNome_Base, int iAvisos)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
                SQLEdit objInserir = new SQLEdit();
                objInserir.AddNew("CALTARIX_Admin_Tools_Release", SQLEdit.eType.Insert);
                objInserir.Fd("crlse_sessa_id", GlobalUtil.Sessao.Sessao_Atual.ID, SQLEdit.eSQLEdit_DataType.Numerico);
                objInserir.Fd("crlse_estacao", Environment.MachineName, SQLEdit.eSQLEdit_DataType.Texto);
                // The start time is written as invariant "yyyy-MM-dd HH:mm:ss" text, for example
                // 2024-03-05 14:07:09, so the machine's culture can't change the format.
                objInserir.Fd("crlse_inicio", dInicio.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), SQLEdit.eSQLEdit_DataType.Texto);
                objInserir.Fd("crlse_versao_dev", clsRelease_Parametros.Versao_Dev, SQLEdit.eSQLEdit_DataType.Texto);
                objInserir.Fd("crlse_nome", sNome_Base, SQLEdit.eSQLEdit_DataType.Texto);
                objInserir.Fd("crlse_situacao", cntEm_Andamento.ToString(), SQLEdit.eSQLEdit_DataType.Texto);
                objInserir.Fd("crlse_avisos", iAvisos.ToString(), SQLEdit.eSQLEdit_DataType.Numerico);
                objInserir.Fd("crlse_build", Convert.ToString(GlobalUtil.Compilacao), SQLEdit.eSQLEdit_DataType.Texto);
                objInserir.CreateSQL();
                // um lote com dois comandos: o insert e a leitura do id gerado
                return Convert.ToInt32(objConexao.Pegar_Campo(objInserir.SQL + "; SELECT CAST(SCOPE_IDENTITY() AS INT)", null));
            }
            finally
            {
                if (objConexao != null) objConexao.Fechar();
            }
        }

        public static void Fechar(int iRelease_ID, char cSituacao, string sLog, List<clsRelease_Arquivo> listArquivos)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
                StringBuilder sbSql = new StringBuilder();
                // Text values go through Texto. The numbers, tipo, hash and date are put into the
                // SQL directly. With an empty list only the update runs.
                foreach (clsRelease_Arquivo objArquivo in listArquivos)
                    sbSql.AppendLine("INSERT INTO CALTARIX_Admin_Tools_Release_Arquivo (crlar_crlse_id, crlar_tipo, crlar_nome, crlar_origem, crlar_tamanho, crlar_sha256, crlar_gravado) " +
                        "VALUES (" + iRelease_ID + ", '" + objArquivo.Tipo + "', " + Texto(objArquivo.Nome) + ", " + Texto(objArquivo.Origem) + ", " + objArquivo.Tamanho + ", '" + objArquivo.SHA256 + "', " +
                        "'" + objArquivo.Gravado.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "');");
                SQLEdit objAtualizar = new SQLEdit();
                objAtualizar.Edit("CALTARIX_Admin_Tools_Release", string.Format("WHERE crlse_id = {0}", iRelease_ID), SQLEdit.eType.Insert);
                objAtualizar.Fd("crlse_fim", "GETDATE()", SQLEdit.eSQLEdit_DataType.Funcao);
                objAtualizar.Fd("crlse_situacao", cSituacao.ToString(), SQLEdit.eSQLEdit_DataType.Texto);
                objAtualizar.Fd("crlse_log", sLog, SQLEdit.eSQLEdit_DataType.Texto);
                objAtualizar.CreateSQL();
                // The update comes after the file inserts, so the run's state and end time change
                // only together with its file rows.
                sbSql.AppendLine(objAtualizar.SQL);
                objConexao.Transacao_Begin();
                try
                {
                    objConexao.Executar_Sql(sbSql.ToString(), objConexao.Transacao);
                    objConexao.Transacao_Commit(false);
                }
                catch
                {
                    // Any failure is rolled back, if a transaction is still open, and then
                    // rethrown. The run row keeps whatever Abrir wrote.
                    if (objConexao.Em_Transacao) objConexao.Transacao_Rollback();
                    throw;
                }
            }
            finally
            {
                if (objConexao != null) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Null or empty becomes SQL NULL. Otherwise the value is quoted with single quotes
        /// doubled, so O'Neil becomes 'O''Neil'.
        /// </summary>
        private static string Texto(string sTexto)
        {
            return string.IsNullOrEmpty(sTexto) ? "NULL" : "'" + sTexto.Replace("'", "''") + "'";
        }
    }
}
