/*
 * Groups a budget's Cabecalho, Itens, Duplicatas and Anexos, and raises PropertyChanged when a
 * part is replaced. Carregar and CarregarAsync read the ID and Pkey from the current
 * Cabecalho.Orcamento, so one must be set first, either through the constructor that takes it or
 * by an earlier load. Carregar reads the four parts one after another on one shared connection,
 * while CarregarAsync reads them in parallel, each with its own connection. Salvar settles the
 * number of a new budget, then writes Cabecalho and Itens in a single transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using CALTARIX;
using CALTARIX.Extensions;

namespace BriveVan.Negocios.Vendas.Orcamento
{
	public class Orcamento : System.ComponentModel.INotifyPropertyChanged
	{
		public event System.ComponentModel.PropertyChangedEventHandler? PropertyChanged;

		/// <summary>
		/// The setters pass their names explicitly, so the caller-name default only applies to
		/// calls without an argument.
		/// </summary>
		private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "") { PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName)); }

		public Orcamento_Cabecalho Cabecalho
		{
			get
			{
				// The null-forgiving returns rely on Novo having run in a constructor, which sets
				// Cabecalho and Itens.
				return myCabecalho!;
			}
			private set
			{
				myCabecalho = value;
				NotifyPropertyChanged("Cabecalho");
			}
		}
		private Orcamento_Cabecalho? myCabecalho;

		public Orcamento_Itens Itens
		{
			get => myItens!;
			private set
			{
				myItens = value;
				NotifyPropertyChanged("Itens");
			}
		}
		private Orcamento_Itens? myItens;

		public Orcamento_Duplicatas Duplicatas
		{
			// Novo does not create Duplicatas or Anexos, so they stay null until a load assigns
			// them.
			get => myDuplicatas!;
			private set
			{
				myDuplicatas = value;
				NotifyPropertyChanged("Duplicatas");
			}
		}
		private Orcamento_Duplicatas? myDuplicatas;

		public Orcamento_Anexos Anexos
		{
			get => myAnexos!;
			private set
			{
				myAnexos = value;
				NotifyPropertyChanged("Anexos");
			}
		}
		private Orcamento_Anexos? myAnexos;

		/// <summary>
		/// Set true only after all four parts load; Novo and Duplicar reset it to false.
		/// </summary>
		public bool Carregado { get; private set; } = false;

		public Orcamento(Objetos.clsOrcamento objOrcamento)
		{
			Novo();

			// The given budget is placed after Novo so the fresh Cabecalho that Novo creates does
			// not discard it.
			myCabecalho!.Orcamento = objOrcamento;
		}

		public Orcamento()
		{
			Novo();
		}

		public AggregateException? CarregarAsync()
		{
			try
			{
				var tasks = new List<Task>();

				var objOrcamento = new Objetos.clsOrcamento(null);
				// ID and Pkey are copied out first because myCabecalho is replaced below; all four
				// loads read this copy.
				objOrcamento.ID = myCabecalho!.Orcamento!.ID;
				objOrcamento.Pkey = myCabecalho!.Orcamento!.Pkey;

				//------------//
				//Cabeçalho
				//------------//
				myCabecalho = new Orcamento_Cabecalho(Global.GlobalUtil.Sessao.Sessao_Atual!, Global.GlobalUtil.Logon.String_Conexao);

				// Each part loads on its own connection, closes it, and only then is assigned
				// through its property, so PropertyChanged fires on the worker thread as each part
				// finishes, in no fixed order.
				tasks.Add(Task.Factory.StartNew(() =>
				{
					myCabecalho.Carregar(objOrcamento);
					myCabecalho.Conexao.Fechar();

					Cabecalho = myCabecalho;
				}));

				//------------//
				//Itens
				//------------//
				myItens = new Orcamento_Itens(Global.GlobalUtil.Sessao.Sessao_Atual!, Global.GlobalUtil.Logon.String_Conexao);

				tasks.Add(Task.Factory.StartNew(() =>
				{
					myItens.Carregar(objOrcamento);
					myItens.Conexao!.Fechar();

					Itens = myItens;
				}));

				//------------//
				//Duplicatas
				//------------//
				myDuplicatas = new Orcamento_Duplicatas(Global.GlobalUtil.Sessao.Sessao_Atual!, Global.GlobalUtil.Logon.String_Conexao);

				tasks.Add(Task.Factory.StartNew(() =>
				{
					myDuplicatas.Carregar(objOrcamento);
					myDuplicatas.Conexao!.Fechar();

					Duplicatas = myDuplicatas;
				}));

				//------------//
				//Anexos
				//------------//
				myAnexos = new Orcamento_Anexos(Global.GlobalUtil.Sessao.Sessao_Atual!, Global.GlobalUtil.Logon.String_Conexao);

				tasks.Add(Task.Factory.StartNew(() =>
				{
					myAnexos.Carregar(objOrcamento);
					myAnexos.Conexao!.Fechar();

					Anexos = myAnexos;
				}));

				// Blocks until all four finish. If any fails, WaitAll throws an AggregateException
				// holding each failure, which is returned and leaves Carregado false. Other
				// exceptions raised before the tasks start are not caught.
				Task.WaitAll([.. tasks]);

				Carregado = true;

				return null;
			}
			catch (AggregateException ae) { return ae; }
		}

		public Exception? Carregar()
		{
			ConexaoSqlClient conn = null!;

			var objOrcamento = new Objetos.clsOrcamento(null);
			objOrcamento.ID = myCabecalho!.Orcamento!.ID;
			objOrcamento.Pkey = myCabecalho!.Orcamento!.Pkey;

			try
			{
				// One connection serves all four parts in turn.
				conn = new ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);

				//------------//
				//Cabeçalho
				//------------//
				myCabecalho = new Orcamento_Cabecalho(Global.GlobalUtil.Sessao.Sessao_Atual!, conn);
				myCabecalho.Carregar(objOrcamento);
				NotifyPropertyChanged("Cabecalho");

				//------------//
				//Itens
				//------------//
				myItens = new Orcamento_Itens(Global.GlobalUtil.Sessao.Sessao_Atual!, conn);
				myItens.Carregar(objOrcamento);
				NotifyPropertyChanged("Itens");

				//------------//
				//Duplicatas
				//------------//
				myDuplicatas = new Orcamento_Duplicatas(Global.GlobalUtil.Sessao.Sessao_Atual!, conn);
				myDuplicatas.Carregar(objOrcamento);
				NotifyPropertyChanged("Duplicatas");

				//------------//
				//Anexos
				//------------//
				myAnexos = new Orcamento_Anexos(Global.GlobalUtil.Sessao.Sessao_Atual!, conn);
				myAnexos.Carregar(objOrcamento);
				NotifyPropertyChanged("Anexos");

				Carregado = true;

				return null;
			}
			catch (Exception e) { return e; }
			finally
			{
				// Runs on success and failure alike: closes the connection if it is still open and
				// detaches it from the parts. Duplicatas and Anexos are checked because they may
				// still be null when an earlier part failed and no earlier load created them.
				if (conn != null && conn.Estado_Conexao == ConnectionState.Open)
					conn.Fechar();

				myCabecalho.Conexao = null!;
				myItens.Conexao = null!;
				if (myDuplicatas != null) myDuplicatas.Conexao = null!;
				if (myAnexos != null) myAnexos.Conexao = null!;
			}
		}

		public void Novo()
		{
			// Replaces Cabecalho and Itens with empty ones for the current session; Duplicatas and
			// Anexos keep whatever they held.
			myCabecalho = new(Global.GlobalUtil.Sessao.Sessao_Atual!);
			myCabecalho.Novo();

			myItens = new(Global.GlobalUtil.Sessao.Sessao_Atual!);

			Carregado = false;
		}

		public void Duplicar()
		{
			Carregado = false;

			// Clears the loaded flag, so the copy is no longer marked as loaded.
			myCabecalho!.Duplicar();
			myItens!.Duplicar();
		}

		public Exception? Salvar()
		{
			Exception? retorno = null;

			ConexaoSqlClient conn = null!;

			try
			{
				conn = new ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);

				// The connection goes on both the Cabecalho and its Orcamento, since the number
				// lookups and Orcamento.Salvar below run through them.
				myCabecalho!.Conexao = conn;
				myCabecalho!.Orcamento!.Conexao = conn;

				// A number is settled only for a budget not yet stored (ID is Int32.MinValue), and
				// this happens before the transaction starts.
				if (myCabecalho!.Orcamento!.ID == Int32.MinValue)
				{
					var codigo = myCabecalho.Orcamento.Numero;

					if (codigo.IsNullOrWhiteSpace())
					{
						codigo = myCabecalho.Orcamento.Pegar_Proximo_Numero();

						// Up to 100 tries. On each clash the number after the first 6 characters
						// is incremented, for example "ABC123" + "0041" becomes "ABC1230042". This
						// assumes the generated code is longer than 6 characters with a numeric
						// tail, and the tail keeps its width. If all 100 tries clash,
						// codigo is cleared and the save is refused.
						for (int i = 0; i < 100; i++)
						{
							var sql = "SELECT COUNT(0) AS TOTAL FROM Sell_Order_BUdget WHERE sebu_docu_numb = '" + (codigo ?? string.Empty).Replace("'", "''") + "' AND sebu_site = '" + Convert.ToString((object)myCabecalho.Orcamento.Filial!.ID).Replace("'", "''") + "'";
							if (Convert.ToInt32(conn.Pegar_Campo(sql)!) != 0)
							{
								if (i < 99)
								{
									codigo = $"{codigo!.Substring(0, 6)}{(Convert.ToInt32(codigo.Substring(6)) + 1).ToString().PadLeft(codigo.Length - 6, '0')}";
								}
								else
								{
									codigo = string.Empty;
								}
							}
							else
							{
								break;
							}
						}

						if (codigo.IsNullOrWhiteSpace())
						{
							conn.Fechar();

							return new CALTARIX.Exceptions.MensagemInformativa_Exception($"Não é possível utilizar o código [{codigo}] porque ele já existe em outro pedido na mesma filial.");
						}
					}
					else
					{
						// A number the user typed is checked once against the same Filial and
						// refused if it exists; it is not incremented.
						if (Funcoes.Existe_Codigo(conn, myCabecalho.Orcamento.Filial!, codigo!))
						{
							conn.Fechar();

							return new CALTARIX.Exceptions.MensagemInformativa_Exception($"Não é possível utilizar o código [{codigo}] porque ele já existe em outro pedido na mesma filial.");
						}
					}

					// The resolved number is written to the Orcamento so the save below stores it.
					myCabecalho.Orcamento.Numero = codigo;
				}

				// The transaction covers the header and item saves but not the number check above.
				conn.Transacao_Begin();

				bool eInsercao = myCabecalho.Orcamento.ID != Int32.MinValue || !myCabecalho.Orcamento.Pkey.IsNullOrWhiteSpace();
				myCabecalho.Orcamento.Salvar();

				myItens!.Conexao = conn;
				// The items get the Orcamento just saved and the same connection, so both writes
				// share one transaction.
				myItens!.Orcamento = myCabecalho.Orcamento;

				retorno = myItens.Salvar();
				// A non-null result from the item save rolls back the header write too and is
				// returned unchanged.
				if (retorno != null)
				{
					conn?.Fechar_e_Rollback();

					return retorno;
				}

				conn.Transacao_Commit(false);

				conn.Fechar();
			}
			catch (Exception e)
			{
				conn?.Fechar_e_Rollback();

				retorno = e;
			}
			finally
			{
				// Runs on every path, including the early returns, and detaches the connection
				// from the Cabecalho, its Orcamento and the Itens.
				myCabecalho.Conexao = null!;
				myCabecalho!.Orcamento!.Conexao = null!;
				myItens.Conexao = null!;
			}

			return retorno;
		}
	}
}
