using BriveVan.Objetos.SPED;
using Xunit;
using static CALTARIX.SPED.Std.Util;

namespace BriveVan.Objetos.Tests
{
    public class SPED_Tipo_ItemTests
    {
        /// <summary>The SPED item type (TIPO_ITEM of register 0200) follows the two-digit code; anything else is Outras.</summary>
        [Theory]
        [InlineData("00", eTIPO_ITEM.Mercadoria_para_Revenda)]
        [InlineData("07", eTIPO_ITEM.Material_de_Uso_e_Consumo)]
        [InlineData("7", eTIPO_ITEM.Outras)]
        public void Tipo_segue_o_codigo(string sCodigo, eTIPO_ITEM enEsperado)
        {
            var objTipo = new clsSPED_Tipo_Item(null, ChaveAcessoTests.Conexao) { ID = sCodigo };
            Assert.Equal(enEsperado, objTipo.Tipo);
        }
    }
}
