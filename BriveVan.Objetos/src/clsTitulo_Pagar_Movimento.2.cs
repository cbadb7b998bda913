/*
 * Represents one movement against a payable title, read and written through stored procedures on
 * the myConexao connection. Carregar looks a row up by ID or Pkey and passes it to
 * _Carregar_Campos. That method fills the scalar properties, stores each foreign key as a string
 * and clears the cached related objects. Each reference property then loads its object lazily from
 * that key on first read, reusing an open connection or opening and closing its own.
 * Gerar_Movimento inserts a new movement and updates the title balances in one transaction.
 * Excluir deletes by Pkey and reports the affected bank account and statement date.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;
using System.Diagnostics;

namespace BriveVan.Objetos
{
    public class clsTitulo_Pagar_Movimento : ClasseBase
    {
        #region Variaveis

        #region Tabela: Atmos_Pagar_Movimento (pamo)
        /// <summary>
        /// int.MinValue marks an ID that is not set; Carregar searches by ID only when it differs
        /// from this value, and _Carregar_Campos is the only place in this class that assigns it.
        /// </summary>
        public int ID { get; private set; } = int.MinValue;
        public string Pkey { get; set; } = string.Empty;
        /// <summary>
        /// Filled only from pamo_sequ on load; Gerar_Movimento does not send it.
        /// </summary>
        public int Sequencia { get; private set; } = int.MinValue;
        /// <summary>
        /// Gerar_Movimento sends any value of zero or below, including this int.MinValue default,
        /// as NULL, and a NULL pamo_lote loads back as int.MinValue.
        /// </summary>
        public int Lote { get; set; } = int.MinValue;
        public string Observacoes_Cheque { get; set; } = string.Empty;

        public DateTime Data_Movimento { get; set; } = DateTime.MinValue;
        public String Observacoes { get; set; } = string.Empty;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal myValor = 0;
        public decimal Valor { get => myValor; set => myValor = value; }

        /// <summary>
        /// Set only from pamo_regi_date on load; when generating, the registration date comes from
        /// myConexao.Pegar_Data_Servidor instead.
        /// </summary>
        public DateTime Data_Registro { get; private set; } = DateTime.MinValue;
        /// <summary>
        /// Campo usado somente para exibição, armazena o texto de referência ao tipo de movimento, seu cadastro pode ter sido alterado ao registrar o lançamento.
        /// </summary>
        public string Tipo_Movimento_Financeiro_Descricao { get; private set; } = string.Empty;


        /*Titulo_Pagar*/
        #region Referência ao objeto: Movimento Financeiro A Pagar
        private string myPamo_Topa_Fkey = string.Empty;
        /// <summary>
        /// Returns the stored key without triggering a load, so callers can test for a link without
        /// touching the database.
        /// </summary>
        public string Titulo_Pagar_ID { get { return myPamo_Topa_Fkey; } }
        private clsTitulo_Pagar myTitulo_Pagar = null;
        /// <summary>
        /// On first read with a key present, builds and loads the title. If myConexao is open it is
        /// reused; otherwise a new object is built from the connection string and its connection is
        /// closed right after Carregar. The result is cached until the setter or _Carregar_Campos
        /// replaces it. The other reference properties in this class repeat this pattern and differ
        /// only in the key test and in how their setters treat null.
        /// </summary>
        internal clsTitulo_Pagar Titulo_Pagar
        {
            get
            {
                // A key of string.Empty means no linked title, and the getter then returns null; a
                // NULL column loads as exactly this value.
                if (this.myTitulo_Pagar == null && this.myPamo_Topa_Fkey != String.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        this.myTitulo_Pagar = new clsTitulo_Pagar(mySessao, this.myConexao);
                        this.myTitulo_Pagar.Pkey = this.myPamo_Topa_Fkey;
                        this.myTitulo_Pagar.Carregar();
                    }
                    else
                    {
                        this.myTitulo_Pagar = new clsTitulo_Pagar(mySessao, this.myConexao.String_Conexao);
                        this.myTitulo_Pagar.Pkey = this.myPamo_Topa_Fkey;
                        this.myTitulo_Pagar.Carregar();
                        this.myTitulo_Pagar.Conexao.Fechar();
                    }
                }
                return this.myTitulo_Pagar;
            }
            set
            {
                this.myTitulo_Pagar = value;
                // Keeps the key in step with the object, so Titulo_Pagar_ID reflects the
                // assignment at once and Gerar_Movimento can read the Pkey.
                this.myPamo_Topa_Fkey = myTitulo_Pagar.Pkey;
            }
        }
        #endregion
        /*Movimento_Bancario_Importacao*/
        #region Referência ao objeto: Movimento_Bancario_Importacao
        private string myPamo_bamoi_id = string.Empty;
        public string Movimento_Bancario_Importacao_ID { get { return myPamo_bamoi_id; } }
        private clsMovimento_Bancario_Importacao myMovimento_Bancario_Importacao = null;
        public clsMovimento_Bancario_Importacao Movimento_Bancario_Importacao
        {
            get
            {
                // The key arrives from pamo_bamoi_id as text and is handed to the loaded object's
                // ID unchanged.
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
                // Because of the null-conditional operator, assigning null stores a null key
                // rather than string.Empty.
                myPamo_bamoi_id = myMovimento_Bancario_Importacao?.ID;
            }
        }
        #endregion
        /*Movimento_Estornado_Original*/
        #region Referência ao objeto: Movimento_Original_Estornado
        private string myPamo_mov_estornado_pamo_fkey = string.Empty;
        public string Movimento_Original_Estornado_ID { get { return myPamo_mov_estornado_pamo_fkey; } }
        private clsTitulo_Pagar_Movimento myMovimento_Original_Estornado = null;
        /// <summary>
        /// Points to another instance of this same class, the movement this one reverses. Loading
        /// it calls Carregar, which searches by Pkey because the new instance's ID is still
        /// int.MinValue.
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
        #endregion
        /*Tipo_Pagamento*/
        #region Referência ao objeto: Tipo_Pagamento
        private string myPamo_Acpa_Fkey = string.Empty;
        public string Tipo_Pagamento_ID { get { return myPamo_Acpa_Fkey; } }
        private clsTipo_Pagamento myTipo_Pagamento = null;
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
                // Assigning null clears both the cached object and the key, so the getter will not
                // try to load again.
                myPamo_Acpa_Fkey = myTipo_Pagamento?.ID ?? string.Empty;
            }
        }
        #endregion
        /*Movimento_Bancário*/
        #region Referência ao objeto: Movimento_Bancario
        private string myPamo_Bamo_Fkey = string.Empty;
        public string Movimento_Bancario_ID { get { return myPamo_Bamo_Fkey; } }
        private clsMovimento_Bancario myMovimento_Bancario = null;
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
                // As with Movimento_Bancario_Importacao, a null assignment leaves a null key, not
                // string.Empty.
                myPamo_Bamo_Fkey = myMovimento_Bancario?.ID;
            }
        }
        #endregion
        /*Tipo_Movimento_Financeiro*/
        #region Referência ao objeto: Tipo_Movimento_Financeiro
        private string myPamo_Mofi_Fkey = string.Empty;
        public string Tipo_Movimento_Financeiro_ID { get { return myPamo_Mofi_Fkey; } }
        private clsTipo_Movimento_Financeiro myTipo_Movimento_Financeiro = null;
        /// <summary>
        /// Gerar_Movimento requires this object. Its ID and Nome go into the movement row, and its
        /// flags control how the balance procedure applies the amount.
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
        #endregion

        #region Referência ao objeto: Bordero_Titulo
        /// <summary>
        /// Holds the bordero title ID as text; Gerar_Movimento converts it with Convert.ToInt32, so
        /// it must be numeric whenever it is not blank.
        /// </summary>
        private string myPamo_brti_id = string.Empty;
        public string Bordero_Titulo_ID { get { return myPamo_brti_id; } }
        private clsBordero_Titulo myBordero_Titulo = null;
        /// <summary>
        /// Este campo será preenchido quando o movimento for feito através do carregado de borderô
        /// </summary>
        public clsBordero_Titulo Bordero_Titulo
        {
            get
            {
                // Unlike the other getters, this one also skips loading for keys that are only
                // whitespace, not just empty ones.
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
                // A null value resets the key to string.Empty, so Gerar_Movimento then sends NULL
                // for @pamo_brti_id.
                if (value != null)
                    myPamo_brti_id = myBordero_Titulo.ID;
                else
                    myPamo_brti_id = string.Empty;
            }
        }


        #endregion

        #endregion

        #endregion

        #region Construtores
        /// <summary>
        /// Através deste construtor a classe fará a abertura e fechamento da conexão sob demanda, conexão está alocada no pool de conexões
        /// </summary>
        /// <param name="objSessao">Sessão do usuário ou serviço que está utilizando o objeto</param>
        public clsTitulo_Pagar_Movimento(clsSessao objSessao) : base(objSessao) { }
        /// <summary>
        /// Através deste construtor a classe não abre a conexão, até ser solicitada para execução de algum método, a conexão assume como fechamento automático
        /// </summary>
        /// <param name="objSessao">Sessão do usuário ou serviço que está utilizando o objeto</param>
        /// <param name="sString_Conexao">String de conexão, caso esteja vazio será utilizado a string do objeto de sessão</param>
        public clsTitulo_Pagar_Movimento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        /// <summary>
        /// Através deste construtor a classe solicita a classe CALTARIX.ConexaoSqlClient a referência de conexão
        /// </summary>
        /// <param name="objSessao">Sessão do usuário ou serviço que está utilizando o objeto</param>
        /// <param name="objConexao">Classe de conexão</param>
        public clsTitulo_Pagar_Movimento(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        private void Salvar()
        {

        }

        #region EVRANO - Acoes de Work Flow do Registro
        /// <summary>
        /// Este método deverá ser chamado para gerar um movimento A Pagar e manter o saldo do 
        /// titulo e a conta bancária equilibrados.
        /// Este método faz os procedimentos necessários para garantir o funcionamento da API EVRANO
        /// </summary>
        public void Gerar_Movimento()
        {
            // These checks read the backing fields, not the lazy properties. A reference counts
            // only if it was assigned through its setter or already read once; a key set by
            // Carregar alone raises CampoNaoPreenchido.
            if (myTitulo_Pagar == null)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Titulo_Pagar"));
            if (myTipo_Movimento_Financeiro == null)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Tipo_Movimento_Financeiro"));


            // The first procedure writes the movement row, and each optional reference missing on
            // this object is sent as DBNull so its column stays NULL.
            Stored_Procedure objSP = new Stored_Procedure("sp_clsTitulo_Pagar_Movimento_Gerar_Movimento");
            objSP.Adicionar_Parametro("@pamo_topa_fkey", System.Data.SqlDbType.Char, myTitulo_Pagar.Pkey, false);
            objSP.Adicionar_Parametro("@pamo_mofi_fkey", System.Data.SqlDbType.Char, myTipo_Movimento_Financeiro.ID, false);
            objSP.Adicionar_Parametro("@pamo_mofi_desc", System.Data.SqlDbType.VarChar, myTipo_Movimento_Financeiro.Nome, false);
            // The registration date comes from myConexao.Pegar_Data_Servidor, not from
            // Data_Registro, which only loading can set.
            objSP.Adicionar_Parametro("@pamo_regi_date", System.Data.SqlDbType.DateTime, myConexao.Pegar_Data_Servidor(), false);
            objSP.Adicionar_Parametro("@pamo_valu", System.Data.SqlDbType.Decimal, Valor, false);
            objSP.Adicionar_Parametro("@pamo_memo", System.Data.SqlDbType.VarChar, Observacoes, false);
            // Like the other optional references below, the ID is taken from the cached object. A
            // bank link that exists only as a loaded key, never read through Movimento_Bancario,
            // is therefore sent as NULL.
            if (myMovimento_Bancario != null)
                objSP.Adicionar_Parametro("@pamo_bamo_fkey", System.Data.SqlDbType.Char, myMovimento_Bancario.ID, false);
            else
                objSP.Adicionar_Parametro("@pamo_bamo_fkey", System.Data.SqlDbType.Char, System.DBNull.Value, false);

            objSP.Adicionar_Parametro("@pamo_movi_date", System.Data.SqlDbType.DateTime, Data_Movimento, false);
            // The export date here and @pamo_acer_fkey below are always sent as NULL by this
            // method.
            objSP.Adicionar_Parametro("@pamo_expo_date", System.Data.SqlDbType.DateTime, System.DBNull.Value, false);
            // Example: Lote = 12 is sent as 12, while Lote left at int.MinValue or set to 0
            // becomes NULL.
            if (Lote > 0)
                objSP.Adicionar_Parametro("@pamo_lote", System.Data.SqlDbType.Int, Lote, false);
            else
                objSP.Adicionar_Parametro("@pamo_lote", System.Data.SqlDbType.Int, System.DBNull.Value, false);
            objSP.Adicionar_Parametro("@pamo_num_cheque", System.Data.SqlDbType.VarChar, this.Observacoes_Cheque, false);
            if (myTipo_Pagamento != null)
                objSP.Adicionar_Parametro("@pamo_acpa_fkey", System.Data.SqlDbType.Char, myTipo_Pagamento.ID, false);
            else
                objSP.Adicionar_Parametro("@pamo_acpa_fkey", System.Data.SqlDbType.Char, System.DBNull.Value, false);

            objSP.Adicionar_Parametro("@pamo_acer_fkey", System.Data.SqlDbType.UniqueIdentifier, System.DBNull.Value, false);
            if (myMovimento_Original_Estornado != null)
                objSP.Adicionar_Parametro("@pamo_mov_estornado_pamo_fkey", System.Data.SqlDbType.Char, myMovimento_Original_Estornado.Pkey, false);
            else
                objSP.Adicionar_Parametro("@pamo_mov_estornado_pamo_fkey", System.Data.SqlDbType.Char, System.DBNull.Value, false);
            if (myMovimento_Bancario_Importacao != null)
                objSP.Adicionar_Parametro("@pamo_bamoi_id", System.Data.SqlDbType.Int, myMovimento_Bancario_Importacao.ID, false);
            else
                objSP.Adicionar_Parametro("@pamo_bamoi_id", System.Data.SqlDbType.Int, System.DBNull.Value, false);
            // Here the key field is tested instead of the object, so a bordero key set only by
            // loading is still passed. "37" goes as 37, while an empty or whitespace key goes as
            // NULL. A non-numeric key makes Convert.ToInt32 throw before any transaction starts.
            if (!string.IsNullOrWhiteSpace(myPamo_brti_id))
                objSP.Adicionar_Parametro("@pamo_brti_id", System.Data.SqlDbType.Int, Convert.ToInt32(myPamo_brti_id), false);
            else
                objSP.Adicionar_Parametro("@pamo_brti_id", System.Data.SqlDbType.Int, System.DBNull.Value, false);

            // The transaction begins only after every parameter is built, so the validation and
            // conversion errors above happen before it opens; both procedures then run inside it
            // and are committed together.
            myConexao.Transacao_Begin();
            myConexao.Executar_Stored_Procedure(objSP);
            // The second procedure moves the title's balances by Valor, with the movement type's
            // flags passed as integers selecting which values are affected.
            objSP = new Stored_Procedure("sp_EVRANO_clsMovimento_Financeiro_Pagar_Movimentar");
            objSP.Adicionar_Parametro("@topa_pkey", System.Data.SqlDbType.Char, myTitulo_Pagar.Pkey, false);
            objSP.Adicionar_Parametro("@Valor_Movimentado", System.Data.SqlDbType.Money, Valor, false);
            objSP.Adicionar_Parametro("@Flag_Valor_Emissao", System.Data.SqlDbType.Int, myTipo_Movimento_Financeiro.Flag_Valor_Emissao, false);
            objSP.Adicionar_Parametro("@Flag_Valor_Liquido", System.Data.SqlDbType.Int, myTipo_Movimento_Financeiro.Flag_Valor_Liquido, false);
            objSP.Adicionar_Parametro("@Flag_Valor_Acrescimo", System.Data.SqlDbType.Int, myTipo_Movimento_Financeiro.Flag_Valor_Acrescimo, false);
            objSP.Adicionar_Parametro("@Flag_Valor_Desconto", System.Data.SqlDbType.Int, myTipo_Movimento_Financeiro.Flag_Valor_Desconto, false);
            // Sent as a bit taken straight from the movement type.
            objSP.Adicionar_Parametro("@Movimento_Quitacao", System.Data.SqlDbType.Bit, myTipo_Movimento_Financeiro.Movimento_Quitacao, false);
            // Estorno is flagged only for a reversal type that is not a credit. Movimento_Estorno
            // true with Movimento_Credito true sends 0; with Movimento_Credito false it sends 1.
            objSP.Adicionar_Parametro("@Movimento_Estorno", System.Data.SqlDbType.Bit, myTipo_Movimento_Financeiro.Movimento_Estorno && myTipo_Movimento_Financeiro.Movimento_Credito != true, false);
            myConexao.Executar_Stored_Procedure(objSP);
            myConexao.Transacao_Commit(false);
            // Marks the object as loaded. ID, Pkey, Sequencia and Data_Registro are not read back
            // here, so they keep their previous values until Carregar runs.
            myCarregado = true;
        }
        /// <summary>
        /// Este método deverá se chamado para excluir o Movimento
        /// Este método faz os procedimentos necessários para garantir o funcionamento da API EVRANO
        /// </summary>
        public void Excluir(out string sConta_Bancaria_Pkey, out DateTime dData_Extrato)
        {
            // The out values are set first, so callers receive string.Empty and DateTime.MinValue
            // whenever the returned row has no bank account.
            sConta_Bancaria_Pkey = string.Empty;
            dData_Extrato = DateTime.MinValue;

            /*Validações para que a classe tenha as informações necessarias para a API funcionar*/
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pkey"));
            }

            // Deletion is by Pkey only; ID is not sent.
            Stored_Procedure objSP = new Stored_Procedure("sp_clsTitulo_Pagar_Movimento_Excluir");
            objSP.Adicionar_Parametro("@pamo_pkey", System.Data.SqlDbType.Char, Pkey, false);
            System.Data.DataRow dr;
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Tran);
            }
            catch (Exception ex)
            {
                // Database errors go through Erros.Traduzir_Erro before being rethrown, the same
                // way Carregar handles them.
                throw Erros.Traduzir_Erro(ex);
            }
            // Expects the procedure to return at least one row. When Conta_Bancaria_Pkey is NULL,
            // both out values keep their defaults.
            dr = objSP.Retorno_DataSet.Tables[0].Rows[0];
            if (dr["Conta_Bancaria_Pkey"] != DBNull.Value)
            {
                sConta_Bancaria_Pkey = dr["Conta_Bancaria_Pkey"].ToString();
                // Data_Extrato is read only when the account key is present.
                dData_Extrato = Convert.ToDateTime(dr["Data_Extrato"]);
            }

            // Disposes the result set; the in-memory properties are left as they were.
            objSP.Retorno_DataSet.Dispose();
            // The instance stays populated but is flagged as no longer loaded.
            myCarregado = false;
        }
        #endregion

        #region Carregar
        /// <summary>
        /// Carrega o Movimento por intermédio do ID ou da Pkey.
        /// </summary>
        /// <remarks>Se a proprieadde ID estiver preenchida, será carregado através dessa propriedade</remarks>
        /// <returns>True = Registro Carregado/ False = Não Localizado</returns>
        public bool Carregar()
        {
            /*Validações para que a classe tenha as informações necessarias para a API funcionar*/
            if (string.IsNullOrWhiteSpace(Pkey) && ID == int.MinValue)
            {
                // Thrown when neither identifier is set; the exception names ID even though a Pkey
                // would also be accepted.
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objSP = new Stored_Procedure("sp_clsTitulo_Pagar_Movimento_Carregar_ID");
            // ID takes precedence when both are set: with ID = 5 and Pkey filled, only @pamo_id =
            // 5 is sent and Pkey goes as NULL.
            if (ID != int.MinValue)
            {
                objSP.Adicionar_Parametro("@pamo_id", System.Data.SqlDbType.Int, ID, false);
                objSP.Adicionar_Parametro("@pamo_pkey", System.Data.SqlDbType.VarChar, System.DBNull.Value, false);
            }
            else if (!string.IsNullOrWhiteSpace(Pkey))
            {
                objSP.Adicionar_Parametro("@pamo_id", System.Data.SqlDbType.Int, System.DBNull.Value, false);
                objSP.Adicionar_Parametro("@pamo_pkey", System.Data.SqlDbType.VarChar, Pkey, false);
            }
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Tran);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // With no row, the properties are left untouched and the method returns false rather
            // than throwing.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bEncontrado = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            return bEncontrado;
        }
        /// <summary>
        /// Called only from Carregar after a row was confirmed to exist; it reads the first row of
        /// the first table.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            DataRow dr = dsQry.Tables[0].Rows[0];
            this.ID = Convert.ToInt32(dr["pamo_id"]);
            this.Pkey = dr["pamo_pkey"].ToString();
            this.Sequencia = Convert.ToInt32(dr["pamo_sequ"]);
            // A NULL lote becomes int.MinValue, the sentinel that Gerar_Movimento turns back into
            // NULL.
            if (!dr["pamo_lote"].Equals(DBNull.Value))
                this.Lote = Convert.ToInt32(dr["pamo_lote"]);
            else
                this.Lote = int.MinValue;
            // ToString on a DBNull value gives string.Empty, so NULL text columns load as empty
            // strings.
            this.Observacoes_Cheque = dr["pamo_num_cheque"].ToString();
            this.Data_Movimento = Convert.ToDateTime(dr["pamo_movi_date"]);
            this.Observacoes = dr["pamo_memo"].ToString();
            this.Valor = Convert.ToDecimal(dr["pamo_valu"]);
            this.Data_Registro = Convert.ToDateTime(dr["pamo_regi_date"]);
            this.Tipo_Movimento_Financeiro_Descricao = dr["pamo_mofi_desc"].ToString();

            // Each cached object is cleared before its key is replaced, so the next property read
            // loads the object for the new key. NULL keys load as string.Empty, which the getters
            // treat as no link.
            this.myTitulo_Pagar = null;
            this.myPamo_Topa_Fkey = dr["pamo_topa_fkey"].ToString();

            this.myMovimento_Bancario_Importacao = null;
            // The bank import and bordero IDs are sent by Gerar_Movimento as Int but are kept here
            // as text.
            this.myPamo_bamoi_id = dr["pamo_bamoi_id"].ToString();

            this.myMovimento_Original_Estornado = null;
            this.myPamo_mov_estornado_pamo_fkey = dr["pamo_mov_estornado_pamo_fkey"].ToString();

            this.myTipo_Pagamento = null;
            this.myPamo_Acpa_Fkey = dr["pamo_acpa_fkey"].ToString();

            this.myMovimento_Bancario = null;
            this.myPamo_Bamo_Fkey = dr["pamo_bamo_fkey"].ToString();

            // Clearing this field and myTitulo_Pagar means a freshly loaded instance fails the
            // checks in Gerar_Movimento until both properties are read or assigned again.
            this.myTipo_Movimento_Financeiro = null;
            this.myPamo_Mofi_Fkey = dr["pamo_mofi_fkey"].ToString();

            this.myBordero_Titulo = null;
            this.myPamo_brti_id = dr["pamo_brti_id"].ToString();
        }
        #endregion
    }
}
