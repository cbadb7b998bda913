/*
 * Collects the header of a C500 document and serializes it as one pipe-delimited line. Text fields
 * are trimmed and checked against a maximum length in their setters, and dates are stored already
 * formatted as ddMMyyyy text. Numbers and enums are formatted only in ToString. ToString fixes the
 * field order, whatever order the setters were called in, and the finished line goes through
 * Texto.Remover_Acentos.
 */
using System;
using CALTARIX.Funcoes;
using static CALTARIX.SPED.Std.CONTRIBUICOES.Util;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    public class Registro_C500
    {
        private string mvarREG;
        private string mvarCOD_PART;
        private string mvarCOD_MOD;
        private eCOD_SIT mvarCOD_SIT;
        private string mvarSER;
        private string mvarSUB;
        private int mvarNUM_DOC;
        private string mvarDT_DOC;
        private string mvarDT_ENT;
        private double mvarVL_DOC;
        private double mvarVL_ICMS;
        private string mvarCOD_INF;
        private double mvarVL_PIS;
        private double mvarVL_COFINS;
        private string mvarCHV_DOCe;

        public Registro_C500()
        {
            mvarREG = "C500";
        }
        public string COD_PART
        {
            set
            {
                value = value.Trim();
                // Length is measured after trimming, so spaces around 60 characters of content are
                // accepted. A 61-character value throws and the old value stays.
                if (value.Length > 60) { throw new Exception("Tamanho máximo 60 caracteres"); }
                mvarCOD_PART = value;
            }
        }

        public string COD_MOD
        {
            set
            {
                value = value.Trim();
                // At most two characters are kept; an empty string is allowed and yields an empty
                // field.
                if (value.Length > 2) { throw new Exception("Tamanho máximo 2 caracteres"); }
                mvarCOD_MOD = value;
            }
        }
        public eCOD_SIT COD_SIT { set { mvarCOD_SIT = value; } }
        public string SER
        {
            set
            {
                value = value.Trim();
                if (value.Length > 4) { throw new Exception("Tamanho máximo 4 caracteres"); }
                mvarSER = value;
            }
        }

        public string SUB
        {
            set
            {
                value = value.Trim();
                if (value.Length > 3) { throw new Exception("Tamanho máximo 3 caracteres"); }
                mvarSUB = value;
            }
        }

        public int NUM_DOC { set {mvarNUM_DOC = value; } }
        /// <summary>
        /// Both dates are converted when set, so the line holds the text captured then; a date
        /// never set gives an empty field.
        /// </summary>
        public DateTime DT_DOC { set { mvarDT_DOC = value.ToString("ddMMyyyy"); } }
        public DateTime DT_ENT { set { mvarDT_ENT = value.ToString("ddMMyyyy"); } }
        public double VL_DOC { set { mvarVL_DOC = value; } }
        public double VL_ICMS { set { mvarVL_ICMS = value; } }
        public string COD_INF
        {
            set
            {
                value = value.Trim();
                if (value.Length > 6) { throw new Exception("Tamanho máximo 6 caracteres"); }
                mvarCOD_INF = value;
            }
        }
        public double VL_PIS { set { mvarVL_PIS = value; } }
        public double VL_COFINS { set { mvarVL_COFINS = value; } }

        public string CHV_DOCe
        {
            set
            {
                value = value.Trim();
                // The key is capped at 44 characters, but shorter values, including empty, are
                // accepted here.
                if (value.Length > 44) { throw new Exception("Tamanho máximo 44 caracteres"); }
                mvarCHV_DOCe = value;
            }
        }

        public override string ToString()
        {
            var line = "|";
            line += mvarREG + "|";
            line += mvarCOD_PART + "|";
            line += mvarCOD_MOD + "|";
            // COD_SIT is written as its number padded to two digits with "00": 2 becomes 02 and 10
            // stays 10.
            line += Convert.ToInt16(mvarCOD_SIT).ToString("00") + "|";
            line += mvarSER + "|";
            line += mvarSUB + "|";
            // NUM_DOC is an int written with plain ToString, so it has no padding, and an unset
            // document number prints as 0.
            line += mvarNUM_DOC.ToString() + "|";
            line += mvarDT_DOC + "|";
            line += mvarDT_ENT + "|";
            line += Numeros.Formatar_Numero(mvarVL_DOC, 2, false) + "|";
            line += Numeros.Formatar_Numero(mvarVL_ICMS, 2, false) + "|";
            line += mvarCOD_INF + "|";
            line += Numeros.Formatar_Numero(mvarVL_PIS, 2, false) + "|";
            line += Numeros.Formatar_Numero(mvarVL_COFINS, 2, false) + "|";
            line += mvarCHV_DOCe + "|";
            return Texto.Remover_Acentos(line);
        }
    }
}
