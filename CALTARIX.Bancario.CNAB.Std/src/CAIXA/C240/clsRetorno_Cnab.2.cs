/*
 * Groups the records of one parsed return file: the file header, the batch header, a list of
 * segment pairs, the batch trailer and the file trailer. Only the list is created up front; the
 * four record references stay null until a caller assigns them.
 */
using System.Collections.Generic;

namespace CALTARIX.Bancario.CNAB.Std.CAIXA.C240
{
    public class clsRetorno_Cnab
    {
        private clsRetorno_Header_Arquivo objHeader_Arquivo = null;
        private clsRetorno_Header_Lote objHeader_Lote = null;
        private List<clsSeguimentos> mySeguimentos = new List<clsSeguimentos>();
        private clsRetorno_Trailler_Lote objTrailler_Lote = null;
        private clsRetorno_Trailler_Arquivo objTrailler_Arquivo = null;


        public clsRetorno_Cnab()
        { }

        public clsRetorno_Header_Arquivo Header_Arquivo { get => objHeader_Arquivo; set => objHeader_Arquivo = value; }
        public clsRetorno_Header_Lote Header_Lote { get => objHeader_Lote; set => objHeader_Lote = value; }
        public clsRetorno_Trailler_Lote Trailler_Lote { get => objTrailler_Lote; set => objTrailler_Lote = value; }
        public clsRetorno_Trailler_Arquivo Trailler_Arquivo { get => objTrailler_Arquivo; set => objTrailler_Arquivo = value; }
        /// <summary>
        /// The setter replaces the whole list, so assigning null here leaves callers no list to add
        /// to.
        /// </summary>
        public List<clsSeguimentos> Seguimentos { get => mySeguimentos; set => mySeguimentos = value; }
    }
}
