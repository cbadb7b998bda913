/*
 * Shows a temporary toast over a control's form and keeps one toast from this method at a time: a
 * new call closes the previous toast before showing its own. Calls from other threads are sent
 * back to the control's UI thread.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace BriveVan.Componentes.Extensoes
{
    public static class System_Windows_Forms__Control_Toast
    {

        public const int cntToast_Segundos_Padrao = 2;

        private static BriveVan.Componentes.CALTARIXToast.frmToast myToast_Atual;

        public static void CALTARIX_Exibir_Toast(this Control controle, string sMensagem, int iSegundos = cntToast_Segundos_Padrao)
        {
            // BeginInvoke queues the same call on the UI thread and returns at once. Without a
            // created handle, the call runs on the current thread.
            if (controle != null && controle.IsHandleCreated && controle.InvokeRequired)
            {
                controle.BeginInvoke((System.Action)(() => CALTARIX_Exibir_Toast(controle, sMensagem, iSegundos)));
                return;
            }

            bool bAtual = myToast_Atual != null && !myToast_Atual.IsDisposed;
            if (bAtual)
            {
                myToast_Atual.Close();
            }

            // The toast covers the client area of the control's form when that form is visible and
            // not minimised, otherwise the primary screen's working area. A null control, or one
            // outside any form, falls back to the active form.
            var form = controle?.FindForm() ?? Form.ActiveForm;

            System.Drawing.Rectangle workArea;
            if (form != null && form.Visible && form.WindowState != FormWindowState.Minimized)
            {
                workArea = form.RectangleToScreen(form.ClientRectangle);
            }
            else
            {
                workArea = Screen.PrimaryScreen.WorkingArea;
            }

            var t = new BriveVan.Componentes.CALTARIXToast.frmToast();
            t.Preparar(sMensagem, iSegundos, workArea);
            // Clears the field only if this toast is still the current one, so closing an older
            // toast does not forget a newer one.
            t.FormClosed += (s, e) =>
            {
                if (ReferenceEquals(myToast_Atual, t))
                {
                    myToast_Atual = null;
                }
            };
            myToast_Atual = t;
            t.Show();
        }
    }
}
