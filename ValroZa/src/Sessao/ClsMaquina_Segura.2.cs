/*
 * Identifies the current Windows machine by a SHA-256 fingerprint of installation, board, BIOS,
 * system volume, machine name and user SID, and keeps one database row per fingerprint for a
 * "secure machine" request that moves through requested, approved, denied or revoked states. The
 * fingerprint and hardware inventory are read once through the cached Identificacao property and
 * reused by every query. At login, Aviso_Login builds the notice and Avaliar_Login decides whether
 * the approved secure machine applies, revoking it when another technician logs in or it has been
 * idle too long. Solicitar creates requests, Listar feeds the management screen, and Aprovar,
 * Negar and Revogar change the state only from the expected prior states.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Management;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;
using CALTARIX;
using BriveVan.Global;
using Microsoft.Win32;

namespace ValroZa.Sessao
{
  internal static class clsMaquina_Segura
  {
    /// <summary>
    /// Idle window in days, used both to auto-revoke in Avaliar_Login and to compute the Expira
    /// column in Listar, so both stay consistent.
    /// </summary>
    internal const int cntDias_Sem_Uso = 90;

    /// <summary>
    /// Status codes stored in cmseg_situacao; the SQL below repeats them as literals 'S', 'A', 'N',
    /// 'R', so a change here must be matched there. Only S and A rows count as live.
    /// </summary>
    internal const char cntSolicitada = 'S';
    internal const char cntAprovada   = 'A';
    internal const char cntNegada     = 'N';
    internal const char cntRevogada   = 'R';

    private static clsIdentificacao myIdentificacao;

    /// <summary>
    /// Computed on first access and then kept for the life of the process, so WMI and registry are
    /// queried only once and hardware changes after that first read are not seen.
    /// </summary>
    internal static clsIdentificacao Identificacao => myIdentificacao ?? (myIdentificacao = Identificar());

    private static clsIdentificacao Identificar()
    {
      // Composição da assinatura: GUID da instalação do Windows, placa-mãe, BIOS, disco do
      // sistema, máquina e usuário. Cada item lido isoladamente; na falha, fica em branco e a
      // assinatura segue apenas com os itens que responderem — nunca se perde identificação total
      // por causa de um WMI ou registro indisponível.
      WindowsIdentity oIdentidade = WindowsIdentity.GetCurrent();
      // The order of these six parts fixes the hash, so reordering or adding a part makes every
      // registered machine look new.
      List<string> oPartes = new List<string> { Ler_MachineGuid(), Ler_WMI("Win32_BaseBoard", "SerialNumber"),
                                                Ler_WMI("Win32_BIOS", "SerialNumber"), Ler_Volume_Sistema(),
                                                Environment.MachineName.ToUpperInvariant(), oIdentidade.User?.Value ?? string.Empty };

      string sHash;
      using (SHA256 oSHA = SHA256.Create())
      {
        // Each part is trimmed, nulls become empty, and they are joined with "|", so an unreadable
        // part keeps its slot, e.g. "guid||bios|vol|PC01|S-1-5-..." still hashes
        // deterministically.
        byte[] aHash = oSHA.ComputeHash(Encoding.UTF8.GetBytes(string.Join("|", oPartes.Select(x => (x ?? string.Empty).Trim()))));
        // Uppercase hex of the 32 hash bytes, giving a 64-character string that Pegar_Vivo matches
        // against cmseg_hash.
        sHash = string.Concat(aHash.Select(b => b.ToString("X2")));
      }

      // When both manufacturer and model are blank this is empty and the filter below leaves only
      // the OS caption in Descricao.
      string sDescricao = (Ler_WMI("Win32_ComputerSystem", "Manufacturer") + " " + Ler_WMI("Win32_ComputerSystem", "Model")).Trim();
      string sSistema   = Ler_WMI("Win32_OperatingSystem", "Caption");

      return new clsIdentificacao { Hash             = sHash,
                                    Estacao          = Environment.MachineName,
                                    Usuario_Windows  = oIdentidade.Name,
                                    Descricao        = string.Join(" - ", new[] { sDescricao, sSistema }.Where(x => !string.IsNullOrWhiteSpace(x))),
                                    Processador      = Ler_WMI("Win32_Processor", "Name"),
                                    Memoria_GB       = Ler_Memoria_GB(),
                                    Discos           = Ler_Discos() };
    }

    private static int? Ler_Memoria_GB()
    {
      double dBytes = 0;
      // Sums every memory module, e.g. two modules of 8589934592 bytes give 17179869184, which
      // divided by 1024 three times rounds to 16.
      foreach (string sCapacidade in Ler_WMI_Todos("Win32_PhysicalMemory", "Capacity"))
        if (double.TryParse(sCapacidade, out double dParcela)) dBytes += dParcela;

      // Memória não lida (WMI indisponível): null, e fica a coluna vazia — nunca um chute.
      return dBytes > 0 ? (int?)System.Math.Round(dBytes / 1024 / 1024 / 1024) : null;
    }

    private static string Ler_Discos()
    {
      List<string> aLista = new List<string>();
      try
      {
        using (ManagementObjectSearcher oPesquisa = new ManagementObjectSearcher("SELECT Model, Size FROM Win32_DiskDrive"))
          foreach (ManagementBaseObject oDisco in oPesquisa.Get())
          {
            string sModelo = (oDisco["Model"]?.ToString() ?? "").Trim();
            // Size is converted with decimal units, e.g. 512110190592 bytes / 1000^3 = 512.11,
            // rounded to " (512 GB)"; the N0 separator follows the current culture.
            string sTamanho = double.TryParse(oDisco["Size"]?.ToString(), out double dBytes) ? string.Format(" ({0:N0} GB)", System.Math.Round(dBytes / 1000 / 1000 / 1000)) : string.Empty;
            aLista.Add(sModelo + sTamanho);
          }
      }
      catch { /* Disco não lido não invalida nada: o hash já usa o volume do sistema. */ }

      string sDiscos = string.Join("; ", aLista);
      // Capped at 500 characters to fit the column written by Solicitar and Inventario_SQL.
      return sDiscos.Length > 500 ? sDiscos.Substring(0, 500) : sDiscos;
    }

    private static string Ler_MachineGuid()
    {
      try
      {
        // GUID da instalação do Windows. Como entra no hash, trocar de instalação do
        // Windows já gera outra máquina.
        using (RegistryKey oBase = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
        using (RegistryKey oChave = oBase.OpenSubKey(@"SOFTWARE\Microsoft\Cryptography"))
          return oChave?.GetValue("MachineGuid")?.ToString() ?? string.Empty;
      }
      catch { return string.Empty; }
    }

    private static string Ler_Volume_Sistema()
    {
      // For a system directory under "C:\Windows" this yields "C:", which becomes the WMI filter
      // DeviceID = 'C:'.
      string sDrive = Path.GetPathRoot(Environment.SystemDirectory).TrimEnd('\\');
      return Ler_WMI("Win32_LogicalDisk", "VolumeSerialNumber", "DeviceID = '" + sDrive + "'");
    }

    private static List<string> Ler_WMI_Todos(string sClasse, string sPropriedade)
    {
      List<string> aLista = new List<string>();
      try
      {
        using (ManagementObjectSearcher oPesquisa = new ManagementObjectSearcher("SELECT " + sPropriedade + " FROM " + sClasse))
          foreach (ManagementBaseObject oObjeto in oPesquisa.Get())
            aLista.Add(oObjeto[sPropriedade]?.ToString().Trim() ?? string.Empty);
      }
      catch { /* Sem resposta do WMI, lista vazia mesmo. */ }
      // Empty on failure or when the class has no instances; Ler_Memoria_GB then reports null.
      return aLista;
    }

    /// <summary>
    /// Returns the trimmed property of the first instance only, or empty when none is returned or
    /// the query fails.
    /// </summary>
    private static string Ler_WMI(string sClasse, string sPropriedade, string sFiltro = "")
    {
      try
      {
        string sComando = "SELECT " + sPropriedade + " FROM " + sClasse + (string.IsNullOrEmpty(sFiltro) ? string.Empty : " WHERE " + sFiltro);
        using (ManagementObjectSearcher oPesquisa = new ManagementObjectSearcher(sComando))
          foreach (ManagementBaseObject oObjeto in oPesquisa.Get())
            return oObjeto[sPropriedade]?.ToString().Trim() ?? string.Empty;
      }
      catch { /* Campo em branco: a assinatura segue com os itens que responderem, nunca invalida tudo. */ }
      return string.Empty;
    }

    /// <summary>
    /// Returns the login notice and, only when approved, the owner's name through sLogin_Dono; any
    /// failure or no live row gives empty strings.
    /// </summary>
    internal static string Aviso_Login(out string sLogin_Dono)
    {
      sLogin_Dono = string.Empty;
      try
      {
        DataRow oLinha = Pegar_Vivo();
        if (oLinha == null) return string.Empty;
        if (oLinha["cmseg_situacao"].ToString() == cntAprovada.ToString())
        {
          sLogin_Dono = oLinha["Dono_Nome"].ToString().Trim();
          return string.Format("Máquina segura de {0} (bloqueio em {1}). A senha continua obrigatória.",
                               oLinha["Dono_Nome"], cntSegundos_Texto(true));
        }
        return string.Format("Pedido de máquina segura de {0}, aguardando aprovação.", oLinha["Dono_Nome"]);
      }
      catch { return string.Empty; }
    }

    /// <summary>
    /// True only when a live row exists for this fingerprint, belongs to the logged-in technician,
    /// is approved and is not idle; every other path returns false, including exceptions.
    /// </summary>
    internal static bool Avaliar_Login()
    {
      try
      {
        DataRow oLinha = Pegar_Vivo();
        if (oLinha == null) return false;
        // The ownership check runs before the status check, so even a pending request is revoked
        // when another technician logs in here.
        int iID = System.Convert.ToInt32(oLinha["cmseg_id"]);

        // Login de outro técnico nesta máquina revoga a máquina segura.
        if (oLinha["Dono"].ToString().Trim() != Usuario_Atual())
        {
          Revogar(iID, "Login de outro técnico nesta máquina (" + GlobalUtil.Logon.Usuario_Logado.Funcionario.Nome + ")");
          return false;
        }

        if (oLinha["cmseg_situacao"].ToString() != cntAprovada.ToString()) return false;

        // Revogação automática: "ociosa" é quem tem último uso registrado E ele é velho. Sem esse
        // registro, a contagem vale desde o dia da aprovação — recém-aprovada não nasce ociosa.
        DateTime dUltima = oLinha["cmseg_ultimo_uso"] != System.DBNull.Value
                             ? System.Convert.ToDateTime(oLinha["cmseg_ultimo_uso"])
                             : System.Convert.ToDateTime(oLinha["cmseg_decisao_data"]);
        // E.g. approved with no recorded use and checked 91 days later: the decision date is older
        // than now minus 90 days, so the row is revoked.
        if (dUltima < System.DateTime.Now.AddDays(-cntDias_Sem_Uso))
        {
          Revogar(iID, string.Format("{0} dias sem uso (último uso em {1:dd/MM/yyyy})", cntDias_Sem_Uso, dUltima));
          return false;
        }

        // Atualiza o último uso e o inventário da máquina.
        Executar(string.Format("UPDATE CALTARIX_Admin_Tools_Maquina_Segura SET cmseg_ultimo_uso = GETDATE(), {0} WHERE cmseg_id = {1}",
                               Inventario_SQL(), iID));
        // The UPDATE also refreshes the idle clock, so each accepted login pushes the expiry out
        // another 90 days.
        return true;
      }
      catch { return false; }
    }

    /// <summary>
    /// Returns a message for the user in all cases; an existing live row blocks a second request,
    /// and errors are turned into text instead of being thrown.
    /// </summary>
    internal static string Solicitar()
    {
      try
      {
        DataRow oLinha = Pegar_Vivo();
        if (oLinha != null)
        {
          return oLinha["cmseg_situacao"].ToString() == cntAprovada.ToString()
                   ? "Esta máquina já é a sua máquina segura."
                   : "Já existe um pedido de máquina segura desta máquina, aguardando aprovação.";
        }

        Sessao.clsMaquina_Segura.clsIdentificacao oID = Identificacao;
        SQLEdit oSQL = new SQLEdit();
        oSQL.AddNew("CALTARIX_Admin_Tools_Maquina_Segura", SQLEdit.eType.Utilizar_String_Conexao);
        oSQL.Fd("cmseg_hash", oID.Hash, SQLEdit.eSQLEdit_DataType.as_String);
        oSQL.Fd("cmseg_situacao", cntSolicitada.ToString(), SQLEdit.eSQLEdit_DataType.as_String);
        oSQL.Fd("cmseg_estacao", oID.Estacao, SQLEdit.eSQLEdit_DataType.as_String, 120);
        oSQL.Fd("cmseg_usuario_windows", oID.Usuario_Windows, SQLEdit.eSQLEdit_DataType.as_String, 120);
        oSQL.Fd("cmseg_descricao", oID.Descricao, SQLEdit.eSQLEdit_DataType.as_String, 500, true);
        oSQL.Fd("cmseg_processador", oID.Processador, SQLEdit.eSQLEdit_DataType.as_String, 200, true);
        // Unknown memory is sent as the literal NULL with the numeric type so the column stays
        // empty rather than zero.
        oSQL.Fd("cmseg_memoria_gb", oID.Memoria_GB.HasValue ? oID.Memoria_GB.Value.ToString() : "NULL", SQLEdit.eSQLEdit_DataType.as_Numerico);
        oSQL.Fd("cmseg_discos", oID.Discos, SQLEdit.eSQLEdit_DataType.as_String, 500, true);
        // The requesting session identifies the owner; Pegar_Vivo and Listar derive the technician
        // from it through the session's user key.
        oSQL.Fd("cmseg_solicitacao_sessa_id", GlobalUtil.Sessao.Sessao_Atual.ID, SQLEdit.eSQLEdit_DataType.as_Long);
        oSQL.CreateSQL();
        Executar(oSQL.SQL);

        return "Pedido de máquina segura enviado para aprovação." +
               "\n\nMáquina: " + oID.Estacao + " (" + oID.Descricao + ")" +
               "\nUsuário do Windows: " + oID.Usuario_Windows +
               "\nProcessador: " + oID.Processador +
               "\nMemória: " + (oID.Memoria_GB.HasValue ? oID.Memoria_GB.ToString() + " GB" : "não lida") +
               "\nDiscos: " + oID.Discos +
               "\n\nAté a aprovação, o bloqueio continua em " + cntSegundos_Texto(false) + ".";
      }
      catch (System.Exception e) { return "Não foi possível enviar o pedido de máquina segura. " + e.Message; }
    }

    // Trecho do UPDATE que grava o inventário da máquina: processador, memória e discos.
    private static string Inventario_SQL()
    {
      // Uses the cached identification, so the values written are those read when this process
      // first fingerprinted the machine.
      Sessao.clsMaquina_Segura.clsIdentificacao oID = Identificacao;
      string sProcessador = oID.Processador.Length > 200 ? oID.Processador.Substring(0, 200) : oID.Processador;
      // Single quotes are doubled for the SQL literal; the processor is cut to 200 characters
      // here, matching the length given in Solicitar, and Discos is already limited to 500.
      return "cmseg_processador = '" + sProcessador.Replace("'", "''") + "', " +
             "cmseg_memoria_gb = " + (oID.Memoria_GB.HasValue ? oID.Memoria_GB.Value.ToString() : "NULL") + ", " +
             "cmseg_discos = '" + oID.Discos.Replace("'", "''") + "'";
    }

    // Tempos de bloqueio em segundos: 120 sem máquina segura aprovada, 1800 com ela.
    private static string cntSegundos_Texto(bool bSegura)
    {
      int iSegundos = bSegura ? 1800 : 120;
      // Integer division, so 1800 gives "30 minutos" and 120 gives "2 minutos".
      return string.Format("{0} minutos", iSegundos / 60);
    }

    // ID do pedido desta máquina ainda aguardando aprovação, feito pelo técnico atual — null
    // quando não existe, já foi decidido ou é de outro técnico.
    internal static int? Pedido_Proprio_Pendente()
    {
      try
      {
        DataRow oLinha = Pegar_Vivo();
        if (oLinha == null || oLinha["cmseg_situacao"].ToString() != cntSolicitada.ToString()) return null;
        // Owner and current user are compared as the string form of the session's user key, both
        // sides trimmed.
        if (oLinha["Dono"].ToString().Trim() != Usuario_Atual()) return null; // pedido de outro técnico
        return System.Convert.ToInt32(oLinha["cmseg_id"]);
      }
      catch { return null; }
    }

    /// <summary>
    /// iSo_ID takes priority and loads that single row whatever its status; otherwise bHistorico
    /// false limits the list to pending and approved rows.
    /// </summary>
    internal static DataTable Listar(bool bHistorico, int? iSo_ID = null)
    {
      StringBuilder sSQL = new StringBuilder();
      sSQL.Append("SELECT cmseg_id, cmseg_situacao, ");
      // Proprio is 1 when the request was made by the same user as the current session, letting
      // the screen tell own requests apart.
      sSQL.Append("CAST(CASE WHEN SS.sessa_cuse_fkey = (SELECT sessa_cuse_fkey FROM CALTARIX_Sessao WHERE sessa_id = " + GlobalUtil.Sessao.Sessao_Atual.ID + ") THEN 1 ELSE 0 END AS BIT) AS Proprio, ");
      sSQL.Append("CASE cmseg_situacao WHEN 'S' THEN 'SOLICITADA' WHEN 'A' THEN 'APROVADA' WHEN 'N' THEN 'NEGADA' ELSE 'REVOGADA' END AS Situacao, ");
      sSQL.Append("ISNULL(US.cuse_alia, '') AS Tecnico, cmseg_estacao, cmseg_usuario_windows, ISNULL(cmseg_descricao, '') AS cmseg_descricao, ");
      sSQL.Append("ISNULL(cmseg_processador, '') AS cmseg_processador, cmseg_memoria_gb, ISNULL(cmseg_discos, '') AS cmseg_discos, ");
      sSQL.Append("cmseg_solicitacao_data, ISNULL(UD.cuse_alia, '') AS Decidido_Por, cmseg_decisao_data, cmseg_ultimo_uso, ");
      // Same rule as Avaliar_Login: last use, or the decision date when there is none, plus 90
      // days; non-approved rows get NULL.
      sSQL.Append("CASE WHEN cmseg_situacao = 'A' THEN DATEADD(DAY, " + cntDias_Sem_Uso + ", ISNULL(cmseg_ultimo_uso, cmseg_decisao_data)) END AS Expira, ");
      sSQL.Append("ISNULL(UR.cuse_alia, '') AS Revogado_Por, cmseg_revogacao_data, ISNULL(cmseg_revogacao_motivo, '') AS cmseg_revogacao_motivo ");
      sSQL.Append("FROM CALTARIX_Admin_Tools_Maquina_Segura ");
      sSQL.Append("INNER JOIN CALTARIX_Sessao SS ON SS.sessa_id = cmseg_solicitacao_sessa_id ");
      sSQL.Append("LEFT JOIN CALTARIX_User US ON US.cuse_pkey = SS.sessa_cuse_fkey ");
      sSQL.Append("LEFT JOIN CALTARIX_Sessao SD ON SD.sessa_id = cmseg_decisao_sessa_id ");
      sSQL.Append("LEFT JOIN CALTARIX_User UD ON UD.cuse_pkey = SD.sessa_cuse_fkey ");
      sSQL.Append("LEFT JOIN CALTARIX_Sessao SR ON SR.sessa_id = cmseg_revogacao_sessa_id ");
      sSQL.Append("LEFT JOIN CALTARIX_User UR ON UR.cuse_pkey = SR.sessa_cuse_fkey ");
      if (iSo_ID.HasValue)   sSQL.Append("WHERE cmseg_id = " + iSo_ID.Value + " ");
      else if (!bHistorico)  sSQL.Append("WHERE cmseg_situacao IN ('S', 'A') ");
      // Pending first, then approved, then the rest, each group newest first.
      sSQL.Append("ORDER BY CASE cmseg_situacao WHEN 'S' THEN 0 WHEN 'A' THEN 1 ELSE 2 END, cmseg_solicitacao_data DESC");

      return Carregar(sSQL.ToString());
    }

    /// <summary>
    /// The status condition makes the change apply only to pending rows, so a second decision on
    /// the same request updates nothing and returns false.
    /// </summary>
    internal static bool Aprovar(int iID)
    {
      return Executar_Contando("UPDATE CALTARIX_Admin_Tools_Maquina_Segura SET cmseg_situacao = 'A', " +
                               "cmseg_decisao_sessa_id = " + GlobalUtil.Sessao.Sessao_Atual.ID + ", cmseg_decisao_data = GETDATE() " +
                               "WHERE cmseg_id = " + iID + " AND cmseg_situacao = 'S'") > 0;
    }

    internal static bool Negar(int iID)
    {
      return Executar_Contando("UPDATE CALTARIX_Admin_Tools_Maquina_Segura SET cmseg_situacao = 'N', " +
                               "cmseg_decisao_sessa_id = " + GlobalUtil.Sessao.Sessao_Atual.ID + ", cmseg_decisao_data = GETDATE() " +
                               "WHERE cmseg_id = " + iID + " AND cmseg_situacao = 'S'") > 0;
    }

    /// <summary>
    /// The reason is trimmed and cut to 500 characters; only pending or approved rows can be
    /// revoked, and the return says whether a row changed.
    /// </summary>
    internal static bool Revogar(int iID, string sMotivo)
    {
      string sMotivo_OK = (sMotivo ?? string.Empty).Trim();
      if (sMotivo_OK.Length > 500) sMotivo_OK = sMotivo_OK.Substring(0, 500);
      return Executar_Contando("UPDATE CALTARIX_Admin_Tools_Maquina_Segura SET cmseg_situacao = 'R', " +
                               "cmseg_revogacao_sessa_id = " + GlobalUtil.Sessao.Sessao_Atual.ID + ", cmseg_revogacao_data = GETDATE(), " +
                               "cmseg_revogacao_motivo = '" + sMotivo_OK.Replace("'", "''") + "' " +
                               "WHERE cmseg_id = " + iID + " AND cmseg_situacao IN ('S', 'A')") > 0;
    }

    /// <summary>
    /// Returns one live (pending or approved) row for this machine's fingerprint with its owner key
    /// and alias, or null when there is none.
    /// </summary>
    private static DataRow Pegar_Vivo()
    {
      StringBuilder sSQL = new StringBuilder();
      sSQL.Append("SELECT TOP 1 cmseg_id, cmseg_situacao, cmseg_decisao_data, cmseg_ultimo_uso, SS.sessa_cuse_fkey AS Dono, ISNULL(US.cuse_alia, '') AS Dono_Nome ");
      sSQL.Append("FROM CALTARIX_Admin_Tools_Maquina_Segura ");
      sSQL.Append("INNER JOIN CALTARIX_Sessao SS ON SS.sessa_id = cmseg_solicitacao_sessa_id ");
      sSQL.Append("LEFT JOIN CALTARIX_User US ON US.cuse_pkey = SS.sessa_cuse_fkey ");
      sSQL.Append("WHERE cmseg_hash = '" + Identificacao.Hash + "' AND cmseg_situacao IN ('S', 'A')");
      DataTable oTabela = Carregar(sSQL.ToString());
      return oTabela.Rows.Count == 0 ? null : oTabela.Rows[0];
    }

    private static string Usuario_Atual()
    {
      DataTable oTabela = Carregar("SELECT sessa_cuse_fkey FROM CALTARIX_Sessao WHERE sessa_id = " + GlobalUtil.Sessao.Sessao_Atual.ID);
      // Empty when the current session id is not found, which makes every owner comparison fail.
      return oTabela.Rows.Count == 0 ? string.Empty : oTabela.Rows[0][0].ToString().Trim();
    }

    /// <summary>
    /// Opens a connection per call and closes it in finally, so it is released even when the query
    /// throws.
    /// </summary>
    private static DataTable Carregar(string sSql)
    {
      ConexaoSqlClient oConnection = null;
      try
      {
        oConnection = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
        return oConnection.Carregar_DataSet(sSql).Tables[0];
      }
      finally { oConnection?.Fechar(); }
    }

    private static void Executar(string sSql)
    {
      ConexaoSqlClient oConnection = null;
      try
      {
        oConnection = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
        oConnection.Executar_Sql(sSql);
      }
      finally { oConnection?.Fechar(); }
    }

    private static int Executar_Contando(string sSql)
    {
      // The appended SELECT returns the rows affected by the preceding statement, read from the
      // first cell of the first table returned.
      DataTable oTabela = Carregar(sSql + "; SELECT @@ROWCOUNT");
      return System.Convert.ToInt32(oTabela.Rows[0][0]);
    }

    /// <summary>
    /// Holds the fingerprint hash and the descriptive fields shown to the user and stored with the
    /// request; only Hash is used for matching.
    /// </summary>
    internal class clsIdentificacao
    {
      internal string Hash { get; set; } = string.Empty;
      internal string Estacao { get; set; } = string.Empty;
      internal string Usuario_Windows { get; set; } = string.Empty;
      internal string Descricao { get; set; } = string.Empty;

      // Inventário da máquina; não entra no hash, que já inclui o volume do sistema (Ler_Volume_Sistema).
      internal string Processador { get; set; } = string.Empty;
      /// <summary>
      /// Null when memory could not be read, written to the database as NULL.
      /// </summary>
      internal int? Memoria_GB { get; set; }
      internal string Discos { get; set; } = string.Empty;
    }
  }
}
