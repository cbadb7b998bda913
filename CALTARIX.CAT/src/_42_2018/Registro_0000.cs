/*
 * Holds the eight values of one pipe-delimited line and turns them into text with ToString. Each
 * property is a plain get/set over a private field. There is no validation, trimming or escaping.
 * Callers set the properties in any order and call ToString once all values are in place.
 */
using System;

namespace CALTARIX.CAT._42_2018
{
    public class Registro_0000
    {
        /// <summary>
        /// Every backing field starts as String.Empty rather than null, so a property that is never
        /// set still gives an empty slot between pipes.
        /// </summary>
        private string myREG = String.Empty;
        private string myPeriodo = String.Empty;
        private string myNome = String.Empty;
        private string myCNPJ = String.Empty;
        private string myIE = String.Empty;
        private string myCod_Mun = String.Empty;
        private string myCod_Ver = String.Empty;
        private string myCod_Fin = String.Empty;

        public Registro_0000()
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
        public string Periodo
        {
            get
            {
                return myPeriodo;
            }
            set
            {
                myPeriodo = value;
            }
        }
        public string Nome
        {
            get
            {
                return myNome;
            }
            set
            {
                myNome = value;
            }
        }
        public string CNPJ
        {
            get
            {
                return myCNPJ;
            }
            set
            {
                myCNPJ = value;
            }
        }
        public string IE
        {
            get
            {
                return myIE;
            }
            set
            {
                myIE = value;
            }
        }
        public string Cod_Mun
        {
            get
            {
                return myCod_Mun;
            }
            set
            {
                myCod_Mun = value;
            }
        }
        public string Cod_Ver
        {
            get
            {
                return myCod_Ver;
            }
            set
            {
                myCod_Ver = value;
            }
        }
        public string Cod_Fin
        {
            get
            {
                return myCod_Fin;
            }
            set
            {
                myCod_Fin = value;
            }
        }
        /// <summary>
        /// Joins the fields in declaration order with '|', with no leading or trailing pipe. For
        /// example, setting only REG = "A" and Nome = "B" gives "A||B|||||". A null set through a
        /// property also comes out as an empty slot. A value that contains '|' is written unchanged
        /// and adds an extra column to the line.
        /// </summary>
        public override string ToString()
        {
            return $"{myREG}|{myPeriodo}|{myNome}|{myCNPJ}|{myIE}|{myCod_Mun}|{myCod_Ver}|{myCod_Fin}";
        }


    }
}
