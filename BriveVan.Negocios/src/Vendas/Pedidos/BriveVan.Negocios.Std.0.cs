/*
 * Keeps the installments (duplicatas) of a sales order in memory and works out which ones to
 * insert, update or delete. It also deletes a whole sales order after checking its restrictions.
 * Each installment keeps a text snapshot of its simple properties, and later changes are found by
 * comparing against it. Salvar deletes the removed installments first, then inserts or updates the
 * rest, records card data and recalculates the rebate. Confirmar_Gravacao or Desfazer_Gravacao
 * then either re-takes the snapshots or clears the IDs of rows inserted by that save.
 * Pedido_Venda_Exclusao.Excluir runs stored procedures in one transaction, puts quotation
 * quantities back and gathers warnings for the caller.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace BriveVan.Negocios.Vendas.Pedidos
{
	/// <summary>
	/// Wraps one installment and tells whether it is new (no ID) or changed since its last
	/// snapshot.
	/// </summary>
	public class Pedido_Venda_Duplicata
	{
		/// <summary>
		/// Snapshot of property name to invariant-culture text; null until Confirmar_Gravacao runs,
		/// and a null snapshot makes Alterada report true.
		/// </summary>
		private Dictionary<string, string> myFoto;

		/// <summary>
		/// Public, readable, non-indexed instance properties declared on the installment type
		/// itself whose type is exactly string, int, decimal or DateTime. Nullable types such as
		/// int? don't match, so they take no part in change detection.
		/// </summary>
		private static readonly PropertyInfo[] myPropriedades_Foto = typeof(clsPedido_Venda_Duplicata).GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly).Where(delegate (PropertyInfo p)
		{
			if (p.CanRead && p.GetIndexParameters().Length == 0)
			{
				if (!(p.PropertyType == typeof(string)) && !(p.PropertyType == typeof(int)) && !(p.PropertyType == typeof(decimal)))
				{
					return p.PropertyType == typeof(DateTime);
				}
				return true;
			}
			return false;
		}).ToArray();

		public clsPedido_Venda_Duplicata Item
		{
			get;
			private set;
		}

		/// <summary>
		/// An empty or whitespace ID means the row has never been stored, so Salvar inserts it
		/// rather than updating it.
		/// </summary>
		public bool Nova => Item.ID.IsNullOrWhiteSpace();

		public bool Alterada
		{
			get
			{
				if (Nova || myFoto == null)
				{
					return true;
				}
				// The new snapshot has the same keys as the stored one, because both come from the
				// same property list, so the indexer lookup finds every key.
				foreach (KeyValuePair<string, string> item in _Fotografar())
				{
					if (myFoto[item.Key] != item.Value)
					{
						return true;
					}
				}
				return false;
			}
		}

		/// <summary>
		/// Only rows read from the database get a snapshot here; rows built with bCarregada false
		/// stay Alterada until confirmed.
		/// </summary>
		public Pedido_Venda_Duplicata(clsPedido_Venda_Duplicata objDuplicata, bool bCarregada)
		{
			Item = objDuplicata;
			if (bCarregada)
			{
				Confirmar_Gravacao();
			}
		}

		internal void Confirmar_Gravacao()
		{
			myFoto = _Fotografar();
		}

		private Dictionary<string, string> _Fotografar()
		{
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			PropertyInfo[] array = myPropriedades_Foto;
			foreach (PropertyInfo propertyInfo in array)
			{
				object value = propertyInfo.GetValue(Item);
				if (value is decimal)
				{
					// Dividing by this one-valued decimal drops trailing zeros, so 2.500m and 2.5m
					// both become "2.5" and a change of scale alone is not counted as a change.
					value = (decimal)value / 1.0000000000000000000000000000m;
				}
				// Null is stored as a one-character marker so that it differs from any empty
				// string value.
				dictionary[propertyInfo.Name] = ((value != null) ? Convert.ToString(value, CultureInfo.InvariantCulture) : "\0");
			}
			return dictionary;
		}
	}
	/// <summary>
	/// Holds an order's installments plus two side lists: rows queued for deletion and rows
	/// inserted by the last Salvar.
	/// </summary>
	public class Pedido_Venda_Duplicatas : ClasseBaseConexao, INotifyPropertyChanged
	{
		private List<Pedido_Venda_Duplicata> myExcluidas = new List<Pedido_Venda_Duplicata>();

		/// <summary>
		/// Filled only by Salvar; Desfazer_Gravacao uses it to turn those rows back into new ones.
		/// </summary>
		private List<Pedido_Venda_Duplicata> myIncluidas = new List<Pedido_Venda_Duplicata>();

		private List<Pedido_Venda_Duplicata> myDuplicatas = new List<Pedido_Venda_Duplicata>();

		public event PropertyChangedEventHandler PropertyChanged;

		private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
		{
			this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		public clsPedido_Venda Pedido
		{
			get;
			set;
		}

		public List<Pedido_Venda_Duplicata> Duplicatas
		{
			get
			{
				return myDuplicatas;
			}
			private set
			{
				myDuplicatas = value;
				NotifyPropertyChanged("Duplicatas");
			}
		}

		public Pedido_Venda_Duplicatas(clsSessao objSessao)
			: base(objSessao)
		{
		}

		public Pedido_Venda_Duplicatas(clsSessao objSessao, string sString_Conexao)
			: base(objSessao, sString_Conexao)
		{
		}

		public Pedido_Venda_Duplicatas(clsSessao objSessao, ConexaoSqlClient objConexao)
			: base(objSessao, objConexao)
		{
		}

		/// <summary>
		/// Replaces the list with the order's stored installments, each snapshotted at once, and
		/// clears pending deletions. Errors are returned, not thrown, and null means success.
		/// </summary>
		public Exception Carregar(clsPedido_Venda objPedido)
		{
			try
			{
				myDuplicatas = new List<Pedido_Venda_Duplicata>();
				myExcluidas = new List<Pedido_Venda_Duplicata>();
				Pedido = objPedido;
				foreach (clsPedido_Venda_Duplicata item in clsPedido_Venda_Duplicata.Carregar_Por_Pedido(GlobalUtil.Sessao.Sessao_Atual, myConexao, objPedido.Pkey))
				{
					myDuplicatas.Add(new Pedido_Venda_Duplicata(item, bCarregada: true));
				}
				NotifyPropertyChanged("Duplicatas");
				return null;
			}
			catch (Exception ex)
			{
				return ex;
			}
		}

		public Pedido_Venda_Duplicata Adicionar(clsPedido_Venda_Duplicata objDuplicata)
		{
			Pedido_Venda_Duplicata pedido_Venda_Duplicata = new Pedido_Venda_Duplicata(objDuplicata, bCarregada: false);
			myDuplicatas.Add(pedido_Venda_Duplicata);
			NotifyPropertyChanged("Duplicatas");
			return pedido_Venda_Duplicata;
		}

		/// <summary>
		/// Blanks every ID so the next Salvar inserts all installments as new rows, and drops
		/// pending deletions.
		/// </summary>
		internal void Preparar_Copia()
		{
			myExcluidas = new List<Pedido_Venda_Duplicata>();
			foreach (Pedido_Venda_Duplicata myDuplicata in myDuplicatas)
			{
				myDuplicata.Item.ID = string.Empty;
			}
		}

		/// <summary>
		/// Only rows that were already stored are queued for deletion; new rows simply vanish. The
		/// change notice fires even when the item was not in the list.
		/// </summary>
		public void Remover(Pedido_Venda_Duplicata d)
		{
			if (myDuplicatas.Remove(d) && !d.Nova)
			{
				myExcluidas.Add(d);
			}
			NotifyPropertyChanged("Duplicatas");
		}

		/// <summary>
		/// Returns the exception instead of throwing and commits nothing itself; the connection's
		/// transaction belongs to the caller.
		/// </summary>
		public Exception Salvar()
		{
			myIncluidas = new List<Pedido_Venda_Duplicata>();
			try
			{
				// Deletions run before inserts and updates.
				foreach (Pedido_Venda_Duplicata myExcluida in myExcluidas)
				{
					((ClasseBase)myExcluida.Item).Conexao = myConexao;
					myExcluida.Item.Excluir();
				}
				foreach (Pedido_Venda_Duplicata myDuplicata in myDuplicatas)
				{
					// Card data counts as a reason to write even when no snapshot property
					// changed.
					if (myDuplicata.Alterada || myDuplicata.Item.Cartao_Informado != null)
					{
						((ClasseBase)myDuplicata.Item).Conexao = myConexao;
						// A new row is tied to the current order before insertion and remembered
						// in myIncluidas.
						if (myDuplicata.Nova)
						{
							myDuplicata.Item.Pedido_Venda = Pedido;
							myDuplicata.Item.Inserir();
							myIncluidas.Add(myDuplicata);
						}
						else if (myDuplicata.Alterada)
						{
							myDuplicata.Item.Atualizar();
						}
						// Runs for every row written here, whether it was inserted, updated or
						// only carried card data.
						myDuplicata.Item.Gravar_Cartao();
					}
				}
				// The rebate is recalculated once per save, after all installment writes.
				clsPedido_Venda_Duplicata.Calcular_Rebate(myConexao, Pedido.Pkey);
				return null;
			}
			catch (Exception ex)
			{
				return ex;
			}
		}

		/// <summary>
		/// Reloads each row from the database, clears its card data and re-snapshots it, so a
		/// following Alterada check returns false until the next edit.
		/// </summary>
		internal void Confirmar_Gravacao()
		{
			myExcluidas.Clear();
			myIncluidas.Clear();
			foreach (Pedido_Venda_Duplicata myDuplicata in myDuplicatas)
			{
				((ClasseBase)myDuplicata.Item).Conexao = myConexao;
				myDuplicata.Item.Carregar();
				myDuplicata.Item.Cartao_Informado = null;
				myDuplicata.Confirmar_Gravacao();
			}
		}

		/// <summary>
		/// Blanking the IDs makes the inserted rows Nova again, so a retried Salvar inserts them
		/// anew.
		/// </summary>
		internal void Desfazer_Gravacao()
		{
			foreach (Pedido_Venda_Duplicata myIncluida in myIncluidas)
			{
				myIncluida.Item.ID = string.Empty;
			}
			myIncluidas.Clear();
		}
	}
	public static class Pedido_Venda_Exclusao
	{
		public class Resultado
		{
			public int Pedido_ID
			{
				get;
				internal set;
			}

			public string Pedido_Numero
			{
				get;
				internal set;
			} = string.Empty;


			public List<string> Avisos
			{
				get;
				internal set;
			} = new List<string>();

		}

		/// <summary>
		/// SQL error numbers from the delete procedure that are reported to the user as informative
		/// messages.
		/// </summary>
		private const int cntERRO_IMPEDIMENTO = 52253;

		private const int cntERRO_LIGACAO = 52254;

		private const string cntDELETE_SELO_VALIDATE = "DELETE_SELO_VALIDATE";

		private const string cntMEMO_HISTORICO = "SISTEMA: PEDIDO DE VENDA NÚMERO {0} EXCLUÍDO. AS QUANTIDADES DELE VOLTARAM AO ORÇAMENTO";

		private const string cntFONTE = "BriveVan.Negocios.Vendas.Pedidos.Pedido_Venda_Exclusao";

		/// <summary>
		/// Builds the list of restrictions on deleting a sales order; when the parameter reads "1",
		/// an authorization requirement is added. A connection opened here is closed in finally.
		/// </summary>
		public static Exception Validar(out List<clsRestricoes_Item> restricoes, ConexaoSqlClient objConexao = null)
		{
			restricoes = new List<clsRestricoes_Item>();
			bool bDispose = false;
			try
			{
				if (objConexao == null)
				{
					objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
					bDispose = true;
				}
				if (clsParametro.Pegar(objConexao, cntDELETE_SELO_VALIDATE, "0").Valor.ToString().Trim() == "1")
				{
					restricoes.Add(new clsRestricoes_Item
					{
						Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao,
						Descricao = "A exclusão do pedido de venda requer autorização.",
						Diretiva = "DRTV_PV_EXCLUIR"
					});
				}
				return null;
			}
			catch (Exception result)
			{
				return result;
			}
			finally
			{
				if (bDispose && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
				{
					objConexao.Fechar();
				}
			}
		}

		/// <summary>
		/// Returns null on success, a Venda_Restricoes_Exception when restrictions remain, or any
		/// other failure as the returned exception.
		/// </summary>
		public static Exception Excluir(int iSelo_ID, List<clsRestricoes_Item> autorizacoes, out Resultado resultado, ConexaoSqlClient objConexao = null)
		{
			resultado = new Resultado
			{
				Pedido_ID = iSelo_ID
			};
			bool bDispose = false;
			bool bTransacao = false;
			try
			{
				if (objConexao == null)
				{
					objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
					bDispose = true;
				}
				Exception exception = Validar(out var restricoes, objConexao);
				if (exception != null)
				{
					return exception;
				}
				// A restriction stays blocking if it is Nao_Permitido, if no authorizations were
				// passed, or if none is Autorizado with the same description and directive (null
				// counts as empty). Example: Requer_Autorizacao with directive DRTV_PV_EXCLUIR
				// plus a matching Autorizado entry is dropped, so the deletion goes ahead.
				List<clsRestricoes_Item> list = (from r in restricoes
				where r.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido || autorizacoes == null || !autorizacoes.Any((clsRestricoes_Item a) => a.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Autorizado && a.Descricao == r.Descricao && (a.Diretiva ?? string.Empty) == (r.Diretiva ?? string.Empty))
				select r).ToList();
				if (list.Count > 0)
				{
					return new Venda_Restricoes_Exception(list);
				}
				objConexao.Transacao_Begin();
				bTransacao = true;
				// Warnings from removing production orders are collected inside the same
				// transaction.
				resultado.Avisos.AddRange(Pedido_Venda.Excluir_OPs_Sem_Movimento_Pedido(objConexao, iSelo_ID));
				Stored_Procedure stored_Procedure = new Stored_Procedure("sp_Negocios_Pedido_Venda_Excluir");
				stored_Procedure.Adicionar_Parametro("@selo_id", SqlDbType.Int, iSelo_ID);
				DataSet retorno_DataSet;
				// Only the two listed error numbers become informative messages; any other error
				// reaches the outer catch and rolls back.
				try
				{
					objConexao.Carregar_Stored_Procedure(stored_Procedure);
				}
				catch (Microsoft.Data.SqlClient.SqlException ex) when (ex.Number == cntERRO_IMPEDIMENTO || ex.Number == cntERRO_LIGACAO)
				{
					throw new MensagemInformativa_Exception(ex.Message);
				}
				retorno_DataSet = stored_Procedure.Retorno_DataSet;
				// Table 0 holds a single row with the order number and item count; table 1 lists
				// quotations to restore; table 2 lists quotations converted without item links.
				DataRow dataRow = retorno_DataSet.Tables[0].Rows[0];
				resultado.Pedido_Numero = dataRow["numero"].ToString();
				foreach (DataRow row in retorno_DataSet.Tables[1].Rows)
				{
					_Devolver_Orcamento(objConexao, row, resultado);
				}
				foreach (DataRow row2 in retorno_DataSet.Tables[2].Rows)
				{
					resultado.Avisos.Add($"O orçamento {row2["sebu_docu_numb"]} foi convertido pelo sistema anterior, sem a ligação dos itens, e continua com as quantidades convertidas.");
				}
				Pedido_Venda.Registrar_Evento(objConexao, eEventos.Pedido_Venda_Excluido, cntFONTE, iSelo_ID, resultado.Pedido_Numero, $"Pedido de venda excluído com {dataRow["itens"]} item(ns).", new KeyValuePair<string, string>("Itens", dataRow["itens"].ToString()), new KeyValuePair<string, string>("Orcamentos_Devolvidos", string.Join(", ", from r in retorno_DataSet.Tables[1].Rows.Cast<DataRow>()
				select r["sebu_docu_numb"].ToString())));
				objConexao.Transacao_Commit(false);
				bTransacao = false;
				return null;
			}
			catch (Exception result)
			{
				// When this method opened the connection, it unwinds every open transaction level;
				// otherwise it rolls back only once, leaving outer levels to the caller.
				if (bTransacao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
				{
					if (bDispose)
					{
						while (objConexao.Contador_Transacoes > 0)
						{
							objConexao.Transacao_Rollback();
						}
					}
					else
					{
						objConexao.Transacao_Rollback();
					}
				}
				// Warnings gathered before the failure are discarded, since their work was rolled
				// back.
				resultado.Avisos.Clear();
				return result;
			}
			finally
			{
				if (bDispose && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
				{
					objConexao.Fechar();
				}
			}
		}

		/// <summary>
		/// Resets a quotation's position after its order is deleted and logs an event when the
		/// position changes.
		/// </summary>
		private static void _Devolver_Orcamento(ConexaoSqlClient objConexao, DataRow drOrcamento, Resultado resultado)
		{
			int iOrca_ID = Convert.ToInt32(drOrcamento["sebu_id"]);
			string text = drOrcamento["sebu_docu_numb"].ToString();
			Stored_Procedure stored_Procedure = new Stored_Procedure("sp_Negocios_Orcamento_Conversao_Posicao");
			stored_Procedure.Adicionar_Parametro("@sebu_id", SqlDbType.Int, iOrca_ID);
			objConexao.Carregar_Stored_Procedure(stored_Procedure);
			// A quotation with no position data is skipped, with no warning added.
			if (stored_Procedure.Retorno_DataSet.Tables.Count == 0 || stored_Procedure.Retorno_DataSet.Tables[0].Rows.Count == 0)
			{
				return;
			}
			DataRow dataRow = stored_Procedure.Retorno_DataSet.Tables[0].Rows[0];
			string text2 = dataRow["atual"].ToString();
			// The destination position is used only when the row is flagged convertido_restante
			// and a destination exists; otherwise the current position is kept.
			string text3 = (Convert.ToBoolean(drOrcamento["convertido_restante"]) && dataRow["destino"].ToString() != string.Empty) ? dataRow["destino"].ToString() : text2;
			Stored_Procedure stored_Procedure2 = new Stored_Procedure("sp_Negocios_Orcamento_Posicao_Gravar");
			stored_Procedure2.Adicionar_Parametro("@sebu_pkey", SqlDbType.UniqueIdentifier, (Guid)dataRow["sebu_pkey"]);
			// An empty position is sent as SQL NULL.
			stored_Procedure2.Adicionar_Parametro("@bupo_dest_fkey", SqlDbType.Char, (!(text3 == string.Empty)) ? ((object)text3) : DBNull.Value);
			stored_Procedure2.Adicionar_Parametro("@sbpo_data_proxima_acao", SqlDbType.DateTime, DBNull.Value);
			stored_Procedure2.Adicionar_Parametro("@sbpo_memo", SqlDbType.VarChar, string.Format(cntMEMO_HISTORICO, resultado.Pedido_Numero));
			stored_Procedure2.Adicionar_Parametro("@sbpo_email", SqlDbType.VarChar, string.Empty);
			stored_Procedure2.Adicionar_Parametro("@sbpo_telefone", SqlDbType.VarChar, string.Empty);
			stored_Procedure2.Adicionar_Parametro("@sbpo_cconc_id", SqlDbType.Int, DBNull.Value);
			stored_Procedure2.Adicionar_Parametro("@sbpo_cvmpr_id", SqlDbType.Int, DBNull.Value);
			stored_Procedure2.Adicionar_Parametro("@sbpo_cuse_fkey", SqlDbType.Char, GlobalUtil.Sessao.Sessao_Atual.Usuario.ID);
			objConexao.Carregar_Stored_Procedure(stored_Procedure2);
			// When the position stays the same, no event is logged, but the warning below is still
			// added.
			if (text3 != text2)
			{
				GlobalUtil.Seguranca.Registrar_Evento(objConexao, eEventos.Orcamento_Posicao_Alterada, cntFONTE, "Orçamento " + text, iOrca_ID.ToString(), $"Posição: {((text2 == string.Empty) ? "(sem posição)" : $"{text2} - {dataRow["atual_nome"]}")} -> {text3} - {dataRow["destino_nome"]}", (List<clsRestricoes_Item>)null, new KeyValuePair<string, string>("Acao", "Exclusao_Pedido"));
			}
			resultado.Avisos.Add("O orçamento " + text + " voltou a ter as quantidades deste pedido pendentes, e pode gerar outro pedido.");
		}
	}
}
