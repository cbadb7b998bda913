/*
 * Holds the fields of one C120 line and renders them as a single pipe-delimited text line. Callers
 * fill it through write-only setters, which trim and length-check the text fields and store other
 * values as given, and then call ToString to get the line.
 */
using System;
using CALTARIX;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    public class Registro_C120
    {
        /// <summary>
        /// Record code written as the first field; it is set once in the constructor and has no
        /// setter.
        /// </summary>
        private string mvarREG;
        private Util.eCOD_DOC_IMP mvarCOD_DOC_IMP;
        private string mvarNUM_DOC_IMP;
        private double mvarVL_PIS_IMP;
        private double mvarVL_COFINS_IMP;
        private string mvarNUM_ACD_RAW;

        public Registro_C120()
        {
            mvarREG = "C120";
        }

        public Util.eCOD_DOC_IMP COD_DOC_IMP
        {
            set => mvarCOD_DOC_IMP = value;
        }

        public string NUM_DOC_IMP
        {
            set
            {
                string v = value.Trim();
                // The limit applies after trimming, so surrounding spaces do not count. A null
                // value throws at Trim before this check, and a failed check leaves the previous
                // value in place.
                if (v.Length > 15)
                    throw new Exception("Tamanho máximo 15 caracteres");
                mvarNUM_DOC_IMP = v;
            }
        }

        public double VL_PIS_IMP
        {
            set => mvarVL_PIS_IMP = value;
        }

        public double VL_COFINS_IMP
        {
            set => mvarVL_COFINS_IMP = value;
        }

        public string NUM_ACD_RAW
        {
            set
            {
                string v = value.Trim();
                if (v.Length > 20)
                    throw new Exception("Tamanho máximo 20 caracteres");
                mvarNUM_ACD_RAW = v;
            }
        }

        /// <summary>
        /// Starts with a leading pipe and adds each field followed by a pipe. A string field that
        /// was never set is null and is written as an empty field. An unset enum writes 0.
        /// </summary>
        public override string ToString()
        {
            string s = "|";
            s = s + mvarREG + "|";
            // The enum is written as its numeric value with no padding.
            s = s + Convert.ToInt16(mvarCOD_DOC_IMP).ToString("0") + "|";
            s = s + mvarNUM_DOC_IMP + "|";
            s = s + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_PIS_IMP, 2, false, "pt-BR") + "|";
            s = s + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_COFINS_IMP, 2, false, "pt-BR") + "|";
            s = s + mvarNUM_ACD_RAW + "|";
            return CALTARIX.Funcoes.Texto.Remover_Acentos(s);
        }
    }
}
