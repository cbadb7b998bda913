/*
 * Loads one vale with its items for the cancellation screen, then cancels the chosen quantities.
 * Carregar reads a header table and an item table, pre-fills each item's quantity to cancel and
 * sets Carregado. Cancelar requires that flag and an already open inherited connection. It sends
 * the nonzero quantities as XML to a stored procedure inside a transaction, turns returned
 * blocking reasons into one informative exception and logs an event listing what was cancelled.
 * Both methods report failure by returning the exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;

namespace BriveVan.Negocios.Faturamento.Vale
{
	/// <summary>
	/// Cancelamento de itens de um vale pela tela de Manutenção de Vales: todo o
	/// cancelamento ocorre em único passe transacional, sob a conexão fornecida.
	/// </summary>
	public class Vale_Cancelamento : ClasseBaseConexao
	{
		public bool Carregado { get; private set; }
		public string Pkey { get; private set; } = string.Empty;
		public string Codigo { get; private set; } = string.Empty;
		public DateTime Emissao { get; private set; } = DateTime.MinValue;
		public string Cliente { get; private set; } = string.Empty;
		public List<Vale_Cancelamento_Item> Itens { get; private set; } = new List<Vale_Cancelamento_Item>();

		public Vale_Cancelamento(clsSessao objSessao)
			: base(objSessao)
		{
		}

		public Vale_Cancelamento(clsSessao objSessao, string sString_Conexao)
			: base(objSessao, sString_Conexao)
		{
		}

		public Vale_Cancelamento(clsSessao objSessao, ConexaoSqlClient objConexao)
			: base(objSessao, objConexao)
		{
		}

		/// <summary>
		/// Carrega o vale e seus itens para a tela de cancelamento.
		/// </summary>
		public Exception Carregar(string sVale_Pkey, string sItem_Unico_Pkey = "")
		{
			try
			{
				// Reset first, so a failed or rejected load leaves Carregado false and Cancelar
				// refuses to run on stale data.
				Carregado = false;
				Itens = new List<Vale_Cancelamento_Item>();
				// A blank or non-GUID key is rejected here without calling the database.
				if (!Guid.TryParse(sVale_Pkey, out Guid gVale))
					return new MensagemInformativa_Exception("Vale não informado.");

				Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Vale_Cancelamento_Carregar");
				objSP.Adicionar_Parametro("@buac_pkey", System.Data.SqlDbType.UniqueIdentifier, gVale);
				myConexao.Carregar_Stored_Procedure(objSP);
				DataSet objRetorno = objSP.Retorno_DataSet;

				// Table 0 is the header, of which only the first row is used; table 1 holds the
				// items.
				if (objRetorno.Tables[0].Rows.Count == 0)
					return new MensagemInformativa_Exception("O vale não foi encontrado. Ele pode ter sido excluído depois que a lista foi atualizada.");

				DataRow objCabecalho = objRetorno.Tables[0].Rows[0];
				Pkey = objCabecalho["Pkey"].ToString();
				Codigo = objCabecalho["Codigo"].ToString();
				Emissao = Convert.ToDateTime(objCabecalho["Emissao"]);
				Cliente = objCabecalho["Cliente"].ToString();

				bool bUm_Item_Apenas = !string.IsNullOrWhiteSpace(sItem_Unico_Pkey);
				foreach (DataRow objRow in objRetorno.Tables[1].Rows)
				{
					Vale_Cancelamento_Item item = new Vale_Cancelamento_Item();
					item.GridCol_Pkey = objRow["GridCol_Pkey"].ToString();
					item.GridCol_Sequencia = Convert.ToInt32(objRow["GridCol_Sequencia"]);
					item.GridCol_Produto_Codigo = objRow["GridCol_Produto_Codigo"].ToString();
					item.GridCol_Produto = objRow["GridCol_Produto"].ToString();
					item.GridCol_Unidade = objRow["GridCol_Unidade"].ToString();
					item.GridCol_Almoxarifado = objRow["GridCol_Almoxarifado"].ToString();
					item.GridCol_Pendente = Convert.ToDecimal(objRow["GridCol_Pendente"]);
					item.GridCol_Unitario = Convert.ToDecimal(objRow["GridCol_Unitario"]);
					item.Volta_Estoque = Convert.ToBoolean(objRow["GridCol_Volta_Estoque"]);
					item.Com_Lote = Convert.ToBoolean(objRow["GridCol_Com_Lote"]);
					// Lote items are never preselected. With no single-item key, every other item
					// starts at its full pending quantity; with a key, only the item matching it
					// case-insensitively does. Example: A pending 5, B pending 2 with lote, A's
					// key given: A gets 5, B gets 0.
					bool bSelecionado = !item.Com_Lote
						&& (!bUm_Item_Apenas || string.Equals(item.GridCol_Pkey, sItem_Unico_Pkey, StringComparison.OrdinalIgnoreCase));
					item.GridCol_Cancelar = bSelecionado ? item.GridCol_Pendente : 0M;
					Itens.Add(item);
				}

				objRetorno.Dispose();

				Carregado = true;
				return null;
			}
			catch (Exception ex)
			{
				return ex;
			}
		}

		/// <summary>
		/// Cancela os itens informados em um único passe transacional. Se a validação
		/// apontar bloqueios, nada é alterado e os motivos são devolvidos na mensagem.
		/// </summary>
		public Exception Cancelar(List<Vale_Cancelamento_Item> listItens, string sLog_Fonte, out List<Vale_Cancelamento.Item_Cancelado> listCancelados)
		{
			listCancelados = null;
			try
			{
				// The inherited connection must already be open; this method does not open it.
				if (myConexao is null || myConexao.Estado_Conexao != ConnectionState.Open)
					return new MensagemInformativa_Exception("Não há conexão aberta para cancelar o vale.");

				if (!Carregado)
					return new MensagemInformativa_Exception("Vale não carregado.");

				List<Vale_Cancelamento.Item_Cancelado> listFeitos = new List<Vale_Cancelamento.Item_Cancelado>();

				// The rollback loop below stops once the counter is back to this value, so it only
				// rolls back levels begun inside this method.
				int iContador_Antes = myConexao.Contador_Transacoes;

				try
				{
					myConexao.Transacao_Begin();

					Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Vale_Cancelamento_Executar");
					objSP.Adicionar_Parametro("@buac_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
					objSP.Adicionar_Parametro("@Itens", System.Data.SqlDbType.Xml, Montar_Itens_Xml(listItens));
					if (myUsuario is not null && !string.IsNullOrWhiteSpace(myUsuario.ID))
						objSP.Adicionar_Parametro("@cuse_pkey", System.Data.SqlDbType.Char, myUsuario.ID);
					else
						objSP.Adicionar_Parametro("@cuse_pkey", System.Data.SqlDbType.Char, DBNull.Value);
					objSP.Adicionar_Parametro("@Somente_Validar", System.Data.SqlDbType.Bit, false);

					myConexao.Carregar_Stored_Procedure(objSP);
					DataSet objRetorno = objSP.Retorno_DataSet;

					// Any row in table 1 is a blocking reason. Throwing here routes control
					// through the inner catch, which rolls back before the message is returned.
					if (objRetorno.Tables[1].Rows.Count > 0)
						throw Montar_Bloqueio(objRetorno.Tables[1]);

					// Table 2 lists what the procedure actually cancelled, and that list, not the
					// requested one, is what the event records.
					foreach (DataRow objRow in objRetorno.Tables[2].Rows)
					{
						listFeitos.Add(new Vale_Cancelamento.Item_Cancelado
						{
							Sequencia = Convert.ToInt32(objRow["Sequencia"]),
							Codigo = objRow["Codigo"].ToString(),
							Produto = objRow["Produto"].ToString(),
							Quantidade = Convert.ToDecimal(objRow["Quantidade"]),
							Volta_Estoque = Convert.ToBoolean(objRow["Volta_Estoque"])
						});
					}

					StringBuilder objItens = new StringBuilder();
					foreach (Vale_Cancelamento.Item_Cancelado objItem in listFeitos)
					{
						// Quantities are formatted for pt-BR with up to three decimals, e.g.
						// 1234.5 becomes "1.234,5" and 2 becomes "2".
						objItens.AppendLine($"{objItem.Sequencia} - {objItem.Codigo} - {objItem.Produto}: "
							+ objItem.Quantidade.ToString("#,##0.###", CultureInfo.GetCultureInfo("pt-BR"))
							+ (objItem.Volta_Estoque ? " (voltou ao estoque)" : " (sem estoque a devolver)"));
					}

					// Registered on the same connection before commit, so a failure here also goes
					// through the rollback path.
					GlobalUtil.Seguranca.Registrar_Evento(myConexao, eEventos.Faturamento_Vale_Cancelado,
						sLog_Fonte, Codigo, Pkey,
						$"Vale {Codigo} cancelado: {listFeitos.Count} item(ns)",
						null,
						new KeyValuePair<string, string>("Cliente", Cliente),
						new KeyValuePair<string, string>("Itens", objItens.ToString().TrimEnd()));

					myConexao.Transacao_Commit();
				}
				catch
				{
					try
					{
						// Rollback failures are swallowed so that the bare throw below rethrows
						// the original exception, such as the blocking message, with its stack
						// trace.
						while (myConexao.Contador_Transacoes > iContador_Antes)
							myConexao.Transacao_Rollback();
					}
					catch
					{
						// nada a fazer: aceita a falha original
					}

					throw;
				}

				// Assigned only after a successful commit; on any failure, listCancelados stays
				// null.
				listCancelados = listFeitos;
				return null;
			}
			catch (Exception ex)
			{
				return ex;
			}
		}

		private static string Montar_Itens_Xml(List<Vale_Cancelamento_Item> listItens)
		{
			XElement objXml = new XElement("r");

			// Zero quantities are omitted, including lote items as Carregar leaves them; if all
			// are zero, the result is an empty string. InvariantCulture writes 2.5 as q="2.5",
			// never "2,5".
			foreach (Vale_Cancelamento_Item item in listItens.Where(x => x.GridCol_Cancelar != 0M))
				objXml.Add(new XElement("i",
					new XAttribute("p", item.GridCol_Pkey),
					new XAttribute("q", item.GridCol_Cancelar.ToString(CultureInfo.InvariantCulture))));

			// Only the child elements are concatenated, without the r wrapper, e.g. <i p="K1"
			// q="2.5" /><i p="K2" q="1" />.
			return string.Concat(objXml.Elements().Select(x => x.ToString(SaveOptions.DisableFormatting)));
		}

		private MensagemInformativa_Exception Montar_Bloqueio(DataTable dtMotivos)
		{
			StringBuilder objMensagem = new StringBuilder();
			// One header line naming the vale code, then one bullet per Motivo row; TrimEnd drops
			// the final line break.
			objMensagem.AppendLine("Não é possível cancelar o vale " + Codigo + ":");
			foreach (DataRow objRow in dtMotivos.Rows)
				objMensagem.AppendLine($"• {objRow["Motivo"]}");

			return new MensagemInformativa_Exception(objMensagem.ToString().TrimEnd());
		}

		/// <summary>
		/// Resultado do cancelamento de um item (para o evento detalhado).
		/// </summary>
		public class Item_Cancelado
		{
			/// <summary>
			/// Setters are internal, so only code in this assembly, such as Cancelar, fills these
			/// values.
			/// </summary>
			public int Sequencia { get; internal set; }
			public string Codigo { get; internal set; } = string.Empty;
			public string Produto { get; internal set; } = string.Empty;
			public decimal Quantidade { get; internal set; }
			public bool Volta_Estoque { get; internal set; }
		}
	}

	/// <summary>
	/// Item do vale para o cancelamento: cancelar = quantidade a cancelar neste passe.
	/// </summary>
	public class Vale_Cancelamento_Item
	{
		public string GridCol_Pkey { get; set; } = string.Empty;
		public int GridCol_Sequencia { get; set; }
		public string GridCol_Produto_Codigo { get; set; } = string.Empty;
		public string GridCol_Produto { get; set; } = string.Empty;
		public string GridCol_Unidade { get; set; } = string.Empty;
		public string GridCol_Almoxarifado { get; set; } = string.Empty;
		public decimal GridCol_Pendente { get; set; }
		public decimal GridCol_Cancelar { get; set; }
		public decimal GridCol_Unitario { get; set; }
		/// <summary>
		/// Recomputed on every read and rounded to two decimals with Math.Round's default to-even
		/// rule, e.g. 3 × 0.335 = 1.005 gives 1.00.
		/// </summary>
		public decimal GridCol_Valor_Cancelar => System.Math.Round(GridCol_Cancelar * GridCol_Unitario, 2);
		public bool Volta_Estoque { get; set; }
		public bool Com_Lote { get; set; }
		public string GridCol_Volta_Estoque => Volta_Estoque ? "Sim" : "Não";
		public string GridCol_Observacao => Com_Lote ? "Com lote: não pode ser cancelado" : string.Empty;
	}
}
