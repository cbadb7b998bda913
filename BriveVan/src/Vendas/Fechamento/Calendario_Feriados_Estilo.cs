using System;
using DevExpress.XtraEditors.Calendar;
using BriveVan.Negocios.Vendas;

namespace BriveVan
{
    /// <summary>
    /// Marks the holidays of the branch's calendar as holidays in a date editor's calendar (with
    /// HighlightHolidays they show highlighted), so the due dates of installments avoid them. Used by the
    /// sale closing (uscFechamento_Venda_A_Prazo) and the billing installment editor (frmPedido_Parcela_Editar).
    /// </summary>
    public class Calendario_Feriados_Estilo : ICalendarCellStyleProvider
    {
        private readonly Vencimento_Dia_Util myCalendario;

        public Calendario_Feriados_Estilo(Vencimento_Dia_Util calendario)
        {
            myCalendario = calendario;
        }

        public void UpdateStyle(CalendarCellStyle cell)
        {
            if (myCalendario == null) return;
            cell.IsHoliday = myCalendario.Datas.Contains(cell.Date.Date);
        }
    }
}
