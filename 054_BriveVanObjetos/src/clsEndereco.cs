/*
 * Holds a postal address and builds display text from it. Endereco_Completo joins the filled
 * parts. Cidade_Nome and UF read through the related city, whose own lazy UF getter may query the
 * database. The city is kept both as an object and as a name key, following the same lazy-load
 * pattern as the other entity classes.
 */
using System;
using EVRANO;
using System.Data;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsEndereco : ClasseBase 
    {
        private clsCidade myCidade;
        /// <summary>
        /// City name key, kept in step by the Cidade setter and used by the getter to load the
        /// city.
        /// </summary>
        private string myCidad_id = string.Empty;
        public string Logradouro { get; set; } = string.Empty;
        public string Numero { get; set; } = string.Empty;
        public string Complemento { get; set; } = string.Empty;
        public string Bairro { get; set; } = string.Empty;
        private string myCEP = string.Empty;
        public string Ponto_de_Referencia { get; set; } = string.Empty;
        public string Latitude { get; set; } = string.Empty;
        public string Longitude { get; set; } = string.Empty;
        public string Identificacao { get; set; } = string.Empty;
        public string UF_Mascara_EX { get; set; } = string.Empty;
        /// <summary>
        /// Adds each part only when it is non-blank, with its own separator. For example,
        /// Logradouro "Rua A", Numero "10", Bairro "Centro" and CEP "12345678" give "Rua A, 10 -
        /// Centro CEP: 12345678". A blank Logradouro with Numero "10" makes the text start with ",
        /// 10".
        /// </summary>
        public string Endereco_Completo
        {
            get
            {
                string result = string.Empty;

                if (!string.IsNullOrWhiteSpace(Logradouro))
                {
                    result = Logradouro.Trim();
                }
                if (!string.IsNullOrWhiteSpace(Numero))
                {
                    result = string.Format("{0}, {1}", result, Numero.Trim());
                }
                if (!string.IsNullOrWhiteSpace(Complemento))
                {
                    result = string.Format("{0} - {1}", result, Complemento.Trim());
                }
                if (!string.IsNullOrWhiteSpace(Bairro))
                {
                    result = string.Format("{0} - {1}", result, Bairro.Trim());
                }
                if (!string.IsNullOrWhiteSpace(myCEP))
                {
                    result = string.Format("{0} CEP: {1}", result, myCEP.Trim());
                }
                return result;
            }
        }

        public string CEP
        {
            set
            {
                // The value is stored only after passing through Funcoes.Texto.Pegar_Numeros, so
                // the getter and Endereco_Completo return that processed form, not the raw input.
                myCEP = Funcoes.Texto.Pegar_Numeros(value);
            }
            get
            {
                return myCEP;
            }
        }
        public clsCidade Cidade
        {
            set
            {
                // The value must not be null, because its Nome is copied at once as the key.
                myCidade = value;
                myCidad_id = myCidade.Nome;
            }
            get
            {
                if (myCidade == null && myCidad_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCidade = new clsCidade(mySessao,myConexao);
                        myCidade.Nome = myCidad_id;
                        myCidade.Carregar();
                    }
                    else
                    {
                        myCidade = new clsCidade(mySessao, myConexao.String_Conexao);
                        myCidade.Nome = myCidad_id;
                        myCidade.Carregar();
                        myCidade.Conexao.Fechar();
                    }
                }
                return myCidade;
            }
        }
        public string Cidade_Nome
        {
            get
            {
                if (Cidade != null) return Cidade.Nome; else return string.Empty;
            }
        }
        /// <summary>
        /// Reading this can trigger two lazy loads, first the city and then its state. The city's
        /// UF must resolve to a non-null object.
        /// </summary>
        public string UF
        {
            get
            {
                if (Cidade != null) return Cidade.UF.Sigla; else return string.Empty;
            }
        }

        #region Construtor
        public clsEndereco(clsSessao objSessao) : base(objSessao)
        {

        }
        public clsEndereco(clsSessao objSessao, string sString_Conexao): base(objSessao, sString_Conexao)
        {
        }
        public clsEndereco(clsSessao objSessao, ConexaoSqlClient objConexao): base(objSessao, objConexao)
        {
        }
        #endregion

    }
}
