/*
Baseado no manual: cnab240_sicredi_funcionalidades_V15.8.0_Jul_2023.pdf
*/

namespace CALTARIX.Bancario.CNAB.Std.SICREDI.C240 {
    /*
     * 4.3.12 Segmento P
     *      Pág: 151
     */
    //------------------------------------------------------------------------------------------
    public class clsServico {
        /// <summary>
        /// Holds one segment's sequence number, segment letter, filler and both movement codes,
        /// with no formatting of its own. Until set, Segmento is "P" and CNAB is empty.
        /// </summary>
        private string mySegmento = "P";
        private string myCNAB = string.Empty;
        /// <summary>
        /// Both movement codes start at their first declared enum member: Entrada_de_Titulos is 1
        /// and Entrada_Confirmada is 2.
        /// </summary>
        private clsTipos_Enum.eCodigo_Movimento_Remessa myCod_Mov_Remessa = clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_de_Titulos;
        private clsTipos_Enum.eCodigo_Movimento_Retorno myCod_Mov_Retorno = clsTipos_Enum.eCodigo_Movimento_Retorno.Entrada_Confirmada;

        public decimal Sequencia_Registro { get => mySequencia_Registro; set => mySequencia_Registro = value; }
        public string Segmento { get => mySegmento; set => mySegmento = value; }
        public string CNAB { get => myCNAB; set => myCNAB = value; }
        public clsTipos_Enum.eCodigo_Movimento_Remessa Cod_Mov_Remessa { get => myCod_Mov_Remessa; set => myCod_Mov_Remessa = value; }
        public clsTipos_Enum.eCodigo_Movimento_Retorno Cod_Mov_Retorno { get => myCod_Mov_Retorno; set => myCod_Mov_Retorno = value; }


        /// <summary>
        /// Sequencia_Registro starts at 0 until assigned.
        /// </summary>
        private decimal mySequencia_Registro;
    }
    //------------------------------------------------------------------------------------------
}
