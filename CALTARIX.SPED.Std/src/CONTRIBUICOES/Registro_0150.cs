/*
 * Record "0150" holds identification and address fields that are validated in the setters and
 * written as one pipe-delimited line after Remover_Acentos. The setters trim, strip or validate
 * input and throw on bad lengths or invalid document numbers. COD_MUN reads the current COD_PAIS,
 * so COD_PAIS must be assigned first for the foreign-code substitution to work as intended.
 * Registro_0140.Existe_Registro_0150 matches on COD_PART, so that property acts as the key for
 * duplicate checks.
 */
using System;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    public class Registro_0150
    {
        #region Atributos

        string mvarREG;
        string mvarCOD_PART;
        string mvarNOME;
        string mvarCOD_PAIS;
        string mvarCNPJ;
        string mvarCPF;
        string mvarIE;
        string mvarCOD_MUN;
        string mvarSUFRAMA;
        string mvarEND;
        string mvarNUM;
        string mvarCOMPL;
        string mvarBAIRRO;
        #endregion

        #region Construtores

        public Registro_0150()
        {
            this.mvarREG = "0150";
        }

        #endregion

        #region Métodos Públicos

        #region Getters / Setters

        public string COD_PART
        {
            get
            {
                return mvarCOD_PART;
            }
            set
            {
                // The value is trimmed before the 60-character check, and this trimmed form is
                // what Existe_Registro_0150 compares against.
                value = value.Trim();
                if (value.Length > 60)
                {
                    throw new Exception("Tamanho máximo de 60 caracteres");
                }

                mvarCOD_PART = value;
            }
        }

        public string NOME
        {
            get
            {
                return mvarNOME;
            }
            set
            {
                value = value.Trim();
                if (value.Length > 100)
                {
                    throw new Exception("Tamanho máximo de 100 caracteres");
                }

                mvarNOME = value;
            }
        }

        public string COD_PAIS
        {
            get
            {
                return mvarCOD_PAIS;
            }
            set
            {
                // Only trimmed, with no format check. The exact string still matters, because
                // COD_MUN compares it to "1058".
                mvarCOD_PAIS = value.Trim();
            }
        }

        public string CNPJ
        {
            get
            {
                return mvarCNPJ;
            }
            set
            {
                // An empty string leaves the field unchanged, which is null on a fresh instance
                // and empty in the output, so a participant may have no CNPJ. Any other value must
                // pass Eh_CNPJ_Valido before Limpar_CNPJ_CPF cleans it.
                if (value != string.Empty)
                {
                    if (!Funcoes.Documentos.Eh_CNPJ_Valido(value))
                    {
                        throw new Exception("CNPJ Inválido");
                    }
                    mvarCNPJ = Funcoes.Documentos.Limpar_CNPJ_CPF(value);
                }
            }
        }

        public string CPF
        {
            get
            {
                return mvarCPF;
            }
            set
            {
                // Same rule as CNPJ: an empty value is skipped. A value that passes Eh_CPF_Valido
                // is reduced with Pegar_Numeros rather than Limpar_CNPJ_CPF.
                if (value != string.Empty)
                {
                    if (!Funcoes.Documentos.Eh_CPF_Valido(value))
                    {
                        throw new Exception("CPF Inválido");
                    }
                    mvarCPF = Funcoes.Texto.Pegar_Numeros(value);
                }
            }
        }

        public string IE
        {
            get
            {
                return mvarIE;
            }
            set
            {
                value = Funcoes.Texto.Pegar_Numeros(value.Trim());
                mvarIE = value;
            }
        }

        public string COD_MUN
        {
            get
            {
                return mvarCOD_MUN;
            }
            set
            {
                value = Funcoes.Texto.Pegar_Numeros(value.Trim());

                // When no digits remain and COD_PAIS is set to something other than "1058",
                // "9999999" is stored instead of throwing. For example, COD_PAIS "1234" with an
                // empty COD_MUN stores "9999999", while COD_PAIS "1058" with an empty COD_MUN
                // throws. If COD_PAIS was never set it is null, which differs from both strings,
                // so an empty COD_MUN also gets "9999999".
                if (value == string.Empty && mvarCOD_PAIS != string.Empty && mvarCOD_PAIS != "1058")
                {
                    mvarCOD_MUN = "9999999";
                }
                else
                {

                    // In every other case exactly 7 digits are required, including for a foreign
                    // participant that does supply a code.
                    if (value.Length != 7)
                    {
                    	throw new Exception("Código de município inválido");
                    }
                    mvarCOD_MUN = value;

                }

                
            }
        }

        public string SUFRAMA
        {
            get
            {
                return mvarSUFRAMA;
            }
            set
            {
                value = Funcoes.Texto.Pegar_Numeros(value);
                // An empty result after Pegar_Numeros is allowed; otherwise exactly 9 characters
                // must remain. The value is not trimmed, so a null value reaches Pegar_Numeros
                // unchanged.
                if (value.Length != 0 && value.Length != 9)
                {
                    throw new Exception("SUFRAMA Inválido");
                }
                mvarSUFRAMA = value;
            }

        }

        public string END_
        {
            get
            {
                return mvarEND;
            }
            set
            {

                // Remover_Caracter_Especial runs before the check, so the 60-character limit
                // applies to the cleaned text.
                value = Funcoes.Texto.Remover_Caracter_Especial(value.Trim());
                if (value.Length > 60)
                {
                    throw new Exception("Tamanho máximo 60 caracteres");
                }

                mvarEND = value;
            }
        }

        public string NUM
        {
            get
            {
                return mvarNUM;
            }
            set
            {
                // Only trimmed, with no length limit.
                mvarNUM = value.Trim();
            }
        }

        public string COMPL
        {
            get
            {
                return mvarCOMPL;
            }
            set
            {
                value = value.Trim();
                if (value.Length > 60)
                {
                    throw new Exception("Tamanho máximo 60 caracteres");
                }

                mvarCOMPL = value;
            }
        }

        public string BAIRRO
        {
            get
            {
                return mvarBAIRRO;
            }
            set
            {
                value = value.Trim();
                if (value.Length > 60)
                {
                    throw new Exception("Tamanho máximo 60 caracteres");
                }

                mvarBAIRRO = value;
            }
        }



        #endregion

        public override string ToString()
        {
            // Fields are written in declaration order, and the whole line goes through
            // Remover_Acentos. A CNPJ or CPF that was skipped as empty comes out as an empty
            // field.
            return Funcoes.Texto.Remover_Acentos

                (

                "|" +
                this.mvarREG + "|" +
                this.mvarCOD_PART + "|" +
                this.mvarNOME + "|" +
                this.mvarCOD_PAIS + "|" +
                this.mvarCNPJ + "|" +
                this.mvarCPF + "|" +
                this.mvarIE + "|" +
                this.mvarCOD_MUN + "|" +
                this.mvarSUFRAMA + "|" +
                this.mvarEND + "|" +
                this.mvarNUM + "|" +
                this.mvarCOMPL + "|" +
                this.mvarBAIRRO + "|"

                );

        }

        #endregion
    }

}
