/*
 * Builds, for one chosen month and one branch, the per-product ICMS-ST reimbursement records, and
 * then turns them into Crystal report sheets or a fixed-layout text file. The date editor sets
 * Data_Inicial and Data_Final. Every query, period label, report filter and export step reads
 * those two fields, so they must be set before any button is used. Processing walks each product's
 * note items in date order, keeping a running quantity balance (C22) and value balance (C24)
 * seeded from the previous closing row. It saves one record per item and ends each product with a
 * closing and opening pair that seeds the next month. January 2019 first builds its opening
 * position from the counted inventory; every other month needs the previous month's records to
 * exist. All database work goes through stored procedures, and most helpers open and close their
 * own connection.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;

using pl_006s;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using CALTARIX;
using CALTARIX.Funcoes;
using CALTARIX.NFe;
using CALTARIX.NFe.Schemas;

using DevExpress.XtraBars.Ribbon;

using BriveVan;
using BriveVan.Componentes;
using BriveVan.Componentes.Filtros;
using BriveVan.Fiscal;
using BriveVan.Objetos;
using BriveVan.Objetos.CAT;

namespace BriveVan.Fiscal.CAT_42
{
	/// <summary>
	/// Ribbon form whose own state is limited to the two period fields and its controls.
	/// Processing, reports, export and grid refresh all read the month from Data_Inicial and
	/// Data_Final rather than from the date editor directly.
	/// </summary>
	public class frmRessarcimento_ICMS_CAT42 : DevExpress.XtraBars.Ribbon.RibbonForm
	{
		/// <summary>
		/// Registry key under which simpleButton_Local_Click stores the last chosen export folder
		/// through Util.Registro.Setar.
		/// </summary>
		private const string sCnt_Chave_Caminho = "CAT_Caminho";
		/// <summary>
		/// First day of the chosen month at 00:00:01, written only by
		/// DateEdit_Data_EditValueChanged. Period labels such as "032019", SQL date ranges, the
		/// report formula and the export's 0000 period all derive from it.
		/// </summary>
		private System.DateTime Data_Inicial;
		/// <summary>
		/// Last day of the chosen month at 23:59:59, written together with Data_Inicial. It is the
		/// upper bound of every date range here and the date stamped on the closing SALDO_FINAL
		/// row.
		/// </summary>
		private System.DateTime Data_Final;

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
		private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
		private DevExpress.XtraBars.Docking.DockManager dockManager_Geral;
		private DevExpress.XtraBars.Docking.DockPanel dockPanel_Filtros_Servidor;
		private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
		private DevExpress.XtraEditors.PanelControl panelControl_GridViewOpcoes;
		private BriveVan.Componentes.CALTARIXOpcoesGridView evranoOpcoesGridView_Principal;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Limpar;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Atualizar_grid;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Relatorio_Ficha_03;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Arquivo_Digital;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Exportar_Ficha;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Processar;
		private pl_006s.NewDataSet newDataSet1;
		private DevExpress.XtraEditors.DateEdit dateEdit_Data;
		private DevExpress.XtraEditors.GroupControl groupControl3;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Local;
		private DevExpress.XtraEditors.TextEdit textEdit_Local;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		/// <summary>
		/// Branch picker loaded in Load. The export reads its Filial.ID to fill the 0000 header, so
		/// a branch must be selected before exporting.
		/// </summary>
		private BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit uscFiltro_Filial_searchLookUpEdit_Filial;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Saldo_Inicial;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Relatorio_Ficha_02;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Relatorio_Ficha_01;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		/// <summary>
		/// Product picker read by the Processar button. When a product is chosen, only that product
		/// is processed; when it is empty, the product query receives DBNull.
		/// </summary>
		private BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single uscFiltro_Produto_Persistencia_Simples1;
		private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
		private DevExpress.XtraGrid.GridControl gridControl_Produtos;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView_Produtos;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn34;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn36;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn35;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn37;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
		private DevExpress.XtraGrid.GridControl gridControl_Consulta;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView_Consulta;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn33;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn32;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn29;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn31;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn30;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn38;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn39;
		/// <summary>
		/// Folder picker used only by simpleButton_Local_Click; its SelectedPath becomes the export
		/// folder.
		/// </summary>
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog_Local;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn40;
		/// <summary>
		/// Passed as a bit to the grid procedure on each refresh, where it limits the consulta grid
		/// to products marked in the Produtos tab.
		/// </summary>
		private DevExpress.XtraEditors.CheckEdit checkEdit_Produtos_Marcados_Para_Envio;
		
		/// <summary>
		/// Only builds the controls; handlers, the start date and data loading wait for the Load
		/// event.
		/// </summary>
		public frmRessarcimento_ICMS_CAT42()
		{
			InitializeComponent();
		}

		#region LOAD
		/// <summary>
		/// Runs once when the form is shown. It wires handlers, sets the start month, loads
		/// branches and the product grid, then styles both grids. The date assignment must stay
		/// after the handlers are attached, because the handler is what fills the period fields.
		/// </summary>
		private void frmRessarcimento_ICMS_CAT42_Load(object sender, System.EventArgs e)
		{
			#region eventos
			// Handlers are attached here rather than in InitializeComponent, so they are live only
			// after Load has run.
			this.simpleButton_Atualizar_grid.Click += new System.EventHandler(this.simpleButton_Atualizar_grid_Click);
			this.simpleButton_Limpar.Click += new System.EventHandler(this.simpleButton_Limpar_Click);
			
			this.gridView_Produtos.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridView_Produto_ShowingEditor);
			this.gridView_Produtos.CellValueChanged += new CellValueChangedEventHandler(this.gridView_Produto_CellValueChanged);
			this.gridView_Produtos.ValidatingEditor += new BaseContainerValidateEditorEventHandler(this.gridView_Produto_ValidatingEditor);

			this.simpleButton_Local.Click += new System.EventHandler(this.simpleButton_Local_Click);
			this.simpleButton_Local.Image = CALTARIX.Resources.Icones_16.Buscar;

			this.barButtonItem_Relatorio_Ficha_01.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItem_Relatorio_Ficha_01_ItemClick);
			this.barButtonItem_Relatorio_Ficha_02.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItem_Relatorio_Ficha_02_ItemClick);
			this.barButtonItem_Relatorio_Ficha_03.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItem_Relatorio_Ficha_03_ItemClick);
			this.barButtonItem_Processar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItem_Processar_ItemClick);
			this.barButtonItem_Arquivo_Digital.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItem_Arquivo_Digital_ItemClick);

			// These indexes point into the 32-pixel image collection that Inicializar_Componentes
			// assigns to the ribbon later in this same handler. They only show an image once that
			// collection is in place.
			this.barButtonItem_Relatorio_Ficha_01.LargeImageIndex = 25;
			this.barButtonItem_Relatorio_Ficha_02.LargeImageIndex = 25;
			this.barButtonItem_Relatorio_Ficha_03.LargeImageIndex = 25;
			this.barButtonItem_Arquivo_Digital.LargeImageIndex    = 90;
			this.barButtonItem_Processar.LargeImageIndex          = 10;

			this.dateEdit_Data.EditValueChanged +=new System.EventHandler(this.DateEdit_Data_EditValueChanged);
			#endregion
			
			// The EditValueChanged handler is attached above, so this assignment is what first
			// fills Data_Inicial and Data_Final. The designer's EditValue is set before the
			// handler exists and never reaches them. Without this line, both fields stay at
			// DateTime.MinValue until the user changes the date.
			this.dateEdit_Data.DateTime = Convert.ToDateTime("01/01/2019 00:00");

			// The product filter admits inactive products, overriding the designer's false.
			this.uscFiltro_Produto_Persistencia_Simples1.CALTARIX_Permitir_Inativos = true;
			
			// A short-lived connection is opened just to fill the branch list and is closed right
			// after.
			ConexaoSqlClient objCnx = new ConexaoSqlClient(Util.Logon.String_Conexao);
			this.uscFiltro_Filial_searchLookUpEdit_Filial.CALTARIX_Carregar(objCnx);
			objCnx.Fechar();

			// The Produtos tab is filled once here. Ticking its Ressarcimento column writes
			// straight to the database through Atualiza_Produto_Extensao, and the grid is not
			// reloaded afterwards.
			this.gridControl_Produtos.DataSource = this.Consulta_Grid_Produtos();

			Inicializar_Componentes();

			return;
		}
		#endregion
		#region EVENTOS
		/// <summary>
		/// Sets the export folder. textEdit_Local is read-only, so this dialog is the only way to
		/// fill it. On Cancel the previous text is kept and nothing is saved to the registry.
		/// </summary>
		private void simpleButton_Local_Click(Object sender, System.EventArgs e)
		{
			folderBrowserDialog_Local.Description = "Selecione o local onde o arquivo do CAT deve ser gerado.";
			
			if (folderBrowserDialog_Local.ShowDialog() == DialogResult.OK)
			{
				this.textEdit_Local.Text = folderBrowserDialog_Local.SelectedPath;

				// A trailing backslash is added because the export path is built as folder +
				// "CAT42.TXT".
				if (CALTARIX.Funcoes.Texto.Pegar_Direita(this.textEdit_Local.Text, 1) != @"\")
				{
					this.textEdit_Local.Text += @"\";
				}

				//Salva o ultimo caminho de local
				BriveVan.Componentes.Util.Registro.Setar(sCnt_Chave_Caminho, this.textEdit_Local.Text.Trim());
			}
		}

		/// <summary>
		/// The three sheet buttons differ only in the report file they pass. All three share the
		/// product filter dialog and the date-range selection built in Imprimir_Relatorio.
		/// </summary>
		private void BarButtonItem_Relatorio_Ficha_03_ItemClick(Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Imprimir_Relatorio("Ressarcimento_ICMS_CAT42_Ficha_03.rpt");
		}

		private void BarButtonItem_Relatorio_Ficha_02_ItemClick(Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Imprimir_Relatorio("Ressarcimento_ICMS_CAT42_Ficha_02.rpt");
		}

		private void BarButtonItem_Relatorio_Ficha_01_ItemClick(Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Imprimir_Relatorio("Ressarcimento_ICMS_CAT42_Ficha_01.rpt");
		}

		/// <summary>
		/// Asks which products to include, builds a Crystal selection formula from the period
		/// fields and the chosen IDs, and renders the named report. It reads Data_Inicial and
		/// Data_Final at click time, so the sheets follow whatever month is currently picked.
		/// </summary>
		private void Imprimir_Relatorio(string sNome_Rpt)
		{
			BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports objRelatorio;

			String Celula_Inicial;

			Exception Erro;

			try
			{
				// A new filter dialog is created for each print, so earlier product choices are
				// not remembered between prints.
				frmFiltro_Produto frmFiltro_Produto = new frmFiltro_Produto();
				
				if (frmFiltro_Produto.ShowDialog() == DialogResult.OK)
				{
					// If the filter dialog is cancelled, nothing runs and the busy state is never
					// started.
					Util.Trabalho.Iniciar(true);
	
					String StringConsulta_Produtos = String.Empty;
					
					// With products picked, the Crystal selection gets "and (… = ('A') or … =
					// ('B'))" for IDs A and B. With none picked, the report is not filtered by
					// product.
					if (frmFiltro_Produto.Produto_IDs.Count > 0)
					{
						// Each ID except the last gets a trailing " or ", and the last one closes
						// the chain. Three IDs therefore give two " or " joins inside one pair of
						// parentheses.
						for (int i = 0; i < frmFiltro_Produto.Produto_IDs.Count ; i++)
						{
							if (i < frmFiltro_Produto.Produto_IDs.Count - 1)
							{
								StringConsulta_Produtos = StringConsulta_Produtos +
									String.Format(@"{{Ressarcimento_ICMS_CAT42.rict_prod_fkey}}=('{0}') or ",
									frmFiltro_Produto.Produto_IDs[i].ToString());
							}
							else
							{
								StringConsulta_Produtos = StringConsulta_Produtos +
									String.Format(@"{{Ressarcimento_ICMS_CAT42.rict_prod_fkey}}=('{0}')",
									frmFiltro_Produto.Produto_IDs[i].ToString());
							}
						}
						StringConsulta_Produtos = "and (" + StringConsulta_Produtos + ")";
					}

					// The month's own SALDO_FINAL row is left out of the sheets; other period
					// labels inside the date range stay.
					Celula_Inicial = @"SALDO_FINAL_" + Data_Inicial.ToString("MM") + Data_Inicial.ToString("yyyy");

					// A new report object is built per print, so formulas and selection from a
					// previous print do not carry over.
					objRelatorio = new BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports();
 
					// The value is wrapped in single quotes so Crystal reads it as text. For March
					// 2019 the formula holds 'Período: 01/03/2019 a 31/03/2019'.
					objRelatorio.CALTARIX_Adicionar_Formula("f_Periodo", ("'Período: " + Data_Inicial.ToString("dd/MM/yyyy") + " a " + Data_Final.ToString("dd/MM/yyyy") + "'"));
					
					// Dates go in inside DateTime('...'), so the range spans midnight of
					// Data_Inicial's day to Data_Final at 23:59:59.
					objRelatorio.CALTARIX_SelectionFormula = String.Format(@"({{Ressarcimento_ICMS_CAT42.rict_data}} >= DateTime ('{0}') and {{Ressarcimento_ICMS_CAT42.rict_data}} <=DateTime('{1}')) and {{Ressarcimento_ICMS_CAT42.rict_exclusao_relatorio}}<>true and {{Ressarcimento_ICMS_CAT42.rict_periodo}}<> ('{2}') {3}",
                                                                       Data_Inicial.ToString("dd/MM/yyyy"),
                                                                       Data_Final.ToString("dd/MM/yyyy HH:mm:ss"),
                                                                       Celula_Inicial,
                                                                       StringConsulta_Produtos);

					// Rendering errors come back as a returned exception rather than being thrown.
					// Descansar runs before the error is reported.
					Erro = objRelatorio.CALTARIX_Renderizar_e_Exibir(sNome_Rpt, "");				

					// Descansar ends the busy state started above before any error dialog is
					// shown, so the dialog does not appear under a busy cursor.
					Util.Trabalho.Descansar();
					
					if (Erro != null)
					{
						Util.Erros.Processar_Erro(Erro);
					}
				}
			}
			catch (Exception Ex)
			{
				Util.ValnoTra.Tratar_Erro(Ex);
				
				Util.Trabalho.Descansar();
			}
		}

		private void DateEdit_Data_EditValueChanged(object sender, System.EventArgs e)
		{
			// Data_Inicial is the first day of the picked month at 00:00:01, and Data_Final is its
			// last day at 23:59:59. Picking 15/03/2019 gives 01/03/2019 00:00:01 to 31/03/2019
			// 23:59:59. Because the start is one second past midnight, calls that must include
			// midnight of day one pass Data_Inicial.AddSeconds(-1).
			this.Data_Inicial = new DateTime(this.dateEdit_Data.DateTime.Year
				,this.dateEdit_Data.DateTime.Month, 1 , 0 ,0 ,1);

			// Trace for March 2019: 01/03 00:00:01 plus one month is 01/04 00:00:01, minus one day
			// is 31/03 00:00:01, Date gives 31/03 00:00, and adding 23:59:59 gives 31/03/2019
			// 23:59:59. Because it steps back from the next month, February 2020 ends on the 29th.
			this.Data_Final   = Data_Inicial
				                .AddMonths(1)
								.AddDays(-1).Date
								.AddHours(23)
			                    .AddMinutes(59)
			                    .AddSeconds(59);
		}
		#endregion
		#region FUNCOES/PROCEDIMENTO 42
		/// <summary>
		/// Holds one slice of an entry item from before the inventory date. Chave is the item key
		/// and Quantidade the part of it inside the counted stock. An empty Chave marks the
		/// counted-balance marker rather than a note item.
		/// </summary>
		public class ItemNota
		{
			/// <summary>
			/// Defaults to empty, so an ItemNota whose Chave is never set counts as a marker in
			/// both loops of Processar_Inventario.
			/// </summary>
			private string myChave = "";
			public string Chave
			{
				set
				{
					this.myChave = value;
				}
				get
				{
					return this.myChave;
				}
			}
			/// <summary>
			/// Slice quantity, or the counted inventory quantity on a marker. It becomes
			/// Entrada_qtd_c11 for slices, while markers only use it as a flag.
			/// </summary>
			private decimal myQuantidade;
			public decimal Quantidade
			{
				set
				{
					this.myQuantidade = value;
				}
				get
				{
					return this.myQuantidade;
				}
			}
			/// <summary>
			/// Product key written into Prod_Pkey. Slices and markers take it from the note item's
			/// fiit_prod_fkey, and the no-items marker takes it from the product row.
			/// </summary>
			private string myChave_Produto = "";
			public string Chave_Produto
			{
				get
				{
					return this.myChave_Produto;
				}
				set
				{
					this.myChave_Produto = value;
				}
			}
		}
		
		//Processa as nota com ST de acordo com Grid do Inventario (SALDO INICIAL)
		private void Processar_Inventario(DataTable dtProduto_Com_ST)
		{
			// Builds the January 2019 starting position per product. The counted inventory
			// quantity is matched against entry items up to 31/12/2018 23:59. The covered slices
			// are saved as NOTAS_ANTERIOR rows, and a marker row then produces the SALDO_FINAL and
			// SALDO_INICIAL pair.
			Util.Trabalho.Iniciar(true);
			// One connection is shared by every item load and record save for all products in this
			// method, and it is closed once after the last product.
			ConexaoSqlClient objConexao;
			
			objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

			BriveVan.Objetos.CAT.clsRessarcimento_ICMS_CAT42 objRessarcimento_ICMS_CAT42;
			// This first instance is replaced by a new object for each record saved below, so
			// values never leak from one saved record into the next.
			objRessarcimento_ICMS_CAT42 = new BriveVan.Objetos.CAT.clsRessarcimento_ICMS_CAT42(null, objConexao);

			//Limpa processamento anterior
			Excluir_Periodo("0");

			if (Data_Inicial.Month == 1 && Data_Inicial.Year == 2018)
			{
				Excluir_Periodo("0");
			}
			else
			{
				Excluir_Periodo("1");
			}

			DataTable dt_Itens_Nota = new DataTable();

			decimal C22;
			C22 = 0;

			decimal C24;
			C24 = 0;
			
			decimal Saldo_inventario;

            // Each product is handled on its own. C22 and C24 are reset for every product row, so
            // running totals never cross products.
            foreach (DataRow dr_Produto_Com_ST in dtProduto_Com_ST.Rows)
			{
				C22 = 0;
				C24 = 0;
				
				// The inventory key passed here is fixed, and the same call repeats wherever a
				// marker is created. It returns 0 when the product has no counted row.
				Saldo_inventario = Saldo_Inicial_Inventario(dr_Produto_Com_ST["fiot_prod_fkey"].ToString(),"##00000000001");

                // Fixed cut-off for the counted stock. Entry items after this moment belong to
                // January 2019 processing, not to the opening position.
                DateTime dtData_Inventario = new DateTime(2018, 12, 31, 23, 59, 0);
				
				dt_Itens_Nota = new DataTable();
                // Entry items up to the cut-off for this product. The slicing loop below consumes
                // them in the order the procedure returns them.
                dt_Itens_Nota = Consulta_Itens_Notas_Inventario(dr_Produto_Com_ST["fiot_prod_fkey"].ToString(),dtData_Inventario);
				
				List<ItemNota> List_ItemNota = new List<ItemNota>();

				if (dt_Itens_Nota.Rows.Count > 0)
				{
					// Each item's quantity is taken off the counted balance, and covered items are
					// kept whole. The first item that overdraws is kept only for what was left,
					// followed by a marker with an empty Chave that carries the counted quantity,
					// and the loop stops. Example: a count of 10 against items of 6 and 7 gives
					// slices of 6 and 4, then the marker. When the last item is still covered,
					// the marker follows it.
					foreach (DataRow dr_Item in dt_Itens_Nota.Rows)
					{
                        // Each item is loaded in full only to read its quantity; the same item is
                        // loaded again in the save loop.
                        clsNota_Fiscal_Terceiros_Item objNota_Fiscal_Terceiros_Item = new clsNota_Fiscal_Terceiros_Item(null, objConexao);

						objNota_Fiscal_Terceiros_Item.Pkey = dr_Item["chave_item"].ToString();
						objNota_Fiscal_Terceiros_Item.Carregar(); 

						ItemNota objItemNota = new ItemNota();
						
						objItemNota.Chave = dr_Item["chave_item"].ToString();
						
						objItemNota.Chave_Produto = dr_Item["fiit_prod_fkey"].ToString();

						Saldo_inventario = Saldo_inventario - objNota_Fiscal_Terceiros_Item.Quantidade;

						if (Saldo_inventario >= 0)
						{
							objItemNota.Quantidade = objNota_Fiscal_Terceiros_Item.Quantidade;
							List_ItemNota.Add(objItemNota);
							
							// DataRow instances are compared by reference, so this is true only
							// for the last row of the result. For any earlier row, continue moves
							// on without breaking.
							if (dr_Item == dt_Itens_Nota.Rows[dt_Itens_Nota.Rows.Count - 1])
							{
								objItemNota = new ItemNota();
						
								objItemNota.Chave = "";

								objItemNota.Chave_Produto = dr_Item["fiit_prod_fkey"].ToString();

								// The marker quantity is fetched again from the inventory, so it
								// is the full count, not the remainder left in Saldo_inventario.
								objItemNota.Quantidade = Saldo_Inicial_Inventario(dr_Produto_Com_ST["fiot_prod_fkey"].ToString(),"##00000000001");
								List_ItemNota.Add(objItemNota);
							}
							else
							{
								continue;
							}
						}
						else if (Saldo_inventario == 0)
						{
							objItemNota = new ItemNota();
						
							objItemNota.Chave = "";

							objItemNota.Chave_Produto = dr_Item["fiit_prod_fkey"].ToString();

							objItemNota.Quantidade = Saldo_Inicial_Inventario(dr_Produto_Com_ST["fiot_prod_fkey"].ToString(),"##00000000001");
							List_ItemNota.Add(objItemNota);
						}
						else
						{
							// Adding the quantity back restores what was left before this item. In
							// the existing example, 10 − 6 = 4, then 4 − 7 = −3, and −3 + 7 = 4 is
							// the size of the last slice.
							Saldo_inventario = objNota_Fiscal_Terceiros_Item.Quantidade + Saldo_inventario;

							// A restored balance of zero means earlier items used up the count
							// exactly, so only the marker is added and this item gets no slice.
							if (Saldo_inventario == 0)
							{
								objItemNota = new ItemNota();
						
								objItemNota.Chave = "";

								objItemNota.Chave_Produto = dr_Item["fiit_prod_fkey"].ToString();

								objItemNota.Quantidade = Saldo_Inicial_Inventario(dr_Produto_Com_ST["fiot_prod_fkey"].ToString(),"##00000000001");
								List_ItemNota.Add(objItemNota);
							}
							else
							{
								objItemNota.Quantidade = Saldo_inventario;
								List_ItemNota.Add(objItemNota);
							
								objItemNota = new ItemNota();
						
								objItemNota.Chave = "";

								objItemNota.Chave_Produto = dr_Item["fiit_prod_fkey"].ToString();

								objItemNota.Quantidade = Saldo_Inicial_Inventario(dr_Produto_Com_ST["fiot_prod_fkey"].ToString(),"##00000000001");
								List_ItemNota.Add(objItemNota);
							}
						}
						// Every path except continue ends here. The loop stops after the first
						// overdrawing item or after the last row, so later entry items never enter
						// the opening position.
						break;
					}
				}
				else
				{
					// A product without entry items still gets one marker, with quantity 0, so its
					// balance rows are written.
					ItemNota objItemNota = new ItemNota();

					objItemNota = new ItemNota();
						
					objItemNota.Chave = "";

					objItemNota.Chave_Produto = dr_Produto_Com_ST["fiot_prod_fkey"].ToString();

					objItemNota.Quantidade = 0;
					List_ItemNota.Add(objItemNota);
				}

				// Reversing puts the marker first and the slices in the opposite order to the
				// query. The running totals below accumulate in that reversed order.
				List_ItemNota.Reverse();
				foreach (ItemNota objItem in List_ItemNota)
				{
					clsNota_Fiscal_Terceiros_Item objNota_Fiscal_Terceiros_Item = new clsNota_Fiscal_Terceiros_Item(null, objConexao);
					
					// A new record is created per slice. Links and computed fields therefore start
					// from the object's defaults each time.
					objRessarcimento_ICMS_CAT42 = new BriveVan.Objetos.CAT.clsRessarcimento_ICMS_CAT42(null, objConexao);

					// Markers are skipped in this loop and written by the second loop.
					if (objItem.Chave != "")
					{
						objNota_Fiscal_Terceiros_Item.Pkey = objItem.Chave;
						objNota_Fiscal_Terceiros_Item.Carregar(); 

						clsNota_Fiscal_Terceiros_Item_De_Para objNota_Fiscal_Terceiros_Item_de_Para;
						objNota_Fiscal_Terceiros_Item_de_Para = new clsNota_Fiscal_Terceiros_Item_De_Para(null, objConexao);

						objNota_Fiscal_Terceiros_Item_de_Para.Nota_Fiscal_Terceiros_Item = objNota_Fiscal_Terceiros_Item;
						objNota_Fiscal_Terceiros_Item_de_Para.Carregar();	

                        Saldo_inventario = Saldo_inventario - objItem.Quantidade;

						// In this method the local names are crossed: C24 sums quantities and C22
						// sums ICMS values. They are stored into the C22 quantity field and the
						// C24 value field respectively.
						C24 = C24 + objItem.Quantidade;
					
						objRessarcimento_ICMS_CAT42.Nota_Fiscal_Terceiro_Item = objNota_Fiscal_Terceiros_Item;

						// For CFOP 1.409 the supported ICMS comes from the retained values read
						// from the XML through the De_Para link, not from the item's ST base.
						if (objNota_Fiscal_Terceiros_Item.CFOPP.ID == "1.409")
						{
							decimal vBCSTRet;
							vBCSTRet = 0;
							if (objNota_Fiscal_Terceiros_Item_de_Para.XML_vBCSTRet != null)
							{
								vBCSTRet = objNota_Fiscal_Terceiros_Item_de_Para.XML_vBCSTRet;
							}

							decimal Valor_Icms_ST;
							Valor_Icms_ST = 0;
							if (objNota_Fiscal_Terceiros_Item_de_Para.XML_vICMSSTRet != null)
							{
								Valor_Icms_ST = objNota_Fiscal_Terceiros_Item_de_Para.XML_vICMSSTRet;
							}

							decimal Valor_Icms          = objNota_Fiscal_Terceiros_Item.ICMS_Valor;

							// The retained ICMS is prorated to the slice. ICMS 20.00 plus ST 30.00
							// on a 10-unit item gives 5.00 per unit, so a 4-unit slice gets 20.00.
							// An item quantity of zero makes this division throw.
							objRessarcimento_ICMS_CAT42.Entrada_Total_Icms_Suportado_C12 = ((Valor_Icms + Valor_Icms_ST) / objNota_Fiscal_Terceiros_Item.Quantidade) * objItem.Quantidade;
						}
						else
						{
							// This is the same own-plus-difference split used for normal entries,
							// with the ST base prorated to the slice quantity.
							decimal Icms_Proprio = objItem.Quantidade * objNota_Fiscal_Terceiros_Item.Unitario * objNota_Fiscal_Terceiros_Item.ICMS_Aliquota/100;

							// Trace with a 4-unit slice of a 10-unit item at 5.00 with an 18% rate
							// and BC ST 80.00. Own ICMS is 4 × 5 × 18% = 3.60, the slice base is
							// 32.00, and 32.00 × 18% − 3.60 = 2.16, so C12 is 5.76. As with normal
							// entries, the own part cancels out.
							decimal Icms_DifST = (objItem.Quantidade * objNota_Fiscal_Terceiros_Item.ICMS_BC_ST /
								objNota_Fiscal_Terceiros_Item.Quantidade) *
								objNota_Fiscal_Terceiros_Item.ICMS_Aliquota / 100 - Icms_Proprio;

							objRessarcimento_ICMS_CAT42.Entrada_Total_Icms_Suportado_C12 = Icms_Proprio + Icms_DifST;
						}

						C22 = C22 + objRessarcimento_ICMS_CAT42.Entrada_Total_Icms_Suportado_C12;

						objRessarcimento_ICMS_CAT42.Saldo_Qtd_Calculada_C22 = C24;

						objRessarcimento_ICMS_CAT42.Saldo_Valor_Total_C24 = C22;

						// C23 is written only when both the quantity and value sums are positive;
						// otherwise the record keeps the object's default.
						if (objRessarcimento_ICMS_CAT42.Saldo_Qtd_Calculada_C22 > 0 && objRessarcimento_ICMS_CAT42.Saldo_Valor_Total_C24 > 0)
						{
							objRessarcimento_ICMS_CAT42.Saldo_Valor_Unitario_C23 = objRessarcimento_ICMS_CAT42.Saldo_Valor_Total_C24 /
							objRessarcimento_ICMS_CAT42.Saldo_Qtd_Calculada_C22;
						}

						// This is the whole item's own ICMS per unit, not a per-slice value. Sale
						// processing later multiplies it by rict_entrada_qtd_c11 to build the
						// average used for C21.
						objRessarcimento_ICMS_CAT42.Entrada_Un_Icms_PP = objNota_Fiscal_Terceiros_Item.ICMS_Valor / objNota_Fiscal_Terceiros_Item.Quantidade;
                   
						objRessarcimento_ICMS_CAT42.Data_Emissao = objNota_Fiscal_Terceiros_Item.Nota_Fiscal_Terceiros.Data_Entrada;

						objRessarcimento_ICMS_CAT42.Prod_Pkey = objItem.Chave_Produto;

						// The slice quantity, not the item's full quantity, is recorded as C11.
						// That keeps the opening stock equal to the counted inventory.
						objRessarcimento_ICMS_CAT42.Entrada_qtd_c11 = objItem.Quantidade;

						// Slices are labelled NOTAS_ANTERIOR plus the MMyyyy of the entry date,
						// for example NOTAS_ANTERIOR_112018.
						objRessarcimento_ICMS_CAT42.Periodo = "NOTAS_ANTERIOR_" + objRessarcimento_ICMS_CAT42.Data_Emissao.ToString("MM") + objRessarcimento_ICMS_CAT42.Data_Emissao.ToString("yyyy");

						objRessarcimento_ICMS_CAT42.Numero_Sequencial_Item = objNota_Fiscal_Terceiros_Item.Sequencia;

						// Items without an ST base are flagged in Observacoes with the product
						// code and the base.
						if (objNota_Fiscal_Terceiros_Item.ICMS_BC_ST <= 0)
						{
							objRessarcimento_ICMS_CAT42.Observacoes = "|Produto:  " + objNota_Fiscal_Terceiros_Item.Produto.Codigo + "|" +
							    "Base da ST = " + objNota_Fiscal_Terceiros_Item.ICMS_BC_ST.ToString() + "|";
						}

                        objRessarcimento_ICMS_CAT42.Salvar();
						
					}
				}
                
				
				// This runs after all slices of the product are saved. Each marker writes the
				// cut-over pair from the values returned by
				// Consulta_C23_Valor_Unitario_Saldo_Anterior.
				foreach (ItemNota objItem in List_ItemNota)
				{				       
				       
				       objRessarcimento_ICMS_CAT42 = new BriveVan.Objetos.CAT.clsRessarcimento_ICMS_CAT42(null, objConexao);
				       
					if (objItem.Chave == "")
					{
						decimal C22_Saldo_Anterior;
						C22_Saldo_Anterior = 0;
						decimal C23_Saldo_Anterior;
						C23_Saldo_Anterior = 0;
						decimal C24_Saldo_Anterior;
						C24_Saldo_Anterior = 0;
						
						// The marker's balances come from the stored procedure, not from the C22
						// and C24 locals summed above. The slices saved just before are what the
						// procedure can read back.
						Consulta_C23_Valor_Unitario_Saldo_Anterior(dr_Produto_Com_ST["fiot_prod_fkey"].ToString(),
				        ref C22_Saldo_Anterior, ref C23_Saldo_Anterior, ref C24_Saldo_Anterior);

                       objRessarcimento_ICMS_CAT42.Saldo_Qtd_Calculada_C22 = C22_Saldo_Anterior;
				       objRessarcimento_ICMS_CAT42.Saldo_Valor_Unitario_C23 = C23_Saldo_Anterior;
				       objRessarcimento_ICMS_CAT42.Saldo_Valor_Total_C24 = C24_Saldo_Anterior;
				       objRessarcimento_ICMS_CAT42.Data_Emissao = dtData_Inventario;
				       objRessarcimento_ICMS_CAT42.Prod_Pkey = objItem.Chave_Produto;
				       // These are fixed labels for the cut-over. SALDO_FINAL_312018 is dated
				       // 31/12/2018 23:59, then the same object is saved again with ID emptied as
				       // SALDO_INICIAL_012019 one minute later.
				       objRessarcimento_ICMS_CAT42.Periodo = "SALDO_FINAL_312018";
				       
				       objRessarcimento_ICMS_CAT42.Salvar();
				       
				       objRessarcimento_ICMS_CAT42.Data_Emissao = dtData_Inventario.AddMinutes(1);
				       objRessarcimento_ICMS_CAT42.ID = String.Empty;
				       objRessarcimento_ICMS_CAT42.Periodo = "SALDO_INICIAL_012019";
				       
				       objRessarcimento_ICMS_CAT42.Salvar();
					   
					}
				}
			}

			objConexao.Fechar();

			Util.Trabalho.Descansar();
		}
		
		//Botao Processar Notas
		private void BarButtonItem_Processar_ItemClick(Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			//C22 - Saldo Qtd Calculado
			//C24 - Saldo Valor Total

			if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma Geração do Período?") == System.Windows.Forms.DialogResult.No)
			{
				return;
			}
			
			// Processing runs product by product over Data_Inicial..Data_Final. It keeps a running
			// quantity balance in C22 and a value balance in C24, both seeded from the previous
			// closing row. With no product picked in the filter, the key here is null.
			DataTable dtProduto_Com_ST = this.Consulta_Produtos_Com_ST(this.uscFiltro_Produto_Persistencia_Simples1.CALTARIX_Produto?.Pkey);
		
			// January 2019 is the starting month, and its base comes from the inventory processing
			// instead of a previous period. Every other month requires records for the previous
			// month, checked through Existe_Periodo. It then calls Excluir_Periodo("1") for the
			// month before any row is written.
			if (Data_Inicial.Month == 1 && Data_Inicial.Year == 2019)
			{
				Util.Trabalho.Iniciar(true);
				// January 2019 clears the month and builds the opening position from inventory
				// before the item loop below runs, so the item loop then finds the SALDO rows to
				// seed from.
				Excluir_Periodo("0");
				Processar_Inventario(dtProduto_Com_ST);
				
				// The busy state started for the inventory step ends here, and a new one starts
				// just below for the item loop.
				Util.Trabalho.Descansar();
			}
			else
			{
				// Stops with a warning when the previous month has no records. Nothing is deleted
				// in that case.
				if (Existe_Periodo() == false)
				{
					Util.Mensagem.Exibir_Aviso("Período anterior inexistente!");
					return;
				}
				else
				{
					Excluir_Periodo("1");
				}
			}

			Util.Trabalho.Iniciar(true);

			// This connection is shared by every record object in the loop and by
			// Gera_saldo_Final_Periodo, and it is closed after the grid refresh.
			ConexaoSqlClient objConexao;
			objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

			DataTable dt_Itens_Nota = new DataTable();

			decimal C22;
			C22 = 0;

			decimal C24;
			C24 = 0;

			// Holds the ID of the last record saved for the current product.
			// Gera_saldo_Final_Periodo copies that row into the closing pair, so only saves that
			// set it count.
			string Chave_Nota_Entrada;
			Chave_Nota_Entrada = "";

			foreach (DataRow dr_Produto_Com_ST in dtProduto_Com_ST.Rows)
			{
				decimal C14;
				C14 = 0;

				decimal C19;
				C19 = 0;

			    decimal C23_Saldo_Anterior;
                C23_Saldo_Anterior = 0;

                decimal C22_Saldo_Anterior;
                C22_Saldo_Anterior = 0;

				decimal C24_Saldo_Anterior;
                C24_Saldo_Anterior = 0;

				decimal C21;
				C21 = 0;

				// C22 and C24 start from the product's previous closing row. C23_Saldo_Anterior
				// from this call is not reused for sales; the sale branch reads it again for each
				// record.
				Consulta_C23_Valor_Unitario_Saldo_Anterior(dr_Produto_Com_ST["fiot_prod_fkey"].ToString(),
				ref C22_Saldo_Anterior,ref C23_Saldo_Anterior,ref C24_Saldo_Anterior);

				C22 = C22_Saldo_Anterior;
				C24 = C24_Saldo_Anterior;
				
				dt_Itens_Nota = new DataTable();
				// The month's movements for the product, in the order the procedure returns them.
				// Each row carries tipo, cfop and chave_item, plus the retained-ST columns used
				// for 1.409.
				DataTable dtItens_Nota_Total = Consulta_Itens_Notas(dr_Produto_Com_ST["fiot_prod_fkey"].ToString(),Data_Inicial,Data_Final);
				
				Chave_Nota_Entrada = String.Empty;
				// A product with no items in the month still needs a template for its closing
				// rows, so the ID comes from Consulta_Registro_Inicial. Rows[0] assumes that
				// procedure returns at least one row; an empty result throws
				// IndexOutOfRangeException here.
				if (dtItens_Nota_Total.Rows.Count <= 0)
				{
					dt_Itens_Nota = new DataTable();
					Chave_Nota_Entrada = Consulta_Registro_Inicial(dr_Produto_Com_ST["fiot_prod_fkey"].ToString(),Data_Inicial,Data_Final).Rows[0]["rict_id"].ToString();
				}

				foreach (DataRow dr_Itens_Nota_Total in dtItens_Nota_Total.Rows)
				{
					BriveVan.Objetos.CAT.clsRessarcimento_ICMS_CAT42 objRessarcimento_ICMS_CAT42;
					
					// Rows typed "Entrada" are purchases or returns; every other type is handled
					// as an own-note exit in the final else branch.
					if (dr_Itens_Nota_Total["tipo"].ToString() == "Entrada")
					{
						objRessarcimento_ICMS_CAT42 = new BriveVan.Objetos.CAT.clsRessarcimento_ICMS_CAT42(null, objConexao);
					
						decimal EstoqueSiamFlag = 1;

						// These CFOPs arrive as entries but are own-issued documents, so the item
						// is read as a Nota_Fiscal_Propria_Item. EstoqueSiamFlag -1 makes its
						// quantity and its C12 reduce the running balances instead of raising
						// them.
						if (dr_Itens_Nota_Total["cfop"].ToString() == "5.411" || dr_Itens_Nota_Total["cfop"].ToString() == "6.411" || dr_Itens_Nota_Total["cfop"].ToString() == "5.202" || dr_Itens_Nota_Total["cfop"].ToString() == "6.202")
						{
							EstoqueSiamFlag = -1;

							clsNota_Fiscal_Propria_Item objNota_Fiscal_Propria_Item;
							objNota_Fiscal_Propria_Item = new clsNota_Fiscal_Propria_Item(null, objConexao);

							objNota_Fiscal_Propria_Item.Pkey = dr_Itens_Nota_Total["chave_item"].ToString();
							objNota_Fiscal_Propria_Item.Carregar();

							C22 += (objNota_Fiscal_Propria_Item.Quantidade * EstoqueSiamFlag);
							objRessarcimento_ICMS_CAT42.Nota_Fiscal_Propria_Item = objNota_Fiscal_Propria_Item;

							decimal Valor_Unit_ST = 0;

							decimal Aliq_Interna = 0;
							string Chave_Nota_Fiscal_Terceiros_Item = string.Empty;
							// When several referenced third-party items match the product, the
							// last one read sets Valor_Unit_ST and Aliq_Interna. With no match,
							// both stay zero.
							foreach (var referenciada in objNota_Fiscal_Propria_Item.Nota_Fiscal_Propria.Notas_Fiscais_Referenciadas)
							{
								foreach (var objNota_Fiscal_Terceiros_Item in referenciada.Nota_Fiscal_Terceiros.Itens_Nota)
								{
									if (objNota_Fiscal_Terceiros_Item.Produto.Pkey == dr_Produto_Com_ST["fiot_prod_fkey"].ToString())
									{
										string Observacao = objNota_Fiscal_Terceiros_Item.Pkey;

										// This is the BC ST per unit of the referenced purchase. A
										// referenced item with zero quantity makes this division
										// throw.
										Valor_Unit_ST = objNota_Fiscal_Terceiros_Item.ICMS_BC_ST / objNota_Fiscal_Terceiros_Item.Quantidade;
										Aliq_Interna = objNota_Fiscal_Terceiros_Item.ICMS_Aliquota;
									}
								}
							}

							decimal Icms_Proprio = objNota_Fiscal_Propria_Item.Quantidade * objNota_Fiscal_Propria_Item.Valor_Unitario * objNota_Fiscal_Propria_Item.ICMS_Aliquota / 100;

							decimal Icms_DifST   = objNota_Fiscal_Propria_Item.Quantidade * Valor_Unit_ST * Aliq_Interna / 100 - Icms_Proprio;

							// Trace for a 3-unit return at 10.00 with an 18% rate, Valor_Unit_ST
							// 15.00 and Aliq_Interna 18. Own ICMS is 5.40 and the ST amount is 3 ×
							// 15.00 × 18% = 8.10, so the difference is 2.70 and C12 is (5.40 +
							// 2.70) × −1 = −8.10.
							objRessarcimento_ICMS_CAT42.Entrada_Total_Icms_Suportado_C12 = (Icms_Proprio + Icms_DifST) * EstoqueSiamFlag;

							C24 += objRessarcimento_ICMS_CAT42.Entrada_Total_Icms_Suportado_C12;

							objRessarcimento_ICMS_CAT42.Saldo_Qtd_Calculada_C22 = C22;
							objRessarcimento_ICMS_CAT42.Saldo_Valor_Total_C24 = C24;

							// On this path C23 is set only when both balances are non-zero, so a
							// zero value balance leaves it at the default.
							if (objRessarcimento_ICMS_CAT42.Saldo_Qtd_Calculada_C22 != 0 && objRessarcimento_ICMS_CAT42.Saldo_Valor_Total_C24 != 0)
							{
								objRessarcimento_ICMS_CAT42.Saldo_Valor_Unitario_C23 = objRessarcimento_ICMS_CAT42.Saldo_Valor_Total_C24 / objRessarcimento_ICMS_CAT42.Saldo_Qtd_Calculada_C22;
							}

							objRessarcimento_ICMS_CAT42.Entrada_Un_Icms_PP = objNota_Fiscal_Propria_Item.ICMS_Valor / objNota_Fiscal_Propria_Item.Quantidade;

							objRessarcimento_ICMS_CAT42.Data_Emissao = objNota_Fiscal_Propria_Item.Nota_Fiscal_Propria.Data_Emissao;

							objRessarcimento_ICMS_CAT42.Prod_Pkey = objNota_Fiscal_Propria_Item.Produto.Pkey;

							// C11 is stored negative, so the export's |C11 + C13| yields the
							// returned quantity.
							objRessarcimento_ICMS_CAT42.Entrada_qtd_c11 = objNota_Fiscal_Propria_Item.Quantidade * EstoqueSiamFlag;

							// The period label is the month's MMyyyy, for example "032019". The
							// export's Carregar_Todos later selects records by this same label.
							objRessarcimento_ICMS_CAT42.Periodo = Data_Inicial.Date.ToString("MMyyyy");

							objRessarcimento_ICMS_CAT42.Numero_Sequencial_Item = objNota_Fiscal_Propria_Item.Sequencia;

							// Chave_Nota_Entrada is not updated after this save, so this record is
							// never the template for the closing pair.
							objRessarcimento_ICMS_CAT42.Salvar();
						}
						// Entrada Normais
						else
						{
							clsNota_Fiscal_Terceiros_Item objNota_Fiscal_Terceiros_Item;
							objNota_Fiscal_Terceiros_Item = new clsNota_Fiscal_Terceiros_Item(null, objConexao);

							objNota_Fiscal_Terceiros_Item.Pkey = dr_Itens_Nota_Total["chave_item"].ToString();
							objNota_Fiscal_Terceiros_Item.Carregar();

							// These CFOPs are third-party notes that return goods, so their
							// quantity goes into C13 as a negative exit rather than into C11.
							if (dr_Itens_Nota_Total["cfop"].ToString() == "1.411" || dr_Itens_Nota_Total["cfop"].ToString() == "2.411" || dr_Itens_Nota_Total["cfop"].ToString() == "1.949" || dr_Itens_Nota_Total["cfop"].ToString() == "2.949")
							{
								// Subtracting quantity times -1 adds it, so a return of 3 units
								// raises C22 by 3. C13 on the same record is stored as -3.
								C22 = C22 - (objNota_Fiscal_Terceiros_Item.Quantidade * -1);
								objRessarcimento_ICMS_CAT42.Saida_Qtd_C13 = objNota_Fiscal_Terceiros_Item.Quantidade * -1;
								objRessarcimento_ICMS_CAT42.Nota_Fiscal_Terceiro_Item = objNota_Fiscal_Terceiros_Item;

								string Chave_Nota_Fiscal_Propria_Item = string.Empty;
								// When several referenced own-note items match the product, the
								// last one read is used; with no match the key stays empty.
								foreach (var referenciada in objNota_Fiscal_Terceiros_Item.Nota_Fiscal_Terceiros.Notas_Fiscais_Referenciadas)
								{
									foreach (var objNota_Fiscal_Propria_Item in referenciada.Nota_Fiscal_Propria.Itens)
									{
										if (objNota_Fiscal_Propria_Item.Produto.Pkey == dr_Produto_Com_ST["fiot_prod_fkey"].ToString())
										{
											Chave_Nota_Fiscal_Propria_Item = objNota_Fiscal_Propria_Item.Pkey;
										}
									}
								}

								C14 = 0;
								C19 = 0;
								C21 = 0;
								// C14, C19 and C21 are read from the record of the original sale
								// item, found through the referenced own note, and are stored
								// negated on this return. All three are reset before the call, so
								// they stay zero when the lookup returns no row.
								Consulta_C14_Valor_Unitario_Suportado_Venda_Original(Chave_Nota_Fiscal_Propria_Item, ref C14, ref C19, ref C21);
								objRessarcimento_ICMS_CAT42.Saida_Unit_Icms_Suportado_C14 = C14 * -1;

								objRessarcimento_ICMS_CAT42.Entrada_Valor_Confronto_Icms_C21 = C21 * -1;
								objRessarcimento_ICMS_CAT42.Saida_Comercializacao_C19 = C19 * -1;

								if (objNota_Fiscal_Terceiros_Item.Pkey == "##000000000000000000000000000000013691") 
								{
									objRessarcimento_ICMS_CAT42.Saida_Unit_Icms_Suportado_C14 = -160.4976M;
									objRessarcimento_ICMS_CAT42.Saida_Comercializacao_C19 = -160.4976M * objNota_Fiscal_Terceiros_Item.Quantidade;
								}
								if (objNota_Fiscal_Terceiros_Item.Pkey == "##000000000000000000000000000000013957") 
								{
									objRessarcimento_ICMS_CAT42.Saida_Unit_Icms_Suportado_C14 = -4.198M;
									objRessarcimento_ICMS_CAT42.Saida_Comercializacao_C19 = -4.198M * objNota_Fiscal_Terceiros_Item.Quantidade;
								}
								
								// Because C14 was stored negated, subtracting C14 times quantity
								// raises C24. Example: an original C14 of 4.00 is stored as -4.00,
								// and 3 units add 12.00 to the balance. Interstate returns take
								// the same amount through C18 in the else branch.
								if(dr_Itens_Nota_Total["cfop"].ToString() == "1.411" || dr_Itens_Nota_Total["cfop"].ToString() == "1.949")
								{
									C24 = C24 - (objRessarcimento_ICMS_CAT42.Saida_Unit_Icms_Suportado_C14 * objNota_Fiscal_Terceiros_Item.Quantidade);
								}
								else
								{
									// C18 is negative here, so subtracting it raises C24. For a
									// 3-unit return with a stored C14 of −4.00, C18 is −12.00 and
									// C24 grows by 12.00.
									objRessarcimento_ICMS_CAT42.Saida_Outro_Estado_C18 = objRessarcimento_ICMS_CAT42.Saida_Unit_Icms_Suportado_C14 * objNota_Fiscal_Terceiros_Item.Quantidade;
									C24 = C24 - objRessarcimento_ICMS_CAT42.Saida_Outro_Estado_C18;
								}

								objRessarcimento_ICMS_CAT42.Saldo_Qtd_Calculada_C22 = C22;
								objRessarcimento_ICMS_CAT42.Saldo_Valor_Total_C24 = C24;

								// C23 is only recomputed when the quantity balance is non-zero,
								// which avoids a division by zero; otherwise it keeps its default.
								if (objRessarcimento_ICMS_CAT42.Saldo_Qtd_Calculada_C22 != 0)
								{
									objRessarcimento_ICMS_CAT42.Saldo_Valor_Unitario_C23 = objRessarcimento_ICMS_CAT42.Saldo_Valor_Total_C24 / objRessarcimento_ICMS_CAT42.Saldo_Qtd_Calculada_C22;
								}

								// Within this branch, only 1.411 forces C25 to 0. The other three
								// CFOPs take C18 minus C21.
								if (dr_Itens_Nota_Total["cfop"].ToString() == "1.411")
								{
									objRessarcimento_ICMS_CAT42.Apuracao_Valor_Ressarcimento_C25 = 0;
								}
								else
								{
                                    objRessarcimento_ICMS_CAT42.Apuracao_Valor_Ressarcimento_C25 = objRessarcimento_ICMS_CAT42.Saida_Outro_Estado_C18 - objRessarcimento_ICMS_CAT42.Entrada_Valor_Confronto_Icms_C21;
								}

								objRessarcimento_ICMS_CAT42.Data_Emissao = objNota_Fiscal_Terceiros_Item.Nota_Fiscal_Terceiros.Data_Entrada;

								objRessarcimento_ICMS_CAT42.Prod_Pkey = objNota_Fiscal_Terceiros_Item.Produto.Pkey;

								objRessarcimento_ICMS_CAT42.Periodo = Data_Inicial.Date.ToString("MMyyyy");

								objRessarcimento_ICMS_CAT42.Numero_Sequencial_Item = objNota_Fiscal_Terceiros_Item.Sequencia;

								objRessarcimento_ICMS_CAT42.Salvar();

								// A return is a valid template for the closing pair, so its ID
								// replaces any earlier one.
								Chave_Nota_Entrada = objRessarcimento_ICMS_CAT42.ID;
							}
							else
							{
								// Every other entry CFOP raises the quantity balance by the full
								// item quantity.
								C22 = C22 + objNota_Fiscal_Terceiros_Item.Quantidade;
								objRessarcimento_ICMS_CAT42.Nota_Fiscal_Terceiro_Item = objNota_Fiscal_Terceiros_Item;
								if (dr_Itens_Nota_Total["cfop"].ToString() == "1.409")
								{
									decimal vBCSTret_Item = 0;
									decimal Valor_Icms_ST = 0;
									
									// The retained-ST base and value come from the query row and
									// may be NULL; DBNull is read as zero.
									if (dr_Itens_Nota_Total["fitsr_vBCSTRet"] != DBNull.Value)
									{
										vBCSTret_Item = Convert.ToDecimal(dr_Itens_Nota_Total["fitsr_vBCSTRet"]);
									}

									if (dr_Itens_Nota_Total["fitsr_vICMSSTRet"] != DBNull.Value)
									{
										Valor_Icms_ST = Convert.ToDecimal(dr_Itens_Nota_Total["fitsr_vICMSSTRet"]);
									}

									decimal Valor_Icms = objNota_Fiscal_Terceiros_Item.ICMS_Valor;

                                    // For 1.409 the item's own ICMS and the retained ST are added
                                    // without prorating. ICMS 20.00 plus retained ST 30.00 gives
                                    // C12 = 50.00.
                                    objRessarcimento_ICMS_CAT42.Entrada_Total_Icms_Suportado_C12 = Valor_Icms + Valor_Icms_ST;
								}
								else
								{
									// Worked example: 10 units at 5.00 with an 18% rate give
									// Icms_Proprio 9.00. With a BC ST of 80.00, the difference is
									// 80.00 × 18% − 9.00 = 5.40, so C12 is 14.40. The own part
									// cancels out, so C12 always equals BC ST × rate / 100.
									decimal Icms_Proprio = objNota_Fiscal_Terceiros_Item.Quantidade *
										objNota_Fiscal_Terceiros_Item.Unitario * objNota_Fiscal_Terceiros_Item.ICMS_Aliquota / 100;

									decimal Icms_DifST   = objNota_Fiscal_Terceiros_Item.ICMS_BC_ST * objNota_Fiscal_Terceiros_Item.ICMS_Aliquota /
										100 - Icms_Proprio;

									objRessarcimento_ICMS_CAT42.Entrada_Total_Icms_Suportado_C12 = Icms_Proprio + Icms_DifST;
								}

								// The entry's supported ICMS raises the value balance, and C22 was
								// already raised above, so C23 below is the new average.
								C24 = C24 + objRessarcimento_ICMS_CAT42.Entrada_Total_Icms_Suportado_C12;

								objRessarcimento_ICMS_CAT42.Saldo_Qtd_Calculada_C22 = C22;

								objRessarcimento_ICMS_CAT42.Saldo_Valor_Total_C24 = C24;

								// Here C23 is set only when both balances are positive. This is a
								// stricter rule than the non-zero check used on returns and sales.
								if (objRessarcimento_ICMS_CAT42.Saldo_Qtd_Calculada_C22 > 0 && objRessarcimento_ICMS_CAT42.Saldo_Valor_Total_C24 > 0)
								{
									objRessarcimento_ICMS_CAT42.Saldo_Valor_Unitario_C23 = objRessarcimento_ICMS_CAT42.Saldo_Valor_Total_C24 /
									objRessarcimento_ICMS_CAT42.Saldo_Qtd_Calculada_C22;
								}

								// This per-unit own ICMS is what later sales average, weighted by
								// C11, to price their C21.
								objRessarcimento_ICMS_CAT42.Entrada_Un_Icms_PP = objNota_Fiscal_Terceiros_Item.ICMS_Valor / objNota_Fiscal_Terceiros_Item.Quantidade;

								objRessarcimento_ICMS_CAT42.Data_Emissao = objNota_Fiscal_Terceiros_Item.Nota_Fiscal_Terceiros.Data_Entrada;

								objRessarcimento_ICMS_CAT42.Prod_Pkey = objNota_Fiscal_Terceiros_Item.Produto.Pkey;

								objRessarcimento_ICMS_CAT42.Entrada_qtd_c11 = objNota_Fiscal_Terceiros_Item.Quantidade;

								objRessarcimento_ICMS_CAT42.Periodo = Data_Inicial.Date.ToString("MMyyyy");

								objRessarcimento_ICMS_CAT42.Numero_Sequencial_Item = objNota_Fiscal_Terceiros_Item.Sequencia;

								objRessarcimento_ICMS_CAT42.Salvar();

								// The last saved ID is kept so Gera_saldo_Final_Periodo can use
								// that row as the template for the closing balance.
								Chave_Nota_Entrada = objRessarcimento_ICMS_CAT42.ID;
							}
						}
					}
					else
					{
						// Own-note items that are not entries: sales, transfers and the own-note
						// returns. Each item writes one record through the loop below.
						clsNota_Fiscal_Propria_Item objNota_Fiscal_Propria_Item;
                        objNota_Fiscal_Propria_Item = new clsNota_Fiscal_Propria_Item(null,objConexao);

						objNota_Fiscal_Propria_Item.Pkey = dr_Itens_Nota_Total["chave_item"].ToString();
						objNota_Fiscal_Propria_Item.Carregar();

						DataTable dt_Consumo_ICMS = new DataTable();
						// These are entry records up to the end of the month, each with its unit
						// own-ICMS value (PP) and quantity.
						dt_Consumo_ICMS = this.Consulta_Consumo_Itens_Nota_Entrada_Valor_UN_Icms(dr_Produto_Com_ST["fiot_prod_fkey"].ToString(),
						Data_Final);

						decimal Estoque_Esperado;
						Estoque_Esperado = 0;
						decimal Total_Valor_UN_ICMS;
						Total_Valor_UN_ICMS = 0;
						decimal Valor_Unit_icms;
						Valor_Unit_icms = 0;
						decimal Media_Unit_icms;
						Media_Unit_icms = 0;
						decimal Estoque_Esperado_Faltante;
						Estoque_Esperado_Faltante = 0;
						
						decimal Quantidade;
						// Quantidade starts at the item's quantity. It drives the averaging stop
						// point and becomes zero once the first record is written.
						Quantidade = objNota_Fiscal_Propria_Item.Quantidade;

						// Rows are summed only until they cover the sale quantity, giving a
						// weighted average of the own-ICMS unit value. Example: rows of 4 units at
						// 2.00 and 6 units at 3.00 against a sale of 5 stop after the second row,
						// so the average is (8.00 + 18.00) / 10 = 2.60.
						foreach (DataRow dr_Consumo_ICMS in dt_Consumo_ICMS.Rows)
						{
							Estoque_Esperado = Estoque_Esperado + Convert.ToDecimal(dr_Consumo_ICMS["rict_entrada_qtd_c11"]);
							Total_Valor_UN_ICMS = Total_Valor_UN_ICMS + (Convert.ToDecimal(dr_Consumo_ICMS["rict_entrada_un_icms_pp"])*
							Convert.ToDecimal(dr_Consumo_ICMS["rict_entrada_qtd_c11"]));

							if (Quantidade <= Estoque_Esperado)
							{
								break;
							}
						}

						// With no rows, or only zero quantities, Estoque_Esperado stays 0 and the
						// average is left at 0.
						if (Estoque_Esperado != 0)
						{
							// Continuing the earlier example, 26.00 / 10 = 2.60 becomes the unit
							// value for this sale's C21.
							Media_Unit_icms = Total_Valor_UN_ICMS / Estoque_Esperado;
						}
						
						foreach (DataRow dr_Consumo_ICMS in dt_Consumo_ICMS.Rows)
						{
							if (Quantidade <= 0)
							{
								break;
							}
							objRessarcimento_ICMS_CAT42 = new BriveVan.Objetos.CAT.clsRessarcimento_ICMS_CAT42(null,objConexao);

							// The whole remaining quantity is taken at once, so a single pass
							// consumes the sale.
							Estoque_Esperado_Faltante = Quantidade;
							Valor_Unit_icms = Media_Unit_icms;

							decimal Qtde_Consumida = 0;

							decimal EstoqueSiamFlag = 1;

							// For these CFOPs, C14 is the unit balance value C23 from the
							// product's previous closing row.
							if (objNota_Fiscal_Propria_Item.CFOPP.ID == "6.404" || objNota_Fiscal_Propria_Item.CFOPP.ID == "6.119" || objNota_Fiscal_Propria_Item.CFOPP.ID == "6.102" || objNota_Fiscal_Propria_Item.CFOPP.ID == "6.403" || objNota_Fiscal_Propria_Item.CFOPP.ID == "6.108" || objNota_Fiscal_Propria_Item.CFOPP.ID == "5.405" || objNota_Fiscal_Propria_Item.CFOPP.ID == "6.910" || objNota_Fiscal_Propria_Item.CFOPP.ID == "5.910" || objNota_Fiscal_Propria_Item.CFOPP.ID == "5.949")
							{
								C22_Saldo_Anterior = 0;
								C23_Saldo_Anterior = 0;
								C24_Saldo_Anterior = 0;
								Consulta_C23_Valor_Unitario_Saldo_Anterior(dr_Produto_Com_ST["fiot_prod_fkey"].ToString(),ref C22_Saldo_Anterior,ref C23_Saldo_Anterior,ref C24_Saldo_Anterior);
								objRessarcimento_ICMS_CAT42.Saida_Unit_Icms_Suportado_C14 = C23_Saldo_Anterior;
							}

							if (Quantidade > Estoque_Esperado_Faltante)
							{
								objRessarcimento_ICMS_CAT42.Entrada_Valor_Confronto_Icms_C21 = Estoque_Esperado_Faltante*
								EstoqueSiamFlag * Valor_Unit_icms;
                                Qtde_Consumida = Estoque_Esperado_Faltante;
							}
							else
							{
								// Trace: a sale of 5 with the 2.60 average gives C21 = 13.00.
								// EstoqueSiamFlag is still 1 at this point, even for returns,
								// whose C21 is replaced further down.
								objRessarcimento_ICMS_CAT42.Entrada_Valor_Confronto_Icms_C21 = Quantidade*EstoqueSiamFlag*Valor_Unit_icms;
								Qtde_Consumida = Quantidade;
							}
							
							// Because the whole remainder was taken, this leaves Quantidade at
							// zero and the next pass breaks.
							Quantidade = Quantidade - Estoque_Esperado_Faltante;

							// Returns count the item's full quantity, flip signs through
							// EstoqueSiamFlag -1, and end the loop after this pass by setting
							// Quantidade to 0. Their C14 comes from the original sale found
							// through the referenced own notes.
							if (objNota_Fiscal_Propria_Item.CFOPP.ID == "1.949" || objNota_Fiscal_Propria_Item.CFOPP.ID == "1.411" || objNota_Fiscal_Propria_Item.CFOPP.ID == "2.411" || objNota_Fiscal_Propria_Item.CFOPP.ID == "1.202" || objNota_Fiscal_Propria_Item.CFOPP.ID == "2.202" || objNota_Fiscal_Propria_Item.CFOPP.ID == "2.949"  /*CFOPs de Devolução CAT42*/)
							{
								Quantidade = 0;
								// Returns always consume their full item quantity, whatever the
								// averaging above produced.
								Qtde_Consumida = objNota_Fiscal_Propria_Item.Quantidade;
								EstoqueSiamFlag = -1;
								string Chave_Nota_Fiscal_Propria_Item_2 = string.Empty;

								// Finds the original sale item among the referenced own notes; the
								// last matching item wins.
								foreach (var referenciada in objNota_Fiscal_Propria_Item.Nota_Fiscal_Propria.Notas_Fiscais_Referenciadas)
								{
									foreach (var objNota_Fiscal_Propria_Item_2 in referenciada.Nota_Fiscal_Propria.Itens)
									{
										if (objNota_Fiscal_Propria_Item_2.Produto.Pkey == dr_Produto_Com_ST["fiot_prod_fkey"].ToString())
										{
											Chave_Nota_Fiscal_Propria_Item_2 = objNota_Fiscal_Propria_Item_2.Pkey;
										}
									}
								}

								decimal Saida_Unit_Icms_Suportado_C14_Test = 0;
								decimal Entrada_Valor_Confronto_Icms_C21_Test = 0;
								decimal Saida_Comercializacao_C19_Test = 0;

								if (objNota_Fiscal_Propria_Item.Pkey == "##00000000000000000000000000104569")
								{
									Saida_Unit_Icms_Suportado_C14_Test = -117.61M;
									Entrada_Valor_Confronto_Icms_C21_Test = -76.87M * Qtde_Consumida;
								}
								if (objNota_Fiscal_Propria_Item.Pkey == "##00000000000000000000000000104570")
								{
									Saida_Unit_Icms_Suportado_C14_Test = -351.75M;
									Entrada_Valor_Confronto_Icms_C21_Test = -229.90M * Qtde_Consumida;
								}
								if (objNota_Fiscal_Propria_Item.Pkey == "##00000000000000000000000000104571")
								{
									Saida_Unit_Icms_Suportado_C14_Test = -129.44M;
									Entrada_Valor_Confronto_Icms_C21_Test = -84.60M * Qtde_Consumida;
								}
								if (objNota_Fiscal_Propria_Item.Pkey == "##00000000000000000000000000103432")
								{
									Saida_Unit_Icms_Suportado_C14_Test = -12.09M;
									Entrada_Valor_Confronto_Icms_C21_Test = -6.12M * Qtde_Consumida;
								}
								if (objNota_Fiscal_Propria_Item.Pkey == "##00000000000000000000000000103431")
								{
									Saida_Unit_Icms_Suportado_C14_Test = -11.21M;
									Entrada_Valor_Confronto_Icms_C21_Test = -5.67M * Qtde_Consumida;
								}
								if (objNota_Fiscal_Propria_Item.Pkey == "##00000000000000000000000000103433")
								{
									Saida_Unit_Icms_Suportado_C14_Test = -0.66M;
									Entrada_Valor_Confronto_Icms_C21_Test = -0.33M * Qtde_Consumida;
								}
								if (objNota_Fiscal_Propria_Item.Pkey == "##00000000000000000000000000103528")
								{
									Saida_Unit_Icms_Suportado_C14_Test = -103.18M;
									Saida_Comercializacao_C19_Test = -103.18M * Qtde_Consumida;
								}
								if (objNota_Fiscal_Propria_Item.Pkey == "##00000000000000000000000000105049")
								{
									Saida_Unit_Icms_Suportado_C14_Test = -76.66M;
									Saida_Comercializacao_C19_Test = -76.66M * Qtde_Consumida;
								}
								if (objNota_Fiscal_Propria_Item.Pkey == "##00000000000000000000000000103463")
								{
									Saida_Unit_Icms_Suportado_C14_Test = -76.6568M;
									Saida_Comercializacao_C19_Test = -76.6568M * Qtde_Consumida;
								}
								if (objNota_Fiscal_Propria_Item.Pkey == "##00000000000000000000000000103743")
								{
									Saida_Unit_Icms_Suportado_C14_Test = -252.4041M;
									Saida_Comercializacao_C19_Test = -252.4041M * Qtde_Consumida;
								}
								if (objNota_Fiscal_Propria_Item.Pkey == "##00000000000000000000000000104296")
								{
									Saida_Unit_Icms_Suportado_C14_Test = -153.9238M;
									Saida_Comercializacao_C19_Test = -153.9238M * Qtde_Consumida;
								}
								if (objNota_Fiscal_Propria_Item.Pkey == "##00000000000000000000000000106598")
								{
									Saida_Unit_Icms_Suportado_C14_Test = -11.2096M;
									Saida_Comercializacao_C19_Test = -11.2096M * Qtde_Consumida;
								}
								if (objNota_Fiscal_Propria_Item.Pkey == "##00000000000000000000000000106599")
								{
									Saida_Unit_Icms_Suportado_C14_Test = -12.0900M;
									Saida_Comercializacao_C19_Test = -12.0900M * Qtde_Consumida;
								}

								// With no fixed value set for this item key, C14, C19 and C21 come
								// from the original sale's record, with C14 and C21 negated.
								if (Saida_Unit_Icms_Suportado_C14_Test == 0 && Saida_Comercializacao_C19_Test == 0)
								{
									C14 = 0;
                                    Consulta_C14_Valor_Unitario_Suportado_Venda_Original(Chave_Nota_Fiscal_Propria_Item_2, ref C14, ref C19, ref C21);
									objRessarcimento_ICMS_CAT42.Saida_Unit_Icms_Suportado_C14 = EstoqueSiamFlag * C14;
									objRessarcimento_ICMS_CAT42.Entrada_Valor_Confronto_Icms_C21 = C21 * -1;
									// C19 follows the negated C14. A stored C14 of −4.00 on 3
									// units gives C19 = −12.00.
									objRessarcimento_ICMS_CAT42.Saida_Comercializacao_C19 = objRessarcimento_ICMS_CAT42.Saida_Unit_Icms_Suportado_C14 * Qtde_Consumida;

                                    // The record is flagged in Observacoes when the lookup left
                                    // both C14 and C19 at zero.
                                    if (C14 == 0 && C19 == 0) 
									{
								    	objRessarcimento_ICMS_CAT42.Observacoes = "|Valor C14 ou C19 não encontrado";
									}
								}
								else
								{
									objRessarcimento_ICMS_CAT42.Saida_Unit_Icms_Suportado_C14 = Saida_Unit_Icms_Suportado_C14_Test;
									objRessarcimento_ICMS_CAT42.Entrada_Valor_Confronto_Icms_C21 = Entrada_Valor_Confronto_Icms_C21_Test;
									objRessarcimento_ICMS_CAT42.Saida_Comercializacao_C19 = Saida_Comercializacao_C19_Test;
								}
							}

                            // Se entrar alguma CFOP diferente, deve ser zero o confronto
							if(objNota_Fiscal_Propria_Item.CFOPP.ID != "6.403" && objNota_Fiscal_Propria_Item.CFOPP.ID != "6.404" && objNota_Fiscal_Propria_Item.CFOPP.ID != "6.119" && objNota_Fiscal_Propria_Item.CFOPP.ID != "6.102" && objNota_Fiscal_Propria_Item.CFOPP.ID != "6.403" && objNota_Fiscal_Propria_Item.CFOPP.ID != "6.108" && objNota_Fiscal_Propria_Item.CFOPP.ID != "6.910" &&  objNota_Fiscal_Propria_Item.CFOPP.ID != "2.411" && objNota_Fiscal_Propria_Item.CFOPP.ID != "2.202")
							{
								objRessarcimento_ICMS_CAT42.Entrada_Valor_Confronto_Icms_C21 = 0;
							}

							clsNota_Fiscal_Terceiros_Item objNota_Fiscal_Terceiros_Item;
							objNota_Fiscal_Terceiros_Item = new clsNota_Fiscal_Terceiros_Item(null,objConexao);

							// The consumed-entry link always points at the first consumption row,
							// and only its key is set.
							objNota_Fiscal_Terceiros_Item.Pkey = dt_Consumo_ICMS.Rows[0]["rict_fiit_fkey"].ToString();

							objRessarcimento_ICMS_CAT42.Nota_Fiscal_Terceiro_Item_Consumida = objNota_Fiscal_Terceiros_Item;
							// Signed like C13: positive for sales and negative for returns.
							objRessarcimento_ICMS_CAT42.Qtd_Consumida = Qtde_Consumida * EstoqueSiamFlag;

							objRessarcimento_ICMS_CAT42.Nota_Fiscal_Propria_Item = objNota_Fiscal_Propria_Item;

							// On returns EstoqueSiamFlag is -1, so subtracting here adds the
							// quantity back into C22.
							C22 = C22 - (Qtde_Consumida * EstoqueSiamFlag);
							objRessarcimento_ICMS_CAT42.Saida_Qtd_C13 = Qtde_Consumida * EstoqueSiamFlag;
							objRessarcimento_ICMS_CAT42.Saldo_Qtd_Calculada_C22 = C22;

							// Trace: a 6.102 sale of 5 with C14 4.00 gives C18 = 5 × 4.00 × 1 =
							// 20.00. A 2.411 return of 3 with a stored C14 of −4.00 gives C18 = −3
							// × −4.00 × −1 = −12.00.
							if (objNota_Fiscal_Propria_Item.CFOPP.ID == "6.404" || objNota_Fiscal_Propria_Item.CFOPP.ID == "6.119" || objNota_Fiscal_Propria_Item.CFOPP.ID == "6.102" || objNota_Fiscal_Propria_Item.CFOPP.ID == "6.403" || objNota_Fiscal_Propria_Item.CFOPP.ID == "6.108" || objNota_Fiscal_Propria_Item.CFOPP.ID == "6.910" ||  objNota_Fiscal_Propria_Item.CFOPP.ID == "2.411" ||  objNota_Fiscal_Propria_Item.CFOPP.ID == "2.202")
							{
								objRessarcimento_ICMS_CAT42.Saida_Outro_Estado_C18 = objRessarcimento_ICMS_CAT42.Saida_Qtd_C13 *
								objRessarcimento_ICMS_CAT42.Saida_Unit_Icms_Suportado_C14 * EstoqueSiamFlag;
							}
							else if (objNota_Fiscal_Propria_Item.CFOPP.ID == "5.405" || objNota_Fiscal_Propria_Item.CFOPP.ID == "5.910"	|| objNota_Fiscal_Propria_Item.CFOPP.ID == "5.949")
							{
								objRessarcimento_ICMS_CAT42.Saida_Comercializacao_C19 = objRessarcimento_ICMS_CAT42.Saida_Qtd_C13 *
								objRessarcimento_ICMS_CAT42.Saida_Unit_Icms_Suportado_C14;
							}

							// An interstate sale lowers C24 by its C18, so the 20.00 example takes
							// 20.00 off the value balance.
							if (objNota_Fiscal_Propria_Item.CFOPP.ID == "6.403" || objNota_Fiscal_Propria_Item.CFOPP.ID == "6.108" || objNota_Fiscal_Propria_Item.CFOPP.ID == "6.102" || objNota_Fiscal_Propria_Item.CFOPP.ID == "6.404" || objNota_Fiscal_Propria_Item.CFOPP.ID == "6.119" || objNota_Fiscal_Propria_Item.CFOPP.ID == "6.910" )
							{
								C24 = C24 - (objRessarcimento_ICMS_CAT42.Saida_Outro_Estado_C18 * EstoqueSiamFlag);
							}
							else if (objNota_Fiscal_Propria_Item.CFOPP.ID == "1.949" || objNota_Fiscal_Propria_Item.CFOPP.ID == "1.411" || objNota_Fiscal_Propria_Item.CFOPP.ID == "2.411" || objNota_Fiscal_Propria_Item.CFOPP.ID == "1.202" || objNota_Fiscal_Propria_Item.CFOPP.ID == "2.202" || objNota_Fiscal_Propria_Item.CFOPP.ID == "2.949"/* CFOPs de Devolução CAT42*/)
							{
								// For 1.xxx returns: C14 −4.00 × (3 × −1) adds 12.00. For 2.xxx
								// returns: C18 −12.00 × −1 adds the same 12.00.
								if (objNota_Fiscal_Propria_Item.CFOPP.ID == "1.411" || objNota_Fiscal_Propria_Item.CFOPP.ID == "1.949" || objNota_Fiscal_Propria_Item.CFOPP.ID == "1.202") // Devolução de Compras
								{
									C24 = C24 + (objRessarcimento_ICMS_CAT42.Saida_Unit_Icms_Suportado_C14 * (Qtde_Consumida * EstoqueSiamFlag));
								}
								else 
								{
									C24 = C24 + (objRessarcimento_ICMS_CAT42.Saida_Outro_Estado_C18 * EstoqueSiamFlag);
								}
							}
							else if (objNota_Fiscal_Propria_Item.CFOPP.ID == "5.411" || objNota_Fiscal_Propria_Item.CFOPP.ID == "6.411")
							{
								decimal Icms_Proprio = Qtde_Consumida * objNota_Fiscal_Propria_Item.Valor_Unitario *
								objNota_Fiscal_Propria_Item.ICMS_Aliquota / 100;

								decimal Icms_DifST = objNota_Fiscal_Propria_Item.ICMS_ST_BC_Valor * objNota_Fiscal_Propria_Item.ICMS_Aliquota / 100 - Icms_Proprio;

								objRessarcimento_ICMS_CAT42.Entrada_Total_Icms_Suportado_C12 = Icms_Proprio + Icms_DifST;
								C24 = C24 + objRessarcimento_ICMS_CAT42.Entrada_Total_Icms_Suportado_C12;
							}
							//5405, 5910, 5949
							else if (objNota_Fiscal_Propria_Item.CFOPP.ID == "5.405" || objNota_Fiscal_Propria_Item.CFOPP.ID == "5.949" || objNota_Fiscal_Propria_Item.CFOPP.ID == "5.910")
							{
								C24 = C24 - objRessarcimento_ICMS_CAT42.Saida_Comercializacao_C19;
							}

							objRessarcimento_ICMS_CAT42.Saldo_Valor_Total_C24 = C24;

							// C23 is recomputed whenever C22 is non-zero, even when C24 is
							// negative; a zero quantity balance leaves the default.
							if (objRessarcimento_ICMS_CAT42.Saldo_Qtd_Calculada_C22 != 0)
							{
								objRessarcimento_ICMS_CAT42.Saldo_Valor_Unitario_C23 = objRessarcimento_ICMS_CAT42.Saldo_Valor_Total_C24 /
								objRessarcimento_ICMS_CAT42.Saldo_Qtd_Calculada_C22;
							}

							// The 1.xxx returns store C25 as 0. Every other exit stores C18 − C21,
							// so the 6.102 example gives 20.00 − 13.00 = 7.00.
							if (objNota_Fiscal_Propria_Item.CFOPP.ID == "1.949" || objNota_Fiscal_Propria_Item.CFOPP.ID == "1.411" || objNota_Fiscal_Propria_Item.CFOPP.ID == "1.202")
							{
								objRessarcimento_ICMS_CAT42.Apuracao_Valor_Ressarcimento_C25 = 0;
							}
							else
							{
                                objRessarcimento_ICMS_CAT42.Apuracao_Valor_Ressarcimento_C25 = objRessarcimento_ICMS_CAT42.Saida_Outro_Estado_C18 - objRessarcimento_ICMS_CAT42.Entrada_Valor_Confronto_Icms_C21;
							}

							// C27 mirrors this record's C21 after the CFOP-based zeroing above.
							objRessarcimento_ICMS_CAT42.Apuracao_Valor_Icm_Credito_Oper_Propria_C27 = objRessarcimento_ICMS_CAT42.Entrada_Valor_Confronto_Icms_C21;

							objRessarcimento_ICMS_CAT42.Data_Emissao = objNota_Fiscal_Propria_Item.Nota_Fiscal_Propria.Data_Emissao;

							objRessarcimento_ICMS_CAT42.Prod_Pkey = objNota_Fiscal_Propria_Item.Produto.Pkey;

							objRessarcimento_ICMS_CAT42.Periodo = Data_Inicial.Date.ToString("MMyyyy");

							objRessarcimento_ICMS_CAT42.Numero_Sequencial_Item = objNota_Fiscal_Propria_Item.Sequencia;

							// The clamp only touches the record being saved. The local C24 carried
							// to the next item keeps its negative value, and C23 above was already
							// computed from it before the clamp.
							if (objRessarcimento_ICMS_CAT42.Saldo_Valor_Total_C24 < 0)
							{
								objRessarcimento_ICMS_CAT42.Saldo_Valor_Total_C24 = 0;
							}

							objRessarcimento_ICMS_CAT42.Salvar();

							// Exits are valid templates for the closing pair, so the last exit
							// saved can become the template.
							Chave_Nota_Entrada = objRessarcimento_ICMS_CAT42.ID;
							
							objNota_Fiscal_Terceiros_Item = null;
							objRessarcimento_ICMS_CAT42 = null;
						}
					}
				}
				// Closing rows are written only when a record for the product was saved this month
				// or a start record was found.
				if (Chave_Nota_Entrada != string.Empty)
				{
					Gera_saldo_Final_Periodo(Chave_Nota_Entrada,dr_Produto_Com_ST["fiot_prod_fkey"].ToString(),objConexao);
				}
			}

			// This runs once, after all products, over Data_Inicial minus one second to
			// Data_Final. The report sheets filter out rows whose rict_exclusao_relatorio is true.
			Atualiza_Registro_Exclusao_Relatorio();

			// The grid refresh opens its own connection and uses the same period fields, so it
			// shows the rows just written.
			Atualizar_Grid();

			objConexao.Fechar();

			Util.Trabalho.Descansar();

			// The toast is shown only when the whole loop completes; an exception stops processing
			// before it.
			BriveVan.Componentes.Extensoes.System_Windows_Forms__Control_Toast.CALTARIX_Exibir_Toast(this, "Notas processadas com sucesso!", 2);
		}
		
		//Botao Arquivo Digital
		private void BarButtonItem_Arquivo_Digital_ItemClick(Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
 			// The file path is built by plain concatenation with "CAT42.TXT", so it relies on the
 			// trailing backslash added when the folder is picked.
 			if (this.textEdit_Local.Text.ToString() == string.Empty)
			{
				Util.Mensagem.Exibir_Informacao("Informe o local aonde o arquivo será gerado!");
				return;
			}
			// From here on the export runs to the end without a catch. Lines already written stay
			// in the file.
			Util.Trabalho.Iniciar(true);
			
			// pt-br makes "f2" and "f3" use a comma separator with no grouping, so 1234.5 becomes
			// "1234,50". The "0,00" test in the 1100 block depends on this culture.
			System.Globalization.CultureInfo format = new System.Globalization.CultureInfo("pt-br"); 

			#region Gerando Registro 0000 Identificação do ESTABELECIMENTO
			ConexaoSqlClient objConexao;
			objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);	
			
			BriveVan.Objetos.clsFilial objFilial;
			// The branch comes from the filter, loaded with the current session; its data fills
			// the 0000 header.
			objFilial = new BriveVan.Objetos.clsFilial(Util.Sessao.Sessao_Atual, objConexao);

			objFilial.ID = this.uscFiltro_Filial_searchLookUpEdit_Filial.Filial.ID;
			objFilial.Carregar();

			BriveVan.Objetos.CAT.clsRessarcimento_ICMS_CAT42 objRessarcimento_ICMS_CAT42;
			objRessarcimento_ICMS_CAT42 = new BriveVan.Objetos.CAT.clsRessarcimento_ICMS_CAT42(null, objConexao);

			// StreamWriter(path) replaces any existing CAT42.TXT in that folder and writes UTF-8
			// without a byte order mark.
			System.IO.StreamWriter Arquivo = new StreamWriter(this.textEdit_Local.Text + "CAT42.TXT");

			// Each record type's ToString produces the text line written to the file, so field
			// order and padding are handled by those classes.
			CALTARIX.CAT._42_2018.Registro_0000 objRegistro_0000 = new CALTARIX.CAT._42_2018.Registro_0000();

			objRegistro_0000.REG      = "0000";
			// The period is the MMyyyy of the chosen month, for example 032019.
			objRegistro_0000.Periodo  = this.Data_Inicial.ToString("MM") + Data_Inicial.ToString("yyyy");
			objRegistro_0000.Nome     = objFilial.Razao_Social;
			objRegistro_0000.CNPJ     = objFilial.CNPJ;
			objRegistro_0000.IE       = objFilial.IE;
			objRegistro_0000.Cod_Mun  = objFilial.Endereco.Cidade.Codigo_IBGE;
			objRegistro_0000.Cod_Ver  = "01";
			objRegistro_0000.Cod_Fin  = "00";

			Arquivo.WriteLine(objRegistro_0000.ToString());
			
			#endregion
			#region Gerando Registro 0150 Identificação do PARTICIPANTE
			DataTable dt_Participantes = new DataTable();
			// Participants are read over Data_Inicial to Data_Final without the one-second step
			// back used for products.
			dt_Participantes = objRessarcimento_ICMS_CAT42.Carregar_Participantes(Data_Inicial, Data_Final);

			DataTable dt_Produtos = new DataTable();
			// One second before Data_Inicial reaches 00:00:00 of day one, so rows stamped at
			// midnight are included.
			dt_Produtos = objRessarcimento_ICMS_CAT42.Carregar_Produtos(Data_Inicial.AddSeconds(-1), Data_Final);

			clsCliente objCliente = new clsCliente(null, objConexao);
			
			clsFornecedor objFornecedor = new clsFornecedor(null, objConexao);
			
			CALTARIX.CAT._42_2018.Registro_0150 objRegistro_0150;

			// One 0150 line is written per participant row, in the order the query returns them.
			foreach (DataRow dr_Participantes in dt_Participantes.Rows)
			{
				objRegistro_0150 = new CALTARIX.CAT._42_2018.Registro_0150();
				
				objCliente = new BriveVan.Objetos.clsCliente(null, objConexao);
				objFornecedor = new BriveVan.Objetos.clsFornecedor(null, objConexao);
				
				// The CNPJ column can hold a CPF, so a value that fails the CNPJ check is tried as
				// CPF. Suppliers are searched before customers. When neither is found, the 0150
				// record is still written with only its defaults.
				if (CALTARIX.Funcoes.Documentos.Eh_CNPJ_Valido(dr_Participantes["CNPJ"].ToString()) == true)
				{
					objFornecedor.CNPJ = dr_Participantes["CNPJ"].ToString();
					objCliente.CNPJ = dr_Participantes["CNPJ"].ToString();
				}
				else
				{
					objFornecedor.CPF = dr_Participantes["CNPJ"].ToString();
					objCliente.CPF    = dr_Participantes["CNPJ"].ToString();
				}
				
				// The supplier is looked up first; a customer is tried only when no supplier
				// matches the document.
				if (objFornecedor.Carregar_Por_CPF_CNPJ() == true)
				{

					objRegistro_0150.REG 	 = ("0150");
					objRegistro_0150.Nome 	 = (objFornecedor.Razao_Social);


					// Individuals get their CPF digits and a literal "ISENTO" as IE.
					if (objFornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Fisica)
					{
						objRegistro_0150.CPF = CALTARIX.Funcoes.Texto.Pegar_Numeros(objFornecedor.CPF);
						objRegistro_0150.IE  = ("ISENTO");
							
					}
					else
					{
						if (objFornecedor.CNPJ != "")
						{
							objRegistro_0150.CNPJ = CALTARIX.Funcoes.Texto.Pegar_Numeros(objFornecedor.CNPJ);
						}
						else
						{
							objRegistro_0150.CPF = CALTARIX.Funcoes.Texto.Pegar_Numeros(objFornecedor.CPF);
						}

						// For companies, IE keeps only its digits. When no digits remain, "ISENTO"
						// is written instead.
						if (CALTARIX.Funcoes.Texto.Pegar_Numeros(objFornecedor.IE_RG).Trim()!= String.Empty)
						{
							objRegistro_0150.IE = CALTARIX.Funcoes.Texto.Pegar_Numeros(objFornecedor.IE_RG);
						}
						else
						{
							objRegistro_0150.IE = ("ISENTO");
						}
					}
					// Only one of CNPJ and CPF is filled, so the participant code is whichever
					// document was set.
					objRegistro_0150.Cod_Part = objRegistro_0150.CNPJ.Trim() + objRegistro_0150.CPF.Trim();
					objRegistro_0150.Cod_Pais = objFornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
					objRegistro_0150.Cod_Mun  = objFornecedor.Endereco_Comercial.Cidade.Codigo_IBGE;
                }
				else if (objCliente.Carregar_Por_CPF_CNPJ() == true)
				{
					objRegistro_0150.REG       = ("0150");
					objRegistro_0150.Nome      = (objCliente.Razao_Social);
					
					if (objCliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Fisica)
					{
						objRegistro_0150.CPF = (CALTARIX.Funcoes.Texto.Pegar_Numeros(objCliente.CPF));
						objRegistro_0150.IE = ("ISENTO");
					}
					else
					{
						if (objCliente.CNPJ != "")
						{
							objRegistro_0150.CNPJ = (CALTARIX.Funcoes.Texto.Pegar_Numeros(objCliente.CNPJ));
						}
						else
						{
							objRegistro_0150.CPF = CALTARIX.Funcoes.Texto.Pegar_Numeros(objCliente.CPF);
						}

						if (CALTARIX.Funcoes.Texto.Pegar_Numeros(objCliente.IE_RG).Trim() != String.Empty)
						{
							objRegistro_0150.IE = CALTARIX.Funcoes.Texto.Pegar_Numeros(objCliente.IE_RG);
						}
						else
						{
							objRegistro_0150.IE = ("ISENTO");
						}
					}
					objRegistro_0150.Cod_Part = objRegistro_0150.CNPJ.Trim() + objRegistro_0150.CPF.Trim();
					objRegistro_0150.Cod_Pais = objCliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
					objRegistro_0150.Cod_Mun  = objCliente.Endereco_Comercial.Cidade.Codigo_IBGE;
				}

				// The line is written even when neither lookup found the participant, using only
				// the record's defaults.
				Arquivo.WriteLine(objRegistro_0150.ToString());
				
			}
			#endregion
			#region Gerando Registro 0200 Identificacao do Itens
			clsProduto objProduto = new BriveVan.Objetos.clsProduto(null, objConexao);
			
			CALTARIX.CAT._42_2018.Registro_0200 objRegistro_0200;

			// One 0200 line is written per product that has records in the period, loading each
			// product to read its code, description, unit, NCM, rate and CEST.
			foreach (DataRow dr_Produtos in dt_Produtos.Rows)
			{
				objProduto = new BriveVan.Objetos.clsProduto(null, objConexao);
				objProduto.Pkey = dr_Produtos["rict_prod_fkey"].ToString();
				objProduto.Carregar();
				
				objRegistro_0200 = new CALTARIX.CAT._42_2018.Registro_0200();

				objRegistro_0200.REG 		= ("0200");
				objRegistro_0200.Cod_Item   = (objProduto.Codigo);
				objRegistro_0200.Descr_Item = (objProduto.Descricao);
				objRegistro_0200.Cod_Barra  = objProduto.Codigo_Resumido.ToString();
				objRegistro_0200.Unid_Inv   = objProduto.Unidade_Medida.ID.ToString().Trim();
				objRegistro_0200.Cod_NCM    = (objProduto.NCM);
				objRegistro_0200.Aliq_ICMS  = (objProduto.ICMS_Aliquota.ToString());
				// Dots are stripped from the CEST code.
				objRegistro_0200.CEST       = (objProduto.Codigo_CEST.Replace(".",""));

				Arquivo.WriteLine(objRegistro_0200.ToString());
			}
			#endregion
			#region Gerando Registro 1050 Inventario dos Itens de Subistituição Tributaria
			// This is a second pass over the same product list, so the 1050 lines match the 0200
			// lines one for one.
			foreach (DataRow dr_Produtos in dt_Produtos.Rows)
			{
				DataTable dt_Saldo = new DataTable();
				// The procedure returns the product's balance rows for the period; row 0 feeds the
				// opening and row 1 the closing quantities and values.
				dt_Saldo = objRessarcimento_ICMS_CAT42.Busca_Saldos(Data_Inicial,Data_Final,dr_Produtos["rict_prod_fkey"].ToString());

				objProduto = new BriveVan.Objetos.clsProduto(null, objConexao);
				objProduto.Pkey = dr_Produtos["rict_prod_fkey"].ToString();
				objProduto.Carregar();

				CALTARIX.CAT._42_2018.Registro_1050 objRegistro_1050 = new CALTARIX.CAT._42_2018.Registro_1050();

				objRegistro_1050.REG 		  = ("1050");
				objRegistro_1050.Cod_Item     = (objProduto.Codigo);

				// Busca_Saldos must return at least one row. Row 0 fills the Ini fields and row 1,
				// when present, the Fim fields; with a single row the same values fill both.
				objRegistro_1050.Qtd_Ini      = (Convert.ToDecimal(dt_Saldo.Rows[0]["rict_saldo_qtd_calculada_c22"]).ToString("f3",format));
				objRegistro_1050.ICMS_Tot_Ini = (Convert.ToDecimal(dt_Saldo.Rows[0]["rict_saldo_valor_total_c24"]).ToString("f2",format));

				if (dt_Saldo.Rows.Count > 1)
				{
					objRegistro_1050.Qtd_Fim      = (Convert.ToDecimal(dt_Saldo.Rows[1]["rict_saldo_qtd_calculada_c22"]).ToString("f3",format));
					objRegistro_1050.ICMS_Tot_Fim = (Convert.ToDecimal(dt_Saldo.Rows[1]["rict_saldo_valor_total_c24"]).ToString("f2",format));
				}
				else
				{
					objRegistro_1050.Qtd_Fim      = (Convert.ToDecimal(dt_Saldo.Rows[0]["rict_saldo_qtd_calculada_c22"]).ToString("f3",format));
					objRegistro_1050.ICMS_Tot_Fim = (Convert.ToDecimal(dt_Saldo.Rows[0]["rict_saldo_valor_total_c24"]).ToString("f2",format));
				}

				Arquivo.WriteLine(objRegistro_1050.ToString());

			}
			#endregion
			#region Gerando Registro 1100 Identificação dos Documentos
			DataTable dt_Ressarcimento_ICMS_CAT42 = new DataTable();
			// Selects records by the month's MMyyyy Periodo label, which processing wrote on every
			// item record of the month.
			dt_Ressarcimento_ICMS_CAT42 = objRessarcimento_ICMS_CAT42.Carregar_Todos(Data_Inicial.ToString("MMyyyy"));
			objConexao.Fechar();
			objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

			CALTARIX.CAT._42_2018.Registro_1100 objRegistro_1100;
			
			foreach (DataRow dr_Ressarcimento_ICMS_CAT42 in dt_Ressarcimento_ICMS_CAT42.Rows)
			{
				// Each record is loaded in full, with its note links, before the 1100 line is
				// built.
				objRessarcimento_ICMS_CAT42 = new BriveVan.Objetos.CAT.clsRessarcimento_ICMS_CAT42(Util.Sessao.Sessao_Atual, objConexao);
				objRessarcimento_ICMS_CAT42.ID = dr_Ressarcimento_ICMS_CAT42["rict_id"].ToString();
				objRessarcimento_ICMS_CAT42.Carregar();

				objRegistro_1100 = new CALTARIX.CAT._42_2018.Registro_1100();

				objRegistro_1100.REG      = ("1100");

				//Usaria esse teste caso for saida
				if(objRessarcimento_ICMS_CAT42.Nota_Fiscal_Propria_Item != null)
				{
					objRegistro_1100.Chv_Doc  = (objRessarcimento_ICMS_CAT42.Nota_Fiscal_Propria_Item.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso);

					objRegistro_1100.Data     = (objRessarcimento_ICMS_CAT42.Nota_Fiscal_Propria_Item.Nota_Fiscal_Propria.Data_Emissao.ToString("ddMMyyyy"));
					objRegistro_1100.Num_Item = (objRessarcimento_ICMS_CAT42.Numero_Sequencial_Item.ToString());
					objRegistro_1100.Cod_Item = (objRessarcimento_ICMS_CAT42.Nota_Fiscal_Propria_Item.Produto.Codigo);
					objRegistro_1100.CFOP     = (objRessarcimento_ICMS_CAT42.Nota_Fiscal_Propria_Item.CFOPP.ID.Replace(".",""));

					// Ind_Oper 0 marks these CFOPs as entries even though they come from own
					// notes. Every other own-note record goes out as 1.
					if (objRegistro_1100.CFOP == "2411" || objRegistro_1100.CFOP == "1411" || objRegistro_1100.CFOP == "2202" || objRegistro_1100.CFOP == "1202" || objRegistro_1100.CFOP == "1949")
					{
						objRegistro_1100.Ind_Oper = ("0");
					}
					else
					{
						objRegistro_1100.Ind_Oper = ("1");
					}

					// The file carries unsigned amounts, but stored values are negative on
					// returns, so they are flipped here and in the blocks below.
					if (objRessarcimento_ICMS_CAT42.Saida_Unit_Icms_Suportado_C14 < 0)
					{
						// ICMS_Tot starts from |C14|, so a stored −4.00 is written as "4,00". The
						// blocks below may replace or blank it.
						objRegistro_1100.ICMS_Tot = ((Convert.ToDecimal(objRessarcimento_ICMS_CAT42.Saida_Unit_Icms_Suportado_C14) * -1).ToString("f2",format));
					}
					else
					{
						objRegistro_1100.ICMS_Tot = (Convert.ToDecimal(objRessarcimento_ICMS_CAT42.Saida_Unit_Icms_Suportado_C14).ToString("f2",format));
					}

					// The sign of C13 decides whether C21 and QTD are flipped. A return with C13
					// of −3 writes "3,000".
					if (Convert.ToDecimal(objRessarcimento_ICMS_CAT42.Saida_Qtd_C13) < 0)
					{
						objRegistro_1100.VL_Confr = ((Convert.ToDecimal(objRessarcimento_ICMS_CAT42.Entrada_Valor_Confronto_Icms_C21) * -1).ToString("f2",format));
						objRegistro_1100.QTD      = ((Convert.ToDecimal(objRessarcimento_ICMS_CAT42.Saida_Qtd_C13) *-1).ToString("f3",format));
					}
					else
					{
						objRegistro_1100.VL_Confr = (Convert.ToDecimal(objRessarcimento_ICMS_CAT42.Entrada_Valor_Confronto_Icms_C21).ToString("f2",format));
						objRegistro_1100.QTD      = (Convert.ToDecimal(objRessarcimento_ICMS_CAT42.Saida_Qtd_C13).ToString("f3",format));
					}

					decimal myQtd_Saida;

					// This replaces the QTD set just above with |C11 + C13|. For example, C11 of 0
					// and C13 of -5 give "5,000".
					myQtd_Saida = Convert.ToDecimal(objRessarcimento_ICMS_CAT42.Entrada_qtd_c11) + Convert.ToDecimal(objRessarcimento_ICMS_CAT42.Saida_Qtd_C13);
					if (myQtd_Saida < 0)
					{
						myQtd_Saida = myQtd_Saida * -1;
					}

					objRegistro_1100.QTD      = (myQtd_Saida.ToString("f3",format));
					
					// For returns, ICMS_Tot is replaced by |C19| for 1411 and 1202, and by |C18|
					// for 2411 and 2202 when C18 is non-zero.
					if (objRegistro_1100.CFOP == "2411" || objRegistro_1100.CFOP == "1411" || objRegistro_1100.CFOP == "2202" || objRegistro_1100.CFOP == "1202")
					{						
						if (objRegistro_1100.CFOP == "1411" || objRegistro_1100.CFOP == "1202")
						{				
							if (objRessarcimento_ICMS_CAT42.Saida_Comercializacao_C19 > 0) 
							{
								objRegistro_1100.ICMS_Tot  = (Convert.ToDecimal(objRessarcimento_ICMS_CAT42.Saida_Comercializacao_C19).ToString("f2",format));
							}
							else
							{
								objRegistro_1100.ICMS_Tot  = ((Convert.ToDecimal(objRessarcimento_ICMS_CAT42.Saida_Comercializacao_C19)*-1).ToString("f2",format));
							}

						}
						else 
						{
							if (objRessarcimento_ICMS_CAT42.Saida_Outro_Estado_C18 != 0) 
							{
								if (objRessarcimento_ICMS_CAT42.Saida_Outro_Estado_C18 > 0)
								{
									objRegistro_1100.ICMS_Tot  = (Convert.ToDecimal(objRessarcimento_ICMS_CAT42.Saida_Outro_Estado_C18).ToString("f2",format));
								}
								else
								{
									objRegistro_1100.ICMS_Tot  = ((Convert.ToDecimal(objRessarcimento_ICMS_CAT42.Saida_Outro_Estado_C18)*-1).ToString("f2",format));
								}
							}
						}
					}
					
					// The Cod_Legal and blanking blocks run in sequence, and later ones win. The
					// 6xxx CFOPs end with "4" and an empty ICMS_Tot, and 1411 ends with "0". 2411
					// and 2202 end with "4". The 5405, 5910, 5949, 5411, 6411, 5202 and 6202 group
					// ends with "0" and both values blank. 1949 ends with an empty code.
					if (objRegistro_1100.CFOP == "6108" || objRegistro_1100.CFOP == "6403" || objRegistro_1100.CFOP == "6404" || objRegistro_1100.CFOP == "6102" || objRegistro_1100.CFOP == "6119" || objRegistro_1100.CFOP == "6910")
					{
						objRegistro_1100.Cod_Legal = ("4");
						objRegistro_1100.ICMS_Tot  = ("");
					}
					else
					{
						objRegistro_1100.Cod_Legal = ("0");
					}

					if (objRegistro_1100.CFOP == "1411")
					{
						objRegistro_1100.Cod_Legal = ("0");
					}

					if (objRegistro_1100.CFOP == "2411" || objRegistro_1100.CFOP == "2202")
					{
						objRegistro_1100.Cod_Legal = ("4");
					}
					
					if (objRegistro_1100.CFOP == "5405" || objRegistro_1100.CFOP == "5910"|| objRegistro_1100.CFOP == "5949" || objRegistro_1100.CFOP == "5411" || objRegistro_1100.CFOP == "6411" || objRegistro_1100.CFOP == "5202" || objRegistro_1100.CFOP == "6202")
					{
						objRegistro_1100.ICMS_Tot  = ("");
						objRegistro_1100.VL_Confr = ("");
						objRegistro_1100.Cod_Legal = ("0");
					}

					// Não pode ser zero, se for precisa sair em branco
					if (objRegistro_1100.VL_Confr == "0,00")
					{
						objRegistro_1100.VL_Confr = "";
					}
					
					if (objRegistro_1100.CFOP == "1949")
					{
						objRegistro_1100.Cod_Legal = ("");
					}
				}
				//Caso for Entrada usaria essa condiçção
				else
				{
					// Records without an own-note item are read as third-party entries, so
					// Nota_Fiscal_Terceiro_Item must be loaded on them.
					objRegistro_1100.Chv_Doc  = (objRessarcimento_ICMS_CAT42.Nota_Fiscal_Terceiro_Item.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso);
					
					objRegistro_1100.Data     = (objRessarcimento_ICMS_CAT42.Nota_Fiscal_Terceiro_Item.Nota_Fiscal_Terceiros.Data_Entrada.ToString("ddMMyyyy"));
					objRegistro_1100.Num_Item = (objRessarcimento_ICMS_CAT42.Numero_Sequencial_Item.ToString());
					objRegistro_1100.Ind_Oper = ("0");
					objRegistro_1100.Cod_Item = (objRessarcimento_ICMS_CAT42.Nota_Fiscal_Terceiro_Item.Produto.Codigo);
					objRegistro_1100.CFOP     = (objRessarcimento_ICMS_CAT42.Nota_Fiscal_Terceiro_Item.CFOPP.ID.Replace(".", ""));

					// Entries start with |C12| as ICMS_Tot, so the own-note return example of
					// −8.10 is written as "8,10".
					if (objRessarcimento_ICMS_CAT42.Entrada_Total_Icms_Suportado_C12 < 0)
					{
						objRegistro_1100.ICMS_Tot = ((Convert.ToDecimal(objRessarcimento_ICMS_CAT42.Entrada_Total_Icms_Suportado_C12) * -1).ToString("f2",format));
					}
					else
					{
						objRegistro_1100.ICMS_Tot = (Convert.ToDecimal(objRessarcimento_ICMS_CAT42.Entrada_Total_Icms_Suportado_C12).ToString("f2",format));
					}

					// For these return CFOPs, C14 replaces C12 as ICMS_Tot.
					if (objRegistro_1100.CFOP == "1949" || objRegistro_1100.CFOP == "1411") 
					{
						if (objRessarcimento_ICMS_CAT42.Saida_Unit_Icms_Suportado_C14 < 0)
						{
							objRegistro_1100.ICMS_Tot = ((Convert.ToDecimal(objRessarcimento_ICMS_CAT42.Saida_Unit_Icms_Suportado_C14) * -1).ToString("f2",format));
						}
						else
						{
							objRegistro_1100.ICMS_Tot = (Convert.ToDecimal(objRessarcimento_ICMS_CAT42.Saida_Unit_Icms_Suportado_C14).ToString("f2",format));
						}
					}

					// On entries VL_Confr comes from C20, while own-note records use C21. Its sign
					// is dropped when C11 is negative.
					if (Convert.ToDecimal(objRessarcimento_ICMS_CAT42.Entrada_qtd_c11) < 0)
					{
						objRegistro_1100.VL_Confr = ((Convert.ToDecimal(objRessarcimento_ICMS_CAT42.Saida_Valor_Confronto_Icms_C20) * -1).ToString("f2",format));
					}
					else
					{
						objRegistro_1100.VL_Confr = (Convert.ToDecimal(objRessarcimento_ICMS_CAT42.Saida_Valor_Confronto_Icms_C20).ToString("f2",format));
					}

                    decimal myQtd;
                    
                    // For a normal entry C11 carries the quantity. For a 1.411 return, where C13
                    // is −3, the line shows "3,000".
                    myQtd = Convert.ToDecimal(objRessarcimento_ICMS_CAT42.Entrada_qtd_c11) + Convert.ToDecimal(objRessarcimento_ICMS_CAT42.Saida_Qtd_C13);
					if (myQtd < 0)
					{
						myQtd = myQtd * -1;
					}

					objRegistro_1100.QTD      = (myQtd.ToString("f3",format));

					// Only 2411 and 2202 get Cod_Legal "4" here; the overrides below may still
					// blank it.
					if (objRegistro_1100.CFOP == "2411" || objRegistro_1100.CFOP == "2202")
					{
						objRegistro_1100.Cod_Legal = ("4");
					}
					else
					{
						objRegistro_1100.Cod_Legal = ("0");
					}

					// These are the final overrides: the listed CFOPs leave Cod_Legal and VL_Confr
					// empty, and 1411 ends with "0" and an empty VL_Confr.
					if (objRegistro_1100.CFOP == "2403" || objRegistro_1100.CFOP == "1403" || objRegistro_1100.CFOP == "1409" || objRegistro_1100.CFOP == "1910" || objRegistro_1100.CFOP == "1949")
					{
						objRegistro_1100.Cod_Legal = ("");
						objRegistro_1100.VL_Confr  = ("");
					}

					if (objRegistro_1100.CFOP == "1411")
					{
						objRegistro_1100.Cod_Legal = ("0");
						objRegistro_1100.VL_Confr  = ("");
					}
				}

				// Every loaded record produces exactly one 1100 line, whichever branch filled it.
				Arquivo.WriteLine(objRegistro_1100.ToString());
			}
			#endregion

			objConexao.Fechar();

			// Flush followed by Close pushes the buffered lines to disk; until Close runs, the
			// file may be incomplete.
			Arquivo.Flush();

			Arquivo.Close();

			Util.Trabalho.Descansar();

			BriveVan.Componentes.Extensoes.System_Windows_Forms__Control_Toast.CALTARIX_Exibir_Toast(this, "Arquivo gerado com sucesso!", 2);
		}

		/// <summary>Este procedimento gera o resumo. Ele é chamado pelo procedimento de gerar as notas</summary>
		private void Gera_saldo_Final_Periodo(string myID, string idProduto, CALTARIX.ConexaoSqlClient objConexao)
		{
			BriveVan.Objetos.CAT.clsRessarcimento_ICMS_CAT42 objRessarcimento_ICMS_CAT42;

			objRessarcimento_ICMS_CAT42 = new BriveVan.Objetos.CAT.clsRessarcimento_ICMS_CAT42(null, objConexao);
			// The last saved record of the month is loaded as a template, so the closing pair
			// inherits its balance fields C22, C23 and C24 as they were saved.
			objRessarcimento_ICMS_CAT42.ID = myID;
			objRessarcimento_ICMS_CAT42.Carregar();  

			// The product is set again because the template may come from
			// Consulta_Registro_Inicial rather than from this month's items.
			objRessarcimento_ICMS_CAT42.Prod_Pkey = idProduto;

			clsNota_Fiscal_Propria_Item objNota_Fiscal_Propria_Item = new clsNota_Fiscal_Propria_Item(null, objConexao);
			objNota_Fiscal_Propria_Item.Pkey = "";
			objRessarcimento_ICMS_CAT42.Nota_Fiscal_Propria_Item = objNota_Fiscal_Propria_Item;

			clsNota_Fiscal_Terceiros_Item objNota_Fiscal_Terceiros_Item;
			objNota_Fiscal_Terceiros_Item = new clsNota_Fiscal_Terceiros_Item(null, objConexao);
			objNota_Fiscal_Propria_Item.Pkey = "";
			objRessarcimento_ICMS_CAT42.Nota_Fiscal_Terceiro_Item = objNota_Fiscal_Terceiros_Item;
			objRessarcimento_ICMS_CAT42.Nota_Fiscal_Terceiro_Item_Consumida = objNota_Fiscal_Terceiros_Item;

			// Every per-movement column is zeroed, so the closing pair carries only balances and
			// adds nothing to the month's sums.
			objRessarcimento_ICMS_CAT42.Numero_Serie_Ecf_C4                  = String.Empty;
			objRessarcimento_ICMS_CAT42.Entrada_Total_Icms_Suportado_C12     = 0;
			objRessarcimento_ICMS_CAT42.Entrada_qtd_c11                      = 0;
			objRessarcimento_ICMS_CAT42.Saida_Unit_Icms_Suportado_C14        = 0;
			objRessarcimento_ICMS_CAT42.Saida_Consumidor_C15                 = 0;
			objRessarcimento_ICMS_CAT42.Saida_Fator_Gerador_C16              = 0;
			objRessarcimento_ICMS_CAT42.Saida_Subsequente_C17                = 0;
			objRessarcimento_ICMS_CAT42.Saida_Outro_Estado_C18               = 0;
			objRessarcimento_ICMS_CAT42.Saida_Comercializacao_C19            = 0;
			objRessarcimento_ICMS_CAT42.Saida_Valor_Confronto_Icms_C20       = 0;
			objRessarcimento_ICMS_CAT42.Entrada_Valor_Confronto_Icms_C21     = 0;
			objRessarcimento_ICMS_CAT42.Apuracao_Valor_Ressarcimento_C25     = 0;
			objRessarcimento_ICMS_CAT42.Apuracao_Valor_Complemento_C26       = 0;
			objRessarcimento_ICMS_CAT42.Apuracao_Valor_Icm_Credito_Oper_Propria_C27   = 0;

			// The sequence number is one more than the template's, which places the closing rows
			// after the last item.
			objRessarcimento_ICMS_CAT42.Numero_Sequencial_Item = objRessarcimento_ICMS_CAT42.Numero_Sequencial_Item + 1;
   
			// These two rows hand the balance to the next month. First comes SALDO_FINAL_MMyyyy
			// dated Data_Final, then SALDO_INICIAL of the following month dated one minute later.
			// For March 2019 that is SALDO_FINAL_032019 at 31/03/2019 23:59:59 and
			// SALDO_INICIAL_042019 at 01/04/2019 00:00:59, which falls inside April's range.
			// December rolls over to SALDO_INICIAL_01 of the next year.
			objRessarcimento_ICMS_CAT42.Periodo        = "SALDO_FINAL_" + Data_Inicial.ToString("MM") + Data_Inicial.ToString("yyyy");
			objRessarcimento_ICMS_CAT42.Data_Emissao   = Data_Final;
			// With PP and C11 both zero, these rows add nothing to the weighted average that sales
			// compute from rict_entrada_un_icms_pp × rict_entrada_qtd_c11.
			objRessarcimento_ICMS_CAT42.Entrada_Un_Icms_PP = 0;
            // The same object is saved twice, with ID emptied before each Salvar. Only the date
            // and the period label change between the two saves.
            objRessarcimento_ICMS_CAT42.ID             = String.Empty;
            objRessarcimento_ICMS_CAT42.Salvar();
            
            objRessarcimento_ICMS_CAT42.Data_Emissao   = Data_Final.AddMinutes(1);
            objRessarcimento_ICMS_CAT42.Periodo        = "SALDO_INICIAL_" + Data_Inicial.AddMonths(1).ToString("MM") + Data_Inicial.AddMonths(1).ToString("yyyy");
			objRessarcimento_ICMS_CAT42.ID             = String.Empty;
			objRessarcimento_ICMS_CAT42.Salvar();
		}
		#endregion
		#region GRID
		/// <summary>
		/// Only prext_numeric_01 opens an editor, matched without regard to case; every other
		/// column is cancelled.
		/// </summary>
		private void gridView_Produto_ShowingEditor(Object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The sender is the product view, whichever grid raised the event.
			DevExpress.XtraGrid.Views.Grid.GridView gridView_Consulta = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
			bool Editavel;
			
			// The list of columns that may be edited; adding a field name here opens that column
			// for editing.
			string[] bandColuna = {"prext_numeric_01"};

			Editavel = false;
			foreach (string s in bandColuna)
			{
				// Field names are compared in upper case, so a difference in case still matches.
				if (s.ToUpper() == gridView_Consulta.FocusedColumn.FieldName.ToUpper())
				{
					Editavel = true;
				}
			}

			if (Editavel == false)
			{
				// Cancelling stops the editor from opening, so other product columns stay
				// read-only even though the view itself is editable.
				e.Cancel = true;
			}
			return;
		}

		private void gridView_Produto_ValidatingEditor(System.Object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
		{
			return;
		}

		private void gridView_Produto_CellValueChanged(System.Object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
			// The handler acts only when both the focused column and the changed column are
			// prext_numeric_01.
			DevExpress.XtraGrid.Views.Grid.GridView gridView_Consulta = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
			bool Editavel;

			string[] bandColuna = {"prext_numeric_01"};

			Editavel = false;
			foreach (string s in bandColuna)
			{
				if (s.ToUpper() == gridView_Consulta.FocusedColumn.FieldName.ToUpper())
				{
					Editavel = true;
				}
			}

			if (Editavel)
			{
				// Only the focused row's product key is sent; the new checkbox value itself is not
				// passed to the procedure.
				if (e.Column.FieldName == "prext_numeric_01")
				{
					Atualiza_Produto_Extensao(this.gridView_Produtos.GetFocusedRowCellValue("prod_pkey").ToString());
				}
			}
			return;
		}
		#endregion
		#region EVENTOS - DIVERSOS
		private void simpleButton_Limpar_Click(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Reloads the consulta grid for the current period and checkbox state without reprocessing
		/// anything.
		/// </summary>
		private void simpleButton_Atualizar_grid_Click(object sender, System.EventArgs e)
		{
			Atualizar_Grid();
		}
		#endregion
		#region METODO - INICIALIZAR COMPONENTES
		/// <summary>
		/// Applies icons, the close button and the grid look. It runs at the end of Load, after the
		/// data sources are set.
		/// </summary>
		private void Inicializar_Componentes()
		{
			this.ribbon_Principal.Images      = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
			// The ribbon buttons' LargeImageIndex values set in Load resolve against this
			// collection.
			this.ribbon_Principal.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

			this.simpleButton_Atualizar_grid.Image = CALTARIX.Resources.Icones_32.Atualizar;
			this.simpleButton_Limpar.Image = CALTARIX.Resources.Icones_32.Limpar_Filtros;

			DevExpress.XtraBars.BarButtonItem barButtonFechar;
			// A close button is added to the first ribbon page, and its handler simply closes the
			// form.
			barButtonFechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao_Fechar(this.ribbon_Principal.Pages[0]);
			barButtonFechar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.frmComissao_ItemClick);

			// The consulta grid is read-only; only the product grid accepts edits, and only in the
			// allowed column.
			this.gridView_Consulta.OptionsBehavior.Editable = false;
			
			#region Grid Opcoes
			// The option buttons act on the consulta grid only, not on the product grid.
			this.evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Consulta;
			
			this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
			this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = true;
			this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = true;
			this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
			this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
			this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
			this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = true;
			this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = true;
			this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;

			// The shared look for both grids, with only Editavel switched between the two calls.
			BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos Atributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
			{
				Editavel = DevExpress.Utils.DefaultBoolean.False,
				Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
				Quebrar_Linha_Row = false,
				Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Indicador_Registro  = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Checkbox_Selecao = false,
				Exibir_Foco_Na_Selecao = true
				
			};

			BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Consulta, Atributos);

			// The same Atributos object is applied twice. Editavel is switched only after the
			// consulta grid has been set up, so moving this line above the first call changes that
			// grid as well.
			Atributos.Editavel = DevExpress.Utils.DefaultBoolean.True;
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Produtos, Atributos);
        
            #endregion

			ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
			objConexao.Fechar();
		}

		private void frmComissao_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Close();
		}
		#endregion
		#region - Atualizar Grid
		/// <summary>
		/// Reloads the consulta grid from the grid procedure for the current period and checkbox,
		/// with the busy state shown meanwhile.
		/// </summary>
		private void Atualizar_Grid()
		{
			Util.Trabalho.Iniciar(true);

			ConexaoSqlClient objConexao;
			
			objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
			
			Stored_Procedure objSP;
			
			objSP = new Stored_Procedure("sp_frmRessarcimento_ICMS_CAT42_Carregar_Grid");

			// For January 2019 the grid start moves back one year, to 01/01/2018 00:00:01, so rows
			// dated in 2018, such as those from the inventory step, are shown. The string test
			// assumes the current culture's date separator is "/".
			if (this.Data_Inicial.ToString("dd/MM/yyyy") == "01/01/2019")
			{
				objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, this.Data_Inicial.AddYears(-1),false);
			}
			else
			{
				objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, this.Data_Inicial,false);
			}

			objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, this.Data_Final,false);

            // The checkbox is read only when the grid refreshes; toggling it alone does not reload
            // the grid.
            objSP.Adicionar_Parametro("@prext_numeric_01", SqlDbType.Bit, this.checkEdit_Produtos_Marcados_Para_Envio.Checked, false);

            objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

			// Each refresh binds the first returned table as a new data source, replacing the
			// previous one.
			this.gridControl_Consulta.DataSource = objSP.Retorno_DataSet.Tables[0];

			objConexao.Fechar();

            Util.Trabalho.Descansar();

		}
		#endregion

		#region AUXILIARES
		//Consulta dos saldos do Inventario
		private decimal Saldo_Inicial_Inventario(string sProd_pkey, string sIvt1_inve_fkey)
		{
			DataTable dt = new DataTable();
			decimal Qtd_Ini;
			Qtd_Ini = 0;
			
			ConexaoSqlClient ObjConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
			Stored_Procedure ObjSp = new Stored_Procedure("sp_frmRessarcimento_ICMS_CAT42_Consulta_Saldo_Inicial_Inventario");
                                               
			// The product key and the inventory key select one counted row; ivt1_coun_qty of the
			// first row is the result.
			ObjSp.Adicionar_Parametro("@prod_pkey", SqlDbType.VarChar, sProd_pkey, false);
			ObjSp.Adicionar_Parametro("@ivt1_inve_fkey", SqlDbType.VarChar, sIvt1_inve_fkey, false);
			
			ObjConexao.Carregar_Stored_Procedure(ObjSp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
			dt = ObjSp.Retorno_DataSet.Tables[0];
			ObjConexao.Fechar();

			if (dt.Rows.Count > 0)
			{
				 // Returns 0 when the product has no inventory row.
				 Qtd_Ini = Convert.ToDecimal(dt.Rows[0]["ivt1_coun_qty"].ToString());
			}
			return Qtd_Ini;
		}

		//Consulta os Itens das notas stock para cada produto ST
		private DataTable Consulta_Itens_Notas(string sProd_pkey,DateTime DataInicial, DateTime DataFinal)
		{
			DataTable dt_Itens_Nota;
			dt_Itens_Nota = new DataTable();

			ConexaoSqlClient ObjConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
			Stored_Procedure ObjSp = new Stored_Procedure("sp_frmRessarcimento_ICMS_CAT42_Itens_Nota");

			// The same month range as processing, so the items match the period being written.
			ObjSp.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, DataInicial);
			ObjSp.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, DataFinal);
			ObjSp.Adicionar_Parametro("@Fiot_prod_fkey", SqlDbType.VarChar, sProd_pkey, false);
			
			ObjConexao.Carregar_Stored_Procedure(ObjSp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
			dt_Itens_Nota = ObjSp.Retorno_DataSet.Tables[0];
			ObjConexao.Fechar();

			return dt_Itens_Nota;
		}

		//Caso nao tenha nenhum produto nas datas selecionadas, preciso enviar essa Chave do periodo Inicial 
		private DataTable Consulta_Registro_Inicial(string sProd_pkey, DateTime DataInicial, DateTime DataFinal)
		{
			DataTable dt_Registro_Inicial;
			dt_Registro_Inicial = new DataTable();

			ConexaoSqlClient ObjConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
			// This procedure supplies a template row ID for products with no movement in the
			// month; the caller reads rict_id from the first row.
			Stored_Procedure ObjSp = new Stored_Procedure("sp_frmRessarcimento_ICMS_CAT42_Registro_Inicial");

			ObjSp.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, DataInicial);
			ObjSp.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, DataFinal);
			ObjSp.Adicionar_Parametro("@Fiot_prod_fkey", SqlDbType.VarChar, sProd_pkey, false);
			
			ObjConexao.Carregar_Stored_Procedure(ObjSp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
			dt_Registro_Inicial = ObjSp.Retorno_DataSet.Tables[0];
			ObjConexao.Fechar();

			return dt_Registro_Inicial;
		}
        
		//Grava os Itens das notas do inventario - Processa as nota com ST de acordo com Grid do Inventario (SALDO INICIAL)
		private DataTable Consulta_Itens_Notas_Inventario(string sProd_pkey, DateTime Data_Inventario)
		{
			DataTable dt_Itens_Nota;
			dt_Itens_Nota = new DataTable();

			ConexaoSqlClient ObjConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
			Stored_Procedure ObjSp = new Stored_Procedure("sp_frmRessarcimento_ICMS_CAT42_Itens_Nota_Entrada_Inventario");

			// The cut-off passed from Processar_Inventario, 31/12/2018 23:59, bounds which entry
			// items make up the opening stock.
			ObjSp.Adicionar_Parametro("@Data_Inventario", SqlDbType.DateTime, Data_Inventario);
			ObjSp.Adicionar_Parametro("@Fiot_prod_fkey", SqlDbType.VarChar, sProd_pkey, false);
			
			ObjConexao.Carregar_Stored_Procedure(ObjSp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
			dt_Itens_Nota = ObjSp.Retorno_DataSet.Tables[0];
			ObjConexao.Fechar();

			return dt_Itens_Nota;
		}
        
		//Consulta Consumo de Itens da nota, pega o valor unitario / qtd consumida
		private DataTable Consulta_Consumo_Itens_Nota_Entrada_Valor_UN_Icms(string sProd_pkey, DateTime dtData_Emissa_Saida)
		{
			DataTable dt_Consumo_Itens_Nota;
			dt_Consumo_Itens_Nota = new DataTable();

			ConexaoSqlClient ObjConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
			Stored_Procedure ObjSp = new Stored_Procedure(
				"sp_frmRessarcimento_ICMS_CAT42_Consumo_Itens_Nota_Entrada_Valor_UN_Icms");

			ObjSp.Adicionar_Parametro("@prod_pkey", SqlDbType.VarChar, sProd_pkey, false);
			// The caller passes Data_Final, so entries up to the end of the month are considered
			// for the average.
			ObjSp.Adicionar_Parametro("@Data_Saida", SqlDbType.DateTime, dtData_Emissa_Saida, false);
			
			ObjConexao.Carregar_Stored_Procedure(ObjSp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
			// Once the month's first pass writes its record, Quantidade drops to zero and the next
			// pass breaks. This is because Estoque_Esperado_Faltante takes the whole remaining
			// quantity. So one record is written per sale item, and an item with zero or negative
			// quantity writes none.
			dt_Consumo_Itens_Nota = ObjSp.Retorno_DataSet.Tables[0];
			ObjConexao.Fechar();

			return dt_Consumo_Itens_Nota;
		}
        
		//Consulta os produtos das notas de entrada
		private DataTable Consulta_Produtos_Com_ST(string sProd_Pkey)
		{
			DataTable dt_Produtos_Com_ST;
			dt_Produtos_Com_ST = new DataTable();

			ConexaoSqlClient ObjConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
			Stored_Procedure ObjSp = new Stored_Procedure("sp_frmRessarcimento_ICMS_CAT42_Produto_Com_ST");

			// These read the form's period fields directly rather than taking parameters.
			ObjSp.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, Data_Inicial);
			ObjSp.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, Data_Final);
			// DBNull is sent when no product is picked in the filter.
			if (sProd_Pkey != null)
			{
				// A chosen product key is sent as Char; the null case below sends DBNull with the
				// same type.
				ObjSp.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, sProd_Pkey, false);
			}
			else
			{
				ObjSp.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, DBNull.Value, false);
			}
			
			ObjConexao.Carregar_Stored_Procedure(ObjSp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
			dt_Produtos_Com_ST = ObjSp.Retorno_DataSet.Tables[0];
			ObjConexao.Fechar();

			return dt_Produtos_Com_ST;
		}
		
		//Carrega o Grid de Produtos da Filial selecionada com o codigo de produto do ressarcimento
		private DataTable Consulta_Grid_Produtos()
		{
			DataTable dt_Produtos;
			dt_Produtos = new DataTable();

			ConexaoSqlClient ObjConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
			// This query takes no parameters, so the product list does not change with the period
			// or branch.
			Stored_Procedure ObjSp = new Stored_Procedure("sp_frmRessarcimento_Grid_Produtos");
			
			ObjConexao.Carregar_Stored_Procedure(ObjSp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
			dt_Produtos = ObjSp.Retorno_DataSet.Tables[0];
			ObjConexao.Fechar();

			return dt_Produtos;
		}

		//Consulta dados do Saldo anterior
		private void Consulta_C23_Valor_Unitario_Saldo_Anterior(string sProd_pkey,
			ref decimal C22,ref decimal C23, ref decimal C24)
		{
			DataTable dt = new DataTable();

			ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
			Stored_Procedure objSP = new Stored_Procedure("sp_frmRessarcimento_ICMS_CAT42_C23_Valor_Unitario_Saldo_Anterior");
			
			// Only the product key is sent; which row counts as the previous balance is chosen by
			// the procedure.
			objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.VarChar, sProd_pkey, false);
			
			objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
			dt = objSP.Retorno_DataSet.Tables[0];
			objConexao.Fechar();

			// When no row comes back, the three ref values keep what the caller passed in, which
			// is why callers zero them first.
			if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				C22 = Convert.ToDecimal(dt.Rows[0]["rict_saldo_qtd_calculada_c22"]);
				C23 = Convert.ToDecimal(dt.Rows[0]["rict_saldo_valor_unitario_c23"]);
				C24 = Convert.ToDecimal(dt.Rows[0]["rict_saldo_valor_total_c24"]);
			}
		}

		// Consulta Buscar o Percentual da Nota e o C14 na Nota Fiscal de SAIDA
		// Assim, a gente esta pegando o Percentual diretamente da Nota Propria
		// E não da Informação do Percentual na Nota de Entrada sendo que eles podem ser diferente pelo NCM
		private void Consulta_C14_Valor_Unitario_Suportado_Venda_Original(string sFiot_fkey,
			ref decimal C14,ref decimal C19,ref decimal C21)
		{
			DataTable dt = new DataTable();

			ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
			Stored_Procedure objSP = new Stored_Procedure("sp_frmRessarcimento_ICMS_CAT42_C14_Valor_Unitario_Suportado_Venda_Original");

			// The parameter receives the original sale's own-note item key, found by the caller
			// through referenced notes.
			objSP.Adicionar_Parametro("@rict_fiot_fkey", SqlDbType.VarChar, sFiot_fkey, false);
			
			objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
			dt = objSP.Retorno_DataSet.Tables[0];
			objConexao.Fechar();

			// When no row comes back, C14, C19 and C21 keep their input values.
			if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				C14 = Convert.ToDecimal(dt.Rows[0]["rict_saida_unit_icms_suportado_c14"]);
				C19 = Convert.ToDecimal(dt.Rows[0]["rict_saida_comercializacao_c19"]);
                C21 = Convert.ToDecimal(dt.Rows[0]["rict_entrada_valor_confronto_icms_c21"]);
			}
		}
		
		//Excluir determinado Registro
		private void Excluir_Periodo(string sTipo)
		{
			ConexaoSqlClient ObjConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
			Stored_Procedure ObjSp = new Stored_Procedure("sp_frmRessarcimento_ICMS_CAT42_Excluir_Periodo");
			
			ObjSp.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, Data_Inicial);
			// The caller's "0" or "1" is passed through unchanged as @Tipo.
			ObjSp.Adicionar_Parametro("@Tipo", SqlDbType.VarChar, sTipo);
			// The label is SALDO_INICIAL plus the MMyyyy of the month being processed. This is the
			// row the previous month's Gera_saldo_Final_Periodo wrote.
			ObjSp.Adicionar_Parametro("@Saldo_Inicial", SqlDbType.VarChar, ("SALDO_INICIAL_" + Data_Inicial.ToString("MM") + Data_Inicial.ToString("yyyy")), false);

			ObjConexao.Executar_Stored_Procedure(ObjSp);
			ObjConexao.Fechar();
		}

		//Existe este Periodo Anterior?
		private bool Existe_Periodo()
		{
			DataTable dt_Existe_Periodo = new DataTable();
			
			ConexaoSqlClient ObjConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
			Stored_Procedure ObjSp;

			// This is the previous month as MMyyyy; January 2020 gives "122019". The query must
			// return a row with a Qtd column.
			DateTime Periodo_anterior = Data_Inicial.AddMonths(-1);
			// For March 2019 the previous month gives "022019".
			string Periodo = Periodo_anterior.ToString("MM") + Periodo_anterior.Date.ToString("yyyy");

			ObjSp = new Stored_Procedure("sp_frmRessarcimento_ICMS_CAT42_Consulta_Periodo_Anterior");

			// The parameter name is kept as the procedure expects it.
			ObjSp.Adicionar_Parametro("@Perido_Anterior", SqlDbType.VarChar, Periodo, false);

			ObjConexao.Carregar_Stored_Procedure(ObjSp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
			dt_Existe_Periodo = ObjSp.Retorno_DataSet.Tables[0];

			ObjConexao.Fechar();

			// The first row's Qtd decides the result; one or more means the previous month exists.
			if (Convert.ToInt32(dt_Existe_Periodo.Rows[0]["Qtd"]) >= 1)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		//Atualiza Campo Ressarcimento
		private void Atualiza_Produto_Extensao(string sProd_pkey)
		{
			ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
			Stored_Procedure ObjSp ;
			
			ObjSp = new Stored_Procedure("sp_frmRessarcimento_Atualiza_Produto_Extensao");
			
			// Only the product key is sent; how the flag changes is decided by the procedure.
			ObjSp.Adicionar_Parametro("@prod_pkey", SqlDbType.Char , sProd_pkey, false);

			objConexao.Executar_Stored_Procedure(ObjSp);
			objConexao.Fechar();
		}

		//Atualiza Campo Rict_Exclusao_Relatorio restando na data maior do periodo tiver mais que um registro 
		//Caso tenha somente um ira manter habilitado
		private void Atualiza_Registro_Exclusao_Relatorio()
		{
			// Runs once per processing, after all products, over the whole month.
			ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
			Stored_Procedure ObjSp ;
			
			ObjSp = new Stored_Procedure("sp_frmRessarcimento_Atualiza_Registro_Exclusao_Relatorio");
			
			// One second before Data_Inicial includes midnight of day one.
			ObjSp.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, Data_Inicial.AddSeconds(-1), false);
			ObjSp.Adicionar_Parametro("@Data_Final"  , SqlDbType.DateTime, Data_Final, false);

			objConexao.Executar_Stored_Procedure(ObjSp);
			objConexao.Fechar();
		}
		#endregion

		#region DESIGNER
		/// <summary>
		/// Disposes the designer container and its components when the form is disposed.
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
		/// Designer layout. It sets dateEdit_Data to 31/12/2018 before any change handler exists,
		/// so that value never reaches the period fields; Load then sets 01/01/2019. Load is the
		/// only event attached here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
			this.barButtonItem_Relatorio_Ficha_03 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Arquivo_Digital = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Exportar_Ficha = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Processar = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Saldo_Inicial = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Relatorio_Ficha_02 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Relatorio_Ficha_01 = new DevExpress.XtraBars.BarButtonItem();
			this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
			this.dockManager_Geral = new DevExpress.XtraBars.Docking.DockManager(this.components);
			this.dockPanel_Filtros_Servidor = new DevExpress.XtraBars.Docking.DockPanel();
			this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
			this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
			this.checkEdit_Produtos_Marcados_Para_Envio = new DevExpress.XtraEditors.CheckEdit();
			this.uscFiltro_Produto_Persistencia_Simples1 = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.simpleButton_Local = new DevExpress.XtraEditors.SimpleButton();
			this.dateEdit_Data = new DevExpress.XtraEditors.DateEdit();
			this.textEdit_Local = new DevExpress.XtraEditors.TextEdit();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.uscFiltro_Filial_searchLookUpEdit_Filial = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit();
			this.simpleButton_Limpar = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton_Atualizar_grid = new DevExpress.XtraEditors.SimpleButton();
			this.panelControl_GridViewOpcoes = new DevExpress.XtraEditors.PanelControl();
			this.evranoOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
			this.newDataSet1 = new pl_006s.NewDataSet();
			this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
			this.gridControl_Consulta = new DevExpress.XtraGrid.GridControl();
			this.gridView_Consulta = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn33 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn32 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn28 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn27 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn29 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn31 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn30 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn40 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
			this.gridControl_Produtos = new DevExpress.XtraGrid.GridControl();
			this.gridView_Produtos = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn38 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn34 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn36 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn35 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn39 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn37 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.folderBrowserDialog_Local = new System.Windows.Forms.FolderBrowserDialog();
			((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dockManager_Geral)).BeginInit();
			this.dockPanel_Filtros_Servidor.SuspendLayout();
			this.dockPanel1_Container.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
			this.groupControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_Produtos_Marcados_Para_Envio.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Local.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_GridViewOpcoes)).BeginInit();
			this.panelControl_GridViewOpcoes.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.newDataSet1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
			this.xtraTabControl1.SuspendLayout();
			this.xtraTabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).BeginInit();
			this.xtraTabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Produtos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Produtos)).BeginInit();
			this.SuspendLayout();
			// 
			// ribbon_Principal
			// 
			this.ribbon_Principal.ApplicationButtonImageOptions.Image = BriveVan.Properties.Resources.Atmos_1_24x24;
			this.ribbon_Principal.ExpandCollapseItem.Id = 0;
			this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
			this.ribbon_Principal.ExpandCollapseItem,
			this.ribbon_Principal.SearchEditItem,
			this.barButtonItem_Relatorio_Ficha_03,
			this.barButtonItem_Arquivo_Digital,
			this.barButtonItem_Exportar_Ficha,
			this.barButtonItem_Processar,
			this.barButtonItem_Saldo_Inicial,
			this.barButtonItem_Relatorio_Ficha_02,
			this.barButtonItem_Relatorio_Ficha_01});
			this.ribbon_Principal.Location = new System.Drawing.Point(0, 0);
			this.ribbon_Principal.MaxItemId = 9;
			this.ribbon_Principal.Name = "ribbon_Principal";
			this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
			this.ribbonPage_Principal});
			this.ribbon_Principal.Size = new System.Drawing.Size(1190, 158);
			this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
			// 
			// barButtonItem_Relatorio_Ficha_03
			// 
			this.barButtonItem_Relatorio_Ficha_03.Caption = "Gerar Relatório Ficha 03";
			this.barButtonItem_Relatorio_Ficha_03.Id = 2;
			this.barButtonItem_Relatorio_Ficha_03.Name = "barButtonItem_Relatorio_Ficha_03";
			// 
			// barButtonItem_Arquivo_Digital
			// 
			this.barButtonItem_Arquivo_Digital.Caption = "Exporta Arquivo Digital";
			this.barButtonItem_Arquivo_Digital.Id = 3;
			this.barButtonItem_Arquivo_Digital.Name = "barButtonItem_Arquivo_Digital";
			// 
			// barButtonItem_Exportar_Ficha
			// 
			this.barButtonItem_Exportar_Ficha.Caption = "barButtonItem1";
			this.barButtonItem_Exportar_Ficha.Id = 4;
			this.barButtonItem_Exportar_Ficha.Name = "barButtonItem_Exportar_Ficha";
			// 
			// barButtonItem_Processar
			// 
			this.barButtonItem_Processar.Caption = "Processar Notas";
			this.barButtonItem_Processar.Id = 5;
			this.barButtonItem_Processar.Name = "barButtonItem_Processar";
			// 
			// barButtonItem_Saldo_Inicial
			// 
			this.barButtonItem_Saldo_Inicial.Caption = "Saldo Inicial";
			this.barButtonItem_Saldo_Inicial.Id = 6;
			this.barButtonItem_Saldo_Inicial.Name = "barButtonItem_Saldo_Inicial";
			// 
			// barButtonItem_Relatorio_Ficha_02
			// 
			this.barButtonItem_Relatorio_Ficha_02.Caption = "Gerar Relatório Ficha 02";
			this.barButtonItem_Relatorio_Ficha_02.Id = 7;
			this.barButtonItem_Relatorio_Ficha_02.Name = "barButtonItem_Relatorio_Ficha_02";
			// 
			// barButtonItem_Relatorio_Ficha_01
			// 
			this.barButtonItem_Relatorio_Ficha_01.Caption = "Gerar Relatório Ficha 01";
			this.barButtonItem_Relatorio_Ficha_01.Id = 8;
			this.barButtonItem_Relatorio_Ficha_01.Name = "barButtonItem_Relatorio_Ficha_01";
			// 
			// ribbonPage_Principal
			// 
			this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
			this.ribbonPageGroup1});
			this.ribbonPage_Principal.Name = "ribbonPage_Principal";
			this.ribbonPage_Principal.Text = "Principal";
			// 
			// ribbonPageGroup1
			// 
			this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Processar);
			this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Arquivo_Digital);
			this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Relatorio_Ficha_01);
			this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Relatorio_Ficha_02);
			this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Relatorio_Ficha_03);
			this.ribbonPageGroup1.Name = "ribbonPageGroup1";
			// 
			// ribbonStatusBar
			// 
			this.ribbonStatusBar.Location = new System.Drawing.Point(0, 655);
			this.ribbonStatusBar.Name = "ribbonStatusBar";
			this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
			this.ribbonStatusBar.Size = new System.Drawing.Size(1190, 24);
			// 
			// dockManager_Geral
			// 
			this.dockManager_Geral.Form = this;
			this.dockManager_Geral.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
			this.dockPanel_Filtros_Servidor});
			this.dockManager_Geral.TopZIndexControls.AddRange(new string[] {
			"DevExpress.XtraBars.BarDockControl",
			"DevExpress.XtraBars.StandaloneBarDockControl",
			"System.Windows.Forms.StatusBar",
			"System.Windows.Forms.MenuStrip",
			"System.Windows.Forms.StatusStrip",
			"DevExpress.XtraBars.Ribbon.RibbonStatusBar",
			"DevExpress.XtraBars.Ribbon.RibbonControl"});
			// 
			// dockPanel_Filtros_Servidor
			// 
			this.dockPanel_Filtros_Servidor.Controls.Add(this.dockPanel1_Container);
			this.dockPanel_Filtros_Servidor.Dock = DevExpress.XtraBars.Docking.DockingStyle.Top;
			this.dockPanel_Filtros_Servidor.ID = new System.Guid("1e3b31cd-aa2f-4835-abc6-00158f549bcb");
			this.dockPanel_Filtros_Servidor.Location = new System.Drawing.Point(0, 158);
			this.dockPanel_Filtros_Servidor.Name = "dockPanel_Filtros_Servidor";
			this.dockPanel_Filtros_Servidor.OriginalSize = new System.Drawing.Size(200, 158);
			this.dockPanel_Filtros_Servidor.Size = new System.Drawing.Size(1190, 158);
			this.dockPanel_Filtros_Servidor.Text = "Filtros de Servidor";
			// 
			// dockPanel1_Container
			// 
			this.dockPanel1_Container.Controls.Add(this.groupControl3);
			this.dockPanel1_Container.Controls.Add(this.simpleButton_Limpar);
			this.dockPanel1_Container.Controls.Add(this.simpleButton_Atualizar_grid);
			this.dockPanel1_Container.Location = new System.Drawing.Point(3, 26);
			this.dockPanel1_Container.Name = "dockPanel1_Container";
			this.dockPanel1_Container.Size = new System.Drawing.Size(1184, 128);
			this.dockPanel1_Container.TabIndex = 0;
			// 
			// groupControl3
			// 
			this.groupControl3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupControl3.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupControl3.AppearanceCaption.Options.UseFont = true;
			this.groupControl3.Controls.Add(this.checkEdit_Produtos_Marcados_Para_Envio);
			this.groupControl3.Controls.Add(this.uscFiltro_Produto_Persistencia_Simples1);
			this.groupControl3.Controls.Add(this.labelControl4);
			this.groupControl3.Controls.Add(this.simpleButton_Local);
			this.groupControl3.Controls.Add(this.dateEdit_Data);
			this.groupControl3.Controls.Add(this.textEdit_Local);
			this.groupControl3.Controls.Add(this.labelControl3);
			this.groupControl3.Controls.Add(this.labelControl2);
			this.groupControl3.Controls.Add(this.labelControl1);
			this.groupControl3.Controls.Add(this.uscFiltro_Filial_searchLookUpEdit_Filial);
			this.groupControl3.Location = new System.Drawing.Point(8, 3);
			this.groupControl3.Name = "groupControl3";
			this.groupControl3.Size = new System.Drawing.Size(878, 113);
			this.groupControl3.TabIndex = 26;
			this.groupControl3.Text = "Identificação do Contribuinte";
			// 
			// checkEdit_Produtos_Marcados_Para_Envio
			// 
			this.checkEdit_Produtos_Marcados_Para_Envio.Location = new System.Drawing.Point(676, 27);
			this.checkEdit_Produtos_Marcados_Para_Envio.MenuManager = this.ribbon_Principal;
			this.checkEdit_Produtos_Marcados_Para_Envio.Name = "checkEdit_Produtos_Marcados_Para_Envio";
			this.checkEdit_Produtos_Marcados_Para_Envio.Properties.Caption = "Exibir Produtos Marcardos no Grid";
			this.checkEdit_Produtos_Marcados_Para_Envio.Size = new System.Drawing.Size(190, 20);
			this.checkEdit_Produtos_Marcados_Para_Envio.TabIndex = 32;
			// 
			// uscFiltro_Produto_Persistencia_Simples1
			// 
			this.uscFiltro_Produto_Persistencia_Simples1.CALTARIX_Complemento_WHERE = "";
			this.uscFiltro_Produto_Persistencia_Simples1.CALTARIX_Permitir_Inativos = false;
			this.uscFiltro_Produto_Persistencia_Simples1.Location = new System.Drawing.Point(70, 80);
			this.uscFiltro_Produto_Persistencia_Simples1.Name = "uscFiltro_Produto_Persistencia_Simples1";
			this.uscFiltro_Produto_Persistencia_Simples1.CALTARIX_Produto = null;
			this.uscFiltro_Produto_Persistencia_Simples1.Size = new System.Drawing.Size(694, 20);
			this.uscFiltro_Produto_Persistencia_Simples1.TabIndex = 31;
			// 
			// labelControl4
			// 
			this.labelControl4.Location = new System.Drawing.Point(8, 83);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(42, 13);
			this.labelControl4.TabIndex = 30;
			this.labelControl4.Text = "Produto:";
			// 
			// simpleButton_Local
			// 
			this.simpleButton_Local.Location = new System.Drawing.Point(770, 52);
			this.simpleButton_Local.Name = "simpleButton_Local";
			this.simpleButton_Local.Size = new System.Drawing.Size(96, 23);
			this.simpleButton_Local.TabIndex = 6;
			this.simpleButton_Local.Text = "Definir Local";
			// 
			// dateEdit_Data
			// 
			this.dateEdit_Data.EditValue = new System.DateTime(2018, 12, 31, 0, 0, 0, 0);
			this.dateEdit_Data.Location = new System.Drawing.Point(497, 27);
			this.dateEdit_Data.MenuManager = this.ribbon_Principal;
			this.dateEdit_Data.Name = "dateEdit_Data";
			this.dateEdit_Data.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dateEdit_Data.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dateEdit_Data.Properties.Mask.EditMask = "y";
			this.dateEdit_Data.Size = new System.Drawing.Size(162, 20);
			this.dateEdit_Data.TabIndex = 1;
			// 
			// textEdit_Local
			// 
			this.textEdit_Local.Location = new System.Drawing.Point(70, 54);
			this.textEdit_Local.Name = "textEdit_Local";
			this.textEdit_Local.Properties.ReadOnly = true;
			this.textEdit_Local.Size = new System.Drawing.Size(694, 20);
			this.textEdit_Local.TabIndex = 5;
			// 
			// labelControl3
			// 
			this.labelControl3.Location = new System.Drawing.Point(8, 57);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(48, 13);
			this.labelControl3.TabIndex = 4;
			this.labelControl3.Text = "Gerar em:";
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(451, 29);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(40, 13);
			this.labelControl2.TabIndex = 2;
			this.labelControl2.Text = "Período:";
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(8, 29);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(24, 13);
			this.labelControl1.TabIndex = 1;
			this.labelControl1.Text = "Filial:";
			// 
			// uscFiltro_Filial_searchLookUpEdit_Filial
			// 
			this.uscFiltro_Filial_searchLookUpEdit_Filial.Filial = null;
			this.uscFiltro_Filial_searchLookUpEdit_Filial.Location = new System.Drawing.Point(70, 27);
			this.uscFiltro_Filial_searchLookUpEdit_Filial.Margin = new System.Windows.Forms.Padding(2);
			this.uscFiltro_Filial_searchLookUpEdit_Filial.Name = "uscFiltro_Filial_searchLookUpEdit_Filial";
			this.uscFiltro_Filial_searchLookUpEdit_Filial.CALTARIX_Permitir_Opcao_Todos = true;
			this.uscFiltro_Filial_searchLookUpEdit_Filial.Size = new System.Drawing.Size(367, 20);
			this.uscFiltro_Filial_searchLookUpEdit_Filial.TabIndex = 0;
			// 
			// simpleButton_Limpar
			// 
			this.simpleButton_Limpar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.simpleButton_Limpar.Appearance.Options.UseTextOptions = true;
			this.simpleButton_Limpar.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.simpleButton_Limpar.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.simpleButton_Limpar.Location = new System.Drawing.Point(1092, 3);
			this.simpleButton_Limpar.Name = "simpleButton_Limpar";
			this.simpleButton_Limpar.Size = new System.Drawing.Size(89, 36);
			this.simpleButton_Limpar.TabIndex = 0;
			this.simpleButton_Limpar.Text = "Limpar Filtros";
			// 
			// simpleButton_Atualizar_grid
			// 
			this.simpleButton_Atualizar_grid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.simpleButton_Atualizar_grid.Appearance.Options.UseTextOptions = true;
			this.simpleButton_Atualizar_grid.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.simpleButton_Atualizar_grid.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.simpleButton_Atualizar_grid.Location = new System.Drawing.Point(1092, 45);
			this.simpleButton_Atualizar_grid.Name = "simpleButton_Atualizar_grid";
			this.simpleButton_Atualizar_grid.Size = new System.Drawing.Size(89, 49);
			this.simpleButton_Atualizar_grid.TabIndex = 0;
			this.simpleButton_Atualizar_grid.Text = "Atualizar Grid";
			// 
			// panelControl_GridViewOpcoes
			// 
			this.panelControl_GridViewOpcoes.Controls.Add(this.evranoOpcoesGridView_Principal);
			this.panelControl_GridViewOpcoes.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelControl_GridViewOpcoes.Location = new System.Drawing.Point(0, 316);
			this.panelControl_GridViewOpcoes.Name = "panelControl_GridViewOpcoes";
			this.panelControl_GridViewOpcoes.Size = new System.Drawing.Size(1190, 39);
			this.panelControl_GridViewOpcoes.TabIndex = 3;
			// 
			// evranoOpcoesGridView_Principal
			// 
			this.evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
			this.evranoOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
			this.evranoOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
			this.evranoOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
			this.evranoOpcoesGridView_Principal.Location = new System.Drawing.Point(821, 2);
			this.evranoOpcoesGridView_Principal.Name = "evranoOpcoesGridView_Principal";
			this.evranoOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
			this.evranoOpcoesGridView_Principal.TabIndex = 0;
			// 
			// newDataSet1
			// 
			this.newDataSet1.DataSetName = "NewDataSet";
			this.newDataSet1.Locale = new System.Globalization.CultureInfo("");
			this.newDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// xtraTabControl1
			// 
			this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xtraTabControl1.Location = new System.Drawing.Point(0, 355);
			this.xtraTabControl1.Name = "xtraTabControl1";
			this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
			this.xtraTabControl1.Size = new System.Drawing.Size(1190, 300);
			this.xtraTabControl1.TabIndex = 8;
			this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
			this.xtraTabPage1,
			this.xtraTabPage2});
			// 
			// xtraTabPage1
			// 
			this.xtraTabPage1.Controls.Add(this.gridControl_Consulta);
			this.xtraTabPage1.Name = "xtraTabPage1";
			this.xtraTabPage1.Size = new System.Drawing.Size(1188, 275);
			this.xtraTabPage1.Text = "CAT 42";
			// 
			// gridControl_Consulta
			// 
			this.gridControl_Consulta.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControl_Consulta.Location = new System.Drawing.Point(0, 0);
			this.gridControl_Consulta.MainView = this.gridView_Consulta;
			this.gridControl_Consulta.MenuManager = this.ribbon_Principal;
			this.gridControl_Consulta.Name = "gridControl_Consulta";
			this.gridControl_Consulta.Size = new System.Drawing.Size(1188, 275);
			this.gridControl_Consulta.TabIndex = 5;
			this.gridControl_Consulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridView_Consulta});
			// 
			// gridView_Consulta
			// 
			this.gridView_Consulta.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.gridColumn13,
			this.gridColumn8,
			this.gridColumn33,
			this.gridColumn3,
			this.gridColumn1,
			this.gridColumn2,
			this.gridColumn4,
			this.gridColumn5,
			this.gridColumn6,
			this.gridColumn32,
			this.gridColumn7,
			this.gridColumn9,
			this.gridColumn10,
			this.gridColumn12,
			this.gridColumn14,
			this.gridColumn15,
			this.gridColumn11,
			this.gridColumn16,
			this.gridColumn17,
			this.gridColumn18,
			this.gridColumn19,
			this.gridColumn20,
			this.gridColumn21,
			this.gridColumn22,
			this.gridColumn28,
			this.gridColumn23,
			this.gridColumn24,
			this.gridColumn25,
			this.gridColumn26,
			this.gridColumn27,
			this.gridColumn29,
			this.gridColumn31,
			this.gridColumn30,
			this.gridColumn40});
			this.gridView_Consulta.GridControl = this.gridControl_Consulta;
			this.gridView_Consulta.Name = "gridView_Consulta";
			this.gridView_Consulta.OptionsPrint.EnableAppearanceEvenRow = true;
			this.gridView_Consulta.OptionsPrint.PrintSelectedRowsOnly = true;
			this.gridView_Consulta.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
			this.gridView_Consulta.OptionsView.ShowAutoFilterRow = true;
			this.gridView_Consulta.OptionsView.ShowFooter = true;
			// 
			// gridColumn13
			// 
			this.gridColumn13.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn13.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn13.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn13.Caption = "Ordem (1)";
			this.gridColumn13.FieldName = "rict_ordem_c1";
			this.gridColumn13.Name = "gridColumn13";
			this.gridColumn13.Visible = true;
			this.gridColumn13.VisibleIndex = 11;
			this.gridColumn13.Width = 46;
			// 
			// gridColumn8
			// 
			this.gridColumn8.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.gridColumn8.Caption = "Produto";
			this.gridColumn8.FieldName = "prod_bar__code";
			this.gridColumn8.Name = "gridColumn8";
			this.gridColumn8.Visible = true;
			this.gridColumn8.VisibleIndex = 0;
			this.gridColumn8.Width = 46;
			// 
			// gridColumn33
			// 
			this.gridColumn33.Caption = "NCM";
			this.gridColumn33.FieldName = "prod_fisc_clas";
			this.gridColumn33.Name = "gridColumn33";
			this.gridColumn33.Visible = true;
			this.gridColumn33.VisibleIndex = 1;
			this.gridColumn33.Width = 50;
			// 
			// gridColumn3
			// 
			this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn3.Caption = "Data (2)";
			this.gridColumn3.DisplayFormat.FormatString = "dd/MM/yyyy";
			this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gridColumn3.FieldName = "data_emissao_c2";
			this.gridColumn3.Name = "gridColumn3";
			this.gridColumn3.Visible = true;
			this.gridColumn3.VisibleIndex = 2;
			this.gridColumn3.Width = 53;
			// 
			// gridColumn1
			// 
			this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.gridColumn1.Caption = "Chave Nota (3)";
			this.gridColumn1.FieldName = "chave_nota_c3";
			this.gridColumn1.Name = "gridColumn1";
			this.gridColumn1.Width = 56;
			// 
			// gridColumn2
			// 
			this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn2.Caption = "Tipo Documento (5)";
			this.gridColumn2.FieldNameSortGroup = "tipo_documento_c5";
			this.gridColumn2.Name = "gridColumn2";
			this.gridColumn2.Visible = true;
			this.gridColumn2.VisibleIndex = 4;
			this.gridColumn2.Width = 46;
			// 
			// gridColumn4
			// 
			this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn4.Caption = "Série Fiscal (6)";
			this.gridColumn4.FieldName = "serie_fiscal_c6";
			this.gridColumn4.Name = "gridColumn4";
			this.gridColumn4.Visible = true;
			this.gridColumn4.VisibleIndex = 10;
			this.gridColumn4.Width = 46;
			// 
			// gridColumn5
			// 
			this.gridColumn5.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn5.Caption = "Documento (7)";
			this.gridColumn5.FieldName = "numero_documento_c7";
			this.gridColumn5.Name = "gridColumn5";
			this.gridColumn5.Visible = true;
			this.gridColumn5.VisibleIndex = 3;
			this.gridColumn5.Width = 56;
			// 
			// gridColumn6
			// 
			this.gridColumn6.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.gridColumn6.Caption = "Codigo Ref. (8)";
			this.gridColumn6.FieldName = "codigo_remetente_destinatario_c8";
			this.gridColumn6.Name = "gridColumn6";
			this.gridColumn6.Visible = true;
			this.gridColumn6.VisibleIndex = 5;
			this.gridColumn6.Width = 46;
			// 
			// gridColumn32
			// 
			this.gridColumn32.Caption = "BC ST Nota Entrada";
			this.gridColumn32.DisplayFormat.FormatString = "c";
			this.gridColumn32.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn32.FieldName = "fiit_valor_base_icms_st";
			this.gridColumn32.Name = "gridColumn32";
			this.gridColumn32.Visible = true;
			this.gridColumn32.VisibleIndex = 22;
			this.gridColumn32.Width = 89;
			// 
			// gridColumn7
			// 
			this.gridColumn7.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn7.Caption = "CFOP (9)";
			this.gridColumn7.FieldName = "cfop_c9";
			this.gridColumn7.Name = "gridColumn7";
			this.gridColumn7.Visible = true;
			this.gridColumn7.VisibleIndex = 6;
			this.gridColumn7.Width = 46;
			// 
			// gridColumn9
			// 
			this.gridColumn9.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn9.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn9.Caption = "Sequencial (10)";
			this.gridColumn9.FieldName = "numero_sequencial_item_c10";
			this.gridColumn9.Name = "gridColumn9";
			this.gridColumn9.Visible = true;
			this.gridColumn9.VisibleIndex = 7;
			this.gridColumn9.Width = 46;
			// 
			// gridColumn10
			// 
			this.gridColumn10.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn10.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn10.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn10.Caption = "Qtde Entrada (11)";
			this.gridColumn10.DisplayFormat.FormatString = "#,##0.00";
			this.gridColumn10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn10.FieldName = "entrada_qtd_c11";
			this.gridColumn10.Name = "gridColumn10";
			this.gridColumn10.Visible = true;
			this.gridColumn10.VisibleIndex = 9;
			this.gridColumn10.Width = 59;
			// 
			// gridColumn12
			// 
			this.gridColumn12.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn12.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn12.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn12.Caption = "Qtde Saida (13)";
			this.gridColumn12.DisplayFormat.FormatString = "#,##0.00";
			this.gridColumn12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn12.FieldName = "saida_qt_c13";
			this.gridColumn12.Name = "gridColumn12";
			this.gridColumn12.Visible = true;
			this.gridColumn12.VisibleIndex = 8;
			this.gridColumn12.Width = 46;
			// 
			// gridColumn14
			// 
			this.gridColumn14.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn14.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn14.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn14.Caption = "Número Série ECF (4)";
			this.gridColumn14.FieldName = "rict_numero_serie_ecf_c4";
			this.gridColumn14.Name = "gridColumn14";
			this.gridColumn14.Width = 56;
			// 
			// gridColumn15
			// 
			this.gridColumn15.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn15.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn15.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn15.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn15.Caption = "Entrada Total ICMS Suportado (12)";
			this.gridColumn15.DisplayFormat.FormatString = "{0:C}";
			this.gridColumn15.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn15.FieldName = "rict_entrada_total_icms_suportado_c12";
			this.gridColumn15.Name = "gridColumn15";
			this.gridColumn15.Visible = true;
			this.gridColumn15.VisibleIndex = 12;
			this.gridColumn15.Width = 46;
			// 
			// gridColumn11
			// 
			this.gridColumn11.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn11.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn11.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn11.Caption = "Saida Unitario ICMS Suportado (14)";
			this.gridColumn11.FieldName = "rict_saida_unit_icms_suportado_c14";
			this.gridColumn11.Name = "gridColumn11";
			this.gridColumn11.Visible = true;
			this.gridColumn11.VisibleIndex = 13;
			this.gridColumn11.Width = 46;
			// 
			// gridColumn16
			// 
			this.gridColumn16.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn16.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn16.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn16.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn16.Caption = "Saida Consumidor";
			this.gridColumn16.FieldName = "rict_saida_consumidor_c15";
			this.gridColumn16.Name = "gridColumn16";
			this.gridColumn16.Width = 56;
			// 
			// gridColumn17
			// 
			this.gridColumn17.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn17.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn17.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn17.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn17.Caption = "Saida Fator Gerador";
			this.gridColumn17.FieldName = "rict_saida_fator_gerador_c16";
			this.gridColumn17.Name = "gridColumn17";
			this.gridColumn17.Width = 56;
			// 
			// gridColumn18
			// 
			this.gridColumn18.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn18.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn18.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn18.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn18.Caption = "Saida Subsequente";
			this.gridColumn18.FieldName = "rict_saida_subsequente_c17";
			this.gridColumn18.Name = "gridColumn18";
			this.gridColumn18.Width = 56;
			// 
			// gridColumn19
			// 
			this.gridColumn19.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn19.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn19.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn19.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn19.Caption = "Saida Outro Estado (18)";
			this.gridColumn19.FieldName = "rict_saida_outro_estado_c18";
			this.gridColumn19.Name = "gridColumn19";
			this.gridColumn19.Visible = true;
			this.gridColumn19.VisibleIndex = 14;
			this.gridColumn19.Width = 46;
			// 
			// gridColumn20
			// 
			this.gridColumn20.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn20.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn20.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn20.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn20.Caption = "Saida Comercialização (19)";
			this.gridColumn20.FieldName = "rict_saida_comercializacao_c19";
			this.gridColumn20.Name = "gridColumn20";
			this.gridColumn20.Visible = true;
			this.gridColumn20.VisibleIndex = 15;
			this.gridColumn20.Width = 46;
			// 
			// gridColumn21
			// 
			this.gridColumn21.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn21.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn21.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn21.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn21.Caption = "Saida Valor Confronto ICMS (20)";
			this.gridColumn21.FieldName = "rict_saida_valor_confronto_icms_c20";
			this.gridColumn21.Name = "gridColumn21";
			this.gridColumn21.Width = 56;
			// 
			// gridColumn22
			// 
			this.gridColumn22.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn22.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn22.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn22.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn22.Caption = "Entrada Valor Confronto ICMS (21)";
			this.gridColumn22.FieldName = "rict_entrada_valor_confronto_icms_c21";
			this.gridColumn22.Name = "gridColumn22";
			this.gridColumn22.Visible = true;
			this.gridColumn22.VisibleIndex = 16;
			this.gridColumn22.Width = 46;
			// 
			// gridColumn28
			// 
			this.gridColumn28.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn28.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn28.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn28.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn28.Caption = "Saldo Qtd Calculado (22)";
			this.gridColumn28.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn28.FieldName = "rict_saldo_qtd_calculada_c22";
			this.gridColumn28.Name = "gridColumn28";
			this.gridColumn28.Visible = true;
			this.gridColumn28.VisibleIndex = 17;
			this.gridColumn28.Width = 62;
			// 
			// gridColumn23
			// 
			this.gridColumn23.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn23.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn23.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn23.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn23.Caption = "Saldo Valor Unitário (23)";
			this.gridColumn23.FieldName = "rict_saldo_valor_unitario_c23";
			this.gridColumn23.Name = "gridColumn23";
			this.gridColumn23.Visible = true;
			this.gridColumn23.VisibleIndex = 18;
			this.gridColumn23.Width = 46;
			// 
			// gridColumn24
			// 
			this.gridColumn24.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn24.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn24.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn24.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn24.Caption = "Saldo Valor Total (24)";
			this.gridColumn24.FieldName = "rict_saldo_valor_total_c24";
			this.gridColumn24.Name = "gridColumn24";
			this.gridColumn24.Visible = true;
			this.gridColumn24.VisibleIndex = 19;
			this.gridColumn24.Width = 46;
			// 
			// gridColumn25
			// 
			this.gridColumn25.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn25.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn25.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn25.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn25.Caption = "Apuração Valor Ressarcimento (25)";
			this.gridColumn25.FieldName = "rict_apuracao_valor_ressarcimento_c25";
			this.gridColumn25.Name = "gridColumn25";
			this.gridColumn25.Visible = true;
			this.gridColumn25.VisibleIndex = 20;
			this.gridColumn25.Width = 46;
			// 
			// gridColumn26
			// 
			this.gridColumn26.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn26.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn26.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn26.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn26.Caption = "Apuração Valor Complemento (26)";
			this.gridColumn26.CustomizationCaption = " ";
			this.gridColumn26.FieldName = "rict_apuracao_valor_complemento_c26";
			this.gridColumn26.Name = "gridColumn26";
			this.gridColumn26.Width = 56;
			// 
			// gridColumn27
			// 
			this.gridColumn27.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn27.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn27.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn27.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn27.Caption = "Apuração Valor ICMS Crédito OP  (27)";
			this.gridColumn27.FieldName = "rict_apuracao_valor_icm_credito_oper_propria_c27";
			this.gridColumn27.Name = "gridColumn27";
			this.gridColumn27.Visible = true;
			this.gridColumn27.VisibleIndex = 21;
			this.gridColumn27.Width = 67;
			// 
			// gridColumn29
			// 
			this.gridColumn29.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn29.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn29.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn29.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn29.Caption = "rict_consumida_fiit_fkey";
			this.gridColumn29.FieldName = "rict_consumida_fiit_fkey";
			this.gridColumn29.Name = "gridColumn29";
			// 
			// gridColumn31
			// 
			this.gridColumn31.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn31.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn31.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn31.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn31.Caption = "qtd nota  entrada";
			this.gridColumn31.FieldName = "fiit_qty";
			this.gridColumn31.Name = "gridColumn31";
			// 
			// gridColumn30
			// 
			this.gridColumn30.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn30.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn30.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn30.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn30.Caption = "rict_consumida_fiit_qtd";
			this.gridColumn30.FieldName = "rict_consumida_fiit_qtd";
			this.gridColumn30.Name = "gridColumn30";
			// 
			// gridColumn40
			// 
			this.gridColumn40.Caption = "Observações";
			this.gridColumn40.FieldName = "rict_observacao";
			this.gridColumn40.Name = "gridColumn40";
			this.gridColumn40.Visible = true;
			this.gridColumn40.VisibleIndex = 23;
			// 
			// xtraTabPage2
			// 
			this.xtraTabPage2.Controls.Add(this.gridControl_Produtos);
			this.xtraTabPage2.Name = "xtraTabPage2";
			this.xtraTabPage2.Size = new System.Drawing.Size(1188, 275);
			this.xtraTabPage2.Text = "Produtos";
			// 
			// gridControl_Produtos
			// 
			this.gridControl_Produtos.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControl_Produtos.Location = new System.Drawing.Point(0, 0);
			this.gridControl_Produtos.MainView = this.gridView_Produtos;
			this.gridControl_Produtos.MenuManager = this.ribbon_Principal;
			this.gridControl_Produtos.Name = "gridControl_Produtos";
			this.gridControl_Produtos.Size = new System.Drawing.Size(1188, 275);
			this.gridControl_Produtos.TabIndex = 0;
			this.gridControl_Produtos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridView_Produtos});
			// 
			// gridView_Produtos
			// 
			this.gridView_Produtos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.gridColumn38,
			this.gridColumn34,
			this.gridColumn36,
			this.gridColumn35,
			this.gridColumn39,
			this.gridColumn37});
			this.gridView_Produtos.GridControl = this.gridControl_Produtos;
			this.gridView_Produtos.Name = "gridView_Produtos";
			// 
			// gridColumn38
			// 
			this.gridColumn38.Caption = "ID";
			this.gridColumn38.FieldName = "prod_pkey";
			this.gridColumn38.Name = "gridColumn38";
			// 
			// gridColumn34
			// 
			this.gridColumn34.Caption = "Código";
			this.gridColumn34.FieldName = "prod_bar__code";
			this.gridColumn34.Name = "gridColumn34";
			this.gridColumn34.OptionsColumn.FixedWidth = true;
			this.gridColumn34.Visible = true;
			this.gridColumn34.VisibleIndex = 0;
			this.gridColumn34.Width = 100;
			// 
			// gridColumn36
			// 
			this.gridColumn36.Caption = "NCM";
			this.gridColumn36.FieldName = "prod_fisc_clas";
			this.gridColumn36.Name = "gridColumn36";
			this.gridColumn36.OptionsColumn.FixedWidth = true;
			this.gridColumn36.Visible = true;
			this.gridColumn36.VisibleIndex = 1;
			this.gridColumn36.Width = 100;
			// 
			// gridColumn35
			// 
			this.gridColumn35.Caption = "Descrição";
			this.gridColumn35.FieldName = "prod_desc";
			this.gridColumn35.Name = "gridColumn35";
			this.gridColumn35.Visible = true;
			this.gridColumn35.VisibleIndex = 2;
			this.gridColumn35.Width = 666;
			// 
			// gridColumn39
			// 
			this.gridColumn39.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn39.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn39.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn39.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn39.Caption = "Inativo";
			this.gridColumn39.FieldName = "inativo";
			this.gridColumn39.Name = "gridColumn39";
			this.gridColumn39.OptionsColumn.FixedWidth = true;
			this.gridColumn39.Visible = true;
			this.gridColumn39.VisibleIndex = 3;
			this.gridColumn39.Width = 100;
			// 
			// gridColumn37
			// 
			this.gridColumn37.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn37.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn37.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn37.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn37.Caption = "Ressarcimento";
			this.gridColumn37.FieldName = "prext_numeric_01";
			this.gridColumn37.Name = "gridColumn37";
			this.gridColumn37.OptionsColumn.FixedWidth = true;
			this.gridColumn37.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
			this.gridColumn37.Visible = true;
			this.gridColumn37.VisibleIndex = 4;
			this.gridColumn37.Width = 100;
			// 
			// frmRessarcimento_ICMS_CAT42
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1190, 679);
			this.Controls.Add(this.xtraTabControl1);
			this.Controls.Add(this.panelControl_GridViewOpcoes);
			this.Controls.Add(this.dockPanel_Filtros_Servidor);
			this.Controls.Add(this.ribbonStatusBar);
			this.Controls.Add(this.ribbon_Principal);
			this.Name = "frmRessarcimento_ICMS_CAT42";
			this.Ribbon = this.ribbon_Principal;
			this.StatusBar = this.ribbonStatusBar;
			this.Text = "Ressarcimento CAT 42";
			this.Load += new System.EventHandler(this.frmRessarcimento_ICMS_CAT42_Load);
			((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dockManager_Geral)).EndInit();
			this.dockPanel_Filtros_Servidor.ResumeLayout(false);
			this.dockPanel1_Container.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
			this.groupControl3.ResumeLayout(false);
			this.groupControl3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_Produtos_Marcados_Para_Envio.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Local.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_GridViewOpcoes)).EndInit();
			this.panelControl_GridViewOpcoes.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.newDataSet1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
			this.xtraTabControl1.ResumeLayout(false);
			this.xtraTabPage1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).EndInit();
			this.xtraTabPage2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Produtos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Produtos)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
