/*
 * Shows a catalogue of report screens and hosts whichever one the user picks. On load, a
 * right-docked tree is filled with category nodes, and each leaf carries in its Tag the Type of a
 * user control. Clicking a leaf reads a code from the node text, creates that control, and docks
 * it in panelControl_Consulta in place of the previous one. The first grid shown also wires the
 * grid ribbon buttons to this form's ribbon, and every grid load merges that ribbon into the
 * parent form. The refresh button calls Atualizar_Grid on whichever control was loaded last, which
 * is kept in myUser_Control.
 */
using CALTARIX.Winforms.Componentes;
using static CALTARIX.Winforms.Util.Funcoes_GridView;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Consultas
{
    public class frmConsultas : RibbonForm
    {
        /// <summary>
        /// Created on the first load that supplies a grid, then reused; later loads only swap the
        /// grid it controls.
        /// </summary>
        private BotoesGridHelper objGridOpcoes;
        /// <summary>
        /// False until the grid helper and the replacement close button have been set up, so that
        /// setup runs at most once per form.
        /// </summary>
        private bool myRibbonIniciado;
        /// <summary>
        /// Control currently hosted in the panel, or null before any leaf is clicked; the refresh
        /// handler dispatches on its runtime type.
        /// </summary>
        private object myUser_Control;
        private IContainer components;
        private RibbonControl ribbon_Consultas;
        private RibbonPage ribbonPage_Principal;
        private RibbonPageGroup ribbonPageGroup1;
        private RibbonStatusBar ribbonStatusBar;
        private PanelControl panelControl1;
        private DockManager dockManager_Painel;
        private PanelControl panelControl_Consulta;
        private DockPanel dockPanel_Consultas;
        private ControlContainer dockPanel1_Container;
        private BarButtonItem barButtonItem_Atualizar;
        private TreeList treeList_Consultas;
        private TreeListColumn treeListColumn1;
        private PanelControl panelControl2;
        private LabelControl labelControl1;
        private CALTARIXPainelInfo evranoPainelInfo1;
        /// <summary>
        /// Code read from the text of the clicked node before the first "-", or empty when the text
        /// has none.
        /// </summary>
        private string myID_Consulta = string.Empty;

        public frmConsultas()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: the ribbon images and close button are set first, then handlers are
        /// attached, and the tree is filled last, so the style handler is already in place when
        /// nodes are drawn.
        /// </summary>
        private void frmConsultas_Load(object sender, EventArgs e)
        {
            Inicializar_Componentes();

            barButtonItem_Atualizar.ItemClick += new ItemClickEventHandler(barButtonItem_Atualizar_ItemClick);
            treeList_Consultas.NodeCellStyle += new GetCustomNodeCellStyleEventHandler(treeList_Consultas_NodeCellStyle);
            treeList_Consultas.Click += new EventHandler(treeList_Consultas_Click);

            Inicializar_TreeList();
        }

        /// <summary>
        /// Category nodes are appended without a Tag, so only leaf clicks pass the check below and
        /// load a screen.
        /// </summary>
        private void treeList_Consultas_Click(object sender, EventArgs e)
        {
            if (treeList_Consultas.FocusedNode != null && treeList_Consultas.FocusedNode.Tag != null)
            {
                Util.Trabalho.Iniciar(true);

                try
                {
                    // For "E10.1 - Listagem de Origem..." the first "-" is at index 6, so
                    // Substring(0, 6) is "E10.1 " and Trim gives "E10.1". For "Compras Por
                    // Fornecedor Preferencial" IndexOf returns -1, Substring throws
                    // ArgumentOutOfRangeException, and the catch sets the code to empty.
                    myID_Consulta = treeList_Consultas.FocusedNode.GetDisplayText(0).Substring(0, treeList_Consultas.FocusedNode.GetDisplayText(0).IndexOf("-")).Trim();
                }
                catch (Exception)
                {
                    myID_Consulta = String.Empty;
                }

                // Stored on the host panel before the new control is created and added. For leaves
                // that share a control type, such as R10.1 and R10.2 under Vendas, this code is
                // the only value set here that differs between them.
                panelControl_Consulta.Tag = myID_Consulta;

                // The Tag holds a Type, and CreateInstance needs it to have a public parameterless
                // constructor. A new instance is built on every click, even when the same entry is
                // clicked again.
                UserControl objControle = (UserControl)Activator.CreateInstance(treeList_Consultas.FocusedNode.Tag as Type);

                // Each branch passes the control together with its own GridView_Consulta. A Type
                // that has no branch here is still instantiated, but it is never placed in the
                // panel.
                if (objControle is BriveVan.Consultas.Vendas.uscFornecedor_Preferencial_Sint)
                {
                    Carregar_User_Control(objControle as BriveVan.Consultas.Vendas.uscFornecedor_Preferencial_Sint, (objControle as BriveVan.Consultas.Vendas.uscFornecedor_Preferencial_Sint).GridView_Consulta);
                }
                else if (objControle is BriveVan.Consultas.Vendas.uscFornecedor_Preferencial_Anal)
                {
                    Carregar_User_Control(objControle as BriveVan.Consultas.Vendas.uscFornecedor_Preferencial_Anal, (objControle as BriveVan.Consultas.Vendas.uscFornecedor_Preferencial_Anal).GridView_Consulta);
                }
                else if (objControle is BriveVan.Consultas.Vendas.uscFornecedor_Preferencial_Anal_Vend)
                {
                    Carregar_User_Control(objControle as BriveVan.Consultas.Vendas.uscFornecedor_Preferencial_Anal_Vend, (objControle as BriveVan.Consultas.Vendas.uscFornecedor_Preferencial_Anal_Vend).GridView_Consulta);
                }
                else if (objControle is BriveVan.Consultas.Vendas.uscVendedor_Referencia_Fornecedor)
                {
                    Carregar_User_Control(objControle as BriveVan.Consultas.Vendas.uscVendedor_Referencia_Fornecedor, (objControle as BriveVan.Consultas.Vendas.uscVendedor_Referencia_Fornecedor).GridView_Consulta);
                }
                else if (objControle is BriveVan.Consultas.Compras.uscPC_Fornecedor_Preferencial_Sint)
                {
                    Carregar_User_Control(objControle as BriveVan.Consultas.Compras.uscPC_Fornecedor_Preferencial_Sint, (objControle as BriveVan.Consultas.Compras.uscPC_Fornecedor_Preferencial_Sint).GridView_Consulta);
                }
                else if (objControle is BriveVan.Consultas.Producao.uscRQD_Sucata_Defeitos)
                {
                    Carregar_User_Control(objControle as BriveVan.Consultas.Producao.uscRQD_Sucata_Defeitos, (objControle as BriveVan.Consultas.Producao.uscRQD_Sucata_Defeitos).GridView_Consulta);
                }
                else if (objControle is BriveVan.Consultas.Producao.uscRQD_Retrabalho_Defeitos)
                {
                    Carregar_User_Control(objControle as BriveVan.Consultas.Producao.uscRQD_Retrabalho_Defeitos, (objControle as BriveVan.Consultas.Producao.uscRQD_Retrabalho_Defeitos).GridView_Consulta);
                }
                else if (objControle is BriveVan.Consultas.Producao.uscRQD_Retrabalho_Horas)
                {
                    Carregar_User_Control(objControle as BriveVan.Consultas.Producao.uscRQD_Retrabalho_Horas, (objControle as BriveVan.Consultas.Producao.uscRQD_Retrabalho_Horas).GridView_Consulta);
                }
                else if (objControle is BriveVan.Consultas.Producao.uscRQD_Retrabalho_Causas_de_Defeito)
                {
                    Carregar_User_Control(objControle as BriveVan.Consultas.Producao.uscRQD_Retrabalho_Causas_de_Defeito, (objControle as BriveVan.Consultas.Producao.uscRQD_Retrabalho_Causas_de_Defeito).GridView_Consulta);
                }
                else if (objControle is BriveVan.Consultas.Producao.uscRQD_Sucata_Causas_de_Defeito)
                {
                    Carregar_User_Control(objControle as BriveVan.Consultas.Producao.uscRQD_Sucata_Causas_de_Defeito, (objControle as BriveVan.Consultas.Producao.uscRQD_Sucata_Causas_de_Defeito).GridView_Consulta);
                }
                else if (objControle is BriveVan.Consultas.Producao.uscRQD_Produtos_Sucata)
                {
                    Carregar_User_Control(objControle as BriveVan.Consultas.Producao.uscRQD_Produtos_Sucata, (objControle as BriveVan.Consultas.Producao.uscRQD_Produtos_Sucata).GridView_Consulta);
                }
                else if (objControle is BriveVan.Consultas.Producao.uscRQD_Produtos_Retrabalho)
                {
                    Carregar_User_Control(objControle as BriveVan.Consultas.Producao.uscRQD_Produtos_Retrabalho, (objControle as BriveVan.Consultas.Producao.uscRQD_Produtos_Retrabalho).GridView_Consulta);
                }
                else if (objControle is BriveVan.Consultas.Vendas.uscPedidos_Fornecedor_Preferencial_Anal)
                {
                    Carregar_User_Control(objControle as BriveVan.Consultas.Vendas.uscPedidos_Fornecedor_Preferencial_Anal, (objControle as BriveVan.Consultas.Vendas.uscPedidos_Fornecedor_Preferencial_Anal).GridView_Consulta);
                }
                else if (objControle is BriveVan.Consultas.Producao.uscTurno_Horas_Producao)
                {
                    Carregar_User_Control(objControle as BriveVan.Consultas.Producao.uscTurno_Horas_Producao, (objControle as BriveVan.Consultas.Producao.uscTurno_Horas_Producao).GridView_Consulta);
                }
                else if (objControle is BriveVan.Consultas.Financeiro.uscFinanceiro_Apuracoes)
                {
                    Carregar_User_Control(objControle as BriveVan.Consultas.Financeiro.uscFinanceiro_Apuracoes, (objControle as BriveVan.Consultas.Financeiro.uscFinanceiro_Apuracoes).GridView_Consulta);
                }
                else if (objControle is BriveVan.Consultas.Faturamento.uscFaturamento_Apuracoes)
                {
                    Carregar_User_Control(objControle as BriveVan.Consultas.Faturamento.uscFaturamento_Apuracoes, (objControle as BriveVan.Consultas.Faturamento.uscFaturamento_Apuracoes).GridView_Consulta);
                }
                else if (objControle is BriveVan.Consultas.Servicos.uscServicos_Apuracoes)
                {
                    Carregar_User_Control(objControle as BriveVan.Consultas.Servicos.uscServicos_Apuracoes, (objControle as BriveVan.Consultas.Servicos.uscServicos_Apuracoes).GridView_Consulta);
                }
                else if (objControle is BriveVan.Consultas.Recebimento.uscRecebimento_Apuracoes)
                {
                    Carregar_User_Control(objControle as BriveVan.Consultas.Recebimento.uscRecebimento_Apuracoes, (objControle as BriveVan.Consultas.Recebimento.uscRecebimento_Apuracoes).GridView_Consulta);
                }
                else if (objControle is BriveVan.Consultas.Estoque.uscEstoque_Apuracoes)
                {
                    Carregar_User_Control(objControle as BriveVan.Consultas.Estoque.uscEstoque_Apuracoes, (objControle as BriveVan.Consultas.Estoque.uscEstoque_Apuracoes).GridView_Consulta);
                }

                // Pairs with the Iniciar(true) call above and is reached after whichever branch
                // ran.
                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Only category nodes have children, so headers are drawn bold and leaves keep the default
        /// font.
        /// </summary>
        private void treeList_Consultas_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            if (e.Node.HasChildren)
            {
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
            }
        }

        /// <summary>
        /// The control reference is saved first so refresh targets the new screen. The old children
        /// are copied out before Clear because Clear only detaches them; they are disposed at the
        /// end, after the new control is docked and the ribbon is rebound.
        /// </summary>
        private void Carregar_User_Control(UserControl objControle, DevExpress.XtraGrid.Views.Grid.GridView objGridView_Consulta)
        {
            myUser_Control = objControle;

            Control[] objAnteriores = new Control[panelControl_Consulta.Controls.Count];
            // CopyTo needs an array at least as long as the collection, which is why it is sized
            // from Count. An empty panel gives a zero-length array and the dispose loop does
            // nothing.
            panelControl_Consulta.Controls.CopyTo(objAnteriores, 0);
            panelControl_Consulta.Controls.Clear();
            panelControl_Consulta.Controls.Add(objControle);
            objControle.Dock = DockStyle.Fill;

            // When the grid is null, the ribbon is left untouched and the previous grid bindings
            // stay as they were.
            if (objGridView_Consulta != null)
            {
                if (!myRibbonIniciado)
                {
                    // The helper is tied to this grid and to ribbon_Consultas, and it is set up
                    // with Iniciar(false).
                    objGridOpcoes = new BotoesGridHelper(objGridView_Consulta, ribbon_Consultas);
                    objGridOpcoes.Iniciar(false);
                    myRibbonIniciado = true;

                    // Relies on the first ribbon page having a group with this name;
                    // GetGroupByName's result is used directly. That group is hidden and
                    // Criar_Botao_Fechar is called again on the same page, with the result wired
                    // to the same close handler.
                    this.ribbon_Consultas.Pages[0].GetGroupByName("ribbonPageGroup_Fechar").Visible = false;
                    CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao_Fechar(this.ribbon_Consultas.Pages[0]).ItemClick += new ItemClickEventHandler(Fechar_ItemClick);
                }
                else
                {
                    // Swaps only the grid the helper drives, so the buttons created on the first
                    // load now act on the new screen's grid.
                    objGridOpcoes.GridView_Controlado = objGridView_Consulta;
                }

                ((mdiPrincipal)this.ParentForm).Atualizar_Merge(ribbon_Consultas);
            }

            foreach (Control objAnterior in objAnteriores)
            {
                // Disposal comes last, so the panel is never empty while the replacement is being
                // set up.
                objAnterior.Dispose();
            }
        }

        /// <summary>
        /// Acts only on the control loaded most recently. Before any leaf has been opened the field
        /// is null and nothing happens, including no call to Util.Trabalho.
        /// </summary>
        private void barButtonItem_Atualizar_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (myUser_Control == null)
            {
                return;
            }

            // Iniciar and Descansar bracket the type dispatch below. A control type not listed in
            // the chain falls through with no refresh.
            Util.Trabalho.Iniciar(true);

            if (myUser_Control is BriveVan.Consultas.Vendas.uscFornecedor_Preferencial_Sint)
            {
                (myUser_Control as BriveVan.Consultas.Vendas.uscFornecedor_Preferencial_Sint).Atualizar_Grid();
            }
            else if (myUser_Control is BriveVan.Consultas.Vendas.uscFornecedor_Preferencial_Anal)
            {
                (myUser_Control as BriveVan.Consultas.Vendas.uscFornecedor_Preferencial_Anal).Atualizar_Grid();
            }
            else if (myUser_Control is BriveVan.Consultas.Vendas.uscFornecedor_Preferencial_Anal_Vend)
            {
                (myUser_Control as BriveVan.Consultas.Vendas.uscFornecedor_Preferencial_Anal_Vend).Atualizar_Grid();
            }
            else if (myUser_Control is BriveVan.Consultas.Vendas.uscVendedor_Referencia_Fornecedor)
            {
                (myUser_Control as BriveVan.Consultas.Vendas.uscVendedor_Referencia_Fornecedor).Atualizar_Grid();
            }
            else if (myUser_Control is BriveVan.Consultas.Compras.uscPC_Fornecedor_Preferencial_Sint)
            {
                (myUser_Control as BriveVan.Consultas.Compras.uscPC_Fornecedor_Preferencial_Sint).Atualizar_Grid();
            }
            else if (myUser_Control is BriveVan.Consultas.Producao.uscRQD_Sucata_Defeitos)
            {
                (myUser_Control as BriveVan.Consultas.Producao.uscRQD_Sucata_Defeitos).Atualizar_Grid();
            }
            else if (myUser_Control is BriveVan.Consultas.Producao.uscRQD_Retrabalho_Defeitos)
            {
                (myUser_Control as BriveVan.Consultas.Producao.uscRQD_Retrabalho_Defeitos).Atualizar_Grid();
            }
            else if (myUser_Control is BriveVan.Consultas.Producao.uscRQD_Retrabalho_Horas)
            {
                (myUser_Control as BriveVan.Consultas.Producao.uscRQD_Retrabalho_Horas).Atualizar_Grid();
            }
            else if (myUser_Control is BriveVan.Consultas.Producao.uscRQD_Retrabalho_Causas_de_Defeito)
            {
                (myUser_Control as BriveVan.Consultas.Producao.uscRQD_Retrabalho_Causas_de_Defeito).Atualizar_Grid();
            }
            else if (myUser_Control is BriveVan.Consultas.Producao.uscRQD_Sucata_Causas_de_Defeito)
            {
                (myUser_Control as BriveVan.Consultas.Producao.uscRQD_Sucata_Causas_de_Defeito).Atualizar_Grid();
            }
            else if (myUser_Control is BriveVan.Consultas.Producao.uscRQD_Produtos_Sucata)
            {
                (myUser_Control as BriveVan.Consultas.Producao.uscRQD_Produtos_Sucata).Atualizar_Grid();
            }
            else if (myUser_Control is BriveVan.Consultas.Producao.uscRQD_Produtos_Retrabalho)
            {
                (myUser_Control as BriveVan.Consultas.Producao.uscRQD_Produtos_Retrabalho).Atualizar_Grid();
            }
            else if (myUser_Control is BriveVan.Consultas.Vendas.uscPedidos_Fornecedor_Preferencial_Anal)
            {
                (myUser_Control as BriveVan.Consultas.Vendas.uscPedidos_Fornecedor_Preferencial_Anal).Atualizar_Grid();
            }
            else if (myUser_Control is BriveVan.Consultas.Producao.uscTurno_Horas_Producao)
            {
                (myUser_Control as BriveVan.Consultas.Producao.uscTurno_Horas_Producao).Atualizar_Grid();
            }
            else if (myUser_Control is BriveVan.Consultas.Financeiro.uscFinanceiro_Apuracoes)
            {
                (myUser_Control as BriveVan.Consultas.Financeiro.uscFinanceiro_Apuracoes).Atualizar_Grid();
            }
            else if (myUser_Control is BriveVan.Consultas.Faturamento.uscFaturamento_Apuracoes)
            {
                (myUser_Control as BriveVan.Consultas.Faturamento.uscFaturamento_Apuracoes).Atualizar_Grid();
            }
            else if (myUser_Control is BriveVan.Consultas.Servicos.uscServicos_Apuracoes)
            {
                (myUser_Control as BriveVan.Consultas.Servicos.uscServicos_Apuracoes).Atualizar_Grid();
            }
            else if (myUser_Control is BriveVan.Consultas.Recebimento.uscRecebimento_Apuracoes)
            {
                (myUser_Control as BriveVan.Consultas.Recebimento.uscRecebimento_Apuracoes).Atualizar_Grid();
            }
            else if (myUser_Control is BriveVan.Consultas.Estoque.uscEstoque_Apuracoes)
            {
                (myUser_Control as BriveVan.Consultas.Estoque.uscEstoque_Apuracoes).Atualizar_Grid();
            }


            // Ends the Util.Trabalho state started above.
            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Runs from the Load handler, not from the constructor.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // The small and large image collections are assigned before the button's
            // LargeImageIndex, because that index points into the large collection.
            ribbon_Consultas.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            ribbon_Consultas.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

            this.barButtonItem_Atualizar.LargeImageIndex = 10;

            // Puts a close button on the first ribbon page when the form loads, wired to
            // Fechar_ItemClick.
            CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao_Fechar(this.ribbon_Consultas.Pages[0]).ItemClick += new ItemClickEventHandler(Fechar_ItemClick);
        }

        /// <summary>
        /// Handles every close button this form wires up, including the one created on the first
        /// grid load.
        /// </summary>
        private void Fechar_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The filter row uses Contains on the single column, so typing any part of an entry's
        /// text, for example "Sucata", matches it. Editable and filtering options are also set in
        /// InitializeComponent and are set again here.
        /// </summary>
        private void Inicializar_TreeList()
        {
            this.treeList_Consultas.OptionsBehavior.Editable = false;
            this.treeList_Consultas.OptionsBehavior.EnableFiltering = true;
            this.treeList_Consultas.OptionsView.ShowAutoFilterRow = true;
            this.treeList_Consultas.OptionsFilter.FilterMode = FilterMode.Extended;
            this.treeList_Consultas.Columns[0].OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;

            // Nodes are appended between Begin and EndUnboundLoad so the tree updates once instead
            // of per node.
            treeList_Consultas.BeginUnboundLoad();

            //Compras
            TreeListNode treeListNode;

            // Each category is a root node (parent null) with no Tag. The leaves appended under it
            // carry the Type that the click handler instantiates.
            treeListNode = treeList_Consultas.AppendNode(new object[] { "Compras (Pedidos de Compra Emitidos)" }, null);
            // This text has no "-", so the code read on click is empty.
            treeList_Consultas.AppendNode(new object[] { "Compras Por Fornecedor Preferencial" }, treeListNode).Tag = typeof(BriveVan.Consultas.Compras.uscPC_Fornecedor_Preferencial_Sint);

            //Estoque
            treeListNode = treeList_Consultas.AppendNode(new object[] { "Estoque" }, null);
            // The text before "-" gives the code "E10.1".
            treeList_Consultas.AppendNode(new object[] { "E10.1 - Listagem de Origem de Lotes, Corridas ou Números de Série" }, treeListNode).Tag = typeof(BriveVan.Consultas.Estoque.uscEstoque_Apuracoes);

            //Faturamento
            treeListNode = treeList_Consultas.AppendNode(new object[] { "Faturamento" }, null);
            // Gives the code "F10.1" on click.
            treeList_Consultas.AppendNode(new object[] { "F10.1 - Pontualidade de Entrega por Administrador de Contrato" }, treeListNode).Tag = typeof(BriveVan.Consultas.Faturamento.uscFaturamento_Apuracoes);

            //Financeiro
            treeListNode = treeList_Consultas.AppendNode(new object[] { "Financeiro" }, null);
            // No "-" in the text, so the code is empty.
            treeList_Consultas.AppendNode(new object[] { "Apurações por Centro de Custo e Receita" }, treeListNode).Tag = typeof(BriveVan.Consultas.Financeiro.uscFinanceiro_Apuracoes);

            //Produção
            treeListNode = treeList_Consultas.AppendNode(new object[] { "Produção e Qualidade" }, null);
            //Sucata
            treeList_Consultas.AppendNode(new object[] { "RQD Sucata: Tipos de Defeito" }, treeListNode).Tag = typeof(BriveVan.Consultas.Producao.uscRQD_Sucata_Defeitos);
            // All Produção leaves hang off the same "Produção e Qualidade" node held in
            // treeListNode.
            treeList_Consultas.AppendNode(new object[] { "RQD Sucata: Causas de Defeito" }, treeListNode).Tag = typeof(BriveVan.Consultas.Producao.uscRQD_Sucata_Causas_de_Defeito);
            // Texts in this group use ":" and not "-", so each of these leaves yields an empty
            // code.
            treeList_Consultas.AppendNode(new object[] { "RQD Sucata: Produtos Top N" }, treeListNode).Tag = typeof(BriveVan.Consultas.Producao.uscRQD_Produtos_Sucata);
            //Retrabalho
            treeList_Consultas.AppendNode(new object[] { "RQD Retrabalho: Tipos de Defeito" }, treeListNode).Tag = typeof(BriveVan.Consultas.Producao.uscRQD_Retrabalho_Defeitos);
            // Every leaf in this category has a Type of its own, so the control type alone picks
            // the screen.
            treeList_Consultas.AppendNode(new object[] { "RQD Retrabalho: Horas Aplicadas" }, treeListNode).Tag = typeof(BriveVan.Consultas.Producao.uscRQD_Retrabalho_Horas);
            // Same category node; the code is empty because the text has no "-".
            treeList_Consultas.AppendNode(new object[] { "RQD Retrabalho: Causas de Defeitos" }, treeListNode).Tag = typeof(BriveVan.Consultas.Producao.uscRQD_Retrabalho_Causas_de_Defeito);
            // Last RQD entry; the Índices de Produtividade leaf that follows is also attached to
            // this same category node.
            treeList_Consultas.AppendNode(new object[] { "RQD Retrabalho: Produtos Top N" }, treeListNode).Tag = typeof(BriveVan.Consultas.Producao.uscRQD_Produtos_Retrabalho);
            //Indices de Produtividade
            treeList_Consultas.AppendNode(new object[] { "Índices de Produtividade" }, treeListNode).Tag = typeof(BriveVan.Consultas.Producao.uscTurno_Horas_Producao);

            //Recebimento Fisico
            treeListNode = treeList_Consultas.AppendNode(new object[] { "Recebimento (Documentos de Terceiros)" }, null);
            // R10.1 and R10.2 below share one control type and differ only in the code passed
            // through the panel Tag.
            treeList_Consultas.AppendNode(new object[] { "R10.1 - Prazo de Liberação na Quarentena Sintético" }, treeListNode).Tag = typeof(BriveVan.Consultas.Recebimento.uscRecebimento_Apuracoes);
            // Gives the code "R10.2", with the same type as the entry above.
            treeList_Consultas.AppendNode(new object[] { "R10.2 - Prazo de Liberação na Quarentena Analítico" }, treeListNode).Tag = typeof(BriveVan.Consultas.Recebimento.uscRecebimento_Apuracoes);

            //Serviços
            treeListNode = treeList_Consultas.AppendNode(new object[] { "Serviços" }, null);
            // No "-" in the text, so the code is empty.
            treeList_Consultas.AppendNode(new object[] { "Apurações sobre Ordens de Serviço" }, treeListNode).Tag = typeof(BriveVan.Consultas.Servicos.uscServicos_Apuracoes);

            //Vendas
            treeListNode = treeList_Consultas.AppendNode(new object[] { "Vendas (Pedidos de Venda Emitidos)" }, null);
            // The codes R10.1 and R10.2 also appear under Recebimento, but there they belong to a
            // different control type.
            treeList_Consultas.AppendNode(new object[] { "R10.1 - Vendas Por Forn. Preferencial" }, treeListNode).Tag = typeof(BriveVan.Consultas.Vendas.uscFornecedor_Preferencial_Sint);
            // Same type as the entry above; the code "R10.2" is the only difference.
            treeList_Consultas.AppendNode(new object[] { "R10.2 - Vendas Por Forn. Preferencial (Custo)" }, treeListNode).Tag = typeof(BriveVan.Consultas.Vendas.uscFornecedor_Preferencial_Sint);
            // R10.3 and R10.4 share uscPedidos_Fornecedor_Preferencial_Anal and differ only by
            // code.
            treeList_Consultas.AppendNode(new object[] { "R10.3 - Vendas Por Forn. Preferencial Analítico" }, treeListNode).Tag = typeof(BriveVan.Consultas.Vendas.uscPedidos_Fornecedor_Preferencial_Anal);
            // Gives the code "R10.4".
            treeList_Consultas.AppendNode(new object[] { "R10.4 - Vendas Por Forn. Preferencial Analítico (Custo)" }, treeListNode).Tag = typeof(BriveVan.Consultas.Vendas.uscPedidos_Fornecedor_Preferencial_Anal);

            // Expands every category so all leaves are visible as soon as the load ends.
            treeList_Consultas.ExpandAll();

            // Closes the batch opened by BeginUnboundLoad; nodes appended outside the pair would
            // each refresh the tree.
            treeList_Consultas.EndUnboundLoad();
        }

        /// <summary>
        /// Disposes the components container, which owns dockManager_Painel. The hosted report
        /// control is a child of the form's controls and is released through base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the static layout: the ribbon with its refresh button, the right-docked panel
        /// holding the tree, the info label and message panel, and the empty host panel. It also
        /// attaches the Load handler that does the rest of the setup. Most sizes and texts come
        /// from the form's resources through ApplyResources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConsultas));
            this.ribbon_Consultas = new RibbonControl();
            this.barButtonItem_Atualizar = new BarButtonItem();
            this.ribbonPage_Principal = new RibbonPage();
            this.ribbonPageGroup1 = new RibbonPageGroup();
            this.ribbonStatusBar = new RibbonStatusBar();
            this.panelControl1 = new PanelControl();
            this.dockManager_Painel = new DockManager(this.components);
            this.dockPanel_Consultas = new DockPanel();
            this.dockPanel1_Container = new ControlContainer();
            this.treeList_Consultas = new TreeList();
            this.treeListColumn1 = new TreeListColumn();
            this.panelControl2 = new PanelControl();
            this.labelControl1 = new LabelControl();
            this.evranoPainelInfo1 = new CALTARIXPainelInfo();
            this.panelControl_Consulta = new PanelControl();
            ((ISupportInitialize)(this.ribbon_Consultas)).BeginInit();
            ((ISupportInitialize)(this.panelControl1)).BeginInit();
            ((ISupportInitialize)(this.dockManager_Painel)).BeginInit();
            this.dockPanel_Consultas.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            ((ISupportInitialize)(this.treeList_Consultas)).BeginInit();
            ((ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((ISupportInitialize)(this.panelControl_Consulta)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon_Consultas
            // 
            this.ribbon_Consultas.ApplicationIcon = BriveVan.Properties.Resources.Icone_EVRANO_Completo;
            this.ribbon_Consultas.ExpandCollapseItem.Id = 0;
            this.ribbon_Consultas.Items.AddRange(new BarItem[] {
            this.ribbon_Consultas.ExpandCollapseItem,
            this.barButtonItem_Atualizar});
            resources.ApplyResources(this.ribbon_Consultas, "ribbon_Consultas");
            this.ribbon_Consultas.MaxItemId = 2;
            this.ribbon_Consultas.Name = "ribbon_Consultas";
            this.ribbon_Consultas.Pages.AddRange(new RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbon_Consultas.StatusBar = this.ribbonStatusBar;
            // 
            // barButtonItem_Atualizar
            // 
            resources.ApplyResources(this.barButtonItem_Atualizar, "barButtonItem_Atualizar");
            this.barButtonItem_Atualizar.Id = 1;
            this.barButtonItem_Atualizar.Name = "barButtonItem_Atualizar";
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Groups.AddRange(new RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            resources.ApplyResources(this.ribbonPage_Principal, "ribbonPage_Principal");
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Atualizar);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            resources.ApplyResources(this.ribbonPageGroup1, "ribbonPageGroup1");
            // 
            // ribbonStatusBar
            // 
            resources.ApplyResources(this.ribbonStatusBar, "ribbonStatusBar");
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Consultas;
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // dockManager_Painel
            // 
            this.dockManager_Painel.Form = this;
            this.dockManager_Painel.RootPanels.AddRange(new DockPanel[] {
            this.dockPanel_Consultas});
            this.dockManager_Painel.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // dockPanel_Consultas
            // 
            this.dockPanel_Consultas.Controls.Add(this.dockPanel1_Container);
            this.dockPanel_Consultas.Dock = DockingStyle.Right;
            this.dockPanel_Consultas.ID = new System.Guid("e96bc918-a28e-434c-b12f-a87ff50b5848");
            resources.ApplyResources(this.dockPanel_Consultas, "dockPanel_Consultas");
            this.dockPanel_Consultas.Name = "dockPanel_Consultas";
            this.dockPanel_Consultas.OriginalSize = new System.Drawing.Size(302, 200);
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.treeList_Consultas);
            this.dockPanel1_Container.Controls.Add(this.panelControl2);
            this.dockPanel1_Container.Controls.Add(this.evranoPainelInfo1);
            resources.ApplyResources(this.dockPanel1_Container, "dockPanel1_Container");
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            // 
            // treeList_Consultas
            // 
            this.treeList_Consultas.BorderStyle = BorderStyles.NoBorder;
            this.treeList_Consultas.Columns.AddRange(new TreeListColumn[] {
            this.treeListColumn1});
            resources.ApplyResources(this.treeList_Consultas, "treeList_Consultas");
            this.treeList_Consultas.Name = "treeList_Consultas";
            this.treeList_Consultas.OptionsBehavior.AllowIncrementalSearch = true;
            this.treeList_Consultas.OptionsBehavior.Editable = false;
            this.treeList_Consultas.OptionsBehavior.EnableFiltering = true;
            this.treeList_Consultas.OptionsBehavior.ExpandNodesOnIncrementalSearch = true;
            this.treeList_Consultas.OptionsView.ShowAutoFilterRow = true;
            this.treeList_Consultas.OptionsView.ShowColumns = false;
            this.treeList_Consultas.OptionsView.ShowIndicator = false;
            this.treeList_Consultas.OptionsView.ShowPreview = true;
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "OPCAO";
            this.treeListColumn1.Name = "treeListColumn1";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.labelControl1);
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Name = "panelControl2";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // evranoPainelInfo1
            // 
            this.evranoPainelInfo1.BackColor = System.Drawing.SystemColors.Info;
            resources.ApplyResources(this.evranoPainelInfo1, "evranoPainelInfo1");
            this.evranoPainelInfo1.CALTARIX_Mensagem = "Localize a consulta desejada e clique sobre ela para abertura.";
            this.evranoPainelInfo1.Name = "evranoPainelInfo1";
            // 
            // panelControl_Consulta
            // 
            resources.ApplyResources(this.panelControl_Consulta, "panelControl_Consulta");
            this.panelControl_Consulta.Name = "panelControl_Consulta";
            // 
            // frmConsultas
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panelControl_Consulta);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.dockPanel_Consultas);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Consultas);
            this.Name = "frmConsultas";
            this.Ribbon = this.ribbon_Consultas;
            this.StatusBar = this.ribbonStatusBar;
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.frmConsultas_Load);
            ((ISupportInitialize)(this.ribbon_Consultas)).EndInit();
            ((ISupportInitialize)(this.panelControl1)).EndInit();
            ((ISupportInitialize)(this.dockManager_Painel)).EndInit();
            this.dockPanel_Consultas.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            ((ISupportInitialize)(this.treeList_Consultas)).EndInit();
            ((ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((ISupportInitialize)(this.panelControl_Consulta)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
