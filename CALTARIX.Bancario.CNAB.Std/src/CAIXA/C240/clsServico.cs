/*
 * Plain holder for per-record service data: a sequence number, a segment letter, a CNAB text and
 * both a remittance and a return movement code. Unlike the record classes above, it does not
 * derive from clsControle and has no ToString override, so it has no formatting of its own.
 */
namespace CALTARIX.Bancario.CNAB.Std.CAIXA.C240
{
    public class clsServico
    {
        /// <summary>
        /// Sequence number, stored as a decimal and starting at 0.
        /// </summary>
        decimal mySequencia_Registro = 0;
        /// <summary>
        /// Defaults: segment "P", remittance code Entrada_de_Titulos and return code
        /// Entrada_Confirmada; the empty constructor leaves these as set.
        /// </summary>
        string mySegmento = "P";
        string myCNAB = string.Empty;
        clsTipos_Enum.eCodigo_Movimento_Remessa myCod_Mov_Remessa = clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_de_Titulos;
        clsTipos_Enum.eCodigo_Movimento_Retorno myCod_Mov_Retorno = clsTipos_Enum.eCodigo_Movimento_Retorno.Entrada_Confirmada;

        public decimal Sequencia_Registro { get { return mySequencia_Registro; } set { mySequencia_Registro = value; } }
        public string Segmento { get { return mySegmento; } set { mySegmento = value; } }
        public string CNAB { get { return myCNAB; } set { myCNAB = value; } }
        public clsTipos_Enum.eCodigo_Movimento_Remessa Cod_Mov_Remessa { get { return myCod_Mov_Remessa; } set { myCod_Mov_Remessa = value; } }
        public clsTipos_Enum.eCodigo_Movimento_Retorno Cod_Mov_Retorno { get { return myCod_Mov_Retorno; } set { myCod_Mov_Retorno = value; } }


        public clsServico()
        {
            
        }
    }
}
