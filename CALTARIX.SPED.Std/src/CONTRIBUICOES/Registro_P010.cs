/*
 * Renders a line tagged P010 with a checked identifier and owns a list of Registro_P100 children
 * that callers fill through the property.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    public class Registro_P010
    {
        private string mvarREG;
        private string mvarCNPJ;
        private List<Registro_P100> mvarRegistros_P100;

        public Registro_P010()
        {
            mvarREG = "P010";
            mvarRegistros_P100 = new List<Registro_P100>();
        }

        public string CNPJ
        {
            get
            {
                return mvarCNPJ;
            }
            // Input that fails Eh_CNPJ_Valido throws and leaves the previous value in place.
            // Accepted input is stored as Limpar_CNPJ_CPF returns it, not as it was given.
            set
            {
                if (CALTARIX.Funcoes.Documentos.Eh_CNPJ_Valido(value) == false)
                {
                    throw new Exception("CNPJ Inválido");
                }

                mvarCNPJ = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(value);
            }
        }
        public List<Registro_P100> Registros_P100
        {
            get
            {
                return mvarRegistros_P100;
            }
        }

        /// <summary>
        /// If CNPJ was never set, mvarCNPJ is null and Append adds nothing, giving |P010||.
        /// </summary>
        public override string ToString()
        {
            return new StringBuilder()
                .Append("|" + mvarREG + "|")
                .Append(mvarCNPJ)
                .Append("|")
                .ToString();
        }
    }
}
