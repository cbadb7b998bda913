/*
 * Records a movement posted against a receivable title and moves it to and from the database
 * through stored procedures. Each related record (title, movement type, bank movement, payment
 * type, settlement, reversed movement, bank import entry) is held as a key plus a cached object,
 * and each property getter loads its object on first read. Gerar_Movimento inserts a new movement
 * and then applies it to the title's installments inside one transaction. Carregar fills the key
 * fields and value from one row by ID, and Excluir deletes by ID. Gerar_Movimento reads the cached
 * objects, not the keys, so the title and movement type must already be objects when it runs.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EVRANO;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsMovimento_Financeiro_Receber : ClasseBase
    {

        #region "#   Campos   #"
        /// <summary>
        /// Primary key, sent as a Char parameter to the load and delete procedures.
        /// </summary>
        private String myID = String.Empty;
        /// <summary>
        /// Each reference below comes as a cached object plus its key field; the getter loads the
        /// object from the key only while the object is null and the key is not empty.
        /// </summary>
        private clsTitulo_Receber myTitulo_Receber = null;
        private String myRemo_Tore_Fkey = String.Empty;
        private String mySequencia = String.Empty;
        private clsTipo_Movimento_Financeiro myTipo_Movimento_Financeiro = null;
        private String myRemo_Mofi_Fkey = String.Empty;
        private String myTipo_Movimento_Financeiro_Descricao = String.Empty;
        private DateTime myData_Registro = DateTime.MinValue;
        private Double myValor_Movimento = 0;
        private String myObservacoes = String.Empty;
        private DateTime myData_Movimento = DateTime.MinValue;
        private String myObservacoes_Cheque = String.Empty;
        private clsMovimento_Bancario myMovimento_Bancario = null;
        private String myRemo_Bamo_Fkey = String.Empty;
        /// <summary>
        /// Batch number; Gerar_Movimento sends any value of 0 or less as NULL.
        /// </summary>
        private Int32 myLote = 0;
        private clsTipo_Pagamento myTipo_Pagamento = null;
        private String myRemo_Acpa_Fkey = String.Empty;
        private clsAcerto_Financeiro myAcerto_Financeiro = null;
        /// <summary>
        /// Defaults to Guid.Empty, which the Acerto_Financeiro getter treats as no settlement.
        /// </summary>
        private Guid myRemo_Acer_Fkey;
        /// <summary>
        /// Points to another instance of this same class, the movement this one reverses.
        /// </summary>
        private clsMovimento_Financeiro_Receber myMovimento_Original_Estornado = null;
        private String myRemo_mov_estornado_remo_fkey = String.Empty;
        private String myRemo_bamoi_id = String.Empty;
        private clsMovimento_Bancario_Importacao myMovimento_Bancario_Importacao = null;
        #endregion

        #region "#   Propriedades   #"
        /// <summary>
        /// Loads the bank import entry lazily from myRemo_bamoi_id, in the same way as the other
        /// reference properties.
        /// </summary>
        public clsMovimento_Bancario_Importacao Movimento_Bancario_Importacao
        {
            get
            {
                if (myMovimento_Bancario_Importacao == null && myRemo_bamoi_id != String.Empty)
                {
                    // On an open shared connection, the loaded object works inside it and so sees
                    // any transaction open there; otherwise it gets its own connection from the
                    // connection string.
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
                        // Only the connection created for this load is closed here; the shared one
                        // in the branch above is left open for its owner.
                        myMovimento_Bancario_Importacao.Conexao.Fechar();
                    }
                }

                return myMovimento_Bancario_Importacao;
            }
            set
            {

                myMovimento_Bancario_Importacao = value;
                // Unlike the other reference setters, a null value here also empties the key, so
                // the getter will not load the entry again afterwards.
                myRemo_bamoi_id = myMovimento_Bancario_Importacao?.ID ?? String.Empty;

            }
        }
        /// <summary>
        /// Loading builds a new instance of this class whose own references stay unloaded until
        /// read, so reading this property does not follow a chain of reversals.
        /// </summary>
        public clsMovimento_Financeiro_Receber Movimento_Original_Estornado
        {
            get
            {
                if (myMovimento_Original_Estornado == null && myRemo_mov_estornado_remo_fkey != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myMovimento_Original_Estornado = new clsMovimento_Financeiro_Receber(mySessao, myConexao);
                        myMovimento_Original_Estornado.ID = myRemo_mov_estornado_remo_fkey;
                        myMovimento_Original_Estornado.Carregar();
                    }
                    else
                    {
                        myMovimento_Original_Estornado = new clsMovimento_Financeiro_Receber(mySessao, myConexao.String_Conexao);
                        myMovimento_Original_Estornado.ID = myRemo_mov_estornado_remo_fkey;
                        myMovimento_Original_Estornado.Carregar();
                        myMovimento_Original_Estornado.Conexao.Fechar();
                    }
                }

                return myMovimento_Original_Estornado;

            }
            set
            {
                myMovimento_Original_Estornado = value;
                // Only a non-null value copies its ID into the key that later loads use.
                if (value != null) myRemo_mov_estornado_remo_fkey = myMovimento_Original_Estornado.ID;
            }
        }
        /// <summary>
        /// Loads the settlement lazily; the key is a Guid, so it is turned back into a string for
        /// the loaded object's ID.
        /// </summary>
        public clsAcerto_Financeiro Acerto_Financeiro
        {
            get
            {
                if (myAcerto_Financeiro == null && myRemo_Acer_Fkey != Guid.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myAcerto_Financeiro = new clsAcerto_Financeiro(mySessao, myConexao);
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
                // Guid.Parse throws a FormatException if the assigned object's ID is not a GUID
                // string.
                if (value != null) myRemo_Acer_Fkey = Guid.Parse(myAcerto_Financeiro.ID);
            }
        }

        /// <summary>
        /// Loads the payment type lazily from myRemo_Acpa_Fkey; Gerar_Movimento sends its ID or
        /// NULL.
        /// </summary>
        public clsTipo_Pagamento Tipo_Pagamento
        {
            get
            {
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
                if (value != null) myRemo_Acpa_Fkey = myTipo_Pagamento.ID;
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
                myMovimento_Bancario = value;
                if (value != null) myRemo_Bamo_Fkey = myMovimento_Bancario.ID;
            }
        }
        public String Observacoes_Cheque
        { get { return myObservacoes_Cheque; } set { myObservacoes_Cheque = value; } }

        public DateTime Data_Movimento
        { get { return myData_Movimento; } set { myData_Movimento = value; } }


        public String Observacoes
        { get { return myObservacoes; } set { myObservacoes = value; } }

        /// <summary>
        /// Movement amount held as Double; Gerar_Movimento sends it as Decimal to the insert and as
        /// Money to the installment procedure.
        /// </summary>
        public Double Valor
        { get { return myValor_Movimento; } set { myValor_Movimento = value; } }


        /// <summary>
        /// Read-only: there is no setter, and _Carregar_Campos does not fill it.
        /// </summary>
        public DateTime Data_Registro
        { get { return myData_Registro; } }

        public String Tipo_Movimento_Financeiro_Descricao
        { get { return myTipo_Movimento_Financeiro_Descricao; } }


        /// <summary>
        /// The loaded movement type supplies the name and flags that Gerar_Movimento sends to both
        /// procedures.
        /// </summary>
        public clsTipo_Movimento_Financeiro Tipo_Movimento_Financeiro
        {
            get
            {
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
                if (value != null) myRemo_Mofi_Fkey = myTipo_Movimento_Financeiro.ID;
            }
        }


        public String Sequencia
        { get { return mySequencia; } }

        /// <summary>
        /// Title the movement belongs to; its ID is the key for both the insert and the installment
        /// update.
        /// </summary>
        public clsTitulo_Receber Titulo_Receber
        {
            get
            {
                if (myTitulo_Receber == null && myRemo_Tore_Fkey != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTitulo_Receber = new clsTitulo_Receber(mySessao, myConexao);
                        myTitulo_Receber.ID = myRemo_Tore_Fkey;
                        myTitulo_Receber.Carregar();
                    }
                    else
                    {
                        myTitulo_Receber = new clsTitulo_Receber(mySessao, myConexao.String_Conexao);
                        myTitulo_Receber.ID = myRemo_Tore_Fkey;
                        myTitulo_Receber.Carregar();
                        myTitulo_Receber.Conexao.Fechar();
                    }
                }

                return myTitulo_Receber;

            }
            set
            {
                myTitulo_Receber = value;
                if (value != null) myRemo_Tore_Fkey = myTitulo_Receber.ID;
            }
        }


        /// <summary>
        /// Must hold a non-blank value before Carregar or Excluir is called.
        /// </summary>
        public String ID
        {
            get { return myID; }
            set { myID = value; }
        }

        #endregion


        #region "#   Construtores   #"
        /// <summary>
        /// The three constructors only pass the session, and optionally a connection string or an
        /// existing connection, to ClasseBase, which supplies mySessao and myConexao.
        /// </summary>
        public clsMovimento_Financeiro_Receber(clsSessao objSessao): base (objSessao)
        {
        }
        public clsMovimento_Financeiro_Receber(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        /// <summary>
        /// Passing an existing connection lets the lazy getters reuse it while it is open.
        /// </summary>
        public clsMovimento_Financeiro_Receber(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region "#   Métodos   #"
        private void Salvar()
        {
        }
        
        /// <summary>
        /// Deletes the row with myID. It returns true on success and never returns false; any
        /// failure comes back as a translated exception.
        /// </summary>
        public Boolean Excluir()
        {
            // IsNullOrWhiteSpace rejects null, "" and "   " alike before any database call.
            if (String.IsNullOrWhiteSpace(myID)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsMovimento_Financeiro_Receber_Excluir_ID");
            objStored_Procedure.Adicionar_Parametro("@ID", SqlDbType.Char, myID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            
                return true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

        }

        /// <summary>
        /// Inserts the movement, then runs a second procedure that applies the amount to the
        /// title's installments using the movement type's flags; both run in one transaction on
        /// myConexao.
        /// </summary>
        public void Gerar_Movimento()
        {
            // Checks the fields, not the properties, so nothing is lazily loaded here: an instance
            // that holds only keys, such as one filled by Carregar, fails unless these were
            // assigned or read through their properties first.
            if (myTitulo_Receber == null) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Titulo_Receber"));
            if (myTipo_Movimento_Financeiro == null) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Tipo_Movimento_Financeiro"));
            

            //Gerar o Movimento financeiro
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_EVRANO_clsMovimento_Financeiro_Receber_Gerar_Movimento");
            objStored_Procedure.Adicionar_Parametro("@remo_tore_fkey", SqlDbType.Char, myTitulo_Receber.ID, false);
            objStored_Procedure.Adicionar_Parametro("@remo_mofi_fkey", SqlDbType.Char, myTipo_Movimento_Financeiro.ID, false);
            objStored_Procedure.Adicionar_Parametro("@remo_mofi_desc", SqlDbType.VarChar, myTipo_Movimento_Financeiro.Nome, false);
            // The registration date comes from the database server's clock, not the local machine.
            objStored_Procedure.Adicionar_Parametro("@remo_regi_date", SqlDbType.DateTime, myConexao.Pegar_Data_Servidor(), false);
            objStored_Procedure.Adicionar_Parametro("@remo_valu", SqlDbType.Decimal, myValor_Movimento, false);
            objStored_Procedure.Adicionar_Parametro("@remo_memo", SqlDbType.VarChar, myObservacoes, false);
            // Each optional reference is sent as its ID when its cached object is set and as
            // DBNull.Value otherwise; a key without a loaded object counts as absent.
            if (myMovimento_Bancario != null) objStored_Procedure.Adicionar_Parametro("@remo_bamo_fkey", SqlDbType.Char, myMovimento_Bancario.ID, false);
            else objStored_Procedure.Adicionar_Parametro("@remo_bamo_fkey", SqlDbType.Char, DBNull.Value, false);
            objStored_Procedure.Adicionar_Parametro("@remo_movi_date", SqlDbType.DateTime, myData_Movimento, false);
            // The export date is always sent as NULL for a new movement.
            objStored_Procedure.Adicionar_Parametro("@remo_expo_date", SqlDbType.DateTime, DBNull.Value, false);
            // Example: Lote 0 or -3 is sent as NULL, and Lote 12 is sent as 12.
            if (myLote > 0) objStored_Procedure.Adicionar_Parametro("@remo_lote", SqlDbType.Int, myLote, false);
            else objStored_Procedure.Adicionar_Parametro("@remo_lote", SqlDbType.Int, DBNull.Value, false);
            objStored_Procedure.Adicionar_Parametro("@remo_num_cheque", SqlDbType.VarChar, myObservacoes_Cheque, false);

            if (myTipo_Pagamento != null) objStored_Procedure.Adicionar_Parametro("@remo_acpa_fkey", SqlDbType.Char, myTipo_Pagamento.ID, false);
            else objStored_Procedure.Adicionar_Parametro("@remo_acpa_fkey", SqlDbType.Char, DBNull.Value, false);
            // The settlement ID goes as a UniqueIdentifier parameter, so it must be a GUID string.
            if (myAcerto_Financeiro != null) objStored_Procedure.Adicionar_Parametro("@remo_acer_fkey", SqlDbType.UniqueIdentifier, myAcerto_Financeiro.ID, false);
            else objStored_Procedure.Adicionar_Parametro("@remo_acer_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
            if (myMovimento_Original_Estornado != null) objStored_Procedure.Adicionar_Parametro("@remo_mov_estornado_remo_fkey", SqlDbType.Char, myMovimento_Original_Estornado.ID, false);
            else objStored_Procedure.Adicionar_Parametro("@remo_mov_estornado_remo_fkey", SqlDbType.Char, DBNull.Value, false);
            if (myMovimento_Bancario_Importacao != null) objStored_Procedure.Adicionar_Parametro("@remo_bamoi_id", SqlDbType.Int, myMovimento_Bancario_Importacao.ID, false);
            else objStored_Procedure.Adicionar_Parametro("@remo_bamoi_id", SqlDbType.Int, DBNull.Value, false);

            // All parameters, including the server date, are built before the transaction opens,
            // so a failure up to here needs no rollback.
            myConexao.Transacao_Begin();
            try
            {
            // Insert of the movement row; the installment update below runs only if this succeeds.
            myConexao.Executar_Stored_Procedure(objStored_Procedure);

            //Movimentar as parcelas 
            objStored_Procedure = new Stored_Procedure("sp_EVRANO_clsMovimento_Financeiro_Receber_Movimentar");
            // The installment procedure is keyed by the title ID, the same value sent above as
            // @remo_tore_fkey.
            objStored_Procedure.Adicionar_Parametro("@tore_pkey", SqlDbType.Char, myTitulo_Receber.ID, false);
            objStored_Procedure.Adicionar_Parametro("@Valor_Movimentado", SqlDbType.Money, myValor_Movimento, false);
            // The four flags and the settlement bit come from the movement type and are passed
            // through unchanged.
            objStored_Procedure.Adicionar_Parametro("@Flag_Valor_Emissao", SqlDbType.Int, myTipo_Movimento_Financeiro.Flag_Valor_Emissao, false);
            objStored_Procedure.Adicionar_Parametro("@Flag_Valor_Liquido", SqlDbType.Int, myTipo_Movimento_Financeiro.Flag_Valor_Liquido, false);
            objStored_Procedure.Adicionar_Parametro("@Flag_Valor_Acrescimo", SqlDbType.Int, myTipo_Movimento_Financeiro.Flag_Valor_Acrescimo, false);
            objStored_Procedure.Adicionar_Parametro("@Flag_Valor_Desconto", SqlDbType.Int, myTipo_Movimento_Financeiro.Flag_Valor_Desconto, false);
            objStored_Procedure.Adicionar_Parametro("@Movimento_Quitacao", SqlDbType.Bit, myTipo_Movimento_Financeiro.Movimento_Quitacao, false);
            myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch
            {
                // Any failure in either procedure undoes both, then the original exception is
                // rethrown as is, not translated like in Excluir and Carregar.
                myConexao.Transacao_Rollback();
                throw;
            }

            // Commit happens only when both procedures succeeded.
            myConexao.Transacao_Commit(false);
            // Marks the object as carried by the database after the commit.
            myCarregado = true;
        }

        /// <summary>
        /// Runs the load procedure for myID and copies the first returned row into the fields; with
        /// no rows, the fields are left unchanged and the object is not marked as loaded.
        /// </summary>
        public void Carregar()
        {
            // A blank or spaces-only ID is rejected before any database call.
            if (myID.Trim() == String.Empty) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsMovimento_Financeiro_Receber_Carregar_ID");
            objStored_Procedure.Adicionar_Parametro("@ID", SqlDbType.Char, myID, false);

            
            try {
                // Errors raised by the procedure call are translated; the row checks below run
                // only on success.
                myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.SP_DATASET);
            }
            catch (Exception ex) {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first table of the DataSet is read.
            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored_Procedure.Retorno_DataSet);
            }

            Boolean bolCarregado = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed once its row has been copied into the fields.
            objStored_Procedure.Retorno_DataSet.Dispose();
            objStored_Procedure = null;

        }

        /// <summary>
        /// Copies the primary key, the title and movement-type keys and the amount from the first
        /// row. Other fields keep their current values, and any cached objects are not reset.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Set before any column is read, so a conversion error below still leaves the object
            // marked as loaded.
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["remo_pkey"].ToString();
            myRemo_Tore_Fkey = dsQry.Tables[0].Rows[0]["remo_tore_fkey"].ToString();
            myRemo_Mofi_Fkey = dsQry.Tables[0].Rows[0]["remo_mofi_fkey"].ToString();
            myValor_Movimento = Convert.ToDouble(dsQry.Tables[0].Rows[0]["remo_valu"].ToString());
        }
        #endregion
    }
}
