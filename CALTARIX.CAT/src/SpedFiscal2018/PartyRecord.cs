/*
 * Holds eight string fields for one party line and joins them into a pipe-separated line in fixed
 * order.
 */
using System;

namespace CALTARIX.CAT.SpedFiscal2018
{
    public class PartyRecord
    {
        private string myREG = String.Empty;
        private string myCod_Part = String.Empty;
        private string myNome = String.Empty;
        private string myCod_Pais = String.Empty;
        private string myCNPJ = String.Empty;
        private string myCPF = String.Empty;
        private string myIE = String.Empty;
        private string myCod_Mun = String.Empty;

        public PartyRecord()
        {
        }

        public String REG { set { this.myREG = value; } get { return this.myREG; } }
        public String Cod_Part { set { this.myCod_Part = value; } get { return this.myCod_Part; } }
        public String Nome { set { this.myNome = value; } get { return this.myNome; } }
        public String Cod_Pais { set { this.myCod_Pais = value; } get { return this.myCod_Pais; } }
        /// <summary>
        /// CompanyTaxId, PersonalTaxId, StateRegistration and MunicipalityCode read and write
        /// myCNPJ, myCPF, myIE and myCod_Mun.
        /// </summary>
        public String CompanyTaxId { set { this.myCNPJ = value; } get { return this.myCNPJ; } }
        public String PersonalTaxId { set { this.myCPF = value; } get { return this.myCPF; } }
        public String StateRegistration { set { this.myIE = value; } get { return this.myIE; } }
        public String MunicipalityCode { set { this.myCod_Mun = value; } get { return this.myCod_Mun; } }

        /// <summary>
        /// myCNPJ and myCPF each always get a column, even when empty, so the count stays at eight
        /// columns whichever id is filled. Separators sit only between fields, and null values
        /// print as empty.
        /// </summary>
        public override string ToString()
        {
            string retorno = "";
            retorno += this.myREG + "|";
            retorno += this.myCod_Part + "|";
            retorno += this.myNome + "|";
            retorno += this.myCod_Pais + "|";
            retorno += this.myCNPJ + "|";
            retorno += this.myCPF + "|";
            retorno += this.myIE + "|";
            retorno += this.myCod_Mun;
            return retorno;
        }
    }
}
