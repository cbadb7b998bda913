using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriveVan.Componentes.SQL_Editor
{
    /// <summary>The "Mensagens" output of a query: the server's messages of the last run, read only.</summary>
    public class uscSQL_Editor_Query_Result_Mensagem : UserControl
    {
        private readonly MemoEdit memoEdit_Mensagem = new MemoEdit { Dock = DockStyle.Fill, Name = "memoEdit_Mensagem" };

        public string CALTARIX_Mensagem
        {
            get => memoEdit_Mensagem.Text;
            set => memoEdit_Mensagem.Text = value;
        }

        public uscSQL_Editor_Query_Result_Mensagem()
        {
            memoEdit_Mensagem.Properties.ReadOnly = true;
            Controls.Add(memoEdit_Mensagem);
        }
    }
}
