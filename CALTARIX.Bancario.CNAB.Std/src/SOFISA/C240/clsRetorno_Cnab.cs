/*
 * Groups one retorno file as objects: a file header, a batch header, a batch trailer, a file
 * trailer and a list of clsSeguimentos for the detail records. The four header and trailer
 * references stay null until assigned, while Seguimentos starts as an empty list.
 */
using System.Collections.Generic;

namespace CALTARIX.Bancario.CNAB.Std.SOFISA.C240
{
    public class clsRetorno_Cnab
    {
        private clsRetorno_Header_Arquivo objHeader_Arquivo;
        private clsRetorno_Header_Lote objHeader_Lote;
        private clsRetorno_Trailler_Lote objTrailler_Lote;
        private clsRetorno_Trailler_Arquivo objTrailler_Arquivo;
        private List<clsSeguimentos> mySeguimentos = new List<clsSeguimentos>();

        public clsRetorno_Cnab()
        {

        }
        public clsRetorno_Header_Arquivo Header_Arquivo { get => objHeader_Arquivo; set => objHeader_Arquivo = value; }
        public clsRetorno_Header_Lote Header_Lote { get => objHeader_Lote; set => objHeader_Lote = value; }
        public clsRetorno_Trailler_Lote Trailler_Lote { get => objTrailler_Lote; set => objTrailler_Lote = value; }
        public clsRetorno_Trailler_Arquivo Trailler_Arquivo { get => objTrailler_Arquivo; set => objTrailler_Arquivo = value; }
        /// <summary>
        /// The setter replaces the whole list, so a caller can also swap in null.
        /// </summary>
        public List<clsSeguimentos> Seguimentos { get => mySeguimentos; set => mySeguimentos = value; }
    }
}
