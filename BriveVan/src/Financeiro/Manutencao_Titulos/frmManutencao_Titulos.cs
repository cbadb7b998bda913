/*
 * Hosts a navigation menu of financial views: payable, receivable and combined titles, payable and
 * receivable movements, pivot tables, title templates and data importers. Above the menu sits one
 * shared filter panel. Selecting a view swaps the matching filter control into that panel, sizes
 * it, lets the view build its ribbon commands and loads the view. Refresh requests from filters or
 * views are routed to one of five Atualizar_Dados_* methods. Each of these copies filter values
 * into a fresh business object, runs its query on a worker thread, and then feeds the list view
 * and, when it is showing, its pivot twin. A busy flag shared by each list view and its pivot
 * blocks overlapping refreshes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraBars.Ribbon;

using static BriveVan.Util;

using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Componentes;


using BriveVan.Negocios.Financeiro.Titulo_Pagar;
using BriveVan.Negocios.Financeiro.Movimentacao_Financeira;
using BriveVan.Negocios.Financeiro.Titulo_Receber;
using BriveVan.Negocios.Financeiro.Hibrido;

using BriveVan.Objetos.Std;

using CALTARIX;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Financeiro.Manutencao_Titulos
{
	/// <summary>
	/// Ribbon form whose single page, ribbonPage_Principal, is handed to whichever view is
	/// selected, so each view fills the ribbon with its own commands.
	/// </summary>
	public class frmManutencao_Titulos : RibbonForm
	{
		#region Constantes

		/// <summary>
		/// Filter panel height for the title views (payable, receivable, both, and their pivots);
		/// it matches the 175 the designer gives the panel.
		/// </summary>
		private const int cntFiltros_Height_Titulos = 175;
		/// <summary>
		/// Shorter panel height for the movement views, whose shared filter feeds only filial, two
		/// dates and one flag into the queries below.
		/// </summary>
		private const int cntFiltros_Height_MovFin = 110;

		#endregion

		#region Variáveis

		/// <summary>
		/// Replaced by a new source at the start of every refresh; its token goes both to Task.Run
		/// and into the business object's Atualizar_Grid.
		/// </summary>
		System.Threading.CancellationTokenSource cts;

		/// <summary>
		/// The five business objects are rebuilt on every refresh and kept in fields, because the
		/// list view's Atualizar_Grid is handed the object that holds the freshly loaded data.
		/// </summary>
		private BriveVan.Negocios.Financeiro.Titulo_Pagar.Manutencao_Titulo_Pagar_Sintetico myTitulo_Pagar_Sintetico;
		private BriveVan.Negocios.Financeiro.Movimentacao_Financeira.Movimentacao_Financeira_Pagar myMovimentacao_Financeira_Pagar;
		private BriveVan.Negocios.Financeiro.Titulo_Receber.Manutencao_Titulo_Receber_Sintetico myTitulo_Receber_Sintetico;
		private BriveVan.Negocios.Financeiro.Movimentacao_Financeira.Movimentacao_Financeira_Receber myMovimentacao_Financeira_Receber;
		private BriveVan.Negocios.Financeiro.Hibrido.Manutencao_Titulo_Hibrido_Sintetico myTitulo_Hibrido_Sintetico;


		/// <summary>
		/// Created in the constructor rather than here, because its constructor takes the form and
		/// a field initializer cannot reference this.
		/// </summary>
		private uscManutencao_Titulos_Sintetico_Pagar myUscSintetico_Pagar;
		/// <summary>
		/// One filter instance serves both the payable list and the payable pivot. It is moved into
		/// the shared panel for either view, so filter values persist when switching between them.
		/// </summary>
		private uscManutencao_Titulos_Filtro_Pagar myFiltros_Pagar = new uscManutencao_Titulos_Filtro_Pagar();

		/// <summary>
		/// Payable movement list; like the other views that take the form, it is built in the
		/// constructor.
		/// </summary>
		private uscManutencao_Titulos_Sintetico_MovFin_Pagar myUscMovFin_Pagar;

		private uscManutencao_Titulos_Sintetico_Receber myUscSintetico_Receber;
		/// <summary>
		/// Shared by the receivable list and receivable pivot, in the same way as the payable
		/// filter.
		/// </summary>
		private uscManutencao_Titulos_Filtro_Receber myFiltros_Receber = new uscManutencao_Titulos_Filtro_Receber();

		private uscManutencao_Titulos_Sintetico_MovFin_Receber myUscMovFin_Receber;

		private uscManutencao_Titulos_Sintetico_Hibrido myUscSintetico_Hibrido;
		/// <summary>
		/// Shared by the combined list and combined pivot.
		/// </summary>
		private uscManutencao_Titulos_Filtro_Hibrido myFiltros_Hibrido = new uscManutencao_Titulos_Filtro_Hibrido();
		
		/// <summary>
		/// A single movement filter serves the payable and receivable movement views and both
		/// movement pivots. Its refresh handler picks the side from the currently selected menu
		/// item.
		/// </summary>
		private uscManutencao_Titulos_Filtro_MovFin myFiltros_MovFin = new uscManutencao_Titulos_Filtro_MovFin();

		/// <summary>
		/// Pivot views take no form in their constructors, so they are built here. They run no
		/// query of their own; they are fed from the matching list view's grid.
		/// </summary>
		private uscManutencao_Titulos_Sintetico_Pagar_Pivot myUscSintetico_Pagar_Pivot = new uscManutencao_Titulos_Sintetico_Pagar_Pivot();
		private uscManutencao_Titulos_Sintetico_MovFin_Pagar_Pivot myUscMovFin_Pagar_Pivot = new uscManutencao_Titulos_Sintetico_MovFin_Pagar_Pivot();

		private uscManutencao_Titulos_Sintetico_Receber_Pivot myUscSintetico_Receber_Pivot = new uscManutencao_Titulos_Sintetico_Receber_Pivot();
		private uscManutencao_Titulos_Sintetico_MovFin_Receber_Pivot myUscMovFin_Receber_Pivot = new uscManutencao_Titulos_Sintetico_MovFin_Receber_Pivot();

		private uscManutencao_Titulos_Sintetico_Hibrido_Pivot myUscSintetico_Hibrido_Pivot = new uscManutencao_Titulos_Sintetico_Hibrido_Pivot();

		/// <summary>
		/// Templates view; its Titulos_Gerados event makes the form jump to the payable or
		/// receivable list.
		/// </summary>
		private Modelos.uscManutencao_Titulos_Modelos myUscModelos;

		/// <summary>
		/// Payable import view. Selecting it only builds its ribbon; no refresh handler is wired to
		/// it.
		/// </summary>
		private uscManutencao_Titulos_Importacao myUscImportacao_Pagar = new uscManutencao_Titulos_Importacao();

		/// <summary>
		/// Stays null unless the company customization matches, and only in that case is it added
		/// to the menu.
		/// </summary>
		private BriveVan._Especifico.FENVETOR.Financeiro.uscFinanceiro_Importador_CestaBasica myUsc_FENVETOR_Importacao_CestaBasica;

		#endregion

		#region Construtores

		/// <summary>
		/// Order matters here. InitializeComponent must create the designer controls first, then
		/// the views are built and all handlers wired. Inicializar_Componentes runs last, because
		/// it selects a menu item, which raises CALTARIX_Selecionar and needs the handler in place.
		/// </summary>
		public frmManutencao_Titulos()
		{
			InitializeComponent();

			// These views receive the form itself, which is why they cannot be built in field
			// initializers.
			this.myUscSintetico_Pagar = new uscManutencao_Titulos_Sintetico_Pagar(this);
			this.myUscMovFin_Pagar = new uscManutencao_Titulos_Sintetico_MovFin_Pagar(this);
			this.myUscSintetico_Receber = new uscManutencao_Titulos_Sintetico_Receber(this);
			this.myUscMovFin_Receber = new uscManutencao_Titulos_Sintetico_MovFin_Receber(this);
			this.myUscSintetico_Hibrido = new uscManutencao_Titulos_Sintetico_Hibrido(this);
			this.myUscModelos = new Modelos.uscManutencao_Titulos_Modelos(this);

			// Same customization check as in Inicializar_Componentes, so the importer exists
			// exactly when its menu item is added.
			if (Util.Logon.Empresa.ID_Customizacao == "FENVETOR_ALTEDOR")
			{
				this.myUsc_FENVETOR_Importacao_CestaBasica = new _Especifico.FENVETOR.Financeiro.uscFinanceiro_Importador_CestaBasica();
			}

			// Each branch sets the panel height before adding the filter, shows the panel, builds
			// the view's ribbon on ribbonPage_Principal, then calls Carregar. Branches are tested
			// in order with is, and the first match wins.
			this.caltarixMenu_Navegacao.CALTARIX_Selecionar += (s, e) =>
				{
					// Clears the previous filter, or the access-denied placeholder, so only one
					// control sits in the panel. Controls.Clear does not dispose the removed
					// controls, which lets the same filter instances be added again later.
					this.xtraUserControl_Filtros.Controls.Clear();

					if (e.Controle is uscManutencao_Titulos_Sintetico_Pagar)
					{
						// Title views use 175 pixels; movement branches use 110.
						this.xtraUserControl_Filtros.Height = cntFiltros_Height_Titulos;
						this.xtraUserControl_Filtros.Controls.Add(myFiltros_Pagar);
						this.xtraUserControl_Filtros.Visible = true;

						((uscManutencao_Titulos_Sintetico_Pagar)e.Controle).Criar_Ribbon(ribbonPage_Principal);
						((uscManutencao_Titulos_Sintetico_Pagar)e.Controle).Carregar();
					}
					else if (e.Controle is uscManutencao_Titulos_Sintetico_Pagar_Pivot)
					{
						this.xtraUserControl_Filtros.Height = cntFiltros_Height_Titulos;
						this.xtraUserControl_Filtros.Controls.Add(myFiltros_Pagar);
						this.xtraUserControl_Filtros.Visible = true;

						((uscManutencao_Titulos_Sintetico_Pagar_Pivot)e.Controle).Criar_Ribbon(ribbonPage_Principal);
						((uscManutencao_Titulos_Sintetico_Pagar_Pivot)e.Controle).Carregar();
					}
					else if (e.Controle is uscManutencao_Titulos_Sintetico_MovFin_Pagar)
					{
						// Payable movements use the shared movement filter at the shorter height.
						this.xtraUserControl_Filtros.Height = cntFiltros_Height_MovFin;
						this.xtraUserControl_Filtros.Controls.Add(myFiltros_MovFin);
						this.xtraUserControl_Filtros.Visible = true;

						((uscManutencao_Titulos_Sintetico_MovFin_Pagar)e.Controle).Criar_Ribbon(ribbonPage_Principal);
						((uscManutencao_Titulos_Sintetico_MovFin_Pagar)e.Controle).Carregar();
					}
					else if (e.Controle is uscManutencao_Titulos_Sintetico_MovFin_Pagar_Pivot)
					{
						this.xtraUserControl_Filtros.Height = cntFiltros_Height_MovFin;
						this.xtraUserControl_Filtros.Controls.Add(myFiltros_MovFin);
						this.xtraUserControl_Filtros.Visible = true;

						((uscManutencao_Titulos_Sintetico_MovFin_Pagar_Pivot)e.Controle).Criar_Ribbon(ribbonPage_Principal);
						((uscManutencao_Titulos_Sintetico_MovFin_Pagar_Pivot)e.Controle).Carregar();
					}
					else if (e.Controle is uscManutencao_Titulos_Sintetico_Receber)
					{
						this.xtraUserControl_Filtros.Height = cntFiltros_Height_Titulos;
						this.xtraUserControl_Filtros.Controls.Add(myFiltros_Receber);
						this.xtraUserControl_Filtros.Visible = true;

						((uscManutencao_Titulos_Sintetico_Receber)e.Controle).Criar_Ribbon(ribbonPage_Principal);
						((uscManutencao_Titulos_Sintetico_Receber)e.Controle).Carregar();
					}
					else if (e.Controle is uscManutencao_Titulos_Sintetico_Receber_Pivot)
					{
						this.xtraUserControl_Filtros.Height = cntFiltros_Height_Titulos;
						this.xtraUserControl_Filtros.Controls.Add(myFiltros_Receber);
						this.xtraUserControl_Filtros.Visible = true;

						((uscManutencao_Titulos_Sintetico_Receber_Pivot)e.Controle).Criar_Ribbon(ribbonPage_Principal);
						((uscManutencao_Titulos_Sintetico_Receber_Pivot)e.Controle).Carregar();
					}
					else if (e.Controle is uscManutencao_Titulos_Sintetico_Hibrido)
					{
						this.xtraUserControl_Filtros.Height = cntFiltros_Height_Titulos;
						this.xtraUserControl_Filtros.Controls.Add(myFiltros_Hibrido);
						this.xtraUserControl_Filtros.Visible = true;

						((uscManutencao_Titulos_Sintetico_Hibrido)e.Controle).Criar_Ribbon(ribbonPage_Principal);
						((uscManutencao_Titulos_Sintetico_Hibrido)e.Controle).Carregar();
					}
					else if (e.Controle is uscManutencao_Titulos_Sintetico_Hibrido_Pivot)
					{
						this.xtraUserControl_Filtros.Height = cntFiltros_Height_Titulos;
						this.xtraUserControl_Filtros.Controls.Add(myFiltros_Hibrido);
						this.xtraUserControl_Filtros.Visible = true;

						((uscManutencao_Titulos_Sintetico_Hibrido_Pivot)e.Controle).Criar_Ribbon(ribbonPage_Principal);
						((uscManutencao_Titulos_Sintetico_Hibrido_Pivot)e.Controle).Carregar();
					}
					else if (e.Controle is uscManutencao_Titulos_Sintetico_MovFin_Receber)
					{
						this.xtraUserControl_Filtros.Height = cntFiltros_Height_MovFin;
						this.xtraUserControl_Filtros.Controls.Add(myFiltros_MovFin);
						this.xtraUserControl_Filtros.Visible = true;

						((uscManutencao_Titulos_Sintetico_MovFin_Receber)e.Controle).Criar_Ribbon(ribbonPage_Principal);
						((uscManutencao_Titulos_Sintetico_MovFin_Receber)e.Controle).Carregar();
					}
					else if (e.Controle is uscManutencao_Titulos_Sintetico_MovFin_Receber_Pivot)
					{
						this.xtraUserControl_Filtros.Height = cntFiltros_Height_MovFin;
						this.xtraUserControl_Filtros.Controls.Add(myFiltros_MovFin);
						this.xtraUserControl_Filtros.Visible = true;

						((uscManutencao_Titulos_Sintetico_MovFin_Receber_Pivot)e.Controle).Criar_Ribbon(ribbonPage_Principal);
						((uscManutencao_Titulos_Sintetico_MovFin_Receber_Pivot)e.Controle).Carregar();
					}
					else if (e.Controle is Modelos.uscManutencao_Titulos_Modelos)
					{
						// Templates need no filter, so the panel is hidden instead of cleared and
						// sized; Carregar is called with null here.
						this.xtraUserControl_Filtros.Visible = false;

						((Modelos.uscManutencao_Titulos_Modelos)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
						((Modelos.uscManutencao_Titulos_Modelos)e.Controle).Carregar(null);
					}
					else if (e.Controle is uscManutencao_Titulos_Importacao)
					{
						// The importer only gets its ribbon; no Carregar call is made for it.
						this.xtraUserControl_Filtros.Visible = false;

						((uscManutencao_Titulos_Importacao)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
					}
					else if (e.Controle is _Especifico.FENVETOR.Financeiro.uscFinanceiro_Importador_FolhaPagto)
					{
						// Hides the filter panel and builds the ribbon, as for the other
						// importers.
						this.xtraUserControl_Filtros.Visible = false;
						((_Especifico.FENVETOR.Financeiro.uscFinanceiro_Importador_FolhaPagto)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
					}
					else if (e.Controle is _Especifico.FENVETOR.Financeiro.uscFinanceiro_Importador_CestaBasica)
					{
						this.xtraUserControl_Filtros.Visible = false;
						((_Especifico.FENVETOR.Financeiro.uscFinanceiro_Importador_CestaBasica)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
					}

					return;

				};

			// The filter's refresh only acts when the payable list or payable pivot is the
			// selected item. It passes string.Empty where view-raised refreshes pass
			// e.ID_Item_Selecionado.
			this.myFiltros_Pagar.CALTARIX_Atualizar_Grid += (s, e) =>
			{
				if (this.caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_Titulos_Sintetico_Pagar ||
					this.caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_Titulos_Sintetico_Pagar_Pivot)
				{
					this.Atualizar_Dados_Sintetico_Pagar(string.Empty);
				}

				return;
			};

			// Because the movement filter is shared, the selected item decides the side. For
			// example, with "Movimentações a Receber" selected, Atualizar_Dados_MovFin_Receber
			// runs; with any non-movement item selected, nothing happens.
			this.myFiltros_MovFin.CALTARIX_Atualizar_Grid += (s, e) =>
			{
				if (this.caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_Titulos_Sintetico_MovFin_Pagar ||
					this.caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_Titulos_Sintetico_MovFin_Pagar_Pivot)
				{
					this.Atualizar_Dados_MovFin_Pagar(string.Empty);
				}
				else if (this.caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_Titulos_Sintetico_MovFin_Receber ||
					this.caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_Titulos_Sintetico_MovFin_Receber_Pivot)
				{
					this.Atualizar_Dados_MovFin_Receber(string.Empty);
				}

				return;
			};

			// Receivable filter refresh, limited to the receivable list and pivot.
			this.myFiltros_Receber.CALTARIX_Atualizar_Grid += (s, e) =>
			{
				if (this.caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_Titulos_Sintetico_Receber ||
					this.caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_Titulos_Sintetico_Receber_Pivot)
				{
					this.Atualizar_Dados_Sintetico_Receber(string.Empty);
				}

				return;
			};

			// Combined filter refresh, limited to the combined list and pivot.
			this.myFiltros_Hibrido.CALTARIX_Atualizar_Grid += (s, e) =>
			{
				if (this.caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_Titulos_Sintetico_Hibrido ||
					this.caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_Titulos_Sintetico_Hibrido_Pivot)
				{
					this.Atualizar_Dados_Sintetico_Hibrido(string.Empty);
				}

				return;
			};



			// Refreshes raised by a view carry e.ID_Item_Selecionado through to the list view's
			// Atualizar_Grid.
			this.myUscSintetico_Pagar.CALTARIX_Atualizar_Grid += (s, e) =>
			{
				this.Atualizar_Dados_Sintetico_Pagar(e.ID_Item_Selecionado);

				return;
			};

			// A pivot-raised refresh calls the same method as its list, since the pivot's data is
			// taken from the list grid after the list reloads.
			this.myUscSintetico_Pagar_Pivot.CALTARIX_Atualizar_Grid += (s, e) =>
			{
				this.Atualizar_Dados_Sintetico_Pagar(e.ID_Item_Selecionado);

				return;
			};

			// Payable movement refresh, forwarding the selected item ID.
			this.myUscMovFin_Pagar.CALTARIX_Atualizar_Grid += (s, e) =>
			{
				this.Atualizar_Dados_MovFin_Pagar(e.ID_Item_Selecionado);

				return;
			};

			// Pivot refresh routed to the list method, as for the payable pivot.
			this.myUscMovFin_Pagar_Pivot.CALTARIX_Atualizar_Grid += (s, e) =>
			{
				this.Atualizar_Dados_MovFin_Pagar(e.ID_Item_Selecionado);

				return;
			};

			// Receivable list refresh, forwarding the selected item ID.
			this.myUscSintetico_Receber.CALTARIX_Atualizar_Grid += (s, e) =>
			{
				this.Atualizar_Dados_Sintetico_Receber(e.ID_Item_Selecionado);

				return;
			};

			// Receivable pivot refresh goes through the receivable list method.
			this.myUscSintetico_Receber_Pivot.CALTARIX_Atualizar_Grid += (s, e) =>
			{
				this.Atualizar_Dados_Sintetico_Receber(e.ID_Item_Selecionado);

				return;
			};

			// Receivable movement refresh, forwarding the selected item ID.
			this.myUscMovFin_Receber.CALTARIX_Atualizar_Grid += (s, e) =>
			{
				this.Atualizar_Dados_MovFin_Receber(e.ID_Item_Selecionado);

				return;
			};

			// Receivable movement pivot refresh goes through the list method.
			this.myUscMovFin_Receber_Pivot.CALTARIX_Atualizar_Grid += (s, e) =>
			{
				this.Atualizar_Dados_MovFin_Receber(e.ID_Item_Selecionado);

				return;
			};

			// Combined list refresh, forwarding the selected item ID.
			this.myUscSintetico_Hibrido.CALTARIX_Atualizar_Grid += (s, e) =>
			{
				this.Atualizar_Dados_Sintetico_Hibrido(e.ID_Item_Selecionado);

				return;
			};

			// Combined pivot refresh goes through the combined list method.
			this.myUscSintetico_Hibrido_Pivot.CALTARIX_Atualizar_Grid += (s, e) =>
			{
				this.Atualizar_Dados_Sintetico_Hibrido(e.ID_Item_Selecionado);

				return;
			};

			// After templates generate titles, the menu switches to the payable or receivable
			// list. That selection raises CALTARIX_Selecionar, which calls Carregar on the list.
			// Pagar is tested first, so if both flags are true only the payable list is shown.
			this.myUscModelos.Titulos_Gerados += (s, e) =>
				{
					if (e.Pagar)
					{
						this.caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(this.myUscSintetico_Pagar);
					}
					else if (e.Receber)
					{
						this.caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(this.myUscSintetico_Receber);
					}
					return;
				};

			// Must stay last; see the constructor's ordering note.
			this.Inicializar_Componentes();

			return;
		}
        #endregion

        #region Métodos

        /// <summary>
        /// Builds the menu with items enabled by the user's permissions, then selects a starting
        /// view.
        /// </summary>
        private void Inicializar_Componentes()
		{
			// Placeholder shown in the filter panel until a selection handler clears it. When no
			// item is selected at the end of this method, it stays visible.
			var myUscAcessoNegando = new uscAcessoNegado();
			myUscAcessoNegando.Dock = DockStyle.Fill;
			this.xtraUserControl_Filtros.Controls.Add(myUscAcessoNegando);

			// Fill docking lets each filter take whatever height the selection handler gives the
			// panel.
			this.myFiltros_Pagar.Dock = DockStyle.Fill;
			this.myFiltros_Receber.Dock = DockStyle.Fill;
			this.myFiltros_MovFin.Dock = DockStyle.Fill;
			this.myFiltros_Hibrido.Dock = DockStyle.Fill;

			// All ten list and pivot views receive the same panel instance.
			this.myUscSintetico_Pagar.CALTARIX_Painel_Filtros = this.xtraUserControl_Filtros;
			this.myUscSintetico_Pagar_Pivot.CALTARIX_Painel_Filtros = this.xtraUserControl_Filtros;
			this.myUscMovFin_Pagar.CALTARIX_Painel_Filtros = this.xtraUserControl_Filtros;
			this.myUscMovFin_Pagar_Pivot.CALTARIX_Painel_Filtros = this.xtraUserControl_Filtros;
			this.myUscSintetico_Receber.CALTARIX_Painel_Filtros = this.xtraUserControl_Filtros;
			this.myUscSintetico_Receber_Pivot.CALTARIX_Painel_Filtros = this.xtraUserControl_Filtros;
			this.myUscMovFin_Receber.CALTARIX_Painel_Filtros = this.xtraUserControl_Filtros;
			this.myUscMovFin_Receber_Pivot.CALTARIX_Painel_Filtros = this.xtraUserControl_Filtros;
			this.myUscSintetico_Hibrido.CALTARIX_Painel_Filtros = this.xtraUserControl_Filtros;
			this.myUscSintetico_Hibrido_Pivot.CALTARIX_Painel_Filtros = this.xtraUserControl_Filtros;

			// Both flags start false. If the permission check throws, every menu item below is
			// added disabled and no view is selected.
			bool bUsuarioPossuiPermissao_Pagar = false;
			bool bUsuarioPossuiPermissao_Receber = false;

			ConexaoSqlClient objConexao = null;
			try
			{
				// A dedicated connection used only for the two permission checks and closed in
				// finally if it is open.
				objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

				// Payable and receivable permissions are checked separately; combinations of them
				// decide each item below.
				bUsuarioPossuiPermissao_Pagar = Util.Seguranca.Possui_Acesso(objConexao, "DRTV_FIN_CONTAS_PAGAR");
				bUsuarioPossuiPermissao_Receber = Util.Seguranca.Possui_Acesso(objConexao, "DRTV_FIN_CONTAS_RECEBER");
			}
			catch (Exception ex)
			{
				// The error is reported with this form as owner, and construction continues with
				// both permissions false.
				caltarixErro myCaltarixErro = new caltarixErro();
				myCaltarixErro.CALTARIX_Processar_Erro(ex, this);
			}
			finally
			{
				// The connection is null if its constructor threw, so it is checked before reading
				// its state.
				if (objConexao != null)
				{
					if (objConexao.Estado_Conexao == ConnectionState.Open)
					{
						objConexao.Fechar();
					}
				}
			}

			// Groups and items are added between BeginUpdate and EndUpdate.
			caltarixMenu_Navegacao.CALTARIX_BeginUpdate();

			// CALTARIX_Adicionar_Item returns an object whose Enabled property is set straight
			// from the permission flags.
			this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Títulos", null, true);
			this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Contas a Pagar", this.myUscSintetico_Pagar, this.svgImageCollection["Topa"].CALTARIX_GetImage(20, 20)).Enabled = bUsuarioPossuiPermissao_Pagar;
			this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Contas a Receber", this.myUscSintetico_Receber, this.svgImageCollection["Tore"].CALTARIX_GetImage(20, 20)).Enabled = bUsuarioPossuiPermissao_Receber;
			// The combined view needs both permissions. For example, a user with only payable
			// access gets payable items, templates and the payable import enabled, while
			// receivable and combined items stay disabled.
			this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Ambos (Pagar e Receber)", this.myUscSintetico_Hibrido, this.svgImageCollection["sort"].CALTARIX_GetImage(20, 20)).Enabled = bUsuarioPossuiPermissao_Pagar && bUsuarioPossuiPermissao_Receber;
			this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Movimentações Financeiras", null, true);
			this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("A Pagar", this.myUscMovFin_Pagar, this.svgImageCollection["currency"].CALTARIX_GetImage(16, 16)).Enabled = bUsuarioPossuiPermissao_Pagar;
			this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("A Receber", this.myUscMovFin_Receber, this.svgImageCollection["currency"].CALTARIX_GetImage(16, 16)).Enabled = bUsuarioPossuiPermissao_Receber;
			this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Tabelas Dinâmicas", null, true);
			this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Títulos a Pagar", this.myUscSintetico_Pagar_Pivot, this.svgImageCollection["fieldheaderspivottable"].CALTARIX_GetImage(16, 16)).Enabled = bUsuarioPossuiPermissao_Pagar;
			this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Movimentações a Pagar", this.myUscMovFin_Pagar_Pivot, this.svgImageCollection["fieldheaderspivottable"].CALTARIX_GetImage(16, 16)).Enabled = bUsuarioPossuiPermissao_Pagar;
			this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Títulos a Receber", this.myUscSintetico_Receber_Pivot, this.svgImageCollection["fieldheaderspivottable"].CALTARIX_GetImage(16, 16)).Enabled = bUsuarioPossuiPermissao_Receber;
			this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Movimentações a Receber", this.myUscMovFin_Receber_Pivot, this.svgImageCollection["fieldheaderspivottable"].CALTARIX_GetImage(16, 16)).Enabled = bUsuarioPossuiPermissao_Receber;
			this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Títulos (Ambos)", this.myUscSintetico_Hibrido_Pivot, this.svgImageCollection["fieldheaderspivottable"].CALTARIX_GetImage(16, 16)).Enabled = bUsuarioPossuiPermissao_Pagar && bUsuarioPossuiPermissao_Receber;
			this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Modelos", null, true);
			// Templates need either permission.
			this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Modelos de Títulos", this.myUscModelos, this.svgImageCollection["adddatasource"].CALTARIX_GetImage(20, 20)).Enabled = bUsuarioPossuiPermissao_Pagar || bUsuarioPossuiPermissao_Receber;
			this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Importação de Dados", null, true);
			this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Titulos a Pagar", this.myUscImportacao_Pagar, this.svgImageCollection["exporttoxlsx"].CALTARIX_GetImage(20, 20)).Enabled = bUsuarioPossuiPermissao_Pagar;
			// Mirrors the constructor check; the importer field is non-null exactly when this
			// branch runs, and its item follows the payable permission.
			if (Util.Logon.Empresa.ID_Customizacao == "FENVETOR_ALTEDOR")
			{
				this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Cesta Basica", this.myUsc_FENVETOR_Importacao_CestaBasica, this.svgImageCollection["exporttoxlsx"].CALTARIX_GetImage(20, 20)).Enabled = bUsuarioPossuiPermissao_Pagar;
			}

			caltarixMenu_Navegacao.CALTARIX_EndUpdate();

			caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
			caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;
			// Widens the menu by 30 relative to its current width.
			caltarixMenu_Navegacao.CALTARIX_Largura_Menu += 30;

			// The starting view prefers payable, falls back to receivable, and selects nothing
			// when the user has neither permission. Selecting raises CALTARIX_Selecionar, which
			// fills the filter panel and loads the view.
			if (bUsuarioPossuiPermissao_Pagar)
			{
				caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(this.myUscSintetico_Pagar);
			}
			else if (bUsuarioPossuiPermissao_Receber)
			{
				caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(this.myUscSintetico_Receber);
			}

			// The status bar is hidden for this form.
			this.ribbonStatusBar.Visible = false;

			return;
		}

		/// <summary>
		/// An async void refresh, called from event handlers. It runs on the UI thread up to the
		/// await, runs the query on a worker thread, and then resumes on the UI thread to update
		/// the grids. A null result means success; any other result goes to
		/// Util.Erros.Processar_Erro. The busy flags are cleared in finally whatever the outcome.
		/// </summary>
		public async void Atualizar_Dados_Sintetico_Pagar(string sID_Item_Selecionado)
		{
			// Only the list view's flag is checked, but both list and pivot are set below. A
			// refresh from either control is therefore dropped while one is already running, for
			// example when the refresh button is pressed twice.
			if (this.myUscSintetico_Pagar.CALTARIX_Trabalhando) { return; }

			this.myUscSintetico_Pagar.CALTARIX_Trabalhando = true;
			this.myUscSintetico_Pagar_Pivot.CALTARIX_Trabalhando = true;

			ConexaoSqlClient objConexao = null;
			try
			{
				// The connection is passed to the business object and closed in finally only after
				// the awaited query finishes.
				objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

				// A new business object on every refresh means filter values from earlier runs
				// never linger; each filter property is copied again from myFiltros_Pagar.
				this.myTitulo_Pagar_Sintetico = new Manutencao_Titulo_Pagar_Sintetico(Util.Sessao.Sessao_Atual, objConexao);
				this.myTitulo_Pagar_Sintetico.Filtros.Filial = myFiltros_Pagar.Filial;
				this.myTitulo_Pagar_Sintetico.Filtros.Texto_Parcial_Documento = myFiltros_Pagar.Texto_Parcial_Documento;
				this.myTitulo_Pagar_Sintetico.Filtros.Texto_Parcial_Descricao = myFiltros_Pagar.Texto_Parcial_Descricao;
				this.myTitulo_Pagar_Sintetico.Filtros.Texto_Parcial_Observacoes = myFiltros_Pagar.Texto_Parcial_Observacoes;
				this.myTitulo_Pagar_Sintetico.Filtros.Texto_Parcial_Beneficiario = myFiltros_Pagar.Texto_Parcial_Beneficiario;
				this.myTitulo_Pagar_Sintetico.Filtros.Tipo_Data = myFiltros_Pagar.Tipo_Data;
				this.myTitulo_Pagar_Sintetico.Filtros.Fornecedores_SQL_IN = myFiltros_Pagar.Fornecedores_SQL_IN;
				this.myTitulo_Pagar_Sintetico.Filtros.Data_Preenchida = myFiltros_Pagar.Data_Preenchida;
				this.myTitulo_Pagar_Sintetico.Filtros.Data_Inicial = myFiltros_Pagar.Data_Inicial;
				this.myTitulo_Pagar_Sintetico.Filtros.Data_Final = myFiltros_Pagar.Data_Final;
				this.myTitulo_Pagar_Sintetico.Filtros.Apenas_Posicao_Parcial = myFiltros_Pagar.Apenas_Posicao_Parcial;
				this.myTitulo_Pagar_Sintetico.Filtros.Apenas_Posicao_Pendentes = myFiltros_Pagar.Apenas_Posicao_Pendentes;
				this.myTitulo_Pagar_Sintetico.Filtros.Apenas_Posicao_Liquidado = myFiltros_Pagar.Apenas_Posicao_Liquidado;
				this.myTitulo_Pagar_Sintetico.Filtros.Conta_Fluxo_Caixa = myFiltros_Pagar.Conta_Fluxo_Caixa;
				this.myTitulo_Pagar_Sintetico.Filtros.Centros_Custo_SQL_IN = myFiltros_Pagar.Centro_Custo_SQL_IN;
				this.myTitulo_Pagar_Sintetico.Filtros.Tipo_Pagamento = myFiltros_Pagar.Tipo_Pagamento;
				this.myTitulo_Pagar_Sintetico.Filtros.Carteira = myFiltros_Pagar.Carteira;
				this.myTitulo_Pagar_Sintetico.Filtros.Desdobramento = myFiltros_Pagar.Desdobramento;
				this.myTitulo_Pagar_Sintetico.Filtros.Faixa_Valor_Tipo = myFiltros_Pagar.Faixa_Valor_Tipo;
				this.myTitulo_Pagar_Sintetico.Filtros.Faixa_Valor = myFiltros_Pagar.Faixa_Valor;
				this.myTitulo_Pagar_Sintetico.Filtros.Faixa_Valor_Variacao = myFiltros_Pagar.Faixa_Valor_Variacao;

				// A fresh token source for this run; the previous source held in cts is simply
				// replaced.
				cts = new System.Threading.CancellationTokenSource();
				var token = cts.Token;

				// Task.Run receives the token as well. If the token is already cancelled, the task
				// never starts and the await throws.
				var result = await System.Threading.Tasks.Task.Run(() =>
				{
					return myTitulo_Pagar_Sintetico.Atualizar_Grid(token);
				}, token);

				if (result == null)
				{
					// The list view is always refreshed, even when the pivot is showing, because
					// the pivot is built from the list grid's DataSet.
					this.myUscSintetico_Pagar.Atualizar_Grid(this.myTitulo_Pagar_Sintetico, sID_Item_Selecionado);

					// The pivot is rebuilt only when it is the selected item; when the list itself
					// is showing, the pivot is left as it is.
					if (this.caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado == this.myUscSintetico_Pagar_Pivot)
					{
						this.myUscSintetico_Pagar_Pivot.Atualizar_Grid(myUscSintetico_Pagar.GridView_Sintetico.CALTARIX_Pegar_DataSet(), this.myUscSintetico_Pagar.GridView_Sintetico);
					}
				}
				else
				{
					// Errors returned by the business object are reported without an owner form.
					Util.Erros.Processar_Erro(result, null);
				}

			}
			finally
			{
				// The connection is closed only if it was created and is still open.
				if (objConexao != null)
				{
					if (objConexao.Estado_Conexao == ConnectionState.Open)
					{
						objConexao.Fechar();
					}
				}

				// Clearing both flags in finally keeps an exception from blocking all later
				// refreshes of this pair.
				this.myUscSintetico_Pagar.CALTARIX_Trabalhando = false;
				this.myUscSintetico_Pagar_Pivot.CALTARIX_Trabalhando = false;
			}

			return;
		}

		/// <summary>
		/// Same flow as the payable refresh, using the receivable filter and objects.
		/// </summary>
		public async void Atualizar_Dados_Sintetico_Receber(string sID_Item_Selecionado)
		{
			if (this.myUscSintetico_Receber.CALTARIX_Trabalhando) { return; }

			this.myUscSintetico_Receber.CALTARIX_Trabalhando = true;
			this.myUscSintetico_Receber_Pivot.CALTARIX_Trabalhando = true;

			ConexaoSqlClient objConexao = null;
			try
			{
				objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

				this.myTitulo_Receber_Sintetico = new Manutencao_Titulo_Receber_Sintetico(Util.Sessao.Sessao_Atual, objConexao);
				this.myTitulo_Receber_Sintetico.Filtros.Filial = myFiltros_Receber.Filial;
				this.myTitulo_Receber_Sintetico.Filtros.Texto_Parcial_Documento = myFiltros_Receber.Texto_Parcial_Documento;
				this.myTitulo_Receber_Sintetico.Filtros.Texto_Parcial_Descricao = myFiltros_Receber.Texto_Parcial_Descricao;
				this.myTitulo_Receber_Sintetico.Filtros.Texto_Parcial_Observacoes = myFiltros_Receber.Texto_Parcial_Observacoes;
				// The receivable filter uses Texto_Parcial_Pagador in place of the beneficiary
				// text, and it has no cost-center filter.
				this.myTitulo_Receber_Sintetico.Filtros.Texto_Parcial_Pagador = myFiltros_Receber.Texto_Parcial_Pagador;
				this.myTitulo_Receber_Sintetico.Filtros.Tipo_Data = myFiltros_Receber.Tipo_Data;
				// The receivable filter exposes its party list as Fornecedores_SQL_IN, which feeds
				// the business filter's Clientes_SQL_IN.
				this.myTitulo_Receber_Sintetico.Filtros.Clientes_SQL_IN = myFiltros_Receber.Fornecedores_SQL_IN;
				this.myTitulo_Receber_Sintetico.Filtros.Data_Preenchida = myFiltros_Receber.Data_Preenchida;
				this.myTitulo_Receber_Sintetico.Filtros.Data_Inicial = myFiltros_Receber.Data_Inicial;
				this.myTitulo_Receber_Sintetico.Filtros.Data_Final = myFiltros_Receber.Data_Final;
				this.myTitulo_Receber_Sintetico.Filtros.Apenas_Posicao_Parcial = myFiltros_Receber.Apenas_Posicao_Parcial;
				this.myTitulo_Receber_Sintetico.Filtros.Apenas_Posicao_Pendentes = myFiltros_Receber.Apenas_Posicao_Pendentes;
				this.myTitulo_Receber_Sintetico.Filtros.Apenas_Posicao_Liquidado = myFiltros_Receber.Apenas_Posicao_Liquidado;
				this.myTitulo_Receber_Sintetico.Filtros.Conta_Fluxo_Caixa = myFiltros_Receber.Conta_Fluxo_Caixa;
				this.myTitulo_Receber_Sintetico.Filtros.Tipo_Pagamento = myFiltros_Receber.Tipo_Pagamento;
				this.myTitulo_Receber_Sintetico.Filtros.Carteira = myFiltros_Receber.Carteira;
				this.myTitulo_Receber_Sintetico.Filtros.Desdobramento = myFiltros_Receber.Desdobramento;
				this.myTitulo_Receber_Sintetico.Filtros.Faixa_Valor_Tipo = myFiltros_Receber.Faixa_Valor_Tipo;
				this.myTitulo_Receber_Sintetico.Filtros.Faixa_Valor = myFiltros_Receber.Faixa_Valor;
				this.myTitulo_Receber_Sintetico.Filtros.Faixa_Valor_Variacao = myFiltros_Receber.Faixa_Valor_Variacao;

				// A new token source per run, as in the payable refresh.
				cts = new System.Threading.CancellationTokenSource();
				var token = cts.Token;

				var result = await System.Threading.Tasks.Task.Run(() =>
				{
					return myTitulo_Receber_Sintetico.Atualizar_Grid(token);
				}, token);

				// A null result means success; otherwise the result is passed to Processar_Erro.
				if (result == null)
				{
					this.myUscSintetico_Receber.Atualizar_Grid(this.myTitulo_Receber_Sintetico, sID_Item_Selecionado);

					// The receivable pivot is refreshed from the list grid only while the pivot is
					// selected.
					if (this.caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado == this.myUscSintetico_Receber_Pivot)
					{
						this.myUscSintetico_Receber_Pivot.Atualizar_Grid(myUscSintetico_Receber.GridView_Sintetico.CALTARIX_Pegar_DataSet(), this.myUscSintetico_Receber.GridView_Sintetico);
					}
				}
				else
				{
					Util.Erros.Processar_Erro(result, null);
				}
			}
			finally
			{
				// Closes the connection and releases both busy flags even on exception.
				if (objConexao != null)
				{
					if (objConexao.Estado_Conexao == ConnectionState.Open)
					{
						objConexao.Fechar();
					}
				}

				this.myUscSintetico_Receber.CALTARIX_Trabalhando = false;
				this.myUscSintetico_Receber_Pivot.CALTARIX_Trabalhando = false;
			}

			return;
		}

		/// <summary>
		/// Same flow for the combined view, which carries both payable and receivable titles.
		/// </summary>
		public async void Atualizar_Dados_Sintetico_Hibrido(string sID_Item_Selecionado)
		{
			if (this.myUscSintetico_Hibrido.CALTARIX_Trabalhando) { return; }

			this.myUscSintetico_Hibrido.CALTARIX_Trabalhando = true;
			this.myUscSintetico_Hibrido_Pivot.CALTARIX_Trabalhando = true;

			ConexaoSqlClient objConexao = null;
			try
			{
				objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

				this.myTitulo_Hibrido_Sintetico = new Manutencao_Titulo_Hibrido_Sintetico(Util.Sessao.Sessao_Atual, objConexao);
				this.myTitulo_Hibrido_Sintetico.Filtros.Filial = myFiltros_Hibrido.Filial;
				this.myTitulo_Hibrido_Sintetico.Filtros.Texto_Parcial_Documento = myFiltros_Hibrido.Texto_Parcial_Documento;
				this.myTitulo_Hibrido_Sintetico.Filtros.Texto_Parcial_Descricao = myFiltros_Hibrido.Texto_Parcial_Descricao;
				this.myTitulo_Hibrido_Sintetico.Filtros.Texto_Parcial_Observacoes = myFiltros_Hibrido.Texto_Parcial_Observacoes;
				// A single party text, Texto_Parcial_Parte, replaces the beneficiary and payer
				// texts; no party list or cost-center filter is copied.
				this.myTitulo_Hibrido_Sintetico.Filtros.Texto_Parcial_Parte = myFiltros_Hibrido.Texto_Parcial_Parte;
				this.myTitulo_Hibrido_Sintetico.Filtros.Tipo_Data = myFiltros_Hibrido.Tipo_Data;
				this.myTitulo_Hibrido_Sintetico.Filtros.Data_Preenchida = myFiltros_Hibrido.Data_Preenchida;
				this.myTitulo_Hibrido_Sintetico.Filtros.Data_Inicial = myFiltros_Hibrido.Data_Inicial;
				this.myTitulo_Hibrido_Sintetico.Filtros.Data_Final = myFiltros_Hibrido.Data_Final;
				this.myTitulo_Hibrido_Sintetico.Filtros.Apenas_Posicao_Parcial = myFiltros_Hibrido.Apenas_Posicao_Parcial;
				this.myTitulo_Hibrido_Sintetico.Filtros.Apenas_Posicao_Pendentes = myFiltros_Hibrido.Apenas_Posicao_Pendentes;
				this.myTitulo_Hibrido_Sintetico.Filtros.Apenas_Posicao_Liquidado = myFiltros_Hibrido.Apenas_Posicao_Liquidado;
				this.myTitulo_Hibrido_Sintetico.Filtros.Conta_Fluxo_Caixa = myFiltros_Hibrido.Conta_Fluxo_Caixa;
				this.myTitulo_Hibrido_Sintetico.Filtros.Tipo_Pagamento = myFiltros_Hibrido.Tipo_Pagamento;
				this.myTitulo_Hibrido_Sintetico.Filtros.Carteira = myFiltros_Hibrido.Carteira;
				this.myTitulo_Hibrido_Sintetico.Filtros.Desdobramento = myFiltros_Hibrido.Desdobramento;
				this.myTitulo_Hibrido_Sintetico.Filtros.Faixa_Valor_Tipo = myFiltros_Hibrido.Faixa_Valor_Tipo;
				this.myTitulo_Hibrido_Sintetico.Filtros.Faixa_Valor = myFiltros_Hibrido.Faixa_Valor;
				this.myTitulo_Hibrido_Sintetico.Filtros.Faixa_Valor_Variacao = myFiltros_Hibrido.Faixa_Valor_Variacao;

				// A new token source per run.
				cts = new System.Threading.CancellationTokenSource();
				var token = cts.Token;

				var result = await System.Threading.Tasks.Task.Run(() =>
				{
					return myTitulo_Hibrido_Sintetico.Atualizar_Grid(token);
				}, token);

				// A null result means success, as in the other refreshes.
				if (result == null)
				{
					this.myUscSintetico_Hibrido.Atualizar_Grid(this.myTitulo_Hibrido_Sintetico, sID_Item_Selecionado);

					if (this.caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado == this.myUscSintetico_Hibrido_Pivot)
					{
						// Unlike the other four methods, this one casts GridView_Sintetico to a
						// DevExpress GridView before reading its DataSet.
						this.myUscSintetico_Hibrido_Pivot.Atualizar_Grid(((DevExpress.XtraGrid.Views.Grid.GridView)myUscSintetico_Hibrido.GridView_Sintetico).CALTARIX_Pegar_DataSet(), this.myUscSintetico_Hibrido.GridView_Sintetico);
					}
				}
				else
				{
					Util.Erros.Processar_Erro(result, null);
				}
			}
			finally
			{
				// Closes the connection and releases both busy flags even on exception.
				if (objConexao != null)
				{
					if (objConexao.Estado_Conexao == ConnectionState.Open)
					{
						objConexao.Fechar();
					}
				}

				this.myUscSintetico_Hibrido.CALTARIX_Trabalhando = false;
				this.myUscSintetico_Hibrido_Pivot.CALTARIX_Trabalhando = false;
			}

			return;
		}

		/// <summary>
		/// Movement refresh for payables, reading only filial, dates and the
		/// Apenas_Moviment_Quitacao_Estorno flag from the shared movement filter.
		/// </summary>
		public async void Atualizar_Dados_MovFin_Pagar(string sID_Item_Selecionado)
		{
			// Guard shared with the movement pivot; a second request while one is running is
			// dropped.
			if (this.myUscMovFin_Pagar.CALTARIX_Trabalhando) { return; }

			this.myUscMovFin_Pagar.CALTARIX_Trabalhando = true;
			this.myUscMovFin_Pagar_Pivot.CALTARIX_Trabalhando = true;

			ConexaoSqlClient objConexao = null;
			try
			{
				objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

				// A fresh movement object per refresh, filled from the shared movement filter.
				this.myMovimentacao_Financeira_Pagar = new Movimentacao_Financeira_Pagar(Util.Sessao.Sessao_Atual, objConexao);
				this.myMovimentacao_Financeira_Pagar.Filtros.Filial = this.myFiltros_MovFin.Filial;
				this.myMovimentacao_Financeira_Pagar.Filtros.Data_Inicial = myFiltros_MovFin.Data_Inicial;
				this.myMovimentacao_Financeira_Pagar.Filtros.Data_Final = myFiltros_MovFin.Data_Final;
				this.myMovimentacao_Financeira_Pagar.Filtros.Apenas_Moviment_Quitacao_Estorno = myFiltros_MovFin.Apenas_Movimento_Quitacao_Estorno;

				// A new token source per run.
				cts = new System.Threading.CancellationTokenSource();
				var token = cts.Token;

				var result = await System.Threading.Tasks.Task.Run(() =>
				{
					return myMovimentacao_Financeira_Pagar.Atualizar_Grid(token);
				}, token);

				if (result == null)
				{
					// The movement list is updated first, because the pivot is fed from its grid.
					this.myUscMovFin_Pagar.Atualizar_Grid(this.myMovimentacao_Financeira_Pagar, sID_Item_Selecionado);

					// The movement pivot is refreshed only while it is selected.
					if (this.caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado == this.myUscMovFin_Pagar_Pivot)
					{
						this.myUscMovFin_Pagar_Pivot.Atualizar_Grid(myUscMovFin_Pagar.GridView_Sintetico.CALTARIX_Pegar_DataSet(), this.myUscMovFin_Pagar.GridView_Sintetico);
					}
				}
				else
				{
					Util.Erros.Processar_Erro(result, null);
				}
			}
			finally
			{
				// Closes the connection and releases both busy flags even on exception.
				if (objConexao != null)
				{
					if (objConexao.Estado_Conexao == ConnectionState.Open)
					{
						objConexao.Fechar();
					}
				}

				this.myUscMovFin_Pagar.CALTARIX_Trabalhando = false;
				this.myUscMovFin_Pagar_Pivot.CALTARIX_Trabalhando = false;
			}

			return;
		}

		/// <summary>
		/// The receivable side of the movement refresh; it reads the same shared filter values as
		/// the payable side.
		/// </summary>
		public async void Atualizar_Dados_MovFin_Receber(string sID_Item_Selecionado)
		{
			if (this.myUscMovFin_Receber.CALTARIX_Trabalhando) { return; }

			this.myUscMovFin_Receber.CALTARIX_Trabalhando = true;
			this.myUscMovFin_Receber_Pivot.CALTARIX_Trabalhando = true;

			ConexaoSqlClient objConexao = null;
			try
			{
				objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

				// The same four movement filter values, copied into the receivable business
				// object.
				this.myMovimentacao_Financeira_Receber = new Movimentacao_Financeira_Receber(Util.Sessao.Sessao_Atual, objConexao);
				this.myMovimentacao_Financeira_Receber.Filtros.Filial = this.myFiltros_MovFin.Filial;
				this.myMovimentacao_Financeira_Receber.Filtros.Data_Inicial = myFiltros_MovFin.Data_Inicial;
				this.myMovimentacao_Financeira_Receber.Filtros.Data_Final = myFiltros_MovFin.Data_Final;
				this.myMovimentacao_Financeira_Receber.Filtros.Apenas_Moviment_Quitacao_Estorno = myFiltros_MovFin.Apenas_Movimento_Quitacao_Estorno;

				// A new token source per run.
				cts = new System.Threading.CancellationTokenSource();
				var token = cts.Token;

				var result = await System.Threading.Tasks.Task.Run(() =>
				{
					return myMovimentacao_Financeira_Receber.Atualizar_Grid(token);
				}, token);

				if (result == null)
				{
					// The list is updated first, then the pivot if it is selected.
					this.myUscMovFin_Receber.Atualizar_Grid(this.myMovimentacao_Financeira_Receber, sID_Item_Selecionado);

					if (this.caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado == this.myUscMovFin_Receber_Pivot)
					{
						this.myUscMovFin_Receber_Pivot.Atualizar_Grid(myUscMovFin_Receber.GridView_Sintetico.CALTARIX_Pegar_DataSet(), this.myUscMovFin_Receber.GridView_Sintetico);
					}
				}
				else
				{
					Util.Erros.Processar_Erro(result, null);
				}
			}
			finally
			{
				// Closes the connection and releases both busy flags even on exception.
				if (objConexao != null)
				{
					if (objConexao.Estado_Conexao == ConnectionState.Open)
					{
						objConexao.Fechar();
					}
				}

				this.myUscMovFin_Receber.CALTARIX_Trabalhando = false;
				this.myUscMovFin_Receber_Pivot.CALTARIX_Trabalhando = false;
			}

			return;
		}
        #endregion

        #region Componentes genéricos
        /// <summary>
        /// When called with disposing true, disposes the designer container that owns the image
        /// collection, then lets the base form dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmManutencao_Titulos));
			this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
			this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
			this.caltarixMenu_Navegacao = new BriveVan.Componentes.CALTARIXMenu_Navegacao();
			this.xtraUserControl_Filtros = new DevExpress.XtraEditors.XtraUserControl();
			this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
			((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
			this.SuspendLayout();
			// 
			// ribbon
			// 
			// 
			// 
			// 
			this.ribbon.ExpandCollapseItem.Id = 0;
			this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem});
			this.ribbon.Location = new System.Drawing.Point(0, 0);
			this.ribbon.MaxItemId = 1;
			this.ribbon.Name = "ribbon";
			this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
			this.ribbon.Size = new System.Drawing.Size(1086, 158);
			this.ribbon.StatusBar = this.ribbonStatusBar;
			// 
			// ribbonPage_Principal
			// 
			this.ribbonPage_Principal.Name = "ribbonPage_Principal";
			this.ribbonPage_Principal.Text = "Principal";
			// 
			// ribbonStatusBar
			// 
			this.ribbonStatusBar.Location = new System.Drawing.Point(0, 740);
			this.ribbonStatusBar.Name = "ribbonStatusBar";
			this.ribbonStatusBar.Ribbon = this.ribbon;
			this.ribbonStatusBar.Size = new System.Drawing.Size(1086, 24);
			// 
			// caltarixMenu_Navegacao
			// 
			this.caltarixMenu_Navegacao.Dock = System.Windows.Forms.DockStyle.Fill;
			this.caltarixMenu_Navegacao.Location = new System.Drawing.Point(0, 333);
			this.caltarixMenu_Navegacao.Name = "caltarixMenu_Navegacao";
			this.caltarixMenu_Navegacao.Size = new System.Drawing.Size(1086, 407);
			this.caltarixMenu_Navegacao.TabIndex = 8;
			// 
			// xtraUserControl_Filtros
			// 
			this.xtraUserControl_Filtros.Dock = System.Windows.Forms.DockStyle.Top;
			this.xtraUserControl_Filtros.Location = new System.Drawing.Point(0, 158);
			this.xtraUserControl_Filtros.Name = "xtraUserControl_Filtros";
			this.xtraUserControl_Filtros.Size = new System.Drawing.Size(1086, 175);
			this.xtraUserControl_Filtros.TabIndex = 12;
			// 
			// svgImageCollection
			// 
			this.svgImageCollection.Add("piepoints", "image://svgimages/dashboards/piepoints.svg");
			this.svgImageCollection.Add("payment", "image://svgimages/outlook inspired/payment.svg");
			this.svgImageCollection.Add("business_dollarcircled", "image://svgimages/icon builder/business_dollarcircled.svg");
			this.svgImageCollection.Add("adddatasource", "image://svgimages/spreadsheet/adddatasource.svg");
			this.svgImageCollection.Add("exporttoxlsx", "image://svgimages/export/exporttoxlsx.svg");
			this.svgImageCollection.Add("Tore", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection.Tore"))));
			this.svgImageCollection.Add("Topa", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection.Topa"))));
			this.svgImageCollection.Add("fieldheaderspivottable", "image://svgimages/spreadsheet/fieldheaderspivottable.svg");
			this.svgImageCollection.Add("currency", "image://svgimages/dashboards/currency.svg");
			this.svgImageCollection.Add("sort", "image://svgimages/snap/sort.svg");
			// 
			// frmManutencao_Titulos
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1086, 764);
			this.Controls.Add(this.caltarixMenu_Navegacao);
			this.Controls.Add(this.xtraUserControl_Filtros);
			this.Controls.Add(this.ribbon);
			this.Controls.Add(this.ribbonStatusBar);
			this.Name = "frmManutencao_Titulos";
			this.Ribbon = this.ribbon;
			this.StatusBar = this.ribbonStatusBar;
			this.Text = "Manutenção de Títulos";
			((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		/// <summary>
		/// Designer container; the SVG image collection is created with it as owner.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
		private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
		/// <summary>
		/// Hosts the views; its selected item drives every routing decision in this form.
		/// </summary>
		private BriveVan.Componentes.CALTARIXMenu_Navegacao caltarixMenu_Navegacao;
		/// <summary>
		/// The shared filter panel, docked at the top above the menu, whose content and height
		/// change on each selection.
		/// </summary>
		private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Filtros;
		/// <summary>
		/// Holds the icons looked up by key when menu items are added.
		/// </summary>
		private DevExpress.Utils.SvgImageCollection svgImageCollection;

		#endregion

	}
}
