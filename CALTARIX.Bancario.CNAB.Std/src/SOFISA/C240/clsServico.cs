/*
 * Holds the service fields of a detail record: a sequence number, a segment letter, a filler
 * string and two movement codes, one for remessa and one for retorno. The defaults are segment
 * "P", Entrada_de_Titulos and Entrada_Confirmada. There is no formatting method here, so these
 * values only reach a line through whatever code reads them.
 */
using static CALTARIX.Bancario.CNAB.Std.clsTipos_Enum;

namespace CALTARIX.Bancario.CNAB.Std.SOFISA.C240
{
    public class clsServico
    {
        private decimal mySequencia_Registro;
        private string mySegmento = "P";
        private string myCNAB = string.Empty;
        private eCodigo_Movimento_Remessa myCod_Mov_Remessa = eCodigo_Movimento_Remessa.Entrada_de_Titulos;
        private eCodigo_Movimento_Retorno myCod_Mov_Retorno = eCodigo_Movimento_Retorno.Entrada_Confirmada;
        public decimal Sequencia_Registro { get => mySequencia_Registro; set => mySequencia_Registro = value; }
        public string Segmento { get => mySegmento; set => mySegmento = value; }
        public string CNAB { get => myCNAB; set => myCNAB = value; }
        public eCodigo_Movimento_Remessa Cod_Mov_Remessa { get => myCod_Mov_Remessa; set => myCod_Mov_Remessa = value; }
        public eCodigo_Movimento_Retorno Cod_Mov_Retorno { get => myCod_Mov_Retorno; set => myCod_Mov_Retorno = value; }
    }
}
