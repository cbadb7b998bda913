using BriveVan.Negocios.Producao.Tipo_Status_OP;
using Xunit;

namespace BriveVan.Negocios.Tests
{
    /// <summary>
    /// The colour of a production order status: which stored values mean no colour.
    /// </summary>
    public class Status_OPTests
    {
        [Fact]
        public void Black_is_kept_as_a_colour()
        {
            // Black is 0 as a Win32 colour (0x00BBGGRR).
            Assert.False(Status_OP.Eh_Sem_Cor(0));
            Assert.True(Status_OP.Eh_Sem_Cor(Status_OP.cntCor_Sem_Cor));
        }
    }
}
