using ValroZa.Menus;
using Xunit;

namespace ValroZa.Tests
{
    // A menu item of the catalogue keeps its kind in the first character of its page; the Menus
    // panel reads it back from there and writes it the same way.
    public class MenusTests
    {
        [Theory]
        [InlineData("!frmPedido", eMenus_Tipo.Tela_Cheia)]
        [InlineData("*frmPainel", eMenus_Tipo.Fora_ATMOS)]
        [InlineData("#6f1c", eMenus_Tipo.Painel_Controle)]
        [InlineData("/vendas/pedidos", eMenus_Tipo.Rota_Web)]
        [InlineData("frmCliente", eMenus_Tipo.Tela)]
        [InlineData("", eMenus_Tipo.Grupo)]
        public void Pagina_Da_O_Tipo_E_Volta_Igual(string sPagina, eMenus_Tipo eTipo)
        {
            Assert.Equal(eTipo, clsMenus_Menu.Tipo_Da_Pagina(sPagina));

            string sTela = eTipo == eMenus_Tipo.Tela_Cheia || eTipo == eMenus_Tipo.Fora_ATMOS || eTipo == eMenus_Tipo.Painel_Controle ? sPagina.Substring(1) : sPagina;
            Assert.Equal(sPagina, new clsMenus_Menu { Tipo = eTipo, Tela = sTela }.Pagina);
        }
    }
}
