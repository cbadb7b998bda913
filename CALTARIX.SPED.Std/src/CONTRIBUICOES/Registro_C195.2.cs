/*
 * Holds one C195 line, which carries a participant document number ahead of the COFINS fields, and
 * renders it as pipe-delimited text. The document setter checks the input against the CNPJ
 * validator and then the CPF validator. The other text setters trim the input and enforce maximum
 * lengths. ToString writes twelve fields in a fixed order, requesting four decimals for rates,
 * three for the quantity base and two for money values.
 */
using System;
using CALTARIX;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    public class Registro_C195
    {
        private string mvarREG;
        private string mvarCPNJ_CPF_PART;
        private string mvarCST_COFINS;
        private string mvarCFOP;
        private double mvarVL_ITEM;
        private double mvarVL_DESC;
        private double mvarVL_BC_COFINS;
        private double mvarALIQ_COFINS;
        private double mvarQUANT_BC_COFINS;
        private double mvarALIQ_COFINS_QUANT;
        private double mvarVL_COFINS;
        private string mvarCOD_CTA;

        public Registro_C195()
        {
            mvarREG = "C195";
        }

        public string CPNJ_CPF_PART
        {
            // This is the only readable property; it returns the stored digits or the fixed text
            // written for input that fails both checks.
            get => mvarCPNJ_CPF_PART;
            set {
                // CNPJ is tried first and CPF second, and in either case the stored value is the
                // Pegar_Numeros result. Input that fails both checks is not rejected. Instead the
                // field holds the fixed text "CNPJ/CPF - INVÁLIDO", which ToString writes into the
                // line before Remover_Acentos processes the whole line.
                if (CALTARIX.Funcoes.Documentos.Eh_CNPJ_Valido(value))
                    mvarCPNJ_CPF_PART = CALTARIX.Funcoes.Texto.Pegar_Numeros(value);
                else if (CALTARIX.Funcoes.Documentos.Eh_CPF_Valido(value))
                    mvarCPNJ_CPF_PART = CALTARIX.Funcoes.Texto.Pegar_Numeros(value);
                else
                    mvarCPNJ_CPF_PART = "CNPJ/CPF - INVÁLIDO";
            }
        }

        public string CST_COFINS
        {
            set {
                string v = value.Trim();
                // Only the two-character maximum is enforced after trimming; no Util validator is
                // called.
                if (v.Length > 2) throw new Exception("Tamanho máximo 2 caracteres");
                mvarCST_COFINS = v;
            }
        }

        public string CFOP
        {
            set {
                string v = value.Trim();
                // Only the four-character maximum is checked after trimming.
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

        public double QUANT_BC_COFINS
        {
            set => mvarQUANT_BC_COFINS = value;
        }

        public double ALIQ_COFINS_QUANT
        {
            set => mvarALIQ_COFINS_QUANT = value;
        }

        public double VL_COFINS
        {
            set => mvarVL_COFINS = value;
        }

        public string COD_CTA
        {
            set {
                string v = value.Trim();
                // Accepts up to 255 characters after trimming. A null value throws at Trim.
                if (v.Length > 255) throw new Exception("Tamanho máximo 255 caracteres");
                mvarCOD_CTA = v;
            }
        }

        /// <summary>
        /// Starts with a leading pipe and adds each field followed by a pipe. Unset strings are
        /// written as empty fields.
        /// </summary>
        public override string ToString()
        {
            string s = "|";
            s = s + mvarREG + "|";
            s = s + mvarCPNJ_CPF_PART + "|";
            s = s + mvarCST_COFINS + "|";
            s = s + mvarCFOP + "|";
            s = s + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_ITEM, 2, false, "pt-BR") + "|";
            s = s + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_DESC, 2, false, "pt-BR") + "|";
            s = s + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_BC_COFINS, 2, false, "pt-BR") + "|";
            // The rate uses four decimals, the quantity base three and the quantity rate four.
            s = s + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarALIQ_COFINS, 4, false, "pt-BR") + "|";
            s = s + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarQUANT_BC_COFINS, 3, false, "pt-BR") + "|";
            s = s + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarALIQ_COFINS_QUANT, 4, false, "pt-BR") + "|";
            s = s + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_COFINS, 2, false, "pt-BR") + "|";
            s = s + mvarCOD_CTA + "|";
            return CALTARIX.Funcoes.Texto.Remover_Acentos(s);
        }
    }
}
