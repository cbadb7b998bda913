using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace CaltaTo.Tests
{
    // The command line the task scheduler hands the service, read by clsServico as Program.Main
    // reads it (clsServico and Program are internal to the program: reached through reflection).
    // Paths are relative: an argument that starts with "/" is always taken as an option.
    public class ArgumentosTests
    {
        private static readonly Assembly myPrograma = Assembly.Load("CaltaTo");

        private static (bool Sucesso, string Erro, string Linha) Ler(params string[] args)
        {
            Type tipo = myPrograma.GetType("CaltaTo.clsServico", true);
            object servico = Activator.CreateInstance(tipo, new object[] { args });
            return ((bool)tipo.GetProperty("Sucesso").GetValue(servico),
                    (string)tipo.GetProperty("Erro").GetValue(servico),
                    (string)tipo.GetProperty("Linha_Comando").GetValue(servico));
        }

        [Fact]
        public void Servico_Conhecido_Chega_As_Suas_Regras_E_O_PIN_Nao_Vai_Ao_Log()
        {
            string token = "caltato_teste_" + Guid.NewGuid().ToString("N") + ".tok";
            File.WriteAllText(token, "token");
            try
            {
                var r = Ler("/service", "sendmail", "/TOKEN", token, "/pin", "1234");

                // SENDMAIL was recognised (lower case too): its own rule asks for the outbox account.
                Assert.False(r.Sucesso);
                Assert.StartsWith("O ID da conta de saída de e-mails não foi informado", r.Erro);
                Assert.Equal("/service sendmail /TOKEN " + token + " /pin ******", r.Linha);

                r = Ler("/SERVICE", "SENDMAIL", "/TOKEN", token, "/PIN", "1234", "/IDCONTA", "5");
                Assert.True(r.Sucesso, r.Erro);

                // The token must be a file that exists when the line is read.
                r = Ler("/SERVICE", "SENDMAIL", "/TOKEN", "nao_existe_" + token, "/PIN", "1234", "/IDCONTA", "5");
                Assert.False(r.Sucesso);
            }
            finally { File.Delete(token); }
        }

        [Fact]
        public void Servico_Errado_E_Linha_Vazia_Sao_Recusados()
        {
            var r = Ler("/SERVICE", "NAOEXISTE", "/TOKEN", "x.tok", "/PIN", "1");
            Assert.False(r.Sucesso);
            Assert.Equal("O serviço informado não existe.", r.Erro);

            r = Ler();
            Assert.False(r.Sucesso);
            Assert.False(string.IsNullOrEmpty(r.Erro));
        }

        [Fact]
        public void O_Programa_Recusa_Um_Servico_Errado_Com_Codigo_1_E_A_Mensagem()
        {
            // Started as the task scheduler starts it: CaltaTo.exe with the arguments (under Mono
            // through the mono launcher), exit code 1 when nothing ran.
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CaltaTo.exe");
            bool mono = Type.GetType("Mono.Runtime") != null;
            string args = "/SERVICE NAOEXISTE /TOKEN x.tok /PIN 1";
            var info = new System.Diagnostics.ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\" " + args : args)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory
            };
            using (var processo = System.Diagnostics.Process.Start(info))
            {
                string saida = processo.StandardOutput.ReadToEnd();
                Assert.True(processo.WaitForExit(60000));
                Assert.Equal(1, processo.ExitCode);
                Assert.Contains("Mensagem: O serviço informado não existe.", saida);
            }
        }
    }
}
