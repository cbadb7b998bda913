/*
 * Reads, creates and queries a product composition record and its items through stored procedures.
 * It runs them on the session and connection inherited from ClasseBase. Inserir creates the record
 * under a new GUID. Carregar or Carregar_Por_Pedido_Venda_Item copies one row into the properties
 * and then rebuilds Itens, one query per item. The two Pegar_Resumo overloads walk the composition
 * tree recursively and multiply quantities level by level. The first merges the bottom-level
 * products into summed totals; the second keeps every node as its own entry, with parent links and
 * dates moved back by lead times. Most public methods need ID set, by loading or inserting, before
 * they are called.
 */
using System;
using System.Collections.Generic;

namespace BriveVan.Objetos
{
    #region Classe Principal

    /// <summary>
    /// The myConexao, mySessao and myCarregado members used below come from ClasseBase; every query
    /// in this class runs on that one inherited connection.
    /// </summary>
    public class clsProduto_Ficha_Tecnica : ClasseBase
    {
        /// <summary>
        /// Sent and read as the bit column prmo_use_child.
        /// </summary>
        public bool Fantasma { get; set; } = false;

        /// <summary>
        /// Sent and read as the bit column prmo_bloqueado.
        /// </summary>
        public bool Bloqueado { get; set; } = false;

        /// <summary>
        /// The private setter keeps the list reference fixed; its contents are filled only by
        /// _Carregar_Filhos and are never sent back by Inserir.
        /// </summary>
        public List<clsProduto_Ficha_Tecnica_Item> Itens { get; private set; } = new List<clsProduto_Ficha_Tecnica_Item>();

        /// <summary>
        /// Holds the GUID as text; most queries run Guid.Parse on it, so text that is not a GUID
        /// throws FormatException before any database call.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        public string Observacoes { get; set; } = string.Empty;

        public string TAG_Montagem { get; set; } = string.Empty;

        /// <summary>
        /// Set only from prmo_regi_date when a row is loaded, so after Inserir alone it stays
        /// DateTime.MinValue.
        /// </summary>
        public DateTime Data_Cricacao { get; private set; } = DateTime.MinValue;

        /// <summary>
        /// All three constructors only forward to ClasseBase; the third reuses an existing
        /// connection, which is how the loaded items share this object's connection.
        /// </summary>
        public clsProduto_Ficha_Tecnica(clsSessao objSessao) : base(objSessao)
        {

        }

        public clsProduto_Ficha_Tecnica(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }

        public clsProduto_Ficha_Tecnica(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao)  : base(objSessao, objConexao)
        {

        }

        private void Salvar()
        {

        }

        /// <summary>
        /// Each call makes a new GUID and overwrites ID, so the object then refers to the row just
        /// sent; Itens are not written here.
        /// </summary>
        public void Inserir()
        {
            ID = System.Guid.NewGuid().ToString();

            CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_clsProduto_Ficha_Tecnica_Inserir_V2");
            objStored.Adicionar_Parametro("@prmo_pkey",       System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(ID)             , false);
            objStored.Adicionar_Parametro("@prmo_memo",       System.Data.SqlDbType.VarChar         , Observacoes                       , false);
            // The creating user comes from the session, so mySessao and its Usuario must be set
            // before inserting.
            objStored.Adicionar_Parametro("@prmo_cuse_fkey",  System.Data.SqlDbType.Char            , mySessao.Usuario.ID               , false);
            objStored.Adicionar_Parametro("@prmo_use_child",  System.Data.SqlDbType.Bit             , Fantasma                          , false);
            objStored.Adicionar_Parametro("@prmo_bloqueado",  System.Data.SqlDbType.Bit             , Bloqueado                         , false);
            objStored.Adicionar_Parametro("@prmo_tag_montagem", System.Data.SqlDbType.VarChar       , TAG_Montagem                      , false);
            

            // Only the procedure call is wrapped; its exception is passed through Traduzir_Erro
            // and rethrown, and myCarregado becomes true only when the call returns.
            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
                myCarregado = true;
            }
            catch (Exception CALTARIX_Excecao)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(CALTARIX_Excecao);
            }
        }

        /// <summary>
        /// Returns true when the query yields at least one row and copies the first row into the
        /// properties; on false nothing is changed, including Itens.
        /// </summary>
        public bool Carregar()
        {
            // A blank ID is rejected with a translated CampoNaoPreenchido exception naming the
            // field, before any query.
            if (string.IsNullOrWhiteSpace(ID) == true)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_clsProduto_Ficha_Tecnica_Carregar_ID");
            objStored.Adicionar_Parametro("@ID", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(ID), false);

            try
            {
                // Failures of the query itself are translated; errors while copying the fields or
                // loading the items below are not.
                myConexao.Carregar_Stored_Procedure(objStored, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception CALTARIX_Excecao)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(CALTARIX_Excecao);
            }

            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored.Retorno_DataSet);
            }

            // The row count is read again here because the DataSet is disposed just after, and the
            // result must be taken before that.
            bool bAchou = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objStored.Retorno_DataSet.Dispose();
            objStored = null;

            return bAchou;
        }

        /// <summary>
        /// Same flow as Carregar but keyed by the order item's Pkey rather than ID, so it needs no
        /// ID beforehand; a null argument throws NullReferenceException and a non-GUID Pkey throws
        /// FormatException.
        /// </summary>
        public bool Carregar_Por_Pedido_Venda_Item(clsPedido_Venda_Item objPedido_Venda_Item)
        {
            CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_clsProduto_Ficha_Tecnica_Carregar_Por_Pedido_Venda_Item");
            objStored.Adicionar_Parametro("@prmo_seli_fkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(objPedido_Venda_Item.Pkey), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception CALTARIX_Excecao)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(CALTARIX_Excecao);
            }

            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored.Retorno_DataSet);
            }

            bool bAchou = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objStored.Retorno_DataSet.Dispose();
            objStored = null;

            return bAchou;
        }

        /// <summary>
        /// Reads only row 0 of the first table. The bit columns go through ToString and then
        /// Convert.ToBoolean, which accepts "True" or "False"; a DBNull would give an empty string
        /// and a FormatException.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["prmo_pkey"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["prmo_memo"].ToString();
            Fantasma    = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["prmo_use_child"].ToString());
            Bloqueado   = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["prmo_bloqueado"].ToString());
            TAG_Montagem = dsQry.Tables[0].Rows[0]["prmo_tag_montagem"].ToString();
            // Converted from the raw value, so a DBNull here throws InvalidCastException.
            Data_Cricacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prmo_regi_date"]);

            // Items replace the previous contents of Itens, so loading again does not repeat them.
            // Each item runs its own load query.
            _Carregar_Filhos();
        }

        /// <summary>
        /// Runs one query for the item keys and then one Carregar per item. The calls are not
        /// wrapped, so their exceptions reach the caller untranslated.
        /// </summary>
        private void _Carregar_Filhos()
        {
            Itens.Clear();
            CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_clsProduto_Ficha_Tecnica_Carregar_Filhos");
            objStored.Adicionar_Parametro("@prmo_pkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(ID), false);

            myConexao.Carregar_Stored_Procedure(objStored);

            foreach (System.Data.DataRow dr in objStored.Retorno_DataSet.Tables[0].Rows)
            {
                // Each item gets this object's session and connection, so all loads share one
                // connection.
                clsProduto_Ficha_Tecnica_Item objItem = new clsProduto_Ficha_Tecnica_Item(mySessao, myConexao);
                objItem.ID = dr["prmi_pkey"].ToString();

                objItem.Carregar();

                Itens.Add(objItem);
            }
        }

        /// <summary>
        /// Deletes the item rows in the database for this parent key but leaves the in-memory Itens
        /// list as it was; call Carregar again to see the change.
        /// </summary>
        public void Excluir_Itens()
        {
            if (string.IsNullOrWhiteSpace(ID) == true)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("clsProduto_Ficha_Tecnica_Excluir_Itens");
            objStored.Adicionar_Parametro("@prmi_prmo_fkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(ID), false);
            myConexao.Executar_Stored_Procedure(objStored);
        }

        /// <summary>
        /// Sends the trimmed text but does not change the Observacoes property; a null argument
        /// throws NullReferenceException at Trim.
        /// </summary>
        public void Atualizar_Observacoes(string sObservacoes)
        {
            if (string.IsNullOrWhiteSpace(ID) == true)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("clsProduto_Ficha_Tecnica_Atualizar_Observacoes");
            objStored.Adicionar_Parametro("@prmo_pkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(ID), false);
            objStored.Adicionar_Parametro("@prmo_memo", System.Data.SqlDbType.VarChar, sObservacoes.Trim(), false);
            myConexao.Executar_Stored_Procedure(objStored);
        }

        /// <summary>
        /// Retorn uma coleção com o resumo total deste produto
        /// </summary>
        /// <param name="dQuantidade_Base">Quantidade Base</param>
        public List<clsFicha_Tecnica_Produto_Quantidade> Pegar_Resumo(decimal dQuantidade_Base)
        {
            if (string.IsNullOrWhiteSpace(ID) == true)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            // Each entry is one bottom-level product with its total quantity across every branch
            // of the tree.
            List<clsFicha_Tecnica_Produto_Quantidade> objColecao_Produtos = new List<clsFicha_Tecnica_Produto_Quantidade>();

            //Buscar os itens da composição
            CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_EVRANO_clsFicha_Tecnica_Pegar_Resumo_Itens");
            // ID is passed here as the string itself, not parsed into a Guid as in the other
            // calls.
            objStored.Adicionar_Parametro("@prmo_pkey", System.Data.SqlDbType.UniqueIdentifier, ID, false);
            myConexao.Carregar_Stored_Procedure(objStored, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            // Each top-level item starts with its quantity times the base; for example prmi_qty 2
            // and dQuantidade_Base 10 pass 20 down.
            foreach (System.Data.DataRow drv in objStored.Retorno_DataSet.Tables[0].Rows)
            {
                _Pegar_Resumo_Recursivo(objColecao_Produtos,
                                        drv["prmi_prod_fkey"].ToString(),
                                        (Convert.ToDecimal(drv["prmi_qty"]) * dQuantidade_Base),
                                        drv["prmi_offline_prmo_fkey"].ToString());
            }

            return objColecao_Produtos;
        }

        /// <summary>
        /// For each row returned for the product, picks a composition to expand. If one is found it
        /// recurses into that composition's items; if not, the product is a bottom-level one and is
        /// merged into the list. Recursion ends only at products that resolve to no composition
        /// key.
        /// </summary>
        private void _Pegar_Resumo_Recursivo(List<clsFicha_Tecnica_Produto_Quantidade> objColecao_Produtos, string sProd_Pkey, decimal dQuantidade, string sPrmo_Offline_Fkey)
        {
            //Buscar se o item em questao possui alguma ficha ou offline
            CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_EVRANO_clsFicha_Tecnica_Pegar_Resumo_Recursivo");
            objStored.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, sProd_Pkey, false);
            myConexao.Carregar_Stored_Procedure(objStored, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            foreach (System.Data.DataRow drv in objStored.Retorno_DataSet.Tables[0].Rows)
            {
                string sFicha_Tecnica = string.Empty;

                // A composition key given on the parent item takes precedence over the product's
                // own prod_prmo_fkey, and it applies to every row returned for this product.
                if (sPrmo_Offline_Fkey != string.Empty)
                {
                    sFicha_Tecnica = sPrmo_Offline_Fkey;
                }
                else if (drv["prod_prmo_fkey"].ToString() != string.Empty)
                {
                    sFicha_Tecnica = drv["prod_prmo_fkey"].ToString();
                }
                else
                {
                    sFicha_Tecnica = string.Empty;
                }

                if (sFicha_Tecnica != string.Empty)
                {
                    //Buscar os itens da composição
                    CALTARIX.Stored_Procedure objStored_Item = new CALTARIX.Stored_Procedure("sp_EVRANO_clsFicha_Tecnica_Pegar_Resumo_Recursivo_Item");
                    objStored_Item.Adicionar_Parametro("@prmo_pkey", System.Data.SqlDbType.UniqueIdentifier, sFicha_Tecnica, false);
                    myConexao.Carregar_Stored_Procedure(objStored_Item, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                    foreach (System.Data.DataRow drv_Item in objStored_Item.Retorno_DataSet.Tables[0].Rows)
                    {
                        // Quantities multiply down the levels: a child with prmi_qty 3 under a
                        // parent quantity of 20 is passed 60.
                        _Pegar_Resumo_Recursivo(objColecao_Produtos,
                                                 drv_Item["prmi_prod_fkey"].ToString(),
                                                 (Convert.ToDecimal(drv_Item["prmi_qty"]) * dQuantidade),
                                                 drv_Item["prmi_offline_prmo_fkey"].ToString());
                    }
                }
                else
                {
                    // The product object is created with a null session and carries only its key.
                    clsProduto objProduto = new clsProduto(null);
                    objProduto.Pkey = sProd_Pkey;

                    // Matches on the Pkey string, so the same product reached through different
                    // branches is summed: 60 from one branch plus 20 from another gives one entry
                    // with 80.
                    clsFicha_Tecnica_Produto_Quantidade objProd_Quantidade = objColecao_Produtos.Find(x =>
                    {
                        return (x.Produto.Pkey== sProd_Pkey);
                    });
                    if (objProd_Quantidade == null)
                    {
                        objProd_Quantidade = new clsFicha_Tecnica_Produto_Quantidade();
                        objProd_Quantidade.Produto = objProduto;
                        objProd_Quantidade.Quandidade = dQuantidade;

                        objColecao_Produtos.Add(objProd_Quantidade);
                    }
                    else
                    {
                        objProd_Quantidade.Quandidade += dQuantidade;
                    }
                }
            }
        }

        /// <summary>
        /// Returns every node of the tree as a separate entry, linked by ID and Pai_ID. The given
        /// ID_Pai and objProduto_Pai become the parent of the top-level entries. The two bIncluir
        /// flags go to the item query at every level.
        /// </summary>
        public List<clsFicha_Tecnica_Produto_Quantidade_LT> Pegar_Resumo(Guid? ID_Pai,
                                                                         bool bAdicionar_Itens_Intermediarios,
                                                                         clsProduto objProduto_Pai,
                                                                         decimal dQuantidade_Base,
                                                                         int    iLead_Time_Base,
                                                                         DateTime dData_Final_Base,
                                                                         bool bDias_Uteis,
                                                                         bool bIncluir_Servico,
                                                                         bool bIncluir_Ignorados_Reposicao)
        {
            if (string.IsNullOrWhiteSpace(ID) == true)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            List<clsFicha_Tecnica_Produto_Quantidade_LT> objColecao_Produtos = new List<clsFicha_Tecnica_Produto_Quantidade_LT>();

            //Buscar os itens da composição
            CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_EVRANO_clsFicha_Tecnica_Pegar_Resumo_Itens");
            // ID is parsed to a Guid here, unlike the first overload.
            objStored.Adicionar_Parametro("@prmo_pkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(ID), false);
            objStored.Adicionar_Parametro("@Incluir_Servico", System.Data.SqlDbType.Bit, bIncluir_Servico, false);
            objStored.Adicionar_Parametro("@Incluir_Ignorados_Reposicao", System.Data.SqlDbType.Bit, bIncluir_Ignorados_Reposicao, false);
            myConexao.Carregar_Stored_Procedure(objStored, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            foreach (System.Data.DataRow drv in objStored.Retorno_DataSet.Tables[0].Rows)
            {
                //O Leadtime é sempre pra antes, diminui

                DateTime objData_Final_Item;
                // Every top-level item gets the base date moved back by iLead_Time_Base, the
                // caller's lead time rather than the item's own; for example the 20th with 5
                // calendar days gives the 15th.
                if (bDias_Uteis == false)
                {
                    objData_Final_Item = dData_Final_Base.AddDays(iLead_Time_Base * -1);
                }
                else
                {
                    // With bDias_Uteis the lead time is passed negated to
                    // clsFeriado.Adicionar_Dias_Uteis, so the shift counts working days instead.
                    objData_Final_Item = clsFeriado.Adicionar_Dias_Uteis(null, dData_Final_Base, iLead_Time_Base * -1, "");
                }

                _Pegar_Resumo_Recursivo(ID_Pai,
                                         bAdicionar_Itens_Intermediarios,
                                         objColecao_Produtos,
                                         objProduto_Pai,
                                         drv["prmi_prod_fkey"].ToString(),
                                         (Convert.ToDecimal(drv["prmi_qty"]) * dQuantidade_Base),
                                         drv["prmi_offline_prmo_fkey"].ToString(),
                                         Convert.ToInt16(drv["prod_lead_time"]),
                                         objData_Final_Item,
                                         bDias_Uteis,
                                         bIncluir_Servico,
                                         bIncluir_Ignorados_Reposicao);
            }

            return objColecao_Produtos;
        }

        /// <summary>
        /// Same branching as the first recursive method, but it never merges anything. A node that
        /// has a composition becomes an intermediate entry, if requested, and its children recurse;
        /// a node without one becomes a final entry.
        /// </summary>
        private void _Pegar_Resumo_Recursivo(Guid? ID_Pai,
                                             bool bAdicionar_Itens_Intermediarios,
                                             List<clsFicha_Tecnica_Produto_Quantidade_LT> objColecao_Produtos,
                                             clsProduto objProduto_Pai,
                                             string sProd_Pkey,
                                             decimal dQuantidade,
                                             string sPrmo_Offline_Fkey,
                                             int iLead_Time_Base,
                                             DateTime dData_Final_Base,
                                             bool bDias_Uteis,
                                             bool bIncluir_Servico,
                                             bool bIncluir_Ignorados_Reposicao)
        {
            //Buscar se o item em questao possui alguma ficha ou offline
            CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_EVRANO_clsFicha_Tecnica_Pegar_Resumo_Recursivo");
            objStored.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, sProd_Pkey, false);
            myConexao.Carregar_Stored_Procedure(objStored, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            foreach (System.Data.DataRow drv in objStored.Retorno_DataSet.Tables[0].Rows)
            {
                string sFicha_Tecnica = string.Empty;

                if (sPrmo_Offline_Fkey != string.Empty)
                {
                    sFicha_Tecnica = sPrmo_Offline_Fkey;
                }
                else if (drv["prod_prmo_fkey"].ToString() != string.Empty)
                {
                    sFicha_Tecnica = drv["prod_prmo_fkey"].ToString();
                }
                else
                {
                    sFicha_Tecnica = string.Empty;
                }

                if (sFicha_Tecnica != string.Empty)
                {
                    //São os filhos do atual, então gera um Guid para eles
                    Guid objID_Item = System.Guid.NewGuid();

                    //Adiciona o pai apenas se não for o pedido de venda no objeto de retorno
                    if (bAdicionar_Itens_Intermediarios == true)
                    {
                        clsProduto objProduto = new clsProduto(null);
                        objProduto.Pkey = sProd_Pkey;
                        //Adiciona o item de ficha tecnica ao objeto
                        clsFicha_Tecnica_Produto_Quantidade_LT objProd_Quantidade = new clsFicha_Tecnica_Produto_Quantidade_LT();
                        objProd_Quantidade.Produto = objProduto;
                        objProd_Quantidade.Quandidade = dQuantidade;
                        objProd_Quantidade.Lead_Time = iLead_Time_Base;
                        objProd_Quantidade.Data_Final = dData_Final_Base;
                        objProd_Quantidade.Produto_Pai = objProduto_Pai;
                        objProd_Quantidade.Componente_Final = false;
                        objProd_Quantidade.ID = objID_Item;
                        objProd_Quantidade.Pai_ID = ID_Pai;
                        objColecao_Produtos.Add(objProd_Quantidade);
                    }

                    //Buscar os itens da composição
                    CALTARIX.Stored_Procedure objStored_Item = new CALTARIX.Stored_Procedure("sp_EVRANO_clsFicha_Tecnica_Pegar_Resumo_Recursivo_Item");
                    // The chosen composition key must be GUID text; Guid.Parse throws
                    // FormatException otherwise.
                    objStored_Item.Adicionar_Parametro("@prmo_pkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(sFicha_Tecnica), false);
                    objStored_Item.Adicionar_Parametro("@Incluir_Servico", System.Data.SqlDbType.Bit, bIncluir_Servico, false);
                    objStored_Item.Adicionar_Parametro("@Incluir_Ignorados_Reposicao", System.Data.SqlDbType.Bit, bIncluir_Ignorados_Reposicao, false);
                    myConexao.Carregar_Stored_Procedure(objStored_Item, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                    foreach (System.Data.DataRow drv_Item in objStored_Item.Retorno_DataSet.Tables[0].Rows)
                    {
                        DateTime objData_Final_Filho;
                        if (bDias_Uteis == false)
                        {
                            // Children end before this node starts: the node's date minus its lead
                            // time, for example the 15th with lead time 3 gives the 12th. Every
                            // child of the node gets the same date.
                            objData_Final_Filho = dData_Final_Base.AddDays(iLead_Time_Base * -1);
                        }
                        else
                        {
                            objData_Final_Filho = clsFeriado.Adicionar_Dias_Uteis(null, dData_Final_Base, iLead_Time_Base * -1, "");
                        }

                        // Each child's Produto_Pai is the current product, holding only its key.
                        clsProduto objProduto = new clsProduto(null);
                        objProduto.Pkey = sProd_Pkey;

                        _Pegar_Resumo_Recursivo(objID_Item,
                                                 bAdicionar_Itens_Intermediarios,
                                                 objColecao_Produtos,
                                                 objProduto,
                                                 drv_Item["prmi_prod_fkey"].ToString(),
                                                 (Convert.ToDecimal(drv_Item["prmi_qty"]) * dQuantidade),
                                                 drv_Item["prmi_offline_prmo_fkey"].ToString(),
                                                 Convert.ToInt16(drv_Item["prod_lead_time"]),
                                                 objData_Final_Filho,
                                                 bDias_Uteis,
                                                 bIncluir_Servico,
                                                 bIncluir_Ignorados_Reposicao);
                    }
                }
                else
                {
                    // Bottom-level entries are never merged: the same product reached by two paths
                    // gives two entries, each with a new GUID and Componente_Final true.
                    clsProduto objProduto = new clsProduto(null);
                    objProduto.Pkey = sProd_Pkey;
                    //POde pendurar a leadtime, pq nao é produto composto
                    clsFicha_Tecnica_Produto_Quantidade_LT objProd_Quantidade = new clsFicha_Tecnica_Produto_Quantidade_LT();
                    objProd_Quantidade.Produto = objProduto;
                    objProd_Quantidade.Quandidade = dQuantidade;
                    objProd_Quantidade.Lead_Time = iLead_Time_Base;
                    objProd_Quantidade.Data_Final = dData_Final_Base;
                    objProd_Quantidade.Produto_Pai = objProduto_Pai;
                    objProd_Quantidade.Componente_Final = true;
                    objProd_Quantidade.ID = System.Guid.NewGuid();
                    objProd_Quantidade.Pai_ID = ID_Pai;
                    objColecao_Produtos.Add(objProd_Quantidade);
                }
            }
        }

        /// <summary>
        /// Returns the Total column of the first row, or 0 when there are no rows; a DBNull Total
        /// would throw InvalidCastException.
        /// </summary>
        public decimal Pegar_Custo_Reposicao_Itens()
        {
            if (string.IsNullOrWhiteSpace(ID) == true)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            decimal dTotal = 0;

            CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_clsProduto_Ficha_Tecnica_Pegar_Custo_Reposicao_Itens");
            objStored.Adicionar_Parametro("@prmi_prmo_fkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(ID), false);

            myConexao.Carregar_Stored_Procedure(objStored);

            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                dTotal = Convert.ToDecimal(objStored.Retorno_DataSet.Tables[0].Rows[0]["Total"]);
            }

            return dTotal;
        }

        /// <summary>
        /// Each returned row becomes a clsProduto with the current session and only Pkey set; no
        /// rows give an empty list.
        /// </summary>
        public List<clsProduto> Pegar_Produto_Pai()
        {
            if (string.IsNullOrWhiteSpace(ID) == true)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_clsProduto_Ficha_Tecnica_Pegar_Produto_Pai");
            objStored.Adicionar_Parametro("@prmo_pkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(ID), false);

            myConexao.Carregar_Stored_Procedure(objStored);

            List<clsProduto> objColecao = new List<clsProduto>();
            foreach (System.Data.DataRow dr in objStored.Retorno_DataSet.Tables[0].Rows)
            {
                clsProduto objProduto = new clsProduto(mySessao);
                objProduto.Pkey = dr["prod_pkey"].ToString();

                objColecao.Add(objProduto);
            }

            return objColecao;
        }
    }

    #endregion

    #region Classes Complementares

    /// <summary>
    /// Result entry of the first Pegar_Resumo: one per product key, with Quandidade holding the
    /// summed quantity.
    /// </summary>
    public class clsFicha_Tecnica_Produto_Quantidade
    {
        public clsProduto Produto;
        public decimal    Quandidade;
    }

    /// <summary>
    /// Result entry of the second Pegar_Resumo; the entries form a tree through ID and Pai_ID.
    /// </summary>
    public class clsFicha_Tecnica_Produto_Quantidade_LT
    {
        public Guid      ID;
        /// <summary>
        /// Holds the parent entry's ID, or the ID_Pai passed for top-level entries, which may be
        /// null.
        /// </summary>
        public Guid?     Pai_ID;
        public clsProduto Produto;
        public decimal    Quandidade;
        /// <summary>
        /// The lead time this node was given; its children's Data_Final is this node's Data_Final
        /// moved back by this value.
        /// </summary>
        public int        Lead_Time;
        public DateTime   Data_Final;
        public clsProduto Produto_Pai;
        /// <summary>
        /// True for bottom-level products, false for intermediate entries that have a composition
        /// of their own.
        /// </summary>
        public bool       Componente_Final;
    }

    #endregion
}
