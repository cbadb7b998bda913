/*
 * Holds fifteen string fields for one sale item line and turns them into a single pipe-delimited
 * text line. Callers set values through the properties, then call ToString. Nothing is parsed,
 * validated or formatted on the way, so each value must already be in its final text form.
 */
using System;

namespace CALTARIX.CAT.SpedFiscal2018
{
    public class EcfSaleItemRecord
    {
        /// <summary>
        /// Every field starts as String.Empty, so an unset property still yields an empty column
        /// rather than a missing one.
        /// </summary>
        private string myREG = String.Empty;
        private string myCod_Part = String.Empty;
        private string myCod_Mod = String.Empty;
        private string myECF_Fab = String.Empty;
        private string mySer = String.Empty;
        private string myNum_DOC = String.Empty;
        private string myNum_Item = String.Empty;
        private string myInd_Oper = String.Empty;
        private string myData = String.Empty;
        private string myCFOP = String.Empty;
        private string myCod_Item = String.Empty;
        private string myQTD = String.Empty;
        private string myICMS_Tot = String.Empty;
        private string myVl_Confr = String.Empty;
        private string myCod_Legal = String.Empty;



        public EcfSaleItemRecord()
        {
        }
        public String REG { set { this.myREG = value; } get { return this.myREG; } }
        public String Cod_Part { set { this.myCod_Part = value; } get { return this.myCod_Part; } }
        public String Cod_Mod { set { this.myCod_Mod = value; } get { return this.myCod_Mod; } }
        /// <summary>
        /// Several properties carry English names while their backing fields keep the short names:
        /// EcfManufacturerCode writes myECF_Fab, SerialNumber writes mySer and Quantity writes
        /// myQTD.
        /// </summary>
        public String EcfManufacturerCode { set { this.myECF_Fab = value; } get { return this.myECF_Fab; } }
        public String SerialNumber { set { this.mySer = value; } get { return this.mySer; } }
        public String Num_DOC { set { this.myNum_DOC = value; } get { return this.myNum_DOC; } }
        public String Num_Item { set { this.myNum_Item = value; } get { return this.myNum_Item; } }
        public String Ind_Oper { set { this.myInd_Oper = value; } get { return this.myInd_Oper; } }
        public String Data { set { this.myData = value; } get { return this.myData; } }
        public String CFOP { set { this.myCFOP = value; } get { return this.myCFOP; } }
        public String Cod_Item { set { this.myCod_Item = value; } get { return this.myCod_Item; } }
        public String Quantity { set { this.myQTD = value; } get { return this.myQTD; } }
        public String ICMS_Tot { set { this.myICMS_Tot = value; } get { return this.myICMS_Tot; } }
        public String Vl_Confr { set { this.myVl_Confr = value; } get { return this.myVl_Confr; } }
        public String Cod_Legal { set { this.myCod_Legal = value; } get { return this.myCod_Legal; } }

        /// <summary>
        /// Writes the fields in declaration order, each followed by '|', so the line ends with a
        /// separator and fifteen fields give fifteen pipes. A null value concatenates as an empty
        /// column. Values are copied verbatim, so one containing '|' adds an extra column.
        /// </summary>
        public override string ToString()
        {
            string retorno = "";
            retorno += this.myREG + "|";
            retorno += this.myCod_Part + "|";
            retorno += this.myCod_Mod + "|";
            retorno += this.myECF_Fab + "|";
            retorno += this.mySer + "|";
            retorno += this.myNum_DOC + "|";
            retorno += this.myNum_Item + "|";
            retorno += this.myInd_Oper + "|";
            retorno += this.myData + "|";
            retorno += this.myCFOP + "|";
            retorno += this.myCod_Item + "|";
            retorno += this.myQTD + "|";
            retorno += this.myICMS_Tot + "|";
            retorno += this.myVl_Confr + "|";
            retorno += this.myCod_Legal + "|";
            return retorno;
        }

    }
}
