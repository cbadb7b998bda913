/*
 * Shows one sales order in a tabbed form, either as a new blank order through Novo or as a stored
 * order through Carregar. One of these must run after construction, because most actions return
 * early while myPedido is null. The general tab is built at once. The other tabs build their
 * controls on first visit through Carregar_Aba, and myAbas_Carregadas records which pages hold the
 * current order. Item edits only raise the pending flags, which are flushed when the items tab is
 * left or when Salvar runs. Salvar validates, confirms restrictions and writes; Duplicar and
 * Cancelar_Item are further actions on the loaded order, and Recarregar reads the order back by
 * ID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using CALTARIX.Resources;
using BriveVan._Painel_Controle.Eventos;
using BriveVan._Util.Seguranca;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;
using BriveVan.CRM.FollowUp;
using BriveVan.Negocios.Vendas;
using BriveVan.Negocios.Vendas.Pedidos;
using BriveVan.Objetos;
using BriveVan.Vendas.Fluxo_Vendas.Pedido_Venda;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace BriveVan._Especifico.AZ.Vendas.Fluxo_Vendas.Pedido_Venda
{
	/// <summary>
	/// Pedido_Id reads the loaded order's ID. The two close handlers in the constructor set
	/// DialogResult to OK once anything was written.
	/// </summary>
	public class frmPedido_Venda_AZ : XtraForm
	{
		/// <summary>
		/// Null until the first Novo or Carregar. Both assign a new object before loading it, so it
		/// is set even when that load then fails.
		/// </summary>
		private BriveVan.Negocios.Vendas.Pedidos.Pedido_Venda myPedido = null;

		/// <summary>
		/// Created by Criar_Aba_Geral and kept across reloads until Reiniciar_Abas disposes it.
		/// </summary>
		private uscPedido_Venda_Geral_AZ myUscPedido_Geral = null;
		/// <summary>
		/// The controls below are created by Carregar_Aba on a page's first visit and are null
		/// until then. Code that uses them checks for null first.
		/// </summary>
		private uscPedido_Venda_Itens_AZ myUscPedido_Itens = null;
		private uscPedido_Venda_Duplicatas myUscPedido_Duplicatas = null;
		private uscPedido_Venda_Transporte_Obs myUscPedido_Transporte_Obs = null;
		private uscPedido_Venda_Outros myUscPedido_Outros = null;
		private uscPedido_Venda_Exportacao myUscPedido_Exportacao = null;
		/// <summary>
		/// The commission page hosts a control from the Orcamento namespace. It is loaded with the
		/// order like the other tabs.
		/// </summary>
		private _Especifico.AZ.Vendas.Fluxo_Vendas.Orcamento.uscOrcamento_Comissao_AZ myUscPedido_Comissao = null;
		private uscPedido_Venda_Anexos myUscPedido_Anexos = null;
		private uscEventos_Log myUscPedido_Log = null;
		/// <summary>
		/// Pages whose control has been loaded for the current order; cleared whenever another
		/// order is loaded.
		/// </summary>
		private HashSet<object> myAbas_Carregadas = new HashSet<object>();

		/// <summary>
		/// Current editability. Tab controls read it when they are constructed, so a change only
		/// reaches controls created afterwards.
		/// </summary>
		private bool myEditavel = false;
		/// <summary>
		/// True once anything was written in this session, by saving or by cancelling an item.
		/// </summary>
		private bool myGravou = false;
		/// <summary>
		/// Set just before Save and Close calls Close, so the unsaved-changes prompt is skipped.
		/// </summary>
		private bool myFechando_Gravado = false;
		/// <summary>
		/// Set by item edits and consumed by Atualizar_Totais_Pendentes.
		/// </summary>
		private bool myTotais_Pendentes = false;
		/// <summary>
		/// Set by item edits and consumed by Refazer_Parcelas_Pendentes, which restores it when
		/// recomputing fails.
		/// </summary>
		private bool myParcelas_Pendentes = false;

		/// <summary>
		/// Opening mode; myEditavel can drop to false when another user holds the order.
		/// </summary>
		private bool myAbertura_Editavel = false;
		private static bool myCasas_Conferidas = false;
		/// <summary>
		/// Whether this form has already shown the opening warnings from Avisos_Abertura.
		/// </summary>
		private bool myAvisos_Mostrados = false;
		/// <summary>
		/// Once true, Carregar no longer asks about shortfalls. Salvar also sets it when it opens
		/// the documents screen itself.
		/// </summary>
		private bool myFalta_Conferida = false;

		/// <summary>
		/// Designer container, released in Dispose.
		/// </summary>
		private IContainer components = null;
		private LayoutControl layoutControl_Principal;
		private LayoutControlGroup Root;
		private PanelControl panelControl_Botoes;
		private SimpleButton simpleButton_CRM;
		private SimpleButton simpleButton_Duplicar;
		private SimpleButton simpleButton_Salvar_Fechar;
		private SimpleButton simpleButton_Salvar_Manter;
		private SimpleButton simpleButton_Fechar;
		private TabbedControlGroup tabbedControlGroup1;
		private LayoutControlGroup layoutControlGroup_Geral;
		private LayoutControlGroup layoutControlGroup_Itens;
		private PanelControl panelControl_Itens;
		private LayoutControlItem layoutControlItem1;
		private BriveVan.Componentes.CALTARIXErro.caltarixErro caltarixErro;
		private LayoutControlGroup layoutControlGroup1;
		private LayoutControlGroup layoutControlGroup_Anexos;
		private XtraUserControl xtraUserControl_Anexo;
		private LayoutControlItem layoutControlItem2;
		private PanelControl panelControl_Transporte;
		private PanelControl panelControl_Geral;
		private LayoutControlItem layoutControlItem3;
		private LayoutControlItem layoutControlItem4;
		private LayoutControlGroup layoutControlGroup_Log;
		private XtraUserControl xtraUserControl_Log;
		private LayoutControlItem layoutControlItem5;
		private LayoutControlGroup layoutControlGroup2;
		private PanelControl panelControl_Duplicatas;
		private LayoutControlItem layoutControlItem6;
		private PanelControl panelControl_Outros;
		private LayoutControlGroup layoutControlGroup_Outros;
		private LayoutControlItem layoutControlItem7;
		private PanelControl panelControl_Comissao;
		private LayoutControlGroup layoutControlGroup_Comissao;
		private LayoutControlItem layoutControlItem8;
		private PanelControl panelControl_Exportacao;
		private LayoutControlGroup layoutControlGroup_Exportacao;
		private LayoutControlItem layoutControlItem9;


		/// <summary>
		/// bEditavel sets both the current and the opening mode. InitializeComponent must run
		/// before the handlers below, because they subscribe to controls it creates.
		/// </summary>
		public frmPedido_Venda_AZ(bool bEditavel)
		{
			myEditavel = bEditavel;
			myAbertura_Editavel = bEditavel;

			InitializeComponent();
			// Runs while myPedido is still null, so Ajustar_Botoes hides CRM and Duplicar until an
			// order is loaded.
			Inicializar_Componentes();

			//////////

			simpleButton_Fechar.Click += delegate(object s, EventArgs e)
			{
				// OK tells the caller that something was written in this session. Close still goes
				// through both FormClosing handlers, which may cancel it.
				DialogResult = myGravou ? DialogResult.OK : DialogResult.Cancel;

				Close();
			};

			FormClosing += delegate(object s, FormClosingEventArgs e)
			{
				// Skips the prompt after Save and Close, for read-only screens and when nothing is
				// loaded.
				if (myFechando_Gravado || !myEditavel || myPedido == null)
				{
					return;
				}

				// Tab edits are applied before reading Alterado; otherwise unapplied changes would
				// close without a prompt.
				Aplicar_Abas();

				if (!myPedido.Alterado)
				{
					return;
				}

				if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Existem alterações não salvas. Deseja fechar mesmo assim?") != DialogResult.Yes)
				{
					e.Cancel = true;
				}
			};

			// Subscribed after the prompt handler, so it runs second and sees its e.Cancel. If
			// anything was written in this session, closing by any route returns OK to the caller.
			FormClosing += delegate(object s, FormClosingEventArgs e)
			{
				if (!e.Cancel && myGravou)
				{
					DialogResult = System.Windows.Forms.DialogResult.OK;
				}
			};

			tabbedControlGroup1.SelectedPageChanged += delegate(object s,LayoutTabPageChangedEventArgs e)
			{
				// Leaving the items tab flushes totals and installments that item edits left
				// pending.
				if (e.PrevPage == layoutControlGroup_Itens)
				{
					Atualizar_Totais_Pendentes();
				}

				// The items tab can be refused for an editable order; the user is sent back to the
				// general tab.
				if (myEditavel && myPedido != null && e.Page == layoutControlGroup_Itens)
				{
					// Returns an exception describing why items cannot be edited, or null when
					// editing is allowed.
					var erro = myPedido.Pode_Editar_Itens();

					if (erro != null)
					{
						Util.Mensagem.Exibir_Informacao(erro.Message);

						tabbedControlGroup1.SelectedTabPage = layoutControlGroup_Geral;

						return;
					}
				}

				// Read before Carregar_Aba, which adds the page to the set. On the first visit
				// Carregar_Aba already loads the commission tab; on every later visit it is
				// reloaded here, so it reflects item and total changes made since.
				bool bJa_Carregada = myAbas_Carregadas.Contains(e.Page);

				Carregar_Aba(e.Page);

				if (e.Page == layoutControlGroup_Comissao && myUscPedido_Comissao != null)
				{
					if (bJa_Carregada)
					{
						var erro = myUscPedido_Comissao.Carregar(myPedido);

						if (erro != null)
						{
							Exibir_Erro(erro);
						}
					}
				}
			};

			simpleButton_CRM.Click += delegate(object s, EventArgs e)
			{
				Abrir_CRM();
			};

			simpleButton_Duplicar.Click += delegate(object s, EventArgs e)
			{
				Duplicar();
			};

			simpleButton_Salvar_Manter.Click += delegate(object s, EventArgs e)
			{
				// After a successful save the order is read back by ID, so the screen shows what
				// was stored and not the edited object.
				if (Salvar(false))
				{
					Recarregar();
				}
			};

			simpleButton_Salvar_Fechar.Click += delegate(object s, EventArgs e)
			{
				if (Salvar(true))
				{
					// Set only after Salvar succeeded, so a failed save still leaves the prompt
					// active on a later close.
					myFechando_Gravado = true;

					DialogResult = DialogResult.OK;

					Close();
				}
			};
		}

		/// <summary>
		/// Sets the window and button captions and icons. It ends with Ajustar_Botoes, which at
		/// this point only sees the opening mode.
		/// </summary>
		private void Inicializar_Componentes()
		{
			this.CALTARIX_Ajustar_Tela_Alreraa_Sem_Botao(true);

			this.CALTARIX_Ajustar_Icone(Icones_SVG.Atmos);

			//////////

			simpleButton_Fechar.Text = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00012;
			simpleButton_Fechar.CALTARIX_Ajustar_Icone(Icones_32.Fechar, ImageLocation.TopCenter, ImageAlignToText.LeftCenter);

			simpleButton_Salvar_Manter.Text = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00065;
			simpleButton_Salvar_Manter.CALTARIX_Ajustar_Icone(Icones_32.Salvar, ImageLocation.TopCenter, ImageAlignToText.LeftCenter);

			simpleButton_Salvar_Fechar.Text = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00066;
			simpleButton_Salvar_Fechar.CALTARIX_Ajustar_Icone(Icones_32.Salvar_e_Fechar, ImageLocation.TopCenter, ImageAlignToText.LeftCenter);

			simpleButton_Duplicar.CALTARIX_Ajustar_Icone(Icones_32.Copiar, ImageLocation.TopCenter, ImageAlignToText.LeftCenter);

			Ajustar_Botoes();
		}

		/// <summary>
		/// Called after every successful load, new order and duplication, so the button visibility
		/// follows the order now on screen.
		/// </summary>
		private void Ajustar_Botoes()
		{
			// Read-only screens, including ones made read-only by another user's lock, never show
			// the save buttons.
			simpleButton_Salvar_Manter.Visible = myEditavel;
			simpleButton_Salvar_Fechar.Visible = myEditavel;

			// ID int.MinValue means the order has never been saved.
			bool bPedido_Gravado = myPedido != null && myPedido.Cabecalho.Pedido.ID != int.MinValue;

			simpleButton_CRM.Visible = bPedido_Gravado;
			// Duplicate depends on the opening mode, not on myEditavel, so it stays visible when a
			// lock made the screen read-only.
			simpleButton_Duplicar.Visible = myAbertura_Editavel && bPedido_Gravado;
		}

		/// <summary>
		/// Confirms with the user, turns the loaded order into an unsaved copy and rebuilds the
		/// tabs around it. Nothing is written until the user saves.
		/// </summary>
		private void Duplicar()
		{
			if (myPedido == null)
			{
				return;
			}

			// Kept before myPedido.Duplicar, so a failure can reload the saved order by this ID.
			int iPedido_ID = myPedido.Cabecalho.Pedido.ID;

			try
			{
				if (myEditavel)
				{
					// The copy is built from what is on screen, so the open tabs are applied
					// first.
					Aplicar_Abas();
				}

				// Descansar is called before each message box in this file, ending the work state
				// that Iniciar starts.
				Util.Trabalho.Descansar();

				if (
					Util.Mensagem.Exibir_Pergunta_Sim_Nao(
						"Confirma a duplicação do pedido de venda " + myPedido.Cabecalho.Pedido.Numero.Trim() + "?" + Environment.NewLine + Environment.NewLine + "A cópia abre como um pedido novo, com o que está na tela, sem nada faturado, e só é gravada quando você salvar. O pedido de origem não muda.")
					!= DialogResult.Yes)
				{
					return;
				}

				Util.Trabalho.Iniciar(true);

				List<string> oAvisos;

				// On success myPedido itself holds the copy, which the code below shows. On
				// failure its state is not used, and the stored order is reloaded by the ID kept
				// above.
				var erro = myPedido.Duplicar(out oAvisos);

				if (erro != null)
				{
					Util.Trabalho.Descansar();

					Exibir_Erro(erro);

					// Carregar rebuilds the business object and resets the loaded-page set, so the
					// screen returns to the saved order.
					Carregar(new clsPedido_Venda(Util.Sessao.Sessao_Atual) { ID = iPedido_ID });

					return;
				}

				// The tab controls take editability in their constructors, so they are disposed
				// and rebuilt. myEditavel is set before Criar_Aba_Geral for that reason, and a
				// copy opened from a read-only screen is editable.
				Reiniciar_Abas();

				myEditavel = true;

				Criar_Aba_Geral();

				// Novo rather than Carregar on the general tab, as for a blank order, since the
				// copy has no stored record yet.
				myUscPedido_Geral.Novo(myPedido);

				// Only the general tab counts as loaded for the copy; the selected tab is loaded
				// next and the others load on their first visit.
				myAbas_Carregadas.Clear();
				myAbas_Carregadas.Add(layoutControlGroup_Geral);

				Carregar_Aba(tabbedControlGroup1.SelectedTabPage);

				Text = "Pedido de Venda novo (cópia)";

				Ajustar_Botoes();

				Util.Trabalho.Descansar();

				// Warnings come from the copy's recalculation and are shown only after the screen
				// is ready.
				if (oAvisos.Count > 0)
				{
					Util.Mensagem.Exibir_Informacao("A cópia foi recalculada e tem pontos a conferir antes de salvar:" + Environment.NewLine + Environment.NewLine + string.Join(Environment.NewLine, oAvisos.Select(a => "- " + a)));
				}
			}
			catch (Exception ex)
			{
				// Descansar runs in both catch and finally, so the work state is ended before the
				// error dialog too.
				Util.Trabalho.Descansar();
				Util.Erros.Processar_Erro(ex, null);
			}
			finally
			{
				Util.Trabalho.Descansar();
			}
		}

		/// <summary>
		/// Creates the general tab at most once; later calls keep the existing control.
		/// </summary>
		private void Criar_Aba_Geral()
		{
			if (myUscPedido_Geral != null)
			{
				return;
			}

			myUscPedido_Geral = new uscPedido_Venda_Geral_AZ(myEditavel);
			myUscPedido_Geral.Dock = DockStyle.Fill;

			myUscPedido_Geral.CALTARIX_Itens_Recalculados += delegate(object s, EventArgs e)
			{
				Atualizar_Abas_Abertas();
			};

			panelControl_Geral.Controls.Add(myUscPedido_Geral);
		}

		/// <summary>
		/// Reloads only tabs already visited, since unvisited ones read the current order on their
		/// first visit. The installments control is told about item changes whenever it exists.
		/// </summary>
		private void Atualizar_Abas_Abertas()
		{
			// Called when the general tab reports recalculated items. The first tab reload that
			// returns an error is thrown to the catch, so later tabs are not reloaded that time.
			try
			{
				if (myAbas_Carregadas.Contains(layoutControlGroup_Itens) && myUscPedido_Itens != null)
				{
					var erro = myUscPedido_Itens.Carregar(myPedido);

					if (erro != null)
					{
						throw erro;
					}
				}

				if (myUscPedido_Duplicatas != null)
				{
					myUscPedido_Duplicatas.Itens_Alterados();
				}

				// Each entry maps a page to a reload that returns null when its control was never
				// created.
				var oProximas = new Dictionary<object, Func<Exception>>
				{
					{ layoutControlGroup1, () => myUscPedido_Transporte_Obs == null ? null : myUscPedido_Transporte_Obs.Carregar(myPedido) },
					{ layoutControlGroup_Outros, () => myUscPedido_Outros == null ? null : myUscPedido_Outros.Carregar(myPedido) },
					{ layoutControlGroup_Comissao, () => myUscPedido_Comissao == null ? null : myUscPedido_Comissao.Carregar(myPedido) },
				};

				foreach (var par in oProximas)
				{
					if (myAbas_Carregadas.Contains(par.Key))
					{
						var oErro = par.Value();

						if (oErro != null)
						{
							throw oErro;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Util.Trabalho.Descansar();

				Util.Erros.Processar_Erro(ex, null);
			}
		}

		/// <summary>
		/// int.MinValue when no order is loaded or it was never saved.
		/// </summary>
		public int Pedido_ID
		{
			get
			{
				if (myPedido != null)
				{
					return myPedido.Cabecalho.Pedido.ID;
				}
				else
				{
					return int.MinValue;
				}
			}
		}

		/// <summary>
		/// Returns true when a blank order was started and shown. Returns false after showing the
		/// error otherwise.
		/// </summary>
		public bool Novo()
		{
			try
			{
				Util.Trabalho.Iniciar(true);

				// Origem is set before Iniciar_Novo, so the new order starts with it.
				myPedido = new BriveVan.Negocios.Vendas.Pedidos.Pedido_Venda()
				{
					Origem = Venda_Origem.WinChef
				};

				var erro = myPedido.Iniciar_Novo();

				if (erro != null)
				{
					Util.Trabalho.Descansar();

					Exibir_Erro(erro);

					return false;
				}

				Text = "Pedido de Venda novo";

				Criar_Aba_Geral();

				myUscPedido_Geral.Novo(myPedido);

				// A new order invalidates every page loaded for the previous one. Only the general
				// page counts as loaded, because it was just filled by Novo.
				myAbas_Carregadas.Clear();
				myAbas_Carregadas.Add(layoutControlGroup_Geral);

				// Loads the page that is currently selected if it is not the general one.
				// Carregar_Aba returns at once for a page already in the set.
				Carregar_Aba(tabbedControlGroup1.SelectedTabPage);

				Ajustar_Botoes();

				// Runs only for new orders, and only on the first call in the process.
				Avisar_Casas_Nao_Configuradas();

				return true;
			}
			catch (Exception ex)
			{
				Util.Trabalho.Descansar();

				Util.Erros.Processar_Erro(ex, null);

				return false;
			}
			finally
			{
				Util.Trabalho.Descansar();
			}
		}

		/// <summary>
		/// The flag is static, so the warning shows at most once per process across all instances.
		/// It is set before the check, so a failing check is not retried.
		/// </summary>
		private static void Avisar_Casas_Nao_Configuradas()
		{
			if (myCasas_Conferidas)
			{
				return;
			}

			myCasas_Conferidas = true;

			try
			{
				var mensagem = Venda_Arredondamento.Aviso_Casas_Nao_Configuradas();

				if (mensagem.IsNullOrWhiteSpace())
				{
					return;
				}

				Util.Trabalho.Descansar();

				Util.Mensagem.Exibir_Informacao(mensagem);
			}
			catch (Exception ex)
			{
				Util.Trabalho.Descansar();

				Util.Erros.Processar_Erro(ex, null);
			}
		}

		/// <summary>
		/// Builds a new business object on every call, so it also serves to reload. Opening
		/// warnings are only checked when the screen is editable.
		/// </summary>
		public bool Carregar(clsPedido_Venda objPedido)
		{
			// Carregar does not start the work state itself. Callers such as Recarregar wrap it.
			myPedido = new BriveVan.Negocios.Vendas.Pedidos.Pedido_Venda(objPedido) { Origem = Venda_Origem.WinChef };

			var erro = myPedido.Carregar();

			var oAvisos_Pedido = new List<string>();
			bool bBloqueou = false;

			// Read-only screens skip Avisos_Abertura, so bOutro_Usuario and the opening warnings
			// are never read for them.
			if (erro == null && myEditavel)
			{
				erro = myPedido.Avisos_Abertura(out bool bOutro_Usuario, out oAvisos_Pedido);

				if (erro == null)
				{
					if (bOutro_Usuario)
					{
						// Disposes every tab control before Criar_Aba_Geral runs below, so the
						// general tab is rebuilt read-only. Ajustar_Botoes then hides the save
						// buttons.
						Tornar_Somente_Leitura();

						bBloqueou = true;
					}
				}
			}

			if (erro == null)
			{
				// On a reload the existing general control is reused, unless Reiniciar_Abas has
				// just cleared it.
				Criar_Aba_Geral();

				erro = myUscPedido_Geral.Carregar(myPedido);
			}

			if (erro != null)
			{
				Util.Trabalho.Descansar();

				Exibir_Erro(erro);

				return false;
			}

			Text = "Pedido de Venda " + myPedido.Cabecalho.Pedido.Numero.Trim();

			// Tab controls from the previous load stay alive, but their pages leave the set, so
			// each one is reloaded with the new object on its next visit.
			myAbas_Carregadas.Clear();
			myAbas_Carregadas.Add(layoutControlGroup_Geral);

			Carregar_Aba(tabbedControlGroup1.SelectedTabPage);

			Ajustar_Botoes();

			if (oAvisos_Pedido.Count > 0)
			{
				// Opening warnings show only on the first load per form, but always again when
				// another user forces read-only.
				if (!myAvisos_Mostrados || bBloqueou)
				{
					myAvisos_Mostrados = true;

					Util.Trabalho.Descansar();

					Util.Mensagem.Exibir_Informacao(string.Join(Environment.NewLine + Environment.NewLine, oAvisos_Pedido));
				}
			}

			// The shortfall question is asked at most once per form instance.
			if (myEditavel && !myFalta_Conferida)
			{
				myFalta_Conferida = true;

				Avisar_Falta_Sem_Documento();
			}

			return true;
		}

		/// <summary>
		/// Asks about shortfalls of stock that have no production order or purchase requisition,
		/// and opens the documents screen for this order if the user agrees.
		/// </summary>
		private void Avisar_Falta_Sem_Documento()
		{
			int iPedido = myPedido.Cabecalho.Pedido.ID;

			// If the shortfall query fails, no question is asked.
			if (Pedido_Venda_Documentos.Faltas(new List<int> { iPedido }, out List<Pedido_Venda_Documentos.Falta> oFaltas) != null)
			{
				return;
			}

			// Counts only shortfalls with a positive quantity that can become a production order
			// or a purchase requisition.
			int iQuantidade_Itens = oFaltas.Count(f => f.Quantidade > decimal.Zero && (f.Pode_OP || f.Pode_Requisicao));
			if (iQuantidade_Itens == 0)
			{
				return;
			}

			Util.Trabalho.Descansar();

			// With three qualifying shortfalls the question reads "em 3 itens". With one it reads
			// "em 1 item".
			if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(string.Format("O pedido tem falta de saldo sem ordem de produção ou requisição de compra em {0} {1}. Deseja gerar agora?", iQuantidade_Itens, iQuantidade_Itens == 1 ? "item" : "itens")) == DialogResult.Yes)
			{
				frmPedido_Venda_Documentos.Exibir(this, new List<int> { iPedido }, false);
			}
		}

		/// <summary>
		/// Editability is fixed when a tab control is built, so dropping to read-only needs every
		/// control disposed and recreated.
		/// </summary>
		private void Tornar_Somente_Leitura()
		{
			myEditavel = false;

			Reiniciar_Abas();
		}

		/// <summary>
		/// Leaves myAbas_Carregadas untouched; callers clear it before loading again.
		/// </summary>
		private void Reiniciar_Abas()
		{
			// Each control is removed from its panel before being disposed. Items and log are
			// included, although they take no editability argument, because every control is
			// rebuilt.
			foreach (var usc in new Control[] { myUscPedido_Geral, myUscPedido_Itens, myUscPedido_Duplicatas, myUscPedido_Transporte_Obs, myUscPedido_Outros, myUscPedido_Exportacao, myUscPedido_Comissao, myUscPedido_Anexos, myUscPedido_Log })
			{
				if (usc != null)
				{
					usc.Parent?.Controls.Remove(usc);

					usc.Dispose();
				}
			}

			// The references are nulled so that Criar_Aba_Geral and Carregar_Aba create fresh
			// controls on their next calls.
			myUscPedido_Geral = null;
			myUscPedido_Itens = null;
			myUscPedido_Duplicatas = null;
			myUscPedido_Transporte_Obs = null;
			myUscPedido_Outros = null;
			myUscPedido_Exportacao = null;
			myUscPedido_Comissao = null;
			myUscPedido_Anexos = null;
			myUscPedido_Log = null;
		}


		/// <summary>
		/// Loads a tab's control once per order. The page is marked loaded only after a load
		/// without error, so a failed tab is tried again on its next visit.
		/// </summary>
		private void Carregar_Aba(object objPagina)
		{
			// Nothing is loaded before Novo or Carregar has assigned an order.
			if (myPedido == null)
			{
				return;
			}

			if (objPagina == null || myAbas_Carregadas.Contains(objPagina))
			{
				return;
			}

			try
			{
				Exception erro = null;

				// Pages are matched by reference. A page without a branch, such as the general
				// page, gets no load and is simply marked as loaded.
				if (objPagina == layoutControlGroup_Itens)
				{
					erro = Carregar_Aba_Itens();
				}
				else if (objPagina == layoutControlGroup2)
				{
					// The installments page is layoutControlGroup2, captioned Duplicatas.
					erro = Carregar_Aba(ref myUscPedido_Duplicatas, () => new uscPedido_Venda_Duplicatas(myEditavel), panelControl_Duplicatas, u =>
					{
						var oErro = u.Carregar(myPedido);

						if (oErro == null)
						{
							// The installments tab applies any pending item changes right after
							// its first load.
							Refazer_Parcelas_Pendentes();
						}

						return oErro;
					});
				}
				else if (objPagina == layoutControlGroup1)
				{
					// layoutControlGroup1 is the transport and notes page.
					erro = Carregar_Aba(ref myUscPedido_Transporte_Obs, () => new uscPedido_Venda_Transporte_Obs(myEditavel), panelControl_Transporte, u => u.Carregar(myPedido));
				}
				else if (objPagina == layoutControlGroup_Outros)
				{
					erro = Carregar_Aba(ref myUscPedido_Outros, () => new uscPedido_Venda_Outros(myEditavel), panelControl_Outros, u => u.Carregar(myPedido));
				}
				else if (objPagina == layoutControlGroup_Exportacao)
				{
					erro = Carregar_Aba(ref myUscPedido_Exportacao, () => new uscPedido_Venda_Exportacao(myEditavel), panelControl_Exportacao, u => u.Carregar(myPedido));
				}
				else if (objPagina == layoutControlGroup_Comissao)
				{
					erro = Carregar_Aba(ref myUscPedido_Comissao, () => new _Especifico.AZ.Vendas.Fluxo_Vendas.Orcamento.uscOrcamento_Comissao_AZ(myEditavel), panelControl_Comissao, u => u.Carregar(myPedido));
				}
				else if (objPagina == layoutControlGroup_Log)
				{
					erro = Carregar_Aba(ref myUscPedido_Log, () => new uscEventos_Log(), xtraUserControl_Log, u =>
					{
						// The log loads by order ID and reports no error, so this page always
						// counts as loaded after its first visit.
						u.Carregar_Pedido_Venda(myPedido.Cabecalho.Pedido.ID);

						return null;
					});
				}
				else if (objPagina == layoutControlGroup_Anexos)
				{
					// Attachments receive the order header, not the business object.
					erro = Carregar_Aba(ref myUscPedido_Anexos, () => new uscPedido_Venda_Anexos(), xtraUserControl_Anexo, u => u.Carregar(myPedido.Cabecalho.Pedido));
				}

				if (erro != null)
				{
					throw erro;
				}

				myAbas_Carregadas.Add(objPagina);
			}
			catch (Exception ex)
			{
				Util.Trabalho.Descansar();

				Util.Erros.Processar_Erro(ex, null);
			}
		}

		/// <summary>
		/// Builds the items control once and wires its events, then reloads it from myPedido on
		/// each call. Returns the loader's error to Carregar_Aba.
		/// </summary>
		private Exception Carregar_Aba_Itens()
		{
			if (myUscPedido_Itens == null)
			{
				// Unlike the other tabs, editability is passed through the Editavel property, not
				// through the constructor.
				myUscPedido_Itens = new uscPedido_Venda_Itens_AZ()
				{
					Editavel = myEditavel
				};

				myUscPedido_Itens.Dock = DockStyle.Fill;

				myUscPedido_Itens.CALTARIX_Itens_Alterados += delegate(object s, EventArgs e)
				{
					// Item edits only raise flags. Totals and installments are recomputed when
					// leaving the items tab or on save, not on every change.
					myTotais_Pendentes = true;
					myParcelas_Pendentes = true;
				};

				// The items control raises this event, and the cancellation itself runs in this
				// form.
				myUscPedido_Itens.CALTARIX_Cancelar_Item += delegate(object s, Pedido_Venda_Item item)
				{
					Cancelar_Item(item);
				};

				panelControl_Itens.Controls.Add(myUscPedido_Itens);
			}

			Util.Trabalho.Iniciar(true);

			var erro = myUscPedido_Itens.Carregar(myPedido);

			Util.Trabalho.Descansar();

			return erro;
		}

		/// <summary>
		/// Cancels part or all of an item's open balance straight in the database: it validates,
		/// settles restrictions, asks for a reason and a final confirmation, then writes and
		/// reloads.
		/// </summary>
		private void Cancelar_Item(Pedido_Venda_Item item)
		{
			// The user is not told why nothing happens when the screen is read-only.
			if (myPedido == null || item == null || !myEditavel)
			{
				return;
			}

			var objPedido = myPedido.Cabecalho.Pedido;

			// ID int.MinValue marks an order or item not yet saved, which cannot be cancelled.
			if (objPedido.ID == int.MinValue || item.Item.ID == int.MinValue)
			{
				Util.Mensagem.Exibir_Informacao("Salve o pedido antes de cancelar um item.");

				return;
			}

			// Pushes the open tabs' fields into myPedido first, so edits not yet applied count
			// toward Alterado.
			Aplicar_Abas();

			// Cancelling an item is written at once, outside Salvar. Pending screen edits would
			// then be left against an order that changed underneath them, so the user must save or
			// discard first.
			if (myPedido.Alterado)
			{
				Util.Mensagem.Exibir_Informacao("O cancelamento do item grava na hora. Salve ou descarte as alterações do pedido antes de cancelar.");

				return;
			}

			var oItem = item.Item;

			// Open balance is ordered minus invoiced minus already cancelled; zero or less leaves
			// nothing to cancel.
			decimal dSaldo = oItem.Quantidade - oItem.Quantidade_Faturada - oItem.Quantidade_Cancelada;

			string sProduto = oItem.Produto_Codigo.Trim() + " - " + oItem.Descricao_Produto.Trim();

			if (dSaldo <= decimal.Zero)
			{
				Util.Mensagem.Exibir_Informacao("O item " + sProduto + " não tem saldo a cancelar.");

				return;
			}

			// Supplies the quantity, reason and critical-confirmation dialogs used below.
			var oForms = new CALTARIXFormularios();

			// The quantity dialog starts filled with the whole open balance.
			decimal dQuantidade = dSaldo;

			// If the dialog returns false, the method stops before anything is validated.
			if (!oForms.CALTARIX_Exibir_Janela_Numero("Quantidade a Cancelar (saldo " + dSaldo.ToString("#,##0.####") + ")", ref dQuantidade, false, false))
			{
				return;
			}

			// The full balance goes as null and any smaller amount as its value. With Quantidade
			// 10, Quantidade_Faturada 3 and Quantidade_Cancelada 2 the balance is 5: typing 5
			// sends null, typing 2 sends 2.
			decimal? dQuantidade_Cancelar = (dQuantidade == dSaldo) ? null : (decimal?)dQuantidade;

			try
			{
				// Identifies this action to clsRestricoes.Validar. It is the type's full name plus
				// ".Cancelar_Item()", for example
				// "BriveVan._Especifico.AZ.Vendas.Fluxo_Vendas.Pedido_Venda.frmPedido_Venda_AZ.Cancelar_Item()".
				string sDiretiva = GetType().FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()";

				Util.Trabalho.Iniciar(true);

				// Validation runs with the same null-or-amount quantity that Cancelar_Item
				// receives later.
				var erro = Pedido_Venda_Cancelamento.Validar_Item(objPedido.ID, oItem.ID, dQuantidade_Cancelar, out List<clsRestricoes_Item> oRestricoes, out List<string> oAvisos);

				Util.Trabalho.Descansar();

				if (erro != null)
				{
					Exibir_Erro(erro);

					return;
				}

				// Critical restrictions block the cancellation outright. Special ones must pass
				// clsRestricoes.Validar and are then sent back as Ignorar so the cancellation goes
				// through them.
				var oCriticas = oRestricoes.Where(r => r.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido).ToList();

				if (oCriticas.Count > 0)
				{
					Util.Mensagem.Exibir_Aviso_Longo("O item " + sProduto + " não pode ser cancelado:" + Environment.NewLine + string.Join(Environment.NewLine, oCriticas.Select(r => r.Descricao)));

					return;
				}

				var oForcadas = new List<clsRestricoes_Item>();

				var oEspeciais = oRestricoes.Where(r => r.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao).ToList();

				if (oEspeciais.Count > 0)
				{
					var oRestricoes_Gravar = new clsRestricoes();

					oRestricoes_Gravar.Adicionar(oEspeciais);

					if (!oRestricoes_Gravar.Validar("Pedido de Venda " + objPedido.Numero.Trim(), objPedido.ID.ToString(), sDiretiva, "Item: " + sProduto))
					{
						return;
					}

					// Each copy keeps Descricao and Diretiva and is marked Autorizado.
					// Restrictions of any other situation are not sent.
					foreach (var oRestricao in oEspeciais)
					{
						oForcadas.Add(new clsRestricoes_Item { Descricao = oRestricao.Descricao, Diretiva = oRestricao.Diretiva, Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Autorizado });
					}
				}

				string sMotivo = string.Empty;

				// A blank reason aborts; the reason is required.
				if (
					!oForms.CALTARIX_Exibir_Janela_MemoEdit(
						"Motivo do Cancelamento do Item",
						"Informe por que o item " + sProduto + " está sendo cancelado. O motivo fica no CRM do pedido.",
						true,
						ref sMotivo)
					|| string.IsNullOrWhiteSpace(sMotivo)
					)
				{
					return;
				}

				// The summary uses the typed amount, not dQuantidade_Cancelar, so the full balance
				// is shown as a number even though it is sent as null.
				var oTexto = new StringBuilder();
				oTexto.AppendLine("Vão ser cancelados " + dQuantidade.ToString("#,##0.####") + " do item " + sProduto + ", do saldo de " + dSaldo.ToString("#,##0.####") + ". A reserva volta para o estoque e a liberação para faturamento do item é desfeita.");

				foreach (string sAviso in oAvisos)
				{
					oTexto.AppendLine().AppendLine(sAviso);
				}

				if (!oForms.CALTARIX_Exibir_Confirmacao_Critica("Cancelar Item do Pedido de Venda", oTexto.ToString().TrimEnd()))
				{
					return;
				}

				Util.Trabalho.Iniciar(true);

				// The reason and the authorised restrictions are written together with the
				// cancellation.
				erro = Pedido_Venda_Cancelamento.Cancelar_Item(objPedido.ID, oItem.ID, dQuantidade_Cancelar, sMotivo, oForcadas, out Pedido_Venda_Cancelamento.Resultado oResultado);

				Util.Trabalho.Descansar();

				if (erro != null)
				{
					Exibir_Erro(erro);

					return;
				}

				// Counts as a write: closing will return OK though the order itself was not saved.
				myGravou = true;

				var oMensagem = new StringBuilder();
				oMensagem.AppendLine("Item " + sProduto + " cancelado: " + dQuantidade.ToString("#,##0.####") + ".");

				foreach (string sAviso in oResultado.Avisos)
				{
					oMensagem.AppendLine(sAviso);
				}

				Util.Mensagem.Exibir_Informacao_Longa(oMensagem.ToString().TrimEnd());

				// Deferred with BeginInvoke so the reload runs after the items control's
				// CALTARIX_Cancelar_Item handler has returned, not inside that control's own event.
				BeginInvoke(new System.Action(Recarregar));
			}
			catch (Exception ex)
			{
				Util.Trabalho.Descansar();

				Util.Erros.Processar_Erro(ex, null);
			}
			finally
			{
				Util.Trabalho.Descansar();
			}
		}

		/// <summary>
		/// Creates the control once through criar, docks it into painel, then runs carregar inside
		/// a work state. It returns the loader's error and leaves the loaded-page set to the
		/// caller.
		/// </summary>
		private Exception Carregar_Aba<T>(ref T usc, Func<T> criar, Control painel, Func<T, Exception> carregar) where T : Control
		{
			if (usc == null)
			{
				usc = criar();

				usc.Dock = DockStyle.Fill;

				painel.Controls.Add(usc);
			}

			Util.Trabalho.Iniciar(true);

			var erro = carregar(usc);

			Util.Trabalho.Descansar();

			return erro;
		}

		/// <summary>
		/// Pushes the on-screen edits of the installments, transport, other and export tabs into
		/// myPedido. The general, items, commission, attachments and log controls are not called
		/// here, and tabs never visited have no control to apply.
		/// </summary>
		private void Aplicar_Abas()
		{
			if (myUscPedido_Duplicatas != null)
			{
				myUscPedido_Duplicatas.Aplicar();
			}

			if (myUscPedido_Transporte_Obs != null)
			{
				myUscPedido_Transporte_Obs.Aplicar();
			}

			if (myUscPedido_Outros != null)
			{
				myUscPedido_Outros.Aplicar();
			}

			if (myUscPedido_Exportacao != null)
			{
				myUscPedido_Exportacao.Aplicar();
			}
		}

		private void Abrir_CRM()
		{
			if (myPedido == null)
			{
				return;
			}

			try
			{
				Util.Trabalho.Iniciar(true);

				// The follow-up browser gets a new order object that carries only Pkey, with a
				// null session.
				var objOrigem = new clsPedido_Venda((clsSessao)null) { Pkey = myPedido.Cabecalho.Pedido.Pkey };

				var frmEventos = new frmEvento_FollowUp_Browser(objOrigem);

				Util.Trabalho.Descansar();

				// Modal, so the order form waits until the browser is closed.
				frmEventos.ShowDialog();
			}
			catch (Exception ex)
			{
				Util.Trabalho.Descansar();

				Util.Erros.Processar_Erro(ex, null);
			}
			finally
			{
				Util.Trabalho.Descansar();
			}
		}

		/// <summary>
		/// Order matters: installments are redone, tabs applied, the order validated, restrictions
		/// confirmed and only then saved.
		/// </summary>
		private bool Salvar(bool bFechar)
		{
			// Read-only screens and forms with no order never save.
			if (myPedido == null || !myEditavel)
			{
				return false;
			}

			try
			{
				// A failure here stops the save before any tab is applied or validated. The
				// pending flag stays set, so the next attempt recomputes again.
				if (!Refazer_Parcelas_Pendentes())
				{
					return false;
				}

				Aplicar_Abas();

				Util.Trabalho.Iniciar(true);

				var erro = myPedido.Validar(out List<clsRestricoes_Item> oRestricoes, out List<string> oAvisos);

				if (erro != null)
				{
					Util.Trabalho.Descansar();

					Exibir_Erro(erro);

					return false;
				}

				var oRestricoes_Forcar = new List<clsRestricoes_Item>();

				// Restrictions reach this point only after Validar returned no error.
				if (oRestricoes.Count > 0)
				{
					// The work state ends before the restriction dialogs and restarts further down
					// for the save itself.
					Util.Trabalho.Descansar();

					IVenda_Cabecalho oCabecalho = myPedido.Cabecalho.Pedido;

					// Falls back to Cliente_ID when the client object is not loaded.
					string sCliente = oCabecalho.Cliente == null ? oCabecalho.Cliente_ID.Trim() : oCabecalho.Cliente.Codigo.Trim() + " - " + oCabecalho.Cliente.Razao_Social.Trim();

					var oRestricoes_Processados = new clsRestricoes();

					oRestricoes_Processados.Adicionar(oRestricoes);

					string sDiretiva = GetType().FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()";
					// A new order has no ID yet and passes an empty string.
					string sID = oCabecalho.ID != int.MinValue ? oCabecalho.ID.ToString() : string.Empty;

					if (!oRestricoes_Processados.Validar("Pedido de Venda " + oCabecalho.Numero.Trim(), sID, sDiretiva, "Cliente: " + sCliente))
					{
						return false;
					}

					// Only the special restrictions that passed Validar are sent to Salvar, marked
					// Ignorar.
					oRestricoes_Forcar = oRestricoes.Where(r => r.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao)
															.Select(r => new clsRestricoes_Item { Descricao = r.Descricao, Diretiva = r.Diretiva, Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Autorizado })
															.ToList();

					Util.Trabalho.Iniciar(true);
				}

				erro = myPedido.Salvar(oRestricoes_Forcar);

				Util.Trabalho.Descansar();

				if (erro != null)
				{
					Exibir_Erro(erro);

					return false;
				}

				// Set on any successful save so the form returns OK even if later closed by the
				// Fechar button.
				myGravou = true;

				// Save and Close shows no message unless the save returned warnings.
				if (!bFechar || myPedido.Avisos.Count > 0)
				{
					string sMensagem = "Pedido de venda " + myPedido.Cabecalho.Pedido.Numero.Trim() + " salvo.";

					if (myPedido.Avisos.Count > 0)
					{
						sMensagem = sMensagem + Environment.NewLine + Environment.NewLine + string.Join(Environment.NewLine, myPedido.Avisos);
					}

					Util.Mensagem.Exibir_Informacao(sMensagem);
				}

				// Sets the flag so the reload after saving does not ask again about the same
				// shortfalls.
				if (myPedido.Faltas_Gravacao.Count > 0)
				{
					myFalta_Conferida = true;

					// The documents screen receives the shortfalls recorded by the save, keyed by
					// this order's ID.
					frmPedido_Venda_Documentos.Exibir(this, new Dictionary<int, Dictionary<int, decimal>> { { myPedido.Cabecalho.Pedido.ID, myPedido.Faltas_Gravacao } });
				}

				return true;
			}
			catch (Exception ex)
			{
				Util.Trabalho.Descansar();

				Util.Erros.Processar_Erro(ex, null);

				return false;
			}
			finally
			{
				Util.Trabalho.Descansar();
			}
		}

		/// <summary>
		/// Runs when the items tab is left. The totals flag is cleared before Atualizar_Totais is
		/// called.
		/// </summary>
		private void Atualizar_Totais_Pendentes()
		{
			if (myTotais_Pendentes)
			{
				myTotais_Pendentes = false;

				myUscPedido_Geral.Atualizar_Totais();
			}

			// Installments are redone here only when their tab control exists. Otherwise they wait
			// for Salvar or for that tab's first load.
			if (myUscPedido_Duplicatas != null)
			{
				Refazer_Parcelas_Pendentes();
			}
		}

		/// <summary>
		/// Returns false only when recomputing fails. If the installments control exists it
		/// recomputes itself; otherwise the order recomputes its installments directly.
		/// </summary>
		private bool Refazer_Parcelas_Pendentes()
		{
			if (!myParcelas_Pendentes)
			{
				return true;
			}

			// Cleared before recomputing, and set again below if the order's recalculation fails.
			myParcelas_Pendentes = false;

			if (myUscPedido_Duplicatas != null)
			{
				// The installments control recomputes from the items itself, so no error can come
				// back through this path.
				myUscPedido_Duplicatas.Itens_Alterados();

				return true;
			}

			Util.Trabalho.Iniciar(true);
			var erro = myPedido.Refazer_Parcelas(out List<string> oAvisos);
			Util.Trabalho.Descansar();

			if (erro != null)
			{
				myParcelas_Pendentes = true;

				Exibir_Erro(erro);

				return false;
			}

			if (oAvisos.Count > 0)
			{
				Util.Mensagem.Exibir_Aviso(string.Join(Environment.NewLine, oAvisos));
			}

			return true;
		}

		/// <summary>
		/// Pending flags are dropped because the reload rebuilds totals and installments from the
		/// saved order.
		/// </summary>
		private void Recarregar()
		{
			// The ID is read before reloading. After Salvar it is the stored ID, even for an order
			// that was new.
			int iPedido = myPedido.Cabecalho.Pedido.ID;

			myTotais_Pendentes = false;
			myParcelas_Pendentes = false;

			// The result of Carregar is not checked, because Carregar shows its own errors.
			try
			{
				Util.Trabalho.Iniciar(true);

				Carregar(new clsPedido_Venda(Util.Sessao.Sessao_Atual) { ID = iPedido });
			}
			finally
			{
				Util.Trabalho.Descansar();
			}
		}

		/// <summary>
		/// MensagemInformativa_Exception is shown as a plain message; other errors go to the error
		/// handler.
		/// </summary>
		private static void Exibir_Erro(Exception ex)
		{
			if (ex is MensagemInformativa_Exception)
			{
				Util.Mensagem.Exibir_Informacao(ex.Message);
			}
			else
			{
				Util.Erros.Processar_Erro(ex, null);
			}
		}

		/// <summary>
		/// Tab controls are children of the panels, so disposing the form also disposes them
		/// through WinForms. Only the designer container is released explicitly.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds nine tab pages in the main layout, each holding one panel or user control where
		/// Carregar_Aba docks that page's control, with the general page selected first. The button
		/// strip is docked at the bottom.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmPedido_Venda_AZ));
			this.layoutControl_Principal = new LayoutControl();
			this.xtraUserControl_Log = new XtraUserControl();
			this.panelControl_Transporte = new PanelControl();
			this.panelControl_Duplicatas = new PanelControl();
			this.panelControl_Geral = new PanelControl();
			this.xtraUserControl_Anexo = new XtraUserControl();
			this.panelControl_Itens = new PanelControl();
			this.panelControl_Outros = new PanelControl();
			this.panelControl_Comissao = new PanelControl();
			this.panelControl_Exportacao = new PanelControl();
			this.Root = new LayoutControlGroup();
			this.tabbedControlGroup1 = new TabbedControlGroup();
			this.layoutControlGroup_Geral = new LayoutControlGroup();
			this.layoutControlItem3 = new LayoutControlItem();
			this.layoutControlGroup_Itens = new LayoutControlGroup();
			this.layoutControlItem1 = new LayoutControlItem();
			this.layoutControlGroup2 = new LayoutControlGroup();
			this.layoutControlItem6 = new LayoutControlItem();
			this.layoutControlGroup1 = new LayoutControlGroup();
			this.layoutControlItem4 = new LayoutControlItem();
			this.layoutControlGroup_Outros = new LayoutControlGroup();
			this.layoutControlItem7 = new LayoutControlItem();
			this.layoutControlGroup_Exportacao = new LayoutControlGroup();
			this.layoutControlItem9 = new LayoutControlItem();
			this.layoutControlGroup_Comissao = new LayoutControlGroup();
			this.layoutControlItem8 = new LayoutControlItem();
			this.layoutControlGroup_Anexos = new LayoutControlGroup();
			this.layoutControlItem2 = new LayoutControlItem();
			this.layoutControlGroup_Log = new LayoutControlGroup();
			this.layoutControlItem5 = new LayoutControlItem();
			this.panelControl_Botoes = new PanelControl();
			this.simpleButton_CRM = new SimpleButton();
			this.simpleButton_Duplicar = new SimpleButton();
			this.simpleButton_Salvar_Fechar = new SimpleButton();
			this.simpleButton_Salvar_Manter = new SimpleButton();
			this.simpleButton_Fechar = new SimpleButton();
			this.caltarixErro = new BriveVan.Componentes.CALTARIXErro.caltarixErro(this.components);
			((ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
			this.layoutControl_Principal.SuspendLayout();
			((ISupportInitialize)(this.panelControl_Transporte)).BeginInit();
			((ISupportInitialize)(this.panelControl_Duplicatas)).BeginInit();
			((ISupportInitialize)(this.panelControl_Geral)).BeginInit();
			((ISupportInitialize)(this.panelControl_Itens)).BeginInit();
			((ISupportInitialize)(this.panelControl_Outros)).BeginInit();
			((ISupportInitialize)(this.panelControl_Comissao)).BeginInit();
			((ISupportInitialize)(this.panelControl_Exportacao)).BeginInit();
			((ISupportInitialize)(this.Root)).BeginInit();
			((ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
			((ISupportInitialize)(this.layoutControlGroup_Geral)).BeginInit();
			((ISupportInitialize)(this.layoutControlItem3)).BeginInit();
			((ISupportInitialize)(this.layoutControlGroup_Itens)).BeginInit();
			((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
			((ISupportInitialize)(this.layoutControlItem6)).BeginInit();
			((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((ISupportInitialize)(this.layoutControlItem4)).BeginInit();
			((ISupportInitialize)(this.layoutControlGroup_Outros)).BeginInit();
			((ISupportInitialize)(this.layoutControlItem7)).BeginInit();
			((ISupportInitialize)(this.layoutControlGroup_Exportacao)).BeginInit();
			((ISupportInitialize)(this.layoutControlItem9)).BeginInit();
			((ISupportInitialize)(this.layoutControlGroup_Comissao)).BeginInit();
			((ISupportInitialize)(this.layoutControlItem8)).BeginInit();
			((ISupportInitialize)(this.layoutControlGroup_Anexos)).BeginInit();
			((ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((ISupportInitialize)(this.layoutControlGroup_Log)).BeginInit();
			((ISupportInitialize)(this.layoutControlItem5)).BeginInit();
			((ISupportInitialize)(this.panelControl_Botoes)).BeginInit();
			this.panelControl_Botoes.SuspendLayout();
			this.SuspendLayout();
			// 
			// layoutControl_Principal
			// 
			this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Log);
			this.layoutControl_Principal.Controls.Add(this.panelControl_Transporte);
			this.layoutControl_Principal.Controls.Add(this.panelControl_Duplicatas);
			this.layoutControl_Principal.Controls.Add(this.panelControl_Geral);
			this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Anexo);
			this.layoutControl_Principal.Controls.Add(this.panelControl_Itens);
			this.layoutControl_Principal.Controls.Add(this.panelControl_Outros);
			this.layoutControl_Principal.Controls.Add(this.panelControl_Comissao);
			this.layoutControl_Principal.Controls.Add(this.panelControl_Exportacao);
			this.layoutControl_Principal.Dock = DockStyle.Fill;
			this.layoutControl_Principal.Location = new Point(0, 0);
			this.layoutControl_Principal.Name = "layoutControl_Principal";
			this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(398, 345, 797, 531);
			this.layoutControl_Principal.Root = this.Root;
			this.layoutControl_Principal.Size = new Size(1093, 594);
			this.layoutControl_Principal.TabIndex = 1;
			this.layoutControl_Principal.Text = "layoutControl1";
			// 
			// xtraUserControl_Log
			// 
			this.xtraUserControl_Log.Location = new Point(5, 35);
			this.xtraUserControl_Log.Name = "xtraUserControl_Log";
			this.xtraUserControl_Log.Size = new Size(1083, 554);
			this.xtraUserControl_Log.TabIndex = 12;
			// 
			// panelControl_Transporte
			// 
			this.panelControl_Transporte.Location = new Point(5, 35);
			this.panelControl_Transporte.Name = "panelControl_Transporte";
			this.panelControl_Transporte.Size = new Size(1083, 554);
			this.panelControl_Transporte.TabIndex = 11;
			// 
			// panelControl_Duplicatas
			// 
			this.panelControl_Duplicatas.Location = new Point(5, 35);
			this.panelControl_Duplicatas.Name = "panelControl_Duplicatas";
			this.panelControl_Duplicatas.Size = new Size(1083, 554);
			this.panelControl_Duplicatas.TabIndex = 13;
			// 
			// panelControl_Geral
			// 
			this.panelControl_Geral.Location = new Point(5, 35);
			this.panelControl_Geral.Name = "panelControl_Geral";
			this.panelControl_Geral.Size = new Size(1083, 554);
			this.panelControl_Geral.TabIndex = 10;
			// 
			// xtraUserControl_Anexo
			// 
			this.xtraUserControl_Anexo.Location = new Point(5, 35);
			this.xtraUserControl_Anexo.Name = "xtraUserControl_Anexo";
			this.xtraUserControl_Anexo.Size = new Size(1083, 554);
			this.xtraUserControl_Anexo.TabIndex = 8;
			// 
			// panelControl_Itens
			// 
			this.panelControl_Itens.Location = new Point(5, 35);
			this.panelControl_Itens.Name = "panelControl_Itens";
			this.panelControl_Itens.Padding = new Padding(3);
			this.panelControl_Itens.Size = new Size(1083, 554);
			this.panelControl_Itens.TabIndex = 7;
			// 
			// panelControl_Outros
			// 
			this.panelControl_Outros.Location = new Point(5, 35);
			this.panelControl_Outros.Name = "panelControl_Outros";
			this.panelControl_Outros.Size = new Size(1083, 554);
			this.panelControl_Outros.TabIndex = 14;
			// 
			// panelControl_Comissao
			// 
			this.panelControl_Comissao.Location = new Point(5, 35);
			this.panelControl_Comissao.Name = "panelControl_Comissao";
			this.panelControl_Comissao.Size = new Size(1083, 554);
			this.panelControl_Comissao.TabIndex = 15;
			// 
			// panelControl_Exportacao
			// 
			this.panelControl_Exportacao.Location = new Point(5, 35);
			this.panelControl_Exportacao.Name = "panelControl_Exportacao";
			this.panelControl_Exportacao.Size = new Size(1083, 554);
			this.panelControl_Exportacao.TabIndex = 16;
			// 
			// Root
			// 
			this.Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new BaseLayoutItem[] { this.tabbedControlGroup1 });
			this.Root.Name = "Root";
			this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.Root.Size = new Size(1093, 594);
			this.Root.TextVisible = false;
			// 
			// tabbedControlGroup1
			// 
			this.tabbedControlGroup1.Location = new Point(0, 0);
			this.tabbedControlGroup1.Name = "tabbedControlGroup1";
			this.tabbedControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroup_Geral;
			this.tabbedControlGroup1.Size = new Size(1093, 594);
			this.tabbedControlGroup1.TabPages.AddRange(new BaseLayoutItem[] {
				this.layoutControlGroup_Geral,
				this.layoutControlGroup_Itens,
				this.layoutControlGroup2,
				this.layoutControlGroup1,
				this.layoutControlGroup_Outros,
				this.layoutControlGroup_Exportacao,
				this.layoutControlGroup_Comissao,
				this.layoutControlGroup_Anexos,
				this.layoutControlGroup_Log });
			// 
			// layoutControlGroup_Geral
			// 
			this.layoutControlGroup_Geral.CaptionImageOptions.SvgImage = ((SvgImage)(resources.GetObject("layoutControlGroup_Geral.CaptionImageOptions.SvgImage")));
			this.layoutControlGroup_Geral.CaptionImageOptions.SvgImageSize = new Size(20, 20);
			this.layoutControlGroup_Geral.Items.AddRange(new BaseLayoutItem[] { this.layoutControlItem3 });
			this.layoutControlGroup_Geral.Location = new Point(0, 0);
			this.layoutControlGroup_Geral.Name = "layoutControlGroup_Geral";
			this.layoutControlGroup_Geral.Size = new Size(1087, 558);
			this.layoutControlGroup_Geral.Text = "Dados do Pedido";
			// 
			// layoutControlItem3
			// 
			this.layoutControlItem3.Control = this.panelControl_Geral;
			this.layoutControlItem3.Location = new Point(0, 0);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Size = new Size(1087, 558);
			this.layoutControlItem3.TextVisible = false;
			// 
			// layoutControlGroup_Itens
			// 
			this.layoutControlGroup_Itens.CaptionImageOptions.SvgImage = ((SvgImage)(resources.GetObject("layoutControlGroup_Itens.CaptionImageOptions.SvgImage")));
			this.layoutControlGroup_Itens.CaptionImageOptions.SvgImageSize = new Size(20, 20);
			this.layoutControlGroup_Itens.Items.AddRange(new BaseLayoutItem[] { this.layoutControlItem1 });
			this.layoutControlGroup_Itens.Location = new Point(0, 0);
			this.layoutControlGroup_Itens.Name = "layoutControlGroup_Itens";
			this.layoutControlGroup_Itens.Size = new Size(1087, 558);
			this.layoutControlGroup_Itens.Text = "Itens do Pedido";
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.panelControl_Itens;
			this.layoutControlItem1.Location = new Point(0, 0);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new Size(1087, 558);
			this.layoutControlItem1.TextVisible = false;
			// 
			// layoutControlGroup2
			// 
			this.layoutControlGroup2.CaptionImageOptions.SvgImage = ((SvgImage)(resources.GetObject("layoutControlGroup2.CaptionImageOptions.SvgImage")));
			this.layoutControlGroup2.CaptionImageOptions.SvgImageSize = new Size(20, 20);
			this.layoutControlGroup2.Items.AddRange(new BaseLayoutItem[] { this.layoutControlItem6 });
			this.layoutControlGroup2.Location = new Point(0, 0);
			this.layoutControlGroup2.Name = "layoutControlGroup2";
			this.layoutControlGroup2.Size = new Size(1087, 558);
			this.layoutControlGroup2.Text = "Duplicatas";
			// 
			// layoutControlItem6
			// 
			this.layoutControlItem6.Control = this.panelControl_Duplicatas;
			this.layoutControlItem6.Location = new Point(0, 0);
			this.layoutControlItem6.Name = "layoutControlItem6";
			this.layoutControlItem6.Size = new Size(1087, 558);
			this.layoutControlItem6.TextVisible = false;
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.CaptionImageOptions.SvgImage = ((SvgImage)(resources.GetObject("layoutControlGroup1.CaptionImageOptions.SvgImage")));
			this.layoutControlGroup1.CaptionImageOptions.SvgImageSize = new Size(20, 20);
			this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { this.layoutControlItem4 });
			this.layoutControlGroup1.Location = new Point(0, 0);
			this.layoutControlGroup1.Name = "layoutControlGroup1";
			this.layoutControlGroup1.Size = new Size(1087, 558);
			this.layoutControlGroup1.Text = "Transporte e Observações";
			// 
			// layoutControlItem4
			// 
			this.layoutControlItem4.Control = this.panelControl_Transporte;
			this.layoutControlItem4.Location = new Point(0, 0);
			this.layoutControlItem4.Name = "layoutControlItem4";
			this.layoutControlItem4.Size = new Size(1087, 558);
			this.layoutControlItem4.TextVisible = false;
			// 
			// layoutControlGroup_Outros
			// 
			this.layoutControlGroup_Outros.Items.AddRange(new BaseLayoutItem[] { this.layoutControlItem7 });
			this.layoutControlGroup_Outros.Location = new Point(0, 0);
			this.layoutControlGroup_Outros.Name = "layoutControlGroup_Outros";
			this.layoutControlGroup_Outros.Size = new Size(1087, 558);
			this.layoutControlGroup_Outros.Text = "Outros";
			// 
			// layoutControlItem7
			// 
			this.layoutControlItem7.Control = this.panelControl_Outros;
			this.layoutControlItem7.Location = new Point(0, 0);
			this.layoutControlItem7.Name = "layoutControlItem7";
			this.layoutControlItem7.Size = new Size(1087, 558);
			this.layoutControlItem7.TextVisible = false;
			// 
			// layoutControlGroup_Exportacao
			// 
			this.layoutControlGroup_Exportacao.Items.AddRange(new BaseLayoutItem[] { this.layoutControlItem9 });
			this.layoutControlGroup_Exportacao.Location = new Point(0, 0);
			this.layoutControlGroup_Exportacao.Name = "layoutControlGroup_Exportacao";
			this.layoutControlGroup_Exportacao.Size = new Size(1087, 558);
			this.layoutControlGroup_Exportacao.Text = "Exportação";
			// 
			// layoutControlItem9
			// 
			this.layoutControlItem9.Control = this.panelControl_Exportacao;
			this.layoutControlItem9.Location = new Point(0, 0);
			this.layoutControlItem9.Name = "layoutControlItem9";
			this.layoutControlItem9.Size = new Size(1087, 558);
			this.layoutControlItem9.TextVisible = false;
			// 
			// layoutControlGroup_Comissao
			// 
			this.layoutControlGroup_Comissao.Items.AddRange(new BaseLayoutItem[] { this.layoutControlItem8 });
			this.layoutControlGroup_Comissao.Location = new Point(0, 0);
			this.layoutControlGroup_Comissao.Name = "layoutControlGroup_Comissao";
			this.layoutControlGroup_Comissao.Size = new Size(1087, 558);
			this.layoutControlGroup_Comissao.Text = "Comissão";
			// 
			// layoutControlItem8
			// 
			this.layoutControlItem8.Control = this.panelControl_Comissao;
			this.layoutControlItem8.Location = new Point(0, 0);
			this.layoutControlItem8.Name = "layoutControlItem8";
			this.layoutControlItem8.Size = new Size(1087, 558);
			this.layoutControlItem8.TextVisible = false;
			// 
			// layoutControlGroup_Anexos
			// 
			this.layoutControlGroup_Anexos.CaptionImageOptions.SvgImage = ((SvgImage)(resources.GetObject("layoutControlGroup_Anexos.CaptionImageOptions.SvgImage")));
			this.layoutControlGroup_Anexos.CaptionImageOptions.SvgImageSize = new Size(20, 20);
			this.layoutControlGroup_Anexos.Items.AddRange(new BaseLayoutItem[] { this.layoutControlItem2 });
			this.layoutControlGroup_Anexos.Location = new Point(0, 0);
			this.layoutControlGroup_Anexos.Name = "layoutControlGroup_Anexos";
			this.layoutControlGroup_Anexos.Size = new Size(1087, 558);
			this.layoutControlGroup_Anexos.Text = "Anexos";
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.xtraUserControl_Anexo;
			this.layoutControlItem2.Location = new Point(0, 0);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new Size(1087, 558);
			this.layoutControlItem2.TextVisible = false;
			// 
			// layoutControlGroup_Log
			// 
			this.layoutControlGroup_Log.CaptionImageOptions.SvgImage = ((SvgImage)(resources.GetObject("layoutControlGroup_Log.CaptionImageOptions.SvgImage")));
			this.layoutControlGroup_Log.CaptionImageOptions.SvgImageSize = new Size(20, 20);
			this.layoutControlGroup_Log.Items.AddRange(new BaseLayoutItem[] { this.layoutControlItem5 });
			this.layoutControlGroup_Log.Location = new Point(0, 0);
			this.layoutControlGroup_Log.Name = "layoutControlGroup_Log";
			this.layoutControlGroup_Log.Size = new Size(1087, 558);
			this.layoutControlGroup_Log.Text = "Log de Eventos";
			// 
			// layoutControlItem5
			// 
			this.layoutControlItem5.Control = this.xtraUserControl_Log;
			this.layoutControlItem5.Location = new Point(0, 0);
			this.layoutControlItem5.Name = "layoutControlItem5";
			this.layoutControlItem5.Size = new Size(1087, 558);
			this.layoutControlItem5.TextVisible = false;
			// 
			// panelControl_Botoes
			// 
			this.panelControl_Botoes.BorderStyle = BorderStyles.NoBorder;
			this.panelControl_Botoes.Controls.Add(this.simpleButton_CRM);
			this.panelControl_Botoes.Controls.Add(this.simpleButton_Duplicar);
			this.panelControl_Botoes.Controls.Add(this.simpleButton_Salvar_Fechar);
			this.panelControl_Botoes.Controls.Add(this.simpleButton_Salvar_Manter);
			this.panelControl_Botoes.Controls.Add(this.simpleButton_Fechar);
			this.panelControl_Botoes.Dock = DockStyle.Bottom;
			this.panelControl_Botoes.Location = new Point(0, 594);
			this.panelControl_Botoes.Name = "panelControl_Botoes";
			this.panelControl_Botoes.Padding = new Padding(2);
			this.panelControl_Botoes.Size = new Size(1093, 47);
			this.panelControl_Botoes.TabIndex = 4;
			// 
			// simpleButton_CRM
			// 
			this.simpleButton_CRM.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.simpleButton_CRM.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
			this.simpleButton_CRM.ImageOptions.SvgImage = ((SvgImage)(resources.GetObject("simpleButton_CRM.ImageOptions.SvgImage")));
			this.simpleButton_CRM.ImageOptions.SvgImageSize = new Size(28, 28);
			this.simpleButton_CRM.Location = new Point(2, 3);
			this.simpleButton_CRM.Name = "simpleButton_CRM";
			this.simpleButton_CRM.Size = new Size(160, 41);
			this.simpleButton_CRM.TabIndex = 3;
			this.simpleButton_CRM.Text = "Eventos CRM\r\ne Follow-Up";
			// 
			// simpleButton_Duplicar
			// 
			this.simpleButton_Duplicar.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.simpleButton_Duplicar.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
			this.simpleButton_Duplicar.Location = new Point(166, 3);
			this.simpleButton_Duplicar.Name = "simpleButton_Duplicar";
			this.simpleButton_Duplicar.Size = new Size(114, 41);
			this.simpleButton_Duplicar.TabIndex = 4;
			this.simpleButton_Duplicar.Text = "Duplicar";
			// 
			// simpleButton_Salvar_Fechar
			// 
			this.simpleButton_Salvar_Fechar.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
			this.simpleButton_Salvar_Fechar.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
			this.simpleButton_Salvar_Fechar.Appearance.Options.UseFont = true;
			this.simpleButton_Salvar_Fechar.Location = new Point(736, 3);
			this.simpleButton_Salvar_Fechar.Name = "simpleButton_Salvar_Fechar";
			this.simpleButton_Salvar_Fechar.Size = new Size(114, 41);
			this.simpleButton_Salvar_Fechar.TabIndex = 2;
			this.simpleButton_Salvar_Fechar.Text = "Salvar e Fechar";
			// 
			// simpleButton_Salvar_Manter
			// 
			this.simpleButton_Salvar_Manter.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
			this.simpleButton_Salvar_Manter.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
			this.simpleButton_Salvar_Manter.Appearance.Options.UseFont = true;
			this.simpleButton_Salvar_Manter.Location = new Point(856, 3);
			this.simpleButton_Salvar_Manter.Name = "simpleButton_Salvar_Manter";
			this.simpleButton_Salvar_Manter.Size = new Size(114, 41);
			this.simpleButton_Salvar_Manter.TabIndex = 1;
			this.simpleButton_Salvar_Manter.Text = "&Salvar e Manter";
			// 
			// simpleButton_Fechar
			// 
			this.simpleButton_Fechar.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
			this.simpleButton_Fechar.Location = new Point(976, 3);
			this.simpleButton_Fechar.Name = "simpleButton_Fechar";
			this.simpleButton_Fechar.Size = new Size(114, 41);
			this.simpleButton_Fechar.TabIndex = 0;
			this.simpleButton_Fechar.Text = "&Fechar";
			// 
			// frmPedido_Venda_AZ
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(1093, 641);
			this.Controls.Add(this.layoutControl_Principal);
			this.Controls.Add(this.panelControl_Botoes);
			this.Name = "frmPedido_Venda_AZ";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Pedido de Venda";
			((ISupportInitialize)(this.layoutControl_Principal)).EndInit();
			this.layoutControl_Principal.ResumeLayout(false);
			((ISupportInitialize)(this.panelControl_Transporte)).EndInit();
			((ISupportInitialize)(this.panelControl_Duplicatas)).EndInit();
			((ISupportInitialize)(this.panelControl_Geral)).EndInit();
			((ISupportInitialize)(this.panelControl_Itens)).EndInit();
			((ISupportInitialize)(this.panelControl_Outros)).EndInit();
			((ISupportInitialize)(this.panelControl_Comissao)).EndInit();
			((ISupportInitialize)(this.panelControl_Exportacao)).EndInit();
			((ISupportInitialize)(this.Root)).EndInit();
			((ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
			((ISupportInitialize)(this.layoutControlGroup_Geral)).EndInit();
			((ISupportInitialize)(this.layoutControlItem3)).EndInit();
			((ISupportInitialize)(this.layoutControlGroup_Itens)).EndInit();
			((ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((ISupportInitialize)(this.layoutControlGroup2)).EndInit();
			((ISupportInitialize)(this.layoutControlItem6)).EndInit();
			((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((ISupportInitialize)(this.layoutControlItem4)).EndInit();
			((ISupportInitialize)(this.layoutControlGroup_Outros)).EndInit();
			((ISupportInitialize)(this.layoutControlItem7)).EndInit();
			((ISupportInitialize)(this.layoutControlGroup_Exportacao)).EndInit();
			((ISupportInitialize)(this.layoutControlItem9)).EndInit();
			((ISupportInitialize)(this.layoutControlGroup_Comissao)).EndInit();
			((ISupportInitialize)(this.layoutControlItem8)).EndInit();
			((ISupportInitialize)(this.layoutControlGroup_Anexos)).EndInit();
			((ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((ISupportInitialize)(this.layoutControlGroup_Log)).EndInit();
			((ISupportInitialize)(this.layoutControlItem5)).EndInit();
			((ISupportInitialize)(this.panelControl_Botoes)).EndInit();
			this.panelControl_Botoes.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
