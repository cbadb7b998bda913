/*
 * Shows the chart of accounts as a DevExpress tree of root, group and account rows, loaded as one
 * DataSet from clsGrupo_Conta_Fluxo_Caixa.Pegar_Estrutura_Plano_Contas and linked into a hierarchy
 * through the Id and ParentId fields. A right click builds an Item describing the clicked row and
 * attaches it to menu items that open the group or account forms. A drag is validated by type, the
 * tree's own drop is cancelled, and the drop is handled later by Soltar_Itens, which checks the
 * destination before Mover_Itens opens the move dialog. Each edit or move confirmed in a dialog
 * reloads the data through PreserveTreeListState, which restores expanded rows and focus by Id.
 * Carregar must run before any reload, because only Atualizar_Grid sets the columns, key fields
 * and tree options.
 */
using System;

using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;


using DevExpress.LookAndFeel;
using DevExpress.Utils.Menu;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Utils.Svg;

using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;

namespace BriveVan.Cadastros.Financeiro.Manutencao_Plano_Contas
{    
    /// <summary>
    /// The host calls Criar_Ribbon to add a Close button to its ribbon page and Carregar to fill
    /// the tree; the constructor only wires events.
    /// </summary>
    [ToolboxItem(false)]
    public class uscManutencao_Plano_Contas_Sintetico : UserControl
    {
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
        /// <summary>
        /// Stays false until the first Carregar, so Inicializar_Componentes runs once while
        /// Atualizar_Grid runs on every call.
        /// </summary>
        private bool myCarregado = false;

        /// <summary>
        /// Filled by BeforeDragNode and then handed off and replaced with a new list in
        /// BeforeDropNode, so a later drop never reuses an earlier drag's nodes.
        /// </summary>
        private List<DevExpress.XtraTreeList.Nodes.TreeListNode> myNodes_Arrastados = new List<DevExpress.XtraTreeList.Nodes.TreeListNode>();

        //Tipo suficiente para o menu de contexto saber, com um objeto só, o que foi clicado na árvore e em que situação: raiz, grupo ou conta.
        private class Item
        {
            /// <summary>
            /// Inexistente is used only as Parent_Tipo of the root, which has no parent.
            /// </summary>
            public enum nTipo { Inexistente, Root, Grupo, Conta }

            public nTipo Tipo { get; set; } 
            public string ID { get; set; } = string.Empty;      //ficará vazio quando o clique foi na raíz
            /// <summary>
            /// Holds the parent group's id with its two-character prefix removed; it stays empty
            /// when the parent is not a group, and Parent_Tipo is then Root.
            /// </summary>
            public string Parent_ID { get; set; } = string.Empty;
            public nTipo Parent_Tipo { get; set; }
            /// <summary>
            /// Read from the "Natu" column: "I" gives Ingresso, "D" gives Desembolso, anything else
            /// the enum default; new groups and accounts created from the menu receive this value.
            /// </summary>
            public clsGrupo_Conta_Fluxo_Caixa.eNatureza  Natureza { get; set; } 
        }

        public uscManutencao_Plano_Contas_Sintetico()
        {
            InitializeComponent();
            //
            labelControl1.CALTARIX_Estilo_Informativo(default(ExtLabelControl.eTipo_Informativo), default(ExtLabelControl.eEstilo_Informativo));
            //
            simpleButton_Recolher.Click += (s, e) => treeList.CollapseToLevel(1);
            simpleButton_Expandir.Click += (s, e) => treeList.ExpandToLevel(1);
            simpleButton_Imprimir.Click += (s, e) => treeList.ShowRibbonPrintPreview();
            // Opens the column customization form at a fixed screen point, where hidden columns
            // such as Nome or Código can be dragged into view.
            simpleButton_Colunas.Click += (s, e) => treeList.ShowCustomization(new Point(200, 200));
            //
            radioGroup_Situacao.EditValueChanged += (s, e) =>
            {
                // This reload replaces only the data source and does not go through
                // PreserveTreeListState, so expansion is reset to the first level instead of being
                // restored.
                Recarregar_Grid();
                treeList.ExpandToLevel(1);
            };
            //
            treeList.ShowCustomizationForm += (s, e) => treeList.CustomizationForm.Show();
            //
            //Ícone de cada nó conforme o tipo: raiz, grupo ou conta
            treeList.GetStateImage += (s, e) =>
            {
                if (e.Node == null) { return; }
                //
                switch (Convert.ToString(e.Node.GetValue("NodeType")))
                {
                    case "R":
                        // These indexes point into svgImageCollection, which Atualizar_Grid sets
                        // as StateImageList, in the order InitializeComponent adds the images: "G"
                        // gives index 1, the second image added, bo_dashboard.
                        e.NodeImageIndex = 0;
                        break;
                    case "G":
                        e.NodeImageIndex = 1;
                        break;
                    case "A":
                        e.NodeImageIndex = 2;
                        break;
                    default:
                        // Index -1 shows no state image, which is what rows of any other type,
                        // such as "S", get.
                        e.NodeImageIndex = -1;
                        break;
                }
            };
            //
            treeList.NodeCellStyle += (s, e) =>
            {
                // Rows of type "S" take precedence: they are drawn bold in the skin's Question
                // color, and the return skips the inactive styling for them.
                if (Convert.ToString(e.Node.GetValue("NodeType")) == "S")
                {
                    e.Appearance.ForeColor = DXSkinColors.ForeColors.Question;
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    return;
                }
                //
                //Itens inativos em vermelho e itálico
                if (Convert.ToBoolean(e.Node.GetValue("Inativo")))
                {
                    e.Appearance.ForeColor = Color.Red;
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Italic);
                }
            };
            //
            treeList.FocusedNodeChanged += (s, e) => Gerenciar_Ribbon();
            //
            //Só arrasta se todos os itens forem contas ou todos forem grupos
            treeList.BeforeDragNode += (s, e) =>
            {
                // Keeps the dragged nodes so that BeforeDropNode can pass them on after the tree
                // has finished its own drag handling.
                myNodes_Arrastados = e.Nodes.Cast<TreeListNode>().ToList();
                // Two accounts can be dragged and so can three groups, but an account together
                // with a group, or any root or "S" row, blocks the drag.
                e.CanDrag = myNodes_Arrastados.Count > 0 && (myNodes_Arrastados.All(n => Convert.ToString(n["NodeType"]) == "A") || myNodes_Arrastados.All(n => Convert.ToString(n["NodeType"]) == "G"));
            };
            //
            //O drop padrão é cancelado; a mudança é feita por Soltar_Itens, depois que o arraste termina
            treeList.BeforeDropNode += (s, e) =>
            {
                // Cancelling stops the tree from reparenting the nodes itself; the real move
                // happens in the move dialog and is followed by a reload from the database.
                e.Cancel = true;
                //
                TreeListNode objNode_Alvo = treeList.CalcHitInfo(treeList.PointToClient(Control.MousePosition)).Node;
                List<TreeListNode> listNodes = myNodes_Arrastados;
                // The local copy captured by the lambda survives this reset, and BeginInvoke
                // defers Soltar_Itens until the drop event has returned, so its warnings and modal
                // dialog open outside the drag handling.
                myNodes_Arrastados = new List<TreeListNode>();
                //
                BeginInvoke(new Action(() => Soltar_Itens(listNodes, objNode_Alvo)));
            };
            //
            treeList.PopupMenuShowing += TreeList_PopupMenuShowing;
        }

        /// <summary>
        /// Adds menu items that depend on the clicked row's NodeType and gives each item the data
        /// it needs through its Tag.
        /// </summary>
        private void TreeList_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Only node menus are handled; any other kind of tree menu, and a click on no node,
            // leave the menu unchanged.
            TreeListNodeMenu objNodeMenu = e.Menu as TreeListNodeMenu;
            if (objNodeMenu == null) { return; }
            //
            TreeListNode objNode = objNodeMenu.Node;
            if (objNode == null) { return; }
            //
            //Clique sobre um item marcado vale para toda a marcação (só contas e grupos)
            List<TreeListNode> listNodes = new List<TreeListNode> { objNode };
            // If the right-clicked row is part of the selection, the action applies to the
            // selected accounts and groups only: selecting two "A" rows and one "R" row gives a
            // list of two. Otherwise only the clicked row is used, and focus moves to it.
            if (treeList.Selection.Contains(objNode))
            {
                listNodes = treeList.Selection.Cast<TreeListNode>().Where(n => Convert.ToString(n["NodeType"]) == "A" || Convert.ToString(n["NodeType"]) == "G").ToList();
            }
            else
            {
                treeList.FocusedNode = objNode;
            }
            //
            Item objItem = new Item();
            string sTipo = Convert.ToString(objNode["NodeType"]);
            //
            if (sTipo == "R")
            {
                objItem.ID = string.Empty;
                objItem.Tipo = Item.nTipo.Root;
                objItem.Parent_ID = string.Empty;
                objItem.Parent_Tipo = Item.nTipo.Inexistente;
                objItem.Natureza = default(clsGrupo_Conta_Fluxo_Caixa.eNatureza);
            }
            else if (sTipo == "G" || sTipo == "A")
            {
                // Removes the two-character prefix of the key, so "G:15" becomes "15", the id the
                // forms and the move dialog expect.
                objItem.ID = Convert.ToString(objNode["Id"]).Substring(2);
                objItem.Tipo = sTipo == "G" ? Item.nTipo.Grupo : Item.nTipo.Conta;
                //
                string sParent_ID = objNode.ParentNode == null ? string.Empty : Convert.ToString(objNode.ParentNode["Id"]);
                // Only a parent whose key starts with "G:" counts as a group; a top-level group
                // whose parent is the root row falls into the else branch and gets Parent_Tipo
                // Root.
                if (sParent_ID.StartsWith("G:"))
                {
                    objItem.Parent_ID = sParent_ID.Substring(2);
                    objItem.Parent_Tipo = Item.nTipo.Grupo;
                }
                else
                {
                    objItem.Parent_ID = string.Empty;
                    objItem.Parent_Tipo = Item.nTipo.Root;
                }
                //
                string sNatureza = Convert.ToString(objNode["Natu"]);
                // Maps the raw nature code to the enum; an empty or unknown code keeps the default
                // value.
                if (sNatureza == "I")
                {
                    objItem.Natureza = clsGrupo_Conta_Fluxo_Caixa.eNatureza.Ingresso;
                }
                else if (sNatureza == "D")
                {
                    objItem.Natureza = clsGrupo_Conta_Fluxo_Caixa.eNatureza.Desembolso;
                }
                else
                {
                    objItem.Natureza = default(clsGrupo_Conta_Fluxo_Caixa.eNatureza);
                }
            }
            else
            {
                // Rows of any other type, such as "S", get no custom menu items.
                return;
            }
            //
            DXMenuItem objMenu_Novo_Grupo = new DXMenuItem("Novo Grupo Abaixo", Menu_Novo_Grupo);
            // Icons are taken by key from svgImageCollection and rendered at 16×16; the four items
            // share the same Item instance through their Tag.
            objMenu_Novo_Grupo.Image = ExtImage.CALTARIX_FromSVG(objMenu_Novo_Grupo.Image, svgImageCollection["snapinsertheader"], 16, 16);
            objMenu_Novo_Grupo.Tag = objItem;
            //
            DXMenuItem objMenu_Nova_Conta = new DXMenuItem("Nova Conta Abaixo", Menu_Nova_Conta);
            objMenu_Nova_Conta.Image = ExtImage.CALTARIX_FromSVG(objMenu_Nova_Conta.Image, svgImageCollection["insertgroupfooter"], 16, 16);
            objMenu_Nova_Conta.Tag = objItem;
            //
            DXMenuItem objMenu_Alterar_Grupo = new DXMenuItem("Alterar este Grupo", Menu_Detalhar_Grupo);
            objMenu_Alterar_Grupo.Image = ExtImage.CALTARIX_FromSVG(objMenu_Alterar_Grupo.Image, svgImageCollection["security_visibility"], 16, 16);
            objMenu_Alterar_Grupo.Tag = objItem;
            //
            DXMenuItem objMenu_Alterar_Conta = new DXMenuItem("Alterar esta Conta", Menu_Detalhar_Conta);
            objMenu_Alterar_Conta.Image = ExtImage.CALTARIX_FromSVG(objMenu_Alterar_Conta.Image, svgImageCollection["security_visibility"], 16, 16);
            objMenu_Alterar_Conta.Tag = objItem;
            //
            if (objItem.Tipo == Item.nTipo.Root)
            {
                e.Menu.Items.Add(objMenu_Novo_Grupo);
            }
            else if (objItem.Tipo == Item.nTipo.Grupo)
            {
                e.Menu.Items.Add(objMenu_Alterar_Grupo);
                e.Menu.Items.Add(objMenu_Novo_Grupo);
                e.Menu.Items.Add(objMenu_Nova_Conta);
            }
            else if (objItem.Tipo == Item.nTipo.Conta)
            {
                e.Menu.Items.Add(objMenu_Alterar_Conta);
            }
            //
            if (objItem.Tipo == Item.nTipo.Grupo || objItem.Tipo == Item.nTipo.Conta)
            {
                string sTexto = "Mover para outro Grupo";
                //
                if (listNodes.Count > 1 && listNodes.All(n => Convert.ToString(n["NodeType"]) == "A"))
                {
                    sTexto = string.Format("Mover {0} Contas para outro Grupo", listNodes.Count);
                }
                else if (listNodes.Count > 1 && listNodes.All(n => Convert.ToString(n["NodeType"]) == "G"))
                {
                    sTexto = string.Format("Mover {0} Grupos para outro Grupo", listNodes.Count);
                }
                //
                DXMenuItem objMenu_Mover = new DXMenuItem(sTexto, Menu_Mover);
                objMenu_Mover.Tag = listNodes;
                // Draws a separator above the move item.
                objMenu_Mover.BeginGroup = true;
                e.Menu.Items.Add(objMenu_Mover);
            }
        }
        

        /// <summary>
        /// A group parent is passed as a clsGrupo_Conta_Fluxo_Caixa with only its ID set; from the
        /// root the parent is null, and the nature is the enum default.
        /// </summary>
        private void Menu_Novo_Grupo(object sender, EventArgs e)
        {
            DevExpress.Utils.Menu.DXMenuItem objMenu = sender as DevExpress.Utils.Menu.DXMenuItem;
            //
            Item objItem = (Item)objMenu.Tag;
            //
            frmGrupo_Plano_Conta obj_Grupo = new frmGrupo_Plano_Conta();
            //
            if (objItem.Tipo == Item.nTipo.Grupo)
            {                
                //Passando um Pai
                obj_Grupo.Novo(new clsGrupo_Conta_Fluxo_Caixa(null) { ID = objItem.ID } , objItem.Natureza);
            }
            else
            {
                //Sem um Pai
                obj_Grupo.Novo(null, objItem.Natureza);
            }
            //
            if (obj_Grupo.ShowDialog() == DialogResult.OK)
            {
                // The tree reloads only when the dialog returns OK; a cancelled dialog leaves it
                // untouched.
                PreserveTreeListState(treeList, () => Recarregar_Grid());
            }
        }

        /// <summary>
        /// The form's ID is set before Carregar so that the existing group is loaded into it.
        /// </summary>
        private void Menu_Detalhar_Grupo(object sender, EventArgs e)
        {
            DevExpress.Utils.Menu.DXMenuItem objMenu = sender as DevExpress.Utils.Menu.DXMenuItem;
            //
            Item objItem = (Item)objMenu.Tag;
            //
            frmGrupo_Plano_Conta obj_Grupo = new frmGrupo_Plano_Conta
            {
                ID = objItem.ID,
            };
            //
            obj_Grupo.Carregar();
            //
            if (obj_Grupo.ShowDialog() == DialogResult.OK)
            {
                PreserveTreeListState(treeList, () => Recarregar_Grid());
            }
        }

        /// <summary>
        /// This item is only offered on group rows, so the new account normally gets the clicked
        /// group as its parent and inherits that group's nature.
        /// </summary>
        private void Menu_Nova_Conta(object sender, EventArgs e)
        {
            DevExpress.Utils.Menu.DXMenuItem objMenu = sender as DevExpress.Utils.Menu.DXMenuItem;
            //
            Item objItem = (Item)objMenu.Tag;
            //
            frmPlano_Conta obj_Form = new frmPlano_Conta
            {
                
            };
            //
            if (objItem.Tipo == Item.nTipo.Grupo)
            {
                //passando um pai
                obj_Form.Novo(new clsGrupo_Conta_Fluxo_Caixa(null) { ID = objItem.ID} , objItem.Natureza);
            }
            else
            {
                //Sem pai
                obj_Form.Novo(null , objItem.Natureza);
            }
            //
            if (obj_Form.ShowDialog() == DialogResult.OK)
            {
                PreserveTreeListState(treeList, () => Recarregar_Grid());
            }
        }

        /// <summary>
        /// No destination is given (an empty id and a false top-level flag), so the destination is
        /// chosen in the move dialog.
        /// </summary>
        private void Menu_Mover(object sender, EventArgs e)
        {
            DevExpress.Utils.Menu.DXMenuItem objMenu = sender as DevExpress.Utils.Menu.DXMenuItem;
            //
            var listNodes = (List<TreeListNode>)objMenu.Tag;
            //
            Mover_Itens(listNodes, string.Empty, false);
        }

        /// <summary>
        /// Returns an empty string for a null node, for example the ParentNode of a top-level row,
        /// so callers can compare without a null check.
        /// </summary>
        private static string Tipo_Node(TreeListNode objNode)
        {
            return objNode == null ? string.Empty : Convert.ToString(objNode["NodeType"]);
        }

        //O alvo do drop decide o que acontece: caiu em cima de um grupo vira a pasta dele, caiu numa conta vale a pasta da conta, caiu na raiz volta pro topo.
        private void Soltar_Itens(List<TreeListNode> listNodes, TreeListNode objNode_Alvo)
        {
            // An empty drag or a drop outside any row ends here without a message.
            if (listNodes == null || listNodes.Count == 0 || objNode_Alvo == null) { return; }
            //
            bool bConta = Tipo_Node(listNodes[0]) == "A";
            //
            //bDestino_Topo = volta pro topo.
            if (Tipo_Node(objNode_Alvo) == "R")
            {
                // Accounts can never be moved to the top level, so a drop on the root is refused
                // with a warning.
                if (bConta)
                {
                    //Conta não fica na raiz: por arraste a conta tem que cair em cima de um grupo.
                    Util.Mensagem.Exibir_Aviso("Conta não fica no topo do plano, só dentro de um grupo. Para resolver, arraste de novo e solte sobre o grupo de destino.");
                    return;
                }
                // If every dragged group already sits directly under the root, nothing would
                // change and the dialog is skipped.
                if (listNodes.All(n => Tipo_Node(n.ParentNode) == "R")) { return; }
                //
                Mover_Itens(listNodes, string.Empty, true);
                return;
            }
            //
            //Caiu em cima de uma conta: vale a pasta (grupo) onde ela está.
            TreeListNode objGrupo = objNode_Alvo;
            // A drop on an account is redirected to that account's parent row, which is then
            // checked as the destination.
            if (Tipo_Node(objGrupo) == "A") { objGrupo = objGrupo.ParentNode; }
            //
            //Caiu na própria pasta onde já estão: não faz nada.
            if (objGrupo != null && listNodes.All(n => n.ParentNode == objGrupo)) { return; }
            //
            //Destino precisa ser um grupo real.
            if (objGrupo == null || Tipo_Node(objGrupo) != "G")
            {
                // Reached when the destination is the "S" row or any other row that is not a
                // group.
                Util.Mensagem.Exibir_Aviso(bConta ? "As contas só podem ser soltas sobre um grupo. Para resolver, arraste de novo e solte sobre o grupo de destino ou sobre uma conta que já está nele." : "Grupos só podem ser soltos sobre outro grupo ou sobre Plano de Contas Gerencial. Para resolver, arraste de novo e solte sobre o destino.");
                return;
            }
            //
            string sGrupo_Completo = Convert.ToString(objGrupo["Completo"]);
            //
            if (Convert.ToBoolean(objGrupo["Inativo"]))
            {
                // Inactive groups accept no items, and the warning names the group by its
                // "Completo" text.
                Util.Mensagem.Exibir_Aviso("O grupo " + sGrupo_Completo + " está inativo e não recebe itens. Para resolver, solte sobre outro grupo ou reative este.");
                return;
            }
            //
            string sNatureza_Grupo = Convert.ToString(objGrupo["Natu"]);
            //Todos os itens precisam ser da mesma natureza do grupo.
            if (listNodes.Any(n => Convert.ToString(n["Natu"]) != sNatureza_Grupo))
            {
                // Nature is compared by the raw "Natu" code, so an "I" item dropped on a "D" group
                // is refused.
                Util.Mensagem.Exibir_Aviso("O grupo " + sGrupo_Completo + " é de " + Convert.ToString(objGrupo["NatuDesc"]) + " e só recebe itens dessa natureza. Para resolver, solte sobre um grupo da mesma natureza dos itens arrastados.");
                return;
            }
            //
            //Grupo dentro de subgrupo seu (incluindo ele mesmo) cria ciclo.
            if (bConta == false)
            {
                // Walks from the destination up to the top. Dragging group X onto X itself, or
                // onto any group below it, finds X among the dragged nodes, because that move
                // would make X its own ancestor.
                for (var objAscendente = objGrupo; objAscendente != null; objAscendente = objAscendente.ParentNode)
                {
                    if (listNodes.Contains(objAscendente))
                    {
                        Util.Mensagem.Exibir_Aviso("Um grupo não pode ir para dentro de si mesmo, e " + sGrupo_Completo + " está dentro de um dos grupos arrastados. Para resolver, solte sobre um grupo fora deles.");
                        return;
                    }
                }
            }
            //
            Mover_Itens(listNodes, Convert.ToString(objGrupo["Id"]).Substring(2), false);
        }

        //Todos os itens da marcação viram um lote só.
        private void Mover_Itens(List<TreeListNode> listNodes, string sGrupo_Destino_ID, bool bDestino_Topo)
        {
            // Both the drag path and the menu path arrive here; an empty list returns at once.
            if (listNodes == null || listNodes.Count == 0) { return; }
            //
            //Contas e grupos têm destino e regras diferentes, então a marcação não pode misturar os tipos.
            List<string> lstTipos = listNodes.Select(n => Tipo_Node(n)).Distinct().ToList();
            //
            if (lstTipos.Count > 1)
            {
                // The menu path can reach this point with mixed types, since only the drag blocks
                // mixed selections beforehand.
                Util.Mensagem.Exibir_Aviso("A marcação mistura contas e grupos, e cada um tem destinos diferentes. Para resolver, marque só contas ou só grupos e mova de novo.");
                return;
            }
            //
            var lstIds = listNodes.Select(n => Convert.ToString(n["Id"]).Substring(2)).ToList();
            //
            using (frmMover_Conta_Plano_Conta jFrmMover_Conta_Plano_Conta = new frmMover_Conta_Plano_Conta())
            {
                //Verifica se os itens são Grupos ou Contas, para Carregar os Combos.
                bool bOK = lstTipos[0] == "G" ?
                           jFrmMover_Conta_Plano_Conta.Carregar_Grupos(lstIds, sGrupo_Destino_ID, bDestino_Topo) :
                           jFrmMover_Conta_Plano_Conta.Carregar(lstIds, sGrupo_Destino_ID);
                //
                if (bOK == false) { return; }
                //
                if (jFrmMover_Conta_Plano_Conta.ShowDialog() == DialogResult.OK)
                {
                    // Groups load through Carregar_Grupos, which also receives the top-level flag,
                    // and accounts through Carregar; a false result from either ends without
                    // showing the dialog, and the using block disposes the dialog on every path.
                    PreserveTreeListState(treeList, () => Recarregar_Grid());
                }
            }
        }

        /// <summary>
        /// The tree also reloads when Grupo_Alterado is true, even if the dialog was not closed
        /// with OK.
        /// </summary>
        private void Menu_Detalhar_Conta(object sender, EventArgs e)
        {
            DevExpress.Utils.Menu.DXMenuItem objMenu = sender as DevExpress.Utils.Menu.DXMenuItem;
            //
            Item objItem = (Item)objMenu.Tag;
            //
            frmPlano_Conta obj_Item = new frmPlano_Conta
            {
                ID = objItem.ID,
            };
            //
            obj_Item.Carregar();
            //
            if (obj_Item.ShowDialog() == DialogResult.OK || obj_Item.Grupo_Alterado == true)
            {
                PreserveTreeListState(treeList, () => Recarregar_Grid());
            }
        }

        private void Inicializar_Componentes()
        {
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// The first call initializes the component; every call rebuilds the tree completely.
        /// </summary>
        public void Carregar()
        {
            if (myCarregado == false)
            {
                Inicializar_Componentes();
            }
            //
            Atualizar_Grid();
            //
            myCarregado = true;
        }

        /// <summary>
        /// Builds the tree from scratch: it fetches the data, sets the key fields, recreates the
        /// columns and applies the view, selection and drag options.
        /// </summary>
        private void Atualizar_Grid()
        {
            // Must be set before the tree paints, so that the indexes returned in GetStateImage
            // resolve to images.
            treeList.StateImageList = svgImageCollection;
            //
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            DataSet objDataSet = clsGrupo_Conta_Fluxo_Caixa.Pegar_Estrutura_Plano_Contas(objConexao  , radioGroup_Situacao.EditValue.ToString() == "TODOS" , "Plano de Contas Gerencial");
            objConexao.Fechar();
            //
            
            treeList.BeginUpdate();

            // The finally block ensures EndUpdate runs, so the tree resumes drawing even if
            // building the columns throws.
            try
            {
                treeList.DataSource = objDataSet.Tables[0];
                // Id is the key that FindNodeByKeyID uses in PreserveTreeListState, and ParentId
                // links each row to its parent row.
                treeList.KeyFieldName = "Id";
                treeList.ParentFieldName = "ParentId";

                // Clearing first keeps repeated Carregar calls from adding the same columns again.
                treeList.Columns.Clear();
                //
                var columnCompleto = new DevExpress.XtraTreeList.Columns.TreeListColumn { FieldName = "Completo", Caption = "Descrição", Visible = true, VisibleIndex = 0 };
                columnCompleto.OptionsColumn.FixedWidth = true;
                columnCompleto.Width = 300;
                treeList.Columns.Add(columnCompleto);
                //
                //Define a coluna "Natureza"
                var columnNatureza = new DevExpress.XtraTreeList.Columns.TreeListColumn { FieldName = "NatuDesc", Caption = "Natureza", Visible = true, VisibleIndex = 1 };
                columnNatureza.OptionsColumn.FixedWidth = true;
                columnNatureza.Width = 100;
                columnNatureza.AppearanceHeader.Options.UseTextOptions = true;
                columnNatureza.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                //Configura alinhamento do Título e do Conteúdo para centralizar
                columnNatureza.AppearanceCell.Options.UseTextOptions = true;
                columnNatureza.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                treeList.Columns.Add(columnNatureza);
                //
                var columnTipo = new DevExpress.XtraTreeList.Columns.TreeListColumn { FieldName = "Tipo", Caption = "Tipo", Visible = true, VisibleIndex = 2 };
                columnTipo.OptionsColumn.FixedWidth = true;
                columnTipo.Width = 100;
                columnTipo.AppearanceHeader.Options.UseTextOptions = true;
                columnTipo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                //Configura alinhamento do Título e do Conteúdo para centralizar
                columnTipo.AppearanceCell.Options.UseTextOptions = true;
                columnTipo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                treeList.Columns.Add(columnTipo);
                //
                treeList.Columns.Add(new DevExpress.XtraTreeList.Columns.TreeListColumn { FieldName = "Nome", Caption = "Nome", Visible = false });
                treeList.Columns.Add(new DevExpress.XtraTreeList.Columns.TreeListColumn { FieldName = "Class", Caption = "Classificação", Visible = false });
                treeList.Columns.Add(new DevExpress.XtraTreeList.Columns.TreeListColumn { FieldName = "Code", Caption = "Código", Visible = false });
                //
                treeList.Columns.Add(new DevExpress.XtraTreeList.Columns.TreeListColumn { FieldName = "NodeType", Caption = "Tipo", Visible = false });
                treeList.Columns.Add(new DevExpress.XtraTreeList.Columns.TreeListColumn { FieldName = "IsLeaf", Caption = "Folha", Visible = false });
                treeList.Columns.Add(new DevExpress.XtraTreeList.Columns.TreeListColumn { FieldName = "Inativo", Caption = "Inativo", Visible = false });
                treeList.Columns.Add(new DevExpress.XtraTreeList.Columns.TreeListColumn { FieldName = "Natu", Caption = "ID Natureza", Visible = false });
                treeList.Columns.Add(new DevExpress.XtraTreeList.Columns.TreeListColumn { FieldName = "Id", Caption = "ID", Visible = false });

                // The tree is read-only; every change goes through the forms and dialogs opened
                // from the menu or by dropping.
                treeList.OptionsBehavior.Editable = false;
                treeList.OptionsView.ShowIndicator = false;
                treeList.OptionsView.ShowColumns = true;
                //
                treeList.OptionsView.ShowHorzLines = true;
                treeList.OptionsView.ShowVertLines = true;
                //
                //Pesquisa
                treeList.OptionsFind.AlwaysVisible = true;
                //
                //Habilita Seleção Múltipla
                treeList.OptionsSelection.MultiSelect = true;
                //
                //Habilita Drag and Drop
                treeList.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.Multiple;
                // Several nodes can be dragged at once; the standard drop mode is set here, but
                // BeforeDropNode always cancels the drop itself.
                treeList.OptionsDragAndDrop.DropNodesMode = DevExpress.XtraTreeList.DropNodesMode.Standard;
                treeList.OptionsDragAndDrop.ExpandNodeOnDrag = true;

                // Habilita colunas de serviço
                treeList.OptionsBehavior.PopulateServiceColumns = true;

                // Expande até Plano de Contas Gerencial
                treeList.ExpandToLevel(1);
            }
            finally
            {
                treeList.EndUpdate();
            }
        }

        /// <summary>
        /// Replaces only the DataSource; the columns, key fields and options from Atualizar_Grid
        /// remain, so Carregar must have run at least once before this is called.
        /// </summary>
        private void Recarregar_Grid()
        {
            //Rotina copiada pelo método "Atualizar_Grid" 
            //
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            DataSet objDataSet = clsGrupo_Conta_Fluxo_Caixa.Pegar_Estrutura_Plano_Contas(objConexao, radioGroup_Situacao.EditValue.ToString() == "TODOS", "Plano de Contas Gerencial");
            //
            treeList.DataSource = objDataSet.Tables[0];
            //
            objConexao.Fechar();

        }

        private void Gerenciar_Ribbon()
        {
        }

        /// <summary>
        /// Keeps the ribbon, adds a group tagged "##" with a Close button, and the button closes
        /// the form that hosts this control.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;
            //
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup.Tag = "##";
            //
            objRibbonPageGroup.CALTARIX_Criar_Botao_Fechar().ItemClick += delegate (object e, DevExpress.XtraBars.ItemClickEventArgs s) { ParentForm.Close(); };
            //
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Opens the group form for the focused row, with the key's two-character prefix removed;
        /// the tree is not reloaded afterwards.
        /// </summary>
        private void ObjBotao_Detalhes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (treeList.FocusedNode == null) {return;}
            //
            string sChave = treeList.FocusedNode["Id"].ToString();
            //
            frmGrupo_Plano_Conta objFormGrupo = new frmGrupo_Plano_Conta
            {
                ID = sChave.Substring(2),
            };
            //
            objFormGrupo.Carregar();
            objFormGrupo.ShowDialog();

        }

        /// <summary>
        /// Saves the focused Id and the Ids of every expanded row, runs the reload, then expands
        /// and focuses the rows whose Ids still exist, and finally expands the focused row itself.
        /// </summary>
        private void PreserveTreeListState(TreeList tree, Action reloadAction)
        {
            string focusedKey = null;
            if (tree.FocusedNode != null)
            {
                object val = tree.FocusedNode.GetValue("Id");
                if (val != null && val != DBNull.Value)
                    focusedKey = Convert.ToString(val);
            }

            // GetAllNodes also visits rows inside collapsed parents, so expanded rows nested under
            // a collapsed branch are remembered too.
            var expandedKeys = new HashSet<string>(
                GetAllNodes(tree)
                    .Where(n => n.Expanded == true)
                    .Select(n => Convert.ToString(n.GetValue("Id")))
            );

            reloadAction();

            tree.RefreshDataSource();

            // Restaura nós expandidos
            foreach (string key in expandedKeys)
            {
                // Ids that no longer exist after the reload, such as deleted rows or rows hidden
                // by the filter, return null and are skipped.
                var node = tree.FindNodeByKeyID(key);
                if (node != null)
                    node.Expanded = true;
            }

            // Restaura foco e visibilidade
            if (!string.IsNullOrEmpty(focusedKey))
            {
                var node = tree.FindNodeByKeyID(focusedKey);
                if (node != null)
                {
                    tree.FocusedNode = node;
                    treeList.MakeNodeVisible(node);
                }
            }

            // Garante que o nó focado está expandido após reload
            if (tree.FocusedNode != null)
                tree.FocusedNode.Expanded = true;
        }

        /// <summary>
        /// Visits every row depth-first, each parent before its children, starting from each
        /// top-level node.
        /// </summary>
        private IEnumerable<TreeListNode> GetAllNodes(TreeList treeList)
        {
            foreach (TreeListNode n in treeList.Nodes)
                foreach (TreeListNode node in Traverse(n))
                    yield return node;
        }

        /// <summary>
        /// Yields the node itself and then each subtree in order: root R with children G1 (which
        /// holds A1) and G2 yields R, G1, A1, G2.
        /// </summary>
        private IEnumerable<TreeListNode> Traverse(TreeListNode node)
        {
            yield return node;
            foreach (TreeListNode n in node.Nodes)
                foreach (TreeListNode x in Traverse(n))
                    yield return x;
        }

        /// <summary>
        /// Holds svgImageCollection, which Dispose releases together with this container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraTreeList.TreeList treeList;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Recolher;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Imprimir;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Expandir;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Situacao;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Colunas;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of the svgImageCollection.Add calls matters, because GetStateImage addresses
        /// the first three images by index.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscManutencao_Plano_Contas_Sintetico));
            this.treeList = new DevExpress.XtraTreeList.TreeList();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.radioGroup_Situacao = new DevExpress.XtraEditors.RadioGroup();
            this.simpleButton_Imprimir = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Expandir = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Recolher = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Colunas = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Situacao.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // treeList
            // 
            resources.ApplyResources(this.treeList, "treeList");
            this.treeList.Name = "treeList";
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("bo_address", "image://svgimages/business objects/bo_address.svg");
            this.svgImageCollection.Add("bo_dashboard", "image://svgimages/business objects/bo_dashboard.svg");
            this.svgImageCollection.Add("bo_list", "image://svgimages/business objects/bo_list.svg");
            this.svgImageCollection.Add("snapinsertheader", "image://svgimages/snap/snapinsertheader.svg");
            this.svgImageCollection.Add("insertgroupfooter", "image://svgimages/snap/insertgroupfooter.svg");
            this.svgImageCollection.Add("security_visibility", "image://svgimages/icon builder/security_visibility.svg");
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl1.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControl1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("labelControl1.ImageOptions.SvgImage")));
            this.labelControl1.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.labelControl1.Name = "labelControl1";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.simpleButton_Colunas);
            this.panelControl1.Controls.Add(this.simpleButton_Imprimir);
            this.panelControl1.Controls.Add(this.simpleButton_Expandir);
            this.panelControl1.Controls.Add(this.simpleButton_Recolher);
            this.panelControl1.Controls.Add(this.radioGroup_Situacao);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // radioGroup_Situacao
            // 
            resources.ApplyResources(this.radioGroup_Situacao, "radioGroup_Situacao");
            this.radioGroup_Situacao.Name = "radioGroup_Situacao";
            this.radioGroup_Situacao.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Near;
            this.radioGroup_Situacao.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("radioGroup_Situacao.Properties.Items"), resources.GetString("radioGroup_Situacao.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("radioGroup_Situacao.Properties.Items2"), resources.GetString("radioGroup_Situacao.Properties.Items3"))});
            // 
            // simpleButton_Imprimir
            // 
            resources.ApplyResources(this.simpleButton_Imprimir, "simpleButton_Imprimir");
            this.simpleButton_Imprimir.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Imprimir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Imprimir.ImageOptions.SvgImage")));
            this.simpleButton_Imprimir.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Imprimir.Name = "simpleButton_Imprimir";
            // 
            // simpleButton_Expandir
            // 
            resources.ApplyResources(this.simpleButton_Expandir, "simpleButton_Expandir");
            this.simpleButton_Expandir.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Expandir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Expandir.ImageOptions.SvgImage")));
            this.simpleButton_Expandir.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Expandir.Name = "simpleButton_Expandir";
            // 
            // simpleButton_Recolher
            // 
            resources.ApplyResources(this.simpleButton_Recolher, "simpleButton_Recolher");
            this.simpleButton_Recolher.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Recolher.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Recolher.ImageOptions.SvgImage")));
            this.simpleButton_Recolher.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Recolher.Name = "simpleButton_Recolher";
            // 
            // simpleButton_Colunas
            // 
            resources.ApplyResources(this.simpleButton_Colunas, "simpleButton_Colunas");
            this.simpleButton_Colunas.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Colunas.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton1.ImageOptions.SvgImage")));
            this.simpleButton_Colunas.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Colunas.Name = "simpleButton_Colunas";
            // 
            // uscManutencao_Plano_Contas_Sintetico
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeList);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.labelControl1);
            this.Name = "uscManutencao_Plano_Contas_Sintetico";
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Situacao.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
