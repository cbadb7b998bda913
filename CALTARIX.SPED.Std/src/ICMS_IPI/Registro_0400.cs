/*
 * Holds one register 0400 line, a nature-of-operation code with its description. It writes the
 * line as "|0400|COD_NAT|DESCR_NAT|", without accent removal. The code is trimmed and limited to
 * 10 characters, and the description is only trimmed.
 */
using System;
using CALTARIX.Funcoes;


namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_0400
    {
        private string mvarREG = "0400";
        private string mvarCOD_NAT;
        private string mvarDESCR_NAT;

        public Registro_0400()
        {
            this.mvarREG = "0400";
        }

        public string COD_NAT
        {
            get
            {
                return mvarCOD_NAT;
            }
            set
            {
                // Trim, then throw for more than 10 characters. Null throws from Trim.
                value = value.Trim();

                if (value.Length > 10)
                {
                    throw new Exception("Tamanho máximo de 10 caracteres");
                }

                mvarCOD_NAT = value;
            }
        }

        public string DESCR_NAT
        {
            get
            {
                return mvarDESCR_NAT;
            }
            set
            {
                value = value.Trim();
                mvarDESCR_NAT = value;
            }
        }

        public override string ToString()
        {
            // Unset fields are null and render as empty positions.
            return "|" + mvarREG + "|" +
                        mvarCOD_NAT + "|" +
                        mvarDESCR_NAT + "|";
        }
    }
}
