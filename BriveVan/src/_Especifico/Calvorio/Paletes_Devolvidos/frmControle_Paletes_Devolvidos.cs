/*
 * Hosts a ribbon form whose navigation menu holds one "Sintético" entry backed by a single
 * uscControle_Paletes_Devolvidos created along with the form. On Load the selection handler is
 * subscribed before the entry is added and selected, so that selection can reach it; the handler
 * then gives the control the main ribbon page and calls its Carregar.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using BriveVan.Componentes;

namespace BriveVan._Especifico.Calvorio.Paletes_Devolvidos
{
    public partial class frmControle_Paletes_Devolvidos : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private uscControle_Paletes_Devolvidos myControle_Paletes_Devolvidos = new uscControle_Paletes_Devolvidos();

        public frmControle_Paletes_Devolvidos()
        {
            InitializeComponent();
        }

        private void frmManutencao_OS_Interna_Load(object sender, EventArgs e)
        {
            uscMenu_Navegacao.CALTARIX_Selecionar_Apos_Renderizar += UscMenu_Navegacao_CALTARIX_Selecionar;
            Inicializar_Componentes();
        }

        private void UscMenu_Navegacao_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // The type check keeps other controls from being handled.
            if (e.Controle is uscControle_Paletes_Devolvidos)
            {
                ((uscControle_Paletes_Devolvidos)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscControle_Paletes_Devolvidos)e.Controle).Carregar();
            }
            
         }

          /// <summary>
          /// Builds the menu between BeginUpdate and EndUpdate, selects the entry, then hides the
          /// menu, title and status bar so only the ribbon and the control show.
          /// </summary>
          private void Inicializar_Componentes()
            {
              uscMenu_Navegacao.CALTARIX_BeginUpdate();
              uscMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções", null);
              uscMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", myControle_Paletes_Devolvidos);
              uscMenu_Navegacao.CALTARIX_EndUpdate();
              uscMenu_Navegacao.CALTARIX_Selecionar_Item(myControle_Paletes_Devolvidos);
              uscMenu_Navegacao.CALTARIX_Exibir_Menu = false;
              uscMenu_Navegacao.CALTARIX_Exibir_Titulo = false;
              ribbonStatusBar.Visible = false;
           }
        
    }
}
