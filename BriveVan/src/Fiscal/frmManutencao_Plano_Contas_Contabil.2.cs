/*
 * Lists the chart of accounts in a read-only ribbon form. It opens frmPlano_Conta_Contabil to
 * create, view or duplicate an account, and deletes one through clsConta_Contabil. Every action
 * that changes data ends by reloading the whole grid through Atualizar_Grid, which rebinds the
 * first table of a stored procedure and, when given an ID, refocuses the row with that plcta_id.
 * The hidden plcta_id column is the key that every row handler reads from the focused row, so
 * those handlers return early when no data row is focused. The constructor wires the handlers
 * after Inicializar_Componentes and leaves the first load to Shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Base;
using CALTARIX;
using CALTARIX.Winforms;
using BriveVan;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;


namespace BriveVan.Fiscal
{
	/// <summary>
	/// The form keeps no record state besides the grid's bound DataTable. The selection survives a
	/// reload only through the plcta_id string that each handler passes back to Atualizar_Grid.
	/// </summary>
	public class frmManutencao_Plano_Contas_Contabil : DevExpress.XtraBars.Ribbon.RibbonForm
	{
		DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Plano_Contas;
		DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
		DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
		DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
		DevExpress.XtraGrid.GridControl gridControl_Plano_Contas;
		DevExpress.XtraGrid.Views.Grid.GridView gridView_Plano_Contas;
		DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
		DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
		DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
		DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
		DevExpress.XtraBars.BarButtonItem barButtonItem_Novo;
		DevExpress.XtraBars.BarButtonItem barButtonItem_Detalhes;
		DevExpress.XtraBars.BarButtonItem barButtonItem_Excluir;
		DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
		DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
		DevExpress.XtraEditors.PanelControl panelControl1;
		/// <summary>
		/// Options toolbar docked to the right inside panelControl1. Inicializar_Componentes leaves
		/// only its columns, export and print buttons visible.
		/// </summary>
		private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView;
		/// <summary>
		/// Listed in ribbonPageGroup1 between Detalhar and Excluir, and its handler is bound in the
		/// constructor like the other buttons.
		/// </summary>
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Duplicar;

		#region Métodos Privados

		/// <summary>
		/// Reloads on demand and tries to keep the same account focused. It uses the grid's own
		/// busy indicator, not the global Util.Trabalho one.
		/// </summary>
		private void BarButtonItem_Atualizar_ItemClick(object sender, ItemClickEventArgs e)
		{
			String
				sID_Selecionado = string.Empty
				;

			// The focused row's ID is kept so the same account can be refocused after the reload.
			// With no row focused the ID stays empty and Atualizar_Grid skips the search.
			if (gridView_Plano_Contas.FocusedRowHandle >= 0) sID_Selecionado = gridView_Plano_Contas.GetRowCellValue(gridView_Plano_Contas.FocusedRowHandle, "plcta_id").ToString();

			this.gridControl_Plano_Contas.CALTARIX_Trabalho_Iniciar();

			this.Atualizar_Grid(sID_Selecionado);

			this.gridControl_Plano_Contas.CALTARIX_Trabalho_Descansar();
		}

		private void GridView_Plano_Contas_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
		{
			// Negative handles are group and special rows (such as the auto-filter row) with no
			// data row behind them, so they are never tinted.
			if (e.RowHandle < 0) return;

			string
				sCodigoNormal = gridView_Plano_Contas.GetRowCellValue(e.RowHandle, "plcta_classificacao").ToString()
				,
				sCodigoAglutinado = gridView_Plano_Contas.GetRowCellValue(e.RowHandle, "plcta_classificacao_aglutinada").ToString()
				;

			// Only the fore color of the cell being drawn is changed, and the event fires per
			// cell, so every cell of a row whose classification differs from its consolidated
			// classification turns blue. Identical strings, including two empty ones, leave the
			// default color.
			if (sCodigoNormal != sCodigoAglutinado) e.Appearance.ForeColor = Color.Blue;
		}

		/// <summary>
		/// Opens frmPlano_Conta_Contabil for the focused account's ID, prepared by Duplicar instead
		/// of Carregar. Only an OK result reloads the grid.
		/// </summary>
		private void BarButtonItem_Duplicar_ItemClick(Object sender, ItemClickEventArgs e)
		{
			// Duplicating needs a focused data row to copy from. The grid is then refocused on the
			// source account's ID, not on the new copy.
			if (gridView_Plano_Contas.FocusedRowHandle < 0) return;

			Util.Trabalho.Iniciar(true);

			String
				sID_Selecionado = gridView_Plano_Contas.GetRowCellValue(gridView_Plano_Contas.FocusedRowHandle, "plcta_id").ToString()
				;

			frmPlano_Conta_Contabil
				frmDetalhes = new frmPlano_Conta_Contabil()
				;

			frmDetalhes.ID = sID_Selecionado;
			// The detail form is prepared while the wait indicator is shown. The indicator is
			// turned off before ShowDialog, because the modal dialog blocks until the user closes
			// it.
			frmDetalhes.Duplicar();

			Util.Trabalho.Descansar();

			frmDetalhes.ShowDialog();

			// Any other result, such as Cancel, leaves the grid as it is and runs no query.
			if (frmDetalhes.DialogResult == DialogResult.OK)
			{
				this.gridControl_Plano_Contas.CALTARIX_Trabalho_Iniciar();

				this.Atualizar_Grid(sID_Selecionado);

				this.gridControl_Plano_Contas.CALTARIX_Trabalho_Descansar();
			}
		}

		/// <summary>
		/// Deletes the focused account after a yes/no question. Answering No changes nothing and
		/// makes no database call.
		/// </summary>
		private void barButtonItem_Excluir_ItemClick(Object sender, ItemClickEventArgs e)
		{
			if (gridView_Plano_Contas.FocusedRowHandle < 0) return;

			if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma exclusão do plano de contas selecionado?") == DialogResult.Yes)
			{
				// The row position is captured before Atualizar_Grid rebinds the data source,
				// because the rebind resets the focused row.
				Int32
					iFocoAtual = gridView_Plano_Contas.FocusedRowHandle
					;

				this.gridControl_Plano_Contas.CALTARIX_Trabalho_Iniciar();

				// Built from the current session and the connection string. Only the ID is set
				// before Excluir, so the deletion is keyed by plcta_id alone.
				clsConta_Contabil
					objPlano_Conta_Contabil = new clsConta_Contabil(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao)
					;

				objPlano_Conta_Contabil.ID = gridView_Plano_Contas.GetRowCellValue(gridView_Plano_Contas.FocusedRowHandle, "plcta_id").ToString();

				objPlano_Conta_Contabil.Excluir();

				// The reload uses no ID because the deleted account no longer exists. Focus is
				// placed by position just below.
				this.Atualizar_Grid();

				try
				{
					// Moves focus to the row just above the deleted one. After deleting the first
					// row this is -1, and any handle the grid rejects is swallowed by the empty
					// catch, so the refresh always finishes.
					gridView_Plano_Contas.FocusedRowHandle = iFocoAtual - 1;
				}
				catch { }

				this.gridControl_Plano_Contas.CALTARIX_Trabalho_Descansar();
			}
		}

		/// <summary>
		/// Same flow as duplicating, but the detail form is filled through Carregar. After OK the
		/// grid refocuses the account with the same ID.
		/// </summary>
		private void barButtonItem_Detalhes_ItemClick(Object sender, ItemClickEventArgs e)
		{
			if (gridView_Plano_Contas.FocusedRowHandle < 0) return;

			Util.Trabalho.Iniciar(true);

			String
				sID_Selecionado = gridView_Plano_Contas.GetRowCellValue(gridView_Plano_Contas.FocusedRowHandle, "plcta_id").ToString()
				;

			frmPlano_Conta_Contabil
				frmDetalhes = new frmPlano_Conta_Contabil()
				;

			frmDetalhes.ID = sID_Selecionado;
			// Loading happens before ShowDialog, so the wait indicator covers the database read
			// and not the time the user spends in the dialog.
			frmDetalhes.Carregar();

			Util.Trabalho.Descansar();

			frmDetalhes.ShowDialog();

			if (frmDetalhes.DialogResult == DialogResult.OK)
			{
				this.gridControl_Plano_Contas.CALTARIX_Trabalho_Iniciar();

				this.Atualizar_Grid(sID_Selecionado);

				this.gridControl_Plano_Contas.CALTARIX_Trabalho_Descansar();
			}
		}

		/// <summary>
		/// Needs no focused row. The position is saved before the dialog so the reload after OK can
		/// return to it. With an empty grid the position is negative and no refocus is tried.
		/// </summary>
		private void barButtonItem_Novo_ItemClick(Object sender, ItemClickEventArgs e)
		{
			Int32
				iFoco_Atual = gridView_Plano_Contas.FocusedRowHandle
				;

			frmPlano_Conta_Contabil
				frmDetalhes = new frmPlano_Conta_Contabil()
				;

			frmDetalhes.ShowDialog();

			if (frmDetalhes.DialogResult == DialogResult.OK)
			{
				this.gridControl_Plano_Contas.CALTARIX_Trabalho_Iniciar();

				this.Atualizar_Grid();

				// Focus is restored by position, not by ID, so after the reload the same index may
				// point to a different account. A handle the grid rejects is ignored.
				if (iFoco_Atual >= 0)
				{
					try
					{
						gridView_Plano_Contas.FocusedRowHandle = iFoco_Atual;
					}
					catch { }
				}

				this.gridControl_Plano_Contas.CALTARIX_Trabalho_Descansar();
			}
		}

		/// <summary>
		/// Runs once from the constructor, right after InitializeComponent, and overrides several
		/// designer settings, so it must keep running after InitializeComponent.
		/// </summary>
		void Inicializar_Componentes()
		{
			// The buttons' ImageIndex values below index into these two collections, and each
			// button uses the same index for its small and large image.
			ribbon_Plano_Contas.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
			ribbon_Plano_Contas.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

			ExtGridView.GridView_Atributos
			   oAtributos = new ExtGridView.GridView_Atributos
			   {
				   Editavel = DevExpress.Utils.DefaultBoolean.True,
				   Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
				   Quebrar_Linha_Row = false,
				   Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
				   Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
				   Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
				   Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
				   Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
				   Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
				   Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
				   Exibir_Checkbox_Selecao = false,
				   Exibir_Foco_Na_Selecao = true,
				   Exibir_Painel_Busca = true
			   };

			ExtGridView.CALTARIX_Ajustar_UI(gridView_Plano_Contas, oAtributos);

			this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Colunas = true;
			this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Desmarcar = false;
			this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Editar = false;
			this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Expandir = false;
			this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Exportar = true;
			this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Imprimir = true;
			this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Marcar = false;
			this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Processar = false;
			this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Recolher = false;

			// The options bar acts on this grid view only after it is set here, since the designer
			// leaves it null.
			this.caltarixOpcoesGridView.CALTARIX_GridView_Controlado = this.gridView_Plano_Contas;

			this.barButtonItem_Atualizar.ImageIndex = 9;
			this.barButtonItem_Atualizar.LargeImageIndex = 9;

			this.barButtonItem_Novo.ImageIndex = 3;
			this.barButtonItem_Novo.LargeImageIndex = 3;

			this.barButtonItem_Duplicar.ImageIndex = 13;
			this.barButtonItem_Duplicar.LargeImageIndex = 13;

			this.barButtonItem_Detalhes.ImageIndex = 12;
			this.barButtonItem_Detalhes.LargeImageIndex = 12;

			this.barButtonItem_Excluir.ImageIndex = 7;
			this.barButtonItem_Excluir.LargeImageIndex = 7;

			// Sets the view to read-only after the shared UI adjustment, which is given Editable =
			// True, so this line must stay after CALTARIX_Ajustar_UI or rows would become
			// editable.
			this.gridView_Plano_Contas.OptionsBehavior.Editable = false;

			// Adds a close button to the first ribbon page. Pages[0] exists because
			// InitializeComponent added ribbonPage1.
			BarButtonItem
				btnFechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao_Fechar(ribbon_Plano_Contas.Pages[0])
				;

			btnFechar.ItemClick += (s, e) => this.Close();
		}

		/// <summary>
		/// A reload with nothing to refocus, so focus ends wherever the rebind leaves it.
		/// </summary>
		void Atualizar_Grid()
		{
			Atualizar_Grid(string.Empty);
		}

		/// <summary>
		/// Runs the stored procedure without parameters on every call, so each reload fetches the
		/// whole chart of accounts before the optional search for the given ID.
		/// </summary>
		void Atualizar_Grid(String sID_Item_Selecionado)
		{
			ConexaoSqlClient
				con = new ConexaoSqlClient(Util.Logon.String_Conexao)
				;

			Stored_Procedure
				obj_sp = new Stored_Procedure("sp_frmManutencao_Plano_Contas_Contabil_Atualizar_Grid");

			con.Carregar_Stored_Procedure(obj_sp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

			// Only the first table of the stored procedure's result set is bound. The grid columns
			// expect the plcta_* fields plus Tipo and Natureza from it.
			this.gridControl_Plano_Contas.DataSource = obj_sp.Retorno_DataSet.Tables[0];

			if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
			{
				//Procurar manualmente o item na grid
				for (Int32 i = 0; i < gridView_Plano_Contas.RowCount; i++)
				{
					// IDs are compared case-insensitively, so a row whose stored ID differs only
					// in letter case from the remembered one is still refocused. The loop walks
					// visible row handles 0..RowCount-1, so a row hidden by the find panel or
					// auto-filter is not found and focus stays where the rebind left it.
					if (this.gridView_Plano_Contas.GetRowCellValue(i, "plcta_id").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
					{
						gridView_Plano_Contas.FocusedRowHandle = i;
						break;
					}
				}
			}
		}

		#endregion Métodos Privados

        private DevExpress.XtraBars.BarButtonItem barButtonItem_Atualizar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;

        #region Windows Forms Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Order: designer setup, then Inicializar_Componentes, then event wiring, then the
		/// deferred first load. The button handlers are attached here and not in
		/// InitializeComponent.
		/// </summary>
		public frmManutencao_Plano_Contas_Contabil()
		{
			InitializeComponent();

			this.Inicializar_Componentes();

			this.barButtonItem_Atualizar.ItemClick += new ItemClickEventHandler(this.BarButtonItem_Atualizar_ItemClick);

			this.barButtonItem_Novo.ItemClick += new ItemClickEventHandler(this.barButtonItem_Novo_ItemClick);

			this.barButtonItem_Duplicar.ItemClick += new ItemClickEventHandler(this.BarButtonItem_Duplicar_ItemClick);

			this.barButtonItem_Detalhes.ItemClick += new ItemClickEventHandler(this.barButtonItem_Detalhes_ItemClick);

			this.barButtonItem_Excluir.ItemClick += new ItemClickEventHandler(this.barButtonItem_Excluir_ItemClick);

			// The first load runs on Shown, not in the constructor, so the window is already
			// visible while the query runs.
			this.Shown += (s, e) =>
			{
				this.Atualizar_Grid();
				// Called after the first bind, each time the form is shown.
				caltarixOpcoesGridView.CALTARIX_Atualizar_Tamanho();
			};

			// Handlers are attached after Inicializar_Componentes so that no event reaches them
			// before the grid and ribbon images are set up.
			gridView_Plano_Contas.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(GridView_Plano_Contas_CustomDrawCell);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion
        /// <summary>
        /// Designer layout. gridColumn6 (plcta_id) and gridColumn8 are never made visible, yet the
        /// handlers read plcta_id from each row by field name. Ribbon item Ids run from 1 to 5, and
        /// MaxItemId is 6, one above the highest.
        /// </summary>
        private void InitializeComponent()
        {
            this.ribbon_Plano_Contas = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Novo = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Detalhes = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Excluir = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Duplicar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.gridControl_Plano_Contas = new DevExpress.XtraGrid.GridControl();
            this.gridView_Plano_Contas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.barButtonItem_Atualizar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Plano_Contas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Plano_Contas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Plano_Contas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbon_Plano_Contas
            // 
            this.ribbon_Plano_Contas.ExpandCollapseItem.Id = 0;
            this.ribbon_Plano_Contas.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Plano_Contas.ExpandCollapseItem,
            this.ribbon_Plano_Contas.SearchEditItem,
            this.barButtonItem_Novo,
            this.barButtonItem_Detalhes,
            this.barButtonItem_Excluir,
            this.barButtonItem_Duplicar,
            this.barButtonItem_Atualizar});
            this.ribbon_Plano_Contas.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Plano_Contas.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ribbon_Plano_Contas.MaxItemId = 6;
            this.ribbon_Plano_Contas.Name = "ribbon_Plano_Contas";
            this.ribbon_Plano_Contas.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbon_Plano_Contas.Size = new System.Drawing.Size(1087, 158);
            this.ribbon_Plano_Contas.StatusBar = this.ribbonStatusBar;
            // 
            // barButtonItem_Novo
            // 
            this.barButtonItem_Novo.Caption = "Novo";
            this.barButtonItem_Novo.Id = 1;
            this.barButtonItem_Novo.Name = "barButtonItem_Novo";
            // 
            // barButtonItem_Detalhes
            // 
            this.barButtonItem_Detalhes.Caption = "Detalhar";
            this.barButtonItem_Detalhes.Id = 2;
            this.barButtonItem_Detalhes.Name = "barButtonItem_Detalhes";
            // 
            // barButtonItem_Excluir
            // 
            this.barButtonItem_Excluir.Caption = "Excluir";
            this.barButtonItem_Excluir.Id = 3;
            this.barButtonItem_Excluir.Name = "barButtonItem_Excluir";
            // 
            // barButtonItem_Duplicar
            // 
            this.barButtonItem_Duplicar.Caption = "Duplicar";
            this.barButtonItem_Duplicar.Id = 4;
            this.barButtonItem_Duplicar.Name = "barButtonItem_Duplicar";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup2,
            this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Plano de Contas";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Novo);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Detalhes);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Duplicar);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Excluir);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Plano de Contas";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 532);
            this.ribbonStatusBar.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Plano_Contas;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1087, 24);
            // 
            // gridControl_Plano_Contas
            // 
            this.gridControl_Plano_Contas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Plano_Contas.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl_Plano_Contas.Location = new System.Drawing.Point(0, 194);
            this.gridControl_Plano_Contas.MainView = this.gridView_Plano_Contas;
            this.gridControl_Plano_Contas.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl_Plano_Contas.MenuManager = this.ribbon_Plano_Contas;
            this.gridControl_Plano_Contas.Name = "gridControl_Plano_Contas";
            this.gridControl_Plano_Contas.Size = new System.Drawing.Size(1087, 338);
            this.gridControl_Plano_Contas.TabIndex = 2;
            this.gridControl_Plano_Contas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Plano_Contas});
            // 
            // gridView_Plano_Contas
            // 
            this.gridView_Plano_Contas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn7,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn8,
            this.gridColumn6});
            this.gridView_Plano_Contas.GridControl = this.gridControl_Plano_Contas;
            this.gridView_Plano_Contas.Name = "gridView_Plano_Contas";
            this.gridView_Plano_Contas.OptionsView.ShowAutoFilterRow = true;
            this.gridView_Plano_Contas.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Código Reduzido";
            this.gridColumn1.FieldName = "plcta_codigo_reduzido";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 90;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Classificação";
            this.gridColumn2.FieldName = "plcta_classificacao";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 140;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Classificação Aglutinada";
            this.gridColumn7.FieldName = "plcta_classificacao_aglutinada";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.FixedWidth = true;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 2;
            this.gridColumn7.Width = 140;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Nome";
            this.gridColumn3.FieldName = "plcta_nome";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 3;
            this.gridColumn3.Width = 50;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Tipo";
            this.gridColumn4.FieldName = "Tipo";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 4;
            this.gridColumn4.Width = 141;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Natureza";
            this.gridColumn5.FieldName = "Natureza";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 5;
            this.gridColumn5.Width = 147;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Código Reduzido Aglutinado";
            this.gridColumn8.FieldName = "plcta_codigo_reduzido_aglutinada";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.FixedWidth = true;
            this.gridColumn8.Width = 100;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "plcta_id";
            this.gridColumn6.FieldName = "plcta_id";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.caltarixOpcoesGridView);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 158);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1087, 36);
            this.panelControl1.TabIndex = 5;
            // 
            // caltarixOpcoesGridView
            // 
            this.caltarixOpcoesGridView.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView.Location = new System.Drawing.Point(718, 2);
            this.caltarixOpcoesGridView.Name = "caltarixOpcoesGridView";
            this.caltarixOpcoesGridView.Size = new System.Drawing.Size(367, 32);
            this.caltarixOpcoesGridView.TabIndex = 0;
            // 
            // barButtonItem_Atualizar
            // 
            this.barButtonItem_Atualizar.Caption = "Atualizar Grid";
            this.barButtonItem_Atualizar.Id = 5;
            this.barButtonItem_Atualizar.Name = "barButtonItem_Atualizar";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.AllowTextClipping = false;
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Atualizar);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            // 
            // frmManutencao_Plano_Contas_Contabil
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1087, 556);
            this.Controls.Add(this.gridControl_Plano_Contas);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Plano_Contas);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "frmManutencao_Plano_Contas_Contabil";
            this.Ribbon = this.ribbon_Plano_Contas;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Plano de Contas Contábil (SPED 0500)";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Plano_Contas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Plano_Contas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Plano_Contas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
