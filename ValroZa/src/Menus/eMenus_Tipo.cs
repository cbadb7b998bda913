namespace ValroZa.Menus
{
    // Missing from the first commit (written from clsMenus_Menu and uscMenus_Menu, whose combo
    // items 0 to 5 map onto it in this order): the kind of a menu item.
    public enum eMenus_Tipo { Grupo, Tela, Tela_Cheia, Fora_ATMOS, Painel_Controle, Rota_Web }
}
