/*
 * Holds one return file as an object graph: file header, batch header, the list of segment pairs,
 * batch trailer and file trailer. It has no logic of its own. Callers fill the properties, and
 * every part except the segment list stays null until assigned.
 */
using System.Collections.Generic;

namespace CALTARIX.Bancario.CNAB.Std.SICREDI.C240
{
    public class clsRetorno_Cnab
    {

        #region Atributos
        private clsRetorno_Header_Arquivo objHeader_Arquivo = null;
        private clsRetorno_Header_Lote objHeader_Lote = null;
        /// <summary>
        /// Starts as an empty list so entries can be added at once, but the public setter can
        /// replace it, null included.
        /// </summary>
        private List<clsSeguimentos> mySeguimentos = new List<clsSeguimentos>();

        private clsRetorno_Trailler_Lote objTrailler_Lote = null;
        private clsRetorno_Trailler_Arquivo objTrailler_Arquivo = null;
        #endregion
        #region Propriedades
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

        public List<clsSeguimentos> Seguimentos
        {
            get { return mySeguimentos; }
            set { mySeguimentos = value; }
        }

        #endregion
    }//End Public Class clsRetorno_cnab
}//End Namespace
