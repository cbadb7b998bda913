/*
 * Keeps one stock row for a product key and an almoxarifado key, holding two balances read from
 * the database and exposing their sum as Saldo_Fisico. Carregar and Carregar_Por_Produto fill the
 * fields from the first result row through _Carregar_Campos, and Registrar creates the row when it
 * is missing. Empenhar, Cancelar_Empenho and Movimentar each build a second clsEstoque on the same
 * session and connection, make sure its row exists, then create, settle or cancel clsEmpenho
 * records and write clsKardex entries, wrapping most writes in transactions on the shared
 * connection. Cancelar_Transferencia reads the kardex rows stored under a transfer key and replays
 * them through Movimentar with the cancellation flag set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos.Complexos
{
    /// <summary>
    /// mySessao, myConexao and myCarregado are not declared in this class and come from ClasseBase,
    /// so every helper object built below shares this instance's session and connection.
    /// </summary>
    public class clsEstoque : ClasseBase
    {
        #region "Propriedades de Restrição"
        /// <summary>
        /// Holds the row key as Guid text; it stays empty until a load or Registrar fills it, and
        /// Pegar_Saldo empties it again.
        /// </summary>
        private string myID = string.Empty;
        /// <summary>
        /// The product key is sent to the procedures as Char text and is never parsed, unlike the
        /// almoxarifado key below, which goes through Guid.Parse and so must hold valid Guid text.
        /// </summary>
        private string myStoc_prod_fkey = string.Empty;
        private string myStoc_almx_fkey = string.Empty;
        #endregion

        #region "Atributos"
        /// <summary>
        /// Cache for the Produto property; it is filled on first read from myStoc_prod_fkey, or
        /// directly by the setter.
        /// </summary>
        private clsProduto myProduto;
        /// <summary>
        /// Filled from column stoc_actu_qty; Registrar sets it to zero for a new row and
        /// Pegar_Saldo sets it to zero when no row comes back.
        /// </summary>
        private decimal mySaldo_Disponivel;
        /// <summary>
        /// Filled from column stoc_lock_qty under the same rules as mySaldo_Disponivel.
        /// </summary>
        private decimal mySaldo_Empenhado;
        private clsAlmoxarifado myAlmoxarifado;
        #endregion

        #region "Getters e Setters"
        /// <summary>
        /// Sum of the two stored balances, computed on every read; for example 10 in
        /// Saldo_Disponivel plus 3 in Saldo_Empenhado gives 13.
        /// </summary>
        public decimal Saldo_Fisico => mySaldo_Empenhado + mySaldo_Disponivel;
        public decimal Saldo_Empenhado => mySaldo_Empenhado;
        public decimal Saldo_Disponivel => mySaldo_Disponivel;
        public clsProduto Produto
        {
            get
            {
                // Loads only when nothing is cached and a key is present; with an empty key the
                // getter returns null and makes no database call.
                if (myProduto == null && myStoc_prod_fkey != string.Empty)
                {
                    // With the shared connection open, the product loads on that same connection
                    // and the connection's state is left alone. Otherwise the product is built
                    // from the connection string and its own connection is closed right after
                    // loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.Pkey = myStoc_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.Pkey = myStoc_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }
                return myProduto;
            }
            set
            {
                // The key is copied from the assigned object, so a null value fails at the Pkey
                // read, and an object with an empty Pkey clears the key used by
                // Carregar_Por_Produto and Registrar.
                myProduto = value;
                myStoc_prod_fkey = myProduto.Pkey;
            }
        }
        public clsAlmoxarifado Almoxarifado
        {
            get
            {
                // Same lazy load as Produto: nothing is loaded without a key, the shared
                // connection is reused when open, and otherwise a separate connection is opened
                // and closed for the load.
                if (myAlmoxarifado == null && myStoc_almx_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myAlmoxarifado = new clsAlmoxarifado(mySessao, myConexao);
                        myAlmoxarifado.Pkey = myStoc_almx_fkey;
                        myAlmoxarifado.Carregar();
                    }
                    else
                    {
                        myAlmoxarifado = new clsAlmoxarifado(mySessao, myConexao.String_Conexao);
                        myAlmoxarifado.Pkey = myStoc_almx_fkey;
                        myAlmoxarifado.Carregar();
                        myAlmoxarifado.Conexao.Fechar();
                    }
                }
                return myAlmoxarifado;
            }
            set
            {
                // Keeps the object and its key in step; Carregar_Por_Produto, Registrar and
                // Possui_Registro read the key, not the object.
                myAlmoxarifado = value;
                myStoc_almx_fkey = myAlmoxarifado.Pkey;
            }
        }
        public string ID
        {
            // Setting the ID is the precondition for Carregar, which parses it as a Guid.
            get => myID;
            set => myID = value;
        }
        #endregion

        #region "Métodos"

        /// <summary>
        /// Builds the instance from the session only; how ClasseBase then obtains a connection is
        /// left to that base constructor.
        /// </summary>
        public clsEstoque(clsSessao objSessao)
        : base(objSessao)
        {
        }

        /// <summary>
        /// Builds on a connection string; ClasseBase handles the connection.
        /// </summary>
        public clsEstoque(clsSessao objSessao, string sString_Conexao)
        : base(objSessao, sString_Conexao)
        {

        }

        /// <summary>
        /// Shares an existing connection object. The helpers in this class use this form so that
        /// nested loads and writes run on the caller's connection and inside its transactions.
        /// </summary>
        public clsEstoque(clsSessao objSessao, ConexaoSqlClient objConexao)
        : base(objSessao, objConexao)
        {
        }

        private void Salvar()
        {
        }

        public bool Carregar()
        {
            CALTARIX.Stored_Procedure cmd;

            // Rejects a blank ID before any database call. A non-Guid ID passes this check but
            // then throws FormatException at Guid.Parse, and that exception is not translated.
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            cmd = new CALTARIX.Stored_Procedure("sp_clsEstoque_Carregar_ID");
            cmd.Adicionar_Parametro("@stoc_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myID));
            try
            {
                // Any database failure is wrapped by Erros.Traduzir_Erro and rethrown, so callers
                // see the translated exception and not the raw one.
                myConexao.Carregar_Stored_Procedure(cmd, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception exc)
            {
                throw Erros.Traduzir_Erro(exc);
            }

            // With no matching row the fields keep their previous values and myCarregado is not
            // changed; the false return is the only signal that nothing was found.
            if (cmd.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(cmd.Retorno_DataSet);
            }

            // The row count is read before the DataSet is disposed, because the result is needed
            // after the dispose.
            bool retorno = cmd.Retorno_DataSet.Tables[0].Rows.Count > 0;
            cmd.Retorno_DataSet.Dispose();
            cmd = null;
            return retorno;
        }

        public void Registrar()
        {
            CALTARIX.Stored_Procedure cmd;

            // Both keys must be set, usually through the Produto and Almoxarifado setters, before
            // the row can be created.
            if (string.IsNullOrWhiteSpace(myStoc_prod_fkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Produto"));
            }

            if (string.IsNullOrWhiteSpace(myStoc_almx_fkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Almoxarifado"));
            }
            cmd = new CALTARIX.Stored_Procedure("sp_EVRANO_clsEstoque_Registrar");
            // The new row's key comes back through this return parameter and is read from
            // Retorno_Valor after execution.
            cmd.Adicionar_Parametro_Retorno("@chave", SqlDbType.UniqueIdentifier);
            cmd.Adicionar_Parametro("@stoc_prod_fkey", SqlDbType.Char, myStoc_prod_fkey);
            cmd.Adicionar_Parametro("@stoc_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myStoc_almx_fkey));

            try
            {
                myConexao.Executar_Stored_Procedure(cmd);
            }
            catch (Exception exc)
            {
                throw Erros.Traduzir_Erro(exc);
            }

            // The ID and zero balances are taken only when this instance had no ID. An instance
            // that already had a row keeps its ID and balances even though the procedure ran
            // again.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = cmd.Retorno_Valor.ToString();
                mySaldo_Disponivel = 0;
                mySaldo_Empenhado = 0;
                myCarregado = true;
            }
        }

        /// <summary>
        /// Finds the row by the product and almoxarifado pair instead of by ID. Empenhar and
        /// Cancelar_Empenho call it first and fall back to Registrar when it returns false.
        /// </summary>
        public bool Carregar_Por_Produto()
        {
            CALTARIX.Stored_Procedure cmd;

            if (string.IsNullOrWhiteSpace(myStoc_prod_fkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Produto"));
            }

            if (string.IsNullOrWhiteSpace(myStoc_almx_fkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Almoxarifado"));
            }

            cmd = new CALTARIX.Stored_Procedure("sp_clsEstoque_Carregar_Por_Produto");
            cmd.Adicionar_Parametro("@stoc_prod_fkey", SqlDbType.Char, myStoc_prod_fkey);
            cmd.Adicionar_Parametro("@stoc_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myStoc_almx_fkey));

            try
            {
                // Failures are translated and rethrown just as in Carregar.
                myConexao.Carregar_Stored_Procedure(cmd, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception exc)
            {
                throw Erros.Traduzir_Erro(exc);
            }

            // Fields change only when a row comes back; on false the caller still holds only the
            // two keys it set.
            if (cmd.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(cmd.Retorno_DataSet);
            }

            bool retorno = cmd.Retorno_DataSet.Tables[0].Rows.Count > 0;
            cmd.Retorno_DataSet.Dispose();
            cmd = null;
            return retorno;
        }

        /// <summary>
        /// Checks by count whether a stock row exists for the pair, without loading anything into
        /// this instance. Movimentar uses it to decide whether to call Registrar before changing
        /// balances.
        /// </summary>
        public bool Possui_Registro(clsAlmoxarifado objAlmoxarifado, clsProduto objProduto)
        {
            CALTARIX.Stored_Procedure cmd;
            if (objAlmoxarifado == null || string.IsNullOrWhiteSpace(objAlmoxarifado.Pkey))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objAlmoxarifado"));
            }

            if (objProduto == null && string.IsNullOrWhiteSpace(objProduto.Pkey))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objProduto"));
            }

            cmd = new CALTARIX.Stored_Procedure("sp_EVRANO_clsEstoque_Possui_Registro");
            cmd.Adicionar_Parametro("@stoc_prod_fkey", SqlDbType.Char, objProduto.Pkey);
            // The almoxarifado key goes through Guid.Parse, so text that is not a Guid throws
            // FormatException before the call.
            cmd.Adicionar_Parametro("@stoc_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objAlmoxarifado.Pkey));

            try
            {
                myConexao.Carregar_Stored_Procedure(cmd, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception exc)
            {
                throw Erros.Traduzir_Erro(exc);
            }

            // Reads the Total column of the first result row. A Total of 2 gives true and 0 gives
            // false; a value beyond the Int16 range would make Convert.ToInt16 throw
            // OverflowException.
            bool retorno = (Convert.ToInt16(cmd.Retorno_DataSet.Tables[0].Rows[0]["Total"]) > 0);
            cmd.Retorno_DataSet.Dispose();
            cmd = null;
            return retorno;
        }

        /// <summary>
        /// Callers pass only a DataSet whose first table has at least one row, and only that first
        /// row is read. Both keys are overwritten, but the cached myProduto and myAlmoxarifado
        /// objects are left in place, so they keep whatever was cached before the load.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Marks the instance as loaded before reading the columns. If a conversion below
            // throws, the flag is already true while the fields are only partly filled.
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["stoc_pkey"].ToString();
            myStoc_prod_fkey = dsQry.Tables[0].Rows[0]["stoc_prod_fkey"].ToString();
            // Convert.ToDecimal throws InvalidCastException if the column holds DBNull, so both
            // balance columns must come back filled.
            mySaldo_Disponivel = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["stoc_actu_qty"]);
            mySaldo_Empenhado = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["stoc_lock_qty"]);
            myStoc_almx_fkey = dsQry.Tables[0].Rows[0]["stoc_almx_fkey"].ToString();
        }
        public void Pegar_Saldo(clsProduto objProduto)
        {
            // Passes a null almoxarifado, which the full overload sends to the procedure as a
            // database null.
            Pegar_Saldo(null, objProduto);
        }
        /// <summary>
        /// Reads the balances for a product, either in one almoxarifado or with a null almoxarifado
        /// parameter, and stores them in this instance. A null objProduto throws
        /// NullReferenceException at the Pkey read, since nothing is validated first.
        /// </summary>
        public void Pegar_Saldo(clsAlmoxarifado objAlmoxarifado, clsProduto objProduto)
        {
            CALTARIX.Stored_Procedure cmd;

            cmd = new CALTARIX.Stored_Procedure("sp_clsEstoque_Pegar_Saldo");
            cmd.Adicionar_Parametro("@stoc_prod_fkey", SqlDbType.Char, objProduto.Pkey);
            if (objAlmoxarifado != null)
            {
                cmd.Adicionar_Parametro("@stoc_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objAlmoxarifado.Pkey));
            }
            else
            {
                // Sends a database null typed as Char in place of the almoxarifado Guid. How the
                // procedure treats that null is decided inside it.
                cmd.Adicionar_Parametro("@stoc_almx_fkey", SqlDbType.Char, DBNull.Value);
            }
            // Unlike the other loaders, this call has no try block, so database errors come
            // through without Erros.Traduzir_Erro.
            myConexao.Carregar_Stored_Procedure(cmd, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            // With no row both balances become zero, so a product with no stock row reads as 0 + 0
            // = 0 in Saldo_Fisico.
            if (cmd.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                mySaldo_Disponivel = Convert.ToDecimal(cmd.Retorno_DataSet.Tables[0].Rows[0]["stoc_actu_qty"]);
                mySaldo_Empenhado = Convert.ToDecimal(cmd.Retorno_DataSet.Tables[0].Rows[0]["stoc_lock_qty"]);
            }
            else
            {
                mySaldo_Disponivel = 0;
                mySaldo_Empenhado = 0;
            }
            // Afterwards the instance no longer stands for one row: the ID and the loaded flag are
            // cleared and the cached almoxarifado is dropped. The product key and the cached
            // product stay.
            myCarregado = false;
            myID = string.Empty;
            myAlmoxarifado = null;
            cmd.Retorno_DataSet.Dispose();
        }

        public void Empenhar(clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, decimal dQuantidade, clsOrdem_Servico_Item objOrdem_Servico_Item)
        {
            // A service-order item counts as given only when it has a non-blank ID, and a sales
            // item only when it has a non-blank Pkey. Each public overload passes exactly one
            // origin to _Empenhar and nulls for the other two.
            if (objOrdem_Servico_Item == null || string.IsNullOrWhiteSpace(objOrdem_Servico_Item.ID))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objOrdem_Servico_Item"));
            }
            _Empenhar(objAlmoxarifado, objProduto, dQuantidade, null, null, objOrdem_Servico_Item);
        }

        public void Empenhar(clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, decimal dQuantidade, clsOrdem_Producao_Item objOrdem_Producao_Item)
        {
            if (objOrdem_Producao_Item == null || string.IsNullOrWhiteSpace(objOrdem_Producao_Item.ID))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objOrdem_Producao_Item"));
            }
            _Empenhar(objAlmoxarifado, objProduto, dQuantidade, null, objOrdem_Producao_Item, null);
        }

        public void Empenhar(clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, decimal dQuantidade, clsPedido_Venda_Item objPedido_Venda_Item)
        {
            if (objPedido_Venda_Item == null || string.IsNullOrWhiteSpace(objPedido_Venda_Item.Pkey))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objPedido_Venda_Item"));
            }
            _Empenhar(objAlmoxarifado, objProduto, dQuantidade, objPedido_Venda_Item, null, null);
        }

        /// <summary>
        /// Creates an empenho, or updates the existing one, for one origin against the stock row of
        /// the pair, creating that row if needed.
        /// </summary>
        private void _Empenhar(clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, decimal dQuantidade, clsPedido_Venda_Item objPedido_Venda_Item, clsOrdem_Producao_Item objOrdem_Producao_Item, clsOrdem_Servico_Item objOrdem_Servico_Item)
        {
            if (objAlmoxarifado == null || string.IsNullOrWhiteSpace(objAlmoxarifado.Pkey))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objAlmoxarifado"));
            }

            if (objProduto == null || string.IsNullOrWhiteSpace(objProduto.Pkey))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objProduto"));
            }

            // Zero or negative quantities are rejected; for example 0 or -1 throw, 0.5 passes.
            if (dQuantidade <= 0)
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("dQuantidade"));
            }

            // The product is loaded only when it is not already, because the two flags tested next
            // come from its loaded data.
            if (!objProduto.Carregado)
            {
                objProduto.Carregar();
            }


            // Disposable products and services get no stock row and no empenho. The method returns
            // quietly, and the caller cannot tell this apart from a successful empenho.
            if ((objProduto.Eh_Produto_Descartavel) || (objProduto.Eh_Servico== true))
            {
                return;
            }

            // The transaction opens only after every check, so a validation error leaves no
            // transaction open. Everything from the row lookup to the empenho Salvar runs inside
            // it.
            myConexao.Transacao_Begin();
            try
            {

            // A separate clsEstoque on the same connection, so its Carregar_Por_Produto and
            // Registrar run inside this transaction. Both setters must run before the lookup,
            // because it needs both keys.
            var objLocal = new clsEstoque(mySessao, myConexao);
            objLocal.Almoxarifado = objAlmoxarifado;
            objLocal.Produto = objProduto;
            if (!objLocal.Carregar_Por_Produto())
            {
                objLocal.Registrar();
            }

            // Only one origin is non-null when called through the public overloads. The lookup
            // tries the sales item, then the production item, then the service item.
            var objEmpenho = new clsEmpenho(mySessao, myConexao);
            if (objPedido_Venda_Item != null)
            {
                objEmpenho.Carregar_Por_Origem(objLocal, objPedido_Venda_Item);
            }
            else if (objOrdem_Producao_Item != null)
            {
                objEmpenho.Carregar_Por_Origem(objLocal, objOrdem_Producao_Item);
            }
            else if (objOrdem_Servico_Item != null)
            {
                objEmpenho.Carregar_Por_Origem(objLocal, objOrdem_Servico_Item);
            }

            // An empty ID after the lookup means there is no empenho for this stock row and
            // origin, so a new one is built. Otherwise the existing one gets the new stock row and
            // quantity and is saved again.
            if (string.IsNullOrWhiteSpace(objEmpenho.ID))
            {
                // A fresh object replaces the one used for the lookup, so nothing left by the
                // failed search is carried into the new record.
                objEmpenho = new clsEmpenho(mySessao, myConexao);
                objEmpenho.Nome_Computador = mySessao.Nome_Estacao;
                // The origin object receives all three items; two of them are null, so it records
                // the single origin that was passed in.
                var objEmpenho_Origem = new clsEmpenho_Origem(mySessao, myConexao);
                objEmpenho_Origem.Ordem_Producao_Item = objOrdem_Producao_Item;
                objEmpenho_Origem.Ordem_Servico_Item = objOrdem_Servico_Item;
                objEmpenho_Origem.Pedido_Venda_Item = objPedido_Venda_Item;
                objEmpenho.Empenho_Origem = objEmpenho_Origem;
                objEmpenho.Estoque = objLocal;
                objEmpenho.Quantidade = dQuantidade;
                objEmpenho.Salvar();
            }
            else
            {
                objEmpenho.Estoque = objLocal;
                // Quantidade is set to dQuantidade, not added to it. For example, an existing
                // empenho of 5 called again with 8 is saved with Quantidade 8.
                objEmpenho.Quantidade = dQuantidade;
                objEmpenho.Salvar();
            }

            myConexao.Transacao_Commit();

            objLocal = null;
            objEmpenho = null;
            }
            catch
            {
                // On any failure the transaction is rolled back and the original exception is
                // rethrown unchanged; validation errors thrown before Transacao_Begin never reach
                // this point.
                myConexao.Transacao_Rollback();
                throw;
            }
        }

        public static List<clsEmpenho> Pegar_Empenhos(ConexaoSqlClient objConexao, clsPedido_Venda_Item objPedido_Venda_Item)
        {
            // Each overload fills one origin slot and leaves the other two null for
            // _Pegar_Empenhos.
            return _Pegar_Empenhos(objConexao, objPedido_Venda_Item, null, null);
        }
        public static List<clsEmpenho> Pegar_Empenhos(ConexaoSqlClient objConexao, clsOrdem_Producao_Item objOrdem_Producao_Item)
        {
            return _Pegar_Empenhos(objConexao, null, objOrdem_Producao_Item, null);
        }
        public static List<clsEmpenho> Pegar_Empenhos(ConexaoSqlClient objConexao, clsOrdem_Servico_Item objOrdem_Servico_Item)
        {
            return _Pegar_Empenhos(objConexao, null, null, objOrdem_Servico_Item);
        }
        /// <summary>
        /// Returns every empenho recorded for one origin item. The empenho objects are built with a
        /// null session and the given connection, and each one is loaded in full.
        /// </summary>
        private static List<clsEmpenho> _Pegar_Empenhos(ConexaoSqlClient objConexao, clsPedido_Venda_Item objPedido_Venda_Item, clsOrdem_Producao_Item objOrdem_Producao_Item, clsOrdem_Servico_Item objOrdem_Servico_Item)
        {
            List<clsEmpenho> lstRegistros = new List<clsEmpenho>();

            bool bPedido_Venda_Item = false;
            bool bOrdem_Producao_Item = false;
            bool bOrdem_Servico_Item = false;

            if (objPedido_Venda_Item != null && !string.IsNullOrWhiteSpace(objPedido_Venda_Item.Pkey))
            {
                bPedido_Venda_Item = true;
            }
            if (objOrdem_Producao_Item != null && !string.IsNullOrWhiteSpace(objOrdem_Producao_Item.ID))
            {
                bOrdem_Producao_Item = true;
            }
            if (objOrdem_Servico_Item != null && !string.IsNullOrWhiteSpace(objOrdem_Servico_Item.ID))
            {
                bOrdem_Servico_Item = true;
            }

            // At least one origin with a non-blank key is required. When more than one qualifies,
            // only the first in the order sales, production, service is queried.
            if ((bPedido_Venda_Item == false) && (bOrdem_Producao_Item == false) && (bOrdem_Servico_Item == false))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("Nenhuma origem de empenho válida foi especificada"));
            }

            CALTARIX.Stored_Procedure cmd = null;
            if (bPedido_Venda_Item)
            {
                // Only the sales item uses Pkey as its key; the production and service items use
                // ID, which matches the checks above.
                cmd = new CALTARIX.Stored_Procedure("sp_clsEstoque_Pegar_Empenhos_Origem_Seli");
                cmd.Adicionar_Parametro("@seli_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objPedido_Venda_Item.Pkey));
            }
            else if (bOrdem_Producao_Item)
            {
                cmd = new CALTARIX.Stored_Procedure("sp_clsEstoque_Pegar_Empenhos_Origem_Poit");
                cmd.Adicionar_Parametro("@poit_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objOrdem_Producao_Item.ID));
            }
            else if (bOrdem_Servico_Item)
            {
                cmd = new CALTARIX.Stored_Procedure("sp_clsEstoque_Pegar_Empenhos_Origem_Osit");
                cmd.Adicionar_Parametro("@osit_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objOrdem_Servico_Item.ID));
            }

            objConexao.Carregar_Stored_Procedure(cmd);
            // One procedure call returns the keys, then each row triggers its own Carregar. Three
            // rows cost one list query plus three loads.
            foreach (DataRow dr in cmd.Retorno_DataSet.Tables[0].Rows)
            {
                var objEmpenho = new clsEmpenho(null, objConexao);
                objEmpenho.ID = dr["stol_pkey"].ToString();
                objEmpenho.Carregar();
                lstRegistros.Add(objEmpenho);
            }
            return lstRegistros;
        }

        public bool Cancelar_Empenho(clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, clsOrdem_Servico_Item objOrdem_Servico_Item)
        {
            // Each overload supplies one origin and leaves the others null; the bool result comes
            // straight from _Cancelar_Empenho.
            return _Cancelar_Empenho(objAlmoxarifado, objProduto, null, null, objOrdem_Servico_Item);
        }

        public bool Cancelar_Empenho(clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, clsOrdem_Producao_Item objOrdem_Producao_Item)
        {
            return _Cancelar_Empenho(objAlmoxarifado, objProduto, null, objOrdem_Producao_Item, null);
        }

        public bool Cancelar_Empenho(clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, clsPedido_Venda_Item objPedido_Venda_Item)
        {
            return _Cancelar_Empenho(objAlmoxarifado, objProduto, objPedido_Venda_Item, null, null);
        }

        /// <summary>
        /// Returns true when there is nothing to cancel because the product is disposable or a
        /// service, or because the stock row did not exist. It returns false when the row exists
        /// but no empenho matches the origin, and true after cancelling a match. None of this runs
        /// in a transaction opened here.
        /// </summary>
        private bool _Cancelar_Empenho(clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, clsPedido_Venda_Item objPedido_Venda_Item, clsOrdem_Producao_Item objOrdem_Producao_Item, clsOrdem_Servico_Item objOrdem_Servico_Item)
        {
            if (objAlmoxarifado == null || string.IsNullOrWhiteSpace(objAlmoxarifado.Pkey))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objAlmoxarifado"));
            }

            if (objProduto == null || string.IsNullOrWhiteSpace(objProduto.Pkey))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objProduto"));
            }

            if (!objProduto.Carregado)
            {
                objProduto.Carregar();
            }

            if ((objProduto.Eh_Produto_Descartavel) || (objProduto.Eh_Servico== true))
            {
                return true;
            }

            var objLocal = new clsEstoque(mySessao, myConexao);
            objLocal.Almoxarifado = objAlmoxarifado;
            objLocal.Produto = objProduto;
            // With no stock row, one is created with zero balances before returning true. A cancel
            // call can therefore leave a new row behind without changing any empenho.
            if (!objLocal.Carregar_Por_Produto())
            {
                objLocal.Registrar();
                objLocal = null;
                return true;
            }

            var objEmpenho = new clsEmpenho(mySessao, myConexao);
            if (objPedido_Venda_Item != null)
            {
                objEmpenho.Carregar_Por_Origem(objLocal, objPedido_Venda_Item);
            }
            else if (objOrdem_Producao_Item != null)
            {
                objEmpenho.Carregar_Por_Origem(objLocal, objOrdem_Producao_Item);
            }
            else if (objOrdem_Servico_Item != null)
            {
                objEmpenho.Carregar_Por_Origem(objLocal, objOrdem_Servico_Item);
            }

            // An empty ID after the lookup means nothing matched this stock row and origin, so
            // false is returned and nothing is changed.
            if (string.IsNullOrWhiteSpace(objEmpenho.ID))
            {
                objLocal = null;
                objEmpenho = null;
                return false;
            }

            objEmpenho.Cancelar();

            objLocal = null;
            objEmpenho = null;

            return true;
        }

        public bool Movimentar(DateTime dData_Movimento, clsTipo_Movimento objTipo_Movimento, clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, clsEmpenho_Origem objEmpenho_Origem, clsKardex_Origem objDocumento_Origem_Movimento, string sDocumento, decimal dQuantidade, decimal dCusto, string sObservacoes, Guid? sChave_Transferencia_Almoxarifados, clsLote objLote)
        {
            clsKardex objRegistro_Kardex_Gerado = new clsKardex(null);
            // The out value from the full overload is discarded; bCancelamento is false, so the
            // movement counts as a normal entry or exit.
            return Movimentar(false, dData_Movimento, objTipo_Movimento, objAlmoxarifado, objProduto, objEmpenho_Origem, objDocumento_Origem_Movimento, sDocumento, dQuantidade, dCusto, sObservacoes, sChave_Transferencia_Almoxarifados, objLote, out objRegistro_Kardex_Gerado);
        }

        public bool Movimentar(DateTime dData_Movimento, clsTipo_Movimento objTipo_Movimento, clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, clsEmpenho_Origem objEmpenho_Origem, string sDocumento, decimal dQuantidade, decimal dCusto, string sObservacoes, Guid? sChave_Transferencia_Almoxarifados, clsLote objLote)
        {
            clsKardex objRegistro_Kardex_Gerado = new clsKardex(null);
            // Same as the overload above, with no kardex origin document: null is passed in its
            // place.
            return Movimentar(false, dData_Movimento, objTipo_Movimento, objAlmoxarifado, objProduto, objEmpenho_Origem, null, sDocumento, dQuantidade, dCusto, sObservacoes, sChave_Transferencia_Almoxarifados, objLote, out objRegistro_Kardex_Gerado);
        }

        public bool Movimentar(DateTime dData_Movimento, clsTipo_Movimento objTipo_Movimento, clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, clsEmpenho_Origem objEmpenho_Origem, clsKardex_Origem objDocumento_Origem_Movimento, string sDocumento, decimal dQuantidade, decimal dCusto, string sObservacoes, Guid? sChave_Transferencia_Almoxarifados, clsLote objLote, out clsKardex objRegistro_Kardex_Gerado)
        {
            // Forwards with bCancelamento false and hands back the kardex entry created, which
            // stays null on any path that writes no kardex.
            return Movimentar(false, dData_Movimento, objTipo_Movimento, objAlmoxarifado, objProduto, objEmpenho_Origem, objDocumento_Origem_Movimento, sDocumento, dQuantidade, dCusto, sObservacoes, sChave_Transferencia_Almoxarifados, objLote, out objRegistro_Kardex_Gerado);
        }

        public bool Movimentar(DateTime dData_Movimento, clsTipo_Movimento objTipo_Movimento, clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, clsEmpenho_Origem objEmpenho_Origem, string sDocumento, decimal dQuantidade, decimal dCusto, string sObservacoes, Guid? sChave_Transferencia_Almoxarifados, clsLote objLote, out clsKardex objRegistro_Kardex_Gerado)
        {
            // Forwards with a null kardex origin document and bCancelamento false, returning the
            // kardex entry through out.
            return Movimentar(false, dData_Movimento, objTipo_Movimento, objAlmoxarifado, objProduto, objEmpenho_Origem, null, sDocumento, dQuantidade, dCusto, sObservacoes, sChave_Transferencia_Almoxarifados, objLote, out objRegistro_Kardex_Gerado);
        }

        public bool Movimentar(bool bCancelamento, DateTime dData_Movimento, clsTipo_Movimento objTipo_Movimento, clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, string sDocumento, decimal dQuantidade, decimal dCusto, string sObservacoes, Guid? sChave_Transferencia_Almoxarifados, out clsKardex objRegistro_Kardex_Gerado)
        {
            // The cancellation entry point used by Cancelar_Transferencia; it passes null for the
            // empenho origin, the origin document and the lote, so a Saida here never looks up an
            // empenho.
            return Movimentar(bCancelamento, dData_Movimento, objTipo_Movimento, objAlmoxarifado, objProduto, null, null, sDocumento, dQuantidade, dCusto, sObservacoes, sChave_Transferencia_Almoxarifados, null, out objRegistro_Kardex_Gerado);
        }

        /// <summary>
        /// Applies one stock movement. Depending on the movement type, the empenho origin and
        /// bCancelamento, it settles an empenho, adds to or subtracts from the balance, and writes
        /// a kardex entry through clsKardex.Movimentar.
        /// </summary>
        public bool Movimentar(bool bCancelamento, DateTime dData_Movimento, clsTipo_Movimento objTipo_Movimento, clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, clsEmpenho_Origem objEmpenho_Origem, clsKardex_Origem objDocumento_Origem_Movimento, string sDocumento, decimal dQuantidade, decimal dCusto, string sObservacoes, Guid? sChave_Transferencia_Almoxarifados, clsLote objLote, out clsKardex objRegistro_Kardex_Gerado)
        {
            if (objTipo_Movimento == null || string.IsNullOrWhiteSpace(objTipo_Movimento.Pkey))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objTipo_Movimento"));
            }

            if (objAlmoxarifado == null || string.IsNullOrWhiteSpace(objAlmoxarifado.Pkey))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objAlmoxarifado"));
            }

            if (objProduto == null || string.IsNullOrWhiteSpace(objProduto.Pkey))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objProduto"));
            }

            // A time of exactly 00:00:00 is read as "no time given": the date is kept and the
            // server's current time of day is added. For example, a midnight value becomes the
            // same day at 14:32:05 if that is the server time. A real movement at midnight is
            // changed the same way.
            if (dData_Movimento.Hour == 0 && dData_Movimento.Minute == 0 && dData_Movimento.Second == 0)
            {
                dData_Movimento = DateTime.Parse($"{dData_Movimento.Date.ToString("yyyy-MM-dd")} {myConexao.Pegar_Data_Servidor().TimeOfDay}");
            }

            bool bRetorno = false;
            // The out value starts as null and is set only after a kardex entry is written, so
            // callers get null whenever no kardex was created.
            objRegistro_Kardex_Gerado = null;

            // The empenho origin, when given, must name exactly one of the three items. The first
            // check rejects none, and the other three reject each possible pair.
            if (objEmpenho_Origem != null)
            {
                if (objEmpenho_Origem.Pedido_Venda_Item == null && objEmpenho_Origem.Ordem_Servico_Item == null && objEmpenho_Origem.Ordem_Producao_Item == null)
                {
                    throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objEmpenho_Associado [Nenhuma origem de empenho foi especificada - Use NULL]"));
                }
                if (objEmpenho_Origem.Pedido_Venda_Item != null && objEmpenho_Origem.Ordem_Servico_Item != null)
                {
                    throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objEmpenho_Associado [Mais de uma origem de empenho foi especificada]"));
                }
                if (objEmpenho_Origem.Pedido_Venda_Item != null && objEmpenho_Origem.Ordem_Producao_Item != null)
                {
                    throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objEmpenho_Associado [Mais de uma origem de empenho foi especificada]"));
                }
                if (objEmpenho_Origem.Ordem_Servico_Item != null && objEmpenho_Origem.Ordem_Producao_Item != null)
                {
                    throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objEmpenho_Associado [Mais de uma origem de empenho foi especificada]"));
                }
            }

            // Disposable products stop here, after validation, with false and no balance or kardex
            // change.
            if (objProduto.Eh_Produto_Descartavel)
            {
                objRegistro_Kardex_Gerado = null;
                return false;
            }

            // The movement type is loaded only when it is not already, because Tipo and
            // Movimenta_Estoque are read from its loaded data.
            if (!objTipo_Movimento.Carregado)
            {
                objTipo_Movimento.Carregar();
            }

            // For an exit, the code first looks for an empenho matching the almoxarifado, product
            // and origin. bRetorno is true only when one was found, and stays false when no origin
            // was given.
            if (objTipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Saida)
            {
                clsEmpenho objEmpenho = new clsEmpenho(this.mySessao, this.myConexao);
                if (objEmpenho_Origem != null && objEmpenho_Origem.Pedido_Venda_Item != null)
                {
                    bRetorno = objEmpenho.Carregar_Por_Origem(objAlmoxarifado, objProduto, objEmpenho_Origem.Pedido_Venda_Item);
                }
                else if (objEmpenho_Origem != null && objEmpenho_Origem.Ordem_Producao_Item != null)
                {
                    bRetorno = objEmpenho.Carregar_Por_Origem(objAlmoxarifado, objProduto, objEmpenho_Origem.Ordem_Producao_Item);
                }
                else if (objEmpenho_Origem != null && objEmpenho_Origem.Ordem_Servico_Item != null)
                {
                    bRetorno = objEmpenho.Carregar_Por_Origem(objAlmoxarifado, objProduto, objEmpenho_Origem.Ordem_Servico_Item);
                }
                else
                {
                    bRetorno = false;
                }
                
                // A matched empenho is settled instead of changing the balance through the Somar
                // or Subtrair procedures directly. Only the empenho calls and the kardex entry
                // touch stock in this branch.
                if (bRetorno)
                {
                    if (objTipo_Movimento.Movimenta_Estoque)
                    {
                        
                        myConexao.Transacao_Begin();
                        try
                        {
                        // A smaller quantity settles part of the empenho. For example, an empenho
                        // of 10 with a movement of 4 calls Baixar(4).
                        if (dQuantidade < objEmpenho.Quantidade)
                        {
                            objEmpenho.Baixar(dQuantidade);
                            clsKardex objKardex = new clsKardex(this.mySessao, this.myConexao);
                            objKardex.Movimentar(dData_Movimento, objAlmoxarifado, objProduto, bCancelamento, objTipo_Movimento, objDocumento_Origem_Movimento, dQuantidade, dCusto, sDocumento, sObservacoes, sChave_Transferencia_Almoxarifados, objLote);
                            objRegistro_Kardex_Gerado = objKardex;
                        }
                        else
                        {
                            // A larger quantity first raises the empenho to the moved amount and
                            // then settles it in full. For example, an empenho of 10 with a
                            // movement of 12 calls Atualizar(12) and then Baixar(). An equal
                            // quantity skips Atualizar.
                            if (dQuantidade > objEmpenho.Quantidade)
                            {
                                objEmpenho.Atualizar(dQuantidade);
                            }
                            objEmpenho.Baixar();
                            clsKardex objKardex = new clsKardex(this.mySessao, this.myConexao);
                            objKardex.Movimentar(dData_Movimento, objAlmoxarifado, objProduto, bCancelamento, objTipo_Movimento, objDocumento_Origem_Movimento, dQuantidade, dCusto, sDocumento, sObservacoes, sChave_Transferencia_Almoxarifados, objLote);
                            objRegistro_Kardex_Gerado = objKardex;
                        }
                        myConexao.Transacao_Commit();
                        }
                        catch
                        {
                            // A failure in Baixar, Atualizar or the kardex write rolls back all of
                            // them together and rethrows.
                            myConexao.Transacao_Rollback();
                            throw;
                        }
                    }
                    else
                    {
                        // When the movement type does not change stock, the matched empenho is
                        // cancelled, no kardex is written and the out value stays null.
                        objEmpenho.Cancelar();
                    }
                }
                else
                {
                    if (objTipo_Movimento.Movimenta_Estoque)
                    {
                        // Without a matched empenho, the stock row is created first if it is
                        // missing. That check and Registrar run before the transaction begins.
                        clsEstoque objLocal = new clsEstoque(this.mySessao, this.myConexao);

                        if (! objLocal.Possui_Registro(objAlmoxarifado, objProduto))
                        {
                            objLocal.Almoxarifado = objAlmoxarifado;
                            objLocal.Produto = objProduto;
                            objLocal.Registrar();
                        }

                        CALTARIX.Stored_Procedure cmd = null;
                        // A normal exit subtracts the quantity; a cancelled exit adds it back.
                        // Entrada below mirrors this.
                        if (!bCancelamento)
                        {
                            cmd = new CALTARIX.Stored_Procedure("sp_EVRANO_clsEstoque_Movimentar_Subtrair_Saldo");
                            cmd.Adicionar_Parametro("@stoc_prod_fkey", SqlDbType.Char, objProduto.Pkey);
                            cmd.Adicionar_Parametro("@stoc_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objAlmoxarifado.Pkey));
                            cmd.Adicionar_Parametro("@Qtde", SqlDbType.Decimal, dQuantidade);
                        }
                        else
                        {
                            cmd = new CALTARIX.Stored_Procedure("sp_EVRANO_clsEstoque_Movimentar_Somar_Saldo");
                            cmd.Adicionar_Parametro("@stoc_prod_fkey", SqlDbType.Char, objProduto.Pkey);
                            cmd.Adicionar_Parametro("@stoc_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objAlmoxarifado.Pkey));
                            cmd.Adicionar_Parametro("@Qtde", SqlDbType.Decimal, dQuantidade);
                        }

                        // The balance update and the kardex entry commit together; if either
                        // fails, both are rolled back.
                        myConexao.Transacao_Begin();
                        try
                        {

                        myConexao.Executar_Stored_Procedure(cmd);

                        clsKardex objKardex = new clsKardex(mySessao, myConexao);
                        objKardex.Movimentar(dData_Movimento, objAlmoxarifado, objProduto, bCancelamento, objTipo_Movimento, objDocumento_Origem_Movimento, dQuantidade, dCusto, sDocumento, sObservacoes, sChave_Transferencia_Almoxarifados, objLote);
                        myConexao.Transacao_Commit();
                        // The out value is set only after the commit, so it is never set for a
                        // movement that was rolled back.
                        objRegistro_Kardex_Gerado = objKardex;

                        objLocal = null;
                        objKardex = null;
                        cmd = null;
                        }
                        catch
                        {
                            myConexao.Transacao_Rollback();
                            throw;
                        }
                    }
                }
            }
            else if (objTipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Entrada)
            {
                if (objTipo_Movimento.Movimenta_Estoque)
                {
                    clsEstoque objLocal = new clsEstoque(this.mySessao, this.myConexao);

                    if (!objLocal.Possui_Registro(objAlmoxarifado, objProduto))
                    {
                        objLocal.Almoxarifado = objAlmoxarifado;
                        objLocal.Produto = objProduto;
                        objLocal.Registrar();
                    }

                    CALTARIX.Stored_Procedure cmd = null;
                    if (!bCancelamento)
                    {
                        cmd = new CALTARIX.Stored_Procedure("sp_EVRANO_clsEstoque_Movimentar_Somar_Saldo");
                        cmd.Adicionar_Parametro("@stoc_prod_fkey", SqlDbType.Char, objProduto.Pkey);
                        cmd.Adicionar_Parametro("@stoc_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objAlmoxarifado.Pkey));
                        cmd.Adicionar_Parametro("@Qtde", SqlDbType.Decimal, dQuantidade);
                    }
                    else
                    {
                        cmd = new CALTARIX.Stored_Procedure("sp_EVRANO_clsEstoque_Movimentar_Subtrair_Saldo");
                        cmd.Adicionar_Parametro("@stoc_prod_fkey", SqlDbType.Char, objProduto.Pkey);
                        cmd.Adicionar_Parametro("@stoc_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objAlmoxarifado.Pkey));
                        cmd.Adicionar_Parametro("@Qtde", SqlDbType.Decimal, dQuantidade);
                    }

                    myConexao.Transacao_Begin();
                    try
                    {

                    myConexao.Executar_Stored_Procedure(cmd);

                    clsKardex objKardex = new clsKardex(mySessao, myConexao);
                    objKardex.Movimentar(dData_Movimento, objAlmoxarifado, objProduto, bCancelamento, objTipo_Movimento, objDocumento_Origem_Movimento, dQuantidade, dCusto, sDocumento, sObservacoes, sChave_Transferencia_Almoxarifados, objLote);
                    myConexao.Transacao_Commit();
                    objRegistro_Kardex_Gerado = objKardex;

                    objLocal = null;
                    objKardex = null;
                    cmd = null;
                    }
                    catch
                    {
                        myConexao.Transacao_Rollback();
                        throw;
                    }
                }
            }

            // Every path that gets past the disposable check returns true, including movement
            // types that are neither Entrada nor Saida and movements that changed nothing. The out
            // value shows whether a kardex entry was written.
            return true;
        }

        /// <summary>
        /// Undoes a transfer between almoxarifados by reading every kardex row stored under its key
        /// and posting the reverse of each. A null objChave_Trasferencia throws
        /// NullReferenceException at the first read.
        /// </summary>
        public bool Cancelar_Transferencia(clsKardex_Chave_Transferencia objChave_Trasferencia, string sObservacoes)
        {
            CALTARIX.Stored_Procedure cmd = null;

            cmd = new CALTARIX.Stored_Procedure("sp_EVRANO_clsEstoque_Cancelar_Transferencia_Pegar_Movto");
            // The key is turned into text and parsed back into a Guid for the parameter, so its
            // text form must be a valid Guid.
            cmd.Adicionar_Parametro("@kard_transf_almx_chave", SqlDbType.UniqueIdentifier, Guid.Parse(objChave_Trasferencia.Chave_Transferencia.ToString()));

            myConexao.Carregar_Stored_Procedure(cmd, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            // With no rows, no transaction is opened, nothing is changed and the method still
            // returns true.
            if (cmd.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                myConexao.Transacao_Begin();
                try
                {
                foreach (DataRow dr in cmd.Retorno_DataSet.Tables[0].Rows)
                {
                    // The type, almoxarifado and product objects get only their keys. Movimentar
                    // loads the type itself because Carregado is false.
                    clsTipo_Movimento objTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao);
                    objTipo_Movimento.Pkey = dr["kard_moty_fkey"].ToString();

                    clsAlmoxarifado objAlmoxarifado = new clsAlmoxarifado(mySessao, myConexao);
                    objAlmoxarifado.Pkey = dr["kard_almx_fkey"].ToString();

                    clsProduto objProduto = new clsProduto(mySessao, myConexao);
                    objProduto.Pkey = dr["kard_prod_fkey"].ToString();

                    decimal dQuantidade = Convert.ToDecimal(dr["kard_qtde"]);

                    decimal dCusto = Convert.ToDecimal(dr["kard_custo"]);

                    // Only rows whose kard_tipo is "E" or "S" are replayed; rows with any other
                    // value are skipped.
                    if (dr["kard_tipo"].ToString() == "E" || dr["kard_tipo"].ToString() == "S")
                    {
                        clsEstoque objEstoque = new clsEstoque(mySessao, myConexao);
                        // Each replay passes bCancelamento true, the current server time, the
                        // row's document number and the same transfer key, with no empenho origin,
                        // so the reverse Somar or Subtrair path of Movimentar runs. Movimentar
                        // opens its own transaction inside this one, and how the two nest is
                        // decided by ConexaoSqlClient.
                        objEstoque.Movimentar(true, myConexao.Pegar_Data_Servidor(), objTipo_Movimento, objAlmoxarifado, objProduto, dr["kard_docu_numb"].ToString(), dQuantidade, dCusto, sObservacoes, objChave_Trasferencia.Chave_Transferencia, out _);
                    }
                }

                // The commit comes after all rows are replayed. A failure on any row rolls back
                // the whole batch and rethrows.
                myConexao.Transacao_Commit();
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
