/*
 * Restores full SQL Server database backups from disk files, working through a queue of
 * SQLRestore_Item objects. Carregar_Servidor takes a snapshot of the server: its version, existing
 * bases, default folders, open sessions and last writes. Ler_Arquivos fills one item per backup
 * file from its header and file list. Validar classifies each item against that snapshot, so
 * Carregar_Servidor must run first, and Sugerir_Elevar_Compat presets the compatibility flag.
 * Executar_Fila restores the ready items one after another on a single master connection, while
 * the nested Acompanhamento_Restore polls progress from a second connection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.IO;
using System.Text;
using CALTARIX;
using CALTARIX.Extensions;
using Microsoft.Data.SqlClient;

namespace BriveVan.Componentes.SQL_Editor
{
    public class SQLRestore
    {
        /// <summary>
        /// Validar sets Gravacao_Recente when the last write is within this window of now. For
        /// example, a write 23 h ago counts as recent and one 25 h ago does not.
        /// </summary>
        public static readonly TimeSpan cntJanela_Gravacao_Recente = TimeSpan.FromHours(24);
        /// <summary>
        /// Stored in upper case because Validar compares them against the upper-cased destination
        /// name; restoring onto any of these is rejected.
        /// </summary>
        private static readonly string[] myBases_Sistema = new string[] { "MASTER", "MODEL", "MSDB", "TEMPDB" };
        /// <summary>
        /// Restaurar's catch looks for this number among all errors in a SqlException and, when it
        /// finds it, puts the "someone connected after the check" message first.
        /// </summary>
        private const  int    cntErro_Base_Em_Uso = 3101;
        /// <summary>
        /// A backup below this level only adds a warning in Validar and does not make the item
        /// invalid.
        /// </summary>
        public const   int    cntCompat_Minimo    = 140;

        /// <summary>
        /// Every connection replaces the "#DB" placeholder in this string with "master".
        /// </summary>
        public string String_Conexao { get; private set; } = string.Empty;
        public string Servidor       { get; private set; } = string.Empty;
        /// <summary>
        /// Stays 0 until Carregar_Servidor succeeds. Until then Validar would treat every readable
        /// backup with a higher major version as newer than the server.
        /// </summary>
        public int    Versao_Major_Servidor { get; private set; } = 0;
        public string Versao_Servidor => Descrever_Versao(Versao_Major_Servidor);
        /// <summary>
        /// The highest compatibility level the server accepts, derived from its major version. For
        /// example, major 15 gives 150, which Restaurar uses when raising compatibility.
        /// </summary>
        public int    Compat_Maximo          => Versao_Major_Servidor * 10;
        /// <summary>
        /// Filled by Carregar_Servidor. Montar_Destinos falls back to these when Pasta_Dados or
        /// Pasta_Log is blank.
        /// </summary>
        public string Pasta_Dados_Padrao     { get; private set; } = string.Empty;
        public string Pasta_Log_Padrao       { get; private set; } = string.Empty;
        /// <summary>
        /// Optional folders set by the user for new restores. When a base is replaced, its existing
        /// file folders take precedence over these.
        /// </summary>
        public string Pasta_Dados            { get; set; } = string.Empty;
        public string Pasta_Log              { get; set; } = string.Empty;
        /// <summary>
        /// Set from the VIEW SERVER STATE check. When false, last-write data is not loaded and
        /// Validar marks existing destination bases as "Bloqueada".
        /// </summary>
        public bool   Pode_Ver_Sessoes       { get; private set; } = false;
        /// <summary>
        /// Null when the login lacks the permission or when the server has not been loaded yet.
        /// </summary>
        public DateTime? Inicio_SQL          { get; private set; }

        /// <summary>
        /// Upper-case names taken in the last Carregar_Servidor call; they do not change until that
        /// method is called again.
        /// </summary>
        private List<string> myBases_Existentes = new List<string>();
        /// <summary>
        /// Maps an upper-case base name to readable descriptions of the user sessions connected to
        /// it.
        /// </summary>
        private Dictionary<string, List<string>>  mySessoes_Por_Base         = new Dictionary<string, List<string>>();
        /// <summary>
        /// Maps an upper-case base name to its most recent user update, as recorded since the
        /// server started.
        /// </summary>
        private Dictionary<string, DateTime>      myUltima_Gravacao_Por_Base = new Dictionary<string, DateTime>();

        public SQLRestore(string sString_Conexao)
        {
            String_Conexao = sString_Conexao;
        }

        /// <summary>
        /// Returns null on success, or the caught exception instead of throwing it. If a later
        /// query fails, the properties filled by earlier queries keep their new values.
        /// </summary>
        public Exception Carregar_Servidor()
        {
            ConexaoSqlClient objConn = null;
            try
            {
                // Server-level queries run against master, so they do not depend on any user base.
                objConn = new ConexaoSqlClient(String_Conexao.Replace("#DB", "master"));

                DataTable objTabela_Servidor = objConn.Carregar_DataSet("SELECT CAST(SERVERPROPERTY('ServerName') AS NVARCHAR(256)) AS Servidor, CAST(SERVERPROPERTY('ProductMajorVersion') AS INT) AS Versao_Major").Tables[0];
                Servidor              = objTabela_Servidor.Rows[0]["Servidor"].ToString();
                Versao_Major_Servidor = Convert.ToInt32(objTabela_Servidor.Rows[0]["Versao_Major"]);

                // Upper-cased so that the Contains checks in Validar, which upper-case the
                // destination, ignore case.
                myBases_Existentes = objConn.Carregar_DataSet("SELECT name FROM sys.databases")
                                            .Tables[0].AsEnumerable()
                                            .Select(r => r["name"].ToString().ToUpper()).ToList();

                DataTable objTabela_Pastas = objConn.Carregar_DataSet("SELECT CAST(SERVERPROPERTY('InstanceDefaultDataPath') AS NVARCHAR(512)) AS Pasta_Dados, CAST(SERVERPROPERTY('InstanceDefaultLogPath') AS NVARCHAR(512)) AS Pasta_Log, (SELECT physical_name FROM sys.master_files WHERE database_id = 1 AND file_id = 1) AS Arquivo_Master").Tables[0];
                // The folder of master's primary data file, used when the instance reports no
                // default data path.
                string   sPasta_Master = Path.GetDirectoryName(objTabela_Pastas.Rows[0]["Arquivo_Master"].ToString());
                Pasta_Dados_Padrao = objTabela_Pastas.Rows[0]["Pasta_Dados"].ToString();
                Pasta_Log_Padrao   = objTabela_Pastas.Rows[0]["Pasta_Log"].ToString();
                if (Pasta_Dados_Padrao.IsNullOrWhiteSpace()) Pasta_Dados_Padrao = sPasta_Master;
                if (Pasta_Log_Padrao.IsNullOrWhiteSpace())   Pasta_Log_Padrao   = Pasta_Dados_Padrao; // sem log informado, usa a mesma pasta dos dados

                // HAS_PERMS_BY_NAME returns 1 when the current login holds the permission.
                Pode_Ver_Sessoes = Convert.ToInt32(objConn.Carregar_DataSet("SELECT HAS_PERMS_BY_NAME(NULL, NULL, 'VIEW SERVER STATE')").Tables[0].Rows[0][0]) == 1;

                // Rebuilt on every call so that sessions seen in an earlier load do not linger.
                mySessoes_Por_Base = new Dictionary<string, List<string>>();
                // Excludes the caller's own session and database_id 1–4, the system bases. Without
                // VIEW SERVER STATE this view shows only the caller's own session, which is why
                // Validar blocks existing bases when Pode_Ver_Sessoes is false.
                DataTable objTabela_Sessoes = objConn.Carregar_DataSet("SELECT DB_NAME(database_id) AS Base, login_name, host_name, program_name, last_request_end_time FROM sys.dm_exec_sessions WHERE is_user_process = 1 AND session_id <> @@SPID AND database_id > 4").Tables[0];
                foreach (DataRow objLinha_Sessao in objTabela_Sessoes.Rows)
                {
                    string sBase = objLinha_Sessao["Base"].ToString().ToUpper();
                    if (!mySessoes_Por_Base.ContainsKey(sBase)) mySessoes_Por_Base.Add(sBase, new List<string>());
                    // Left empty when the session has never finished a request; otherwise it adds
                    // ", último uso" followed by the day/month and hour:minute.
                    string sUltimo_Uso = objLinha_Sessao["last_request_end_time"] == DBNull.Value ? string.Empty : string.Format(", último uso {0:dd/MM HH:mm}", Convert.ToDateTime(objLinha_Sessao["last_request_end_time"]));
                    // Each entry reads "login em host (program, último uso …)" and feeds the list
                    // of connections in Validar.
                    mySessoes_Por_Base[sBase].Add(string.Format("{0} em {1} ({2}{3})", objLinha_Sessao["login_name"], objLinha_Sessao["host_name"], objLinha_Sessao["program_name"], sUltimo_Uso));
                }

                // Última alteração de cada base, pra alertar se alguma base pra substituir recebeu gravação agora (cliente em uso real)
                myUltima_Gravacao_Por_Base = new Dictionary<string, DateTime>();
                // Cleared so that a reload without the permission does not keep the start time
                // from an earlier load.
                Inicio_SQL = null;
                if (Pode_Ver_Sessoes)
                {
                    // The server start time is shown for bases with no recorded write, because
                    // index usage statistics reset when the server restarts.
                    Inicio_SQL = Convert.ToDateTime(objConn.Carregar_DataSet("SELECT sqlserver_start_time FROM sys.dm_os_sys_info").Tables[0].Rows[0][0]);
                    // Takes the latest last_user_update across all indexes of each user base, as a
                    // proxy for "last write".
                    DataTable objTabela_Gravacao = objConn.Carregar_DataSet("SELECT DB_NAME(database_id) AS Base, MAX(last_user_update) AS Ultima FROM sys.dm_db_index_usage_stats WHERE database_id > 4 GROUP BY database_id").Tables[0];
                    foreach (DataRow objLinha_Gravacao in objTabela_Gravacao.Rows)
                    {
                        // Skips rows with no update, or where DB_NAME returns null for the id.
                        if (objLinha_Gravacao["Ultima"] == DBNull.Value || objLinha_Gravacao["Base"] == DBNull.Value) continue;
                        myUltima_Gravacao_Por_Base[objLinha_Gravacao["Base"].ToString().ToUpper()] = Convert.ToDateTime(objLinha_Gravacao["Ultima"]);
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                // Whatever the outcome, the master connection is closed if it is still open.
                if (objConn != null && objConn.Estado_Conexao == ConnectionState.Open) objConn.Fechar();
            }
        }

        /// <summary>
        /// All files are read over one master connection and one item is returned per path, in
        /// input order. Per-file failures are stored in the item; only failures outside Ler_Arquivo
        /// propagate, because there is no catch here.
        /// </summary>
        public List<SQLRestore_Item> Ler_Arquivos(IEnumerable<string> arquivos)
        {
            List<SQLRestore_Item> lstItens = new List<SQLRestore_Item>();
            ConexaoSqlClient objConn = null;
            try
            {
                objConn = new ConexaoSqlClient(String_Conexao.Replace("#DB", "master"));
                foreach (string sArquivo in arquivos)
                {
                    lstItens.Add(Ler_Arquivo(objConn.Conexao, sArquivo));
                }
            }
            finally
            {
                if (objConn != null && objConn.Estado_Conexao == ConnectionState.Open) objConn.Fechar();
            }
            return lstItens;
        }

        /// <summary>
        /// Always returns an item. Leitura_Ok becomes true only when both the header and the file
        /// list were read.
        /// </summary>
        private SQLRestore_Item Ler_Arquivo(SqlConnection objConn, string sArquivo)
        {
            SQLRestore_Item objItem = new SQLRestore_Item();
            objItem.Arquivo = sArquivo;
            try
            {
                // Position 0 makes Carregar_Tabela add no @Posicao parameter, which matches a
                // statement that does not use it.
                DataTable objTabela_Header = Carregar_Tabela(objConn, "RESTORE HEADERONLY FROM DISK = @Arquivo", sArquivo, 0);
                // Only full backups are kept, with the most recent finish date first, so index 0
                // is the newest full backup in the file.
                List<DataRow> lstCompletos = objTabela_Header.AsEnumerable()
                                                             .Where(r => Convert.ToInt32(r["BackupType"]) == 1) // 1 = database completo
                                                             .OrderByDescending(r => Convert.ToDateTime(r["BackupFinishDate"]))
                                                             .ToList();
                // A file that holds only differential or log backups stays unreadable for this
                // flow.
                if (lstCompletos.Count == 0)
                {
                    objItem.Mensagem_Leitura = "O arquivo não tem backup completo da base. Diferencial e log não são restaurados por aqui.";
                    return objItem;
                }

                DataRow objLinha_Backup = lstCompletos[0];
                objItem.Posicao                = Convert.ToInt32(objLinha_Backup["Position"]);
                objItem.Base_Origem            = objLinha_Backup["DatabaseName"].ToString();
                // The destination defaults to the original name; the caller may change it before
                // calling Validar.
                objItem.Base_Destino           = objItem.Base_Origem;
                objItem.Data_Backup            = Convert.ToDateTime(objLinha_Backup["BackupFinishDate"]);
                objItem.Versao_Major_Backup    = Convert.ToInt32(objLinha_Backup["SoftwareVersionMajor"]);
                objItem.Versao_Backup          = string.Format("{0} ({1}.{2}.{3})", Descrever_Versao(objItem.Versao_Major_Backup), objLinha_Backup["SoftwareVersionMajor"], objLinha_Backup["SoftwareVersionMinor"], objLinha_Backup["SoftwareVersionBuild"]);
                objItem.Compat_Backup          = Convert.ToInt32(objLinha_Backup["CompatibilityLevel"]);
                // Counts every backup set in the file, including non-full ones. For example, three
                // sets give "O arquivo tem 3 backups". Validar later puts this message at the
                // front of the problem text.
                if (objTabela_Header.Rows.Count > 1) objItem.Mensagem_Leitura = string.Format("O arquivo tem {0} backups. Será usado o completo mais recente (posição {1}).", objTabela_Header.Rows.Count, objItem.Posicao);

                // Reads the logical files of the chosen backup set only, so the MOVE list matches
                // what RESTORE will restore.
                DataTable objTabela_Arquivos = Carregar_Tabela(objConn, "RESTORE FILELISTONLY FROM DISK = @Arquivo WITH FILE = @Posicao", sArquivo, objItem.Posicao);
                foreach (DataRow objLinha_Arquivo in objTabela_Arquivos.Rows)
                {
                    // Type comes from FILELISTONLY: "D" for data and "L" for log. Montar_Destinos
                    // sends any other type to the data folder.
                    objItem.Arquivos_Logicos.Add(new SQLRestore_Item.Arquivo_Logico { Nome_Logico = objLinha_Arquivo["LogicalName"].ToString(), Caminho_Original = objLinha_Arquivo["PhysicalName"].ToString(), Tipo = objLinha_Arquivo["Type"].ToString() });
                }
                objItem.Leitura_Ok = true;
            }
            catch (Exception ex)
            {
                // Leitura_Ok stays false, and this text replaces any multi-backup message already
                // set.
                objItem.Mensagem_Leitura = "Não foi possível ler o arquivo. " + ex.Message;
            }
            return objItem;
        }

        private DataTable Carregar_Tabela(SqlConnection objConn, string sSql, string sArquivo, int iPosicao)
        {
            using (SqlCommand objComando = new SqlCommand(sSql, objConn))
            {
                objComando.CommandTimeout = 0;
                objComando.Parameters.Add("@Arquivo", SqlDbType.NVarChar, 4000).Value = sArquivo;
                if (iPosicao > 0) objComando.Parameters.Add("@Posicao", SqlDbType.Int).Value = iPosicao;
                DataTable objTabela = new DataTable();
                using (SqlDataAdapter objAdaptador = new SqlDataAdapter(objComando))
                {
                    objAdaptador.Fill(objTabela);
                }
                return objTabela;
            }
        }

        /// <summary>
        /// Recomputes Situacao and Mensagem for each item not yet restored, using the server
        /// snapshot. The rules run in a fixed order and the first match sets Situacao: unreadable,
        /// newer version, version below 10, blank name, system base, invalid file-name character,
        /// duplicate in the queue, existing without permission, existing with sessions, existing,
        /// and otherwise Nova. The compatibility and recent-write warnings are added after that.
        /// </summary>
        public void Validar(List<SQLRestore_Item> itens)
        {
            // The destination name becomes part of the .mdf/.ldf file names built in
            // Montar_Destinos, so it must be valid as a file name.
            char[] chrCaracteres_Invalidos = Path.GetInvalidFileNameChars();
            foreach (SQLRestore_Item objItem in itens)
            {
                if (objItem.Executado_Com_Sucesso) continue; // na revalidação pós-execução, itens já feitos não mudam

                // The trimmed name is written back, so Restaurar and Montar_Destinos use exactly
                // the value that was validated.
                objItem.Base_Destino = (objItem.Base_Destino ?? string.Empty).Trim();
                List<string> lstProblemas = new List<string>();
                // Reset on each pass so that a changed destination does not keep the write data of
                // the previous one.
                objItem.Ultima_Gravacao           = null;
                objItem.Ultima_Gravacao_Descricao = string.Empty;
                objItem.Gravacao_Recente = false;

                // Base de destino já existente: alerta se recebeu gravação agora, que às vezes é uma base errada em uso real
                if (objItem.Leitura_Ok && Pode_Ver_Sessoes && myBases_Existentes.Contains(objItem.Base_Destino.ToUpper()))
                {
                    // A base missing from the dictionary has no user update recorded since the
                    // server started, so the fallback below reports the start time instead.
                    if (myUltima_Gravacao_Por_Base.TryGetValue(objItem.Base_Destino.ToUpper(), out DateTime dtUltima_Gravacao))
                    {
                        objItem.Ultima_Gravacao = dtUltima_Gravacao;
                        objItem.Ultima_Gravacao_Descricao = string.Format("{0:dd/MM/yyyy HH:mm} (há {1})", dtUltima_Gravacao, Formatar_Tempo(DateTime.Now - dtUltima_Gravacao));
                        // For example, a write 3 h ago is within 24 h, so this becomes true and
                        // the description ends with "(há 3 h)".
                        objItem.Gravacao_Recente = (DateTime.Now - dtUltima_Gravacao) <= cntJanela_Gravacao_Recente;
                    }
                    else if (Inicio_SQL != null)
                    {
                        objItem.Ultima_Gravacao_Descricao = string.Format("Nenhuma desde que o SQL iniciou em {0:dd/MM/yyyy HH:mm}", Inicio_SQL);
                    }
                }

                if (!objItem.Leitura_Ok)
                {
                    objItem.Situacao = "Inválida";
                }
                else if (objItem.Versao_Major_Backup > Versao_Major_Servidor)
                {
                    objItem.Situacao = "Inválida";
                    lstProblemas.Add("Backup feito no " + Descrever_Versao(objItem.Versao_Major_Backup) + ", mais novo que este servidor (" + Versao_Servidor + "). Restaure num servidor de versão igual ou maior.");
                }
                else if (objItem.Versao_Major_Backup < 10)
                {
                    objItem.Situacao = "Inválida";
                    lstProblemas.Add("Backup feito no " + Descrever_Versao(objItem.Versao_Major_Backup) + ". O SQL Server 2017 ou superior só restaura backup do 2008 em diante. Passe a base por um servidor intermediário.");
                }
                else if (objItem.Base_Destino.IsNullOrWhiteSpace())
                {
                    objItem.Situacao = "Inválida";
                    lstProblemas.Add("Informe o nome da base de destino.");
                }
                else if (myBases_Sistema.Contains(objItem.Base_Destino.ToUpper()))
                {
                    objItem.Situacao = "Inválida";
                    lstProblemas.Add(objItem.Base_Destino + " é base de sistema do SQL Server. Escolha outro nome de destino.");
                }
                else if (objItem.Base_Destino.IndexOfAny(chrCaracteres_Invalidos) >= 0)
                {
                    objItem.Situacao = "Inválida";
                    lstProblemas.Add("O nome da base de destino tem caractere que não pode ir em nome de arquivo (\\ / : * ? \" < > |). Troque o nome.");
                }
                else if (itens.Count(i => i.Leitura_Ok && string.Equals((i.Base_Destino ?? string.Empty).Trim(), objItem.Base_Destino, StringComparison.OrdinalIgnoreCase)) > 1)
                {
                    objItem.Situacao = "Inválida";
                    lstProblemas.Add("A base " + objItem.Base_Destino + " aparece mais de uma vez na fila. Troque o destino de uma delas.");
                }
                else if (myBases_Existentes.Contains(objItem.Base_Destino.ToUpper()) && !Pode_Ver_Sessoes)
                {
                    objItem.Situacao = "Bloqueada";
                    lstProblemas.Add("A base " + objItem.Base_Destino + " já existe e este login não tem a permissão VIEW SERVER STATE para conferir quem está conectado nela. Conecte com um login que tenha a permissão ou restaure com outro nome de destino.");
                }
                else if (myBases_Existentes.Contains(objItem.Base_Destino.ToUpper()) && mySessoes_Por_Base.ContainsKey(objItem.Base_Destino.ToUpper()))
                {
                    // At most five sessions are listed. For example, seven sessions show five
                    // names followed by " e mais 2".
                    List<string> lstSessoes = mySessoes_Por_Base[objItem.Base_Destino.ToUpper()];
                    string sSessoes = string.Join(", ", lstSessoes.Take(5));
                    if (lstSessoes.Count > 5) sSessoes += string.Format(" e mais {0}", lstSessoes.Count - 5);
                    objItem.Situacao = "Em uso";
                    lstProblemas.Add(string.Format("A base {0} tem {1} conexões abertas: {2}. Confira se é a base certa, feche as conexões e clique em Atualizar Conexões.", objItem.Base_Destino, lstSessoes.Count, sSessoes));
                }
                else if (myBases_Existentes.Contains(objItem.Base_Destino.ToUpper()))
                {
                    objItem.Situacao = "Substituir";
                    lstProblemas.Add("A base " + objItem.Base_Destino + " já existe neste servidor, sem conexões abertas, e será substituída nos mesmos arquivos.");
                }
                else
                {
                    objItem.Situacao = "Nova";
                }

                // Only bases that would be overwritten get this warning. Gravacao_Recente is true
                // only when Ultima_Gravacao was set above, so .Value holds a value.
                if (objItem.Gravacao_Recente && (objItem.Situacao == "Substituir" || objItem.Situacao == "Em uso"))
                {
                    lstProblemas.Add("A base " + objItem.Base_Destino + " recebeu gravação há " + Formatar_Tempo(DateTime.Now - objItem.Ultima_Gravacao.Value) + ". Pode ser base em uso real. Confira antes de substituir.");
                }

                // For example, compat 130 gives "Compatibilidade 130 (SQL Server 2016) abaixo do
                // mínimo do sistema (140 (SQL Server 2017))". This is a warning only and leaves
                // Situacao unchanged.
                if (objItem.Leitura_Ok && objItem.Compat_Backup < cntCompat_Minimo) lstProblemas.Add("Compatibilidade " + Descrever_Compat(objItem.Compat_Backup) + " abaixo do mínimo do sistema (" + Descrever_Compat(cntCompat_Minimo) + "). O cliente precisa de atenção.");

                // The reading message is placed first so it precedes the validation problems.
                if (!objItem.Mensagem_Leitura.IsNullOrWhiteSpace()) lstProblemas.Insert(0, objItem.Mensagem_Leitura);
                objItem.Mensagem = string.Join(" ", lstProblemas);
            }
        }

        /// <summary>
        /// Restores the ready items one by one on a single master connection. fnProgresso(null)
        /// asks for a refresh of the whole list, and fnProgresso(item) reports a single item.
        /// Cancellation is checked only between items; a restore that is running is not
        /// interrupted.
        /// </summary>
        public void Executar_Fila(List<SQLRestore_Item> itens, bool bRecovery_Simple, Func<bool> fnCancelar, Action<SQLRestore_Item> fnProgresso)
        {
            // The queue is fixed here, before anything runs, so changes to the items during the
            // run do not add or remove entries.
            List<SQLRestore_Item> lstFila = itens.Where(i => i.Pronto_Para_Restaurar).ToList();
            foreach (SQLRestore_Item objItem in lstFila)
            {
                // Clears the results of a previous run so that the cancel and error branches below
                // can find pending items by "Aguardando".
                objItem.Resultado = "Aguardando";
                objItem.Duracao = string.Empty; objItem.Mensagem_Execucao = string.Empty;
            }
            fnProgresso?.Invoke(null);

            ConexaoSqlClient objConn = null;
            try
            {
                objConn = new ConexaoSqlClient(String_Conexao.Replace("#DB", "master"));
                foreach (SQLRestore_Item objItem in lstFila)
                {
                    // When a cancel is requested, every item still waiting becomes "Não
                    // executada"; items already done keep their results.
                    if (fnCancelar != null && fnCancelar())
                    {
                        foreach (SQLRestore_Item objItem_Pendente in lstFila.Where(i => i.Resultado == "Aguardando"))
                        {
                            objItem_Pendente.Resultado = "Não executada";
                            objItem_Pendente.Mensagem_Execucao = "Cancelado antes de começar.";
                        }
                        fnProgresso?.Invoke(null);
                        break;
                    }
                    // Restaurar handles its own restore and follow-up errors, so it records the
                    // outcome on the item instead of throwing.
                    Restaurar(objConn.Conexao, objItem, bRecovery_Simple, fnProgresso);
                    fnProgresso?.Invoke(objItem);
                }
            }
            catch (Exception ex)
            {
                // StartsWith is used because the tracker rewrites Resultado as "Restaurando NN%"
                // while it runs.
                foreach (SQLRestore_Item objItem_Pendente in lstFila.Where(i => i.Resultado.StartsWith("Restaurando")))
                {
                    objItem_Pendente.Resultado = "Erro";
                    objItem_Pendente.Mensagem_Execucao = "A conexão caiu durante o restore. Confira o estado da base no SSMS antes de tentar de novo. " + ex.Message;
                }
                // Items that never started are told the server could not be reached.
                foreach (SQLRestore_Item objItem_Pendente in lstFila.Where(i => i.Resultado == "Aguardando"))
                {
                    objItem_Pendente.Resultado = "Erro";
                    objItem_Pendente.Mensagem_Execucao = "Não foi possível conectar ao servidor. " + ex.Message;
                }
                fnProgresso?.Invoke(null);
            }
            finally
            {
                if (objConn != null && objConn.Estado_Conexao == ConnectionState.Open) objConn.Fechar();
            }
        }

        /// <summary>
        /// Captures this connection's session id so the tracker can find the running request from
        /// another connection. It then builds one RESTORE with a MOVE for each logical file, and
        /// runs the follow-up ALTERs only after the restore succeeds, each in its own try so one
        /// failure does not skip the rest. The item ends as "Erro", "Concluída" or "Concluída com
        /// aviso".
        /// </summary>
        private void Restaurar(SqlConnection objConn, SQLRestore_Item item, bool bRecovery_Simple, Action<SQLRestore_Item> fnProgresso)
        {
            DateTime dtInicio = DateTime.Now;
            // ALTER DATABASE cannot take the name as a parameter, so the name is bracket-quoted
            // for the follow-up statements; the RESTORE itself passes it as @Base.
            string sNome_Destino = Escapar_Nome(item.Base_Destino);
            List<string> lstProblemas = new List<string>();
            List<string> lstAvisos = new List<string>();
            item.Resultado = "Restaurando";
            fnProgresso?.Invoke(item);

            // Separates a failed restore from failed follow-up steps: only a completed RESTORE
            // leads to the ALTERs and to Executado_Com_Sucesso.
            bool bJa_Restaurou = false;
            Acompanhamento_Restore objAcompanhamento = null;
            try
            {
                int iSessao;
                // The session id has to come from the same connection that will run RESTORE,
                // otherwise the tracker would poll the wrong request.
                using (SqlCommand objComando_Sessao = new SqlCommand("SELECT @@SPID", objConn))
                {
                    iSessao = Convert.ToInt32(objComando_Sessao.ExecuteScalar());
                }
                // The tracker is given its own master connection string, because this connection
                // stays blocked in ExecuteNonQuery until the restore ends.
                objAcompanhamento = new Acompanhamento_Restore(String_Conexao.Replace("#DB", "master"), iSessao, item, dtInicio, fnProgresso);

                List<KeyValuePair<string, string>> lstDestinos = Montar_Destinos(objConn, item);
                using (SqlCommand objComando = new SqlCommand())
                {
                    objComando.Connection = objConn;
                    objComando.CommandTimeout = 0; // bases grandes levam tempo
                    StringBuilder objSql = new StringBuilder();
                    // RESTORE accepts variables for the base, the file, the position and the MOVE
                    // pairs, so names and paths are never concatenated into the SQL.
                    objSql.Append("RESTORE DATABASE @Base FROM DISK = @Arquivo WITH FILE = @Posicao");
                    for (int i = 0; i < lstDestinos.Count; i++)
                    {
                        // For example, two logical files give ", MOVE @Logico0 TO @Fisico0, MOVE
                        // @Logico1 TO @Fisico1", with the values taken from Montar_Destinos in the
                        // same order.
                        objSql.Append(string.Format(", MOVE @Logico{0} TO @Fisico{0}", i));
                        objComando.Parameters.Add(string.Format("@Logico{0}", i), SqlDbType.NVarChar, 128).Value = lstDestinos[i].Key;
                        objComando.Parameters.Add(string.Format("@Fisico{0}", i), SqlDbType.NVarChar, 4000).Value = lstDestinos[i].Value;
                    }
                    // REPLACE is added only when Validar classified the item as "Substituir"; a
                    // "Nova" item restores without it.
                    if (item.Situacao == "Substituir") objSql.Append(", REPLACE");
                    // STATS makes the server report progress every 5 percent, which is what gives
                    // dm_exec_requests a percent_complete for the tracker to read.
                    objSql.Append(", STATS = 5");
                    objComando.CommandText = objSql.ToString();
                    objComando.Parameters.Add("@Base", SqlDbType.NVarChar, 128).Value = item.Base_Destino;
                    objComando.Parameters.Add("@Arquivo", SqlDbType.NVarChar, 4000).Value = item.Arquivo;
                    objComando.Parameters.Add("@Posicao", SqlDbType.Int).Value = item.Posicao;
                    // The timer starts right before the blocking call, so its polls fall while the
                    // restore is running.
                    objAcompanhamento.Iniciar();
                    objComando.ExecuteNonQuery();
                }
                bJa_Restaurou = true;
                // Lists each target folder once. For example, data and log files in the same
                // folder produce a single entry.
                lstAvisos.Add("Arquivos em " + string.Join(", ", lstDestinos.Select(d => d.Value).Distinct().Select(f => Path.GetDirectoryName(f)).Distinct()) + ".");
            }
            catch (Exception ex)
            {
                item.Resultado = "Erro";
                lstProblemas.Insert(0, Mensagem_Erro(ex));
                // The specific message is inserted at index 0 so it comes before the raw SQL text
                // already inserted.
                if (ex is SqlException objErro_Sql && objErro_Sql.Errors.Cast<SqlError>().Any(err => err.Number == cntErro_Base_Em_Uso))
                    lstProblemas.Insert(0, "Alguém conectou na base " + item.Base_Destino + " depois da verificação. Ninguém foi desconectado e a base não foi alterada. Feche as conexões, clique em Atualizar Conexões e restaure de novo.");
            }
            finally
            {
                // Stops the polling whether the restore succeeded or failed, waiting for a running
                // tick, before the final result fields are written below.
                if (objAcompanhamento != null) objAcompanhamento.Dispose();
            }

            if (bJa_Restaurou)
            {
                try
                {
                    // Runs after every successful restore so the base ends up accepting normal
                    // connections. A failure only adds the command to run by hand and does not
                    // undo the restore.
                    Executar(objConn, "ALTER DATABASE " + sNome_Destino + " SET MULTI_USER");
                }
                catch (Exception ex)
                {
                    lstProblemas.Add("Não foi possível voltar a base para MULTI_USER. Rode ALTER DATABASE " + sNome_Destino + " SET MULTI_USER no editor. " + Mensagem_Erro(ex));
                }
            }

            if (bJa_Restaurou)
            {
                if (bRecovery_Simple)
                {
                    try
                    {
                        Executar(objConn, "ALTER DATABASE " + sNome_Destino + " SET RECOVERY SIMPLE");
                        lstAvisos.Add("Recovery SIMPLE.");
                    }
                    catch (Exception ex)
                    {
                        lstProblemas.Add("Não foi possível passar para Recovery SIMPLE. " + Mensagem_Erro(ex));
                    }
                }
                // Skipped when the base is already at the server maximum. For example, compat 130
                // on a major-16 server is raised to 160.
                if (item.Elevar_Compat && item.Compat_Backup < Compat_Maximo)
                {
                    try
                    {
                        Executar(objConn, string.Format("ALTER DATABASE {0} SET COMPATIBILITY_LEVEL = {1}", sNome_Destino, Compat_Maximo));
                        lstAvisos.Add(string.Format("Compatibilidade elevada de {0} para {1}.", item.Compat_Backup, Compat_Maximo));
                    }
                    catch (Exception ex)
                    {
                        lstProblemas.Add(string.Format("Não foi possível elevar a compatibilidade para {0}. A base ficou em {1}. {2}", Compat_Maximo, item.Compat_Backup, Mensagem_Erro(ex)));
                    }
                }
                // Set even when there are warnings, so a later Validar leaves this item as it is.
                item.Executado_Com_Sucesso = true;
                item.Resultado = lstProblemas.Count == 0 ? "Concluída" : "Concluída com aviso";
            }

            // The duration covers the follow-up steps as well as the RESTORE.
            item.Duracao = Formatar_Duracao(DateTime.Now - dtInicio);
            // Problems come first, followed by informational notes such as the folders and the
            // recovery model.
            item.Mensagem_Execucao = string.Join(" ", lstProblemas.Concat(lstAvisos));
        }

        /// <summary>
        /// For "Substituir" it reads the existing base's file paths by type and file_id and pairs
        /// them, in order, with the backup's data and log files; extra backup files get generated
        /// names in the existing folders. For a new base, every path is generated in the chosen
        /// folders or the server default folders.
        /// </summary>
        private List<KeyValuePair<string, string>> Montar_Destinos(SqlConnection objConn, SQLRestore_Item item)
        {
            // Substituição mantém exatamente os mesmos arquivos, na ordem. Restore novo usa as pastas informadas ou, sem elas, as padrão do servidor.
            List<string> lstArquivos_D = new List<string>();
            List<string> lstArquivos_L = new List<string>();
            if (item.Situacao == "Substituir")
            {
                using (SqlCommand objComando = new SqlCommand("SELECT type, physical_name FROM sys.master_files WHERE database_id = DB_ID(@Base) ORDER BY type, file_id", objConn))
                {
                    objComando.Parameters.Add("@Base", SqlDbType.NVarChar, 128).Value = item.Base_Destino;
                    using (SqlDataReader objLeitor = objComando.ExecuteReader())
                    {
                        while (objLeitor.Read())
                        {
                            if (Convert.ToInt32(objLeitor["type"]) == 0) lstArquivos_D.Add(objLeitor["physical_name"].ToString());
                            else if (Convert.ToInt32(objLeitor["type"]) == 1) lstArquivos_L.Add(objLeitor["physical_name"].ToString());
                        }
                    }
                }
            }

            string sPasta_Dados = Pasta_Dados.IsNullOrWhiteSpace() ? Pasta_Dados_Padrao : Pasta_Dados;
            string sPasta_Log = Pasta_Log.IsNullOrWhiteSpace() ? Pasta_Log_Padrao : Pasta_Log;
            // When a base is replaced, the folders of its first existing data and log files
            // override any user or default folder.
            if (lstArquivos_D.Count > 0) sPasta_Dados = Path.GetDirectoryName(lstArquivos_D[0]);
            if (lstArquivos_L.Count > 0) sPasta_Log = Path.GetDirectoryName(lstArquivos_L[0]);

            List<KeyValuePair<string, string>> lstDestinos = new List<KeyValuePair<string, string>>();
            int iIndice_D = 0;
            int iIndice_L = 0;
            foreach (SQLRestore_Item.Arquivo_Logico objArquivo in item.Arquivos_Logicos)
            {
                string sCaminho_Destino;
                if (objArquivo.Tipo == "D") // dados: o primeiro é .mdf, os demais seguem com _2, _3 em diante
                {
                    if (iIndice_D < lstArquivos_D.Count) sCaminho_Destino = lstArquivos_D[iIndice_D];
                    else sCaminho_Destino = Path.Combine(sPasta_Dados, iIndice_D == 0 ? item.Base_Destino + ".mdf" : string.Format("{0}_{1}.ndf", item.Base_Destino, iIndice_D + 1));
                    iIndice_D++;
                }
                else if (objArquivo.Tipo == "L")
                {
                    if (iIndice_L < lstArquivos_L.Count) sCaminho_Destino = lstArquivos_L[iIndice_L];
                    else sCaminho_Destino = Path.Combine(sPasta_Log, iIndice_L == 0 ? item.Base_Destino + "_log.ldf" : string.Format("{0}_log{1}.ldf", item.Base_Destino, iIndice_L + 1));
                    iIndice_L++;
                }
                else // FILESTREAM e outros tipos: vai para a pasta de dados com o nome lógico
                {
                    // Only types 0 and 1 were read from sys.master_files, so these files get a
                    // generated path even when replacing, for example "Cli_" plus the logical
                    // name, with no extension.
                    sCaminho_Destino = Path.Combine(sPasta_Dados, item.Base_Destino + "_" + objArquivo.Nome_Logico);
                }
                lstDestinos.Add(new KeyValuePair<string, string>(objArquivo.Nome_Logico, sCaminho_Destino));
            }
            return lstDestinos;
        }

        /// <summary>
        /// Runs a statement with no timeout; this is used for the ALTER DATABASE commands built
        /// with Escapar_Nome.
        /// </summary>
        private static void Executar(SqlConnection objConn, string sSql)
        {
            using (SqlCommand objComando = new SqlCommand(sSql, objConn))
            {
                objComando.CommandTimeout = 0;
                objComando.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Doubles each closing bracket so the name stays one identifier. For example, "a]b"
        /// becomes "[a]]b]".
        /// </summary>
        private static string Escapar_Nome(string sNome)
        {
            return "[" + sNome.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// A SqlException can carry several errors; this joins their messages once each, in order.
        /// Other exceptions give their own Message.
        /// </summary>
        private static string Mensagem_Erro(Exception ex)
        {
            if (!(ex is SqlException objErro_Sql)) return ex.Message;
            List<string> lstMensagens = new List<string>();
            foreach (SqlError objErro in objErro_Sql.Errors)
            {
                if (!lstMensagens.Contains(objErro.Message)) lstMensagens.Add(objErro.Message);
            }
            return string.Join(" ", lstMensagens);
        }

        private static string Formatar_Duracao(TimeSpan tsDuracao)
        {
            // "hh" is the hours component of the span (0–23), so days are not shown.
            return tsDuracao.ToString(@"hh\:mm\:ss");
        }

        /// <summary>
        /// Each unit is truncated. For example, 90 minutes gives "1 h" and 47 hours gives "1 dias".
        /// </summary>
        public static string Formatar_Tempo(TimeSpan tsTempo)
        {
            if (tsTempo.TotalMinutes < 1) return "menos de 1 min";
            if (tsTempo.TotalHours < 1) return string.Format("{0} min", (int)tsTempo.TotalMinutes);
            if (tsTempo.TotalDays < 1) return string.Format("{0} h", (int)tsTempo.TotalHours);
            return string.Format("{0} dias", (int)tsTempo.TotalDays);
        }

        /// <summary>
        /// Presets Elevar_Compat for every readable item below the server maximum; the caller can
        /// change it before Executar_Fila.
        /// </summary>
        public void Sugerir_Elevar_Compat(IEnumerable<SQLRestore_Item> itens)
        {
            foreach (SQLRestore_Item objItem in itens)
            {
                objItem.Elevar_Compat = objItem.Leitura_Ok && objItem.Compat_Backup < Compat_Maximo;
            }
        }

        /// <summary>
        /// Maps a major version number to its product name; unknown numbers fall back to "SQL
        /// Server versão N".
        /// </summary>
        public static string Descrever_Versao(int iVersao_Major)
        {
            switch (iVersao_Major)
            {
                case 8: return "SQL Server 2000";
                case 9: return "SQL Server 2005";
                case 10: return "SQL Server 2008";
                case 11: return "SQL Server 2012";
                case 12: return "SQL Server 2014";
                case 13: return "SQL Server 2016";
                case 14: return "SQL Server 2017";
                case 15: return "SQL Server 2019";
                case 16: return "SQL Server 2022";
                case 17: return "SQL Server 2025";
                default: return string.Format("SQL Server versão {0}", iVersao_Major);
            }
        }

        /// <summary>
        /// Level divided by 10 gives the major version. For example, 140 becomes 14 and then "140
        /// (SQL Server 2017)". Zero or negative levels give an empty string.
        /// </summary>
        public static string Descrever_Compat(int iCompat)
        {
            if (iCompat <= 0) return string.Empty;
            return string.Format("{0} ({1})", iCompat, Descrever_Versao(iCompat / 10));
        }

        /// <summary>
        /// Polls the restore's percent_complete every 2 s on a separate connection and reports it
        /// through the progress callback. Ticks run on thread-pool timer threads, so fnProgresso
        /// can be called from outside the thread running the restore. Iniciar starts the polling
        /// and Dispose stops it.
        /// </summary>
        private sealed class Acompanhamento_Restore : IDisposable
        {
            private readonly string myString_Conexao;
            private readonly int mySessao;
            private readonly SQLRestore_Item myItem;
            private readonly DateTime myInicio;
            private readonly Action<SQLRestore_Item> myProgresso;
            private System.Threading.Timer myTimer;
            private ConexaoSqlClient myConexao;
            private int myOcupado = 0;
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
                // The first tick fires after 2 s, and then every 2 s.
                myTimer = new System.Threading.Timer(Ler, null, 2000, 2000);
            }

            private void Ler(object state)
            {
                if (!myAtivo) return;
                // The Interlocked flag skips a tick while the previous one is still running, so
                // ticks never overlap on the single tracker connection.
                if (System.Threading.Interlocked.Exchange(ref myOcupado, 1) == 1) return;
                try
                {
                    // The connection is created on the first tick, not in the constructor, and is
                    // closed in Dispose.
                    if (myConexao == null) myConexao = new ConexaoSqlClient(myString_Conexao);
                    using (SqlCommand objComando = new SqlCommand("SELECT percent_complete FROM sys.dm_exec_requests WHERE session_id = @Sessao", myConexao.Conexao))
                    {
                        objComando.Parameters.Add("@Sessao", SqlDbType.Int).Value = mySessao;
                        object valor = objComando.ExecuteScalar();
                        // Checked again after the query, which can be slow, so a tick that
                        // finishes after Dispose started reports nothing.
                        if (!myAtivo) return;
                        // For example, 37.6 becomes "Restaurando 38%". A null value, when the
                        // request is not visible, leaves Resultado unchanged and updates only the
                        // duration.
                        if (valor != null && valor != DBNull.Value) myItem.Resultado = string.Format("{0} {1:0}%", "Restaurando", Convert.ToDouble(valor));
                        myItem.Duracao = Formatar_Duracao(DateTime.Now - myInicio);
                        myProgresso?.Invoke(myItem);
                    }
                }
                catch
                {
                    // A ausência de porcentagem não pode interromper o restore.
                }
                finally
                {
                    System.Threading.Interlocked.Exchange(ref myOcupado, 0);
                }
            }

            /// <summary>
            /// Turns off the flag first, then disposes the timer with a wait handle that is
            /// signalled once pending callbacks finish. The wait is capped at 5 s, and only after
            /// that is the tracker connection closed.
            /// </summary>
            public void Dispose()
            {
                myAtivo = false;
                if (myTimer != null)
                {
                    using (System.Threading.ManualResetEvent objAguardar = new System.Threading.ManualResetEvent(false))
                    {
                        // Dispose(WaitHandle) returns false when the timer was already disposed,
                        // and in that case there is nothing to wait for.
                        if (myTimer.Dispose(objAguardar)) objAguardar.WaitOne(5000);
                    }
                    myTimer = null;
                }
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open) myConexao.Fechar();
            }
        }
    }
}
