/*
 * Holds the eight values of one pipe-delimited line as string properties and renders them through
 * ToString. Each property is a direct wrapper over a private field initialised to String.Empty.
 * Values are kept as text, so any numeric formatting comes from the caller. The output is the
 * fields joined by pipes in declaration order.
 */
using System;

namespace CALTARIX.CAT._42_2018
{
    public class Registro_0200
    {

        private string myREG = String.Empty;
        private string myCod_Item= String.Empty;
        private string myDescr_Item= String.Empty;
        /// <summary>
        /// Cod_Barra keeps its slot in the output even when left empty, so the columns after it
        /// stay in position.
        /// </summary>
        private string myCod_Barra= String.Empty;
        private string myUnid_Inv= String.Empty;
        private string myCod_NCM= String.Empty;
        /// <summary>
        /// Aliq_ICMS is stored as a string. Its decimal separator and number of digits are whatever
        /// the caller assigns, and ToString writes them unchanged.
        /// </summary>
        private string myAliq_ICMS= String.Empty;
        private string myCEST= String.Empty;

        public Registro_0200()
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
        public string Descr_Item
        {
            get
            {
                return myDescr_Item;
            }
            set
            {
                myDescr_Item = value;
            }
        }
        public string Cod_Barra
        {
            get
            {
                return myCod_Barra;
            }
            set
            {
                myCod_Barra = value;
            }
        }
        public string Unid_Inv
        {
            get
            {
                return myUnid_Inv;
            }
            set
            {
                myUnid_Inv = value;
            }
        }
        public string Cod_NCM
        {
            get
            {
                return myCod_NCM;
            }
            set
            {
                myCod_NCM = value;
            }
        }
        public string Aliq_ICMS
        {
            get
            {
                return myAliq_ICMS;
            }
            set
            {
                myAliq_ICMS = value;
            }
        }
        public string CEST
        {
            get
            {
                return myCEST;
            }
            set
            {
                myCEST = value;
            }
        }

        /// <summary>
        /// Produces exactly seven pipes between the eight fields, with no separator at either end.
        /// For example, Cod_Item = "10" and CEST = "C" with the rest unset gives "|10||||||C".
        /// </summary>
        public override string ToString()
        {
            return $"{myREG}|{myCod_Item}|{myDescr_Item}|{myCod_Barra}|{myUnid_Inv}|{myCod_NCM}|{myAliq_ICMS}|{myCEST}";
        }

    }
}
