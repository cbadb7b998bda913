using System;
using System.IO;
using Xunit;

namespace CaltaTo.Tests
{
    // The command line the task scheduler hands the service, read by clsServico as Program.Main
    // reads it (clsServico is internal to the program: reached through reflection).
    public class ArgumentosTests
    {
        private static (bool Sucesso, string Erro, string Linha) Ler(params string[] args)
        {
            var tipo = System.Reflection.Assembly.Load("CaltaTo").GetType("CaltaTo.clsServico", true);
            object servico = Activator.CreateInstance(tipo, new object[] { args });
            return ((bool)tipo.GetProperty("Sucesso").GetValue(servico),
                    (string)tipo.GetProperty("Erro").GetValue(servico),
                    (string)tipo.GetProperty("Briridor_Comando").GetValue(servico));
        }

        [Fact]
        public void Servico_Conhecido_Chega_As_Suas_Regras_E_O_PIN_Nao_Vai_Ao_Log()
        {
            string token = Path.GetTempFileName();
            try
            {
                var r = Ler("/service", "sendmail", "/TOKEN", token, "/pin", "1234");

                // SENDMAIL was recognised (lower case too): its own rule asks for the outbox account.
                Assert.False(r.Sucesso);
                Assert.StartsWith("O ID da conta de saída de e-mails não foi informado", r.Erro);
                Assert.Equal("/service sendmail /TOKEN " + token + " /pin ******", r.Linha);

                r = Ler("/SERVICE", "SENDMAIL", "/TOKEN", token, "/PIN", "1234", "/IDCONTA", "5");
                Assert.True(r.Sucesso, r.Erro);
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
    }
}
