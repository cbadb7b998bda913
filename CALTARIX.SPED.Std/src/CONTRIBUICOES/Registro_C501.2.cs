/*
 * Represents a C501 PIS credit item with readable and writable properties and writes it as a
 * pipe-delimited line. CST_PIS and COD_CTA are trimmed and capped in their setters, and the other
 * values are stored as given and formatted in ToString. In the line, NAT_BC_CRED follows VL_ITEM
 * even though its property is declared last.
 */
using System;
using CALTARIX.Funcoes;
using static CALTARIX.SPED.Std.CONTRIBUICOES.Util;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    public class Registro_C501
    {
        private string mvarREG;
        private string mvarCST_PIS;
        private double mvarVL_ITEM;
        private eNAT_BC_CRED mvarNAT_BC_CRED;
        private double mvarVL_BC_PIS;
        private double mvarALIQ_PIS;
        private double mvarVL_PIS;
        private string mvarCOD_CTA;

        public Registro_C501()
        {
            mvarREG = "C501";
        }

        public string CST_PIS
        {
            get => mvarCST_PIS;
            set
            {
                value = value.Trim();
                // Only the length is checked: after trimming, up to two characters are kept and a
                // longer value throws.
                if (value.Length > 2) { throw new Exception("Tamanho máximo 2 caracteres"); }
                mvarCST_PIS = value;
            }
        }
        public double VL_ITEM { get => mvarVL_ITEM; set => mvarVL_ITEM = value; }
        public double VL_BC_PIS { get => mvarVL_BC_PIS; set => mvarVL_BC_PIS = value; }
        public double ALIQ_PIS { get => mvarALIQ_PIS; set => mvarALIQ_PIS = value; }
        public double VL_PIS { get => mvarVL_PIS; set => mvarVL_PIS = value; }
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
            line += mvarCST_PIS + "|";
            line += Numeros.Formatar_Numero(mvarVL_ITEM, 2, false) + "|";
            // The credit-base enum is written as its number padded to two digits, so 3 becomes 03.
            line += Convert.ToInt16(mvarNAT_BC_CRED).ToString("00") + "|";
            line += Numeros.Formatar_Numero(mvarVL_BC_PIS, 2, false) + "|";
            // The rate uses 4 decimals, while the item, base and PIS values use 2.
            line += Numeros.Formatar_Numero(mvarALIQ_PIS, 4, false) + "|";
            line += Numeros.Formatar_Numero(mvarVL_PIS, 2, false) + "|";
            line += mvarCOD_CTA + "|";
            return Texto.Remover_Acentos(line);
        }
    }
}
