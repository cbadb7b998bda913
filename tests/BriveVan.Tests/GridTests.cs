using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BriveVan.Faturamento.Manutencao_Faturamento;
using DevExpress.XtraGrid;
using Xunit;

namespace BriveVan.Tests
{
    /// <summary>
    /// A grid screen given its rows (the numbering-gap chooser, which lists the skipped numbers handed to it): the grid shows
    /// each row under the columns' captions, takes no typing where the screen made it read-only, and a row the user picks in
    /// it and double-clicks is the one the screen hands back.
    /// </summary>
    public class GridTests
    {
        [Fact]
        public void A_grade_mostra_as_linhas_dadas_e_a_linha_escolhida_volta()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Numero", typeof(int));
            dt.Columns.Add("Motivo", typeof(string));
            dt.Rows.Add(101, "Cancelada");
            dt.Rows.Add(105, "Saltado");

            using (var frm = new frmSalto_Numeracao_Escolher(dt, "NF 110"))
            {
                frm.Show();
                Application.DoEvents();
                var grade = frm.Controls.OfType<GridControl>().Single();
                var tabela = grade.Controls.OfType<DataGridView>().Single();

                Assert.Equal(new[] { "Numero", "Motivo" }, tabela.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                Assert.Equal(new[] { "101", "105" }, tabela.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].FormattedValue));
                Assert.Equal("Saltado", tabela.Rows[1].Cells[1].FormattedValue);

                tabela.CurrentCell = tabela.Rows[1].Cells[1];
                Assert.False(tabela.BeginEdit(true));

                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tabela, new object[] { System.EventArgs.Empty });
                Assert.Equal(DialogResult.OK, frm.DialogResult);
                Assert.Equal(105, frm.Numero_Escolhido);
            }
        }
    }
}
