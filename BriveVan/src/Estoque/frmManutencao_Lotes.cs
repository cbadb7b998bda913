/*
 * Hosts the lot screens in one ribbon form: clicking an item in the left accordion loads that
 * item's user control into the right-hand panel. Inicializar_Componentes stores each control in
 * its item's Tag, the shared click handler builds a title from the item and its group, and
 * Carregar_Painel_Consulta swaps the panel, lets the control build its ribbon page and load data,
 * then refreshes the MDI ribbon merge.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;

namespace BriveVan.Estoque
{
    public partial class frmManutencao_Lotes : RibbonForm
    {
        #region "Objetos"

        /// <summary>
        /// Each screen is created once with the form and kept in a field, so switching back to an
        /// item reuses the same instance and whatever state it holds.
        /// </summary>
        private uscManutencao_Lotes_Inventario myManutencao_Lotes_Inventario = new uscManutencao_Lotes_Inventario();
        private uscManutencao_Lotes_Entrada_Saida_Com_Mov myManutencao_Lotes_Entrada_Saida_Com_Mov = new uscManutencao_Lotes_Entrada_Saida_Com_Mov();
        private uscManutencao_Lotes_Entrada_Saida_Sem_Mov myManutencao_Lotes_Entrada_Saida_Sem_Mov = new uscManutencao_Lotes_Entrada_Saida_Sem_Mov();

        #endregion

        public frmManutencao_Lotes()
        {
            InitializeComponent();
        }

        private void frmManutencao_Lotes_Load(object sender, EventArgs e)
        {
            accordionControlElement_Modo_Inventario.Click += AccordionControlElement_Click;
            accordionControlElement_Entrada_Saida_Mov_Com.Click += AccordionControlElement_Click;
            accordionControlElement_Entrada_Saida_Mov_Sem.Click += AccordionControlElement_Click;

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            accordionControl_Menu.AllowItemSelection = true;
            ribbon_Principal.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            ribbon_Principal.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

            // Two of the three items are disabled here and only the Sem Movimento item is left
            // clickable, though all three get their control in Tag.
            accordionControlElement_Modo_Inventario.Tag = myManutencao_Lotes_Inventario;
            accordionControlElement_Modo_Inventario.Enabled = false;

            accordionControlElement_Entrada_Saida_Mov_Com.Tag = myManutencao_Lotes_Entrada_Saida_Com_Mov;
            accordionControlElement_Entrada_Saida_Mov_Com.Enabled = false;

            accordionControlElement_Entrada_Saida_Mov_Sem.Tag = myManutencao_Lotes_Entrada_Saida_Sem_Mov;
        }

        private void AccordionControlElement_Click(object sender, EventArgs e)
        {
            // The title joins the group text and the item text, e.g. "Entrada e Saída - Sem
            // Movimento de Estoque"; all three items sit under a group in the designer, so
            // OwnerElement is that group.
            string sTitulo = ((sender as AccordionControlElement).OwnerElement as AccordionControlElement).Text +
                             " - " +
                             (sender as AccordionControlElement).Text;

            Carregar_Painel_Consulta(sTitulo, (sender as AccordionControlElement).Tag as Control);
        }

        private void Carregar_Painel_Consulta(string sTitulo, Control objControle)
        {
            BriveVan.Util.Trabalho.Iniciar(true);

            // The ribbon page is cleared before the new control adds its own items, so buttons
            // from the previous screen do not remain.
            BriveVan.Util.Guidelines.Tela_Manutencao.Limpar_Ribbon(ribbonPage_Principal);

            groupControl_Main.Text = sTitulo;
            // Clear detaches the previous screen without disposing it, so the instance cached in
            // its field stays usable for the next switch.
            panelControl_Main.Controls.Clear();

            objControle.Dock = DockStyle.Fill;
            panelControl_Main.Controls.Add(objControle);         

            // Each screen is cast to its own class for these calls; a control of any other type
            // would be shown but get no ribbon page and no data load.
            if (objControle is uscManutencao_Lotes_Inventario)
            {
                (objControle as uscManutencao_Lotes_Inventario).Criar_RibbonPage(ribbonPage_Principal);
                (objControle as uscManutencao_Lotes_Inventario).Carregar();
            }
            else if (objControle is uscManutencao_Lotes_Entrada_Saida_Com_Mov)
            {
                (objControle as uscManutencao_Lotes_Entrada_Saida_Com_Mov).Criar_RibbonPage(ribbonPage_Principal);
                (objControle as uscManutencao_Lotes_Entrada_Saida_Com_Mov).Carregar();
            }
            else if (objControle is uscManutencao_Lotes_Entrada_Saida_Sem_Mov)
            {
                (objControle as uscManutencao_Lotes_Entrada_Saida_Sem_Mov).Criar_RibbonPage(ribbonPage_Principal);
                (objControle as uscManutencao_Lotes_Entrada_Saida_Sem_Mov).Carregar();
            }

            // The merge is refreshed after the page is rebuilt so the MDI parent's ribbon shows
            // the new items, then this page is selected.
            BriveVan.Util.FormularioMDI.Atualizar_Merge(ribbon_Principal);
            BriveVan.Util.FormularioMDI.Selecionar_RibbonPage(ribbonPage_Principal);

            accordionControl_Menu.UseWaitCursor = false;
            accordionControl_Menu.Cursor = Cursors.Arrow;

            objControle.UseWaitCursor = false;
            objControle.Cursor = Cursors.Arrow;

            BriveVan.Util.Trabalho.Descansar();
        }
    }
}
