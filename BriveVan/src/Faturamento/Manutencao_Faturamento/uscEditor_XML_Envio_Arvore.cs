/*
 * Shows an XML document as an editable tree and turns the tree back into XML text. Carregar parses
 * the text, and _Adicionar_Elemento appends one node per element and per attribute, keeping the
 * kind, namespace and local name in hidden columns. Montar_XML reads those columns back through
 * _Montar_Elemento to rebuild the elements. Between the two, the user can edit leaf values, delete
 * nodes and reorder sibling elements from the ribbon. Each node's dotted path from _Caminho goes
 * to DFe_XML_Comparacao, which decides which nodes are locked and which values are highlighted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using BriveVan.Negocios.DFe;
using static BriveVan.Util;

namespace BriveVan.Faturamento.Manutencao_Faturamento
{
    /// <summary>
    /// Aba Arvore do editor de XML. Monta a arvore com as tags do XML e permite excluir tags, mudar
    /// a ordem e corrigir o valor. Nao permite editar nem excluir uma tag travada, nem excluir uma
    /// que tenha uma tag travada dentro, e destaca os valores sensiveis.
    /// </summary>
    public class uscEditor_XML_Envio_Arvore : DevExpress.XtraEditors.XtraUserControl
    {
        #region Constantes

        /// <summary>
        /// Kind markers stored in the hidden Tipo column. _Montar_Elemento relies on them to decide
        /// whether a child node becomes an XAttribute or a nested XElement.
        /// </summary>
        private const string cntElemento = "elem";
        private const string cntAtributo = "attr";

        #endregion

        #region Propriedades

        /// <summary>O conteudo da arvore mudou desde o ultimo carregamento.</summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility
            (System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public bool Alterada { get; private set; }

        #endregion

        #region Campos

        private DevExpress.XtraTreeList.Columns.TreeListColumn colNome;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colValor;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colTipo;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colNamespace;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colNome_Local;
        /// <summary>
        /// True only while Carregar fills the tree, so the CellValueChanged handler does not flag
        /// the freshly loaded content as an edit.
        /// </summary>
        private bool myCarregando;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Excluir;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Subir;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Descer;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraTreeList.TreeList treeList_XML;
        private DevExpress.XtraEditors.LabelControl labelControl_Legenda;

        #endregion

        #region Metodos construtores

        public uscEditor_XML_Envio_Arvore()
        {
            InitializeComponent();

            Inicializar_Componentes();
        }

        /// <summary>
        /// The columns are added in the order Nome, Valor, Tipo, Namespace, Nome_Local. The object
        /// arrays passed to AppendNode in _Adicionar_Elemento follow the same order, so the two
        /// must change together.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.treeList_XML.OptionsView.ShowIndicator = false;
            this.treeList_XML.OptionsView.AutoWidth = false;

            this.colNome = this.treeList_XML.Columns.Add();
            this.colNome.Caption = "Tag";
            this.colNome.FieldName = "Nome";
            this.colNome.Visible = true;
            this.colNome.VisibleIndex = 0;
            this.colNome.Width = 380;
            // Only Valor is editable. TreeList_XML_ShowingEditor narrows this further, per node.
            this.colNome.OptionsColumn.AllowEdit = false;

            this.colValor = this.treeList_XML.Columns.Add();
            this.colValor.Caption = "Valor";
            this.colValor.FieldName = "Valor";
            this.colValor.Visible = true;
            this.colValor.VisibleIndex = 1;
            this.colValor.Width = 480;
            this.colValor.OptionsColumn.AllowEdit = true;

            this.colTipo = this.treeList_XML.Columns.Add();
            this.colTipo.FieldName = "Tipo";
            this.colTipo.Visible = false;

            this.colNamespace = this.treeList_XML.Columns.Add();
            this.colNamespace.FieldName = "Namespace";
            this.colNamespace.Visible = false;

            // The displayed name of an attribute carries an "@" prefix, so the plain local name is
            // kept here for rebuilding the XName.
            this.colNome_Local = this.treeList_XML.Columns.Add();
            this.colNome_Local.FieldName = "Nome_Local";
            this.colNome_Local.Visible = false;

            this.treeList_XML.ShowingEditor += this.TreeList_XML_ShowingEditor;
            this.treeList_XML.CellValueChanged += (s, e) => { if (!this.myCarregando) this.Alterada = true; };
            this.treeList_XML.NodeCellStyle += this.TreeList_XML_NodeCellStyle;
            // The ribbon buttons depend on the focused node, so their state is recomputed on every
            // focus change.
            this.treeList_XML.FocusedNodeChanged += (s, e) => Gerenciar_Ribbon();

            this.barButtonItem_Excluir.ItemClick += (s, e) => Excluir_No();
            this.barButtonItem_Subir.ItemClick += (s, e) => Mover_No(-1);
            this.barButtonItem_Descer.ItemClick += (s, e) => Mover_No(1);

            // Runs once with no nodes, which leaves all three buttons disabled.
            Gerenciar_Ribbon();
        }

        #endregion

        #region Metodos privados - Carregar e montar o XML

        /// <summary>Carrega o XML na arvore.</summary>
        public void Carregar(string sXML)
        {
            // Parsing runs before anything is cleared, so text that is not valid XML throws here
            // and the current tree stays as it was.
            XDocument objXML = XDocument.Parse(sXML, LoadOptions.PreserveWhitespace);

            this.myCarregando = true;

            try
            {
                // BeginUnboundLoad/EndUnboundLoad batch the node appends. The finally block resets
                // myCarregando even if adding nodes throws.
                this.treeList_XML.BeginUnboundLoad();
                this.treeList_XML.Nodes.Clear();

                if (objXML.Root != null)
                    this._Adicionar_Elemento(objXML.Root, null);

                this.treeList_XML.EndUnboundLoad();
                this.treeList_XML.ExpandAll();
            }
            finally
            {
                this.myCarregando = false;
            }

            // Set after loading, so a reload always starts unchanged, whatever events fired while
            // nodes were added.
            this.Alterada = false;

            this.Gerenciar_Ribbon();
        }

        /// <summary>
        /// Adiciona na arvore um elemento e tudo o que esta dentro dele: os atributos aparecem como
        /// no proprio XML e o texto do elemento vira o valor da linha.
        /// </summary>
        private TreeListNode _Adicionar_Elemento(XElement objElemento, TreeListNode objPai)
        {
            // Only elements with no child elements get a value. For an element with children, any
            // text between those children is not carried into the tree, and therefore not into
            // Montar_XML.
            string sValor = objElemento.HasElements ? string.Empty : objElemento.Value;

            TreeListNode objNo = this.treeList_XML.AppendNode(new object[] { objElemento.Name.LocalName, sValor, cntElemento, (objElemento.Name.NamespaceName ?? string.Empty), objElemento.Name.LocalName }, objPai);

            // Namespace declarations are skipped, because XName.Get in _Montar_Elemento carries
            // the namespace and LINQ to XML writes the needed xmlns again on output.
            foreach (XAttribute objAtributo in objElemento.Attributes().Where(a => !a.IsNamespaceDeclaration))
            {
                // Attribute nodes are appended before the child elements, so within each parent
                // all attributes come first. _Pode_Mover depends on this order.
                this.treeList_XML.AppendNode(new object[] { ("@" + objAtributo.Name.LocalName), (objAtributo.Value ?? string.Empty), cntAtributo, (objAtributo.Name.NamespaceName ?? string.Empty), objAtributo.Name.LocalName }, objNo);
            }

            foreach (XElement objFilho in objElemento.Elements())
                this._Adicionar_Elemento(objFilho, objNo);

            return objNo;
        }

        /// <summary>Monta o XML a partir da arvore.</summary>
        public string Montar_XML()
        {
            if (this.treeList_XML.Nodes.Count == 0)
                return string.Empty;

            // Only the first top-level node is rebuilt, which is the single root that Carregar
            // adds.
            XElement objElemento = this._Montar_Elemento(this.treeList_XML.Nodes[0]);

            // XElement.ToString does not emit an XML declaration, so one is prepended.
            // DisableFormatting keeps the output free of added indentation.
            return ("<?xml version=\"1.0\" encoding=\"utf-8\"?>" + System.Environment.NewLine + objElemento.ToString(SaveOptions.DisableFormatting));
        }

        /// <summary>Monta um elemento do XML a partir do no e dos nos que estao dentro dele.</summary>
        private XElement _Montar_Elemento(TreeListNode objNo)
        {
            XElement objElemento = new XElement(XName.Get(this._Nome_Local(objNo), this._Namespace(objNo)));

            bool achToFilho = false;

            // Children are processed in tree order, so moving nodes with Subir/Descer changes the
            // element order in the output.
            foreach (TreeListNode objFilho in objNo.Nodes)
            {
                if (this._Tipo(objFilho) == cntAtributo)
                {
                    objElemento.Add(new XAttribute(XName.Get(this._Nome_Local(objFilho), this._Namespace(objFilho)), this._Valor(objFilho)));
                }
                else
                {
                    achToFilho = true;

                    objElemento.Add(this._Montar_Elemento(objFilho));
                }
            }

            // An element's own value is written only when it has no child elements. An empty value
            // yields an empty element rather than an empty text node.
            if (!achToFilho)
            {
                string sValor = this._Valor(objNo);

                if (sValor.Length > 0)
                    objElemento.Add(new XText(sValor));
            }

            return objElemento;
        }

        /// <summary>
        /// These four helpers read the hidden columns by column object and fall back to an empty
        /// string, so callers can compare them without null checks.
        /// </summary>
        private string _Tipo(TreeListNode objNo)
        {
            return (Convert.ToString(objNo.GetValue(this.colTipo)) ?? string.Empty);
        }

        private string _Valor(TreeListNode objNo)
        {
            return (Convert.ToString(objNo.GetValue(this.colValor)) ?? string.Empty);
        }

        private string _Namespace(TreeListNode objNo)
        {
            return (Convert.ToString(objNo.GetValue(this.colNamespace)) ?? string.Empty);
        }

        private string _Nome_Local(TreeListNode objNo)
        {
            return (Convert.ToString(objNo.GetValue(this.colNome_Local)) ?? string.Empty);
        }

        /// <summary>Diz se o elemento tem outro elemento dentro dele.</summary>
        private bool _Tem_Filho_Elemento(TreeListNode objNo)
        {
            foreach (TreeListNode objFilho in objNo.Nodes)
            {
                if (this._Tipo(objFilho) == cntElemento)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Caminho da tag a partir da raiz, no formato usado por DFe_XML_Comparacao. Quando ha mais
        /// de uma tag com o mesmo nome no mesmo lugar, acrescenta o numero da posicao, como "det_2".
        /// </summary>
        private string _Caminho(TreeListNode objNo)
        {
            // The root is not included: the loop stops at the node with no parent. For example,
            // the second det under infNFe under root NFe gives "infNFe.det_2", and an Id attribute
            // on infNFe gives "infNFe.atributo_Id".
            List<string> aPartes = new List<string>();

            TreeListNode objAtual = objNo;

            while (objAtual != null && objAtual.ParentNode != null)
            {
                string sNome = this._Nome_Local(objAtual);

                if (this._Tipo(objAtual) == cntAtributo)
                {
                    aPartes.Insert(0, ("atributo_" + sNome));
                }
                else
                {
                    // The position counts only earlier element siblings with the same local name.
                    // The first occurrence gets no suffix, so reordering same-name siblings
                    // changes their paths and therefore their locked and sensitive status.
                    int iPosicao = 1;

                    foreach (TreeListNode objIrmao in objAtual.ParentNode.Nodes)
                    {
                        if (object.ReferenceEquals(objIrmao, objAtual))
                            break;

                        if ((this._Tipo(objIrmao) == cntElemento) && (this._Nome_Local(objIrmao) == sNome))
                            iPosicao = (iPosicao + 1);
                    }

                    aPartes.Insert(0, ((iPosicao == 1) ? sNome : string.Format("{0}_{1}", sNome, iPosicao)));
                }

                objAtual = objAtual.ParentNode;
            }

            return string.Join(".", aPartes);
        }

        /// <summary>Diz se esta tag e travada.</summary>
        private bool _Eh_Travado(TreeListNode objNo)
        {
            return BriveVan.Negocios.DFe.DFe_XML_Comparacao.Eh_Travada(this._Caminho(objNo));
        }

        /// <summary>Diz se esta tag e a raiz, ou se ela ou alguma que esta dentro dela e travada.</summary>
        private bool _Contem_Travado(TreeListNode objNo)
        {
            // The root counts as locked, so it can never be deleted. The check then recurses
            // through every descendant, attributes included.
            if ((objNo.ParentNode == null) || this._Eh_Travado(objNo))
                return true;

            foreach (TreeListNode objFilho in objNo.Nodes)
            {
                if (this._Contem_Travado(objFilho))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Position among all siblings, attributes included. Callers must pass a node that has a
        /// parent, and -1 means it was not found among them.
        /// </summary>
        private int _Indice(TreeListNode objNo)
        {
            int iPosicao = 0;

            foreach (TreeListNode objIrmao in objNo.ParentNode.Nodes)
            {
                if (object.ReferenceEquals(objIrmao, objNo))
                    return iPosicao;

                iPosicao++;
            }

            return -1;
        }

        #endregion

        #region Metodos privados - Interface

        private void TreeList_XML_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TreeListNode objNo = this.treeList_XML.FocusedNode;

            // The editor is refused for the root's Tag column, for elements with child elements
            // (their value is ignored by _Montar_Elemento), and for locked paths.
            if ((objNo == null) || (this.treeList_XML.FocusedColumn != this.colValor) ||
                ((this._Tipo(objNo) == cntElemento) && this._Tem_Filho_Elemento(objNo)) || this._Eh_Travado(objNo))
            {
                e.Cancel = true;
            }
        }

        /// <summary>Mostra em cinza as tags travadas e destaca os valores sensiveis.</summary>
        private void TreeList_XML_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            // The root is skipped, and its path would be empty anyway.
            if ((e.Node == null) || (e.Node.ParentNode == null))
                return;

            string sCaminho = this._Caminho(e.Node);

            // Locked styling applies to every column of the row, while the highlight for sensitive
            // values applies only to the Valor cell.
            if (DFe_XML_Comparacao.Eh_Travada(sCaminho))
            {
                e.Appearance.ForeColor = DXSkinColors.ForeColors.DisabledText;
            }
            else if ((e.Column == this.colValor) && DFe_XML_Comparacao.Eh_Sensivel(sCaminho))
            {
                e.Appearance.ForeColor = DXSkinColors.ForeColors.Warning;
                e.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            }
        }

        private void Gerenciar_Ribbon()
        {
            TreeListNode objNo = this.treeList_XML.FocusedNode;

            // Only non-root elements can move. Attributes have no meaningful order in the rebuilt
            // XML.
            bool achElemento = (objNo != null) && (objNo.ParentNode != null) && (this._Tipo(objNo) == cntElemento);

            this.barButtonItem_Excluir.Enabled = ((objNo != null) && !this._Contem_Travado(objNo));
            this.barButtonItem_Subir.Enabled = (achElemento && this._Pode_Mover(objNo, -1));
            this.barButtonItem_Descer.Enabled = (achElemento && this._Pode_Mover(objNo, 1));
        }

        private bool _Pode_Mover(TreeListNode objNo, int iDeslocamento)
        {
            int iIndice = (this._Indice(objNo) + iDeslocamento);

            if ((iIndice < 0) || (iIndice >= objNo.ParentNode.Nodes.Count))
                return false;

            return (this._Tipo(objNo.ParentNode.Nodes[iIndice]) == cntElemento);
        }

        private void Excluir_No()
        {
            TreeListNode objNo = this.treeList_XML.FocusedNode;

            if (objNo == null)
                return;

            // Checked again even though the button is disabled for such nodes, so the rule also
            // holds if this method is reached while the button state is outdated.
            if (this._Contem_Travado(objNo))
            {
                Mensagem.Exibir_Aviso("Esta tag forma a chave de acesso ou liga o XML à nota, ou tem uma tag assim dentro dela. Ela não pode ser excluída.");
                return;
            }

            // An attribute or a leaf element gets the short question. An element with child
            // elements gets a question warning that its whole subtree goes with it.
            string sPergunta = ((this._Tipo(objNo) == cntAtributo) || !this._Tem_Filho_Elemento(objNo))
                ? string.Format("Excluir a tag {0}?", objNo.GetValue(this.colNome))
                : string.Format("Excluir a tag {0} e tudo o que está dentro dela?", objNo.GetValue(this.colNome));

            if (Mensagem.Exibir_Pergunta_Sim_Nao(sPergunta) != DialogResult.Yes)
                return;

            // DeleteNode removes the node together with all its descendants.
            this.treeList_XML.DeleteNode(objNo);

            this.Alterada = true;

            this.Gerenciar_Ribbon();
        }

        private void Mover_No(int iDeslocamento)
        {
            TreeListNode objNo = this.treeList_XML.FocusedNode;

            if ((objNo == null) || (objNo.ParentNode == null) || (this._Tipo(objNo) != cntElemento) || !this._Pode_Mover(objNo, iDeslocamento))
                return;

            // The new index is computed from the current position before the move. Focus is then
            // set back so the button state reflects the moved node.
            this.treeList_XML.SetNodeIndex(objNo, (this._Indice(objNo) + iDeslocamento));
            this.treeList_XML.FocusedNode = objNo;

            this.Alterada = true;

            this.Gerenciar_Ribbon();
        }

        #endregion

        #region Designer

        /// <summary>
        /// Disposes the designer's component container before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a ribbon with the three buttons, the tree filling the middle and a
        /// legend label at the bottom. The buttons start disabled until Gerenciar_Ribbon enables
        /// them.
        /// </summary>
        private void InitializeComponent()
        {
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Excluir = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Subir = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Descer = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.treeList_XML = new DevExpress.XtraTreeList.TreeList();
            this.labelControl_Legenda = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_XML)).BeginInit();
            this.SuspendLayout();
            //
            // ribbonControl1
            //
            this.ribbonControl1.AllowMinimizeRibbon = false;
            this.ribbonControl1.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
                this.ribbonControl1.ExpandCollapseItem,
                this.barButtonItem_Excluir,
                this.barButtonItem_Subir,
                this.barButtonItem_Descer});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 4;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
                this.ribbonPage1});
            this.ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl1.ShowQatLocationSelector = false;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(900, 57);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            //
            // barButtonItem_Excluir
            //
            this.barButtonItem_Excluir.Caption = "Excluir Tag";
            this.barButtonItem_Excluir.Enabled = false;
            this.barButtonItem_Excluir.Id = 1;
            this.barButtonItem_Excluir.Name = "barButtonItem_Excluir";
            //
            // barButtonItem_Subir
            //
            this.barButtonItem_Subir.Caption = "Subir";
            this.barButtonItem_Subir.Enabled = false;
            this.barButtonItem_Subir.Id = 2;
            this.barButtonItem_Subir.Name = "barButtonItem_Subir";
            //
            // barButtonItem_Descer
            //
            this.barButtonItem_Descer.Caption = "Descer";
            this.barButtonItem_Descer.Enabled = false;
            this.barButtonItem_Descer.Id = 3;
            this.barButtonItem_Descer.Name = "barButtonItem_Descer";
            //
            // ribbonPage1
            //
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
                this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Principal";
            //
            // ribbonPageGroup1
            //
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Excluir);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Subir);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Descer);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            //
            // treeList_XML
            //
            this.treeList_XML.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList_XML.Location = new System.Drawing.Point(0, 57);
            this.treeList_XML.Name = "treeList_XML";
            this.treeList_XML.Size = new System.Drawing.Size(900, 400);
            this.treeList_XML.TabIndex = 1;
            //
            // labelControl_Legenda
            //
            this.labelControl_Legenda.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Legenda.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelControl_Legenda.Location = new System.Drawing.Point(0, 457);
            this.labelControl_Legenda.Name = "labelControl_Legenda";
            this.labelControl_Legenda.Padding = new System.Windows.Forms.Padding(4);
            this.labelControl_Legenda.Size = new System.Drawing.Size(900, 43);
            this.labelControl_Legenda.TabIndex = 2;
            this.labelControl_Legenda.Text = "Clique no valor para editar. Tags em cinza formam a chave de acesso ou ligam o XML à nota e não podem ser editadas nem excluídas. Valores em destaque são de valor ou de tributo e pedem confirmação. Para incluir um grupo, use a aba Texto e cole o trecho no lugar certo.";
            //
            // uscEditor_XML_Envio_Arvore
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeList_XML);
            this.Controls.Add(this.labelControl_Legenda);
            this.Controls.Add(this.ribbonControl1);
            this.Name = "uscEditor_XML_Envio_Arvore";
            this.Size = new System.Drawing.Size(900, 500);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_XML)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
