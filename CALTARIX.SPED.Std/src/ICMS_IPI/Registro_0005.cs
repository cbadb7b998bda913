/*
 * Models record "0005", which holds the filer's trade name, address and contact details as nine
 * text fields after the record code. Each setter trims or filters its input and throws a plain
 * Exception when a length rule fails, leaving the earlier value in place. ToString joins the
 * fields with pipes and removes accents from the whole line.
 */
using System;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_0005
    {
        #region Variáveis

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

        #region Construtores

        /// <summary>
        /// Only the record code is set here. Every other field stays null until assigned, and an
        /// unassigned field prints as empty text.
        /// </summary>
        public Registro_0005()
        {
            mvarREG = "0005";
        }
        #endregion

        #region Propriedades

        public string FANTASIA
        {
            get
            {
                return mvarFANTASIA;
            }
            set
            {
                // The trimmed length is checked, so surrounding spaces do not count toward the
                // 60-character limit.
                if (value.Trim().Length > 60)
                {
                    throw new Exception("Tamanho máximo de 60 caracteres");
                }
                else
                {
                    mvarFANTASIA = value.Trim();
                }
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
                // The filtered text, not the raw input, must have exactly eight characters, so an
                // empty value is rejected.
                value = CALTARIX.Funcoes.Texto.Pegar_Numeros(value);
                if (value.Length != 8)
                {
                    throw new Exception("Tamanho deve ser 8 caracteres");
                }
                else
                {
                    mvarCEP = value;
                }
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
                // END_, COMPL and BAIRRO share this rule: trim, then reject more than 60
                // characters.
                value = value.Trim();
                if (value.Length > 60)
                {
                    throw new Exception("Tamanho máximo 60 caracteres");
                }
                else
                {
                    mvarEND = value;
                }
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
                // Trimmed, with no length limit.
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
                else
                {
                    mvarCOMPL = value;
                }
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
                else
                {
                    mvarBAIRRO = value;
                }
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
                // FONE and FAX allow up to 11 characters of filtered text and accept zero, so both
                // are optional.
                value = CALTARIX.Funcoes.Texto.Pegar_Numeros(value);
                if (value.Length > 11)
                {
                    throw new Exception("Tamanho não pode ultrapassar 11 caracteres");
                }
                else
                {
                    mvarFONE = value;
                }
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
                value = CALTARIX.Funcoes.Texto.Pegar_Numeros(value);
                if (value.Length > 11)
                {
                    throw new Exception("Tamanho deve ser 11 caracteres");
                }
                else
                {
                    mvarFAX = value;
                }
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
                // Trimmed only; the address format is not checked.
                mvarEMAIL = value.Trim();
            }
        }

        #endregion

        #region Métodos
        public override string ToString()
        {
            // Fields appear in declaration order, each preceded by a pipe, with a pipe closing the
            // line. Accents are removed only here on output, after the setters' length checks have
            // run.
            return CALTARIX.Funcoes.Texto.Remover_Acentos("|" + mvarREG +
                     "|" + mvarFANTASIA +
                     "|" + mvarCEP +
                     "|" + mvarEND +
                     "|" + mvarNUM +
                     "|" + mvarCOMPL +
                     "|" + mvarBAIRRO +
                     "|" + mvarFONE +
                     "|" + mvarFAX +
                     "|" + mvarEMAIL +
                     "|");
        }
        #endregion
    }
}
