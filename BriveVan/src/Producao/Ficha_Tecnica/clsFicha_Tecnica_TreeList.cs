using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Resources;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using static BriveVan.Util;

namespace BriveVan.Producao.Ficha_Tecnica {
    /// <summary>
    /// Builds a component tree by raising CALTARIX_Adicionar_Node once per node, always the parent
    /// before its children. The subscriber creates the visual nodes. A node's required quantity is
    /// its own quantity times its parent's total.
    /// </summary>
    public class clsFicha_Tecnica_TreeList {
        // Armazena a conexão para busca das rotas. Isso evita a necessidade de criar e fechar conexão
        // para cada registro me memória. O método principal Carregar iniciará a variável para o que foi passado
        // ou deixará null para que a busca das rotas crie uma nova conexão e seja fechado somente ao final do processo
        private ConexaoSqlClient myConexao_Rotas = null;
        #region --------- | EVENTOS |  ---------
        public event EventHandler<CALTARIX_AddNode_EventArgs> CALTARIX_Adicionar_Node;
        #endregion
        #region --------- | PROPRIEDADES |  ---------
        public int Quantidade_Itens_Inativos { get; set; } = 0;
        public bool Carregar_Qtde_Rotas { get; set; } = true;
        #endregion

        #region --------- | MÉTODOS |  ---------
        /// <summary>
        /// Route counts reuse the caller's connection, and this method never closes it. The field
        /// is cleared in finally so a later call cannot pick up a connection it does not own.
        /// </summary>
        public void Carregar_TreeList(ConexaoSqlClient objConexao, string sRootName, List<clsProduto_Ficha_Tecnica_Item> Itens_Ficha_Tecnica) {
            myConexao_Rotas = objConexao;
            try {
                _Carregar_TreeList(objConexao, sRootName, Itens_Ficha_Tecnica);
            } finally {
                myConexao_Rotas = null;
            }
        }
        private void _Carregar_TreeList(ConexaoSqlClient objConexao, string sRootName, List<clsProduto_Ficha_Tecnica_Item> Itens_Ficha_Tecnica) {
            Quantidade_Itens_Inativos = 0;

            //Raiz da estrutura
            CALTARIX_AddNode_EventArgs eventoArgs = new CALTARIX_AddNode_EventArgs() { Descricao = sRootName, Ficha_Tecnica_Item = null, Node_Pai = null, Quantidade_Total_Requerida = 1, Produto_Ativo = true };
            // The root is raised with Node_Pai null. The items below it attach to whatever the
            // handler leaves in Node_Pai, so the handler must set it to the node it created.
            CALTARIX_Adicionar_Node?.Invoke(this, eventoArgs);

            foreach (clsProduto_Ficha_Tecnica_Item item in Itens_Ficha_Tecnica) {
                item.Conexao = objConexao;
                _Carregar_TreeList_Recursivo(eventoArgs.Node_Pai, item, eventoArgs.Quantidade_Total_Requerida);
            }
        }
        /// <summary>
        /// The product itself becomes the root node. Its total is dQuantidade because the
        /// multiplier passed below is 1.
        /// </summary>
        public void Carregar_TreeList(clsProduto objProduto, decimal dQuantidade = 1) {
            if (!objProduto.Carregado) {
                objProduto.Carregar();
            }

            clsProduto_Ficha_Tecnica_Item objProduto_Ficha_Tecnica_Item = new clsProduto_Ficha_Tecnica_Item(Sessao.Sessao_Atual, objProduto.Conexao);
            objProduto_Ficha_Tecnica_Item.Produto = objProduto;
            objProduto_Ficha_Tecnica_Item.Quantidade = dQuantidade;
            objProduto_Ficha_Tecnica_Item.Produto_Ficha_Tecnica = objProduto.Ficha_Tecnica;
            objProduto_Ficha_Tecnica_Item.Produto_Ativo = objProduto.Ativo;

            bool bFechar_Conexao = false;

            if (Carregar_Qtde_Rotas) {
                // foi alterado o bool para carregar ou não a quantidade de rotas por solicitação que a tela na 
                // qual essa funcao é usada poderia sofrer muito lentificação ao anexar as informações ou trazia dados
                // excessivos e não necessários ao usuario

                if (objProduto.Conexao != null && objProduto.Conexao.Estado_Conexao == ConnectionState.Open) {
                    // An open connection from the product is borrowed instead of opening a second
                    // one.
                    myConexao_Rotas = objProduto.Conexao;
                } else {
                    myConexao_Rotas = new ConexaoSqlClient(Logon.String_Conexao);
                    bFechar_Conexao = true; // precisa pois foi criada uma nova aqui
                }
            }

            try {
                _Carregar_TreeList_Recursivo(null, objProduto_Ficha_Tecnica_Item, 1);
            } finally {
                // Only a connection opened by this method is closed; a borrowed one stays open for
                // its owner.
                if (bFechar_Conexao && myConexao_Rotas.Estado_Conexao == ConnectionState.Open) {
                    myConexao_Rotas.Fechar();
                }

                myConexao_Rotas = null;
            }
        }
        private void _Carregar_TreeList_Recursivo(DevExpress.XtraTreeList.Nodes.TreeListNode objNode_Pai, clsProduto_Ficha_Tecnica_Item objProduto_Ficha_Tecnica_Item, decimal dMultiplicador) {
            // Example: an item with quantity 2 under a parent whose total is 3 requires 6.
            CALTARIX_AddNode_EventArgs eventoArgs = new CALTARIX_AddNode_EventArgs() { Ficha_Tecnica_Item = objProduto_Ficha_Tecnica_Item, Node_Pai = objNode_Pai, Quantidade_Total_Requerida = objProduto_Ficha_Tecnica_Item.Quantidade * dMultiplicador, Produto_Ativo = objProduto_Ficha_Tecnica_Item.Produto_Ativo };

            if (Carregar_Qtde_Rotas) {
                eventoArgs.Qtde_Rotas_Associadas = Pegar_Qtde_Rotas(objProduto_Ficha_Tecnica_Item.Produto);
            }

            // A node with no parent gets the object image. A phantom sheet gets Pasta_1, any other
            // sheet Pasta_2, and an item without a sheet Arquivo_1. Each image is set together
            // with its index.
            if (objNode_Pai == null) {
                eventoArgs.Icone = Icones_24.Objeto;
                eventoArgs.Icone_Indice = 125;
            } else if (eventoArgs.Ficha_Tecnica_Item.Produto.Ficha_Tecnica != null) {
                if (eventoArgs.Ficha_Tecnica_Item.Produto.Ficha_Tecnica.Fantasma) {
                    eventoArgs.Icone = Icones_24.Pasta_1;
                    eventoArgs.Icone_Indice = 173;
                } else {
                    eventoArgs.Icone = Icones_24.Pasta_2;
                    eventoArgs.Icone_Indice = 174;
                }
            } else {
                eventoArgs.Icone = Icones_24.Arquivo_1;
                eventoArgs.Icone_Indice = 172;
            }

            if (!objProduto_Ficha_Tecnica_Item.Produto_Ativo) {
                Quantidade_Itens_Inativos++;
            }

            CALTARIX_Adicionar_Node?.Invoke(this, eventoArgs);

            // An offline sheet takes precedence over the product's own sheet; with neither, the
            // item is a leaf. No cycle is detected here, so a product that contains itself
            // recurses without end.
            if (objProduto_Ficha_Tecnica_Item.Offline_Produto_Ficha_Tecnica != null) {
                //Significa que é uma ficha técnica offline e não online de um produto padrão

                foreach (clsProduto_Ficha_Tecnica_Item item_recursivo in objProduto_Ficha_Tecnica_Item.Offline_Produto_Ficha_Tecnica.Itens) {
                    _Carregar_TreeList_Recursivo(eventoArgs.Node_Pai, item_recursivo, eventoArgs.Quantidade_Total_Requerida);
                }
            } else {
                //É um produto padrão
                if (objProduto_Ficha_Tecnica_Item.Produto.Ficha_Tecnica != null) {
                    foreach (clsProduto_Ficha_Tecnica_Item item_recursivo in objProduto_Ficha_Tecnica_Item.Produto.Ficha_Tecnica.Itens) {
                        _Carregar_TreeList_Recursivo(eventoArgs.Node_Pai, item_recursivo, eventoArgs.Quantidade_Total_Requerida);
                    }
                }
            }
        }

        private int Pegar_Qtde_Rotas(clsProduto produto) {
            // Single quotes are doubled so the key stays inside the SQL literal.
            string Sql = "SELECT COUNT(0) FROM Rota_Fabricacao_Produtos WHERE rtprd_prod_fkey = '" + (produto.Pkey ?? string.Empty).Replace("'", "''") + "'";

            return Convert.ToInt32(myConexao_Rotas.Pegar_Campo(Sql));
        }
        #endregion
    }

    public class CALTARIX_AddNode_EventArgs : EventArgs {
        #region --------- | PROPRIEDADES |  ---------
        /// <summary>
        /// Armazena o item da estrutura da ficha técnica
        /// </summary>
        public clsProduto_Ficha_Tecnica_Item Ficha_Tecnica_Item { get; set; }
        /// <summary>
        /// Armazena o node para adição dos itens da estrutura
        /// </summary>
        public DevExpress.XtraTreeList.Nodes.TreeListNode Node_Pai { get; set; }
        /// <summary>
        /// Only the root node sets this; every other node leaves it empty.
        /// </summary>
        public string Descricao { get; set; } = string.Empty;
        public decimal Quantidade_Total_Requerida { get; set; }
        public Image Icone { get; set; }
        public int Icone_Indice { get; set; }
        public bool Produto_Ativo { get; set; }

        /// <summary>
        /// Stays 0 when Carregar_Qtde_Rotas is false.
        /// </summary>
        public int Qtde_Rotas_Associadas { get; set; }
        #endregion
    }
}
