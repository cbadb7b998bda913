/*
 * Holds eight string fields describing one item and renders them as a pipe-separated line. The
 * properties set the values and ToString emits them unchanged.
 */
using System;

namespace CALTARIX.CAT.SpedFiscal2018
{
    public class ItemRecord
    {
        /// <summary>
        /// All fields default to String.Empty, so a record with only some properties set still
        /// produces all eight columns.
        /// </summary>
        private string myREG = String.Empty;
        private string myCod_Item = String.Empty;
        private string myDescr_Item = String.Empty;
        private string myCod_Barra = String.Empty;
        private string myUnid_Inv = String.Empty;
        private string myCod_NCM = String.Empty;
        private string myAliq_ICMS = String.Empty;
        private string myCEST = String.Empty;

        public ItemRecord()
        {
        }

        public String REG { set { this.myREG = value; } get { return this.myREG; } }
        public String Cod_Item { set { this.myCod_Item = value; } get { return this.myCod_Item; } }
        public String Descr_Item { set { this.myDescr_Item = value; } get { return this.myDescr_Item; } }
        public String Cod_Barra { set { this.myCod_Barra = value; } get { return this.myCod_Barra; } }
        public String Unid_Inv { set { this.myUnid_Inv = value; } get { return this.myUnid_Inv; } }
        /// <summary>
        /// NcmCode is the only renamed property, backed by myCod_NCM.
        /// </summary>
        public String NcmCode { set { this.myCod_NCM = value; } get { return this.myCod_NCM; } }
        public String Aliq_ICMS { set { this.myAliq_ICMS = value; } get { return this.myAliq_ICMS; } }
        public String CEST { set { this.myCEST = value; } get { return this.myCEST; } }

        /// <summary>
        /// Seven '|' separators sit between the eight fields, with none after the last. A value
        /// containing '|' is not escaped and adds a column, and a null concatenates as empty.
        /// </summary>
        public override string ToString()
        {
            string retorno = "";
            retorno += this.myREG + "|";
            retorno += this.myCod_Item + "|";
            retorno += this.myDescr_Item + "|";
            retorno += this.myCod_Barra + "|";
            retorno += this.myUnid_Inv + "|";
            retorno += this.myCod_NCM + "|";
            retorno += this.myAliq_ICMS + "|";
            retorno += this.myCEST;
            return retorno;
        }

    }
}
