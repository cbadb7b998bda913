/*
 * Models record lines whose codes start with D, for ICMS values: Registro_D190 and Registro_D590
 * are item summary lines, Registro_D500 is a document header that owns a list of D590 lines, and
 * Registro_D990 carries a line count. Each class fixes its record code in its constructor and
 * takes its fields through mostly write-only setters that trim, validate or reformat the input.
 * The line is produced only by ToString, which joins the stored values between '|' characters,
 * with a pipe at each end. ToString emits only its own line, so writing the D590 children and
 * setting the D990 count are left to the caller.
 */
using System;
using System.Collections.Generic;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    /// <summary>
    /// Holds one D190 line. Every setter is write-only, so the values come back only through
    /// ToString. An unset string field prints as an empty field, because concatenating null gives
    /// an empty string, and an unset decimal prints as zero.
    /// </summary>
    public class Registro_D190
    {
        /// <summary>
        /// Record code written as the first field. Only the constructor sets it, and it never
        /// changes afterwards.
        /// </summary>
        private string mvarREG;
        private string mvarCST_ICMS;
        private string mvarCFOP;
        private decimal mvarALIQ_ICMS;
        private decimal mvarVL_OPR;
        private decimal mvarVL_BC_ICMS;
        private decimal mvarVL_ICMS;
        private decimal mvarVL_RED_BC;
        private string mvarCOD_OBS;

        public Registro_D190()
        {
            mvarREG = "D190";
        }

        public string CST_ICMS
        {
            set
            {
                // Validation runs on the untrimmed value, and only a value that passes is trimmed
                // and stored. A rejected value throws and leaves the previous CST in place.
                if (!Util.Is_CST_ICMS_Valida(value))
                    throw new Exception("CST ICMS Inválida");

                mvarCST_ICMS = value.Trim();
            }
        }

        public string CFOP
        {
            // Stored exactly as Texto.Pegar_Numeros returns it; no length check is applied here.
            set { mvarCFOP = CALTARIX.Funcoes.Texto.Pegar_Numeros(value); }
        }

        public decimal ALIQ_ICMS
        {
            set { mvarALIQ_ICMS = value; }
        }

        public decimal VL_OPR
        {
            set { mvarVL_OPR = value; }
        }

        public decimal VL_BC_ICMS
        {
            set { mvarVL_BC_ICMS = value; }
        }

        public decimal VL_ICMS
        {
            set { mvarVL_ICMS = value; }
        }

        public decimal VL_RED_BC
        {
            set { mvarVL_RED_BC = value; }
        }

        public string COD_OBS
        {
            set
            {
                // Trimming comes before the length test, so surrounding blanks don't count: "
                // ABC123 " is stored as "ABC123" and passes, while "ABC" throws. An empty or
                // all-blank string is accepted and prints as an empty field. A null value throws
                // NullReferenceException at Trim.
                value = value.Trim();

                if ((value.Length > 0) && (value.Length != 6))
                    throw new Exception("Tamanho deve ser 6 caracteres");

                mvarCOD_OBS = value;
            }
        }

        public override string ToString()
        {
            // The order of these concatenations is the field order of the line, so inserting or
            // swapping one shifts every later field. Each decimal goes through Formatar_Numero
            // with 2, false and "pt-BR". The whole assembled line, pipes included, is then passed
            // to Remover_Acentos.
            return CALTARIX.Funcoes.Texto.Remover_Acentos("|" + mvarREG + "|" +
                                                         mvarCST_ICMS + "|" +
                                                         mvarCFOP + "|" +
                                                         CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarALIQ_ICMS, 2, false, "pt-BR") + "|" +
                                                         CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_OPR, 2, false, "pt-BR") + "|" +
                                                         CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_BC_ICMS, 2, false, "pt-BR") + "|" +
                                                         CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_ICMS, 2, false, "pt-BR") + "|" +
                                                         CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_RED_BC, 2, false, "pt-BR") + "|" +
                                                         mvarCOD_OBS + "|");
        }
    }

    /// <summary>
    /// Document header for a D500 line that also owns its D590 item lines through Registros_D590.
    /// Only COD_PART, COD_INF, COD_CTA, TP_ASSINANTE and the list can be read back; every other
    /// value is write-only.
    /// </summary>
    public class Registro_D500
    {
        /// <summary>
        /// ToString writes the numeric value of this enum as a single digit.
        /// </summary>
        public enum eIND_OPER
        {
            Aquisicao = 0,
            Prestacao = 1
        }

        /// <summary>
        /// ToString writes the underlying number, so the alias below prints 1, exactly like
        /// Comercial_Industrial. No member has the value 0, yet an unset field holds 0 and prints
        /// as 0.
        /// </summary>
        public enum eTP_ASSINANTE
        {
            Comercial_Industrial = 1,
            Poder_Publico = 2,
            Residencial_Pessoa_Fisica = 3,
            Publico = 4,
            Semi_Publico = 5,
            Outros = 6,
            // The name 030 SPED/ICMS_IPI.4.cs uses for the same value.
            Comercial_ou_industrial = Comercial_Industrial
        }

        private string mvarREG;
        private eIND_OPER mvarIND_OPER;
        private Util.eIND_EMIT mvarIND_EMIT;
        private string mvarCOD_PART;
        private string mvarCOD_MOD;
        private Util.eCOD_SIT mvarCOD_SIT;
        private string mvarSER;
        private string mvarSUB;
        private int mvarNUM_DOC;
        private string mvarDT_DOC;
        private string mvarDT_A_P;
        private decimal mvarVL_DOC;
        private decimal mvarVL_DESC;
        private decimal mvarVL_SERV;
        private decimal mvarVL_SERV_NT;
        private decimal mvarVL_TERC;
        private decimal mvarVL_DA;
        private decimal mvarVL_BC_ICMS;
        private decimal mvarVL_ICMS;
        private string mvarCOD_INF;
        private decimal mvarVL_PIS;
        private decimal mvarVL_COFINS;
        private string mvarCOD_CTA;
        private eTP_ASSINANTE mvarTP_ASSINANTE;
        /// <summary>
        /// Created once in the constructor and exposed only by a getter, so the list is never null
        /// and can't be replaced; callers add their D590 items to it.
        /// </summary>
        private List<Registro_D590> mvarRegistros_D590;

        public Registro_D500()
        {
            mvarREG = "D500";
            mvarRegistros_D590 = new List<Registro_D590>();
        }

        public eIND_OPER IND_OPER
        {
            set { mvarIND_OPER = value; }
        }

        public Util.eIND_EMIT IND_EMIT
        {
            set { mvarIND_EMIT = value; }
        }

        public string COD_PART
        {
            get { return mvarCOD_PART; }
            set
            {
                // The value is trimmed before the 60-character limit is checked, so a 62-character
                // value with one blank at each end is accepted and stored as 60 characters.
                value = value.Trim();
                if (value.Length > 60)
                    throw new Exception("Tamanho máximo 60 caracteres");

                mvarCOD_PART = value;
            }
        }

        public string COD_MOD
        {
            set { mvarCOD_MOD = value; }
        }

        public Util.eCOD_SIT COD_SIT
        {
            set { mvarCOD_SIT = value; }
        }

        public string SER
        {
            set
            {
                // Any trimmed length from 0 to 4 is accepted; a length of 5 or more throws.
                value = value.Trim();

                if (value.Length > 4)
                    throw new Exception("Tamanho deve ser 4 caracteres");

                mvarSER = value;
            }
        }

        public string SUB_
        {
            set
            {
                // Any trimmed length from 0 to 3 is accepted; a length of 4 or more throws.
                value = value.Trim();

                if (value.Length > 3)
                    throw new Exception("Tamanho deve ser 3 caracteres");

                mvarSUB = value;
            }
        }

        public int NUM_DOC
        {
            set { mvarNUM_DOC = value; }
        }

        public DateTime DT_DOC
        {
            // Stored already formatted as a two-digit day, a two-digit month and a four-digit year
            // with no separators, so ToString prints it unchanged. If the date is never set, the
            // field stays null and prints empty.
            set { mvarDT_DOC = value.ToString("ddMMyyyy"); }
        }

        public DateTime DT_A_P
        {
            set { mvarDT_A_P = value.ToString("ddMMyyyy"); }
        }

        public decimal VL_DOC
        {
            set { mvarVL_DOC = value; }
        }

        public decimal VL_DESC
        {
            set { mvarVL_DESC = value; }
        }

        public decimal VL_SERV
        {
            set { mvarVL_SERV = value; }
        }

        public decimal VL_SERV_NT
        {
            set { mvarVL_SERV_NT = value; }
        }

        public decimal VL_TERC
        {
            set { mvarVL_TERC = value; }
        }

        public decimal VL_DA
        {
            set { mvarVL_DA = value; }
        }

        public decimal VL_BC_ICMS
        {
            set { mvarVL_BC_ICMS = value; }
        }

        public decimal VL_ICMS
        { 
            set { mvarVL_ICMS = value; }
        }
  
        public string COD_INF
        {
            get { return mvarCOD_INF; }
            set
            {
                value = value.Trim();

                // Accepts 0 to 6 characters after trimming. COD_OBS in D190 and D590 is stricter
                // and accepts only empty or exactly 6 characters.
                if (value.Length > 6)
                    throw new Exception("Tamanho máximo 6 caracteres");

                mvarCOD_INF = value;
            }
        }

        public decimal VL_PIS
        {
            set { mvarVL_PIS = value; }
        }

        public decimal VL_COFINS
        {
            set { mvarVL_COFINS = value; }
        }

        public string COD_CTA
        {
            get
            {
                return mvarCOD_CTA;
            }
            // Only trimmed; no length limit is checked.
            set { mvarCOD_CTA = value.Trim(); }
        }

        public eTP_ASSINANTE TP_ASSINANTE
        {
            get
            {
                return mvarTP_ASSINANTE;
            }
            set { mvarTP_ASSINANTE = value; }
        }

        public List<Registro_D590> Registros_D590
        {
            get { return mvarRegistros_D590; }
        }

        /// <summary>
        /// Enums go through Convert.ToInt16. IND_OPER, IND_EMIT and TP_ASSINANTE print with format
        /// "0", while COD_SIT uses "00", so a value of 2 prints as "02". Unlike D190 and D590, this
        /// line is not passed to Remover_Acentos, and the items in Registros_D590 are not part of
        /// it.
        /// </summary>
        public override string ToString()
        {
            return "|" + mvarREG + "|" +
                            Convert.ToInt16(mvarIND_OPER).ToString("0") + "|" +
                            Convert.ToInt16(mvarIND_EMIT).ToString("0") + "|" +
                            mvarCOD_PART + "|" +
                            mvarCOD_MOD + "|" +
                            Convert.ToInt16(mvarCOD_SIT).ToString("00") + "|" +
                            mvarSER + "|" +
                            mvarSUB + "|" +
                            mvarNUM_DOC.ToString() + "|" + 
                            mvarDT_DOC + "|" +
                            mvarDT_A_P + "|" + 
                            CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_DOC, 2, false, "pt-BR") + "|" +
                            CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_DESC, 2, false, "pt-BR") + "|" + 
                            CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_SERV, 2, false, "pt-BR") + "|" + 
                            CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_SERV_NT, 2, false, "pt-BR") + "|" + 
                            CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_TERC, 2, false, "pt-BR") + "|" + 
                            CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_DA, 2, false, "pt-BR") + "|" + 
                            CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_BC_ICMS, 2, false, "pt-BR") + "|" + 
                            CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_ICMS, 2, false, "pt-BR") + "|" +
                            mvarCOD_INF + "|" +
                            CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_PIS, 2, false, "pt-BR") + "|" +
                            CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_COFINS, 2, false, "pt-BR") + "|" +
                            mvarCOD_CTA + "|" +
                            Convert.ToInt16(mvarTP_ASSINANTE).ToString("0") + "|";
        }
    }

    /// <summary>
    /// Item summary line shaped like D190, with VL_BC_ICMS_UF and VL_ICMS_UF added after VL_ICMS.
    /// It prints REG, CST, CFOP and the rate, then six amounts, then COD_OBS.
    /// </summary>
    public class Registro_D590
    {
        private string mvarREG;
        private string mvarCST_ICMS;
        private string mvarCFOP;
        private decimal mvarALIQ_ICMS;
        private decimal mvarVL_OPR;
        private decimal mvarVL_BC_ICMS;
        private decimal mvarVL_ICMS;
        private decimal mvarVL_BC_ICMS_UF;
        private decimal mvarVL_ICMS_UF;
        private decimal mvarVL_RED_BC;
        private string mvarCOD_OBS;

        public Registro_D590()
        {
            mvarREG = "D590";
        }

        public string CST_ICMS
        {
            set
            {
                // The value is only trimmed. Nothing here calls Util.Is_CST_ICMS_Valida, as D190
                // does, so any text is stored.
                mvarCST_ICMS = value.Trim();
            }
        }

        public string CFOP
        {
            set { mvarCFOP = CALTARIX.Funcoes.Texto.Pegar_Numeros(value); }
        }

        public decimal ALIQ_ICMS
        {
            set { mvarALIQ_ICMS = value; }
        }

        public decimal VL_OPR
        {
            set { mvarVL_OPR = value; }
        }

        public decimal VL_BC_ICMS
        {
            set { mvarVL_BC_ICMS = value; }
        }

        public decimal VL_ICMS
        {
            set { mvarVL_ICMS = value; }
        }

        public decimal VL_BC_ICMS_UF
        {
            set { mvarVL_BC_ICMS_UF = value; }
        }

        public decimal VL_ICMS_UF
        {
            set { mvarVL_ICMS_UF = value; }
        }

        public decimal VL_RED_BC
        {
            set { mvarVL_RED_BC = value; }
        }

        public string COD_OBS
        {
            set
            {
                value = value.Trim();

                // Same rule as D190: after trimming, the value must be empty or exactly six
                // characters, and anything else throws.
                if ((value.Length > 0) && (value.Length != 6))
                    throw new Exception("Tamanho deve ser 6 caracteres");

                mvarCOD_OBS = value;
            }
        }

        public override string ToString()
        {
            return CALTARIX.Funcoes.Texto.Remover_Acentos("|" + mvarREG + "|" +
                                                         mvarCST_ICMS + "|" +
                                                         mvarCFOP + "|" +
                                                         CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarALIQ_ICMS, 2, false, "pt-BR") + "|" +
                                                         CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_OPR, 2, false, "pt-BR") + "|" +
                                                         CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_BC_ICMS, 2, false, "pt-BR") + "|" +
                                                         CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_ICMS, 2, false, "pt-BR") + "|" +
                                                         CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_BC_ICMS_UF, 2, false, "pt-BR") + "|" +
                                                         CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_ICMS_UF, 2, false, "pt-BR") + "|" +
                                                         CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_RED_BC, 2, false, "pt-BR") + "|" +
                                                         mvarCOD_OBS + "|");
        }
    }

    /// <summary>
    /// Closing line whose count comes from outside; nothing in this class counts lines. It is
    /// declared without an access modifier, so it is internal to its assembly.
    /// </summary>
    class Registro_D990
    {
        private string mvarREG;
        private int mvarQTD_LIN_D;

        public Registro_D990()
        {
            mvarREG = "D990";
        }

        public int QTD_LIN_D
        {
            get
            {
                return mvarQTD_LIN_D;
            }
            set
            {
                mvarQTD_LIN_D = value;
            }
        }

        public override string ToString()
        {
            // The count prints through int.ToString with no padding; an unset count prints 0.
            return "|" + mvarREG + "|" +
                            mvarQTD_LIN_D.ToString() + "|";
        }
    }
}
