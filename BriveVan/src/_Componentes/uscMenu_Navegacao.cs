/*
 * A user control with a side accordion menu and a content panel. Callers add groups and then
 * items, and each item is linked to a control. Clicking an item, or selecting it in code by its
 * linked control, docks that control as the only child of the panel, sets the caption from the
 * owner and item text, raises CALTARIX_Selecionar and refreshes the parent form's ribbon. The last
 * added group is shared state between CALTARIX_Adicionar_Grupo and CALTARIX_Adicionar_Item, and
 * the ribbon is cached after it is first found.
 */
using DevExpress.XtraBars.Navigation;
using CALTARIX.Winforms;
using System;
using System.ComponentModel;
using System.Windows.Forms;

using static BriveVan.Util;

namespace BriveVan._Componentes
{
    public partial class uscMenu_Navegacao : UserControl
    {
        // Declarações com escopo no formulário.

        private AccordionControlElement myUltimo_Grupo;
        /// <summary>
        /// Cached on the first screen load that finds a RibbonControl among the parent form's
        /// direct controls. It stays null, and the search is repeated on the next load, while none
        /// is found.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbon_Principal;

        /// <summary>
        /// Raised after every successful screen load, once the control is already in the panel and
        /// before the ribbon merge. Its sender is the clicked menu element and Controle is the
        /// loaded control.
        /// </summary>
        public event EventHandler<uscMenu_Navegacao_SelecionarEventArgs> CALTARIX_Selecionar;

        #region "[ =========================== CALTARIX ============================ ]"
        //  ______________
        // |              |
        // |  P R O P R I |
        // |              |   Propriedades especializadas do componente.
        // |--------------|   É necessario NÂO esquecer de colocar o atribute [ Category("CALTARIX") ]
        // |              |
        // |  D A   C P D |
        // |______________|

        [Browsable(true)]
        [Description("Habilita ou Desabilita o espaço para o título no topo do painel")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public bool CALTARIX_Exibir_Titulo
        {
            get { return groupControl_Main.ShowCaption; }
            set { groupControl_Main.ShowCaption = value; }
        }

        /// <summary>
        /// Hiding the menu also hides the splitter, so no empty drag bar stays beside the content.
        /// </summary>
        [Browsable(true)]
        [Description("Habilita ou Desabilita o espaço para o título no topo do painel")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public bool CALTARIX_Exibir_Menu
        {
            get { return accordionControl_Menu.Visible; }
            set
            {
                accordionControl_Menu.Visible = value;
                splitterControl1.Visible = value;
            }
        }

        [Browsable(false)]
        [Description("Retorna o UserControl atualmente carregado dentro do objeto")]
        [Category("CALTARIX")]
        [DefaultValue(null)]
        public Control CALTARIX_UserControl_Selecionado
        {
            // The content panel holds at most one screen, because loading a screen clears it
            // first. It returns null before any item has been chosen or after CALTARIX_Limpar.
            get
            {
                // Retornar o primeiro componente qualquer hospedado no painel...
                if (panelControl_Main.Controls.Count > 0)
                    return panelControl_Main.Controls[0];
                else
                    return null;
            }
        }

        [Browsable(true)]
        [Description("Retorna ou Seta a largura do menu lateral")]
        [Category("CALTARIX")]
        [DefaultValue(158)]
        public int CALTARIX_Largura_Menu
        {
            get { return accordionControl_Menu.Width; }
            set { accordionControl_Menu.Width = value; }
        }
        #endregion

        public uscMenu_Navegacao()
        {
            InitializeComponent();
        }

        private void uscMenu_Navegacao_Load(object sender, EventArgs e)
        {
            accordionControl_Menu.AllowItemSelection = true;
        }

        /// <summary>
        /// Only the parent form's top-level controls are scanned, and the first RibbonControl found
        /// wins. Image collections are created only when the ribbon has none, so existing ones are
        /// kept.
        /// </summary>
        private void _Localizar_RibbonControl()
        {
            // Procurar pelo RibbonControl do formuário principal...
            if (myRibbon_Principal == null)
            {
                foreach (Control c in this.ParentForm.Controls)
                {
                    if (c is DevExpress.XtraBars.Ribbon.RibbonControl)
                    {
                        myRibbon_Principal = (DevExpress.XtraBars.Ribbon.RibbonControl)c;
                        
                        if (myRibbon_Principal.Images == null)
                            myRibbon_Principal.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
                        
                        if (myRibbon_Principal.LargeImages == null)
                            myRibbon_Principal.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();
                        
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Use this with CALTARIX_EndUpdate around a batch of group and item additions so the menu
        /// is redrawn once instead of after each addition.
        /// </summary>
        public void CALTARIX_BeginUpdate()
        {
            accordionControl_Menu.BeginUpdate();
        }

        public void CALTARIX_EndUpdate()
        {
            accordionControl_Menu.EndUpdate();
        }

        /// <summary>
        /// This empties the menu, the caption and the loaded screen. myUltimo_Grupo is left as it
        /// was.
        /// </summary>
        public void CALTARIX_Limpar()
        {
            accordionControl_Menu.Clear();
            groupControl_Main.Text = string.Empty;
            panelControl_Main.Controls.Clear();
        }

        /// <summary>
        /// The new group becomes the target for later items added without a parent, until another
        /// group is added.
        /// </summary>
        public void CALTARIX_Adicionar_Grupo(string sDescricao, System.Drawing.Image objImagem = null)
        {
            myUltimo_Grupo = accordionControl_Menu.AddGroup();
            myUltimo_Grupo.Text = sDescricao;
            myUltimo_Grupo.Expanded = true;

            if (objImagem != null)
                myUltimo_Grupo.Image = objImagem;
        }

        /// <summary>
        /// With no parent, the item goes into the most recently added group, so
        /// CALTARIX_Adicionar_Grupo must run first. With a parent, that parent is turned into an
        /// expanded group, so items can nest. The item's Tag holds the linked control, which
        /// ObjItem_Click later loads. sTAG is written to the linked control's own Tag, not to the
        /// item's.
        /// </summary>
        public AccordionControlElement CALTARIX_Adicionar_Item( string sDescricao, Control objControle_Vinculado, bool Habilitado = true, string sTAG = "", System.Drawing.Image objImagem = null, AccordionControlElement Elemento_Pai = null)
        {
            AccordionControlElement objItem = null;

            if (Elemento_Pai == null)
            {
                objItem = myUltimo_Grupo.Elements.Add();
            }
            else
            {
                objItem = Elemento_Pai.Elements.Add();
                Elemento_Pai.Style = ElementStyle.Group;
                Elemento_Pai.Expanded = true;
            }

            objItem.Text = sDescricao;

            if (!string.IsNullOrWhiteSpace(sTAG))
                objControle_Vinculado.Tag = sTAG;

            objItem.Tag = objControle_Vinculado;
            objItem.Style = ElementStyle.Item;
            objItem.Click += ObjItem_Click;
            objItem.Enabled = Habilitado;

            if (objImagem != null)
                objItem.Image = objImagem;

            return objItem;
        }

        public AccordionControlElement CALTARIX_Adicionar_Item(string sDescricao, Control objControle_Vinculado, System.Drawing.Image objImagem)
        {
            return CALTARIX_Adicionar_Item(sDescricao, objControle_Vinculado, true, string.Empty, objImagem, null);
        }

        /// <summary>
        /// Same as the overload before it, but the item can be nested under Elemento_Pai.
        /// </summary>
        public AccordionControlElement CALTARIX_Adicionar_Item(string sDescricao, Control objControle_Vinculado, System.Drawing.Image objImagem, AccordionControlElement Elemento_Pai = null)
        {
            return CALTARIX_Adicionar_Item(sDescricao, objControle_Vinculado, true, string.Empty, objImagem, Elemento_Pai);
        }

        /// <summary>
        /// Elements are matched by reference to the linked control. Every matching item is selected
        /// and loaded in turn, so if one control is linked to several items, the last one visited
        /// stays selected. If nothing matches, nothing changes.
        /// </summary>
        public void CALTARIX_Selecionar_Item(Control objControle_Vinculado)
        {
            accordionControl_Menu.ForEachElement(item =>
            {
                if (item.Style == ElementStyle.Item)
                {
                    if (item.Tag != null)
                    {
                        if ((item.Tag as Control) == objControle_Vinculado) 
                        {
                            accordionControl_Menu.SelectedElement = item;
                            ObjItem_Click(item, null);
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Only elements styled as items are matched, so groups, including parents turned into
        /// groups, are never disabled here.
        /// </summary>
        public void CALTARIX_Habilitar_Item(Control objControle_Vinculado, bool Habilitado)
        {
            accordionControl_Menu.ForEachElement(item =>
            {
                if (item.Style == ElementStyle.Item)
                {
                    if (item.Tag != null)
                    {
                        if ((item.Tag as Control) == objControle_Vinculado) 
                        {
                            item.Enabled = Habilitado;
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Does the same as CALTARIX_Habilitar_Item.
        /// </summary>
        public void CALTARIX_Habilitar(Control objControle_Vinculado, bool Habilitado)
        {
            accordionControl_Menu.ForEachElement(item =>
            {
                if (item.Style == ElementStyle.Item)
                    if (item.Tag != null)
                        if ((item.Tag as Control) == objControle_Vinculado)
                            item.Enabled = Habilitado;
            });
        }

        /// <summary>
        /// The caption joins the owner's text and the item's text. For example, group "Cadastros"
        /// and item "Clientes" give "Cadastros - Clientes". For a nested item, the owner is its
        /// parent element. e may be null when this is called from CALTARIX_Selecionar_Item.
        /// </summary>
        private void ObjItem_Click(object sender, EventArgs e)
        {
            // O segundo elemento é o real...
            string sTitulo = (sender as AccordionControlElement).OwnerElement.Text + " - " + (sender as AccordionControlElement).Text;
            _Carregar_Painel_Consulta(sTitulo, sender, (sender as AccordionControlElement).Tag as Control);
        }

        /// <summary>
        /// Rotina que se encarrega de limpar o Ribbon e Carregar o painel com o componente selecionado.
        /// </summary>
        private void _Carregar_Painel_Consulta(string sTitulo, object sender, Control objControle)
        {
            // Items whose Tag holds no control are ignored, and the current screen stays as it is.
            if (objControle == null)
                return;

            // Antes de Criar um novo componente, Limpar tudo antes...
            _Localizar_RibbonControl();

            // The first ribbon page is cleared before the new screen is added, and it is merged
            // and selected again after the event. Handlers of CALTARIX_Selecionar therefore run
            // against a cleared page.
            if (myRibbon_Principal != null)
                Guidelines.Tela_Manutencao.Limpar_Ribbon(myRibbon_Principal.Pages[0]);

            groupControl_Main.Text = sTitulo;

            // Ultimo elemento...
            panelControl_Main.Controls.Clear();
            objControle.Dock = DockStyle.Fill;
            panelControl_Main.Controls.Add(objControle);
            
            uscMenu_Navegacao_SelecionarEventArgs evt = new uscMenu_Navegacao_SelecionarEventArgs();
            evt.Controle = objControle;
            CALTARIX_Selecionar?.Invoke(sender, evt);

            if (myRibbon_Principal != null)
            {
                FormularioMDI.Atualizar_Merge(myRibbon_Principal);
                FormularioMDI.Selecionar_RibbonPage(myRibbon_Principal.Pages[0]);
            }
            
            // The wait cursor is reset on the menu, the loaded screen and the whole application,
            // so no busy cursor remains after loading.
            accordionControl_Menu.UseWaitCursor = false;
            accordionControl_Menu.Cursor = Cursors.Arrow;
            objControle.UseWaitCursor = false;
            objControle.Cursor = Cursors.Arrow;
            Application.UseWaitCursor = false;

            Trabalho.Descansar();
        }
    }

    /// <summary>
    /// Carries the control that was just loaded into the content panel.
    /// </summary>
    public class uscMenu_Navegacao_SelecionarEventArgs : EventArgs
    {
        public Control Controle {get;set;}
    }
}
