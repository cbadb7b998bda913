/*
 * Models a request to move a quantity of a product from one almoxarifado to another. The request
 * is loaded by ID through a stored procedure and closed either by authorizing it or by refusing
 * it. Related records (product, origin and destination warehouses, exit and entry movement types,
 * closing user) are held as key strings and turned into objects the first time they are read. That
 * first read uses the object's connection when it is open, and otherwise opens and closes a
 * separate one. Carregar fills the keys and clears every cached related object so the getters
 * reload against the new keys. Autorizar_Transferencia performs the stock transfer and records the
 * closing inside one transaction, whereas Recusar_Transferencia only records the closing.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Carregar requires ID to be set; the related-object getters only read the database while
    /// their cached object is null and their key is not empty.
    /// </summary>
    public class clsSolicitacao_Transferencia_Almoxarifado : ClasseBase
    {
        #region Campos

        /// <summary>
        /// Key of the request: Carregar refuses a blank value, and both closing methods send it to
        /// the closing procedure as the record to close.
        /// </summary>
        private string myID = string.Empty;

        #region Propriedades

        /// <summary>
        /// Read-only: the user key is filled only by Carregar. The user is loaded on the first read
        /// when the key is not empty and then cached, and null is returned while the key is empty.
        /// Unlike the other related objects, clsUsuario is built without the session.
        /// </summary>
        public clsUsuario Usuario_da_Baixa
        {
            get
            {
                if (this.myUsuario_da_Baixa == null && this.myStral_baixa_cuse_fkey != string.Empty)
                {
                    // With the shared connection open, the user is loaded over it and that
                    // connection is left as it is.
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myUsuario_da_Baixa = new clsUsuario(this.myConexao);
                        this.myUsuario_da_Baixa.ID = this.myStral_baixa_cuse_fkey;
                        this.myUsuario_da_Baixa.Carregar();
                    }
                    else
                    {
                        // Otherwise a connection is built from the connection string just for this
                        // load and closed right after, so the shared connection stays closed.
                        this.myUsuario_da_Baixa = new clsUsuario(this.myConexao.String_Conexao);
                        this.myUsuario_da_Baixa.ID = this.myStral_baixa_cuse_fkey;
                        this.myUsuario_da_Baixa.Carregar();

                        this.myUsuario_da_Baixa.Conexao.Fechar();
                    }
                }

                return this.myUsuario_da_Baixa;
            }
        }

        /// <summary>
        /// DateTime.MinValue means no closing date; Carregar stores it when the stral_data_baixa
        /// column comes back empty.
        /// </summary>
        public DateTime Data_da_Baixa
        {
            get
            {
                return this.myData_da_Baixa;
            }
            set
            {
                this.myData_da_Baixa = value;
            }
        }

        /// <summary>
        /// Same lazy pattern as Usuario_da_Baixa, keyed by myStral_prod_fkey, but built with the
        /// session; later reads return the cached product until Carregar or the setter replaces it.
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                if (this.myProduto == null && this.myStral_prod_fkey != string.Empty)
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myProduto = new clsProduto(this.mySessao, this.myConexao);
                        this.myProduto.Pkey = this.myStral_prod_fkey;
                        this.myProduto.Carregar();
                    }
                    else
                    {
                        this.myProduto = new clsProduto(this.mySessao, this.myConexao.String_Conexao);
                        this.myProduto.Pkey = this.myStral_prod_fkey;
                        this.myProduto.Carregar();

                        this.myProduto.Conexao.Fechar();
                    }
                }

                return this.myProduto;
            }
            set
            {
                // Stores the object and copies its Pkey into the key so both stay in step; the
                // value must not be null, since its Pkey is read.
                this.myProduto = value;
                this.myStral_prod_fkey = this.myProduto.Pkey;
            }
        }

        /// <summary>
        /// Lazily loaded destination warehouse, keyed by myStral_destino_almx_fkey; passed to
        /// Transferir as the target on authorization.
        /// </summary>
        public clsAlmoxarifado Almoxarifado_Destino
        {
            get
            {
                if (this.myAlmoxarifado_Destino == null && this.myStral_destino_almx_fkey != string.Empty)
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myAlmoxarifado_Destino = new clsAlmoxarifado(this.mySessao, this.myConexao);
                        this.myAlmoxarifado_Destino.Pkey = this.myStral_destino_almx_fkey;
                        this.myAlmoxarifado_Destino.Carregar();
                    }
                    else
                    {
                        this.myAlmoxarifado_Destino = new clsAlmoxarifado(this.mySessao, this.myConexao.String_Conexao);
                        this.myAlmoxarifado_Destino.Pkey = this.myStral_destino_almx_fkey;
                        this.myAlmoxarifado_Destino.Carregar();

                        this.myAlmoxarifado_Destino.Conexao.Fechar();
                    }
                }

                return this.myAlmoxarifado_Destino;
            }
            set
            {
                // The setter keeps object and key together and needs a non-null value for the same
                // reason as Produto.
                this.myAlmoxarifado_Destino = value;
                this.myStral_destino_almx_fkey = this.myAlmoxarifado_Destino.Pkey;
            }
        }

        /// <summary>
        /// Lazily loaded origin warehouse; Autorizar_Transferencia only takes its Pkey and reloads
        /// it under the authorizer's session.
        /// </summary>
        public clsAlmoxarifado Almoxarifado_Origem
        {
            get
            {
                if (this.myAlmoxarifado_Origem == null && this.myStral_origem_almx_fkey != string.Empty)
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myAlmoxarifado_Origem = new clsAlmoxarifado(this.mySessao, this.myConexao);
                        this.myAlmoxarifado_Origem.Pkey = this.myStral_origem_almx_fkey;
                        this.myAlmoxarifado_Origem.Carregar();
                    }
                    else
                    {
                        this.myAlmoxarifado_Origem = new clsAlmoxarifado(this.mySessao, this.myConexao.String_Conexao);
                        this.myAlmoxarifado_Origem.Pkey = this.myStral_origem_almx_fkey;
                        this.myAlmoxarifado_Origem.Carregar();

                        this.myAlmoxarifado_Origem.Conexao.Fechar();
                    }
                }

                return this.myAlmoxarifado_Origem;
            }
            set
            {
                this.myAlmoxarifado_Origem = value;
                // Copies Pkey from the new value, so a null value is not accepted here.
                this.myStral_origem_almx_fkey = this.myAlmoxarifado_Origem.Pkey;
            }
        }

        /// <summary>
        /// Amount handed to Transferir on authorization; Carregar reads it with Convert.ToDecimal.
        /// </summary>
        public decimal Quantidade
        {
            get
            {
                return this.myQuantidade;
            }
            set
            {
                this.myQuantidade = value;
            }
        }

        /// <summary>
        /// Document text handed to Transferir on authorization.
        /// </summary>
        public string Documento
        {
            get
            {
                return this.myDocumento;
            }
            set
            {
                this.myDocumento = value;
            }
        }

        public string ID
        {
            get
            {
                return this.myID;
            }
            set
            {
                this.myID = value;
            }
        }

        /// <summary>
        /// Lazily loaded movement type used for the exit side of the transfer, keyed by
        /// myStral_saida_moty_fkey.
        /// </summary>
        public clsTipo_Movimento Tipo_Movimento_Saida
        {
            get
            {
                if (this.myTipo_Movimento_Saida == null && this.myStral_saida_moty_fkey != string.Empty)
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myTipo_Movimento_Saida = new clsTipo_Movimento(this.mySessao, this.myConexao);
                        this.myTipo_Movimento_Saida.Pkey = this.myStral_saida_moty_fkey;
                        this.myTipo_Movimento_Saida.Carregar();
                    }
                    else
                    {
                        this.myTipo_Movimento_Saida = new clsTipo_Movimento(this.mySessao, this.myConexao.String_Conexao);
                        this.myTipo_Movimento_Saida.Pkey = this.myStral_saida_moty_fkey;
                        this.myTipo_Movimento_Saida.Carregar();

                        this.myTipo_Movimento_Saida.Conexao.Fechar();
                    }
                }

                return this.myTipo_Movimento_Saida;
            }
            set
            {
                this.myTipo_Movimento_Saida = value;
                this.myStral_saida_moty_fkey = this.myTipo_Movimento_Saida.Pkey;
            }
        }

        /// <summary>
        /// Lazily loaded movement type used for the entry side of the transfer, keyed by
        /// myStral_entrada_moty_fkey.
        /// </summary>
        public clsTipo_Movimento Tipo_Movimento_Entrada
        {
            get
            {
                if (this.myTipo_Movimento_Entrada == null && this.myStral_entrada_moty_fkey != string.Empty)
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myTipo_Movimento_Entrada = new clsTipo_Movimento(this.mySessao, this.myConexao);
                        this.myTipo_Movimento_Entrada.Pkey = this.myStral_entrada_moty_fkey;
                        this.myTipo_Movimento_Entrada.Carregar();
                    }
                    else
                    {
                        this.myTipo_Movimento_Entrada = new clsTipo_Movimento(this.mySessao, this.myConexao.String_Conexao);
                        this.myTipo_Movimento_Entrada.Pkey = this.myStral_entrada_moty_fkey;
                        this.myTipo_Movimento_Entrada.Carregar();

                        this.myTipo_Movimento_Entrada.Conexao.Fechar();
                    }
                }

                return this.myTipo_Movimento_Entrada;
            }
            set
            {
                this.myTipo_Movimento_Entrada = value;
                this.myStral_entrada_moty_fkey = this.myTipo_Movimento_Entrada.Pkey;
            }
        }

        #endregion

        #region Itens
        /// <summary>
        /// Each key string holds the stored key of a related record and the object field beside it
        /// is its cache: an empty key means no related record, and a null object means not loaded
        /// yet.
        /// </summary>
        private string myStral_saida_moty_fkey = string.Empty;
        private clsTipo_Movimento myTipo_Movimento_Saida = null;
        private string myStral_entrada_moty_fkey = string.Empty;
        private clsTipo_Movimento myTipo_Movimento_Entrada = null;
        private string myDocumento = string.Empty;
        private clsAlmoxarifado myAlmoxarifado_Origem = null;
        private string myStral_origem_almx_fkey = string.Empty;
        private clsAlmoxarifado myAlmoxarifado_Destino = null;
        private string myStral_destino_almx_fkey = string.Empty;
        private clsProduto myProduto = null;
        private string myStral_prod_fkey = string.Empty;
        private decimal myQuantidade = 0;
        /// <summary>
        /// MinValue stands for no closing date.
        /// </summary>
        private DateTime myData_da_Baixa = DateTime.MinValue;        
        private clsUsuario myUsuario_da_Baixa = null;
        private string myStral_baixa_cuse_fkey = string.Empty;


        #endregion

        #endregion

        #region Construtores

        public clsSolicitacao_Transferencia_Almoxarifado(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsSolicitacao_Transferencia_Almoxarifado(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsSolicitacao_Transferencia_Almoxarifado(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion
        #region Métodos
        public void Salvar()
        {

        }

        /// <summary>
        /// Carrega este objeto a partir do seu id
        /// </summary>
        public bool Carregar()
        {
            // Trim makes an ID of only spaces count as missing; the error is passed through
            // Erros.Traduzir_Erro before being thrown.
            if (this.myID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // The result is requested as a DataSet; any failure of the call is rethrown through
            // Erros.Traduzir_Erro.
            var myQry = new Stored_Procedure("sp_EVRANO_clsSolicitacao_Transferencia_Almoxarifado_Carregar_ID");
            myQry.Adicionar_Parametro("@ID", SqlDbType.Char, this.myID);
            try
            {
                this.myConexao.Carregar_Stored_Procedure(myQry, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
              throw Erros.Traduzir_Erro(ex);
            }

            // Only the first row is read; with no row the fields keep their previous values.
            if (myQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(myQry.Retorno_DataSet);
            }

            // True when the record exists: an ID with no matching row returns false and leaves the
            // object as it was. The DataSet is disposed once its row count has been read.
            var blnRetorno = myQry.Retorno_DataSet.Tables[0].Rows.Count > 0;
            myQry.Retorno_DataSet.Dispose();
            myQry = null;
            return blnRetorno;
        }

        /// <summary>
        /// Copies the first row of the first table into the fields and marks the object loaded.
        /// Each related object is set to null beside its key so its getter reloads it from the new
        /// key instead of returning an object left from an earlier load.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;
            this.myID = dsQry.Tables[0].Rows[0]["stral_id"].ToString();
            this.myStral_saida_moty_fkey = dsQry.Tables[0].Rows[0]["stral_saida_moty_fkey"].ToString();
            this.myTipo_Movimento_Saida = null;
            this.myStral_entrada_moty_fkey = dsQry.Tables[0].Rows[0]["stral_entrada_moty_fkey"].ToString();
            this.myTipo_Movimento_Entrada = null;
            this.myDocumento = dsQry.Tables[0].Rows[0]["stral_documento"].ToString();
            this.myStral_origem_almx_fkey = dsQry.Tables[0].Rows[0]["stral_origem_almx_fkey"].ToString();
            this.myAlmoxarifado_Origem = null;
            this.myStral_destino_almx_fkey = dsQry.Tables[0].Rows[0]["stral_destino_almx_fkey"].ToString();
            this.myAlmoxarifado_Destino = null;
            this.myStral_prod_fkey = dsQry.Tables[0].Rows[0]["stral_prod_fkey"].ToString();
            this.myProduto = null;
            this.myQuantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["stral_quantidade"]);
            // An empty string from the column, which is what DBNull gives, maps to
            // DateTime.MinValue; any other value goes through Convert.ToDateTime.
            if (dsQry.Tables[0].Rows[0]["stral_data_baixa"].ToString() != string.Empty) this.myData_da_Baixa = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["stral_data_baixa"]);
            else this.myData_da_Baixa = DateTime.MinValue;
            this.myStral_baixa_cuse_fkey = dsQry.Tables[0].Rows[0]["stral_baixa_cuse_fkey"].ToString();
            this.myUsuario_da_Baixa = null;
        }

        /// <summary>
        /// Carries out the stock transfer and closes the request as authorized by
        /// objUsuario_Autorizador, both on this object's connection.
        /// </summary>
        public void Autorizar_Transferencia(clsUsuario objUsuario_Autorizador)
        {
            // A session is built for the authorizing user with ID "0", and the origin warehouse is
            // loaded under it, so Transferir is called on a warehouse tied to the authorizer's
            // session rather than this object's session.
            clsSessao objSessao = new clsSessao(objUsuario_Autorizador);
            objSessao.ID = "0";
            clsAlmoxarifado objAlmoxarifado = new clsAlmoxarifado(objSessao, this.myConexao);
            objAlmoxarifado.Pkey = this.Almoxarifado_Origem.Pkey;
            objAlmoxarifado.Carregar();

            // The transaction begins after the origin is loaded; the getters passed as arguments
            // below run after this point, so any lazy load they do over the open connection
            // happens once the transaction has begun.
            this.myConexao.Transacao_Begin();

            Complexos.clsKardex_Chave_Transferencia kardex_Chave_Transferencia = null;
            // Moves myQuantidade of the product from origin to destination with the exit and entry
            // movement types and the document, and returns through the out parameter a kardex
            // object whose Chave_Transferencia is stored with the closing.
            objAlmoxarifado.Transferir(this.Almoxarifado_Destino,
                                      this.Tipo_Movimento_Saida,
                                      this.Tipo_Movimento_Entrada,
                                      this.Produto,
                                      this.myQuantidade,
                                      this.myDocumento,
                                      string.Empty,
                                      out kardex_Chave_Transferencia);

            // The closing records the authorizer both as recipient and as closing user, the
            // server's date, empty observations and the transfer key.
            var myQry = new Stored_Procedure("sp_EVRANO_clsSolicitacao_Transferencia_Almoxarifado_Baixar");
            myQry.Adicionar_Parametro("@ID", SqlDbType.Int, this.myID);
            myQry.Adicionar_Parametro("@stral_destinatario_cuse_fkey", SqlDbType.Char, objUsuario_Autorizador.ID);
            myQry.Adicionar_Parametro("@stral_destinatario_observacoes", SqlDbType.VarChar, string.Empty);
            myQry.Adicionar_Parametro("@stral_data_baixa", SqlDbType.DateTime, this.myConexao.Pegar_Data_Servidor());
            myQry.Adicionar_Parametro("@stral_baixa_cuse_fkey", SqlDbType.Char, objUsuario_Autorizador.ID);
            myQry.Adicionar_Parametro("@stral_chave_transferencia", SqlDbType.UniqueIdentifier, kardex_Chave_Transferencia.Chave_Transferencia);
            this.myConexao.Executar_Stored_Procedure(myQry);

            // Commit is reached only when Transferir and the closing procedure have both returned
            // without throwing.
            this.myConexao.Transacao_Commit(false);
        }

        /// <summary>
        /// Closes the request as refused with the same closing procedure. No stock is moved and no
        /// transaction is opened, the caller's observations are stored, and the transfer key is
        /// sent as DBNull since no transfer exists.
        /// </summary>
        public void Recusar_Transferencia(clsUsuario objUsuario_Recusa, string sObservacoes_Recusa)
        {
            var myQry = new Stored_Procedure("sp_EVRANO_clsSolicitacao_Transferencia_Almoxarifado_Baixar");
            myQry.Adicionar_Parametro("@ID", SqlDbType.Int, this.myID);
            myQry.Adicionar_Parametro("@stral_destinatario_cuse_fkey", SqlDbType.Char, objUsuario_Recusa.ID);
            myQry.Adicionar_Parametro("@stral_destinatario_observacoes", SqlDbType.VarChar, sObservacoes_Recusa);
            // The closing date comes from the database server, not the local clock.
            myQry.Adicionar_Parametro("@stral_data_baixa", SqlDbType.DateTime, this.myConexao.Pegar_Data_Servidor());
            myQry.Adicionar_Parametro("@stral_baixa_cuse_fkey", SqlDbType.Char, objUsuario_Recusa.ID);
            myQry.Adicionar_Parametro("@stral_chave_transferencia", SqlDbType.UniqueIdentifier, System.DBNull.Value);
            this.myConexao.Executar_Stored_Procedure(myQry);
        }
        #endregion
    }
}
