/*
 * A DevExpress user control for editing the "à vista" installments of a Fechamento_Venda in a
 * grid. Carregar stores the business object, and Montar_Tabela rebuilds a DataTable from its
 * A_Vista collection to serve as the grid's data source. Edits to Valor are parsed and applied
 * through Alterar_Valor while the editor validates, and Atualizar_Linhas then copies the
 * recalculated values back into the existing rows. Choosing a type, adding and removing go through
 * the business object first and then refresh the table. The myAtualizando flag mutes grid events
 * while the code writes rows itself, and the card panel below the grid follows the focused row.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Faturamento.Manutencao_Faturamento;
using BriveVan.Negocios.Vendas.Fechamento;
using BriveVan.Vendas.Fluxo_Vendas;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Vendas.Fechamento
{
	/// <summary>
	/// Página "À Vista" da etapa de Fechamento de venda - lista simplificada de parcelas à vista.
	///
	/// Coluna Tipo - cinza; ao clicar nela, escolhe o tipo de pagamento da linha (ou de todas).
	/// Se a linha selecionada tiver cartão, o cartão da linha é exibido abaixo da grid.
	/// O usuário pode adicionar e remover linhas.
	/// </summary>
	public class uscFechamento_Venda_A_Vista : DevExpress.XtraEditors.XtraUserControl
	{
		/// <summary>
		/// These strings are both the DataTable column names and the grid FieldNames; the designer
		/// sets the same FieldNames as literals, so a rename must change both places.
		/// </summary>
		private const string cntCol_Linha = "GridCol_Linha";
		private const string cntCol_Valor = "GridCol_Valor";
		private const string cntCol_Percentual = "GridCol_Percentual";
		private const string cntCol_Tipo = "GridCol_Tipo";
		private const string cntCol_Detalhe = "GridCol_Detalhe";

		/// <summary>
		/// Disparado quando as parcelas à vista do Fechamento são alteradas.
		/// </summary>
		public event EventHandler? Alterado;

		private Negocios.Vendas.Fechamento.Fechamento_Venda? myFechamento;
		private DataTable? myTabela;
		/// <summary>
		/// True while Montar_Tabela or Atualizar_Linhas write to the table, so the CellValueChanged
		/// and FocusedRowChanged handlers ignore those writes; otherwise copying Valor back would
		/// re-enter Depois_Da_Mudanca.
		/// </summary>
		private bool myAtualizando;

		public uscFechamento_Venda_A_Vista()
		{
			InitializeComponent();

			// Ajustar a grid (principal)
			ExtGridView.GridView_Atributos v_Atributos = new()
			{
				Editavel = DevExpress.Utils.DefaultBoolean.True,
				Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
				Quebrar_Linha_Row = false,
				Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Checkbox_Selecao = false,
				Exibir_Foco_Na_Selecao = true,
				Exibir_Painel_Busca = false,
				Permitir_Filtrar_Coluna = false
			};

			ExtGridView.CALTARIX_Ajustar_UI(gridView_A_Vista, v_Atributos);
			ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_A_Vista, cntCol_Valor);

			gridView_A_Vista.OptionsCustomization.AllowSort = false;

			// Grid
			gridView_A_Vista.ValidatingEditor += GridView_A_Vista_ValidatingEditor;

			gridView_A_Vista.CellValueChanged += (s, e) =>
			{
				// This runs after ValidatingEditor has accepted the value and Alterar_Valor has
				// already updated the business object, so only the refresh is left to do.
				if (!myAtualizando && e.Column == gridColumn_Valor)
				{
					Depois_Da_Mudanca();
				}
			};

			// A coluna Tipo é cinza (não dá para digitar)
			gridView_A_Vista.RowCellStyle += (s, e) =>
			{
				// The gray fill is applied only while the view is editable.
				if (e.Column == gridColumn_Tipo && gridView_A_Vista.OptionsBehavior.Editable)
				{
					e.Appearance.BackColor = System.Drawing.Color.LightGray;
				}
			};

			// Clicar na coluna Tipo abre o seletor de tipo de pagamento
			gridView_A_Vista.RowCellClick += (s, e) =>
			{
				// Negative row handles are not data rows, so clicks on them are ignored.
				if (e.RowHandle >= 0 && e.Column == gridColumn_Tipo)
				{
					Escolher_Tipo();
				}
			};

			gridView_A_Vista.FocusedRowChanged += (s, e) =>
			{
				if (!myAtualizando)
				{
					Exibir_Cartao();
				}
			};

			// Cartão da linha selecionada
			uscCaixa_Recebimento_Cartao1.Alterado += (s, e) =>
			{
				// The card panel can change the installment, so the rows are re-read before the
				// owner is notified.
				Atualizar_Linhas();
				Alterado?.Invoke(this, System.EventArgs.Empty);
			};

			// Ribbon
			barButtonItem_Adicionar.ItemClick += (s, e) => Adicionar();
			barButtonItem_Remover.ItemClick += (s, e) => Remover();
		}

		#region Métodos Publicos
		/// <summary>
		/// Carrega as parcelas à vista do Fechamento em edição.
		/// </summary>
		public void Carregar(Negocios.Vendas.Fechamento.Fechamento_Venda objFechamento)
		{
			myFechamento = objFechamento;
			// Montar_Tabela takes a Linha number, not a row handle; if no installment has Linha 0,
			// Focar_Linha leaves the focus where the grid put it.
			Montar_Tabela(0);
		}

		/// <summary>
		/// Confirma a edição em andamento na grid.
		/// </summary>
		public void Descarregar()
		{
			// CloseEditor runs ValidatingEditor on a pending Valor edit, and UpdateCurrentRow then
			// posts the row into myTabela.
			gridView_A_Vista.CloseEditor();
			gridView_A_Vista.UpdateCurrentRow();
		}

		public void Atualizar()
		{
			Montar_Tabela(0);
		}
		#endregion

		#region Métodos, Eventos e Funções Privadas
		/// <summary>
		/// Linha (à vista) selecionada na grid.
		/// </summary>
		private Negocios.Vendas.Fechamento.Fechamento_Venda.Parcela_A_Vista? Parcela_Selecionada
		{
			get
			{
				// The focused row is matched to the business object by its Linha value, not its
				// position; null means there is no closing, no focused row, or no installment with
				// that number.
				if (myFechamento == null || gridView_A_Vista.FocusedRowHandle < 0)
				{
					return null;
				}

				object? vObjLinha = gridView_A_Vista.GetRowCellValue(gridView_A_Vista.FocusedRowHandle, cntCol_Linha);

				if (vObjLinha == null || vObjLinha == System.DBNull.Value)
				{
					return null;
				}

				var iLinha = System.Convert.ToInt32(vObjLinha);

				return myFechamento.A_Vista.FirstOrDefault(p => p.Linha == iLinha);
			}
		}

		/// <summary>
		/// Rebuilds the table from scratch, which is needed whenever the number of installments
		/// changes, because Atualizar_Linhas neither adds nor removes rows.
		/// </summary>
		private void Montar_Tabela(int iFocar_Linha)
		{
			if (myFechamento == null)
			{
				return;
			}

			myAtualizando = true;

			try
			{
				myTabela = new DataTable();
				myTabela.Columns.Add(cntCol_Linha, typeof(int));
				myTabela.Columns.Add(cntCol_Valor, typeof(decimal));
				myTabela.Columns.Add(cntCol_Percentual, typeof(decimal));
				myTabela.Columns.Add(cntCol_Tipo, typeof(string));
				myTabela.Columns.Add(cntCol_Detalhe, typeof(string));

				foreach (Negocios.Vendas.Fechamento.Fechamento_Venda.Parcela_A_Vista objParcela in myFechamento.A_Vista)
				{
					myTabela.Rows.Add(objParcela.Linha, objParcela.Valor, objParcela.Percentual, objParcela.Tipo_Pagamento, objParcela.Detalhe);
				}

				// Rebinding and focusing happen while the flag is set, so FocusedRowChanged stays
				// quiet and the card panel is refreshed once, after the finally block.
				gridControl_A_Vista.DataSource = myTabela;

				Focar_Linha(iFocar_Linha);
			}
			finally
			{
				myAtualizando = false;
			}

			Exibir_Cartao();
		}

		/// <summary>
		/// Atualiza as linhas da tabela a partir da coleção.
		/// </summary>
		private void Atualizar_Linhas()
		{
			if (myFechamento == null || myTabela == null)
			{
				return;
			}

			myAtualizando = true;

			try
			{
				foreach (DataRow objRow in myTabela.Rows)
				{
					// Rows are paired with installments by Linha; a row with no matching
					// installment is left as it is.
					Negocios.Vendas.Fechamento.Fechamento_Venda.Parcela_A_Vista? objParcela = myFechamento.A_Vista.FirstOrDefault(x => x.Linha == System.Convert.ToInt32(objRow[cntCol_Linha]));

					if (objParcela == null)
					{
						continue;
					}

					// Each cell is written only when its value differs, so unchanged cells are not
					// touched.
					if (System.Convert.ToDecimal(objRow[cntCol_Valor]) != objParcela.Valor)
					{
						objRow[cntCol_Valor] = objParcela.Valor;
					}

					if (System.Convert.ToDecimal(objRow[cntCol_Percentual]) != objParcela.Percentual)
					{
						objRow[cntCol_Percentual] = objParcela.Percentual;
					}

					if (objRow[cntCol_Tipo].ToString() != objParcela.Tipo_Pagamento)
					{
						objRow[cntCol_Tipo] = objParcela.Tipo_Pagamento;
					}

					if (objRow[cntCol_Detalhe].ToString() != objParcela.Detalhe)
					{
						objRow[cntCol_Detalhe] = objParcela.Detalhe;
					}
				}
			}
			finally
			{
				myAtualizando = false;
			}
		}

		/// <summary>
		/// Pós-mudança da coluna de Valor: atualiza a tabela, o cartão da linha e dispara o Alterado.
		/// </summary>
		private void Depois_Da_Mudanca()
		{
			Atualizar_Linhas();
			Exibir_Cartao();
			Alterado?.Invoke(this, System.EventArgs.Empty);
		}

		/// <summary>
		/// Linear search over the visible rows for the first one whose Linha column equals iLinha;
		/// with no match the focus is unchanged.
		/// </summary>
		private void Focar_Linha(int iLinha)
		{
			for (int i = 0; i < gridView_A_Vista.RowCount; i++)
			{
				if (System.Convert.ToInt32(gridView_A_Vista.GetRowCellValue(i, cntCol_Linha)) == iLinha)
				{
					gridView_A_Vista.FocusedRowHandle = i;
					return;
				}
			}
		}

		/// <summary>
		/// Mostra o cartão da linha selecionada; esconde se a linha não for de cartão.
		/// </summary>
		private void Exibir_Cartao()
		{
			Negocios.Vendas.Fechamento.Fechamento_Venda.Parcela_A_Vista? objParcela = Parcela_Selecionada;

			if (objParcela == null || objParcela.Cartao == null)
			{
				// The panel is cleared as well as hidden, so it keeps no data from the previous
				// card row.
				uscCaixa_Recebimento_Cartao1.Carregar(null);

				uscCaixa_Recebimento_Cartao1.Visible = false;

				return;
			}

			// The panel is initialized with the installment's card before that installment's card
			// line is loaded into it.
			uscCaixa_Recebimento_Cartao1.Inicializar(objParcela.Cartao);

			uscCaixa_Recebimento_Cartao1.Carregar(objParcela.Cartao_Linha);

			uscCaixa_Recebimento_Cartao1.Visible = true;
		}

		#region Eventos
		private void GridView_A_Vista_ValidatingEditor(object? sender, BaseContainerValidateEditorEventArgs e)
		{
			// Only the Valor column is validated here.
			if (gridView_A_Vista.FocusedColumn != gridColumn_Valor)
			{
				return;
			}

			// Parsing uses the current culture with NumberStyles.Number, so group separators are
			// accepted; in pt-BR, "1.234,567" parses to 1234.567.
			if (e.Value == null ||
				!decimal.TryParse(e.Value.ToString()?.Trim(), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.CurrentCulture, out decimal dValor))
			{
				e.ErrorText = "Valor inválido.";
				e.Valid = false;

				return;
			}

			// AwayFromZero rounds 10.005 to 10.01, whereas the default banker's rounding would
			// give 10.00; 1234.567 becomes 1234.57.
			dValor = System.Math.Round(dValor, 2, System.MidpointRounding.AwayFromZero);
			// The business object returns an Exception instead of throwing; on error its message
			// is shown and the editor stays open with the invalid value.
			Exception? ex = myFechamento!.Alterar_Valor(Parcela_Selecionada!, dValor);

			if (ex != null)
			{
				e.ErrorText = ex.Message;
				e.Valid = false;

				return;
			}

			// The rounded value is written back, so the cell holds the same number as the business
			// object and the comparisons in Atualizar_Linhas match.
			e.Value = System.Math.Round(dValor, 2, System.MidpointRounding.AwayFromZero);
		}
		#endregion

		#region Tipo de Pagamento
		/// <summary>
		/// Abre a escolha do tipo de pagamento e aplica a escolha à linha selecionada ou a todas as linhas.
		/// </summary>
		private void Escolher_Tipo()
		{
			Negocios.Vendas.Fechamento.Fechamento_Venda.Parcela_A_Vista? objParcela = Parcela_Selecionada;
			if (objParcela == null) return;

			Descarregar(); // O editor da coluna Valor precisa ser comitado antes

			ConexaoSqlClient? objConexao = null;
			Exception? ex;
			DataTable? dtTipo;
			try
			{
				// The connection exists only for the payment-type lookup; it is closed in finally
				// if open, and an exception from opening it is reported like a lookup error.
				objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

				ex = myFechamento!.Tipos_Pagamento(true, objConexao, out dtTipo);
			}
			catch (System.Exception erro)
			{
				ex = erro;
				dtTipo = null;
			}
			finally
			{
				if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
				{
					objConexao.Fechar();
				}
			}

			if (ex != null)
			{
				Util.Erros.Processar_Erro(ex, null!);

				return;
			}

			using (frmDuplicatas_Tipo_Pagamento objFrm = new())
			{
				objFrm.Carregar(dtTipo!);

				if (objFrm.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}

				// Passing null applies the chosen type to every installment instead of only the
				// selected one.
				ex = myFechamento.Definir_Tipo(objFrm.CALTARIX_Aplicar_a_Todos ? null : objParcela, objFrm.CALTARIX_acpa_pkey);
			}

			if (ex != null)
			{
				Util.Erros.Processar_Erro(ex, null!);
			}

			// The refresh and the Alterado event run even when Definir_Tipo reported an error.
			Atualizar_Linhas();
			Exibir_Cartao();
			Alterado?.Invoke(this, System.EventArgs.Empty);
		}
		#endregion

		#region Adicionar / Remover
		private void Adicionar()
		{
			if (myFechamento == null)
			{
				return;
			}

			Descarregar(); // Os valores já digitados precisam ser commitados antes

			Negocios.Vendas.Fechamento.Fechamento_Venda.Parcela_A_Vista objParcela = myFechamento.Adicionar_A_Vista();

			// The table is rebuilt with focus on the new installment's Linha, and then the Valor
			// column gets focus so the user can type the amount.
			Montar_Tabela(objParcela.Linha);

			gridView_A_Vista.FocusedColumn = gridColumn_Valor;

			Alterado?.Invoke(this, System.EventArgs.Empty);
		}

		private void Remover()
		{
			Negocios.Vendas.Fechamento.Fechamento_Venda.Parcela_A_Vista? objParcela = Parcela_Selecionada;

			if (objParcela == null)
			{
				return;
			}

			Descarregar(); // Os valores já digitados precisam ser commitados antes

			myFechamento!.Remover(objParcela);

			// Focus goes to the removed Linha number, capped at the new count; with three
			// installments, removing Linha 3 leaves Count 2, so Min(3, 2) focuses Linha 2.
			Montar_Tabela(System.Math.Min(objParcela.Linha, myFechamento.A_Vista.Count));

			Alterado?.Invoke(this, System.EventArgs.Empty);
		}
		#endregion

		#region Designer

		private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Adicionar;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Remover;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
		private DevExpress.XtraGrid.GridControl gridControl_A_Vista;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView_A_Vista;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Linha;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Percentual;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Detalhe;
		/// <summary>
		/// Docked at the bottom and hidden at start; only Exibir_Cartao shows it, when the focused
		/// installment has a card.
		/// </summary>
		private BriveVan.Faturamento.Manutencao_Faturamento.uscCaixa_Recebimento_Cartao uscCaixa_Recebimento_Cartao1;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscFechamento_Venda_A_Vista));
			ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
			barButtonItem_Adicionar = new DevExpress.XtraBars.BarButtonItem();
			barButtonItem_Remover = new DevExpress.XtraBars.BarButtonItem();
			ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
			ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			gridControl_A_Vista = new DevExpress.XtraGrid.GridControl();
			gridView_A_Vista = new DevExpress.XtraGrid.Views.Grid.GridView();
			gridColumn_Linha = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_Percentual = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_Tipo = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_Detalhe = new DevExpress.XtraGrid.Columns.GridColumn();
			uscCaixa_Recebimento_Cartao1 = new BriveVan.Faturamento.Manutencao_Faturamento.uscCaixa_Recebimento_Cartao();
			((System.ComponentModel.ISupportInitialize)ribbonControl1).BeginInit();
			((System.ComponentModel.ISupportInitialize)gridControl_A_Vista).BeginInit();
			((System.ComponentModel.ISupportInitialize)gridView_A_Vista).BeginInit();
			SuspendLayout();
			// 
			// ribbonControl1
			// 
			ribbonControl1.AllowMinimizeRibbon = false;
			ribbonControl1.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
			ribbonControl1.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
			// 
			// 
			// 
			ribbonControl1.ExpandCollapseItem.Id = 0;
			ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbonControl1.ExpandCollapseItem, barButtonItem_Adicionar, barButtonItem_Remover });
			ribbonControl1.Location = new System.Drawing.Point(0, 0);
			ribbonControl1.MaxItemId = 3;
			ribbonControl1.Name = "ribbonControl1";
			ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage1 });
			ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
			ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
			ribbonControl1.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
			ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
			ribbonControl1.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
			ribbonControl1.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
			ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
			ribbonControl1.ShowQatLocationSelector = false;
			ribbonControl1.ShowToolbarCustomizeItem = false;
			ribbonControl1.Size = new System.Drawing.Size(648, 57);
			// 
			// 
			// 
			ribbonControl1.Toolbar.ShowCustomizeItem = false;
			ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
			// 
			// barButtonItem_Adicionar
			// 
			barButtonItem_Adicionar.Caption = "Adicionar";
			barButtonItem_Adicionar.Id = 1;
			barButtonItem_Adicionar.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Adicionar.ImageOptions.SvgImage");
			barButtonItem_Adicionar.Name = "barButtonItem_Adicionar";
			// 
			// barButtonItem_Remover
			// 
			barButtonItem_Remover.Caption = "Remover";
			barButtonItem_Remover.Id = 2;
			barButtonItem_Remover.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Remover.ImageOptions.SvgImage");
			barButtonItem_Remover.Name = "barButtonItem_Remover";
			// 
			// ribbonPage1
			// 
			ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup1 });
			ribbonPage1.Name = "ribbonPage1";
			ribbonPage1.Text = "Principal";
			// 
			// ribbonPageGroup1
			// 
			ribbonPageGroup1.ItemLinks.Add(barButtonItem_Adicionar);
			ribbonPageGroup1.ItemLinks.Add(barButtonItem_Remover);
			ribbonPageGroup1.Name = "ribbonPageGroup1";
			ribbonPageGroup1.Text = "ribbonPageGroup1";
			// 
			// gridControl_A_Vista
			// 
			gridControl_A_Vista.Dock = System.Windows.Forms.DockStyle.Fill;
			gridControl_A_Vista.Location = new System.Drawing.Point(0, 57);
			gridControl_A_Vista.MainView = gridView_A_Vista;
			gridControl_A_Vista.MenuManager = ribbonControl1;
			gridControl_A_Vista.Name = "gridControl_A_Vista";
			gridControl_A_Vista.Size = new System.Drawing.Size(648, 304);
			gridControl_A_Vista.TabIndex = 0;
			gridControl_A_Vista.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_A_Vista });
			// 
			// gridView_A_Vista
			// 
			gridView_A_Vista.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn_Linha, gridColumn_Valor, gridColumn_Percentual, gridColumn_Tipo, gridColumn_Detalhe });
			gridView_A_Vista.GridControl = gridControl_A_Vista;
			gridView_A_Vista.Name = "gridView_A_Vista";
			// 
			// gridColumn_Linha
			// 
			gridColumn_Linha.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_Linha.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_Linha.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Linha.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_Linha.Caption = "Parc";
			gridColumn_Linha.FieldName = "GridCol_Linha";
			gridColumn_Linha.Name = "gridColumn_Linha";
			gridColumn_Linha.OptionsColumn.FixedWidth = true;
			gridColumn_Linha.Visible = true;
			gridColumn_Linha.VisibleIndex = 0;
			gridColumn_Linha.Width = 50;
			// 
			// gridColumn_Valor
			// 
			gridColumn_Valor.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			gridColumn_Valor.AppearanceCell.Options.UseFont = true;
			gridColumn_Valor.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_Valor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			gridColumn_Valor.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			gridColumn_Valor.Caption = "Valor";
			gridColumn_Valor.DisplayFormat.FormatString = "N2";
			gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_Valor.FieldName = "GridCol_Valor";
			gridColumn_Valor.Name = "gridColumn_Valor";
			gridColumn_Valor.OptionsColumn.FixedWidth = true;
			gridColumn_Valor.Visible = true;
			gridColumn_Valor.VisibleIndex = 1;
			gridColumn_Valor.Width = 90;
			// 
			// gridColumn_Percentual
			// 
			gridColumn_Percentual.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_Percentual.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_Percentual.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Percentual.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn_Percentual.Caption = "%";
			gridColumn_Percentual.DisplayFormat.FormatString = "N4";
			gridColumn_Percentual.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_Percentual.FieldName = "GridCol_Percentual";
			gridColumn_Percentual.Name = "gridColumn_Percentual";
			gridColumn_Percentual.OptionsColumn.FixedWidth = true;
			gridColumn_Percentual.Visible = true;
			gridColumn_Percentual.VisibleIndex = 2;
			gridColumn_Percentual.Width = 60;
			// 
			// gridColumn_Tipo
			// 
			gridColumn_Tipo.Caption = "Tipo de Pagamento";
			gridColumn_Tipo.FieldName = "GridCol_Tipo";
			gridColumn_Tipo.Name = "gridColumn_Tipo";
			gridColumn_Tipo.Visible = true;
			gridColumn_Tipo.VisibleIndex = 3;
			gridColumn_Tipo.Width = 224;
			// 
			// gridColumn_Detalhe
			// 
			gridColumn_Detalhe.Caption = "Cartão";
			gridColumn_Detalhe.FieldName = "GridCol_Detalhe";
			gridColumn_Detalhe.Name = "gridColumn_Detalhe";
			gridColumn_Detalhe.Visible = true;
			gridColumn_Detalhe.VisibleIndex = 4;
			gridColumn_Detalhe.Width = 199;
			// 
			// uscCaixa_Recebimento_Cartao1
			// 
			uscCaixa_Recebimento_Cartao1.Dock = System.Windows.Forms.DockStyle.Bottom;
			uscCaixa_Recebimento_Cartao1.Location = new System.Drawing.Point(0, 361);
			uscCaixa_Recebimento_Cartao1.Name = "uscCaixa_Recebimento_Cartao1";
			uscCaixa_Recebimento_Cartao1.Size = new System.Drawing.Size(648, 150);
			uscCaixa_Recebimento_Cartao1.TabIndex = 2;
			uscCaixa_Recebimento_Cartao1.Visible = false;
			// 
			// uscFechamento_Venda_A_Vista
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(gridControl_A_Vista);
			Controls.Add(uscCaixa_Recebimento_Cartao1);
			Controls.Add(ribbonControl1);
			Name = "uscFechamento_Venda_A_Vista";
			Size = new System.Drawing.Size(648, 511);
			((System.ComponentModel.ISupportInitialize)ribbonControl1).EndInit();
			((System.ComponentModel.ISupportInitialize)gridControl_A_Vista).EndInit();
			((System.ComponentModel.ISupportInitialize)gridView_A_Vista).EndInit();
			ResumeLayout(false);
			PerformLayout();

		}

		#endregion

		#endregion
		#endregion
	}
}
