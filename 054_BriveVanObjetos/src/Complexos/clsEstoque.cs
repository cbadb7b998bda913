/*
 * Keeps the stock record of one product in one storage location, with its available and reserved
 * balances, and applies stock movements, reservations and transfer reversals through stored
 * procedures on the instance's connection. Lookups fill the fields from the first returned row.
 * The reservation and movement methods validate their arguments, build a separate clsEstoque on
 * the same connection, create the stock row when it is missing, and then work through clsEmpenho
 * and clsKardex. Writes that touch more than one record run between Transacao_Begin and
 * Transacao_Commit, with a rollback and rethrow on any exception. Cancelar_Transferencia reverses
 * a transfer by feeding each of its recorded movements back into Movimentar with the cancellation
 * flag set.
 */
using EVRANO;
using CALTARIX.Exceptions;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Objetos.Complexos
{
    /// <summary>
    /// mySessao, myConexao and myCarregado are used throughout but not declared here, so they are
    /// inherited through ClasseBase.
    /// </summary>
    public class clsEstoque : ClasseBase
    {
        #region Id
        /// <summary>
        /// Identificador
        /// </summary>
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }
        /// <summary>
        /// Record key held as text. Carregar parses it as a GUID, Registrar fills it only while it
        /// is still empty, and Pegar_Saldo clears it.
        /// </summary>
        private string myID = string.Empty;
        #endregion

        #region Produto
        /// <summary>
        /// Text key of the product, sent as Char to the procedures. Registrar and
        /// Carregar_Por_Produto require it, and _Carregar_Campos overwrites it from the
        /// stoc_prod_fkey column.
        /// </summary>
        private string myStoc_prod_fkey = string.Empty;

        /// <summary>
        /// Cache for the lazily built product; it stays null until Produto is first read while a
        /// key is present.
        /// </summary>
        private Objetos.clsProduto myProduto = null;
        public Objetos.clsProduto Produto
        {
            get
            {
                // The product is loaded only once: after the first build the cached object is
                // returned, and with an empty key the getter returns null without touching the
                // database.
                if (myProduto == null && myStoc_prod_fkey != string.Empty)
                {
                    // When the shared connection is already open, the product is loaded on it.
                    // Otherwise the product gets its own connection from the connection string,
                    // which is closed as soon as Carregar returns so no extra connection stays
                    // open.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new Objetos.clsProduto(mySessao, myConexao);
                        myProduto.ID = myStoc_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new Objetos.clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.ID = myStoc_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }
                return myProduto;
            }
            set
            {
                // The assigned product must not be null, because its ID is copied into the key at
                // once; that key then drives Registrar and Carregar_Por_Produto.
                myProduto = value;
                myStoc_prod_fkey = myProduto.ID;
            }
        }
        #endregion

        #region Saldos
        /// <summary>
        /// Available quantity, read from stoc_actu_qty by _Carregar_Campos and Pegar_Saldo, and set
        /// to zero by Registrar for a new record.
        /// </summary>
        private double mySaldo_Disponivel = 0;
        /// <summary>
        /// Not stored: the physical balance is the sum of reserved and available, so 3 reserved
        /// plus 7 available gives 10.
        /// </summary>
        public double Saldo_Fisico
        {
            get { return mySaldo_Empenhado + mySaldo_Disponivel; }
        }

        /// <summary>
        /// Reserved quantity, read from stoc_lock_qty in the same places as the available balance.
        /// </summary>
        private double mySaldo_Empenhado = 0;
        public double Saldo_Empenhado
        {
            get { return mySaldo_Empenhado; }
        }


        public double Saldo_Disponivel
        {
            get { return mySaldo_Disponivel; }
        }
        #endregion

        #region Almoxarifado
        /// <summary>
        /// Key of the storage location in text form. Guid.Parse is applied to it before it is sent,
        /// so it must hold GUID text whenever Registrar or Carregar_Por_Produto runs.
        /// </summary>
        private string myStoc_almx_fkey = string.Empty;

        private Objetos.clsAlmoxarifado myAlmoxarifado = null;
        public Objetos.clsAlmoxarifado Almoxarifado
        {
            get
            {
                // Same lazy pattern as Produto: the location is loaded by Pkey on the open
                // connection, or on a separate one that is closed afterwards.
                if (myAlmoxarifado == null && myStoc_almx_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myAlmoxarifado = new Objetos.clsAlmoxarifado(mySessao, myConexao);
                        myAlmoxarifado.Pkey = myStoc_almx_fkey;
                        myAlmoxarifado.Carregar();
                    }
                    else
                    {
                        myAlmoxarifado = new Objetos.clsAlmoxarifado(mySessao, myConexao.String_Conexao);
                        myAlmoxarifado.Pkey = myStoc_almx_fkey;
                        myAlmoxarifado.Carregar();
                        myAlmoxarifado.Conexao.Fechar();
                    }
                }
                return myAlmoxarifado;
            }
            set
            {
                // The assigned value must be non-null; its Pkey becomes the location key used by
                // Registrar and Carregar_Por_Produto.
                myAlmoxarifado = value;
                myStoc_almx_fkey = myAlmoxarifado.Pkey;
            }
        }
        #endregion

        #region Construtor
        /// <summary>
        /// The three constructors differ only in how the base obtains its connection: from the
        /// session alone, from a connection string, or by sharing an existing ConexaoSqlClient. The
        /// helpers below use the sharing form so that all work stays on one connection.
        /// </summary>
        public clsEstoque(clsSessao objSessao) : base(objSessao) { }
        public clsEstoque(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsEstoque(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Métodos
        private void Salvar()
        {
        }

        /// <summary>
        /// Loads the record whose key is in ID and returns whether a row was found. When no row
        /// comes back, the fields keep their previous values and the result is false.
        /// </summary>
        public bool Carregar()
        {
            // An empty or whitespace ID is rejected before any database access.
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure objProcedure = new EVRANO.Stored_Procedure("sp_clsEstoque_Carregar_ID");

            // Guid.Parse runs before the try block, so an ID that is not GUID text throws
            // FormatException directly rather than through Erros.Traduzir_Erro.
            objProcedure.Adicionar_Parametro("@stoc_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                // Any exception from the database call is passed through Erros.Traduzir_Erro and
                // rethrown in its translated form.
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first row is copied, by _Carregar_Campos, and only when the table has at
            // least one row.
            if (objProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objProcedure.Retorno_DataSet);
            }

            bool bCarregado = objProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed once the found flag has been taken, so nothing from the
            // result outlives the copied fields.
            objProcedure.Retorno_DataSet.Dispose();
            objProcedure = null;

            return bCarregado;
        }

        /// <summary>
        /// Creates the stock row for the current product and location pair, through a procedure
        /// that hands back the new key. Both keys must be set first, usually through the Produto
        /// and Almoxarifado setters.
        /// </summary>
        public void Registrar()
        {
            if (string.IsNullOrWhiteSpace(myStoc_prod_fkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Produto"));
            }

            if (string.IsNullOrWhiteSpace(myStoc_almx_fkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Almoxarifado"));
            }

            EVRANO.Stored_Procedure objProcedure = new EVRANO.Stored_Procedure("sp_EVRANO_clsEstoque_Registrar");
            // @chave is declared as the return parameter; its value is read from Retorno_Valor
            // after execution.
            objProcedure.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.UniqueIdentifier);

            objProcedure.Adicionar_Parametro("@stoc_prod_fkey", System.Data.SqlDbType.Char, myStoc_prod_fkey, false);
            objProcedure.Adicionar_Parametro("@stoc_almx_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myStoc_almx_fkey), false);

            try
            {
                myConexao.Executar_Stored_Procedure(objProcedure);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // The returned key is applied only when this instance has no ID yet. In that case the
            // new row starts with zero available and zero reserved, and is marked as loaded. An
            // instance that already had an ID keeps its ID and balances.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objProcedure.Retorno_Valor.ToString();
                mySaldo_Disponivel = 0;
                mySaldo_Empenhado = 0;
                myCarregado = true;
            }
        }

        /// <summary>
        /// Looks up the stock row by product and location instead of by ID, and returns false when
        /// none exists. _Empenhar and _Cancelar_Empenho use a false result to decide to call
        /// Registrar.
        /// </summary>
        public bool Carregar_Por_Produto()
        {
            if (string.IsNullOrWhiteSpace(myStoc_prod_fkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Produto"));
            }

            if (string.IsNullOrWhiteSpace(myStoc_almx_fkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Almoxarifado"));
            }

            EVRANO.Stored_Procedure objProcedure = new EVRANO.Stored_Procedure("sp_clsEstoque_Carregar_Por_Produto");

            objProcedure.Adicionar_Parametro("@stoc_prod_fkey", System.Data.SqlDbType.Char, myStoc_prod_fkey, false);
            objProcedure.Adicionar_Parametro("@stoc_almx_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myStoc_almx_fkey), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // On a hit, ID and both balances are filled from the row, so a later Registrar on this
            // instance keeps that ID.
            if (objProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objProcedure.Retorno_DataSet);
            }

            bool bCarregado = objProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objProcedure.Retorno_DataSet.Dispose();
            objProcedure = null;

            return bCarregado;
        }

        /// <summary>
        /// Checks existence using the arguments rather than this instance's fields, and leaves the
        /// instance unchanged. Movimentar calls it before deciding whether to register a new row.
        /// </summary>
        public bool Possui_Registro(
            Objetos.clsAlmoxarifado objAlmoxarifado,
            Objetos.clsProduto objProduto)
        {
            if (objAlmoxarifado == null || string.IsNullOrWhiteSpace(objAlmoxarifado.Pkey))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objAlmoxarifado"));
            }

            if (objProduto == null)
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objProduto"));
            }

            EVRANO.Stored_Procedure objProcedure = new EVRANO.Stored_Procedure("sp_EVRANO_clsEstoque_Possui_Registro");

            objProcedure.Adicionar_Parametro("@stoc_prod_fkey", System.Data.SqlDbType.Char, objProduto.ID, false);
            objProcedure.Adicionar_Parametro("@stoc_almx_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objAlmoxarifado.Pkey), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Reads Total from the first row of the result: a count such as 1 gives true, and 0
            // gives false.
            bool bPossui_Registro = Convert.ToInt16(objProcedure.Retorno_DataSet.Tables[0].Rows[0]["Total"]) > 0;
            objProcedure.Retorno_DataSet.Dispose();
            objProcedure = null;

            return bPossui_Registro;
        }

        /// <summary>
        /// Copies the first row of the first table into the fields and marks the instance loaded.
        /// Callers check that a row exists first, since Rows[0] on an empty table would throw.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["stoc_pkey"].ToString();
            myStoc_prod_fkey = dsQry.Tables[0].Rows[0]["stoc_prod_fkey"].ToString();
            mySaldo_Disponivel = Convert.ToDouble(dsQry.Tables[0].Rows[0]["stoc_actu_qty"]);
            mySaldo_Empenhado = Convert.ToDouble(dsQry.Tables[0].Rows[0]["stoc_lock_qty"]);
            myStoc_almx_fkey = dsQry.Tables[0].Rows[0]["stoc_almx_fkey"].ToString();
        }

        /// <summary>
        /// Passing no location sends DBNull in place of the location key.
        /// </summary>
        public void Pegar_Saldo(clsProduto objProduto)
        {
            Pegar_Saldo(null, objProduto);
        }
        /// <summary>
        /// Fills only the two balances from the procedure's first row, or sets both to zero when no
        /// row comes back. It then detaches the instance from any record by clearing ID, the loaded
        /// flag and the cached location.
        /// </summary>
        public void Pegar_Saldo(clsAlmoxarifado objAlmoxarifado, clsProduto objProduto)
        {
            EVRANO.Stored_Procedure objProcedure = new EVRANO.Stored_Procedure("sp_clsEstoque_Pegar_Saldo");

            objProcedure.Adicionar_Parametro("@stoc_prod_fkey", System.Data.SqlDbType.Char, objProduto.ID, false);
            if (objAlmoxarifado != null)
                objProcedure.Adicionar_Parametro("@stoc_almx_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objAlmoxarifado.Pkey), false);
            else
                objProcedure.Adicionar_Parametro("@stoc_almx_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);

            // Exceptions from this call are not caught here and reach the caller as the connection
            // throws them.
            myConexao.Carregar_Stored_Procedure(objProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            if (objProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                mySaldo_Disponivel = Convert.ToDouble(objProcedure.Retorno_DataSet.Tables[0].Rows[0]["stoc_actu_qty"]);
                mySaldo_Empenhado = Convert.ToDouble(objProcedure.Retorno_DataSet.Tables[0].Rows[0]["stoc_lock_qty"]);
            }
            else
            {
                mySaldo_Disponivel = 0;
                mySaldo_Empenhado = 0;
            }

            // With ID cleared, a later Registrar on this instance would take the new key it
            // receives. The product and location key fields are left as they were.
            myCarregado = false;
            myID = string.Empty;
            myAlmoxarifado = null;
            objProcedure.Retorno_DataSet.Dispose();
        }

        /// <summary>
        /// Each public Empenhar overload checks that its origin item has a key, then passes it to
        /// _Empenhar in its own slot with the other two origins null, so _Empenhar receives exactly
        /// one origin.
        /// </summary>
        public void Empenhar(
            Objetos.clsAlmoxarifado objAlmoxarifado,
            Objetos.clsProduto objProduto,
            double dQuantidade,
            Objetos.clsOrdem_Servico_Item objOrdem_Servico_Item
        )
        {
            if (objOrdem_Servico_Item == null || string.IsNullOrWhiteSpace(objOrdem_Servico_Item.ID))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objOrdem_Servico_Item"));
            }

            _Empenhar(objAlmoxarifado, objProduto, dQuantidade, null, null, objOrdem_Servico_Item);
        }

        public void Empenhar(
            Objetos.clsAlmoxarifado objAlmoxarifado,
            Objetos.clsProduto objProduto,
            double dQuantidade,
            Objetos.clsOrdem_Producao_Item objOrdem_Producao_Item
        )
        {
            if (objOrdem_Producao_Item == null || string.IsNullOrWhiteSpace(objOrdem_Producao_Item.ID))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objOrdem_Producao_Item"));
            }

            _Empenhar(objAlmoxarifado, objProduto, dQuantidade, null, objOrdem_Producao_Item, null);
        }

        /// <summary>
        /// Sales order items are checked by Pkey, while the order items in the other two overloads
        /// are checked by ID.
        /// </summary>
        public void Empenhar(
            Objetos.clsAlmoxarifado objAlmoxarifado,
            Objetos.clsProduto objProduto,
            double dQuantidade,
            Objetos.clsPedido_Venda_Item objPedido_Venda_Item
        )
        {
            if (objPedido_Venda_Item == null || string.IsNullOrWhiteSpace(objPedido_Venda_Item.Pkey))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objPedido_Venda_Item"));
            }

            _Empenhar(objAlmoxarifado, objProduto, dQuantidade, objPedido_Venda_Item, null, null);
        }

        /// <summary>
        /// Creates or updates the reservation that ties a quantity of a product in one location to
        /// one origin item. This happens in a single transaction, together with the creation of any
        /// missing stock row.
        /// </summary>
        private void _Empenhar(
            Objetos.clsAlmoxarifado objAlmoxarifado,
            Objetos.clsProduto objProduto,
            double dQuantidade,
            Objetos.clsPedido_Venda_Item objPedido_Venda_Item,
            Objetos.clsOrdem_Producao_Item objOrdem_Producao_Item,
            Objetos.clsOrdem_Servico_Item objOrdem_Servico_Item
        )
        {
            if (objAlmoxarifado == null || string.IsNullOrWhiteSpace(objAlmoxarifado.Pkey))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objAlmoxarifado"));
            }

            if (objProduto == null || string.IsNullOrWhiteSpace(objProduto.ID))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objProduto"));
            }

            // Zero or negative quantities are refused: 0 or -2 throws, while 0.5 is accepted.
            if (dQuantidade <= 0)
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("dQuantidade"));
            }

            // The product is loaded only when needed, because the next check reads its flags.
            if (!objProduto.Carregado) objProduto.Carregar();

            // Disposable products and services are never reserved. The method returns without
            // opening a transaction or touching the database further.
            if (objProduto.Eh_Produto_Descartavel || objProduto.Eh_Servico) return;

            myConexao.Transacao_Begin();
            try
            {
            // A separate clsEstoque keeps this instance's fields unchanged. It shares myConexao,
            // so its work falls inside the transaction just opened.
            clsEstoque objEstoque = new clsEstoque(mySessao, myConexao);
            objEstoque.Almoxarifado = objAlmoxarifado;
            objEstoque.Produto = objProduto;
            // When the pair has no stock row yet, one is registered so the reservation has a row
            // to refer to.
            if (!objEstoque.Carregar_Por_Produto())
            {
                objEstoque.Registrar();
            }

            clsEmpenho objEmpenho = new clsEmpenho(mySessao, myConexao);

            // Exactly one origin is non-null here, so only one branch runs. When
            // Carregar_Por_Origem finds nothing, the reservation's ID stays empty.
            if (objPedido_Venda_Item != null)
                objEmpenho.Carregar_Por_Origem(objEstoque, objPedido_Venda_Item);
            else if (objOrdem_Producao_Item != null)
                objEmpenho.Carregar_Por_Origem(objEstoque, objOrdem_Producao_Item);
            else if (objOrdem_Servico_Item != null)
                objEmpenho.Carregar_Por_Origem(objEstoque, objOrdem_Servico_Item);

            // No existing reservation: a fresh clsEmpenho is built, stamped with the workstation
            // name, and given an origin object that holds the single non-null item.
            if (string.IsNullOrWhiteSpace(objEmpenho.ID))
            {
                objEmpenho = new clsEmpenho(mySessao, myConexao);

                objEmpenho.Nome_Computador = mySessao.Nome_Estacao;
                clsEmpenho_Origem objEmpenho_Origem = new clsEmpenho_Origem(mySessao, myConexao);
                objEmpenho_Origem.Ordem_Producao_Item = objOrdem_Producao_Item;
                objEmpenho_Origem.Ordem_Servico_Item = objOrdem_Servico_Item;
                objEmpenho_Origem.Pedido_Venda_Item = objPedido_Venda_Item;

                objEmpenho.Empenho_Origem = objEmpenho_Origem;
                objEmpenho.Estoque = objEstoque;
                objEmpenho.Quantidade = dQuantidade;
                objEmpenho.Salvar();
            }
            else
            {
                // An existing reservation gets the new quantity assigned, not added: with 5
                // reserved and dQuantidade 8, Quantidade becomes 8 before Salvar.
                objEmpenho.Estoque = objEstoque;
                objEmpenho.Quantidade = dQuantidade;
                objEmpenho.Salvar();
            }

            // The commit runs only after Salvar returns. Any exception from registration, lookup
            // or save lands in the catch, which rolls back and rethrows the original exception.
            myConexao.Transacao_Commit(false);
            objEstoque = null;
            objEmpenho = null;
            }
            catch
            {
                myConexao.Transacao_Rollback();
                throw;
            }
        }

        /// <summary>
        /// The Pegar_Empenhos overloads are static, so they take an explicit connection. Each
        /// forwards its origin item in its own slot to _Pegar_Empenhos.
        /// </summary>
        public static List<clsEmpenho> Pegar_Empenhos(
            ConexaoSqlClient objConexao,
            Objetos.clsPedido_Venda_Item objPedido_Venda_Item
        )
        {
            return _Pegar_Empenhos(objConexao, objPedido_Venda_Item, null, null);
        }

        public static List<clsEmpenho> Pegar_Empenhos(
            ConexaoSqlClient objConexao,
            Objetos.clsOrdem_Producao_Item objOrdem_Producao_Item
        )
        {
            return _Pegar_Empenhos(objConexao, null, objOrdem_Producao_Item, null);
        }

        public static List<clsEmpenho> Pegar_Empenhos(
            ConexaoSqlClient objConexao,
            Objetos.clsOrdem_Servico_Item objOrdem_Servico_Item
        )
        {
            return _Pegar_Empenhos(objConexao, null, null, objOrdem_Servico_Item);
        }

        /// <summary>
        /// An origin counts only when it is non-null and has a non-blank key. If none counts, a
        /// translated ParametroInvalido_Exception is thrown.
        /// </summary>
        private static List<clsEmpenho> _Pegar_Empenhos(
            ConexaoSqlClient objConexao,
            Objetos.clsPedido_Venda_Item objPedido_Venda_Item,
            Objetos.clsOrdem_Producao_Item objOrdem_Producao_Item,
            Objetos.clsOrdem_Servico_Item objOrdem_Servico_Item
        )
        {
            List<clsEmpenho> lstEmpenho = new List<clsEmpenho>();
            bool bPedido = false;
            bool bOrdemProducao = false;
            bool bOsServico = false;

            if (objPedido_Venda_Item != null)
                if (!string.IsNullOrWhiteSpace(objPedido_Venda_Item.Pkey))
                    bPedido = true;

            if (objOrdem_Producao_Item != null)
                if (!string.IsNullOrWhiteSpace(objOrdem_Producao_Item.ID))
                    bOrdemProducao = true;

            if (objOrdem_Servico_Item != null)
                if (!string.IsNullOrWhiteSpace(objOrdem_Servico_Item.ID))
                    bOsServico = true;

            if (!bPedido && !bOrdemProducao && !bOsServico)
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("Nenhuma origem de empenho válida foi especificada"));
            }

            EVRANO.Stored_Procedure objProcedure = null;

            // If several origins count, the sales order item wins, then the production order item,
            // then the service order item; only one procedure is called.
            if (bPedido)
            {
                objProcedure = new EVRANO.Stored_Procedure("sp_clsEstoque_Pegar_Empenhos_Origem_Seli");
                objProcedure.Adicionar_Parametro("@seli_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objPedido_Venda_Item.Pkey), false);
            }
            else if (bOrdemProducao)
            {
                objProcedure = new EVRANO.Stored_Procedure("sp_clsEstoque_Pegar_Empenhos_Origem_Poit");
                objProcedure.Adicionar_Parametro("@poit_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objOrdem_Producao_Item.ID), false);
            }
            else if (bOsServico)
            {
                objProcedure = new EVRANO.Stored_Procedure("sp_clsEstoque_Pegar_Empenhos_Origem_Osit");
                objProcedure.Adicionar_Parametro("@osit_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objOrdem_Servico_Item.ID), false);
            }

            // Each returned row gives a reservation key in stol_pkey, and each reservation is then
            // loaded by its own Carregar call, so n rows cost n further queries. These objects are
            // built with a null session.
            objConexao.Carregar_Stored_Procedure(objProcedure);

            foreach (DataRow dr in objProcedure.Retorno_DataSet.Tables[0].Rows)
            {
                clsEmpenho objEmpenho = new clsEmpenho(null, objConexao);
                objEmpenho.ID = dr["stol_pkey"].ToString();
                objEmpenho.Carregar();

                lstEmpenho.Add(objEmpenho);
            }

            // An origin with no reservations yields an empty list, not null.
            return lstEmpenho;
        }

        /// <summary>
        /// The Cancelar_Empenho overloads mirror Empenhar: each places its origin in its own slot
        /// and returns the result of _Cancelar_Empenho.
        /// </summary>
        public bool Cancelar_Empenho(
            Objetos.clsAlmoxarifado objAlmoxarifado,
            Objetos.clsProduto objProduto,
            Objetos.clsOrdem_Servico_Item objOrdem_Servico_Item
        )
        {
            return _Cancelar_Empenho(objAlmoxarifado, objProduto, null, null, objOrdem_Servico_Item);
        }
        public bool Cancelar_Empenho(
            Objetos.clsAlmoxarifado objAlmoxarifado,
            Objetos.clsProduto objProduto,
            Objetos.clsOrdem_Producao_Item objOrdem_Producao_Item
        )
        {
            return _Cancelar_Empenho(objAlmoxarifado, objProduto, null, objOrdem_Producao_Item, null);
        }
        public bool Cancelar_Empenho(
            Objetos.clsAlmoxarifado objAlmoxarifado,
            Objetos.clsProduto objProduto,
            Objetos.clsPedido_Venda_Item objPedido_Venda_Item
        )
        {
            return _Cancelar_Empenho(objAlmoxarifado, objProduto, objPedido_Venda_Item, null, null);
        }

        /// <summary>
        /// Returns true when the product is disposable or a service, when the stock row had to be
        /// created, or when a reservation was found and cancelled. It returns false only when the
        /// stock row exists but has no reservation for the origin. No transaction is opened here.
        /// </summary>
        private bool _Cancelar_Empenho(
            Objetos.clsAlmoxarifado objAlmoxarifado,
            Objetos.clsProduto objProduto,
            Objetos.clsPedido_Venda_Item objPedido_Venda_Item,
            Objetos.clsOrdem_Producao_Item objOrdem_Producao_Item,
            Objetos.clsOrdem_Servico_Item objOrdem_Servico_Item
        )
        {
            if (objAlmoxarifado == null || string.IsNullOrWhiteSpace(objAlmoxarifado.Pkey))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objAlmoxarifado"));
            }

            if (objProduto == null || string.IsNullOrWhiteSpace(objProduto.ID))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objProduto"));
            }

            if (!objProduto.Carregado) objProduto.Carregar();

            if (objProduto.Eh_Produto_Descartavel || objProduto.Eh_Servico) return true;

            clsEstoque objEstoque = new clsEstoque(mySessao, myConexao);
            objEstoque.Almoxarifado = objAlmoxarifado;
            objEstoque.Produto = objProduto;
            // A missing stock row is created on the spot, and the method returns true right after
            // that without looking for a reservation.
            if (!objEstoque.Carregar_Por_Produto())
            {
                objEstoque.Registrar();
                objEstoque = null;
                return true;
            }

            clsEmpenho objEmpenho = new clsEmpenho(mySessao, myConexao);

            if (objPedido_Venda_Item != null)
                objEmpenho.Carregar_Por_Origem(objEstoque, objPedido_Venda_Item);
            else if (objOrdem_Producao_Item != null)
                objEmpenho.Carregar_Por_Origem(objEstoque, objOrdem_Producao_Item);
            else if (objOrdem_Servico_Item != null)
                objEmpenho.Carregar_Por_Origem(objEstoque, objOrdem_Servico_Item);

            // If all three origins are null, no lookup runs, the ID stays empty and the result is
            // false.
            if (string.IsNullOrWhiteSpace(objEmpenho.ID))
            {
                objEstoque = null;
                objEmpenho = null;
                return false;
            }

            objEmpenho.Cancelar();
            objEstoque = null;
            objEmpenho = null;
            return true;
        }

        /// <summary>
        /// These convenience overloads forward to the full form with bCancelamento false. Those
        /// without a clsKardex_Origem pass null for it, and those without an out parameter discard
        /// the generated clsKardex.
        /// </summary>
        public bool Movimentar(
            DateTime dData_Movimento,
            Objetos.clsTipo_Movimento objTipo_Movimento,
            Objetos.clsAlmoxarifado objAlmoxarifado,
            Objetos.clsProduto objProduto,
            Objetos.clsEmpenho_Origem objEmpenho_Origem,
            Objetos.clsKardex_Origem objDocumento_Origem_Movimento,
            string sDocumento,
            double dQuantidade,
            double dCusto,
            string sObservacoes,
            Guid? sChave_Transferencia_Almoxarifados,
            Objetos.clsLote objLote)
        {
            Objetos.clsKardex objRegistro_KardexGerado = new clsKardex(null);
            return Movimentar(
                false,
                dData_Movimento,
                objTipo_Movimento,
                objAlmoxarifado,
                objProduto,
                objEmpenho_Origem,
                objDocumento_Origem_Movimento,
                sDocumento,
                dQuantidade,
                dCusto,
                sObservacoes,
                sChave_Transferencia_Almoxarifados,
                objLote,
                out objRegistro_KardexGerado);
        }

        /// <summary>
        /// Like the first overload, but with no document origin.
        /// </summary>
        public bool Movimentar(
            DateTime dData_Movimento,
            Objetos.clsTipo_Movimento objTipo_Movimento,
            Objetos.clsAlmoxarifado objAlmoxarifado,
            Objetos.clsProduto objProduto,
            Objetos.clsEmpenho_Origem objEmpenho_Origem,
            string sDocumento,
            double dQuantidade,
            double dCusto,
            string sObservacoes,
            Guid? sChave_Transferencia_Almoxarifados,
            Objetos.clsLote objLote)
        {
            Objetos.clsKardex objRegistro_KardexGerado = new clsKardex(null);
            return Movimentar(
                false,
                dData_Movimento,
                objTipo_Movimento,
                objAlmoxarifado,
                objProduto,
                objEmpenho_Origem,
                null,
                sDocumento,
                dQuantidade,
                dCusto,
                sObservacoes,
                sChave_Transferencia_Almoxarifados,
                objLote,
                out objRegistro_KardexGerado);
        }
        public bool Movimentar(
            DateTime dData_Movimento,
            Objetos.clsTipo_Movimento objTipo_Movimento,
            Objetos.clsAlmoxarifado objAlmoxarifado,
            Objetos.clsProduto objProduto,
            Objetos.clsEmpenho_Origem objEmpenho_Origem,
            Objetos.clsKardex_Origem objDocumento_Origem_Movimento,
            string sDocumento,
            double dQuantidade,
            double dCusto,
            string sObservacoes,
            Guid? sChave_Transferencia_Almoxarifados,
            Objetos.clsLote objLote,
            out Objetos.clsKardex objRegistro_Kardex_Gerado)
        {

            return Movimentar(
                false,
                dData_Movimento,
                objTipo_Movimento,
                objAlmoxarifado,
                objProduto,
                objEmpenho_Origem,
                objDocumento_Origem_Movimento,
                sDocumento,
                dQuantidade,
                dCusto,
                sObservacoes,
                sChave_Transferencia_Almoxarifados,
                objLote,
                out objRegistro_Kardex_Gerado);
        }
        public bool Movimentar(
            DateTime dData_Movimento,
            Objetos.clsTipo_Movimento objTipo_Movimento,
            Objetos.clsAlmoxarifado objAlmoxarifado,
            Objetos.clsProduto objProduto,
            Objetos.clsEmpenho_Origem objEmpenho_Origem,
            string sDocumento,
            double dQuantidade,
            double dCusto,
            string sObservacoes,
            Guid? sChave_Transferencia_Almoxarifados,
            Objetos.clsLote objLote,
            out Objetos.clsKardex objRegistro_Kardex_Gerado)
        {

            return Movimentar(
                false,
                dData_Movimento,
                objTipo_Movimento,
                objAlmoxarifado,
                objProduto,
                objEmpenho_Origem,
                null,
                sDocumento,
                dQuantidade,
                dCusto,
                sObservacoes,
                sChave_Transferencia_Almoxarifados,
                objLote,
                out objRegistro_Kardex_Gerado);
        }

        /// <summary>
        /// Reversal form: passes bCancelamento through, and sends null for the reservation origin,
        /// the document origin and the lot. Cancelar_Transferencia uses this form.
        /// </summary>
        public bool Movimentar(
            bool bCancelamento,
            DateTime dData_Movimento,
            Objetos.clsTipo_Movimento objTipo_Movimento,
            Objetos.clsAlmoxarifado objAlmoxarifado,
            Objetos.clsProduto objProduto,
            string sDocumento,
            double dQuantidade,
            double dCusto,
            string sObservacoes,
            Guid? sChave_Transferencia_Almoxarifados,
            out Objetos.clsKardex objRegistro_Kardex_Gerado)
        {

            return Movimentar(
                bCancelamento,
                dData_Movimento,
                objTipo_Movimento,
                objAlmoxarifado,
                objProduto,
                null,
                null,
                sDocumento,
                dQuantidade,
                dCusto,
                sObservacoes,
                sChave_Transferencia_Almoxarifados,
                null,
                out objRegistro_Kardex_Gerado);
        }

        /// <summary>
        /// Applies one stock movement and returns false only for disposable products; every other
        /// completed path returns true. objRegistro_Kardex_Gerado is set only when a clsKardex
        /// entry was written. Outflows first try to settle a matching reservation, inflows add to
        /// the balance, and bCancelamento swaps add and subtract.
        /// </summary>
        public bool Movimentar(
            bool bCancelamento,
            DateTime dData_Movimento,
            Objetos.clsTipo_Movimento objTipo_Movimento,
            Objetos.clsAlmoxarifado objAlmoxarifado,
            Objetos.clsProduto objProduto,
            Objetos.clsEmpenho_Origem objEmpenho_Origem,
            Objetos.clsKardex_Origem objDocumento_Origem_Movimento,
            string sDocumento,
            double dQuantidade,
            double dCusto,
            string sObservacoes,
            Guid? sChave_Transferencia_Almoxarifados,
            Objetos.clsLote objLote,
            out Objetos.clsKardex objRegistro_Kardex_Gerado)
        {
            #region Validações
            if (objTipo_Movimento == null || string.IsNullOrWhiteSpace(objTipo_Movimento.Pkey))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objTipo_Movimento"));
            }

            if (objAlmoxarifado == null || string.IsNullOrWhiteSpace(objAlmoxarifado.Pkey))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objAlmoxarifado"));
            }

            if (objProduto == null || string.IsNullOrWhiteSpace(objProduto.ID))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objProduto"));
            }

            // A timestamp at exactly midnight to the second is treated as a bare date and takes
            // the server's current time of day. For example, a date at 00:00:00 becomes that date
            // at 14:32:10 if the server reads 14:32:10. Milliseconds are not checked.
            if (dData_Movimento.Hour == 0 && dData_Movimento.Minute == 0 && dData_Movimento.Second == 0)
                dData_Movimento = DateTime.Parse(string.Format("{0} {1}", dData_Movimento.Date.ToString("yyyy-MM-dd"), myConexao.Pegar_Data_Servidor().TimeOfDay));
            #endregion

            bool bEmpenhado = false;
            // The out value starts as null, so the early return and the paths that write no entry
            // report none.
            objRegistro_Kardex_Gerado = null;

            // A reservation origin, when given, must name exactly one item: having none set, or
            // any two set, throws. A null origin means the movement is not linked to a
            // reservation.
            if (objEmpenho_Origem != null)
            {
                if (objEmpenho_Origem.Pedido_Venda_Item == null
                    && objEmpenho_Origem.Ordem_Servico_Item == null
                    && objEmpenho_Origem.Ordem_Producao_Item == null)
                    throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objEmpenho_Associado [Nenhuma origem de empenho foi especificada - Use NULL]"));
                else if (objEmpenho_Origem.Pedido_Venda_Item != null && objEmpenho_Origem.Ordem_Servico_Item != null)
                    throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objEmpenho_Associado [Mais de uma origem de empenho foi especificada]"));
                else if (objEmpenho_Origem.Pedido_Venda_Item != null && objEmpenho_Origem.Ordem_Producao_Item != null)
                    throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objEmpenho_Associado [Mais de uma origem de empenho foi especificada]"));
                else if (objEmpenho_Origem.Ordem_Servico_Item != null && objEmpenho_Origem.Ordem_Producao_Item != null)
                    throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objEmpenho_Associado [Mais de uma origem de empenho foi especificada]"));
            }

            // Only disposable products skip the movement here; services are not excluded, unlike
            // in _Empenhar.
            if (objProduto.Eh_Produto_Descartavel)
            {
                objRegistro_Kardex_Gerado = null;
                return false;
            }

            // The type is loaded only when it is not loaded yet, because Tipo and
            // Movimenta_Estoque are read next.
            if (!objTipo_Movimento.Carregado) objTipo_Movimento.Carregar();

            if (objTipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Saida)
            {
                #region Movimento de Saída

                Objetos.clsEmpenho objEmpenho = new Objetos.clsEmpenho(mySessao, myConexao);

                // bEmpenhado is true only when Carregar_Por_Origem finds a reservation for this
                // location, product and origin. Without an origin, the outflow goes straight to
                // the direct subtraction path.
                if (objEmpenho_Origem != null && objEmpenho_Origem.Pedido_Venda_Item != null)
                    bEmpenhado = objEmpenho.Carregar_Por_Origem(objAlmoxarifado, objProduto, objEmpenho_Origem.Pedido_Venda_Item);
                else if (objEmpenho_Origem != null && objEmpenho_Origem.Ordem_Producao_Item != null)
                    bEmpenhado = objEmpenho.Carregar_Por_Origem(objAlmoxarifado, objProduto, objEmpenho_Origem.Ordem_Producao_Item);
                else if (objEmpenho_Origem != null && objEmpenho_Origem.Ordem_Servico_Item != null)
                    bEmpenhado = objEmpenho.Carregar_Por_Origem(objAlmoxarifado, objProduto, objEmpenho_Origem.Ordem_Servico_Item);
                else
                    bEmpenhado = false;

                if (bEmpenhado)
                {
                    // With a matching reservation, an outflow that moves stock settles the
                    // reservation and writes the clsKardex entry in one transaction.
                    if (objTipo_Movimento.Movimenta_Estoque)
                    {
                        myConexao.Transacao_Begin();
                        try
                        {
                        // Three cases against the reserved quantity. With 10 reserved, moving 4
                        // calls Baixar(4), moving 10 calls Baixar() directly, and moving 12 first
                        // calls Atualizar(12) and then Baixar(). Each case writes one clsKardex
                        // entry with the moved quantity.
                        if (dQuantidade < objEmpenho.Quantidade)
                        {
                            objEmpenho.Baixar(dQuantidade);
                            Objetos.clsKardex objKardex_Gerado = new Objetos.clsKardex(mySessao, myConexao);
                            objKardex_Gerado.Movimentar(dData_Movimento, objAlmoxarifado, objProduto, bCancelamento, objTipo_Movimento, objDocumento_Origem_Movimento, dQuantidade, dCusto, sDocumento, sObservacoes, sChave_Transferencia_Almoxarifados, objLote, "");
                            objRegistro_Kardex_Gerado = objKardex_Gerado;
                        }
                        else
                        {
                            if (dQuantidade > objEmpenho.Quantidade)
                            {
                                objEmpenho.Atualizar(dQuantidade);
                            }
                            objEmpenho.Baixar();

                            Objetos.clsKardex objKardex_Gerado = new Objetos.clsKardex(mySessao, myConexao);
                            objKardex_Gerado.Movimentar(dData_Movimento, objAlmoxarifado, objProduto, bCancelamento, objTipo_Movimento, objDocumento_Origem_Movimento, dQuantidade, dCusto, sDocumento, sObservacoes, sChave_Transferencia_Almoxarifados, objLote, "");
                            objRegistro_Kardex_Gerado = objKardex_Gerado;
                        }
                        myConexao.Transacao_Commit(false);
                        }
                        catch
                        {
                            myConexao.Transacao_Rollback();
                            throw;
                        }
                    }
                    else
                    {
                        // A type that does not move stock only cancels the matched reservation. No
                        // entry is written, the out value stays null, and the method still returns
                        // true.
                        objEmpenho.Cancelar();
                    }
                }
                else
                {
                    if (objTipo_Movimento.Movimenta_Estoque)
                    {
                        // No matching reservation: the stock row is created if missing, and the
                        // balance is then changed directly by procedure.
                        clsEstoque objEstoque = new clsEstoque(mySessao, myConexao);

                        // This existence check and any Registrar run before Transacao_Begin,
                        // outside the transaction that follows.
                        if (!objEstoque.Possui_Registro(objAlmoxarifado, objProduto))
                        {
                            objEstoque.Almoxarifado = objAlmoxarifado;
                            objEstoque.Produto = objProduto;
                            objEstoque.Registrar();
                        }

                        EVRANO.Stored_Procedure objProcedure = null;
                        // A normal outflow subtracts the quantity, and a cancelled outflow adds it
                        // back; reversing an outflow of 5 adds 5.
                        if (!bCancelamento)
                        {
                            objProcedure = new EVRANO.Stored_Procedure("sp_EVRANO_clsEstoque_Movimentar_Subtrair_Saldo");
                            objProcedure.Adicionar_Parametro("@stoc_prod_fkey", System.Data.SqlDbType.Char, objProduto.ID, false);
                            objProcedure.Adicionar_Parametro("@stoc_almx_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objAlmoxarifado.Pkey), false);
                            objProcedure.Adicionar_Parametro("@Qtde", System.Data.SqlDbType.Decimal, dQuantidade, false);
                        }
                        else
                        {
                            objProcedure = new EVRANO.Stored_Procedure("sp_EVRANO_clsEstoque_Movimentar_Somar_Saldo");
                            objProcedure.Adicionar_Parametro("@stoc_prod_fkey", System.Data.SqlDbType.Char, objProduto.ID, false);
                            objProcedure.Adicionar_Parametro("@stoc_almx_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objAlmoxarifado.Pkey), false);
                            objProcedure.Adicionar_Parametro("@Qtde", System.Data.SqlDbType.Decimal, dQuantidade, false);
                        }


                        myConexao.Transacao_Begin();
                        try
                        {
                        // The balance change and the clsKardex entry commit together; if either
                        // throws, the catch rolls back and rethrows. The out value is set only
                        // after the commit.
                        myConexao.Executar_Stored_Procedure(objProcedure);
                        Objetos.clsKardex objKardex_Gerado = new Objetos.clsKardex(mySessao, myConexao);
                        objKardex_Gerado.Movimentar(dData_Movimento, objAlmoxarifado, objProduto, bCancelamento, objTipo_Movimento, objDocumento_Origem_Movimento, dQuantidade, dCusto, sDocumento, sObservacoes, sChave_Transferencia_Almoxarifados, objLote, "");
                        myConexao.Transacao_Commit(false);
                        objRegistro_Kardex_Gerado = objKardex_Gerado;

                        objEstoque = null;
                        objKardex_Gerado = null;
                        objProcedure = null;
                        }
                        catch
                        {
                            myConexao.Transacao_Rollback();
                            throw;
                        }
                    }
                }
                #endregion
            }
            else if (objTipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Entrada)
            {
                #region Movimento de Entrada

                // Inflows whose type does not move stock do nothing and return true with a null
                // entry.
                if (objTipo_Movimento.Movimenta_Estoque)
                {
                    clsEstoque objEstoque = new clsEstoque(mySessao, myConexao);

                    if (!objEstoque.Possui_Registro(objAlmoxarifado, objProduto))
                    {
                        objEstoque.Almoxarifado = objAlmoxarifado;
                        objEstoque.Produto = objProduto;
                        objEstoque.Registrar();
                    }

                    EVRANO.Stored_Procedure objProcedure = null;
                    // Mirror of the outflow branch: a normal inflow adds the quantity, and a
                    // cancelled inflow subtracts it.
                    if (!bCancelamento)
                    {
                        objProcedure = new EVRANO.Stored_Procedure("sp_EVRANO_clsEstoque_Movimentar_Somar_Saldo");
                        objProcedure.Adicionar_Parametro("@stoc_prod_fkey", System.Data.SqlDbType.Char, objProduto.ID, false);
                        objProcedure.Adicionar_Parametro("@stoc_almx_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objAlmoxarifado.Pkey), false);
                        objProcedure.Adicionar_Parametro("@Qtde", System.Data.SqlDbType.Decimal, dQuantidade, false);
                    }
                    else
                    {
                        objProcedure = new EVRANO.Stored_Procedure("sp_EVRANO_clsEstoque_Movimentar_Subtrair_Saldo");
                        objProcedure.Adicionar_Parametro("@stoc_prod_fkey", System.Data.SqlDbType.Char, objProduto.ID, false);
                        objProcedure.Adicionar_Parametro("@stoc_almx_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objAlmoxarifado.Pkey), false);
                        objProcedure.Adicionar_Parametro("@Qtde", System.Data.SqlDbType.Decimal, dQuantidade, false);
                    }


                    myConexao.Transacao_Begin();
                    try
                    {
                    myConexao.Executar_Stored_Procedure(objProcedure);
                    Objetos.clsKardex objKardex_Gerado = new Objetos.clsKardex(mySessao, myConexao);
                    objKardex_Gerado.Movimentar(dData_Movimento, objAlmoxarifado, objProduto, bCancelamento, objTipo_Movimento, objDocumento_Origem_Movimento, dQuantidade, dCusto, sDocumento, sObservacoes, sChave_Transferencia_Almoxarifados, objLote, "");
                    myConexao.Transacao_Commit(false);
                    objRegistro_Kardex_Gerado = objKardex_Gerado;

                    objEstoque = null;
                    objKardex_Gerado = null;
                    objProcedure = null;
                    }
                    catch
                    {
                        myConexao.Transacao_Rollback();
                        throw;
                    }
                }

                #endregion
            }

            // Types that are neither Saida nor Entrada also reach this line, with no database work
            // and a null entry.
            return true;
        }

        /// <summary>
        /// Reverses each movement recorded under a transfer key by replaying it through Movimentar
        /// with bCancelamento true, all inside one outer transaction. It returns true whether or
        /// not any movement was found.
        /// </summary>
        public bool Cancelar_Transferencia(
            Objetos.clsKardex_Chave_Transferencia objChave_Trasferencia,
            string sObservacoes)
        {
            EVRANO.Stored_Procedure objProcedure = new EVRANO.Stored_Procedure("sp_EVRANO_clsEstoque_Cancelar_Transferencia_Pegar_Movto");
            // The key is turned into its string form and parsed back into a Guid for the
            // parameter.
            objProcedure.Adicionar_Parametro("@kard_transf_almx_chave", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objChave_Trasferencia.Chave_Transferencia.ToString()), false);
            myConexao.Carregar_Stored_Procedure(objProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            // With no rows, no transaction is opened and nothing changes.
            if (objProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                myConexao.Transacao_Begin();
                try
                {
                foreach (DataRow dr in objProcedure.Retorno_DataSet.Tables[0].Rows)
                {
                    // Type, location and product are rebuilt from the row's keys alone; Movimentar
                    // loads the type itself when it is not loaded.
                    Objetos.clsTipo_Movimento objTipo_Movimento = new Objetos.clsTipo_Movimento(mySessao, myConexao);
                    objTipo_Movimento.Pkey = dr["kard_moty_fkey"].ToString();

                    Objetos.clsAlmoxarifado objAlmoxarifado = new Objetos.clsAlmoxarifado(mySessao, myConexao);
                    objAlmoxarifado.Pkey = dr["kard_almx_fkey"].ToString();

                    Objetos.clsProduto objProduto = new Objetos.clsProduto(mySessao, myConexao);
                    objProduto.ID = dr["kard_prod_fkey"].ToString();

                    double dQtde = Convert.ToDouble(dr["kard_qtde"]);

                    double dCusto = Convert.ToDouble(dr["kard_custo"]);

                    // Only rows whose kard_tipo is "E" or "S" are replayed, and other rows are
                    // skipped. Each reversal is dated with the server's current time and keeps the
                    // document number, quantity, cost and transfer key. Through bCancelamento, an
                    // outflow is added back and an inflow is subtracted.
                    if (dr["kard_tipo"].ToString() == "E" || dr["kard_tipo"].ToString() == "S")
                    {
                        clsKardex objKardex;
                        // A fresh clsEstoque per row keeps each replay independent of this
                        // instance's fields. Movimentar's own Transacao_Begin and Transacao_Commit
                        // calls run while this outer transaction is open.
                        clsEstoque objEstoque = new clsEstoque(mySessao, myConexao);
                        objEstoque.Movimentar(
                                                true
                                                , myConexao.Pegar_Data_Servidor()
                                                , objTipo_Movimento
                                                , objAlmoxarifado
                                                , objProduto
                                                , dr["kard_docu_numb"].ToString()
                                                , dQtde
                                                , dCusto
                                                , sObservacoes
                                                , objChave_Trasferencia.Chave_Transferencia
                                                , out objKardex);
                    }
                }
                // The outer commit runs only after every row has been replayed. An exception from
                // any row rolls back and rethrows.
                myConexao.Transacao_Commit(false);
                }
                catch
                {
                    myConexao.Transacao_Rollback();
                    throw;
                }
            }

            return true;
        }
        #endregion
    }
}
