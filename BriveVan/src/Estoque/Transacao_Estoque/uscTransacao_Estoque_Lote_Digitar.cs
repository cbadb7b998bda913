using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriveVan.Estoque.Transacao_Estoque
{
    /// <summary>
    /// Written from its caller (uscTransacao_Estoque_Ajuste_Saldo, an adjustment that adds stock): the lot number typed
    /// for the entry and its validity (DateTime.MinValue when none is given).
    /// </summary>
    public class uscTransacao_Estoque_Lote_Digitar : XtraUserControl
    {
        private TextEdit textEdit_Lote = new TextEdit { Name = "textEdit_Lote", Dock = DockStyle.Top };
        private DateEdit dateEdit_Validade = new DateEdit { Name = "dateEdit_Validade", Dock = DockStyle.Top };

        public string Lote => textEdit_Lote.Text.Trim();

        public DateTime Validade => dateEdit_Validade.EditValue == null ? DateTime.MinValue : dateEdit_Validade.DateTime;

        public uscTransacao_Estoque_Lote_Digitar()
        {
            // Docked to the top, the last added stands first.
            Controls.AddRange(new Control[] {
                dateEdit_Validade, new LabelControl { Text = "Validade", Dock = DockStyle.Top },
                textEdit_Lote, new LabelControl { Text = "Lote", Dock = DockStyle.Top } });
        }
    }
}
