/*
 * Describes a unit for register 0190 as a code and a description, written as a pipe-delimited
 * line. There are two ways to fill it: the setters, which normalize, or the two-argument
 * constructor, which does not.
 */
using System;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    /// <summary>
    /// 0190 - Tabela de Identificação da Unidade
    /// </summary>
    public class Registro_0190
    {
        private string mvarREG;
        private string mvarUNID;
        private string mvarDESCR;


        public Registro_0190()
        {
            mvarREG = "0190";
        }

        /// <summary>
        /// Stores both arguments unchanged, skipping the trimming and the 6-character limit that
        /// the UNID setter applies.
        /// </summary>
        public Registro_0190(string sUNID, string sDESCR)
        {
            mvarREG = "0190";
            mvarUNID = sUNID;
            mvarDESCR = sDESCR;
        }

        public string UNID
        {
            get
            {
                return mvarUNID;
            }
            set
            {
                // Trimming comes before the 6-character check, so spaces do not count; a longer
                // code throws and the old value stays.
                value = value.Trim();
                if (value.Length > 6)
                {
                    throw new Exception("Tamanho máximo de 6 caracteres");
                }
                mvarUNID = value;
            }
        }

        public string DESCR
        {
            get
            {
                return mvarDESCR;
            }
            set
            {
                value = value.Trim();
                mvarDESCR = value;
            }
        }

        /// <summary>
        /// Example: new Registro_0190("UN", "UNIDADE") yields "|0190|UN|UNIDADE|".
        /// </summary>
        public override string ToString()
        {
            string sRET = "|";
            sRET += mvarREG + "|";
            sRET += mvarUNID + "|";
            sRET += mvarDESCR + "|";
            return sRET;
        }
    }
}
