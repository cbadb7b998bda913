/*
 * Holds a code and description for register 0400 and writes them as a pipe-delimited line.
 * Registro_0140 keeps these in a list and looks them up by COD_NAT.
 */
using System;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    /// <summary>
    /// 0400 - Tabela de Natureza da Operação/Pagamento
    /// </summary>
    public class Registro_0400
    {
        private string mvarREG;
        private string mvarCOD_NAT;
        private string mvarDESCR_NAT;

        public Registro_0400()
        {
            mvarREG = "0400";
        }


        public string COD_NAT
        {
            get
            {
                return mvarCOD_NAT;
            }
            set
            {
                // Trimmed before the 10-character check, which gives
                // Registro_0140.Existe_Registro_0400 a trimmed value to compare against.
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
                // Trimmed only; no length limit.
                value = value.Trim();
                mvarDESCR_NAT = value;
            }
        }

        public override string ToString()
        {
            // Example: COD_NAT " 01 " and DESCR_NAT "VENDA" give "|0400|01|VENDA|". No accent
            // removal is applied here.
            string sRET = "|";
            sRET += mvarREG + "|";
            sRET += mvarCOD_NAT + "|";
            sRET += mvarDESCR_NAT + "|";
            return sRET;
        }
    }
}
