/*
 * Checks that resource pack image properties return one-pixel placeholder images, and that the SVG
 * pack returns UTF-8 bytes starting with an svg tag.
 */
using System.Text;
using CALTARIX.Resources.Packs;
using Xunit;

namespace CALTARIX.Resources.Tests
{
    public class PlaceholderTests
    {
        [Fact]
        public void Image_properties_return_their_placeholder()
        {
            Assert.Equal(1, Icones_16.Adicionar.Width);
            Assert.Equal(1, _197373_Countrys_Flags_PNG.abkhazia.Height);
            Assert.NotNull(Icones_Diversos.Atmos_Oficial_Novo);
            Assert.StartsWith("<svg", Encoding.UTF8.GetString(Icones_SVG.Atmos));
        }
    }
}
