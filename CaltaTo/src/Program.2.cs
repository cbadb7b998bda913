/*
 * Console entry point that loads keys, unlocks libraries and sets build and title information,
 * then registers the event source and runs clsServico. The title must be set before logging
 * starts, because it is the event source name. Construction and login failures are reported
 * through Sucesso and Erro, and each one is logged and ends Main with exit code 1.
 */
using BriveVan.Global;
using System;
using System.Diagnostics;
using System.Reflection;

namespace CaltaTo
{
    static class Program
    {
        static void Main(string[] args)
        {
            clsServico objServico = null;

            try
            {
                // Any non-null result ends Main here, before anything is logged, and leaves the
                // exit code unchanged.
                if (BriveVan.Global.GlobalUtil.LoadKeys(AppDomain.CurrentDomain.BaseDirectory) != null)
                    return;

                BriveVan.Global.GlobalUtil.Desbloquear("YOUR_UNLOCK_KEY");

                Chilkat.Global objChillKey = new Chilkat.Global();
                bool success = objChillKey.UnlockBundle(BriveVan.Global.GlobalUtil.ChillKey);

                BriveVan.Global.GlobalUtil.Data_Compilacao = new DateTime(2026, 9, 28, 18, 0, 0);
                BriveVan.Global.GlobalUtil.Carregar_Assembly_Info(Assembly.GetEntryAssembly());
                // The title comes from the entry assembly's product title, so it is only available
                // after Carregar_Assembly_Info.
                BriveVan.Global.GlobalUtil.Titulo_Sistema = BriveVan.Global.GlobalUtil.Assembly_ProductTitle;

                Console.WriteLine(BriveVan.Global.GlobalUtil.Titulo_Sistema + " | " + BriveVan.Global.GlobalUtil.Compilacao);
                Console.WriteLine(BriveVan.Global.GlobalUtil.Assembly_Copyright);
                Console.WriteLine();

                Util.LogEventos.Registrar_EventSource();

                objServico = new clsServico(args);

                // The constructor signals bad input through Sucesso and Erro instead of throwing.
                if (!objServico.Sucesso)
                {
                    Util.LogEventos.Registrar_Log(objServico.Erro, objServico.Linha_Comando, EventLogEntryType.Error);
                    Environment.ExitCode = 1;
                    return;
                }

                if (!objServico.Efetuar_Login())
                {
                    Util.LogEventos.Registrar_Log(objServico.Erro, objServico.Linha_Comando, EventLogEntryType.Error);
                    Environment.ExitCode = 1;
                    return;
                }

                objServico.Executar_Servico();


                objServico = null;
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.Message);
                Environment.ExitCode = 1;
                // objServico is still null if the exception came before or during construction, so
                // an empty command line is logged then.
                Util.LogEventos.Registrar_Log(exc.ToString(), objServico == null ? String.Empty : objServico.Linha_Comando, EventLogEntryType.Error);
            }
        }
    }
}
