/*
 * Stores and reads product technical sheets through stored procedures on the connection inherited
 * from ClasseBase. A sheet is inserted with a newly generated key, and it can be loaded by its own
 * ID or through a sales order item. Loading fills the header fields and then rebuilds Itens by
 * loading each child item. Most members need ID to hold a GUID string first. The two Pegar_Resumo
 * overloads walk nested sheets recursively: one adds up leaf quantities per product, and the other
 * returns one entry per path, with lead times, back-scheduled dates and parent links.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsProduto_Ficha_Tecnica : ClasseBase
    {
        /// <summary>
        /// Only _Carregar_Filhos fills this list, and it clears it first. The private setter keeps
        /// the same list instance for callers, so references taken earlier see each reload.
        /// </summary>
        public List<clsProduto_Ficha_Tecnica_Item> Itens { get; private set; } = new List<clsProduto_Ficha_Tecnica_Item>();
        /// <summary>
        /// Stored as text but sent as a UniqueIdentifier, so most methods run Guid.Parse on it,
        /// which throws FormatException when the text is not a GUID.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;
        public bool Fantasma { get; set; } = false;
        public bool Bloqueado { get; set; } = false;
        public string TAG_Montagem { get; set; } = string.Empty;
        /// <summary>
        /// Only _Carregar_Campos sets this from the loaded row, so after Inserir alone it stays
        /// DateTime.MinValue.
        /// </summary>
        public DateTime Data_Cricacao { get; private set; } = DateTime.MinValue;

        public clsProduto_Ficha_Tecnica(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsProduto_Ficha_Tecnica(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsProduto_Ficha_Tecnica(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        private void Salvar()
        {
        }

        public void Inserir()
        {
            // Every call replaces ID with a fresh GUID before building the procedure call, so an
            // ID that was loaded or assigned earlier is never reused here.
            ID = Guid.NewGuid().ToString();

            Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Ficha_Tecnica_Inserir_V2");
            objSP.Adicionar_Parametro("@prmo_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            objSP.Adicionar_Parametro("@prmo_memo", SqlDbType.VarChar, Observacoes);
            objSP.Adicionar_Parametro("@prmo_cuse_fkey", SqlDbType.Char, mySessao.Usuario.ID);
            objSP.Adicionar_Parametro("@prmo_use_child", SqlDbType.Bit, Fantasma);
            objSP.Adicionar_Parametro("@prmo_bloqueado", SqlDbType.Bit, Bloqueado);
            objSP.Adicionar_Parametro("@prmo_tag_montagem", SqlDbType.VarChar, TAG_Montagem);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                // The loaded flag is set only after the procedure returns without error. Itens and
                // Data_Cricacao are not touched by an insert.
                myCarregado = true;
            }
            catch (Exception ex)
            {
                // Any failure is passed to Erros.Traduzir_Erro, and the exception it returns is
                // thrown in place of the original.
                throw Erros.Traduzir_Erro(ex);
            }
        }
        public bool Carregar()
        {
            // A missing ID is rejected before any database call is made.
            if (String.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Ficha_Tecnica_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(ID));

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // With no matching row the fields keep their previous values and the method returns
            // false.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool returnValue = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The fields have already been copied out by _Carregar_Campos, so the result set is
            // disposed before returning.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return returnValue;
        }

        /// <summary>
        /// Does not need ID beforehand: the sheet is found through the sales order item's Pkey,
        /// which must be a GUID string. On a match, ID is overwritten from the returned row.
        /// </summary>
        public bool Carregar_Por_Pedido_Venda_Item(clsPedido_Venda_Item objPedido_Venda_Item)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Ficha_Tecnica_Carregar_Por_Pedido_Venda_Item");
            objSP.Adicionar_Parametro("@prmo_seli_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objPedido_Venda_Item.Pkey));

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool returnValue = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return returnValue;
        }

        /// <summary>
        /// Reads only the first row of the first table, so callers must check that a row exists
        /// first. Both callers do this.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["prmo_pkey"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["prmo_memo"].ToString();
            // The bit column's text form, "True" or "False", is what Convert.ToBoolean parses
            // here. A null column would produce an empty string, and that string does not parse.
            Fantasma = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["prmo_use_child"].ToString());
            Bloqueado = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["prmo_bloqueado"].ToString());
            TAG_Montagem = dsQry.Tables[0].Rows[0]["prmo_tag_montagem"].ToString();
            Data_Cricacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prmo_regi_date"]);

            // This must run after ID is set from the row, because _Carregar_Filhos builds its
            // query from ID.
            _Carregar_Filhos();
        }

        private void _Carregar_Filhos()
        {
            // Clearing first means loading again does not duplicate entries.
            Itens.Clear();
            Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Ficha_Tecnica_Carregar_Filhos");
            objSP.Adicionar_Parametro("@prmo_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            myConexao.Carregar_Stored_Procedure(objSP);

            // Each item is loaded with its own call on the shared connection, so loading costs one
            // round trip per item. The loaded items replace the previous contents of Itens.
            foreach (DataRow objItem in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                // Each item shares this object's session and connection instead of opening its
                // own.
                clsProduto_Ficha_Tecnica_Item objfTecnica_Item = new clsProduto_Ficha_Tecnica_Item(mySessao, myConexao);
                objfTecnica_Item.ID = objItem["prmi_pkey"].ToString();
                objfTecnica_Item.Carregar();
                Itens.Add(objfTecnica_Item);
            }
        }

        /// <summary>
        /// Deletes the item rows on the database side only. The in-memory Itens list is left
        /// unchanged until the next load.
        /// </summary>
        public void Excluir_Itens()
        {
            if (String.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("clsProduto_Ficha_Tecnica_Excluir_Itens");
            objSP.Adicionar_Parametro("@prmi_prmo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));

            myConexao.Executar_Stored_Procedure(objSP);

        }

        /// <summary>
        /// Writes the trimmed text straight to the database without updating the Observacoes
        /// property. A null argument throws at Trim before any call is made.
        /// </summary>
        public void Atualizar_Observacoes(string sObservacoes)
        {
            if (String.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("clsProduto_Ficha_Tecnica_Atualizar_Observacoes");
            objSP.Adicionar_Parametro("@prmo_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            objSP.Adicionar_Parametro("@prmo_memo", SqlDbType.VarChar, sObservacoes.Trim());

            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Flattens the sheet into leaf products with their total quantities. For example, with
        /// dQuantidade_Base 10 and an item of quantity 2, 20 is passed down. If that item expands
        /// to a sheet needing 3 of a leaf product, the leaf receives 60. The same leaf reached by
        /// two paths is summed into one entry.
        /// </summary>
        public List<clsFicha_Tecnica_Produto_Quantidade> Pegar_Resumo(decimal dQuantidade_Base)
        {
            if (String.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            List<clsFicha_Tecnica_Produto_Quantidade> objColecao_Produtos = new List<clsFicha_Tecnica_Produto_Quantidade>();
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsFicha_Tecnica_Pegar_Resumo_Itens");

            objSP.Adicionar_Parametro("@prmo_pkey", SqlDbType.UniqueIdentifier, ID);
            myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            foreach (DataRow objLinha in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                // The item's quantity is multiplied by the base before descending. The item's
                // offline sheet key is passed along so that it can override the product's own
                // sheet.
                _Pegar_Resumo_Recursivo(objColecao_Produtos, objLinha["prmi_prod_fkey"].ToString(), Convert.ToDecimal(objLinha["prmi_qty"]) * dQuantidade_Base, objLinha["prmi_offline_prmo_fkey"].ToString());
            }

            return objColecao_Produtos;
        }
        /// <summary>
        /// For each row returned for the product, the sheet to expand is chosen in this order: the
        /// offline key handed down from the parent item, then the product's own sheet key. When
        /// neither is present, the product is a leaf. Each level of nesting adds at least one more
        /// procedure call. A product that returns no row adds nothing.
        /// </summary>
        private void _Pegar_Resumo_Recursivo(List<clsFicha_Tecnica_Produto_Quantidade> objColecao_Produtos, string sProd_Pkey, decimal dQuantidade, string sPrmo_Offline_Fkey)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsFicha_Tecnica_Pegar_Resumo_Recursivo");
            objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, sProd_Pkey);
            myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            foreach (DataRow objLinha in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                string sRol = string.Empty;
                if (sPrmo_Offline_Fkey != string.Empty)
                    sRol = sPrmo_Offline_Fkey;
                else if (objLinha["prod_prmo_fkey"].ToString() != string.Empty)
                    sRol = objLinha["prod_prmo_fkey"].ToString();
                else
                    sRol = string.Empty;

                // A non-empty key means the product is built from another sheet, so its items are
                // expanded with their quantities multiplied by the current quantity.
                if (sRol != string.Empty)
                {
                    Stored_Procedure objSP_Ficha_Tecnica_Item = new Stored_Procedure("sp_EVRANO_clsFicha_Tecnica_Pegar_Resumo_Recursivo_Item");
                    objSP_Ficha_Tecnica_Item.Adicionar_Parametro("@prmo_pkey", SqlDbType.UniqueIdentifier, sRol);

                    myConexao.Carregar_Stored_Procedure(objSP_Ficha_Tecnica_Item, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                    foreach (DataRow objLinha_Item in objSP_Ficha_Tecnica_Item.Retorno_DataSet.Tables[0].Rows)
                    {
                        _Pegar_Resumo_Recursivo(objColecao_Produtos,
                            objLinha_Item["prmi_prod_fkey"].ToString(),
                            Convert.ToDecimal(objLinha_Item["prmi_qty"]) * dQuantidade,
                            objLinha_Item["prmi_offline_prmo_fkey"].ToString()
                            );
                    }
                }
                else
                {
                    // The product object carries only its Pkey and no session. It exists only to
                    // identify the entry.
                    clsProduto objProduto = new clsProduto(null) { Pkey = sProd_Pkey };
                    // Entries are matched by Pkey string with a linear search, so each leaf
                    // product appears at most once in the list.
                    clsFicha_Tecnica_Produto_Quantidade objFicha_Tecnica_Produto_Quantidade = objColecao_Produtos.Find(x => x.Produto.Pkey == sProd_Pkey);

                    if (objFicha_Tecnica_Produto_Quantidade == null)
                    {
                        objFicha_Tecnica_Produto_Quantidade = new clsFicha_Tecnica_Produto_Quantidade();
                        objFicha_Tecnica_Produto_Quantidade.Produto = objProduto;
                        objFicha_Tecnica_Produto_Quantidade.Quandidade = dQuantidade;
                        objColecao_Produtos.Add(objFicha_Tecnica_Produto_Quantidade);
                    }
                    else
                    {
                        // Example: leaf product reached once with 60 and again with 15 ends at 75.
                        objFicha_Tecnica_Produto_Quantidade.Quandidade += dQuantidade;
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the other overload, this one does not merge anything. Each leaf gets its own
        /// entry, intermediate sheets are optionally listed, and every entry carries Lead_Time,
        /// Data_Final and links to its parent through ID and Pai_ID.
        /// </summary>
        public List<clsFicha_Tecnica_Produto_Quantidade_LT> Pegar_Resumo(Guid? ID_Pai,
            bool bAdicionar_Itens_Intermediarios,
            clsProduto objProduto_Pai,
            decimal dQuantidade_Base,
            int iLead_Time_Base,
            DateTime dData_Final_Base,
            bool bDias_Uteis,
            bool bIncluir_Servico,
            bool bIncluir_Ignorados_Reposicao
                )
        {
            if (String.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            List<clsFicha_Tecnica_Produto_Quantidade_LT> objColecao_Produtos = new List<clsFicha_Tecnica_Produto_Quantidade_LT>();
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsFicha_Tecnica_Pegar_Resumo_Itens");

            objSP.Adicionar_Parametro("@prmo_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            objSP.Adicionar_Parametro("@Incluir_Servico", SqlDbType.Bit, bIncluir_Servico);
            objSP.Adicionar_Parametro("@Incluir_Ignorados_Reposicao", SqlDbType.Bit, bIncluir_Ignorados_Reposicao);

            myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            foreach (DataRow objLinha in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                // The top-level due date is dData_Final_Base moved back by iLead_Time_Base. With
                // base day 100 and lead time 5, this gives day 95. When bDias_Uteis is true, the
                // shift goes through clsFeriado.Adicionar_Dias_Uteis with the negated count
                // instead of calendar days.
                DateTime dData_Final = ((bDias_Uteis == false) ? dData_Final_Base.AddDays(iLead_Time_Base * -1) : clsFeriado.Adicionar_Dias_Uteis(null, dData_Final_Base, iLead_Time_Base * -1, ""));

                _Pegar_Resumo_Recursivo(
                    ID_Pai, 
                    bAdicionar_Itens_Intermediarios, 
                    objColecao_Produtos, 
                    objProduto_Pai, 
                    objLinha["prmi_prod_fkey"].ToString(),
                    Convert.ToDecimal(objLinha["prmi_qty"]) * dQuantidade_Base, 
                    objLinha["prmi_offline_prmo_fkey"].ToString(),
                    Convert.ToInt16(objLinha["prod_lead_time"]),
                    dData_Final,
                    bDias_Uteis,
                    bIncluir_Servico,
                    bIncluir_Ignorados_Reposicao
                    );
            }

            return objColecao_Produtos;
        }
        /// <summary>
        /// Each entry records the lead time of its own product and the date received from the level
        /// above. If an item on day 95 has lead time 3 and expands, its children get day 92. Sheet
        /// selection follows the same order as the aggregating overload.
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
            bool bIncluir_Ignorados_Reposicao
            )
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsFicha_Tecnica_Pegar_Resumo_Recursivo");
            objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, sProd_Pkey);
            myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            foreach (DataRow objLinha in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                string sRol = string.Empty;
                if (sPrmo_Offline_Fkey != string.Empty)
                    sRol = sPrmo_Offline_Fkey;
                else if (objLinha["prod_prmo_fkey"].ToString() != string.Empty)
                    sRol = objLinha["prod_prmo_fkey"].ToString();
                else
                    sRol = string.Empty;

                if (sRol != string.Empty)
                {
                    // The key is made before the branch so that the optional intermediate entry
                    // and its children's Pai_ID share the same value. When
                    // bAdicionar_Itens_Intermediarios is false, the children still receive it, and
                    // no entry in the list carries that ID.
                    Guid objGuid = Guid.NewGuid();

                    if (bAdicionar_Itens_Intermediarios)
                    {
                        clsProduto objProduto = new clsProduto(null) { Pkey = sProd_Pkey };
                        clsFicha_Tecnica_Produto_Quantidade_LT objFicha_Tecnica_Produto_Quantidade = new clsFicha_Tecnica_Produto_Quantidade_LT();

                        objFicha_Tecnica_Produto_Quantidade.Produto = objProduto;
                        objFicha_Tecnica_Produto_Quantidade.Quandidade = dQuantidade;
                        objFicha_Tecnica_Produto_Quantidade.Lead_Time = iLead_Time_Base;
                        objFicha_Tecnica_Produto_Quantidade.Data_Final = dData_Final_Base;
                        objFicha_Tecnica_Produto_Quantidade.Produto_Pai = objProduto_Pai;
                        // Marked as not final because this product is expanded further below.
                        objFicha_Tecnica_Produto_Quantidade.Componente_Final = false;
                        objFicha_Tecnica_Produto_Quantidade.ID = objGuid;
                        objFicha_Tecnica_Produto_Quantidade.Pai_ID = ID_Pai;
                        objColecao_Produtos.Add(objFicha_Tecnica_Produto_Quantidade);
                    }

                    Stored_Procedure objSP_Ficha_Tecnica_Item = new Stored_Procedure("sp_EVRANO_clsFicha_Tecnica_Pegar_Resumo_Recursivo_Item");
                    objSP_Ficha_Tecnica_Item.Adicionar_Parametro("@prmo_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sRol));
                    objSP_Ficha_Tecnica_Item.Adicionar_Parametro("@Incluir_Servico", SqlDbType.Bit, bIncluir_Servico);
                    objSP_Ficha_Tecnica_Item.Adicionar_Parametro("@Incluir_Ignorados_Reposicao", SqlDbType.Bit, bIncluir_Ignorados_Reposicao);

                    myConexao.Carregar_Stored_Procedure(objSP_Ficha_Tecnica_Item, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                    foreach (DataRow objLinha_Item in objSP_Ficha_Tecnica_Item.Retorno_DataSet.Tables[0].Rows)
                    {
                        // The value is the same on every iteration, because it depends only on the
                        // parameters of this call.
                        DateTime dData_Final = ((bDias_Uteis == false) ? dData_Final_Base.AddDays(iLead_Time_Base * -1) : clsFeriado.Adicionar_Dias_Uteis(null, dData_Final_Base, iLead_Time_Base * -1, ""));
                        // The product being expanded becomes Produto_Pai of each child entry.
                        clsProduto objProduto = new clsProduto(null) { Pkey = sProd_Pkey };

                        _Pegar_Resumo_Recursivo(
                            objGuid,
                            bAdicionar_Itens_Intermediarios,
                            objColecao_Produtos,
                            objProduto,
                            objLinha_Item["prmi_prod_fkey"].ToString(),
                            Convert.ToDecimal(objLinha_Item["prmi_qty"]) * dQuantidade,
                            objLinha_Item["prmi_offline_prmo_fkey"].ToString(),
                            Convert.ToInt16(objLinha_Item["prod_lead_time"]),
                            dData_Final,
                            bDias_Uteis,
                            bIncluir_Servico,
                            bIncluir_Ignorados_Reposicao
                            );
                    }
                }
                else
                {
                    // A leaf always gets a new entry with its own random ID, even when the same
                    // product was already listed through another path.
                    clsProduto objProduto = new clsProduto(null) { Pkey = sProd_Pkey };
                    clsFicha_Tecnica_Produto_Quantidade_LT objFicha_Tecnica_Produto_Quantidade = new clsFicha_Tecnica_Produto_Quantidade_LT();

                    objFicha_Tecnica_Produto_Quantidade.Produto = objProduto;
                    objFicha_Tecnica_Produto_Quantidade.Quandidade = dQuantidade;
                    objFicha_Tecnica_Produto_Quantidade.Lead_Time = iLead_Time_Base;
                    objFicha_Tecnica_Produto_Quantidade.Data_Final = dData_Final_Base;
                    objFicha_Tecnica_Produto_Quantidade.Produto_Pai = objProduto_Pai;
                    objFicha_Tecnica_Produto_Quantidade.Componente_Final = true;
                    objFicha_Tecnica_Produto_Quantidade.ID = Guid.NewGuid();
                    objFicha_Tecnica_Produto_Quantidade.Pai_ID = ID_Pai;
                    objColecao_Produtos.Add(objFicha_Tecnica_Produto_Quantidade);
                }
            }
        }

        /// <summary>
        /// Returns 0 when the procedure gives no row. Otherwise it returns the Total column of the
        /// first row.
        /// </summary>
        public decimal Pegar_Custo_Reposicao_Itens()
        {
            if (String.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            decimal dValor = default(decimal);
            
            Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Ficha_Tecnica_Pegar_Custo_Reposicao_Itens");
            objSP.Adicionar_Parametro("@prmi_prmo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            myConexao.Carregar_Stored_Procedure(objSP);
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                dValor = Convert.ToDecimal(objSP.Retorno_DataSet.Tables[0].Rows[0]["Total"]);
            }

            return dValor;
        }

        /// <summary>
        /// The returned products carry only Pkey and the session. No other product data is loaded
        /// here.
        /// </summary>
        public List<clsProduto> Pegar_Produto_Pai()
        {
            if (String.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Ficha_Tecnica_Pegar_Produto_Pai");
            objSP.Adicionar_Parametro("@prmo_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            myConexao.Carregar_Stored_Procedure(objSP);

            List<clsProduto> objColecao_Retorno = new List<clsProduto>();
            foreach (DataRow objRow in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                clsProduto objProduto = new clsProduto(mySessao);
                objProduto.Pkey = objRow["prod_pkey"].ToString();
                objColecao_Retorno.Add(objProduto);
            }
            
            return objColecao_Retorno;
        }
    }

    /// <summary>
    /// One merged line of the aggregating Pegar_Resumo: a product and its summed quantity.
    /// </summary>
    public class clsFicha_Tecnica_Produto_Quantidade
    {
        public clsProduto Produto;
        public decimal Quandidade;
    }

    /// <summary>
    /// One line of the scheduling Pegar_Resumo. ID and Pai_ID link the lines into a tree, and
    /// top-level lines take whatever ID_Pai the caller passed, which may be null.
    /// </summary>
    public class clsFicha_Tecnica_Produto_Quantidade_LT
    {
        public Guid ID;
        public Guid? Pai_ID;
        public clsProduto Produto;
        public decimal Quandidade;
        public Int32 Lead_Time;
        public DateTime Data_Final;
        public clsProduto Produto_Pai;
        /// <summary>
        /// True only for leaf lines. Intermediate lines added by the recursion set it to false.
        /// </summary>
        public bool Componente_Final = false;
    }
}
