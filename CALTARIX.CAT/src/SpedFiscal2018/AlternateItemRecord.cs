/*
 * Holds four string fields, each starting empty, and renders them as one pipe-separated line in
 * fixed order through ToString.
 */
using System;

namespace CALTARIX.CAT.SpedFiscal2018
{
    public class AlternateItemRecord
    {

        private String myREG = String.Empty;
        private String myCod_Item = String.Empty;
        private String myCod_Ant_Item = String.Empty;
        private String myDesc_Ant_Item = String.Empty;

        public AlternateItemRecord()
        {
        }

        /// <summary>
        /// Joins the fields with '|' and adds no trailing separator, so a record whose fields are
        /// all empty gives '|||'.
        /// </summary>
        public override string ToString()
        {
            string retorno = "";
            retorno += this.myREG + "|";
            retorno += this.myCod_Item + "|";
            retorno += this.myCod_Ant_Item + "|";
            retorno += this.myDesc_Ant_Item;
            return retorno;
        }


    }
}
