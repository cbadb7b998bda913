/*
 * Hosts three query panels, one per accordion item, inside a ribbon form. Clicking an item looks
 * up the control stored in that item's Tag and places it in the main panel, titled with its group
 * and item text. The form first removes ribbon groups tagged "##", then lets the chosen control
 * add its own groups to the shared page, and then refreshes the MDI ribbon merge. On load, clicks
 * are wired, the Tags are filled, and the third-party invoices item is opened.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;

namespace BriveVan.Fiscal.Repositorio_XML
{
    public partial class frmRepositorio_XML : DevExpress.XtraBars.Ribbon.RibbonForm 
    {
        /// <summary>
        /// Each panel is created once with the form and reused on every switch, so its state
        /// survives moving between items.
        /// </summary>
        private uscRepositorio_XML_NF_Terceiros myRepositorio_XML_NF_Terceiros = new uscRepositorio_XML_NF_Terceiros();
        private uscRepositorio_XML_NF_Propria myRepositorio_XML_NF_Propria = new uscRepositorio_XML_NF_Propria();
        private uscRepositorio_XML_Inutilizacoes myRepositorio_XML_Inutilizacoes = new uscRepositorio_XML_Inutilizacoes();

        public frmRepositorio_XML()
        {
            InitializeComponent();
        }

        private void frmRepositorio_XML_Load(object sender, EventArgs e)
        {
            // Handlers are attached only here, and Inicializar_Componentes runs right after. The
            // Tags therefore need to be set before any click can reach
            // AccordionControlElement_Click.
            this.accordionControlElement_NF_Proprias.Click += new System.EventHandler(this.AccordionControlElement_Click);
            this.accordionControlElement_NF_Terceiros.Click += new System.EventHandler(this.AccordionControlElement_Click);
            this.accordionControlElement_Inutilizacoes.Click += new System.EventHandler(this.AccordionControlElement_Click);

            this.Inicializar_Componentes();
        }

        private void AccordionControlElement_Click(object sender, EventArgs e)
        {
            AccordionControlElement objElemento = (sender as AccordionControlElement);
            // Builds the group title from the owner's text. For example, the third-party item
            // gives "Repositório - Notas Fiscais de Terceiros".
            string sTitulo = (objElemento.OwnerElement.Text + " - " + objElemento.Text);
            Carregar_Painel_Consulta(sTitulo, objElemento.Tag as Control);
        }

        private void Carregar_Painel_Consulta(string sTitulo, Control objControle)
        {
            // Groups left by the previous panel are removed before the new panel adds its own, so
            // the page does not build up duplicates.
            Limpar_Ribbon(ribbonPage_Principal);

            this.groupControl_Main.Text = sTitulo;
            this.panelControl_Main.Controls.Clear();
            this.panelControl_Main.Controls.Add(objControle);

            if (objControle is uscRepositorio_XML_NF_Terceiros)
            {
                uscRepositorio_XML_NF_Terceiros myUsc = (objControle as uscRepositorio_XML_NF_Terceiros);
                myUsc.Criar_RibbonPage(this.ribbonPage_Principal);
            }
            else if (objControle is uscRepositorio_XML_NF_Propria)
            {
                uscRepositorio_XML_NF_Propria myUsc = (objControle as uscRepositorio_XML_NF_Propria);
                myUsc.Criar_RibbonPage(this.ribbonPage_Principal);
            }
            else if (objControle is uscRepositorio_XML_Inutilizacoes)
            {
                uscRepositorio_XML_Inutilizacoes myUsc = (objControle as uscRepositorio_XML_Inutilizacoes);
                myUsc.Criar_RibbonPage(this.ribbonPage_Principal);
            }

            // Runs after the panel has built its groups, so the merged ribbon shows the new ones.
            Util.FormularioMDI.Atualizar_Merge(ribbon_Principal);
            Util.FormularioMDI.Selecionar_RibbonPage(ribbonPage_Principal);

            accordionControl_Menu.UseWaitCursor = false;
            accordionControl_Menu.Cursor = Cursors.Arrow;

            objControle.UseWaitCursor = false;
            objControle.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Takes each group whose Tag text is "##", removes its items from the ribbon's Items, and
        /// then removes the group. Groups without a Tag or with any other Tag are left alone.
        /// </summary>
        private void Limpar_Ribbon(RibbonPage ribbonPage)
        {
            RibbonPageGroupCollection colGroup = ribbonPage.Groups;
            List<RibbonPageGroup> listGroup = new List<RibbonPageGroup>();

            foreach (RibbonPageGroup oGroup in colGroup)
            {
                if (oGroup.Tag != null)
                {
                    if (oGroup.Tag.ToString() == "##")
                    {
                        RibbonPageGroupItemLinkCollection colItems = oGroup.ItemLinks;
                        for (int i = 0; i < colItems.Count; i++)
                        {
                            BarItem barItem = colItems[i].Item;
                            ribbonPage.Ribbon.Items.Remove(barItem);
                        }
                        listGroup.Add(oGroup);
                    }
                }
            }

            // Removal happens in a second loop because removing groups while enumerating Groups
            // would change the collection being iterated.
            foreach (RibbonPageGroup oGroup in listGroup)
            {
                ribbonPage.Groups.Remove(oGroup);
            }
        }
        #region Métodos Privados

        private void Inicializar_Componentes()
        {
            // Image collections are assigned before the first panel load below builds any ribbon
            // groups.
            this.ribbon_Principal.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            this.ribbon_Principal.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

            this.accordionControlElement_NF_Terceiros.Tag = this.myRepositorio_XML_NF_Terceiros;
            this.accordionControlElement_NF_Proprias.Tag = this.myRepositorio_XML_NF_Propria;
            this.accordionControlElement_Inutilizacoes.Tag = this.myRepositorio_XML_Inutilizacoes;

            // Selecting the item and calling the handler directly opens the third-party panel at
            // startup. The handler does not read e, so passing null is harmless.
            this.accordionControl_Menu.SelectElement(this.accordionControlElement_NF_Terceiros);
            this.AccordionControlElement_Click(this.accordionControlElement_NF_Terceiros, null);
        }
        #endregion        
    }
}
