using System.Reflection;
using BriveVan.Cadastros.Producao.Manutencao_Regras_Atribuicao_MP;
using Xunit;

namespace BriveVan.Tests
{
    /// <summary>
    /// The material-assignment rule editor (frmRegra_Atribuicao_MP), opened for a new rule as frmRegras_Atribuicao_MP's
    /// "Novo" opens it: with no Carregar, the criteria the user adds must still show in the criteria grid.
    /// </summary>
    public class ProducaoRegraAtribuicaoMPTests
    {
        static T Campo<T>(object obj, string sNome)
        {
            return (T)obj.GetType().GetField(sNome, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(obj);
        }

        [Fact]
        public void Regra_nova_mostra_o_criterio_adicionado_na_grade()
        {
            using (var frm = new frmRegra_Atribuicao_MP())
            {
                // the handler of the "Adicionar" button of the criteria group
                typeof(frmRegra_Atribuicao_MP).GetMethod("Adicionar_Criterio", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, null);

                Assert.Equal(1, Campo<DevExpress.XtraGrid.Views.Grid.GridView>(frm, "gridView_Criterios").RowCount);
            }
        }
    }
}
