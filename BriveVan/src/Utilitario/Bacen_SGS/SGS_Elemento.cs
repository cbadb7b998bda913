/*
 * Pairs one Bacen_SGS row with the user control later built for it.
 */
using System.Data;
using System.Windows.Forms;

namespace BriveVan.Utilitario.Bacen_SGS
{
    public class SGS_Elemento
    {
        public DataRow dataRow { get; set; }
        public UserControl userControl { get; set; }

    }
}
