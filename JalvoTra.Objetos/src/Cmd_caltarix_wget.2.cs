/*
 * Downloads one file from a link into a local directory for the caltarix-wget command.
 * Processar_Comando checks the directory and the optional -s, -c and -nop flags, then derives the
 * file name from the link's last path segment. It asks before overwriting an existing file unless
 * -s was given. It then starts a background download with Chilkat.Http and polls the task.
 * Ajustar_Indicadores_Download redraws a single status line with carriage returns. It uses
 * myPercentualAnterior, which is shared with the polling loop, so the line is rewritten only when
 * the percentage changes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Chilkat;

namespace JalvoTra.Objetos {
    public class Cmd_caltarix_wget : Cmd_Base {
        /// <summary>
        /// Comando <span class="caltarix_co">caltarix-wget</span>
        /// </summary>
        private string cntComando = "caltarix-wget";
        private bool mySobrescrever = false;
        private bool myCriar_Destino = false;
        private bool myNoProgressInfo = false;
        /// <summary>
        /// Last percentage written to the status line. It starts at -1, so the first real value,
        /// even 0, is always printed.
        /// </summary>
        private int myPercentualAnterior = -1;

        public void Processar_Comando(List<string> argumentos) {
            try {
                if (argumentos.Count < 2) {
                    Util.Exibir_Erro(Idiomas.Idioma.SintaxeError);
                    Exibir_Help(cntComando);
                    return;
                }

                // The link and the directory are always the first two arguments. Flags are only
                // searched for, not removed, so they must come after these two.
                string sLink = argumentos[0];
                string sDiretorio = argumentos[1];

                if (!sDiretorio.EndsWith(@"\"))
                    sDiretorio += @"\";

                // Each flag is an exact match anywhere in the list, and once set it stays set.
                foreach (string arg in argumentos) {
                    if (arg == "-s")
                        mySobrescrever = true;
                    else if (arg == "-c")
                        myCriar_Destino = true;
                    else if (arg == "-nop")
                        myNoProgressInfo = true;
                }

                // The directory passes if it exists, or if -c allows it to be created.
                // CreateDirectory returns the existing folder without error, so the second check
                // covers both cases.
                if (!Directory.Exists(sDiretorio) && !myCriar_Destino) {
                    Util.Exibir_Erro(string.Format(Idiomas.Idioma.CaminhoInvalido, sDiretorio));
                    return;
                }
                else {
                    if (!Directory.CreateDirectory(sDiretorio).Exists) {
                        Util.Exibir_Erro(string.Format(Idiomas.Idioma.CaminhoInvalido, sDiretorio));
                        return;
                    }
                }

                // Query and fragment are dropped, then a trailing slash. For example, a link
                // ending in /pasta/arq.zip?v=2 gives arq.zip, and one ending in /pub/ gives pub.
                string sLinkSemQuery = sLink.Split('?', '#')[0].TrimEnd('/');
                string sArquivo = sLinkSemQuery.Split('/')[sLinkSemQuery.Split('/').Length - 1];
                string sDestino = sDiretorio + sArquivo;
                if (File.Exists(sDestino) && !mySobrescrever) {
                    ConsoleKeyInfo cki;
                    do {
                        Util.Alterar_Forecolor_Console(ConsoleColor.Yellow);
                        // The resource text holds literal backslash-r-backslash-n sequences, which
                        // are turned into real line breaks here.
                        Console.Write(string.Format(Idiomas.Idioma.Sobrescrever, sDestino).Replace(@"\r\n", "\r\n"));
                        Util.Limpar_Cor_Console();
                        cki = Console.ReadKey();
                        Console.WriteLine();

                        // Only y/Y or n/N ends the prompt; any other key shows it again. Answering
                        // n leaves without downloading.
                        if (cki.KeyChar == 'n' || cki.KeyChar == 'N')
                            return;
                        else if (cki.KeyChar == 'y' || cki.KeyChar == 'Y') {
                            break;
                        }
                    } while (cki.KeyChar != 'y' && cki.KeyChar != 'Y');
                }

                Http http = new Http();
                Chilkat.Task t = http.DownloadAsync(sLink, sDestino);
                // Run starts the download in the background and returns at once, which is why
                // completion is polled below.
                t.Run();

                Util.Alterar_Forecolor_Console(ConsoleColor.Yellow);
                // This loop polls continuously, but the helper writes only when PercentDone
                // changes, so the console is not flooded. With -nop, nothing is printed here.
                while (!t.Finished) {
                    Ajustar_Indicadores_Download(sDestino, t.PercentDone);
                }

                // The final line is written with -1 or 100 regardless of -nop. The error detail
                // comes from the Http object, not from the task.
                if (!t.TaskSuccess) {
                    Ajustar_Indicadores_Download(sDestino, -1);
                    Console.WriteLine();
                    Console.WriteLine();
                    Util.Exibir_Erro(http.LastErrorText);
                }
                else {
                    Ajustar_Indicadores_Download(sDestino, 100);
                    Console.WriteLine();
                    Console.WriteLine();
                    Util.Limpar_Cor_Console();
                }
                // The task is disposed only on normal completion; an exception above goes straight
                // to the catch.
                t.Dispose();
            }
            catch (Exception ex) {
                Util.Exibir_Erro(ex);
            }
        }

        /// <summary>
        /// Below 0 means failure, 0 to 99 is progress, and 100 or more means done. The padding
        /// after ERRO! blanks out leftovers from a longer progress line.
        /// </summary>
        private void Ajustar_Indicadores_Download(string sArquivo, int iPercentual) {
            if (iPercentual < 0)
                Console.Write("\r{0}: 0% ERRO!                           ", sArquivo);
            else if (iPercentual < 100) {
                if (!myNoProgressInfo) {
                    // Skipping repeated values means a loop calling with 37 many times prints 37%
                    // just once.
                    if (myPercentualAnterior != iPercentual) {
                        Console.Write("\r{0}: {1}% Concluído", sArquivo, iPercentual);
                        myPercentualAnterior = iPercentual;
                    }
                }
            }
            else {
                // The success line turns the text green and is written only if 100 was not already
                // the last value printed.
                if (myPercentualAnterior != iPercentual) {
                    Util.Alterar_Forecolor_Console(ConsoleColor.Green);
                    Console.Write("\r{0}: Download Concluído!", sArquivo);
                    myPercentualAnterior = iPercentual;
                }
            }
        }
    }
}
