/*
 * Undoes a grouping of financial titles, for receivables or payables, through three calls made in
 * order. Carregar reads the grouped title and its source titles with a stored procedure. Validar
 * checks the loaded counters, amounts and dates against the rules for a simple grouping and the
 * permitted financial period. Desfazer opens a transaction, reloads and revalidates inside it,
 * records a security event, deletes each source title's renegotiation movement and then deletes
 * the grouped title. Natureza picks the procedure names, parameters, checked columns and movement
 * classes throughout, and each public method returns the failure as an Exception, or null on
 * success, instead of throwing.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using static BriveVan.Global.GlobalUtil;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BriveVan.Global;

namespace BriveVan.Negocios.Financeiro.Baixa
{
	/// <summary>
	/// Desfaz um agrupamento/renegociação: reabre os títulos de origem (excluindo
	/// as baixas por renegociação geradas pelo agrupamento) e exclui o título
	/// agrupado. Só se desfaz quando todas as condições de segurança são atendidas.
	/// Cobre receber e pagar.
	/// </summary>
	public class Desfazer_Agrupamento : ClasseBaseConexao
	{
		/// <summary>Um título de origem do agrupamento.</summary>
		public class Original
		{
			public int Titulo_ID { get; internal set; }
			public string Titulo_Pkey { get; internal set; } = string.Empty;
			public string Documento { get; internal set; } = string.Empty;
			public decimal Valor_Liquido { get; internal set; }
			/// <summary>
			/// Number of renegotiation write-offs on this source title; _Validar accepts only
			/// exactly 1.
			/// </summary>
			internal int Qtde_Renegociacao { get; set; }
			/// <summary>
			/// Key of the renegotiation movement that Desfazer deletes; it becomes empty when the
			/// column is DBNull, and _Validar rejects an empty key.
			/// </summary>
			internal string Movimento_Pkey { get; set; } = string.Empty;
			/// <summary>
			/// Becomes 0 when the column is null; the values of all source titles are summed and
			/// must equal Valor_Emissao.
			/// </summary>
			public decimal Movimento_Valor { get; internal set; }
			/// <summary>
			/// Becomes DateTime.MinValue when the column is null; _Validar checks it against the
			/// permitted period.
			/// </summary>
			internal DateTime Movimento_Data { get; set; } = DateTime.MinValue;
		}

		public eNatureza_Titulo Natureza { get; private set; }
		public string Titulo_Pkey { get; private set; } = string.Empty;
		public int Titulo_ID { get; private set; }
		public string Documento { get; private set; } = string.Empty;
		public decimal Valor_Emissao { get; private set; }
		public bool Desfeito { get; private set; }
		public List<Original> Originais { get; private set; } = new List<Original>();

		/// <summary>
		/// Counters and flags filled by Carregar and read only by _Validar; a value above zero, or
		/// a true flag, blocks the undo.
		/// </summary>
		private DateTime myData_Emissao = DateTime.MinValue;
		private int myOutros_Movimentos;
		private int myEm_Bordero;
		private int myEm_Sispag;
		/// <summary>
		/// Filled only for Receber, like myEm_CNAB; myEm_Bordero and myEm_Sispag are filled only
		/// for Pagar.
		/// </summary>
		private bool myCom_Boleto;
		private int myEm_CNAB;

		public Desfazer_Agrupamento(clsSessao objSessao) : base(objSessao) { }
		public Desfazer_Agrupamento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
		public Desfazer_Agrupamento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

		#region "Carregar"

		/// <summary>
		/// Sets Natureza and clears Originais before the query, so both change even if loading then
		/// fails. Table 0 holds the grouped title and table 1 holds one row per source title. Table
		/// 1 may be empty, which _Validar rejects.
		/// </summary>
		public Exception Carregar(string sTitulo_Pkey, eNatureza_Titulo Natureza)
		{
			try
			{
				this.Natureza = Natureza;
				Originais = new List<Original>();

				Stored_Procedure objSP;
				if (Natureza == eNatureza_Titulo.Receber)
				{
					objSP = new Stored_Procedure("sp_Negocios_Desfazer_Agrupamento_Receber_Carregar");
					objSP.Adicionar_Parametro("@tore_pkey", SqlDbType.Char, sTitulo_Pkey);
				}
				else
				{
					objSP = new Stored_Procedure("sp_Negocios_Desfazer_Agrupamento_Pagar_Carregar");
					objSP.Adicionar_Parametro("@topa_pkey", SqlDbType.Char, sTitulo_Pkey);
				}
				myConexao.Carregar_Stored_Procedure(objSP);

				// No row means the grouped title no longer exists, so an informative message is
				// returned instead of an index error.
				if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
					return new MensagemInformativa_Exception("O título agrupado não foi localizado. Pode ter sido excluído por outro usuário.");

				var objRow = objSP.Retorno_DataSet.Tables[0].Rows[0];
				Titulo_Pkey = objRow["Titulo_Pkey"].ToString();
				Titulo_ID = Convert.ToInt32(objRow["Titulo_ID"]);
				Documento = objRow["Documento"].ToString();
				Valor_Emissao = Convert.ToDecimal(objRow["Valor_Emissao"]);
				myData_Emissao = Convert.ToDateTime(objRow["Data_Emissao"]);
				myOutros_Movimentos = Convert.ToInt32(objRow["Outros_Movimentos"]);
				if (Natureza == eNatureza_Titulo.Receber)
				{
					// The column holds an integer flag, and only the value 1 counts as an issued
					// boleto.
					myCom_Boleto = Convert.ToInt32(objRow["Com_Boleto"]) == 1;
					myEm_CNAB = Convert.ToInt32(objRow["Em_CNAB"]);
				}
				else
				{
					myEm_Bordero = Convert.ToInt32(objRow["Em_Bordero"]);
					myEm_Sispag = Convert.ToInt32(objRow["Em_Sispag"]);
				}

				// Nullable movement columns are mapped to empty, 0 or MinValue, so a source title
				// without a renegotiation movement still loads and is rejected later by _Validar.
				foreach (DataRow objOriginal in objSP.Retorno_DataSet.Tables[1].Rows)
				{
					Originais.Add(new Original
					{
						Titulo_Pkey = objOriginal["Titulo_Pkey"].ToString(),
						Titulo_ID = Convert.ToInt32(objOriginal["Titulo_ID"]),
						Documento = objOriginal["Documento"].ToString(),
						Valor_Liquido = Convert.ToDecimal(objOriginal["Valor_Liquido"]),
						Qtde_Renegociacao = Convert.ToInt32(objOriginal["Qtde_Renegociacao"]),
						Movimento_Pkey = objOriginal["Movimento_Pkey"] == DBNull.Value ? string.Empty : objOriginal["Movimento_Pkey"].ToString(),
						Movimento_Valor = objOriginal["Movimento_Valor"] == DBNull.Value ? 0 : Convert.ToDecimal(objOriginal["Movimento_Valor"]),
						Movimento_Data = objOriginal["Movimento_Data"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(objOriginal["Movimento_Data"])
					});
				}

				return null;
			}
			catch (Exception ex)
			{
				return ex;
			}
		}

		#endregion

		#region "Validar"

		/// <summary>
		/// Verifica se o agrupamento pode ser desfeito. Os valores usados para a
		/// checagem foram obtidos no Carregar.
		/// </summary>
		public Exception Validar()
		{
			try
			{
				return _Validar();
			}
			catch (Exception ex)
			{
				return ex;
			}
		}

		/// <summary>
		/// Checks run in a fixed order and the first failure is returned, so this order decides
		/// which message the user sees. The method needs an open connection and data already loaded
		/// by Carregar.
		/// </summary>
		private Exception _Validar()
		{
			if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
				return new MensagemInformativa_Exception("Não há conexão aberta para desfazer o agrupamento.");

			if (Originais.Count == 0)
				return new MensagemInformativa_Exception("O título " + Documento + " não foi gerado por agrupamento: não há títulos de origem.");

			if (myOutros_Movimentos > 0)
				return new MensagemInformativa_Exception(string.Format("O título agrupado {0} tem {1} movimento(s) além da emissão (baixa, juros, crédito...). " +
					"Exclua antes esses movimentos pela aba Movimentações Financeiras e depois desfaça o agrupamento.", Documento, myOutros_Movimentos));

			if (myEm_Bordero > 0)
				return new MensagemInformativa_Exception("O título agrupado " + Documento + " está em borderô de pagamento. " +
					"Remova-o do borderô antes de desfazer o agrupamento.");

			if (myEm_Sispag > 0)
				return new MensagemInformativa_Exception("O título agrupado " + Documento + " já foi enviado ao SISPAG. O agrupamento não pode ser desfeito.");

			if (myCom_Boleto)
				return new MensagemInformativa_Exception("O título agrupado " + Documento + " já tem boleto emitido (nosso número). O agrupamento não pode ser desfeito.");

			if (myEm_CNAB > 0)
				return new MensagemInformativa_Exception("O título agrupado " + Documento + " já está em arquivo de remessa CNAB. O agrupamento não pode ser desfeito.");

			// A simple grouping needs exactly one renegotiation movement per source title, and the
			// movement values must add up to the emission value. For example, movements of 300.00
			// and 200.00 pass for an emission of 500.00, but fail for 520.00, or if either title
			// has two renegotiations.
			Original _Referencia = Originais.FirstOrDefault(x => x.Qtde_Renegociacao != 1 || string.IsNullOrWhiteSpace(x.Movimento_Pkey));
			decimal _Soma_Movimentos = Originais.Sum(x => x.Movimento_Valor);
			if (_Referencia != null || _Soma_Movimentos != Valor_Emissao)
				return new MensagemInformativa_Exception("Os títulos de origem de " + Documento + " não formam um agrupamento simples " +
					"(cada original com uma baixa por renegociação, somando a emissão do agrupado). Pode ser um desdobramento ou uma renegociação antiga, que não se desfazem por aqui.");

			// Loads the period registered under FINANCEIRO. The grouped title's emission date and
			// every source movement date must fall inside it.
			var _Periodo = new clsPeriodo_Permitido(mySessao, myConexao);
			_Periodo.ID = "FINANCEIRO";
			_Periodo.Carregar();
			if (!_Periodo.Eh_Data_Permitida(myData_Emissao))
				return new MensagemInformativa_Exception(string.Format("A emissão do título agrupado ({0:dd/MM/yyyy}) está fora do período financeiro permitido. {1}", myData_Emissao, _Texto_Periodo(_Periodo)));

			Original _Fora_Periodo = Originais.FirstOrDefault(x => !_Periodo.Eh_Data_Permitida(x.Movimento_Data));
			if (_Fora_Periodo != null)
				return new MensagemInformativa_Exception(string.Format("A baixa por renegociação do título {0} ({1:dd/MM/yyyy}) está fora do período financeiro permitido. {2}",
					_Fora_Periodo.Documento, _Fora_Periodo.Movimento_Data, _Texto_Periodo(_Periodo)));

			return null;
		}

		/// <summary>
		/// Builds the text appended to the period messages: a request to register the period when
		/// Carregado is false, otherwise the allowed date range.
		/// </summary>
		private static string _Texto_Periodo(clsPeriodo_Permitido objPeriodo)
		{
			if (!objPeriodo.Carregado)
				return "O período financeiro não está cadastrado. Cadastre-o em Alterar período na Manutenção de Títulos.";

			return string.Format("O período permitido vai de {0:dd/MM/yyyy} a {1:dd/MM/yyyy}.", objPeriodo.Data_Inicial, objPeriodo.Data_Final);
		}

		#endregion

		#region "Desfazer"

		/// <summary>
		/// sFonte is passed on as the event source. Everything runs inside one transaction, and a
		/// failure rolls it back and is returned as the exception.
		/// </summary>
		public Exception Desfazer(string sFonte)
		{
			try
			{
				// Stops a second undo through the same instance once a commit has succeeded.
				if (Desfeito)
					return new MensagemInformativa_Exception("Este agrupamento já foi desfeito.");

				// Keeps the key because the Carregar below reassigns Titulo_Pkey.
				string _Titulo_Pkey = Titulo_Pkey;

				// Ensures a rollback is attempted only after Transacao_Begin has succeeded.
				bool _Iniciou_Transacao = false;
				try
				{
					myConexao.Transacao_Begin();
					_Iniciou_Transacao = true;

					// Reloads and revalidates inside the transaction, so the checks see the data
					// as it is now and not as it was at the earlier Carregar.
					Exception e = Carregar(_Titulo_Pkey, Natureza);
					if (e != null)
						throw e;

					e = _Validar();
					if (e != null)
						throw e;

					// Event data holds the grouped title's ID, document and value, followed by
					// Original_1, Original_2 and so on, in the order of Originais.
					var _Evento_Datas = new List<KeyValuePair<string, string>>();
					_Evento_Datas.Add(new KeyValuePair<string, string>("Agrupado_ID", Titulo_ID.ToString()));
					_Evento_Datas.Add(new KeyValuePair<string, string>("Agrupado_Documento", Documento));
					_Evento_Datas.Add(new KeyValuePair<string, string>("Agrupado_Valor", Valor_Emissao.ToString("N2")));
					var _Evento_Extra = _Evento_Datas;
					int _I = 1;
					foreach (Original _Item in Originais)
					{
						_Evento_Extra.Add(new KeyValuePair<string, string>(string.Format("Original_{0}", _I), string.Format("ID {0} - {1} - {2:N2}", _Item.Titulo_ID, _Item.Documento, _Item.Movimento_Valor)));
						_I++;
					}

					// The event is written on the same connection before any deletion, naming the
					// nature-specific event and the number of source titles.
					GlobalUtil.Seguranca.Registrar_Evento(myConexao,
							Natureza == eNatureza_Titulo.Receber ?
								eEventos.Financeiro_Agrupamento_Receber_Desfeito :
								eEventos.Financeiro_Agrupamento_Pagar_Desfeito,
							sFonte,
							Documento,
							Titulo_Pkey,
							string.Format("Agrupamento de {0} título(s) desfeito", Originais.Count),
							null,
							_Evento_Extra.ToArray());

					string _Erro = null;
					DateTime _Data = default(DateTime);
					// Deleting each renegotiation movement reopens its source title. For Pagar the
					// movement is loaded first, and a missing one throws, which rolls back
					// everything done so far.
					foreach (Original _Item in Originais)
					{
						if (Natureza == eNatureza_Titulo.Receber)
						{
							var objMovimento = new clsTitulo_Receber_Movimento(mySessao, myConexao);
							objMovimento.ID = _Item.Movimento_Pkey;
							objMovimento.Excluir(out _Erro, out _Data);
						}
						else
						{
							var objMovimento = new clsTitulo_Pagar_Movimento(mySessao, myConexao);
							objMovimento.Pkey = _Item.Movimento_Pkey;
							if (!objMovimento.Carregar())
								throw new MensagemInformativa_Exception("A baixa por renegociação do título " + _Item.Documento + " não foi localizada. Pode ter sido excluída por outro usuário.");
							objMovimento.Excluir(out _Erro, out _Data);
						}
					}

					// The grouped title is deleted only after all the source movements have been
					// removed.
					Stored_Procedure objSP;
					if (Natureza == eNatureza_Titulo.Receber)
					{
						objSP = new Stored_Procedure("sp_Negocios_Desfazer_Agrupamento_Receber_Excluir_Agrupado");
						objSP.Adicionar_Parametro("@tore_pkey", SqlDbType.Char, _Titulo_Pkey);
					}
					else
					{
						objSP = new Stored_Procedure("sp_Negocios_Desfazer_Agrupamento_Pagar_Excluir_Agrupado");
						objSP.Adicionar_Parametro("@topa_pkey", SqlDbType.Char, _Titulo_Pkey);
					}
					myConexao.Executar_Stored_Procedure(objSP);

					myConexao.Transacao_Commit(false);
					// Cleared after the commit, so an exception from here on does not trigger a
					// rollback.
					_Iniciou_Transacao = false;
				}
				catch
				{
					// After the rollback the exception is rethrown to the outer catch, which
					// returns it and leaves Desfeito false.
					if (_Iniciou_Transacao)
						myConexao.Transacao_Rollback();
					throw;
				}

				// Set only after a successful commit.
				Desfeito = true;
				return null;
			}
			catch (Exception ex)
			{
				return ex;
			}
		}

		#endregion
	}
}
