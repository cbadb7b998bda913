/*
 * Holds one C181 line and renders it as pipe-delimited text. Text setters trim the input and
 * enforce a maximum length, and numeric setters store the value as given. ToString writes eleven
 * fields in a fixed order, using a different number of decimals for rates, quantity and money
 * values.
 */
using System;
using CALTARIX;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    public class Registro_C181
    {
        private string mvarREG;
        private string mvarCST_COFINS;
        private string mvarCFOP;
        private double mvarVL_ITEM;
        private double mvarVL_DESC;
        private double mvarVL_BC_COFINS;
        private double mvarALIQ_COFINS;
        private double mvarQUANT_BC_COFINS;
        private double mvarALIQ_COFINS_QUA_NT;
        private double mvarVL_COFINS;
        private string mvarCOD_CTA;

        public Registro_C181()
        {
            mvarREG = "C181";
        }

        public string CST_COFINS
        {
            set {
                string v = value.Trim();
                // The length is measured after trimming, so " 01 " is stored as "01". A null value
                // throws at Trim, and a failed check keeps the previous value.
                if (v.Length > 2) throw new Exception("Tamanho máximo 2 caracteres");
                mvarCST_COFINS = v;
            }
        }

        public string CFOP
        {
            set {
                string v = value.Trim();
                // Only the four-character maximum is checked after trimming; shorter codes are
                // stored as given.
                if (v.Length > 4) throw new Exception("Tamanho máximo 4 caracteres");
                mvarCFOP = v;
            }
        }

        public double VL_ITEM
        {
            set => mvarVL_ITEM = value;
        }

        public double VL_DESC
        {
            set => mvarVL_DESC = value;
        }

        public double VL_BC_COFINS
        {
            set => mvarVL_BC_COFINS = value;
        }

        public double ALIQ_COFINS
        {
            set => mvarALIQ_COFINS = value;
        }

        /// <summary>
        /// Starts with a leading pipe and adds each field followed by a pipe. Any string field that
        /// was never assigned is null, which concatenation writes as an empty field. The finished
        /// line goes through Remover_Acentos.
        /// </summary>
        public override string ToString()
        {
            string s = "|";
            s = s + mvarREG + "|";
            s = s + mvarCST_COFINS + "|";
            s = s + mvarCFOP + "|";
            s = s + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_ITEM, 2, false, "pt-BR") + "|";
            s = s + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_DESC, 2, false, "pt-BR") + "|";
            s = s + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_BC_COFINS, 2, false, "pt-BR") + "|";
            // Rates are requested with four decimals and the quantity base with three, while money
            // values use two.
            s = s + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarALIQ_COFINS, 4, false, "pt-BR") + "|";
            s = s + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarQUANT_BC_COFINS, 3, false, "pt-BR") + "|";
            s = s + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarALIQ_COFINS_QUA_NT, 4, false, "pt-BR") + "|";
            s = s + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_COFINS, 2, false, "pt-BR") + "|";
            s = s + mvarCOD_CTA + "|";
            return CALTARIX.Funcoes.Texto.Remover_Acentos(s);
        }
    }
}
