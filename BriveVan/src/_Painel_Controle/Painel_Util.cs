namespace BriveVan._Painel_Controle
{
    /// <summary>
    /// Opens the control panel screens that a menu entry names by key ("#" followed by a GUID) instead of by
    /// namespace and class (mdiPrincipal_Menu.Abrir_Opcao_Menu, Program and the Configurações ribbon page).
    /// </summary>
    internal static class Painel_Util
    {
        internal static void Abrir_Formulario(string sChave)
        {
            switch (sChave.ToUpperInvariant())
            {
                case "#07DA460E-C742-483B-9EC3-34456484F001": // Painel de Controle
                    Util.Abrir_Formulario_Filho(Util.FormularioMDI, "_Painel_Controle", "frmPainel_Controle");
                    break;
                case "#B4B40491-3CE7-431B-ACFB-1EDCF2BFCC2F": // Usuários e Grupo de Acesso (Permissões)
                    Util.Abrir_Formulario_Filho(Util.FormularioMDI, "_Painel_Controle.Manutencao_Usuarios", "frmManutencao_Usuarios_Grupos");
                    break;
            }
        }
    }
}
