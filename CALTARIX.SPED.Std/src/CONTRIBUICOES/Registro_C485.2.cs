/*
 * Holds one C485 COFINS item and renders it as a pipe-delimited line with the same layout as C481.
 * The CST is set through the property CST_CST_COFINS and checked by Util.Is_CST_PIS_COFINS_Valida.
 * The text codes are trimmed and capped, and the doubles go through Numeros.Formatar_Numero before
 * Texto.Remover_Acentos cleans the line.
 */
using System;
using CALTARIX.Funcoes;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    public class Registro_C485
    {
        private string mvarREG;
        private string mvarCST_COFINS;
        private double mvarVL_ITEM;
        private double mvarVL_BC_COFINS;
        private double mvarALIQ_COFINS;
        private double mvarQUANT_BC_COFINS;
        private double mvarALIQ_COFINS_QUANT;
        private double mvarVL_COFINS;
        private string mvarCOD_ITEM;
        private string mvarCOD_CTA;

        public Registro_C485()
        {
            mvarREG = "C485";
        }

        public string CST_CST_COFINS
        {
            set
            {
                // A rejected code throws before the assignment and leaves the stored CST
                // unchanged; an accepted code is stored trimmed.
                if (!Util.Is_CST_PIS_COFINS_Valida(value)) throw new Exception("CST COFINS Inválida");
                mvarCST_COFINS = value.Trim();
            }
        }

        public double VL_ITEM { set => mvarVL_ITEM = value; }

        public double VL_BC_COFINS { set => mvarVL_BC_COFINS = value; }

        public double ALIQ_COFINS { set => mvarALIQ_COFINS = value; }

        public double QUANT_BC_COFINS { set => mvarQUANT_BC_COFINS = value; }

        public double ALIQ_COFINS_QUANT { set => mvarALIQ_COFINS_QUANT = value; }

        public double VL_COFINS { set => mvarVL_COFINS = value; }

        /// <summary>
        /// Length is measured after trimming: a 60-character code passes, a 61-character code
        /// throws, and a null value throws from Trim.
        /// </summary>
        public string COD_ITEM { set { value = value.Trim(); if (value.Length > 60) throw new Exception("Tamanho máximo de 60 caracteres"); mvarCOD_ITEM = value; } }

        /// <summary>
        /// COD_CTA is capped at 60 characters after trimming, the same limit as COD_ITEM.
        /// </summary>
        public string COD_CTA { set { value = value.Trim(); if (value.Length > 60) throw new Exception("Tamanho máximo de 60 caracteres"); mvarCOD_CTA = value; } }

        public override string ToString()
        {
            var line = "|";
            line += mvarREG + "|";
            line += mvarCST_COFINS + "|";
            line += Numeros.Formatar_Numero(mvarVL_ITEM, 2, false) + "|";
            line += Numeros.Formatar_Numero(mvarVL_BC_COFINS, 2, false) + "|";
            // Both rates use 4 decimals, the quantity base uses 3 and the money values use 2.
            line += Numeros.Formatar_Numero(mvarALIQ_COFINS, 4, false) + "|";
            line += Numeros.Formatar_Numero(mvarQUANT_BC_COFINS, 3, false) + "|";
            line += Numeros.Formatar_Numero(mvarALIQ_COFINS_QUANT, 4, false) + "|";
            line += Numeros.Formatar_Numero(mvarVL_COFINS, 2, false) + "|";
            line += mvarCOD_ITEM + "|";
            line += mvarCOD_CTA + "|";
            return Texto.Remover_Acentos(line);
        }
    }
}
