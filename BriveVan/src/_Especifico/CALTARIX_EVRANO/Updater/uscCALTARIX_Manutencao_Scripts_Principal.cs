/*
 * Lists script packages returned by a stored procedure and lets the user create a package, open
 * one in a details dialog, or publish one. Criar_Ribbon has to run before Carregar, because
 * Gerenciar_Ribbon finds its buttons by name in the ribbon that Criar_Ribbon stores. The grid
 * events, each reload and each button action all end in Gerenciar_Ribbon, which enables Detalhes
 * and Publicar from the current selection. Actions that change data write through SQLEdit and then
 * reload the whole grid.
 */
using static CALTARIX.Winforms.Util;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using static BriveVan.Util;
using static BriveVan.Componentes.Extensoes.ExtGridView;
using static BriveVan.Componentes.Extensoes.ExtRibbonControl;
using static BriveVan.Componentes.Extensoes.ExtRibbonPage;
using static BriveVan.Componentes.Extensoes.ExtRibbonPageGroup;
using static BriveVan.Componentes.Extensoes.ExtControl;
using Trabalho = BriveVan.Util.Trabalho;
using Mensagem = BriveVan.Util.Mensagem;

namespace BriveVan._Especifico.CALTARIX_EVRANO.Updater
{
	[System.ComponentModel.ToolboxItem(false)]
	public partial class uscCALTARIX_Manutencao_Scripts_Principal : UserControl
    {
		#region "Variaveis"
		/// <summary>
		/// Becomes true after the first Carregar, so grid setup happens once and later calls only
		/// reload the data.
		/// </summary>
		private bool myCarregado = false;
		#endregion

		#region "Construtor"
		public uscCALTARIX_Manutencao_Scripts_Principal()
		{
			InitializeComponent();

			// Double-click reuses the details handler with null event args, which works because
			// that handler never reads e.
			gridView_Sintetico.DoubleClick += (s, ee) =>
			{
				ObjBotao_Detalhes_ItemClick(s, null);
			};

			// Focus, selection and filter changes can each change the selected keys or the focused
			// row's status, so each one recomputes the button states.
			gridView_Sintetico.FocusedRowChanged += (s, e) =>
			{
				Gerenciar_Ribbon();
			};

			gridView_Sintetico.SelectionChanged += (s, e) =>
			{
				Gerenciar_Ribbon();
			};

			gridView_Sintetico.ColumnFilterChanged += (s, e) =>
			{
				Gerenciar_Ribbon();
			};
		}

		private void Inicializar_Componentes()
		{
			// The options strip is bound to this grid first, so the buttons switched on below act
			// on this view.
			caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;

			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;

			var GridView_Atributos = new GridView_Atributos()
			{
				Editavel = DevExpress.Utils.DefaultBoolean.False,
				Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
				Quebrar_Linha_Row = false,
				Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Checkbox_Selecao = false,
				Exibir_Foco_Na_Selecao = true,
				Exibir_Painel_Busca = true
			};
			gridView_Sintetico.CALTARIX_Ajustar_UI(GridView_Atributos);

			Gerenciar_Ribbon();
		}

		public void Carregar()
		{
			// Setup runs only on the first call, while the grid reloads on every call.
			if (!myCarregado) Inicializar_Componentes();

			Atualizar_Grid();

			myCarregado = true;
		}
		#endregion

		#region "Rotinas"
		private void Atualizar_Grid()
		{
			// An empty id skips the refocus search in the overload, because of its
			// IsNullOrWhiteSpace check.
			Atualizar_Grid(string.Empty);
		}

		private void Atualizar_Grid(string sID_Item_Selecionado)
		{
			gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();

			var SQLServer = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
			var SP = new CALTARIX.Stored_Procedure("sp_ADMIN_uscCALTARIX_Manutencao_Scripts_Principal_Atualizar_Grid");

			SQLServer.Carregar_Stored_Procedure(SP);

			// The first table of the procedure's result replaces whatever the grid showed before.
			gridControl_Sintetico.DataSource = SP.Retorno_DataSet.Tables[0];
			
			if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
			{
				// Rows are scanned in order, the "ID" cell is compared without regard to case
				// through ToUpper (so "abc" matches "ABC"), and the first match gets the focus.
				for (int i = 0; i < gridView_Sintetico.RowCount; i++)
				{
					if (gridView_Sintetico.GetRowCellValue(i, "ID").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
					{
						gridView_Sintetico.FocusedRowHandle = i;
						break;
					}
				}
			}

			// The connection closes only after the table is bound, and the search has read from
			// that table.
			SQLServer.Fechar();

			// The buttons are recomputed because new data can change the focused row and the
			// selection.
			Gerenciar_Ribbon();

			gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
		}

		private void Gerenciar_Ribbon()
		{
			try
			{
				// Detalhes is enabled only when exactly one cupds_id key is selected.
				List<string> ListaSelecionados = gridView_Sintetico.CALTARIX_Pegar_Chaves("cupds_id");
				myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = ListaSelecionados.Count == 1;

				// Publicar also needs exactly one selection, and the focused row's Publicado must
				// read "NÃO PUBLICADO". With two rows selected, or one row that reads "PUBLICADO",
				// the button stays off.
				if (ListaSelecionados.Count == 1)
					myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Publicar").Enabled = gridView_Sintetico.GetFocusedRowCellValue("Publicado").ToString() == "NÃO PUBLICADO";
				else
					myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Publicar").Enabled = false;
			}
			catch
			{
				// Any exception while reading the grid, such as ToString on a null cell, turns
				// both buttons off.
				myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = false;
				myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Publicar").Enabled = false;
			}
		}
		#endregion

		#region "Ribbon"
		public void Criar_Ribbon(RibbonPage objRibbonPage)
		{
			// Keeps the ribbon so that Gerenciar_Ribbon can later find "barButtonItem_Publicar"
			// and the details button by name.
			myRibbonControl = objRibbonPage.Ribbon;

			RibbonPageGroup objRPG_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
			objRPG_Principal.Tag = "##";

			BarButtonItem objBotaoNovo = objRPG_Principal.CALTARIX_Criar_Botao_Novo();
			objBotaoNovo.ItemClick += ObjBotao_Novo_ItemClick;

			BarButtonItem objBotaoDetalhe = objRPG_Principal.CALTARIX_Criar_Botao_Detalhes();
			objBotaoDetalhe.ItemClick += ObjBotao_Detalhes_ItemClick;

			BarButtonItem objBotPub = objRPG_Principal.CALTARIX_Criar_Botao("Publicar", "barButtonItem_Publicar", CALTARIX.Resources.Icones_16.OK_4, CALTARIX.Resources.Icones_32.OK_4);
			objBotPub.ItemClick += ObjBotao_Publicar_ItemClick;

			/* Grupo de Fechar */
			RibbonPageGroup objRPG_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
			objRPG_Fechar.Tag = "##";

			BarButtonItem objBotaoFechar = objRPG_Fechar.CALTARIX_Criar_Botao_Fechar();
			// Closes the whole hosting form, not only this control.
			objBotaoFechar.ItemClick += (e, s) => { ParentForm.Close(); };
		}

		private void ObjBotao_Publicar_ItemClick(object sender, ItemClickEventArgs e)
		{
			// A negative handle means no data row has the focus, so there is nothing to publish.
			if (gridView_Sintetico.FocusedRowHandle < 0) return;

			if(Mensagem.Exibir_Pergunta_Sim_Nao("Deseja publicar o pacote?") == System.Windows.Forms.DialogResult.No) 
				return;

			var SQLServer = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
			var Edit = new CALTARIX.SQLEdit();
			// The filter is built from the focused row's cupds_id, so a focused id of 7 gives
			// "WHERE cupds_id = 7", and only that row's cupds_publicado is set to true.
			Edit.Edit("CALTARIX_Admin_Updater", $"WHERE cupds_id = {gridView_Sintetico.GetFocusedRowCellValue("cupds_id")}");
			Edit.Fd("cupds_publicado", true, CALTARIX.SQLEdit.eSQLEdit_DataType.Booleano);
			Edit.CreateSQL();
			SQLServer.Executar_Sql(Edit.SQL);
			SQLServer.Fechar();

			Atualizar_Grid();
		}

		private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (gridView_Sintetico.FocusedRowHandle < 0) return;

			// The busy state covers only the loading of the details form and ends before the modal
			// dialog opens.
			Trabalho.Iniciar(true);

			frmCALTARIX_Scripts objDetalhe = new frmCALTARIX_Scripts();
			
			objDetalhe.Carregar(gridView_Sintetico.GetFocusedRowCellValue("cupds_id").ToString());
			
			Trabalho.Descansar();

			// The grid reloads only when the dialog returns OK, and any other result leaves it as
			// it was.
			if (objDetalhe.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				Atualizar_Grid();
		}

		private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (Mensagem.Exibir_Pergunta_Sim_Nao("Confirma criação de novo pacote de scripts?") == System.Windows.Forms.DialogResult.No) 
				return;

			var SQLServer = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
			var Edit = new CALTARIX.SQLEdit();
			Edit.AddNew("CALTARIX_Admin_Updater");
			// The new id is SQL text that adds one to the current maximum, so a highest id of 41
			// gives 42. The date is also passed as the GETDATE() expression rather than a
			// client-side value.
			Edit.Fd("cupds_id", "(SELECT MAX(cupds_id)+1 FROM CALTARIX_Admin_Updater)", CALTARIX.SQLEdit.eSQLEdit_DataType.Numero);
			Edit.Fd("cupds_sessa_id", Sessao.Sessao_Atual.ID);
			Edit.Fd("cupds_data", "GETDATE()", CALTARIX.SQLEdit.eSQLEdit_DataType.Numero);
			Edit.Fd("cupds_publicado", false, CALTARIX.SQLEdit.eSQLEdit_DataType.Booleano);
			Edit.CreateSQL();
			SQLServer.Executar_Sql(Edit.SQL);
			SQLServer.Fechar();

			Atualizar_Grid();
		}
		#endregion
	}
}
