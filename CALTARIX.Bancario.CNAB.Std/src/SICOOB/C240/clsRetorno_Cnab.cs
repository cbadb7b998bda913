/*
 * Groups the records of a SICOOB return file: one file header, one batch header, one batch
 * trailer, one file trailer and a list of segment pairs. It only stores references. The four
 * record objects stay null until assigned, while the segment list starts out empty.
 */
using System.Collections.Generic;

namespace CALTARIX.Bancario.CNAB.Std.SICOOB.C240
{
    public class clsRetorno_Cnab
    {
        private clsRetorno_Header_Arquivo objHeader_Arquivo;
        private clsRetorno_Header_Lote objHeader_Lote;
        private clsRetorno_Trailler_Lote objTrailler_Lote;
        private clsRetorno_Trailler_Arquivo objTrailler_Arquivo;
        /// <summary>
        /// Created empty so callers can add pairs without assigning a list first. The setter
        /// replaces the whole list, including with null.
        /// </summary>
        private List<clsSeguimentos> mySeguimentos = new List<clsSeguimentos>();

        public clsRetorno_Cnab()
        {

        }
        public clsRetorno_Header_Arquivo Header_Arquivo
        {
            get { return objHeader_Arquivo; }
            set { objHeader_Arquivo = value; }
        }
        public clsRetorno_Header_Lote Header_Lote
        {
            get { return objHeader_Lote; }
            set { objHeader_Lote = value; }
        }
        public clsRetorno_Trailler_Lote Trailler_Lote
        {
            get { return objTrailler_Lote; }
            set { objTrailler_Lote = value; }
        }
        public clsRetorno_Trailler_Arquivo Trailler_Arquivo
        {
            get { return objTrailler_Arquivo; }
            set { objTrailler_Arquivo = value; }
        }

        /// <summary>
        /// Returns the stored list itself, so changes made through this getter change the object's
        /// own list.
        /// </summary>
        public List<clsSeguimentos> Seguimentos
        {
            get { return mySeguimentos; }
            set { mySeguimentos = value; }
        }
    }
}
