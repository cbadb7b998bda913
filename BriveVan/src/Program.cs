/*
 * Ribbon button handlers for the main MDI form are grouped here into static classes, one per
 * ribbon area, and each handler receives that form as its only argument. Most handlers call
 * Util.Trabalho.Iniciar(true), open a child form through Util.Abrir_Formulario_Filho by passing a
 * namespace path and a form class name, and then call Util.Trabalho.Descansar(). The Sistema
 * handlers also call _Painel_Controle.Painel_Util and the footer refresh on the main form.
 */
using System.Windows.Forms;

using BriveVan;

namespace BriveVan {
    public static class mdiPrincipal_Ribbon_Menu {
        internal static void BarButtonItem_Menu_ItemClick( mdiPrincipal mdiPrincipal ) {
            // Shows the dock panel on the passed-in form, so it only works on the instance whose
            // dockPanel_Menu belongs to that form.
            mdiPrincipal.dockPanel_Menu.Show();
        }
    }

    public static class mdiPrincipal_Ribbon_BI {
        internal static void barButtonItem_Dashboards_ItemClick( mdiPrincipal mdiPrincipal ) {
            Util.Trabalho.Iniciar( true );
            // The second and third arguments name the child's namespace path and form class
            // separately; this call and the PDF viewer pass true as the last argument, while the
            // others pass false.
            Util.Abrir_Formulario_Filho( mdiPrincipal, "Consultas._DashBoards", "frmDashboard_Central", true );
            Util.Trabalho.Descansar();
        }

        internal static void BarButtonItem_BI_Pivot_ItemClick( mdiPrincipal mdiPrincipal ) {
            // Descansar is called after the child form opens, so the Iniciar span covers only the
            // opening step.
            Util.Trabalho.Iniciar( true );
            Util.Abrir_Formulario_Filho( mdiPrincipal, "Consultas._SQLQuery", "frmSQL_Explorer", false );
            Util.Trabalho.Descansar();
        }

        internal static void BarButtonItem_Bom_Dia_ItemClick( mdiPrincipal mdiPrincipal ) {
            Util.Trabalho.Iniciar( true );
            Util.Abrir_Formulario_Filho( mdiPrincipal, "Consultas._Bom_Dia", "frmBom_Dia", false );
            Util.Trabalho.Descansar();
        }
    }

    public static class mdiPrincipal_Ribbon_CRM_WF {
        internal static void BarButtonItem_Projetos_ItemClick( mdiPrincipal mdiPrincipal ) {
            Util.Trabalho.Iniciar( true );
            Util.Abrir_Formulario_Filho( mdiPrincipal, "Projetos.Manutencao_Projetos", "frmManutencao_Projetos", false );
            Util.Trabalho.Descansar();
        }

        internal static void BarButtonItem_Email_ItemClick( mdiPrincipal mdiPrincipal ) {
            Util.Trabalho.Iniciar( true );
            Util.Abrir_Formulario_Filho( mdiPrincipal, "Utilitario.Email", "frmEmail_Explorer", false );
            Util.Trabalho.Descansar();
        }
    }

    public static class mdiPrincipal_Ribbon_Utilitarios {
        internal static void BarButtonItem_Visualizar_PDF_ItemClick( mdiPrincipal mdiPrincipal ) {
            Util.Trabalho.Iniciar( true );
            Util.Abrir_Formulario_Filho( mdiPrincipal, "Utilitario", "frmDocumento_PDF", true );
            Util.Trabalho.Descansar();
        }

        internal static void BarButtonItem_Contatos_Ramais_ItemClick( mdiPrincipal mdiPrincipal ) {
            Util.Trabalho.Iniciar( true );

            Utilitario.frmContatos_Ramais _frmContatos_Ramais = new Utilitario.frmContatos_Ramais();

            // Carregar runs before Descansar, so loading the dialog's data falls inside the
            // Iniciar span.
            _frmContatos_Ramais.Carregar();

            Util.Trabalho.Descansar();

            // ShowDialog is modal and blocks until the dialog closes, which is why Descansar is
            // called first instead of after this line.
            _frmContatos_Ramais.ShowDialog();
        }
    }

    public static class mdiPrincipal_Ribbon_Sistema {
        internal static void BarButtonItem_Painel_Controle_ItemClick( mdiPrincipal mdiPrincipal ) {
            // The form is picked by an identifier string, not by a namespace and class name as in
            // the other groups.
            _Painel_Controle.Painel_Util.Abrir_Formulario( "#07DA460E-C742-483B-9EC3-34456484F001" );
            // Hides the radial menu popup once the form has been opened from it.
            mdiPrincipal.radialMenu_Opcoes.HidePopup();
        }

        internal static void BarButtonItem_Usuarios_Grupos_ItemClick( mdiPrincipal mdiPrincipal ) {
            _Painel_Controle.Painel_Util.Abrir_Formulario( "#B4B40491-3CE7-431B-ACFB-1EDCF2BFCC2F" );
            mdiPrincipal.radialMenu_Opcoes.HidePopup();
        }

        internal static void BarButtonItem_Alterar_Senha_ItemClick( mdiPrincipal mdiPrincipal ) {
        }

        internal static void barButtonItem_Alterar_Filial_ItemClick( mdiPrincipal mdiPrincipal ) {
            Util.Logon.Alternar_Filial();
            // Refreshes the footer indicators after the switch, so they match the branch that is
            // now selected.
            mdiPrincipal_RibbonForm.Atualizar_Indicadores_Rodape( mdiPrincipal );
        }
        internal static void BarButtonItem_Liberacao_Bloqueios_ItemClick( mdiPrincipal mdiPrincipal ) {
            Util.Trabalho.Iniciar( true );
            Util.Abrir_Formulario_Filho( mdiPrincipal, "_Painel_Controle.Restricao_Asalreraa.Liberacao", "frmLiberacao_Asalreraa", false );
            Util.Trabalho.Descansar();
        }
    }
}
