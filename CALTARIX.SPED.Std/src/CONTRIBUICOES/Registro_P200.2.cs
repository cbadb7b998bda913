//--------------------------------------------------------------------------------------------------------------------
// Descrição:
//   Consolidação da Contribuição
//--------------------------------------------------------------------------------------------------------------------
namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    /// <summary>
    /// Holds one P200 record. Every value is write-only, stored as text or as a double, and joined
    /// by ToString into a pipe-delimited line of 7 fields.
    /// </summary>
    public class Registro_P200 : System.Object
    {
        //REG (C) - Texto fixo contendo "P200"
        private System.String mvarREG;
        
        //PER_REF (N) - Período de Apuração
        private System.String mvarPER_REF;
        
        //VL_TOT_CONT_APU (N) - Valor total da Contribuição Apurada
        private System.Double mvarVL_TOT_CONT_APU;
        
        //VL_TOT_AJ_REDUC (N) - Ajustes de Redução
        private System.Double mvarVL_TOT_AJ_REDUC;
        
        //VL_TOT_AJ_ACRES (N) - Ajustes de Acréscimo
        private System.Double mvarVL_TOT_AJ_ACRES;
        
        //VL_TOT_CONT_DEV (N) - Valor da Contribuição a Recolher
        private System.Double mvarVL_TOT_CONT_DEV;
        
        //COD_REC ND (6) - Código de recolhimento do PER/DCOMP
        private System.String mvarCOD_REC;

        public Registro_P200()
        {
            mvarREG = "P200";
        }

        public System.DateTime PER_REF
        {
            set
            {
                // Only month and four-digit year are kept, as six digits with no separator; the
                // day and the time of day are discarded.
                mvarPER_REF = value.ToString("MMyyyy");
            }
        }

        public System.Double VL_TOT_CONT_APU
        {
            set
            {
                mvarVL_TOT_CONT_APU = value;
            }
        }

        public System.Double VL_TOT_AJ_REDUC
        {
            set
            {
                mvarVL_TOT_AJ_REDUC = value;
            }
        }

        public System.Double VL_TOT_AJ_ACRES
        {
            set
            {
                mvarVL_TOT_AJ_ACRES = value;
            }
        }

        /// <summary>
        /// The amount to be paid is stored as given; nothing here derives it from the apurada total
        /// and the adjustments, or checks it against them.
        /// </summary>
        public System.Double VL_TOT_CONT_DEV
        {
            set
            {
                mvarVL_TOT_CONT_DEV = value;
            }
        }

        public System.String COD_REC
        {
            set
            {
                // The code must be exactly 6 characters after trimming; 5 or 7 characters throw
                // and keep the previous value. The characters are not checked to be digits, and
                // null throws on Trim.
                value = value.Trim();
                if (value.Length != 6)
                {
                    throw new System.Exception("Tamanho deve ser 6 caracteres");
                }
                mvarCOD_REC = value;
            }
        }

        public override System.String ToString()
        {
            System.String strLinha = "|";
            strLinha = strLinha + mvarREG + "|";
            strLinha = strLinha + mvarPER_REF + "|";
            // Each total is passed to Formatar_Numero with 2 decimal places and the pt-BR culture
            // name. A total that was never assigned is passed as 0.
            strLinha = strLinha + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_TOT_CONT_APU, 2, false, "pt-BR") + "|";
            strLinha = strLinha + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_TOT_AJ_REDUC, 2, false, "pt-BR") + "|";
            strLinha = strLinha + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_TOT_AJ_ACRES, 2, false, "pt-BR") + "|";
            strLinha = strLinha + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_TOT_CONT_DEV, 2, false, "pt-BR") + "|";
            // A COD_REC that was never set is null and prints as an empty last field, |...||.
            strLinha = strLinha + mvarCOD_REC + "|";
            return strLinha;
        }
    }
}
