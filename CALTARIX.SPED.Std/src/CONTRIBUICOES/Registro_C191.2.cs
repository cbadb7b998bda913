/*
 * Holds one C191 line, which carries a participant document number ahead of the PIS fields, and
 * renders it as pipe-delimited text. The document setter checks the input against the CNPJ
 * validator and then the CPF validator. The other text setters trim the input and enforce maximum
 * lengths. ToString writes twelve fields in a fixed order, requesting four decimals for rates,
 * three for the quantity base and two for money values.
 */
using System;
using CALTARIX;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    public class Registro_C191
    {
        private string mvarREG;
        private string mvarCPNJ_CPF_PART;
        private string mvarCST_PIS;
        private string mvarCFOP;
        private double mvarVL_ITEM;
        private double mvarVL_DESC;
        private double mvarVL_BC_PIS;
        private double mvarALIQ_PIS;
        private double mvarQUANT_BC_PIS;
        private double mvarALIQ_PIS_QUANT;
        private double mvarVL_PIS;
        private string mvarCOD_CTA;

        public Registro_C191()
        {
            mvarREG = "C191";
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

        public string CST_PIS
        {
            set {
                string v = value.Trim();
                // Only the two-character maximum is enforced after trimming; no Util validator is
                // called.
                if (v.Length > 2) throw new Exception("Tamanho máximo 2 caracteres");
                mvarCST_PIS = v;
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

        public double VL_BC_PIS
        {
            set => mvarVL_BC_PIS = value;
        }

        public double ALIQ_PIS
        {
            set => mvarALIQ_PIS = value;
        }

        public double QUANT_BC_PIS
        {
            set => mvarQUANT_BC_PIS = value;
        }

        public double ALIQ_PIS_QUANT
        {
            set => mvarALIQ_PIS_QUANT = value;
        }

        public double VL_PIS
        {
            set => mvarVL_PIS = value;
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
            s = s + mvarCST_PIS + "|";
            s = s + mvarCFOP + "|";
            s = s + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_ITEM, 2, false, "pt-BR") + "|";
            s = s + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_DESC, 2, false, "pt-BR") + "|";
            s = s + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_BC_PIS, 2, false, "pt-BR") + "|";
            // The rate uses four decimals, the quantity base three and the quantity rate four.
            s = s + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarALIQ_PIS, 4, false, "pt-BR") + "|";
            s = s + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarQUANT_BC_PIS, 3, false, "pt-BR") + "|";
            s = s + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarALIQ_PIS_QUANT, 4, false, "pt-BR") + "|";
            s = s + CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_PIS, 2, false, "pt-BR") + "|";
            s = s + mvarCOD_CTA + "|";
            return CALTARIX.Funcoes.Texto.Remover_Acentos(s);
        }
    }
}
