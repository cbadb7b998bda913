/*
 * Maps one bank account row to an object and back through stored procedures. The Carregar family
 * fills every field from the first row returned, via _Carregar_Campos, and Salvar inserts when ID
 * is negative or updates otherwise. Related bank, customer, supplier and branch objects are held
 * as foreign-key strings and loaded lazily on first read, reusing the shared connection when it is
 * open. Balance queries, balance recalculation and transfers identify the account by Pkey, so an
 * instance must be loaded, or have Pkey set, before they are called. A transfer writes a debit and
 * a credit movement and recalculates both balances inside one transaction on the same connection.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Extensions;
using Exceptions = CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe criada para tratar contas bancarias do sistema
    /// </summary>
    public class clsConta_Bancaria : ClasseBase
    {
        #region "ENUM"
        private enum eTipo_Saldo
        {
            Compensado,
            Nao_Compensado,
            Projetado
        }

        /// <summary>
        /// The enum values are never stored directly. Salvar writes Nenhum as NULL and the others
        /// as the text "240" or "400" in bacc_type_cnab, and _Carregar_Campos maps any other stored
        /// text back to Nenhum.
        /// </summary>
        public enum eTipo_CNAB_Receber
        {
            /// <summary>
            /// Nenhum is the property's default value, so a new account saves with no CNAB type
            /// unless one is set.
            /// </summary>
            Nenhum,
            CNAB_240,
            CNAB_400
        }

        /// <summary>
        /// Restrição de cheques
        /// </summary>
        public enum eRestrCheque
        {
            /// <summary>
            /// Conta aceita cheque e espécie
            /// </summary>
            Livre,
            /// <summary>
            /// Conta aceita somente cheque
            /// </summary>
            Apenas_Cheque,
            /// <summary>
            /// Conta aceita somente espécie
            /// </summary>
            Cheque_Probido
        }
        #endregion

        #region "PROPRIEDADES"
        /// <summary>
        /// Id da conta
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        /// <summary>
        /// Chave da conta
        /// </summary>
        public string Pkey { get; set; } = string.Empty;

        /// <summary>
        /// Número da conta
        /// </summary>
        public string Numero { get; set; } = string.Empty;

        /// <summary>
        /// Número da agência
        /// </summary>
        public string Agencia { get; set; } = string.Empty;

        /// <summary>
        /// Define o caminho para localizar os arquivos para trabalhar com as pastas CNAB
        /// </summary>
        public string Caminho_CNAB { get; set; } = string.Empty;
        /// <summary>
        /// File-name prefix for CNAB work, written to bacc_prefixo_cnab on both insert and update
        /// and read back unchanged.
        /// </summary>
        public string Prefixo_CNAB { get; set; } = string.Empty;

        /// <summary>
        /// Define se o banco utiliza cnab
        /// </summary>
        public eTipo_CNAB_Receber Tipo_CNAB_Receber { get; set; }

        /// <summary>
        /// Nome do titular da conta
        /// </summary>
        public string Titular { get; set; } = string.Empty;

        /// <summary>
        /// Nome da agência
        /// </summary>
        public string Nome_Agencia { get; set; } = string.Empty;

        /// <summary>
        /// Limite de crédito da conta
        /// </summary>
        public decimal Limite { get; set; } = 0;

        /// <summary>
        /// Sent as it stands on every save and read back without a null check. Unlike
        /// Data_Encerramento, there is no conversion between MinValue and NULL.
        /// </summary>
        public DateTime Data_Abertura { get; set; } = DateTime.MinValue;

        /// <summary>
        /// DateTime.MinValue means the account is still open: Salvar writes it as NULL, and
        /// _Carregar_Campos turns a NULL column back into MinValue.
        /// </summary>
        public DateTime Data_Encerramento { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Data em que a conta foi conciliada pela ultima vez
        /// </summary>
        public DateTime Data_Conciliacao { get; private set; } = DateTime.MinValue;

        /// <summary>
        /// Observações da conta
        /// </summary>
        public string Observacoes { get; set; } = string.Empty;

        /// <summary>
        /// Nome do gerente
        /// </summary>
        public string Gerente_Nome { get; set; } = string.Empty;

        /// <summary>
        /// Telefone do gerente
        /// </summary>
        public string Gerente_Fone { get; set; } = string.Empty;

        /// <summary>
        /// E-Mail do gerente
        /// </summary>
        public string Gerente_Email { get; set; } = string.Empty;

        /// <summary>
        /// Conta contábil da conta-corrente
        /// </summary>
        public string Conta_Contabil { get; set; } = string.Empty;

        /// <summary>
        /// Retrição para cheques
        /// </summary>
        public eRestrCheque Restricao_Cheque { get; set; }

        /// <summary>
        /// Cached bank object, null until it is set or first read through Banco, and reset by
        /// _Carregar_Campos.
        /// </summary>
        private clsBanco myBanco;
        /// <summary>
        /// Bank foreign key that Salvar writes on insert. It is the value that persists; the cached
        /// object is only a loaded view of it.
        /// </summary>
        private string myBacc_bank_fkey = string.Empty;
        /// <summary>
        /// Banco da conta
        /// </summary>
        public clsBanco Banco
        {
            get
            {
                // Lazy load that runs only while nothing is cached and a key exists; with no key
                // the getter returns null.
                if (myBanco == null)
                {
                    if (!string.IsNullOrEmpty(myBacc_bank_fkey))
                    {
                        // An open shared connection is reused so the read can join whatever
                        // transaction it carries; otherwise a separate connection is built from
                        // the connection string.
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myBanco = new clsBanco(mySessao, myConexao);
                            // ID must be assigned before Carregar, which loads by it.
                            myBanco.ID = myBacc_bank_fkey;
                            myBanco.Carregar();
                        }
                        else
                        {
                            // This instance owns its own connection, so that connection is closed
                            // right after loading; the returned object keeps its data but holds no
                            // open connection.
                            myBanco = new clsBanco(mySessao, myConexao.String_Conexao);
                            myBanco.ID = myBacc_bank_fkey;
                            myBanco.Carregar();
                            myBanco.Conexao.Fechar();
                        }
                    }
                }
                return myBanco;
            }
            set
            {
                myBanco = value;
                // Assigning null stores a null key, which the getter's IsNullOrEmpty check treats
                // like an empty one; Salvar then passes that null key on insert.
                myBacc_bank_fkey = myBanco?.ID;
            }
        }

        /// <summary>
        /// Cached customer for credit accounts. _Carregar_Campos clears it so the next read reloads
        /// from myBacc_cust_fkey.
        /// </summary>
        private clsCliente myCliente;
        /// <summary>
        /// Customer key. Salvar gives it precedence over the supplier key when both are filled.
        /// </summary>
        private string myBacc_cust_fkey = string.Empty;
        /// <summary>
        /// Cliente, caso conta seja de crédito
        /// </summary>
        public clsCliente Cliente
        {
            get
            {
                if (myCliente == null)
                {
                    // Same pattern as Banco, but the key is tested with the IsNullOrWhiteSpace
                    // extension from CALTARIX.Extensions rather than string.IsNullOrEmpty.
                    if (!myBacc_cust_fkey.IsNullOrWhiteSpace())
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myCliente = new clsCliente(mySessao, myConexao);
                            myCliente.ID = myBacc_cust_fkey;
                            myCliente.Carregar();
                        }
                        else
                        {
                            myCliente = new clsCliente(mySessao, myConexao.String_Conexao);
                            myCliente.ID = myBacc_cust_fkey;
                            myCliente.Carregar();
                            myCliente.Conexao.Fechar();
                        }                        
                    }
                }
                return myCliente;
            }
            set
            {
                myCliente = value;

                // Unlike Banco, a null assignment stores string.Empty, so the key is not null when
                // Salvar checks it.
                if (value != null)
                {
                    myBacc_cust_fkey = myCliente.ID;
                }
                else
                {
                    myBacc_cust_fkey = string.Empty;
                }
            }
        }

        /// <summary>
        /// Cached supplier for credit accounts, cleared on load in the same way as the customer
        /// cache.
        /// </summary>
        private clsFornecedor myFornecedor;
        /// <summary>
        /// Supplier key. Salvar sends it only when the customer key is blank.
        /// </summary>
        private string myBacc_dist_fkey = string.Empty;
        /// <summary>
        /// Fornecedor, caso conta seja de crédito
        /// </summary>
        public clsFornecedor Fornecedor
        {
            get
            {
                if (myFornecedor == null)
                {
                    // Loads the supplier the same way as Cliente: through the shared connection if
                    // it is open, otherwise through a private one that is closed after Carregar.
                    if (!myBacc_dist_fkey.IsNullOrWhiteSpace())
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myFornecedor = new clsFornecedor(mySessao, myConexao);
                            myFornecedor.ID = myBacc_dist_fkey;
                            myFornecedor.Carregar();
                        }
                        else
                        {
                            myFornecedor = new clsFornecedor(mySessao, myConexao.String_Conexao);
                            myFornecedor.ID = myBacc_dist_fkey;
                            myFornecedor.Carregar();
                            myFornecedor.Conexao.Fechar();
                        }                        
                    }
                }
                return myFornecedor;
            }
            set
            {
                myFornecedor = value;

                if (value != null)
                {
                    myBacc_dist_fkey = myFornecedor.ID;
                }
                else
                {
                    myBacc_dist_fkey = string.Empty;
                }
            }
        }

        /// <summary>
        /// Branch key. Filial_ID has no setter, so this value changes only through the Filial
        /// setter or _Carregar_Campos.
        /// </summary>
        private string myBacc_site_fkey = string.Empty;
        /// <summary>
        /// Chave da filial
        /// </summary>
        public string Filial_ID
        {
            get { return myBacc_site_fkey; }
        }

        private clsFilial myFilial;
        /// <summary>
        /// Filial dona da conta
        /// </summary>
        public clsFilial Filial
        {
            get
            {
                // Tests for an exact empty string, so a key made only of whitespace still attempts
                // a load.
                if (myFilial == null && myBacc_site_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFilial = new clsFilial(mySessao, myConexao);
                        myFilial.ID = myBacc_site_fkey;
                        myFilial.Carregar();
                    }
                    else
                    {
                        myFilial = new clsFilial(mySessao, myConexao.String_Conexao);
                        myFilial.ID = myBacc_site_fkey;
                        myFilial.Carregar();
                        // Closes the private connection opened just above; a shared open
                        // connection is left untouched.
                        myFilial.Conexao.Fechar();
                    }                    
                }
                return myFilial;
            }
            set
            {
                myFilial = value;
                if (value != null)
                {
                    myBacc_site_fkey = myFilial.ID;
                }
                else
                {
                    myBacc_site_fkey = string.Empty;
                }
            }
        }
        #endregion

        #region "CONSTRUTORES"

        /// <summary>
        /// Constructor that takes only the session and leaves connection handling to ClasseBase.
        /// </summary>
        public clsConta_Bancaria(clsSessao objSessao) : base(objSessao)
        {
        }

        /// <summary>
        /// Builds on a connection string. When this connection is not open, the lazy getters
        /// construct related objects from the same string.
        /// </summary>
        public clsConta_Bancaria(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Shares an existing connection so this account can take part in a caller's transaction,
        /// as Transferir_Para does for the destination account.
        /// </summary>
        public clsConta_Bancaria(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        #region "METODOS"
        /// <summary>
        /// Grava contas no banco de dados
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objSP;
            // ID starts at int.MinValue, so a never-saved account takes the insert branch. Any
            // value of zero or above is treated as an existing row to update.
            if (ID < 0)
            {
                objSP = new Stored_Procedure("sp_clsConta_Bancaria_Salvar_Inserir");
                // After execution, the procedure's return value becomes the new ID.
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                // Branch, number, agency, bank, customer and supplier are sent only on insert. The
                // update procedure receives none of them, so changing these properties on a saved
                // account has no effect through Salvar.
                objSP.Adicionar_Parametro("@Filial", SqlDbType.VarChar, myBacc_site_fkey, false);
                objSP.Adicionar_Parametro("@bacc_code", SqlDbType.VarChar, Numero, false);
                objSP.Adicionar_Parametro("@bacc_site", SqlDbType.VarChar, Agencia, false);
                objSP.Adicionar_Parametro("@bacc_bank_fkey", SqlDbType.Char, myBacc_bank_fkey, false);
                // At most one owner key is written. A filled customer key wins, the supplier key
                // is used only when there is no customer key, and the other column is sent as
                // NULL; with neither key, both are NULL.
                if (!myBacc_cust_fkey.IsNullOrWhiteSpace())
                {
                    objSP.Adicionar_Parametro("@bacc_cust_fkey", SqlDbType.Char, myBacc_cust_fkey, false);
                    objSP.Adicionar_Parametro("@bacc_dist_fkey", SqlDbType.Char, DBNull.Value, false);
                }
                else if (!myBacc_dist_fkey.IsNullOrWhiteSpace())
                {
                    objSP.Adicionar_Parametro("@bacc_cust_fkey", SqlDbType.Char, DBNull.Value, false);
                    objSP.Adicionar_Parametro("@bacc_dist_fkey", SqlDbType.Char, myBacc_dist_fkey, false);
                }
                else
                {
                    objSP.Adicionar_Parametro("@bacc_cust_fkey", SqlDbType.Char, DBNull.Value, false);
                    objSP.Adicionar_Parametro("@bacc_dist_fkey", SqlDbType.Char, DBNull.Value, false);
                }
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsConta_Bancaria_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@bacc_id", SqlDbType.Int, ID, false);
            }
            
            // From here on, the parameters are common to insert and update.
            objSP.Adicionar_Parametro("@bacc_cnab_path", SqlDbType.VarChar, Caminho_CNAB, false);
            objSP.Adicionar_Parametro("@bacc_prefixo_cnab", SqlDbType.VarChar, Prefixo_CNAB, false);
            // Nenhum and any value outside the enum both become NULL. For example, CNAB_400 is
            // sent as the text "400".
            if (Tipo_CNAB_Receber == eTipo_CNAB_Receber.Nenhum)
            {
                objSP.Adicionar_Parametro("@bacc_type_cnab", SqlDbType.Char, DBNull.Value, false);
            }
            else if (Tipo_CNAB_Receber == eTipo_CNAB_Receber.CNAB_240)
            {
                objSP.Adicionar_Parametro("@bacc_type_cnab", SqlDbType.Char, "240", false);
            }
            else if (Tipo_CNAB_Receber == eTipo_CNAB_Receber.CNAB_400)
            {
                objSP.Adicionar_Parametro("@bacc_type_cnab", SqlDbType.Char, "400", false);
            }
            else
            {
                objSP.Adicionar_Parametro("@bacc_type_cnab", SqlDbType.Char, DBNull.Value, false);
            }
            objSP.Adicionar_Parametro("@bacc_owne_name", SqlDbType.VarChar, Titular, false);
            objSP.Adicionar_Parametro("@bacc_site_alia", SqlDbType.VarChar, Nome_Agencia, false);
            objSP.Adicionar_Parametro("@bacc_mone_limi", SqlDbType.Decimal, Limite, false);
            objSP.Adicionar_Parametro("@bacc_regi_date", SqlDbType.DateTime, Data_Abertura, false);
            if (Data_Encerramento != DateTime.MinValue)
            {
                objSP.Adicionar_Parametro("@bacc_end__date", SqlDbType.DateTime, Data_Encerramento, false);
            }
            else
            {
                objSP.Adicionar_Parametro("@bacc_end__date", SqlDbType.DateTime, DBNull.Value, false);
            }                
        
            objSP.Adicionar_Parametro("@bacc_memo", SqlDbType.VarChar, Observacoes, false);        
            objSP.Adicionar_Parametro("@bacc_mana_name", SqlDbType.VarChar, Gerente_Nome, false);
            objSP.Adicionar_Parametro("@bacc_mana_phon", SqlDbType.VarChar, Gerente_Fone, false);
            objSP.Adicionar_Parametro("@bacc_mana_inet_mail", SqlDbType.VarChar, Gerente_Email, false);
            objSP.Adicionar_Parametro("@bacc_conta_contabil", SqlDbType.VarChar, Conta_Contabil, false);
            // The restriction is stored as two bits that are never both set here: Apenas_Cheque
            // sets only bacc_apenas_cheque, Cheque_Probido sets only bacc_apenas_especie, and
            // Livre or an out-of-range value clears both.
            if (Restricao_Cheque == eRestrCheque.Livre)
            {
                objSP.Adicionar_Parametro("@bacc_apenas_cheque", SqlDbType.Bit, false, false);
                objSP.Adicionar_Parametro("@bacc_apenas_especie", SqlDbType.Bit, false, false);                
            }
            else if (Restricao_Cheque == eRestrCheque.Apenas_Cheque)
            {
                objSP.Adicionar_Parametro("@bacc_apenas_cheque", SqlDbType.Bit, true, false);
                objSP.Adicionar_Parametro("@bacc_apenas_especie", SqlDbType.Bit, false, false);
            }
            else if (Restricao_Cheque == eRestrCheque.Cheque_Probido)
            {
                objSP.Adicionar_Parametro("@bacc_apenas_cheque", SqlDbType.Bit, false, false);
                objSP.Adicionar_Parametro("@bacc_apenas_especie", SqlDbType.Bit, true, false);
            }
            else
            {
                objSP.Adicionar_Parametro("@bacc_apenas_cheque", SqlDbType.Bit, false, false);
                objSP.Adicionar_Parametro("@bacc_apenas_especie", SqlDbType.Bit, false, false);
            }

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                // Database errors are rethrown in the form produced by Traduzir_Erro, not as the
                // raw exception.
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }

            // For an insert, ID is still negative at this point. Updates leave ID and myCarregado
            // as they were.
            if (ID < 0)
            {
                ID = Convert.ToInt32(objSP.Retorno_Valor);
                // Marks the instance as loaded so Eh_Data_Permitida_Conciliacao accepts it without
                // a reload; Data_Conciliacao keeps its current value.
                myCarregado = true;
            }
        }

        /// <summary>
        /// Carrega uma Conta_Bancaria com base nos dados já preeenchidos (ID)
        /// </summary>
        public bool Carregar()
        {
            // At least one key is required, and ID counts as set when it is not negative.
            if (string.IsNullOrWhiteSpace(Pkey) && ID < 0)
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("Pkey ou ID"));
            }

            // One procedure serves both lookup keys, and whichever key is unused is sent as NULL.
            Stored_Procedure objSP = new Stored_Procedure("sp_clsConta_Bancaria_Carregar_ID_V2");

            // ID takes precedence: when both keys are set, Pkey is sent as NULL. For example, ID 7
            // with Pkey filled loads row 7.
            if (ID >= 0)
            {
                objSP.Adicionar_Parametro("@bacc_id", SqlDbType.Int, ID, false);
                objSP.Adicionar_Parametro("@bacc_pkey", SqlDbType.VarChar, DBNull.Value, false);
            }
            else
            {
                objSP.Adicionar_Parametro("@bacc_id", SqlDbType.Int, DBNull.Value, false);
                objSP.Adicionar_Parametro("@bacc_pkey", SqlDbType.VarChar, Pkey, false);
            }            

            try
            {
                // Load errors are translated the same way as in Salvar.
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }

            // With no row, the fields and myCarregado are left as they were, and the method
            // returns false.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bValor = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed only after its row count has been read into bValor.
            objSP.Retorno_DataSet.Dispose();
            return bValor;
        }

        /// <summary>
        /// Retorna uma conta bancária após a pesquisa com base na sequência fornecida
        /// </summary>
        /// <param name="sSequencia">A sequência para localizar a conta</param>
        /// <returns></returns>
        public bool Carregar_Por_Sequencia_Agencia_Conta(string sSequencia)
        {
            Stored_Procedure objSP;

            // Blank or null sequences are rejected before any database call.
            if (string.IsNullOrWhiteSpace(sSequencia))
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.ParametroInvalido_Exception("Sequencia"));
            }

            // The procedure decides how the sequence is matched against agency and account; this
            // method only loads the first row returned.
            objSP = new Stored_Procedure("sp_clsConta_Bancaria_Carregar_Por_Sequencia_Agencia_Conta");
            objSP.Adicionar_Parametro("@Sequencia", SqlDbType.VarChar, sSequencia, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool bValor = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bValor;
        }

        /// <summary>
        /// Loads the first account the procedure returns for the given customer ID. When none
        /// matches, it returns false and leaves the fields untouched.
        /// </summary>
        public bool Carregar_Por_Cliente(string sIdCliente)
        {
            if (string.IsNullOrWhiteSpace(sIdCliente))
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.ParametroInvalido_Exception(nameof(sIdCliente)));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsConta_Bancaria_Carregar_Por_Cliente");
            objSP.Adicionar_Parametro("@ID", SqlDbType.VarChar, sIdCliente, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool bValor = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bValor;
        }
        /// <summary>
        /// Carrega a conta de crédito com base na filial logada
        /// </summary>
        /// <param name="sCliente_ID">ID do cliente</param>
        /// <param name="sFornecedor_ID">ID do fornecedor</param>
        public bool Carregar_Conta_Credito(string sCliente_ID, string sFornecedor_ID)
        {
            // Passes an empty branch, which reaches the procedure as NULL, and bAbrir false, so no
            // account is created.
            return _Conta_Credito(sCliente_ID, sFornecedor_ID, string.Empty, false);
        }

        /// <summary>
        /// Abre uma nova conta de crédito com base nos dados
        /// </summary>
        /// <param name="sCliente_ID">ID do cliente</param>
        /// <param name="sFornecedor_ID">ID do fornecedor</param>
        public void Abrir_Conta_Credito(string sCliente_ID, string sFornecedor_ID, string sFilial_ID)
        {
            // Here the procedure may create the account. A false result, meaning there is still no
            // row, becomes an exception, so callers get either a loaded account or an error.
            if (!_Conta_Credito(sCliente_ID, sFornecedor_ID, sFilial_ID, true))
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.ParametroInvalido_Exception("Conta de crédito"));
            }
        }
        /// <summary>
        /// Carregar conta de credito
        /// </summary>
        /// <param name="sCliente_ID">ID do cliente</param>
        /// <param name="sFornecedor_ID">ID do fornecedor</param>
        /// <param name="sFilial_ID">Filial, vazio para usar a logada</param>
        /// <param name="bAbrir">caso nao exista, abre a conta</param>
        /// <returns></returns>
        private bool _Conta_Credito(string sCliente_ID, string sFornecedor_ID, string sFilial_ID, bool bAbrir)
        {
            Stored_Procedure objSP;
            // Blank customer and blank supplier together are rejected. When both are given, only
            // the customer is sent.
            if (string.IsNullOrWhiteSpace(sCliente_ID) && string.IsNullOrWhiteSpace(sFornecedor_ID))
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("Cliente ou Fornecedor"));
            }

            objSP = new Stored_Procedure("sp_clsConta_Bancaria_Conta_Credito");

            if (!string.IsNullOrWhiteSpace(sCliente_ID))
            {
                objSP.Adicionar_Parametro("@bacc_cust_fkey", SqlDbType.Char, sCliente_ID, false);
                objSP.Adicionar_Parametro("@bacc_dist_fkey", SqlDbType.Char, DBNull.Value, false);
            }
            else
            {
                objSP.Adicionar_Parametro("@bacc_cust_fkey", SqlDbType.Char, DBNull.Value, false);
                objSP.Adicionar_Parametro("@bacc_dist_fkey", SqlDbType.Char, sFornecedor_ID, false);
            }

            if (!string.IsNullOrWhiteSpace(sFilial_ID))
            {
                objSP.Adicionar_Parametro("@Filial", SqlDbType.Char, sFilial_ID, false);
            }
            else
            {
                objSP.Adicionar_Parametro("@Filial", SqlDbType.Char, DBNull.Value, false);
            }

            // This flag lets the same procedure serve both plain lookup and open-if-missing.
            objSP.Adicionar_Parametro("@Abrir", SqlDbType.Bit, bAbrir, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }

            // Covers both a procedure that returns no result set and one that returns an empty
            // table.
            if (objSP.Retorno_DataSet.Tables.Count == 0 || objSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                objSP.Retorno_DataSet.Dispose();
                return false;
            }
            else
            {
                // Only bacc_id is taken from this result; Carregar reads the full row again.
                ID = Convert.ToInt32(objSP.Retorno_DataSet.Tables[0].Rows[0]["bacc_id"]);
                // Clearing Pkey drops any key left from a previous account, so a failed Carregar
                // does not leave a mismatched ID and Pkey pair.
                Pkey = string.Empty;
                objSP.Retorno_DataSet.Dispose();
                // The result of Carregar becomes the result here, so true means the account was
                // both found and fully loaded.
                return Carregar();               
            }            
        }

        /// <summary>
        /// Preenche os campos com base no dataset
        /// </summary>
        /// <param name="dsQry">Dataset com o dados</param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Flags the instance as loaded, which Eh_Data_Permitida_Conciliacao requires. The flag
            // is set before any column is read.
            myCarregado = true;
            // Reads the first row of the first table; every caller in this class checks that a row
            // exists first.
            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["bacc_id"]);
            Pkey = dsQry.Tables[0].Rows[0]["bacc_pkey"].ToString();
            // The branch key is passed through CALTARIX_Pegar_Direita(3) before it is kept, so
            // Filial_ID may differ from the raw column value.
            myBacc_site_fkey = dsQry.Tables[0].Rows[0]["bacc_site_fkey"].ToString().CALTARIX_Pegar_Direita(3);
            // Each cached related object is cleared next to its key, so the lazy getters reload
            // against the new keys instead of returning an object from the previous account.
            myFilial = null;
            Numero = dsQry.Tables[0].Rows[0]["bacc_code"].ToString();
            // The agency is trimmed while the number is kept as stored, so trailing spaces in
            // bacc_code survive a load.
            Agencia = dsQry.Tables[0].Rows[0]["bacc_site"].ToString().Trim();

            myBacc_bank_fkey = dsQry.Tables[0].Rows[0]["bacc_bank_fkey"].ToString();
            myBanco = null;

            Caminho_CNAB = dsQry.Tables[0].Rows[0]["bacc_cnab_path"].ToString();
            Prefixo_CNAB = dsQry.Tables[0].Rows[0]["bacc_prefixo_cnab"].ToString();
            myBacc_cust_fkey = dsQry.Tables[0].Rows[0]["bacc_cust_fkey"].ToString();
            myCliente = null;
            myBacc_dist_fkey = dsQry.Tables[0].Rows[0]["bacc_dist_fkey"].ToString();
            myFornecedor = null;
            // This is the inverse of the mapping in Salvar. Only "240" and "400" are recognized,
            // and NULL, which ToString turns into an empty string, gives Nenhum.
            if (dsQry.Tables[0].Rows[0]["bacc_type_cnab"].ToString() == "240")
            {
                Tipo_CNAB_Receber = eTipo_CNAB_Receber.CNAB_240;
            }
            else if (dsQry.Tables[0].Rows[0]["bacc_type_cnab"].ToString() == "400")
            {
                Tipo_CNAB_Receber = eTipo_CNAB_Receber.CNAB_400;
            }
            else
            {
                Tipo_CNAB_Receber = eTipo_CNAB_Receber.Nenhum;
            }

            Titular = dsQry.Tables[0].Rows[0]["bacc_owne_name"].ToString();
            Nome_Agencia = dsQry.Tables[0].Rows[0]["bacc_site_alia"].ToString();
            // These conversions have no DBNull check, so the row must carry values for the limit,
            // the opening date and both restriction bits.
            Limite = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["bacc_mone_limi"]);
            Data_Abertura = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["bacc_regi_date"]);

            if (!(dsQry.Tables[0].Rows[0]["bacc_end__date"].Equals(DBNull.Value)))
            {
                Data_Encerramento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["bacc_end__date"]);
            }
            else
            {
                Data_Encerramento = DateTime.MinValue;
            }            

            Observacoes = dsQry.Tables[0].Rows[0]["bacc_memo"].ToString();
            Gerente_Nome = dsQry.Tables[0].Rows[0]["bacc_mana_name"].ToString();
            Gerente_Fone = dsQry.Tables[0].Rows[0]["bacc_mana_phon"].ToString();
            Gerente_Email = dsQry.Tables[0].Rows[0]["bacc_mana_inet_mail"].ToString();
            Conta_Contabil = dsQry.Tables[0].Rows[0]["bacc_conta_contabil"].ToString();
            // The cheque bit is read first, so a row with both bits set loads as Apenas_Cheque.
            if (Convert.ToBoolean(dsQry.Tables[0].Rows[0]["bacc_apenas_cheque"]) == true)
            {
                Restricao_Cheque = eRestrCheque.Apenas_Cheque;
            }
            else if (Convert.ToBoolean(dsQry.Tables[0].Rows[0]["bacc_apenas_especie"]) == true)
            {
                Restricao_Cheque = eRestrCheque.Cheque_Probido;
            }
            else
            {
                Restricao_Cheque = eRestrCheque.Livre;
            }

            // Data_Conciliacao has a private setter and is filled only here. NULL means there has
            // been no conciliation yet and becomes MinValue.
            if (!dsQry.Tables[0].Rows[0]["bacc_data_conciliacao"].Equals(DBNull.Value))
            {
                Data_Conciliacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["bacc_data_conciliacao"]);
            }
            else
            {
                Data_Conciliacao = DateTime.MinValue;
            }                   
        }

        /// <summary>
        /// Verifica se a data é posterior à data da última conciliação bancária da conta
        /// </summary>
        /// <param name="dData">Data a ser verificada</param>
        /// <returns></returns>
        public bool Eh_Data_Permitida_Conciliacao(DateTime dData)
        {
            // Requires a load, or an insert through Salvar, so the check has a known account
            // state.
            if (! myCarregado)
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("Conta_Bancaria"));
            }

            // Only calendar days are compared, and the test is strict: a conciliation on day D
            // rejects any time on D and accepts D plus one. With no conciliation, MinValue lets
            // any later date pass.
            return dData.Date > this.Data_Conciliacao.Date;
        }

        /// <summary>
        /// Recalcula o saldo da conta bancaria a partir da data especificada
        /// </summary>
        /// <param name="dData_Referencia">Data inicial</param>
        public void Recalcular_Saldo(DateTime dData_Referencia)
        {
            // Uses Pkey, not ID, so an account known only by ID must be loaded first.
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsConta_Bancaria_Recalcular_Saldo_Conjunto");
            // This method passes only the account key and the starting date; the procedure decides
            // how the balances are rebuilt.
            objSP.Adicionar_Parametro("@bamo_bacc_fkey", SqlDbType.Char, Pkey, false);
            objSP.Adicionar_Parametro("@Data_Referencia", SqlDbType.DateTime, dData_Referencia, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }
        }

        #region "SALDO_TIPOS"
        /// <summary>
        /// Pega o saldo compensado até uma data
        /// </summary>
        /// <param name="dData_Referencia">Referêcia para cálcular Saldo</param>
        /// <returns></returns>
        public decimal Pegar_Saldo_Compensado(DateTime dData_Referencia)
        {
            return _Pegar_Saldo(eTipo_Saldo.Compensado, dData_Referencia);
        }

        /// <summary>
        /// Pega o saldo compensado para a data atual
        /// </summary>
        /// <returns></returns>
        public decimal Pegar_Saldo_Compensado()
        {
            // DateTime.MinValue here is a marker that _Pegar_Saldo turns into a NULL reference
            // date.
            return _Pegar_Saldo(eTipo_Saldo.Compensado, DateTime.MinValue);
        }

        /// <summary>
        /// Pega o saldo não compensado atá uma data
        /// </summary>
        /// <param name="dData_Referencia">Referêcia para cálcular Saldo</param>
        /// <returns></returns>
        public decimal Pegar_Saldo_Nao_Compensado(DateTime dData_Referencia)
        {
            return _Pegar_Saldo(eTipo_Saldo.Nao_Compensado, dData_Referencia);
        }

        /// <summary>
        /// Pega o saldo não compensado para a data atual
        /// </summary>
        /// <returns></returns>
        public decimal Pegar_Saldo_Nao_Compensado()
        {
            return _Pegar_Saldo(eTipo_Saldo.Nao_Compensado, DateTime.MinValue);
        }

        /// <summary>
        /// Pega o saldo projetado até uma data
        /// </summary>
        /// <param name="dData_Referencia">Referêcia para cálcular Saldo</param>
        /// <returns></returns>
        public decimal Pegar_Saldo_Projetado(DateTime dData_Referencia)
        {
            return _Pegar_Saldo(eTipo_Saldo.Projetado, dData_Referencia);
        }

        /// <summary>
        /// Pega o saldo projetado atá a data atual
        /// </summary>
        /// <returns></returns>
        public decimal Pegar_Saldo_Projetado()
        {
            return _Pegar_Saldo(eTipo_Saldo.Projetado, DateTime.MinValue);
        }

        /// <summary>
        /// Pega um dos tipos de saldo possíveis
        /// </summary>
        /// <param name="Tipo_Saldo">Tipo de busca</param>
        /// <param name="dData_Referencia">Referência até aonde o saldo ira ser consultado</param>
        /// <returns></returns>
        private decimal _Pegar_Saldo(eTipo_Saldo Tipo_Saldo, DateTime dData_Referencia)
        {
            // Stays 0 when the procedure returns no row.
            decimal dSaldo = 0;

            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsConta_Bancaria_Pegar_Saldo");
            objSP.Adicionar_Parametro("@bamo_bacc_fkey", SqlDbType.Char, Pkey, false);
            // The enum goes as its ordinal; for example, Projetado becomes 2.
            objSP.Adicionar_Parametro("@tipo_saldo", SqlDbType.TinyInt, Convert.ToInt16(Tipo_Saldo), false);
            // MinValue is the no-date marker and is sent as NULL; any other date goes as it
            // stands.
            if (dData_Referencia == DateTime.MinValue)
            {
                objSP.Adicionar_Parametro("@Data_Referencia", SqlDbType.DateTime, DBNull.Value, false);
            }
            else
            {
                objSP.Adicionar_Parametro("@Data_Referencia", SqlDbType.DateTime, dData_Referencia, false);
            }

            // There is no try/catch here, so database errors reach the caller untranslated, unlike
            // in the load and save methods.
            myConexao.Carregar_Stored_Procedure(objSP);

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                dSaldo = Convert.ToDecimal(objSP.Retorno_DataSet.Tables[0].Rows[0]["Saldo"]);
            }

            objSP = null;

            return dSaldo;
        }
        #endregion "SALDO_TIPOS"
        #region "TRANSFERIR"

        /// <summary>
        /// Faz uma transferência entre duas contas bancárias
        /// </summary>
        /// <param name="dData_Movimento">Data da transferencia</param>
        /// <param name="objConta_Bancaria_Destino">Conta destino</param>
        /// <param name="dValor">Valor a transferir</param>
        /// <param name="sDocumento_Extrato">Documento dos movimentos gerados</param>
        /// <param name="sHistorico_Extrato">Histórico dos movimentos gerados</param>
        /// <param name="objMovimento_Bancario_Importacao">Movimento de origem</param>
        /// <returns></returns>
        public bool Transferir_Para(DateTime dData_Movimento, clsConta_Bancaria objConta_Bancaria_Destino, decimal dValor, string sDocumento_Extrato, string sHistorico_Extrato, clsMovimento_Bancario_Importacao objMovimento_Bancario_Importacao)
        {
            // Convenience overload that passes null for the bank history and payment type and
            // forwards the import movement.
            return Transferir_Para(dData_Movimento, objConta_Bancaria_Destino, dValor,
                sDocumento_Extrato, sHistorico_Extrato, null, null, objMovimento_Bancario_Importacao);
        }

        /// <summary>
        /// Faz uma transferência entre duas contas bancárias
        /// </summary>
        /// <param name="dData_Movimento">Data da transferencia</param>
        /// <param name="objConta_Bancaria_Destino">Conta destino</param>
        /// <param name="dValor">Valor a transferir</param>
        /// <param name="sDocumento_Extrato">Documento dos movimentos gerados</param>
        /// <param name="sHistorico_Extrato">Histórico dos movimentos gerados</param>
        /// <returns></returns>
        public bool Transferir_Para(DateTime dData_Movimento, clsConta_Bancaria objConta_Bancaria_Destino, decimal dValor, string sDocumento_Extrato, string sHistorico_Extrato)
        {
            // Passes null for the bank history and payment type; through the seven-argument
            // overload, the import movement is null too.
            return Transferir_Para(dData_Movimento, objConta_Bancaria_Destino, dValor,
                sDocumento_Extrato, sHistorico_Extrato, null, null);
        }

        /// <summary>
        /// Faz uma transferência entre duas contas bancárias
        /// </summary>
        /// <param name="dData_Movimento">Data da transferencia</param>
        /// <param name="objConta_Bancaria_Destino">Conta destino</param>
        /// <param name="dValor">Valor a transferir</param>
        /// <param name="sDocumento_Extrato">Documento dos movimentos gerados</param>
        /// <param name="sHistorico_Extrato">Histórico dos movimentos gerados</param>
        /// <param name="objHistorico_Bancario">Histórico bancário</param>
        /// <param name="objTipo_Pagamento">Tipo de pagamento</param>
        /// <returns></returns>
        public bool Transferir_Para(DateTime dData_Movimento, clsConta_Bancaria objConta_Bancaria_Destino,
            decimal dValor, string sDocumento_Extrato, string sHistorico_Extrato, clsHistorico_Bancario objHistorico_Bancario, clsTipo_Pagamento objTipo_Pagamento)
        {
            // Forwards with no import movement. Every overload ends in the eight-argument version
            // below.
            return Transferir_Para(dData_Movimento, objConta_Bancaria_Destino, dValor,
                sDocumento_Extrato, sHistorico_Extrato, objHistorico_Bancario,
                objTipo_Pagamento, null);
        }

        /// <summary>
        /// Faz uma transferência entre duas contas bancárias
        /// </summary>
        /// <param name="dData_Movimento">Data da transferencia</param>
        /// <param name="objConta_Bancaria_Destino">Conta destino</param>
        /// <param name="dValor">Valor a transferir</param>
        /// <param name="sDocumento_Extrato">Documento dos movimentos gerados</param>
        /// <param name="sHistorico_Extrato">Histórico dos movimentos gerados</param>
        /// <param name="objHistorico_Bancario">Histórico bancário</param>
        /// <param name="objTipo_Pagamento">Tipo de pagamento</param>
        /// <param name="objMovimento_Bancario_Importacao">Movimento de origem</param>
        /// <returns></returns>
        public bool Transferir_Para(DateTime dData_Movimento, clsConta_Bancaria objConta_Bancaria_Destino,
            decimal dValor, string sDocumento_Extrato, string sHistorico_Extrato, clsHistorico_Bancario objHistorico_Bancario, clsTipo_Pagamento objTipo_Pagamento, clsMovimento_Bancario_Importacao objMovimento_Bancario_Importacao)
        {
            // The origin is identified by Pkey, so it must be loaded or have Pkey set; the
            // destination needs only its Pkey.
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            if (objConta_Bancaria_Destino == null)
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.ParametroInvalido_Exception(nameof(objConta_Bancaria_Destino)));
            }

            //Nao posso transferir da mesma conta bancaria pera mesma conta bancaria
            if (Pkey.ToUpper() == objConta_Bancaria_Destino.Pkey.ToUpper())
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exception("A conta de Origem e Destino não pode ser a mesma"));
            }

            // Zero and negative amounts are rejected; the sign of each movement is set below.
            if (dValor <= 0)
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exception("O valor transferido deve ser maior que zero."));
            }

            // One GUID is stored on both movements so the debit and the credit can be matched as
            // the two halves of this transfer.
            Guid Chave_Transferencia = Guid.NewGuid();

            // The transaction covers both movements and both recalculations, all of which run on
            // myConexao.
            myConexao.Transacao_Begin();
            try
            {
                //Tira da conta de origem
                clsMovimento_Bancario objMov_Banc = new clsMovimento_Bancario(mySessao, myConexao);
                objMov_Banc.Conta_Bancaria = this;
                objMov_Banc.Data_Referencia = dData_Movimento;
                objMov_Banc.Documento = sDocumento_Extrato;
                objMov_Banc.Historico = sHistorico_Extrato;
                objMov_Banc.Historico_Bancario = objHistorico_Bancario;
                // The debit is the negated amount. For example, transferring 150 writes -150 here
                // and +150 on the destination.
                objMov_Banc.Valor = dValor * -1;
                objMov_Banc.Tipo_Pagamento = objTipo_Pagamento;
                // Both movements are saved as already compensated.
                objMov_Banc.Compensado = true;
                objMov_Banc.Movimento_Bancario_Importacao = objMovimento_Bancario_Importacao;
                objMov_Banc.Chave_Transferencia = Chave_Transferencia;
                objMov_Banc.Salvar();
                // The origin balance is recalculated from the movement date after the debit is
                // saved, so the debit is included.
                Recalcular_Saldo(dData_Movimento);

                //Coloca na conta de destino
                objMov_Banc = new clsMovimento_Bancario(mySessao, myConexao);
                objMov_Banc.Conta_Bancaria = objConta_Bancaria_Destino;
                objMov_Banc.Data_Referencia = dData_Movimento;
                objMov_Banc.Documento = sDocumento_Extrato;
                objMov_Banc.Historico = sHistorico_Extrato;
                objMov_Banc.Historico_Bancario = objHistorico_Bancario;
                objMov_Banc.Valor = dValor;
                objMov_Banc.Tipo_Pagamento = objTipo_Pagamento;
                objMov_Banc.Compensado = true;
                objMov_Banc.Movimento_Bancario_Importacao = objMovimento_Bancario_Importacao;
                objMov_Banc.Chave_Transferencia = Chave_Transferencia;
                objMov_Banc.Salvar();
                // A fresh instance holding only the destination Pkey is built on the same
                // connection. Its recalculation therefore runs inside this transaction, whatever
                // connection the caller's destination object uses.
                clsConta_Bancaria objConta_Destino_Transacao = new clsConta_Bancaria(mySessao, myConexao);
                objConta_Destino_Transacao.Pkey = objConta_Bancaria_Destino.Pkey;
                objConta_Destino_Transacao.Recalcular_Saldo(dData_Movimento);

                myConexao.Transacao_Commit(false);
            }
            catch
            {
                // A failure at any step undoes both movements, and throw; rethrows the original
                // exception with its stack.
                myConexao.Transacao_Rollback();
                throw;
            }

            // Reached only after the commit. Failures surface as exceptions, never as false.
            return true;
        }
        #endregion "TRANSFERIR"

        /// <summary>
        /// Reads one CNAB parameter value for this account by its Pkey and the parameter key. The
        /// result must contain a row, since Rows[0] is read directly.
        /// </summary>
        public string Pegar_Parametros_CNAB(string sParametro)
        {
            string sRetorno = string.Empty;
            Stored_Procedure objSP = new Stored_Procedure("sp_clsConta_Bancaria_Bank_Account_CNABParameters");
            objSP.Adicionar_Parametro("@bacp_bacc_Fkey", SqlDbType.VarChar, Pkey, false);
            objSP.Adicionar_Parametro("@bacp_cnpa_Fkey", SqlDbType.VarChar, sParametro, false);
            myConexao.Carregar_Stored_Procedure(objSP);
            // Returns bacp_valu as text; a NULL value comes back as an empty string.
            return objSP.Retorno_DataSet.Tables[0].Rows[0]["bacp_valu"].ToString();
        }

        /// <summary>
        /// Pega o sequencial para criar o nome do arquivo do CNAB
        /// </summary>
        /// <param name="sBacc_Pkey">Conta bancária que necessitar gerar o sequencial</param>
        /// <returns></returns>
        public string Pegar_Sequencial_Diario_CNAB_File(string sBacc_Pkey)
        {
            string sRetorno = string.Empty;
            // Works on the key passed in, not on this instance's Pkey, so it can be called for any
            // account.
            Stored_Procedure objSP = new Stored_Procedure("sp_clsConta_Bancaria_Bank_Account_CNAB_File");
            objSP.Adicionar_Parametro("@cnfi_Bacc_Fkey", SqlDbType.VarChar,sBacc_Pkey, false);
            myConexao.Carregar_Stored_Procedure(objSP);
            // Returns cnfi_sequ as text; any numbering logic lives in the procedure, and the
            // result must contain a row.
            return objSP.Retorno_DataSet.Tables[0].Rows[0]["cnfi_sequ"].ToString();
        }
        #endregion
    }
}
