/*
 * Represents one movement (payment, discount, reversal and so on) against a receivable title.
 * Related records are held both as an object and as a key string, and each getter loads its object
 * from the key on first read. Gerar_Movimento runs two stored procedures in one transaction: one
 * inserts the movement row, the other applies the movement's value to the title's totals according
 * to the flags on its movement type. Carregar reads a row by ID and fills only the keys and the
 * value. The two Excluir overloads delete by ID through different procedures, and the second also
 * reports the bank account and statement date involved.
 */
#region using
using System;
using CALTARIX;
using CALTARIX.Exceptions;
using System.Data;
#endregion using

using CALTARIXLib.Varejo;

namespace BriveVan.Objetos {
	public class clsTitulo_Receber_Movimento : ClasseBase {

		#region Atributos

		/// <summary>
		/// Primary key of the movement. Carregar and both Excluir overloads require it to be
		/// non-blank, and _Carregar_Campos overwrites it with the loaded row's remo_pkey.
		/// </summary>
		private string myID = string.Empty;
		/// <summary>
		/// Each related object below is paired with a key string. Its setter copies the object's ID
		/// into the key, and its getter uses the key to load the object when the object is null.
		/// </summary>
		private clsTitulo_Receber myTitulo_Receber = null;
		private string myRemo_Tore_Fkey = string.Empty;
		private string mySequencia = string.Empty;
		private clsTipo_Movimento_Financeiro myTipo_Movimento_Financeiro = null;
		private string myRemo_Mofi_Fkey = string.Empty;
		private string myTipo_Movimento_Financeiro_Descricao = string.Empty;
		/// <summary>
		/// Exposed read-only; Gerar_Movimento sends the server's current date for registration
		/// instead of this field.
		/// </summary>
		private DateTime myData_Registro = DateTime.MinValue;
		private decimal myValor_Movimento = 0;
		private string myObservacoes = string.Empty;
		private DateTime myData_Movimento = DateTime.MinValue;
		private string myObservacoes_Cheque = string.Empty;
		private clsMovimento_Bancario myMovimento_Bancario = null;
		private string myRemo_Bamo_Fkey = string.Empty;
		/// <summary>
		/// Batch number; Gerar_Movimento sends zero or a negative value as NULL.
		/// </summary>
		private int myLote = 0;
		private clsTipo_Pagamento myTipo_Pagamento = null;
		private string myRemo_Acpa_Fkey = string.Empty;
		private clsAcerto_Financeiro myAcerto_Financeiro = null;
		private clsTitulo_Receber_Movimento myMovimento_Original_Estornado = null;
		private string myRemo_mov_estornado_remo_fkey = string.Empty;
        /// <summary>
        /// Guid.Empty means no settlement is linked, and the Acerto_Financeiro getter skips loading
        /// in that case.
        /// </summary>
        private Guid myRemo_Acer_Fkey;
        /// <summary>
        /// Stored as a string but sent to the insert procedure as an Int parameter.
        /// </summary>
        private string myRemo_bamoi_id = string.Empty;
		private clsMovimento_Bancario_Importacao myMovimento_Bancario_Importacao = null;

        #endregion Atributos

        #region Construtores
        public clsTitulo_Receber_Movimento(clsSessao objSessao) : base(objSessao) { }
		public clsTitulo_Receber_Movimento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
		public clsTitulo_Receber_Movimento(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
		#endregion Construtores

		#region Propriedades
		public string ID { get { return myID; } set { myID = value; } }


		/// <summary>
		/// Loads the import record lazily, the same way as the other related-object getters below.
		/// </summary>
		public clsMovimento_Bancario_Importacao Movimento_Bancario_Importacao {
			get {
				if (myMovimento_Bancario_Importacao == null && myRemo_bamoi_id != string.Empty) {
					// When the shared connection is open, the child reuses it, so the load runs
					// inside any active transaction. Otherwise the child gets its own connection
					// from the connection string, which is closed right after Carregar.
					if (myConexao.Estado_Conexao == ConnectionState.Open) {
						myMovimento_Bancario_Importacao = new clsMovimento_Bancario_Importacao(mySessao, myConexao);
						myMovimento_Bancario_Importacao.ID = myRemo_bamoi_id;
						myMovimento_Bancario_Importacao.Carregar();
					} else {
						myMovimento_Bancario_Importacao = new clsMovimento_Bancario_Importacao(mySessao, myConexao.String_Conexao);
						myMovimento_Bancario_Importacao.ID = myRemo_bamoi_id;
						myMovimento_Bancario_Importacao.Carregar();
						myMovimento_Bancario_Importacao.Conexao.Fechar();
					}
				}
				return myMovimento_Bancario_Importacao;
			}
			set {
				myMovimento_Bancario_Importacao = value;
				// Unlike the other related-object setters, assigning null here also clears the
				// key, so the next read returns null instead of reloading.
				myRemo_bamoi_id = myMovimento_Bancario_Importacao?.ID ?? string.Empty;
			}
		}

		public clsTitulo_Receber_Movimento Movimento_Original_Estornado {
			get {
				if (myMovimento_Original_Estornado == null && myRemo_mov_estornado_remo_fkey != string.Empty) {
					if (myConexao.Estado_Conexao == ConnectionState.Open) {
						myMovimento_Original_Estornado = new clsTitulo_Receber_Movimento(mySessao, myConexao);
						myMovimento_Original_Estornado.ID = myRemo_mov_estornado_remo_fkey;
						myMovimento_Original_Estornado.Carregar();
					} else {
						myMovimento_Original_Estornado = new clsTitulo_Receber_Movimento(mySessao, myConexao.String_Conexao);
						myMovimento_Original_Estornado.ID = myRemo_mov_estornado_remo_fkey;
						myMovimento_Original_Estornado.Carregar();
						myMovimento_Original_Estornado.Conexao.Fechar();
					}
				}
				return myMovimento_Original_Estornado;
			}
			set {
				myMovimento_Original_Estornado = value;
				// Assigning null keeps the old key, so a later read of the getter loads the
				// previous record again.
				if (value != null)
					myRemo_mov_estornado_remo_fkey = myMovimento_Original_Estornado.ID;
			}
		}
		public clsAcerto_Financeiro Acerto_Financeiro {
			get {
				if (myAcerto_Financeiro == null && myRemo_Acer_Fkey != Guid.Empty) {
					if (myConexao.Estado_Conexao == ConnectionState.Open) {
						myAcerto_Financeiro = new clsAcerto_Financeiro(mySessao, myConexao);
						myAcerto_Financeiro.ID = myRemo_Acer_Fkey.ToString();
						myAcerto_Financeiro.Carregar();
					} else {
						myAcerto_Financeiro = new clsAcerto_Financeiro(mySessao, myConexao.String_Conexao);
						myAcerto_Financeiro.ID = myRemo_Acer_Fkey.ToString();
						myAcerto_Financeiro.Carregar();
						myAcerto_Financeiro.Conexao.Fechar();
					}
				}
				return myAcerto_Financeiro;
			}
			set {
				myAcerto_Financeiro = value;
				if (value != null)
					myRemo_Acer_Fkey = Guid.Parse(myAcerto_Financeiro.ID);
			}
		}
		public clsTipo_Pagamento Tipo_Pagamento {
			get {
				if (myTipo_Pagamento == null && myRemo_Acpa_Fkey != string.Empty) {
					if (myConexao.Estado_Conexao == ConnectionState.Open) {
						myTipo_Pagamento = new clsTipo_Pagamento(mySessao, myConexao);
						myTipo_Pagamento.ID = myRemo_Acpa_Fkey;
						myTipo_Pagamento.Carregar();
					} else {
						myTipo_Pagamento = new clsTipo_Pagamento(mySessao, myConexao.String_Conexao);
						myTipo_Pagamento.ID = myRemo_Acpa_Fkey;
						myTipo_Pagamento.Carregar();
						myTipo_Pagamento.Conexao.Fechar();
					}
				}
				return myTipo_Pagamento;
			}
			set {
				myTipo_Pagamento = value;
				if (value != null)
					myRemo_Acpa_Fkey = myTipo_Pagamento.ID;
			}
		}

		public int Lote { get { return myLote; } set { myLote = value; } }
		public clsMovimento_Bancario Movimento_Bancario {
			get {
				if (myMovimento_Bancario == null && myRemo_Bamo_Fkey != string.Empty) {
					if (myConexao.Estado_Conexao == ConnectionState.Open) {
						myMovimento_Bancario = new clsMovimento_Bancario(mySessao, myConexao);
						myMovimento_Bancario.ID = myRemo_Bamo_Fkey;
						myMovimento_Bancario.Carregar();
					} else {
						myMovimento_Bancario = new clsMovimento_Bancario(mySessao, myConexao.String_Conexao);
						myMovimento_Bancario.ID = myRemo_Bamo_Fkey;
						myMovimento_Bancario.Carregar();
						myMovimento_Bancario.Conexao.Fechar();
					}
				}
				return myMovimento_Bancario;
			}
			set {
				myMovimento_Bancario = value;
				if (value != null)
					myRemo_Bamo_Fkey = myMovimento_Bancario.ID;
			}
		}

		public string Observacoes_Cheque { get { return myObservacoes_Cheque; } set { myObservacoes_Cheque = value; } }
		public DateTime Data_Movimento { get { return myData_Movimento; } set { myData_Movimento = value; } }
		public string Observacoes { get { return myObservacoes; } set { myObservacoes = value; } }
		public decimal Valor { get { return myValor_Movimento; } set { myValor_Movimento = value; } }
		public DateTime Data_Registro { get { return myData_Registro; } }
		public string Tipo_Movimento_Financeiro_Descricao { get { return myTipo_Movimento_Financeiro_Descricao; } }
		public clsTipo_Movimento_Financeiro Tipo_Movimento_Financeiro {
			get {
				if (myTipo_Movimento_Financeiro == null && myRemo_Mofi_Fkey != string.Empty) {
					if (myConexao.Estado_Conexao == ConnectionState.Open) {
						myTipo_Movimento_Financeiro = new clsTipo_Movimento_Financeiro(mySessao, myConexao);
						myTipo_Movimento_Financeiro.ID = myRemo_Mofi_Fkey;
						myTipo_Movimento_Financeiro.Carregar();
					} else {
						myTipo_Movimento_Financeiro = new clsTipo_Movimento_Financeiro(mySessao, myConexao.String_Conexao);
						myTipo_Movimento_Financeiro.ID = myRemo_Mofi_Fkey;
						myTipo_Movimento_Financeiro.Carregar();
						myTipo_Movimento_Financeiro.Conexao.Fechar();
					}					
				}
				return myTipo_Movimento_Financeiro;
			}
			set {
				myTipo_Movimento_Financeiro = value;
				if (value != null)
					myRemo_Mofi_Fkey = myTipo_Movimento_Financeiro.ID;
			}
		}		
		public string Sequencia { get { return mySequencia; } }
		public clsTitulo_Receber Titulo_Receber {
			get {
				if (myTitulo_Receber == null && myRemo_Tore_Fkey != string.Empty) {
					if (myConexao.Estado_Conexao == ConnectionState.Open) {
						myTitulo_Receber = new clsTitulo_Receber(mySessao, myConexao);
						// The title is identified by Pkey rather than ID.
						myTitulo_Receber.Pkey = myRemo_Tore_Fkey;
						myTitulo_Receber.Carregar();
					} else {
						myTitulo_Receber = new clsTitulo_Receber(mySessao, myConexao.String_Conexao);
						myTitulo_Receber.Pkey = myRemo_Tore_Fkey;
						myTitulo_Receber.Carregar();
						myTitulo_Receber.Conexao.Fechar();
					}

				}

				return myTitulo_Receber;
			}
			set {
				myTitulo_Receber = value;
				if (value != null)
					myRemo_Tore_Fkey = myTitulo_Receber.Pkey;
			}
		}
		#endregion Propiedades

		#region Metodos
		private void Salvar() {
		}


		/// <summary>
		/// Exclui o Item
		/// </summary>
		public bool Excluir() {
			// A null, empty or whitespace ID is rejected with a translated exception before any
			// database call.
			if (string.IsNullOrWhiteSpace(myID)) {
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			} 
			Stored_Procedure sp = new Stored_Procedure("sp_clsMovimento_Financeiro_Receber_Excluir_ID");
			sp.Adicionar_Parametro("@ID", SqlDbType.Char, myID, false);

            try {
				// Any database error is rethrown through Erros.Traduzir_Erro, so on return the
				// method has always succeeded and the result is always true.
				myConexao.Executar_Stored_Procedure(sp);
			} catch (Exception ex) {
				throw Erros.Traduzir_Erro(ex);
			}
			return true;
		}

		/// <summary>
		/// Deletes through a different procedure than the parameterless overload and reads back a
		/// result row. The out values stay empty and DateTime.MinValue when that row has no bank
		/// account.
		/// </summary>
		public void Excluir(out string sConta_Bancaria_Pkey, out DateTime dData_Extrato) {
			sConta_Bancaria_Pkey = string.Empty;
			dData_Extrato = DateTime.MinValue;

            if (string.IsNullOrWhiteSpace(myID)) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
			Stored_Procedure sp = new Stored_Procedure("sp_clsTitulo_Receber_Movimento_Excluir");
            sp.Adicionar_Parametro("@remo_pkey", SqlDbType.Char, myID, false);
            DataRow drRemover;

            try {
                myConexao.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            } catch (Exception ex) {
                throw Erros.Traduzir_Erro(ex);
            }
			// Assumes the procedure returns at least one row in its first table; an empty result
			// throws when Rows[0] is indexed.
			drRemover = sp.Retorno_DataSet.Tables[0].Rows[0];
			if (drRemover["Conta_Bancaria_Pkey"] != DBNull.Value) {
				sConta_Bancaria_Pkey = drRemover["Conta_Bancaria_Pkey"].ToString();
				// The statement date is read only when a bank account key is present, so a
				// movement with no bank account never converts Data_Extrato.
				dData_Extrato = Convert.ToDateTime(drRemover["Data_Extrato"]);
			}

			sp.Retorno_DataSet.Dispose();
			
			// Marks the object as no longer loaded after the row is gone.
			myCarregado = false;
        }
		public void Gerar_Movimento() {
			// Checks the backing fields, not the lazy properties, so a movement filled only by
			// Carregar (keys but no objects) fails here until the title and movement type objects
			// are assigned.
			if (myTitulo_Receber == null) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Titulo_Receber"));
			if (myTipo_Movimento_Financeiro == null) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Tipo_Movimento_Financeiro"));

			// Inserir o movimento
			Stored_Procedure spInsere = new Stored_Procedure("sp_EVRANO_clsMovimento_Financeiro_Receber_Gerar_Movimento");
			spInsere.Adicionar_Parametro("@remo_tore_fkey", SqlDbType.Char, myTitulo_Receber.Pkey, false);
			spInsere.Adicionar_Parametro("@remo_mofi_fkey", SqlDbType.Char, myTipo_Movimento_Financeiro.ID, false);
			spInsere.Adicionar_Parametro("@remo_mofi_desc", SqlDbType.VarChar, myTipo_Movimento_Financeiro.Nome, false);
			// The registration timestamp comes from the database server's clock, not the local
			// machine.
			spInsere.Adicionar_Parametro("@remo_regi_date", SqlDbType.DateTime, myConexao.Pegar_Data_Servidor(), false);
			spInsere.Adicionar_Parametro("@remo_valu", SqlDbType.Decimal, myValor_Movimento, false);
			spInsere.Adicionar_Parametro("@remo_memo", SqlDbType.VarChar, myObservacoes, false);
			// Optional links are sent as DBNull when their object is unset; the key strings alone
			// are not used here.
			if (myMovimento_Bancario != null)
				spInsere.Adicionar_Parametro("@remo_bamo_fkey", SqlDbType.Char, myMovimento_Bancario.ID, false);
			else
				spInsere.Adicionar_Parametro("@remo_bamo_fkey", SqlDbType.Char, DBNull.Value, false);
			spInsere.Adicionar_Parametro("@remo_movi_date", SqlDbType.DateTime, myData_Movimento, false);
			spInsere.Adicionar_Parametro("@remo_expo_date", SqlDbType.DateTime, DBNull.Value, false);
			// For example, Lote = 5 is sent as 5, and Lote = 0 is sent as NULL.
			if (myLote > 0)
				spInsere.Adicionar_Parametro("@remo_lote", SqlDbType.Int, myLote, false);
			else
				spInsere.Adicionar_Parametro("@remo_lote", SqlDbType.Int, DBNull.Value, false);
			spInsere.Adicionar_Parametro("@remo_num_cheque", SqlDbType.VarChar, myObservacoes_Cheque, false);
			if (myTipo_Pagamento != null)
				spInsere.Adicionar_Parametro("@remo_acpa_fkey", SqlDbType.Char, myTipo_Pagamento.ID, false);
			else
				spInsere.Adicionar_Parametro("@remo_acpa_fkey", SqlDbType.Char, DBNull.Value, false);
			if (myAcerto_Financeiro != null)
				spInsere.Adicionar_Parametro("@remo_acer_fkey", SqlDbType.UniqueIdentifier, myAcerto_Financeiro.ID, false);
			else
				spInsere.Adicionar_Parametro("@remo_acer_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
			if (myMovimento_Original_Estornado != null)
				spInsere.Adicionar_Parametro("@remo_mov_estornado_remo_fkey", SqlDbType.Char, myMovimento_Original_Estornado.ID, false);
			else
				spInsere.Adicionar_Parametro("@remo_mov_estornado_remo_fkey", SqlDbType.Char, DBNull.Value, false);
			if (myMovimento_Bancario_Importacao != null)
				spInsere.Adicionar_Parametro("@remo_bamoi_id", SqlDbType.Int, myMovimento_Bancario_Importacao.ID, false);
			else
				spInsere.Adicionar_Parametro("@remo_bamoi_id", SqlDbType.Int, DBNull.Value, false);

			// The insert and the title update both run on the same transaction, which is committed
			// only after the second procedure.
			myConexao.Transacao_Begin();
			myConexao.Executar_Stored_Procedure(spInsere);

			// Faz as alterações de Liquidado, Acrescimo e Desconto no Titulo_Receber
			spInsere = new Stored_Procedure("sp_EVRANO_clsMovimento_Financeiro_Receber_Movimentar");
			spInsere.Adicionar_Parametro("@tore_pkey", SqlDbType.Char, myTitulo_Receber.Pkey, false);
			spInsere.Adicionar_Parametro("@Valor_Movimentado", SqlDbType.Money, myValor_Movimento, false);
			// These flags come from the movement type and tell the procedure how the value affects
			// the title's issue, net, surcharge and discount amounts.
			spInsere.Adicionar_Parametro("@Flag_Valor_Emissao", SqlDbType.Int, myTipo_Movimento_Financeiro.Flag_Valor_Emissao, false);
			spInsere.Adicionar_Parametro("@Flag_Valor_Liquido", SqlDbType.Int, myTipo_Movimento_Financeiro.Flag_Valor_Liquido, false);
			spInsere.Adicionar_Parametro("@Flag_Valor_Acrescimo", SqlDbType.Int, myTipo_Movimento_Financeiro.Flag_Valor_Acrescimo, false);
			spInsere.Adicionar_Parametro("@Flag_Valor_Desconto", SqlDbType.Int, myTipo_Movimento_Financeiro.Flag_Valor_Desconto, false);
			spInsere.Adicionar_Parametro("@Movimento_Quitacao", SqlDbType.Bit, myTipo_Movimento_Financeiro.Movimento_Quitacao, false);
			// Reversal is flagged only for non-credit reversal types. For example, Estorno true
			// with Credito false sends 1, Estorno true with Credito true sends 0, and Estorno
			// false always sends 0.
			spInsere.Adicionar_Parametro("@Movimento_Estorno", SqlDbType.Bit, myTipo_Movimento_Financeiro.Movimento_Estorno && !myTipo_Movimento_Financeiro.Movimento_Credito, false);

			
			myConexao.Executar_Stored_Procedure(spInsere);


			myConexao.Transacao_Commit(false);
			// After a successful commit the object counts as loaded, although myID is not updated
			// from the inserted row here.
			myCarregado = true;
		}

		/// <summary>
		/// Carrega o movimento de acordo com o ID passado
		/// </summary>
		public void Carregar() {
			// Blank or whitespace IDs are rejected before the query.
			if (myID.Trim() == string.Empty) {
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}
			Stored_Procedure sp = new Stored_Procedure("sp_clsMovimento_Financeiro_Receber_Carregar_ID");
			sp.Adicionar_Parametro("@ID", SqlDbType.Char, myID, false);

            try {
                myConexao.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            } catch (Exception ex) {
                throw Erros.Traduzir_Erro(ex);
            }
			// When no row matches, all fields keep their previous values and myCarregado is
			// unchanged.
			if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0) {
				_Carregar_Campos(sp.Retorno_DataSet);
            }
			sp.Retorno_DataSet.Dispose();
			sp = null;
		}

		/// <summary>
		/// Fills only the ID, the title key, the movement type key and the value from the first
		/// row. The lazy getters then load the title and type from these keys, while other fields
		/// keep whatever they held before.
		/// </summary>
		private void _Carregar_Campos(DataSet dsQry) {
			myCarregado = true;
			myID = dsQry.Tables[0].Rows[0]["remo_pkey"].ToString();
			myRemo_Tore_Fkey = dsQry.Tables[0].Rows[0]["remo_tore_fkey"].ToString();
			myRemo_Mofi_Fkey = dsQry.Tables[0].Rows[0]["remo_mofi_fkey"].ToString();
			// The value is converted through its string form, so Convert.ToDecimal parses it with
			// the current culture.
			myValor_Movimento = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["remo_valu"].ToString());
		}

		#endregion Metodos
	}
}
