/*
 * Holds three control values as plain get/set properties with no validation, each starting from
 * the default on its backing field.
 */
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240
{
    public class clsControle
    {
        #region "Atributos"
        /// <summary>
        /// Stored as a string, so the leading zeros in "001" are kept.
        /// </summary>
        string myControle_Codigo_BB = "001";
        /// <summary>
        /// If never set, the lot stays at the int default of 0.
        /// </summary>
        int myControle_Lote;
        string myControle_Registro = "0";
        #endregion

        #region "Propriedades"
        public string Controle_Codigo_BB
        {
            get { return myControle_Codigo_BB; }
            set { myControle_Codigo_BB = value; }
        }
        public int Controle_Lote
        {
            get { return myControle_Lote; }
            set { myControle_Lote = value; }
        }
        public string Controle_Registro
        {
            get { return myControle_Registro; }
            set { myControle_Registro = value; }
        }
        #endregion
    }
}
