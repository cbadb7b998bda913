/*
 * Builds a C400 line from the model code and three ECF text fields, pipe-separated and passed
 * through Texto.Remover_Acentos. The nested eCOD_MOD enum is never written as its number; the
 * COD_MOD setter turns it into a two-character code stored as text.
 */
using System;
using CALTARIX.Funcoes;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    public class Registro_C400
    {
        private string mvarREG;
        private string mvarCOD_MOD;
        private string mvarECF_MOD;
        private string mvarECF_FAB;
        private string mvarECF_CX;

        public Registro_C400()
        {
            mvarREG = "C400";
        }

        public eCOD_MOD COD_MOD
        {
            set
            {
                // Only the two declared members map to a code:
                // Modelo_02_Nota_Fiscal_de_Venda_a_Consumidor gives "02" and
                // Modelo_2D_Cupom_Fiscal gives "2D". Any other value cast to eCOD_MOD throws. If
                // the setter is never called, the field stays null and the line gets an empty
                // field.
                if (value == eCOD_MOD.Modelo_02_Nota_Fiscal_de_Venda_a_Consumidor) mvarCOD_MOD = "02";
                else if (value == eCOD_MOD.Modelo_2D_Cupom_Fiscal) mvarCOD_MOD = "2D";
                else throw new Exception("Opção inválida");
            }
        }

        public string ECF_MOD
        {
            set
            {
                value = value.Trim();
                // Each ECF field is trimmed first and then capped (20, 21 and 3 characters); a
                // longer value throws and the earlier value stays.
                if (value.Length > 20) throw new Exception("Tamanho máximo 20 caracteres");
                mvarECF_MOD = value;
            }
        }

        public string ECF_FAB
        {
            set
            {
                value = value.Trim();
                if (value.Length > 21) throw new Exception("Tamanho máximo 21 caracteres");
                mvarECF_FAB = value;
            }
        }

        public string ECF_CX
        {
            set
            {
                value = value.Trim();
                if (value.Length > 3) throw new Exception("Tamanho máximo 3 caracteres");
                mvarECF_CX = value;
            }
        }

        public override string ToString()
        {
            var line = "|";
            line += mvarREG + "|";
            line += mvarCOD_MOD + "|";
            line += mvarECF_MOD + "|";
            line += mvarECF_FAB + "|";
            line += mvarECF_CX + "|";
            return Texto.Remover_Acentos(line);
        }

        public enum eCOD_MOD
        {
            Modelo_02_Nota_Fiscal_de_Venda_a_Consumidor = 0,
            Modelo_2D_Cupom_Fiscal = 1
        }
    }
}
