/*
 * Describes one C113 record, made of operation and issuer indicators, participant, model, series,
 * subseries, number, date and key, and serializes it as one pipe-delimited line with accents
 * removed. The string setters trim and enforce maximum lengths, throwing a plain Exception when a
 * limit is exceeded. Fields never set print empty, or 0 for the numeric and enum ones. The class
 * is the element type of Registro_C100.Registros_C113.
 */
using System;
using CALTARIX.SPED.Std;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_C113
    {
        string myREG;
        Util.eIND_OPER myIND_OPER;
        Util.eIND_EMIT myIND_EMIT;
        string myCOD_PART;
        string myCOD_MOD;
        string mySER;
        string mySUB;
        Int32 myNUM_DOC;
        string myDT_DOC;
        string myCHV_DOCe;

        public Registro_C113()
        {
            myREG = "C113";
        }

        /// <summary>
        /// The key is stored as given, with no trim or length check.
        /// </summary>
        public string CHV_DOCe { set { myCHV_DOCe = value; } }

        public Util.eIND_OPER IND_OPER { set { myIND_OPER = value; } }

        public Util.eIND_EMIT IND_EMIT { set { myIND_EMIT = value; } }

        public string COD_PART
        {
            get { return myCOD_PART; }

            set
            {
                // Trimming comes before the check, so a null value throws NullReferenceException
                // rather than the length Exception.
                value = value.Trim();
                if (value.Length > 60) { throw new Exception("Tamanho máximo 60 caracteres"); }
                myCOD_PART = value;
            }
        }

        /// <summary>
        /// The value goes through Funcoes.Texto.Preencher_Zeros with 2 on set, and that result is
        /// what ToString prints.
        /// </summary>
        public string COD_MOD { set { myCOD_MOD = Funcoes.Texto.Preencher_Zeros(value, 2); } }

        public string SER
        {
            set
            {
                value = value.Trim();
                // The limits differ between fields: SER accepts up to 4 characters after trimming
                // and SUB up to 3, so "0001" passes here while "00001" throws.
                if (value.Length > 4)
                { throw new Exception("Tamanho deve ser 4 caracteres"); }
                mySER = value;
            }
        }

        public string SUB
        {
            set
            {
                value = value.Trim();
                if (value.Length > 3)
                { throw new Exception("Tamanho deve ser 3 caracteres"); }
                mySUB = value;
            }
        }

        /// <summary>
        /// Int32 here, while Registro_C100 keeps its NUM_DOC as long.
        /// </summary>
        public Int32 NUM_DOC { set { myNUM_DOC = value; } }

        public DateTime DT_DOC { set { myDT_DOC = value.ToString("ddMMyyyy"); } }


        public override string ToString()
        {
            string lstrTexto = "|";

            lstrTexto += myREG + "|";
            // Both indicators print as their numeric enum values with no padding.
            lstrTexto += Convert.ToInt16(myIND_OPER).ToString("0") + "|";
            lstrTexto += Convert.ToInt16(myIND_EMIT).ToString("0") + "|";
            lstrTexto += myCOD_PART + "|";
            lstrTexto += myCOD_MOD + "|";
            lstrTexto += mySER + "|";
            lstrTexto += mySUB + "|";
            lstrTexto += myNUM_DOC.ToString() + "|";
            lstrTexto += myDT_DOC + "|";
            lstrTexto += myCHV_DOCe + "|";

            return Funcoes.Texto.Remover_Acentos(lstrTexto);
        }

    }
}
