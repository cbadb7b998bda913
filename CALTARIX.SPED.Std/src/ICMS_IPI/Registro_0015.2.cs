/*
 * Pairs a UF_ST code with an IE_ST digit string and renders them as "|0015|UF_ST|IE_ST|".
 * Instances are collected in Registro_0001.Registros_0015.
 */
using System;
using CALTARIX.Funcoes;
using CALTARIX.SPED.Std;
using CALTARIX.SPED.Std.ICMS_IPI;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_0015
    {
        #region "Variáveis locais"
        private string mvarREG;
        private string mvarUF_ST;
        private string mvarIE_ST;
        #endregion

        public Registro_0015()
        {
            mvarREG = "0015";
        }

        #region "Propriedades"
        public string UF_ST
        {
            get
            {
                return mvarUF_ST;
            }
            set
            {
                // Trimmed and upper-cased before the lookup, so " rs" is stored as "RS". A code
                // not in Util's list throws.
                value = value.Trim().ToUpper();
                if (!Util.Is_UF_Valida(value))
                {
                    throw new Exception("UF Inválida");
                }

                mvarUF_ST = value;
            }
        }

        public string IE_ST
        {
            get
            {
                return mvarIE_ST;
            }
            set
            {
                // Keeps digits only, up to 14; empty is accepted.
                value = Texto.Pegar_Numeros(value.Trim());

                if (value.Length > 0 && value.Length > 14)
                {
                    throw new Exception("Inscrição Estadual inválida");
                }

                mvarIE_ST = value;
            }
        }
        #endregion

        public override string ToString()
        {
            string _string = "|";
            _string += mvarREG + "|";
            _string += mvarUF_ST + "|";
            _string += mvarIE_ST + "|";

            return Funcoes.Texto.Remover_Acentos(_string);
        }
    }
}
