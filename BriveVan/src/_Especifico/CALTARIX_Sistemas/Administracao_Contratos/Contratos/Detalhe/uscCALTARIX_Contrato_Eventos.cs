/*
 * Shows one contract's events in a grid, with ribbon buttons to add, open or delete an event.
 * Carregar must run first: it stores the contract id, styles the grid and ribbon, adds the buttons
 * and loads the rows through a stored procedure. Novo and Abrir both go through Exibir, which
 * loads the event form and shows it modally. Excluir deletes through a business object on its own
 * connection. Focado turns the focused row into an event id, and the grid is reloaded after each
 * change that succeeds.
 */
using CALTARIX;
using CALTARIX.Resources.Idiomas;
using CALTARIX.Winforms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios._Especifico.CALTARIX_Sistemas;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Data;
using System.Windows.Forms;

namespace BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Contratos.Detalhe
{
	[System.ComponentModel.ToolboxItem(false)]
	public class uscCALTARIX_Contrato_Eventos : UserControl
	{
		/// <summary>
		/// Holds the contract id as a string. The grid query, the new-event form and the edit form
		/// all read it.
		/// </summary>
		private string myContrato_ID;
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Eventos;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Eventos;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Eventos;
		private DevExpress.XtraGrid.GridControl gridControl_Eventos;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView_Eventos;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Evento;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Texto;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Natureza;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Unidade;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Quantidade;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;

		public uscCALTARIX_Contrato_Eventos()
		{
			InitializeComponent();
			// Double-click shares the checks in Abrir, so clicking on an empty grid or with no
			// focused row does nothing.
			gridView_Eventos.DoubleClick += (s, e) => Abrir();
		}

		public void Carregar(string sContrato_ID)
		{
			// Stored before the grid load, which passes it to the procedure as an int parameter.
			myContrato_ID = sContrato_ID;

			ExtGridView.CALTARIX_Ajustar_UI(gridView_Eventos, new ExtGridView.GridView_Atributos
			{
				Editavel = DevExpress.Utils.DefaultBoolean.False,
				Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
				Quebrar_Linha_Row = false,
				Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Checkbox_Selecao = false,
				Exibir_Foco_Na_Selecao = true
			});
			ribbonControl_Eventos.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
			ribbonControl_Eventos.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

			// Each handler runs Focado when it is clicked, so it acts on whichever row has focus
			// at that moment.
			ExtRibbonPageGroup.CALTARIX_Criar_Botao_Novo(ribbonPageGroup_Eventos).ItemClick += (s, e) => Novo();
			ExtRibbonPageGroup.CALTARIX_Criar_Botao_Detalhes(ribbonPageGroup_Eventos).ItemClick += (s, e) => Abrir();
			ExtRibbonPageGroup.CALTARIX_Criar_Botao_Excluir(ribbonPageGroup_Eventos).ItemClick += (s, e) => Excluir();

			Atualizar_Grid();
		}

		private void Atualizar_Grid()
		{
			ConexaoSqlClient objConexao = null;

			try
			{
				// The connection is kept in a local variable so the finally block can close it
				// even when the query throws.
				objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

				Stored_Procedure objProcedure = new Stored_Procedure("sp_uscCALTARIX_Contratos_Eventos_Atualizar_Grid");
				objProcedure.Adicionar_Parametro("@conts_id", SqlDbType.Int, myContrato_ID);

				objConexao.Carregar_Stored_Procedure(objProcedure);

				// Only the first result table is bound, and the column FieldNames must match its
				// column names.
				gridControl_Eventos.DataSource = objProcedure.Retorno_DataSet.Tables[0];
			}
			catch (Exception objExcept)
			{
				// The error is reported and the grid keeps its previous DataSource, so the rows
				// from the last successful load stay visible.
				Util.Erros.Processar_Erro(objExcept);
			}
			finally
			{
				// The null check covers a failed connection constructor, and the state check skips
				// Fechar on a connection that never opened.
				if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
				{
					objConexao.Fechar();
				}
			}
		}

		/// <summary>
		/// Returns an empty string when no row has focus (negative handle), and callers treat that
		/// as nothing to act on. The procedure's result must carry cctev_id even though no column
		/// shows it.
		/// </summary>
		private string Focado()
		{
			if (gridView_Eventos.FocusedRowHandle < 0)
			{
				return string.Empty;
			}

			// Convert.ToString turns null and DBNull into an empty string, so a row with no
			// cctev_id also counts as nothing to act on.
			return Convert.ToString(gridView_Eventos.GetFocusedRowCellValue("cctev_id"));
		}

		private void Novo()
		{
			// No ID is set, so the form opens as a new event for this contract. Exibir still
			// requires its Carregar to return true.
			frmCALTARIX_Contrato_Evento objForm = new frmCALTARIX_Contrato_Evento(myContrato_ID);

			Exibir(objForm);
		}

		private void Abrir()
		{
			string iID = Focado();

			if (string.IsNullOrWhiteSpace(iID))
			{
				return;
			}

			frmCALTARIX_Contrato_Evento objForm = new frmCALTARIX_Contrato_Evento(myContrato_ID);
			// The ID must be set before Exibir calls the form's Carregar, because that load looks
			// up this record.
			objForm.ID = iID;

			Exibir(objForm);
		}

		/// <summary>
		/// Loads the form under the busy indicator and shows it modally only if the record was
		/// found. The list is reloaded when the event turns out missing or the dialog closes with
		/// OK.
		/// </summary>
		private void Exibir(frmCALTARIX_Contrato_Evento objForm)
		{
			try
			{
				Util.Trabalho.Iniciar();

				if (!objForm.Carregar())
				{
					// The indicator is stopped before the warning so the message box is not shown
					// as busy. The finally block then calls it again.
					Util.Trabalho.Descansar();
					Util.Mensagem.Exibir_Aviso("O evento do contrato não foi localizado. A lista vai ser atualizada.");
					Atualizar_Grid();

					return;
				}
			}
			catch (Exception objExcept)
			{
				// If an exception occurs, the indicator is turned off before the error dialog
				// appears. The finally block then runs Descansar a second time.
				Util.Trabalho.Descansar();
				Util.Erros.Processar_Erro(objExcept);

				return;
			}
			finally
			{
				Util.Trabalho.Descansar();
			}

			// The dialog opens after the finally block, so the busy indicator is already off while
			// the user edits.
			if (objForm.ShowDialog() == DialogResult.OK)
			{
				Atualizar_Grid();
			}
		}

		private void Excluir()
		{
			string iID = Focado();

			if (string.IsNullOrWhiteSpace(iID))
			{
				return;
			}

			// Only an explicit No cancels the delete.
			if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(Compartilhado.RES_LBL_00024) == DialogResult.No)
			{
				return;
			}

			// The object uses the current session. It gets its connection below, and the finally
			// block detaches it again.
			Cadastro_Contrato_Evento Objeto = new Cadastro_Contrato_Evento(Util.Sessao.Sessao_Atual);
			ConexaoSqlClient objConexao = null;
			Exception objExcept = null;

			// Failures are kept in objExcept instead of shown here, so the indicator stops and the
			// connection closes before any error dialog appears.
			try
			{
				Util.Trabalho.Iniciar();

				objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

				Objeto.Conexao = objConexao;

				// Carregar and Excluir report failure by returning an Exception rather than
				// throwing it.
				objExcept = Objeto.Carregar(iID);

				// The delete runs only when the load succeeded. A load error goes to the same
				// report path.
				if (objExcept == null)
				{
					objExcept = Objeto.Excluir();
				}
			}
			catch (Exception objEx)
			{
				objExcept = objEx;
			}
			finally
			{
				Util.Trabalho.Descansar();

				if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
				{
					objConexao.Fechar();
				}

				// Detaching the closed connection means the object keeps no link to it after this
				// method.
				Objeto.Conexao = null;
			}

			if (objExcept != null)
			{
				Util.Erros.Processar_Erro(objExcept);

				return;
			}

			// The grid is reloaded only after a delete that succeeded, so the row is gone from the
			// list.
			Atualizar_Grid();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// The base call disposes the child controls, including the grid and the ribbon.
			base.Dispose(disposing);
		}

		/// <summary>
		/// The FieldName values Evento, Texto, Natureza, Unidade, Quantidade and Valor_Vigente bind
		/// the grid columns. The footer counts rows on Evento. Quantidade is shown with n3, so 2.5
		/// appears as 2.500, and Valor_Vigente with n2, so 10 appears as 10.00, each using the
		/// current culture's separators.
		/// </summary>
		private void InitializeComponent()
		{
			ribbonControl_Eventos = new DevExpress.XtraBars.Ribbon.RibbonControl();
			ribbonPage_Eventos = new DevExpress.XtraBars.Ribbon.RibbonPage();
			ribbonPageGroup_Eventos = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			gridControl_Eventos = new DevExpress.XtraGrid.GridControl();
			gridView_Eventos = new GridView();
			gridColumn_Evento = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_Texto = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_Natureza = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_Unidade = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)ribbonControl_Eventos).BeginInit();
			((System.ComponentModel.ISupportInitialize)gridControl_Eventos).BeginInit();
			((System.ComponentModel.ISupportInitialize)gridView_Eventos).BeginInit();
			SuspendLayout();
			ribbonControl_Eventos.AllowMinimizeRibbon = false;
			ribbonControl_Eventos.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
			ribbonControl_Eventos.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
			ribbonControl_Eventos.ExpandCollapseItem.Id = 0;
			ribbonControl_Eventos.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbonControl_Eventos.ExpandCollapseItem });
			ribbonControl_Eventos.Location = new System.Drawing.Point(0, 0);
			ribbonControl_Eventos.MaxItemId = 1;
			ribbonControl_Eventos.Name = "ribbonControl_Eventos";
			ribbonControl_Eventos.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage_Eventos });
			ribbonControl_Eventos.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
			ribbonControl_Eventos.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
			ribbonControl_Eventos.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
			ribbonControl_Eventos.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
			ribbonControl_Eventos.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
			ribbonControl_Eventos.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
			ribbonControl_Eventos.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
			ribbonControl_Eventos.ShowQatLocationSelector = false;
			ribbonControl_Eventos.ShowToolbarCustomizeItem = false;
			ribbonControl_Eventos.Size = new System.Drawing.Size(900, 57);
			ribbonControl_Eventos.Toolbar.ShowCustomizeItem = false;
			ribbonControl_Eventos.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
			ribbonPage_Eventos.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup_Eventos });
			ribbonPage_Eventos.Name = "ribbonPage_Eventos";
			ribbonPage_Eventos.Text = "Eventos";
			ribbonPageGroup_Eventos.Name = "ribbonPageGroup_Eventos";
			ribbonPageGroup_Eventos.Text = "Eventos";
			gridControl_Eventos.Dock = System.Windows.Forms.DockStyle.Fill;
			gridControl_Eventos.Location = new System.Drawing.Point(0, 57);
			gridControl_Eventos.MainView = gridView_Eventos;
			gridControl_Eventos.Name = "gridControl_Eventos";
			gridControl_Eventos.Size = new System.Drawing.Size(900, 363);
			gridControl_Eventos.TabIndex = 1;
			gridControl_Eventos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Eventos });
			gridView_Eventos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn_Evento, gridColumn_Texto, gridColumn_Natureza, gridColumn_Unidade, gridColumn_Quantidade, gridColumn_Valor });
			gridView_Eventos.GridControl = gridControl_Eventos;
			gridView_Eventos.Name = "gridView_Eventos";
			gridView_Eventos.OptionsView.ShowFooter = true;
			gridColumn_Evento.Caption = "Evento";
			gridColumn_Evento.FieldName = "Evento";
			gridColumn_Evento.Name = "gridColumn_Evento";
			gridColumn_Evento.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Evento", "{0} Registros encontrados") });
			gridColumn_Evento.Visible = true;
			gridColumn_Evento.VisibleIndex = 0;
			gridColumn_Evento.Width = 180;
			gridColumn_Texto.Caption = "Texto na Fatura";
			gridColumn_Texto.FieldName = "Texto";
			gridColumn_Texto.Name = "gridColumn_Texto";
			gridColumn_Texto.Visible = true;
			gridColumn_Texto.VisibleIndex = 1;
			gridColumn_Texto.Width = 250;
			gridColumn_Natureza.Caption = "Natureza";
			gridColumn_Natureza.FieldName = "Natureza";
			gridColumn_Natureza.Name = "gridColumn_Natureza";
			gridColumn_Natureza.OptionsColumn.FixedWidth = true;
			gridColumn_Natureza.Visible = true;
			gridColumn_Natureza.VisibleIndex = 2;
			gridColumn_Natureza.Width = 100;
			gridColumn_Unidade.Caption = "Unidade";
			gridColumn_Unidade.FieldName = "Unidade";
			gridColumn_Unidade.Name = "gridColumn_Unidade";
			gridColumn_Unidade.OptionsColumn.FixedWidth = true;
			gridColumn_Unidade.Visible = true;
			gridColumn_Unidade.VisibleIndex = 3;
			gridColumn_Unidade.Width = 70;
			gridColumn_Quantidade.Caption = "Quantidade";
			gridColumn_Quantidade.FieldName = "Quantidade";
			gridColumn_Quantidade.Name = "gridColumn_Quantidade";
			gridColumn_Quantidade.OptionsColumn.FixedWidth = true;
			gridColumn_Quantidade.DisplayFormat.FormatString = "n3";
			gridColumn_Quantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_Quantidade.Visible = true;
			gridColumn_Quantidade.VisibleIndex = 4;
			gridColumn_Quantidade.Width = 80;
			gridColumn_Valor.Caption = "Valor Vigente";
			gridColumn_Valor.FieldName = "Valor_Vigente";
			gridColumn_Valor.Name = "gridColumn_Valor";
			gridColumn_Valor.OptionsColumn.FixedWidth = true;
			gridColumn_Valor.DisplayFormat.FormatString = "n2";
			gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridColumn_Valor.Visible = true;
			gridColumn_Valor.VisibleIndex = 5;
			gridColumn_Valor.Width = 90;
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(gridControl_Eventos);
			Controls.Add(ribbonControl_Eventos);
			Name = "uscCALTARIX_Contrato_Eventos";
			Size = new System.Drawing.Size(900, 420);
			((System.ComponentModel.ISupportInitialize)ribbonControl_Eventos).EndInit();
			((System.ComponentModel.ISupportInitialize)gridControl_Eventos).EndInit();
			((System.ComponentModel.ISupportInitialize)gridView_Eventos).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
