/*
 * Holds one MRP demand row, loaded by GUID through a stored procedure. It carries a quantity, a
 * lead time, five consumption figures and links to the product and to the record that directly
 * requires it. Carregar runs the procedure and, when the first result table has a row,
 * _Carregar_Campos copies the scalar columns, the consumption totals from the second table and the
 * raw foreign keys, and clears every cached related object. Each related-object property then
 * loads its object on first read from the stored key, reusing the shared connection when it is
 * open or opening and closing a separate one otherwise. Setting a related object rewrites the
 * matching key, so key and cache stay in step.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Data;
namespace BriveVan.Objetos
{
    /// <summary>
    /// ID holds a GUID in text form, since Carregar parses it with Guid.Parse before sending it as
    /// a UniqueIdentifier parameter.
    /// </summary>
    public class clsMRP_Demanda : ClasseBase
    {
        /*Propriedades*/
        public string ID { get; set; }
        public string Origem { get; set; }

        /// <summary>
        /// DebuggerBrowsable(Never) hides this backing field in the debugger so only the Demanda
        /// property shows; the same pattern repeats for each decimal below.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal cp = default(decimal);
        /// <summary>
        /// Filled from mrpdm_qtde and stays 0 until a load finds a row.
        /// </summary>
        public decimal Demanda { get => cp; set => cp = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal cq = default(decimal);
        /// <summary>
        /// Consumo_Fisico through Consumo_Necessidade are read from row 0 of the second result
        /// table, not the first, so they only hold data after a successful Carregar.
        /// </summary>
        public decimal Consumo_Fisico { get => cq; set => cq = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal cr = default(decimal);
        public decimal Consumo_Quarentena { get => cr; set => cr = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal cs = default(decimal);
        public decimal Consumo_Producao { get => cs; set => cs = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal ct = default(decimal);
        public decimal Consumo_Encomendado { get => ct; set => ct = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal cu = default(decimal);
        public decimal Consumo_Necessidade { get => cu; set => cu = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal cv = default(decimal);
        /// <summary>
        /// Read from mrpdm_lead_time as a decimal; this class does not fix its unit.
        /// </summary>
        public decimal Lead_Time { get => cv; set => cv = value; }

        /*Propriedades de objetos*/
        private string myMrpdm_prod_fkey = string.Empty;
        /// <summary>
        /// A null cache together with a non-blank myMrpdm_prod_fkey means the product has not been
        /// loaded yet.
        /// </summary>
        private clsProduto myProduto = null;
        public clsProduto Produto
        {
            get
            {
                // Loads at most once per key: the Carregar result is ignored, so an object whose
                // row was not found is still cached and returned, and no retry happens on the next
                // read.
                if (myProduto == null && !myMrpdm_prod_fkey.IsNullOrWhiteSpace())
                {
                    // With the shared connection open, the product is loaded on it; otherwise the
                    // product gets its own connection from the connection string, which is closed
                    // right after loading.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
            // Assigning an object copies its Pkey into the key; assigning null clears the key, so
            // the getter then returns null instead of reloading.
            set { myProduto = value; if (value != null) myMrpdm_prod_fkey = myProduto.Pkey; else myMrpdm_prod_fkey = string.Empty; }
        }





        private string myMrpdm_imediato_seli_fkey = string.Empty;
        private clsPedido_Venda_Item myRequisitor_Imediato_Pedido_Venda_Item = null;
        public clsPedido_Venda_Item Requisitor_Imediato_Pedido_Venda_Item
        {
            get
            {
                // Same lazy pattern as Produto, keyed by the sales order item Pkey.
                if (myRequisitor_Imediato_Pedido_Venda_Item == null && !myMrpdm_imediato_seli_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
            set { myRequisitor_Imediato_Pedido_Venda_Item = value; if (value != null) myMrpdm_imediato_seli_fkey = myRequisitor_Imediato_Pedido_Venda_Item.Pkey; else myMrpdm_imediato_seli_fkey = string.Empty; }
        }





        private string myMrpdm_imediato_poit_fkey = string.Empty;
        private clsOrdem_Producao_Item myRequisitor_Imediato_Ordem_Producao_item = null;
        public clsOrdem_Producao_Item Requisitor_Imediato_Ordem_Producao_item
        {
            get
            {
                if (myRequisitor_Imediato_Ordem_Producao_item == null && !myMrpdm_imediato_poit_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myRequisitor_Imediato_Ordem_Producao_item = new clsOrdem_Producao_Item(mySessao, myConexao);
                        // Production order items are looked up by ID rather than Pkey, and the
                        // setter copies ID back into the key.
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
            set { myRequisitor_Imediato_Ordem_Producao_item = value; if (value != null) myMrpdm_imediato_poit_fkey = myRequisitor_Imediato_Ordem_Producao_item.ID; else myMrpdm_imediato_poit_fkey = string.Empty; }
        }





        private string myMrpdm_imediato_osit_fkey = string.Empty;
        private clsOrdem_Servico_Item myRequisitor_Imediato_Ordem_Servico_Item = null;
        public clsOrdem_Servico_Item Requisitor_Imediato_Ordem_Servico_Item
        {
            get
            {
                if (myRequisitor_Imediato_Ordem_Servico_Item == null && !myMrpdm_imediato_osit_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myRequisitor_Imediato_Ordem_Servico_Item = new clsOrdem_Servico_Item(mySessao, myConexao);
                        // Service order items are also looked up by ID, matching the setter that
                        // stores ID.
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
            set { myRequisitor_Imediato_Ordem_Servico_Item = value; if (value != null) myMrpdm_imediato_osit_fkey = myRequisitor_Imediato_Ordem_Servico_Item.ID; else myMrpdm_imediato_osit_fkey = string.Empty; }
        }





        private string myMrpdm_imediato_mrpdm_id = string.Empty;
        private clsMRP_Demanda myRequisitor_Imediato_MRP_Demanda = null;
        /// <summary>
        /// Points to another clsMRP_Demanda; each read loads only one level, so walking a chain of
        /// requirers runs one Carregar per step.
        /// </summary>
        public clsMRP_Demanda Requisitor_Imediato_MRP_Demanda
        {
            get
            {
                if (myRequisitor_Imediato_MRP_Demanda == null && !myMrpdm_imediato_mrpdm_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
            set { myRequisitor_Imediato_MRP_Demanda = value; if (value != null) myMrpdm_imediato_mrpdm_id = myRequisitor_Imediato_MRP_Demanda.ID; else myMrpdm_imediato_mrpdm_id = string.Empty; }
        }





        private string myMrpdm_imediato_mrpdp_id = string.Empty;
        private clsMRP_Demanda_Prevista myRequisitor_Imediato_Demanda_Prevista = null;
        /// <summary>
        /// Links to a forecast demand, loaded by its ID through clsMRP_Demanda_Prevista.Carregar.
        /// </summary>
        public clsMRP_Demanda_Prevista Requisitor_Imediato_Demanda_Prevista
        {
            get
            {
                if (myRequisitor_Imediato_Demanda_Prevista == null && !myMrpdm_imediato_mrpdp_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
            set { myRequisitor_Imediato_Demanda_Prevista = value; if (value != null) myMrpdm_imediato_mrpdp_id = myRequisitor_Imediato_Demanda_Prevista.ID; else myMrpdm_imediato_mrpdp_id = string.Empty; }
        }

        /*Construtores*/
        public clsMRP_Demanda(clsSessao objSessao) : base(objSessao) { }

        public clsMRP_Demanda(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsMRP_Demanda(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Método usado para carregar a partir da Chave Primária
        /// </summary>
        public bool Carregar()
        {
            // A blank or whitespace ID is rejected through Erros.Traduzir_Erro. A non-blank ID
            // that is not a GUID makes Guid.Parse throw FormatException here, outside the try, so
            // that error is not translated.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objStoreProcedure = new Stored_Procedure("sp_clsMRP_Demanda_Carregar_ID");
            objStoreProcedure.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            // Any failure while running the procedure is rethrown after passing through
            // Erros.Traduzir_Erro.
            try { myConexao.Carregar_Stored_Procedure(objStoreProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DATASET); }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
            // With zero rows nothing is copied, so fields keep whatever they held before,
            // including values from an earlier load, and the method returns false.
            if (objStoreProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStoreProcedure.Retorno_DataSet);
            }
            bool bResposta = objStoreProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed once its values are copied into fields, so the loaded data
            // lives only in this object afterwards.
            objStoreProcedure.Retorno_DataSet.Dispose();
            objStoreProcedure = null;
            return bResposta;
        }

        /// <summary>
        /// Expects at least one row in table 0 and in table 1; a missing second table or row
        /// throws, and a NULL in any decimal column makes Convert.ToDecimal throw
        /// InvalidCastException.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            // The ID is re-read from mrpdm_id, so after loading its text follows the database
            // value's format rather than the text the caller set.
            ID = dsQry.Tables[0].Rows[0]["mrpdm_id"].ToString();
            Origem = dsQry.Tables[0].Rows[0]["mrpdm_descricao_origem"].ToString();
            Demanda = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["mrpdm_qtde"]);
            Lead_Time = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["mrpdm_lead_time"]);

            // DBNull.ToString gives an empty string, so a NULL key makes the matching property
            // return null without running a query.
            myMrpdm_prod_fkey = dsQry.Tables[0].Rows[0]["mrpdm_prod_fkey"].ToString();
            // Clearing each cache after setting its key makes the next read load the object for
            // the new key instead of one kept from an earlier load or setter.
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




            // Second result table: one row of consumption totals, read by column name.
            Consumo_Fisico = Convert.ToDecimal(dsQry.Tables[1].Rows[0]["Consumo_Fisico"]);
            Consumo_Quarentena = Convert.ToDecimal(dsQry.Tables[1].Rows[0]["Consumo_Quarentena"]);
            Consumo_Producao = Convert.ToDecimal(dsQry.Tables[1].Rows[0]["Consumo_Producao"]);
            Consumo_Encomendado = Convert.ToDecimal(dsQry.Tables[1].Rows[0]["Consumo_Encomendado"]);
            Consumo_Necessidade = Convert.ToDecimal(dsQry.Tables[1].Rows[0]["Consumo_Necessidade"]);
        }
    }
}
