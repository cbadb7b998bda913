/*
 * Holds a code and description pair and writes it as |0400|COD_NAT|DESCR_NAT|. Unlike
 * Registro_0100, ToString does not call Texto.Remover_Acentos, so the text goes out as stored.
 */
using System;

namespace CALTARIX.SPED.Std.ICMS_IPI
{

    public class Registro_0400
    {
        private string mvarREG;
        private string mvarCOD_NAT;
        private string mvarDESCR_NAT;

        public Registro_0400()
        {
            mvarREG = "0400";
        }

        public string COD_NAT {
            get { return mvarCOD_NAT; }
            set
            {
                // After trimming, more than 10 characters throws and keeps the previous code; for
                // example, "  ABC  " stores "ABC".
                value = value.Trim();
                if ((value.Length > 10))
                {
                    throw new Exception("Tamanho máximo de 10 caracteres");
                }
                else
                {
                    mvarCOD_NAT = value;
                }
            }
        }

        public string DESCR_NAT {
            get { return mvarDESCR_NAT; }
            set
            {
                // DESCR_NAT is trimmed but has no length limit.
                value = value.Trim();
                mvarDESCR_NAT = value;
            }
        }

        public override string ToString()
        {
            string a = "|";
            a += mvarREG + "|";
            a += mvarCOD_NAT + "|";
            a += mvarDESCR_NAT + "|";
            return a;
        }
    }
}
