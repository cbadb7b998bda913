/*
 * On each timer tick the session background worker is started only if it is not already busy, so
 * runs never overlap.
 */
using DevExpress.XtraBars;
using CALTARIX;
using CALTARIX.Telas;
using BriveVan.Componentes;
using BriveVan.Global;
using BriveVan.Negocios;
using BriveVan.Objetos;
using Util;

namespace BriveVan
{
    public static class mdiPrincipal_Timers
    {

        internal static void timerSessao_Tick(mdiPrincipal mdiPrincipal)
        {
            if (!mdiPrincipal.backgroundWorker_Sessao.IsBusy)
                mdiPrincipal.backgroundWorker_Sessao.RunWorkerAsync();
        }
    }
}
