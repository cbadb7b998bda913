/*
 * Holds eight string fields for a file header line and joins them into one pipe-separated line.
 * Values are set through the properties and emitted unchanged by ToString.
 */
using System;

namespace CALTARIX.CAT.SpedFiscal2018
{
    public class FileHeaderRecord
    {
        private String myREG = String.Empty;
        private String myPeriodo = String.Empty;
        private String myNome = String.Empty;
        private String myCNPJ = String.Empty;
        private String myIE = String.Empty;
        private String myCod_Mun = String.Empty;
        private String myCod_Ver = String.Empty;
        private String myCod_Fin = String.Empty;

        public FileHeaderRecord()
        {
        }
        public String REG { set { this.myREG = value; } get { return this.myREG; } }
        public String Periodo { set { this.myPeriodo = value; } get { return this.myPeriodo; } }
        public String Nome { set { this.myNome = value; } get { return this.myNome; } }
        /// <summary>
        /// CompanyTaxId, StateRegistration, MunicipalityCode, VersionCode and PurposeCode read and
        /// write myCNPJ, myIE, myCod_Mun, myCod_Ver and myCod_Fin respectively.
        /// </summary>
        public String CompanyTaxId { set { this.myCNPJ = value; } get { return this.myCNPJ; } }
        public String StateRegistration { set { this.myIE = value; } get { return this.myIE; } }
        public String MunicipalityCode { set { this.myCod_Mun = value; } get { return this.myCod_Mun; } }
        public String VersionCode { set { this.myCod_Ver = value; } get { return this.myCod_Ver; } }
        public String PurposeCode { set { this.myCod_Fin = value; } get { return this.myCod_Fin; } }
        /// <summary>
        /// Concatenates the eight fields in declaration order with '|' between them and none after
        /// the last, giving seven separators. A null value turns into an empty column.
        /// </summary>
        public override string ToString()
        {
            string retorno = "";
            retorno += this.myREG + "|";
            retorno += this.myPeriodo + "|";
            retorno += this.myNome + "|";
            retorno += this.myCNPJ + "|";
            retorno += this.myIE + "|";
            retorno += this.myCod_Mun + "|";
            retorno += this.myCod_Ver + "|";
            retorno += this.myCod_Fin;
            return retorno;
        }
    }
}
