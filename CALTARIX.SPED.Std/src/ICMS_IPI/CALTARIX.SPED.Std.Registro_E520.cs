/*
 * Holds the seven values of one E520 line and writes them after the E520 tag as a pipe-delimited
 * line. Every value property is write-only and stores its input unchanged. None is computed from
 * another, so any totals or balances must be worked out by the caller before assignment.
 * Registro_E500 creates one instance of this class in its constructor and exposes it.
 */
using System;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_E520
    {
        private String mvarREG;
        /// <summary>
        /// Doubles default to 0, so a value the caller never assigns is still written as a
        /// formatted zero rather than left empty.
        /// </summary>
        private Double mvarVL_SD_ANT_IPI;
        private Double mvarVL_DEB_IPI;
        private Double mvarVL_CRED_IPI;
        private Double mvarVL_OD_IPI;
        private Double mvarVL_OC_IPI;
        private Double mvarVL_SC_IPI;
        private Double mvarVL_SD_IPI;

        public Registro_E520()
        {
            mvarREG = "E520";
        }

        public Double VL_SD_ANT_IPI
        {
            set
            {
                mvarVL_SD_ANT_IPI = value;
            }
        }

        public Double VL_DEB_IPI
        {
            set
            {
                mvarVL_DEB_IPI = value;
            }
        }

        public Double VL_CRED_IPI
        {
            set
            {
                mvarVL_CRED_IPI = value;
            }
        }

        public Double VL_OD_IPI
        {
            set
            {
                mvarVL_OD_IPI = value;
            }
        }

        public Double VL_OC_IPI
        {
            set
            {
                mvarVL_OC_IPI = value;
            }
        }

        public Double VL_SC_IPI
        {
            set
            {
                mvarVL_SC_IPI = value;
            }
        }

        public Double VL_SD_IPI
        {
            set
            {
                mvarVL_SD_IPI = value;
            }
        }

        public override string ToString()
        {
            // Fields are written in declaration order, from VL_SD_ANT_IPI through VL_SD_IPI. Each
            // is formatted by Formatar_Numero with 2 and pt-BR and followed by a pipe, giving nine
            // pipes in all: the opening one, one after the tag, and seven after the values.
            string saida = "|";
            saida += mvarREG + "|";
            saida += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_SD_ANT_IPI, 2, false, "pt-BR") + "|";
            saida += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_DEB_IPI, 2, false, "pt-BR") + "|";
            saida += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_CRED_IPI, 2, false, "pt-BR") + "|";
            saida += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_OD_IPI, 2, false, "pt-BR") + "|";
            saida += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_OC_IPI, 2, false, "pt-BR") + "|";
            saida += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_SC_IPI, 2, false, "pt-BR") + "|";
            saida += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_SD_IPI, 2, false, "pt-BR") + "|";
            return saida;
        }
    }
}
