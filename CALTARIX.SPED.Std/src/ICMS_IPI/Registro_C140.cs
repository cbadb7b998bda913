/*
 * Represents one C140 record, a title with its issuer indicator, type, description, number,
 * installment count and value, and owns the list of its C141 installment records. ToString writes
 * only the C140 fields, as a pipe-delimited line with accents removed. The C141 children in
 * Registros_C141 are not read by it and must be serialized separately.
 */
using System;
using System.Collections.Generic;
using CALTARIX.SPED.Std;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_C140
    {
        string myREG;
        Util.eIND_EMIT myIND_EMIT;
        eIND_TIT myIND_TIT;
        string myDESC_TIT;
        string myNUM_TIT;
        decimal myQTD_PARC;
        decimal myVL_TIT;

        List<Registro_C141> myRegistros_C141;

        /// <summary>
        /// Values run from 0 to 3 plus 99, and the alias repeats 0. ToString pads with "00", so
        /// Cheque prints "01" and Outros prints "99".
        /// </summary>
        public enum eIND_TIT
        {
            Duplicata = 0,
            Cheque = 1,
            Promissoria = 2,
            Recibo = 3,
            Outros = 99,
            // The name 030 SPED/ICMS_IPI.3.2.cs uses for the same value.
            DUPLICATAS_NF_MODELO_1B_AVULSA = Duplicata
        }
        
        
        public Registro_C140()
        {
            myREG = "C140";
            // The installment list is created once here and exposed only by a getter.
            myRegistros_C141 = new List<Registro_C141>();
        }

        public decimal VL_TIT 
        {
            get { return myVL_TIT; } 
            set { myVL_TIT = value; }
        }

        public eIND_TIT IND_TIT
        {
            get { return myIND_TIT; }
            set { myIND_TIT = value; }
        }

        public Util.eIND_EMIT IND_EMIT
        {
            get { return myIND_EMIT; }
            set { myIND_EMIT = value; }
        }

        public decimal QTD_PARC
        {
            get { return myQTD_PARC; }
            set { myQTD_PARC = value; }
        }

        public string NUM_TIT
        {
            get { return myNUM_TIT; }
            set { myNUM_TIT = value; }
        }
        
        public string DESC_TIT
        {
            set
            {
                // A null description throws NullReferenceException at Trim before any cleaning
                // runs.
                value = Funcoes.Texto.Remover_Caracter_Especial(value.Trim());
                myDESC_TIT = value.Trim();
            }
        }

        public List<Registro_C141> Registros_C141 { get { return myRegistros_C141; } }

        public override string ToString()
        {
            string lstrTexto = "|" + myREG + "|";

            lstrTexto += Convert.ToInt16(myIND_EMIT).ToString("0") + "|";
            lstrTexto += Convert.ToInt16(myIND_TIT).ToString("00") + "|";
            lstrTexto += myDESC_TIT + "|";
            lstrTexto += myNUM_TIT + "|";
            // QTD_PARC is a decimal but prints as a whole number. Convert.ToInt16 rounds to the
            // nearest integer and sends halves to the even one, so 2.5 prints "2" and 3.5 prints
            // "4". Values outside the Int16 range throw OverflowException.
            lstrTexto += Convert.ToInt16(myQTD_PARC).ToString("0") + "|";
            lstrTexto += Funcoes.Numeros.Formatar_Numero(myVL_TIT, 2, false) + "|";

            return Funcoes.Texto.Remover_Acentos(lstrTexto);
        }
    }
}
