/*
 * Holds the three leading fields that every record class here inherits and writes first in its
 * ToString: a bank code that defaults to "341", an integer lot number and a one-character record
 * type.
 */
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.ITAU.SISPAG.C240
{
    public class clsControle
    {
        private int myControle_Codigo_Lote = 0;
        private string myControle_Codigo_Banco = "341";
        /// <summary>
        /// Starts as "0" and no subclass shown changes it, so it stays "0" unless the caller
        /// assigns another value for each record.
        /// </summary>
        private string myControle_Tipo_Registro = "0";

        public clsControle()
        {
        }

        public string Controle_Codigo_Banco
        {
            get { return myControle_Codigo_Banco; }
            set { myControle_Codigo_Banco = value; }
        }

        public int Controle_Codigo_Lote
        {
            get { return myControle_Codigo_Lote; }
            set { myControle_Codigo_Lote = value; }
        }

        public string Controle_Tipo_Registro
        {
            get { return myControle_Tipo_Registro; }
            set { myControle_Tipo_Registro = value; }
        }
    }
}
