/*
 * Models the header record "0000" of an ICMS/IPI digital fiscal file and renders it as one
 * pipe-delimited line. Each setter trims, filters or checks its field as it is assigned and throws
 * a plain Exception on bad input, which leaves the earlier value in place. Several properties are
 * write-only, so their values come back out only through ToString. ToString also derives the
 * layout version from the date given to DT_INI. The constructor creates one instance of each child
 * block's opening record, and the read-only getters hand out those same instances so callers can
 * fill them in place.
 */
using System;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_0000
    {
        /// <summary>
        /// ToString casts this to int, so Remessa_Arquivo_Original is written as 0 and
        /// Remessa_Arquivo_Substituto as 1.
        /// </summary>
        public enum eCOD_FIN
        {
            Remessa_Arquivo_Original,
            Remessa_Arquivo_Substituto
        }

        /// <summary>
        /// Written as its integer value: both industrial names share 0, so either one prints 0, and
        /// Outros prints 1.
        /// </summary>
        public enum eIND_ATIV
        {
            Industrial_Ou_Equiparado_Industrial,
            Outros,
            // The names 030 SPED/ICMS_IPI.cs uses for the same values.
            Industrial_ou_Equiparado_a_Industrial = Industrial_Ou_Equiparado_Industrial
        }

        /// <summary>
        /// The IND_PERFIL setter turns these into the letters A, B and C rather than their ordinal
        /// values.
        /// </summary>
        public enum eIND_PERFIL
        {
            Perfil_A,
            Perfil_B,
            Perfil_C
        }

        #region Variáveis

        private string mvarREG;
        private string mvarCOD_VER;
        private eCOD_FIN mvarCOD_FIN;
        private string mvarDT_INI;
        /// <summary>
        /// Holds the date passed to DT_INI, not the one passed to DT_FIN, and COD_VER reads only
        /// this field. Until DT_INI is set it keeps DateTime's default value.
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
        /// Kept as a string holding the profile letter. It stays null, and prints as empty text,
        /// until IND_PERFIL is set.
        /// </summary>
        private string mvarIND_PERFIL;
        private eIND_ATIV mvarIND_ATIV;

        /// <summary>
        /// Opening records of the child blocks. Each is created once in the constructor and never
        /// replaced, because their properties have no setters.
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

        #region Construtores
        /// <summary>
        /// Fixes the record code and builds every child record up front, so none of the child
        /// getters returns null.
        /// </summary>
        public Registro_0000()
        {
            mvarREG = "0000";

            mvarRegistro_0001 = new ICMS_IPI.Registro_0001();

            mvarRegistro_B001 = new ICMS_IPI.Registro_B001();

            mvarRegistro_C001 = new ICMS_IPI.Registro_C001();

            mvarRegistro_D001 = new ICMS_IPI.Registro_D001();

            mvarRegistro_E001 = new ICMS_IPI.Registro_E001();

            mvarRegistro_G001 = new ICMS_IPI.Registro_G001();

            mvarRegistro_H001 = new ICMS_IPI.Registro_H001();

            mvarRegistro_K001 = new ICMS_IPI.Registro_K001();

            mvarRegistro_1001 = new ICMS_IPI.Registro_1001();

            mvarRegistro_9001 = new ICMS_IPI.Registro_9001();
        }
        #endregion

        #region Propriedades

        /// <summary>
        /// Derived on each read rather than set. The date stored by DT_INI is matched against
        /// half-open yearly ranges, with 2012 split at July 1. For example, 2012-06-30 gives "005"
        /// and 2012-07-01 gives "006". Any date before 2009 falls to the last branch and gives
        /// "018". That includes the default date left when DT_INI was never called, and any date
        /// from 2024 on does the same.
        /// </summary>
        public string COD_VER
        {
            get
            {
                if (mvarData_Fim >= System.DateTime.Parse("2009-01-01 00:00") && mvarData_Fim < System.DateTime.Parse("2010-01-01 00:00"))
                {
                    mvarCOD_VER = "002";
                }
                else if (mvarData_Fim >= System.DateTime.Parse("2010-01-01 00:00") && mvarData_Fim < System.DateTime.Parse("2011-01-01 00:00"))
                {
                    mvarCOD_VER = "003";
                }
                else if (mvarData_Fim >= System.DateTime.Parse("2011-01-01 00:00") && mvarData_Fim < System.DateTime.Parse("2012-01-01 00:00"))
                {
                    mvarCOD_VER = "004";
                }
                else if (mvarData_Fim >= System.DateTime.Parse("2012-01-01 00:00") && mvarData_Fim < System.DateTime.Parse("2012-07-01 00:00"))
                {
                    mvarCOD_VER = "005";
                }
                else if (mvarData_Fim >= System.DateTime.Parse("2012-07-01 00:00") && mvarData_Fim < System.DateTime.Parse("2013-01-01 00:00"))
                {
                    mvarCOD_VER = "006";
                }
                else if (mvarData_Fim >= System.DateTime.Parse("2013-01-01 00:00") && mvarData_Fim < System.DateTime.Parse("2014-01-01 00:00"))
                {
                    mvarCOD_VER = "007";
                }
                else if (mvarData_Fim >= System.DateTime.Parse("2014-01-01 00:00") && mvarData_Fim < System.DateTime.Parse("2015-01-01 00:00"))
                {
                    mvarCOD_VER = "008";
                }
                else if (mvarData_Fim >= System.DateTime.Parse("2015-01-01 00:00") && mvarData_Fim < System.DateTime.Parse("2016-01-01 00:00"))
                {
                    mvarCOD_VER = "009";
                }
                else if (mvarData_Fim >= System.DateTime.Parse("2016-01-01 00:00") && mvarData_Fim < System.DateTime.Parse("2017-01-01 00:00"))
                {
                    mvarCOD_VER = "010";
                }
                else if (mvarData_Fim >= System.DateTime.Parse("2017-01-01 00:00") && mvarData_Fim < System.DateTime.Parse("2018-01-01 00:00"))
                {
                    mvarCOD_VER = "011";
                }
                else if (mvarData_Fim >= System.DateTime.Parse("2018-01-01 00:00") && mvarData_Fim < System.DateTime.Parse("2019-01-01 00:00"))
                {
                    mvarCOD_VER = "012";
                }
                else if (mvarData_Fim >= System.DateTime.Parse("2019-01-01 00:00") && mvarData_Fim < System.DateTime.Parse("2020-01-01 00:00"))
                {
                    mvarCOD_VER = "013";
                }
                else if (mvarData_Fim >= System.DateTime.Parse("2020-01-01 00:00") && mvarData_Fim < System.DateTime.Parse("2021-01-01 00:00"))
                {
                    mvarCOD_VER = "014";
                }
                else if (mvarData_Fim >= System.DateTime.Parse("2021-01-01 00:00") && mvarData_Fim < System.DateTime.Parse("2022-01-01 00:00"))
                {
                    mvarCOD_VER = "015";
                }
                else if (mvarData_Fim >= System.DateTime.Parse("2022-01-01 00:00") && mvarData_Fim < System.DateTime.Parse("2023-01-01 00:00"))
                {
                    mvarCOD_VER = "016";
                }
                else if (mvarData_Fim >= System.DateTime.Parse("2023-01-01 00:00") && mvarData_Fim < System.DateTime.Parse("2024-01-01 00:00"))
                {
                    mvarCOD_VER = "017";
                }
                else
                {
                    mvarCOD_VER = "018";
                }

                // The computed code is stored in mvarCOD_VER, but every read recomputes it first,
                // so the stored value always matches the current date.
                return mvarCOD_VER;
            }
        }

        /// <summary>
        /// Write-only: the value is read back only as its integer in ToString.
        /// </summary>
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
                // Formats day, month and four-digit year without separators, so 1 March 2023
                // becomes "01032023".
                mvarDT_INI = value.ToString("ddMMyyyy");

                // This is the only assignment of the date that COD_VER uses, so the version
                // follows the start date.
                mvarData_Fim = value;
            }
        }

        public DateTime DT_FIN
        {
            set
            {
                // Uses the same ddMMyyyy text as DT_INI, but this setter leaves the date behind
                // COD_VER untouched.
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
                // The limit is checked after trimming, so surrounding spaces do not count toward
                // the 100 characters. A null value throws at the Trim call.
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
                // Validity is judged on the raw input before Limpar_CNPJ_CPF reduces it, and on
                // failure the previous CNPJ stays stored. ToString applies Limpar_CNPJ_CPF again
                // on output.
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

        public string CPF
        {
            get
            {
                return mvarCPF;
            }
            set
            {
                // Checked on the raw input. The stored value is whatever Pegar_Numeros returns for
                // it, and ToString passes it through Pegar_Numeros once more.
                if (!CALTARIX.Funcoes.Documentos.Eh_CPF_Valido(value))
                {
                    throw new Exception("CPf Inválido");
                }
                else
                {
                    mvarCPF = CALTARIX.Funcoes.Texto.Pegar_Numeros(value);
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
                // Normalizing first means " sp " is accepted and kept as "SP". Is_UF_Valida then
                // needs an exact match against its list of 27 codes.
                value = value.Trim().ToUpper();
                if (CALTARIX.SPED.Std.Util.Is_UF_Valida(value) == false)
                {
                    throw new Exception("UF Inválida");
                }
                else
                {
                    mvarUF = value;
                }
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
                // Only the filtered text is measured. An empty result is accepted and stored,
                // which makes the field optional, while more than 14 characters throws.
                value = CALTARIX.Funcoes.Texto.Pegar_Numeros(value);
                if (value.Length > 0)
                {
                    if (value.Length > 14)
                    {
                        throw new Exception("Inscrição Estadual inválida");
                    }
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
                value = CALTARIX.Funcoes.Texto.Pegar_Numeros(value.Trim());
                // Exactly seven characters must remain after trimming and filtering. Unlike IE, an
                // empty value is rejected.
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

        public string IM
        {
            get
            {
                return mvarIM;
            }
            set
            {
                // Stored after trimming only, with no length check. The digit filter is applied
                // only when ToString writes the line.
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
                // An empty value is allowed and stored. Any other value must be exactly nine
                // characters after trimming, and no digit filter is applied.
                if (value.Length > 0)
                {
                    if (value.Length != 9)
                    {
                        throw new Exception("Inscrição SUFRAMA inválida");
                    }
                }
                mvarSUFRAMA = value;
            }
        }

        public eIND_PERFIL IND_PERFIL
        {
            set
            {
                // A value that matches none of the three members, such as a cast integer, leaves
                // the stored letter as it was.
                if ((eIND_PERFIL.Perfil_A).Equals(value))
                {
                    mvarIND_PERFIL = "A";
                }
                else if ((eIND_PERFIL.Perfil_B).Equals(value))
                {
                    mvarIND_PERFIL = "B";
                }
                else if ((eIND_PERFIL.Perfil_C).Equals(value))
                {
                    mvarIND_PERFIL = "C";
                }
            }
        }

        /// <summary>
        /// Write-only: ToString prints it as its integer value.
        /// </summary>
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

        #region Métodos

        /// <summary>
        /// Builds only this record's line, not the child records: fifteen fields from REG to
        /// IND_ATIV, each preceded by a pipe, plus a closing pipe. String fields that were never
        /// set join as empty text. The whole line goes through Remover_Acentos before it is
        /// returned.
        /// </summary>
        public override string ToString()
        {
            return CALTARIX.Funcoes.Texto.Remover_Acentos("|" + mvarREG +
                     "|" + COD_VER +
                     "|" + ((int)mvarCOD_FIN).ToString("0") +
                     "|" + mvarDT_INI +
                     "|" + mvarDT_FIN +
                     "|" + mvarNOME +
                     "|" + Funcoes.Documentos.Limpar_CNPJ_CPF(mvarCNPJ) +
                     "|" + Funcoes.Texto.Pegar_Numeros(mvarCPF) +
                     "|" + mvarUF +
                     "|" + Funcoes.Texto.Pegar_Numeros(mvarIE) +
                     "|" + mvarCOD_MUN +
                     "|" + Funcoes.Texto.Pegar_Numeros(mvarIM) +
                     "|" + mvarSUFRAMA +
                     "|" + mvarIND_PERFIL +
                     "|" + ((int)mvarIND_ATIV).ToString("0") +
                     "|");
        }
        #endregion
    }
}
