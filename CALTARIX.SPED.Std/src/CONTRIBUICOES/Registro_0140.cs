/*
 * Models record "0140" together with five child lists (0145, 0150, 0190, 0200 and 0400) and writes
 * its own fields as one pipe-delimited line. The setters trim, strip or validate input and throw
 * on a bad length or format, so values are already normalized when ToString joins them. The child
 * lists are created once in the constructor and handed out by reference, so callers add children
 * to them directly. The Existe_Registro_* methods scan those lists, letting a caller check for an
 * entry with the same key before adding another. ToString writes only this record's fields and
 * none of the children.
 */
using System;
using System.Collections.Generic;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    public class Registro_0140
    {
        #region Atributos

        string mvarREG;
        string mvarCOD_EST;
        string mvarNOME;
        string mvarCNPJ;
        string mvarUF;
        string mvarIE;
        string mvarCOD_MUN;
        string mvarIM;
        string mvarSUFRAMA;
        /// <summary>
        /// These lists are never replaced after construction; the read-only properties below return
        /// these same instances.
        /// </summary>
        List<Registro_0145> mvarRegistros_0145;
        List<Registro_0150> mvarRegistros_0150;
        List<Registro_0190> mvarRegistros_0190;
        List<Registro_0200> mvarRegistros_0200;
        List<Registro_0400> mvarRegistros_0400;

        #endregion

        #region Construtores

        public Registro_0140()
        {
            this.mvarREG = "0140";
            this.mvarRegistros_0145 = new List<Registro_0145>();
            this.mvarRegistros_0150 = new List<Registro_0150>();
            this.mvarRegistros_0190 = new List<Registro_0190>();
            this.mvarRegistros_0200 = new List<Registro_0200>();
            this.mvarRegistros_0400 = new List<Registro_0400>();
        }

        #endregion

        #region Métodos Públicos

        #region Getters/Setters

        public string COD_EST
        {
            get
            {
                return this.mvarCOD_EST;
            }
            set
            {
                // Trimming happens before the 60-character check, so surrounding spaces do not
                // count toward the limit.
                value = value.Trim();
                if (value.Length > 60)
                {
                    throw new Exception("Tamanho máximo de 60 caracteres");
                }

                this.mvarCOD_EST = value;
            }
        }

        public string NOME
        {
            get
            {
                return this.mvarNOME;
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
                // Eh_CNPJ_Valido sees the raw input, and only a value that passes is cleaned by
                // Limpar_CNPJ_CPF and stored. An empty string is not skipped here, so it is
                // validated like any other value.
                if (!Funcoes.Documentos.Eh_CNPJ_Valido(value))
                {
                    throw new Exception("CNPJ Inválido");
                }

                this.mvarCNPJ = Funcoes.Documentos.Limpar_CNPJ_CPF(value);
            }
        }

        public string UF
        {
            get
            {
                return this.mvarUF;
            }
            set
            {
                // Because the value is upper-cased before Util.Is_UF_Valida runs, lowercase input
                // such as "sp" is checked and stored as "SP".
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
                // There is no length check. The stored value is whatever Pegar_Numeros returns
                // from the trimmed text, which may be empty.
                value = Funcoes.Texto.Pegar_Numeros(value.Trim());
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

                // Exactly 7 characters must remain after Pegar_Numeros, so an empty code throws.
                value = Funcoes.Texto.Pegar_Numeros(value.Trim());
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
                // Stored exactly as given, with no trimming or check.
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
                // The value is not trimmed first. An empty result is allowed; otherwise exactly 9
                // characters must remain.
                value = Funcoes.Texto.Pegar_Numeros(value);
                if (value != string.Empty && value.ToString().Length != 9)
                {
                    throw new Exception("SUFRAMA Inválido");
                }
                this.mvarSUFRAMA = value;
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



        #endregion

        /// <summary>
        /// A linear scan that compares each stored COD_PART with the trimmed argument using
        /// case-sensitive ordinal equality and returns at the first match. Because the COD_PART
        /// setter also trims, "ABC " matches a stored "ABC". A null argument throws at Trim.
        /// </summary>
        public bool Existe_Registro_0150(string sCOD_PART)
        {

            foreach (Registro_0150 row in mvarRegistros_0150)
            {
                if (row.COD_PART == sCOD_PART.Trim())
                {
                    return true;
                }

            }
            return false;
        }

        /// <summary>
        /// Works the same way as Existe_Registro_0150, matching the trimmed argument against each
        /// stored UNID.
        /// </summary>
        public bool Existe_Registro_0190(string sUNID)
        {

            foreach (Registro_0190 row in mvarRegistros_0190)
            {
                if (row.UNID == sUNID.Trim())
                {
                    return true;
                }

            }
            return false;
        }

        /// <summary>
        /// Works the same way as Existe_Registro_0150, matching the trimmed argument against each
        /// stored COD_ITEM.
        /// </summary>
        public bool Existe_Registro_0200(string sCOD_ITEM)
        {

            foreach (Registro_0200 row in mvarRegistros_0200)
            {
                if (row.COD_ITEM == sCOD_ITEM.Trim())
                {
                    return true;
                }

            }
            return false;
        }

        /// <summary>
        /// Works the same way as Existe_Registro_0150, matching the trimmed argument against each
        /// stored COD_NAT.
        /// </summary>
        public bool Existe_Registro_0400(string sCOD_NAT)
        {

            foreach (Registro_0400 row in mvarRegistros_0400)
            {
                if (row.COD_NAT == sCOD_NAT.Trim())
                {
                    return true;
                }

            }
            return false;
        }

        public override string ToString()
        {
            // Fields are joined in declaration order, and unset fields come out empty. Unlike
            // several sibling records, this line is not passed through Remover_Acentos.
            return

                "|" +
                this.mvarREG + "|" +
                this.mvarCOD_EST + "|" +
                this.mvarNOME + "|" +
                this.mvarCNPJ + "|" +
                this.mvarUF + "|" +
                this.mvarIE + "|" +
                this.mvarCOD_MUN + "|" +
                this.mvarIM + "|" +
                this.mvarSUFRAMA + "|";
                
                

        }

        #endregion
    }

}
