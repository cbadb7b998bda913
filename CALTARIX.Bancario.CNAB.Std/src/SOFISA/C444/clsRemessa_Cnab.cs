/*
 * Groups a file's header record, its Titulos and its trailer record. Titulos starts as an empty
 * list, while the header and trailer stay null until assigned.
 */
using System.Collections.Generic;

namespace CALTARIX.Bancario.CNAB.Std.SOFISA.C444
{
    public class clsRemessa_Cnab
    {
        private clsRemessa_Header_Arquivo objHeader_Arquivo;
        public clsRemessa_Header_Arquivo Header_Arquivo
        {
            get { return objHeader_Arquivo; }
            set { objHeader_Arquivo = value; }
        }

        private List<clsRemessa_Titulo> myTitulos = new List<clsRemessa_Titulo>();
        public List<clsRemessa_Titulo> Titulos
        {
            get { return myTitulos; }
            set { myTitulos = value; }
        }

        private clsRemessa_Trailer_Arquivo objTrailer_Arquivo;
        public clsRemessa_Trailer_Arquivo Trailer_Arquivo
        {
            get { return objTrailer_Arquivo; }
            set { objTrailer_Arquivo = value; }
        }
    }
}
