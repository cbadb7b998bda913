/*
 * Holds the eleven values of one pipe-delimited line as string properties and renders them through
 * ToString. Each property wraps a private field that starts as String.Empty. ToString passes nine
 * fields through unchanged but rewrites ICMS_Tot and Vl_Confr so they lose minus signs.
 */
using System;

namespace CALTARIX.CAT._42_2018
{
    public class Registro_1100
    {

        private string myREG= String.Empty;
        private string myChv_Doc= String.Empty;
        private string myData= String.Empty;
        private string myNum_Item= String.Empty;
        private string myInd_Oper= String.Empty;
        private string myCod_Item= String.Empty;
        private string myCFOP= String.Empty;
        private string myQTD= String.Empty;
        /// <summary>
        /// ICMS_Tot and myVl_Confr are the two fields that ToString changes: each '-' becomes a
        /// space and the result is trimmed. Because ToString calls Replace on them, these two must
        /// not be null when ToString runs.
        /// </summary>
        private string myICMS_Tot= String.Empty;
        private string myVl_Confr= String.Empty;
        private string myCod_Legal = String.Empty;

        public Registro_1100()
        {

        }

        public string REG
        {
            get
            {
                return myREG;
            }
            set
            {
                myREG = value;
            }
        }
        public string Chv_Doc
        {
            get
            {
                return myChv_Doc;
            }
            set
            {
                myChv_Doc = value;
            }
        }
        public string Data
        {
            get
            {
                return myData;
            }
            set
            {
                myData = value;
            }
        }
        public string Num_Item
        {
            get
            {
                return myNum_Item;
            }
            set
            {
                myNum_Item = value;
            }
        }
        public string Ind_Oper
        {
            get
            {
                return myInd_Oper;
            }
            set
            {
                myInd_Oper = value;
            }
        }
        public string Cod_Item
        {
            get
            {
                return myCod_Item;
            }
            set
            {
                myCod_Item = value;
            }
        }
        public string CFOP
        {
            get
            {
                return myCFOP;
            }
            set
            {
                myCFOP = value;
            }
        }
        public string QTD
        {
            get
            {
                return myQTD;
            }
            set
            {
                myQTD = value;
            }
        }
        public string ICMS_Tot
        {
            get
            {
                return myICMS_Tot;
            }
            set
            {
                myICMS_Tot = value;
            }
        }
        /// <summary>
        /// This property is spelled VL_Confr, while the matching property in Registro_1200 is
        /// Vl_Confr. Code that looks properties up by name case-sensitively must use the exact
        /// spelling.
        /// </summary>
        public string VL_Confr
        {
            get
            {
                return myVl_Confr;
            }
            set
            {
                myVl_Confr = value;
            }
        }
        public string Cod_Legal
        {
            get
            {
                return myCod_Legal;
            }
            set
            {
                myCod_Legal = value;
            }
        }

        /// <summary>
        /// For ICMS_Tot and Vl_Confr, each '-' becomes a space and Trim then removes spaces at the
        /// ends. So "-12.50" gives " 12.50" and then "12.50". A hyphen inside the value stays as a
        /// space: "1-2" becomes "1 2". The other fields are joined unchanged with '|', and there is
        /// no trailing pipe after Cod_Legal.
        /// </summary>
        public override string ToString()
        {
            return $"{myREG}|{myChv_Doc}|{myData}|{myNum_Item}|{myInd_Oper}|{myCod_Item}|{myCFOP}|{myQTD}|{myICMS_Tot.Replace ('-',' ').Trim ()}|{myVl_Confr.Replace ('-',' ').Trim ()}|{myCod_Legal}";
        }


    }
}
