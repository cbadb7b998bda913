/*
 * Runs a console command interpreter. After loading keys and build information, it takes commands
 * from the command line first and then from standard input. It passes each non-blank command to
 * Interpretador.Processar_Comando. The loop ends when the interpreter raises DoExit or input runs
 * out; any open session is refreshed before each command and closed on the way out.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Linq;

using JalvoTra.Objetos;
using BriveVan.Global;
using CALTARIX;
using JalvoTra.Idiomas;

namespace JalvoTra
{
    class Program
    {
        const string cntPrompt = "caltarix-terminal@{0}:> ";
        static bool mySair = false;

        static void Main(String[] args)
        {
            // A non-null result from LoadKeys ends the program before anything else runs.
            if (GlobalUtil.LoadKeys(AppDomain.CurrentDomain.BaseDirectory) != null) return;

            GlobalUtil.Desbloquear("<ENCRYPTED_UNLOCK_KEY>");
            Chilkat.Global myGlobal = new Chilkat.Global();
            bool myDesbloqueado = myGlobal.UnlockBundle(GlobalUtil.ChillKey);
            GlobalUtil.Data_Compilacao = new DateTime(2022, 11, 13, 11, 30, 0);
            GlobalUtil.Carregar_Assembly_Info(Assembly.GetEntryAssembly());
            GlobalUtil.Titulo_Sistema = GlobalUtil.Assembly_ProductTitle;

            Console.Title = GlobalUtil.Assembly_ProductTitle;

            Interpretador myInterpretador = new Interpretador();
            myInterpretador.Exibir_Info_Compilacao(true);
            myInterpretador.DoExit += (s, e) => mySair = true;

            List<string> myCmdLines = new List<string>();

            #region "Entradas do Command Line"

            // All arguments are joined with spaces and split on '|', so each segment becomes one
            // command. For example, the arguments a and b|c give "a b" and "c". Empty segments, as
            // in "a||b", become blank commands that the loop skips.
            if (args.Length > 0)
            {
                String myLinha = String.Empty;
                for (int i = 0; i < args.Length; i++)
                {
                    myLinha = myLinha + " " + args[i];
                }
                myLinha = myLinha.Trim();
                myCmdLines = myLinha.Split('|').ToList();

                for (int i = 0; i < myCmdLines.Count; i++)
                {
                    myCmdLines[i] = myCmdLines[i].Trim();
                    myCmdLines[i] = myCmdLines[i].Replace("\r", "").Replace("\n", "");
                }
            }

            #endregion

            String myLine;

            do
            {
                if (GlobalUtil.Logon.Usuario_Logado != null)
                    Console.Write(String.Format(cntPrompt, GlobalUtil.Logon.Usuario_Logado.Nome_Login.ToLower()));
                else
                    Console.Write(String.Format(cntPrompt, Idioma.NoUser));

                #region "Extrair Comandos"

                if (myCmdLines.Count == 0)
                {
                    myLine = Console.ReadLine();
                    // A null line means input has ended. The blank check below skips it, and the
                    // loop stops after this pass.
                    if (myLine == null) mySair = true;
                }
                else
                {
                    // Queued commands are taken in order and echoed after the prompt, as if they
                    // had been typed.
                    myLine = myCmdLines[0];
                    myCmdLines.RemoveAt(0);
                    Console.WriteLine(myLine);
                }

                #endregion

                if (!String.IsNullOrWhiteSpace(myLine))
                {
                    // Before each command, the session is refreshed on a connection that is opened
                    // for that call and closed right after.
                    if (GlobalUtil.Sessao.Sessao_Atual != null)
                    {
                        ConexaoSqlClient myCon = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
                        GlobalUtil.Sessao.Sessao_Atual.Atualizar_Sessao();
                        myCon.Fechar();
                    }

                    myInterpretador.Processar_Comando(myLine);
                }

            } while (!mySair);

            if (GlobalUtil.Sessao.Sessao_Atual != null)
            {
                ConexaoSqlClient myCon = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
                GlobalUtil.Sessao.Encerrar_Sessao(myCon);
                myCon.Fechar();
            }
        }
    }
}
