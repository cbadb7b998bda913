/*
 * Holds the three control values that open every record built on it: a bank code starting as
 * "001", a batch number starting at 0 and a record-type string starting as "0". clsHeader_Lote_J
 * inherits them and writes them first in its ToString, with requested widths 3, 4 and 1.
 */
namespace CALTARIX.Bancario.CNAB.BB.SISPAG.C240
{
    public class clsControle
    {
        private string myControle_Codigo_BB = "001";

        private int myControle_Lote = 0;

        private string myControle_Registro = "0";

        public string Controle_Codigo_BB
        {
            get
            {
                return myControle_Codigo_BB;
            }
            set
            {
                myControle_Codigo_BB = value;
            }
        }

        public int Controle_Lote
        {
            get
            {
                return myControle_Lote;
            }
            set
            {
                myControle_Lote = value;
            }
        }

        public string Controle_Registro
        {
            get
            {
                return myControle_Registro;
            }
            set
            {
                myControle_Registro = value;
            }
        }
    }
}
