/*
 * Represents a C505 COFINS credit item and serializes it as a pipe-delimited line passed through
 * Texto.Remover_Acentos. CST_COFINS and COD_CTA are trimmed and length-checked on set, and the
 * amounts are plain get/set properties. ToString orders the fields as CST, item value, credit-base
 * nature, base, rate and COFINS value, then the account code.
 */
using System;
using CALTARIX.Funcoes;
using static CALTARIX.SPED.Std.CONTRIBUICOES.Util;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    public class Registro_C505
    {
        private string mvarREG;
        private string mvarCST_COFINS;
        private double mvarVL_ITEM;
        private eNAT_BC_CRED mvarNAT_BC_CRED;
        private double mvarVL_BC_COFINS;
        private double mvarALIQ_COFINS;
        private double mvarVL_COFINS;
        private string mvarCOD_CTA;

        public Registro_C505()
        {
            mvarREG = "C505";
        }

        public string CST_COFINS
        {
            get => mvarCST_COFINS;
            set
            {
                value = value.Trim();
                // After trimming, a CST longer than two characters throws and leaves the previous
                // value in place.
                if (value.Length > 2) { throw new Exception("Tamanho máximo 2 caracteres"); }
                mvarCST_COFINS = value;
            }
        }
        public double VL_ITEM { get => mvarVL_ITEM; set => mvarVL_ITEM = value; }
        /// <summary>
        /// VL_BC_PIS, ALIQ_PIS and VL_PIS read and write the COFINS base, rate and value fields,
        /// which ToString emits in the COFINS columns.
        /// </summary>
        public double VL_BC_PIS { get => mvarVL_BC_COFINS; set => mvarVL_BC_COFINS = value; }
        public double ALIQ_PIS { get => mvarALIQ_COFINS; set => mvarALIQ_COFINS = value; }
        public double VL_PIS { get => mvarVL_COFINS; set => mvarVL_COFINS = value; }
        public string COD_CTA
        {
            get => mvarCOD_CTA;
            set
            {
                value = value.Trim();
                if (value.Length > 255) { throw new Exception("Tamanho máximo 255 caracteres"); }
                mvarCOD_CTA = value;
            }
        }
        public eNAT_BC_CRED NAT_BC_CRED { get => mvarNAT_BC_CRED; set => mvarNAT_BC_CRED = value; }

        public override string ToString()
        {
            var line = "|";
            line += mvarREG + "|";
            line += mvarCST_COFINS + "|";
            line += Numeros.Formatar_Numero(mvarVL_ITEM, 2, false) + "|";
            // Padded to two digits with "00", so an enum value of 7 prints as 07.
            line += Convert.ToInt16(mvarNAT_BC_CRED).ToString("00") + "|";
            line += Numeros.Formatar_Numero(mvarVL_BC_COFINS, 2, false) + "|";
            line += Numeros.Formatar_Numero(mvarALIQ_COFINS, 4, false) + "|";
            line += Numeros.Formatar_Numero(mvarVL_COFINS, 2, false) + "|";
            line += mvarCOD_CTA + "|";
            return Texto.Remover_Acentos(line);
        }

    }
}
