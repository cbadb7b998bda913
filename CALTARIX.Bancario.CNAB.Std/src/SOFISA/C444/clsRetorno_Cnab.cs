/*
 * Holds the content of a return file: one header, a list of transaction records and one trailer.
 * The header and trailer stay null until they are assigned. The transaction list starts empty, so
 * items can be added without creating the list first.
 */
using System.Collections.Generic;

namespace CALTARIX.Bancario.CNAB.Std.SOFISA.C444
{
    public class clsRetorno_Cnab
    {
        private clsRetorno_Header_Arquivo objHeader_Arquivo = null;

        private List<clsRetorno_Registro_Transacao> myTransacoes = new List<clsRetorno_Registro_Transacao>();

        private clsRetorno_Trailer_Arquivo objTrailer_Arquivo = null;

        public clsRetorno_Header_Arquivo Header_Arquivo
        {
            get
            {
                return objHeader_Arquivo;
            }
            set
            {
                objHeader_Arquivo = value;
            }
        }

        /// <summary>
        /// The setter replaces the whole list and accepts null. After a null is assigned, adding
        /// items throws until a new list is set.
        /// </summary>
        public List<clsRetorno_Registro_Transacao> Transacoes
        {
            get
            {
                return myTransacoes;
            }
            set
            {
                myTransacoes = value;
            }
        }

        public clsRetorno_Trailer_Arquivo Trailer_Arquivo
        {
            get
            {
                return objTrailer_Arquivo;
            }
            set
            {
                objTrailer_Arquivo = value;
            }
        }

        public clsRetorno_Cnab()
        {
        }
    }
}
