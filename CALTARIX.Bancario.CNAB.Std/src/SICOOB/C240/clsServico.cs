/*
 * Holds the data of one service detail record: its sequence number, segment letter, CNAB text, and
 * remittance and return movement codes. The movement enum types come from clsTipos_Enum through
 * the using static directive. The class only stores values and formats nothing.
 */
using static CALTARIX.Bancario.CNAB.Std.clsTipos_Enum;

namespace CALTARIX.Bancario.CNAB.Std.SICOOB.C240
{
    public class clsServico
    {
        private decimal mySequencia_Registro = 0;
        public decimal Sequencia_Registro { get { return mySequencia_Registro; } set { mySequencia_Registro = value; } }

        private string mySegmento = "P";
        public string Segmento { get { return mySegmento; } set { mySegmento = value; } }

        private string myCNAB = string.Empty;
        public string CNAB { get { return myCNAB; } set { myCNAB = value; } }

        /// <summary>
        /// A new instance starts with Entrada_de_Titulos for remittance and Entrada_Confirmada for
        /// return.
        /// </summary>
        private eCodigo_Movimento_Remessa myCod_Mov_Remessa = eCodigo_Movimento_Remessa.Entrada_de_Titulos;
        public eCodigo_Movimento_Remessa Cod_Mov_Remessa { get { return myCod_Mov_Remessa; } set { myCod_Mov_Remessa = value; } }

        private eCodigo_Movimento_Retorno myCod_Mov_Retorno = eCodigo_Movimento_Retorno.Entrada_Confirmada;
        public eCodigo_Movimento_Retorno Cod_Mov_Retorno { get { return myCod_Mov_Retorno; } set { myCod_Mov_Retorno = value; } }
    }
}
