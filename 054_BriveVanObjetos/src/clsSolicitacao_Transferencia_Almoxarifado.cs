/*
 * Holds a request to move a product quantity from one warehouse to another and settles it.
 * Carregar reads one row by ID and stores only foreign keys. The origin and destination
 * warehouses, product, exit and entry movement types and settling user are loaded lazily on first
 * read. Autorizar_Transferencia performs the transfer through the origin warehouse inside a
 * transaction, then marks the request settled with the resulting transfer key.
 * Recusar_Transferencia only marks it settled with the refusing user's notes, and both go through
 * the same stored procedure.
 */
using System;
using System.Data;
using System.Data.SqlClient;


using BriveVan.Objetos;

using EVRANO;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsSolicitacao_Transferencia_Almoxarifado : ClasseBase
    {
        /// <summary>
        /// Each object reference below is paired with a string key. An empty key means there is
        /// nothing to load, and a null reference with a filled key means the object is loaded on
        /// its next read.
        /// </summary>
        private string myID = string.Empty;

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

        /// <summary>
        /// Quantity of product to move, passed unchanged to the origin warehouse's Transferir.
        /// </summary>
        private double myQuantidade = 0D;

        /// <summary>
        /// DateTime.MinValue stands for no settle date, and _Carregar_Campos maps a NULL column
        /// back to it.
        /// </summary>
        private DateTime myData_da_Baixa = DateTime.MinValue;

        private clsUsuario myUsuario_da_Baixa = null;
        private string myStral_baixa_cuse_fkey = string.Empty;

        /// <summary>
        /// The three constructors pass a session alone, a session with a connection string, or a
        /// session with an existing connection to ClasseBase. The lazy loaders later branch on the
        /// state of that connection.
        /// </summary>
        public clsSolicitacao_Transferencia_Almoxarifado(clsSessao objSessao) : base(objSessao) { }
        public clsSolicitacao_Transferencia_Almoxarifado(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsSolicitacao_Transferencia_Almoxarifado(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Read-only: the settling user is set only from a loaded row. Like the other lazy
        /// properties, it reuses the connection when open. Otherwise the user object connects from
        /// the connection string and closes once loaded. Unlike the others, it is built without a
        /// session.
        /// </summary>
        public clsUsuario Usuario_da_Baixa
        {
            get
            {
                if (myUsuario_da_Baixa == null && myStral_baixa_cuse_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myUsuario_da_Baixa = new clsUsuario(myConexao);
                        myUsuario_da_Baixa.ID = this.myStral_baixa_cuse_fkey;
                        myUsuario_da_Baixa.Carregar();
                    }
                    else
                    {
                        myUsuario_da_Baixa = new clsUsuario(this.myConexao.String_Conexao);
                        myUsuario_da_Baixa.ID = this.myStral_baixa_cuse_fkey;
                        myUsuario_da_Baixa.Carregar();
                        myUsuario_da_Baixa.Conexao.Fechar();
                    }
                }
                return myUsuario_da_Baixa;
            }
        }

        public DateTime Data_da_Baixa
        {
            get { return myData_da_Baixa; }
            set { myData_da_Baixa = value; }
        }

        /// <summary>
        /// The setter reads value.ID, so it must be given a non-null product, and that ID replaces
        /// the stored key.
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                if (myProduto == null && myStral_prod_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(this.mySessao, myConexao);
                        myProduto.ID = this.myStral_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(this.mySessao, this.myConexao.String_Conexao);
                        myProduto.ID = this.myStral_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }
                return myProduto;
            }
            set
            {
                myProduto = value;
                myStral_prod_fkey = myProduto.ID;
            }
        }

        /// <summary>
        /// Warehouses are keyed by Pkey rather than ID. The setter needs a non-null value for the
        /// same reason as Produto.
        /// </summary>
        public clsAlmoxarifado Almoxarifado_Destino
        {
            get
            {
                if (myAlmoxarifado_Destino == null && myStral_destino_almx_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myAlmoxarifado_Destino = new clsAlmoxarifado(this.mySessao, myConexao);
                        myAlmoxarifado_Destino.Pkey = this.myStral_destino_almx_fkey;
                        myAlmoxarifado_Destino.Carregar();
                    }
                    else
                    {
                        myAlmoxarifado_Destino = new clsAlmoxarifado(this.mySessao, this.myConexao.String_Conexao);
                        myAlmoxarifado_Destino.Pkey = this.myStral_destino_almx_fkey;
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
        /// This is the warehouse Autorizar_Transferencia loads again under the authorizer's
        /// temporary session and transfers from.
        /// </summary>
        public clsAlmoxarifado Almoxarifado_Origem
        {
            get
            {
                if (myAlmoxarifado_Origem == null && myStral_origem_almx_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myAlmoxarifado_Origem = new clsAlmoxarifado(this.mySessao, myConexao);
                        myAlmoxarifado_Origem.Pkey = this.myStral_origem_almx_fkey;
                        myAlmoxarifado_Origem.Carregar();
                    }
                    else
                    {
                        myAlmoxarifado_Origem = new clsAlmoxarifado(this.mySessao, this.myConexao.String_Conexao);
                        myAlmoxarifado_Origem.Pkey = this.myStral_origem_almx_fkey;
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

        public double Quantidade
        {
            get { return myQuantidade; }
            set { myQuantidade = value; }
        }

        public string Documento
        {
            get { return myDocumento; }
            set { myDocumento = value; }
        }

        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        /// <summary>
        /// Exit movement type for the origin side of the transfer. Tipo_Movimento_Entrada below is
        /// the matching entry type, and both are passed to Transferir.
        /// </summary>
        public clsTipo_Movimento Tipo_Movimento_Saida
        {
            get
            {
                if (myTipo_Movimento_Saida == null && myStral_saida_moty_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Movimento_Saida = new clsTipo_Movimento(this.mySessao, myConexao);
                        myTipo_Movimento_Saida.Pkey = this.myStral_saida_moty_fkey;
                        myTipo_Movimento_Saida.Carregar();
                    }
                    else
                    {
                        myTipo_Movimento_Saida = new clsTipo_Movimento(this.mySessao, this.myConexao.String_Conexao);
                        myTipo_Movimento_Saida.Pkey = this.myStral_saida_moty_fkey;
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

        public clsTipo_Movimento Tipo_Movimento_Entrada
        {
            get
            {
                if (myTipo_Movimento_Entrada == null && myStral_entrada_moty_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Movimento_Entrada = new clsTipo_Movimento(this.mySessao, myConexao);
                        myTipo_Movimento_Entrada.Pkey = this.myStral_entrada_moty_fkey;
                        myTipo_Movimento_Entrada.Carregar();
                    }
                    else
                    {
                        myTipo_Movimento_Entrada = new clsTipo_Movimento(this.mySessao, this.myConexao.String_Conexao);
                        myTipo_Movimento_Entrada.Pkey = this.myStral_entrada_moty_fkey;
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


        public void Salvar()
        {

        }

        /// <summary>
        /// Requires a non-blank ID. Returns true and fills the fields only when the procedure
        /// returns a row, and otherwise returns false with the fields unchanged. The result DataSet
        /// is disposed either way.
        /// </summary>
        public bool Carregar()
        {

            if (this.myID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            Stored_Procedure objComando = new Stored_Procedure("sp_EVRANO_clsSolicitacao_Transferencia_Almoxarifado_Carregar_ID");

            objComando.Adicionar_Parametro("@ID", SqlDbType.Char, this.myID, false);

            try
            {
                base.myConexao.Carregar_Stored_Procedure(objComando, ConexaoSqlClient.eTipo_Retorno_SP.RS1);
            }
            catch (Exception eTeste)
            {
                throw Erros.Traduzir_Erro(eTeste);
            }

            if (objComando.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objComando.Retorno_DataSet);
            }

            bool lTeste = objComando.Retorno_DataSet.Tables[0].Rows.Count > 0 ? true : false;

            objComando.Retorno_DataSet.Dispose();
            objComando = null;

            return lTeste;

        }

        /// <summary>
        /// Reads only the first row and nulls every cached object after replacing its key, so each
        /// lazy property reloads from the new key.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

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
            this.myQuantidade = Convert.ToDouble(dsQry.Tables[0].Rows[0]["stral_quantidade"]);
            // A NULL settle date reads as an empty string through ToString, so it is mapped to
            // DateTime.MinValue instead of being passed to Convert.ToDateTime.
            if (dsQry.Tables[0].Rows[0]["stral_data_baixa"].ToString() != string.Empty) this.myData_da_Baixa = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["stral_data_baixa"]); else this.myData_da_Baixa = DateTime.MinValue;
            this.myStral_baixa_cuse_fkey = dsQry.Tables[0].Rows[0]["stral_baixa_cuse_fkey"].ToString();
            this.myUsuario_da_Baixa = null;
        }

        public void Autorizar_Transferencia(clsUsuario objUsuario_Autorizador)
        {
            // The origin warehouse is loaded again under a temporary session built from the
            // authorizing user with session ID "0", on this request's connection. Reading
            // Almoxarifado_Origem here can itself trigger its lazy load.
            clsSessao objSessao_Temp = new clsSessao(objUsuario_Autorizador) {ID = "0"};
            clsAlmoxarifado objAlmox = new clsAlmoxarifado(objSessao_Temp, this.myConexao);
            objAlmox.Pkey = this.Almoxarifado_Origem.Pkey;
            objAlmox.Carregar();

            //inicia transacao
            this.myConexao.Transacao_Begin();

            //inclusao dos dois movimentos
            Complexos.clsKardex_Chave_Transferencia objChaveTransf;
            // Reading Almoxarifado_Destino, the movement types and Produto here loads any object
            // not yet cached, sharing the open connection. Transferir returns the transfer key
            // through the out parameter, and the settle call needs that key, so the transfer must
            // run first.
            objAlmox.Transferir(this.Almoxarifado_Destino, this.Tipo_Movimento_Saida, this.Tipo_Movimento_Entrada,
                this.Produto,this.myQuantidade, this.myDocumento,string.Empty, out objChaveTransf);

            //Baixar transferencia de almox
            Stored_Procedure objComando = new Stored_Procedure(
                "sp_EVRANO_clsSolicitacao_Transferencia_Almoxarifado_Baixar");
            // The authorizer is recorded as both recipient and settling user, with empty
            // observations and the date read from the server rather than the client clock.
            objComando.Adicionar_Parametro("@ID", SqlDbType.Int,this.myID, false);
            objComando.Adicionar_Parametro("@stral_destinatario_cuse_fkey", SqlDbType.Char,objUsuario_Autorizador.ID, false);
            objComando.Adicionar_Parametro("@stral_destinatario_observacoes", SqlDbType.VarChar,string.Empty, false);
            objComando.Adicionar_Parametro("@stral_data_baixa", SqlDbType.DateTime, this.myConexao.Pegar_Data_Servidor(), false);
            objComando.Adicionar_Parametro("@stral_baixa_cuse_fkey", SqlDbType.Char, objUsuario_Autorizador.ID, false);
            objComando.Adicionar_Parametro("@stral_chave_transferencia", SqlDbType.UniqueIdentifier, objChaveTransf.Chave_Transferencia, false);

            // The movements and the settle update share the transaction opened above, which is
            // committed only after both calls return.
            this.myConexao.Executar_Stored_Procedure(objComando);


            //Termina transacao
            this.myConexao.Transacao_Commit(false);
        }

        /// <summary>
        /// Settles without moving stock and without opening a transaction. The same procedure
        /// records the refusing user as recipient and settling user, together with the given
        /// observations and the server date. It sends NULL as the transfer key because no transfer
        /// took place.
        /// </summary>
        public void Recusar_Transferencia(clsUsuario objUsuario_Recusa, string sObservacoes_Recusa)
        {
            //Baixar transferencia de almox
            Stored_Procedure objComando = new Stored_Procedure(
                "sp_EVRANO_clsSolicitacao_Transferencia_Almoxarifado_Baixar");
            objComando.Adicionar_Parametro("@ID", SqlDbType.Int, this.myID, false);
            objComando.Adicionar_Parametro("@stral_destinatario_cuse_fkey", SqlDbType.Char, objUsuario_Recusa.ID, false);
            objComando.Adicionar_Parametro("@stral_destinatario_observacoes", SqlDbType.VarChar, sObservacoes_Recusa, false);
            objComando.Adicionar_Parametro("@stral_data_baixa", SqlDbType.DateTime, this.myConexao.Pegar_Data_Servidor(), false);
            objComando.Adicionar_Parametro("@stral_baixa_cuse_fkey", SqlDbType.Char,objUsuario_Recusa.ID, false);
            objComando.Adicionar_Parametro("@stral_chave_transferencia", SqlDbType.UniqueIdentifier, DBNull.Value, false);
            this.myConexao.Executar_Stored_Procedure(objComando);
        }
    }
}
