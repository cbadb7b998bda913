/*
 * Holds one C800 line and its list of C850 children. ToString writes only this line, and the
 * caller must write the C850 list, which the constructor creates empty and which has no setter.
 * Values arrive mostly through write-only setters. ToString is one expression in the order REG,
 * COD_MOD, COD_SIT, NUM_CFE, DT_DOC, VL_CFE, VL_PIS, VL_COFINS, CNPJ_CPF, NR_SAT, CHV_CFE,
 * VL_DESC, VL_MERC, VL_OUT_DA, VL_ICMS, VL_PIS_ST, VL_COFINS_ST. That order, not the order of the
 * setters, fixes each position.
 */
using System;
using System.Collections.Generic;
using static CALTARIX.SPED.Std.Util;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_C800
    {
        private string myREG;
        private string myCNPJ_CPF;
        private string myNR_SAT;
        private string myCOD_MOD;
        /// <summary>
        /// Printed by ToString as two digits through Convert.ToInt16 and "00", so 2 becomes 02.
        /// </summary>
        private Util.eCOD_SIT mvarCOD_SIT;
        private long myNUM_CFE;
        private string myDT_DOC;
        private decimal myVL_CFE;
        private decimal myVL_PIS;
        private decimal myVL_COFINS;
        private string myCHV_CFE;
        private decimal myVL_DESC;
        private decimal myVL_MERC;
        private decimal myVL_OUT_DA;
        private decimal myVL_ICMS;
        private decimal myVL_PIS_ST;
        private decimal myVL_COFINS_ST;
        private List<Registro_C850> mvarRegistros_C850;

        public Registro_C800()
        {
            myREG = "C800";
            this.mvarRegistros_C850 = new List<Registro_C850>();
        }

        public string CNPJ_CPF
        {
            set
            {
                // Stored as given, with no trimming or digit check. MyCNPJ_CPF and MyCNPJ_CPF1
                // read and write this same field.
                this.myCNPJ_CPF = value;
            }
        }

        public string NR_SAT
        {
            set
            {
                this.myNR_SAT = value;
            }
        }

        public string COD_MOD
        {
            set
            {
                this.myCOD_MOD = value;
            }
        }

        public eCOD_SIT COD_SIT
        {
            set
            {
                this.mvarCOD_SIT = value;
            }
        }

        /// <summary>
        /// Held as a long and printed with plain ToString, so there is no padding.
        /// </summary>
        public long NUM_CFE
        {
            set
            {
                this.myNUM_CFE = value;
            }
        }

        public string CHV_CFE
        {
            set
            {
                // Trimmed, so a null key throws; its length is not checked.
                value = value.Trim();
                myCHV_CFE = value;
            }
        }

        public DateTime DT_DOC
        {
            set
            {
                // Day, month and four-digit year with no separators. If never set, the field stays
                // null and the position is empty.
                this.myDT_DOC = value.ToString("ddMMyyyy");
            }
        }
        public decimal VL_CFE
        {
            set
            {
                this.myVL_CFE = value;
            }
        }

        public decimal VL_DESC
        {
            set
            {
                this.myVL_DESC = value;
            }
        }

        public decimal VL_MERC
        {
            get
            {
                return this.myVL_MERC;
            }
            set
            {
                this.myVL_MERC = value;
            }
        }

        public decimal VL_OUT_DA
        {
            set
            {
                this.myVL_OUT_DA = value;
            }
        }

        public decimal VL_ICMS
        {
            set
            {
                this.myVL_ICMS = value;
            }
        }

        public decimal VL_PIS
        {
            set
            {
                this.myVL_PIS = value;
            }
        }

        public decimal VL_COFINS
        {
            set
            {
                this.myVL_COFINS = value;
            }
        }

        public decimal VL_PIS_ST
        {
            set
            {
                this.myVL_PIS_ST = value;
            }
        }

        public decimal VL_COFINS_ST
        {
            set
            {
                this.myVL_COFINS_ST = value;
            }
        }

        public List<Registro_C850> Registros_C850
        {
            get
            {
                return this.mvarRegistros_C850;
            }
        }

        /// <summary>
        /// Reads and writes through MyCNPJ_CPF1, which uses myCNPJ_CPF. All three CNPJ_CPF
        /// properties therefore share one value, and the last one set wins.
        /// </summary>
        public string MyCNPJ_CPF
        {
            get
            {
                return this.MyCNPJ_CPF1;
            }
            set
            {
                this.MyCNPJ_CPF1 = value;
            }
        }

        public string MyCNPJ_CPF1
        {
            get
            {
                return this.myCNPJ_CPF;
            }
            set
            {
                this.myCNPJ_CPF = value;
            }
        }

        public override string ToString()
        {
            // NR_SAT must be set before this runs: Trim on null throws NullReferenceException, and
            // Convert.ToInt32 throws FormatException on text that is not an integer. The parse
            // drops leading zeros, so "000123" prints as 123. Unlike its C850 children, this line
            // is not passed through Remover_Acentos.
            return "|" + myREG + "|" + myCOD_MOD + "|" + Convert.ToInt16(this.mvarCOD_SIT).ToString("00") + "|" + this.myNUM_CFE.ToString() + "|" + this.myDT_DOC + "|" + CALTARIX.Funcoes.Numeros.Formatar_Numero(this.myVL_CFE, 2, false, "pt-BR") + "|" + CALTARIX.Funcoes.Numeros.Formatar_Numero(this.myVL_PIS, 2, false, "pt-BR") + "|" + CALTARIX.Funcoes.Numeros.Formatar_Numero(this.myVL_COFINS, 2, false, "pt-BR") + "|" + this.myCNPJ_CPF + "|" + Convert.ToInt32(this.myNR_SAT.Trim()).ToString() + "|" + this.myCHV_CFE + "|" + CALTARIX.Funcoes.Numeros.Formatar_Numero(this.myVL_DESC, 2, false, "pt-BR") + "|" + CALTARIX.Funcoes.Numeros.Formatar_Numero(this.myVL_MERC, 2, false, "pt-BR") + "|" + CALTARIX.Funcoes.Numeros.Formatar_Numero(this.myVL_OUT_DA, 2, false, "pt-BR") + "|" + CALTARIX.Funcoes.Numeros.Formatar_Numero(this.myVL_ICMS, 2, false, "pt-BR") + "|" + CALTARIX.Funcoes.Numeros.Formatar_Numero(this.myVL_PIS_ST, 2, false, "pt-BR") + "|" + CALTARIX.Funcoes.Numeros.Formatar_Numero(this.myVL_COFINS_ST, 2, false, "pt-BR") + "|";
        }
    }
}
