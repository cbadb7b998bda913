/*
 * Builds the fiscal rules window: nine user controls, created once as fields, are registered in
 * two groups of a navigation menu that fills the area below the ribbon. Choosing an entry raises
 * the menu's selection event. The handler matches the chosen control by type, has it add its
 * commands to the form's single ribbon page and, for most controls, load its data. The same
 * instances are reused on every later selection, so state kept inside a control carries over
 * between visits.
 */
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using BarItem = DevExpress.XtraBars.BarItem;
using RibbonStatusBar = DevExpress.XtraBars.Ribbon.RibbonStatusBar;
using BriveVan.Objetos;

namespace BriveVan.Fiscal.Mapa_Fiscal
{
    public partial class frmMapa_Fiscal : RibbonForm
    {
        /// <summary>
        /// Each control is created when the form is constructed, before InitializeComponent runs,
        /// so every instance exists by the time it is handed to the menu.
        /// </summary>
        uscMapa_Fiscal_Regras myUscMapa_Fiscal_Regras = new uscMapa_Fiscal_Regras();
        uscMapa_Fiscal_Regras_RT myUscMapa_Fiscal_Regras_RT = new uscMapa_Fiscal_Regras_RT();
        uscMapa_Fiscal_Aliquotas_Estaduais myUscMapa_Fiscal_Aliquotas = new uscMapa_Fiscal_Aliquotas_Estaduais();
        uscMapa_Fiscal_NCM myUscMapa_Fiscal_NCM = new uscMapa_Fiscal_NCM();
        uscMapa_Fiscal_CFOP myUscMapa_Fiscal_CFOP = new uscMapa_Fiscal_CFOP();
        uscMapa_Fiscal_Mov_Filial myUscMapa_Fiscal_Mov_Filial = new uscMapa_Fiscal_Mov_Filial();
        uscMapa_Fiscal_Mascaras_UN myUscMapa_Fiscal_Mascaras_UN = new uscMapa_Fiscal_Mascaras_UN();
        uscMapa_Fiscal_RT_CST myUscMapa_Fiscal_RT_CST = new uscMapa_Fiscal_RT_CST();
        uscMapa_Fiscal_RT_cClassTrib myUscMapa_Fiscal_RT_cClassTrib = new uscMapa_Fiscal_RT_cClassTrib();

        public frmMapa_Fiscal()
        {
            InitializeComponent();

            // The handler is attached before Inicializar_Componentes so that any selection event
            // raised by the initial selection there is already handled.
            caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Groups and items are added between this call and CALTARIX_EndUpdate. Keep the two
            // calls balanced, and make the initial selection only after EndUpdate, once all items
            // exist.
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();

            // Menu order follows call order: six items are added after this group and three after
            // the IBS/CBS group below.
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções");

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Regras Tributárias", myUscMapa_Fiscal_Regras);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Alíquotas Internas e Interestaduais", myUscMapa_Fiscal_Aliquotas);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Listagem de NCM", myUscMapa_Fiscal_NCM);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Listagem de CFOP", myUscMapa_Fiscal_CFOP);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Restrições Movimento x Filial", myUscMapa_Fiscal_Mov_Filial);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Conversões Unitárias de Saída", myUscMapa_Fiscal_Mascaras_UN);

            // Grupo Reforma - Reforma Tributária IBS/CBS
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Reforma - IBS/CBS");
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Regras Tributárias (RT)", myUscMapa_Fiscal_Regras_RT);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("CST", myUscMapa_Fiscal_RT_CST);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("cClassTrib", myUscMapa_Fiscal_RT_cClassTrib);

            caltarixMenu_Navegacao.CALTARIX_EndUpdate();

            // Opens the window on the tax rules control. It was added first, so the selection
            // points at an entry that is already registered.
            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myUscMapa_Fiscal_Regras);

            // Menu and title display are switched on only after the items are in place.
            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = true;

            // Hides the status bar set up in the designer, so the navigation menu, docked to fill,
            // takes the space below the ribbon.
            ribbonStatusBar.Visible = false;
        }

        /// <summary>
        /// Receives the control behind the chosen menu entry. Each branch casts it to its type and
        /// calls Criar_Ribbon with the shared ribbonPage_Principal, then Carregar.
        /// uscMapa_Fiscal_Mov_Filial only gets Criar_Ribbon. A control that matches no branch gets
        /// neither ribbon commands nor loading.
        /// </summary>
        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            if (e.Controle is uscMapa_Fiscal_Regras)
            {
                ((uscMapa_Fiscal_Regras)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscMapa_Fiscal_Regras)e.Controle).Carregar();
            }
            else if (e.Controle is uscMapa_Fiscal_Regras_RT)
            {
                ((uscMapa_Fiscal_Regras_RT)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscMapa_Fiscal_Regras_RT)e.Controle).Carregar();
            }
            else if (e.Controle is uscMapa_Fiscal_Aliquotas_Estaduais)
            {
                ((uscMapa_Fiscal_Aliquotas_Estaduais)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscMapa_Fiscal_Aliquotas_Estaduais)e.Controle).Carregar();
            }
            else if (e.Controle is uscMapa_Fiscal_NCM)
            {
                ((uscMapa_Fiscal_NCM)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscMapa_Fiscal_NCM)e.Controle).Carregar();
            }
            else if (e.Controle is uscMapa_Fiscal_CFOP)
            {
                ((uscMapa_Fiscal_CFOP)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscMapa_Fiscal_CFOP)e.Controle).Carregar();
            }
            else if (e.Controle is uscMapa_Fiscal_Mov_Filial)
            {
                ((uscMapa_Fiscal_Mov_Filial)e.Controle).Criar_Ribbon(ribbonPage_Principal);
            }
            else if (e.Controle is uscMapa_Fiscal_Mascaras_UN)
            {
                ((uscMapa_Fiscal_Mascaras_UN)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscMapa_Fiscal_Mascaras_UN)e.Controle).Carregar();
            }
            else if (e.Controle is uscMapa_Fiscal_RT_CST)
            {
                ((uscMapa_Fiscal_RT_CST)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscMapa_Fiscal_RT_CST)e.Controle).Carregar();
            }
            else if (e.Controle is uscMapa_Fiscal_RT_cClassTrib)
            {
                ((uscMapa_Fiscal_RT_cClassTrib)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscMapa_Fiscal_RT_cClassTrib)e.Controle).Carregar();
            }
        }
    }
}
