/*
 * Builds the text lines of block C as plain objects: each Registro_* class keeps its values in
 * private fields, checks some of them in its setters, and renders one pipe-delimited line in
 * ToString. Records nest through list properties that each constructor creates empty. C001 holds
 * C010, C100 and C500 lists, C010 holds C100 documents, and C100 holds C110, C170 and C19x lists.
 * No ToString here walks these lists, so the caller must print each child itself, in the order it
 * needs. C001 derives its indicator from its C010 list at print time, so it reflects whatever
 * establishments were added before it is printed. Setters that trim call Trim on the incoming
 * string, so a null value throws there.
 */
using System;
using System.Collections.Generic;
namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    /// <summary>
    /// Block C opening line. It holds the C010, C100 and C500 lists, but prints only its own
    /// indicator.
    /// </summary>
    public class Registro_C001
    {
        /// <summary>
        /// Each list is created in the constructor and only handed out by its getter, so callers
        /// fill these lists in place and can never swap them for another instance.
        /// </summary>
        List<Registro_C010> mvarRegistros_C010;
        List<Registro_C100> mvarRegistros_C100;
        List<Registro_C500> mvarRegistros_C500;

        /// <summary>
        /// Record code written as the first column; it is fixed in the constructor and has no
        /// setter.
        /// </summary>
        private string mvarREG;

        public Registro_C001()
        {
            this.mvarREG = "C001";
            this.mvarRegistros_C010 = new List<Registro_C010>();
            this.mvarRegistros_C100 = new List<Registro_C100>();
            this.mvarRegistros_C500 = new List<Registro_C500>();
        }

        /// <summary>
        /// The indicator is derived rather than stored. It depends only on whether any C010 exists;
        /// C100 or C500 entries held directly on this object do not change it.
        /// </summary>
        public Util.eIND_MOV IND_MOV
        {
            get
            {
                if (this.mvarRegistros_C010.Count > 0)
                {
                    return Util.eIND_MOV.Bloco_com_dados_informados;
                }
                else
                {
                    return Util.eIND_MOV.Bloco_sem_dados_informados;
                }
            }
        }

        /// <summary>
        /// Returns the live list rather than a copy, so adding an establishment here immediately
        /// changes what IND_MOV reports.
        /// </summary>
        public List<Registro_C010> Registros_C010
        {
            get { return this.mvarRegistros_C010; }
        }

        /// <summary>
        /// This list is separate from the C100 list inside each C010; a document added here does
        /// not appear under any establishment, and vice versa.
        /// </summary>
        public List<Registro_C100> Registros_C100
        {
            get { return this.mvarRegistros_C100; }
        }

        public List<Registro_C500> Registros_C500
        {
            get { return this.mvarRegistros_C500; }
        }

        public override string ToString()
        {
            string retorno = "|";
            retorno += this.mvarREG + "|";
            // Convert.ToInt16 turns the enum into its underlying number and format "0" writes it
            // without padding, giving a line shaped like |C001|n|.
            retorno += Convert.ToInt16(this.IND_MOV).ToString("0") + "|";
            return retorno;
        }
    }

    /// <summary>
    /// One C010 establishment line, owning the C100 documents filed under it.
    /// </summary>
    public class Registro_C010
    {
        private string mvarREG;
        private string mvarCNPJ;
        public enum eIND_ESCRI
        {
            Apuracao_Consolidada_Operações_por_NFe_e_por_ECF = 1,
            Apuracao_Individualizada_de_NFe_e_ECF = 2
        }
        /// <summary>
        /// Never set means the enum default of 0, which is neither of the two declared values.
        /// </summary>
        private eIND_ESCRI mvarIND_ESCRI;

        /// <summary>
        /// Documents filed under this establishment, filled through Registros_C100; ToString does
        /// not print them.
        /// </summary>
        private List<Registro_C100> mvarRegistros_C100;

        public Registro_C010()
        {
            this.mvarREG = "C010";
            this.mvarRegistros_C100 = new List<Registro_C100>();
        }

        public string CNPJ
        {
            get { return this.mvarCNPJ; }
            set
            {
                // Unlike A010, this setter has no empty-string bypass, so an empty value is passed
                // straight to the validity check.
                if (!CALTARIX.Funcoes.Documentos.Eh_CNPJ_Valido(value))
                {
                    throw new Exception("CNPJ Inválido");
                }
                else
                {
                    // Only reached after the check passes. The stored value is what Pegar_Numeros
                    // returns, so the getter can give back a different string than was set. A
                    // failed check throws before assignment and leaves the previous CNPJ in place.
                    this.mvarCNPJ = CALTARIX.Funcoes.Texto.Pegar_Numeros(value);
                }
            }
        }

        /// <summary>
        /// Write-only; the chosen value can be seen only in the ToString output.
        /// </summary>
        public eIND_ESCRI IND_ESCRI
        {
            set { this.mvarIND_ESCRI = value; }
        }

        public List<Registro_C100> Registros_C100
        {
            get { return this.mvarRegistros_C100; }
        }




        public override string ToString()
        {
            string retorno = "|";
            retorno += this.mvarREG + "|";
            // A CNPJ that was never set is null and concatenates as nothing, leaving an empty
            // column between two pipes.
            retorno += this.mvarCNPJ + "|";
            // IND_ESCRI is written as 1 or 2 from the enum values above. If it is never set, it
            // prints as 0.
            retorno += Convert.ToInt16(this.mvarIND_ESCRI).ToString("0") + "|";
            return retorno;
        }
    }

    /// <summary>
    /// One goods invoice line "C100". Its child lists are exposed for the caller to fill and are
    /// not printed by ToString.
    /// </summary>
    public class Registro_C100
    {
        private string mvarREG;
        /// <summary>
        /// Enum fields print as their underlying numbers, doubles go through the shared number
        /// formatter, and strings are printed exactly as stored.
        /// </summary>
        private Util.eIND_OPER mvarIND_OPER;
        private Util.eIND_EMIT mvarIND_EMIT;
        private string mvarCOD_PART;
        private string mvarCOD_MOD;
        private Util.eCOD_SIT mvarCOD_SIT;
        private string mvarSER;
        /// <summary>
        /// NUM_DOC is an int and prints without padding or group separators, so 123 prints as
        /// "123".
        /// </summary>
        private int mvarNUM_DOC;
        private string mvarCHV_NFE;
        /// <summary>
        /// Both dates are stored already formatted as text at set time, so there is no DateTime to
        /// read back, and a date never set stays null and prints as an empty column.
        /// </summary>
        private string mvarDT_DOC;
        private string mvarDT_E_S;
        private double mvarVL_DOC;
        private Util.eIND_PGTO mvarIND_PGTO;
        private double mvarVL_DESC;
        private double mvarVL_ABAT_NT;
        private double mvarVL_MERC;
        private Util.eIND_FRT mvarIND_FRT;
        private double mvarVL_FRT;
        private double mvarVL_SEG;
        private double mvarVL_OUT_DA;
        private double mvarVL_BC_ICMS;
        private double mvarVL_ICMS;
        private double mvarVL_BC_ICMS_ST;
        private double mvarVL_ICMS_ST;
        private double mvarVL_IPI;
        private double mvarVL_PIS;
        private double mvarVL_COFINS;
        private double mvarVL_PIS_ST;
        private double mvarVL_COFINS_ST;
        /// <summary>
        /// Child records for this document, each list created empty in the constructor and never
        /// printed by this class.
        /// </summary>
        private List<Registro_C110> mvarRegistros_C110;
        private List<Registro_C170> mvarRegistros_C170;
        private List<Registro_C190> mvarRegistros_C190;
        private List<Registro_C191> mvarRegistros_C191;
        private List<Registro_C195> mvarRegistros_C195;
        private List<Registro_C198> mvarRegistros_C198;
        private List<Registro_C199> mvarRegistros_C199;

        public Registro_C100()
        {
            this.mvarREG = "C100";
            this.mvarRegistros_C110 = new List<Registro_C110>();
            this.mvarRegistros_C170 = new List<Registro_C170>();
            this.mvarRegistros_C190 = new List<Registro_C190>();
            this.mvarRegistros_C191 = new List<Registro_C191>();
            this.mvarRegistros_C195 = new List<Registro_C195>();
            this.mvarRegistros_C198 = new List<Registro_C198>();
            this.mvarRegistros_C199 = new List<Registro_C199>();

        }
        /// <summary>
        /// Most properties in this class are write-only; only COD_PART, NUM_DOC, VL_MERC and the
        /// child lists can be read back.
        /// </summary>
        public Util.eIND_OPER IND_OPER { set { mvarIND_OPER = value; } }
        public Util.eIND_EMIT IND_EMIT { set { mvarIND_EMIT = value; } }

        public string COD_PART
        {
            get { return mvarCOD_PART; }
            set
            {
                // Trimming happens before the check, so surrounding spaces do not count: 58
                // characters plus a space on each side passes and is stored as 58. A longer value
                // throws and the previous COD_PART is kept.
                value = value.Trim();
                if (value.Length > 60)
                {
                    throw new Exception("Tamanho máximo 60 caracteres");
                }
                mvarCOD_PART = value;
            }
        }

        /// <summary>
        /// COD_MOD is stored exactly as given, with no trimming or length check.
        /// </summary>
        public string COD_MOD
        {
            set
            {
                mvarCOD_MOD = value;
            }
        }

        public Util.eCOD_SIT COD_SIT
        {
            set { mvarCOD_SIT = value; }
        }

        public string SER
        {
            set
            {
                value = value.Trim();
                // This accepts any length up to 3, including an empty value, even though the
                // message says the length must be 3.
                if (value.Length > 3)
                {
                    throw new Exception("Tamanho deve ser 3 caracteres");
                }

                mvarSER = value;
            }

        }

        /// <summary>
        /// No range check, so zero and negative numbers are stored and printed as given.
        /// </summary>
        public int NUM_DOC
        {
            get { return mvarNUM_DOC; }
            set
            {
                mvarNUM_DOC = value;
            }
        }

        public string CHV_NFE
        {
            set
            {
                value = value.Trim();
                // Only an empty key or one of exactly 44 characters is accepted, after trimming.
                if (value.Length != 0 & value.Length != 44)
                {
                    throw new Exception("Tamanho deve ser 44 caracteres");
                }

                // Example: a 44-character key with one space on each side is 46 long as given but
                // passes, because the check runs on the trimmed value.
                mvarCHV_NFE = value;
            }
        }

        public DateTime DT_DOC
        {
            set
            {
                // Format ddMMyyyy runs day, month and four-digit year together with no separators.
                // There is no DateTime.MinValue test here, so a default date is formatted like any
                // other.
                mvarDT_DOC = value.ToString("ddMMyyyy");
            }
        }

        public DateTime DT_E_S
        {
            set
            {
                // An unset (default) date is stored as an empty string; any other date is
                // formatted.
                if (value == DateTime.MinValue)
                {
                    mvarDT_E_S = string.Empty;

                }
                else
                {
                    mvarDT_E_S = value.ToString("ddMMyyyy");
                }
            }
        }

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

        public double VL_ABAT_NT
        {
            set { mvarVL_ABAT_NT = value; }
        }

        /// <summary>
        /// Has a getter as well as a setter, unlike the other money values in this class.
        /// </summary>
        public double VL_MERC
        {
            get { return mvarVL_MERC; }
            set { mvarVL_MERC = value; }
        }

        public Util.eIND_FRT IND_FRT
        {
            set { mvarIND_FRT = value; }
        }

        public double VL_FRT
        {
            set { mvarVL_FRT = value; }
        }

        public double VL_SEG
        {
            set { mvarVL_SEG = value; }
        }

        public double VL_OUT_DA
        {
            set { mvarVL_OUT_DA = value; }
        }

        public double VL_BC_ICMS
        {
            set
            {
                mvarVL_BC_ICMS = value;
            }
        }
        public double VL_ICMS
        {
            set
            {
                mvarVL_ICMS = value;
            }
        }
        public double VL_BC_ICMS_ST
        {
            set { mvarVL_BC_ICMS_ST = value; }
        }
        public double VL_ICMS_ST
        {
            set
            {
                mvarVL_ICMS_ST = value;
            }
        }
        public double VL_IPI
        {
            set
            {
                mvarVL_IPI = value;
            }
        }
        public double VL_PIS
        {
            set
            {
                mvarVL_PIS = value;
            }
        }
        public double VL_COFINS
        {
            set
            {
                mvarVL_COFINS = value;
            }
        }
        public double VL_PIS_ST
        {
            set
            {
                mvarVL_PIS_ST = value;
            }
        }
        public double VL_COFINS_ST
        {
            set
            {
                mvarVL_COFINS_ST = value;
            }
        }

        public List<Registro_C110> Registros_C110
        {
            get
            {
                return mvarRegistros_C110;
            }

        }
        public List<Registro_C170> Registros_C170
        {
            get
            {
                return mvarRegistros_C170;
            }

        }

        public List<Registro_C190> Registros_C190
        {
            get
            {
                return mvarRegistros_C190;
            }
        }
        public List<Registro_C191> Registros_C191
        {
            get
            {
                return mvarRegistros_C191;
            }
        }

        public List<Registro_C195> Registros_C195
        {
            get { return mvarRegistros_C195; }
        }

        public List<Registro_C198> Registros_C198
        {
            get
            {
                return mvarRegistros_C198;
            }
        }

        public List<Registro_C199> Registros_C199
        {
            get { return mvarRegistros_C199; }
        }

        /// <summary>
        /// The column order is fixed by this method. Adding a field means inserting it at its exact
        /// position in the line.
        /// </summary>
        public override string ToString()
        {
            string retorno = "|";
            retorno += mvarREG + "|";
            // An enum that was never set prints its default underlying value, 0.
            retorno += Convert.ToInt16(mvarIND_OPER).ToString("0") + "|";
            retorno += Convert.ToInt16(mvarIND_EMIT).ToString("0") + "|";
            retorno += mvarCOD_PART + "|";
            retorno += mvarCOD_MOD + "|";
            // Format "00" pads the situation code to two digits, so an underlying value of 8
            // prints as 08; the other enum columns use "0" and are not padded, and an unset
            // COD_SIT prints 00.
            retorno += Convert.ToInt16(mvarCOD_SIT).ToString("00") + "|";
            retorno += mvarSER + "|";
            retorno += mvarNUM_DOC.ToString() + "|";
            retorno += mvarCHV_NFE + "|";
            retorno += mvarDT_DOC + "|";
            retorno += mvarDT_E_S + "|";
            // Every money column below uses this same call with the same arguments, so changing
            // the decimal count or culture means editing each line.
            retorno += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_DOC, 2, false, "pt-BR") + "|";
            retorno += Convert.ToInt16(mvarIND_PGTO).ToString("0") + "|";
            retorno += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_DESC, 2, false, "pt-BR") + "|";
            retorno += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_ABAT_NT, 2, false, "pt-BR") + "|";
            retorno += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_MERC, 2, false, "pt-BR") + "|";
            retorno += Convert.ToInt16(mvarIND_FRT).ToString("0") + "|";
            retorno += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_FRT, 2, false, "pt-BR") + "|";
            retorno += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_SEG, 2, false, "pt-BR") + "|";
            retorno += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_OUT_DA, 2, false, "pt-BR") + "|";
            retorno += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_BC_ICMS, 2, false, "pt-BR") + "|";
            retorno += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_ICMS, 2, false, "pt-BR") + "|";
            retorno += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_BC_ICMS_ST, 2, false, "pt-BR") + "|";
            retorno += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_ICMS_ST, 2, false, "pt-BR") + "|";
            retorno += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_IPI, 2, false, "pt-BR") + "|";
            retorno += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_PIS, 2, false, "pt-BR") + "|";
            retorno += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_COFINS, 2, false, "pt-BR") + "|";
            retorno += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_PIS_ST, 2, false, "pt-BR") + "|";
            retorno += CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_COFINS_ST, 2, false, "pt-BR") + "|";
            // The line ends with a pipe after the last value and has no line break; separating
            // lines is left to the caller.
            return retorno;

        }
    }



    /// <summary>
    /// One C110 complementary-information line. Unlike the A records, its output passes through
    /// accent removal.
    /// </summary>
    public class Registro_C110
    {
        private string mvarREG;
        private string mvarCOD_INF;
        private string mvarTXT_COMPL;

        public Registro_C110()
        {
            this.mvarREG = "C110";

        }
        public string COD_INF
        {
            set
            {
                value = value.Trim();
                // The limit applies to the trimmed value; a seven-character code throws and the
                // previously stored COD_INF stays.
                if (value.Length > 6)
                {
                    throw new Exception("Tamanho máximo 6 caracteres");
                }
                mvarCOD_INF = value;
            }
        }
        public string TXT_COMPL
        {
            // Trimmed but not length-checked, so any length of text reaches the output.
            set { mvarTXT_COMPL = value.Trim(); }
        }





        public override string ToString()
        {
            string retorno = "|";
            retorno += mvarREG + "|";
            // Fields never set are null and print as empty columns, so an empty C110 still renders
            // its code and separators.
            retorno += mvarCOD_INF + "|";
            retorno += mvarTXT_COMPL + "|";


            // Accents are stripped from the whole finished line, including the record code and the
            // separators.
            return CALTARIX.Funcoes.Texto.Remover_Acentos(retorno);
        }

    }

    /// <summary>
    /// One C111 process-reference line; the process number may be up to 20 characters.
    /// </summary>
    public class Registro_C111
    {
        private string mvarREG;
        private string mvarNUM_PROC;
        private Util.eIND_PROC mvarIND_PROC;
        public Registro_C111()
        {
            this.mvarREG = "C111";

        }
        public string NUM_PROC
        {
            set
            {
                value = value.Trim();
                // The limit applies after trimming; a longer number throws before assignment,
                // keeping the previous value.
                if (value.Length > 20)
                {
                    throw new Exception("Tamanho máximo 20 caracteres");
                }
                mvarNUM_PROC = value;
            }
        }
        /// <summary>
        /// Write-only, like the other fields of this record; if never set it prints as 0.
        /// </summary>
        public Util.eIND_PROC IND_PROC { set { mvarIND_PROC = value; } }





        public override string ToString()
        {
            string retorno = "|";
            retorno += mvarREG + "|";
            retorno += mvarNUM_PROC + "|";
            // Printed with format "0" from the enum's underlying number, without padding.
            retorno += Convert.ToInt16(mvarIND_PROC).ToString("0") + "|";
            // Accent removal is applied to the finished line here as well, the same as in C110.
            return CALTARIX.Funcoes.Texto.Remover_Acentos(retorno);
        }
    }
}
