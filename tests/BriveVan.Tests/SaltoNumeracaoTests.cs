/*
 * Drives the numbering-gap chooser form as a user would, with no dialog loop. It focuses a grid
 * row, clicks each button through the form's private fields and checks DialogResult and
 * Numero_Escolhido after each click. One form instance handles all three clicks, so each assertion
 * reads the state left by the latest click.
 */
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using BriveVan.Faturamento.Manutencao_Faturamento;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace BriveVan.Tests
{
    /// <summary>
    /// The numbering-gap chooser that "Gerar DFe" opens for a single note (uscManutencao_Faturamento_Notas): the marked
    /// row's number goes back to the generation, "next number" hands back 0 (no reuse), cancelling aborts.
    /// </summary>
    public class SaltoNumeracaoTests
    {
        /// <summary>
        /// Reads a private instance field by name through reflection. The names passed in must
        /// match the form's field names exactly, or GetField returns null and the cast or GetValue
        /// throws.
        /// </summary>
        static T Campo<T>(object objeto, string sNome)
        {
            return (T)objeto.GetType().GetField(sNome, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(objeto);
        }

        static DataTable Numeros()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Numero", typeof(int));
            dt.Columns.Add("Motivo", typeof(string));
            // Two candidate numbers, so row handle 1 is the second row, 105.
            dt.Rows.Add(101, "Cancelada");
            dt.Rows.Add(105, "Saltado");
            return dt;
        }

        [Fact]
        public void Escolher_devolve_o_numero_marcado_ou_zero_para_o_proximo()
        {
            using (var frm = new frmSalto_Numeracao_Escolher(Numeros(), "NF 110"))
            {
                frm.Show();
                // Focusing row 1 before clicking "Reaproveitar" is what makes 105 the expected
                // choice rather than 101.
                Campo<GridView>(frm, "gridView_Numeros").FocusedRowHandle = 1;
                Campo<SimpleButton>(frm, "simpleButton_Reaproveitar").PerformClick();
                Assert.Equal(DialogResult.OK, frm.DialogResult);
                Assert.Equal(105, frm.Numero_Escolhido);

                Campo<SimpleButton>(frm, "simpleButton_Proximo").PerformClick();
                Assert.Equal(DialogResult.OK, frm.DialogResult);
                Assert.Equal(0, frm.Numero_Escolhido);

                Campo<SimpleButton>(frm, "simpleButton_Cancelar").PerformClick();
                Assert.Equal(DialogResult.Cancel, frm.DialogResult);
            }
        }
    }
}
