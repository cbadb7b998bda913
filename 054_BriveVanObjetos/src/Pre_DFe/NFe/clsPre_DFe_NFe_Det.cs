/*
 * Maps one item line of a pre-document NF-e to its database row through stored procedures, and
 * links that line to a product, a purchase-order item, a movement type and its parent NF-e. Each
 * linked object is held as a string key plus a cached object that its getter loads on first read.
 * Carregar fills the fields from one row, clears the cached objects so they reload under the new
 * keys, and then rebuilds the list of split purchase-order associations. The Associar methods
 * write a link to the database first and only then update the key and cache in memory.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX.Std.Extensions;
using CALTARIXLib;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
    public class clsPre_DFe_NFe_Det : ClasseBase
    {
        /// <summary>
        /// Kept as text but sent as SqlDbType.Int, so it must parse as an integer; it stays empty
        /// until Carregar reads it or Inserir takes it from the procedure's return value.
        /// </summary>
        public string ID { get; set; } = String.Empty;

        /// <summary>
        /// Key behind Pre_DFe_NFe; the setter and _Carregar_Campos keep it in step with the cached
        /// object, and an empty key means no parent.
        /// </summary>
        private string myPdnfe_det_pdnfe_id = String.Empty;
        private clsPre_DFe_NFe myPre_DFe_NFe = null;
        /// <summary>
        /// Loads the parent once, on first read, when the key is set and nothing is cached. If the
        /// shared connection is open it is reused. Otherwise the parent gets its own connection
        /// from the connection string, which is closed right after loading. With an empty key it
        /// returns null and queries nothing.
        /// </summary>
        public clsPre_DFe_NFe Pre_DFe_NFe
        {
            get
            {
                if (myPre_DFe_NFe == null && !myPdnfe_det_pdnfe_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao);
                        myPre_DFe_NFe.ID = myPdnfe_det_pdnfe_id;
                        myPre_DFe_NFe.Carregar();
                    }
                    else
                    {
                        myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao.String_Conexao);
                        myPre_DFe_NFe.ID = myPdnfe_det_pdnfe_id;
                        myPre_DFe_NFe.Carregar();
                        myPre_DFe_NFe.Conexao.Fechar();
                    }
                }

                return myPre_DFe_NFe;
            }
            // Setting a parent copies its ID into the key that Inserir sends, and setting null
            // clears that key, so a later Inserir throws CampoNaoPreenchido.
            set
            {
                myPre_DFe_NFe = value;
                if (value != null)
                    myPdnfe_det_pdnfe_id = myPre_DFe_NFe.ID;
                else
                    myPdnfe_det_pdnfe_id = string.Empty;
            }
        }

        public int nItem { get; set; } = 0;
        public string infAdProd { get; set; } = String.Empty;


        /// <summary>
        /// Key behind Produto, written only by Associar_Produto through the private setter and by
        /// _Carregar_Campos.
        /// </summary>
        private string myPdnfe_det_prod_fkey = String.Empty;
        private clsProduto myProduto = null;
        /// <summary>
        /// Uses the same load-once pattern as Pre_DFe_NFe, keyed by the product ID.
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                if (myProduto == null && !myPdnfe_det_prod_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.ID = myPdnfe_det_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.ID = myPdnfe_det_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }

                return myProduto;
            }
            private set
            {
                myProduto = value;
                if (value != null)
                    myPdnfe_det_prod_fkey = myProduto.ID;
                else
                    myPdnfe_det_prod_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Key behind Pedido_Compra_Item, holding the item's Pkey and not an ID.
        /// </summary>
        private string myPdnfe_det_buoi_fkey = String.Empty;
        private clsPedido_Compra_Item myPedido_Compra_Item = null;
        /// <summary>
        /// Uses the same load-once pattern, but keyed by Pkey; the single item link is exclusive
        /// with Pre_DFe_NFe_Det_Pedidos, because each Associar method clears the other one.
        /// </summary>
        public clsPedido_Compra_Item Pedido_Compra_Item
        {
            get
            {
                if (myPedido_Compra_Item == null && !myPdnfe_det_buoi_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPedido_Compra_Item = new clsPedido_Compra_Item(mySessao, myConexao);
                        myPedido_Compra_Item.Pkey = myPdnfe_det_buoi_fkey;
                        myPedido_Compra_Item.Carregar();
                    }
                    else
                    {
                        myPedido_Compra_Item = new clsPedido_Compra_Item(mySessao, myConexao.String_Conexao);
                        myPedido_Compra_Item.Pkey = myPdnfe_det_buoi_fkey;
                        myPedido_Compra_Item.Carregar();
                        myPedido_Compra_Item.Conexao.Fechar();
                    }
                }
                return myPedido_Compra_Item;
            }
            private set
            {
                myPedido_Compra_Item = value;
                if (value != null)
                    myPdnfe_det_buoi_fkey = myPedido_Compra_Item.Pkey;
                else
                    myPdnfe_det_buoi_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Split associations, each row carrying an item and a quantity; _Carregar_Pedidos and the
        /// Associar methods replace the list, never append to it.
        /// </summary>
        public List<clsPre_DFe_NFe_Det_Pedido> Pre_DFe_NFe_Det_Pedidos { get; private set; } = new List<clsPre_DFe_NFe_Det_Pedido>();

        /// <summary>
        /// Key behind Tipo_Movimento, written by Associar_Tipo_Movimento and _Carregar_Campos.
        /// </summary>
        private string myPdnfe_det_moty_fkey = String.Empty;
        private clsTipo_Movimento myTipo_Movimento = null;
        public clsTipo_Movimento Tipo_Movimento
        {
            get
            {
                if (myTipo_Movimento == null && !myPdnfe_det_moty_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao);
                        myTipo_Movimento.Pkey = myPdnfe_det_moty_fkey;
                        myTipo_Movimento.Carregar();
                    }
                    else
                    {
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao.String_Conexao);
                        myTipo_Movimento.Pkey = myPdnfe_det_moty_fkey;
                        myTipo_Movimento.Carregar();
                        myTipo_Movimento.Conexao.Fechar();
                    }
                }

                return myTipo_Movimento;
            }
            private set
            {
                myTipo_Movimento = value;
                if (value != null)
                    myPdnfe_det_moty_fkey = myTipo_Movimento.Pkey;
                else
                    myPdnfe_det_moty_fkey = string.Empty;
            }
        }



        public clsPre_DFe_NFe_Det(clsSessao objSessao)
            : base(objSessao)
        { }

        public clsPre_DFe_NFe_Det(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        { }

        public clsPre_DFe_NFe_Det(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        { }

        /// <summary>
        /// Reads the row for ID and returns true only if one was found; with no row the fields keep
        /// their current values and it returns false. A blank ID throws before any database call,
        /// and a database error is rethrown through Traduzir_Erro.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            var objSP = new EVRANO.Stored_Procedure("sp_clsPre_DFe_NFe_Det_Carregar_ID");
            objSP.Adicionar_Parametro("@pdnfe_det_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.RetornoDataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed after the row count is read, because the fields have already
            // been copied out.
            objSP.Retorno_DataSet.Dispose();
            return bRetorno;
        }

        /// <summary>
        /// Reads only the first row. Each cached object is set to null next to its key so that the
        /// getters reload under the new key and don't return an object from a previous load.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["pdnfe_det_id"].ToString();
            myPdnfe_det_pdnfe_id = dsQry.Tables[0].Rows[0]["pdnfe_det_pdnfe_id"].ToString();
            myPre_DFe_NFe = null;

            // Convert.ToInt16 makes the column non-null and within −32768..32767; a value such as
            // 40000 throws OverflowException.
            nItem = Convert.ToInt16(dsQry.Tables[0].Rows[0]["pdnfe_det_nItem"]);
            infAdProd = dsQry.Tables[0].Rows[0]["pdnfe_det_infAdProd"].ToString();
            myPdnfe_det_prod_fkey = dsQry.Tables[0].Rows[0]["pdnfe_det_prod_fkey"].ToString();
            myProduto = null;
            myPdnfe_det_buoi_fkey = dsQry.Tables[0].Rows[0]["pdnfe_det_buoi_fkey"].ToString();
            myPedido_Compra_Item = null;
            myPdnfe_det_moty_fkey = dsQry.Tables[0].Rows[0]["pdnfe_det_moty_fkey"].ToString();
            myTipo_Movimento = null;

            // Every successful Carregar therefore runs a second procedure for the split
            // associations.
            _Carregar_Pedidos();
        }

        private void _Carregar_Pedidos()
        {
            Pre_DFe_NFe_Det_Pedidos = new List<clsPre_DFe_NFe_Det_Pedido>();

            var objSP = new EVRANO.Stored_Procedure("sp_clsPre_DFe_NFe_Det_Carregar_Pedidos");
            objSP.Adicionar_Parametro("@pdnfe_det_buoi_pdnfe_det_id", SqlDbType.Int, this.ID);
            myConexao.Carregar_Stored_Procedure(objSP);

            foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                var objNFe_Pedido = new clsPre_DFe_NFe_Det_Pedido(mySessao, myConexao);
                objNFe_Pedido.Pre_DFe_NFe_Det = this;
                objNFe_Pedido.Pedido_Compra_Item = new clsPedido_Compra_Item(mySessao, myConexao) { Pkey = dr["pdnfe_det_buoi_buoi_fkey"].ToString() };
                objNFe_Pedido.Quantidade = Convert.ToDouble(dr["pdnfe_det_buoi_quantidade"]);
                objNFe_Pedido.Pedido_Compra_Item.Carregar();
                // Reading these two properties only triggers their lazy loads, so the item's
                // product and order are fetched now, while this connection is in use.
                _ = objNFe_Pedido.Pedido_Compra_Item.Produto;
                _ = objNFe_Pedido.Pedido_Compra_Item.Pedido_Compra;
                
                Pre_DFe_NFe_Det_Pedidos.Add(objNFe_Pedido);
            }
        }

        private void Salvar()
        {

        }

        /// <summary>
        /// Creates the row. It needs the parent key from Pre_DFe_NFe and sends only that key, nItem
        /// and infAdProd; the product, item and movement links are written later by the Associar
        /// methods.
        /// </summary>
        public void Inserir()
        {
            if (string.IsNullOrWhiteSpace(myPdnfe_det_pdnfe_id))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pre_DFe_NFe"));
            }

            var objSP = new EVRANO.Stored_Procedure("sp_clsPre_DFe_NFe_Det_Inserir");
            // The procedure's return value is the new integer key, which becomes ID once the call
            // succeeds.
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objSP.Adicionar_Parametro("@pdnfe_det_pdnfe_id", SqlDbType.Int, myPdnfe_det_pdnfe_id);
            objSP.Adicionar_Parametro("@pdnfe_det_nItem", SqlDbType.Int, nItem);
            objSP.Adicionar_Parametro("@pdnfe_det_infAdProd", SqlDbType.VarChar, infAdProd);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Deletes the row for ID; a blank ID throws before any call. The in-memory fields are left
        /// unchanged.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            var objSP = new EVRANO.Stored_Procedure("sp_clsPre_DFe_NFe_Det_Excluir");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Int, this.ID);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Links one purchase-order item, or clears the link when given null, by sending DBNull.
        /// The item is loaded on this connection if it isn't loaded yet, and then the private
        /// setter stores its Pkey.
        /// </summary>
        public void Associar_Pedido_Compra_Item(clsPedido_Compra_Item objPedido_Compra_Item)
        {
            var objSP = new EVRANO.Stored_Procedure("sp_clsPre_DFe_NFe_Det_Associar_Pedido_Compra_Item");
            objSP.Adicionar_Parametro("@pdnfe_det_id", SqlDbType.Int, this.ID);
            if (objPedido_Compra_Item != null)
                objSP.Adicionar_Parametro("@pdnfe_det_buoi_fkey", SqlDbType.Char, objPedido_Compra_Item.Pkey);
            else
                objSP.Adicionar_Parametro("@pdnfe_det_buoi_fkey", SqlDbType.Char, DBNull.Value);

            myConexao.Executar_Stored_Procedure(objSP);
            if (objPedido_Compra_Item != null && !objPedido_Compra_Item.Carregado)
            {
                objPedido_Compra_Item.Conexao = this.myConexao;
                objPedido_Compra_Item.Carregar();
            }
            this.Pedido_Compra_Item = objPedido_Compra_Item;

            // A single item replaces any split association, so the in-memory list is emptied
            // without a query.
            this.Pre_DFe_NFe_Det_Pedidos = new List<clsPre_DFe_NFe_Det_Pedido>();
        }

        /// <summary>
        /// Splits the line across several purchase-order items with a quantity each. The single
        /// item and the product link are cleared in the database first. Then one association row is
        /// inserted per entry, and the list is reloaded from the database. For an empty input list,
        /// both links end up cleared and the list ends up empty.
        /// </summary>
        public void Associar_Pedido_Compra_Item_Multiplo(List<clsPedido_Compra_Item_Quantidade> Pedido_Compra_Itens)
        {
            Associar_Pedido_Compra_Item(null);
            Associar_Produto(null);

            foreach (var objPedido_Compra_Item in Pedido_Compra_Itens)
            {
                var objDet_Pedido = new clsPre_DFe_NFe_Det_Pedido(this.mySessao, this.myConexao);
                objDet_Pedido.Pre_DFe_NFe_Det = this;
                objDet_Pedido.Pedido_Compra_Item = objPedido_Compra_Item.Pedido_Compra_Item;
                objDet_Pedido.Quantidade = objPedido_Compra_Item.Quantidade;
                objDet_Pedido.Inserir();
            }
            // The single link is already cleared by the call above; this sets the in-memory side
            // again before the reload.
            this.Pedido_Compra_Item = null;

            _Carregar_Pedidos();
        }

        /// <summary>
        /// Sets or clears the movement type in the same way as Associar_Pedido_Compra_Item:
        /// database first, then loading if needed, then the key and cache.
        /// </summary>
        public void Associar_Tipo_Movimento(clsTipo_Movimento objTipo_Movimento)
        {
            var objSP = new EVRANO.Stored_Procedure("sp_clsPre_DFe_NFe_Det_Associar_Tipo_Movimento");
            objSP.Adicionar_Parametro("@pdnfe_det_id", SqlDbType.Int, this.ID);
            if (objTipo_Movimento != null)
                objSP.Adicionar_Parametro("@pdnfe_det_moty_fkey", SqlDbType.Char, objTipo_Movimento.Pkey);
            else
                objSP.Adicionar_Parametro("@pdnfe_det_moty_fkey", SqlDbType.Char, DBNull.Value);

            myConexao.Executar_Stored_Procedure(objSP);
            if (objTipo_Movimento != null && !objTipo_Movimento.Carregado)
            {
                objTipo_Movimento.Conexao = this.myConexao;
                objTipo_Movimento.Carregar();
            }
            this.Tipo_Movimento = objTipo_Movimento;
        }

        /// <summary>
        /// Sets or clears the product link, sending the product's ID where the other links send
        /// Pkey; a product that isn't loaded yet is loaded on this connection before it is cached.
        /// </summary>
        public void Associar_Produto(clsProduto objProduto)
        {
            var objSP = new EVRANO.Stored_Procedure("sp_clsPre_DFe_NFe_Det_Associar_Produto");
            objSP.Adicionar_Parametro("@pdnfe_det_id", SqlDbType.Int, this.ID);
            if (objProduto != null)
                objSP.Adicionar_Parametro("@pdnfe_det_prod_fkey", SqlDbType.Char, objProduto.ID);
            else
                objSP.Adicionar_Parametro("@pdnfe_det_prod_fkey", SqlDbType.Char, DBNull.Value);

            myConexao.Executar_Stored_Procedure(objSP);
            if (objProduto != null && !objProduto.Carregado)
            {
                objProduto.Conexao = this.myConexao;
                objProduto.Carregar();
            }
            this.Produto = objProduto;
        }
    }
}
