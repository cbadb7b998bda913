/*
 * Exercises the GridView extension methods on a grid bound to a DataTable. It covers adding
 * columns, reading the selected keys as a list and as an SQL IN list, re-selecting rows by key,
 * finding a row by ID, copying the data set, and the checks CALTARIX_Pegar_DataTable_Filtrado
 * makes on its input. The grid must be on a shown form before any selection is read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace BriveVan.Componentes.Tests
{
    /// <summary>The grid extensions every list screen uses, on a grid given a DataTable.</summary>
    public class GridExtensoesTests
    {
        private static DataTable Tabela()
        {
            // The keys include one with an apostrophe, for SQL quoting, and one with mixed letters
            // and digits, for the case-insensitive search.
            var dtb = new DataTable("Clientes");
            dtb.Columns.Add("ID", typeof(string));
            dtb.Columns.Add("Nome", typeof(string));
            dtb.Rows.Add("7", "Ana");
            dtb.Rows.Add("O'Neil", "Bruno");
            dtb.Rows.Add("ab1", "Carla");
            return dtb;
        }

        private static GridView Grade(Form frm, out GridControl objGrid)
        {
            objGrid = new GridControl();
            var objView = new GridView();
            objGrid.MainView = objView;
            frm.Controls.Add(objGrid);
            objView.CALTARIX_Adicionar_Coluna("Código", "ID");
            // The overload with a third argument sets the column width. The two-argument form
            // leaves the width at its default.
            objView.CALTARIX_Adicionar_Coluna("Nome", "Nome", 120);
            objGrid.DataSource = Tabela();
            // Multi-selection must be on, or SelectRow keeps only the last row and the two-key
            // assertions fail.
            objView.OptionsSelection.MultiSelect = true;
            return objView;
        }

        [Fact]
        public void Selected_keys_come_back_as_text_and_as_a_quoted_SQL_IN_list_and_can_be_marked_again()
        {
            using (var frm = new Form())
            {
                GridView objView = Grade(frm, out GridControl objGrid);
                frm.Show();

                Assert.Equal(2, objView.Columns.Count);
                Assert.Equal(120, objView.Columns[1].Width);

                objView.ClearSelection();
                objView.SelectRow(0);
                objView.SelectRow(1);
                Assert.Equal(new List<string> { "7", "O'Neil" }, objView.CALTARIX_Pegar_Chaves("ID"));
                // Every key is wrapped in single quotes and an embedded quote is doubled, so
                // O'Neil becomes 'O''Neil'.
                Assert.Equal("'7','O''Neil'", objView.CALTARIX_Pegar_Chaves_SQL_IN("ID"));

                // Marking by key replaces the earlier selection, so only row handle 2 is left
                // selected.
                objView.CALTARIX_Marcar_Chaves("ID", new List<string> { "ab1" });
                Assert.Equal(new List<int> { 2 }, objView.CALTARIX_Pegar_RowHandles(true));

                // The search ignores case, so "AB1" finds "ab1" at row 2. A miss returns false and
                // sets the row to -1.
                Assert.True(objView.CALTARIX_Procurar_ID("ID", "AB1", out int iLinha));
                Assert.Equal(2, iLinha);
                Assert.False(objView.CALTARIX_Procurar_ID("ID", "99", out iLinha));
                Assert.Equal(-1, iLinha);

                // The copy holds every row in the grid's order.
                DataTable dtbCopia = objView.CALTARIX_Pegar_DataSet().Tables[0];
                Assert.Equal(3, dtbCopia.Rows.Count);
                Assert.Equal("Bruno", dtbCopia.Rows[1]["Nome"]);
            }
        }

        [Fact]
        public void A_filtered_copy_needs_a_grid_bound_to_a_DataTable()
        {
            using (var frm = new Form())
            {
                GridView objView = Grade(frm, out GridControl objGrid);
                frm.Show();

                // A null view throws ArgumentNullException. A view with no data source, or with a
                // source that is not a DataTable, throws InvalidOperationException instead.
                Assert.Throws<ArgumentNullException>(() => ExtGridView.CALTARIX_Pegar_DataTable_Filtrado(null));
                Assert.Throws<InvalidOperationException>(() => new GridView().CALTARIX_Pegar_DataTable_Filtrado());

                objGrid.DataSource = new List<string> { "x" };
                Assert.Throws<InvalidOperationException>(() => objView.CALTARIX_Pegar_DataTable_Filtrado());
            }
        }
    }
}
