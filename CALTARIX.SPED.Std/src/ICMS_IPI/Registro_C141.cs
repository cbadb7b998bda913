/*
 * Holds one C141 installment, made of number, due date and value, and renders it as a
 * pipe-delimited line with accents removed; it is the element type of
 * Registro_C140.Registros_C141.
 */
using System;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_C141
    {
        string myREG;
        decimal myNUM_PARC;
        string myDT_VCTO;
        decimal myVL_PARC;
        
        public Registro_C141()
        {
            myREG = "C141";
        }
        
        public decimal VL_PARC
        {
            get { return myVL_PARC; }
            set { myVL_PARC = value; }
        }

        public DateTime DT_VCTO
        {
            set 
            {
                myDT_VCTO = value.ToString("ddMMyyyy"); 
            }
        }

        public decimal NUM_PARC 
        {
            get { return myNUM_PARC; }
            set { myNUM_PARC = value; }
        }

        public override string ToString()
        {
            string lstrTexto = "|" + myREG + "|";

            // NUM_PARC is rounded to Int16 the same way as QTD_PARC in Registro_C140, so 1.5
            // prints "2" and 2.5 prints "2".
            lstrTexto += Convert.ToInt16(myNUM_PARC).ToString("0") + "|";
            lstrTexto += myDT_VCTO + "|";
            lstrTexto += Funcoes.Numeros.Formatar_Numero(myVL_PARC, 2, false) + "|";


            return Funcoes.Texto.Remover_Acentos(lstrTexto);
        }
    }
}
