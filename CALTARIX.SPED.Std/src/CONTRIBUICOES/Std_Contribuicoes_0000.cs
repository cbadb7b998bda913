/*
 * Models the opening records of a pipe-delimited contribution bookkeeping file as an object tree.
 * Registro_0000 holds the header fields and creates one object for each block opening and closing
 * register. Registro_0001 owns the lists of block-0 detail records, and Registro_0100 and
 * Registro_0110 are two of those details. Setters validate and normalise input as it arrives and
 * throw a plain Exception with a Portuguese message, so bad values are rejected at assignment
 * rather than at output. Each class renders itself as one line through ToString, starting and
 * ending with "|" with fields in a fixed order. Some setters depend on earlier ones:
 * NUM_REC_ANTERIOR reads TIPO_ESCRIT, so that must be set first.
 */
using System;
using System.Collections.Generic;
using CALTARIX.Funcoes;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    /// <summary>
    /// Header record. Most scalar fields are write-only and leave the object only through ToString,
    /// while the child registers are exposed read-only so callers fill them in place.
    /// </summary>
    public class Registro_0000
    {
        private string mvarREG;
        private string mvarCOD_VER;
        private eTIPO_ESCRIT mvarTIPO_ESCRIT;
        /// <summary>
        /// Starts as _Nao_Preenchido, so ToString writes an empty field until a real situation is
        /// assigned.
        /// </summary>
        private eIND_SIT_ESP mvarIND_SIT_ESP;
        /// <summary>
        /// Holds either the empty string or a trimmed 41-character receipt, and the receipt is only
        /// accepted while TIPO_ESCRIT is Retificadora.
        /// </summary>
        private string mvarNUM_REC_ANTERIOR;
        /// <summary>
        /// Both dates are kept as text that is already formatted, so ToString can append them
        /// without converting.
        /// </summary>
        private string mvarDT_INI;
        private string mvarDT_FIN;
        private string mvarNOME;
        private string mvarCNPJ;
        private string mvarUF;
        private string mvarCOD_MUN;
        private string mvarSUFRAMA;
        private eIND_NAT_PJ mvarIND_NAT_PJ;
        private eIND_ATIV mvarIND_ATIV;
        private Registro_0001 mvarRegistro_0001;
        private Registro_A001 mvarRegistro_A001;
        private Registro_A990 mvarRegistro_A990;
        private Registro_C001 mvarRegistro_C001;
        private Registro_C990 mvarRegistro_C990;
        private Registro_D001 mvarRegistro_D001;
        private Registro_D990 mvarRegistro_D990;
        private Registro_F001 mvarRegistro_F001;
        private Registro_F990 mvarRegistro_F990;
        private Registro_M001 mvarRegistro_M001;
        private Registro_M990 mvarRegistro_M990;
        private Registro_1001 mvarRegistro_1001;
        private Registro_1990 mvarRegistro_1990;
        private Registro_9001 mvarRegistro_9001;
        private Registro_9990 mvarRegistro_9990;

        /// <summary>
        /// Written as its integer value in the third field. With no assignment the field keeps the
        /// default 0, which is Original.
        /// </summary>
        public enum eTIPO_ESCRIT { Original = 0, Retificadora = 1 }
        /// <summary>
        /// -1 is an internal "not filled" marker; ToString turns it into an empty field instead of
        /// printing a number.
        /// </summary>
        public enum eIND_SIT_ESP { _Nao_Preenchido = -1, Abertura = 0, Cisao = 1, Fusao = 2, Incorporacao = 3, Encerramento = 4 }
        /// <summary>
        /// Written with two digits, so Sociedade_Cooperativa (1) becomes "01".
        /// </summary>
        public enum eIND_NAT_PJ
        {
            Sociedade_Empresaria_Em_Geral = 0,
            Sociedade_Cooperativa = 1,
            Entidade_Sujeita_PIS_Exclusivamente_Baseado_Folha_Salarios = 2
        }

        /// <summary>
        /// The numbering skips 5 to 8, and Outros prints as "9". Comercio shares the value 2, so it
        /// prints the same "2" as Atividade_Comercio.
        /// </summary>
        public enum eIND_ATIV
        {
            Industrial_ou_Equiparado_Industrial = 0,
            Prestador_Servicos = 1,
            Atividade_Comercio = 2,
            Atividade_Financeira = 3,
            Atividade_Imobiliaria = 4,
            Outros = 9,
            // The names 030 SPED/EFD_CONTRIBUICOES/CONTRIBUICOES.cs uses for the same values.
            Comercio = Atividade_Comercio
        }

        /// <summary>
        /// Every child register is created here and never replaced, so the getters below never
        /// return null and callers can add to them without checking. COD_VER is fixed to "006".
        /// </summary>
        public Registro_0000()
        {
            mvarREG = "0000";
            mvarCOD_VER = "006";
            mvarIND_SIT_ESP = eIND_SIT_ESP._Nao_Preenchido;
            mvarRegistro_0001 = new Registro_0001();
            mvarRegistro_A001 = new Registro_A001();
            mvarRegistro_A990 = new Registro_A990();
            mvarRegistro_C001 = new Registro_C001();
            mvarRegistro_C990 = new Registro_C990();
            mvarRegistro_D001 = new Registro_D001();
            mvarRegistro_D990 = new Registro_D990();
            mvarRegistro_F001 = new Registro_F001();
            mvarRegistro_F990 = new Registro_F990();
            mvarRegistro_M001 = new Registro_M001();
            mvarRegistro_M990 = new Registro_M990();
            mvarRegistro_1001 = new Registro_1001();
            mvarRegistro_1990 = new Registro_1990();
            mvarRegistro_9001 = new Registro_9001();
            mvarRegistro_9990 = new Registro_9990();
        }
        
        /// <summary>
        /// Write-only. When a receipt number is needed, set this first, because the
        /// NUM_REC_ANTERIOR setter reads it.
        /// </summary>
        public eTIPO_ESCRIT TIPO_ESCRIT
        {
            set
            {
                mvarTIPO_ESCRIT = value;
            }
        }

        public eIND_SIT_ESP IND_SIT_ESP
        {
            set
            {
                mvarIND_SIT_ESP = value;
            }
        }

        public string NUM_REC_ANTERIOR
        {
            get
            {
                return mvarNUM_REC_ANTERIOR;
            }
            set
            {
                // Only the exact empty string clears the field. A whitespace-only value goes on to
                // the length check and throws, because it trims to 0 characters.
                if (value != string.Empty)
                {
                    if (value.Trim().Length != 41)
                    {
                        throw new Exception("Número do Recibo da Escrituração anterior deve possuir 41 caracteres");
                    }
                    else
                    {
                        // This runs after the length check, so a correctly sized receipt is still
                        // refused while TIPO_ESCRIT is Original, including when TIPO_ESCRIT was
                        // never set.
                        if (mvarTIPO_ESCRIT != eTIPO_ESCRIT.Retificadora)
                        {
                            throw new Exception("Número do Recibo da Escrituração anterior a ser retificada é utilizado quando TIPO_ESCRIT for igual a 1");
                        }
                        else
                        {
                            mvarNUM_REC_ANTERIOR = value.Trim();
                        }
                    }
                }
                else
                {
                    mvarNUM_REC_ANTERIOR = string.Empty;
                }
            }
        }

        /// <summary>
        /// The custom format "ddMMyyyy" gives a two-digit day, a two-digit month and a four-digit
        /// year with no separators.
        /// </summary>
        public DateTime DT_INI
        {
            set
            {
                mvarDT_INI = value.ToString("ddMMyyyy");
            }
        }

        public DateTime DT_FIN
        {
            set
            {
                mvarDT_FIN = value.ToString("ddMMyyyy");
            }
        }

        public string NOME
        {
            get
            {
                return mvarNOME;
            }
            set
            {
                // Length is measured after trimming, so surrounding spaces neither count toward
                // the 100-character limit nor get stored.
                if (value.Trim().Length > 100)
                {
                    throw new Exception("Tamanho máximo de 100 caracteres");
                }
                else
                {
                    mvarNOME = value.Trim();
                }
            }
        }

        public string CNPJ
        {
            get
            {
                return mvarCNPJ;
            }
            set
            {
                // Validation runs on the raw input. What is stored is the Limpar_CNPJ_CPF result,
                // which ToString passes through Limpar_CNPJ_CPF again.
                if (!CALTARIX.Funcoes.Documentos.Eh_CNPJ_Valido(value))
                {
                    throw new Exception("CNPJ Inválido");
                }
                else
                {
                    mvarCNPJ = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(value);
                }
            }
        }

        public string UF
        {
            get
            {
                return mvarUF;
            }
            set
            {
                // The value is normalised before validation, so a padded lower-case input such as
                // " xy " is checked and stored as "XY".
                value = value.Trim().ToUpper();
                if (!Util.Is_UF_Valida(value))
                {
                    throw new Exception("UF Inválida");
                }
                else
                {
                    mvarUF = value;
                }
            }
        }

        public string COD_MUN
        {
            get
            {
                return mvarCOD_MUN;
            }
            set
            {
                // Only the Pegar_Numeros result is checked and stored, so the 7-character rule
                // applies to that output rather than to the raw input.
                value = CALTARIX.Funcoes.Texto.Pegar_Numeros(value.Trim());
                if (value.Length != 7)
                {
                    throw new Exception("Código de município inválido");
                }
                else
                {
                    mvarCOD_MUN = value;
                }
            }
        }

        public string SUFRAMA
        {
            get
            {
                return mvarSUFRAMA;
            }
            set
            {
                value = value.Trim();
                // An empty value is allowed and leaves the field blank on output. Otherwise
                // exactly 9 trimmed characters are required, so an 8- or 10-character value
                // throws.
                if (value.Length != 0 & value.Length != 9)
                {
                    throw new Exception("Inscrição SUFRAMA inválida");
                }
                else
                {
                    mvarSUFRAMA = value;
                }
            }
        }

        public eIND_NAT_PJ IND_NAT_PJ
        {
            set
            {
                mvarIND_NAT_PJ = value;
            }
        }

        public eIND_ATIV IND_ATIV
        {
            set
            {
                mvarIND_ATIV = value;
            }
        }

        /// <summary>
        /// The child registers have no setters. Callers work on the instances the constructor
        /// created.
        /// </summary>
        public Registro_0001 Registro_0001
        {
            get
            {
                return mvarRegistro_0001;
            }
        }

        public Registro_C001 Registro_C001
        {
            get
            {
                return mvarRegistro_C001;
            }
        }

        public Registro_A001 Registro_A001
        {
            get
            {
                return mvarRegistro_A001;
            }
        }

        public Registro_D001 Registro_D001
        {
            get
            {
                return mvarRegistro_D001;
            }
        }

        public Registro_F001 Registro_F001
        {
            get
            {
                return mvarRegistro_F001;
            }
        }

        public Registro_M001 Registro_M001
        {
            get
            {
                return mvarRegistro_M001;
            }
        }

        public Registro_1001 Registro_1001
        {
            get
            {
                return mvarRegistro_1001;
            }
        }

        public Registro_9001 Registro_9001
        {
            get
            {
                return mvarRegistro_9001;
            }
        }

        /// <summary>
        /// Builds the line field by field in a fixed order. Unset strings concatenate as empty
        /// fields, since adding a null string adds nothing.
        /// </summary>
        public override string ToString()
        {
            string sRetorno = "|";
            sRetorno = sRetorno + mvarREG + "|";
            sRetorno = sRetorno + mvarCOD_VER + "|";
            // Enum fields are written as their integer values, so Retificadora gives "1".
            sRetorno = sRetorno + Convert.ToInt16(mvarTIPO_ESCRIT).ToString("0") + "|";
            // Either branch appends exactly one separator, so the unfilled marker -1 yields an
            // empty field and the line keeps the same field count.
            if (mvarIND_SIT_ESP != eIND_SIT_ESP._Nao_Preenchido)
            {
                sRetorno = sRetorno + Convert.ToInt16(mvarIND_SIT_ESP).ToString("0") + "|";
            }
            else
            {
                sRetorno = sRetorno + "|";
            }
            sRetorno = sRetorno + mvarNUM_REC_ANTERIOR + "|";
            sRetorno = sRetorno + mvarDT_INI + "|";
            sRetorno = sRetorno + mvarDT_FIN + "|";
            sRetorno = sRetorno + mvarNOME + "|";
            sRetorno = sRetorno + CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(mvarCNPJ) + "|";
            sRetorno = sRetorno + mvarUF + "|";
            sRetorno = sRetorno + mvarCOD_MUN + "|";
            sRetorno = sRetorno + mvarSUFRAMA + "|";
            // Format "00" pads to two digits, unlike the single-digit format used for the other
            // enums. Entidade_Sujeita_PIS_Exclusivamente_Baseado_Folha_Salarios (2) prints "02".
            sRetorno = sRetorno + Convert.ToInt16(mvarIND_NAT_PJ).ToString("00") + "|";
            sRetorno = sRetorno + Convert.ToInt16(mvarIND_ATIV).ToString("0") + "|";
            // Remover_Acentos is applied to the finished line, so it covers every field at once,
            // including NOME.
            return Texto.Remover_Acentos(sRetorno);
        }
    }

    /// <summary>
    /// Opening record of block 0 and container for its detail records. It holds single 0110, 0111
    /// and 0120 objects and lists for the rest, all created in the constructor and returned by
    /// reference so callers add to them directly.
    /// </summary>
    public class Registro_0001
    {
        private string mvarREG;
        private List<Registro_0100> mvarRegistros_0100;
        private Registro_0110 mvarRegistro_0110;
        private Registro_0111 mvarRegistro_0111;
        private Registro_0120 mvarRegistro_0120;
        private List<Registro_0140> mvarRegistros_0140;
        private List<Registro_0145> mvarRegistros_0145;
        private List<Registro_0150> mvarRegistros_0150;
        private List<Registro_0190> mvarRegistros_0190;
        private List<Registro_0200> mvarRegistros_0200;
        private List<Registro_0400> mvarRegistros_0400;
        private List<Registro_0450> mvarRegistros_0450;
        private List<Registro_0500> mvarRegistros_0500;

        public Registro_0001()
        {
            mvarREG = "0001";
            mvarRegistros_0100 = new List<Registro_0100>();
            mvarRegistro_0110 = new Registro_0110();
            mvarRegistro_0111 = new Registro_0111();
            mvarRegistro_0120 = new Registro_0120();
            mvarRegistros_0140 = new List<Registro_0140>();
            mvarRegistros_0145 = new List<Registro_0145>();
            mvarRegistros_0150 = new List<Registro_0150>();
            mvarRegistros_0190 = new List<Registro_0190>();
            mvarRegistros_0200 = new List<Registro_0200>();
            mvarRegistros_0400 = new List<Registro_0400>();
            mvarRegistros_0450 = new List<Registro_0450>();
            mvarRegistros_0500 = new List<Registro_0500>();
        }

        /// <summary>
        /// Derived rather than stored, and only Registros_0100 is consulted. The block reports data
        /// whenever at least one 0100 record exists, whatever the other lists hold, and reports no
        /// data when that list is empty.
        /// </summary>
        public Util.eIND_MOV IND_MOV
        {
            get
            {
                if (mvarRegistros_0100.Count > 0)
                {
                    return Util.eIND_MOV.Bloco_com_dados_informados;
                }
                else
                {
                    return Util.eIND_MOV.Bloco_sem_dados_informados;
                }
            }
        }

        public List<Registro_0100> Registros_0100
        {
            get
            {
                return mvarRegistros_0100;
            }
        }

        public Registro_0110 Registro_0110
        {
            get
            {
                return mvarRegistro_0110;
            }
        }

        public Registro_0111 Registro_0111
        {
            get
            {
                return mvarRegistro_0111;
            }
        }

        public Registro_0120 Registro_0120
        {
            get
            {
                return mvarRegistro_0120;
            }
        }

        public List<Registro_0140> Registros_0140
        {
            get
            {
                return mvarRegistros_0140;
            }
        }

        public List<Registro_0150> Registros_0150
        {
            get
            {
                return mvarRegistros_0150;
            }
        }

        public List<Registro_0145> Registros_0145
        {
            get
            {
                return mvarRegistros_0145;
            }
        }

        public List<Registro_0190> Registros_0190
        {
            get
            {
                return mvarRegistros_0190;
            }
        }

        public List<Registro_0200> Registros_0200
        {
            get
            {
                return mvarRegistros_0200;
            }
        }

        public List<Registro_0400> Registros_0400
        {
            get
            {
                return mvarRegistros_0400;
            }
        }

        public List<Registro_0450> Registros_0450
        {
            get
            {
                return mvarRegistros_0450;
            }
        }

        public List<Registro_0500> Registros_0500
        {
            get
            {
                return mvarRegistros_0500;
            }
        }

        /// <summary>
        /// Linear search that trims only the argument and compares with ordinal, case-sensitive ==.
        /// It returns at the first match and returns false for an empty list. The lists accept
        /// duplicates on Add, and this search reports whether a code is already there.
        /// </summary>
        public bool Existe_Registro_0150(string sCOD_PART)
        {
            foreach (Registro_0150 reg in mvarRegistros_0150)
            {
                if (reg.COD_PART == sCOD_PART.Trim())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Same search as Existe_Registro_0150, over Registros_0190 matched by UNID.
        /// </summary>
        public bool Existe_Registro_0190(string sUNID)
        {
            foreach (Registro_0190 reg in mvarRegistros_0190)
            {
                if (reg.UNID == sUNID.Trim())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Same search as Existe_Registro_0150, over Registros_0200 matched by COD_ITEM.
        /// </summary>
        public bool Existe_Registro_0200(string sCOD_ITEM)
        {
            foreach (Registro_0200 reg in mvarRegistros_0200)
            {
                if (reg.COD_ITEM == sCOD_ITEM.Trim())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Same search as Existe_Registro_0150, over Registros_0400 matched by COD_NAT.
        /// </summary>
        public bool Existe_Registro_0400(string sCOD_NAT)
        {
            foreach (Registro_0400 reg in mvarRegistros_0400)
            {
                if (reg.COD_NAT == sCOD_NAT.Trim())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Same search as Existe_Registro_0150, over Registros_0450 matched by COD_INF.
        /// </summary>
        public bool Existe_Registro_0450(string sCOD_INF)
        {
            foreach (Registro_0450 reg in mvarRegistros_0450)
            {
                if (reg.COD_INF == sCOD_INF.Trim())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Writes "|0001|" followed by the integer value of IND_MOV. The flag therefore reflects
        /// the 0100 list at the moment the line is produced.
        /// </summary>
        public override string ToString()
        {
            return "|" + mvarREG + "|" + Convert.ToInt16(IND_MOV).ToString("0") + "|";
        }
    }

    /// <summary>
    /// Block-0 detail record with identification and contact fields. Each checking setter throws
    /// before assigning, so a rejected value leaves the previous value in place. Callers must pass
    /// non-null strings, because every setter trims or filters the value first.
    /// </summary>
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
            mvarREG = "0100";
        }

        public string NOME
        {
            get
            {
                return mvarNOME;
            }
            set
            {
                value = value.Trim();
                if (value.Length > 100)
                {
                    throw new System.Exception("Tamanho máximo de 100 caracteres");
                }
                else
                {
                    mvarNOME = value;
                }
            }
        }

        public string CPF
        {
            get
            {
                return mvarCPF;
            }
            set
            {
                // Validated on the raw input. Only the Pegar_Numeros output is stored.
                if (!CALTARIX.Funcoes.Documentos.Eh_CPF_Valido(value))
                {
                    throw new Exception("CPF Inválido");
                }
                else
                {
                    mvarCPF = CALTARIX.Funcoes.Texto.Pegar_Numeros(value);
                }
            }
        }

        public string CRC
        {
            get
            {
                return mvarCRC;
            }
            set
            {
                value = value.Trim();
                if (value.Length > 15)
                {
                    throw new System.Exception("Tamanho máximo de 15 caracteres");
                }
                else
                {
                    mvarCRC = value;
                }
            }
        }

        public string CNPJ
        {
            get
            {
                return mvarCNPJ;
            }
            set
            {
                if (!CALTARIX.Funcoes.Documentos.Eh_CNPJ_Valido(value))
                {
                    throw new Exception("CNPJ Inválido");
                }
                else
                {
                    mvarCNPJ = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(value);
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
                // The 8-character rule applies to the Pegar_Numeros result, not to the raw input.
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

        /// <summary>
        /// Only trimmed; unlike the neighbouring address fields, it has no length limit here.
        /// </summary>
        public string NUM
        {
            get
            {
                return mvarNUM;
            }
            set
            {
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
                // FONE and FAX share the same rule: the Pegar_Numeros result must be exactly 10
                // characters, and any other count throws.
                value = CALTARIX.Funcoes.Texto.Pegar_Numeros(value);
                if (value.Length != 10)
                {
                    throw new Exception("Tamanho deve ser 10 caracteres");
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
                // Same 10-character rule as FONE.
                value = CALTARIX.Funcoes.Texto.Pegar_Numeros(value);
                if (value.Length != 10)
                {
                    throw new Exception("Tamanho deve ser 10 caracteres");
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
                // Trimmed only; no format or length check is made.
                mvarEMAIL = value.Trim();
            }
        }

        public string COD_MUN
        {
            get
            {
                return mvarCOD_MUN;
            }
            set
            {
                value = CALTARIX.Funcoes.Texto.Pegar_Numeros(value.Trim());
                if (value.Length != 7)
                {
                    throw new Exception("Código de município inválido");
                }
                else
                {
                    mvarCOD_MUN = value;
                }
            }
        }


        /// <summary>
        /// Fields are written in declaration order, with unset ones left empty. Accents are
        /// stripped from the whole line.
        /// </summary>
        public override string ToString()
        {
            return Texto.Remover_Acentos("|" + mvarREG + "|" + mvarNOME + "|" + mvarCPF + "|" + mvarCRC + "|" + mvarCNPJ + "|" + mvarCEP + "|" + mvarEND + "|" + mvarNUM + "|" + mvarCOMPL + "|" + mvarBAIRRO + "|" + mvarFONE + "|" + mvarFAX + "|" + mvarEMAIL + "|" + mvarCOD_MUN + "|");
        }
    }

    /// <summary>
    /// Block-0 record of four coded choices. Each is held as an enum and written as its integer
    /// value.
    /// </summary>
    public class Registro_0110
    {
        private string mvarREG;
        private eCOD_INC_TRIB mvarCOD_INC_TRIB;
        private eIND_APRO_CRED mvarIND_APRO_CRED;
        private eCOD_TIPO_CONT mvarCOD_TIPO_CONT;
        private eIND_REG_CUM mvarIND_REG_CUM;

        /// <summary>
        /// Cumulativo shares the value of Regime_Cumulativo and prints "2". None of these enums
        /// defines 0, so a field whose setter was never called prints "0".
        /// </summary>
        public enum eCOD_INC_TRIB { Regime_Nao_Cumulativo = 1, Regime_Cumulativo = 2, Regime_Nao_Cumulativo_e_Cumulativo = 3, Cumulativo = Regime_Cumulativo }
        public enum eIND_APRO_CRED { Apropriacao_Direta = 1, Rateio_Proporcional = 2 }
        public enum eCOD_TIPO_CONT { Exclusivamente_a_Aliquota = 1, Aliquotas_Especificas = 2 }
        /// <summary>
        /// Values jump from 2 to 9, and Regime_de_Competencia_Detalhado prints "9".
        /// </summary>
        public enum eIND_REG_CUM { Regime_de_Caixa = 1, Regime_de_Competencia_Consolidado = 2, Regime_de_Competencia_Detalhado = 9 }
        
        public Registro_0110()
        {
            mvarREG = "0110";
        }

        public eCOD_INC_TRIB COD_INC_TRIB
        {
            set
            {
                mvarCOD_INC_TRIB = value;
            }
        }

        public eIND_APRO_CRED IND_APRO_CRED
        {
            set
            {
                mvarIND_APRO_CRED = value;
            }
        }

        public eCOD_TIPO_CONT COD_TIPO_CONT
        {
            set
            {
                mvarCOD_TIPO_CONT = value;
            }
        }

        public eIND_REG_CUM IND_REG_CUM
        {
            set
            {
                mvarIND_REG_CUM = value;
            }
        }

        /// <summary>
        /// Shared body of both ToString overloads. When bIgnorar_IND_REG_CUM is true, the last
        /// field is left empty but its separator is kept, so the field count does not change.
        /// Example: Regime_Cumulativo, Apropriacao_Direta, Exclusivamente_a_Aliquota and
        /// Regime_de_Caixa give "|0110|2|1|1|1|", or "|0110|2|1|1||" when ignoring.
        /// </summary>
        private string _ToString(bool bIgnorar_IND_REG_CUM)
        {
            string sRetorno = "|";
            sRetorno = sRetorno + mvarREG + "|";
            sRetorno = sRetorno + Convert.ToInt16(mvarCOD_INC_TRIB).ToString("0") + "|";
            sRetorno = sRetorno + Convert.ToInt16(mvarIND_APRO_CRED).ToString("0") + "|";
            sRetorno = sRetorno + Convert.ToInt16(mvarCOD_TIPO_CONT).ToString("0") + "|";

            if (!bIgnorar_IND_REG_CUM)
            {
                sRetorno = sRetorno + Convert.ToInt16(mvarIND_REG_CUM).ToString("0") + "|";
            }
            else
            {
                sRetorno = sRetorno + "|";
            }

            return sRetorno;
        }

        public override string ToString()
        {
            return _ToString(false);
        }

        /// <summary>
        /// Lets the caller choose for each line whether IND_REG_CUM is written. The parameterless
        /// override always writes it.
        /// </summary>
        public string ToString(bool bIgnorar_IND_REG_CUM)
        {
            return _ToString(bIgnorar_IND_REG_CUM);
        }
    }
}
