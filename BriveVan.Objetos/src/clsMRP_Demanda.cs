/*
 * Holds one MRP demand row for a product: its quantity, lead time and consumption totals, plus the
 * keys of whatever requested it directly. That requester can be a sales order item, a production
 * order item, a service order item, another demand or a forecast demand. Carregar fetches the row
 * by GUID through a stored procedure and passes the result to _Carregar_Campos, which fills the
 * values but stores only foreign keys for related records. Each related object is built lazily by
 * its property getter from the stored key and cached until a reload or an assignment replaces it.
 * The setters keep each cached object and its key in step.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    public class clsMRP_Demanda : ClasseBase
    {
        /// <summary>
        /// Foreign key of the product. An empty or whitespace value means no product, and the
        /// Produto getter then returns null without touching the database.
        /// </summary>
        private string myMrpdm_prod_fkey = string.Empty;
        private clsProduto myProduto;

        /// <summary>
        /// Each requester key below is paired with its cached object. A reload overwrites the key
        /// and nulls the object, and the getter rebuilds the object from the key on the next read.
        /// </summary>
        private string myMrpdm_imediato_seli_fkey = string.Empty;
        private clsPedido_Venda_Item myRequisitor_Imediato_Pedido_Venda_Item;

        private string myMrpdm_imediato_poit_fkey = string.Empty;
        private clsOrdem_Producao_Item myRequisitor_Imediato_Ordem_Producao_item;

        private string myMrpdm_imediato_osit_fkey = string.Empty;
        private clsOrdem_Servico_Item myRequisitor_Imediato_Ordem_Servico_Item;

        /// <summary>
        /// Key of a parent demand of this same class. Demands can therefore form a chain, and each
        /// getter call walks only one level of it.
        /// </summary>
        private string myMrpdm_imediato_mrpdm_id = string.Empty;
        private clsMRP_Demanda myRequisitor_Imediato_MRP_Demanda;

        /// <summary>
        /// Key of a forecast demand, loaded through clsMRP_Demanda_Prevista by GUID.
        /// </summary>
        private string myMrpdm_imediato_mrpdp_id = string.Empty;
        private clsMRP_Demanda_Prevista myRequisitor_Imediato_Demanda_Prevista;

        public string ID { get; set; }
        public string Origem { get; set; }
        /// <summary>
        /// Filled from the mrpdm_qtde column of the demand row.
        /// </summary>
        public decimal Demanda { get; set; }
        /// <summary>
        /// The five Consumo_ values come from the second table returned by the load procedure, not
        /// from the demand row, and only _Carregar_Campos sets them from the database.
        /// </summary>
        public decimal Consumo_Fisico { get; set; }
        public decimal Consumo_Quarentena { get; set; }
        public decimal Consumo_Producao { get; set; }
        public decimal Consumo_Encomendado { get; set; }
        public decimal Consumo_Necessidade { get; set; }
        public decimal Lead_Time { get; set; }

        public clsProduto Produto
        {
            get
            {
                // Loads only when nothing is cached and a key exists. A key read from a NULL
                // column becomes an empty string, so the product stays null.
                if ((myProduto == null) && (!myMrpdm_prod_fkey.IsNullOrWhiteSpace()))
                {
                    // With an open connection the product shares it and leaves it open. Otherwise
                    // the product gets its own connection built from this object's connection
                    // string, and that connection is closed right after loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.Pkey = myMrpdm_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.Pkey = myMrpdm_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }
                return myProduto;
            }
            // Assigning an object also stores its Pkey as the key. Assigning null clears the key
            // so the getter cannot reload the old product.
            set
            {
                myProduto = value;

                if (value != null)
                {
                    myMrpdm_prod_fkey = myProduto.Pkey;
                }
                else
                {
                    myMrpdm_prod_fkey = string.Empty;
                }
            }
        }

        public clsPedido_Venda_Item Requisitor_Imediato_Pedido_Venda_Item
        {
            get
            {
                // Same lazy pattern as Produto: load once from the stored key, then reuse the
                // cached sales order item.
                if ((myRequisitor_Imediato_Pedido_Venda_Item == null) && (!myMrpdm_imediato_seli_fkey.IsNullOrWhiteSpace()))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myRequisitor_Imediato_Pedido_Venda_Item = new clsPedido_Venda_Item(mySessao, myConexao);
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
                {
                    // Sales order items are linked through Pkey, like products.
                    myMrpdm_imediato_seli_fkey = myRequisitor_Imediato_Pedido_Venda_Item.Pkey;
                }
                else
                {
                    myMrpdm_imediato_seli_fkey = string.Empty;
                }
            }
        }

        public clsOrdem_Producao_Item Requisitor_Imediato_Ordem_Producao_item
        {
            get
            {
                // Loads the production order item from its key only when none is cached.
                if ((myRequisitor_Imediato_Ordem_Producao_item == null) && (!myMrpdm_imediato_poit_fkey.IsNullOrWhiteSpace()))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myRequisitor_Imediato_Ordem_Producao_item = new clsOrdem_Producao_Item(mySessao, myConexao);
                        // Production order items are identified through ID, while products and
                        // sales order items use Pkey.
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
                {
                    myMrpdm_imediato_poit_fkey = myRequisitor_Imediato_Ordem_Producao_item.ID;
                }
                else
                {
                    myMrpdm_imediato_poit_fkey = string.Empty;
                }
            }
        }

        public clsOrdem_Servico_Item Requisitor_Imediato_Ordem_Servico_Item
        {
            get
            {
                // Service order items follow the same lazy load and are also identified through
                // ID.
                if ((myRequisitor_Imediato_Ordem_Servico_Item == null) && (!myMrpdm_imediato_osit_fkey.IsNullOrWhiteSpace()))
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
                {
                    myMrpdm_imediato_osit_fkey = myRequisitor_Imediato_Ordem_Servico_Item.ID;
                }
                else
                {
                    myMrpdm_imediato_osit_fkey = string.Empty;
                }
            }
        }

        public clsMRP_Demanda Requisitor_Imediato_MRP_Demanda
        {
            get
            {
                // The parent demand is loaded only on first read; its own requester properties
                // stay unloaded until they are read in turn.
                if ((myRequisitor_Imediato_MRP_Demanda == null) && (!myMrpdm_imediato_mrpdm_id.IsNullOrWhiteSpace()))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myRequisitor_Imediato_MRP_Demanda = new clsMRP_Demanda(mySessao, myConexao);
                        myRequisitor_Imediato_MRP_Demanda.ID = myMrpdm_imediato_mrpdm_id;
                        // This runs the parent's own Carregar, so its key must be a valid GUID or
                        // Guid.Parse there throws.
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
                {
                    myMrpdm_imediato_mrpdm_id = myRequisitor_Imediato_MRP_Demanda.ID;
                }
                else
                {
                    myMrpdm_imediato_mrpdm_id = string.Empty;
                }
            }
        }

        public clsMRP_Demanda_Prevista Requisitor_Imediato_Demanda_Prevista
        {
            get
            {
                // Loads the forecast demand only when none is cached and its key is set.
                if ((myRequisitor_Imediato_Demanda_Prevista == null) && (!myMrpdm_imediato_mrpdp_id.IsNullOrWhiteSpace()))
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
                {
                    myMrpdm_imediato_mrpdp_id = myRequisitor_Imediato_Demanda_Prevista.ID;
                }
                else
                {
                    myMrpdm_imediato_mrpdp_id = string.Empty;
                }
            }
        }

        /// <summary>
        /// The constructors only forward their arguments to ClasseBase. The lazy getters reuse this
        /// object's session and either its open connection or its connection string.
        /// </summary>
        public clsMRP_Demanda(clsSessao objSessao) : base(objSessao) { }
        public clsMRP_Demanda(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsMRP_Demanda(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Fetches the demand by ID and returns true when a row was found. When no row comes back,
        /// the current values stay as they were.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_clsMRP_Demanda_Carregar_ID");
            // Guid.Parse runs before the try block, so an ID that is not a GUID throws
            // FormatException without passing through Erros.Traduzir_Erro.
            objStoredProcedure.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objStoredProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            if (objStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStoredProcedure.Retorno_DataSet);
            }

            // The found flag is read before the DataSet is disposed; the values were already
            // copied into fields.
            bool bRetorno = objStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objStoredProcedure.Retorno_DataSet.Dispose();
            objStoredProcedure = null;
            return bRetorno;
        }

        /// <summary>
        /// Expects two tables: table 0 holds the demand row and its foreign keys, and table 1 holds
        /// a row of consumption totals. A DBNull key becomes an empty string through ToString,
        /// which the getters treat as no link, while a DBNull in a decimal column makes
        /// Convert.ToDecimal throw.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["mrpdm_id"].ToString();
            Origem = dsQry.Tables[0].Rows[0]["mrpdm_descricao_origem"].ToString();
            Demanda = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["mrpdm_qtde"]);
            Lead_Time = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["mrpdm_lead_time"]);
            myMrpdm_prod_fkey = dsQry.Tables[0].Rows[0]["mrpdm_prod_fkey"].ToString();
            // Each cached object is cleared right after its key changes, so a getter cannot return
            // an object that belongs to the previous key.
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
            // Table 1 must hold at least one row, because Rows[0] is read without a count check,
            // unlike table 0, which Carregar checks first.
            Consumo_Fisico = Convert.ToDecimal(dsQry.Tables[1].Rows[0]["Consumo_Fisico"]);
            Consumo_Quarentena = Convert.ToDecimal(dsQry.Tables[1].Rows[0]["Consumo_Quarentena"]);
            Consumo_Producao = Convert.ToDecimal(dsQry.Tables[1].Rows[0]["Consumo_Producao"]);
            Consumo_Encomendado = Convert.ToDecimal(dsQry.Tables[1].Rows[0]["Consumo_Encomendado"]);
            Consumo_Necessidade = Convert.ToDecimal(dsQry.Tables[1].Rows[0]["Consumo_Necessidade"]);
        }
    }
}
