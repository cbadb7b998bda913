/*
 * Models a postal address whose city is kept by name and loaded only when first needed. The plain
 * string properties hold values as given. CEP is normalized when assigned, and Endereco_Completo
 * joins the filled parts into one line. Cidade builds and loads a clsCidade from the stored name,
 * reusing the object's connection when it is open. Cidade_Nome, Pais_Nome and UF all read through
 * that getter, so whichever is read first may query the database.
 */
using CALTARIX;
using CALTARIX.Funcoes;
using System;

namespace BriveVan.Objetos
{
    public class clsEndereco : ClasseBase
    {
        #region ==================== DECLARAÇÃO DE PROPRIEDADES ====================
        #region ==================== DECLARAÇÃO DE PRIVADOS ====================
        /// <summary>
        /// Name of the city and the lookup key for the load in Cidade. While it is empty, the
        /// getter returns myCidade as is, which stays null unless the setter ran. Any other value,
        /// even blanks, triggers a load.
        /// </summary>
        private string myCidad_id = string.Empty;
        /// <summary>
        /// Cached city: once it is non-null, it is returned as is and never reloaded.
        /// </summary>
        private clsCidade myCidade;
        private string myCEP = string.Empty;
        #endregion

        public string Logradouro { get; set; } = string.Empty;
        public string Numero { get; set; } = string.Empty;
        public string Complemento { get; set; } = string.Empty;
        public string Bairro { get; set; } = string.Empty;
        public string Ponto_de_Referencia { get; set; } = string.Empty;
        public string Latitude { get; set; } = string.Empty;
        public string Longitude { get; set; } = string.Empty;
        public string Identificacao { get; set; } = string.Empty;
        public string UF_Mascara_EX { get; set; } = string.Empty;

        public string Endereco_Completo
        {
            get
            {
                // Each filled part is trimmed and appended with its own separator, and blank parts
                // are skipped. For example, Logradouro "Rua A", Numero "10", Bairro "Centro" and
                // CEP "01001000" give "Rua A, 10 - Centro CEP: 01001000". Separators are added
                // even when earlier parts are blank, so with only Numero "10" the result is ",
                // 10".
                string res = string.Empty;

                if (!string.IsNullOrWhiteSpace(Logradouro))
                {
                    res = Logradouro.Trim();
                }

                if (!string.IsNullOrWhiteSpace(Numero))
                {
                    res = String.Format("{0}, {1}", res, Numero.Trim());
                }

                if (!string.IsNullOrWhiteSpace(Complemento))
                {
                    res = String.Format("{0} - {1}", res, Complemento.Trim());
                }

                if (!string.IsNullOrWhiteSpace(Bairro))
                {
                    res = String.Format("{0} - {1}", res, Bairro.Trim());
                }

                if (!string.IsNullOrWhiteSpace(myCEP))
                {
                    res = String.Format("{0} CEP: {1}", res, myCEP.Trim());
                }

                return res;
            }
        }
        /// <summary>
        /// Atualiza/retorna o CEP.
        /// </summary>
        public string CEP
        {
            get
            {
                return myCEP;
            }
            set
            {
                // Stores the value as returned by Texto.Pegar_Numeros, so the getter and
                // Endereco_Completo return that normalized form rather than the raw input.
                myCEP = Texto.Pegar_Numeros(value);
            }
        }
        /// <summary>
        /// Atualiza/retorna o Cidade_Municio.
        /// </summary>
        public clsCidade Cidade
        {
            get
            {
                if (myCidade == null && myCidad_id != string.Empty)
                {
                    // With an open connection, the city shares it and leaves it open. Otherwise
                    // the city gets its own connection from the connection string, and that
                    // connection is closed right after Carregar.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myCidade = new clsCidade(mySessao, myConexao);
                        // The stored name is the key clsCidade.Carregar looks up.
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
                myCidade = value;
                // Keeps myCidad_id in step with the cached object. The value must not be null,
                // because its Nome is read here.
                myCidad_id = myCidade.Nome;
            }
        }

        public String Cidade_Nome
        {
            get
            {
                // Reading Cidade first triggers the load, so the field can be used directly
                // afterwards.
                if (this.Cidade != null)
                    return myCidade.Nome;
                else
                    return String.Empty;
            }
        }

        public String Pais_Nome
        {
            get
            {
                if (this.Cidade != null)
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
                // Assumes the loaded city's UF is not null, since Sigla is read from it.
                if (Cidade != null)
                    return Cidade.UF.Sigla;
                else
                    return String.Empty;
            }
        }
        #endregion

        #region ==================== DECLARAÇÃO DE MÉTODOS ====================
        #region ==================== PÚBLICOS ====================
        #region ==================== CONSTRUTORES ====================
        /// <summary>
        /// Instancia um objeto da classe
        /// </summary>
        public clsEndereco(clsSessao objSessao) : base(objSessao) { }
        /// <summary>
        /// Instancia um objeto da classe, passando a Conexão por parâmetro.
        /// </summary>
        /// <param name="sString_Conexao">Conexão com a base de dados.</param>
        public clsEndereco(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        /// <summary>
        /// Instancia um objeto da classe, passando as configurações para a nova conexão criada pelo objeto.
        /// </summary>
        public clsEndereco(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion
        #endregion
        #endregion
    }
}
