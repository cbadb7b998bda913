/*
 * Builds a bill-of-materials tree without creating any tree nodes itself: each item is handed to
 * the CALTARIX_Adicionar_Node handler, and the walk continues below it. Whatever Node_Pai the
 * handler leaves in the event arguments becomes the parent passed to that item's children. Each
 * item's required total is its own quantity times the parent's total. The children of an item come
 * from its Offline_Produto_Ficha_Tecnica when that is set, otherwise from its product's
 * Ficha_Tecnica, and the recursion stops at items with neither.
 */
using CALTARIX;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraTreeList.Nodes;
using System.ComponentModel;
using System.Drawing;
using System;
using System.Collections.Generic;
using BriveVan.Objetos;
using BriveVan.Global;
using DevExpress.XtraEditors;
using CALTARIX.Funcoes;
using CALTARIX.Resources;
using static BriveVan.Objetos.clsProduto_Ficha_Tecnica_Item;

namespace BriveVan.Componentes.CALTARIXFichaTecnicaTreeList
{
    /// <summary>
    /// Walks a bill of materials depth first and raises CALTARIX_Adicionar_Node once for each node.
    /// The handler creates the nodes.
    /// </summary>
    public class CALTARIXFichaTecnicaTreeList : Component
    {
        private IContainer components = null;

        public event EventHandler<CALTARIX_AddNode_EventArgs> CALTARIX_Adicionar_Node;

        public eModo_FT CALTARIX_Modo_Ficha_Tecnica { get; set; } = eModo_FT.Modo_Indefinido;

        public CALTARIXFichaTecnicaTreeList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adding the component to the container lets the container dispose it along with its other
        /// components.
        /// </summary>
        public CALTARIXFichaTecnicaTreeList(IContainer container)
        {
            container.Add(this);

            InitializeComponent();
        }

        /// <summary>
        /// Raises one root entry with no item, the given description and a total of 1, then walks
        /// every top-level item under whatever node the handler put in Node_Pai.
        /// </summary>
        public void Carregar_TreeList(ConexaoSqlClient objConexao, string sRootName, List<clsProduto_Ficha_Tecnica_Item> Itens_Fhca_Tecnica)
        {
            CALTARIX_AddNode_EventArgs objEventArgs = new CALTARIX_AddNode_EventArgs();
            objEventArgs.Descricao = sRootName;
            objEventArgs.Ficha_Tecnica_Item = null;
            objEventArgs.Node_Pai = null;
            objEventArgs.Quantidade_Total_Requerida = 1;

            // The handler is expected to replace Node_Pai with the node it created. If it leaves
            // it null, the top-level items also arrive with a null parent and get the root icon.
            CALTARIX_Adicionar_Node?.Invoke(this, objEventArgs);

            foreach (clsProduto_Ficha_Tecnica_Item objFicha in Itens_Fhca_Tecnica)
            {
                // Each top-level item receives the caller's connection before it is walked.
                objFicha.Conexao = objConexao;
                _Carregar_TreeList_Recursivo(objEventArgs.Node_Pai, objFicha, objEventArgs.Quantidade_Total_Requerida);
            }
        }

        /// <summary>
        /// Wraps the product in a new item so the product itself becomes the tree's root. With
        /// multiplier 1, the root's total equals dQuantidade.
        /// </summary>
        public void Carregar_TreeList(clsProduto objProduto, decimal dQuantidade = 1m)
        {
            // The product is loaded first so that Ficha_Tecnica is available to the walk.
            if (!objProduto.Carregado)
            {
                objProduto.Carregar();
            }

            clsProduto_Ficha_Tecnica_Item objFicha = new clsProduto_Ficha_Tecnica_Item(GlobalUtil.Sessao.Sessao_Atual, objProduto.Conexao);
            objFicha.Produto = objProduto;
            objFicha.Quantidade = dQuantidade;
            objFicha.Produto_Ficha_Tecnica = objProduto.Ficha_Tecnica;

            _Carregar_TreeList_Recursivo(null, objFicha, 1);
        }

        /// <summary>
        /// Totals multiply down the tree. For example, an item with quantity 2 under a parent total
        /// of 3 gets 6, and its child with quantity 0.5 then gets 3.
        /// </summary>
        private void _Carregar_TreeList_Recursivo(TreeListNode objNode_Pai, clsProduto_Ficha_Tecnica_Item objProduto_Ficha_Tecnica_Item, decimal dMultiplicador)
        {
            CALTARIX_AddNode_EventArgs objEventArgs = new CALTARIX_AddNode_EventArgs();
            objEventArgs.Ficha_Tecnica_Item = objProduto_Ficha_Tecnica_Item;
            objEventArgs.Node_Pai = objNode_Pai;
            objEventArgs.Quantidade_Total_Requerida = objProduto_Ficha_Tecnica_Item.Quantidade * dMultiplicador;

            // Icon choice: a null parent gets the object icon (index 125). A product with a
            // Fantasma bill gets Pasta_1 (173), one with a non-Fantasma bill gets Pasta_2 (174),
            // and one with no bill gets Arquivo_1 (172).
            if (objNode_Pai == null)
            {
                objEventArgs.Icone = Icones_24.Objeto;
                objEventArgs.Icone_Indice = 125;
            }
            else if (objEventArgs.Ficha_Tecnica_Item.Produto.Ficha_Tecnica != null)
            {
                if (objEventArgs.Ficha_Tecnica_Item.Produto.Ficha_Tecnica.Fantasma)
                {
                    objEventArgs.Icone = Icones_24.Pasta_1;
                    objEventArgs.Icone_Indice = 173;
                }
                else
                {
                    objEventArgs.Icone = Icones_24.Pasta_2;
                    objEventArgs.Icone_Indice = 174;
                }
            }
            else
            {
                objEventArgs.Icone = Icones_24.Arquivo_1;
                objEventArgs.Icone_Indice = 172;
            }

            // Node_Pai is read again after the handler returns. If the handler does not set it,
            // the children attach to this item's parent instead of to this item.
            CALTARIX_Adicionar_Node?.Invoke(this, objEventArgs);

            // Offline_Produto_Ficha_Tecnica takes precedence, so when it is set the product's own
            // bill is not walked at all.
            if (objProduto_Ficha_Tecnica_Item.Offline_Produto_Ficha_Tecnica != null)
            {
                foreach (clsProduto_Ficha_Tecnica_Item objFicha in objProduto_Ficha_Tecnica_Item.Offline_Produto_Ficha_Tecnica.Itens)
                {
                    _Carregar_TreeList_Recursivo(objEventArgs.Node_Pai, objFicha, objEventArgs.Quantidade_Total_Requerida);
                }
            }
            else if (objProduto_Ficha_Tecnica_Item.Produto.Ficha_Tecnica != null)
            {
                foreach (clsProduto_Ficha_Tecnica_Item objFicha in objProduto_Ficha_Tecnica_Item.Produto.Ficha_Tecnica.Itens)
                {
                    _Carregar_TreeList_Recursivo(objEventArgs.Node_Pai, objFicha, objEventArgs.Quantidade_Total_Requerida);
                }
            }
        }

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
            components = new Container();
        }
    }

    /// <summary>
    /// Carries the data for one tree entry to the handler, and carries the node the handler creates
    /// back to the walk through Node_Pai.
    /// </summary>
    public class CALTARIX_AddNode_EventArgs : EventArgs
    {
        public clsProduto_Ficha_Tecnica_Item Ficha_Tecnica_Item { get; set; }
        /// <summary>
        /// Set only for the root raised by the list overload; for every other entry it stays empty.
        /// </summary>
        public string Descricao { get; set; } = string.Empty;
        public decimal Quantidade_Total_Requerida { get; set; }
        /// <summary>
        /// On input this is the parent for the node being added. The handler overwrites it with the
        /// new node so that the children are placed under it.
        /// </summary>
        public TreeListNode Node_Pai { get; set; }
        public Image Icone { get; set; }
        public int Icone_Indice { get; set; }
    }
}
