/*
 * Builds a flattened view of a product structure (a technical sheet with items that may point to
 * further sheets) and runs cost updates, cost lookups, item removal, import and item reordering on
 * it. An instance is bound to one sheet and, optionally, a root product. Pegar_Estrutura_Plana
 * walks the tree depth first through stored procedures. It tags every item with a dotted
 * classification code, a slash-separated path of product keys, a level that skips phantom parents
 * and a quantity multiplied down the tree. The filters, the recursive cost rollup and the
 * replication logic all consume that flat list. All database work shares the inherited connection,
 * so nested Estrutura instances created on it run inside any transaction the caller has opened.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BriveVan.Negocios.Producao.Estrutura
{
    /// <summary>
    /// Inherits mySessao and myConexao from ClasseBaseConexao; every query and stored procedure
    /// here goes through that one connection, including those made by child Estrutura objects
    /// created with it.
    /// </summary>
    public class Estrutura : ClasseBaseConexao
    {
        #region Attributes & Properties

        /// <summary>
        /// Null when built from a sheet; when set, Pegar_Estrutura_Plana adds a level-zero row for
        /// this product ahead of the sheet items.
        /// </summary>
        private clsProduto myProduto_Root;
        /// <summary>
        /// The sheet whose items form level one; when null, Pegar_Estrutura_Plana returns an empty
        /// list and the import methods return an error.
        /// </summary>
        private clsProduto_Ficha_Tecnica myProduto_Ficha_Tecnica;

        #endregion

        #region Construtor

        /// <summary>
        /// Monta a estrutura scoado em uma ficha tecnica.
        /// Cuidado! Este modo nao monta o Item de Estrutura que une o pai ao filho.
        /// </summary>
        /// <param name="Produto_Ficha_Tecnica"></param>
        public Estrutura(clsSessao objSessao, ConexaoSqlClient objConexao, clsProduto_Ficha_Tecnica Produto_Ficha_Tecnica) : base(objSessao, objConexao)
        {
            // With no root product, the flat list starts directly with the level-one items and
            // their path keys start with "/".
            myProduto_Root = null;
            myProduto_Ficha_Tecnica = Produto_Ficha_Tecnica;
        }
        /// <summary>
        /// Monta a estrutura scoado em um produto.
        /// </summary>
        /// <param name="Produto_Root"></param>
        public Estrutura(clsSessao objSessao, ConexaoSqlClient objConexao, clsProduto Produto_Root) : base(objSessao, objConexao)
        {
            // Reloads the product by key on this object's own session and connection, so every
            // attribute read later comes from the database and not from the caller's instance.
            myProduto_Root = new clsProduto(objSessao, objConexao);
            myProduto_Root.Pkey = Produto_Root.Pkey;
            myProduto_Root.Carregar();

            myProduto_Ficha_Tecnica = myProduto_Root.Ficha_Tecnica;
        } 

        #endregion

        #region Metodos

        /// <summary>
        /// Returns items in depth-first pre-order: each level-one item is added and its whole
        /// subtree follows before the next level-one item, so a parent always comes before its
        /// descendants. Quantities are multiplied down the tree, e.g. base 10, a level-one item
        /// with quantity 2 gets 20, and its child with quantity 3 gets 60.
        /// </summary>
        public List<Estrutura_Item> Pegar_Estrutura_Plana(decimal dQuantidade_Base)
        {
            List<Estrutura_Item> lstRetorno = new List<Estrutura_Item>();
            // No sheet means nothing to query, so the list is empty even when a root product was
            // set.
            if (myProduto_Ficha_Tecnica == null) return lstRetorno;

            // Stays "0" for the whole loop, so every level-one code has the form "0.<order>"
            // whether or not the root row exists; the parent key stays empty when there is no
            // root.
            string sClassificacao = "0";
            string sProduto_Pkey_Pai = string.Empty;

            if (myProduto_Root != null)
            {
                // The root row has no sheet item, unit quantity 1, the base quantity as its
                // cumulative quantity, and Possui_Filhos forced to true.
                Estrutura_Item oItemRoot = new Estrutura_Item(mySessao, myConexao, null);
                oItemRoot.Eh_Fantasma = myProduto_Ficha_Tecnica.Fantasma;
                oItemRoot.Nivel_Considerando_Fantasma = 0;
                oItemRoot.Classificacao = "0";
                oItemRoot.Classificacao_Pai = string.Empty;
                oItemRoot.Classificacao_Prod_Pkey = myProduto_Root.Pkey;
                sProduto_Pkey_Pai = myProduto_Root.Pkey;
                oItemRoot.Classificacao_Prod_Pkey_Pai = string.Empty;
                oItemRoot.Eh_Estrutura_Online = false;
                oItemRoot.Ordem = 0;
                oItemRoot.Produto_Codigo = myProduto_Root.Codigo;
                oItemRoot.Produto_Custo_Reposicao = myProduto_Root.Custo_Reposicao;
                oItemRoot.Produto_Descricao = myProduto_Root.Descricao;
                oItemRoot.Produto_Eh_Ativo = myProduto_Root.Ativo;
                oItemRoot.Produto_Eh_Servico = myProduto_Root.Eh_Servico;
                oItemRoot.Produto_Fal3_Pkey = myProduto_Root.Familia_Nivel_3.ID;
                oItemRoot.Produto_Lead_Time = myProduto_Root.Lead_Time_Reposicao;
                oItemRoot.Produto_Pkey = myProduto_Root.Pkey;
                oItemRoot.Produto_UN = myProduto_Root.Unidade_Medida.ID;
                oItemRoot.Quantidade_Recursiva = dQuantidade_Base;
                oItemRoot.Quantidade_Unitaria = 1;
                oItemRoot.Possui_Filhos = true;
                oItemRoot.Prmo_Pai = string.Empty;
                oItemRoot.Produto_Prmo_Pkey = myProduto_Root.Ficha_Tecnica.ID;

                lstRetorno.Add(oItemRoot);
            }                

            // Returns one row per item of the sheet, joined with the item's product columns read
            // below.
            Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Producao_Estrutura_Pegar_Estrutura_Plana_Itens");
            sp.Adicionar_Parametro("@prmo_pkey", System.Data.SqlDbType.UniqueIdentifier, new Guid(myProduto_Ficha_Tecnica.ID), false);
            myConexao.Carregar_Stored_Procedure(sp);
            foreach (System.Data.DataRow oRow in sp.Retorno_DataSet.Tables[0].Rows)
            {
                // The item's order becomes the last segment of its classification code, e.g. order
                // 3 under "0" gives "0.3".
                int iOrdem = Convert.ToInt32(oRow["prmi_order"]);
                string sProd_Pkey_Item = oRow["prmi_prod_fkey"].ToString();
                string sClassificacao_Pai = sClassificacao;
                string sClassificacao_Pai_Pkey = sProduto_Pkey_Pai;
                // Path of product keys from the root, e.g. root key P and item key C give "P/C",
                // or "/C" when there is no root.
                string sClassificacao_Prod_Pkey = sProduto_Pkey_Pai + "/" + sProd_Pkey_Item;

                string sClassificacao_Cod = string.Format("{0}.{1}", sClassificacao, iOrdem);

                decimal dQuantidade_Unitaria = Convert.ToDecimal(oRow["prmi_qty"]);

                clsProduto_Ficha_Tecnica_Item oItemFT;

                // Loads the full sheet item by key, one extra query per row; its offline sheet key
                // decides where the recursion descends.
                oItemFT = new clsProduto_Ficha_Tecnica_Item(mySessao, myConexao);
                oItemFT.ID = oRow["prmi_pkey"].ToString();
                oItemFT.Carregar();

                Estrutura_Item oItemNovo = new Estrutura_Item(mySessao, myConexao, oItemFT);
                oItemNovo.Eh_Fantasma = Convert.ToBoolean(oRow["prmo_use_child"]);
                // Level-one items are level 1 whether or not they are phantoms; only their
                // descendants are affected by the phantom flag.
                oItemNovo.Nivel_Considerando_Fantasma = 1;
                oItemNovo.Classificacao = sClassificacao_Cod;
                oItemNovo.Classificacao_Pai = sClassificacao_Pai;
                oItemNovo.Classificacao_Prod_Pkey = sClassificacao_Prod_Pkey;
                oItemNovo.Classificacao_Prod_Pkey_Pai = sClassificacao_Pai_Pkey;
                // Online when the item has no offline sheet key (null, blank or the empty Guid
                // text); an offline item descends into that offline sheet instead of its product's
                // own sheet.
                oItemNovo.Eh_Estrutura_Online = oItemFT.Prmi_Offline_prmo_fkey.IsNullOrWhiteSpace() || oItemFT.Prmi_Offline_prmo_fkey == Guid.Empty.ToString();
                oItemNovo.Ordem = iOrdem;
                oItemNovo.Produto_Codigo = oRow["prod_bar__code"].ToString();
                oItemNovo.Produto_Custo_Reposicao = Convert.ToDecimal(oRow["prod_buy__pric"]);
                oItemNovo.Produto_Descricao = oRow["prod_desc"].ToString();
                // True only when the trimmed prod_type text equals "2".
                oItemNovo.Produto_Eh_Ativo = oRow["prod_type"].ToString().Trim() == "2";
                oItemNovo.Produto_Eh_Servico = Convert.ToBoolean(oRow["prod_service"]);
                oItemNovo.Produto_Fal3_Pkey = oRow["prod_fal3_fkey"].ToString();            
                oItemNovo.Produto_Lead_Time = Convert.ToDecimal(oRow["prod_lead_time"]);
                oItemNovo.Produto_Pkey = sProd_Pkey_Item;
                oItemNovo.Produto_UN = oRow["prod_unit"].ToString();
                // Cumulative quantity is the row's unit quantity times the base, e.g. 2 × 10 = 20.
                oItemNovo.Quantidade_Recursiva = dQuantidade_Unitaria * dQuantidade_Base;
                oItemNovo.Quantidade_Unitaria = dQuantidade_Unitaria;
                // Starts false; _Pegar_Estrutura_Plana_Recursiva sets it to true on this same
                // object when it finds a sheet for the product.
                oItemNovo.Possui_Filhos = false;
                // The sheet that contains this item, used later by replication to map items to
                // their new sheets.
                oItemNovo.Prmo_Pai = myProduto_Ficha_Tecnica.ID;
                oItemNovo.Produto_Prmo_Pkey = oRow["prod_prmo_fkey"].ToString();

                lstRetorno.Add(oItemNovo);                
                int iNivel_Considerando_Fantasma;
                // Children of a phantom keep its level, children of a normal item get one more,
                // e.g. a normal level-1 item gives level 2 to its children, while a phantom
                // level-1 item gives them level 1.
                if (oItemNovo.Eh_Fantasma) iNivel_Considerando_Fantasma = oItemNovo.Nivel_Considerando_Fantasma; else iNivel_Considerando_Fantasma = oItemNovo.Nivel_Considerando_Fantasma + 1;
                _Pegar_Estrutura_Plana_Recursiva(lstRetorno, oItemNovo, iNivel_Considerando_Fantasma);
            }

            return lstRetorno;
        }

        /// <summary>
        /// Expands one item: reads the item's product, picks the sheet to descend into, adds that
        /// sheet's items after the parent, and recurses into each added item before moving to the
        /// next sibling. Recursion stops at items whose product yields no sheet key.
        /// </summary>
        private void _Pegar_Estrutura_Plana_Recursiva(List<Estrutura_Item> objColecao_Produtos, Estrutura_Item itemPai, int iNivel_Considerando_Fantasma)
        {
            Stored_Procedure sp2 = new Stored_Procedure("sp_Negocios_Producao_Estrutura_Pegar_Estrutura_Plana_Recursiva");
            sp2.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, itemPai.Produto_Pkey, false);
            myConexao.Carregar_Stored_Procedure(sp2);
            foreach (System.Data.DataRow oRow2 in sp2.Retorno_DataSet.Tables[0].Rows)
            {
                string sPrmo_Fkey;
                // For an offline parent the item's offline sheet is used and the product's own
                // sheet is ignored; for an online parent the product's sheet column is used, and
                // an empty value means no children.
                if (!itemPai.Eh_Estrutura_Online)
                    sPrmo_Fkey = itemPai.Produto_Ficha_Tecnica_Item.Prmi_Offline_prmo_fkey;
                else
                    if (oRow2["prod_prmo_fkey"].ToString() != string.Empty)
                        sPrmo_Fkey = oRow2["prod_prmo_fkey"].ToString();
                    else
                        sPrmo_Fkey = string.Empty;


                // Possui_Filhos is set as soon as a sheet key is found, even if that sheet then
                // returns no item rows.
                if (sPrmo_Fkey != string.Empty)
                {
                    itemPai.Possui_Filhos = true;

                    Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Producao_Estrutura_Pegar_Estrutura_Plana_Itens");
                    // new Guid throws FormatException if the key is not Guid text, and that
                    // exception leaves this method.
                    sp.Adicionar_Parametro("@prmo_pkey", System.Data.SqlDbType.UniqueIdentifier, new Guid(sPrmo_Fkey), false);
                    myConexao.Carregar_Stored_Procedure(sp);
                    foreach (System.Data.DataRow oRow in sp.Retorno_DataSet.Tables[0].Rows)
                    {
                        int iOrdem = Convert.ToInt32(oRow["prmi_order"]);
                        string sProd_Pkey_Item = oRow["prmi_prod_fkey"].ToString();
                        // Codes and paths extend the parent's, e.g. parent "0.3" with path "P/C"
                        // and a child with order 2 and key G give "0.3.2" and "P/C/G".
                        string sClassificacao_Pai_Pkey = itemPai.Classificacao_Prod_Pkey;

                        string sClassificacao_Prod_Pkey = itemPai.Classificacao_Prod_Pkey + "/" + sProd_Pkey_Item;
                        string sClassificacao_Cod = string.Format("{0}.{1}", itemPai.Classificacao, iOrdem);

                        decimal dQuantidade_Unitaria = Convert.ToDecimal(oRow["prmi_qty"]);

                        clsProduto_Ficha_Tecnica_Item oItemFT;

                        oItemFT = new clsProduto_Ficha_Tecnica_Item(mySessao, myConexao);
                        oItemFT.ID = oRow["prmi_pkey"].ToString();
                        oItemFT.Carregar();

                        Estrutura_Item oItemNovo = new Estrutura_Item(mySessao, myConexao, oItemFT);
                        oItemNovo.Eh_Fantasma = Convert.ToBoolean(oRow["prmo_use_child"]);
                        // The level is computed by the caller from the parent's phantom flag, not
                        // from the depth of recursion.
                        oItemNovo.Nivel_Considerando_Fantasma = iNivel_Considerando_Fantasma;
                        oItemNovo.Classificacao = sClassificacao_Cod;
                        oItemNovo.Classificacao_Pai = itemPai.Classificacao;
                        oItemNovo.Classificacao_Prod_Pkey = sClassificacao_Prod_Pkey;
                        oItemNovo.Classificacao_Prod_Pkey_Pai = sClassificacao_Pai_Pkey;
                        oItemNovo.Eh_Estrutura_Online = oItemFT.Prmi_Offline_prmo_fkey.IsNullOrWhiteSpace() || oItemFT.Prmi_Offline_prmo_fkey == Guid.Empty.ToString();
                        oItemNovo.Ordem = iOrdem;
                        oItemNovo.Produto_Codigo = oRow["prod_bar__code"].ToString();
                        oItemNovo.Produto_Custo_Reposicao = Convert.ToDecimal(oRow["prod_buy__pric"]);
                        oItemNovo.Produto_Descricao = oRow["prod_desc"].ToString();
                        oItemNovo.Produto_Eh_Ativo = oRow["prod_type"].ToString().Trim() == "2";
                        oItemNovo.Produto_Eh_Servico = Convert.ToBoolean(oRow["prod_service"]);
                        oItemNovo.Produto_Fal3_Pkey = oRow["prod_fal3_fkey"].ToString();
                        oItemNovo.Produto_Lead_Time = Convert.ToDecimal(oRow["prod_lead_time"]);
                        oItemNovo.Produto_Pkey = sProd_Pkey_Item;
                        oItemNovo.Produto_UN = oRow["prod_unit"].ToString();
                        // Multiplies by the parent's cumulative quantity, e.g. parent 20 and unit
                        // quantity 3 give 60.
                        oItemNovo.Quantidade_Recursiva = dQuantidade_Unitaria * itemPai.Quantidade_Recursiva;
                        oItemNovo.Quantidade_Unitaria = dQuantidade_Unitaria;
                        oItemNovo.Possui_Filhos = false;
                        // Records the sheet actually traversed, the offline one when the parent is
                        // offline, which can differ from the product's own sheet stored in the
                        // next line.
                        oItemNovo.Prmo_Pai = sPrmo_Fkey;
                        oItemNovo.Produto_Prmo_Pkey = oRow["prod_prmo_fkey"].ToString();

                        objColecao_Produtos.Add(oItemNovo);

                        int iNivel_Considerando_Fantasma2;
                        if (oItemNovo.Eh_Fantasma) iNivel_Considerando_Fantasma2 = oItemNovo.Nivel_Considerando_Fantasma; else iNivel_Considerando_Fantasma2 = oItemNovo.Nivel_Considerando_Fantasma + 1;
                        _Pegar_Estrutura_Plana_Recursiva(objColecao_Produtos, oItemNovo, iNivel_Considerando_Fantasma2);
                    }

                }
            }
        }

        /// <summary>
        /// Keeps items whose Possui_Filhos equals bFiltro and sorts them by Nivel ascending; LINQ
        /// OrderBy is stable, so items with the same Nivel keep their flat-list order.
        /// </summary>
        public List<Estrutura_Item> Filtrar_Apenas_Possui_Filhos(List<Estrutura_Item> listEstrutura_Plana, bool bFiltro)
        {
            var objFiltrado = listEstrutura_Plana.Where(item => item.Possui_Filhos == bFiltro).OrderBy(item => item.Nivel);
            return objFiltrado.ToList();
        }

        /// <summary>
        /// Keeps non-phantom items whose phantom-adjusted level is 1: the non-phantom level-one
        /// items plus non-phantom items reached only through phantom parents, e.g. the children of
        /// a phantom level-one item. The root row is level 0 and phantoms themselves are excluded.
        /// </summary>
        public List<Estrutura_Item> Filtrar_Apenas_Filhos_Imeadiatos(List<Estrutura_Item> listEstrutura_Plana)
        {
            List<Estrutura_Item> colFiltrado = new List<Estrutura_Item>();          
            foreach (Estrutura_Item item in listEstrutura_Plana)
            {
                if (item.Nivel_Considerando_Fantasma == 1 && !item.Eh_Fantasma)
                    colFiltrado.Add(item);
            }

            return colFiltrado.ToList();
        }

        /// <summary>
        /// Recomputes the replacement cost of every product in this structure that has children and
        /// returns the first error instead of throwing. All updates are committed together or
        /// rolled back together.
        /// </summary>
        public Exception Atualizar_Custo_Reposicao_Recursivo(Atualizar_Custo_Recursivo_Params config)
        {
            Exception ex = null;
                                    
            try
            {
                List<Estrutura_Item> objColecao_Itens = Pegar_Estrutura_Plana(1.0M);
                // Keeps only items with children (the root row included when a root product is
                // set), with the highest Nivel values processed first.
                List<Estrutura_Item> objColecao_Itens_Ordenar = objColecao_Itens.Where(item => item.Possui_Filhos == true).OrderByDescending(item => item.Nivel).ToList();

                                                                    
                // The transaction starts after the flattening reads, so it covers the per-item
                // offline cost procedure and the cost updates; the child Estrutura objects share
                // myConexao and run inside it.
                myConexao.Transacao_Begin();
                foreach (Estrutura_Item item in objColecao_Itens_Ordenar)
                {
                    // The child structure is built from the product's own sheet key with only its
                    // ID set, not from an offline sheet; an empty key makes
                    // Atualizar_Custo_Offline_Filhos return a FormatException, which ends the loop
                    // and rolls back.
                    clsProduto_Ficha_Tecnica oFT = new clsProduto_Ficha_Tecnica() { ID = item.Produto_Prmo_Pkey};
                    Estrutura oEstrutura = new Estrutura(mySessao, myConexao, oFT);                    

                    // The first error stops the loop and is returned after the rollback below.
                    ex = oEstrutura.Atualizar_Custo_Offline_Filhos();
                    if (ex != null) { 
                        break; 
                    }

                    decimal dNovo_Custo_Reposicao = oEstrutura.Pegar_Custo_Reposicao_Filhos(config.Ignorar_Produto_Descartavel, config.Ignorar_Servicos);
                    // Updates when the new cost is positive, or always when
                    // Nao_Atualizar_Custo_Reposicao_Zerado is false, e.g. a total of 0 with that
                    // flag true leaves the product unchanged.
                    if (dNovo_Custo_Reposicao > 0.0M || !config.Nao_Atualizar_Custo_Reposicao_Zerado)
                    {
                        clsProduto oProduto = new clsProduto(mySessao, myConexao);
                        oProduto.Pkey = item.Produto_Pkey;
                        oProduto.Atualizar_Custo_Reposicao(dNovo_Custo_Reposicao, config.LOG_Fonte_Alteracao, config.LOG_Observacoes, config.LOG_Compilacao);
                        oProduto = null;
                    }
                    oEstrutura = null;
                }
                // Commits only when every item succeeded.
                if (ex == null)
                    myConexao.Transacao_Commit();
                else
                    myConexao.Transacao_Rollback();
            }
            catch (Exception e)
            {
                // Errors thrown outside the loop's own checks, such as during flattening or cost
                // totals, roll back only if a transaction is open, and are returned instead of
                // rethrown.
                if (myConexao.Em_Transacao)
                    myConexao.Transacao_Rollback();
                return e;
            }

            return ex;
        }

        /// <summary>
        /// Reads the first row of the procedure result: Total_Produto always counts, and the
        /// disposable and service totals are added unless ignored, e.g. 100, 5 and 20 with services
        /// ignored give 105.
        /// </summary>
        public decimal Pegar_Custo_Reposicao_Filhos(bool bIgnorar_Produto_Descartavel, bool bIgnorar_Servicos)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Atualizar_Custo_Reposicao_Apurar_Totais");
            sp.Adicionar_Parametro("@prmi_prmo_fkey", System.Data.SqlDbType.UniqueIdentifier, new Guid(myProduto_Ficha_Tecnica.ID), false);
            myConexao.Carregar_Stored_Procedure(sp);

            decimal dTotal = Convert.ToDecimal(sp.Retorno_DataSet.Tables[0].Rows[0]["Total_Produto"]);
            if (!bIgnorar_Produto_Descartavel) dTotal += Convert.ToDecimal(sp.Retorno_DataSet.Tables[0].Rows[0]["Total_Produto_Descartavel"]);
            if (!bIgnorar_Servicos) dTotal += Convert.ToDecimal(sp.Retorno_DataSet.Tables[0].Rows[0]["Total_Servico"]);
            
            return dTotal;
        }

        /// <summary>
        /// Runs the offline cost procedure for this sheet without opening a transaction of its own,
        /// so it joins any transaction open on myConexao; errors are returned, not thrown.
        /// </summary>
        public Exception Atualizar_Custo_Offline_Filhos()
        {
            try
            {
                Stored_Procedure oSp = new Stored_Procedure("sp_Negocios_Estrutura_Atualizar_Custo_Offline");
                oSp.Adicionar_Parametro("@prmi_prmo_fkey", System.Data.SqlDbType.UniqueIdentifier, new Guid(myProduto_Ficha_Tecnica.ID), false);
                myConexao.Executar_Stored_Procedure(oSp);
                return null;
            }
            catch (Exception e)
            {
                return e;
            }
        }

        /// <summary>
        /// Preenche o atributo [Produto_Custo_Medio] pegando informação do sistema verificando o custo standard [Campo: prod_medi__amou].
        /// </summary>
        /// <param name="itens"></param>
        /// <param name="dData_Referencia">Para alcançar a ultima movimentação recente até esta data</param>
        /// <param name="objConexao">Isto vai) acelerar a consulta em loop. Os clientes precisam precisam passar o seu. Default abre um novo</param>
        /// <returns></returns>
        public Exception Preencher_Custo_Medio(List<Estrutura_Item> itens, DateTime dData_Referencia, clsAlmoxarifado almoxarifado, ConexaoSqlClient objConexao = null)
        {
            // Tracks whether this method opened the connection, so finally closes only a
            // connection it created and leaves a caller's connection open.
            bool bAbriuNovaConexao = false;

            try
            {
                if (objConexao == null)
                {
                    // Opens a connection from the global logon string when the caller passed none.
                    objConexao = new global::CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bAbriuNovaConexao = true;
                }

                //Carrega e nova conexao pela transferencia do Almoxarifado PKEY                
                clsAlmoxarifado objAlmoxarifado = new clsAlmoxarifado(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                // Only the key of the given warehouse is copied onto a new object bound to the
                // connection in use.
                objAlmoxarifado.Pkey = almoxarifado.Pkey;

                foreach (Estrutura_Item item in itens)
                {
                    clsProduto produto = new clsProduto();
                    produto.Pkey = item.Produto_Pkey;
                    // The product passed has only its key set; the average cost comes from the
                    // warehouse object as of dData_Referencia.
                    decimal dCustoMedio = objAlmoxarifado.Pegar_Custo_Medio(dData_Referencia, produto);
                    // Items are changed in place, so if a later item throws, the earlier items
                    // keep their new cost and the rest keep their old value.
                    item.Produto_Custo_Medio = dCustoMedio;
                }
                objAlmoxarifado = null;
                return null;
            }
            catch (Exception e)
            {
                return e;
            }
            finally
            {
                if (bAbriuNovaConexao && objConexao != null)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Preenche o atributo [Produto_Custo_Ultima_Entrada] pegando informação do sistema verificando a ultim entrada movimentada no sistema.
        /// </summary>
        /// <param name="itens"></param>
        /// <param name="objConexao">Isto va acelerar a consulta em loop. Os clientes precisam precisam passar o seu. Default abre um novo</param>
        /// <returns></returns>
        public Exception Preencher_Custo_Ultima_Entrada(List<Estrutura_Item> itens, ConexaoSqlClient objConexao = null)
        {            
            // Same connection handling as Preencher_Custo_Medio: only a connection opened here is
            // closed in finally.
            bool bAbriuNovaConexao = false;
 
            try
            {
                if (objConexao == null)
                {
                    objConexao = new global::CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bAbriuNovaConexao = true;
                }

                //Carrega novamente o Almoxarifado para usar nova conexao
                clsAlmoxarifado objAlmoxarifado = new clsAlmoxarifado(GlobalUtil.Sessao.Sessao_Atual, objConexao);

                foreach (Estrutura_Item item in itens)
                {
                    // Each product is bound to the current session and the connection in use, so
                    // the last-purchase lookup runs on that connection.
                    clsProduto produto = new clsProduto(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    produto.Pkey = item.Produto_Pkey;
                    // Fills the list in place; an exception leaves the items already processed
                    // with their new value.
                    item.Produto_Custo_Ultima_Entrada = produto.Pegar_Custo_Ultima_Compra();
                }
                objAlmoxarifado = null;
                return null;
            }
            catch (Exception e)
            {
                return e;
            }
            finally
            {
                if (bAbriuNovaConexao && objConexao != null)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Removes a child product from a parent's sheet and records a security event, inside one
        /// transaction on the given connection; errors are returned, not thrown.
        /// </summary>
        public static Exception Excluir_Item_Ficha_Tecnica(ConexaoSqlClient objConexao, string sRemover_Prod_Pkey, string sProd_Pkey_Pai, string sPrmo_Pai_Pkey, string sObservacoes_Complemento)
        {
            // Set only after Transacao_Begin succeeds, so a failure while loading products or
            // parsing the sheet key returns without a rollback call.
            bool bTrancaoJaAberta = false;
            try
            {
                // Code and description are loaded before the transaction so they can still be used
                // in the event text after the row is removed.
                clsProduto prod_Filho = new clsProduto(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                prod_Filho.Pkey = sRemover_Prod_Pkey;
                prod_Filho.Carregar_Atributo(prod_Filho, new string[] { "Codigo" });
                prod_Filho.Carregar_Atributo(prod_Filho, new string[] { "Descricao" });

                clsProduto prod_Pai = new clsProduto(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                prod_Pai.Pkey = sProd_Pkey_Pai;
                prod_Pai.Carregar_Atributo(prod_Pai, new string[] { "Codigo" });
                prod_Pai.Carregar_Atributo(prod_Pai, new string[] { "Descricao" });

                CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_Negocios_Producao_Estrutura_Excluir_Item_Ficha_Tecnica");
                sp.Adicionar_Parametro("@Remover_Prod_Pkey", System.Data.SqlDbType.Char, sRemover_Prod_Pkey, false);
                // new Guid throws for non-Guid text; that happens before the transaction and is
                // returned by the catch.
                sp.Adicionar_Parametro("@Prmo_Pai_Pkey", System.Data.SqlDbType.UniqueIdentifier, new Guid(sPrmo_Pai_Pkey), false);
                sp.Adicionar_Parametro("@Prod_Pkey_Pai", System.Data.SqlDbType.Char, sProd_Pkey_Pai, false);                

                objConexao.Transacao_Begin();
                bTrancaoJaAberta = true;

                objConexao.Executar_Stored_Procedure(sp);

                string sJustificativa = "Excluiu o item [" + prod_Filho.Codigo.Trim() + "] - [" + prod_Filho.Descricao.Trim() + "]";
                // The complement is appended only when not blank, e.g. "Excluiu o item [A1] -
                // [Parafuso] - motivo".
                if (!sObservacoes_Complemento.IsNullOrWhiteSpace()) sJustificativa = sJustificativa + " - " + sObservacoes_Complemento;

                // The event is recorded against the parent's code and key on the same connection,
                // after the procedure and before the commit, with the child's code and description
                // as extra pairs.
                GlobalUtil.Seguranca.Registrar_Evento(objConexao, BriveVan.Objetos.Eventos.eEventos.Ficha_Tecnica_Remover_Item, "BriveVan.Negocios.Producao.Estrutura.Excluir_Item_Ficha_Tecnica", prod_Pai.Codigo.Trim(), prod_Pai.Pkey, sJustificativa, null, new KeyValuePair<string, string>("Código", prod_Filho.Codigo.Trim()), new KeyValuePair<string, string>("Descrição", prod_Filho.Descricao)); 

                objConexao.Transacao_Commit();
                return null;
            }
            catch (Exception e)
            {
                if (objConexao != null && bTrancaoJaAberta) objConexao.Transacao_Rollback();
                return e;
            }            
        }

        /// <summary>
        /// Both public entry points differ only in the mode value they pass to
        /// _Replicar_e_Importar_Estrutura.
        /// </summary>
        public Exception Replicar_e_Importar_Estrutura_Offline(clsProduto_Ficha_Tecnica objOrigem_Produto_Ficha_Tecnica, Importar_Estrutura_Params Parametros, clsProduto objProduto = null)
        {
            return _Replicar_e_Importar_Estrutura(clsProduto_Ficha_Tecnica_Item.eModo_FT.Offline, objOrigem_Produto_Ficha_Tecnica, Parametros, objProduto);
        }

        public Exception Replicar_e_Importar_Estrutura_Online(clsProduto_Ficha_Tecnica objOrigem_Produto_Ficha_Tecnica, Importar_Estrutura_Params Parametros, clsProduto objProduto = null)
        {
            return _Replicar_e_Importar_Estrutura(clsProduto_Ficha_Tecnica_Item.eModo_FT.Online, objOrigem_Produto_Ficha_Tecnica, Parametros, objProduto);
        }
                
        /// <summary>
        /// Validates in order: a target sheet exists, the method is defined, and replication
        /// methods have a code pattern; each failure is returned as an Exception, not thrown. It
        /// then flattens the source sheet at base quantity 1 and either rebuilds the tree with
        /// duplicated products (Replicacao_Recursiva) or copies the level-one items
        /// (Copia_Simples). No transaction is opened here.
        /// </summary>
        private Exception _Replicar_e_Importar_Estrutura(clsProduto_Ficha_Tecnica_Item.eModo_FT Modo_Online_Offline, clsProduto_Ficha_Tecnica objOrigem_Produto_Ficha_Tecnica, Importar_Estrutura_Params Parametros, clsProduto objProduto)
        {                     
            if (myProduto_Ficha_Tecnica == null)
            {
                return new Exception("Não há ficha tecnica para receber a estrutura importada");
            }
            else if (Parametros.Metodo == Importar_Estrutura_Params.eMetodo_Importacao.Indefinido)
            {
                return new Exception("O atributo [Parametros.Metodo] é inválido");
            }
            else
            {
                if (Parametros.Metodo == Importar_Estrutura_Params.eMetodo_Importacao.Replicacao_Recursiva || Parametros.Metodo == Importar_Estrutura_Params.eMetodo_Importacao.Replicacao_Simples)
                {
                    if (Parametros.Padrao_de_Codigo == null)
                    {
                        return new Exception("Para [Parametros.Metodo = Replicacao] é obrigatório especificar [Parametros.Padrao_de_Codigo]");
                    }
                }

                // Gets its ID only when a code pattern was given; Pegar_Proximo_Codigo on it
                // supplies the code for each duplicated product.
                clsProduto_Esquema_Codigo objEsquema_Codigo = new clsProduto_Esquema_Codigo(mySessao, myConexao);
                if (Parametros.Padrao_de_Codigo != null)                      
                    objEsquema_Codigo.ID = Parametros.Padrao_de_Codigo.ID;


                Estrutura objOrigem_Estrutura = new Estrutura(mySessao, myConexao, objOrigem_Produto_Ficha_Tecnica);
                // Sets the private root field of the source structure directly, so the flat list
                // starts with a root row whose Possui_Filhos is true and the root product is
                // duplicated as well.
                if (objProduto != null)
                {
                    objOrigem_Estrutura.myProduto_Root = new clsProduto(mySessao, myConexao);
                    objOrigem_Estrutura.myProduto_Root.Pkey = objProduto.Pkey;
                    objOrigem_Estrutura.myProduto_Root.Carregar();
                }
                List<Estrutura_Item> camadas = objOrigem_Estrutura.Pegar_Estrutura_Plana(1.0M);

                // First map: source product key to duplicated product key. Second map: source
                // sheet key to target sheet key.
                Dictionary<string, string> dicPares_Para_Replicacao = new Dictionary<string, string>();
                Dictionary<string, string> dicPares_FT_Para_Replicacao = new Dictionary<string, string>();

                // Procedimento para replicacao recursiva
                if (Parametros.Metodo == Importar_Estrutura_Params.eMetodo_Importacao.Replicacao_Recursiva)
                {
                    #region Replicacao_Recursiva
                    // First pass: create one new sheet per source sheet and one duplicate per
                    // source product that has children.
                    foreach (Estrutura_Item camada in camadas)
                    {
                        // Detecta se jah ficha tecnica replicaca para o nivel1 [Root]
                        if (camada.Nivel == 1)
                        {
                            // The sheet holding items with Nivel 1 maps to the target sheet, so
                            // those items are inserted into myProduto_Ficha_Tecnica rather than
                            // into a new sheet.
                            if (!dicPares_FT_Para_Replicacao.ContainsKey(camada.Prmo_Pai))
                            {
                                dicPares_FT_Para_Replicacao.Add(camada.Prmo_Pai, myProduto_Ficha_Tecnica.ID);
                            }
                        }

                        // Atiinge itens com produtos com estrutura
                        if (camada.Possui_Filhos)
                        {
                            // Picks the source sheet the same way the flattening did (the offline
                            // sheet for offline items, otherwise the product's own sheet), so the
                            // key matches the Prmo_Pai of this item's children.
                            string sPrmo_Origem = (camada.Produto_Ficha_Tecnica_Item != null && !camada.Eh_Estrutura_Online) ? camada.Produto_Ficha_Tecnica_Item.Prmi_Offline_prmo_fkey : camada.Produto_Prmo_Pkey;
                            // Cria a nova ficha tecnica e produto se já não foram criadas
                            if (!dicPares_FT_Para_Replicacao.ContainsKey(sPrmo_Origem)) 
                            {
                                // The new sheet starts unlocked and copies Fantasma from the sheet
                                // that holds the source item, or false for the root row, which has
                                // no sheet item.
                                clsProduto_Ficha_Tecnica objNovo_Produto_Ficha_Tecnica = new clsProduto_Ficha_Tecnica(mySessao, myConexao);
                                objNovo_Produto_Ficha_Tecnica.Bloqueado = false;
                                if (camada.Produto_Ficha_Tecnica_Item != null)
                                    objNovo_Produto_Ficha_Tecnica.Fantasma = camada.Produto_Ficha_Tecnica_Item.Produto_Ficha_Tecnica.Fantasma;
                                else
                                    objNovo_Produto_Ficha_Tecnica.Fantasma = false; 
                                objNovo_Produto_Ficha_Tecnica.Inserir();
                                // Keyed by source sheet, so a sub-assembly reached through several
                                // paths gets only one new sheet.
                                dicPares_FT_Para_Replicacao.Add(sPrmo_Origem, objNovo_Produto_Ficha_Tecnica.ID);
                            }

                            // Each source product is duplicated once, with the next code from the
                            // pattern, linked to its replicated sheet and then adjusted by
                            // Ajustar_Novo_Produto.
                            if (!dicPares_Para_Replicacao.ContainsKey(camada.Produto_Pkey)) 
                            {
                                clsProduto objOrigemProduto = new clsProduto(mySessao, myConexao);
                                objOrigemProduto.Pkey = camada.Produto_Pkey;
                                clsProduto objNovo_Produto = new clsProduto(mySessao, myConexao); ;
                                objNovo_Produto = objOrigemProduto.Duplicar(objEsquema_Codigo.Pegar_Proximo_Codigo());

                                // The duplicate is pointed at myConexao before its sheet is
                                // updated.
                                objNovo_Produto.Conexao = myConexao;                         
                                string sIdFichaTecnicaReplica = dicPares_FT_Para_Replicacao[sPrmo_Origem];
                                objNovo_Produto.Atualizar_Ficha_Tecnica(new clsProduto_Ficha_Tecnica() { ID = sIdFichaTecnicaReplica });

                                Ajustar_Novo_Produto(Parametros, objNovo_Produto);
                                dicPares_Para_Replicacao.Add(camada.Produto_Pkey, objNovo_Produto.Pkey);
                            }
                        }
                    }

                    // Second pass: insert the items. The set skips a source sheet item already
                    // inserted, since a subtree reached through several paths appears in the flat
                    // list once per path.
                    HashSet<string> setItens_Replicados = new HashSet<string>();
                    foreach (Estrutura_Item camada in camadas)
                    {
                        string sPrmo_Pkey;   
                          
                        if (camada.Produto_Ficha_Tecnica_Item != null && !setItens_Replicados.Add(camada.Produto_Ficha_Tecnica_Item.ID))
                            continue;

                        // Items whose containing sheet has no mapping are inserted into the target
                        // sheet.
                        if (dicPares_FT_Para_Replicacao.ContainsKey(camada.Prmo_Pai))
                            sPrmo_Pkey = dicPares_FT_Para_Replicacao[camada.Prmo_Pai];
                        else
                            sPrmo_Pkey = myProduto_Ficha_Tecnica.ID;

                        string sProd_Pkey;
                        // Products with children are replaced by their duplicates; leaf products
                        // are reused as they are, e.g. a screw keeps its key while an assembly
                        // gets the duplicate's key.
                        if (camada.Possui_Filhos)
                        {
                            sProd_Pkey = dicPares_Para_Replicacao[camada.Produto_Pkey];
                        }
                        else
                        {
                            sProd_Pkey = camada.Produto_Pkey;
                        }

                                                                        
                        // The new item gets the mapped sheet, the unit quantity and the product;
                        // no order is set here.
                        clsProduto_Ficha_Tecnica_Item objNovoItem = new clsProduto_Ficha_Tecnica_Item(mySessao, myConexao);
                        objNovoItem.Produto_Ficha_Tecnica = new clsProduto_Ficha_Tecnica() { ID = sPrmo_Pkey };
                        objNovoItem.Quantidade = camada.Quantidade_Unitaria;
                        objNovoItem.Produto = new clsProduto() { Pkey = sProd_Pkey };
                        objNovoItem.Inserir();
                    }
                    #endregion
                }
                else if (Parametros.Metodo == Importar_Estrutura_Params.eMetodo_Importacao.Copia_Simples)
                {
                    #region Copia_Simples
                    // Copies only items with Nivel 1 into the target sheet, reusing the original
                    // products and unit quantities, and records an event per item.
                    foreach (Estrutura_Item camada in camadas)
                    {
                        if (camada.Nivel == 1)
                        {
                            clsProduto_Ficha_Tecnica_Item objNovoItem = new clsProduto_Ficha_Tecnica_Item(mySessao, myConexao);
                            objNovoItem.Produto_Ficha_Tecnica = new clsProduto_Ficha_Tecnica() { ID = myProduto_Ficha_Tecnica.ID };
                            objNovoItem.Quantidade = camada.Quantidade_Unitaria;
                            objNovoItem.Produto = new clsProduto() { Pkey = camada.Produto_Pkey };
                            objNovoItem.Inserir();

                            Guid gFicha_Tecnica;
                            // If the sheet ID is not Guid text, TryParse leaves the empty Guid and
                            // the query then finds no owner product.
                            Guid.TryParse(myProduto_Ficha_Tecnica.ID, out gFicha_Tecnica);
                            // Looks up the product that owns the target sheet, so the event can be
                            // recorded against its code and key; when no row comes back both stay
                            // empty.
                            System.Data.DataSet oConsultaItemInserido = myConexao.Carregar_DataSet("SELECT prod_pkey, RTRIM(LTRIM(prod_bar__code)) AS prod_bar__code FROM Product WHERE prod_prmo_fkey = '" + gFicha_Tecnica.ToString() + "'");
                            string sProduto_Codigo = string.Empty;
                            string sProduto_Pkey = string.Empty;

                            if (oConsultaItemInserido.Tables[0].Rows.Count > 0)
                            {
                                sProduto_Codigo = oConsultaItemInserido.Tables[0].Rows[0]["prod_bar__code"].ToString();
                                sProduto_Pkey = oConsultaItemInserido.Tables[0].Rows[0]["prod_pkey"].ToString();
                            }
                            // Records the added item's key, code, description and quantity as
                            // extra pairs on the event.
                            GlobalUtil.Seguranca.Registrar_Evento(myConexao, eEventos.Ficha_Tecnica_Adicionar_Item, "BriveVan.Negocios.Producao.Estrutura._Replicar_e_Importar_Estrutura", sProduto_Codigo, sProduto_Pkey, string.Empty, null, new KeyValuePair<string, string>("Pkey", camada.Produto_Pkey), new KeyValuePair<string, string>("Código", camada.Produto_Codigo), new KeyValuePair<string, string>("Descrição", camada.Produto_Descricao), new KeyValuePair<string, string>("Quantidade", camada.Quantidade_Unitaria.ToString()));
                        }
                    }
                    #endregion
                }
                
                return null;
            }
        }

        /// <summary>
        /// Carregar loads every attribute first so that Salvar writes a complete record; Salvar
        /// runs only when at least one change was applied.
        /// </summary>
        private void Ajustar_Novo_Produto(Importar_Estrutura_Params Parametros, clsProduto objNovo_Produto)
        {
            // Forca carregar todos atributos
            bool bSalvar_Novamente = false;
            objNovo_Produto.Carregar();

            if (Parametros.Novo_Fabricante != null)
            {
                objNovo_Produto.Fabricante = Parametros.Novo_Fabricante;
                bSalvar_Novamente = true;
            }
            if (Parametros.Novo_Tipo_Produto != null)
            {
                objNovo_Produto.Tipo_Produto = Parametros.Novo_Tipo_Produto;
                bSalvar_Novamente = true;
            }
            if (!string.IsNullOrWhiteSpace(Parametros.Nova_Descricao_Termo_Localizar))
            {
                // Replaces every occurrence in both description and nickname, e.g. "Mesa 80cm"
                // with find "80" and replace "120" becomes "Mesa 120cm"; an empty replacement
                // removes the term.
                objNovo_Produto.Descricao = objNovo_Produto.Descricao.Replace(Parametros.Nova_Descricao_Termo_Localizar, Parametros.Nova_Descricao_Termo_Substituir);
                objNovo_Produto.Apelido = objNovo_Produto.Apelido.Replace(Parametros.Nova_Descricao_Termo_Localizar, Parametros.Nova_Descricao_Termo_Substituir);
                bSalvar_Novamente = true;
            }

            if (bSalvar_Novamente) objNovo_Produto.Salvar();
        }

        #region Ordenacao
        /// <summary>
        /// Each wrapper passes a fixed column and direction to _Ordenar_Itens.
        /// </summary>
        public void Ordenar_Itens_Codigo_Asc() { _Ordenar_Itens("prod_bar__code ASC"); }
        public void Ordenar_Itens_Codigo_Desc() { _Ordenar_Itens("prod_bar__code DESC"); }
        public void Ordenar_Itens_Descricao_Asc() { _Ordenar_Itens("prod_desc ASC"); }
        public void Ordenar_Itens_Descricao_Desc() { _Ordenar_Itens("prod_desc DESC"); }
        /// <summary>
        /// Asks the stored procedure to reorder this sheet's items by the given text; callers
        /// outside the class can pass only the four fixed values above.
        /// </summary>
        private void _Ordenar_Itens(string sTermo)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Producao_Estrutura_Ordenar_Itens");
            sp.Adicionar_Parametro("@prmo_pkey", System.Data.SqlDbType.UniqueIdentifier, new Guid(myProduto_Ficha_Tecnica.ID), false);
            sp.Adicionar_Parametro("@Termo_Ordenacao", System.Data.SqlDbType.VarChar, sTermo, false);
            myConexao.Executar_Stored_Procedure(sp);
        }
        #endregion

        #endregion

        #region Classe de Apoio

        /// <summary>
        /// Options for the import methods; only Metodo and, for replication, Padrao_de_Codigo are
        /// checked before work starts.
        /// </summary>
        public class Importar_Estrutura_Params
        {
            /// <summary>
            /// Cópia Simples: Copia somente os itens do filhos do produto base.<para/>
            /// Replicação Simples: Copia os itens filhos do proudoto base igual a cópia simples mas muda o código do prod. base e os itens filhos que 
            /// tem estrutura pois será necessário replica-los apenas em um nivel de profundidade.<para/>
            /// Replicação em Nível: Replica os itens filhos do produto base mas também verifica os itens que contém estrutura e replica no nível que encontra, 
            /// esse processo segue recursivo até o ultimo filho da estrutura do produto base sendo replicada
            /// </summary>
            public enum eMetodo_Importacao
            {
                /// <summary>
                /// Indefinido is -1 so the default can be rejected; the other values are 0, 1 and 2
                /// in declaration order.
                /// </summary>
                Indefinido = -1, Copia_Simples, Replicacao_Simples, Replicacao_Recursiva
            }
            /// <summary>
            /// Starts as Indefinido, so _Replicar_e_Importar_Estrutura returns an error unless the
            /// caller sets a method.
            /// </summary>
            public eMetodo_Importacao Metodo { get; set; } = eMetodo_Importacao.Indefinido;

            /// <summary>
            /// Somente obrigatório para [Metodo = Replicacao]
            /// </summary>
            public clsProduto_Esquema_Codigo Padrao_de_Codigo { get; set; } = null;

            /// <summary>
            /// Caso atribuido, toda a estrutura passará a ter o novo tipo.
            /// </summary>
            public clsTipo_Produto Novo_Tipo_Produto { get; set; } = null;

            /// <summary>
            /// Caso atribuido, toda a estrutura passará a ter o novo fabricante.
            /// </summary>
            public clsFabricante Novo_Fabricante { get; set; } = null;

            /// <summary>
            /// AJUSTE - Termo para localizar e substituir.
            /// </summary>
            public string Nova_Descricao_Termo_Localizar { get; set; } = string.Empty;

            /// <summary>
            /// AJUSTE - Termo para colocar no lugar do termo localizado.
            /// </summary>
            public string Nova_Descricao_Termo_Substituir { get; set; } = string.Empty;

            /// <summary>
            /// Inclui o produto pai na replicacao de fichas tecnicas subjacentes. (Foi criado para suprir problema
            /// nas importacoes recursivas de outros programas)
            /// </summary>
            public bool Replicar_Incluindo_Produto_Pai { get; set; } = false;

            public Importar_Estrutura_Params()
            {
            }
        } 
        #endregion
    }
}
