/*
 * Maps one agenda item row to an object and back through stored procedures. Carregar reads a row
 * by ID into keys and plain fields, Salvar and Inserir write it, and Excluir deletes it. Each
 * linked record (agenda, invoice item, sales order item, service order, product) is held as a
 * string key plus a cached object. The property loads that object on first read and keeps the key
 * in step on assignment. Before writing, _Carregar_Vinculos loads the three link objects from
 * their keys so the save logic can test the cached fields. Database errors pass through
 * Erros.Traduzir_Erro before being thrown.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Data;
using BriveVan.Objetos._Especifico.FENVETOR;

namespace BriveVan.Objetos._Especifico.FENVETOR
{
    public class clsFenvetor_Umov_Agenda_Item : ClasseBase
    {
        /// <summary>
        /// Returns null while the agenda key is blank. Otherwise it builds and loads the agenda
        /// once and returns the same cached instance on later reads, until the setter or
        /// _Carregar_Campos clears it.
        /// </summary>
        public clsFenvetor_Umov_Agenda Fenvetor_Umov_Agenda
        {
            get
            {
                if (myFenvetor_Umov_Agenda == null)
                {
                    if (!myAuge_id.IsNullOrWhiteSpace())
                    {
                        // If the shared connection is open, the agenda is loaded on it, so it
                        // joins whatever work that connection is doing.
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myFenvetor_Umov_Agenda = new clsFenvetor_Umov_Agenda(mySessao, myConexao);
                            myFenvetor_Umov_Agenda.ID = myAuge_id;
                            myFenvetor_Umov_Agenda.Carregar();
                        }
                        else
                        {
                            // Otherwise the agenda gets a connection of its own from the
                            // connection string, and that connection is closed right after
                            // loading.
                            myFenvetor_Umov_Agenda = new clsFenvetor_Umov_Agenda(mySessao, myConexao.String_Conexao);
                            myFenvetor_Umov_Agenda.ID = myAuge_id;
                            myFenvetor_Umov_Agenda.Carregar();
                            myFenvetor_Umov_Agenda.Conexao.Fechar();
                        }
                    }
                }
                return myFenvetor_Umov_Agenda;
            }
            set
            {
                myFenvetor_Umov_Agenda = value;

                // Keeps the key in step with the object: the agenda's ID is stored here and sent
                // as @augi_auge_id on insert. Assigning null empties the key, so the getter then
                // returns null instead of reloading.
                if (value != null) myAuge_id = myFenvetor_Umov_Agenda.ID;
                else myAuge_id = string.Empty;
            }
        }
        private string myAuge_id = string.Empty;
        private clsFenvetor_Umov_Agenda myFenvetor_Umov_Agenda = null;

        /// <summary>
        /// Empty until the row exists in the database. Salvar reads it to choose between the insert
        /// and update procedures, and Carregar and Excluir throw while it is blank.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Lazily loads the invoice item by its stored key. It follows the same
        /// open-or-own-connection rule as Fenvetor_Umov_Agenda.
        /// </summary>
        public clsNota_Fiscal_Propria_Item Nota_Fiscal_Propria_Item
        {
            get
            {
                if (myNota_Fiscal_Propria_Item == null)
                {
                    if (!myfiot_fkey.IsNullOrWhiteSpace())
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myNota_Fiscal_Propria_Item = new clsNota_Fiscal_Propria_Item(mySessao, myConexao);
                            myNota_Fiscal_Propria_Item.Pkey = myfiot_fkey;
                            myNota_Fiscal_Propria_Item.Carregar();
                        }
                        else
                        {
                            myNota_Fiscal_Propria_Item = new clsNota_Fiscal_Propria_Item(mySessao, myConexao.String_Conexao);
                            myNota_Fiscal_Propria_Item.Pkey = myfiot_fkey;
                            myNota_Fiscal_Propria_Item.Carregar();
                            myNota_Fiscal_Propria_Item.Conexao.Fechar();
                        }
                    }
                }
                return myNota_Fiscal_Propria_Item;
            }
            set
            {
                myNota_Fiscal_Propria_Item = value;

                if (value != null) myfiot_fkey = myNota_Fiscal_Propria_Item.Pkey;
                else myfiot_fkey = string.Empty;
            }
        }
        /// <summary>
        /// Key of the linked invoice item. Empty means no link. It is set from augi_fiot_fkey on
        /// load and from the item's Pkey on assignment.
        /// </summary>
        private string myfiot_fkey = string.Empty;
        private clsNota_Fiscal_Propria_Item myNota_Fiscal_Propria_Item = null;

        public clsPedido_Venda_Item Pedido_Venda_Item
        {
            // Same lazy rule as the other links: the item is loaded on the open shared connection,
            // or on its own connection that is closed after loading. Nothing is loaded while the
            // key is blank.
            get
            {
                if (myPedido_Venda_Item == null)
                {
                    if (!mySeli_Fkey.IsNullOrWhiteSpace())
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myPedido_Venda_Item = new clsPedido_Venda_Item(mySessao, myConexao);
                            myPedido_Venda_Item.Pkey = mySeli_Fkey;
                            myPedido_Venda_Item.Carregar();
                        }
                        else
                        {
                            myPedido_Venda_Item = new clsPedido_Venda_Item(mySessao, myConexao.String_Conexao);
                            myPedido_Venda_Item.Pkey = mySeli_Fkey;
                            myPedido_Venda_Item.Carregar();
                            myPedido_Venda_Item.Conexao.Fechar();
                        }
                    }
                }
                return myPedido_Venda_Item;
            }
            set
            {
                myPedido_Venda_Item = value;

                if (value != null) mySeli_Fkey = myPedido_Venda_Item.Pkey;
                else mySeli_Fkey = string.Empty;
            }
        }
        /// <summary>
        /// Sales order item key. When this link is saved without a product set, the key is parsed
        /// as a GUID, so it must hold GUID text.
        /// </summary>
        private string mySeli_Fkey = string.Empty;
        private clsPedido_Venda_Item myPedido_Venda_Item = null;
        public clsOrdem_Servico Ordem_Servico_Item
        {
            get
            {
                if (myOrdem_Servico_Item == null)
                {
                    if (!myOser_Fkey.IsNullOrWhiteSpace())
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myOrdem_Servico_Item = new clsOrdem_Servico(mySessao, myConexao);
                            myOrdem_Servico_Item.Pkey = myOser_Fkey;
                            myOrdem_Servico_Item.Carregar();
                        }
                        else
                        {
                            myOrdem_Servico_Item = new clsOrdem_Servico(mySessao, myConexao.String_Conexao);
                            myOrdem_Servico_Item.Pkey = myOser_Fkey;
                            myOrdem_Servico_Item.Carregar();
                            myOrdem_Servico_Item.Conexao.Fechar();
                        }
                    }
                }
                return myOrdem_Servico_Item;
            }
            set
            {
                myOrdem_Servico_Item = value;

                if (value != null) myOser_Fkey = myOrdem_Servico_Item.Pkey;
                else myOser_Fkey = string.Empty;
            }
        }
        /// <summary>
        /// Service order key. It is filled on load from the augi_osit_fkey column and, like the
        /// sales order key, parsed as a GUID when saved.
        /// </summary>
        private string myOser_Fkey = string.Empty;
        private clsOrdem_Servico myOrdem_Servico_Item = null;
        /// <summary>
        /// Product of the item. Salvar and Inserir read the cached myProduto, not this property,
        /// when choosing between a link's own product and this one. This property is read only when
        /// the item has no link at all.
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                if (myProduto == null)
                {
                    if (!myProd_fkey.IsNullOrWhiteSpace())
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myProduto = new clsProduto(mySessao, myConexao);
                            myProduto.Pkey = myProd_fkey;
                            myProduto.Carregar();
                        }
                        else
                        {
                            myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                            myProduto.Pkey = myProd_fkey;
                            myProduto.Carregar();
                            myProduto.Conexao.Fechar();
                        }
                    }
                }
                return myProduto;
            }
            set
            {
                myProduto = value;

                if (value != null) myProd_fkey = myProduto.Pkey;
                else myProd_fkey = string.Empty;
            }
        }
        private string myProd_fkey = string.Empty;
        private clsProduto myProduto = null;
        public string CF_observacao { get; set; } = string.Empty;

        /// <summary>
        /// Hidden from the debugger so only the CF_quantidade property shows in watch windows.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal _CF_quantidade = 0;

        public decimal CF_quantidade
        {
            get => _CF_quantidade;
            set => _CF_quantidade = value;
        }
        /// <summary>
        /// Session-only constructor. The other two constructors take a connection string or an
        /// existing connection. Every lazy link property later reuses the session and connection
        /// held by the base class.
        /// </summary>
        public clsFenvetor_Umov_Agenda_Item(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsFenvetor_Umov_Agenda_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsFenvetor_Umov_Agenda_Item(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        /// <summary>
        /// Reads each link property only to trigger its lazy load, so the my* fields are non-null
        /// whenever a key is stored. Without this, a stored link that was never read would be saved
        /// as having no link. Produto is not touched here, so myProduto is non-null only if it was
        /// assigned or read earlier.
        /// </summary>
        private void _Carregar_Vinculos()
        {
            _ = Nota_Fiscal_Propria_Item;
            _ = Pedido_Venda_Item;
            _ = Ordem_Servico_Item;
        }
        public void Salvar()
        {
            Stored_Procedure SP;
            _Carregar_Vinculos();

            if (string.IsNullOrWhiteSpace(ID))
            {
                SP = new Stored_Procedure("sp_FENVETOR_clsFenvetor_Umov_Agenda_Item_Salvar_Inserir");
                // The return parameter receives the new row's key, which is copied into ID after
                // the procedure runs.
                SP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                SP.Adicionar_Parametro("@augi_auge_id", SqlDbType.Int, myAuge_id, false);
            }
            else
            {
                SP = new Stored_Procedure("sp_FENVETOR_clsFenvetor_Umov_Agenda_Item_Salvar_Atualizar");
                SP.Adicionar_Parametro("@augi_id", SqlDbType.Int, ID, false);
            }

            // A product set on the item overrides the link. For example, with invoice item key A
            // and a product with key P, it sends @augi_fiot_fkey as NULL and @augi_prod_fkey as P.
            // With no product set, it sends A and the invoice item's own product key.
            if (myNota_Fiscal_Propria_Item != null)
            {
                // --- Notas Próprias com vínculo com o produto
                if (myProduto != null)
                {
                    SP.Adicionar_Parametro("@augi_fiot_fkey", SqlDbType.VarChar, DBNull.Value, false);
                    SP.Adicionar_Parametro("@augi_prod_fkey", SqlDbType.VarChar, myProduto.Pkey, false);
                }
                else
                {
                    SP.Adicionar_Parametro("@augi_fiot_fkey", SqlDbType.VarChar, myNota_Fiscal_Propria_Item.Pkey, false);
                    SP.Adicionar_Parametro("@augi_prod_fkey", SqlDbType.VarChar, myNota_Fiscal_Propria_Item.Produto.Pkey, false);
                }
            }
            else SP.Adicionar_Parametro("@augi_fiot_fkey", SqlDbType.VarChar, DBNull.Value, false);

            // Same rule for a sales order item: a set product replaces both the link key, which is
            // sent as NULL, and the item's product.
            if (myPedido_Venda_Item != null)
            {
                if (myProduto != null)
                {
                    SP.Adicionar_Parametro("@augi_seli_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
                    SP.Adicionar_Parametro("@augi_prod_fkey", SqlDbType.VarChar, myProduto.Pkey, false);
                }
                else
                {
                    // Guid.Parse throws FormatException if the key is not GUID text. This call
                    // sits outside the try below, so that exception is not passed through
                    // Erros.Traduzir_Erro.
                    SP.Adicionar_Parametro("@augi_seli_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myPedido_Venda_Item.Pkey), false);
                    SP.Adicionar_Parametro("@augi_prod_fkey", SqlDbType.VarChar, myPedido_Venda_Item.Produto.Pkey, false);
                }
            }
            else SP.Adicionar_Parametro("@augi_seli_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);

            // Same rule for the service order: a set product wins, otherwise the service order's
            // key and its own product are sent.
            if (myOrdem_Servico_Item != null)
            {
                if (myProduto != null)
                {
                    SP.Adicionar_Parametro("@augi_oser_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
                    SP.Adicionar_Parametro("@augi_prod_fkey", SqlDbType.VarChar, myProduto.Pkey, false);
                }
                else
                {
                    SP.Adicionar_Parametro("@augi_oser_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myOrdem_Servico_Item.Pkey), false);
                    SP.Adicionar_Parametro("@augi_prod_fkey", SqlDbType.VarChar, myOrdem_Servico_Item.Produto.Pkey, false);
                }
            }
            else SP.Adicionar_Parametro("@augi_oser_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
            // With no invoice, sales order or service order link, the item stands on the product
            // alone. If no product key is stored, Produto returns null and this line throws
            // NullReferenceException.
            if (myOrdem_Servico_Item == null && myPedido_Venda_Item == null && myNota_Fiscal_Propria_Item == null)
            {
                SP.Adicionar_Parametro("@augi_prod_fkey", SqlDbType.VarChar, Produto.Pkey, false);
            }


            // Quantity and note are always sent, whatever links are present.
            SP.Adicionar_Parametro("@augi_cf_quantidade", SqlDbType.Decimal, CF_quantidade, false);
            SP.Adicionar_Parametro("@augi_cf_observacao", SqlDbType.VarChar, CF_observacao, false);
            #region -- Salvar --
            try
            {
                myConexao.Executar_Stored_Procedure(SP);
            }
            catch (Exception e)
            {
                // Any failure from the procedure is rethrown as the exception Erros.Traduzir_Erro
                // returns, so callers see that type instead of the raw database error.
                throw Erros.Traduzir_Erro(e);
            }

            // Only an insert changes ID. For example, a blank ID with a returned key of 42 becomes
            // "42", and the object is then marked as loaded.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = SP.Retorno_Valor.ToString();
                myCarregado = true;
            }
            #endregion
        }
        /// <summary>
        /// Requires a stored ID and deletes the row by it. The object's fields, ID included, keep
        /// their values afterwards.
        /// </summary>
        public void Excluir()
        {
            #region -- Testar Campos Obrigatórios --
            if (string.IsNullOrWhiteSpace(ID)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }
            #endregion
            #region Excluir
            Stored_Procedure SP = new Stored_Procedure("sp_FENVETOR_clsFenvetor_Umov_Agenda_Item_Excluir");
            SP.Adicionar_Parametro("@ID", SqlDbType.Int, ID, false);
            try
            {
                myConexao.Executar_Stored_Procedure(SP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
            #endregion
        }
        /// <summary>
        /// Builds the same parameters as Salvar's insert path but always calls the insert
        /// procedure, even when ID is already set. ID is replaced by the new key only if it was
        /// blank beforehand.
        /// </summary>
        public void Inserir()
        {
            Stored_Procedure SP;
            _Carregar_Vinculos();

            SP = new Stored_Procedure("sp_FENVETOR_clsFenvetor_Umov_Agenda_Item_Salvar_Inserir");
            SP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            SP.Adicionar_Parametro("@augi_auge_id", SqlDbType.Int, myAuge_id, false);

            if (myNota_Fiscal_Propria_Item != null)
            {
                // --- Notas Próprias com vínculo com o produto
                if (myProduto != null)
                {
                    SP.Adicionar_Parametro("@augi_fiot_fkey", SqlDbType.VarChar, DBNull.Value, false);
                    SP.Adicionar_Parametro("@augi_prod_fkey", SqlDbType.VarChar, myProduto.Pkey, false);
                }
                else
                {
                    SP.Adicionar_Parametro("@augi_fiot_fkey", SqlDbType.VarChar, myNota_Fiscal_Propria_Item.Pkey, false);
                    SP.Adicionar_Parametro("@augi_prod_fkey", SqlDbType.VarChar, myNota_Fiscal_Propria_Item.Produto.Pkey, false);
                }
            }
            else SP.Adicionar_Parametro("@augi_fiot_fkey", SqlDbType.VarChar, DBNull.Value, false);

            if (myPedido_Venda_Item != null)
            {
                if (myProduto != null)
                {
                    SP.Adicionar_Parametro("@augi_seli_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
                    SP.Adicionar_Parametro("@augi_prod_fkey", SqlDbType.VarChar, myProduto.Pkey, false);
                }
                else
                {
                    SP.Adicionar_Parametro("@augi_seli_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myPedido_Venda_Item.Pkey), false);
                    SP.Adicionar_Parametro("@augi_prod_fkey", SqlDbType.VarChar, myPedido_Venda_Item.Produto.Pkey, false);
                }
            }
            else SP.Adicionar_Parametro("@augi_seli_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);

            if (myOrdem_Servico_Item != null)
            {
                if (myProduto != null)
                {
                    SP.Adicionar_Parametro("@augi_oser_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
                    SP.Adicionar_Parametro("@augi_prod_fkey", SqlDbType.VarChar, myProduto.Pkey, false);
                }
                else
                {
                    SP.Adicionar_Parametro("@augi_oser_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myOrdem_Servico_Item.Pkey), false);
                    SP.Adicionar_Parametro("@augi_prod_fkey", SqlDbType.VarChar, myOrdem_Servico_Item.Produto.Pkey, false);
                }
            }
            else SP.Adicionar_Parametro("@augi_oser_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
            if (myOrdem_Servico_Item == null && myPedido_Venda_Item == null && myNota_Fiscal_Propria_Item == null)
            {
                SP.Adicionar_Parametro("@augi_prod_fkey", SqlDbType.VarChar, Produto.Pkey, false);
            }


            SP.Adicionar_Parametro("@augi_cf_quantidade", SqlDbType.Decimal, CF_quantidade, false);
            SP.Adicionar_Parametro("@augi_cf_observacao", SqlDbType.VarChar, CF_observacao, false);

            try
            {
                myConexao.Executar_Stored_Procedure(SP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = SP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }
        /// <summary>
        /// Throws if ID is blank. Returns true and copies the first row into the fields when the
        /// procedure returns a row. With no row it returns false and leaves every field unchanged.
        /// </summary>
        public bool Carregar()
        {
            #region -- Testar Campos Obrigatórios --
            if (string.IsNullOrWhiteSpace(ID)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }
            #endregion
            #region -- carregar --
            Stored_Procedure SP = new Stored_Procedure("sp_FENVETOR_clsFenvetor_Umov_Agenda_Item_Carregar_ID");
            SP.Adicionar_Parametro("@ID", SqlDbType.Int, ID, false);
            try
            {
                // The result set is placed in SP.Retorno_DataSet, which the row checks below read.
                myConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
            if (SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(SP.Retorno_DataSet);
            }
            bool Ok = SP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed only after its values have been copied into the fields.
            SP.Retorno_DataSet.Dispose();
            SP = null;
            return Ok;
            #endregion
        }
        /// <summary>
        /// Reads only row 0 of table 0, so the caller must have checked that a row exists.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["augi_id"].ToString();
            // Each cached object is cleared next to its key, so the next property read loads from
            // the newly read key instead of returning an object from before.
            myFenvetor_Umov_Agenda = null;
            myAuge_id = dsQry.Tables[0].Rows[0]["augi_auge_id"].ToString();
            myNota_Fiscal_Propria_Item = null;
            // A NULL column comes back as DBNull.Value, not null, so the test passes. The key then
            // becomes an empty string, and the matching property returns null.
            if (dsQry.Tables[0].Rows[0]["augi_fiot_fkey"] != null) myfiot_fkey = dsQry.Tables[0].Rows[0]["augi_fiot_fkey"].ToString();
            myPedido_Venda_Item = null;
            if (dsQry.Tables[0].Rows[0]["augi_seli_fkey"] != null) mySeli_Fkey = dsQry.Tables[0].Rows[0]["augi_seli_fkey"].ToString();
            myOrdem_Servico_Item = null;
            if (dsQry.Tables[0].Rows[0]["augi_osit_fkey"] != null) myOser_Fkey = dsQry.Tables[0].Rows[0]["augi_osit_fkey"].ToString();
            myProduto = null;
            myProd_fkey = dsQry.Tables[0].Rows[0]["augi_prod_fkey"].ToString();
            // Convert.ToDecimal throws InvalidCastException if the quantity column is NULL.
            CF_quantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["augi_cf_quantidade"]);
            CF_observacao = dsQry.Tables[0].Rows[0]["augi_cf_observacao"].ToString();
        }

    }
}
