/*
 * Holds an address in memory: plain text parts, a CEP kept in the form Textos.Pegar_Numeros
 * returns, and a city reference. It joins these into a single printable line. The city is stored
 * only by name and is loaded lazily through clsCidade.Carregar on the first read of Cidade.
 * Cidade_Nome and UF both go through that getter, so reading either one may trigger database work.
 */
using System;
using System.Data;
using CALTARIX.Exceptions.Std;
using CALTARIX.Std;
using CALTARIX.Std.Funcoes;

namespace BriveVan.Objetos.Std
{
    public class clsEndereco : ClasseBase
    {
        /// <summary>
        /// City name used as the key for the lazy Cidade load. While it is empty, Cidade stays null
        /// unless a city is assigned.
        /// </summary>
        private string myCidad_id = string.Empty;
        private string myCEP = string.Empty;

        private clsCidade myCidade;

        public string Logradouro { get; set; } = string.Empty;

        public string Numero { get; set; } = string.Empty;

        public string Complemento { get; set; } = string.Empty;

        public string Bairro { get; set; } = string.Empty;

        public string Ponto_de_Referencia { get; set; } = string.Empty;

        /// <summary>
        /// Each part is added only when it is not blank, and it is trimmed first. For example,
        /// Logradouro "Rua A", Numero "10", no Complemento, Bairro "Centro" and CEP "01001000" give
        /// "Rua A, 10 - Centro CEP: 01001000". If Logradouro is blank but Numero is set, the text
        /// begins with ", ".
        /// </summary>
        public string Endereco_Completo
        {
            get
            {
                string sEnd = string.Empty;

                if (!string.IsNullOrWhiteSpace(this.Logradouro))
                {
                    sEnd = this.Logradouro.Trim();
                }

                if (!string.IsNullOrWhiteSpace(this.Numero))
                {
                    sEnd = String.Format("{0}, {1}", sEnd, this.Numero.Trim());
                }

                if (!string.IsNullOrWhiteSpace(this.Complemento))
                {
                    sEnd = String.Format("{0} - {1}", sEnd, this.Complemento.Trim());
                }

                if (!string.IsNullOrWhiteSpace(this.Bairro))
                {
                    sEnd = String.Format("{0} - {1}", sEnd, this.Bairro.Trim());
                }

                if (!string.IsNullOrWhiteSpace(this.myCEP))
                {
                    // Uses the CEP in its stored form, meaning what Textos.Pegar_Numeros returned
                    // when the value was set.
                    sEnd = String.Format("{0} CEP: {1}", sEnd, this.myCEP.Trim());
                }

                return sEnd;
            }
        }

        public string Latitude { get; set; } = string.Empty;
        public string Longitude { get; set; } = string.Empty;

        public string CEP
        {
            get { return myCEP; }
            set { myCEP = Textos.Pegar_Numeros(value); }
        }

        public clsCidade Cidade
        {
            get
            {
                if ((myCidade == null) && (myCidad_id != string.Empty))
                {
                    // Same reuse pattern as the other lazy getters: an open shared connection is
                    // used as it is, otherwise a separate connection is opened and then closed
                    // after the city loads.
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myCidade = new clsCidade(mySessao, this.myConexao);

                        this.myCidade.Nome = myCidad_id;
                        myCidade.Carregar();
                    }
                    else
                    {
                        this.myCidade = new clsCidade(mySessao, this.myConexao.String_Conexao);

                        this.myCidade.Nome = myCidad_id;
                        myCidade.Carregar();

                        this.myCidade.Conexao.Fechar();
                    }
                }

                return this.myCidade;
            }
            set
            {
                this.myCidade = value;
                // The value must not be null, because its Nome is read immediately to become the
                // lazy-load key.
                this.myCidad_id = this.myCidade.Nome;
            }
        }

        public string Cidade_Nome
        {
            get
            {
                if (this.Cidade != null)
                    return this.Cidade.Nome;
                else
                    return string.Empty;
            }
        }

        public string UF
        {
            get
            {
                // Goes through Cidade and then through Cidade.UF, so one read can load the city
                // and then its state.
                if (this.Cidade != null)
                    return this.Cidade.UF.Sigla;
                else
                    return string.Empty;
            }
        }
        public string Identificacao { get; set; } = string.Empty;

        public clsEndereco(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsEndereco(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsEndereco(clsSessao objSessao, CALTARIX.Std.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
    }
}
