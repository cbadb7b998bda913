/*
 * Holds six string fields for an item's opening and closing stock and joins them into one
 * pipe-separated line with no trailing separator.
 */
using System;

namespace CALTARIX.CAT.SpedFiscal2018
{
    public class InventoryBalanceRecord
    {
        private string myREG = String.Empty;
        private string myCod_Item = String.Empty;
        private string myQtd_Ini = String.Empty;
        private string myICMS_Tot_Ini = String.Empty;
        private string myQtd_Fim = String.Empty;
        private string myICMS_Tot_Fim = String.Empty;




        public InventoryBalanceRecord()
        {
        }
        public String REG { set { this.myREG = value; } get { return this.myREG; } }
        public String Cod_Item { set { this.myCod_Item = value; } get { return this.myCod_Item; } }
        /// <summary>
        /// OpeningQuantity and ClosingQuantity read and write myQtd_Ini and myQtd_Fim; the ICMS
        /// totals keep their field names.
        /// </summary>
        public String OpeningQuantity { set { this.myQtd_Ini = value; } get { return this.myQtd_Ini; } }
        public String ICMS_Tot_Ini { set { this.myICMS_Tot_Ini = value; } get { return this.myICMS_Tot_Ini; } }
        public String ClosingQuantity { set { this.myQtd_Fim = value; } get { return this.myQtd_Fim; } }
        public String ICMS_Tot_Fim { set { this.myICMS_Tot_Fim = value; } get { return this.myICMS_Tot_Fim; } }
        /// <summary>
        /// Output order is REG, Cod_Item, opening quantity, ICMS_Tot_Ini, closing quantity,
        /// ICMS_Tot_Fim. Values pass through unchanged, and a null prints as an empty column.
        /// </summary>
        public override string ToString()
        {
            string retorno = "";
            retorno += this.myREG + "|";
            retorno += this.myCod_Item + "|";
            retorno += this.myQtd_Ini + "|";
            retorno += this.myICMS_Tot_Ini + "|";
            retorno += this.myQtd_Fim + "|";
            retorno += this.myICMS_Tot_Fim;
            return retorno;
        }

    }
}
