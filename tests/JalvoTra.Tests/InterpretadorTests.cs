using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using JalvoTra.Objetos;
using Xunit;

namespace JalvoTra.Tests
{
    // The terminal's commands as the interpreter hands them their arguments. Console output is
    // captured; the tests share the console, so they run one at a time.
    [Collection("Console")]
    public class InterpretadorTests
    {
        private static string Capturar(Action acao)
        {
            var saida = new StringWriter();
            var anterior = Console.Out;
            Console.SetOut(saida);
            try { acao(); }
            finally { Console.SetOut(anterior); }
            return saida.ToString();
        }

        [Fact]
        public void Linha_De_Comando_Separa_Argumentos_E_Respeita_Aspas()
        {
            var args = Interpretador.ParseText("caltarix-zip-folder \"/tmp/meus docs/\" saida.zip -s", ' ', '"').ToList();

            Assert.Equal(new[] { "caltarix-zip-folder", "/tmp/meus docs/", "saida.zip", "-s" }, args);
        }

        [Fact]
        public void Comando_Desconhecido_Nao_Roda_Sem_A_Base_Admin()
        {
            // Every command, known or not, is first looked up in the CALTARIX Admin database
            // (CALTARIX_Admin_Service_Cmd); keys.xml points it at this machine, where no server
            // answers, so the line stops there and nothing is run.
            var interpretador = new Interpretador();
            bool saiu = false;
            interpretador.DoExit += (s, e) => saiu = true;

            Assert.ThrowsAny<Exception>(() => Capturar(() => interpretador.Processar_Comando("comando-que-nao-existe")));
            Assert.ThrowsAny<Exception>(() => Capturar(() => interpretador.Processar_Comando("exit")));
            Assert.False(saiu);
        }

        [Fact]
        public void Zip_File_Compacta_O_Arquivo()
        {
            string raiz = Path.Combine(Path.GetTempPath(), "jalvotra-" + Guid.NewGuid().ToString("N"));
            // The command appends a Windows separator to the folder it is given; on this machine
            // that character is part of the name, so the folder is made with it.
            string destino = Path.Combine(raiz, "destino") + @"\";
            Directory.CreateDirectory(destino);
            string origem = Path.Combine(raiz, "nota.xml");
            File.WriteAllText(origem, "<nota/>");
            string pasta = Environment.CurrentDirectory;
            try
            {
                // The zip takes the source's name with the .zip extension, in the destination folder.
                Environment.CurrentDirectory = raiz;
                string saida = Capturar(() => new Cmd_caltarix_zip_file().Processar_Comando(new List<string> { origem, destino }));

                Assert.Contains("Arquivo " + Path.Combine(destino, "nota.zip") + " gerado.", saida);
                using (var zip = ZipFile.OpenRead(Path.Combine(destino, "nota.zip")))
                {
                    var entrada = Assert.Single(zip.Entries);
                    Assert.Equal("nota.xml", entrada.Name);
                    using (var r = new StreamReader(entrada.Open())) Assert.Equal("<nota/>", r.ReadToEnd());
                }
            }
            finally
            {
                Environment.CurrentDirectory = pasta;
                Directory.Delete(raiz, true);
            }
        }

        [Fact]
        public void Zip_Folder_Recusa_Pasta_Inexistente_E_Logoff_Sem_Usuario()
        {
            string destino = Path.Combine(Path.GetTempPath(), "jalvotra-" + Guid.NewGuid().ToString("N") + ".zip");

            string saida = Capturar(() => new Cmd_caltarix_zip_folder().Processar_Comando(new List<string> { "/nao/existe", destino }));
            Assert.Contains("Caminho inválido: /nao/existe", saida);
            Assert.False(File.Exists(destino));

            saida = Capturar(() => new Cmd_caltarix_logoff().Processar_Comando());
            Assert.Contains("Nenhum usuário logado.", saida);
        }

        [Fact]
        public void Terminal_Encerra_Quando_A_Entrada_Acaba_Sem_Exit()
        {
            // The terminal started as a program (under Mono through the mono launcher), from the folder that holds its
            // keys.xml, with its input redirected from a stream that ends before any command.
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "JalvoTra.exe");
            bool mono = Type.GetType("Mono.Runtime") != null;
            var info = new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\"" : string.Empty)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory
            };
            using (var processo = Process.Start(info))
            {
                processo.OutputDataReceived += (s, e) => { };
                processo.BeginOutputReadLine();
                processo.StandardInput.Close();

                bool terminou = processo.WaitForExit(30000);
                if (!terminou) processo.Kill();

                Assert.True(terminou);
                Assert.Equal(0, processo.ExitCode);
            }
        }
    }
}
