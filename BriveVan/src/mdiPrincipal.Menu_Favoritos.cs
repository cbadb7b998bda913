/*
 * Configures the main MDI ribbon form at startup and builds two dropdown menus from the nodes of
 * treeList_Menu: a favorites submenu and a full menu that mirrors the whole tree. Retratar_Ramo
 * turns the tree into an Opcao_Menu hierarchy, dropping disabled leaves and empty folders.
 * Criar_Nivel creates the bar items for one level, and Preparar_Pastas builds the next level when
 * a folder pops up, with dicPastas_Pendentes holding the folders still waiting. Both builders
 * dispose the items from their previous run, which are kept in listFavoritos and
 * listMenu_Completo, before rebuilding. Clicking a leaf passes its namespace, form and menu ID to
 * mdiPrincipal_Menu.Abrir_Opcao_Menu.
 */
using CALTARIX.Dominio;
using CALTARIX.Winforms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using DevExpress.XtraBars;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;

namespace BriveVan
{
    public partial class mdiPrincipal : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Sets up ribbon images, captions and tooltips, enables the branch switch, starts the
        /// session timer, and then lets the mdiPrincipal_RibbonForm helpers prepare the footer, the
        /// pool indicator and the item rights for this form.
        /// </summary>
        private void Inicializar_Componentes()
        {
            Util.Trabalho.Descansar();
            Util.FormularioMDI = this;

            Icon = CALTARIX.Resources.Icones_Diversos.Atmos_Oficial_Novo;
            Text = $"{GlobalUtil.Titulo_Sistema} - {GlobalUtil.Compilacao}";

            dockPanel_Menu.Text = Application.ProductName;

            mdiPrincipal_RibbonForm.Atualizar_Indicadores_Rodape(this);

            ribbonStatusBar.Visible = true;

            ribbonPrincipal.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.True;
            ribbonPrincipal.ShowItemCaptionsInQAT = true;
            ribbonPrincipal.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            ribbonPrincipal.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

            ribbonPage_Inicio.ImageOptions.Image = CALTARIX.Resources.Icones_16.Menu_1;
            ribbonPage_Inicio.Appearance.Font = new Font(ribbonPage_Inicio.Appearance.Font, FontStyle.Bold);

            barButtonItem_Menu.ImageIndex = 104;
            barButtonItem_Menu.LargeImageIndex = 104;
            // Puts the first two space-separated words of the caption on separate lines, so "Menu
            // Principal" becomes "Menu\nPrincipal". Any further words are dropped, and the caption
            // must have at least two words or the index [1] throws.
            barButtonItem_Menu.Caption = $"{barButtonItem_Menu.Caption.Split(' ')[0]}\n{barButtonItem_Menu.Caption.Split(' ')[1]}";
            barButtonItem_Menu.ItemAppearance.SetFont(new Font(barButtonItem_Menu.Font, FontStyle.Bold));

            barButtonItem_BI_Dashboards.ImageIndex = 55;

            barButtonItem_Painel_Controle.ImageIndex = 62;
            barButtonItem_Painel_Controle.LargeImageIndex = 62;

            // The button is enabled only when the logged user may switch branches and more than
            // one branch is loaded, since with one branch there is nothing to switch to.
            barButtonItem_Alterar_Filial.Enabled = Util.Logon.Usuario_Logado.Pode_Alternar_Filiais && Util.Logon.Filiais.Count > 1;

            barButtonItem_Projetos.ImageIndex = 128;

            barButtonItem_Email.ImageIndex = 161;

            barButtonItem_Visualizar_PDF.ImageIndex = 88;

            barButtonItem_Contatos_Ramais.ImageIndex = 51;

            barButtonItem_Portal.ImageIndex = 152;
            barButtonItem_Portal.LargeImageIndex = 152;

            barButtonItem_Acesso_Remoto.ImageIndex = 218;
            barButtonItem_Acesso_Remoto.LargeImageIndex = 218;

            iAbout.ImageIndex = 149;
            iAbout.LargeImageIndex = 149;

            simpleButton_Menu_Expandir.TabStop = false;
            ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(simpleButton_Menu_Expandir, Idiomas.Mensagens_Telas.mdiPrincipal___simpleButton_Menu_Expandir_SuperToolTip_Titulo, simpleButton_Menu_Expandir.Image, Idiomas.Mensagens_Telas.mdiPrincipal___simpleButton_Menu_Expandir_SuperToolTip_Conteudo);

            simpleButton_Menu_Recolher.TabStop = false;
            ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(simpleButton_Menu_Recolher, Idiomas.Mensagens_Telas.mdiPrincipal___simpleButton_Menu_Recolher_SuperToolTip_Titulo, simpleButton_Menu_Recolher.Image, Idiomas.Mensagens_Telas.mdiPrincipal___simpleButton_Menu_Recolher_SuperToolTip_Conteudo);

            simpleButton_Menu_Atualizar.TabStop = false;
            ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(simpleButton_Menu_Atualizar, Idiomas.Mensagens_Telas.mdiPrincipal___simpleButton_Menu_Atualizar_SuperToolTip_Titulo, simpleButton_Menu_Atualizar.Image, Idiomas.Mensagens_Telas.mdiPrincipal___simpleButton_Menu_Atualizar_SuperToolTip_Conteudo);

            checkButton_Menu_Buscar.TabStop = false;
            ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(checkButton_Menu_Buscar, Idiomas.Mensagens_Telas.mdiPrincipal___checkButton_Menu_Buscar_SuperToolTip_Titulo, checkButton_Menu_Buscar.Image, Idiomas.Mensagens_Telas.mdiPrincipal___checkButton_Menu_Buscar_SuperToolTip_Conteudo);

            simpleButton_Menu_Fechar.TabStop = false;
            ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(simpleButton_Menu_Fechar, Idiomas.Mensagens_Telas.mdiPrincipal___simpleButton_Menu_Fechar_SuperToolTip_Titulo, simpleButton_Menu_Fechar.Image, Idiomas.Mensagens_Telas.mdiPrincipal___simpleButton_Menu_Fechar_SuperToolTip_Conteudo);

            timerSessao.Interval = 120000; // 2 Minutos
            timerSessao.Start();

            mdiPrincipal_RibbonForm.Preparar_Indicador_Pool(this);
            mdiPrincipal_RibbonForm.Verificar_Direitos_BarButtonItem(this);
        }

        /// <summary>
        /// The two checks are not else-if on purpose. A Visible panel is first switched to
        /// AutoHide, which makes the second check true, so it is then hidden at once. A panel
        /// already in AutoHide is only hidden, and a Hidden panel is left as it is.
        /// </summary>
        internal void Recolher_Dock(DevExpress.XtraBars.Docking.DockPanel objDock)
        {
            if (objDock.Visibility == DevExpress.XtraBars.Docking.DockVisibility.Visible)
            {
                objDock.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
            }
            if (objDock.Visibility == DevExpress.XtraBars.Docking.DockVisibility.AutoHide)
            {
                objDock.HideImmediately();
            }
        }

        /// <summary>
        /// The manage button and the header are created on the first call only and reused after
        /// that. The favorite buttons are rebuilt on every call.
        /// </summary>
        private void Carregar_Favoritos()
        {
            if (barButtonItem_Favoritos_Gerenciar == null)
            {
                barButtonItem_Favoritos_Gerenciar = new BarButtonItem(ribbonPrincipal.Manager, Idiomas.Mensagens_Telas.mdiPrincipal___Gerenciar_Favoritos, 141);
                barButtonItem_Favoritos_Gerenciar.ItemClick += (s, e) => Gerenciar_Favoritos();

                barHeaderItem_Favoritos = new BarHeaderItem()
                {
                    Caption = Idiomas.Mensagens_Telas.mdiPrincipal___Meus_Favoritos
                };

                ribbonPrincipal.Items.Add(barHeaderItem_Favoritos);
            }

            // Links are cleared before the old buttons are disposed, so the submenu never points
            // at a disposed item.
            barSubItem_Favoritos.ClearLinks();

            foreach (BarItem barItem in listFavoritos)
            {
                barItem.Dispose();
            }

            listFavoritos.Clear();

            // Favorites are taken only from the direct children of the first root node. A child
            // that has children of its own still becomes one single button, and nothing below it
            // is read.
            if (treeList_Menu.Nodes.Count > 0)
            {
                foreach (TreeListNode treeListNode in treeList_Menu.Nodes[0].Nodes)
                {
                    // Column 0 is the caption, 1 the namespace and 2 the menu ID. A null Tag
                    // becomes an empty string, so that entry and one tagged "DISABLE" both show as
                    // disabled buttons.
                    string sForm = treeListNode.Tag?.ToString() ?? string.Empty;
                    string sNamespace = treeListNode[1].ToString();
                    string sMenu_ID = treeListNode[2].ToString();
                    BarButtonItem barButtonItem_Opcao = new BarButtonItem(ribbonPrincipal.Manager, treeListNode[0].ToString(), treeListNode.ImageIndex)
                    {
                        Enabled = (sForm != "DISABLE" && !string.IsNullOrWhiteSpace(sForm)),
                    };
                    // The lambda captures this iteration's locals, so each button opens its own
                    // node's option.
                    barButtonItem_Opcao.ItemClick += (s, e) => mdiPrincipal_Menu.Abrir_Opcao_Menu(this, sNamespace, sForm, sMenu_ID);
                    listFavoritos.Add(barButtonItem_Opcao);
                }
            }

            // The manage button always comes first. The header and the favorites follow only when
            // at least one favorite exists.
            barSubItem_Favoritos.AddItem(barButtonItem_Favoritos_Gerenciar);

            if (listFavoritos.Count > 0)
            {
                barSubItem_Favoritos.AddItem(barHeaderItem_Favoritos);
                barSubItem_Favoritos.AddItems(listFavoritos.ToArray());
            }

            barSubItem_Favoritos.Visibility = BarItemVisibility.Always;
        }

        /// <summary>
        /// While backgroundWorker_Menu is running, a warning is shown and the dialog does not open.
        /// The dialog gets treeList_Menu itself, and the menu is reloaded only when the dialog
        /// returns OK.
        /// </summary>
        private void Gerenciar_Favoritos()
        {
            if (backgroundWorker_Menu.IsBusy)
            {
                Util.Mensagem.Exibir_Aviso(Idiomas.Mensagens_Telas.mdiPrincipal___Favoritos_Menu_Carregando);
                return;
            }

            using (_Painel_Controle.frmGerenciador_Favoritos objfrmGerenciador_Favoritos = new _Painel_Controle.frmGerenciador_Favoritos(treeList_Menu))
            {
                if (objfrmGerenciador_Favoritos.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    Carregar_Menu();
                }
            }
        }

        /// <summary>
        /// Disposes the previous items and clears every pending folder entry, then builds the top
        /// level at once. Calling Preparar_Pastas on the root fills the second level right away,
        /// and deeper levels are filled on popup.
        /// </summary>
        private void Carregar_Menu_Completo()
        {
            barSubItem_Menu_Completo.ClearLinks();

            foreach (BarItem barItem in listMenu_Completo)
            {
                barItem.Dispose();
            }

            listMenu_Completo.Clear();
            dicPastas_Pendentes.Clear();

            List<Opcao_Menu> listOpcoes = new List<Opcao_Menu>();
            foreach (object o in treeList_Menu.Nodes)
            {
                // Root nodes pass true, so they keep their own image instead of the folder image.
                Opcao_Menu objOpcao = Retratar_Ramo((TreeListNode)o, true);
                if (objOpcao != null) listOpcoes.Add(objOpcao);
            }

            dicPastas_Pendentes[barSubItem_Menu_Completo] = Criar_Nivel(barSubItem_Menu_Completo, listOpcoes);

            Preparar_Pastas(barSubItem_Menu_Completo);

            barSubItem_Menu_Completo.Visibility = BarItemVisibility.Always;
        }

        /// <summary>
        /// Works recursively. A leaf is kept only when its form is neither blank nor "DISABLE" (a
        /// null Tag becomes ""). A branch is kept only when at least one child survives. Example: a
        /// folder whose only leaves are tagged "DISABLE" returns null, and its parent drops it in
        /// turn. Branches below the root get image 34.
        /// </summary>
        private static Opcao_Menu Retratar_Ramo(TreeListNode objNode, bool bRaiz)
        {
            Opcao_Menu objOpcao = new Opcao_Menu()
            {
                Descricao = Convert.ToString(objNode[0]),
                Namespace = Convert.ToString(objNode[1]),
                Menu_ID = Convert.ToString(objNode[2]),
                Form = Convert.ToString(objNode.Tag),
                Imagem = objNode.ImageIndex
            };
            if (objNode.HasChildren == false)
            {
                if (string.IsNullOrWhiteSpace(objOpcao.Form) || objOpcao.Form == "DISABLE")
                {
                    return null;
                }
                else
                {
                    return objOpcao;
                }
            }
            else
            {
                if (bRaiz == false)
                {
                    objOpcao.Imagem = 34;
                }

                foreach (TreeListNode objNode_Filho in objNode.Nodes)
                {
                    Opcao_Menu objOpcao_Filho = Retratar_Ramo(objNode_Filho, false);
                    if (objOpcao_Filho != null)
                    {
                        objOpcao.Filhos.Add(objOpcao_Filho);
                    }
                }

                if (objOpcao.Filhos.Count > 0)
                {
                    return objOpcao;
                }
            }

            return null;
        }

        /// <summary>
        /// Adds one level of items under objSubmenu and returns the folders it created, whose own
        /// children are not built yet. Each item is added to listMenu_Completo so the next rebuild
        /// can dispose it.
        /// </summary>
        private List<BarSubItem> Criar_Nivel(BarSubItem objSubmenu, List<Opcao_Menu> listOpcoes)
        {
            List<BarSubItem> listPastas = new List<BarSubItem>();
            foreach (Opcao_Menu objOpcao in listOpcoes)
            {
                BarItem objBarItem;

                // Item FOLHA
                if (objOpcao.Filhos.Count == 0)
                {
                    BarButtonItem objBarButton = new BarButtonItem(ribbonPrincipal.Manager, objOpcao.Descricao, objOpcao.Imagem);

                    // Evento
                    objBarButton.ItemClick += (s, e) =>
                    {
                        // foreach gives each iteration its own objOpcao, so every button opens its
                        // own option.
                        mdiPrincipal_Menu.Abrir_Opcao_Menu(this, objOpcao.Namespace, objOpcao.Form, objOpcao.Menu_ID);
                    };

                    objBarItem = objBarButton;
                }
                // Item RAMO
                else
                {
                    // Tag keeps the Opcao_Menu so Preparar_Pastas can read its Filhos later.
                    // Adding the folder to ribbonPrincipal.Items registers it with the ribbon.
                    BarSubItem objPasta = new BarSubItem()
                    {
                        Caption = objOpcao.Descricao,
                        ImageOptions = { ImageIndex = objOpcao.Imagem },
                        Tag = objOpcao
                    };

                    ribbonPrincipal.Items.Add(objPasta);

                    // Opening a folder fills its subfolders, so they already have items when the
                    // user reaches them.
                    objPasta.Popup += (s, e) =>
                    {
                        Preparar_Pastas(objPasta);
                    };

                    listPastas.Add(objPasta);

                    objBarItem = objPasta;
                }

                listMenu_Completo.Add(objBarItem);
                objSubmenu.AddItem(objBarItem);
            }

            return listPastas;
        }

        /// <summary>
        /// Runs at most once per submenu, because the entry is removed first. Example with root,
        /// then A, then B: the build creates A under root; Preparar_Pastas(root) fills A with B and
        /// records B as pending under A; opening A fills B. While the worker is busy nothing
        /// happens and the entry stays, so a later popup tries again.
        /// </summary>
        private void Preparar_Pastas(BarSubItem objSubmenu)
        {
            if (backgroundWorker_Menu.IsBusy) return;

            if (dicPastas_Pendentes.TryGetValue(objSubmenu, out List<BarSubItem> listPastas) == false) return;

            dicPastas_Pendentes.Remove(objSubmenu);

            foreach (BarSubItem objPasta in listPastas)
            {
                dicPastas_Pendentes[objPasta] = Criar_Nivel(objPasta, ((Opcao_Menu)objPasta.Tag).Filhos);
            }
        }

        internal void Carregar_Menu()
        {
            mdiPrincipal_Menu.Carregar_Menu(this);
        }

        public void Selecionar_RibbonPage(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            ribbonPrincipal.SelectedPage = objRibbonPage;
        }

        /// <summary>
        /// Removes any earlier merge before merging the given ribbon. Any exception from either
        /// call is discarded.
        /// </summary>
        public void Atualizar_Merge(DevExpress.XtraBars.Ribbon.RibbonControl objRibbon)
        {
            try
            {
                ribbonPrincipal.UnMergeRibbon();
                ribbonPrincipal.MergeRibbon(objRibbon);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Passing true disables the ribbon and the left hide container, and passing false enables
        /// them again.
        /// </summary>
        public void Bloquear_UI_Chamada_LegacyuiRunner(bool bloquear)
        {
            ribbonPrincipal.Enabled = !bloquear;
            hideContainerLeft.Enabled = !bloquear;
        }
    }
}
