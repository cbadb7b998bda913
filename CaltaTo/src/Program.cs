using System;
using System.Diagnostics;
using System.Reflection;
using BriveVan.Global;

namespace CaltaTo
{

    /// <summary>
    /// Classe que trata os argumentos da linha de comando e inicia o serviço indicado.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Ponto principal do serviço
        /// </summary>
        /// <param name="args">Parâmetros do serviço utilizado pelo Agendador de Tarefas do Windows</param>
        static int Main(string[] args)
        {
            clsServico objServico = null;
            try
            {
                // -> Carregando as chaves dos Componentes e Sistemas
                Exception ex = GlobalUtil.LoadKeys(AppDomain.CurrentDomain.BaseDirectory);
                if (ex != null)
                {
                    Console.WriteLine(ex.Message);
                    return 1;
                }

                // -> Destravando componentes de terceiros
                GlobalUtil.Desbloquear("YOUR_COMPONENT_UNLOCK_KEY");
                Chilkat.Global cGlobal = new Chilkat.Global();
                cGlobal.UnlockBundle(GlobalUtil.ChillKey);

                // -> Propriedades do serviço
                GlobalUtil.Data_Compilacao = new DateTime(2026, 9, 28, 18, 0, 0);
                GlobalUtil.Carregar_Assembly_Info(Assembly.GetEntryAssembly());
                GlobalUtil.Titulo_Sistema = GlobalUtil.Assembly_ProductTitle;
                Console.WriteLine($"{GlobalUtil.Titulo_Sistema} | {GlobalUtil.Compilacao}");
                Console.WriteLine($"{GlobalUtil.Assembly_Copyright}");
                Console.WriteLine();

                // -> Registrar Eventos SOURCE
                Util.LogEventos.Registrar_EventSource();

                // -> Leitura dos Parâmetros
                bool bAcaoExecutada = false;
                objServico = new clsServico(args);
                if (objServico.Sucesso)
                {
                    // -> Verificação do Token para início do serviço
                    if (objServico.Efetuar_Login())
                    {
                        bAcaoExecutada = objServico.Executar_Servico();
                    }
                    else
                    {
                        Util.LogEventos.Registrar_Log(objServico.Erro, objServico.Linha_Comando, EventLogEntryType.Error);
                    }
                }
                else
                {
                    Util.LogEventos.Registrar_Log(objServico.Erro, objServico.Linha_Comando, EventLogEntryType.Error);
                }

                objServico = null;
                return ((bAcaoExecutada == false) ? 1 : 0);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                Util.LogEventos.Registrar_Log(e.ToString(), (objServico != null) ? objServico.Linha_Comando : string.Empty, EventLogEntryType.Error);
                return 1;
            }
        }


    }
}
