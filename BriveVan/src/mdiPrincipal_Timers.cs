/*
 * Starts the session background worker on each tick only when it is idle.
 */
namespace BriveVan
{
    public static class mdiPrincipal_Timers
    {
        internal static void timerSessao_Tick(mdiPrincipal mdiPrincipal)
        {
            if (!mdiPrincipal.backgroundWorker_Sessao.IsBusy) mdiPrincipal.backgroundWorker_Sessao.RunWorkerAsync();
        }
   }
}
