/*
 * Builds a flattened view of a product structure (bill of materials) and runs the operations that
 * depend on it: cost roll-up, filling average and last-entry costs, item removal, structure import
 * or replication, weight recording and item reordering. Pegar_Estrutura_Plana and its recursive
 * helper read the structure level by level through stored procedures. They emit Estrutura_Item
 * rows with dotted classifications, slash-separated product paths, multiplied quantities and
 * phantom-aware levels. Instance members share the session, connection and structure fixed by the
 * constructor, while static members take the connection as an argument. Several operations return
 * an Exception, null on success, instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX.Extensions;
using BriveVan.Global;
using CALTARIX;

namespace BriveVan.Negocios.Producao.Estrutura
{
    /// <summary>
    /// Each instance is bound to one target structure (myProduto_Ficha_Tecnica) and, optionally, to
    /// a root product. Most of its queries and writes go through the inherited mySessao and
    /// myConexao.
    /// </summary>
    public class Estrutura : BriveVan.Objetos.ClasseBaseConexao
    {
        /// <summary>
        /// Options for _Replicar_e_Importar_Estrutura. Metodo must be set, and for either
        /// replication method Padrao_de_Codigo must be non-null; otherwise the import returns an
        /// Exception before reading anything. Novo_Fabricante, Novo_Tipo_Produto and the
        /// find/replace pair are applied by Ajustar_Novo_Produto, and only to products duplicated
        /// during recursive replication.
        /// </summary>
        public class Importar_Estrutura_Params
        {
            /// <summary>
            /// Indefinido (-1) is rejected by the import, so a parameters object left at its
            /// default fails validation.
            /// </summary>
            public enum eMetodo_Importacao
            {
                // o valor inicial é intencional apenas para forçar o chamador a especificar o método desejado.
                Indefinido = -1,
                /// <summary>
                /// Adds every Nivel 1 item of the source structure to the target structure with the
                /// same product and quantity, and logs one event per item. Nothing is duplicated
                /// and nothing deeper is copied.
                /// </summary>
                Copia_Simples = 0,
                /// <summary>
                /// Passes validation only when Padrao_de_Codigo is set, which is the same
                /// requirement as for Replicacao_Recursiva.
                /// </summary>
                Replicacao_Simples = 1,
                /// <summary>
                /// Duplicates every source product that has children under a new code from
                /// Padrao_de_Codigo. Each expanded source structure gets a new structure record,
                /// and the items are rebuilt so they point at the duplicates.
                /// </summary>
                Replicacao_Recursiva = 2
            }
            /// <summary>
            /// Indica o método de importação a ser usado:
            /// [Copia]: Copia os nós do primeiro nível da estrutura importada para o segundo nível da estrutura atual.
            /// [Replicacao]: Replica a estrutura importada duplicando cada codigo de produto de acordo com o ESQUEMA DE CODIGO ESPECIFICADO.
            /// </summary>
            public eMetodo_Importacao Metodo { get; set; } = eMetodo_Importacao.Indefinido;
            /// <summary>
            /// Caso os itens da estrutura sejam replicados, a replicação tem que obedecer um padrão de códigos, intância aqui este esquema
            /// </summary>
            public BriveVan.Objetos.clsProduto_Esquema_Codigo Padrao_de_Codigo { get; set; }
            /// <summary>
            /// Caso os itens da estrutura sejam replicados, defina aqui o novo tipo de produto para todos os produtos criados
            /// </summary>
            public BriveVan.Objetos.clsTipo_Produto Novo_Tipo_Produto { get; set; }
            /// <summary>
            /// Caso os itens da estrutura sejam replicados, defina aqui o novo fabricante para todos os produtos criados
            /// </summary>
            public BriveVan.Objetos.clsFabricante Novo_Fabricante { get; set; }
            /// <summary>
            /// Termo a substituir na descrição.
            /// Use em conjunto com Nova_Descricao_Termo_Substituir
            /// </summary>
            public string Nova_Descricao_Termo_Localizar { get; set; } = string.Empty;
            /// <summary>
            /// Termo que substituirá Nova_Descricao_Termo_Localizar nas descrições dos itens da estrutura importada
            /// Use em conjunto com Nova_Descricao_Termo_Localizar
            /// </summary>
            public string Nova_Descricao_Termo_Substituir { get; set; } = string.Empty;
            /// <summary>
            /// Replicação: Caso o item pai da estrutura a ser importada tb seja considerado, marque aqui
            /// </summary>
            public bool Replicar_Incluindo_Produto_Pai { get; set; }
        }
        /// <summary>
        /// Atributos internos
        /// </summary>
        private BriveVan.Objetos.clsProduto myProduto_Root;
        /// <summary>
        /// Structure that this instance reads, costs, imports into or reorders. When it is null,
        /// Pegar_Estrutura_Plana returns an empty list and _Replicar_e_Importar_Estrutura refuses
        /// to run. myProduto_Root stays null for instances built from a structure, so they emit no
        /// parent item.
        /// </summary>
        private BriveVan.Objetos.clsProduto_Ficha_Tecnica myProduto_Ficha_Tecnica;

        /// <summary>
        /// Builds an instance over an existing structure without a root product. The flat list
        /// therefore starts directly at the structure's items, and their product paths begin with a
        /// slash.
        /// </summary>
        public Estrutura(BriveVan.Objetos.clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao, BriveVan.Objetos.clsProduto_Ficha_Tecnica Produto_Ficha_Tecnica) : base(objSessao, objConexao)
        {
            myProduto_Root = null;
            myProduto_Ficha_Tecnica = Produto_Ficha_Tecnica;
        }
        /// <summary>
        /// Builds an instance from a product, reading only its Pkey from the argument. A new
        /// product object is loaded on this connection, and its Ficha_Tecnica becomes the target
        /// structure. The root product makes Pegar_Estrutura_Plana emit a parent item first.
        /// </summary>
        public Estrutura(BriveVan.Objetos.clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao, BriveVan.Objetos.clsProduto Produto_Root) : base(objSessao, objConexao)
        {
            myProduto_Root = new BriveVan.Objetos.clsProduto(objSessao, objConexao);
            myProduto_Root.Pkey = Produto_Root.Pkey;
            myProduto_Root.Carregar();
            myProduto_Ficha_Tecnica = myProduto_Root.Ficha_Tecnica;
        }

        /// <summary>
        /// Método recursivo que mostra a estrutura plana de um determinado produto
        /// </summary>
        /// <param name="dQuantidade_Base"></param>
        /// <returns></returns>
        public List<Estrutura_Item> Pegar_Estrutura_Plana(decimal dQuantidade_Base)
        {
            // Returns the whole structure as a flat, depth-first list: the optional parent item,
            // then each direct item immediately followed by everything beneath it.
            // dQuantidade_Base scales every Quantidade_Recursiva. The cost roll-up and the import
            // both pass 1, so their quantities are per unit of the root.
            var objColecao_Produtos = new List<Estrutura_Item>();
            // A missing structure yields an empty list rather than an error, so callers can
            // iterate the result without a check.
            if (myProduto_Ficha_Tecnica == null)
            {
                return objColecao_Produtos;
            }
            // tratamento para o item pai que nao é o PMRO
            const string sClassificacao_Pai = "0";
            // Product-path prefix for level-one items. It stays empty without a root product, so
            // their Classificacao_Prod_Pkey becomes, for example, "/P1" instead of "R/P1".
            string sClassificacao_Prod_Pkey = string.Empty;
            if (myProduto_Root != null)
            {
                // Parent item built from the root product itself. It has no structure item behind
                // it (null), classification "0", level 0, unit quantity 1 and Quantidade_Recursiva
                // equal to the base. Possui_Filhos is set to true without checking whether the
                // structure has any items.
                var Item_Pai = new Estrutura_Item(mySessao, myConexao, null);
                Item_Pai.Eh_Fantasma = myProduto_Ficha_Tecnica.Fantasma;
                Item_Pai.Nivel_Considerando_Fantasma = 0;
                Item_Pai.Classificacao = "0";
                Item_Pai.Classificacao_Pai = string.Empty;
                Item_Pai.Classificacao_Prod_Pkey = myProduto_Root.Pkey;
                sClassificacao_Prod_Pkey = myProduto_Root.Pkey;
                Item_Pai.Classificacao_Prod_Pkey_Pai = string.Empty;
                Item_Pai.Eh_Estrutura_Online = false; // Pai sempre vem False para pode considerar somente os filhos que são especificados
                Item_Pai.Ordem = 0;
                Item_Pai.Produto_Codigo = myProduto_Root.Codigo;
                Item_Pai.Produto_Custo_Reposicao = myProduto_Root.Custo_Reposicao;
                Item_Pai.Produto_Descricao = myProduto_Root.Descricao;
                Item_Pai.Produto_Eh_Ativo = myProduto_Root.Ativo;
                Item_Pai.Produto_Eh_Servico = myProduto_Root.Eh_Servico;
                Item_Pai.Produto_Fal3_Pkey = myProduto_Root.Familia_Nivel_3.ID;
                Item_Pai.Produto_Lead_Time = myProduto_Root.Lead_Time_Reposicao;
                Item_Pai.Produto_Pkey = myProduto_Root.Pkey;
                Item_Pai.Produto_UN = myProduto_Root.Unidade_Medida.ID;
                Item_Pai.Quantidade_Recursiva = dQuantidade_Base;
                Item_Pai.Quantidade_Unitaria = 1;
                Item_Pai.Possui_Filhos = true;
                Item_Pai.Prmo_Pai = string.Empty;
                // The parent's Produto_Prmo_Pkey is the root product's own structure, which in
                // _Replicar_e_Importar_Estrutura can differ from the structure being read.
                Item_Pai.Produto_Prmo_Pkey = myProduto_Root.Ficha_Tecnica.ID;
                objColecao_Produtos.Add(Item_Pai);
            }
            // Reads the direct items of the target structure. Each row carries the item key,
            // order, quantity, phantom flag and the columns of the item's product.
            var Sp = new CALTARIX.Stored_Procedure("sp_Negocios_Producao_Estrutura_Pegar_Estrutura_Plana_Itens");
            Sp.Adicionar_Parametro("@prmo_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myProduto_Ficha_Tecnica.ID));

            myConexao.Carregar_Stored_Procedure(Sp);
            foreach (DataRow oLinha in Sp.Retorno_DataSet.Tables[0].Rows)
            {
                var iOrdem = Convert.ToInt32(oLinha["prmi_order"]);
                var sProd_fkey = oLinha["prmi_prod_fkey"].ToString();
                // Path of product keys from the root down to this item; for example, root "R" and
                // item product "P1" give "R/P1". Deeper items append further "/key" segments.
                var sClassificacao_Prod_Pkey_Pai = sClassificacao_Prod_Pkey + "/" + sProd_fkey;
                // Dotted classification built from the item order; for example, order 3 gives
                // "0.3". The recursive helper appends ".order" for each further level, as in
                // "0.3.2".
                var sClassificacao = String.Format("{0}.{1}", sClassificacao_Pai, iOrdem);
                var dQuantidade_UN = Convert.ToDecimal(oLinha["prmi_qty"]);

                var FT_Item = new BriveVan.Objetos.clsProduto_Ficha_Tecnica_Item(mySessao, myConexao);
                FT_Item.ID = oLinha["prmi_pkey"].ToString();
                // The full structure-item object is loaded because the recursive helper reads its
                // offline structure key from it, and the import reads its owning structure from
                // it.
                FT_Item.Carregar();

                var Item = new Estrutura_Item(mySessao, myConexao, FT_Item);
                // prmo_use_child marks the item as phantom. A phantom item passes its own level to
                // its children instead of adding one.
                Item.Eh_Fantasma = Convert.ToBoolean(oLinha["prmo_use_child"]);
                Item.Nivel_Considerando_Fantasma = 1;
                Item.Classificacao = sClassificacao;
                Item.Classificacao_Pai = sClassificacao_Pai;
                Item.Classificacao_Prod_Pkey = sClassificacao_Prod_Pkey_Pai;
                Item.Classificacao_Prod_Pkey_Pai = sClassificacao_Prod_Pkey;
                // An item is online when its offline structure key is blank or equals Guid.Empty.
                // Otherwise the recursive helper expands that offline structure instead of the
                // product's own.
                Item.Eh_Estrutura_Online = FT_Item.Prmi_Offline_prmo_fkey.IsNullOrWhiteSpace() || FT_Item.Prmi_Offline_prmo_fkey == Guid.Empty.ToString();
                Item.Ordem = iOrdem;
                Item.Produto_Codigo = oLinha["prod_bar__code"].ToString();
                Item.Produto_Custo_Reposicao = Convert.ToDecimal(oLinha["prod_buy__pric"]);
                Item.Produto_Descricao = oLinha["prod_desc"].ToString();
                // Produto_Eh_Ativo is true only when the trimmed prod_type text is exactly "2";
                // any other value, including a blank one, gives false.
                Item.Produto_Eh_Ativo = oLinha["prod_type"].ToString().Trim() == "2";
                Item.Produto_Eh_Servico = Convert.ToBoolean(oLinha["prod_service"]);
                Item.Produto_Fal3_Pkey = oLinha["prod_fal3_fkey"].ToString();
                Item.Produto_Lead_Time = Convert.ToDecimal(oLinha["prod_lead_time"]);
                Item.Produto_Pkey = sProd_fkey;
                Item.Produto_UN = oLinha["prod_unit"].ToString();
                // Quantity per base of the root: with base 2 and an item quantity of 3, this is 6.
                // The helper multiplies again by each child's own quantity.
                Item.Quantidade_Recursiva = dQuantidade_UN * dQuantidade_Base;
                Item.Quantidade_Unitaria = dQuantidade_UN;
                // Starts as false; _Pegar_Estrutura_Plana_Recursiva sets it to true as soon as it
                // finds a structure to expand for this item.
                Item.Possui_Filhos = false;
                Item.Prmo_Pai = myProduto_Ficha_Tecnica.ID;
                Item.Produto_Prmo_Pkey = oLinha["prod_prmo_fkey"].ToString();
                objColecao_Produtos.Add(Item);

                int iNivel_Considerando_Fantasma;
                // Level handed to this item's children. A phantom level-one item passes 1, so its
                // children also count as level one, while a normal item passes 2.
                if (Item.Eh_Fantasma)
                {
                    iNivel_Considerando_Fantasma = Item.Nivel_Considerando_Fantasma;
                }
                else
                {
                    iNivel_Considerando_Fantasma = Item.Nivel_Considerando_Fantasma + 1;
                }
                // Recursion runs before the next row is read, which keeps each subtree directly
                // after its item in the list.
                _Pegar_Estrutura_Plana_Recursiva(objColecao_Produtos, Item, iNivel_Considerando_Fantasma);
            }

            return objColecao_Produtos;
        }
        /// <summary>
        /// Auxiliar que mostra a estrutura plana de um determinado produto
        /// </summary>
        private void _Pegar_Estrutura_Plana_Recursiva(List<Estrutura_Item> objColecao_Produtos, Estrutura_Item itemPai, int iNivel_Considerando_Fantasma)
        {
            // Appends every descendant of itemPai to the list in depth-first order, and sets
            // itemPai.Possui_Filhos when a structure is found. iNivel_Considerando_Fantasma is the
            // level stamped on the children found here. Recursion stops at items for which no
            // structure key is found.
            var sp = new CALTARIX.Stored_Procedure("sp_Negocios_Producao_Estrutura_Pegar_Estrutura_Plana_Recursiva");
            sp.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, itemPai.Produto_Pkey);
            myConexao.Carregar_Stored_Procedure(sp);
            foreach (DataRow oLinha in sp.Retorno_DataSet.Tables[0].Rows)
            {
                string sProd_prmo_pkey_Item;
                // Chooses the structure to expand. The item's own offline structure wins when set;
                // otherwise the product's structure from the row is used. An empty result means
                // the item is a leaf.
                if (!(itemPai.Produto_Ficha_Tecnica_Item.Prmi_Offline_prmo_fkey.IsNullOrWhiteSpace() || itemPai.Produto_Ficha_Tecnica_Item.Prmi_Offline_prmo_fkey == Guid.Empty.ToString()))
                {
                    sProd_prmo_pkey_Item = itemPai.Produto_Ficha_Tecnica_Item.Prmi_Offline_prmo_fkey;
                }
                else if (oLinha["prod_prmo_fkey"].ToString() != string.Empty)
                {
                    sProd_prmo_pkey_Item = oLinha["prod_prmo_fkey"].ToString();
                }
                else
                {
                    sProd_prmo_pkey_Item = String.Empty;
                }

                if (sProd_prmo_pkey_Item != string.Empty)
                {
                    // The flag is set before the children are read, so it is true even when the
                    // chosen structure returns no items.
                    itemPai.Possui_Filhos = true;
                    var Sp = new CALTARIX.Stored_Procedure("sp_Negocios_Producao_Estrutura_Pegar_Estrutura_Plana_Itens");
                    Sp.Adicionar_Parametro("@prmo_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sProd_prmo_pkey_Item));
                    myConexao.Carregar_Stored_Procedure(Sp);
                    foreach (DataRow oLinha_SP in Sp.Retorno_DataSet.Tables[0].Rows)
                    {
                        // Extends the parent's classification; for example, parent "0.3" with
                        // order 2 gives "0.3.2".
                        var sClassificacao = itemPai.Classificacao + "." + Convert.ToInt32(oLinha_SP["prmi_order"]).ToString();
                        var sProd_pkey_Item = oLinha_SP["prmi_prod_fkey"].ToString();
                        var sClassificacao_Prod_Pkey_Pai = itemPai.Classificacao_Prod_Pkey + "/" + sProd_pkey_Item;
                        var iOrdem = Convert.ToInt32(oLinha_SP["prmi_order"]);
                        var dQuantidade_UN = Convert.ToDecimal(oLinha_SP["prmi_qty"]);

                        var FT_Item = new BriveVan.Objetos.clsProduto_Ficha_Tecnica_Item(mySessao, myConexao);
                        FT_Item.ID = oLinha_SP["prmi_pkey"].ToString();
                        FT_Item.Carregar();

                        var Item = new Estrutura_Item(mySessao, myConexao, FT_Item);
                        Item.Eh_Fantasma = Convert.ToBoolean(oLinha_SP["prmo_use_child"]);
                        Item.Nivel_Considerando_Fantasma = iNivel_Considerando_Fantasma;
                        Item.Classificacao = sClassificacao;
                        Item.Classificacao_Pai = itemPai.Classificacao;
                        Item.Classificacao_Prod_Pkey = sClassificacao_Prod_Pkey_Pai;
                        Item.Classificacao_Prod_Pkey_Pai = itemPai.Classificacao_Prod_Pkey;
                        Item.Eh_Estrutura_Online = FT_Item.Prmi_Offline_prmo_fkey.IsNullOrWhiteSpace() || FT_Item.Prmi_Offline_prmo_fkey == Guid.Empty.ToString();
                        Item.Ordem = iOrdem;
                        Item.Produto_Codigo = oLinha_SP["prod_bar__code"].ToString();
                        Item.Produto_Custo_Reposicao = Convert.ToDecimal(oLinha_SP["prod_buy__pric"]);
                        Item.Produto_Descricao = oLinha_SP["prod_desc"].ToString();
                        Item.Produto_Eh_Ativo = oLinha_SP["prod_type"].ToString().Trim() == "2";
                        Item.Produto_Eh_Servico = Convert.ToBoolean(oLinha_SP["prod_service"]);
                        Item.Produto_Fal3_Pkey = oLinha_SP["prod_fal3_fkey"].ToString();
                        Item.Produto_Lead_Time = Convert.ToDecimal(oLinha_SP["prod_lead_time"]);
                        Item.Produto_Pkey = sProd_pkey_Item;
                        Item.Produto_UN = oLinha_SP["prod_unit"].ToString();
                        // Cumulative quantity: a parent at 6 and an item quantity of 4 give 24, so
                        // each item carries its total need per base of the root.
                        Item.Quantidade_Recursiva = dQuantidade_UN * itemPai.Quantidade_Recursiva;
                        Item.Quantidade_Unitaria = dQuantidade_UN;
                        Item.Possui_Filhos = false;
                        // Prmo_Pai records the structure the item was actually read from. For an
                        // offline item, that is the offline structure rather than its product's
                        // own, and the import maps items to new structures by this key.
                        Item.Prmo_Pai = sProd_prmo_pkey_Item;
                        Item.Produto_Prmo_Pkey = oLinha_SP["prod_prmo_fkey"].ToString();
                        objColecao_Produtos.Add(Item);

                        // Same level rule as at the top level: children of a phantom inherit the
                        // phantom's level, and children of other items go one deeper.
                        int iNivel_Considerando_Fantasma_Filhos;
                        if (Item.Eh_Fantasma)
                        {
                            iNivel_Considerando_Fantasma_Filhos = Item.Nivel_Considerando_Fantasma;
                        }
                        else
                        {
                            iNivel_Considerando_Fantasma_Filhos = Item.Nivel_Considerando_Fantasma + 1;
                        }
                        _Pegar_Estrutura_Plana_Recursiva(objColecao_Produtos, Item, iNivel_Considerando_Fantasma_Filhos);
                    }
                }
            }
        }
        /// <summary>
        /// Filtra se o item possui filhos 
        /// </summary>
        /// <param name="listEstrutura_Plana"></param>
        /// <returns></returns>
        public List<Estrutura_Item> Filtrar_Apenas_Possui_Filhos(List<Estrutura_Item> listEstrutura_Plana, bool bFiltro)
        {
            // Keeps the items whose Possui_Filhos equals bFiltro and sorts them by Nivel in
            // ascending order. OrderBy is stable, so items with the same Nivel keep their
            // depth-first order.
            return listEstrutura_Plana.Where(item => item.Possui_Filhos == bFiltro).OrderBy(item => item.Nivel).ToList();
        }
        /// <summary>
        /// Filtra apenas os filhos imediatos 
        /// </summary>
        /// <param name="listEstrutura_Plana"></param>
        /// <returns></returns>
        public List<Estrutura_Item> Filtrar_Apenas_Filhos_Imeadiatos(List<Estrutura_Item> listEstrutura_Plana)
        {
            // Returns the items at phantom-aware level one that are not phantoms themselves. A
            // phantom passes its own level to its children, so the result holds the direct items
            // plus items reached from them only through phantoms, with the phantoms skipped. The
            // parent item, at level 0, is never included.
            var listEstrutura_Resultado = new List<Estrutura_Item>();
            foreach (var eItem in listEstrutura_Plana)
            {
                if (eItem.Nivel_Considerando_Fantasma == 1 && eItem.Eh_Fantasma == false)
                {
                    listEstrutura_Resultado.Add(eItem);
                }
            }
            return listEstrutura_Resultado.ToList();
        }
        /// <summary>
        /// Formula principal de Atualização do Custo de Reposição de acordo com a estrutura do produto 
        /// Dá o TCOMMIT na transação após a conclusão do processo
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        public Exception Atualizar_Custo_Reposicao_Recursivo(Atualizar_Custo_Recursivo_Params config)
        {
            // Rolls replacement cost up the structure, all in one transaction. For every item with
            // children, the offline child costs of its structure are refreshed, its children are
            // totaled, and the total is written to the item's product. Returns null on success;
            // any failure is rolled back and returned, not thrown.
            Exception excResultado = null;
            try
            {
                // The structure is read with base 1 before the transaction opens, keeping only
                // items with children. They are processed from the highest Nivel to the lowest, so
                // items with a higher Nivel get their product cost written before items with a
                // lower Nivel total their children.
                var listEstrutura = Pegar_Estrutura_Plana(1).Where(item => item.Possui_Filhos).OrderByDescending(item => item.Nivel).ToList();
                myConexao.Transacao_Begin();
                foreach (var eItem in listEstrutura)
                {
                    // A temporary instance is bound to the item's product structure
                    // (Produto_Prmo_Pkey) on the same connection, so its procedures run inside the
                    // open transaction.
                    var objEstrutura = new Estrutura(mySessao, myConexao, new BriveVan.Objetos.clsProduto_Ficha_Tecnica(null) { ID = eItem.Produto_Prmo_Pkey });
                    // Atualizar_Custo_Offline_Filhos returns its error rather than throwing it.
                    // The loop stops at the first failure, and the rollback below undoes
                    // everything written so far.
                    excResultado = objEstrutura.Atualizar_Custo_Offline_Filhos();
                    if (excResultado != null)
                    {
                        break;
                    }

                    var dNovo_Preco_Custo_Reposicao = objEstrutura.Pegar_Custo_Reposicao_Filhos(config.Ignorar_Produto_Descartavel, config.Ignorar_Servicos);
                    // A zero total is written only when Nao_Atualizar_Custo_Reposicao_Zerado is
                    // false. For example, a total of 0 with the flag set leaves the product's cost
                    // unchanged, while 12.5 is always written. Negative totals are treated like
                    // zero.
                    if (dNovo_Preco_Custo_Reposicao > 0 || !config.Nao_Atualizar_Custo_Reposicao_Zerado)
                    {
                        var objProduto = new BriveVan.Objetos.clsProduto(mySessao, myConexao) { Pkey = eItem.Produto_Pkey };
                        objProduto.Atualizar_Custo_Reposicao(dNovo_Preco_Custo_Reposicao, config.LOG_Fonte_Alteracao, config.LOG_Observacoes, config.LOG_Compilacao);
                    }
                    
                    objEstrutura = null;
                }

                // Commit is reached only when every item succeeded. A returned failure is rolled
                // back and then handed to the caller.
                if (excResultado == null)
                {
                    myConexao.Transacao_Commit(false);
                }
                else
                {
                    myConexao.Transacao_Rollback();
                }

                return excResultado;
            }
            catch (Exception err)
            {
                // An exception raised before Transacao_Begin, such as while reading the structure,
                // leaves no transaction open, hence the Em_Transacao check.
                if (myConexao.Em_Transacao)
                {
                    myConexao.Transacao_Rollback();
                }
                return err;
            }
        }
        /// <summary>
        /// Apura o custo de reposição de todos os filhos (rosepecitvo para as configurações informadas como parâmetro) 
        /// desta ficha técnica 
        /// </summary>
        /// <param name="bIgnorar_Produto_Descartavel"></param>
        /// <param name="bIgnorar_Servicos"></param>
        /// <returns></returns>
        public decimal Pegar_Custo_Reposicao_Filhos(bool bIgnorar_Produto_Descartavel, bool bIgnorar_Servicos)
        {
            // Asks the totals procedure about this structure's children and adds up the selected
            // parts. Total_Produto is always included, Total_Produto_Descartavel unless
            // bIgnorar_Produto_Descartavel is set, and Total_Servico unless bIgnorar_Servicos is
            // set. With totals 100, 20 and 5, ignoring disposables but not services gives 105.
            var Sp = new CALTARIX.Stored_Procedure("sp_Negocios_Atualizar_Custo_Reposicao_Apurar_Totais");
            Sp.Adicionar_Parametro("@prmi_prmo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myProduto_Ficha_Tecnica.ID));
            myConexao.Carregar_Stored_Procedure(Sp);

            // The first row of the first table is read without a count check, so the procedure
            // must return a row. A DBNull in any column that is read makes Convert.ToDecimal
            // throw.
            decimal dNovo_Preco = Convert.ToDecimal(Sp.Retorno_DataSet.Tables[0].Rows[0]["Total_Produto"]);

            if (!bIgnorar_Produto_Descartavel)
            {
                dNovo_Preco += Convert.ToDecimal(Sp.Retorno_DataSet.Tables[0].Rows[0]["Total_Produto_Descartavel"]);
            }
            if (!bIgnorar_Servicos)
            {
                dNovo_Preco += Convert.ToDecimal(Sp.Retorno_DataSet.Tables[0].Rows[0]["Total_Servico"]);
            }

            return dNovo_Preco;
        }
        /// <summary>
        /// Atualiza o custo dos filhos presentes na ficha tecnica em execução 
        /// </summary>
        public Exception Atualizar_Custo_Offline_Filhos()
        {
            // Runs the procedure that updates the offline child costs of this structure. An
            // invalid structure ID or any database error comes back as the returned Exception;
            // null means success.
            try
            {
                var Sp = new CALTARIX.Stored_Procedure("sp_Negocios_Estrutura_Atualizar_Custo_Offline");
                Sp.Adicionar_Parametro("@prmi_prmo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myProduto_Ficha_Tecnica.ID));

                myConexao.Executar_Stored_Procedure(Sp);
                return null;
            }
            catch (Exception err)
            {
                return err;
            }
        }
        /// <summary>
        /// Busca os valores do ultimo custo médio de todos os produtos da Classe 
        /// </summary>
        public Exception Preencher_Custo_Medio(List<Estrutura_Item> itens, DateTime dData_Referencia, BriveVan.Objetos.clsAlmoxarifado almoxarifado, ConexaoSqlClient objConexao = null)
        {
            // Fills Produto_Custo_Medio on each given item with the average cost at
            // dData_Referencia in the given warehouse. It uses objConexao when supplied; otherwise
            // it opens its own connection from the logon string and closes it in finally. The
            // instance's myConexao is not used.
            ConexaoSqlClient objConexao_Interna = null;
            var bFechar_Conexao = false;
            try
            {
                // verifica a conexão
                if (objConexao == null)
                {
                    objConexao_Interna = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFechar_Conexao = true;
                }
                else
                {
                    objConexao_Interna = objConexao;
                }
                // Only the Pkey is copied from almoxarifado onto a new object bound to the chosen
                // connection, so the lookup runs on that connection whatever the argument was
                // created with.
                var objAlmoxarifado = new BriveVan.Objetos.clsAlmoxarifado(GlobalUtil.Sessao.Sessao_Atual, objConexao_Interna);
                objAlmoxarifado.Pkey = almoxarifado.Pkey;

                foreach (var eItem in itens)
                {
                    // The product carries only its key, with a null session, which is all the
                    // average-cost lookup receives.
                    var objProduto = new BriveVan.Objetos.clsProduto(null) { Pkey = eItem.Produto_Pkey };

                    var dCusto_Medio = objAlmoxarifado.Pegar_Custo_Medio(dData_Referencia, objProduto);
                    eItem.Produto_Custo_Medio = dCusto_Medio;
                }
                objAlmoxarifado = null;

                return null;
            }
            catch (Exception err)
            {
                // Items processed before a failure keep their filled cost, and the rest stay as
                // they were. The error is returned instead of thrown.
                return err;
            }
            finally
            {
                // A caller-supplied connection is never closed here; only a connection opened by
                // this method is.
                if (bFechar_Conexao)
                {
                    if (objConexao_Interna != null)
                    {
                        objConexao_Interna.Fechar();
                    }
                }
            }
        }
        /// <summary>
        /// Preenche o ultimo custo de entrada de todos os produtos da estrutura especificada
        /// </summary>
        /// <param name="itens"></param>
        /// <param name="objConexao"></param>
        /// <returns></returns>
        public Exception Preencher_Custo_Ultima_Entrada(List<Estrutura_Item> itens, ConexaoSqlClient objConexao = null)
        {
            // Uses the same connection handling as Preencher_Custo_Medio. It fills
            // Produto_Custo_Ultima_Entrada from each product's last purchase cost, with no
            // warehouse or date involved.
            ConexaoSqlClient objConexao_Interna = null;
            var bFechar_Conexao = false;
            try
            {
                // verifica a conexão
                if (objConexao == null)
                {
                    objConexao_Interna = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFechar_Conexao = true;
                }
                else
                {
                    objConexao_Interna = objConexao;
                }
                var objAlmoxarifado = new BriveVan.Objetos.clsAlmoxarifado(GlobalUtil.Sessao.Sessao_Atual, objConexao_Interna);
                foreach (var eItem in itens)
                {
                    var objProduto = new BriveVan.Objetos.clsProduto(GlobalUtil.Sessao.Sessao_Atual, objConexao_Interna)
                    {
                        Pkey = eItem.Produto_Pkey
                    };
                    // Products are looked up one at a time; a failure midway leaves earlier items
                    // filled and returns the error.
                    var dCusto = objProduto.Pegar_Custo_Ultima_Compra();
                    eItem.Produto_Custo_Ultima_Entrada = dCusto;
                }

                return null;
            }
            catch (Exception err)
            {
                return err;
            }
            finally
            {
                if (bFechar_Conexao)
                {
                    if (objConexao_Interna != null)
                    {
                        objConexao_Interna.Fechar();
                    }
                }
            }
        }
        /// <summary>
        /// remove o item da estrutura
        /// </summary>
        public static Exception Excluir_Item_Ficha_Tecnica(ConexaoSqlClient objConexao, string sRemover_Prod_Pkey, string sProd_Pkey_Pai, string sPrmo_Pai_Pkey, string sObservacoes_Complemento)
        {
            // Removes one product from a parent structure inside a transaction and records an
            // audit event naming the removed product. bReverter becomes true only after
            // Transacao_Begin, so a failure before that point, such as a bad sPrmo_Pai_Pkey,
            // returns without a rollback.
            bool bReverter = false;

            try
            {
                // The code and description of both products are loaded before the transaction, and
                // are used only for the event text and keys.
                var objProduto = new BriveVan.Objetos.clsProduto(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                objProduto.Pkey = sRemover_Prod_Pkey;
                objProduto.Carregar_Atributo(objProduto, nameof(objProduto.Codigo));
                objProduto.Carregar_Atributo(objProduto, nameof(objProduto.Descricao));

                var objProduto_Pai = new BriveVan.Objetos.clsProduto(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                objProduto_Pai.Pkey = sProd_Pkey_Pai;
                objProduto_Pai.Carregar_Atributo(objProduto_Pai, nameof(objProduto_Pai.Codigo));
                objProduto_Pai.Carregar_Atributo(objProduto_Pai, nameof(objProduto_Pai.Descricao));

                var sp = new Stored_Procedure("sp_Negocios_Producao_Estrutura_Excluir_Item_Ficha_Tecnica");
                sp.Adicionar_Parametro("@Remover_Prod_Pkey", SqlDbType.Char, sRemover_Prod_Pkey);
                // Guid.Parse throws on a key that is not a GUID, and the catch below returns that
                // exception.
                sp.Adicionar_Parametro("@Prmo_Pai_Pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sPrmo_Pai_Pkey));
                sp.Adicionar_Parametro("@Prod_Pkey_Pai", SqlDbType.Char, sProd_Pkey_Pai);

                objConexao.Transacao_Begin();
                bReverter = true;
                objConexao.Executar_Stored_Procedure(sp);

                var sDetalhe = "Excluiu o item [" + objProduto.Codigo.Trim() + "] - [" + objProduto.Descricao.Trim() + "]";
                if (!sObservacoes_Complemento.IsNullOrWhiteSpace())
                {
                    sDetalhe += " - " + sObservacoes_Complemento;
                }
                // The event is written on the same connection, so it commits or rolls back
                // together with the removal. The parent's code and key identify the record, and
                // the removed product's code and description go in the details.
                GlobalUtil.Seguranca.Registrar_Evento(objConexao, Objetos.Eventos.eEventos.Ficha_Tecnica_Remover_Item, "BriveVan.Negocios.Producao.Estrutura.Excluir_Item_Ficha_Tecnica", objProduto_Pai.Codigo.Trim(), objProduto_Pai.Pkey, sDetalhe, null,
                    new KeyValuePair<string, string>("Código", objProduto.Codigo.Trim()),
                    new KeyValuePair<string, string>("Descrição", objProduto.Descricao)
                    );

                objConexao.Transacao_Commit(false);
                return null;
            }
            catch (Exception err)
            {
                if (objConexao != null)
                {
                    if (bReverter)
                    {
                        objConexao.Transacao_Rollback();
                    }
                }
                return err;
            }
        }
        /// <summary>
        /// Importa a estrutura do produto especificado 
        /// </summary>
        public Exception Replicar_e_Importar_Estrutura_Offline(BriveVan.Objetos.clsProduto_Ficha_Tecnica objOrigem_Produto_Ficha_Tecnica, Importar_Estrutura_Params Parametros, BriveVan.Objetos.clsProduto objProduto = null)
        {
            // Offline and Online differ only in the mode value they hand to
            // _Replicar_e_Importar_Estrutura.
            return _Replicar_e_Importar_Estrutura(BriveVan.Objetos.clsProduto_Ficha_Tecnica_Item.eModo_FT.Modo_Offline, objOrigem_Produto_Ficha_Tecnica, Parametros, objProduto);
        }
        /// <summary>
        /// Importa a estrutura do produto especificado 
        /// </summary>
        public Exception Replicar_e_Importar_Estrutura_Online(BriveVan.Objetos.clsProduto_Ficha_Tecnica objOrigem_Produto_Ficha_Tecnica, Importar_Estrutura_Params Parametros, BriveVan.Objetos.clsProduto objProduto = null)
        {
            // Same as the offline entry point, passing Modo_Online instead.
            return _Replicar_e_Importar_Estrutura(BriveVan.Objetos.clsProduto_Ficha_Tecnica_Item.eModo_FT.Modo_Online, objOrigem_Produto_Ficha_Tecnica, Parametros, objProduto);
        }
        /// <summary>
        /// Importa a estrutura de um produto especificado como parametro 
        /// </summary>
        private Exception _Replicar_e_Importar_Estrutura(BriveVan.Objetos.clsProduto_Ficha_Tecnica_Item.eModo_FT Modo_Online_Offline, BriveVan.Objetos.clsProduto_Ficha_Tecnica objOrigem_Produto_Ficha_Tecnica, Importar_Estrutura_Params Parametros, BriveVan.Objetos.clsProduto objProduto)
        {
            // Validation runs before any read. A missing target structure, an Indefinido method,
            // or a replication method without Padrao_de_Codigo is returned as an Exception, and
            // nothing is changed. Database failures after this point are not caught and propagate
            // to the caller.
            if (myProduto_Ficha_Tecnica == null)
            {
                return new Exception("Não há ficha tecnica para receber a estrutura importada");
            }
            if (Parametros.Metodo == Importar_Estrutura_Params.eMetodo_Importacao.Indefinido)
            {
                return new Exception("O atributo [Parametros.Metodo] é inválido");
            }
            if (Parametros.Metodo == Importar_Estrutura_Params.eMetodo_Importacao.Replicacao_Recursiva ||
                Parametros.Metodo == Importar_Estrutura_Params.eMetodo_Importacao.Replicacao_Simples)
            {
                if (Parametros.Padrao_de_Codigo == null)
                {
                    return new Exception("Para [Parametros.Metodo = Replicacao] é obrigatório especificar [Parametros.Padrao_de_Codigo]");
                }
            }
            // Code scheme bound to this instance's connection, with only the ID copied.
            // Pegar_Proximo_Codigo is called on it once per duplicated product.
            BriveVan.Objetos.clsProduto_Esquema_Codigo objPadrao_De_Codigo = new BriveVan.Objetos.clsProduto_Esquema_Codigo(mySessao, myConexao);
            if (Parametros.Padrao_de_Codigo != null)
            {
                objPadrao_De_Codigo.ID = Parametros.Padrao_de_Codigo.ID;
            }

            // The source structure is read through a second instance. When objProduto is given,
            // that instance gets a freshly loaded root, so the flat list also carries a parent
            // item with Possui_Filhos set and no structure item.
            var objEstrutura = new Estrutura(mySessao, myConexao, objOrigem_Produto_Ficha_Tecnica);
            if (objProduto != null)
            {
                objEstrutura.myProduto_Root = new BriveVan.Objetos.clsProduto(mySessao, myConexao);
                objEstrutura.myProduto_Root.Pkey = objProduto.Pkey;
                objEstrutura.myProduto_Root.Carregar();
            }
            // Base 1 makes Quantidade_Unitaria the value copied into new items;
            // Quantidade_Recursiva is not used here.
            var colecaoEstrutura = objEstrutura.Pegar_Estrutura_Plana(1);
            // colecaoFichaRejuvenescida maps the key of each source product that has children to
            // the key of its duplicate.
            var colecaoFichaRejuvenescida = new Dictionary<string, string>();
            // colecaoControleProdutosImportados maps each source structure ID to the structure
            // that replaces it. The Nivel 1 items' structure maps to this instance's structure,
            // and every other expanded structure maps to a newly inserted one.
            var colecaoControleProdutosImportados = new Dictionary<string, string>();
            if (Parametros.Metodo == Importar_Estrutura_Params.eMetodo_Importacao.Replicacao_Recursiva)
            {
                foreach (var eItem in colecaoEstrutura)
                {
                    // Nivel 1 items map their Prmo_Pai to the target structure, so their copies
                    // land directly in it. ContainsKey keeps the first mapping when several items
                    // share a structure.
                    if (eItem.Nivel == 1)
                    {
                        if (!colecaoControleProdutosImportados.ContainsKey(eItem.Prmo_Pai))
                        {
                            colecaoControleProdutosImportados.Add(eItem.Prmo_Pai, myProduto_Ficha_Tecnica.ID);
                        }
                    }

                    if (eItem.Possui_Filhos)
                    {
                        // An item with an offline structure was expanded from that structure, so
                        // that is the one its children name as their parent.
                        string sPrmo_Origem = (eItem.Produto_Ficha_Tecnica_Item != null && !eItem.Eh_Estrutura_Online) ? eItem.Produto_Ficha_Tecnica_Item.Prmi_Offline_prmo_fkey : eItem.Produto_Prmo_Pkey;
                        // Each source structure gets at most one new structure, however many items
                        // expand it.
                        if (!colecaoControleProdutosImportados.ContainsKey(sPrmo_Origem))
                        {
                            // The new structure is created unlocked. It takes the phantom flag of
                            // the structure that holds the item, or false for the parent item,
                            // which has no structure item.
                            var fichaTechneic = new BriveVan.Objetos.clsProduto_Ficha_Tecnica(mySessao, myConexao);
                            fichaTechneic.Bloqueado = false;
                            if (eItem.Produto_Ficha_Tecnica_Item != null)
                            {
                                fichaTechneic.Fantasma = eItem.Produto_Ficha_Tecnica_Item.Produto_Ficha_Tecnica.Fantasma;
                            }
                            else
                            {
                                fichaTechneic.Fantasma = false;
                            }
                            fichaTechneic.Inserir();
                            colecaoControleProdutosImportados.Add(sPrmo_Origem, fichaTechneic.ID);
                        }


                        // A product is duplicated only once, even when it appears in several
                        // places; later occurrences reuse the mapping.
                        if (!colecaoFichaRejuvenescida.ContainsKey(eItem.Produto_Pkey))
                        {
                            var objOrigem_Produto = new BriveVan.Objetos.clsProduto(mySessao, myConexao) { Pkey = eItem.Produto_Pkey };
                            // The duplicate takes the next code from the scheme. Its connection is
                            // set so that the structure update and adjustments that follow use
                            // this instance's connection.
                            var objNovo_Produto = objOrigem_Produto.Duplicar(objPadrao_De_Codigo.Pegar_Proximo_Codigo());
                            objNovo_Produto.Conexao = myConexao;
                            var sNova_Ficha_ID = colecaoControleProdutosImportados[sPrmo_Origem];
                            // Links the duplicate to the new structure mapped for its source
                            // structure, which was added just above if it was missing.
                            objNovo_Produto.Atualizar_Ficha_Tecnica(new BriveVan.Objetos.clsProduto_Ficha_Tecnica(null) { ID = sNova_Ficha_ID });
                            // The manufacturer, type and description overrides from Parametros are
                            // applied to the duplicate only.
                            Ajustar_Novo_Produto(Parametros, objNovo_Produto);
                            colecaoFichaRejuvenescida.Add(eItem.Produto_Pkey, objNovo_Produto.Pkey);
                        }
                    }
                }

                // Needs the first pass to be complete, so that every parent structure and
                // duplicated product is already mapped. A structure that occurs under several
                // parents has one replica, so each of its items is inserted once.
                var colecaoItensReplicados = new HashSet<string>();
                foreach (var eItem in colecaoEstrutura)
                {
                    // HashSet.Add returns false for a structure item already inserted, so repeats
                    // are skipped. The parent item has no structure item and always passes.
                    if (eItem.Produto_Ficha_Tecnica_Item != null && !colecaoItensReplicados.Add(eItem.Produto_Ficha_Tecnica_Item.ID))
                    {
                        continue;
                    }

                    string ficha;
                    // An item whose Prmo_Pai has no mapping, such as the parent item with its
                    // empty Prmo_Pai, falls back to the target structure.
                    if (colecaoControleProdutosImportados.ContainsKey(eItem.Prmo_Pai))
                    {
                        ficha = colecaoControleProdutosImportados[eItem.Prmo_Pai];
                    }
                    else
                    {
                        ficha = myProduto_Ficha_Tecnica.ID;
                    }

                    string produto;
                    // Items with children point at their duplicate, looked up in the first pass's
                    // map. Leaves keep the original product key, so replicas share their leaf
                    // products with the source.
                    if (eItem.Possui_Filhos)
                    {
                        produto = colecaoFichaRejuvenescida[eItem.Produto_Pkey];
                    }
                    else
                    {
                        produto = eItem.Produto_Pkey;
                    }

                    // The new item gets only a structure, a quantity and a product, and Inserir
                    // writes it right away.
                    var novoItem = new BriveVan.Objetos.clsProduto_Ficha_Tecnica_Item(mySessao, myConexao);
                    novoItem.Produto_Ficha_Tecnica = new BriveVan.Objetos.clsProduto_Ficha_Tecnica(null) { ID = ficha };
                    novoItem.Quantidade = eItem.Quantidade_Unitaria;
                    novoItem.Produto = new BriveVan.Objetos.clsProduto(null) { Pkey = produto };
                    novoItem.Inserir();
                }
            }
            else if (Parametros.Metodo == Importar_Estrutura_Params.eMetodo_Importacao.Copia_Simples)
            {
                // The copy keeps only Nivel 1 items and does not descend. Each becomes an item of
                // the target structure with the same product and unit quantity.
                foreach (var eItem in colecaoEstrutura)
                {
                    if (eItem.Nivel == 1)
                    {
                        var novoItem = new BriveVan.Objetos.clsProduto_Ficha_Tecnica_Item(mySessao, myConexao);
                        novoItem.Produto_Ficha_Tecnica = new BriveVan.Objetos.clsProduto_Ficha_Tecnica(null) { ID = myProduto_Ficha_Tecnica.ID };
                        novoItem.Quantidade = eItem.Quantidade_Unitaria;
                        novoItem.Produto = new BriveVan.Objetos.clsProduto(null) { Pkey = eItem.Produto_Pkey };
                        novoItem.Inserir();

                        // Looks up the product that owns the target structure to identify the
                        // audit record. Guid.Parse throws if the target structure ID is not a
                        // GUID, and the query runs again for every copied item.
                        var ds = myConexao.Carregar_DataSet(
                            "SELECT prod_pkey, RTRIM(LTRIM(prod_bar__code)) AS prod_bar__code FROM Product " +
                            "WHERE prod_prmo_fkey = '" + Guid.Parse(myProduto_Ficha_Tecnica.ID).ToString() + "'"
                            );

                        string sProduto_Codigo = string.Empty;
                        string sProduto_Pkey = string.Empty;
                        // When no product owns the target structure, the event is logged with an
                        // empty code and key. When several products own it, the first row returned
                        // is used.
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            sProduto_Codigo = ds.Tables[0].Rows[0]["prod_bar__code"].ToString();
                            sProduto_Pkey = ds.Tables[0].Rows[0]["prod_pkey"].ToString();
                        }

                        // Logs one event per copied item, with the source item's key, code,
                        // description and quantity as details.
                        GlobalUtil.Seguranca.Registrar_Evento(myConexao, Objetos.Eventos.eEventos.Ficha_Tecnica_Adicionar_Item, "BriveVan.Negocios.Producao.Estrutura._Replicar_e_Importar_Estrutura", sProduto_Codigo, sProduto_Pkey, string.Empty, null,
                            new KeyValuePair<string, string>("Pkey", eItem.Produto_Pkey),
                            new KeyValuePair<string, string>("Código", eItem.Produto_Codigo),
                            new KeyValuePair<string, string>("Descrição", eItem.Produto_Descricao),
                            new KeyValuePair<string, string>("Quantidade", eItem.Quantidade_Unitaria.ToString())
                            );
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Faz os ajustes no novo produto 
        /// </summary>
        /// <param name="Parametros"></param>
        /// <param name="objNovo_Produto"></param>
        private void Ajustar_Novo_Produto(Importar_Estrutura_Params Parametros, BriveVan.Objetos.clsProduto objNovo_Produto)
        {
            // Reloads the duplicate, applies each override present in Parametros, and saves only
            // if at least one override was applied. A parameters object with none set causes no
            // write.
            bool bSalvar = false;
            objNovo_Produto.Carregar();
            if (Parametros.Novo_Fabricante != null)
            {
                objNovo_Produto.Fabricante = Parametros.Novo_Fabricante;
                bSalvar = true;
            }
            if (Parametros.Novo_Tipo_Produto != null)
            {
                objNovo_Produto.Tipo_Produto = Parametros.Novo_Tipo_Produto;
                bSalvar = true;
            }
            if (!Parametros.Nova_Descricao_Termo_Localizar.IsNullOrWhiteSpace())
            {
                // string.Replace is ordinal and case-sensitive, and with the default empty
                // Nova_Descricao_Termo_Substituir it deletes the term. For example, term "AZUL"
                // with replacement "VERDE" turns "TUBO AZUL" into "TUBO VERDE". Apelido gets the
                // same replacement, and a blank term skips this step.
                objNovo_Produto.Descricao = objNovo_Produto.Descricao.Replace(Parametros.Nova_Descricao_Termo_Localizar, Parametros.Nova_Descricao_Termo_Substituir);
                objNovo_Produto.Apelido = objNovo_Produto.Apelido.Replace(Parametros.Nova_Descricao_Termo_Localizar, Parametros.Nova_Descricao_Termo_Substituir);
                bSalvar = true;
            }
            if (bSalvar)
            {
                objNovo_Produto.Salvar();
            }
        }

        #region "Gravar Peso Cadastro"

        /// <summary>
        /// Grava o peso líquido e/ou bruto de um conjunto de produtos na tabela Product.
        /// Por padrão, só grava quando o peso do produto está zerado/indefinido.
        /// Pode sobrescrever o peso existente quando a opção for informada.
        /// </summary>
        public static Exception Gravar_Peso_Cadastro(
            List<Gravar_Peso_Cadastro_Item> itens,
            Gravar_Peso_Cadastro_Params parametros,
            out Gravar_Peso_Cadastro_Resultado resultado,
            CALTARIX.ConexaoSqlClient objConexao = null)
        {
            // resultado is created before validation, so callers always get a non-null tally, even
            // on the early returns. Empty input, or no weight selected, returns an informative
            // exception without opening a connection.
            resultado = new Gravar_Peso_Cadastro_Resultado();

            if (itens == null || itens.Count == 0)
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("Nenhum produto foi informado para a gravação do peso.");
            }

            if (parametros == null || (!parametros.Gravar_Peso_Liquido && !parametros.Gravar_Peso_Bruto))
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("Escolha ao menos um peso para gravar: líquido ou bruto.");
            }

            bool bFecharConexao = false;
            bool bReverterTransacao = false;

            try
            {
                // A caller's connection is used as is and never closed here; a connection opened
                // here is closed in finally.
                if (objConexao == null)
                {
                    objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFecharConexao = true;
                }

                // Abre a transação para que todas as gravações e logs fiquem no mesmo ponto de commit/rollback.
                objConexao.Transacao_Begin();
                // Set right after Begin, so the catch rolls back only a transaction this method
                // started.
                bReverterTransacao = true;

                foreach (var item in itens)
                {
                    // Usa a procedure para aplicar a regra "somente quando estiver zerado" sem sobrescrever input existente.
                    var sp = new CALTARIX.Stored_Procedure("sp_Negocios_Producao_Estrutura_Gravar_Peso_Cadastro");
                    sp.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, item.Prod_Pkey);
                    if (parametros.Gravar_Peso_Liquido)
                    {
                        // Weights are rounded to 3 decimals with the default to-even midpoint rule
                        // of .NET, so 1.2345 becomes 1.234 and 1.2355 becomes 1.236.
                        sp.Adicionar_Parametro("@peso_liquido", SqlDbType.Decimal, Math.Round(item.Peso_Liquido, 3));
                    }
                    else
                    {
                        // An unselected weight is sent as DBNull, so the procedure receives both
                        // weight parameters on every call.
                        sp.Adicionar_Parametro("@peso_liquido", SqlDbType.Decimal, DBNull.Value);
                    }
                    if (parametros.Gravar_Peso_Bruto)
                    {
                        sp.Adicionar_Parametro("@peso_bruto", SqlDbType.Decimal, Math.Round(item.Peso_Bruto, 3));
                    }
                    else
                    {
                        sp.Adicionar_Parametro("@peso_bruto", SqlDbType.Decimal, DBNull.Value);
                    }
                    sp.Adicionar_Parametro("@sobrescrever", SqlDbType.Bit, parametros.Sobrescrever);

                    objConexao.Carregar_Stored_Procedure(sp);

                    // A missing row counts as unchanged. So does a row whose before and after
                    // weights match in both columns, which means only real changes are logged.
                    if (sp.Retorno_DataSet.Tables[0].Rows.Count == 0)
                    {
                        // Mantém o cadastro original quando o produto já possui peso definido e a opção de sobrescrita não está marcada.
                        resultado.Produtos_Nao_Alterados++;
                        continue;
                    }

                    DataRow linha = sp.Retorno_DataSet.Tables[0].Rows[0];
                    decimal pesoLiquidoAntes = Convert.ToDecimal(linha["Peso_Liquido_Antes"]);
                    decimal pesoLiquidoDepois = Convert.ToDecimal(linha["Peso_Liquido_Depois"]);
                    decimal pesoBrutoAntes = Convert.ToDecimal(linha["Peso_Bruto_Antes"]);
                    decimal pesoBrutoDepois = Convert.ToDecimal(linha["Peso_Bruto_Depois"]);

                    // Comparison is by decimal value, so a before value of 1.500 and an after
                    // value of 1.5 count as unchanged.
                    if (pesoLiquidoAntes == pesoLiquidoDepois && pesoBrutoAntes == pesoBrutoDepois)
                    {
                        resultado.Produtos_Nao_Alterados++;
                        continue;
                    }
                    // The tallies stay in resultado even if a later item fails and the transaction
                    // is rolled back.
                    resultado.Produtos_Alterados++;

                    string sCodigo = linha["Codigo"].ToString().Trim();
                    string sDetalhe = "Peso do cadastro gravado a partir da estrutura do produto [" + sCodigo + "] - [" + linha["Descricao"].ToString().Trim() + "]";
                    if (!string.IsNullOrWhiteSpace(parametros.LOG_Observacoes))
                    {
                        sDetalhe += " - " + parametros.LOG_Observacoes;
                    }

                    // The event is written through the same connection inside the transaction.
                    // Weights appear as before → after, formatted with N3 in the current culture,
                    // for example 0.000 → 1.250.
                    GlobalUtil.Seguranca.Registrar_Evento(objConexao, BriveVan.Objetos.Eventos.eEventos.Ficha_Tecnica_Gravar_Peso_Cadastro,
                        parametros.LOG_Fonte, sCodigo, item.Prod_Pkey, sDetalhe, null,
                        new KeyValuePair<string, string>("Peso_Liquido", pesoLiquidoAntes.ToString("N3") + " → " + pesoLiquidoDepois.ToString("N3")),
                        new KeyValuePair<string, string>("Peso_Bruto", pesoBrutoAntes.ToString("N3") + " → " + pesoBrutoDepois.ToString("N3")),
                        new KeyValuePair<string, string>("Substituir_Peso_Existente", parametros.Sobrescrever ? "Sim" : "Não")
                    );
                }

                // All items commit together, so one failure discards every weight and log entry of
                // this call.
                objConexao.Transacao_Commit(false);
                bReverterTransacao = false;
                return null;
            }
            catch (Exception err)
            {
                // A rollback is attempted only on an open connection with a transaction started by
                // this method.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    if (bReverterTransacao)
                    {
                        objConexao.Transacao_Rollback();
                    }
                }
                return err;
            }
            finally
            {
                // Closes only a connection this method opened, and only while it is still open.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    if (bFecharConexao)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }

        #endregion

        #region "Ordenar itens 
        /// <summary>
        /// Reordena os itens da estrutura 
        /// </summary>
        public void Ordenar_Itens_Codigo_Asc()
        {
            // Each public sort passes a column and a direction to _Ordenar_Itens. prod_bar__code
            // and prod_desc are the same columns that supply Produto_Codigo and Produto_Descricao
            // in the flat structure.
            _Ordenar_Itens("prod_bar__code ASC");
        }
        /// <summary>
        /// Reordena os itens da estrutura 
        /// </summary>
        public void Ordenar_Itens_Codigo_Desc()
        {
            _Ordenar_Itens("prod_bar__code DESC");
        }
        /// <summary>
        /// Reordena os itens da estrutura 
        /// </summary>
        public void Ordenar_Itens_Descricao_Asc()
        {
            _Ordenar_Itens("prod_desc ASC");
        }
        /// <summary>
        /// Reordena os itens da estrutura 
        /// </summary>
        public void Ordenar_Itens_Descricao_Desc()
        {
            _Ordenar_Itens("prod_desc DESC");
        }
        /// <summary>
        /// Roda a sp que reordena os itens da estrutura 
        /// </summary>
        /// <param name="sTermo"></param>
        private void _Ordenar_Itens(string sTermo)
        {
            // Runs the reorder procedure for this instance's structure with the given sort term.
            // It needs a non-null structure whose ID is a GUID; otherwise the call throws before
            // reaching the database.
            Stored_Procedure Sp = new Stored_Procedure("sp_Negocios_Producao_Estrutura_Ordenar_Itens");
            Sp.Adicionar_Parametro("@prmo_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myProduto_Ficha_Tecnica.ID));
            Sp.Adicionar_Parametro("@Termo_Ordenacao", SqlDbType.VarChar, sTermo);
            myConexao.Executar_Stored_Procedure(Sp);
        }
        #endregion

    }
}
