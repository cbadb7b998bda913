//--------------------------------------------------------------------------------------------------------------------
// Descrição:
//   Demonstrativo da Apuração da Contribuição
//--------------------------------------------------------------------------------------------------------------------
namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    /// <summary>
    /// Holds one P100 record. Most values are write-only and are kept in the text or number form
    /// that ToString later joins, in the order of the private declarations, into a pipe-delimited
    /// line of 12 fields.
    /// </summary>
    public class Registro_P100 : System.Object
    {
        //REG (C) - Texto fixo contendo "P100"
        private System.String mvarREG;
        
        //DT_INI ND (8)  Data inicial das informações contidas no arquivo
        private System.String mvarDT_INI;
        
        //DT_FIN ND (8)  Data final das informações contidas no arquivo
        private System.String mvarDT_FIN;
        
        //VL_REC_TOT_EST (N) - Total de receita de todos estabelecimentos
        private System.Double mvarVL_REC_TOT_EST;
        
        //COD_ATIV_ECON (N) - Código da atividade econômica preponderante do estabelecimento (CNAE)
        private System.String mvarCOD_ATIV_ECON;
        
        //VL_REC_ATIV_ESTAB (N) - Receita da atividade econômica preponderante do estabelecimento
        private System.Double mvarVL_REC_ATIV_ESTAB;
        
        //VL_EXC (S/N) - Exclusões da base de cálculo
        private System.Double mvarVL_EXC;
        
        //VL_BC_CONT (N) - Base de cálculo da contribuição
        private System.Double mvarVL_BC_CONT;
        
        //ALIQ_CONT (N) - Alíquota da contribuição
        private System.Double mvarALIQ_CONT;
        
        //VL_CONT_APU (N) - Valor da contribuição apurada
        private System.Double mvarVL_CONT_APU;
        
        //COD_CTA (C) - Código da conta contábil
        private System.String mvarCOD_CTA;

        //INFO_COMPL (C) - Informação complementar
        private System.String mvarINFO_COMPL;

        /// <summary>
        /// Only REG is set here. The string fields start as null and the doubles as 0 until
        /// assigned.
        /// </summary>
        public Registro_P100()
        {
            mvarREG = "P100";
        }

        public System.DateTime DT_INI
        {
            set
            {
                // The date is kept as eight digits with no separators: day, then month, then
                // four-digit year. The time of day is discarded.
                mvarDT_INI = value.ToString("ddMMyyyy");
            }
        }

        public System.DateTime DT_FIN
        {
            set
            {
                mvarDT_FIN = value.ToString("ddMMyyyy");
            }
        }

        public System.Double VL_REC_TOT_EST
        {
            set
            {
                mvarVL_REC_TOT_EST = value;
            }
        }

        public System.String COD_ATIV_ECON
        {
            get
            {
                return mvarCOD_ATIV_ECON;
            }
            set
            {
                // Trim runs first, so padding does not count toward the required length of exactly
                // 8. A null value throws NullReferenceException on Trim before the length check. A
                // wrong length throws and keeps the previous code.
                value = value.Trim();
                if (value.Length != 8)
                {
                    throw new System.Exception("Tamanho fixo de 8 caracteres");
                }
                mvarCOD_ATIV_ECON = value;
            }
        }

        public System.Double VL_REC_ATIV_ESTAB
        {
            set
            {
                mvarVL_REC_ATIV_ESTAB = value;
            }
        }

        public System.Double VL_EXC
        {
            set
            {
                mvarVL_EXC = value;
            }
        }

        public System.Double VL_BC_CONT
        {
            set
            {
                mvarVL_BC_CONT = value;
            }
        }

        public System.Double ALIQ_CONT
        {
            set
            {
                mvarALIQ_CONT = value;
            }
        }

        public System.Double VL_CONT_APU
        {
            set
            {
                mvarVL_CONT_APU = value;
            }
        }

        public System.String COD_CTA
        {
            get
            {
                return mvarCOD_CTA;
            }
            set
            {
                // Unlike COD_ATIV_ECON, any length from 0 to 60 is accepted after trimming, so an
                // empty string is stored as an empty field.
                value = value.Trim();
                if (value.Length > 60)
                {
                    throw new System.Exception("Tamanho máximo de 60 caracteres");
                }
                mvarCOD_CTA = value;
            }
        }

        public System.String INFO_COMPL
        {
            get
            {
                return mvarINFO_COMPL;
            }
            set
            {
                // The value is only trimmed; no length limit is enforced here, and null input
                // throws on Trim.
                mvarINFO_COMPL = value.Trim();
            }
        }

        public override System.String ToString()
        {
            System.String strLinha = "|";
            strLinha = strLinha + mvarREG + "|";
            // A date that was never assigned is null and prints as an empty field, so the number
            // of fields does not change.
            strLinha = strLinha + mvarDT_INI + "|";
            strLinha = strLinha + mvarDT_FIN + "|";
            // Each amount is passed to Formatar_Numero with 2 decimal places and the pt-BR culture
            // name. An amount that was never assigned is passed as 0.
            strLinha = strLinha + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_REC_TOT_EST, 2, false, "pt-BR") + "|";
            strLinha = strLinha + mvarCOD_ATIV_ECON + "|";
            strLinha = strLinha + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_REC_ATIV_ESTAB, 2, false, "pt-BR") + "|";
            strLinha = strLinha + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_EXC, 2, false, "pt-BR") + "|";
            strLinha = strLinha + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_BC_CONT, 2, false, "pt-BR") + "|";
            // The rate is the only value in this line formatted with 4 decimal places instead of
            // 2.
            strLinha = strLinha + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarALIQ_CONT, 4, false, "pt-BR") + "|";
            strLinha = strLinha + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_CONT_APU, 2, false, "pt-BR") + "|";
            // Unset string fields are null and print as nothing between the pipes, keeping every
            // later field in its position.
            strLinha = strLinha + mvarCOD_CTA + "|";
            strLinha = strLinha + mvarINFO_COMPL + "|";
            return strLinha;
        }
    }
}
