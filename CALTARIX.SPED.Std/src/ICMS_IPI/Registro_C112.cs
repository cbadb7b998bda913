/*
 * Models one C112 record. Its properties store most values as given and turn dates into
 * preformatted text, and ToString joins the fields with pipes and strips accents.
 */
using System;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_C112
    {
        string myREG;
        eCOD_DA myCOD_DA;
        string myUF;
        string myNUM_DA;
        string myCOD_AUT;
        decimal myVL_DA;
        string myDT_VCTO;
        string myDT_PGTO;

        /// <summary>
        /// Two names share the value 0. ToString prints the number, not the name, so either
        /// spelling produces "0".
        /// </summary>
        public enum eCOD_DA
        {
            Documento_Estadual_Arrecadacao = 0,
            GNRE = 1,
            // The names 030 SPED/ICMS_IPI.2.2.cs uses for the same values.
            Documento_de_arrecadação_estadual = Documento_Estadual_Arrecadacao
        }

        public Registro_C112()
        {
            myREG = "C112";
        }

        public decimal VL_DA
        {
            get { return myVL_DA; }
            set { myVL_DA = value; }
        }
        
        public string COD_AUT
        {
            get { return myCOD_AUT; }
            set { myCOD_AUT = value; }
        }

        public string NUM_DA
        {
            get { return myNUM_DA; }
            set { myNUM_DA = value; }
        }
        
        public string UF
        {
            get { return myUF; }
            set { myUF = value; }
        }

        public eCOD_DA COD_DA { get { return myCOD_DA; } set { myCOD_DA = value; } }

        /// <summary>
        /// Dates are formatted when set, as day, month and four-digit year with no separators; a
        /// date never set stays null and prints as an empty field.
        /// </summary>
        public DateTime DT_VCTO { set { myDT_VCTO = value.ToString("ddMMyyyy"); } }

        public DateTime DT_PGTO { set { myDT_PGTO = value.ToString("ddMMyyyy"); } }


        public override string ToString()
        {
            string lstrTexto = "|" + myREG + "|";

            // COD_DA prints as its number with no padding, so GNRE gives "1".
            lstrTexto += Convert.ToInt16(myCOD_DA).ToString("0") + "|";
            lstrTexto += myUF + "|";
            lstrTexto += myNUM_DA + "|";
            lstrTexto += myCOD_AUT + "|";
            lstrTexto += Funcoes.Numeros.Formatar_Numero(myVL_DA, 2, false) + "|";
            lstrTexto += myDT_VCTO + "|";
            lstrTexto += myDT_PGTO + "|";

            // Remover_Acentos covers the whole line, including UF, NUM_DA and COD_AUT, whose
            // setters store the value unchanged.
            return Funcoes.Texto.Remover_Acentos(lstrTexto);
        }

    }
}
