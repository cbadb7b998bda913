/*
 * Holds a unit code and its description and writes them as |0190|UNID|DESCR|; for example, UNID
 * "KG" and DESCR "QUILO" give |0190|KG|QUILO|. The UNID setter trims and rejects more than 6
 * characters, while DESCR is only trimmed.
 */
using System;

namespace CALTARIX.SPED.Std.ICMS_IPI
{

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
        /// Assigns the fields directly, so this constructor skips the Trim and the 6-character
        /// check that the UNID setter applies.
        /// </summary>
        public Registro_0190(string sUNID, string sDESCR)
        {
            mvarREG = "0190";
            mvarUNID = sUNID;
            mvarDESCR = sDESCR;
        }

        public string UNID {
            get { return mvarUNID; }
            set
            {
                value = value.Trim();
                if ((value.Length > 6))
                {
                    throw new Exception("Tamanho máximo de 6 caracteres");
                }
                else
                {
                    mvarUNID = value;
                }
            }
        }

        public string DESCR {
            get { return mvarDESCR; }
            set
            {
                value = value.Trim();
                mvarDESCR = value;
            }
        }

        public override string ToString()
        {
            string a = "|";
            a += mvarREG + "|";
            a += mvarUNID + "|";
            a += mvarDESCR + "|";
            return a;
        }
    }
}
