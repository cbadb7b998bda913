/*
 * Holds the values of one register 0100 line and renders them as a single pipe-delimited text
 * line. Each setter cleans its input before storing it. Free-text fields are trimmed and checked
 * against a maximum length, and document, phone, postal and municipality fields go through the
 * CALTARIX.Funcoes helpers. Nothing is checked again at output time. A value that a setter rejects
 * by throwing never reaches its field, and a field that was never set stays null and comes out
 * empty between its pipes.
 */
using System;
using CALTARIX.Funcoes;


namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_0100
    {
        /// <summary>
        /// Written as the first field by ToString. The constructor assigns the same value again, so
        /// the code stays fixed for every instance.
        /// </summary>
        private string mvarREG = "0100";
        private string mvarNOME;
        private string mvarCPF;
        private string mvarCRC;
        private string mvarCNPJ;
        private string mvarCEP;
        private string mvarEND;
        private string mvarNUM;
        private string mvarCOMPL;
        private string mvarBAIRRO;
        private string mvarFONE;
        private string mvarFAX;
        private string mvarEMAIL;
        private string mvarCOD_MUN;

        public Registro_0100()
        {
            this.mvarREG = "0100";
        }

        public string NOME
        {
            get { return mvarNOME; }
            set
            {
                // Trimming comes before the length test, so surrounding spaces do not count toward
                // the 100-character limit. A null value throws NullReferenceException from Trim.
                // An over-long value throws before the assignment, so the previously stored name
                // is kept.
                value = value.Trim();

                if (value.Length > 100)
                {
                    throw new Exception("Tamanho máximo de 100 caracteres");
                }

                mvarNOME = value;
            }
        }

        public string CPF
        {
            get { return mvarCPF; }
            set
            {
                // Stores whatever Texto.Pegar_Numeros returns, with no length check here, unlike
                // FONE and FAX.
                mvarCPF = Texto.Pegar_Numeros(value);
            }
        }

        public string CRC
        {
            get
            {
                return mvarCRC;
            }
            set
            {
                value = value.Trim();

                if (value.Length > 15)
                {
                    throw new Exception("Tamanho máximo de 15 caracteres");
                }

                mvarCRC = value;
            }
        }

        public string CNPJ
        {
            get { return mvarCNPJ; }
            set
            {
                // The cleaning is left entirely to Documentos.Limpar_CNPJ_CPF. This class applies
                // no length or digit check of its own.
                mvarCNPJ = Documentos.Limpar_CNPJ_CPF(value);
            }
        }

        public string CEP
        {
            get
            {
                return mvarCEP;
            }
            set
            {
                // No length limit is enforced for CEP. Only the helper's result is stored.
                value = Texto.Pegar_Numeros(value);

                mvarCEP = value;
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
                // Same trim-then-measure rule as NOME, with a 60-character limit.
                value = value.Trim();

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
                // Only trimmed. Any length is accepted.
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

        public string FONE
        {
            get
            {
                return mvarFONE;
            }
            set
            {
                // The 11-character limit is tested on what Texto.Pegar_Numeros returns, not on the
                // raw input, so characters the helper drops do not count against it.
                value = Texto.Pegar_Numeros(value);
                if (value.Length > 11)
                {
                    throw new Exception("Tamanho deve ser no máximo 11 caracteres");
                }
                mvarFONE = value;
            }
        }

        public string FAX
        {
            get
            {
                return mvarFAX;
            }
            set
            {
                // Same rule as FONE: extract first, then reject anything longer than 11
                // characters.
                value = Texto.Pegar_Numeros(value);

                if (value.Length > 11)
                {
                    throw new Exception("Tamanho deve ser no máximo 11 caracteres");
                }

                mvarFAX = value;
            }
        }

        public string EMAIL
        {
            get
            {
                return mvarEMAIL;
            }
            set
            {
                // Only trimmed. No format or length check is made on the address.
                mvarEMAIL = value.Trim();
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
                // Trims before extracting, then stores the result without a length check.
                value = Texto.Pegar_Numeros(value.Trim());

                mvarCOD_MUN = value;
            }
        }

        public override string ToString()
        {
            // Builds 14 fields bounded by 15 pipes, in the fixed order of the fields below, and
            // then passes the whole line through Texto.Remover_Acentos. A null field concatenates
            // as an empty string, so an unset value yields two adjacent pipes.
            return Texto.Remover_Acentos("|" + mvarREG + "|" +
                        mvarNOME + "|" +
                        mvarCPF + "|" +
                        mvarCRC + "|" +
                        mvarCNPJ + "|" +
                        mvarCEP + "|" +
                        mvarEND + "|" +
                        mvarNUM + "|" +
                        mvarCOMPL + "|" +
                        mvarBAIRRO + "|" +
                        mvarFONE + "|" +
                        mvarFAX + "|" +
                        mvarEMAIL + "|" +
                        mvarCOD_MUN + "|");
        }
    }
}
