/*
 * Writes the program's messages to a custom Windows event log under the source held in
 * GlobalUtil.Titulo_Sistema, and echoes each message to the console. Registrar_EventSource binds
 * that source to the log. Registrar_Log trims the message, wraps it with a header and the command
 * line in _Formatar_Mensagem, and on failure retries once with a short note. Anexar_Lista_Limitada
 * lets callers cap the lists they add to their diagnostic text.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using BriveVan.Global;

namespace CaltaTo
{
    static class Util
    {
        public static class LogEventos
        {
            /// <summary>
            /// Used both when the source is created and for every EventLog opened for writing, so
            /// the two always name the same log.
            /// </summary>
            private const string cntLogName = "CALTARIX Sistemas";
            /// <summary>
            /// Messages longer than this are cut before the header and command line are added, so
            /// those parts are never cut.
            /// </summary>
            private const int cntMax_Caracteres_Mensagem = 30000;
            public const int cntMax_Itens_Lista = 20;

            public static void Registrar_EventSource()
            {
                // -> Registrando o Event Source da aplicação
                if (!EventLog.SourceExists(GlobalUtil.Titulo_Sistema))
                {
                    // SourceExists is checked first because CreateEventSource throws when the
                    // source already exists.
                    EventLog.CreateEventSource(GlobalUtil.Titulo_Sistema, cntLogName);
                }
            }

            public static void Registrar_Log(string sMensagem, string sLinha_Comando, EventLogEntryType Tipo, int eventID = 0)
            {
                try
                {
                    using (EventLog objEventLog = new EventLog(cntLogName))
                    {
                        objEventLog.Source = GlobalUtil.Titulo_Sistema;
                        // For example, a 35000-character message keeps its first 30000 characters,
                        // followed by a note that 5,000 were omitted.
                        objEventLog.WriteEntry(_Formatar_Mensagem(_Limitar_Mensagem(sMensagem), sLinha_Comando, Tipo), Tipo, eventID);
                    }
                }
                catch (Exception ex)
                {
                    //-> Esse catch existe apenas por segurança, pois a aplicação
                    //   está rodando ela deve ter permissão de gravar no log, por isso não deve dar erro aqui
                    Console.WriteLine("Não foi possível registrar o evento no log do Windows: " + ex.Message);
                    try
                    {
                        using (EventLog objEventLog = new EventLog(cntLogName))
                        {
                            objEventLog.Source = GlobalUtil.Titulo_Sistema;
                            // The retry keeps at most 2000 characters of the original, plus "...",
                            // along with the first error's message, so it stays small even when
                            // the first write failed because of size.
                            objEventLog.WriteEntry(_Formatar_Mensagem("Não foi possível registrar o evento original (" + ex.Message + "). Início da mensagem:" + Environment.NewLine + _Cortar(sMensagem, 2000), sLinha_Comando, Tipo), Tipo, eventID);
                        }
                    }
                    catch (Exception exFallback)
                    {
                        Console.WriteLine("Nova tentativa de registro também falhou: " + exFallback.Message);
                    }
                }

                // Runs whether or not either write worked, and prints the full untrimmed message.
                Console.WriteLine("EventLogEntryType: " + Tipo.ToString());
                Console.WriteLine("Mensagem: " + sMensagem);
            }

            private static string _Formatar_Mensagem(string sMensagem, string sLinha_Comando, EventLogEntryType Tipo)
            {
                StringBuilder sTexto = new StringBuilder();

                sTexto.AppendLine($"{GlobalUtil.Titulo_Sistema} | {GlobalUtil.Compilacao}");
                sTexto.AppendLine($"{GlobalUtil.Assembly_Copyright}");
                sTexto.AppendLine();

                // Only Information entries get the no-action note. Warnings and errors do not.
                if (Tipo == EventLogEntryType.Information)
                {
                    sTexto.AppendLine($"Essa mensagem é apenas informativa, nenhuma ação é necessária.");
                }

                sTexto.AppendLine($"{sMensagem}");
                sTexto.AppendLine();
                sTexto.AppendLine("Linha de comando utilizada:");
                sTexto.AppendLine($"{sLinha_Comando}");

                return sTexto.ToString();
            }

            private static string _Limitar_Mensagem(string sMensagem)
            {
                // A null message passes through unchanged.
                if (sMensagem == null || sMensagem.Length <= cntMax_Caracteres_Mensagem)
                {
                    return sMensagem;
                }

                return $"{sMensagem.Substring(0, cntMax_Caracteres_Mensagem)}{Environment.NewLine}... (mensagem truncada: {sMensagem.Length - cntMax_Caracteres_Mensagem:N0} caracteres omitidos)";
            }

            private static string _Cortar(string sTexto, int iMaximo)
            {
                if (string.IsNullOrEmpty(sTexto) || sTexto.Length <= iMaximo)
                {
                    return sTexto;
                }

                return $"{sTexto.Substring(0, iMaximo)}...";
            }

            public static void Anexar_Lista_Limitada(StringBuilder sDestino, IList<string> lstItens)
            {
                if (lstItens == null || lstItens.Count == 0)
                {
                    return;
                }

                // Null or empty lists return above without touching the builder. For example, 25
                // items print the first 20 and then "... e mais 5".
                for (int i = 0; i < lstItens.Count && i < cntMax_Itens_Lista; i++)
                {
                    sDestino.AppendLine(lstItens[i]);
                }

                if (lstItens.Count > cntMax_Itens_Lista)
                {
                    sDestino.AppendLine($"... e mais {lstItens.Count - cntMax_Itens_Lista}");
                }
            }
        }
    }
}
