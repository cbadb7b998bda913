/*
 * Builds the per-database version report for service contracts and records which databases are
 * hidden from it. Listar opens an admin connection, checks whether the compatibility column and
 * the hidden-base table exist, builds a query to match with Montar_Sql, loads it, and lets
 * Completar add display columns. Ocultar and Reexibir write or delete the hide record for one
 * contract, server and database, and Pegar_Log reads the log of one execution. Each public method
 * opens its own connection and closes it in a finally block. Ocultacao_Disponivel is static state
 * that every Listar call overwrites.
 */
using CALTARIX;
using BriveVan.Global;
using System;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;

namespace ValroZa.Updater
{
    internal static class clsUpdater_Versoes
    {
        /// <summary>
        /// Age limits in days used by Completar: a backup older than 2 days, or a report older than
        /// 7 days, marks the row as stale.
        /// </summary>
        internal const int cntDias_Backup = 2;
        internal const int cntDias_Relato = 7;

        /// <summary>
        /// With bTodos true every row is returned; with false only contracts with no end date and
        /// rows that are not currently hidden are kept. The schema checks run on every call, so the
        /// query adapts to databases that lack the newer column or table.
        /// </summary>
        internal static DataTable Listar(bool bTodos)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
                // COL_LENGTH gives NULL when the column is missing. Only cupex_compat is checked,
                // yet bColunas also decides whether cupex_sql_versao is selected, so the two
                // columns are treated as present or absent together.
                object oCompat = objConexao.Pegar_Campo("SELECT COL_LENGTH('CALTARIX_Admin_Updater_Execucao', 'cupex_compat')");
                bool bColunas = oCompat != null && oCompat != DBNull.Value;

                // Set before the query runs, so after Listar returns it describes the database of
                // the latest listing.
                Ocultacao_Disponivel = Tabela_Ocultas_Existe(objConexao);

                DataTable dtVersoes = objConexao.Carregar_DataSet(Montar_Sql(bTodos, bColunas, Ocultacao_Disponivel)).Tables[0];
                // Completar reads Oculta, Oculta_Em, cupex_sql_versao and cifdb_sql_version, which
                // Montar_Sql emits in every branch.
                Completar(dtVersoes);
                return dtVersoes;
            }
            finally
            {
                objConexao?.Fechar();
            }
        }

        /// <summary>
        /// Shared by all callers and false until Listar has run once.
        /// </summary>
        internal static bool Ocultacao_Disponivel { get; private set; }

        private static bool Tabela_Ocultas_Existe(ConexaoSqlClient objConexao)
        {
            // OBJECT_ID returns NULL when no such table exists.
            object o = objConexao.Pegar_Campo("SELECT OBJECT_ID('CALTARIX_Admin_Updater_Base_Oculta')");
            return o != null && o != DBNull.Value;
        }

        /// <summary>
        /// When bOcultas is false, sRevogacao becomes (1 = 0). Oculta is then always 0, and the
        /// filter NOT (1 = 0) removes nothing.
        /// </summary>
        private static string Montar_Sql(bool bTodos, bool bColunas, bool bOcultas)
        {
            //A ocultação vale só enquanto o contrato diz que não houve atualização depois dela:
            //data da última execução e data do último relato contam como "atualização realizada"
            string sRevogacao = bOcultas ? "(O.cupoc_id IS NOT NULL AND O.cupoc_data > ISNULL(U.cupex_fim, '19000101') AND O.cupoc_data > ISNULL(I.cifdb_data_registro, '19000101'))" : "(1 = 0)";

            StringBuilder objSql = new StringBuilder();
            // Execucoes ranks only finished runs (cupex_fim set) for each contract, server and
            // database by descending id. Ordem = 1 in Ultima is therefore the newest finished run,
            // and runs still in progress never count.
            objSql.Append("WITH Execucoes AS (");
            objSql.Append("    SELECT cupex_id, cupex_conts_id, cupex_sql_servername, cupex_banco, cupex_producao, cupex_fim, cupex_resultado, ");
            objSql.Append("    cupex_versao_antes, cupex_versao_depois, cupex_sessa_id, ");
            objSql.Append(bColunas ? "cupex_sql_versao, cupex_compat, " : "CAST(NULL AS VARCHAR(32)) AS cupex_sql_versao, CAST(NULL AS INT) AS cupex_compat, ");
            objSql.Append("    ROW_NUMBER() OVER (PARTITION BY cupex_conts_id, cupex_sql_servername, cupex_banco ORDER BY cupex_id DESC) AS Ordem ");
            objSql.Append("    FROM CALTARIX_Admin_Updater_Execucao ");
            objSql.Append("    WHERE cupex_fim IS NOT NULL), ");
            objSql.Append("Ultima AS (SELECT * FROM Execucoes WHERE Ordem = 1), ");
            // Bases joins the databases reported by the client service with those whose latest run
            // was flagged as production. UNION removes duplicates, so a database in both sources
            // appears once. One that is only known from a non-production run is left out.
            objSql.Append("Bases AS (");
            objSql.Append("    SELECT cifdb_conts_id AS conts_id, cifdb_servername AS servername, cifdb_db_name AS banco FROM CALTARIX_Admin_Contrato_Servico_Info_BD ");
            objSql.Append("    UNION ");
            objSql.Append("    SELECT cupex_conts_id, cupex_sql_servername, cupex_banco FROM Ultima WHERE cupex_producao = 1) ");
            objSql.Append("SELECT C.conts_numero AS Contrato, RTRIM(LTRIM(ISNULL(cust_alia, ''))) AS Cliente, ");
            objSql.Append("B.banco AS Banco, B.servername AS Servidor, ");
            // Origem: present in both sources gives 'Serviço e técnico', only the service gives
            // 'Serviço do cliente', and otherwise the row came only from the technician's run.
            objSql.Append("CASE WHEN I.cifdb_id IS NOT NULL AND U.cupex_producao = 1 THEN 'Serviço e técnico' WHEN I.cifdb_id IS NOT NULL THEN 'Serviço do cliente' ELSE 'Declarada pelo técnico' END AS Origem, ");
            objSql.Append("ISNULL(U.cupex_versao_depois, U.cupex_versao_antes) AS Versao, ");
            // The highest update id overall, so it is the same value in every row.
            objSql.Append("(SELECT MAX(cupds_id) FROM CALTARIX_Admin_Updater) AS Disponivel, ");
            // Counts updates whose id is above the version after the run, falling back to the
            // version before it and then to 0. For example, version 40 with ids 41 to 45 present
            // gives 5. The value is NULL when the database has no finished run.
            objSql.Append("CASE WHEN U.cupex_id IS NULL THEN NULL ELSE (SELECT COUNT(*) FROM CALTARIX_Admin_Updater WHERE cupds_id > ISNULL(U.cupex_versao_depois, ISNULL(U.cupex_versao_antes, 0))) END AS Pendentes, ");
            objSql.Append("U.cupex_fim AS Ultima_Atualizacao, ISNULL(US.cuse_alia, '') AS Tecnico, ");
            objSql.Append("CASE U.cupex_resultado WHEN 'O' THEN 'OK' WHEN 'R' THEN 'OK COM RESSALVAS' WHEN 'E' THEN 'ERRO' ELSE '' END AS Resultado, ");
            objSql.Append("U.cupex_id AS Execucao, U.cupex_sql_versao, ISNULL(I.cifdb_sql_version, '') AS cifdb_sql_version, U.cupex_compat AS Compatibilidade, ");
            objSql.Append("I.cifdb_last_backup AS Ultimo_Backup, I.cifdb_data_registro AS Ultimo_Relato, ");
            objSql.Append("CAST(CASE WHEN C.conts_vigencia_fim IS NULL THEN 1 ELSE 0 END AS BIT) AS Vigente, ");
            objSql.Append("C.conts_id, ");
            objSql.Append("CAST(CASE WHEN " + sRevogacao + " THEN 1 ELSE 0 END AS BIT) AS Oculta, ");
            // Without the hidden-base table, typed NULL and empty placeholders keep the column set
            // the same, so Completar works either way.
            objSql.Append(bOcultas ? "O.cupoc_data AS Oculta_Em, ISNULL(OUS.cuse_alia, '') AS Oculta_Por, ISNULL(O.cupoc_motivo, '') AS Oculta_Motivo " : "CAST(NULL AS DATETIME) AS Oculta_Em, '' AS Oculta_Por, '' AS Oculta_Motivo ");
            objSql.Append("FROM Bases B ");
            objSql.Append("INNER JOIN CALTARIX_Admin_Contrato_Servico C ON C.conts_id = B.conts_id ");
            objSql.Append("LEFT JOIN Customer ON cust_pkey = C.conts_cust_fkey ");
            objSql.Append("LEFT JOIN CALTARIX_Admin_Contrato_Servico_Info_BD I ON I.cifdb_conts_id = B.conts_id AND I.cifdb_servername = B.servername AND I.cifdb_db_name = B.banco ");
            objSql.Append("LEFT JOIN Ultima U ON U.cupex_conts_id = B.conts_id AND U.cupex_sql_servername = B.servername AND U.cupex_banco = B.banco ");
            objSql.Append("LEFT JOIN CALTARIX_Sessao SS ON SS.sessa_id = U.cupex_sessa_id ");
            objSql.Append("LEFT JOIN CALTARIX_User US ON US.cuse_pkey = SS.sessa_cuse_fkey ");
            // These joins define the O alias that sRevogacao uses, which is why sRevogacao must be
            // the (1 = 0) form whenever they are skipped.
            if (bOcultas)
            {
                objSql.Append("LEFT JOIN CALTARIX_Admin_Updater_Base_Oculta O ON O.cupoc_conts_id = B.conts_id AND O.cupoc_sql_servername = B.servername AND O.cupoc_banco = B.banco ");
                objSql.Append("LEFT JOIN CALTARIX_Sessao OSS ON OSS.sessa_id = O.cupoc_sessa_id ");
                objSql.Append("LEFT JOIN CALTARIX_User OUS ON OUS.cuse_pkey = OSS.sessa_cuse_fkey ");
            }
            if (!bTodos)
                objSql.Append("WHERE C.conts_vigencia_fim IS NULL AND NOT " + sRevogacao + " ");
            // Cliente here is the select alias, that is, the trimmed customer alias with empty in
            // place of NULL.
            objSql.Append("ORDER BY Cliente, B.banco");
            return objSql.ToString();
        }

        /// <summary>
        /// Changes the loaded table in place by appending derived columns and filling them row by
        /// row.
        /// </summary>
        private static void Completar(DataTable dtVersoes)
        {
            dtVersoes.Columns.Add("SQL_Server", typeof(string));
            dtVersoes.Columns.Add("SQL_Abaixo_2017", typeof(bool));
            dtVersoes.Columns.Add("Backup_Antigo", typeof(bool));
            dtVersoes.Columns.Add("Relato_Antigo", typeof(bool));
            dtVersoes.Columns.Add("Ocultacao", typeof(string));

            foreach (DataRow r in dtVersoes.Rows)
            {
                // Oculta_Em is only converted when Oculta is true. That needs cupoc_data to be
                // greater than both dates, which a NULL value never is, so the value is set in
                // that case.
                r["Ocultacao"] = Convert.ToBoolean(r["Oculta"]) ? string.Format("Oculta em {0:dd/MM/yyyy} por {1}: {2}", Convert.ToDateTime(r["Oculta_Em"]), r["Oculta_Por"], r["Oculta_Motivo"]) : string.Empty;
                // A DBNull version turns into an empty string through ToString, which sends
                // Ano_SQL_Server to its text fallback.
                int iAno = Ano_SQL_Server(r["cupex_sql_versao"].ToString(), r["cifdb_sql_version"].ToString());
                r["SQL_Server"] = iAno > 0 ? string.Format("SQL Server {0}", iAno) : string.Empty;
                // An unknown year (0) never raises the below-2017 flag.
                r["SQL_Abaixo_2017"] = iAno > 0 && iAno < 2017;
                // A missing backup date never flags the row. The comparison uses local current
                // time minus cntDias_Backup days.
                r["Backup_Antigo"] = r["Ultimo_Backup"] != DBNull.Value && Convert.ToDateTime(r["Ultimo_Backup"]) < DateTime.Now.AddDays(-cntDias_Backup);
                r["Relato_Antigo"] = r["Ultimo_Relato"] != DBNull.Value && Convert.ToDateTime(r["Ultimo_Relato"]) < DateTime.Now.AddDays(-cntDias_Relato);
            }
        }

        /// <summary>
        /// Maps the major part of the product version to a release year, for example "15.0.2000.5"
        /// gives 15, which gives 2019. A non-numeric or unlisted major falls back to the first "SQL
        /// Server" followed by four digits in the service text, so "Microsoft SQL Server 2014 ..."
        /// gives 2014. If that also fails, the result is 0.
        /// </summary>
        private static int Ano_SQL_Server(string sProduct_Version, string sTexto_Servico)
        {
            if (int.TryParse(sProduct_Version.Split('.')[0], out int iMajor))
            {
                switch (iMajor)
                {
                    case 9: return 2005;
                    case 10: return 2008;
                    case 11: return 2012;
                    case 12: return 2014;
                    case 13: return 2016;
                    case 14: return 2017;
                    case 15: return 2019;
                    case 16: return 2022;
                    case 17: return 2025;
                }
            }

            Match m = Regex.Match(sTexto_Servico, "SQL Server (\\d{4})");
            return m.Success ? Convert.ToInt32(m.Groups[1].Value) : 0;
        }

        /// <summary>
        /// Sends the delete and the insert as one batch, so a key holds at most one hide record and
        /// hiding again replaces the reason and session. The current session id is stored so the
        /// listing can show who hid the row.
        /// </summary>
        internal static void Ocultar(int iContrato, string sServidor, string sBanco, string sMotivo)
        {
            string sChave = Chave_Sql(iContrato, sServidor, sBanco);
            StringBuilder objSql = new StringBuilder();
            objSql.Append("DELETE FROM CALTARIX_Admin_Updater_Base_Oculta WHERE " + sChave + " ");
            objSql.Append("INSERT INTO CALTARIX_Admin_Updater_Base_Oculta (cupoc_conts_id, cupoc_sql_servername, cupoc_banco, cupoc_sessa_id, cupoc_motivo) ");
            objSql.Append(string.Format("VALUES ({0}, '{1}', '{2}', {3}, '{4}')", iContrato, sServidor.Replace("'", "''"), sBanco.Replace("'", "''"), GlobalUtil.Sessao.Sessao_Atual.ID, sMotivo.Replace("'", "''")));
            Executar(objSql.ToString());
        }

        /// <summary>
        /// Removes the hide record so the row appears again in the default list. Apart from this, a
        /// hide also stops applying once a later finished run or report is recorded, through
        /// sRevogacao.
        /// </summary>
        internal static void Reexibir(int iContrato, string sServidor, string sBanco)
        {
            Executar("DELETE FROM CALTARIX_Admin_Updater_Base_Oculta WHERE " + Chave_Sql(iContrato, sServidor, sBanco));
        }

        /// <summary>
        /// The key shared by Ocultar and Reexibir. Single quotes are doubled so the text fits
        /// inside SQL string literals.
        /// </summary>
        private static string Chave_Sql(int iContrato, string sServidor, string sBanco)
        {
            return string.Format("cupoc_conts_id = {0} AND cupoc_sql_servername = '{1}' AND cupoc_banco = '{2}'", iContrato, sServidor.Replace("'", "''"), sBanco.Replace("'", "''"));
        }

        /// <summary>
        /// Opens one connection per statement and always closes it, even when execution throws.
        /// </summary>
        private static void Executar(string sSql)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
                objConexao.Executar_Sql(sSql);
            }
            finally
            {
                objConexao?.Fechar();
            }
        }

        /// <summary>
        /// Returns an empty string both when the execution id does not exist and when its log is
        /// NULL.
        /// </summary>
        internal static string Pegar_Log(int iExecucao)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
                object oLog = objConexao.Pegar_Campo(string.Format("SELECT cupex_log FROM CALTARIX_Admin_Updater_Execucao WHERE cupex_id = {0}", iExecucao));
                return oLog != null && oLog != DBNull.Value ? oLog.ToString() : string.Empty;
            }
            finally
            {
                objConexao?.Fechar();
            }
        }
    }
}
