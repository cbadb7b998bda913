using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.Inclusao
{
    /// <summary>
    /// What the tax blocks of the item being included share (uscNF_Propria_Item_IPI, _PIS, _COFINS, _II, _IBSCBS): their
    /// fields one under the other, each under its label; the item's values shown and read back; fields locked read only.
    /// </summary>
    public class uscNF_Propria_Item_Bloco : XtraUserControl
    {
        protected uscNF_Propria_Item_Bloco()
        {
            AutoScroll = true;
        }

        /// <summary>
        /// Lays the fields out top to bottom, each under its label. Docked controls are laid out from the last added, so
        /// they are added bottom first.
        /// </summary>
        protected void Montar(params (string sRotulo, TextEdit objCampo)[] campos)
        {
            for (int i = campos.Length - 1; i >= 0; i--)
            {
                Controls.Add(campos[i].objCampo);
                Controls.Add(new Label { Text = campos[i].sRotulo, Dock = DockStyle.Top });
            }
        }

        /// <summary>A value the item does not hold (decimal.MinValue) shows blank.</summary>
        protected static object Valor(decimal dValor)
        {
            return dValor == decimal.MinValue ? (object)null : dValor;
        }

        /// <summary>A blank field is zero.</summary>
        protected static decimal Numero(TextEdit objCampo)
        {
            return decimal.TryParse(Convert.ToString(objCampo.EditValue), out decimal dValor) ? dValor : 0m;
        }

        /// <summary>Makes the fields read only (true) or editable (false).</summary>
        protected static void Travar(bool bTravar, params TextEdit[] campos)
        {
            foreach (TextEdit objCampo in campos)
            {
                objCampo.Properties.ReadOnly = bTravar;
                objCampo.TabStop = !bTravar;
            }
        }
    }
}
