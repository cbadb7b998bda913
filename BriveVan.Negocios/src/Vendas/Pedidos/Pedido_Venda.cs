/*
 * Manages a sales order as one editable unit made of a header, items, installments and
 * participants, each kept in its own collection object and loaded, validated and saved together.
 * Carregar rebuilds all four parts from the database over one connection. Salvar runs validation
 * and the authorization check outside any transaction. It then opens one transaction in which it
 * checks for concurrent edits, deletes production orders and purchase requisitions that depended
 * on changed or removed items, writes every part, runs the reservation and release procedure, logs
 * events and commits. The pending-change flag, the saved timestamp and the copy source are state
 * shared by loading, editing, duplicating and saving. The protected overrides give the shared
 * sales-document base class this order's items, installments, parameter names and messages.
 */
#pragma warning disable CS0105

using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Negocios.Producao.OP;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using BriveVan.Objetos.Repositorio;
using BriveVan.Objetos.SPED;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using util = BriveVan.Global.GlobalUtil;

namespace BriveVan.Negocios.Vendas.Pedidos
{
	/// <summary>
	/// Pedido de venda, cabeçalho, itens, parcelas e totais, para o formulário e para a API.
	/// </summary>
	public class Pedido_Venda : Venda_Documento<Pedido_Venda_Item>, INotifyPropertyChanged
	{
		#region Mensagens

		/// <summary>
		/// Messages returned through Avisos_Abertura and Pode_Editar_Itens. The first one always
		/// comes together with the read-only flag that Avisos_Abertura sets.
		/// </summary>
		public const string cntMENSAGEM_SEM_SALDO = "Este pedido já foi todo faturado ou cancelado e abre só para consulta.";
		public const string cntMENSAGEM_EDICAO_VALIDADA = "A alteração deste pedido vai pedir autorização ao salvar.";
		public const string cntMENSAGEM_ITENS_SEM_CABECALHO = "Antes de definir os itens deste pedido, informe o cliente e o tipo de movimento.";

		#endregion

		#region Constantes

		/// <summary>
		/// Passed as the source name to Ordem_Producao.Excluir whenever the production orders of an
		/// item are deleted.
		/// </summary>
		private const string cntFONTE_DOCUMENTOS = "BriveVan.Negocios.Vendas.Pedidos.Pedido_Venda.Documentos_Item";
		/// <summary>
		/// SQL error number that the requisition-deletion procedure raises. The catch filter turns
		/// only this number into an informative message, so any other SqlException surfaces
		/// unchanged.
		/// </summary>
		private const int cntERRO_REQUISICAO_ATENDIDA = 52256;
		/// <summary>
		/// When this parameter is active, a disposable product cannot be added as a new item (see
		/// _Conferir_Item_Documento).
		/// </summary>
		private const string cntSEBU_TO_SELO_NO_F6 = "SEBU_TO_SELO_NO_F6";
		/// <summary>
		/// When this parameter is active, the delivery and factory dates of each edited item are
		/// checked by _Conferir_Datas_Item.
		/// </summary>
		public const string cntERP_VENDAS_PV_TRAVA_DATA_ENTREGA = "ERP_VENDAS_PV_TRAVA_DATA_ENTREGA";
		/// <summary>
		/// SQL error numbers raised by the effects procedure during stock reservation. Only these
		/// two become informative messages, and they still roll back the whole save.
		/// </summary>
		private const int cntERRO_RESERVA_SALDO = 52247;
		private const int cntERRO_RESERVA_ALMOXARIFADO = 52248;
		/// <summary>
		/// Holds the inclusion follow-up rules in the text format that Ler_Regras_Evento_Inclusao
		/// parses.
		/// </summary>
		public const string cntERP_VENDAS_PV_EVENTO_INCLUSAO = "ERP_VENDAS_PV_EVENTO_INCLUSAO";
		/// <summary>
		/// When this parameter is '1', editing a saved order adds an authorization restriction in
		/// _Validar and a warning when the order is opened.
		/// </summary>
		private const string cntEDIT_SELO_VALIDATE = "EDIT_SELO_VALIDATE";
		/// <summary>
		/// Interception parameters. The first runs at the end of validation, the second after the
		/// save writes everything, and the third is handed to the base class through
		/// Interceptacao_Parametro_Item.
		/// </summary>
		private const string cntERP_SP_INTERCEPTACAO_ANTES = "ERP_SP_INTERCEPTACAO_FLUXO_SELL_ORDER";
		private const string cntERP_SP_INTERCEPTACAO_DEPOIS = "ERP_SP_INTERCEPTACAO_FLUXO_SELL_ORDER_DEPOIS";
		private const string cntERP_SP_INTERCEPTACAO_ITEM = "ERP_SP_INTERCEPTACAO_FLUXO_SELL_ORDER_ITEN";

		#endregion

		#region Classes internas

		/// <summary>
		/// The four parts of the order. Novo creates them with no connection. Carregar recreates
		/// them with one and detaches it afterwards. Salvar attaches its own connection to each
		/// part just before that part saves.
		/// </summary>
		private Pedido_Venda_Cabecalho myCabecalho;
		private Pedido_Venda_Itens myItens;
		private Pedido_Venda_Duplicatas myDuplicatas;
		private Pedido_Venda_Participantes myParticipantes;

		#endregion

		#region Propriedades públicas

		/// <summary>
		/// Set to true after a full load or a successful save, and set back to false by Novo. A
		/// load that fails partway returns before this is set.
		/// </summary>
		public bool Carregado { get; private set; }

		public Pedido_Venda_Cabecalho Cabecalho { get { return myCabecalho; } private set { myCabecalho = value; NotifyPropertyChanged(nameof(Cabecalho)); } }

		public Pedido_Venda_Itens Itens { get { return myItens; } private set { myItens = value; NotifyPropertyChanged(nameof(Itens)); } }

		public Pedido_Venda_Duplicatas Duplicatas { get { return myDuplicatas; } private set { myDuplicatas = value; NotifyPropertyChanged(nameof(Duplicatas)); } }

		public Pedido_Venda_Participantes Participantes { get { return myParticipantes; } private set { myParticipantes = value; NotifyPropertyChanged(nameof(Participantes)); } }

		/// <summary>
		/// Avisos do último salvar: documentos excluídos, alertas da validação e requisições geradas.
		/// </summary>
		public List<string> Avisos { get; private set; } = new List<string>();

		/// <summary>
		/// Saldo que se descobriu ruim na última gravação, para gerar requisição de compra por ele.
		/// </summary>
		public System.Collections.Generic.Dictionary<int, decimal> Faltas_Gravacao { get; private set; } = new System.Collections.Generic.Dictionary<int, decimal>();

		/// <summary>
		/// True faz validar e salvar rodarem a interceptação e as regras como a tela. A API fica false.
		/// </summary>
		internal bool Interceptar_Como_Tela { get; set; } = true;
		/// <summary>
		/// When false, Salvar leaves the header's delivery-term note as it is instead of rebuilding
		/// it from the item dates.
		/// </summary>
		internal bool Montar_Prazo_Entrega { get; set; } = true;

		#endregion

		#region Notificação

		/// <summary>
		/// Raised by the four part setters, and by Carregar after each part is replaced, so that
		/// bindings pick up the new instances.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		#endregion

		#region Construtores

		/// <summary>
		/// Starts from a blank order and then puts the given header record in place, so a later
		/// Carregar can reload the order from that record's ID or Pkey.
		/// </summary>
		public Pedido_Venda(clsPedido_Venda objPedido)
		{
			Novo();

			myCabecalho.Pedido = objPedido;
		}

		/// <summary>
		/// Cria pedido novo.
		/// </summary>
		public Pedido_Venda()
		{
			Novo();
		}

		#endregion

		#region Métodos públicos

		/// <summary>
		/// Recarrega pedido da base a partir do Selo_ID ou Selo_Pkey informado no cabeçalho atual.
		/// </summary>
		public Exception Carregar()
		{
			// Only ID and Pkey are copied into a fresh record. The header's own Carregar looks the
			// order up from them, and the record it loads then feeds the items, installments and
			// participants.
			ConexaoSqlClient objConexao = null;
			clsPedido_Venda objPedido = new clsPedido_Venda(null);

			objPedido.ID = myCabecalho.Pedido.ID;
			objPedido.Pkey = myCabecalho.Pedido.Pkey;

			try
			{
				objConexao = new ConexaoSqlClient(util.Logon.String_Conexao);

                // Each part is recreated around the same connection, replacing whatever instance
                // Novo or a previous load left behind.
                this.myCabecalho = new Pedido_Venda_Cabecalho(util.Sessao.Sessao_Atual, objConexao);

				this.myCabecalho.Carregar(objPedido);

				NotifyPropertyChanged(nameof(Cabecalho));

                objPedido = this.myCabecalho.Pedido;

                this.myItens = new Pedido_Venda_Itens(util.Sessao.Sessao_Atual, objConexao);

				// Each part reports failure by returning the exception rather than throwing it.
				// The method stops at the first failure, so parts not yet reached keep their
				// previous instances and Carregado stays unchanged.
				Exception exToReturn = myItens.Carregar(objPedido);
				if (exToReturn != null)
				{
					return exToReturn;
				}

				NotifyPropertyChanged(nameof(Itens));

                this.myDuplicatas = new Pedido_Venda_Duplicatas(util.Sessao.Sessao_Atual, objConexao);

                exToReturn = myDuplicatas.Carregar(objPedido);
				if (exToReturn != null)
				{
					return exToReturn;
				}

				NotifyPropertyChanged(nameof(Duplicatas));

				this.myParticipantes = new Pedido_Venda_Participantes(util.Sessao.Sessao_Atual, objConexao);

				exToReturn = myParticipantes.Carregar(objPedido);
				if (exToReturn != null)
				{
					return exToReturn;
				}

				NotifyPropertyChanged(nameof(Participantes));

				// Reset after a full load. Nothing is pending, and the concurrency check falls
				// back to the header's own last-change date. No copy source, client change or
				// currency state carries over from before.
				this.Carregado = true;
				this.myAlterado = false;
				myData_Gravada = null;
				myCopia_Origem = null;
				_Limpar_Troca_Cliente();
				_Limpar_Moeda();
				// Runs while the connection is still open, before the finally block closes it.
				_Travar_Vendedores_Gravados(objConexao);

				return null;
			}
			catch (Exception ex)
			{
				return ex;
			}
			finally
			{
				if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
				{
					objConexao.Fechar();
				}

				// Every part drops the connection whether the load succeeded or not, so none keeps
				// a closed connection for later calls. Salvar attaches a connection again when it
				// needs one.
				this.myCabecalho.Conexao = null;
				this.myItens.Conexao = null;
				this.myDuplicatas.Conexao = null;
				this.myParticipantes.Conexao = null;
			}
		}

		/// <summary>
		/// Leva o pedido de volta ao estado de pedido novo.
		/// </summary>
		public void Novo()
		{
			// The parts are created without a connection, and only the header is initialized
			// through its own Novo.
			myCabecalho = new Pedido_Venda_Cabecalho(util.Sessao.Sessao_Atual);

			myCabecalho.Novo();

			myItens = new Pedido_Venda_Itens(util.Sessao.Sessao_Atual);

			myDuplicatas = new Pedido_Venda_Duplicatas(util.Sessao.Sessao_Atual);

			myParticipantes = new Pedido_Venda_Participantes(util.Sessao.Sessao_Atual);

			// Same reset as after a load, except that Carregado is false, marking the order as
			// neither read from nor written to the database.
			Carregado = false;
			myAlterado = false;
			myData_Gravada = null;
			myCopia_Origem = null;
			_Limpar_Troca_Cliente();
			_Limpar_Moeda();
		}

		/// <summary>
		/// Grava o pedido e, se for alteração, o que acaba ligado a ele. Abre conexão própria se objConexao vier nulo.
		/// </summary>
		public Exception Salvar(ConexaoSqlClient objConexao = null)
		{
			// Saves with no authorizations to offer against restrictions that require one.
			return Salvar(null, objConexao);
		}

		/// <summary>
		/// Grava o pedido e, se for alteração, o que acaba ligado a ele. Abre conexão própria se objConexao vier nulo.
		/// </summary>
		public Exception Salvar(List<clsRestricoes_Item> autorizacoes, ConexaoSqlClient objConexao = null)
		{
			// An ID of int.MinValue marks an inclusion. The original number is kept so a failed
			// inclusion can restore it. bAbriuNestaChamada decides who owns the connection: only a
			// connection opened here is closed, fully rolled back on failure, and used to generate
			// requisitions for stock shortages.
			bool bAbriuNestaChamada = false;
			bool bTransacaoAberta = false;
			clsPedido_Venda objPedido = myCabecalho.Pedido;
			bool bInclusao = objPedido.ID == int.MinValue;
			string sNumeroOriginal = objPedido.Numero;

			try
			{
				if (objConexao == null)
				{
					objConexao = new ConexaoSqlClient(util.Logon.String_Conexao);
					bAbriuNestaChamada = true;
				}

				// Warnings and shortages start empty on every call, so they describe only this
				// attempt.
				Avisos = new List<string>();
				Faltas_Gravacao = new Dictionary<int, decimal>();

				// Item events are collected before anything is written, while each item's
				// situation and differences still describe the user's edits.
				List<Evento_Item> eventos_itens = _Eventos_Itens();

				// The delivery-term note is rebuilt before validation, so the saved header
				// reflects the item dates as they stand now.
				_Montar_Prazo_Entrega();

				/* Vendedor emitente vem do primeiro vendedor; no específico AZ, uma vez preenchido não muda mais. */
				if (!Extensoes.IsNullOrWhiteSpace(objPedido.Vendedor_1_ID))
				{
					if (!Especifico_AZ || Extensoes.IsNullOrWhiteSpace(objPedido.Vendedor_Emitente_ID))
					{
						objPedido.Vendedor_Emitente = new clsVendedor(null) { ID = objPedido.Vendedor_1_ID };
					}
				}

				List<clsRestricoes_Item> restricoes = new List<clsRestricoes_Item>();
				List<string> alertas = new List<string>();

				// Validation runs outside the transaction and fills the restriction and warning
				// lists. An exception thrown here lands in the catch below with nothing to roll
				// back.
				_Validar(objConexao, bInclusao, restricoes, alertas);

				// The restrictions are checked against the caller's authorizations, and any
				// returned exception stops the save before the first write.
				Exception exRestricoes = _Conferir_Restricoes(restricoes, autorizacoes);
				if (exRestricoes != null)
				{
					return exRestricoes;
				}

				// The quantity-change XML is built before anything is written. A null result means
				// no changes, and the effects procedure then gets no @mudancas parameter.
				string sMudancas = _Mudancas_Itens();

				// From here on every write shares one transaction. bTransacaoAberta tells the
				// catch block whether a rollback is needed.
				objConexao.Transacao_Begin();
				bTransacaoAberta = true;

				if (!bInclusao)
				{
					// Re-checked inside the transaction. If the order no longer exists, or another
					// user saved it after this copy was loaded, the save aborts before any
					// document is deleted.
					Exception exGravado = _Conferir_Gravado(objConexao);
					if (exGravado != null)
					{
						throw exGravado;
					}

					/* Dos itens tirados e dos que mudaram de quantidade: OP vinculada sem nada executado some, requisição ainda aberta some, e o que foi movimentado ou atendido bloqueia. */
					Dictionary<Pedido_Venda_Item, List<KeyValuePair<string, string>>> excluidos_documentos = _Excluir_Documentos_Itens(objConexao, Avisos);

					// Documents deleted for an item are appended to that item's event differences.
					// The alteration or removal event then records which production orders and
					// requisitions left with the item.
					foreach (Evento_Item item_evento in eventos_itens)
					{
						if (excluidos_documentos.TryGetValue(item_evento.Item, out List<KeyValuePair<string, string>> itemDocumentos))
						{
							item_evento.Diferencas.AddRange(itemDocumentos);
						}
					}
				}

				// Runs right before the header is written. If an inclusion fails after this point,
				// the catch block restores the number kept in sNumeroOriginal.
				_Numerar_Por_Prefixo(objConexao, bInclusao);
				_Definir_Origem(bInclusao);

				((ClasseBase)objPedido).Conexao = objConexao;
				objPedido.Salvar();

				/* Exportação é um objeto à parte e grava separado. */
				myCabecalho.Salvar_Exportacao(objConexao);

				// Each part receives the open connection and the header record just saved before
				// its own Salvar runs. A returned exception is rethrown so that the catch block
				// rolls everything back.
				myItens.Conexao = objConexao;
				myItens.Pedido = objPedido;

				// New items are listed before the items are saved, and their IDs are read only
				// after saving, when the ficha history procedure receives them.
				List<Pedido_Venda_Item> novos = _Itens_Novos();
				Exception exItens = myItens.Salvar();

				if (exItens != null)
				{
					throw exItens;
				}

				/* Ficha do produto, gravada só para os itens que entraram nesta gravação. */
				_Registrar_Historico_Fichas(objConexao, novos);

				myDuplicatas.Conexao = objConexao;
				myDuplicatas.Pedido = objPedido;

				Exception exParcelas = myDuplicatas.Salvar();
				if (exParcelas != null)
				{
					throw exParcelas;
				}

				myParticipantes.Conexao = objConexao;
				myParticipantes.Pedido = objPedido;

				Exception exParticipantes = myParticipantes.Salvar();
				if (exParticipantes != null)
				{
					throw exParticipantes;
				}

				// Reservation, release for invoicing and rated percentages run inside the same
				// transaction. A reservation error from the procedure becomes an informative
				// exception and undoes the whole save.
				_Efeitos_Gravacao(objConexao, objPedido, bInclusao, sMudancas);

				// The after-save interception gets a fresh restriction list, which is not checked
				// afterwards. Its warnings go into the same alertas list that is later added to
				// Avisos.
				if (Interceptar_Como_Tela)
				{
					_Interceptar(objConexao, cntERP_SP_INTERCEPTACAO_DEPOIS,
						new List<clsRestricoes_Item>(), alertas, true);
				}

				// Events are logged inside the transaction, so they are rolled back together with
				// the order if the commit is never reached.
				_Registrar_Eventos_Gravacao(objConexao, objPedido, bInclusao, eventos_itens);

				if (bInclusao)
				{
					_Gerar_Evento_Inclusao(objConexao, objPedido);
				}

				// Pending lot-discount entries are logged through this callback using the saved ID
				// and number. The pending list itself is cleared only after the commit.
				_Registrar_Lotes_Pendentes(delegate (string sObservacao, KeyValuePair<string, string>[] arrExtras)
				{
					Registrar_Evento(objConexao, eEventos.Pedido_Venda_Desconto_Lote, "BriveVan.Negocios.Vendas.Pedidos.Pedido_Venda.Salvar()", objPedido.ID, objPedido.Numero.Trim(), sObservacao, arrExtras);
				});

				// The saved timestamp is read before the commit but stored only after it, so a
				// failed commit leaves the previous value in place for the next concurrency check.
				DateTime data_gravada = _Data_Gravada_Agora(objConexao);

				objConexao.Transacao_Commit();
				bTransacaoAberta = false;

				// State after the commit. The next save compares the database timestamp against
				// myData_Gravada, and the items and installments confirm their saved state.
				myData_Gravada = data_gravada;
				myCopia_Origem = null;
				_Limpar_Lotes_Pendentes();
				myAlterado = false;
				myItens.Confirmar_Gravacao();
				myDuplicatas.Conexao = objConexao;
				myDuplicatas.Confirmar_Gravacao();
				Avisos.AddRange(alertas);
				Carregado = true;

				if (bAbriuNestaChamada)
				{
					// Requisitions for stock shortages are generated after the commit, and only on
					// a connection this call opened; a failure becomes a warning. With a caller's
					// connection the shortages are left in Faltas_Gravacao.
					Avisos.AddRange(_Gerar_Forcados(objConexao));
				}

				return null;
			}
			catch (Exception ex)
			{
				// A connection opened here is rolled back until no transaction remains. A caller's
				// connection gets a single rollback, which leaves any outer transaction to the
				// caller.
				if (bTransacaoAberta && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
				{
					if (bAbriuNestaChamada)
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

				// A failed inclusion returns to the unsaved identity and its original number, so
				// the next attempt is treated as an inclusion again.
				if (bInclusao)
				{
					objPedido.ID = int.MinValue;
					objPedido.Pkey = string.Empty;
					objPedido.Numero = sNumeroOriginal;
				}

				// The items and installments are told that the save did not happen, as the
				// counterpart of Confirmar_Gravacao on success.
				myItens.Desfazer_Gravacao();
				myDuplicatas.Desfazer_Gravacao();

				return ex;
			}
			finally
			{
				if (bAbriuNestaChamada && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
				{
					objConexao.Fechar();
				}
			}
		}

		/// <summary>
		/// True se o pedido gravado não tem mais nada a faturar: todos os itens faturados ou cancelados.
		/// </summary>
		public bool Sem_Saldo()
		{
			// An unsaved order, or one without items, never counts as fully invoiced. Every item
			// must reach zero or less. Example: quantity 10 with 6 invoiced and 4 cancelled leaves
			// 0, so that item is done.
			List<Pedido_Venda_Item> itens = myItens.Itens;

			if (myCabecalho.Pedido.ID == int.MinValue || itens.Count == 0)
			{
				return false;
			}

			return itens.All(i => i.Item.Quantidade - i.Item.Quantidade_Faturada - i.Item.Quantidade_Cancelada <= decimal.Zero);
		}

		/// <summary>
		/// Avisos ao abrir um pedido gravado: sem saldo abre só para consulta, e a edição pode pedir autorização.
		/// </summary>
		public Exception Avisos_Abertura(out bool bSomente_Leitura, out List<string> avisos, ConexaoSqlClient objConexao = null)
		{
			bSomente_Leitura = false;
			avisos = new List<string>();
			bool bAbriuNestaChamada = false;

			try
			{
				// A new order gets no warnings. A fully invoiced order returns read-only before
				// the parameter lookup, so a connection is opened only when that lookup is needed.
				if (myCabecalho.Pedido.ID == int.MinValue)
				{
					return null;
				}

				if (Sem_Saldo())
				{
					bSomente_Leitura = true;
					avisos.Add(cntMENSAGEM_SEM_SALDO);
					return null;
				}

				if (objConexao == null)
				{
					objConexao = new ConexaoSqlClient(util.Logon.String_Conexao);
					bAbriuNestaChamada = true;
				}

				// A null value becomes an empty string before trimming. Only exactly '1' turns the
				// edit warning on.
				if ((clsParametro.Pegar(objConexao, cntEDIT_SELO_VALIDATE, "").Valor ?? string.Empty).ToString().Trim() == "1")
				{
					avisos.Add(cntMENSAGEM_EDICAO_VALIDADA);
				}

				return null;
			}
			catch (Exception ex)
			{
				return ex;
			}
			finally
			{
				if (bAbriuNestaChamada && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
				{
					objConexao.Fechar();
				}
			}
		}

		/// <summary>
		/// Pasta dos anexos do pedido no repositório do parâmetro. Caminho vazio se não houver repositório configurado.
		/// </summary>
		public static Exception Pasta_Anexos(int iSelo_ID, out string sCaminho, ConexaoSqlClient objConexao = null)
		{
			sCaminho = string.Empty;
			bool bAbriuNestaChamada = false;

			try
			{
				// A zero or negative ID means the order was never saved, so the caller gets an
				// informative message instead of a path.
				if (iSelo_ID <= 0)
				{
					return new MensagemInformativa_Exception("Salve o pedido para anexar arquivos.");
				}

				if (objConexao == null)
				{
					objConexao = new ConexaoSqlClient(util.Logon.String_Conexao);
					bAbriuNestaChamada = true;
				}

				// A missing repository parameter, a repository that fails to load, or one without
				// a drive path all end with an empty path and no error.
				string sRepositorio = (clsParametro.Pegar(objConexao, "ERP_REPOS_ANEXO_PEDIDO_VENDA", "").Valor ?? string.Empty).ToString().Trim();

				if (sRepositorio == string.Empty)
				{
					return null;
				}

				clsRepositorio_Local repositorio = new clsRepositorio_Local(util.Sessao.Sessao_Atual, objConexao) { ID = sRepositorio };

				if (!repositorio.Carregar() || repositorio.Unidade_Completa.IsNullOrWhiteSpace())
				{
					return null;
				}

				// Example: drive path D:\REPO\ and ID 42 give D:\REPO\ANEXOS\PEDIDO DE VENDA\42\.
				// The drive path is used exactly as stored, so it must already end with a
				// separator.
				sCaminho = string.Format("{0}{1}{2}\\", repositorio.Unidade_Completa, "ANEXOS\\PEDIDO DE VENDA\\", iSelo_ID);

				return null;
			}
			catch (Exception ex)
			{
				return ex;
			}
			finally
			{
				if (bAbriuNestaChamada && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
				{
					objConexao.Fechar();
				}
			}
		}

		#endregion

		#region LOG de eventos

		/// <summary>
		/// Pending log entry for one item: the event type, the item and its field differences. The
		/// differences can grow with deleted documents before the entry is logged.
		/// </summary>
		private class Evento_Item
		{
			public eEventos Evento;

			public Pedido_Venda_Item Item;

			public List<KeyValuePair<string, string>> Diferencas;
		}

		/// <summary>
		/// Pedido de onde este foi copiado ao ser duplicado, só para o evento e não para virar vínculo.
		/// </summary>
		private class Copia_Origem
		{
			/// <summary>
			/// An ID of int.MinValue and an empty number mean there is no source order.
			/// </summary>
			public int ID { get; set; } = int.MinValue;

			public string Numero { get; set; } = string.Empty;
		}

		/// <summary>
		/// Source of a duplicate. It is set by Duplicar, cleared by a load, by Novo and by a
		/// successful save, and read only when the inclusion event is logged.
		/// </summary>
		private Copia_Origem myCopia_Origem;
		/// <summary>
		/// Pending-change flag exposed by Alterado. Editing methods set it only when a value really
		/// changes, and a load, Novo or a successful save clears it.
		/// </summary>
		private bool myAlterado;
		/* Data de alteração lida depois do último salvar, para perceber alteração feita por outro usuário. */
		private DateTime? myData_Gravada;

		/// <summary>
		/// Eventos dos itens incluídos, alterados e excluídos, montados antes de gravar.
		/// </summary>
		private List<Evento_Item> _Eventos_Itens()
		{
			// Removed items come first, then new ones. An altered item is logged only when
			// Diferencas finds at least one change, and items in the loaded state produce no
			// event.
			List<Evento_Item> eventos = new List<Evento_Item>();

			foreach (Pedido_Venda_Item item in myItens.Itens_Excluidos)
			{
				eventos.Add(new Evento_Item { Evento = eEventos.Pedido_Venda_Item_Excluido, Item = item, Diferencas = new List<KeyValuePair<string, string>>() });
			}

			foreach (Pedido_Venda_Item item in myItens.Itens)
			{
				Pedido_Venda_Item.eSituacao situacao = item.Situacao;

				if (situacao == Pedido_Venda_Item.eSituacao.Novo)
				{
					eventos.Add(new Evento_Item { Evento = eEventos.Pedido_Venda_Item_Incluido, Item = item, Diferencas = new List<KeyValuePair<string, string>>() });
				}
				else if (situacao == Pedido_Venda_Item.eSituacao.Alterado)
				{
					List<KeyValuePair<string, string>> diferencas = item.Diferencas();

					if (diferencas.Count > 0)
					{
						eventos.Add(new Evento_Item { Evento = eEventos.Pedido_Venda_Item_Alterado, Item = item, Diferencas = diferencas });
					}
				}
			}

			return eventos;
		}

		private void _Registrar_Eventos_Gravacao(ConexaoSqlClient objConexao, clsPedido_Venda objPedido, bool bInclusao, List<Evento_Item> eventos_itens)
		{
			// The inclusion of a duplicate carries the source ID and number as extras. A plain
			// inclusion or an alteration is logged with an empty note.
			string sNumero = objPedido.Numero.Trim();

			if (bInclusao && myCopia_Origem != null)
			{
				Registrar_Evento(objConexao, eEventos.Pedido_Venda_Incluido, "BriveVan.Negocios.Vendas.Pedidos.Pedido_Venda.Salvar()", objPedido.ID, sNumero, "Cópia do pedido " + myCopia_Origem.Numero + ".",
					new KeyValuePair<string, string>("Origem_ID", myCopia_Origem.ID.ToString()),
					new KeyValuePair<string, string>("Origem_Numero", myCopia_Origem.Numero));
			}
			else
			{
				Registrar_Evento(objConexao, bInclusao ? eEventos.Pedido_Venda_Incluido : eEventos.Pedido_Venda_Alterado, "BriveVan.Negocios.Vendas.Pedidos.Pedido_Venda.Salvar()", objPedido.ID, sNumero, string.Empty);
			}

			// Item events are logged only for alterations. On an inclusion only the header event
			// is written, even though the new items were listed earlier.
			if (bInclusao)
			{
				return;
			}

			foreach (Evento_Item evento in eventos_itens)
			{
				// Each item event carries the item ID and product code ahead of its differences.
				// The note names the item position, code and description.
				List<KeyValuePair<string, string>> extras = new List<KeyValuePair<string, string>>
				{
					new KeyValuePair<string, string>("Item_ID", evento.Item.Item.ID.ToString()),
					new KeyValuePair<string, string>("Produto", evento.Item.Item.Produto_Codigo.Trim())
				};

				extras.AddRange(evento.Diferencas);

				Registrar_Evento(objConexao, evento.Evento, "BriveVan.Negocios.Vendas.Pedidos.Pedido_Venda.Salvar()", objPedido.ID, sNumero,
					string.Format("Item {0} - {1} {2}", evento.Item.Item.Item_Posicao, evento.Item.Item.Produto_Codigo.Trim(), evento.Item.Item.Descricao_Produto.Trim()), extras.ToArray());
			}
		}

		internal static void Registrar_Evento(ConexaoSqlClient objConexao, eEventos Evento, string sFonte, int iSelo_ID, string sNumero, string sObservacao, params KeyValuePair<string, string>[] arrExtras)
		{
			// Every order event goes through the security log with 'Pedido ' plus the trimmed
			// number as subject and the ID as text. A null note becomes empty.
			util.Seguranca.Registrar_Evento(objConexao, Evento, sFonte, "Pedido " + sNumero.Trim(), iSelo_ID.ToString(), sObservacao ?? string.Empty, (List<clsRestricoes_Item>)null, arrExtras);
		}

		internal static string Mensagem_OP_Movimentada(string sItem, string sOP)
		{
			// These messages are shared by validation, the item check and the deletion step, so
			// the same text appears whether a block is found before the save or during it.
			return "O item " + sItem + " gerou a ordem de produção " + sOP + ", que já teve programação ou apontamento na produção. Para mudar a quantidade ou tirar o item do pedido, desatrele a ordem de produção do pedido ou exclua-a na produção.";
		}

		internal static string Mensagem_Requisicao_Atendida(string sItem, string sRequisicao)
		{
			return "A requisição de compra " + sRequisicao + " do item " + sItem + " já foi atendida por pedido de compra, nota de entrada ou está em cotação. Para mudar a quantidade ou tirar o item do pedido, desfaça o atendimento antes.";
		}

		internal static string Aviso_Documentos_Excluir(string sItem, string sOPs, string sRequisicoes)
		{
			// A comma in either list switches that entry to the plural article. Example: OPs '10,
			// 11' and no requisitions give 'as ordens de produção 10, 11' with the plural verb.
			// Empty lists on both sides return an empty string.
			List<string> documentos = new List<string>();

			if (!Extensoes.IsNullOrWhiteSpace(sOPs))
			{
				documentos.Add((sOPs.Contains(",") ? "as ordens de produção " : "a ordem de produção ") + sOPs.Trim());
			}

			if (!Extensoes.IsNullOrWhiteSpace(sRequisicoes))
			{
				documentos.Add((sRequisicoes.Contains(",") ? "as requisições de compra " : "a requisição de compra ") + sRequisicoes.Trim());
			}

			if (documentos.Count == 0)
			{
				return string.Empty;
			}

			bool bPlural = documentos.Count > 1 || documentos[0].StartsWith("as ");

			return "Ao salvar, " + string.Join(" e ", documentos) + " do item " + sItem + " " + (bPlural ? "serão excluídas" : "será excluída") + ", e a falta da quantidade nova volta para a geração de documentos.";
		}

		/// <summary>
		/// True se a ligação do item veio com as colunas de documentos do PV8.
		/// </summary>
		internal static bool Ligacoes_PV8(DataRow dr)
		{
			// Rows that have the op_movimentada column also carry the document text columns. Rows
			// without it fall back to the plain ordem_producao flag in the checks.
			return dr.Table.Columns.Contains("op_movimentada");
		}

		internal static string Ligacao_Texto(DataRow dr, string sColuna)
		{
			// A missing column and a database null both read as empty, so callers test whether a
			// document exists by comparing the text with string.Empty.
			if (!dr.Table.Columns.Contains(sColuna) || dr[sColuna] == DBNull.Value)
			{
				return string.Empty;
			}

			return dr[sColuna].ToString().Trim();
		}

		/// <summary>
		/// Exclui as OPs sem movimento e as requisições abertas dos itens alterados ou tirados, devolvendo por item o que saiu, para o evento.
		/// </summary>
		private Dictionary<Pedido_Venda_Item, List<KeyValuePair<string, string>>> _Excluir_Documentos_Itens(ConexaoSqlClient objConexao, List<string> avisos)
		{
			Dictionary<Pedido_Venda_Item, List<KeyValuePair<string, string>>> excluidos = new Dictionary<Pedido_Venda_Item, List<KeyValuePair<string, string>>>();

			// Only items whose quantity changed and removed items can lose documents. A blank Pkey
			// returns early, because _Ligacoes_Itens parses the Pkey as a Guid.
			List<Pedido_Venda_Item> itens = myItens.Itens.Where(i => i.Situacao == Pedido_Venda_Item.eSituacao.Alterado && i.Quantidade_Alterada()).Concat(myItens.Itens_Excluidos).ToList();

			if (itens.Count == 0 || myCabecalho.Pedido.Pkey.IsNullOrWhiteSpace())
			{
				return excluidos;
			}

			Dictionary<int, DataRow> ligacoes = _Ligacoes_Itens(objConexao);

			foreach (Pedido_Venda_Item item in itens)
			{
				// Items without a link row, rows lacking the document columns, and items with no
				// document of any kind are left alone.
				if (!ligacoes.TryGetValue(item.Item.ID, out DataRow dr) || !Ligacoes_PV8(dr))
				{
					continue;
				}

				if (Ligacao_Texto(dr, "ops_sem_movimento") == string.Empty && Ligacao_Texto(dr, "requisicoes_abertas") == string.Empty &&
					Ligacao_Texto(dr, "op_movimentada") == string.Empty && Ligacao_Texto(dr, "requisicao_atendida") == string.Empty)
				{
					continue;
				}

				// Moved orders and served requisitions are refused here as well, which repeats the
				// validation rule inside the transaction against the current data. The throw rolls
				// back the save.
				List<KeyValuePair<string, string>> documentos = _Excluir_Documentos_Item(objConexao, item.Item.ID, _Nome_Item(item), true, true);

				if (documentos.Count == 0)
				{
					continue;
				}

				excluidos[item] = documentos;

				// The joined numbers feed one warning per document kind. The wording differs
				// between a removed item and an item with a new quantity.
				string sOPs = documentos.Where(e => e.Key == "Ordem_Producao_Excluida").Select(e => e.Value).FirstOrDefault() ?? string.Empty;
				string sRequisicoes = documentos.Where(e => e.Key == "Requisicao_Excluida").Select(e => e.Value).FirstOrDefault() ?? string.Empty;
				bool bItem_Saiu = myItens.Itens_Excluidos.Contains(item);

				if (sOPs != string.Empty)
				{
					avisos.Add("Item " + _Nome_Item(item) + ": " + (sOPs.Contains(",") ? "as ordens de produção" : "a ordem de produção") + " " + sOPs + " " + _Texto_Exclusao(sOPs.Contains(","), bItem_Saiu));
				}

				if (sRequisicoes != string.Empty)
				{
					avisos.Add("Item " + _Nome_Item(item) + ": " + (sRequisicoes.Contains(",") ? "as requisições de compra" : "a requisição de compra") + " " + sRequisicoes + " " + _Texto_Exclusao(sRequisicoes.Contains(","), bItem_Saiu));
				}
			}

			return excluidos;
		}

		private static string _Texto_Exclusao(bool bPlural, bool bItem_Saiu)
		{
			if (bItem_Saiu)
			{
				// A removed item gets the 'left with the item' wording. Otherwise the text says
				// the shortage of the new quantity goes back to document generation.
				return bPlural ? "saíram com o item." : "saiu com o item.";
			}

			return (bPlural ? "foram excluídas" : "foi excluída") + ", e a falta da quantidade nova volta para a geração de documentos.";
		}

		/// <summary>
		/// Exclui as OPs sem programação nem apontamento de todos os itens do pedido, devolvendo um aviso por item.
		/// </summary>
		internal static List<string> Excluir_OPs_Sem_Movimento_Pedido(ConexaoSqlClient objConexao, int iSelo_ID)
		{
			List<string> avisos = new List<string>();

			// Selects only items of this order that have at least one production dependency. The
			// ID is an int formatted directly into the SQL text.
			string sSQL = "SELECT i.seli_id, RTRIM(ISNULL(i.seli_prod_bar__code, '')) AS produto FROM Sell_Order_Iten i " +
				string.Format("JOIN Sell_Order s ON s.selo_pkey = i.seli_selo_fkey WHERE s.selo_id = {0} ", iSelo_ID) +
				"AND EXISTS (SELECT 1 FROM Production_Order_Dependency d WHERE d.podp_seli_fkey = i.seli_pkey)";

			foreach (DataRow dr in objConexao.Carregar_DataSet(sSQL).Tables[0].Rows)
			{
				// Here moved orders are not refused and requisitions are left alone. Only
				// production orders without movement are deleted, and one warning is built for
				// each item that lost any.
				string sOPs = _Excluir_Documentos_Item(objConexao, Convert.ToInt32(dr["seli_id"]), dr["produto"].ToString(), false, false)
					.Where(e => e.Key == "Ordem_Producao_Excluida").Select(e => e.Value).FirstOrDefault() ?? string.Empty;

				if (sOPs != string.Empty)
				{
					bool bPlural = sOPs.Contains(",");

					avisos.Add(string.Format("{0} {1} do item {2}, sem programação nem apontamento, ", bPlural ? "As ordens de produção" : "A ordem de produção", sOPs, dr["produto"]) +
						(bPlural ? "foram excluídas" : "foi excluída") + " com o pedido.");
				}
			}

			return avisos;
		}

		/// <summary>
		/// Exclui as OPs sem movimento do item e, se pedido, as requisições abertas. Com bRecusar_Movimentados, OP movimentada ou requisição atendida barram tudo.
		/// </summary>
		private static List<KeyValuePair<string, string>> _Excluir_Documentos_Item(ConexaoSqlClient objConexao, int iSeli_ID, string sItem, bool bRecusar_Movimentados, bool bRequisicoes)
		{
			// The procedure returns two tables: production orders with movimentada, numero and
			// pror_id, and requisitions with atendida and numero.
			List<KeyValuePair<string, string>> documentos = new List<KeyValuePair<string, string>>();

			Stored_Procedure _sp = new Stored_Procedure("sp_Negocios_Pedido_Venda_Item_Documentos");
			_sp.Adicionar_Parametro("@seli_id", SqlDbType.Int, iSeli_ID, false);
			objConexao.Carregar_Stored_Procedure(_sp);

			List<DataRow> ops = _sp.Retorno_DataSet.Tables[0].Rows.Cast<DataRow>().ToList();
			List<DataRow> requisicoes = _sp.Retorno_DataSet.Tables[1].Rows.Cast<DataRow>().ToList();

			// All refusals run before any deletion, so a blocked item loses nothing. The
			// served-requisition refusal applies only when requisitions are being handled.
			if (bRecusar_Movimentados)
			{
				DataRow drMovimentada = ops.FirstOrDefault(r => Convert.ToInt32(r["movimentada"]) == 1);

				if (drMovimentada != null)
				{
					throw new MensagemInformativa_Exception(Mensagem_OP_Movimentada(sItem, drMovimentada["numero"].ToString()));
				}

				DataRow drAtendida = requisicoes.FirstOrDefault(r => Convert.ToInt32(r["atendida"]) == 1);

				if (bRequisicoes && drAtendida != null)
				{
					throw new MensagemInformativa_Exception(Mensagem_Requisicao_Atendida(sItem, drAtendida["numero"].ToString()));
				}
			}

			List<string> opsExcluidas = new List<string>();

			// Each unmoved production order is deleted on the shared connection. The first failure
			// is thrown and stops the remaining deletions.
			foreach (DataRow dr in ops.Where(r => Convert.ToInt32(r["movimentada"]) == 0))
			{
				Exception ex = Ordem_Producao.Excluir(cntFONTE_DOCUMENTOS, Convert.ToInt32(dr["pror_id"]), objConexao);

				if (ex != null)
				{
					throw ex;
				}

				opsExcluidas.Add(dr["numero"].ToString());
			}

			if (opsExcluidas.Count > 0)
			{
				documentos.Add(new KeyValuePair<string, string>("Ordem_Producao_Excluida", string.Join(", ", opsExcluidas)));
			}

			// Requisitions are deleted by one procedure call for the whole item, and only the
			// numbers that call returns are reported.
			if (bRequisicoes && requisicoes.Count > 0)
			{
				Stored_Procedure spRequisicoes = new Stored_Procedure("sp_Negocios_Pedido_Venda_Item_Excluir_Requisicoes");
				spRequisicoes.Adicionar_Parametro("@seli_id", SqlDbType.Int, iSeli_ID, false);

				try
				{
					objConexao.Carregar_Stored_Procedure(spRequisicoes);
				}
				catch (Microsoft.Data.SqlClient.SqlException ex) when (ex.Number == cntERRO_REQUISICAO_ATENDIDA)
				{
					throw new MensagemInformativa_Exception(ex.Message);
				}

				List<string> requisicoesExcluidas = spRequisicoes.Retorno_DataSet.Tables[0].Rows.Cast<DataRow>().Select(r => r["numero"].ToString()).ToList();

				if (requisicoesExcluidas.Count > 0)
				{
					documentos.Add(new KeyValuePair<string, string>("Requisicao_Excluida", string.Join(", ", requisicoesExcluidas)));
				}
			}

			return documentos;
		}

		/// <summary>
		/// Transforma o pedido aberto em cópia nova: emissão de hoje, entrega vencida trazida para hoje, valores e parcelas recalculados.
		/// </summary>
		public Exception Duplicar(out List<string> avisos, ConexaoSqlClient objConexao = null)
		{
			avisos = new List<string>();
			bool bAbriuNestaChamada = false;

			try
			{
				if (objConexao == null)
				{
					objConexao = new ConexaoSqlClient(util.Logon.String_Conexao);
					bAbriuNestaChamada = true;
				}

				// A saved order becomes the source of its own copy. Copying an unsaved copy keeps
				// the source it already holds, so the event still names the first saved order.
				Copia_Origem origem = myCopia_Origem;
				clsPedido_Venda objPedido = myCabecalho.Pedido;

				if (objPedido.ID != int.MinValue)
				{
					origem = new Copia_Origem { ID = objPedido.ID, Numero = objPedido.Numero.Trim() };
				}

				// Reads Exportacao before Preparar_Copia runs. The value is discarded, so only the
				// getter's own effect matters here.
				_ = myCabecalho.Exportacao;

				// The server date, not the local clock, decides what today is and which delivery
				// dates are in the past.
				DateTime hoje = objConexao.Pegar_Data_Servidor().Date;

				objPedido.Preparar_Copia();
				objPedido.Emissao = hoje;
				myItens.Preparar_Copia();

				for (int i = 0; i < myItens.Itens.Count; i++)
				{
					clsPedido_Venda_Item item = myItens.Itens[i].Item;

					// Empty dates (year 1900 or earlier) are left as they are, and past dates move
					// to today with a warning. Every item's factory date is then set equal to its
					// delivery date.
					if (item.Data_Entrega_Atual.Year > 1900 && item.Data_Entrega_Atual.Date < hoje)
					{
						avisos.Add(string.Format("O item {0} ({1}) tinha entrega em {2:dd/MM/yyyy}, que já passou, e foi para {3:dd/MM/yyyy}.", i + 1, item.Produto_Codigo.Trim(), item.Data_Entrega_Atual, hoje));
						item.Data_Entrega_Atual = hoje;
					}

					item.Data_Entrega_Fabrica = item.Data_Entrega_Atual;
				}

				// For one customization ID, the copy zeroes accessory expenses in both currencies.
				if (util.Logon.Empresa?.ID_Customizacao == "CALVORIO")
				{
					objPedido.Valor_Despesas_Acessorias = decimal.Zero;
					objPedido.Despesa_Acessoria_Valor_Moeda_Estrangeira = decimal.Zero;
				}

				myDuplicatas.Preparar_Copia();
				// The copy counts as changed and has no saved timestamp for the concurrency check.
				// Values and installments are recalculated, and any restrictions come back as
				// warnings instead of failing the call.
				myAlterado = true;
				myData_Gravada = null;
				_Limpar_Troca_Cliente();
				_Limpar_Moeda();
				myCopia_Origem = origem;

				List<clsRestricoes_Item> restricoes = new List<clsRestricoes_Item>();
				Venda_Calculo calculo = _Calcular_E_Aplicar(objConexao, restricoes, null);
				List<string> alertas = new List<string>();

				_Aplicar_Parcelas(objConexao, calculo, restricoes, alertas);

				avisos.AddRange(restricoes.Select(r => r.Descricao));
				avisos.AddRange(alertas);

				return null;
			}
			catch (Exception ex)
			{
				return ex;
			}
			finally
			{
				if (bAbriuNestaChamada && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
				{
					objConexao.Fechar();
				}
			}
		}

		/// <summary>
		/// True se o pedido tem mudança que ainda não foi gravada.
		/// </summary>
		public bool Alterado { get { return myAlterado; } }

		/// <summary>
		/// Troca o plano de contas do pedido sem mexer em mais nada, e marca alterado se for outro. Passar null limpa.
		/// </summary>
		public void Definir_Plano_Contas(clsConta_Fluxo_Caixa conta)
		{
			// The comparison is trimmed and case-insensitive, so only a genuinely different
			// account marks the order as changed.
			string atual = myCabecalho.Pedido.Conta_Fluxo_Caixa_ID.Trim();
			string novo = conta == null ? string.Empty : conta.ID.Trim();

			if (string.Equals(atual, novo, StringComparison.OrdinalIgnoreCase))
			{
				return;
			}

			myCabecalho.Pedido.Conta_Fluxo_Caixa = conta;

			myAlterado = true;
		}

		/// <summary>
		/// Tira um item do pedido, marcando o documento como alterado só se a exclusão passar.
		/// </summary>
		public Exception Remover_Item(Pedido_Venda_Item item)
		{
			// The flag is set only when the item list accepted the removal.
			Exception ex = myItens.Excluir(item);

			if (ex == null)
			{
				myAlterado = true;
			}

			return ex;
		}

		private static DataRow _Carregar_Gravado(ConexaoSqlClient objConexao, string sSelo_Pkey)
		{
			// Reads the stored order by Pkey. The row feeds the concurrency check, the saved
			// timestamp and the client comparison in validation. No row returns null.
			Stored_Procedure _sp = new Stored_Procedure("sp_Negocios_Pedido_Venda_Validacao_Dados");
			_sp.Adicionar_Parametro("@selo_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(sSelo_Pkey), false);
			objConexao.Carregar_Stored_Procedure(_sp);

			DataTable dt = _sp.Retorno_DataSet.Tables[0];

			return dt.Rows.Count == 0 ? null : dt.Rows[0];
		}

		/* O que impede a alteração deste registro enquanto o formulário estava aberto: o pedido sumiu, ou mudou depois da carga. Em pedido novo não há checagem. */
		private string _Impedimento_Gravacao(DataRow dr)
		{
			if (dr == null)
			{
				return "Este pedido de venda não existe mais.";
			}

			// Uses the timestamp read after the last save when there is one, otherwise the
			// header's last-change date from the load. Example: the order is loaded at T1 and
			// another user saves it at T2, so T2 != T1 blocks the save and names that user.
			DateTime gravado = _Data(dr["selo_upda_date_time"]);
			DateTime carregado = myData_Gravada ?? myCabecalho.Pedido.Data_Ultima_Alteracao;

			if (gravado != carregado)
			{
				string sUsuario = dr["cuse_desc"].ToString().Trim();

				if (sUsuario == string.Empty)
				{
					sUsuario = "outro usuário";
				}

				return string.Format("Este pedido de venda foi alterado por {0} em {1:dd/MM/yyyy HH:mm}. Feche e abra de novo para ver a versão atual.", sUsuario, gravado);
			}

			return string.Empty;
		}

		private Exception _Conferir_Gravado(ConexaoSqlClient objConexao)
		{
			// Inside the save, the same check becomes an exception. An empty text means there is
			// no conflict.
			string sImpedimento = _Impedimento_Gravacao(_Carregar_Gravado(objConexao, myCabecalho.Pedido.Pkey));

			return sImpedimento == string.Empty ? null : new MensagemInformativa_Exception(sImpedimento);
		}

		private DateTime _Data_Gravada_Agora(ConexaoSqlClient objConexao)
		{
			DataRow dr = _Carregar_Gravado(objConexao, myCabecalho.Pedido.Pkey);

			// An order that no longer exists yields DateTime.MinValue.
			return dr == null ? DateTime.MinValue : _Data(dr["selo_upda_date_time"]);
		}

		private static DateTime _Data(object valor)
		{
			if (valor == null || valor.Equals(DBNull.Value))
			{
				return DateTime.MinValue;
			}

			// Any date up to year 1900 is treated like MinValue, so empty database dates compare
			// as equal.
			DateTime d = Convert.ToDateTime(valor);

			/* Data até 1900 vale como vazia. */
			return d.Year > 1900 ? d : DateTime.MinValue;
		}

		/// <summary>
		/// Aplica uma mudança no cabeçalho e marca o pedido alterado só se algum campo mudou.
		/// </summary>
		public void Alterar_Cabecalho(Action<clsPedido_Venda> alteracao)
		{
			if (alteracao == null)
			{
				return;
			}

			// A snapshot is taken before the action and compared after it, so an action that
			// assigns the same values leaves the order unchanged.
			var antes = _Foto_Cabecalho();

			alteracao(myCabecalho.Pedido);

			if (_Mudou(antes))
			{
				myAlterado = true;
			}
		}

		/// <summary>
		/// Mudança dos dados de exportação, marcando o pedido alterado só se algo mudou.
		/// </summary>
		public void Alterar_Exportacao(Action<clsPedido_Venda_Exportacao> alteracao)
		{
			if (alteracao == null)
			{
				return;
			}

			clsPedido_Venda_Exportacao exp = myCabecalho.Exportacao;

			// The fields are compared through one joined text built from every export field, not
			// field by field.
			string sAssinatura = _Assinatura_Exportacao(exp);

			alteracao(exp);

			if (_Assinatura_Exportacao(exp) != sAssinatura)
			{
				myAlterado = true;
			}
		}

		private static string _Assinatura_Exportacao(clsPedido_Venda_Exportacao e)
		{
			// Dates use the round-trip 'o' format, so a change only in the time of day still
			// counts.
			return string.Join("|", new[]
			{
				e.Tipo_Transporte, e.Tipo_Transporte_Nome, e.Data_Partida.ToString("o"), e.Data_Chegada.ToString("o"), e.Data_Invoice.ToString("o"), e.Aviso_Embarque, e.Embarque_Origem, e.Embarque_Destino, e.Embarque_Navio,
				e.Observacoes_Condicoes_Adicionais, e.Observacoes_Condicoes_Pagamento, e.Observacoes_Politica_Reclamacao, e.Observacoes_Transferencia_Pagamento
			});
		}

		/// <summary>
		/// Se dá para editar os itens, ou a mensagem do porquê não.
		/// </summary>
		public Exception Pode_Editar_Itens()
		{
			clsPedido_Venda p = myCabecalho.Pedido;

			if (Extensoes.IsNullOrWhiteSpace(p.Cliente_ID) || Extensoes.IsNullOrWhiteSpace(p.Tipo_Movimento_ID))
			{
				return new MensagemInformativa_Exception(cntMENSAGEM_ITENS_SEM_CABECALHO);
			}

			return null;
		}

		/// <summary>
		/// These base-class entry points map onto this order's own methods and header record.
		/// </summary>
		protected override void _Alterar_Cabecalho_Venda(Action<IVenda_Cabecalho> alteracao) { Alterar_Cabecalho(new Action<clsPedido_Venda>(delegate (clsPedido_Venda p) { alteracao(p); })); }

		protected override void _Definir_Transportadora_Venda(string sTransportadora_ID)
		{
			clsPedido_Venda p = myCabecalho.Pedido;

			// A blank ID clears the carrier. Otherwise a stub with the trimmed ID is set.
			p.Transportadora = string.IsNullOrWhiteSpace(sTransportadora_ID) ? null : new clsTransportadora(null) { ID = sTransportadora_ID.Trim() };
		}

		protected override void _Definir_Tipo_Frete_Venda(clsSPED_Tipo_Frete frete) { myCabecalho.Pedido.SPED_Tipo_Frete = frete; }

		/// <summary>
		/// Prefix, parameter name and flag the base class uses for order-specific settings.
		/// </summary>
		protected override string Prefixo_Parametros_Venda { get { return "SELO"; } }

		protected override string Parametro_Tipo_Frete_Padrao { get { return "ERP_VENDAS_PV_TIPO_FRETE"; } }

		protected override bool Tipos_Movimento_Pedido { get { return true; } }

		protected override void _Novo_Venda() { Novo(); }

		protected override Exception _Impedimento_Troca_Cliente(ConexaoSqlClient objConexao)
		{
			// Any invoiced quantity blocks a client change. For a saved order, an item on an
			// invoice not yet issued also blocks, found through the link rows.
			Pedido_Venda_Item faturado = myItens.Itens.FirstOrDefault(i => i.Item.Quantidade_Faturada != decimal.Zero);

			if (faturado != null)
			{
				return new MensagemInformativa_Exception("O item " + _Nome_Item(faturado) + " já tem quantidade faturada, e o cliente do pedido não pode ser trocado.");
			}

			/* Item em nota ainda não emitida também bloqueia a troca. */
			if (myCabecalho.Pedido.ID != int.MinValue)
			{
				Dictionary<int, DataRow> ligacoes = _Ligacoes_Itens(objConexao);

				foreach (Pedido_Venda_Item item in myItens.Itens)
				{
					if (ligacoes.TryGetValue(item.Item.ID, out DataRow dr))
					{
						if (dr["nota_pendente"] != System.DBNull.Value)
						{
							return new MensagemInformativa_Exception(string.Format("O item {0} está na nota fiscal {1}, ainda não emitida, e o cliente do pedido não pode ser trocado.",
								_Nome_Item(item), dr["nota_pendente"]));
						}
					}
				}
			}

			return null;
		}

		/// <summary>
		/// When cuty_pedido is false, the client is blocked with a message naming its position in
		/// upper case. When it is true, the result is empty.
		/// </summary>
		protected override string _Aviso_Tipo_Cliente(DataRow dr) { return Convert.ToBoolean(dr["cuty_pedido"]) ? string.Empty : "O cliente está na posição " + dr["cuty_desc"].ToString().Trim().ToUpper() + ", que não permite usá-lo em pedido de venda."; }

		/// <summary>
		/// Copia para o pedido o endereço de entrega padrão do cliente, depois de limpar o que havia.
		/// </summary>
		protected override void _Copiar_Entrega(ConexaoSqlClient objConexao)
		{
			// Clearing first means a client without a default address ends up with an empty
			// delivery address.
			_Limpar_Entrega();

			clsPedido_Venda p = myCabecalho.Pedido;

			if (Extensoes.IsNullOrWhiteSpace(p.Cliente_ID))
			{
				return;
			}

			Stored_Procedure _sp = new Stored_Procedure("sp_Negocios_Orcamento_Pegar_Entrega_Padrao");
			// Only the client key is passed; the second key goes as a database null.
			_sp.Adicionar_Parametro("@cust_pkey", System.Data.SqlDbType.Char, p.Cliente_ID, false);
			_sp.Adicionar_Parametro("@cupo_pkey", System.Data.SqlDbType.Char, DBNull.Value, false);
			objConexao.Carregar_Stored_Procedure(_sp);

			if (_sp.Retorno_DataSet.Tables[0].Rows.Count == 0)
			{
				return;
			}

			DataRow dr = _sp.Retorno_DataSet.Tables[0].Rows[0];

			((IVenda_Cabecalho)p).Entrega_Endereco_CPF_CNPJ = dr["Documento"].ToString().Trim();
			((IVenda_Cabecalho)p).Entrega_Endereco_Logradouro = dr["Logradouro"].ToString().Trim();
			((IVenda_Cabecalho)p).Entrega_Endereco_Numero = dr["Numero"].ToString().Trim();
			((IVenda_Cabecalho)p).Entrega_Endereco_Compplemento = dr["Complemento"].ToString().Trim();
			((IVenda_Cabecalho)p).Entrega_Endereco_CEP = dr["CEP"].ToString().Trim();
			((IVenda_Cabecalho)p).Entrega_Endereco_Bairro = dr["Bairro"].ToString().Trim();
			((IVenda_Cabecalho)p).Entrega_Endereco_Cidade = dr["Cidade"].ToString().Trim();
			((IVenda_Cabecalho)p).Entrega_Endereco_UF = dr["UF"].ToString().Trim();
			((IVenda_Cabecalho)p).Entrega_Endereco_Pais = dr["Pais"].ToString().Trim();
		}

		protected override Pedido_Venda_Item _Novo_Rascunho_Venda(Action<IVenda_Item> preencher)
		{
			// Builds a draft item that is not added to the list. _Incluir_Rascunho_Venda adds its
			// record later and copies the serial number over.
			clsPedido_Venda_Item obj = new clsPedido_Venda_Item(util.Sessao.Sessao_Atual);
			preencher(obj);

			Pedido_Venda_Item item = new Pedido_Venda_Item(util.Sessao.Sessao_Atual);
			item.Carregar(obj);
			return item;
		}

		protected override Pedido_Venda_Item _Incluir_Rascunho_Venda(Pedido_Venda_Item rascunho)
		{
			Pedido_Venda_Item item = myItens.Adicionar(rascunho.Item);
			item.Numero_Serie = rascunho.Numero_Serie;
			return item;
		}

		protected override Exception _Excluir_Item_Venda(Pedido_Venda_Item item) { return myItens.Excluir(item); }

		protected override List<Pedido_Venda_Item> Lista_Itens_Venda { get { return myItens.Itens; } }
		protected override void _Ordenar_Itens_Venda() { myItens.Ordenar(); }
		protected override void _Notificar_Itens_Venda() { myItens.NotifyPropertyChanged(nameof(Itens)); }

		protected override bool _Item_Novo_Venda(Pedido_Venda_Item item) { return item.Situacao == Pedido_Venda_Item.eSituacao.Novo; }

		protected override bool _Quantidade_Alterada_Venda(Pedido_Venda_Item item) { return item.Quantidade_Alterada(); }

		protected override bool _Quantidade_Pai_Alterada_Venda(Pedido_Venda_Item item) { return item.Quantidade_Pai_Alterada(); }

		protected override bool _Preco_Lista_Alterado_Venda(Pedido_Venda_Item item) { return item.Preco_Lista_Alterado(); }

		protected override void _Herdar_Referencia_Preco_Venda(Pedido_Venda_Item item, Pedido_Venda_Item rascunho) { item.Herdar_Referencia_Preco(rascunho); }

		protected override void _Fixar_Referencia_Preco_Venda(Pedido_Venda_Item item) { item.Fixar_Referencia_Preco(); }

		protected override string _Quantidade_Atendida_Venda(Pedido_Venda_Item item)
		{
			// A new item, or one with nothing invoiced, gives an empty text, meaning no block.
			if (item.Situacao == Pedido_Venda_Item.eSituacao.Novo || item.Item.Quantidade_Faturada == decimal.Zero)
			{
				return string.Empty;
			}

			return "já tem quantidade faturada";
		}

		protected override string _Motivo_Fator_Fixo_Venda(Pedido_Venda_Item item)
		{
			// Checks run in order: new items are free, then invoiced quantity blocks, then
			// quantity released for invoicing blocks.
			if (item.Situacao == Pedido_Venda_Item.eSituacao.Novo)
			{
				return string.Empty;
			}

			if (item.Item.Quantidade_Faturada != decimal.Zero)
			{
				return "já tem quantidade faturada";
			}

			return item.Item.Quantidade_Faturar == decimal.Zero ? string.Empty : "já tem quantidade liberada para faturar";
		}

		protected override string _Motivo_Fora_Lote_Venda(Pedido_Venda_Item item)
		{
			string atendida = _Quantidade_Atendida_Venda(item);

			if (atendida != string.Empty)
			{
				return atendida;
			}

			// Example: quantity 10 with 10 cancelled gives 'está cancelado'. With 4 cancelled, 6
			// remain and there is no reason.
			return item.Item.Quantidade_Cancelada != decimal.Zero && item.Item.Quantidade - item.Item.Quantidade_Cancelada <= decimal.Zero ? "está cancelado" : string.Empty;
		}

		protected override void _Desmarcar_Alterado() { myAlterado = false; }

		protected override Dictionary<Pedido_Venda_Item, string> _Impedimentos_Ordem_Venda(List<Pedido_Venda_Item> itens, ConexaoSqlClient objConexao)
		{
			Dictionary<Pedido_Venda_Item, string> impedimentos = new Dictionary<Pedido_Venda_Item, string>();

			// Only saved items can have production orders. A blank Pkey returns no blocks.
			List<Pedido_Venda_Item> existentes = itens.Where(i => i.Situacao != Pedido_Venda_Item.eSituacao.Novo && i.Item.ID != int.MinValue).ToList();

			if (existentes.Count == 0 || myCabecalho.Pedido.Pkey.IsNullOrWhiteSpace())
			{
				return impedimentos;
			}

			Dictionary<int, DataRow> ligacoes = _Ligacoes_Itens(objConexao);

			foreach (Pedido_Venda_Item item in existentes)
			{
				if (ligacoes.TryGetValue(item.Item.ID, out DataRow dr) && Convert.ToInt32(dr["ordem_producao"]) == 1)
				{
					// Both document columns are joined, and when neither holds numbers the generic
					// message is used. Example: '7' and '9' give 'as ordens de produção 7, 9
					// vinculadas'.
					string sOPs = string.Join(", ", new[] { Ligacao_Texto(dr, "op_movimentada"), Ligacao_Texto(dr, "ops_sem_movimento") }.Where(s => s != string.Empty));

					impedimentos[item] = sOPs == string.Empty
						? "tem ordem de produção vinculada. O PCP precisa desvincular a OP antes de o número do item mudar."
						: "tem " + (sOPs.Contains(",") ? "as ordens de produção" : "a ordem de produção") + " " + sOPs + " vinculada" + (sOPs.Contains(",") ? "s" : "") + ". O PCP precisa desvincular a OP antes de o número do item mudar.";
				}
			}

			return impedimentos;
		}

		/* Mudança de quantidade em item ligado: romaneio, OP movimentada, requisição atendida, OP sem as chaves do PV8 e nota pendente bloqueiam; OP sem execução e requisição aberta só avisam, porque saem no salvar. */
		protected override void _Conferir_Item_Documento(ConexaoSqlClient objConexao, DataRow drProduto, Pedido_Venda_Item item, Pedido_Venda_Item rascunho, List<string> problemas, List<string> alertas)
		{
			IVenda_Item novo = rascunho.Item;

			// A null item means a new item, and only then does the disposable-product check apply.
			if (item == null && Convert.ToBoolean(drProduto["descartavel"]) && _Parametro_Ativo(objConexao, cntSEBU_TO_SELO_NO_F6))
			{
				problemas.Add("As configurações atuais impedem o uso de produto descartável no pedido de venda.");
			}

			/* No específico AZ, a data de fábrica sem valor é calculada a partir da entrega. */
			if (novo.Data_Entrega == DateTime.MinValue || novo.Data_Entrega.Year <= 1900)
			{
				problemas.Add("Informe a data de entrega do item.");
			}
			else
			{
				// An unset factory date is computed from the delivery date using the server date.
				// A result earlier than today falls back to the delivery date itself.
				if (Especifico_AZ)
				{
					if (rascunho.Item.Data_Entrega_Fabrica.Year <= 1900)
					{
						DateTime hoje = objConexao.Pegar_Data_Servidor().Date;

						DateTime fabrica = new Venda_Prazo_Entrega(objConexao, Cabecalho_Venda.Filial_ID).Calcular_Fabrica(novo.Data_Entrega.Date, hoje);
						rascunho.Item.Data_Entrega_Fabrica = fabrica < hoje ? novo.Data_Entrega.Date : fabrica;
					}
				}

				if (_Parametro_Ativo(objConexao, cntERP_VENDAS_PV_TRAVA_DATA_ENTREGA))
				{
					_Conferir_Datas_Item(objConexao, item, rascunho, problemas);
				}
			}

			// The quantity checks below apply only to existing items whose quantity changed.
			if (item == null || novo.Quantidade == item.Item.Quantidade)
			{
				return;
			}

			decimal faturada = item.Item.Quantidade_Faturada;

			/* Zero continua livre, é cancelar o item inteiro. */
			if (faturada > decimal.Zero && novo.Quantidade > decimal.Zero && novo.Quantidade < faturada)
			{
				// Example: with 5 invoiced, a new quantity of 3 is refused. A quantity of 0 passes
				// as cancelling the item, and 5 or more also passes.
				problemas.Add(string.Format("A quantidade do item não pode ser menor que a já faturada ({0:#,##0.####}).", faturada));
			}

			// An item added in this session has no links yet.
			if (item.Situacao == Pedido_Venda_Item.eSituacao.Novo)
			{
				return;
			}

			// The first match wins, in this order: romaneio, moved production order, served
			// requisition, production flag on rows without document columns, pending invoice. Only
			// when none applies does a warning announce what the save will delete.
			if (_Ligacoes_Itens(objConexao).TryGetValue(item.Item.ID, out DataRow dr))
			{
				bool bPV8 = Ligacoes_PV8(dr);

				if (Convert.ToInt32(dr["romaneio"]) == 1)
				{
					problemas.Add("O item está em romaneio e a quantidade dele não pode mudar.");
				}
				else if (bPV8 && Ligacao_Texto(dr, "op_movimentada") != string.Empty)
				{
					problemas.Add(Mensagem_OP_Movimentada(_Nome_Item(item), Ligacao_Texto(dr, "op_movimentada")));
				}
				else if (bPV8 && Ligacao_Texto(dr, "requisicao_atendida") != string.Empty)
				{
					problemas.Add(Mensagem_Requisicao_Atendida(_Nome_Item(item), Ligacao_Texto(dr, "requisicao_atendida")));
				}
				else if (!bPV8 && Convert.ToInt32(dr["ordem_producao"]) == 1)
				{
					problemas.Add("O item está ligado a ordem de produção e a quantidade dele não pode mudar.");
				}
				else if (dr["nota_pendente"] != System.DBNull.Value)
				{
					problemas.Add(string.Format("O item está na nota fiscal {0}, ainda não emitida, e a quantidade dele não pode mudar.", dr["nota_pendente"]));
				}
				else if (bPV8)
				{
					string sAviso = Aviso_Documentos_Excluir(_Nome_Item(item), Ligacao_Texto(dr, "ops_sem_movimento"), Ligacao_Texto(dr, "requisicoes_abertas"));

					if (sAviso != string.Empty)
					{
						alertas.Add(sAviso);
					}
				}
			}

			/* Item liberado para faturar perde a liberação com a quantidade nova, salvo quando o salvar libera de novo. */
			if (item.Item.Quantidade_Faturar > decimal.Zero && !Liberar_Ao_Salvar && !_Parametro_Ativo(objConexao, "SELLER_AUTO_LIB_FAT"))
			{
				// Shown only when neither Liberar_Ao_Salvar nor the auto-release parameter will
				// release the item again during the save.
				alertas.Add("O item estava liberado para faturar e perde a liberação com a quantidade nova. Ele precisa ser liberado de novo.");
			}
		}

		private void _Conferir_Datas_Item(ConexaoSqlClient objConexao, Pedido_Venda_Item item, Pedido_Venda_Item rascunho, List<string> problemas)
		{
			// The factory date falls back to the delivery date when unset. Only dates the edit
			// changed are checked, and only the first failure is reported, in the order: factory
			// after delivery, past delivery, past factory date.
			DateTime hoje = objConexao.Pegar_Data_Servidor().Date;

			DateTime entrega = rascunho.Item.Data_Entrega_Atual.Date;
			DateTime fabrica_calc = rascunho.Item.Data_Entrega_Fabrica;
			DateTime fabrica = fabrica_calc.Year <= 1900 ? entrega : fabrica_calc.Date;

			/* Só as datas que o próprio documento mudou, ou item novo. */
			bool entrega_mudou = item == null || item.Item.Data_Entrega_Atual.Date != entrega;
			bool fabrica_mudou = item == null || item.Item.Data_Entrega_Fabrica.Date != fabrica_calc.Date;

			if (!entrega_mudou && !fabrica_mudou)
			{
				return;
			}

			if (fabrica > entrega)
			{
				problemas.Add(string.Format("A data de entrega ao cliente ({0:dd/MM/yyyy}) não pode ser anterior à data de fábrica ({1:dd/MM/yyyy}).", entrega, fabrica));
			}
			else if (entrega_mudou && entrega < hoje)
			{
				problemas.Add(string.Format("A data de entrega ao cliente ({0:dd/MM/yyyy}) está no passado.", entrega));
			}
			else if (fabrica_mudou && fabrica_calc.Year > 1900 && fabrica < hoje)
			{
				problemas.Add(string.Format("A data de fábrica ({0:dd/MM/yyyy}) está no passado.", fabrica));
			}
		}

		#endregion

		#region Gravação

		/// <summary>
		/// Libera o pedido para faturar ao salvar, além do que os parâmetros de liberação automática já liberam.
		/// </summary>
		public bool Liberar_Ao_Salvar { get; set; }

		/// <summary>
		/// Efeitos da gravação no banco: reserva, liberação para faturar e percentuais rateados dos itens. Guarda as faltas de saldo devolvidas.
		/// </summary>
		private void _Efeitos_Gravacao(ConexaoSqlClient objConexao, clsPedido_Venda objPedido, bool bInclusao, string sMudancas)
		{
			// The order is released when the caller asked for it, when the general auto-release
			// parameter is on, or, on an inclusion, when the order auto-release parameter is on.
			bool bLiberar = Liberar_Ao_Salvar || _Parametro_Ligado(objConexao, "SELLER_AUTO_LIB_FAT") ||
				(bInclusao && _Parametro_Ligado(objConexao, "ERP_PV_AUTO_LIB_FAT"));

			Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Pedido_Venda_Efeitos_Gravacao");
			sp.Adicionar_Parametro("@selo_id", SqlDbType.Int, objPedido.ID, false);
			sp.Adicionar_Parametro("@liberar", SqlDbType.Bit, bLiberar, false);
			// When there are no changes, the parameter is omitted rather than sent as null.
			if (sMudancas != null)
			{
				sp.Adicionar_Parametro("@mudancas", SqlDbType.Xml, sMudancas, false);
			}
			try
			{
				objConexao.Carregar_Stored_Procedure(sp);
			}
			catch (Microsoft.Data.SqlClient.SqlException ex) when (ex.Number == cntERRO_RESERVA_SALDO || ex.Number == cntERRO_RESERVA_ALMOXARIFADO)
			{
				throw new MensagemInformativa_Exception(ex.Message);
			}

			// Table 1, when present, lists shortages by item ID. Table 0 carries the recalculated
			// surcharge and rated discount percentages, which are copied back into the matching
			// items in memory.
			Faltas_Gravacao = new Dictionary<int, decimal>();
			if (sp.Retorno_DataSet.Tables.Count > 1)
			{
				foreach (DataRow dr in sp.Retorno_DataSet.Tables[1].Rows)
				{
					Faltas_Gravacao[Convert.ToInt32(dr["seli_id"])] = Convert.ToDecimal(dr["falta"]);
				}
			}

			Dictionary<int, DataRow> divididos = sp.Retorno_DataSet.Tables[0].Rows.Cast<DataRow>().ToDictionary(dr => Convert.ToInt32(dr["seli_id"]));

			foreach (Pedido_Venda_Item item in myItens.Itens)
			{
				if (divididos.TryGetValue(item.Item.ID, out DataRow dr))
				{
					item.Item.Acrescimo_Percentual = Convert.ToDecimal(dr["perc_acce"]);
					item.Item.Desconto_Rateado_Percentual = Convert.ToDecimal(dr["perc_desconto_rateado"]);
				}
			}
		}

		/// <summary>
		/// Gera requisição de compra para as faltas de saldo da última gravação. Falha vira aviso e não desfaz o pedido já gravado.
		/// </summary>
		internal List<string> _Gerar_Forcados(ConexaoSqlClient objConexao)
		{
			List<string> avisos = new List<string>();

			// With no shortages there is nothing to do. A generation failure returns a single
			// warning and keeps the order that was already committed.
			if (Faltas_Gravacao.Count == 0)
			{
				return avisos;
			}

			Exception ex = Pedido_Venda_Documentos.Gerar_Forcados(myCabecalho.Pedido.ID, Faltas_Gravacao, out Pedido_Venda_Documentos.Resultado r, objConexao);

			if (ex != null)
			{
				avisos.Add("A requisição de compra da falta de saldo não foi gerada: " + ex.Message);
				return avisos;
			}

			// One warning per generated requisition, followed by any warnings the generator
			// returned.
			foreach (Pedido_Venda_Documentos.Documento d in r.Gerados)
			{
				avisos.Add(string.Format("Requisição de compra {0} gerada para a falta do item {1}: {2:#,##0.####}.", d.Numero, d.Item, d.Quantidade));
			}

			avisos.AddRange(r.Avisos);

			return avisos;
		}

		/// <summary>
		/// Mudanças de quantidade dos itens em XML para a gravação: <m><c s="item do orçamento" d="diferença" /><q i="item" /></m>. c soma a diferença por item de orçamento ligado (item excluído tira a quantidade gravada), q lista os itens já gravados com quantidade alterada. Null se não houver mudança.
		/// </summary>
		private string _Mudancas_Itens()
		{
			Dictionary<int, decimal> convertido = new Dictionary<int, decimal>();
			// Adds a difference to its budget item's total. Items without a budget link
			// (int.MinValue) and zero differences are ignored.
			Action<int, decimal> somar = delegate (int iSebi, decimal dDiferenca)
			{
				if (iSebi == int.MinValue || dDiferenca == decimal.Zero)
				{
					return;
				}

				convertido[iSebi] = (convertido.TryGetValue(iSebi, out decimal d) ? d : decimal.Zero) + dDiferenca;
			};

			// Removed items subtract their recorded quantity, with negative quantities clamped to
			// zero.
			foreach (Pedido_Venda_Item item in myItens.Itens_Excluidos)
			{
				somar(item.Item.Orcamento_Item_ID, -Math.Max(item.Quantidade_Gravada(), decimal.Zero));
			}

			List<int> aRenumerados = new List<int>();

			foreach (Pedido_Venda_Item item in myItens.Itens)
			{
				// Example: for budget item 7, a removed item recorded at 5 and another item going
				// from 6 to 8 sum to -3, giving <c s="7" d="-3"/>. The second item, already saved
				// and now with a new quantity, also yields <q i="its ID"/>.
				somar(item.Item.Orcamento_Item_ID, Math.Max(item.Item.Quantidade, decimal.Zero) - Math.Max(item.Quantidade_Gravada(), decimal.Zero));

				if (item.Situacao != Pedido_Venda_Item.eSituacao.Novo && item.Quantidade_Alterada())
				{
					aRenumerados.Add(item.Item.ID);
				}
			}

			// With no budget difference and no changed saved item, the result is null. Totals that
			// cancel out to zero are dropped from the XML by the filter below.
			if (convertido.Count == 0 && aRenumerados.Count == 0)
			{
				return null;
			}

			System.Xml.Linq.XElement xml = new System.Xml.Linq.XElement("m",
				convertido.Where(c => c.Value != decimal.Zero).Select(c => new System.Xml.Linq.XElement("c", new System.Xml.Linq.XAttribute("s", c.Key), new System.Xml.Linq.XAttribute("d", c.Value.ToString(System.Globalization.CultureInfo.InvariantCulture)))),
				aRenumerados.Select(i => new System.Xml.Linq.XElement("q", new System.Xml.Linq.XAttribute("i", i))));

			// Invariant culture keeps the decimal separator a dot whatever the user's locale.
			return xml.ToString(System.Xml.Linq.SaveOptions.DisableFormatting);
		}

		private static bool _Parametro_Ligado(ConexaoSqlClient objConexao, string sParametro)
		{
			// A missing parameter defaults to '0', and only a trimmed '1' counts as on.
			return BriveVan.Objetos.clsParametro.Pegar(objConexao, sParametro, "0").Valor.ToString().Trim() == "1";
		}

		#endregion

		#region Saldo do almoxarifado

		/// <summary>
		/// Uma falta de saldo: o item, o almoxarifado, quanto o pedido pede e quanto está disponível.
		/// </summary>
		public class Falta_Saldo
		{
			/// <summary>
			/// Itens holds the item positions as text, and a comma in it switches ToString to the
			/// plural.
			/// </summary>
			public string Itens { get; internal set; } = string.Empty;

			public string Produto { get; internal set; } = string.Empty;

			public string Descricao { get; internal set; } = string.Empty;

			public string Almoxarifado { get; internal set; } = string.Empty;

			public decimal Pedido { get; internal set; }

			public decimal Disponivel { get; internal set; }

			public decimal Falta { get; internal set; }

			public override string ToString()
			{
				return string.Format("{0} {1} ({2}): há {3:#,##0.####} disponíveis no almoxarifado {4} e faltam {5:#,##0.####}.",
					Itens.Contains(",") ? "Itens" : "Item", Itens, Produto, Disponivel, Almoxarifado, Falta);
			}
		}

		/// <summary>
		/// Confere se há saldo no almoxarifado para o que falta faturar de cada item, devolvendo as faltas encontradas.
		/// </summary>
		public Exception Conferir_Saldo(out List<Falta_Saldo> faltas, ConexaoSqlClient objConexao = null)
		{
			faltas = new List<Falta_Saldo>();
			bool bAbriuNestaChamada = false;

			try
			{
				clsPedido_Venda objPedido = myCabecalho.Pedido;

				// With no movement type or no items, nothing is checked and no connection is
				// opened.
				if (Extensoes.IsNullOrWhiteSpace(objPedido.Tipo_Movimento_ID) || myItens.Itens.Count == 0)
				{
					return null;
				}

				// Positions count every item from 1 before items without a product are filtered
				// out, so each keeps its place in the full list. The quantity sent is what is left
				// to invoice, clamped at zero: 10 ordered, 3 invoiced and 2 cancelled sends 5.
				System.Xml.Linq.XElement xmlItens = new System.Xml.Linq.XElement("x",
					myItens.Itens.Select((item, i) => new { Item = item.Item, Posicao = i + 1 })
						.Where(x => !Extensoes.IsNullOrWhiteSpace(x.Item.Produto_ID))
						.Select(x => new System.Xml.Linq.XElement("i",
							new System.Xml.Linq.XAttribute("o", x.Posicao),
							new System.Xml.Linq.XAttribute("p", x.Item.Produto_ID.Trim()),
							new System.Xml.Linq.XAttribute("a", (x.Item.Almoxarifado_ID ?? string.Empty).Trim()),
							new System.Xml.Linq.XAttribute("q", Math.Max(x.Item.Quantidade - x.Item.Quantidade_Faturada - x.Item.Quantidade_Cancelada, decimal.Zero).ToString(System.Globalization.CultureInfo.InvariantCulture)))));

				if (objConexao == null)
				{
					objConexao = new ConexaoSqlClient(util.Logon.String_Conexao);
					bAbriuNestaChamada = true;
				}

				Stored_Procedure _sp = new Stored_Procedure("sp_Negocios_Pedido_Venda_Conferir_Saldo");
				_sp.Adicionar_Parametro("@moty_pkey", SqlDbType.Char, objPedido.Tipo_Movimento_ID.Trim(), false);
				// Only the <i> elements are sent, concatenated without the <x> root.
				_sp.Adicionar_Parametro("@itens", SqlDbType.Xml, string.Concat(xmlItens.Elements().Select(e => e.ToString(System.Xml.Linq.SaveOptions.DisableFormatting))), false);
				// An unsaved order sends null for the ID.
				_sp.Adicionar_Parametro("@selo_id", SqlDbType.Int, objPedido.ID == int.MinValue ? DBNull.Value : (object)objPedido.ID, false);
				objConexao.Carregar_Stored_Procedure(_sp);

				foreach (DataRow dr in _sp.Retorno_DataSet.Tables[0].Rows)
				{
					faltas.Add(new Falta_Saldo
					{
						Itens = dr["itens"].ToString(),
						Produto = dr["produto"].ToString(),
						Descricao = dr["descricao"].ToString(),
						Almoxarifado = dr["almoxarifado"].ToString(),
						Pedido = Convert.ToDecimal(dr["pedido"]),
						Disponivel = Convert.ToDecimal(dr["disponivel"]),
						Falta = Convert.ToDecimal(dr["falta"]),
					});
				}

				_sp.Retorno_DataSet.Dispose();
				return null;
			}
			catch (Exception ex)
			{
				return ex;
			}
			finally
			{
				if (bAbriuNestaChamada && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
				{
					objConexao.Fechar();
				}
			}
		}

		#endregion

		#region Evento de inclusão do pedido

		/// <summary>
		/// Uma regra do evento de inclusão: quando cliente e movimento batem, o follow-up vai para o responsável e os participantes.
		/// </summary>
		public class Regra_Evento_Inclusao
		{
			public string Cliente_ID { get; set; } = string.Empty;

			public List<string> Movimentos { get; set; } = new List<string>();

			public string Responsavel_ID { get; set; } = string.Empty;

			public List<string> Participantes { get; set; } = new List<string>();
		}

		/// <summary>
		/// Regras do parâmetro ERP_VENDAS_PV_EVENTO_INCLUSAO. Formato: cliente=moty,moty=responsável=participante,participante;outra regra. Tudo pkey, moty vazio vale para todo tipo de movimento.
		/// </summary>
		public static List<Regra_Evento_Inclusao> Ler_Regras_Evento_Inclusao(string sValor)
		{
			List<Regra_Evento_Inclusao> regras = new List<Regra_Evento_Inclusao>();

			foreach (string sRegra in (sValor ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
			{
				// Each rule is split on '=', and a rule with fewer than three parts is skipped.
				// Example: 'C1=M1,M2=R1=P1,P2;C2==R2' gives a rule for C1 with two movements and
				// two participants, and a rule for C2 that matches any movement and has no
				// participants.
				string[] partes = sRegra.Split('=');

				if (partes.Length < 3)
				{
					continue;
				}

				Func<string, List<string>> pkeys = delegate (string s)
				{
					return s.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).Where(x => x != string.Empty).ToList();
				};

				Regra_Evento_Inclusao r = new Regra_Evento_Inclusao
				{
					Cliente_ID = partes[0].Trim(),
					Movimentos = pkeys(partes[1]),
					Responsavel_ID = partes[2].Trim(),
					Participantes = partes.Length > 3 ? pkeys(partes[3]) : new List<string>()
				};

				// Rules without a client or a responsible person are dropped.
				if (r.Cliente_ID != string.Empty && r.Responsavel_ID != string.Empty)
				{
					regras.Add(r);
				}
			}

			return regras;
		}

		/// <summary>
		/// Gera o follow-up de pedido novo para o responsável e os participantes da primeira regra que serve ao cliente e ao movimento. Devolve a pkey do evento, ou vazio se nenhuma regra serviu.
		/// </summary>
		protected string _Gerar_Evento_Inclusao(ConexaoSqlClient objConexao, clsPedido_Venda objPedido)
		{
			string sValor = (clsParametro.Pegar(objConexao, cntERP_VENDAS_PV_EVENTO_INCLUSAO, string.Empty).Valor ?? string.Empty).ToString();

			if (Extensoes.IsNullOrWhiteSpace(sValor))
			{
				return string.Empty;
			}

			string sCliente = (objPedido.Cliente_ID ?? string.Empty).Trim();
			string sMovimento = (objPedido.Tipo_Movimento_ID ?? string.Empty).Trim();

			// The first rule in text order that matches both client and movement wins. No
			// parameter or no matching rule returns empty without writing anything.
			Regra_Evento_Inclusao regra = Ler_Regras_Evento_Inclusao(sValor).FirstOrDefault(r => r.Cliente_ID == sCliente && (r.Movimentos.Count == 0 || r.Movimentos.Contains(sMovimento)));

			if (regra == null)
			{
				return string.Empty;
			}

			// Quotes in the key are doubled so it stays inside the SQL literal. An unknown client
			// falls back to the raw key in the subject and body.
			DataTable dtCliente = objConexao.Carregar_DataSet("SELECT RTRIM(cust_code) AS codigo, RTRIM(cust_desc) AS nome FROM Customer WHERE cust_pkey = '" + sCliente.Replace("'", "''") + "'").Tables[0];

			string sClienteNome = dtCliente.Rows.Count > 0 ? string.Format("{0} - {1}", dtCliente.Rows[0]["codigo"], dtCliente.Rows[0]["nome"]) : sCliente;
			string sClienteRazao = dtCliente.Rows.Count > 0 ? dtCliente.Rows[0]["nome"].ToString() : sCliente;

			StringBuilder sbBody = new StringBuilder();
			sbBody.AppendLine("Um novo pedido de venda para o cliente " + sClienteNome + " acabou de ser inserido.");
			sbBody.AppendLine();
			sbBody.Append("** MENSAGEM GERADA AUTOMATICAMENTE PELO SISTEMA **");

			// The follow-up spans from the server date to the next day, and its reminder is set at
			// the current server time.
			DateTime dtServidor = objConexao.Pegar_Data_Servidor();

			clsEvento_FollowUp obj = new clsEvento_FollowUp(util.Sessao.Sessao_Atual, objConexao);
			obj.Pedido_Venda = new clsPedido_Venda(null) { Pkey = objPedido.Pkey };
			obj.Data_Hora_Inicio = dtServidor.Date;
			obj.Data_Hora_Termino = dtServidor.AddDays(1).Date;
			obj.Assunto = string.Format("VALNOTRA 6.0 ATMOS: ATENÇÃO! Novo Pedido {0} - {1} - {2:dd/MM/yyyy HH:mm:ss}", sClienteRazao, objPedido.Numero.Trim(), dtServidor);
			obj.Local = string.Empty;
			obj.Prioridade = clsEvento_FollowUp.ePrioridade.Normal;
			obj.Evento_Particular = true;
			obj.Evento_Pessoal = false;
			obj.Anotacoes = sbBody.ToString();
			obj.Categoria = null;
			obj.Evento_Conluido = false;
			obj.Evento_Gera_Ocupacao = false;
			obj.Anotacao_HTML = false;
			obj.Arquivo_Morto = false;
			obj.Proprietario = util.Logon.Usuario_Interno_Sistema;
			obj.Valor = decimal.Zero;
			obj.Responsavel = new clsFuncionario(null) { ID = regra.Responsavel_ID };

			// The event is saved first, and participants and the reminder are added to it
			// afterwards.
			obj.Salvar();

			/* Participantes sem repetição, cada um com o e-mail comercial do cadastro. */
			foreach (string pkey in regra.Participantes.Distinct())
			{
				// A participant repeated in the rule is added once. A missing e-mail becomes an
				// empty string.
				Object oEmail = objConexao.Pegar_Campo("SELECT RTRIM(empl_email_comercial) FROM Employee WHERE empl_pkey = '" + pkey.Replace("'", "''") + "'");

				obj.Adicionar_Participante(new clsFuncionario(null) { ID = pkey, Email_Comercial = oEmail == null || oEmail == DBNull.Value ? string.Empty : oEmail.ToString() });
			}

			obj.Adicionar_Lembrete(dtServidor, 0, false);

			return obj.Pkey;
		}

		#endregion

		#region Grade de itens: colunas extras

		protected override System.Collections.Generic.Dictionary<int, System.Data.DataRow> _Apoio_Grade_Itens(ConexaoSqlClient objConexao)
		{
			// Support rows are keyed by item ID; if an ID repeats, the last row is kept.
			Dictionary<int, DataRow> apoio = new Dictionary<int, DataRow>();

			Stored_Procedure _sp = new Stored_Procedure("sp_Negocios_Pedido_Venda_Itens_Grade_Apoio");
			_sp.Adicionar_Parametro("@selo_id", System.Data.SqlDbType.Int, myCabecalho.Pedido.ID, false);
			objConexao.Carregar_Stored_Procedure(_sp, ConexaoSqlClient.eTipo_Retorno_SP.DataAdapter__SelectCommand);

			foreach (DataRow dr in _sp.Retorno_DataSet.Tables[0].Rows)
			{
				apoio[Convert.ToInt32(dr["seli_id"])] = dr;
			}

			return apoio;
		}

		protected override void _Preencher_Linha_Grade(Venda_Grade_Item linha, Pedido_Venda_Item item)
		{
			linha.Quantidade_Faturada = item.Item.Quantidade_Faturada;
			linha.Quantidade_Cancelada = item.Item.Quantidade_Cancelada;
			// Factory dates up to 1900 are shown as empty.
			linha.Data_Entrega_Fabrica = item.Item.Data_Entrega_Fabrica.Year <= 1900 ? DateTime.MinValue : item.Item.Data_Entrega_Fabrica.Date;
		}

		#endregion

		#region Vínculos do item

		/// <summary>
		/// Títulos financeiros gerados a partir do pedido gravado.
		/// </summary>
		public System.Exception Titulos(out System.Collections.Generic.List<Pedido_Venda_Titulo> titulos, ConexaoSqlClient objConexao = null)
		{
			titulos = new System.Collections.Generic.List<Pedido_Venda_Titulo>();
			bool abriu = false;
			try
			{
				// An unsaved order returns an empty list without opening a connection.
				if (myCabecalho.Pedido.ID == int.MinValue)
				{
					return null;
				}

				if (objConexao == null)
				{
					objConexao = new ConexaoSqlClient(util.Logon.String_Conexao);
					abriu = true;
				}

				Stored_Procedure _sp = new Stored_Procedure("sp_Negocios_Pedido_Venda_Titulos");
				_sp.Adicionar_Parametro("@selo_id", System.Data.SqlDbType.Int, myCabecalho.Pedido.ID, false);
				objConexao.Carregar_Stored_Procedure(_sp, ConexaoSqlClient.eTipo_Retorno_SP.DataAdapter__SelectCommand);

				foreach (DataRow dr in _sp.Retorno_DataSet.Tables[0].Rows)
				{
					// Null dates become DateTime.MinValue, and the other columns are read as they
					// come.
					titulos.Add(new Pedido_Venda_Titulo
					{
						Emissao = dr["emissao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["emissao"]),
						Vencimento = dr["vencimento"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["vencimento"]),
						Documento = dr["documento"].ToString().Trim(),
						Valor = Convert.ToDecimal(dr["valor"]),
						Tipo_Pagamento = dr["tipo_pagamento"].ToString().Trim(),
					});
				}

				return null;
			}
			catch (System.Exception ex)
			{
				return ex;
			}
			finally
			{
				if (abriu && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
				{
					objConexao.Fechar();
				}
			}
		}

		/// <summary>
		/// Itens novos desta gravação, separados antes de os itens serem salvos.
		/// </summary>
		private List<Pedido_Venda_Item> _Itens_Novos()
		{
			List<Pedido_Venda_Item> novos = new List<Pedido_Venda_Item>();

			foreach (Pedido_Venda_Item item in myItens.Itens)
			{
				if (item.Situacao == Pedido_Venda_Item.eSituacao.Novo)
				{
					novos.Add(item);
				}
			}

			return novos;
		}

		/// <summary>
		/// Registra na ficha do produto a entrada de cada item novo no pedido, na conexão do salvar.
		/// </summary>
		private static void _Registrar_Historico_Fichas(ConexaoSqlClient objConexao, List<Pedido_Venda_Item> novos)
		{
			// One history entry per new item, written with the session user on the save's
			// connection, and so inside its transaction.
			foreach (Pedido_Venda_Item item in novos)
			{
				Stored_Procedure _sp = new Stored_Procedure("sp_Negocios_Pedido_Venda_Item_Historico_Ficha");
				_sp.Adicionar_Parametro("@seli_id", SqlDbType.Int, item.Item.ID, false);
				_sp.Adicionar_Parametro("@cuse_fkey", SqlDbType.Char, util.Sessao.Sessao_Atual.Usuario.ID, false);
				objConexao.Executar_Stored_Procedure(_sp);
			}
		}

		#endregion
		#region Validação

		/// <summary>
		/// Monta a observação de prazo de entrega do cabeçalho quando algum item foi incluído, alterado ou excluído.
		/// </summary>
		private void _Montar_Prazo_Entrega()
		{
			if (!Montar_Prazo_Entrega)
			{
				return;
			}

			List<Pedido_Venda_Item> itens = myItens.Itens;

			// Returns when no item is new or altered and none was removed, or when the list is
			// empty. Otherwise the note is rebuilt from every current item, with brackets unless
			// Especifico_AZ is set.
			if (!itens.Any(i => i.Situacao != Pedido_Venda_Item.eSituacao.Carregado) && !myItens.Itens_Excluidos.Any() || itens.Count == 0)
			{
				return;
			}

			((IVenda_Cabecalho)myCabecalho.Pedido).Observacoes_Prazo_Entrega = Texto_Prazo_Entrega(itens.Select(i => i.Item.Data_Entrega_Atual).ToList(), !Especifico_AZ);
		}

		/// <summary>
		/// Texto do prazo de entrega: cada data com as posições dos itens que a usam, separadas por vírgula, com ou sem colchetes.
		/// </summary>
		public static string Texto_Prazo_Entrega(List<DateTime> datas, bool bColchetes = true)
		{
			// Dates up to 1900 are skipped, and days keep the order in which they first appear.
			// Example: dates A, B, A and an empty one give 'A itens [1,3] - B itens [2]' with
			// brackets, with positions counting every entry from 1.
			List<DateTime> distintas = new List<DateTime>();

			foreach (DateTime d in datas)
			{
				if (d.Year > 1900 && !distintas.Contains(d.Date))
				{
					distintas.Add(d.Date);
				}
			}

			List<string> blocos = new List<string>();

			foreach (DateTime d in distintas)
			{
				List<string> seq = new List<string>();

				for (int i = 0; i < datas.Count; i++)
				{
					if (datas[i].Year > 1900 && datas[i].Date == d)
					{
						seq.Add((i + 1).ToString());
					}
				}

				string sSeq = string.Join(",", seq);

				blocos.Add(bColchetes ? string.Format("{0:dd/MM/yyyy} itens [{1}]", d, sSeq) : string.Format("{0:dd/MM/yyyy} itens {1}", d, sSeq));
			}

			return string.Join(" - ", blocos);
		}
		#endregion

		#region Recalcular sem atacar

		/// <summary>
		/// Recalcula e grava valores, itens e parcelas na conexão informada, sem a validação completa do salvar.
		/// </summary>
		internal Exception Gravar_Recalculo(ConexaoSqlClient objConexao)
		{
			// Runs on the caller's connection without opening or committing a transaction. It also
			// skips the concurrency check, event logging and document deletion that Salvar
			// performs.
			List<clsRestricoes_Item> restricoes = new List<clsRestricoes_Item>();
			List<string> alertas = new List<string>();
			clsPedido_Venda objPedido = myCabecalho.Pedido;

			Venda_Calculo calculo = _Calcular_E_Aplicar(objConexao, restricoes, null);

			// IPI is copied to the header only when the calculation actually ran.
			if (calculo != null && calculo.Calculado)
			{
				objPedido.Valor_IPI = calculo.IPI_Valor;
			}

			/* Total líquido zerado não tem parcelas. */
			if (calculo != null && calculo.Total_Liquido_Retencao == decimal.Zero)
			{
				_Substituir_Parcelas(new List<Venda_Documento<Pedido_Venda_Item>.Parcela_Documento>());
			}
			else
			{
				_Aplicar_Parcelas(objConexao, calculo, restricoes, alertas);
			}

			/* Só erro impede a gravação do recálculo. */
			List<clsRestricoes_Item> graves = restricoes.Where(r => r.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido).ToList();

			// Only Nao_Permitido restrictions stop the write. Anything that merely requires
			// authorization is ignored here.
			if (graves.Count > 0)
			{
				return new Venda_Restricoes_Exception(graves);
			}

			((ClasseBase)objPedido).Conexao = objConexao;
			objPedido.Salvar();

			myItens.Conexao = objConexao;
			myItens.Pedido = objPedido;

			Exception ex = myItens.Salvar();

			if (ex != null)
			{
				return ex;
			}

			myDuplicatas.Conexao = objConexao;
			myDuplicatas.Pedido = objPedido;

			ex = myDuplicatas.Salvar();

			if (ex != null)
			{
				return ex;
			}

			// Effects run with inclusion false and no quantity changes, so only Liberar_Ao_Salvar
			// or the general auto-release parameter can release the order.
			_Efeitos_Gravacao(objConexao, objPedido, false, null);

			// The items and installments confirm their state, without the warning, timestamp or
			// flag resets that Salvar performs.
			myItens.Confirmar_Gravacao();
			myDuplicatas.Confirmar_Gravacao();

			return null;
		}

		#endregion
		#region Validação

		/// <summary>
		/// Dispensa a exigência de transportadora na validação.
		/// </summary>
		public bool Transportadora_Dispensada { get; set; }

		/// <summary>
		/// Validates without saving. It opens its own connection when none is given and reports
		/// restrictions and warnings, returning any exception instead of throwing it.
		/// </summary>
		public Exception Validar(out System.Collections.Generic.List<clsRestricoes_Item> restricoes, out System.Collections.Generic.List<string> alertas, ConexaoSqlClient objConexao = null)
		{
			restricoes = new List<clsRestricoes_Item>();
			alertas = new List<string>();
			bool bAbriuNestaChamada = false;

			try
			{
				if (objConexao == null)
				{
					objConexao = new ConexaoSqlClient(util.Logon.String_Conexao);
					bAbriuNestaChamada = true;
				}

				// Inclusion is judged from the ID, the same test Salvar uses.
				_Validar(objConexao, myCabecalho.Pedido.ID == int.MinValue, restricoes, alertas);

				return null;
			}
			catch (Exception ex)
			{
				return ex;
			}
			finally
			{
				if (bAbriuNestaChamada && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
				{
					objConexao.Fechar();
				}
			}
		}

		private void _Validar(ConexaoSqlClient objConexao, bool bInclusao, List<clsRestricoes_Item> restricoes, List<string> alertas)
		{
			clsPedido_Venda objPedido = myCabecalho.Pedido;

			/* Troca de cliente ou de filial pendente: o salvar não decide preço aqui. */
			if (Troca_Pendente)
			{
				// A pending answer about repricing after a client or branch change blocks the save
				// outright.
				Venda_Documento<Pedido_Venda_Item>.Adicionar_Restricao(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido, "Responda se os itens devem ser reprecificados pela troca de cliente ou de filial antes de gravar.");
			}

			if (!bInclusao)
			{
				// The stored row serves three checks: the concurrency check, a client change that
				// needs DRTV_PV_ALTERAR_CLIENTE authorization, and, when the edit parameter is
				// '1', a general DRTV_PV_LIBERAR_EDICAO authorization.
				DataRow dr = _Carregar_Gravado(objConexao, objPedido.Pkey);
				string sImpedimento = _Impedimento_Gravacao(dr);

				if (sImpedimento != string.Empty)
				{
					Venda_Documento<Pedido_Venda_Item>.Adicionar_Restricao(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido, sImpedimento);
				}

				if (dr != null)
				{
					if (dr["selo_cust_fkey"].ToString().Trim() != objPedido.Cliente_ID.Trim())
					{
						Venda_Documento<Pedido_Venda_Item>.Adicionar_Restricao(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao, "Alteração de cliente no pedido de venda requer autorização.", "DRTV_PV_ALTERAR_CLIENTE");
					}

					if (clsParametro.Pegar(objConexao, cntEDIT_SELO_VALIDATE, "").Valor.ToString().Trim() == "1")
					{
						Venda_Documento<Pedido_Venda_Item>.Adicionar_Restricao(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao, "A alteração do pedido de venda requer autorização.", "DRTV_PV_LIBERAR_EDICAO");
					}
				}
			}

			// Every item without a delivery date (MinValue or a year up to 1900) adds its own
			// blocking restriction.
			foreach (Pedido_Venda_Item item in myItens.Itens.Where(i => i.Item.Data_Entrega_Atual == DateTime.MinValue || i.Item.Data_Entrega_Atual.Year <= 1900))
			{
				Venda_Documento<Pedido_Venda_Item>.Adicionar_Restricao(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido, "O item " + _Nome_Item(item) + " está sem data de entrega.");
			}

			_Conferir_Itens_Ligados(objConexao, restricoes);
			_Conferir_Preco_Lista_Editado(objConexao, restricoes);
			_Conferir_Quantidade_Kit(restricoes);
			_Conferir_Documento_Entrega(restricoes);

			if (Interceptar_Como_Tela)
			{
				_Interceptar_Itens_Editados(objConexao, restricoes, alertas);
			}

			// The calculation runs after the item checks and before the installments, because
			// _Aplicar_Parcelas takes its result.
			Venda_Calculo calculo = _Calcular_E_Aplicar(objConexao, restricoes, alertas);

			if (calculo != null && calculo.Calculado)
			{
				objPedido.Valor_IPI = calculo.IPI_Valor;
			}

			_Aplicar_Parcelas(objConexao, calculo, restricoes, alertas);

			_Conferir_Inativos(objConexao, restricoes, alertas);

			// The shared validation engine receives the restriction and warning lists by ref, so
			// it can replace them. Any error it returns is thrown to the caller.
			Orcamento_Pedido_Validacoes motor = _Montar_Motor(objConexao, Orcamento_Pedido_Validacoes.eTipoDoc.Pedido, bInclusao);
			motor.Transportadora_Dispensada = Transportadora_Dispensada;

			Exception ex = motor.Validar(ref restricoes, ref alertas, objConexao);

			if (ex != null)
			{
				throw ex;
			}

			if (Interceptar_Como_Tela)
			{
				/* Regras configuráveis e do específico AZ antes da interceptação. */
				_Conferir_Regras_Configuraveis(objConexao, false, restricoes, alertas);
				_AZ_Validar(false, objPedido.Funcionario_Administrativo_ID, restricoes);
				_Interceptar(objConexao, cntERP_SP_INTERCEPTACAO_ANTES, restricoes, alertas, false);
			}
		}

		#region Itens vigentes de orçamento ou de outro pedido

		/// <summary>
		/// Alteração de quantidade em item ligado, barrada por romaneio, OP movimentada, requisição atendida, OP sem as chaves do PV8 ou nota pendente. Item tirado do pedido só é barrado por OP movimentada ou requisição atendida.
		/// </summary>
		private void _Conferir_Itens_Ligados(ConexaoSqlClient objConexao, List<clsRestricoes_Item> restricoes)
		{
			// Checks only what Salvar would touch: saved items whose quantity changed, and removed
			// items. A null connection returns without checking anything.
			List<Pedido_Venda_Item> aGrava = myItens.Itens.Where(i => i.Situacao == Pedido_Venda_Item.eSituacao.Alterado && i.Quantidade_Alterada()).ToList();
			List<Pedido_Venda_Item> excluidos = myItens.Itens_Excluidos.ToList();

			if ((aGrava.Count == 0 && excluidos.Count == 0) || objConexao == null)
			{
				return;
			}

			Dictionary<int, DataRow> ligacoes = _Ligacoes_Itens(objConexao);

			foreach (Pedido_Venda_Item item in aGrava)
			{
				if (ligacoes.TryGetValue(item.Item.ID, out DataRow dr))
				{
					bool bPV8 = Ligacoes_PV8(dr);

					// Same precedence as in _Conferir_Item_Documento, but without the warning
					// branch, since only blocks become restrictions here.
					if (Convert.ToInt32(dr["romaneio"]) == 1)
					{
						Venda_Documento<Pedido_Venda_Item>.Adicionar_Restricao(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido, "O item " + _Nome_Item(item) + " está em romaneio e a quantidade dele não pode mudar.");
					}
					else if (bPV8 && Ligacao_Texto(dr, "op_movimentada") != string.Empty)
					{
						Venda_Documento<Pedido_Venda_Item>.Adicionar_Restricao(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido, Mensagem_OP_Movimentada(_Nome_Item(item), Ligacao_Texto(dr, "op_movimentada")));
					}
					else if (bPV8 && Ligacao_Texto(dr, "requisicao_atendida") != string.Empty)
					{
						Venda_Documento<Pedido_Venda_Item>.Adicionar_Restricao(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido, Mensagem_Requisicao_Atendida(_Nome_Item(item), Ligacao_Texto(dr, "requisicao_atendida")));
					}
					else if (!bPV8 && Convert.ToInt32(dr["ordem_producao"]) == 1)
					{
						Venda_Documento<Pedido_Venda_Item>.Adicionar_Restricao(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido, "O item " + _Nome_Item(item) + " está ligado a ordem de produção e a quantidade dele não pode mudar.");
					}
					else if (dr["nota_pendente"] != System.DBNull.Value)
					{
						Venda_Documento<Pedido_Venda_Item>.Adicionar_Restricao(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido, string.Format("O item {0} está na nota fiscal {1}, ainda não emitida, e a quantidade dele não pode mudar.", _Nome_Item(item), dr["nota_pendente"]));
					}
				}
			}

			/* Item tirado: OP sem execução e requisição aberta saem no salvar; só o movimentado ou atendido barra. */
			foreach (Pedido_Venda_Item item in excluidos)
			{
				// Removed items are blocked only by a moved production order or a served
				// requisition, and only on rows with document columns. Unmoved orders and open
				// requisitions leave with the item during the save.
				if (ligacoes.TryGetValue(item.Item.ID, out DataRow dr) && Ligacoes_PV8(dr))
				{
					if (Ligacao_Texto(dr, "op_movimentada") != string.Empty)
					{
						Venda_Documento<Pedido_Venda_Item>.Adicionar_Restricao(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido, Mensagem_OP_Movimentada(_Nome_Item(item), Ligacao_Texto(dr, "op_movimentada")));
					}
					else if (Ligacao_Texto(dr, "requisicao_atendida") != string.Empty)
					{
						Venda_Documento<Pedido_Venda_Item>.Adicionar_Restricao(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido, Mensagem_Requisicao_Atendida(_Nome_Item(item), Ligacao_Texto(dr, "requisicao_atendida")));
					}
				}
			}
		}

		private Dictionary<int, DataRow> _Ligacoes_Itens(ConexaoSqlClient objConexao)
		{
			Stored_Procedure _sp = new Stored_Procedure("sp_Negocios_Pedido_Venda_Itens_Ligacoes");
			// Guid.Parse throws on an empty or malformed Pkey. The result maps each item ID to its
			// link row, and a repeated ID would make ToDictionary throw.
			_sp.Adicionar_Parametro("@selo_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myCabecalho.Pedido.Pkey), false);
			objConexao.Carregar_Stored_Procedure(_sp);

			return _sp.Retorno_DataSet.Tables[0].Rows.Cast<DataRow>().ToDictionary(r => Convert.ToInt32(r["seli_id"]));
		}

		private static string _Nome_Item(Pedido_Venda_Item item)
		{
			// Uses the product code when there is one, otherwise the product ID, both trimmed.
			return item.Item.Produto_Codigo.IsNullOrWhiteSpace() ? item.Item.Produto_ID.Trim() : item.Item.Produto_Codigo.Trim();
		}
		#endregion

		#endregion
		#region Implementação do documento de venda

		protected override bool Item_Preco_Alterado(Pedido_Venda_Item item) { return item.Preco_Alterado(); }

		protected override string Condicao_Pagamento_Personalizada_Texto { get { return string.Empty; } }

		/// <summary>
		/// Desconto do cabeçalho e itens como estão gravados, para o motor de validação comparar com os atuais.
		/// </summary>
		private protected override void _Carregar_Desconto_Gravado(ConexaoSqlClient objConexao, Orcamento_Pedido_Validacoes motor)
		{
			// Loads the stored header discount plus each stored item's quantity, original price
			// and net unit price for the engine to compare with current values. No header row
			// leaves the engine untouched.
			Stored_Procedure _sp = new Stored_Procedure("sp_Negocios_Pedido_Venda_Desconto_Gravado");
			_sp.Adicionar_Parametro("@selo_id", SqlDbType.Int, myCabecalho.Pedido.ID, false);
			objConexao.Carregar_Stored_Procedure(_sp);

			DataSet ds = _sp.Retorno_DataSet;

			if (ds.Tables[0].Rows.Count == 0)
			{
				return;
			}

			motor.Desconto_Cabecalho_Gravado = Convert.ToDecimal(ds.Tables[0].Rows[0]["disc_valo"]);
			motor.Itens_Gravados = ds.Tables[1].Rows.Cast<DataRow>().Select(r => new Orcamento_Pedido_Validacoes.Item_Validacao
			{
				Quantidade = Convert.ToDecimal(r["qty"]),
				Preco_Original = Convert.ToDecimal(r["orig_pric"]),
				Unitario = Venda_Preco_Liquido.Liquido(Convert.ToDecimal(r["unit_pric"]), Convert.ToDecimal(r["fator_liquidez"]))
			}).ToList();
		}

		/// <summary>
		/// On an order, an inactive item always blocks and never just warns.
		/// </summary>
		protected override bool Inativo_So_Alerta(ConexaoSqlClient objConexao) { return false; }

		protected override string Mensagem_Inativo(string sItem, bool bAlerta)
		{
			return "O item " + sItem + " está inativo. Peça ao administrador a alteração da situação cadastral para ativo ou tire o item do pedido e grave de novo.";
		}

		/// <summary>
		/// Base-class views of this order's header record, item list and pending-change flag.
		/// </summary>
		protected override IVenda_Cabecalho Cabecalho_Venda { get { return myCabecalho.Pedido; } }

		protected override IEnumerable<Pedido_Venda_Item> Itens_Venda { get { return myItens.Itens; } }

		protected override IVenda_Item Item_Venda(Pedido_Venda_Item item) { return item.Item; }

		protected override bool Alterado_Venda { get { return myAlterado; } }

		protected override string Nome_Documento { get { return "pedido"; } }

		protected override Restricao_Vendedor.eDocumento Documento_Restricao { get { return Restricao_Vendedor.eDocumento.Pedido; } }

		protected override Venda_Formacao_Preco.eDocumento Documento_Formacao_Preco { get { return Venda_Formacao_Preco.eDocumento.Pedido; } }

		protected override Pedido_Venda_Item _Adicionar_Item_Venda(Action<IVenda_Item> preencher)
		{
			clsPedido_Venda_Item obj = new clsPedido_Venda_Item(util.Sessao.Sessao_Atual);
			preencher(obj);

			return myItens.Adicionar(obj);
		}

		protected override void _Desfazer_Item_Venda(Pedido_Venda_Item item) { myItens.Excluir(item); }

		protected override void _Marcar_Item_Editado(Pedido_Venda_Item item) { item.Editado = true; }

		/// <summary>
		/// The items' currency adjustment runs before each calculation.
		/// </summary>
		protected override void _Preparar_Calculo(Venda_Arredondamento arredondamento) { _Alreraizar_Moeda_Itens(arredondamento); }

		/// <summary>
		/// Totais como estão gravados, ou null se algum item ainda não foi calculado.
		/// </summary>
		protected override Venda_Totais _Totais_Gravados(ConexaoSqlClient objConexao)
		{
			Stored_Procedure _sp = new Stored_Procedure("sp_Negocios_Pedido_Venda_Totais_Gravados");
			_sp.Adicionar_Parametro("@selo_id", SqlDbType.Int, myCabecalho.Pedido.ID, false);
			objConexao.Carregar_Stored_Procedure(_sp, ConexaoSqlClient.eTipo_Retorno_SP.DataAdapter__SelectCommand);

			DataTable dt = _sp.Retorno_DataSet.Tables[0];
			Venda_Totais totais = null;

			// No row, or any item not yet calculated, returns null so stored totals are not used.
			if (dt.Rows.Count > 0 && Convert.ToInt32(dt.Rows[0]["itens_nao_calculados"]) == 0)
			{
				totais = _Montar_Totais_Gravados(dt.Rows[0]);
			}

			_sp.Retorno_DataSet.Dispose();

			return totais;
		}

		protected override string Interceptacao_Parametro_Item { get { return cntERP_SP_INTERCEPTACAO_ITEM; } }

		protected override string Interceptacao_Tabela { get { return "Interceptacao_Fluxo_Sell_Order"; } }

		protected override string Interceptacao_Prefixo { get { return "selo"; } }

		protected override string Interceptacao_Prefixo_Item { get { return "seli"; } }

		/// <summary>
		/// Only new or edited items go through item interception; all others are skipped.
		/// </summary>
		protected override bool Item_Para_Interceptar(Pedido_Venda_Item item) { return item.Situacao == Pedido_Venda_Item.eSituacao.Novo || item.Editado; }

		protected override void _Preencher_Entrega_Interceptacao(SQLEdit objRS, Pedido_Venda_Item item)
		{
			// A missing delivery date is written as the text NULL with the no-change type;
			// otherwise it is written as a datetime.
			if (item.Item.Data_Entrega_Atual == DateTime.MinValue)
			{
				objRS.Fd("iflx_seli_deli_date", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges, 0, false);
				return;
			}

			objRS.Fd("iflx_seli_deli_date", item.Item.Data_Entrega_Atual, SQLEdit.eSQLEdit_DataType.sqlEdit_Datetime, 0, false);
		}

		protected override bool Condicao_Personalizada_Informada { get { return false; } }

		protected override string Condicao_Pagamento_ID_Venda { get { return myCabecalho.Pedido.Condicao_Pagamento_ID ?? string.Empty; } }

		protected override void _Definir_Condicao_Pagamento_Venda(string sCondicao_ID)
		{
			clsPedido_Venda p = myCabecalho.Pedido;

			// A blank ID clears the condition. Otherwise a stub with the trimmed ID is set.
			p.Condicao_Pagamento = sCondicao_ID.IsNullOrWhiteSpace() ? null : new clsCondicao_Pagamento(null) { ID = sCondicao_ID.Trim() };
		}

		protected override string Nome_Personalizada_Venda { get { return string.Empty; } set { } }

		protected override List<Venda_Documento<Pedido_Venda_Item>.Duplicata_Edicao> _Duplicatas_Edicao()
		{
			// Each edit row captures its own duplicate, so Remover and Definir_Tipo_Pagamento act
			// on that exact installment. Changing the payment type also clears the card data.
			return myDuplicatas.Duplicatas.Select(d => new Venda_Documento<Pedido_Venda_Item>.Duplicata_Edicao
			{
				Ordem = d.Item.Ordem,
				Dias = d.Item.Dias,
				Tipo_Dias = d.Item.Tipo_Dias,
				Data_Prevista = d.Item.Data_Prevista,
				Valor_Previsto = d.Item.Valor_Previsto,
				Percentual = d.Item.Percentual,
				Tipo_Pagamento_ID = d.Item.Tipo_Pagamento_ID ?? string.Empty,
				Cliente_Devedor_ID = d.Item.Cliente_Devedor_ID ?? string.Empty,
				Remover = delegate { myDuplicatas.Remover(d); },
				Definir_Tipo_Pagamento = delegate (string sTipo)
				{
					d.Item.Tipo_Pagamento = sTipo.IsNullOrWhiteSpace() ? null : new clsTipo_Pagamento(null) { ID = sTipo };
					d.Item.Cartao_Informado = null;
				}
			}).ToList();
		}

		protected override void _Adicionar_Duplicata_Venda(Venda_Documento<Pedido_Venda_Item>.Parcela_Documento parcela)
		{
			// Only the schedule fields are copied, and the surcharge starts at zero.
			myDuplicatas.Adicionar(new clsPedido_Venda_Duplicata(util.Sessao.Sessao_Atual)
			{
				Ordem = parcela.Ordem,
				Dias = parcela.Dias,
				Percentual = parcela.Percentual,
				Valor_Previsto = parcela.Valor_Previsto,
				Tipo_Dias = parcela.Tipo_Dias,
				Acrescimo_Percentual = decimal.Zero
			});
		}

		protected override void _Marcar_Alterado() { myAlterado = true; }

		protected override bool Troca_Condicao_Mantem_Parcelas { get { return true; } }

		protected override List<Venda_Documento<Pedido_Venda_Item>.Parcela_Documento> _Parcelas_Atuais()
		{
			return myDuplicatas.Duplicatas.Select(d => new Venda_Documento<Pedido_Venda_Item>.Parcela_Documento
			{
				Ordem = d.Item.Ordem,
				Dias = d.Item.Dias,
				Percentual = d.Item.Percentual,
				Valor_Previsto = d.Item.Valor_Previsto,
				Data_Prevista = d.Item.Data_Prevista,
				Tipo_Dias = d.Item.Tipo_Dias,
				Tipo_Pagamento_ID = d.Item.Tipo_Pagamento_ID,
				Cliente_Devedor_ID = d.Item.Cliente_Devedor_ID,
				Cartao = _Cartao(d.Item.Cartao_Informado)
			}).ToList();
		}

		protected override bool Aceita_Cartao_Parcela { get { return true; } }

		protected override void _Definir_Cartao_Parcela(int iOrdem, Venda_Parcela_Cartao cartao)
		{
			// The installment is looked up by order number, and an unknown order number is
			// ignored.
			Pedido_Venda_Duplicata duplicata = myDuplicatas.Duplicatas.FirstOrDefault(x => x.Item.Ordem == iOrdem);

			if (duplicata != null)
			{
				duplicata.Item.Cartao_Informado = _Cartao(cartao);
			}
		}

		private static Venda_Parcela_Cartao _Cartao(clsPedido_Venda_Duplicata.Cartao_Parcela c)
		{
			if (c == null)
			{
				return null;
			}

			return new Venda_Parcela_Cartao
			{
				Administradora_ID = c.Administradora_ID,
				Bandeira_ID = c.Bandeira_ID,
				Autorizacao = c.Autorizacao,
				Parcelas = c.Parcelas,
				Desdobramentos = (c.Desdobramentos ?? new List<KeyValuePair<int, decimal>>()).Select(x => new Venda_Parcela_Cartao.Desdobramento { Dias = x.Key, Percentual = x.Value }).ToList()
			};
		}

		/// <summary>
		/// Null stays null in both directions. Toward the record, a blank brand or authorization
		/// becomes empty, the instalment count is at least 1, and missing splits become an empty
		/// list.
		/// </summary>
		private static clsPedido_Venda_Duplicata.Cartao_Parcela _Cartao(Venda_Parcela_Cartao c)
		{
			if (c == null)
			{
				return null;
			}

			return new clsPedido_Venda_Duplicata.Cartao_Parcela
			{
				Administradora_ID = c.Administradora_ID,
				Bandeira_ID = c.Bandeira_ID ?? string.Empty,
				Autorizacao = c.Autorizacao ?? string.Empty,
				Parcelas = Math.Max(1, c.Parcelas),
				Desdobramentos = (c.Desdobramentos ?? new List<Venda_Parcela_Cartao.Desdobramento>()).Select(x => new KeyValuePair<int, decimal>(x.Dias, x.Percentual)).ToList()
			};
		}

		/// <summary>
		/// Troca as parcelas pelas novas, reaproveitando as existentes na ordem, incluindo as que faltam e removendo as que sobram.
		/// </summary>
		protected override void _Substituir_Parcelas(List<Venda_Documento<Pedido_Venda_Item>.Parcela_Documento> novas)
		{
			// Existing installments are sorted by order and reused by position. Example: three
			// current and two new overwrite the first two and remove the third. Two current and
			// four new overwrite two and add two.
			List<Pedido_Venda_Duplicata> atuais = myDuplicatas.Duplicatas.OrderBy(d => d.Item.Ordem).ToList();

			for (int i = 0; i < novas.Count; i++)
			{
				Venda_Documento<Pedido_Venda_Item>.Parcela_Documento parcela = novas[i];
				clsPedido_Venda_Duplicata duplicata = i < atuais.Count ? atuais[i].Item : new clsPedido_Venda_Duplicata(util.Sessao.Sessao_Atual);

				duplicata.Ordem = parcela.Ordem;
				duplicata.Dias = parcela.Dias;
				duplicata.Percentual = parcela.Percentual;
				duplicata.Valor_Previsto = parcela.Valor_Previsto;
				duplicata.Data_Prevista = parcela.Data_Prevista;
				duplicata.Tipo_Dias = parcela.Tipo_Dias;
				duplicata.Acrescimo_Percentual = decimal.Zero;
				duplicata.Tipo_Pagamento = parcela.Tipo_Pagamento_ID.IsNullOrWhiteSpace() ? null : new clsTipo_Pagamento(null) { ID = parcela.Tipo_Pagamento_ID };
				duplicata.Cliente_Devedor = parcela.Cliente_Devedor_ID.IsNullOrWhiteSpace() ? null : new clsCliente(null) { ID = parcela.Cliente_Devedor_ID };
				duplicata.Cartao_Informado = _Cartao(parcela.Cartao);

				if (i >= atuais.Count)
				{
					myDuplicatas.Adicionar(duplicata);
				}
			}

			for (int i = novas.Count; i < atuais.Count; i++)
			{
				myDuplicatas.Remover(atuais[i]);
			}
		}

		#endregion
	}}
#pragma warning restore CS0105
