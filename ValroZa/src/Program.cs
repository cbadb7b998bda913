using System;
using System.Reflection;
using System.Windows.Forms;
using BriveVan.Global;

namespace ValroZa
{
    // Missing from the first commit: the start of the administration tool. frmPrincipal opens on
    // its logon panel (Login/uscLogin), which reaches CALTARIXAdmin through keys.xml.
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Exception ex = GlobalUtil.LoadKeys(AppDomain.CurrentDomain.BaseDirectory);
            if (ex != null)
            {
                MessageBox.Show("Não foi possível ler " + GlobalUtil.cntArquivo_Chaves + ". " + ex.Message, "BrinoBex", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            GlobalUtil.Carregar_Assembly_Info(Assembly.GetEntryAssembly());
            GlobalUtil.Titulo_Sistema = GlobalUtil.Assembly_ProductTitle;

            Application.Run(new frmPrincipal());
        }
    }
}
