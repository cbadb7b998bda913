/*
 * Lists products returned by a stored procedure in a grid and exports the selected products' keys
 * through an EDI manager into a folder the user picks. Grid events and the filter container's
 * refresh button both lead to Atualizar_Grid, and every change in focus, selection or filter
 * re-runs Gerenciar_Ribbon to enable or disable Exportar. Gerenciar_Ribbon reads myRibbonControl,
 * which only Criar_Ribbon sets, so the host calls Criar_Ribbon before Carregar. After a successful
 * export, the grid is reloaded with the current filter.
 */
using static CALTARIX.Winforms.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using CALTARIX.Resources;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;

namespace BriveVan._Especifico.RalneRel.Penta
{
	[ToolboxItem(false)]
	public partial class uscSync_Produtos : System.Windows.Forms.UserControl
	{
		//Atributos
		private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
		/// <summary>
		/// Guards Carregar so Inicializar_Componentes runs only once per instance.
		/// </summary>
		private bool myCarregado = false;
		/// <summary>
		/// Becomes the ID of the clsEDI object loaded for each export.
		/// </summary>
		private string myDataSync_ID = "2";

		//Construtor
		public uscSync_Produtos()
		{
			InitializeComponent();

			// Clearing the filters only resets the radio group. It does not reload the grid; the
			// refresh event does that.
			caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) => Atualizar_Grid();
			caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) => Limpar_Filtros();

			// Passes null event args to the details handler, so that handler cannot use them.
			gridView_Sintetico.DoubleClick += (s, ee) => ObjBotao_Detalhes_ItemClick(s, null);

			// Each of these changes can change the list of selected keys, so the Exportar button
			// state is recomputed.
			gridView_Sintetico.FocusedRowChanged += (s, e) => Gerenciar_Ribbon();
			gridView_Sintetico.SelectionChanged += (s, e) => Gerenciar_Ribbon();
			gridView_Sintetico.ColumnFilterChanged += (s, e) => Gerenciar_Ribbon();
		}

		#region "Funções"

		private void Limpar_Filtros()
		{
			// The value must match a RadioGroupItem value from the designer. Atualizar_Grid
			// compares it against "ALTERADOS".
			radioGroup_Exibir.EditValue = "TODOS";
		}

		private void Inicializar_Componentes()
		{
			// Binds the options bar to the grid so its Colunas, Exportar and Imprimir buttons act
			// on gridView_Sintetico.
			this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;
			this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
			this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
			this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
			this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
			this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
			this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
			this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
			this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
			this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;
			this.caltarixOpcoesGridView_Principal.Dock = DockStyle.Right;

			Componentes.Extensoes.ExtGridView.GridView_Atributos objGridView_Atributos = new Componentes.Extensoes.ExtGridView.GridView_Atributos()
			{
				Editavel = DevExpress.Utils.DefaultBoolean.False,

				Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
				Quebrar_Linha_Row = false,

				Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,

				Exibir_Checkbox_Selecao = true,
				Exibir_Foco_Na_Selecao = true,

				Exibir_Painel_Busca = true
			};
			Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Sintetico, objGridView_Atributos);

			// Runs before any data is bound, so the Exportar state starts from an unbound grid.
			this.Gerenciar_Ribbon();
			this.Limpar_Filtros();
		}

		public void Carregar()
		{
			// The first call initializes and sets the flag. Later calls only set it again.
			if (!myCarregado)
				Inicializar_Componentes();
			myCarregado = true;
		}

		private void Atualizar_Grid()
		{
			// An empty ID skips the refocus loop after reloading.
			Atualizar_Grid(string.Empty);
		}
		private void Atualizar_Grid(string sID_Item_Selecionado)
		{
			// Starts the busy state on the grid control. The Descansar call at the end of the
			// method closes it.
			Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar(gridControl_Sintetico);
			CALTARIX.ConexaoSqlClient objConexaoBD = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
			CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_RALNEREL_uscSync_Produtos_Atualizar_Grid");

			if (radioGroup_Exibir.EditValue.ToString() == "ALTERADOS")
				objStored_Procedure.Adicionar_Parametro("@Apenas_Alterados", SqlDbType.Bit, true, false);
			else
				objStored_Procedure.Adicionar_Parametro("@Apenas_Alterados", SqlDbType.Bit, false, false);
			
			objConexaoBD.Carregar_Stored_Procedure(objStored_Procedure);

			// Only the first table of the returned DataSet is bound.
			gridControl_Sintetico.DataSource = objStored_Procedure.Retorno_DataSet.Tables[0];

			if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
			{
				// Scans rows in view order and compares "cust_pkey" with the wanted ID after
				// ToUpper on both. For example, "ab12" matches "AB12". The first match takes focus
				// and the loop stops.
				for (int i = 0; i < gridView_Sintetico.RowCount; i++)
				{
					if (gridView_Sintetico.GetRowCellValue(i, "cust_pkey").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
					{
						gridView_Sintetico.FocusedRowHandle = i;
						break;
					}
				}
			}

			objConexaoBD.Fechar();
			// Recomputes the Exportar state for the newly bound rows.
			Gerenciar_Ribbon();
			Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(gridControl_Sintetico);
		}

		private void Gerenciar_Ribbon()
		{
			try
			{
				// Exportar is enabled only when at least one "prod_pkey" key comes back. Any
				// exception while gathering the keys disables it.
				List<string> objListaCodigos = gridView_Sintetico.CALTARIX_Pegar_Chaves("prod_pkey");
				myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Exportar").Enabled = (objListaCodigos.Count > 0);
			}
			catch
			{
				myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Exportar").Enabled = false;
			}
		}

		#endregion

		#region "Menu Navegação"

		public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
		{
			// Kept so Gerenciar_Ribbon can look up the button by the name "barButtonItem_Exportar"
			// given below. The two names must stay equal.
			myRibbonControl = objRibbonPage.Ribbon;

			DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
			// Both groups get the Tag "##".
			objRibbonPageGroup_Principal.Tag = "##";
			DevExpress.XtraBars.BarButtonItem objBotao_Exportar = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao("Exportar", "barButtonItem_Exportar", Icones_SVG.Compartilhar_1, null, true, false);
			objBotao_Exportar.ItemClick += ObjBotao_Exportar_ItemClick;

			DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
			objRibbonPageGroup_Fechar.Tag = "##";
			DevExpress.XtraBars.BarButtonItem objBotao_Fechar = objRibbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar(null);
			// Closing the parent form ends the whole screen, not just this control.
			objBotao_Fechar.ItemClick += (e, s) => this.ParentForm.Close();
		}

		#endregion

		#region "Botões da Ribbon"

        private void ObjBotao_Exportar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {            
            // Checks the keys again at click time. With none, the handler returns before the
            // folder dialog opens.
            List<string> objListaCodigos = gridView_Sintetico.CALTARIX_Pegar_Chaves("prod_pkey");
            if (objListaCodigos.Count == 0)
                return;

            xtraFolderBrowserDialog.DialogStyle = DevExpress.Utils.CommonDialogs.FolderBrowserDialogStyle.Wide;
            // Cancelling stops before any database work or busy indicator.
            if (xtraFolderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                return;

            Util.Trabalho.Iniciar(true);
            CALTARIX.ConexaoSqlClient objConexaoBD = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // Loads the EDI configuration for myDataSync_ID. The connection is closed before the
            // export, so Exportar does not use it.
            BriveVan.Objetos.EDI.clsEDI objEDI = new BriveVan.Objetos.EDI.clsEDI(Util.Sessao.Sessao_Atual, objConexaoBD) { ID = myDataSync_ID };
            objEDI.Carregar();
            objConexaoBD.Fechar();

            Componentes.CPDEDI.CPDEDI objEDI_Gerenciador = new Componentes.CPDEDI.CPDEDI();
            // Exportar reports failure by returning an exception instead of throwing one; a null
            // result means success.
            System.Exception objError = objEDI_Gerenciador.Exportar(objEDI, objListaCodigos, xtraFolderBrowserDialog.SelectedPath, "");
            // The busy state ends before any message shows, on success and on error alike.
            Util.Trabalho.Descansar();

            if(objError == null)
            {
                Util.Mensagem.Exibir_Informacao("Exportação concluída com sucesso.");
                // Reloads with the current radio filter and without refocusing any row.
                Atualizar_Grid();
            }
            else
                Util.Erros.Processar_Erro(objError, null);
        }
        /// <summary>
        /// Target of the grid's DoubleClick, which always passes null for e.
        /// </summary>
        private void ObjBotao_Detalhes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }
        private void ObjBotao_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

        }

		#endregion

	}
}
