/*
 * Displays four read-only money totals side by side; the constructor formats the boxes once, and
 * each Exibir call only copies values in.
 */
using System.Windows.Forms;

namespace BriveVan.Faturamento.Manutencao_Faturamento
{
    public partial class uscCaixa_Recebimento_Totais : DevExpress.XtraEditors.XtraUserControl
    {
        public uscCaixa_Recebimento_Totais()
        {
            InitializeComponent();
            foreach (var c in new DevExpress.XtraEditors.TextEdit[] { textEdit_Total, textEdit_Lancado, textEdit_Saldo, textEdit_Troco })
            {
                // Every box gets the same numeric mask with two decimal places.
                BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(c, false, "#,###,###,##0.00");
                // Read-only and out of the tab order, so values change only through Exibir.
                c.ReadOnly = true;
                c.TabStop = false;
            }
        }

        public void Exibir(BriveVan.Negocios.Faturamento.Caixa.Lancamentos_Recebimento objLancamentos)
        {
            // A null objLancamentos throws here, before any box is updated.
            textEdit_Total.EditValue = objLancamentos.Total;
            textEdit_Lancado.EditValue = objLancamentos.Lancado;
            textEdit_Saldo.EditValue = objLancamentos.Saldo;
            textEdit_Troco.EditValue = objLancamentos.Troco;
        }
    }
}
