/*
 * Holds the eight values of one pipe-delimited line as string properties and writes them out
 * through ToString. Each property only stores and returns its private field, which starts as
 * String.Empty. Nothing is checked or converted, so the text a caller sets is exactly the text
 * that appears in the output.
 */
using System;

namespace CALTARIX.CAT._42_2018
{
    public class Registro_0150
    {

        private string myREG = String.Empty;
        private string myCod_Part = String.Empty;
        private string myNome = String.Empty;
        private string myCod_Pais = String.Empty;
        /// <summary>
        /// CNPJ and CPF are independent fields: setting one does not clear the other, and both are
        /// written as stored.
        /// </summary>
        private string myCNPJ= String.Empty;
        private string myCPF= String.Empty;
        private string myIE= String.Empty;
        private string myCod_Mun= String.Empty;

        public Registro_0150()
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
        public string Cod_Pais
        {
            get
            {
                return myCod_Pais;
            }
            set
            {
                myCod_Pais = value;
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
        public string CPF
        {
            get
            {
                return myCPF;
            }
            set
            {
                myCPF = value;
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
        /// <summary>
        /// Joins all eight fields in declaration order with '|'. An unset REG still yields a
        /// leading empty slot. For example, Cod_Part = "P1", Nome = "X" and CPF = "123" with
        /// nothing else set gives "|P1|X|||123||".
        /// </summary>
        public override string ToString()
        {
            return $"{myREG}|{myCod_Part}|{myNome}|{myCod_Pais}|{myCNPJ}|{myCPF}|{myIE}|{myCod_Mun}";
        }


    }
}
