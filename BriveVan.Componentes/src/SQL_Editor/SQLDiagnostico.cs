using System;
using System.Data;
using CALTARIX;

namespace BriveVan.Componentes.SQL_Editor
{
    /// <summary>
    /// Consultas de diagnóstico do Editor SQL: índices, espaço do log, estatísticas
    /// e quem está segurando o banco. SQL Server comum no cliente, sem nada do
    /// Atmos, e só lê as views de sistema.
    /// </summary>
    public static class SQLDiagnostico
    {
        /// <summary>
        /// Abaixo disso não compensa mexer no índice.
        /// </summary>
        public const int cntPaginas_Minimo = 1000;

        /// <summary>
        /// Diz se o ALTER INDEX ... ONLINE = ON é aceito: nem toda edição tem,
        /// e na que não tem o comando falha.
        /// </summary>
        public static bool Suporta_Rebuild_Online(ConexaoSqlClient objConexao)
        {
            int iEngine;

            // SERVERPROPERTY always yields exactly one row, so Rows[0] exists.
            iEngine = Convert.ToInt32(objConexao.Carregar_DataSet("SELECT CAST(SERVERPROPERTY('EngineEdition') AS INT)").Tables[0].Rows[0][0]);

            switch (iEngine)
            {
                case 3:  //Enterprise, Developer e Evaluation
                case 5:  //SQL Database
                case 8:  //Managed Instance
                    return true;
            }

            // Every engine edition not listed above returns false.
            return false;
        }

        /// <summary>
        /// Índices com a sugestão já calculada: REBUILD, REORGANIZE, Pequeno, Heap,
        /// Columnstore ou Nenhuma. REBUILD quando a fragmentação passa de 30% ou o
        /// índice não admite REORGANIZE (sem lock de página); REORGANIZE quando fica
        /// entre 5% e 30%. Os que pedem ação vêm primeiro.
        /// </summary>
        public static DataTable Pegar_Indices(ConexaoSqlClient objConexao)
        {
            string sComando;

            // Fragmentation is averaged over partitions, weighted by page count. For example, 900
            // pages at 10% plus 100 pages at 50% gives 14%. Only IN_ROW_DATA units are counted, so
            // LOB and row-overflow pages do not change it. A zero page sum makes frag NULL; it is
            // shown as 0 and labelled Pequeno. The CASE order matters: heaps and columnstore are
            // labelled before size and fragmentation are checked, so they never get REBUILD or
            // REORGANIZE. The first ORDER BY key repeats those conditions, putting actionable
            // indexes first, then ranks by fragmentation times pages. Size assumes 8 KB pages, so
            // 1000 pages is about 7.81 MB.
            sComando = @"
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
        WHEN ips.page_count < " + cntPaginas_Minimo + @" THEN 'Pequeno'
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
    CASE WHEN i.index_id > 0 AND i.type NOT IN (5, 6) AND ips.page_count >= " + cntPaginas_Minimo + @" AND ips.frag >= 5 THEN 0 ELSE 1 END,
    ISNULL(ips.frag, 0) * ips.page_count DESC";

            return objConexao.Carregar_DataSet(sComando).Tables[0];
        }

        /// <summary>
        /// Linha única com a recovery model, o tamanho do log de transação e o espaço
        /// livre nele.
        /// </summary>
        public static DataRow Pegar_Log(ConexaoSqlClient objConexao)
        {
            string sComando;

            // 1048576 is the number of bytes in a MB. Both sources describe only the current
            // database, so the cross join yields one row, and Rows[0] below relies on that.
            sComando = @"
SELECT d.recovery_model_desc AS Modelo,
    CAST(lsu.total_log_size_in_bytes / 1048576.0 AS DECIMAL(18, 1)) AS Log_MB,
    CAST((lsu.total_log_size_in_bytes - lsu.used_log_space_in_bytes) / 1048576.0 AS DECIMAL(18, 1)) AS Log_Livre_MB
FROM sys.databases AS d
CROSS JOIN sys.dm_db_log_space_usage AS lsu
WHERE d.database_id = DB_ID()";

            return objConexao.Carregar_DataSet(sComando).Tables[0].Rows[0];
        }

        /// <summary>
        /// Estatísticas do próprio banco com a sugestão calculada: Atualizar, Em dia,
        /// Pequena ou Nunca calculada. A regra é o limiar do SQL Server, raiz de
        /// (1000 x linhas): num milhão de linhas, cerca de 31 mil modificações.
        /// As que pedem atualização vêm primeiro, depois pela proporção modificada.
        /// </summary>
        public static DataTable Pegar_Estatisticas(ConexaoSqlClient objConexao)
        {
            string sComando;

            // OUTER APPLY keeps statistics that have no properties row. Their NULL last_updated
            // becomes Nunca calculada, and Dias is NULL. Tables under 1000 rows are labelled
            // Pequena before the threshold is tested. Percentages divide by NULLIF(rows, 0), so an
            // empty table shows NULL instead of raising a division error. The first ORDER BY key
            // repeats the Atualizar conditions so those rows come first.
            sComando = @"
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

            return objConexao.Carregar_DataSet(sComando).Tables[0];
        }

        /// <summary>
        /// Transações abertas no servidor com idade, bloqueio, banco e último comando.
        /// </summary>
        public static DataTable Pegar_Transacoes(ConexaoSqlClient objConexao)
        {
            string sComando;

            // Inner joins keep only transactions bound to a session. Requests and connections are
            // left-joined because an idle session holding a transaction has no running request,
            // and then Bloqueado_Por is NULL. Dividing by 60.0 keeps the fraction, so 90 seconds
            // gives 1.5 minutes. The oldest transactions come first.
            sComando = @"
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

            return objConexao.Carregar_DataSet(sComando).Tables[0];
        }

        /// <summary>
        /// Sessões de usuário (exclui processos do sistema) com banco, status,
        /// bloqueio e último comando, para diagnóstico de bloqueio em tela.
        /// </summary>
        public static DataTable Pegar_Processos(ConexaoSqlClient objConexao)
        {
            string sComando;

            // Left joins keep idle sessions, whose command, wait and blocker columns are then
            // NULL. Ultimo_Comando comes from the connection's most recent handle, so it is shown
            // even when no request is running.
            sComando = @"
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

            return objConexao.Carregar_DataSet(sComando).Tables[0];
        }
    }
}
