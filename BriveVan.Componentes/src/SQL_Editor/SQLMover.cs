/*
 * Moves the data and log files of user databases on a local SQL Server instance into another
 * folder. Carregar_Servidor queries master once and fills the server identity, permission flag,
 * open sessions, last writes and service account that Validar reads later. It then rebuilds the
 * caller's item list, keeping each base's earlier run result. Validar uses that cached state,
 * together with Pasta_Destino, Mover_Dados and Mover_Log, to give every item a Situacao and a
 * Mensagem. Executar_Fila runs Mover on each queued item over one master connection. Mover takes
 * the base OFFLINE, copies each chosen file under a temporary name, checks its size, renames it,
 * grants the service account access, repoints the file with MODIFY FILE and sets the base ONLINE;
 * on failure Voltar_Ao_Original repoints the files back and deletes the copies.
 */
using CALTARIX;
using CALTARIX.Extensions;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;

namespace BriveVan.Componentes.SQL_Editor
{
    /// <summary>
    /// Move arquivos de Dados e de Log de bases do SQL Server para outro disco.
    ///
    /// A base fica OFFLINE pelo tempo da copia e volta ONLINE nos arquivos novos. Se nao der para
    /// mover, a base volta para os arquivos originais e as copias parciais sao apagadas.
    /// </summary>
    public class SQLMover
    {
        /// <summary>
        /// A last user write within 24 hours sets Gravacao_Recente. That flag only adds a warning
        /// to an item already marked "Pode mover"; it never changes Situacao.
        /// </summary>
        public static readonly TimeSpan cntJanela_Gravacao_Recente = TimeSpan.FromHours(24);

        /// <summary>
        /// Both Carregar_Servidor and Executar_Fila replace the "#DB" placeholder with master. A
        /// string without the placeholder is used unchanged.
        /// </summary>
        public string String_Conexao { get; private set; } = string.Empty;
        public string Servidor { get; private set; } = string.Empty;
        /// <summary>
        /// Filled from SERVERPROPERTY('ComputerNamePhysicalNetBIOS'). Instancia_Local compares it
        /// with this machine's name.
        /// </summary>
        public string Maquina_Servidor { get; private set; } = string.Empty;
        /// <summary>
        /// Conta que roda o servico do SQL. E ela quem abre os arquivos dentro do SQL.
        /// </summary>
        public string Conta_Servico { get; private set; } = string.Empty;
        /// <summary>
        /// Each file keeps its own file name inside this folder, as built by Caminho_Destino. When
        /// this is empty, Deve_Mover does not filter by folder.
        /// </summary>
        public string Pasta_Destino { get; set; } = string.Empty;
        /// <summary>
        /// Type 0 in sys.master_files is a data file and type 1 is a log file. These two flags pick
        /// which of the two kinds are moved.
        /// </summary>
        public bool Mover_Dados { get; set; } = true;
        public bool Mover_Log { get; set; } = true;
        public bool Instancia_Local
        {
            // The comparison ignores case. When it is false, Validar blocks every base, because
            // copying works on local file paths.
            get => string.Equals(Maquina_Servidor, Environment.MachineName, StringComparison.OrdinalIgnoreCase);
        }
        /// <summary>
        /// Se o login enxerga as sessoes das outras conexoes com VIEW SERVER STATE. Sem essa
        /// permissao uma base em uso parece desocupada.
        /// </summary>
        public bool Pode_Ver_Sessoes { get; private set; }
        /// <summary>
        /// Inicio do servico do SQL.
        /// </summary>
        public DateTime? Inicio_SQL { get; private set; }
        /// <summary>
        /// Se a ferramenta roda com poderes de administrador. A pasta de dados do SQL Server
        /// costuma impedir a leitura sem isso.
        /// </summary>
        public bool Executando_Como_Administrador
        {
            get
            {
                // Any failure while reading the current identity counts as not administrator. The
                // result only decides which message text is shown.
                try
                {
                    using (WindowsIdentity objIdentidade = WindowsIdentity.GetCurrent())
                    {
                        return new WindowsPrincipal(objIdentidade).IsInRole(WindowsBuiltInRole.Administrator);
                    }
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Keys are upper-case database names and values are descriptions of each open session.
        /// Validar treats the mere presence of a key as "Em uso".
        /// </summary>
        private Dictionary<string, List<string>> mySessoes_Por_Base = new Dictionary<string, List<string>>();

        /// <summary>
        /// Ultima gravacao por base, lida de sys.dm_db_index_usage_stats.
        /// </summary>
        private Dictionary<string, DateTime> myUltima_Gravacao_Por_Base = new Dictionary<string, DateTime>();

        /// <summary>
        /// 1024 * 1024 * 1024 = 1,073,741,824 bytes, one GiB. The product fits in int before it is
        /// widened to long.
        /// </summary>
        public const long cntMargem_Espaco = 1024 * 1024 * 1024;
        /// <summary>
        /// Appended to the destination path while a copy is in progress. Validar and Mover both
        /// treat a leftover file with this suffix as a conflict.
        /// </summary>
        public const string cntExtensao_Copia = ".copiando";
        /// <summary>
        /// 4 MiB is used both as the read buffer in Copiar and as the internal buffer size of the
        /// two FileStreams.
        /// </summary>
        private const int cntBuffer_Copia = 4 * 1024 * 1024;

        /// <summary>
        /// Only stores the connection string. No connection is opened until Carregar_Servidor or
        /// Executar_Fila runs.
        /// </summary>
        public SQLMover(string sString_Conexao)
        {
            String_Conexao = sString_Conexao;
        }

        /// <summary>
        /// Returns the exception instead of throwing it, and returns null on success. On failure
        /// the caller's list is left untouched, because it is cleared only at the end, but fields
        /// set earlier in the call may already hold new values.
        /// </summary>
        public Exception Carregar_Servidor(List<SQLMover_Item> itens)
        {
            ConexaoSqlClient objConn = null;
            try
            {
                objConn = new ConexaoSqlClient(String_Conexao.Replace("#DB", "master"));

                DataTable tabletmp = objConn.Carregar_DataSet("SELECT CAST(SERVERPROPERTY('ServerName') AS NVARCHAR(256)) AS Servidor, CAST(SERVERPROPERTY('ComputerNamePhysicalNetBIOS') AS NVARCHAR(256)) AS Maquina").Tables[0];
                Servidor = tabletmp.Rows[0]["Servidor"].ToString();
                Maquina_Servidor = tabletmp.Rows[0]["Maquina"].ToString();

                // HAS_PERMS_BY_NAME returns 1 when the current login holds VIEW SERVER STATE on
                // the server.
                Pode_Ver_Sessoes = Convert.ToInt32(objConn.Carregar_DataSet("SELECT HAS_PERMS_BY_NAME(NULL, NULL, 'VIEW SERVER STATE')").Tables[0].Rows[0][0]) == 1;

                mySessoes_Por_Base = new Dictionary<string, List<string>>();
                // database_id > 4 skips the system databases master, tempdb, model and msdb.
                // session_id <> @@SPID leaves out this tool's own connection, so it never counts
                // as a user of a base.
                DataTable tabletmpConexoesAbertas = objConn.Carregar_DataSet("SELECT DB_NAME(database_id) AS Base, login_name, host_name, program_name, last_request_end_time FROM sys.dm_exec_sessions WHERE is_user_process = 1 AND session_id <> @@SPID AND database_id > 4").Tables[0];
                foreach (DataRow linha in tabletmpConexoesAbertas.Rows)
                {
                    if (linha["Base"] != DBNull.Value)
                    {
                        // The name is upper-cased so that Validar's item.Base.ToUpper() lookup
                        // matches whatever case the catalog uses.
                        string sBase = linha["Base"].ToString().ToUpper();
                        if (!mySessoes_Por_Base.ContainsKey(sBase))
                        {
                            mySessoes_Por_Base.Add(sBase, new List<string>());
                        }
                        // When last_request_end_time is present, this produces ", último uso"
                        // followed by day/month and hour:minute. It is empty when the column is
                        // NULL.
                        string sUltimaRequest = linha["last_request_end_time"] == DBNull.Value ? string.Empty : string.Format(", último uso {0:dd/MM HH:mm}", Convert.ToDateTime(linha["last_request_end_time"]));
                        mySessoes_Por_Base[sBase].Add(string.Format("{0} em {1} ({2}{3})", linha["login_name"], linha["host_name"], linha["program_name"], sUltimaRequest));
                    }
                }

                // These are reset before the permission check, so a login without the permission
                // ends with empty values rather than values left over from an earlier load.
                myUltima_Gravacao_Por_Base = new Dictionary<string, DateTime>();
                Inicio_SQL = null;
                Conta_Servico = string.Empty;
                /// <summary>
                /// Sem VIEW SERVER STATE as DMVs voltam vazias. Gravacao desconhecida aqui nao pode
                /// significar base desocupada.
                /// </summary>
                if (Pode_Ver_Sessoes)
                {
                    // The start time only feeds Validar's text for bases that have no recorded
                    // write since the service started. Index usage stats are cleared when the
                    // service restarts.
                    Inicio_SQL = Convert.ToDateTime(objConn.Carregar_DataSet("SELECT sqlserver_start_time FROM sys.dm_os_sys_info").Tables[0].Rows[0][0]);
                    // Only databases with at least one usage row appear. MAX keeps the latest
                    // last_user_update across all their indexes.
                    DataTable tabletmpUltimaGravacao = objConn.Carregar_DataSet("SELECT DB_NAME(database_id) AS Base, MAX(last_user_update) AS Ultima FROM sys.dm_db_index_usage_stats WHERE database_id > 4 GROUP BY database_id").Tables[0];
                    foreach (DataRow linha in tabletmpUltimaGravacao.Rows)
                    {
                        if (linha["Ultima"] != DBNull.Value && linha["Base"] != DBNull.Value)
                        {
                            myUltima_Gravacao_Por_Base[linha["Base"].ToString().ToUpper()] = Convert.ToDateTime(linha["Ultima"]);
                        }
                    }
                    // If sys.dm_server_services cannot be read, Conta_Servico stays empty.
                    // Conceder_Acesso then does nothing, and the hint shown on an ONLINE failure
                    // says "não identificada".
                    try
                    {
                        DataTable tabletmpServico = objConn.Carregar_DataSet("SELECT TOP 1 service_account FROM sys.dm_server_services WHERE filename LIKE '%sqlservr.exe%'").Tables[0];
                        if (tabletmpServico.Rows.Count > 0)
                        {
                            Conta_Servico = tabletmpServico.Rows[0][0].ToString();
                        }
                    }
                    catch
                    {
                    }
                }

                // Em_AG is derived from replica_id, and Espelhada from a mirroring row with a
                // non-null guid. The LEFT JOIN keeps bases that have no mirroring row.
                DataTable tabletmpBases = objConn.Carregar_DataSet("SELECT d.database_id, d.name, d.state_desc, d.is_distributor,\r\n       CAST(CASE WHEN d.replica_id IS NULL THEN 0 ELSE 1 END AS BIT) AS Em_AG,\r\n       CAST(CASE WHEN m.mirroring_guid IS NULL THEN 0 ELSE 1 END AS BIT) AS Espelhada\r\n  FROM sys.databases d\r\n  LEFT JOIN sys.database_mirroring m ON m.database_id = d.database_id\r\n WHERE d.database_id > 4").Tables[0];
                // size counts 8 KB pages, and the cast to BIGINT prevents int overflow. For
                // example, 131072 pages * 8192 = 1,073,741,824 bytes. The ORDER BY lists data
                // files (type 0) before log files (type 1).
                DataTable tabletmpArquivos = objConn.Carregar_DataSet("SELECT database_id, file_id, type, name, physical_name, CAST(size AS BIGINT) * 8192 AS Bytes FROM sys.master_files WHERE database_id > 4 ORDER BY database_id, type, file_id").Tables[0];

                List<SQLMover_Item> listtmp = new List<SQLMover_Item>();
                foreach (DataRow linha in tabletmpBases.Rows)
                {
                    SQLMover_Item itemBase = new SQLMover_Item();
                    itemBase.Base = linha["name"].ToString();
                    itemBase.Estado = linha["state_desc"].ToString();
                    // Any one of the three flags marks the base as replicated, and Validar then
                    // refuses to move it.
                    itemBase.Replicacao = Convert.ToBoolean(linha["Em_AG"]) || Convert.ToBoolean(linha["Espelhada"]) || Convert.ToBoolean(linha["is_distributor"]);
                    int intId = Convert.ToInt32(linha["database_id"]);
                    // The whole file table is scanned once for each base, keeping only the rows
                    // whose database_id matches.
                    foreach (DataRow arqTemp in tabletmpArquivos.Rows.Cast<DataRow>().Where(r => Convert.ToInt32(r["database_id"]) == intId))
                    {
                        itemBase.Arquivos.Add(new SQLMover_Arquivo
                        {
                            Nome_Logico = arqTemp["name"].ToString(),
                            Caminho = arqTemp["physical_name"].ToString(),
                            Tipo = Convert.ToInt32(arqTemp["type"]),
                            Bytes = Convert.ToInt64(arqTemp["Bytes"])
                        });
                    }

                    /// <summary>
                    /// A carga faz Clear e Add. Sem isso o resultado de uma movimentacao some no
                    /// Atualizar Bases.
                    /// </summary>
                    SQLMover_Item itemAnterior = itens.FirstOrDefault(i => string.Equals(i.Base, itemBase.Base, StringComparison.OrdinalIgnoreCase));
                    // Only the run fields carry over. Situacao and Mensagem are not copied, so
                    // Validar has to run again after a reload.
                    if (itemAnterior != null)
                    {
                        itemBase.Resultado = itemAnterior.Resultado;
                        itemBase.Duracao = itemAnterior.Duracao;
                        itemBase.Mensagem_Execucao = itemAnterior.Mensagem_Execucao;
                    }
                    listtmp.Add(itemBase);
                }

                // The list is refilled in place, so the caller keeps holding the same List object.
                itens.Clear();
                itens.AddRange(listtmp);

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objConn != null && objConn.Estado_Conexao == ConnectionState.Open)
                {
                    objConn.Fechar();
                }
            } //Fim: Try objConn
        } //Fim: Carregar_Servidor

        /// <summary>
        /// Files of any type other than 0 or 1 are never moved. A file already inside Pasta_Destino
        /// is skipped, using the folder comparison in Mesma_Pasta.
        /// </summary>
        public bool Deve_Mover(SQLMover_Arquivo arquivo)
        {
            if (arquivo.Tipo == 0 && !Mover_Dados) { return false; }
            if (arquivo.Tipo == 1 && !Mover_Log) { return false; }
            if (arquivo.Tipo != 0 && arquivo.Tipo != 1) { return false; }
            if (!Pasta_Destino.IsNullOrWhiteSpace() && Mesma_Pasta(Path.GetDirectoryName(arquivo.Caminho), Pasta_Destino)) { return false; }
            return true;
        }

        public string Caminho_Destino(SQLMover_Arquivo arquivo)
        {
            // Only the file name of the source is kept. A source of D:\SQL\x.mdf with a
            // destination of E:\Lento gives E:\Lento\x.mdf.
            return Path.Combine(Pasta_Destino, Path.GetFileName(arquivo.Caminho));
        }

        /// <summary>
        /// Opens and closes the file with wide sharing to test read permission. Only
        /// UnauthorizedAccessException counts as unreadable; any other failure, such as an
        /// IOException on a file the server holds open, counts as readable.
        /// </summary>
        private static bool Pode_Ler(string sArquivo)
        {
            try
            {
                using (new FileStream(sArquivo, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                {
                }
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            catch
            {
                return true;
            }
        }

        private static bool Mesma_Pasta(string sPasta1, string sPasta2)
        {
            try
            {
                // Compares full paths with trailing backslashes removed and case ignored, so
                // "D:\SQL\" equals "d:\sql". A path that GetFullPath rejects gives false.
                return string.Equals(Path.GetFullPath(sPasta1).TrimEnd('\\'), Path.GetFullPath(sPasta2).TrimEnd('\\'), StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
                return false;
            }
        }

        public void Validar(List<SQLMover_Item> itens)
        {
            // The destination counts as informed only if it exists on disk. Otherwise the two
            // destination checks below are skipped, and an item can still reach "Pode mover".
            bool blnDestinoInformado = !Pasta_Destino.IsNullOrWhiteSpace() && Directory.Exists(Pasta_Destino);

            foreach (SQLMover_Item item in itens)
            {
                List<string> listMotivos = new List<string>();
                string sBase = item.Base.ToUpper();
                // These are cleared first, so a base that has left the stats does not keep values
                // from an earlier Validar.
                item.Ultima_Gravacao = null;
                item.Ultima_Gravacao_Descricao = string.Empty;
                item.Gravacao_Recente = false;
                if (Pode_Ver_Sessoes)
                {
                    if (myUltima_Gravacao_Por_Base.TryGetValue(sBase, out DateTime dtUltima))
                    {
                        item.Ultima_Gravacao = dtUltima;
                        item.Ultima_Gravacao_Descricao = string.Format("{0:dd/MM/yyyy HH:mm} (há {1})", dtUltima, SQLRestore.Formatar_Tempo(DateTime.Now - dtUltima));
                        // A write 10 hours ago gives 10h <= 24h, so the flag is true. A write 30
                        // hours ago leaves it false.
                        item.Gravacao_Recente = DateTime.Now - dtUltima <= cntJanela_Gravacao_Recente;
                    }
                    else if (Inicio_SQL != null)
                    {
                        item.Ultima_Gravacao_Descricao = string.Format("Nenhuma desde que o SQL iniciou em {0:dd/MM/yyyy HH:mm}", Inicio_SQL);
                    }
                }

                // Bytes_A_Mover sums the catalog sizes from sys.master_files, not the on-disk
                // lengths that Mover uses for its percentage.
                List<SQLMover_Arquivo> listMover = item.Arquivos.Where(a => Deve_Mover(a)).ToList();
                item.Bytes_A_Mover = listMover.Sum(a => a.Bytes);

                // Only the first rule that matches sets Situacao. The order is: remote instance,
                // not ONLINE, replication, other file types, missing permission, open sessions,
                // unreadable file, already in destination, name conflict, and otherwise "Pode
                // mover".
                if (!Instancia_Local)
                {
                    item.Situacao = "Bloqueada";
                    listMotivos.Add("A instância roda na máquina " + Maquina_Servidor + ", não nesta. Os arquivos só são movidos na própria máquina do SQL.");
                }
                else if (item.Estado != "ONLINE")
                {
                    item.Situacao = "Fora do ar";
                    listMotivos.Add("A base está " + item.Estado + ". Só base ONLINE é movida por aqui.");
                }
                else if (item.Replicacao)
                {
                    item.Situacao = "Não se move";
                    listMotivos.Add("A base participa de espelhamento, grupo de disponibilidade ou distribuição de replicação. Não é movida por aqui.");
                }
                else if (item.Arquivos.Any(a => a.Tipo != 0 && a.Tipo != 1))
                {
                    item.Situacao = "Não se move";
                    listMotivos.Add("A base tem arquivo de FILESTREAM ou full-text. Não é movida por aqui.");
                }
                else if (!Pode_Ver_Sessoes)
                {
                    item.Situacao = "Bloqueada";
                    listMotivos.Add("Este login não tem a permissão VIEW SERVER STATE para conferir quem está conectado na base. Conecte com um login que tenha a permissão.");
                }
                else if (mySessoes_Por_Base.ContainsKey(sBase))
                {
                    List<string> listSessoes = mySessoes_Por_Base[sBase];
                    // At most five sessions are named. With 7 sessions, five descriptions are
                    // listed followed by " e mais 2".
                    string sQuem = string.Join(", ", listSessoes.Take(5));
                    if (listSessoes.Count > 5) { sQuem += string.Format(" e mais {0}", listSessoes.Count - 5); }
                    item.Situacao = "Em uso";
                    listMotivos.Add(string.Format("A base tem {0} conexões abertas: {1}. Feche as conexões e clique em Atualizar Bases.", listSessoes.Count, sQuem));
                }
                else if (listMover.Any(a => !Pode_Ler(a.Caminho)))
                {
                    // Pode_Ler is called again to find the first unreadable file. Only the files
                    // chosen by Deve_Mover are tested.
                    SQLMover_Arquivo arqSemAcesso = listMover.First(a => !Pode_Ler(a.Caminho));
                    item.Situacao = "Sem acesso";
                    listMotivos.Add(!Executando_Como_Administrador
                        ? "O CALTARIXTools não tem permissão para ler " + arqSemAcesso.Caminho + ". A pasta de dados do SQL costuma exigir administrador. Feche o CALTARIXTools e abra de novo com Executar como administrador."
                        : "O CALTARIXTools não tem permissão para ler " + arqSemAcesso.Caminho + ", mesmo como administrador. Confira as permissões da pasta.");
                }
                else if (blnDestinoInformado && listMover.Count == 0)
                {
                    // Reached when the destination exists and Deve_Mover left no file to move.
                    item.Situacao = "Já no destino";
                    listMotivos.Add("Os arquivos escolhidos já estão na pasta de destino.");
                }
                else if (blnDestinoInformado && listMover.Any(a => File.Exists(Caminho_Destino(a)) || File.Exists(Caminho_Destino(a) + cntExtensao_Copia)))
                {
                    // A leftover copy under the temporary ".copiando" name also counts as a
                    // conflict, because Copiar creates the copy with CreateNew.
                    SQLMover_Arquivo arqRepetido = listMover.First(a => File.Exists(Caminho_Destino(a)) || File.Exists(Caminho_Destino(a) + cntExtensao_Copia));
                    item.Situacao = "Inválida";
                    listMotivos.Add("Já existe o arquivo " + Path.GetFileName(arqRepetido.Caminho) + " na pasta de destino. Confira se é sobra de outra base e apague ou renomeie antes de mover.");
                }
                else
                {
                    item.Situacao = "Pode mover";
                }

                // The recent-write warning is added only to items marked "Pode mover", and it
                // leaves Situacao unchanged.
                if (item.Gravacao_Recente && item.Situacao == "Pode mover")
                {
                    listMotivos.Add("Recebeu gravação há " + SQLRestore.Formatar_Tempo(DateTime.Now - item.Ultima_Gravacao.Value) + ". Pode ser base em uso. Confira antes de mover para o disco lento.");
                }

                item.Mensagem = string.Join(" ", listMotivos);
            } //Fim: foreach itens
        } //Fim: Validar

        /// <summary>
        /// Runs the items one at a time, in list order, over a single master connection.
        /// fnProgresso receives null before and after the run, and an item whenever that item
        /// changes. fnCancelar is checked between items and, through Mover, inside each copy.
        /// </summary>
        public void Executar_Fila(List<SQLMover_Item> fila, Func<bool> fnCancelar, Action<SQLMover_Item> fnProgresso)
        {
            foreach (SQLMover_Item item in fila)
            {
                item.Resultado = "Aguardando";
                item.Duracao = string.Empty;
                item.Mensagem_Execucao = string.Empty;
            }
            // The run fields of every item are already reset at this point, before any connection
            // is opened.
            fnProgresso?.Invoke(null);

            ConexaoSqlClient objConn = null;
            try
            {
                objConn = new ConexaoSqlClient(String_Conexao.Replace("#DB", "master"));
                foreach (SQLMover_Item item in fila)
                {
                    // Breaking out leaves the rest of the items "Aguardando", and the loop after
                    // the try marks them "Não executada".
                    if (fnCancelar != null && fnCancelar()) { break; }
                    Mover(objConn.Conexao, item, fnCancelar, fnProgresso);
                    fnProgresso?.Invoke(item);
                }
            }
            catch (Exception ex)
            {
                // An exception that escapes Mover leaves its item with a Resultado starting with
                // "Movendo", for example "Movendo 42%". Such items get a message telling the user
                // to check the base state and file locations first.
                foreach (SQLMover_Item itemEmMovimento in fila.Where(i => i.Resultado.StartsWith("Movendo")))
                {
                    itemEmMovimento.Resultado = "Erro";
                    itemEmMovimento.Mensagem_Execucao = "A conexão caiu durante a movimentação. Confira no SSMS o estado da base e onde estão os arquivos dela (sys.master_files) antes de tentar de novo. " + ex.Message;
                }
                // Items not yet started are marked as a connection failure, so none remain
                // "Aguardando" for the cancel loop below.
                foreach (SQLMover_Item itemNaoFeito in fila.Where(i => i.Resultado == "Aguardando"))
                {
                    itemNaoFeito.Resultado = "Erro";
                    itemNaoFeito.Mensagem_Execucao = "Não foi possível conectar ao servidor. " + ex.Message;
                }
            }
            finally
            {
                if (objConn != null && objConn.Estado_Conexao == ConnectionState.Open) { objConn.Fechar(); }
            }

            foreach (SQLMover_Item item in fila.Where(i => i.Resultado == "Aguardando"))
            {
                item.Resultado = "Não executada";
                item.Mensagem_Execucao = "Cancelado antes de começar.";
            }
            fnProgresso?.Invoke(null);
        } //Fim: Executar_Fila

        /// <summary>
        /// Runs the full OFFLINE, copy, repoint, ONLINE sequence for one base, then deletes the
        /// originals. Errors are recorded on the item and not thrown.
        /// </summary>
        private void Mover(SqlConnection objConn, SQLMover_Item item, Func<bool> fnCancelar, Action<SQLMover_Item> fnProgresso)
        {
            DateTime dtInicio = DateTime.Now;
            string sBase = Escapar_Nome(item.Base);
            List<SQLMover_Arquivo> listMover = item.Arquivos.Where(a => Deve_Mover(a)).ToList();
            // listCriados holds the temporary and final names of every file that passes the
            // existence check. listApontados holds only the files already repointed, so the
            // rollback undoes exactly those.
            List<string> listCriados = new List<string>();
            List<SQLMover_Arquivo> listApontados = new List<SQLMover_Arquivo>();
            List<string> listAvisos = new List<string>();
            string sEtapa = string.Empty;

            item.Resultado = "Movendo";
            fnProgresso?.Invoke(item);

            try
            {
                // WITH NO_WAIT makes the statement fail at once when it cannot complete
                // immediately, so no session is terminated. Nothing has been changed when this
                // fails, so the method returns without any rollback.
                Executar(objConn, "ALTER DATABASE " + sBase + " SET OFFLINE WITH NO_WAIT");
            }
            catch (Exception ex)
            {
                item.Resultado = "Erro";
                item.Duracao = Formatar_Duracao(DateTime.Now - dtInicio);
                item.Mensagem_Execucao = "A base não pôde ser tirada do ar e nada foi alterado. Se alguém conectou nela depois da verificação, feche a conexão e clique em Atualizar Bases. Ninguém foi desconectado. " + Mensagem_Erro(ex);
                return;
            }

            try
            {
                /// <summary>
                /// Copia em .copiando, confere o tamanho e so depois ganha o nome real: se a base
                /// volta a ONLINE, o SQL nunca acha um arquivo pela metade na pasta.
                /// </summary>
                sEtapa = "copiar os arquivos";
                // The total comes from the lengths on disk, so the percentage tracks the bytes
                // actually copied.
                long lTotal = listMover.Sum(a => new FileInfo(a.Caminho).Length);
                long lCopiado = 0;
                System.Diagnostics.Stopwatch swAviso = System.Diagnostics.Stopwatch.StartNew();

                foreach (SQLMover_Arquivo arquivo in listMover)
                {
                    string sOrigem = arquivo.Caminho;
                    string sDestino = Caminho_Destino(arquivo);
                    string sCopia   = sDestino + cntExtensao_Copia;

                    // The destination is checked again because Validar's result may be stale. Both
                    // names are added to listCriados only after this check, so the rollback never
                    // deletes a file that was already there.
                    if (File.Exists(sDestino) || File.Exists(sCopia))
                    {
                        throw new IOException("Já existe o arquivo " + sDestino + " na pasta de destino.");
                    }
                    listCriados.Add(sCopia);
                    listCriados.Add(sDestino);

                    // lInicio holds the bytes of the earlier files. With 3 GB done and 1 GB into
                    // the next file, lCopiado is 4 GB; if lTotal is 10 GB, this shows "Movendo
                    // 40%".
                    long lInicio = lCopiado;
                    Copiar(sOrigem, sCopia, fnCancelar, lBytes =>
                    {
                        lCopiado = lInicio + lBytes;
                        // Progress is reported at most about once per second.
                        if (swAviso.ElapsedMilliseconds >= 1000)
                        {
                            swAviso.Restart();
                            // The lTotal > 0 test avoids dividing by zero. The multiplication is
                            // done in long.
                            item.Resultado = lTotal > 0 ? string.Format("{0} {1}%", "Movendo", lCopiado * 100 / lTotal) : "Movendo";
                            item.Duracao = Formatar_Duracao(DateTime.Now - dtInicio);
                            fnProgresso?.Invoke(item);
                        }
                    });

                    // A size mismatch throws, which sends the move to the catch and back to the
                    // original files.
                    if (new FileInfo(sCopia).Length != new FileInfo(sOrigem).Length)
                    {
                        throw new IOException("A cópia de " + Path.GetFileName(sOrigem) + " ficou com tamanho diferente do original.");
                    }

                    // The file gets its real name only after the copy is complete and its size
                    // matches.
                    File.Move(sCopia, sDestino);
                    // Failures while setting the ACL are ignored. If the service account still
                    // lacks access, SET ONLINE fails and the catch adds the service-account hint.
                    Conceder_Acesso(sDestino);
                }

                sEtapa = "apontar a base para os arquivos novos";
                foreach (SQLMover_Arquivo arquivo in listMover)
                {
                    // MODIFY FILE only changes the path recorded in the catalog. The server opens
                    // the new file when the base comes ONLINE.
                    Executar(objConn, "ALTER DATABASE " + sBase + " MODIFY FILE (NAME = " + Escapar_Texto(arquivo.Nome_Logico) + ", FILENAME = " + Escapar_Texto(Caminho_Destino(arquivo)) + ")");
                    listApontados.Add(arquivo);
                }

                sEtapa = "colocar a base no ar nos arquivos novos";
                Executar(objConn, "ALTER DATABASE " + sBase + " SET ONLINE");
            }
            catch (Exception ex)
            {
                // A cancel inside Copiar surfaces as OperationCanceledException. If the rollback
                // also fails, the result becomes "Erro" anyway.
                bool cancelada = ex is OperationCanceledException;
                string sFalhaVolta = Voltar_Ao_Original(objConn, sBase, listApontados, listCriados);
                item.Resultado = cancelada ? "Cancelada" : "Erro";
                item.Duracao = Formatar_Duracao(DateTime.Now - dtInicio);
                if (!sFalhaVolta.IsNullOrWhiteSpace())
                {
                    item.Resultado = "Erro";
                    item.Mensagem_Execucao = "Falhou ao " + sEtapa + ": " + Mensagem_Erro(ex) + " E a volta ao original também falhou: " + sFalhaVolta;
                }
                else if (cancelada)
                {
                    item.Mensagem_Execucao = "A cópia foi interrompida. A base voltou ao ar nos arquivos originais e as cópias parciais foram apagadas.";
                }
                else
                {
                    string sDica = string.Empty;
                    // The hint is chosen from the step text that sEtapa held when the failure
                    // happened.
                    if (sEtapa.StartsWith("colocar"))
                    {
                        sDica = " O motivo mais comum é a conta do serviço do SQL (" + (Conta_Servico.IsNullOrWhiteSpace() ? "não identificada" : Conta_Servico) + ") sem acesso à pasta de destino. Dê a ela controle total na pasta e tente de novo.";
                    }
                    else if (sEtapa.StartsWith("copiar") && ex is UnauthorizedAccessException && !Executando_Como_Administrador)
                    {
                        sDica = " O CALTARIXTools não está rodando como administrador e a pasta de dados do SQL costuma exigir isso. Abra o CALTARIXTools como administrador e tente de novo.";
                    }
                    item.Mensagem_Execucao = "Falhou ao " + sEtapa + ". A base voltou ao ar nos arquivos originais e as cópias foram apagadas." + sDica + " " + Mensagem_Erro(ex);
                }
                return;
            }

            //Apagar depois de ONLINE no novo arquivo.
            foreach (SQLMover_Arquivo arquivo in listMover)
            {
                try
                {
                    // The originals are deleted only after the base is ONLINE on the new files. A
                    // failure here is only a warning, because the base already uses the copies.
                    File.Delete(arquivo.Caminho);
                }
                catch (Exception ex)
                {
                    listAvisos.Add("A base já usa o arquivo novo, mas o original " + arquivo.Caminho + " não pôde ser apagado. Apague à mão para liberar o espaço. " + ex.Message);
                }
            }

            // The result is "Concluída com aviso" when at least one original could not be deleted.
            item.Resultado = listAvisos.Count == 0 ? "Concluída" : "Concluída com aviso";
            item.Duracao = Formatar_Duracao(DateTime.Now - dtInicio);
            listAvisos.Add(string.Format("{0} arquivos movidos para {1} ({2}).", listMover.Count, Pasta_Destino, Formatar_Tamanho(listMover.Sum(a => a.Bytes))));
            item.Mensagem_Execucao = string.Join(" ", listAvisos);
        } //Fim: Mover

        /// <summary>
        /// Returns an empty string when the rollback succeeds completely. The caller tests it with
        /// IsNullOrWhiteSpace.
        /// </summary>
        private string Voltar_Ao_Original(SqlConnection objConn, string sBase, List<SQLMover_Arquivo> listApontados, List<string> listCopias)
        {
            List<string> listFalhas = new List<string>();
            foreach (SQLMover_Arquivo arquivo in listApontados)
            {
                try
                {
                    Executar(objConn, "ALTER DATABASE " + sBase + " MODIFY FILE (NAME = " + Escapar_Texto(arquivo.Nome_Logico) + ", FILENAME = " + Escapar_Texto(arquivo.Caminho) + ")");
                }
                catch (Exception ex)
                {
                    listFalhas.Add("Não voltou o arquivo " + arquivo.Nome_Logico + " para " + arquivo.Caminho + ". " + Mensagem_Erro(ex));
                }
            }

            try
            {
                // SET ONLINE is attempted even when some files could not be repointed. If it
                // fails, the method returns without deleting any copies.
                Executar(objConn, "ALTER DATABASE " + sBase + " SET ONLINE");
            }
            catch (Exception ex)
            {
                listFalhas.Add("A base ficou OFFLINE. Os arquivos originais estão intactos e as cópias foram mantidas. Confira sys.master_files no SSMS. " + Mensagem_Erro(ex));
                return string.Join(" ", listFalhas);
            }

            foreach (string sCopia in listCopias)
            {
                try
                {
                    // listCopias holds both names of each file, and normally only one of them
                    // exists. After the rename, only the final name is still on disk.
                    if (File.Exists(sCopia))
                    {
                        File.Delete(sCopia);
                    }
                }
                catch (Exception ex)
                {
                    listFalhas.Add("A cópia " + sCopia + " não pôde ser apagada. Apague à mão. " + ex.Message);
                }
            }

            return string.Join(" ", listFalhas);
        } // Fim: Voltar_Ao_Original

        /// <summary>
        /// CreateNew fails if the destination exists. SetLength reserves the full size up front.
        /// Cancellation is checked after each read, before that chunk is written, and the partial
        /// file is left for the rollback to delete. Flush(true) writes the data through to disk
        /// before the method returns.
        /// </summary>
        private static void Copiar(string sOrigem, string sDestino, Func<bool> fnCancelar, Action<long> fnAndamento)
        {
            byte[] arrBuffer = new byte[cntBuffer_Copia];
            using (FileStream objOrigem = new FileStream(sOrigem, FileMode.Open, FileAccess.Read, FileShare.Read, cntBuffer_Copia, FileOptions.SequentialScan))
            using (FileStream objDestino = new FileStream(sDestino, FileMode.CreateNew, FileAccess.Write, FileShare.None, cntBuffer_Copia))
            {
                objDestino.SetLength(objOrigem.Length);
                long lTotalLido = 0;
                int iLidos;
                while ((iLidos = objOrigem.Read(arrBuffer, 0, arrBuffer.Length)) > 0)
                {
                    if (fnCancelar != null && fnCancelar()) { throw new OperationCanceledException(); }
                    objDestino.Write(arrBuffer, 0, iLidos);
                    lTotalLido += iLidos;
                    fnAndamento?.Invoke(lTotalLido);
                }
                objDestino.Flush(true);
            }
        } // Fim: Copiar

        private void Conceder_Acesso(string sArquivo)
        {
            if (Conta_Servico.IsNullOrWhiteSpace()) { return; }
            try
            {
                string sConta = Conta_Servico;
                // These three spellings are mapped to NT AUTHORITY account names before NTAccount
                // is built from them. Any other value is used as it is.
                if (string.Equals(sConta, "LocalSystem", StringComparison.OrdinalIgnoreCase))
                {
                    sConta = "NT AUTHORITY\\SYSTEM";
                }
                else if (string.Equals(sConta, "NT AUTHORITY\\NETWORKSERVICE", StringComparison.OrdinalIgnoreCase))
                {
                    sConta = "NT AUTHORITY\\NETWORK SERVICE";
                }
                else if (string.Equals(sConta, "NT AUTHORITY\\LOCALSERVICE", StringComparison.OrdinalIgnoreCase))
                {
                    sConta = "NT AUTHORITY\\LOCAL SERVICE";
                }
                FileSecurity objSeguranca = File.GetAccessControl(sArquivo);
                // Grants FullControl on this single file only, adding to the rules it already has.
                // Any failure is ignored.
                objSeguranca.AddAccessRule(new FileSystemAccessRule(new NTAccount(sConta), FileSystemRights.FullControl, AccessControlType.Allow));
                File.SetAccessControl(sArquivo, objSeguranca);
            }
            catch
            {
            }
        } // Fim: Conceder_Acesso

        private static void Executar(SqlConnection objConn, string sSql)
        {
            using (SqlCommand objCmd = new SqlCommand(sSql, objConn))
            {
                // A CommandTimeout of 0 means no timeout, so a long OFFLINE or ONLINE is never cut
                // off by the client.
                objCmd.CommandTimeout = 0;
                objCmd.ExecuteNonQuery();
            }
        } // Fim: Executar

        private static string Escapar_Nome(string sNome)
        {
            // Brackets the name and doubles any closing bracket, so my]db becomes [my]]db].
            return "[" + sNome.Replace("]", "]]") + "]";
        }

        private static string Escapar_Texto(string sTexto)
        {
            // Produces a Unicode literal and doubles any quote, so a'b.mdf becomes N'a''b.mdf'.
            return "N'" + sTexto.Replace("'", "''") + "'";
        }

        private static string Mensagem_Erro(Exception ex)
        {
            SqlException exSql = ex as SqlException;
            if (exSql == null) { return ex.Message; }
            List<string> listMensagens = new List<string>();
            foreach (SqlError erro in exSql.Errors)
            {
                // Keeps each distinct SqlError message once, in the order the errors were
                // reported.
                if (!listMensagens.Contains(erro.Message)) { listMensagens.Add(erro.Message); }
            }
            return string.Join(" ", listMensagens);
        } // Fim: Mensagem_Erro

        private static string Formatar_Duracao(TimeSpan tsDuracao)
        {
            // hh is the hours component, 0 to 23; days are not part of this format.
            return tsDuracao.ToString("hh\\:mm\\:ss");
        }

        public static string Formatar_Tamanho(long lBytes)
        {
            double dblGB = lBytes / 1024d / 1024d / 1024d;
            // 1,610,612,736 bytes gives 1.5 GB, while 524,288,000 bytes is below one GiB and gives
            // 500 MB. The separators follow the current culture.
            if (dblGB >= 1d) { return string.Format("{0:n1} GB", dblGB); }
            return string.Format("{0:n0} MB", lBytes / 1024d / 1024d);
        } // Fim: Formatar_Tamanho
    }
}
