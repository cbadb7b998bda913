/*
 * Represents one financial movement against a payable title and moves it between the object and
 * the database through stored procedures. Each related record is held twice: as a key string that
 * _Carregar_Campos fills, and as a cached object that the matching property getter loads on first
 * access. Carregar fetches a row by ID or Pkey. Gerar_Movimento inserts the movement and then
 * updates the title's balances, both inside one transaction. Excluir deletes a movement by Pkey
 * and hands back the bank account and statement date that the procedure returns.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Uses mySessao, myConexao and myCarregado from ClasseBase; myCarregado becomes true after a
    /// successful load or Gerar_Movimento and false after Excluir.
    /// </summary>
    public class clsTitulo_Pagar_Movimento : ClasseBase
    {
        #region ' Variaveis Privadas '
        /// <summary>
        /// Key strings for the related records. An empty string means no reference, and the lazy
        /// getters below skip loading while their key is empty.
        /// </summary>
        private string myPamo_Topa_Fkey = string.Empty;
        private string myPamo_bamoi_id = string.Empty;
        private string myPamo_mov_estornado_pamo_fkey = string.Empty;
        private string myPamo_Acpa_Fkey = string.Empty;
        private string myPamo_Bamo_Fkey = string.Empty;
        private string myPamo_Mofi_Fkey = string.Empty;
        private string myPamo_brti_id = string.Empty;
        #endregion
        #region ' Propriedades Publicas '
        /// <summary>
        /// ID and Sequencia use Int32.MinValue to mean "not loaded". Carregar treats an ID still at
        /// MinValue as absent and searches by Pkey instead.
        /// </summary>
        public Int32 ID { get; private set; } = Int32.MinValue;
        public string Pkey { get; set; } = string.Empty;
        public decimal Valor { get; set; }
        public Int32 Sequencia { get; private set; } = Int32.MinValue;
        /// <summary>
        /// Gerar_Movimento writes Lote as NULL when it is zero, negative or Int32.MinValue, and
        /// _Carregar_Campos maps a NULL pamo_lote back to Int32.MinValue.
        /// </summary>
        public Int32 Lote { get; set; } = Int32.MinValue;
        public string Observacoes_Cheque { get; set; } = string.Empty;
        public DateTime Data_Movimento { get; set; } = DateTime.MinValue;
        public string Observacoes { get; set; } = string.Empty;
        /// <summary>
        /// Only _Carregar_Campos fills these; Gerar_Movimento sends the server date and the
        /// movement type's Nome instead of reading these properties.
        /// </summary>
        public DateTime Data_Registro { get; private set; } = DateTime.MinValue;
        public string Tipo_Movimento_Financeiro_Descricao { get; private set; } = string.Empty;
        /// <summary>
        /// Returns the stored key without loading the title, so it costs no database call.
        /// </summary>
        public string Titulo_Pagar_ID
        {
            get { return myPamo_Topa_Fkey; }
        }
        /// <summary>
        /// When nothing is cached and a key exists, builds a clsTitulo_Pagar with that key and
        /// calls Carregar. If this object's connection is open, the load runs on that same
        /// connection; otherwise it opens a new one from the connection string and closes it
        /// afterwards, so the cached title keeps a closed connection. Every relation getter below
        /// follows this pattern.
        /// </summary>
        internal clsTitulo_Pagar Titulo_Pagar
        {
            get
            {
                if (myTitulo_Pagar == null && myPamo_Topa_Fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myTitulo_Pagar = new clsTitulo_Pagar(mySessao, myConexao);
                        myTitulo_Pagar.Pkey = myPamo_Topa_Fkey;
                        myTitulo_Pagar.Carregar();
                    }
                    else
                    {
                        myTitulo_Pagar = new clsTitulo_Pagar(mySessao, myConexao.String_Conexao);
                        myTitulo_Pagar.Pkey = myPamo_Topa_Fkey;
                        myTitulo_Pagar.Carregar();
                        myTitulo_Pagar.Conexao.Fechar();
                    }
                }
                return myTitulo_Pagar;
            }
            set
            {
                // Copies the title's Pkey into the key, so later reloads and the Titulo_Pagar_ID
                // property stay in step with the assigned object.
                myTitulo_Pagar = value;
                myPamo_Topa_Fkey = myTitulo_Pagar.Pkey;
            }
        }
        private clsTitulo_Pagar myTitulo_Pagar = null;
        public string Movimento_Bancario_Importacao_ID
        {
            get { return myPamo_bamoi_id; }
        }
        /// <summary>
        /// Lazily loads the import record by its ID string, using the same open-or-new-connection
        /// rule as Titulo_Pagar.
        /// </summary>
        public clsMovimento_Bancario_Importacao Movimento_Bancario_Importacao
        {
            get
            {
                if (myMovimento_Bancario_Importacao == null && myPamo_bamoi_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myMovimento_Bancario_Importacao = new clsMovimento_Bancario_Importacao(mySessao, myConexao);
                        myMovimento_Bancario_Importacao.ID = myPamo_bamoi_id;
                        myMovimento_Bancario_Importacao.Carregar();
                    }
                    else
                    {
                        myMovimento_Bancario_Importacao = new clsMovimento_Bancario_Importacao(mySessao, myConexao.String_Conexao);
                        myMovimento_Bancario_Importacao.ID = myPamo_bamoi_id;
                        myMovimento_Bancario_Importacao.Carregar();
                        myMovimento_Bancario_Importacao.Conexao.Fechar();
                    }
                }
                return myMovimento_Bancario_Importacao;
            }
            set
            {
                myMovimento_Bancario_Importacao = value;
                // Assigning null clears the cached object and stores a null key, not an empty
                // string.
                myPamo_bamoi_id = myMovimento_Bancario_Importacao?.ID;
            }
        }
        private clsMovimento_Bancario_Importacao myMovimento_Bancario_Importacao = null;
        public string Movimento_Original_Estornado_ID
        {
            get { return myPamo_mov_estornado_pamo_fkey; }
        }
        /// <summary>
        /// Loads another clsTitulo_Pagar_Movimento by Pkey. That object loads its own relations
        /// lazily, so following a chain of reversals costs one load per access.
        /// </summary>
        public clsTitulo_Pagar_Movimento Movimento_Original_Estornado
        {
            get
            {
                if (myMovimento_Original_Estornado == null && myPamo_mov_estornado_pamo_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myMovimento_Original_Estornado = new clsTitulo_Pagar_Movimento(mySessao, myConexao);
                        myMovimento_Original_Estornado.Pkey = myPamo_mov_estornado_pamo_fkey;
                        myMovimento_Original_Estornado.Carregar();
                    }
                    else
                    {
                        myMovimento_Original_Estornado = new clsTitulo_Pagar_Movimento(mySessao, myConexao.String_Conexao);
                        myMovimento_Original_Estornado.Pkey = myPamo_mov_estornado_pamo_fkey;
                        myMovimento_Original_Estornado.Carregar();
                        myMovimento_Original_Estornado.Conexao.Fechar();
                    }
                }
                return myMovimento_Original_Estornado;
            }
            set
            {
                myMovimento_Original_Estornado = value;
                myPamo_mov_estornado_pamo_fkey = myMovimento_Original_Estornado.Pkey;
            }
        }
        private clsTitulo_Pagar_Movimento myMovimento_Original_Estornado = null;
        public string Tipo_Pagamento_ID
        {
            get { return myPamo_Acpa_Fkey; }
        }
        /// <summary>
        /// Lazily loads the payment type by ID when its key is non-empty.
        /// </summary>
        public clsTipo_Pagamento Tipo_Pagamento
        {
            get
            {
                if (myTipo_Pagamento == null && myPamo_Acpa_Fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myTipo_Pagamento = new clsTipo_Pagamento(mySessao, myConexao);
                        myTipo_Pagamento.ID = myPamo_Acpa_Fkey;
                        myTipo_Pagamento.Carregar();
                    }
                    else
                    {
                        myTipo_Pagamento = new clsTipo_Pagamento(mySessao, myConexao.String_Conexao);
                        myTipo_Pagamento.ID = myPamo_Acpa_Fkey;
                        myTipo_Pagamento.Carregar();
                        myTipo_Pagamento.Conexao.Fechar();
                    }
                }
                return myTipo_Pagamento;
            }
            set
            {
                myTipo_Pagamento = value;
                // Assigning null resets the key to an empty string, so the getter treats the
                // payment type as absent afterwards.
                myPamo_Acpa_Fkey = myTipo_Pagamento?.ID ?? string.Empty;
            }
        }
        private clsTipo_Pagamento myTipo_Pagamento = null;
        public string Movimento_Bancario_ID
        {
            get { return myPamo_Bamo_Fkey; }
        }
        /// <summary>
        /// Lazily loads the bank movement by ID. Its setter stores a null key when given null, like
        /// Movimento_Bancario_Importacao.
        /// </summary>
        public clsMovimento_Bancario Movimento_Bancario
        {
            get
            {
                if (myMovimento_Bancario == null && myPamo_Bamo_Fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myMovimento_Bancario = new clsMovimento_Bancario(mySessao, myConexao);
                        myMovimento_Bancario.ID = myPamo_Bamo_Fkey;
                        myMovimento_Bancario.Carregar();
                    }
                    else
                    {
                        myMovimento_Bancario = new clsMovimento_Bancario(mySessao, myConexao.String_Conexao);
                        myMovimento_Bancario.ID = myPamo_Bamo_Fkey;
                        myMovimento_Bancario.Carregar();
                        myMovimento_Bancario.Conexao.Fechar();
                    }
                }
                return myMovimento_Bancario;
            }
            set
            {
                myMovimento_Bancario = value;
                myPamo_Bamo_Fkey = myMovimento_Bancario?.ID;
            }
        }
        private clsMovimento_Bancario myMovimento_Bancario = null;
        public string Tipo_Movimento_Financeiro_ID
        {
            get { return myPamo_Mofi_Fkey; }
        }
        /// <summary>
        /// The loaded type provides the Nome and the value and quitação flags that Gerar_Movimento
        /// passes to both stored procedures.
        /// </summary>
        public clsTipo_Movimento_Financeiro Tipo_Movimento_Financeiro
        {
            get
            {
                if (myTipo_Movimento_Financeiro == null && myPamo_Mofi_Fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myTipo_Movimento_Financeiro = new clsTipo_Movimento_Financeiro(mySessao, myConexao);
                        myTipo_Movimento_Financeiro.ID = myPamo_Mofi_Fkey;
                        myTipo_Movimento_Financeiro.Carregar();
                    }
                    else
                    {
                        myTipo_Movimento_Financeiro = new clsTipo_Movimento_Financeiro(mySessao, myConexao.String_Conexao);
                        myTipo_Movimento_Financeiro.ID = myPamo_Mofi_Fkey;
                        myTipo_Movimento_Financeiro.Carregar();
                        myTipo_Movimento_Financeiro.Conexao.Fechar();
                    }
                }
                return myTipo_Movimento_Financeiro;
            }
            set
            {
                myTipo_Movimento_Financeiro = value;
                myPamo_Mofi_Fkey = myTipo_Movimento_Financeiro.ID;
            }
        }
        private clsTipo_Movimento_Financeiro myTipo_Movimento_Financeiro = null;
        public string Bordero_Titulo_ID
        {
            get { return myPamo_brti_id; }
        }
        public clsBordero_Titulo Bordero_Titulo
        {
            get
            {
                // Uses IsNullOrWhiteSpace rather than comparing with an empty string, so a key
                // made only of whitespace also counts as absent.
                if (myBordero_Titulo == null && !myPamo_brti_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myBordero_Titulo = new clsBordero_Titulo(mySessao, myConexao);
                        myBordero_Titulo.ID = myPamo_brti_id;
                        myBordero_Titulo.Carregar();
                    }
                    else
                    {
                        myBordero_Titulo = new clsBordero_Titulo(mySessao, myConexao.String_Conexao);
                        myBordero_Titulo.ID = myPamo_brti_id;
                        myBordero_Titulo.Carregar();
                        myBordero_Titulo.Conexao.Fechar();
                    }
                }
                return myBordero_Titulo;
            }
            set
            {
                myBordero_Titulo = value;
                // Null resets the key to empty, which both this getter and Gerar_Movimento treat
                // as no bordero.
                if (value != null)
                {
                    myPamo_brti_id = myBordero_Titulo.ID;
                }
                else
                {
                    myPamo_brti_id = string.Empty;
                }              
            }
        }
        private clsBordero_Titulo myBordero_Titulo = null;
        #endregion
        #region ' Construtores '
        /// <summary>
        /// These three overloads take only a session, a session plus a connection string, or a
        /// session plus an existing connection. With the last one, the lazy getters reuse the
        /// caller's connection whenever it is open.
        /// </summary>
        public clsTitulo_Pagar_Movimento(clsSessao objSessao) : base(objSessao) { }
        public clsTitulo_Pagar_Movimento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsTitulo_Pagar_Movimento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion
        #region ' Funcoes Gerais '
        private void Salvar()
        {
 
        }
        /// <summary>
        /// Gera um movimento financeiro
        /// </summary>
        /// <exception cref="Exception">Erro gerado pela plataforma</exception>
        public void Gerar_Movimento()
        {
            // These checks read the cached fields, not the properties. After Carregar, which only
            // sets keys, they still throw until Titulo_Pagar and Tipo_Movimento_Financeiro are
            // read or assigned.
            if (myTitulo_Pagar == null)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Titulo_Pagar"));
            }
            if (myTipo_Movimento_Financeiro == null)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Tipo_Movimento_Financeiro"));
            }
            #region ' Inserindo Movimento '
            // The first procedure inserts the movement row. All parameters are built before any
            // transaction starts.
            Stored_Procedure myStored_Procedure = new Stored_Procedure("sp_clsTitulo_Pagar_Movimento_Gerar_Movimento");
            myStored_Procedure.Adicionar_Parametro("@pamo_topa_fkey", SqlDbType.Char, myTitulo_Pagar.Pkey, false);
            myStored_Procedure.Adicionar_Parametro("@pamo_mofi_fkey", SqlDbType.Char, myTipo_Movimento_Financeiro.ID, false);
            // Stores the type's current Nome next to its ID, and _Carregar_Campos later reads it
            // back as Tipo_Movimento_Financeiro_Descricao.
            myStored_Procedure.Adicionar_Parametro("@pamo_mofi_desc", SqlDbType.VarChar, myTipo_Movimento_Financeiro.Nome, false);
            // The registration date comes from the database server's clock, not the client's.
            myStored_Procedure.Adicionar_Parametro("@pamo_regi_date", SqlDbType.DateTime, myConexao.Pegar_Data_Servidor(), false);
            myStored_Procedure.Adicionar_Parametro("@pamo_valu", SqlDbType.Decimal, this.Valor, false);
            myStored_Procedure.Adicionar_Parametro("@pamo_memo", SqlDbType.VarChar, this.Observacoes, false);
            // Like the other optional relations below, this reads the cached object. If only the
            // key was loaded by Carregar, NULL is sent unless the property was read or assigned
            // first.
            if (myMovimento_Bancario != null)
            {
                myStored_Procedure.Adicionar_Parametro("@pamo_bamo_fkey", SqlDbType.Char, myMovimento_Bancario.ID, false);
            }
            else
            {
                myStored_Procedure.Adicionar_Parametro("@pamo_bamo_fkey", SqlDbType.Char, DBNull.Value, false);
            }
            myStored_Procedure.Adicionar_Parametro("@pamo_movi_date", SqlDbType.DateTime, Data_Movimento, false);
            // This method always sends @pamo_expo_date and @pamo_acer_fkey as NULL.
            myStored_Procedure.Adicionar_Parametro("@pamo_expo_date", SqlDbType.DateTime, DBNull.Value, false);
            // For example, Lote 5 sends 5, while Lote 0 or the default Int32.MinValue sends NULL.
            if (Lote > 0)
            {
                myStored_Procedure.Adicionar_Parametro("@pamo_lote", SqlDbType.Int, Lote, false);
            }
            else
            {
                myStored_Procedure.Adicionar_Parametro("@pamo_lote", SqlDbType.Int, DBNull.Value, false);
            }
            myStored_Procedure.Adicionar_Parametro("@pamo_num_cheque", SqlDbType.VarChar, Observacoes_Cheque, false);
            if (myTipo_Pagamento != null)
            {
                myStored_Procedure.Adicionar_Parametro("@pamo_acpa_fkey", SqlDbType.Char, this.myTipo_Pagamento.ID, false);
            }
            else
            {
                myStored_Procedure.Adicionar_Parametro("@pamo_acpa_fkey", SqlDbType.Char, DBNull.Value, false);
            }
            myStored_Procedure.Adicionar_Parametro("@pamo_acer_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
            if (myMovimento_Original_Estornado != null)
            {
                myStored_Procedure.Adicionar_Parametro("@pamo_mov_estornado_pamo_fkey", SqlDbType.Char, myMovimento_Original_Estornado.Pkey, false);
            }
            else
            {
                myStored_Procedure.Adicionar_Parametro("@pamo_mov_estornado_pamo_fkey", SqlDbType.Char, DBNull.Value, false);
            }
            if (myMovimento_Bancario_Importacao != null)
            {
                myStored_Procedure.Adicionar_Parametro("@pamo_bamoi_id", SqlDbType.Int, myMovimento_Bancario_Importacao.ID, false);
            }
            else
            {
                myStored_Procedure.Adicionar_Parametro("@pamo_bamoi_id", SqlDbType.Int, DBNull.Value, false);
            }
            // The bordero goes out from the key string rather than the cached object, so a key set
            // by Carregar is sent. Convert.ToInt32 turns "42" into 42 and throws FormatException
            // on non-numeric text.
            if (!string.IsNullOrWhiteSpace(myPamo_brti_id))
            {
                myStored_Procedure.Adicionar_Parametro("@pamo_brti_id", SqlDbType.Int, Convert.ToInt32(myPamo_brti_id), false);
            }
            else
            {
                myStored_Procedure.Adicionar_Parametro("@pamo_brti_id", SqlDbType.Int, DBNull.Value, false);
            }

            // The transaction opens only after validation and parameter building, so the early
            // throws never leave it open. Both procedures run inside it.
            myConexao.Transacao_Begin();
            myConexao.Executar_Stored_Procedure(myStored_Procedure);
            #endregion
            #region Realizar baixa do título
            // The second procedure applies the movement to the title's balances, using Valor as
            // Money plus the movement type's four value flags and its quitação flag.
            myStored_Procedure = new Stored_Procedure("sp_EVRANO_clsMovimento_Financeiro_Pagar_Movimentar");
            myStored_Procedure.Adicionar_Parametro("@topa_pkey", SqlDbType.Char, myTitulo_Pagar.Pkey, false);
            myStored_Procedure.Adicionar_Parametro("@Valor_Movimentado", SqlDbType.Money, this.Valor, false);
            myStored_Procedure.Adicionar_Parametro("@Flag_Valor_Emissao", SqlDbType.Int, myTipo_Movimento_Financeiro.Flag_Valor_Emissao, false);
            myStored_Procedure.Adicionar_Parametro("@Flag_Valor_Liquido", SqlDbType.Int, myTipo_Movimento_Financeiro.Flag_Valor_Liquido, false);
            myStored_Procedure.Adicionar_Parametro("@Flag_Valor_Acrescimo", SqlDbType.Int, myTipo_Movimento_Financeiro.Flag_Valor_Acrescimo, false);
            myStored_Procedure.Adicionar_Parametro("@Flag_Valor_Desconto", SqlDbType.Int, myTipo_Movimento_Financeiro.Flag_Valor_Desconto, false);
            myStored_Procedure.Adicionar_Parametro("@Movimento_Quitacao", SqlDbType.Bit, myTipo_Movimento_Financeiro.Movimento_Quitacao, false);
            // Sends true only for a reversal type that is not a credit. For example,
            // Movimento_Estorno true with Movimento_Credito false sends 1; both true sends 0.
            myStored_Procedure.Adicionar_Parametro("@Movimento_Estorno", SqlDbType.Bit, (myTipo_Movimento_Financeiro.Movimento_Estorno && (!myTipo_Movimento_Financeiro.Movimento_Credito)), false);
            myConexao.Executar_Stored_Procedure(myStored_Procedure);
            #endregion
            // Commits the insert and the title update together. myCarregado is set even though ID,
            // Pkey and Sequencia are not read back from the insert.
            myConexao.Transacao_Commit(false);
            myCarregado = true;
        }
        /// <summary>
        /// Exclui o movimento financeiro
        /// </summary>
        /// <param name="sConta_Bancaria_Pkey">Conta Bancária</param>
        /// <param name="dData_Extrato">Data de extrato</param>
        /// <exception cref="Exception">Erro gerado pela plataforma</exception>
        public void Excluir(out string sConta_Bancaria_Pkey, out DateTime dData_Extrato)
        {
            // The out values get their defaults before the Pkey check, so they hold an empty
            // string and DateTime.MinValue if it throws.
            sConta_Bancaria_Pkey = string.Empty;
            dData_Extrato = DateTime.MinValue;
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pkey"));
            }
            Stored_Procedure myStored_Procedure = new Stored_Procedure("sp_clsTitulo_Pagar_Movimento_Excluir");
            myStored_Procedure.Adicionar_Parametro("@pamo_pkey", SqlDbType.Char, Pkey, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(myStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                // Database errors are rethrown through Erros.Traduzir_Erro, the same way as in
                // Carregar.
                throw Erros.Traduzir_Erro(ex);
            }
            // Expects at least one row in the first table. When Conta_Bancaria_Pkey is NULL,
            // Data_Extrato is not read and both outputs keep their defaults.
            DataRow myRow = myStored_Procedure.Retorno_DataSet.Tables[0].Rows[0];
            if (myRow["Conta_Bancaria_Pkey"] != DBNull.Value)
            {
                sConta_Bancaria_Pkey = myRow["Conta_Bancaria_Pkey"].ToString();
                dData_Extrato = Convert.ToDateTime(myRow["Data_Extrato"]);
            }
            myStored_Procedure.Retorno_DataSet.Dispose();
            // Only the flag is cleared; the object's properties keep their last loaded values.
            myCarregado = false;
        }
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(Pkey) && ID == Int32.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure myStored_Procedure = new Stored_Procedure("sp_clsTitulo_Pagar_Movimento_Carregar_ID");
            if (ID != Int32.MinValue)
            {
                myStored_Procedure.Adicionar_Parametro("@pamo_id", SqlDbType.Int, ID, false);
                myStored_Procedure.Adicionar_Parametro("@pamo_pkey", SqlDbType.VarChar, DBNull.Value, false);
            }
            else if (!string.IsNullOrWhiteSpace(Pkey))
            {
                myStored_Procedure.Adicionar_Parametro("@pamo_id", SqlDbType.Int, DBNull.Value, false);
                myStored_Procedure.Adicionar_Parametro("@pamo_pkey", SqlDbType.VarChar, Pkey, false);
            }
            try
            {
                myConexao.Carregar_Stored_Procedure(myStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            if (myStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(myStored_Procedure.Retorno_DataSet);
            }
            // The row count is taken before the DataSet is disposed.
            bool bCarregado = myStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            myStored_Procedure.Retorno_DataSet.Dispose();
            return bCarregado;
        }
        /// <summary>
        /// Reads only the first row. Each cached related object is set to null before its key is
        /// replaced, so the next getter call loads the record for the new key. NULL key columns
        /// become empty strings through ToString, and the getters treat those as no reference.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            DataRow myRow = dsQry.Tables[0].Rows[0];
            this.ID = Convert.ToInt32(myRow["pamo_id"]);
            this.Pkey = myRow["pamo_pkey"].ToString();
            this.Sequencia = Convert.ToInt32(myRow["pamo_sequ"]);
            // A NULL lote maps back to Int32.MinValue, the same sentinel Gerar_Movimento turns
            // into NULL.
            if (!myRow["pamo_lote"].Equals(DBNull.Value))
            {
                this.Lote = Convert.ToInt32(myRow["pamo_lote"]);
            }
            else
            {
                this.Lote = Int32.MinValue;
            }
            this.Observacoes_Cheque = myRow["pamo_num_cheque"].ToString();
            this.Data_Movimento = Convert.ToDateTime(myRow["pamo_movi_date"]);
            this.Observacoes = myRow["pamo_memo"].ToString();
            this.Valor = Convert.ToDecimal(myRow["pamo_valu"]);
            this.Data_Registro = Convert.ToDateTime(myRow["pamo_regi_date"]);
            this.Tipo_Movimento_Financeiro_Descricao = myRow["pamo_mofi_desc"].ToString();

            this.myTitulo_Pagar = null;
            this.myPamo_Topa_Fkey = myRow["pamo_topa_fkey"].ToString();
            this.myMovimento_Bancario_Importacao = null;
            this.myPamo_bamoi_id = myRow["pamo_bamoi_id"].ToString();
            this.myMovimento_Original_Estornado = null;
            this.myPamo_mov_estornado_pamo_fkey = myRow["pamo_mov_estornado_pamo_fkey"].ToString();
            this.myTipo_Pagamento = null;
            this.myPamo_Acpa_Fkey = myRow["pamo_acpa_fkey"].ToString();
            this.myMovimento_Bancario = null;
            this.myPamo_Bamo_Fkey = myRow["pamo_bamo_fkey"].ToString();
            this.myTipo_Movimento_Financeiro = null;
            this.myPamo_Mofi_Fkey = myRow["pamo_mofi_fkey"].ToString();
            this.myBordero_Titulo = null;
            this.myPamo_brti_id = myRow["pamo_brti_id"].ToString();
        }
        #endregion
    }
}
