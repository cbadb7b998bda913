/*
 * Loads a production order and the sales-order items or other orders linked to it ("dependents"),
 * and links, unlinks, reschedules or adds components through stored procedures on the shared
 * connection. Carregar builds a fresh clsOrdem_Producao, loads it by ID and Pkey, then fills
 * Dependentes through _Carregar_Dependentes. The instance write methods read myOrdem_Producao, so
 * Novo or Carregar must run first. Each write runs its procedure and its event-log record inside
 * one transaction. On failure it rolls back only if that transaction was begun and the connection
 * is still open, then rethrows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using EVRANO;

using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using CALTARIX.Std.Reflection;

using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;

using BriveVan.Negocios.Producao.Estrutura;

namespace BriveVan.Negocios.Producao.OP
{
	public class Ordem_Producao_Cabecalho : ClasseBaseConexao, INotifyPropertyChanged
	{
		#region "	EVENTOS	"

		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// CallerMemberName fills in the calling property's name, so the setters pass no argument.
		/// </summary>
		private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
		{
			if(PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		#endregion

		#region	PROPRIEDADES

		private clsOrdem_Producao myOrdem_Producao;
		public clsOrdem_Producao Ordem_Producao
		{
			get
			{
				return myOrdem_Producao;
			}
			set
			{
				myOrdem_Producao = value;
				NotifyPropertyChanged();
			}
		}

		private List<Dep> myDependentes;
		public List<Dep> Dependentes
		{
			get
			{
				return myDependentes;
			}
			set
			{
				myDependentes = value;
				NotifyPropertyChanged();
			}
		}

		/// <summary>
		/// Stays empty unless a loaded dependent row has seli_criticidade above zero.
		/// </summary>
		public string Mensagem_PV_Critico { get; private set; } = string.Empty;
		
		#endregion

		#region	CONSTRUTORES	

		public Ordem_Producao_Cabecalho( clsSessao objSessao)
			: base(objSessao)
		{

		}

		public Ordem_Producao_Cabecalho( clsSessao objSessao, String sString_Conexao) : base( objSessao, sString_Conexao) { }

		public Ordem_Producao_Cabecalho( clsSessao objSessao, ConexaoSqlClient objConexao) : base( objSessao, objConexao) { }
	
		#endregion

		#region	PUBLIC METHODS

		/// <summary>
		/// Assigns the field directly, so no PropertyChanged is raised, and Dependentes keeps
		/// whatever it held before.
		/// </summary>
		public void Novo()
		{
			myOrdem_Producao = new clsOrdem_Producao(GlobalUtil.Sessao.Sessao_Atual, myConexao);
		}

		public void Carregar(clsOrdem_Producao objOrdem_Producao)
		{
			myOrdem_Producao = new clsOrdem_Producao(GlobalUtil.Sessao.Sessao_Atual, myConexao);

			// int.MinValue marks an unsaved order: the new object then stays blank and Dependentes
			// is not reloaded.
			if(objOrdem_Producao.ID != int.MinValue)
			{
				myOrdem_Producao.ID = objOrdem_Producao.ID;
				myOrdem_Producao.Pkey = objOrdem_Producao.Pkey;

				myOrdem_Producao.Carregar();

				// Carregando objetos de referência	
				var produto = myOrdem_Producao.Produto;
				// Only the property reads matter here; the local values are not used afterwards.
				var tipo_mov_entr = myOrdem_Producao.Tipo_Movimento_Entrada;
				var tipo_mov_said = myOrdem_Producao.Tipo_Movimento_Saida;

				// Only the caller's ID is used by the reload, not its other fields.
				_Carregar_Dependentes(objOrdem_Producao);
			}
		}

		/// <summary>
		/// Rebuilds the dependents list from scratch and clears Mensagem_PV_Critico first. If
		/// several rows are critical, the last one wins.
		/// </summary>
		private void _Carregar_Dependentes( clsOrdem_Producao objOrdem_Producao)
		{
			// A new list is built each time, so earlier references to Dependentes keep the old
			// rows.
			myDependentes = new List<Dep>();
			Mensagem_PV_Critico = string.Empty;

			Stored_Procedure stored = new Stored_Procedure("sp_Negocios_Ordem_Producao_Cabecalho_Pegar_Dependentes");
			// Dependents are looked up by the order's integer ID, not by its Pkey.
			stored.Adicionar_Parametro("@pror_id", SqlDbType.Int, objOrdem_Producao.ID, false);

			myConexao.Carregar_Stored_Procedure(stored);

			// Only the first result table is read; an empty table leaves Dependentes empty and the
			// message blank.
			foreach (System.Data.DataRow dr in stored.Retorno_DataSet.Tables[ 0].Rows)
			{
				// Convert.ToInt32 throws on DBNull, so every returned row needs a criticality
				// value.
				if (Convert.ToInt32(dr["seli_criticidade"]) > 0)
					Mensagem_PV_Critico = $"PEDIDO DE VENDA {dr["Documento"]} CLASSIFICADO COMO CRÍTICO";

				Dep dep = new Dep();

				dep.GridCol_podp_pkey = dr["podp_pkey"].ToString();
				dep.GridCol_Entidade = dr["Entidade"].ToString();
				// Emissao is converted without a DBNull check, so a null emission date throws; the
				// two delivery dates stay null when their columns are DBNull.
				dep.GridCol_Emissao = Convert.ToDateTime(dr["Emissao"]);

				if (!dr["Entrega"].Equals(DBNull.Value)) dep.GridCol_Entrega = Convert.ToDateTime(dr["Entrega"]);
				if (!dr["Entrega_Fabrica"].Equals(DBNull.Value)) dep.GridCol_Entrega_Fabrica = Convert.ToDateTime(dr["Entrega_Fabrica"]);

				dep.GridCol_Documento = dr["Documento"].ToString();
				dep.GridCol_Cliente = dr["cust_alia"].ToString();
				dep.GridCol_Usuario = dr["cuse_desc"].ToString();

				// Rows without selo_pkey keep the three sales-order fields as empty strings.
				if (!dr["selo_pkey"].Equals(DBNull.Value))
				{
					dep.GridCol_selo_pkey = dr["selo_pkey"].ToString();
					dep.GridCol_selo_id = dr["selo_id"].ToString();
					dep.GridCol_seli_id = dr["seli_id"].ToString();
				}

				if (!dr["pror_pkey"].Equals(DBNull.Value))
					dep.GridCol_pror_pkey = dr["pror_pkey"].ToString();

				myDependentes.Add(dep);
			}

			// Assigning through the property raises PropertyChanged once the list is complete; the
			// assignment at the top of the method did not.
			Dependentes = myDependentes;
		}

		/// <summary>
		/// Reloads the sales-order item by ID and Pkey so its parent order key, number and customer
		/// are current, then inserts the link with Quantidade. Returns null on success; failures
		/// are rethrown, not returned.
		/// </summary>
		public Exception Atrelar_Dependente_Pedido_Venda(string sLog_Fonte, clsPedido_Venda_Item item, double Quantidade)
		{
			string sLog_Mensagem;
			bool isInTransaction = false;

			try
			{
				clsPedido_Venda_Item ped_item = new clsPedido_Venda_Item(mySessao, myConexao);
				ped_item.ID = item.ID;
				ped_item.Pkey = item.Pkey;

				ped_item.Carregar();

				Stored_Procedure stored = new Stored_Procedure("sp_Negocios_Ordem_Producao_Cabecalho_Atrelar_Dependente_Pedido_Venda");
				// Guid.Parse throws FormatException on an empty order Pkey, for example after
				// Novo. That happens before the transaction opens, so no rollback runs.
				stored.Adicionar_Parametro("@podp_pror_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myOrdem_Producao.Pkey), false);
				stored.Adicionar_Parametro("@podp_seli_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(ped_item.Pkey), false);
				stored.Adicionar_Parametro("@podp_selo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(ped_item.Pedido_Venda_Pkey), false);
				stored.Adicionar_Parametro("@podp_qty", SqlDbType.Decimal, Quantidade, false);

				// The item load stays outside the transaction; only the insert and its log record
				// commit or roll back together.
				myConexao.Transacao_Begin();
				isInTransaction = true;

				myConexao.Executar_Stored_Procedure(stored);

				sLog_Mensagem = $"Pedido de Venda Atrelado: {ped_item.Pedido_Venda.Numero} | Item: {ped_item.Item_Posicao} | Cliente: {ped_item.Pedido_Venda.Cliente.Fantasia} | Seli_ID: {ped_item.ID}";

				GlobalUtil.Seguranca.Registrar_Evento(myConexao, eEventos.OP_Atrelamento_PV_Incluir, sLog_Fonte, myOrdem_Producao.Numero, myOrdem_Producao.ID.ToString(), sLog_Mensagem);

				myConexao.Transacao_Commit();

				// Reloading after the commit refreshes Dependentes and Mensagem_PV_Critico with
				// the new link.
				_Carregar_Dependentes(myOrdem_Producao);

				return null;
			}
			catch (Exception ex)
			{
				// The bare throw keeps the original stack trace for the caller.
				if ((myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open) && isInTransaction) myConexao.Transacao_Rollback();

				throw;
			}
		}

		/// <summary>
		/// Reads the link's log details first. If no row comes back, nothing is deleted or logged
		/// and null is still returned. Being static, it needs only a connection, not a loaded
		/// order.
		/// </summary>
		public static Exception Desatrelar_Dependente( ConexaoSqlClient objConexao, string sLog_Fonte, string sMotivo, string sPodp_pkey)
		{
			bool isInTransaction = false;

			try
			{
				Stored_Procedure stored_exist = new Stored_Procedure("sp_Negocios_Ordem_Producao_Cabecalho_Excluir_Dependente_Log");
				stored_exist.Adicionar_Parametro("@podp_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sPodp_pkey), false);

				objConexao.Carregar_Stored_Procedure(stored_exist);

				if(stored_exist.Retorno_DataSet.Tables[ 0].Rows.Count > 0)
				{
					Stored_Procedure stored = new Stored_Procedure("sp_Negocios_Ordem_Producao_Cabecalho_Excluir_Dependente");
					stored.Adicionar_Parametro("@podp_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sPodp_pkey), false);

					objConexao.Transacao_Begin();
					isInTransaction = true;

					objConexao.Executar_Stored_Procedure(stored);

					// The details come from the row read before the delete, so the log can still
					// describe the removed link.
					DataRow dr = stored_exist.Retorno_DataSet.Tables[ 0].Rows[ 0];

					// A sales-order item link is described when podp_seli_fkey is set, otherwise a
					// linked order when podp_dep_pror_fkey is set. When both are DBNull, the event
					// is logged with an empty message.
					string sLog_Mensagem = "";
					if (!dr["podp_seli_fkey"].Equals(DBNull.Value))	
						sLog_Mensagem = $"Pedido de Venda Destrelado: {dr["selo_docu_numb"]} | Item: {dr["seli_orde"]} | Cliente: {dr["cust_alia"]} | Seli_ID: {dr["seli_id"]} | Motivo: {sMotivo}";
					else 
						if (!dr["podp_dep_pror_fkey"].Equals(DBNull.Value)) 
							sLog_Mensagem = $"OP Atrelada: {dr["DEP_pror_docu_numb"]} | Pror_ID: {dr["DEP_pror_id"]} | Motivo: {sMotivo}";

					// The event is filed under the main order's number and ID taken from the log
					// row, not under any order held by an instance.
					GlobalUtil.Seguranca.Registrar_Evento(objConexao, eEventos.OP_Atrelamento_PV_Remover, sLog_Fonte, dr["OP_PRINCIPAL_pror_docu_numb"].ToString(), dr["OP_PRINCIPAL_pror_id"].ToString(), sLog_Mensagem);

					objConexao.Transacao_Commit();
				}

				return null;
			}
			catch (Exception ex)
			{
				if ((objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) && isInTransaction) objConexao.Transacao_Rollback();

				throw;
			}
		}

		public Exception Desatrelar_Dependente(string sLog_Fonte, string sMotivo, string sPodp_pkey)
		{
			// The static overload returns null or throws, so the reload below runs on every normal
			// return.
			var exception = Desatrelar_Dependente(myConexao, sLog_Fonte, sMotivo, sPodp_pkey);
			if (exception == null) _Carregar_Dependentes(myOrdem_Producao);

			return exception;
		}

		/// <summary>
		/// dPrazo_Anterior serves only the log text. When omitted, it is read from the order's
		/// Data_Final before the update runs.
		/// </summary>
		public Exception Prorrogar_Entrega(string sLog_Fonte, DateTime dData, string sMotivo, DateTime? dPrazo_Anterior = null)
		{
			var isInTransaction = false;

			try 
			{
				if (!dPrazo_Anterior.HasValue)
				{
					Ordem_Producao.Carregar_Atributo(Ordem_Producao, "Data_Final");
					dPrazo_Anterior = Ordem_Producao.Data_Final;
				}

				Stored_Procedure stored = new Stored_Procedure("sp_Negocios_Ordem_Producao_Cabecalho_Prorrogar_Entrega");
				// The update is keyed by the order's ID; the in-memory order and Dependentes are
				// not refreshed here.
				stored.Adicionar_Parametro("@pror_id", SqlDbType.Int, Ordem_Producao.ID, false);
				stored.Adicionar_Parametro("@pror_prev_date", SqlDbType.DateTime, dData, false);

				myConexao.Transacao_Begin();
				isInTransaction = true;

				myConexao.Executar_Stored_Procedure(stored);

				var sLog_Mensagem = string.Empty;

				// Both dates are formatted as yyyy-MM-dd, so a change in time of day alone logs
				// two identical dates.
				sLog_Mensagem = $"Entrega prevista alterada de {Convert.ToDateTime(dPrazo_Anterior):yyyy-MM-dd} para {dData:yyyy-MM-dd}. Motivo: {sMotivo}";

				GlobalUtil.Seguranca.Registrar_Evento(myConexao, eEventos.OP_Entrega_Prorrogar, sLog_Fonte, myOrdem_Producao.Numero, myOrdem_Producao.ID.ToString(), sLog_Mensagem);

				myConexao.Transacao_Commit();
					
				return null;
			}
			catch (Exception ex)
			{
				if ((myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open) && isInTransaction) myConexao.Transacao_Rollback();

				throw;
			}
		}

		/// <summary>
		/// Works in two passes over the same eligible items. The first pass queries each product
		/// against the order and writes nothing. The second registers every item and its log event
		/// in one transaction, then adjusts the order's reservation after the commit.
		/// </summary>
		public Exception Adicionar_Componentes(string sLog_Fonte, List<Estrutura_Item> itens, bool apenas_selecionados = false)
		{
			bool isInTransaction = false;

			try
			{
				// True here means no duplicate has been found yet; it turns false on the first
				// match.
				bool temDuplicados = true;

				foreach (var item in itens)
				{
					// With apenas_selecionados false every item is processed; with true, only
					// those marked Util_Selecionado.
					if (item.Util_Selecionado || !apenas_selecionados)
					{
						Stored_Procedure sp_get_item = new Stored_Procedure("sp_Negocios_Ordem_Producao_Cabecalho_Adicionar_Componente_Pegar_Item");
                        sp_get_item.Adicionar_Parametro("@poit_pror_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myOrdem_Producao.Pkey), false);
                        sp_get_item.Adicionar_Parametro("@poit_prod_fkey", SqlDbType.Char, item.Produto_Pkey, false);

                        myConexao.Carregar_Stored_Procedure(sp_get_item);

						// Rows[0] is read unchecked, so the procedure must return at least one row
						// per call.
						if (Convert.ToDouble(sp_get_item.Retorno_DataSet.Tables[0].Rows[0]["Total"]) > 0)
						{
							item.Util_Observacoes = "Este produto já consta na relação. Para alterar o seu saldo primeiro remova-o e em seguida proceda com a inserção.";
							temDuplicados = false;
						}
					}
				}

				// Returned rather than thrown, after all duplicates have been marked, so the
				// caller must check the result; the Util_Observacoes notes stay on the clashing
				// items.
				if (!temDuplicados) return new MensagemInformativa_Exception("Existem um ou mais itens que já constam na relação de componentes.");

				myConexao.Transacao_Begin();
				isInTransaction = true;

				// Lends the transaction's connection to the order so Registrar_Item writes inside
				// it.
				myOrdem_Producao.Conexao = myConexao;

				foreach (var item in itens)
				{
					if (item.Util_Selecionado || !apenas_selecionados)
					{
						// Total quantity is the order quantity times the unit quantity, e.g.
						// Quantidade 50 and unit 2 register 100.
						myOrdem_Producao.Registrar_Item(new clsProduto(null) { ID = item.Produto_Pkey }, item.Quantidade_Unitaria, (myOrdem_Producao.Quantidade * item.Quantidade_Unitaria));

						var sLog_Mensagem = new StringBuilder();
						sLog_Mensagem.AppendLine("Produto: [" + item.Produto_Codigo + "] - [" + item.Produto_Descricao + "]");
						sLog_Mensagem.Append($"Qtde Unitária: {item.Quantidade_Unitaria}");

						GlobalUtil.Seguranca.Registrar_Evento(myConexao, eEventos.OP_Componente_Adicionar, sLog_Fonte,
                            myOrdem_Producao.Numero, myOrdem_Producao.ID.ToString(), sLog_Mensagem.ToString(), null, new KeyValuePair<string, string>("prod_pkey", item.Produto_Pkey));
					}
				}

				myConexao.Transacao_Commit();
				// Cleared so that an error in Ajustar_Empenho, which runs after the commit, does
				// not try to roll back the committed inserts.
				isInTransaction = false;

				myOrdem_Producao.Ajustar_Empenho();

				myOrdem_Producao.Conexao = null;

				return null;
			}
			catch (Exception ex)
			{
				if ((myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open) && isInTransaction) myConexao.Transacao_Rollback();

				throw;
			}
		}
		#endregion

		/// <summary>
		/// One row of the dependents grid. Strings default to empty and dates to null, so a column
		/// left unfilled shows blank.
		/// </summary>
		public class Dep
		{
			public string GridCol_Entidade { get; set; } = string.Empty;
			public DateTime? GridCol_Emissao { get; set; } = null;
			public DateTime? GridCol_Entrega { get; set; } = null;
			public DateTime? GridCol_Entrega_Fabrica { get; set; } = null;
			public string GridCol_Documento { get; set; } = string.Empty;
			public string GridCol_Cliente { get; set; } = string.Empty;
			public string GridCol_Usuario { get; set; } = string.Empty;

			public string GridCol_selo_pkey { get; set; } = string.Empty;
			public string GridCol_selo_id { get; set; } = string.Empty;
			public string GridCol_seli_id { get; set; } = string.Empty;
			public string GridCol_podp_pkey { get; set; } = string.Empty;

			public string GridCol_pror_pkey { get; set; } = string.Empty;
		}
	}
}
