/*
 * Compresses a single existing file into a .zip placed in an existing directory for the
 * caltarix-zip-file command. Processar_Comando validates the destination directory first and then
 * the input file. It reads the -s switch, names the archive after the input file, and asks before
 * overwriting an existing archive unless -s was given. It then builds the archive with Chilkat.Zip
 * in three steps: NewZip, AppendOneFileOrDir and WriteZipAndClose. Any step that returns false
 * shows LastErrorText and stops.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Chilkat;

namespace JalvoTra.Objetos {
    public class Cmd_caltarix_zip_file : Cmd_Base {
        /// <summary>
        /// Comando <span class="caltarix_co">caltarix-zip-file</span>
        /// </summary>
        private string cntComando = "caltarix-zip-file";
        private bool mySobrescrever = false;

        public void Processar_Comando(List<string> argumentos) {
            try {
                if (argumentos.Count < 2) {
                    Util.Exibir_Erro(Idiomas.Idioma.SintaxeError);
                    Exibir_Help(cntComando);
                    return;
                }

                string sArquivoEntrada = argumentos[0];
                string sDiretorioDestino = argumentos[1];

                // The trailing backslash is added before the existence check, so both the message
                // and the later Path.Combine see the same form.
                if (!sDiretorioDestino.EndsWith(@"\"))
                    sDiretorioDestino += @"\";
                // The destination must already exist; this command has no option to create it.
                if (!Directory.Exists(sDiretorioDestino)) {
                    Util.Exibir_Erro(string.Format(Idiomas.Idioma.CaminhoInvalido, sDiretorioDestino));
                    return;
                }

                // File.Exists is false for a directory, so only a regular file gets past this
                // check.
                if (!File.Exists(sArquivoEntrada)) {
                    Util.Exibir_Erro(string.Format(Idiomas.Idioma.ArquivoInvalido, sArquivoEntrada));
                    return;
                }

                // -s is matched anywhere in the list, but the first two entries are always used as
                // input and destination.
                foreach (string arg in argumentos) {
                    if (arg == "-s")
                        mySobrescrever = true;
                }

                // Only the extension is replaced. For example, C:\dados\relatorio.txt gives
                // relatorio.zip, and a name with no extension gets .zip appended.
                string sArquivoDestino = Path.Combine(sDiretorioDestino, Path.ChangeExtension(Path.GetFileName(sArquivoEntrada), "zip"));
                if (File.Exists(sArquivoDestino) && !mySobrescrever) {
                    ConsoleKeyInfo cki;
                    // Loops until y/Y or n/N is pressed; n or N returns without creating the
                    // archive.
                    do {
                        Util.Alterar_Forecolor_Console(ConsoleColor.Yellow);
                        Console.Write(string.Format(Idiomas.Idioma.Sobrescrever, sArquivoDestino).Replace(@"\r\n", "\r\n"));
                        Util.Limpar_Cor_Console();
                        cki = Console.ReadKey();
                        Console.WriteLine();

                        if (cki.KeyChar == 'n' || cki.KeyChar == 'N')
                            return;
                        else if (cki.KeyChar == 'y' || cki.KeyChar == 'Y') {
                            break;
                        }
                    } while (cki.KeyChar != 'y' && cki.KeyChar != 'Y');
                }

                // The names are uppercased only for this message; the real paths keep their
                // original case.
                Util.Exibir_Texto(ConsoleColor.Yellow, string.Format(Idiomas.Idioma.caltarix_zip_file_Trabalhando, Path.GetFileName(sArquivoEntrada.ToUpper()), sArquivoDestino.ToUpper()));

                Zip zip = new Chilkat.Zip();
                // NewZip only prepares the archive for the given path. Nothing is written until
                // WriteZipAndClose.
                bool success = zip.NewZip(sArquivoDestino);

                if (success != true) {
                    Util.Exibir_Erro(zip.LastErrorText);
                    return;
                }

                bool recurse = false;
                // Recursion is off, which matters only for folders; the input here is always a
                // single file.
                success = zip.AppendOneFileOrDir(sArquivoEntrada, recurse);
                if (success != true) {
                    Util.Exibir_Erro(zip.LastErrorText);
                    return;
                }

                // This call writes the archive to disk. A false result here means the file may not
                // have been produced, so the success message is skipped.
                success = zip.WriteZipAndClose();
                if (success != true) {
                    Util.Exibir_Erro(zip.LastErrorText);
                    return;
                }

                Util.Exibir_Texto(ConsoleColor.Green, string.Format(Idiomas.Idioma.caltarix_zip_file_Concluido, sArquivoDestino));
            }
            catch (Exception ex) {
                Util.Exibir_Erro(ex);
            }
        }
    }
}
