/*
 * Shows a tabbed "Carteira de Inadimplência" screen with a synthetic view and a pivot-table view
 * in a navigation menu on a ribbon form. The constructor builds the layout, subscribes to the
 * menu's selection event, then registers both views and selects the synthetic one. On each
 * selection, the chosen view builds its ribbon on the shared principal page and loads its data.
 * The pivot reuses the synthetic view's grid view as its query source.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using CALTARIX.IO;
using BriveVan;
using BriveVan._Componentes;
using CALTARIX.Winforms;
using BriveVan.Global;

namespace BriveVan.Financeiro.Carteira_Inadimplencia
{
    public partial class frmCarteira_Inadimplencia : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Both views are created with the form and kept for its lifetime, so the handler works on
        /// the same instances the menu holds.
        /// </summary>
        private uscCarteira_Inadimplencia_Sintetico myCarteira_Inadimplencia_Sintetico = new uscCarteira_Inadimplencia_Sintetico();
        private uscCarteira_Inadimplencia_Pivot myCarteira_Inadimplencia_Pivot = new uscCarteira_Inadimplencia_Pivot();


        public frmCarteira_Inadimplencia()
        {
            InitializeComponent();
            // The handler is attached before Inicializar_Componentes makes its initial selection.
            uscMenu_Navegacao_Inadimplencia.CALTARIX_Selecionar += new System.EventHandler<BriveVan._Componentes.uscMenu_Navegacao_SelecionarEventArgs>(this.UscMenu_Navegacao_Inadimplencia_CALTARIX_Selecionar);
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            uscMenu_Navegacao_Inadimplencia.CALTARIX_BeginUpdate();
            uscMenu_Navegacao_Inadimplencia.CALTARIX_Adicionar_Grupo("Opções");
            uscMenu_Navegacao_Inadimplencia.CALTARIX_Adicionar_Item("Sintético", myCarteira_Inadimplencia_Sintetico, true);
            uscMenu_Navegacao_Inadimplencia.CALTARIX_Adicionar_Item("Tabela Dinâmica", myCarteira_Inadimplencia_Pivot, true);
            uscMenu_Navegacao_Inadimplencia.CALTARIX_EndUpdate();
            uscMenu_Navegacao_Inadimplencia.CALTARIX_Selecionar_Item(myCarteira_Inadimplencia_Sintetico);
            ribbonStatusBar.Visible = false;
        }

        private void UscMenu_Navegacao_Inadimplencia_CALTARIX_Selecionar(object sender, BriveVan._Componentes.uscMenu_Navegacao_SelecionarEventArgs e)
        {
            if (e.Controle is uscCarteira_Inadimplencia_Sintetico)
            {
                ((uscCarteira_Inadimplencia_Sintetico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscCarteira_Inadimplencia_Sintetico)e.Controle).Carregar();

                // The grid view is handed over only once. Until the synthetic view has been
                // selected, this handler assigns nothing to the pivot's GridView_Consulta.
                if (myCarteira_Inadimplencia_Pivot.GridView_Consulta == null)
                    myCarteira_Inadimplencia_Pivot.GridView_Consulta = myCarteira_Inadimplencia_Sintetico.GridView_Sintetico;
            }


            if (e.Controle is uscCarteira_Inadimplencia_Pivot)
            {
                ((uscCarteira_Inadimplencia_Pivot)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscCarteira_Inadimplencia_Pivot)e.Controle).Carregar();
            }
        }
    }
}
