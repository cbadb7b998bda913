/*
 * Runs an external legacy executable for screens over Sell_Order_Budget, Sell_Order,
 * Fiscal_Document_Out and Fiscal_Document_In records, and keeps the calling form blocked until
 * that program closes. Each document operation builds a pipe-separated /CONECTOR argument with
 * these fields: connector name, SQL server, database, session ID, user ID and a message ID. In
 * many cases it first records an outgoing interop message through LegacyRunner. RunLegacyModal
 * starts the process, finds its main window, makes the caller that window's disabled owner and
 * pumps UI messages until the process exits. Many operations then read the reply from the database
 * and turn a non-OK reply into a returned Exception, while other failures are thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Extensions;

using BriveVan.Global;
using BriveVan.Objetos.Interop;

/// <summary>
/// Has no fields of its own; the state it touches lives in GlobalUtil and the MDI form's UI block.
/// Callers must run on the thread that owns owner, because it reads owner.Handle and pumps messages
/// with Application.DoEvents.
/// </summary>
public static class LegacyUiRunner
{
    /// <summary>
    /// Win32 calls that restore the legacy window, bring it forward and disable the owner form
    /// while the child runs.
    /// </summary>
    [DllImport("user32.dll")] private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
    [DllImport("user32.dll")] private static extern bool SetForegroundWindow(IntPtr hWnd);
    [DllImport("user32.dll")] private static extern bool EnableWindow(IntPtr hWnd, bool bEnable);

    /// <summary>
    /// Window-long index that changes a window's owner; used to make the legacy window owned by the
    /// calling form so it stays above it.
    /// </summary>
    private const int GWLP_HWNDPARENT = -8;
    /// <summary>
    /// Special insert-after handles for SetWindowPos. Putting a window into the topmost band and
    /// then taking it out raises it above others without leaving it pinned on top.
    /// </summary>
    private static readonly IntPtr HWND_TOPMOST = new IntPtr(-1);
    private static readonly IntPtr HWND_NOTOPMOST = new IntPtr(-2);
    [DllImport("user32.dll")] private static extern bool BringWindowToTop(IntPtr hWnd);
    /// <summary>
    /// Used only by ForceForeground, to share input state with the thread that currently owns the
    /// foreground.
    /// </summary>
    [DllImport("user32.dll")] private static extern bool AttachThreadInput(uint idAttach, uint idAttachTo, bool fAttach);
    [DllImport("user32.dll")] private static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);
    [DllImport("user32.dll")] private static extern IntPtr GetForegroundWindow();
    /// <summary>
    /// Called with ASFW_ANY before launching the child, so the child process may take the
    /// foreground itself.
    /// </summary>
    [DllImport("user32.dll")] private static extern bool AllowSetForegroundWindow(uint dwProcessId);
    [DllImport("user32.dll")] private static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);
    /// <summary>
    /// user32 exports SetWindowLongPtr only on 64-bit Windows, so both entry points are declared
    /// and SetWindowLongPtr below picks one by pointer size.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "SetWindowLong")] private static extern int SetWindowLong32(IntPtr hWnd, int nIndex, int dwNewLong);
    [DllImport("user32.dll", EntryPoint = "SetWindowLongPtr")] private static extern IntPtr SetWindowLongPtr64(IntPtr hWnd, int nIndex, IntPtr dwNewLong);

    // constantes
    const int SW_RESTORE = 9;
    /// <summary>
    /// SetWindowPos flags that keep position and size and show the window, so only the z-order
    /// changes.
    /// </summary>
    const uint SWP_NOMOVE = 0x0002;
    const uint SWP_NOSIZE = 0x0001;
    const uint SWP_SHOWWINDOW = 0x0040;
    /// <summary>
    /// Win32 value meaning any process may set the foreground window.
    /// </summary>
    const uint ASFW_ANY = 0xFFFFFFFF;


    /// <summary>
    /// Opens the legacy screen for a new Sell_Order_Budget record using a message ID supplied by
    /// the caller. After the screen closes, sSebu_ID holds the sebu_id found for the returned key,
    /// or the blank reply as is. The returned Exception is null on success; failures are thrown.
    /// </summary>
    public static Exception Novo_Orcamento_Via_VALNOTRA(Form owner, String sMSG_ID, out String sSebu_ID)
    {
        try
        {
            // Assigned before any call that can fail, so the out parameter is definitely set.
            sSebu_ID = String.Empty;

            String sEXE = LegacyRunner.LegadoEXE();

            StringBuilder sbParam = new StringBuilder();

            // One customization ID gets its own connector name; every other company uses SEBU_NEW.
            if (GlobalUtil.Logon.Empresa.ID_Customizacao == "FENVETOR_CAMBUI")
                sbParam.Append("/CONECTOR FENVETOR_SEBU_NEW|");
            else
                sbParam.Append("/CONECTOR SEBU_NEW|");

            // Fields are joined with '|' in this fixed order, and the last field has no trailing
            // separator. Example: /CONECTOR SEBU_NEW|SRV|DB|12|7|abc.
            sbParam.Append(GlobalUtil.Logon.SQL_Servidor + "|");
            sbParam.Append(GlobalUtil.Logon.SQL_Banco_Dados + "|");
            sbParam.Append(GlobalUtil.Sessao.Sessao_Atual.ID + "|");
            sbParam.Append(GlobalUtil.Logon.Usuario_Logado.ID + "|");
            // A null sMSG_ID becomes an empty last field.
            sbParam.Append(sMSG_ID + "");

            // int.MaxValue milliseconds is about 24.8 days, and it only limits the wait when no
            // window is found. In practice this waits until the legacy program exits.
            RunLegacyModal(owner, sEXE, sbParam.ToString(), int.MaxValue);
            
            // Reads the value stored against sMSG_ID. Single quotes are doubled to keep the SQL
            // string literal well formed, e.g. ab'c becomes ab''c.
            ConexaoSqlClient sql = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            sSebu_ID = sql.Pegar_Campo("SELECT" +
                                       "    itms_returned_value " +
                                       "FROM" +
                                       "    CALTARIX_Interop_Messages " +
                                       "WHERE" +
                                       "    itms_msg_id = '" + (sMSG_ID ?? "").Replace("'", "''") + "'", null).ToString();

            // A non-blank reply is used as a sebu_pkey and translated to the numeric sebu_id; a
            // blank reply is returned unchanged.
            if (!sSebu_ID.IsNullOrWhiteSpace())
            {
                sSebu_ID = sql.Pegar_Campo("SELECT" +
                                           "    sebu_id " +
                                           "FROM" +
                                           "    Sell_Order_Budget " +
                                           "WHERE" +
                                           "    sebu_pkey = '" + sSebu_ID.Replace("'", "''") + "'", null).ToString();
            }
            
            sql.Fechar();

            return null;
        }
        catch (Exception)
        {
            throw;
        }
    }


    /// <summary>
    /// Entry by numeric sebu_id; the empty pkey tells the shared body to look the pkey up from the
    /// ID.
    /// </summary>
    public static Exception Detalhar_Orcamento_Via_VALNOTRA(Form owner, Int32 iSebu_ID, Boolean bPermitir_Editar, out Boolean bAlterado)
    {
        return _Detalhar_Orcamento_Via_VALNOTRA(owner, iSebu_ID, String.Empty, bPermitir_Editar, out bAlterado);
    }
    /// <summary>
    /// Entry by sebu_pkey; Int32.MinValue marks the numeric ID as not supplied.
    /// </summary>
    public static Exception Detalhar_Orcamento_Via_VALNOTRA(Form owner, String sSebu_Pkey, Boolean bPermitir_Editar, out Boolean bAlterado)
    {
        return _Detalhar_Orcamento_Via_VALNOTRA(owner, Int32.MinValue, sSebu_Pkey, bPermitir_Editar, out bAlterado);
    }
    /// <summary>
    /// Resolves the pkey and records an outgoing interop message keyed by sebu_pkey. It then runs
    /// the legacy detail screen with an edit flag and reads the reply. bAlterado is true only when
    /// the reply value is exactly ALTERADO_SIM. Returns the exception reported by the reply reader
    /// and throws on other failures.
    /// </summary>
    private static Exception _Detalhar_Orcamento_Via_VALNOTRA(Form owner, Int32 iSebu_ID, String sSebu_Pkey, Boolean bPermitir_Editar, out Boolean bAlterado)
    {
        bAlterado = false;

        // Started before the database work; RunLegacyModal calls Descansar when it launches the
        // child or fails.
        GlobalUtil.Trabalho.Iniciar(true);

        ConexaoSqlClient sql = null;

        try
        {
            // The connector name also serves as the table reference of the outgoing message; the
            // customization swaps both at once.
            String sTabela_Ref = "SEBU_DETALHES";

            if (GlobalUtil.Logon.Empresa.ID_Customizacao == "FENVETOR_CAMBUI")
                sTabela_Ref = "FENVETOR_SEBU_DETALHES";

            sql = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            
            // Int32.MinValue is the no-ID sentinel. The lookup runs only when an ID was given and
            // the pkey is blank, so a supplied pkey is used as is.
            if (iSebu_ID != Int32.MinValue && sSebu_Pkey.IsNullOrWhiteSpace())
            {
                sSebu_Pkey = sql.Pegar_Campo(String.Format("SELECT sebu_pkey FROM Sell_Order_Budget WHERE sebu_id = {0}",
                                                     iSebu_ID), null).ToString();
            }

            // The returned message name is sent to the child and later used to fetch its reply, so
            // the same value must reach both places.
            String sRetorno_Nome = LegacyRunner.Gerar_Interop_Message_Envio(sql, sTabela_Ref, "sebu_pkey", sSebu_Pkey);

            String sEXE = LegacyRunner.LegadoEXE();

            StringBuilder sbParam = new StringBuilder();

            sbParam.Append("/CONECTOR " + sTabela_Ref + "|");
            sbParam.Append(GlobalUtil.Logon.SQL_Servidor + "|");
            sbParam.Append(GlobalUtil.Logon.SQL_Banco_Dados + "|");
            sbParam.Append(GlobalUtil.Sessao.Sessao_Atual.ID + "|");
            sbParam.Append(GlobalUtil.Logon.Usuario_Logado.ID + "|");
            // Unlike the new-record calls, a separator follows the message name and then the edit
            // flag comes last, e.g. ...|msg|1 to allow editing or ...|msg|0 for read-only.
            sbParam.Append(sRetorno_Nome + "|");

            if (bPermitir_Editar)
                sbParam.Append("1");
            else
                sbParam.Append("0");
            
            RunLegacyModal(owner, sEXE, sbParam.ToString(), int.MaxValue);

            BriveVan.Objetos.Interop.clsInterop_Mensagem objInterMsg;
            Exception ex = LegacyRunner.Pegar_Retorno_Interop_Message(sql, sRetorno_Nome, out objInterMsg);

            // Any other reply value, including an empty one, leaves bAlterado false.
            bAlterado = objInterMsg.Retorno_Valor == "ALTERADO_SIM";
            
            return ex;
        }
        catch (Exception)
        {
            throw;
        }
        finally
        {
            // Closes only a connection that is still open, so one already closed or never opened
            // is left alone.
            if (sql != null && sql.Estado_Conexao == ConnectionState.Open)
                sql.Fechar();
        }
    }
    

    /// <summary>
    /// Records an outgoing CONVERTER_ORCAMENTO message keyed by the current session ID, returns its
    /// name through sMSG_ID and runs the legacy screen. No reply is read here, and null is returned
    /// on success.
    /// </summary>
    public static Exception Converter_Orcamento_Via_VALNOTRA(Form owner, out String sMSG_ID)
    {
        GlobalUtil.Trabalho.Iniciar(true);

        ConexaoSqlClient sql = null;
        try
        {
            String sTabela_Ref = "CONVERTER_ORCAMENTO";

            sql = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            
            // The key column is sessa_id and the key value is the current session ID as text.
            sMSG_ID = LegacyRunner.Gerar_Interop_Message_Envio(sql,
                                                               sTabela_Ref,
                                                               "sessa_id",
                                                               GlobalUtil.Sessao.Sessao_Atual.ID.ToString());

            String sEXE = LegacyRunner.LegadoEXE();

            StringBuilder sbParam = new StringBuilder();

            sbParam.Append("/CONECTOR " + sTabela_Ref + "|");
            sbParam.Append(GlobalUtil.Logon.SQL_Servidor + "|");
            sbParam.Append(GlobalUtil.Logon.SQL_Banco_Dados + "|");
            sbParam.Append(GlobalUtil.Sessao.Sessao_Atual.ID + "|");
            sbParam.Append(GlobalUtil.Logon.Usuario_Logado.ID + "|");
            // The generated message ID is the last field, with no trailing separator.
            sbParam.Append(sMSG_ID + "");

            RunLegacyModal(owner, sEXE, sbParam.ToString(), int.MaxValue);

            return null;
                        
        }
        catch (Exception)
        {
            throw;
        }
        finally
        {
            if (sql != null && sql.Estado_Conexao == ConnectionState.Open)
                sql.Fechar();
        }
    }


    /// <summary>
    /// Same flow as the new-budget call, but for Sell_Order. After the legacy screen closes, a
    /// non-blank reply is converted from selo_pkey to selo_id through sSelo_ID.
    /// </summary>
    public static Exception Novo_Pedido_Venda_Via_VALNOTRA(Form owner, String sMSG_ID, out String sSelo_ID)
    {
        try
        {
            sSelo_ID = String.Empty;

            String sEXE = LegacyRunner.LegadoEXE();

            StringBuilder sbParam = new StringBuilder();

            // One customization ID gets its own connector name; others use SELO_NEW.
            if (GlobalUtil.Logon.Empresa.ID_Customizacao == "FENVETOR_CAMBUI")
                sbParam.Append("/CONECTOR FENVETOR_SELO_NEW|");
            else
                sbParam.Append("/CONECTOR SELO_NEW|");

            sbParam.Append(GlobalUtil.Logon.SQL_Servidor + "|");
            sbParam.Append(GlobalUtil.Logon.SQL_Banco_Dados + "|");
            sbParam.Append(GlobalUtil.Sessao.Sessao_Atual.ID + "|");
            sbParam.Append(GlobalUtil.Logon.Usuario_Logado.ID + "|");
            sbParam.Append(sMSG_ID + "");

            RunLegacyModal(owner, sEXE, sbParam.ToString(), int.MaxValue);
            
            ConexaoSqlClient sql = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            // Reads the reply stored against the caller's message ID, with quotes doubled inside
            // the literal.
            sSelo_ID = sql.Pegar_Campo("SELECT" +
                                       "    itms_returned_value " +
                                       "FROM" +
                                       "    CALTARIX_Interop_Messages " +
                                       "WHERE" +
                                       "    itms_msg_id = '" + (sMSG_ID ?? "").Replace("'", "''") + "'", null).ToString();

            // A non-blank reply is taken as selo_pkey and mapped to selo_id; a blank reply is
            // returned as is.
            if (!sSelo_ID.IsNullOrWhiteSpace())
            {
                sSelo_ID = sql.Pegar_Campo("SELECT" +
                                           "    selo_id " +
                                           "FROM" +
                                           "    Sell_Order " +
                                           "WHERE" +
                                           "    selo_pkey = '" + sSelo_ID.Replace("'", "''") + "'", null).ToString();
            }
            
            sql.Fechar();

            return null;
        }
        catch (Exception)
        {
            throw;
        }
    }
    
    /// <summary>
    /// Entry by numeric selo_id; the empty pkey makes the shared body look it up.
    /// </summary>
    public static Exception Detalhar_Pedido_Venda_Via_VALNOTRA(Form owner, Int32 iSelo_ID, Boolean bPermitir_Editar, out Boolean bAlterado)
    {
        return _Detalhar_Pedido_Venda_Via_VALNOTRA(owner, iSelo_ID, String.Empty, bPermitir_Editar, out bAlterado);
    }
    /// <summary>
    /// Entry by selo_pkey; Int32.MinValue marks the ID as not supplied.
    /// </summary>
    public static Exception Detalhar_Pedido_Venda_Via_VALNOTRA(Form owner, String sSelo_Pkey, Boolean bPermitir_Editar, out Boolean bAlterado)
    {
        return _Detalhar_Pedido_Venda_Via_VALNOTRA(owner, Int32.MinValue, sSelo_Pkey, bPermitir_Editar, out bAlterado);
    }
    /// <summary>
    /// Sales-order version of the detail flow. It resolves selo_pkey, records the outgoing message,
    /// runs the screen with the edit flag and sets bAlterado only for an ALTERADO_SIM reply value.
    /// </summary>
    private static Exception _Detalhar_Pedido_Venda_Via_VALNOTRA(Form owner, Int32 iSelo_ID, String sSelo_Pkey, Boolean bPermitir_Editar, out Boolean bAlterado)
    {
        bAlterado = false;

        // Starts the busy state only if it is not already active, whereas the budget detail call
        // always calls Iniciar.
        if (!GlobalUtil.Trabalho.Trabalhando)
            GlobalUtil.Trabalho.Iniciar(true);

        ConexaoSqlClient sql = null;

        try
        {
            String sTabela_Ref = "SELO_DETALHES";

            if (GlobalUtil.Logon.Empresa.ID_Customizacao == "FENVETOR_CAMBUI")
                sTabela_Ref = "FENVETOR_SELO_DETALHES";

            sql = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

            // A supplied pkey takes priority; the ID is used only when the pkey is blank.
            if (iSelo_ID != Int32.MinValue && sSelo_Pkey.IsNullOrWhiteSpace())
            {
                sSelo_Pkey = sql.Pegar_Campo(String.Format("SELECT selo_pkey FROM Sell_Order WHERE selo_id = {0}",
                                                     iSelo_ID), null).ToString();
            }

            String sRetorno_Nome = LegacyRunner.Gerar_Interop_Message_Envio(sql,
                                                               sTabela_Ref,
                                                               "selo_pkey",
                                                               sSelo_Pkey);

            String sEXE = LegacyRunner.LegadoEXE();

            StringBuilder sbParam = new StringBuilder();

            sbParam.Append("/CONECTOR " + sTabela_Ref + "|");
            sbParam.Append(GlobalUtil.Logon.SQL_Servidor + "|");
            sbParam.Append(GlobalUtil.Logon.SQL_Banco_Dados + "|");
            sbParam.Append(GlobalUtil.Sessao.Sessao_Atual.ID + "|");
            sbParam.Append(GlobalUtil.Logon.Usuario_Logado.ID + "|");
            // A trailing separator here is followed by the edit flag, 1 or 0.
            sbParam.Append(sRetorno_Nome + "|");

            if (bPermitir_Editar)
                sbParam.Append("1");
            else
                sbParam.Append("0");
            
            RunLegacyModal(owner, sEXE, sbParam.ToString(), int.MaxValue);

            BriveVan.Objetos.Interop.clsInterop_Mensagem objInterMsg;
            Exception ex = LegacyRunner.Pegar_Retorno_Interop_Message(sql, sRetorno_Nome, out objInterMsg);

            // bAlterado is read from the reply message whatever exception the reader returned.
            bAlterado = objInterMsg.Retorno_Valor == "ALTERADO_SIM";

            return ex;
        }
        catch (Exception)
        {
            throw;
        }
        finally
        {
            if (sql != null && sql.Estado_Conexao == ConnectionState.Open)
                sql.Fechar();
        }
    }
    
    /// <summary>
    /// Opens the detail screen for a Fiscal_Document_Out record by numeric ID. The edit flag is
    /// passed, but no reply is read and null is returned on success.
    /// </summary>
    public static Exception Detalhar_Nota_Propria_Via_VALNOTRA(Form owner, Int32 iFiou_ID, Boolean bPermitir_Editar)
    {
        return _Detalhar_Nota_Propria_Via_VALNOTRA(owner, iFiou_ID, String.Empty, bPermitir_Editar);
    }
    /// <summary>
    /// Entry by fiou_pkey, with Int32.MinValue as the missing-ID marker.
    /// </summary>
    public static Exception Detalhar_Nota_Propria_Via_VALNOTRA(Form owner, String sFiou_Pkey, Boolean bPermitir_Editar)
    {
        return _Detalhar_Nota_Propria_Via_VALNOTRA(owner, Int32.MinValue, sFiou_Pkey, bPermitir_Editar);
    }
    private static Exception _Detalhar_Nota_Propria_Via_VALNOTRA(Form owner, Int32 iFiou_ID, String sFiou_Pkey, Boolean bPermitir_Editar)
    {
        GlobalUtil.Trabalho.Iniciar(true);

        ConexaoSqlClient sql = null;

        try
        {            
            String sTabela_Ref = "DETALHAR_NF";

            sql = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

            // The pkey is looked up only when an ID was given and no pkey was supplied.
            if (iFiou_ID != Int32.MinValue && sFiou_Pkey.IsNullOrWhiteSpace())
            {
                sFiou_Pkey = sql.Pegar_Campo(String.Format("SELECT fiou_pkey FROM Fiscal_Document_Out WHERE fiou_id = {0}",
                                                     iFiou_ID), null).ToString();
            }

            String sRetorno_Nome = LegacyRunner.Gerar_Interop_Message_Envio(sql,
                                                               sTabela_Ref,
                                                               "fiou_pkey",
                                                               sFiou_Pkey);

            String sEXE = LegacyRunner.LegadoEXE();

            StringBuilder sbParam = new StringBuilder();

            sbParam.Append("/CONECTOR " + sTabela_Ref + "|");
            sbParam.Append(GlobalUtil.Logon.SQL_Servidor + "|");
            sbParam.Append(GlobalUtil.Logon.SQL_Banco_Dados + "|");
            sbParam.Append(GlobalUtil.Sessao.Sessao_Atual.ID + "|");
            sbParam.Append(GlobalUtil.Logon.Usuario_Logado.ID + "|");
            // The message name is followed by a separator and the 1/0 edit flag.
            sbParam.Append(sRetorno_Nome + "|");

            if (bPermitir_Editar)
                sbParam.Append("1");
            else
                sbParam.Append("0");

            RunLegacyModal(owner, sEXE, sbParam.ToString(), int.MaxValue);

            return null;
        }
        catch (Exception)
        {
            throw;
        }
        finally
        {
            if (sql != null && sql.Estado_Conexao == ConnectionState.Open)
                sql.Fechar();
        }
    }

    /// <summary>
    /// Sends a list of sales order keys for invoicing in one message and waits for the legacy
    /// program. When the reply name is OK, sFiou_ID gets the reply value. Any other name becomes an
    /// Exception carrying the reply value, which replaces whatever the reader returned.
    /// </summary>
    public static Exception Faturar_Pedido_Venda(Form owner, List<String> chaves, out String sFiou_ID)
    {
        ConexaoSqlClient sql = null;
        try
        {
            sql = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            String sTabela_Ref = "FATURAR_PEDIDO";
            // Keys go as one comma-separated value, e.g. ["10","11"] becomes 10,11. An empty list
            // gives an empty string, and a null list makes String.Join throw.
            String sChaves = String.Join(",", chaves);

            String sRetorno_Nome = LegacyRunner.Gerar_Interop_Message_Envio(sql,
                sTabela_Ref,
                "selo_id",
                sChaves);

            String sEXE = LegacyRunner.LegadoEXE();

            StringBuilder sbParam = new StringBuilder();

            sbParam.Append("/CONECTOR " + sTabela_Ref + "|");
            sbParam.Append(GlobalUtil.Logon.SQL_Servidor + "|");
            sbParam.Append(GlobalUtil.Logon.SQL_Banco_Dados + "|");
            sbParam.Append(GlobalUtil.Sessao.Sessao_Atual.ID + "|");
            sbParam.Append(GlobalUtil.Logon.Usuario_Logado.ID + "|");
            sbParam.Append(sRetorno_Nome + "");

            // The 60000 ms limit applies only if the child shows no main window; once a window is
            // found, RunLegacyModal waits until the process exits.
            RunLegacyModal(owner, sEXE, sbParam.ToString(), 60000);

            clsInterop_Mensagem objInterop;
            Exception ex = LegacyRunner.Pegar_Retorno_Interop_Message(sql, sRetorno_Nome, out objInterop);

            // On OK the reply value is returned as the fiscal document ID; otherwise it is used as
            // the error message and sFiou_ID is empty.
            if (objInterop.Retorno_Nome == "OK")
                sFiou_ID = objInterop.Retorno_Valor;
            else
            {
                sFiou_ID = String.Empty;
                ex = new Exception(objInterop.Retorno_Valor);
            }

            return ex;
        }
        catch (Exception)
        {
            throw;
        }
        finally
        {
            if (sql != null && sql.Estado_Conexao == ConnectionState.Open)
                sql.Fechar();
        }
    }


    /// <summary>
    /// Same invoicing flow as for sales orders, but the comma-joined keys are sent under solbp_id
    /// with the FATURAR_SOLICITACAO connector.
    /// </summary>
    public static Exception Faturar_Solicitacao(Form owner, List<String> chaves, out String sFiou_ID)
    {
        ConexaoSqlClient sql = null;
        try
        {
            sql = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            String sTabela_Ref = "FATURAR_SOLICITACAO";
            // Example: ["3","8"] is sent as 3,8; an empty list sends an empty value.
            String sChaves = String.Join(",", chaves);

            String sRetorno_Nome = LegacyRunner.Gerar_Interop_Message_Envio(sql,
                sTabela_Ref,
                "solbp_id",
                sChaves);

            String sEXE = LegacyRunner.LegadoEXE();

            StringBuilder sbParam = new StringBuilder();

            sbParam.Append("/CONECTOR " + sTabela_Ref + "|");
            sbParam.Append(GlobalUtil.Logon.SQL_Servidor + "|");
            sbParam.Append(GlobalUtil.Logon.SQL_Banco_Dados + "|");
            sbParam.Append(GlobalUtil.Sessao.Sessao_Atual.ID + "|");
            sbParam.Append(GlobalUtil.Logon.Usuario_Logado.ID + "|");
            sbParam.Append(sRetorno_Nome + "");

            RunLegacyModal(owner, sEXE, sbParam.ToString(), 60000);

            clsInterop_Mensagem objInterop;
            Exception ex = LegacyRunner.Pegar_Retorno_Interop_Message(sql, sRetorno_Nome, out objInterop);

            // An OK reply name yields the document ID in the reply value; any other name turns the
            // reply value into the returned Exception.
            if (objInterop.Retorno_Nome == "OK")
                sFiou_ID = objInterop.Retorno_Valor;
            else
            {
                sFiou_ID = String.Empty;
                ex = new Exception(objInterop.Retorno_Valor);
            }

            return ex;
        }
        catch (Exception)
        {
            throw;
        }
        finally
        {
            if (sql != null && sql.Estado_Conexao == ConnectionState.Open)
                sql.Fechar();
        }
    }


    /// <summary>
    /// Sends a print request for one fiscal document pkey and returns an Exception when the reply
    /// is not OK. There is no catch block: exceptions propagate directly, and finally still closes
    /// the connection.
    /// </summary>
    public static Exception Imprimir_NF(Form owner, String sFiou_Pkey)
    {
        ConexaoSqlClient sql = null;
        try
        {

            sql = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            String sTabela_Ref = "PRINT_NF";


            String sRetorno_Nome = LegacyRunner.Gerar_Interop_Message_Envio(sql,
                sTabela_Ref,
                "fiou_pkey",
                sFiou_Pkey);

            String sEXE = LegacyRunner.LegadoEXE();

            StringBuilder sbParam = new StringBuilder();

            sbParam.Append("/CONECTOR " + sTabela_Ref + "|");
            sbParam.Append(GlobalUtil.Logon.SQL_Servidor + "|");
            sbParam.Append(GlobalUtil.Logon.SQL_Banco_Dados + "|");
            sbParam.Append(GlobalUtil.Sessao.Sessao_Atual.ID + "|");
            sbParam.Append(GlobalUtil.Logon.Usuario_Logado.ID + "|");
            sbParam.Append(sRetorno_Nome + "");

            // Bounded by 60 seconds only when the child never shows a main window.
            RunLegacyModal(owner, sEXE, sbParam.ToString(), 60000);

            clsInterop_Mensagem objInterop;
            Exception ex = LegacyRunner.Pegar_Retorno_Interop_Message(sql, sRetorno_Nome, out objInterop);

            // A non-OK reply is wrapped only when the reader reported no error and returned a
            // message, so a reader exception takes precedence and a null message does not throw
            // here.
            if (ex == null && objInterop != null && objInterop.Retorno_Nome != "OK")
            {
                ex = new Exception(objInterop.Retorno_Valor);
            }

            return ex;
        }
        finally
        {
            if (sql != null && sql.Estado_Conexao == ConnectionState.Open)
                sql.Fechar();
        }
    }


    /// <summary>
    /// Requests cancellation of a fiscal document by numeric ID. bCancelou becomes true only for an
    /// OK reply, and any other reply becomes an Exception with the reply value.
    /// </summary>
    public static Exception Cancelar_Document_Fiscal(Form owner, Int32 iFiou_ID, out Boolean bCancelou)
    {
        ConexaoSqlClient sql = null;
        try
        {
            sql = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            // Default result, kept unless the reply name is OK.
            bCancelou = false;

            String sTabela_Ref = "CANCELAR_DOCUMENTO_FISCAL";

            // The numeric ID itself is the key, under fiou_id, rather than a pkey.
            String sRetorno_Nome = LegacyRunner.Gerar_Interop_Message_Envio(sql,
                                                               sTabela_Ref,
                                                               "fiou_id",
                                                               iFiou_ID.ToString());

            String sEXE = LegacyRunner.LegadoEXE();

            StringBuilder sbParam = new StringBuilder();

            sbParam.Append("/CONECTOR " + sTabela_Ref + "|");
            sbParam.Append(GlobalUtil.Logon.SQL_Servidor + "|");
            sbParam.Append(GlobalUtil.Logon.SQL_Banco_Dados + "|");
            sbParam.Append(GlobalUtil.Sessao.Sessao_Atual.ID + "|");
            sbParam.Append(GlobalUtil.Logon.Usuario_Logado.ID + "|");
            sbParam.Append(sRetorno_Nome + "");

            RunLegacyModal(owner, sEXE, sbParam.ToString(), 60000);

            clsInterop_Mensagem objInterop;
            Exception ex = LegacyRunner.Pegar_Retorno_Interop_Message(sql, sRetorno_Nome, out objInterop);
            
            // The reply reader's own exception is kept on OK and replaced on any other reply name.
            if (objInterop.Retorno_Nome == "OK")
                bCancelou = true;
            else
                ex = new Exception(objInterop.Retorno_Valor);

            return ex;
        }
        catch (Exception)
        {
            throw;
        }
        finally
        {
            if (sql != null && sql.Estado_Conexao == ConnectionState.Open)
                sql.Fechar();
        }
    }


    /// <summary>
    /// Records an outgoing NOVO_FIIN message with an empty key column and value, then opens the
    /// legacy screen for a new incoming fiscal document; nothing is read back.
    /// </summary>
    public static Exception Nova_Nota_Fiscal_Terceiro_VALNOTRA(Form owner)
    {
        GlobalUtil.Trabalho.Iniciar(true);

        ConexaoSqlClient sql = null;
        try
        {
            String sTabela_Ref = "NOVO_FIIN";

            sql = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

            // Empty key column and value: the message carries only the connector name.
            String sRetorno_Nome = LegacyRunner.Gerar_Interop_Message_Envio(sql,
                                                               sTabela_Ref,
                                                               String.Empty,
                                                               String.Empty);

            String sEXE = LegacyRunner.LegadoEXE();

            StringBuilder sbParam = new StringBuilder();

            sbParam.Append("/CONECTOR " + sTabela_Ref + "|");
            sbParam.Append(GlobalUtil.Logon.SQL_Servidor + "|");
            sbParam.Append(GlobalUtil.Logon.SQL_Banco_Dados + "|");
            sbParam.Append(GlobalUtil.Sessao.Sessao_Atual.ID + "|");
            sbParam.Append(GlobalUtil.Logon.Usuario_Logado.ID + "|");
            sbParam.Append(sRetorno_Nome + "");

            RunLegacyModal(owner, sEXE, sbParam.ToString(), int.MaxValue);

            return null;

        }
        catch (Exception)
        {
            throw;
        }
        finally
        {
            if (sql != null && sql.Estado_Conexao == ConnectionState.Open)
                sql.Fechar();
        }
    }


    /// <summary>
    /// Opens the detail screen for a Fiscal_Document_In record. No edit flag is sent and no reply
    /// is read.
    /// </summary>
    public static Exception Detalhar_Nota_Fiscal_Terceiro_VALNOTRA(Form owner, Int32 iFiin_ID)
    {
        GlobalUtil.Trabalho.Iniciar(true);

        ConexaoSqlClient sql = null;
        try
        {
            String sTabela_Ref = "DETALHAR_FIIN";

            sql = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

            // There is no pkey entry point for this record type, so the pkey is always looked up
            // from the ID.
            String sFiin_Pkey = sql.Pegar_Campo(String.Format("SELECT fiin_pkey FROM Fiscal_Document_In WHERE fiin_id = {0}",
                                                     iFiin_ID), null).ToString();

            String sRetorno_Nome = LegacyRunner.Gerar_Interop_Message_Envio(sql,
                                                               sTabela_Ref,
                                                               "fiin_pkey",
                                                               sFiin_Pkey);

            String sEXE = LegacyRunner.LegadoEXE();

            StringBuilder sbParam = new StringBuilder();

            sbParam.Append("/CONECTOR " + sTabela_Ref + "|");
            sbParam.Append(GlobalUtil.Logon.SQL_Servidor + "|");
            sbParam.Append(GlobalUtil.Logon.SQL_Banco_Dados + "|");
            sbParam.Append(GlobalUtil.Sessao.Sessao_Atual.ID + "|");
            sbParam.Append(GlobalUtil.Logon.Usuario_Logado.ID + "|");
            sbParam.Append(sRetorno_Nome + "");
            
            RunLegacyModal(owner, sEXE, sbParam.ToString(), int.MaxValue);
            
            return null;

        }
        catch (Exception)
        {
            throw;
        }
        finally
        {
            if (sql != null && sql.Estado_Conexao == ConnectionState.Open)
                sql.Fechar();
        }
    }


    /// <summary>
    /// Requests deletion of a Fiscal_Document_In record. Only a reply named ERRO becomes an
    /// Exception; other names, OK included, return whatever the reply reader reported.
    /// </summary>
    public static Exception Excluir_Nota_Fiscal_Terceiro_VALNOTRA(Form owner, Int32 iFiin_ID)
    {
        GlobalUtil.Trabalho.Iniciar(true);

        ConexaoSqlClient sql = null;
        try
        {
            String sTabela_Ref = "EXCLUIR_FIIN";
            sql = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

            // The pkey is always resolved from the numeric ID before the message is recorded.
            String sFiin_Pkey = sql.Pegar_Campo(String.Format("SELECT fiin_pkey FROM Fiscal_Document_In WHERE fiin_id = {0}",
                                                     iFiin_ID), null).ToString();

            String sRetorno_Nome = LegacyRunner.Gerar_Interop_Message_Envio(sql,
                                                               sTabela_Ref,
                                                               "fiin_pkey",
                                                               sFiin_Pkey);

            String sEXE = LegacyRunner.LegadoEXE();

            StringBuilder sbParam = new StringBuilder();

            sbParam.Append("/CONECTOR " + sTabela_Ref + "|");
            sbParam.Append(GlobalUtil.Logon.SQL_Servidor + "|");
            sbParam.Append(GlobalUtil.Logon.SQL_Banco_Dados + "|");
            sbParam.Append(GlobalUtil.Sessao.Sessao_Atual.ID + "|");
            sbParam.Append(GlobalUtil.Logon.Usuario_Logado.ID + "|");
            sbParam.Append(sRetorno_Nome + "");

            RunLegacyModal(owner, sEXE, sbParam.ToString(), int.MaxValue);
            
            BriveVan.Objetos.Interop.clsInterop_Mensagem objInterMsg;
            Exception exMsg = LegacyRunner.Pegar_Retorno_Interop_Message(sql, sRetorno_Nome, out objInterMsg);
            
            // Only this exact reply name is treated as a failure, and its reply value becomes the
            // message.
            if (objInterMsg.Retorno_Nome == "ERRO")
            {
                exMsg = new Exception(objInterMsg.Retorno_Valor);
            }
            

            return exMsg;

        }
        catch (Exception)
        {
            throw;
        }
        finally
        {
            if (sql != null && sql.Estado_Conexao == ConnectionState.Open)
                sql.Fechar();
        }
    }

    /// <summary>
    /// In a 64-bit process (IntPtr.Size is 8) this calls the SetWindowLongPtr export. In a 32-bit
    /// process it calls SetWindowLong and narrows the value with ToInt32, which cannot lose bits
    /// because pointers are 32-bit there.
    /// </summary>
    private static IntPtr SetWindowLongPtr(IntPtr hWnd, int nIndex, IntPtr dwNewLong)
    {
        if (IntPtr.Size == 8)
            return SetWindowLongPtr64(hWnd, nIndex, dwNewLong);
        else
            return new IntPtr(SetWindowLong32(hWnd, nIndex, dwNewLong.ToInt32()));
    }

    /// <summary>
    /// Starts the legacy program and disables owner while the program's window is up. The wait
    /// blocks the UI thread without pumping messages, so owner does not repaint until the child
    /// exits. After timeoutMs a TimeoutException is thrown and the process is not terminated.
    /// </summary>
    public static void RunLegacyUi(Form owner, String exePath, String rawParam, Int32 timeoutMs = 60000)
    {
        GlobalUtil.Trabalho.Descansar();
        // The whole pipe-separated parameter string goes through LegacyRunner.Quote and becomes
        // the argument text.
        String arg = LegacyRunner.Quote(rawParam);

        // The working directory is the executable's own folder, so relative paths in the child
        // resolve there.
        var psi = new ProcessStartInfo
        {
            FileName = exePath,
            Arguments = arg,
            UseShellExecute = true,
            WorkingDirectory = System.IO.Path.GetDirectoryName(exePath)
        };

        using (var p = new Process { StartInfo = psi })
        {
            if (!p.Start()) throw new InvalidOperationException("Falha ao iniciar o processo legado.");

            // WaitForInputIdle throws for a process without a message loop; the error is ignored
            // and the window poll below does the waiting instead.
            try { p.WaitForInputIdle(10000); } catch { /* alguns apps não respondem isso, ok */ }

            // Tenta pegar a janela alguns ciclos (alguns WPF iniciam em etapas)
            IntPtr legacy = IntPtr.Zero;
            // Up to 50 tries, 200 ms apart, about 10 seconds. Refresh clears cached process data
            // so MainWindowHandle is read again each time.
            for (int i = 0; i < 50; i++)
            {
                p.Refresh();
                legacy = p.MainWindowHandle;
                if (legacy != IntPtr.Zero) break;
                Thread.Sleep(200);
            }

            if (legacy != IntPtr.Zero)
            {
                // The finally block re-enables and activates owner even when the wait times out.
                EnableWindow(owner.Handle, false);

                try
                {
                    // traz a janela do legado à frente:
                    ShowWindow(legacy, SW_RESTORE);
                    // Making the window topmost and then immediately not topmost lifts it above
                    // other windows without leaving it pinned on top.
                    SetWindowPos(legacy, HWND_TOPMOST, 0, 0, 0, 0, SWP_NOMOVE | SWP_NOSIZE | SWP_SHOWWINDOW);
                    SetForegroundWindow(legacy);
                    SetWindowPos(legacy, HWND_NOTOPMOST, 0, 0, 0, 0, SWP_NOMOVE | SWP_NOSIZE | SWP_SHOWWINDOW);

                    // espera terminar
                    if (!p.WaitForExit(timeoutMs))
                        throw new TimeoutException("Tempo excedido aguardando o fechamento do processo legado.");
                }
                finally
                {
                    EnableWindow(owner.Handle, true);
                    owner.Activate();
                }
            }
            else
            {
                // Plano B: se não conseguiu pegar MainWindowHandle, só espera o processo terminar.
                if (!p.WaitForExit(timeoutMs))
                    throw new TimeoutException("Tempo excedido aguardando o fechamento do processo legado.");
            }
        }
    }
    /// <summary>
    /// Same launch, using the executable from LegacyRunner.LegadoEXE.
    /// </summary>
    public static void RunLegacyUi(Form owner, String rawParam, Int32 timeoutMs = 60000)
    {
        RunLegacyUi(owner, LegacyRunner.LegadoEXE(), rawParam, timeoutMs);
    }

    /// <summary>
    /// Modal launch that blocks the MDI UI and waits for a main window while pumping messages. Once
    /// found, it makes the legacy window owned by owner and loops every 200 ms. The loop enforces
    /// timeoutMs and restores the MDI UI and owner in its finally.
    /// </summary>
    public static void RunLegacyModal_OLD(Form owner, String exePath, String rawParam, Int32 timeoutMs = 60000)
    {
        GlobalUtil.Trabalho.Descansar();
        BriveVan.Util.FormularioMDI.Bloquear_UI_Chamada_LegacyuiRunner(true);
        
        if (owner == null) throw new ArgumentNullException("owner");

        String arg = LegacyRunner.Quote(rawParam);

        var psi = new ProcessStartInfo
        {
            FileName = exePath,
            Arguments = arg,
            UseShellExecute = true,
            WorkingDirectory = Path.GetDirectoryName(exePath)
        };

        using (var p = new Process { StartInfo = psi })
        {
            // The Exited event is not raised; the end of the process is detected by polling below.
            p.EnableRaisingEvents = false; 
            if (!p.Start()) throw new InvalidOperationException("Falha ao iniciar o processo legado.");

            try { p.WaitForInputIdle(10000); } catch { }

            // --- espera a janela do legado aparecer (até ~10s) ---
            IntPtr legacy = IntPtr.Zero;
            for (int i = 0; i < 50; i++)
            {
                p.Refresh();
                legacy = p.MainWindowHandle;
                if (legacy != IntPtr.Zero) break;
                // Pumping messages during the window search keeps owner responsive to painting for
                // those ten seconds.
                Application.DoEvents();
                Thread.Sleep(200);
            }

            // Without a main window there is nothing to own or raise, so it falls back to a plain
            // blocking wait.
            if (legacy == IntPtr.Zero)
            {
                if (!p.WaitForExit(timeoutMs))
                    throw new TimeoutException("Tempo excedido aguardando o fechamento do processo legado.");
                return;
            }
                        
            EnableWindow(owner.Handle, false);
            // Start of the overall timeout, measured from when the window was found rather than
            // from process start.
            DateTime start = DateTime.Now;
            
            try
            {
                // Setting GWLP_HWNDPARENT makes owner the owner of the legacy window, so the
                // legacy window stays above owner and is hidden when owner is minimized.
                SetWindowLongPtr(legacy, GWLP_HWNDPARENT, owner.Handle);
                ShowWindow(legacy, SW_RESTORE);
                SetWindowPos(legacy, HWND_TOPMOST, 0, 0, 0, 0, SWP_NOMOVE | SWP_NOSIZE | SWP_SHOWWINDOW);
                SetForegroundWindow(legacy);
                SetWindowPos(legacy, HWND_NOTOPMOST, 0, 0, 0, 0, SWP_NOMOVE | SWP_NOSIZE | SWP_SHOWWINDOW);
                                
                
                // Each pass waits up to 200 ms for exit, pumps messages, checks the timeout and
                // re-asserts window ownership.
                while (true)
                {
                    // WaitForExit com timeout pequeno — expira a cada 200ms
                    if (p.WaitForExit(200))
                        return;

                    // deixa o loop do UI processar mensagens
                    Application.DoEvents();

                    
                    // Example: with 60000 ms, the exception comes at the first check after 60
                    // seconds have passed since the window was found.
                    if ((DateTime.Now - start).TotalMilliseconds > timeoutMs)
                        throw new TimeoutException("Tempo excedido aguardando o fechamento do processo legado.");

                    // atualiza e se o processo já sumiu, sai
                    p.Refresh();                       
                    if (p.HasExited) return;

                                     
                    // The main window handle can change while the child runs, so the latest
                    // non-zero one is kept.
                    IntPtr h = p.MainWindowHandle;
                    if (h != IntPtr.Zero) legacy = h;
                    
                    if (legacy != IntPtr.Zero)
                    {
                        try
                        {
                            // Ownership is applied on every pass, so a replacement window is owned
                            // by owner too.
                            SetWindowLongPtr(legacy, GWLP_HWNDPARENT, owner.Handle);

                            // When owner has focus, the legacy window is restored and raised
                            // again, because owner itself is disabled.
                            if (owner.ContainsFocus || owner.Focused || Form.ActiveForm == owner)
                            {
                                ShowWindow(legacy, SW_RESTORE);
                                SetForegroundWindow(legacy);
                            }
                        }
                        catch { }
                    }
                }
            }
            finally
            {
                // Errors while re-enabling owner are swallowed so the MDI block below is still
                // released.
                try
                {
                    EnableWindow(owner.Handle, true);
                    owner.Activate();
                }
                catch { }
                BriveVan.Util.FormularioMDI.Bloquear_UI_Chamada_LegacyuiRunner(false);
            }
        }
    }

    /// <summary>
    /// Brings hWnd to the foreground; a zero handle does nothing. When the foreground window
    /// belongs to another thread, the two threads' input states are attached for the calls and
    /// detached in finally. Windows limits SetForegroundWindow for threads that do not own the
    /// foreground.
    /// </summary>
    private static void ForceForeground(IntPtr hWnd)
    {
        if (hWnd == IntPtr.Zero) return;

        // The process IDs are discarded; only thread IDs are compared.
        uint _;
        var fg = GetForegroundWindow();
        uint fgTid = GetWindowThreadProcessId(fg, out _);
        uint tgtTid = GetWindowThreadProcessId(hWnd, out _);

        // Attaching a thread to itself is not needed, so the same-thread case calls the two
        // functions directly.
        if (fgTid != tgtTid)
        {
            AttachThreadInput(fgTid, tgtTid, true);
            try
            {
                BringWindowToTop(hWnd);
                SetForegroundWindow(hWnd);
            }
            finally { AttachThreadInput(fgTid, tgtTid, false); }
        }
        else
        {
            BringWindowToTop(hWnd);
            SetForegroundWindow(hWnd);
        }
    }

    /// <summary>
    /// Modal launcher used by every document operation above. It blocks the MDI UI, starts the
    /// child and waits about 10 seconds for its main window. It then makes owner the disabled owner
    /// of that window and loops every 200 ms until the process exits. timeoutMs limits only the
    /// wait when no window is found; once a window is found, the loop has no time limit.
    /// </summary>
    public static void RunLegacyModal(Form owner, String exePath, String rawParam, Int32 timeoutMs = 60000)
    {
        BriveVan.Util.FormularioMDI.Bloquear_UI_Chamada_LegacyuiRunner(true);

        // Releases the block it just set and calls Descansar before throwing, so a null owner
        // leaves the MDI UI usable.
        if (owner == null)
        {
            BriveVan.Util.FormularioMDI.Bloquear_UI_Chamada_LegacyuiRunner(false);
            GlobalUtil.Trabalho.Descansar();
            throw new ArgumentNullException("owner");
        }

        String arg = LegacyRunner.Quote(rawParam);

        var psi = new ProcessStartInfo
        {
            FileName = exePath,
            Arguments = arg,
            UseShellExecute = true,
            WorkingDirectory = Path.GetDirectoryName(exePath)
        };

        using (var p = new Process { StartInfo = psi })
        {
            p.EnableRaisingEvents = false;

            // Permite que o processo filho force foco depois
            AllowSetForegroundWindow(ASFW_ANY);

            // Descansar runs before Start, pairing with the Iniciar calls made by the operations
            // above.
            GlobalUtil.Trabalho.Descansar();
            try
            {
                // A failed start releases the MDI block and rethrows the original exception.
                if (!p.Start()) throw new InvalidOperationException("Falha ao iniciar o processo legado.");
            }
            catch
            {
                BriveVan.Util.FormularioMDI.Bloquear_UI_Chamada_LegacyuiRunner(false);
                throw;
            }
            
            try { p.WaitForInputIdle(10000); } catch { }

            // espera janela principal do legado
            IntPtr legacy = IntPtr.Zero;
            // Same 10-second poll as the other launchers, but it stops early if the child has
            // already exited, leaving legacy at zero.
            for (int i = 0; i < 50; i++)
            {
                p.Refresh();
                if (p.HasExited) break;       // se fechou rápido, não tem janela
                legacy = p.MainWindowHandle;
                if (legacy != IntPtr.Zero) break;

                Application.DoEvents();
                Thread.Sleep(200);
            }
                            
            // No window: if the child is still running it is waited on for timeoutMs, e.g.
            // int.MaxValue, effectively until it exits. Both the timeout path and the normal path
            // release the block and call Descansar before leaving.
            if (legacy == IntPtr.Zero)
            {
                if (!p.HasExited && !p.WaitForExit(timeoutMs))
                {
                    BriveVan.Util.FormularioMDI.Bloquear_UI_Chamada_LegacyuiRunner(false);
                    GlobalUtil.Trabalho.Descansar();
                    throw new TimeoutException("Tempo excedido aguardando o fechamento do processo legado.");
                }
                
                BriveVan.Util.FormularioMDI.Bloquear_UI_Chamada_LegacyuiRunner(false);
                GlobalUtil.Trabalho.Descansar();
                return; // app de linha de comando ou janela sem MainWindowHandle
            }

                            
            // owner stays disabled for the whole loop; the finally block re-enables it on every
            // exit from here.
            EnableWindow(owner.Handle, false);
            try
            {
                
                // Makes owner the owner of the legacy window so the legacy window stays above it.
                SetWindowLongPtr(legacy, GWLP_HWNDPARENT, owner.Handle);

                
                // The topmost toggle runs before the focus change, and ForceForeground attaches
                // thread input so the focus change is allowed.
                ShowWindow(legacy, SW_RESTORE);
                SetWindowPos(legacy, HWND_TOPMOST, 0, 0, 0, 0, SWP_NOMOVE | SWP_NOSIZE | SWP_SHOWWINDOW);
                SetWindowPos(legacy, HWND_NOTOPMOST, 0, 0, 0, 0, SWP_NOMOVE | SWP_NOSIZE | SWP_SHOWWINDOW);
                
                ForceForeground(legacy);

                // No time check here: the loop ends only when the process exits or an exception
                // escapes.
                while (true)
                {
                    // 1) Sai se o filho fechar
                    if (p.WaitForExit(200)) return;

                    // 2) Bombeia mensagens da UI local
                    Application.DoEvents();

                    // 3) Verifica se o filho já encerrou
                    p.Refresh();
                    if (p.HasExited) return;
                                                                                                                   
                    // A new non-zero main window handle replaces the old one, so the ownership and
                    // focus steps follow the current window.
                    IntPtr h = p.MainWindowHandle;
                    if (h != IntPtr.Zero) legacy = h;

                    if (legacy != IntPtr.Zero)
                    {
                        try
                        {
                            SetWindowLongPtr(legacy, GWLP_HWNDPARENT, owner.Handle);
                            
                            // When focus lands on the disabled owner, the legacy window is
                            // restored and forced to the front again.
                            if (owner.ContainsFocus || owner.Focused || Form.ActiveForm == owner)
                            {
                                ShowWindow(legacy, SW_RESTORE);
                                ForceForeground(legacy);
                            }
                            
                        }
                        catch { }
                    }
                }
            }                
            finally
            {
                // Errors while re-enabling owner are swallowed so the MDI block is always released
                // and Descansar still runs.
                try
                {
                    EnableWindow(owner.Handle, true);
                    owner.Activate();
                }
                catch { }
                BriveVan.Util.FormularioMDI.Bloquear_UI_Chamada_LegacyuiRunner(false);
                GlobalUtil.Trabalho.Descansar();
            }
        }
    }

    /// <summary>
    /// Same modal launch, using the executable returned by LegacyRunner.LegadoEXE.
    /// </summary>
    public static void RunLegacyModal(Form owner, String rawParam, Int32 timeoutMs = 60000)
    {
        RunLegacyModal(owner, LegacyRunner.LegadoEXE(), rawParam, timeoutMs);
    }
}
