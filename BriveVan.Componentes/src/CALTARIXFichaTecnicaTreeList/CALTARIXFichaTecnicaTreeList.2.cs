/*
 * Walks a product's Ficha_Tecnica item hierarchy depth first and raises CALTARIX_Adicionar_Node
 * once per entry, leaving the actual tree building to the handler. Each event carries the parent
 * node, the item, an icon and the total quantity required, which is found by multiplying the
 * quantities down the path. The children of an entry are raised with whatever Node_Pai holds after
 * the parent's handlers return. A handler that creates a node is therefore expected to write that
 * node back into Node_Pai, or no nesting takes place.
 */
using CALTARIX.Resources;
using BriveVan.Global;
using BriveVan.Objetos;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace BriveVan.Componentes.CALTARIXFichaTecnicaTreeList
{
    public partial class CALTARIXFichaTecnicaTreeList : Component
    {
        public event EventHandler<CALTARIX_AddNode_EventArgs> CALTARIX_Adicionar_Node;

        public clsProduto_Ficha_Tecnica_Item.eModo_FT CALTARIX_Modo_Ficha_Tecnica { get; set; } = clsProduto_Ficha_Tecnica_Item.eModo_FT.Desconhecido;

        public CALTARIXFichaTecnicaTreeList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adding itself to the container lets the container dispose this component together with
        /// its other components.
        /// </summary>
        public CALTARIXFichaTecnicaTreeList(IContainer container)
        {
            container.Add(this);

            InitializeComponent();
        }

        /// <summary>
        /// Raises one root event carrying the description sRootName, with no item and a quantity of
        /// 1. It then walks each item under whatever node the handler left in e.Node_Pai; if no
        /// handler sets it, the items are raised as roots.
        /// </summary>
        public void Carregar_TreeList(CALTARIX.ConexaoSqlClient objConexao, string sRootName, List<clsProduto_Ficha_Tecnica_Item> Itens_Fhca_Tecnica)
        {
            CALTARIX_AddNode_EventArgs e = new CALTARIX_AddNode_EventArgs();
            e.Descricao = sRootName;
            e.Ficha_Tecnica_Item = null;
            e.Node_Pai = null;
            e.Quantidade_Total_Requerida = 1;

            CALTARIX_Adicionar_Node?.Invoke(this, e);

            foreach(clsProduto_Ficha_Tecnica_Item o in Itens_Fhca_Tecnica)
            {
                // Each top-level item receives the connection before its walk starts.
                o.Conexao = objConexao;

                _Carregar_TreeList_Recursivo(e.Node_Pai, o, e.Quantidade_Total_Requerida);
            }
        }

        /// <summary>
        /// Wraps a single product as a pseudo-item so that it becomes the root. For example,
        /// dQuantidade 5 gives a root total of 5 x 1 = 5, and a child with quantity 2 then totals
        /// 10.
        /// </summary>
        public void Carregar_TreeList(clsProduto objProduto, decimal dQuantidade = 1)
        {
            // Loads the product on demand, so that Ficha_Tecnica is available to the walk.
            if (!objProduto.Carregado) objProduto.Carregar();

            clsProduto_Ficha_Tecnica_Item objProduto_Ficha_tecnica_item = new clsProduto_Ficha_Tecnica_Item(GlobalUtil.Sessao.Sessao_Atual, objProduto.Conexao);
            objProduto_Ficha_tecnica_item.Produto = objProduto;
            objProduto_Ficha_tecnica_item.Quantidade = dQuantidade;
            objProduto_Ficha_tecnica_item.Produto_Ficha_Tecnica = objProduto.Ficha_Tecnica;

            _Carregar_TreeList_Recursivo(null, objProduto_Ficha_tecnica_item, 1);
        }

        private void _Carregar_TreeList_Recursivo(TreeListNode objNode_Pai, clsProduto_Ficha_Tecnica_Item objProduto_Ficha_Tecnica_Item, decimal dMultiplicador)
        {
            CALTARIX_AddNode_EventArgs e = new CALTARIX_AddNode_EventArgs();
            e.Ficha_Tecnica_Item = objProduto_Ficha_Tecnica_Item;
            e.Node_Pai = objNode_Pai;
            // Running total: a child with quantity 4 under a parent totalling 6 gets 24.
            e.Quantidade_Total_Requerida = objProduto_Ficha_Tecnica_Item.Quantidade * dMultiplicador;
            
            // A null parent marks a root, which gets the object icon. Other nodes choose their
            // icon by whether the product has its own sheet and whether that sheet is Fantasma,
            // and each image is paired with its own index.
            if(objNode_Pai == null)
            {
                e.Icone = Icones_24.Objeto;
                e.Icone_Indice = 125;
            }
            else
            {
                if(e.Ficha_Tecnica_Item.Produto.Ficha_Tecnica != null)
                {
                    if (e.Ficha_Tecnica_Item.Produto.Ficha_Tecnica.Fantasma)
                    {
                        e.Icone = Icones_24.Pasta_1;
                        e.Icone_Indice = 173;
                    }
                    else
                    {
                        e.Icone = Icones_24.Pasta_2;
                        e.Icone_Indice = 174;
                    }
                }
                else
                {
                    e.Icone = Icones_24.Arquivo_1;
                    e.Icone_Indice = 172;
                }
            }

            // Handlers may replace e.Node_Pai here, and the loops below pass it on as the parent
            // of the children.
            CALTARIX_Adicionar_Node?.Invoke(this, e);

            // When Offline_Produto_Ficha_Tecnica is set, its items are walked in place of the
            // product's stored sheet.
            if(objProduto_Ficha_Tecnica_Item.Offline_Produto_Ficha_Tecnica != null)
            {
                foreach (clsProduto_Ficha_Tecnica_Item o in objProduto_Ficha_Tecnica_Item.Offline_Produto_Ficha_Tecnica.Itens)
                {
                    _Carregar_TreeList_Recursivo(e.Node_Pai, o, e.Quantidade_Total_Requerida);
                }
            }
            else
            {
                // Products with no sheet end the recursion here.
                if (objProduto_Ficha_Tecnica_Item.Produto.Ficha_Tecnica != null)
                {
                    foreach (clsProduto_Ficha_Tecnica_Item o in objProduto_Ficha_Tecnica_Item.Produto.Ficha_Tecnica.Itens)
                    {
                        _Carregar_TreeList_Recursivo(e.Node_Pai, o, e.Quantidade_Total_Requerida);
                    }
                }
            }
        }
    }
}
