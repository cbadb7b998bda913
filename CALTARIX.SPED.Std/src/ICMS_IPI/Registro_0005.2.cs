/*
 * Holds the text fields of record 0005 and renders them as one pipe-delimited line. Each setter
 * trims the input or extracts its digits, then enforces a length rule. When a rule fails, the
 * setter throws a plain Exception and the earlier value is kept. ToString writes the stored fields
 * in a fixed order without further cleaning.
 */
using System;
using CALTARIX.Funcoes;
using CALTARIX.SPED.Std;
using CALTARIX.SPED.Std.ICMS_IPI;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_0005
    {
        #region "Variáveis locais"
        /// <summary>
        /// Fixed identifier "0005", set once in the constructor.
        /// </summary>
        private string mvarREG;
        private string mvarFANTASIA;
        private string mvarCEP;
        private string mvarEND;
        private string mvarNUM;
        private string mvarCOMPL;
        private string mvarBAIRRO;
        private string mvarFONE;
        private string mvarFAX;
        private string mvarEMAIL;
        #endregion

        public Registro_0005()
        {
            mvarREG = "0005";
        }

        #region "Propriedades"
        public string FANTASIA
        {
            get
            {
                return mvarFANTASIA;
            }
            set
            {
                // Checked after trimming: 60 characters plus surrounding spaces passes, while 61
                // after trimming throws.
                if (value.Trim().Length > 60)
                {
                    throw new Exception("Tamanho máximo de 60 caracteres");
                }

                mvarFANTASIA = value.Trim();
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
                // Non-digits are removed first, so "12345-678" becomes "12345678" and passes.
                // Anything that doesn't reduce to exactly eight digits throws, including empty
                // input.
                value = Texto.Pegar_Numeros(value);
                if (value.Length != 8)
                {
                    throw new Exception("Tamanho deve ser 8 caracteres");
                }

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
                // Applies the same trim-then-limit rule as FANTASIA. COMPL and BAIRRO follow the
                // same rule.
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
                // Only trimmed, with no length or format rule. Null input throws from Trim.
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
                // Keeps digits only, at most 11, and accepts empty. For example, "(99) 1234-5678"
                // becomes "9912345678" (10 digits) and passes.
                value = Texto.Pegar_Numeros(value);
                if (value.Length > 11)
                {
                    throw new Exception("Tamanho não pode ultrapassar 11 caracteres");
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
                // Same rule as FONE: up to 11 digits, with empty allowed.
                value = Texto.Pegar_Numeros(value);
                if (value.Length > 11)
                {
                    throw new Exception("Tamanho deve ser 11 caracteres");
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
                mvarEMAIL = value.Trim();
            }
        }

        #endregion

        public override string ToString()
        {
            // Fields appear in layout order exactly as the setters stored them. Null fields become
            // empty between separators, and the line then passes through
            // Funcoes.Texto.Remover_Acentos.
            string _string = "|";
            _string += mvarREG + "|";
            _string += mvarFANTASIA + "|";
            _string += mvarCEP + "|";
            _string += mvarEND + "|";
            _string += mvarNUM + "|";
            _string += mvarCOMPL + "|";
            _string += mvarBAIRRO + "|";
            _string += mvarFONE + "|";
            _string += mvarFAX + "|";
            _string += mvarEMAIL + "|";

            return Funcoes.Texto.Remover_Acentos(_string);
        }
    }
}
