using System;
using System.IO;
using BriveVan.Objetos.Nfse;
using Xunit;

namespace BriveVan.Objetos.Tests
{
    /// <summary>
    /// Reading the portal's reply: a rejected batch comes back with its message alone, no notes.
    /// </summary>
    public class clsNfse_Sigis_Valinhos_cbsTests
    {
        [Fact]
        public void A_rejection_with_no_notes_is_raised()
        {
            string sArquivo = Path.GetTempFileName();
            File.WriteAllText(sArquivo, "<retorno><string>CNPJ do prestador nao autorizado</string></retorno>");
            try
            {
                var ex = Assert.Throws<Exception>(() => new clsNfse_Sigis_Valinhos_cbs(null, ChaveAcessoTests.Conexao).Processa_Retorno(sArquivo));
                Assert.Contains("CNPJ do prestador nao autorizado", ex.Message);
            }
            finally
            {
                File.Delete(sArquivo);
            }
        }
    }
}
