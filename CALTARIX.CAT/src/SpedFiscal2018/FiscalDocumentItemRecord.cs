/*
 * Holds eleven string fields for a document item line and joins them with '|' into one line.
 * Unlike the other record classes here, its ToString rewrites the myICMS_Tot and myVl_Confr values
 * by stripping minus signs before output.
 */
using System;

namespace CALTARIX.CAT.SpedFiscal2018
{
    public class FiscalDocumentItemRecord
    {
        private string myREG = String.Empty;
        private string myChv_Doc = String.Empty;
        private string myData = String.Empty;
        private string myNum_Item = String.Empty;
        private string myInd_Oper = String.Empty;
        private string myCod_Item = String.Empty;
        private string myCFOP = String.Empty;
        private string myQTD = String.Empty;
        private string myICMS_Tot = String.Empty;
        private string myVl_Confr = String.Empty;
        private string myCod_Legal = String.Empty;




        public FiscalDocumentItemRecord()
        {
        }
        public String REG { set { this.myREG = value; } get { return this.myREG; } }
        public String Chv_Doc { set { this.myChv_Doc = value; } get { return this.myChv_Doc; } }
        public String Data { set { this.myData = value; } get { return this.myData; } }
        public String Num_Item { set { this.myNum_Item = value; } get { return this.myNum_Item; } }
        public String Ind_Oper { set { this.myInd_Oper = value; } get { return this.myInd_Oper; } }
        public String Cod_Item { set { this.myCod_Item = value; } get { return this.myCod_Item; } }
        public String CFOP { set { this.myCFOP = value; } get { return this.myCFOP; } }
        /// <summary>
        /// Quantity backs myQTD; the other properties match their fields by name.
        /// </summary>
        public String Quantity { set { this.myQTD = value; } get { return this.myQTD; } }
        public String ICMS_Tot { set { this.myICMS_Tot = value; } get { return this.myICMS_Tot; } }
        public String VL_Confr { set { this.myVl_Confr = value; } get { return this.myVl_Confr; } }
        public String Cod_Legal { set { this.myCod_Legal = value; } get { return this.myCod_Legal; } }



        /// <summary>
        /// Emits the fields in declaration order with no trailing separator. ICMS_Tot and VL_Confr
        /// must not be null, because Replace is called on them and would throw. The other fields
        /// may be null and then print as empty columns.
        /// </summary>
        public override string ToString()
        {
            string retorno = "";
            retorno += this.myREG + "|";
            retorno += this.myChv_Doc + "|";
            retorno += this.myData + "|";
            retorno += this.myNum_Item + "|";
            retorno += this.myInd_Oper + "|";
            retorno += this.myCod_Item + "|";
            retorno += this.myCFOP + "|";
            retorno += this.myQTD + "|";
            // Each '-' becomes a space and Trim drops the outer spaces, so '-12.50' prints as
            // '12.50'. A dash inside the text, as in '1-2', leaves an inner space and prints as '1
            // 2'.
            retorno += this.myICMS_Tot.Replace('-',' ').Trim() + "|";
            retorno += this.myVl_Confr.Replace('-', ' ').Trim() + "|";
            retorno += this.myCod_Legal;
            return retorno;
        }

    }
}
