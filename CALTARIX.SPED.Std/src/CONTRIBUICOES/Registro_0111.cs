/*
 * Holds five decimal amounts for record "0111" and writes them out as one pipe-delimited line.
 * Callers set the amounts through write-only properties and then call ToString. An amount that is
 * never set stays at the decimal default of 0 and is still written.
 */
namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    public class Registro_0111
    {
        #region Atributos

        string mvarREG;
        decimal mvarREC_BRU_NCUM_TRIB_MI;
        decimal mvarREC_BRU_NCUM_NT_MI;
        decimal mvarREC_BRU_NCUM_EXP;
        decimal mvarREC_BRU_CUM;
        decimal mvarREC_BRU_TOTAL;

        #endregion

        #region Construtores

        public Registro_0111()
        {
            // The record code is fixed here and becomes the first field between pipes in every
            // line ToString produces.
            this.mvarREG = "0111";
        }

        #endregion

        #region Métodos Públicos

        #region Setters Only

                
        /// <summary>
        /// Write-only, like the four properties after it. No check is made, so any decimal,
        /// including a negative one, is kept as given and can only be read back through ToString.
        /// </summary>
        public decimal REC_BRU_NCUM_TRIB_MI
        {
            set
            {
                mvarREC_BRU_NCUM_TRIB_MI = value;
            }
        }


        public decimal REC_BRU_NCUM_NT_MI
        {
            set
            {
                mvarREC_BRU_NCUM_NT_MI = value;
            }
        }


        public decimal REC_BRU_NCUM_EXP
        {
            set
            {
                mvarREC_BRU_NCUM_EXP = value;
            }
        }


        public decimal REC_BRU_CUM
        {
            set
            {
                mvarREC_BRU_CUM = value;
            }
        }


        public decimal REC_BRU_TOTAL
        {
            set
            {
                mvarREC_BRU_TOTAL = value;
            }
        }

        #endregion

        public override string ToString ()
        {
            // Builds "|0111|a|b|c|d|e|" in the order the fields are declared. Each amount goes
            // through Funcoes.Numeros.Formatar_Numero with 2, false and "pt-BR", and the whole
            // line then goes through Funcoes.Texto.Remover_Acentos. Reordering these terms changes
            // the column layout of the output.
            return Funcoes.Texto.Remover_Acentos

                (

                "|" + 
                this.mvarREG + "|" + 
                Funcoes.Numeros.Formatar_Numero(this.mvarREC_BRU_NCUM_TRIB_MI, 2, false, "pt-BR") + "|" + 
                Funcoes.Numeros.Formatar_Numero(this.mvarREC_BRU_NCUM_NT_MI, 2, false, "pt-BR") + "|" + 
                Funcoes.Numeros.Formatar_Numero(this.mvarREC_BRU_NCUM_EXP, 2, false, "pt-BR") + "|" + 
                Funcoes.Numeros.Formatar_Numero(this.mvarREC_BRU_CUM, 2, false, "pt-BR") + "|" + 
                Funcoes.Numeros.Formatar_Numero(this.mvarREC_BRU_TOTAL, 2, false, "pt-BR") + "|"
                
                );

        }

        #endregion
    }
}
