/*
 * Applies one set of field changes to many payable or receivable titles and records each change as
 * an event. Validar checks the batch of field values once: duplicate fields, empty values,
 * description length and the cost-center split. Aplicar then runs _Aplicar_Titulo for each key in
 * its own transaction and reports each outcome through a callback, so a failing title is rolled
 * back without undoing titles already committed. For each title, the row is read and locked, the
 * dates and the receivable boleto/CNAB state are checked, one UPDATE is built with SQLEdit, the
 * cost-center split is rewritten separately and the before/after values are logged. The static
 * myCampos table is shared by all steps and gives each field its column suffix, display name and
 * rules.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using CALTARIX;
using CALTARIX.Exceptions;
using System.Data;

namespace BriveVan.Negocios.Financeiro
{
	public static class Alteracao_Massa_Titulo
	{
		/// <summary>
		/// Every value here needs an entry in myCampos, because Validar and _Aplicar_Titulo index
		/// that dictionary directly and a missing key throws KeyNotFoundException.
		/// </summary>
		public enum eCampo
		{
			Centro_Custo = 0,
			Carteira = 1,
			Tipo_Pagamento = 2,
			Fluxo_Caixa = 3,
			Banco_Portador = 4,
			Banco_Baixa = 5,
			Emissao = 6,
			Vencimento = 7,
			Entrada_Carteira = 8,
			Conferido = 9,
			Descricao = 10,
			Projeto = 11
		}

		/// <summary>
		/// A null Valor or a whitespace string means clearing the field. Descricao only shapes the
		/// log text: for key fields it is appended in parentheses, and for other fields it replaces
		/// the formatted value when it is not blank.
		/// </summary>
		public class Valor_Campo
		{
			public eCampo Campo { get; set; }
			public Object Valor { get; set; } = null;
			public String Descricao { get; set; } = String.Empty;
		}

		/// <summary>
		/// Erro is set when the title's transaction was rolled back. Aviso holds a note that does
		/// not block the change; it is also written to the event log.
		/// </summary>
		public class Resultado
		{
			public String Titulo_Pkey { get; set; } = String.Empty;
			public String Documento { get; set; } = String.Empty;
			public Exception? Erro { get; set; } = null;
			public String Aviso { get; set; } = String.Empty;
		}

		/// <summary>
		/// Checked against the trimmed text in Validar and passed as the size to SQLEdit in
		/// _Preencher.
		/// </summary>
		public const int cntTamanho_Descricao = 120;

		/// <summary>
		/// The column name is the table prefix, an underscore and Sufixo, e.g. "topa_" +
		/// "due__date" gives "topa_due__date"; an empty Sufixo means the field is not a column of
		/// the title table. Aceita_Vazio lets the column be set to NULL, and So_Pagar limits the
		/// field to payable titles.
		/// </summary>
		private class Definicao_Campo
		{
			public String Sufixo = String.Empty;
			public String Nome = String.Empty;
			public Boolean Aceita_Vazio = false;
			public Boolean So_Pagar = false;
		}

		/// <summary>
		/// Centro_Custo has an empty Sufixo, so column reading and the UPDATE skip it and
		/// _Gravar_Rateio writes it instead.
		/// </summary>
		private static readonly Dictionary<eCampo, Definicao_Campo> myCampos = new Dictionary<eCampo, Definicao_Campo>
		{
			[eCampo.Carteira]       = new Definicao_Campo { Sufixo = "acpo_fkey", Nome = "Carteira", Aceita_Vazio = true },
			[eCampo.Tipo_Pagamento] = new Definicao_Campo { Sufixo = "acpa_fkey", Nome = "Tipo de Pagamento", Aceita_Vazio = true },
			[eCampo.Fluxo_Caixa]    = new Definicao_Campo { Sufixo = "cafl_fkey", Nome = "Fluxo de Caixa" },
			[eCampo.Banco_Portador] = new Definicao_Campo { Sufixo = "bank_fkey", Nome = "Banco Portador", Aceita_Vazio = true },
			[eCampo.Banco_Baixa]    = new Definicao_Campo { Sufixo = "baixa_bank_fkey", Nome = "Banco da Baixa", Aceita_Vazio = true },
			[eCampo.Emissao]        = new Definicao_Campo { Sufixo = "prin_date", Nome = "Emissão" },
			[eCampo.Vencimento]     = new Definicao_Campo { Sufixo = "due__date", Nome = "Vencimento" },
			[eCampo.Entrada_Carteira] = new Definicao_Campo { Sufixo = "data_carteira", Nome = "Entrada na Carteira", Aceita_Vazio = true },
			[eCampo.Conferido]      = new Definicao_Campo { Sufixo = "auditado", Nome = "Conferido" },
			[eCampo.Descricao]      = new Definicao_Campo { Sufixo = "desc", Nome = "Descrição" },
			[eCampo.Projeto]        = new Definicao_Campo { Sufixo = "proj_fkey", Nome = "Projeto", Aceita_Vazio = true, So_Pagar = true },
			[eCampo.Centro_Custo]   = new Definicao_Campo { Sufixo = String.Empty, Nome = "Centro de Custo", So_Pagar = true }
		};

		/// <summary>
		/// Produces the text that _Ler_Rateio reads back. The invariant culture keeps the decimal
		/// point a dot whatever the UI culture, e.g. ("01 ", 60.5) and ("02", 39.5) give
		/// "01=60.5|02=39.5". Keys must not contain '|' or '=' to be read back as the same pairs.
		/// </summary>
		public static String Serializar_Rateio(List<KeyValuePair<String, Decimal>> listRateio)
		{
			return String.Join("|", listRateio.Select(x => x.Key.Trim() + "=" + x.Value.ToString(CultureInfo.InvariantCulture)));
		}

		//Desserializa o "acco=pct|acco=pct"; formato inválido levanta MensagemInformativa_Exception
		private static List<KeyValuePair<String, Decimal>> _Ler_Rateio(Object objValor)
		{
			List<KeyValuePair<String, Decimal>> list = new List<KeyValuePair<String, Decimal>>();

			// Empty segments are dropped, so a null or empty value gives an empty list, which
			// Validar then rejects.
			foreach (String sPar in Convert.ToString(objValor).Split(new Char[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
			{
				String[] arcParte = sPar.Split(new Char[] { '=' });

				// Each pair needs exactly one '=', a non-blank key and a number in invariant
				// format, such as "01=33.5".
				if (arcParte.Length != 2 || String.IsNullOrWhiteSpace(arcParte[0]) || !Decimal.TryParse(arcParte[1], NumberStyles.Number, CultureInfo.InvariantCulture, out Decimal dcmPercentual))
					throw new MensagemInformativa_Exception("O rateio do centro de custo veio em formato inválido. Informe o centro de custo de novo.");

				list.Add(new KeyValuePair<String, Decimal>(arcParte[0].Trim(), dcmPercentual));
			}

			return list;
		}

		/// <summary>
		/// Builds the human-readable split for the event log, with each percentage formatted to two
		/// decimals in the current culture.
		/// </summary>
		private static String _Texto_Rateio(List<KeyValuePair<String, Decimal>> listRateio)
		{
			if (listRateio.Count == 0)
				return "(vazio)";

			return String.Join(" / ", listRateio.Select(x => String.Format("{0} {1:N2}%", x.Key, x.Value)));
		}

		//Limpa e grava o rateio em Account_ToPay_Account; devolve o texto do rateio anterior
		private static String _Gravar_Rateio(ConexaoSqlClient objConexao, String sPkey, String sPkey_SQL, List<KeyValuePair<String, Decimal>> listRateio)
		{
			// The current split is read before it is deleted so that the old value can be logged,
			// with the largest percentages first.
			DataSet rs = objConexao.Carregar_DataSet("SELECT toac_acco_fkey, toac_percent FROM Account_ToPay_Account WHERE toac_topa_fkey = '" + sPkey_SQL + "' ORDER BY toac_percent DESC");
			List<KeyValuePair<String, Decimal>> listAntes = new List<KeyValuePair<String, Decimal>>();
			foreach (DataRow rg in rs.Tables[0].Rows)
				listAntes.Add(new KeyValuePair<String, Decimal>(rg["toac_acco_fkey"].ToString().Trim(), Convert.ToDecimal(rg["toac_percent"])));

			// The delete and the inserts run inside the caller's transaction, so a failed insert
			// also rolls back the delete.
			Stored_Procedure stpDelete = new Stored_Procedure("sp_EVRANO_clsTitulo_Pagar_Limpar_Centros_Custo");
			stpDelete.Adicionar_Parametro("@topa_pkey", SqlDbType.Char, sPkey, false);
			objConexao.Executar_Stored_Procedure(stpDelete);

			foreach (KeyValuePair<String, Decimal> item in listRateio)
			{
				Stored_Procedure stpInsert = new Stored_Procedure("sp_EVRANO_clsTitulo_Pagar_Salvar_Inserir_CC");
				stpInsert.Adicionar_Parametro("@topa_pkey", SqlDbType.Char, sPkey, false);
				stpInsert.Adicionar_Parametro("@acco_pkey", SqlDbType.Char, item.Key, false);
				stpInsert.Adicionar_Parametro("@percentual", SqlDbType.Decimal, item.Value, false);
				objConexao.Executar_Stored_Procedure(stpInsert);
			}

			// Returns "(vazio)" when the title had no split rows.
			return _Texto_Rateio(listAntes);
		}

		//Valida o lote inteiro antes de mexer em qualquer título
		public static Exception? Validar(eNatureza_Titulo Natureza, List<Valor_Campo> listCampos)
		{
			if (listCampos == null || listCampos.Count == 0)
				return new MensagemInformativa_Exception("Nenhum campo foi informado. Adicione ao menos um campo para alterar.");

			// Duplicates are rejected because _Aplicar_Titulo finds the date, bank and cost-center
			// entries with FirstOrDefault and would ignore any later copy.
			if (listCampos.Select(x => x.Campo).Distinct().Count() != listCampos.Count)
				return new MensagemInformativa_Exception("Um mesmo campo foi informado mais de uma vez. Deixe cada campo uma vez só.");

			foreach (Valor_Campo item in listCampos)
			{
				Definicao_Campo objDef = myCampos[item.Campo];

				if (objDef.So_Pagar && Natureza != eNatureza_Titulo.Pagar)
					return new MensagemInformativa_Exception("O campo " + objDef.Nome + " só existe no título a pagar.");

				// The same emptiness rule is used in _Preencher and _Texto_Log_Novo, so a Boolean
				// false for Conferido does not count as empty.
				Boolean blnEhVazio = item.Valor == null || (item.Valor is String && String.IsNullOrWhiteSpace((String)item.Valor));

				if (blnEhVazio && !objDef.Aceita_Vazio)
					return new MensagemInformativa_Exception("O campo " + objDef.Nome + " não pode ficar vazio. Informe um valor.");

				if (item.Campo == eCampo.Descricao && !blnEhVazio && Convert.ToString(item.Valor).Trim().Length > cntTamanho_Descricao)
					return new MensagemInformativa_Exception("A descrição tem " + Convert.ToString(item.Valor).Trim().Length + " caracteres e o limite é " + cntTamanho_Descricao + ". Encurte o texto.");

				if (item.Campo == eCampo.Centro_Custo)
				{
					List<KeyValuePair<String, Decimal>> listRateio;
					try
					{
						// Parse failures become the return value, keeping Validar free of throws.
						listRateio = _Ler_Rateio(item.Valor);
					}
					catch (Exception ex)
					{
						return ex;
					}

					if (listRateio.Count == 0)
						return new MensagemInformativa_Exception("O centro de custo não pode ficar vazio. Informe ao menos um centro.");

					//Sem negativo compensa positivo: -15/+115 somaria 100
					if (listRateio.Any(x => x.Value <= 0))
						return new MensagemInformativa_Exception("Há centro de custo com percentual zero ou negativo no rateio. Corrija o rateio.");

					Decimal dcmSoma = listRateio.Sum(x => x.Value);
					// The comparison is exact: 33.33 + 33.33 + 33.33 = 99.99 is rejected, so
					// splits must be entered to add up to exactly 100.
					if (dcmSoma != 100)
						return new MensagemInformativa_Exception(String.Format("O rateio soma {0:N2}% e precisa somar 100%. Corrija o rateio.", dcmSoma));

					//Centro repetido poderia somar 100 e passar
					if (listRateio.Select(x => x.Key).Distinct().Count() != listRateio.Count)
						return new MensagemInformativa_Exception("Um mesmo centro de custo aparece mais de uma vez no rateio. Junte os percentuais num item só.");
				}
			}

			return null;
		}

		// Delegate invocado após cada título sair da transação, com o resultado dele
		public static Exception? Aplicar(eNatureza_Titulo Natureza, List<String> listPkeys, List<Valor_Campo> listCampos, String sFonte, Action<Resultado> Ao_Terminar_Titulo, ConexaoSqlClient? objConexao = null)
		{
			// Date values are not type-checked here; a value that cannot convert fails later for
			// each title inside that title's transaction.
			Exception? ex = Validar(Natureza, listCampos);
			if (ex != null)
				return ex;

			if (listPkeys == null || listPkeys.Count == 0)
				return new MensagemInformativa_Exception("Nenhum título foi informado. Marque os títulos no grid.");

			Boolean blnConexao_Aberta = false;
			try
			{
				// A connection passed in is reused and left open. Only a connection created here
				// is flagged so that finally closes it.
				if (objConexao == null)
				{
					objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
					blnConexao_Aberta = true;
				}

				foreach (String sPkey in listPkeys)
				{
					Resultado result = new Resultado();
					result.Titulo_Pkey = sPkey;

					Boolean blnEm_Transacao = false;
					try
					{
						// Each title commits before the next one starts, so earlier titles stay
						// saved when a later one fails.
						objConexao.Transacao_Begin();
						blnEm_Transacao = true;

						// The batch size is passed only so the event log can record it.
						_Aplicar_Titulo(objConexao, Natureza, sPkey, listCampos, sFonte, listPkeys.Count, result);

						objConexao.Transacao_Commit(false);
						blnEm_Transacao = false;
					}
					catch (Exception ex2)
					{
						// Rollback happens only if Begin succeeded and the connection still
						// reports an open transaction.
						if (blnEm_Transacao && objConexao.Em_Transacao)
							objConexao.Transacao_Rollback();

						result.Erro = ex2;
					}

					// The callback runs after commit or rollback, for both success and failure. If
					// the callback throws, the outer catch returns that exception and the
					// remaining titles are not processed.
					if (Ao_Terminar_Titulo != null)
						Ao_Terminar_Titulo(result);
				}

				// Returns null even if some titles failed; errors for single titles reach the
				// caller only through Resultado.Erro.
				return null;
			}
			catch (Exception ex2)
			{
				return ex2;
			}
			finally
			{
				if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && blnConexao_Aberta)
					objConexao.Fechar();
			}
		}

		private static void _Aplicar_Titulo(ConexaoSqlClient objConexao, eNatureza_Titulo Natureza, String sPkey, List<Valor_Campo> listCampos, String sFonte, Int32 iQtde_Lote, Resultado objResultado)
		{
			// The prefix is used for every column name in both tables, so one code path serves
			// payable and receivable titles.
			String sTabela = Natureza == eNatureza_Titulo.Pagar ? "Account_ToPay" : "Account_ToReceive";
			String sPrefixo = Natureza == eNatureza_Titulo.Pagar ? "topa" : "tore";
			// The key goes into SQL literals here and in the helpers, so single quotes are
			// doubled.
			String sPkey_SQL = sPkey.Replace("'", "''");

			//Lê só as colunas dos campos alterados, mais a chave, o documento e as datas
			List<String> listColunas_Lidas = new List<String> { sPrefixo + "_id", sPrefixo + "_docu_numb", sPrefixo + "_sequ", sPrefixo + "_prin_date", sPrefixo + "_due__date" };
			// The changed columns are read so their old values can go into the log and so the
			// current bank can be compared.
			foreach (Valor_Campo itemCol in listCampos)
			{
				if (String.IsNullOrEmpty(myCampos[itemCol.Campo].Sufixo)) continue;

				String sColuna = sPrefixo + "_" + myCampos[itemCol.Campo].Sufixo;
				if (!listColunas_Lidas.Contains(sColuna))
					listColunas_Lidas.Add(sColuna);
			}

			//Lê o título e trava a linha até o fim da transação
			String sSQL = "SELECT " + String.Join(", ", listColunas_Lidas) + " FROM " + sTabela + " WITH (UPDLOCK) WHERE " + sPrefixo + "_pkey = '" + sPkey_SQL + "'";
			DataSet rs = objConexao.Carregar_DataSet(sSQL);

			if (rs.Tables[0].Rows.Count == 0)
				throw new MensagemInformativa_Exception("O título não foi localizado. Pode ter sido excluído por outro usuário.");

			DataRow drw = rs.Tables[0].Rows[0];
			// Builds the display document as number/sequence, e.g. "1234/2".
			String sDocumento = drw[sPrefixo + "_docu_numb"].ToString().Trim() + "/" + drw[sPrefixo + "_sequ"].ToString().Trim();
			objResultado.Documento = sDocumento;

			//Valida as datas resultantes quando emissão ou vencimento mudam
			Valor_Campo? objCampo_Emissao = listCampos.FirstOrDefault(x => x.Campo == eCampo.Emissao);
			Valor_Campo? objCampo_Vencimento = listCampos.FirstOrDefault(x => x.Campo == eCampo.Vencimento);
			if (objCampo_Emissao != null || objCampo_Vencimento != null)
			{
				// A date that is not being changed comes from the row, and a NULL in the row
				// becomes DateTime.MinValue. Convert.ToDateTime throws on a bad requested value,
				// and only this title then fails.
				DateTime dtEmissao = objCampo_Emissao != null ? Convert.ToDateTime(objCampo_Emissao.Valor) : _Data(drw[sPrefixo + "_prin_date"]);
				DateTime dtVencimento = objCampo_Vencimento != null ? Convert.ToDateTime(objCampo_Vencimento.Valor) : _Data(drw[sPrefixo + "_due__date"]);

				Exception? exDatas = Titulo_Validacoes.Validar_Datas(dtEmissao, dtVencimento);
				if (exDatas != null)
					throw exDatas;
			}

			Valor_Campo? objCampo_Banco = listCampos.FirstOrDefault(x => x.Campo == eCampo.Banco_Portador);
			// Only receivable titles are checked, and only when the bank or the due date is being
			// changed.
			if (Natureza == eNatureza_Titulo.Receber && (objCampo_Banco != null || objCampo_Vencimento != null))
			{
				// Returns a phrase that finishes the sentence "O título ...", or empty when there
				// is neither a boleto nor a sent remessa.
				String sBoleto = _Boleto_No_Banco(objConexao, sPkey_SQL);
				if (!String.IsNullOrEmpty(sBoleto))
				{
					//Portador diferente do atual: bloqueia com o motivo do título
					if (objCampo_Banco != null)
					{
						// Both values are trimmed, so setting the same bank again passes the
						// check.
						String sBanco_Atual = drw[sPrefixo + "_bank_fkey"] == DBNull.Value ? String.Empty : drw[sPrefixo + "_bank_fkey"].ToString().Trim();
						String sBanco_Novo = objCampo_Banco.Valor == null ? String.Empty : Convert.ToString(objCampo_Banco.Valor).Trim();
						if (sBanco_Novo != sBanco_Atual)
							throw new MensagemInformativa_Exception("O título " + sBoleto + ", e trocar o portador aqui não muda nada no banco. Tire o Banco Portador desta alteração ou resolva o título com o banco antes.");
					}

					//Vencimento muda só o sistema; o banco segue o vencimento original
					if (objCampo_Vencimento != null)
						objResultado.Aviso = "O título " + sBoleto + ". O vencimento mudou só no sistema, o banco continua com o anterior.";
				}
			}

			// All column fields of this title go into one UPDATE statement.
			SQLEdit objRS = new SQLEdit();
			objRS.Edit(sTabela, "WHERE " + sPrefixo + "_pkey = '" + sPkey_SQL + "'", SQLEdit.eType.Update);

			//Marca a sessão e a data da alteração
			objRS.Fd(sPrefixo + "_alteracao_sessa_id", GlobalUtil.Sessao.Sessao_Atual.ID, SQLEdit.eSQLEdit_DataType.Int, 0, false);
			objRS.Fd(sPrefixo + "_alteracao_data", "GETDATE()", SQLEdit.eSQLEdit_DataType.Int);

			List<KeyValuePair<String, String>> listLog = new List<KeyValuePair<String, String>>();

			foreach (Valor_Campo item in listCampos)
			{
				Definicao_Campo objDef = myCampos[item.Campo];
				if (String.IsNullOrEmpty(objDef.Sufixo)) continue; //Centro de custo é tratado fora do SQLEdit

				String sColuna = sPrefixo + "_" + objDef.Sufixo;

				_Preencher(objRS, sColuna, item);
				// The old value comes from the row as read before the update, e.g. Conferido "Não
				// -> Sim".
				listLog.Add(new KeyValuePair<String, String>(item.Campo.ToString(), _Texto_Log(drw[sColuna]) + " -> " + _Texto_Log_Novo(item)));
			}

			// The statement always has the session and date columns, so it runs even when only
			// Centro_Custo was requested.
			objRS.CreateSQL();
			objConexao.Executar_Sql(objRS.SQL);

			//Centro de custo: regrava o rateio do título
			Valor_Campo? objCampo_CC = listCampos.FirstOrDefault(x => x.Campo == eCampo.Centro_Custo);
			if (objCampo_CC != null)
			{
				// Validar has already accepted this value, so parsing it again here is not
				// expected to throw.
				List<KeyValuePair<String, Decimal>> listRateio = _Ler_Rateio(objCampo_CC.Valor);
				String sCC_Antes = _Gravar_Rateio(objConexao, sPkey, sPkey_SQL, listRateio);
				listLog.Add(new KeyValuePair<String, String>(eCampo.Centro_Custo.ToString(), sCC_Antes + " -> " + _Texto_Rateio(listRateio)));
			}

			// The title ID goes first in the log; the batch size and any warning go last.
			listLog.Insert(0, new KeyValuePair<String, String>("Titulo_ID", drw[sPrefixo + "_id"].ToString()));
			listLog.Add(new KeyValuePair<String, String>("Titulos_No_Lote", iQtde_Lote.ToString()));
			if (!String.IsNullOrEmpty(objResultado.Aviso))
				listLog.Add(new KeyValuePair<String, String>("Aviso", objResultado.Aviso));

			// The event type follows the nature. The description lists the display names of every
			// requested field, Centro de Custo included.
			GlobalUtil.Seguranca.Registrar_Evento(objConexao, (Natureza == eNatureza_Titulo.Receber ? eEventos.Financeiro_Titulo_Receber_Alterado_Massa : eEventos.Financeiro_Titulo_Pagar_Alterado_Massa), sFonte, sDocumento, sPkey, "Alteração em massa: " + String.Join(", ", listCampos.Select(x => myCampos[x.Campo].Nome)), (List<clsRestricoes_Item>)null, listLog.ToArray());
		}

		/// <summary>
		/// Empty values become NULL, and Validar lets that through only for fields with
		/// Aceita_Vazio. Dates are cut to the day, and Projeto goes through Int32, so non-numeric
		/// text throws.
		/// </summary>
		private static void _Preencher(SQLEdit objRS, String sColuna, Valor_Campo item)
		{
			Boolean blnEhVazio = item.Valor == null || (item.Valor is String && String.IsNullOrWhiteSpace((String)item.Valor));

			if (blnEhVazio)
			{
				objRS.Fd(sColuna, "NULL", SQLEdit.eSQLEdit_DataType.Int);
				return;
			}

			switch (item.Campo)
			{
				case eCampo.Emissao:
				case eCampo.Vencimento:
				case eCampo.Entrada_Carteira:
					objRS.Fd(sColuna, Convert.ToDateTime(item.Valor).Date, SQLEdit.eSQLEdit_DataType.DT);
					break;
				case eCampo.Conferido:
					objRS.Fd(sColuna, Convert.ToBoolean(item.Valor), SQLEdit.eSQLEdit_DataType.Blt);
					break;
				case eCampo.Projeto:
					objRS.Fd(sColuna, Convert.ToInt32(item.Valor).ToString(), SQLEdit.eSQLEdit_DataType.Int);
					break;
				case eCampo.Descricao:
					objRS.Fd(sColuna, Convert.ToString(item.Valor).Trim(), SQLEdit.eSQLEdit_DataType.Text, cntTamanho_Descricao);
					break;
				// This covers Carteira, Tipo_Pagamento, Fluxo_Caixa, Banco_Portador and
				// Banco_Baixa, which are written as trimmed text keys.
				default: //Chaves
					objRS.Fd(sColuna, Convert.ToString(item.Valor).Trim(), SQLEdit.eSQLEdit_DataType.Text);
					break;
			}
		}

		/// <summary>
		/// A filled nosso número counts as an issued boleto. A remessa counts when any CNAB file
		/// flagged cnfi_envi = 1 includes the title, and the two facts give the three phrases
		/// below.
		/// </summary>
		private static String _Boleto_No_Banco(ConexaoSqlClient objConexao, String sPkey_SQL)
		{
			object objNosso_Numero = objConexao.Pegar_Campo("SELECT tore_boleto_nosso_numero FROM Account_ToReceive WHERE tore_pkey = '" + sPkey_SQL + "'", (Object?)null);
			String sNosso_Numero = (objNosso_Numero == null || objNosso_Numero == DBNull.Value) ? String.Empty : objNosso_Numero.ToString().Trim();

			Int32 iRemessa = Convert.ToInt32(objConexao.Pegar_Campo("SELECT COUNT(*) FROM CNAB_File_Tore INNER JOIN CNAB_File ON cnfi_pkey = cnft_cnfi_Fkey WHERE cnft_tore_Fkey = '" + sPkey_SQL + "' AND cnfi_envi = 1", (Object?)null));

			if (iRemessa > 0 && sNosso_Numero.Length > 0)
				return "tem boleto (nosso número " + sNosso_Numero + ") e já foi enviado em remessa CNAB";

			if (iRemessa > 0)
				return "já foi enviado em remessa CNAB";

			if (sNosso_Numero.Length > 0)
				return "tem boleto (nosso número " + sNosso_Numero + ")";

			return String.Empty;
		}

		/// <summary>
		/// A NULL date becomes DateTime.MinValue, so Validar_Datas still receives a value.
		/// </summary>
		private static DateTime _Data(Object objValor)
		{
			if (objValor == null || objValor == DBNull.Value)
				return DateTime.MinValue;

			return Convert.ToDateTime(objValor);
		}

		/// <summary>
		/// Key fields log the key with its description, e.g. "005 (description)". Other fields log
		/// Descricao when given, or else the value formatted by _Texto_Log.
		/// </summary>
		private static String _Texto_Log_Novo(Valor_Campo item)
		{
			if (item.Valor == null || (item.Valor is String && String.IsNullOrWhiteSpace((String)item.Valor)))
				return "(vazio)";

			if (item.Campo == eCampo.Carteira || item.Campo == eCampo.Tipo_Pagamento || item.Campo == eCampo.Fluxo_Caixa || item.Campo == eCampo.Banco_Portador || item.Campo == eCampo.Banco_Baixa || item.Campo == eCampo.Projeto)
				return Convert.ToString(item.Valor).Trim() + " (" + item.Descricao + ")";

			return String.IsNullOrWhiteSpace(item.Descricao) ? _Texto_Log(item.Valor) : item.Descricao;
		}

		/// <summary>
		/// Formats dates as dd/MM/yyyy and Booleans as Sim/Não; null, DBNull and blank text become
		/// "(vazio)".
		/// </summary>
		private static String _Texto_Log(Object objValor)
		{
			if (objValor == null || objValor == DBNull.Value)
				return "(vazio)";

			if (objValor is DateTime)
				return ((DateTime)objValor).ToString("dd/MM/yyyy");

			if (objValor is Boolean)
				return (Boolean)objValor ? "Sim" : "Não";

			String sTexto = objValor.ToString().Trim();
			return sTexto.Length == 0 ? "(vazio)" : sTexto;
		}
	}
}
