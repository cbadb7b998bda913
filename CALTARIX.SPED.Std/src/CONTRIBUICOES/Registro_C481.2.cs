/*
 * Holds one C481 PIS item and writes it as a pipe-delimited line. CST_PIS is checked with
 * Util.Is_CST_PIS_COFINS_Valida, and the two codes are trimmed and length-checked. The six doubles
 * are formatted by Numeros.Formatar_Numero with a digit count per field, and then
 * Texto.Remover_Acentos is applied to the line.
 */
using System;
using CALTARIX.Funcoes;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    public class Registro_C481
    {
        private string mvarREG;
        private string mvarCST_PIS;
        private double mvarVL_ITEM;
        private double mvarVL_BC_PIS;
        private double mvarALIQ_PIS;
        private double mvarQUANT_BC_PIS;
        private double mvarALIQ_PIS_QUANT;
        private double mvarVL_PIS;
        private string mvarCOD_ITEM;
        private string mvarCOD_CTA;

        public Registro_C481()
        {
            mvarREG = "C481";
        }

        public string CST_PIS
        {
            set
            {
                // An invalid code throws before the assignment, so a failed set keeps the previous
                // CST; an accepted code is stored trimmed.
                if (!Util.Is_CST_PIS_COFINS_Valida(value)) throw new Exception("CST PIS Inválida");
                mvarCST_PIS = value.Trim();
            }
        }

        public double VL_ITEM { set => mvarVL_ITEM = value; }

        public double VL_BC_PIS { set => mvarVL_BC_PIS = value; }

        public double ALIQ_PIS { set => mvarALIQ_PIS = value; }

        public double QUANT_BC_PIS { set => mvarQUANT_BC_PIS = value; }

        public double ALIQ_PIS_QUANT { set => mvarALIQ_PIS_QUANT = value; }

        public double VL_PIS { set => mvarVL_PIS = value; }

        /// <summary>
        /// Trimmed before the 60-character limit is applied, so padding doesn't count; a null value
        /// throws from Trim.
        /// </summary>
        public string COD_ITEM { set { value = value.Trim(); if (value.Length > 60) throw new Exception("Tamanho máximo de 60 caracteres");mvarCOD_ITEM = value; } }

        public string COD_CTA { set { value = value.Trim(); if (value.Length > 255) throw new Exception("Tamanho máximo de 255 caracteres"); mvarCOD_CTA = value; } }

        public override string ToString()
        {
            var line = "|";
            line += mvarREG + "|";
            line += mvarCST_PIS + "|";
            line += Numeros.Formatar_Numero(mvarVL_ITEM, 2, false) + "|";
            line += Numeros.Formatar_Numero(mvarVL_BC_PIS, 2, false) + "|";
            // Rates use 4 decimals, the quantity base uses 3 and the money values use 2; the third
            // argument is false for every field.
            line += Numeros.Formatar_Numero(mvarALIQ_PIS, 4, false) + "|";
            line += Numeros.Formatar_Numero(mvarQUANT_BC_PIS, 3, false) + "|";
            line += Numeros.Formatar_Numero(mvarALIQ_PIS_QUANT, 4, false) + "|";
            line += Numeros.Formatar_Numero(mvarVL_PIS, 2, false) + "|";
            line += mvarCOD_ITEM + "|";
            line += mvarCOD_CTA + "|";
            return Texto.Remover_Acentos(line);
        }
    }
}
