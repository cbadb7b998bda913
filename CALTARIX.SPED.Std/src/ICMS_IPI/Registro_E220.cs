/*
 * Models one adjustment record that has two child lists and turns it into one pipe-delimited text
 * line. The constructor fixes the record code and creates empty E230 and E240 lists, and callers
 * fill those lists through the list properties. ToString writes only this record's own four
 * fields, so the children are not part of its output and have to be emitted from the lists
 * separately.
 */
using CALTARIX.Funcoes;

using System;
using System.Collections.Generic;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_E220
    {
        #region Atributos

        private String mvarREG;
        private String mvarCOD_AJ_APUR;
        private String mvarDESCR_COMPL_AJ;
        private Decimal mvarVL_AJ_APUR;
        /// <summary>
        /// Created empty in the constructor, so the getter returns a usable list until a caller
        /// assigns a different one, or null, through the setter.
        /// </summary>
        private List<Registro_E230> mvarRegistros_E230;
        private List<Registro_E240> mvarRegistros_E240;

        #endregion

        #region Métodos

        public Registro_E220()
        {
            this.mvarRegistros_E230 = new List<Registro_E230>();
            this.mvarRegistros_E240 = new List<Registro_E240>();
            this.mvarREG = "E220";
        }

        #endregion

        #region Propriedades Públicas

        public List<Registro_E230> Registros_E230
        {
            get
            {
                return this.mvarRegistros_E230;
            }

            set
            {
                this.mvarRegistros_E230 = value;
            }
        }

        public List<Registro_E240> Registros_E240
        {
            get
            {
                return this.mvarRegistros_E240;
            }

            set
            {
                this.mvarRegistros_E240 = value;
            }
        }

        public String COD_AJ_APUR
        {
            get
            {
                return this.mvarCOD_AJ_APUR;
            }

            set
            {
                this.mvarCOD_AJ_APUR = value;
            }
        }

        public String DESCR_COMPL_AJ
        {
            get
            {
                return this.mvarDESCR_COMPL_AJ;
            }

            set
            {
                // The stored description is whatever Texto.Remover_Caracter_Especial returns for
                // the assigned value, so reading it back may not match the text that was assigned.
                this.mvarDESCR_COMPL_AJ = Texto.Remover_Caracter_Especial(value);
            }
        }

        public Decimal VL_AJ_APUR
        {
            get
            {
                return this.mvarVL_AJ_APUR;
            }

            set
            {
                this.mvarVL_AJ_APUR = value;
            }
        }

        #endregion

        public override String ToString()
        {
            // String fields that were never set are null and concatenate as empty slots, so a
            // record with only VL_AJ_APUR set still prints "|E220|||" followed by the value and a
            // closing pipe. The value goes through Numeros.Formatar_Numero with the argument 2 and
            // the pt-BR culture name.
            return "|" + this.mvarREG + "|" +
                   this.mvarCOD_AJ_APUR + "|" +
                   this.mvarDESCR_COMPL_AJ + "|" +
                   Numeros.Formatar_Numero(this.mvarVL_AJ_APUR, 2, false, "pt-BR") + "|";
        }
    }
}
