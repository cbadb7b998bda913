using System;
using System.Windows.Forms;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using Gravacao = BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Gravacao;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.Inclusao
{
    /// <summary>
    /// PIS block of the item being included: tax situation, base, rate and value.
    /// Loaded with Carregar, written back with Atualizar_Dados, locked with Bloquear (as the sibling blocks of
    /// uscNota_Fiscal_Propria_Inclusao_Item_Detalhe).
    /// </summary>
    public class uscNF_Propria_Item_PIS : XtraUserControl
    {
        private TextEdit textEdit_CST = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_CST" };
        private TextEdit textEdit_BC = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_BC" };
        private TextEdit textEdit_Aliquota = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_Aliquota" };
        private TextEdit textEdit_Valor = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_Valor" };

        public uscNF_Propria_Item_PIS()
        {
            AutoScroll = true;
            // Docked controls are laid out from the last added, so the fields are added bottom first.
            Controls.Add(textEdit_Valor);
            Controls.Add(new Label { Text = "Valor do PIS", Dock = DockStyle.Top });
            Controls.Add(textEdit_Aliquota);
            Controls.Add(new Label { Text = "Alíquota", Dock = DockStyle.Top });
            Controls.Add(textEdit_BC);
            Controls.Add(new Label { Text = "Base de cálculo", Dock = DockStyle.Top });
            Controls.Add(textEdit_CST);
            Controls.Add(new Label { Text = "CST PIS", Dock = DockStyle.Top });
        }

        /// <summary>A value the item does not hold (decimal.MinValue) shows blank.</summary>
        private static object Valor(decimal dValor)
        {
            return dValor == decimal.MinValue ? (object)null : dValor;
        }

        /// <summary>A blank field is zero.</summary>
        private static decimal Numero(TextEdit objCampo)
        {
            return decimal.TryParse(Convert.ToString(objCampo.EditValue), out decimal dValor) ? dValor : 0m;
        }

        public void Carregar(clsNota_Fiscal_Propria_Item objItem)
        {
            textEdit_CST.Text = objItem.CST_PIS_ID;
            textEdit_BC.EditValue = Valor(objItem.PIS_BC_Valor);
            textEdit_Aliquota.EditValue = Valor(objItem.PIS_Aliquota);
            textEdit_Valor.EditValue = Valor(objItem.PIS_Valor);
        }

        public void Atualizar_Dados(Gravacao.Dados objDados)
        {
            objDados.CST_PIS = textEdit_CST.Text.Trim();
            objDados.PIS_BC_Valor = Numero(textEdit_BC);
            objDados.PIS_Aliquota = Numero(textEdit_Aliquota);
            objDados.PIS_Valor = Numero(textEdit_Valor);
        }

        public void Bloquear(bool bBloquear)
        {
            foreach (TextEdit objCampo in new[] { textEdit_CST, textEdit_BC, textEdit_Aliquota, textEdit_Valor })
            {
                objCampo.Properties.ReadOnly = bBloquear;
                objCampo.TabStop = !bBloquear;
            }
        }
    }
}
