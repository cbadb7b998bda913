/*
 * Restores SQL Server databases from backup files as a queue, working through the master database
 * of the server in String_Conexao. Carregar_Servidor takes a snapshot of the server: version,
 * existing bases, default folders, open sessions and last writes. Ler_Arquivos turns each backup's
 * header and file list into a SQLRestore_Item. Validar classifies every item against that snapshot
 * and sets Situacao and Mensagem. Executar_Fila then restores the ready items one at a time on one
 * connection, and Restaurar reads the Situacao from Validar to decide on REPLACE and on reusing
 * existing file paths. While a restore runs, a nested timer class polls its progress over a second
 * connection and reports through the queue's callback.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using CALTARIX;
using CALTARIX.Extensions;
using Microsoft.Data.SqlClient;

namespace BriveVan.Componentes.SQL_Editor
{
    public class SQLRestore
    {
        /// <summary>
        /// Compatibility levels below this only add a warning in Validar and never block a restore.
        /// For example, a backup at 130 gets the note and one at 140 does not.
        /// </summary>
        public const int cntCompat_Minimo = 140;

        /// <summary>
        /// A last write inside this span sets Gravacao_Recente in Validar. That adds a warning only
        /// when the destination will be replaced or is in use.
        /// </summary>
        public static readonly TimeSpan
            cntJanela_Gravacao_Recente = TimeSpan.FromHours(24);

        /// <summary>
        /// Kept upper-case so it can be compared with the destination after ToUpper. Validar
        /// refuses any of these as a destination.
        /// </summary>
        private static readonly string[] myBases_Sistema = { "MASTER", "MODEL", "MSDB", "TEMPDB" };

        /// <summary>
        /// Restaurar looks for this number among the SqlErrors of a failed RESTORE and then
        /// explains that the base gained a connection after validation.
        /// </summary>
        private const int cntErro_Base_Em_Uso = 3101;

        /// <summary>
        /// Contains a #DB placeholder. Every connection opened here, including the progress one,
        /// replaces it with master.
        /// </summary>
        public string String_Conexao { get; private set; } = string.Empty;

        public string Servidor { get; private set; } = string.Empty;

        /// <summary>
        /// Filled by Carregar_Servidor and 0 before it runs. At 0, Compat_Maximo is 0 and Validar
        /// treats every readable backup as newer than the server, so Carregar_Servidor must run
        /// first.
        /// </summary>
        public int Versao_Major_Servidor { get; private set; }

        public string Versao_Servidor => Descrever_Versao(Versao_Major_Servidor);

        // SQL 2012 (11) = 110, 2014 (12) = 120, 2016 (13) = 130, 2017 (14) = 140, 2019 (15) = 150
        public int Compat_Maximo => Versao_Major_Servidor * 10;

        /// <summary>
        /// Comes from the instance setting, or from the folder of master's data file when the
        /// instance reports none. Pasta_Log_Padrao falls back to this value in turn.
        /// </summary>
        public string Pasta_Dados_Padrao { get; private set; } = string.Empty;

        public string Pasta_Log_Padrao { get; private set; } = string.Empty;

        /// <summary>
        /// Caller's choice of folder for new data files; empty means Pasta_Dados_Padrao. When a
        /// base is replaced, Montar_Destinos keeps the folder of its existing files instead.
        /// </summary>
        public string Pasta_Dados { get; set; } = string.Empty;

        public string Pasta_Log { get; set; } = string.Empty;

        /// <summary>
        /// True when the login holds VIEW SERVER STATE. It gates the last-write lookup, and when
        /// false Validar marks every existing destination as Bloqueada.
        /// </summary>
        public bool Pode_Ver_Sessoes { get; private set; }

        // Quando o SQL iniciou. Gravação desde então marca a última gravação da base.
        public DateTime? Inicio_SQL { get; private set; }

        /// <summary>
        /// Names are upper-cased, so every lookup uses ToUpper of the destination.
        /// </summary>
        private List<string> myBases_Existentes = new List<string>();

        /// <summary>
        /// Maps an upper-cased base name to one readable line per user session connected to it.
        /// </summary>
        private Dictionary<string, List<string>> mySessoes_Por_Base = new Dictionary<string, List<string>>();

        /// <summary>
        /// Maps an upper-cased base name to its latest last_user_update. It is only filled when
        /// Pode_Ver_Sessoes is true.
        /// </summary>
        private Dictionary<string, DateTime> myUltima_Gravacao_Por_Base = new Dictionary<string, DateTime>();

        /// <summary>
        /// Only stores the string. Nothing reaches the server until Carregar_Servidor.
        /// </summary>
        public SQLRestore(string sString_Conexao)
        {
            String_Conexao = sString_Conexao;
        }

        // ServerName e versão vêm pela mesma conexão que o restore usa.
        public Exception Carregar_Servidor()
        {
            // Returns the exception instead of throwing it, and null on success. After a failure
            // partway through, properties set before the failing query hold new values and later
            // ones keep the previous call's values.
            ConexaoSqlClient objConn = null;

            try
            {
                // With #DB replaced by master, all the queries below run against master whatever
                // base the string names.
                objConn = new ConexaoSqlClient(String_Conexao.Replace("#DB", "master"));

                DataTable dtServidor = objConn.Carregar_DataSet(
                    "SELECT CAST(SERVERPROPERTY('ServerName') AS NVARCHAR(256)) AS Servidor, " +
                    "CAST(SERVERPROPERTY('ProductMajorVersion') AS INT) AS Versao_Major").Tables[0];

                // Only the first row is read; SERVERPROPERTY queries return a single row.
                Servidor = dtServidor.Rows[0]["Servidor"].ToString();
                Versao_Major_Servidor = Convert.ToInt32(dtServidor.Rows[0]["Versao_Major"]);

                // Replaced whole on each call, so calling again picks up bases created or dropped
                // in between.
                myBases_Existentes = objConn.Carregar_DataSet("SELECT name FROM sys.databases")
                    .Tables[0].AsEnumerable().Select(r => r["name"].ToString().ToUpper()).ToList();

                // Pasta configurada na instância. Se vier vazio, usa a pasta ao lado dos
                // arquivos de sistema, que é onde essa instância já guarda as bases.
                DataTable dtPastas = objConn.Carregar_DataSet(
                    "SELECT CAST(SERVERPROPERTY('InstanceDefaultDataPath') AS NVARCHAR(512)) AS Pasta_Dados, " +
                    "CAST(SERVERPROPERTY('InstanceDefaultLogPath') AS NVARCHAR(512)) AS Pasta_Log, " +
                    "(SELECT physical_name FROM sys.master_files WHERE database_id = 1 AND file_id = 1) AS Arquivo_Master").Tables[0];

                // Directory of master's primary data file (database_id 1, file_id 1). It is used
                // only as a fallback when the instance has no default data path.
                string sPasta_Master = Path.GetDirectoryName(dtPastas.Rows[0]["Arquivo_Master"].ToString());
                Pasta_Dados_Padrao = dtPastas.Rows[0]["Pasta_Dados"].ToString();
                Pasta_Log_Padrao = dtPastas.Rows[0]["Pasta_Log"].ToString();

                // Instância sem pasta padrão definida vem com isso em branco.
                if (Pasta_Dados_Padrao.IsNullOrWhiteSpace())
                {
                    Pasta_Dados_Padrao = sPasta_Master;
                }

                if (Pasta_Log_Padrao.IsNullOrWhiteSpace())
                {
                    Pasta_Log_Padrao = Pasta_Dados_Padrao;
                }

                // HAS_PERMS_BY_NAME gives 1 when the permission is held; any other value counts as
                // false.
                Pode_Ver_Sessoes = Convert.ToInt32(objConn.Carregar_DataSet(
                    "SELECT HAS_PERMS_BY_NAME(NULL, NULL, 'VIEW SERVER STATE')").Tables[0].Rows[0][0]) == 1;

                // Rebuilt from scratch on each call so sessions from an earlier load don't linger.
                mySessoes_Por_Base = new Dictionary<string, List<string>>();

                // Quem está conectado em cada base, por nome do host. Desconectar não é
                // parte do fluxo, a vitrine só avisa quando o restore ia bater numa base em uso.
                DataTable dtSessoes = objConn.Carregar_DataSet(
                    "SELECT DB_NAME(database_id) AS Base, login_name, host_name, program_name, " +
                    "last_request_end_time FROM sys.dm_exec_sessions " +
                    "WHERE is_user_process = 1 AND session_id <> @@SPID AND database_id > 4").Tables[0];

                // The query skips system bases (database_id 1 to 4) and this connection's own
                // @@SPID, so only other user sessions on user bases are grouped here.
                foreach (DataRow drSessao in dtSessoes.Rows)
                {
                    string sBase = drSessao["Base"].ToString().ToUpper();

                    if (!mySessoes_Por_Base.ContainsKey(sBase))
                    {
                        mySessoes_Por_Base.Add(sBase, new List<string>());
                    }

                    // Último uso ajuda a separar conexão de hoje de conexão presa desde ontem.
                    string sUltimo_Uso = drSessao["last_request_end_time"] == DBNull.Value
                        ? string.Empty
                        : $", último uso {Convert.ToDateTime(drSessao["last_request_end_time"]):dd/MM HH:mm}";

                    // Each entry reads as login em host (program, último uso dd/MM HH:mm). The
                    // last-use part is left out when the session never finished a request.
                    mySessoes_Por_Base[sBase].Add(
                        $"{drSessao["login_name"]} em {drSessao["host_name"]} ({drSessao["program_name"]}{sUltimo_Uso})");
                }

                // Cleared before the permission check so that, without the permission, no
                // last-write data from an earlier call survives.
                myUltima_Gravacao_Por_Base = new Dictionary<string, DateTime>();
                Inicio_SQL = null;

                if (Pode_Ver_Sessoes)
                {
                    // Index usage stats only count writes since the server started. A base missing
                    // from the map therefore had no tracked write since this moment, which Validar
                    // reports.
                    Inicio_SQL = Convert.ToDateTime(objConn.Carregar_DataSet(
                        "SELECT sqlserver_start_time FROM sys.dm_os_sys_info").Tables[0].Rows[0][0]);

                    DataTable dtGravacao = objConn.Carregar_DataSet(
                        "SELECT DB_NAME(database_id) AS Base, MAX(last_user_update) AS Ultima " +
                        "FROM sys.dm_db_index_usage_stats WHERE database_id > 4 GROUP BY database_id").Tables[0];

                    foreach (DataRow drGravacao in dtGravacao.Rows)
                    {
                        // Rows with no write yet, or whose database_id no longer maps to a name,
                        // are skipped.
                        if (drGravacao["Ultima"] != DBNull.Value && drGravacao["Base"] != DBNull.Value)
                        {
                            myUltima_Gravacao_Por_Base[drGravacao["Base"].ToString().ToUpper()] =
                                Convert.ToDateTime(drGravacao["Ultima"]);
                        }
                    }
                }

                return null!;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                // Closes only a connection that is open, so a failed constructor or an already
                // closed connection is left alone.
                if (objConn != null && objConn.Estado_Conexao == ConnectionState.Open)
                {
                    objConn.Fechar();
                }
            }
        }

        /// <summary>
        /// Reads every file over one master connection. A problem with a single file is caught
        /// inside Ler_Arquivo and recorded on its item, so one bad file doesn't stop the rest. Any
        /// exception outside Ler_Arquivo has no catch here and reaches the caller after the finally
        /// runs.
        /// </summary>
        public List<SQLRestore_Item> Ler_Arquivos(IEnumerable<string> arquivos)
        {
            List<SQLRestore_Item> itens = new List<SQLRestore_Item>();
            ConexaoSqlClient objConn = null;

            try
            {
                objConn = new ConexaoSqlClient(String_Conexao.Replace("#DB", "master"));

                foreach (string sArquivo in arquivos)
                {
                    itens.Add(Ler_Arquivo(objConn.Conexao, sArquivo));
                }
            }
            finally
            {
                if (objConn != null && objConn.Estado_Conexao == ConnectionState.Open)
                {
                    objConn.Fechar();
                }
            }

            return itens;
        }

        // RESTORE HEADERONLY e FILELISTONLY só leem o arquivo.
        private SQLRestore_Item Ler_Arquivo(SqlConnection objConn, string sArquivo)
        {
            // Leitura_Ok stays false unless every step below succeeds. Any exception becomes
            // Mensagem_Leitura, so the item still shows in the list with a reason.
            SQLRestore_Item item = new SQLRestore_Item();
            item.Arquivo = sArquivo;

            try
            {
                // Position 0 means Carregar_Tabela adds no @Posicao parameter, which matches this
                // statement.
                DataTable dtBackups = Carregar_Tabela(objConn,
                    "RESTORE HEADERONLY FROM DISK = @Arquivo", sArquivo, 0);

                // BackupType 1 é backup completo. Resto do arquivo é log ou diferencial,
                // e restaurar um banco novo a partir de log não faz sentido nesse fluxo.
                List<DataRow> lstCompletos = dtBackups.AsEnumerable()
                    .Where(r => Convert.ToInt32(r["BackupType"]) == 1)
                    .OrderByDescending(r => Convert.ToDateTime(r["BackupFinishDate"])).ToList();

                // A file with only differential or log backups ends here, with Leitura_Ok still
                // false.
                if (lstCompletos.Count == 0)
                {
                    item.Mensagem_Leitura = "O arquivo não tem backup completo da base. Diferencial e log não são restaurados por aqui.";
                    return item;
                }

                // The newest full backup by finish date wins. Example: full backups at positions 1
                // and 3 and a log at 2 give Posicao 3.
                DataRow drBackup = lstCompletos[0];
                item.Posicao = Convert.ToInt32(drBackup["Position"]);
                item.Base_Origem = drBackup["DatabaseName"].ToString()!;
                // The destination defaults to the original name. Validar later trims and checks
                // whatever the user changes it to.
                item.Base_Destino = item.Base_Origem;
                item.Data_Backup = Convert.ToDateTime(drBackup["BackupFinishDate"]);
                item.Versao_Major_Backup = Convert.ToInt32(drBackup["SoftwareVersionMajor"]);
                item.Versao_Backup = $"{Descrever_Versao(item.Versao_Major_Backup)} ({drBackup["SoftwareVersionMajor"]}.{drBackup["SoftwareVersionMinor"]}.{drBackup["SoftwareVersionBuild"]})";
                item.Compat_Backup = Convert.ToInt32(drBackup["CompatibilityLevel"]);

                // Counts every backup set in the file, full or not. One full backup plus two logs
                // also gets this note, mentioning 3 backups.
                if (dtBackups.Rows.Count > 1)
                {
                    item.Mensagem_Leitura = $"O arquivo tem {dtBackups.Rows.Count} backups. Será usado o completo mais recente (posição {item.Posicao}).";
                }

                // File list of the chosen set only. Its row order drives the pairing of logical
                // files with paths in Montar_Destinos.
                DataTable dtArquivos = Carregar_Tabela(objConn,
                    "RESTORE FILELISTONLY FROM DISK = @Arquivo WITH FILE = @Posicao", sArquivo, item.Posicao);

                foreach (DataRow drArquivo in dtArquivos.Rows)
                {
                    item.Arquivos_Logicos.Add(new SQLRestore_Item.Arquivo_Logico()
                    {
                        Nome_Logico = drArquivo["LogicalName"].ToString()!,
                        Caminho_Original = drArquivo["PhysicalName"].ToString()!,
                        Tipo = drArquivo["Type"].ToString()!,
                    });
                }

                item.Leitura_Ok = true;
            }
            catch (Exception ex)
            {
                item.Mensagem_Leitura = "Não foi possível ler o arquivo. " + ex.Message;
            }

            return item;
        }

        // Parâmetro entra como dado. Nunca vai pelo texto do SQL.
        private DataTable Carregar_Tabela(SqlConnection objConn, string sSql, string sArquivo, int iPosicao)
        {
            // CommandTimeout 0 removes the client time limit, so reading a large or slow backup
            // file is never cut off.
            using (SqlCommand objCmd = new SqlCommand(sSql, objConn))
            {
                objCmd.CommandTimeout = 0;
                objCmd.Parameters.Add("@Arquivo", SqlDbType.NVarChar, 4000).Value = sArquivo;

                // @Posicao is added only for positive positions, so the HEADERONLY statement
                // carries no unused parameter.
                if (iPosicao > 0)
                {
                    objCmd.Parameters.Add("@Posicao", SqlDbType.Int).Value = iPosicao;
                }

                DataTable dtRetorno = new DataTable();

                using (SqlDataAdapter objAdp = new SqlDataAdapter(objCmd))
                {
                    objAdp.Fill(dtRetorno);
                }

                return dtRetorno;
            }
        }

        // Valida estado atual do servidor e do conteúdo do backup.
        public void Validar(List<SQLRestore_Item> itens)
        {
            // Runs over all items and rewrites Situacao, Mensagem and the last-write fields each
            // time. A second call after a new Carregar_Servidor therefore reflects the fresh
            // snapshot.
            char[] cInvalidos = Path.GetInvalidFileNameChars();

            foreach (SQLRestore_Item item in itens)
            {
                // Bases already restored keep their final state and are not judged again.
                if (item.Executado_Com_Sucesso)
                {
                    continue;
                }

                // The trimmed name is written back, so Restaurar and Montar_Destinos use the same
                // name that was validated.
                item.Base_Destino = (item.Base_Destino ?? string.Empty).Trim();

                List<string> lstAvisos = new List<string>();
                item.Ultima_Gravacao = null;
                item.Ultima_Gravacao_Descricao = string.Empty;
                item.Gravacao_Recente = false;

                // Last-write details only make sense for a readable backup aimed at a base that
                // already exists.
                if (item.Leitura_Ok && Pode_Ver_Sessoes && myBases_Existentes.Contains(item.Base_Destino.ToUpper()))
                {
                    if (myUltima_Gravacao_Por_Base.TryGetValue(item.Base_Destino.ToUpper(), out DateTime dtUltima))
                    {
                        item.Ultima_Gravacao = dtUltima;
                        item.Ultima_Gravacao_Descricao = $"{dtUltima:dd/MM/yyyy HH:mm} (há {Formatar_Tempo(DateTime.Now - dtUltima)})";
                        // Example: a write 30 hours ago is outside the 24-hour window, while one 3
                        // hours ago sets Gravacao_Recente.
                        item.Gravacao_Recente = (DateTime.Now - dtUltima) <= cntJanela_Gravacao_Recente;
                    }
                    else if (Inicio_SQL.HasValue)
                    {
                        item.Ultima_Gravacao_Descricao = $"Nenhuma desde que o SQL iniciou em {Inicio_SQL:dd/MM/yyyy HH:mm}";
                    }
                }

                // The checks run in order and the first match decides Situacao. A backup that is
                // both too new and aimed at a system base reports only the version problem.
                if (!item.Leitura_Ok)
                {
                    item.Situacao = "Inválida";
                }
                else if (item.Versao_Major_Backup > Versao_Major_Servidor)
                {
                    // RESTORE de versão maior devolve erro cru do SQL. Melhor avisar antes.
                    item.Situacao = "Inválida";
                    lstAvisos.Add($"Backup feito no {Descrever_Versao(item.Versao_Major_Backup)}, mais novo que este servidor ({Versao_Servidor}). Restaure num servidor de versão igual ou maior.");
                }
                else if (item.Versao_Major_Backup < 10)
                {
                    // SQL 2017 restaura a partir de SQL 2008. Mais antigo que isso exige passar por versão intermediária, fora do escopo aqui.
                    item.Situacao = "Inválida";
                    lstAvisos.Add($"Backup feito no {Descrever_Versao(item.Versao_Major_Backup)}. O SQL Server 2017 ou superior só restaura backup do 2008 em diante. Passe a base por um servidor intermediário.");
                }
                else if (item.Base_Destino.IsNullOrWhiteSpace())
                {
                    // Empty after trimming, so there is no name to restore to.
                    item.Situacao = "Inválida";
                    lstAvisos.Add("Informe o nome da base de destino.");
                }
                else if (myBases_Sistema.Contains(item.Base_Destino.ToUpper()))
                {
                    item.Situacao = "Inválida";
                    lstAvisos.Add($"{item.Base_Destino} é base de sistema do SQL Server. Escolha outro nome de destino.");
                }
                else if (item.Base_Destino.IndexOfAny(cInvalidos) >= 0)
                {
                    // The name becomes part of the .mdf and .ldf file names built in
                    // Montar_Destinos, so characters invalid in file names are refused.
                    item.Situacao = "Inválida";
                    lstAvisos.Add("O nome da base de destino tem caractere que não pode ir em nome de arquivo (\\ / : * ? \" < > |). Troque o nome.");
                }
                else if (itens.Count(i => i.Leitura_Ok && string.Equals((i.Base_Destino ?? string.Empty).Trim(), item.Base_Destino, StringComparison.OrdinalIgnoreCase)) > 1)
                {
                    // The count includes this item, so more than 1 means a duplicate, and every
                    // copy gets marked. Names are trimmed and compared ignoring case, and only
                    // readable items count.
                    item.Situacao = "Inválida";
                    lstAvisos.Add($"A base {item.Base_Destino} aparece mais de uma vez na fila. Troque o destino de uma delas.");
                }
                else if (myBases_Existentes.Contains(item.Base_Destino.ToUpper()) && !Pode_Ver_Sessoes)
                {
                    // Sem a permissão não dá para conferir quem está conectado na base.
                    item.Situacao = "Bloqueada";
                    lstAvisos.Add($"A base {item.Base_Destino} já existe e este login não tem a permissão VIEW SERVER STATE para conferir quem está conectado nela. Conecte com um login que tenha a permissão ou restaure com outro nome de destino.");
                }
                else if (myBases_Existentes.Contains(item.Base_Destino.ToUpper()) && mySessoes_Por_Base.ContainsKey(item.Base_Destino.ToUpper()))
                {
                    // Both this list and myBases_Existentes come from the last Carregar_Servidor.
                    // Sessions opened after it are caught only when RESTORE fails with
                    // cntErro_Base_Em_Uso.
                    List<string> lstQuem = mySessoes_Por_Base[item.Base_Destino.ToUpper()];
                    // At most five sessions are named. Example: with 7 sessions, five are listed
                    // followed by e mais 2.
                    string sQuem = string.Join(", ", lstQuem.Take(5));

                    if (lstQuem.Count > 5)
                    {
                        sQuem += $" e mais {lstQuem.Count - 5}";
                    }

                    item.Situacao = "Em uso";
                    lstAvisos.Add($"A base {item.Base_Destino} tem {lstQuem.Count} conexões abertas: {sQuem}. Confira se é a base certa, feche as conexões e clique em Atualizar Conexões.");
                }
                else if (myBases_Existentes.Contains(item.Base_Destino.ToUpper()))
                {
                    // Substituir makes Restaurar add REPLACE and reuse the existing file paths.
                    item.Situacao = "Substituir";
                    lstAvisos.Add($"A base {item.Base_Destino} já existe neste servidor, sem conexões abertas, e será substituída nos mesmos arquivos.");
                }
                else
                {
                    // Nova restores without REPLACE into files built from the destination name in
                    // the chosen folders.
                    item.Situacao = "Nova";
                }

                if (item.Gravacao_Recente)
                {
                    // A recent write only matters when existing data would be overwritten or is in
                    // use.
                    if (item.Situacao == "Substituir" || item.Situacao == "Em uso")
                    {
                        lstAvisos.Add($"A base {item.Base_Destino} recebeu gravação há {Formatar_Tempo(DateTime.Now - item.Ultima_Gravacao!.Value)}. Pode ser base em uso real. Confira antes de substituir.");
                    }
                }

                // Applies whatever the Situacao, Nova included, as long as the backup was read.
                if (item.Leitura_Ok && item.Compat_Backup < cntCompat_Minimo)
                {
                    lstAvisos.Add($"Compatibilidade {Descrever_Compat(item.Compat_Backup)} abaixo do mínimo do sistema ({Descrever_Compat(cntCompat_Minimo)}). O cliente precisa de atenção.");
                }

                if (!item.Mensagem_Leitura.IsNullOrWhiteSpace())
                {
                    // The reading note goes first, ahead of the validation warnings.
                    lstAvisos.Insert(0, item.Mensagem_Leitura);
                }

                item.Mensagem = string.Join(" ", lstAvisos);
            }
        }

        // Roda em série.
        public void Executar_Fila(List<SQLRestore_Item> itens, bool bRecovery_Simple, Func<bool> fnCancelar, Action<SQLRestore_Item> fnProgresso)
        {
            // Only items flagged Pronto_Para_Restaurar enter the queue; the others keep their
            // previous Resultado.
            List<SQLRestore_Item> lstFila = itens.Where(i => i.Pronto_Para_Restaurar).ToList();

            foreach (SQLRestore_Item item in lstFila)
            {
                // Every queued item starts as Aguardando. The cancel and error paths below rely on
                // this text to find items that never started.
                item.Resultado = "Aguardando";
                item.Duracao = string.Empty;
                item.Mensagem_Execucao = string.Empty;
            }

            // null is passed when several items change together, rather than a single item.
            fnProgresso?.Invoke(null!);

            // Uma conexão por fila, e não por base.
            ConexaoSqlClient objConn = null;

            try
            {
                // The same connection serves every restore and the ALTER statements after each
                // one.
                objConn = new ConexaoSqlClient(String_Conexao.Replace("#DB", "master"));

                foreach (SQLRestore_Item item in lstFila)
                {
                    // Cancelamento vale entre uma base terminar e a outra começar.
                    if (fnCancelar != null && fnCancelar())
                    {
                        // Every item still waiting is closed out, and the loop stops before
                        // starting the next restore. A restore already running is never
                        // interrupted.
                        foreach (SQLRestore_Item iNao in lstFila.Where(i => i.Resultado == "Aguardando"))
                        {
                            iNao.Resultado = "Não executada";
                            iNao.Mensagem_Execucao = "Cancelado antes de começar.";
                        }

                        fnProgresso?.Invoke(null!);
                        break;
                    }

                    // Restaurar catches its own restore and ALTER failures and records them on the
                    // item, so one failed base doesn't end the queue.
                    Restaurar(objConn.Conexao, item, bRecovery_Simple, fnProgresso);
                    fnProgresso?.Invoke(item);
                }
            }
            catch (Exception ex)
            {
                // Se a conexão caiu, o que estava no meio do caminho não terminou.
                // Nenhum item é apagado da lista, porque clicar Restaurar de novo é o caminho.
                foreach (SQLRestore_Item item in lstFila.Where(i => i.Resultado.StartsWith("Restaurando")))
                {
                    // StartsWith also matches progress text such as Restaurando 40% written by the
                    // monitor.
                    item.Resultado = "Erro";
                    item.Mensagem_Execucao = "A conexão caiu durante o restore. Confira o estado da base no SSMS antes de tentar de novo. " + ex.Message;
                }

                foreach (SQLRestore_Item item in lstFila.Where(i => i.Resultado == "Aguardando"))
                {
                    // Items that never started are marked as failed too, so none is left showing
                    // Aguardando.
                    item.Resultado = "Erro";
                    item.Mensagem_Execucao = "Não foi possível conectar ao servidor. " + ex.Message;
                }

                fnProgresso?.Invoke(null!);
            }
            finally
            {
                if (objConn != null && objConn.Estado_Conexao == ConnectionState.Open)
                {
                    objConn.Fechar();
                }
            }
        }

        private void Restaurar(SqlConnection objConn, SQLRestore_Item item, bool bRecovery_Simple, Action<SQLRestore_Item> fnProgresso)
        {
            // Also seeds the monitor, so its Duracao and the final Duracao measure from the same
            // moment.
            DateTime dtInicio = DateTime.Now;
            // ALTER DATABASE can't take the name as a parameter, so it is bracketed with inner ]
            // doubled. Example: a]b becomes [a]]b].
            string sBase = Escapar_Nome(item.Base_Destino);
            List<string> lstAvisos = new List<string>();
            List<string> lstAjustes = new List<string>();

            item.Resultado = "Restaurando";
            // Reports the start before any server call, so the row changes at once even if the
            // first query is slow.
            fnProgresso?.Invoke(item);

            bool bRestore_Concluido = false;
            Acompanhamento_Restore objAcompanha = null;

            try
            {
                int iSessao;

                using (SqlCommand objId = new SqlCommand("SELECT @@SPID", objConn))
                {
                    // This session id is what the monitor filters sys.dm_exec_requests on to find
                    // the running RESTORE.
                    iSessao = Convert.ToInt32(objId.ExecuteScalar());
                }

                // Uma segunda conexão lê o progresso do restore pela sessão desta.
                objAcompanha = new Acompanhamento_Restore(String_Conexao.Replace("#DB", "master"), iSessao, item, dtInicio, fnProgresso);

                // MOVE precisa apontar para cada arquivo lógico do backup. Caminho e
                // quantidade de arquivos reaproveitam os da base existente, ou os padrão do servidor.
                List<KeyValuePair<string, string>> lstDestinos = Montar_Destinos(objConn, item);

                using (SqlCommand objCmd = new SqlCommand())
                {
                    objCmd.Connection = objConn;
                    objCmd.CommandTimeout = 0;

                    StringBuilder sbSql = new StringBuilder();
                    // RESTORE accepts variables for the name, disk and FILE, so the user's values
                    // travel as parameters and never as SQL text.
                    sbSql.Append("RESTORE DATABASE @Base FROM DISK = @Arquivo WITH FILE = @Posicao");

                    // One MOVE pair per logical file. Two files give MOVE @Logico0 TO @Fisico0,
                    // MOVE @Logico1 TO @Fisico1.
                    for (int iIndice = 0; iIndice < lstDestinos.Count; iIndice++)
                    {
                        sbSql.Append($", MOVE @Logico{iIndice} TO @Fisico{iIndice}");
                        objCmd.Parameters.Add($"@Logico{iIndice}", SqlDbType.NVarChar, 128).Value = lstDestinos[iIndice].Key;
                        objCmd.Parameters.Add($"@Fisico{iIndice}", SqlDbType.NVarChar, 4000).Value = lstDestinos[iIndice].Value;
                    }

                    // Only a base that Validar found existing with no sessions gets REPLACE.
                    if (item.Situacao == "Substituir")
                    {
                        sbSql.Append(", REPLACE");
                    }

                    // STATS = 5 asks the server for progress messages every 5 percent. The monitor
                    // reads percent_complete instead of those messages.
                    sbSql.Append(", STATS = 5");

                    objCmd.CommandText = sbSql.ToString();
                    objCmd.Parameters.Add("@Base", SqlDbType.NVarChar, 128).Value = item.Base_Destino;
                    objCmd.Parameters.Add("@Arquivo", SqlDbType.NVarChar, 4000).Value = item.Arquivo;
                    objCmd.Parameters.Add("@Posicao", SqlDbType.Int).Value = item.Posicao;

                    // The timer starts right before the long call, so its first poll two seconds
                    // later finds the request running.
                    objAcompanha.Iniciar();
                    objCmd.ExecuteNonQuery();
                }

                // Set only after ExecuteNonQuery returns, so none of the later ALTER statements
                // run after a failed restore.
                bRestore_Concluido = true;
                // Lists each distinct folder once, for example the data folder and the log folder.
                lstAjustes.Add("Arquivos em " + string.Join(", ", lstDestinos.Select(d => d.Value).Select(f => Path.GetDirectoryName(f)).Distinct()) + ".");
            }
            catch (Exception ex)
            {
                item.Resultado = "Erro";
                lstAvisos.Insert(0, Mensagem_Erro(ex));

                // Inserted at position 0, after the server text, so this explanation ends up ahead
                // of it.
                if (ex is SqlException objSql && objSql.Errors.Cast<SqlError>().Any(err => err.Number == cntErro_Base_Em_Uso))
                {
                    lstAvisos.Insert(0, $"Alguém conectou na base {item.Base_Destino} depois da verificação. Ninguém foi desconectado e a base não foi alterada. Feche as conexões, clique em Atualizar Conexões e restaure de novo.");
                }
            }
            finally
            {
                // Disposing in finally stops polling before Resultado is settled below, so a late
                // poll can't overwrite Concluída with Restaurando.
                objAcompanha?.Dispose();
            }

            if (bRestore_Concluido)
            {
                // Garante a base em MULTI_USER depois do restore.
                try
                {
                    // A failure here is only a warning; the restore itself already succeeded.
                    Executar(objConn, $"ALTER DATABASE {sBase} SET MULTI_USER");
                }
                catch (Exception ex)
                {
                    lstAvisos.Add($"Não foi possível voltar a base para MULTI_USER. Rode ALTER DATABASE {sBase} SET MULTI_USER no editor. {Mensagem_Erro(ex)}");
                }
            }

            if (bRestore_Concluido)
            {
                if (bRecovery_Simple)
                {
                    try
                    {
                        // Runs only when the caller asked for it. A failure leaves the recovery
                        // model that came from the backup.
                        Executar(objConn, $"ALTER DATABASE {sBase} SET RECOVERY SIMPLE");
                        lstAjustes.Add("Recovery SIMPLE.");
                    }
                    catch (Exception ex)
                    {
                        lstAvisos.Add($"Não foi possível passar para Recovery SIMPLE. {Mensagem_Erro(ex)}");
                    }
                }

                // Example: a backup at 130 on a version 15 server is raised to 150. A backup
                // already at the maximum is left alone.
                if (item.Elevar_Compat && item.Compat_Backup < Compat_Maximo)
                {
                    try
                    {
                        Executar(objConn, $"ALTER DATABASE {sBase} SET COMPATIBILITY_LEVEL = {Compat_Maximo}");
                        lstAjustes.Add($"Compatibilidade elevada de {item.Compat_Backup} para {Compat_Maximo}.");
                    }
                    catch (Exception ex)
                    {
                        lstAvisos.Add($"Não foi possível elevar a compatibilidade para {Compat_Maximo}. A base ficou em {item.Compat_Backup}. {Mensagem_Erro(ex)}");
                    }
                }

                item.Executado_Com_Sucesso = true;
                // Any warning, including a failed ALTER, turns the result into Concluída com aviso
                // while still counting as executed.
                item.Resultado = lstAvisos.Count == 0 ? "Concluída" : "Concluída com aviso";
            }

            item.Duracao = Formatar_Duracao(DateTime.Now - dtInicio);
            // Warnings come before adjustments in the final text.
            item.Mensagem_Execucao = string.Join(" ", lstAvisos.Concat(lstAjustes));
        }

        private List<KeyValuePair<string, string>> Montar_Destinos(SqlConnection objConn, SQLRestore_Item item)
        {
            // Stay empty for bases that are not being replaced, so every path is then built from
            // folder and name.
            List<string> lstDados = new List<string>();
            List<string> lstLog = new List<string>();

            if (item.Situacao == "Substituir")
            {
                // Caminhos vêm do servidor, nunca do usuário.
                using (SqlCommand objCmd = new SqlCommand("SELECT type, physical_name FROM sys.master_files WHERE database_id = DB_ID(@Base) ORDER BY type, file_id", objConn))
                {
                    objCmd.Parameters.Add("@Base", SqlDbType.NVarChar, 128).Value = item.Base_Destino;

                    using (SqlDataReader objRd = objCmd.ExecuteReader())
                    {
                        while (objRd.Read())
                        {
                            if (Convert.ToInt32(objRd["type"]) == 0)
                            {
                                lstDados.Add(objRd["physical_name"].ToString()!);
                            }
                            else if (Convert.ToInt32(objRd["type"]) == 1)
                            {
                                lstLog.Add(objRd["physical_name"].ToString()!);
                            }
                        }
                    }
                }
            }

            // Folder precedence: the folder of the existing base's first file, then the caller's
            // Pasta_Dados or Pasta_Log, then the server defaults.
            string sPasta_Dados = Pasta_Dados.IsNullOrWhiteSpace() ? Pasta_Dados_Padrao : Pasta_Dados;
            string sPasta_Log = Pasta_Log.IsNullOrWhiteSpace() ? Pasta_Log_Padrao : Pasta_Log;

            if (lstDados.Count > 0)
            {
                sPasta_Dados = Path.GetDirectoryName(lstDados[0])!;
            }

            if (lstLog.Count > 0)
            {
                sPasta_Log = Path.GetDirectoryName(lstLog[0])!;
            }

            List<KeyValuePair<string, string>> lstDestinos = new List<KeyValuePair<string, string>>();
            int iDados = 0;
            int iLogs = 0;

            // Files are matched by position within their type. Example: a backup with two data
            // files and one log replacing a base with one data file keeps the existing .mdf and
            // log path and adds Base_2.ndf in that data folder. For a new base named Vendas the
            // names are Vendas.mdf and Vendas_log.ldf.
            foreach (SQLRestore_Item.Arquivo_Logico objArquivo in item.Arquivos_Logicos)
            {
                string sCaminho;

                if (objArquivo.Tipo == "D")
                {
                    sCaminho = iDados < lstDados.Count
                        ? lstDados[iDados]
                        : Path.Combine(sPasta_Dados, iDados == 0 ? item.Base_Destino + ".mdf" : $"{item.Base_Destino}_{iDados + 1}.ndf");

                    iDados++;
                }
                else if (objArquivo.Tipo == "L")
                {
                    sCaminho = iLogs < lstLog.Count
                        ? lstLog[iLogs]
                        : Path.Combine(sPasta_Log, iLogs == 0 ? item.Base_Destino + "_log.ldf" : $"{item.Base_Destino}_log{iLogs + 1}.ldf");

                    iLogs++;
                }
                else
                {
                    // FILESTREAM e fulltext raramente aparecem, mas não podem faltar no MOVE.
                    sCaminho = Path.Combine(sPasta_Dados, item.Base_Destino + "_" + objArquivo.Nome_Logico);
                }

                // The key is the logical name from the backup, which RESTORE's MOVE requires to
                // match exactly.
                lstDestinos.Add(new KeyValuePair<string, string>(objArquivo.Nome_Logico, sCaminho));
            }

            return lstDestinos;
        }

        /// <summary>
        /// Runs raw text. Callers pass only names already bracketed by Escapar_Nome and numeric
        /// values.
        /// </summary>
        private static void Executar(SqlConnection objConn, string sSql)
        {
            using (SqlCommand objCmd = new SqlCommand(sSql, objConn))
            {
                // No time limit, because ALTER DATABASE can wait on locks for a long time.
                objCmd.CommandTimeout = 0;
                objCmd.ExecuteNonQuery();
            }
        }

        private static string Escapar_Nome(string sNome) => "[" + sNome.Replace("]", "]]") + "]";

        // RESTORE pode devolver várias mensagens. Junta todas, sem repetir.
        private static string Mensagem_Erro(Exception ex)
        {
            if (!(ex is SqlException objSql))
            {
                // Errors that don't come from SQL Server carry a single message.
                return ex.Message;
            }

            List<string> lstMensagens = new List<string>();

            // Keeps the first occurrence of each text, in order, and drops exact repeats.
            foreach (SqlError objErro in objSql.Errors)
            {
                if (!lstMensagens.Contains(objErro.Message))
                {
                    lstMensagens.Add(objErro.Message);
                }
            }

            return string.Join(" ", lstMensagens);
        }

        /// <summary>
        /// Hours, minutes and seconds, for example 00:03:27.
        /// </summary>
        private static string Formatar_Duracao(TimeSpan tsDuracao) => tsDuracao.ToString(@"hh\:mm\:ss");

        /// <summary>
        /// Whole units, truncated toward zero. Examples: 45 seconds gives menos de 1 min, 90
        /// minutes gives 1 h, and 36 hours gives 1 dias.
        /// </summary>
        public static string Formatar_Tempo(TimeSpan tsTempo)
        {
            if (tsTempo.TotalMinutes < 1)
            {
                return "menos de 1 min";
            }
            else if (tsTempo.TotalHours < 1)
            {
                return $"{(int)tsTempo.TotalMinutes} min";
            }
            else if (tsTempo.TotalDays < 1)
            {
                return $"{(int)tsTempo.TotalHours} h";
            }

            return $"{(int)tsTempo.TotalDays} dias";
        }

        public void Sugerir_Elevar_Compat(IEnumerable<SQLRestore_Item> itens)
        {
            foreach (SQLRestore_Item item in itens)
            {
                // Overwrites any earlier choice on every item. Items not read, or already at the
                // server's level, end up false.
                item.Elevar_Compat = item.Leitura_Ok && item.Compat_Backup < Compat_Maximo;
            }
        }

        /// <summary>
        /// Unknown majors still produce a readable text such as SQL Server versão 18.
        /// </summary>
        public static string Descrever_Versao(int iVersao_Major) => iVersao_Major switch
        {
            8 => "SQL Server 2000",
            9 => "SQL Server 2005",
            10 => "SQL Server 2008",
            11 => "SQL Server 2012",
            12 => "SQL Server 2014",
            13 => "SQL Server 2016",
            14 => "SQL Server 2017",
            15 => "SQL Server 2019",
            16 => "SQL Server 2022",
            17 => "SQL Server 2025",
            _ => $"SQL Server versão {iVersao_Major}"
        };

        /// <summary>
        /// Example: 140 gives 140 (SQL Server 2017), through 140/10 = 14. Zero or negative gives an
        /// empty string.
        /// </summary>
        public static string Descrever_Compat(int iCompat)
            => iCompat <= 0 ? string.Empty : $"{iCompat} ({Descrever_Versao(iCompat / 10)})";

        // Enquanto o restore corre, lê o percentual pela conexão de acompanhamento e devolve o progresso na coluna Resultado.
        private sealed class Acompanhamento_Restore : IDisposable
        {
            /// <summary>
            /// Already has #DB replaced by master, since the constructor receives the ready string.
            /// </summary>
            private readonly string myString_Conexao;
            private readonly int mySessao;
            private readonly SQLRestore_Item myItem;
            private readonly DateTime myInicio;
            private readonly Action<SQLRestore_Item> myProgresso;
            /// <summary>
            /// Created by Iniciar and released by Dispose, which waits for callbacks in progress.
            /// </summary>
            private System.Threading.Timer myTimer;
            private ConexaoSqlClient myConexao;
            /// <summary>
            /// 1 while a poll is running; ticks that find it at 1 are skipped, so polls never
            /// overlap.
            /// </summary>
            private int myOcupado;
            /// <summary>
            /// volatile so the timer thread sees Dispose's write without delay.
            /// </summary>
            private volatile bool myAtivo = true;

            public Acompanhamento_Restore(string sString_Conexao, int iSessao, SQLRestore_Item item, DateTime dtInicio, Action<SQLRestore_Item> fnProgresso)
            {
                myString_Conexao = sString_Conexao;
                mySessao = iSessao;
                myItem = item;
                myInicio = dtInicio;
                myProgresso = fnProgresso;
            }

            public void Iniciar()
            {
                // First poll after 2 seconds, then every 2 seconds. The callback runs on a
                // thread-pool thread, not on the thread running the restore.
                myTimer = new System.Threading.Timer(Ler, null, 2000, 2000);
            }

            private void Ler(object state)
            {
                if (!myAtivo)
                {
                    return;
                }

                // A query slower than the 2-second period makes the next tick return here instead
                // of opening a second command.
                if (Interlocked.Exchange(ref myOcupado, 1) == 1)
                {
                    return;
                }

                try
                {
                    if (myConexao == null)
                    {
                        // Opened lazily on the first tick and reused for every later one. Dispose
                        // closes it.
                        myConexao = new ConexaoSqlClient(myString_Conexao);
                    }

                    using (SqlCommand objCmd = new SqlCommand("SELECT percent_complete FROM sys.dm_exec_requests WHERE session_id = @Sessao", myConexao.Conexao))
                    {
                        objCmd.Parameters.Add("@Sessao", SqlDbType.Int).Value = mySessao;

                        object oValor = objCmd.ExecuteScalar();

                        // O Dispose pode ter chegado enquanto o SQL ainda respondia. Sem esta checagem o progresso voltaria a aparecer depois de terminar.
                        if (!myAtivo)
                        {
                            return;
                        }

                        // No row, or a null value, leaves the last percentage in place and only
                        // refreshes Duracao.
                        if (oValor != null && oValor != DBNull.Value)
                        {
                            myItem.Resultado = $"Restaurando {Convert.ToDouble(oValor):0}%";
                        }

                        myItem.Duracao = Formatar_Duracao(DateTime.Now - myInicio);
                        // The callback runs on the timer's thread, separate from the queue's
                        // calls.
                        myProgresso?.Invoke(myItem);
                    }
                }
                catch
                {
                    // Conexão de leitura não pode matar o restore. Se falhar, a coluna fica na última mensagem.
                }
                finally
                {
                    // Released in finally so a failed poll doesn't block every later tick.
                    Interlocked.Exchange(ref myOcupado, 0);
                }
            }

            public void Dispose()
            {
                // Set first so that a tick already queued, or a query still in flight, returns
                // without writing to the item.
                myAtivo = false;

                if (myTimer != null)
                {
                    using (var objEvento = new ManualResetEvent(false))
                    {
                        // Timer.Dispose with a wait handle signals once callbacks in progress
                        // finish. The wait is capped at 5 seconds so a stuck poll can't hold up
                        // the queue.
                        if (myTimer.Dispose(objEvento))
                        {
                            objEvento.WaitOne(5000);
                        }
                    }

                    myTimer = null;
                }

                // The connection is closed only after the timer has stopped, so no running poll
                // still depends on it.
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open)
                {
                    myConexao.Fechar();
                }
            }
        }
    }
}
