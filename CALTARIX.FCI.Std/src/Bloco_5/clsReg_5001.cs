/*
 * Writes the record that opens block 5: the type "5001" alone, with no separator and no other
 * fields.
 */
using System;

namespace CALTARIX.FCI.Std.Bloco_5
{
    /// <summary>
    /// Informa o início do bloco 5
    /// </summary>
    public class clsReg_5001
    {
        private String myTIPO_REGISTRO = "5001";
        
        public override string ToString()
        {
            System.Text.StringBuilder registro = new System.Text.StringBuilder();
            return registro.AppendFormat("{0}", myTIPO_REGISTRO).ToString();
        }
    }
}
