/*
 * Holds one MRP demand line read from the database: its quantity, lead time and consumption
 * figures, the product demanded, and the records that requested it, kept in five separate keys.
 * Carregar fetches the row by its GUID. _Carregar_Campos copies the first result table into the
 * fields and keys, and the second table into the five Consumo values. Each linked record is loaded
 * into an object only when its property is first read, using the shared connection if it is open
 * or a temporary one that is closed afterwards. The class has no method that writes a demand back.
 */
#region Instruções using

using System;

using System.Data;

using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;

#endregion

namespace BriveVan.Objetos
{
    public class clsMRP_Demanda : ClasseBase
    {
        /// <summary>
        /// Each key field pairs with the cached object next to it. An empty key means the link is
        /// absent, and the object stays null until its property is read.
        /// </summary>
        string myMrpdm_prod_fkey = string.Empty;
        clsProduto myProduto = null;

        string myMrpdm_imediato_seli_fkey = string.Empty;
        clsPedido_Venda_Item myRequisitor_Imediato_Pedido_Venda_Item = null;

        string myMrpdm_imediato_poit_fkey = string.Empty;
        clsOrdem_Producao_Item myRequisitor_Imediato_Ordem_Producao_item = null;

        string myMrpdm_imediato_osit_fkey = string.Empty;
        clsOrdem_Servico_Item myRequisitor_Imediato_Ordem_Servico_Item = null;

        string myMrpdm_imediato_mrpdm_id = string.Empty;
        clsMRP_Demanda myRequisitor_Imediato_MRP_Demanda = null;

        string myMrpdm_imediato_mrpdp_id = string.Empty;
        clsMRP_Demanda_Prevista myRequisitor_Imediato_Demanda_Prevista = null;

        /// <summary>
        /// ID and Origem start as null, unlike the key fields; Carregar rejects a null ID the same
        /// way as a blank one.
        /// </summary>
        public string ID { get; set; }
        public string Origem { get; set; }

        public clsProduto Produto
        {
            get
            {
                // The key is tested with the IsNullOrWhiteSpace extension rather than compared
                // with string.Empty. Once loaded, the product is cached and returned on later
                // reads without another query.
                if (myProduto == null && !myMrpdm_prod_fkey.IsNullOrWhiteSpace())
                {
                    // An open shared connection is reused and left open. Otherwise the product
                    // opens its own connection from the connection string and closes it after
                    // loading, so the getter leaves no connection open.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.ID = myMrpdm_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.ID = myMrpdm_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }

                return myProduto;
            }
            set
            {
                // Assigning keeps key and object in step; null clears the key so the getter will
                // not reload the old product.
                myProduto = value;
                if (value != null)
                    myMrpdm_prod_fkey = myProduto.ID;
                else
                    myMrpdm_prod_fkey = string.Empty;
            }
        }

        public clsPedido_Venda_Item Requisitor_Imediato_Pedido_Venda_Item
        {
            get
            {
                if (myRequisitor_Imediato_Pedido_Venda_Item == null && !myMrpdm_imediato_seli_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myRequisitor_Imediato_Pedido_Venda_Item = new clsPedido_Venda_Item(mySessao, myConexao);
                        // Sales order items are addressed by Pkey, while the other linked records
                        // use ID.
                        myRequisitor_Imediato_Pedido_Venda_Item.Pkey = myMrpdm_imediato_seli_fkey;
                        myRequisitor_Imediato_Pedido_Venda_Item.Carregar();
                    }
                    else
                    {
                        myRequisitor_Imediato_Pedido_Venda_Item = new clsPedido_Venda_Item(mySessao, myConexao.String_Conexao);
                        myRequisitor_Imediato_Pedido_Venda_Item.Pkey = myMrpdm_imediato_seli_fkey;
                        myRequisitor_Imediato_Pedido_Venda_Item.Carregar();
                        myRequisitor_Imediato_Pedido_Venda_Item.Conexao.Fechar();
                    }
                }

                return myRequisitor_Imediato_Pedido_Venda_Item;
            }
            set
            {
                myRequisitor_Imediato_Pedido_Venda_Item = value;
                if (value != null)
                    myMrpdm_imediato_seli_fkey = myRequisitor_Imediato_Pedido_Venda_Item.Pkey;
                else
                    myMrpdm_imediato_seli_fkey = string.Empty;
            }
        }


        public clsOrdem_Producao_Item Requisitor_Imediato_Ordem_Producao_item
        {
            get
            {
                // Same lazy load as Produto, keyed by myMrpdm_imediato_poit_fkey.
                if (myRequisitor_Imediato_Ordem_Producao_item == null && !myMrpdm_imediato_poit_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myRequisitor_Imediato_Ordem_Producao_item = new clsOrdem_Producao_Item(mySessao, myConexao);
                        myRequisitor_Imediato_Ordem_Producao_item.ID = myMrpdm_imediato_poit_fkey;
                        myRequisitor_Imediato_Ordem_Producao_item.Carregar();
                    }
                    else
                    {
                        myRequisitor_Imediato_Ordem_Producao_item = new clsOrdem_Producao_Item(mySessao, myConexao.String_Conexao);
                        myRequisitor_Imediato_Ordem_Producao_item.ID = myMrpdm_imediato_poit_fkey;
                        myRequisitor_Imediato_Ordem_Producao_item.Carregar();
                        myRequisitor_Imediato_Ordem_Producao_item.Conexao.Fechar();
                    }
                }

                return myRequisitor_Imediato_Ordem_Producao_item;
            }
            set
            {
                myRequisitor_Imediato_Ordem_Producao_item = value;
                if (value != null)
                    myMrpdm_imediato_poit_fkey = myRequisitor_Imediato_Ordem_Producao_item.ID;
                else
                    myMrpdm_imediato_poit_fkey = string.Empty;
            }
        }


        public clsOrdem_Servico_Item Requisitor_Imediato_Ordem_Servico_Item
        {
            get
            {
                // Same lazy load, keyed by myMrpdm_imediato_osit_fkey.
                if (myRequisitor_Imediato_Ordem_Servico_Item == null && !myMrpdm_imediato_osit_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myRequisitor_Imediato_Ordem_Servico_Item = new clsOrdem_Servico_Item(mySessao, myConexao);
                        myRequisitor_Imediato_Ordem_Servico_Item.ID = myMrpdm_imediato_osit_fkey;
                        myRequisitor_Imediato_Ordem_Servico_Item.Carregar();
                    }
                    else
                    {
                        myRequisitor_Imediato_Ordem_Servico_Item = new clsOrdem_Servico_Item(mySessao, myConexao.String_Conexao);
                        myRequisitor_Imediato_Ordem_Servico_Item.ID = myMrpdm_imediato_osit_fkey;
                        myRequisitor_Imediato_Ordem_Servico_Item.Carregar();
                        myRequisitor_Imediato_Ordem_Servico_Item.Conexao.Fechar();
                    }
                }

                return myRequisitor_Imediato_Ordem_Servico_Item;
            }
            set
            {
                myRequisitor_Imediato_Ordem_Servico_Item = value;
                if (value != null)
                    myMrpdm_imediato_osit_fkey = myRequisitor_Imediato_Ordem_Servico_Item.ID;
                else
                    myMrpdm_imediato_osit_fkey = string.Empty;
            }
        }

        public clsMRP_Demanda Requisitor_Imediato_MRP_Demanda
        {
            get
            {
                // The requesting demand is another clsMRP_Demanda. Reading this property loads
                // only that one level, and its own links load only when they are read in turn.
                // Walking a chain of three demands therefore costs three Carregar calls plus any
                // link reads.
                if (myRequisitor_Imediato_MRP_Demanda == null && !myMrpdm_imediato_mrpdm_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myRequisitor_Imediato_MRP_Demanda = new clsMRP_Demanda(mySessao, myConexao);
                        myRequisitor_Imediato_MRP_Demanda.ID = myMrpdm_imediato_mrpdm_id;
                        myRequisitor_Imediato_MRP_Demanda.Carregar();
                    }
                    else
                    {
                        myRequisitor_Imediato_MRP_Demanda = new clsMRP_Demanda(mySessao, myConexao.String_Conexao);
                        myRequisitor_Imediato_MRP_Demanda.ID = myMrpdm_imediato_mrpdm_id;
                        myRequisitor_Imediato_MRP_Demanda.Carregar();
                        myRequisitor_Imediato_MRP_Demanda.Conexao.Fechar();
                    }
                }

                return myRequisitor_Imediato_MRP_Demanda;
            }
            set
            {
                myRequisitor_Imediato_MRP_Demanda = value;
                if (value != null)
                    myMrpdm_imediato_mrpdm_id = myRequisitor_Imediato_MRP_Demanda.ID;
                else
                    myMrpdm_imediato_mrpdm_id = string.Empty;
            }
        }

        public clsMRP_Demanda_Prevista Requisitor_Imediato_Demanda_Prevista
        {
            get
            {
                // Forecast demand link, loaded the same way from myMrpdm_imediato_mrpdp_id.
                if (myRequisitor_Imediato_Demanda_Prevista == null && !myMrpdm_imediato_mrpdp_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myRequisitor_Imediato_Demanda_Prevista = new clsMRP_Demanda_Prevista(mySessao, myConexao);
                        myRequisitor_Imediato_Demanda_Prevista.ID = myMrpdm_imediato_mrpdp_id;
                        myRequisitor_Imediato_Demanda_Prevista.Carregar();
                    }
                    else
                    {
                        myRequisitor_Imediato_Demanda_Prevista = new clsMRP_Demanda_Prevista(mySessao, myConexao.String_Conexao);
                        myRequisitor_Imediato_Demanda_Prevista.ID = myMrpdm_imediato_mrpdp_id;
                        myRequisitor_Imediato_Demanda_Prevista.Carregar();
                        myRequisitor_Imediato_Demanda_Prevista.Conexao.Fechar();
                    }
                }

                return myRequisitor_Imediato_Demanda_Prevista;
            }
            set
            {
                myRequisitor_Imediato_Demanda_Prevista = value;
                if (value != null)
                    myMrpdm_imediato_mrpdp_id = myRequisitor_Imediato_Demanda_Prevista.ID;
                else
                    myMrpdm_imediato_mrpdp_id = string.Empty;
            }
        }

        /// <summary>
        /// Demanda is filled from mrpdm_qtde. The five Consumo values come from the second result
        /// table and stay 0 until a Carregar finds a row.
        /// </summary>
        public double Demanda { get; set; } = 0;
        public double Consumo_Fisico { get; set; } = 0;
        public double Consumo_Quarentena { get; set; } = 0;
        public double Consumo_Producao { get; set; } = 0;
        public double Consumo_Encomendado { get; set; } = 0;
        public double Consumo_Necessidade { get; set; } = 0;
        public double Lead_Time { get; set; } = 0;

        /// <summary>
        /// All three pass through to ClasseBase, which supplies the session and connection used by
        /// Carregar and the lazy getters.
        /// </summary>
        public clsMRP_Demanda(clsSessao objSessao) : base(objSessao) { }
        public clsMRP_Demanda(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsMRP_Demanda(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        public bool Carregar()
        {
            // Catches both the initial null ID and a blank one before any database work.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure stpQuery = new EVRANO.Stored_Procedure("sp_clsMRP_Demanda_Carregar_ID");
            // ID must be a GUID string. A value such as "123" makes Guid.Parse throw
            // FormatException here, outside the try, so that error skips Erros.Traduzir_Erro.
            stpQuery.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(stpQuery,
                    EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.Satisfaz);
            }
            catch (Exception exErro)
            {
                throw Erros.Traduzir_Erro(exErro);
            }

            // With no matching row the fields keep their previous values and false is returned.
            if (stpQuery.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(stpQuery.Retorno_DataSet);
            }

            bool sReturn = stpQuery.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed only after its values have been copied into plain fields.
            stpQuery.Retorno_DataSet.Dispose();
            stpQuery = null;

            return sReturn;
        }

        void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["mrpdm_id"].ToString();
            Origem = dsQry.Tables[0].Rows[0]["mrpdm_descricao_origem"].ToString();
            Demanda = Convert.ToDouble(dsQry.Tables[0].Rows[0]["mrpdm_qtde"]);
            Lead_Time = Convert.ToDouble(dsQry.Tables[0].Rows[0]["mrpdm_lead_time"]);
            myMrpdm_prod_fkey = dsQry.Tables[0].Rows[0]["mrpdm_prod_fkey"].ToString();
            // Each cached linked object is reset to null next to its key, so the getters load the
            // records of this row and not those of an earlier load.
            myProduto = null;
            myMrpdm_imediato_seli_fkey = dsQry.Tables[0].Rows[0]["mrpdm_imediato_seli_fkey"].ToString();
            myRequisitor_Imediato_Pedido_Venda_Item = null;

            myMrpdm_imediato_poit_fkey = dsQry.Tables[0].Rows[0]["mrpdm_imediato_poit_fkey"].ToString();
            myRequisitor_Imediato_Ordem_Producao_item = null;

            myMrpdm_imediato_osit_fkey = dsQry.Tables[0].Rows[0]["mrpdm_imediato_osit_fkey"].ToString();
            myRequisitor_Imediato_Ordem_Servico_Item = null;

            myMrpdm_imediato_mrpdm_id = dsQry.Tables[0].Rows[0]["mrpdm_imediato_mrpdm_id"].ToString();
            myRequisitor_Imediato_MRP_Demanda = null;

            myMrpdm_imediato_mrpdp_id = dsQry.Tables[0].Rows[0]["mrpdm_imediato_mrpdp_id"].ToString();
            myRequisitor_Imediato_Demanda_Prevista = null;

            // These read the second result table. If the procedure returns only one table, or an
            // empty second one, the indexing throws. By then the earlier fields, and myCarregado,
            // are already updated.
            Consumo_Fisico = Convert.ToDouble(dsQry.Tables[1].Rows[0]["Consumo_Fisico"]);
            Consumo_Quarentena = Convert.ToDouble(dsQry.Tables[1].Rows[0]["Consumo_Quarentena"]);
            Consumo_Producao = Convert.ToDouble(dsQry.Tables[1].Rows[0]["Consumo_Producao"]);
            Consumo_Encomendado = Convert.ToDouble(dsQry.Tables[1].Rows[0]["Consumo_Encomendado"]);
            Consumo_Necessidade = Convert.ToDouble(dsQry.Tables[1].Rows[0]["Consumo_Necessidade"]);
        }
    }
}
