/*
 * Represents one product line of a service order, with actual and planned quantity and unit price,
 * flags for stock movement, invoice, printing and warranty, a batch and notes. Keys are Guid
 * strings, and on insert the item's own key is generated in memory before the call. Salvar inserts
 * or updates, Carregar loads by ID and Excluir deletes. Registrar_Separacao records a picked
 * quantity, and Pegar_Qtde_Pendente_Separacao asks how much is still to pick. All of these go
 * through stored procedures on the inherited connection, and the parent order and product are
 * loaded on demand from stored keys.
 */
using System;
using System.Data;
using CALTARIX;
using Exceptions = CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    public class clsOrdem_Servico_Item : ClasseBase
    {
        #region Propriedades

        #region ID
        /// <summary>
        /// Holds Guid text. Each database method runs Guid.Parse on it, so any non-Guid value
        /// throws FormatException before a procedure runs.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        #endregion

        #region Osit_Oser_Fkey
        /// <summary>
        /// The order key is Guid text, and empty means no order. Insert and Registrar_Separacao
        /// both parse it, so it must be set through Ordem_Servico or loaded first.
        /// </summary>
        private string myOsit_Oser_Fkey = string.Empty;
        #endregion

        #region Ordem_Servico
        private clsOrdem_Servico myOrdem_Servico = null;
        public clsOrdem_Servico Ordem_Servico
        {
            get
            {
                // The order is loaded only when nothing is cached and the key is exactly
                // non-empty; a whitespace-only key would still attempt a load.
                if (myOrdem_Servico == null && myOsit_Oser_Fkey != string.Empty)
                {
                    // An open connection is shared. Otherwise the order opens its own from the
                    // connection string and closes it once loaded.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOrdem_Servico = new clsOrdem_Servico(mySessao, myConexao);
                        myOrdem_Servico.Pkey = myOsit_Oser_Fkey;
                        myOrdem_Servico.Carregar();
                    }
                    else
                    {
                        myOrdem_Servico = new clsOrdem_Servico(mySessao, myConexao.String_Conexao);
                        myOrdem_Servico.Pkey = myOsit_Oser_Fkey;
                        myOrdem_Servico.Carregar();
                        myOrdem_Servico.Conexao.Fechar();
                    }
                }
                return myOrdem_Servico;
            }
            set
            {
                myOrdem_Servico = value;
                // Null resets the key to empty, so no stale order is reloaded.
                if (value != null)
                    myOsit_Oser_Fkey = myOrdem_Servico.Pkey;
                else
                    myOsit_Oser_Fkey = string.Empty;
            }
        }
        #endregion

        #region Prod_Fkey
        /// <summary>
        /// The product key is sent as SqlDbType.Char on insert, and empty is not rejected.
        /// </summary>
        private string myProd_fkey = string.Empty;
        #endregion Prod_Fkey

        #region Produto
        private clsProduto myProduto = null;
        public clsProduto Produto
        {
            get
            {
                // This check uses the IsNullOrWhiteSpace extension from CALTARIX.Extensions, so a
                // whitespace-only key also skips loading, unlike the order getter.
                if (myProduto == null && !myProd_fkey.IsNullOrWhiteSpace())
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
                return myProduto;
            }
            set
            {
                myProduto = value;
                if (value != null)
                    myProd_fkey = myProduto.Pkey;
                else
                    myProd_fkey = string.Empty;
            }
        }
        #endregion Produto

        #region Movimenta_Estoque
        public bool Movimenta_Estoque { get; set; } = false;
        #endregion

        #region Quantidade_Real
        /// <summary>
        /// The actual quantity and unit price, and the planned pair below, are all written on every
        /// Salvar, for both insert and update.
        /// </summary>
        public decimal Quantidade_Real
        {
            get; set;
        }
        #endregion Quantidade_Real

        #region Unitario_Real
        public decimal Unitario_Real
        {
            get; set;
        }
        #endregion Unitario_Real

        #region Quantidade_Prevista
        public decimal Quantidade_Prevista
        {
            get; set;
        }
        #endregion Quantidade_Prevista

        #region Unitario_Previsto
        public decimal Unitario_Previsto
        {
            get; set;
        }
        #endregion Unitario_Previsto

        #region Sai_na_Nota
        public bool Sai_na_Nota { get; set; } = false;
        #endregion

        #region Sai_Impresso
        public bool Sai_Impresso { get; set; } = false;
        #endregion

        #region Em_Garantia
        public bool Em_Garantia { get; set; } = false;
        #endregion

        #region Observacoes
        public string Observacoes { get; set; } = string.Empty;
        #endregion

        #region Lote
        public string Lote { get; set; } = string.Empty;
        #endregion

        #endregion

        #region CONSTRUTOR
        public clsOrdem_Servico_Item(clsSessao objSessao) : base(objSessao)
        {

        }
        public clsOrdem_Servico_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }
        public clsOrdem_Servico_Item(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }
        #endregion

        #region Excluir
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure Stp_Qry = new Stored_Procedure("sp_clsOrdem_Servico_Item_Excluir");
            // Only the row is deleted. The object keeps its fields and ID afterwards.
            Stp_Qry.Adicionar_Parametro("@osit_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            try
            {
                myConexao.Executar_Stored_Procedure(Stp_Qry);
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }
        }
        #endregion

        #region Salvar
        public void Salvar()
        {
            Stored_Procedure Stp_Qry;
            // The insert flag is captured before ID is filled. The next branch makes ID non-blank,
            // so later checks could no longer tell an insert from an update.
            bool bInserir = string.IsNullOrWhiteSpace(ID);
            if (string.IsNullOrWhiteSpace(ID))
            {
                // The key is generated here in memory and sent as osit_pkey. The row's key is
                // therefore known before the procedure runs.
                ID = Guid.NewGuid().ToString();
                Stp_Qry = new Stored_Procedure("sp_clsOrdem_Servico_Item_Salvar_Inserir");
                Stp_Qry.Adicionar_Parametro_Retorno("@chave", SqlDbType.UniqueIdentifier);
                Stp_Qry.Adicionar_Parametro("osit_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
                // The order key, product key, batch and osit_consumo (always false) are sent only
                // on insert. An update cannot change them.
                Stp_Qry.Adicionar_Parametro("osit_oser_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myOsit_Oser_Fkey));
                Stp_Qry.Adicionar_Parametro("osit_prod_fkey", SqlDbType.Char, myProd_fkey);
                Stp_Qry.Adicionar_Parametro("osit_consumo", SqlDbType.Bit, false);
                Stp_Qry.Adicionar_Parametro("osit_lote", SqlDbType.VarChar, Lote);
            }
            else
            {
                Stp_Qry = new Stored_Procedure("sp_clsOrdem_Servico_Item_Salvar_Atualizar");
                Stp_Qry.Adicionar_Parametro("@osit_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            }
            // These nine values go to both procedures, so an update rewrites quantities, prices,
            // flags and notes from the current property values.
            Stp_Qry.Adicionar_Parametro("osit_qtde", SqlDbType.Decimal, Quantidade_Real);
            Stp_Qry.Adicionar_Parametro("osit_unit_price", SqlDbType.Decimal, Unitario_Real);
            Stp_Qry.Adicionar_Parametro("osit_movi_estoque", SqlDbType.Bit, Movimenta_Estoque);
            Stp_Qry.Adicionar_Parametro("osit_sai_nota", SqlDbType.Bit, Sai_na_Nota);
            Stp_Qry.Adicionar_Parametro("osit_sai_impresso", SqlDbType.Bit, Sai_Impresso);
            Stp_Qry.Adicionar_Parametro("osit_garantia", SqlDbType.Bit, Em_Garantia);
            Stp_Qry.Adicionar_Parametro("osit_qtde_prev", SqlDbType.Decimal, Quantidade_Prevista);
            Stp_Qry.Adicionar_Parametro("osit_unit_price_prev", SqlDbType.Decimal, Unitario_Previsto);
            Stp_Qry.Adicionar_Parametro("osit_memo", SqlDbType.VarChar, Observacoes);
            try
            {
                myConexao.Executar_Stored_Procedure(Stp_Qry);
            }
            catch (Exception ex)
            {
                // On a failed insert, ID is reset to blank so the object still counts as new, and
                // the next Salvar generates a fresh Guid. A failed update keeps its ID.
                if (bInserir)
                    ID = string.Empty;
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = Stp_Qry.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }
        #endregion
        #region Carregar
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure Stp_Qry = new Stored_Procedure("sp_clsOrdem_Servico_Item_Carregar_ID");
            // The key is parsed to a Guid here, unlike the Char key used by the time-entry class.
            Stp_Qry.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            try
            {
                myConexao.Carregar_Stored_Procedure(Stp_Qry, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }

            // Zero rows returns false with the fields untouched. Otherwise only the first row is
            // copied.
            if (Stp_Qry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(Stp_Qry.Retorno_DataSet);
            }
            bool bRetorno = Stp_Qry.Retorno_DataSet.Tables[0].Rows.Count > 0;
            Stp_Qry.Retorno_DataSet.Dispose();
            Stp_Qry = null;
            return bRetorno;
        }
        #endregion

        #region _Carregar_Campos
        /// <summary>
        /// The order key is read back, so an item loaded by ID has its order.
        /// Registrar_Separacao then uses that key.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["osit_pkey"].ToString();
            // Both cached related objects are dropped next to their keys, so the getters reload
            // the order and product for the keys just read.
            myOrdem_Servico = null;
            myOsit_Oser_Fkey = dsQry.Tables[0].Rows[0]["osit_oser_fkey"].ToString();
            myProduto = null;
            myProd_fkey = dsQry.Tables[0].Rows[0]["osit_prod_fkey"].ToString();
            // Convert.ToDecimal and Convert.ToBoolean throw on DBNull. Only the memo and batch
            // text columns tolerate nulls, turning them into empty strings.
            Quantidade_Real = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["osit_qtde"]);
            Unitario_Real = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["osit_unit_price"]);
            Quantidade_Prevista = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["osit_qtde_prev"]);
            Unitario_Previsto = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["osit_unit_price_prev"]);
            Movimenta_Estoque = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["osit_movi_estoque"]);
            Sai_na_Nota = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["osit_sai_nota"]);
            Sai_Impresso = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["osit_sai_impresso"]);
            Em_Garantia = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["osit_garantia"]);
            Observacoes = dsQry.Tables[0].Rows[0]["osit_memo"].ToString();
            Lote = dsQry.Tables[0].Rows[0]["osit_lote"].ToString();
        }
        #endregion

        #region Registrar_Separacao
        /// <summary>
        ///     Registra a separação de um item de Ordem de Serviço, daquele produto específico
        /// </summary>
        public void Registrar_Separacao(string sProd_Pkey, decimal dQuantidade, string sLocalizacao = "", string sObservacoes = "")
        {
            // Requires a non-blank ID, and also a valid order Guid, which is parsed two lines
            // later. Exceptions from this procedure are not passed through Traduzir_Erro, so
            // callers receive them as raised.
            if (ID.Trim() == string.Empty)
            {
                throw Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure Stp_Qry = new Stored_Procedure("sp_clsOrdem_Servico_Item_Registrar_Separacao");
            // The current session's ID goes with the call, so the procedure receives who recorded
            // the picking.
            Stp_Qry.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);
            Stp_Qry.Adicionar_Parametro("@oser_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myOsit_Oser_Fkey));
            Stp_Qry.Adicionar_Parametro("@osit_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            // The product key comes from the caller, not from myProd_fkey, so the picked product
            // is whatever the caller passes.
            Stp_Qry.Adicionar_Parametro("@spitn_oser_itens_prod_fkey", SqlDbType.Char, sProd_Pkey);
            Stp_Qry.Adicionar_Parametro("@Quantidade", SqlDbType.Decimal, dQuantidade);
            Stp_Qry.Adicionar_Parametro("@Localizacao", SqlDbType.VarChar, sLocalizacao);
            Stp_Qry.Adicionar_Parametro("@Observacoes", SqlDbType.VarChar, sObservacoes);
            myConexao.Executar_Stored_Procedure(Stp_Qry);
        }
        #endregion

        #region Pegar_Qtde_Pendente_Separacao
        public decimal Pegar_Qtde_Pendente_Separacao()
        {
            if (ID.Trim() == string.Empty)
            {
                throw Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure Stp_Qry = new Stored_Procedure("sp_clsOrdem_Servico_Item_Pegar_Qtde_Pendente_Separacao");
            Stp_Qry.Adicionar_Parametro("@osit_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            // The pending quantity comes back in the @Quantidade return parameter and is converted
            // with Convert.ToDecimal. The procedure's exceptions reach the caller untranslated.
            Stp_Qry.Adicionar_Parametro_Retorno("@Quantidade", SqlDbType.Decimal);
            myConexao.Executar_Stored_Procedure(Stp_Qry);

            return Convert.ToDecimal(Stp_Qry.Retorno_Valor);
        }
        #endregion
    }
}
