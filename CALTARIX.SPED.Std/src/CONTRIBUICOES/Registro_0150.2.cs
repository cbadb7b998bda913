/*
 * Models a participant for register 0150: identifiers, documents, municipality and address. Each
 * value is validated or normalized by its setter and written as one pipe-delimited line. A setter
 * that throws leaves the previous value in place. COD_MUN reads the current COD_PAIS, so COD_PAIS
 * has to be assigned first for the country rule to take effect.
 */
using System;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    /// <summary>
    /// 0150 - Tabela de Cadastro do Participante
    /// </summary>
    public class Registro_0150
    {
        private string mvarREG;
        private string mvarCOD_PART;
        private string mvarNOME;
        private string mvarCOD_PAIS;
        private string mvarCNPJ;
        private string mvarCPF;
        private string mvarIE;
        private string mvarCOD_MUN;
        private string mvarSUFRAMA;
        private string mvarEND;
        private string mvarNUM;
        private string mvarCOMPL;
        private string mvarBAIRRO;

        public Registro_0150()
        {
            mvarREG = "0150";
        }

        public string COD_PART
        {
            get
            {
                return mvarCOD_PART;
            }
            set
            {
                // Stored trimmed, which is the form Registro_0140.Existe_Registro_0150 compares
                // its trimmed argument against.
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
                // Trimmed only, with no length or content check, yet its stored value decides how
                // the COD_MUN setter treats an empty municipality.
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
                // An empty string skips validation and leaves any earlier CNPJ in place rather
                // than clearing it. Other input must pass Eh_CNPJ_Valido in raw form, and the
                // Pegar_Numeros result is stored.
                if (value != string.Empty)
                {
                    if (!CALTARIX.Funcoes.Documentos.Eh_CNPJ_Valido(value))
                        throw new Exception("CNPJ Inválido");
                    mvarCNPJ = CALTARIX.Funcoes.Texto.Pegar_Numeros(value);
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
                // Same pattern as CNPJ, using Eh_CPF_Valido: empty input is ignored and invalid
                // input throws.
                if (value != string.Empty)
                {
                    if (!CALTARIX.Funcoes.Documentos.Eh_CPF_Valido(value))
                        throw new Exception("CPF Inválido");
                    mvarCPF = CALTARIX.Funcoes.Texto.Pegar_Numeros(value);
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
                // Stored as Pegar_Numeros returns it, with no length check, so an empty result is
                // kept.
                value = CALTARIX.Funcoes.Texto.Pegar_Numeros(value.Trim());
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
                value = CALTARIX.Funcoes.Texto.Pegar_Numeros(value.Trim());
                // An empty municipality with COD_PAIS other than string.Empty and "1058" stores
                // "9999999". An unset COD_PAIS is null, which differs from both, so it also gives
                // "9999999". With COD_PAIS "1058" or "", an empty COD_MUN falls through to the
                // length test and throws.
                if (value == string.Empty && mvarCOD_PAIS != string.Empty && mvarCOD_PAIS != "1058")
                {
                    mvarCOD_MUN = "9999999";
                }
                else
                {
                    // Any non-empty value, whatever the country, must reduce to exactly 7
                    // characters.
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
                value = CALTARIX.Funcoes.Texto.Pegar_Numeros(value);
                // Not trimmed before Pegar_Numeros; an empty result is accepted, anything else
                // must be 9 characters long.
                if ((value.Length != 0) && (value.Length != 9))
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
                // Remover_Caracter_Especial runs on the trimmed text before the 60-character test,
                // so the limit applies to the cleaned result.
                value = CALTARIX.Funcoes.Texto.Remover_Caracter_Especial(value.Trim());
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
                // Trimmed only, with no length limit.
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

        /// <summary>
        /// Writes "|0150|" and twelve fields, from COD_PART to BAIRRO, each followed by "|"; unset
        /// fields become empty segments. The whole line then goes through Texto.Remover_Acentos.
        /// </summary>
        public override string ToString()
        {
            string sRET = "|";
            sRET += mvarREG + "|";
            sRET += mvarCOD_PART + "|";
            sRET += mvarNOME + "|";
            sRET += mvarCOD_PAIS + "|";
            sRET += mvarCNPJ + "|";
            sRET += mvarCPF + "|";
            sRET += mvarIE + "|";
            sRET += mvarCOD_MUN + "|";
            sRET += mvarSUFRAMA + "|";
            sRET += mvarEND + "|";
            sRET += mvarNUM + "|";
            sRET += mvarCOMPL + "|";
            sRET += mvarBAIRRO + "|";
            return CALTARIX.Funcoes.Texto.Remover_Acentos(sRET);
        }
    }
}
