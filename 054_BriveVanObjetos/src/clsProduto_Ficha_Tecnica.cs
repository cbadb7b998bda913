/*
 * Reads and writes one product technical sheet (a bill of materials header with its component
 * items) through stored procedures on the connection and session held by the base class. Carregar
 * and Carregar_Por_Pedido_Venda_Item fetch a header row, then _Carregar_Campos copies its columns
 * and _Carregar_Filhos rebuilds Itens, with each item loading itself. The two Pegar_Resumo
 * overloads expand the component tree recursively, multiplying quantities level by level. One sums
 * leaf quantities per product; the other keeps one entry per occurrence with lead time, due date
 * and parent link. Most public methods need ID set to a GUID string first.
 */
using EVRANO;
using CALTARIX.Exceptions;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsProduto_Ficha_Tecnica : ClasseBase
    {
        #region Variáveis
        /// <summary>
        /// Itens is replaced only by loading; callers can change the list's contents but not swap
        /// the list.
        /// </summary>
        public List<clsProduto_Ficha_Tecnica_Item> Itens { get; private set; } = new List<clsProduto_Ficha_Tecnica_Item>();

        public string ID { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;
        /// <summary>
        /// Fantasma is stored in the prmo_use_child column, both on insert and on load.
        /// </summary>
        public bool Fantasma { get; set; } = false;
        public bool Bloqueado { get; set; } = false;
        public string TAG_Montagem { get; set; } = string.Empty;
        /// <summary>
        /// Set only by loading; it stays DateTime.MinValue after Inserir because the insert does
        /// not read the row back.
        /// </summary>
        public DateTime Data_Cricacao { get; private set; } = DateTime.MinValue;
        #endregion


        #region Construtores
        public clsProduto_Ficha_Tecnica(clsSessao objSessao) : base(objSessao) { }

        public clsProduto_Ficha_Tecnica(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsProduto_Ficha_Tecnica(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion


        void Salvar()
        {

        }

        public void Inserir()
        {
            // Every call creates a new key, so calling Inserir twice on one object inserts two
            // separate sheets and leaves ID holding the second one.
            ID = Guid.NewGuid().ToString();

            Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Ficha_Tecnica_Inserir_V2");
            objSP.Adicionar_Parametro("@prmo_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            objSP.Adicionar_Parametro("@prmo_memo", SqlDbType.VarChar, Observacoes);
            // The creating user comes from the session, so mySessao.Usuario must be set before
            // inserting.
            objSP.Adicionar_Parametro("@prmo_cuse_fkey", SqlDbType.Char, mySessao.Usuario.ID);
            objSP.Adicionar_Parametro("@prmo_use_child", SqlDbType.Bit, Fantasma);
            objSP.Adicionar_Parametro("@prmo_bloqueado", SqlDbType.Bit, Bloqueado);
            objSP.Adicionar_Parametro("@prmo_tag_montagem", SqlDbType.VarChar, TAG_Montagem);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                // Marks the object as loaded even though Data_Cricacao and Itens are not read back
                // from the database.
                myCarregado = true;
            }
            catch (System.Exception ex) { throw Erros.Traduzir_Erro(ex); }
        }

        public bool Carregar()
        {
            // A blank ID is rejected before any database call; an ID that is not in GUID format
            // passes this check and fails in Guid.Parse below, outside the try, so that error is
            // not translated.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Ficha_Tecnica_Carregar_ID");

            objSP.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(ID));

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (System.Exception ex) { throw Erros.Traduzir_Erro(ex); }

            // With no matching row the fields keep their previous values and the method returns
            // false.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bTodos_Carregados = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null; //Para limpar o alocador
            return bTodos_Carregados;
        }

        /// <summary>
        /// No ID check here; the sheet is found through the sales order item's Pkey, and on success
        /// ID is overwritten with the sheet's own key.
        /// </summary>
        public bool Carregar_Por_Pedido_Venda_Item(clsPedido_Venda_Item objPedido_Venda_Item)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Ficha_Tecnica_Carregar_Por_Pedido_Venda_Item");
            objSP.Adicionar_Parametro("@prmo_seli_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objPedido_Venda_Item.Pkey));

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (System.Exception ex) { throw Erros.Traduzir_Erro(ex); }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bTodos_Carregados = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null; //Para limpar o alocador
            return bTodos_Carregados;
        }

        /// <summary>
        /// Reads only the first row; items are loaded again on every call and replace the
        /// previous contents of Itens.
        /// </summary>
        void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["prmo_pkey"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["prmo_memo"].ToString();
            // The bit column arrives as a boolean whose text is "True" or "False", which
            // Convert.ToBoolean parses; a null value becomes an empty string, which
            // Convert.ToBoolean rejects.
            Fantasma = System.Convert.ToBoolean(dsQry.Tables[0].Rows[0]["prmo_use_child"].ToString());
            Bloqueado = System.Convert.ToBoolean(dsQry.Tables[0].Rows[0]["prmo_bloqueado"].ToString());
            TAG_Montagem = dsQry.Tables[0].Rows[0]["prmo_tag_montagem"].ToString();
            Data_Cricacao = System.Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prmo_regi_date"]);

            // Runs after ID is set from the row, because the child query is keyed by that ID.
            _Carregar_Filhos();
        }

        void _Carregar_Filhos()
        {
            // Clearing first keeps repeated loads from accumulating duplicate items.
            Itens.Clear();
            Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Ficha_Tecnica_Carregar_Filhos");
            objSP.Adicionar_Parametro("@prmo_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            myConexao.Carregar_Stored_Procedure(objSP);

            foreach (DataRow drwLinha in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                clsProduto_Ficha_Tecnica_Item objProduto_Ficha_Tecnica = new clsProduto_Ficha_Tecnica_Item(mySessao, myConexao);
                objProduto_Ficha_Tecnica.ID = drwLinha["prmi_pkey"].ToString();

                // One extra database round trip per item, and no try here, so errors from item
                // loading reach the caller untranslated.
                objProduto_Ficha_Tecnica.Carregar();

                Itens.Add(objProduto_Ficha_Tecnica);
            }
        }

        /// <summary>
        /// Deletes the items only in the database; the in-memory Itens list is left as it is until
        /// the next load.
        /// </summary>
        public void Excluir_Itens()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("clsProduto_Ficha_Tecnica_Excluir_Itens");
            objSP.Adicionar_Parametro("@prmi_prmo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Updates only the database; the Observacoes property is not changed. A null argument
        /// fails on Trim.
        /// </summary>
        public void Atualizar_Observacoes(string sObservacoes)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("clsProduto_Ficha_Tecnica_Atualizar_Observacoes");
            objSP.Adicionar_Parametro("@prmo_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            objSP.Adicionar_Parametro("@prmo_memo", SqlDbType.VarChar, sObservacoes.Trim());
            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Flattened requirement list: each leaf product appears once with its total quantity for
        /// dQuantidade_Base units of this sheet.
        /// </summary>
        public List<clsFicha_Tecnica_Produto_Quantidade> Pegar_Resumo(double dQuantidade_Base)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            List<clsFicha_Tecnica_Produto_Quantidade> objColecao_Produtos = new List<clsFicha_Tecnica_Produto_Quantidade>();

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsFicha_Tecnica_Pegar_Resumo_Itens");
            objSP.Adicionar_Parametro("@prmo_pkey", SqlDbType.UniqueIdentifier, ID);
            myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            foreach (DataRow drwResultado in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                // Each top-level component starts with its quantity per unit times the base
                // quantity, e.g. 2 per unit with a base of 10 gives 20.
                _Pegar_Resumo_Recursivo(objColecao_Produtos, drwResultado["prmi_prod_fkey"].ToString(), Convert.ToDouble(drwResultado["prmi_qty"]) * dQuantidade_Base, drwResultado["prmi_offline_prmo_fkey"].ToString());
            }

            return objColecao_Produtos;
        }

        /// <summary>
        /// Adds into objColecao_Produtos in place; dQuantidade is already the cumulative quantity
        /// for this product along the current path.
        /// </summary>
        void _Pegar_Resumo_Recursivo(List<clsFicha_Tecnica_Produto_Quantidade> objColecao_Produtos, string sProd_Pkey, double dQuantidade, string sPrmo_Offline_Fkey)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsFicha_Tecnica_Pegar_Resumo_Recursivo");
            objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, sProd_Pkey);
            myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            // Each row returned for the product is handled in turn; a product for which the lookup
            // returns no rows adds nothing.
            foreach (DataRow drwResultado in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                // An offline sheet key from the parent item takes precedence; otherwise the
                // product's own sheet key is used; empty means the product has no sub-sheet.
                string sProduto_Prmo_Fkey = sPrmo_Offline_Fkey != string.Empty ? sPrmo_Offline_Fkey : ((drwResultado["prod_prmo_fkey"].ToString() != string.Empty) ? drwResultado["prod_prmo_fkey"].ToString() : string.Empty);

                if (sProduto_Prmo_Fkey != string.Empty)
                {
                    Stored_Procedure objSubProduto = new Stored_Procedure("sp_EVRANO_clsFicha_Tecnica_Pegar_Resumo_Recursivo_Item");
                    objSubProduto.Adicionar_Parametro("@prmo_pkey", SqlDbType.UniqueIdentifier, sProduto_Prmo_Fkey);
                    myConexao.Carregar_Stored_Procedure(objSubProduto, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                    foreach (DataRow drwResultado_Filho in objSubProduto.Retorno_DataSet.Tables[0].Rows)
                    {
                        // Quantities multiply down the tree: 20 of an assembly whose sheet lists 3
                        // of a part passes 60 for that part.
                        _Pegar_Resumo_Recursivo(objColecao_Produtos, drwResultado_Filho["prmi_prod_fkey"].ToString(), Convert.ToDouble(drwResultado_Filho["prmi_qty"]) * dQuantidade, drwResultado_Filho["prmi_offline_prmo_fkey"].ToString());
                    }
                }
                else
                {
                    clsProduto objProduto = new clsProduto(null);
                    objProduto.ID = sProd_Pkey;


                    // Leaves are merged by product ID, so a part reached through two paths with 40
                    // and 20 ends as one entry of 60.
                    clsFicha_Tecnica_Produto_Quantidade objItem = objColecao_Produtos.Find(r => r.Produto.ID == sProd_Pkey);

                    if (objItem == null)
                    {
                        objItem = new clsFicha_Tecnica_Produto_Quantidade();
                        objItem.Produto = objProduto;
                        objItem.Quandidade = dQuantidade;

                        objColecao_Produtos.Add(objItem);
                    }
                    else
                    {
                        objItem.Quandidade += dQuantidade;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps every occurrence separately instead of summing; ID_Pai is given to the top-level
        /// entries as Pai_ID and objProduto_Pai as their Produto_Pai. iLead_Time_Base is the lead
        /// time of the finished product and dData_Final_Base its due date.
        /// </summary>
        public List<clsFicha_Tecnica_Produto_Quantidade_LT> Pegar_Resumo(Guid? ID_Pai, bool bAdicionar_Itens_Intermediarios, clsProduto objProduto_Pai, double dQuantidade_Base, int iLead_Time_Base, DateTime dData_Final_Base, bool bDias_Uteis, bool bIncluir_Servico, bool bIncluir_Ignorados_Reposicao)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            List<clsFicha_Tecnica_Produto_Quantidade_LT> objColecao_Produtos = new List<clsFicha_Tecnica_Produto_Quantidade_LT>();

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsFicha_Tecnica_Pegar_Resumo_Itens");
            objSP.Adicionar_Parametro("@prmo_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            objSP.Adicionar_Parametro("@Incluir_Servico", SqlDbType.Bit, bIncluir_Servico);
            objSP.Adicionar_Parametro("@Incluir_Ignorados_Reposicao", SqlDbType.Bit, bIncluir_Ignorados_Reposicao);
            myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            // The shifted date does not depend on the row, so every top-level component gets the
            // same date: the base date minus the base lead time.
            foreach (DataRow drwResultado in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                DateTime dNova_Data_Final = DateTime.MinValue;

                // Lead time is subtracted either in calendar days or, when bDias_Uteis is set, in
                // working days via clsFeriado.
                if (!bDias_Uteis)
                    dNova_Data_Final = dData_Final_Base.AddDays(iLead_Time_Base * -1);
                else
                    dNova_Data_Final = clsFeriado.Adicionar_Dias_Uteis(null, dData_Final_Base, iLead_Time_Base * -1);

                // The component's own prod_lead_time is passed on, so it becomes the Lead_Time
                // recorded for that component and is subtracted again for its children.
                _Pegar_Resumo_Recursivo(ID_Pai, bAdicionar_Itens_Intermediarios, objColecao_Produtos, objProduto_Pai, drwResultado["prmi_prod_fkey"].ToString(), Convert.ToDouble(drwResultado["prmi_qty"]) * dQuantidade_Base, drwResultado["prmi_offline_prmo_fkey"].ToString(), Convert.ToInt16(drwResultado["prod_lead_time"]), dNova_Data_Final, bDias_Uteis, bIncluir_Servico, bIncluir_Ignorados_Reposicao);
            }

            return objColecao_Produtos;
        }

        /// <summary>
        /// iLead_Time_Base and dData_Final_Base here describe the current product: its own lead
        /// time and the date it is needed by. ID_Pai and objProduto_Pai identify the entry and
        /// product one level up.
        /// </summary>
        void _Pegar_Resumo_Recursivo(Guid? ID_Pai, bool bAdicionar_Itens_Intermediarios, List<clsFicha_Tecnica_Produto_Quantidade_LT> objColecao_Produtos, clsProduto objProduto_Pai, string sProd_Pkey, double dQuantidade, string sPrmo_Offline_Fkey, int iLead_Time_Base, DateTime dData_Final_Base, bool bDias_Uteis, bool bIncluir_Servico, bool bIncluir_Ignorados_Reposicao)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsFicha_Tecnica_Pegar_Resumo_Recursivo");
            objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, sProd_Pkey);
            myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            foreach (DataRow drwResultado in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                string sProduto_Prmo_Fkey = sPrmo_Offline_Fkey != string.Empty ? sPrmo_Offline_Fkey : ((drwResultado["prod_prmo_fkey"].ToString() != string.Empty) ? drwResultado["prod_prmo_fkey"].ToString() : string.Empty);

                if (sProduto_Prmo_Fkey != string.Empty)
                {
                    // Created even when intermediates are not listed; the children then carry a
                    // Pai_ID that matches no entry in the list.
                    Guid objID = Guid.NewGuid();

                    // The intermediate entry is added before its children, so a parent always
                    // precedes its descendants in the list.
                    if (bAdicionar_Itens_Intermediarios)
                    {
                        clsProduto objProduto = new clsProduto(null);
                        objProduto.ID = sProd_Pkey;


                        clsFicha_Tecnica_Produto_Quantidade_LT objItem = new clsFicha_Tecnica_Produto_Quantidade_LT();
                        objItem.Produto = objProduto;
                        objItem.Quandidade = dQuantidade;
                        objItem.Lead_Time = iLead_Time_Base;
                        objItem.Data_Final = dData_Final_Base;
                        objItem.Produto_Pai = objProduto_Pai;
                        objItem.Componente_Final = false;
                        objItem.ID = objID;
                        objItem.Pai_ID = ID_Pai;

                        objColecao_Produtos.Add(objItem);
                    }


                    Stored_Procedure objSubProduto = new Stored_Procedure("sp_EVRANO_clsFicha_Tecnica_Pegar_Resumo_Recursivo_Item");
                    objSubProduto.Adicionar_Parametro("@prmo_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sProduto_Prmo_Fkey));
                    objSubProduto.Adicionar_Parametro("@Incluir_Servico", SqlDbType.Bit, bIncluir_Servico);
                    objSubProduto.Adicionar_Parametro("@Incluir_Ignorados_Reposicao", SqlDbType.Bit, bIncluir_Ignorados_Reposicao);
                    myConexao.Carregar_Stored_Procedure(objSubProduto, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                    foreach (DataRow drwResultado_Filho in objSubProduto.Retorno_DataSet.Tables[0].Rows)
                    {
                        // A child is needed by this product's date minus this product's lead time.
                        // With a due date D, a finished lead time of 3 and a component lead time
                        // of 2, the component gets D minus 3 and its parts get D minus 5.
                        DateTime dNova_Data_Final = DateTime.MinValue;

                        if (!bDias_Uteis)
                            dNova_Data_Final = dData_Final_Base.AddDays(iLead_Time_Base * -1);
                        else
                            dNova_Data_Final = clsFeriado.Adicionar_Dias_Uteis(null, dData_Final_Base, iLead_Time_Base * -1);


                        // Children point to this intermediate product as Produto_Pai, carrying
                        // only its ID.
                        clsProduto objProduto = new clsProduto(null);
                        objProduto.ID = sProd_Pkey;


                        // The service and replenishment filters are passed down so every level of
                        // the tree uses the same selection.
                        _Pegar_Resumo_Recursivo(objID, bAdicionar_Itens_Intermediarios, objColecao_Produtos, objProduto, drwResultado_Filho["prmi_prod_fkey"].ToString(), Convert.ToDouble(drwResultado_Filho["prmi_qty"]) * dQuantidade, drwResultado_Filho["prmi_offline_prmo_fkey"].ToString(), Convert.ToInt16(drwResultado_Filho["prod_lead_time"]), dNova_Data_Final, bDias_Uteis, bIncluir_Servico, bIncluir_Ignorados_Reposicao);
                    }
                }
                else
                {
                    clsProduto objProduto = new clsProduto(null);
                    objProduto.ID = sProd_Pkey;


                    clsFicha_Tecnica_Produto_Quantidade_LT objItem = new clsFicha_Tecnica_Produto_Quantidade_LT();
                    objItem.Produto = objProduto;
                    objItem.Quandidade = dQuantidade;
                    objItem.Lead_Time = iLead_Time_Base;
                    objItem.Data_Final = dData_Final_Base;
                    objItem.Produto_Pai = objProduto_Pai;
                    // Leaves are marked final and get their own new ID, which no other entry uses
                    // as Pai_ID.
                    objItem.Componente_Final = true;
                    objItem.ID = Guid.NewGuid();
                    objItem.Pai_ID = ID_Pai;


                    objColecao_Produtos.Add(objItem);
                }
            }
        }

        /// <summary>
        /// Reads the Total column of the first returned row; 0 is returned when the procedure
        /// returns no rows.
        /// </summary>
        public double Pegar_Custo_Reposicao_Itens()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            double dValor_Retorno = 0;

            Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Ficha_Tecnica_Pegar_Custo_Reposicao_Itens");
            objSP.Adicionar_Parametro("@prmi_prmo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            myConexao.Carregar_Stored_Procedure(objSP);

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                dValor_Retorno = Convert.ToDouble(objSP.Retorno_DataSet.Tables[0].Rows[0]["Total"]);
            }

            return dValor_Retorno;
        }

        /// <summary>
        /// Each returned product carries only its ID from the prod_pkey column, nothing else is
        /// loaded; an empty list means no rows were returned.
        /// </summary>
        public List<clsProduto> Pegar_Produto_Pai()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Ficha_Tecnica_Pegar_Produto_Pai");
            objSP.Adicionar_Parametro("@prmo_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            myConexao.Carregar_Stored_Procedure(objSP);

            List<clsProduto> objColecao_Produtos = new List<clsProduto>();

            foreach (DataRow drwLinha in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                clsProduto objProduto = new clsProduto(mySessao);
                objProduto.ID = drwLinha["prod_pkey"].ToString();

                objColecao_Produtos.Add(objProduto);
            }

            return objColecao_Produtos;
        }
    }

    /// <summary>
    /// One entry per leaf product from the first Pegar_Resumo, with Quandidade holding the summed
    /// quantity.
    /// </summary>
    public class clsFicha_Tecnica_Produto_Quantidade
    {
        public clsProduto Produto;
        public double Quandidade;
    }

    /// <summary>
    /// One entry per occurrence from the lead-time Pegar_Resumo; ID and Pai_ID link entries into a
    /// tree, and Componente_Final is true only for products without a sub-sheet.
    /// </summary>
    public class clsFicha_Tecnica_Produto_Quantidade_LT
    {
        public Guid ID;
        /// <summary>
        /// Holds the caller's ID_Pai for top-level entries, and the generated ID of the enclosing
        /// intermediate product below that.
        /// </summary>
        public Guid? Pai_ID;
        public clsProduto Produto;
        public double Quandidade;
        /// <summary>
        /// The product's own lead time; Data_Final minus this value is the date passed on to its
        /// children.
        /// </summary>
        public int Lead_Time;
        public DateTime Data_Final;
        public clsProduto Produto_Pai;
        public bool Componente_Final;
    }
}
