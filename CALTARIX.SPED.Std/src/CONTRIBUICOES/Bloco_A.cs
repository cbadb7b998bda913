/*
 * Holds one class per line type of block A. Each class renders its fields through ToString as a
 * pipe-delimited line: an opening "|", then the register code set in its constructor, then every
 * field followed by "|". Callers fill an instance through setters, and most of those are
 * write-only, so values mostly come back out only through ToString. Most string setters trim and
 * enforce a maximum length by throwing Exception. Dates are stored as ddMMyyyy text, enums are
 * written as their numeric value, and amounts go to Numeros.Formatar_Numero with two decimals and
 * "pt-BR". Registro_A100 owns lists of A110, A120 and A170 records, but its ToString writes only
 * its own line, so the caller must emit the child lines separately.
 */
using System;
using System.Collections.Generic;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    /// <summary>
    /// Renders a line with the register code and the CNPJ. An unset CNPJ leaves the field empty,
    /// because concatenating a null string yields an empty one, so the output is "|A010||".
    /// </summary>
    public class Registro_A010
    {

        private string mvarREG;
        private string mvarCNPJ;
        public Registro_A010()
        {
            this.mvarREG = "A010";

        }

        public string CNPJ
        {
            get { return this.mvarCNPJ; }
            // The empty string is skipped entirely, which leaves the previous value in place (null
            // on a new instance). Any other value must pass Documentos.Eh_CNPJ_Valido, or the
            // setter throws and nothing is stored. The stored value is the result of
            // Texto.Pegar_Numeros, so the getter can return different text from what was set.
            set
            {
                if (value != string.Empty)
                {
                    if (!CALTARIX.Funcoes.Documentos.Eh_CNPJ_Valido(value))
                    {
                        throw new Exception("CNPJ Inválido");

                    }
                    this.mvarCNPJ = CALTARIX.Funcoes.Texto.Pegar_Numeros(value);
                }

            }
        }

        public override string ToString()
        {
            string retorno = "|";
            retorno += mvarREG + "|";
            retorno += mvarCNPJ + "|";


            return retorno;
        }

    }

    /// <summary>
    /// Holds one document line plus three child collections. The order of the appends in ToString
    /// fixes the field order of the output line, so a new field needs both storage and an append in
    /// the right position.
    /// </summary>
    public class Registro_A100
    {

        private List<Registro_A110> mvarRegistros_A110;
        private List<Registro_A120> mvarRegistros_A120;
        private List<Registro_A170> mvarRegistros_A170;

        /// <summary>
        /// These fields are public and can be written directly. Doing so skips the trimming and
        /// length checks of the matching property setters, and the date fields must then already
        /// hold ddMMyyyy text.
        /// </summary>
        public string mvarREG;
        public Util.eIND_OPER mvarIND_OPER;
        public Util.eIND_EMIT mvarIND_EMIT;
        public string mvarCOD_PART;
        public Util.eCOD_SIT mvarCOD_SIT;
        public string mvarSER;
        public string mvarSUB;
        public string mvarNUM_DOC;
        public string mvarCHV_NFSE;
        public string mvarDT_DOC;
        public string mvarDT_EXE_SERV;
        public double mvarVL_DOC;
        public Util.eIND_PGTO mvarIND_PGTO;
        private double mvarVL_DESC;
        private double mvarVL_BC_PIS;
        private double mvarVL_PIS;
        private double mvarVL_BC_COFINS;
        private double mvarVL_COFINS;
        private double mvarVL_PIS_RET;
        private double mvarVL_COFINS_RET;
        private double mvarVL_ISS;

        /// <summary>
        /// The lists are created here so that the Registros_ properties never return null and
        /// callers can add children right after construction.
        /// </summary>
        public Registro_A100()
        {
            mvarREG = "A100";
            mvarRegistros_A110 = new List<Registro_A110>();
            mvarRegistros_A120 = new List<Registro_A120>();
            mvarRegistros_A170 = new List<Registro_A170>();

        }
        public Util.eIND_OPER IND_OPER { set { mvarIND_OPER = value; } }
        public Util.eIND_EMIT IND_EMIT { set { mvarIND_EMIT = value; } }

        public string COD_PART
        {
            get { return mvarCOD_PART; }
            // Trim runs before the length check, so surrounding spaces do not count toward the 60
            // characters. A null value throws NullReferenceException at Trim instead of the length
            // message. The same holds for every trimming setter in this block.
            set
            {
                value = value.Trim();
                if (value.Length > 60)
                {
                    throw new Exception("Tamanho máximo 60 caracteres");
                }
                mvarCOD_PART = value;
            }
        }


        public Util.eCOD_SIT COD_SIT
        {
            set { mvarCOD_SIT = value; }
        }

        public string SER
        {
            get { return mvarSER; }
            set
            {
                value = value.Trim();
                if (value.Length > 20)
                {
                    throw new Exception("Tamanho máximo 20 caracteres");
                }

                mvarSER = value;
            }

        }

        public string SUB
        {
            get { return mvarSUB; }
            set
            {
                value = value.Trim();
                if (value.Length > 20)
                {
                    throw new Exception("Tamanho máximo 20 caracteres");
                }
                mvarSUB = value;
            }
        }


        public string NUM_DOC
        {
            get { return mvarNUM_DOC; }
            set
            {
                value = value.Trim();
                if (value.Length > 60)
                {
                    throw new Exception("Tamanho máximo 60 caracteres");
                }
                mvarNUM_DOC = value;
            }
        }

        public string CHV_NFSE
        {
            get { return mvarCHV_NFSE; }
            set
            {
                value = value.Trim();
                if (value.Length > 60)
                {
                    throw new Exception("Tamanho máximo 60 caracteres");
                }

                mvarCHV_NFSE = value;
            }
        }

        /// <summary>
        /// The date is turned into text at once: eight characters with day, month and four-digit
        /// year and no separators. Any time part of the DateTime is dropped. If never set, the
        /// field stays null and is written empty.
        /// </summary>
        public DateTime DT_DOC
        {
            set
            {
                mvarDT_DOC = value.ToString("ddMMyyyy");
            }
        }

        public DateTime DT_EXE_SERV
        {
            set
            {
                mvarDT_EXE_SERV = value.ToString("ddMMyyyy");
            }
        }


        /// <summary>
        /// The amounts below are kept exactly as given. Formatting them to two decimals is left to
        /// Formatar_Numero when the line is built.
        /// </summary>
        public double VL_DOC
        {
            set { mvarVL_DOC = value; }
        }

        public Util.eIND_PGTO IND_PGTO
        {
            set { mvarIND_PGTO = value; }
        }

        public double VL_DESC
        {
            set { mvarVL_DESC = value; }
        }

        public double VL_BC_PIS
        {
            set { mvarVL_BC_PIS = value; }
        }

        public double VL_PIS
        {
            set { mvarVL_PIS = value; }
        }
        public double VL_BC_COFINS
        {
            set
            {
                mvarVL_BC_COFINS = value;
            }
        }
        public double VL_COFINS
        {
            set
            {
                mvarVL_COFINS = value;
            }
        }
        public double VL_PIS_RET
        {
            set
            {
                mvarVL_PIS_RET = value;
            }
        }
        public double VL_COFINS_RET
        {
            set
            {
                mvarVL_COFINS_RET = value;
            }
        }
        public double VL_ISS
        {
            set
            {
                mvarVL_ISS = value;
            }

        }



        /// <summary>
        /// Returns the live list, not a copy, so whatever the caller adds is what this record
        /// keeps. Nothing in this class writes those children out.
        /// </summary>
        public List<Registro_A110> Registros_A110
        {
            get
            {
                return mvarRegistros_A110;
            }

        }
        public List<Registro_A120> Registros_A120
        {
            get
            {
                return mvarRegistros_A120;
            }

        }

        public List<Registro_A170> Registros_A170
        {
            get
            {
                return mvarRegistros_A170;
            }
        }
        /// <summary>
        /// Enums go through Convert.ToInt16 and then a numeric format. "0" writes the value without
        /// padding, while "00" pads to two digits, so a COD_SIT of 2 is written "02" and an
        /// IND_OPER of 1 is written "1". An enum value outside the Int16 range would make
        /// Convert.ToInt16 throw OverflowException.
        /// </summary>
        public override string ToString()
        {
            string retorno = "|";
            retorno += mvarREG + "|";
            retorno += Convert.ToInt16(mvarIND_OPER).ToString("0") + "|";
            retorno += Convert.ToInt16(mvarIND_EMIT).ToString("0") + "|";
            retorno += mvarCOD_PART + "|";
            retorno += Convert.ToInt16(mvarCOD_SIT).ToString("00") + "|";
            retorno += mvarSER + "|";
            retorno += mvarSUB + "|";
            retorno += mvarNUM_DOC + "|";
            retorno += mvarCHV_NFSE + "|";
            retorno += mvarDT_DOC + "|";
            retorno += mvarDT_EXE_SERV + "|";
            // Every amount in this block uses the same Formatar_Numero call with 2, false and
            // "pt-BR". A change to amount formatting therefore belongs in that function rather
            // than in each line here.
            retorno += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_DOC, 2, false, "pt-BR") + "|";
            retorno += Convert.ToInt16(mvarIND_PGTO).ToString("0") + "|";
            retorno += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_DESC, 2, false, "pt-BR") + "|";
            retorno += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_BC_PIS, 2, false, "pt-BR") + "|";
            retorno += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_PIS, 2, false, "pt-BR") + "|";
            retorno += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_BC_COFINS, 2, false, "pt-BR") + "|";
            retorno += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_COFINS, 2, false, "pt-BR") + "|";
            retorno += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_PIS_RET, 2, false, "pt-BR") + "|";
            retorno += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_COFINS_RET, 2, false, "pt-BR") + "|";
            retorno += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_ISS, 2, false, "pt-BR") + "|";
            return retorno;
        }





    }

    /// <summary>
    /// Pairs a code of at most six characters with free text. TXT_COMPL is only trimmed and has no
    /// length limit here.
    /// </summary>
    public class Registro_A110
    {
        private string mvarREG;
        private string mvarCOD_INF;
        private string mvarTXT_COMPL;

        public Registro_A110()
        {
            this.mvarREG = "A110";

        }
        public string COD_INF
        {
            get { return mvarCOD_INF; }
            set
            {
                value = value.Trim();
                if (value.Length > 6)
                {
                    throw new Exception("Tamanho máximo 6 caracteres");
                }
                mvarCOD_INF = value;
            }
        }
        public string TXT_COMPL
        {
            get { return mvarTXT_COMPL; }
            // A null value throws NullReferenceException at Trim, so callers must pass an empty
            // string for no text.
            set { mvarTXT_COMPL = value.Trim(); }
        }



        public override string ToString()
        {
            string retorno = "|";
            retorno += mvarREG + "|";
            retorno += mvarCOD_INF + "|";
            retorno += mvarTXT_COMPL + "|";


            return retorno;
        }
    }


    /// <summary>
    /// The value set through COD_INF becomes the second field. That property reads and writes
    /// mvarNUM_PROC and allows 15 characters, and the IND_PROC enum follows as an unpadded number.
    /// </summary>
    public class Registro_A111
    {
        private string mvarREG;
        private string mvarNUM_PROC;
        private Util.eIND_PROC mvarIND_PROC;
        public Registro_A111()
        {
            this.mvarREG = "A111";

        }
        public string COD_INF
        {
            get { return mvarNUM_PROC; }
            set
            {
                value = value.Trim();
                if (value.Length > 15)
                {
                    throw new Exception("Tamanho máximo 15 caracteres");
                }
                mvarNUM_PROC = value;
            }
        }
        public Util.eIND_PROC IND_PROC { set { mvarIND_PROC = value; } }





        /// <summary>
        /// An IND_PROC that was never set holds the enum's zero value and is written "0". A COD_INF
        /// that was never set leaves the second field empty, giving "|A111||0|".
        /// </summary>
        public override string ToString()
        {
            string retorno = "|";
            retorno += mvarREG + "|";
            retorno += mvarNUM_PROC + "|";
            retorno += Convert.ToInt16(mvarIND_PROC).ToString("0") + "|";
            return retorno;
        }
    }

    /// <summary>
    /// Carries service amounts and two payment dates. Each date is either ddMMyyyy text or an empty
    /// field when never set.
    /// </summary>
    public class Registro_A120
    {

        private string mvarREG;
        private double mvarVL_TOT_SERV;
        private double mvarVL_BC_PIS;
        private double mvarVL_PIS_IMP;
        private string mvarDT_PAG_PIS;
        private double mvarVL_BC_COFINS;
        private double mvarVL_COFINS_IMP;
        private string mvarDT_PAG_COFINS;
        private Util.eLOC_EXE_SERV mvarLOC_EXE_SERV;



        public Registro_A120()
        {
            this.mvarREG = "A120";

        }

        public double VL_TOT_SERV
        {
            set { mvarVL_TOT_SERV = value; }
        }

        public double VL_BC_PIS
        {
            set { mvarVL_BC_PIS = value; }
        }

        public double VL_PIS_IMP
        {
            set { mvarVL_PIS_IMP = value; }
        }

        public DateTime DT_PAG_PIS
        {
            set { mvarDT_PAG_PIS = value.ToString("ddMMyyyy"); }
        }

        public double VL_BC_COFINS
        {
            set { mvarVL_BC_COFINS = value; }
        }

        public double VL_COFINS_IMP
        {
            set { mvarVL_COFINS_IMP = value; }
        }

        public DateTime DT_PAG_COFINS
        {
            set { mvarDT_PAG_COFINS = value.ToString("ddMMyyyy"); }
        }

        public Util.eLOC_EXE_SERV LOC_EXE_SERV
        {
            set { mvarLOC_EXE_SERV = value; }
        }



        /// <summary>
        /// Field order is: total service, PIS base, PIS, PIS payment date, COFINS base, COFINS,
        /// COFINS payment date, then the location enum as an unpadded number.
        /// </summary>
        public override string ToString()
        {
            string retorno = "|";
            retorno += mvarREG + "|";
            retorno += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_TOT_SERV, 2, false, "pt-BR") + "|";
            retorno += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_BC_PIS, 2, false, "pt-BR") + "|";
            retorno += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_PIS_IMP, 2, false, "pt-BR") + "|";
            retorno += mvarDT_PAG_PIS + "|";
            retorno += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_BC_COFINS, 2, false, "pt-BR") + "|";
            retorno += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_COFINS_IMP, 2, false, "pt-BR") + "|";
            retorno += mvarDT_PAG_COFINS + "|";
            retorno += Convert.ToInt16(mvarLOC_EXE_SERV).ToString("0") + "|";
            return retorno;
        }
    }

    /// <summary>
    /// Describes one item of a document line. Its string fields are trimmed and length-checked in
    /// the setters, while amounts, rates and enums are stored as given and converted only in
    /// ToString.
    /// </summary>
    public class Registro_A170
    {
        private string mvarREG;
        private string mvarNUM_ITEM;
        private string mvarCOD_ITEM;
        private string mvarDESCR_COMPL;
        private double mvarVL_ITEM;
        private double mvarVL_DESC;
        private Util.eNAT_BC_CRED mvarNAT_BC_CRED;
        private Util.eIND_ORIG_CRED mvarIND_ORIG_CRED;
        private string mvarCST_PIS;
        private double mvarVL_BC_PIS;
        private double mvarALIQ_PIS;
        private double mvarVL_PIS;
        private string mvarCST_COFINS;
        private double mvarVL_BC_COFINS;
        private double mvarALIQ_COFINS;
        private double mvarVL_COFINS;
        private string mvarCOD_CTA;
        private string mvarCOD_CCUS;


        public Registro_A170()
        {
            this.mvarREG = "A170";

        }

        public string NUM_ITEM
        {
            get { return mvarNUM_ITEM; }
            set
            {
                // The limit applies after trimming. For example, " 12345 " trims to five
                // characters and throws, while " 123 " is stored as "123".
                value = value.Trim();
                if (value.Length > 4)
                {
                    throw new Exception("Tamanho máximo 4 caracteres");
                }
                mvarNUM_ITEM = value;
            }
        }

        public string COD_ITEM
        {
            get { return mvarCOD_ITEM; }
            set
            {
                value = value.Trim();
                if (value.Length > 60)
                {
                    throw new Exception("Tamanho máximo 60 caracteres");
                }
                mvarCOD_ITEM = value;
            }
        }

        public string DESCR_COMPL
        {
            get { return mvarDESCR_COMPL; }
            // Only trimmed, with no length limit. A null value throws at Trim.
            set { mvarDESCR_COMPL = value.Trim(); }
        }

        public double VL_ITEM
        {
            set { mvarVL_ITEM = value; }
        }

        public double VL_DESC
        {
            set { mvarVL_DESC = value; }
        }

        public Util.eNAT_BC_CRED NAT_BC_CRED
        {
            set { mvarNAT_BC_CRED = value; }
        }

        public Util.eIND_ORIG_CRED IND_ORIG_CRED
        {
            set { mvarIND_ORIG_CRED = value; }
        }

        public string CST_PIS
        {
            get { return mvarCST_PIS; }
            set
            {
                // The code is written exactly as stored, so a one-character code such as "1" is
                // not padded to "01". Unlike the enum fields, nothing here adds leading zeros.
                value = value.Trim();
                if (value.Length > 2)
                {
                    throw new Exception("Tamanho máximo 2 caracteres");
                }
                mvarCST_PIS = value;
            }
        }

        public double VL_BC_PIS
        {
            set { mvarVL_BC_PIS = value; }
        }

        public double ALIQ_PIS
        {
            set { mvarALIQ_PIS = value; }
        }

        public double VL_PIS
        {
            set { mvarVL_PIS = value; }
        }

        public string CST_COFINS
        {
            get { return mvarCST_COFINS; }
            set
            {
                value = value.Trim();
                if (value.Length > 2)
                {
                    throw new Exception("Tamanho máximo 2 caracteres");
                }
                mvarCST_COFINS = value;
            }
        }

        public double VL_BC_COFINS
        {
            set { mvarVL_BC_COFINS = value; }
        }

        public double ALIQ_COFINS
        {
            set { mvarALIQ_COFINS = value; }
        }

        public double VL_COFINS
        {
            set { mvarVL_COFINS = value; }
        }

        public string COD_CTA
        {
            get { return mvarCOD_CTA; }
            set
            {
                value = value.Trim();
                // COD_CTA and COD_CCUS share the 255-character limit, again counted after
                // trimming.
                if (value.Length > 255)
                {
                    throw new Exception("Tamanho máximo 255 caracteres");
                }
                mvarCOD_CTA = value;
            }
        }

        public string COD_CCUS
        {
            get { return mvarCOD_CCUS; }
            set
            {
                value = value.Trim();
                if (value.Length > 255)
                {
                    throw new Exception("Tamanho máximo 255 caracteres");
                }

                mvarCOD_CCUS = value;
            }
        }




        public override string ToString()
        {
            string retorno = "|";
            retorno += mvarREG + "|";
            retorno += mvarNUM_ITEM + "|";
            retorno += mvarCOD_ITEM + "|";
            retorno += mvarDESCR_COMPL + "|";
            retorno += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_ITEM, 2, false, "pt-BR") + "|";
            retorno += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_DESC, 2, false, "pt-BR") + "|";
            // NAT_BC_CRED is padded to two digits, so a value of 3 becomes "03". IND_ORIG_CRED on
            // the next line is not padded, so its value of 1 stays "1".
            retorno += Convert.ToInt16(mvarNAT_BC_CRED).ToString("00") + "|";
            retorno += Convert.ToInt16(mvarIND_ORIG_CRED).ToString("0") + "|";
            retorno += mvarCST_PIS + "|";
            retorno += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_BC_PIS, 2, false, "pt-BR") + "|";
            // The rates use the same two-decimal Formatar_Numero call as the amounts.
            retorno += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarALIQ_PIS, 2, false, "pt-BR") + "|";
            retorno += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_PIS, 2, false, "pt-BR") + "|";
            retorno += mvarCST_COFINS + "|";
            retorno += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_BC_COFINS, 2, false, "pt-BR") + "|";
            retorno += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarALIQ_COFINS, 2, false, "pt-BR") + "|";
            retorno += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_COFINS, 2, false, "pt-BR") + "|";
            retorno += mvarCOD_CTA + "|";
            retorno += mvarCOD_CCUS + "|";
            return retorno;
        }


    }
    /// <summary>
    /// Has no access modifier, so it is internal to its assembly. It writes QTD_LIN_A exactly as
    /// set, and nothing here counts lines, so the caller must compute the count before calling
    /// ToString.
    /// </summary>
    class Registro_A990
    {
        public Registro_A990()
        {
            mvarREG = "A990";
        }

        private string mvarREG;
        private int mvarQTD_LIN_A;

        public int QTD_LIN_A
        {
            get { return mvarQTD_LIN_A; }
            set { mvarQTD_LIN_A = value; }
        }

        public override string ToString()
        {
            string retorno = "|";
            retorno += mvarREG + "|";
            // Plain int ToString writes digits only, for example 42 becomes "42". A count that was
            // never set writes "|A990|0|".
            retorno += mvarQTD_LIN_A.ToString() + "|";

            return retorno;

        }

    }

}
