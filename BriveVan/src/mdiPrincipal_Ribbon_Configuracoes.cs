/*
 * Static click handlers for the main window's settings ribbon. Two open a form through the
 * control-panel helper, passing an identifier string, and then close the radial options menu. One
 * switches the active branch and then refreshes the main window's footer indicators.
 */
using System.Windows.Forms;
using BriveVan.Negocios.Comum;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
namespace BriveVan
{
    public static class mdiPrincipal_Ribbon_Configuracoes
    {
        internal static void BarButtonItem_Painel_Controle_ItemClick(mdiPrincipal mdiPrincipal)
        {
            _Painel_Controle.Painel_Util.Abrir_Formulario("#07DA460E-C742-483B-9EC3-34456484F001"); //Painel de Controle
            // The radial menu is closed only after the form-open call returns.
            mdiPrincipal.radialMenu_Opcoes.HidePopup();
        }

        internal static void BarButtonItem_Usuarios_Grupos_ItemClick(mdiPrincipal mdiPrincipal)
        {
            _Painel_Controle.Painel_Util.Abrir_Formulario("#B4B40491-3CE7-431B-ACFB-1EDCF2BFCC2F"); //Usuários e Grupo de Acesso (Permissões)
            mdiPrincipal.radialMenu_Opcoes.HidePopup();
        }
        internal static void BarButtonItem_Alterar_Senha_ItemClick(mdiPrincipal mdiPrincipal)
        {
        }        
        internal static void barButtonItem_Alterar_Filial_ItemClick(mdiPrincipal mdiPrincipal)
        {
            Util.Logon.Alternar_Filial();
            // This runs after the switch so the footer shows the branch just selected.
            mdiPrincipal_RibbonForm.Atualizar_Indicadores_Rodape(mdiPrincipal);
        }
    }
}
