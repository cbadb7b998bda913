/*
 * Drives the change of a quote's commercial position and the later editing of one entry in its
 * position history. Abrir fills a Dados object from one stored procedure: the quote, every
 * position, competitors and loss reasons. Escolher turns a chosen position into rules for the
 * screen. Validar, Gravar and Gravar_Registro all run the shared _Validar checks against that same
 * Dados before anything is written. Gravar and Gravar_Registro write inside a transaction and log
 * a security event before committing. Each public method of the static class takes an optional
 * connection, opens its own only when none is given and needed, closes only the one it opened, and
 * reports failure by returning an Exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using Eventos = BriveVan.Objetos.Eventos;

namespace BriveVan.Negocios.Vendas.Orcamento
{
	/// <summary>
	/// Negócios da posição do orçamento. A posição é a etapa em que o orçamento está no
	/// acompanhamento comercial.
	/// </summary>
	public static class Orcamento_Posicao
	{
		/// <summary>
		/// Diretiva set on the authorization item that _Validar adds when entering or leaving a
		/// position that requires a password. It is public so callers can recognise that item.
		/// </summary>
		public const string cntDRTV_ORC_POSICAO_EXIGE_AUTORIZACAO = "DRTV_ORC_POSICAO_EXIGE_AUTORIZACAO";
		/// <summary>
		/// Name of the parameter holding a general cap, in days counted from the server's today, on
		/// any next-action date. It is read in _Validar.
		/// </summary>
		private const string cntSEBU_MAX_DAY_NEXT_ACTION = "SEBU_MAX_DAY_NEXT_ACTION";
		/// <summary>
		/// Name of the parameter that must hold "1" before Abrir_Registro lets a history entry be
		/// edited.
		/// </summary>
		private const string cntSEBU_ALTERAR_POSICAO_FOLLOWUP = "SEBU_ALTERAR_POSICAO_FOLLOWUP";

		#region [ 1. Carregar ]

		/// <summary>
		/// Carrega o orçamento, todas as posições e as listas de concorrentes e motivos de perda,
		/// e confere se a posição do orçamento ainda pode mudar.
		/// </summary>
		public static Exception Abrir(string sSebu_Pkey, out Dados dados, ConexaoSqlClient objConexao = null)
		{
			// If _Carregar built the Dados but a later check fails, the Dados is still returned
			// through out. Otherwise it stays null on every early return or exception.
			dados = null;
			bool bCriou = false;

			try
			{
				// Only a connection created here is closed in finally. A connection passed in by
				// the caller is left as it was.
				if (objConexao == null)
				{
					objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
					bCriou = true;
				}

				Exception exRetorno = _Carregar(objConexao, sSebu_Pkey, out dados);
				if (exRetorno != null)
					return exRetorno;

				// The loaded Dados is returned even when this check refuses the change, so the
				// caller can still show the quote.
				return _Conferir_Pode_Mudar(dados);
			}
			catch (Exception ex)
			{
				return ex;
			}
			finally
			{
				if (bCriou && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
					objConexao.Fechar();
			}
		}

		/// <summary>
		/// Shared by Abrir and Gravar. A revised quote, or one whose current position is flagged
		/// Fechado, refuses any change. A quote with no current position (Atual null) passes.
		/// </summary>
		static Exception _Conferir_Pode_Mudar(Dados dados)
		{
			if (dados.Revisado)
				return new MensagemInformativa_Exception("Este orçamento foi revisado e uma versão superior foi gerada, portanto não pode mais sofrer alterações.");

			// Em Fechado ou Encerrado, a posição não muda.
			if (dados.Atual != null && dados.Atual.Fechado)
				return new MensagemInformativa_Exception("Este orçamento está numa posição de orçamento fechado ou encerrado, o que impede novas mudanças de posição.");

			return null;
		}

		static Exception _Carregar(ConexaoSqlClient objConexao, string sSebu_Pkey, out Dados dados)
		{
			dados = null;

			// An empty or non-GUID key means the quote has no saved key, so nothing is queried.
			if (sSebu_Pkey.IsNullOrWhiteSpace() || !Guid.TryParse(sSebu_Pkey, out Guid gSebu))
				return new MensagemInformativa_Exception("Salve o orçamento antes de mudar a posição.");

			// The procedure's result is read as four tables in this order: the quote row, the
			// positions, the competitors and the loss reasons. The current user's ID goes in so
			// each position row can carry usuario_pode_usar.
			Stored_Procedure spDados = new Stored_Procedure("sp_Negocios_Orcamento_Posicao_Dados");
			spDados.Adicionar_Parametro("@sebu_pkey", SqlDbType.UniqueIdentifier, gSebu);
			spDados.Adicionar_Parametro("@cuse_fkey", SqlDbType.Char, GlobalUtil.Sessao.Sessao_Atual.Usuario.ID);
			objConexao.Carregar_Stored_Procedure(spDados);

			DataSet ds = spDados.Retorno_DataSet;

			// No quote row means nothing else is read, and dados stays null.
			if (ds.Tables[0].Rows.Count == 0)
				return new MensagemInformativa_Exception("O orçamento não foi encontrado. Ele pode ter sido excluído por outro usuário.");

			DataRow drOrcamento = ds.Tables[0].Rows[0];

			dados = new Dados()
			{
				Orcamento_ID = Convert.ToInt32(drOrcamento["sebu_id"]),
				Orcamento_Pkey = drOrcamento["sebu_pkey"].ToString(),
				Numero = drOrcamento["numero"].ToString(),
				Filial_ID = drOrcamento["filial"].ToString(),
				Aprovado = Convert.ToBoolean(drOrcamento["sebu_aprovado"]),
				Observacao_Aprovacao = drOrcamento["observacao_aprovacao"].ToString().Trim(),
				Revisado = Convert.ToBoolean(drOrcamento["revisado"]),
			};

			// Every position is kept in Todas, inactive ones included, so the current position and
			// history destinations can still be found by ID.
			foreach (DataRow dr in ds.Tables[1].Rows)
			{
				dados.Todas.Add(new Posicao()
				{
					ID = dr["bupo_pkey"].ToString().Trim(),
					Codigo = dr["bupo_code"].ToString(),
					Nome = dr["bupo_desc"].ToString(),
					Aberto = Convert.ToBoolean(dr["bupo_sebu_aberto"]),
					Fechado = Convert.ToBoolean(dr["bupo_sebu_fechado"]),
					Final_Bloqueada = Convert.ToBoolean(dr["bupo_posicao_final_bloqueada"]),
					Bloquear_Uso_Manual = Convert.ToBoolean(dr["bupo_bloquear_uso_manual"]),
					Inativa = Convert.ToBoolean(dr["bupo_inativo"]),
					Exige_Proxima_Acao = Convert.ToBoolean(dr["bupo_exige_proxima_acao"]),
					Proxima_Acao_Dias = Convert.ToInt32(dr["bupo_proxima_acao_dias"]),
					Exige_Observacao = Convert.ToBoolean(dr["bupo_exige_observacao"]),
					Exige_Email = Convert.ToBoolean(dr["bupo_exige_email"]),
					Exige_Telefone = Convert.ToBoolean(dr["bupo_exige_telefone"]),
					Exige_Concorrente = Convert.ToBoolean(dr["bupo_exige_perda_concorrente"]),
					Exige_Motivo_Perda = Convert.ToBoolean(dr["bupo_exige_perda_motivo"]),
					Exige_Autorizacao = Convert.ToBoolean(dr["bupo_exige_senha"]),
					Usuario_Pode_Usar = Convert.ToBoolean(dr["usuario_pode_usar"]),
				});
			}

			// Both IDs are trimmed, so padded values compare equal. Atual is null when the quote
			// has no position or its ID is not among the loaded rows.
			string sAtual = drOrcamento["posicao_atual"].ToString().Trim();
			dados.Atual = dados.Todas.FirstOrDefault(p => p.ID == sAtual);
			// Oferecidas drops inactive and system-only positions. User permission is not applied
			// here; it is checked separately through Usuario_Pode_Usar.
			dados.Oferecidas = dados.Todas.Where(p => !p.Inativa && !p.Bloquear_Uso_Manual).ToList();
			dados.Posicao_Travada = dados.Atual != null && dados.Atual.Final_Bloqueada;
			// An empty destination is allowed only when no position at all is flagged Aberto. If
			// even one position has bupo_sebu_aberto set, _Validar refuses leaving the quote
			// without a position.
			dados.Permite_Sem_Posicao = !dados.Todas.Any(p => p.Aberto);

			foreach (DataRow dr in ds.Tables[2].Rows)
				dados.Concorrentes.Add(new Orcamento_Posicao.Item_Lista() { ID = Convert.ToInt32(dr["cconc_id"]), Codigo = dr["cconc_codigo"].ToString(), Nome = dr["cconc_nome"].ToString() });

			foreach (DataRow dr in ds.Tables[3].Rows)
				dados.Motivos_Perda.Add(new Orcamento_Posicao.Item_Lista() { ID = Convert.ToInt32(dr["cvmpr_id"]), Codigo = dr["cvmpr_codigo"].ToString(), Nome = dr["cvmpr_descricao"].ToString() });


			return null;
		}

		/// <summary>
		/// Quais campos a posição escolhida pede, e o intervalo aceito para a próxima ação,
		/// para a tela habilitar e limitar o que for o caso.
		/// </summary>
		public static Exception Escolher(Dados dados, string sPosicao_ID, out Regras_Escolha regras, ConexaoSqlClient objConexao = null)
		{
			// regras is never null. A blank ID returns it with everything disabled and no dates.
			regras = new Regras_Escolha();

			if (sPosicao_ID.IsNullOrWhiteSpace())
				return null;

			// The chosen ID is trimmed because the IDs in Todas were trimmed on load.
			Posicao p = dados.Todas.FirstOrDefault(x => x.ID == sPosicao_ID.Trim());

			if (p == null)
				return new MensagemInformativa_Exception("A posição escolhida não foi encontrada.");

			if (!p.Usuario_Pode_Usar)
				return new MensagemInformativa_Exception("Você não tem permissão para usar esta posição. O acesso é dado no cadastro da posição, pelo grupo de usuários.");

			// A connection is needed only in the next-action branch, which reads the server date
			// and may query the database name.
			bool bCriou = false;

			try
			{
				if (p.Exige_Proxima_Acao)
				{
					if (objConexao == null)
					{
						objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
						bCriou = true;
					}

					// The server date is used so these limits match the ones _Validar checks
					// against.
					DateTime dtHoje = objConexao.Pegar_Data_Servidor().Date;
					int iDias = _Dias_Proxima_Acao(objConexao, dados, p);

					regras.Proxima_Acao_Habilitada = true;

					// When iDias is zero or less, the date field is enabled with no suggestion and
					// no limits. Example: with iDias 7, the default and the maximum are today+7
					// and the minimum is today+1.
					if (iDias > 0)
					{
						// Prazo fixo: sugere o último dia, aceitando de amanhã até ele.
						regras.Proxima_Acao_Padrao = dtHoje.AddDays(iDias);
						regras.Proxima_Acao_Minima = dtHoje.AddDays(1);
						regras.Proxima_Acao_Maxima = dtHoje.AddDays(iDias);
					}
				}

				// Each of these two fields is enabled only when the position requires it.
				regras.Concorrente_Habilitado = p.Exige_Concorrente;
				regras.Motivo_Perda_Habilitado = p.Exige_Motivo_Perda;

				return null;
			}
			catch (Exception ex)
			{
				return ex;
			}
			finally
			{
				if (bCriou && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
					objConexao.Fechar();
			}
		}

		/// <summary>
		/// Dias da próxima ação: o que está na posição, e, em uma base específica, um prazo
		/// próprio para duas posições nos orçamentos da filial 006.
		/// </summary>
		static int _Dias_Proxima_Acao(ConexaoSqlClient objConexao, Dados dados, Posicao p)
		{
			// Example: at the specific database, for branch "006", position "01006" gets 7 days
			// and "01009" gets 30 whatever the position row says. Everything else keeps
			// Proxima_Acao_Dias.
			int iDias = p.Proxima_Acao_Dias;

			// Branch IDs are compared as exact strings, so a value padded or written differently
			// does not match.
			if (_Base_Fenvetor(objConexao) && dados.Filial_ID == "006")
			{
				if (p.ID == "01006") iDias = 7;
				else if (p.ID == "01009") iDias = 30;
			}

			return iDias;
		}

		static bool _Base_Fenvetor(ConexaoSqlClient objConexao)
		{
			// Queries the database on every call. The name is trimmed and upper-cased before the
			// comparison, so letter case in the name does not matter.
			return objConexao.Pegar_Campo("SELECT DB_NAME()").ToString().Trim().ToUpper() == "FENVETOR_ALTEDOR";
		}

		#endregion

		#region [ 2. Validar ]

		/// <summary>
		/// Confere se o registro do histórico pode ser salvo. Devolve as restrições encontradas;
		/// a tela bloqueia o que for restrição e pergunta se quer autorizar o que for autorização.
		/// </summary>
		public static Exception Validar(Dados dados, Registro registro, out List<clsRestricoes_Item> restricoes, ConexaoSqlClient objConexao = null)
		{
			// restricoes is always a list, even when an exception is returned.
			restricoes = new List<clsRestricoes_Item>();
			bool bCriou = false;

			try
			{
				if (objConexao == null)
				{
					objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
					bCriou = true;
				}

				// false selects the full checks for a new position change.
				_Validar(objConexao, dados, registro, false, restricoes);

				return null;
			}
			catch (Exception ex)
			{
				return ex;
			}
			finally
			{
				if (bCriou && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
					objConexao.Fechar();
			}
		}

		/// <summary>
		/// Adds every failed rule to restricoes and does not stop at the first one; only an unknown
		/// destination ends it early. bAlteracao_Registro is true when a history entry is being
		/// edited with its position fixed, which skips the final-position, offered and permission
		/// checks.
		/// </summary>
		static void _Validar(ConexaoSqlClient objConexao, Dados dados, Registro registro,
							 bool bAlteracao_Registro, List<clsRestricoes_Item> restricoes)
		{
			// A null destination is treated like an empty one, meaning no position.
			string sDestino = (registro.Posicao_ID ?? string.Empty).Trim();
			Posicao posDestino = sDestino == string.Empty ? null : dados.Todas.FirstOrDefault(x => x.ID == sDestino);

			if (sDestino == string.Empty)
			{
				if (!dados.Permite_Sem_Posicao)
					_Recusa(restricoes, "Não é possível deixar o orçamento sem posição.");
			}
			else
			{
				if (posDestino == null)
				{
					_Recusa(restricoes, "A posição escolhida não foi encontrada.");
					return;
				}

				if (!bAlteracao_Registro)
				{
					// Posição final: não deixa mudar mais.
					if (dados.Posicao_Travada && (dados.Atual == null || dados.Atual.ID != posDestino.ID))
						_Recusa(restricoes, $"A posição atual ({dados.Atual}) é final e não permite mudança de posição.");

					// Inativa, ou só para uso pelo sistema.
					if (!dados.Oferecidas.Contains(posDestino) &&
						(dados.Atual == null || dados.Atual.ID != posDestino.ID))
						_Recusa(restricoes, $"A posição {posDestino} está inativa ou só pode ser usada pelo sistema.");

					// Quem não tem o grupo da posição não a usa.
					if (!posDestino.Usuario_Pode_Usar)
						_Recusa(restricoes, "Você não tem permissão para usar esta posição. O acesso é dado no cadastro da posição, pelo grupo de usuários.");
				}
			}

			// The server date is read here even when no next-action check follows.
			DateTime dtHoje = objConexao.Pegar_Data_Servidor().Date;

			if (posDestino != null && posDestino.Exige_Proxima_Acao)
			{
				if (!registro.Proxima_Acao.HasValue)
				{
					_Recusa(restricoes, "Esta posição exige a data da próxima ação.");
				}
				else
				{
					DateTime dtProxima = registro.Proxima_Acao.Value.Date;
					int iDias = _Dias_Proxima_Acao(objConexao, dados, posDestino);

					// The past check comes first, then the range. With iDias 7: today passes the
					// past check but fails the range, because it is earlier than today+1; today+8
					// also fails; today+1 through today+7 pass.
					if (dtProxima < dtHoje)
						_Recusa(restricoes, "A data da próxima ação não pode ser no passado.");
					else if (iDias > 0 && (dtProxima < dtHoje.AddDays(1) || dtProxima > dtHoje.AddDays(iDias)))
						_Recusa(restricoes, $"Nesta posição a próxima ação vai de {dtHoje.AddDays(1):dd/MM/yyyy} a {dtHoje.AddDays(iDias):dd/MM/yyyy}.");

					// Trava geral, para nenhuma posição escolher uma data distante demais.
					int iMaximo;
					// A missing, non-numeric or zero-or-less parameter means no cap. With 60,
					// today+61 is refused (61 > 60) and today+60 passes. This can add a message
					// next to the range message.
					if (int.TryParse(clsParametro.Pegar(objConexao, cntSEBU_MAX_DAY_NEXT_ACTION, "").Valor.ToString().Trim(), out iMaximo) && iMaximo > 0)
					{
						if ((dtProxima - dtHoje).TotalDays > iMaximo)
							_Recusa(restricoes, $"A data da próxima ação não pode passar de {iMaximo} dias.");
					}
				}
			}

			// With no destination, nothing further applies: no required fields and no
			// authorization.
			if (posDestino == null)
				return;

			if (posDestino.Exige_Observacao && registro.Observacoes.IsNullOrWhiteSpace())
				_Recusa(restricoes, "Esta posição exige as observações.");

			if (posDestino.Exige_Email && registro.Email.IsNullOrWhiteSpace())
				_Recusa(restricoes, "Esta posição exige o e-mail contatado.");

			if (posDestino.Exige_Telefone && registro.Telefone.IsNullOrWhiteSpace())
				_Recusa(restricoes, "Esta posição exige o telefone contatado.");

			// A missing competitor is accepted only when _Concorrente_Dispensado allows it.
			if (posDestino.Exige_Concorrente)
			{
				if (!registro.Concorrente_ID.HasValue && !_Concorrente_Dispensado(objConexao, dados, registro))
					_Recusa(restricoes, "Esta posição exige o concorrente.");
			}

			if (posDestino.Exige_Motivo_Perda)
			{
				if (!registro.Motivo_Perda_ID.HasValue)
					_Recusa(restricoes, "Esta posição exige o motivo da perda.");
			}

			// Entrar ou sair de uma posição que exige senha pede autorização.
			if (posDestino.Exige_Autorizacao || (dados.Atual != null && dados.Atual.Exige_Autorizacao))
				restricoes.Add(new clsRestricoes_Item()
				{
					Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao,
					Diretiva = cntDRTV_ORC_POSICAO_EXIGE_AUTORIZACAO,
					Descricao = posDestino.Exige_Autorizacao
						? $"Orçamento {dados.Numero}: a posição {posDestino} exige autorização."
						: $"Orçamento {dados.Numero}: sair da posição {dados.Atual} exige autorização.",
				});
		}

		/// <summary>
		/// Em uma base específica, os motivos de perda 004, 005 e 006 dispensam o concorrente.
		/// </summary>
		static bool _Concorrente_Dispensado(ConexaoSqlClient objConexao, Dados dados, Registro registro)
		{
			// With no loss reason chosen, the competitor is never waived, and the database name is
			// not queried.
			if (!registro.Motivo_Perda_ID.HasValue || !_Base_Fenvetor(objConexao)) return false;

			// The chosen loss reason is matched by ID, and its Codigo decides the waiver. An ID
			// missing from the list gives false.
			Item_Lista motivo = dados.Motivos_Perda.FirstOrDefault(m => m.ID == registro.Motivo_Perda_ID.Value);

			return motivo != null && (motivo.Codigo == "004" || motivo.Codigo == "005" || motivo.Codigo == "006");
		}

		/// <summary>
		/// Each rule failure is recorded with Situacao Requer_Autorizacao and no Diretiva.
		/// </summary>
		static void _Recusa(List<clsRestricoes_Item> restricoes, string sDescricao)
		{
			restricoes.Add(new clsRestricoes_Item()
			{
				Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao,
				Descricao = sDescricao,
			});
		}

		/// <summary>
		/// Restrição bloqueia. Autorização pendente só passa se houver uma autorização concedida
		/// com a mesma descrição e a mesma diretiva.
		/// </summary>
		static Exception _Conferir(List<clsRestricoes_Item> restricoes, List<clsRestricoes_Item> autorizacoes)
		{
			List<clsRestricoes_Item> restrB = restricoes.Where(r => r.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao).ToList();

			// All matching messages are joined one per line into a single informative exception.
			if (restrB.Count > 0)
				return new MensagemInformativa_Exception(string.Join(Environment.NewLine, restrB.Select(r => r.Descricao)));

			//A autorização vale para uma cópia exata da restrição.
			List<clsRestricoes_Item> autorizacoesB = restricoes.Where(r =>
				r.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao &&
				(autorizacoes == null || !autorizacoes.Any(a =>
					a.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Autorizado &&
					a.Descricao == r.Descricao &&
					(a.Diretiva ?? string.Empty) == (r.Diretiva ?? string.Empty)))).ToList();

			if (autorizacoesB.Count > 0)
				return new Orcamento_Restricoes_Exception(autorizacoesB);

			return null;
		}

		#endregion

		#region [ 3. Gravar ]

		/// <summary>
		/// Saves a position change. It rechecks the quote, validates and matches authorizations
		/// before opening a transaction. It then runs the save procedure, logs the event and
		/// commits; any exception after the begin rolls back.
		/// </summary>
		public static Exception Gravar(Dados dados, Registro registro, List<clsRestricoes_Item> autorizacoes = null, ConexaoSqlClient objConexao = null)
		{
			bool bCriou = false;
			bool bTransacao = false;

			try
			{
				if (objConexao == null)
				{
					objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
					bCriou = true;
				}

				// The check runs against the Dados passed in, which is not reloaded from the
				// database here.
				Exception exRetorno = _Conferir_Pode_Mudar(dados);
				if (exRetorno != null)
					return exRetorno;

				List<clsRestricoes_Item> restricoes = new List<clsRestricoes_Item>();
				_Validar(objConexao, dados, registro, false, restricoes);

				exRetorno = _Conferir(restricoes, autorizacoes);
				if (exRetorno != null)
					return exRetorno;

				// The destination is resolved the same way _Validar did, so a blank or null ID
				// means no position.
				string sDestino = (registro.Posicao_ID ?? string.Empty).Trim();
				Posicao posDestino = sDestino == string.Empty ? null : dados.Todas.FirstOrDefault(x => x.ID == sDestino);
				// The date is sent only when the destination requires it. Otherwise null is
				// written even if the caller filled a date.
				bool bProxima_Acao = posDestino != null && posDestino.Exige_Proxima_Acao && registro.Proxima_Acao.HasValue;

				// The transaction begins only after every check passes, so a refused change never
				// opens one.
				objConexao.Transacao_Begin();
				bTransacao = true;

				Stored_Procedure spGravar = new Stored_Procedure("sp_Negocios_Orcamento_Posicao_Gravar");
				spGravar.Adicionar_Parametro("@sebu_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(dados.Orcamento_Pkey));
				spGravar.Adicionar_Parametro("@bupo_dest_fkey", SqlDbType.Char, sDestino == string.Empty ? (object)DBNull.Value : sDestino);
				spGravar.Adicionar_Parametro("@sbpo_data_proxima_acao", SqlDbType.DateTime, bProxima_Acao ? (object)registro.Proxima_Acao.Value.Date : DBNull.Value);
				spGravar.Adicionar_Parametro("@sbpo_memo", SqlDbType.VarChar, registro.Observacoes ?? string.Empty);
				spGravar.Adicionar_Parametro("@sbpo_email", SqlDbType.VarChar, (registro.Email ?? string.Empty).Trim());
				spGravar.Adicionar_Parametro("@sbpo_telefone", SqlDbType.VarChar, (registro.Telefone ?? string.Empty).Trim());
				spGravar.Adicionar_Parametro("@sbpo_cconc_id", SqlDbType.Int, registro.Concorrente_ID.HasValue ? (object)registro.Concorrente_ID.Value : DBNull.Value);
				spGravar.Adicionar_Parametro("@sbpo_cvmpr_id", SqlDbType.Int, registro.Motivo_Perda_ID.HasValue ? (object)registro.Motivo_Perda_ID.Value : DBNull.Value);
				spGravar.Adicionar_Parametro("@sbpo_cuse_fkey", SqlDbType.Char, GlobalUtil.Sessao.Sessao_Atual.Usuario.ID);
				objConexao.Carregar_Stored_Procedure(spGravar);

				// The origin for the event text comes from the procedure's first result row, not
				// from dados.Atual. An ID not found in Todas is shown as "(sem posição)".
				string sOrigem = spGravar.Retorno_DataSet.Tables[0].Rows[0]["origem"].ToString().Trim();
				Posicao posOrigem = dados.Todas.FirstOrDefault(x => x.ID == sOrigem);

				// The event is logged before commit, so an exception while logging goes to the
				// catch and rolls back the position change.
				_Registrar_Evento(objConexao, dados,
								  "Posição: " + (posOrigem == null ? "(sem posição)" : posOrigem.ToString()) + " -> " +
								  (posDestino == null ? "(sem posição)" : posDestino.ToString()) +
								  (bProxima_Acao ? $"{Environment.NewLine}Próxima ação: {registro.Proxima_Acao.Value:dd/MM/yyyy}" : string.Empty),
								  "Troca", autorizacoes);

				objConexao.Transacao_Commit();
				// Cleared right after commit so the catch does not try to roll back a committed
				// transaction.
				bTransacao = false;

				return null;
			}
			catch (Exception ex)
			{
				// A rollback is attempted only while the transaction flag is set and the
				// connection is still open.
				if (bTransacao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
					objConexao.Transacao_Rollback();

				return ex;
			}
			finally
			{
				if (bCriou && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
					objConexao.Fechar();
			}
		}

		/// <summary>
		/// Only items marked Autorizado are passed along with the event. A null list passes null.
		/// </summary>
		static void _Registrar_Evento(ConexaoSqlClient objConexao, Dados dados, string sObservacoes,
									  string sAcao, List<clsRestricoes_Item> autorizacoes)
		{
			GlobalUtil.Seguranca.Registrar_Evento(objConexao, Eventos.eEventos.Orcamento_Posicao_Alterada,
				"BriveVan.Negocios.Vendas.Orcamento.Orcamento_Posicao", "Orçamento " + dados.Numero, dados.Orcamento_ID.ToString(),
				sObservacoes,
				autorizacoes == null ? null : autorizacoes.Where(a => a.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Autorizado).ToList(),
				new KeyValuePair<string, string>("Acao", sAcao));
		}

		#endregion

		#region [ 4. Histórico de posição - alterar registro ]

		/// <summary>
		/// Abre um registro do histórico de posição, para alterar. Depende do parâmetro
		/// SEBU_ALTERAR_POSICAO_FOLLOWUP, e só vale para o registro do próprio usuário feito hoje.
		/// </summary>
		public static Exception Abrir_Registro(string sSebu_Pkey, string sSbpo_Pkey, out Dados dados, out Registro registro, ConexaoSqlClient objConexao = null)
		{
			// Both outs start null and are filled only after every check passes.
			dados = null;
			registro = null;
			bool bCriou = false;

			try
			{
				if (objConexao == null)
				{
					objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
					bCriou = true;
				}

				// Any value other than "1", including the empty default when the parameter is
				// missing, refuses editing.
				if (clsParametro.Pegar(objConexao, cntSEBU_ALTERAR_POSICAO_FOLLOWUP, string.Empty).Valor.ToString().Trim() != "1")
					return new MensagemInformativa_Exception("As configurações atuais não permitem alterar um registro do histórico. Para liberar, fale com o administrador do sistema (parâmetro SEBU_ALTERAR_POSICAO_FOLLOWUP).");

				// The entry is loaded before the quote, so an ownership or date refusal needs no
				// full quote load.
				Exception exRetorno = _Carregar_Historico(objConexao, sSbpo_Pkey, out clsOrcamento_Historico objHistorico);
				if (exRetorno != null)
					return exRetorno;

				if (objHistorico.Usuario_ID.Trim() != GlobalUtil.Sessao.Sessao_Atual.Usuario.ID.Trim())
					return new MensagemInformativa_Exception("Não é possível alterar um registro feito por outro usuário.");

				// Compared with the server date, matching the recheck in Gravar_Registro.
				if (objHistorico.Data_Registro.Date != objConexao.Pegar_Data_Servidor().Date)
					return new MensagemInformativa_Exception("Somente registros feitos hoje podem ser alterados.");

				exRetorno = _Carregar(objConexao, sSebu_Pkey, out dados);
				if (exRetorno != null)
					return exRetorno;

				// DateTime.MinValue and int.MinValue in the history object stand for empty and
				// become null here. Gravar_Registro turns null back into them.
				registro = new Registro()
				{
					Posicao_ID = objHistorico.Posicao_Destino_ID,
					Proxima_Acao = objHistorico.Data_Proxima_Acao == DateTime.MinValue ? (DateTime?)null : objHistorico.Data_Proxima_Acao,
					Observacoes = objHistorico.Observacoes,
					Email = objHistorico.Email.Trim(),
					Telefone = objHistorico.Telefone.Trim(),
					Concorrente_ID = objHistorico.Concorrente_ID != int.MinValue ? (int?)objHistorico.Concorrente_ID : null,
					Motivo_Perda_ID = objHistorico.Motivo_Perda_ID != int.MinValue ? (int?)objHistorico.Motivo_Perda_ID : null,
				};

				return null;
			}
			catch (Exception ex)
			{
				return ex;
			}
			finally
			{
				if (bCriou && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
					objConexao.Fechar();
			}
		}

		static Exception _Carregar_Historico(ConexaoSqlClient objConexao, string sSbpo_Pkey, out clsOrcamento_Historico objHistorico)
		{
			objHistorico = null;

			if (sSbpo_Pkey.IsNullOrWhiteSpace())
				return new MensagemInformativa_Exception("Escolha o registro do histórico.");

			// Carregar returning false is reported as not found.
			objHistorico = new clsOrcamento_Historico(GlobalUtil.Sessao.Sessao_Atual, objConexao) { ID = sSbpo_Pkey.Trim() };
			if (!objHistorico.Carregar())
				return new MensagemInformativa_Exception("O registro do histórico não foi encontrado. Ele pode ter sido excluído por outro usuário.");

			return null;
		}

		/// <summary>
		/// Salva a alteração do registro do histórico, mantendo a posição dele, e registra o evento.
		/// </summary>
		public static Exception Gravar_Registro(Dados dados, string sSbpo_Pkey, Registro registro,
												List<clsRestricoes_Item> autorizacoes = null, ConexaoSqlClient objConexao = null)
		{
			bool bCriou = false;
			bool bTransacao = false;

			try
			{
				if (objConexao == null)
				{
					objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
					bCriou = true;
				}

				// The history entry is reloaded and its owner and date are checked again, because
				// the day may change between opening and saving. Example: an entry opened just
				// before midnight and saved after it is refused.
				Exception exRetorno = _Carregar_Historico(objConexao, sSbpo_Pkey, out clsOrcamento_Historico objHistorico);
				if (exRetorno != null)
					return exRetorno;

				//Mesma conferência da Abrir_Registro, refeita antes de gravar.
				if (objHistorico.Usuario_ID.Trim() != GlobalUtil.Sessao.Sessao_Atual.Usuario.ID.Trim() ||
					objHistorico.Data_Registro.Date != objConexao.Pegar_Data_Servidor().Date)
					return new MensagemInformativa_Exception("Só o registro do próprio usuário, feito hoje, pode ser alterado.");

				//A posição do histórico não muda.
				registro.Posicao_ID = objHistorico.Posicao_Destino_ID;

				// true skips the final-position, offered and permission checks, since the position
				// stays as recorded.
				List<clsRestricoes_Item> restricoes = new List<clsRestricoes_Item>();
				_Validar(objConexao, dados, registro, true, restricoes);

				exRetorno = _Conferir(restricoes, autorizacoes);
				if (exRetorno != null)
					return exRetorno;

				// Looked up only to decide on the next-action date and to build the event text.
				Posicao posDestino = dados.Todas.FirstOrDefault(x => x.ID == registro.Posicao_ID.Trim());
				bool bProxima_Acao = posDestino != null && posDestino.Exige_Proxima_Acao && registro.Proxima_Acao.HasValue;

				// The history object is changed only after the transaction begins, and Salvar runs
				// inside it.
				objConexao.Transacao_Begin();
				bTransacao = true;

				// Fields the caller left empty are written back as the sentinels DateTime.MinValue
				// and int.MinValue. The date is dropped when the position does not require it.
				objHistorico.Data_Proxima_Acao = bProxima_Acao ? registro.Proxima_Acao.Value.Date : DateTime.MinValue;
				objHistorico.Observacoes = registro.Observacoes ?? string.Empty;
				objHistorico.Email = registro.Email ?? string.Empty;
				objHistorico.Telefone = registro.Telefone ?? string.Empty;
				objHistorico.Concorrente_ID = registro.Concorrente_ID ?? int.MinValue;
				objHistorico.Motivo_Perda_ID = registro.Motivo_Perda_ID ?? int.MinValue;
				objHistorico.Salvar();

				_Registrar_Evento(objConexao, dados,
								  "Registro do histórico alterado (posição " + (posDestino == null ? "(sem posição)" : posDestino.ToString()) + ")" +
								  (bProxima_Acao ? $"{Environment.NewLine}Próxima ação: {registro.Proxima_Acao.Value:dd/MM/yyyy}" : string.Empty),
								  "Alteracao_Registro", autorizacoes);

				objConexao.Transacao_Commit();
				bTransacao = false;

				return null;
			}
			catch (Exception ex)
			{
				if (bTransacao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
					objConexao.Transacao_Rollback();

				return ex;
			}
			finally
			{
				if (bCriou && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
					objConexao.Fechar();
			}
		}

		#endregion

		#region [ 5. Concorrentes ]

		/// <summary>
		/// Inclui um concorrente e devolve o código e o nome gravados.
		/// </summary>
		public static Exception Incluir_Concorrente(string sNome, out Item_Lista concorrente, ConexaoSqlClient objConexao = null)
		{
			// concorrente stays null on every failure.
			concorrente = null;

			if (sNome.IsNullOrWhiteSpace())
				return new MensagemInformativa_Exception("Informe o nome do concorrente.");

			// The 120-character limit applies after trimming. Example: a 121-character name is
			// refused before any connection is opened.
			if (sNome.Trim().Length > 120)
				return new MensagemInformativa_Exception($"O nome tem {sNome.Trim().Length} caracteres. Reduza para até 120.");

			bool bCriou = false;

			try
			{
				if (objConexao == null)
				{
					objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
					bCriou = true;
				}

				Stored_Procedure spIncluir = new Stored_Procedure("sp_Negocios_Orcamento_Posicao_Concorrente_Incluir");
				spIncluir.Adicionar_Parametro("@cconc_nome", SqlDbType.VarChar, sNome.Trim());

				// SQL Server gives error number 50000 to a message raised with custom text, so
				// that text becomes an informative message. Any other database error reaches the
				// outer catch.
				try
				{
					objConexao.Carregar_Stored_Procedure(spIncluir);
				}
				catch (Microsoft.Data.SqlClient.SqlException ex) when (ex.Number == 50000)
				{
					return new MensagemInformativa_Exception(ex.Message);
				}

				// The new ID is read from the procedure's first result row. The code and name are
				// then read back right-trimmed, as stored.
				int iID = Convert.ToInt32(spIncluir.Retorno_DataSet.Tables[0].Rows[0]["cconc_id"]);

				DataRow dr = objConexao.Carregar_DataSet($"SELECT RTRIM(cconc_codigo) AS cconc_codigo, RTRIM(cconc_nome) AS cconc_nome FROM CRM_Concorrentes WHERE cconc_id = {iID}").Tables[0].Rows[0];
				concorrente = new Orcamento_Posicao.Item_Lista() { ID = iID, Codigo = dr["cconc_codigo"].ToString(), Nome = dr["cconc_nome"].ToString() };

				return null;
			}
			catch (Exception ex)
			{
				return ex;
			}
			finally
			{
				if (bCriou && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
					objConexao.Fechar();
			}
		}

		#endregion

		#region [ 6. Tipos ]

		/// <summary>
		/// One position row; each flag comes from the matching bupo column loaded in _Carregar.
		/// ToString gives "Codigo - Nome", which appears in refusal messages and event text.
		/// </summary>
		public class Posicao
		{
			public string ID { get; internal set; } = string.Empty;
			public string Codigo { get; internal set; } = string.Empty;
			public string Nome { get; internal set; } = string.Empty;
			public bool Aberto { get; internal set; }
			public bool Fechado { get; internal set; }
			public bool Final_Bloqueada { get; internal set; }
			public bool Bloquear_Uso_Manual { get; internal set; }
			public bool Inativa { get; internal set; }
			public bool Exige_Proxima_Acao { get; internal set; }
			public int Proxima_Acao_Dias { get; internal set; }
			public bool Exige_Observacao { get; internal set; }
			public bool Exige_Email { get; internal set; }
			public bool Exige_Telefone { get; internal set; }
			public bool Exige_Concorrente { get; internal set; }
			public bool Exige_Motivo_Perda { get; internal set; }
			public bool Exige_Autorizacao { get; internal set; }
			public bool Usuario_Pode_Usar { get; internal set; }

			public override string ToString() { return this.Codigo + " - " + this.Nome; }
		}

		/// <summary>
		/// Competitor or loss reason, as loaded in _Carregar or returned by Incluir_Concorrente.
		/// Item lookups in this class go by ID, and Codigo decides the competitor waiver.
		/// </summary>
		public class Item_Lista
		{
			public int ID { get; internal set; }
			public string Codigo { get; internal set; } = string.Empty;
			public string Nome { get; internal set; } = string.Empty;

			public override string ToString() { return this.Codigo + " - " + this.Nome; }
		}

		/// <summary>
		/// Built by _Carregar and passed back into Escolher, Validar, Gravar and Gravar_Registro.
		/// Setters are internal, so outside code only reads it. Todas, the full list, is internal;
		/// Buscar_Posicao exposes a lookup over it.
		/// </summary>
		public class Dados
		{
			public int Orcamento_ID { get; internal set; }
			public string Orcamento_Pkey { get; internal set; } = string.Empty;
			public string Numero { get; internal set; } = string.Empty;
			public string Filial_ID { get; internal set; } = string.Empty;
			public bool Aprovado { get; internal set; }
			public bool Revisado { get; internal set; }
			public Posicao Atual { get; internal set; }
			public string Observacao_Aprovacao { get; internal set; } = string.Empty;
			public bool Posicao_Travada { get; internal set; }
			public bool Permite_Sem_Posicao { get; internal set; }
			public List<Posicao> Oferecidas { get; internal set; } = new List<Posicao>();
			public List<Item_Lista> Concorrentes { get; internal set; } = new List<Item_Lista>();
			public List<Item_Lista> Motivos_Perda { get; internal set; } = new List<Item_Lista>();

			internal List<Posicao> Todas { get; set; } = new List<Posicao>();

			/// <summary>
			/// A null ID becomes empty, and the ID is trimmed before the lookup. Returns null when
			/// no position matches.
			/// </summary>
			public Posicao Buscar_Posicao(string sID) { return Todas.FirstOrDefault(p => p.ID == (sID ?? string.Empty).Trim()); }
		}

		/// <summary>
		/// Produced by Escolher. Null dates mean no suggested date and no limit on that side.
		/// </summary>
		public class Regras_Escolha
		{
			public bool Proxima_Acao_Habilitada { get; internal set; }
			public DateTime? Proxima_Acao_Padrao { get; internal set; }
			public DateTime? Proxima_Acao_Minima { get; internal set; }
			public DateTime? Proxima_Acao_Maxima { get; internal set; }
			public bool Concorrente_Habilitado { get; internal set; }
			public bool Motivo_Perda_Habilitado { get; internal set; }
		}

		public class Registro
		{
			/// <summary>Posição "" ou em branco fica com o orçamento sem posição.</summary>
			public string Posicao_ID { get; set; } = string.Empty;
			/// <summary>
			/// Only the date part is checked and saved; the time is dropped.
			/// </summary>
			public DateTime? Proxima_Acao { get; set; }
			public string Observacoes { get; set; } = string.Empty;
			public string Email { get; set; } = string.Empty;
			public string Telefone { get; set; } = string.Empty;
			/// <summary>
			/// Null means not chosen. It is saved as DBNull by Gravar and as int.MinValue by
			/// Gravar_Registro.
			/// </summary>
			public int? Concorrente_ID { get; set; }
			public int? Motivo_Perda_ID { get; set; }
		}
		#endregion
	}
}
