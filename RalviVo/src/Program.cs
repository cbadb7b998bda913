/*
 * Starts the desktop application. It stops early when key loading returns anything, fills the
 * global build date, assembly details and title, and then runs the main form on an STA thread.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using BriveVan.Global;

namespace RalviVo
{
    // Missing from the first commit: the start of the connections editor.
    static class Program
    {
        [STAThread]
        static void Main()
        {
            if (GlobalUtil.LoadKeys(AppDomain.CurrentDomain.BaseDirectory) != null) return;

            GlobalUtil.Data_Compilacao = new DateTime(2026, 9, 28, 18, 0, 0);
            GlobalUtil.Carregar_Assembly_Info(Assembly.GetEntryAssembly());
            // Carregar_Assembly_Info must run first, because the title is read from what it
            // loaded.
            GlobalUtil.Titulo_Sistema = GlobalUtil.Assembly_ProductTitle;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Runs last, because the form's constructor puts Titulo_Sistema and Compilacao into
            // its caption.
            Application.Run(new mdiPrincipal());
        }
    }
}
