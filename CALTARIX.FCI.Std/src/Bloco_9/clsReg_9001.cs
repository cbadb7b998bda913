/*
 * Writes the record that opens block 9: the type "9001" alone, with no separator and no other
 * fields.
 */
using System;

namespace CALTARIX.FCI.Std.Bloco_9
{
    /// <summary>
    /// Informa o início do bloco 9
    /// </summary>
    public class clsReg_9001
    {
        private String myTIPO_REGISTRO = "9001";
        public override string ToString()
        {
            System.Text.StringBuilder registro = new System.Text.StringBuilder();
            return registro.AppendFormat("{0}", myTIPO_REGISTRO).ToString();
        }
    }
}
