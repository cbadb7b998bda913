using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Cadastros.Financeiro.Manutencao_Plano_Contas;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Menu;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan.Cadastros.Financeiro.Manutencao_Plano_Contas
{
    [ToolboxItem(false)]
    public class uscManutencao_Plano_Contas_Sintetico : UserControl
    {
        #region Atributos
        private RibbonControl myRibbonControl = null;
        private DevExpress.XtraTreeList.TreeList treeList;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Recolher;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Imprimir;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Expandir;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Situacao;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Colunas;
        private bool myCarregado = false;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Construtor
        public uscManutencao_Plano_Contas_Sintetico()
        {
            InitializeComponent();

            // Botões funcionais
            simpleButton_Recolher.Click += (s, e) => treeList.CollapseToLevel(1); // fecha tudo abaixo do nível raiz
            simpleButton_Expandir.Click += (s, e) => treeList.ExpandToLevel(1);   // expande até o nível raiz + filhos
            simpleButton_Imprimir.Click += (s, e) => treeList.ShowRibbonPrintPreview();
            simpleButton_Colunas.Click += (s, e) => { treeList.ShowCustomization(new Point(200, 200)); };

            // Radio de situação
            radioGroup_Situacao.EditValueChanged += (s, e) => { Recarregar_Grid(); treeList.ExpandToLevel(1); };
            treeList.ShowCustomizationForm += (s, e) =>
            {
                treeList.CustomizationForm.Show();
            };

            // TreeList eventos
            treeList.GetStateImage += (s, e) =>
            {
                if (e.Node == null) return;

                var nodeType = Convert.ToString(e.Node.GetValue("NodeType"));
                switch (nodeType)
                {
                    case "R":
                        e.NodeImageIndex = 0; // bo_address
                        break;
                    case "G":
                        e.NodeImageIndex = 1; // bo_dashboard
                        break;
                    case "A":
                        e.NodeImageIndex = 2; // bo_list
                        break;
                    default:
                        e.NodeImageIndex = -1; // nenhum
                        break;
                }
            };

            treeList.NodeCellStyle += (s, e) =>
            {
                bool isInactive = Convert.ToBoolean(e.Node.GetValue("Inativo"));

                if (isInactive)
                {
                    e.Appearance.ForeColor = Color.Red;
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Italic);
                }
            };

            treeList.FocusedNodeChanged += (s, e) => Gerenciar_Ribbon();

            treeList.PopupMenuShowing += (s, e) =>
            {
                if (e.Menu is TreeListNodeMenu)
                {
                    // Grava o node corrente
                    treeList.FocusedNode = ((TreeListNodeMenu)e.Menu).Node;
                    if (treeList.FocusedNode == null) return;

                    // Grava a id do item corrente
                    string strId = treeList.FocusedNode["Id"].ToString();

                    // Cria o objeto que seria usado para passar como tag para os menus de contexto
                    var objItem = new Item();

                    // Grava o Tipo corrente
                    if (treeList.FocusedNode["NodeType"].ToString() == "R")
                    {
                        objItem.ID = string.Empty;
                        objItem.Tipo = Item.nTipo.Root;

                        objItem.Parent_ID = string.Empty;
                        objItem.Parent_Tipo = Item.nTipo.Inexistente;

                        objItem.Natureza = clsGrupo_Conta_Fluxo_Caixa.eNatureza.Todas;
                    }
                    else if (treeList.FocusedNode["NodeType"].ToString() == "G")
                    {
                        objItem.ID = treeList.FocusedNode["Id"].ToString().Substring(2);
                        objItem.Tipo = Item.nTipo.Grupo;
                        objItem.Parent_ID = treeList.FocusedNode.ParentNode["Id"].ToString().Substring(2);

                        if (objItem.Parent_ID.StartsWith("R")) objItem.Parent_Tipo = Item.nTipo.Root; 
                        else if (objItem.Parent_ID.StartsWith("G")) objItem.Parent_Tipo = Item.nTipo.Grupo;

                        if (treeList.FocusedNode["Natu"].ToString() == "I") objItem.Natureza = clsGrupo_Conta_Fluxo_Caixa.eNatureza.Analítica; 
                        else if (treeList.FocusedNode["Natu"].ToString() == "D") objItem.Natureza = clsGrupo_Conta_Fluxo_Caixa.eNatureza.Sintética;
                        else objItem.Natureza = clsGrupo_Conta_Fluxo_Caixa.eNatureza.Todas;
                    }
                    else if (treeList.FocusedNode["NodeType"].ToString() == "A")
                    {
                        objItem.ID = treeList.FocusedNode["Id"].ToString().Substring(2);
                        objItem.Tipo = Item.nTipo.Conta;
                        objItem.Parent_ID = treeList.FocusedNode.ParentNode["Id"].ToString().Substring(2);

                        if (objItem.Parent_ID.StartsWith("R")) objItem.Parent_Tipo = Item.nTipo.Root;
                        else if (objItem.Parent_ID.StartsWith("G")) objItem.Parent_Tipo = Item.nTipo.Grupo;

                        if (treeList.FocusedNode["Natu"].ToString() == "I") objItem.Natureza = clsGrupo_Conta_Fluxo_Caixa.eNatureza.Analítica;
                        else if (treeList.FocusedNode["Natu"].ToString() == "D") objItem.Natureza = clsGrupo_Conta_Fluxo_Caixa.eNatureza.Sintética;
                        else objItem.Natureza = clsGrupo_Conta_Fluxo_Caixa.eNatureza.Todas;
                    }

                    // Cria os itens de menu de acordo com o Tipo do item corrente

                    var menuNovoGrupoAbaixo = new DXMenuItem("Novo Grupo Abaixo", Menu_Novo_Grupo);
                    menuNovoGrupoAbaixo.Image = menuNovoGrupoAbaixo.Image.CALTARIX_FromSVG(svgImageCollection["snapinsertheader"], 16, 16);
                    menuNovoGrupoAbaixo.Tag = objItem;

                    var menuNovaContaAbaixo = new DXMenuItem("Nova Conta Abaixo", Menu_Nova_Conta);
                    menuNovaContaAbaixo.Image = menuNovaContaAbaixo.Image.CALTARIX_FromSVG(svgImageCollection["insertgroupfooter"], 16, 16);
                    menuNovaContaAbaixo.Tag = objItem;

                    var menuDetalharGrupo = new DXMenuItem("Alterar este Grupo", Menu_Detalhar_Grupo);
                    menuDetalharGrupo.Image = menuDetalharGrupo.Image.CALTARIX_FromSVG(svgImageCollection["security_visibility"], 16, 16);
                    menuDetalharGrupo.Tag = objItem;

                    var menuDetalharConta = new DXMenuItem("Alterar esta Conta", Menu_Detalhar_Conta);
                    menuDetalharConta.Image = menuDetalharConta.Image.CALTARIX_FromSVG(svgImageCollection["security_visibility"], 16, 16);
                    menuDetalharConta.Tag = objItem;

                    // Inclui os subitens de acordo com o Tipo
                    if (objItem.Tipo == Item.nTipo.Root)
                    {
                        ((DevExpress.Utils.Menu.DXSubMenuItem)e.Menu).Items.Add(menuNovoGrupoAbaixo);
                        ((DevExpress.Utils.Menu.DXSubMenuItem)e.Menu).Items.Add(menuNovaContaAbaixo);
                    }
                    else if (objItem.Tipo == Item.nTipo.Grupo)
                    {
                        ((DevExpress.Utils.Menu.DXSubMenuItem)e.Menu).Items.Add(menuDetalharGrupo);
                        ((DevExpress.Utils.Menu.DXSubMenuItem)e.Menu).Items.Add(menuNovoGrupoAbaixo);
                        ((DevExpress.Utils.Menu.DXSubMenuItem)e.Menu).Items.Add(menuNovaContaAbaixo);
                    }
                    else if (objItem.Tipo == Item.nTipo.Conta)
                    {
                        ((DevExpress.Utils.Menu.DXSubMenuItem)e.Menu).Items.Add(menuDetalharConta);
                    }
                }
            };
        }
        #endregion

        #region Métodos - Menu de Contexto

        private void Menu_Novo_Grupo(object sender, EventArgs e)
        {
            // Recupera os dados para definir como fazer
            Item objItem = (Item)((DXMenuItem)sender).Tag;

            // Faz de acordo com o tipo
            var frm = new frmGrupo_Plano_Conta();

            // Verifca se o Parent_ID está em branco
            if (objItem.Parent_ID.IsNotNullOrWhiteSpace())
            {
                // Cria um grupo relacionado ao grupo corrente 
                frm.Novo(new clsGrupo_Conta_Fluxo_Caixa{ ID = objItem.ID }, objItem.Natureza);
            }
            else
            {
                // Cria um grupo solto
                frm.Novo(null, objItem.Natureza);
            }

            if (frm.ShowDialog() == DialogResult.OK)
            {
                PreserveTreeListState(treeList, Recarregar_Grid);
            }
        }

        private void Menu_Detalhar_Grupo(object sender, EventArgs e)
        {
            // Recupera os dados para definir como fazer
            Item objItem = (Item)((DXMenuItem)sender).Tag;

            // Faz de acordo com o tipo
            var frm = new frmGrupo_Plano_Conta();
            frm.ID = objItem.ID;
            frm.Carregar();

            if (frm.ShowDialog() == DialogResult.OK)
            {
                PreserveTreeListState(treeList, Recarregar_Grid);
            }
        }

        private void Menu_Nova_Conta(object sender, EventArgs e)
        {
            // Recupera os dados para definir como fazer
            Item objItem = (Item)((DXMenuItem)sender).Tag;

            // Faz de acordo com o tipo
            var frm = new frmPlano_Conta();

            // Verifca se o Parent_ID está em branco
            if (objItem.Parent_ID.IsNotNullOrWhiteSpace())
            {
                // Cria uma conta relacionada ao grupo corrente 
                frm.Novo(new clsGrupo_Conta_Fluxo_Caixa { ID = objItem.ID }, objItem.Natureza);
            }
            else
            {
                // Cria uma conta solta
                frm.Novo(null, objItem.Natureza);
            }

            if (frm.ShowDialog() == DialogResult.OK)
            {
                PreserveTreeListState(treeList, Recarregar_Grid);
            }
        }

        private void Menu_Detalhar_Conta(object sender, EventArgs e)
        {
            // Recupera os dados para definir como fazer
            Item objItem = (Item)((DXMenuItem)sender).Tag;

            // Faz de acordo com o tipo
            var frm = new frmPlano_Conta();
            frm.ID = objItem.ID;
            frm.Carregar();

            if (frm.ShowDialog() == DialogResult.OK)
            {
                PreserveTreeListState(treeList, Recarregar_Grid);
            }
        }

        #endregion

        #region Métodos - Carregar

        private void Inicializar_Componentes()
        {
            Gerenciar_Ribbon();
        }

        public void Carregar()
        {
            if (!myCarregado) Inicializar_Componentes();
            Atualizar_Grid();
            myCarregado = true;
        }

        private void Atualizar_Grid()
        {
            // Informa qual o control de ícones que o TreeList usará
            treeList.StateImageList = svgImageCollection;

            // Pegar o dataset
            var objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            var result = clsGrupo_Conta_Fluxo_Caixa.Pegar_Estrutura_Plano_Contas(
                objConexao,
                radioGroup_Situacao.EditValue.ToString() == "TODOS",
                "Plano de Contas Gerencial");
            objConexao.Fechar();

            treeList.BeginUpdate();
            try
            {
                treeList.DataSource = result.Tables[0];

                treeList.KeyFieldName = "Id";
                treeList.ParentFieldName = "ParentId";

                // ----------------------------------------
                // Personalizando as colunas
                // ----------------------------------------
                treeList.Columns.Clear();

                var colDescricao = new DevExpress.XtraTreeList.Columns.TreeListColumn
                {
                    FieldName = "Completo",
                    Caption = "Descrição",
                    Visible = true,
                    VisibleIndex = 0
                };

                colDescricao.OptionsColumn.FixedWidth = true;
                colDescricao.Width = 300;

                treeList.Columns.Add(colDescricao);

                var colNatureza = new DevExpress.XtraTreeList.Columns.TreeListColumn
                {
                    FieldName = "NatuDesc",
                    Caption = "Natureza",
                    Visible = true,
                    VisibleIndex = 1
                };

                colNatureza.OptionsColumn.FixedWidth = true;
                colNatureza.Width = 100;

                colNatureza.AppearanceHeader.Options.UseTextOptions = true;
                colNatureza.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

                colNatureza.AppearanceCell.Options.UseTextOptions = true;
                colNatureza.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

                treeList.Columns.Add(colNatureza);

                var colTipo = new DevExpress.XtraTreeList.Columns.TreeListColumn
                {
                    FieldName = "Tipo",
                    Caption = "Tipo",
                    Visible = true,
                    VisibleIndex = 2
                };

                colTipo.OptionsColumn.FixedWidth = true;
                colTipo.Width = 100;

                colTipo.AppearanceHeader.Options.UseTextOptions = true;
                colTipo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

                colTipo.AppearanceCell.Options.UseTextOptions = true;
                colTipo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

                treeList.Columns.Add(colTipo);

                // Columns Invisíveis
                treeList.Columns.Add(new DevExpress.XtraTreeList.Columns.TreeListColumn { FieldName = "Nome", Caption = "Nome", Visible = false });
                treeList.Columns.Add(new DevExpress.XtraTreeList.Columns.TreeListColumn { FieldName = "Class", Caption = "Classificação", Visible = false });
                treeList.Columns.Add(new DevExpress.XtraTreeList.Columns.TreeListColumn { FieldName = "Code", Caption = "Código", Visible = false });
                treeList.Columns.Add(new DevExpress.XtraTreeList.Columns.TreeListColumn { FieldName = "NodeType", Caption = "Tipo", Visible = false });
                treeList.Columns.Add(new DevExpress.XtraTreeList.Columns.TreeListColumn { FieldName = "IsLeaf", Caption = "Folha", Visible = false });
                treeList.Columns.Add(new DevExpress.XtraTreeList.Columns.TreeListColumn { FieldName = "Inativo", Caption = "Inativo", Visible = false });
                treeList.Columns.Add(new DevExpress.XtraTreeList.Columns.TreeListColumn { FieldName = "Natu", Caption = "ID Natureza", Visible = false });
                treeList.Columns.Add(new DevExpress.XtraTreeList.Columns.TreeListColumn { FieldName = "Id", Caption = "ID", Visible = false });

                // ----------------------------------------
                // Configuração geral do TreeList
                // ----------------------------------------
                treeList.OptionsBehavior.Editable = false;              // Não editável pelo usuário
                treeList.OptionsView.ShowIndicator = false;             // Esconde a coluna de início de linha
                treeList.OptionsView.ShowColumns = true;                // Exibe o cabeçalho
                treeList.OptionsView.ShowHorzLines = true;              // Linhas horizontais
                treeList.OptionsView.ShowVertLines = true;              // Linhas verticais
                treeList.OptionsFind.AlwaysVisible = true;              // Mostra a busca sempre
                treeList.OptionsBehavior.PopulateServiceColumns = true;

                // Expande o TreeList apenas até o nível raiz + um nível
                treeList.ExpandToLevel(1);
            }
            finally
            {
                treeList.EndUpdate();
            }
        }

        private void Recarregar_Grid()
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            var ds = clsGrupo_Conta_Fluxo_Caixa.Pegar_Estrutura_Plano_Contas(objConexao, radioGroup_Situacao.EditValue.ToString() == "TODOS", "Plano de Contas Gerencial");

            treeList.DataSource = ds.Tables[0];

            objConexao.Fechar();
        }
        #endregion

        #region Métodos - Ribbon
        private void Gerenciar_Ribbon()
        {
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            // Página Comandos de Fechamento
            RibbonPageGroup ribbonPageGroup_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            ribbonPageGroup_Fechar.Tag = "##"; // Não objetos de segurança

            // Botão Fechar
            var objBotao_Fechar = ribbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar();
            objBotao_Fechar.ItemClick += (Object e, DevExpress.XtraBars.ItemClickEventArgs s) =>
            {
                this.ParentForm.Close();
            };

            Gerenciar_Ribbon();
        }

        private void ObjBotao_Detalhes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (treeList.FocusedNode == null)
                return;

            // As próximas duas linhas servem para primeiramente achar a Id e depois retirar os dois primeiros caracteres 
            // que podem ser: G- ou A- identifica se é grupo ou conta, pois aqui no ribbon ele não esta identificando.
            string strId = treeList.FocusedNode["Id"].ToString();
            strId = strId.Substring(2);


            var frm = new frmGrupo_Plano_Conta();
            frm.ID = strId;
            frm.Carregar();

            frm.ShowDialog();
        }
        #endregion

        #region Métodos - Auxiliares

        private void PreserveTreeListState(DevExpress.XtraTreeList.TreeList tree, Action reloadAction)
        {
            // Guardar o node atual antes da alteração
            string currentNodeId = null;

            if (tree.FocusedNode != null)
                currentNodeId = Convert.ToString(tree.FocusedNode.GetValue("Id"));

            // Guardar nós expandidos
            var expandedNodes = new HashSet<string>(
                GetAllNodes(tree)
                    .Where(n => n.Expanded)
                    .Select(n => Convert.ToString(n.GetValue("Id"))));

            // Executa a alteração
            reloadAction();

            // Recarrega o TreeList data binding
            tree.RefreshDataSource();

            // Reexpandir nós
            foreach (var id in expandedNodes)
            {
                var nodeToExpand = tree.FindNodeByKeyID(id);
                if (nodeToExpand != null)
                    nodeToExpand.Expanded = true;
            }

            // Restaurar foco no node certo
            if (!string.IsNullOrEmpty(currentNodeId))
            {
                var nodeToFocus = tree.FindNodeByKeyID(currentNodeId);
                if (nodeToFocus != null)
                {
                    tree.FocusedNode = nodeToFocus;
                    treeList.MakeNodeVisible(nodeToFocus);
                }
            }

            // Fixar expandido o node pai
            if (tree.FocusedNode != null)
                tree.FocusedNode.Expanded = true;
        }

        private IEnumerable<DevExpress.XtraTreeList.Nodes.TreeListNode> GetAllNodes(DevExpress.XtraTreeList.TreeList treeList)
        {
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in treeList.Nodes)
            {
                foreach (var n in Traverse(node))
                    yield return n;
            }
        }

        private IEnumerable<DevExpress.XtraTreeList.Nodes.TreeListNode> Traverse(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            yield return node;

            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode child in node.Nodes)
            {
                foreach (var n in Traverse(child))
                    yield return n;
            }
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            this.labelControl1.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.labelControl1.Appearance.Options.UseBackColor = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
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

        #endregion

        #region Classes - Auxiliares

        class Item
        {

            public enum nTipo { Inexistente = 0, Root = 1, Grupo = 2, Conta = 3 };

            public Item()
            {
            }

            public string ID { get; set; } = string.Empty;
            public nTipo Tipo { get; set; } = nTipo.Inexistente;
            public string Parent_ID { get; set; } = string.Empty;
            public nTipo Parent_Tipo { get; set; } = nTipo.Inexistente;
            public clsGrupo_Conta_Fluxo_Caixa.eNatureza Natureza { get; set; } = clsGrupo_Conta_Fluxo_Caixa.eNatureza.Todas;
        }
        #endregion
    }
}
