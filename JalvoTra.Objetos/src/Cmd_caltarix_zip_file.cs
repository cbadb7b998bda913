/*
 * Builds a .zip archive holding one file, for the caltarix-zip-file command. The first argument is
 * the source file and the second is an existing destination folder; -s skips the overwrite
 * question. The archive takes the source file's name with a .zip extension. Chilkat.Zip is driven
 * in order: NewZip, AppendOneFileOrDir, then WriteZipAndClose. The command stops at the first step
 * that fails and shows that object's LastErrorText.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace JalvoTra.Objetos
{
    public class Cmd_caltarix_zip_file : Cmd_Base
    {
        #region "Membros"
        private string cntComando = "caltarix-zip-file";
        private bool mySobrescrever;
        #endregion

        #region "Subrotinas"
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

                string origem = argumentos[0];
                string destino = argumentos[1];

                // Normalising to a trailing backslash keeps the folder message consistent.
                // Path.Combine accepts it either way.
                if (!destino.EndsWith(@"\"))
                {
                    destino = destino + @"\";
                }

                // The folder is checked before the source, so when both are wrong only the folder
                // error is shown.
                if (!Directory.Exists(destino))
                {
                    Util.Exibir_Erro(string.Format(Idiomas.Idioma.CaminhoInvalido, destino));
                    return;
                }
                
                if (!File.Exists(origem))
                {
                    Util.Exibir_Erro(string.Format(Idiomas.Idioma.ArquivoInvalido, origem));
                    return;
                }

                // mySobrescrever stays true once set on this instance. A later call without -s
                // still skips the prompt.
                foreach (string s in argumentos)
                {
                    if (s == "-s")
                    {
                        mySobrescrever = true;
                    }
                }

                // For example, origem notas.csv in folder D:\saida\ gives D:\saida\notas.zip. Two
                // sources that differ only in extension map to the same archive.
                string ArquivoResultado = Path.Combine(destino, Path.ChangeExtension(Path.GetFileName(origem), "zip"));

                if (File.Exists(ArquivoResultado) && !mySobrescrever)
                {
                    ConsoleKeyInfo keyInfo;

                    // The question repeats until y/Y or n/N. Answering n/N leaves the existing
                    // archive untouched.
                    do
                    {
                        Util.Alterar_Forecolor_Console(ConsoleColor.Yellow);
                        Console.Write(string.Format(Idiomas.Idioma.Sobrescrever, ArquivoResultado).Replace(@"\r\n", "\r\n"));
                        Util.Limpar_Cor_Console();
                        keyInfo = Console.ReadKey();
                        Console.WriteLine();

                        if (keyInfo.KeyChar == 'n' || keyInfo.KeyChar == 'N')
                        {
                            return;
                        }
                    } while (!(keyInfo.KeyChar == 'y' || keyInfo.KeyChar == 'Y'));
                }

                Util.Exibir_Texto(ConsoleColor.Yellow, string.Format(Idiomas.Idioma.caltarix_zip_file_Trabalhando, Path.GetFileName(origem.ToUpper()), ArquivoResultado.ToUpper()));
                Chilkat.Zip zip = new Chilkat.Zip();

                // NewZip sets up an empty archive in memory for this path. Nothing is saved until
                // WriteZipAndClose succeeds.
                if (!zip.NewZip(ArquivoResultado))
                {
                    Util.Exibir_Erro(zip.LastErrorText);
                    return;
                }

                // With recursion off, only the named entry is added. Since origem passed
                // File.Exists, it is one file.
                bool recursive = false;

                if (!zip.AppendOneFileOrDir(origem, recursive))
                {
                    Util.Exibir_Erro(zip.LastErrorText);
                    return;
                }

                // This is the only step that writes to disk. If it fails, the error text is shown
                // and the completion message is skipped.
                if (!zip.WriteZipAndClose())
                {
                    Util.Exibir_Erro(zip.LastErrorText);
                    return;
                }

                // Reached only after all three Chilkat.Zip calls returned true.
                Util.Exibir_Texto(ConsoleColor.Green, string.Format(Idiomas.Idioma.caltarix_zip_file_Concluido, ArquivoResultado));
            }
            catch (Exception ex)
            {
                Util.Exibir_Erro(ex);
            }
        }
        #endregion
    }
}
