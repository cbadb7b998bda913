/*
 * Holds the three leading fields of a CNAB 240 record: bank code (default "637"), batch number and
 * record type. clsRegistro_Detalhe_Seg_Q inherits these fields and writes them first, with widths
 * 3, 4 and 1.
 */
using CALTARIX.Std.Funcoes;

namespace CALTARIX.Bancario.CNAB.SOFISA.C240
{
    public class clsControle
    {
        private string myControle_Codigo = "637";
        public string Controle_Codigo
        {
            get { return myControle_Codigo; }
            set { myControle_Codigo = value; }
        }

        private double myControle_Lote = 1;
        public double Controle_Lote
        {
            get { return myControle_Lote; }
            set { myControle_Lote = value; }
        }

        private string myControle_Registro = "0"; //1-1
        public string Controle_Registro
        {
            get { return myControle_Registro; }
            set { myControle_Registro = value; }
        }
    }
}
