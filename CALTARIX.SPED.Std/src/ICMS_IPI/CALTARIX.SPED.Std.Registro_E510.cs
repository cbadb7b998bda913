/*
 * Holds one E510 line's two code fields and three values, and writes them as a pipe-delimited
 * line. Every property is write-only, so the object is filled once and read only through ToString.
 * CFOP and CST_IPI are normalized when they are assigned.
 */
using System;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_E510
    {
        private String mvarREG;
        private String mvarCFOP;
        private String mvarCST_IPI;
        private Double mvarVL_CONT_IPI;
        private Double mvarVL_BC_IPI;
        private Double mvarVL_IPI;


        public Registro_E510()
        {
            mvarREG = "E510";
        }

        public String CFOP
        {
            set
            {
                // CFOP passes through Texto.Pegar_Numeros before it is stored, so the stored text
                // is that function's result rather than the input.
                mvarCFOP = CALTARIX.Funcoes.Texto.Pegar_Numeros(value);
            }
        }

        public String CST_IPI
        {
            set
            {
                // Surrounding whitespace is removed, so " 50 " is stored as "50". Assigning null
                // makes Trim throw NullReferenceException.
                mvarCST_IPI = value.Trim();
            }
        }

        public Double VL_CONT_IPI
        {
            set
            {
                mvarVL_CONT_IPI = value;
            }
        }

        public Double VL_BC_IPI
        {
            set
            {
                mvarVL_BC_IPI = value;
            }
        }

        public Double VL_IPI
        {
            set
            {
                mvarVL_IPI = value;
            }
        }

        public override string ToString()
        {
            string saida = "|";
            saida += mvarREG + "|";
            saida += mvarCFOP + "|";
            saida += mvarCST_IPI + "|";
            // Each of the three values goes through Formatar_Numero with 2 and pt-BR. A value that
            // is never set prints as the formatting of 0.
            saida += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_CONT_IPI, 2, false, "pt-BR") + "|";
            saida += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_BC_IPI, 2, false, "pt-BR") + "|";
            saida += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_IPI, 2, false, "pt-BR") + "|";
            return saida;
        }
    }
}
