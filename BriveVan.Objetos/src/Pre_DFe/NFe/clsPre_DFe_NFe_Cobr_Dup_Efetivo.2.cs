/*
 * Maps one saved payment instalment (due date, amount, optional payment type and cash-flow
 * account) of a pre-issue NFe to a database row through stored procedures. Carregar fills the
 * fields by ID, Inserir creates a row and takes the new ID, and Excluir deletes by ID. Each
 * related object is stored as a string key and only turned into a loaded object on its first
 * property read. Every load, insert and delete goes through the connection held by ClasseBase, and
 * errors are rethrown through Erros.Traduzir_Erro.
 */
using System;
using CALTARIX.Exceptions;
using System.Data;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
    public class clsPre_DFe_NFe_Cobr_Dup_Efetivo : ClasseBase
    {
        #region Atributo(s)
        /// <summary>
        /// Key of the parent pre-NFe. Inserir requires it, and the Pre_DFe_NFe getter loads the
        /// parent object from it.
        /// </summary>
        private string myPdnfe_dupef_pdnfe_id = string.Empty;
        private clsPre_DFe_NFe myPre_DFe_NFe = null;

        /// <summary>
        /// Lazy getter: the parent is loaded only when the cache is null and a key exists. With an
        /// empty key it returns null without any database call.
        /// </summary>
        public clsPre_DFe_NFe Pre_DFe_NFe
        {
            get
            {
                if (myPre_DFe_NFe == null && !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(myPdnfe_dupef_pdnfe_id))
                {
                    // When this object's connection is already open, the child reuses it, so the
                    // child's load runs on that same connection.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao);
                        myPre_DFe_NFe.ID = myPdnfe_dupef_pdnfe_id;
                        myPre_DFe_NFe.Carregar();
                    }
                    else
                    {
                        // Otherwise the child opens its own connection from the same connection
                        // string and closes it right after loading, so no extra connection stays
                        // open.
                        myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao.String_Conexao);
                        myPre_DFe_NFe.ID = myPdnfe_dupef_pdnfe_id;
                        myPre_DFe_NFe.Carregar();
                        myPre_DFe_NFe.Conexao.Fechar();
                    }
                }
                return myPre_DFe_NFe;
            }
            set
            {
                myPre_DFe_NFe = value;
                // The setter keeps the key and the cached object in step. Assigning null clears
                // the key, so Inserir then rejects the record.
                if (value != null)
                    myPdnfe_dupef_pdnfe_id = myPre_DFe_NFe.ID;
                else
                    myPdnfe_dupef_pdnfe_id = String.Empty;
            }
        }
        /// <summary>
        /// Holds the database key as text. It stays empty until Carregar or Inserir sets it, and
        /// Carregar and Excluir refuse an empty value.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        public System.DateTime Vencimento { get; set; } = DateTime.MinValue;
        private decimal myValor = Decimal.Zero;
        /// <summary>
        /// Key of the payment type. An empty value makes Inserir send NULL for this column.
        /// </summary>
        private string myPdnfe_dupef_acpa_fkey = string.Empty;
        private clsTipo_Pagamento myTipo_Pagamento = null;

        public decimal Valor { get => myValor; set => myValor = value; }
        /// <summary>
        /// Same lazy load-or-open-and-close pattern as Pre_DFe_NFe, keyed by the payment-type key.
        /// </summary>
        public clsTipo_Pagamento Tipo_Pagamento
        {
            get
            {
                if (myTipo_Pagamento == null && !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(myPdnfe_dupef_acpa_fkey))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Pagamento = new clsTipo_Pagamento(mySessao, myConexao);
                        myTipo_Pagamento.ID = myPdnfe_dupef_acpa_fkey;
                        myTipo_Pagamento.Carregar();
                    }
                    else
                    {
                        myTipo_Pagamento = new clsTipo_Pagamento(mySessao, myConexao.String_Conexao);
                        myTipo_Pagamento.ID = myPdnfe_dupef_acpa_fkey;
                        myTipo_Pagamento.Carregar();
                        myTipo_Pagamento.Conexao.Fechar();
                    }
                }
                return myTipo_Pagamento;
            }
            set
            {
                myTipo_Pagamento = value;
                if (value != null)
                    myPdnfe_dupef_acpa_fkey = myTipo_Pagamento.ID;
                else
                    myPdnfe_dupef_acpa_fkey = String.Empty;
            }
        }
        /// <summary>
        /// Key of the cash-flow account. It is handled like the payment-type key.
        /// </summary>
        private string myPdnfe_dupef_cafl_fkey = string.Empty;
        private clsConta_Fluxo_Caixa myConta_Fluxo_Caixa = null;

        public clsConta_Fluxo_Caixa Conta_Fluxo_Caixa
        {
            get
            {
                if (myConta_Fluxo_Caixa == null && !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(myPdnfe_dupef_cafl_fkey))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myConta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(mySessao, myConexao);
                        myConta_Fluxo_Caixa.ID = myPdnfe_dupef_cafl_fkey;
                        myConta_Fluxo_Caixa.Carregar();
                    }
                    else
                    {
                        myConta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(mySessao, myConexao.String_Conexao);
                        myConta_Fluxo_Caixa.ID = myPdnfe_dupef_cafl_fkey;
                        myConta_Fluxo_Caixa.Carregar();
                        myConta_Fluxo_Caixa.Conexao.Fechar();
                    }
                }
                return myConta_Fluxo_Caixa;
            }
            set
            {
                myConta_Fluxo_Caixa = value;
                if (value != null)
                    myPdnfe_dupef_cafl_fkey = myConta_Fluxo_Caixa.ID;
                else
                    myPdnfe_dupef_cafl_fkey = String.Empty;
            }
        }
        #endregion

        #region Construtor(es)
        /// <summary>
        /// The cast picks the session-only base constructor with a null session.
        /// </summary>
        public clsPre_DFe_NFe_Cobr_Dup_Efetivo() : base((clsSessao)null) { }
        public clsPre_DFe_NFe_Cobr_Dup_Efetivo(clsSessao objSessao) : base(objSessao) { }
        public clsPre_DFe_NFe_Cobr_Dup_Efetivo(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsPre_DFe_NFe_Cobr_Dup_Efetivo(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Método(s)
        #region Carregar()
        /// <summary>
        /// Returns true when the procedure finds a row for ID and copies it into the fields. On
        /// false the fields are left as they were.
        /// </summary>
        public Boolean Carregar()
        {
            if (String.IsNullOrWhiteSpace(ID)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }
            CALTARIX.Stored_Procedure cQry = new CALTARIX.Stored_Procedure("sp_clsPre_DFe_NFe_Cobr_Dup_Efetivo_Carregar_ID");
            cQry.Adicionar_Parametro("@pdnfe_dupef_id", System.Data.SqlDbType.Int, ID, false);
            try { myConexao.Carregar_Stored_Procedure(cQry, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
            catch (Exception erro) { throw Erros.Traduzir_Erro(erro); }
            // Only the first row of the first table is read, so the ID is expected to match one
            // row.
            if (cQry.Retorno_DataSet.Tables[0].Rows.Count > 0) { _Carregar_Campos(cQry.Retorno_DataSet); }
            var retorno = cQry.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The result is computed before the DataSet is disposed, because the row count can't
            // be read afterward.
            cQry.Retorno_DataSet.Dispose();
            return retorno;
        }
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            // Marks the object as loaded before any field is read from the row.
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["pdnfe_dupef_id"].ToString();
            myPdnfe_dupef_pdnfe_id = dsQry.Tables[0].Rows[0]["pdnfe_dupef_pdnfe_id"].ToString();
            // Clearing each cached object right after its key changes makes the next property read
            // load the object that matches the new key, not a stale one.
            myPre_DFe_NFe = null;
            // DBNull.ToString() yields an empty string, so a NULL foreign key becomes an empty key
            // and the matching getter returns null.
            myPdnfe_dupef_acpa_fkey = dsQry.Tables[0].Rows[0]["pdnfe_dupef_acpa_fkey"].ToString();
            myTipo_Pagamento = null;
            myPdnfe_dupef_cafl_fkey = dsQry.Tables[0].Rows[0]["pdnfe_dupef_cafl_fkey"].ToString();
            myConta_Fluxo_Caixa = null;
            // Due date and amount are converted directly from the row, with no fallback when the
            // column is NULL.
            Vencimento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pdnfe_dupef_vencimento"]);
            Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_dupef_valor"]);
        }
        #endregion

        #region Salvar()
        private void Salvar()
        {
        }
        #endregion

        #region Inserir()
        public void Inserir()
        {
            // Only the parent key is required. Due date and amount are sent as they stand,
            // including the MinValue and zero defaults.
            if (String.IsNullOrWhiteSpace(myPdnfe_dupef_pdnfe_id)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pre_DFe_NFe")); }
            CALTARIX.Stored_Procedure cQry = new CALTARIX.Stored_Procedure("sp_clsPre_DFe_NFe_Cobr_Dup_Efetivo_Inserir");
            // The procedure's return value is the new row's key, and it is read into ID after
            // execution.
            cQry.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
            cQry.Adicionar_Parametro("@pdnfe_dupef_pdnfe_id", System.Data.SqlDbType.Int, myPdnfe_dupef_pdnfe_id, false);
            cQry.Adicionar_Parametro("@pdnfe_dupef_vencimento", System.Data.SqlDbType.DateTime, Vencimento, false);
            cQry.Adicionar_Parametro("@pdnfe_dupef_valor", System.Data.SqlDbType.Money, Valor, false);
            // This reads through the property, which may load the payment type from the database
            // first. Any key that resolves to an object is sent, and an empty key sends NULL.
            if (Tipo_Pagamento != null)
                cQry.Adicionar_Parametro("@pdnfe_dupef_acpa_fkey", System.Data.SqlDbType.Char, myPdnfe_dupef_acpa_fkey, false);
            else
                cQry.Adicionar_Parametro("@pdnfe_dupef_acpa_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);
            // Reading Conta_Fluxo_Caixa can also load the account from the database first, exactly
            // as the payment-type check above does.
            if (Conta_Fluxo_Caixa != null)
                cQry.Adicionar_Parametro("@pdnfe_dupef_cafl_fkey", System.Data.SqlDbType.Char, myPdnfe_dupef_cafl_fkey, false);
            else
                cQry.Adicionar_Parametro("@pdnfe_dupef_cafl_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);

            try
            {
                myConexao.Executar_Stored_Procedure(cQry);
                // ID is set only after the procedure succeeds. On failure it keeps its old value.
                ID = cQry.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception erro) { throw Erros.Traduzir_Erro(erro); }
        }
        #endregion

        #region Excluir()
        public void Excluir()
        {
            // Deletes by ID alone. ID and the loaded flag stay as they were afterward.
            if (String.IsNullOrWhiteSpace(ID)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }
            CALTARIX.Stored_Procedure cQry = new CALTARIX.Stored_Procedure("sp_clsPre_DFe_NFe_Cobr_Dup_Efetivo_Excluir");
            cQry.Adicionar_Parametro("@pdnfe_dupef_id", System.Data.SqlDbType.Int, ID, false);
            try { myConexao.Executar_Stored_Procedure(cQry); }
            catch (Exception erro) { throw Erros.Traduzir_Erro(erro); }
        }
        #endregion
        #endregion
    }
}
