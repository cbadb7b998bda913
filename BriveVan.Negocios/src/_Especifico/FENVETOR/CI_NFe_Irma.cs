using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using BriveVan.Negocios.Faturamento;
using BriveVan.Objetos;

namespace BriveVan.Negocios._Especifico.FENVETOR
{
	/// <summary>Agregado da rotina "CI para NF-e própria".
	/// Troca a CI emitida pela NF-e própria, com a série e o tipo de
	/// movimento escolhidos para a nota: grava a NF-e e amarra a NF-e à CI.
	/// A montagem da nota segue o mesmo caminho da tela de inclusão de NF-e
	/// (Nota_Fiscal_Propria_Inclusao).</summary>
	public class CI_NFe_Irma : ClasseBaseConexao
	{
		/// <summary>Origem do vínculo: 1 Gerada.</summary>
		const byte cntOrigem_Gerada = 1;

		/// <summary>Séries de NF-e carregadas na preparação do lote.</summary>
		public List<Serie_NFe> Series { get; private set; } = new List<Serie_NFe>();
		/// <summary>Tipos de movimento carregados na preparação do lote.</summary>
		public List<Tipo_Movimento_NFe> Tipos_Movimento { get; private set; } = new List<Tipo_Movimento_NFe>();

		//----------------------------------------------------------------

		public CI_NFe_Irma(clsSessao objSessao) : base(objSessao) { }
		public CI_NFe_Irma(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
		public CI_NFe_Irma(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

		//--------------------------------------------------------------------
		// Consulta

		/// <summary>Tipos de movimento que servem para a CI: os da mesma
		/// direção (entrada ou saída).</summary>
		public List<Tipo_Movimento_NFe> Tipos_Movimento_Da_CI(Nota_CI objNota)
		{
			// A null note gets an empty list, not an exception.
			if (objNota == null) return new List<Tipo_Movimento_NFe>();

			return Tipos_Movimento.Where(t => (t.Direcao == objNota.Direcao_CI)).ToList();
		}

		/// <summary>Lista as CIs do período.</summary>
		/// <param name="sFilial">Vazio não filtra.</param>
		/// <param name="sTipo_Movimento">Vazio não filtra.</param>
		/// <param name="sDestinatario">Vazio não filtra.</param>
		/// <param name="bOcultar_Dispensadas">Tira as dispensadas da lista.</param>
		/// <param name="dtCIs">Uma linha por CI.</param>
		/// <returns>null quando ok.</returns>
		public Exception Listar(DateTime dtInicio, DateTime dtFim, string sFilial, string sTipo_Movimento,
			string sDestinatario, bool bOcultar_Dispensadas, out DataTable dtCIs)
		{
			// Stays null on every failure path.
			dtCIs = null;

			try
			{
				if (myConexao == null || (myConexao.Estado_Conexao != ConnectionState.Open))
				{
					return new CALTARIX.Exceptions.MensagemInformativa_Exception("Não há conexão aberta para listar as CIs.");
				}

				// Only the dates are compared, so a start and end on the same day with any times
				// pass.
				if (dtFim.Date < dtInicio.Date)
				{
					return new CALTARIX.Exceptions.MensagemInformativa_Exception("A data final é anterior à data de início.");
				}

				CALTARIX.Stored_Procedure spRetornar = new CALTARIX.Stored_Procedure("sp_Negocios_FENVETOR_CI_NFe_Irma_Listar");
				spRetornar.Adicionar_Parametro("@Data_Inicio", SqlDbType.Date, dtInicio.Date, false);
				spRetornar.Adicionar_Parametro("@Data_Fim", SqlDbType.Date, dtFim.Date, false);
				// A blank or whitespace-only filter goes as DBNull, which the procedure treats as
				// "no filter".
				spRetornar.Adicionar_Parametro("@Filial", SqlDbType.Char, _Ou_Nulo(sFilial), false);
				spRetornar.Adicionar_Parametro("@Tipo_Movimento", SqlDbType.Char, _Ou_Nulo(sTipo_Movimento), false);
				spRetornar.Adicionar_Parametro("@Destinatario", SqlDbType.Char, _Ou_Nulo(sDestinatario), false);
				spRetornar.Adicionar_Parametro("@Ocultar_Dispensadas", SqlDbType.Bit, bOcultar_Dispensadas, false);

				myConexao.Carregar_Stored_Procedure(spRetornar, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

				dtCIs = spRetornar.Retorno_DataSet.Tables[0];

				return null;
			}
			catch (Exception ex)
			{
				return ex;
			}
		}

		/// <summary>Abre as CIs do lote como notas montadas e conferidas. A CI
		/// que não é localizada entra no lote com a pendência.</summary>
		/// <param name="listCIs">CIs marcadas no grid.</param>
		/// <param name="listNotas">As notas do lote.</param>
		/// <returns>null quando ok.</returns>
		public Exception Preparar(IEnumerable<int> listCIs, out List<Nota_CI> listNotas)
		{
			// Never null: it is empty on failure, with the error returned instead.
			listNotas = new List<Nota_CI>();

			try
			{
				if (myConexao == null || (myConexao.Estado_Conexao != ConnectionState.Open))
				{
					return new CALTARIX.Exceptions.MensagemInformativa_Exception("Não há conexão aberta para preparar as NF-e.");
				}

				// A null input counts as empty. Duplicates are removed so that a CI marked twice
				// is built and saved once.
				List<int> ortCIs = (listCIs ?? Enumerable.Empty<int>()).Distinct().ToList();

				if (ortCIs.Count == 0)
				{
					return new CALTARIX.Exceptions.MensagemInformativa_Exception("Marque ao menos uma CI.");
				}

				StringBuilder sb = new StringBuilder();
				foreach (int iCI in ortCIs)
				{
					// The ids are integers written with the invariant culture, so the XML needs no
					// escaping. Example: CIs 7 and 12 become <p>7</p><p>12</p>.
					sb.Append("<p>").Append(iCI.ToString(CultureInfo.InvariantCulture)).Append("</p>");
				}

				CALTARIX.Stored_Procedure spRetornar = new CALTARIX.Stored_Procedure("sp_Negocios_FENVETOR_CI_NFe_Irma_Preparar");
				spRetornar.Adicionar_Parametro("@CIs", SqlDbType.Xml, sb.ToString(), false);

				myConexao.Carregar_Stored_Procedure(spRetornar, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

				DataSet objRetorno = spRetornar.Retorno_DataSet;

				// Result tables are read by position: 0 holds the CIs, 1 the items, 2 the series
				// and 3 the movement types. Series and Tipos_Movimento must be loaded before
				// _Montar runs, because it looks up the suggestions in them.
				Series = objRetorno.Tables[2].Rows.Cast<DataRow>().Select(r => new Serie_NFe
				{
					Serie = r["Serie"].ToString().Trim(),
					Descricao = r["Serie_Descricao"].ToString().Trim(),
					Filial = r["Filial"].ToString().Trim()
				}).ToList();

				Tipos_Movimento = objRetorno.Tables[3].Rows.Cast<DataRow>().Select(r => new Tipo_Movimento_NFe
				{
					Tipo_Movimento = r["Tipo_Movimento"].ToString().Trim(),
					Descricao = r["Tipo_Movimento_Descricao"].ToString().Trim(),
					Direcao = r["Direcao"].ToString().Trim()
				}).ToList();

				List<Nota_CI> ortMontadas = new List<Nota_CI>();
				List<DataRow> ortItens = objRetorno.Tables[1].Rows.Cast<DataRow>().ToList();

				foreach (DataRow dr in objRetorno.Tables[0].Rows)
				{
					int iCI = Convert.ToInt32(dr["CI_ID"]);

					ortMontadas.Add(_Montar(dr, ortItens.Where(i => (Convert.ToInt32(i["CI_ID"]) == iCI)).ToList()));
				}

				// Any marked id that the procedure did not return gets a placeholder with no Nota.
				// Definir_* then answer "not in the batch", and Processar refuses the batch.
				foreach (int iCI in ortCIs.Where(i => !ortMontadas.Any(n => (n.CI_ID == i))).ToList())
				{
					Nota_CI objAusente = new Nota_CI { CI_ID = iCI };
					objAusente.Pendencias.Add("A CI não foi localizada.");

					ortMontadas.Add(objAusente);
				}

				listNotas = ortMontadas;

				return null;
			}
			catch (Exception ex)
			{
				return ex;
			}
		}

		//--------------------------------------------------------------------
		// Ajustes

		/// <summary>A série da NF-e, entre as carregadas na preparação.</summary>
		public Exception Definir_Serie(Nota_CI objNota, string sSerie)
		{
			try
			{
				if (objNota?.Nota == null)
				{
					return new CALTARIX.Exceptions.MensagemInformativa_Exception("A CI não está no lote.");
				}

				// The lookup is limited to the series loaded by Preparar, and the input is
				// trimmed.
				Serie_NFe objSerie = Series.FirstOrDefault(s => (s.Serie == (sSerie ?? string.Empty).Trim()));

				if (objSerie == null)
				{
					return new CALTARIX.Exceptions.MensagemInformativa_Exception("Escolha uma série de NF-e ativa.");
				}

				// Changing the series also changes the issuing filial to the one the series
				// belongs to.
				Exception exRetorno = _Aplicar_Serie(objNota, objSerie);
				if (exRetorno != null)
				{
					return exRetorno;
				}

				// Marked only after the header accepted the change.
				objNota.Serie_Origem = "Escolhida";

				return Conferir(objNota);
			}
			catch (Exception ex)
			{
				return ex;
			}
		}

		/// <summary>O tipo de movimento da NF-e, na mesma direção da CI.</summary>
		public Exception Definir_Tipo_Movimento(Nota_CI objNota, string sTipo_Movimento)
		{
			try
			{
				if (objNota?.Nota == null)
				{
					return new CALTARIX.Exceptions.MensagemInformativa_Exception("A CI não está no lote.");
				}

				// Only types in the same direction as the CI are accepted.
				Tipo_Movimento_NFe objTipo = Tipos_Movimento_Da_CI(objNota).FirstOrDefault(t => (t.Tipo_Movimento == (sTipo_Movimento ?? string.Empty).Trim()));

				if (objTipo == null)
				{
					return new CALTARIX.Exceptions.MensagemInformativa_Exception("Escolha um tipo de movimento da lista, na mesma direção (entrada ou saída) da CI.");
				}

				Exception exRetorno = objNota.Nota.Alterar_Cabecalho(delegate (Nota_Fiscal_Propria_Inclusao.Cabecalho_Nota c)
				{
					c.Tipo_Movimento = objTipo.Tipo_Movimento;
				});
				if (exRetorno != null)
				{
					return exRetorno;
				}

				objNota.Tipo_Movimento_Origem = "Escolhido";

				return Conferir(objNota);
			}
			catch (Exception ex)
			{
				return ex;
			}
		}

		/// <summary>O unitário de um item da nota. O valor da CI fica à
		/// parte, em Unitario_CI.</summary>
		public Exception Definir_Unitario(Nota_CI objNota, int iSequencia, decimal dUnitario)
		{
			try
			{
				if (objNota?.Nota == null)
				{
					return new CALTARIX.Exceptions.MensagemInformativa_Exception("A CI não está no lote.");
				}

				Item_CI objItemCI = objNota.Itens.FirstOrDefault(i => (i.Sequencia == iSequencia));

				if (objItemCI == null)
				{
					return new CALTARIX.Exceptions.MensagemInformativa_Exception(string.Format("O item {0} não está na NF-e da CI {1}.", iSequencia, objNota.CI_Numero));
				}

				// Zero is allowed here, but Conferir keeps it as a pendência until a positive
				// price is set.
				if (dUnitario < 0)
				{
					return new CALTARIX.Exceptions.MensagemInformativa_Exception("O unitário não pode ser negativo.");
				}

				Exception exRetorno = objNota.Nota.Alterar_Item(iSequencia, delegate (Nota_Fiscal_Propria_Inclusao.Item_Nota i)
				{
					i.Unitario = dUnitario;
				});
				if (exRetorno != null)
				{
					return exRetorno;
				}

				// Setting the price back to zero clears the origin.
				objItemCI.Unitario_Origem = (dUnitario > 0 ? "Digitado" : string.Empty);

				return Conferir(objNota);
			}
			catch (Exception ex)
			{
				return ex;
			}
		}

		/// <summary>Recalcula a nota e confere as regras, para marcar a NF-e
		/// como pode gravar ou não, com as pendências e os alertas.</summary>
		public Exception Conferir(Nota_CI objNota)
		{
			try
			{
				// A note without a Nota is left as is, so pendências such as "not located" survive
				// repeated checks.
				if (objNota?.Nota == null)
				{
					return null;
				}

				// Cleared first so that repeated checks do not pile up messages.
				objNota.Pendencias.Clear();
				objNota.Alertas.Clear();

				if (objNota.Serie == string.Empty)
				{
					objNota.Pendencias.Add("Escolha a série da NF-e.");
				}

				if (objNota.Tipo_Movimento == string.Empty)
				{
					objNota.Pendencias.Add("Escolha o tipo de movimento da NF-e.");
				}

				foreach (Item_CI objItem in objNota.Itens)
				{
					// First throws if the nota lost an item. The exception is returned to the
					// caller, and the pendências stay partial.
					if (objNota.Nota.Itens.First(i => (i.Sequencia == objItem.Sequencia)).Unitario <= 0)
					{
						objNota.Pendencias.Add(string.Format("Informe o unitário do item {0} ({1}).", objItem.Sequencia, (objItem.Produto_Codigo != string.Empty ? objItem.Produto_Codigo : objItem.Produto)));
					}
				}

				// Missing choices or prices stop the check before Calcular and Validar, whose
				// messages would only repeat the gap.
				if (objNota.Pendencias.Count > 0)
				{
					return null;
				}

				// Calculation and validation failures become pendências, not returned errors.
				// Conferir returns null in that case too.
				Exception exRetorno = objNota.Nota.Calcular();
				if (exRetorno != null)
				{
					objNota.Pendencias.Add(exRetorno.Message);
					return null;
				}

				exRetorno = objNota.Nota.Validar(out List<clsRestricoes_Item> ortRetorno, out List<string> ortAlertas);
				if (exRetorno != null)
				{
					objNota.Pendencias.Add(exRetorno.Message);
					return null;
				}

				// Every restriction other than SemRestrição blocks the note.
				objNota.Pendencias.AddRange(ortRetorno.Where(r => (r.Situacao != clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao)).Select(r => r.Descricao));
				objNota.Alertas.AddRange(ortAlertas);

				return null;
			}
			catch (Exception ex)
			{
				return ex;
			}
		}

		//--------------------------------------------------------------------
		// Processamento

		/// <summary>Grava as NF-e do lote, uma transação cada (uma CI que falha
		/// não desfaz as que já gravaram), na ordem do lote.</summary>
		/// <param name="listNotas">Notas do lote como vêm de Preparar(),
		/// ajustadas pelo usuário.</param>
		/// <param name="sFonte">Título da gravação.</param>
		/// <param name="listResultados">Um resultado por nota, na mesma ordem.</param>
		/// <returns>null quando ok.</returns>
		public Exception Processar(List<Nota_CI> listNotas, string sFonte, out List<Resultado_CI> listResultados)
		{
			listResultados = new List<Resultado_CI>();

			try
			{
				if (myConexao == null || (myConexao.Estado_Conexao != ConnectionState.Open))
				{
					return new CALTARIX.Exceptions.MensagemInformativa_Exception("Não há conexão aberta para gravar as NF-e.");
				}

				if ((listNotas == null) || (listNotas.Count == 0))
				{
					return new CALTARIX.Exceptions.MensagemInformativa_Exception("Não há CI no lote.");
				}

				// The whole batch is refused if any note has a pendência or no nota, so nothing is
				// saved. A note must have gone through Conferir after its last change for
				// Pode_Gravar to mean anything.
				List<Nota_CI> ortBloqueadas = listNotas.Where(n => (!n.Pode_Gravar || (n.Nota == null))).ToList();
				if (ortBloqueadas.Count > 0)
				{
					return new CALTARIX.Exceptions.MensagemInformativa_Exception("O lote tem CI com pendência. Resolva ou tire do lote antes de processar: " + string.Join(", ", ortBloqueadas.Select(n => (n.CI_Numero != string.Empty ? n.CI_Numero : n.CI_ID.ToString(CultureInfo.InvariantCulture)))) + ".");
				}

				// The session must parse as an integer before any note is saved, because every
				// link needs it.
				if (!int.TryParse(mySessao?.ID, NumberStyles.Integer, CultureInfo.InvariantCulture, out int iSessao))
				{
					return new CALTARIX.Exceptions.MensagemInformativa_Exception("A sessão do usuário não foi identificada. Entre no sistema de novo e tente outra vez.");
				}

				// A failing note does not stop the loop. Each note gets exactly one result, in
				// batch order, and earlier notes stay committed.
				foreach (Nota_CI objNota in listNotas)
				{
					listResultados.Add(_Gravar(objNota, sFonte + " (CI " + objNota.CI_Numero + ")", iSessao));
				}

				return null;
			}
			catch (Exception ex)
			{
				return ex;
			}
		}

		/// <summary>A NF-e própria e o vínculo com a CI, numa transação
		/// própria: se falhar, voltam NF-e e vínculo.</summary>
		private Resultado_CI _Gravar(Nota_CI objNota, string sFonte, int iSessao)
		{
			Resultado_CI objResultado = new Resultado_CI { CI_ID = objNota.CI_ID, CI_Numero = objNota.CI_Numero };

			// Taken before Transacao_Begin, so the rollback below knows how far to unwind.
			int iTransacoes_Antes = myConexao.Contador_Transacoes;

			try
			{
				myConexao.Transacao_Begin();

				Exception exRetorno = objNota.Nota.Salvar(sFonte, out Nota_Fiscal_Propria_Inclusao.Resultado_Gravacao objGravacao);
				// Thrown rather than returned so that it reaches the rollback in the catch.
				if (exRetorno != null) throw exRetorno;

				CALTARIX.Stored_Procedure spRetornar = new CALTARIX.Stored_Procedure("sp_Negocios_FENVETOR_CI_NFe_Irma_Vincular");
				spRetornar.Adicionar_Parametro("@ci_fiou_id", SqlDbType.Int, objNota.CI_ID, false);
				spRetornar.Adicionar_Parametro("@nfe_fiou_id", SqlDbType.Int, objGravacao.Nota_ID, false);
				spRetornar.Adicionar_Parametro("@origem", SqlDbType.TinyInt, cntOrigem_Gerada, false);
				// A generated link carries no reason.
				spRetornar.Adicionar_Parametro("@motivo", SqlDbType.VarChar, DBNull.Value, false);
				spRetornar.Adicionar_Parametro("@sessa_id", SqlDbType.Int, iSessao, false);

				myConexao.Carregar_Stored_Procedure(spRetornar, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

				// The procedure answers with one row whose Problema column is blank on success. A
				// non-blank value is thrown, which rolls back the NF-e already saved in this
				// transaction, so no NF-e stays without its link.
				string sProblema = spRetornar.Retorno_DataSet.Tables[0].Rows[0]["Problema"].ToString().Trim();
				if (sProblema != string.Empty)
				{
					throw new CALTARIX.Exceptions.MensagemInformativa_Exception(sProblema);
				}

				// Commit comes only after both the NF-e and the link are written. The result
				// fields below are filled only after the commit succeeds.
				myConexao.Transacao_Commit(false);

				objResultado.Gravou = true;
				objResultado.NFe_ID = objGravacao.Nota_ID;
				// A total that was never calculated is reported as zero.
				objResultado.NFe_Total = objNota.Nota.Calculo?.Total_Nota ?? 0;
				objResultado.Alertas = objGravacao.Alertas;
			}
			catch (Exception ex)
			{
				try
				{
					// Roll back until the counter is back to where it stood before this note. That
					// undoes any transaction that Salvar or the procedure left open, and leaves
					// transactions opened by the caller untouched. A failed rollback is swallowed,
					// so the result still carries the original message.
					while (myConexao.Contador_Transacoes > iTransacoes_Antes)
					{
						myConexao.Transacao_Rollback();
					}
				}
				catch { }

				objResultado.Gravou = false;
				objResultado.Motivo = ex.Message;
			}

			return objResultado;
		}

		//--------------------------------------------------------------------
		// Montagem da nota

		/// <summary>A nota para uma CI, já conferida. Série e tipo de movimento
		/// sugeridos, vendedor e vendedor efetivo vêm no retorno da
		/// procedure.</summary>
		private Nota_CI _Montar(DataRow dr, List<DataRow> listItens)
		{
			Nota_CI objNota = new Nota_CI
			{
				CI_ID = Convert.ToInt32(dr["CI_ID"]),
				CI_Numero = dr["CI_Numero"].ToString().Trim(),
				CI_Data = Convert.ToDateTime(dr["CI_Data"]),
				CI_Filial = dr["CI_Filial"].ToString().Trim(),
				Destinatario = dr["Destinatario"].ToString().Trim(),
				Destinatario_Fornecedor = (Convert.ToInt32(dr["Destinatario_Fornecedor"]) == 1),
				Destinatario_Nome = dr["Destinatario_Nome"].ToString().Trim(),
				Tipo_Movimento_CI = dr["Tipo_Movimento_CI"].ToString().Trim(),
				Tipo_Movimento_CI_Descricao = dr["Tipo_Movimento_CI_Descricao"].ToString().Trim(),
				Direcao_CI = dr["Direcao_CI"].ToString().Trim()
			};

			// Any situation other than "4" is reported as not emitted, and the note is left
			// without a Nota.
			if (dr["Situacao_CI"].ToString().Trim() != "4")
			{
				objNota.Pendencias.Add("A CI " + objNota.CI_Numero + " não está emitida.");
				return objNota;
			}

			// A link that is already valid blocks the note. The CI can be listed again only after
			// it is removed from the batch.
			if (Convert.ToInt32(dr["Vinculo_Valendo"]) == 1)
			{
				objNota.Pendencias.Add("A CI " + objNota.CI_Numero + " já tem NF-e coligada, talvez gravada por outro usuário. Tire do lote e atualize a lista.");
				return objNota;
			}

			if (listItens.Count == 0)
			{
				objNota.Pendencias.Add("A CI " + objNota.CI_Numero + " não tem item de mercadoria. Serviço não vai na NF-e.");
				return objNota;
			}

			// The suggested series counts only if it is among the loaded series. Otherwise the
			// header gets an empty series and Conferir asks for one.
			Serie_NFe objSerie = Series.FirstOrDefault(s => (s.Serie == dr["Serie_Sugerida"].ToString().Trim()));

			Nota_Fiscal_Propria_Inclusao objInclusao = new Nota_Fiscal_Propria_Inclusao(mySessao, myConexao);
			objNota.Nota = objInclusao;

			// The nota is opened under the filial of the suggested series, falling back to the
			// CI's filial when there is no suggestion.
			Exception exErro = objInclusao.Novo(objSerie != null ? objSerie.Filial : objNota.CI_Filial);
			if (exErro != null)
			{
				objNota.Pendencias.Add(exErro.Message);
				return objNota;
			}

			string sTipo = dr["Tipo_Movimento_Sugerido"].ToString().Trim();
			// The suggested type is accepted only if it has the same direction as the CI, using
			// the same filter as Definir_Tipo_Movimento.
			Tipo_Movimento_NFe objTipo = Tipos_Movimento_Da_CI(objNota).FirstOrDefault(t => (t.Tipo_Movimento == sTipo));

			exErro = objInclusao.Alterar_Cabecalho(delegate (Nota_Fiscal_Propria_Inclusao.Cabecalho_Nota c)
			{
				c.Serie = (objSerie != null ? objSerie.Serie : string.Empty);
				c.Tipo_Movimento = (objTipo != null ? objTipo.Tipo_Movimento : string.Empty);
				c.Destinatario_Tipo = (objNota.Destinatario_Fornecedor ? Nota_Fiscal_Propria_Inclusao.eDestinatario_Tipo.Fornecedor : Nota_Fiscal_Propria_Inclusao.eDestinatario_Tipo.Cliente);
				c.Destinatario = objNota.Destinatario;
				c.Vendedor = dr["Vendedor"].ToString().Trim();
				c.Vendedor_Efetivo = dr["Vendedor_Efetivo"].ToString().Trim();
			});
			if (exErro != null)
			{
				objNota.Pendencias.Add(exErro.Message);
				return objNota;
			}

			// The origin is cleared when the suggestion was not accepted, so an empty value never
			// shows an origin.
			objNota.Serie_Origem = (objSerie != null ? dr["Serie_Origem"].ToString().Trim() : string.Empty);
			objNota.Tipo_Movimento_Origem = (objTipo != null ? dr["Tipo_Movimento_Origem"].ToString().Trim() : string.Empty);

			if (objInclusao.Dados != null)
			{
				objInclusao.Dados.Observacoes_Internas = "CI nº " + objNota.CI_Numero;
			}

			foreach (DataRow dr_Item in listItens)
			{
				decimal dUnitario = Convert.ToDecimal(dr_Item["Unitario_Sugerido"]);

				Nota_Fiscal_Propria_Inclusao.Item_Nota objItemNota = objInclusao.Adicionar_Item(dr_Item["Produto"].ToString().Trim(), Convert.ToDecimal(dr_Item["Quantidade"]), dUnitario);

				string sDescricao = dr_Item["Descricao"].ToString().Trim();
				if (sDescricao != string.Empty)
				{
					objItemNota.Descricao = sDescricao;
				}

				objNota.Itens.Add(new Item_CI
				{
					Sequencia = objItemNota.Sequencia,
					Item_CI_ID = Convert.ToInt32(dr_Item["Item_ID"]),
					Produto = objItemNota.Produto,
					Produto_Codigo = dr_Item["Produto_Codigo"].ToString().Trim(),
					Unitario_CI = Convert.ToDecimal(dr_Item["Unitario_CI"]),
					Unitario_Origem = (dUnitario > 0 ? dr_Item["Unitario_Origem"].ToString().Trim() : string.Empty)
				});
			}

			// A thrown error is added as a pendência, so a note that fails to build still enters
			// the batch, blocked.
			exErro = Conferir(objNota);
			if (exErro != null)
			{
				objNota.Pendencias.Add(exErro.Message);
			}

			return objNota;
		}

		/// <summary>Troca a série da nota e a filial, pela filial da série.</summary>
		private Exception _Aplicar_Serie(Nota_CI objNota, Serie_NFe objSerie)
		{
			return objNota.Nota.Alterar_Cabecalho(delegate (Nota_Fiscal_Propria_Inclusao.Cabecalho_Nota c)
			{
				c.Filial = objSerie.Filial;
				c.Serie = objSerie.Serie;
			});
		}

		/// <summary>DBNull para texto em branco do filtro da consulta.</summary>
		private static object _Ou_Nulo(string sValor)
		{
			// A null or whitespace-only string counts as blank.
			string s = (sValor ?? string.Empty).Trim();
			return (s == string.Empty ? (object)DBNull.Value : s);
		}

		//--------------------------------------------------------------------
		// Tipos da rotina

		/// <summary>Série da NF-e e a filial à qual a série pertence: a
		/// emitente da nota.</summary>
		public class Serie_NFe
		{
			/// <summary>O combo mostra a descrição.</summary>
			public override string ToString() => Descricao;

			public string Serie { get; internal set; } = string.Empty;
			public string Descricao { get; internal set; } = string.Empty;
			public string Filial { get; internal set; } = string.Empty;
		}

		/// <summary>Tipo de movimento da NF-e, com a direção para combinar com
		/// a CI.</summary>
		public class Tipo_Movimento_NFe
		{
			/// <summary>O combo mostra a descrição.</summary>
			public override string ToString() => Descricao;

			public string Tipo_Movimento { get; internal set; } = string.Empty;
			public string Descricao { get; internal set; } = string.Empty;
			public string Direcao { get; internal set; } = string.Empty;
		}

		/// <summary>Item da NF-e, ligado ao item da CI, com o unitário que
		/// veio da CI e a procedência do unitário na nota.</summary>
		public class Item_CI
		{
			/// <summary>Sequência do item na NF-e, para os ajustes.</summary>
			public int Sequencia { get; internal set; }
			public int Item_CI_ID { get; internal set; }
			public string Produto { get; internal set; } = string.Empty;
			public string Produto_Codigo { get; internal set; } = string.Empty;
			public decimal Unitario_CI { get; internal set; }
			/// <summary>Vazio sem unitário, a origem sugerida ou Digitado.</summary>
			public string Unitario_Origem { get; internal set; } = string.Empty;
		}

		/// <summary>Uma CI do lote e a NF-e que sai dela. A nota vem montada
		/// com a série e o tipo de movimento sugeridos; o usuário ajusta, e a
		/// conferência decide se pode gravar.</summary>
		public class Nota_CI
		{
			public int CI_ID { get; internal set; }
			public string CI_Numero { get; internal set; } = string.Empty;
			public DateTime CI_Data { get; internal set; }
			public string CI_Filial { get; internal set; } = string.Empty;
			public string Destinatario { get; internal set; } = string.Empty;
			public string Destinatario_Nome { get; internal set; } = string.Empty;
			/// <summary>Verdadeiro com destinatário fornecedor, falso com cliente.</summary>
			public bool Destinatario_Fornecedor { get; internal set; }
			public string Tipo_Movimento_CI { get; internal set; } = string.Empty;
			public string Tipo_Movimento_CI_Descricao { get; internal set; } = string.Empty;
			/// <summary>Direção da CI: entrada ou saída.</summary>
			public string Direcao_CI { get; internal set; } = string.Empty;
			public List<Item_CI> Itens { get; } = new List<Item_CI>();

			/// <summary>A nota em montagem; null quando a CI não chegou a ser
			/// montada.</summary>
			public Nota_Fiscal_Propria_Inclusao Nota { get; internal set; }

			/// <summary>Série escolhida na nota.</summary>
			public string Serie => (Nota?.Cabecalho.Serie ?? string.Empty);
			/// <summary>Filial emitente da nota.</summary>
			public string Filial_Emissora => (Nota?.Cabecalho.Filial ?? string.Empty);
			public string Tipo_Movimento => (Nota?.Cabecalho.Tipo_Movimento ?? string.Empty);

			/// <summary>De onde veio cada ajuste.</summary>
			public string Serie_Origem { get; internal set; } = string.Empty;
			public string Tipo_Movimento_Origem { get; internal set; } = string.Empty;

			/// <summary>Restrições que impedem gravar.</summary>
			public List<string> Pendencias { get; } = new List<string>();
			/// <summary>Avisos da conferência.</summary>
			public List<string> Alertas { get; } = new List<string>();

			public bool Pode_Gravar => (Pendencias.Count == 0);
			public string Pendencia_Texto => string.Join(" ", Pendencias);
		}

		/// <summary>Resultado da gravação de uma CI do lote.</summary>
		public class Resultado_CI
		{
			public int CI_ID { get; internal set; }
			public bool Gravou { get; internal set; }
			public string CI_Numero { get; internal set; } = string.Empty;
			public string Motivo { get; internal set; } = string.Empty;
			public int NFe_ID { get; internal set; }
			public decimal NFe_Total { get; internal set; }
			public List<string> Alertas { get; internal set; } = new List<string>();
		}
	}
}
