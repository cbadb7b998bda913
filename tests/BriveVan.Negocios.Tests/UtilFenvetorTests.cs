using BriveVan.Negocios._Especifico.FENVETOR;
using Xunit;

namespace BriveVan.Negocios.Tests
{
    /// <summary>
    /// The SAFE VOLUME royalty product code of the FENVETOR customisation.
    /// </summary>
    public class UtilFenvetorTests
    {
        [Fact]
        public void Pegar_Codigo_SV_Royaltie_replaces_the_prefix_before_the_first_hyphen()
        {
            Assert.Equal("SV-B-C", UtilFenvetor.Pegar_Codigo_SV_Royaltie("A-B-C"));
            Assert.Equal("ABC", UtilFenvetor.Pegar_Codigo_SV_Royaltie("ABC"));
        }
    }
}
