/*
 * Compresses a folder, subfolders included, into one zip file with the Chilkat Zip component. The
 * first two arguments are the source folder and the target file, and a "-s" flag allows
 * overwriting without asking. The arguments are validated first. An existing target then needs a
 * yes/no answer. Only after that is the archive created, filled and written. Any failing library
 * step stops the command and prints the component's LastErrorText.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace JalvoTra.Objetos
{
    public class Cmd_caltarix_zip_folder : Cmd_Base
    {
        #region "Membros"
        private string cntComando = "caltarix-zip-folder";
        private bool mySobrescrever;
        #endregion

        #region "Subrotinas"
        public void Processar_Comando(List<string> argumentos)
        {
            try
            {
                // With fewer than two arguments, the syntax error is shown, followed by this
                // command's help text from the table.
                if (argumentos.Count < 2)
                {
                    Util.Exibir_Erro(Idiomas.Idioma.SintaxeError);
                    Exibir_Help(cntComando);
                    return;
                }

                string origem = argumentos[0];
                string destino = argumentos[1];

                // The trailing backslash makes the wildcard added later form C:\dados\* rather
                // than C:\dados*.
                if (!origem.EndsWith(@"\"))
                {
                    origem = origem + @"\";
                }

                if (!Directory.Exists(origem))
                {
                    Util.Exibir_Erro(string.Format(Idiomas.Idioma.CaminhoInvalido, origem));
                    return;
                }

                // "-s" is matched anywhere in the list, but the first two positions are still read
                // as the paths, so the flag belongs after them.
                foreach (string s in argumentos)
                {
                    if (s == "-s")
                    {
                        mySobrescrever = true;
                    }
                }

                if (File.Exists(destino) && !mySobrescrever)
                {
                    ConsoleKeyInfo keyInfo;

                    // The prompt repeats until y/Y, which continues, or n/N, which quits silently.
                    // The literal \r\n sequences in the localized text are turned into real line
                    // breaks.
                    do
                    {
                        Util.Alterar_Forecolor_Console(ConsoleColor.Yellow);
                        Console.Write(string.Format(Idiomas.Idioma.Sobrescrever, destino).Replace(@"\r\n", "\r\n"));
                        Util.Limpar_Cor_Console();
                        keyInfo = Console.ReadKey();
                        Console.WriteLine();

                        if (keyInfo.KeyChar == 'n' || keyInfo.KeyChar == 'N')
                        {
                            return;
                        }
                    } while (!(keyInfo.KeyChar == 'y' || keyInfo.KeyChar == 'Y'));
                }

                Util.Exibir_Texto(ConsoleColor.Yellow, string.Format(Idiomas.Idioma.caltarix_zip_file_Trabalhando, origem, destino.ToUpper()));
                Chilkat.Zip zip = new Chilkat.Zip();

                if (!zip.NewZip(destino))
                {
                    Util.Exibir_Erro(zip.LastErrorText);
                    return;
                }

                bool recursive = true;

                // With recursive set to true, the * pattern under the source folder also takes in
                // every subdirectory.
                if (!zip.AppendFiles(origem + "*", recursive))
                {
                    Util.Exibir_Erro(zip.LastErrorText);
                    return;
                }

                if (!zip.WriteZipAndClose())
                {
                    Util.Exibir_Erro(zip.LastErrorText);
                    return;
                }

                Util.Exibir_Texto(ConsoleColor.Green, string.Format(Idiomas.Idioma.caltarix_zip_file_Concluido, destino));
            }
            catch (Exception ex)
            {
                Util.Exibir_Erro(ex);
            }
        }
        #endregion
    }
}
