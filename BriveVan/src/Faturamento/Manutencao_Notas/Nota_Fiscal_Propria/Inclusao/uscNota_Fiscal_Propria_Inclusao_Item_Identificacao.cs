/*
 * Shows the editable identification fields of one invoice item and keeps the read-only total equal
 * to quantity times unit price. Carregar fills the fields from a stored item, and Atualizar_Dados
 * copies unit, CFOP, ICMS rate and technical description into the save data. The myDefinindo flag
 * is the only state shared between Definir_Unitario and the unit price handler, and it lets the
 * handler tell a programmatic set from typing. Every numeric field is read through Numero, so
 * blank or non-numeric text counts as zero.
 */
using System;
using System.Windows.Forms;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using Gravacao = BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Gravacao;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.Inclusao
{
    /// <summary>
    /// Identification block of the item being included: description, unit, CFOP, quantity, unit price, total, ICMS
    /// rate of origin and technical description. The item form reads the description, quantity and unit price it
    /// applies to the item (Descricao_Atual, Quantidade_Atual, Unitario_Atual); a typed unit price raises
    /// Unitario_Alterado, one set by the price block (Definir_Unitario) does not.
    /// </summary>
    public class uscNota_Fiscal_Propria_Inclusao_Item_Identificacao : XtraUserControl
    {
        private TextEdit textEdit_Descricao = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_Descricao" };
        private TextEdit textEdit_Unidade = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_Unidade" };
        private TextEdit textEdit_CFOP = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_CFOP" };
        private TextEdit textEdit_Quantidade = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_Quantidade" };
        private TextEdit textEdit_Unitario = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_Unitario" };
        private TextEdit textEdit_Total = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_Total" };
        private TextEdit textEdit_ICMS_Aliquota = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_ICMS_Aliquota" };
        private MemoEdit memoEdit_Descricao_Tecnica = new MemoEdit { Dock = DockStyle.Fill, Name = "memoEdit_Descricao_Tecnica" };
        /// <summary>
        /// True only while Definir_Unitario writes the unit price. Its finally block returns the
        /// flag to false even if setting EditValue throws, so later typing is still reported.
        /// </summary>
        private bool myDefinindo;

        /// <summary>The user typed a new unit price.</summary>
        public event EventHandler Unitario_Alterado;

        public uscNota_Fiscal_Propria_Inclusao_Item_Identificacao()
        {
            AutoScroll = true;
            // Total is always computed by Totalizar, so it is read-only and skipped by Tab.
            textEdit_Total.Properties.ReadOnly = true;
            textEdit_Total.TabStop = false;
            // Docked controls are laid out from the last added, so the fields are added bottom first.
            Controls.Add(memoEdit_Descricao_Tecnica);
            Controls.Add(new Label { Text = "Descrição técnica", Dock = DockStyle.Top });
            // The list runs from the last field to the first. Each field is added before its
            // label, so on screen every label sits just above its field and Descrição ends up at
            // the top.
            foreach (var (sTitulo, objCampo) in new (string, TextEdit)[] { ("Alíquota de ICMS de origem", textEdit_ICMS_Aliquota), ("Total", textEdit_Total), ("Unitário", textEdit_Unitario), ("Quantidade", textEdit_Quantidade), ("CFOP", textEdit_CFOP), ("Unidade", textEdit_Unidade), ("Descrição", textEdit_Descricao) })
            {
                Controls.Add(objCampo);
                Controls.Add(new Label { Text = sTitulo, Dock = DockStyle.Top });
            }
            // Both quantity and unit price recompute the total, so Total follows whatever text is
            // currently in those two fields.
            textEdit_Quantidade.EditValueChanged += (s, e) => Totalizar();
            textEdit_Unitario.EditValueChanged += (s, e) =>
            {
                Totalizar();
                // Totalizar runs before the event is raised, so a handler that reads Total_Atual
                // already sees the new total.
                if (!myDefinindo) Unitario_Alterado?.Invoke(this, EventArgs.Empty);
            };
        }

        private static decimal Numero(TextEdit objCampo)
        {
            // A null EditValue becomes an empty string, which fails TryParse and gives 0. TryParse
            // uses the current culture, so the decimal separator follows the machine's regional
            // settings.
            return decimal.TryParse(Convert.ToString(objCampo.EditValue), out decimal dValor) ? dValor : 0m;
        }

        private void Totalizar()
        {
            // Example: quantity 3 and unit price 1.255 give 3.765. Math.Round's default rounds
            // halves to even, so this becomes 3.76.
            textEdit_Total.EditValue = Math.Round(Quantidade_Atual * Unitario_Atual, 2);
        }

        /// <summary>
        /// Trimmed, so a description made only of spaces reads as an empty string.
        /// </summary>
        public string Descricao_Atual => textEdit_Descricao.Text.Trim();

        public decimal Quantidade_Atual => Numero(textEdit_Quantidade);

        public decimal Unitario_Atual => Numero(textEdit_Unitario);

        public decimal Total_Atual => Numero(textEdit_Total);

        public decimal ICMS_Aliquota_Atual => Numero(textEdit_ICMS_Aliquota);

        /// <summary>Sets the unit price without raising Unitario_Alterado.</summary>
        public void Definir_Unitario(decimal dUnitario)
        {
            myDefinindo = true;
            try
            {
                textEdit_Unitario.EditValue = dUnitario;
            }
            finally
            {
                myDefinindo = false;
            }
        }

        public void Carregar(clsNota_Fiscal_Propria_Item objItem)
        {
            textEdit_Descricao.Text = objItem.Descricao;
            textEdit_Unidade.Text = objItem.Unidade_Medida_ID;
            textEdit_CFOP.Text = objItem.CFOP_ID;
            textEdit_Quantidade.EditValue = objItem.Quantidade;
            // Goes through Definir_Unitario so that loading an item is not reported as a price the
            // user typed.
            Definir_Unitario(objItem.Valor_Unitario);
            textEdit_ICMS_Aliquota.EditValue = objItem.ICMS_Aliquota;
            memoEdit_Descricao_Tecnica.Text = objItem.Descricao_Tecnica;
            // Runs explicitly at the end, so the total matches the loaded values even if neither
            // change event fired.
            Totalizar();
        }

        public void Atualizar_Dados(Gravacao.Dados objDados)
        {
            // Unit and CFOP are trimmed, but the technical description is copied exactly as typed.
            objDados.Unidade = textEdit_Unidade.Text.Trim();
            objDados.CFOP = textEdit_CFOP.Text.Trim();
            objDados.ICMS_Aliquota = ICMS_Aliquota_Atual;
            objDados.Descricao_Tecnica = memoEdit_Descricao_Tecnica.Text;
        }
    }
}
