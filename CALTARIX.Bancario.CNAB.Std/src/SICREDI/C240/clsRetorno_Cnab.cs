/*
 * Groups the records of a SICREDI CNAB 240 return file: the file and batch headers and trailers,
 * plus a list of detail entries that each pair a segment T with a segment U record. The four
 * record references start null, while Seguimentos starts as an empty list.
 */
using System.Collections.Generic;

namespace CALTARIX.Bancario.CNAB.Std.SICREDI.C240
{
    public class clsRetorno_Cnab
    {
        private clsRetorno_Header_Arquivo objHeader_Arquivo;
        private clsRetorno_Header_Lote objHeader_Lote;
        private clsRetorno_Trailler_Lote objTrailler_Lote;
        private clsRetorno_Trailler_Arquivo objTrailler_Arquivo;

        private List<clsSeguimentos> mySeguimentos = new List<clsSeguimentos>();

        /*Repetitivos por documento*/

        public clsRetorno_Header_Arquivo Header_Arquivo { get { return objHeader_Arquivo; } set { objHeader_Arquivo = value; } }
        public clsRetorno_Header_Lote Header_Lote { get { return objHeader_Lote; } set { objHeader_Lote = value; } }
        public clsRetorno_Trailler_Lote Trailler_Lote { get { return objTrailler_Lote; } set { objTrailler_Lote = value; } }
        public clsRetorno_Trailler_Arquivo Trailler_Arquivo { get { return objTrailler_Arquivo; } set { objTrailler_Arquivo = value; } }

        /// <summary>
        /// The setter replaces the list instance, so references taken earlier still point at the
        /// old list.
        /// </summary>
        public List<clsSeguimentos> Seguimentos { get { return mySeguimentos; } set { mySeguimentos = value; } }
    }
}
