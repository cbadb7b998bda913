/*
 * Groups the parts of one remittance file: a header record, the list of title records and a
 * trailer record. The header and trailer start as null and must be assigned, while the title list
 * starts empty.
 */
using System.Collections.Generic;

namespace CALTARIX.Bancario.CNAB.Std.SOFISA.C444
{
    public class clsRemessa_Cnab
    {
        private clsRemessa_Header_Arquivo objHeader_Arquivo = null;
        private List<clsRemessa_Titulo> myTitulos = new List<clsRemessa_Titulo>();
        private clsRemessa_Trailer_Arquivo objTrailer_Arquivo = null;

        public clsRemessa_Cnab() { }

        public clsRemessa_Header_Arquivo Header_Arquivo
        {
            get { return objHeader_Arquivo; }
            set { objHeader_Arquivo = value; }
        }

        /// <summary>
        /// The setter replaces the whole list, so assigning null here replaces the empty default.
        /// </summary>
        public List<clsRemessa_Titulo> Titulos
        {
            get { return myTitulos; }
            set { myTitulos = value; }
        }

        public clsRemessa_Trailer_Arquivo Trailer_Arquivo
        {
            get { return objTrailer_Arquivo; }
            set { objTrailer_Arquivo = value; }
        }
    }
}
