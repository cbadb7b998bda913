/*
 * Reads a product's technical sheet (bill of materials) through stored procedures and flattens it
 * into a depth-first list of Estrutura_Item. Each item carries a dotted classification, a path of
 * product keys, a level that skips phantom items, and a quantity multiplied down the tree. That
 * flat list drives three jobs: importing a structure into another sheet (plain copy or recursive
 * replication of subassemblies), recalculating replacement cost from the deepest subassemblies
 * upward in one transaction, and filling average and last-purchase costs on the items. Either
 * constructor sets the sheet and optional root product that every other method reads, and all
 * database work runs on the session and connection passed to the base constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CALTARIX.Std.Extensions;
using System.Data;
using EVRANO;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;

namespace BriveVan.Negocios.Producao.Estrutura
{
    /// <summary>
    /// Instances work on one sheet, fixed at construction. Queries go through mySessao and
    /// myConexao from the base class, so sharing a connection puts this class's writes inside the
    /// caller's transaction.
    /// </summary>
    public class Estrutura : ClasseBaseConexao 
    {
        /// <summary>
        /// Optional root product. When set, Pegar_Estrutura_Plana puts a level-0 item for it ahead
        /// of the sheet's items. The product constructor sets it, and
        /// _Replicar_e_Importar_Estrutura sets it on a helper instance.
        /// </summary>
        private clsProduto myProduto_Root;
        /// <summary>
        /// The sheet that is listed, sorted, costed or receives imported items. If it is null,
        /// Pegar_Estrutura_Plana returns an empty list and the import refuses. Its ID goes through
        /// Guid.Parse elsewhere, so it must hold a GUID string.
        /// </summary>
        private clsProduto_Ficha_Tecnica myProduto_Ficha_Tecnica;

        #region [ ORDENAÇÃO ]
        /// <summary>
        /// Each sort passes a column name plus direction as the ordering term. The order is applied
        /// by the procedure in the database, not to any list held in memory.
        /// </summary>
        public void Ordenar_Itens_Codigo_Asc() => _Ordenar_Itens("prod_bar__code ASC");
        public void Ordenar_Itens_Codigo_Desc() => _Ordenar_Itens("prod_bar__code DESC");
        public void Ordenar_Itens_Descricao_Asc() => _Ordenar_Itens("prod_desc ASC");
        public void Ordenar_Itens_Descricao_Desc() => _Ordenar_Itens("prod_desc DESC");
        /// <summary>
        /// Requires myProduto_Ficha_Tecnica with a GUID ID, or Guid.Parse throws. No transaction is
        /// opened here, so the change follows whatever transaction state the connection already
        /// has.
        /// </summary>
        private void _Ordenar_Itens(string sTermo)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Producao_Estrutura_Ordenar_Itens");

            objSP.Adicionar_Parametro("@prmo_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myProduto_Ficha_Tecnica.ID));
            objSP.Adicionar_Parametro("@Termo_Ordenacao", SqlDbType.VarChar, sTermo);

            myConexao.Executar_Stored_Procedure(objSP);
        }
        #endregion

        /// <summary>
        /// Removes a product from a parent's sheet and logs the removal, using the caller's
        /// connection instead of an instance. It returns null on success and the caught exception
        /// on failure, and never throws. Both products' code and description are read before the
        /// transaction starts, so they are still available for the log text.
        /// </summary>
        static public Exception Excluir_Item_Ficha_Tecnica(EVRANO.ConexaoSqlClient objConexao, string sRemover_Prod_Pkey, string sProd_Pkey_Pai, string sPrmo_Pai_Pkey, string sObservacoes_Complemento)
        {
            // Records whether this method opened the transaction. Failures before Transacao_Begin,
            // such as a non-GUID sPrmo_Pai_Pkey, therefore return without a rollback, and the
            // catch never rolls back a transaction the caller owns.
            bool bEha_Transacao_Local = false;

            try
            {
                clsProduto objProdutoRemover = new clsProduto(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                objProdutoRemover.ID = sRemover_Prod_Pkey;
                objProdutoRemover.Carregar_Atributo(objProdutoRemover, "Codigo");
                objProdutoRemover.Carregar_Atributo(objProdutoRemover, "Descricao");

                clsProduto objProdutoPai = new clsProduto(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                objProdutoPai.ID = sProd_Pkey_Pai;
                objProdutoPai.Carregar_Atributo(objProdutoPai, "Codigo");
                objProdutoPai.Carregar_Atributo(objProdutoPai, "Descricao");

                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Producao_Estrutura_Excluir_Item_Ficha_Tecnica");
                // Product keys are sent as Char and the parent sheet key as UniqueIdentifier, so
                // only sPrmo_Pai_Pkey needs to parse as a GUID.
                objSP.Adicionar_Parametro("@Remover_Prod_Pkey", SqlDbType.Char, sRemover_Prod_Pkey);
                objSP.Adicionar_Parametro("@Prmo_Pai_Pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sPrmo_Pai_Pkey));
                objSP.Adicionar_Parametro("@Prod_Pkey_Pai", SqlDbType.Char, sProd_Pkey_Pai);

                // The deletion and the event log share this transaction. If Registrar_Evento
                // throws, the catch rolls back the deletion as well.
                objConexao.Transacao_Begin();
                bEha_Transacao_Local = true;
                objConexao.Executar_Stored_Procedure(objSP);

                // For example, code " A1 ", description "Parafuso" and complement "motivo" give
                // "Excluiu o item [A1] - [Parafuso] - motivo". A blank complement adds nothing.
                string sObservacoes = "Excluiu o item [" + objProdutoRemover.Codigo.Trim() + "] - [" + objProdutoRemover.Descricao.Trim() + "]";
                if (!sObservacoes_Complemento.IsNullOrWhiteSpace()) sObservacoes += " - " + sObservacoes_Complemento;

                // The event is filed under the parent product's trimmed code and ID. The extra
                // pairs record the removed item's trimmed code and its untrimmed description.
                GlobalUtil.Seguranca.Registrar_Evento(
                    objConexao,
                    eEventos.Ficha_Tecnica_Remover_Item,
                    "BriveVan.Negocios.Producao.Estrutura.Excluir_Item_Ficha_Tecnica",
                    objProdutoPai.Codigo.Trim(),
                    objProdutoPai.ID,
                    sObservacoes, 
                    null,
                    new KeyValuePair<string,string>("Código", objProdutoRemover.Codigo.Trim()),
                    new KeyValuePair<string, string>("Descrição", objProdutoRemover.Descricao)
                );

                objConexao.Transacao_Commit(false);

                return null;
            }
            catch (Exception ex)
            {
                // Rolls back only a transaction opened above, and only once it has been opened.
                if (objConexao != null && bEha_Transacao_Local) objConexao.Transacao_Rollback();
                return ex;
            }
        }

        #region [ IMPORTACAO DE ESTRUTURA ]

        /// <summary>
        /// Options for _Replicar_e_Importar_Estrutura. Metodo must be set, and both replication
        /// methods require Padrao_de_Codigo. The product overrides are applied only to products
        /// duplicated by Replicacao_Recursiva, through Ajustar_Novo_Produto.
        /// </summary>
        public class Importar_Estrutura_Params
        {
            /// <summary>
            /// Indefinido is the default and is rejected by the import. Copia_Simples copies only
            /// first-level items, and Replicacao_Recursiva duplicates every subassembly with its
            /// sheet.
            /// </summary>
            public enum eMetodo_Importacao { 
                Indefinido = -1,
                Copia_Simples = 0,
                Replicacao_Simples = 1,
                Replicacao_Recursiva = 2
            }

            public eMetodo_Importacao Metodo { get; set; } = eMetodo_Importacao.Indefinido;
            public clsProduto_Esquema_Codigo Padrao_de_Codigo { get; set; } = null;
            public clsTipo_Produto Novo_Tipo_Produto { get; set; } = null;
            public clsFabricante Novo_Fabricante { get; set; } = null;
            /// <summary>
            /// When Localizar is not blank, every case-sensitive occurrence in a duplicated
            /// product's description and Apelido is replaced by Substituir. For example, "Caixa X"
            /// with X→Y becomes "Caixa Y".
            /// </summary>
            public string Nova_Descricao_Termo_Localizar { get; set; } = string.Empty;
            public string Nova_Descricao_Termo_Substituir { get; set; } = string.Empty;
            public bool Replicar_Incluindo_Produto_Pai { get; set; } = false;
        }

        /// <summary>
        /// Both public entry points delegate to _Replicar_e_Importar_Estrutura and differ only in
        /// the mode value they pass. objProduto optionally makes the source listing start from that
        /// product.
        /// </summary>
        public Exception Replicar_e_Importar_Estrutura_Offline(clsProduto_Ficha_Tecnica objOrigem_Produto_Ficha_Tecnica, Importar_Estrutura_Params Parametros, clsProduto objProduto = null)
        {
            return _Replicar_e_Importar_Estrutura(clsProduto_Ficha_Tecnica_Item.eModo_FT.OFFLINE, objOrigem_Produto_Ficha_Tecnica, Parametros, objProduto);
        }
        public Exception Replicar_e_Importar_Estrutura_Online(clsProduto_Ficha_Tecnica objOrigem_Produto_Ficha_Tecnica, Importar_Estrutura_Params Parametros, clsProduto objProduto = null)
        {
            return _Replicar_e_Importar_Estrutura(clsProduto_Ficha_Tecnica_Item.eModo_FT.ONLINE, objOrigem_Produto_Ficha_Tecnica, Parametros, objProduto);
        }

        /// <summary>
        /// Imports the source sheet's structure into this instance's myProduto_Ficha_Tecnica, the
        /// destination. Validation failures come back as returned Exception objects. Database calls
        /// are not wrapped in try, so their exceptions propagate, and nothing here opens a
        /// transaction.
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
                // Both replication methods need a code scheme, because each duplicated product
                // takes its code from Pegar_Proximo_Codigo.
                if (Parametros.Metodo == Importar_Estrutura_Params.eMetodo_Importacao.Replicacao_Recursiva ||
                    Parametros.Metodo == Importar_Estrutura_Params.eMetodo_Importacao.Replicacao_Simples)
                {
                    if (Parametros.Padrao_de_Codigo == null)
                    {
                        return new Exception("Para [Parametros.Metodo = Replicacao] é obrigatório especificar [Parametros.Padrao_de_Codigo]");
                    }
                }

                // Only the scheme's ID is copied onto an object bound to this instance's session
                // and connection. The object is used only in the recursive branch.
                clsProduto_Esquema_Codigo objProduto_Esquema_Codigo = new clsProduto_Esquema_Codigo(mySessao, myConexao);
                if (Parametros.Padrao_de_Codigo != null) objProduto_Esquema_Codigo.ID = Parametros.Padrao_de_Codigo.ID;

                // A separate Estrutura reads the source sheet, so this instance keeps pointing at
                // the destination.
                Estrutura objEstrutura = new Estrutura(mySessao, myConexao, objOrigem_Produto_Ficha_Tecnica);

                // With objProduto, the source listing begins with a root item for that product.
                // That item has Possui_Filhos set to true and an empty Prmo_Pai, so the recursive
                // branch duplicates it like any other subassembly.
                if (objProduto != null)
                {
                    objEstrutura.myProduto_Root = new clsProduto(mySessao, myConexao);
                    objEstrutura.myProduto_Root.ID = objProduto.ID;
                    objEstrutura.myProduto_Root.Carregar();
                }

                // A base of 1 makes Quantidade_Recursiva the product of unit quantities along the
                // path. Only Quantidade_Unitaria is copied into new items, though.
                List<Estrutura_Item> ListaEstrutura = objEstrutura.Pegar_Estrutura_Plana(1);

                // The first dictionary maps a source product key to its duplicate's key, and the
                // second maps a source sheet ID to the sheet that replaces it. Together they make
                // a subassembly that appears under several parents get duplicated once.
                Dictionary<string, string> dicProdutos_Replicados = new Dictionary<string, string>();
                Dictionary<string, string> dicFT_Replicadas = new Dictionary<string, string>();

                if (Parametros.Metodo == Importar_Estrutura_Params.eMetodo_Importacao.Replicacao_Recursiva)
                {
                    foreach (Estrutura_Item objEstruturaItem in ListaEstrutura)
                    {
                        // The sheet holding first-level items maps to the destination, so copies
                        // of those items land in myProduto_Ficha_Tecnica rather than in a new
                        // sheet.
                        if (objEstruturaItem.Nivel == 1)
                        {
                            if (dicFT_Replicadas.ContainsKey(objEstruturaItem.Prmo_Pai) == false)
                            {
                                dicFT_Replicadas.Add(objEstruturaItem.Prmo_Pai, myProduto_Ficha_Tecnica.ID);
                            }
                        }

                        if (objEstruturaItem.Possui_Filhos == true)
                        {
                            // The subassembly's source sheet is the sheet pinned on an offline
                            // item, or otherwise the product's own sheet. This is the same rule
                            // _Pegar_Estrutura_Plana_Recursiva uses to set its children's
                            // Prmo_Pai, so the key can match them in the insert pass.
                            string sPrmo_Origem = (objEstruturaItem.Produto_Ficha_Tecnica_Item != null && !objEstruturaItem.Eh_Estrutura_Online) ? objEstruturaItem.Produto_Ficha_Tecnica_Item.Prmi_Offline_prmo_fkey : objEstruturaItem.Produto_Prmo_Pkey;
                            if (dicFT_Replicadas.ContainsKey(sPrmo_Origem) == false)
                            {
                                //Duplicar FT
                                clsProduto_Ficha_Tecnica objNova_Produto_Ficha_Tecnica = new clsProduto_Ficha_Tecnica(mySessao, myConexao);
                                // New sheets start unlocked. The root item has no sheet item, so
                                // its copy is created as non-phantom.
                                objNova_Produto_Ficha_Tecnica.Bloqueado = false;
                                if (objEstruturaItem.Produto_Ficha_Tecnica_Item != null) objNova_Produto_Ficha_Tecnica.Fantasma = objEstruturaItem.Produto_Ficha_Tecnica_Item.Produto_Ficha_Tecnica.Fantasma;
                                else objNova_Produto_Ficha_Tecnica.Fantasma = false;
                                objNova_Produto_Ficha_Tecnica.Inserir();
                                dicFT_Replicadas.Add(sPrmo_Origem, objNova_Produto_Ficha_Tecnica.ID);
                            }

                            if (dicProdutos_Replicados.ContainsKey(objEstruturaItem.Produto_Pkey) == false)
                            {
                                //Duplicar PRODUTO
                                clsProduto objProdutoOriginal = new clsProduto(mySessao, myConexao);
                                objProdutoOriginal.ID = objEstruturaItem.Produto_Pkey;

                                clsProduto objNovo_Produto = new clsProduto(mySessao, myConexao);
                                // Each duplicate consumes the scheme's next code. The object
                                // created just above is replaced by Duplicar's result, and the
                                // connection is reassigned so the following calls run on this
                                // instance's connection.
                                objNovo_Produto = objProdutoOriginal.Duplicar(objProduto_Esquema_Codigo.Pegar_Proximo_Codigo());
                                objNovo_Produto.Conexao = myConexao;

                                //Associar na nova
                                string sFT = dicFT_Replicadas[sPrmo_Origem];
                                // Points the duplicate at the replicated sheet, so its structure
                                // becomes the copy built in the next pass.
                                objNovo_Produto.Atualizar_Ficha_Tecnica(new clsProduto_Ficha_Tecnica(null) { ID = sFT });

                                // Applies the manufacturer, type and description overrides. The
                                // product is saved only when one of them is set.
                                Ajustar_Novo_Produto(Parametros, objNovo_Produto);

                                dicProdutos_Replicados.Add(objEstruturaItem.Produto_Pkey, objNovo_Produto.ID);
                            }
                        }
                    }

                    //Inserir Item
                    HashSet<string> setItens_Replicados = new HashSet<string>();
                    // Items are inserted only after every sheet and product exists, so each lookup
                    // below succeeds. The flat list repeats a shared subassembly's children once
                    // for each occurrence, but its copy sheet is shared, so only the first
                    // occurrence of each source sheet item is inserted. The root item has no sheet
                    // item and is never skipped.
                    foreach (Estrutura_Item objEstruturaItem in ListaEstrutura)
                    {
                        if (objEstruturaItem.Produto_Ficha_Tecnica_Item != null && setItens_Replicados.Add(objEstruturaItem.Produto_Ficha_Tecnica_Item.ID) == false) continue;

                        // Items whose parent sheet was not mapped go into the destination sheet.
                        // Items with children use the duplicated product, and leaves keep
                        // referencing the original product.
                        string sProdutoFT = dicFT_Replicadas.ContainsKey(objEstruturaItem.Prmo_Pai) ? dicFT_Replicadas[objEstruturaItem.Prmo_Pai] : myProduto_Ficha_Tecnica.ID;
                        string sProduto = objEstruturaItem.Possui_Filhos ? dicProdutos_Replicados[objEstruturaItem.Produto_Pkey] : objEstruturaItem.Produto_Pkey;
                        
                        clsProduto_Ficha_Tecnica_Item objNovoFTItem = new clsProduto_Ficha_Tecnica_Item(mySessao, myConexao);
                        objNovoFTItem.Produto_Ficha_Tecnica = new clsProduto_Ficha_Tecnica(null) { ID = sProdutoFT };
                        objNovoFTItem.Quantidade = objEstruturaItem.Quantidade_Unitaria;
                        objNovoFTItem.Produto = new clsProduto(null) { ID = sProduto };
                        objNovoFTItem.Inserir();
                    }
                }
                else if (Parametros.Metodo == Importar_Estrutura_Params.eMetodo_Importacao.Copia_Simples)
                {
                    // Copia_Simples adds only items whose Nivel is 1, each referencing the
                    // original product and quantity. Every insert is logged.
                    foreach (Estrutura_Item objEstruturaItem in ListaEstrutura)
                    {
                        if (objEstruturaItem.Nivel == 1)
                        {
                            clsProduto_Ficha_Tecnica_Item objNovoFTItem = new clsProduto_Ficha_Tecnica_Item(mySessao, myConexao);
                            objNovoFTItem.Produto_Ficha_Tecnica = new clsProduto_Ficha_Tecnica(null) { ID = myProduto_Ficha_Tecnica.ID };
                            objNovoFTItem.Quantidade = objEstruturaItem.Quantidade_Unitaria;
                            objNovoFTItem.Produto = new clsProduto(null) { ID = objEstruturaItem.Produto_Pkey };
                            objNovoFTItem.Inserir();

                            // Finds a product whose sheet is the destination, to label the event,
                            // and uses only the first row. With no match, code and key stay empty.
                            // The query is repeated for each copied item, and single quotes are
                            // doubled before concatenation.
                            DataSet objDataSet = myConexao.Carregar_DataSet("SELECT prod_pkey, RTRIM(LTRIM(prod_bar__code)) AS prod_bar__code FROM Product WHERE prod_prmo_fkey = '" + (myProduto_Ficha_Tecnica.ID ?? string.Empty).Replace("'", "''") + "'");

                            string sCodigo = string.Empty;
                            string sPkey = string.Empty;

                            if (objDataSet.Tables[0].Rows.Count > 0)
                            {
                                sCodigo = objDataSet.Tables[0].Rows[0]["prod_bar__code"].ToString();
                                sPkey = objDataSet.Tables[0].Rows[0]["prod_pkey"].ToString();
                            }

                            GlobalUtil.Seguranca.Registrar_Evento(myConexao, eEventos.Ficha_Tecnica_Adicionar_Item, "BriveVan.Negocios.Producao.Estrutura._Replicar_e_Importar_Estrutura", sCodigo, sPkey, string.Empty, null, 
                                new KeyValuePair<string, string>("Pkey", objEstruturaItem.Produto_Pkey),
                                new KeyValuePair<string, string>("Código", objEstruturaItem.Produto_Codigo),
                                new KeyValuePair<string, string>("Descrição", objEstruturaItem.Produto_Descricao),
                                new KeyValuePair<string, string>("Quantidade", objEstruturaItem.Quantidade_Unitaria.ToString())
                            );
                        }
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Reloads the duplicate before changing it, so the save carries its stored values plus
        /// only the overrides given. With no override set, no save happens.
        /// </summary>
        private void Ajustar_Novo_Produto(Importar_Estrutura_Params Parametros, clsProduto objNovo_Produto)
        {
            bool bAlterou = false;

            objNovo_Produto.Carregar();

            if (Parametros.Novo_Fabricante != null)
            {
                objNovo_Produto.Fabricante = Parametros.Novo_Fabricante;
                bAlterou = true;
            }
            if (Parametros.Novo_Tipo_Produto != null)
            {
                objNovo_Produto.Tipo_Produto = Parametros.Novo_Tipo_Produto;
                bAlterou = true;
            }

            if (!string.IsNullOrWhiteSpace(Parametros.Nova_Descricao_Termo_Localizar))
            {
                objNovo_Produto.Descricao = objNovo_Produto.Descricao.Replace(Parametros.Nova_Descricao_Termo_Localizar, Parametros.Nova_Descricao_Termo_Substituir);
                objNovo_Produto.Apelido = objNovo_Produto.Apelido.Replace(Parametros.Nova_Descricao_Termo_Localizar, Parametros.Nova_Descricao_Termo_Substituir);
                bAlterou = true;
            }

            if (bAlterou) objNovo_Produto.Salvar();
        }
        #endregion

        /// <summary>
        /// Works on the given sheet with no root item, so the flat list holds only the sheet's
        /// items and their descendants.
        /// </summary>
        public Estrutura(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao, clsProduto_Ficha_Tecnica Produto_Ficha_Tecnica) : base(objSessao, objConexao)
        {
            myProduto_Root = null;
            myProduto_Ficha_Tecnica = Produto_Ficha_Tecnica;

        }
        /// <summary>
        /// Loads the product and takes its sheet. The product becomes the root item listed at level
        /// 0.
        /// </summary>
        public Estrutura(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao, clsProduto Produto_Root) : base(objSessao, objConexao)
        {
            myProduto_Root = new clsProduto(objSessao, objConexao);
            myProduto_Root.ID = Produto_Root.ID;
            myProduto_Root.Carregar();

            myProduto_Ficha_Tecnica = myProduto_Root.Ficha_Tecnica;
        }

        /// <summary>
        /// Builds the list depth-first, so each item is followed directly by all its descendants.
        /// Classificacao appends the item order per level; for example, order 2 then child order 1
        /// gives "0.2" and "0.2.1". Quantities multiply: base 1, qty 3, then child qty 4 gives
        /// Quantidade_Recursiva values of 3 and 12.
        /// </summary>
        public List<Estrutura_Item> Pegar_Estrutura_Plana(double dQuantidade_Base)
        {
            List<Estrutura_Item> objColecao_Produtos = new List<Estrutura_Item>();
            if (myProduto_Ficha_Tecnica == null) return objColecao_Produtos;

            // Seeding with "0" makes first-level items "0.<ordem>" whether or not a root item
            // exists.
            string sClassificacao_Pai = "0";
            string sClassificacao_Prod_Pkey_Pai = string.Empty;
            
            Stored_Procedure objSP;

            // The root item is added only when a root product is set. It has unit quantity 1,
            // recursive quantity equal to the base, and Possui_Filhos set to true.
            if (myProduto_Root != null)
            {
                Estrutura_Item oRoot = new Estrutura_Item(mySessao, myConexao, null);
                oRoot.Eh_Fantasma = myProduto_Ficha_Tecnica.Fantasma;
                oRoot.Nivel_Considerando_Fantasma = 0;
                oRoot.Classificacao = "0";
                oRoot.Classificacao_Pai = string.Empty;
                oRoot.Classificacao_Prod_Pkey = myProduto_Root.ID;

                // Product-key paths then start with the root ID. Without a root they start with
                // "/", as in "/<pkey>".
                sClassificacao_Prod_Pkey_Pai = myProduto_Root.ID;

                oRoot.Classificacao_Prod_Pkey_Pai = string.Empty;
                oRoot.Eh_Estrutura_Online = false;
                oRoot.Ordem = 0;
                oRoot.Produto_Codigo = myProduto_Root.Codigo;
                oRoot.Produto_Custo_Reposicao = myProduto_Root.Custo_Reposicao;
                oRoot.Produto_Descricao = myProduto_Root.Descricao;
                oRoot.Produto_Eh_Ativo = myProduto_Root.Ativo;
                oRoot.Produto_Eh_Servico = myProduto_Root.Eh_Servico;
                oRoot.Produto_Fal3_Pkey = myProduto_Root.Familia_Nivel_3.ID;
                oRoot.Produto_Lead_Time = myProduto_Root.Lead_Time_Reposicao;
                oRoot.Produto_Pkey = myProduto_Root.ID;
                oRoot.Produto_UN = myProduto_Root.Unidade_Medida.ID;
                oRoot.Quantidade_Recursiva = dQuantidade_Base;
                oRoot.Quantidade_Unitaria = 1;
                oRoot.Possui_Filhos = true;
                oRoot.Prmo_Pai = string.Empty;
                // The root's own sheet ID, which replication uses as the source key for the root's
                // copy sheet.
                oRoot.Produto_Prmo_Pkey = myProduto_Root.Ficha_Tecnica.ID;

                objColecao_Produtos.Add(oRoot);
            }

            objSP = new Stored_Procedure("sp_Negocios_Producao_Estrutura_Pegar_Estrutura_Plana_Itens");
            objSP.Adicionar_Parametro("@prmo_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myProduto_Ficha_Tecnica.ID));
            myConexao.Carregar_Stored_Procedure(objSP);

            foreach (DataRow objDataRow in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                int iPrmiOrdem = Convert.ToInt32(objDataRow["prmi_order"]);
                string sPkey = objDataRow["prmi_prod_fkey"].ToString();
                string sClassificacao_Prod_Pkey = sClassificacao_Prod_Pkey_Pai + "/" + sPkey;
                string sClassificacao = string.Format("{0}.{1}", sClassificacao_Pai, iPrmiOrdem);
                double dQty = Convert.ToDouble(objDataRow["prmi_qty"]);

                clsProduto_Ficha_Tecnica_Item objFT_Item = new clsProduto_Ficha_Tecnica_Item(mySessao, myConexao);
                objFT_Item.ID = objDataRow["prmi_pkey"].ToString();
                objFT_Item.Carregar();

                Estrutura_Item obj = new Estrutura_Item(mySessao, myConexao, objFT_Item);
                obj.Eh_Fantasma = Convert.ToBoolean(objDataRow["prmo_use_child"]);
                obj.Nivel_Considerando_Fantasma = 1;
                obj.Classificacao = sClassificacao;
                obj.Classificacao_Pai = sClassificacao_Pai;
                obj.Classificacao_Prod_Pkey = sClassificacao_Prod_Pkey;
                obj.Classificacao_Prod_Pkey_Pai = sClassificacao_Prod_Pkey_Pai;

                // An item is online when it has no pinned sheet, meaning the key is blank or
                // equals Guid.Empty. Offline items are expanded from the pinned sheet instead of
                // the product's current one.
                obj.Eh_Estrutura_Online = objFT_Item.Prmi_Offline_prmo_fkey.IsNullOrWhiteSpace() || objFT_Item.Prmi_Offline_prmo_fkey == Guid.Empty.ToString();
                obj.Ordem = iPrmiOrdem;
                obj.Produto_Codigo = objDataRow["prod_bar__code"].ToString();
                obj.Produto_Custo_Reposicao = Convert.ToDouble(objDataRow["prod_buy__pric"]);
                obj.Produto_Descricao = objDataRow["prod_desc"].ToString();
                obj.Produto_Eh_Ativo = objDataRow["prod_type"].ToString().Trim() == "2";
                obj.Produto_Eh_Servico = Convert.ToBoolean(objDataRow["prod_service"]);
                obj.Produto_Fal3_Pkey = objDataRow["prod_fal3_fkey"].ToString();
                obj.Produto_Lead_Time = Convert.ToDouble(objDataRow["prod_lead_time"]);
                obj.Produto_Pkey = sPkey;
                obj.Produto_UN = objDataRow["prod_unit"].ToString();
                obj.Quantidade_Recursiva = dQty * dQuantidade_Base;
                obj.Quantidade_Unitaria = dQty;
                // Stays false until the recursion finds at least one child for this item.
                obj.Possui_Filhos = false; //Será recursivo
                obj.Prmo_Pai = myProduto_Ficha_Tecnica.ID;
                obj.Produto_Prmo_Pkey = objDataRow["prod_prmo_fkey"].ToString();

                objColecao_Produtos.Add(obj);

                // A phantom passes its own level to its children, and any other item passes level
                // plus one. So children of a level-1 phantom are also level 1, while children of a
                // normal level-1 item are level 2.
                _Pegar_Estrutura_Plana_Recursiva(objColecao_Produtos, obj, (obj.Eh_Fantasma ? obj.Nivel_Considerando_Fantasma : obj.Nivel_Considerando_Fantasma + 1));
            }

            return objColecao_Produtos;
        }

        /// <summary>
        /// Asks for rows tied to the parent product and chooses a sheet for each. A non-empty sheet
        /// marks the parent as having children, and that sheet's items are appended, each followed
        /// at once by its own recursion.
        /// </summary>
        private void _Pegar_Estrutura_Plana_Recursiva(List<Estrutura_Item> objColecao_Produtos, Estrutura_Item itemPai, int iNivel_Considerando_Fantasma)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Producao_Estrutura_Pegar_Estrutura_Plana_Recursiva");
            objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, itemPai.Produto_Pkey);
            myConexao.Carregar_Stored_Procedure(objSP);

            foreach (DataRow objDataRow in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                string sPrmo_PkeyFilho;

                // An offline parent always expands its pinned sheet. An online parent uses the
                // row's prod_prmo_fkey, and an empty key means the row adds no children.
                if (!itemPai.Eh_Estrutura_Online)
                    sPrmo_PkeyFilho = itemPai.Produto_Ficha_Tecnica_Item.Prmi_Offline_prmo_fkey;
                else if (objDataRow["prod_prmo_fkey"].ToString() != string.Empty)
                    sPrmo_PkeyFilho = objDataRow["prod_prmo_fkey"].ToString();
                else
                    sPrmo_PkeyFilho = string.Empty;

                if (sPrmo_PkeyFilho != string.Empty)
                {
                    itemPai.Possui_Filhos = true;

                    Stored_Procedure objSPFilhos = new Stored_Procedure("sp_Negocios_Producao_Estrutura_Pegar_Estrutura_Plana_Itens");
                    objSPFilhos.Adicionar_Parametro("@prmo_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sPrmo_PkeyFilho));
                    myConexao.Carregar_Stored_Procedure(objSPFilhos);

                    foreach (DataRow objDataRowFilho in objSPFilhos.Retorno_DataSet.Tables[0].Rows)
                    {
                        int iPrmiOrdem = Convert.ToInt32(objDataRowFilho["prmi_order"]);
                        string sPkey = objDataRowFilho["prmi_prod_fkey"].ToString();
                        string sClassificacao_Prod_Pkey = itemPai.Classificacao_Prod_Pkey + "/" + sPkey;
                        string sClassificacao = string.Format("{0}.{1}", itemPai.Classificacao, iPrmiOrdem);
                        double dQty = Convert.ToDouble(objDataRowFilho["prmi_qty"]);

                        clsProduto_Ficha_Tecnica_Item objFT_Item = new clsProduto_Ficha_Tecnica_Item(mySessao, myConexao);
                        objFT_Item.ID = objDataRowFilho["prmi_pkey"].ToString();
                        objFT_Item.Carregar();

                        Estrutura_Item obj = new Estrutura_Item(mySessao, myConexao, objFT_Item);
                        obj.Eh_Fantasma = Convert.ToBoolean(objDataRowFilho["prmo_use_child"]);
                        obj.Nivel_Considerando_Fantasma = iNivel_Considerando_Fantasma;
                        obj.Classificacao = sClassificacao;
                        obj.Classificacao_Pai = itemPai.Classificacao;
                        obj.Classificacao_Prod_Pkey = sClassificacao_Prod_Pkey;
                        obj.Classificacao_Prod_Pkey_Pai = itemPai.Classificacao_Prod_Pkey;

                        obj.Eh_Estrutura_Online = objFT_Item.Prmi_Offline_prmo_fkey.IsNullOrWhiteSpace() || objFT_Item.Prmi_Offline_prmo_fkey == Guid.Empty.ToString();
                        obj.Ordem = iPrmiOrdem;
                        obj.Produto_Codigo = objDataRowFilho["prod_bar__code"].ToString();
                        obj.Produto_Custo_Reposicao = Convert.ToDouble(objDataRowFilho["prod_buy__pric"]);
                        obj.Produto_Descricao = objDataRowFilho["prod_desc"].ToString();
                        obj.Produto_Eh_Ativo = objDataRowFilho["prod_type"].ToString().Trim() == "2";
                        obj.Produto_Eh_Servico = Convert.ToBoolean(objDataRowFilho["prod_service"]);
                        obj.Produto_Fal3_Pkey = objDataRowFilho["prod_fal3_fkey"].ToString();
                        obj.Produto_Lead_Time = Convert.ToDouble(objDataRowFilho["prod_lead_time"]);
                        obj.Produto_Pkey = sPkey;
                        obj.Produto_UN = objDataRowFilho["prod_unit"].ToString();
                        // Multiplies by the parent's cumulative quantity. For example, a parent at
                        // 6 with qty 2 gives 12.
                        obj.Quantidade_Recursiva = dQty * itemPai.Quantidade_Recursiva;
                        obj.Quantidade_Unitaria = dQty;
                        obj.Possui_Filhos = false; //Será recursivo
                        // The sheet this child was read from. The import maps it to find the sheet
                        // where the child's copy goes.
                        obj.Prmo_Pai = sPrmo_PkeyFilho;
                        obj.Produto_Prmo_Pkey = objDataRowFilho["prod_prmo_fkey"].ToString();

                        objColecao_Produtos.Add(obj);

                        _Pegar_Estrutura_Plana_Recursiva(objColecao_Produtos, obj, (obj.Eh_Fantasma ? obj.Nivel_Considerando_Fantasma : obj.Nivel_Considerando_Fantasma + 1));
                    }
                }
            }
        }

        /// <summary>
        /// A value of true keeps subassemblies and false keeps leaves. OrderBy is stable, so items
        /// with the same Nivel keep their depth-first order.
        /// </summary>
        public List<Estrutura_Item> Filtrar_Apenas_Possui_Filhos(List<Estrutura_Item> listEstrutura_Plana, bool bFiltro)
        {
            var listaFiltrada = listEstrutura_Plana
            .Where(item => item.Possui_Filhos == bFiltro)
            .OrderBy(item => item.Nivel);

            return listaFiltrada.ToList();
        }

        /// <summary>
        /// Keeps items at phantom-adjusted level 1 that are not phantoms. Non-phantom children of a
        /// level-1 phantom also sit at level 1, so they take its place, while the level-0 root is
        /// excluded.
        /// </summary>
        public List<Estrutura_Item> Filtrar_Apenas_Filhos_Imeadiatos(List<Estrutura_Item> listEstrutura_Plana)
        {
            List<Estrutura_Item> objColecaoFiltrada = new List<Estrutura_Item>();

            foreach (var objItem in listEstrutura_Plana)
            {
                if (objItem.Nivel_Considerando_Fantasma == 1 && !objItem.Eh_Fantasma) objColecaoFiltrada.Add(objItem);
            }

            return objColecaoFiltrada.ToList();
        }


        /// <summary>
        /// Recalculates replacement cost for every subassembly in the structure. Items are
        /// processed in descending Nivel, and Pegar_Custo_Reposicao_Filhos reads totals from the
        /// database, so each parent's total reflects any deeper cost already written in this loop.
        /// A subassembly listed twice is processed twice.
        /// </summary>
        public Exception Atualizar_Custo_Reposicao_Recursivo(Atualizar_Custo_Recursivo_Params config)
        {
            Exception objError = null;

            try
            {
                var listEstrutura_PlanaRQ_Original = Pegar_Estrutura_Plana(1);
                var listaPaiFilho = listEstrutura_PlanaRQ_Original.Where(item => item.Possui_Filhos ).OrderByDescending(item => item.Nivel).ToList();

                // The transaction starts after the structure is read. All updates commit together,
                // and the first error stops the loop and rolls everything back.
                myConexao.Transacao_Begin();

                foreach (var objItemPai in listaPaiFilho)
                {
                    // A helper Estrutura on the item's own sheet shares this connection, so its
                    // procedures run inside this transaction.
                    Estrutura objRecriar_Estrutura_via_Versao = new Estrutura(mySessao, myConexao, new clsProduto_Ficha_Tecnica(null) { ID = objItemPai.Produto_Prmo_Pkey });

                    //Recalcular custo 
                    objError = objRecriar_Estrutura_via_Versao.Atualizar_Custo_Offline_Filhos();
                    if (objError != null)
                    {
                        break;
                    }

                    double dCusto_Reposicao_Calculado = objRecriar_Estrutura_via_Versao.Pegar_Custo_Reposicao_Filhos(config.Ignorar_Produto_Descartavel, config.Ignorar_Servicos);

                    //Atualizar o item pai
                    if (dCusto_Reposicao_Calculado > 0 || !config.Nao_Atualizar_Custo_Reposicao_Zerado)
                    {
                        clsProduto objProdutoPai = new clsProduto(mySessao, myConexao);
                        objProdutoPai.ID = objItemPai.Produto_Pkey;

                        objProdutoPai.Atualizar_Custo_Reposicao(
                            dCusto_Reposicao_Calculado, 
                            config.LOG_Fonte_Alteracao,
                            config.LOG_Observacoes,
                            config.LOG_Compilacao
                        );
                        objProdutoPai = null;
                    }
                    objRecriar_Estrutura_via_Versao = null;
                }

                if (objError == null) myConexao.Transacao_Commit(false);
                else myConexao.Transacao_Rollback();

                return objError;
            }
            catch (Exception ex)
            {
                // The structure read happens before the transaction, so a failure there leaves
                // nothing to roll back.
                if (myConexao.Em_Transacao) myConexao.Transacao_Rollback();
                return ex;
            }
        }

        /// <summary>
        /// Reads one row of totals for this sheet. Total_Produto is always counted, and the
        /// disposable and service totals are added unless ignored. For example, 100, 10 and 5, with
        /// disposables ignored, gives 105.
        /// </summary>
        public double Pegar_Custo_Reposicao_Filhos(bool bIgnorar_Produto_Descartavel, bool bIgnorar_Servicos)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Atualizar_Custo_Reposicao_Apurar_Totais");
            objSP.Adicionar_Parametro("@prmi_prmo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myProduto_Ficha_Tecnica.ID));

            myConexao.Carregar_Stored_Procedure(objSP);
            double dCr_Filhos = Convert.ToDouble(objSP.Retorno_DataSet.Tables[0].Rows[0]["Total_Produto"]);
            if (!bIgnorar_Produto_Descartavel) dCr_Filhos += Convert.ToDouble(objSP.Retorno_DataSet.Tables[0].Rows[0]["Total_Produto_Descartavel"]);
            if (!bIgnorar_Servicos) dCr_Filhos += Convert.ToDouble(objSP.Retorno_DataSet.Tables[0].Rows[0]["Total_Servico"]);

            return dCr_Filhos;
        }

        /// <summary>
        /// Runs the offline cost update for this sheet's items and returns any exception instead of
        /// throwing. It opens no transaction, so it follows the caller's.
        /// </summary>
        public Exception Atualizar_Custo_Offline_Filhos()
        {
            try
            {
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Estrutura_Atualizar_Custo_Offline");
                objSP.Adicionar_Parametro("@prmi_prmo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myProduto_Ficha_Tecnica.ID));
                myConexao.Executar_Stored_Procedure(objSP);

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Sets Produto_Custo_Medio for each item from the given warehouse at the reference date.
        /// Without a connection it opens one from the logon string and closes only that one in
        /// finally. On failure, items already processed keep their new values.
        /// </summary>
        public Exception Preencher_Custo_Medio(List<Estrutura_Item> itens, DateTime dData_Referencia, BriveVan.Objetos.clsAlmoxarifado almoxarifado, EVRANO.ConexaoSqlClient objConexao = null)
        {
            bool objNovaConexao = false;

            try
            {
                if(objConexao == null)
                {
                    objConexao = new EVRANO.ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                    objNovaConexao = true;
                }

                clsAlmoxarifado objAlmoxarifado = new clsAlmoxarifado(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                // Only the key of the given warehouse is used, on an object bound to the current
                // global session and the chosen connection.
                objAlmoxarifado.Pkey = almoxarifado.Pkey;

                foreach (Estrutura_Item objItem in itens)
                {
                    // The product carries only its key and no session or connection, and the
                    // warehouse query runs on its own connection.
                    BriveVan.Objetos.clsProduto objProduto = new BriveVan.Objetos.clsProduto(null);
                    objProduto.ID = objItem.Produto_Pkey;

                    var custo_medio = objAlmoxarifado.Pegar_Custo_Medio(dData_Referencia, objProduto);
                    objItem.Produto_Custo_Medio = custo_medio;
                }

                objAlmoxarifado = null;
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objNovaConexao && objConexao != null)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Sets Produto_Custo_Ultima_Entrada for each item from its product's last purchase cost.
        /// The connection is handled as in Preencher_Custo_Medio: one is opened only when none is
        /// given, and closed only then.
        /// </summary>
        public Exception Preencher_Custo_Ultima_Entrada(List<Estrutura_Item> itens, EVRANO.ConexaoSqlClient objConexao = null)
        {
            bool objNovaConexao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new EVRANO.ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                    objNovaConexao = true;
                }

                clsAlmoxarifado objAlmoxarifado = new clsAlmoxarifado(GlobalUtil.Sessao.Sessao_Atual, objConexao);

                foreach (Estrutura_Item objItem in itens)
                {
                    // Bound to the global current session and the chosen connection, so
                    // Pegar_Custo_Ultima_Compra runs on that connection.
                    clsProduto objProduto = new clsProduto(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    objProduto.ID = objItem.Produto_Pkey;

                    double nUltima_Compra = objProduto.Pegar_Custo_Ultima_Compra();
                    objItem.Produto_Custo_Ultima_Entrada = nUltima_Compra;
                }

                objAlmoxarifado = null;
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objNovaConexao && objConexao != null)
                {
                    objConexao.Fechar();
                }
            }
        }

    }
}
