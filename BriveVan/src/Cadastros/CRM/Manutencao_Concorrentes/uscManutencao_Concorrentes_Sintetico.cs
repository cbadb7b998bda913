/*
 * Lists competitors in a read-only grid and offers ribbon actions to create, view and delete them.
 * Carregar is the entry point: its first call configures the grid and its options bar, and every
 * call reloads the rows from a stored procedure. The host calls Criar_Ribbon to add the buttons.
 * The Details button and a grid double-click share one handler. A create or detail dialog that
 * closes with OK reloads the grid. Deleting a competitor that is still in use first moves its
 * records, inside a transaction, to another competitor picked in a dialog.
 */
using System;
using System.Windows.Forms;

using CALTARIX;
using CALTARIX.Winforms;
using static CALTARIX.Winforms.Util;
using BriveVan.Componentes.Extensoes;

using DevExpress.XtraBars.Ribbon;
using BriveVan.Objetos;
using CALTARIX.Resources.Idiomas;

namespace BriveVan.Cadastros.CRM.Manutencao_Concorrentes
{
	public partial class uscManutencao_Concorrentes_Sintetico : UserControl
	{
		public uscManutencao_Concorrentes_Sintetico()
		{
			this.InitializeComponent();

			// The filter container raises these events from its own buttons, so refreshing and
			// clearing go through the same methods Carregar uses.
			this.uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) => { this.Atualizar_Grid(); };
			this.uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) => { this.Limpar_Filtros(); };

			// The double-click reuses the ribbon handler, passing null event args, which that
			// handler never reads.
			this.gridView_Sintetico.DoubleClick += delegate(object s, EventArgs ee) { this.ObjBotao_Detalhes_ItemClick(s, null); };
		}

		/// <summary>
		/// Stays false until the first Carregar finishes, so the grid setup in
		/// Inicializar_Componentes runs only once per control.
		/// </summary>
		private bool myCarregado = false;

		private void Limpar_Filtros()
		{
		}

		private void Inicializar_Componentes()
		{
			// Points the options bar at this grid so its column, expand, export and print buttons
			// act on the competitor list.
			this.evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Sintetico;
			this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
			this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
			this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
			this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
			this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
			this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
			this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
			this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
			this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;

			ExtGridView.GridView_Atributos myGridViewAtributos = new ExtGridView.GridView_Atributos();
			myGridViewAtributos.Editavel = DevExpress.Utils.DefaultBoolean.False;
			myGridViewAtributos.Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True;
			myGridViewAtributos.Quebrar_Linha_Row = false;
			myGridViewAtributos.Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True;
			myGridViewAtributos.Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False;
			myGridViewAtributos.Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True;
			myGridViewAtributos.Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False;
			myGridViewAtributos.Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True;
			myGridViewAtributos.Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False;
			myGridViewAtributos.Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False;
			myGridViewAtributos.Exibir_Checkbox_Selecao = false;
			myGridViewAtributos.Exibir_Foco_Na_Selecao = true;
			// Applies the attribute set in one call, which makes the grid read-only with an
			// auto-filter row and striped rows.
			ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Sintetico, myGridViewAtributos);


			this.Limpar_Filtros();
		}

		public void Carregar()
		{
			// Later calls skip setup and only refresh, so calling Carregar again just reloads the
			// data.
			if (!this.myCarregado)
			{
				this.Inicializar_Componentes();
			}
			this.Atualizar_Grid();
			this.myCarregado = true;
		}

		private void Atualizar_Grid()
		{
			Util.Trabalho.Iniciar(true);

			// Each refresh opens its own connection and closes it once the first result table is
			// bound, and the grid columns read cconc_id, cconc_codigo and cconc_nome from that
			// table.
			CALTARIX.ConexaoSqlClient LConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
			CALTARIX.Stored_Procedure myStored = new Stored_Procedure("sp_uscManutencao_Concorrentes_Sintetico_Atualizar_Grid");
			LConexao.Carregar_Stored_Procedure(myStored);
			gridControl_Sintetico.DataSource = myStored.Retorno_DataSet.Tables[0];
			LConexao.Fechar();

			Util.Trabalho.Descansar();
		}

		public void Criar_Ribbon(RibbonPage objRibbonPage)
		{
			RibbonPageGroup LPag_Principal = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
			// Both groups get the same "##" tag.
			LPag_Principal.Tag = "##";
			Funcoes_RibbonControl.Criar_Botao(LPag_Principal, "Novo", "barButtonItem_Novo", eIcones_ImageIndex_16_32.Novo, eIcones_ImageIndex_16_32.Novo, null, true, false).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ObjBotao_Novo_ItemClick);
			Funcoes_RibbonControl.Criar_Botao(LPag_Principal, "Detalhes", "barButtonItem_Detalhes", eIcones_ImageIndex_16_32.Buscar, eIcones_ImageIndex_16_32.Buscar, null, true, false).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ObjBotao_Detalhes_ItemClick);
			Funcoes_RibbonControl.Criar_Botao(LPag_Principal, "Excluir", "barButtonItem_Excluir", eIcones_ImageIndex_16_32.Excluir, eIcones_ImageIndex_16_32.Excluir, null, true, false).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ObjBotao_Excluir_ItemClick);
			
			RibbonPageGroup LPag_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
			LPag_Fechar.Tag = "##";
			Funcoes_RibbonControl.Criar_Botao(LPag_Fechar, "Fechar", "barButtonItem_Fechar", eIcones_ImageIndex_16_32.Fechar, eIcones_ImageIndex_16_32.Fechar, null, true, false).ItemClick += delegate(object e, DevExpress.XtraBars.ItemClickEventArgs s) { this.ParentForm.Close(); };
		}
		
		private void ObjBotao_Excluir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// A negative handle means no data row has focus, for example when the grid is empty,
			// so there is nothing to delete.
			if (gridView_Sintetico.FocusedRowHandle < 0)
			{
				return;
			}

			if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(Compartilhado.RES_LBL_00024) == DialogResult.No)
			{
				return;
			}
			
			Util.Trabalho.Iniciar(true);

			CALTARIX.ConexaoSqlClient LConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

			clsConcorrente Concorrente = new clsConcorrente(Util.Sessao.Sessao_Atual, LConexao);
			Concorrente.ID = gridView_Sintetico.GetFocusedRowCellValue("cconc_id").ToString();

			// A competitor still referenced elsewhere cannot simply be deleted, so its records are
			// moved to the replacement chosen in the migration form.
			if (Concorrente.Possui_Registro_Em_Uso())
			{
				frmConcorrente_Migracao frmMigracao = new frmConcorrente_Migracao();
				frmMigracao.ID = Concorrente.ID;
				frmMigracao.Carregar();

				// The busy indicator stops before the modal dialog opens, and it restarts only if
				// the user confirms.
				Util.Trabalho.Descansar();

				if (frmMigracao.ShowDialog() == DialogResult.Cancel)
				{
					LConexao.Fechar();
					// On cancel the indicator is already stopped, so only the connection needs
					// closing.
					return;
				}

				Util.Trabalho.Iniciar(true);

				// The transaction begins only on the migration path, so the transfer and the
				// delete that follows either commit together or stay uncommitted.
				LConexao.Transacao_Begin();
				Concorrente.Transferir_Registros_Para(new clsConcorrente((clsSessao)null) { ID = frmMigracao.ID_Selecionado });
			}

			Concorrente.Excluir();

			// Without a migration no transaction was opened, so the delete needs no commit here.
			if (LConexao.Em_Transacao)
			{
				LConexao.Transacao_Commit(false);
			}
			LConexao.Fechar();

			this.Atualizar_Grid();

			Util.Trabalho.Descansar();
		}

		private void ObjBotao_Detalhes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (gridView_Sintetico.FocusedRowHandle < 0)
			{
				return;
			}

			Util.Trabalho.Iniciar(true);

			frmConcorrente myForm = new frmConcorrente();
			// The focused row's cconc_id tells the form which competitor to load before it is
			// shown.
			myForm.ID = gridView_Sintetico.GetFocusedRowCellValue("cconc_id").ToString();
			myForm.Carregar();

			Util.Trabalho.Descansar();

			if (myForm.ShowDialog() == DialogResult.OK)
			{
				this.Atualizar_Grid();
			}
		}

		private void ObjBotao_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// A new record needs no ID or Carregar, so the form opens empty.
			frmConcorrente myForm = new frmConcorrente();

			if (myForm.ShowDialog() == DialogResult.OK)
			{
				this.Atualizar_Grid();
			}
		}
	}
}
