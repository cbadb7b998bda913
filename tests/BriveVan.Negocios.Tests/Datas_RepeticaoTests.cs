using System;
using BriveVan.Negocios.Financeiro.Titulo_Repeticao;
using Xunit;

namespace BriveVan.Negocios.Tests
{
    /// <summary>
    /// Due dates of a repeated bill: each repetition is shifted from the original due date, the fixed day
    /// is clamped to the month, and a date that is not a business day is moved.
    /// </summary>
    public class Datas_RepeticaoTests
    {
        private static bool Dia_Util(DateTime d)
        {
            return d.DayOfWeek != DayOfWeek.Saturday && d.DayOfWeek != DayOfWeek.Sunday;
        }

        [Fact]
        public void Monthly_repetitions_shift_from_the_origin_and_keep_the_day_when_the_month_allows()
        {
            DateTime dOrigem = new DateTime(2024, 1, 31);

            Assert.Equal(new DateTime(2024, 2, 29), Datas_Repeticao.Vencimento(dOrigem, Datas_Repeticao.eUnidade.Mes, 1, 1, 0, Datas_Repeticao.eDia_Util.Manter, Dia_Util));
            Assert.Equal(new DateTime(2024, 3, 31), Datas_Repeticao.Vencimento(dOrigem, Datas_Repeticao.eUnidade.Mes, 1, 2, 0, Datas_Repeticao.eDia_Util.Manter, Dia_Util));
            Assert.Equal(new DateTime(2024, 2, 14), Datas_Repeticao.Vencimento(dOrigem, Datas_Repeticao.eUnidade.Semana, 1, 2, 0, Datas_Repeticao.eDia_Util.Manter, Dia_Util));
            // A fixed day 31 falls on the last day of a shorter month.
            Assert.Equal(new DateTime(2025, 2, 28), Datas_Repeticao.Vencimento(new DateTime(2025, 1, 10), Datas_Repeticao.eUnidade.Mes, 1, 1, 31, Datas_Repeticao.eDia_Util.Manter, Dia_Util));
        }

        [Fact]
        public void A_due_date_on_a_weekend_is_postponed_or_brought_forward()
        {
            // 15/06/2024 is a Saturday.
            DateTime dOrigem = new DateTime(2024, 5, 15);

            Assert.Equal(new DateTime(2024, 6, 17), Datas_Repeticao.Vencimento(dOrigem, Datas_Repeticao.eUnidade.Mes, 1, 1, 0, Datas_Repeticao.eDia_Util.Prorrogar, Dia_Util));
            Assert.Equal(new DateTime(2024, 6, 14), Datas_Repeticao.Vencimento(dOrigem, Datas_Repeticao.eUnidade.Mes, 1, 1, 0, Datas_Repeticao.eDia_Util.Antecipar, Dia_Util));
            // Without a calendar the date stays.
            Assert.Equal(new DateTime(2024, 6, 15), Datas_Repeticao.Vencimento(dOrigem, Datas_Repeticao.eUnidade.Mes, 1, 1, 0, Datas_Repeticao.eDia_Util.Prorrogar, null));
        }
    }
}
