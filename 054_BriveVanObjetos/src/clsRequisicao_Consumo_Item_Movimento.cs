/*
 * Models one stock movement against a consumption requisition item, linked to a kardex entry and
 * optionally to the movement it reverses or the one that reversed it. Links are stored as text
 * keys and turned into objects on first property access. Those loads reuse this object's
 * connection when it is open, so they share any running transaction. Carregar fills keys and
 * quantity from a stored procedure, and Salvar inserts a row. Cancelar_Consumo ties these together
 * inside one transaction: it posts a reversing stock entry through clsEstoque, then inserts a
 * mirror movement with the opposite quantity and links the two.
 */
using System;
using System.Data;

using EVRANO;

using CALTARIX.Exceptions;

using BriveVan.Objetos.Complexos;

namespace BriveVan.Objetos
{
    public class clsRequisicao_Consumo_Item_Movimento : ClasseBase
    {
        #region Atributos
        /// <summary>
        /// Text key that Carregar and Salvar send with SqlDbType.Int. Empty means the movement has
        /// not been saved or chosen yet.
        /// </summary>
        private String myID = String.Empty;
        /// <summary>
        /// Each key field pairs with the cached object below it: the key says what to load, and the
        /// object is filled lazily and cleared whenever the key is reloaded.
        /// </summary>
        private String myRcitm_rcsit_id = String.Empty;
        private clsRequisicao_Consumo_Item myRequisicao_Consumo_Item = null;
        private Double myQuantidade = 0;
        private String myRcitm_kard_fkey = String.Empty;
        private clsKardex myKardex = null;
        /// <summary>
        /// Key of the movement this one reverses. It is set on the mirror movement that
        /// Cancelar_Consumo creates.
        /// </summary>
        private String myRcitm_origem_rcitm_id = String.Empty;
        private clsRequisicao_Consumo_Item_Movimento myMovimento_Cancelado = null;
        /// <summary>
        /// Key of the movement that reversed this one. Any non-empty value makes Cancelar_Consumo
        /// refuse to run.
        /// </summary>
        private String myRcitm_id_Cancelamento = String.Empty;
        private clsRequisicao_Consumo_Item_Movimento myMovimento_Cancelamento = null;
        #endregion
        #region Propriedades
        public String ID
        {
            get => myID;
            set => myID = value;
        }
        public Double Quantidade
        {
            get => myQuantidade;
            set => myQuantidade = value;
        }
        public clsRequisicao_Consumo_Item_Movimento Movimento_Cancelamento
        {
            get
            {
                #region Carregar
                // Loads only once: a cached object or an empty key skips the database, so repeated
                // reads cost at most one query.
                if (myMovimento_Cancelamento == null && myRcitm_id_Cancelamento != String.Empty)
                {
                    // With an open connection, the child object shares it, and with it any
                    // transaction Cancelar_Consumo has begun. Otherwise the child gets its own
                    // connection from the connection string, which is closed right after loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myMovimento_Cancelamento = new clsRequisicao_Consumo_Item_Movimento(mySessao, myConexao);
                        myMovimento_Cancelamento.ID = myRcitm_id_Cancelamento;
                        myMovimento_Cancelamento.Carregar();
                    }
                    else
                    {
                        myMovimento_Cancelamento = new clsRequisicao_Consumo_Item_Movimento(mySessao, myConexao.String_Conexao);
                        myMovimento_Cancelamento.ID = myRcitm_id_Cancelamento;
                        myMovimento_Cancelamento.Carregar();
                        myMovimento_Cancelamento.Conexao.Fechar();
                    }

                }
                #endregion
                return myMovimento_Cancelamento;
            }
            set
            {
                myMovimento_Cancelamento = value;
                // Keeps the key in step with the object, so Salvar and the lazy loader see the
                // same link. A null value stores a null key.
                myRcitm_id_Cancelamento = myMovimento_Cancelamento?.ID;
            }
        }
        public clsRequisicao_Consumo_Item_Movimento Movimento_Cancelado
        {
            get
            {
                #region Carregar
                // Same lazy load as Movimento_Cancelamento, keyed by the origin movement key.
                if (myMovimento_Cancelado == null && myRcitm_origem_rcitm_id != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myMovimento_Cancelado = new clsRequisicao_Consumo_Item_Movimento(mySessao, myConexao);
                        myMovimento_Cancelado.ID = myRcitm_origem_rcitm_id;
                        myMovimento_Cancelado.Carregar();
                    }
                    else
                    {
                        myMovimento_Cancelado = new clsRequisicao_Consumo_Item_Movimento(mySessao, myConexao.String_Conexao);
                        myMovimento_Cancelado.ID = myRcitm_origem_rcitm_id;
                        myMovimento_Cancelado.Carregar();
                        myMovimento_Cancelado.Conexao.Fechar();
                    }

                }
                #endregion
                return myMovimento_Cancelado;
            }
            set
            {
                myMovimento_Cancelado = value;
                myRcitm_origem_rcitm_id = myMovimento_Cancelado?.ID;
            }
        }
        public clsKardex Kardex
        {
            get
            {
                #region Carregar
                // Same lazy pattern. Cancelar_Consumo reads many Kardex properties in a row, and
                // the cache means only the first read queries the database.
                if (myKardex == null && myRcitm_kard_fkey != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myKardex = new clsKardex(mySessao, myConexao);
                        myKardex.ID = myRcitm_kard_fkey;
                        myKardex.Carregar();
                    }
                    else
                    {
                        myKardex = new clsKardex(mySessao, myConexao.String_Conexao);
                        myKardex.ID = myRcitm_kard_fkey;
                        myKardex.Carregar();
                        myKardex.Conexao.Fechar();
                    }

                }
                #endregion
                return myKardex;
            }
            set
            {
                myKardex = value;
                myRcitm_kard_fkey = myKardex?.ID;
            }
        }
        public clsRequisicao_Consumo_Item Requisicao_Consumo_Item
        {
            get
            {
                #region Carregar
                // Same lazy load, keyed by the requisition item key that Cancelar_Consumo copies
                // onto the mirror movement.
                if (myRequisicao_Consumo_Item == null && myRcitm_rcsit_id != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myRequisicao_Consumo_Item = new clsRequisicao_Consumo_Item(mySessao, myConexao);
                        myRequisicao_Consumo_Item.ID = myRcitm_rcsit_id;
                        myRequisicao_Consumo_Item.Carregar();
                    }
                    else
                    {
                        myRequisicao_Consumo_Item = new clsRequisicao_Consumo_Item(mySessao, myConexao.String_Conexao);
                        myRequisicao_Consumo_Item.ID = myRcitm_rcsit_id;
                        myRequisicao_Consumo_Item.Carregar();
                        myRequisicao_Consumo_Item.Conexao.Fechar();
                    }

                }
                #endregion
                return myRequisicao_Consumo_Item;
            }
            set
            {
                myRequisicao_Consumo_Item = value;
                myRcitm_rcsit_id = myRequisicao_Consumo_Item?.ID;
            }
        }
        #endregion
        #region Construtores
        public clsRequisicao_Consumo_Item_Movimento(clsSessao objSessao)
            : base(objSessao)
        {
        }
        public clsRequisicao_Consumo_Item_Movimento(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }
        /// <summary>
        /// This is the constructor the lazy loaders and Cancelar_Consumo use to keep related
        /// objects on the same connection.
        /// </summary>
        public clsRequisicao_Consumo_Item_Movimento(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }
        #endregion
        #region Métodos
        public Boolean Carregar()
        {
            #region Verificações Iniciais
            // Requires an ID, and whitespace counts as absent.
            if (String.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            #endregion
            #region Preparar
            Stored_Procedure qryCarregar = new Stored_Procedure("sp_clsRequisicao_Consumo_Item_Movimento_Carregar_ID");
            qryCarregar.Adicionar_Parametro("@ID", SqlDbType.Int, myID);
            #endregion
            try
            {
                myConexao.Carregar_Stored_Procedure(qryCarregar);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }
            #region Resultados
            // With no row, the fields keep their current values and the method returns false.
            if (qryCarregar.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(qryCarregar.Retorno_DataSet);
            }
            #endregion
            #region Limpar
            // Counted before the DataSet is disposed, so the return value survives the cleanup.
            Boolean bRetorno = qryCarregar.Retorno_DataSet.Tables[0].Rows.Count > 0;
            qryCarregar.Retorno_DataSet.Dispose();
            qryCarregar = null;
            #endregion
            return bRetorno;
        }
        #endregion
        #region Funções Auxiliares
        /// <summary>
        /// Copies the first row into the key fields and resets each cached linked object to null.
        /// The next property read then loads the object matching the new key instead of one left
        /// from before.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            #region Atualizando Campos
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["rcitm_id"].ToString();
            myRcitm_rcsit_id = dsQry.Tables[0].Rows[0]["rcitm_rcsit_id"].ToString();
            myRequisicao_Consumo_Item = null;
            myQuantidade = Convert.ToDouble(dsQry.Tables[0].Rows[0]["rcitm_quantidade"]);
            myRcitm_kard_fkey = dsQry.Tables[0].Rows[0]["rcitm_kard_fkey"].ToString();
            myKardex = null;
            myRcitm_origem_rcitm_id = dsQry.Tables[0].Rows[0]["rcitm_origem_rcitm_id"].ToString();
            myMovimento_Cancelado = null;
            // ToString on DBNull gives an empty string, so a movement never cancelled ends with an
            // empty cancellation key, which is what Cancelar_Consumo checks.
            myRcitm_id_Cancelamento = dsQry.Tables[0].Rows[0]["rcitm_id_Cancelamento"].ToString();
            myMovimento_Cancelamento = null;
            #endregion
        }
        public void Salvar()
        {
            #region Preparar
            // Only an insert procedure is used, with no update path. The returned key is stored
            // only when ID was empty.
            Stored_Procedure qrySalvar = new Stored_Procedure("sp_clsRequisicao_Consumo_Item_Movimento_Salvar_Inserir");
            qrySalvar.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            qrySalvar.Adicionar_Parametro("@rcitm_rcsit_id", SqlDbType.Int, myRcitm_rcsit_id);
            qrySalvar.Adicionar_Parametro("@rcitm_quantidade", SqlDbType.Decimal, myQuantidade);
            qrySalvar.Adicionar_Parametro("@rcitm_kard_fkey", SqlDbType.Int, myRcitm_kard_fkey);
            // An empty origin key is sent as DBNull, so ordinary movements carry no link to a
            // reversed one. The mirror movement from Cancelar_Consumo has it set.
            if (!String.IsNullOrWhiteSpace(myRcitm_origem_rcitm_id)) qrySalvar.Adicionar_Parametro("@rcitm_origem_rcitm_id", SqlDbType.Int, myRcitm_origem_rcitm_id); else qrySalvar.Adicionar_Parametro("@rcitm_origem_rcitm_id", SqlDbType.Int, DBNull.Value);
            #endregion
            try
            {
                myConexao.Executar_Stored_Procedure(qrySalvar);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }
            #region Pegando ID
            // The key from the @chave return parameter becomes this object's ID, and the object
            // counts as loaded.
            if (String.IsNullOrWhiteSpace(myID))
            {
                myID = qrySalvar.Retorno_Valor.ToString();
                myCarregado = true;
            }
            #endregion
        }
        public void Cancelar_Consumo()
        {
            #region Verificações Iniciais

            if (String.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            // Loads the record when needed, so the cancellation key and kardex key are checked as
            // they come from the database.
            if (!Carregado)
                Carregar();
            // A movement can be cancelled only once, and a filled cancellation key means a
            // reversal already exists.
            if (!String.IsNullOrWhiteSpace(myRcitm_id_Cancelamento))
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.ParametroInvalido_Exception("Movimento já cancelado"));
            }
            #endregion

            try
            {
                // Everything from here runs in one transaction on myConexao. Because the
                // connection is open, the Kardex and Requisicao_Consumo_Item properties load
                // through it too.
                myConexao.Transacao_Begin();
                clsEstoque objEstoque = new clsEstoque(mySessao, myConexao);
                // Posts a stock movement with the original kardex entry's type, warehouse,
                // product, document, quantity and cost, a leading true and a fixed system note.
                // The new kardex entry comes back in objKardex.
                if (objEstoque.Movimentar(true, myConexao.Pegar_Data_Servidor(), Kardex.Tipo_Movimento, Kardex.Almoxarifado, Kardex.Produto, Kardex.Documento, Kardex.Quantidade, Kardex.Custo_Movimento, "SISTEMA: CANCELAMENTO DE BAIXA DE REQUISIÇÃO DE CONSUMO INTERNO", null, out clsKardex objKardex))
                {
                    clsRequisicao_Consumo_Item_Movimento movimento = new clsRequisicao_Consumo_Item_Movimento(mySessao, myConexao);
                    movimento.Requisicao_Consumo_Item = Requisicao_Consumo_Item;
                    // The mirror movement carries the opposite quantity: an original kardex
                    // quantity of 5 gives -5, so the two rows sum to zero.
                    movimento.Quantidade = Kardex.Quantidade * -1;
                    // Links the mirror back to this movement, so its Salvar sends this ID as the
                    // origin key.
                    movimento.Movimento_Cancelado = this;
                    movimento.Kardex = objKardex;
                    movimento.Salvar();
                    // Assigning the mirror here fills this object's cancellation key from the ID
                    // its Salvar just received, so a second call on this instance is refused by
                    // the check above.
                    Movimento_Cancelamento = movimento;
                    myConexao.Transacao_Commit(false);
                }
                else
                {
                    // When Movimentar returns false, the transaction is undone and the method ends
                    // quietly, with no exception and nothing linked.
                    myConexao.Transacao_Rollback();
                }
            }
            catch (Exception)
            {
                // Rolls back only while the transaction is still open, then rethrows the original
                // exception as is rather than translating it.
                if (myConexao.Em_Transacao)
                    myConexao.Transacao_Rollback();
                throw;
            }
        }
        #endregion
    }
}
