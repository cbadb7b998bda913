/*
 * Holds one accounting entry for the generators to read. Strings default to empty and the date
 * defaults to `DateTime.MinValue`; the fixed-width output drops the value's sign, while the other
 * two keep it.
 */
using System;

namespace CALTARIX.Bancario.Std.Contabil
{

#region Modelo interno dos lançamentos da integração contábil.

    public class clsLancamento_Contabil
    {
        public decimal Valor { get; set; }
        public DateTime Data { get; set; } = DateTime.MinValue;
        public string Conta_Debito { get; set; } = string.Empty;
        public string Conta_Credito { get; set; } = string.Empty;
        public string Historico_Codigo { get; set; } = string.Empty;
        public string Complemento { get; set; } = string.Empty;
        public string Documento { get; set; } = string.Empty;
    }
    #endregion Modelo interno dos lançamentos da integração contábil.

}
