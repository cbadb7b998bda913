using System;
using CALTARIX.Winforms.Componentes.GALNONOR;
using Xunit;

namespace CALTARIX.Winforms.Tests
{
    // The CEP look-up component as a program calls it; the service itself is outside this machine, so only the
    // refusal that comes before it is run here.
    public class CepGALNONORTests
    {
        [Fact]
        public void Cep_em_branco_e_recusado_antes_da_consulta()
        {
            using (CALTARIXCepGALNONOR componente = new CALTARIXCepGALNONOR())
            {
                Assert.ThrowsAny<Exception>(() => componente.Consultar(" ", false));
                Assert.Equal(string.Empty, componente.Conteudo_PIPE);
            }
        }
    }
}
