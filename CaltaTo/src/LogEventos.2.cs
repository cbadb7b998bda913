using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;

namespace CaltaTo
{
    static class Util
    {
        public static class LogEventos
        {
            /// <summary>
            /// Source creation and every write use this log name, so the source is registered to
            /// the log being written.
            /// </summary>
            private const string cntLogName = "TelneVia";
            private const int cntMax_Caracteres_Mensagem = 30000; // Max 31839
            public const int cntMax_Itens_Lista = 20;

            public static void Registrar_EventSource()
            {
                // The source is created only when it is absent, since creating a source that
                // already exists throws.
                if (!EventLog.SourceExists(BriveVan.Global.GlobalUtil.Titulo_Sistema))
                {
                    EventLog.CreateEventSource(BriveVan.Global.GlobalUtil.Titulo_Sistema, cntLogName);
                }
            }

            public static void Registrar_Log(string sMensagem, string sLinha_Comando, EventLogEntryType Tipo, int eventID = 0)
            {
                try
                {
                    // A new EventLog is opened for each entry and disposed right after writing.
                    using (EventLog objEventLog = new EventLog(cntLogName))
                    {
                        objEventLog.Source = BriveVan.Global.GlobalUtil.Titulo_Sistema;
                        // Truncation runs before formatting, so the header and command line are
                        // added on top of at most 30000 message characters plus the truncation
                        // note.
                        objEventLog.WriteEntry(_Formatar_Mensagem(_Limitar_Mensagem(sMensagem), sLinha_Comando, Tipo), Tipo, eventID);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Não foi possível registrar o evento no log do Windows: " + ex.Message);

                    try
                    {
                        using (EventLog objEventLog = new EventLog(cntLogName))
                        {
                            objEventLog.Source = BriveVan.Global.GlobalUtil.Titulo_Sistema;
                            // The retry keeps only the first 2000 characters of the original
                            // message, so this entry is much shorter than the failed one.
                            objEventLog.WriteEntry(_Formatar_Mensagem(
                                "Não foi possível registrar o evento original (" + ex.Message + "). Início da mensagem:" + Environment.NewLine + _Cortar(sMensagem, 2000),
                                sLinha_Comando,
                                Tipo), Tipo, eventID);
                        }
                    }
                    catch (Exception ex2)
                    {
                        Console.WriteLine("Nova tentativa de registro também falhou: " + ex2.Message);
                    }
                }

                // The console echo runs whether or not either write succeeded, and prints the full
                // untruncated message.
                Console.WriteLine("EventLogEntryType: " + Tipo.ToString());
                Console.WriteLine("Mensagem: " + sMensagem);
            }

            private static string _Formatar_Mensagem(string sMensagem, string sLinha_Comando, EventLogEntryType Tipo)
            {
                StringBuilder sbRet = new StringBuilder();

                sbRet.AppendLine(BriveVan.Global.GlobalUtil.Titulo_Sistema + " | " + BriveVan.Global.GlobalUtil.Compilacao);
                sbRet.AppendLine(BriveVan.Global.GlobalUtil.Assembly_Copyright);
                sbRet.AppendLine();
                // Only Information entries get the line saying no action is needed.
                if (Tipo == EventLogEntryType.Information) sbRet.AppendLine("Essa mensagem é apenas informativa, nenhuma ação é necessária.");
                sbRet.AppendLine(sMensagem);
                sbRet.AppendLine();
                sbRet.AppendLine("Linha de comando utilizada:");
                sbRet.AppendLine(sLinha_Comando);

                return sbRet.ToString();
            }

            private static string _Limitar_Mensagem(string sMensagem)
            {
                // Null passes through unchanged. A 30500-character message becomes its first 30000
                // characters, a newline and a note saying 500 characters were omitted, with the
                // count formatted with digit grouping.
                if (sMensagem == null || sMensagem.Length <= cntMax_Caracteres_Mensagem) return sMensagem;

                return string.Format("{0}{1}... (mensagem truncada: {2:N0} caracteres omitidos)",
                    sMensagem.Substring(0, cntMax_Caracteres_Mensagem),
                    Environment.NewLine,
                    sMensagem.Length - cntMax_Caracteres_Mensagem);
            }

            private static string _Cortar(string sTexto, int iMaximo)
            {
                // Null or empty text is returned as is; a 2500-character text with a limit of 2000
                // becomes its first 2000 characters plus "...".
                if (string.IsNullOrEmpty(sTexto) || sTexto.Length <= iMaximo) return sTexto;
                return sTexto.Substring(0, iMaximo) + "...";
            }

            /// <summary>
            /// Anexa uma lista de itens a um diagnóstico limitando a cntMax_Itens_Lista linhas.
            /// </summary>
            public static void Anexar_Lista_Limitada(StringBuilder sDestino, IList<string> lstItens)
            {
                // A null or empty list appends nothing, so sDestino is only touched when there are
                // items.
                if (lstItens == null || lstItens.Count == 0) return;

                for (int i = 0; i < lstItens.Count && i < cntMax_Itens_Lista; i++) sDestino.AppendLine(lstItens[i]);

                // With 25 items, 20 lines are appended followed by a line reporting 5 more.
                if (lstItens.Count > cntMax_Itens_Lista) sDestino.AppendLine(string.Format("... e mais {0}", lstItens.Count - cntMax_Itens_Lista));
            }
        }
    }
}
