/*
 * Models a postal address. Its full text is built from its parts, and its city is loaded lazily by
 * name through the inherited session and connection. The city name is kept apart from the city
 * object, so Cidade_Nome, Pais_Nome and UF all read through the Cidade getter and may trigger that
 * first load. CEP is passed through Texto.Pegar_Numeros whenever it is set.
 */
using CALTARIX.Funcoes;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsEndereco : ClasseBase
    {
        /// <summary>
        /// Cached city object; it stays null until the Cidade getter loads it or the setter assigns
        /// it.
        /// </summary>
        private clsCidade myCidade;
        /// <summary>
        /// City name used as the lookup key for the lazy load; while it is empty the getter makes
        /// no load and returns the cached object, which is null unless one was assigned.
        /// </summary>
        private string myCidad_id = string.Empty;

        private string myCEP = string.Empty;

        /// <summary>
        /// Joins only the non-blank parts, each trimmed, in a fixed order: street, ", number", " -
        /// complement", " - district", " CEP: code". Example: street "Rua A", number "10", district
        /// "Centro" and CEP "01234000" give "Rua A, 10 - Centro CEP: 01234000". With a blank street
        /// the result starts with the separator, as in ", 10".
        /// </summary>
        public string Endereco_Completo
        {
            get
            {
                string sRetorno = string.Empty;

                if (!string.IsNullOrWhiteSpace(Logradouro))
                {
                    sRetorno = Logradouro.Trim();
                }

                if (!string.IsNullOrWhiteSpace(Numero))
                {
                    sRetorno = $"{sRetorno}, {Numero.Trim()}";
                }

                if (!string.IsNullOrWhiteSpace(Complemento))
                {
                    sRetorno = $"{sRetorno} - {Complemento.Trim()}";
                }

                if (!string.IsNullOrWhiteSpace(Bairro))
                {
                    sRetorno = $"{sRetorno} - {Bairro.Trim()}";
                }

                if (!string.IsNullOrWhiteSpace(myCEP))
                {
                    sRetorno = $"{sRetorno} CEP: {myCEP.Trim()}";
                }

                return sRetorno;
            }
        }


        public string CEP
        {
            get { return myCEP; }
            // Stores the result of Texto.Pegar_Numeros, so the getter and Endereco_Completo see
            // that processed value rather than the raw input.
            set { myCEP = Texto.Pegar_Numeros(value); }
        }

            public clsCidade Cidade
            {
                get
                {
                    // Loads only once; later calls return the cached object until the setter
                    // replaces it.
                    if (myCidade == null && myCidad_id != string.Empty)
                    {
                        // An open shared connection is reused and left open. Otherwise the city
                        // gets its own connection from the connection string, and that connection
                        // is closed right after loading, so this getter leaves no connection open.
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myCidade = new clsCidade(mySessao, myConexao);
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
                set
                {
                    // The value must not be null, since its Nome becomes the stored lookup key.
                    myCidade = value;
                    myCidad_id = myCidade.Nome;
                }
            }

            public string Cidade_Nome
            {
                get
                {
                    if (Cidade != null)
                    {
                        return Cidade.Nome;
                    }

                    return string.Empty;
                }
            }

            public string Pais_Nome
            {
                get
                {
                    if (Cidade != null)
                    {
                        return Cidade.Pais_Nome;
                    }

                    return string.Empty;
                }
            }

            public string UF
            {
                get
                {
                    if (Cidade != null)
                    {
                        // Reads the state abbreviation through the city's UF object, so that
                        // object must be present whenever a city exists.
                        return Cidade.UF.Sigla;
                    }

                    return string.Empty;
                }
            }

        public string Logradouro { get; set; } = string.Empty;

        public string Numero { get; set; } = string.Empty;

        public string Complemento { get; set; } = string.Empty;

        public string Bairro { get; set; } = string.Empty;

        public string Ponto_de_Referencia { get; set; } = string.Empty;

        public string Latitude { get; set; } = string.Empty;

        public string Longitude { get; set; } = string.Empty;


        public string Identificacao { get; set; } = string.Empty;


        public string UF_Mascara_EX { get; set; } = string.Empty;


        /// <summary>
        /// The three constructors choose how the base gets its connection: from the session only,
        /// from a connection string, or from an existing connection that the lazy city load may
        /// then share.
        /// </summary>
        public clsEndereco(clsSessao objSessao) 
            : base(objSessao)
        {
        }

        public clsEndereco(clsSessao objSessao, string sString_Conexao) 
            : base(objSessao, sString_Conexao)
        {
        }

        public clsEndereco(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) 
            : base(objSessao, objConexao)
        {
        }
    }
}
