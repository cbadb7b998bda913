/*
 * Shows an updater plan in a DevExpress grid that is grouped and sorted by Alvo, and lets the
 * operator ask to open the script behind a step. Exibir binds a list of clsUpdater_Plano_Linha
 * rows and Limpar unbinds it. A double-click on an Ação cell raises CALTARIX_Ver_Script with that
 * row, and the host decides how to open the script.
 */
using System;
using System.Collections.Generic;

using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;

using BriveVan.Componentes;
using static BriveVan.Componentes.Extensoes.ExtGridView;

namespace ValroZa.Updater
{
	public partial class uscUpdater_Simulacao : DevExpress.XtraEditors.XtraUserControl
    {
		/// <summary>
		/// Operador pediu pra abrir o script desse passo.
		/// </summary>
		public event EventHandler<clsUpdater_Plano_Linha> CALTARIX_Ver_Script;

		public uscUpdater_Simulacao()
		{
			InitializeComponent();
			Inicializar_Componentes();

			gridView_Plano.DoubleClick += (s, e) =>
			{
				// The screen mouse position is converted to grid coordinates to find the clicked
				// cell; clicks on headers, group rows or other columns are ignored.
				DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hit =
					gridView_Plano.CalcHitInfo(gridControl_Plano.PointToClient(System.Windows.Forms.Control.MousePosition));
				if (!hit.InRowCell || hit.Column != gridColumn_Acao) { return; }
				clsUpdater_Plano_Linha linha = gridView_Plano.GetRow(hit.RowHandle) as clsUpdater_Plano_Linha;
				// Rows without an Item never raise CALTARIX_Ver_Script.
				if (linha != null && linha.Item.HasValue) { CALTARIX_Ver_Script?.Invoke(this, linha); }
			};
		}

		private void Inicializar_Componentes()
		{
			GridView_Atributos rAtributos = new GridView_Atributos()
			{
				Editavel = DefaultBoolean.True
				,
				Quebrar_Linha_Header = DefaultBoolean.True
				,
				Quebrar_Linha_Row = false
				,
				Exibir_Auto_Filtro = DefaultBoolean.False
				,
				Exibir_Indicador_Registro = DefaultBoolean.True
				,
				Exibir_Linhas_Horizontais = DefaultBoolean.False
				,
				Exibir_Linhas_Verticais = DefaultBoolean.True
				,
				Exibir_Linhas_Zebradas = DefaultBoolean.True
				,
				Exibir_Rodape = DefaultBoolean.False
				,
				Exibir_Painel_Agrupamento = DefaultBoolean.True
				,
				Exibir_Checkbox_Selecao = false
				,
				Exibir_Foco_Na_Selecao = true
				,
				Exibir_Painel_Busca = true
				,
				Permitir_Filtrar_Coluna = true
			};
			gridView_Plano.CALTARIX_Ajustar_UI(rAtributos);

			// The designer leaves the options bar unbound, so it is attached to gridView_Plano
			// here, after the grid attributes have been applied.
			caltarixOpcoesGridView_Plano.CALTARIX_GridView_Controlado = gridView_Plano;
			caltarixOpcoesGridView_Plano.CALTARIX_Exibir_Botao_Colunas = true;
			caltarixOpcoesGridView_Plano.CALTARIX_Exibir_Botao_Desmarcar = false;
			caltarixOpcoesGridView_Plano.CALTARIX_Exibir_Botao_Editar = false;
			caltarixOpcoesGridView_Plano.CALTARIX_Exibir_Botao_Expandir = true;
			caltarixOpcoesGridView_Plano.CALTARIX_Exibir_Botao_Exportar = true;
			caltarixOpcoesGridView_Plano.CALTARIX_Exibir_Botao_Imprimir = true;
			caltarixOpcoesGridView_Plano.CALTARIX_Exibir_Botao_Marcar = false;
			caltarixOpcoesGridView_Plano.CALTARIX_Exibir_Botao_Processar = false;
			caltarixOpcoesGridView_Plano.CALTARIX_Exibir_Botao_Recolher = true;
		}

		public void Exibir(List<clsUpdater_Plano_Linha> listLinhas)
		{
			gridControl_Plano.DataSource = listLinhas;
			// Because the view groups by Alvo, rows would otherwise sit inside collapsed groups
			// after each bind.
			gridView_Plano.ExpandAllGroups();
		}

		public void Limpar()
		{
			// With no data source the grid shows no rows until Exibir is called again.
			gridControl_Plano.DataSource = null;
		}
	}
}
