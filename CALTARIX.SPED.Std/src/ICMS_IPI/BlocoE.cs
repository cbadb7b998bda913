/*
 * Models the E record lines for ICMS assessment. Registro_E001 opens the block and holds lists of
 * E100, E200 and E500 records. Each E100 owns one E110 totals line, which holds E111 adjustments,
 * each with its own E113 document lines; each E200 owns one E210 line, which holds E220 entries.
 * Parents create their child objects and lists in their constructors, so callers fill them in
 * place. Two indicators are computed when read rather than set, and each ToString writes only its
 * own pipe-delimited line, leaving it to the caller to walk the tree and emit the children.
 */
using System;
using System.Collections.Generic;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    /// <summary>
    /// Opening line of the block. Its only output field is computed from the three child lists, so
    /// adding records to them is what switches the indicator.
    /// </summary>
    public class Registro_E001
    {
        private string mvarREG;
        /// <summary>
        /// All three lists are created in the constructor and exposed only through getters, so they
        /// are never null and callers fill them in place.
        /// </summary>
        private List<Registro_E100> mvarRegistros_E100;
        private List<Registro_E200> mvarRegistros_E200;
        private List<Registro_E500> mvarRegistros_E500;

        public Registro_E001()
        {
            mvarREG = "E001";
            mvarRegistros_E100 = new List<Registro_E100>();
            mvarRegistros_E200 = new List<Registro_E200>();
            mvarRegistros_E500 = new List<Registro_E500>();
        }

        public Util.eIND_MOV IND_MOV
        {
            get
            {
                // The non-short-circuit | evaluates all three counts, but the result is the same
                // as with ||. One record in any list gives Bloco_com_dados_informados; all three
                // lists empty gives Bloco_sem_dados_informados.
                if ((mvarRegistros_E100.Count > 0) |
                    (mvarRegistros_E200.Count > 0) |
                    (mvarRegistros_E500.Count > 0))
                    return Util.eIND_MOV.Bloco_com_dados_informados;
                else
                    return Util.eIND_MOV.Bloco_sem_dados_informados;
            }
        }

        public List<Registro_E100> Registros_E100
        {
            get { return mvarRegistros_E100; }
        }

        public List<Registro_E200> Registros_E200
        {
            get { return mvarRegistros_E200; }
        }

        public List<Registro_E500> Registros_E500
        {
            get { return mvarRegistros_E500; }
        }

        public override string ToString()
        {
            // The indicator is read at the moment the line is built, so ToString must run after
            // the child lists are filled. The enum's number prints as a single digit.
            return "|" + mvarREG + "|" + 
                            Convert.ToInt16(IND_MOV).ToString("0") + "|";
        }
    }

    /// <summary>
    /// Period line for one E100 entry. It owns exactly one E110, which is created in the
    /// constructor and exposed read-only, so it is never null and can't be replaced.
    /// </summary>
    public class Registro_E100
    {
        private string mvarREG;
        private string mvarDT_INI;
        private string mvarDT_FIN;
        private Registro_E110 mvarRegistro_E110;

        public Registro_E100()
        {
            mvarREG = "E100";
            mvarRegistro_E110 = new Registro_E110();
        }

        public DateTime DT_INI
        {
            // Stored as ddMMyyyy text at the time it is set. If it is never set, the field stays
            // null and prints empty.
            set { mvarDT_INI = value.ToString("ddMMyyyy"); }
        }

        public DateTime DT_FIN
        {
            set { mvarDT_FIN = value.ToString("ddMMyyyy"); }
        }

        public Registro_E110 Registro_E110
        {
            get { return mvarRegistro_E110; }
        }

        public override string ToString()
        {
            return "|" + mvarREG + "|" +
                            mvarDT_INI + "|" + 
                            mvarDT_FIN + "|";
        }
    }

    /// <summary>
    /// Totals line whose fourteen amounts are write-only and printed in the order they are
    /// declared. None of them is computed from the E111 adjustments, so callers must set every
    /// total themselves; an unset amount prints as zero.
    /// </summary>
    public class Registro_E110
    {
        private string mvarREG;
        private decimal mvarVL_TOT_DEBITOS;
        private decimal mvarVL_AJ_DEBITOS;
        private decimal mvarVL_TOT_AJ_DEBITOS;
        private decimal mvarVL_ESTORNOS_CRED;
        private decimal mvarVL_TOT_CREDITOS;
        private decimal mvarVL_AJ_CREDITOS;
        private decimal mvarVL_TOT_AJ_CREDITOS;
        private decimal mvarVL_ESTORNOS_DEB;
        private decimal mvarVL_SLD_CREDOR_ANT;
        private decimal mvarVL_SLD_APURADO;
        private decimal mvarVL_TOT_DED;
        private decimal mvarVL_ICMS_RECOLHER;
        private decimal mvarVL_SLD_CREDOR_TRANSPORTAR;
        private decimal mvarDEB_ESP;
        private List<Registro_E111> mvarRegistros_E111;

        public Registro_E110()
        {
            mvarREG = "E110";
            mvarRegistros_E111 = new List<Registro_E111>();
        }

        /// <summary>
        /// Unlike the parents' read-only lists, this list has a setter, so a caller can replace it,
        /// even with null. Code that walks it can't assume the constructor's list is still the one
        /// in place.
        /// </summary>
        public List<Registro_E111> Registros_E111
        {
            get { return mvarRegistros_E111; }
            set { mvarRegistros_E111 = value; }
        }

        public decimal VL_TOT_DEBITOS
        {
            set { mvarVL_TOT_DEBITOS = value; }
        }

        public decimal VL_AJ_DEBITOS
        {
            set { mvarVL_AJ_DEBITOS = value; }
        }

        public decimal VL_TOT_AJ_DEBITOS
        {
            set { mvarVL_TOT_AJ_DEBITOS = value; }
        }

        public decimal VL_ESTORNOS_CRED
        {
            set { mvarVL_ESTORNOS_CRED = value; }
        }

        public decimal VL_TOT_CREDITOS
        {
            set { mvarVL_TOT_CREDITOS = value; }
        }

        public decimal VL_AJ_CREDITOS
        {
            set { mvarVL_AJ_CREDITOS = value; }
        }

        public decimal VL_TOT_AJ_CREDITOS
        {
            set { mvarVL_TOT_AJ_CREDITOS = value; }
        }

        public decimal VL_ESTORNOS_DEB
        {
            set { mvarVL_ESTORNOS_DEB = value; }
        }

        public decimal VL_SLD_CREDOR_ANT
        {
            set { mvarVL_SLD_CREDOR_ANT = value; }
        }

        public decimal VL_SLD_APURADO
        {
            set { mvarVL_SLD_APURADO = value; }
        }

        public decimal VL_TOT_DED
        {
            set { mvarVL_TOT_DED = value; }
        }

        public decimal VL_ICMS_RECOLHER
        {
            set { mvarVL_ICMS_RECOLHER = value; }
        }

        public decimal VL_SLD_CREDOR_TRANSPORTAR
        {
            set { mvarVL_SLD_CREDOR_TRANSPORTAR = value; }
        }

        public decimal DEB_ESP
        {
            set { mvarDEB_ESP = value; }
        }

        public override string ToString()
        {
            // Each amount goes through Formatar_Numero with 2, false and "pt-BR". Reordering these
            // concatenations would move fields out of their layout positions. This line is not
            // passed to Remover_Acentos.
            return "|" + mvarREG + "|" +
                            CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_TOT_DEBITOS, 2, false, "pt-BR") + "|" + 
                            CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_AJ_DEBITOS, 2, false, "pt-BR") + "|" + 
                            CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_TOT_AJ_DEBITOS, 2, false, "pt-BR") + "|" + 
                            CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_ESTORNOS_CRED, 2, false, "pt-BR") + "|" + 
                            CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_TOT_CREDITOS, 2, false, "pt-BR") + "|" + 
                            CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_AJ_CREDITOS, 2, false, "pt-BR") + "|" + 
                            CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_TOT_AJ_CREDITOS, 2, false, "pt-BR") + "|" + 
                            CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_ESTORNOS_DEB, 2, false, "pt-BR") + "|" + 
                            CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_SLD_CREDOR_ANT, 2, false, "pt-BR") + "|" + 
                            CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_SLD_APURADO, 2, false, "pt-BR") + "|" +
                            CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_TOT_DED, 2, false, "pt-BR") + "|" + 
                            CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_ICMS_RECOLHER, 2, false, "pt-BR") + "|" + 
                            CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_SLD_CREDOR_TRANSPORTAR, 2, false, "pt-BR") + "|" +
                            CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarDEB_ESP, 2, false, "pt-BR") + "|";
        }
    }

    /// <summary>
    /// Adjustment line whose properties can all be read back, unlike most record classes here. It
    /// owns a list of E113 document lines that callers can replace through the setter.
    /// </summary>
    public class Registro_E111
    {
        private string mvarREG;
        private string mvarCOD_AJ_APUR;
        private string mvarDESCR_COMPL_AJ;
        private decimal mvarVL_AJ_APUR;
        private List<Registro_E113> mvarRegistros_E113;

        public Registro_E111()
        {
            mvarRegistros_E113 = new List<Registro_E113>();
            mvarREG = "E111";
        }

        public List<Registro_E113> Registros_E113
        {
            get { return mvarRegistros_E113; }
            set { mvarRegistros_E113 = value; }
        }
        public string COD_AJ_APUR
        {
            get { return mvarCOD_AJ_APUR; }
            // Stored as given, with no trimming or length check.
            set { mvarCOD_AJ_APUR = value; }
        }

        public string DESCR_COMPL_AJ
        {
            get { return mvarDESCR_COMPL_AJ; }
            // The value passes through Remover_Caracter_Especial when set, so the getter returns
            // the processed text, not what the caller supplied.
            set { mvarDESCR_COMPL_AJ = CALTARIX.Funcoes.Texto.Remover_Caracter_Especial(value); }
        }

        public decimal VL_AJ_APUR
        {
            // An unset amount stays zero, and ToString passes it to Formatar_Numero with the same
            // arguments as every other amount.
            get { return mvarVL_AJ_APUR; }
            set { mvarVL_AJ_APUR = value; }
        }

        public override string ToString()
        {
            return "|" + mvarREG + "|" +
                            mvarCOD_AJ_APUR + "|" +
                            mvarDESCR_COMPL_AJ + "|" + 
                            CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_AJ_APUR, 2, false, "pt-BR") + "|";
        }
    }

    /// <summary>
    /// Document line linked to an adjustment. Its fields use the my prefix instead of mvar, and no
    /// setter trims or validates its input. CHV_DOCe and DT_DOC are write-only; the other
    /// properties can be read back.
    /// </summary>
    public class Registro_E113
    {
        private string myREG;
        private string myCOD_PART;
        private string myCOD_MOD;
        private string mySER;
        private string mySUB;
        private int myNUM_DOC;
        private string myDT_DOC;
        private string myCOD_ITEM;
        private decimal myVL_AJ_ITEM;
        private string myCHV_DOCe;

        public Registro_E113()
        {
            myREG = "E113";
        }

        public string CHV_DOCe
        {
            // Stored exactly as given; an unset key prints as an empty last field.
            set { myCHV_DOCe = value; }
        }

        public decimal VL_AJ_ITEM
        {
            get { return myVL_AJ_ITEM; }
            set { myVL_AJ_ITEM = value; }
        }

        public string COD_ITEM
        {
            get { return myCOD_ITEM; }
            set { myCOD_ITEM = value; }
        }

        public DateTime DT_DOC
        {
            // Formatted as ddMMyyyy when set; the original DateTime is not kept and there is no
            // getter.
            set { myDT_DOC = value.ToString("ddMMyyyy"); }
        }

        public int NUM_DOC
        {
            get { return myNUM_DOC; }
            set { myNUM_DOC = value; }
        }

        public string SUB
        {
            get { return mySUB; }
            set { mySUB = value; }
        }

        public string SER
        {
            get { return mySER; }
            set { mySER = value; }
        }

        public string COD_MOD
        {
            get { return myCOD_MOD; }
            set { myCOD_MOD = value; }
        }

        public string COD_PART
        {
            get { return myCOD_PART; }
            set { myCOD_PART = value; }
        }

        public override string ToString()
        {
            // NUM_DOC prints as a plain int, so it shows 0 when unset, while unset string fields
            // print empty. The fields appear in the order REG, COD_PART, COD_MOD, SER, SUB,
            // NUM_DOC, DT_DOC, COD_ITEM, VL_AJ_ITEM, CHV_DOCe.
            return "|" + myREG + "|" +
                            myCOD_PART + "|" + 
                            myCOD_MOD + "|" +
                            mySER + "|" +
                            mySUB + "|" +
                            myNUM_DOC.ToString() + "|" +
                            myDT_DOC + "|" + 
                            myCOD_ITEM + "|" + 
                            CALTARIX.Funcoes.Numeros.Formatar_Numero(myVL_AJ_ITEM, 2, false, "pt-BR") + "|" + 
                            myCHV_DOCe + "|";
        }
    }

    /// <summary>
    /// Per-UF period line that owns one E210, created in the constructor and exposed read-only.
    /// </summary>
    public class Registro_E200
    {
        private string mvarREG;
        private string mvarUF;
        private string mvarDT_INI;
        private string mvarDT_FIN;
        private Registro_E210 mvarRegistro_E210;

        public Registro_E200()
        {
            mvarREG = "E200";
            mvarRegistro_E210 = new Registro_E210();
        }

        public Registro_E210 Registro_E210
        {
            get { return mvarRegistro_E210; }
        }

        public string UF
        {
            set
            {
                // Normalization comes before validation, so " sp " is checked and stored as "SP".
                // A rejected value throws and keeps the previous UF. A null value throws
                // NullReferenceException at Trim.
                value = value.Trim().ToUpper();
                if (!Util.Is_UF_Valida(value))
                    throw new Exception("UF Inválida");

                mvarUF = value;
            }
        }

        public DateTime DT_INI
        {
            set { mvarDT_INI = value.ToString("ddMMyyyy"); }
        }

        public DateTime DT_FIN
        {
            set { mvarDT_FIN = value.ToString("ddMMyyyy"); }
        }

        public override string ToString()
        {
            return "|" + mvarREG + "|" +
                            mvarUF + "|" +
                            mvarDT_INI + "|" + 
                            mvarDT_FIN + "|";
        }
    }

    /// <summary>
    /// ST totals line with thirteen write-only amounts. It also holds a list of E220 entries that
    /// callers can replace, and it computes its movement indicator from two of its amounts.
    /// </summary>
    public class Registro_E210
    {
        private string mvarREG;
        private decimal mvarVL_SLD_CRED_ANT_ST;
        private decimal mvarVL_DEVOL_ST;
        private decimal mvarVL_RESSARC_ST;
        private decimal mvarVL_OUT_CRED_ST;
        private decimal mvarVL_AJ_CREDITOS_ST;
        private decimal mvarVL_RETENÇAO_ST;
        private decimal mvarVL_OUT_DEB_ST;
        private decimal mvarVL_AJ_DEBITOS_ST;
        private decimal mvarVL_SLD_DEV_ANT_ST;
        private decimal mvarVL_DEDUÇÕES_ST;
        private decimal mvarVL_ICMS_RECOL_ST;
        private decimal mvarVL_SLD_CRED_ST_TRANSPORTAR;
        private decimal mvarDEB_ESP_ST;
        private Util.eIND_MOV_ST mvarIND_MOV_ST;
        private List<Registro_E220> mvarRegistros_E220;

        public Registro_E210()
        {
            mvarRegistros_E220 = new List<Registro_E220>();
            mvarREG = "E210";
        }

        public List<Registro_E220> Registros_E220
        {
            get { return mvarRegistros_E220; }
            // This list has a setter like the one in E110, so it can be replaced, even with null.
            set { mvarRegistros_E220 = value; }
        }

        public Util.eIND_MOV_ST IND_MOV_ST
        {
            get
            {
                // Only VL_RETENÇAO_ST and VL_DEVOL_ST are tested, each with > 0, so zero or
                // negative values count as no movement. For example, retention 0 and returns 15.00
                // give Com_Operacoes_de_ST, while both at 0 give Sem_Operacoes_Com_ST even when
                // other ST amounts are set. The | operator evaluates both comparisons.
                if ((mvarVL_RETENÇAO_ST > 0) |
                    (mvarVL_DEVOL_ST > 0))
                    return Util.eIND_MOV_ST.Com_Operacoes_de_ST;
                else
                    return Util.eIND_MOV_ST.Sem_Operacoes_Com_ST;
            }
        }

        public decimal VL_SLD_CRED_ANT_ST
        {
            set { mvarVL_SLD_CRED_ANT_ST = value; }
        }

        /// <summary>
        /// Besides being printed, this amount is one of the two inputs to IND_MOV_ST.
        /// </summary>
        public decimal VL_DEVOL_ST
        {
            set { mvarVL_DEVOL_ST = value; }
        }

        public decimal VL_RESSARC_ST
        {
            set { mvarVL_RESSARC_ST = value; }
        }

        public decimal VL_OUT_CRED_ST
        {
            set { mvarVL_OUT_CRED_ST = value; }
        }

        public decimal VL_AJ_CREDITOS_ST
        {
            set { mvarVL_AJ_CREDITOS_ST = value; }
        }

        /// <summary>
        /// Besides being printed, this amount is one of the two inputs to IND_MOV_ST.
        /// </summary>
        public decimal VL_RETENÇAO_ST
        {
            set { mvarVL_RETENÇAO_ST = value; }
        }

        public decimal VL_OUT_DEB_ST
        {
            set { mvarVL_OUT_DEB_ST = value; }
        }

        public decimal VL_AJ_DEBITOS_ST
        {
            set { mvarVL_AJ_DEBITOS_ST = value; }
        }

        public decimal VL_SLD_DEV_ANT_ST
        {
            set { mvarVL_SLD_DEV_ANT_ST = value; }
        }

        public decimal VL_DEDUÇÕES_ST
        {
            set { mvarVL_DEDUÇÕES_ST = value; }
        }

        public decimal VL_ICMS_RECOL_ST
        {
            set { mvarVL_ICMS_RECOL_ST = value; }
        }

        public decimal VL_SLD_CRED_ST_TRANSPORTAR
        {
            set { mvarVL_SLD_CRED_ST_TRANSPORTAR = value; }
        }

        public decimal DEB_ESP_ST
        {
            set { mvarDEB_ESP_ST = value; }
        }
 
        public override string ToString()
        {
            // IND_MOV_ST is computed while the line is built, so VL_RETENÇAO_ST and VL_DEVOL_ST
            // must be set before ToString is called. It prints as one digit ahead of the thirteen
            // amounts, which follow in declaration order through Formatar_Numero.
            return "|" + mvarREG + "|" + 
                            Convert.ToInt16(IND_MOV_ST).ToString("0") + "|" +
                            CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_SLD_CRED_ANT_ST, 2, false, "pt-BR") + "|" + 
                            CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_DEVOL_ST, 2, false, "pt-BR") + "|" + 
                            CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_RESSARC_ST, 2, false, "pt-BR") + "|" + 
                            CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_OUT_CRED_ST, 2, false, "pt-BR") + "|" +
                            CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_AJ_CREDITOS_ST, 2, false, "pt-BR") + "|" + 
                            CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_RETENÇAO_ST, 2, false, "pt-BR") + "|" + 
                            CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_OUT_DEB_ST, 2, false, "pt-BR") + "|" + 
                            CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_AJ_DEBITOS_ST, 2, false, "pt-BR") + "|" +
                            CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_SLD_DEV_ANT_ST, 2, false, "pt-BR") + "|" +
                            CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_DEDUÇÕES_ST, 2, false, "pt-BR") + "|" + 
                            CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_ICMS_RECOL_ST, 2, false, "pt-BR") + "|" + 
                            CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarVL_SLD_CRED_ST_TRANSPORTAR, 2, false, "pt-BR") + "|" + 
                            CALTARIX.Funcoes.Numeros.Formatar_Numero(mvarDEB_ESP_ST, 2, false, "pt-BR") + "|";
        }
    }
}
