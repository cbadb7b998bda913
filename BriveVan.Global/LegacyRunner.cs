using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using CALTARIX;

using BriveVan.Global;
using BriveVan.Objetos.Interop;

/// <summary>
/// What the programs and the business rules need to talk to the legacy program (VALNOTRA): where its executable is, how
/// the command line is quoted, and the request/reply rows in CALTARIX_Interop_Messages through which the two exchange a
/// key. A request goes out under a message id that is also passed on the command line
/// ("/CONECTOR connector|server|database|session|user|message id[|...]"); the legacy program writes its reply (returned
/// name and value) under the same id. LegacyUiRunner (part 035) runs the screens that need a window; the batch calls
/// below run the program without one and wait up to a minute, as LegacyUiRunner does for invoicing and printing.
/// </summary>
public static class LegacyRunner
{
    private const int cntEspera_Lote = 60000;

    /// <summary>
    /// The legacy program is installed beside this one.
    /// </summary>
    public static String LegadoEXE()
    {
        return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VALNOTRA.exe");
    }

    /// <summary>
    /// The whole parameter goes as one argument: in double quotes, inner quotes escaped.
    /// </summary>
    public static String Quote(String sParametro)
    {
        return "\"" + (sParametro ?? String.Empty).Replace("\"", "\\\"") + "\"";
    }

    /// <summary>
    /// Writes the request (subject = connector, sent name and value = the key field and its value) and returns the
    /// message id under which the reply is read back.
    /// </summary>
    public static String Gerar_Interop_Message_Envio(ConexaoSqlClient objConexao, String sAssunto, String sEnvio_Nome, String sEnvio_Valor)
    {
        return Gerar_Interop_Message_Envio(objConexao, Guid.NewGuid().ToString(), sAssunto, sEnvio_Nome, sEnvio_Valor);
    }

    private static String Gerar_Interop_Message_Envio(ConexaoSqlClient objConexao, String sID_Mensagem, String sAssunto, String sEnvio_Nome, String sEnvio_Valor)
    {
        clsInterop_Mensagem objMensagem = new clsInterop_Mensagem(GlobalUtil.Sessao.Sessao_Atual, objConexao)
        {
            ID_Mensagem = sID_Mensagem,
            Assunto = sAssunto,
            Envio_Nome = sEnvio_Nome,
            Envio_Valor = sEnvio_Valor,
            Tipo_Mensagem = clsInterop_Mensagem.eInterop_Mensagem_Tipo.Requisicao,
            Nome_Modulo_Interop = GlobalUtil.Titulo_Sistema,
            Usuario_Requisitante = GlobalUtil.Logon.Usuario_Logado,
            Filial = GlobalUtil.Logon.Filial_Atual
        };

        objMensagem.Salvar();

        return objMensagem.ID_Mensagem;
    }

    /// <summary>
    /// Reads the reply written under the message id. The message is always handed back (empty when there is no
    /// reply); the exception says that no reply came.
    /// </summary>
    public static Exception Pegar_Retorno_Interop_Message(ConexaoSqlClient objConexao, String sID_Mensagem, out clsInterop_Mensagem objMensagem)
    {
        objMensagem = new clsInterop_Mensagem(GlobalUtil.Sessao.Sessao_Atual, objConexao);

        try
        {
            if (!objMensagem.Carregar_Por_Mensagem(sID_Mensagem, clsInterop_Mensagem.eInterop_Mensagem_Tipo.Resposta))
                return new Exception("O sistema legado não devolveu resposta para a mensagem " + sID_Mensagem + ".");

            return null;
        }
        catch (Exception ex)
        {
            return ex;
        }
    }

    /// <summary>
    /// Prints the invoice (connector PRINT_NF, as LegacyUiRunner.Imprimir_NF). Null when the legacy program answered OK.
    /// </summary>
    public static Exception Imprimir_NF_Via_VALNOTRA(String sFiou_Pkey)
    {
        Exception ex = Executar_Lote(Guid.NewGuid().ToString(), "PRINT_NF", "fiou_pkey", sFiou_Pkey, String.Empty, out clsInterop_Mensagem objMensagem);

        if (ex == null && objMensagem.Retorno_Nome != "OK")
            ex = new Exception(objMensagem.Retorno_Valor);

        return ex;
    }

    /// <summary>
    /// Invoices the order of an agenda (connector FATURAR_PEDIDO with the agenda id). The caller chose the message id
    /// and reads every reply under it itself; only a failure to run or to answer comes back here.
    /// </summary>
    public static Exception Faturar_Pedido_Via_VALNOTRA(String sMSG_ID, String sAuge_ID)
    {
        return Executar_Lote(sMSG_ID, "FATURAR_PEDIDO", "auge_id", sAuge_ID, String.Empty, out clsInterop_Mensagem objMensagem);
    }

    /// <summary>
    /// Generates the payment slip of a receivable (connector GERAR_BOLETO); the bank and the account go after the
    /// message id. The reply (OK / ERRO and its text) is handed back to the caller.
    /// </summary>
    public static Exception Gerar_Boleto_Via_VALNOTRA(String sTore_Pkey, String sBanco, String sBacc_Pkey, out clsInterop_Mensagem objMensagem)
    {
        return Executar_Lote(Guid.NewGuid().ToString(), "GERAR_BOLETO", "tore_pkey", sTore_Pkey, "|" + sBanco + "|" + sBacc_Pkey, out objMensagem);
    }

    private static Exception Executar_Lote(String sID_Mensagem, String sConector, String sEnvio_Nome, String sEnvio_Valor, String sComplemento, out clsInterop_Mensagem objMensagem)
    {
        objMensagem = null;
        ConexaoSqlClient objConexao = null;

        try
        {
            objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

            Gerar_Interop_Message_Envio(objConexao, sID_Mensagem, sConector, sEnvio_Nome, sEnvio_Valor);

            StringBuilder sbParam = new StringBuilder();
            sbParam.Append("/CONECTOR " + sConector + "|");
            sbParam.Append(GlobalUtil.Logon.SQL_Servidor + "|");
            sbParam.Append(GlobalUtil.Logon.SQL_Banco_Dados + "|");
            sbParam.Append(GlobalUtil.Sessao.Sessao_Atual.ID + "|");
            sbParam.Append(GlobalUtil.Logon.Usuario_Logado.ID + "|");
            sbParam.Append(sID_Mensagem + sComplemento);

            using (Process objProcesso = Process.Start(new ProcessStartInfo(LegadoEXE(), Quote(sbParam.ToString())) { UseShellExecute = false }))
            {
                if (!objProcesso.WaitForExit(cntEspera_Lote))
                    return new TimeoutException("O sistema legado não terminou em " + (cntEspera_Lote / 1000) + " segundos (" + sConector + ").");
            }

            return Pegar_Retorno_Interop_Message(objConexao, sID_Mensagem, out objMensagem);
        }
        catch (Exception ex)
        {
            return ex;
        }
        finally
        {
            if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                objConexao.Fechar();
        }
    }
}
