/*
 * Holds a Hifs_ID integer paired with a Historico text, with no behavior.
 */
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Negocios.Fiscal.Impostos
{
    public class Calculo_Tributario_Memo
    {
        public int Hifs_ID { get; set; }
        public string Historico { get; set; }
    }
}
