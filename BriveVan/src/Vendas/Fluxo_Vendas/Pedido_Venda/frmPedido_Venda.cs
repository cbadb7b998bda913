/*
 * Lets a user create, open, duplicate and save one sales order, and cancel items on it, in a
 * tabbed DevExpress form built around the business object held in myPedido. Novo or Carregar
 * builds that object and the general tab, resets the set of loaded pages, then loads the selected
 * page; other tab controls are created and filled by Carregar_Aba the first time their page is
 * shown. Edits stay inside the tab controls until Aplicar_Abas pushes them into myPedido, so it
 * runs before Alterado, Duplicar, Cancelar_Item or Validar look at the order. Item edits only set
 * pending flags for totals and installments, which are applied when the items tab is left, when
 * the installments tab loads, or on save. Salvar validates, collects restriction approvals and
 * saves, and it and the item cancel both set myGravou, which decides the DialogResult the caller
 * sees on close.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Vendas.Fluxo_Vendas.Pedido_Venda
{
	/// <summary>
	/// Novo or Carregar must run to give myPedido a value; while it is null, the close prompt, tab
	/// loading, duplication, CRM, item cancel and saving all return early or do nothing.
	/// </summary>
	public class frmPedido_Venda : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// myAbertura_Editavel keeps the mode the form opened in. myEditavel can change later:
		/// read-only when opening warnings require it, editable after duplicating.
		/// </summary>
		public frmPedido_Venda(bool bEditavel)
		{
			this.myEditavel = bEditavel;
			this.myAbertura_Editavel = bEditavel;
			// Must come before Inicializar_Componentes, which sets texts and icons on the buttons
			// created here.
			this.InitializeComponent();
			this.Inicializar_Componentes();
			this.simpleButton_Fechar.Click += delegate(object s, EventArgs e)
			{
				// OK tells the caller something was written, either by a save or by an item
				// cancel.
				this.DialogResult = (this.myGravou ? System.Windows.Forms.DialogResult.OK : System.Windows.Forms.DialogResult.Cancel);
				this.Close();
			};
			this.FormClosing += delegate(object s, System.Windows.Forms.FormClosingEventArgs e)
			{
				// Set by Save and Close after a successful save, so the unsaved-changes prompt is
				// skipped.
				if (this.myFechando_Gravado)
				{
					return;
				}
				// A read-only form holds nothing unsaved to ask about.
				if (!this.myEditavel)
				{
					return;
				}
				if (this.myPedido == null)
				{
					return;
				}
				// Edits held in the tab controls are pushed into the order before Alterado is
				// checked, so they count as unsaved.
				this.Aplicar_Abas();
				if (!this.myPedido.Alterado)
				{
					return;
				}
				// Any answer other than Yes keeps the form open; Yes lets it close and the unsaved
				// edits are dropped.
				if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Existem alterações não salvas. Deseja fechar mesmo assim?") != System.Windows.Forms.DialogResult.Yes)
				{
					e.Cancel = true;
				}
			};
			// Handlers run in subscription order, so this one sees any e.Cancel set above; once
			// anything was written, including an item cancel, a close by any path reports OK.
			this.FormClosing += delegate(object s, System.Windows.Forms.FormClosingEventArgs e)
			{
				if (!e.Cancel)
				{
					if (this.myGravou)
					{
						this.DialogResult = System.Windows.Forms.DialogResult.OK;
						return;
					}
				}
			};
			this.tabbedControlGroup1.SelectedPageChanged += delegate(object s, DevExpress.XtraLayout.LayoutTabPageChangedEventArgs e)
			{
				// Leaving the items tab applies the totals and installments deferred by item
				// edits.
				if (e.PrevPage == this.layoutControlGroup_Itens)
				{
					this.Atualizar_Totais_Pendentes();
				}
				// The permission check runs only on editable forms; a read-only form opens the
				// items tab without asking the order.
				if (this.myEditavel && this.myPedido != null)
				{
					if (e.Page == this.layoutControlGroup_Itens)
					{
						// Entering the items tab can be refused by the order; the user is sent
						// back to the general tab and the items tab is not loaded.
						Exception ex = this.myPedido.Pode_Editar_Itens();
						if (ex != null)
						{
							Util.Mensagem.Exibir_Informacao(ex.Message);
							this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroup_Geral;
							return;
						}
					}
				}
				// Reached for every other page and for the items tab when allowed; Carregar_Aba
				// itself skips pages already loaded.
				this.Carregar_Aba(e.Page);
			};
			this.simpleButton_CRM.Click += delegate(object s, EventArgs e)
			{
				this.Abrir_CRM();
			};
			this.simpleButton_Duplicar.Click += delegate(object s, EventArgs e)
			{
				this.Duplicar();
			};
			this.simpleButton_Salvar_Manter.Click += delegate(object s, EventArgs e)
			{
				// After saving, the order is reloaded so the screen shows what was written.
				if (this.Salvar(false))
				{
					this.Recarregar();
				}
			};
			this.simpleButton_Salvar_Fechar.Click += delegate(object s, EventArgs e)
			{
				if (this.Salvar(true))
				{
					this.myFechando_Gravado = true;
					this.DialogResult = System.Windows.Forms.DialogResult.OK;
					this.Close();
				}
			};
		}

		/// <summary>
		/// Applies the shared captions and icons to the bottom buttons; the Duplicar button keeps
		/// its designer caption. Ends with Ajustar_Botoes, which at construction hides CRM and
		/// Duplicar because no order is loaded yet.
		/// </summary>
		private void Inicializar_Componentes()
		{
			this.CALTARIX_Ajustar_Tela_Alreraa_Sem_Botao(true);
			this.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_SVG.Atmos);
			this.simpleButton_Fechar.Text = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00012;
			this.simpleButton_Fechar.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_32.Fechar, DevExpress.XtraEditors.ImageLocation.TopCenter, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);
			this.simpleButton_Salvar_Manter.Text = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00065;
			this.simpleButton_Salvar_Manter.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_32.Salvar, DevExpress.XtraEditors.ImageLocation.TopCenter, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);
			this.simpleButton_Salvar_Fechar.Text = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00066;
			this.simpleButton_Salvar_Fechar.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_32.Salvar_e_Fechar, DevExpress.XtraEditors.ImageLocation.TopCenter, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);
			this.simpleButton_Duplicar.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_32.Copiar, DevExpress.XtraEditors.ImageLocation.TopCenter, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);
			this.Ajustar_Botoes();
		}

		/// <summary>
		/// Called again after every new, open and duplicate, because visibility depends both on
		/// myEditavel and on the ID of the order now held.
		/// </summary>
		private void Ajustar_Botoes()
		{
			// Save buttons follow the current mode, so a form switched to read-only by the opening
			// warnings loses them.
			this.simpleButton_Salvar_Manter.Visible = this.myEditavel;
			this.simpleButton_Salvar_Fechar.Visible = this.myEditavel;
			// ID int.MinValue marks an order not yet saved. CRM and Duplicar need a stored order,
			// and Duplicar also needs the form to have opened editable.
			bool flag = this.myPedido != null && this.myPedido.Cabecalho.Pedido.ID != -2147483648;
			this.simpleButton_CRM.Visible = flag;
			// Example: a form opened editable showing stored order ID 57 shows both CRM and
			// Duplicar; opened read-only, it shows CRM only; a new unsaved order shows neither.
			this.simpleButton_Duplicar.Visible = (this.myAbertura_Editavel && flag);
		}

		private void Duplicar()
		{
			if (this.myPedido == null)
			{
				return;
			}
			// Kept before duplicating so a failed duplication can reload the source order by its
			// saved ID.
			int ID = this.myPedido.Cabecalho.Pedido.ID;
			try
			{
				// Read-only forms push nothing; editable forms push their tab edits so the copy
				// takes what is on screen, as the prompt below says.
				if (this.myEditavel)
				{
					this.Aplicar_Abas();
				}
				Util.Trabalho.Descansar();
				if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a duplicação do pedido de venda " + this.myPedido.Cabecalho.Pedido.Numero.Trim() + "?" + Environment.NewLine + Environment.NewLine + "A cópia abre como um pedido novo, com o que está na tela, sem nada faturado, e só é gravada quando você salvar. O pedido de origem não muda.") != System.Windows.Forms.DialogResult.Yes)
				{
					return;
				}
				Util.Trabalho.Iniciar(true);
				List<string> alertas;
				// On success myPedido itself is used as the copy from here on; on failure it is
				// replaced by a reload of the source order through the ID saved above.
				Exception ex = this.myPedido.Duplicar(out alertas, null);
				if (ex != null)
				{
					Util.Trabalho.Descansar();
					frmPedido_Venda.Exibir_Erro(ex);
					// The source order is reloaded by ID after a failed duplication.
					this.Carregar(new Objetos.clsPedido_Venda(Util.Sessao.Sessao_Atual)
					{
						ID = ID
					});
				}
				else
				{
					// Disposes every tab control, including read-only ones from the source order,
					// so they are rebuilt for the copy.
					this.Reiniciar_Abas();
					// Must follow Reiniciar_Abas and precede Criar_Aba_Geral, because the tab
					// controls take the editable flag in their constructors and the copy is always
					// editable.
					this.myEditavel = true;
					this.Criar_Aba_Geral();
					// The general tab is filled with Novo, the same call used for a brand-new
					// order, instead of Carregar.
					this.myUscPedido_Geral.Novo(this.myPedido);
					// Leaving only the general page in the loaded set makes every other page
					// rebuild from the copy on its next visit; the selected page is rebuilt at
					// once.
					this.myAbas_Carregadas.Clear();
					this.myAbas_Carregadas.Add(this.layoutControlGroup_Geral);
					this.Carregar_Aba(this.tabbedControlGroup1.SelectedTabPage);
					this.Text = "Pedido de Venda novo (cópia)";
					// Button visibility is recomputed for the now editable form and the ID the
					// copy carries.
					this.Ajustar_Botoes();
					Util.Trabalho.Descansar();
					// Warnings from recalculating the copy are shown once the copy is on screen.
					if (alertas.Count > 0)
					{
						Util.Mensagem.Exibir_Informacao("A cópia foi recalculada e tem pontos a conferir antes de salvar:" + Environment.NewLine + Environment.NewLine + string.Join(Environment.NewLine, from a in alertas
						select "- " + a));
					}
				}
			}
			catch (Exception ex2)
			{
				Util.Trabalho.Descansar();
				Util.Erros.Processar_Erro(ex2, null);
			}
			finally
			{
				Util.Trabalho.Descansar();
			}
		}

		/// <summary>
		/// Builds the general tab control once, with the value myEditavel has at that moment; a
		/// rebuild happens only after Reiniciar_Abas has set the field back to null, which is why
		/// the mode must be set before this call.
		/// </summary>
		private void Criar_Aba_Geral()
		{
			if (this.myUscPedido_Geral != null)
			{
				return;
			}
			this.myUscPedido_Geral = new uscPedido_Venda_Geral(this.myEditavel);
			this.myUscPedido_Geral.Dock = System.Windows.Forms.DockStyle.Fill;
			// A recalculation raised by the general tab refreshes the other pages that are already
			// loaded, keeping them in step with the order.
			this.myUscPedido_Geral.CALTARIX_Itens_Recalculados += delegate(object s, EventArgs e)
			{
				this.Atualizar_Abas_Abertas();
			};
			this.panelControl_Geral.Controls.Add(this.myUscPedido_Geral);
		}

		private void Atualizar_Abas_Abertas()
		{
			try
			{
				// Only tabs already loaded are refreshed; tabs never opened read the recalculated
				// order when first shown.
				if (this.myAbas_Carregadas.Contains(this.layoutControlGroup_Itens) && this.myUscPedido_Itens != null)
				{
					Exception ex = this.myUscPedido_Itens.Carregar(this.myPedido);
					if (ex != null)
					{
						throw ex;
					}
				}
				uscPedido_Venda_Duplicatas uscPedido_Venda_Duplicatas = this.myUscPedido_Duplicatas;
				if (uscPedido_Venda_Duplicatas != null)
				{
					// The installments tab is told that items changed instead of being reloaded.
					uscPedido_Venda_Duplicatas.Itens_Alterados();
				}
				// Each entry pairs a page with a reload of its control; a missing control returns
				// null and counts as success. Only pages in myAbas_Carregadas are reloaded, and
				// the first error thrown skips the remaining entries. The export, attachments and
				// log pages are not refreshed here.
				foreach (KeyValuePair<object, Func<Exception>> keyValuePair in new Dictionary<object, Func<Exception>>
				{
					{
						this.layoutControlGroup1,
						() => (this.myUscPedido_Transporte_Obs != null) ? this.myUscPedido_Transporte_Obs.Carregar(this.myPedido) : null
					},
					{
						this.layoutControlGroup_Outros,
						() => (this.myUscPedido_Outros != null) ? this.myUscPedido_Outros.Carregar(this.myPedido) : null
					},
					{
						this.layoutControlGroup_Comissao,
						() => (this.myUscPedido_Comissao != null) ? this.myUscPedido_Comissao.Carregar(this.myPedido) : null
					}
				})
				{
					if (this.myAbas_Carregadas.Contains(keyValuePair.Key))
					{
						Exception ex = keyValuePair.Value();
						if (ex != null)
						{
							throw ex;
						}
					}
				}
			}
			catch (Exception ex2)
			{
				Util.Trabalho.Descansar();
				Util.Erros.Processar_Erro(ex2, null);
			}
		}

		/// <summary>
		/// Returns int.MinValue when no order is loaded, the same value this form reads as an
		/// unsaved order, so both cases look alike to the caller.
		/// </summary>
		public int Pedido_ID
		{
			get
			{
				if (this.myPedido != null)
				{
					return this.myPedido.Cabecalho.Pedido.ID;
				}
				return -2147483648;
			}
		}

		/// <summary>
		/// Starts a fresh order and shows it in the general tab. Returns true on success and false
		/// when Iniciar_Novo returns an error or an exception is caught.
		/// </summary>
		public bool Novo()
		{
			try
			{
				Util.Trabalho.Iniciar(true);
				this.myPedido = new Negocios.Vendas.Pedidos.Pedido_Venda
				{
					Origem = new Negocios.Vendas.Venda_Origem?(Negocios.Vendas.Venda_Origem.Pedido_Venda)
				};
				// Errors come back as a returned Exception rather than being thrown; Exibir_Erro
				// shows informative ones as plain messages.
				Exception ex = this.myPedido.Iniciar_Novo(null);
				if (ex != null)
				{
					Util.Trabalho.Descansar();
					frmPedido_Venda.Exibir_Erro(ex);
					return false;
				}
				this.Text = "Pedido de Venda novo";
				this.Criar_Aba_Geral();
				this.myUscPedido_Geral.Novo(this.myPedido);
				this.myAbas_Carregadas.Clear();
				this.myAbas_Carregadas.Add(this.layoutControlGroup_Geral);
				this.Carregar_Aba(this.tabbedControlGroup1.SelectedTabPage);
				this.Ajustar_Botoes();
				frmPedido_Venda.Avisar_Casas_Nao_Configuradas();
				return true;
			}
			catch (Exception ex2)
			{
				Util.Trabalho.Descansar();
				Util.Erros.Processar_Erro(ex2, null);
			}
			finally
			{
				Util.Trabalho.Descansar();
			}
			// Reached only after an exception was caught above.
			return false;
		}

		/// <summary>
		/// Static, so the rounding warning is checked once per process. The flag is set before the
		/// query, so a failure is not retried.
		/// </summary>
		private static void Avisar_Casas_Nao_Configuradas()
		{
			if (frmPedido_Venda.myCasas_Conferidas)
			{
				return;
			}
			frmPedido_Venda.myCasas_Conferidas = true;
			try
			{
				string text = Negocios.Vendas.Venda_Arredondamento.Aviso_Casas_Nao_Configuradas(null);
				if (text.IsNullOrWhiteSpace())
				{
					return;
				}
				Util.Trabalho.Descansar();
				Util.Mensagem.Exibir_Informacao(text);
			}
			catch (Exception ex)
			{
				Util.Trabalho.Descansar();
				Util.Erros.Processar_Erro(ex, null);
			}
		}

		/// <summary>
		/// Wraps objPedido in a new business object, loads it and shows it, replacing whatever
		/// order was on screen. Errors from loading, from the opening warnings or from the general
		/// tab are shown and return false before the title, pages or buttons change. Recarregar and
		/// the failed path of Duplicar reuse this method to reload by ID.
		/// </summary>
		public bool Carregar(Objetos.clsPedido_Venda objPedido)
		{
			this.myPedido = new Negocios.Vendas.Pedidos.Pedido_Venda(objPedido)
			{
				Origem = new Negocios.Vendas.Venda_Origem?(Negocios.Vendas.Venda_Origem.Pedido_Venda)
			};
			Exception ex = this.myPedido.Carregar();
			// Stays empty on a read-only form, since opening warnings are asked for only when
			// editable, so no warning message appears there.
			List<string> list = new List<string>();
			// Records that this very load switched the form to read-only.
			bool flag = false;
			bool flag2;
			if (ex == null)
			{
				if (this.myEditavel)
				{
					// flag2 asks for the order to open read-only. That case also forces the
					// warnings to show again even if they were shown before.
					ex = this.myPedido.Avisos_Abertura(out flag2, out list, null);
					if (ex == null)
					{
						if (flag2)
						{
							// Runs before Criar_Aba_Geral so the general tab is built read-only;
							// controls already built as editable are disposed.
							this.Tornar_Somente_Leitura();
							flag = true;
						}
					}
				}
			}
			// Skipped when any step above failed. If the general control already exists,
			// Criar_Aba_Geral keeps it and it is only reloaded.
			if (ex == null)
			{
				this.Criar_Aba_Geral();
				ex = this.myUscPedido_Geral.Carregar(this.myPedido);
			}
			if (ex != null)
			{
				Util.Trabalho.Descansar();
				frmPedido_Venda.Exibir_Erro(ex);
				return false;
			}
			this.Text = "Pedido de Venda " + this.myPedido.Cabecalho.Pedido.Numero.Trim();
			// Only the general tab counts as loaded; the other tabs rebuild from the reloaded
			// order when next selected.
			this.myAbas_Carregadas.Clear();
			this.myAbas_Carregadas.Add(this.layoutControlGroup_Geral);
			// Loads whichever page is selected, so a reload made while the items page is showing
			// rebuilds that page at once.
			this.Carregar_Aba(this.tabbedControlGroup1.SelectedTabPage);
			this.Ajustar_Botoes();
			if (list.Count > 0)
			{
				// Warnings appear once per form, except when the order has just been made
				// read-only.
				if (!this.myAvisos_Mostrados || flag)
				{
					this.myAvisos_Mostrados = true;
					Util.Trabalho.Descansar();
					// Warnings are separated by a blank line.
					Util.Mensagem.Exibir_Informacao(string.Join(Environment.NewLine + Environment.NewLine, list));
				}
			}
			// The shortage prompt is offered once per form; Salvar sets the same flag when it has
			// already shown the documents window.
			if (this.myEditavel && !this.myFalta_Conferida)
			{
				this.myFalta_Conferida = true;
				this.Avisar_Falta_Sem_Documento();
			}
			return true;
		}

		/// <summary>
		/// Asks the documents service for shortages of this single order and, when some qualify,
		/// offers to open frmPedido_Venda_Documentos for it.
		/// </summary>
		private void Avisar_Falta_Sem_Documento()
		{
			int ID = this.myPedido.Cabecalho.Pedido.ID;
			List<Negocios.Vendas.Pedidos.Pedido_Venda_Documentos.Falta> list;
			// If the shortage query returns an error, the prompt is silently skipped.
			if (Negocios.Vendas.Pedidos.Pedido_Venda_Documentos.Faltas(new List<int>
			{
				ID
			}, out list, null) != null)
			{
				return;
			}
			// Only shortages with a positive quantity for which a production order or purchase
			// requisition can be made are counted.
			int num = list.Count((Negocios.Vendas.Pedidos.Pedido_Venda_Documentos.Falta f) => f.Quantidade > 0m && (f.Pode_OP || f.Pode_Requisicao));
			if (num == 0)
			{
				return;
			}
			Util.Trabalho.Descansar();
			if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(string.Format("O pedido tem falta de saldo sem ordem de produção ou requisição de compra em {0} {1}. Deseja gerar agora?", num, (num == 1) ? "item" : "itens")) != System.Windows.Forms.DialogResult.Yes)
			{
				return;
			}
			frmPedido_Venda_Documentos.Exibir(this, new List<int>
			{
				ID
			}, false);
		}

		/// <summary>
		/// The flag is cleared before the controls are disposed, so every control rebuilt
		/// afterwards is created read-only.
		/// </summary>
		private void Tornar_Somente_Leitura()
		{
			this.myEditavel = false;
			this.Reiniciar_Abas();
		}

		/// <summary>
		/// Disposes every tab control and nulls its field, so each is recreated by Criar_Aba_Geral
		/// or Carregar_Aba on next use. It does not touch myAbas_Carregadas; the callers in this
		/// form clear that set afterwards.
		/// </summary>
		private void Reiniciar_Abas()
		{
			Control[] array = new Control[]
			{
				this.myUscPedido_Geral,
				this.myUscPedido_Itens,
				this.myUscPedido_Duplicatas,
				this.myUscPedido_Transporte_Obs,
				this.myUscPedido_Outros,
				this.myUscPedido_Exportacao,
				this.myUscPedido_Comissao,
				this.myUscPedido_Anexos,
				this.myUscPedido_Log
			};
			for (int i = 0; i < array.Length; i++)
			{
				Control control = array[i];
				if (control != null)
				{
					// The control is detached from its host panel before disposal.
					Control parent = control.Parent;
					if (parent != null)
					{
						parent.Controls.Remove(control);
					}
					control.Dispose();
				}
			}
			this.myUscPedido_Geral = null;
			this.myUscPedido_Itens = null;
			this.myUscPedido_Duplicatas = null;
			this.myUscPedido_Transporte_Obs = null;
			this.myUscPedido_Outros = null;
			this.myUscPedido_Exportacao = null;
			this.myUscPedido_Comissao = null;
			this.myUscPedido_Anexos = null;
			this.myUscPedido_Log = null;
		}

		/// <summary>
		/// Dispatches on the page object to the matching control and loader; a page with no branch,
		/// such as the general page, leaves ex null and is just marked loaded.
		/// </summary>
		private void Carregar_Aba(object objPagina)
		{
			if (this.myPedido == null)
			{
				return;
			}
			// Each tab loads once per order until the set is cleared; a failed load is not added,
			// so the tab retries on the next visit.
			if (objPagina == null || this.myAbas_Carregadas.Contains(objPagina))
			{
				return;
			}
			try
			{
				Exception ex = null;
				if (objPagina == this.layoutControlGroup_Itens)
				{
					ex = this.Carregar_Aba_Itens();
				}
				else if (objPagina == this.layoutControlGroup2)
				{
					// layoutControlGroup2 is the page captioned Duplicatas.
					ex = this.Carregar_Aba<uscPedido_Venda_Duplicatas>(ref this.myUscPedido_Duplicatas, () => new uscPedido_Venda_Duplicatas(this.myEditavel), this.panelControl_Duplicatas, delegate(uscPedido_Venda_Duplicatas u)
					{
						Exception ex2 = u.Carregar(this.myPedido);
						if (ex2 == null)
						{
							// Installment changes flagged while this tab was closed are applied
							// once it has loaded.
							this.Refazer_Parcelas_Pendentes();
						}
						return ex2;
					});
				}
				else if (objPagina == this.layoutControlGroup1)
				{
					// layoutControlGroup1 is the page captioned Transporte e Observações.
					ex = this.Carregar_Aba<uscPedido_Venda_Transporte_Obs>(ref this.myUscPedido_Transporte_Obs, () => new uscPedido_Venda_Transporte_Obs(this.myEditavel), this.panelControl_Transporte, (uscPedido_Venda_Transporte_Obs u) => u.Carregar(this.myPedido));
				}
				else if (objPagina == this.layoutControlGroup_Outros)
				{
					ex = this.Carregar_Aba<uscPedido_Venda_Outros>(ref this.myUscPedido_Outros, () => new uscPedido_Venda_Outros(this.myEditavel), this.panelControl_Outros, (uscPedido_Venda_Outros u) => u.Carregar(this.myPedido));
				}
				else if (objPagina == this.layoutControlGroup_Exportacao)
				{
					ex = this.Carregar_Aba<uscPedido_Venda_Exportacao>(ref this.myUscPedido_Exportacao, () => new uscPedido_Venda_Exportacao(this.myEditavel), this.panelControl_Exportacao, (uscPedido_Venda_Exportacao u) => u.Carregar(this.myPedido));
				}
				else if (objPagina == this.layoutControlGroup_Comissao)
				{
					// The commission, attachments and log controls are built without the editable
					// flag.
					ex = this.Carregar_Aba<uscPedido_Venda_Comissao>(ref this.myUscPedido_Comissao, () => new uscPedido_Venda_Comissao(), this.panelControl_Comissao, (uscPedido_Venda_Comissao u) => u.Carregar(this.myPedido));
				}
				else if (objPagina == this.layoutControlGroup_Log)
				{
					// The log loader always returns null, so its failures do not come back through
					// ex.
					ex = this.Carregar_Aba<_Painel_Controle.Eventos.uscEventos_Log>(ref this.myUscPedido_Log, () => new _Painel_Controle.Eventos.uscEventos_Log(), this.xtraUserControl_Log, delegate(_Painel_Controle.Eventos.uscEventos_Log u)
					{
						u.Carregar_Pedido_Venda(this.myPedido.Cabecalho.Pedido.ID, null);
						return null;
					});
				}
				else if (objPagina == this.layoutControlGroup_Anexos)
				{
					ex = this.Carregar_Aba<uscPedido_Venda_Anexos>(ref this.myUscPedido_Anexos, () => new uscPedido_Venda_Anexos(), this.xtraUserControl_Anexo, (uscPedido_Venda_Anexos u) => u.Carregar(this.myPedido.Cabecalho.Pedido, null));
				}
				// Rethrown so the single catch below reports it and the page is not added to the
				// loaded set.
				if (ex != null)
				{
					throw ex;
				}
				this.myAbas_Carregadas.Add(objPagina);
			}
			catch (Exception ex)
			{
				Util.Trabalho.Descansar();
				Util.Erros.Processar_Erro(ex, null);
			}
		}

		/// <summary>
		/// Kept apart from the generic Carregar_Aba because the items control takes its mode
		/// through the Editavel property and needs two event hookups. The control is built once,
		/// but its load runs on every call.
		/// </summary>
		private Exception Carregar_Aba_Itens()
		{
			if (this.myUscPedido_Itens == null)
			{
				this.myUscPedido_Itens = new uscPedido_Venda_Itens();
				this.myUscPedido_Itens.Editavel = this.myEditavel;
				this.myUscPedido_Itens.Dock = System.Windows.Forms.DockStyle.Fill;
				// Item edits only raise flags; totals and installments are recomputed when the
				// items tab is left or on save.
				this.myUscPedido_Itens.CALTARIX_Itens_Alterados += delegate(object s, EventArgs e)
				{
					this.myTotais_Pendentes = true;
					this.myParcelas_Pendentes = true;
				};
				this.myUscPedido_Itens.CALTARIX_Cancelar_Item += delegate(object s, Negocios.Vendas.Pedidos.Pedido_Venda_Item item)
				{
					this.Cancelar_Item(item);
				};
				this.panelControl_Itens.Controls.Add(this.myUscPedido_Itens);
			}
			Util.Trabalho.Iniciar(true);
			Exception result = this.myUscPedido_Itens.Carregar(this.myPedido);
			Util.Trabalho.Descansar();
			return result;
		}

		/// <summary>
		/// Cancels part or all of an item's open balance by writing straight through
		/// Pedido_Venda_Cancelamento, outside the normal save. Steps: guards, quantity prompt,
		/// validation, restriction checks, reason, critical confirmation, the cancel itself, then a
		/// deferred reload of the order.
		/// </summary>
		private void Cancelar_Item(Negocios.Vendas.Pedidos.Pedido_Venda_Item item)
		{
			// A read-only form ignores the cancel request from the items control.
			if (this.myPedido == null || item == null || !this.myEditavel)
			{
				return;
			}
			Objetos.IVenda_Cabecalho pedido = this.myPedido.Cabecalho.Pedido;
			// An order or item with ID int.MinValue has never been saved, so the cancel service
			// has nothing to act on.
			if (pedido.ID == -2147483648 || item.Item.ID == -2147483648)
			{
				Util.Mensagem.Exibir_Informacao("Salve o pedido antes de cancelar um item.");
				return;
			}
			// Cancelling writes at once, so edits still held in the tab controls are pushed into
			// the order first, letting Alterado see them.
			this.Aplicar_Abas();
			if (this.myPedido.Alterado)
			{
				Util.Mensagem.Exibir_Informacao("O cancelamento do item grava na hora. Salve ou descarte as alterações do pedido antes de cancelar.");
				return;
			}
			Objetos.clsPedido_Venda_Item item2 = item.Item;
			// Open balance is ordered minus invoiced minus already cancelled. Example: 10 − 3 − 2
			// = 5; zero or less stops here.
			decimal saldo = item2.Quantidade - item2.Quantidade_Faturada - item2.Quantidade_Cancelada;
			string text = item2.Produto_Codigo.Trim() + " - " + item2.Descricao_Produto.Trim();
			if (saldo <= 0m)
			{
				Util.Mensagem.Exibir_Informacao("O item " + text + " não tem saldo a cancelar.");
				return;
			}
			Componentes.CALTARIXFormularios.CALTARIXFormularios cpdformularios = new Componentes.CALTARIXFormularios.CALTARIXFormularios();
			decimal num = saldo;
			// The prompt starts at the full balance; a false return means the user backed out and
			// nothing is written.
			if (!cpdformularios.CALTARIX_Exibir_Janela_Numero(string.Format("Quantidade a Cancelar (saldo {0:#,##0.####})", saldo), ref num, false, false))
			{
				return;
			}
			// When the entered quantity equals the whole balance, null is sent instead of a
			// number. Example: balance 5, entering 5 sends null, entering 2 sends 2.
			decimal? value = (num == saldo) ? null : new decimal?(num);
			try
			{
				// Names this method as the source of the authorization request.
				string text2 = base.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()";
				Util.Trabalho.Iniciar(true);
				List<Objetos.clsRestricoes_Item> list;
				List<string> list2;
				// Validar_Item returns the restrictions in list and extra notes in list2; the
				// notes are added to the confirmation text further down.
				Exception ex = Negocios.Vendas.Pedidos.Pedido_Venda_Cancelamento.Validar_Item(pedido.ID, item2.ID, value, out list, out list2, null);
				Util.Trabalho.Descansar();
				if (ex != null)
				{
					frmPedido_Venda.Exibir_Erro(ex);
				}
				else
				{
					List<Objetos.clsRestricoes_Item> list3 = (from r in list
					where r.Situacao == Objetos.clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido
					select r).ToList<Objetos.clsRestricoes_Item>();
					// Any Bloqueio restriction stops the cancel outright. Permissao restrictions
					// go to the authorization dialog below.
					if (list3.Count > 0)
					{
						Util.Mensagem.Exibir_Aviso_Longo("O item " + text + " não pode ser cancelado:" + Environment.NewLine + string.Join(Environment.NewLine, from r in list3
						select r.Descricao));
					}
					else
					{
						// Stays empty when no restriction needs authorization and is then passed
						// empty to Cancelar_Item.
						List<Objetos.clsRestricoes_Item> list4 = new List<Objetos.clsRestricoes_Item>();
						List<Objetos.clsRestricoes_Item> list5 = (from r in list
						where r.Situacao == Objetos.clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao
						select r).ToList<Objetos.clsRestricoes_Item>();
						if (list5.Count > 0)
						{
							_Util.Seguranca.clsRestricoes clsRestricoes = new _Util.Seguranca.clsRestricoes();
							clsRestricoes.Adicionar(list5);
							string item3 = "Pedido de Venda " + pedido.Numero.Trim();
							int id = pedido.ID;
							// A false result from Validar ends the cancel before anything is
							// written.
							if (!clsRestricoes.Validar(item3, id.ToString(), text2, "Item: " + text, null))
							{
								return;
							}
							// Restrictions the user authorized are passed to Cancelar_Item marked
							// Usuario_Autorizou, so the approval is stored with the cancel.
							foreach (Objetos.clsRestricoes_Item r2 in list5)
							{
								list4.Add(new Objetos.clsRestricoes_Item
								{
									Descricao = r2.Descricao,
									Diretiva = r2.Diretiva,
									Situacao = Objetos.clsRestricoes_Item.eRestricoes_Item_Tipo.Autorizado
								});
							}
						}
						string text3 = string.Empty;
						// A blank or dismissed reason window ends the cancel without writing.
						if (cpdformularios.CALTARIX_Exibir_Janela_MemoEdit("Motivo do Cancelamento do Item", "Informe por que o item " + text + " está sendo cancelado. O motivo fica no CRM do pedido.", true, ref text3))
						{
							// A blank reason ends the cancel without a message.
							if (!string.IsNullOrWhiteSpace(text3))
							{
								string format = "Vão ser cancelados {0:#,##0.####} do item {1}, do saldo de {2:#,##0.####}. A reserva volta para o estoque e a liberação para faturamento do item é desfeita.";
								object arg = num;
								object arg2 = text;
								decimal num2 = saldo;
								StringBuilder stringBuilder = new StringBuilder();
								// The #,##0.#### pattern groups thousands and shows up to four
								// decimals, dropping trailing zeros, with the current culture's
								// separators; for example 2.5 of a balance of 10 shows as 2.5 and
								// 10.
								stringBuilder.AppendLine(string.Format(format, arg, arg2, num2));
								foreach (string value2 in list2)
								{
									// Each validation note is preceded by a blank line.
									stringBuilder.AppendLine().AppendLine(value2);
								}
								// TrimEnd with an empty array trims trailing white space, here the
								// line break left by AppendLine.
								if (cpdformularios.CALTARIX_Exibir_Confirmacao_Critica("Cancelar Item do Pedido de Venda", stringBuilder.ToString().TrimEnd(new char[0])))
								{
									Util.Trabalho.Iniciar(true);
									Negocios.Vendas.Pedidos.Pedido_Venda_Cancelamento.Resultado resultado;
									ex = Negocios.Vendas.Pedidos.Pedido_Venda_Cancelamento.Cancelar_Item(pedido.ID, item2.ID, value, text3, list4, out resultado, null);
									Util.Trabalho.Descansar();
									if (ex != null)
									{
										frmPedido_Venda.Exibir_Erro(ex);
									}
									else
									{
										this.myGravou = true;
										StringBuilder stringBuilder2 = new StringBuilder();
										// The success message repeats the quantity entered,
										// followed by any notes the cancel service returned.
										stringBuilder2.AppendLine(string.Format("Item {0} cancelado: {1:#,##0.####}.", text, num));
										foreach (string value3 in resultado.Avisos)
										{
											stringBuilder2.AppendLine(value3);
										}
										Util.Mensagem.Exibir_Informacao_Longa(stringBuilder2.ToString().TrimEnd(new char[0]));
										// Recarregar can reach Tornar_Somente_Leitura and
										// Reiniciar_Abas, which dispose the items control that
										// raised this event; BeginInvoke defers the reload until
										// this handler has returned.
										base.BeginInvoke(new Action(this.Recarregar));
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex2)
			{
				Util.Trabalho.Descansar();
				Util.Erros.Processar_Erro(ex2, null);
			}
			finally
			{
				Util.Trabalho.Descansar();
			}
		}

		/// <summary>
		/// Creates, docks and attaches the tab control only once, on first use; the load delegate
		/// runs on every call.
		/// </summary>
		private Exception Carregar_Aba<T>(ref T usc, Func<T> criar, Control painel, Func<T, Exception> carregar) where T : Control
		{
			// usc is passed by ref so the form's own field receives the new control and later
			// calls reuse it.
			if (usc == null)
			{
				usc = criar();
				usc.Dock = System.Windows.Forms.DockStyle.Fill;
				painel.Controls.Add(usc);
			}
			Util.Trabalho.Iniciar(true);
			Exception result = carregar(usc);
			Util.Trabalho.Descansar();
			return result;
		}

		/// <summary>
		/// Pushes values edited in the opened tabs into the order. Tabs never opened have no
		/// control and nothing to push.
		/// </summary>
		private void Aplicar_Abas()
		{
			// Only the installments, transport, other and export controls are pushed here; the
			// general, items, commission, attachments and log controls are not asked.
			uscPedido_Venda_Duplicatas uscPedido_Venda_Duplicatas = this.myUscPedido_Duplicatas;
			if (uscPedido_Venda_Duplicatas != null)
			{
				uscPedido_Venda_Duplicatas.Aplicar();
			}
			uscPedido_Venda_Transporte_Obs uscPedido_Venda_Transporte_Obs = this.myUscPedido_Transporte_Obs;
			if (uscPedido_Venda_Transporte_Obs != null)
			{
				uscPedido_Venda_Transporte_Obs.Aplicar();
			}
			uscPedido_Venda_Outros uscPedido_Venda_Outros = this.myUscPedido_Outros;
			if (uscPedido_Venda_Outros != null)
			{
				uscPedido_Venda_Outros.Aplicar();
			}
			uscPedido_Venda_Exportacao uscPedido_Venda_Exportacao = this.myUscPedido_Exportacao;
			if (uscPedido_Venda_Exportacao != null)
			{
				uscPedido_Venda_Exportacao.Aplicar();
			}
		}

		/// <summary>
		/// Opens the follow-up browser modally for the order's key.
		/// </summary>
		private void Abrir_CRM()
		{
			if (this.myPedido == null)
			{
				return;
			}
			try
			{
				Util.Trabalho.Iniciar(true);
				// The CRM browser gets a new order object carrying only the key.
				Objetos.clsPedido_Venda objVenda = new Objetos.clsPedido_Venda(null);
				((Objetos.IVenda_Cabecalho)objVenda).Pkey = this.myPedido.Cabecalho.Pedido.Pkey;
				CRM.FollowUp.frmEvento_FollowUp_Browser frmEvento_FollowUp_Browser = new CRM.FollowUp.frmEvento_FollowUp_Browser(objVenda);
				Util.Trabalho.Descansar();
				// Descansar runs before ShowDialog, so the modal browser opens with the Iniciar
				// state already ended.
				frmEvento_FollowUp_Browser.ShowDialog();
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
		/// Returns true only after myPedido.Salvar succeeds. Order: redo pending installments, push
		/// tab edits, validate, gather approvals, save, report warnings, offer shortage documents.
		/// bFechar changes only whether a plain success message is shown.
		/// </summary>
		private bool Salvar(bool bFechar)
		{
			if (this.myPedido == null)
			{
				return false;
			}
			// A read-only form cannot save.
			if (!this.myEditavel)
			{
				return false;
			}
			try
			{
				// Installments are redone before validating; an error here aborts the save.
				if (!this.Refazer_Parcelas_Pendentes())
				{
					return false;
				}
				// Pushed after installments are redone and before Validar, so validation sees the
				// values on screen.
				this.Aplicar_Abas();
				Util.Trabalho.Iniciar(true);
				List<Objetos.clsRestricoes_Item> list;
				List<string> alertas;
				Exception ex = this.myPedido.Validar(out list, out alertas, null);
				if (ex != null)
				{
					Util.Trabalho.Descansar();
					frmPedido_Venda.Exibir_Erro(ex);
					return false;
				}
				// Stays empty when validation raised no restrictions, so the save receives an
				// empty list.
				List<Objetos.clsRestricoes_Item> list2 = new List<Objetos.clsRestricoes_Item>();
				if (list.Count > 0)
				{
					Util.Trabalho.Descansar();
					Objetos.IVenda_Cabecalho pedido = this.myPedido.Cabecalho.Pedido;
					// Uses code and company name when the client object is loaded, otherwise the
					// trimmed Cliente_ID.
					string item = ((pedido.Cliente != null) ? (pedido.Cliente.Codigo.Trim() + " - " + pedido.Cliente.Razao_Social.Trim()) : pedido.Cliente_ID.Trim());
					_Util.Seguranca.clsRestricoes clsRestricoes = new _Util.Seguranca.clsRestricoes();
					clsRestricoes.Adicionar(list);
					string value = base.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()";
					// An order that has not been saved sends an empty ID to the restriction
					// approval.
					string value2 = (pedido.ID != -2147483648) ? pedido.ID.ToString() : string.Empty;
					if (!clsRestricoes.Validar("Pedido de Venda " + pedido.Numero.Trim(), value2, value, "Cliente: " + item, null))
					{
						return false;
					}
					// Only Permissao restrictions are sent to Salvar, marked as authorized by the
					// user.
					list2 = (from r in list
					where r.Situacao == Objetos.clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao
					select new Objetos.clsRestricoes_Item
					{
						Descricao = r.Descricao,
						Diretiva = r.Diretiva,
						Situacao = Objetos.clsRestricoes_Item.eRestricoes_Item_Tipo.Autorizado
					}).ToList<Objetos.clsRestricoes_Item>();
					// Restarts the busy indicator that was stopped for the approval dialog.
					Util.Trabalho.Iniciar(true);
				}
				ex = this.myPedido.Salvar(list2, null);
				Util.Trabalho.Descansar();
				if (ex != null)
				{
					frmPedido_Venda.Exibir_Erro(ex);
					return false;
				}
				this.myGravou = true;
				// Save and Close shows a message only when there are save warnings; Save and Keep
				// always confirms.
				if (!bFechar || this.myPedido.Avisos.Count > 0)
				{
					string text = "Pedido de venda " + this.myPedido.Cabecalho.Pedido.Numero.Trim() + " salvo.";
					if (this.myPedido.Avisos.Count > 0)
					{
						text = text + Environment.NewLine + Environment.NewLine + string.Join(Environment.NewLine, this.myPedido.Avisos);
					}
					Util.Mensagem.Exibir_Informacao(text);
				}
				if (this.myPedido.Faltas_Gravacao.Count > 0)
				{
					// Keeps the reload after saving from offering the shortage documents a second
					// time.
					this.myFalta_Conferida = true;
					// The documents window receives a map from this order's ID to the shortages
					// recorded by the save.
					frmPedido_Venda_Documentos.Exibir(this, new Dictionary<int, Dictionary<int, decimal>>
					{
						{
							this.myPedido.Cabecalho.Pedido.ID,
							this.myPedido.Faltas_Gravacao
						}
					});
				}
				return true;
			}
			catch (Exception ex2)
			{
				Util.Trabalho.Descansar();
				Util.Erros.Processar_Erro(ex2, null);
			}
			finally
			{
				Util.Trabalho.Descansar();
			}
			// Reached only after an exception was caught above.
			return false;
		}

		/// <summary>
		/// Totals are recomputed only when item edits flagged them; installments only when their
		/// tab exists.
		/// </summary>
		private void Atualizar_Totais_Pendentes()
		{
			if (this.myTotais_Pendentes)
			{
				// Cleared before recomputing, so leaving the items tab again without new edits
				// does nothing.
				this.myTotais_Pendentes = false;
				this.myUscPedido_Geral.Atualizar_Totais();
			}
			// Without an installments control the flag stays set, leaving the work to Salvar or to
			// that tab's first load.
			if (this.myUscPedido_Duplicatas != null)
			{
				this.Refazer_Parcelas_Pendentes();
			}
		}

		/// <summary>
		/// The flag is cleared first. An open installments tab recalculates itself; otherwise the
		/// order rebuilds its installments and returns any warnings.
		/// </summary>
		private bool Refazer_Parcelas_Pendentes()
		{
			if (!this.myParcelas_Pendentes)
			{
				// Nothing pending counts as success, letting Salvar go on.
				return true;
			}
			this.myParcelas_Pendentes = false;
			if (this.myUscPedido_Duplicatas != null)
			{
				this.myUscPedido_Duplicatas.Itens_Alterados();
				return true;
			}
			Util.Trabalho.Iniciar(true);
			List<string> list;
			Exception ex = this.myPedido.Refazer_Parcelas(out list, null);
			Util.Trabalho.Descansar();
			if (ex != null)
			{
				// The flag is restored on failure so the next save or installments load tries
				// again, and Salvar stops on the false result.
				this.myParcelas_Pendentes = true;
				frmPedido_Venda.Exibir_Erro(ex);
				return false;
			}
			if (list.Count > 0)
			{
				// Warnings are shown but do not stop the save.
				Util.Mensagem.Exibir_Aviso(string.Join(Environment.NewLine, list));
			}
			return true;
		}

		/// <summary>
		/// The reload replaces the order, so pending recompute flags from the old instance are
		/// dropped.
		/// </summary>
		private void Recarregar()
		{
			// Read before Carregar replaces myPedido, since the reload goes by ID alone.
			int ID = this.myPedido.Cabecalho.Pedido.ID;
			this.myTotais_Pendentes = false;
			this.myParcelas_Pendentes = false;
			try
			{
				Util.Trabalho.Iniciar(true);
				// The result of Carregar is not checked here; on failure it has already shown the
				// error.
				this.Carregar(new Objetos.clsPedido_Venda(Util.Sessao.Sessao_Atual)
				{
					ID = ID
				});
			}
			finally
			{
				Util.Trabalho.Descansar();
			}
		}

		/// <summary>
		/// Informative exceptions are shown as plain messages; everything else goes to the general
		/// error handler.
		/// </summary>
		private static void Exibir_Erro(Exception ex)
		{
			if (ex is CALTARIX.Exceptions.MensagemInformativa_Exception)
			{
				Util.Mensagem.Exibir_Informacao(ex.Message);
				return;
			}
			Util.Erros.Processar_Erro(ex, null);
		}

		/// <summary>
		/// Disposes the designer components; the base form then disposes its child controls, which
		/// include the tab controls added at run time.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: one tabbed group with nine pages, each holding one panel or user
		/// control that hosts its tab control, plus a bottom panel with five buttons. The TabPages
		/// order sets the tab order, and the general page starts selected.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPedido_Venda));
			this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
			this.xtraUserControl_Log = new DevExpress.XtraEditors.XtraUserControl();
			this.panelControl_Transporte = new DevExpress.XtraEditors.PanelControl();
			this.panelControl_Duplicatas = new DevExpress.XtraEditors.PanelControl();
			this.panelControl_Geral = new DevExpress.XtraEditors.PanelControl();
			this.xtraUserControl_Anexo = new DevExpress.XtraEditors.XtraUserControl();
			this.panelControl_Itens = new DevExpress.XtraEditors.PanelControl();
			this.panelControl_Outros = new DevExpress.XtraEditors.PanelControl();
			this.panelControl_Comissao = new DevExpress.XtraEditors.PanelControl();
			this.panelControl_Exportacao = new DevExpress.XtraEditors.PanelControl();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
			this.layoutControlGroup_Geral = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroup_Itens = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroup_Outros = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroup_Exportacao = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroup_Comissao = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroup_Anexos = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroup_Log = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			this.panelControl_Botoes = new DevExpress.XtraEditors.PanelControl();
			this.simpleButton_CRM = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton_Duplicar = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton_Salvar_Fechar = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton_Salvar_Manter = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
			this.caltarixErro = new BriveVan.Componentes.CALTARIXErro.caltarixErro(this.components);
			((System.ComponentModel.ISupportInitialize)this.layoutControl_Principal).BeginInit();
			this.layoutControl_Principal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.panelControl_Transporte).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.panelControl_Duplicatas).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.panelControl_Geral).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.panelControl_Itens).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.panelControl_Outros).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.panelControl_Comissao).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.panelControl_Exportacao).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.Root).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.tabbedControlGroup1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlGroup_Geral).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem3).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlGroup_Itens).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlGroup2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem6).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlGroup1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem4).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlGroup_Outros).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem7).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlGroup_Exportacao).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem9).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlGroup_Comissao).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem8).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlGroup_Anexos).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlGroup_Log).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem5).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.panelControl_Botoes).BeginInit();
			this.panelControl_Botoes.SuspendLayout();
			base.SuspendLayout();
			this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Log);
			this.layoutControl_Principal.Controls.Add(this.panelControl_Transporte);
			this.layoutControl_Principal.Controls.Add(this.panelControl_Duplicatas);
			this.layoutControl_Principal.Controls.Add(this.panelControl_Geral);
			this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Anexo);
			this.layoutControl_Principal.Controls.Add(this.panelControl_Itens);
			this.layoutControl_Principal.Controls.Add(this.panelControl_Outros);
			this.layoutControl_Principal.Controls.Add(this.panelControl_Comissao);
			this.layoutControl_Principal.Controls.Add(this.panelControl_Exportacao);
			this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
			this.layoutControl_Principal.Name = "layoutControl_Principal";
			this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle?(new System.Drawing.Rectangle(398, 345, 797, 531));
			this.layoutControl_Principal.Root = this.Root;
			this.layoutControl_Principal.Size = new System.Drawing.Size(1093, 594);
			this.layoutControl_Principal.TabIndex = 1;
			this.layoutControl_Principal.Text = "layoutControl1";
			this.xtraUserControl_Log.Location = new System.Drawing.Point(5, 35);
			this.xtraUserControl_Log.Name = "xtraUserControl_Log";
			this.xtraUserControl_Log.Size = new System.Drawing.Size(1083, 554);
			this.xtraUserControl_Log.TabIndex = 12;
			this.panelControl_Transporte.Location = new System.Drawing.Point(5, 35);
			this.panelControl_Transporte.Name = "panelControl_Transporte";
			this.panelControl_Transporte.Size = new System.Drawing.Size(1083, 554);
			this.panelControl_Transporte.TabIndex = 11;
			this.panelControl_Duplicatas.Location = new System.Drawing.Point(5, 35);
			this.panelControl_Duplicatas.Name = "panelControl_Duplicatas";
			this.panelControl_Duplicatas.Size = new System.Drawing.Size(1083, 554);
			this.panelControl_Duplicatas.TabIndex = 13;
			this.panelControl_Geral.Location = new System.Drawing.Point(5, 35);
			this.panelControl_Geral.Name = "panelControl_Geral";
			this.panelControl_Geral.Size = new System.Drawing.Size(1083, 554);
			this.panelControl_Geral.TabIndex = 10;
			this.xtraUserControl_Anexo.Location = new System.Drawing.Point(5, 35);
			this.xtraUserControl_Anexo.Name = "xtraUserControl_Anexo";
			this.xtraUserControl_Anexo.Size = new System.Drawing.Size(1083, 554);
			this.xtraUserControl_Anexo.TabIndex = 8;
			this.panelControl_Itens.Location = new System.Drawing.Point(5, 35);
			this.panelControl_Itens.Name = "panelControl_Itens";
			this.panelControl_Itens.Padding = new System.Windows.Forms.Padding(3);
			this.panelControl_Itens.Size = new System.Drawing.Size(1083, 554);
			this.panelControl_Itens.TabIndex = 7;
			this.panelControl_Outros.Location = new System.Drawing.Point(5, 35);
			this.panelControl_Outros.Name = "panelControl_Outros";
			this.panelControl_Outros.Size = new System.Drawing.Size(1083, 554);
			this.panelControl_Outros.TabIndex = 14;
			this.panelControl_Comissao.Location = new System.Drawing.Point(5, 35);
			this.panelControl_Comissao.Name = "panelControl_Comissao";
			this.panelControl_Comissao.Size = new System.Drawing.Size(1083, 554);
			this.panelControl_Comissao.TabIndex = 15;
			this.panelControl_Exportacao.Location = new System.Drawing.Point(5, 35);
			this.panelControl_Exportacao.Name = "panelControl_Exportacao";
			this.panelControl_Exportacao.Size = new System.Drawing.Size(1083, 554);
			this.panelControl_Exportacao.TabIndex = 16;
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
			{
				this.tabbedControlGroup1
			});
			this.Root.Name = "Root";
			this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.Root.Size = new System.Drawing.Size(1093, 594);
			this.Root.TextVisible = false;
			this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 0);
			this.tabbedControlGroup1.Name = "tabbedControlGroup1";
			this.tabbedControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroup_Geral;
			this.tabbedControlGroup1.Size = new System.Drawing.Size(1093, 594);
			this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
			{
				this.layoutControlGroup_Geral,
				this.layoutControlGroup_Itens,
				this.layoutControlGroup2,
				this.layoutControlGroup1,
				this.layoutControlGroup_Outros,
				this.layoutControlGroup_Exportacao,
				this.layoutControlGroup_Comissao,
				this.layoutControlGroup_Anexos,
				this.layoutControlGroup_Log
			});
			this.layoutControlGroup_Geral.CaptionImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("layoutControlGroup_Geral.CaptionImageOptions.SvgImage");
			this.layoutControlGroup_Geral.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
			this.layoutControlGroup_Geral.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
			{
				this.layoutControlItem3
			});
			this.layoutControlGroup_Geral.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup_Geral.Name = "layoutControlGroup_Geral";
			this.layoutControlGroup_Geral.Size = new System.Drawing.Size(1087, 558);
			this.layoutControlGroup_Geral.Text = "Dados do Pedido";
			this.layoutControlItem3.Control = this.panelControl_Geral;
			this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Size = new System.Drawing.Size(1087, 558);
			this.layoutControlItem3.TextVisible = false;
			this.layoutControlGroup_Itens.CaptionImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("layoutControlGroup_Itens.CaptionImageOptions.SvgImage");
			this.layoutControlGroup_Itens.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
			this.layoutControlGroup_Itens.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
			{
				this.layoutControlItem1
			});
			this.layoutControlGroup_Itens.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup_Itens.Name = "layoutControlGroup_Itens";
			this.layoutControlGroup_Itens.Size = new System.Drawing.Size(1087, 558);
			this.layoutControlGroup_Itens.Text = "Itens do Pedido";
			this.layoutControlItem1.Control = this.panelControl_Itens;
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(1087, 558);
			this.layoutControlItem1.TextVisible = false;
			this.layoutControlGroup2.CaptionImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("layoutControlGroup2.CaptionImageOptions.SvgImage");
			this.layoutControlGroup2.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
			this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
			{
				this.layoutControlItem6
			});
			this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup2.Name = "layoutControlGroup2";
			this.layoutControlGroup2.Size = new System.Drawing.Size(1087, 558);
			this.layoutControlGroup2.Text = "Duplicatas";
			this.layoutControlItem6.Control = this.panelControl_Duplicatas;
			this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem6.Name = "layoutControlItem6";
			this.layoutControlItem6.Size = new System.Drawing.Size(1087, 558);
			this.layoutControlItem6.TextVisible = false;
			this.layoutControlGroup1.CaptionImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("layoutControlGroup1.CaptionImageOptions.SvgImage");
			this.layoutControlGroup1.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
			{
				this.layoutControlItem4
			});
			this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup1.Name = "layoutControlGroup1";
			this.layoutControlGroup1.Size = new System.Drawing.Size(1087, 558);
			this.layoutControlGroup1.Text = "Transporte e Observações";
			this.layoutControlItem4.Control = this.panelControl_Transporte;
			this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem4.Name = "layoutControlItem4";
			this.layoutControlItem4.Size = new System.Drawing.Size(1087, 558);
			this.layoutControlItem4.TextVisible = false;
			this.layoutControlGroup_Outros.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
			{
				this.layoutControlItem7
			});
			this.layoutControlGroup_Outros.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup_Outros.Name = "layoutControlGroup_Outros";
			this.layoutControlGroup_Outros.Size = new System.Drawing.Size(1087, 558);
			this.layoutControlGroup_Outros.Text = "Outros";
			this.layoutControlItem7.Control = this.panelControl_Outros;
			this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem7.Name = "layoutControlItem7";
			this.layoutControlItem7.Size = new System.Drawing.Size(1087, 558);
			this.layoutControlItem7.TextVisible = false;
			this.layoutControlGroup_Exportacao.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
			{
				this.layoutControlItem9
			});
			this.layoutControlGroup_Exportacao.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup_Exportacao.Name = "layoutControlGroup_Exportacao";
			this.layoutControlGroup_Exportacao.Size = new System.Drawing.Size(1087, 558);
			this.layoutControlGroup_Exportacao.Text = "Exportação";
			this.layoutControlItem9.Control = this.panelControl_Exportacao;
			this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem9.Name = "layoutControlItem9";
			this.layoutControlItem9.Size = new System.Drawing.Size(1087, 558);
			this.layoutControlItem9.TextVisible = false;
			this.layoutControlGroup_Comissao.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
			{
				this.layoutControlItem8
			});
			this.layoutControlGroup_Comissao.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup_Comissao.Name = "layoutControlGroup_Comissao";
			this.layoutControlGroup_Comissao.Size = new System.Drawing.Size(1087, 558);
			this.layoutControlGroup_Comissao.Text = "Comissão";
			this.layoutControlItem8.Control = this.panelControl_Comissao;
			this.layoutControlItem8.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem8.Name = "layoutControlItem8";
			this.layoutControlItem8.Size = new System.Drawing.Size(1087, 558);
			this.layoutControlItem8.TextVisible = false;
			this.layoutControlGroup_Anexos.CaptionImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("layoutControlGroup_Anexos.CaptionImageOptions.SvgImage");
			this.layoutControlGroup_Anexos.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
			this.layoutControlGroup_Anexos.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
			{
				this.layoutControlItem2
			});
			this.layoutControlGroup_Anexos.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup_Anexos.Name = "layoutControlGroup_Anexos";
			this.layoutControlGroup_Anexos.Size = new System.Drawing.Size(1087, 558);
			this.layoutControlGroup_Anexos.Text = "Anexos";
			this.layoutControlItem2.Control = this.xtraUserControl_Anexo;
			this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new System.Drawing.Size(1087, 558);
			this.layoutControlItem2.TextVisible = false;
			this.layoutControlGroup_Log.CaptionImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("layoutControlGroup_Log.CaptionImageOptions.SvgImage");
			this.layoutControlGroup_Log.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
			this.layoutControlGroup_Log.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
			{
				this.layoutControlItem5
			});
			this.layoutControlGroup_Log.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup_Log.Name = "layoutControlGroup_Log";
			this.layoutControlGroup_Log.Size = new System.Drawing.Size(1087, 558);
			this.layoutControlGroup_Log.Text = "Log de Eventos";
			this.layoutControlItem5.Control = this.xtraUserControl_Log;
			this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem5.Name = "layoutControlItem5";
			this.layoutControlItem5.Size = new System.Drawing.Size(1087, 558);
			this.layoutControlItem5.TextVisible = false;
			this.panelControl_Botoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl_Botoes.Controls.Add(this.simpleButton_CRM);
			this.panelControl_Botoes.Controls.Add(this.simpleButton_Duplicar);
			this.panelControl_Botoes.Controls.Add(this.simpleButton_Salvar_Fechar);
			this.panelControl_Botoes.Controls.Add(this.simpleButton_Salvar_Manter);
			this.panelControl_Botoes.Controls.Add(this.simpleButton_Fechar);
			this.panelControl_Botoes.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelControl_Botoes.Location = new System.Drawing.Point(0, 594);
			this.panelControl_Botoes.Name = "panelControl_Botoes";
			this.panelControl_Botoes.Padding = new System.Windows.Forms.Padding(2);
			this.panelControl_Botoes.Size = new System.Drawing.Size(1093, 47);
			this.panelControl_Botoes.TabIndex = 4;
			this.simpleButton_CRM.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.simpleButton_CRM.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.simpleButton_CRM.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_CRM.ImageOptions.SvgImage");
			this.simpleButton_CRM.ImageOptions.SvgImageSize = new System.Drawing.Size(28, 28);
			this.simpleButton_CRM.Location = new System.Drawing.Point(2, 3);
			this.simpleButton_CRM.Name = "simpleButton_CRM";
			this.simpleButton_CRM.Size = new System.Drawing.Size(160, 41);
			this.simpleButton_CRM.TabIndex = 3;
			this.simpleButton_CRM.Text = "Eventos CRM\r\ne Follow-Up";
			this.simpleButton_Duplicar.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.simpleButton_Duplicar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.simpleButton_Duplicar.Location = new System.Drawing.Point(166, 3);
			this.simpleButton_Duplicar.Name = "simpleButton_Duplicar";
			this.simpleButton_Duplicar.Size = new System.Drawing.Size(114, 41);
			this.simpleButton_Duplicar.TabIndex = 4;
			this.simpleButton_Duplicar.Text = "Duplicar";
			this.simpleButton_Salvar_Fechar.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.simpleButton_Salvar_Fechar.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
			this.simpleButton_Salvar_Fechar.Appearance.Options.UseFont = true;
			this.simpleButton_Salvar_Fechar.Location = new System.Drawing.Point(736, 3);
			this.simpleButton_Salvar_Fechar.Name = "simpleButton_Salvar_Fechar";
			this.simpleButton_Salvar_Fechar.Size = new System.Drawing.Size(114, 41);
			this.simpleButton_Salvar_Fechar.TabIndex = 2;
			this.simpleButton_Salvar_Fechar.Text = "Salvar e Fechar";
			this.simpleButton_Salvar_Manter.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.simpleButton_Salvar_Manter.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
			this.simpleButton_Salvar_Manter.Appearance.Options.UseFont = true;
			this.simpleButton_Salvar_Manter.Location = new System.Drawing.Point(856, 3);
			this.simpleButton_Salvar_Manter.Name = "simpleButton_Salvar_Manter";
			this.simpleButton_Salvar_Manter.Size = new System.Drawing.Size(114, 41);
			this.simpleButton_Salvar_Manter.TabIndex = 1;
			this.simpleButton_Salvar_Manter.Text = "&Salvar e Manter";
			this.simpleButton_Fechar.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.simpleButton_Fechar.Location = new System.Drawing.Point(976, 3);
			this.simpleButton_Fechar.Name = "simpleButton_Fechar";
			this.simpleButton_Fechar.Size = new System.Drawing.Size(114, 41);
			this.simpleButton_Fechar.TabIndex = 0;
			this.simpleButton_Fechar.Text = "&Fechar";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(1093, 641);
			base.Controls.Add(this.layoutControl_Principal);
			base.Controls.Add(this.panelControl_Botoes);
			base.Name = "frmPedido_Venda";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Pedido de Venda";
			((System.ComponentModel.ISupportInitialize)this.layoutControl_Principal).EndInit();
			this.layoutControl_Principal.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.panelControl_Transporte).EndInit();
			((System.ComponentModel.ISupportInitialize)this.panelControl_Duplicatas).EndInit();
			((System.ComponentModel.ISupportInitialize)this.panelControl_Geral).EndInit();
			((System.ComponentModel.ISupportInitialize)this.panelControl_Itens).EndInit();
			((System.ComponentModel.ISupportInitialize)this.panelControl_Outros).EndInit();
			((System.ComponentModel.ISupportInitialize)this.panelControl_Comissao).EndInit();
			((System.ComponentModel.ISupportInitialize)this.panelControl_Exportacao).EndInit();
			((System.ComponentModel.ISupportInitialize)this.Root).EndInit();
			((System.ComponentModel.ISupportInitialize)this.tabbedControlGroup1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlGroup_Geral).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem3).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlGroup_Itens).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlGroup2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem6).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlGroup1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem4).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlGroup_Outros).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem7).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlGroup_Exportacao).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem9).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlGroup_Comissao).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem8).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlGroup_Anexos).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlGroup_Log).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem5).EndInit();
			((System.ComponentModel.ISupportInitialize)this.panelControl_Botoes).EndInit();
			this.panelControl_Botoes.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		
		/// <summary>
		/// The business object for the order on screen; replaced by Novo and Carregar, and used as
		/// the copy after a successful Duplicar.
		/// </summary>
		private Negocios.Vendas.Pedidos.Pedido_Venda myPedido;

		/// <summary>
		/// Each tab control field is null until first built and is set back to null by
		/// Reiniciar_Abas.
		/// </summary>
		private uscPedido_Venda_Geral myUscPedido_Geral;

		private uscPedido_Venda_Itens myUscPedido_Itens;

		private uscPedido_Venda_Duplicatas myUscPedido_Duplicatas;

		private uscPedido_Venda_Transporte_Obs myUscPedido_Transporte_Obs;

		private uscPedido_Venda_Outros myUscPedido_Outros;

		private uscPedido_Venda_Exportacao myUscPedido_Exportacao;

		private uscPedido_Venda_Comissao myUscPedido_Comissao;

		private uscPedido_Venda_Anexos myUscPedido_Anexos;

		private _Painel_Controle.Eventos.uscEventos_Log myUscPedido_Log;

		/// <summary>
		/// Tab pages already loaded for the current order; cleared on every new, open or duplicate.
		/// </summary>
		private HashSet<object> myAbas_Carregadas = new HashSet<object>();

		/// <summary>
		/// Read by the constructors of the general, installments, transport, other and export
		/// controls and copied into the items control's Editavel, so it must hold the right mode
		/// before any of them is built.
		/// </summary>
		private bool myEditavel;

		/// <summary>
		/// Set after a successful save or item cancel and never cleared; it makes Fechar and any
		/// close report OK.
		/// </summary>
		private bool myGravou;

		private bool myFechando_Gravado;

		/// <summary>
		/// Set by item edits; cleared by Atualizar_Totais_Pendentes and by Recarregar.
		/// </summary>
		private bool myTotais_Pendentes;

		/// <summary>
		/// Set by item edits; cleared by Refazer_Parcelas_Pendentes, put back when that fails, and
		/// cleared by Recarregar.
		/// </summary>
		private bool myParcelas_Pendentes;

		/// <summary>
		/// Editable mode at construction, unlike myEditavel, which changes later.
		/// </summary>
		private bool myAbertura_Editavel;

		private static bool myCasas_Conferidas;

		/// <summary>
		/// Set the first time opening warnings are shown and not reset by later loads on the same
		/// form.
		/// </summary>
		private bool myAvisos_Mostrados;

		/// <summary>
		/// Set by the first editable load, or by Salvar when it has shown the documents window, so
		/// the shortage prompt in Carregar is skipped afterwards.
		/// </summary>
		private bool myFalta_Conferida;

		
		private System.ComponentModel.IContainer components;

		private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;

		private DevExpress.XtraLayout.LayoutControlGroup Root;

		private DevExpress.XtraEditors.PanelControl panelControl_Botoes;

		private DevExpress.XtraEditors.SimpleButton simpleButton_CRM;

		private DevExpress.XtraEditors.SimpleButton simpleButton_Duplicar;

		private DevExpress.XtraEditors.SimpleButton simpleButton_Salvar_Fechar;

		private DevExpress.XtraEditors.SimpleButton simpleButton_Salvar_Manter;

		private DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;

		private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;

		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Geral;

		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Itens;

		private DevExpress.XtraEditors.PanelControl panelControl_Itens;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

		private BriveVan.Componentes.CALTARIXErro.caltarixErro caltarixErro;

		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;

		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Anexos;

		private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Anexo;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;

		private DevExpress.XtraEditors.PanelControl panelControl_Transporte;

		private DevExpress.XtraEditors.PanelControl panelControl_Geral;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;

		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Log;

		private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Log;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;

		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;

		private DevExpress.XtraEditors.PanelControl panelControl_Duplicatas;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;

		private DevExpress.XtraEditors.PanelControl panelControl_Outros;

		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Outros;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;

		private DevExpress.XtraEditors.PanelControl panelControl_Comissao;

		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Comissao;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;

		private DevExpress.XtraEditors.PanelControl panelControl_Exportacao;

		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Exportacao;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
	}
}
