/*
 * Shows the DataTables from a query in a grid, one at a time, with a side list for switching
 * between them. Callers reset it with CALTARIX_Limpar, queue each table through
 * CALTARIX_Adicionar, then call CALTARIX_Carregar to bind the first table and enable switching.
 * Tables and list box items are added together and cleared together, so list item i selects
 * myDataTables[i]. Grid focus, selection and filter events refresh the row count and current row
 * labels.
 */
using BriveVan.Componentes.Extensoes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace BriveVan.Componentes.SQL_Editor
{
    [ToolboxItem(false)]
    public partial class uscSQL_Editor_Query_Result_Tabela : UserControl
    {
        /// <summary>
        /// Shares its indexes with the list box items; both are filled only in CALTARIX_Adicionar
        /// and emptied only in CALTARIX_Limpar.
        /// </summary>
        List<DataTable> myDataTables = new List<DataTable>();

        public uscSQL_Editor_Query_Result_Tabela()
        {
            InitializeComponent();
            Inicializar_Componentes();

            gridView_Resultado.FocusedRowChanged += (s, e) =>
            {
                Atualizar_Indicadores_Visuais();
            };

            gridView_Resultado.SelectionChanged += (s, e) =>
            {
                Atualizar_Indicadores_Visuais();
            };

            gridView_Resultado.ColumnFilterChanged += (s, e) =>
            {
                Atualizar_Indicadores_Visuais();
            };
        }

        private void Atualizar_Indicadores_Visuais()
        {
            // RowCount counts the rows the view shows, so after a column filter it can fall below
            // the bound table's row count.
            simpleLabelItem_TotalRows.Text = string.Format("Registros: {0}", gridView_Resultado.RowCount);
            int iAtual = gridView_Resultado.FocusedRowHandle;
            // FocusedRowHandle pode ser negativo se nada estiver selecionado
            if (iAtual < 0) iAtual = 0;
            // The pre-increment turns the zero-based handle into a one-based label: handle 0 shows
            // "Linha Atual: 1", and a negative handle, clamped to 0, also shows 1.
            simpleLabelItem_RowAtual.Text = string.Format("Linha Atual: {0}", ++iAtual);
        }

        private void ListBoxControl_Resultados_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns when no item is selected; otherwise the old columns are dropped before
            // binding, so the view builds its columns from the newly selected table rather than
            // keeping the previous table's.
            if (listBoxControl_Resultados.SelectedIndex == -1) return;

            // limpar os dados anteriores
            gridView_Resultado.Columns.Clear();

            //adicionando no grid os novos dados
            gridControl_Resultado.DataSource = myDataTables[listBoxControl_Resultados.SelectedIndex];
            gridControl_Resultado.RefreshDataSource();
        }

        private void Inicializar_Componentes()
        {
            // The table selector starts hidden and only appears once a second table is queued.
            layoutControlItem_Painel.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            ExtGridView.GridView_Atributos uCALTARIX_GridView = new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False
              ,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True
              ,
                Quebrar_Linha_Row = false
              ,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False
              ,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True
              ,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True
              ,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True
              ,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False
              ,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False
              ,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False
              ,
                Exibir_Checkbox_Selecao = false
              ,
                Exibir_Foco_Na_Selecao = true
              ,
                Exibir_Painel_Busca = false
            };
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Resultado, uCALTARIX_GridView);


            // Configurações para CopyToClipboard funcionar suavemente
            gridView_Resultado.OptionsSelection.EnableAppearanceFocusedRow = false;
            gridView_Resultado.OptionsSelection.EnableAppearanceFocusedCell = true;
            gridView_Resultado.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gridView_Resultado.OptionsSelection.MultiSelect = true;
            // Cell-level multi-select lets a block of cells be selected for copying, and with the
            // focused-row highlight off only the selected cells are marked.
            gridView_Resultado.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;

            // The options bar is created here, given this grid view and docked into its
            // placeholder before Carregar runs.
            uscSQL_Editor_OpcoesGrid uscOpcoesGrid = new uscSQL_Editor_OpcoesGrid();
            uscOpcoesGrid.Dock = DockStyle.Fill;
            uscOpcoesGrid.CALTARIX_GridView = gridView_Resultado;
            xtraUserControl_OpcoesGrid.Controls.Add(uscOpcoesGrid);
            uscOpcoesGrid.Carregar();
        }

        public void CALTARIX_Limpar()
        {
            try
            {
                // Detaching first means clearing the list below does not run the table-binding
                // handler; it stays detached until CALTARIX_Carregar attaches it again.
                listBoxControl_Resultados.SelectedIndexChanged -= ListBoxControl_Resultados_SelectedIndexChanged;
            }
            catch { }

            layoutControlItem_Painel.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            listBoxControl_Resultados.Items.Clear();
            gridView_Resultado.Columns.Clear();
            // The grid is unbound and refreshed to an empty view before the queued tables are
            // dropped.
            gridControl_Resultado.DataSource = null;
            gridControl_Resultado.RefreshDataSource();
            myDataTables.Clear();
            GC.Collect();
        }

        /// <summary>
        /// Queues a table without binding it; call CALTARIX_Carregar after the last one. Labels are
        /// one-based, so the third table becomes "Resultado 3".
        /// </summary>
        public void CALTARIX_Adicionar(DataTable dtTable)
        {
            myDataTables.Add(dtTable);
            listBoxControl_Resultados.Items.Add(string.Format("Resultado {0}", myDataTables.Count));
            // The selector shows from the second table on, so a single result shows just the grid.
            // Only CALTARIX_Limpar hides it again.
            if (myDataTables.Count > 1) layoutControlItem_Painel.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
        }

        /// <summary>
        /// Binds and selects the first table. With no tables it falls back to CALTARIX_Limpar.
        /// </summary>
        public void CALTARIX_Carregar()
        {
            try
            {
                // Removing before adding keeps repeated calls from attaching the handler twice,
                // and keeps it from firing while index 0 is selected below.
                listBoxControl_Resultados.SelectedIndexChanged -= ListBoxControl_Resultados_SelectedIndexChanged;
            }
            catch { }

            if (myDataTables.Count == 0)
            {
                // With nothing queued the control goes back to its empty state and the handler
                // stays detached.
                CALTARIX_Limpar();
            }
            else
            {
                // The first table is bound directly because the handler is detached while index 0
                // is selected; after that, list clicks rebind through the handler.
                gridControl_Resultado.DataSource = myDataTables[0];
                listBoxControl_Resultados.SelectedIndex = 0;

                listBoxControl_Resultados.SelectedIndexChanged += ListBoxControl_Resultados_SelectedIndexChanged;
            }
        }
    }
}
