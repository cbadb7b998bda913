using System.Configuration;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace GallaNia
{
    // Missing from the first commit (written from frmListagem and frmAlreraizar): the local count
    // database's connection, read from the program's settings (App.config), and the question box.
    static class Util
    {
        public static string String_Conexao => ConfigurationManager.ConnectionStrings["GallaNia"].ConnectionString;

        internal static class Mensagem
        {
            public static DialogResult Exibir_Pergunta_Sim_Nao(string sMensagem)
            {
                return XtraMessageBox.Show(sMensagem, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
        }
    }
}
