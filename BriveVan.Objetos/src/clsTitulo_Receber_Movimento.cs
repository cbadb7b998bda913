/*
 * Represents one movement on a receivable title and moves it to and from the database through
 * stored procedures, using the session and connection held by ClasseBase. Related records (title,
 * movement type, bank movement, payment type, settlement, reversed movement, bank import) are each
 * kept as a string or Guid key plus a cached object. A property getter loads its object from the
 * key the first time it is read. Carregar fills the ID, the value and two of those keys from one
 * result row. Gerar_Movimento writes a new movement and then applies its value to the title, both
 * inside one transaction. The two Excluir overloads remove a movement through two different
 * procedures.
 */
using System;
using System.Data;
using CALTARIX;

namespace BriveVan.Objetos
{
    public class clsTitulo_Receber_Movimento : ClasseBase
    {
        /// <summary>
        /// Builds the object on the connection that ClasseBase sets up from the session alone.
        /// </summary>
        public clsTitulo_Receber_Movimento(clsSessao objSessao) : base(objSessao)
        {
        }

        /// <summary>
        /// Builds the object with a connection string, which ClasseBase uses for its connection.
        /// </summary>
        public clsTitulo_Receber_Movimento(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Builds the object on an existing connection, so it can join work already running on that
        /// connection, such as an open transaction.
        /// </summary>
        public clsTitulo_Receber_Movimento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Key of this movement; Carregar and both Excluir overloads need it to be non-blank.
        /// </summary>
        private String myID = String.Empty;
        /// <summary>
        /// Key of the parent title. The Titulo_Receber getter loads the title from it; Carregar
        /// sets it from remo_tore_fkey.
        /// </summary>
        private String myRemo_Tore_Fkey = String.Empty;
        private String mySequencia = String.Empty;
        private clsTitulo_Receber myTitulo_Receber;
        private clsTipo_Movimento_Financeiro myTipo_Movimento_Financeiro;
        /// <summary>
        /// Key of the movement type. Carregar sets it from remo_mofi_fkey, and the
        /// Tipo_Movimento_Financeiro getter loads the type from it.
        /// </summary>
        private String myRemo_Mofi_Fkey = String.Empty;
        private String myTipo_Movimento_Financeiro_Descricao = String.Empty;
        private DateTime myData_Registro = DateTime.MinValue;
        private String myObservacoes = String.Empty;
        private Decimal myValor_Movimento = 0;
        private DateTime myData_Movimento = DateTime.MinValue;
        private clsMovimento_Bancario myMovimento_Bancario;
        private String myObservacoes_Cheque = String.Empty;
        /// <summary>
        /// Batch number; Gerar_Movimento sends any value of zero or less as NULL.
        /// </summary>
        private int myLote = 0;
        private String myRemo_Bamo_Fkey = String.Empty;
        private clsTipo_Pagamento myTipo_Pagamento;
        private String myRemo_Acpa_Fkey = String.Empty;
        private clsAcerto_Financeiro myAcerto_Financeiro;
        /// <summary>
        /// Settlement key kept as a Guid, so its empty value is Guid.Empty rather than an empty
        /// string.
        /// </summary>
        private Guid myRemo_Acer_Fkey = Guid.Empty;
        private clsTitulo_Receber_Movimento myMovimento_Original_Estornado;
        /// <summary>
        /// Key of the movement that this one reverses, used by the Movimento_Original_Estornado
        /// getter.
        /// </summary>
        private String myRemo_mov_estornado_remo_fkey = String.Empty;
        private clsMovimento_Bancario_Importacao myMovimento_Bancario_Importacao;
        private String myRemo_bamoi_id = String.Empty;

        public clsMovimento_Bancario_Importacao Movimento_Bancario_Importacao
        {
            // Loads the import record once, only when no object is cached and a key is present. On
            // an open connection it shares that connection. Otherwise it opens its own connection
            // from the connection string, loads, and closes it, so no connection stays open after
            // the read. The other related-object getters follow the same pattern.
            get
            {
                if (myMovimento_Bancario_Importacao == null && myRemo_bamoi_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myMovimento_Bancario_Importacao = new clsMovimento_Bancario_Importacao(mySessao, myConexao);
                        myMovimento_Bancario_Importacao.ID = myRemo_bamoi_id;
                        myMovimento_Bancario_Importacao.Carregar();
                    }
                    else
                    {
                        myMovimento_Bancario_Importacao = new clsMovimento_Bancario_Importacao(mySessao, myConexao.String_Conexao);
                        myMovimento_Bancario_Importacao.ID = myRemo_bamoi_id;
                        myMovimento_Bancario_Importacao.Carregar();
                        myMovimento_Bancario_Importacao.Conexao.Fechar();
                    }


                }

                return myMovimento_Bancario_Importacao;
            }
            set
            {

                myMovimento_Bancario_Importacao = value;
                // Unlike the other setters, assigning null here also clears the key. The getter
                // then returns null instead of loading the old record again.
                myRemo_bamoi_id = myMovimento_Bancario_Importacao?.ID ?? String.Empty;

            }
        }
        public clsTitulo_Receber_Movimento Movimento_Original_Estornado
        {
            // Lazily loads the reversed movement as another instance of this class on the same
            // session. Carregar on that instance fills only its ID, value and two keys.
            get
            {
                if (myMovimento_Original_Estornado == null && myRemo_mov_estornado_remo_fkey != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myMovimento_Original_Estornado = new clsTitulo_Receber_Movimento(mySessao, myConexao);
                        myMovimento_Original_Estornado.ID = myRemo_mov_estornado_remo_fkey;
                        myMovimento_Original_Estornado.Carregar();
                    }
                    else
                    {
                        myMovimento_Original_Estornado = new clsTitulo_Receber_Movimento(mySessao, myConexao.String_Conexao);
                        myMovimento_Original_Estornado.ID = myRemo_mov_estornado_remo_fkey;
                        myMovimento_Original_Estornado.Carregar();
                        myMovimento_Original_Estornado.Conexao.Fechar();
                    }
                }

                return myMovimento_Original_Estornado;
            }
            set
            {
                // If null is assigned, the old key is kept. Because the cached object is now null
                // and the key is still set, the next read loads that record again.
                myMovimento_Original_Estornado = value;
                if (value != null)
                {
                    myRemo_mov_estornado_remo_fkey = myMovimento_Original_Estornado.ID;
                }

            }
        }
        public clsAcerto_Financeiro Acerto_Financeiro
        {
            get
            {
                // Guid.Empty means there is no settlement, so the getter returns null without
                // going to the database.
                if (myAcerto_Financeiro == null && myRemo_Acer_Fkey != Guid.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myAcerto_Financeiro = new clsAcerto_Financeiro(mySessao, myConexao);
                        // The related object stores its ID as a string, so the Guid is converted
                        // to text before loading.
                        myAcerto_Financeiro.ID = myRemo_Acer_Fkey.ToString();
                        myAcerto_Financeiro.Carregar();
                    }
                    else
                    {
                        myAcerto_Financeiro = new clsAcerto_Financeiro(mySessao, myConexao.String_Conexao);
                        myAcerto_Financeiro.ID = myRemo_Acer_Fkey.ToString();
                        myAcerto_Financeiro.Carregar();
                        myAcerto_Financeiro.Conexao.Fechar();
                    }
                }

                return myAcerto_Financeiro;
            }
            set
            {
                myAcerto_Financeiro = value;
                if (value != null)
                {
                    // Guid.Parse throws a FormatException if the assigned settlement's ID is not a
                    // valid GUID string. In that case the object has already been cached, but the
                    // key has not changed.
                    myRemo_Acer_Fkey = Guid.Parse(myAcerto_Financeiro.ID);
                }
            }
        }
        public clsTipo_Pagamento Tipo_Pagamento
        {
            get
            {
                // Lazily loads the payment type from its key; the cached object is reused on later
                // reads.
                if (myTipo_Pagamento == null && myRemo_Acpa_Fkey != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Pagamento = new clsTipo_Pagamento(mySessao, myConexao);
                        myTipo_Pagamento.ID = myRemo_Acpa_Fkey;
                        myTipo_Pagamento.Carregar();
                    }
                    else
                    {
                        myTipo_Pagamento = new clsTipo_Pagamento(mySessao, myConexao.String_Conexao);
                        myTipo_Pagamento.ID = myRemo_Acpa_Fkey;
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
                {
                    myRemo_Acpa_Fkey = myTipo_Pagamento.ID;
                }
            }

        }
        public Int32 Lote
        {
            get
            {
                return myLote;
            }
            set
            {
                myLote = value;
            }
        }
        public clsMovimento_Bancario Movimento_Bancario
        {
            get
            {
                // Lazily loads the bank movement. Gerar_Movimento reads the cached field, not this
                // getter.
                if (myMovimento_Bancario == null && myRemo_Bamo_Fkey != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myMovimento_Bancario = new clsMovimento_Bancario(mySessao, myConexao);
                        myMovimento_Bancario.ID = myRemo_Bamo_Fkey;
                        myMovimento_Bancario.Carregar();
                    }
                    else
                    {
                        myMovimento_Bancario = new clsMovimento_Bancario(mySessao, myConexao.String_Conexao);
                        myMovimento_Bancario.ID = myRemo_Bamo_Fkey;
                        myMovimento_Bancario.Carregar();
                        myMovimento_Bancario.Conexao.Fechar();
                    }
                }

                return myMovimento_Bancario;
            }
            set
            {
                // Assigning null clears the cached object but keeps the previous key.
                myMovimento_Bancario = value;
                if (value != null)
                {
                    myRemo_Bamo_Fkey = myMovimento_Bancario.ID;
                }
            }
        }
        public String Observacoes_Cheque
        {
            get
            {
                return myObservacoes_Cheque;
            }
            set
            {
                myObservacoes_Cheque = value;
            }
        }
        public DateTime Data_Movimento
        {
            get
            {
                return myData_Movimento;
            }
            set
            {
                myData_Movimento = value;
            }
        }
        public String Observacoes
        {
            get
            {
                return myObservacoes;
            }
            set
            {
                myObservacoes = value;
            }
        }
        /// <summary>
        /// Amount of the movement. Gerar_Movimento sends it to the insert procedure as Decimal and
        /// to the title-update procedure as Money.
        /// </summary>
        public Decimal Valor
        {
            get
            {
                return myValor_Movimento;
            }
            set
            {
                myValor_Movimento = value;
            }
        }
        /// <summary>
        /// Read-only. No member of this class assigns the field, so it keeps its initial
        /// DateTime.MinValue.
        /// </summary>
        public DateTime Data_Registro
        {
            get
            {
                return myData_Registro;
            }
        }
        /// <summary>
        /// Read-only. No member of this class assigns the field, so it stays empty.
        /// </summary>
        public String Tipo_Movimento_Financeiro_Descricao
        {
            get
            {
                return myTipo_Movimento_Financeiro_Descricao;
            }
        }
        public clsTipo_Movimento_Financeiro Tipo_Movimento_Financeiro
        {
            get
            {
                // Lazily loads the movement type. Its Flag_* values and its Quitacao, Estorno and
                // Credito flags control how Gerar_Movimento changes the title.
                if (myTipo_Movimento_Financeiro == null && myRemo_Mofi_Fkey != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Movimento_Financeiro = new clsTipo_Movimento_Financeiro(mySessao, myConexao);
                        myTipo_Movimento_Financeiro.ID = myRemo_Mofi_Fkey;
                        myTipo_Movimento_Financeiro.Carregar();
                    }
                    else
                    {
                        myTipo_Movimento_Financeiro = new clsTipo_Movimento_Financeiro(mySessao, myConexao.String_Conexao);
                        myTipo_Movimento_Financeiro.ID = myRemo_Mofi_Fkey;
                        myTipo_Movimento_Financeiro.Carregar();
                        myTipo_Movimento_Financeiro.Conexao.Fechar();
                    }
                }

                return myTipo_Movimento_Financeiro;
            }
            set
            {
                myTipo_Movimento_Financeiro = value;
                if (value != null)
                {
                    myRemo_Mofi_Fkey = myTipo_Movimento_Financeiro.ID;
                }
            }
        }
        /// <summary>
        /// Read-only; this class never assigns mySequencia, so it stays empty.
        /// </summary>
        public String Sequencia
        {
            get
            {
                return mySequencia;
            }
        }
        public clsTitulo_Receber Titulo_Receber
        {
            get
            {
                // The title is looked up through its Pkey property, not an ID property as the
                // other related objects are.
                if (myTitulo_Receber == null && myRemo_Tore_Fkey != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTitulo_Receber = new clsTitulo_Receber(mySessao, myConexao);
                        myTitulo_Receber.Pkey = myRemo_Tore_Fkey;
                        myTitulo_Receber.Carregar();
                    }
                    else
                    {
                        myTitulo_Receber = new clsTitulo_Receber(mySessao, myConexao.String_Conexao);
                        myTitulo_Receber.Pkey = myRemo_Tore_Fkey;
                        myTitulo_Receber.Carregar();
                        myTitulo_Receber.Conexao.Fechar();
                    }
                }

                return myTitulo_Receber;
            }
            set
            {
                myTitulo_Receber = value;
                if (value != null)
                {
                    myRemo_Tore_Fkey = myTitulo_Receber.Pkey;
                }
            }
        }
        /// <summary>
        /// Setting ID does not load anything. Call Carregar afterwards to read the record.
        /// </summary>
        public String ID
        {
            get { return myID; }
            set { myID = value; }
        }
        /// <summary>
        /// Private and has no body, so nothing calls it from outside this class.
        /// </summary>
        private void Salvar()
        {
        }

        /// <summary>
        /// Deletes by ID through a single procedure. It returns true on success and turns any
        /// database error into the translated exception. Unlike the other overload, it leaves
        /// myCarregado unchanged and returns no bank data.
        /// </summary>
        public Boolean Excluir()
        {
            // A null, empty or whitespace ID fails here, before any database call.
            if (String.IsNullOrWhiteSpace(myID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_clsMovimento_Financeiro_Receber_Excluir_ID");
            objStoredProcedure.Adicionar_Parametro("@ID", SqlDbType.Char, myID, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objStoredProcedure);
                return true;
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Deletes the movement through a procedure that returns a row. It passes back the bank
        /// account key and statement date for that row, so the caller can refresh the affected
        /// statement. When the row has no account, the outputs stay String.Empty and
        /// DateTime.MinValue.
        /// </summary>
        public void Excluir(out String sConta_Bancaria_Pkey, out DateTime dData_Extrato)
        {
            // The out values are set before the ID check, so they already hold their defaults if
            // that check throws.
            sConta_Bancaria_Pkey = String.Empty;
            dData_Extrato = DateTime.MinValue;
            if (String.IsNullOrWhiteSpace(myID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_clsTitulo_Receber_Movimento_Excluir");
            objStoredProcedure.Adicionar_Parametro("@remo_pkey", SqlDbType.Char, myID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objStoredProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
            // Reads the first row of the first table, so the procedure must return at least one
            // row. Rows[0] throws an IndexOutOfRangeException on an empty result.
            DataRow objRetorno = objStoredProcedure.Retorno_DataSet.Tables[0].Rows[0];
            if (objRetorno["Conta_Bancaria_Pkey"] != DBNull.Value)
            {
                sConta_Bancaria_Pkey = objRetorno["Conta_Bancaria_Pkey"].ToString();
                // Data_Extrato is read only when the account key is present. If the account is set
                // and the date is DBNull, Convert.ToDateTime throws an InvalidCastException.
                dData_Extrato = Convert.ToDateTime(objRetorno["Data_Extrato"]);
            }
            objStoredProcedure.Retorno_DataSet.Dispose();
            // Marks the object as no longer loaded once the record is gone.
            myCarregado = false;
        }

        /// <summary>
        /// Inserts the movement and then updates the title's balances as one transaction. It reads
        /// the cached objects, not the keys. A movement filled only by Carregar has keys but no
        /// cached objects, so Titulo_Receber and Tipo_Movimento_Financeiro must be assigned or read
        /// first, or the checks below throw.
        /// </summary>
        public void Gerar_Movimento()
        {
            if (myTitulo_Receber == null)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Titulo_Receber"));
            }
            if (myTipo_Movimento_Financeiro == null)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Tipo_Movimento_Financeiro"));
            }
            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_EVRANO_clsMovimento_Financeiro_Receber_Gerar_Movimento");
            objStoredProcedure.Adicionar_Parametro("@remo_tore_fkey", SqlDbType.Char, myTitulo_Receber.Pkey, false);
            objStoredProcedure.Adicionar_Parametro("@remo_mofi_fkey", SqlDbType.Char, myTipo_Movimento_Financeiro.ID, false);
            objStoredProcedure.Adicionar_Parametro("@remo_mofi_desc", SqlDbType.VarChar, myTipo_Movimento_Financeiro.Nome, false);
            // The registration date comes from the database server clock, not the local machine.
            objStoredProcedure.Adicionar_Parametro("@remo_regi_date", SqlDbType.DateTime, myConexao.Pegar_Data_Servidor(), false);
            objStoredProcedure.Adicionar_Parametro("@remo_valu", SqlDbType.Decimal, myValor_Movimento, false);
            objStoredProcedure.Adicionar_Parametro("@remo_memo", SqlDbType.VarChar, myObservacoes, false);
            // Each optional relation that has no cached object is sent as DBNull, so the column is
            // stored as NULL instead of an empty string.
            if (myMovimento_Bancario != null)
            {
                objStoredProcedure.Adicionar_Parametro("@remo_bamo_fkey", SqlDbType.Char, myMovimento_Bancario.ID, false);
            }
            else
            {
                objStoredProcedure.Adicionar_Parametro("@remo_bamo_fkey", SqlDbType.Char, DBNull.Value, false);
            }
            objStoredProcedure.Adicionar_Parametro("@remo_movi_date", SqlDbType.DateTime, myData_Movimento, false);
            // The export date is always NULL when a movement is created.
            objStoredProcedure.Adicionar_Parametro("@remo_expo_date", SqlDbType.DateTime, DBNull.Value, false);
            // Example: Lote = 0 or Lote = -3 both become NULL; Lote = 12 is sent as 12.
            if (myLote > 0)
            {
                objStoredProcedure.Adicionar_Parametro("@remo_lote", SqlDbType.Int, myLote, false);
            }
            else
            {
                objStoredProcedure.Adicionar_Parametro("@remo_lote", SqlDbType.Int, DBNull.Value, false);
            }
            objStoredProcedure.Adicionar_Parametro("@remo_num_cheque", SqlDbType.VarChar, myObservacoes_Cheque, false);
            if (myTipo_Pagamento != null)
            {
                objStoredProcedure.Adicionar_Parametro("@remo_acpa_fkey", SqlDbType.Char, myTipo_Pagamento.ID, false);
            }
            else
            {
                objStoredProcedure.Adicionar_Parametro("@remo_acpa_fkey", SqlDbType.Char, DBNull.Value, false);
            }
            if (myAcerto_Financeiro != null)
            {
                objStoredProcedure.Adicionar_Parametro("@remo_acer_fkey", SqlDbType.UniqueIdentifier, myAcerto_Financeiro.ID, false);
            }
            else
            {
                objStoredProcedure.Adicionar_Parametro("@remo_acer_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
            }
            if (myMovimento_Original_Estornado != null)
            {
                objStoredProcedure.Adicionar_Parametro("@remo_mov_estornado_remo_fkey", SqlDbType.Char, myMovimento_Original_Estornado.ID, false);
            }
            else
            {
                objStoredProcedure.Adicionar_Parametro("@remo_mov_estornado_remo_fkey", SqlDbType.Char, DBNull.Value, false);
            }
            if (myMovimento_Bancario_Importacao != null)
            {
                objStoredProcedure.Adicionar_Parametro("@remo_bamoi_id", SqlDbType.Int, myMovimento_Bancario_Importacao.ID, false);
            }
            else
            {
                objStoredProcedure.Adicionar_Parametro("@remo_bamoi_id", SqlDbType.Int, DBNull.Value, false);
            }
            // The transaction starts only after every parameter has been built. An error while
            // building parameters therefore leaves no open transaction.
            myConexao.Transacao_Begin();
            try
            {
                myConexao.Executar_Stored_Procedure(objStoredProcedure);

                // The second procedure applies the movement to the title's amounts. The four
                // Flag_Valor_* values from the movement type tell it which totals the value
                // affects.
                objStoredProcedure = new Stored_Procedure("sp_EVRANO_clsMovimento_Financeiro_Receber_Movimentar");
                objStoredProcedure.Adicionar_Parametro("@tore_pkey", SqlDbType.Char, myTitulo_Receber.Pkey, false);
                objStoredProcedure.Adicionar_Parametro("@Valor_Movimentado", SqlDbType.Money, myValor_Movimento, false);
                objStoredProcedure.Adicionar_Parametro("@Flag_Valor_Emissao", SqlDbType.Int, myTipo_Movimento_Financeiro.Flag_Valor_Emissao, false);
                objStoredProcedure.Adicionar_Parametro("@Flag_Valor_Liquido", SqlDbType.Int, myTipo_Movimento_Financeiro.Flag_Valor_Liquido, false);
                objStoredProcedure.Adicionar_Parametro("@Flag_Valor_Acrescimo", SqlDbType.Int, myTipo_Movimento_Financeiro.Flag_Valor_Acrescimo, false);
                objStoredProcedure.Adicionar_Parametro("@Flag_Valor_Desconto", SqlDbType.Int, myTipo_Movimento_Financeiro.Flag_Valor_Desconto, false);
                objStoredProcedure.Adicionar_Parametro("@Movimento_Quitacao", SqlDbType.Bit, myTipo_Movimento_Financeiro.Movimento_Quitacao, false);
                // Estorno is sent only for reversals that are not credits. Example: Estorno true
                // and Credito false sends 1; Estorno true and Credito true sends 0.
                objStoredProcedure.Adicionar_Parametro("@Movimento_Estorno", SqlDbType.Bit, (myTipo_Movimento_Financeiro.Movimento_Estorno && (!myTipo_Movimento_Financeiro.Movimento_Credito)), false);
                myConexao.Executar_Stored_Procedure(objStoredProcedure);
                // The commit runs only after both procedures succeed, so the title is never
                // updated without its movement row, and the reverse also holds.
                myConexao.Transacao_Commit(false);
            }
            catch
            {
                // Any failure in either procedure rolls back both of them. The original exception
                // is then rethrown untranslated, which differs from the other methods.
                myConexao.Transacao_Rollback();
                throw;
            }
            // Reached only after a commit. Note that the movement's new ID is not read back into
            // myID here.
            myCarregado = true;
        }

        /// <summary>
        /// Loads the movement whose key is in ID. If no row matches, no exception is raised and the
        /// fields keep their current values, so callers cannot tell a miss from a hit by the
        /// return.
        /// </summary>
        public void Carregar()
        {
            // Trim is called on the stored ID directly, so a blank ID is rejected. A null assigned
            // through the ID setter raises a NullReferenceException here.
            if (myID.Trim() == String.Empty)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_clsMovimento_Financeiro_Receber_Carregar_ID");
            objStoredProcedure.Adicionar_Parametro("@ID", SqlDbType.Char, myID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objStoredProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (objStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStoredProcedure.Retorno_DataSet);
            }

            // The DataSet is disposed whether or not a row was found.
            objStoredProcedure.Retorno_DataSet.Dispose();
            objStoredProcedure = null;
        }

        /// <summary>
        /// Copies only the first row's key, title key, type key and value. The related objects are
        /// not loaded here; their getters fetch them on first read.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Marked as loaded before the columns are read, so an exception from a missing column
            // still leaves myCarregado true.
            this.myCarregado = true;
            this.myID = dsQry.Tables[0].Rows[0]["remo_pkey"].ToString();
            this.myRemo_Tore_Fkey = dsQry.Tables[0].Rows[0]["remo_tore_fkey"].ToString();
            this.myRemo_Mofi_Fkey = dsQry.Tables[0].Rows[0]["remo_mofi_fkey"].ToString();
            // The value goes through ToString and Convert.ToDecimal, both of which use the current
            // culture. A DBNull value becomes an empty string here, and Convert.ToDecimal throws a
            // FormatException on it.
            this.myValor_Movimento = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["remo_valu"].ToString());
        }

    }

}
