/*
 * Turns the parcels of an issued invoice into receivable titles, settles them or receives them at
 * the cash desk as configured, and links each title to the invoice. Carregar_Configuracao fills a
 * Configuracao from a stored procedure and system parameters. Preparar then numbers each Parcela,
 * resolves its chart account, fee and settlement, and marks the single same-day parcel taken at
 * the cash desk. Montar_Proposta_Caixa and Validar_Recebimento work on that marked parcel, and
 * Validar_Recebimento stores the accepted receipt in the Configuracao. Gravar saves the titles and
 * relies on the flags from Preparar and the receipt from Validar_Recebimento, so they must run
 * first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Negocios.Faturamento.Caixa;
using BriveVan.Objetos;
using Recebimento_Caixa = BriveVan.Negocios.Faturamento.Caixa.Recebimento_Caixa;

namespace BriveVan.Negocios.Faturamento
{
	/// <summary>
	/// Transforma as parcelas da nota emitida no faturamento em títulos a receber.
	/// </summary>
	public class Titulos_Nota : ClasseBaseConexao
	{
		/// <summary>
		/// Document number given to every title that Gravar creates from a parcel.
		/// </summary>
		public const string cntDocumento_Titulo = "0000000000";

		public const string cntDescricao_Padrao = "DOCUMENTO EMITIDO MEDIANTE FATURAMENTO";

		/// <summary>
		/// Description and document number used only for the replacement titles created in
		/// _Receber_No_Caixa.
		/// </summary>
		private const string cntDescricao_Caixa = "PARCELA RECEBIDA NO CAIXA";
		private const string cntDocumento_Caixa = "000000000R";

		/// <summary>
		/// Per-instance cache filled by _Movimento, keyed by ID. A record is loaded once, so later
		/// changes to it in the database are not seen by this instance.
		/// </summary>
		private readonly Dictionary < string , clsTipo_Movimento_Financeiro > myMovimentos = new Dictionary < string , clsTipo_Movimento_Financeiro > ( );
		/// <summary>
		/// Per-instance cache filled by _Tipo, keyed by the trimmed ID.
		/// </summary>
		private readonly Dictionary < string , clsTipo_Pagamento > myTipos = new Dictionary < string , clsTipo_Pagamento > ( );

		/// <summary>
		/// The caller sets the public properties. Carregar_Configuracao fills the internal fields,
		/// Controle_Caixa and Carteira_ID, and Validar_Recebimento sets Recebimento.
		/// </summary>
		public class Configuracao
		{
			public string Filial { get; set; } = string.Empty;
			public string Cliente { get; set; } = string.Empty;
			public string Serie { get; set; } = string.Empty;
			public string Pedido_Pkey { get; set; } = string.Empty;
			public string Movimento_Emissao_ID { get; set; } = string.Empty;
			public string Plano_Padrao_ID { get; set; } = string.Empty;
			public string Descricao { get; set; } = cntDescricao_Padrao;
			public DateTime Data_Base { get; set; } = DateTime.Today;

			/// <summary>
			/// True only when the matching system parameter trims to "1"; the parameter defaults to
			/// "0".
			/// </summary>
			internal bool Quitar_AV;
			internal bool Quitar_Prazo;
			public string Carteira_ID { get; internal set; } = string.Empty;

			internal string Estacao_Caixa_ID = string.Empty;

			internal string Conta_Caixa_ID = string.Empty;
			internal string Movimento_Renegociacao_ID = string.Empty;
			internal string Baixa_Serie_ID = string.Empty;

			/// <summary>
			/// O recebimento de caixa conferido em Validar_Recebimento. Nulo quando
			/// nenhum recebimento foi informado.
			/// </summary>
			public Lancamentos_Recebimento Recebimento { get; set; }

			public bool Controle_Caixa { get; internal set; }

			/// <summary>
			/// Set by Carregar_Configuracao so that Preparar loads the configuration only once per
			/// instance.
			/// </summary>
			internal bool Carregada;
		}

		/// <summary>
		/// The caller sets Vencimento, Valor, Tipo_Pagamento_ID and optionally Plano_Contas_ID.
		/// Preparar overwrites the other members on every run.
		/// </summary>
		public class Parcela
		{
			public int Sequencia { get; set; }
			public int Dias { get; set; }
			public DateTime Vencimento { get; set; }
			public decimal Valor { get; set; }
			public string Tipo_Pagamento_ID { get; set; } = string.Empty;
			public string Tipo_Pagamento_Nome { get; internal set; } = string.Empty;
			public string Plano_Contas_ID { get; set; } = string.Empty;

			public bool A_Vista { get; internal set; }
			public decimal Taxa { get; internal set; }
			public bool Quitar { get; internal set; }
			public bool Recebida_No_Caixa { get; internal set; }

			internal string Taxa_Movimento_ID = string.Empty;
			internal decimal Taxa_Percentual;
			internal string Baixa_Movimento_ID = string.Empty;
			internal bool Baixa_Gera_Banco;
			/// <summary>
			/// Holds the account that Preparar filled in from the payment type or the invoice
			/// default, so a rerun can tell it from one the user chose. Example: type A gives
			/// account P1, so Plano_Contas_ID and Plano_Derivado are both P1. The user switches to
			/// type B with account P2, and the next run sees P1 equal to Plano_Derivado, clears it
			/// and picks P2.
			/// </summary>
			internal string Plano_Derivado = string.Empty;
		}

		/// <summary>
		/// Gerados and Valor count only the titles made from parcels. Recebidos_Caixa counts
		/// replacement titles made at the cash desk, and Pkeys collects the keys of both kinds.
		/// </summary>
		public class Resultado
		{
			public int Gerados { get; internal set; }
			public int Quitados { get; internal set; }
			public int Recebidos_Caixa { get; internal set; }
			public decimal Valor { get; internal set; }
			public List<string> Pkeys { get; internal set; } = new List<string>();
		}

		public Titulos_Nota(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
		{
		}

		/// <summary>
		/// Reads the first row of the first table returned. If the procedure returns no row,
		/// Rows[0] throws. Only csac_pkey is tested for DBNull; the other columns rely on
		/// DBNull.ToString giving an empty string.
		/// </summary>
		public void Carregar_Configuracao(Configuracao c)
		{
			var sp = new Stored_Procedure("sp_Negocios_Titulos_Nota_Configuracao");
			sp.Adicionar_Parametro("@seri_pkey", System.Data.SqlDbType.Char, (c.Serie ?? string.Empty).Trim());
			sp.Adicionar_Parametro("@Nome_Estacao", System.Data.SqlDbType.VarChar, _Nome_Estacao());

			myConexao.Carregar_Stored_Procedure(sp);

			var row = sp.Retorno_DataSet.Tables[0].Rows[0];
			c.Controle_Caixa = Convert.ToBoolean(row["Possui_Caixa"]);
			c.Carteira_ID = row["fimo_acpo_fkey"].ToString().Trim();
			c.Conta_Caixa_ID = row["bacc_caixa"].ToString().Trim();
			c.Estacao_Caixa_ID = row["csac_pkey"] == DBNull.Value ? string.Empty : row["csac_pkey"].ToString();
			c.Movimento_Renegociacao_ID = row["mofi_renegociacao"].ToString().Trim();
			c.Baixa_Serie_ID = row["seri_cash_mofi_fkey"].ToString().Trim();

			c.Quitar_AV = (clsParametro.Pegar(myConexao, "SELLER_QUITAR_DUPLICATA_AV", "0").Valor ?? string.Empty).Trim() == "1";
			c.Quitar_Prazo = (clsParametro.Pegar(myConexao, "SELLER_QUITAR_DUPLICATA_PRAZO", "0").Valor ?? string.Empty).Trim() == "1";

			// A blank parameter falls back to the default description.
			var descricao = (clsParametro.Pegar(myConexao, "SELLER_DESC_DEFAULT_TOPA", cntDescricao_Padrao).Valor ?? string.Empty).Trim();
			c.Descricao = descricao == string.Empty ? cntDescricao_Padrao : descricao;

			c.Carregada = true;
		}

		/// <summary>
		/// Amarra cada parcela ao tipo de pagamento e ao plano de contas e diz se ela
		/// é à vista, qual a taxa e se vai sair quitada. Devolve os avisos que a tela
		/// precisa mostrar antes de o usuário gravar.
		/// </summary>
		public List<string> Preparar(Configuracao c, List<Parcela> parcelas)
		{
			if (!c.Carregada)
				Carregar_Configuracao(c);

			var objAvisos = new List<string>();

			var iSequencia = 0;
			foreach (var p in parcelas)
			{
				// Numbers parcels 1..n in list order, replacing any sequence the caller set.
				p.Sequencia = ++iSequencia;
				// Only the date parts are compared, so a due date equal to Data_Base is treated as
				// paid at sight.
				p.A_Vista = p.Vencimento.Date == c.Data_Base.Date;
				// Flags are reset so that a rerun after the user edits the parcels does not keep
				// the previous results.
				p.Taxa = 0;
				p.Quitar = false;
				p.Recebida_No_Caixa = false;
				p.Taxa_Movimento_ID = string.Empty;
				p.Taxa_Percentual = 0;
				p.Baixa_Movimento_ID = string.Empty;
				p.Baixa_Gera_Banco = false;

				// Throws at the first parcel whose value is zero or negative. Earlier parcels have
				// already been updated by then.
				if (p.Valor <= 0)
					throw new MensagemInformativa_Exception(string.Format("A parcela {0} está sem valor.", p.Sequencia));

				var objTipo = _Tipo((p.Tipo_Pagamento_ID ?? string.Empty).Trim());
				p.Tipo_Pagamento_Nome = objTipo == null ? string.Empty : (objTipo.Nome ?? string.Empty).Trim();

				// Account priority is the user's own account, then the payment type's account,
				// then the invoice default. An account that equals Plano_Derivado counts as not
				// chosen by the user.
				var sPlano = (p.Plano_Contas_ID ?? string.Empty).Trim();
				if (sPlano != string.Empty && sPlano == p.Plano_Derivado)
					sPlano = string.Empty;
				var bProprio = sPlano != string.Empty;
				if (sPlano == string.Empty && objTipo != null)
					sPlano = (objTipo.Plano_Contas_ID ?? string.Empty).Trim();
				if (sPlano == string.Empty)
					sPlano = (c.Plano_Padrao_ID ?? string.Empty).Trim();

				if (sPlano == string.Empty)
					throw new MensagemInformativa_Exception(string.Format("A parcela {0} está sem plano de contas: nem o tipo de pagamento nem a nota têm.", p.Sequencia));

				p.Plano_Derivado = bProprio ? string.Empty : sPlano;
				p.Plano_Contas_ID = sPlano;

				// À vista em empresa com controle de caixa é recebida no caixa.
				if (c.Controle_Caixa && p.A_Vista)
				{
					p.Recebida_No_Caixa = true;
					continue;
				}

				// Fee is rounded to two places, half away from zero. Example: 100.01 at 2.5% gives
				// 2.50025, so 2.50; 250.00 at 3.5% gives 8.75.
				if (objTipo != null && (objTipo.Taxa_Movimento_Financeiro_ID ?? string.Empty).Trim() != string.Empty)
				{
					p.Taxa_Movimento_ID = objTipo.Taxa_Movimento_Financeiro_ID.Trim();
					p.Taxa_Percentual = objTipo.Taxa_Percentual;
					p.Taxa = Math.Round(p.Valor * p.Taxa_Percentual / 100M, 2, MidpointRounding.AwayFromZero);
				}

				p.Quitar = p.A_Vista ? c.Quitar_AV : c.Quitar_Prazo;
				if (!p.Quitar)
					continue;

				// The type's settlement code wins; the series code from the configuration is the
				// fallback.
				var sBaixa = objTipo == null ? string.Empty : (objTipo.Baixa_Movimento_Financeiro_ID ?? string.Empty).Trim();
				if (sBaixa == string.Empty)
					sBaixa = c.Baixa_Serie_ID;

				var sParametro = p.A_Vista ? "SELLER_QUITAR_DUPLICATA_AV" : "SELLER_QUITAR_DUPLICATA_PRAZO";

				// A missing settlement code turns Quitar off and adds a warning instead of
				// failing, so the title is still created but stays open.
				if (sBaixa == string.Empty)
				{
					p.Quitar = false;
					objAvisos.Add(string.Format(
						"A parcela {0} não foi quitada, embora o parâmetro {1} mande quitar: nem o tipo de pagamento nem a série {2} têm o código financeiro de baixa. Cadastre o código ou desligue o parâmetro.",
						p.Sequencia, sParametro, c.Serie));
					continue;
				}

				p.Baixa_Movimento_ID = sBaixa;
				p.Baixa_Gera_Banco = _Movimento(sBaixa).Movimento_Gera_Banco;

				// A settlement that posts to the bank needs the station's cash account. Without
				// it, the parcel is not settled and a warning is added.
				if (p.Baixa_Gera_Banco && c.Conta_Caixa_ID == string.Empty)
				{
					p.Quitar = false;
					objAvisos.Add(string.Format(
						"A parcela {0} não foi quitada, embora o parâmetro {1} mande quitar: a estação {2} não tem conta caixa cadastrada. Cadastre a estação em Painel de Controle > Estações de Caixa ou desligue o parâmetro.",
						p.Sequencia, sParametro, _Nome_Estacao()));
				}
			}

			// Checked after the loop. Example: with cash control, two parcels due on Data_Base are
			// both marked, and the call throws.
			if (parcelas.Count(x => x.Recebida_No_Caixa) > 1)
				throw new MensagemInformativa_Exception("A nota tem mais de uma parcela à vista. Com controle de caixa, junte-as numa só.");

			return objAvisos;
		}

		/// <summary>Soma o valor das parcelas a receber no caixa.</summary>
		public static decimal Total_Caixa(List<Parcela> parcelas)
			=> parcelas.Where(x => x.Recebida_No_Caixa).Sum(x => x.Valor);

		/// <summary>
		/// Monta a proposta de recebimento no caixa para a parcela à vista da nota.
		/// </summary>
		public Exception Montar_Proposta_Caixa(List<Parcela> parcelas, out Recebimento_Caixa.Proposta objProposta)
		{
			// Stays null on every return that carries an error.
			objProposta = null;

			// Failures are returned as the Exception, not thrown.
			try
			{
				// Preparar allows at most one such parcel.
				var p = parcelas.FirstOrDefault(x => x.Recebida_No_Caixa);

				if (p == null)
					return new MensagemInformativa_Exception("Esta nota não tem parcela à vista para receber no caixa.");

				var sp = new Stored_Procedure("sp_Negocios_Titulos_Nota_Proposta_Caixa");
				// A blank payment type is sent as a database NULL.
				sp.Adicionar_Parametro("@acpa_pkey", System.Data.SqlDbType.Char, (p.Tipo_Pagamento_ID ?? string.Empty).Trim() == string.Empty ? (object) DBNull.Value : p.Tipo_Pagamento_ID.Trim());
				sp.Adicionar_Parametro("@total", System.Data.SqlDbType.Decimal, Math.Round(p.Valor, 2));

				myConexao.Carregar_Stored_Procedure(sp);

				var tabelas = sp.Retorno_DataSet.Tables;
				var objPr = new Recebimento_Caixa.Proposta();

				// The procedure returns three tables: a header row, one row per payment line, and
				// the splits of those lines.
				var row = tabelas[0].Rows[0];
				objPr.Classificar = Convert.ToBoolean(row["classificar"]);
				objPr.Total_A_Vista = Convert.ToDecimal(row["total_a_vista"]);
				objPr.Tipo_Dinheiro_ID = row["acpa_dinheiro_pkey"].ToString().Trim();

				foreach (DataRow dr in tabelas[1].Rows)
				{
					objPr.Pagamentos.Add(new Recebimento_Caixa.Pagamento()
					{
						Linha = Convert.ToInt32(dr["Linha"]),
						Tipo_Pagamento_ID = dr["acpa_pkey"].ToString().Trim(),
						Tipo_Pagamento_Nome = dr["acpa_nome"].ToString().Trim(),
						Valor = Convert.ToDecimal(dr["Valor"]),
						Dinheiro = Convert.ToBoolean(dr["Dinheiro"]),
						Cartao = Convert.ToBoolean(dr["Cartao"]),
						Bandeira_ID = dr["crca_pkey"].ToString().Trim(),
						Parcela_Final = Convert.ToInt32(dr["Parcela_Final"]),
						Dias = Convert.ToInt32(dr["Dias"])
					});
				}

				// Each split is attached by Linha. A split whose line is absent from the second
				// table is dropped.
				foreach (DataRow dr in tabelas[2].Rows)
				{
					var objPagamento = objPr.Pagamentos.FirstOrDefault(x => x.Linha == Convert.ToInt32(dr["Linha"]));
					if (objPagamento != null)
						objPagamento.Desdobramentos.Add(new Recebimento_Caixa.Desdobramento()
						{
							Ordem = Convert.ToInt32(dr["Ordem"]),
							Dias = Convert.ToInt32(dr["Dias"]),
							Percentual = Convert.ToDecimal(dr["Percentual"]),
							Valor = Convert.ToDecimal(dr["Valor"])
						});
				}

				// When the proposal is not to be classified, a payment type marked as cash is
				// required.
				if (!objPr.Classificar && objPr.Tipo_Dinheiro_ID == string.Empty)
					return new MensagemInformativa_Exception("Não há tipo de pagamento ativo marcado como dinheiro para receber a parcela à vista no caixa." + Environment.NewLine + "Marque um no cadastro de tipos de pagamento.");

				objProposta = objPr;
				return null;
			}
			catch (Exception ex)
			{
				return ex;
			}
		}

		/// <summary>
		/// Confere o recebimento da parcela à vista informado na tela de faturamento
		/// e, se estiver certo, guarda-o na configuração.
		/// </summary>
		public Exception Validar_Recebimento(Configuracao c, List<Parcela> parcelas, Lancamentos_Recebimento objRecebimento)
		{
			try
			{
				var fmt = CultureInfo.GetCultureInfo("pt-BR");
				var dTotal = Total_Caixa(parcelas);

				// No cash-desk parcel means nothing to validate. Recebimento is left untouched.
				if (dTotal <= 0)
					return null;

				if (objRecebimento == null)
					return new MensagemInformativa_Exception("A empresa controla caixa e a nota tem parcela à vista de " + dTotal.ToString("N2", fmt) + ". Informe o recebimento no caixa antes de gravar.");

				// The receipt total is rounded to two places and must equal the exact sum of the
				// cash-desk parcels.
				if (Math.Round(objRecebimento.Total, 2) != dTotal)
					return new MensagemInformativa_Exception("O recebimento informado (" + objRecebimento.Total.ToString("N2", fmt) + ") não fecha com a parcela à vista da nota (" + dTotal.ToString("N2", fmt) + "). Informe o recebimento de novo.");

				var objErro = objRecebimento.Validar(true);
				if (objErro != null)
					return objErro;

				// The received lines must add up to the same total, with no rounding.
				var dRecebidos = objRecebimento.Recebidos().Sum(l => l.Valor_Recebido);

				if (dRecebidos != dTotal)
					return new MensagemInformativa_Exception("As formas recebidas somam " + dRecebidos.ToString("N2", fmt) + " e a parcela à vista é de " + dTotal.ToString("N2", fmt) + ". Confira o recebimento.");

				// _Receber_No_Caixa needs this code to settle the original title, so its absence
				// is caught here before anything is saved.
				if (c.Movimento_Renegociacao_ID == string.Empty)
					return new MensagemInformativa_Exception("Não há código financeiro de renegociação cadastrado para baixar a parcela à vista recebida no caixa. Marque um no cadastro de códigos financeiros.");

				c.Recebimento = objRecebimento;
				return null;
			}
			catch (Exception ex)
			{
				return ex;
			}
		}

		/// <summary>
		/// Grava um título para cada parcela, vinculado à nota. A parcela recebida no
		/// caixa dá lugar aos títulos do recebimento e o título original é renegociado.
		/// </summary>
		public Resultado Gravar(Configuracao c, string sFiou_Pkey, List<Parcela> parcelas)
		{
			var objResultado = new Resultado();

			// A null or empty list returns a zero result without touching the database.
			if (parcelas == null || parcelas.Count == 0)
				return objResultado;

			if (c.Movimento_Emissao_ID == string.Empty)
				throw new MensagemInformativa_Exception("Falta o código financeiro de emissão dos títulos. Nada foi gravado.");

			// The server date is used for emission and every movement, so all postings of one call
			// share one date.
			var dAgora = myConexao.Pegar_Data_Servidor();

			foreach (var p in parcelas)
			{
				var objTitulo = new clsTitulo_Receber(mySessao, myConexao)
				{
					Descricao = c.Descricao,
					Documento = cntDocumento_Titulo,
					Data_Emissao = dAgora,
					Vencimento_Atual = p.Vencimento,
					Valor_Emissao = p.Valor,
					Numero_Parcela = p.Sequencia,
					Observacoes = string.Empty,
					Pedido_Venda_ID = c.Pedido_Pkey,
					Cartao_Parcela_Final = 1
				};

				objTitulo.Filial = new clsFilial(mySessao, myConexao) { ID = c.Filial };
				objTitulo.Cliente = new clsCliente(mySessao, myConexao) { ID = c.Cliente };
				objTitulo.Tipo_Movimento_Financeiro_Emissao = new clsTipo_Movimento_Financeiro(mySessao, myConexao) { ID = c.Movimento_Emissao_ID };
				objTitulo.Conta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(mySessao, myConexao) { ID = p.Plano_Contas_ID };
				objTitulo.Nota_Fiscal_Propria = new clsNota_Fiscal_Propria(null) { Pkey = sFiou_Pkey };

				// The cash-desk parcel's title gets no payment type; its replacement titles carry
				// the forms actually received.
				if (!p.Recebida_No_Caixa && (p.Tipo_Pagamento_ID ?? string.Empty).Trim() != string.Empty)
					objTitulo.Tipo_Pagamento = new clsTipo_Pagamento(mySessao, myConexao) { ID = p.Tipo_Pagamento_ID.Trim() };

				if (c.Carteira_ID != string.Empty)
					objTitulo.Carteira = new clsCarteira_Titulo(mySessao, myConexao) { ID = c.Carteira_ID };

				// The key is read only after saving, because the counters and the later steps use
				// it.
				objTitulo.Salvar();

				objResultado.Gerados += 1;
				objResultado.Valor += p.Valor;
				objResultado.Pkeys.Add(objTitulo.Pkey);

				if (p.Recebida_No_Caixa)
				{
					_Receber_No_Caixa(objTitulo, p, c, sFiou_Pkey, dAgora, objResultado);
					continue;
				}

				// The fee is posted before _Quitar, which reloads the title and settles its
				// Valor_Liquido, so settlement sees the title after the fee.
				if (p.Taxa > 0)
				{
					objTitulo.Movimentar(
						_Movimento(p.Taxa_Movimento_ID),
						dAgora,
						p.Taxa,
						"Taxa de " + p.Taxa_Percentual.ToString("0.####", CultureInfo.GetCultureInfo("pt-BR")) + "% do tipo de pagamento sobre o valor da emissão");
				}

				if (p.Quitar)
				{
					_Quitar(objTitulo, p, c, dAgora);
					objResultado.Quitados += 1;
				}

				// The history procedure runs only for parcels due later than Data_Base. Same-day
				// parcels not taken at the cash desk get no entry here.
				if (!p.A_Vista)
					_Historico_Dia(objTitulo.Pkey, sFiou_Pkey, c);
			}

			return objResultado;
		}

		/// <summary>
		/// Baixa o que falta do título. Sem movimento bancário o título é movimentado
		/// direto; com movimento bancário a baixa cai na conta caixa da estação.
		/// </summary>
		private void _Quitar(clsTitulo_Receber objTitulo, Parcela p, Configuracao c, DateTime dAgora)
		{
			// Reloaded so that Valor_Liquido reflects the fee posted in Gravar.
			objTitulo.Carregar();

			var dValor = objTitulo.Valor_Liquido;
			// Nothing left to settle, so no movement is posted.
			if (dValor <= 0)
				return;

			var objMovimento = _Movimento(p.Baixa_Movimento_ID);

			if (!p.Baixa_Gera_Banco)
			{
				objTitulo.Movimentar(objMovimento, dAgora, dValor, string.Empty);
				return;
			}

			// The history text depends on whether the parcel is same-day and whether a payment
			// type name was resolved in Preparar.
			string sHistorico;
			if (p.A_Vista)
				sHistorico = "BAIXA AUTOMÁTICA DE DUPLICATA A RECEBER À VISTA";
			else if (p.Tipo_Pagamento_Nome != string.Empty)
				sHistorico = "RECEBIMENTO DE PARCELA A PRAZO EM " + p.Tipo_Pagamento_Nome;
			else
				sHistorico = "RECEBIMENTO DE PARCELA A PRAZO";

			// Bank-side settlements always go to the station's cash account, checked as non-empty
			// in Preparar.
			var objConta = new clsConta_Bancaria(mySessao, myConexao) { Pkey = c.Conta_Caixa_ID };

			objTitulo.Movimentar(objMovimento, dAgora, dValor, string.Empty, objConta, dAgora, null, sHistorico, string.Empty, null, true, true, null);
		}

		/// <summary>
		/// Parcela recebida no caixa: gera um título para cada recebido (um por
		/// desdobramento no cartão), liga cada um ao título original e, por fim,
		/// baixa o original com o código de renegociação.
		/// </summary>
		private void _Receber_No_Caixa(clsTitulo_Receber objOriginal, Parcela p, Configuracao c, string sFiou_Pkey, DateTime dAgora, Resultado objResultado)
		{
			// Gravar reaches this only for a marked parcel, so a missing receipt means
			// Validar_Recebimento was not run or did not succeed.
			if (c.Recebimento == null)
				throw new MensagemInformativa_Exception("O recebimento no caixa não foi informado. Nada foi gravado.");

			// Numbers the replacement titles across all forms received. Example: cash plus a card
			// split into three gives 1, 2, 3, 4.
			var x = 0;

			foreach (var r in c.Recebimento.Recebidos())
			{
				var objForma = _Tipo(r.Tipo.ID);

				string sCheque = string.Empty;
				string sNumeroCheque = string.Empty;

				// The cheque is saved before its titles, and any error it returns is thrown.
				if (r.Cheque != null)
				{
					r.Cheque.Conexao = myConexao;

					var objErro = r.Cheque.Salvar();
					if (objErro != null)
						throw objErro;

					sCheque = r.Cheque.Pkey;
					sNumeroCheque = (r.Cheque.Numero ?? string.Empty).Trim();
				}

				List<Tuple<int,decimal>> objParcelas;

				// A card with splits becomes one title per split in Ordem order. Any other form
				// becomes a single title for the received value and days.
				if (r.Cartao && r.Desdobramentos.Count > 0)
					objParcelas = r.Desdobramentos
						.OrderBy(d => d.Ordem)
						.Select(d => Tuple.Create(d.Dias, d.Valor))
						.ToList();
				else
					objParcelas = new List<Tuple<int,decimal>> { Tuple.Create(r.Dias, r.Valor_Recebido) };

				// The form's own account wins; otherwise the account resolved for the original
				// parcel is used.
				var sPlano = (objForma.Plano_Contas_ID ?? string.Empty).Trim();
				if (sPlano == string.Empty)
					sPlano = p.Plano_Contas_ID;

				foreach (var par in objParcelas)
				{
					// Zero or negative amounts are skipped before x is incremented, so numbering
					// stays gap-free.
					if (par.Item2 <= 0)
						continue;

					var objTitulo = new clsTitulo_Receber(mySessao, myConexao)
					{
						Descricao = cntDescricao_Caixa,
						Documento = cntDocumento_Caixa,
						Data_Emissao = dAgora,
						Vencimento_Atual = c.Data_Base.Date.AddDays(par.Item1),
						Valor_Emissao = par.Item2,
						Numero_Parcela = ++x,
						Observacoes = string.Empty,
						Pedido_Venda_ID = c.Pedido_Pkey,
						Cartao_Parcela_Final = r.Cartao ? r.Parcelas : 1
					};

					objTitulo.Filial = new clsFilial(mySessao, myConexao) { ID = c.Filial };
					objTitulo.Cliente = new clsCliente(mySessao, myConexao) { ID = c.Cliente };
					objTitulo.Tipo_Movimento_Financeiro_Emissao = new clsTipo_Movimento_Financeiro(mySessao, myConexao) { ID = c.Movimento_Emissao_ID };
					objTitulo.Conta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(mySessao, myConexao) { ID = sPlano };
					objTitulo.Nota_Fiscal_Propria = new clsNota_Fiscal_Propria(null) { Pkey = sFiou_Pkey };
					objTitulo.Tipo_Pagamento = new clsTipo_Pagamento(mySessao, myConexao) { ID = r.Tipo.ID };

					if (r.Cartao)
					{
						// int.MinValue marks a card with no administrator set.
						if (r.Administradora_ID != int.MinValue)
							objTitulo.Cartao_Administradora_ID = r.Administradora_ID;

						objTitulo.Cartao_Bandeira_ID = (r.Bandeira_ID ?? string.Empty).Trim();
						objTitulo.Cartao_Autorizacao = (r.Numero_Autorizacao ?? string.Empty).Trim();
					}

					objTitulo.Salvar();

					objResultado.Recebidos_Caixa += 1;
					objResultado.Pkeys.Add(objTitulo.Pkey);

					_Historico_Dia(objTitulo.Pkey, sFiou_Pkey, c);

					if (sCheque != string.Empty)
						new clsCheque(mySessao, myConexao) { Pkey = sCheque }.Vincular_Titulo_Receber(objTitulo.Pkey);

					// Links each new title to the original one.
					var spRenegociacao = new Stored_Procedure("sp_Negocios_Faturamento_Pedido_Titulos_Renegociacao");
					spRenegociacao.Adicionar_Parametro("@tore_pkey_original", System.Data.SqlDbType.Char, objOriginal.Pkey);
					spRenegociacao.Adicionar_Parametro("@tore_pkey_novo", System.Data.SqlDbType.Char, objTitulo.Pkey);
					myConexao.Executar_Stored_Procedure(spRenegociacao);

					var sTaxa = (objForma.Taxa_Movimento_Financeiro_ID ?? string.Empty).Trim();
					// The fee is computed on this title's own amount, not on the whole receipt.
					var dTaxa = Math.Round(par.Item2 * objForma.Taxa_Percentual / 100M, 2, MidpointRounding.AwayFromZero);
					if (sTaxa != string.Empty && dTaxa > 0)
						objTitulo.Movimentar(
							_Movimento(sTaxa),
							dAgora,
							dTaxa,
							"Taxa de " + objForma.Taxa_Percentual.ToString("0.####", CultureInfo.GetCultureInfo("pt-BR")) + "% do tipo de pagamento sobre o valor da emissão");

					// A title due on Data_Base (0 days) follows Quitar_AV; any other follows
					// Quitar_Prazo. Unlike Preparar, a missing settlement code or cash account
					// throws here instead of warning.
					if (par.Item1 == 0 ? c.Quitar_AV : c.Quitar_Prazo)
					{
						var sBaixa = (objForma.Baixa_Movimento_Financeiro_ID ?? string.Empty).Trim();
						if (sBaixa == string.Empty)
							sBaixa = c.Baixa_Serie_ID;

						if (sBaixa == string.Empty)
							throw new MensagemInformativa_Exception(r.Tipo.Nome + " deve ser baixado no caixa, mas nem o tipo de pagamento nem a série " + c.Serie + " têm o código financeiro de baixa. Nada foi gravado.");

						var objMovimento = _Movimento(sBaixa);

						objTitulo.Carregar();
						var dValor = objTitulo.Valor_Liquido;

						// An already settled title is skipped and not counted in Quitados.
						if (dValor <= 0)
							continue;

						if (!objMovimento.Movimento_Gera_Banco)
						{
							objTitulo.Movimentar(objMovimento, dAgora, dValor, string.Empty);
						}
						else
						{
							if (c.Conta_Caixa_ID == string.Empty)
								throw new MensagemInformativa_Exception(r.Tipo.Nome + " deve ser baixado no caixa com movimento no banco, mas a estação " + _Nome_Estacao() + " não tem conta caixa cadastrada. Nada foi gravado.");

							var sHistorico = "RECEBIMENTO À VISTA EM " + r.Tipo.Nome;
							if (sNumeroCheque != string.Empty)
								sHistorico += " - NUM: " + sNumeroCheque;

							var objConta = new clsConta_Bancaria(mySessao, myConexao) { Pkey = c.Conta_Caixa_ID };
							objTitulo.Movimentar(objMovimento, dAgora, dValor, string.Empty, objConta, dAgora, null, sHistorico, string.Empty, null, true, true, null);
						}

						objResultado.Quitados += 1;
					}
				}
			}

			// Runs after all replacement titles are created and settles the original for the full
			// parcel value.
			objOriginal.Movimentar(_Movimento(c.Movimento_Renegociacao_ID), dAgora, p.Valor, "Renegociada no recebimento do caixa");
		}

		/// <summary>
		/// Records a daily history entry for the title, invoice, series and cash station. A
		/// non-empty Estacao_Caixa_ID that is not a valid GUID makes Guid.Parse throw.
		/// </summary>
		private void _Historico_Dia(string sTore_Pkey, string sFiou_Pkey, Configuracao c)
		{
			var sp = new Stored_Procedure("sp_Negocios_Faturamento_Pedido_Titulos_Historico_Dia");
			sp.Adicionar_Parametro("@tore_pkey", System.Data.SqlDbType.Char, sTore_Pkey);
			sp.Adicionar_Parametro("@fiou_pkey", System.Data.SqlDbType.Char, sFiou_Pkey);
			sp.Adicionar_Parametro("@seri_pkey", System.Data.SqlDbType.Char, c.Serie);
			sp.Adicionar_Parametro("@csac_pkey", System.Data.SqlDbType.UniqueIdentifier, c.Estacao_Caixa_ID == string.Empty ? (object) DBNull.Value : Guid.Parse(c.Estacao_Caixa_ID));

			myConexao.Executar_Stored_Procedure(sp);
		}

		private clsTipo_Movimento_Financeiro _Movimento(string sID)
		{
			if (!myMovimentos.TryGetValue(sID, out var objMovimento))
			{
				objMovimento = new clsTipo_Movimento_Financeiro(mySessao, myConexao) { ID = sID };
				objMovimento.Carregar();
				myMovimentos[sID] = objMovimento;
			}

			return objMovimento;
		}

		/// <summary>
		/// Returns null for a blank ID, which lets callers treat "no payment type" and "no record"
		/// alike.
		/// </summary>
		private clsTipo_Pagamento _Tipo(string sID)
		{
			if (string.IsNullOrWhiteSpace(sID))
				return null;

			if (!myTipos.TryGetValue(sID, out var objTipo))
			{
				objTipo = new clsTipo_Pagamento(mySessao, myConexao) { ID = sID };
				objTipo.Carregar();
				myTipos[sID] = objTipo;
			}

			return objTipo;
		}

		/// <summary>
		/// Any failure reading the session's station name yields an empty string.
		/// </summary>
		private string _Nome_Estacao()
		{
			try { return (mySessao?.Nome_Estacao ?? string.Empty).Trim(); }
			catch { return string.Empty; }
		}
	}
}
