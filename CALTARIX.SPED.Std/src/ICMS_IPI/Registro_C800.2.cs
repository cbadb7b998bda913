using CALTARIX.Funcoes;
using System;
using System.Collections.Generic;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    /// <summary>
    /// Registro Sat emissão do Documento
    /// </summary>
    public class Registro_C800
    {
        /// <summary>
        /// Backing field shared by CNPJ_CPF, MyCNPJ_CPF and MyCNPJ_CPF1; all three read and write
        /// the same value.
        /// </summary>
        private string myCNPJ_CPF;
        private string myNR_SAT;
        #region Variaveis locais
        private string myREG;
        private string myCOD_MOD;
        private Util.eCOD_SIT mvarCOD_SIT;
        private Int64 myNUM_CFE;
        private string myDT_DOC;
        private double myVL_CFE;
        private double myVL_PIS;
        private double myVL_COFINS;
        private string myCHV_CFE;
        private double myVL_DESC;
        private double myVL_MERC;
        private double myVL_OUT_DA;
        private double myVL_ICMS;
        private double myVL_PIS_ST;
        private double myVL_COFINS_ST;
        /// <summary>
        /// Child C850 records are kept here and are not written by this ToString.
        /// </summary>
        private List<Registro_C850> mvarRegistros_C850;

        #endregion
        #region Public Methods
        public Registro_C800()
        {
            myREG = "C800";
            mvarRegistros_C850 = new List<Registro_C850>();
        }
        #endregion
        #region Propriedades
        /// <summary>
        /// C800/0410.
        /// </summary>
        public string CNPJ_CPF
        {
            set { myCNPJ_CPF = value; }

        }
        /// <summary>
        /// //C801- NR_SAT: Número de série do equipamento SAT-CF-e atribuído pela Secretaria de Estado da Fazenda
        /// </summary>
        public string NR_SAT
        {
            set { myNR_SAT = value; }
        }
        /// <summary>
        /// Código do modelo do documento fiscal, conforme a Tabela 4.1.1;
        /// </summary>
        public string COD_MOD
        {
            set => myCOD_MOD = value;
        }
        /// <summary>
        /// Código da situação do documento fiscal, conforme a Tabela 4.1.2
        /// C805 COD_SIT
        /// </summary>
        public Util.eCOD_SIT COD_SIT
        {
            set => mvarCOD_SIT = value;
        }
        /// <summary>
        /// C806 - NUM_CFE: Número do Cupom Fiscal Eletrônico – CF-e
        /// </summary>
        public Int64 NUM_CFE
        {
            set => myNUM_CFE = value;
        }
        /// <summary>
        /// Numeração sequencial do CF-e no tipo "S"*
        /// </summary>
        public string CHV_CFE
        {
            set
            {
                value = value.Trim();
                myCHV_CFE = value;
            }
        }
        /// <summary>
        /// Data da emissão do documento fiscal
        /// </summary>
        public DateTime DT_DOC
        {
            // Always formatted as ddMMyyyy; unlike DT_E_S elsewhere, there is no empty-date case,
            // so MinValue prints "01010001".
            set => myDT_DOC = value.ToString("ddMMyyyy");
        }
        /// <summary>
        /// Valor total do documento fiscal
        /// </summary>
        public double VL_CFE
        {
            set => myVL_CFE = value;
        }
        /// <summary>
        /// Valor total do desconto
        /// </summary>
        public double VL_DESC
        {
            set => myVL_DESC = value;
        }
        /// <summary>
        /// Valor das mercadorias constantes no CF-e
        /// </summary>
        public double VL_MERC
        {
            get => myVL_MERC;
            set => myVL_MERC = value;
        }
        /// <summary>
        /// Assistência técnica, gorjeta, serviços extras, etc
        /// </summary>
        public double VL_OUT_DA
        {
            set => myVL_OUT_DA = value;
        }
        /// <summary>
        /// Valor do ICMS
        /// </summary>
        public double VL_ICMS
        {
            set => myVL_ICMS = value;
        }
        /// <summary>
        /// Valor do PIS
        /// </summary>
        public double VL_PIS
        {
            set
            {
                myVL_PIS = value;
            }
        }
        /// <summary>
        /// Valor do COFINS
        /// </summary>
        public double VL_COFINS
        {
            set => myVL_COFINS = value;
        }
        /// <summary>
        /// Valor do PIS ST
        /// </summary>
        public double VL_PIS_ST
        {
            set => myVL_PIS_ST = value;
        }
        /// <summary>
        /// Valor do COFINS ST
        /// </summary>
        public double VL_COFINS_ST
        {
            set => myVL_COFINS_ST = value;
        }
        #endregion

        /// <summary>
        /// Registros de Documento Fiscal - Código 2 – Processamento de Dados - Registro Analítico
        /// </summary>
        public List<Registro_C850> Registros_C850 => mvarRegistros_C850;

        public string MyCNPJ_CPF { get => myCNPJ_CPF; set => myCNPJ_CPF = value; }

        public string MyCNPJ_CPF1 { get => myCNPJ_CPF; set => myCNPJ_CPF = value; }

        #region Public Methods
        /// <summary>
        /// Fields are written in layout order; CNPJ_CPF and NR_SAT sit between the totals and the
        /// key, so they cannot be regrouped with the other header fields.
        /// </summary>
        public override string ToString()
        {
            string mvarTXT = "|";
            mvarTXT = mvarTXT + this.myREG + "|";
            mvarTXT = mvarTXT + this.myCOD_MOD + "|";
            // Two-digit situation code, for example 2 becomes "02".
            mvarTXT = mvarTXT + Convert.ToInt16(this.mvarCOD_SIT).ToString("00") + "|";
            mvarTXT = mvarTXT + this.myNUM_CFE.ToString() + "|";
            mvarTXT = mvarTXT + this.myDT_DOC + "|";
            mvarTXT = mvarTXT + this.myVL_CFE.Formatar_Numero(2) + "|";
            mvarTXT = mvarTXT + this.myVL_PIS.Formatar_Numero(2) + "|";
            mvarTXT = mvarTXT + this.myVL_COFINS.Formatar_Numero(2) + "|";
            mvarTXT = mvarTXT + this.myCNPJ_CPF + "|";
            // NR_SAT must be set and numeric: null, empty or non-digit text throws, and a value
            // beyond int range overflows. Parsing drops leading zeros, so "000123" becomes "123".
            mvarTXT = mvarTXT + int.Parse(this.myNR_SAT.Trim()).ToString() + "|"; // Retirar os zeros a esquerda
            mvarTXT = mvarTXT + this.myCHV_CFE + "|";
            mvarTXT = mvarTXT + this.myVL_DESC.Formatar_Numero(2) + "|";
            mvarTXT = mvarTXT + this.myVL_MERC.Formatar_Numero(2) + "|";
            mvarTXT = mvarTXT + this.myVL_OUT_DA.Formatar_Numero(2) + "|";
            mvarTXT = mvarTXT + this.myVL_ICMS.Formatar_Numero(2) + "|";
            mvarTXT = mvarTXT + this.myVL_PIS_ST.Formatar_Numero(2) + "|";
            mvarTXT = mvarTXT + this.myVL_COFINS_ST.Formatar_Numero(2) + "|";


            // Returned without accent removal.
            return mvarTXT;
        }
        #endregion
    }
}
