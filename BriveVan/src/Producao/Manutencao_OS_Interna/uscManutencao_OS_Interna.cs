/*
 * Lists internal work orders in a DevExpress grid filled by a stored procedure, filtered by
 * emission period and situation, and runs ribbon actions on the focused order. The constructor
 * wires the grid and filter-container events. The host then calls Criar_Ribbon, which stores the
 * ribbon and adds the buttons, and Carregar, which configures the grid once and sets the default
 * period. Data loads only when Atualizar_Grid runs, and each reload ends with Gerenciar_Ribbon
 * enabling the single-order buttons by selection count. If the public Filtros panel is assigned,
 * its period and situation replace this control's own filter widgets.
 */
using static CALTARIX.Winforms.Util;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraBars;
using BriveVan.Objetos;
using System.Data;

namespace BriveVan.Producao.Manutencao_OS_Interna
{
	/// <summary>
	/// Represents a user control for maintenance of internal work orders.
	/// </summary>
	[ToolboxItem(false)]
	public class uscManutencao_OS_Interna : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// The ribbon control used in the maintenance of internal work orders.
		/// </summary>
		private RibbonControl myRibbonControl;

		/// <summary>
		/// Indicates whether the control has been loaded.
		/// </summary>
		private bool myCarregado = false;

		/// <summary>
		/// Container of the designer components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Initializes a new instance of the uscManutencao_OS_Interna class.
		/// </summary>
		public uscManutencao_OS_Interna()
		{
			InitializeComponent();
		  
			// Refresh requests from the filter container reload with no row to restore, and a
			// clear request only resets the period. The situation radio group keeps its value.
			uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) => { Atualizar_Grid(); };
			uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) => { Limpar_Filtros(); };
			// A double-click goes through the Detalhes handler with null event args, which is safe
			// only because that handler never reads them.
			gridView_OS.DoubleClick += (s, ee) => { ObjBotao_Detalhes_ItemClick(s, null); };
			// Both focus and selection changes recompute which ribbon buttons are enabled. With
			// multi-select, selection can change without focus moving.
			gridView_OS.FocusedRowChanged += (s, e) => { Gerenciar_Ribbon(); };
			gridView_OS.SelectionChanged += (s, e) => { Gerenciar_Ribbon(); };

		}

	  
		/// <summary>
		/// Initializes the components of the user control.
		/// </summary>
		private void Inicializar_Componentes()
		{
		
			// Binds the options toolbar to this grid and shows only column, expand/collapse,
			// export and print buttons. Mark, unmark, edit and process are hidden.
			evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_OS;
			evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
			evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
			evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
			evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
			evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
			evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
			evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
			evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
			evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;

			// Style attributes handed to ExtGridView.CALTARIX_Ajustar_UI. No auto-filter row,
			// group panel or footer, and no selection checkboxes.
			ExtGridView.GridView_Atributos aAtributos = new ExtGridView.GridView_Atributos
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
				Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Checkbox_Selecao = false,
				Exibir_Foco_Na_Selecao = true
			};
			ExtGridView.CALTARIX_Ajustar_UI(gridView_OS, aAtributos);
			
			// Sets button states for the grid before any rows are loaded. This needs Criar_Ribbon
			// to have run first, otherwise the lookup fails inside Gerenciar_Ribbon's empty catch.
			Gerenciar_Ribbon();
			// Sets the default period but does not query. The grid stays empty until
			// Atualizar_Grid is called.
			Limpar_Filtros();
		}
				
		/// <summary>
		/// Clears all filters.
		/// </summary>
		private void Limpar_Filtros()
		{
			// The period runs from one month before server time up to server time. AddMonths
			// clamps the day, so day 31 of a month maps to day 30 when the previous month has 30
			// days.
			uscFiltro_Periodo_Emissao.CALTARIX_Data_Inicial = Util.Logon.Pegar_Data_Hora_Servidor().AddMonths(-1);
			// The server clock is read a second time here, so the end can be slightly later than
			// the base used for the start.
			uscFiltro_Periodo_Emissao.CALTARIX_Data_Final = Util.Logon.Pegar_Data_Hora_Servidor();
		}

		/// <summary>
		/// Handles the DoubleClick event of the grid view for OS.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void GridView_OS_DoubleClick(object sender, EventArgs e)
		{
			//Double clique fora dos itens
			if (gridView_OS.FocusedRowHandle < 0) return;
			
			// The key is the row's osin_id value as text, which is the same key Atualizar_Grid
			// uses to find the row again.
			string sID = gridView_OS.GetFocusedRowCellValue("osin_id").ToString();
			frmOS_Interna obj = new frmOS_Interna();
			obj.ID = sID;
			// The form loads the order by ID before it is shown modally.
			obj.Carregar();

			// Only an OK result reloads the grid, with focus returned to the edited order.
			if (obj.ShowDialog() == DialogResult.OK)
				Atualizar_Grid(sID);
		}

		/// <summary>
		/// Loads the control.
		/// </summary>
		public void Carregar()
		{
			// The guard keeps grid setup and the filter reset to the first call. Later calls to
			// Carregar do nothing.
			if (!myCarregado)
				Inicializar_Componentes();

			myCarregado = true;
		}
	  
		#region :: Grid e ribbon ::

		/// <summary>
		/// Updates the grid.
		/// </summary>
		/// <summary>The host window's filter panel (frmManutencao_OS_Interna); when set, its period and situation are applied.</summary>
		public uscManutencao_OS_Interna_Filtros Filtros { get; set; }

		/// <summary>
		/// Reloads without restoring focus, so after the data source is replaced the grid decides
		/// which row is focused.
		/// </summary>
		public void Atualizar_Grid()
		{
			Atualizar_Grid(string.Empty);
		}
		
		/// <summary>
		/// Updates the grid with the specified item selected.
		/// </summary>
		/// <param name="sID_Item_Selecionado">The ID of the item selected.</param>
		private void Atualizar_Grid(string sID_Item_Selecionado)
		{
			// Starts the busy indicator, which is ended by Descansar at the end of this method.
			Util.Trabalho.Iniciar(true);

			CALTARIX.ConexaoSqlClient objCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
			// The query runs through the stored procedure
			// sp_uscManutencao_OS_Interna_Atualizar_Grid. Parameters are added to it before it is
			// executed.
			CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_uscManutencao_OS_Interna_Atualizar_Grid");

			// When Filtros is assigned, both the filled flag and the dates come from it. Otherwise
			// they come from the local period control.
			if (Filtros?.Data_Preenchida ?? uscFiltro_Periodo_Emissao.CALTARIX_Data_Preenchida)
			{
				objStored.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, Filtros?.Data_Inicial ?? uscFiltro_Periodo_Emissao.CALTARIX_Data_Inicial, false);
				objStored.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, Filtros?.Data_Final ?? uscFiltro_Periodo_Emissao.CALTARIX_Data_Final, false);
			}
			else
			{
				// With no period filled, both date parameters are sent as database null instead of
				// being left out.
				objStored.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, DBNull.Value, false);
				objStored.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, DBNull.Value, false);

			}

			string sSituacao = Filtros?.Situacao ?? radioGroup_Situacao.EditValue.ToString();
			if (sSituacao == "Em_Aberto")
				objStored.Adicionar_Parametro("@Situacao", System.Data.SqlDbType.VarChar, "Em_Aberto", false);
			else if (sSituacao == "Encerrado")
				objStored.Adicionar_Parametro("@Situacao", System.Data.SqlDbType.VarChar, "Encerrado", false);
			else
				objStored.Adicionar_Parametro("@Situacao", System.Data.SqlDbType.Char, "Todos", false);
			 
			// Executes the procedure. Its result set is read back from Retorno_DataSet.
			objCon.Carregar_Stored_Procedure(objStored);

			// Only the first result table is bound. It replaces the previous data source entirely.
			gridControl_OS.DataSource = objStored.Retorno_DataSet.Tables[0];

			// Puts focus back on a given order after the reload. A blank ID skips the search.
			if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
			{
				for (int i = 0; i < gridView_OS.RowCount; i++)
				{
					// Matching ignores case through ToUpper, so "a1" matches "A1". The scan stops
					// at the first hit. If no row matches, for example because the order is now
					// outside the period, focus is left unchanged.
					if (gridView_OS.GetRowCellValue(i, "osin_id").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
					{
						gridView_OS.FocusedRowHandle = i;
						break;
					}
				}
			}
			
			// The connection is closed after loading. The bound DataTable stays in memory for the
			// grid.
			objCon.Fechar();
			objCon = null;

			// The rows changed, so button states are recomputed before the busy indicator ends.
			Gerenciar_Ribbon();
			Util.Trabalho.Descansar();
		}
		
		/// <summary>
		/// Manages the ribbon.
		/// </summary>
		private void Gerenciar_Ribbon()
		{
			try
			{
				// Gets the osin_id keys of the selected rows. The enable rule below depends only
				// on how many keys there are.
				List<string> lst_ID_Selecionado = gridView_OS.CALTARIX_Pegar_Chaves("osin_id", false);
				// Each of the five order buttons is enabled only when exactly one row is selected.
				// Zero or several disable them. Novo and Fechar are never touched. The name
				// strings must match the names given in Criar_Ribbon, and any failure falls into
				// the empty catch with the buttons unchanged.
				myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false).Enabled = lst_ID_Selecionado.Count == 1;
				myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Imprimir", false).Enabled = lst_ID_Selecionado.Count == 1;
				myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Encerrar", false).Enabled = lst_ID_Selecionado.Count == 1;
				myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Alterar_Equipamento", false).Enabled = lst_ID_Selecionado.Count == 1;
				myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Consumo_Materiais", false).Enabled = lst_ID_Selecionado.Count == 1;
			}
			catch { }
		}
		#endregion

		#region :: Ribbon ::
		/// <summary>
		/// Creates the ribbon.
		/// </summary>
		/// <param name="objRibbonPage">The ribbon page.</param>
		public void Criar_Ribbon(RibbonPage objRibbonPage)
		{
			// Stored so that Gerenciar_Ribbon can find buttons by name later.
			myRibbonControl = objRibbonPage.Ribbon;

			//Principal
			RibbonPageGroup objGroup_Acoes = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
			objGroup_Acoes.Tag = "##";

			//Novo
			BarButtonItem objBotao_Novo = Funcoes_RibbonControl.Criar_Botao(objGroup_Acoes, "Novo", "barButtonItem_Novo", eIcones_ImageIndex_16_32.Novo, eIcones_ImageIndex_16_32.Novo, null, true, false);
			// The button names passed to Criar_Botao are the keys Gerenciar_Ribbon searches for.
			// Renaming one here means its enable logic must change too.
			objBotao_Novo.ItemClick += ObjBotao_Novo_ItemClick;

			//Detalhes
			BarButtonItem objBotao_Detalhes = Funcoes_RibbonControl.Criar_Botao(objGroup_Acoes, "Detalhes", "barButtonItem_Detalhes", eIcones_ImageIndex_16_32.Detalhar, eIcones_ImageIndex_16_32.Detalhar, null, true, false);
			objBotao_Detalhes.ItemClick += ObjBotao_Detalhes_ItemClick;

			//Imprimir
			BarButtonItem objBotao_Imprimir = Funcoes_RibbonControl.Criar_Botao(objGroup_Acoes, "Imprimir", "barButtonItem_Imprimir", eIcones_ImageIndex_16_32.Imprimir, eIcones_ImageIndex_16_32.Imprimir, null, true, false); 
			objBotao_Imprimir.ItemClick += ObjBotao_Imprimir_ItemClick;

			//Encerrar
			BarButtonItem objBotao_Encerrar = Funcoes_RibbonControl.Criar_Botao(objGroup_Acoes, "Encerrar", "barButtonItem_Encerrar", eIcones_ImageIndex_16_32.OK, eIcones_ImageIndex_16_32.OK, null, true, false);
			objBotao_Encerrar.ItemClick += ObjBotao_Encerrar_ItemClick;

			//Alterar Equipamento
			BarButtonItem objBotao_Alterar_Equipamento = Funcoes_RibbonControl.Criar_Botao(objGroup_Acoes, "Alterar\r\nEquipamento", "barButtonItem_Alterar_Equipamento", eIcones_ImageIndex_16_32.Editar, eIcones_ImageIndex_16_32.Editar, null, true, false);
			// The "\r\n" splits the caption over two lines on the button.
			objBotao_Alterar_Equipamento.ItemClick += ObjBotao_Alterar_Equipamento_ItemClick;

			//Consumo de Materiais
			BarButtonItem objBotao_Consumo_Materiais = Funcoes_RibbonControl.Criar_Botao(objGroup_Acoes, "Consumo de Materiais", "barButtonItem_Consumo_Materiais", eIcones_ImageIndex_16_32.Arquivo_1, eIcones_ImageIndex_16_32.Arquivo_1, null, true, false); 
			objBotao_Consumo_Materiais.ItemClick += ObjBotao_Consumo_Materiais_ItemClick;
			
			//Fechar
			RibbonPageGroup objGroup_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
			objGroup_Fechar.Tag = "##";

			BarButtonItem objBotao_Fechar = Funcoes_RibbonControl.Criar_Botao(objGroup_Fechar, "Fechar", "barButtonItem_Fechar", eIcones_ImageIndex_16_32.Fechar, eIcones_ImageIndex_16_32.Fechar, null, true, false);
			// Closes the form that hosts this control, not just the control.
			objBotao_Fechar.ItemClick += (e, s) => { ParentForm.Close(); };
		}
		#endregion

		#region :: Click Botoes ::
		/// <summary>
		/// Handles the ItemClick event of the Print button.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void ObjBotao_Imprimir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				// Printing does nothing when no row is focused. Unlike Gerenciar_Ribbon, it uses
				// the focused row, not the selection.
				if (gridView_OS.FocusedRowHandle >= 0)
				{ 
					string sReport = "os_interna.rpt";  
					string sFocusedID = gridView_OS.GetRowCellValue(gridView_OS.FocusedRowHandle, "osin_id").ToString();

					Util.Trabalho.Iniciar(true);
					clsOS_Interna objOS = new clsOS_Interna(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
					objOS.ID = sFocusedID;
					objOS.Carregar();

					BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports objCALTARIXCrystalReports = new BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports();
					// The ID is appended to the Crystal selection formula without quotes. ID 42
					// gives "{OS_Interna.osin_id}=42", so the formula parses only when the ID is
					// numeric text.
					objCALTARIXCrystalReports.CALTARIX_SelectionFormula = "{OS_Interna.osin_id}=" + sFocusedID;
					
					// Render errors come back as a returned Exception rather than being thrown.
					// They are reported after the busy indicator ends.
					Exception aExcecoes = objCALTARIXCrystalReports.CALTARIX_Renderizar_e_Exibir(sReport, "");

					Util.Trabalho.Descansar();

					if (aExcecoes != null)
					{
						Util.Erros.Processar_Erro(aExcecoes, null);
					}
				}
			}
			catch (Exception Ex)
			{
				// Exceptions that are thrown, such as from loading the order, go to Tratar_Erro.
				// The busy indicator is ended here as well, since the normal path never reached
				// Descansar.
				Util.ValnoTra.Tratar_Erro(Ex);
				Util.Trabalho.Descansar();
			}
		}

		/// <summary>
		/// 🔧 CONSUMIR MATERIAIS E PEÇAS
		/// - Abre interface para registrar materiais utilizados na OS
		/// </summary>
		private void ObjBotao_Consumo_Materiais_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Verificar se há OS selecionada
			if (gridView_OS.FocusedRowHandle < 0) return;

			// Criar conexões e objetos necessários
			var objCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
			// The order object shares this connection. Only its ID is set and the order is never
			// loaded. The ID is all the consumption form receives.
			var objOS = new clsOS_Interna(Util.Sessao.Sessao_Atual, objCon);
			
			// Identificar a OS selecionada
			objOS.ID = gridView_OS.GetFocusedRowCellValue("osin_id").ToString();

			// 🎯 ABRIR INTERFACE DE CONSUMO DE MATERIAIS
			var frm = new BriveVan.Producao.Manutencao_OS_Interna.frmOS_Interna_Consumo_Novo();
			// If the dialog returns OK, the grid reloads with focus kept on this order.
			frm.OS_ID = objOS.ID; // Passar ID da OS para o formulário
			
			// Se consumo foi registrado, atualizar grid
			if (frm.ShowDialog() == DialogResult.OK) 
				Atualizar_Grid(objOS.ID);
			
			// Liberar recursos
			objCon.Fechar();
		}
		/// <summary>
		/// 🔄 ALTERAR EQUIPAMENTO DA OS
		/// - Permite trocar o equipamento objeto da OS
		/// - A alteração reflete na OS e nos apontamentos vinculados
		/// </summary>
		private void ObjBotao_Alterar_Equipamento_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Verificar se há OS selecionada
			if (gridView_OS.FocusedRowHandle < 0) return;

			// Criar conexões e carregar OS
			var objCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
			var objOS = new clsOS_Interna(Util.Sessao.Sessao_Atual, objCon);
			objOS.ID = gridView_OS.GetFocusedRowCellValue("osin_id").ToString();

			// Carregar returns false when the order cannot be loaded. In that case nothing is
			// shown and only the connection is closed.
			if (objOS.Carregar())
			{
				// 🎯 ABRIR FORMULÁRIO PARA SELECIONAR NOVO EQUIPAMENTO
				var objEqpto = new clsEquipamento((clsSessao)null) {ID = objOS.Equipamento.ID};
				
				// The equipment object is passed by ref, preset to the current equipment. The
				// dialog may replace it with the chosen one.
				if (caltarixFormularios.CALTARIX_Exibir_Janela_Equipamento(
					"Alteraçao de Equipamento",
					"Informe o novo equipamento objeto da Ordem de Serviço. Essa alteração reflete na OS e Apontamentos vinculados a ela.",
					true,
					ref objEqpto,
					true))
				{
					// Se selecionou equipamento diferente, atualizar
					if (objEqpto.ID != objOS.Equipamento.ID)
					{
						// Writes only when the chosen equipment ID differs. Picking the same
						// equipment makes no update and no reload.
						objOS.Atualizar_Equipamento(objEqpto);
						Atualizar_Grid(objOS.ID);
					}
				}
			}
			// Reached on every path after the connection is created, including a failed load.
			objCon.Fechar();
		}

		/// <summary>
		/// 🔒 ENCERRAR ORDEM DE SERVIÇO
		/// - Verifica se há apontamentos em aberto
		/// - Só encerra se todos os apontamentos estiverem concluídos
		/// - Registra data/hora de fechamento
		/// </summary>
		private void ObjBotao_Encerrar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Verificar se há OS selecionada
			if (gridView_OS.FocusedRowHandle < 0) return;

			// Confirmar se deseja realmente encerrar
			if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma o Encerramento da Ordem de Serviço?") == System.Windows.Forms.DialogResult.Yes)
			{
				// The connection is created only after the user confirms, so declining touches no
				// database.
				var objCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
				var objOS = new clsOS_Interna(Util.Sessao.Sessao_Atual, objCon);
				
				// Carregar OS selecionada
				objOS.ID = gridView_OS.GetFocusedRowCellValue("osin_id").ToString();

				if (objOS.Carregar())
				{
					// DateTime.MinValue in Data_Fechamento marks an order that is not yet closed.
					// Any other value means it was already closed.
					if (objOS.Data_Fechamento == DateTime.MinValue)
					{
						// 🔍 VERIFICAR SE HÁ APONTAMENTOS EM ABERTO
						if (objOS.Possui_Apontamento_Em_Aberto(false))
						{
							// Any order appointment still open blocks closing. Nothing is written
							// in that case.
							Util.Mensagem.Exibir_Aviso("Existem apontamentos pendentes de conclusão, não sendo posssível encerrar a Ordem de Serviço. Conclua cada um dos apontamentos pendentes primeiro.");
						}
						else
						{
							// Definir data/hora atual do servidor
							objOS.Data_Fechamento = objCon.Pegar_Data_Servidor();
							// The server closing time is assigned before Encerrar is called, so
							// Encerrar sees it on the object. The time comes from the server
							// clock, not the client's.
							objOS.Encerrar();
							Atualizar_Grid(objOS.ID);
						}
					}
					else
					{
						// Orders that are already closed only get a message, and their closing
						// time is not overwritten.
						Util.Mensagem.Exibir_Informacao("Esta Ordem de Serviço já foi encerrada anteriormente.");
					}
				}
				// Closed inside the confirmation branch because the connection exists only there.
				objCon.Fechar();
			}
			return;
		}

		/// <summary>
		/// 📋 ABRIR DETALHES DA OS
		/// - Duplo clique na grid abre os detalhes
		/// </summary>
		private void ObjBotao_Detalhes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Verificar se há OS selecionada
			if (gridView_OS.FocusedRowHandle < 0) return;
			
			// Pegar ID da OS selecionada
			string sID = gridView_OS.GetFocusedRowCellValue("osin_id").ToString();
			
			// Abrir formulário de detalhes
			frmOS_Interna obj = new frmOS_Interna();
			obj.ID = sID;
			obj.Carregar();

			// Se salvou, atualizar grid
			if (obj.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				Atualizar_Grid(sID);
		}

		/// <summary>
		/// ➕ CRIAR NOVA ORDEM DE SERVIÇO
		/// - Abre formulário para cadastro de nova OS
		/// </summary>
		private void ObjBotao_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Abrir formulário em branco para nova OS
			frmOS_Interna frm = new frmOS_Interna();

			// Se salvou nova OS, atualizar grid
			if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				Atualizar_Grid();
		}
		#endregion

		/// <summary>
		/// Releases the unmanaged resources used by the UserControl and if needed, releases both managed and unmanaged resources.
		/// </summary>
		/// <param name="disposing">True if the managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				// The components container also owns caltarixFormularios, which was constructed
				// with it, so that component is disposed here.
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Raises the refresh and clear events handled in the constructor.
		/// </summary>
		private BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container uscMenu_Navegacao_Filtro_Container_Principal;
		private DevExpress.XtraGrid.GridControl gridControl_OS;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView_OS;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		/// <summary>
		/// Grid options toolbar, bound to gridView_OS in Inicializar_Componentes.
		/// </summary>
		private BriveVan.Componentes.CALTARIXOpcoesGridView evranoOpcoesGridView_Principal;
		/// <summary>
		/// Column for osin_id. It is never made visible, yet all row lookups and ribbon keys read
		/// osin_id by field name.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
		private System.Windows.Forms.GroupBox groupBox1;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		/// <summary>
		/// Emission period filter. Its designer dates are overwritten by Limpar_Filtros on the
		/// first Carregar.
		/// </summary>
		private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo uscFiltro_Periodo_Emissao;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
		private DevExpress.XtraEditors.GroupControl groupControl2;
		private DevExpress.XtraEditors.RadioGroup radioGroup_Situacao;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
		/// <summary>
		/// Provides the equipment selection dialog used by Alterar Equipamento.
		/// </summary>
		private BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios caltarixFormularios;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            uscMenu_Navegacao_Filtro_Container_Principal = new BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container();
            groupControl2 = new DevExpress.XtraEditors.GroupControl();
            radioGroup_Situacao = new DevExpress.XtraEditors.RadioGroup();
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            uscFiltro_Periodo_Emissao = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            gridControl_OS = new DevExpress.XtraGrid.GridControl();
            gridView_OS = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            evranoOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            groupBox1 = new GroupBox();
            caltarixFormularios = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios(components);
            ((System.ComponentModel.ISupportInitialize)uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel).BeginInit();
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo).BeginInit();
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
            uscMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl2).BeginInit();
            groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)radioGroup_Situacao.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_OS).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_OS).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            SuspendLayout();
            // 
            // uscMenu_Navegacao_Filtro_Container_Principal
            // 
            uscMenu_Navegacao_Filtro_Container_Principal.Dock = DockStyle.Top;
            // 
            // uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel
            // 
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(groupControl2);
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(groupControl1);
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Location = new System.Drawing.Point(0, 0);
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Name = "InternalPanel";
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Size = new System.Drawing.Size(657, 92);
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.TabIndex = 3;
            // 
            // uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo
            // 
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Dock = DockStyle.Fill;
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Location = new System.Drawing.Point(0, 0);
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Size = new System.Drawing.Size(756, 96);
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.TabIndex = 6;
            // 
            // uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl
            // 
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Dock = DockStyle.Fill;
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Location = new System.Drawing.Point(2, 2);
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Name = "InternalPanel_xtraScrollableControl";
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ScrollBarSmallChange = 3;
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Size = new System.Drawing.Size(657, 92);
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.TabIndex = 5;
            uscMenu_Navegacao_Filtro_Container_Principal.Location = new System.Drawing.Point(0, 0);
            uscMenu_Navegacao_Filtro_Container_Principal.Name = "uscMenu_Navegacao_Filtro_Container_Principal";
            uscMenu_Navegacao_Filtro_Container_Principal.Size = new System.Drawing.Size(756, 96);
            uscMenu_Navegacao_Filtro_Container_Principal.TabIndex = 1;
            // 
            // groupControl2
            // 
            groupControl2.Controls.Add(radioGroup_Situacao);
            groupControl2.Location = new System.Drawing.Point(231, 6);
            groupControl2.Name = "groupControl2";
            groupControl2.Size = new System.Drawing.Size(245, 50);
            groupControl2.TabIndex = 173;
            groupControl2.Text = "Situação";
            // 
            // radioGroup_Situacao
            // 
            radioGroup_Situacao.Dock = DockStyle.Fill;
            radioGroup_Situacao.EditValue = "Todos";
            radioGroup_Situacao.Location = new System.Drawing.Point(2, 23);
            radioGroup_Situacao.Name = "radioGroup_Situacao";
            radioGroup_Situacao.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem("Todos", "Todos"), new DevExpress.XtraEditors.Controls.RadioGroupItem("Em_Aberto", "Em Aberto"), new DevExpress.XtraEditors.Controls.RadioGroupItem("Encerrado", "Encerrados") });
            radioGroup_Situacao.Size = new System.Drawing.Size(241, 25);
            radioGroup_Situacao.TabIndex = 1;
            // 
            // groupControl1
            // 
            groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            groupControl1.AppearanceCaption.Options.UseFont = true;
            groupControl1.Controls.Add(uscFiltro_Periodo_Emissao);
            groupControl1.Location = new System.Drawing.Point(5, 6);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new System.Drawing.Size(222, 70);
            groupControl1.TabIndex = 172;
            groupControl1.Text = "Período de Emissão";
            // 
            // uscFiltro_Periodo_Emissao
            // 
            uscFiltro_Periodo_Emissao.CALTARIX_Data_Final = new System.DateTime(2013, 8, 19, 23, 59, 59, 0);
            uscFiltro_Periodo_Emissao.CALTARIX_Data_Inicial = new System.DateTime(2013, 8, 19, 0, 0, 0, 0);
            uscFiltro_Periodo_Emissao.CALTARIX_Exibir_Atalho = true;
            uscFiltro_Periodo_Emissao.Location = new System.Drawing.Point(4, 22);
            uscFiltro_Periodo_Emissao.Margin = new Padding(2);
            uscFiltro_Periodo_Emissao.Name = "uscFiltro_Periodo_Emissao";
            uscFiltro_Periodo_Emissao.Size = new System.Drawing.Size(212, 43);
            uscFiltro_Periodo_Emissao.TabIndex = 173;
            // 
            // gridControl_OS
            // 
            gridControl_OS.Dock = DockStyle.Fill;
            gridControl_OS.Location = new System.Drawing.Point(0, 132);
            gridControl_OS.MainView = gridView_OS;
            gridControl_OS.Name = "gridControl_OS";
            gridControl_OS.Size = new System.Drawing.Size(756, 286);
            gridControl_OS.TabIndex = 3;
            gridControl_OS.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_OS });
            // 
            // gridView_OS
            // 
            gridView_OS.Appearance.FooterPanel.Options.UseTextOptions = true;
            gridView_OS.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gridView_OS.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn1, gridColumn2, gridColumn5, gridColumn3, gridColumn4, gridColumn8, gridColumn7, gridColumn6, gridColumn9, gridColumn13, gridColumn10, gridColumn11, gridColumn12, gridColumn14, gridColumn15 });
            gridView_OS.GridControl = gridControl_OS;
            gridView_OS.Name = "gridView_OS";
            // 
            // gridColumn1
            // 
            gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn1.Caption = "ID";
            gridColumn1.FieldName = "osin_id";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.OptionsColumn.FixedWidth = true;
            gridColumn1.Width = 20;
            // 
            // gridColumn2
            // 
            gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn2.Caption = "Número";
            gridColumn2.FieldName = "osin_docu_numb";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.OptionsColumn.FixedWidth = true;
            gridColumn2.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "turn_desc", "{0} Registros encontrados") });
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 0;
            gridColumn2.Width = 100;
            // 
            // gridColumn5
            // 
            gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn5.Caption = "Emissão";
            gridColumn5.DisplayFormat.FormatString = "g";
            gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn5.FieldName = "osin_regi_date";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.OptionsColumn.FixedWidth = true;
            gridColumn5.Visible = true;
            gridColumn5.VisibleIndex = 3;
            gridColumn5.Width = 100;
            // 
            // gridColumn3
            // 
            gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn3.Caption = "Abertura";
            gridColumn3.DisplayFormat.FormatString = "g";
            gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn3.FieldName = "osin_data_hora_abertura";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.OptionsColumn.FixedWidth = true;
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 1;
            gridColumn3.Width = 100;
            // 
            // gridColumn4
            // 
            gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn4.Caption = "Encerramento";
            gridColumn4.DisplayFormat.FormatString = "g";
            gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn4.FieldName = "osin_data_hora_fechamento";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.OptionsColumn.FixedWidth = true;
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 2;
            gridColumn4.Width = 100;
            // 
            // gridColumn8
            // 
            gridColumn8.Caption = "Ação Tomada";
            gridColumn8.FieldName = "osin_acao_tomada";
            gridColumn8.Name = "gridColumn8";
            gridColumn8.OptionsColumn.FixedWidth = true;
            gridColumn8.Visible = true;
            gridColumn8.VisibleIndex = 4;
            gridColumn8.Width = 150;
            // 
            // gridColumn7
            // 
            gridColumn7.Caption = "Descrição do Problema";
            gridColumn7.FieldName = "osin_descricao_problema";
            gridColumn7.Name = "gridColumn7";
            gridColumn7.Visible = true;
            gridColumn7.VisibleIndex = 5;
            gridColumn7.Width = 20;
            // 
            // gridColumn6
            // 
            gridColumn6.AppearanceCell.Options.UseTextOptions = true;
            gridColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn6.Caption = "Tipo";
            gridColumn6.FieldName = "tosi_desc";
            gridColumn6.Name = "gridColumn6";
            gridColumn6.OptionsColumn.FixedWidth = true;
            gridColumn6.Visible = true;
            gridColumn6.VisibleIndex = 7;
            gridColumn6.Width = 120;
            // 
            // gridColumn9
            // 
            gridColumn9.AppearanceCell.Options.UseTextOptions = true;
            gridColumn9.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn9.Caption = "Total  Parada (Min) ";
            gridColumn9.DisplayFormat.FormatString = "{0:N0}";
            gridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn9.FieldName = "pmdt_total_minutos_parada";
            gridColumn9.Name = "gridColumn9";
            gridColumn9.OptionsColumn.FixedWidth = true;
            gridColumn9.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "pmdt_total_minutos_parada", "{0:N0}") });
            gridColumn9.Visible = true;
            gridColumn9.VisibleIndex = 8;
            gridColumn9.Width = 100;
            // 
            // gridColumn13
            // 
            gridColumn13.AppearanceCell.Options.UseTextOptions = true;
            gridColumn13.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn13.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn13.Caption = "Total  Manutenção (Min)";
            gridColumn13.DisplayFormat.FormatString = "{0:N0}";
            gridColumn13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn13.FieldName = "pmdt_total_minutos_manutencao";
            gridColumn13.Name = "gridColumn13";
            gridColumn13.OptionsColumn.FixedWidth = true;
            gridColumn13.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "pmdt_total_minutos_manutencao", "{0:N0}") });
            gridColumn13.Visible = true;
            gridColumn13.VisibleIndex = 9;
            gridColumn13.Width = 100;
            // 
            // gridColumn10
            // 
            gridColumn10.Caption = "Equipamento";
            gridColumn10.FieldName = "ouqu_desc";
            gridColumn10.Name = "gridColumn10";
            gridColumn10.OptionsColumn.FixedWidth = true;
            gridColumn10.Visible = true;
            gridColumn10.VisibleIndex = 6;
            gridColumn10.Width = 120;
            // 
            // gridColumn11
            // 
            gridColumn11.Caption = "Equipamento Descrição";
            gridColumn11.FieldName = "ouqu_memo";
            gridColumn11.Name = "gridColumn11";
            gridColumn11.OptionsColumn.FixedWidth = true;
            gridColumn11.Width = 200;
            // 
            // gridColumn12
            // 
            gridColumn12.AppearanceCell.Options.UseTextOptions = true;
            gridColumn12.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn12.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn12.Caption = "Equipamento Parado";
            gridColumn12.FieldName = "prmd_equip_parado";
            gridColumn12.Name = "gridColumn12";
            gridColumn12.OptionsColumn.FixedWidth = true;
            gridColumn12.Visible = true;
            gridColumn12.VisibleIndex = 10;
            gridColumn12.Width = 100;
            // 
            // gridColumn14
            // 
            gridColumn14.Caption = "Área";
            gridColumn14.FieldName = "arfab_descricao";
            gridColumn14.Name = "gridColumn14";
            gridColumn14.OptionsColumn.FixedWidth = true;
            gridColumn14.Width = 150;
            // 
            // gridColumn15
            // 
            gridColumn15.Caption = "Emitente";
            gridColumn15.FieldName = "empl_desc";
            gridColumn15.Name = "gridColumn15";
            gridColumn15.OptionsColumn.FixedWidth = true;
            gridColumn15.Width = 180;
            // 
            // panelControl1
            // 
            panelControl1.Controls.Add(evranoOpcoesGridView_Principal);
            panelControl1.Dock = DockStyle.Top;
            panelControl1.Location = new System.Drawing.Point(0, 96);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(756, 36);
            panelControl1.TabIndex = 4;
            // 
            // evranoOpcoesGridView_Principal
            // 
            evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            evranoOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            evranoOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            evranoOpcoesGridView_Principal.Dock = DockStyle.Right;
            evranoOpcoesGridView_Principal.Location = new System.Drawing.Point(387, 2);
            evranoOpcoesGridView_Principal.Name = "evranoOpcoesGridView_Principal";
            evranoOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            evranoOpcoesGridView_Principal.TabIndex = 0;
            // 
            // groupBox1
            // 
            groupBox1.Location = new System.Drawing.Point(35, 16);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(200, 100);
            groupBox1.TabIndex = 1;
            groupBox1.TabStop = false;
            groupBox1.Text = "groupBox1";
            // 
            // uscManutencao_OS_Interna
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gridControl_OS);
            Controls.Add(panelControl1);
            Controls.Add(uscMenu_Navegacao_Filtro_Container_Principal);
            Name = "uscManutencao_OS_Interna";
            Size = new System.Drawing.Size(756, 418);
            ((System.ComponentModel.ISupportInitialize)uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel).EndInit();
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo).EndInit();
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
            uscMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupControl2).EndInit();
            groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)radioGroup_Situacao.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl_OS).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_OS).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            ResumeLayout(false);
        }

		#endregion
	}
}
