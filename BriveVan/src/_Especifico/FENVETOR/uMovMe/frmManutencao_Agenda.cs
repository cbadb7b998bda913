/*
 * A ribbon window that hosts three schedule views behind a navigation menu: a synthetic view and
 * two summary models. Each view is created once as a field and added to the menu. When the menu
 * reports a selection, the chosen view builds its commands on the shared Principal ribbon page and
 * then loads its data. The window starts on the synthetic view.
 */
using CALTARIX;
using CALTARIX.Funcoes;
using BriveVan.Componentes;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using System.Windows.Forms;
using static BriveVan.Util;

namespace BriveVan._Especifico.FENVETOR.uMovMe
{
    public partial class frmManutencao_Agenda : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region Declaracoes  

        /// <summary>
        /// Created once with the form, so switching back to a view reuses the same instance and
        /// whatever state it holds.
        /// </summary>
        private uscManutencao_Agenda_Sintetico myManutencao_Agenda_Sintetico = new uscManutencao_Agenda_Sintetico();
        private uscManutencao_Agenda_Resumo_V2 myManutencao_Agenda_Resumo_V2 = new uscManutencao_Agenda_Resumo_V2();
        private uscManutencao_Agenda_Resumo myManutencao_Agenda_Resumo = new uscManutencao_Agenda_Resumo();
        #endregion
        #region Construtor  
        public frmManutencao_Agenda()
        {
            InitializeComponent();

            // Subscribed before Inicializar_Componentes, so if selecting the default item raises
            // CALTARIX_Selecionar, that view gets its ribbon and data like any later selection.
            this.caltarixMenu_Navegacao_Agenda.CALTARIX_Selecionar += CaltarixMenu_Navegacao_Agenda_CALTARIX_Selecionar;

            Inicializar_Componentes();
        }
        #endregion
        #region Metodos  
        private void Inicializar_Componentes()
        {
            // Items are added between BeginUpdate and EndUpdate, so the menu is filled in one
            // batch before any item is selected.
            this.caltarixMenu_Navegacao_Agenda.CALTARIX_BeginUpdate();
            this.caltarixMenu_Navegacao_Agenda.CALTARIX_Adicionar_Grupo("Opções", null, true);
            this.caltarixMenu_Navegacao_Agenda.CALTARIX_Adicionar_Item("Sintético", this.myManutencao_Agenda_Sintetico, true, "", null, null);
            this.caltarixMenu_Navegacao_Agenda.CALTARIX_Adicionar_Item("Agenda Modelo 1", this.myManutencao_Agenda_Resumo_V2, true, "", null, null);
            this.caltarixMenu_Navegacao_Agenda.CALTARIX_Adicionar_Item("Agenda Modelo 2", this.myManutencao_Agenda_Resumo, true, "", null, null);
            this.caltarixMenu_Navegacao_Agenda.CALTARIX_EndUpdate();

            // Selecting only after EndUpdate ensures the item already exists in the menu when it
            // is chosen.
            this.caltarixMenu_Navegacao_Agenda.CALTARIX_Selecionar_Item(this.myManutencao_Agenda_Sintetico);

            this.caltarixMenu_Navegacao_Agenda.CALTARIX_Exibir_Menu = true;
            this.caltarixMenu_Navegacao_Agenda.CALTARIX_Exibir_Titulo = false;

            // The status bar is hidden, leaving only the ribbon and the menu visible.
            this.ribbonStatusBar.Visible = false;
        }

        /// <summary>
        /// Each matching view builds its commands on the one shared ribbon page and then loads its
        /// data. A control of any other type is ignored. Because Carregar is called on every
        /// selection, a view's data is reloaded each time that view is picked.
        /// </summary>
        private void CaltarixMenu_Navegacao_Agenda_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            if (e.Controle is uscManutencao_Agenda_Sintetico)
            {
                ((uscManutencao_Agenda_Sintetico)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscManutencao_Agenda_Sintetico)e.Controle).Carregar();
            }
            if (e.Controle is uscManutencao_Agenda_Resumo_V2)
            {
                ((uscManutencao_Agenda_Resumo_V2)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscManutencao_Agenda_Resumo_V2)e.Controle).Carregar();
            }
            if (e.Controle is uscManutencao_Agenda_Resumo)
            {
                ((uscManutencao_Agenda_Resumo)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscManutencao_Agenda_Resumo)e.Controle).Carregar();
            }
        }
        #endregion
    }
}
