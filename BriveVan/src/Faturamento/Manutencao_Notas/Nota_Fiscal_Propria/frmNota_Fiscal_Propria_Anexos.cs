using System.Windows.Forms;
using BriveVan.Objetos;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    /// <summary>
    /// An own invoice's attachments on their own (from the invoices grid): the invoice's attachments tab
    /// (uscNota_Fiscal_Propria_Anexos) in a form; closing it answers OK so the grid reloads.
    /// </summary>
    public class frmNota_Fiscal_Propria_Anexos : DevExpress.XtraEditors.XtraForm
    {
        private uscNota_Fiscal_Propria_Anexos myUscAnexos = new uscNota_Fiscal_Propria_Anexos { Dock = DockStyle.Fill };

        public frmNota_Fiscal_Propria_Anexos()
        {
            Text = "Anexos da Nota Fiscal";
            Width = 900;
            Height = 600;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(myUscAnexos);
            FormClosing += (s, e) => DialogResult = DialogResult.OK;
        }

        public void Carregar(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                myUscAnexos.Carregar(objConexao, objNota_Fiscal_Propria);
            }
            finally
            {
                objConexao.Fechar();
            }
        }
    }
}
