/*
 * Holds three mutable control values (a code string defaulting to "001", an integer lot defaulting
 * to 0 and a record string defaulting to "0"), each read and written through its matching property
 * with no validation.
 */
namespace CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240
{
    public class clsControle
    {
        #region Declaração de campos/atributos
        private string myControle_Codigo_BB = "001";
        private int myControle_Lote = 0;
        private string myControle_Registro = "0";
        #endregion

        #region Propriedades
        public string Controle_Codigo_BB { get => myControle_Codigo_BB; set => myControle_Codigo_BB = value; }
        public int Controle_Lote { get => myControle_Lote; set => myControle_Lote = value; }
        public string Controle_Registro { get => myControle_Registro; set => myControle_Registro = value; }
        #endregion

    }
}
