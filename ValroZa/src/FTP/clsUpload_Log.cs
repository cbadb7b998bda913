/*
 * Writes one row per Storage upload attempt and reads recent rows back, each call through its own
 * stored procedure. Every method opens its own connection and closes it in finally. Gravar records
 * the logged-in employee and the machine name alongside the upload data, and adds the backup
 * columns only when a Dados_Backup is supplied.
 */
using System;
using System.Data;
using CALTARIX;
using BriveVan.Global;

namespace ValroZa.FTP
{
    /// <summary>
    /// Log dos uploads pelo Storage (tabela ADMIN_Storage_Upload_Log). Grava
    /// direto no banco, como o cadastro de hosts.
    /// </summary>
    internal static class clsUpload_Log
    {
        /// <summary>
        /// Sent as TinyInt by Gravar, so these numbers are what the log stores. Changing them would
        /// change the meaning of rows already written.
        /// </summary>
        public enum eTipo
        {
            Upload = 1,
            Upload_Backup = 2
        }

        public enum eSituacao
        {
            Concluido = 1,
            Erro = 2,
            Cancelado = 3
        }

        /// <summary>
        /// Dados do backup enviado, gravados no log junto com o upload.
        /// </summary>
        public sealed class Dados_Backup
        {
            /// <summary>
            /// Null properties are sent as DBNull, and the strings default to empty.
            /// </summary>
            public int? Contrato_ID { get; set; }
            public string Servidor_SQL { get; set; } = string.Empty;
            public string Base { get; set; } = string.Empty;
            public long? Tamanho_Bak { get; set; }
        }

        /// <summary>
        /// Null strings are sent as empty text, and null ids or sizes as DBNull. Without objBackup,
        /// the backup parameters are not sent at all.
        /// </summary>
        public static void Gravar(eTipo enTipo, eSituacao enSituacao, int? iHost,
            string sHost_Nome, string sPasta, string sArquivo, long? lTamanho,
            TimeSpan tsDuracao, string sMensagem, Dados_Backup objBackup = null)
        {
            ConexaoSqlClient oCon = null;
            try
            {
                oCon = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
                Stored_Procedure stp = new Stored_Procedure("sp_ADMIN_Storage_Upload_Log_Gravar");
                stp.Adicionar_Parametro("@empl_pkey", SqlDbType.Char,
                    GlobalUtil.Logon.Usuario_Logado.Funcionario.ID);
                stp.Adicionar_Parametro("@estacao", SqlDbType.VarChar, Environment.MachineName);
                stp.Adicionar_Parametro("@tipo", SqlDbType.TinyInt, (int)enTipo);
                stp.Adicionar_Parametro("@situacao", SqlDbType.TinyInt, (int)enSituacao);
                stp.Adicionar_Parametro("@cahost_id", SqlDbType.Int,
                    iHost.HasValue ? (object)iHost.Value : DBNull.Value);
                stp.Adicionar_Parametro("@host_nome", SqlDbType.VarChar, sHost_Nome ?? string.Empty);
                stp.Adicionar_Parametro("@pasta", SqlDbType.VarChar, sPasta ?? string.Empty);
                stp.Adicionar_Parametro("@arquivo", SqlDbType.VarChar, sArquivo ?? string.Empty);
                stp.Adicionar_Parametro("@tamanho", SqlDbType.BigInt,
                    lTamanho.HasValue ? (object)lTamanho.Value : DBNull.Value);
                // Capping before the cast avoids overflow. Example: 30 days is 2,592,000,000 ms,
                // which exceeds 2,147,483,647 and is stored as int.MaxValue.
                stp.Adicionar_Parametro("@duracao_ms", SqlDbType.Int,
                    (int)Math.Min(tsDuracao.TotalMilliseconds, int.MaxValue));
                stp.Adicionar_Parametro("@mensagem", SqlDbType.VarChar, sMensagem ?? string.Empty);
                if (objBackup != null)
                {
                    /// @cahost_id acima e o destino do upload; este e o
                    /// contrato do backup.
                    stp.Adicionar_Parametro("@conts_id", SqlDbType.Int,
                        objBackup.Contrato_ID.HasValue ? (object)objBackup.Contrato_ID.Value : DBNull.Value);
                    stp.Adicionar_Parametro("@servidor_sql", SqlDbType.VarChar,
                        objBackup.Servidor_SQL ?? string.Empty);
                    stp.Adicionar_Parametro("@base", SqlDbType.VarChar, objBackup.Base ?? string.Empty);
                    stp.Adicionar_Parametro("@tamanho_bak", SqlDbType.BigInt,
                        objBackup.Tamanho_Bak.HasValue ? (object)objBackup.Tamanho_Bak.Value : DBNull.Value);
                }
                oCon.Executar_Stored_Procedure(stp);
            }
            finally
            {
                if (oCon != null) oCon.Fechar();
            }
        }

        /// <summary>
        /// Passes iDias unchanged to the listing procedure and returns its first table.
        /// </summary>
        public static DataTable Listar(int iDias)
        {
            ConexaoSqlClient oCon = null;
            try
            {
                oCon = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
                Stored_Procedure stp = new Stored_Procedure("sp_ADMIN_Storage_Upload_Log_Listar");
                stp.Adicionar_Parametro("@dias", SqlDbType.Int, iDias);
                oCon.Carregar_Stored_Procedure(stp);
                return stp.Retorno_DataSet.Tables[0];
            }
            finally
            {
                if (oCon != null) oCon.Fechar();
            }
        }
    }
}
