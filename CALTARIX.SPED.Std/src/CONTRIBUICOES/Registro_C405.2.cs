/*
 * Builds the C405 line from a document date, three short counters and two double amounts, and
 * passes the result through Texto.Remover_Acentos.
 */
using System;
using CALTARIX.Funcoes;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    public class Registro_C405
    {

        private string mvarREG;
        private string mvarDT_DOC;
        private short mvarCRO;
        private short mvarCRZ;
        private short mvarNUM_COO_FIN;
        private double mvarGT_FIN;
        private double mvarVL_BRT;

        public Registro_C405()
        {
            mvarREG = "C405";
        }

        /// <summary>
        /// The date is kept as ddMMyyyy text: two-digit day and month and a four-digit year, with
        /// no separators. An unset date leaves the field null, and the line is empty at that
        /// position.
        /// </summary>
        public DateTime DT_DOC { set { mvarDT_DOC = value.ToString("ddMMyyyy"); } }
        public short CRO { set { mvarCRO = value; } }
        public short CRZ { set { mvarCRZ = value; } }
        public short NUM_COO_FIN { set { mvarNUM_COO_FIN = value; } }
        public double GT_FIN { set { mvarGT_FIN = value; } }
        public double VL_BRT { set { mvarVL_BRT = value; } }

        public override string ToString()
        {
            var line = "|";
            line += mvarREG + "|";
            line += mvarDT_DOC + "|";
            line += mvarCRO.ToString() + "|";
            line += mvarCRZ.ToString() + "|";
            line += mvarNUM_COO_FIN.ToString() + "|";
            // Both amounts use plain double.ToString rather than Numeros.Formatar_Numero, so their
            // separator and digits follow the current culture.
            line += mvarGT_FIN.ToString() + "|";
            line += mvarVL_BRT.ToString() + "|";
            return Texto.Remover_Acentos(line);
        }
    }
}
