/*
 * Handles two Help ribbon commands of the main MDI window: one opens the client area as a child
 * form, the other shows a notice and then starts an executable from the application's base folder.
 * Each runs its work between Util.Trabalho.Iniciar(true) and Util.Trabalho.Descansar().
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace BriveVan
{
    public static class mdiPrincipal_Ribbon_Ajuda
    {
        #region Portal do Cliente

        internal static void BarButtonItem_Portal_ItemClick(mdiPrincipal mdiPrincipal)
        {
            Util.Trabalho.Iniciar(true);
            
            Util.Abrir_Formulario_Filho(mdiPrincipal, "_Painel_Controle.Area_Cliente", "frmArea_Cliente", false);

            Util.Trabalho.Descansar();
        }

        #endregion

        #region Acesso Remoto

        internal static void BarButtonItem_Acesso_Remoto_ItemClick(mdiPrincipal mdiPrincipal)
        {
            Util.Mensagem.Exibir_Informacao(string.Format(Idiomas.Mensagens_Telas.mdiPrincipal___Acesso_Remoto_Info, Environment.NewLine));

            Util.Trabalho.Iniciar(true);
            
            Process oExeRemoto = new Process();

            oExeRemoto.StartInfo.FileName = AppDomain.CurrentDomain.BaseDirectory + "\\CALTARIXRemoto.exe";
            oExeRemoto.StartInfo.UseShellExecute = false;
            oExeRemoto.StartInfo.RedirectStandardOutput = true;
            oExeRemoto.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
            oExeRemoto.StartInfo.CreateNoWindow = false;

            try
            {
                oExeRemoto.Start();
                // After a successful start the calling thread sleeps 5 seconds; finally calls
                // Descansar whether Start succeeds or throws.
                Thread.Sleep(5000);
            }
            catch
            {
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
        }
        #endregion
    }

}
