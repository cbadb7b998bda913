/*
 * Five labeled editors carry one item's IPI figures: the CST as text, plus four numbers for the
 * rate, the unit quantity, the unit value and the IPI value. The constructor hands them to Montar
 * in display order. Carregar fills them from clsNota_Fiscal_Propria_Item, Atualizar_Dados writes
 * them into Gravacao.Dados, and Bloquear passes all five to Travar. Travar_Calculados passes only
 * the IPI value, and a later Bloquear(false) reaches that editor too, so the last of these calls
 * decides its state.
 */
using System.Windows.Forms;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using Gravacao = BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Gravacao;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.Inclusao
{
    /// <summary>
    /// IPI block of the item being included: tax situation, rate, value and the per-unit base (qUnid/vUnid).
    /// Loaded with Carregar, written back with Atualizar_Dados, locked with Bloquear (as the sibling blocks of
    /// uscNota_Fiscal_Propria_Inclusao_Item_Detalhe).
    /// </summary>
    public class uscNF_Propria_Item_IPI : uscNF_Propria_Item_Bloco
    {
        private TextEdit textEdit_CST = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_CST" };
        private TextEdit textEdit_Aliquota = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_Aliquota" };
        private TextEdit textEdit_qUnid = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_qUnid" };
        private TextEdit textEdit_vUnid = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_vUnid" };
        private TextEdit textEdit_Valor = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_Valor" };

        public uscNF_Propria_Item_IPI()
        {
            Montar(
                ("CST IPI", textEdit_CST),
                ("Alíquota", textEdit_Aliquota),
                ("Quantidade na unidade (qUnid)", textEdit_qUnid),
                ("Valor por unidade (vUnid)", textEdit_vUnid),
                ("Valor do IPI", textEdit_Valor));
        }

        /// <summary>
        /// CST_IPI_ID is shown exactly as loaded. Only Atualizar_Dados trims it, and it stores it
        /// under a different property name, CST_IPI.
        /// </summary>
        public void Carregar(clsNota_Fiscal_Propria_Item objItem)
        {
            textEdit_CST.Text = objItem.CST_IPI_ID;
            textEdit_Aliquota.EditValue = Valor(objItem.IPI_Aliquota);
            textEdit_qUnid.EditValue = Valor(objItem.IPI_qUnid);
            textEdit_vUnid.EditValue = Valor(objItem.IPI_vUnid);
            textEdit_Valor.EditValue = Valor(objItem.IPI_Valor);
        }

        /// <summary>
        /// All five values go to the save record. The IPI value is taken as it stands in its
        /// editor, even when Travar_Calculados has locked it, and is not recomputed here from the
        /// rate or the unit figures.
        /// </summary>
        public void Atualizar_Dados(Gravacao.Dados objDados)
        {
            objDados.CST_IPI = textEdit_CST.Text.Trim();
            objDados.IPI_Aliquota = Numero(textEdit_Aliquota);
            objDados.IPI_qUnid = Numero(textEdit_qUnid);
            objDados.IPI_vUnid = Numero(textEdit_vUnid);
            objDados.IPI_Valor = Numero(textEdit_Valor);
        }

        public void Bloquear(bool bBloquear)
        {
            Travar(bBloquear, textEdit_CST, textEdit_Aliquota, textEdit_qUnid, textEdit_vUnid, textEdit_Valor);
        }

        /// <summary>The IPI value is calculated: read only.</summary>
        public void Travar_Calculados()
        {
            Travar(true, textEdit_Valor);
        }
    }
}
