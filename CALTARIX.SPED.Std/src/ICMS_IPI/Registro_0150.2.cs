/*
 * Holds the fields of a 0150 line, normalizing each in its setter, and writes them as one
 * pipe-delimited line passed through Texto.Remover_Acentos. The setters differ. COD_PART and NOME
 * throw past 60 and 100 characters after trimming. SUFRAMA throws unless its Texto.Pegar_Numeros
 * result has length 0 or 9. CNPJ and CPF ignore an empty string. COD_MUN reads the current
 * COD_PAIS, so COD_PAIS must be assigned first.
 */
using System;
using CALTARIX.Funcoes;

namespace CALTARIX.SPED.Std.ICMS_IPI
{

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

        public string COD_PART {
            get { return mvarCOD_PART; }
            set
            {
                value = value.Trim();
                if ((value.Length > 60))
                {
                    throw new Exception("Tamanho máximo de 60 caracteres");
                }
                else
                {
                    mvarCOD_PART = value;
                }
            }
        }

        public string NOME {
            get { return mvarNOME; }
            set
            {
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

        public string COD_PAIS {
            get { return mvarCOD_PAIS; }
            set { mvarCOD_PAIS = value.Trim(); }
        }

        public string CNPJ {
            get { return mvarCNPJ; }
            set
            {
                // An empty string leaves the stored CNPJ untouched, so assigning "" cannot clear a
                // value set earlier; on a fresh instance the field stays null and prints as an
                // empty field.
                if (value != string.Empty)
                {
                    mvarCNPJ = Texto.Pegar_Numeros(value);
                }
            }
        }

        public string CPF {
            get { return mvarCPF; }
            set
            {
                // Same rule as CNPJ: an empty string keeps the current value.
                if (value != string.Empty)
                {
                    mvarCPF = Texto.Pegar_Numeros(value);
                }
            }
        }

        public string IE {
            get { return mvarIE; }
            set
            {
                value = Texto.Pegar_Numeros(value.Trim());
                mvarIE = value;
            }
        }

        public string COD_MUN {
            get { return mvarCOD_MUN; }
            set
            {
                value = Texto.Pegar_Numeros(value.Trim());
                // An empty COD_MUN is replaced by 9999999 unless COD_PAIS is empty or 1058; the &
                // operator evaluates all three tests. If COD_PAIS was never set it is null, which
                // differs from both values, so an empty COD_MUN then also becomes 9999999.
                // Example: with COD_PAIS "1058", COD_MUN "" stores "".
                if ((value == string.Empty & mvarCOD_PAIS != string.Empty & mvarCOD_PAIS != "1058"))
                {
                    mvarCOD_MUN = "9999999";
                }
                else
                {
                    mvarCOD_MUN = value;
                }
            }
        }

        public string SUFRAMA {
            get { return mvarSUFRAMA; }
            set
            {
                value = Texto.Pegar_Numeros(value);
                // Only lengths 0 and 9 pass. For example, a result of length 8 throws with that
                // result in the message, and the old value stays.
                if (value.Length != 0 & value.Length != 9)
                {
                    throw new Exception("SUFRAMA Inválido = " + value);
                }
                else
                {
                    mvarSUFRAMA = value;
                }
            }
        }

        public string END_ {
            get { return mvarEND; }
            set
            {
                // Unlike Registro_0100, there is no length limit here, and the trimmed text also
                // passes through Texto.Remover_Caracter_Especial.
                value = Texto.Remover_Caracter_Especial(value.Trim());
                mvarEND = value;
            }
        }

        public string NUM {
            get { return mvarNUM; }
            set { mvarNUM = value.Trim(); }
        }

        public string COMPL {
            get { return mvarCOMPL; }
            set
            {
                // COMPL and BAIRRO are only trimmed, with no length limit, unlike their
                // 60-character checks in Registro_0100.
                value = value.Trim();
                mvarCOMPL = value;
            }
        }

        public string BAIRRO {
            get { return mvarBAIRRO; }
            set
            {
                value = value.Trim();
                mvarBAIRRO = value;
            }
        }

        public override string ToString()
        {
            // Field order is REG, COD_PART, NOME, COD_PAIS, CNPJ, CPF, IE, COD_MUN, SUFRAMA, END_,
            // NUM, COMPL, BAIRRO, each followed by a pipe; null fields print empty.
            string a = "|";
            a += mvarREG + "|";
            a += mvarCOD_PART + "|";
            a += mvarNOME + "|";
            a += mvarCOD_PAIS + "|";
            a += mvarCNPJ + "|";
            a += mvarCPF + "|";
            a += mvarIE + "|";
            a += mvarCOD_MUN + "|";
            a += mvarSUFRAMA + "|";
            a += mvarEND + "|";
            a += mvarNUM + "|";
            a += mvarCOMPL + "|";
            a += mvarBAIRRO + "|";
            return Texto.Remover_Acentos(a);
        }
    }
}
