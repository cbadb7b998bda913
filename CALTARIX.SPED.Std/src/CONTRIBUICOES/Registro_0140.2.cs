/*
 * Represents an establishment in register 0140, together with lists of the 0145, 0150, 0190, 0200
 * and 0400 records that belong to it. Setters trim or reduce incoming text and enforce length or
 * format rules. On a violation they throw and keep the previous value. Callers add children
 * directly to the exposed lists and can use the Existe_Registro_ methods to test for a code before
 * adding another. ToString emits only this record's own fields, not the children.
 */
using System;
using System.Collections.Generic;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    /// <summary>
    /// 0140 - Tabela de Cadastro de Estabelecimento
    /// </summary>
    public class Registro_0140
    {
        private string mvarREG;
        private string mvarCOD_EST;
        private string mvarNOME;
        private string mvarCNPJ;
        private string mvarUF;
        private string mvarIE;
        private string mvarCOD_MUN;
        private string mvarIM;
        private string mvarSUFRAMA;
        /// <summary>
        /// The five child lists are created in the constructor and only read afterwards. The
        /// getters therefore return the same instance every time, and callers can add to them right
        /// after construction.
        /// </summary>
        private List<Registro_0145> mvarRegistros_0145;
        private List<Registro_0150> mvarRegistros_0150;
        private List<Registro_0190> mvarRegistros_0190;
        private List<Registro_0200> mvarRegistros_0200;
        private List<Registro_0400> mvarRegistros_0400;

        public Registro_0140()
        {
            mvarREG = "0140";
            mvarRegistros_0145 = new List<Registro_0145>();
            mvarRegistros_0150 = new List<Registro_0150>();
            mvarRegistros_0190 = new List<Registro_0190>();
            mvarRegistros_0200 = new List<Registro_0200>();
            mvarRegistros_0400 = new List<Registro_0400>();
        }

        public string COD_EST
        {
            get
            {
                return mvarCOD_EST;
            }
            set
            {
                // Trimming happens before the 60-character limit, so padding does not count; a
                // null value throws from Trim.
                value = value.Trim();
                if (value.Length > 60)
                {
                    throw new Exception("Tamanho máximo de 60 caracteres");
                }
                mvarCOD_EST = value;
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
                value = value.Trim();
                if (value.Length > 100)
                {
                    throw new Exception("Tamanho máximo de 100 caracteres");
                }
                mvarNOME = value;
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
                // Validation runs on the raw input, but the value stored is the output of
                // Texto.Pegar_Numeros, so the stored form can differ from what was passed.
                if (!CALTARIX.Funcoes.Documentos.Eh_CNPJ_Valido(value))
                {
                    throw new Exception("CNPJ Inválido");
                }
                mvarCNPJ = CALTARIX.Funcoes.Texto.Pegar_Numeros(value);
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
                value = value.Trim().ToUpper();
                // Input is trimmed and upper-cased before Util.Is_UF_Valida checks it, so the
                // stored UF is always upper case.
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
                // No length or format check follows; whatever Pegar_Numeros returns, including an
                // empty string, is stored.
                value = CALTARIX.Funcoes.Texto.Pegar_Numeros(value.Trim());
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
                // The length test applies to the Pegar_Numeros result, which must be exactly 7
                // characters long; an empty result throws too.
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
                // Stored exactly as given, with no trimming or checks.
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
                value = CALTARIX.Funcoes.Texto.Pegar_Numeros(value);
                // An empty result is accepted and stored, and any other result must be exactly 9
                // characters long. Unlike most setters here, the input is not trimmed before
                // Pegar_Numeros.
                if ((value != string.Empty) && (value.ToString().Length != 9))
                {
                    throw new Exception("SUFRAMA Inválido");
                }
                mvarSUFRAMA = value;
            }
        }

        public List<Registro_0145> Registros_0145
        {
            get
            {
                return mvarRegistros_0145;
            }
        }

        public List<Registro_0150> Registros_0150
        {
            get
            {
                return mvarRegistros_0150;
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

        /// <summary>
        /// Scans Registros_0150 in order and returns true at the first COD_PART equal to the
        /// trimmed argument, using case-sensitive ordinal string equality. With an empty list it
        /// returns false without touching the argument, so a null argument only throws once an
        /// entry exists.
        /// </summary>
        public bool Existe_Registro_0150(string sCOD_PART)
        {
            foreach (var itn in mvarRegistros_0150)
            {
                if (itn.COD_PART == sCOD_PART.Trim())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same scan over Registros_0190 by UNID. Entries built with the two-argument Registro_0190
        /// constructor keep their UNID untrimmed, so padded codes there will not match the trimmed
        /// argument.
        /// </summary>
        public bool Existe_Registro_0190(string sUNID)
        {
            foreach (var itn in mvarRegistros_0190)
            {
                if (itn.UNID == sUNID.Trim())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same scan over Registros_0200, comparing COD_ITEM.
        /// </summary>
        public bool Existe_Registro_0200(string sCOD_ITEM)
        {
            foreach (var itn in mvarRegistros_0200)
            {
                if (itn.COD_ITEM == sCOD_ITEM.Trim())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same scan over Registros_0400, comparing COD_NAT.
        /// </summary>
        public bool Existe_Registro_0400(string sCOD_NAT)
        {
            foreach (var itn in mvarRegistros_0400)
            {
                if (itn.COD_NAT == sCOD_NAT.Trim())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Writes "|0140|" and the eight fields in declaration order, each followed by "|"; null
        /// fields appear as empty segments. The result is returned without going through
        /// Texto.Remover_Acentos.
        /// </summary>
        public override string ToString()
        {
            string sRET = "|";
            sRET += mvarREG + "|";
            sRET += mvarCOD_EST + "|";
            sRET += mvarNOME + "|";
            sRET += mvarCNPJ + "|";
            sRET += mvarUF + "|";
            sRET += mvarIE + "|";
            sRET += mvarCOD_MUN + "|";
            sRET += mvarIM + "|";
            sRET += mvarSUFRAMA + "|";
            return sRET;
        }
    }
}
