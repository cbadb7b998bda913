/*
 * Holds one bank cheque in memory, loads it by key or from a CMC7 reading, and writes it back
 * through stored procedures on a connection that must already be open. Each instance operation
 * returns an Exception instead of throwing: null means success, a MensagemInformativa_Exception
 * carries a message for the user, and any other exception is caught and returned. A new cheque
 * (empty Pkey) can first collect marked titles through Preparar_Novo_Para_Titulos, and Salvar then
 * inserts the cheque and links those titles in one transaction. The flags derived from Situacao,
 * Lancamentos and Proprio decide what Salvar validates and what Excluir and Desvincular_Titulo
 * allow.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.Cheques
{
	// Manutenção de cheques: carregar, gravar, excluir e vincular títulos.
	public class Manutencao_Cheque : ClasseBaseConexao
	{
		/// <summary>
		/// Empty means a new cheque; it is set only by Carregar or by a successful insert in
		/// Salvar.
		/// </summary>
		public string Pkey { get; private set; } = string.Empty;
		public string Banco_ID { get; set; } = string.Empty;
		/// <summary>
		/// Filled only by Carregar; Ler_CMC7 returns the bank through its out parameter and does
		/// not touch this.
		/// </summary>
		public string Banco_Codigo { get; private set; } = string.Empty;
		public string Agencia { get; set; } = string.Empty;
		public string Conta { get; set; } = string.Empty;
		public string Numero { get; set; } = string.Empty;
		public string Emitente { get; set; } = string.Empty;
		/// <summary>
		/// Carregar maps "J" to Juridica and any other stored value to Fisica.
		/// </summary>
		public clsCheque.eTipo_Emitente Tipo_Emitente { get; set; } = clsCheque.eTipo_Emitente.Fisica;
		public string CPF_CNPJ { get; set; } = string.Empty;
		public string RG_IE { get; set; } = string.Empty;
		/// <summary>
		/// DateTime.MinValue means "not informed", and _Validar rejects it when the cheque data may
		/// still change.
		/// </summary>
		public DateTime Bom_Para { get; set; } = DateTime.MinValue;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal myValor = 0;
		public decimal Valor
		{
			get { return myValor; }
			set { myValor = value; }
		}
		/// <summary>
		/// "DV" and "PR" count as returned (see Devolvido); Salvar sets "AD" right after an insert.
		/// </summary>
		public string Situacao { get; private set; } = string.Empty;
		public bool Proprio { get; private set; } = false;
		/// <summary>
		/// Bank postings counted at load time; any value above zero locks the bank data and blocks
		/// Excluir.
		/// </summary>
		public int Lancamentos { get; private set; } = 0;
		/// <summary>
		/// Refreshed by Carregar_Titulos for a saved cheque; a new cheque keeps its titles in
		/// myTitulos_Pendentes instead.
		/// </summary>
		public int Titulos { get; private set; } = 0;

		public bool Novo { get { return string.IsNullOrWhiteSpace(Pkey); } }
		/// <summary>
		/// Only a new cheque can have pending titles; after insert the list is cleared and the
		/// links live in the database.
		/// </summary>
		public bool Tem_Titulos_Pendentes { get { return Novo && myTitulos_Pendentes != null && myTitulos_Pendentes.Rows.Count > 0; } }
		public bool Devolvido { get { return Situacao == "DV" || Situacao == "PR"; } }
		public bool Permite_Alterar { get { return !Devolvido; } }
		/// <summary>
		/// The flags narrow step by step: a cheque with Situacao "AD", Lancamentos 2 and Proprio
		/// false gives Permite_Alterar true, but Permite_Alterar_Dados and Permite_Alterar_Banco
		/// false.
		/// </summary>
		public bool Permite_Alterar_Dados { get { return Permite_Alterar && Lancamentos == 0; } }
		public bool Permite_Alterar_Banco { get { return Permite_Alterar_Dados && !Proprio; } }

		/// <summary>
		/// The first matching rule wins, so a returned cheque shows only the returned message even
		/// if it also has postings.
		/// </summary>
		public string Aviso
		{
			get
			{
				if (Novo)
					return string.Empty;
				if (Devolvido)
					return "Cheque devolvido: os dados não podem ser alterados.";
				if (Lancamentos > 0)
					return string.Format("Este cheque já tem {0} lançamento(s) bancário(s): só {1} e os documentos podem ser alterados.", Lancamentos, Proprio ? "o favorecido" : "o emitente");
				if (Proprio)
					return "Cheque emitido pela empresa: banco, agência e conta são os da conta de onde ele sai.";
				return string.Empty;
			}
		}

		// Usado ao cadastrar um cheque novo marcando os títulos na lista de baixa: o cheque nasce para os títulos marcados.
		private DataTable myTitulos_Pendentes = null;

		/// <summary>
		/// None of these constructors opens anything; every operation below checks that myConexao
		/// is open before using it.
		/// </summary>
		public Manutencao_Cheque(clsSessao objSessao) : base(objSessao) { }
		public Manutencao_Cheque(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
		public Manutencao_Cheque(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

		public Exception Carregar(string sPkey)
		{
			try
			{
				// Checked before any query; the message is returned, not thrown.
				if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
					return new MensagemInformativa_Exception("Não há conexão aberta para carregar o cheque.");

				var sp = new Stored_Procedure("sp_Negocios_Manutencao_Cheque_Carregar");
				sp.Adicionar_Parametro("@chec_pkey", SqlDbType.Char, sPkey, false);
				myConexao.Carregar_Stored_Procedure(sp);

				// Returning here leaves every field as it was, because nothing is assigned before
				// the row is found.
				if (sp.Retorno_DataSet.Tables[0].Rows.Count == 0)
					return new MensagemInformativa_Exception("O cheque não foi localizado. Pode ter sido excluído por outro usuário. Atualize a lista.");

				var dr = sp.Retorno_DataSet.Tables[0].Rows[0];
				Pkey = dr["chec_pkey"].ToString();
				Banco_ID = dr["chec_bank_fkey"].ToString().Trim();
				Banco_Codigo = dr["bank_code"].ToString().Trim();
				Agencia = dr["chec_agenc"].ToString().Trim();
				Conta = dr["chec_cc"].ToString().Trim();
				Numero = dr["chec_docu_numb"].ToString().Trim();
				Emitente = dr["chec_sacado"].ToString().Trim();
				Tipo_Emitente = dr["chec_tipo_sacado"].ToString().Trim() == "J" ? clsCheque.eTipo_Emitente.Juridica : clsCheque.eTipo_Emitente.Fisica;
				CPF_CNPJ = dr["chec_docu_01"].ToString().Trim();
				RG_IE = dr["chec_docu_02"].ToString().Trim();
				// A null date stays MinValue, which _Validar later reports as a missing date.
				Bom_Para = dr["chec_cred_date"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["chec_cred_date"]);
				Valor = dr["chec_valo"] == DBNull.Value ? 0M : Convert.ToDecimal(dr["chec_valo"]);
				Situacao = dr["chec_stat"].ToString().Trim();
				// A null column counts as not the company's own cheque.
				Proprio = dr["chec_proprio"] != DBNull.Value && Convert.ToBoolean(dr["chec_proprio"]);
				Lancamentos = Convert.ToInt32(dr["Lancamentos"]);
				Titulos = Convert.ToInt32(dr["Titulos"]);

				return null;
			}
			catch (Exception ex)
			{
				return ex;
			}
		}

		// Cheque novo com CMC7 da leitora: interpreta a faixa e identifica o banco pelo código.
		public Exception Ler_CMC7(string sCMC7, out string sBanco_ID, out string sAgencia, out string sConta, out string sNumero)
		{
			// Out values are cleared first so every return path leaves them defined; if the bank
			// lookup fails, agency, account and number may still hold the parsed values while
			// sBanco_ID stays empty.
			sBanco_ID = string.Empty;
			sAgencia = string.Empty;
			sConta = string.Empty;
			sNumero = string.Empty;

			try
			{
				string sBanco_Codigo;
				// The reading is parsed before the connection check, so an unreadable strip is
				// reported even with no connection.
				if (!Selecao_Cheques.Interpretar_CMC7(sCMC7, out sBanco_Codigo, out sAgencia, out sConta, out sNumero))
					return new MensagemInformativa_Exception("A leitura não parece ser de um cheque. Passe o cheque de novo na leitora.");

				if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
					return new MensagemInformativa_Exception("Não há conexão aberta para localizar o banco do cheque.");

				var sp = new Stored_Procedure("sp_Negocios_Cheques_Banco_Por_Codigo");
				sp.Adicionar_Parametro("@bank_code", SqlDbType.VarChar, sBanco_Codigo, false);
				myConexao.Carregar_Stored_Procedure(sp);

				if (sp.Retorno_DataSet.Tables[0].Rows.Count == 0)
					return new MensagemInformativa_Exception("O banco " + sBanco_Codigo + " do cheque lido não está cadastrado. Cadastre o banco, ou informe o cheque à mão.");

				// Only the out parameter gets the bank; the caller must copy it into Banco_ID.
				sBanco_ID = sp.Retorno_DataSet.Tables[0].Rows[0]["Banco_ID"].ToString();

				return null;
			}
			catch (Exception ex)
			{
				return ex;
			}
		}

		// Não salva parcial: valida antes de abrir a transação.
		public Exception Salvar()
		{
			try
			{
				if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
					return new MensagemInformativa_Exception("Não há conexão aberta para gravar o cheque.");

				// All validation, including the duplicate query, runs before the transaction
				// starts, so a rejected cheque writes nothing.
				Exception validacao = _Validar();
				if (validacao != null)
					return validacao;

				// Tells the catch whether Begin succeeded, so Rollback is called only on an open
				// transaction; it is cleared after Commit.
				bool bTransacao = false;

				try
				{
					myConexao.Transacao_Begin();
					bTransacao = true;

					// A new cheque goes through clsCheque insert and title links; a saved one is
					// updated by a single procedure.
					if (Novo)
					{
						var cheque = new clsCheque(mySessao, myConexao);
						cheque.Banco_ID = Banco_ID;
						cheque.Agencia = Agencia;
						cheque.Conta = Conta;
						cheque.Numero = Numero;
						cheque.Emitente = Emitente;
						cheque.Tipo_Emitente = Tipo_Emitente;
						cheque.CPF_CNPJ = CPF_CNPJ;
						cheque.RG_IE = RG_IE;
						cheque.Bom_Para = Bom_Para;
						cheque.Valor = Valor;
						cheque.Inserir();

						if (myTitulos_Pendentes != null)
						{
							foreach (DataRow dr in myTitulos_Pendentes.Rows)
							{
								// Each pending row says by its own Receber column whether it is a
								// receivable or a payable title.
								if (Convert.ToBoolean(dr["Receber"]))
									cheque.Vincular_Titulo_Receber(dr["GridCol_Pkey"].ToString());
								else
									cheque.Vincular_Titulo_Pagar(dr["GridCol_Pkey"].ToString());
							}
						}

						// Pkey is set only after every link succeeded; if a link throws, the
						// rollback leaves Pkey empty and the pending titles kept, so the user can
						// retry.
						Pkey = cheque.Pkey;
						Situacao = "AD";
						myTitulos_Pendentes = null;
					}
					else
					{
						// The update sends every field trimmed, even when _Validar skipped the
						// bank data because the cheque has postings.
						var sp = new Stored_Procedure("sp_Negocios_Manutencao_Cheque_Atualizar");
						sp.Adicionar_Parametro("@chec_pkey", SqlDbType.Char, Pkey, false);
						sp.Adicionar_Parametro("@chec_bank_fkey", SqlDbType.Char, Banco_ID, false);
						sp.Adicionar_Parametro("@chec_agenc", SqlDbType.VarChar, Agencia.Trim(), false);
						sp.Adicionar_Parametro("@chec_cc", SqlDbType.VarChar, Conta.Trim(), false);
						sp.Adicionar_Parametro("@chec_docu_numb", SqlDbType.VarChar, Numero.Trim(), false);
						sp.Adicionar_Parametro("@chec_sacado", SqlDbType.VarChar, Emitente.Trim(), false);
						sp.Adicionar_Parametro("@chec_tipo_sacado", SqlDbType.Char, Tipo_Emitente == clsCheque.eTipo_Emitente.Juridica ? "J" : "F", false);
						sp.Adicionar_Parametro("@chec_docu_01", SqlDbType.VarChar, CPF_CNPJ.Trim(), false);
						sp.Adicionar_Parametro("@chec_docu_02", SqlDbType.VarChar, RG_IE.Trim(), false);
						// Only the date part of Bom_Para is sent.
						sp.Adicionar_Parametro("@chec_cred_date", SqlDbType.DateTime, Bom_Para.Date, false);
						sp.Adicionar_Parametro("@chec_valo", SqlDbType.Decimal, Valor, false);
						myConexao.Executar_Stored_Procedure(sp);
					}

					myConexao.Transacao_Commit(false);
					bTransacao = false;
				}
				catch
				{
					if (bTransacao)
						myConexao.Transacao_Rollback();
					// Rethrown to the outer catch, which returns it as the result.
					throw;
				}

				return null;
			}
			catch (Exception ex)
			{
				return ex;
			}
		}

		public Exception Excluir()
		{
			try
			{
				if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
					return new MensagemInformativa_Exception("Não há conexão aberta para excluir o cheque.");

				// Needs a loaded cheque and no postings; after success Pkey and the other fields
				// still hold the deleted cheque's values.
				if (Novo)
					return new MensagemInformativa_Exception("Não há cheque carregado para excluir.");
				if (Lancamentos > 0)
					return new MensagemInformativa_Exception(string.Format("O cheque {0} já tem {1} lançamento(s) bancário(s) e não pode ser excluído. Para tirá-lo de uma baixa, exclua o movimento do título; para cheque que voltou, use a devolução.", Numero, Lancamentos));

				bool bTransacao = false;

				try
				{
					myConexao.Transacao_Begin();
					bTransacao = true;

					var sp = new Stored_Procedure("sp_Negocios_Manutencao_Cheque_Excluir");
					sp.Adicionar_Parametro("@chec_pkey", SqlDbType.Char, Pkey, false);
					myConexao.Executar_Stored_Procedure(sp);

					myConexao.Transacao_Commit(false);
					bTransacao = false;
				}
				catch
				{
					if (bTransacao)
						myConexao.Transacao_Rollback();
					throw;
				}

				return null;
			}
			catch (Exception ex)
			{
				return ex;
			}
		}

		// Em cheque novo: devolve os títulos marcados na lista de baixa (que nascem para o cheque ao gravar).
		public Exception Carregar_Titulos(out DataTable dtTitulos)
		{
			dtTitulos = null;

			try
			{
				// For a new cheque the pending table itself is returned, so row edits by the
				// caller change what Salvar links; it is null when nothing was prepared.
				if (Novo)
				{
					dtTitulos = myTitulos_Pendentes;
					return null;
				}

				if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
					return new MensagemInformativa_Exception("Não há conexão aberta para carregar os títulos do cheque.");

				var sp = new Stored_Procedure("sp_Negocios_Manutencao_Cheque_Titulos_Carregar");
				sp.Adicionar_Parametro("@chec_pkey", SqlDbType.Char, Pkey, false);
				myConexao.Carregar_Stored_Procedure(sp);

				dtTitulos = sp.Retorno_DataSet.Tables[0];
				// Keeps Titulos in step with the list just read.
				Titulos = dtTitulos.Rows.Count;
				return null;
			}
			catch (Exception ex)
			{
				return ex;
			}
		}

		// Cheque novo marcado na lista de baixa: guarda os títulos marcados para vincular ao gravar e,
		// na cobrança (Receber), o cadastro já sai com o emitente do título.
		public Exception Preparar_Novo_Para_Titulos(bool bReceber, List<string> listTitulos)
		{
			try
			{
				if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
					return new MensagemInformativa_Exception("Não há conexão aberta para carregar os títulos.");
				// Titles can be attached this way only before the cheque exists.
				if (!Novo)
					return new MensagemInformativa_Exception("Os títulos marcados só entram no cheque novo.");

				// Null list and blank keys are dropped, keys trimmed and repeated ones removed, so
				// [" A1", "A1", "", null] becomes ["A1"].
				List<string> list = (listTitulos ?? new List<string>()).Where(x => !string.IsNullOrWhiteSpace(x)).Select(x => x.Trim()).Distinct().ToList();
				if (list.Count == 0)
					return new MensagemInformativa_Exception("Marque ao menos um título na lista para o cheque novo.");

				DataTable dt = null;
				// One procedure call per title; the first result gives the schema through Clone
				// and every row is imported into it, so titles that return no row are skipped
				// without a message.
				foreach (string sTitulo in list)
				{
					var sp = new Stored_Procedure("sp_Negocios_Cheques_Titulo_Marcado_Carregar");
					sp.Adicionar_Parametro("@Titulo_Pkey", SqlDbType.Char, sTitulo, false);
					sp.Adicionar_Parametro("@Receber", SqlDbType.Bit, bReceber, false);
					myConexao.Carregar_Stored_Procedure(sp);

					DataTable dtParcial = sp.Retorno_DataSet.Tables[0];
					if (dt == null)
						dt = dtParcial.Clone();
					foreach (DataRow dr in dtParcial.Rows)
						dt.ImportRow(dr);
				}

				// The error appears only when no marked title was found at all.
				if (dt == null || dt.Rows.Count == 0)
					return new MensagemInformativa_Exception("Os títulos marcados não foram localizados. Podem ter sido excluídos por outro usuário. Atualize a lista.");

				// Replaces any earlier pending set rather than adding to it.
				myTitulos_Pendentes = dt;

				if (bReceber)
				{
					// On the receivable side the emitter data comes from the first found row only.
					DataRow dr = dt.Rows[0];
					Emitente = dr["Parte_Nome"].ToString().Trim().ToUpper();
					CPF_CNPJ = dr["Parte_CPF_CNPJ"].ToString().Trim();
					RG_IE = dr["Parte_RG_IE"].ToString().Trim();

					// Letters and digits are kept: a formatted CPF with 11 digits or an empty
					// document gives Fisica, while a 14-digit CNPJ or any other length gives
					// Juridica.
					string sDigitos = new string(CPF_CNPJ.Where(char.IsLetterOrDigit).ToArray());
					Tipo_Emitente = (sDigitos.Length == 11 || sDigitos.Length == 0) ? clsCheque.eTipo_Emitente.Fisica : clsCheque.eTipo_Emitente.Juridica;
				}

				return null;
			}
			catch (Exception ex)
			{
				return ex;
			}
		}

		// Em cheque novo: tira o título da lista pendente. Na baixa o vínculo é o que sustenta o movimento, por isso não pode sair sozinho.
		public Exception Desvincular_Titulo(string sTitulo_Pkey, bool bReceber, bool bNa_Baixa)
		{
			try
			{
				// Checked first, for both new and saved cheques.
				if (string.IsNullOrWhiteSpace(sTitulo_Pkey))
					return new MensagemInformativa_Exception("Escolha o título que sai do cheque.");

				// A new cheque only drops rows from memory, with no connection needed; the match
				// on GridCol_Pkey is exact and ignores bReceber.
				if (Novo)
				{
					if (myTitulos_Pendentes != null)
					{
						// ToList copies the matches first, because removing rows while enumerating
						// the live collection would fail.
						foreach (DataRow dr in myTitulos_Pendentes.Rows.Cast<DataRow>().Where(x => x["GridCol_Pkey"].ToString() == sTitulo_Pkey).ToList())
							myTitulos_Pendentes.Rows.Remove(dr);
					}
					return null;
				}

				if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
					return new MensagemInformativa_Exception("Não há conexão aberta para retirar o vínculo.");

				// Checked after the connection test; a title paid with this cheque keeps its link
				// here.
				if (bNa_Baixa)
					return new MensagemInformativa_Exception("O cheque foi usado na baixa deste título. O vínculo só sai excluindo o movimento do título (Detalhar título, aba Movimentos).");

				bool bTransacao = false;

				try
				{
					myConexao.Transacao_Begin();
					bTransacao = true;

					var sp = new Stored_Procedure("sp_Negocios_Manutencao_Cheque_Desvincular");
					sp.Adicionar_Parametro("@chec_pkey", SqlDbType.Char, Pkey, false);
					sp.Adicionar_Parametro("@Titulo_Pkey", SqlDbType.Char, sTitulo_Pkey, false);
					// bReceber tells the procedure which side the title belongs to.
					sp.Adicionar_Parametro("@Receber", SqlDbType.Bit, bReceber, false);
					myConexao.Executar_Stored_Procedure(sp);

					myConexao.Transacao_Commit(false);
					bTransacao = false;
				}
				catch
				{
					if (bTransacao)
						myConexao.Transacao_Rollback();
					throw;
				}

				return null;
			}
			catch (Exception ex)
			{
				return ex;
			}
		}

		// Conferência do dígito verificador conforme o tipo do emitente. Vazio é permitido.
		public static Exception Validar_CPF_CNPJ(string sDocumento, clsCheque.eTipo_Emitente Tipo_Emitente)
		{
			// Null is treated as empty, and being static it can be called by a screen before any
			// save.
			string sCPF_CNPJ = (sDocumento ?? string.Empty).Trim();

			// Documento vazio não é erro.
			if (sCPF_CNPJ.Length == 0)
				return null;

			// Any type other than Juridica is checked as CPF.
			if (Tipo_Emitente == clsCheque.eTipo_Emitente.Juridica)
			{
				if (!sCPF_CNPJ.CALTARIX_Eh_CNPJ_Valido())
					return new MensagemInformativa_Exception("O CNPJ " + sCPF_CNPJ + " do emitente não é válido. Confira o número e se a pessoa é jurídica, ou deixe o campo vazio.");
			}
			else
			{
				if (!sCPF_CNPJ.CALTARIX_Eh_CPF_Valido())
					return new MensagemInformativa_Exception("O CPF " + sCPF_CNPJ + " do emitente não é válido. Confira o número e se a pessoa é física, ou deixe o campo vazio.");
			}

			return null;
		}

		private Exception _Validar()
		{
			// A new cheque skips this check; its Situacao is still empty.
			if (!Novo && !Permite_Alterar)
				return new MensagemInformativa_Exception("Cheque devolvido não pode ser alterado.");
			// The message follows Proprio: the company's own cheque names the payee, another one
			// names the emitter.
			if (string.IsNullOrWhiteSpace(Emitente))
				return new MensagemInformativa_Exception(Proprio ? "Informe o favorecido do cheque." : "Informe o emitente do cheque.");

			Exception exDocumento = Validar_CPF_CNPJ(CPF_CNPJ, Tipo_Emitente);
			if (exDocumento != null)
				return exDocumento;

			// Cheque com lançamentos: só o emitente e os documentos mudam, os demais dados não são validados de novo.
			if (!Novo && !Permite_Alterar_Dados)
				return null;

			// These required-data checks run only for new cheques or cheques with no postings that
			// are not returned.
			if (string.IsNullOrWhiteSpace(Banco_ID))
				return new MensagemInformativa_Exception("Informe o banco do cheque.");
			if (string.IsNullOrWhiteSpace(Agencia))
				return new MensagemInformativa_Exception("Informe a agência do cheque.");
			if (string.IsNullOrWhiteSpace(Numero))
				return new MensagemInformativa_Exception("Informe o número do cheque.");
			if (Bom_Para == DateTime.MinValue)
				return new MensagemInformativa_Exception("Informe a data do cheque (bom para).");
			if (Valor <= 0)
				return new MensagemInformativa_Exception("Informe o valor do cheque.");

			if (Novo)
			{
				var sp = new Stored_Procedure("sp_Negocios_Cheques_Existe");
				sp.Adicionar_Parametro("@chec_bank_fkey", SqlDbType.Char, Banco_ID, false);
				sp.Adicionar_Parametro("@chec_agenc", SqlDbType.VarChar, Agencia.Trim(), false);
				// Conta is optional here and a null account is sent as empty.
				sp.Adicionar_Parametro("@chec_cc", SqlDbType.VarChar, (Conta ?? string.Empty).Trim(), false);
				sp.Adicionar_Parametro("@chec_docu_numb", SqlDbType.VarChar, Numero.Trim(), false);
				myConexao.Carregar_Stored_Procedure(sp);

				// Expects one row with a count; any match on bank, agency, account and number
				// blocks the insert.
				if (Convert.ToInt32(sp.Retorno_DataSet.Tables[0].Rows[0]["Quantidade"]) > 0)
					return new MensagemInformativa_Exception("Já existe um cheque cadastrado com esse banco, agência, conta e número (" + Numero.Trim() + "). Localize-o na lista (situação Todos) em vez de cadastrar de novo.");
			}

			return null;
		}
	}
}
