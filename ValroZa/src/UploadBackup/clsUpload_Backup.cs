/*
 * Lists the databases on a SQL Server, links each to a contract through the license stored inside
 * it, and sends a chosen one to that contract's folder on a storage host. Ler_Servidor runs first
 * and fills a Servidor that the later calls use for connections, the service account and the
 * backup disk. Listar_Bases marks each base as sendable or gives the reason it is blocked.
 * Preparar_Pasta_Trabalho returns the folder that Enviar writes into. Enviar backs up, zips,
 * uploads, deletes its temporary files and writes a log entry.
 */
using Chilkat;
using CALTARIX;
using BriveVan.Componentes.CALTARIXFtp;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.CALTARIXAdmin;
using ValroZa.FTP;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using FileSystemRights = System.Security.AccessControl.FileSystemRights;
using InheritanceFlags = System.Security.AccessControl.InheritanceFlags;

namespace ValroZa.UploadBackup
{
    /// <summary>
    /// Envio de backup para o host de storage. Gera o .bak da base escolhida, compacta
    /// e envia para a pasta do contrato no host. O contrato vem da licenca gravada dentro da base.
    /// </summary>
    internal static class clsUpload_Backup
    {
        /// <summary>
        /// Folder name used under the root of the SQL Server backup disk, or under the common
        /// application data folder when that fails.
        /// </summary>
        public const string cntPasta_Trabalho = "CALTARIX_Upload_Backup";

        // Repositorio do ATMOS: qualquer base cujo nome termina em _{GUID}.
        private const string cntPadrao_Repositorio = @"^(.+)_\{?[0-9A-Fa-f]{8}[-_]?[0-9A-Fa-f]{4}[-_]?[0-9A-Fa-f]{4}[-_]?[0-9A-Fa-f]{4}[-_]?[0-9A-Fa-f]{12}\}?$";

        /// <summary>
        /// Server facts read once by Ler_Servidor and passed to every other call so they can open
        /// connections and grant folder rights.
        /// </summary>
        public sealed class Servidor
        {
            /// <summary>
            /// Template connection string. Each call replaces its "#DB" marker with a database
            /// name, "master" for server queries or a base name for reading a license.
            /// </summary>
            public string String_Conexao { get; set; } = string.Empty;
            public string Nome { get; set; } = string.Empty;
            public string Maquina { get; set; } = string.Empty;
            public string Instancia { get; set; } = string.Empty;
            /// <summary>
            /// Windows account the SQL Server service runs as. BACKUP writes the .bak under this
            /// identity, so the work folder must grant it write access.
            /// </summary>
            public string Conta_Servico { get; set; } = string.Empty;
            /// <summary>
            /// May be a folder on the server machine and not on this one. Only its drive root is
            /// used, to choose where the work folder goes.
            /// </summary>
            public string Pasta_Backup_Padrao { get; set; } = string.Empty;

            /// <summary>Verdadeiro quando o SQL Server roda nesta maquina.</summary>
            public bool Local => string.Equals(Maquina, Environment.MachineName, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// One database row of the listing, plus the contract and destination resolved for it.
        /// </summary>
        public sealed class Base
        {
            public string Nome { get; set; } = string.Empty;
            /// <summary>
            /// Bytes of data files only (log files excluded), computed from page counts in
            /// Listar_Bases.
            /// </summary>
            public long Tamanho_Arquivos { get; set; }
            /// <summary>
            /// Null when no contract could be resolved. The filter then treats the base as
            /// unlicensed and hides it.
            /// </summary>
            public int? Contrato_ID { get; set; }
            public string Contrato_Numero { get; set; } = string.Empty;
            public string Cliente { get; set; } = string.Empty;
            public string Pasta_Destino { get; set; } = string.Empty;
            /// <summary>
            /// Empty means the listing found no reason to block the base. Otherwise it holds the
            /// text shown to the user.
            /// </summary>
            public string Motivo { get; set; } = string.Empty;
            /// <summary>
            /// Quando a base e um repositorio, guarda o nome da base principal de onde veio o contrato.
            /// </summary>
            public string Base_Principal { get; set; } = string.Empty;
        }

        /// <summary>
        /// Outcome of one Enviar call. OK and Cancelado both false means an error, with the text in
        /// Mensagem.
        /// </summary>
        public sealed class Resultado
        {
            public bool OK { get; set; }
            public bool Cancelado { get; set; }
            public string Mensagem { get; set; } = string.Empty;
            /// <summary>
            /// Stays null when the backup never produced a file. The log then receives null for the
            /// size.
            /// </summary>
            public long? Tamanho_Bak { get; set; }
            public long? Tamanho_Zip { get; set; }
            /// <summary>
            /// Set before any step runs, so even a failed attempt logs the intended file name.
            /// </summary>
            public string Arquivo { get; set; } = string.Empty;
            public TimeSpan Duracao { get; set; }
            /// <summary>
            /// Non-fatal problems, such as a temp file that could not be deleted or a log write
            /// that failed. They don't change OK.
            /// </summary>
            public List<string> Avisos { get; } = new List<string>();
        }

        /// <summary>Le servidor, maquina, instancia, conta do servico e pasta de backup padrao.</summary>
        public static Servidor Ler_Servidor(string sString_Conexao)
        {
            Servidor objServidor = new Servidor { String_Conexao = sString_Conexao };
            ConexaoSqlClient objConexao = null;

            try
            {
                // Server-level queries go to master, so they work whichever database the template
                // targets.
                objConexao = new ConexaoSqlClient(sString_Conexao.Replace("#DB", "master"));

                DataRow rowInfo = objConexao.Carregar_DataSet(
                    "SELECT CAST(@@SERVERNAME AS NVARCHAR(256)) AS Nome, " +
                    "CAST(SERVERPROPERTY('MachineName') AS NVARCHAR(256)) AS Maquina, " +
                    "CAST(SERVERPROPERTY('InstanceName') AS NVARCHAR(256)) AS Instancia").Tables[0].Rows[0];

                objServidor.Nome = rowInfo["Nome"].ToString();
                objServidor.Maquina = rowInfo["Maquina"].ToString();
                // InstanceName is NULL for a default instance. An empty Instancia here selects the
                // default service name below.
                objServidor.Instancia = rowInfo["Instancia"] == DBNull.Value ? string.Empty : rowInfo["Instancia"].ToString();

                try
                {
                    // Reading this DMV can fail for lack of permission, so an exception only
                    // leaves the account empty and the guess below applies.
                    objServidor.Conta_Servico = objConexao.Pegar_Campo(
                        "SELECT TOP 1 service_account FROM sys.dm_server_services WHERE filename LIKE N'%sqlservr.exe%'").ToString();
                }
                catch
                {
                    objServidor.Conta_Servico = string.Empty;
                }

                if (objServidor.Conta_Servico.Trim().Length == 0)
                {
                    // Fallback to the per-instance virtual account name. A named instance
                    // "SQL2019" gives NT SERVICE\MSSQL$SQL2019.
                    objServidor.Conta_Servico = objServidor.Instancia.Length == 0
                        ? "NT SERVICE\\MSSQLSERVER"
                        : "NT SERVICE\\MSSQL$" + objServidor.Instancia;
                }

                try
                {
                    // Three sources are tried in order: this server property, then the registry,
                    // then the folder of master's first data file. Each runs only when the
                    // previous one gave blank text.
                    objServidor.Pasta_Backup_Padrao = objConexao.Pegar_Campo(
                        "SELECT CAST(SERVERPROPERTY('InstanceDefaultBackupPath') AS NVARCHAR(512))").ToString();
                }
                catch
                {
                    objServidor.Pasta_Backup_Padrao = string.Empty;
                }

                if (objServidor.Pasta_Backup_Padrao.Trim().Length == 0)
                {
                    // Sem a propriedade, le do registro do SQL Server na maquina.
                    try
                    {
                        objServidor.Pasta_Backup_Padrao = objConexao.Pegar_Campo(
                            "DECLARE @p NVARCHAR(512) EXEC master.dbo.xp_instance_regread N'HKEY_LOCAL_MACHINE', N'Software\\Microsoft\\MSSQLServer\\MSSQLServer', N'BackupDirectory', @p OUTPUT SELECT @p").ToString();
                    }
                    catch
                    {
                        objServidor.Pasta_Backup_Padrao = string.Empty;
                    }
                }

                if (objServidor.Pasta_Backup_Padrao.Trim().Length == 0)
                {
                    // This last fallback has no catch, so a failure here reaches the caller; the
                    // finally still closes the connection.
                    objServidor.Pasta_Backup_Padrao = Path.GetDirectoryName(objConexao.Pegar_Campo(
                        "SELECT physical_name FROM sys.master_files WHERE database_id = 1 AND file_id = 1").ToString());
                }

                return objServidor;
            }
            finally
            {
                if (objConexao != null)
                    objConexao.Fechar();
            }
        }

        /// <summary>Host de destino do backup: o que esta marcado em cahost_destino_backup.</summary>
        public static DataRow Host_Destino()
        {
            // Returns null when no host is flagged. When several are flagged, the first in list
            // order wins.
            return clsHost_Storage.Listar().AsEnumerable()
                .FirstOrDefault(r => Convert.ToBoolean(r["cahost_destino_backup"]));
        }

        /// <summary>
        /// Bases do servidor, com o contrato de cada uma (pela licenca gravada na base) e o motivo
        /// das que nao podem ser enviadas.
        /// </summary>
        public static List<Base> Listar_Bases(Servidor objServidor, DataRow rowHost, bool bExibir_Todas, out int iOcultas)
        {
            // Set before any work so the out parameter is assigned even if a query throws.
            iOcultas = 0;

            // 1) as bases do servidor, com o tamanho em disco de cada uma.
            List<Base> listBases = new List<Base>();
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(objServidor.String_Conexao.Replace("#DB", "master"));
                // database_id > 4 leaves out the four system databases. size counts 8 KB pages and
                // type = 0 keeps only data files, so 1,280 pages give 10,485,760 bytes.
                foreach (DataRow row in objConexao.Carregar_DataSet(
                    "SELECT d.name, d.state_desc, " +
                    "(SELECT SUM(CAST(size AS BIGINT)) * 8192 FROM sys.master_files f WHERE f.database_id = d.database_id AND f.type = 0) AS Tamanho " +
                    "FROM sys.databases d WHERE d.database_id > 4 ORDER BY d.name").Tables[0].Rows)
                {
                    Base objBase = new Base();
                    objBase.Nome = row["name"].ToString();
                    objBase.Tamanho_Arquivos = row["Tamanho"] == DBNull.Value ? 0 : Convert.ToInt64(row["Tamanho"]);
                    // An offline base keeps this reason and is skipped by the license loop, which
                    // only visits bases with an empty Motivo.
                    if (row["state_desc"].ToString() != "ONLINE")
                        objBase.Motivo = string.Format("Base fora do ar ({0}).", row["state_desc"]);
                    listBases.Add(objBase);
                }
            }
            finally
            {
                if (objConexao != null)
                    objConexao.Fechar();
            }

            // 2) o contrato de cada base sai da licenca cadastrada dentro dela.
            int iHostID = Convert.ToInt32(rowHost["cahost_id"]);
            string sPasta_Clientes = rowHost["cahost_pasta_clientes"] == DBNull.Value ? string.Empty : rowHost["cahost_pasta_clientes"].ToString();

            // Contracts known to this host, keyed by id. A repeated conts_id makes ToDictionary
            // throw.
            Dictionary<int, DataRow> dicContratos = clsHost_Storage.Listar_Contratos(iHostID).AsEnumerable()
                .ToDictionary(r => Convert.ToInt32(r["conts_id"]), r => r);

            ConexaoSqlClient objConexao_Admin = null;
            try
            {
                objConexao_Admin = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();

                // Bases sem licenca: podem ser repositorios de outra base do mesmo servidor.
                List<Base> listSinonimos = new List<Base>();

                foreach (Base objBase in listBases.Where(b => b.Motivo.Length == 0))
                {
                    // Each base gets its own connection; a base that isn't an ATMOS base, or can't
                    // be read, yields empty text and not an error.
                    string sLicenca = Ler_Licenca(objServidor, objBase.Nome);
                    if (sLicenca.Length == 0)
                    {
                        objBase.Motivo = "Sem licença do ATMOS nesta base (não é base do ATMOS ou a empresa não tem licença cadastrada).";
                        // The reason is provisional: the repository pass below may find a licensed
                        // parent and clear it.
                        listSinonimos.Add(objBase);
                        continue;
                    }

                    // O contrato sai pela licenca no pool de licencas; a subpasta do cliente vem do contrato. Licenca fora do pool nao envia.
                    clsCALTARIX_Admin_Contrato_Servico objLicenca = new clsCALTARIX_Admin_Contrato_Servico(null, objConexao_Admin);
                    objLicenca.Licenca_ID = sLicenca;
                    if (!objLicenca.Carregar_Por_Licenca())
                    {
                        // Not added to listSinonimos, so it stays blocked. Repositories of this
                        // base are blocked as well, because it never gets a Contrato_ID.
                        objBase.Motivo = "A licença " + sLicenca + " desta base não está no pool de licenças da CALTARIX Sistemas. Avise a administração para corrigir o cadastro.";
                        continue;
                    }

                    objBase.Contrato_ID = Convert.ToInt32(objLicenca.ID);
                    objBase.Contrato_Numero = objLicenca.Numero;
                    string sSubpasta = string.Empty;
                    // A contract that exists in the pool but not on this host leaves Cliente and
                    // the subfolder empty. The destination is then built from the host's client
                    // folder with an empty subfolder.
                    if (dicContratos.TryGetValue(objBase.Contrato_ID.Value, out DataRow rowContrato))
                    {
                        objBase.Cliente = rowContrato["Cliente"].ToString();
                        sSubpasta = rowContrato["Subpasta"].ToString();
                    }
                    objBase.Pasta_Destino = clsHost_Storage.Pasta_Contrato(sPasta_Clientes, sSubpasta);
                }

                // Repositorio do ATMOS (base_{GUID}): o contrato vem da base principal.
                foreach (Base objBase in listSinonimos)
                {
                    // The name must be a prefix, an underscore and a GUID in 8-4-4-4-12 hex
                    // groups, optionally braced or with - or _ between groups. Because (.+) is
                    // greedy, "Loja_Teste_{guid}" yields "Loja_Teste" as the parent.
                    Match match = Regex.Match(objBase.Nome, cntPadrao_Repositorio);
                    if (!match.Success)
                        continue;

                    string sPrincipal = match.Groups[1].Value; // a base de onde vem a empresa
                    // This pass runs after every licensed base has its contract, so the parent's
                    // Contrato_ID is already final when it is read here.
                    Base objPrincipal = listBases.FirstOrDefault(b => string.Equals(b.Nome, sPrincipal, StringComparison.OrdinalIgnoreCase));

                    if (objPrincipal == null)
                    {
                        // A base licenciada nao esta no servidor: nao ha licenca para ligar este repositorio a um contrato.
                        objBase.Motivo = "Repositório da base " + sPrincipal + ", que não está neste servidor. O contrato vem da base licenciada.";
                        continue;
                    }

                    // Also covers a parent that is itself an unlicensed non-repository, since it
                    // never got a Contrato_ID.
                    if (!objPrincipal.Contrato_ID.HasValue)
                    {
                        // A base licenciada esta impedida: o repositorio fica impedido pelo mesmo motivo.
                        objBase.Motivo = "Repositório da base " + objPrincipal.Nome + ", que está impedida: " + objPrincipal.Motivo;
                        continue;
                    }

                    // Recording the parent lets Filtrar_Lista_Contratos accept the repository when
                    // only the parent is named in the contract's list.
                    objBase.Base_Principal = objPrincipal.Nome;
                    objBase.Contrato_ID = objPrincipal.Contrato_ID;
                    objBase.Contrato_Numero = objPrincipal.Contrato_Numero;
                    objBase.Cliente = objPrincipal.Cliente;
                    objBase.Pasta_Destino = objPrincipal.Pasta_Destino;
                    objBase.Motivo = string.Empty; // Virou repositorio do ATMOS: volta a ser enviavel.
                }
            }
            finally
            {
                if (objConexao_Admin != null)
                    objConexao_Admin.Fechar();
            }

            // Filtering comes last because it needs the final Contrato_ID and Base_Principal of
            // every base.
            return Filtrar_Lista_Contratos(listBases, dicContratos, bExibir_Todas, out iOcultas);
        }

        /// <summary>
        /// Campo "Bases" do contrato: quando o contrato tem lista, so as bases citadas (ou os repositorios de uma base citada) ficam visiveis; as demais do contrato e as sem licenca sao ocultadas.
        /// Exibindo todas, as ocultas aparecem com o motivo. Nomes citados que nao existem neste servidor aparecem sempre, como impedidos.
        /// Se nenhum contrato tem lista, nada eh ocultado.
        /// </summary>
        private static List<Base> Filtrar_Lista_Contratos(List<Base> listBases, Dictionary<int, DataRow> dicContratos, bool bExibir_Todas, out int iOcultas)
        {
            // Assigned before the early return, so iOcultas stays 0 when no contract has a list,
            // even if unlicensed bases are present.
            iOcultas = 0;

            Dictionary<int, List<string>> dicListas = new Dictionary<int, List<string>>();
            // Only contracts that appear among this server's bases are checked; a list that parses
            // to no names counts as no list.
            foreach (int iContrato in listBases.Where(b => b.Contrato_ID.HasValue).Select(b => b.Contrato_ID.Value).Distinct())
            {
                if (dicContratos.TryGetValue(iContrato, out DataRow rowContrato) && rowContrato.Table.Columns.Contains("Bases"))
                {
                    List<string> listNomes = clsHost_Storage.Lista_Bases(rowContrato["Bases"].ToString());
                    if (listNomes.Count > 0)
                        dicListas[iContrato] = listNomes;
                }
            }

            // With no lists the input comes back unchanged, in the name order of the SQL query,
            // and unlicensed bases stay in it.
            if (dicListas.Count == 0)
                return listBases;

            List<Base> listVisiveis = new List<Base>();
            foreach (Base objBase in listBases)
            {
                bool bVisivel;
                // Example: contract 7 lists "Loja". Then "Loja" and "Loja_{guid}" (parent Loja)
                // are shown, another base of contract 7 is hidden, and an unlicensed base is
                // hidden, so iOcultas ends at 2.
                if (!objBase.Contrato_ID.HasValue)
                    bVisivel = false; // Sem licenca: nunca eh base de empresa.
                else if (!dicListas.TryGetValue(objBase.Contrato_ID.Value, out List<string> listNomes))
                    bVisivel = true; // O contrato nao tem lista: regra antiga.
                else
                    bVisivel = listNomes.Contains(objBase.Nome, StringComparer.OrdinalIgnoreCase)
                        || (objBase.Base_Principal.Length > 0 && listNomes.Contains(objBase.Base_Principal, StringComparer.OrdinalIgnoreCase));

                if (bVisivel)
                    listVisiveis.Add(objBase);
                else
                {
                    // Hidden bases are counted even when bExibir_Todas puts them back in the list,
                    // so the count always means "outside the contract rule".
                    iOcultas++;
                    if (bExibir_Todas)
                    {
                        // An existing reason, such as offline or missing license, is kept instead
                        // of this one.
                        if (objBase.Motivo.Length == 0)
                            objBase.Motivo = "Fora da lista de bases do contrato " + objBase.Contrato_Numero + ". Para enviar, inclua a base na lista (Administração do Time, aba Hosts de Storage).";
                        listVisiveis.Add(objBase);
                    }
                }
            }

            // Nomes citados na lista que nao existem neste servidor: aparecem marcados como impedidos.
            foreach (KeyValuePair<int, List<string>> kvLista in dicListas)
            {
                // Picks a licensed, non-repository base of the contract to copy contract data
                // from. Every key came from a base with a contract, and repositories only inherit
                // one from a base that has it, so one exists.
                Base objContrato = listBases.First(b => b.Contrato_ID == kvLista.Key && b.Base_Principal.Length == 0);

                // Names are checked against every base on the server, hidden ones included, so
                // only names with no database at all are added.
                foreach (string sNome in kvLista.Value.Where(n => !listBases.Any(b => string.Equals(b.Nome, n, StringComparison.OrdinalIgnoreCase))))
                {
                    // Sempre aparece: eh erro de configuracao do contrato.
                    listVisiveis.Add(new Base
                    {
                        Nome = sNome,
                        Contrato_ID = objContrato.Contrato_ID,
                        Contrato_Numero = objContrato.Contrato_Numero,
                        Cliente = objContrato.Cliente,
                        Pasta_Destino = objContrato.Pasta_Destino,
                        Motivo = "Citada na lista de bases do contrato " + objContrato.Contrato_Numero
                            + ", mas não existe neste servidor. Confira o nome na lista."
                    });
                }
            }

            // The case-insensitive sort merges the added placeholder entries among the real bases.
            return listVisiveis.OrderBy(b => b.Nome, StringComparer.OrdinalIgnoreCase).ToList();
        }

        /// <summary>Licenca do ATMOS gravada dentro da base. Vazio se a base nao eh do ATMOS ou sem licenca.</summary>
        private static string Ler_Licenca(Servidor objServidor, string sBase)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                // The connection targets the base itself, because the license is read from that
                // database's own company record.
                objConexao = new ConexaoSqlClient(objServidor.String_Conexao.Replace("#DB", sBase));
                clsEmpresa objEmpresa = new clsEmpresa(null, objConexao);
                if (!objEmpresa.Carregar() || string.IsNullOrWhiteSpace(objEmpresa.ID_Licenca))
                    return string.Empty;
                // Upper-cased and trimmed, so the pool lookup receives one normalized form of the
                // license.
                return objEmpresa.ID_Licenca.Trim().ToUpper();
            }
            catch
            {
                // Any failure, including missing tables or no access, is treated the same as a
                // base without a license.
                return string.Empty; // Nao eh base do ATMOS.
            }
            finally
            {
                if (objConexao != null)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Cria a pasta de trabalho e libera a escrita para a conta do servico do SQL Server (backup) e para o usuario atual (compactacao e limpeza).
        /// Tenta o disco da pasta de backup do SQL Server e, se falhar, a pasta de dados comum do sistema.
        /// </summary>
        public static string Preparar_Pasta_Trabalho(Servidor objServidor)
        {
            // Candidates are tried in order; the first that can be created and granted rights is
            // used.
            List<string> listCandidatas = new List<string>();

            // A backup folder of D:\SQLBackup gives D:\CALTARIX_Upload_Backup as the first
            // candidate.
            string sDisco = Path.GetPathRoot(objServidor.Pasta_Backup_Padrao ?? string.Empty);
            if (!string.IsNullOrEmpty(sDisco))
                listCandidatas.Add(Path.Combine(sDisco, cntPasta_Trabalho));

            // Second candidate, on this machine's common application data folder, used when the
            // backup disk has no root or its attempt failed.
            listCandidatas.Add(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "CALTARIX", cntPasta_Trabalho));

            List<string> listErros = new List<string>();
            foreach (string sCandidata in listCandidatas)
            {
                try
                {
                    Directory.CreateDirectory(sCandidata);

                    DirectorySecurity objAcesso = Directory.GetAccessControl(sCandidata);
                    // Container and object inheritance make the rules apply to the .bak, the .zip
                    // and Chilkat's temp files created inside.
                    InheritanceFlags objHeranca = InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit;

                    // The SQL Server service needs Modify because the BACKUP command writes the
                    // .bak as that account, not as the user running this program.
                    objAcesso.AddAccessRule(new FileSystemAccessRule(Identidade_Servico(objServidor.Conta_Servico), FileSystemRights.Modify, objHeranca, PropagationFlags.None, AccessControlType.Allow));
                    // The current user needs Modify to write the zip and delete both files later
                    // in Enviar.
                    objAcesso.AddAccessRule(new FileSystemAccessRule(WindowsIdentity.GetCurrent().User, FileSystemRights.Modify, objHeranca, PropagationFlags.None, AccessControlType.Allow));

                    Directory.SetAccessControl(sCandidata, objAcesso);

                    return sCandidata;
                }
                catch (Exception ex)
                {
                    // The error is kept and the next candidate tried. If all fail, every message
                    // goes into the exception below.
                    listErros.Add(sCandidata + ": " + ex.Message);
                }
            }

            throw new Exception("Não foi possível preparar a pasta de trabalho para a conta do serviço do SQL Server (" + objServidor.Conta_Servico + ").\n\n" + string.Join("\n", listErros));
        }

        /// <summary>
        /// Maps the service account text to an identity for an ACL rule. An account name that can't
        /// be resolved makes that candidate fail inside the loop above.
        /// </summary>
        private static IdentityReference Identidade_Servico(string sConta)
        {
            // "LocalSystem" is a service account name and not an NTAccount name, so it is given as
            // the well-known SID instead.
            if (string.Equals(sConta.Trim(), "LocalSystem", StringComparison.OrdinalIgnoreCase))
                return new SecurityIdentifier(WellKnownSidType.LocalSystemSid, null);
            return new NTAccount(sConta.Trim());
        }

        /// <summary>Bytes livres no disco da pasta.</summary>
        public static long Espaco_Livre(string sPasta)
        {
            // Uses the drive of the folder, so any folder path on the same volume gives the same
            // result.
            return new DriveInfo(Path.GetPathRoot(sPasta)).AvailableFreeSpace;
        }

        /// <summary>
        /// Gera o backup da base, compacta e envia para a pasta do contrato no host. Remove os arquivos temporarios ao final (normal, erro ou cancelamento). Anota o envio no log da equipe.
        /// </summary>
        public static Resultado Enviar(Servidor objServidor, DataRow rowHost, Base objBase, string sPasta_Trabalho,
            Action<string> objAndamento, CALTARIXFtp caltarixFtp, Func<bool> fnCancelado = null, Action<string> objSituacao = null)
        {
            // Default callbacks let the rest of the method call them with no null checks.
            if (fnCancelado == null)
                fnCancelado = () => false;
            if (objSituacao == null)
                objSituacao = s => { };

            Resultado objResultado = new Resultado();
            Stopwatch objCronometro = Stopwatch.StartNew();

            // Spaces and invalid characters become "_", then "_yyyyMMdd_HHmm" is added. Two sends
            // of one base in the same minute reuse the same names, and FORMAT, INIT overwrites the
            // earlier .bak.
            string sNome = Nome_Arquivo(objBase.Nome) + "_" + DateTime.Now.ToString("yyyyMMdd_HHmm");
            string sCaminho_Bak = Path.Combine(sPasta_Trabalho, sNome + ".bak");
            string sCaminho_Zip = Path.Combine(sPasta_Trabalho, sNome + ".zip");
            objResultado.Arquivo = sNome + ".zip";

            try
            {
                objAndamento(objBase.Nome + ": gerando o backup...");
                ConexaoSqlClient objConexao = null;
                try
                {
                    objConexao = new ConexaoSqlClient(objServidor.String_Conexao.Replace("#DB", "master"));

                    // A sessao da conexao do backup, para acompanhar "percent_complete" pelo dm_exec_requests.
                    int iSessao = Convert.ToInt32(objConexao.Pegar_Campo("SELECT @@SPID"));

                    objSituacao("Gerando o backup...");

                    // Nome da base e caminho escapados para o comando.
                    string sSql = "BACKUP DATABASE [" + objBase.Nome.Replace("]", "]]") +
                        "] TO DISK = N'" + sCaminho_Bak.Replace("'", "''") + "' WITH COPY_ONLY, FORMAT, INIT";

                    using (CancellationTokenSource ctsAcompanhar = new CancellationTokenSource())
                    {
                        // The monitor uses its own connection, because this one is blocked until
                        // BACKUP returns.
                        Task objTarefa = Task.Run(() => Acompanhar_Backup(objServidor, iSessao, objSituacao, ctsAcompanhar.Token));
                        try
                        {
                            // fnCancelado is not checked while BACKUP runs; the first cancellation
                            // check happens after it finishes.
                            objConexao.Executar_Sql(sSql);
                        }
                        finally
                        {
                            // Stops the monitor whether BACKUP succeeded or threw, and waits up to
                            // 5 s so no progress text arrives after this step. Wait errors are
                            // ignored.
                            ctsAcompanhar.Cancel();
                            try { objTarefa.Wait(5000); } catch { }
                        }
                    }
                }
                catch (Exception ex)
                {
                    string sMensagem = "O backup falhou. " + ex.Message;
                    // Windows error 5 is access denied; the extra text points at the service
                    // account and the folder it could not write.
                    if (ex.Message.Contains("Operating system error 5") || ex.Message.Contains("error 5("))
                        sMensagem += " A conta do serviço do SQL Server (" + objServidor.Conta_Servico + ") não conseguiu gravar em " + sPasta_Trabalho + ".";
                    throw new Exception(sMensagem);
                }
                finally
                {
                    if (objConexao != null)
                        objConexao.Fechar();
                }

                // Throws if the .bak is missing; the outer catch turns that into an error result.
                objResultado.Tamanho_Bak = new FileInfo(sCaminho_Bak).Length;

                if (fnCancelado())
                    throw new OperationCanceledException();

                objAndamento(objBase.Nome + ": compactando " + Formatar_Tamanho(objResultado.Tamanho_Bak.Value) + "...");

                Chilkat.Zip objZip = new Chilkat.Zip();
                int iPercentual_Zip = -1;
                // Reports only when the percentage changes. Setting abort from fnCancelado makes
                // Chilkat stop compressing.
                Chilkat.Zip.PercentDone objProgresso = delegate (int pctDone, out bool abort)
                {
                    if (pctDone != iPercentual_Zip)
                    {
                        iPercentual_Zip = pctDone;
                        objSituacao(string.Format("Compactando, {0}%.", pctDone));
                    }
                    abort = fnCancelado();
                };
                // Called on the heartbeat even when the percentage doesn't move, so a cancel
                // during a slow stretch is still seen.
                Chilkat.Zip.AbortCheck objCancelar = delegate (out bool abort)
                {
                    abort = fnCancelado();
                };

                try
                {
                    // Temp files go in the work folder, the same disk and permissions as the .bak.
                    objZip.TempDir = sPasta_Trabalho;
                    // With a scale of 100 the callback receives 0 to 100, which the messages show
                    // as a percentage.
                    objZip.PercentDoneScale = 100;
                    // Sets the interval, in milliseconds, at which AbortCheck is invoked.
                    objZip.HeartbeatMs = 500;
                    objZip.setPercentDoneCb(objProgresso);
                    objZip.setAbortCheckCb(objCancelar);

                    objSituacao("Compactando...");
                    if (!objZip.NewZip(sCaminho_Zip))
                        throw new Exception("A compactação falhou. " + objZip.LastErrorText);
                    if (!objZip.AddFile(sCaminho_Bak, false))
                        throw new Exception("A compactação falhou. " + objZip.LastErrorText);
                    // A false result is read as a cancel only when fnCancelado is still true
                    // afterwards; otherwise it is a compression error with Chilkat's text.
                    if (!objZip.WriteZipAndClose())
                    {
                        // No cancelamento a gravacao tambem volta false.
                        if (fnCancelado())
                            throw new OperationCanceledException();
                        throw new Exception("A compactação falhou. " + objZip.LastErrorText);
                    }
                }
                finally
                {
                    // Os delegates nao podem ser coletados enquanto o Chilkat ainda os chama.
                    GC.KeepAlive(objProgresso);
                    GC.KeepAlive(objCancelar);
                    // Disposed in the finally, so the native object is released on errors and
                    // cancels too.
                    objZip.Dispose();
                }

                objResultado.Tamanho_Zip = new FileInfo(sCaminho_Zip).Length;

                if (fnCancelado())
                    throw new OperationCanceledException();

                objAndamento(objBase.Nome + ": enviando " + Formatar_Tamanho(objResultado.Tamanho_Zip.Value) + " para " + objBase.Pasta_Destino + "...");

                // These FTP helpers return an exception instead of throwing; null means success.
                Exception ex_Pasta = caltarixFtp.CALTARIX_Garantir_Pasta(objBase.Pasta_Destino);
                if (ex_Pasta != null)
                    throw new Exception("Não foi possível criar ou abrir a pasta " + objBase.Pasta_Destino + " no host. " + ex_Pasta.Message);

                Exception ex_Upload = caltarixFtp.CALTARIX_Upload_Arquivo(objBase.Pasta_Destino, sCaminho_Zip);
                // A cancel during upload is recorded here without throwing, so OK stays false and
                // cleanup and logging still run.
                if (ex_Upload is OperationCanceledException)
                {
                    objResultado.Cancelado = true;
                    objResultado.Mensagem = "Envio cancelado.";
                }
                else if (ex_Upload != null)
                {
                    throw new Exception("O envio falhou. " + ex_Upload.Message);
                }
                else
                {
                    objResultado.OK = true;
                    objResultado.Mensagem = string.Empty;
                }
            }
            catch (OperationCanceledException)
            {
                // Cancels raised by the checks above, or by a zip cancel, end up here. Tamanho_Bak
                // and Tamanho_Zip keep whatever was measured before the cancel.
                objResultado.OK = false;
                objResultado.Cancelado = true;
                objResultado.Mensagem = "Envio cancelado.";
            }
            catch (Exception ex)
            {
                objResultado.OK = false;
                // Step failures were already rethrown with a prefix naming the step, so the
                // message says where it stopped.
                objResultado.Mensagem = ex.Message;
            }
            finally
            {
                // Limpa o que foi gerado, sucesso ou falha: a pasta de trabalho nao pode encher.
                foreach (string sArquivo in new string[] { sCaminho_Bak, sCaminho_Zip })
                {
                    // Each file is handled on its own, so failing to delete the .bak still lets
                    // the zip be removed.
                    try
                    {
                        if (File.Exists(sArquivo))
                            File.Delete(sArquivo);
                    }
                    catch (Exception ex)
                    {
                        objResultado.Avisos.Add("Não foi possível apagar " + sArquivo + ". Apague à mão. " + ex.Message);
                    }
                }

                objCronometro.Stop();
                // Duration covers backup, compression, upload and cleanup, but not the log write
                // below.
                objResultado.Duracao = objCronometro.Elapsed;
            }

            // Registro no log da equipe (clsUpload_Log): grava mesmo com falha ou cancelamento.
            try
            {
                // Joins the message and warnings, skipping empty ones. A successful send with no
                // warnings logs empty details.
                string sDetalhes = string.Join(" ", new string[] { objResultado.Mensagem }.Concat(objResultado.Avisos).Where(s => !string.IsNullOrEmpty(s)));
                // Situation follows OK first, then Cancelado; anything else is logged as an error.
                clsUpload_Log.Gravar(
                    clsUpload_Log.eTipo.Upload_Backup,
                    objResultado.OK ? clsUpload_Log.eSituacao.Concluido : objResultado.Cancelado ? clsUpload_Log.eSituacao.Cancelado : clsUpload_Log.eSituacao.Erro,
                    Convert.ToInt32(rowHost["cahost_id"]),
                    rowHost["cahost_nome"].ToString(),
                    objBase.Pasta_Destino,
                    objResultado.Arquivo,
                    objResultado.Tamanho_Zip,
                    objResultado.Duracao,
                    sDetalhes,
                    new clsUpload_Log.Dados_Backup
                    {
                        Contrato_ID = objBase.Contrato_ID,
                        Servidor_SQL = objServidor.Nome,
                        Base = objBase.Nome,
                        Tamanho_Bak = objResultado.Tamanho_Bak
                    });
            }
            catch (Exception ex)
            {
                // A log failure only adds a warning, so an upload that succeeded stays OK. This
                // warning is not in the logged details.
                objResultado.Avisos.Add("O envio não foi registrado no log da equipe. " + ex.Message);
            }

            return objResultado;
        }

        /// <summary>
        /// Acompanha a execucao do BACKUP pela sessao e avisa a porcentagem a cada mudanca.
        /// </summary>
        private static void Acompanhar_Backup(Servidor objServidor, int iSessao, Action<string> objSituacao, CancellationToken ctCancelar)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(objServidor.String_Conexao.Replace("#DB", "master"));

                int iUltimoPercent = -1;
                // Polls every 2 s. WaitOne returns true once the token is cancelled, which ends
                // the loop.
                while (!ctCancelar.WaitHandle.WaitOne(2000))
                {
                    object objPercent = objConexao.Pegar_Campo(
                        string.Format("SELECT percent_complete FROM sys.dm_exec_requests WHERE session_id = {0} AND command LIKE 'BACKUP%'", iSessao));
                    // Anything that is not a number is skipped, as when the request is not found
                    // yet or has ended, and polling goes on.
                    if (objPercent == null || objPercent == DBNull.Value || objPercent is string)
                        continue;

                    // percent_complete is fractional and is floored, so 37.8 reports 37%.
                    int iPercent = (int)Math.Floor(Convert.ToDouble(objPercent));
                    // The token is checked again so a reading taken just before cancel doesn't
                    // overwrite later status text.
                    if (iPercent != iUltimoPercent && !ctCancelar.IsCancellationRequested)
                    {
                        iUltimoPercent = iPercent;
                        objSituacao(string.Format("Gerando o backup, {0}%.", iPercent));
                    }
                }
            }
            catch
            {
            }
            finally
            {
                if (objConexao != null)
                    objConexao.Fechar();
            }
        }

        /// <summary>Nome sem caracteres invalidos para arquivo (o espaco tambem vira _).</summary>
        private static string Nome_Arquivo(string sBase)
        {
            char[] invalidos = Path.GetInvalidFileNameChars();
            // Example: "Base: Teste" becomes "Base__Teste", as ':' is invalid in file names and
            // the space is replaced too.
            return new string(sBase.Select(c => invalidos.Contains(c) || c == ' ' ? '_' : c).ToArray());
        }

        /// <summary>Tamanho em texto.</summary>
        public static string Formatar_Tamanho(long lBytes)
        {
            // Units step by 1024. 1536 gives "1.50 KB" (or "1,50 KB", since N2 follows the current
            // culture). GB is the largest unit, so 2 TB shows as 2,048.00 GB.
            if (lBytes < 1024)
                return string.Format("{0:N0} bytes", lBytes);
            if (lBytes < 1024 * 1024)
                return string.Format("{0:N2} KB", lBytes / 1024.0);
            if (lBytes < 1024L * 1024 * 1024)
                return string.Format("{0:N2} MB", lBytes / (1024.0 * 1024));
            return string.Format("{0:N2} GB", lBytes / (1024.0 * 1024 * 1024));
        }
    }
}
