/*
 * Click handlers for the help ribbon buttons of the main MDI window, each doing its work between
 * Util.Trabalho.Iniciar and Util.Trabalho.Descansar.
 */
using System;

namespace BriveVan {
  public static class mdiPrincipal_Ribbon_Ajuda {
    internal static void BarButtonItem_Portal_ItemClick(mdiPrincipal mdiPrincipal) {
      /***** Inicio *****/
      Util.Trabalho.Iniciar(true);
      Util.Abrir_Formulario_Filho(mdiPrincipal, "_Painel_Controle.Area_Cliente", "frmArea_Cliente", false);
      /***** Fim *****/
      Util.Trabalho.Descansar();
    }

    internal static void BarButtonItem_Acesso_Remoto_ItemClick(mdiPrincipal mdiPrincipal) {

      /***** Inicio *****/
      Util.Mensagem.Exibir_Informacao(string.Format(Idiomas.Mensagens_Telas.mdiPrincipal___Acesso_Remoto_Info, Environment.NewLine));
      // The informational message is shown first, before the remote access executable is launched
      // from the application's base directory.
      Util.Trabalho.Iniciar(true);

      System.Diagnostics.Process process = new System.Diagnostics.Process();

      process.StartInfo.FileName =
          AppDomain.CurrentDomain.BaseDirectory
          + "\\CALTARIXRemoto.exe";

      process.StartInfo.UseShellExecute = false;
      process.StartInfo.RedirectStandardOutput = true;
      process.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
      process.StartInfo.CreateNoWindow = false;

      // Start failures are swallowed, the five-second pause runs only after a successful start,
      // and finally always calls Descansar.
      try {
        process.Start();
        System.Threading.Thread.Sleep(5000);
      }
      catch {
      }
      finally {
        /***** Fim *****/
        Util.Trabalho.Descansar();
      }
    }
  }
}
