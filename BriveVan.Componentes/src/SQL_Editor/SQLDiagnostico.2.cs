/*
 * Runs read-only diagnostic queries against SQL Server's catalog and dynamic management views
 * through a ConexaoSqlClient, and returns the first result table or row for display. Each method
 * is independent: it takes an open connection, issues one query through Carregar_DataSet, and
 * keeps no state between calls. The index and statistics queries rank their rows so that those
 * needing action come first. The transaction and session queries are not filtered to the current
 * database.
 */
using System;
using System.Data;
using CALTARIX;

namespace BriveVan.Componentes.SQL_Editor
{
    /// <summary>
    /// Consultas do diagnóstico do banco de dados (otimização + transações): fragmentação de
    /// índices, modo de recuperação e espaço do log de transação, estatísticas desatualizadas,
    /// transações abertas/bloqueantes e sessões em execução. Somente leitura e sob demanda.
    /// </summary>
    public static class SQLDiagnostico
    {
        /// <summary>Índices com menos páginas que isso são ignorados (a fragmentação deles não importa).</summary>
        public const int cntPaginas_Minimo = 1000;

        /// <summary>ALTER INDEX ... REBUILD WITH (ONLINE = ON) exige Azure SQL, Developer ou Enterprise.</summary>
        public static bool Suporta_Rebuild_Online(ConexaoSqlClient objConexao)
        {
            // Tables[0].Rows[0][0] assumes the scalar query returns exactly one row, and
            // Convert.ToInt32 unboxes it into the edition code that is compared below.
            int iEdicao = Convert.ToInt32(objConexao.Carregar_DataSet("SELECT CAST(SERVERPROPERTY('EngineEdition') AS INT)").Tables[0].Rows[0][0]);

            return iEdicao == 3 /* Enterprise */ || iEdicao == 5 /* Azure SQL Database */ || iEdicao == 8 /* Azure SQL Managed Instance */;
        }

        /// <summary>
        /// Fragmentation is averaged across partitions and weighted by page count. For example, 100
        /// pages at 10% and 900 pages at 50% give (1000 + 45000) / 1000 = 46%. Only IN_ROW_DATA
        /// allocation units are counted. Tamanho_MB treats a page as 8 KB, so 1280 pages give 10.00
        /// MB.
        /// </summary>
        public static DataTable Pegar_Indices(ConexaoSqlClient objConexao)
        {
            // In this interpolated verbatim string, cntPaginas_Minimo appears in both the
            // "Pequeno" label and the ORDER BY, so changing the constant moves both. Any literal
            // brace added to the SQL must be doubled.
            string sSQL = $@"
WITH ips AS (
    SELECT object_id, index_id,
        SUM(page_count) AS page_count,
        SUM(avg_fragmentation_in_percent * page_count) / NULLIF(SUM(page_count), 0) AS frag
    FROM sys.dm_db_index_physical_stats(DB_ID(), NULL, NULL, NULL, 'LIMITED')
    WHERE alloc_unit_type_desc = 'IN_ROW_DATA'
    GROUP BY object_id, index_id
)
SELECT
    OBJECT_SCHEMA_NAME(i.object_id) AS SchemaName,
    OBJECT_NAME(i.object_id) AS TableName,
    ISNULL(i.name, '<TABLE HEAP>') AS IndexName,
    i.index_id,
    i.type_desc AS Tipo,
    ips.page_count,
    CAST(ips.page_count * 8 / 1024.0 AS DECIMAL(18, 2)) AS Tamanho_MB,
    CAST(ISNULL(ips.frag, 0) AS DECIMAL(5, 1)) AS avg_fragmentation_in_percent,
    i.fill_factor AS Fill_Factor,
    STATS_DATE(i.object_id, i.index_id) AS Ultima_Estatistica,
    CASE
        WHEN i.index_id = 0 THEN 'Heap'
        WHEN i.type IN (5, 6) THEN 'Columnstore'
        WHEN ips.page_count < {cntPaginas_Minimo} THEN 'Pequeno'
        WHEN ips.frag > 30 THEN 'REBUILD'
        WHEN ips.frag >= 5 AND i.allow_page_locks = 0 THEN 'REBUILD'
        WHEN ips.frag >= 5 THEN 'REORGANIZE'
        ELSE 'Nenhuma'
    END AS Sugestao
FROM ips
JOIN sys.indexes AS i ON i.object_id = ips.object_id AND i.index_id = ips.index_id
JOIN sys.objects AS o ON o.object_id = i.object_id AND o.is_ms_shipped = 0
WHERE i.is_disabled = 0 AND i.is_hypothetical = 0
ORDER BY
    CASE WHEN i.index_id > 0 AND i.type NOT IN (5, 6) AND ips.page_count >= {cntPaginas_Minimo} AND ips.frag >= 5 THEN 0 ELSE 1 END,
    ISNULL(ips.frag, 0) * ips.page_count DESC";

            return objConexao.Carregar_DataSet(sSQL).Tables[0];
        }

        /// <summary>Modelo de recuperação (FULL/SIMPLE) e espaço total/livre do log do banco atual.</summary>
        public static DataRow Pegar_Log(ConexaoSqlClient objConexao)
        {
            // sys.dm_db_log_space_usage reports on the current database. The DB_ID() filter keeps
            // sys.databases to the same database, so the CROSS JOIN yields a single row. Dividing
            // bytes by 1048576 gives MB, so 52428800 bytes show as 50.0.
            string sSQL = @"
SELECT d.recovery_model_desc AS Modelo,
    CAST(lsu.total_log_size_in_bytes / 1048576.0 AS DECIMAL(18, 1)) AS Log_MB,
    CAST((lsu.total_log_size_in_bytes - lsu.used_log_space_in_bytes) / 1048576.0 AS DECIMAL(18, 1)) AS Log_Livre_MB
FROM sys.databases AS d
CROSS JOIN sys.dm_db_log_space_usage AS lsu
WHERE d.database_id = DB_ID()";

            // Rows[0] expects the single row described above and is not checked for an empty
            // result.
            return objConexao.Carregar_DataSet(sSQL).Tables[0].Rows[0];
        }

        /// <summary>
        /// Only user tables are included. OUTER APPLY keeps statistics that have no properties row,
        /// and a null last_updated becomes "Nunca calculada". As a worked threshold, a table with
        /// 1,000,000 rows needs SQRT(1e9), about 31,623 modifications, to reach "Atualizar". NULLIF
        /// turns a zero row count into a NULL percentage instead of a division error.
        /// </summary>
        public static DataTable Pegar_Estatisticas(ConexaoSqlClient objConexao)
        {
            // Estatísticas cujas linhas modificadas passaram de SQRT(1000 * linhas) — o gatilho clássico de atualização automática.
            string sSQL = @"
SELECT
    OBJECT_SCHEMA_NAME(s.object_id) AS SchemaName,
    OBJECT_NAME(s.object_id) AS TableName,
    s.name AS Estatistica,
    CASE WHEN s.auto_created = 1 THEN 'Automática' WHEN s.user_created = 1 THEN 'Manual' ELSE 'Índice' END AS Origem,
    sp.rows AS Linhas,
    sp.rows_sampled AS Linhas_Amostradas,
    CAST(sp.rows_sampled * 100.0 / NULLIF(sp.rows, 0) AS DECIMAL(5, 1)) AS Amostra_Pct,
    sp.modification_counter AS Modificacoes,
    CAST(sp.modification_counter * 100.0 / NULLIF(sp.rows, 0) AS DECIMAL(18, 1)) AS Modificado_Pct,
    sp.last_updated AS Ultima_Atualizacao,
    DATEDIFF(DAY, sp.last_updated, GETDATE()) AS Dias,
    CASE
        WHEN sp.last_updated IS NULL THEN 'Nunca calculada'
        WHEN sp.rows < 1000 THEN 'Pequena'
        WHEN sp.modification_counter >= SQRT(1000.0 * sp.rows) THEN 'Atualizar'
        ELSE 'Em dia'
    END AS Sugestao
FROM sys.stats AS s
JOIN sys.objects AS o ON o.object_id = s.object_id AND o.type = 'U' AND o.is_ms_shipped = 0
OUTER APPLY sys.dm_db_stats_properties(s.object_id, s.stats_id) AS sp
ORDER BY
    CASE WHEN sp.last_updated IS NOT NULL AND sp.rows >= 1000 AND sp.modification_counter >= SQRT(1000.0 * sp.rows) THEN 0 ELSE 1 END,
    sp.modification_counter * 1.0 / NULLIF(sp.rows, 0) DESC";

            return objConexao.Carregar_DataSet(sSQL).Tables[0];
        }

        /// <summary>
        /// The inner joins keep only transactions bound to a session. The LEFT JOIN to requests
        /// leaves Bloqueado_Por NULL for idle sessions, and results are ordered oldest first.
        /// Minutos_Fracionado is derived from the whole seconds, so 90 seconds become 1.5.
        /// </summary>
        public static DataTable Pegar_Transacoes(ConexaoSqlClient objConexao)
        {
            // Transações abertas em todo o servidor (todo banco), com o comando mais recente de cada sessão e o bloqueador, se houver.
            string sSQL = @"
SELECT
    st.session_id,
    s.login_name,
    s.host_name,
    s.program_name,
    DB_NAME(s.database_id) AS Banco,
    at.transaction_begin_time,
    DATEDIFF(SECOND, at.transaction_begin_time, GETDATE()) AS Segundos,
    DATEDIFF(SECOND, at.transaction_begin_time, GETDATE()) / 60.0 AS Minutos_Fracionado,
    r.blocking_session_id AS Bloqueado_Por,
    s.status,
    t.text AS Ultimo_Comando
FROM sys.dm_tran_active_transactions AS at
JOIN sys.dm_tran_session_transactions AS st ON at.transaction_id = st.transaction_id
JOIN sys.dm_exec_sessions AS s ON s.session_id = st.session_id
LEFT JOIN sys.dm_exec_requests AS r ON r.session_id = st.session_id
LEFT JOIN sys.dm_exec_connections AS c ON c.session_id = st.session_id
OUTER APPLY sys.dm_exec_sql_text(c.most_recent_sql_handle) AS t
ORDER BY at.transaction_begin_time";

            return objConexao.Carregar_DataSet(sSQL).Tables[0];
        }

        /// <summary>Sessões de usuário, com o comando, espera e bloqueador.</summary>
        public static DataTable Pegar_Processos(ConexaoSqlClient objConexao)
        {
            // Sessions with no running request still appear, with NULL command, wait and blocker
            // columns. The connection's most_recent_sql_handle still supplies their last batch
            // text. Results are grouped by database name, then by session.
            string sSQL = @"
SELECT
    s.session_id,
    s.login_name,
    s.host_name,
    s.program_name,
    DB_NAME(s.database_id) AS Banco,
    s.status,
    r.command,
    r.blocking_session_id AS Bloqueado_Por,
    r.wait_type,
    r.wait_time,
    s.open_transaction_count AS Transacoes_Abertas,
    s.last_request_start_time,
    t.text AS Ultimo_Comando
FROM sys.dm_exec_sessions AS s
LEFT JOIN sys.dm_exec_requests AS r ON r.session_id = s.session_id
LEFT JOIN sys.dm_exec_connections AS c ON c.session_id = s.session_id
OUTER APPLY sys.dm_exec_sql_text(c.most_recent_sql_handle) AS t
WHERE s.is_user_process = 1
ORDER BY DB_NAME(s.database_id), s.session_id";

            return objConexao.Carregar_DataSet(sSQL).Tables[0];
        }
    }
}
