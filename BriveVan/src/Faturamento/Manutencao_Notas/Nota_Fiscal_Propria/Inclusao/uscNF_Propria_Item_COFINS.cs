/*
 * Four labeled editors carry one item's COFINS figures from clsNota_Fiscal_Propria_Item to the
 * save record. The constructor hands them to Montar in display order, Carregar fills them through
 * Valor, Atualizar_Dados reads them back through Numero into a Gravacao.Dados, and Bloquear passes
 * all four to Travar. The editors are the only state, so edits reach the save record only when
 * Atualizar_Dados runs.
 */
using System.Windows.Forms;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using Gravacao = BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Gravacao;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.Inclusao
{
    /// <summary>
    /// COFINS block of the item being included: tax situation, base, rate and value.
    /// Loaded with Carregar, written back with Atualizar_Dados, locked with Bloquear (as the sibling blocks of
    /// uscNota_Fiscal_Propria_Inclusao_Item_Detalhe).
    /// </summary>
    public class uscNF_Propria_Item_COFINS : uscNF_Propria_Item_Bloco
    {
        private TextEdit textEdit_CST = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_CST" };
        private TextEdit textEdit_BC = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_BC" };
        private TextEdit textEdit_Aliquota = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_Aliquota" };
        private TextEdit textEdit_Valor = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_Valor" };

        public uscNF_Propria_Item_COFINS()
        {
            Montar(
                ("CST COFINS", textEdit_CST),
                ("Base de cálculo", textEdit_BC),
                ("Alíquota", textEdit_Aliquota),
                ("Valor do COFINS", textEdit_Valor));
        }

        /// <summary>
        /// Reads CST_COFINS_ID as text and the three amounts through Valor; the item itself is only
        /// read, never changed.
        /// </summary>
        public void Carregar(clsNota_Fiscal_Propria_Item objItem)
        {
            textEdit_CST.Text = objItem.CST_COFINS_ID;
            textEdit_BC.EditValue = Valor(objItem.COFINS_BC_Valor);
            textEdit_Aliquota.EditValue = Valor(objItem.COFINS_Aliquota);
            textEdit_Valor.EditValue = Valor(objItem.COFINS_Valor);
        }

        /// <summary>
        /// The CST is trimmed and each amount comes from Numero. objDados must already exist, and
        /// its previous COFINS values are replaced.
        /// </summary>
        public void Atualizar_Dados(Gravacao.Dados objDados)
        {
            objDados.CST_COFINS = textEdit_CST.Text.Trim();
            objDados.COFINS_BC_Valor = Numero(textEdit_BC);
            objDados.COFINS_Aliquota = Numero(textEdit_Aliquota);
            objDados.COFINS_Valor = Numero(textEdit_Valor);
        }

        public void Bloquear(bool bBloquear)
        {
            Travar(bBloquear, textEdit_CST, textEdit_BC, textEdit_Aliquota, textEdit_Valor);
        }
    }
}
