/*
 * Record "0145" holds a Util.eCOD_INC_TRIB value, three decimal amounts and a text field, and
 * writes them as a pipe-delimited line. Most properties are write-only, so their values leave the
 * object only through ToString.
 */
using System;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    public class Registro_0145
    {
        #region Atributos

        string mvarREG;
        Util.eCOD_INC_TRIB mvarCOD_INC_TRIB;
        decimal mvarVL_REC_TOT;
        decimal mvarVL_REC_ATIV;
        decimal mvarVL_REC_DEMAIS_ATIV;
        string mvarINFO_COMPL;
        #endregion

        #region Construtores

        public Registro_0145()
        {
            this.mvarREG = "0145";
        }

        #endregion

        #region Métodos Públicos

        #region Getters/Setters

        /// <summary>
        /// Write-only. Of the amounts, only VL_REC_TOT has a getter, so it is the only one other
        /// code can read back.
        /// </summary>
        public Util.eCOD_INC_TRIB COD_INC_TRIB
        {
            set
            {
                mvarCOD_INC_TRIB = value;
            }
        }

        public decimal VL_REC_TOT
        {
            get
            {
                return mvarVL_REC_TOT;
            }
            set
            {
                mvarVL_REC_TOT = value;
            }
        }

        public decimal VL_REC_ATIV
        {
            set
            {
                mvarVL_REC_ATIV = value;
            }
        }

        public decimal VL_REC_DEMAIS_ATIV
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
                // Stored as given, without trimming or a length check.
                mvarINFO_COMPL = value;
            }
        }


        #endregion

        public override string ToString()
        {
            // The enum is written as its numeric value with no leading zeros. An unset field holds
            // the enum's zero value and is written as "0". The amounts use the same
            // Formatar_Numero arguments as Registro_0111.
            return

                "|" +
                this.mvarREG + "|" +
                Convert.ToInt16(this.mvarCOD_INC_TRIB).ToString("0") + "|" +
                Funcoes.Numeros.Formatar_Numero(this.mvarVL_REC_TOT, 2, false, "pt-BR") + "|" + 
                Funcoes.Numeros.Formatar_Numero(this.mvarVL_REC_ATIV, 2, false, "pt-BR") + "|" + 
                Funcoes.Numeros.Formatar_Numero(this.mvarVL_REC_DEMAIS_ATIV, 2, false, "pt-BR") + "|" + 
                this.mvarINFO_COMPL + "|"

                ;

        }

        #endregion
    }

}
