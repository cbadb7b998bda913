/*
 * Builds an in-memory catalogue of payment methods from one stored procedure that returns six
 * tables in a fixed order. The tables hold a settings row, the methods, their default installment
 * splits, card administrators, card brands, and allowed installment counts per method and brand.
 * The constructor is private, so Carregar is the only way to get an instance. All lookups
 * afterwards run in memory: a method by trimmed ID, a brand name by ID, and the sorted allowed
 * installment counts for a method and brand pair. Each Tipo derives its installment interval and
 * due days from its clearing days.
 */
using CALTARIX;
using BriveVan.Global;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriveVan.Negocios.Faturamento.Caixa
{
	/// <summary>
	/// As formas de pagamento e o que o cadastro exige de cada uma.
	///
	/// Leitura em UMA chamada (sp_Negocios_Recebimento_Caixa_Formas): tipos, desdobramento,
	/// administradoras, bandeiras e restrições de parcelas.
	/// </summary>
	public class Formas_Recebimento
	{
		public const int cntMaximo_Parcelas = 36;
		public const int cntIntervalo_Padrao_Dias = 30;

		public bool Exigir_Identificacao_Cartao { get; private set; }

		public List<Tipo> Tipos { get; private set; } = new List<Tipo>();
		/// <summary>
		/// The filter is evaluated again on each enumeration, so it reflects the Tipos list at that
		/// moment.
		/// </summary>
		public IEnumerable<Tipo> Tipos_Elegiveis { get { return this.Tipos.Where(t => t.Elegivel); } }
		public List<Item_Cartao> Administradoras { get; private set; } = new List<Item_Cartao>();
		public List<Item_Cartao> Bandeiras { get; private set; } = new List<Item_Cartao>();
		public List<Restricao> Restricoes { get; private set; } = new List<Restricao>();


		public class Tipo
		{
			public string ID { get; internal set; } = String.Empty;
			public string Nome { get; internal set; } = String.Empty;

			/// <summary>Entra na tela de forma de pagamento.</summary>
			public bool Elegivel { get; internal set; }

			public bool Dinheiro { get; internal set; }
			public bool Cartao { get; internal set; }
			public bool Cheque_A_Vista { get; internal set; }
			public bool Cheque_Pre { get; internal set; }
			public bool Vale_Credito { get; internal set; }
			/// <summary>
			/// Stays empty when the result set has no Vale_Problema column.
			/// </summary>
			public string Vale_Problema { get; internal set; } = String.Empty;

			public bool Embute_Compensacao { get; internal set; }

			/// <summary>Dias de compensação da forma. 0 = não informado.</summary>
			public int Dias_Compensacao { get; internal set; }

			/// <summary>Bandeira fixa do cadastro da forma. Vazio = pergunta.</summary>
			public string Bandeira_Padrao_ID { get; internal set; } = String.Empty;

			/// <summary>
			/// Holds rows from the third result table, in the order they arrived. They are not
			/// sorted by Ordem.
			/// </summary>
			public List<Desdobramento_Padrao> Desdobramento_Padrao { get; internal set; } = new List<Desdobramento_Padrao>();

			/// <summary>A forma vem com parcelamento definido no cadastro.</summary>
			public bool Parcelamento_Fixo { get { return this.Desdobramento_Padrao.Count > 0; } }

			/// <summary>A forma vem com bandeira definida no cadastro.</summary>
			public bool Bandeira_Fixa { get { return this.Bandeira_Padrao_ID != String.Empty; } }

			/// <summary>Intervalo do parcelamento, em dias. Sem dias de compensação, o intervalo padrão.</summary>
			public int Intervalo_Dias
			{
				get
				{
					// Example: 0 or negative clearing days give the default 30, and 28 gives 28.
					if (this.Dias_Compensacao <= 0)
					{
						return Formas_Recebimento.cntIntervalo_Padrao_Dias;
					}
					return this.Dias_Compensacao;
				}
			}

			/// <summary>Dias de compensação quando a forma embute a compensação; senão 0.</summary>
			public int Dias_Vencimento
			{
				get
				{
					// Unlike Intervalo_Dias, this has no fallback. With Embute_Compensacao true
					// and 0 clearing days, it returns 0, and with Embute_Compensacao false it
					// returns 0 even for 28 days.
					if (!this.Embute_Compensacao)
					{
						return 0;
					}
					return this.Dias_Compensacao;
				}
			}
		}


		public class Desdobramento_Padrao
		{
			public int Ordem { get; internal set; }
			public int Dias { get; internal set; }
			public decimal Percentual { get; internal set; }
		}


		public class Item_Cartao
		{
			public string ID { get; internal set; } = String.Empty;
			public string Nome { get; internal set; } = String.Empty;
		}


		public class Restricao
		{
			public string Tipo_ID { get; internal set; } = String.Empty;
			public string Bandeira_ID { get; internal set; } = String.Empty;
			public int Parcelas { get; internal set; }
		}


		private Formas_Recebimento()
		{
		}


		public Tipo Pegar_Tipo(string sTipo_ID)
		{
			// The ID is trimmed before an exact, case-sensitive match against the already-trimmed
			// IDs. The method returns null when nothing matches.
			string sID = (sTipo_ID ?? String.Empty).Trim();

			return this.Tipos.FirstOrDefault(t => t.ID == sID);
		}


		public string Pegar_Nome_Bandeira(string sBandeira_ID)
		{
			// Returns an empty string for an unknown or null ID. The argument is trimmed again for
			// each brand compared.
			Item_Cartao objBandeira = this.Bandeiras.FirstOrDefault(b => b.ID == (sBandeira_ID ?? String.Empty).Trim());

			return (objBandeira != null ? objBandeira.Nome : String.Empty);
		}


		/// <summary>null = a bandeira não restringe esta forma.</summary>
		public List<int> Parcelas_Permitidas(string sTipo_ID, string sBandeira_ID)
		{
			string sTipo = (sTipo_ID ?? String.Empty).Trim();
			string sBandeira = (sBandeira_ID ?? String.Empty).Trim();

			// Example: restrictions for the same method and brand with counts 3, 1 and 3 give [1,
			// 3].
			List<int> lstParcelas = this.Restricoes.Where(r => r.Tipo_ID == sTipo && r.Bandeira_ID == sBandeira).Select(r => r.Parcelas).Distinct().OrderBy(p => p).ToList();

			// Returns null, not an empty list. Callers treat null as "no restriction" rather than
			// "no installments allowed".
			if (lstParcelas.Count <= 0)
			{
				return null;
			}
			return lstParcelas;
		}


		/// <summary>
		/// Lê as formas do cadastro, as opções de identificação do cartão e o que cada bandeira
		/// permite por forma — tudo em UMA chamada. Faz a conexão quando quem chama não passa uma.
		/// </summary>
		public static Exception Carregar(out Formas_Recebimento objFormas, ConexaoSqlClient objConexao = null)
		{
			// The instance is assigned before any failure, so on error the caller gets a partly
			// filled object together with the exception.
			objFormas = new Formas_Recebimento();

			bool bConexao_Fechar = false;

			try
			{
				if (objConexao == null)
				{
					objConexao = new ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
					bConexao_Fechar = true;
				}

				Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_Negocios_Recebimento_Caixa_Formas");
				objConexao.Carregar_Stored_Procedure(objStoredProcedure);

				DataTableCollection objTabelas = objStoredProcedure.Retorno_DataSet.Tables;

				// The first result table holds a single settings row, and only its first row is
				// read.
				objFormas.Exigir_Identificacao_Cartao = Convert.ToBoolean(objTabelas[0].Rows[0]["exigir_identificacao_cartao"]);

				foreach (DataRow objRow in objTabelas[1].Rows)
				{
					objFormas.Tipos.Add(new Tipo()
					{
						ID = objRow["acpa_pkey"].ToString().Trim(),
						Nome = objRow["acpa_nome"].ToString().Trim(),
						Elegivel = Convert.ToBoolean(objRow["Elegivel"]),
						Dinheiro = Convert.ToBoolean(objRow["Dinheiro"]),
						Cartao = Convert.ToBoolean(objRow["Cartao"]),
						Cheque_A_Vista = Convert.ToBoolean(objRow["Cheque_A_Vista"]),
						Cheque_Pre = Convert.ToBoolean(objRow["Cheque_Pre"]),
						Embute_Compensacao = Convert.ToBoolean(objRow["Embute_Compensacao"]),
						Dias_Compensacao = Convert.ToInt32(objRow["Dias_Compensacao"]),
						Bandeira_Padrao_ID = objRow["crca_pkey"].ToString().Trim(),
						Vale_Credito = (objRow.Table.Columns.Contains("Vale_Credito") && Convert.ToBoolean(objRow["Vale_Credito"])),
						Vale_Problema = (objRow.Table.Columns.Contains("Vale_Problema") ? objRow["Vale_Problema"].ToString().Trim() : String.Empty),
					});
				}

				foreach (DataRow objRow in objTabelas[2].Rows)
				{
					// Split rows are attached by looking up methods already loaded from table 1,
					// so this loop must come after that one. Rows for an unknown method are
					// dropped.
					Tipo objTipo = objFormas.Pegar_Tipo(objRow["acpa_pkey"].ToString());

					if (objTipo != null)
					{
						objTipo.Desdobramento_Padrao.Add(new Desdobramento_Padrao()
						{
							Ordem = Convert.ToInt32(objRow["Ordem"]),
							Dias = Convert.ToInt32(objRow["Dias"]),
							Percentual = Convert.ToDecimal(objRow["Percentual"]),
						});
					}
				}

				foreach (DataRow objRow in objTabelas[3].Rows)
				{
					objFormas.Administradoras.Add(new Item_Cartao()
					{
						ID = objRow["crdmg_id"].ToString().Trim(),
						Nome = objRow["crdmg_fantasia"].ToString().Trim(),
					});
				}

				foreach (DataRow objRow in objTabelas[4].Rows)
				{
					objFormas.Bandeiras.Add(new Item_Cartao()
					{
						ID = objRow["crca_pkey"].ToString().Trim(),
						Nome = objRow["crca_desc"].ToString().Trim(),
					});
				}

				// Duplicate restriction rows are kept here, and Parcelas_Permitidas removes them
				// when it answers.
				foreach (DataRow objRow in objTabelas[5].Rows)
				{
					objFormas.Restricoes.Add(new Restricao()
					{
						Tipo_ID = objRow["acpa_pkey"].ToString().Trim(),
						Bandeira_ID = objRow["crca_pkey"].ToString().Trim(),
						Parcelas = Convert.ToInt32(objRow["Parcelas"]),
					});
				}

				return null;
			}
			catch (Exception objException)
			{
				return objException;
			}
			finally
			{
				// The connection is closed only when it is open and was created by this call.
				if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
				{
					if (bConexao_Fechar)
					{
						objConexao.Fechar();
					}
				}
			}
		}
	}
}
