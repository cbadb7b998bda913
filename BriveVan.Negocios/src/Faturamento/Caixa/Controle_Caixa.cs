/*
 * Reports the cash-register state of one workstation and whether the logged-in user may operate
 * it. Consultar trims the station name and runs one stored procedure with that name and the logged
 * user's ID. It maps the first returned row into a Situacao_Caixa as no control, open,
 * unregistered or closed. Situacao_Caixa then turns that state into display texts and into the
 * checks for opening and closing, and both checks end in the same operator test. Consultar opens
 * its own connection only when the caller passes none, and closes only a connection it opened.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using System;
using System.Data;

namespace BriveVan.Negocios.Faturamento.Caixa
{
	/// <summary>
	/// Acesso ao registro de caixas: a estação corrente está aberta? Quem é o operador dela?
	/// </summary>
	public static class Controle_Caixa
	{
		/// <summary>
		/// The values are set explicitly. Sem_Controle is 0, so a freshly built Situacao_Caixa
		/// reports no control until Consultar assigns another state.
		/// </summary>
		public enum eSituacao
		{
			/// <summary>A empresa não controla caixa nenhum (nenhuma estação cadastrada). O faturamento segue sem restrição.</summary>
			Sem_Controle = 0,

			/// <summary>Há uma abertura do caixa desta estação sem fechamento depois dela.</summary>
			Aberto = 1,

			/// <summary>A estação é um caixa cadastrado, mas sem abertura em aberto — o normal entre dois expedientes.</summary>
			Fechado = 2,

			/// <summary>Estações cadastradas, mas esta não está entre elas — nunca virou um caixa.</summary>
			Estacao_Nao_Cadastrada = 3
		}


		/// <summary>
		/// O estado do caixa da estação corrente e a situação do usuário logado como operador de caixa.
		/// </summary>
		public class Situacao_Caixa
		{
			/// <summary>
			/// Consultar puts the trimmed name here even on failure, so it is never null.
			/// </summary>
			public string Nome_Estacao { get; internal set; } = String.Empty;
			public string Estacao_Descricao { get; internal set; } = String.Empty;
			public eSituacao Situacao { get; internal set; }

			/// <summary>Conta caixa da estação, vazio se não tiver.</summary>
			public string Conta_Caixa_Pkey { get; internal set; } = String.Empty;
			public string Conta_Caixa_Codigo { get; internal set; } = String.Empty;
			/// <summary>
			/// The opening fields are filled only when Situacao is Aberto. In every other state
			/// they keep the empty string, DateTime.MinValue and zero.
			/// </summary>
			public string Abertura_Pkey { get; internal set; } = String.Empty;
			public DateTime Abertura_Inicio { get; internal set; } = DateTime.MinValue;
			public string Abertura_Operador { get; internal set; } = String.Empty;
			public decimal Troco_Inicial { get; internal set; }

			/// <summary>O usuário logado é Operador de Caixa.</summary>
			public bool Usuario_Operador { get; internal set; }

			/// <summary>A marcação de Operador de Caixa dele está habilitada.</summary>
			public bool Usuario_Operador_Habilitado { get; internal set; }

			/// <summary>A empresa usa controle de caixa (há ao menos uma estação).</summary>
			public bool Possui_Controle { get { return this.Situacao != eSituacao.Sem_Controle; } }

			/// <summary>Pode faturar pelo caminho normal: controla caixa e está aberto, ou nem controla.</summary>
			public bool Liberado { get { return this.Situacao == eSituacao.Sem_Controle || this.Situacao == eSituacao.Aberto; } }

			/// <summary>
			/// Gives the short header text and is empty under Sem_Controle. Example: an opening at
			/// 08:05 on 3 March shows as "Caixa aberto desde 03/03 08:05 por" followed by the
			/// operator name.
			/// </summary>
			public string Titulo
			{
				get
				{
					switch (this.Situacao)
					{
						case eSituacao.Aberto:
							return String.Format("Caixa aberto desde {0:dd/MM HH:mm} por {1}",this.Abertura_Inicio,this.Abertura_Operador);
						case eSituacao.Fechado:
							return "ATENÇÃO: Caixa fechado";
						case eSituacao.Estacao_Nao_Cadastrada:
							return "ATENÇÃO: Esta estação não é caixa";
						default:
							return String.Empty;
					}
				}
			}

			/// <summary>
			/// Pré-requisitos para ABRIR o caixa.
			/// </summary>
			public Exception Validar_Abertura()
			{
				// The blocking reason is returned as an exception object instead of being thrown,
				// and null means opening is allowed. Fechado is the only defined state that
				// reaches the default branch and its operator check.
				switch (this.Situacao)
				{
					case eSituacao.Sem_Controle:
						return new MensagemInformativa_Exception("A empresa não controla caixa.");

					case eSituacao.Aberto:
						return new MensagemInformativa_Exception(String.Format("O caixa desta estação já está aberto desde {0:dd/MM/yyyy HH:mm}, por {1}.",this.Abertura_Inicio,this.Abertura_Operador));

					case eSituacao.Estacao_Nao_Cadastrada:
						return new MensagemInformativa_Exception("A estação " + this.Nome_Estacao + " não está cadastrada como caixa e não pode abrir caixa.\n" +
							"Para operar como caixa, cadastre-a em Painel de Controle > Estações de Caixa.");

					default:
						return this.Validar_Operador("abrir");
				}
			}

			/// <summary>
			/// Opening and closing share this check, and sAcao is the verb placed into the message.
			/// The registration test runs before the enabled test, so a user who is neither gets
			/// the "not an operator" message.
			/// </summary>
			private Exception Validar_Operador(string sAcao)
			{
				if (!this.Usuario_Operador)
				{
					return new MensagemInformativa_Exception("O usuário logado não é operador de caixa e não pode " + sAcao + " o caixa.\n" +
						"Peça o cadastro dele em Cadastros > Vendas > Operadores de Caixa.");
				}
				if (!this.Usuario_Operador_Habilitado)
				{
					return new MensagemInformativa_Exception("O operador de caixa do usuário logado está desabilitado e não pode " + sAcao + " o caixa.\n" +
						"Peça para habilitá-lo em Cadastros > Vendas > Operadores de Caixa.");
				}
				return null;
			}

			/// <summary>
			/// Closing requires Aberto, so Fechado and Estacao_Nao_Cadastrada get the same "not
			/// open" message. The company check comes first so that Sem_Controle gets its own text.
			/// </summary>
			public Exception Validar_Fechamento()
			{
				if (this.Situacao == eSituacao.Sem_Controle)
					return new MensagemInformativa_Exception("A empresa não controla caixa.");

				if (this.Situacao != eSituacao.Aberto)
					return new MensagemInformativa_Exception("O caixa da estação " + this.Nome_Estacao + " não está aberto.");

				return this.Validar_Operador("fechar");
			}

			/// <summary>
			/// Gives a longer, two-line text for the same states as Titulo. The initial change is
			/// formatted with N2, which means two decimals in the current culture.
			/// </summary>
			public string Descricao
			{
				get
				{
					switch (this.Situacao)
					{
						case eSituacao.Aberto:
							return String.Format("Caixa aberto em {0:dd/MM/yyyy HH:mm} por {1}.\n",this.Abertura_Inicio,this.Abertura_Operador) +
								String.Format("Estação {0}, conta caixa {1}, troco inicial {2:N2}.",this.Nome_Estacao,this.Conta_Caixa_Codigo,this.Troco_Inicial);

						case eSituacao.Fechado:
							return "O caixa da estação " + this.Nome_Estacao + " está fechado.\nUse Abrir Caixa para faturar ou cancelar notas.";

						case eSituacao.Estacao_Nao_Cadastrada:
							return "A empresa controla caixa e a estação " + this.Nome_Estacao + " não está cadastrada como caixa.\n" +
								"Para faturar por esta estação, cadastre-a em Painel de Controle > Estações de Caixa.";

						default:
							return String.Empty;
					}
				}
			}
		}


		/// <summary>
		/// Ordinary failures are not thrown. Every error, including a blank station name, comes
		/// back as the return value, and objSituacao is assigned before anything can fail.
		/// </summary>
		public static Exception Consultar(string sNome_Estacao, out Situacao_Caixa objSituacao, ConexaoSqlClient objConexao = null)
		{
			objSituacao = new Situacao_Caixa();
			objSituacao.Nome_Estacao = (sNome_Estacao ?? String.Empty).Trim();

			// Records that the connection was created here. The finally block then closes only
			// this connection and leaves a caller's connection open for the caller's later calls.
			bool bConexao_Fechar = false;

			try
			{
				// The blank-name check runs before any connection is created, so an empty name
				// costs no database round trip.
				if (objSituacao.Nome_Estacao == String.Empty)
				{
					return new MensagemInformativa_Exception("Nome da estação não informado para consultar o caixa.");
				}
				if (objConexao == null)
				{
					objConexao = new ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
					bConexao_Fechar = true;
				}

				Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_Negocios_Controle_Caixa_Situacao");
			objStoredProcedure.Adicionar_Parametro("@nome_estacao",SqlDbType.VarChar,objSituacao.Nome_Estacao);
			objStoredProcedure.Adicionar_Parametro("@cuse_pkey",SqlDbType.Char,BriveVan.Global.GlobalUtil.Logon.Usuario_Logado.ID);
				objConexao.Carregar_Stored_Procedure(objStoredProcedure);

				// The code assumes the procedure returns at least one row. An empty result would
				// throw here, and the catch would return that exception.
				DataRow objRow = objStoredProcedure.Retorno_DataSet.Tables[0].Rows[0];

				// The operator flags are read before the control check, so they are filled even
				// when the result is Sem_Controle.
				objSituacao.Usuario_Operador = Convert.ToBoolean(objRow["usuario_operador"]);
				objSituacao.Usuario_Operador_Habilitado = Convert.ToBoolean(objRow["usuario_operador_habilitado"]);

				// Without control, the method stops here. The station, account and opening fields
				// keep their defaults.
				if (!Convert.ToBoolean(objRow["possui_controle"]))
				{
					objSituacao.Situacao = eSituacao.Sem_Controle;
					return null;
				}

				objSituacao.Estacao_Descricao = objRow["csac_desc"].ToString().Trim();
				objSituacao.Conta_Caixa_Pkey = objRow["bacc_pkey"].ToString().Trim();
				objSituacao.Conta_Caixa_Codigo = objRow["bacc_code"].ToString().Trim();

				// The order of these checks decides the state. A non-null cade_pkey means Aberto
				// whatever else is in the row. Only without it does a null csac_pkey mean the
				// station is not registered. Otherwise the station is registered but Fechado.
				if (objRow["cade_pkey"] != DBNull.Value)
				{
					objSituacao.Situacao = eSituacao.Aberto;
					objSituacao.Abertura_Pkey = objRow["cade_pkey"].ToString().Trim();
					objSituacao.Abertura_Inicio = Convert.ToDateTime(objRow["cade_star_time"]);
					objSituacao.Abertura_Operador = objRow["operador"].ToString().Trim();
					objSituacao.Troco_Inicial = Convert.ToDecimal(objRow["cade_init_chan"]);
				}
				else if (objRow["csac_pkey"] == DBNull.Value)
				{
					objSituacao.Situacao = eSituacao.Estacao_Nao_Cadastrada;
				}
				else
				{
					objSituacao.Situacao = eSituacao.Fechado;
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
