/*
 * Shows a list of update plan lines in a read-only DevExpress grid that is styled and wired to an
 * options bar at construction. Exibir binds the list and expands the groups, and Limpar unbinds
 * it. Double-clicking a cell in the Acao column raises CALTARIX_Ver_Script with the row's line,
 * but only when that line has an Item value.
 */
using BriveVan.Componentes.Extensoes;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;

namespace ValroZa.Updater
{
    public partial class uscUpdater_Simulacao : XtraUserControl
    {
        public event EventHandler<clsUpdater_Plano_Linha> CALTARIX_Ver_Script;

        public uscUpdater_Simulacao()
        {
            InitializeComponent();
            Inicializar_Componentes();

            gridView_Plano.DoubleClick += delegate (object s, EventArgs e)
            {
                // The mouse position is taken from the screen and converted to grid coordinates to
                // find the clicked cell.
                GridHitInfo objHit = gridView_Plano.CalcHitInfo(gridControl_Plano.PointToClient(System.Windows.Forms.Control.MousePosition));
                if (!objHit.InRowCell || !ReferenceEquals(objHit.Column, gridColumn_Acao)) return;

                var objLinha = gridView_Plano.GetRow(objHit.RowHandle) as clsUpdater_Plano_Linha;
                // The cast yields null when the handle has no clsUpdater_Plano_Linha, and lines
                // without Item are ignored.
                if (objLinha != null && objLinha.Item.HasValue) CALTARIX_Ver_Script?.Invoke(this, objLinha);
            };
        }

        private void Inicializar_Componentes()
        {
            ExtGridView.GridView_Atributos objAtributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.False,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true
            };
            // Applies the attribute set to the view: not editable, with auto filter, footer and
            // search panel shown and the group panel hidden.
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Plano, objAtributos);

            // Links the options bar to this view and enables only the column, expand/collapse,
            // export and print buttons.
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
            // Must run after binding, since groups exist only once the data is loaded.
            gridView_Plano.ExpandAllGroups();
        }

        public void Limpar()
        {
            // Setting null empties the grid without disposing the previous list.
            gridControl_Plano.DataSource = null;
        }
    }
}
