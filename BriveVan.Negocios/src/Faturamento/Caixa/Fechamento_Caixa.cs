/*
 * Closes the open cash register of a station in three calls. Carregar checks the station through
 * Controle_Caixa.Consultar and Validar_Fechamento, loads the opening, the statement and a summary,
 * and works out credits, debits and the balance. Validar checks the user's transfer choice against
 * that loaded state. Fechar validates again, then inside one transaction marks the opening closed
 * and, when a transfer was asked for, posts paired bank movements sharing one Guid. Any failure
 * inside rolls the whole transaction back, and errors come back as return values instead of being
 * thrown.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using System;
using System.Data;
using System.Linq;

namespace BriveVan.Negocios.Faturamento.Caixa
{
	/// <summary>
	/// Fechamento do caixa: confere o extrato da conta caixa, opcionalmente transfere o saldo
	/// para uma conta normal e marca o caixa como fechado — tudo numa transação só.
	///
	/// A transferência NÃO é venda: é um movimento bancário nas duas pontas (saída na conta caixa,
	/// entrada na conta de destino), amarrado pelo mesmo Chave_Transferencia.
	/// </summary>
	public class Fechamento_Caixa : ClasseBaseConexao
	{
		/// <summary>
		/// Placeholders: {0} is the destination bank code (empty when the destination has no bank),
		/// {1} is the destination account number, and {2} is the closing instant formatted as
		/// dd/MM/yyyy HH:mm:ss.
		/// </summary>
		private const string cntHistorico_Origem = "FECHAMENTO DE CAIXA: [{0}][{1}] - {2}";
		/// <summary>
		/// {0} holds the same closing-instant text used in the outgoing movement's history.
		/// </summary>
		private const string cntHistorico_Destino = "ENTRADA POR FECHAMENTO DE CAIXA - {0}";

		/// <summary>Saldo da conta caixa na carga, NÃO arredondado a 2 casas.
		/// O Saldo_Atual é esse valor arredondado.</summary>
		private decimal mySaldo_Exato;

		/// <summary>
		/// Set false at the start of every Carregar and true only at its end, so a reload that
		/// fails also blocks Fechar through Validar.
		/// </summary>
		public bool Carregado { get; private set; }
		/// <summary>
		/// Set only after the commit succeeds. Validar then refuses a second Fechar on the same
		/// object.
		/// </summary>
		public bool Fechado { get; private set; }

		/// <summary>
		/// Replaced by Consultar's result even when Validar_Fechamento then refuses, so the screen
		/// can still show the state and the reason.
		/// </summary>
		public Controle_Caixa.Situacao_Caixa Situacao { get; private set; } = new Controle_Caixa.Situacao_Caixa();

		/// <summary>
		/// These copy the row returned by the load procedure, not Situacao. Fechar sends this
		/// Abertura_Pkey to close the register.
		/// </summary>
		public string Abertura_Pkey { get; private set; } = String.Empty;
		public DateTime Abertura_Inicio { get; private set; } = DateTime.MinValue;
		public string Abertura_Operador { get; private set; } = String.Empty;
		public decimal Troco_Inicial { get; private set; }

		/// <summary>Quando o caixa foi fechado — o instante que o servidor gravou (cade_end__time), não o relógio do cliente.</summary>
		public DateTime Fechamento { get; private set; } = DateTime.MinValue;

		public string Conta_Caixa_Pkey { get; private set; } = String.Empty;

		/// <summary>
		/// Replaced by result tables 1 and 2 of the load. They stay empty tables until a load gets
		/// that far.
		/// </summary>
		public DataTable Extrato { get; private set; } = new DataTable();
		public DataTable Resumo { get; private set; } = new DataTable();

		/// <summary>
		/// Both totals are non-negative because Debitos accumulates the negated negative values.
		/// Example: statement values 100, -30 and 0 give Creditos 100 and Debitos 30.
		/// </summary>
		public decimal Creditos { get; private set; }
		public decimal Debitos { get; private set; }
		public decimal Saldo_Atual { get; private set; }

		/// <summary>
		/// Conta para a qual o saldo vai ser transferido. Int.MinValue = não transfere (só fecha o caixa).
		/// </summary>
		public int Conta_Destino_ID { get; set; } = Int32.MinValue;

		public decimal Valor_Transferencia { get; set; }

		/// <summary>
		/// Both conditions must hold. A chosen account with a zero value only closes the register,
		/// and a value without an account is stopped by Validar.
		/// </summary>
		public bool Transferir { get { return this.Conta_Destino_ID != Int32.MinValue && this.Valor_Transferencia > 0; } }


		public Fechamento_Caixa(clsSessao objSessao) : base(objSessao)
		{
		}
		public Fechamento_Caixa(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
		{
		}
		public Fechamento_Caixa(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
		{
		}


		public Exception Carregar(string sNome_Estacao)
		{
			try
			{
				this.Carregado = false;

				// Passing this object's connection means Consultar does not close it, so the load
				// procedure below runs on it.
				Exception objException = Controle_Caixa.Consultar(sNome_Estacao,out Controle_Caixa.Situacao_Caixa objSituacao,this.myConexao);

				if (objException != null)
				{
					return objException;
				}

				this.Situacao = objSituacao;

				objException = objSituacao.Validar_Fechamento();

				if (objException != null)
				{
					return objException;
				}

				Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_Negocios_Fechamento_Caixa_Carregar");
			// @bacc_pkey is sent as DBNull when the station has no cash account, and the procedure
			// still runs. The missing account is reported only after the opening row comes back.
			objStoredProcedure.Adicionar_Parametro("@cade_pkey",SqlDbType.Char,objSituacao.Abertura_Pkey);

				if (String.IsNullOrWhiteSpace(objSituacao.Conta_Caixa_Pkey))
				{
				objStoredProcedure.Adicionar_Parametro("@bacc_pkey",SqlDbType.Char,DBNull.Value);
				}
				else
				{
				objStoredProcedure.Adicionar_Parametro("@bacc_pkey",SqlDbType.Char,objSituacao.Conta_Caixa_Pkey);
				}

				this.myConexao.Carregar_Stored_Procedure(objStoredProcedure);

				DataSet objRetorno = objStoredProcedure.Retorno_DataSet;

				if (objRetorno.Tables[0].Rows.Count == 0)
				{
					return new MensagemInformativa_Exception("A abertura de caixa não foi encontrada. Ela pode ter sido fechada depois que a tela foi atualizada.");
				}

				DataRow objRow = objRetorno.Tables[0].Rows[0];

				this.Abertura_Pkey = objRow["cade_pkey"].ToString().Trim();
				this.Abertura_Inicio = Convert.ToDateTime(objRow["cade_star_time"]);
				this.Troco_Inicial = Convert.ToDecimal(objRow["cade_init_chan"]);
				this.Abertura_Operador = objRow["operador"].ToString().Trim();
				this.Conta_Caixa_Pkey = objRow["bacc_pkey"].ToString().Trim();

				// Sem conta caixa não há o que fechar: nenhum movimento entrou pra ela.
				if (this.Conta_Caixa_Pkey == String.Empty)
				{
					return new MensagemInformativa_Exception("A estação " + objSituacao.Nome_Estacao + " não tem conta caixa e o caixa não tem extrato para fechar.\n" +
						"Cadastre a conta em Painel de Controle > Estações de Caixa.");
				}

				this.Extrato = objRetorno.Tables[1];
				this.Resumo = objRetorno.Tables[2];

				this.Creditos = 0;
				this.Debitos = 0;

				// Zero values fall into the else branch, and subtracting zero leaves Debitos
				// unchanged.
				foreach (DataRow objExtrato in this.Extrato.Rows)
				{
					decimal nValor = Convert.ToDecimal(objExtrato["GridCol_Valor"]);

					if (nValor > 0)
					{
						this.Creditos += nValor;
					}
					else
					{
						this.Debitos -= nValor;
					}
				}

				// The balance is read as the account's compensated balance through _Pegar_Saldo.
				// It is not computed as Creditos minus Debitos, and Troco_Inicial is not added to
				// it.
				this.mySaldo_Exato = this._Pegar_Saldo();
				// Math.Round on decimal rounds a midpoint to the even digit: 10.125 becomes 10.12
				// and 10.135 becomes 10.14.
				this.Saldo_Atual = Math.Round(this.mySaldo_Exato,2);

				this.Carregado = true;

				return null;
			}
			catch (Exception objException)
			{
				return objException;
			}
		}


		public Exception Validar()
		{
			// The checks run in a fixed order, so the first failing rule is the one reported.
			if (!this.Carregado)
			{
				return new MensagemInformativa_Exception("O fechamento de caixa não foi carregado.");
			}
			if (this.Fechado)
			{
				return new MensagemInformativa_Exception("Este caixa já foi fechado.");
			}
			if (this.Valor_Transferencia < 0)
			{
				return new MensagemInformativa_Exception("O valor a transferir não pode ser negativo. Informe zero para fechar sem transferir.");
			}
			if (this.Valor_Transferencia > 0 && this.Conta_Destino_ID == Int32.MinValue)
			{
				return new MensagemInformativa_Exception("Informe a conta que vai receber a transferência, ou zere o valor para fechar sem transferir.");
			}
			// The value is compared with the rounded Saldo_Atual. Example: with a balance of
			// 80.00, a transfer of 100 is refused and the message offers up to 80.00. With a
			// negative balance, every positive value fails and Math.Max makes the offered limit
			// 0.00.
			if (this.Valor_Transferencia > 0 && this.Valor_Transferencia > this.Saldo_Atual)
			{
				return new MensagemInformativa_Exception(String.Format("O valor a transferir ({0:N2}) é maior que o saldo da conta caixa ({1:N2}). Informe um valor até {2:N2}.",this.Valor_Transferencia,this.Saldo_Atual,Math.Max(this.Saldo_Atual,0)));
			}
			return null;
		}


		public Exception Fechar()
		{
			try
			{
				// Fechar runs the same checks the screen calls, so calling Fechar directly cannot
				// skip them.
				Exception objException = this.Validar();

				if (objException != null)
				{
					return objException;
				}

				clsConta_Bancaria objOrigem = null;
				clsConta_Bancaria objDestino = null;
				// Set only after Begin succeeds and cleared right after Commit, so the catch rolls
				// back only a transaction that is really open.
				bool bTransacao = false;

				try
				{
					this.myConexao.Transacao_Begin();
					bTransacao = true;

					// The accounts are loaded only for a transfer. Without one, objOrigem and
					// objDestino stay null and are never used.
					if (this.Transferir)
					{
						objOrigem = new clsConta_Bancaria(this.mySessao,this.myConexao);
						objOrigem.Pkey = this.Conta_Caixa_Pkey;
						objOrigem.Carregar();

						objDestino = new clsConta_Bancaria(this.mySessao,this.myConexao);
						objDestino.ID = this.Conta_Destino_ID;

						if (objDestino.Carregar() == false)
						{
							throw new MensagemInformativa_Exception("A conta de destino da transferência não foi encontrada. Nada foi gravado.");
						}
						// Pkeys are compared after trimming, so the same key with trailing spaces
						// still counts as the same account.
						if (objDestino.Pkey.Trim() == objOrigem.Pkey.Trim())
						{
							throw new MensagemInformativa_Exception("A conta de destino é a própria conta caixa. Escolha outra conta ou zere o valor para fechar sem transferir.");
						}

						// Dentro da transação: o saldo lido na carga da tela pode ter mudado depois.
						decimal nSaldo_Confirmado = Math.Round(this._Pegar_Saldo(),2);

						// Example: the screen loaded 200.00, then 50 left the cash account, so the
						// confirmed balance is 150.00 and a transfer of 180 stops here before
						// anything is written.
						if (this.Valor_Transferencia > nSaldo_Confirmado)
						{
							throw new MensagemInformativa_Exception(String.Format("O saldo da conta caixa mudou para {0:N2} depois que esta tela foi carregada e não cobre a transferência de {1:N2}. Nada foi gravado.\nFeche a tela e abra o fechamento de novo.",nSaldo_Confirmado,this.Valor_Transferencia));
						}
					}

					// The closing procedure runs before the transfer because the cade_end__time it
					// returns dates both bank movements.
					Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_Negocios_Fechamento_Caixa_Fechar");
					objStoredProcedure.Adicionar_Parametro("@cade_pkey",SqlDbType.Char,this.Abertura_Pkey);
					objStoredProcedure.Adicionar_Parametro("@cuse_pkey",SqlDbType.Char,BriveVan.Global.GlobalUtil.Logon.Usuario_Logado.ID);

					this.myConexao.Carregar_Stored_Procedure(objStoredProcedure);

					DateTime dFechamento = Convert.ToDateTime(objStoredProcedure.Retorno_DataSet.Tables[0].Rows[0]["cade_end__time"]);

					if (this.Transferir)
					{
						// If any step of the transfer throws, the catch below rolls back the
						// closing as well, so the register stays open.
						this._Lancar_Transferencia(objOrigem,objDestino,dFechamento);
					}

					this.myConexao.Transacao_Commit(false);
					bTransacao = false;

					// O instante do servidor, não o relógio local.
					this.Fechamento = dFechamento;
				}
				catch
				{
					if (bTransacao)
					{
						this.myConexao.Transacao_Rollback();
					}
					// The exception is rethrown to the outer catch, which returns it as the method
					// result.
					throw;
				}

				this.Fechado = true;

				return null;
			}
			catch (Exception objException)
			{
				return objException;
			}
		}


		/// <summary>
		/// Saída da conta caixa e entrada na conta de destino, no mesmo Chave_Transferencia.
		/// 
		/// A data é a do FECHAMENTO, não a da abertura.
		/// 
		/// As duas contas precisam aceitar a data pela conciliação; no fim o saldo das duas
		/// é recalculado a partir dessa data.
		/// </summary>
		private void _Lancar_Transferencia(clsConta_Bancaria objConta_Caixa, clsConta_Bancaria objConta_Destino, DateTime dFechamento)
		{
			// Both accounts must accept the closing date before any movement is saved. The first
			// account that refuses stops the whole transfer.
			foreach (clsConta_Bancaria objConta in new clsConta_Bancaria[] { objConta_Caixa, objConta_Destino })
			{
				if (objConta.Eh_Data_Permitida_Conciliacao(dFechamento))
					continue;

				throw new MensagemInformativa_Exception(String.Format("A conta {0} está conciliada até {1:dd/MM/yyyy} e não aceita a transferência do fechamento hoje. Nada foi gravado.\nFeche sem transferir ou peça ao financeiro para liberar a conciliação.",objConta.Numero.Trim(),objConta.Data_Conciliacao));
			}

			// One new Guid links the outgoing and incoming movements as a single transfer.
			Guid gTransferencia = Guid.NewGuid();
			string sData = dFechamento.ToString("dd/MM/yyyy HH:mm:ss");
			// The bank code is empty when the destination account has no bank, which leaves {0}
			// blank in the history text.
			string sBanco_Codigo = (objConta_Destino.Banco != null ? objConta_Destino.Banco.Codigo.Trim() : String.Empty);

			// The outgoing movement uses the negated value. Example: a transfer of 150.00 posts
			// -150.00 on the cash account and +150.00 on the destination, both marked compensated.
			clsMovimento_Bancario objSaida = new clsMovimento_Bancario(this.mySessao,this.myConexao)
			{
				Conta_Bancaria = objConta_Caixa,
				Data_Referencia = dFechamento,
				Documento = String.Empty,
				Compensado = true,
				Valor = -this.Valor_Transferencia,
				Historico = String.Format(Fechamento_Caixa.cntHistorico_Origem,sBanco_Codigo,objConta_Destino.Numero.Trim(),sData),
				Chave_Transferencia = gTransferencia
			};
			objSaida.Salvar();

			clsMovimento_Bancario objEntrada = new clsMovimento_Bancario(this.mySessao,this.myConexao)
			{
				Conta_Bancaria = objConta_Destino,
				Data_Referencia = dFechamento,
				Documento = String.Empty,
				Compensado = true,
				Valor = this.Valor_Transferencia,
				Historico = String.Format(Fechamento_Caixa.cntHistorico_Destino,sData),
				Chave_Transferencia = gTransferencia
			};
			objEntrada.Salvar();

			// Sorting by ID gives the two recalculations a fixed order, whichever account is the
			// cash account. The balances are recalculated from the closing date with its time part
			// dropped.
			foreach (clsConta_Bancaria objConta in (new clsConta_Bancaria[] { objConta_Caixa, objConta_Destino }).OrderBy(x => x.ID))
			{
				objConta.Recalcular_Saldo(dFechamento.Date);
			}
		}


		/// <summary>
		/// The balance is read through this object's connection. When Fechar calls this, the read
		/// therefore runs inside the open transaction.
		/// </summary>
		private decimal _Pegar_Saldo()
		{
			clsConta_Bancaria objConta = new clsConta_Bancaria(this.mySessao,this.myConexao);
			objConta.Pkey = this.Conta_Caixa_Pkey;

			return objConta.Pegar_Saldo_Compensado();
		}
	}
}
