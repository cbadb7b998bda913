/*
 * Holds the header fields of one C100 document record and its child record lists, and renders the
 * header as one pipe-delimited line. Callers fill the fields through mostly write-only properties,
 * some of which trim, validate or reformat the input. They add children to the six lists exposed
 * by the Registros_ properties. ToString writes only the C100 fields and never reads the child
 * lists, so children reach the output only if the caller serializes them itself. Fields never set
 * keep their defaults: null strings print as empty fields, and decimals and enums print as zero.
 */
using System;
using System.Collections.Generic;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_C100
    {
        /// <summary>
        /// Record type tag, fixed to "C100" by the constructor and always printed as the first
        /// field.
        /// </summary>
        string mvarREG;
        Util.eIND_OPER mvarIND_OPER;
        Util.eIND_EMIT mvarIND_EMIT;
        string mvarCOD_PART;
        string mvarCOD_MOD;
        Util.eCOD_SIT mvarCOD_SIT;
        string mvarSER;
        long mvarNUM_DOC;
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

        /// <summary>
        /// The child lists are created once in the constructor and never replaced, so a list
        /// reference taken from a Registros_ property stays valid for the life of the object.
        /// </summary>
        List<Registro_C110> mvarRegistros_C110;
        List<Registro_C112> mvarRegistros_C112;
        List<Registro_C113> mvarRegistros_C113;
        List<Registro_C140> mvarRegistros_C140;
        List<Registro_C170> mvarRegistros_C170;
        List<Registro_C190> mvarRegistros_C190;

        public Registro_C100()
        {
            mvarREG = "C100";

            mvarRegistros_C110 = new List<Registro_C110>();
            mvarRegistros_C112 = new List<Registro_C112>();
            mvarRegistros_C113 = new List<Registro_C113>();
            mvarRegistros_C140 = new List<Registro_C140>();
            mvarRegistros_C170 = new List<Registro_C170>();
            mvarRegistros_C190 = new List<Registro_C190>();
        }

        public Util.eIND_OPER IND_OPER { set { mvarIND_OPER = value; } }
        public Util.eIND_EMIT IND_EMIT { set { mvarIND_EMIT = value; } }

        public string COD_PART
        {
            get { return mvarCOD_PART; }

            set
            {
                // Trim runs before the length check, so surrounding spaces don't count toward the
                // 60-character limit; a null value throws NullReferenceException here instead of
                // the length Exception.
                value = value.Trim();
                if (value.Length > 60) { throw new Exception("Tamanho máximo 60 caracteres"); }
                mvarCOD_PART = value;
            }
        }

        public string COD_MOD
        {
            set { mvarCOD_MOD = value; }
        }

        public Util.eCOD_SIT COD_SIT { set { mvarCOD_SIT = value; } }

        public string SER
        {
            set
            {
                // The trimmed value goes through Funcoes.Texto.Pegar_Direita with 3 before the
                // length check below, and any result longer than 3 characters still throws.
                value = CALTARIX.Funcoes.Texto.Pegar_Direita(value.Trim(), 3);
                if (value.Length > 3) { throw new Exception("Tamanho deve ser 3 caracteres"); }
                mvarSER = value;
            }
        }
        public Int64 NUM_DOC { set { mvarNUM_DOC = value; } }
        public string CHV_NFE
        {
            set
            {
                // The key is only trimmed; no length or content check is made.
                value = value.Trim();
                mvarCHV_NFE = value;
            }
        }
        /// <summary>
        /// The date is stored already formatted as day, month and four-digit year with no
        /// separators, and the DateTime itself is not kept.
        /// </summary>
        public DateTime DT_DOC { set { mvarDT_DOC = value.ToString("ddMMyyyy"); } }

        public DateTime DT_E_S
        {
            set
            {
                // DateTime.MinValue is stored as an empty string, so the field prints as nothing
                // between its pipes; DT_DOC has no such case and formats every value it gets.
                if (value == DateTime.MinValue) { mvarDT_E_S = string.Empty; return; }
                mvarDT_E_S = value.ToString("ddMMyyyy");
            }
        }

        public decimal VL_DOC { set { mvarVL_DOC = value; } }

        public Util.eIND_PGTO IND_PGTO { set { mvarIND_PGTO = value; } }

        public decimal VL_DESC { set { mvarVL_DESC = value; } }

        public decimal VL_ABAT_NT { set { mvarVL_ABAT_NT = value; } }

        public decimal VL_MERC
        {
            get { return mvarVL_MERC; }

            set { mvarVL_MERC = value; }
        }

        public Util.eIND_FRT IND_FRT { set { mvarIND_FRT = value; } }

        public decimal VL_FRT   { set { mvarVL_FRT = value; } }

        public decimal VL_SEG   { set { mvarVL_SEG = value; } }

        public decimal VL_OUT_DA    { set { mvarVL_OUT_DA = value; } }

        public decimal VL_BC_ICMS   { set { mvarVL_BC_ICMS = value; } }

        public decimal VL_ICMS  { set { mvarVL_ICMS = value; } }

        public decimal VL_BC_ICMS_ST    { set { mvarVL_BC_ICMS_ST = value; } }

        public decimal VL_ICMS_ST   { set { mvarVL_ICMS_ST = value; } }

        public decimal VL_IPI   { set { mvarVL_IPI = value; } }

        public decimal VL_PIS   { set { mvarVL_PIS = value; } }

        public decimal VL_COFINS    { set { mvarVL_COFINS = value; } }

        public decimal VL_PIS_ST    { set { mvarVL_PIS_ST = value; } }

        public decimal VL_COFINS_ST { set { mvarVL_COFINS_ST = value; } }

        /// <summary>
        /// Each getter returns the live list, so callers add children directly to it.
        /// </summary>
        public List<Registro_C110> Registros_C110 { get { return mvarRegistros_C110; } }
        public List<Registro_C112> Registros_C112 { get { return mvarRegistros_C112; } }
        public List<Registro_C113> Registros_C113 { get { return mvarRegistros_C113; } }
        public List<Registro_C140> Registros_C140 { get { return mvarRegistros_C140; } }
        public List<Registro_C170> Registros_C170 { get { return mvarRegistros_C170; } }
        public List<Registro_C190> Registros_C190 { get { return mvarRegistros_C190; } }


        public override string ToString()
        {
            string lstrLinha = "";

            // The line starts as "|C100|", and every later field is followed by its own pipe, so
            // the result both begins and ends with "|".
            lstrLinha = "|" + mvarREG + "|";
            // Enum fields are written as their numeric value; the "0" format adds no padding.
            lstrLinha += Convert.ToInt16(mvarIND_OPER).ToString("0") + "|";
            lstrLinha += Convert.ToInt16(mvarIND_EMIT).ToString("0") + "|";
            lstrLinha += mvarCOD_PART + "|";
            lstrLinha += mvarCOD_MOD + "|";
            // COD_SIT is padded to two digits, so a value of 8 prints as "08".
            lstrLinha += Convert.ToInt16(mvarCOD_SIT).ToString("00") + "|";
            lstrLinha += mvarSER + "|";
            lstrLinha += mvarNUM_DOC.ToString() + "|";
            lstrLinha += mvarCHV_NFE + "|";
            lstrLinha += mvarDT_DOC + "|";
            lstrLinha += mvarDT_E_S + "|";
            // Every decimal of this record goes through the same Funcoes.Numeros.Formatar_Numero
            // call with 2 and false.
            lstrLinha += Funcoes.Numeros.Formatar_Numero(mvarVL_DOC, 2, false) + "|";
            lstrLinha += Convert.ToInt16(mvarIND_PGTO).ToString("0") + "|";
            lstrLinha += Funcoes.Numeros.Formatar_Numero(mvarVL_DESC, 2, false) + "|";
            lstrLinha += Funcoes.Numeros.Formatar_Numero(mvarVL_ABAT_NT, 2, false) + "|";
            lstrLinha += Funcoes.Numeros.Formatar_Numero(mvarVL_MERC, 2, false) + "|";
            lstrLinha += Convert.ToInt16(mvarIND_FRT).ToString("0") + "|";
            lstrLinha += Funcoes.Numeros.Formatar_Numero(mvarVL_FRT, 2, false) + "|";
            lstrLinha += Funcoes.Numeros.Formatar_Numero(mvarVL_SEG, 2, false) + "|";
            lstrLinha += Funcoes.Numeros.Formatar_Numero(mvarVL_OUT_DA, 2, false) + "|";
            lstrLinha += Funcoes.Numeros.Formatar_Numero(mvarVL_BC_ICMS, 2, false) + "|";
            lstrLinha += Funcoes.Numeros.Formatar_Numero(mvarVL_ICMS, 2, false) + "|";
            lstrLinha += Funcoes.Numeros.Formatar_Numero(mvarVL_BC_ICMS_ST, 2, false) + "|";
            lstrLinha += Funcoes.Numeros.Formatar_Numero(mvarVL_ICMS_ST, 2, false) + "|";
            lstrLinha += Funcoes.Numeros.Formatar_Numero(mvarVL_IPI, 2, false) + "|";
            lstrLinha += Funcoes.Numeros.Formatar_Numero(mvarVL_PIS, 2, false) + "|";
            lstrLinha += Funcoes.Numeros.Formatar_Numero(mvarVL_COFINS, 2, false) + "|";
            lstrLinha += Funcoes.Numeros.Formatar_Numero(mvarVL_PIS_ST, 2, false) + "|";
            lstrLinha += Funcoes.Numeros.Formatar_Numero(mvarVL_COFINS_ST, 2, false) + "|";

            // Unlike the child records in this namespace, this line is returned without passing
            // through Funcoes.Texto.Remover_Acentos.
            return lstrLinha;
        }

    }
}
