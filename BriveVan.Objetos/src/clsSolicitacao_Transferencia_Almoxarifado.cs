/*
 * Models one request to move a quantity of a product from an origin warehouse to a destination
 * warehouse, keyed by ID. Carregar reads one row through a stored procedure and fills the key
 * fields. The object-valued properties then load their related records lazily from those keys, on
 * first read. Autorizar_Transferencia performs the stock transfer and settles the request in one
 * transaction, while Recusar_Transferencia settles it without moving stock. Both settle through
 * the same stored procedure, and the transfer key passed to it is null only for a refusal.
 */
using System;

using CALTARIX;
using CALTARIX.Exceptions;

using BriveVan.Objetos.Complexos;

namespace BriveVan.Objetos
{
    public class clsSolicitacao_Transferencia_Almoxarifado : ClasseBase
    {
        private string myID = string.Empty;

        /// <summary>
        /// Each text key below is paired with a cached object. The getter builds that object from
        /// the key only while the object is null and the key is non-empty, and it returns null
        /// while the key is empty.
        /// </summary>
        private string myStral_saida_moty_fkey = string.Empty;
        //FK 
        private clsTipo_Movimento myTipo_Movimento_Saida = null;

        private string myStral_entrada_moty_fkey = string.Empty;
        //FK 
        private clsTipo_Movimento myTipo_Movimento_Entrada = null;

        private string myDocumento = string.Empty;

        private string myStral_origem_almx_fkey = string.Empty;
        //FK 
        private clsAlmoxarifado myAlmoxarifado_Origem = null;

        private string myStral_destino_almx_fkey = string.Empty;
        //FK 
        private clsAlmoxarifado myAlmoxarifado_Destino = null;

        private string myStral_prod_fkey = string.Empty;
        //FK 
        private clsProduto myProduto = null;

        private Decimal myQuantidade = 0;

        private DateTime myData_da_Baixa = DateTime.MinValue;

        private string myStral_baixa_cuse_fkey = string.Empty;
        //FK 
        private clsUsuario myUsuario_da_Baixa = null;

        /// <summary>
        /// Read-only: the settling user is only set from the loaded row. If the shared connection
        /// is open it is reused as is. Otherwise the user loads through a connection of its own
        /// built from the same connection string, which is closed right after loading. Unlike the
        /// other related objects, clsUsuario is built here without the session.
        /// </summary>
        public clsUsuario Usuario_da_Baixa
        {
            get
            {
                
                if ((myUsuario_da_Baixa == null) && (myStral_baixa_cuse_fkey != string.Empty))
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myUsuario_da_Baixa = new clsUsuario(myConexao);
                        myUsuario_da_Baixa.ID = myStral_baixa_cuse_fkey;
                        myUsuario_da_Baixa.Carregar();
                    }
                    else
                    {
                        myUsuario_da_Baixa = new clsUsuario(myConexao.String_Conexao);
                        myUsuario_da_Baixa.ID = myStral_baixa_cuse_fkey;
                        myUsuario_da_Baixa.Carregar();
                        myUsuario_da_Baixa.Conexao.Fechar();
                    }
                }

                return myUsuario_da_Baixa;
            }
        }

        /// <summary>
        /// DateTime.MinValue stands for the case where the loaded row had an empty settlement date.
        /// </summary>
        public DateTime Data_da_Baixa
        {
            get
            {
                return myData_da_Baixa;
            }

            set
            {
                myData_da_Baixa = value;
            }
        }

        /// <summary>
        /// Loads lazily in the same way as Usuario_da_Baixa, but passes the session to clsProduto
        /// and sets its Pkey. The setter reads value.Pkey, so it needs a non-null product, and it
        /// keeps the key and the cached object in step.
        /// </summary>
        public clsProduto Produto
        {
            get
            {

                if ((myProduto == null) && (myStral_prod_fkey != string.Empty))
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.Pkey = myStral_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.Pkey = myStral_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }

                return myProduto;
            }

            set
            {
                myProduto = value;
                myStral_prod_fkey = myProduto.Pkey;
            }
        }

        /// <summary>
        /// Loads lazily like Produto. Assigning an object also replaces the stored key with that
        /// object's Pkey, so the two never point at different warehouses.
        /// </summary>
        public clsAlmoxarifado Almoxarifado_Destino
        {
            get
            {

                if ((myAlmoxarifado_Destino == null) && (myStral_destino_almx_fkey != string.Empty))
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myAlmoxarifado_Destino = new clsAlmoxarifado(mySessao, myConexao);
                        myAlmoxarifado_Destino.Pkey = myStral_destino_almx_fkey;
                        myAlmoxarifado_Destino.Carregar();
                    }
                    else
                    {
                        myAlmoxarifado_Destino = new clsAlmoxarifado(mySessao, myConexao.String_Conexao);
                        myAlmoxarifado_Destino.Pkey = myStral_destino_almx_fkey;
                        myAlmoxarifado_Destino.Carregar();
                        myAlmoxarifado_Destino.Conexao.Fechar();
                    }
                }

                return myAlmoxarifado_Destino;
            }

            set
            {
                myAlmoxarifado_Destino = value;
                myStral_destino_almx_fkey = myAlmoxarifado_Destino.Pkey;
            }
        }

        /// <summary>
        /// Same lazy load and key sync as Almoxarifado_Destino. Autorizar_Transferencia reads only
        /// the Pkey from here and loads its own copy of the origin warehouse.
        /// </summary>
        public clsAlmoxarifado Almoxarifado_Origem
        {
            get
            {

                if ((myAlmoxarifado_Origem == null) && (myStral_origem_almx_fkey != string.Empty))
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myAlmoxarifado_Origem = new clsAlmoxarifado(mySessao, myConexao);
                        myAlmoxarifado_Origem.Pkey = myStral_origem_almx_fkey;
                        myAlmoxarifado_Origem.Carregar();
                    }
                    else
                    {
                        myAlmoxarifado_Origem = new clsAlmoxarifado(mySessao, myConexao.String_Conexao);
                        myAlmoxarifado_Origem.Pkey = myStral_origem_almx_fkey;
                        myAlmoxarifado_Origem.Carregar();
                        myAlmoxarifado_Origem.Conexao.Fechar();
                    }
                }

                return myAlmoxarifado_Origem;
            }

            set
            {
                myAlmoxarifado_Origem = value;
                myStral_origem_almx_fkey = myAlmoxarifado_Origem.Pkey;
            }
        }

        public decimal Quantidade
        {
            get
            {
                return myQuantidade;
            }

            set
            {
                myQuantidade = value;
            }
        }

        public string Documento
        {
            get
            {
                return myDocumento;
            }

            set
            {
                myDocumento = value;
            }
        }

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
        /// Movement type used for the outgoing side of the transfer. Same lazy load and setter rule
        /// as the warehouse properties.
        /// </summary>
        public clsTipo_Movimento Tipo_Movimento_Saida
        {
            get
            {

                if ((myTipo_Movimento_Saida == null) && (myStral_saida_moty_fkey != string.Empty))
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myTipo_Movimento_Saida = new clsTipo_Movimento(mySessao, myConexao);
                        myTipo_Movimento_Saida.Pkey = myStral_saida_moty_fkey;
                        myTipo_Movimento_Saida.Carregar();
                    }
                    else
                    {
                        myTipo_Movimento_Saida = new clsTipo_Movimento(mySessao, myConexao.String_Conexao);
                        myTipo_Movimento_Saida.Pkey = myStral_saida_moty_fkey;
                        myTipo_Movimento_Saida.Carregar();
                        myTipo_Movimento_Saida.Conexao.Fechar();
                    }
                }

                return myTipo_Movimento_Saida;
            }

            set
            {
                myTipo_Movimento_Saida = value;
                myStral_saida_moty_fkey = myTipo_Movimento_Saida.Pkey;
            }
        }

        /// <summary>
        /// Movement type used for the incoming side of the transfer, passed to Transferir right
        /// after Tipo_Movimento_Saida.
        /// </summary>
        public clsTipo_Movimento Tipo_Movimento_Entrada
        {
            get
            {

                if ((myTipo_Movimento_Entrada == null) && (myStral_entrada_moty_fkey != string.Empty))
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myTipo_Movimento_Entrada = new clsTipo_Movimento(mySessao, myConexao);
                        myTipo_Movimento_Entrada.Pkey = myStral_entrada_moty_fkey;
                        myTipo_Movimento_Entrada.Carregar();
                    }
                    else
                    {
                        myTipo_Movimento_Entrada = new clsTipo_Movimento(mySessao, myConexao.String_Conexao);
                        myTipo_Movimento_Entrada.Pkey = myStral_entrada_moty_fkey;
                        myTipo_Movimento_Entrada.Carregar();
                        myTipo_Movimento_Entrada.Conexao.Fechar();
                    }
                }

                return myTipo_Movimento_Entrada;
            }

            set
            {
                myTipo_Movimento_Entrada = value;
                myStral_entrada_moty_fkey = myTipo_Movimento_Entrada.Pkey;
            }
        }

        #region "Construtor"
        /// <summary>
        /// The overloads pass the session and, optionally, a connection string or an existing
        /// connection to ClasseBase, which supplies the myConexao and mySessao used throughout this
        /// class.
        /// </summary>
        public clsSolicitacao_Transferencia_Almoxarifado(clsSessao objSessao) : base(objSessao) { }
        public clsSolicitacao_Transferencia_Almoxarifado(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsSolicitacao_Transferencia_Almoxarifado(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region "Salvar"
        public void Salvar()
        {
        } 
        #endregion

        #region "Carregar"
        /// <summary>
        /// Returns true when a row with myID exists, and false otherwise. When no row is found,
        /// every field keeps its current value.
        /// </summary>
        public bool Carregar()
        {
            // Trim makes an all-space ID count as blank, and the check fails before any database
            // call is made.
            if (myID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsSolicitacao_Transferencia_Almoxarifado_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", System.Data.SqlDbType.Char, myID, false);

            try
            {
                // Any database error is rethrown through Erros.Traduzir_Erro, so callers see the
                // translated exception rather than the raw one.
                myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            // The row count is captured before the DataSet is disposed, because the table can't be
            // queried after that.
            bool bRetorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bRetorno;
        }

        /// <summary>
        /// Reads only the first row of the first table, and expects the caller to have checked that
        /// it exists.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myCarregado = true;

            //Campos
            myID = dsQry.Tables[0].Rows[0]["stral_id"].ToString();
            myStral_saida_moty_fkey = dsQry.Tables[0].Rows[0]["stral_saida_moty_fkey"].ToString();
            // Each cached related object is cleared right after its key changes, so the next
            // property read loads the record that matches the new key and not a stale one.
            myTipo_Movimento_Saida = null;
            myStral_entrada_moty_fkey = dsQry.Tables[0].Rows[0]["stral_entrada_moty_fkey"].ToString();
            myTipo_Movimento_Entrada = null;
            myDocumento = dsQry.Tables[0].Rows[0]["stral_documento"].ToString();
            myStral_origem_almx_fkey = dsQry.Tables[0].Rows[0]["stral_origem_almx_fkey"].ToString();
            myStral_destino_almx_fkey = dsQry.Tables[0].Rows[0]["stral_destino_almx_fkey"].ToString();
            myStral_prod_fkey = dsQry.Tables[0].Rows[0]["stral_prod_fkey"].ToString();
            myAlmoxarifado_Origem = null;
            myAlmoxarifado_Destino = null;
            myProduto = null;
            // Convert.ToDecimal is applied to the raw column value directly, without the
            // empty-text check that the date gets below.
            myQuantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["stral_quantidade"]);

            // A database NULL turns into an empty string through ToString, which is why the date
            // is tested as text before it is converted.
            if(dsQry.Tables[0].Rows[0]["stral_data_baixa"].ToString() != string.Empty)
            {
                myData_da_Baixa = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["stral_data_baixa"]);
            }
            else
            {
                myData_da_Baixa = DateTime.MinValue;
            }
            
            myStral_baixa_cuse_fkey = dsQry.Tables[0].Rows[0]["stral_baixa_cuse_fkey"].ToString();
            myUsuario_da_Baixa = null;
        }
        #endregion
        
        /// <summary>
        /// The origin warehouse is loaded as a fresh object under a new session built from the
        /// authorizing user with session ID "0", on the same connection. Transferir is then called
        /// on that object rather than on the cached Almoxarifado_Origem.
        /// </summary>
        public void Autorizar_Transferencia(clsUsuario objUsuario_Autorizador)
        {
            clsAlmoxarifado objAlmoxarifado_Origem = new clsAlmoxarifado(new clsSessao(objUsuario_Autorizador) {ID = "0"}, myConexao);
            objAlmoxarifado_Origem.Pkey = Almoxarifado_Origem.Pkey;
            // This load and the Pkey read through Almoxarifado_Origem run before the transaction
            // starts. The other lazy getters passed to Transferir run after it has begun.
            objAlmoxarifado_Origem.Carregar();

            // The stock transfer and the settlement of the request share this transaction, so they
            // are committed together at Transacao_Commit.
            myConexao.Transacao_Begin();

            clsKardex_Chave_Transferencia objChave_Transferencia;
            // Transferir hands back a transfer key through objChave_Transferencia. Its
            // Chave_Transferencia is stored on the request so that the settled request points at
            // the stock movement it produced.
            objAlmoxarifado_Origem.Transferir(Almoxarifado_Destino,
                                              Tipo_Movimento_Saida,
                                              Tipo_Movimento_Entrada,
                                              Produto,
                                              myQuantidade,
                                              myDocumento,
                                              string.Empty,
                                              out objChave_Transferencia);

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsSolicitacao_Transferencia_Almoxarifado_Baixar");
            objSP.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, myID, false);
            objSP.Adicionar_Parametro("@stral_destinatario_cuse_fkey", System.Data.SqlDbType.Char, objUsuario_Autorizador.ID, false);
            objSP.Adicionar_Parametro("@stral_destinatario_observacoes", System.Data.SqlDbType.VarChar, string.Empty, false);
            // Both the settlement date and the settling user come from the server clock and the
            // authorizer, and the authorizer is also recorded as the recipient, with empty
            // observations.
            objSP.Adicionar_Parametro("@stral_data_baixa", System.Data.SqlDbType.DateTime, myConexao.Pegar_Data_Servidor(), false);
            objSP.Adicionar_Parametro("@stral_baixa_cuse_fkey", System.Data.SqlDbType.Char, objUsuario_Autorizador.ID, false);
            objSP.Adicionar_Parametro("@stral_chave_transferencia", System.Data.SqlDbType.UniqueIdentifier, objChave_Transferencia.Chave_Transferencia, false);
            myConexao.Executar_Stored_Procedure(objSP);

            myConexao.Transacao_Commit();
        }

        /// <summary>
        /// Settles the request through the same procedure as Autorizar_Transferencia, but moves no
        /// stock and opens no transaction. It stores the refusal observations and sends DBNull as
        /// the transfer key.
        /// </summary>
        public void Recusar_Transferencia(clsUsuario objUsuario_Recusa, string sObservacoes_Recusa)
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsSolicitacao_Transferencia_Almoxarifado_Baixar");
            objSP.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, myID, false);
            objSP.Adicionar_Parametro("@stral_destinatario_cuse_fkey", System.Data.SqlDbType.Char, objUsuario_Recusa.ID, false);
            objSP.Adicionar_Parametro("@stral_destinatario_observacoes", System.Data.SqlDbType.VarChar, sObservacoes_Recusa, false);
            objSP.Adicionar_Parametro("@stral_data_baixa", System.Data.SqlDbType.DateTime, myConexao.Pegar_Data_Servidor(), false);
            objSP.Adicionar_Parametro("@stral_baixa_cuse_fkey", System.Data.SqlDbType.Char, objUsuario_Recusa.ID, false);
            objSP.Adicionar_Parametro("@stral_chave_transferencia", System.Data.SqlDbType.UniqueIdentifier, System.DBNull.Value, false);
            myConexao.Executar_Stored_Procedure(objSP);
        }
    }
}
