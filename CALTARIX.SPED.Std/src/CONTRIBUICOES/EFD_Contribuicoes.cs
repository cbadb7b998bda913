/*
 * Holds the fields of fixed-code text records from the A and C blocks and turns each record into
 * one pipe-delimited line. Each class sets its record code in its constructor and takes values
 * through mostly write-only properties. Those setters trim strings, enforce length limits or
 * validate a CNPJ, and store the converted form (dates as ddMMyyyy text, cleaned CNPJ), so
 * ToString only has to concatenate. Parent records own child lists that are created empty in their
 * constructors and filled by callers. ToString emits only the record's own line, so writing
 * children after their parents is left to the caller. Setters throw a plain Exception on bad input
 * before assigning, so a rejected value leaves the previous one in place.
 */
using System;
using System.Collections.Generic;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    /// <summary>
    /// Record A010 carries only a CNPJ. An unset CNPJ prints as an empty field, because
    /// concatenating a null string adds nothing, so the line is |A010||.
    /// </summary>
    public class Registro_A010
    {
        string mvarREG;
        string mvarCNPJ;

        public Registro_A010()
        {
            this.mvarREG = "A010";
        }
        public string CNPJ
        {
            get
            {
                return this.mvarCNPJ;
            }
            set
            {
                // An empty string skips validation and leaves the stored CNPJ unchanged rather
                // than clearing it. Any other value, null included, goes to Eh_CNPJ_Valido first.
                if (value != string.Empty)
                {
                    if (!CALTARIX.Funcoes.Documentos.Eh_CNPJ_Valido(value))
                    {
                        throw new Exception("CNPJ Inválido");
                    }
                    // Only the result of Limpar_CNPJ_CPF is stored, not the caller's text, so the
                    // getter can return a different string from the one assigned.
                    this.mvarCNPJ = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(value);
                }
            }
        }
        public override string ToString()
        {
            return "|" + this.mvarREG + "|" +
                this.mvarCNPJ + "|";
        }
    }
    /// <summary>
    /// Record A100 is a document record that owns its A110, A120 and A170 child lists. The lists
    /// have getters only, so callers fill them in place rather than replacing them.
    /// </summary>
    public class Registro_A100
    {
        List<Registro_A110> mvarRegistros_A110;
        List<Registro_A120> mvarRegistros_A120;
        List<Registro_A170> mvarRegistros_A170;

        /// <summary>
        /// mvarREG and the fields down to mvarIND_PGTO are public, so they can be assigned
        /// directly. Direct assignment skips the trimming and length checks of the matching
        /// properties, and for mvarDT_DOC and mvarDT_EXE_SERV it also skips the ddMMyyyy
        /// conversion.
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
        public decimal mvarVL_DOC;
        public Util.eIND_PGTO mvarIND_PGTO;
        /// <summary>
        /// The remaining amounts are private and reachable only through write-only setters. Unset
        /// ones keep the decimal default of zero and are still formatted in ToString.
        /// </summary>
        decimal mvarVL_DESC;
        decimal mvarVL_BC_PIS;
        decimal mvarVL_PIS;
        decimal mvarVL_BC_COFINS;
        decimal mvarVL_COFINS;
        decimal mvarVL_PIS_RET;
        decimal mvarVL_COFINS_RET;
        decimal mvarVL_ISS;

        public Registro_A100()
        {
            this.mvarREG = "A100";

            // Creating the lists here means the Registros_ getters never return null, even for a
            // document with no children.
            this.mvarRegistros_A110 = new List<Registro_A110>();
            this.mvarRegistros_A120 = new List<Registro_A120>();
            this.mvarRegistros_A170 = new List<Registro_A170>();
        }
        public Util.eIND_OPER IND_OPER
        {
            set
            {
                this.mvarIND_OPER = value;
            }
        }
        public Util.eIND_EMIT IND_EMIT
        {
            set
            {
                this.mvarIND_EMIT = value;
            }
        }
        public string COD_PART
        {
            get
            {
                return this.mvarCOD_PART;
            }
            set
            {
                // Trim runs before the length check, so surrounding spaces do not count toward the
                // 60-character limit. A null value fails at Trim with a NullReferenceException
                // instead of reaching the length message.
                value = value.Trim();
                if (value.Length > 60)
                {
                    throw new Exception("Tamanho máximo 60 caracteres");
                }
                this.mvarCOD_PART = value;
            }
        }
        public Util.eCOD_SIT COD_SIT
        {
            set
            {
                this.mvarCOD_SIT = value;
            }
        }
        public string SER
        {
            get
            {
                return this.mvarSER;
            }
            set
            {
                value = value.Trim();
                // Same trim-then-check rule as COD_PART but with a 20-character limit: 21
                // characters after trimming throws, while 20 are stored.
                if (value.Length > 20)
                {
                    throw new Exception("Tamanho máximo 20 caracteres");
                }
                this.mvarSER = value;
            }
        }
        public string SUB
        {
            get
            {
                return this.mvarSUB;
            }
            set
            {
                value = value.Trim();
                if (value.Length > 20)
                {
                    throw new Exception("Tamanho máximo 20 caracteres");
                }
                this.mvarSUB = value;
            }
        }
        public string NUM_DOC
        {
            get
            {
                return this.mvarNUM_DOC;
            }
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
            get
            {
                return this.mvarCHV_NFSE;
            }
            set
            {
                value = value.Trim();
                if (value.Length > 60)
                {
                    throw new Exception("Tamanho máximo 60 caracteres");
                }
                this.mvarCHV_NFSE = value;
            }
        }
        public DateTime DT_DOC
        {
            set
            {
                // The date becomes ddMMyyyy text (two-digit day, two-digit month, four-digit year,
                // no separators) at assignment. The time of day is dropped, and a date never
                // assigned prints as an empty field.
                this.mvarDT_DOC = value.ToString("ddMMyyyy");
            }
        }
        public DateTime DT_EXE_SERV
        {
            set
            {
                this.mvarDT_EXE_SERV = value.ToString("ddMMyyyy");
            }
        }
        public decimal VL_DOC
        {
            set
            {
                this.mvarVL_DOC = value;
            }
        }
        public Util.eIND_PGTO IND_PGTO
        {
            set
            {
                this.mvarIND_PGTO = value;
            }
        }
        public decimal VL_DESC
        {
            set
            {
                this.mvarVL_DESC = value;
            }
        }
        public decimal VL_BC_PIS
        {
            set
            {
                this.mvarVL_BC_PIS = value;
            }
        }
        public decimal VL_PIS
        {
            set
            {
                this.mvarVL_PIS = value;
            }
        }
        public decimal VL_BC_COFINS
        {
            set
            {
                this.mvarVL_BC_COFINS = value;
            }
        }
        public decimal VL_COFINS
        {
            set
            {
                this.mvarVL_COFINS = value;
            }
        }
        public decimal VL_PIS_RET
        {
            set
            {
                this.mvarVL_PIS_RET = value;
            }
        }
        public decimal VL_COFINS_RET
        {
            set
            {
                this.mvarVL_COFINS_RET = value;
            }
        }
        public decimal VL_ISS
        {
            set
            {
                this.mvarVL_ISS = value;
            }
        }
        /// <summary>
        /// Each getter returns the owned list itself, not a copy, so callers add entries by calling
        /// Add on the returned list.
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
                return this.mvarRegistros_A120;
            }
        }
        public List<Registro_A170> Registros_A170
        {
            get
            {
                return this.mvarRegistros_A170;
            }
        }
        public override string ToString()
        {
            // Fields are written in a fixed order that must match the record layout. Enums are
            // cast to Int16 and printed with format "0", except COD_SIT, which uses "00" so a
            // value of 2 prints as 02. Every decimal goes through Formatar_Numero with the same
            // arguments, and string fields left unset print as empty.
            return "|" + this.mvarREG + "|" +
                ((Int16)this.mvarIND_OPER).ToString("0") + "|" +
                ((Int16)this.mvarIND_EMIT).ToString("0") + "|" +
                this.mvarCOD_PART + "|" +
                ((Int16)this.mvarCOD_SIT).ToString("00") + "|" +
                this.mvarSER + "|" +
                this.mvarSUB + "|" +
                this.mvarNUM_DOC + "|" +
                this.mvarCHV_NFSE + "|" +
                this.mvarDT_DOC + "|" +
                this.mvarDT_EXE_SERV + "|" +
                CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_DOC, 2, false, "pt-BR") + "|" +
                ((Int16)this.mvarIND_PGTO).ToString("0") + "|" +
                CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_DESC, 2, false, "pt-BR") + "|" +
                CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_BC_PIS, 2, false, "pt-BR") + "|" +
                CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_PIS, 2, false, "pt-BR") + "|" +
                CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_BC_COFINS, 2, false, "pt-BR") + "|" +
                CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_COFINS, 2, false, "pt-BR") + "|" +
                CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_PIS_RET, 2, false, "pt-BR") + "|" +
                CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_COFINS_RET, 2, false, "pt-BR") + "|" +
                CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_ISS, 2, false, "pt-BR") + "|";
        }
    }
    /// <summary>
    /// Record A110 holds a code and free text; A100 keeps a list of these in Registros_A110.
    /// </summary>
    public class Registro_A110
    {
        string mvarREG;
        string mvarCOD_INF;
        string mvarTXT_COMPL;

        public Registro_A110()
        {
            mvarREG = "A110";
        }
        public string COD_INF
        {
            get
            {
                return this.mvarCOD_INF;
            }
            set
            {
                // COD_INF is capped at 6 characters after trimming, so 7 throws and the old value
                // stays.
                value = value.Trim();
                if (value.Length > 6)
                {
                    throw new Exception("Tamanho máximo 6 caracteres");
                }
                this.mvarCOD_INF = value;
            }
        }
        public string TXT_COMPL
        {
            get
            {
                return this.mvarTXT_COMPL;
            }
            set
            {
                // TXT_COMPL is only trimmed; no length limit applies to it.
                this.mvarTXT_COMPL = value.Trim();
            }
        }
        public override string ToString()
        {
            return "|" + this.mvarREG + "|" +
                this.mvarCOD_INF + "|" +
                this.mvarTXT_COMPL + "|";
        }
    }
    /// <summary>
    /// Record A111 pairs a process number with an indicator. Its COD_INF property reads and writes
    /// the mvarNUM_PROC field, which ToString emits as the second field.
    /// </summary>
    public class Registro_A111
    {
        string mvarREG;
        string mvarNUM_PROC;
        Util.eIND_PROC mvarIND_PROC;

        public Registro_A111()
        {
            this.mvarREG = "A111";
        }
        public string COD_INF
        {
            get
            {
                return this.mvarNUM_PROC;
            }
            set
            {
                value = value.Trim();
                // A process number longer than 15 characters after trimming is rejected before it
                // is stored.
                if (value.Length > 15)
                {
                    throw new Exception("Tamanho máximo 15 caracteres");
                }
                this.mvarNUM_PROC = value;
            }
        }
        public Util.eIND_PROC IND_PROC
        {
            set
            {
                this.mvarIND_PROC = value;
            }
        }
        public override string ToString()
        {
            // IND_PROC is emitted as its Int16 value with format "0". If never set, it prints the
            // enum's zero value.
            return "|" + this.mvarREG + "|" +
                this.mvarNUM_PROC + "|" +
                ((Int16)this.mvarIND_PROC).ToString("0") + "|";
        }
    }
    /// <summary>
    /// Record A120 carries PIS and COFINS totals with their payment dates. Every setter is
    /// write-only and unchecked, so the values surface only through ToString.
    /// </summary>
    public class Registro_A120
    {
        string mvarREG;
        decimal mvarVL_TOT_SERV;
        decimal mvarVL_BC_PIS;
        decimal mvarVL_PIS_IMP;
        string mvarDT_PAG_PIS;
        decimal mvarVL_BC_COFINS;
        decimal mvarVL_COFINS_IMP;
        string mvarDT_PAG_COFINS;
        Util.eLOC_EXE_SERV mvarLOC_EXE_SERV;

        public Registro_A120()
        {
            this.mvarREG = "A120";
        }
        public decimal VL_TOT_SERV
        {
            set
            {
                this.mvarVL_TOT_SERV = value;
            }
        }
        public decimal VL_BC_PIS
        {
            set
            {
                this.mvarVL_BC_PIS = value;
            }
        }
        public decimal VL_PIS_IMP
        {
            set
            {
                this.mvarVL_PIS_IMP = value;
            }
        }
        public DateTime DT_PAG_PIS
        {
            set
            {
                // Payment dates are stored as ddMMyyyy text. A date never assigned leaves the
                // field null, which prints as empty between the pipes.
                this.mvarDT_PAG_PIS = value.ToString("ddMMyyyy");
            }
        }
        public decimal VL_BC_COFINS
        {
            set
            {
                this.mvarVL_BC_COFINS = value;
            }
        }
        public decimal VL_COFINS_IMP
        {
            set
            {
                this.mvarVL_COFINS_IMP = value;
            }
        }
        public DateTime DT_PAG_COFINS
        {
            set
            {
                this.mvarDT_PAG_COFINS = value.ToString("ddMMyyyy");
            }
        }
        public Util.eLOC_EXE_SERV LOC_EXE_SERV
        {
            set
            {
                this.mvarLOC_EXE_SERV = value;
            }
        }
        public override string ToString()
        {
            // LOC_EXE_SERV is the only enum here and is printed with format "0". Amounts are
            // passed to Formatar_Numero with the same arguments as in A100.
            return "|" + this.mvarREG + "|" +
                CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_TOT_SERV, 2, false, "pt-BR") + "|" +
                CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_BC_PIS, 2, false, "pt-BR") + "|" +
                CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_PIS_IMP, 2, false, "pt-BR") + "|" +
                this.mvarDT_PAG_PIS + "|" +
                CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_BC_COFINS, 2, false, "pt-BR") + "|" +
                CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_COFINS_IMP, 2, false, "pt-BR") + "|" +
                this.mvarDT_PAG_COFINS + "|" +
                ((Int16)this.mvarLOC_EXE_SERV).ToString("0") + "|";
        }
    }
    /// <summary>
    /// Record A170 is an item line that A100 keeps in Registros_A170. String codes are trimmed and
    /// length-checked, while amounts and enums are stored unchanged.
    /// </summary>
    public class Registro_A170
    {
        string mvarREG;
        string mvarNUM_ITEM;
        string mvarCOD_ITEM;
        string mvarDESCR_COMPL;
        decimal mvarVL_ITEM;
        decimal mvarVL_DESC;
        Util.eNAT_BC_CRED mvarNAT_BC_CRED;
        Util.eIND_ORIG_CRED mvarIND_ORIG_CRED;
        string mvarCST_PIS;
        decimal mvarVL_BC_PIS;
        decimal mvarALIQ_PIS;
        decimal mvarVL_PIS;
        string mvarCST_COFINS;
        decimal mvarVL_BC_COFINS;
        decimal mvarALIQ_COFINS;
        decimal mvarVL_COFINS;
        string mvarCOD_CTA;
        string mvarCOD_CCUS;

        public Registro_A170()
        {
            this.mvarREG = "A170";
        }
        public string NUM_ITEM
        {
            get
            {
                return this.mvarNUM_ITEM;
            }
            set
            {
                value = value.Trim();
                // NUM_ITEM is kept as text limited to 4 characters, so 9999 is accepted and 10000
                // throws.
                if (value.Length > 4)
                {
                    throw new Exception("Tamanho máximo 4 caracteres");
                }
                this.mvarNUM_ITEM = value;
            }
        }
        public string COD_ITEM
        {
            get
            {
                return this.mvarCOD_ITEM;
            }
            set
            {
                value = value.Trim();
                if (value.Length > 60)
                {
                    throw new Exception("Tamanho máximo 60 caracteres");
                }
                this.mvarCOD_ITEM = value;
            }
        }
        public string DESCR_COMPL
        {
            get
            {
                return mvarDESCR_COMPL;
            }
            set
            {
                mvarDESCR_COMPL = value.Trim();
            }
        }
        /// <summary>
        /// A170's amounts and enums have no getters or checks, so any decimal, negative or
        /// unrounded, reaches Formatar_Numero as given.
        /// </summary>
        public decimal VL_ITEM
        {
            set
            {
                this.mvarVL_ITEM = value;
            }
        }
        public decimal VL_DESC
        {
            set
            {
                this.mvarVL_DESC = value;
            }
        }
        public Util.eNAT_BC_CRED NAT_BC_CRED
        {
            set
            {
                this.mvarNAT_BC_CRED = value;
            }
        }
        public Util.eIND_ORIG_CRED IND_ORIG_CRED
        {
            set
            {
                this.mvarIND_ORIG_CRED = value;
            }
        }
        public string CST_PIS
        {
            get
            {
                return this.mvarCST_PIS;
            }
            set
            {
                value = value.Trim();
                // CST codes allow at most 2 characters and are not padded, so "1" stays "1" in the
                // output.
                if (value.Length > 2)
                {
                    throw new Exception("Tamanho máximo 2 caracteres");
                }
                this.mvarCST_PIS = value;
            }
        }
        public decimal VL_BC_PIS
        {
            set
            {
                this.mvarVL_BC_PIS = value;
            }
        }
        public decimal ALIQ_PIS
        {
            set
            {
                this.mvarALIQ_PIS = value;
            }
        }
        public decimal VL_PIS
        {
            set
            {
                this.mvarVL_PIS = value;
            }
        }
        public string CST_COFINS
        {
            get
            {
                return this.mvarCST_COFINS;
            }
            set
            {
                value = value.Trim();
                if (value.Length > 2)
                {
                    throw new Exception("Tamanho máximo 2 caracteres");
                }
                this.mvarCST_COFINS = value;
            }
        }
        public decimal VL_BC_COFINS
        {
            set
            {
                this.mvarVL_BC_COFINS = value;
            }
        }
        public decimal ALIQ_COFINS
        {
            set
            {
                this.mvarALIQ_COFINS = value;
            }
        }
        public decimal VL_COFINS
        {
            set
            {
                this.mvarVL_COFINS = value;
            }
        }
        public string COD_CTA
        {
            get
            {
                return this.mvarCOD_CTA;
            }
            set
            {
                value = value.Trim();
                // Account and cost-centre codes allow up to 255 characters after trimming.
                if (value.Length > 255)
                {
                    throw new Exception("Tamanho máximo 255 caracteres");
                }
                this.mvarCOD_CTA = value;
            }
        }
        public string COD_CCUS
        {
            get
            {
                return this.mvarCOD_CCUS;
            }
            set
            {
                value = value.Trim();
                if (value.Length > 255)
                {
                    throw new Exception("Tamanho máximo 255 caracteres");
                }
                this.mvarCOD_CCUS = value;
            }
        }
        public override string ToString()
        {
            // NAT_BC_CRED uses format "00" and IND_ORIG_CRED uses "0", so a credit-basis value of
            // 3 prints as 03 and an origin value of 1 as 1. ALIQ_PIS and ALIQ_COFINS go through
            // the same Formatar_Numero call as the amounts.
            return "|" + this.mvarREG + "|" +
                this.mvarNUM_ITEM + "|" +
                this.mvarCOD_ITEM + "|" +
                this.mvarDESCR_COMPL + "|" +
                CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_ITEM, 2, false, "pt-BR") + "|" +
                CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_DESC, 2, false, "pt-BR") + "|" +
                ((Int16)this.mvarNAT_BC_CRED).ToString("00") + "|" +
                ((Int16)this.mvarIND_ORIG_CRED).ToString("0") + "|" +
                this.mvarCST_PIS + "|" +
                CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_BC_PIS, 2, false, "pt-BR") + "|" +
                CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarALIQ_PIS, 2, false, "pt-BR") + "|" +
                CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_PIS, 2, false, "pt-BR") + "|" +
                this.mvarCST_COFINS + "|" +
                CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_BC_COFINS, 2, false, "pt-BR") + "|" +
                CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarALIQ_COFINS, 2, false, "pt-BR") + "|" +
                CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_COFINS, 2, false, "pt-BR") + "|" +
                this.mvarCOD_CTA + "|" +
                this.mvarCOD_CCUS + "|";
        }
    }
    /// <summary>
    /// Record A990 has no access modifier, so it is internal to this assembly. QTD_LIN_A is not
    /// computed here; it must be set before ToString, otherwise it prints 0.
    /// </summary>
    class Registro_A990
    {
        string mvarREG;
        int mvarQTD_LIN_A;

        public Registro_A990()
        {
            this.mvarREG = "A990";
        }
        public int QTD_LIN_A
        {
            get
            {
                return this.mvarQTD_LIN_A;
            }
            set
            {
                this.mvarQTD_LIN_A = value;
            }
        }
        public override string ToString()
        {
            return "|" + this.mvarREG + "|" +
                this.mvarQTD_LIN_A.ToString() + "|";
        }
    }
    /// <summary>
    /// Record C001 opens block C and owns the C010, C100 and C500 lists. Its indicator is derived
    /// from those lists rather than set.
    /// </summary>
    public class Registro_C001
    {
        string mvarREG;
        List<Registro_C010> mvarRegistros_C010;
        List<Registro_C100> mvarRegistros_C100;
        List<Registro_C500> mvarRegistros_C500;

        public Registro_C001()
        {
            this.mvarREG = "C001";
            this.mvarRegistros_C010 = new List<Registro_C010>();
            this.mvarRegistros_C100 = new List<Registro_C100>();
            this.mvarRegistros_C500 = new List<Registro_C500>();
        }
        public Util.eIND_MOV IND_MOV
        {
            get
            {
                // Only the C010 list is checked. With one or more C010 entries the block is
                // reported as having data, while C100 or C500 entries alone still yield
                // Bloco_sem_dados_informados.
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
        /// Adding to this returned list changes IND_MOV directly, since the getter hands out the
        /// owned list.
        /// </summary>
        public List<Registro_C010> Registros_C010
        {
            get
            {
                return this.mvarRegistros_C010;
            }
        }
        public List<Registro_C100> Registros_C100
        {
            get
            {
                return this.mvarRegistros_C100;
            }
        }
        public List<Registro_C500> Registros_C500
        {
            get
            {
                return this.mvarRegistros_C500;
            }
        }
        public override string ToString()
        {
            // IND_MOV is evaluated at output time, so C010 entries added after construction change
            // the printed indicator, which uses format "0".
            return "|" + this.mvarREG + "|" +
                ((Int16)this.IND_MOV).ToString("0") + "|";
        }
    }
    /// <summary>
    /// Record C010 identifies a CNPJ and holds its C100 documents in a list of its own, separate
    /// from the C100 list in C001.
    /// </summary>
    public class Registro_C010
    {
        /// <summary>
        /// Registro_Individualizado has the same value as Apuracao_Individualizada_de_NFe_e_ECF, so
        /// either one casts to 2 and prints the same.
        /// </summary>
        public enum eIND_ESCRI
        {
            Apuracao_Consolidada_Operações_por_NFe_e_por_ECF = 1,
            Apuracao_Individualizada_de_NFe_e_ECF = 2,
            // The names 030 SPED/EFD_CONTRIBUICOES/CONTRIBUICOES.cs uses for the same values.
            Registro_Individualizado = Apuracao_Individualizada_de_NFe_e_ECF
        }
        string mvarREG;
        string mvarCNPJ;
        eIND_ESCRI mvarIND_ESCRI;
        List<Registro_C100> mvarRegistros_C100;

        public Registro_C010()
        {
            this.mvarREG = "C010";
            this.mvarRegistros_C100 = new List<Registro_C100>();
        }
        public string CNPJ
        {
            get
            {
                return this.mvarCNPJ;
            }
            set
            {
                // Unlike A010, there is no empty-string exemption: every value must pass
                // Eh_CNPJ_Valido, and a failure throws before the stored CNPJ changes.
                if (!CALTARIX.Funcoes.Documentos.Eh_CNPJ_Valido(value))
                {
                    throw new Exception("CNPJ Inválido");
                }
                this.mvarCNPJ = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(value);
            }
        }
        public eIND_ESCRI IND_ESCRI
        {
            set
            {
                this.mvarIND_ESCRI = value;
            }
        }
        public List<Registro_C100> Registros_C100
        {
            get
            {
                return this.mvarRegistros_C100;
            }
        }
        public override string ToString()
        {
            // IND_ESCRI prints as 1 or 2. If it was never set it prints 0, the enum default, which
            // is not a named member.
            return "|" + this.mvarREG + "|" +
                this.mvarCNPJ + "|" +
                ((Int16)this.mvarIND_ESCRI).ToString("0") + "|";
        }
    }
    /// <summary>
    /// Record C100 is a document record with seven child lists, from C110 to C199, created empty in
    /// the constructor. Most fields are write-only; of the scalar fields, only COD_PART, NUM_DOC
    /// and VL_MERC can be read back.
    /// </summary>
    public class Registro_C100
    {
        string mvarREG;
        Util.eIND_OPER mvarIND_OPER;
        Util.eIND_EMIT mvarIND_EMIT;
        string mvarCOD_PART;
        string mvarCOD_MOD;
        Util.eCOD_SIT mvarCOD_SIT;
        string mvarSER;
        /// <summary>
        /// NUM_DOC is an int, so leading zeros in a document number are lost, and an unset value
        /// prints 0 rather than an empty field.
        /// </summary>
        int mvarNUM_DOC;
        string mvarCHV_NFE;
        string mvarDT_DOC;
        string mvarDT_E_S;
        decimal mvarVL_DOC;
        Util.eIND_PGTO mvarIND_PGTO;
        decimal mvarVL_DESC;
        decimal mvarVL_ABAT_NT;
        decimal mvarVL_MERC;
        Util.eIND_FRT mvarIND_FRT;
        decimal mvarVL_FRT;
        decimal mvarVL_SEG;
        decimal mvarVL_OUT_DA;
        decimal mvarVL_BC_ICMS;
        decimal mvarVL_ICMS;
        decimal mvarVL_BC_ICMS_ST;
        decimal mvarVL_ICMS_ST;
        decimal mvarVL_IPI;
        decimal mvarVL_PIS;
        decimal mvarVL_COFINS;
        decimal mvarVL_PIS_ST;
        decimal mvarVL_COFINS_ST;
        List<Registro_C110> mvarRegistros_C110;
        List<Registro_C170> mvarRegistros_C170;
        List<Registro_C190> mvarRegistros_C190;
        List<Registro_C191> mvarRegistros_C191;
        List<Registro_C195> mvarRegistros_C195;
        List<Registro_C198> mvarRegistros_C198;
        List<Registro_C199> mvarRegistros_C199;
        public Registro_C100()
        {
            this.mvarREG = "C100";

            // All child lists are created together, so every Registros_ getter is non-null from
            // construction.
            this.mvarRegistros_C110 = new List<Registro_C110>();
            this.mvarRegistros_C170 = new List<Registro_C170>();
            this.mvarRegistros_C190 = new List<Registro_C190>();
            this.mvarRegistros_C191 = new List<Registro_C191>();
            this.mvarRegistros_C195 = new List<Registro_C195>();
            this.mvarRegistros_C198 = new List<Registro_C198>();
            this.mvarRegistros_C199 = new List<Registro_C199>();
        }
        public Util.eIND_OPER IND_OPER
        {
            set
            {
                this.mvarIND_OPER = value;
            }
        }
        public Util.eIND_EMIT IND_EMIT
        {
            set
            {
                this.mvarIND_EMIT = value;
            }
        }
        public string COD_PART
        {
            get
            {
                return this.mvarCOD_PART;
            }
            set
            {
                value = value.Trim();
                if (value.Length > 60)
                {
                    throw new Exception("Tamanho máximo 60 caracteres");
                }
                this.mvarCOD_PART = value;
            }
        }
        /// <summary>
        /// COD_MOD is stored as given, with no trimming or length check.
        /// </summary>
        public string COD_MOD
        {
            set
            {
                this.mvarCOD_MOD = value;
            }
        }
        public Util.eCOD_SIT COD_SIT
        {
            set
            {
                this.mvarCOD_SIT = value;
            }
        }
        public string SER
        {
            set
            {
                value = value.Trim();
                // SER accepts up to 3 characters after trimming. Shorter series are stored
                // unpadded, so "1" prints as 1.
                if (value.Length > 3)
                {
                    throw new Exception("Tamanho deve ser 3 caracteres");
                }
                this.mvarSER = value;
            }
        }
        public int NUM_DOC
        {
            get
            {
                return this.mvarNUM_DOC;
            }
            set
            {
                this.mvarNUM_DOC = value;
            }
        }
        public string CHV_NFE
        {
            set
            {
                value = value.Trim();
                // An empty key is allowed and prints as an empty field. Any non-empty key must be
                // exactly 44 characters, so 43 or 45 throws.
                if (value.Length > 0 && value.Length != 44)
                {
                    throw new Exception("Tamanho deve ser 44 caracteres");
                }
                this.mvarCHV_NFE = value;
            }
        }
        public DateTime DT_DOC
        {
            set
            {
                this.mvarDT_DOC = value.ToString("ddMMyyyy");
            }
        }
        public DateTime DT_E_S
        {
            set
            {
                // DateTime.MinValue acts as the no-date marker: it stores an empty string so the
                // field prints blank, while any other date becomes ddMMyyyy. DT_DOC has no such
                // marker.
                if (value == DateTime.MinValue)
                {
                    this.mvarDT_E_S = string.Empty;
                }
                else
                {
                    this.mvarDT_E_S = value.ToString("ddMMyyyy");
                }
            }
        }
        public decimal VL_DOC
        {
            set
            {
                this.mvarVL_DOC = value;
            }
        }
        public Util.eIND_PGTO IND_PGTO
        {
            set
            {
                this.mvarIND_PGTO = value;
            }
        }
        public decimal VL_DESC
        {
            set
            {
                this.mvarVL_DESC = value;
            }
        }
        public decimal VL_ABAT_NT
        {
            set
            {
                this.mvarVL_ABAT_NT = value;
            }
        }
        public decimal VL_MERC
        {
            get
            {
                return this.mvarVL_MERC;
            }
            set
            {
                this.mvarVL_MERC = value;
            }
        }

        public Util.eIND_FRT IND_FRT
        {
            set
            {
                this.mvarIND_FRT = value;
            }
        }
        public decimal VL_FRT
        {
            set
            {
                this.mvarVL_FRT = value;
            }
        }
        public decimal VL_SEG
        {
            set
            {
                this.mvarVL_SEG = value;
            }
        }
        public decimal VL_OUT_DA
        {
            set
            {
                this.mvarVL_OUT_DA = value;
            }
        }
        public decimal VL_BC_ICMS
        {
            set
            {
                this.mvarVL_BC_ICMS = value;
            }
        }
        public decimal VL_ICMS
        {
            set
            {
                this.mvarVL_ICMS = value;
            }
        }
        public decimal VL_BC_ICMS_ST
        {
            set
            {
                this.mvarVL_BC_ICMS_ST = value;
            }
        }
        public decimal VL_ICMS_ST
        {
            set
            {
                this.mvarVL_ICMS_ST = value;
            }
        }
        public decimal VL_IPI
        {
            set
            {
                this.mvarVL_IPI = value;
            }
        }
        public decimal VL_PIS
        {
            set
            {
                this.mvarVL_PIS = value;
            }
        }
        public decimal VL_COFINS
        {
            set
            {
                this.mvarVL_COFINS = value;
            }
        }
        public decimal VL_PIS_ST
        {
            set
            {
                this.mvarVL_PIS_ST = value;
            }
        }
        public decimal VL_COFINS_ST
        {
            set
            {
                this.mvarVL_COFINS_ST = value;
            }
        }
        public List<Registro_C110> Registros_C110
        {
            get
            {
                return this.mvarRegistros_C110;
            }
        }
        public List<Registro_C170> Registros_C170
        {
            get
            {
                return this.mvarRegistros_C170;
            }
        }
        public List<Registro_C190> Registros_C190
        {
            get
            {
                return this.mvarRegistros_C190;
            }
        }
        public List<Registro_C191> Registros_C191
        {
            get
            {
                return this.mvarRegistros_C191;
            }
        }
        public List<Registro_C195> Registros_C195
        {
            get
            {
                return this.mvarRegistros_C195;
            }
        }
        public List<Registro_C198> Registros_C198
        {
            get
            {
                return this.mvarRegistros_C198;
            }
        }
        public List<Registro_C199> Registros_C199
        {
            get
            {
                return this.mvarRegistros_C199;
            }
        }
        public override string ToString()
        {
            // Fields are emitted in the same order as the private field declarations, so adding a
            // field means changing both places. COD_SIT uses "00", so 0 prints as 00; the other
            // enums use "0", and NUM_DOC uses int.ToString().
            return "|" + this.mvarREG + "|" +
                ((Int16)this.mvarIND_OPER).ToString("0") + "|" +
                ((Int16)this.mvarIND_EMIT).ToString("0") + "|" +
                this.mvarCOD_PART + "|" +
                this.mvarCOD_MOD + "|" +
                ((Int16)this.mvarCOD_SIT).ToString("00") + "|" +
                this.mvarSER + "|" +
                this.mvarNUM_DOC.ToString() + "|" +
                this.mvarCHV_NFE + "|" +
                this.mvarDT_DOC + "|" +
                this.mvarDT_E_S + "|" +
                CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_DOC, 2, false, "pt-BR") + "|" +
                ((Int16)this.mvarIND_PGTO).ToString("0") + "|" +
                CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_DESC, 2, false, "pt-BR") + "|" +
                CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_ABAT_NT, 2, false, "pt-BR") + "|" +
                CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_MERC, 2, false, "pt-BR") + "|" +
                ((Int16)this.mvarIND_FRT).ToString("0") + "|" +
                CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_FRT, 2, false, "pt-BR") + "|" +
                CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_SEG, 2, false, "pt-BR") + "|" +
                CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_OUT_DA, 2, false, "pt-BR") + "|" +
                CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_BC_ICMS, 2, false, "pt-BR") + "|" +
                CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_ICMS, 2, false, "pt-BR") + "|" +
                CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_BC_ICMS_ST, 2, false, "pt-BR") + "|" +
                CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_ICMS_ST, 2, false, "pt-BR") + "|" +
                CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_IPI, 2, false, "pt-BR") + "|" +
                CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_PIS, 2, false, "pt-BR") + "|" +
                CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_COFINS, 2, false, "pt-BR") + "|" +
                CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_PIS_ST, 2, false, "pt-BR") + "|" +
                CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_COFINS_ST, 2, false, "pt-BR") + "|";

        }
    }
    /// <summary>
    /// Record C110 holds a code and text for a C100, which keeps these in Registros_C110. Its
    /// properties are write-only.
    /// </summary>
    public class Registro_C110
    {
        string mvarREG;
        string mvarCOD_INF;
        string mvarTXT_COMPL;
        public Registro_C110()
        {
            this.mvarREG = "C110";
        }
        public string COD_INF
        {
            set
            {
                value = value.Trim();
                // Same trim-then-check rule and 6-character limit as COD_INF in A110.
                if (value.Length > 6)
                {
                    throw new Exception("Tamanho máximo 6 caracteres");
                }
                this.mvarCOD_INF = value;
            }
        }
        public string TXT_COMPL
        {
            set
            {
                this.mvarTXT_COMPL = value.Trim();
            }
        }
        public override string ToString()
        {
            // The whole assembled line, record code and separators included, is passed through
            // Texto.Remover_Acentos before it is returned. No other record in this file does this,
            // so A110 text is written as stored.
            return CALTARIX.Funcoes.Texto.Remover_Acentos("|" + this.mvarREG + "|" +
                this.mvarCOD_INF + "|" +
                this.mvarTXT_COMPL + "|");
        }

    }
}
