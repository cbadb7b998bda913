/*
 * Adds to the partial clsNFe class a helper that turns a text value into a decimal using fixed
 * invariant-culture rules.
 */
using CALTARIX.Dominio.Std;
using CALTARIX.NFe.Schemas;
using CALTARIX.Sql;
using BriveVan.DSW.estruturas;
using BriveVan.DSW.Objetos;
using CALTARIXLib.Principal;
using CALTARIXLib.Utilitarios;
using StringLib;
using System.Globalization;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Linq;
using CALTARIX.FCI.Std;
using CALTARIX.NFe.Schemas.Std;
using CALTARIX.Dominio.Internet.Receita;
using NFe = CALTARIX.NFe.Schemas.Std.NFe;

namespace BriveVan.Objetos.NFe
{
    public partial class clsNFe : ClasseBase
    {
        private static decimal Pegar_Decimal_Invariante(string sValor)
        {
            // With invariant culture, "." is the decimal point and "," a group separator, so
            // "1,234.5" gives 1234.5 and "12,5" gives 125.
            if (!decimal.TryParse(sValor, NumberStyles.Any, CultureInfo.InvariantCulture, out decimal result))
                result = 0;

            // Null, empty or unparseable text returns 0, so callers cannot tell a failed parse
            // from a real zero.
            return result;
        }
    }
}
