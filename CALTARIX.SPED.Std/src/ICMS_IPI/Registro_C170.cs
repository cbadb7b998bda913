/*
 * Models one C170 item line, the element type of Registro_C100.Registros_C170. It carries
 * identification, quantity and unit, value and discount, ICMS, ICMS-ST, IPI, PIS and COFINS
 * fields, account code and VL_ABAT_NT. Setters trim text, check lengths and, for the CST codes,
 * validate through Util, throwing a plain Exception on bad input. ToString emits the fields in a
 * fixed order. For PIS and for COFINS it picks either the value-based base and rate or the
 * quantity-based base and rate, and leaves the other pair empty so the column count stays the
 * same.
 */
using System;
using CALTARIX.SPED.Std;
using CALTARIX.SPED.Std.ICMS_IPI;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_C170
    {
        string mvarREG;
        Int32 mvarNUM_ITEM;
        string mvarCOD_ITEM;
        string mvarDESCR_COMPL;
        decimal mvarQTD;
        string mvarUNID;
        decimal mvarVL_ITEM;
        decimal mvarVL_DESC;
        eIND_MOV mvarIND_MOV;
        string mvarCST_ICMS;
        string mvarCFOP;
        string mvarCOD_NAT;
        decimal mvarVL_BC_ICMS;
        decimal mvarALIQ_ICMS;
        decimal mvarVL_ICMS;
        decimal mvarVL_BC_ICMS_ST;
        decimal mvarALIQ_ST;
        decimal mvarVL_ICMS_ST;
        Util.eIND_APUR mvarIND_APUR;
        string mvarCST_IPI;
        string mvarCOD_ENQ;
        decimal mvarVL_BC_IPI;
        decimal mvarALIQ_IPI;
        decimal mvarVL_IPI;
        string mvarCST_PIS;
        decimal mvarVL_BC_PIS;
        decimal mvarALIQ_PIS;
        decimal mvarQUANT_BC_PIS;
        decimal mvarALIQ_PIS_QUANT;
        decimal mvarVL_PIS;
        string mvarCST_COFINS;
        decimal mvarVL_BC_COFINS;
        decimal mvarALIQ_COFINS;
        decimal mvarQUANT_BC_COFINS;
        decimal mvarALIQ_COFINS_QUANT;
        decimal mvarVL_COFINS;
        string mvarCOD_CTA;
        decimal mvarVL_ABAT_NT;


        /// <summary>
        /// The movement indicator is printed as its number, so SIM gives "0" and NAO gives "1".
        /// </summary>
        public enum eIND_MOV
        {
            SIM = 0,
            NAO = 1
        }


        public Registro_C170()
        {
            mvarREG = "C170";
        }

        public Int32 NUM_ITEM { set { mvarNUM_ITEM = value; } }

        public string COD_ITEM
        {
            set
            {
                value = value.Trim();
                // The code is trimmed before the 60-character check, and a null value throws
                // NullReferenceException instead.
                if (value.Length > 60) { throw new Exception("Tamanho máximo 60 caracteres"); }
                mvarCOD_ITEM = value;
            }
        }

        public string DESCR_COMPL
        {
            set
            {
                // Special characters are removed from the trimmed text through
                // Funcoes.Texto.Remover_Caracter_Especial, and the result is trimmed once more
                // before it is stored.
                value = CALTARIX.Funcoes.Texto.Remover_Caracter_Especial(value.Trim());
                mvarDESCR_COMPL = value.Trim();
            }
        }

        public decimal QTD { set { mvarQTD = value; } }

        public string UNID { set { mvarUNID = value.Trim(); } }

        public decimal VL_ITEM { get { return mvarVL_ITEM; } set { mvarVL_ITEM = value; } }

        public decimal VL_DESC { set { mvarVL_DESC = value; } }

        public eIND_MOV IND_MOV { set { mvarIND_MOV = value; } }

        public string CST_ICMS { set { mvarCST_ICMS = value.Trim(); } }

        /// <summary>
        /// Only the result of Funcoes.Texto.Pegar_Numeros is stored; the raw input is not kept.
        /// </summary>
        public string CFOP { set { mvarCFOP = Funcoes.Texto.Pegar_Numeros(value); } }

        public string COD_NAT { set { mvarCOD_NAT = value; } }

        public decimal VL_BC_ICMS { set { mvarVL_BC_ICMS = value; } }

        public decimal ALIQ_ICMS { set { mvarALIQ_ICMS = value; } }

        public decimal VL_ICMS { set { mvarVL_ICMS = value; } }

        public decimal VL_BC_ICMS_ST { set { mvarVL_BC_ICMS_ST = value; } }

        public decimal ALIQ_ST { set { mvarALIQ_ST = value; } }

        public decimal VL_ICMS_ST { set { mvarVL_ICMS_ST = value; } }

        public Util.eIND_APUR IND_APUR { set { mvarIND_APUR = value; } }

        public string CST_IPI
        {
            set
            {
                // Only an exactly empty string skips validation. Whitespace-only input is passed
                // untrimmed to Util.Is_CST_IPI_Valida, and trimming happens only after the check
                // passes.
                if (value != string.Empty)
                {
                    if (!Util.Is_CST_IPI_Valida(value)) { throw new Exception("CST IPI Inválida"); }
                    mvarCST_IPI = value.Trim();
                }
                else
                {
                    mvarCST_IPI = value.Trim();
                }
            }
        }

        public string COD_ENQ
        {
            set
            {
                value = value.Trim();
                // Empty is allowed; otherwise the trimmed code must be exactly 3 characters, so "
                // 999 " is stored as "999" while "99" or "9999" throws.
                if (value.Length > 0)
                { if (value.Length != 3) { throw new Exception("Tamanho deve ser 3 caracteres"); } }
                mvarCOD_ENQ = value;
            }
        }

        public decimal VL_BC_IPI { set { mvarVL_BC_IPI = value; } }

        public decimal ALIQ_IPI { set { mvarALIQ_IPI = value; } }

        public decimal VL_IPI { set { mvarVL_IPI = value; } }

        /// <summary>
        /// Unlike CST_IPI, there is no bypass for an empty value: every input goes through
        /// Util.Is_CST_PIS_COFINS_Valida untrimmed, and it is trimmed only when stored. CST_COFINS
        /// below follows the same rule.
        /// </summary>
        public string CST_PIS { set { if (!Util.Is_CST_PIS_COFINS_Valida(value)) { throw new Exception("CST PIS Inválida"); } mvarCST_PIS = value.Trim(); } }

        public decimal VL_BC_PIS { set { mvarVL_BC_PIS = value; } }

        public decimal ALIQ_PIS { set { mvarALIQ_PIS = value; } }

        public decimal QUANT_BC_PIS { set { mvarQUANT_BC_PIS = value; } }

        public decimal ALIQ_PIS_QUANT { set { mvarALIQ_PIS_QUANT = value; } }

        public decimal VL_PIS { set { mvarVL_PIS = value; } }

        public string CST_COFINS { set { if (!Util.Is_CST_PIS_COFINS_Valida(value)) { throw new Exception("CST COFINS Inválida"); } mvarCST_COFINS = value.Trim(); } }

        public decimal VL_BC_COFINS { set { mvarVL_BC_COFINS = value; } }

        public decimal ALIQ_COFINS { set { mvarALIQ_COFINS = value; } }

        public decimal QUANT_BC_COFINS { set { mvarQUANT_BC_COFINS = value; } }

        public decimal ALIQ_COFINS_QUANT { set { mvarALIQ_COFINS_QUANT = value; } }

        public decimal VL_COFINS { set { mvarVL_COFINS = value; } }

        public string COD_CTA
        {
            set
            {
                value = value.Trim();
                if (value.Length > 60) { throw new Exception("Tamanho máximo 60 caracteres"); }
                mvarCOD_CTA = value;
            }
        }

        public decimal VL_ABAT_NT { get { return mvarVL_ABAT_NT; } set { mvarVL_ABAT_NT = value; } }

        public override string ToString()
        {
            string lstrLinha = "|";

            lstrLinha += mvarREG + "|";
            // NUM_ITEM is narrowed with Convert.ToInt16, so an item number above 32767 throws
            // OverflowException here.
            lstrLinha += Convert.ToInt16(mvarNUM_ITEM).ToString("0") + "|";
            lstrLinha += mvarCOD_ITEM + "|";
            lstrLinha += mvarDESCR_COMPL + "|";
            // Quantity is formatted with 5 as the Formatar_Numero digits argument. The money
            // fields use 2, and ALIQ_PIS and ALIQ_COFINS use 4 in their value branch.
            lstrLinha += Funcoes.Numeros.Formatar_Numero(mvarQTD, 5, false) + "|";
            lstrLinha += mvarUNID + "|";
            lstrLinha += Funcoes.Numeros.Formatar_Numero(mvarVL_ITEM, 2, false) + "|";
            lstrLinha += Funcoes.Numeros.Formatar_Numero(mvarVL_DESC, 2, false) + "|";
            lstrLinha += Convert.ToInt16(mvarIND_MOV).ToString("0") + "|";
            lstrLinha += mvarCST_ICMS + "|";
            lstrLinha += mvarCFOP + "|";
            lstrLinha += mvarCOD_NAT + "|";
            lstrLinha += Funcoes.Numeros.Formatar_Numero(mvarVL_BC_ICMS, 2, false) + "|";
            lstrLinha += Funcoes.Numeros.Formatar_Numero(mvarALIQ_ICMS, 2, false) + "|";
            lstrLinha += Funcoes.Numeros.Formatar_Numero(mvarVL_ICMS, 2, false) + "|";
            lstrLinha += Funcoes.Numeros.Formatar_Numero(mvarVL_BC_ICMS_ST, 2, false) + "|";
            lstrLinha += Funcoes.Numeros.Formatar_Numero(mvarALIQ_ST, 2, false) + "|";
            lstrLinha += Funcoes.Numeros.Formatar_Numero(mvarVL_ICMS_ST, 2, false) + "|";
            lstrLinha += Convert.ToInt16(mvarIND_APUR).ToString("0") + "|";
            lstrLinha += mvarCST_IPI + "|";
            lstrLinha += mvarCOD_ENQ + "|";
            lstrLinha += Funcoes.Numeros.Formatar_Numero(mvarVL_BC_IPI, 2, false) + "|";
            lstrLinha += Funcoes.Numeros.Formatar_Numero(mvarALIQ_IPI, 2, false) + "|";
            lstrLinha += Funcoes.Numeros.Formatar_Numero(mvarVL_IPI, 2, false) + "|";
            lstrLinha += mvarCST_PIS + "|";

            // The quantity branch is taken only when both quantity fields are positive. With
            // QUANT_BC_PIS 100 and ALIQ_PIS_QUANT 0 the value branch runs, so VL_BC_PIS and
            // ALIQ_PIS print and the quantity of 100 is not written. Each branch appends four
            // pipe-terminated fields, so the later columns stay aligned.
            if (mvarQUANT_BC_PIS > 0 && mvarALIQ_PIS_QUANT > 0)
            {
                lstrLinha += "|"; //VL_BC_PIS
                lstrLinha += "|"; //ALIQ_PIS
                lstrLinha += Funcoes.Numeros.Formatar_Numero(mvarQUANT_BC_PIS, 2, false) + "|";
                lstrLinha += Funcoes.Numeros.Formatar_Numero(mvarALIQ_PIS_QUANT, 2, false) + "|";
            }
            else
            {
                lstrLinha += Funcoes.Numeros.Formatar_Numero(mvarVL_BC_PIS, 2, false) + "|";
                lstrLinha += Funcoes.Numeros.Formatar_Numero(mvarALIQ_PIS, 4, false) + "|";
                lstrLinha += "|"; //QUANT_BC_PIS
                lstrLinha += "|"; //ALIQ_PIS_QUANT
            }

            lstrLinha += Funcoes.Numeros.Formatar_Numero(mvarVL_PIS, 2, false) + "|";
            lstrLinha += mvarCST_COFINS + "|";

            // Same choice as for PIS: both COFINS quantity fields must be positive, or the
            // value-based base and rate are printed with two empty quantity fields.
            if (mvarQUANT_BC_COFINS > 0 && mvarALIQ_COFINS_QUANT > 0)
            {
                lstrLinha += "|"; //VL_BC_COFINS
                lstrLinha += "|"; //ALIQ_COFINS
                lstrLinha += Funcoes.Numeros.Formatar_Numero(mvarQUANT_BC_COFINS, 2, false) + "|";
                lstrLinha += Funcoes.Numeros.Formatar_Numero(mvarALIQ_COFINS_QUANT, 2, false) + "|";
            }
            else
            {
                lstrLinha += Funcoes.Numeros.Formatar_Numero(mvarVL_BC_COFINS, 2, false) + "|";
                lstrLinha += Funcoes.Numeros.Formatar_Numero(mvarALIQ_COFINS, 4, false) + "|";
                lstrLinha += "|"; //QUANT_BC_COFINS
                lstrLinha += "|"; //ALIQ_COFINS_QUANT
            }

            lstrLinha += Funcoes.Numeros.Formatar_Numero(mvarVL_COFINS, 2, false) + "|";
            lstrLinha += mvarCOD_CTA + "|";
            lstrLinha += Funcoes.Numeros.Formatar_Numero(mvarVL_ABAT_NT, 2, false) + "|";

            // Accents are removed from the finished line, which covers every text field, including
            // COD_ITEM, UNID and COD_CTA, whose setters only trim.
            return Funcoes.Texto.Remover_Acentos(lstrLinha);
        }





    }
}
