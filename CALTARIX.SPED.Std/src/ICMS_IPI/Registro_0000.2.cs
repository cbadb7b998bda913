/*
 * Models one header record of a pipe-delimited fiscal file. Setters validate and normalise
 * identity fields into private strings, and ToString joins them in a fixed order into a single
 * "|...|" line. The COD_VER getter derives a three-digit code from the date last given to DT_INI
 * instead of storing a supplied value. The constructor builds one child object per block up front
 * and exposes each through a get-only property, so callers fill those children in place and cannot
 * replace or null them. Several properties are write-only, so their values can be read back only
 * through the text that ToString produces.
 */
using System;
using CALTARIX.Funcoes;
using CALTARIX.SPED.Std;
using CALTARIX.SPED.Std.ICMS_IPI;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_0000
    {
        #region "Enumeradores"
        public enum eCOD_FIN
        {
            Remessa_Arquivo_Original,
            Remessa_Arquivo_Substituto
        }

        public enum eIND_ATIV
        {
            Industrial_Ou_Equiparado_Industrial,
            Outros
        }

        public enum eIND_PERFIL
        {
            Perfil_A,
            Perfil_B,
            Perfil_C
        }

        #endregion

        #region "Variáveis locais"
        /// <summary>
        /// Fixed record identifier "0000". It is set once in the constructor and written as the
        /// first field.
        /// </summary>
        private string mvarREG;
        private string mvarCOD_VER;
        private eCOD_FIN mvarCOD_FIN;
        private string mvarDT_INI;
        /// <summary>
        /// Holds the full DateTime last passed to DT_INI and is the only input COD_VER reads. If
        /// DT_INI was never set, it stays DateTime.MinValue.
        /// </summary>
        private DateTime mvarData_Fim;
        private string mvarDT_FIN;
        private string mvarNOME;
        private string mvarCNPJ;
        private string mvarCPF;
        private string mvarUF;
        private string mvarIE;
        private string mvarCOD_MUN;
        private string mvarIM;
        private string mvarSUFRAMA;
        /// <summary>
        /// Holds the single letter produced by the IND_PERFIL setter. It stays null until that
        /// setter maps a known member, and a null value concatenates as an empty field in ToString.
        /// </summary>
        private string mvarIND_PERFIL;
        private eIND_ATIV mvarIND_ATIV;

        /// <summary>
        /// Child block objects created in the constructor. No setter exists, so their references
        /// never change afterwards.
        /// </summary>
        private Registro_0001 mvarRegistro_0001;
        private Registro_B001 mvarRegistro_B001;
        private Registro_C001 mvarRegistro_C001;
        private Registro_D001 mvarRegistro_D001;
        private Registro_E001 mvarRegistro_E001;
        private Registro_G001 mvarRegistro_G001;
        private Registro_H001 mvarRegistro_H001;
        private Registro_K001 mvarRegistro_K001;
        private Registro_1001 mvarRegistro_1001;
        private Registro_9001 mvarRegistro_9001;

        #endregion

        /// <summary>
        /// Builds every child block here so that each Registro_ getter returns a ready instance and
        /// callers need no null checks.
        /// </summary>
        public Registro_0000()
        {
            mvarREG = "0000";

            mvarRegistro_0001 = new Registro_0001();
            mvarRegistro_B001 = new Registro_B001();
            mvarRegistro_C001 = new Registro_C001();
            mvarRegistro_D001 = new Registro_D001();
            mvarRegistro_E001 = new Registro_E001();
            mvarRegistro_G001 = new Registro_G001();
            mvarRegistro_H001 = new Registro_H001();
            mvarRegistro_K001 = new Registro_K001();
            mvarRegistro_1001 = new Registro_1001();
            mvarRegistro_9001 = new Registro_9001();
        }

        #region "Propriedades"
        /// <summary>
        /// Read-only. Each read recomputes the code from mvarData_Fim and overwrites mvarCOD_VER,
        /// so that field never holds a value independent of the date.
        /// </summary>
        public string COD_VER
        {
            get
            {
                // Brackets are half-open (start inclusive, end exclusive) and tested from the top
                // down. Most span one calendar year, but one year is split at its midpoint into
                // "005" and "006". A date inside the first bracket yields "002", one in the next
                // bracket "003", and so on. A date outside every bracket reaches the final else
                // and yields "018"; this includes dates before the first bracket and the unset
                // MinValue.
                if (mvarData_Fim >= DateTime.Parse("2009-01-01 00:00") && mvarData_Fim < DateTime.Parse("2010-01-01 00:00"))
                    mvarCOD_VER = "002";
                else if (mvarData_Fim >= DateTime.Parse("2010-01-01 00:00") && mvarData_Fim < DateTime.Parse("2011-01-01 00:00"))
                    mvarCOD_VER = "003";
                else if (mvarData_Fim >= DateTime.Parse("2011-01-01 00:00") && mvarData_Fim < DateTime.Parse("2012-01-01 00:00"))
                    mvarCOD_VER = "004";
                else if (mvarData_Fim >= DateTime.Parse("2012-01-01 00:00") && mvarData_Fim < DateTime.Parse("2012-07-01 00:00"))
                    mvarCOD_VER = "005";
                else if (mvarData_Fim >= DateTime.Parse("2012-07-01 00:00") && mvarData_Fim < DateTime.Parse("2013-01-01 00:00"))
                    mvarCOD_VER = "006";
                else if (mvarData_Fim >= DateTime.Parse("2013-01-01 00:00") && mvarData_Fim < DateTime.Parse("2014-01-01 00:00"))
                    mvarCOD_VER = "007";
                else if (mvarData_Fim >= DateTime.Parse("2014-01-01 00:00") && mvarData_Fim < DateTime.Parse("2015-01-01 00:00"))
                    mvarCOD_VER = "008";
                else if (mvarData_Fim >= DateTime.Parse("2015-01-01 00:00") && mvarData_Fim < DateTime.Parse("2016-01-01 00:00"))
                    mvarCOD_VER = "009";
                else if (mvarData_Fim >= DateTime.Parse("2016-01-01 00:00") && mvarData_Fim < DateTime.Parse("2017-01-01 00:00"))
                    mvarCOD_VER = "010";
                else if (mvarData_Fim >= DateTime.Parse("2017-01-01 00:00") && mvarData_Fim < DateTime.Parse("2018-01-01 00:00"))
                    mvarCOD_VER = "011";
                else if (mvarData_Fim >= DateTime.Parse("2018-01-01 00:00") && mvarData_Fim < DateTime.Parse("2019-01-01 00:00"))
                    mvarCOD_VER = "012";
                else if (mvarData_Fim >= DateTime.Parse("2019-01-01 00:00") && mvarData_Fim < DateTime.Parse("2020-01-01 00:00"))
                    mvarCOD_VER = "013";
                else if (mvarData_Fim >= DateTime.Parse("2020-01-01 00:00") && mvarData_Fim < DateTime.Parse("2021-01-01 00:00"))
                    mvarCOD_VER = "014";
                else if (mvarData_Fim >= DateTime.Parse("2021-01-01 00:00") && mvarData_Fim < DateTime.Parse("2022-01-01 00:00"))
                    mvarCOD_VER = "015";
                else if (mvarData_Fim >= DateTime.Parse("2022-01-01 00:00") && mvarData_Fim < DateTime.Parse("2023-01-01 00:00"))
                    mvarCOD_VER = "016";
                else if (mvarData_Fim >= DateTime.Parse("2023-01-01 00:00") && mvarData_Fim < DateTime.Parse("2024-01-01 00:00"))
                    mvarCOD_VER = "017";
                else
                    mvarCOD_VER = "018";

                return mvarCOD_VER;
            }
        }

        public eCOD_FIN COD_FIN
        {
            set
            {
                mvarCOD_FIN = value;
            }
        }

        public DateTime DT_INI
        {
            set
            {
                // Stores eight digits in day-month-year order for output. The raw DateTime is also
                // kept in mvarData_Fim, which drives COD_VER.
                mvarDT_INI = value.ToString("ddMMyyyy");
                mvarData_Fim = value;
            }
        }

        public DateTime DT_FIN
        {
            set
            {
                // Only the formatted text is kept, so this value has no effect on COD_VER.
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
                // The limit is checked after trimming, so surrounding spaces don't count: 100
                // characters plus padding is accepted and stored trimmed, while 101 after trimming
                // throws. A null value throws NullReferenceException from Trim.
                if (value.Trim().Length > 100)
                {
                    throw new Exception("Tamanho máximo de 100 caracteres");
                }

                mvarNOME = value.Trim();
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
                // Validation runs on the raw input, and only afterwards does Texto.Pegar_Numeros
                // extract the digits for storage. A rejected value leaves the previous CNPJ in
                // place.
                if (!Funcoes.Documentos.Eh_CNPJ_Valido(value))
                {
                    throw new Exception("CNPJ Inválido");
                }

                mvarCNPJ = Texto.Pegar_Numeros(value);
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
                // Follows the same order as CNPJ: validate the raw text, then keep only its
                // digits.
                if (!Funcoes.Documentos.Eh_CPF_Valido(value))
                {
                    throw new Exception("CPf Inválido");
                }

                mvarCPF = Texto.Pegar_Numeros(value);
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
                // Normalised before the check, so " sp" becomes "SP". This matters because
                // Util.Is_UF_Valida compares case-sensitively against upper-case codes.
                value = value.Trim().ToUpper();
                if (!Util.Is_UF_Valida(value))
                {
                    throw new Exception("UF Inválida");
                }

                mvarUF = value;
            }
        }

        public string IE
        {
            get
            {
                return mvarIE;
            }
            set
            {
                // Digits are extracted first and only the length is checked. An empty result is
                // accepted, while more than 14 digits throws.
                value = Texto.Pegar_Numeros(value);

                if (value.Length > 0 && value.Length > 14)
                {
                    throw new Exception("Inscrição Estadual inválida");
                }

                mvarIE = value;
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
                value = Texto.Pegar_Numeros(value.Trim());
                // The input must reduce to exactly seven digits after trimming and digit
                // extraction, so empty input throws.
                if (value.Length != 7)
                {
                    throw new Exception("Código de município inválido");
                }

                mvarCOD_MUN = value;
            }
        }

        public string IM
        {
            get
            {
                return mvarIM;
            }
            set
            {
                // Only trimmed here; digit extraction happens later, in ToString.
                value = value.Trim();

                mvarIM = value;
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
                // Empty is allowed; otherwise the trimmed text must be exactly nine characters
                // long. Unlike IE, non-digits are not removed before counting.
                if (value.Length > 0 && value.Length != 9)
                {
                    throw new Exception("Inscrição SUFRAMA inválida");
                }

                mvarSUFRAMA = value;
            }
        }

        public eIND_PERFIL IND_PERFIL
        {
            set
            {
                // Maps each member to its letter. A value outside the three members matches no
                // branch and leaves the previous letter, or null, in place.
                if (value == eIND_PERFIL.Perfil_A)
                {
                    mvarIND_PERFIL = "A";
                }
                else if (value == eIND_PERFIL.Perfil_B)
                {
                    mvarIND_PERFIL = "B";
                }
                else if (value == eIND_PERFIL.Perfil_C)
                {
                    mvarIND_PERFIL = "C";
                }
            }
        }

        public eIND_ATIV IND_ATIV
        {
            set
            {
                mvarIND_ATIV = value;
            }
        }

        public Registro_0001 Registro_0001
        {
            get
            {
                return mvarRegistro_0001;
            }
        }

        public Registro_B001 Registro_B001
        {
            get
            {
                return mvarRegistro_B001;
            }
        }

        public Registro_C001 Registro_C001
        {
            get
            {
                return mvarRegistro_C001;
            }
        }

        public Registro_D001 Registro_D001
        {
            get
            {
                return mvarRegistro_D001;
            }
        }

        public Registro_E001 Registro_E001
        {
            get
            {
                return mvarRegistro_E001;
            }
        }

        public Registro_G001 Registro_G001
        {
            get
            {
                return mvarRegistro_G001;
            }
        }

        public Registro_H001 Registro_H001
        {
            get
            {
                return mvarRegistro_H001;
            }
        }

        public Registro_K001 Registro_K001
        {
            get
            {
                return mvarRegistro_K001;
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
        #endregion

        public override string ToString()
        {
            // Builds the line with a leading "|" and a "|" after each field, in a fixed order,
            // giving e.g. "|0000|<COD_VER>|0|...|". COD_VER is read through its getter, so the
            // code is computed at this moment. Enum fields are written as their underlying
            // numbers: Remessa_Arquivo_Original is 0 and Remessa_Arquivo_Substituto 1;
            // Industrial_Ou_Equiparado_Industrial is 0 and Outros 1. Null string fields appended
            // directly become empty fields.
            string _string = "|";
            _string += mvarREG + "|";
            _string += COD_VER + "|";
            _string += Convert.ToInt16(mvarCOD_FIN).ToString("0") + "|";
            _string += mvarDT_INI + "|";
            _string += mvarDT_FIN + "|";
            _string += mvarNOME + "|";
            // CNPJ, CPF and IE already hold only digits from their setters. IM is the field whose
            // digits are first extracted here.
            _string += Texto.Pegar_Numeros(mvarCNPJ) + "|";
            _string += Texto.Pegar_Numeros(mvarCPF) + "|";
            _string += mvarUF + "|";
            _string += Texto.Pegar_Numeros(mvarIE) + "|";
            _string += mvarCOD_MUN + "|";
            _string += Texto.Pegar_Numeros(mvarIM) + "|";
            _string += mvarSUFRAMA + "|";
            _string += mvarIND_PERFIL + "|";
            _string += Convert.ToInt16(mvarIND_ATIV).ToString("0") + "|";

            // The whole assembled line, separators included, passes through
            // Funcoes.Texto.Remover_Acentos before it is returned.
            return Funcoes.Texto.Remover_Acentos(_string);
        }
    }
}
