using System.ComponentModel;
using System.Windows.Forms;

namespace BriveVan.Componentes.Util {
    internal class DesignTimeHelper {

        /// <summary>
        /// UsageMode covers constructor-time calls, when Site is still null.
        /// </summary>
        public static bool IsInDesignMode(Control ctrl) {
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                return true;

            // also check the site because VS usually sets it
            return ctrl.Site?.DesignMode == true;
        }

    }
}
