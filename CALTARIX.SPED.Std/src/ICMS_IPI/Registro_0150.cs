/*
 * Holds one register 0150 line and writes it as pipe-delimited text. Setters trim or reduce their
 * input through the CALTARIX.Funcoes helpers, and a few of them enforce lengths. The COD_MUN
 * setter reads the stored COD_PAIS, so the order of assignment matters: COD_PAIS has to be set
 * first for its value to be taken into account. CNPJ and CPF ignore an empty string instead of
 * overwriting. ToString concatenates every field in a fixed order and removes accents from the
 * result.
 */
using System;
using CALTARIX.Funcoes;


namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_0150
    {
        private string mvarREG = "0150";
        /// <summary>
        /// Limited to 60 characters after trimming. The setter throws on longer input and on null.
        /// </summary>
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
            this.mvarREG = "0150";
        }

        public string COD_PART
        {
            get
            {
                return mvarCOD_PART;
            }
            set
            {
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
                // Only trimmed. COD_MUN compares against this stored value when it is assigned,
                // and does not recompute it later.
                mvarCOD_PAIS = value.Trim();
            }
        }

        public string CNPJ
        {
            get
            {
                return this.mvarCNPJ;
            }
            set
            {
                // An empty string is skipped, so the field keeps its earlier value (null if never
                // set) and prints as empty. Null is not equal to string.Empty, so null goes on to
                // the helper.
                if (value != string.Empty)
                {
                    mvarCNPJ = Documentos.Limpar_CNPJ_CPF(value);
                }
            }
        }

        public string CPF
        {
            get
            {
                return this.mvarCPF;
            }
            set
            {
                // Same empty-string skip as CNPJ.
                if (value != string.Empty)
                {
                    mvarCPF = Texto.Pegar_Numeros(value);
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
                // Trimmed, then reduced by Texto.Pegar_Numeros, with no length check.
                value = Texto.Pegar_Numeros(value.Trim());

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
                value = Texto.Pegar_Numeros(value.Trim());
                // The fixed value is used only when the cleaned input is empty and COD_PAIS is
                // both non-empty and different from "1058". COD_PAIS that was never assigned is
                // null, which passes both inequality tests. So an empty municipality set before
                // any country also becomes "9999999". With COD_PAIS equal to "1058" or "", an
                // empty value is stored as "".
                if ((value == String.Empty) && (mvarCOD_PAIS != String.Empty) && (mvarCOD_PAIS != "1058"))
                {
                    mvarCOD_MUN = "9999999";
                }
                else
                    mvarCOD_MUN = value;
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
                // An empty result is accepted. Any other result must be exactly 9 characters long,
                // otherwise the setter throws with the cleaned value in the message.
                value = Texto.Pegar_Numeros(value);
                if (value.Length != 0)
                {
                    if (value.Length != 9)
                    {
                        throw new Exception("SUFRAMA Inválido = " + value);
                    }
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
                // Trimmed, then passed through Texto.Remover_Caracter_Especial. No length limit is
                // applied, unlike the 0100 address.
                value = Texto.Remover_Caracter_Especial(value.Trim());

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
                // Only trimmed, with no length limit.
                value = value.Trim();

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
                // Only trimmed, with no length limit.
                value = value.Trim();
                mvarBAIRRO = value;
            }
        }

        public override string ToString()
        {
            // Emits 13 fields between 14 pipes and strips accents from the whole line. Unset
            // fields appear as empty positions.
            return Texto.Remover_Acentos("|" + mvarREG + "|" +
                        mvarCOD_PART + "|" +
                        mvarNOME + "|" +
                        mvarCOD_PAIS + "|" +
                        mvarCNPJ + "|" +
                        mvarCPF + "|" +
                        mvarIE + "|" +
                        mvarCOD_MUN + "|" +
                        mvarSUFRAMA + "|" +
                        mvarEND + "|" +
                        mvarNUM + "|" +
                        mvarCOMPL + "|" +
                        mvarBAIRRO + "|");
        }
    }
}
