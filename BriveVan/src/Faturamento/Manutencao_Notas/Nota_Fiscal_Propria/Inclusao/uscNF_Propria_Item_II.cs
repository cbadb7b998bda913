/*
 * Five labeled editors carry one item's import-tax figures from clsNota_Fiscal_Propria_Item to
 * Gravacao.Dados. The constructor hands them to Montar in display order, Carregar fills all five
 * through Valor, Atualizar_Dados reads each back through Numero into the save record, and Bloquear
 * hands all of them to Travar. The block has no text field and no subset lock, so every entry, the
 * II value included, stays as editable as Bloquear leaves it.
 */
using System.Windows.Forms;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using Gravacao = BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Gravacao;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.Inclusao
{
    /// <summary>
    /// Import tax (II) block of the item being included: customs value, base, customs expenses, IOF and value.
    /// Loaded with Carregar, written back with Atualizar_Dados, locked with Bloquear (as the sibling blocks of
    /// uscNota_Fiscal_Propria_Inclusao_Item_Detalhe).
    /// </summary>
    public class uscNF_Propria_Item_II : uscNF_Propria_Item_Bloco
    {
        private TextEdit textEdit_Valor_Aduaneiro = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_Valor_Aduaneiro" };
        private TextEdit textEdit_BC = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_BC" };
        private TextEdit textEdit_Despesas = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_Despesas" };
        private TextEdit textEdit_IOF = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_IOF" };
        private TextEdit textEdit_Valor = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_Valor" };

        public uscNF_Propria_Item_II()
        {
            Montar(
                ("Valor aduaneiro", textEdit_Valor_Aduaneiro),
                ("Base de cálculo", textEdit_BC),
                ("Despesas aduaneiras", textEdit_Despesas),
                ("IOF", textEdit_IOF),
                ("Valor do II", textEdit_Valor));
        }

        /// <summary>
        /// Item properties and editors pair one to one, each amount going through Valor; the item
        /// is only read.
        /// </summary>
        public void Carregar(clsNota_Fiscal_Propria_Item objItem)
        {
            textEdit_Valor_Aduaneiro.EditValue = Valor(objItem.II_Valor_Aduaneiro);
            textEdit_BC.EditValue = Valor(objItem.II_BC_Valor);
            textEdit_Despesas.EditValue = Valor(objItem.II_Valor_Despesas_Aduaneiras);
            textEdit_IOF.EditValue = Valor(objItem.II_Valor_IOF);
            textEdit_Valor.EditValue = Valor(objItem.II_Valor);
        }

        /// <summary>
        /// Every entry is copied back as typed, the II value included. Nothing here derives the
        /// base or the value from the customs value, the expenses or the IOF.
        /// </summary>
        public void Atualizar_Dados(Gravacao.Dados objDados)
        {
            objDados.II_Valor_Aduaneiro = Numero(textEdit_Valor_Aduaneiro);
            objDados.II_BC_Valor = Numero(textEdit_BC);
            objDados.II_Valor_Despesas_Aduaneiras = Numero(textEdit_Despesas);
            objDados.II_Valor_IOF = Numero(textEdit_IOF);
            objDados.II_Valor = Numero(textEdit_Valor);
        }

        public void Bloquear(bool bBloquear)
        {
            Travar(bBloquear, textEdit_Valor_Aduaneiro, textEdit_BC, textEdit_Despesas, textEdit_IOF, textEdit_Valor);
        }
    }
}
