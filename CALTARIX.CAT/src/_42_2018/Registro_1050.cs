/*
 * Holds the six values of one pipe-delimited line as string properties and renders them through
 * ToString. The properties are plain get/set wrappers over fields that start as String.Empty.
 * Quantities and totals are text, so the class does no arithmetic or formatting on them.
 */
using System;

namespace CALTARIX.CAT._42_2018
{
    public class Registro_1050
    {

        private string myREG= String.Empty;
        private string myCod_Item= String.Empty;
        /// <summary>
        /// The quantity and total fields are written exactly as set, including any minus sign,
        /// unlike the two value columns of Registro_1100.
        /// </summary>
        private string myQtd_Ini= String.Empty;
        private string myICMS_Tot_Ini= String.Empty;
        private string myQtd_Fim= String.Empty;
        private string myICMS_Tot_Fim= String.Empty;

        public Registro_1050()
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
        public string Qtd_Ini
        {
            get
            {
                return myQtd_Ini;
            }
            set
            {
                myQtd_Ini = value;
            }
        }
        public string ICMS_Tot_Ini
        {
            get
            {
                return myICMS_Tot_Ini;
            }
            set
            {
                myICMS_Tot_Ini = value;
            }
        }
        public string Qtd_Fim
        {
            get
            {
                return myQtd_Fim;
            }
            set
            {
                myQtd_Fim = value;
            }
        }
        public string ICMS_Tot_Fim
        {
            get
            {
                return myICMS_Tot_Fim;
            }
            set
            {
                myICMS_Tot_Fim = value;
            }
        }

        /// <summary>
        /// Joins the six fields in declaration order with five pipes and no trailing pipe.
        /// </summary>
        public override string ToString()
        {
            return $"{myREG}|{myCod_Item}|{myQtd_Ini}|{myICMS_Tot_Ini}|{myQtd_Fim}|{myICMS_Tot_Fim}";
        }


    }
}
