/*
 * Holds the fields of a C199 record and renders them as one pipe-delimited line in ToString.
 * Values arrive through write-only setters, where the two text fields are trimmed and
 * length-checked. ToString joins REG, COD_DOC_IMP as its integer, the document number, the PIS and
 * COFINS amounts with two decimals, and NUM_ACD_RAW. It then passes the finished line through
 * Texto.Remover_Acentos.
 */
using System;
using CALTARIX.Funcoes;
using static CALTARIX.SPED.Std.CONTRIBUICOES.Util;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    public class Registro_C199
    {
        private string mvarREG;
        private eCOD_DOC_IMP mvarCOD_DOC_IMP;
        private string mvarNUM_DOC_IMP;
        private double mvarVL_PIS_IMP;
        private double mvarVL_COFINS_IMP;
        private string mvarNUM_ACD_RAW;

        public Registro_C199()
        {
            mvarREG = "C199";
        }

        public eCOD_DOC_IMP COD_DOC_IMP { set { mvarCOD_DOC_IMP = value; } }

        public string NUM_DOC_IMP
        {
            set
            {
                value = value.Trim();
                // The limit is checked after trimming, so surrounding spaces don't count; a null
                // value throws from Trim before the check.
                if (value.Length > 15) { throw new Exception("Tamanho máximo 15 caracteres"); }
                mvarNUM_DOC_IMP = value;
            }
        }

        public double VL_PIS_IMP { set { mvarVL_PIS_IMP = value; } }

        public double VL_COFINS_IMP { set { mvarVL_COFINS_IMP = value; } }

        public string NUM_ACD_RAW
        {
            set
            {
                value = value.Trim();
                if (value.Length > 20) { throw new Exception("Tamanho máximo 20 caracteres"); }
                mvarNUM_ACD_RAW = value;
            }
        }

        public override string ToString()
        {
            var line = "|";
            line += mvarREG + "|";
            // The enum goes through Convert.ToInt16 and the "0" format, so it prints with no
            // padding: a value of 1 prints as 1, and an unset field prints as 0.
            line += Convert.ToInt16(mvarCOD_DOC_IMP).ToString("0") + "|";
            line += mvarNUM_DOC_IMP + "|";
            line += Numeros.Formatar_Numero(mvarVL_PIS_IMP, 2, false) + "|";
            line += Numeros.Formatar_Numero(mvarVL_COFINS_IMP, 2, false) + "|";
            line += mvarNUM_ACD_RAW + "|";
            return Texto.Remover_Acentos(line);
        }
    }
}
