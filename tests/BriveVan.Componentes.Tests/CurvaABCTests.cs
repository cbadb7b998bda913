using System.Data;
using System.Linq;
using System.Reflection;
using Xunit;

namespace BriveVan.Componentes.Tests
{
    /// <summary>The ABC curve: the band each row falls in by the cumulative share before it.</summary>
    public class CurvaABCTests
    {
        [Fact]
        public void Each_row_is_banded_by_the_cumulative_share_before_it()
        {
            using (var objCurva = new CALTARIXAnalyticsABC.CALTARIXAnalyticsABC())   // bands A up to 20%, B up to 50%
            {
                var dtDados = new DataTable();
                dtDados.Columns.Add("Total", typeof(double));
                foreach (double dTotal in new[] { 10d, 10d, 10d, 70d }) dtDados.Rows.Add(dTotal);
                typeof(CALTARIXAnalyticsABC.CALTARIXAnalyticsABC).GetField("myFonte_Dados", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(objCurva, dtDados);

                typeof(CALTARIXAnalyticsABC.CALTARIXAnalyticsABC).GetMethod("Preparar_DataTable", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objCurva, null);

                // cumulative shares 10, 20, 30 and 100: before each row 0, 10, 20 and 30
                Assert.Equal(new[] { "A", "A", "A", "B" }, dtDados.Rows.Cast<DataRow>().Select(r => (string)r["Curva_ABC"]));
            }
        }
    }
}
