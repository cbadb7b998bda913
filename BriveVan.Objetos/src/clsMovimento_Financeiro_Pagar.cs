/*
 * Represents one movement against a payable title and writes it to the database through stored
 * procedures. Each related record (title, movement type, bank movement, bank import entry, payment
 * type, settlement and reversed movement) is held as a key plus a cached object. A property loads
 * its object on first read, using this object's connection when it is open and a new connection
 * otherwise. Gerar_Movimento is the write path: it requires the title and movement type objects,
 * inserts the movement with one procedure, then runs a second procedure that applies the amount to
 * the title, both inside one transaction.
 */
using EVRANO;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{	
    /// <summary>
    /// Built on ClasseBase, which supplies the mySessao, myConexao and myCarregado members used
    /// below; callers fill the properties and then call Gerar_Movimento.
    /// </summary>
    public class clsMovimento_Financeiro_Pagar : ClasseBase
    {
       #region - Variáveis internas
			/// <summary>
			/// Primary key of this movement, kept as a string and passed as the ID of this class
			/// when other movements load it as their reversed original.
			/// </summary>
			private string myID = string.Empty;
			/// <summary>
			/// Each reference below pairs a cached object with its key: the getter uses the key to
			/// load the object, and the setter copies the object's ID back into the key so the two
			/// stay in step.
			/// </summary>
			private clsTitulo_Pagar myTitulo_Pagar = null;
			private string myPamo_Topa_Fkey = string.Empty;
			private string mySequencia = string.Empty;
			private clsTipo_Movimento_Financeiro myTipo_Movimento_Financeiro = null;
			private string myPamo_Mofi_Fkey = string.Empty;
			private string myTipo_Movimento_Financeiro_Descricao = string.Empty;
			private DateTime myData_Registro = DateTime.MinValue;
			private double myValor_Movimento = 0.0;
			private string myObservacoes = string.Empty;
			private DateTime myData_Movimento = DateTime.MinValue;
			private string myObservacoes_Cheque = string.Empty;
			private clsMovimento_Bancario myMovimento_Bancario = null;
			private string myPamo_Bamo_Fkey = string.Empty;
			private int myLote = 0;
			private clsTipo_Pagamento myTipo_Pagamento = null;
			private string myPamo_Acpa_Fkey = string.Empty;
			private clsAcerto_Financeiro myAcerto_Financeiro = null;
			/// <summary>
			/// Settlement key is a Guid rather than a string; it stays unset until the
			/// Acerto_Financeiro setter stores a parsed ID.
			/// </summary>
			private Guid myPamo_Acer_Fkey = new Guid();
			private clsMovimento_Financeiro_Pagar myMovimento_Original_Estornado = null;
			private string myPamo_mov_estornado_pamo_fkey = string.Empty;
            private string myPamo_bamoi_id = string.Empty;
            private clsMovimento_Bancario_Importacao myMovimento_Bancario_Importacao = null;

            /// <summary>
            /// Loaded on first read. With the connection open, the child shares it and loads in
            /// place; otherwise the child gets its own connection from the connection string,
            /// loads, and closes that connection at once. The object is then cached, so later reads
            /// return it without querying again. With an empty key the getter returns null.
            /// </summary>
            public clsMovimento_Bancario_Importacao Movimento_Bancario_Importacao
            {
                get
                {
                    if (myMovimento_Bancario_Importacao == null)
                    {
                        if (myPamo_bamoi_id != string.Empty)
                        {
                            if (this.myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                            {
                                this.myMovimento_Bancario_Importacao = new clsMovimento_Bancario_Importacao(this.mySessao, this.myConexao);
                                this.myMovimento_Bancario_Importacao.ID = myPamo_bamoi_id;
                                this.myMovimento_Bancario_Importacao.Carregar();
                            }
                            else
                            {
                                this.myMovimento_Bancario_Importacao = new clsMovimento_Bancario_Importacao(this.mySessao, this.myConexao.String_Conexao);
                                this.myMovimento_Bancario_Importacao.ID = myPamo_bamoi_id;
                                this.myMovimento_Bancario_Importacao.Carregar();
                                this.myMovimento_Bancario_Importacao.Conexao.Fechar();
                            }
                        }
                    }
                    return myMovimento_Bancario_Importacao;
                }
                // Assigning null also clears the key to empty, so a later read returns null
                // instead of loading a record.
                set
                {
                    myMovimento_Bancario_Importacao = value;

                    if (myMovimento_Bancario_Importacao != null)
                        myPamo_bamoi_id = myMovimento_Bancario_Importacao.ID;
                    else
                        myPamo_bamoi_id = string.Empty;
                }
            }


            /// <summary>
            /// Movement that this one reverses, loaded by the same open-or-new-connection pattern
            /// as Movimento_Bancario_Importacao; the child is another instance of this class.
            /// </summary>
            public clsMovimento_Financeiro_Pagar Movimento_Original_Estornado
            {
                get
                {
                    if (myMovimento_Original_Estornado == null)
                    {
                        if (myPamo_mov_estornado_pamo_fkey != string.Empty)
                        {
                            if (this.myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                            {
                                this.myMovimento_Original_Estornado = new clsMovimento_Financeiro_Pagar(this.mySessao, this.myConexao);
                                this.myMovimento_Original_Estornado.ID = myPamo_mov_estornado_pamo_fkey;
                                this.myMovimento_Original_Estornado.Carregar();
                            }
                            else
                            {
                                this.myMovimento_Original_Estornado = new clsMovimento_Financeiro_Pagar(this.mySessao, this.myConexao.String_Conexao);
                                this.myMovimento_Original_Estornado.ID = myPamo_mov_estornado_pamo_fkey;
                                this.myMovimento_Original_Estornado.Carregar();
                                this.myMovimento_Original_Estornado.Conexao.Fechar();
                            }
                        }
                    }
                    return myMovimento_Original_Estornado;
                }
                set
                {
                    myMovimento_Original_Estornado = value;
                    // Keeps the key paired with the assigned object, so Gerar_Movimento and the
                    // getter refer to the same record.
                    myPamo_mov_estornado_pamo_fkey = myMovimento_Original_Estornado.ID;
                }
            }

            /// <summary>
            /// Settlement reference; the getter loads nothing while the Guid key equals Guid.Empty,
            /// and turns the Guid back into a string for the child's ID.
            /// </summary>
            public clsAcerto_Financeiro Acerto_Financeiro
            {
                get
                {
                    if (myAcerto_Financeiro == null)
                    {
                        if (myPamo_Acer_Fkey != Guid.Empty)
                        {
                            if (this.myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                            {
                                this.myAcerto_Financeiro = new clsAcerto_Financeiro(this.mySessao, this.myConexao);
                                this.myAcerto_Financeiro.ID = myPamo_Acer_Fkey.ToString();
                                this.myAcerto_Financeiro.Carregar();
                            }
                            else
                            {
                                this.myAcerto_Financeiro = new clsAcerto_Financeiro(this.mySessao, this.myConexao.String_Conexao);
                                this.myAcerto_Financeiro.ID = myPamo_Acer_Fkey.ToString();
                                this.myAcerto_Financeiro.Carregar();
                                this.myAcerto_Financeiro.Conexao.Fechar();
                            }
                        }
                    }
                    return myAcerto_Financeiro;
                }
                set
                {
                    myAcerto_Financeiro = value;
                    // Guid.Parse needs the settlement's ID in a Guid text format; any other text
                    // raises FormatException.
                    myPamo_Acer_Fkey = Guid.Parse(myAcerto_Financeiro.ID);
                }
            }

            public clsTipo_Pagamento Tipo_Pagamento
            {
                get
                {
                    if (myTipo_Pagamento == null)
                    {
                        if (myPamo_Acpa_Fkey != string.Empty)
                        {
                            if (this.myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                            {
                                this.myTipo_Pagamento = new clsTipo_Pagamento(this.mySessao, this.myConexao);
                                this.myTipo_Pagamento.ID = myPamo_Acpa_Fkey;
                                this.myTipo_Pagamento.Carregar();
                            }
                            else
                            {
                                this.myTipo_Pagamento = new clsTipo_Pagamento(this.mySessao, this.myConexao.String_Conexao);
                                this.myTipo_Pagamento.ID = myPamo_Acpa_Fkey;
                                this.myTipo_Pagamento.Carregar();
                                this.myTipo_Pagamento.Conexao.Fechar();
                            }
                        }
                    }
                    return myTipo_Pagamento;
                }
                set
                {
                    myTipo_Pagamento = value;

                    if (myTipo_Pagamento != null)
                        myPamo_Acpa_Fkey = myTipo_Pagamento.ID;
                    else
                        myPamo_Acpa_Fkey = null;
                }
            }

            /// <summary>
            /// Batch number; Gerar_Movimento sends it only when it is above zero, so 0 or a
            /// negative value reaches the procedure as NULL.
            /// </summary>
            public int Lote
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
                    if (myMovimento_Bancario == null)
                    {
                        if (myPamo_Bamo_Fkey != string.Empty)
                        {
                            if (this.myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                            {
                                this.myMovimento_Bancario = new clsMovimento_Bancario(this.mySessao, this.myConexao);
                                this.myMovimento_Bancario.ID = myPamo_Bamo_Fkey;
                                this.myMovimento_Bancario.Carregar();
                            }
                            else
                            {
                                this.myMovimento_Bancario = new clsMovimento_Bancario(this.mySessao, this.myConexao.String_Conexao);
                                this.myMovimento_Bancario.ID = myPamo_Bamo_Fkey;
                                this.myMovimento_Bancario.Carregar();
                                this.myMovimento_Bancario.Conexao.Fechar();
                            }
                        }
                    }
                    return myMovimento_Bancario;
                }
                set
                {
                    myMovimento_Bancario = value;

                    if (myMovimento_Bancario != null)
                        myPamo_Bamo_Fkey = myMovimento_Bancario.ID;
                    else
                        myPamo_Bamo_Fkey = null;
                }
            }

            public string Observacoes_Cheque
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

            public string Observacoes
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
            /// Movement amount; sent as Decimal to the insert procedure and as Money to the
            /// procedure that updates the title.
            /// </summary>
            public double Valor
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
            /// Read-only: no setter exists, and Gerar_Movimento sends the server's date for
            /// registration instead of this field.
            /// </summary>
            public DateTime Data_Registro
            {
                get
                {
                    return myData_Registro;
                }
            }

            public string Tipo_Movimento_Financeiro_Descricao
            {
                get
                {
                    return myTipo_Movimento_Financeiro_Descricao;
                }
            }

            /// <summary>
            /// Movement type; its Nome becomes the stored description, and its four value flags and
            /// Movimento_Quitacao are handed to the second procedure in Gerar_Movimento.
            /// </summary>
            public clsTipo_Movimento_Financeiro Tipo_Movimento_Financeiro
            {
                get
                {
                    if (myTipo_Movimento_Financeiro == null)
                    {
                        if (myPamo_Mofi_Fkey != string.Empty)
                        {
                            if (this.myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                            {
                                this.myTipo_Movimento_Financeiro = new clsTipo_Movimento_Financeiro(this.mySessao, this.myConexao);
                                this.myTipo_Movimento_Financeiro.ID = myPamo_Mofi_Fkey;
                                this.myTipo_Movimento_Financeiro.Carregar();
                            }
                            else
                            {
                                this.myTipo_Movimento_Financeiro = new clsTipo_Movimento_Financeiro(this.mySessao, this.myConexao.String_Conexao);
                                this.myTipo_Movimento_Financeiro.ID = myPamo_Mofi_Fkey;
                                this.myTipo_Movimento_Financeiro.Carregar();
                                this.myTipo_Movimento_Financeiro.Conexao.Fechar();
                            }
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

            public string Sequencia
            {
                get
                {
                    return mySequencia;
                }
            }

            /// <summary>
            /// Internal, so only code in this assembly can read or assign the owning title;
            /// Gerar_Movimento refuses to run without it.
            /// </summary>
            internal clsTitulo_Pagar Titulo_Pagar
            {
                get
                {
                    if (myTitulo_Pagar == null)
                    {
                        if (myPamo_Topa_Fkey != string.Empty)
                        {
                            if (this.myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                            {
                                this.myTitulo_Pagar = new clsTitulo_Pagar(this.mySessao, this.myConexao);
                                this.myTitulo_Pagar.ID = myPamo_Topa_Fkey;
                                this.myTitulo_Pagar.Carregar();
                            }
                            else
                            {
                                this.myTitulo_Pagar = new clsTitulo_Pagar(this.mySessao, this.myConexao.String_Conexao);
                                this.myTitulo_Pagar.ID = myPamo_Topa_Fkey;
                                this.myTitulo_Pagar.Carregar();
                                this.myTitulo_Pagar.Conexao.Fechar();
                            }
                        }
                    }
                    return myTitulo_Pagar;
                }
                set
                {
                    myTitulo_Pagar = value;
                    myPamo_Topa_Fkey = myTitulo_Pagar.ID;
                }
            }

            /// <summary>
            /// Plain key property; no lookup happens when it is set.
            /// </summary>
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
			#endregion
			
			#region - Construtors		
			/// <summary>
			/// Session-only form; the other two take a connection string or an existing connection,
			/// the same two ways the lazy getters build related objects.
			/// </summary>
			public clsMovimento_Financeiro_Pagar(clsSessao objSessao): base(objSessao)
			{
			}
			
			public clsMovimento_Financeiro_Pagar(clsSessao objSessao, string sString_Conexao): base(objSessao, sString_Conexao)
			{
			}
			
			public clsMovimento_Financeiro_Pagar(clsSessao objSessao, ConexaoSqlClient objConexao): base(objSessao, objConexao)
			{
			}
			#endregion

		#region - Métodos internos
			private void Salvar()
            {
            }
            #endregion

            #region - Métodos privados

            #endregion

            #region - Métodos publicos

            /// <summary>
            /// Validates the two required references, builds the insert call, then runs the insert
            /// and the title update in one transaction. Both checks read the cached fields, not the
            /// properties, so a reference counts only after it was assigned or already read through
            /// its getter.
            /// </summary>
            public void Gerar_Movimento()
            { 
                // pamo_topa_fkey
                if (myTitulo_Pagar == null)
                    throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Titulo_Pagar"));
                // pamo_mofi_fkey
                if (myTipo_Movimento_Financeiro == null)
                    throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Tipo_Movimento_Financeiro"));


                // Parameters are built before the transaction opens, so the server date request
                // below runs outside it.
                EVRANO.Stored_Procedure sp = new EVRANO.Stored_Procedure("sp_EVRANO_clsMovimento_Financeiro_Pagar_Gerar_Movimento");
                sp.Adicionar_Parametro("@pamo_topa_fkey", SqlDbType.Char, myTitulo_Pagar.ID, false);
                sp.Adicionar_Parametro("@pamo_mofi_fkey", SqlDbType.Char, myTipo_Movimento_Financeiro.ID, false);
                sp.Adicionar_Parametro("@pamo_mofi_desc", SqlDbType.VarChar, myTipo_Movimento_Financeiro.Nome, false);
                // Registration date comes from the database server clock, not the local machine,
                // so all clients stamp the same time base.
                sp.Adicionar_Parametro("@pamo_regi_date", SqlDbType.DateTime, myConexao.Pegar_Data_Servidor(), false);
                sp.Adicionar_Parametro("@pamo_valu", SqlDbType.Decimal, myValor_Movimento, false);
                sp.Adicionar_Parametro("@pamo_memo", SqlDbType.VarChar, myObservacoes, false);
                // Each optional reference is read from its cached object rather than its key, so
                // the parameter carries an ID only when the object is in memory; otherwise DBNull
                // is sent.
                if (myMovimento_Bancario != null)
                    sp.Adicionar_Parametro("@pamo_bamo_fkey", SqlDbType.Char, myMovimento_Bancario.ID, false);
                else
                    sp.Adicionar_Parametro("@pamo_bamo_fkey", SqlDbType.Char, DBNull.Value, false);
            
                sp.Adicionar_Parametro("@pamo_movi_date", SqlDbType.DateTime, myData_Movimento, false);
                // Export date is always inserted as NULL.
                sp.Adicionar_Parametro("@pamo_expo_date", SqlDbType.DateTime, DBNull.Value, false);

                // For example, Lote 15 is sent as 15, while Lote 0 is sent as NULL.
                if (myLote > 0)
                    sp.Adicionar_Parametro("@pamo_lote", SqlDbType.Int, myLote, false);
                else
                    sp.Adicionar_Parametro("@pamo_lote", SqlDbType.Int, DBNull.Value, false);

                sp.Adicionar_Parametro("@pamo_num_cheque", SqlDbType.VarChar, myObservacoes_Cheque, false);

                if (myTipo_Pagamento != null)
                    sp.Adicionar_Parametro("@pamo_acpa_fkey", SqlDbType.Char, myTipo_Pagamento.ID, false);
                else
                    sp.Adicionar_Parametro("@pamo_acpa_fkey", SqlDbType.Char, DBNull.Value, false);

                if (myAcerto_Financeiro != null)
                    sp.Adicionar_Parametro("@pamo_acer_fkey", SqlDbType.UniqueIdentifier, myAcerto_Financeiro.ID, false);
                else
                    sp.Adicionar_Parametro("@pamo_acer_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
                
                if (myMovimento_Original_Estornado != null)
                    sp.Adicionar_Parametro("@pamo_mov_estornado_pamo_fkey", SqlDbType.Char, myMovimento_Original_Estornado.ID, false);
                else
                    sp.Adicionar_Parametro("@pamo_mov_estornado_pamo_fkey", SqlDbType.Char, DBNull.Value, false);

                // Declared as Int, so the import entry's string ID has to hold an integer value
                // for the call to succeed.
                if (myMovimento_Bancario_Importacao != null)
                    sp.Adicionar_Parametro("@pamo_bamoi_id", SqlDbType.Int, myMovimento_Bancario_Importacao.ID, false);
                else
                    sp.Adicionar_Parametro("@pamo_bamoi_id", SqlDbType.Int, DBNull.Value, false);

                // The insert and the title update must succeed or fail together; any exception
                // from either rolls back both.
                myConexao.Transacao_Begin();
                try
                {
                myConexao.Executar_Stored_Procedure(sp);

                // Second call works on the title given by @topa_pkey, passing the amount together
                // with the movement type's emission, net, addition and discount flags and its
                // settlement setting; how these change the title is left to the procedure.
                sp = new EVRANO.Stored_Procedure("sp_EVRANO_clsMovimento_Financeiro_Pagar_Movimentar");
                sp.Adicionar_Parametro("@topa_pkey", SqlDbType.Char, myTitulo_Pagar.ID, false);
                sp.Adicionar_Parametro("@Valor_Movimentado", SqlDbType.Money, myValor_Movimento, false);
                sp.Adicionar_Parametro("@Flag_Valor_Emissao", SqlDbType.Int, myTipo_Movimento_Financeiro.Flag_Valor_Emissao, false);
                sp.Adicionar_Parametro("@Flag_Valor_Liquido", SqlDbType.Int, myTipo_Movimento_Financeiro.Flag_Valor_Liquido, false);
                sp.Adicionar_Parametro("@Flag_Valor_Acrescimo", SqlDbType.Int, myTipo_Movimento_Financeiro.Flag_Valor_Acrescimo, false);
                sp.Adicionar_Parametro("@Flag_Valor_Desconto", SqlDbType.Int, myTipo_Movimento_Financeiro.Flag_Valor_Desconto, false);
                sp.Adicionar_Parametro("@Movimento_Quitacao", SqlDbType.Bit, myTipo_Movimento_Financeiro.Movimento_Quitacao, false);
                myConexao.Executar_Stored_Procedure(sp);
                }
                catch
                {
                    // Bare throw rethrows the original exception with its stack after the
                    // rollback.
                    myConexao.Transacao_Rollback();
                    throw;
                }

                // Commit only after both procedures ran; the object is then marked as loaded so it
                // reflects a stored movement.
                myConexao.Transacao_Commit(false);
                myCarregado = true;
            }

            #endregion

            #region - Métodos herdados
			/// <summary>
			/// Called by the Movimento_Original_Estornado getter after it sets ID on a new instance
			/// of this class.
			/// </summary>
			public void Carregar()
			{
				
			}
			
			#endregion
			 
	}
}
