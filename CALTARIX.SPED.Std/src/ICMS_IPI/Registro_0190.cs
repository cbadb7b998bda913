/*
 * Holds one register 0190 line: a unit code and its description, rendered as "|0190|UNID|DESCR|".
 * Values set through the properties are trimmed, and UNID is limited to 6 characters. The
 * two-argument constructor writes the fields directly, and ToString outputs them without removing
 * accents.
 */
using System;
using CALTARIX.Funcoes;


namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_0190
    {
        private string mvarREG = "0190";
        private string mvarUNID;
        private string mvarDESCR;

        public Registro_0190()
        {
            this.mvarREG = "0190";
        }

        /// <summary>
        /// Assigns the backing fields directly, bypassing the setters. Its arguments are therefore
        /// neither trimmed nor checked against the 6-character limit.
        /// </summary>
        public Registro_0190(string sUNID, string sDESCR)
        {
            this.mvarREG = "0190";
            this.mvarUNID = sUNID;
            this.mvarDESCR = sDESCR;
        }

        public string UNID
        {
            get
            {
                return mvarUNID;
            }
            set
            {
                // Trims first, then throws for anything over 6 characters. Null throws from Trim.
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

        public override string ToString()
        {
            // Unlike 0100 and 0150, the line is not passed through Texto.Remover_Acentos, so
            // accented descriptions are written as stored.
            return "|" + mvarREG + "|" +
                        mvarUNID + "|" +
                        mvarDESCR + "|";
        }
    }
}
