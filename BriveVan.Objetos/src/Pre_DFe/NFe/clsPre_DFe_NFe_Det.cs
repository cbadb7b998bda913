/*
 * Holds one item row of a pre-DFe NF-e and reads and writes it only through stored procedures on
 * the connection inherited from ClasseBase. Linked records (the parent NF-e, the product, the
 * purchase order item and the movement type) are stored as string keys. Each is loaded only on its
 * first read. Carregar fills the fields by ID and then rebuilds the list of purchase order splits.
 * The Associar_* methods first write one link to the database and then update the in-memory
 * reference. They send ID without checking it, so ID should come from Carregar or Inserir first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
    public class clsPre_DFe_NFe_Det : ClasseBase
    {
        #region Propriedades
        /// <summary>
        /// Cached parent record, kept in step with myPdnfe_det_pdnfe_id; _Carregar_Campos sets it
        /// to null so the next read loads it again from the new key.
        /// </summary>
        private clsPre_DFe_NFe? myPre_DFe_NFe;
        public clsPre_DFe_NFe? Pre_DFe_NFe
        {
            get
            {
                // Loads only when nothing is cached and a key exists; with an empty key the getter
                // returns null.
                if (myPre_DFe_NFe == null && !myPdnfe_det_pdnfe_id.IsNullOrWhiteSpace())
                {
                    // An open connection is shared so the load runs on the same connection;
                    // otherwise a new one is built from the connection string and closed right
                    // after loading.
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
            // Setting the parent also sets the key that Inserir sends; null clears the key, and
            // Inserir then fails.
            set
            {
                myPre_DFe_NFe = value;
                if (value != null)
                {
                    myPdnfe_det_pdnfe_id = myPre_DFe_NFe.ID;
                }
                else
                    myPdnfe_det_pdnfe_id = string.Empty;
            }
        }
        /// <summary>
        /// Kept as a string but sent to the procedures as SqlDbType.Int; empty means the row is not
        /// loaded or not inserted yet.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        private string myPdnfe_det_pdnfe_id = string.Empty;
        private clsProduto? myProduto;
        /// <summary>
        /// Numerador sequencial do Det da NF-e.
        /// </summary>
        public int nItem { get; set; }
        /// <summary>
        /// Número de sequência do item da NF-e (do XML), 1 - 990.
        /// </summary>
        public int nItem_XML { get; set; } = int.MinValue;
        /// <summary>
        /// Numero original do item do XML, caso nItem_XML, seja MinValue retorna nItem
        /// </summary>
        public int Numero_Item_XML
        {
            get
            {
                // int.MinValue marks "no XML number", e.g. nItem 3 with nItem_XML unset gives 3,
                // while nItem_XML 7 gives 7.
                if (nItem_XML == int.MinValue)
                {
                    return nItem;
                }
                else
                {
                    return nItem_XML;
                }
            }
        }
        /// <summary>
        /// Quantidade do Item do XML.
        /// </summary>
        public decimal qCom_XML { get; set; } = decimal.MinValue;
        /// <summary>
        /// Unidade Medida do Item do XML.
        /// </summary>
        public string uCom_XML { get; set; } = string.Empty;
        /// <summary>
        /// Valor Unitário do Item do XML.
        /// </summary>
        public decimal vUnCom_XML { get; set; } = decimal.MinValue;
        /// <summary>
        /// verifica se o item tem as informações vindas do xml.
        /// </summary>
        public bool Tem_Origem_XML
        {
            get
            {
                // Both the quantity and the unit price must differ from the decimal.MinValue
                // marker; uCom_XML plays no part in the check.
                return this.qCom_XML != decimal.MinValue && this.vUnCom_XML != decimal.MinValue;
            }
        }
        /// <summary>
        /// Dados Adicionais do Produto.
        /// </summary>
        public string infAdProd { get; set; } = string.Empty;
        /// <summary>
        /// Product key behind the lazy Produto property; empty means no product is linked.
        /// </summary>
        private string myPdnfe_det_prod_fkey = string.Empty;
        private clsPedido_Compra_Item? myPedido_Compra_Item;
        /// <summary>
        /// Purchase order item key behind Pedido_Compra_Item; empty after a multiple association.
        /// </summary>
        private string myPdnfe_det_buoi_fkey = string.Empty;
        private clsTipo_Movimento? myTipo_Movimento;
        /// <summary>
        /// Movement type key behind Tipo_Movimento.
        /// </summary>
        private string myPdnfe_det_moty_fkey = string.Empty;
        /// <summary>
        /// Splits of this item across purchase order items; the list is replaced rather than
        /// cleared by _Carregar_Pedidos and by Associar_Pedido_Compra_Item.
        /// </summary>
        public List<clsPre_DFe_NFe_Det_Pedido> Pre_DFe_NFe_Det_Pedidos { get; private set; } = new List<clsPre_DFe_NFe_Det_Pedido>();
        /// <summary>
        /// Same lazy-load and key-sync pattern as Pre_DFe_NFe; the setter is private, so only
        /// Associar_Produto and loading change the link.
        /// </summary>
        public clsProduto? Produto
        {
            get
            {
                if (myProduto == null && !myPdnfe_det_prod_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.Pkey = myPdnfe_det_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.Pkey = myPdnfe_det_prod_fkey;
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
                {
                    myPdnfe_det_prod_fkey = myProduto.Pkey;
                }
                else
                    myPdnfe_det_prod_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Single purchase order link; the private setter is used by Associar_Pedido_Compra_Item
        /// and Associar_Pedido_Compra_Item_Multiplo.
        /// </summary>
        public clsPedido_Compra_Item? Pedido_Compra_Item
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
                {
                    myPdnfe_det_buoi_fkey = myPedido_Compra_Item.Pkey;
                }
                else
                    myPdnfe_det_buoi_fkey = string.Empty;
            }
        }
        /// <summary>
        /// Movement type link, changed only through Associar_Tipo_Movimento or loading.
        /// </summary>
        public clsTipo_Movimento? Tipo_Movimento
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
                {
                    myPdnfe_det_moty_fkey = myTipo_Movimento.Pkey;
                }
                else
                    myPdnfe_det_moty_fkey = string.Empty;
            }
        }
        #endregion

        #region Construtores
        public clsPre_DFe_NFe_Det(clsSessao objSessao) : base(objSessao)
        {

        }
        public clsPre_DFe_NFe_Det(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }
        public clsPre_DFe_NFe_Det(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }
        #endregion

        #region Métodos
        /// <summary>
        /// Throws when ID is blank. Returns false and leaves every field untouched when no row
        /// matches. The result DataSet is disposed before returning.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));

            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_clsPre_DFe_NFe_Det_Carregar_ID");
            objStoredProcedure.Adicionar_Parametro("@pdnfe_det_id", SqlDbType.Int, ID, false);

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

            // Counted again after _Carregar_Campos, which only reads the table and does not remove
            // rows.
            bool blnRetorno = objStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objStoredProcedure.Retorno_DataSet.Dispose();

            return blnRetorno;
        }
        /// <summary>
        /// Reads only the first row. Each fkey from the row is followed by setting its cached
        /// object to null, so the lazy getters load the objects again for the new keys.
        /// </summary>
        void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["pdnfe_det_id"].ToString();
            myPdnfe_det_pdnfe_id = dsQry.Tables[0].Rows[0]["pdnfe_det_pdnfe_id"].ToString();
            myPre_DFe_NFe = null;

            // Read through Int16 and then widened, so a stored value outside the Int16 range
            // throws OverflowException.
            nItem = Convert.ToInt16(dsQry.Tables[0].Rows[0]["pdnfe_det_nItem"]);
            // The XML column is optional in the result set; a missing column or NULL both leave
            // the int.MinValue marker.
            if (dsQry.Tables[0].Columns.Contains("pdnfe_det_nItem_xml") && dsQry.Tables[0].Rows[0]["pdnfe_det_nItem_xml"] != DBNull.Value)
            {
                nItem_XML = Convert.ToInt32(dsQry.Tables[0].Rows[0]["pdnfe_det_nItem_xml"]);
            }
            else
            {
                nItem_XML = int.MinValue;
            }
            var detXML = dsQry.Tables[0].Rows[0];
            // Missing column or NULL gives decimal.MinValue, which makes Tem_Origem_XML false.
            qCom_XML = detXML.Table.Columns.Contains("pdnfe_det_qCom_xml") && detXML["pdnfe_det_qCom_xml"] != DBNull.Value ? Convert.ToDecimal(detXML["pdnfe_det_qCom_xml"]) : decimal.MinValue;
            // No NULL check is needed for the ToString call, since DBNull.ToString returns an
            // empty string.
            uCom_XML = detXML.Table.Columns.Contains("pdnfe_det_uCom_xml") ? detXML["pdnfe_det_uCom_xml"].ToString() : string.Empty;
            vUnCom_XML = detXML.Table.Columns.Contains("pdnfe_det_vUnCom_xml") && detXML["pdnfe_det_vUnCom_xml"] != DBNull.Value ? Convert.ToDecimal(detXML["pdnfe_det_vUnCom_xml"]) : decimal.MinValue;

            infAdProd = dsQry.Tables[0].Rows[0]["pdnfe_det_infAdProd"].ToString();
            // A NULL key becomes an empty string through ToString, and the lazy getter then
            // returns null.
            myPdnfe_det_prod_fkey = dsQry.Tables[0].Rows[0]["pdnfe_det_prod_fkey"].ToString();
            myProduto = null;
            myPdnfe_det_buoi_fkey = dsQry.Tables[0].Rows[0]["pdnfe_det_buoi_fkey"].ToString();
            myPedido_Compra_Item = null;
            myPdnfe_det_moty_fkey = dsQry.Tables[0].Rows[0]["pdnfe_det_moty_fkey"].ToString();
            myTipo_Movimento = null;
            // Runs last because the splits query is keyed by the ID set above.
            _Carregar_Pedidos();
        }

        /// <summary>
        /// Builds a new list with one split per returned row. Each split points back to this item
        /// and has its purchase order item loaded on this connection. Nothing is translated through
        /// Erros here, so errors surface as thrown.
        /// </summary>
        private void _Carregar_Pedidos()
        {
            Pre_DFe_NFe_Det_Pedidos = new List<clsPre_DFe_NFe_Det_Pedido>();
            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_clsPre_DFe_NFe_Det_Carregar_Pedidos");
            objStoredProcedure.Adicionar_Parametro("@pdnfe_det_buoi_pdnfe_det_id", SqlDbType.Int, ID, false);
            myConexao.Carregar_Stored_Procedure(objStoredProcedure);

            foreach (DataRow objRow in objStoredProcedure.Retorno_DataSet.Tables[0].Rows)
            {
                var item = new clsPre_DFe_NFe_Det_Pedido(mySessao, myConexao);
                item.Pre_DFe_NFe_Det = this;
                item.Pedido_Compra_Item = new clsPedido_Compra_Item(mySessao, myConexao) { Pkey = objRow["pdnfe_det_buoi_buoi_fkey"].ToString() };
                item.Quantidade = Convert.ToDecimal(objRow["pdnfe_det_buoi_quantidade"]);
                item.Pedido_Compra_Item.Carregar();
                // The values are not used; only the property reads themselves have effect.
                var prod = item.Pedido_Compra_Item.Produto;
                var pedido_compra = item.Pedido_Compra_Item.Pedido_Compra;

                Pre_DFe_NFe_Det_Pedidos.Add(item);
            }
        }
        private void Salvar()
        {

        }
        /// <summary>
        /// Requires the parent key. Sends the parent key, nItem, infAdProd and, only when it is
        /// set, nItem_XML. Product, movement type and purchase order links are not part of the
        /// insert.
        /// </summary>
        public void Inserir()
        {
            if (string.IsNullOrWhiteSpace(myPdnfe_det_pdnfe_id))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Pre_DFe_NFe)));

            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_clsPre_DFe_NFe_Det_Inserir");
            objStoredProcedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objStoredProcedure.Adicionar_Parametro("@pdnfe_det_pdnfe_id", SqlDbType.Int, myPdnfe_det_pdnfe_id, false);
            objStoredProcedure.Adicionar_Parametro("@pdnfe_det_nItem", SqlDbType.Int, nItem, false);
            objStoredProcedure.Adicionar_Parametro("@pdnfe_det_infAdProd", SqlDbType.VarChar, infAdProd, false);
            if (nItem_XML != int.MinValue)
                objStoredProcedure.Adicionar_Parametro("@pdnfe_det_nItem_xml", SqlDbType.Int, nItem_XML, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objStoredProcedure);
                // The new key comes back through the @chave return parameter.
                ID = objStoredProcedure.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }
        /// <summary>
        /// Requires ID. The database row is removed, but the fields and ID of this object are left
        /// as they were.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));

            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_clsPre_DFe_NFe_Det_Excluir");
            objStoredProcedure.Adicionar_Parametro("@ID", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objStoredProcedure);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }

        /// <summary>
        /// Null is written as DBNull and removes the link. The database is updated first. An item
        /// that is not yet loaded is then loaded over this connection before it is cached. The
        /// split list is left empty in memory.
        /// </summary>
        public void Associar_Pedido_Compra_Item(clsPedido_Compra_Item? objPedido_Compra_Item)
        {
            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_clsPre_DFe_NFe_Det_Associar_Pedido_Compra_Item");
            objStoredProcedure.Adicionar_Parametro("@pdnfe_det_id", SqlDbType.Int, ID, false);
            if (objPedido_Compra_Item != null)
            {
                objStoredProcedure.Adicionar_Parametro("@pdnfe_det_buoi_fkey", SqlDbType.Char, objPedido_Compra_Item.Pkey, false);
            }
            else
            {
                objStoredProcedure.Adicionar_Parametro("@pdnfe_det_buoi_fkey", SqlDbType.Char, DBNull.Value, false);
            }

            myConexao.Executar_Stored_Procedure(objStoredProcedure);

            if (objPedido_Compra_Item != null && !objPedido_Compra_Item.Carregado)
            {
                // The item takes this object's connection, so loading it does not depend on the
                // connection it came with.
                objPedido_Compra_Item.Conexao = myConexao;
                objPedido_Compra_Item.Carregar();
            }
            Pedido_Compra_Item = objPedido_Compra_Item;
            Pre_DFe_NFe_Det_Pedidos = new List<clsPre_DFe_NFe_Det_Pedido>();
        }
        /// <summary>
        /// Clears the single purchase order link and the product link, then inserts one split for
        /// each entry and reloads the splits from the database. With an empty list only the links
        /// are cleared.
        /// </summary>
        public void Associar_Pedido_Compra_Item_Multiplo(List<clsPedido_Compra_Item_Quantidade> Pedido_Compra_Itens)
        {
            Associar_Pedido_Compra_Item(null);
            Associar_Produto(null);
            foreach (clsPedido_Compra_Item_Quantidade objPedidoCompra in Pedido_Compra_Itens)
            {
                new clsPre_DFe_NFe_Det_Pedido(mySessao, myConexao)
                {
                    Pre_DFe_NFe_Det = this,
                    Pedido_Compra_Item = objPedidoCompra.Pedido_Compra_Item,
                    Quantidade = objPedidoCompra.Quantidade
                }.Inserir();
            }
            Pedido_Compra_Item = null;
            _Carregar_Pedidos();
        }

        /// <summary>
        /// Same order as Associar_Pedido_Compra_Item: write the key or DBNull, load the object on
        /// this connection if needed, then cache it.
        /// </summary>
        public void Associar_Tipo_Movimento(clsTipo_Movimento? objTipo_Movimento)
        {
            var objStoredProcedure = new Stored_Procedure("sp_clsPre_DFe_NFe_Det_Associar_Tipo_Movimento");
            objStoredProcedure.Adicionar_Parametro("@pdnfe_det_id", SqlDbType.Int, ID, false);
            if (objTipo_Movimento != null)
            {
                objStoredProcedure.Adicionar_Parametro("@pdnfe_det_moty_fkey", SqlDbType.Char, objTipo_Movimento.Pkey, false);
            }
            else
            {
                objStoredProcedure.Adicionar_Parametro("@pdnfe_det_moty_fkey", SqlDbType.Char, DBNull.Value, false);
            }

            myConexao.Executar_Stored_Procedure(objStoredProcedure);

            if (objTipo_Movimento != null && !objTipo_Movimento.Carregado)
            {
                objTipo_Movimento.Conexao = myConexao;
                objTipo_Movimento.Carregar();
            }
            Tipo_Movimento = objTipo_Movimento;
        }
        /// <summary>
        /// Writes the product key or DBNull, loads an unloaded product on this connection and then
        /// caches it through the private setter.
        /// </summary>
        public void Associar_Produto(clsProduto? objProduto)
        {
            var objStoredProcedure = new Stored_Procedure("sp_clsPre_DFe_NFe_Det_Associar_Produto");
            objStoredProcedure.Adicionar_Parametro("@pdnfe_det_id", SqlDbType.Int, ID, false);
            if (objProduto != null)
            {
                objStoredProcedure.Adicionar_Parametro("@pdnfe_det_prod_fkey", SqlDbType.Char, objProduto.Pkey, false);
            }
            else
            {
                objStoredProcedure.Adicionar_Parametro("@pdnfe_det_prod_fkey", SqlDbType.Char, DBNull.Value, false);
            }

            myConexao.Executar_Stored_Procedure(objStoredProcedure);

            if (objProduto != null && !objProduto.Carregado)
            {
                objProduto.Conexao = myConexao;
                objProduto.Carregar();
                // These reads happen only for a product loaded here, on this object's connection;
                // their values are discarded.
                _ = objProduto?.Unidade_Medida;
                _ = objProduto?.CST_Origem;
                _ = objProduto?.CST_ICMS;
                _ = objProduto?.CST_IPI;
                _ = objProduto?.CST_PIS;
                _ = objProduto?.CST_COFINS;
            }
            Produto = objProduto;
        }
        #endregion
    }
}
