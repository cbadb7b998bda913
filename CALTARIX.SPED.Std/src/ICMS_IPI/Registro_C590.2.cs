using CALTARIX.Funcoes;
using System;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    /// <summary>
    /// Registro analitico do documento
    /// </summary>
    public class Registro_C590
    {
        #region Variaveis locais
        /// <summary>
        /// Same layout as C190 without the IPI field; the setters follow the same trimming and
        /// length rules.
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
        private string mvarCOD_OBS;


        #endregion
        #region Public Methods
        public Registro_C590()
        {
            mvarREG = "C590";
        }
        #endregion
        #region Propriedades
        /// <summary>
        /// Codigo da situacao tributaria , conforme a Tabela indicada no item 4.3.1.
        /// </summary>
        public string CST_ICMS
        {
            // Trim throws on null, so a null CST is rejected here.
            set { mvarCST_ICMS = value.Trim(); }
        }
        /// <summary>
        /// CFOP corespondente em três dígitos.
        /// </summary>
        public string CFOP
        {
            // Non-digit characters are dropped; input with no digits gives an empty field.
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
        /// Código da observação do lançamento fiscal (campo 02 do Registro 0460)
        /// </summary>
        public string COD_OBS
        {
            set
            {
                value = value.Trim();
                // Empty or exactly 6 characters after trimming; anything else throws.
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
        /// Fixed-order pipe line with leading and trailing pipes; accents are stripped from the
        /// result.
        /// </summary>
        public override string ToString()
        {
            string mvarTXT = "|";
            mvarTXT = mvarTXT + this.mvarREG + "|";
            mvarTXT = mvarTXT + this.mvarCST_ICMS + "|";
            mvarTXT = mvarTXT + this.mvarCFOP + "|";
            mvarTXT = mvarTXT + this.mvarALIQ_ICMS.Formatar_Numero(2) + "|";
            mvarTXT = mvarTXT + this.mvarVL_OPR.Formatar_Numero(2) + "|";
            mvarTXT = mvarTXT + this.mvarVL_BC_ICMS.Formatar_Numero(2) + "|";
            mvarTXT = mvarTXT + this.mvarVL_ICMS.Formatar_Numero(2) + "|";
            mvarTXT = mvarTXT + this.mvarVL_BC_ICMS_ST.Formatar_Numero(2) + "|";
            mvarTXT = mvarTXT + this.mvarVL_ICMS_ST.Formatar_Numero(2) + "|";
            mvarTXT = mvarTXT + this.mvarVL_RED_BC.Formatar_Numero(2) + "|";
            mvarTXT = mvarTXT + this.mvarCOD_OBS + "|";

            // Stripping accents covers the whole line, not only the text fields.
            return Texto.Remover_Acentos(mvarTXT);
        }
        #endregion
    }
}
