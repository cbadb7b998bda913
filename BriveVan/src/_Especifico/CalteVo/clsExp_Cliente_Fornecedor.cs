/*
 * Holds one customer or supplier as fourteen text fields and turns them into a single fixed-width
 * line. Each setter passes its value through Acerta_Tamnho, which trims it, cuts it and right-pads
 * it with spaces, so the stored value is always exactly the field's width. ToString then joins the
 * stored values in layout order. Callers set every property first and call ToString last, because
 * the getters and ToString only read what the setters have already stored.
 */
using System;
using BriveVan.Consultas;
using BriveVan.Objetos;
using BriveVan.Negocios;
using System.Web;
using EVRANO.Funcoes;

namespace BriveVan._Especifico.CalteVo
{
    /// <summary>
    /// A fixed-width customer/supplier record. Every setter forces its field to an exact width, so
    /// ToString always yields 263 characters.
    /// </summary>
    public class clsExp_Cliente_Fornecedor
    {
        /// <summary>
        /// Each field starts empty and adds nothing to ToString until its setter runs, so a record
        /// with an unset property comes out shorter and every later field shifts left.
        /// </summary>
        private string myCodigo_Registro = string.Empty;
        private string myCNPJ_CPF = string.Empty;
        private string myNome = string.Empty;
        private string myEndereco = string.Empty;
        private string myNumero = string.Empty;
        private string myComplemento = string.Empty;
        private string myBairro = string.Empty;
        private string myCodigo_Municipio = string.Empty;
        private string myUF = string.Empty;
        private string myCodigo_Pais = string.Empty;
        private string myCep = string.Empty;
        private string myTelefone = string.Empty;
        private string myIE = string.Empty;
        private string myIM = string.Empty;

        public string Codigo_Registro
        {
            get
            {
                return myCodigo_Registro;
            }
            set
            {
                myCodigo_Registro = Acerta_Tamnho(value, 4);
            }
        }

        public string CNPJ_CPF
        {
            get
            {
                return myCNPJ_CPF;
            }
            set
            {
                // 18 characters fits a masked CNPJ, for example 00.000.000/0000-00; a masked CPF
                // is shorter and is padded.
                myCNPJ_CPF = Acerta_Tamnho(value, 18);
            }
        }

        /// <summary>
        /// The getter returns the padded value: setting " Ana " stores "Ana" followed by 27 spaces,
        /// and a name longer than 30 characters loses everything after the thirtieth.
        /// </summary>
        public string Nome
        {
            get
            {
                return myNome;
            }
            set
            {
                myNome = Acerta_Tamnho(value, 30);
            }
        }

        public string Endereco
        {
            get
            {
                return myEndereco;
            }
            set
            {
                // Endereco starts at offset 52 (4 + 18 + 30) and takes 40 characters, so Numero
                // begins at offset 92.
                myEndereco = Acerta_Tamnho(value, 40);
            }
        }

        public string Numero
        {
            get
            {
                return myNumero;
            }
            set
            {
                myNumero = Acerta_Tamnho(value, 6);
            }
        }

        public string Complemento
        {
            get
            {
                return myComplemento;
            }
            set
            {
                myComplemento = Acerta_Tamnho(value, 20);
            }
        }

        public string Bairro
        {
            get
            {
                return myBairro;
            }
            set
            {
                myBairro = Acerta_Tamnho(value, 30);
            }
        }

        public string Codigo_Municipio
        {
            get
            {
                return myCodigo_Municipio;
            }
            set
            {
                // Eight characters hold the municipality code from the lookup, or "ERR" padded
                // with spaces.
                myCodigo_Municipio = Acerta_Tamnho(value, 8);
            }
        }

        public string UF
        {
            get
            {
                return myUF;
            }
            set
            {
                // A longer value is cut to its first two characters, so "SPX" is stored as "SP".
                myUF = Acerta_Tamnho(value, 2);
            }
        }

        public string Codigo_Pais
        {
            get
            {
                return myCodigo_Pais;
            }
            set
            {
                // An empty value becomes 20 spaces, which keeps Cep at offset 178 (158 + 20).
                myCodigo_Pais = Acerta_Tamnho(value, 20);
            }
        }

        public string Cep
        {
            get
            {
                return myCep;
            }
            set
            {
                // Nine characters fit eight digits plus one separator, as in "01234-567"; a longer
                // value is cut from the right.
                myCep = Acerta_Tamnho(value, 9);
            }
        }

        public string Telefone
        {
            get
            {
                return myTelefone;
            }
            set
            {
                myTelefone = Acerta_Tamnho(value, 14);
            }
        }

        public string IE
        {
            get
            {
                return myIE;
            }
            set
            {
                myIE = Acerta_Tamnho(value, 18);
            }
        }

        public string IM
        {
            get
            {
                return myIM;
            }
            set
            {
                myIM = Acerta_Tamnho(value, 17);
            }
        }

        /// <summary>
        /// Trims the value, keeps its left Tamanho characters, then pads with spaces on the right.
        /// With 6, " 12 " becomes "12    " and "1234567" becomes "123456". A null value throws.
        /// </summary>
        private string Acerta_Tamnho(string value, int Tamanho)
        {
            // Trimming runs before the cut, so leading spaces never use up width. A value that has
            // exactly Tamanho characters after trimming is stored unchanged.
            return EVRANO.Funcoes.Texto.Preencher_String(EVRANO.Funcoes.Texto.Pegar_Esquerda(value.Trim(), Tamanho), Tamanho, ' ', EVRANO.Funcoes.Texto.eGet_CompleteString.Direita);
        }

        /// <summary>
        /// Fields are joined in record layout order with no separators. Reordering these lines
        /// changes the file format.
        /// </summary>
        public override string ToString()
        {
            // With every field set, the offsets are CNPJ_CPF 4, Nome 22, Numero 92, Bairro 118,
            // Codigo_Municipio 148, UF 156, Cep 178, Telefone 187, IE 201 and IM 219, and IM ends
            // at 236.
            string sRetorno = "";

            sRetorno += myCodigo_Registro;
            sRetorno += myCNPJ_CPF;
            sRetorno += myNome;
            sRetorno += myEndereco;
            sRetorno += myNumero;
            sRetorno += myComplemento;
            sRetorno += myBairro;
            sRetorno += myCodigo_Municipio;
            sRetorno += myUF;
            sRetorno += myCodigo_Pais;
            sRetorno += myCep;
            sRetorno += myTelefone;
            sRetorno += myIE;
            sRetorno += myIM;

            return sRetorno;
        }
    }
}
