/*
 * Holds one E220 line's fields along with two child lists, of Registro_E230 and Registro_E240, and
 * renders only its own fields as a pipe-delimited line in ToString. The children are not written
 * here, so a caller must walk Registros_E230 and Registros_E240 to output them. Fields are stored
 * as given, except DESCR_COMPL_AJ, which is filtered when it is set.
 */
using System;
using System.Collections.Generic;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_E220
    {
        private String mvarREG;
        private String mvarCOD_AJ_APUR;
        private String mvarDESCR_COMPL_AJ;
        private Double mvarVL_AJ_APUR;

        /// <summary>
        /// Both lists start empty in the constructor, so callers can Add to them without a null
        /// check unless a setter has replaced them.
        /// </summary>
        private List<Registro_E230> mvarRegistros_E230;
        private List<Registro_E240> mvarRegistros_E240;

        public Registro_E220()
        {
            mvarRegistros_E230 = new List<Registro_E230>();
            mvarRegistros_E240 = new List<Registro_E240>();
            mvarREG = "E220";
        }

        public List<Registro_E230> Registros_E230
        {
            get
            {
                return mvarRegistros_E230;
            }
            set
            {
                mvarRegistros_E230 = value;
            }
        }

        public List<Registro_E240> Registros_E240
        {
            get
            {
                return mvarRegistros_E240;
            }
            set
            {
                mvarRegistros_E240 = value;
            }
        }

        public string COD_AJ_APUR
        {
            get
            {
                return mvarCOD_AJ_APUR;
            }
            set
            {
                mvarCOD_AJ_APUR = value;
            }
        }

        public string DESCR_COMPL_AJ
        {
            get
            {
                return mvarDESCR_COMPL_AJ;
            }
            set
            {
                // The filtering happens at assignment, so reading the getter returns the text that
                // Remover_Caracter_Especial returned, not the text that was passed in.
                mvarDESCR_COMPL_AJ = CALTARIX.Funcoes.Texto.Remover_Caracter_Especial(value);
            }
        }

        public Double VL_AJ_APUR
        {
            get
            {
                return mvarVL_AJ_APUR;
            }
            set
            {
                mvarVL_AJ_APUR = value;
            }
        }

        public override string ToString()
        {
            // The output starts and ends with a pipe and has a pipe between fields. A null code or
            // description concatenates as empty, which gives two adjacent pipes.
            string saida = "|";
            saida += mvarREG + "|";
            saida += mvarCOD_AJ_APUR + "|";
            saida += mvarDESCR_COMPL_AJ + "|";
            // The value goes through Formatar_Numero with 2 and the pt-BR culture name. An unset
            // value prints as that function's formatting of 0.
            saida += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_AJ_APUR, 2, false, "pt-BR") + "|";
            return saida;
        }
    }
}
