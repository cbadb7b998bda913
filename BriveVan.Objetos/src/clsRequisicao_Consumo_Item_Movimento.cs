/*
 * Holds one stock movement recorded against a requisition item, linked to the kardex row it
 * produced and, for reversals, to the movement it cancels. Carregar reads a row by ID, and
 * _Carregar_Campos fills the string keys and clears the cached objects, which the lazy properties
 * then reload on demand. Salvar always runs the insert procedure. Cancelar_Consumo loads the
 * original if needed, then, inside one transaction on the shared connection, posts a reversing
 * stock movement from the original kardex data, saves a new movement with the opposite quantity
 * pointing back to this one, and links the two.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using BriveVan.Objetos.Complexos;

namespace BriveVan.Objetos
{
    public class clsRequisicao_Consumo_Item_Movimento : ClasseBase
    {
        #region Atributos
        /// <summary>
        /// Each cached object pairs with a string key in the internal variables region and is reset
        /// to null whenever a row is loaded.
        /// </summary>
        private clsRequisicao_Consumo_Item myRequisicao_Consumo_Item;
        private decimal myQuantidade;
        private BriveVan.Objetos.Complexos.clsKardex myKardex;
        /// <summary>
        /// The two links form a pair: on a reversal, Movimento_Cancelado points to the original; on
        /// the original, Movimento_Cancelamento points to its reversal.
        /// </summary>
        private clsRequisicao_Consumo_Item_Movimento myMovimento_Cancelado;
        private clsRequisicao_Consumo_Item_Movimento myMovimento_Cancelamento;
        #endregion

        #region Propriedades
        /// <summary>
        /// Lazy-loads the reversing movement. It reuses the open shared connection when there is
        /// one; otherwise it opens a temporary connection from the connection string and closes it
        /// after loading.
        /// </summary>
        public clsRequisicao_Consumo_Item_Movimento Movimento_Cancelamento
        {
            get
            {
                if (myMovimento_Cancelamento == null)
                {
                    if (myRcitm_id_Cancelamento != String.Empty)
                    {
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
                }
                return myMovimento_Cancelamento;
            }
            set
            {
                myMovimento_Cancelamento = value;
                // The key follows the assigned object and becomes null when null is assigned.
                // Cancelar_Consumo's "already cancelled" check reads this key.
                myRcitm_id_Cancelamento = myMovimento_Cancelamento?.ID;
            }
        }
        /// <summary>
        /// Same lazy pattern for the original movement, keyed by the origin column.
        /// </summary>
        public clsRequisicao_Consumo_Item_Movimento Movimento_Cancelado
        {
            get
            {
                if (myMovimento_Cancelado == null)
                {
                    if (myRcitm_origem_rcitm_id != String.Empty)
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
                }
                return myMovimento_Cancelado;
            }
            set
            {
                myMovimento_Cancelado = value;
                myRcitm_origem_rcitm_id = myMovimento_Cancelado?.ID;
            }
        }
        /// <summary>
        /// Lazy-loads the kardex row that this movement produced. Cancelar_Consumo reads every
        /// value for the reversal from it.
        /// </summary>
        public BriveVan.Objetos.Complexos.clsKardex Kardex
        {
            get
            {
                if (myKardex == null)
                {
                    if (myRcitm_kard_fkey != String.Empty)
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myKardex = new BriveVan.Objetos.Complexos.clsKardex(mySessao, myConexao);
                            myKardex.ID = myRcitm_kard_fkey;
                            myKardex.Carregar();
                        }
                        else
                        {
                            myKardex = new BriveVan.Objetos.Complexos.clsKardex(mySessao, myConexao.String_Conexao);
                            myKardex.ID = myRcitm_kard_fkey;
                            myKardex.Carregar();
                            myKardex.Conexao.Fechar();
                        }
                    }
                }
                return myKardex;
            }
            set
            {
                myKardex = value;
                myRcitm_kard_fkey = myKardex?.ID;
            }
        }
        /// <summary>
        /// Lazy-loads the owning requisition item; the loaded item's Carregar then runs on the
        /// chosen connection.
        /// </summary>
        public clsRequisicao_Consumo_Item Requisicao_Consumo_Item
        {
            get
            {
                if (myRequisicao_Consumo_Item == null)
                {
                    if (myRcitm_rcsit_id != String.Empty)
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
                }
                return myRequisicao_Consumo_Item;
            }
            set
            {
                myRequisicao_Consumo_Item = value;
                myRcitm_rcsit_id = myRequisicao_Consumo_Item?.ID;
            }
        }
        public String ID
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
        #endregion

        #region Variáveis internas
        /// <summary>
        /// Empty means unset. A database NULL read with ToString also becomes empty, because
        /// DBNull.ToString returns String.Empty, so a movement with no origin simply keeps an empty
        /// origin key.
        /// </summary>
        private String myID = String.Empty;
        private String myRcitm_rcsit_id = String.Empty;
        private String myRcitm_kard_fkey = String.Empty;
        private String myRcitm_origem_rcitm_id = String.Empty;
        private String myRcitm_id_Cancelamento = String.Empty;
        #endregion

        #region Construtores
        public clsRequisicao_Consumo_Item_Movimento(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsRequisicao_Consumo_Item_Movimento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsRequisicao_Consumo_Item_Movimento(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region Métodos de Banco de Dados
        /// <summary>
        /// Returns false and leaves the fields unchanged when no row matches the ID; only the first
        /// row is read.
        /// </summary>
        public Boolean Carregar()
        {
            if (String.IsNullOrWhiteSpace(myID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            CALTARIX.Stored_Procedure oSP = new CALTARIX.Stored_Procedure("sp_clsRequisicao_Consumo_Item_Movimento_Carregar_ID");
            oSP.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, myID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(oSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception Ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(Ex);
            }
            if (oSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(oSP.Retorno_DataSet);
            }
            Boolean _Existe = oSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            oSP.Retorno_DataSet.Dispose();
            oSP = null;
            return _Existe;

        }
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["rcitm_id"].ToString();
            myRcitm_rcsit_id = dsQry.Tables[0].Rows[0]["rcitm_rcsit_id"].ToString();
            myRequisicao_Consumo_Item = null;
            // Unlike the other keys, the quantity is converted straight from the column object. A
            // NULL here throws InvalidCastException rather than giving zero.
            myQuantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["rcitm_quantidade"]);
            myRcitm_kard_fkey = dsQry.Tables[0].Rows[0]["rcitm_kard_fkey"].ToString();
            myKardex = null;
            myRcitm_origem_rcitm_id = dsQry.Tables[0].Rows[0]["rcitm_origem_rcitm_id"].ToString();
            myMovimento_Cancelado = null;
            myRcitm_id_Cancelamento = dsQry.Tables[0].Rows[0]["rcitm_id_Cancelamento"].ToString();
            myMovimento_Cancelamento = null;
        }
        /// <summary>
        /// There is no update path: the insert procedure runs even when ID is already set, and the
        /// returned key is taken only when ID is blank.
        /// </summary>
        public void Salvar()
        {
            CALTARIX.Stored_Procedure oSP;
            oSP = new CALTARIX.Stored_Procedure("sp_clsRequisicao_Consumo_Item_Movimento_Salvar_Inserir");
            oSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
            oSP.Adicionar_Parametro("@rcitm_rcsit_id", System.Data.SqlDbType.Int, myRcitm_rcsit_id, false);
            oSP.Adicionar_Parametro("@rcitm_quantidade", System.Data.SqlDbType.Decimal, myQuantidade, false);
            oSP.Adicionar_Parametro("@rcitm_kard_fkey", System.Data.SqlDbType.Int, myRcitm_kard_fkey, false);
            // The origin is optional. A blank key is sent as DBNull, so an ordinary movement
            // stores NULL, while a reversal stores the ID of the movement it cancels.
            if (!String.IsNullOrWhiteSpace(myRcitm_origem_rcitm_id))
            {
                oSP.Adicionar_Parametro("@rcitm_origem_rcitm_id", System.Data.SqlDbType.Int, myRcitm_origem_rcitm_id, false);
            }
            else
            {
                oSP.Adicionar_Parametro("@rcitm_origem_rcitm_id", System.Data.SqlDbType.Int, DBNull.Value, false);
            }
            try
            {
                myConexao.Executar_Stored_Procedure(oSP);
            }
            catch (Exception Ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(Ex);
            }
            if (String.IsNullOrWhiteSpace(myID))
            {
                myID = oSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }
        /// <summary>
        /// Uses the translated "already cancelled" exception to stop a second reversal of the same
        /// movement.
        /// </summary>
        public void Cancelar_Consumo()
        {
            if (String.IsNullOrWhiteSpace(myID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            // Loading is needed for the kardex key, which drives the reversal, and for the
            // cancellation key checked below.
            if (!Carregado)
            {
                Carregar();
            }
            if (!String.IsNullOrWhiteSpace(myRcitm_id_Cancelamento))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.ParametroInvalido_Exception("Movimento já cancelado"));
            }
            try
            {
                // The transaction spans the stock movement and the new movement row. If either
                // fails, both are rolled back together.
                myConexao.Transacao_Begin();
                BriveVan.Objetos.Complexos.clsEstoque objEstoque = new BriveVan.Objetos.Complexos.clsEstoque(mySessao, myConexao);
                BriveVan.Objetos.Complexos.clsKardex objKardex_Baixa;
                // Every value for the reversal is copied from the original kardex: movement type,
                // warehouse, product, document, quantity and cost. Each read goes through the lazy
                // Kardex property, which is loaded over this open connection.
                if (objEstoque.Movimentar(true, myConexao.Pegar_Data_Servidor(), Kardex.Tipo_Movimento, Kardex.Almoxarifado, Kardex.Produto, Kardex.Documento, Kardex.Quantidade, Kardex.Custo_Movimento,
                    "SISTEMA: CANCELAMENTO DE BAIXA DE REQUISIÇÃO DE CONSUMO INTERNO", (Guid?)null, out objKardex_Baixa))
                {
                    // Example: an original kardex quantity of 5 gives a new row of -5. This
                    // object is then linked to its cancellation, so a second call is refused.
                    clsRequisicao_Consumo_Item_Movimento objCancelamento = new clsRequisicao_Consumo_Item_Movimento(this.mySessao, myConexao) { Requisicao_Consumo_Item = this.Requisicao_Consumo_Item, Quantidade = (Kardex.Quantidade * -1.0m), Movimento_Cancelado = this, Kardex = objKardex_Baixa };
                    // The new movement shares myConexao, so its insert runs inside the same
                    // transaction.
                    objCancelamento.Salvar();
                    // This assignment sets the cancellation key checked at the top of the method.
                    // Salvar does not send that key, so the link is set in memory only on this
                    // object.
                    Movimento_Cancelamento = objCancelamento;
                }
                // The commit also runs when Movimentar returns false, in which case nothing was
                // inserted and the method returns without an error.
                myConexao.Transacao_Commit(false);
            }
            catch (Exception)
            {
                // Rollback happens only if a transaction is still open. The bare throw then
                // rethrows the original, untranslated exception with its stack trace intact.
                if (myConexao.Em_Transacao)
                {
                    myConexao.Transacao_Rollback();
                }
                throw;
            }
        }
        #endregion
    }
}
