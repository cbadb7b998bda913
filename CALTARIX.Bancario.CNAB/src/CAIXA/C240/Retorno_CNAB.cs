/*
 * Holds one CAIXA CNAB 240 return file as plain objects. clsRetorno_Cnab keeps the file header, a
 * single batch header, the batch trailer and the file trailer, plus a list of clsSeguimentos. Each
 * clsSeguimentos pairs a T and a U detail record. Nothing here parses or checks data: whatever
 * code reads the return file fills these properties, and callers read them back.
 */
using System.Collections.Generic;

namespace CALTARIX.Bancario.CNAB.CAIXA.C240
{
    public class clsRetorno_Cnab
    {
        #region ========================= Campos de Memoria ========================

        /// <summary>
        /// The header and trailer fields start as null and stay null until assigned, so readers
        /// must check them. Only the segment list starts non-null, and its setter still accepts
        /// null.
        /// </summary>
        clsRetorno_Header_Arquivo objHeader_Arquivo = null;
        clsRetorno_Header_Lote objHeader_Lote = null;
        /// <summary>
        /// Documento - Detalhe SEGMENTO P do Retorno 
        /// </summary>
        List<clsSeguimentos> mySeguimentos = new List<clsSeguimentos>();
        clsRetorno_Trailler_Lote objTrailler_Lote = null;

        clsRetorno_Trailler_Arquivo objTrailler_Arquivo = null;

        #endregion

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
    }

    /// <summary>
    /// One title of the return, held as a T record and a U record side by side. Either one stays
    /// null if only the other was assigned.
    /// </summary>
    public class clsSeguimentos
    {
        #region ========================= Campos de Memoria ========================

        clsRegistro_Detalhe_Seg_U myRegistro_Detalhe_Seg_U = null;

        clsRegistro_Detalhe_Seg_T myRegistro_Detalhe_Seg_T = null;

        #endregion

        #region ========================= Propriedades ========================

        public clsRegistro_Detalhe_Seg_U Registro_Detalhe_Seg_U
        {
            get { return myRegistro_Detalhe_Seg_U; }
            set { myRegistro_Detalhe_Seg_U = value; }
        }

        public clsRegistro_Detalhe_Seg_T Registro_Detalhe_Seg_T
        {
            get { return myRegistro_Detalhe_Seg_T; }
            set { myRegistro_Detalhe_Seg_T = value; }
        }

        #endregion
    }
}
