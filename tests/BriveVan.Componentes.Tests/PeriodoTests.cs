/*
 * Checks the CALTARIXPeriodo date range picker. Its shortcut combo sets whole-day ranges, typing a
 * date by hand switches the shortcut back to custom and drops the time, and unchecking the period
 * clears both dates and disables the editors. Both dates are compared against DateTime.Today, so
 * the expected values follow the current clock.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

namespace BriveVan.Componentes.Tests
{
    /// <summary>The period picker: its shortcut ranges, a date typed by hand, and the unchecked state.</summary>
    public class PeriodoTests
    {
        [Fact]
        public void Shortcuts_set_whole_day_ranges_and_a_typed_date_turns_the_shortcut_back_to_custom()
        {
            // The thread culture is switched for the test and restored in finally, so other tests
            // keep their own culture.
            CultureInfo objCultura = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");   // the program's culture
            try
            {
                using (var frm = new Form())
                {
                    var objPeriodo = new CALTARIXPeriodo.CALTARIXPeriodo();
                    frm.Controls.Add(objPeriodo);
                    frm.Show();   // Load fills the shortcuts and wires the editors
                    var objAtalho = (ComboBoxEdit)objPeriodo.Controls.Find("comboBoxEdit_PreSet", true)[0];
                    DateTime dHoje = DateTime.Today;

                    // The range starts at midnight 30 days back and ends at the last second of
                    // today: today + 1 day − 1 s gives 23:59:59.
                    objAtalho.SelectedIndex = 8;   // -30 dias <=> hoje
                    Assert.Equal(dHoje.AddDays(-30), objPeriodo.CALTARIX_Data_Inicial);
                    Assert.Equal(dHoje.AddDays(1).AddSeconds(-1), objPeriodo.CALTARIX_Data_Final);

                    // The month runs from the 1st at 00:00 to the last day at 23:59:59.
                    objAtalho.SelectedIndex = 3;   // esse mês
                    Assert.Equal(new DateTime(dHoje.Year, dHoje.Month, 1), objPeriodo.CALTARIX_Data_Inicial);
                    Assert.Equal(new DateTime(dHoje.Year, dHoje.Month, DateTime.DaysInMonth(dHoje.Year, dHoje.Month), 23, 59, 59), objPeriodo.CALTARIX_Data_Final);

                    objAtalho.SelectedIndex = 2;   // essa semana: domingo a sábado
                    Assert.Equal(DayOfWeek.Sunday, objPeriodo.CALTARIX_Data_Inicial.DayOfWeek);
                    // The week runs Sunday to Saturday, six days apart by date.
                    Assert.Equal(6, (objPeriodo.CALTARIX_Data_Final.Date - objPeriodo.CALTARIX_Data_Inicial).Days);

                    // Typing 15:30 on a date sets the combo back to index 0, and
                    // CALTARIX_Data_Inicial keeps only the date part, at midnight.
                    objPeriodo.CALTARIX_Controle_Data_Inicial.DateTime = new DateTime(2024, 2, 10, 15, 30, 0);
                    Assert.Equal(0, objAtalho.SelectedIndex);   // customizado
                    Assert.Equal(new DateTime(2024, 2, 10), objPeriodo.CALTARIX_Data_Inicial);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = objCultura;
            }
        }

        [Fact]
        public void An_unchecked_period_gives_no_dates_and_checking_it_applies_today()
        {
            using (var frm = new Form())
            {
                var objPeriodo = new CALTARIXPeriodo.CALTARIXPeriodo();
                frm.Controls.Add(objPeriodo);
                frm.Show();

                // Unchecked, both dates read as default(DateTime) and the editors are disabled.
                objPeriodo.CALTARIX_Data_Preenchida = false;
                Assert.Equal(default(DateTime), objPeriodo.CALTARIX_Data_Inicial);
                Assert.Equal(default(DateTime), objPeriodo.CALTARIX_Data_Final);
                Assert.False(objPeriodo.CALTARIX_Controle_Data_Inicial.Enabled);

                // Checking it again re-enables both editors and sets both dates to today.
                objPeriodo.CALTARIX_Data_Preenchida = true;
                Assert.True(objPeriodo.CALTARIX_Controle_Data_Final.Enabled);
                Assert.Equal(DateTime.Today, objPeriodo.CALTARIX_Controle_Data_Inicial.DateTime.Date);
                Assert.Equal(DateTime.Today, objPeriodo.CALTARIX_Controle_Data_Final.DateTime.Date);
            }
        }
    }
}
