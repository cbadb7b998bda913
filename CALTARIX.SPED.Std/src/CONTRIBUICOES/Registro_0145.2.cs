/*
 * Holds the revenue breakdown of register 0145 and writes it as a pipe-delimited line. Setters
 * store values without checks, and only VL_REC_TOT can be read back. Unset amounts stay 0.0, and
 * an unset COD_INC_TRIB stays at the enum's zero value.
 */
using System;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    public class Registro_0145
    {
        private string mvarREG;
        private Util.eCOD_INC_TRIB mvarCOD_INC_TRIB;
        private Double mvarVL_REC_TOT;
        private Double mvarVL_REC_ATIV;
        private Double mvarVL_REC_DEMAIS_ATIV;
        private string mvarINFO_COMPL;

        public Registro_0145()
        {
            mvarREG = "0145";
        }

        public Util.eCOD_INC_TRIB COD_INC_TRIB
        {
            set
            {
                mvarCOD_INC_TRIB = value;
            }
        }

        public Double VL_REC_TOT
        {
            set
            {
                mvarVL_REC_TOT = value;
            }
            get
            {
                return mvarVL_REC_TOT;
            }
        }

        public Double VL_REC_ATIV
        {
            set
            {
                mvarVL_REC_ATIV = value;
            }
        }

        public Double VL_REC_DEMAIS_ATIV
        {
            set
            {
                mvarVL_REC_DEMAIS_ATIV = value;
            }
        }

        public string INFO_COMPL
        {
            set
            {
                // Stored as given: not trimmed, no length limit.
                mvarINFO_COMPL = value;
            }
        }

        public override string ToString()
        {
            string sRET = "|";
            sRET += mvarREG + "|";
            // The enum is converted to its numeric value and written without padding. The amounts
            // go through Formatar_Numero with 2, false and "pt-BR". INFO_COMPL is appended as
            // stored, and the line is not passed through Remover_Acentos.
            sRET += Convert.ToInt16(mvarCOD_INC_TRIB).ToString("0") + "|";
            sRET += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_REC_TOT, 2, false, "pt-BR") + "|";
            sRET += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_REC_ATIV, 2, false, "pt-BR") + "|";
            sRET += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_REC_DEMAIS_ATIV, 2, false, "pt-BR") + "|";
            sRET += mvarINFO_COMPL + "|";
            return sRET;
        }
    }
}
