using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriveVan.Faturamento.Manutencao_Faturamento
{
    /// <summary>
    /// Observations of the focused order/nota at the foot of the billing grids (uscManutencao_Faturamento_Notas,
    /// uscManutencao_Faturamento_Solicitacoes): the recipient's, the document's and the internal ones, side by side,
    /// for reading only. The grids set them as the focus moves.
    /// </summary>
    public class uscFaturamento_Observacoes : XtraUserControl
    {
        private readonly MemoEdit memoEdit_Destinatario = new MemoEdit();
        private readonly MemoEdit memoEdit_Documento = new MemoEdit();
        private readonly MemoEdit memoEdit_Internas = new MemoEdit();

        public string Obs_Destinatario { get => memoEdit_Destinatario.Text; set => memoEdit_Destinatario.Text = value; }
        public string Obs_Documento { get => memoEdit_Documento.Text; set => memoEdit_Documento.Text = value; }
        public string Obs_Internas { get => memoEdit_Internas.Text; set => memoEdit_Internas.Text = value; }

        public uscFaturamento_Observacoes()
        {
            TableLayoutPanel oTabela = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 2 };
            oTabela.RowStyles.Add(new RowStyle(SizeType.Absolute, 18));
            oTabela.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            string[] sTitulos = { "Observações do Destinatário", "Observações do Documento", "Observações Internas" };
            MemoEdit[] oMemos = { memoEdit_Destinatario, memoEdit_Documento, memoEdit_Internas };
            for (int i = 0; i < oMemos.Length; i++)
            {
                oTabela.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.3F));
                oTabela.Controls.Add(new LabelControl { Text = sTitulos[i] }, i, 0);
                oMemos[i].Dock = DockStyle.Fill;
                oMemos[i].Properties.ReadOnly = true;
                oTabela.Controls.Add(oMemos[i], i, 1);
            }
            this.Controls.Add(oTabela);
        }
    }
}
