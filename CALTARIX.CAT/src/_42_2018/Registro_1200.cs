/*
 * Holds the fifteen values of one pipe-delimited line as string properties and renders them
 * through ToString. Each property is a direct get/set over a private field initialised to
 * String.Empty, with no checks. Unlike Registro_1100, ToString writes every field unchanged,
 * including minus signs in ICMS_Tot and Vl_Confr. Its output also ends with a pipe after the last
 * field.
 */
using System;

namespace CALTARIX.CAT._42_2018
{
    public class Registro_1200
    {

        private string myREG= String.Empty;
        private string myCod_Part= String.Empty;
        private string myCod_Mod= String.Empty;
        /// <summary>
        /// ECF_Fab, Ser and Num_DOC are separate text fields. The class does not combine or
        /// validate them; each is written into its own slot.
        /// </summary>
        private string myECF_Fab= String.Empty;
        private string mySer= String.Empty;
        private string myNum_DOC= String.Empty;
        private string myNum_Item= String.Empty;
        private string myInd_Oper= String.Empty;
        private string myData= String.Empty;
        private string myCFOP= String.Empty;
        private string myCod_Item= String.Empty;
        private string myQTD= String.Empty;
        private string myICMS_Tot= String.Empty;
        private string myVl_Confr= String.Empty;
        private string myCod_Legal = String.Empty;

        public Registro_1200()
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
        public string Cod_Part
        {
            get
            {
                return myCod_Part;
            }
            set
            {
                myCod_Part = value;
            }
        }
        public string Cod_Mod
        {
            get
            {
                return myCod_Mod;
            }
            set
            {
                myCod_Mod = value;
            }
        }
        public string ECF_Fab
        {
            get
            {
                return myECF_Fab;
            }
            set
            {
                myECF_Fab = value;
            }
        }
        public string Ser
        {
            get
            {
                return mySer;
            }
            set
            {
                mySer = value;
            }
        }
        public string Num_DOC
        {
            get
            {
                return myNum_DOC;
            }
            set
            {
                myNum_DOC = value;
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
        /// Named Vl_Confr here, while Registro_1100 uses VL_Confr for the matching value, so
        /// name-based lookups must match the exact casing.
        /// </summary>
        public string Vl_Confr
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
        /// Writes the fields in declaration order, so Ind_Oper comes before Data and CFOP comes
        /// before Cod_Item. Negative values in ICMS_Tot and Vl_Confr keep their '-', because no
        /// replacement is done here.
        /// </summary>
        public override string ToString()
        {
            // Each field is followed by '|', including the last one, so an instance with nothing
            // set renders as fifteen pipes and nothing else.
            return $"{myREG}|{myCod_Part}|{myCod_Mod}|{myECF_Fab}|{mySer}|{myNum_DOC}|{myNum_Item}|{myInd_Oper}|{myData}|{myCFOP}|{myCod_Item}|{myQTD}|{myICMS_Tot}|{myVl_Confr}|{myCod_Legal}|";
        }


    }
}
