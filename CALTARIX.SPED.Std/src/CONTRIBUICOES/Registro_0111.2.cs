/*
 * Holds five revenue amounts for register 0111 and renders them as one pipe-delimited line. Each
 * amount can only be written, and its setter stores it without checks. An amount that is never set
 * stays 0.0 and is still emitted. ToString is the only way the values leave the object.
 */
using System;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    public class Registro_0111
    {
        /// <summary>
        /// Fixed to "0110" plus one in the constructor, i.e. the literal "0111", and written first
        /// after the opening pipe.
        /// </summary>
        private string mvarREG;
        private Double mvarREC_BRU_NCUM_TRIB_MI;
        private Double mvarREC_BRU_NCUM_NT_MI;
        private Double mvarREC_BRU_NCUM_EXP;
        private Double mvarREC_BRU_CUM;
        private Double mvarREC_BRU_TOTAL;

        public Registro_0111()
        {
            mvarREG = "0111";
        }

        /// <summary>
        /// Write-only like the other four amounts; the getterless design means callers cannot read
        /// back what they assigned.
        /// </summary>
        public Double REC_BRU_NCUM_TRIB_MI
        {
            set
            {
                mvarREC_BRU_NCUM_TRIB_MI = value;
            }
        }

        public Double REC_BRU_NCUM_NT_MI
        {
            set
            {
                mvarREC_BRU_NCUM_NT_MI = value;
            }
        }

        public Double REC_BRU_NCUM_EXP
        {
            set
            {
                mvarREC_BRU_NCUM_EXP = value;
            }
        }

        public Double REC_BRU_CUM
        {
            set
            {
                mvarREC_BRU_CUM = value;
            }
        }

        public Double REC_BRU_TOTAL
        {
            set
            {
                mvarREC_BRU_TOTAL = value;
            }
        }

        /// <summary>
        /// Builds "|0111|" and then each amount passed through Funcoes.Numeros.Formatar_Numero with
        /// 2, false and "pt-BR", each closed by "|". The amounts follow the order
        /// REC_BRU_NCUM_TRIB_MI, REC_BRU_NCUM_NT_MI, REC_BRU_NCUM_EXP, REC_BRU_CUM, REC_BRU_TOTAL.
        /// The whole line then goes through Texto.Remover_Acentos.
        /// </summary>
        public override string ToString()
        {
            string sRET = "|";
            sRET += mvarREG + "|";
            sRET += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarREC_BRU_NCUM_TRIB_MI, 2, false, "pt-BR") + "|";
            sRET += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarREC_BRU_NCUM_NT_MI, 2, false, "pt-BR") + "|";
            sRET += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarREC_BRU_NCUM_EXP, 2, false, "pt-BR") + "|";
            sRET += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarREC_BRU_CUM, 2, false, "pt-BR") + "|";
            sRET += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarREC_BRU_TOTAL, 2, false, "pt-BR") + "|";
            return CALTARIX.Funcoes.Texto.Remover_Acentos(sRET);
        }
    }
}
