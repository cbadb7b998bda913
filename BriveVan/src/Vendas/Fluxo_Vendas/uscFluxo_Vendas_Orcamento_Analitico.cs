/*
 * Shows quotation items in a DevExpress grid and runs a ribbon of actions on the quotations behind
 * the selected rows. The host form builds the control with its owner form. It calls Carregar once
 * to wire the options bar and saved layouts, Criar_Ribbon to add buttons to a ribbon page, and
 * Atualizar_Grid whenever it has new data. Focus, selection and filter changes, new data and
 * ribbon creation all lead to Gerenciar_Ribbon, which enables buttons from the quotation keys of
 * the selected rows. Actions that may change data do not reload the grid themselves. They raise
 * CALTARIX_Atualizar_Grid with a key to refocus, and the host answers by calling Atualizar_Grid
 * again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CALTARIX.Resources;
using static CALTARIX.Winforms.Util;
using BriveVan.Componentes.Extensoes;
using BriveVan.CRM.FollowUp;
using BriveVan.Negocios.Vendas;
using BriveVan.Negocios.Vendas.Orcamento;
using BriveVan.Objetos;
using BriveVan.Vendas.Fluxo_Vendas.Orcamento.Posicao;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace BriveVan.Vendas.Fluxo_Vendas
{
	/// <summary>
	/// Stacks three docked parts: the filter host at the top, the options panel below it, and the
	/// grid filling the rest. ToolboxItem(false) keeps the control out of the designer toolbox.
	/// </summary>
	[ToolboxItem(false)]
	public class uscFluxo_Vendas_Orcamento_Analitico : UserControl
	{
		/// <summary>
		/// Parsed with Guid.Parse when layouts load, so it must stay a valid GUID string. A
		/// different value selects a different set of saved layouts.
		/// </summary>
		const string myGrid_Layout_ID = "761857C0-3351-49FD-BBC2-9B89EAF23D67";

		#region === Variáveis/Controles de Formulário ===

		/// <summary>
		/// Owner form passed to the acceptance, room separation, detail and new-quotation screens.
		/// </summary>
		Form myOwner;
		/// <summary>
		/// Ribbon of the page given to Criar_Ribbon. It is null until then, and every lookup of a
		/// button by name in Gerenciar_Ribbon goes through it.
		/// </summary>
		DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
		/// <summary>
		/// Kept by Criar_Ribbon so Gerenciar_Ribbon can reach the acceptance button without a name
		/// lookup.
		/// </summary>
		DevExpress.XtraBars.BarButtonItem myBotao_Aceite;
		/// <summary>
		/// Holds the room separation button, or null when Criar_Ribbon did not create it.
		/// </summary>
		DevExpress.XtraBars.BarButtonItem myBotao_Ambientes;
		/// <summary>
		/// These three shortcut buttons are enabled only when the key list holds exactly one entry,
		/// yet their click handlers read the focused row.
		/// </summary>
		DevExpress.XtraBars.BarButtonItem myBotao_Atalhos_Cliente;
		DevExpress.XtraBars.BarButtonItem myBotao_Atalhos_Info_Orcamento;
		DevExpress.XtraBars.BarButtonItem myBotao_Atalhos_Info_Cliente;

		/// <summary>
		/// Guards Carregar so that Inicializar_Componentes runs at most once for each instance.
		/// </summary>
		bool myCarregado;
		#endregion Variáveis

		#region === Controles ===

		/// <summary>
		/// True shows the progress panel over the grid and false hides it. The getter reports
		/// whether that panel is showing.
		/// </summary>
		public Boolean CALTARIX_Trabalhando
		{
			get { return gridControl_Analitico.CALTARIX_Trabalhando_ProgressPanel(); }
			set
			{
				if (value == true) { gridControl_Analitico.CALTARIX_Trabalho_Iniciar_ProgressPanel(); }
				else { gridControl_Analitico.CALTARIX_Trabalho_Descansar_ProgressPanel(); }
			}
		}

		/// <summary>
		/// Backing field for the hosted filter panel. It stays null until the host assigns one.
		/// </summary>
		uscFluxo_Vendas_Orcamento_Filtro myUsc_Filtro;
		/// <summary>
		/// Setting this replaces whatever filter panel was hosted before. The host holds only this
		/// one control.
		/// </summary>
		public uscFluxo_Vendas_Orcamento_Filtro CALTARIX_Painel_Filtros
		{
			set
			{
				myUsc_Filtro = value;

				// Clearing first leaves at most one filter control inside the host panel.
				xtraUserControl_Filtro.Controls.Clear();
				xtraUserControl_Filtro.Controls.Add(myUsc_Filtro);

			}
			get { return myUsc_Filtro; }
		}

		/// <summary>
		/// Asks the host to reload the data. The args carry the key that the reloaded grid should
		/// try to refocus.
		/// </summary>
		public event EventHandler<Componentes.Util.CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid;

		/// <summary>
		/// Last data object given to Atualizar_Grid. Its Itens list is the grid's data source.
		/// </summary>
		Manutencao_Orcamento_Analitico myAnalitico;
		/// <summary>
		/// Exposes the view so the host can read or adjust the grid directly.
		/// </summary>
		public GridView GridView_Analitico
		{
			get { return gridView_Analitico; }
		}
		#endregion Controles

		#region === Construtor ===
		/// <summary>
		/// Only stores the owner and wires grid events. Grid options, layouts and ribbon buttons
		/// wait for Carregar and Criar_Ribbon.
		/// </summary>
		public uscFluxo_Vendas_Orcamento_Analitico(Form owner)
		{

			myOwner = owner;

			// Must run before the handlers below, because it creates gridView_Analitico.
			InitializeComponent();

			// Button states must follow any change in focus, selection or filter, because each can
			// change which rows the key lists are read from.
			gridView_Analitico.FocusedRowChanged += (s, e) => { Gerenciar_Ribbon(); };
			gridView_Analitico.SelectionChanged += (s, e) => { Gerenciar_Ribbon(); };
			gridView_Analitico.ColumnFilterChanged += (s, e) => { Gerenciar_Ribbon(); };

			// Fires for every cell, and each cell of a row reads the same colour value, so the
			// whole row gets one back colour.
			gridView_Analitico.RowCellStyle += (s, e) =>
			{
				// GridCol_bupo_color holds a Win32 colour value, which ColorTranslator.FromWin32
				// reads with red in the low byte, so 255 paints the row red. Zero or a negative
				// value leaves the default back colour. A null cell converts to 0 and also leaves
				// the default.
				Int32 iCor = Convert.ToInt32(gridView_Analitico.GetRowCellValue(e.RowHandle, "GridCol_bupo_color"));

				if (iCor > 0)
				{
					e.Appearance.BackColor = ColorTranslator.FromWin32(iCor);
				}
			};

		}
		#endregion Construtor

		#region === Métodos ===

		#region === UI ===

		/// <summary>
		/// Binds the options bar to the grid, loads the saved layouts, forwards refresh requests
		/// and applies the grid's look. Carregar guards it so that it runs at most once.
		/// </summary>
		private void Inicializar_Componentes()
		{

			// The designer leaves this null, so the options bar only controls the grid from here
			// on.
			caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Analitico;
			// Offers column, expand, collapse, export and print buttons. Mark, unmark, edit and
			// process stay hidden.
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;

			// Hands the options bar the panel that holds the filter control.
			caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(xtraUserControl_Filtro);

			// Saved layouts are loaded by this fixed key together with the logged-in user.
			caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(uscFluxo_Vendas_Orcamento_Analitico.myGrid_Layout_ID), Util.Logon.Usuario_Logado);
			// Applying a saved layout can hide the second seller column again, so the check reruns
			// after every layout. The call below covers the layout loaded just above.
			caltarixOpcoesGridView_Principal.CALTARIX_Layout_Aplicado += (s, e) => { Exibir_Vendedor_2(); };
			Exibir_Vendedor_2();

			// Refresh requests from the grid options bar reach this control's subscribers with the
			// same arguments.
			caltarixOpcoesGridView_Principal.CALTARIX_Atualizar_Grid += (s, e) => { if (CALTARIX_Atualizar_Grid != null) CALTARIX_Atualizar_Grid(this, e); };

			// Makes the grid read-only, with selection checkboxes, an auto filter row, a search
			// panel, a group panel and a footer. Headers wrap but rows do not.
			gridView_Analitico.CALTARIX_Ajustar_UI(new Componentes.Extensoes.ExtGridView.GridView_Atributos
			{
				Editavel = DevExpress.Utils.DefaultBoolean.False,

				Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
				Quebrar_Linha_Row = false,

				Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,

				Exibir_Checkbox_Selecao = true,
				Exibir_Foco_Na_Selecao = true,
				Exibir_Painel_Busca = true,
				Permitir_Filtrar_Coluna = true
			}
			);

			// Sets button states once the grid options are in place.
			Gerenciar_Ribbon();

		}

		/// <summary>
		/// Only ever shows the Vendedor 2 column, and only for quotations that require a second
		/// seller. It never hides the column.
		/// </summary>
		private void Exibir_Vendedor_2()
		{

			// The column is only forced when the restriction for quotations returns something
			// other than an empty string.
			Boolean bVendedor2Forcado = string.Empty != Restricao_Vendedor.Fluxo_Vendedor_Forcado(Restricao_Vendedor.eDocumento.Orcamento);
			if (!bVendedor2Forcado) { return; }

			// A column that is already visible keeps the position the user or layout gave it.
			if (gridColumn_Vendedor_2.Visible) { return; }


			gridColumn_Vendedor_2.Visible = true;
			// Places it right after Vendedor 1 only when that column is visible. Otherwise the
			// grid's default position is kept.
			if (gridColumn_Vendedor.Visible)
			{
				// Example: with Vendedor 1 at visible index 4, Vendedor 2 goes to index 5, and the
				// columns from there move one place right.
				gridColumn_Vendedor_2.VisibleIndex = gridColumn_Vendedor.VisibleIndex + 1;
			}
		}

		/// <summary>
		/// Can be called any number of times. Only the first call initializes the control.
		/// </summary>
		public void Carregar()
		{
			// Initialization runs only once, because Inicializar_Componentes subscribes handlers
			// with +=. Calling it again would run each layout and refresh handler twice.
			if (!this.myCarregado) { this.Inicializar_Componentes(); }
			// Set after the call, so if Inicializar_Componentes throws, the flag stays false and
			// the next call tries again.
			this.myCarregado = true;

		}

		#endregion
		#region === Dados ===

		/// <summary>
		/// Binds objAnalitico.Itens to the grid, tries to refocus one item row, and then refreshes
		/// the buttons. objAnalitico must not be null, because its Itens list is read directly.
		/// </summary>
		public void Atualizar_Grid(Manutencao_Orcamento_Analitico objAnalitico, String sID_Item_Selecionado)
		{

			//Caso o sID_Item_Selecionado esteja vazio, pegar o atual.
			//Isso garante que a grade da o foco ao mesmo registro após a atualizacao caso o parametro NAO seja informado.
			if ((String.IsNullOrWhiteSpace(sID_Item_Selecionado) && (gridView_Analitico.FocusedRowHandle >= 0)))
			{
				// A null focused key cell makes ToString throw. The fallback is an empty key,
				// which skips the refocus.
				try { sID_Item_Selecionado = gridView_Analitico.GetFocusedRowCellValue("GridCol_Pkey_Item").ToString(); }
				catch { sID_Item_Selecionado = string.Empty; }
			}

			//Atualizar Grid
			this.myAnalitico = objAnalitico;
			// Replacing the data source resets focus, which is why the focused item key is
			// captured above, before this line.
			gridControl_Analitico.DataSource = myAnalitico.Itens;

			//Tentar dar o foco no registro informado.
			if (!String.IsNullOrWhiteSpace(sID_Item_Selecionado))
			{
				// Walks row handles 0 to RowCount - 1 and stops at the first match. If the item is
				// filtered out or gone, no row matches and the grid keeps whatever focus it set
				// itself.
				for (Int32 i = 0; i < gridView_Analitico.RowCount; i++)
				{
					// Every row must carry a non-null GridCol_Pkey_Item here, or ToString throws.
					if (gridView_Analitico.GetRowCellValue(i, "GridCol_Pkey_Item").ToString() == sID_Item_Selecionado)
					{
						// Example: if the key sits at row handle 3, focus moves there and the loop
						// stops after four checks.
						gridView_Analitico.FocusedRowHandle = i;
						break;
					}
				}
			}

			//Gerenciar Ribbon
			Gerenciar_Ribbon();

		}

		#endregion Dados

		#region === Métodos-Integração Fluxo ===

		/// <summary>
		/// Enables each button from the keys of the selected rows. When the list repeats a key
		/// (three entries of one quotation give Count 3 and a distinct count of 1), Detalhes and
		/// Anexos turn off, while Posição, Aceite, Ambientes, Follow-up and Gerar Pedido stay on.
		/// </summary>
		private void Gerenciar_Ribbon()
		{
			// Any exception is swallowed, for example while myRibbonControl is still null before
			// Criar_Ribbon runs. Buttons after the failing line keep their previous state.
			try
			{
				//Ribbon só desabilita com painel de progresso, do contrário, sempre deixar habilitado.
				myRibbonControl.Enabled = true;

				// No selection gives an empty list with Count 0, which turns off every button
				// below that depends on the count.
				List<String> lstKeys_Orc = gridView_Analitico.CALTARIX_Pegar_Chaves("GridCol_ID_Orcamento");

				BriveVan.Componentes.Extensoes.ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Detalhes").Enabled = (lstKeys_Orc.Count == 1);
				BriveVan.Componentes.Extensoes.ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Anexos").Enabled = (lstKeys_Orc.Count == 1);
				// Follow-up accepts any number of keys. Its click handler picks the single or the
				// multi form from the count.
				BriveVan.Componentes.Extensoes.ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Evento_Follow_Up").Enabled = (lstKeys_Orc.Count >= 1);

				// These three buttons need exactly one entry in the key list, but their handlers
				// act on the focused row.
				foreach (DevExpress.XtraBars.BarButtonItem oBarButton in new DevExpress.XtraBars.BarButtonItem[] { this.myBotao_Atalhos_Cliente, this.myBotao_Atalhos_Info_Orcamento, this.myBotao_Atalhos_Info_Cliente })
				{
					// These fields stay null until Criar_Ribbon creates the buttons, so they are
					// skipped until then.
					if (oBarButton != null) { oBarButton.Enabled = (lstKeys_Orc.Count == 1); }
				}


				DevExpress.XtraBars.BarButtonItem oBotao_Gerar_Pedido = BriveVan.Componentes.Extensoes.ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Gerar_Pedido");
				// This button is not created in Criar_Ribbon, so the lookup may find nothing, and
				// the null check covers that.
				if (oBotao_Gerar_Pedido != null) { oBotao_Gerar_Pedido.Enabled = (lstKeys_Orc.Count >= 1); }

				// Example: keys {10, 10, 12} give a distinct count of 2, so Posição is off, while
				// {10, 10} gives 1 and turns it on.
				BriveVan.Componentes.Extensoes.ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Posicao").Enabled = (lstKeys_Orc.Distinct().Count() == 1);

				// Aceite and Ambientes follow the same one-distinct-quotation rule as Posição.
				foreach (DevExpress.XtraBars.BarButtonItem oBarButton in new DevExpress.XtraBars.BarButtonItem[] { this.myBotao_Aceite, this.myBotao_Ambientes })
				{
					// myBotao_Ambientes is null when the older-system branch in Criar_Ribbon
					// skipped it, and the null check leaves it out.
					if (oBarButton != null) { oBarButton.Enabled = (lstKeys_Orc.Distinct().Count() == 1); }
				}

				// The custom report buttons get the same key list to set their own enabled state.
				caltarixCustomRPT.Gerenciar_Ribbon(lstKeys_Orc);

			}
			catch { }
		}

		/// <summary>
		/// Must run before button management has any effect, because it stores the ribbon that
		/// Gerenciar_Ribbon looks buttons up in.
		/// </summary>
		public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
		{
			// Each call replaces the ribbon that Gerenciar_Ribbon searches for buttons.
			myRibbonControl = objRibbonPage.Ribbon;

			// Reset before the groups are built, because this button is only created when the
			// older system screens are not in use.
			myBotao_Ambientes = null;

			#region Principal
			DevExpress.XtraBars.Ribbon.RibbonPageGroup grupoRibbonPage_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
			// Every group created in this method gets the same "##" tag.
			grupoRibbonPage_Principal.Tag = "##";

			// Gerenciar_Ribbon never changes Novo, so it stays usable with nothing selected.
			grupoRibbonPage_Principal.CALTARIX_Criar_Botao_Novo().ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ObjBotao_Novo_ItemClick);
			grupoRibbonPage_Principal.CALTARIX_Criar_Botao_Detalhes().ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ObjBotao_Detalhes_ItemClick);
			#endregion

			#region Impressão

			DevExpress.XtraBars.Ribbon.RibbonPageGroup grupoRibbonPage_Impressao = objRibbonPage.CALTARIX_Criar_Grupo("Impressões", "ribbonPageGroup_Impressao");
			grupoRibbonPage_Impressao.Tag = "##";

			caltarixCustomRPT.Criar_Botoes(grupoRibbonPage_Impressao, typeof(uscFluxo_Vendas_Orcamento_Sintetico).FullName, "");
			// Single-key printing prints the focused row's quotation. Procedure-mode printing is
			// only allowed through.
			caltarixCustomRPT.CALTARIX_Imprimir_Modo_SingleKey += new EventHandler<Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT.CALTARIXImprimirEventArgs>(CaltarixCustomRPT_CALTARIX_Imprimir_Modo_SingleKey);
			caltarixCustomRPT.CALTARIX_Imprimir_Modo_Procedure += new EventHandler<Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT.CALTARIXImprimirEventArgs>(CaltarixCustomRPT_CALTARIX_Imprimir_Modo_Procedure);

			#endregion Impressão

			#region Avançado
			//Criar Grupo RibbonPage Botões Avançados
			DevExpress.XtraBars.Ribbon.RibbonPageGroup grupoRibbonPage_Avancado = objRibbonPage.CALTARIX_Criar_Grupo("Avançado", "ribbonPageGroup_Avancado");
			grupoRibbonPage_Avancado.Tag = "##";

			// Gerenciar_Ribbon finds this button by the name barButtonItem_Posicao, so the two
			// names must match.
			grupoRibbonPage_Avancado.CALTARIX_Criar_Botao("Alterar Posição", "barButtonItem_Posicao", svgImageCollection["charttype_pie"]).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ObjBotao_Posicao_ItemClick);

			DevExpress.XtraBars.BarButtonItem oBotao_Documentos_Anexos = grupoRibbonPage_Avancado.CALTARIX_Criar_Botao_Anexos();
			// Stays disabled until Gerenciar_Ribbon finds exactly one key.
			oBotao_Documentos_Anexos.Enabled = false;
			oBotao_Documentos_Anexos.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ObjBotao_Anexos_ItemClick);

			grupoRibbonPage_Avancado.CALTARIX_Criar_Botao_Evento_FollowUp().ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ObjBotao_Eventos_ItemClick);

			// Kept in myBotao_Aceite because Gerenciar_Ribbon enables it through the field, not by
			// its name.
			DevExpress.XtraBars.BarButtonItem oBotao_Orcamento_Aceite = myBotao_Aceite = grupoRibbonPage_Avancado.CALTARIX_Criar_Botao("Confirmar Aceite", "barButtonItem_Aceite_Orcamento", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null, false, false); ;
			oBotao_Orcamento_Aceite.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ObjBotao_Aceite_ItemClick);

			// Submenu that gathers Aceite and, in the newer screens, Ambientes.
			DevExpress.XtraBars.BarSubItem oBotao_Opcoes = grupoRibbonPage_Avancado.CALTARIX_Criar_BarSubItem("Outras Funções", "barSubItem_Opcoes", CALTARIX.Resources.Packs._148705_Essential_Collection_SVG._148705_menu_2);

			// The acceptance button is reached through the Outras Funções submenu.
			oBotao_Opcoes.AddItem(oBotao_Orcamento_Aceite);


			//Fast Track - Somente Sistema Novo
			if (!Util.Navegacao_Rapida.Vendas_Telas_Sistema_Anterior())
			{
				DevExpress.XtraBars.BarButtonItem oBotao_Orcamento_Por_Ambiente = myBotao_Ambientes = grupoRibbonPage_Avancado.CALTARIX_Criar_Botao("Separação por Ambientes", "barButtonItem_Ambientes_Orcamento", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null, false, false);
				oBotao_Orcamento_Por_Ambiente.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ObjBotao_Ambientes_ItemClick);

				// Placed in the same Outras Funções submenu, after Aceite.
				oBotao_Opcoes.AddItem(oBotao_Orcamento_Por_Ambiente);
			}
			#endregion

			#region Atalhos
			DevExpress.XtraBars.Ribbon.RibbonPageGroup grupoRibbonPage_Atalhos = objRibbonPage.CALTARIX_Criar_Grupo("Atalhos", "ribbonPageGroup_Atalhos");
			grupoRibbonPage_Atalhos.Tag = "##";

			// Created in the Atalhos group and then placed inside the Navegação Rápida submenu
			// below.
			myBotao_Atalhos_Cliente = grupoRibbonPage_Atalhos.CALTARIX_Criar_Botao("Abrir Cadastro do Cliente do Orçamento", "barButtonItem_Atalhos_Cliente", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null, false, false);
			myBotao_Atalhos_Cliente.ItemClick += (s, e) =>
			{
				// With no focused row the shortcut does nothing. With several rows selected it
				// still uses only the focused one.
				if (gridView_Analitico.FocusedRowHandle < 0) { return; }
				Util.Navegacao_Rapida.Abrir_Cadastro_Cliente_Do_Documento(gridView_Analitico.GetFocusedRowCellValue("GridCol_Cliente_Pkey").ToString());
			};

			DevExpress.XtraBars.BarSubItem oBarSubItem_Navegacao_Rapida = grupoRibbonPage_Atalhos.CALTARIX_Criar_BarSubItem("Navegação Rápida", "barSubItem_Atalhos", svgImageCollection["hyperlink"]);
			oBarSubItem_Navegacao_Rapida.AddItem(myBotao_Atalhos_Cliente);


			myBotao_Atalhos_Info_Orcamento = grupoRibbonPage_Atalhos.CALTARIX_Criar_Botao("Do Orçamento", "barButtonItem_Atalhos_Info_Orcamento", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null, false, false);
			myBotao_Atalhos_Info_Orcamento.ItemClick += (s, e) =>
			{
				if (gridView_Analitico.FocusedRowHandle < 0) { return; }
				// Opens the information centre for the focused row's quotation Pkey.
				Util.Navegacao_Rapida.Abrir_Central_Informacoes_Orcamento(gridView_Analitico.GetFocusedRowCellValue("GridCol_Pkey_Orcamento").ToString());
			};

			myBotao_Atalhos_Info_Cliente = grupoRibbonPage_Atalhos.CALTARIX_Criar_Botao("Do Cliente", "barButtonItem_Atalhos_Info_Cli", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null, false, false);
			myBotao_Atalhos_Info_Cliente.ItemClick += (s, e) =>
			{
				if (gridView_Analitico.FocusedRowHandle < 0) { return; }
				Util.Navegacao_Rapida.Abrir_Central_Informacoes_Cliente(gridView_Analitico.GetFocusedRowCellValue("GridCol_Cliente_Pkey").ToString(), true, true);
			};

			// Puts the quotation and client information buttons together in one submenu.
			DevExpress.XtraBars.BarSubItem oBarSubItem_Central = grupoRibbonPage_Atalhos.CALTARIX_Criar_BarSubItem("Central de Informações", "barSubItem_Central", svgImageCollection["functionsinformation"]);
			oBarSubItem_Central.AddItem(myBotao_Atalhos_Info_Orcamento);
			oBarSubItem_Central.AddItem(myBotao_Atalhos_Info_Cliente);
			#endregion Atalhos

			//Criar Grupo RibbonPage Fechar
			DevExpress.XtraBars.Ribbon.RibbonPageGroup ObjGrupoRibbonPage_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
			ObjGrupoRibbonPage_Fechar.Tag = "##";


			// Closes the form that contains this control, so Fechar ends the whole screen and not
			// just the grid.
			ObjGrupoRibbonPage_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += delegate (object e, DevExpress.XtraBars.ItemClickEventArgs s) { ParentForm.Close(); };

			// Brings the new buttons in line with the current selection. Anexos, for example,
			// starts disabled until this runs.
			Gerenciar_Ribbon();
		}

		/// <summary>
		/// The only thing this procedure-mode print handler does is clear the cancel flag.
		/// </summary>
		private void CaltarixCustomRPT_CALTARIX_Imprimir_Modo_Procedure(object sender, Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT.CALTARIXImprimirEventArgs e)
		{
			// Procedure-mode printing is never cancelled from this screen.
			e.Cancelar = false;
		}

		private void CaltarixCustomRPT_CALTARIX_Imprimir_Modo_SingleKey(object sender, Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT.CALTARIXImprimirEventArgs e)
		{

			// Single-key printing uses only the focused row's quotation. With no focused row,
			// nothing is printed.
			if (gridView_Analitico.FocusedRowHandle < 0) { return; }

			// The focused row's quotation Pkey is the single key handed to the print routine.
			String sPkey_Orcamento = gridView_Analitico.GetFocusedRowCellValue("GridCol_Pkey_Orcamento").ToString();

			// The last argument names this handler, e.g.
			// "BriveVan.Vendas.Fluxo_Vendas.uscFluxo_Vendas_Orcamento_Analitico.CaltarixCustomRPT_CALTARIX_Imprimir_Modo_SingleKey()".
			Util_Venda_Impressao.Imprimir_Orcamento(e, sPkey_Orcamento, GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()");
		}

		private void ObjBotao_Posicao_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{

			// Needs one distinct quotation among the selected rows and a focused row. Otherwise it
			// returns silently.
			List<String> lstKeys_Orc = gridView_Analitico.CALTARIX_Pegar_Chaves("GridCol_Pkey_Orcamento").Distinct().ToList();
			if ((lstKeys_Orc.Count != 1) || gridView_Analitico.FocusedRowHandle < 0) { return; }

			// A refresh is requested only when Trocar_Posicao returns true.
			if (frmOrcamento_Posicao.Trocar_Posicao(lstKeys_Orc[0]))
			{
				Componentes.Util.CALTARIX_Atualizar_GridEventArgs oCALTARIX_Atualizar_GridEventArgs = new Componentes.Util.CALTARIX_Atualizar_GridEventArgs();
				// The focused item key goes with the refresh request so the reloaded grid can
				// refocus the same item.
				oCALTARIX_Atualizar_GridEventArgs.ID_Item_Selecionado = gridView_Analitico.GetFocusedRowCellValue("GridCol_Pkey_Item").ToString();
				if (CALTARIX_Atualizar_Grid != null) CALTARIX_Atualizar_Grid(this, oCALTARIX_Atualizar_GridEventArgs);
			}

		}

		private void ObjBotao_Aceite_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{

			// Acceptance works on the numeric ID column, not the Pkey. The single ID must convert
			// with Convert.ToInt32.
			List<String> lstKeys_Orc = gridView_Analitico.CALTARIX_Pegar_Chaves("GridCol_ID_Orcamento").Distinct().ToList();
			// Unlike Posição, a selection spanning several quotations or having no focused row
			// shows a warning instead of returning silently.
			if ((lstKeys_Orc.Count != 1) || gridView_Analitico.FocusedRowHandle < 0) { Util.Mensagem.Exibir_Aviso("Selecione itens de um orçamento só para confirmar o aceite."); return; }

			Util.Trabalho.Iniciar();
			// Example: keys {"57", "57"} reduce to {"57"}, and the dialog receives quotation 57 as
			// an Int32. A non-numeric key makes Convert.ToInt32 throw.
			if (frmVenda_Aceite.Exibir(myOwner, Venda_Aceite.eDocumento.Orcamento, Convert.ToInt32(lstKeys_Orc[0])))
			{
				Componentes.Util.CALTARIX_Atualizar_GridEventArgs oCALTARIX_Atualizar_GridEventArgs = new Componentes.Util.CALTARIX_Atualizar_GridEventArgs();
				oCALTARIX_Atualizar_GridEventArgs.ID_Item_Selecionado = gridView_Analitico.GetFocusedRowCellValue("GridCol_Pkey_Item").ToString();
				if (CALTARIX_Atualizar_Grid != null) CALTARIX_Atualizar_Grid(this, oCALTARIX_Atualizar_GridEventArgs);
			}
		}

		private void ObjBotao_Ambientes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{

			// Room separation works on the Pkey of the one quotation in the selection.
			List<string> lstKeys_Orc = gridView_Analitico.CALTARIX_Pegar_Chaves("GridCol_Pkey_Orcamento").Distinct().ToList<string>();
			if ((lstKeys_Orc.Count != 1) || gridView_Analitico.FocusedRowHandle < 0) { Util.Mensagem.Exibir_Aviso("Selecione itens de um orçamento só para separar por ambientes."); return; }

			// Opens the room separation screen for that Pkey and requests a refresh only when it
			// returns true.
			if (frmVenda_Ambientes.Exibir_Pelo_Fluxo(myOwner, lstKeys_Orc[0]))
			{
				Componentes.Util.CALTARIX_Atualizar_GridEventArgs oCALTARIX_Atualizar_GridEventArgs = new Componentes.Util.CALTARIX_Atualizar_GridEventArgs();
				oCALTARIX_Atualizar_GridEventArgs.ID_Item_Selecionado = gridView_Analitico.GetFocusedRowCellValue("GridCol_Pkey_Item").ToString();
				if (CALTARIX_Atualizar_Grid != null) CALTARIX_Atualizar_Grid(this, oCALTARIX_Atualizar_GridEventArgs);
			}
		}

		private void ObjBotao_Anexos_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Attachments follow the focused row only, whatever else is selected.
			if (gridView_Analitico.FocusedRowHandle < 0) { return; }

			String sPkey_Orcamento = gridView_Analitico.GetFocusedRowCellValue("GridCol_Pkey_Orcamento").ToString();
			// A null ID cell converts to 0, while a non-numeric value throws.
			Int32 oID_Orc = Convert.ToInt32(gridView_Analitico.GetFocusedRowCellValue("GridCol_ID_Orcamento"));
			// Errors come back as a returned exception instead of being thrown, and go to the
			// shared error handler.
			Exception exErro = Util_Orcamento.Exibir_Drive(new clsOrcamento(Util.Sessao.Sessao_Atual) { Pkey = sPkey_Orcamento, ID = oID_Orc });
			if (exErro != null) { Util.Erros.Processar_Erro(exErro); }
		}


		private void ObjBotao_Eventos_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// One quotation key opens the single-quotation browser and several open the
			// multi-quotation form. An empty list opens neither.
			Util.Trabalho.Iniciar();

			// Unlike Posição and Aceite, duplicates are kept here. Two selected items of one
			// quotation give Count 2 and open the multi form with the same Pkey twice.
			List<string> arrPkey_Orcamento = gridView_Analitico.CALTARIX_Pegar_Chaves("GridCol_Pkey_Orcamento");
			if (arrPkey_Orcamento.Count == 1)
			{
				// Builds the quotation object with a null session and only its Pkey set.
				frmEvento_FollowUp_Browser frmAgenda = new frmEvento_FollowUp_Browser(new clsOrcamento(null) { Pkey = arrPkey_Orcamento[0] });
				// Stops the busy indicator before the modal dialog opens, so it is not showing
				// while the dialog is up.
				Util.Trabalho.Descansar();
				frmAgenda.ShowDialog();
			}
			else if (arrPkey_Orcamento.Count > 1)
			{
				List<clsOrcamento> lstOrcamento = new List<clsOrcamento>();
				foreach (string sPkey in arrPkey_Orcamento)
				{
					lstOrcamento.Add(new clsOrcamento(null) { Pkey = sPkey });
				}

				frmEvento_FollowUp_Multi frmAgenda = new frmEvento_FollowUp_Multi(lstOrcamento);
				Util.Trabalho.Descansar();
				frmAgenda.ShowDialog();
			}
		}

		/// <summary>
		/// Opens the detail screen for the focused row's quotation. It does nothing when no row has
		/// focus.
		/// </summary>
		private void ObjBotao_Detalhes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{

			if (gridView_Analitico.FocusedRowHandle < 0) { return; }

			String sPkey_Orcamento = gridView_Analitico.GetFocusedRowCellValue("GridCol_Pkey_Orcamento").ToString();
			// Both keys are read before the detail screen opens, so the refocus target does not
			// depend on the grid's state after the dialog.
			String sItem_Selecionado_pkey = gridView_Analitico.GetFocusedRowCellValue("GridCol_Pkey_Item").ToString();

			Boolean bSalvou = false;
			// bSalvou reports whether the detail screen saved. Descansar below runs either way.
			Util.Navegacao_Rapida.Detalhar_Tela_Orcamento(myOwner, sPkey_Orcamento, true, out bSalvou);

			Util.Trabalho.Descansar();
			// The refresh is requested only when the detail screen reports a save.
			if (bSalvou)
			{
				Componentes.Util.CALTARIX_Atualizar_GridEventArgs oCALTARIX_Atualizar_GridEventArgs = new Componentes.Util.CALTARIX_Atualizar_GridEventArgs();
				oCALTARIX_Atualizar_GridEventArgs.ID_Item_Selecionado = sItem_Selecionado_pkey;
				if (CALTARIX_Atualizar_Grid != null) CALTARIX_Atualizar_Grid(this, oCALTARIX_Atualizar_GridEventArgs);
			}
		}

		/// <summary>
		/// Opens the new-quotation screen and asks the host to reload the grid when that screen
		/// returns a key.
		/// </summary>
		private void ObjBotao_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{

			String sPkeyNovo_Orcamento = string.Empty;
			// An error is reported, but a returned key still triggers the refresh below, so both
			// can happen on one click.
			Exception exErro = Util.Navegacao_Rapida.Novo_Tela_Orcamento(myOwner, out sPkeyNovo_Orcamento);
			if (exErro != null) { Util.Erros.Processar_Erro(exErro); }

			// An empty key means no refresh is requested.
			if (!String.IsNullOrWhiteSpace(sPkeyNovo_Orcamento))
			{
				Componentes.Util.CALTARIX_Atualizar_GridEventArgs oCALTARIX_Atualizar_GridEventArgs = new Componentes.Util.CALTARIX_Atualizar_GridEventArgs();
				oCALTARIX_Atualizar_GridEventArgs.ID_Item_Selecionado = sPkeyNovo_Orcamento;
				if (CALTARIX_Atualizar_Grid != null) CALTARIX_Atualizar_Grid(this, oCALTARIX_Atualizar_GridEventArgs);
			}
		}

		#endregion Métodos-Integração

		#endregion Métodos

		#region __Generated Code__
		#region --- Atributos/Variáveis ---
		/// <summary>
		/// Panel docked under the filter host that holds the grid options bar.
		/// </summary>
		private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
		/// <summary>
		/// Grid docked to fill the space left under the filter host and the options panel.
		/// </summary>
		private DevExpress.XtraGrid.GridControl gridControl_Analitico;
		/// <summary>
		/// Main and only view. Every cell and key read in this control goes through it.
		/// </summary>
		private DevExpress.XtraGrid.Views.Grid.GridView gridView_Analitico;
		/// <summary>
		/// Shown in bold by the format rule in InitializeComponent. That rule's expression is true
		/// for every row.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Criticidade;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Orcamento;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Emissao;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo_Movimento;
		/// <summary>
		/// This column and the address columns after it start hidden, until a layout or the user
		/// shows them.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cliente_Rzs;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Endereco_Comercial;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Numero_Comercial;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_CEP_Comercial;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Bairro_Comercial;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cidade_Comercial;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pais_Comercial;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Endereco_Entrega;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Numero_Entrega;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_CEP_Entrega;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Bairro_Entrega;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cidade_Entrega;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pais_Entrega;
		private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Filtro;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cliente_Fantasia;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Total_Orcamento;
		/// <summary>
		/// Starts hidden, and Exibir_Vendedor_2 only places Vendedor 2 beside it when it is
		/// visible.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Vendedor;
		/// <summary>
		/// Starts hidden. Exibir_Vendedor_2 makes it visible at run time when a second seller is
		/// required.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Vendedor_2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Serie;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cond_Pagamento;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Transportadora;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo_Frete;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Posicao;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ref_Cliente;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descricao;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_UN;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item;
		/// <summary>
		/// Quantidade, SubTotal Item and the two order quantity columns each carry a footer sum.
		/// The view also adds group sums for Quantidade and SubTotal Item, plus an item count.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Quantidade;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Unitario;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_SubTotal_Item;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Dias_Entrega;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Pedido;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Pendente_Pedido;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Ref_Cliente;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Perc_IPI;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Perc_ICMS;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Perc_Base_ICMS;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Fator_Liquidez;
		/// <summary>
		/// Hidden column whose value sets each row's back colour in RowCellStyle.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_bupo_color;
		/// <summary>
		/// Hidden item key used to find and refocus a row after each refresh.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pkey_Item;
		/// <summary>
		/// Hidden quotation key used by printing, attachments, details, follow-up, room separation
		/// and Posição.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pkey_Orcamento;
		/// <summary>
		/// Hidden product key column, added to the view with no visible index.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Prod_Pkey;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Canal;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_NCM;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Perc_Desconto;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Familia_N3;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Familia_N2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Familia_N1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Fabricante;
		/// <summary>
		/// Named SVG icons that are looked up by key for ribbon buttons, for example charttype_pie
		/// for Posição.
		/// </summary>
		private DevExpress.Utils.SvgImageCollection svgImageCollection;
		/// <summary>
		/// Options bar that controls this grid, its saved layouts and its refresh requests.
		/// </summary>
		private Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
		/// <summary>
		/// Report component that adds print buttons and raises the two print events handled above.
		/// </summary>
		private Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT caltarixCustomRPT;
		/// <summary>
		/// Designer container. The image collection and the report component are created in it and
		/// released in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Hidden column bound to GridCol_ID_Orcamento. Gerenciar_Ribbon and the acceptance button
		/// read their keys from it.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		#endregion Variáveis

		#region --- Métodos ---

		/// <summary>
		/// Disposes the designer container before the base control is disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the columns with their order, visibility and sums, the bold format rule and the
		/// docking. Saved layouts and Exibir_Vendedor_2 can change column visibility at run time.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
			DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression1 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
			this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
			this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
			this.gridControl_Analitico = new DevExpress.XtraGrid.GridControl();
			this.gridView_Analitico = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn_Criticidade = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Orcamento = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Emissao = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Tipo_Movimento = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Cliente_Rzs = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Endereco_Comercial = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Numero_Comercial = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_CEP_Comercial = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Bairro_Comercial = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Cidade_Comercial = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Pais_Comercial = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Endereco_Entrega = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Numero_Entrega = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_CEP_Entrega = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Bairro_Entrega = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Cidade_Entrega = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Pais_Entrega = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Cliente_Fantasia = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Total_Orcamento = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Vendedor = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Vendedor_2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Serie = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Cond_Pagamento = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Transportadora = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Tipo_Frete = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Posicao = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Ref_Cliente = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_UN = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Item = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Unitario = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_SubTotal_Item = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Dias_Entrega = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Qtde_Pedido = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Qtde_Pendente_Pedido = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Item_Ref_Cliente = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Perc_IPI = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Perc_ICMS = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Perc_Base_ICMS = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Fator_Liquidez = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_bupo_color = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Pkey_Item = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Pkey_Orcamento = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Prod_Pkey = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Canal = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_NCM = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Perc_Desconto = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Familia_N3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Familia_N2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Familia_N1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Fabricante = new DevExpress.XtraGrid.Columns.GridColumn();
			this.xtraUserControl_Filtro = new DevExpress.XtraEditors.XtraUserControl();
			this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
			this.caltarixCustomRPT = new BriveVan.Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT(this.components);
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
			this.panelControl_Opcoes_Grid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Analitico)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Analitico)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
			this.SuspendLayout();
			// 
			// gridColumn_Criticidade
			// 
			this.gridColumn_Criticidade.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn_Criticidade.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn_Criticidade.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn_Criticidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn_Criticidade.Caption = "CRT";
			this.gridColumn_Criticidade.FieldName = "GridCol_Criticidade";
			this.gridColumn_Criticidade.Name = "gridColumn_Criticidade";
			this.gridColumn_Criticidade.Visible = true;
			this.gridColumn_Criticidade.VisibleIndex = 0;
			this.gridColumn_Criticidade.Width = 50;
			// 
			// gridColumn_Orcamento
			// 
			this.gridColumn_Orcamento.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn_Orcamento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn_Orcamento.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn_Orcamento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn_Orcamento.Caption = "Orçamento";
			this.gridColumn_Orcamento.FieldName = "GridCol_Orcamento";
			this.gridColumn_Orcamento.Name = "gridColumn_Orcamento";
			this.gridColumn_Orcamento.Visible = true;
			this.gridColumn_Orcamento.VisibleIndex = 1;
			this.gridColumn_Orcamento.Width = 85;
			// 
			// gridColumn_Emissao
			// 
			this.gridColumn_Emissao.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn_Emissao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn_Emissao.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn_Emissao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn_Emissao.Caption = "Emissão";
			this.gridColumn_Emissao.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
			this.gridColumn_Emissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gridColumn_Emissao.FieldName = "GridCol_Emissao";
			this.gridColumn_Emissao.Name = "gridColumn_Emissao";
			this.gridColumn_Emissao.Visible = true;
			this.gridColumn_Emissao.VisibleIndex = 2;
			this.gridColumn_Emissao.Width = 105;
			// 
			// gridColumn_Tipo_Movimento
			// 
			this.gridColumn_Tipo_Movimento.Caption = "Tipo de Movimento";
			this.gridColumn_Tipo_Movimento.FieldName = "GridCol_Tipo_Movimento";
			this.gridColumn_Tipo_Movimento.Name = "gridColumn_Tipo_Movimento";
			this.gridColumn_Tipo_Movimento.Visible = true;
			this.gridColumn_Tipo_Movimento.VisibleIndex = 3;
			this.gridColumn_Tipo_Movimento.Width = 130;
			// 
			// gridColumn_Cliente_Rzs
			// 
			this.gridColumn_Cliente_Rzs.Caption = "Cliente - Razão Social";
			this.gridColumn_Cliente_Rzs.FieldName = "GridCol_Cliente_Rzs";
			this.gridColumn_Cliente_Rzs.Name = "gridColumn_Cliente_Rzs";
			this.gridColumn_Cliente_Rzs.Width = 250;
			// 
			// gridColumn_Endereco_Comercial
			// 
			this.gridColumn_Endereco_Comercial.Caption = "Endereço Comercial";
			this.gridColumn_Endereco_Comercial.FieldName = "GridCol_Endereco_Comercial";
			this.gridColumn_Endereco_Comercial.Name = "gridColumn_Endereco_Comercial";
			this.gridColumn_Endereco_Comercial.Width = 180;
			// 
			// gridColumn_Numero_Comercial
			// 
			this.gridColumn_Numero_Comercial.Caption = "Número Comercial";
			this.gridColumn_Numero_Comercial.FieldName = "GridCol_Numero_Comercial";
			this.gridColumn_Numero_Comercial.Name = "gridColumn_Numero_Comercial";
			this.gridColumn_Numero_Comercial.Width = 80;
			// 
			// gridColumn_CEP_Comercial
			// 
			this.gridColumn_CEP_Comercial.Caption = "CEP Comercial";
			this.gridColumn_CEP_Comercial.FieldName = "GridCol_CEP_Comercial";
			this.gridColumn_CEP_Comercial.Name = "gridColumn_CEP_Comercial";
			this.gridColumn_CEP_Comercial.Width = 80;
			// 
			// gridColumn_Bairro_Comercial
			// 
			this.gridColumn_Bairro_Comercial.Caption = "Bairro Comercial";
			this.gridColumn_Bairro_Comercial.FieldName = "GridCol_Bairro_Comercial";
			this.gridColumn_Bairro_Comercial.Name = "gridColumn_Bairro_Comercial";
			this.gridColumn_Bairro_Comercial.Width = 120;
			// 
			// gridColumn_Cidade_Comercial
			// 
			this.gridColumn_Cidade_Comercial.Caption = "Cidade Comercial";
			this.gridColumn_Cidade_Comercial.FieldName = "GridCol_Cidade_Comercial";
			this.gridColumn_Cidade_Comercial.Name = "gridColumn_Cidade_Comercial";
			this.gridColumn_Cidade_Comercial.Width = 120;
			// 
			// gridColumn_Pais_Comercial
			// 
			this.gridColumn_Pais_Comercial.Caption = "País Comercial";
			this.gridColumn_Pais_Comercial.FieldName = "GridCol_Pais_Comercial";
			this.gridColumn_Pais_Comercial.Name = "gridColumn_Pais_Comercial";
			this.gridColumn_Pais_Comercial.Width = 90;
			// 
			// gridColumn_Endereco_Entrega
			// 
			this.gridColumn_Endereco_Entrega.Caption = "Endereço Entrega";
			this.gridColumn_Endereco_Entrega.FieldName = "GridCol_Endereco_Entrega";
			this.gridColumn_Endereco_Entrega.Name = "gridColumn_Endereco_Entrega";
			this.gridColumn_Endereco_Entrega.Width = 180;
			// 
			// gridColumn_Numero_Entrega
			// 
			this.gridColumn_Numero_Entrega.Caption = "Número Entrega";
			this.gridColumn_Numero_Entrega.FieldName = "GridCol_Numero_Entrega";
			this.gridColumn_Numero_Entrega.Name = "gridColumn_Numero_Entrega";
			this.gridColumn_Numero_Entrega.Width = 80;
			// 
			// gridColumn_CEP_Entrega
			// 
			this.gridColumn_CEP_Entrega.Caption = "CEP Entrega";
			this.gridColumn_CEP_Entrega.FieldName = "GridCol_CEP_Entrega";
			this.gridColumn_CEP_Entrega.Name = "gridColumn_CEP_Entrega";
			this.gridColumn_CEP_Entrega.Width = 80;
			// 
			// gridColumn_Bairro_Entrega
			// 
			this.gridColumn_Bairro_Entrega.Caption = "Bairro Entrega";
			this.gridColumn_Bairro_Entrega.FieldName = "GridCol_Bairro_Entrega";
			this.gridColumn_Bairro_Entrega.Name = "gridColumn_Bairro_Entrega";
			this.gridColumn_Bairro_Entrega.Width = 120;
			// 
			// gridColumn_Cidade_Entrega
			// 
			this.gridColumn_Cidade_Entrega.Caption = "Cidade Entrega";
			this.gridColumn_Cidade_Entrega.FieldName = "GridCol_Cidade_Entrega";
			this.gridColumn_Cidade_Entrega.Name = "gridColumn_Cidade_Entrega";
			this.gridColumn_Cidade_Entrega.Width = 120;
			// 
			// gridColumn_Pais_Entrega
			// 
			this.gridColumn_Pais_Entrega.Caption = "País Entrega";
			this.gridColumn_Pais_Entrega.FieldName = "GridCol_Pais_Entrega";
			this.gridColumn_Pais_Entrega.Name = "gridColumn_Pais_Entrega";
			this.gridColumn_Pais_Entrega.Width = 90;
			// 
			// gridColumn_Cliente_Fantasia
			// 
			this.gridColumn_Cliente_Fantasia.Caption = "Cliente - Fantasia";
			this.gridColumn_Cliente_Fantasia.FieldName = "GridCol_Cliente_Fantasia";
			this.gridColumn_Cliente_Fantasia.Name = "gridColumn_Cliente_Fantasia";
			this.gridColumn_Cliente_Fantasia.Visible = true;
			this.gridColumn_Cliente_Fantasia.VisibleIndex = 4;
			this.gridColumn_Cliente_Fantasia.Width = 180;
			// 
			// gridColumn_Total_Orcamento
			// 
			this.gridColumn_Total_Orcamento.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn_Total_Orcamento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn_Total_Orcamento.Caption = "Total Orçamento";
			this.gridColumn_Total_Orcamento.DisplayFormat.FormatString = "{0:C2}";
			this.gridColumn_Total_Orcamento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn_Total_Orcamento.FieldName = "GridCol_Total_Orcamento";
			this.gridColumn_Total_Orcamento.Name = "gridColumn_Total_Orcamento";
			this.gridColumn_Total_Orcamento.Width = 105;
			// 
			// gridColumn_Vendedor
			// 
			this.gridColumn_Vendedor.Caption = "Vendedor 1";
			this.gridColumn_Vendedor.FieldName = "GridCol_Vendedor";
			this.gridColumn_Vendedor.Name = "gridColumn_Vendedor";
			this.gridColumn_Vendedor.Width = 150;
			// 
			// gridColumn_Vendedor_2
			// 
			this.gridColumn_Vendedor_2.Caption = "Vendedor 2";
			this.gridColumn_Vendedor_2.FieldName = "GridCol_Vendedor_2";
			this.gridColumn_Vendedor_2.Name = "gridColumn_Vendedor_2";
			this.gridColumn_Vendedor_2.Width = 150;
			// 
			// gridColumn_Serie
			// 
			this.gridColumn_Serie.Caption = "Série";
			this.gridColumn_Serie.FieldName = "GridCol_Serie";
			this.gridColumn_Serie.Name = "gridColumn_Serie";
			this.gridColumn_Serie.Width = 70;
			// 
			// gridColumn_Cond_Pagamento
			// 
			this.gridColumn_Cond_Pagamento.Caption = "Cond. Pagamento";
			this.gridColumn_Cond_Pagamento.FieldName = "GridCol_Cond_Pagamento";
			this.gridColumn_Cond_Pagamento.Name = "gridColumn_Cond_Pagamento";
			this.gridColumn_Cond_Pagamento.Width = 130;
			// 
			// gridColumn_Transportadora
			// 
			this.gridColumn_Transportadora.Caption = "Transportadora";
			this.gridColumn_Transportadora.FieldName = "GridCol_Transportadora";
			this.gridColumn_Transportadora.Name = "gridColumn_Transportadora";
			this.gridColumn_Transportadora.Width = 150;
			// 
			// gridColumn_Tipo_Frete
			// 
			this.gridColumn_Tipo_Frete.Caption = "Tipo Frete";
			this.gridColumn_Tipo_Frete.FieldName = "GridCol_Tipo_Frete";
			this.gridColumn_Tipo_Frete.Name = "gridColumn_Tipo_Frete";
			this.gridColumn_Tipo_Frete.Width = 110;
			// 
			// gridColumn_Posicao
			// 
			this.gridColumn_Posicao.Caption = "Posição Orçamento";
			this.gridColumn_Posicao.FieldName = "GridCol_Posicao";
			this.gridColumn_Posicao.Name = "gridColumn_Posicao";
			this.gridColumn_Posicao.Width = 130;
			// 
			// gridColumn_Ref_Cliente
			// 
			this.gridColumn_Ref_Cliente.Caption = "Ref. do Cliente";
			this.gridColumn_Ref_Cliente.FieldName = "GridCol_Ref_Cliente";
			this.gridColumn_Ref_Cliente.Name = "gridColumn_Ref_Cliente";
			this.gridColumn_Ref_Cliente.Width = 159;
			// 
			// gridColumn_Codigo
			// 
			this.gridColumn_Codigo.Caption = "Código";
			this.gridColumn_Codigo.FieldName = "GridCol_Codigo";
			this.gridColumn_Codigo.Name = "gridColumn_Codigo";
			this.gridColumn_Codigo.Visible = true;
			this.gridColumn_Codigo.VisibleIndex = 6;
			this.gridColumn_Codigo.Width = 100;
			// 
			// gridColumn_Descricao
			// 
			this.gridColumn_Descricao.Caption = "Descrição";
			this.gridColumn_Descricao.FieldName = "GridCol_Descricao";
			this.gridColumn_Descricao.Name = "gridColumn_Descricao";
			this.gridColumn_Descricao.Visible = true;
			this.gridColumn_Descricao.VisibleIndex = 7;
			this.gridColumn_Descricao.Width = 250;
			// 
			// gridColumn_UN
			// 
			this.gridColumn_UN.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn_UN.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn_UN.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn_UN.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn_UN.Caption = "UN";
			this.gridColumn_UN.FieldName = "GridCol_UN";
			this.gridColumn_UN.Name = "gridColumn_UN";
			this.gridColumn_UN.Visible = true;
			this.gridColumn_UN.VisibleIndex = 8;
			this.gridColumn_UN.Width = 50;
			// 
			// gridColumn_Item
			// 
			this.gridColumn_Item.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn_Item.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn_Item.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn_Item.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn_Item.Caption = "Item";
			this.gridColumn_Item.FieldName = "GridCol_Item";
			this.gridColumn_Item.Name = "gridColumn_Item";
			this.gridColumn_Item.Visible = true;
			this.gridColumn_Item.VisibleIndex = 5;
			this.gridColumn_Item.Width = 50;
			// 
			// gridColumn_Quantidade
			// 
			this.gridColumn_Quantidade.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn_Quantidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn_Quantidade.Caption = "Quantidade";
			this.gridColumn_Quantidade.DisplayFormat.FormatString = "{0:N2}";
			this.gridColumn_Quantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn_Quantidade.FieldName = "GridCol_Quantidade";
			this.gridColumn_Quantidade.Name = "gridColumn_Quantidade";
			this.gridColumn_Quantidade.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Quantidade", "{0:N2}")});
			this.gridColumn_Quantidade.Visible = true;
			this.gridColumn_Quantidade.VisibleIndex = 9;
			this.gridColumn_Quantidade.Width = 90;
			// 
			// gridColumn_Unitario
			// 
			this.gridColumn_Unitario.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn_Unitario.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn_Unitario.Caption = "Unitário";
			this.gridColumn_Unitario.DisplayFormat.FormatString = "{0:C2}";
			this.gridColumn_Unitario.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn_Unitario.FieldName = "GridCol_Unitario";
			this.gridColumn_Unitario.Name = "gridColumn_Unitario";
			this.gridColumn_Unitario.Visible = true;
			this.gridColumn_Unitario.VisibleIndex = 10;
			this.gridColumn_Unitario.Width = 100;
			// 
			// gridColumn_SubTotal_Item
			// 
			this.gridColumn_SubTotal_Item.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn_SubTotal_Item.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn_SubTotal_Item.Caption = "SubTotal Item";
			this.gridColumn_SubTotal_Item.DisplayFormat.FormatString = "{0:C2}";
			this.gridColumn_SubTotal_Item.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn_SubTotal_Item.FieldName = "GridCol_SubTotal_Item";
			this.gridColumn_SubTotal_Item.Name = "gridColumn_SubTotal_Item";
			this.gridColumn_SubTotal_Item.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_SubTotal_Item", "{0:C2}")});
			this.gridColumn_SubTotal_Item.Visible = true;
			this.gridColumn_SubTotal_Item.VisibleIndex = 11;
			this.gridColumn_SubTotal_Item.Width = 110;
			// 
			// gridColumn_Dias_Entrega
			// 
			this.gridColumn_Dias_Entrega.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn_Dias_Entrega.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn_Dias_Entrega.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn_Dias_Entrega.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn_Dias_Entrega.Caption = "Dias Entrega";
			this.gridColumn_Dias_Entrega.FieldName = "GridCol_Dias_Entrega";
			this.gridColumn_Dias_Entrega.Name = "gridColumn_Dias_Entrega";
			this.gridColumn_Dias_Entrega.Visible = true;
			this.gridColumn_Dias_Entrega.VisibleIndex = 12;
			this.gridColumn_Dias_Entrega.Width = 80;
			// 
			// gridColumn_Qtde_Pedido
			// 
			this.gridColumn_Qtde_Pedido.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn_Qtde_Pedido.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn_Qtde_Pedido.Caption = "Qtde Pedido";
			this.gridColumn_Qtde_Pedido.DisplayFormat.FormatString = "{0:N2}";
			this.gridColumn_Qtde_Pedido.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn_Qtde_Pedido.FieldName = "GridCol_Qtde_Pedido";
			this.gridColumn_Qtde_Pedido.Name = "gridColumn_Qtde_Pedido";
			this.gridColumn_Qtde_Pedido.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Qtde_Pedido", "{0:N2}")});
			this.gridColumn_Qtde_Pedido.Width = 90;
			// 
			// gridColumn_Qtde_Pendente_Pedido
			// 
			this.gridColumn_Qtde_Pendente_Pedido.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn_Qtde_Pendente_Pedido.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn_Qtde_Pendente_Pedido.Caption = "Qtde Pendente Pedido";
			this.gridColumn_Qtde_Pendente_Pedido.DisplayFormat.FormatString = "{0:N2}";
			this.gridColumn_Qtde_Pendente_Pedido.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn_Qtde_Pendente_Pedido.FieldName = "GridCol_Qtde_Pendente_Pedido";
			this.gridColumn_Qtde_Pendente_Pedido.Name = "gridColumn_Qtde_Pendente_Pedido";
			this.gridColumn_Qtde_Pendente_Pedido.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Qtde_Pendente_Pedido", "{0:N2}")});
			this.gridColumn_Qtde_Pendente_Pedido.Width = 110;
			// 
			// gridColumn_Item_Ref_Cliente
			// 
			this.gridColumn_Item_Ref_Cliente.Caption = "Item Ref. do Cliente";
			this.gridColumn_Item_Ref_Cliente.FieldName = "GridCol_Item_Ref_Cliente";
			this.gridColumn_Item_Ref_Cliente.Name = "gridColumn_Item_Ref_Cliente";
			this.gridColumn_Item_Ref_Cliente.Visible = true;
			this.gridColumn_Item_Ref_Cliente.VisibleIndex = 13;
			this.gridColumn_Item_Ref_Cliente.Width = 150;
			// 
			// gridColumn_Perc_IPI
			// 
			this.gridColumn_Perc_IPI.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn_Perc_IPI.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn_Perc_IPI.Caption = "%IPI";
			this.gridColumn_Perc_IPI.DisplayFormat.FormatString = "{0:N2}";
			this.gridColumn_Perc_IPI.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn_Perc_IPI.FieldName = "GridCol_Perc_IPI";
			this.gridColumn_Perc_IPI.Name = "gridColumn_Perc_IPI";
			this.gridColumn_Perc_IPI.Width = 70;
			// 
			// gridColumn_Perc_ICMS
			// 
			this.gridColumn_Perc_ICMS.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn_Perc_ICMS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn_Perc_ICMS.Caption = "%ICMS";
			this.gridColumn_Perc_ICMS.DisplayFormat.FormatString = "{0:N2}";
			this.gridColumn_Perc_ICMS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn_Perc_ICMS.FieldName = "GridCol_Perc_ICMS";
			this.gridColumn_Perc_ICMS.Name = "gridColumn_Perc_ICMS";
			this.gridColumn_Perc_ICMS.Width = 70;
			// 
			// gridColumn_Perc_Base_ICMS
			// 
			this.gridColumn_Perc_Base_ICMS.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn_Perc_Base_ICMS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn_Perc_Base_ICMS.Caption = "%Base ICMS";
			this.gridColumn_Perc_Base_ICMS.DisplayFormat.FormatString = "{0:N2}";
			this.gridColumn_Perc_Base_ICMS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn_Perc_Base_ICMS.FieldName = "GridCol_Perc_Base_ICMS";
			this.gridColumn_Perc_Base_ICMS.Name = "gridColumn_Perc_Base_ICMS";
			this.gridColumn_Perc_Base_ICMS.Width = 80;
			// 
			// gridColumn_Fator_Liquidez
			// 
			this.gridColumn_Fator_Liquidez.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn_Fator_Liquidez.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn_Fator_Liquidez.Caption = "Fator Liquidez**";
			this.gridColumn_Fator_Liquidez.DisplayFormat.FormatString = "{0:N4}";
			this.gridColumn_Fator_Liquidez.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn_Fator_Liquidez.FieldName = "GridCol_Fator_Liquidez";
			this.gridColumn_Fator_Liquidez.Name = "gridColumn_Fator_Liquidez";
			this.gridColumn_Fator_Liquidez.Width = 90;
			// 
			// gridColumn_bupo_color
			// 
			this.gridColumn_bupo_color.Caption = "bupo_color";
			this.gridColumn_bupo_color.FieldName = "GridCol_bupo_color";
			this.gridColumn_bupo_color.Name = "gridColumn_bupo_color";
			// 
			// gridColumn_Pkey_Item
			// 
			this.gridColumn_Pkey_Item.Caption = "Pkey Item";
			this.gridColumn_Pkey_Item.FieldName = "GridCol_Pkey_Item";
			this.gridColumn_Pkey_Item.Name = "gridColumn_Pkey_Item";
			// 
			// gridColumn_Pkey_Orcamento
			// 
			this.gridColumn_Pkey_Orcamento.Caption = "Pkey";
			this.gridColumn_Pkey_Orcamento.FieldName = "GridCol_Pkey_Orcamento";
			this.gridColumn_Pkey_Orcamento.Name = "gridColumn_Pkey_Orcamento";
			// 
			// gridColumn_Prod_Pkey
			// 
			this.gridColumn_Prod_Pkey.Caption = "Prod Pkey";
			this.gridColumn_Prod_Pkey.FieldName = "GridCol_Prod_Pkey";
			this.gridColumn_Prod_Pkey.Name = "gridColumn_Prod_Pkey";
			// 
			// gridColumn_Canal
			// 
			this.gridColumn_Canal.Caption = "Canal";
			this.gridColumn_Canal.FieldName = "GridCol_Canal";
			this.gridColumn_Canal.Name = "gridColumn_Canal";
			this.gridColumn_Canal.Width = 110;
			// 
			// gridColumn_NCM
			// 
			this.gridColumn_NCM.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn_NCM.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn_NCM.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn_NCM.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn_NCM.Caption = "NCM";
			this.gridColumn_NCM.FieldName = "GridCol_NCM";
			this.gridColumn_NCM.Name = "gridColumn_NCM";
			this.gridColumn_NCM.Width = 90;
			// 
			// gridColumn_Perc_Desconto
			// 
			this.gridColumn_Perc_Desconto.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn_Perc_Desconto.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn_Perc_Desconto.Caption = "%Desconto";
			this.gridColumn_Perc_Desconto.DisplayFormat.FormatString = "{0:N2}";
			this.gridColumn_Perc_Desconto.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn_Perc_Desconto.FieldName = "GridCol_Perc_Desconto";
			this.gridColumn_Perc_Desconto.Name = "gridColumn_Perc_Desconto";
			this.gridColumn_Perc_Desconto.Width = 80;
			// 
			// gridColumn_Familia_N3
			// 
			this.gridColumn_Familia_N3.Caption = "Família N3";
			this.gridColumn_Familia_N3.FieldName = "GridCol_Familia_N3";
			this.gridColumn_Familia_N3.Name = "gridColumn_Familia_N3";
			this.gridColumn_Familia_N3.Width = 130;
			// 
			// gridColumn_Familia_N2
			// 
			this.gridColumn_Familia_N2.Caption = "Família N2";
			this.gridColumn_Familia_N2.FieldName = "GridCol_Familia_N2";
			this.gridColumn_Familia_N2.Name = "gridColumn_Familia_N2";
			this.gridColumn_Familia_N2.Width = 130;
			// 
			// gridColumn_Familia_N1
			// 
			this.gridColumn_Familia_N1.Caption = "Família N1";
			this.gridColumn_Familia_N1.FieldName = "GridCol_Familia_N1";
			this.gridColumn_Familia_N1.Name = "gridColumn_Familia_N1";
			this.gridColumn_Familia_N1.Width = 130;
			// 
			// gridColumn_Fabricante
			// 
			this.gridColumn_Fabricante.Caption = "Fabricante";
			this.gridColumn_Fabricante.FieldName = "GridCol_Fabricante";
			this.gridColumn_Fabricante.Name = "gridColumn_Fabricante";
			this.gridColumn_Fabricante.Width = 130;
			// 
			// panelControl_Opcoes_Grid
			// 
			this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
			this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 132);
			this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
			this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(909, 36);
			this.panelControl_Opcoes_Grid.TabIndex = 5;
			// 
			// caltarixOpcoesGridView_Principal
			// 
			this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
			this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
			this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
			this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
			this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(540, 2);
			this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
			this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
			this.caltarixOpcoesGridView_Principal.TabIndex = 0;
			// 
			// gridControl_Analitico
			// 
			this.gridControl_Analitico.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControl_Analitico.Location = new System.Drawing.Point(0, 168);
			this.gridControl_Analitico.MainView = this.gridView_Analitico;
			this.gridControl_Analitico.Name = "gridControl_Analitico";
			this.gridControl_Analitico.Size = new System.Drawing.Size(909, 320);
			this.gridControl_Analitico.TabIndex = 6;
			this.gridControl_Analitico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Analitico});
			// 
			// gridView_Analitico
			// 
			this.gridView_Analitico.Appearance.FooterPanel.Options.UseTextOptions = true;
			this.gridView_Analitico.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.gridView_Analitico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Criticidade,
            this.gridColumn_Orcamento,
            this.gridColumn_Emissao,
            this.gridColumn_Tipo_Movimento,
            this.gridColumn_Cliente_Fantasia,
            this.gridColumn_Item,
            this.gridColumn_Codigo,
            this.gridColumn_Descricao,
            this.gridColumn_UN,
            this.gridColumn_Quantidade,
            this.gridColumn_Unitario,
            this.gridColumn_SubTotal_Item,
            this.gridColumn_Dias_Entrega,
            this.gridColumn_Item_Ref_Cliente,
            this.gridColumn_Cliente_Rzs,
            this.gridColumn_Endereco_Comercial,
            this.gridColumn_Numero_Comercial,
            this.gridColumn_CEP_Comercial,
            this.gridColumn_Bairro_Comercial,
            this.gridColumn_Cidade_Comercial,
            this.gridColumn_Pais_Comercial,
            this.gridColumn_Endereco_Entrega,
            this.gridColumn_Numero_Entrega,
            this.gridColumn_CEP_Entrega,
            this.gridColumn_Bairro_Entrega,
            this.gridColumn_Cidade_Entrega,
            this.gridColumn_Pais_Entrega,
            this.gridColumn_Total_Orcamento,
            this.gridColumn_Vendedor,
            this.gridColumn_Vendedor_2,
            this.gridColumn_Serie,
            this.gridColumn_Cond_Pagamento,
            this.gridColumn_Transportadora,
            this.gridColumn_Tipo_Frete,
            this.gridColumn_Posicao,
            this.gridColumn_Ref_Cliente,
            this.gridColumn_Qtde_Pedido,
            this.gridColumn_Qtde_Pendente_Pedido,
            this.gridColumn_Perc_IPI,
            this.gridColumn_Perc_ICMS,
            this.gridColumn_Perc_Base_ICMS,
            this.gridColumn_Fator_Liquidez,
            this.gridColumn_bupo_color,
            this.gridColumn_Canal,
            this.gridColumn_NCM,
            this.gridColumn_Perc_Desconto,
            this.gridColumn_Familia_N3,
            this.gridColumn_Familia_N2,
            this.gridColumn_Familia_N1,
            this.gridColumn_Fabricante,
            this.gridColumn_Prod_Pkey,
            this.gridColumn_Pkey_Item,
            this.gridColumn_Pkey_Orcamento,
            this.gridColumn1});
			gridFormatRule1.Column = this.gridColumn_Criticidade;
			gridFormatRule1.ColumnApplyTo = this.gridColumn_Criticidade;
			gridFormatRule1.Name = "Format_Criticidade_Negrito";
			formatConditionRuleExpression1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			formatConditionRuleExpression1.Appearance.Options.UseFont = true;
			formatConditionRuleExpression1.Expression = "True = True";
			gridFormatRule1.Rule = formatConditionRuleExpression1;
			this.gridView_Analitico.FormatRules.Add(gridFormatRule1);
			this.gridView_Analitico.GridControl = this.gridControl_Analitico;
			this.gridView_Analitico.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_SubTotal_Item", this.gridColumn_SubTotal_Item, "{0:N2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "", null, "{0} Itens"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Quantidade", this.gridColumn_Quantidade, "{0:N2}")});
			this.gridView_Analitico.Name = "gridView_Analitico";
			this.gridView_Analitico.OptionsView.ColumnAutoWidth = false;
			this.gridView_Analitico.OptionsView.ShowFooter = true;
			// 
			// xtraUserControl_Filtro
			// 
			this.xtraUserControl_Filtro.Dock = System.Windows.Forms.DockStyle.Top;
			this.xtraUserControl_Filtro.Location = new System.Drawing.Point(0, 0);
			this.xtraUserControl_Filtro.Name = "xtraUserControl_Filtro";
			this.xtraUserControl_Filtro.Size = new System.Drawing.Size(909, 132);
			this.xtraUserControl_Filtro.TabIndex = 7;
			// 
			// svgImageCollection
			// 
			this.svgImageCollection.Add("aletter", "image://svgimages/outlook inspired/aletter.svg");
			this.svgImageCollection.Add("actions_forbid", "image://svgimages/icon builder/actions_forbid.svg");
			this.svgImageCollection.Add("next7days", "image://svgimages/scheduling/next7days.svg");
			this.svgImageCollection.Add("hyperlink", "image://svgimages/richedit/hyperlink.svg");
			this.svgImageCollection.Add("functionsinformation", "image://svgimages/spreadsheet/functionsinformation.svg");
			this.svgImageCollection.Add("weather_lightning", "image://svgimages/icon builder/weather_lightning.svg");
			this.svgImageCollection.Add("charttype_pie", "image://svgimages/chart/charttype_pie.svg");
			// 
			// gridColumn1
			// 
			this.gridColumn1.Caption = "ID";
			this.gridColumn1.FieldName = "GridCol_ID_Orcamento";
			this.gridColumn1.Name = "gridColumn1";
			// 
			// uscFluxo_Vendas_Orcamento_Analitico
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gridControl_Analitico);
			this.Controls.Add(this.panelControl_Opcoes_Grid);
			this.Controls.Add(this.xtraUserControl_Filtro);
			this.Name = "uscFluxo_Vendas_Orcamento_Analitico";
			this.Size = new System.Drawing.Size(909, 488);
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
			this.panelControl_Opcoes_Grid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Analitico)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Analitico)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion Métodos
		#endregion __Generated Code__
	}
}
