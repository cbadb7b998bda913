/*
 * Checks the column builder of the cash flow's detail tree by running it on a bare TreeList and
 * reading back each column's ColunaMetaDado tag and caption. One case cuts actual weeks and stops
 * them at the reference day; the other starts projected quarters on it. The time of day on the
 * reference is dropped.
 */
using System;
using System.Linq;
using BriveVan.Financeiro.Fluxo_Caixa;
using BriveVan.Objetos;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using Xunit;

namespace BriveVan.Tests
{
    /// <summary>
    /// The cash flow's detail tree (uscFluxo_Caixa_Detalhe_TreeList_Util): a period is cut into week (Monday to
    /// Sunday) or quarter columns, the edge columns shortened to the period, the actual ones ending on the day of
    /// reference and the forecast ones starting on it.
    /// </summary>
    public class FluxoCaixaColunasTests
    {
        /// <summary>
        /// The result is copied with ToArray before the using disposes the TreeList, so the columns
        /// are read while they still exist. The cash flow is built with a null session.
        /// </summary>
        private static (ColunaMetaDado Meta, string Titulo)[] Colunas(Action<uscFluxo_Caixa_Detalhe_TreeList_Util> actCriar)
        {
            using (TreeList objTreeList = new TreeList())
            {
                actCriar(new uscFluxo_Caixa_Detalhe_TreeList_Util(objTreeList, new clsFluxo_Caixa((clsSessao)null)));
                return objTreeList.Columns.Cast<TreeListColumn>().Select(c => ((ColunaMetaDado)c.Tag, c.Caption)).ToArray();
            }
        }

        [Fact]
        public void Semanas_realizadas_vao_de_segunda_a_domingo_e_param_na_data_de_referencia()
        {
            // The period starts on Wednesday the 6th, so the first week is cut to 6–10. The next
            // runs from Monday 11 to Sunday 17. The reference, 15:00 on Wednesday the 20th, ends
            // the last column at 18–20, and no column is made after the 20th although the period
            // runs to the 31st.
            var colunas = Colunas(u => u.Criar_Colunas_Semanas_Realizado(new DateTime(2027, 1, 6), new DateTime(2027, 1, 31), new DateTime(2027, 1, 20, 15, 0, 0)));

            Assert.Equal(new[] { new DateTime(2027, 1, 6), new DateTime(2027, 1, 11), new DateTime(2027, 1, 18) }, colunas.Select(c => c.Meta.Data));
            Assert.Equal(new[] { new DateTime(2027, 1, 10), new DateTime(2027, 1, 17), new DateTime(2027, 1, 20) }, colunas.Select(c => c.Meta.Data_Fim));
            Assert.All(colunas, c => Assert.Equal(ColunaMetaDado.eTipo.Dados_Realizado, c.Meta.Tipo));
            // The left arrow marks an actual column; the caption gives day/month for both ends,
            // with the year once at the end.
            Assert.Equal("← 06/01 a 10/01/2027", colunas[0].Titulo);
        }

        [Fact]
        public void Trimestres_previstos_comecam_na_data_de_referencia_e_so_o_parcial_mostra_as_datas()
        {
            // The reference, 9:30 on 10 May, falls in the second quarter. No first-quarter column
            // is made, the second starts on 10 May, and the third and fourth are whole.
            var colunas = Colunas(u => u.Criar_Colunas_Trimestres_Previsto(new DateTime(2027, 1, 1), new DateTime(2027, 12, 31), new DateTime(2027, 5, 10, 9, 30, 0)));

            Assert.Equal(new[] { new DateTime(2027, 5, 10), new DateTime(2027, 7, 1), new DateTime(2027, 10, 1) }, colunas.Select(c => c.Meta.Data));
            Assert.Equal(new[] { new DateTime(2027, 6, 30), new DateTime(2027, 9, 30), new DateTime(2027, 12, 31) }, colunas.Select(c => c.Meta.Data_Fim));
            // Only the cut quarter shows its dates, and the arrow points right on projected
            // columns.
            Assert.Equal(new[] { "2º tri/2027 (10/05 a 30/06) →", "3º tri/2027 →", "4º tri/2027 →" }, colunas.Select(c => c.Titulo));
            Assert.All(colunas, c => Assert.Equal(ColunaMetaDado.ePeriodo.Trimestre, c.Meta.Periodo));
        }
    }
}
