/*
 * Collects the fields of one C170 item line and renders them as a single pipe-delimited text line.
 * Setters normalise and check input as it arrives: text fields are trimmed and length-limited, and
 * the CST fields go through Util validators. Only VL_ITEM can be read back. ToString writes 37
 * fields in a fixed order and decides, separately for PIS and for COFINS, whether the base is
 * written as the value-and-rate pair or as the QUANT_BC and ALIQ_*_QUANT pair.
 */
using System;
using CALTARIX;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    public class Registro_C170
    {
        /// <summary>
        /// Written as its numeric value, so SIM gives 0 and NAO gives 1. An unset field is SIM
        /// because enum fields start at 0.
        /// </summary>
        public enum eIND_MOV
        {
            SIM = 0,
            NAO = 1
        }

        private string mvarREG;
        private int mvarNUM_ITEM;
        private string mvarCOD_ITEM;
        private string mvarDESCR_COMPL;
        private double mvarQTD;
        private string mvarUNID;
        private double mvarVL_ITEM;
        private double mvarVL_DESC;
        private eIND_MOV mvarIND_MOV;
        private string mvarCST_ICMS;
        private string mvarCFOP;
        private string mvarCOD_NAT;
        private double mvarVL_BC_ICMS;
        private double mvarALIQ_ICMS;
        private double mvarVL_ICMS;
        private double mvarVL_BC_ICMS_ST;
        private double mvarALIQ_ST;
        private double mvarVL_ICMS_ST;
        private Util.eIND_APUR mvarIND_APUR;
        private string mvarCST_IPI;
        private string mvarCOD_ENQ;
        private double mvarVL_BC_IPI;
        private double mvarALIQ_IPI;
        private double mvarVL_IPI;
        private string mvarCST_PIS;
        private double mvarVL_BC_PIS;
        private double mvarALIQ_PIS;
        private double mvarQUANT_BC_PIS;
        private double mvarALIQ_PIS_QUANT;
        private double mvarVL_PIS;
        private string mvarCST_COFINS;
        private double mvarVL_BC_COFINS;
        private double mvarALIQ_COFINS;
        private double mvarQUANT_BC_COFINS;
        private double mvarALIQ_COFINS_QUANT;
        private double mvarVL_COFINS;
        private string mvarCOD_CTA;

        public Registro_C170()
        {
            mvarREG = "C170";
        }

        /// <summary>
        /// There is no range check here. ToString later converts the value with Convert.ToInt16,
        /// which throws OverflowException above 32767 or below -32768.
        /// </summary>
        public int NUM_ITEM { set => mvarNUM_ITEM = value; }
        public string COD_ITEM
        {
            set {
                string v = value.Trim();
                if (v.Length > 60) throw new Exception("Tamanho máximo 60 caracteres");
                mvarCOD_ITEM = v;
            }
        }
        public string DESCR_COMPL
        {
            set {
                // Trims the input, passes it through Remover_Caracter_Especial and trims again, so
                // whitespace left at the edges after that step is dropped. There is no length
                // limit.
                string v = CALTARIX.Funcoes.Texto.Remover_Caracter_Especial(value.Trim());
                mvarDESCR_COMPL = v.Trim();
            }
        }
        public double QTD { set => mvarQTD = value; }
        public string UNID { set => mvarUNID = value.Trim(); }
        /// <summary>
        /// This is the only property in the class with a getter, so callers can read the item value
        /// back after setting it.
        /// </summary>
        public double VL_ITEM { get => mvarVL_ITEM; set => mvarVL_ITEM = value; }
        public double VL_DESC { set => mvarVL_DESC = value; }
        public eIND_MOV IND_MOV { set => mvarIND_MOV = value; }
        public string CST_ICMS
        {
            set {
                // An invalid code is ignored without an error, and the field keeps its previous
                // value, or is written empty if it was never set. The validator sees the untrimmed
                // value.
                if (!Util.Is_CST_ICMS_Valida(value)) return;
                mvarCST_ICMS = value.Trim();
            }
        }
        /// <summary>
        /// Stores whatever Pegar_Numeros returns for the input, with no length check.
        /// </summary>
        public string CFOP { set => mvarCFOP = CALTARIX.Funcoes.Texto.Pegar_Numeros(value); }
        public string COD_NAT { set => mvarCOD_NAT = value; }
        public double VL_BC_ICMS { set => mvarVL_BC_ICMS = value; }
        public double ALIQ_ICMS { set => mvarALIQ_ICMS = value; }
        public double VL_ICMS { set => mvarVL_ICMS = value; }
        public double VL_BC_ICMS_ST { set => mvarVL_BC_ICMS_ST = value; }
        public double ALIQ_ST { set => mvarALIQ_ST = value; }
        public double VL_ICMS_ST { set => mvarVL_ICMS_ST = value; }
        public Util.eIND_APUR IND_APUR { set => mvarIND_APUR = value; }
        public string CST_IPI
        {
            set {
                // An empty string skips validation and stores empty. Any other value, including
                // one made only of spaces, must pass Is_CST_IPI_Valida in its untrimmed form, or
                // the setter throws.
                if (value != string.Empty)
                {
                    if (!Util.Is_CST_IPI_Valida(value)) throw new Exception("CST IPI Inválida");
                    mvarCST_IPI = value.Trim();
                }
                else mvarCST_IPI = value.Trim();
            }
        }
        public string COD_ENQ
        {
            set {
                string v = value.Trim();
                // After trimming, only an empty code or exactly three characters is accepted. For
                // example, "12" throws, while "" and "123" are stored.
                if (v.Length != 0 && v.Length != 3) throw new Exception("Tamanho deve ser 3 caracteres");
                mvarCOD_ENQ = v;
            }
        }
        public double VL_BC_IPI { set => mvarVL_BC_IPI = value; }
        public double ALIQ_IPI { set => mvarALIQ_IPI = value; }
        public double VL_IPI { set => mvarVL_IPI = value; }
        public string CST_PIS
        {
            set {
                // Unlike CST_ICMS, an invalid code here throws instead of being ignored.
                if (!Util.Is_CST_PIS_COFINS_Valida(value)) throw new Exception("CST PIS Inválida");
                mvarCST_PIS = value.Trim();
            }
        }
        public double VL_BC_PIS { set => mvarVL_BC_PIS = value; }
        public double ALIQ_PIS { set => mvarALIQ_PIS = value; }
        public double QUANT_BC_PIS { set => mvarQUANT_BC_PIS = value; }
        public double ALIQ_PIS_QUANT { set => mvarALIQ_PIS_QUANT = value; }
        public double VL_PIS { set => mvarVL_PIS = value; }
        public string CST_COFINS
        {
            set {
                if (!Util.Is_CST_PIS_COFINS_Valida(value)) throw new Exception("CST COFINS Inválida");
                mvarCST_COFINS = value.Trim();
            }
        }
        public double VL_BC_COFINS { set => mvarVL_BC_COFINS = value; }
        public double ALIQ_COFINS { set => mvarALIQ_COFINS = value; }
        public double QUANT_BC_COFINS { set => mvarQUANT_BC_COFINS = value; }
        public double ALIQ_COFINS_QUANT { set => mvarALIQ_COFINS_QUANT = value; }
        public double VL_COFINS { set => mvarVL_COFINS = value; }
        public string COD_CTA
        {
            set {
                string v = value.Trim();
                if (v.Length > 60) throw new Exception("Tamanho máximo 60 caracteres");
                mvarCOD_CTA = v;
            }
        }

        /// <summary>
        /// Concatenates the 37 fields in a fixed order after a leading pipe, each followed by a
        /// pipe. Unset strings become empty fields, and the finished line goes through
        /// Remover_Acentos.
        /// </summary>
        public override string ToString()
        {
            string s = "|";
            s = s + mvarREG + "|";
            // Pads the item number to at least three digits, so 7 becomes 007 while 1234 stays
            // 1234.
            s = s + Convert.ToInt16(mvarNUM_ITEM).ToString("000") + "|";
            s = s + mvarCOD_ITEM + "|";
            s = s + mvarDESCR_COMPL + "|";
            // Quantity is requested with five decimals; the other numeric fields use two.
            s = s + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarQTD, 5, false, "pt-BR") + "|";
            s = s + mvarUNID + "|";
            s = s + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_ITEM, 2, false, "pt-BR") + "|";
            s = s + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_DESC, 2, false, "pt-BR") + "|";
            s = s + Convert.ToInt16(mvarIND_MOV).ToString("0") + "|";
            s = s + mvarCST_ICMS + "|";
            s = s + mvarCFOP + "|";
            s = s + mvarCOD_NAT + "|";
            s = s + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_BC_ICMS, 2, false, "pt-BR") + "|";
            s = s + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarALIQ_ICMS, 2, false, "pt-BR") + "|";
            s = s + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_ICMS, 2, false, "pt-BR") + "|";
            s = s + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_BC_ICMS_ST, 2, false, "pt-BR") + "|";
            s = s + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarALIQ_ST, 2, false, "pt-BR") + "|";
            s = s + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_ICMS_ST, 2, false, "pt-BR") + "|";
            // Written as the enum's numeric value, which is 0 when the field was never set.
            s = s + Convert.ToInt16(mvarIND_APUR).ToString("0") + "|";
            s = s + mvarCST_IPI + "|";
            s = s + mvarCOD_ENQ + "|";
            s = s + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_BC_IPI, 2, false, "pt-BR") + "|";
            s = s + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarALIQ_IPI, 2, false, "pt-BR") + "|";
            s = s + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_IPI, 2, false, "pt-BR") + "|";
            s = s + mvarCST_PIS + "|";

            // Both branches write exactly four fields, so the column count stays the same. When
            // both the quantity base and the quantity rate are positive, the value base and rate
            // slots are left empty and the quantity pair is filled. Otherwise the value base and
            // rate are written and the quantity slots are left empty. This includes the case where
            // only one of the quantity values is positive: for example, QUANT_BC_PIS 100 with
            // ALIQ_PIS_QUANT 0 takes the else branch.
            if (mvarQUANT_BC_PIS > 0 & mvarALIQ_PIS_QUANT > 0)
            {
                s = s + ("|");
                s = s + ("|");
                // The quantity pair is also requested with two decimals.
                s = s + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarQUANT_BC_PIS, 2, false, "pt-BR") + "|";
                s = s + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarALIQ_PIS_QUANT, 2, false, "pt-BR") + "|";
            }
            else
            {
                s = s + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_BC_PIS, 2, false, "pt-BR") + "|";
                s = s + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarALIQ_PIS, 2, false, "pt-BR") + "|";
                s = s + ("|");
                s = s + ("|");
            }

            // VL_PIS is written in either case, after the four base fields.
            s = s + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_PIS, 2, false, "pt-BR") + "|";
            s = s + mvarCST_COFINS + "|";

            // The same four-field choice as for PIS, decided independently, so COFINS can use the
            // quantity form while PIS uses the value form.
            if (mvarQUANT_BC_COFINS > 0 & mvarALIQ_COFINS_QUANT > 0)
            {
                s = s + ("|");
                s = s + ("|");
                s = s + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarQUANT_BC_COFINS, 2, false, "pt-BR") + "|";
                s = s + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarALIQ_COFINS_QUANT, 2, false, "pt-BR") + "|";
            }
            else
            {
                s = s + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_BC_COFINS, 2, false, "pt-BR") + "|";
                s = s + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarALIQ_COFINS, 2, false, "pt-BR") + "|";
                s = s + ("|");
                s = s + ("|");
            }

            s = s + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_COFINS, 2, false, "pt-BR") + "|";
            s = s + mvarCOD_CTA + "|";
            return CALTARIX.Funcoes.Texto.Remover_Acentos(s);
        }
    }
}
