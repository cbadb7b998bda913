/*
 * Represents one bank account movement and moves it to and from the database through stored
 * procedures. Salvar inserts the movement and then calls Carregar, which runs the load procedure
 * and passes the result to _Carregar_Campos. That method fills every field, including the three
 * balances that only the database supplies. Related records (account, payment type, bank history,
 * import) are held as foreign-key strings and are loaded the first time their properties are read.
 * Their setters keep each key in step with its object. Compensar, Descompensar, Excluir and
 * Carregar all need ID set first and throw otherwise.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsMovimento_Bancario : ClasseBase
    {
        #region [ PROPERTIES ]
        /// <summary>
        /// Key of the movement, filled from the value Salvar gets back and from bamo_pkey on load;
        /// every method except Salvar needs it.
        /// </summary>
        private String myID = String.Empty;
        /// <summary>
        /// Foreign key behind Conta_Bancaria; the getter loads the account only while this is
        /// non-empty and no account object is cached.
        /// </summary>
        private String myBamo_bacc_fkey = String.Empty;
        private clsConta_Bancaria myConta_Bancaria;
        private DateTime myData_Referencia = DateTime.MinValue;
        private DateTime myData_Registro = DateTime.MinValue;
        private String myDocumento = String.Empty;
        private Boolean myCompensado;
        private Decimal myValor;
        /// <summary>
        /// The three balances have no setters and only _Carregar_Campos writes them, so they stay
        /// zero until a load has run.
        /// </summary>
        private Decimal mySaldo_Conciliado;
        private Decimal mySaldo_Nao_Conciliado;
        private Decimal mySaldo_Projetado;
        private String myHistorico = String.Empty;
        private clsHistorico_Bancario myHistorico_Bancario;
        private String myBamo_hifn_fkey = String.Empty;
        private clsTipo_Pagamento myTipo_Pagamento;
        private String myBamo_acpa_fkey = String.Empty;
        private clsMovimento_Bancario_Importacao myMovimento_Bancario_Importacao;
        /// <summary>
        /// Import key kept as a string although Salvar sends it as an Int parameter; empty means no
        /// import link.
        /// </summary>
        private String myBamo_bamoi_id = string.Empty;
        /// <summary>
        /// Set only by _Carregar_Campos from the bacc_bank_code column, so it is empty until a load
        /// has run.
        /// </summary>
        public String Codigo_Banco { get; private set; } = string.Empty;
        /// <summary>
        /// Guid.Empty stands for no transfer link and is sent as null; the load does not read this
        /// back, so it keeps whatever the caller set.
        /// </summary>
        public Guid Chave_Transferencia { get; set; } = Guid.Empty;

        /// <summary>
        /// Lazily loads the payment type the first time it is read and caches it, so later reads
        /// return the same object without a database call.
        /// </summary>
        public clsTipo_Pagamento Tipo_Pagamento
        {
            get
            {
                // Loads only when nothing is cached and a key is known; with an empty key the
                // getter returns null without touching the database.
                if (myTipo_Pagamento == null && myBamo_acpa_fkey != String.Empty)
                {
                    // With an open connection the related object shares it, so its load runs on
                    // that same connection; otherwise it gets its own from the connection string,
                    // which is closed right after loading.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myTipo_Pagamento = new clsTipo_Pagamento(mySessao, myConexao);
                        myTipo_Pagamento.ID = myBamo_acpa_fkey;
                        myTipo_Pagamento.Carregar();
                    }
                    else
                    {
                        myTipo_Pagamento = new clsTipo_Pagamento(mySessao, myConexao.String_Conexao);
                        myTipo_Pagamento.ID = myBamo_acpa_fkey;
                        myTipo_Pagamento.Carregar();
                        myTipo_Pagamento.Conexao.Fechar();
                    }
                }
                return myTipo_Pagamento;
            }
            set
            {
                myTipo_Pagamento = value;
                // Setting the object also rewrites the key, and null clears it, so Salvar and the
                // getter both work from the key.
                if (myTipo_Pagamento != null) myBamo_acpa_fkey = myTipo_Pagamento.ID; else myBamo_acpa_fkey = String.Empty;
            }
        }
        /// <summary>
        /// Same lazy-load pattern as Tipo_Pagamento, keyed by the bank-history foreign key.
        /// </summary>
        public clsHistorico_Bancario Historico_Bancario
        {
            get
            {
                if (myHistorico_Bancario == null && myBamo_hifn_fkey != String.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myHistorico_Bancario = new clsHistorico_Bancario(mySessao, myConexao);
                        myHistorico_Bancario.ID = myBamo_hifn_fkey;
                        myHistorico_Bancario.Carregar();
                    }
                    else
                    {
                        myHistorico_Bancario = new clsHistorico_Bancario(mySessao, myConexao.String_Conexao);
                        myHistorico_Bancario.ID = myBamo_hifn_fkey;
                        myHistorico_Bancario.Carregar();
                        myHistorico_Bancario.Conexao.Fechar();
                    }
                }
                return myHistorico_Bancario;
            }
            set
            {
                myHistorico_Bancario = value;
                if (myHistorico_Bancario != null) myBamo_hifn_fkey = myHistorico_Bancario.ID; else myBamo_hifn_fkey = String.Empty;
            }
        }
        /// <summary>
        /// Same lazy-load pattern, keyed by the import ID and assigned through the import object's
        /// ID.
        /// </summary>
        public clsMovimento_Bancario_Importacao Movimento_Bancario_Importacao
        {
            get
            {
                if (myMovimento_Bancario_Importacao == null && myBamo_bamoi_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myMovimento_Bancario_Importacao = new clsMovimento_Bancario_Importacao(mySessao, myConexao);
                        myMovimento_Bancario_Importacao.ID = myBamo_bamoi_id;
                        myMovimento_Bancario_Importacao.Carregar();
                    }
                    else
                    {
                        myMovimento_Bancario_Importacao = new clsMovimento_Bancario_Importacao(mySessao, myConexao.String_Conexao);
                        myMovimento_Bancario_Importacao.ID = myBamo_bamoi_id;
                        myMovimento_Bancario_Importacao.Carregar();
                        myMovimento_Bancario_Importacao.Conexao.Fechar();
                    }
                }
                return myMovimento_Bancario_Importacao;
            }
            set
            {
                myMovimento_Bancario_Importacao = value;
                if (myMovimento_Bancario_Importacao != null) myBamo_bamoi_id = myMovimento_Bancario_Importacao.ID; else myBamo_bamoi_id = string.Empty;
            }
        }
        /// <summary>
        /// Same lazy-load pattern, but the account is identified through Pkey instead of ID.
        /// </summary>
        public clsConta_Bancaria Conta_Bancaria
        {
            get
            {
                if (myConta_Bancaria == null && myBamo_bacc_fkey != String.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myConta_Bancaria = new clsConta_Bancaria(mySessao, myConexao);
                        myConta_Bancaria.Pkey = myBamo_bacc_fkey;
                        myConta_Bancaria.Carregar();
                    }
                    else
                    {
                        myConta_Bancaria = new clsConta_Bancaria(mySessao, myConexao.String_Conexao);
                        myConta_Bancaria.Pkey = myBamo_bacc_fkey;
                        myConta_Bancaria.Carregar();
                        myConta_Bancaria.Conexao.Fechar();
                    }
                }
                return myConta_Bancaria;
            }
            set
            {
                myConta_Bancaria = value;
                if (myConta_Bancaria != null) myBamo_bacc_fkey = myConta_Bancaria.Pkey; else myBamo_bacc_fkey = String.Empty;
            }
        }
        public String ID
        {
            get { return myID; }
            set { myID = value; }
        }
        public DateTime Data_Referencia
        {
            get { return myData_Referencia; }
            set { myData_Referencia = value; }
        }
        public DateTime Data_Registro
        {
            get { return myData_Registro; }
            set { myData_Registro = value; }
        }
        public String Documento
        {
            get { return myDocumento; }
            set { myDocumento = value; }
        }
        public Boolean Compensado
        {
            get { return myCompensado; }
            set { myCompensado = value; }
        }
        public Decimal Valor
        {
            get { return myValor; }
            set { myValor = value; }
        }
        public Decimal Saldo_Conciliado
        {
            get { return mySaldo_Conciliado; }
        }
        public Decimal Saldo_Nao_Conciliado
        {
            get { return mySaldo_Nao_Conciliado; }
        }
        public Decimal Saldo_Projetado
        {
            get { return mySaldo_Projetado; }
        }
        public String Historico
        {
            get { return myHistorico; }
            set { myHistorico = value; }
        }
        /// <summary>
        /// Salvar sends the payment-type key only while this is true; when false that column goes
        /// as null even if Tipo_Pagamento is set.
        /// </summary>
        public Boolean Gravar_Tipo_Pagamento { get; set; }
        #endregion

        #region [ CONSTRUCTORS ]
        /// <summary>
        /// The constructors pass the session and, optionally, a connection string or an existing
        /// connection to ClasseBase; the lazy getters reuse that connection when it is open.
        /// </summary>
        public clsMovimento_Bancario(clsSessao objSessao)
            : base(objSessao)
        {
        }
        public clsMovimento_Bancario(clsSessao objSessao, String sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }
        public clsMovimento_Bancario(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }
        #endregion

        #region [ METHODS ]

        /// <summary>
        /// Runs the insert procedure on every call, whatever ID holds, then takes the returned key
        /// as ID and reloads, so Data_Registro, the balances and Codigo_Banco come from the
        /// database afterwards.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure oSP = new Stored_Procedure("sp_clsMovimento_Bancario_Salvar_Inserir");
            // The new key comes back through a 26-character Char return parameter and is read from
            // Retorno_Valor after execution.
            oSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Char, 26);
            oSP.Adicionar_Parametro("@bamo_bacc_fkey", SqlDbType.Char, myBamo_bacc_fkey);
            oSP.Adicionar_Parametro("@bamo_data_refe", SqlDbType.DateTime, myData_Referencia);
            oSP.Adicionar_Parametro("@bamo_valu", SqlDbType.Decimal, myValor);
            // Compensado is sent as 1 for true and 0 for false.
            oSP.Adicionar_Parametro("@bamo_conc", SqlDbType.Int, Convert.ToInt16(myCompensado));
            oSP.Adicionar_Parametro("@bamo_hist", SqlDbType.VarChar, myHistorico);
            oSP.Adicionar_Parametro("@bamo_docu_numb", SqlDbType.VarChar, myDocumento);
            // The import link is taken from the stored key, so an import set only by key on load
            // is still sent; an empty or null key goes as null.
            if (!string.IsNullOrEmpty(myBamo_bamoi_id))
            {
                oSP.Adicionar_Parametro("@bamo_bamoi_id", SqlDbType.Int, myBamo_bamoi_id);
            }
            else
            {
                oSP.Adicionar_Parametro("@bamo_bamoi_id", SqlDbType.Int, System.DBNull.Value);
            }
            // A whitespace-only key counts as empty here, while the import key above is only
            // checked for null or empty.
            if (!string.IsNullOrWhiteSpace(myBamo_hifn_fkey))
            {
                oSP.Adicionar_Parametro("@bamo_hifn_fkey", SqlDbType.Char, myBamo_hifn_fkey);
            }
            else
            {
                oSP.Adicionar_Parametro("@bamo_hifn_fkey", SqlDbType.Char, System.DBNull.Value);
            }
            if (Chave_Transferencia != Guid.Empty)
            {
                oSP.Adicionar_Parametro("@bamo_chave_transf", SqlDbType.UniqueIdentifier, Chave_Transferencia);
            }
            else
            {
                oSP.Adicionar_Parametro("@bamo_chave_transf", SqlDbType.UniqueIdentifier, System.DBNull.Value);
            }
            // Both conditions must hold: the flag set and a non-blank key; either one missing
            // sends null.
            if (Gravar_Tipo_Pagamento &&
                !string.IsNullOrWhiteSpace(myBamo_acpa_fkey))
            {
                oSP.Adicionar_Parametro("@bamo_acpa_fkey", SqlDbType.Char, myBamo_acpa_fkey);
            }
            else
            {
                oSP.Adicionar_Parametro("@bamo_acpa_fkey", SqlDbType.Char, System.DBNull.Value);
            }
            try
            {
                // The order matters: Carregar throws on a blank ID, so the returned key must be
                // stored before the reload.
                myConexao.Executar_Stored_Procedure(oSP);
                myID = oSP.Retorno_Valor.ToString();
                Carregar();
            }
            catch (Exception ex)
            {
                // Any failure, in execution or in the reload, is rethrown as whatever
                // Erros.Traduzir_Erro returns for it.
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Returns true once the delete procedure has run; failures throw instead of returning
        /// false, and the object's fields are left as they were.
        /// </summary>
        public Boolean Excluir()
        {
            if (String.IsNullOrWhiteSpace(myID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure oSP = new Stored_Procedure("sp_clsMovimento_Bancario_Excluir_ID");
            oSP.Adicionar_Parametro("@ID", SqlDbType.Char, myID);
            try
            {
                myConexao.Executar_Stored_Procedure(oSP);
                return true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Only the date part is sent, so a value at 15:30 goes as midnight of that day; the local
        /// Compensado field is not changed, so call Carregar to see the result.
        /// </summary>
        public void Compensar(DateTime dData)
        {
            if (String.IsNullOrWhiteSpace(myID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure oSP = new Stored_Procedure("sp_clsMovimento_Bancario_Compensar");
            oSP.Adicionar_Parametro("@bamo_pkey", SqlDbType.Char, myID);
            oSP.Adicionar_Parametro("@Data", SqlDbType.DateTime, dData.Date);
            try
            {
                myConexao.Executar_Stored_Procedure(oSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Sends only the key to the undo procedure; like Compensar, it leaves the local fields
        /// untouched.
        /// </summary>
        public void Descompensar()
        {
            if (String.IsNullOrWhiteSpace(myID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure oSP = new Stored_Procedure("sp_clsMovimento_Bancario_Descompensar");
            oSP.Adicionar_Parametro("@bamo_pkey", SqlDbType.Char, myID);
            try
            {
                myConexao.Executar_Stored_Procedure(oSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Returns true when the procedure returned a row and the fields were filled; with no row
        /// it returns false and every field keeps its value.
        /// </summary>
        public Boolean Carregar()
        {
            Stored_Procedure oSP;
            if (String.IsNullOrWhiteSpace(myID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            oSP = new Stored_Procedure("sp_clsMovimento_Bancario_Carregar_ID");
            oSP.Adicionar_Parametro("@ID", SqlDbType.Char, myID);
            try
            {
                myConexao.Carregar_Stored_Procedure(oSP, ConexaoSqlClient.eTipo_Retorno_SP.SP_DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // Only the first table and its first row are used.
            if (oSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(oSP.Retorno_DataSet);
            }
            Boolean bRetorno = oSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed after the row count is taken, so _Carregar_Campos has to
            // finish with it before this point.
            oSP.Retorno_DataSet.Dispose();
            oSP = null;
            return bRetorno;
        }
        /// <summary>
        /// Copies row 0 into the fields. DBNull turns into an empty string through ToString, so
        /// null foreign keys become empty and the lazy getters then return null. The date, boolean
        /// and decimal columns go through Convert, which throws on DBNull, so those columns must be
        /// present.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["bamo_pkey"].ToString();
            myBamo_bacc_fkey = dsQry.Tables[0].Rows[0]["bamo_bacc_fkey"].ToString();
            // Each cached related object is cleared next to its key, so the next read loads the
            // object for the new key and not one held from before.
            myConta_Bancaria = null;
            myData_Referencia = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["bamo_data_refe"]);
            myData_Registro = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["bamo_data_regi"]);
            myDocumento = dsQry.Tables[0].Rows[0]["bamo_docu_numb"].ToString();
            myCompensado = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["bamo_conc"]);
            myValor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["bamo_valu"]);
            // bamo_sald_conc, bamo_sald_notc and bamo_sald feed Saldo_Conciliado,
            // Saldo_Nao_Conciliado and Saldo_Projetado in that order.
            mySaldo_Conciliado = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["bamo_sald_conc"]);
            mySaldo_Nao_Conciliado = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["bamo_sald_notc"]);
            mySaldo_Projetado = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["bamo_sald"]);
            myHistorico = dsQry.Tables[0].Rows[0]["bamo_hist"].ToString();
            myBamo_hifn_fkey = dsQry.Tables[0].Rows[0]["bamo_hifn_fkey"].ToString();
            myHistorico_Bancario = null;
            myBamo_acpa_fkey = dsQry.Tables[0].Rows[0]["bamo_acpa_fkey"].ToString();
            myTipo_Pagamento = null;
            myBamo_bamoi_id = dsQry.Tables[0].Rows[0]["bamo_bamoi_id"].ToString();
            myMovimento_Bancario_Importacao = null;
            Codigo_Banco = dsQry.Tables[0].Rows[0]["bacc_bank_code"].ToString();
        }

        #endregion
    }
}
