/*
 * A maintenance screen for the accounting chart of accounts: a ribbon form with a read-only grid
 * that Atualizar_Grid fills from sp_frmManutencao_Plano_Contas_Contabil_Atualizar_Grid. The Novo,
 * Detalhar and Duplicar buttons open the modal frmPlano_Conta_Contabil, and a reload follows only
 * when that dialog returns OK. Excluir deletes through clsConta_Contabil on its own connection and
 * then reloads. Construction runs in a fixed order: InitializeComponent creates the controls,
 * Inicializar_Componentes styles them, the handlers are wired, and the first load waits for Shown.
 */
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Fiscal;

public class frmManutencao_Plano_Contas_Contabil : DevExpress.XtraBars.Ribbon.RibbonForm
{
	private System.ComponentModel.IContainer components;

	private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Plano_Contas;

	private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;

	private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;

	private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;

	private DevExpress.XtraGrid.GridControl gridControl_Plano_Contas;

	private DevExpress.XtraGrid.Views.Grid.GridView gridView_Plano_Contas;

	private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;

	private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;

	private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;

	private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;

	private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;

	private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;

	private DevExpress.XtraBars.BarButtonItem barButtonItem_Novo;

	private DevExpress.XtraBars.BarButtonItem barButtonItem_Detalhes;

	private DevExpress.XtraBars.BarButtonItem barButtonItem_Excluir;

	private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;

	private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;

	private DevExpress.XtraEditors.PanelControl panelControl1;

	private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView;

	private DevExpress.XtraBars.BarButtonItem barButtonItem_Duplicar;

	private DevExpress.XtraBars.BarButtonItem barButtonItem_Atualizar;

	private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;

	public frmManutencao_Plano_Contas_Contabil()
	{
		InitializeComponent();
		// This must follow InitializeComponent, because it sets images, grid options and button
		// indexes on controls created there.
		Inicializar_Componentes();
		barButtonItem_Atualizar.ItemClick += BarButtonItem_Atualizar_ItemClick;
		barButtonItem_Novo.ItemClick += barButtonItem_Novo_ItemClick;
		barButtonItem_Duplicar.ItemClick += BarButtonItem_Duplicar_ItemClick;
		barButtonItem_Detalhes.ItemClick += barButtonItem_Detalhes_ItemClick;
		barButtonItem_Excluir.ItemClick += barButtonItem_Excluir_ItemClick;
		// The grid is loaded on Shown, after the form is visible. The options bar is resized only
		// once the data is in place.
		base.Shown += delegate
		{
			Atualizar_Grid();
			caltarixOpcoesGridView.CALTARIX_Atualizar_Tamanho();
		};
		// Cells are painted blue when the row's classification differs from its agglutinated
		// classification.
		gridView_Plano_Contas.CustomDrawCell += GridView_Plano_Contas_CustomDrawCell;
	}

	private void BarButtonItem_Atualizar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
	{
		string sID_Item_Selecionado = string.Empty;
		// A negative handle means no data row is focused, so the reload will not try to refocus
		// anything.
		if (gridView_Plano_Contas.FocusedRowHandle >= 0)
		{
			// plcta_id is read by field name from the data row, so this works even though its
			// column is not shown.
			sID_Item_Selecionado = gridView_Plano_Contas.GetRowCellValue(gridView_Plano_Contas.FocusedRowHandle, "plcta_id").ToString();
		}
		gridControl_Plano_Contas.CALTARIX_Trabalho_Iniciar();
		// Atualizar_Grid uses the saved id to put focus back on the same account after the data
		// source is replaced.
		Atualizar_Grid(sID_Item_Selecionado);
		gridControl_Plano_Contas.CALTARIX_Trabalho_Descansar();
	}

	private void GridView_Plano_Contas_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
	{
		// Only data rows (handle zero or above) are compared, so group and filter rows keep their
		// colour. The comparison is exact and case-sensitive, so "1.01" and "1.01 " count as
		// different and turn blue.
		if (e.RowHandle >= 0 && gridView_Plano_Contas.GetRowCellValue(e.RowHandle, "plcta_classificacao").ToString() != gridView_Plano_Contas.GetRowCellValue(e.RowHandle, "plcta_classificacao_aglutinada").ToString())
		{
			e.Appearance.ForeColor = System.Drawing.Color.Blue;
		}
	}

	/// <summary>
	/// The flow matches Detalhar except that Duplicar is called where Detalhar calls Carregar.
	/// </summary>
	private void BarButtonItem_Duplicar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
	{
		if (gridView_Plano_Contas.FocusedRowHandle < 0)
		{
			return;
		}
		// The busy indicator covers only loading the record. It ends before ShowDialog so it does
		// not stay up while the user works in the modal form.
		BriveVan.Util.Trabalho.Iniciar(true);
		// The id is read before the dialog opens, while the focused row is still the one the user
		// picked.
		string Id = gridView_Plano_Contas.GetRowCellValue(gridView_Plano_Contas.FocusedRowHandle, "plcta_id").ToString();
		frmPlano_Conta_Contabil frm = new frmPlano_Conta_Contabil();
		frm.ID = Id;
		frm.Duplicar();
		BriveVan.Util.Trabalho.Descansar();
		frm.ShowDialog();
		// A cancelled dialog leaves the grid exactly as it was, with no reload.
		if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
		{
			gridControl_Plano_Contas.CALTARIX_Trabalho_Iniciar();
			// Focus returns to the account that was duplicated, because the copy's id is never
			// read back from the dialog.
			Atualizar_Grid(Id);
			gridControl_Plano_Contas.CALTARIX_Trabalho_Descansar();
		}
	}

	private void barButtonItem_Excluir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
	{
		if (gridView_Plano_Contas.FocusedRowHandle < 0)
		{
			return;
		}
		// Nothing is deleted unless the user answers Yes.
		if (BriveVan.Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma exclusão do plano de contas selecionado?") == System.Windows.Forms.DialogResult.Yes)
		{
			// The handle is saved before the reload so focus can move to the row above the deleted
			// one. Deleting row 5 focuses row 4, and deleting row 0 asks for -1. The empty catch
			// keeps a rejected handle from stopping the delete flow.
			int iFocusedRowHandle = gridView_Plano_Contas.FocusedRowHandle;
			gridControl_Plano_Contas.CALTARIX_Trabalho_Iniciar();
			// The connection is declared outside try so the finally block can close it even when
			// Excluir throws.
			CALTARIX.ConexaoSqlClient oDB = null;
			try
			{
				oDB = new CALTARIX.ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);
				new BriveVan.Objetos.clsConta_Contabil(BriveVan.Util.Sessao.Sessao_Atual, oDB)
				{
					// The grid has not reloaded yet, so the focused row is still the one that was
					// confirmed.
					ID = gridView_Plano_Contas.GetRowCellValue(gridView_Plano_Contas.FocusedRowHandle, "plcta_id").ToString()
				}.Excluir();
				// Atualizar_Grid opens and closes its own connection, separate from oDB.
				Atualizar_Grid();
				try
				{
					gridView_Plano_Contas.FocusedRowHandle = iFocusedRowHandle - 1;
				}
				catch
				{
				}
				gridControl_Plano_Contas.CALTARIX_Trabalho_Descansar();
			}
			finally
			{
				// Only a connection that is still open is closed here, and it is closed with a
				// rollback.
				if (oDB != null && oDB.Estado_Conexao == System.Data.ConnectionState.Open)
				{
					oDB.Fechar_e_Rollback();
				}
			}
		}
	}

	private void barButtonItem_Detalhes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
	{
		if (gridView_Plano_Contas.FocusedRowHandle >= 0)
		{
			BriveVan.Util.Trabalho.Iniciar(true);
			string Id = gridView_Plano_Contas.GetRowCellValue(gridView_Plano_Contas.FocusedRowHandle, "plcta_id").ToString();
			// No ID is given to the Novo dialog, but here the ID is set before Carregar so the
			// form opens on the chosen account.
			frmPlano_Conta_Contabil frm = new frmPlano_Conta_Contabil();
			frm.ID = Id;
			frm.Carregar();
			BriveVan.Util.Trabalho.Descansar();
			frm.ShowDialog();
			if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
			{
				gridControl_Plano_Contas.CALTARIX_Trabalho_Iniciar();
				Atualizar_Grid(Id);
				gridControl_Plano_Contas.CALTARIX_Trabalho_Descansar();
			}
		}
	}

	private void barButtonItem_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
	{
		// The handle is saved instead of an id because the new account's id is not known here.
		// After the reload this position may hold a different account.
		int iFocusedRowHandle = gridView_Plano_Contas.FocusedRowHandle;
		// No ID is set here, unlike Detalhar and Duplicar.
		System.Windows.Forms.Form frm = new frmPlano_Conta_Contabil();
		frm.ShowDialog();
		if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
		{
			gridControl_Plano_Contas.CALTARIX_Trabalho_Iniciar();
			Atualizar_Grid();
			// A handle of -1 (nothing focused before) skips refocusing. Otherwise, if row 3 had
			// focus, row 3 gets focus again even when the new account sorts elsewhere.
			if (iFocusedRowHandle >= 0)
			{
				try
				{
					gridView_Plano_Contas.FocusedRowHandle = iFocusedRowHandle;
				}
				catch
				{
				}
			}
			gridControl_Plano_Contas.CALTARIX_Trabalho_Descansar();
		}
	}

	private void Inicializar_Componentes()
	{
		// The 16-pixel collection serves ImageIndex and the 32-pixel one serves LargeImageIndex,
		// so each button gets the same index in both.
		ribbon_Plano_Contas.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
		ribbon_Plano_Contas.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();
		BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos Attrib_Grid = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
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
		// The attributes are applied together in one call, and later lines can still override
		// single options.
		BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Plano_Contas, Attrib_Grid);
		// The options bar shows only the columns, export and print buttons, so no marking,
		// editing, expanding or processing is offered on this list.
		caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Colunas = true;
		caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Desmarcar = false;
		caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Editar = false;
		caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Expandir = false;
		caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Exportar = true;
		caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Imprimir = true;
		caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Marcar = false;
		caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Processar = false;
		caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Recolher = false;
		// InitializeComponent leaves this null, so the options bar controls this grid only from
		// this point on.
		caltarixOpcoesGridView.CALTARIX_GridView_Controlado = gridView_Plano_Contas;
		// These indexes point into the image collections assigned just above, so those must be set
		// first.
		barButtonItem_Atualizar.ImageIndex = 9;
		barButtonItem_Atualizar.LargeImageIndex = 9;
		barButtonItem_Novo.ImageIndex = 3;
		barButtonItem_Novo.LargeImageIndex = 3;
		barButtonItem_Duplicar.ImageIndex = 13;
		barButtonItem_Duplicar.LargeImageIndex = 13;
		barButtonItem_Detalhes.ImageIndex = 12;
		barButtonItem_Detalhes.LargeImageIndex = 12;
		barButtonItem_Excluir.ImageIndex = 7;
		barButtonItem_Excluir.LargeImageIndex = 7;
		// This runs after CALTARIX_Ajustar_UI, which was given Editavel = True, so this last
		// assignment leaves the grid read-only.
		gridView_Plano_Contas.OptionsBehavior.Editable = false;
		// Pages[0] is ribbonPage1, the only page on the ribbon.
		CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao_Fechar(ribbon_Plano_Contas.Pages[0]).ItemClick += delegate
		{
			Close();
		};
	}

	private void Atualizar_Grid()
	{
		// An empty id leaves focus wherever the reload puts it.
		Atualizar_Grid(string.Empty);
	}

	/// <summary>
	/// This is the only place the grid's data source is set. Every action reloads the whole table
	/// instead of editing rows in place.
	/// </summary>
	private void Atualizar_Grid(string sID_Item_Selecionado)
	{
		CALTARIX.ConexaoSqlClient oDB = null;
		try
		{
			oDB = new CALTARIX.ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);
			CALTARIX.Stored_Procedure oSP = new CALTARIX.Stored_Procedure("sp_frmManutencao_Plano_Contas_Contabil_Atualizar_Grid");
			// Retornar_DataSet fills Retorno_DataSet, which the next line reads.
			oDB.Carregar_Stored_Procedure(oSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retornar_DataSet);
			// Only the first table returned by the procedure is bound.
			gridControl_Plano_Contas.DataSource = oSP.Retorno_DataSet.Tables[0];
			if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
			{
				// The loop stops at the first matching row. If no row matches, focus stays where
				// binding put it.
				for (int iLinha = 0; iLinha < gridView_Plano_Contas.RowCount; iLinha++)
				{
					// Ids are matched without regard to case. RowCount counts only rows that pass
					// the current filter, so an account that is filtered out is not refocused.
					if (gridView_Plano_Contas.GetRowCellValue(iLinha, "plcta_id").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
					{
						gridView_Plano_Contas.FocusedRowHandle = iLinha;
						break;
					}
				}
			}
		}
		finally
		{
			// This path only reads, so it closes with a plain Fechar, while the delete path closes
			// with a rollback.
			if (oDB != null && oDB.Estado_Conexao == System.Data.ConnectionState.Open)
			{
				oDB.Fechar();
			}
		}
	}

	protected override void Dispose(bool disposing)
	{
		// Disposing is skipped while components is null.
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// This lays out the form. Controls are added grid first and ribbon last, so WinForms docks the
	/// ribbon at the top, then the status bar at the bottom, then the options panel at the top
	/// under the ribbon, and the grid fills what remains. The plcta_id and aglutinated reduced-code
	/// columns are never made visible, but the Colunas button can show them. ShowAutoFilterRow and
	/// ShowGroupPanel set here come before Inicializar_Componentes, which applies its own
	/// auto-filter and group panel settings afterwards.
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
		((System.ComponentModel.ISupportInitialize)this.ribbon_Plano_Contas).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.gridControl_Plano_Contas).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.gridView_Plano_Contas).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.panelControl1).BeginInit();
		this.panelControl1.SuspendLayout();
		base.SuspendLayout();
		this.ribbon_Plano_Contas.ExpandCollapseItem.Id = 0;
		this.ribbon_Plano_Contas.Items.AddRange(new DevExpress.XtraBars.BarItem[7] { this.ribbon_Plano_Contas.ExpandCollapseItem, this.ribbon_Plano_Contas.SearchEditItem, this.barButtonItem_Novo, this.barButtonItem_Detalhes, this.barButtonItem_Excluir, this.barButtonItem_Duplicar, this.barButtonItem_Atualizar });
		this.ribbon_Plano_Contas.Location = new System.Drawing.Point(0, 0);
		this.ribbon_Plano_Contas.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
		this.ribbon_Plano_Contas.MaxItemId = 6;
		this.ribbon_Plano_Contas.Name = "ribbon_Plano_Contas";
		this.ribbon_Plano_Contas.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[1] { this.ribbonPage1 });
		this.ribbon_Plano_Contas.Size = new System.Drawing.Size(1087, 158);
		this.ribbon_Plano_Contas.StatusBar = this.ribbonStatusBar;
		this.barButtonItem_Novo.Caption = "Novo";
		this.barButtonItem_Novo.Id = 1;
		this.barButtonItem_Novo.Name = "barButtonItem_Novo";
		this.barButtonItem_Detalhes.Caption = "Detalhar";
		this.barButtonItem_Detalhes.Id = 2;
		this.barButtonItem_Detalhes.Name = "barButtonItem_Detalhes";
		this.barButtonItem_Excluir.Caption = "Excluir";
		this.barButtonItem_Excluir.Id = 3;
		this.barButtonItem_Excluir.Name = "barButtonItem_Excluir";
		this.barButtonItem_Duplicar.Caption = "Duplicar";
		this.barButtonItem_Duplicar.Id = 4;
		this.barButtonItem_Duplicar.Name = "barButtonItem_Duplicar";
		this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[2] { this.ribbonPageGroup2, this.ribbonPageGroup1 });
		this.ribbonPage1.Name = "ribbonPage1";
		this.ribbonPage1.Text = "Plano de Contas";
		this.ribbonPageGroup1.AllowTextClipping = false;
		this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Novo);
		this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Detalhes);
		this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Duplicar);
		this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Excluir);
		this.ribbonPageGroup1.Name = "ribbonPageGroup1";
		this.ribbonPageGroup1.Text = "Plano de Contas";
		this.ribbonStatusBar.Location = new System.Drawing.Point(0, 532);
		this.ribbonStatusBar.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
		this.ribbonStatusBar.Name = "ribbonStatusBar";
		this.ribbonStatusBar.Ribbon = this.ribbon_Plano_Contas;
		this.ribbonStatusBar.Size = new System.Drawing.Size(1087, 24);
		this.gridControl_Plano_Contas.Dock = System.Windows.Forms.DockStyle.Fill;
		this.gridControl_Plano_Contas.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
		this.gridControl_Plano_Contas.Location = new System.Drawing.Point(0, 194);
		this.gridControl_Plano_Contas.MainView = this.gridView_Plano_Contas;
		this.gridControl_Plano_Contas.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
		this.gridControl_Plano_Contas.MenuManager = this.ribbon_Plano_Contas;
		this.gridControl_Plano_Contas.Name = "gridControl_Plano_Contas";
		this.gridControl_Plano_Contas.Size = new System.Drawing.Size(1087, 338);
		this.gridControl_Plano_Contas.TabIndex = 2;
		this.gridControl_Plano_Contas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[1] { this.gridView_Plano_Contas });
		this.gridView_Plano_Contas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[8] { this.gridColumn1, this.gridColumn2, this.gridColumn7, this.gridColumn3, this.gridColumn4, this.gridColumn5, this.gridColumn8, this.gridColumn6 });
		this.gridView_Plano_Contas.GridControl = this.gridControl_Plano_Contas;
		this.gridView_Plano_Contas.Name = "gridView_Plano_Contas";
		this.gridView_Plano_Contas.OptionsView.ShowAutoFilterRow = true;
		this.gridView_Plano_Contas.OptionsView.ShowGroupPanel = false;
		this.gridColumn1.Caption = "Código Reduzido";
		this.gridColumn1.FieldName = "plcta_codigo_reduzido";
		this.gridColumn1.Name = "gridColumn1";
		this.gridColumn1.OptionsColumn.FixedWidth = true;
		this.gridColumn1.Visible = true;
		this.gridColumn1.VisibleIndex = 0;
		this.gridColumn1.Width = 90;
		this.gridColumn2.Caption = "Classificação";
		this.gridColumn2.FieldName = "plcta_classificacao";
		this.gridColumn2.Name = "gridColumn2";
		this.gridColumn2.OptionsColumn.FixedWidth = true;
		this.gridColumn2.Visible = true;
		this.gridColumn2.VisibleIndex = 1;
		this.gridColumn2.Width = 140;
		this.gridColumn7.Caption = "Classificação Aglutinada";
		this.gridColumn7.FieldName = "plcta_classificacao_aglutinada";
		this.gridColumn7.Name = "gridColumn7";
		this.gridColumn7.OptionsColumn.FixedWidth = true;
		this.gridColumn7.Visible = true;
		this.gridColumn7.VisibleIndex = 2;
		this.gridColumn7.Width = 140;
		this.gridColumn3.Caption = "Nome";
		this.gridColumn3.FieldName = "plcta_nome";
		this.gridColumn3.Name = "gridColumn3";
		this.gridColumn3.Visible = true;
		this.gridColumn3.VisibleIndex = 3;
		this.gridColumn3.Width = 50;
		this.gridColumn4.Caption = "Tipo";
		this.gridColumn4.FieldName = "Tipo";
		this.gridColumn4.Name = "gridColumn4";
		this.gridColumn4.OptionsColumn.FixedWidth = true;
		this.gridColumn4.Visible = true;
		this.gridColumn4.VisibleIndex = 4;
		this.gridColumn4.Width = 141;
		this.gridColumn5.Caption = "Natureza";
		this.gridColumn5.FieldName = "Natureza";
		this.gridColumn5.Name = "gridColumn5";
		this.gridColumn5.OptionsColumn.FixedWidth = true;
		this.gridColumn5.Visible = true;
		this.gridColumn5.VisibleIndex = 5;
		this.gridColumn5.Width = 147;
		this.gridColumn8.Caption = "Código Reduzido Aglutinado";
		this.gridColumn8.FieldName = "plcta_codigo_reduzido_aglutinada";
		this.gridColumn8.Name = "gridColumn8";
		this.gridColumn8.OptionsColumn.FixedWidth = true;
		this.gridColumn8.Width = 100;
		this.gridColumn6.Caption = "plcta_id";
		this.gridColumn6.FieldName = "plcta_id";
		this.gridColumn6.Name = "gridColumn6";
		this.panelControl1.Controls.Add(this.caltarixOpcoesGridView);
		this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
		this.panelControl1.Location = new System.Drawing.Point(0, 158);
		this.panelControl1.Name = "panelControl1";
		this.panelControl1.Size = new System.Drawing.Size(1087, 36);
		this.panelControl1.TabIndex = 5;
		this.caltarixOpcoesGridView.CALTARIX_GridView_Controlado = null;
		this.caltarixOpcoesGridView.CALTARIX_PivotGridControl_Controlado = null;
		this.caltarixOpcoesGridView.CALTARIX_TreeList_Controlado = null;
		this.caltarixOpcoesGridView.Dock = System.Windows.Forms.DockStyle.Right;
		this.caltarixOpcoesGridView.Location = new System.Drawing.Point(718, 2);
		this.caltarixOpcoesGridView.Name = "caltarixOpcoesGridView";
		this.caltarixOpcoesGridView.Size = new System.Drawing.Size(367, 32);
		this.caltarixOpcoesGridView.TabIndex = 0;
		this.barButtonItem_Atualizar.Caption = "Atualizar Grid";
		this.barButtonItem_Atualizar.Id = 5;
		this.barButtonItem_Atualizar.Name = "barButtonItem_Atualizar";
		this.ribbonPageGroup2.AllowTextClipping = false;
		this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Atualizar);
		this.ribbonPageGroup2.Name = "ribbonPageGroup2";
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(1087, 556);
		base.Controls.Add(this.gridControl_Plano_Contas);
		base.Controls.Add(this.panelControl1);
		base.Controls.Add(this.ribbonStatusBar);
		base.Controls.Add(this.ribbon_Plano_Contas);
		base.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
		base.Name = "frmManutencao_Plano_Contas_Contabil";
		this.Ribbon = this.ribbon_Plano_Contas;
		this.StatusBar = this.ribbonStatusBar;
		this.Text = "Plano de Contas Contábil (SPED 0500)";
		((System.ComponentModel.ISupportInitialize)this.ribbon_Plano_Contas).EndInit();
		((System.ComponentModel.ISupportInitialize)this.gridControl_Plano_Contas).EndInit();
		((System.ComponentModel.ISupportInitialize)this.gridView_Plano_Contas).EndInit();
		((System.ComponentModel.ISupportInitialize)this.panelControl1).EndInit();
		this.panelControl1.ResumeLayout(false);
		base.ResumeLayout(false);
		base.PerformLayout();
	}
}
