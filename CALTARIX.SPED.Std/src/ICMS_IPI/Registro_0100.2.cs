/*
 * Holds one 0100 line's fields as normalized strings and writes them as a single pipe-delimited
 * line. Each setter normalizes its input before storing it. Several setters also throw when the
 * result is too long, and a rejected value leaves the previous one in place. ToString joins REG
 * and the thirteen fields in a fixed order and passes the whole line through
 * Texto.Remover_Acentos. Fields that were never set are null and print as empty between their
 * pipes.
 */
using System;
using CALTARIX.Funcoes;

namespace CALTARIX.SPED.Std.ICMS_IPI
{

    public class Registro_0100
    {
        private string mvarREG;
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
            // REG is fixed here and has no property, so every instance prints 0100 as its first
            // field.
            mvarREG = "0100";
        }

        public string NOME {
            get { return mvarNOME; }
            set
            {
                // Trim runs before the length check, so surrounding spaces don't count toward the
                // 100 limit; a null value throws at Trim before any check.
                value = value.Trim();
                if ((value.Length > 100))
                {
                    throw new Exception("Tamanho máximo de 100 caracteres");
                }
                else
                {
                    mvarNOME = value;
                }
            }
        }

        public string CPF {
            get { return mvarCPF; }
            // There is no length check: whatever Texto.Pegar_Numeros returns is stored and printed
            // as is, and CNPJ and CEP follow the same rule.
            set { mvarCPF = Texto.Pegar_Numeros(value); }
        }

        public string CRC {
            get { return mvarCRC; }
            set
            {
                value = value.Trim();
                if ((value.Length > 15))
                {
                    throw new Exception("Tamanho máximo de 15 caracteres");
                }
                else
                {
                    mvarCRC = value;
                }
            }
        }

        public string CNPJ {
            get { return mvarCNPJ; }
            set { mvarCNPJ = Texto.Pegar_Numeros(value); }
        }

        public string CEP {
            get { return mvarCEP; }
            set
            {
                value = Texto.Pegar_Numeros(value);
                mvarCEP = value;
            }
        }

        public string END_ {
            get { return mvarEND; }
            set
            {
                // After trimming, more than 60 characters throws and the old address is kept;
                // COMPL and BAIRRO apply the same 60 limit.
                value = value.Trim();
                if ((value.Length > 60))
                {
                    throw new Exception("Tamanho máximo 60 caracteres");
                }
                else
                {
                    mvarEND = value;
                }
            }
        }

        public string NUM {
            get { return mvarNUM; }
            // NUM and EMAIL are only trimmed, with no length limit.
            set { mvarNUM = value.Trim(); }
        }

        public string COMPL {
            get { return mvarCOMPL; }
            set
            {
                value = value.Trim();
                if ((value.Length > 60))
                {
                    throw new Exception("Tamanho máximo 60 caracteres");
                }
                else
                {
                    mvarCOMPL = value;
                }
            }
        }

        public string BAIRRO {
            get { return mvarBAIRRO; }
            set
            {
                value = value.Trim();
                if ((value.Length > 60))
                {
                    throw new Exception("Tamanho máximo 60 caracteres");
                }
                else
                {
                    mvarBAIRRO = value;
                }
            }
        }

        public string FONE {
            get { return mvarFONE; }
            set
            {
                // The 11-character limit is judged on what Texto.Pegar_Numeros returns, not on the
                // text as typed; FAX applies the same rule.
                value = Texto.Pegar_Numeros(value);
                if ((value.Length > 11))
                {
                    throw new Exception("Tamanho deve ser no máximo 11 caracteres");
                }
                else
                {
                    mvarFONE = value;
                }
            }
        }

        public string FAX {
            get { return mvarFAX; }
            set
            {
                value = Texto.Pegar_Numeros(value);
                if ((value.Length > 11))
                {
                    throw new Exception("Tamanho deve ser no máximo 11 caracteres");
                }
                else
                {
                    mvarFAX = value;
                }
            }
        }

        public string EMAIL {
            get { return mvarEMAIL; }
            set { mvarEMAIL = value.Trim(); }
        }

        public string COD_MUN {
            get { return mvarCOD_MUN; }
            set
            {
                // Trim runs before Texto.Pegar_Numeros here, whereas CPF, CNPJ and CEP pass the
                // value to it untrimmed.
                value = Texto.Pegar_Numeros(value.Trim());
                mvarCOD_MUN = value;
            }
        }

        public override string ToString()
        {
            // Fields go out in the order REG, NOME, CPF, CRC, CNPJ, CEP, END_, NUM, COMPL, BAIRRO,
            // FONE, FAX, EMAIL, COD_MUN, with a pipe before the first and after each. For example,
            // with only NOME set to "ABC" the line is |0100|ABC| followed by twelve more pipes.
            string a = "|";
            a += mvarREG + "|";
            a += mvarNOME + "|";
            a += mvarCPF + "|";
            a += mvarCRC + "|";
            a += mvarCNPJ + "|";
            a += mvarCEP + "|";
            a += mvarEND + "|";
            a += mvarNUM + "|";
            a += mvarCOMPL + "|";
            a += mvarBAIRRO + "|";
            a += mvarFONE + "|";
            a += mvarFAX + "|";
            a += mvarEMAIL + "|";
            a += mvarCOD_MUN + "|";
            // Texto.Remover_Acentos runs once over the finished line, so it covers every field
            // together instead of being applied in each setter.
            return Texto.Remover_Acentos(a);
        }
    }
}
