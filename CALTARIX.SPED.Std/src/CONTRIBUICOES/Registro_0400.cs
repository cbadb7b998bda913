/*
 * Record "0400" pairs a code with a description and writes them as a pipe-delimited line.
 * Registro_0140.Existe_Registro_0400 looks instances up by COD_NAT.
 */
using System;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    public class Registro_0400
    {
        #region Atributos

        string mvarREG;
        string mvarCOD_NAT;
        string mvarDESCR_NAT;
        #endregion

        #region Construtores

        public Registro_0400()
        {
            this.mvarREG = "0400";
        }

        #endregion

        #region Métodos Públicos

        #region Getters/Setters

        public string COD_NAT
        {
            get
            {
                return mvarCOD_NAT;
            }
            set
            {
                // Trimmed, then limited to 10 characters. The trimmed code is what
                // Existe_Registro_0400 compares against.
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
                // Only trimmed, with no length limit.
                value = value.Trim();
                mvarDESCR_NAT = value;
            }
        }


        #endregion

        public override string ToString()
        {
            // The line is not passed through Remover_Acentos, so the description is written
            // exactly as stored.
            return

                "|" +
                this.mvarREG + "|" +
                this.mvarCOD_NAT + "|" +
                this.mvarDESCR_NAT + "|";
                

        }

        #endregion
    }
}
