/*
 * Walks a product structure depth first and raises CALTARIX_Adicionar_Node once per item, parents
 * before children, leaving node creation to the subscriber. One overload starts from a root
 * caption and a list of top-level items; the other starts from a single product as the root. Each
 * recursive step multiplies the item's quantity by its parent's total, picks an icon, counts the
 * routes that reference the product, and tallies inactive items. Children are attached to whatever
 * Node_Pai holds after the handlers return, so the subscriber and the walk share that field.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CALTARIX.Winforms;
using BriveVan.Objetos;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.Drawing;
using Util;

namespace BriveVan.Producao.Ficha_Tecnica
{
    /// <summary>
    /// Builds the structure tree by raising CALTARIX_Adicionar_Node once per node, parents before
    /// children. The subscriber creates the actual TreeList nodes.
    /// </summary>
    public class clsFicha_Tecnica_TreeList
    {
        /// <summary>
        /// Tally of inactive items met during a load; only the list overload resets it to zero, so
        /// loads through the product overload add to the previous value.
        /// </summary>
        public int Quantidade_Itens_Inativos { get; set; } = 0;

        public event EventHandler<CALTARIX_AddNode_EventArgs> CALTARIX_Adicionar_Node;

        public void Carregar_TreeList(CALTARIX.ConexaoSqlClient objConexao, string sRootName, List<clsProduto_Ficha_Tecnica_Item> Itens_Ficha_Tecnica)
        {
            this.Quantidade_Itens_Inativos = 0;

            CALTARIX_AddNode_EventArgs evt = new CALTARIX_AddNode_EventArgs();
            evt.Descricao = sRootName;
            evt.Ficha_Tecnica_Item = null;
            evt.Node_Pai = null;
            // With a root total of 1, each top-level item's total equals its own quantity.
            evt.Quantidade_Total_Requerida = 1;
            evt.Produto_Ativo = true;

            CALTARIX_Adicionar_Node?.Invoke(this, evt);

            foreach (clsProduto_Ficha_Tecnica_Item item in Itens_Ficha_Tecnica)
            {
                item.Conexao = objConexao;

                // evt.Node_Pai is read after the event, so top-level items go under whatever node
                // the handler stored there; if no handler changes it, it stays null and they are
                // walked as roots with the root icon.
                this._Carregar_TreeList_Recursivo(evt.Node_Pai, item, evt.Quantidade_Total_Requerida);
            }
        }

        /// <summary>
        /// Carregar a Ficha Técnica a partir de um produto em que ele é o Pai
        /// </summary>
        public void Carregar_TreeList(clsProduto objProduto, decimal dQuantidade = 1)
        {
            // The product is loaded first when needed, because its structure, active flag and
            // connection are read immediately after.
            if (!objProduto.Carregado)
                objProduto.Carregar();

            // Wraps the product in a synthetic item so it can be walked like any structure line;
            // with a multiplier of 1 the root total equals dQuantidade.
            clsProduto_Ficha_Tecnica_Item objProduto_Ficha_Tecnica_Item = new clsProduto_Ficha_Tecnica_Item(Sessao.Sessao_Atual, objProduto.Conexao);
            objProduto_Ficha_Tecnica_Item.Produto = objProduto;
            objProduto_Ficha_Tecnica_Item.Quantidade = dQuantidade;
            objProduto_Ficha_Tecnica_Item.Produto_Ficha_Tecnica = objProduto.Ficha_Tecnica;
            objProduto_Ficha_Tecnica_Item.Produto_Ativo = objProduto.Ativo;

            _Carregar_TreeList_Recursivo(null, objProduto_Ficha_Tecnica_Item, 1);
        }

        /// <summary>
        /// Totals compound down the tree: under a parent total of 3, an item of quantity 2 gets 6,
        /// and its child of quantity 4 gets 24.
        /// </summary>
        private void _Carregar_TreeList_Recursivo(TreeListNode objNode_Pai, clsProduto_Ficha_Tecnica_Item objProduto_Ficha_Tecnica_Item, decimal dMultiplicador)
        {
            CALTARIX_AddNode_EventArgs evento = new CALTARIX_AddNode_EventArgs();
            evento.Ficha_Tecnica_Item = objProduto_Ficha_Tecnica_Item;
            evento.Node_Pai = objNode_Pai;
            evento.Quantidade_Total_Requerida = objProduto_Ficha_Tecnica_Item.Quantidade * dMultiplicador;
            evento.Produto_Ativo = objProduto_Ficha_Tecnica_Item.Produto_Ativo;
            // Runs one database query per node, so a large structure costs one round trip per
            // item.
            evento.Qtde_Rotas_Associadas = Pegar_Qtde_Rotas(objProduto_Ficha_Tecnica_Item.Produto);

            // A null parent marks a root; otherwise the icon shows whether the product has its own
            // structure and, if it does, whether that structure is Fantasma.
            if (objNode_Pai == null)
            {
                evento.Icone = CALTARIX.Resources.Icones_24.Objeto;
                evento.Icone_Indice = 125;
            }
            else
            {
                if (evento.Ficha_Tecnica_Item.Produto.Ficha_Tecnica != null)
                {
                    if (evento.Ficha_Tecnica_Item.Produto.Ficha_Tecnica.Fantasma)
                    {
                        evento.Icone = CALTARIX.Resources.Icones_24.Pasta_1;
                        evento.Icone_Indice = 173;
                    }
                    else
                    {
                        evento.Icone = CALTARIX.Resources.Icones_24.Pasta_2;
                        evento.Icone_Indice = 174;
                    }
                }
                else
                {
                    evento.Icone = CALTARIX.Resources.Icones_24.Arquivo_1;
                    evento.Icone_Indice = 172;
                }
            }

            if (!objProduto_Ficha_Tecnica_Item.Produto_Ativo)
                this.Quantidade_Itens_Inativos++;

            // Raised before the children are walked, so the handler can create this node before
            // any child refers to it.
            CALTARIX_Adicionar_Node?.Invoke(this, evento);

            // An offline structure attached to the item takes precedence over the product's stored
            // one; with neither, the item is a leaf and recursion stops here.
            if (objProduto_Ficha_Tecnica_Item.Offline_Produto_Ficha_Tecnica != null)
            {
                foreach (clsProduto_Ficha_Tecnica_Item item in objProduto_Ficha_Tecnica_Item.Offline_Produto_Ficha_Tecnica.Itens)
                {
                    this._Carregar_TreeList_Recursivo(evento.Node_Pai, item, evento.Quantidade_Total_Requerida);
                }
            }
            else
            {
                if (objProduto_Ficha_Tecnica_Item.Produto.Ficha_Tecnica != null)
                {
                    foreach (clsProduto_Ficha_Tecnica_Item item in objProduto_Ficha_Tecnica_Item.Produto.Ficha_Tecnica.Itens)
                    {
                        this._Carregar_TreeList_Recursivo(evento.Node_Pai, item, evento.Quantidade_Total_Requerida);
                    }
                }
            }
        }

        private int Pegar_Qtde_Rotas(clsProduto produto)
        {
            int qde = 0;

            // Single quotes in the key are doubled to keep the SQL literal intact; a null key
            // counts rows whose key is empty.
            string sql = @"SELECT COUNT(0) FROM Rota_Fabricacao_Produtos WHERE rtprd_prod_fkey = '" + (produto.Pkey ?? string.Empty).Replace("'", "''") + "'";
            qde = Convert.ToInt32(produto.Conexao.Pegar_Campo(sql, null));

            return qde;
        }
    }

    /// <summary>
    /// Node_Pai is set as the parent for the new node and read back after the event as the parent
    /// for that item's children.
    /// </summary>
    public class CALTARIX_AddNode_EventArgs : EventArgs
    {
        public clsProduto_Ficha_Tecnica_Item Ficha_Tecnica_Item { get; set; }
        public decimal Quantidade_Total_Requerida { get; set; }
        public bool Produto_Ativo { get; set; }
        public TreeListNode Node_Pai { get; set; }
        public Image Icone { get; set; }
        public int Icone_Indice { get; set; }
        /// <summary>
        /// Set only by the root event of the list overload; item events leave it empty and carry
        /// the item instead.
        /// </summary>
        public string Descricao { get; set; } = string.Empty;
        public int Qtde_Rotas_Associadas { get; set; } = 0;
    }
}
