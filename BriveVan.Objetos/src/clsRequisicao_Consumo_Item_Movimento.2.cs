/*
 * Maps one stock-withdrawal movement row to an object that can be loaded, inserted and cancelled.
 * Carregar runs a stored procedure by ID, and _Carregar_Campos copies the row's keys and quantity
 * while clearing any cached related objects. The lazy properties then reload those objects from
 * the new keys on first access. They use the shared connection when it is open; otherwise each
 * uses its own connection, which is closed right after loading. Cancelar_Consumo loads the
 * movement if needed, posts a reversing kardex entry through clsEstoque and inserts a compensating
 * movement, all inside one transaction on the shared connection.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos.Complexos;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// One stock withdrawal posted for a request item, linked to its kardex entry. A cancellation
    /// is stored as a new movement with negative quantity that points back to the movement it
    /// reverses.
    /// </summary>
    public class clsRequisicao_Consumo_Item_Movimento : ClasseBase
    {
        #region Propriedades
        /// <summary>
        /// The movement that reverses this one, loaded lazily from the cancellation key and cached
        /// until _Carregar_Campos clears it.
        /// </summary>
        public clsRequisicao_Consumo_Item_Movimento Movimento_Cancelamento
        {
            get
            {
                // The cancellation link is read from rcitm_id_Cancelamento and is never written by
                // Salvar, so it is set elsewhere. A null column loads as an empty string here.
                if (this.myMovimento_Cancelamento == null && this.myRcitm_id_Cancelamento != string.Empty)
                {
                    //Inicializa o objeto
                    if (this.myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        // The shared connection is already open, so the related object reuses it
                        // and it is left open for the caller.
                        this.myMovimento_Cancelamento = new clsRequisicao_Consumo_Item_Movimento(this.mySessao, this.myConexao);
                        this.myMovimento_Cancelamento.ID = this.myRcitm_id_Cancelamento;
                        this.myMovimento_Cancelamento.Carregar();
                    }
                    else
                    {
                        // The shared connection is not open, so the related object builds its own
                        // connection from the same connection string. Closing that connection
                        // right after Carregar keeps it from staying open in the cached object.
                        this.myMovimento_Cancelamento = new clsRequisicao_Consumo_Item_Movimento(this.mySessao, this.myConexao.String_Conexao);
                        this.myMovimento_Cancelamento.ID = this.myRcitm_id_Cancelamento;
                        this.myMovimento_Cancelamento.Carregar();
                        this.myMovimento_Cancelamento.Conexao.Fechar();
                    }
                }
                // Later reads return the cached object without touching the database until
                // _Carregar_Campos resets it to null.
                return this.myMovimento_Cancelamento;
            }
            set
            {
                // Storing an object also copies its ID into the key field, so key and object stay
                // in step.
                this.myMovimento_Cancelamento = value;

                //Atribui a chave
                this.myRcitm_id_Cancelamento = this.myMovimento_Cancelamento?.ID;
            }
        }
        /// <summary>
        /// On a cancellation row, this is the original movement it reverses, loaded from
        /// rcitm_origem_rcitm_id.
        /// </summary>
        public clsRequisicao_Consumo_Item_Movimento Movimento_Cancelado
        {
            get
            {
                if (this.myMovimento_Cancelado == null && this.myRcitm_origem_rcitm_id != string.Empty)
                {
                    //Inicializa o objeto
                    if (this.myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        this.myMovimento_Cancelado = new clsRequisicao_Consumo_Item_Movimento(this.mySessao, this.myConexao);
                        this.myMovimento_Cancelado.ID = this.myRcitm_origem_rcitm_id;
                        this.myMovimento_Cancelado.Carregar();
                    }
                    else
                    {
                        this.myMovimento_Cancelado = new clsRequisicao_Consumo_Item_Movimento(this.mySessao, this.myConexao.String_Conexao);
                        this.myMovimento_Cancelado.ID = this.myRcitm_origem_rcitm_id;
                        this.myMovimento_Cancelado.Carregar();
                        this.myMovimento_Cancelado.Conexao.Fechar();
                    }
                }
                return this.myMovimento_Cancelado;
            }
            set
            {
                this.myMovimento_Cancelado = value;

                //Atribui a chave
                this.myRcitm_origem_rcitm_id = this.myMovimento_Cancelado?.ID;
            }
        }
        /// <summary>
        /// The kardex entry posted by this movement; Cancelar_Consumo copies the values for the
        /// reversing entry from it.
        /// </summary>
        public clsKardex Kardex
        {
            get
            {
                if (this.myKardex == null && this.myRcitm_kard_fkey != string.Empty)
                {
                    //Inicializa o objeto
                    if (this.myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        this.myKardex = new clsKardex(this.mySessao, this.myConexao);
                        this.myKardex.ID = this.myRcitm_kard_fkey;
                        this.myKardex.Carregar();
                    }
                    else
                    {
                        this.myKardex = new clsKardex(this.mySessao, this.myConexao.String_Conexao);
                        this.myKardex.ID = this.myRcitm_kard_fkey;
                        this.myKardex.Carregar();
                        // Closes the connection that was opened just for this load.
                        this.myKardex.Conexao.Fechar();
                    }
                }
                return this.myKardex;
            }
            set
            {
                this.myKardex = value;

                //Atribui a chave
                this.myRcitm_kard_fkey = this.myKardex?.ID;
            }
        }
        /// <summary>
        /// The request item this movement belongs to, loaded from rcitm_rcsit_id.
        /// </summary>
        public clsRequisicao_Consumo_Item Requisicao_Consumo_Item
        {
            get
            {
                if (this.myRequisicao_Consumo_Item == null && this.myRcitm_rcsit_id != string.Empty)
                {
                    //Inicializa o objeto
                    if (this.myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        this.myRequisicao_Consumo_Item = new clsRequisicao_Consumo_Item(this.mySessao, this.myConexao);
                        this.myRequisicao_Consumo_Item.ID = this.myRcitm_rcsit_id;
                        this.myRequisicao_Consumo_Item.Carregar();
                    }
                    else
                    {
                        this.myRequisicao_Consumo_Item = new clsRequisicao_Consumo_Item(this.mySessao, this.myConexao.String_Conexao);
                        this.myRequisicao_Consumo_Item.ID = this.myRcitm_rcsit_id;
                        this.myRequisicao_Consumo_Item.Carregar();
                        this.myRequisicao_Consumo_Item.Conexao.Fechar();
                    }
                }
                return this.myRequisicao_Consumo_Item;
            }
            set
            {
                this.myRequisicao_Consumo_Item = value;

                //Atribui a chave
                this.myRcitm_rcsit_id = this.myRequisicao_Consumo_Item?.ID;
            }
        }

        /// <summary>
        /// Empty until Carregar reads a row or Salvar receives the new key. Carregar and
        /// Cancelar_Consumo both refuse a blank ID.
        /// </summary>
        public string ID
        {
            get => myID;
            set => myID = value;
        }
        /// <summary>
        /// Positive for a withdrawal and negative for a cancellation. For example, reversing a
        /// kardex quantity of 5 stores -5.
        /// </summary>
        public decimal Quantidade
        {
            get => myQuantidade;
            set => myQuantidade = value;
        }

        #endregion

        #region Atributos
        /// <summary>
        /// Each related object below is held as a string key plus a cached object. An empty key
        /// means no link, and a null object means it has not been loaded yet.
        /// </summary>
        private string myID = string.Empty;

        private string myRcitm_rcsit_id = string.Empty;
        private clsRequisicao_Consumo_Item myRequisicao_Consumo_Item = null;

        private decimal myQuantidade = 0;

        private string myRcitm_kard_fkey = string.Empty;
        private clsKardex myKardex = null;

        private string myRcitm_origem_rcitm_id = string.Empty;
        private clsRequisicao_Consumo_Item_Movimento myMovimento_Cancelado = null;

        private string myRcitm_id_Cancelamento = string.Empty;
        private clsRequisicao_Consumo_Item_Movimento myMovimento_Cancelamento = null;

        #endregion

        #region Construtores

        /// <summary>
        /// The first constructor takes only the session. The second passes a connection string, and
        /// the third passes a connection object to share.
        /// </summary>
        public clsRequisicao_Consumo_Item_Movimento(clsSessao objSessao) : base(objSessao) {}

        public clsRequisicao_Consumo_Item_Movimento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        /// Sharing the connection object is how Cancelar_Consumo writes the compensating movement
        /// through the connection that holds the open transaction.
        /// </summary>
        public clsRequisicao_Consumo_Item_Movimento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region Métodos

        /// <summary>
        /// Returns true and fills the fields when a row exists for the ID. Returns false and leaves
        /// every field unchanged when no row is found.
        /// </summary>
        public bool Carregar()
        {
            #region Testes iniciais

            //ID
            if (string.IsNullOrWhiteSpace(this.myID))
            {
                // Loading without a key is rejected before any database call.
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            #endregion

            Stored_Procedure objStored = new Stored_Procedure("sp_clsRequisicao_Consumo_Item_Movimento_Carregar_ID");
            // The key is kept as a string but is sent as an int parameter.
            objStored.Adicionar_Parametro("@ID", SqlDbType.Int, this.myID);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            //Existe o ID, carrega os campos
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // Only the first row of the first table is read.
                this._Carregar_Campos(objStored.Retorno_DataSet);
            }

            bool bRetorno = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The data set is disposed once its values have been copied into fields.
            objStored.Retorno_DataSet.Dispose();
            objStored = null;

            return bRetorno;
        }

        /// <summary>
        /// Marks the object as loaded, so Cancelar_Consumo will not load it again.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            //Carregado
            this.myCarregado = true;

            //### CARREGA OS CAMPOS ###

            this.myID = dsQry.Tables[0].Rows[0]["rcitm_id"].ToString();
            
            this.myRcitm_rcsit_id = dsQry.Tables[0].Rows[0]["rcitm_rcsit_id"].ToString();
            // Clearing each cached object makes the matching property load it again from the new
            // key instead of returning an object tied to the old key.
            this.myRequisicao_Consumo_Item = null;

            // The value is converted directly rather than through ToString, so a DBNull value
            // throws InvalidCastException.
            this.myQuantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["rcitm_quantidade"]);

            this.myRcitm_kard_fkey = dsQry.Tables[0].Rows[0]["rcitm_kard_fkey"].ToString();
            this.myKardex = null;

            this.myRcitm_origem_rcitm_id = dsQry.Tables[0].Rows[0]["rcitm_origem_rcitm_id"].ToString();
            this.myMovimento_Cancelado = null;

            this.myRcitm_id_Cancelamento = dsQry.Tables[0].Rows[0]["rcitm_id_Cancelamento"].ToString();
            this.myMovimento_Cancelamento = null;

            //################
        }
        /// <summary>
        /// Always inserts and never updates, so calling it again on a saved movement adds another
        /// row and leaves the existing ID unchanged.
        /// </summary>
        public void Salvar()
        {
            // The insert sends the parent item, quantity, kardex key and origin key. The new row's
            // key comes back through the @chave return parameter.
            Stored_Procedure objStored = new Stored_Procedure("sp_clsRequisicao_Consumo_Item_Movimento_Salvar_Inserir");

            objStored.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            objStored.Adicionar_Parametro("@rcitm_rcsit_id", SqlDbType.Int, this.myRcitm_rcsit_id);
            objStored.Adicionar_Parametro("@rcitm_quantidade", SqlDbType.Decimal, this.myQuantidade);
            objStored.Adicionar_Parametro("@rcitm_kard_fkey", SqlDbType.Int, this.myRcitm_kard_fkey);

            // A normal withdrawal has no origin movement and is stored with a null origin key; a
            // cancellation carries the ID of the movement it reverses.
            if (!string.IsNullOrWhiteSpace(this.myRcitm_origem_rcitm_id)) objStored.Adicionar_Parametro("@rcitm_origem_rcitm_id", SqlDbType.Int, this.myRcitm_origem_rcitm_id);
            else objStored.Adicionar_Parametro("@rcitm_origem_rcitm_id", SqlDbType.Int, DBNull.Value);

            try
            {
                this.myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (string.IsNullOrWhiteSpace(this.myID))
            {
                // Adopts the key returned by @chave, so Carregar and Cancelar_Consumo can use this
                // object afterwards without a reload.
                this.myID = objStored.Retorno_Valor.ToString();

                //Fica carregado
                this.myCarregado = true;
            }
        }

        /// <summary>
        /// Reverses this withdrawal. Both the stock reversal and the compensating movement are
        /// written inside one transaction.
        /// </summary>
        public void Cancelar_Consumo()
        {
            #region Testes Iniciais

            if (string.IsNullOrWhiteSpace(this.myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            // Loading is needed to read the kardex key before the reversing entry can be built,
            // and the cancellation key checked below.
            if (!this.Carregado) this.Carregar();
            // Refuses a second cancellation.
            if (!string.IsNullOrWhiteSpace(this.myRcitm_id_Cancelamento))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("Movimento já cancelado"));
            }
            
            #endregion

            try
            {
                // The transaction opens before any write, so the kardex reversal and the new
                // movement row share it.
                this.myConexao.Transacao_Begin();

                // Built on the same connection object, so its stock posting runs inside the
                // transaction just opened.
                clsEstoque objEstoque = new clsEstoque(mySessao, myConexao);

                clsKardex objKardex;

                // The leading true tells Movimentar to post a reversal that repeats the original
                // kardex type, warehouse, product, document, quantity and cost. If it returns
                // false, the transaction still commits with nothing written.
                if (objEstoque.Movimentar(
                            true,
                            myConexao.Pegar_Data_Servidor(),
                            this.Kardex.Tipo_Movimento,
                            this.Kardex.Almoxarifado,
                            this.Kardex.Produto,
                            this.Kardex.Documento,
                            this.Kardex.Quantidade,
                            this.Kardex.Custo_Movimento,
                            "SISTEMA: CANCELAMENTO DE BAIXA DE REQUISIÇÃO DE CONSUMO INTERNO",
                            null,
                            out objKardex
                            ))
                {
                    // Each initializer setter also fills the new object's keys.
                    // Movimento_Cancelado = this stores this ID as the origin key, which marks the
                    // saved row as a cancellation. Kardex = objKardex links the new row to the
                    // reversing kardex entry.
                    clsRequisicao_Consumo_Item_Movimento objCancelamento = new clsRequisicao_Consumo_Item_Movimento(this.mySessao, this.myConexao)
                    {
                        Requisicao_Consumo_Item = this.Requisicao_Consumo_Item,
                        Quantidade = this.Kardex.Quantidade * -1,
                        Movimento_Cancelado = this,
                        Kardex = objKardex,
                    };
                    // Inserts the compensating row, and its ID comes back from the insert.
                    objCancelamento.Salvar();
                    // This setter also fills the cancellation key in memory. A second
                    // Cancelar_Consumo call on this same instance is therefore refused by the
                    // check above, even without a reload.
                    this.Movimento_Cancelamento = objCancelamento;
                }

                // The stock reversal and the compensating row commit together, or both roll back
                // in the catch block.
                this.myConexao.Transacao_Commit(false);
            }
            catch (System.Exception)
            {
                // Rolls back only when a transaction is still open, then rethrows the original
                // exception unchanged.
                if (this.myConexao.Em_Transacao) this.myConexao.Transacao_Rollback();

                // A bare throw keeps the original exception and stack trace, unlike the
                // Traduzir_Erro wrapping used elsewhere.
                throw;
            }
        }

        #endregion
    }
}
