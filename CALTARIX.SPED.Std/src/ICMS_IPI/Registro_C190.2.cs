using CALTARIX.Funcoes;
using System;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    /// <summary>
    /// Registro analitico do documento
    /// </summary>
    public class Registro_C190
    {
        #region Variaveis locais
        /// <summary>
        /// Register code written as the first field of the line; set only by the constructor, so
        /// every C190 line starts with "|C190|".
        /// </summary>
        private string mvarREG;
        private string mvarCST_ICMS;
        private string mvarCFOP;
        private double mvarALIQ_ICMS;
        private double mvarVL_OPR;
        private double mvarVL_BC_ICMS;
        private double mvarVL_ICMS;
        private double mvarVL_BC_ICMS_ST;
        private double mvarVL_ICMS_ST;
        private double mvarVL_RED_BC;
        private double mvarVL_IPI;
        private string mvarCOD_OBS;


        #endregion
        #region Public Methods
        public Registro_C190()
        {
            mvarREG = "C190";
        }
        #endregion
        #region Propriedades
        /// <summary>
        /// Codigo da situacao tributaria , conforme a Tabela indicada no item 4.3.1.
        /// </summary>
        public string CST_ICMS
        {
            // Trim throws on null, so a null CST is rejected here instead of printing as an empty
            // field.
            set { mvarCST_ICMS = value.Trim(); }
        }
        /// <summary>
        /// CFOP corespondente em três dígitos.
        /// </summary>
        public string CFOP
        {
            // Only the digits are kept, so a CFOP typed with punctuation is written as digits
            // only; a value with no digits becomes an empty field.
            set { mvarCFOP = Texto.Pegar_Numeros(value); }
        }
        /// <summary>
        /// Alíquota do ICMS
        /// </summary>
        public double ALIQ_ICMS
        {
            set { mvarALIQ_ICMS = value; }
        }
        /// <summary>
        /// Valor da operação
        /// </summary>
        public double VL_OPR
        {
            set { mvarVL_OPR = value; }
        }
        /// <summary>
        /// Parcela correspondente ao "Valor da base de cálculo do ICMS"
        /// </summary>
        public double VL_BC_ICMS
        {
            set { mvarVL_BC_ICMS = value; }
        }
        /// <summary>
        /// Parcela correspondente ao "Valor do ICMS" incluído no valor da operação.
        /// </summary>
        public double VL_ICMS
        {
            set { mvarVL_ICMS = value; }
        }
        /// <summary>
        /// Parcela correspondente à "Base de cálculo do ICMS" da substituição tributária.
        /// </summary>
        public double VL_BC_ICMS_ST
        {
            set { mvarVL_BC_ICMS_ST = value; }
        }
        /// <summary>
        /// Parcela correspondente ao valor creditado/debitado do ICMS da substituição tributária.
        /// </summary>
        public double VL_ICMS_ST
        {
            set { mvarVL_ICMS_ST = value; }
        }
        /// <summary>
        /// Parcela correspondente à redução de base de cálculo do ICMS
        /// </summary>
        public double VL_RED_BC
        {
            set { mvarVL_RED_BC = value; }
        }
        /// <summary>
        /// Parcela correspondente ao "Valor do IPI" incluído no valor da operação
        /// </summary>
        public double VL_IPI
        {
            set { mvarVL_IPI = value; }
        }
        /// <summary>
        /// Código da observação do lançamento fiscal (campo 02 do Registro 0460)
        /// </summary>
        public string COD_OBS
        {
            set
            {
                value = value.Trim();
                // Empty is allowed and writes an empty field; any other length than 6 after
                // trimming throws, so padded codes must be exactly 6 characters once spaces are
                // removed.
                if (value.Length != 0 && value.Length != 6)
                {
                    throw new Exception("Tamanho deve ser 6 caracteres");
                }
                mvarCOD_OBS = value;
            }
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Builds one pipe-delimited line with a leading and trailing pipe; field order is fixed
        /// and must match the layout, so fields cannot be reordered.
        /// </summary>
        public override string ToString()
        {
            string mvarTXT = "|";
            mvarTXT = mvarTXT + this.mvarREG + "|";
            mvarTXT = mvarTXT + this.mvarCST_ICMS + "|";
            mvarTXT = mvarTXT + this.mvarCFOP + "|";
            // Every numeric field goes through Formatar_Numero with 2 decimals, including the
            // rate, so 17 is written in the same two-decimal form as the amounts.
            mvarTXT = mvarTXT + this.mvarALIQ_ICMS.Formatar_Numero(2) + "|";
            mvarTXT = mvarTXT + this.mvarVL_OPR.Formatar_Numero(2) + "|";
            mvarTXT = mvarTXT + this.mvarVL_BC_ICMS.Formatar_Numero(2) + "|";
            mvarTXT = mvarTXT + this.mvarVL_ICMS.Formatar_Numero(2) + "|";
            mvarTXT = mvarTXT + this.mvarVL_BC_ICMS_ST.Formatar_Numero(2) + "|";
            mvarTXT = mvarTXT + this.mvarVL_ICMS_ST.Formatar_Numero(2) + "|";
            mvarTXT = mvarTXT + this.mvarVL_RED_BC.Formatar_Numero(2) + "|";
            mvarTXT = mvarTXT + this.mvarVL_IPI.Formatar_Numero(2) + "|";
            // COD_OBS is null when never set, and concatenation turns null into an empty field.
            mvarTXT = mvarTXT + this.mvarCOD_OBS + "|";

            // Accents are stripped from the whole line, so text fields such as codes lose
            // diacritics in the output.
            return Texto.Remover_Acentos(mvarTXT);
        }
        #endregion
    }
}
