/*
 * Represents one establishment line of block P. The CNPJ setter checks its input and keeps only
 * its digits. Registros_P100 holds the P100 records that callers add under this establishment, and
 * ToString emits |P010|cnpj|.
 */
using System;
using System.Collections.Generic;

//--------------------------------------------------------------------------------------------------------------------
// Descrição:
//   Identificação do estabelecimento.
//--------------------------------------------------------------------------------------------------------------------
namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    public class Registro_P010 : System.Object
    {
        private System.String mvarREG;
        private System.String mvarCNPJ;
        private System.Collections.Generic.List<CALTARIX.SPED.Std.CONTRIBUICOES.Registro_P100> mvarRegistros_P100;

        public Registro_P010()
        {
            mvarREG = "P010";
            mvarRegistros_P100 = new System.Collections.Generic.List<Registro_P100>();
        }

        public System.String CNPJ
        {
            get
            {
                return mvarCNPJ;
            }
            set
            {
                // Validation runs on the raw value before digits are extracted, so formatted input
                // reaches Eh_CNPJ_Valido as given. An invalid value throws and leaves the
                // previously stored CNPJ unchanged.
                if (!CALTARIX.Funcoes.Documentos.Eh_CNPJ_Valido(value))
                {
                    throw new System.Exception("CNPJ Inválido");
                }
                mvarCNPJ = CALTARIX.Funcoes.Texto.Pegar_Numeros(value);
            }
        }

        public System.Collections.Generic.List<CALTARIX.SPED.Std.CONTRIBUICOES.Registro_P100> Registros_P100
        {
            get
            {
                return mvarRegistros_P100;
            }
        }

        public override System.String ToString()
        {
            System.String strLinha = "|";
            strLinha = strLinha + mvarREG + "|";
            // If CNPJ was never set the field is null, and concatenation turns it into an empty
            // field, giving |P010||.
            strLinha = strLinha + mvarCNPJ + "|";
            return strLinha;
        }
    }
}
