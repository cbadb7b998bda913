/*
 * Groups the records of one return file: the file header and trailer, the batch header and
 * trailer, and a list of clsSeguimentos entries. Each entry pairs a T segment record with a U
 * segment record. These classes only hold references, so populating them is up to whatever builds
 * the instance.
 */
using System.Collections.Generic;

namespace CALTARIX.Bancario.CNAB.SICOOB.C240
{
    public class clsRetorno_Cnab
    {
        public clsRetorno_Cnab()
        {
            
        }

        #region "Properties"
        
        public clsRetorno_Header_Arquivo Header_Arquivo
        {
            get => objHeader_Arquivo;
            set => objHeader_Arquivo = value;
        }

        public clsRetorno_Header_Lote Header_Lote
        {
            get => objHeader_Lote;
            set => objHeader_Lote = value;
        }

        public clsRetorno_Trailler_Lote Trailler_Lote
        {
            get => objTrailler_Lote;
            set => objTrailler_Lote = value;
        }

        public clsRetorno_Trailler_Arquivo Trailler_Arquivo
        {
            get => objTrailler_Arquivo;
            set => objTrailler_Arquivo = value;
        }

        /// <summary>
        /// Starts as an empty list rather than null, so callers can Add entries straight away.
        /// Assigning null through the setter removes that guarantee.
        /// </summary>
        public List<clsSeguimentos> Seguimentos
        {
            get => mySeguimentos;
            set => mySeguimentos = value;
        }
        
        #endregion

        #region "Objetos"
        /// <summary>
        /// The header and trailer references start as null and stay null until they are assigned.
        /// </summary>
        private clsRetorno_Header_Arquivo objHeader_Arquivo = null;
        private clsRetorno_Header_Lote objHeader_Lote = null;
        private List<clsSeguimentos> mySeguimentos = new List<clsSeguimentos>();
        private clsRetorno_Trailler_Lote objTrailler_Lote = null;
        private clsRetorno_Trailler_Arquivo objTrailler_Arquivo = null;
        #endregion
    }

    /// <summary>
    /// Both segment references start as null. Nothing here checks that they belong together beyond
    /// sharing this instance.
    /// </summary>
    public class clsSeguimentos
    {
        public clsSeguimentos()
        {

        }

        #region "Properties"

        public clsRegistro_Detalhe_Seg_U Registro_Detalhe_Seg_U
        {
            get => myRegistro_Detalhe_Seg_U;
            set => myRegistro_Detalhe_Seg_U = value;
        }

        public clsRegistro_Detalhe_Seg_T Registro_Detalhe_Seg_T
        {
            get => myRegistro_Detalhe_Seg_T;
            set => myRegistro_Detalhe_Seg_T = value;
        }

        #endregion

        #region "Objetos"
        private clsRegistro_Detalhe_Seg_U myRegistro_Detalhe_Seg_U = null;
        private clsRegistro_Detalhe_Seg_T myRegistro_Detalhe_Seg_T = null;
        #endregion
    }
}
