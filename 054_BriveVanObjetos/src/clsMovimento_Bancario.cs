/*
 * Represents one bank movement row and loads, inserts and deletes it through stored procedures on
 * the connection held by ClasseBase. Four related records (payment type, bank history, import
 * record and bank account) are each kept as a key string plus an object that is loaded only when
 * first needed. The key is filled by _Carregar_Campos or a setter, and the getter builds and loads
 * the object the first time it is read. Salvar sends the editable fields, takes the new key from
 * the return parameter and calls Carregar. Carregar then refills every field, including the
 * read-only balances, through _Carregar_Campos.
 */
using System;
using System.Data;
using EVRANO;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsMovimento_Bancario : ClasseBase
    {
        #region Default Methods
        //chaves estrangeiras
        #region Atributo Tipo_Pagamento
        private string myBamo_acpa_fkey = String.Empty;
        /// <summary>
        /// Cache for the related payment type; null means not yet loaded or no key. It stays cached
        /// until the setter or _Carregar_Campos replaces it.
        /// </summary>
        private clsTipo_Pagamento myTipo_Pagamento = null;
        public clsTipo_Pagamento Tipo_Pagamento
        {
            get
            {
                // Loads at most once per key: a non-null cache is returned as is, and an empty key
                // returns null without touching the database.
                if (myTipo_Pagamento == null)
                {
                    if ((myBamo_acpa_fkey != String.Empty))
                    {
                        // An open connection is shared, so the load runs on this object's
                        // connection. Otherwise the related object gets its own connection built
                        // from the connection string, and that connection is closed right after
                        // Carregar, so a read leaves no extra connection open.
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            //a conexão da classe que esta sendo carregada pode ser a mesma que esta sendo utilizada na classe em questão
                            myTipo_Pagamento = new clsTipo_Pagamento(mySessao, myConexao);
                            myTipo_Pagamento.ID = myBamo_acpa_fkey;
                            // The bool from Carregar is not checked, so a key with no matching row
                            // still yields an object that holds only its ID.
                            myTipo_Pagamento.Carregar();
                        }
                        else
                        {
                            //como a classe em questão não utiliza conexão, é obrigatório o uso de uma nova conexão
                            myTipo_Pagamento = new clsTipo_Pagamento(mySessao, myConexao.String_Conexao);
                            myTipo_Pagamento.ID = myBamo_acpa_fkey;
                            myTipo_Pagamento.Carregar();
                            //fecha a conexão
                            myTipo_Pagamento.Conexao.Fechar();
                        }
                    }
                }
                return myTipo_Pagamento;
            }
            set
            {
                myTipo_Pagamento = value;
                // Setting null clears the key to empty, so a later read returns null without
                // trying to load.
                myBamo_acpa_fkey = myTipo_Pagamento?.ID ?? String.Empty;
            }
        }
        #endregion
        #region Atributo Historico_Bancario
        /// <summary>
        /// Key of the related bank history record; empty means none, which makes the getter return
        /// null.
        /// </summary>
        private string myBamo_hifn_fkey = String.Empty;
        private clsHistorico_Bancario myHistorico_Bancario = null;
        public clsHistorico_Bancario Historico_Bancario
        {
            get
            {
                if (myHistorico_Bancario == null)
                {
                    // Same load-once pattern as Tipo_Pagamento: the cache is checked first, then
                    // an empty key returns null, then the connection state chooses between the
                    // shared and a temporary connection.
                    if ((myBamo_hifn_fkey != String.Empty))
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            //a conexão da classe que esta sendo carregada pode ser a mesma que esta sendo utilizada na classe em questão
                            myHistorico_Bancario = new clsHistorico_Bancario(mySessao, myConexao);
                            myHistorico_Bancario.ID = myBamo_hifn_fkey;
                            myHistorico_Bancario.Carregar();
                        }
                        else
                        {
                            //como a classe em questão não utiliza conexão, é obrigatório o uso de uma nova conexão
                            myHistorico_Bancario = new clsHistorico_Bancario(mySessao, myConexao.String_Conexao);
                            myHistorico_Bancario.ID = myBamo_hifn_fkey;
                            myHistorico_Bancario.Carregar();
                            //fecha a conexão
                            myHistorico_Bancario.Conexao.Fechar();
                        }
                    }
                }
                return myHistorico_Bancario;
            }
            set
            {
                myHistorico_Bancario = value;
                myBamo_hifn_fkey = myHistorico_Bancario?.ID ?? String.Empty;
            }
        }
        #endregion
        #region Atributo Movimento_Bancario_Importacao
        /// <summary>
        /// Key of the related import record, kept as a string. Salvar sends it as an Int parameter,
        /// or as NULL when empty.
        /// </summary>
        private String myBamo_bamoi_id = String.Empty;
        private clsMovimento_Bancario_Importacao myMovimento_Bancario_Importacao = null;
        public clsMovimento_Bancario_Importacao Movimento_Bancario_Importacao
        {
            get
            {
                if (myMovimento_Bancario_Importacao == null)
                {
                    if ((myBamo_bamoi_id != string.Empty))
                    {
                        if ((myConexao.Estado_Conexao == ConnectionState.Open))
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
                }
                return myMovimento_Bancario_Importacao;
            }
            set
            {
                myMovimento_Bancario_Importacao = value;
                // Same rule as the other setters: assigning null stores an empty key.
                myBamo_bamoi_id = myMovimento_Bancario_Importacao == null ? String.Empty : myMovimento_Bancario_Importacao.ID;
            }
        }
        #endregion
        #region Atributo Conta_Bancaria
        private string myBamo_bacc_fkey = String.Empty;
        private clsConta_Bancaria myConta_Bancaria = null;
        public clsConta_Bancaria Conta_Bancaria
        {
            get
            {
                if (myConta_Bancaria == null)
                {
                    if ((myBamo_bacc_fkey != String.Empty))
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            //a conexão da classe que esta sendo carregada pode ser a mesma que esta sendo utilizada na classe em questão
                            myConta_Bancaria = new clsConta_Bancaria(mySessao, myConexao);
                            // The bank account is identified through Pkey rather than ID, and its
                            // setter stores Pkey back into the key.
                            myConta_Bancaria.Pkey = myBamo_bacc_fkey;
                            myConta_Bancaria.Carregar();
                        }
                        else
                        {
                            //como a classe em questão não utiliza conexão, é obrigatório o uso de uma nova conexão
                            myConta_Bancaria = new clsConta_Bancaria(mySessao, myConexao.String_Conexao);
                            myConta_Bancaria.Pkey = myBamo_bacc_fkey;
                            myConta_Bancaria.Carregar();
                            //fecha a conexão
                            myConta_Bancaria.Conexao.Fechar();
                        }
                    }
                }
                return myConta_Bancaria;
            }
            set
            {
                myConta_Bancaria = value;
                myBamo_bacc_fkey = myConta_Bancaria?.Pkey ?? String.Empty;
            }
        }
        #endregion

        //propriedades
        private string myID = String.Empty;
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
        /// DateTime.MinValue marks a reference date that was never set or loaded.
        /// </summary>
        private DateTime myData_Referencia = DateTime.MinValue;
        public DateTime Data_Referencia
        {
            get
            {
                return myData_Referencia;
            }
            set
            {
                myData_Referencia = value;
            }
        }

        /// <summary>
        /// Salvar does not send Data_Registro, so after a save its value is the one the database
        /// returns on Carregar.
        /// </summary>
        private DateTime myData_Registro = DateTime.MinValue;
        public DateTime Data_Registro
        {
            get
            {
                return myData_Registro;
            }
            set
            {
                myData_Registro = value;
            }
        }

        private string myDocumento = String.Empty;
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

        private bool myCompensado = false;
        public bool Compensado
        {
            get
            {
                return myCompensado;
            }
            set
            {
                myCompensado = value;
            }
        }

        private Double myValor = 0;
        public Double Valor
        {
            get
            {
                return myValor;
            }
            set
            {
                myValor = value;
            }
        }

        /// <summary>
        /// The three balances have no setter and only _Carregar_Campos fills them. They read 0
        /// until the object is loaded, or until a Salvar reloads it.
        /// </summary>
        private Double mySaldo_Conciliado = 0;
        public Double Saldo_Conciliado
        {
            get
            {
                return mySaldo_Conciliado;
            }
        }

        private Double mySaldo_Nao_Conciliado = 0;
        public Double Saldo_Nao_Conciliado
        {
            get
            {
                return mySaldo_Nao_Conciliado;
            }
        }

        private Double mySaldo_Projetado = 0;
        public Double Saldo_Projetado
        {
            get
            {
                return mySaldo_Projetado;
            }
        }

        private string myHistorico = String.Empty;
        public string Historico
        {
            get
            {
                return myHistorico;
            }
            set
            {
                myHistorico = value;
            }
        }


        #endregion
        public clsMovimento_Bancario(clsSessao objSessao) : base(objSessao)
        {

        }

        public clsMovimento_Bancario(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }

        public clsMovimento_Bancario(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }

        public void Salvar()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsMovimento_Bancario_Salvar_Inserir");
            // The new row's key comes back in this 26-character output parameter and becomes myID
            // after execution.
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Char, 26);
            objSP.Adicionar_Parametro("@bamo_bacc_fkey", SqlDbType.Char, myBamo_bacc_fkey);
            objSP.Adicionar_Parametro("@bamo_data_refe", SqlDbType.DateTime, myData_Referencia);
            objSP.Adicionar_Parametro("@bamo_valu", SqlDbType.Decimal, myValor);
            // Compensado is sent as 0 or 1: Convert.ToInt16(true) is 1 and Convert.ToInt16(false)
            // is 0.
            objSP.Adicionar_Parametro("@bamo_conc", SqlDbType.Int, Convert.ToInt16(myCompensado));
            objSP.Adicionar_Parametro("@bamo_hist", SqlDbType.VarChar, myHistorico);
            objSP.Adicionar_Parametro("@bamo_docu_numb", SqlDbType.VarChar, myDocumento);
            // The stored key is checked, so an import set only by key on load is still sent; an
            // empty or null key is sent as NULL.
            if (!string.IsNullOrEmpty(myBamo_bamoi_id))
                objSP.Adicionar_Parametro("@bamo_bamoi_id", System.Data.SqlDbType.Int, myBamo_bamoi_id);
            else
                objSP.Adicionar_Parametro("@bamo_bamoi_id", System.Data.SqlDbType.Int, DBNull.Value);

            // Order matters: myID must be set from the return value before Carregar, which throws
            // on a blank ID. The reload then fills Data_Registro and the balances, which only the
            // database supplies.
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                myID = objSP.Retorno_Valor.ToString();
                Carregar();
            }
            catch (Exception exErro)
            {
                // Any failure, including one raised by the reload, is replaced by whatever
                // exception Erros.Traduzir_Erro returns for it.
                throw (Erros.Traduzir_Erro(exErro));
            }
        }

        /// <summary>
        /// Deletes the row with the current ID; a blank or whitespace ID is refused before any
        /// database call. Failure is reported only by throwing, so a returned value is always true.
        /// The fields keep their values after deletion.
        /// </summary>
        public bool Excluir()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));
            }
            Stored_Procedure objSP = new Stored_Procedure("sp_clsMovimento_Bancario_Excluir_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Char, myID);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                return true;
            }
            catch (Exception exErro)
            {
                throw (Erros.Traduzir_Erro(exErro));
            }
        }

        /// <summary>
        /// Reloads this object by ID and returns whether the row exists. When no row comes back,
        /// every field keeps its previous value and the method returns false.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsMovimento_Bancario_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Char, myID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception exErro)
            {
                throw (Erros.Traduzir_Erro(exErro));
            }

            // Only the first row of the first table is read; any extra rows are ignored.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0) { _Carregar_Campos(objSP.Retorno_DataSet); }

            bool bExiste = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed once its fields are copied, so no reference into it may be
            // kept.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bExiste;
        }

        /// <summary>
        /// Copies row 0 into the fields and marks the object loaded. A NULL text or key column
        /// becomes an empty string through DBNull.ToString, which the relation getters treat as no
        /// relation. A NULL date, flag or amount column makes the Convert call throw
        /// InvalidCastException.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["bamo_pkey"].ToString();
            myBamo_bacc_fkey = dsQry.Tables[0].Rows[0]["bamo_bacc_fkey"].ToString();
            // Each key assignment is followed by clearing its cached object, so a reload with a
            // different key cannot leave a stale related record; the next getter read loads it
            // again.
            myConta_Bancaria = null;
            myData_Referencia = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["bamo_data_refe"]);
            myData_Registro = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["bamo_data_regi"]);
            myDocumento = dsQry.Tables[0].Rows[0]["bamo_docu_numb"].ToString();
            myCompensado = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["bamo_conc"]);
            myValor = Convert.ToDouble(dsQry.Tables[0].Rows[0]["bamo_valu"]);
            mySaldo_Conciliado = Convert.ToDouble(dsQry.Tables[0].Rows[0]["bamo_sald_conc"]);
            mySaldo_Nao_Conciliado = Convert.ToDouble(dsQry.Tables[0].Rows[0]["bamo_sald_notc"]);
            mySaldo_Projetado = Convert.ToDouble(dsQry.Tables[0].Rows[0]["bamo_sald"]);
            myHistorico = dsQry.Tables[0].Rows[0]["bamo_hist"].ToString();
            myBamo_hifn_fkey = dsQry.Tables[0].Rows[0]["bamo_hifn_fkey"].ToString();
            myHistorico_Bancario = null;
            myBamo_acpa_fkey = dsQry.Tables[0].Rows[0]["bamo_acpa_fkey"].ToString();
            myTipo_Pagamento = null;
            myBamo_bamoi_id = dsQry.Tables[0].Rows[0]["bamo_bamoi_id"].ToString();
            myMovimento_Bancario_Importacao = null;

        }
    }
}
