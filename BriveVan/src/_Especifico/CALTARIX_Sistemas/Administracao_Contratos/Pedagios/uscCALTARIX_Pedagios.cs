/*
 * A WinForms user control that lists plazas in a DevExpress grid and wires ribbon buttons to
 * create, open and delete them. Carregar sets up the options panel and grid look on its first
 * call, then loads rows. Criar_Ribbon adds the buttons, and until it runs Gerenciar_Ribbon does
 * nothing. Atualizar_Grid runs a stored procedure on a worker thread, rebinds the grid to the
 * first returned table and refocuses a row by its cpdgs_id key. The busy flag, backed by the
 * grid's progress panel, blocks overlapping reloads, and each action that changes data ends with a
 * reload.
 */
#region Using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using CALTARIX;
using CALTARIX.Resources.Idiomas;
using BriveVan.Componentes.Extensoes;
using static BriveVan.Util;
using BriveVan.Negocios._Especifico.CALTARIX_Sistemas;

#endregion

namespace BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Pedagios {
	[ToolboxItem(false)]
	public class uscCALTARIX_Pedagios : UserControl {
		#region Atributos

		/// <summary>
		/// Ribbon of the page given to Criar_Ribbon. It stays null until then, which makes
		/// Gerenciar_Ribbon return without touching any button.
		/// </summary>
		RibbonControl myRibbonControl;
		/// <summary>
		/// Set to true right after Atualizar_Grid is started, not when the load finishes, because
		/// that method is async void and returns at its first await.
		/// </summary>
		private bool myCarregado;
		private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
		private Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
		private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nome;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Atualizacao;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Contratos;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Observacoes;

		#endregion

		#region Propriedades

		/// <summary>
		/// Busy state has no field of its own: it is read from and driven by the grid's progress
		/// panel. Atualizar_Grid uses it as the guard against overlapping loads.
		/// </summary>
		public bool CALTARIX_Trabalhando {
			get { return gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel(); }
			set {
				if (value == true) { gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel(); } else { gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel(); }
			}
		}

		#endregion

		public uscCALTARIX_Pedagios() {
			InitializeComponent();

			// Null event args are passed because the handler reads only the focused row.
			gridView_Sintetico.DoubleClick += (s, ee) => {ObjBotao_Detalhes_ItemClick(s, null);};
			// Focus, selection and filter changes can each change which keys count as selected, so
			// each of them re-evaluates the ribbon buttons.
			gridView_Sintetico.FocusedRowChanged += (s, e) => {Gerenciar_Ribbon();};
			gridView_Sintetico.SelectionChanged += (s, e) => {Gerenciar_Ribbon();};
			gridView_Sintetico.ColumnFilterChanged += (s, e) => {Gerenciar_Ribbon();};
		}

		#region Métodos Gerais
		/// <summary>
		/// Binds the options panel to the grid and shows only its columns, expand, collapse, export
		/// and print buttons. It then applies a read-only look with a search panel and an auto
		/// filter row, and syncs the ribbon.
		/// </summary>
		private void Inicializar_Componentes() {
			caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;

			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;

			ExtGridView.CALTARIX_Ajustar_UI(gridView_Sintetico, new ExtGridView.GridView_Atributos {
				Editavel = DefaultBoolean.False,
				Quebrar_Linha_Header = DefaultBoolean.True,
				Quebrar_Linha_Row = false,
				Exibir_Auto_Filtro = DefaultBoolean.True,
				Exibir_Indicador_Registro = DefaultBoolean.False,
				Exibir_Linhas_Horizontais = DefaultBoolean.True,
				Exibir_Linhas_Verticais = DefaultBoolean.False,
				Exibir_Linhas_Zebradas = DefaultBoolean.True,
				Exibir_Rodape = DefaultBoolean.True,
				Exibir_Painel_Agrupamento = DefaultBoolean.False,
				Exibir_Checkbox_Selecao = false,
				Exibir_Foco_Na_Selecao = true,
				Exibir_Painel_Busca = true,
				Permitir_Filtrar_Coluna = true
			});

			Gerenciar_Ribbon();
		}

		public void Carregar() {
			// Grid setup happens only on the first call; later calls only reload the data.
			if (!myCarregado) { Inicializar_Componentes(); }
			// Carregar returns before the rows arrive, because this reload only starts the
			// asynchronous work.
			Atualizar_Grid();
			myCarregado = true;
		}

		private void Atualizar_Grid() { Atualizar_Grid(string.Empty); }

		/// <summary>
		/// async void, so callers never wait for the reload. A call made while a load is still
		/// running returns at once and is dropped, together with any ID it meant to focus.
		/// </summary>
		private async void Atualizar_Grid(string sID_Selecionado) {
			if (CALTARIX_Trabalhando) { return; }
			var objSP = new Stored_Procedure("sp_uscCALTARIX_Pedagios_Atualizar_Grid");

			// The flag is set before the await, so a second call arriving while the procedure runs
			// hits the guard above and returns.
			CALTARIX_Trabalhando = true;
			try {
				// The procedure runs on a worker thread. Its failure comes back as a returned
				// exception, so the error is reported here on the UI thread.
				var objErro = await Task.Run(() => Carregar_Stored_Procedure(objSP));
				if (objErro == null) {
					// The focused ID must be read before DataSource is replaced, because rebinding
					// resets the focused row.
					if (string.IsNullOrWhiteSpace(sID_Selecionado)) { sID_Selecionado = ID_Focado(); }
					// Only the first table of the DataSet is shown. The designer columns bind to
					// its field names, and the key lookup relies on a cpdgs_id column being
					// present.
					gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];
					if (!string.IsNullOrWhiteSpace(sID_Selecionado)) {
						for (var c = 0; c < gridView_Sintetico.RowCount; c++) {
							// Keys are compared as trimmed strings, and the first matching row
							// wins. If no row matches, focus stays wherever the grid put it after
							// rebinding.
							if (Convert.ToString(gridView_Sintetico.GetRowCellValue(c, "cpdgs_id")).Trim() == sID_Selecionado.Trim()) {
								gridView_Sintetico.FocusedRowHandle = c;
								break;
							}
						}
					}
				} else {
					// Clears the progress panel before the error is reported. The finally block
					// clears it again, which has no further effect.
					CALTARIX_Trabalhando = false;
					Erros.Processar_Erro(objErro, null);
				}
			} catch (Exception e) {
				CALTARIX_Trabalhando = false;
				Erros.Processar_Erro(e, null);
			} finally {
				// This runs on every path, so the ribbon always reflects the new rows and the
				// progress panel is always cleared.
				Gerenciar_Ribbon();
				CALTARIX_Trabalhando = false;
			}
		}

		/// <summary>
		/// Returns null on success or the caught exception; it never throws. The connection is
		/// closed only if it is still open.
		/// </summary>
		private Exception Carregar_Stored_Procedure(Stored_Procedure objSP) {
			// Declared outside the try so that the finally block can still close the connection if
			// the procedure call throws after it was opened.
			ConexaoSqlClient cnnSQL = null;

			try {
				cnnSQL = new ConexaoSqlClient(Logon.String_Conexao);
				cnnSQL.Carregar_Stored_Procedure(objSP);
				return null;
			} catch (Exception e) {
				return e;
			} finally {
				if (cnnSQL != null) {
					if (cnnSQL.Estado_Conexao == ConnectionState.Open) { cnnSQL.Fechar(); }
				}
			}
		}

		private string ID_Focado() {
			// A negative handle means no data row is focused, for example a group row.
			if (gridView_Sintetico.FocusedRowHandle < 0) { return string.Empty; }
			var objValue = gridView_Sintetico.GetFocusedRowCellValue("cpdgs_id");
			// A database NULL comes back as DBNull.Value, which is treated like no ID at all.
			if (objValue == null || objValue == DBNull.Value) { return string.Empty; }
			return objValue.ToString().Trim();
		}

		#region Ribbon

		/// <summary>
		/// Buttons are looked up by name on every call. For example, with two rows selected the key
		/// count is 2, so both Details and Delete are disabled.
		/// </summary>
		private void Gerenciar_Ribbon() {
			// No ribbon exists until Criar_Ribbon runs; Criar_Ribbon calls this again once the
			// ribbon is set.
			if (myRibbonControl == null) { return; }

			try {
				var oChavesSelecionadas = ExtGridView.CALTARIX_Pegar_Chaves(gridView_Sintetico, "cpdgs_id", false);

				// Details and Delete act on a single plaza, so they are enabled only when exactly
				// one key is selected. Any failure here leaves the buttons as they were.
				myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false).Enabled = oChavesSelecionadas.Count == 1;
				myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir", false).Enabled = oChavesSelecionadas.Count == 1;
			} catch { }
		}

		/// <summary>
		/// Keeps the page's ribbon, then adds a Principal group with New, Details and Delete and a
		/// Fechar group whose button closes the parent form. Both groups get Tag "##". The final
		/// call syncs the buttons with the current selection.
		/// </summary>
		public void Criar_Ribbon(RibbonPage objRibbonPage) {
			myRibbonControl = objRibbonPage.Ribbon;
			var myRibbonPageGroup = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
			myRibbonPageGroup.Tag = "##";
			myRibbonPageGroup.CALTARIX_Criar_Botao_Novo().ItemClick += ObjBotao_Novo_ItemClick;
			myRibbonPageGroup.CALTARIX_Criar_Botao_Detalhes().ItemClick += ObjBotao_Detalhes_ItemClick;
			myRibbonPageGroup.CALTARIX_Criar_Botao_Excluir().ItemClick += ObjBotao_Excluir_ItemClick;

			var objRibbonPageGroup_Encerrar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
			objRibbonPageGroup_Encerrar.Tag = "##";
			objRibbonPageGroup_Encerrar.CALTARIX_Criar_Botao_Fechar().ItemClick += (e, s) => {this.ParentForm.Close();};

			Gerenciar_Ribbon();
		}

		/// <summary>
		/// Trabalho.Iniciar and Descansar bracket the form load. Descansar is called in the false
		/// branch and in the catch so it runs before a message is shown, and the finally block
		/// calls it again on every path.
		/// </summary>
		private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e) {
			var sID_Focado = ID_Focado();
			if (string.IsNullOrWhiteSpace(sID_Focado)) { return; }

			var frm = new frmCALTARIX_Pedagio();
			frm.ID = sID_Focado;
			try {
				Trabalho.Iniciar(true);
				// A false result means the plaza no longer exists, so the list is reloaded to drop
				// the stale row.
				if (frm.Carregar() == false) {
					Trabalho.Descansar();
					Mensagem.Exibir_Aviso("A praça não foi localizada. A lista vai ser atualizada.");
					Atualizar_Grid();
					return;
				}
			} catch (Exception z) {
				Trabalho.Descansar();
				Erros.Processar_Erro(z, null);
				return;
			} finally {
				Trabalho.Descansar();
			}

			// The reload refocuses the edited plaza.
			if (frm.ShowDialog() == DialogResult.OK) { Atualizar_Grid(sID_Focado); }
		}

		/// <summary>
		/// Follows the same load pattern as Details, but no ID is set first and the result of
		/// frm.Carregar is ignored.
		/// </summary>
		private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e) {
			var frm = new frmCALTARIX_Pedagio();
			try {
				Trabalho.Iniciar(true);
				frm.Carregar();
			} catch (Exception z) {
				Trabalho.Descansar();
				Erros.Processar_Erro(z, null);
				return;
			} finally {
				Trabalho.Descansar();
			}

			// frm.ID holds the new plaza's key after saving, so the new row gets focus.
			if (frm.ShowDialog() == DialogResult.OK) { Atualizar_Grid(frm.ID); }
		}

		/// <summary>
		/// Needs a focused ID and a Yes to the confirmation, and a No returns before any connection
		/// is created.
		/// </summary>
		private void ObjBotao_Excluir_ItemClick(object sender, ItemClickEventArgs e) {
			var sID_Focado = ID_Focado();
			if (string.IsNullOrWhiteSpace(sID_Focado)) { return; }
			if (Mensagem.Exibir_Pergunta_Sim_Nao(Compartilhado.RES_LBL_00024) == DialogResult.No) { return; }

			// Created with the current session and given its own connection, which is opened here
			// and closed in the finally block below.
			var objNegocio = new Cadastro_Pedagio(Sessao.Sessao_Atual);

			ConexaoSqlClient cnnSQL = null;
			// Holds the error from any step, whether it was returned by the business object or
			// thrown, so that one report path follows.
			Exception e1 = null;
			try {
				Trabalho.Iniciar(true);
				cnnSQL = new ConexaoSqlClient(Logon.String_Conexao);
				objNegocio.Conexao = cnnSQL;

				// The plaza is deleted only if it could first be loaded by its ID.
				e1 = objNegocio.Carregar(sID_Focado);
				if (e1 == null) { e1 = objNegocio.Excluir(); }
			} catch (Exception z) {e1 = z;}
			finally {
				Trabalho.Descansar();
				if (cnnSQL != null) {
					if (cnnSQL.Estado_Conexao == ConnectionState.Open) { cnnSQL.Fechar(); }
				}
				// Detaches the closed connection from the business object.
				objNegocio.Conexao = null;
			}

			// Runs after the finally block, so the busy state is already cleared and the
			// connection closed. The grid reloads only when the delete succeeded.
			if (e1 != null) {
				Erros.Processar_Erro(e1, null);
			} else {
				Atualizar_Grid();
			}
		}

		#endregion

		#endregion

		#region Destrutor

		/// <summary>
		/// Disposes the designer's component container. Child controls in Controls are disposed by
		/// the base Control.Dispose.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {components.Dispose();}
			base.Dispose(disposing);
		}

		#endregion

		#region Component Designer generated code

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Designer layout: the options panel is docked at the top with a height of 36 and the grid
		/// fills the rest. Its five columns bind to the procedure's field names, with a record
		/// count in the footer under Praça, values shown as n2 and the update date as dd/MM/yyyy.
		/// </summary>
		private void InitializeComponent() {
			this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
			this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
			this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
			this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Atualizacao = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Contratos = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Observacoes = new DevExpress.XtraGrid.Columns.GridColumn();

			((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
			this.panelControl_Opcoes_Grid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).BeginInit();
			this.SuspendLayout();
			// 
			// panelControl_Opcoes_Grid
			// 
			this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
			this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
			this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
			this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(1050, 36);
			this.panelControl_Opcoes_Grid.TabIndex = 5;
			// 
			// caltarixOpcoesGridView_Principal
			// 
			this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
			this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
			this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
			this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
			this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(681, 2);
			this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
			this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
			this.caltarixOpcoesGridView_Principal.TabIndex = 0;
			// 
			// gridControl_Sintetico
			// 
			this.gridControl_Sintetico.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControl_Sintetico.Location = new System.Drawing.Point(0, 36);
			this.gridControl_Sintetico.MainView = this.gridView_Sintetico;
			this.gridControl_Sintetico.Name = "gridControl_Sintetico";
			this.gridControl_Sintetico.Size = new System.Drawing.Size(1050, 452);
			this.gridControl_Sintetico.TabIndex = 6;
			this.gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {this.gridView_Sintetico});
			// 
			// gridView_Sintetico
			// 
			this.gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																									   this.gridColumn_Nome,
																									   this.gridColumn_Valor,
																									   this.gridColumn_Atualizacao,
																									   this.gridColumn_Contratos,
																									   this.gridColumn_Observacoes});
			this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
			this.gridView_Sintetico.Name = "gridView_Sintetico";
			this.gridView_Sintetico.OptionsView.ShowFooter = true;
			// 
			// gridColumn_Nome
			// 
			this.gridColumn_Nome.Caption = "Praça";
			this.gridColumn_Nome.FieldName = "cpdgs_nome";
			this.gridColumn_Nome.Name = "gridColumn_Nome";
			this.gridColumn_Nome.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
																								new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "cpdgs_nome", "{0} Registros encontrados")});
			this.gridColumn_Nome.Visible = true;
			this.gridColumn_Nome.VisibleIndex = 0;
			this.gridColumn_Nome.Width = 460;
			// 
			// gridColumn_Valor
			// 
			this.gridColumn_Valor.Caption = "Valor";
			this.gridColumn_Valor.FieldName = "cpdgs_valor";
			this.gridColumn_Valor.Name = "gridColumn_Valor";
			this.gridColumn_Valor.OptionsColumn.FixedWidth = true;
			this.gridColumn_Valor.DisplayFormat.FormatString = "n2";
			this.gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn_Valor.Visible = true;
			this.gridColumn_Valor.VisibleIndex = 1;
			this.gridColumn_Valor.Width = 90;
			// 
			// gridColumn_Atualizacao
			// 
			this.gridColumn_Atualizacao.Caption = "Atualizada em";
			this.gridColumn_Atualizacao.FieldName = "cpdgs_data_atualizacao";
			this.gridColumn_Atualizacao.Name = "gridColumn_Atualizacao";
			this.gridColumn_Atualizacao.OptionsColumn.FixedWidth = true;
			this.gridColumn_Atualizacao.DisplayFormat.FormatString = "dd/MM/yyyy";
			this.gridColumn_Atualizacao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gridColumn_Atualizacao.Visible = true;
			this.gridColumn_Atualizacao.VisibleIndex = 2;
			this.gridColumn_Atualizacao.Width = 90;
			// 
			// gridColumn_Contratos
			// 
			this.gridColumn_Contratos.Caption = "Contratos";
			this.gridColumn_Contratos.FieldName = "Contratos";
			this.gridColumn_Contratos.Name = "gridColumn_Contratos";
			this.gridColumn_Contratos.OptionsColumn.FixedWidth = true;
			this.gridColumn_Contratos.Visible = true;
			this.gridColumn_Contratos.VisibleIndex = 3;
			this.gridColumn_Contratos.Width = 70;
			// 
			// gridColumn_Observacoes
			// 
			this.gridColumn_Observacoes.Caption = "Observação";
			this.gridColumn_Observacoes.FieldName = "cpdgs_observacoes";
			this.gridColumn_Observacoes.Name = "gridColumn_Observacoes";
			this.gridColumn_Observacoes.Visible = true;
			this.gridColumn_Observacoes.VisibleIndex = 4;
			this.gridColumn_Observacoes.Width = 280;
			// 
			// uscCALTARIX_Pedagios
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gridControl_Sintetico);
			this.Controls.Add(this.panelControl_Opcoes_Grid);
			this.Name = "uscCALTARIX_Pedagios";
			this.Size = new System.Drawing.Size(1050, 488);
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
			this.panelControl_Opcoes_Grid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
