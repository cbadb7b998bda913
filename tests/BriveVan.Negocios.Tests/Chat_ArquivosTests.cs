/*
 * Checks Chat_Arquivos.Validar against real temporary files. It returns null to accept a file, and
 * an object whose Message explains why a file is refused.
 */
using System;
using System.IO;
using BriveVan.Negocios.Chat;
using Xunit;

namespace BriveVan.Negocios.Tests
{
    /// <summary>
    /// The checks a file goes through before the chat sends it, as the conversation screen asks
    /// them (before the repository is touched).
    /// </summary>
    public class Chat_ArquivosTests
    {
        [Fact]
        public void A_file_is_sent_only_when_uploads_are_configured_and_its_type_and_size_fit()
        {
            // A unique folder keeps runs apart, and the finally block deletes it with its files
            // even when an assert fails.
            string sPasta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sPasta);
            try
            {
                string sPdf = Path.Combine(sPasta, "pedido.pdf");
                File.WriteAllBytes(sPdf, new byte[] { 0x25, 0x50, 0x44, 0x46 });
                // The accepted extensions are written in mixed case with spaces, yet the refusal
                // message lists ".pdf, .png".
                var objConfiguracao = new Chat_Anexo_Configuracao { Extensoes = "PDF, png", Tamanho_Max_MB = 1 };

                Assert.StartsWith("O envio de arquivos não está configurado", Chat_Arquivos.Validar(null, sPdf, "pedido.pdf").Message);
                Assert.Null(Chat_Arquivos.Validar(objConfiguracao, sPdf, "pedido.pdf"));
                // The path still points at the PDF, so the type is judged by the display name
                // passed alongside it.
                Assert.Contains("Tipos aceitos: .pdf, .png", Chat_Arquivos.Validar(objConfiguracao, sPdf, "pedido.txt").Message);

                // A program renamed to an accepted type is still refused.
                string sPrograma = Path.Combine(sPasta, "foto.png");
                File.WriteAllBytes(sPrograma, new byte[] { (byte)'M', (byte)'Z', 0x90, 0x00 });
                Assert.Contains("executável", Chat_Arquivos.Validar(objConfiguracao, sPrograma, "foto.png").Message);

                string sGrande = Path.Combine(sPasta, "grande.pdf");
                // With Tamanho_Max_MB = 1, a file one byte past 1024 × 1024 bytes must be refused.
                File.WriteAllBytes(sGrande, new byte[1024 * 1024 + 1]);
                Assert.NotNull(Chat_Arquivos.Validar(objConfiguracao, sGrande, "grande.pdf"));
            }
            finally { Directory.Delete(sPasta, true); }
        }
    }
}
