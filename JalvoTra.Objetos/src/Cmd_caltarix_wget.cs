/*
 * Downloads a file from a link into a local folder for the caltarix-wget command, using
 * Chilkat.Http in asynchronous mode. Processar_Comando reads the -s, -c and -nop switches, then
 * checks or creates the folder. It derives the local file name from the link, asks before
 * replacing an existing file, and starts the download task. The method waits on the task's
 * Finished flag, then calls Ajustar_Indicadores_Download once with -1 or 100 to print the final
 * line. That helper and myPercentualAnterior keep the single console status line from being
 * rewritten with an unchanged value.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace JalvoTra.Objetos
{
    /// <summary>
    /// Faz o download de um arquivo a partir da URL
    /// </summary>
    public class Cmd_caltarix_wget : Cmd_Base
    {
        #region "Membros"
        private string cntComando = "caltarix-wget";
        private bool mySobrescrever;
        private bool myCriar_Destino;
        private bool myNoProgressInfo = false;
        /// <summary>
        /// Last value written by Ajustar_Indicadores_Download. The -1 start lets any first value,
        /// 100 included, be written.
        /// </summary>
        private int myPercentualAnterior = -1;
        #endregion

        #region "Métodos"
        public void Processar_Comando(List<string> argumentos)
        {
            try
            {
                if (argumentos.Count < 2)
                {
                    Util.Exibir_Erro(Idiomas.Idioma.SintaxeError);
                    Exibir_Help(cntComando);
                    return;
                }

                // Switches are found by exact match in any position. The first two entries are
                // still taken as link and folder, so switches must follow them.
                foreach (string s in argumentos)
                {
                    if (s == "-s")
                    {
                        mySobrescrever = true;
                    }
                    else if (s == "-c")
                    {
                        myCriar_Destino = true;
                    }
                    else if (s == "-nop")
                    {
                        myNoProgressInfo = true;
                    }
                }

                string url = argumentos[0];
                string destino = argumentos[1];

                // Paths get a trailing backslash so the file name can be appended by plain
                // concatenation below.
                if (!destino.EndsWith(@"\"))
                {
                    destino = destino + @"\";
                }

                // Without -c, a missing folder is an error. Otherwise CreateDirectory either
                // creates it or returns the existing one, and Exists confirms the folder is really
                // there.
                if (!Directory.Exists(destino) && !myCriar_Destino)
                {
                    Util.Exibir_Erro(string.Format(Idiomas.Idioma.CaminhoInvalido, destino));
                    return;
                }
                else
                {
                    if (!Directory.CreateDirectory(destino).Exists)
                    {
                        Util.Exibir_Erro(string.Format(Idiomas.Idioma.CaminhoInvalido, destino));
                        return;
                    }
                }

                // Anything after ? or # is removed, along with trailing slashes, and the last
                // segment becomes the name. For example, .../docs/manual.pdf#p2 gives manual.pdf.
                string sUrlSemQuery = url.Split('?', '#')[0].TrimEnd('/');
                string sArquivoDownload = sUrlSemQuery.Split('/')[sUrlSemQuery.Split('/').Length - 1];
                string sCaminhoLocal = destino + sArquivoDownload;

                if (File.Exists(sCaminhoLocal) && !mySobrescrever)
                {
                    ConsoleKeyInfo keyInfo;

                    do
                    {
                        Util.Alterar_Forecolor_Console(ConsoleColor.Yellow);
                        // Literal \r\n text in the resource string becomes a real line break
                        // before it is shown.
                        Console.Write(string.Format(Idiomas.Idioma.Sobrescrever, sCaminhoLocal).Replace(@"\r\n", "\r\n"));
                        Util.Limpar_Cor_Console();
                        keyInfo = Console.ReadKey();
                        Console.WriteLine();

                        // Keys other than y, Y, n or N repeat the question. n or N ends the
                        // command and leaves the existing file alone.
                        if (keyInfo.KeyChar == 'n' || keyInfo.KeyChar == 'N')
                        {
                            return;
                        }
                    } while (!(keyInfo.KeyChar == 'y' || keyInfo.KeyChar == 'Y'));
                }

                Chilkat.Http http = new Chilkat.Http();
                Chilkat.Task httpTask = http.DownloadAsync(url, sCaminhoLocal);
                // Run starts the download on a background thread. The next line sets the colour
                // used for the final status line.
                httpTask.Run();
                // The loop that follows polls Finished until the task ends. No percentage is
                // printed while it waits, so only the final status line appears.
                Util.Alterar_Forecolor_Console(ConsoleColor.Yellow);

                while (!httpTask.Finished) ;

                // The failure text is read from http.LastErrorText. Two WriteLine calls move past
                // the carriage-return status line before the message.
                if (!httpTask.TaskSuccess)
                {
                    Ajustar_Indicadores_Download(sCaminhoLocal, -1);
                    Console.WriteLine();
                    Console.WriteLine();
                    Util.Exibir_Erro(http.LastErrorText);
                }
                else
                {
                    Ajustar_Indicadores_Download(sCaminhoLocal, 100);
                    Console.WriteLine();
                    Console.WriteLine();
                    Util.Limpar_Cor_Console();
                }

                httpTask.Dispose();
            }
            catch (Exception ex)
            {
                Util.Exibir_Erro(ex);
            }
        }

        /// <summary>
        /// Writes one status line that starts with a carriage return, so each call overwrites the
        /// previous text on the same console line.
        /// </summary>
        private void Ajustar_Indicadores_Download(string sArquivo, int iPercentual)
        {
            // -1 marks failure. The trailing spaces clear characters left by a longer earlier
            // line.
            if (iPercentual < 0)
            {
                Console.Write("\r{0}: 0% ERRO!                           ", sArquivo);
            }
            else if (iPercentual < 100)
            {
                if (myNoProgressInfo == false)
                {
                    if (myPercentualAnterior != iPercentual)
                    {
                        Console.Write("\r{0}: {1}% Concluído", sArquivo, iPercentual);
                        myPercentualAnterior = iPercentual;
                    }
                }
            }
            else
            {
                // For 100 the text turns green. It is skipped when 100 was already the last value
                // written, because myPercentualAnterior is kept on the instance.
                if (myPercentualAnterior != iPercentual)
                {
                    Util.Alterar_Forecolor_Console(ConsoleColor.Green);
                    Console.Write("\r{0}: Download Concluído!", sArquivo);
                    myPercentualAnterior = iPercentual;
                }
            }
        }
        #endregion
    }
}
