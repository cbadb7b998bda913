/*
 * Identifies this workstation by a SHA-256 hash of hardware and Windows values, and manages its
 * "secure machine" record in the CALTARIX_Admin_Tools_Maquina_Segura table through the states
 * requested, approved, denied and revoked. The hash is computed once and cached in a static field.
 * Pegar_Vivo looks up the live (S or A) row for that hash, and the login methods, the request and
 * the pending-request check all start from it. The listing and decision methods act on rows by id,
 * stamping the current session as requester, decider or revoker. Each SQL call opens and closes
 * its own connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;
using CALTARIX;
using BriveVan.Global;
using Microsoft.Win32;

using System.Management;

namespace ValroZa.Sessao
{
    /// <summary>
    /// Máquina segura: estação reconhecida pela identidade estável do hardware. O técnico pede o cadastro,
    /// que precisa ser aprovado antes de o bloqueio passar ao prazo maior.
    /// </summary>
    internal static class clsMaquina_Segura
    {
        /// <summary>
        /// Days an approved machine may go without a successful login before Avaliar_Login revokes
        /// it; Listar uses the same value to compute the Expira column.
        /// </summary>
        internal const int cntDias_Sem_Uso = 90;
        /// <summary>
        /// Status codes stored in cmseg_situacao. The SQL strings below repeat them as literals
        /// ('S', 'A', 'N', 'R'), so a change here must be repeated there.
        /// </summary>
        internal const char cntSolicitada = 'S';
        internal const char cntAprovada = 'A';
        internal const char cntNegada = 'N';
        internal const char cntRevogada = 'R';

        /// <summary>
        /// Lazily filled by the Identificacao getter and kept for the life of the process, so WMI
        /// and the registry are read at most once per run unless a read throws.
        /// </summary>
        private static clsIdentificacao myIdentificacao;

        internal static clsIdentificacao Identificacao
        {
            get
            {
                return myIdentificacao
                    ?? (myIdentificacao = Identificar());
            }
        }

        /// <summary>
        /// Builds the hash from six values in a fixed order: MachineGuid, baseboard serial, BIOS
        /// serial, system volume serial, upper-cased machine name and the Windows user SID. A
        /// failed read contributes an empty string instead of aborting. Adding, removing or
        /// reordering a component changes every hash, so existing rows would no longer match this
        /// machine.
        /// </summary>
        private static clsIdentificacao Identificar()
        {
            WindowsIdentity oUsuario_Windows = WindowsIdentity.GetCurrent();
            List<string> oComponentes = new List<string>
            {
                Ler_MachineGuid(),
                Ler_WMI("Win32_BaseBoard", "SerialNumber"),
                Ler_WMI("Win32_BIOS", "SerialNumber"),
                Ler_Volume_Sistema(),
                Environment.MachineName.ToUpperInvariant(),
                oUsuario_Windows.User?.Value ?? string.Empty
            };

            string sHash;
            using (SHA256 oSHA256 = SHA256.Create())
            {
                // Each component is trimmed (null becomes empty) and joined with "|". The 32-byte
                // digest becomes 64 upper-case hex characters.
                sHash = string.Concat(oSHA256
                    .ComputeHash(Encoding.UTF8.GetBytes(string.Join("|", oComponentes.Select(x => (x ?? string.Empty).Trim()))))
                    .Select(b => b.ToString("X2")));
            }

            string sDescricao = (Ler_WMI("Win32_ComputerSystem", "Manufacturer") + " " + Ler_WMI("Win32_ComputerSystem", "Model")).Trim();
            string sSistema = Ler_WMI("Win32_OperatingSystem", "Caption");

            return new clsIdentificacao
            {
                Hash = sHash,
                Estacao = Environment.MachineName,
                Usuario_Windows = oUsuario_Windows.Name,
                Descricao = string.Join(" - ", new[] { sDescricao, sSistema }.Where(x => !string.IsNullOrWhiteSpace(x))),
                Processador = Ler_WMI("Win32_Processor", "Name"),
                Memoria_GB = Ler_Memoria_GB(),
                Discos = Ler_Discos()
            };
        }

        /// <summary>
        /// Sums the Capacity in bytes of every memory module and converts it to GiB, rounded. For
        /// example, two modules of 8589934592 give 17179869184 / 1073741824 = 16. It returns null
        /// when nothing parses or the total is zero, and callers then store NULL.
        /// </summary>
        private static int? Ler_Memoria_GB()
        {
            double dTotal = 0;
            foreach (string sCapacidade in Ler_WMI_Todos("Win32_PhysicalMemory", "Capacity"))
            {
                if (double.TryParse(sCapacidade, out double dCapacidade))
                {
                    dTotal += dCapacidade;
                }
            }

            return dTotal <= 0
                ? (int?)null
                : (int)Math.Round(dTotal / 1024 / 1024 / 1024);
        }

        /// <summary>
        /// Lists each drive as "model (N GB)" using decimal gigabytes, for example a Size of
        /// 512110190592 gives 512. A WMI failure keeps whatever was collected before it. The result
        /// is cut to 500 characters to fit cmseg_discos.
        /// </summary>
        private static string Ler_Discos()
        {
            List<string> oDiscos = new List<string>();
            try
            {
                using (ManagementObjectSearcher oBusca = new ManagementObjectSearcher(
                    "SELECT Model, Size FROM Win32_DiskDrive"))
                {
                    foreach (ManagementBaseObject oDisco in oBusca.Get())
                    {
                        string sModelo = oDisco["Model"]?.ToString().Trim() ?? string.Empty;
                        string sTamanho = double.TryParse(oDisco["Size"]?.ToString(), out double dTamanho)
                            ? string.Format(" ({0:N0} GB)", Math.Round(dTamanho / 1000 / 1000 / 1000))
                            : string.Empty;
                        oDiscos.Add(sModelo + sTamanho);
                    }
                }
            }
            catch
            {
            }

            string sDiscos = string.Join("; ", oDiscos);
            return sDiscos.Length <= 500 ? sDiscos : sDiscos.Substring(0, 500);
        }

        private static string Ler_MachineGuid()
        {
            try
            {
                // Opens the 64-bit registry view explicitly, so a 32-bit process reads the same
                // MachineGuid as a 64-bit one.
                using (RegistryKey oBase = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
                using (RegistryKey oChave = oBase.OpenSubKey(@"SOFTWARE\Microsoft\Cryptography"))
                {
                    return oChave?.GetValue("MachineGuid")?.ToString() ?? string.Empty;
                }
            }
            catch
            {
                return string.Empty;
            }
        }

        private static string Ler_Volume_Sistema()
        {
            // For a system directory such as C:\Windows\system32, the root is "C:\" and trimming
            // gives "C:", the form Win32_LogicalDisk uses for DeviceID.
            string sDrive = Path.GetPathRoot(Environment.SystemDirectory).TrimEnd('\\');
            return Ler_WMI("Win32_LogicalDisk", "VolumeSerialNumber", $"DeviceID = '{sDrive}'");
        }

        /// <summary>
        /// Returns one entry per WMI instance, in query order. On error it returns the entries
        /// collected so far, possibly none.
        /// </summary>
        private static List<string> Ler_WMI_Todos(string sClasse, string sPropriedade)
        {
            List<string> oValores = new List<string>();
            try
            {
                using (ManagementObjectSearcher oBusca = new ManagementObjectSearcher($"SELECT {sPropriedade} FROM {sClasse}"))
                {
                    foreach (ManagementBaseObject oObjeto in oBusca.Get())
                    {
                        oValores.Add(oObjeto[sPropriedade]?.ToString().Trim() ?? string.Empty);
                    }
                }
            }
            catch
            {
            }

            return oValores;
        }

        /// <summary>
        /// Returns the property of the first instance only. It returns empty when there are no
        /// instances, when the value is null or when the query throws, so callers never receive
        /// null.
        /// </summary>
        private static string Ler_WMI(string sClasse, string sPropriedade, string sFiltro = "")
        {
            try
            {
                using (ManagementObjectSearcher oBusca = new ManagementObjectSearcher(
                    $"SELECT {sPropriedade} FROM {sClasse}" + (string.IsNullOrEmpty(sFiltro) ? string.Empty : $" WHERE {sFiltro}")))
                {
                    foreach (ManagementBaseObject oObjeto in oBusca.Get())
                    {
                        return oObjeto[sPropriedade]?.ToString().Trim() ?? string.Empty;
                    }
                }
            }
            catch
            {
                return string.Empty;
            }

            return string.Empty;
        }

        /// <summary>
        /// Quando a máquina é segura ou tem pedido em aberto, o login avisa; a senha continua obrigatória.
        /// </summary>
        internal static string Aviso_Login(out string sLogin_Dono)
        {
            // The out parameter is set before the try so it holds a defined value even when the
            // lookup throws.
            sLogin_Dono = string.Empty;
            try
            {
                DataRow oDr = Pegar_Vivo();
                if (oDr == null)
                {
                    return string.Empty;
                }

                // Pegar_Vivo only returns S or A rows, so any row that is not approved here is an
                // open request.
                if (oDr["cmseg_situacao"].ToString() == cntAprovada.ToString())
                {
                    sLogin_Dono = oDr["Dono_Nome"].ToString().Trim();
                    return $"Máquina segura de {oDr["Dono_Nome"]} (bloqueio em {cntSegundos_Texto(true)}). A senha continua obrigatória.";
                }

                return $"Pedido de máquina segura de {oDr["Dono_Nome"]}, aguardando aprovação.";
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns true only when a live row exists, its owner is the current user, it is approved
        /// and it was used within cntDias_Sem_Uso days. Every other case, including any exception,
        /// returns false.
        /// </summary>
        internal static bool Avaliar_Login()
        {
            try
            {
                DataRow oDr = Pegar_Vivo();
                if (oDr == null)
                {
                    return false;
                }

                int iID = Convert.ToInt32(oDr["cmseg_id"]);

                // The owner check comes before the status check, so a login by a different
                // technician revokes the machine's pending request as well as an approved one. The
                // owner is the requester's sessa_cuse_fkey, compared as text with Usuario_Atual.
                if (oDr["Dono"].ToString().Trim() != Usuario_Atual())
                {
                    Revogar(iID, $"Login de outro técnico nesta máquina ({GlobalUtil.Logon.Usuario_Logado.Funcionario.Nome})");
                    return false;
                }

                if (oDr["cmseg_situacao"].ToString() != cntAprovada.ToString())
                {
                    return false;
                }

                // A machine approved but never used yet counts from the approval date.
                DateTime dUltimo_Uso = oDr["cmseg_ultimo_uso"] != DBNull.Value
                    ? Convert.ToDateTime(oDr["cmseg_ultimo_uso"])
                    : Convert.ToDateTime(oDr["cmseg_decisao_data"]);

                if (dUltimo_Uso < DateTime.Now.AddDays(-cntDias_Sem_Uso))
                {
                    Revogar(iID, $"{cntDias_Sem_Uso} dias sem uso (último uso em {dUltimo_Uso:dd/MM/yyyy})");
                    return false;
                }

                // A successful evaluation refreshes the last-use date, which restarts the 90-day
                // window, and rewrites the hardware inventory with the current values.
                Executar($"UPDATE CALTARIX_Admin_Tools_Maquina_Segura SET cmseg_ultimo_uso = GETDATE(), {Inventario_SQL()} WHERE cmseg_id = {iID}");
                return true;
            }
            catch
            {
                return false;
            }
        }

        internal static string Solicitar()
        {
            try
            {
                // Any live row for this hash blocks a new request, whoever owns it. A second
                // request from the same machine only returns a message.
                DataRow oDr = Pegar_Vivo();
                if (oDr != null)
                {
                    return oDr["cmseg_situacao"].ToString() == cntAprovada.ToString()
                        ? "Esta máquina já é a sua máquina segura."
                        : "Já existe um pedido de máquina segura desta máquina, aguardando aprovação.";
                }

                clsIdentificacao oID = Identificacao;
                SQLEdit oEdit = new SQLEdit();
                oEdit.AddNew("CALTARIX_Admin_Tools_Maquina_Segura", SQLEdit.eType.INSERT);
                oEdit.Fd("cmseg_hash", oID.Hash);
                oEdit.Fd("cmseg_situacao", cntSolicitada.ToString());
                oEdit.Fd("cmseg_estacao", oID.Estacao, SQLEdit.eSQLEdit_DataType.VARCHAR, 120);
                oEdit.Fd("cmseg_usuario_windows", oID.Usuario_Windows, SQLEdit.eSQLEdit_DataType.VARCHAR, 120);
                oEdit.Fd("cmseg_descricao", oID.Descricao, SQLEdit.eSQLEdit_DataType.VARCHAR, 500, true);
                oEdit.Fd("cmseg_processador", oID.Processador, SQLEdit.eSQLEdit_DataType.VARCHAR, 200, true);
                // Memory goes as the text "NULL" when it could not be read.
                oEdit.Fd("cmseg_memoria_gb", oID.Memoria_GB.HasValue ? oID.Memoria_GB.Value.ToString() : "NULL", SQLEdit.eSQLEdit_DataType.INT);
                oEdit.Fd("cmseg_discos", oID.Discos, SQLEdit.eSQLEdit_DataType.VARCHAR, 500, true);
                oEdit.Fd("cmseg_solicitacao_sessa_id", GlobalUtil.Sessao.Sessao_Atual.ID, SQLEdit.eSQLEdit_DataType.BigINT);
                oEdit.CreateSQL();
                Executar(oEdit.SQL);

                return $"Pedido de máquina segura enviado para aprovação.\n\n" +
                    $"Máquina: {oID.Estacao} ({oID.Descricao})\n" +
                    $"Usuário do Windows: {oID.Usuario_Windows}\n" +
                    $"Processador: {oID.Processador}\n" +
                    $"Memória: {(oID.Memoria_GB.HasValue ? oID.Memoria_GB + " GB" : "não lida")}\n" +
                    $"Discos: {oID.Discos}\n\n" +
                    $"Até a aprovação, o bloqueio continua em {cntSegundos_Texto(false)}.";
            }
            catch (Exception oErro)
            {
                // Errors are returned as text for display rather than thrown.
                return "Não foi possível enviar o pedido de máquina segura. " + oErro.Message;
            }
        }

        /// <summary>
        /// Produces the SET fragment used by Avaliar_Login. The processor is cut to 200 characters,
        /// the column width used in Solicitar. Single quotes are doubled for SQL literals. Discos
        /// is already limited to 500 by Ler_Discos.
        /// </summary>
        private static string Inventario_SQL()
        {
            clsIdentificacao oID = Identificacao;
            string sProcessador = oID.Processador.Length > 200 ? oID.Processador.Substring(0, 200) : oID.Processador;
            return $"cmseg_processador = '{sProcessador.Replace("'", "''")}', " +
                $"cmseg_memoria_gb = {(oID.Memoria_GB.HasValue ? oID.Memoria_GB.Value.ToString() : "NULL")}, " +
                $"cmseg_discos = '{oID.Discos.Replace("'", "''")}'";
        }

        /// <summary>
        /// Converts seconds to whole minutes: true gives 1800 / 60 = "30 minutos", false gives 120
        /// / 60 = "2 minutos".
        /// </summary>
        private static string cntSegundos_Texto(bool bSegura)
        {
            int iMinutos = (bSegura ? 1800 : 120) / 60;
            return $"{iMinutos} minutos";
        }

        /// <summary>
        /// O pedido que este técnico, nesta máquina, ainda tem em aberto.
        /// </summary>
        internal static int? Pedido_Proprio_Pendente()
        {
            try
            {
                DataRow oDr = Pegar_Vivo();
                // Only an open request counts here; an approved row returns null.
                if (oDr == null || oDr["cmseg_situacao"].ToString() != cntSolicitada.ToString())
                {
                    return (int?)null;
                }

                // It also returns null when the request belongs to another technician.
                return oDr["Dono"].ToString().Trim() != Usuario_Atual()
                    ? (int?)null
                    : Convert.ToInt32(oDr["cmseg_id"]);
            }
            catch
            {
                return (int?)null;
            }
        }

        /// <summary>
        /// iSo_ID takes precedence and returns that one row whatever its status. Otherwise,
        /// bHistorico false limits the list to live rows (S and A). Errors are not caught here.
        /// </summary>
        internal static DataTable Listar(bool bHistorico, int? iSo_ID = null)
        {
            StringBuilder oSQL = new StringBuilder();
            oSQL.Append("SELECT cmseg_id, cmseg_situacao, ");
            // Proprio is 1 when the row's requester is the user of the current session.
            oSQL.Append($"CAST(CASE WHEN SS.sessa_cuse_fkey = (SELECT sessa_cuse_fkey FROM CALTARIX_Sessao WHERE sessa_id = {GlobalUtil.Sessao.Sessao_Atual.ID}) THEN 1 ELSE 0 END AS BIT) AS Proprio, ");
            // Any status other than S, A or N is shown as REVOGADA.
            oSQL.Append("CASE cmseg_situacao WHEN 'S' THEN 'SOLICITADA' WHEN 'A' THEN 'APROVADA' WHEN 'N' THEN 'NEGADA' ELSE 'REVOGADA' END AS Situacao, ");
            oSQL.Append("ISNULL(US.cuse_alia, '') AS Tecnico, cmseg_estacao, cmseg_usuario_windows, ISNULL(cmseg_descricao, '') AS cmseg_descricao, ");
            oSQL.Append("ISNULL(cmseg_processador, '') AS cmseg_processador, cmseg_memoria_gb, ISNULL(cmseg_discos, '') AS cmseg_discos, ");
            oSQL.Append("cmseg_solicitacao_data, ISNULL(UD.cuse_alia, '') AS Decidido_Por, cmseg_decisao_data, cmseg_ultimo_uso, ");
            // Mirrors the rule in Avaliar_Login: 90 days after last use, or after the decision if
            // never used. It is only computed for approved rows and is null for the rest.
            oSQL.Append($"CASE WHEN cmseg_situacao = 'A' THEN DATEADD(DAY, {cntDias_Sem_Uso}, ISNULL(cmseg_ultimo_uso, cmseg_decisao_data)) END AS Expira, ");
            oSQL.Append("ISNULL(UR.cuse_alia, '') AS Revogado_Por, cmseg_revogacao_data, ISNULL(cmseg_revogacao_motivo, '') AS cmseg_revogacao_motivo ");
            oSQL.Append("FROM CALTARIX_Admin_Tools_Maquina_Segura ");
            // The inner join drops any row whose request session is missing from CALTARIX_Sessao.
            // The decider and revoker joins are left joins, so undecided rows stay in the list.
            oSQL.Append("INNER JOIN CALTARIX_Sessao SS ON SS.sessa_id = cmseg_solicitacao_sessa_id ");
            oSQL.Append("LEFT JOIN CALTARIX_User US ON US.cuse_pkey = SS.sessa_cuse_fkey ");
            oSQL.Append("LEFT JOIN CALTARIX_Sessao SD ON SD.sessa_id = cmseg_decisao_sessa_id ");
            oSQL.Append("LEFT JOIN CALTARIX_User UD ON UD.cuse_pkey = SD.sessa_cuse_fkey ");
            oSQL.Append("LEFT JOIN CALTARIX_Sessao SR ON SR.sessa_id = cmseg_revogacao_sessa_id ");
            oSQL.Append("LEFT JOIN CALTARIX_User UR ON UR.cuse_pkey = SR.sessa_cuse_fkey ");

            if (iSo_ID.HasValue)
            {
                oSQL.Append($"WHERE cmseg_id = {iSo_ID.Value} ");
            }
            else if (!bHistorico)
            {
                oSQL.Append("WHERE cmseg_situacao IN ('S', 'A') ");
            }

            // Orders pending requests first, then approved, then the rest, each group newest
            // first.
            oSQL.Append("ORDER BY CASE cmseg_situacao WHEN 'S' THEN 0 WHEN 'A' THEN 1 ELSE 2 END, cmseg_solicitacao_data DESC");
            return Carregar(oSQL.ToString());
        }

        internal static bool Aprovar(int iID)
        {
            // The situacao = 'S' guard lets only a pending request be approved. The method returns
            // false if the id does not exist or was already decided. Negar follows the same rule.
            return Executar_Contando($"UPDATE CALTARIX_Admin_Tools_Maquina_Segura SET cmseg_situacao = 'A', cmseg_decisao_sessa_id = {GlobalUtil.Sessao.Sessao_Atual.ID}, cmseg_decisao_data = GETDATE() WHERE cmseg_id = {iID} AND cmseg_situacao = 'S'") > 0;
        }

        internal static bool Negar(int iID)
        {
            return Executar_Contando($"UPDATE CALTARIX_Admin_Tools_Maquina_Segura SET cmseg_situacao = 'N', cmseg_decisao_sessa_id = {GlobalUtil.Sessao.Sessao_Atual.ID}, cmseg_decisao_data = GETDATE() WHERE cmseg_id = {iID} AND cmseg_situacao = 'S'") > 0;
        }

        /// <summary>
        /// Revokes a pending or approved row and returns false if neither applies. A null reason is
        /// stored as empty, and the reason is trimmed, cut to 500 characters and quote-escaped.
        /// </summary>
        internal static bool Revogar(int iID, string sMotivo)
        {
            string sMotivo_Trim = (sMotivo ?? string.Empty).Trim();
            if (sMotivo_Trim.Length > 500)
            {
                sMotivo_Trim = sMotivo_Trim.Substring(0, 500);
            }

            return Executar_Contando($"UPDATE CALTARIX_Admin_Tools_Maquina_Segura SET cmseg_situacao = 'R', cmseg_revogacao_sessa_id = {GlobalUtil.Sessao.Sessao_Atual.ID}, cmseg_revogacao_data = GETDATE(), cmseg_revogacao_motivo = '{sMotivo_Trim.Replace("'", "''")}' WHERE cmseg_id = {iID} AND cmseg_situacao IN ('S', 'A')") > 0;
        }

        /// <summary>
        /// Returns one row for this machine's hash in status S or A, with the requester as Dono and
        /// Dono_Nome, or null when there is none.
        /// </summary>
        private static DataRow Pegar_Vivo()
        {
            StringBuilder oSQL = new StringBuilder();
            oSQL.Append("SELECT TOP 1 cmseg_id, cmseg_situacao, cmseg_decisao_data, cmseg_ultimo_uso, SS.sessa_cuse_fkey AS Dono, ISNULL(US.cuse_alia, '') AS Dono_Nome ");
            oSQL.Append("FROM CALTARIX_Admin_Tools_Maquina_Segura ");
            oSQL.Append("INNER JOIN CALTARIX_Sessao SS ON SS.sessa_id = cmseg_solicitacao_sessa_id ");
            oSQL.Append("LEFT JOIN CALTARIX_User US ON US.cuse_pkey = SS.sessa_cuse_fkey ");
            oSQL.Append($"WHERE cmseg_hash = '{Identificacao.Hash}' AND cmseg_situacao IN ('S', 'A')");
            DataTable oDt = Carregar(oSQL.ToString());
            return oDt.Rows.Count == 0 ? null : oDt.Rows[0];
        }

        /// <summary>
        /// Returns the user key of the current session as trimmed text, or empty if the session row
        /// is missing; the empty value then never equals a real owner.
        /// </summary>
        private static string Usuario_Atual()
        {
            DataTable oDt = Carregar($"SELECT sessa_cuse_fkey FROM CALTARIX_Sessao WHERE sessa_id = {GlobalUtil.Sessao.Sessao_Atual.ID}");
            return oDt.Rows.Count == 0 ? string.Empty : oDt.Rows[0][0].ToString().Trim();
        }

        /// <summary>
        /// The connection is closed in finally even when the query throws, and the exception still
        /// reaches the caller. Executar follows the same pattern.
        /// </summary>
        private static DataTable Carregar(string sSql)
        {
            ConexaoSqlClient oConexao = null;
            try
            {
                oConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
                return oConexao.Carregar_DataSet(sSql).Tables[0];
            }
            finally
            {
                oConexao?.Fechar();
            }
        }

        private static void Executar(string sSql)
        {
            ConexaoSqlClient oConexao = null;
            try
            {
                oConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
                oConexao.Executar_Sql(sSql);
            }
            finally
            {
                oConexao?.Fechar();
            }
        }

        private static int Executar_Contando(string sSql)
        {
            // The UPDATE and SELECT @@ROWCOUNT run in one batch, so the first cell is the number
            // of rows the UPDATE changed. Aprovar, Negar and Revogar treat any value above zero as
            // success.
            return Convert.ToInt32(Carregar(sSql + "; SELECT @@ROWCOUNT").Rows[0][0]);
        }

        /// <summary>
        /// Snapshot of the machine's hash and inventory. Strings default to empty and Memoria_GB
        /// stays null when memory could not be read.
        /// </summary>
        internal class clsIdentificacao
        {
            internal string Hash { get; set; } = string.Empty;
            internal string Estacao { get; set; } = string.Empty;
            internal string Usuario_Windows { get; set; } = string.Empty;
            internal string Descricao { get; set; } = string.Empty;
            internal string Processador { get; set; } = string.Empty;
            internal int? Memoria_GB { get; set; }
            internal string Discos { get; set; } = string.Empty;
        }
    }
}
