using System.ComponentModel;
using System.Windows.Forms;

namespace BriveVan.Componentes.Util
{
    internal class DesignTimeHelper
    {
        /// <summary>
        /// Verifica se o componente está sendo executado em modo de design.
        /// </summary>
        /// <param name="ctrl">O componente a ser verificado.</param>
        /// <returns>True se o componente estiver em modo de design; caso contrário, false.</returns>
        public static bool IsInDesignMode(Control ctrl)
        {
            // LicenseManager covers calls from a constructor, before Site is assigned.
            // Site.DesignMode covers later calls. A null Site yields false.
            return LicenseManager.UsageMode == LicenseUsageMode.Designtime
                || ctrl.Site?.DesignMode == true;
        }
    }
}
