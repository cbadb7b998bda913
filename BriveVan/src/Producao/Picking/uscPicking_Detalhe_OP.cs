using System.Windows.Forms;
using BriveVan.Objetos;

namespace BriveVan.Producao.Picking
{
    /// <summary>
    /// Written from its caller (frmOP_Picking, its details panel): the order and the programming read at the picking
    /// counter. Carregar shows, read-only, the programming loaded by the caller: its order number, product, sequence
    /// and quantity.
    /// </summary>
    public class uscPicking_Detalhe_OP : UserControl
    {
        private readonly DevExpress.XtraEditors.LabelControl labelControl_OP = new DevExpress.XtraEditors.LabelControl { Dock = DockStyle.Top, Name = "labelControl_OP" };
        private readonly DevExpress.XtraEditors.LabelControl labelControl_Produto = new DevExpress.XtraEditors.LabelControl { Dock = DockStyle.Top, Name = "labelControl_Produto" };
        private readonly DevExpress.XtraEditors.LabelControl labelControl_Programacao = new DevExpress.XtraEditors.LabelControl { Dock = DockStyle.Top, Name = "labelControl_Programacao" };

        public uscPicking_Detalhe_OP()
        {
            labelControl_OP.Appearance.Font = new System.Drawing.Font(Font.FontFamily, 14F, System.Drawing.FontStyle.Bold);
            Controls.Add(labelControl_Programacao);
            Controls.Add(labelControl_Produto);
            Controls.Add(labelControl_OP);
            Name = "uscPicking_Detalhe_OP";
        }

        public void Carregar(clsOrdem_Producao_Programacao objProgramacao)
        {
            clsOrdem_Producao objOP = objProgramacao.Ordem_Producao;
            labelControl_OP.Text = "OP " + objOP.Numero;
            labelControl_Produto.Text = objOP.Produto.Codigo + " - " + objOP.Produto.Descricao;
            labelControl_Programacao.Text = "Programação " + objProgramacao.ID + "  Sequência " + objProgramacao.Sequencia + "  Quantidade " + objProgramacao.Quantidade.ToString("N2");
        }
    }
}
