/*
 * Writes one "9900" line naming a record type and how many lines of that type the file holds. The
 * constructor is the only way to set these two values.
 */
using System;

namespace CALTARIX.FCI.Std.Bloco_9
{
    /// <summary>
    /// Informa a quantidade de registros em cada registro do FCI
    /// </summary>
    class clsReg_9900
    {
        private String myTIPO_REGISTRO = "9900";
        private String myTIPO_REGISTRO_SER_TOTALIZADO = String.Empty;
        private int myQUANTIDADE_LINHAS_REGISTRO_ANTERIOR = 0;

        public clsReg_9900(String sTIPO_REGISTRO_SER_TOTALIZADO, int iQUANTIDADE_LINHAS_REGISTRO)
        {
            myTIPO_REGISTRO_SER_TOTALIZADO = sTIPO_REGISTRO_SER_TOTALIZADO;
            myQUANTIDADE_LINHAS_REGISTRO_ANTERIOR = iQUANTIDADE_LINHAS_REGISTRO;
        }
        
        public override string ToString()
        {
            System.Text.StringBuilder registro = new System.Text.StringBuilder();
            // Output has three fields, as in "9900|5020|3" for three goods records.
            return registro.AppendFormat("{0}|{1}|{2}", myTIPO_REGISTRO, myTIPO_REGISTRO_SER_TOTALIZADO, myQUANTIDADE_LINHAS_REGISTRO_ANTERIOR.ToString()).ToString();
        }
    }
}
