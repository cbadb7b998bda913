/*
 * A UserControl that pairs a left accordion menu with a content panel: each menu item carries a
 * Control in its Tag, and clicking the item (or calling CALTARIX_Selecionar_Item) docks that
 * control into the panel under a "Group - Item" title. Loading runs through
 * _Carregar_Painel_Consulta, which queues selections that arrive mid-load, and then
 * _Carregar_Painel_Consulta_Executar. That second method clears the parent form's first ribbon
 * page, raises CALTARIX_Selecionar before the control is placed and
 * CALTARIX_Selecionar_Apos_Renderizar after it, then updates the ribbon merge. Items added without
 * a parent go into the most recently created group, so a group must be added before such items.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using System.Collections.Generic;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Componentes
{
    public partial class CALTARIXMenu_Navegacao : UserControl
    {
        /// <summary>
        /// Group made by the latest CALTARIX_Adicionar_Grupo call; it is where
        /// CALTARIX_Adicionar_Item puts items when no Elemento_Pai is passed.
        /// </summary>
        private AccordionControlElement myUltimo_Grupo = null;

        /// <summary>
        /// Ribbon of the parent form, found on the first panel load and cached; stays null if the
        /// form has no RibbonControl among its direct child controls.
        /// </summary>
        private RibbonControl myRibbon_Principal = null;

        /// <summary>
        /// Ocorre no inicio do click do menu, e o programador manipula para abrir os eventuais dados necessários
        /// para que o conteudo da tela seja preenchido. Ou seja,
        /// deve ocorrer antes do CALTARIX_Selecionar_Apos_Renderizar.
        /// </summary>
        public event System.EventHandler<CALTARIXMenu_Navegacao_SelecionarEventArgs> CALTARIX_Selecionar;

        /// <summary>
        /// Ocorre apos o click do menu e o mesmo carregado na pagina, e o programador manipula para ser execultado algum evento. 
        /// Ou seja, deve ocorrer depois do CALTARIX_Selecionar.
        /// </summary>
        public event System.EventHandler<CALTARIXMenu_Navegacao_SelecionarEventArgs> CALTARIX_Selecionar_Apos_Renderizar;

        /// <summary>
        /// Gives callers the inner accordion so they can work with its elements directly.
        /// </summary>
        public AccordionControl CALTARIX_AccordionControl { get { return accordionControl_Menu; } }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("CALTARIX")]
        [System.ComponentModel.Description("Habilita ou Desabilita o espaço para o título no topo do painel")]
        [System.ComponentModel.DefaultValue(true)]
        public bool CALTARIX_Exibir_Titulo
        {
            get { return groupControl_Main.ShowCaption; }
            set { groupControl_Main.ShowCaption = value; }
        }
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("CALTARIX")]
        [System.ComponentModel.Description("Habilita ou Desabilita o espaço para o título no topo do painel")]
        [System.ComponentModel.DefaultValue(true)]
        public bool CALTARIX_Exibir_Menu
        {
            get { return accordionControl_Menu.Visible; }
            set
            {
                // The splitter is toggled with the menu so no bare splitter bar is left when the
                // menu is hidden.
                accordionControl_Menu.Visible = value;
                splitterControl1.Visible = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("CALTARIX")]
        [System.ComponentModel.Description("Retorna o UserControl atualmente carregado dentro do objeto")]
        [System.ComponentModel.DefaultValue(null)]
        public System.Windows.Forms.Control CALTARIX_UserControl_Selecionado
        {
            get {
                // Loading clears the panel before adding, so the first child is the control
                // currently shown; null before any load or after CALTARIX_Limpar.
                if (panelControl_Main.Controls.Count > 0)
                {
                    return panelControl_Main.Controls[0] as System.Windows.Forms.Control;
                }
                else
                { 
                    return null; 
                }
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("CALTARIX")]
        [System.ComponentModel.Description("Retorna ou Seta a largura do menu lateral")]
        [System.ComponentModel.DefaultValue(158)]
        public int CALTARIX_Largura_Menu
        {
            get { return accordionControl_Menu.Width; }
            set { accordionControl_Menu.Width=value; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("CALTARIX")]
        [System.ComponentModel.Description("Retorna a quantidade de elementos existentes no menu")]
        public int CALTARIX_Count
        {
            get {
                // Counts only top-level elements of the accordion (groups and root items), not
                // items nested inside groups.
                return this.CALTARIX_AccordionControl.Elements.Count;
            }
        }

        public CALTARIXMenu_Navegacao()
        {
            InitializeComponent();
        }

        private void uscMenu_Navegacao_Load(object sender, EventArgs e)
        {
            // Re-applies item selection at load time, on top of the designer setting, so the
            // clicked item stays highlighted.
            accordionControl_Menu.AllowItemSelection = true;
        }

        private void _Localizar_RibbonControl()
        {
            // The search runs only while nothing is cached; once a ribbon is found it is kept even
            // if this control later sits on another form. Only the first RibbonControl found
            // directly on the form is used.
            if (myRibbon_Principal == null && this.ParentForm != null)
            {
                for (int i = 0; i < this.ParentForm.Controls.Count; i++)
                {
                    if (this.ParentForm.Controls[i] as RibbonControl != null)
                    {
                        myRibbon_Principal = this.ParentForm.Controls[i] as RibbonControl;
                        // Empty image collections on the ribbon are filled so that image indexes
                        // used by merged pages have a source.
                        if (myRibbon_Principal.Images == null)
                        {
                            myRibbon_Principal.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
                        }
                        if (myRibbon_Principal.LargeImages == null)
                        {
                            myRibbon_Principal.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Every call must be matched by CALTARIX_EndUpdate, otherwise the menu stops repainting.
        /// </summary>
        public void CALTARIX_BeginUpdate()
        {
            accordionControl_Menu.BeginUpdate();
        }

        /// <summary>
        /// Must follow each CALTARIX_BeginUpdate call.
        /// </summary>
        public void CALTARIX_EndUpdate()
        {
            accordionControl_Menu.EndUpdate();
        }

        /// <summary>
        ///  Limpa os grupos e itens do menu lateral e o painel desocupavel onde estará
        ///  as telas do sistema.
        /// </summary>
        public void CALTARIX_Limpar()
        {
            accordionControl_Menu.Clear();
            groupControl_Main.Text = System.String.Empty;
            // Emptying the panel as well as the menu makes CALTARIX_UserControl_Selecionado return
            // null afterwards.
            panelControl_Main.Controls.Clear();
        }

        public AccordionControlElement CALTARIX_Adicionar_Grupo(System.String sDescricao, System.Drawing.Image objImagem= null, System.Boolean Expanded = true)
        {
            // The new group replaces the previous one as the target for parentless items; the
            // image is set only when one is given.
            myUltimo_Grupo = accordionControl_Menu.AddGroup();
            myUltimo_Grupo.Text = sDescricao;
            myUltimo_Grupo.Expanded = Expanded;
            if(objImagem != null) { myUltimo_Grupo.Image = objImagem; }
            return myUltimo_Grupo;
        }

        public AccordionControlElement CALTARIX_Adicionar_Item(System.String sDescricao, System.Windows.Forms.Control objControle_Vinculado, Boolean Habilitado = true, System.String sTAG = "", System.Drawing.Image objImagem= null, AccordionControlElement Elemento_Pai = null)
        {
            AccordionControlElement objItem;
            if (Elemento_Pai == null)
            {
                // With no Elemento_Pai, the item goes into the group from the most recent
                // CALTARIX_Adicionar_Grupo call. Calling this before any group exists throws
                // NullReferenceException.
                objItem = myUltimo_Grupo.Elements.Add();
            }
            else
            {
                // Adding a child turns the given element into an expanded group, so any existing
                // element, even an item, can become a submenu holder.
                objItem = Elemento_Pai.Elements.Add();
                Elemento_Pai.Style = ElementStyle.Group;
                Elemento_Pai.Expanded = true;
            }
            objItem.Text = sDescricao;
            // sTAG is written to the linked control's Tag, not the menu element's; blank or
            // whitespace leaves the control's Tag untouched. A non-blank sTAG with a null control
            // throws here.
            if (string.IsNullOrWhiteSpace(sTAG)  == false) {  objControle_Vinculado.Tag = sTAG; }
            // The element's Tag holds the control itself; click handling, selection, enabling and
            // CALTARIX_Pegar_Itens all find items by this reference. With a null control the item
            // can be clicked but loads nothing.
            objItem.Tag = objControle_Vinculado;
            objItem.Style = ElementStyle.Item;
            objItem.Click += ObjItem_Click;
            
            objItem.Enabled = Habilitado;
            if (objImagem != null) { objItem.Image = objImagem; }
            
            return objItem;
        }

        /// <summary>
        /// Shortcut for an enabled item with an image and no tag, placed in the latest group.
        /// </summary>
        public AccordionControlElement CALTARIX_Adicionar_Item(System.String sDescricao, System.Windows.Forms.Control objControle_Vinculado, System.Drawing.Image objImagem)
        {
            return CALTARIX_Adicionar_Item(sDescricao, objControle_Vinculado, true, System.String.Empty, objImagem, null);
        }
        /// <summary>
        /// Same as the shortcut above but lets the caller choose the parent element.
        /// </summary>
        public AccordionControlElement CALTARIX_Adicionar_Item(System.String sDescricao, System.Windows.Forms.Control objControle_Vinculado, System.Drawing.Image objImagem, AccordionControlElement Elemento_Pai = null)
        {
            return CALTARIX_Adicionar_Item(sDescricao, objControle_Vinculado, true, System.String.Empty, objImagem, Elemento_Pai);
        }

        public void CALTARIX_Selecionar_Item(Control objControle_Vinculado)
        {
            accordionControl_Menu.ForEachElement(item =>
            {
                // The match is by reference against the control linked in CALTARIX_Adicionar_Item.
                // The item is selected first so the menu highlights it, then it is loaded as if
                // clicked.
                if (item.Style == ElementStyle.Item && item.Tag != null && item.Tag as System.Windows.Forms.Control == objControle_Vinculado)
                {
                    accordionControl_Menu.SelectedElement = item;
                    ObjItem_Click(item, null);
                    // return only leaves the lambda for this element; the walk goes on, so if
                    // several items are linked to the same control each is selected and loaded in
                    // turn.
                    return;
                }
            });
        }

        public List<System.Windows.Forms.Control> CALTARIX_Pegar_Itens()
        {
            // Collects the linked control of every Item-style element at all depths, in traversal
            // order; a control linked to several items appears once per item.
            List<System.Windows.Forms.Control> itens = new List<System.Windows.Forms.Control>();
            accordionControl_Menu.ForEachElement(item =>
            {
                if (item.Style == ElementStyle.Item && item.Tag != null)
                {
                    itens.Add(item.Tag as System.Windows.Forms.Control);
                }
            });
            return itens;
        }

        public ElementStyle CALTARIX_Pegar_Estilo_Item(System.Int32 index)
        {
            // index counts only top-level elements, the same set CALTARIX_Count measures.
            return accordionControl_Menu.Elements[index].Style;
        }
        
        public void CALTARIX_Habilitar_Item(Control objControle_Vinculado, System.Boolean Habilitado)
        {
            accordionControl_Menu.ForEachElement(item =>
            {
                if (item.Style == ElementStyle.Item && item.Tag != null && item.Tag as System.Windows.Forms.Control == objControle_Vinculado)
                {
                    item.Enabled = Habilitado;
                    // As in CALTARIX_Selecionar_Item, this return does not stop the walk, so every
                    // item linked to the control is updated, the same result as
                    // CALTARIX_Habilitar.
                    return;
                }
            });
        }

        public void CALTARIX_Habilitar(Control objControle_Vinculado, System.Boolean Habilitado)
        {
            accordionControl_Menu.ForEachElement(item =>
            {
                if (item.Style == ElementStyle.Item && item.Tag != null && item.Tag as System.Windows.Forms.Control == objControle_Vinculado)
                {
                    item.Enabled = Habilitado;
                }
            });
        }

        private void ObjItem_Click(object sender, EventArgs e)
        {
            // Example: an item "Clientes" inside group "Cadastros" gives the title "Cadastros -
            // Clientes".
            System.String sTitulo = (sender as AccordionControlElement).OwnerElement.Text + " - " + (sender as AccordionControlElement).Text;
            _Carregar_Painel_Consulta(sTitulo, sender, (sender as AccordionControlElement).Tag as Control);
        }

        /// <summary>
        /// Load guard plus a single pending slot; only the newest selection made during a load is
        /// kept.
        /// </summary>
        private System.Boolean myCarregando_Painel = false;
        private System.String myPendente_Titulo = null;
        private object myPendente_Sender = null;
        private System.Windows.Forms.Control myPendente_Controle = null;

        private void _Carregar_Painel_Consulta(System.String sTitulo, object sender, System.Windows.Forms.Control objControle)
        {
            if (objControle == null) { return; }

            // A click processed by DoEvents during a load reaches this point; it overwrites any
            // earlier pending request, so intermediate clicks are dropped.
            if (myCarregando_Painel)
            {
                //Guarda para processar depois — o SelectedElement já foi atualizado pelo DevExpress
                myPendente_Titulo = sTitulo;
                myPendente_Sender = sender;
                myPendente_Controle = objControle;
                return;
            }

            myCarregando_Painel = true;
            try
            {
                _Carregar_Painel_Consulta_Executar(sTitulo, sender, objControle);

                //Processa pendentes em loop até não haver mais nenhuma nova seleção no meio do caminho
                System.Windows.Forms.Control objUltimoProcessado = objControle;
                // Example: while A loads, the user clicks B, then C; only C is pending and is
                // loaded after A. If A is clicked again while C loads, A is loaded next. A pending
                // control equal to the one just loaded is skipped.
                while (myPendente_Controle != null)
                {
                    System.String sTituloP = myPendente_Titulo;
                    object senderP = myPendente_Sender;
                    System.Windows.Forms.Control controleP = myPendente_Controle;
                    myPendente_Titulo = null;
                    myPendente_Sender = null;
                    myPendente_Controle = null;
                    if (controleP != objUltimoProcessado)
                    {
                        _Carregar_Painel_Consulta_Executar(sTituloP, senderP, controleP);
                        objUltimoProcessado = controleP;
                    }
                }
            }
            finally
            {
                // Reset in finally so an exception during a load does not leave later selections
                // stuck in the pending slot forever.
                myCarregando_Painel = false;
                myPendente_Titulo = null;
                myPendente_Sender = null;
                myPendente_Controle = null;
            }
        }

        private void _Carregar_Painel_Consulta_Executar(System.String sTitulo, object sender, System.Windows.Forms.Control objControle)
        {
            // Iniciar is paired with Descansar in the finally block, so it is closed even when a
            // handler throws.
            BriveVan.Global.GlobalUtil.Trabalho.Iniciar(true);
            try
            {
                this._Localizar_RibbonControl();

                if (myRibbon_Principal != null)
                {
                    // Only the first ribbon page is cleared before the new screen's handlers run.
                    Limpar_Ribbon(myRibbon_Principal.Pages[0]);
                }

                CALTARIXMenu_Navegacao_SelecionarEventArgs objEventArgs = new CALTARIXMenu_Navegacao_SelecionarEventArgs();
                // A handler may assign Controle, but the panel always receives the original
                // objControle, and the property is set back to it before the second event.
                objEventArgs.Controle = objControle;

                //Dispara ANTES de atribuir à tela — deixa o usuário montar o DataSource.
                this.CALTARIX_Selecionar?.Invoke(sender, objEventArgs);

                //Seta texto e limpa o painel
                groupControl_Main.Text = sTitulo;
                // Clear removes the previous control without disposing it, so the same instance
                // can be shown again when its item is reselected.
                panelControl_Main.Controls.Clear();
                objControle.Dock = DockStyle.Fill;
                panelControl_Main.Controls.Add(objControle);
                // Lets the docked control paint before the second event; it is also where further
                // clicks can re-enter _Carregar_Painel_Consulta, which the pending logic handles.
                System.Windows.Forms.Application.DoEvents();

                //Dispara DEPOIS de atribuir — usuário estiliza o grid já montado
                objEventArgs.Controle = objControle;
                this.CALTARIX_Selecionar_Apos_Renderizar?.Invoke(sender, objEventArgs);

                if (myRibbon_Principal != null)
                {
                    // Runs after both events, on the page that was cleared before them.
                    BriveVan.Global.GlobalUtil.FormularioMDI.Atualizar_Merge(myRibbon_Principal);
                    BriveVan.Global.GlobalUtil.FormularioMDI.Selecionar_RibbonPage(myRibbon_Principal.Pages[0]);
                }

                // Resets cursors across this whole control tree after the handlers have run.
                SetWaitCursorFalse(this);
            }
            finally
            {
                BriveVan.Global.GlobalUtil.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Depth-first walk; a NotSupportedException from one control is swallowed so its children
        /// are still visited.
        /// </summary>
        public void SetWaitCursorFalse(Control parentControl)
        {
            try
            {
                parentControl.UseWaitCursor = false;
                parentControl.Cursor = Cursors.Arrow;
            }
            catch (NotSupportedException)
            {
            }

            foreach (Control childControl in parentControl.Controls)
            {
                // Recursively call SetWaitCursorFalse for child controls
                SetWaitCursorFalse(childControl);
            }
        }

        /// <summary>
        /// Delegates to the extension method, passing the marker string unchanged.
        /// </summary>
        private void Limpar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage)
        {
            //Remove as paginas de ribbon de cada item do menu, mantendo somente do control do mdi previamente adicionado
            ribbonPage.CALTARIX_Limpar_Ribbon("##");
        }
    }

    /// <summary>
    /// Carries the control being loaded; the same instance is passed to both selection events of
    /// one load.
    /// </summary>
    public class CALTARIXMenu_Navegacao_SelecionarEventArgs : EventArgs
    {
        public Control Controle { get; set; }
    }
}
