/*
 * A user control with a side accordion menu whose items each carry a Control in their Tag.
 * Clicking an item, or calling CALTARIX_Selecionar_Item, routes through ObjItem_Click to a loader.
 * The loader captions the panel "Group - Item", swaps the linked control into the panel, and
 * raises CALTARIX_Selecionar before the swap and CALTARIX_Selecionar_Apos_Renderizar after it.
 * Around those steps it resets, merges and selects page 0 of the parent form's ribbon. Loads are
 * serialized by a busy flag with a single pending slot, because pumping messages mid-load can
 * deliver another click. Items added without a parent go under the most recent group, so groups
 * must be added first.
 */
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace BriveVan.Componentes
{

    public partial class CALTARIXMenu_Navegacao : UserControl
    {
        /// <summary>
        /// Raised while the previous screen is still in the panel; sender is the clicked element.
        /// </summary>
        public event EventHandler<CALTARIXMenu_Navegacao_SelecionarEventArgs> CALTARIX_Selecionar;
        /// <summary>
        /// Raised after the new control is in the panel and pending messages have been processed.
        /// </summary>
        public event EventHandler<CALTARIXMenu_Navegacao_SelecionarEventArgs> CALTARIX_Selecionar_Apos_Renderizar;
        /// <summary>
        /// Items added without a parent go here; set by CALTARIX_Adicionar_Grupo.
        /// </summary>
        private AccordionControlElement myUltimo_Grupo;
        /// <summary>
        /// The first RibbonControl found among the parent form's direct children. Once set, it is
        /// not searched for again.
        /// </summary>
        private RibbonControl myRibbon_Principal;

        /// <summary>
        /// Exposes the inner accordion so callers can change it directly.
        /// </summary>
        public AccordionControl CALTARIX_AccordionControl => accordionControl_Menu;

        // FILA DE PEDIDOS ==========================================
        private bool myCarregando_Painel = false;
        /// <summary>
        /// One pending slot only: a newer click during a load overwrites an older waiting one, so
        /// only the latest request is kept.
        /// </summary>
        private string myPendente_Titulo = null;
        private object myPendente_Sender = null;
        private Control myPendente_Controle = null;
        // ==========================================================

        [Browsable(true), Description("Habilita ou Desabilita o espaço para o título no topo do painel"), Category("CALTARIX"), DefaultValue(true)]
        public bool CALTARIX_Exibir_Titulo
        {
            get
            {
                return groupControl_Main.ShowCaption;
            }
            set
            {
                groupControl_Main.ShowCaption = value;
            }
        }
        [Browsable(true), Description("Habilita ou Desabilita o espaço para o título no topo do painel"), Category("CALTARIX"), DefaultValue(true)]
        public bool CALTARIX_Exibir_Menu
        {
            get
            {
                return accordionControl_Menu.Visible;
            }
            set
            {
                // Hides the splitter together with the menu so no empty splitter strip is left.
                accordionControl_Menu.Visible = value;
                splitterControl1.Visible = value;
            }
        }

        [Browsable(false), Description("Retorna o UserControl atualmente carregado dentro do objeto"), Category("CALTARIX"), DefaultValue(null)]
        public Control CALTARIX_UserControl_Selecionado
        {
            get
            {
                // The loader clears the panel before adding, so index 0 is the screen it last
                // loaded.
                if (panelControl_Main.Controls.Count > 0)
                    return panelControl_Main.Controls[0];
                else
                    return null;
            }
        }

        [Browsable(true), Description("Retorna ou Seta a largura do menu lateral"), Category("CALTARIX"), DefaultValue(158)]
        public Int32 CALTARIX_Largura_Menu
        {
            get
            {
                return accordionControl_Menu.Width;
            }
            set
            {
                accordionControl_Menu.Width = value;
            }
        }

        [Browsable(false), Description("Retorna a quantidade de elementos existentes no menu"), Category("CALTARIX")]
        public Int32 CALTARIX_Count
        {
            get
            {
                // Counts only top-level elements, that is, groups; nested items are not included.
                return accordionControl_Menu.Elements.Count;
            }
        }

        public CALTARIXMenu_Navegacao()
        {
            InitializeComponent();
        }
        private void uscMenu_Navegacao_Load(object sender, EventArgs e)
        {
            accordionControl_Menu.AllowItemSelection = true;
        }
        /// <summary>
        /// Finds nothing while the control has no parent form; the field then stays null and the
        /// search runs again on the next load. It also gives the found ribbon default 16- and
        /// 32-pixel image collections when it has none.
        /// </summary>
        private void _Localizar_RibbonControl()
        {
            if (myRibbon_Principal == null)
            {
                if (this.ParentForm != null)
                {
                    foreach (Control c in this.ParentForm.Controls)
                    {
                        if (c is RibbonControl)
                        {
                            myRibbon_Principal = (RibbonControl)c;
                            if (myRibbon_Principal.Images is null)
                                myRibbon_Principal.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();

                            if (myRibbon_Principal.LargeImages is null)
                                myRibbon_Principal.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();
                            break;
                        }
                    }
                }
            }
        }
        public void CALTARIX_BeginUpdate()
        {
            accordionControl_Menu.BeginUpdate();
        }
        public void CALTARIX_EndUpdate()
        {
            accordionControl_Menu.EndUpdate();
        }
        /// <summary>
        /// Removes all elements, the caption and the loaded screen.
        /// </summary>
        public void CALTARIX_Limpar()
        {
            accordionControl_Menu.Clear();
            groupControl_Main.Text = string.Empty;
            panelControl_Main.Controls.Clear();
        }
        /// <summary>
        /// Each call makes the new group the default parent for later items added without
        /// Elemento_Pai.
        /// </summary>
        public AccordionControlElement CALTARIX_Adicionar_Grupo(string sDescricao, Image objImagem = null, bool Expanded = true)
        {
            myUltimo_Grupo = accordionControl_Menu.AddGroup();
            myUltimo_Grupo.Text = sDescricao;
            myUltimo_Grupo.Expanded = Expanded;

            if (objImagem != null)
                myUltimo_Grupo.Image = objImagem;

            return myUltimo_Grupo;
        }
        /// <summary>
        /// With no Elemento_Pai, CALTARIX_Adicionar_Grupo must have run first or myUltimo_Grupo is
        /// null and this throws.
        /// </summary>
        public AccordionControlElement CALTARIX_Adicionar_Item(string sDescricao, Control objControle_Vinculado, bool Habilitado = true, string sTAG = "", Image objImagem = null, AccordionControlElement Elemento_Pai = null)
        {
            AccordionControlElement objItem;

            if (Elemento_Pai == null)
                objItem = myUltimo_Grupo.Elements.Add();
            else
            {
                // Adding a child forces the parent into an expanded group, so even an element
                // created as an item can hold children.
                objItem = Elemento_Pai.Elements.Add();
                Elemento_Pai.Style = ElementStyle.Group;
                Elemento_Pai.Expanded = true;
            }

            objItem.Text = sDescricao;

            // Overwrites the linked control's own Tag; an empty or blank sTAG leaves it as it was.
            if (!string.IsNullOrWhiteSpace(sTAG))
                objControle_Vinculado.Tag = sTAG;

            // This link is what CALTARIX_Selecionar_Item, CALTARIX_Pegar_Itens and the enable
            // methods search for, by reference equality.
            objItem.Tag = objControle_Vinculado;
            objItem.Style = ElementStyle.Item;
            // Every item gets its own handler, so loading always goes through ObjItem_Click.
            objItem.Click += new EventHandler(ObjItem_Click);
            objItem.Enabled = Habilitado;

            if (objImagem != null)
                objItem.Image = objImagem;

            return objItem;
        }
        public AccordionControlElement CALTARIX_Adicionar_Item(string sDescricao, Control objControle_Vinculado, Image objImagem)
        {
            return CALTARIX_Adicionar_Item(sDescricao, objControle_Vinculado, true, string.Empty, objImagem);

        }
        /// <summary>
        /// A call with exactly three arguments binds to the previous overload, because it needs no
        /// defaulted parameter; both give the same item.
        /// </summary>
        public AccordionControlElement CALTARIX_Adicionar_Item(string sDescricao, Control objControle_Vinculado, Image objImagem, AccordionControlElement Elemento_Pai = null)
        {
            return CALTARIX_Adicionar_Item(sDescricao, objControle_Vinculado, true, string.Empty, objImagem, Elemento_Pai);

        }
        /// <summary>
        /// Selects and loads every item linked to the control. If several items match, each loads
        /// in turn and the last one stays selected.
        /// </summary>
        public void CALTARIX_Selecionar_Item(Control objControle_Vinculado)
        {
            accordionControl_Menu.ForEachElement(item =>
            {
                if (item.Style == ElementStyle.Item)
                {
                    if (item.Tag != null)
                    {
                        if (item.Tag as Control == objControle_Vinculado)
                        {
                            accordionControl_Menu.SelectedElement = item;
                            ObjItem_Click(item, null);
                        }
                    }
                }
            });
        }
        /// <summary>
        /// Returns items in traversal order. A Tag that is not a Control adds null to the list.
        /// </summary>
        public System.Collections.Generic.List<Control> CALTARIX_Pegar_Itens()
        {
            System.Collections.Generic.List<Control> itens = new System.Collections.Generic.List<Control>();
            accordionControl_Menu.ForEachElement(item =>
            {
                if (item.Style == ElementStyle.Item)
                {
                    if (item.Tag != null)
                    {
                        itens.Add(item.Tag as Control);
                    }
                }
            });
            return itens;
        }
        /// <summary>
        /// The index counts top-level elements only.
        /// </summary>
        public ElementStyle CALTARIX_Pegar_Estilo_Item(int index)
        {
            return accordionControl_Menu.Elements[index].Style;
        }
        public void CALTARIX_Habilitar_Item(Control objControle_Vinculado, bool Habilitado)
        {
            accordionControl_Menu.ForEachElement(item =>
            {
                if (item.Style == ElementStyle.Item)
                {
                    if (item.Tag != null)
                    {
                        if (item.Tag as Control == objControle_Vinculado)
                        {
                            item.Enabled = Habilitado;
                        }
                    }
                }
            });
        }
        /// <summary>
        /// Same matching and result as CALTARIX_Habilitar_Item.
        /// </summary>
        public void CALTARIX_Habilitar(Control objControle_Vinculado, bool Habilitado)
        {
            accordionControl_Menu.ForEachElement(item =>
            {
                if (item.Style == ElementStyle.Item)
                    if (item.Tag != null)
                        if (item.Tag as Control == objControle_Vinculado)
                            item.Enabled = Habilitado;
            });
        }

        /// <summary>
        /// For example, group "Vendas" and item "Pedidos" give the title "Vendas - Pedidos". The
        /// event args are not read, so the null passed by CALTARIX_Selecionar_Item is accepted.
        /// </summary>
        private void ObjItem_Click(object sender, EventArgs e)
        {
            string sTitulo = ((sender as AccordionControlElement).OwnerElement as AccordionControlElement).Text + " - " + (sender as AccordionControlElement).Text;
            _Carregar_Painel_Consulta(sTitulo, sender, (sender as AccordionControlElement).Tag as Control);
        }
        private void _Carregar_Painel_Consulta(string sTitulo, object sender, Control objControle)
        {
            // Items whose Tag is not a Control do nothing.
            if (objControle == null) return;

            // Se já estiver ocupado carregando, enfileira e sai rápido
            if (myCarregando_Painel)
            {
                // Reached when DoEvents inside a running load delivers another click; the loop
                // below picks the request up.
                myPendente_Titulo = sTitulo;
                myPendente_Sender = sender;
                myPendente_Controle = objControle;
                return;
            }

            // 1. Carrega o item clicado (Prioridade)
            myCarregando_Painel = true;
            try
            {
                _Carregar_Painel_Consulta_Executar(sTitulo, sender, objControle);

                // Guarda o que carregamos agora para comparar com a fila
                Control ultimoCarregado = objControle;

                // 2. Verifica se sobrou algo na fila
                while (myPendente_Controle != null)
                {
                    // Pega os dados do próximo da fila
                    string titulo = myPendente_Titulo;
                    object s = myPendente_Sender;
                    Control c = myPendente_Controle;

                    // Limpa a fila antes de processar (pra aceitar novos cliques enquanto processa este)
                    myPendente_Titulo = null;
                    myPendente_Sender = null;
                    myPendente_Controle = null;

                    // Só carrega se for diferente do que acabou de abrir
                    if (c != ultimoCarregado)
                    {
                        _Carregar_Painel_Consulta_Executar(titulo, s, c);
                        ultimoCarregado = c; // Atualiza o último carregado
                    }
                }
            }
            finally
            {
                // The flag is cleared even when a load throws, so the menu does not stay blocked;
                // a request still waiting at that point is dropped.
                myCarregando_Painel = false; // Libera o menu
                myPendente_Titulo = null;
                myPendente_Sender = null;
                myPendente_Controle = null;
            }
        }

        private void _Carregar_Painel_Consulta_Executar(string sTitulo, object sender, Control objControle)
        {
            // Iniciar and Descansar are paired by the finally block below, even when a handler
            // throws.
            GlobalUtil.Trabalho.Iniciar(true);
            try
            {
                // Ribbon page 0 is reset before CALTARIX_Selecionar, and merged and selected only
                // after the new screen is rendered.
                _Localizar_RibbonControl();
                if (myRibbon_Principal != null)
                    Limpar_Ribbon(myRibbon_Principal.Pages[0]);

                CALTARIXMenu_Navegacao_SelecionarEventArgs args = new CALTARIXMenu_Navegacao_SelecionarEventArgs();
                args.Controle = objControle;
                CALTARIX_Selecionar?.Invoke(sender, args);

                groupControl_Main.Text = sTitulo;
                // Clearing removes the previous screen without disposing it, so the same control
                // instance can be shown again on a later click.
                panelControl_Main.Controls.Clear();
                objControle.Dock = DockStyle.Fill;
                panelControl_Main.Controls.Add(objControle);
                // Pumps pending messages so the new screen renders before the second event. This
                // is also where re-entrant clicks reach the queue.
                System.Windows.Forms.Application.DoEvents();

                CALTARIXMenu_Navegacao_SelecionarEventArgs args2 = new CALTARIXMenu_Navegacao_SelecionarEventArgs();
                args.Controle = objControle;
                CALTARIX_Selecionar_Apos_Renderizar?.Invoke(sender, args);

                if (myRibbon_Principal != null)
                {
                    GlobalUtil.FormularioMDI.Atualizar_Merge(myRibbon_Principal);
                    GlobalUtil.FormularioMDI.Selecionar_RibbonPage(myRibbon_Principal.Pages[0]);
                }
                // Resets the wait cursor on this control and every descendant.
                SetWaitCursorFalse(this);
            }
            finally
            {
                GlobalUtil.Trabalho.Descansar();
            }
           
        }

        /// <summary>
        /// Controls that reject a cursor change throw NotSupportedException; it is ignored, and the
        /// walk still continues into their children.
        /// </summary>
        public void SetWaitCursorFalse(System.Windows.Forms.Control parentControl)
        {
            try
            {
                parentControl.UseWaitCursor = false;
                parentControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            }
            catch(NotSupportedException)
            {

            }
            
            foreach (System.Windows.Forms.Control childControl in parentControl.Controls)
            {
                SetWaitCursorFalse(childControl);
            }
        }

        /// <summary>
        /// What is removed for the "##" marker is decided by the extension method.
        /// </summary>
        private void Limpar_Ribbon(RibbonPage ribbonPage)
        {
            ExtRibbonPage.CALTARIX_Limpar_Ribbon(ribbonPage, "##");
        }
    }
}
