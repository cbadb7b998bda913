/*
 * Parses numeric text with invariant-culture rules, giving zero instead of an exception when the
 * text cannot be read as a decimal.
 */
using CALTARIX.Exceptions.Std;
using System;

namespace BriveVan.Objetos.NFe
{
    public partial class clsNFe : ClasseBase
    {
        #region " Variáveis Locais"
        private Decimal Pegar_Decimal_Invariante(String sValor)
        {
            Decimal vlrRetorno;
            // The dot is the decimal point and commas are thousands separators, so "1,234.5" gives
            // 1234.5 and "12,5" gives 125.
            if (!Decimal.TryParse(sValor, System.Globalization.NumberStyles.Any,
                System.Globalization.CultureInfo.InvariantCulture, out vlrRetorno))
            {
                // Null, empty or unparseable input ends up here.
                vlrRetorno = 0;
            }
            return vlrRetorno;
        }
        #endregion
    }
}
