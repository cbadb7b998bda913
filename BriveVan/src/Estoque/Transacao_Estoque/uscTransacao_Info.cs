// Written from its callers (uscTransacao_Estoque_Ajuste_Saldo and uscTransacao_Estoque_Transferencia): no part holds
// the strip that shows how far a stock transaction has run: how many items it holds, how many were processed and how
// many are pending, and the percentage done.
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Negocios.Estoque.Transacao_Estoque;

namespace BriveVan.Estoque.Transacao_Estoque
{
    public class uscTransacao_Info : XtraUserControl
    {
        private readonly LabelControl labelControl_Itens = new LabelControl { AutoSize = true };
        private readonly LabelControl labelControl_Processados = new LabelControl { AutoSize = true };
        private readonly LabelControl labelControl_Pendentes = new LabelControl { AutoSize = true };
        private readonly ProgressBarControl progressBarControl_Executado = new ProgressBarControl { Width = 160 };

        public uscTransacao_Info()
        {
            FlowLayoutPanel painel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            painel.Controls.AddRange(new Control[] { labelControl_Itens, labelControl_Processados, labelControl_Pendentes, progressBarControl_Executado });
            Controls.Add(painel);
            Carregar(new Negocios.Estoque.Transacao_Estoque.Transacao_Estoque.Trans_Info());
        }

        public void Carregar(Negocios.Estoque.Transacao_Estoque.Transacao_Estoque.Trans_Info info)
        {
            labelControl_Itens.Text = "Itens: " + info.Quantidade_Itens.ToString("N0");
            labelControl_Processados.Text = "Processados: " + info.Quantidade_Itens_Processado.ToString("N0");
            labelControl_Pendentes.Text = "Pendentes: " + info.Quantidade_Itens_Pendentes.ToString("N0");
            progressBarControl_Executado.EditValue = (int)System.Math.Max(0, System.Math.Min(100, info.Percentual_Executado));
        }
    }
}
