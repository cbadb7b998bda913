/*
 * Holds one analytic ICMS line for block C and turns it into a pipe-delimited text line. Callers
 * fill the write-only properties, some of which trim or filter values as they are stored, and then
 * call ToString. ToString writes the fields in a fixed order, with two decimals for every numeric
 * value. Text fields never set come out empty, and numbers never set are written as zero through
 * Formatar_Numero.
 */
using CALTARIX.Funcoes;
using System;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    /// <summary>
    /// Registros de Documento Fiscal - Código 2 – Processamento de Dados - 
    /// Registro Analítico
    /// </summary>
    public class Registro_C850
    {
        #region Variaveis locais
        private string myREG;
        private string myCST_ICMS;
        private string myCFOP;
        private double myALIQ_ICMS;
        private double myVL_OPR;
        private double myVL_BC_ICMS;
        private double myVL_ICMS;
        private string myCOD_OBS;
        #endregion
        #region Public Methods
        public Registro_C850()
        {
            myREG = "C850";
        }
        #endregion
        #region Propriedades
        public string CST_ICMS
        {
            // Only surrounding spaces are removed; no length or content check is made here.
            set { myCST_ICMS = value.Trim(); }
        }
        public string CFOP
        {
            set { myCFOP = Texto.Pegar_Numeros(value); }
        }
        public double ALIQ_ICMS
        {
            set { myALIQ_ICMS = value; }
        }
        public double VL_OPR
        {
            set { myVL_OPR = value; }
        }
        public double VL_BC_ICMS
        {
            set { myVL_BC_ICMS = value; }
        }
        public double VL_ICMS
        {
            set { myVL_ICMS = value; }
        }
        public string COD_OBS
        {
            set
            {
                value = value.Trim();
                // After trimming, an empty code is accepted and written as an empty field;
                // anything else must be exactly six characters, so " 12345 " trims to five
                // characters and throws.
                if (value.Length != 0 && value.Length != 6)
                {
                    throw new Exception("Tamanho deve ser 6 caracteres");
                }
                myCOD_OBS = value;
            }
        }
        #endregion
        #region Public Methods
        public override string ToString()
        {
            string mvarTXT = "|";
            mvarTXT = mvarTXT + this.myREG + "|";
            mvarTXT = mvarTXT + this.myCST_ICMS + "|";
            mvarTXT = mvarTXT + this.myCFOP + "|";
            mvarTXT = mvarTXT + this.myALIQ_ICMS.Formatar_Numero(2) + "|";
            mvarTXT = mvarTXT + this.myVL_OPR.Formatar_Numero(2) + "|";
            mvarTXT = mvarTXT + this.myVL_BC_ICMS.Formatar_Numero(2) + "|";
            mvarTXT = mvarTXT + this.myVL_ICMS.Formatar_Numero(2) + "|";
            mvarTXT = mvarTXT + this.myCOD_OBS + "|";



            // Accents are stripped from the whole assembled line, separators included, as the very
            // last step.
            return Texto.Remover_Acentos(mvarTXT);
        }
        #endregion
    }
}
