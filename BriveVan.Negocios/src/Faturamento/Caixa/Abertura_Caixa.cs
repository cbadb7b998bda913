/*
 * Prepares and records the opening of a cash register for a workstation. Carregar checks the
 * station's state through Controle_Caixa, loads the logged-in user's operator row, reads two
 * parameters and takes a snapshot of the cash account's compensated balance. The caller may then
 * change Troco_Inicial before calling Abrir. Abrir runs Validar, then inside one transaction
 * re-reads the station state and the balance, calls the opening procedure and, when the starting
 * change differs from the balance, posts that difference as a bank movement on the cash account.
 * Carregar must succeed before Abrir, and Aberto blocks a second save from the same instance.
 */
using System;
using System.Data;
using CALTARIX;
using BriveVan.Objetos;
using CALTARIX.Exceptions;
using BriveVan.Global;
namespace BriveVan.Negocios.Faturamento.Caixa
{
	public class Abertura_Caixa : ClasseBaseConexao
	{
		private const string cntParametro_Troco_Oculto = "CASH_TROCO_OCULTO";
		private const string cntParametro_Troco_Travado = "CASH_LOCK_TROCO_INICIAL";
		private const string cntHistorico = "ABERTURA DE CAIXA - ";
		/// <summary>
		/// Unrounded balance read by Carregar. Abrir compares a fresh balance against it, and
		/// Diferenca subtracts from it, so the posted difference keeps sub-cent remainders that
		/// Saldo_Atual drops.
		/// </summary>
		private decimal mySaldo_Exato;
		public bool Carregado { get; private set; }
		public bool Aberto { get; private set; }
		public Controle_Caixa.Situacao_Caixa Situacao { get; private set; } = new Controle_Caixa.Situacao_Caixa();
		public string Operador_Codigo { get; private set; } = string.Empty;
		public string Operador_Nome { get; private set; } = string.Empty;
		public decimal Saldo_Atual { get; private set; }
		public bool Troco_Oculto { get; private set; }
		public bool Troco_Travado { get; private set; }
		/// <summary>
		/// Publicly settable so the screen can edit it after Carregar has set it to Saldo_Atual.
		/// </summary>
		public decimal Troco_Inicial { get; set; }
		public decimal Diferenca
		{
			get
			{
				// Matching the rounded balance counts as no difference. Otherwise the result is
				// against the exact balance: with an exact balance of 100.004 (Saldo_Atual 100.00)
				// and Troco_Inicial 120, this returns 19.996; with Troco_Inicial 100.00 it returns
				// 0.
				if (Troco_Oculto || Troco_Inicial == Saldo_Atual)
				{
					return 0;
				}
				return Math.Round(Troco_Inicial - mySaldo_Exato, 4);
			}
		}
		public string Abertura_Pkey { get; private set; } = string.Empty;
		public DateTime Abertura_Inicio { get; private set; } = DateTime.MinValue;
		public Abertura_Caixa(clsSessao objSessao) : base(objSessao)
		{
		}
		public Abertura_Caixa(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
		{
		}
		public Abertura_Caixa(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
		{
		}
		public Exception Carregar(string sNome_Estacao)
		{
			try
			{
				// Reset first, so a reload that fails leaves the instance rejected by Validar.
				Carregado = false;
				Controle_Caixa.Situacao_Caixa objSituacao;
				Exception objEx = Controle_Caixa.Consultar(sNome_Estacao, out objSituacao, myConexao);
				if (objEx != null)
				{
					return objEx;
				}
				// Stored before validating, so Situacao describes the station even when opening is
				// refused.
				Situacao = objSituacao;
				objEx = objSituacao.Validar_Abertura();
				if (objEx != null)
				{
					return objEx;
				}
				Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Abertura_Caixa_Carregar");
				objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, GlobalUtil.Logon.Usuario_Logado.ID);
				myConexao.Carregar_Stored_Procedure(objSP);
				if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
				{
					return new MensagemInformativa_Exception("O usuário logado não está habilitado como operador de caixa e não pode abrir o caixa.\nPeça o cadastro dele como operador de caixa.");
				}
				DataRow objRow = objSP.Retorno_DataSet.Tables[0].Rows[0];
				Operador_Codigo = objRow["operador_codigo"].ToString().Trim();
				Operador_Nome = objRow["operador_nome"].ToString().Trim();
				Troco_Oculto = clsParametro.Pegar(myConexao, cntParametro_Troco_Oculto, "").Valor.Trim() == "1";
				// Hidden change forces the lock off without reading its parameter.
				Troco_Travado = !Troco_Oculto && clsParametro.Pegar(myConexao, cntParametro_Troco_Travado, "").Valor.Trim() == "1";
				// With hidden change the balance is taken as zero without a query, so Saldo_Atual
				// and Troco_Inicial start at 0 and Diferenca stays 0.
				mySaldo_Exato = Troco_Oculto ? 0 : _Pegar_Saldo();
				Saldo_Atual = Math.Round(mySaldo_Exato, 2);
				Troco_Inicial = Saldo_Atual;
				Carregado = true;
				return null;
			}
			catch (Exception erro)
			{
				return erro;
			}
		}
		public Exception Validar()
		{
			if (!Carregado)
			{
				return new MensagemInformativa_Exception("A abertura de caixa não foi carregada.");
			}
			if (Aberto)
			{
				return new MensagemInformativa_Exception("Esta abertura de caixa já foi gravada.");
			}
			if (Troco_Inicial < 0)
			{
				return new MensagemInformativa_Exception("O troco inicial não pode ser negativo. Informe zero ou um valor positivo.");
			}
			// A locked value must equal Saldo_Atual, which makes Diferenca 0, so locked mode never
			// posts a difference.
			if (Troco_Travado && Troco_Inicial != Saldo_Atual)
			{
				return new MensagemInformativa_Exception($"O troco inicial está travado no saldo da conta caixa ({Saldo_Atual:N2}) pelo parâmetro {cntParametro_Troco_Travado}.");
			}
			// A nonzero difference needs a cash account, because _Lancar_Diferenca posts into
			// Situacao.Conta_Caixa_Pkey.
			if (Diferenca != 0 && string.IsNullOrWhiteSpace(Situacao.Conta_Caixa_Pkey))
			{
				return new MensagemInformativa_Exception("A estação " + Situacao.Nome_Estacao + " não tem conta caixa e a diferença de troco não tem onde ser lançada.\nCadastre a conta em Painel de Controle > Estações de Caixa ou informe o troco igual ao saldo.");
			}
			return null;
		}
		public Exception Abrir()
		{
			try
			{
				Exception objEx = Validar();
				if (objEx != null)
				{
					return objEx;
				}
				// Set only after Begin succeeds, so the catch rolls back only a transaction that
				// exists.
				bool bTransacao_Aberta = false;
				try
				{
					myConexao.Transacao_Begin();
					bTransacao_Aberta = true;
					Controle_Caixa.Situacao_Caixa objSit;
					// Re-reading inside the transaction catches an opening made by someone else
					// since Carregar. Anything thrown from here on is rolled back and then
					// returned by the outer catch.
					Exception objEx2 = Controle_Caixa.Consultar(Situacao.Nome_Estacao, out objSit, myConexao);
					if (objEx2 != null)
					{
						throw objEx2;
					}
					if (objSit.Situacao == Controle_Caixa.eSituacao.Aberto)
					{
						throw new MensagemInformativa_Exception($"O caixa desta estação foi aberto por {objSit.Abertura_Operador} em {objSit.Abertura_Inicio:dd/MM/yyyy HH:mm}, depois que esta tela foi carregada. Nada foi gravado.");
					}
					if (!Troco_Oculto)
					{
						decimal dSaldo_Atual = _Pegar_Saldo();
						// Compared with the unrounded snapshot, so any movement on the account
						// since loading, even below a cent, aborts the save.
						if (dSaldo_Atual != mySaldo_Exato)
						{
							throw new MensagemInformativa_Exception($"O saldo da conta caixa mudou de {Saldo_Atual:N2} para {dSaldo_Atual:N2} depois que esta tela foi carregada. Nada foi gravado.\nFeche a tela e abra o caixa de novo para conferir o troco.");
						}
					}
					Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Abertura_Caixa_Abrir");
					objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, GlobalUtil.Logon.Usuario_Logado.ID);
					objSP.Adicionar_Parametro("@nome_estacao", SqlDbType.VarChar, Situacao.Nome_Estacao);
					objSP.Adicionar_Parametro("@troco_inicial", SqlDbType.Decimal, Troco_Inicial);
					if (string.IsNullOrWhiteSpace(Situacao.Conta_Caixa_Pkey))
					{
						objSP.Adicionar_Parametro("@bacc_pkey", SqlDbType.Char, DBNull.Value);
					}
					else
					{
						objSP.Adicionar_Parametro("@bacc_pkey", SqlDbType.Char, Situacao.Conta_Caixa_Pkey);
					}
					myConexao.Carregar_Stored_Procedure(objSP);
					// Reads the first row of the procedure's result for the new opening's key and
					// start time.
					DataRow objRow = objSP.Retorno_DataSet.Tables[0].Rows[0];
					string sAbertura_Pkey = objRow["cade_pkey"].ToString().Trim();
					DateTime dAbertura_Inicio = Convert.ToDateTime(objRow["cade_star_time"]);
					// Posted inside the same transaction and dated at the opening's start, so a
					// rollback undoes both the opening and the movement.
					if (Diferenca != 0)
					{
						_Lancar_Diferenca(dAbertura_Inicio);
					}
					myConexao.Transacao_Commit(false);
					bTransacao_Aberta = false;
					// Assigned only after commit, so a failed save leaves them empty and MinValue.
					Abertura_Pkey = sAbertura_Pkey;
					Abertura_Inicio = dAbertura_Inicio;
				}
				catch
				{
					if (bTransacao_Aberta)
					{
						myConexao.Transacao_Rollback();
					}
					throw;
				}
				// Set after commit; from here on Validar rejects another Abrir on this instance.
				Aberto = true;
				return null;
			}
			catch (Exception erro)
			{
				return erro;
			}
		}
		/// <summary>
		/// Loads the cash account, refuses when the opening date falls in the reconciled period,
		/// saves a compensated movement for Diferenca (positive or negative) with the history label
		/// plus timestamp, then recalculates the balance from the opening day.
		/// </summary>
		private void _Lancar_Diferenca(DateTime dAbertura_Inicio)
		{
			clsConta_Bancaria objConta = new clsConta_Bancaria(mySessao, myConexao);
			objConta.Pkey = Situacao.Conta_Caixa_Pkey;
			objConta.Carregar();
			if (!objConta.Eh_Data_Permitida_Conciliacao(dAbertura_Inicio))
			{
				throw new MensagemInformativa_Exception($"A conta caixa {Situacao.Conta_Caixa_Codigo} está conciliada até {objConta.Data_Conciliacao:dd/MM/yyyy} e não aceita o lançamento da diferença de troco hoje. Nada foi gravado.\nInforme o troco igual ao saldo ou peça ao financeiro para liberar a conciliação.");
			}
			new clsMovimento_Bancario(mySessao, myConexao)
			{
				Conta_Bancaria = objConta,
				Data_Referencia = dAbertura_Inicio,
				Documento = string.Empty,
				Compensado = true,
				Valor = Diferenca,
				Historico = cntHistorico + dAbertura_Inicio.ToString("dd/MM/yyyy HH:mm:ss")
			}.Salvar();
			objConta.Recalcular_Saldo(dAbertura_Inicio.Date);
		}
		private decimal _Pegar_Saldo()
		{
			// No cash account means a zero balance. Carregar and Abrir both use this method, so
			// their values are comparable.
			if (string.IsNullOrWhiteSpace(Situacao.Conta_Caixa_Pkey))
			{
				return 0;
			}
			return new clsConta_Bancaria(mySessao, myConexao)
			{
				Pkey = Situacao.Conta_Caixa_Pkey
			}.Pegar_Saldo_Compensado();
		}
	}
}
