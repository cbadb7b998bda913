/*
 * Reads and changes a product's stock record in one almoxarifado through stored procedures on the
 * shared myConexao, tracking two balances: disponível and empenhado. Carregar and
 * Carregar_Por_Produto fill the fields through _Carregar_Campos, and Registrar creates the stock
 * row when none exists. The _Empenhar and _Cancelar_Empenho helpers create, update or cancel
 * clsEmpenho records tied to exactly one origin item. Movimentar changes the balance for an
 * entrada or saída, consumes an existing empenho on a saída, and writes a clsKardex entry in the
 * same transaction. Cancelar_Transferencia replays the stored movements of a transfer key as
 * cancellations through Movimentar.
 */
using System;
using System.Collections.Generic;
using CALTARIX;
using CALTARIX.Exceptions;
using System.Data;
using CALTARIX.BancoDados.DAO;
using CALTARIX.BancoDados.DTO;
using CALTARIX.BancoDados.Comandos;
using CALTARIX.BancoDados.Transacoes;

namespace BriveVan.Objetos.Complexos
{
    /// <summary>
    /// One instance is one stock row, keyed by myID, plus the product and almoxarifado keys that
    /// identify it. The same class also serves as the entry point for empenho and movement
    /// operations, which build their own clsEstoque helpers on this instance's session and
    /// connection.
    /// </summary>
    [Serializable()]
    public class clsEstoque : ClasseBase
    {

        #region INSTANCIANDO O OBJETO
        /// <summary>
        /// Uses only the session; the connection setup is left to ClasseBase.
        /// </summary>
        public clsEstoque(clsSessao objSessao)
            : base(objSessao)
        {

        }

        /// <summary>
        /// Builds the base with a connection string, so the lazy Produto and Almoxarifado loaders
        /// can open their own connections from it when myConexao is not open.
        /// </summary>
        public clsEstoque(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {

        }

        /// <summary>
        /// Shares an existing connection. This is the form used internally so that helper stock,
        /// empenho and kardex objects join the caller's transaction.
        /// </summary>
        public clsEstoque(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {

        }
        #endregion

        #region INICIO ATRIBUTOS E PROPRIEDASES

        /// <summary>
        /// Primary key of the stock row as GUID text. Empty means no row has been loaded or
        /// registered, and Registrar only adopts the key returned by the procedure while this is
        /// still empty.
        /// </summary>
        private string myID = string.Empty;
        /// <summary>
        /// Setting ID by hand lets Carregar fetch a row directly. Carregar turns the value into a
        /// Guid, so the text must parse as one.
        /// </summary>
        public string ID
        {
            get
            {
                return myID;
            }
            set
            {
                myID = value;
            }
        }

        /// <summary>
        /// ID Referente ao Produto
        /// </summary>
        private string myStoc_prod_fkey = string.Empty;
        /// <summary>
        /// Cached product object. It is built lazily from myStoc_prod_fkey by the Produto getter
        /// and stays cached until replaced; _Carregar_Campos changes only the key, not this cache.
        /// </summary>
        private clsProduto myProduto = null;

        /// <summary>
        /// Saldo Disponível
        /// </summary>
        private decimal mySaldo_Disponivel = 0;
        /// <summary>
        /// Saldo do Estoque
        /// </summary>
        public decimal Saldo_Fisico
        {
            get
            {
                // The physical balance is never stored. It is derived as empenhado plus
                // disponível, so 3 reserved and 7 free gives 10.
                return mySaldo_Empenhado + mySaldo_Disponivel;
            }
        }
        /// <summary>
        /// Saldo Empenhado
        /// </summary>
        private decimal mySaldo_Empenhado = 0;
        /// <summary>
        /// Read-only. It changes only through _Carregar_Campos, Pegar_Saldo or the zeroing done in
        /// Registrar.
        /// </summary>
        public decimal Saldo_Empenhado
        {
            get
            {
                return mySaldo_Empenhado;
            }
        }
        /// <summary>
        /// Read-only free balance, filled from the stoc_actu_qty column.
        /// </summary>
        public decimal Saldo_Disponivel
        {
            get
            {
                return mySaldo_Disponivel;
            }
        }

        /// <summary>
        /// ID Referente ao Almoxarifado
        /// </summary>
        private string myStoc_almx_fkey = string.Empty;
        /// <summary>
        /// Cached almoxarifado object, lazily loaded from myStoc_almx_fkey exactly as Produto is.
        /// </summary>
        private clsAlmoxarifado myAlmoxarifado = null;

        /// <summary>
        /// Returns null when no product key is set. Otherwise the product is loaded once and reused
        /// on later reads.
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                if (myProduto == null)
                {
                    if (myStoc_prod_fkey != string.Empty)
                    {
                        // With an open shared connection the load runs on it, so it also sees rows
                        // written inside a pending transaction.
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myProduto = new clsProduto(mySessao, myConexao);
                            myProduto.Pkey = myStoc_prod_fkey;
                            myProduto.Carregar();
                        }
                        else
                        {
                            // Without an open connection, a separate connection is made from the
                            // connection string and closed right after loading, leaving myConexao
                            // untouched.
                            myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                            myProduto.Pkey = myStoc_prod_fkey;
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
                // The setter expects a non-null product, because it copies Pkey into the foreign
                // key that Registrar, Carregar_Por_Produto and the lazy getter read.
                myStoc_prod_fkey = myProduto.Pkey;
            }
        }
        /// <summary>
        /// Same lazy pattern as Produto: null when no key is set, otherwise loaded once and cached.
        /// </summary>
        public clsAlmoxarifado Almoxarifado
        {
            get
            {
                if (myAlmoxarifado == null)
                {
                    if (myStoc_almx_fkey != string.Empty)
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
                }
                return myAlmoxarifado;
            }
            set
            {
                myAlmoxarifado = value;
                // Copies the key, which must later parse as a Guid because it is sent as a
                // UniqueIdentifier parameter.
                myStoc_almx_fkey = myAlmoxarifado.Pkey;
            }
        }

        #endregion

        #region INICIO MÉTODOS
        private void Salvar()
        {

        }
        /// <summary>
        /// Loads the row by myID and returns true when found. When nothing is found the fields keep
        /// their previous values and the method returns false.
        /// </summary>
        public bool Carregar()
        {

            #region VERIFICANDO PARAMETROS

            // An empty or blank ID fails early with a translated missing-field error. A non-GUID
            // ID instead throws FormatException from the Guid constructor on the next step,
            // outside the try, so that error is not translated.
            if (string.IsNullOrWhiteSpace(myID)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }

            #endregion

            #region EXECUTANDO COMANDOS NO BANCO

            //CHAMANDO A STORED PROCEDURE DE CARREGAMENTO POR CHAVE PRIMÁRIA
            CALTARIX.Stored_Procedure cmdStoredProcedure = new CALTARIX.Stored_Procedure("sp_clsEstoque_Carregar_ID");

            //ADICIONANDO OS PARAMETROS PARA RODAR NA STORED PROCEDURE
            cmdStoredProcedure.Adicionar_Parametro("@stoc_pkey", SqlDbType.UniqueIdentifier, new Guid(this.myID), false);

            //RODANDO COMANDOS NO BANCO
            try
            {
                // Database errors are rethrown through Erros.Traduzir_Erro so callers receive the
                // framework's translated exception.
                this.myConexao.Carregar_Stored_Procedure(cmdStoredProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DATASET_BD);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }

            #endregion

            #region CARREGANDO OS CAMPOS

            //CASO REGISTRO ENCONTRADO
            if (cmdStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                //CARREGANDO OS CAMPOS
                this._Carregar_Campos(cmdStoredProcedure.Retorno_DataSet);
            }


            //VERIFICANDO SE FOI CARREGADO
            bool bRetorno = cmdStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0;

            //LIBERANDO MEMÓRIA
            cmdStoredProcedure.Retorno_DataSet.Dispose();
            // The row count is captured before disposal, so the return value stays valid after the
            // DataSet is released.
            cmdStoredProcedure = null;

            return bRetorno;

            #endregion

        }
        /// <summary>
        /// Inserts the stock row for the current product and almoxarifado. Both keys must be set
        /// first, usually through the Produto and Almoxarifado setters.
        /// </summary>
        public void Registrar()
        {

            #region VERIFICANDO PARÂMETROS

            // A blank key stops the call before any database work.
            if (string.IsNullOrWhiteSpace(myStoc_prod_fkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Produto"));
            }
            if (string.IsNullOrWhiteSpace(myStoc_almx_fkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Almoxarifado"));
            }


            #endregion

            #region EXECUTAR COMANDOS NO BANCO

            //CHAMANDO A STORED PROCEDURE DE REGISTRO NO BANCO DE DADOS
            CALTARIX.Stored_Procedure cmdStoredProcedure = new CALTARIX.Stored_Procedure("sp_EVRANO_clsEstoque_Registrar");

            //ADICIONANDO PARÂMETROS EXPECÍFICOS
            cmdStoredProcedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.UniqueIdentifier);
            //ADICIONAR PARAMETROS
            cmdStoredProcedure.Adicionar_Parametro("@stoc_prod_fkey", SqlDbType.Char, myStoc_prod_fkey, false);
            // The product key travels as Char while the almoxarifado key must be GUID text. A bad
            // almoxarifado key throws FormatException here, before the try.
            cmdStoredProcedure.Adicionar_Parametro("@stoc_almx_fkey", SqlDbType.UniqueIdentifier, new Guid(myStoc_almx_fkey), false);

            //RODANDO COMANDOS NO BANCO
            try
            {
                // Runs outside any transaction of its own. When called from _Empenhar it joins the
                // transaction already started on the shared connection.
                this.myConexao.Executar_Stored_Procedure(cmdStoredProcedure);

                
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }
            #endregion

            // The new key and the zeroed balances are applied only when the object had no ID. If
            // an ID was already set, the procedure still runs but local state is left unchanged.
            if (string.IsNullOrWhiteSpace(myID))
            {
                //SETANDO A CHAVE DO ESTOQUE QUE FOI CRIADA PELA PROCEDURE
                this.myID = cmdStoredProcedure.Retorno_Valor.ToString();
                ///SETANDO O SALDO DISPONIVEL E EMPENHADO
                this.mySaldo_Disponivel = 0;
                this.mySaldo_Empenhado = 0;


                //CHAVE PRIMÁRIA CARREGADA
                this.myCarregado = true;
            }
        }
        /// <summary>
        /// Looks up the stock row by product and almoxarifado keys instead of by ID. On success
        /// _Carregar_Campos overwrites ID and both balances; returns false when no row matches.
        /// </summary>
        public bool Carregar_Por_Produto()
        {
            #region VERIFICANDO PARÂMETROS

            if (string.IsNullOrWhiteSpace(myStoc_prod_fkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Produto"));
            }
            if (string.IsNullOrWhiteSpace(myStoc_almx_fkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Almoxarifado"));
            }


            #endregion

            #region EXECUTANDO COMANDOS NO BANCO - PARTE 1

            //CHAMANDO A STORED PROCEDURE DE CARREGAMENTO POR CHAVES ALTERNATIVAS
            CALTARIX.Stored_Procedure cmdStoredProcedure = new CALTARIX.Stored_Procedure("sp_clsEstoque_Carregar_Por_Produto");

            //ADICIONANDO OS PARAMETROS PARA RODAR NA STORED PROCEDURE
            cmdStoredProcedure.Adicionar_Parametro("@stoc_prod_fkey", SqlDbType.Char, myStoc_prod_fkey, false);
            // Same key rule as Registrar: product as Char, almoxarifado as a Guid parsed from its
            // text.
            cmdStoredProcedure.Adicionar_Parametro("@stoc_almx_fkey", SqlDbType.UniqueIdentifier, new Guid(myStoc_almx_fkey), false);

            //RODANDO COMANDOS NO BANCO
            try
            {
                // Errors go through Erros.Traduzir_Erro just as in Carregar.
                this.myConexao.Carregar_Stored_Procedure(cmdStoredProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DATASET_BD);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }

            #endregion

            #region CARREGANDO OS CAMPOS

            //CASO REGISTRO ENCONTRADO
            if (cmdStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                //CARREGANDO OS CAMPOS
                this._Carregar_Campos(cmdStoredProcedure.Retorno_DataSet);
            }


            //VERIFICANDO SE FOI CARREGADO
            bool bRetorno = cmdStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0;

            //LIBERANDO MEMÓRIA
            cmdStoredProcedure.Retorno_DataSet.Dispose();
            cmdStoredProcedure = null;

            //RETORNANDO O RESULTADO
            return bRetorno;


            #endregion
        }
        /// <summary>
        /// Checks for a stock row of the given pair without touching this object's fields. It reads
        /// the count from the Total column of the first result row, so 0 gives false and any
        /// positive count gives true.
        /// </summary>
        public bool Possui_Registro(clsAlmoxarifado objAlmoxarifado, clsProduto objProduto)
        {

            #region VERIFICANDO PARÂMETROS

            // Both arguments must be non-null with a non-blank Pkey; otherwise a translated
            // invalid-parameter error is thrown.
            if (objAlmoxarifado == null || string.IsNullOrWhiteSpace(objAlmoxarifado.Pkey))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objAlmoxarifado"));
            }

            if (objProduto == null || string.IsNullOrWhiteSpace(objProduto.Pkey))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objProduto"));
            }

            #endregion


            #region EXECUTANDO COMANDOS NO BANCO - PARTE 1

            //CHAMANDO A STORED PROCEDURE DE CARREGAMENTO POR CHAVES ALTERNATIVAS
            CALTARIX.Stored_Procedure cmdStoredProcedure = new CALTARIX.Stored_Procedure("sp_EVRANO_clsEstoque_Possui_Registro");

            //ADICIONANDO OS PARAMETROS PARA RODAR NA STORED PROCEDURE
            cmdStoredProcedure.Adicionar_Parametro("@stoc_prod_fkey", SqlDbType.Char, objProduto.Pkey, false);
            // The count is converted with Convert.ToInt16, so the procedure's Total must fit that
            // range.
            cmdStoredProcedure.Adicionar_Parametro("@stoc_almx_fkey", SqlDbType.UniqueIdentifier, new Guid(objAlmoxarifado.Pkey), false);


            //RODANDO COMANDOS NO BANCO
            try
            {
                this.myConexao.Carregar_Stored_Procedure(cmdStoredProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DATASET_BD);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }

            #endregion

            #region CARREGANDO OS CAMPOS
            //VERIFICANDO SE FOI CARREGADO
            bool bRetorno = Convert.ToInt16(cmdStoredProcedure.Retorno_DataSet.Tables[0].Rows[0]["Total"]) > 0;

            //LIBERANDO MEMÓRIA
            cmdStoredProcedure.Retorno_DataSet.Dispose();
            cmdStoredProcedure = null;

            //VERIFICANDO SE POSSUI REGISTRO
            return bRetorno;
            #endregion
        }
        /// <summary>
        /// Copies the first row of the first table into the fields and marks the object as loaded.
        /// Callers check that a row exists before calling it. It reads stoc_actu_qty into the
        /// disponível balance and stoc_lock_qty into the empenhado balance.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {

            #region ATRIBUIR VALORES

            //CHAVE PRIMÁRIA CARREGADA
            this.myCarregado = true;

            //IDENTIFICADOR ÚNICO
            this.myID = dsQry.Tables[0].Rows[0]["stoc_pkey"].ToString();

            //Produto
            this.myStoc_prod_fkey = dsQry.Tables[0].Rows[0]["stoc_prod_fkey"].ToString();

            //Quantidade Disponivel em Estoque
            this.mySaldo_Disponivel = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["stoc_actu_qty"]);

            //Quantidade Empenhada
            this.mySaldo_Empenhado = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["stoc_lock_qty"]);

            //ID do Almoxarifado
            this.myStoc_almx_fkey = dsQry.Tables[0].Rows[0]["stoc_almx_fkey"].ToString();

            #endregion
        }
        /// <summary>
        /// Passes a null almoxarifado, which the main overload sends to the procedure as DBNull.
        /// </summary>
        public void Pegar_Saldo(clsProduto objProduto)
        {
            Pegar_Saldo(null, objProduto);
        }
        /// <summary>
        /// Fetches only the balances for a product, optionally within one almoxarifado. Afterwards
        /// the object no longer represents a loaded row: ID is cleared and the loaded flag is
        /// reset.
        /// </summary>
        public void Pegar_Saldo(clsAlmoxarifado objAlmoxarifado, clsProduto objProduto)
        {
            #region EXECUTAR COMANDOS NO BANCO

            //CHAMANDO A STORED PROCEDURE 
            CALTARIX.Stored_Procedure cmdStoredProcedure = new CALTARIX.Stored_Procedure("sp_clsEstoque_Pegar_Saldo");

            // The product must be non-null here, because its Pkey is read without a check.
            cmdStoredProcedure.Adicionar_Parametro("@stoc_prod_fkey", SqlDbType.Char, objProduto.Pkey, false);
            // When an almoxarifado is given, its Pkey must be GUID text; otherwise the parameter
            // is sent as DBNull.
            if (objAlmoxarifado != null)
            cmdStoredProcedure.Adicionar_Parametro("@stoc_almx_fkey", SqlDbType.UniqueIdentifier, new Guid(objAlmoxarifado.Pkey), false);
            else
            cmdStoredProcedure.Adicionar_Parametro("@stoc_almx_fkey", SqlDbType.Char, DBNull.Value, false);
            
            //RODANDO COMANDOS NO BANCO
            this.myConexao.Carregar_Stored_Procedure(cmdStoredProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DATASET_BD);

            #endregion

            //VERIFICANDO RESULTADO
            if (cmdStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                //CARREGAR O SALDO
                this.mySaldo_Disponivel = Convert.ToDecimal(cmdStoredProcedure.Retorno_DataSet.Tables[0].Rows[0]["stoc_actu_qty"]);
                // When no row comes back, both balances are set to zero below instead of keeping
                // their old values.
                this.mySaldo_Empenhado = Convert.ToDecimal(cmdStoredProcedure.Retorno_DataSet.Tables[0].Rows[0]["stoc_lock_qty"]);
            }
            else
            {
                this.mySaldo_Disponivel = 0;
                this.mySaldo_Empenhado = 0;
            }

            // Clearing the ID, the loaded flag and the cached almoxarifado keeps a later Registrar
            // or Carregar from acting on a row these balances may not belong to. The product key
            // is left as it was.
            this.myCarregado = false;
            myID = string.Empty;
            myAlmoxarifado = null;

            //LIBERANDO MEMÓRIA
            cmdStoredProcedure.Retorno_DataSet.Dispose();

        }
        /// <summary>
        /// Creates or updates the empenho for a service order item. The item must already have an
        /// ID before anything else is checked.
        /// </summary>
        public void Empenhar(clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, decimal dQuantidade, clsOrdem_Servico_Item objOrdem_Servico_Item)
        {
            if (objOrdem_Servico_Item == null || string.IsNullOrWhiteSpace(objOrdem_Servico_Item.ID))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objOrdem_Servico_Item"));
            }

            // The shared worker takes three origin slots, and each public overload fills exactly
            // one of them.
            _Empenhar(objAlmoxarifado, objProduto, dQuantidade, null, null, objOrdem_Servico_Item);
        }
        /// <summary>
        /// Production order item variant. Its key is read from ID.
        /// </summary>
        public void Empenhar(clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, decimal dQuantidade, clsOrdem_Producao_Item objOrdem_Producao_Item)
        {
            if (objOrdem_Producao_Item == null || string.IsNullOrWhiteSpace(objOrdem_Producao_Item.ID))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objOrdem_Producao_Item"));
            }

            _Empenhar(objAlmoxarifado, objProduto, dQuantidade, null, objOrdem_Producao_Item, null);
        }
        /// <summary>
        /// Sales order item variant. Unlike the order items, its key is read from Pkey.
        /// </summary>
        public void Empenhar(clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, decimal dQuantidade, clsPedido_Venda_Item objPedido_Venda_Item)
        {
            if (objPedido_Venda_Item == null || string.IsNullOrWhiteSpace(objPedido_Venda_Item.Pkey))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objPedido_Venda_Item"));
            }

            _Empenhar(objAlmoxarifado, objProduto, dQuantidade, objPedido_Venda_Item, null, null);
        }
        /// <summary>
        /// Reserves dQuantidade of a product in an almoxarifado for the single non-null origin. It
        /// ensures the stock row exists, then either creates a new clsEmpenho or sets the quantity
        /// on the existing one, all inside one transaction on myConexao.
        /// </summary>
        private void _Empenhar(clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, decimal dQuantidade, clsPedido_Venda_Item objPedido_Venda_Item, clsOrdem_Producao_Item objOrdem_Producao_Item, clsOrdem_Servico_Item objOrdem_Servico_Item)
        {
            #region VALIDANDO PARÂMETROS

            if (objAlmoxarifado == null || string.IsNullOrWhiteSpace(objAlmoxarifado.Pkey))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objAlmoxarifado"));
            }
            if (objProduto == null || string.IsNullOrWhiteSpace(objProduto.Pkey))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objProduto"));
            }
            // Zero and negative quantities are refused, so an empenho is never created or set to a
            // non-positive amount by this path.
            if (dQuantidade <= 0)
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("dQuantidade"));
            }

            // The product is loaded only when needed, because the two flags checked next come from
            // the loaded record.
            if (!objProduto.Carregado) objProduto.Carregar();

            // Disposable products and services are not stocked, so the method returns quietly
            // before any transaction or database write.
            if (objProduto.Eh_Produto_Descartavel || objProduto.Eh_Servico)
                return;
            #endregion

            #region EMPENHANDO ESTOQUE

            //INICIA OS COMANDOS-SQL
            myConexao.Transacao_Begin();

            #region VERIFICA EXISTÊNCIA DO REGISTRO

            //OBJETO DE EMPENHOS
            clsEstoque objEstoque = new clsEstoque(mySessao, myConexao);

            //SETANDO OS OBJETOS NECESSÁRIOS
            objEstoque.Almoxarifado = objAlmoxarifado;
            // The almoxarifado is set first and the product second. Both setters copy the keys
            // that Carregar_Por_Produto and Registrar require.
            objEstoque.Produto = objProduto;

            //carregando 
            if (!objEstoque.Carregar_Por_Produto())
            {
                //REGISTRANDO
                objEstoque.Registrar();
            }

            #endregion

            #region INSERINDO O REGISTRO DE EMPENHO

            // Carregar_Por_Origem is expected to leave ID blank when no empenho exists for this
            // stock row and origin. The blank check below relies on that.
            clsEmpenho objEmpenho = new clsEmpenho(mySessao, myConexao);

            // The order of these checks follows the order of the worker's parameters, but only one
            // slot is ever non-null when coming from the public overloads.
            if (objPedido_Venda_Item != null)
                objEmpenho.Carregar_Por_Origem(objEstoque, objPedido_Venda_Item);
            else if (objOrdem_Producao_Item != null)
                objEmpenho.Carregar_Por_Origem(objEstoque, objOrdem_Producao_Item);
            else if (objOrdem_Servico_Item != null)
                objEmpenho.Carregar_Por_Origem(objEstoque, objOrdem_Servico_Item);

            //verifica a existencia do registro de empenho
            if (string.IsNullOrWhiteSpace(objEmpenho.ID))
            {
                // A fresh instance is used so that nothing left by the failed lookup is carried
                // into the insert.
                objEmpenho = new clsEmpenho(mySessao, myConexao);

                //seta o computador
                objEmpenho.Nome_Computador = mySessao.Nome_Estacao;
                
                // All three origin slots are copied as they are. Two of them are null, which
                // leaves the origin pointing to a single item.
                clsEmpenho_Origem objOrigemEmpenho = new clsEmpenho_Origem (mySessao, myConexao);
                objOrigemEmpenho.Ordem_Producao_Item = objOrdem_Producao_Item;
                objOrigemEmpenho.Ordem_Servico_Item = objOrdem_Servico_Item;
                objOrigemEmpenho.Pedido_Venda_Item = objPedido_Venda_Item;

                // The new empenho records the origin, the stock row and the quantity, then saves
                // within the open transaction.
                objEmpenho.Empenho_Origem = objOrigemEmpenho;

                objEmpenho.Estoque = objEstoque;
                objEmpenho.Quantidade = dQuantidade;
                objEmpenho.Salvar();


            }
            //alterando o saldo caso exista
            else
            {
                // For an existing empenho, Quantidade is set to dQuantidade before saving.
                // Reserving 5 after an earlier 3 therefore sends 5, not 8.
                objEmpenho.Estoque = objEstoque;
                objEmpenho.Quantidade = dQuantidade;
                objEmpenho.Salvar();

            }

            #endregion

            //COMMIT BD
            myConexao.Transacao_Commit(false);

            //liberando memória
            objEstoque = null;
            objEmpenho = null;
            #endregion
        }

        /// <summary>
        /// Static overloads that list the empenhos tied to one origin item, running on the
        /// connection the caller passes in.
        /// </summary>
        public static List<clsEmpenho> Pegar_Empenhos(CALTARIX.ConexaoSqlClient objConexao, clsPedido_Venda_Item objPedido_Venda_Item)
        {
            return _Pegar_Empenhos(objConexao,objPedido_Venda_Item, null, null);
        }
        public static List<clsEmpenho> Pegar_Empenhos(CALTARIX.ConexaoSqlClient objConexao, clsOrdem_Producao_Item objOrdem_Producao_Item)
        {
            return _Pegar_Empenhos(objConexao, null,objOrdem_Producao_Item, null);
        }
        public static List<clsEmpenho> Pegar_Empenhos(CALTARIX.ConexaoSqlClient objConexao, clsOrdem_Servico_Item objOrdem_Servico_Item)
        {
            return _Pegar_Empenhos(objConexao, null, null, objOrdem_Servico_Item);
        }

        /// <summary>
        /// Works out which origin has a usable key, calls the matching procedure, and loads a full
        /// clsEmpenho for each returned stol_pkey. When nothing matches, the list comes back empty.
        /// </summary>
        private static List<clsEmpenho> _Pegar_Empenhos(CALTARIX.ConexaoSqlClient objConexao, clsPedido_Venda_Item objPedido_Venda_Item, clsOrdem_Producao_Item objOrdem_Producao_Item, clsOrdem_Servico_Item objOrdem_Servico_Item)
        {
            List<clsEmpenho> emps = new List<clsEmpenho>();

            // Each flag is set only when its origin object is present and carries a non-blank key.
            bool chaveCArregada_SELI = false;
            bool chaveCArregada_POIT = false;
            bool chaveCArregada_OSIT = false;

            if (objPedido_Venda_Item != null)
                if (!string.IsNullOrWhiteSpace(objPedido_Venda_Item.Pkey)) chaveCArregada_SELI = true;
            if (objOrdem_Producao_Item != null)
                if (!string.IsNullOrWhiteSpace(objOrdem_Producao_Item.ID)) chaveCArregada_POIT = true;
            if (objOrdem_Servico_Item != null)
                if (!string.IsNullOrWhiteSpace(objOrdem_Servico_Item.ID)) chaveCArregada_OSIT = true; ;
            //VERIFICANDO CHAVE DO ITEM

            if (!chaveCArregada_OSIT && !chaveCArregada_POIT && !chaveCArregada_SELI)
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("Nenhuma origem de empenho válida foi especificada"));
            }

            #region PEGANDO OS EMPENHOS
            CALTARIX.Stored_Procedure spProcedure = null;
            // If more than one origin were keyed, the sales order item wins, then the production
            // order item, then the service order item.
            if (chaveCArregada_SELI)
            {
                spProcedure = new CALTARIX.Stored_Procedure("sp_clsEstoque_Pegar_Empenhos_Origem_Seli");
                spProcedure.Adicionar_Parametro("@seli_pkey", System.Data.SqlDbType.UniqueIdentifier, new Guid(objPedido_Venda_Item.Pkey), false);

            }
            else if (chaveCArregada_POIT)
            {
                spProcedure = new CALTARIX.Stored_Procedure("sp_clsEstoque_Pegar_Empenhos_Origem_Poit");
                spProcedure.Adicionar_Parametro("@poit_pkey", System.Data.SqlDbType.UniqueIdentifier, new Guid(objOrdem_Producao_Item.ID), false);
            }
            else if (chaveCArregada_OSIT)
            {
                spProcedure = new CALTARIX.Stored_Procedure("sp_clsEstoque_Pegar_Empenhos_Origem_Osit");
                spProcedure.Adicionar_Parametro("@osit_pkey", System.Data.SqlDbType.UniqueIdentifier, new Guid(objOrdem_Servico_Item.ID), false);
            }

            
            // No error translation here, so database errors reach the caller as they are.
            objConexao.Carregar_Stored_Procedure(spProcedure);

            foreach (DataRow drEmp in spProcedure.Retorno_DataSet.Tables[0].Rows)
            {
                // Each empenho is built with a null session and loaded individually, which costs
                // one extra query per returned row.
                clsEmpenho objEmp = new clsEmpenho(null, objConexao);
                objEmp.ID = drEmp["stol_pkey"].ToString();
                objEmp.Carregar();

                emps.Add(objEmp);
            }
            

            #endregion
            return emps;
        }
        /// <summary>
        /// Public cancellation overloads. Each fills exactly one origin slot of _Cancelar_Empenho.
        /// </summary>
        public bool Cancelar_Empenho(clsAlmoxarifado objAlmoxarifado, clsProduto objProduto,clsOrdem_Servico_Item objOrdem_Servico_Item)
        {
            return _Cancelar_Empenho(objAlmoxarifado, objProduto, null, null, objOrdem_Servico_Item);
        }
        public bool Cancelar_Empenho(clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, clsOrdem_Producao_Item objOrdem_Producao_Item)
        {
            return _Cancelar_Empenho(objAlmoxarifado, objProduto, null,objOrdem_Producao_Item, null);
        }
        public bool Cancelar_Empenho(clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, clsPedido_Venda_Item objPedido_Venda_Item)
        {
            return _Cancelar_Empenho(objAlmoxarifado,objProduto,objPedido_Venda_Item,null,null);
        }
        
        /// <summary>
        /// Cancels the empenho of one origin on the stock row for this product and almoxarifado. It
        /// returns true when there was nothing to cancel or the empenho was cancelled, and false
        /// only when the stock row exists but holds no empenho for that origin.
        /// </summary>
        private bool _Cancelar_Empenho(clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, clsPedido_Venda_Item objPedido_Venda_Item, clsOrdem_Producao_Item objOrdem_Producao_Item, clsOrdem_Servico_Item objOrdem_Servico_Item)
        {

            #region VALIDANDO PARÂMETROS

            //VERIFICA A EXISTENCIA DO ALMOXARIFADO
            if (objAlmoxarifado == null || string.IsNullOrWhiteSpace(objAlmoxarifado.Pkey))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objAlmoxarifado"));
            }
            //VERIFICA A EXISTENCIA DO PRODUTO
            if (objProduto == null || string.IsNullOrWhiteSpace(objProduto.Pkey))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objProduto"));
            }

            #endregion
            // Disposable products and services never get empenhos, so the cancellation reports
            // success without touching the database.
            if (!objProduto.Carregado) objProduto.Carregar();
            if (objProduto.Eh_Produto_Descartavel || objProduto.Eh_Servico)
                return true;
            #region CANCELANDO EMPEDHO
            //CARREGANDO OBJETO DE ESTOQUE
            clsEstoque objEstoque = new clsEstoque(mySessao, myConexao);
            //seta almoxarifado
            objEstoque.Almoxarifado = objAlmoxarifado;
            //seta produto
            objEstoque.Produto = objProduto;
            //verifica a existencia da entidade
            if (!objEstoque.Carregar_Por_Produto())
            {
                //registra a entidade
                objEstoque.Registrar();

                // A missing stock row is registered as a side effect before returning true. No
                // transaction is opened on this path.
                objEstoque = null;

                //nao ha empenho para este item`por não existir, sai da recção de empenho
                return true;
            }

            // The origin lookup uses the same priority order as _Empenhar, so it finds the record
            // that _Empenhar would have created.
            clsEmpenho objEmpenho = new clsEmpenho(mySessao, myConexao);
            if (objPedido_Venda_Item != null)
                objEmpenho.Carregar_Por_Origem(objEstoque, objPedido_Venda_Item);
            else if (objOrdem_Producao_Item !=null)
                objEmpenho.Carregar_Por_Origem(objEstoque, objOrdem_Producao_Item);
            else if (objOrdem_Servico_Item != null)
                objEmpenho.Carregar_Por_Origem(objEstoque, objOrdem_Servico_Item);
            //verifica a  presença da chave-primaria
            if (string.IsNullOrWhiteSpace(objEmpenho.ID))
            {
                // An existing stock row without a matching empenho is the only case that returns
                // false.
                objEstoque = null;
                objEmpenho = null;

                //retorna falso
                return false;

            }
            else
            {
                //cancela empenho
                objEmpenho.Cancelar();
                objEstoque = null;
                objEmpenho = null;
                //retorna o resultado do cancelamento
                return true;

            }
            #endregion
        }
       
        /// <summary>
        /// Movimenta o estoque , registrando a movimentação no kardex e alterando o saldo
        /// </summary>
        /// <param name="dData_Movimento">Data da Movimantação</param>
        /// <param name="objTipo_Movimento">Tipo de Movimentação</param>
        /// <param name="objAlmoxarifado">Almoxarifado pertinente a movimentação</param>
        /// <param name="objProduto">Produto que será movimentado no estoque</param>
        /// <param name="objDocumento_Origem_Movimento">Registro de Documento de Origem que gerou a movimentação</param>
        /// <param name="sDocumento">Documento</param>
        /// <param name="dQuantidade">Quantidade Movimentada</param>
        /// <param name="dCusto">Custo</param>
        /// <param name="sObservacoes">observações do kardex</param>
        /// <param name="sChave_Transferencia_Almoxarifados">chave de transferencia da movimentação</param>
        /// <returns></returns>
        public bool Movimentar(DateTime dData_Movimento, clsTipo_Movimento objTipo_Movimento, clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, clsEmpenho_Origem objEmpenho_Origem, clsKardex_Origem objDocumento_Origem_Movimento,  string sDocumento, decimal dQuantidade, decimal dCusto, string sObservacoes, Guid? sChave_Transferencia_Almoxarifados, clsLote objLote)
        {
            // The clsKardex created here is only a placeholder for the out argument. The main
            // overload always replaces it, either with null or with the generated record.
            clsKardex objKardexGerado = new clsKardex(null);
            return Movimentar(false, dData_Movimento, objTipo_Movimento, objAlmoxarifado, objProduto, objEmpenho_Origem, objDocumento_Origem_Movimento, sDocumento, dQuantidade, dCusto, sObservacoes, sChave_Transferencia_Almoxarifados, objLote,out objKardexGerado);
        }
        /// <summary>
        /// Convenience overload without a document origin. Like the others, it passes false for
        /// bCancelamento.
        /// </summary>
        public bool Movimentar(DateTime dData_Movimento, clsTipo_Movimento objTipo_Movimento, clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, clsEmpenho_Origem objEmpenho_Origem, string sDocumento, decimal dQuantidade, decimal dCusto, string sObservacoes, Guid? sChave_Transferencia_Almoxarifados, clsLote objLote)
        {
            clsKardex objKardexGerado = new clsKardex(null);
            return Movimentar(false, dData_Movimento, objTipo_Movimento, objAlmoxarifado, objProduto, objEmpenho_Origem, null, sDocumento, dQuantidade, dCusto, sObservacoes, sChave_Transferencia_Almoxarifados, objLote, out objKardexGerado);
        }
        public bool Movimentar(DateTime dData_Movimento, clsTipo_Movimento objTipo_Movimento, clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, clsEmpenho_Origem objEmpenho_Origem, clsKardex_Origem objDocumento_Origem_Movimento, string sDocumento, decimal dQuantidade, decimal dCusto, string sObservacoes, Guid? sChave_Transferencia_Almoxarifados, clsLote objLote, out clsKardex objRegistro_Kardex_Gerado)
        {
            return Movimentar(false, dData_Movimento, objTipo_Movimento, objAlmoxarifado, objProduto, objEmpenho_Origem, objDocumento_Origem_Movimento, sDocumento, dQuantidade, dCusto, sObservacoes, sChave_Transferencia_Almoxarifados, objLote, out objRegistro_Kardex_Gerado);
        }
        public bool Movimentar(DateTime dData_Movimento, clsTipo_Movimento objTipo_Movimento, clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, clsEmpenho_Origem objEmpenho_Origem, string sDocumento, decimal dQuantidade, decimal dCusto, string sObservacoes, Guid? sChave_Transferencia_Almoxarifados, clsLote objLote, out clsKardex objRegistro_Kardex_Gerado)
        {
            return Movimentar(false, dData_Movimento, objTipo_Movimento, objAlmoxarifado, objProduto, objEmpenho_Origem, null, sDocumento, dQuantidade, dCusto, sObservacoes, sChave_Transferencia_Almoxarifados, objLote, out objRegistro_Kardex_Gerado);
        }
        /// <summary>
        /// Overload used by Cancelar_Transferencia. It passes null for the empenho origin, the
        /// document origin and the lote, so a saída here never looks for an empenho.
        /// </summary>
        public bool Movimentar(bool bCancelamento, DateTime dData_Movimento, clsTipo_Movimento objTipo_Movimento, clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, string sDocumento, decimal dQuantidade, decimal dCusto, string sObservacoes, Guid? sChave_Transferencia_Almoxarifados, out clsKardex objRegistro_Kardex_Gerado)
        {
            return Movimentar(bCancelamento, dData_Movimento, objTipo_Movimento, objAlmoxarifado, objProduto, null, null, sDocumento, dQuantidade, dCusto, sObservacoes, sChave_Transferencia_Almoxarifados, null, out objRegistro_Kardex_Gerado);
        }
        /// <summary>
        /// Applies one stock movement. It validates inputs, normalises the date, and returns false
        /// only for disposable products. For a saída that has a matching empenho, it consumes that
        /// empenho and writes a kardex entry. Otherwise it ensures the stock row exists, adds or
        /// subtracts the balance through a procedure, and writes a kardex entry in the same
        /// transaction. The result is true even when nothing was moved.
        /// </summary>
        public bool Movimentar(bool bCancelamento, DateTime dData_Movimento, clsTipo_Movimento objTipo_Movimento, clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, clsEmpenho_Origem objEmpenho_Origem, clsKardex_Origem objDocumento_Origem_Movimento, string sDocumento, decimal dQuantidade, decimal dCusto, string sObservacoes, Guid? sChave_Transferencia_Almoxarifados, clsLote objLote, out clsKardex objRegistro_Kardex_Gerado)
        {

            #region VALIDANDO PARÂMETROS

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

            #endregion
 
            // corrige a data no movimento
            if (dData_Movimento.Hour == 0 && dData_Movimento.Minute == 0 && dData_Movimento.Second == 0)
                dData_Movimento = DateTime.Parse(string.Format("{0} {1}", dData_Movimento.Date.ToString("yyyy-MM-dd"), myConexao.Pegar_Data_Servidor().TimeOfDay));
            
            // Stays false for entradas and for saídas without a matching empenho. It decides which
            // saída branch runs.
            bool bExisteEmpenho = false;



            // The out value starts as null, so every path that writes no kardex entry reports
            // null.
            objRegistro_Kardex_Gerado = null;

            #region validando os objetos de origem de documento
            //VERIFICANDO SE O EMPENHO FOI VINCULADO VÁLIDO
            if (objEmpenho_Origem != null)
            {
                // An origin object must name at least one item. Passing an empty origin is
                // refused, and callers with no origin should pass null instead.
                if (objEmpenho_Origem.Pedido_Venda_Item == null && objEmpenho_Origem.Ordem_Servico_Item == null && objEmpenho_Origem.Ordem_Producao_Item ==null)
                    throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objEmpenho_Associado [Nenhuma origem de empenho foi especificada - Use NULL]"));
                // These three pairwise checks together allow at most one of the three origin
                // items.
                if (objEmpenho_Origem.Pedido_Venda_Item != null && objEmpenho_Origem.Ordem_Servico_Item != null)
                    throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objEmpenho_Associado [Mais de uma origem de empenho foi especificada]"));
                if (objEmpenho_Origem.Pedido_Venda_Item != null && objEmpenho_Origem.Ordem_Producao_Item != null)
                    throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objEmpenho_Associado [Mais de uma origem de empenho foi especificada]"));
                if (objEmpenho_Origem.Ordem_Servico_Item != null && objEmpenho_Origem.Ordem_Producao_Item != null)
                    throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objEmpenho_Associado [Mais de uma origem de empenho foi especificada]"));
            }
            #endregion
            //VERIFICAR EH PRODUTO DESCARTAVEL
            if (objProduto.Eh_Produto_Descartavel)
            {
                // Disposable products leave the stock untouched and are the only case that returns
                // false. The check reads the flag from objProduto as it was passed in.
                objRegistro_Kardex_Gerado = null;
                return false;
            }
            
            //carrega o tipo de movimento caso não esteja já carregado
            if (!objTipo_Movimento.Carregado) objTipo_Movimento.Carregar();

            #region SE MOVIMENTO DE SAÕDA
            // Any type that is neither Saida nor Entrada skips both branches and returns true with
            // no kardex record.
            if (objTipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Saida)
            {

                 
                //AS MOVIMENTAÇÕES DE SAÍDA CONSOMEM O EMPENHO QUANDO EXISTIR

                clsEmpenho objEmp = new clsEmpenho(mySessao, myConexao);

                // Carregar_Por_Origem here searches by almoxarifado and product plus the origin
                // item, and its boolean result decides whether the empenho path is taken.
                if (objEmpenho_Origem != null && objEmpenho_Origem.Pedido_Venda_Item != null)
                    bExisteEmpenho = objEmp.Carregar_Por_Origem(objAlmoxarifado, objProduto, objEmpenho_Origem.Pedido_Venda_Item);
                else if (objEmpenho_Origem != null && objEmpenho_Origem.Ordem_Producao_Item != null)
                    bExisteEmpenho = objEmp.Carregar_Por_Origem(objAlmoxarifado, objProduto, objEmpenho_Origem.Ordem_Producao_Item);
                else if (objEmpenho_Origem != null && objEmpenho_Origem.Ordem_Servico_Item != null)
                    bExisteEmpenho = objEmp.Carregar_Por_Origem(objAlmoxarifado, objProduto, objEmpenho_Origem.Ordem_Servico_Item);
                else
                    bExisteEmpenho = false;
                //VERIFICA SE EXISTE EMPENHO 

                if (bExisteEmpenho)
                {

                    //EXISTE REGISTRO DE EMPENHO, MOVIMENTAR OS DOIS


                    //TIPO MOVIMENTO PERMITE AFETAR O ESTOQUE
                    if (objTipo_Movimento.Movimenta_Estoque)
                    {
                        //INICIAR TRANSAÇÃO
                        myConexao.Transacao_Begin();


                        //MOVIMENTAR O EMPENHO
                        //MOVIMENTO MENOR QUE O DISPONÍVEL NO EMPENHO
                        if (dQuantidade < objEmp.Quantidade)
                        {
                            // A smaller movement lowers the empenho only partially. With an
                            // empenho of 10 and a movement of 4, Baixar(4) runs and 6 stays
                            // reserved. This branch runs no saldo procedure of its own; the
                            // balance effect is left to Baixar and the Kardex call.
                            objEmp.Baixar(dQuantidade);

                            clsKardex objKardex = new clsKardex (mySessao, myConexao);
                            objKardex.Movimentar(dData_Movimento, objAlmoxarifado, objProduto, bCancelamento, objTipo_Movimento, objDocumento_Origem_Movimento, dQuantidade, dCusto, sDocumento, sObservacoes, sChave_Transferencia_Almoxarifados, objLote,"");
                            objRegistro_Kardex_Gerado = objKardex;
                        }
                        //MOVIMENTO É MAIOR OU IGUAL AO EMPENHO
                        else
                        {
                            //altera o sado caso a quantidade seja maior que o saldo empenhado anteriormente
                            if (dQuantidade > objEmp.Quantidade)
                            {
                                // A larger movement first raises the empenho to the moved
                                // quantity. With an empenho of 10 and a movement of 12, it becomes
                                // 12 and is then fully consumed. With a movement of exactly 10,
                                // only the full Baixar runs.
                                objEmp.Atualizar(dQuantidade);
                            }

                            //Baixa o Estoque
                            objEmp.Baixar();

                            clsKardex objKardex = new clsKardex(mySessao, myConexao);
                            objKardex.Movimentar(dData_Movimento, objAlmoxarifado, objProduto, bCancelamento, objTipo_Movimento, objDocumento_Origem_Movimento, dQuantidade, dCusto, sDocumento, sObservacoes, sChave_Transferencia_Almoxarifados, objLote,"");
                            objRegistro_Kardex_Gerado = objKardex;
                        }

                        //COMMIT BD
                        myConexao.Transacao_Commit(false);

                    }
                    else
                    {
                        //cancela o empenho
                        objEmp.Cancelar();
                    }
                }

                //NÃO EXISTE REGISTRO NAS O SISTEMA PODE EFETUAR A MOVIMENTAÇÃO
                else
                {
                    //TIPO MOVIMENTO PERMITE AFETAR O ESTOQUE
                    if (objTipo_Movimento.Movimenta_Estoque)
                    {
                        // The helper is used only to test and, if needed, create the stock row.
                        // The balance change itself goes through the procedure below.
                        clsEstoque objEstoque = new clsEstoque(mySessao, myConexao);


                        //VERIFCANDO EXISTENCIA DE PRODUTO EM ESTQOUE
                        if (!objEstoque.Possui_Registro(objAlmoxarifado, objProduto))
                        {
                            //seta almoxarifado
                            objEstoque.Almoxarifado = objAlmoxarifado;
                            //seta produto
                            objEstoque.Produto = objProduto;
                            //regitrar o produto no estoque
                            objEstoque.Registrar();
                        }

                        // On a saída, the cancellation flag inverts the direction: a normal saída
                        // subtracts and a cancelled saída adds the quantity back.
                        CALTARIX.Stored_Procedure spProcedureMov = null;

                        //ALTERA O SALDO DO PRODUTO NO ESTOQUE
                        //VERIFICA SE FOI CANCELADO O MOVIMENTO
                        if (!bCancelamento)
                        {
                            // The Char product key and the Guid almoxarifado key match the
                            // parameters used everywhere else for the stock row.
                            spProcedureMov = new CALTARIX.Stored_Procedure("sp_EVRANO_clsEstoque_Movimentar_Subtrair_Saldo");
                            //REALIZA O MOVIMENTO DE SAÍDA DE ESTQOUE (SUBITRAIR SALDO)
                            spProcedureMov.Adicionar_Parametro("@stoc_prod_fkey", SqlDbType.Char, objProduto.Pkey, false);
                            spProcedureMov.Adicionar_Parametro("@stoc_almx_fkey", SqlDbType.UniqueIdentifier, new Guid(objAlmoxarifado.Pkey), false);
                            spProcedureMov.Adicionar_Parametro("@Qtde", SqlDbType.Decimal, dQuantidade, false);
                        }
                        else
                        {
                            // The adding path restores stock when a saída is cancelled.
                            spProcedureMov = new CALTARIX.Stored_Procedure("sp_EVRANO_clsEstoque_Movimentar_Somar_Saldo");

                            //REALIZA O MOVIMENTO DE ENTRADA DE ESTQOUE (ADICIONA SALDO)
                            spProcedureMov.Adicionar_Parametro("@stoc_prod_fkey", SqlDbType.Char, objProduto.Pkey, false);
                            spProcedureMov.Adicionar_Parametro("@stoc_almx_fkey", SqlDbType.UniqueIdentifier, new Guid(objAlmoxarifado.Pkey), false);
                            spProcedureMov.Adicionar_Parametro("@Qtde", SqlDbType.Decimal, dQuantidade, false);
                        }

                        //iniciando transação
                        myConexao.Transacao_Begin();
                        //alterando o estoque
                        myConexao.Executar_Stored_Procedure(spProcedureMov);

                        //realizando o movimento no kardex
                        clsKardex objKardex = new clsKardex (mySessao, myConexao);
                        // The balance change and the kardex record sit between the same
                        // Transacao_Begin and Transacao_Commit, so both are committed together.
                        // Registrar, when it ran above, happened before the transaction began.
                        objKardex.Movimentar(dData_Movimento, objAlmoxarifado, objProduto, bCancelamento, objTipo_Movimento, objDocumento_Origem_Movimento, dQuantidade, dCusto, sDocumento, sObservacoes, sChave_Transferencia_Almoxarifados, objLote,"");

                        
                        //commit
                        myConexao.Transacao_Commit(false);
                        objRegistro_Kardex_Gerado = objKardex;
                        //liberado memória
                        objEstoque = null;
                        objKardex = null;
                        spProcedureMov = null;


                    }

                }
            }

            #endregion

            #region SE MOVIMENTO DE ENTRADA
            else if (objTipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Entrada)
            {
                //VERIFICA SE MOVIMENTO AFETA O SALDO DE ALMOXARIFADO
                if (objTipo_Movimento.Movimenta_Estoque)
                {

                    //VERIFCANDO EXISTENCIA DE PRODUTO EM ESTQOUE
                    clsEstoque objEstoque = new clsEstoque(mySessao, myConexao);

                    if (!objEstoque.Possui_Registro(objAlmoxarifado, objProduto))
                    {
                        //seta almoxarifado
                        objEstoque.Almoxarifado = objAlmoxarifado;
                        //seta produto
                        objEstoque.Produto = objProduto;
                        //regitrar o produto no estoque
                        objEstoque.Registrar();
                    }

                                            // On an entrada the direction is the reverse of a
                                            // saída: a normal entrada adds and a cancelled one
                                            // subtracts.
                                            CALTARIX.Stored_Procedure spProcedureMov = null;
                    //ALTERA O SALDO DO PRODUTO NO ESTOQUE
                    //VERIFICA SE FOI CANCELADO O MOVIMENTO
                    if (!bCancelamento)
                    {
                        // Entradas never check for an empenho. They go straight to the balance
                        // procedure.
                        spProcedureMov = new CALTARIX.Stored_Procedure("sp_EVRANO_clsEstoque_Movimentar_Somar_Saldo");

                        //REALIZA O MOVIMENTO DE ENTRADA DE ESTQOUE
                        spProcedureMov.Adicionar_Parametro("@stoc_prod_fkey", SqlDbType.Char, objProduto.Pkey, false);
                        spProcedureMov.Adicionar_Parametro("@stoc_almx_fkey", SqlDbType.UniqueIdentifier, new Guid(objAlmoxarifado.Pkey), false);
                        spProcedureMov.Adicionar_Parametro("@Qtde", SqlDbType.Decimal, dQuantidade, false);

                    }
                    else
                    {
                        // Undoing an entrada removes the quantity it had added.
                        spProcedureMov = new CALTARIX.Stored_Procedure("sp_EVRANO_clsEstoque_Movimentar_Subtrair_Saldo");
                        //REALIZA O MOVIMENTO DE SAÍDA DE ESTQOUE
                        spProcedureMov.Adicionar_Parametro("@stoc_prod_fkey", SqlDbType.Char, objProduto.Pkey, false);
                        spProcedureMov.Adicionar_Parametro("@stoc_almx_fkey", SqlDbType.UniqueIdentifier, new Guid(objAlmoxarifado.Pkey), false);
                        spProcedureMov.Adicionar_Parametro("@Qtde", SqlDbType.Decimal, dQuantidade, false);
                    }

                    //iniciando transação
                    myConexao.Transacao_Begin();
                    //executando
                    myConexao.Executar_Stored_Procedure(spProcedureMov);
                    //realizando o movimento no kardex
                    clsKardex objKardex = new clsKardex(mySessao, myConexao);
                    // The empty last argument is passed the same way in every kardex call of this
                    // class.
                    objKardex.Movimentar(dData_Movimento, objAlmoxarifado, objProduto, bCancelamento, objTipo_Movimento, objDocumento_Origem_Movimento, dQuantidade, dCusto, sDocumento, sObservacoes, sChave_Transferencia_Almoxarifados, objLote, "");
                    //commit
                    myConexao.Transacao_Commit(false);
                    //setando o registro gerado
                    objRegistro_Kardex_Gerado = objKardex;
                    //liberar memória
                    objEstoque = null;
                    objKardex = null;
                    spProcedureMov = null;
                }


            }
            #endregion


            // Also reached when the movement type does not affect stock, or when the type is
            // neither Saida nor Entrada, with objRegistro_Kardex_Gerado still null.
            return true;
        }
        /// <summary>
        /// Reverses every movement stored under one transfer key by replaying each of them with the
        /// cancellation flag set. It returns true whether or not any rows were found.
        /// </summary>
        public bool Cancelar_Transferencia(clsKardex_Chave_Transferencia objChave_Trasferencia, string sObservacoes)
        {
            //Pegando chaves de transferencia
            CALTARIX.Stored_Procedure spBuscarMovTranf = new CALTARIX.Stored_Procedure("sp_EVRANO_clsEstoque_Cancelar_Transferencia_Pegar_Movto");
            // The transfer key is turned into text and parsed back into a Guid for the
            // UniqueIdentifier parameter.
            spBuscarMovTranf.Adicionar_Parametro("@kard_transf_almx_chave", SqlDbType.UniqueIdentifier, new Guid(objChave_Trasferencia.Chave_Transferencia.ToString()), false);
            myConexao.Carregar_Stored_Procedure(spBuscarMovTranf, ConexaoSqlClient.eTipo_Retorno_SP.DATASET_BD);

            // With no movements found, no transaction is opened and nothing changes.
            if (spBuscarMovTranf.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                //INICIANDO TRANSAÇÃO
                myConexao.Transacao_Begin();
                //repassando os registros
                foreach (DataRow drTransf in spBuscarMovTranf.Retorno_DataSet.Tables[0].Rows)
                {
                    // Only keys are filled in here. Movimentar loads the movement type itself when
                    // the type is not yet loaded, while the product and almoxarifado travel as
                    // key-only objects.
                    clsTipo_Movimento objTipoMov = new clsTipo_Movimento(mySessao, myConexao);
                    objTipoMov.Pkey = drTransf["kard_moty_fkey"].ToString();

                    clsAlmoxarifado objAlmx = new clsAlmoxarifado(mySessao, myConexao);
                    objAlmx.Pkey = drTransf["kard_almx_fkey"].ToString();

                    clsProduto objProd = new clsProduto(mySessao, myConexao);
                    objProd.Pkey = drTransf["kard_prod_fkey"].ToString();

                    decimal dQtde = Convert.ToDecimal(drTransf["kard_qtde"]);
                    decimal dCusto = Convert.ToDecimal(drTransf["kard_custo"]);
                    clsKardex objKardex;

                    // Only rows of type E or S are replayed; rows with any other value are
                    // skipped.
                    if (drTransf["kard_tipo"].ToString() == "E" || drTransf["kard_tipo"].ToString() == "S")
                    {
                        clsEstoque objEstoque = new clsEstoque(mySessao, myConexao);
                        // Each row runs on a new clsEstoque sharing myConexao, with the server's
                        // current time as the movement date. The entrada rows are then subtracted
                        // back and the saída rows added back.
                        objEstoque.Movimentar(true, myConexao.Pegar_Data_Servidor(), objTipoMov,objAlmx,objProd,drTransf["kard_docu_numb"].ToString(),dQtde,dCusto,sObservacoes,objChave_Trasferencia.Chave_Transferencia, out objKardex);
                    }
                }
                // One commit closes the transaction opened before the loop, after every row has
                // been replayed.
                myConexao.Transacao_Commit(false);
            }
            return true;
        }
        #endregion

    }
}
