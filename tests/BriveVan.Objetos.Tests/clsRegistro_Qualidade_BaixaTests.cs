using BriveVan.Objetos;
using Xunit;

namespace BriveVan.Objetos.Tests
{
    /// <summary>
    /// A new write-off has no quality record key, so Registro_Qualidade reads as null without a
    /// load; the kind then falls through to the scrap case instead of throwing.
    /// </summary>
    public class clsRegistro_Qualidade_BaixaTests
    {
        [Fact]
        public void Baixa_nova_sem_registro_qualidade_e_sucata_sem_movimento()
        {
            var baixa = new clsRegistro_Qualidade_Baixa(null, ChaveAcessoTests.Conexao);

            Assert.Equal(clsRegistro_Qualidade_Baixa.eTipo_Baixa.Sucata_Sem_Movimento, baixa.Tipo_Baixa);
        }
    }
}
