/*
 * Maps one supplier record between a database row and this object, using stored procedures for
 * every read and write. The load methods pick the record by ID, code, CPF/CNPJ or a direction
 * relative to a code, and all full loads go through _Carregar_Campos, which fills the scalar
 * fields, the commercial address and sixteen extension slots. Related records (activity branch,
 * payment condition, supplier type, carrier, supply situation, bank, seller) are held only as keys
 * after a load and are fetched on first read of their property. Salvar writes the main row and
 * then the extension row inside one transaction on the shared connection, creating the ID on
 * insert. Static helpers return lookup lists used to fill choices for these fields.
 */
using EVRANO;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Every instance reads and writes through the session and connection kept by ClasseBase
    /// (mySessao, myConexao, myUsuario, myCarregado), so the object must be built with a connection
    /// that can run the stored procedures below.
    /// </summary>
    public class clsFornecedor : ClasseBase
    {
        #region Enums
        /// <summary>
        /// Stored in column dist_is___ente as 0 or 1; any other stored value loads as Desconhecido,
        /// and Salvar writes Desconhecido as 1, the same as Pessoa_Juridica.
        /// </summary>
        public enum eTipo_Pessoa
        {
            Desconhecido = -1,
            Pessoa_Fisica = 0,
            Pessoa_Juridica = 1
        }

        /// <summary>
        /// Values are cast directly from column dist_status and written back as their number in
        /// text form, so the numbers here must match what the database stores.
        /// </summary>
        public enum eSituacao
        {
            Nenhum = -1,
            Ativo = 2,
            Inativo = 10,
        }

        public enum eFOR_Carregar_Codigo_Direcional
        {
            Primeiro = 0,
            Ultimo = 1,
            Anterior = 2,
            Proximo = 3
        }

        /// <summary>
        /// Nenhum is never stored; Salvar turns it into a database null and a blank column loads
        /// back as Nenhum.
        /// </summary>
        public enum eCriticidade
        {
            Nenhum = -1,
            Produdo_Servico_1 = 0,
            Produdo_Servico_2 = 2
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Each constructor gives the commercial address the same session and the same kind of
        /// connection source as the supplier, so address work shares that connection.
        /// </summary>
        public clsFornecedor(clsSessao objSessao)
            : base(objSessao)
        {
            myEndereco_Comercial = new clsEndereco(objSessao);
        }

        /// <summary>
        /// With a connection string the base class and the address are each built from the string
        /// rather than from a shared connection object.
        /// </summary>
        public clsFornecedor(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
            myEndereco_Comercial = new clsEndereco(objSessao, sString_Conexao);
        }

        /// <summary>
        /// Passing an existing connection lets this object join the caller's connection, and any
        /// transaction Salvar opens is opened on it.
        /// </summary>
        public clsFornecedor(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
            myEndereco_Comercial = new clsEndereco(objSessao, objConexao);
        }
        #endregion

        #region Atributos
        /// <summary>
        /// Number of extension slots; both the load loop in _Carregar_Campos and the save loop in
        /// Salvar run from 1 to this value, so it must match the diext_*_01 to diext_*_16 columns.
        /// </summary>
        const int cntMaxExtensaoCadastral = 16;

        private string myID = String.Empty;
        private string myCodigo = string.Empty;
        private string myRazao_Social = string.Empty;
        private string myFantasia = string.Empty;
        private string myCNPJ = string.Empty;
        private string myIE = string.Empty;
        private string myCPF = string.Empty;
        private string mySUFRAMA = string.Empty;
        private eTipo_Pessoa myTipo_Pessoa;
        private clsEndereco myEndereco_Comercial;
        private string myTelefone_01 = string.Empty;
        private string myEmail_Comercial = string.Empty;
        private string myFAX = string.Empty;
        private bool mySimples_Nacional = false;

        public string Curriculo { get; set; } = string.Empty;

        /// <summary>
        /// These three markup percentages are public fields, not properties; they are read from and
        /// written to dist_gain_perc_1 to dist_gain_perc_3.
        /// </summary>
        public double MKP1_Percentual_Preco_1 = 0;
        public double MKP2_Percentual_Preco_2 = 0;
        public double MKP3_Percentual_Preco_3 = 0;
        public string Mkt_Classe { get; set; } = String.Empty;
        public string Observacao_Fixa_Pedido_Compra { get; set; } = String.Empty;
        public string Agencia { get; set; } = String.Empty;
        public string Conta_Corrente { get; set; } = String.Empty;
        public string Profissao { get; set; } = String.Empty;
        public string Registro_Profissional { get; set; } = string.Empty;
        public string Conta_Contabil { get; set; } = string.Empty;
        /// <summary>
        /// DateTime.MinValue means no date: Salvar sends it as a database null and a null column
        /// loads back as MinValue.
        /// </summary>
        public DateTime Certificado_Data_Vencimento { get; set; } = DateTime.MinValue;
        public double Percentual_Frete_Sobre_Produtos { get; set; } = 0l;
        public double Leat_Time { get; set; } = 0l;
        public double Desconto_Padrao { get; set; } = 0l;
        public double ICMS_Padrao { get; set; } = 0l;
        public double IPI_Padrao { get; set; } = 0L;
        public string IM { get; set; } = string.Empty;
        public string Celular { get; set; } = string.Empty;
        public string Email_NFe { get; set; } = string.Empty;
        public string Grupo_Empresarial { get; set; } = string.Empty;
        public string Site { get; set; } = string.Empty;
        /// <summary>
        /// Defaults to Produdo_Servico_1 on a new object, while a loaded record with a blank column
        /// gets Nenhum instead.
        /// </summary>
        public eCriticidade Criticidade { get; set; } = eCriticidade.Produdo_Servico_1;
        public string Tipo_Frete { get; set; } = string.Empty;
        public string Observacao_Geral { get; set; } = string.Empty;
        /// <summary>
        /// A new object starts as Ativo until a load replaces it from dist_status.
        /// </summary>
        public eSituacao Situacao { get; set; } = eSituacao.Ativo;
        /// <summary>
        /// Replaced with a fresh instance on each full load, so references taken before a load keep
        /// the old values.
        /// </summary>
        public clsExtensao_Cadastral Extensao_Cadastral { get; set; } = new clsExtensao_Cadastral();

        /// <summary>
        /// Each related record below is kept as a key string plus a cached object; the key is what
        /// Salvar writes, and the cache is filled lazily by the matching property and cleared by
        /// _Carregar_Campos.
        /// </summary>
        private string myDist_Ramo_Fkey = String.Empty;
        private clsRamo_Atividade myRamo_Atividade = null;

        private string myDist_Tall_Fkey = string.Empty;
        private clsCondicao_Pagamento myCondicao_Pagamento = null;

        /// <summary>
        /// This key is readable from outside, unlike the other related keys, but can only be
        /// changed here or through the Tipo_Fornecedor setter.
        /// </summary>
        public string myDist_Dity_Fkey { get; private set; } = string.Empty;
        private clsTipo_Fornecedor myTipo_Fornecedor = null;

        private string myDist_Carr_Fkey = string.Empty;
        private clsTransportadora myTransportadora = null;

        private string myDist_Sitfo_Id = string.Empty;
        private clsSituacao_Fornecimento mySituacao_Fornecimento = null;

        private string myDist_Bank_Fkey = string.Empty;
        private clsBanco myBanco = null;

        private string myDist_Sell_Fkey = string.Empty;
        private clsVendedor myVendedor = null;

        /// <summary>
        /// Lazy loader: returns the cached object, or builds and loads it from the stored key on
        /// first read; with an empty key it returns null without touching the database.
        /// </summary>
        public clsRamo_Atividade Ramo_Atividade
        {
            get
            {
                // Loading happens only once per key: after the first read the cache is non-null
                // and the database is not queried again until a load or the setter clears it.
                if (myRamo_Atividade == null && !(myDist_Ramo_Fkey.IsNullOrWhiteSpace()))
                {
                    // When the shared connection is already open the related object reuses it, so
                    // it also sees any open transaction on that connection.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myRamo_Atividade = new clsRamo_Atividade(mySessao, myConexao);

                        myRamo_Atividade.ID = myDist_Ramo_Fkey;
                        myRamo_Atividade.Carregar();
                    }
                    else
                    {
                        // When the shared connection is closed, the related object gets its own
                        // connection from the connection string and closes it right after loading,
                        // leaving the shared connection untouched.
                        myRamo_Atividade = new clsRamo_Atividade(mySessao, myConexao.String_Conexao);

                        myRamo_Atividade.ID = myDist_Ramo_Fkey;
                        myRamo_Atividade.Carregar();

                        myRamo_Atividade.Conexao.Fechar();
                    }
                }

                return this.myRamo_Atividade;
            }
            set
            {
                // Setting the object also rewrites the key, so the next Salvar stores the new
                // relation; setting null clears the key and Salvar writes a database null.
                this.myRamo_Atividade = value;

                if (value != null)
                    this.myDist_Ramo_Fkey = myRamo_Atividade.ID;
                else
                    this.myDist_Ramo_Fkey = string.Empty;
            }
        }

        /// <summary>
        /// Same lazy loading and key synchronisation as Ramo_Atividade, driven by myDist_Tall_Fkey.
        /// </summary>
        public clsCondicao_Pagamento Condicao_Pagamento
        {
            get
            {
                if (myCondicao_Pagamento == null && !(myDist_Tall_Fkey.IsNullOrWhiteSpace()))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCondicao_Pagamento = new clsCondicao_Pagamento(mySessao, myConexao);

                        myCondicao_Pagamento.ID = myDist_Tall_Fkey;
                        myCondicao_Pagamento.Carregar();
                    }
                    else
                    {
                        myCondicao_Pagamento = new clsCondicao_Pagamento(mySessao, myConexao.String_Conexao);

                        myCondicao_Pagamento.ID = myDist_Tall_Fkey;
                        myCondicao_Pagamento.Carregar();

                        myCondicao_Pagamento.Conexao.Fechar();
                    }
                }

                return this.myCondicao_Pagamento;
            }
            set
            {
                this.myCondicao_Pagamento = value;

                if (value != null)
                    this.myDist_Tall_Fkey = myCondicao_Pagamento.ID;
                else
                    this.myDist_Tall_Fkey = string.Empty;
            }
        }

        /// <summary>
        /// Same lazy pattern as Ramo_Atividade; the setter is the only way outside this class to
        /// change myDist_Dity_Fkey.
        /// </summary>
        public clsTipo_Fornecedor Tipo_Fornecedor
        {
            get
            {
                if (myTipo_Fornecedor == null && !(myDist_Dity_Fkey.IsNullOrWhiteSpace()))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Fornecedor = new clsTipo_Fornecedor(mySessao, myConexao);

                        myTipo_Fornecedor.ID = myDist_Dity_Fkey;
                        myTipo_Fornecedor.Carregar();
                    }
                    else
                    {
                        myTipo_Fornecedor = new clsTipo_Fornecedor(mySessao, myConexao.String_Conexao);

                        myTipo_Fornecedor.ID = myDist_Dity_Fkey;
                        myTipo_Fornecedor.Carregar();

                        myTipo_Fornecedor.Conexao.Fechar();
                    }
                }

                return this.myTipo_Fornecedor;
            }
            set
            {
                this.myTipo_Fornecedor = value;

                if (value != null)
                    this.myDist_Dity_Fkey = myTipo_Fornecedor.ID;
                else
                    this.myDist_Dity_Fkey = string.Empty;
            }
        }

        /// <summary>
        /// Same lazy pattern as Ramo_Atividade, driven by myDist_Carr_Fkey.
        /// </summary>
        public clsTransportadora Transportadora
        {
            get
            {
                if (myTransportadora == null && !(myDist_Carr_Fkey.IsNullOrWhiteSpace()))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTransportadora = new clsTransportadora(mySessao, myConexao);

                        myTransportadora.ID = myDist_Carr_Fkey;
                        myTransportadora.Carregar();
                    }
                    else
                    {
                        myTransportadora = new clsTransportadora(mySessao, myConexao.String_Conexao);

                        myTransportadora.ID = myDist_Carr_Fkey;
                        myTransportadora.Carregar();

                        myTransportadora.Conexao.Fechar();
                    }
                }

                return this.myTransportadora;
            }
            set
            {
                this.myTransportadora = value;

                if (value != null)
                    this.myDist_Carr_Fkey = myTransportadora.ID;
                else
                    this.myDist_Carr_Fkey = string.Empty;
            }
        }

        /// <summary>
        /// Same lazy pattern as Ramo_Atividade; its key is sent to Salvar as an Int parameter
        /// rather than Char.
        /// </summary>
        public clsSituacao_Fornecimento Situacao_Fornecimento
        {
            get
            {
                if (mySituacao_Fornecimento == null && !(myDist_Sitfo_Id.IsNullOrWhiteSpace()))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySituacao_Fornecimento = new clsSituacao_Fornecimento(mySessao, myConexao);

                        mySituacao_Fornecimento.ID = myDist_Sitfo_Id;
                        mySituacao_Fornecimento.Carregar();
                    }
                    else
                    {
                        mySituacao_Fornecimento = new clsSituacao_Fornecimento(mySessao, myConexao.String_Conexao);

                        mySituacao_Fornecimento.ID = myDist_Sitfo_Id;
                        mySituacao_Fornecimento.Carregar();

                        mySituacao_Fornecimento.Conexao.Fechar();
                    }
                }

                return this.mySituacao_Fornecimento;
            }
            set
            {
                this.mySituacao_Fornecimento = value;

                if (value != null)
                    this.myDist_Sitfo_Id = mySituacao_Fornecimento.ID;
                else
                    this.myDist_Sitfo_Id = string.Empty;
            }
        }

        //Dados Bancários
        public clsBanco Banco
        {
            // Lazy loading as in Ramo_Atividade, driven by myDist_Bank_Fkey; Agencia and
            // Conta_Corrente are plain strings kept apart from this object.
            get
            {
                if (myBanco == null && !(myDist_Bank_Fkey.IsNullOrWhiteSpace()))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myBanco = new clsBanco(mySessao, myConexao);

                        myBanco.ID = myDist_Bank_Fkey;
                        myBanco.Carregar();
                    }
                    else
                    {
                        myBanco = new clsBanco(mySessao, myConexao.String_Conexao);

                        myBanco.ID = myDist_Bank_Fkey;
                        myBanco.Carregar();

                        myBanco.Conexao.Fechar();
                    }
                }

                return this.myBanco;
            }
            set
            {
                this.myBanco = value;

                if (value != null)
                    this.myDist_Bank_Fkey = myBanco.ID;
                else
                    this.myDist_Bank_Fkey = string.Empty;
            }
        }

        /// <summary>
        /// Same lazy pattern as Ramo_Atividade, driven by myDist_Sell_Fkey.
        /// </summary>
        public clsVendedor Vendedor
        {
            get
            {
                if (myVendedor == null && !(myDist_Sell_Fkey.IsNullOrWhiteSpace()))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myVendedor = new clsVendedor(mySessao, myConexao);

                        myVendedor.ID = myDist_Sell_Fkey;
                        myVendedor.Carregar();
                    }
                    else
                    {
                        myVendedor = new clsVendedor(mySessao, myConexao.String_Conexao);

                        myVendedor.ID = myDist_Sell_Fkey;
                        myVendedor.Carregar();

                        myVendedor.Conexao.Fechar();
                    }
                }

                return this.myVendedor;
            }
            set
            {
                this.myVendedor = value;

                if (value != null)
                    this.myDist_Sell_Fkey = myVendedor.ID;
                else
                    this.myDist_Sell_Fkey = string.Empty;
            }
        }
        #endregion

        #region Propriedades
        public bool Simples_Nacional
        {
            get { return mySimples_Nacional; }
            set { mySimples_Nacional = value; }
        }
        public string FAX
        {
            get { return myFAX; }
            set { myFAX = value; }
        }
        public string Email_Comercial
        {
            get { return myEmail_Comercial; }
            set { myEmail_Comercial = value; }
        }

        public string Telefone_01
        {
            get { return myTelefone_01; }
            set { myTelefone_01 = value; }
        }

        public string SUFRAMA
        {
            get { return mySUFRAMA; }
            set { mySUFRAMA = value; }
        }

        /// <summary>
        /// Salvar reads Cidade, Cidade.UF and Cidade.Pais from this address, so all three must be
        /// set before saving; a full load always assigns them.
        /// </summary>
        public clsEndereco Endereco_Comercial
        {
            get { return myEndereco_Comercial; }
            set { myEndereco_Comercial = value; }
        }

        public clsFornecedor.eTipo_Pessoa Tipo_Pessoa
        {
            get { return myTipo_Pessoa; }
            set { myTipo_Pessoa = value; }
        }

        /// <summary>
        /// The setter keeps only digits through Pegar_Numeros, so a formatted value is stored and
        /// sent to the database in its digit-only form.
        /// </summary>
        public string CPF
        {
            get { return myCPF; }
            set { myCPF = EVRANO.Funcoes.Texto.Pegar_Numeros(value); }
        }

        public string IE
        {
            get { return myIE; }
            set { myIE = value; }
        }

        /// <summary>
        /// Digits-only like CPF; Salvar sends CNPJ in preference to CPF when both are filled.
        /// </summary>
        public string CNPJ
        {
            get { return myCNPJ; }
            set { myCNPJ = EVRANO.Funcoes.Texto.Pegar_Numeros(value); }
        }

        public string Codigo
        {
            get { return myCodigo; }
            set { myCodigo = value; }
        }

        public string Fantasia
        {
            get { return myFantasia; }
            set { myFantasia = value; }
        }

        public string Razao_Social
        {
            get { return myRazao_Social; }
            set { myRazao_Social = value; }
        }

        public string ID
        {
            get { return this.myID; }
            set { this.myID = value; }
        }
        #endregion

        #region Funções Gerais
        /// <summary>
        /// Full load by ID; returns true and fills every field when a row is found, and returns
        /// false leaving the object unchanged when none is.
        /// </summary>
        public bool Carregar()
        {
            // A blank ID is rejected before any database call, with the error passed through
            // Erros.Traduzir_Erro like every other failure here.
            if (myID.Trim() == String.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsFornecedor_Carregar_ID");

            objSP.Adicionar_Parametro("@ID", SqlDbType.Char, myID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first row is read, so if the procedure returned several rows the rest are
            // ignored.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            // The result set is disposed here because _Carregar_Campos has already copied the
            // values it needs.
            bool Retorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return Retorno;
        }

        /// <summary>
        /// Loads the full record whose document column matches the CPF or CNPJ already set; exactly
        /// one of the two must be filled.
        /// </summary>
        public bool Carregar_Por_CPF_CNPJ()
        {
            // Neither document filled raises a missing-field error.
            if (String.IsNullOrWhiteSpace(myCPF) && String.IsNullOrWhiteSpace(myCNPJ))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("CPF/CNPJ"));
            }

            // Both filled raises an invalid-parameter error; after loading a record whose person
            // type is unknown, both are filled, so one must be cleared before calling this again.
            if (!String.IsNullOrWhiteSpace(myCPF) && !String.IsNullOrWhiteSpace(myCNPJ))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("CPF/CNPJ"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsFornecedor_Carregar_Por_CPF_CNPJ");

            // CPF and CNPJ are sent through the same @dist_docu_01 parameter, because the record
            // stores either kind in one column.
            if (!String.IsNullOrWhiteSpace(myCPF))
                objSP.Adicionar_Parametro("@dist_docu_01", SqlDbType.VarChar, myCPF);
            else if (!String.IsNullOrWhiteSpace(myCNPJ))
                objSP.Adicionar_Parametro("@dist_docu_01", SqlDbType.VarChar, myCNPJ);


            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool Retorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return Retorno;
        }

        /// <summary>
        /// Light load for persistence checks: finds the record by ID or by code and fills only ID,
        /// Codigo, Fantasia and Situacao, leaving other fields as they were.
        /// </summary>
        public bool Carregar_Para_Persistencia(eCarregar_Persistencia_Por eCampo_Origem)
        {
            if (eCampo_Origem == eCarregar_Persistencia_Por.ID)
            {
                if (string.IsNullOrWhiteSpace(ID))
                {
                    throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
                }
            }
            else if (eCampo_Origem == eCarregar_Persistencia_Por.Codigo)
            {
                if (string.IsNullOrWhiteSpace(Codigo))
                {
                    throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Codigo"));
                }
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsFornecedor_Carregar_Para_Persistencia");

            // The unused key is sent as a database null, so the procedure receives both parameters
            // and can tell which one to search by.
            if (eCampo_Origem == eCarregar_Persistencia_Por.ID)
            {
                objSP.Adicionar_Parametro("@dist_pkey", SqlDbType.Char, ID);
                objSP.Adicionar_Parametro("@dist_code", SqlDbType.Char, DBNull.Value);
            }
            else if (eCampo_Origem == eCarregar_Persistencia_Por.Codigo)
            {
                objSP.Adicionar_Parametro("@dist_pkey", SqlDbType.Char, DBNull.Value);
                objSP.Adicionar_Parametro("@dist_code", SqlDbType.Char, Codigo);
            }

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // myCarregado is set here as in a full load, even though only four fields are filled.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                myCarregado = true;
                ID = objSP.Retorno_DataSet.Tables[0].Rows[0]["dist_pkey"].ToString();
                Codigo = objSP.Retorno_DataSet.Tables[0].Rows[0]["dist_code"].ToString().Trim();
                Fantasia = objSP.Retorno_DataSet.Tables[0].Rows[0]["dist_alia"].ToString().Trim();
                // dist_status is read as text and converted, so a blank or non-numeric status
                // makes this conversion throw.
                Situacao = (eSituacao)Convert.ToInt16(objSP.Retorno_DataSet.Tables[0].Rows[0]["dist_status"].ToString());
            }

            bool Retorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return Retorno;
        }

        /// <summary>
        /// Full load by code; same result rules as Carregar, returning false and leaving fields
        /// unchanged when no row matches.
        /// </summary>
        public bool Carregar_Por_Codigo()
        {
            if (String.IsNullOrWhiteSpace(Codigo))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Codigo"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsFornecedor_Carregar_Codigo");

            objSP.Adicionar_Parametro("@Codigo", SqlDbType.VarChar, Codigo);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool Retorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return Retorno;
        }

        /// <summary>
        /// Loads the first, last, previous or next record relative to the current code, for
        /// browsing records one by one; the current code must be set even for Primeiro and Ultimo.
        /// </summary>
        public bool Carregar_Por_Codigo(eFOR_Carregar_Codigo_Direcional Direcao)
        {
            if (String.IsNullOrWhiteSpace(Codigo))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Codigo"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsFornecedor_Carregar_Codigo_Direcional");

            objSP.Adicionar_Parametro("@Codigo", SqlDbType.VarChar, Codigo);
            // The enum is sent as its number, for example Proximo goes as 3 and Anterior as 2.
            objSP.Adicionar_Parametro("@Direcao", SqlDbType.TinyInt, Convert.ToInt16(Direcao));

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool Retorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return Retorno;
        }

        /// <summary>
        /// Copies row 0 of the first table into this object; callers check that at least one row
        /// exists before calling, since Rows[0] would fail on an empty table.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            // ID is kept untrimmed while the text fields below are trimmed, so the ID stays
            // exactly as the database returns it for later lookups.
            myID = dsQry.Tables[0].Rows[0]["dist_pkey"].ToString();
            myCodigo = dsQry.Tables[0].Rows[0]["dist_code"].ToString().Trim();
            myRazao_Social = dsQry.Tables[0].Rows[0]["dist_desc"].ToString().Trim();
            myFantasia = dsQry.Tables[0].Rows[0]["dist_alia"].ToString().Trim();

            // The same document column fills CPF or CNPJ depending on the person type, and the
            // other is cleared so the save logic and the document checks see only one value.
            if (dsQry.Tables[0].Rows[0]["dist_is___ente"].ToString().Trim() == "0")
            {
                myTipo_Pessoa = eTipo_Pessoa.Pessoa_Fisica;
                myCPF = EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["dist_docu_01"].ToString());
                myCNPJ = String.Empty;
            }
            else if (dsQry.Tables[0].Rows[0]["dist_is___ente"].ToString().Trim() == "1")
            {
                myTipo_Pessoa = eTipo_Pessoa.Pessoa_Juridica;
                myCPF = String.Empty;
                myCNPJ = EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["dist_docu_01"].ToString());
            }
            else
            {
                // For an unknown type the document is copied into both CPF and CNPJ; Salvar then
                // writes it back through the CNPJ branch, and the document-based lookups reject
                // the object until one is cleared.
                myTipo_Pessoa = eTipo_Pessoa.Desconhecido;
                myCPF = EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["dist_docu_01"].ToString());
                myCNPJ = EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["dist_docu_01"].ToString());
            }

            myIE = EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["dist_docu_02"].ToString());
            mySUFRAMA = dsQry.Tables[0].Rows[0]["dist_suframa"].ToString().Trim();

            myEndereco_Comercial.Bairro = dsQry.Tables[0].Rows[0]["dist_neib"].ToString().Trim();
            myEndereco_Comercial.CEP = EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["dist_zip"].ToString());
            myEndereco_Comercial.Complemento = dsQry.Tables[0].Rows[0]["dist_comp"].ToString().Trim();
            myEndereco_Comercial.Logradouro = dsQry.Tables[0].Rows[0]["dist_adrr"].ToString().Trim();
            myEndereco_Comercial.Numero = dsQry.Tables[0].Rows[0]["dist_numb"].ToString().Trim();

            // City, state and country are rebuilt from the stored names; state and country are
            // loaded first and attached before the city loads, so the city lookup can use them.
            clsCidade objCidade = new clsCidade(mySessao, myConexao);
            objCidade.Nome = dsQry.Tables[0].Rows[0]["dist_city"].ToString().Trim();
            clsUF objUF = new clsUF(mySessao, myConexao);
            objUF.Sigla = dsQry.Tables[0].Rows[0]["dist_stat"].ToString().Trim();
            // Load failures for state, country and city are swallowed, so the address still gets
            // objects carrying at least the stored names and a missing lookup does not stop the
            // supplier load.
            try { objUF.Carregar(); }
            catch { }

            clsPais objPais = new clsPais(mySessao, myConexao);
            objPais.Nome = dsQry.Tables[0].Rows[0]["dist_coun"].ToString().Trim();
            try { objPais.Carregar(); }
            catch { }

            // The city receives its country and state before its own Carregar, which is the order
            // this lookup needs.
            objCidade.Pais = objPais;
            objCidade.UF = objUF;
            try { objCidade.Carregar(); }
            catch { }

            myEndereco_Comercial.Cidade = objCidade;
            myTelefone_01 = dsQry.Tables[0].Rows[0]["dist_phon"].ToString().Trim();
            myEmail_Comercial = dsQry.Tables[0].Rows[0]["dist_inet_mail"].ToString().Trim();
            myFAX = dsQry.Tables[0].Rows[0]["dist_fax"].ToString().Trim();
            mySimples_Nacional = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["dist_simples_nacional"]);

            IM = dsQry.Tables[0].Rows[0]["dist_docu_03"].ToString();
            Celular = dsQry.Tables[0].Rows[0]["dist_celular"].ToString();
            Email_NFe = dsQry.Tables[0].Rows[0]["dist_nfe_mail"].ToString();
            Grupo_Empresarial = dsQry.Tables[0].Rows[0]["dist_grupo_empresarial"].ToString();
            Site = dsQry.Tables[0].Rows[0]["dist_inet_addr"].ToString();

            // Lead time is read into Leat_Time as a double here but written back through an Int
            // parameter in Salvar.
            IPI_Padrao = Convert.ToDouble(dsQry.Tables[0].Rows[0]["dist_ipi_padrao"]);
            ICMS_Padrao = Convert.ToDouble(dsQry.Tables[0].Rows[0]["dist_icms_padrao"]);
            Leat_Time = Convert.ToDouble(dsQry.Tables[0].Rows[0]["dist_lead_time"]);
            Desconto_Padrao = Convert.ToDouble(dsQry.Tables[0].Rows[0]["dist_desconto_padrao"]);
            Percentual_Frete_Sobre_Produtos = Convert.ToDouble(dsQry.Tables[0].Rows[0]["dist_buyo_frete_perc"]);

            // A blank criticality gives Nenhum; otherwise the number is cast directly, so "2"
            // gives Produdo_Servico_2 and a number with no member is kept as that raw value.
            if (dsQry.Tables[0].Rows[0]["dist_criticidade"].ToString().IsNullOrWhiteSpace())
                Criticidade = eCriticidade.Nenhum;
            else
                Criticidade = (eCriticidade)Convert.ToInt32(dsQry.Tables[0].Rows[0]["dist_criticidade"].ToString());

            Tipo_Frete = dsQry.Tables[0].Rows[0]["dist_tran_desc"].ToString();

            // Each cached related object is cleared as its key is replaced, so the next property
            // read loads the record that matches the new key instead of one from a previous load.
            mySituacao_Fornecimento = null;
            myDist_Sitfo_Id = dsQry.Tables[0].Rows[0]["dist_sitfo_id"].ToString();

            myRamo_Atividade = null;
            myDist_Ramo_Fkey = dsQry.Tables[0].Rows[0]["dist_ramo_fkey"].ToString();

            myCondicao_Pagamento = null;
            myDist_Tall_Fkey = dsQry.Tables[0].Rows[0]["dist_tall_fkey"].ToString();

            myTipo_Fornecedor = null;
            myDist_Dity_Fkey = dsQry.Tables[0].Rows[0]["dist_dity_fkey"].ToString();

            myTransportadora = null;
            myDist_Carr_Fkey = dsQry.Tables[0].Rows[0]["dist_carr_fkey"].ToString();

            myBanco = null;
            myDist_Bank_Fkey = dsQry.Tables[0].Rows[0]["dist_bank_fkey"].ToString();

            myVendedor = null;
            myDist_Sell_Fkey = dsQry.Tables[0].Rows[0]["dist_sell_fkey"].ToString();

            Curriculo = dsQry.Tables[0].Rows[0]["dist_curriculo"].ToString();

            Observacao_Geral = dsQry.Tables[0].Rows[0]["dist_memo"].ToString();

            // Status is cast from its numeric text, so a value such as "10" becomes Inativo and
            // any number not in eSituacao is kept as is.
            Situacao = (eSituacao)Convert.ToInt16(dsQry.Tables[0].Rows[0]["dist_status"].ToString());

            MKP1_Percentual_Preco_1 = Convert.ToDouble(dsQry.Tables[0].Rows[0]["dist_gain_perc_1"]);
            MKP2_Percentual_Preco_2 = Convert.ToDouble(dsQry.Tables[0].Rows[0]["dist_gain_perc_2"]);
            MKP3_Percentual_Preco_3 = Convert.ToDouble(dsQry.Tables[0].Rows[0]["dist_gain_perc_3"]);
            Mkt_Classe = dsQry.Tables[0].Rows[0]["dist_mkt_classe"].ToString();
            Observacao_Fixa_Pedido_Compra = dsQry.Tables[0].Rows[0]["dist_memo_pedido"].ToString();
            Agencia = dsQry.Tables[0].Rows[0]["dist_agencia"].ToString();
            Conta_Corrente = dsQry.Tables[0].Rows[0]["dist_conta_corrente"].ToString();
            Profissao = dsQry.Tables[0].Rows[0]["dist_profissao"].ToString();
            Registro_Profissional = dsQry.Tables[0].Rows[0]["dist_registro_profissional"].ToString();
            Conta_Contabil = dsQry.Tables[0].Rows[0]["dist_conta_contabil"].ToString();

            // A null or blank certificate date becomes DateTime.MinValue, the same marker Salvar
            // turns back into a database null.
            if (!String.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["dist_validade_certificado"].ToString()))
                Certificado_Data_Vencimento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["dist_validade_certificado"]);
            else
                Certificado_Data_Vencimento = DateTime.MinValue;

            // A new extension object is created before filling, so slots from a previous load
            // never carry over.
            Extensao_Cadastral = new clsExtensao_Cadastral();
            for (var iCounter = 1; iCounter <= cntMaxExtensaoCadastral; iCounter++)
            {
                // Column names are built with two-digit numbers, so slot 7 reads diext_varchar_07,
                // diext_datetime_07 and diext_numeric_07.
                Extensao_Cadastral.CALTARIX_Setar_Valor_Texto(iCounter, dsQry.Tables[0].Rows[0][$"diext_varchar_{iCounter:00}"].ToString().Trim());

                if (!dsQry.Tables[0].Rows[0][$"diext_datetime_{iCounter:00}"].Equals(DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(iCounter, Convert.ToDateTime(dsQry.Tables[0].Rows[0][$"diext_datetime_{iCounter:00}"]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(iCounter, DateTime.MinValue);

                if (!dsQry.Tables[0].Rows[0][$"diext_numeric_{iCounter:00}"].Equals(DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(iCounter, Convert.ToDouble(dsQry.Tables[0].Rows[0][$"diext_numeric_{iCounter:00}"]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(iCounter, 0);
            }
        }

        /// <summary>
        /// Checks whether any record already uses the CPF or CNPJ set on this object; on a match
        /// only myID is filled, and no other field is loaded.
        /// </summary>
        public bool Existe_CPF_CNPJ()
        {
            if (String.IsNullOrWhiteSpace(myCPF) && String.IsNullOrWhiteSpace(myCNPJ))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("CPF/CNPJ"));
            }

            if (!String.IsNullOrWhiteSpace(myCPF) && !String.IsNullOrWhiteSpace(myCNPJ))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("CPF/CNPJ"));
            }

            // This existence check calls its own procedure, different from the one
            // Carregar_Por_CPF_CNPJ uses, with the same single document parameter.
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsFornecedor_Carregar_Por_CPF_CNPJ");
            if (!String.IsNullOrWhiteSpace(myCPF))
                objSP.Adicionar_Parametro("@dist_docu_01", SqlDbType.VarChar, myCPF);
            else if (!String.IsNullOrWhiteSpace(myCNPJ))
                objSP.Adicionar_Parametro("@dist_docu_01", SqlDbType.VarChar, myCNPJ);


            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // Setting myID here means a following Salvar would update the matched record
                // rather than insert a new one.
                myID = objSP.Retorno_DataSet.Tables[0].Rows[0]["dist_pkey"].ToString();
            }

            bool Retorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return Retorno;
        }

        /// <summary>
        /// Saves and also returns the data before and after the change
        /// </summary>
        public void Salvar(out DataSet dsAntes, out DataSet dsDepois)
        {
            // A new record has no earlier state, so both snapshots are null and only the insert
            // runs.
            if (ID.IsNullOrWhiteSpace())
            {
                dsAntes = null;
                dsDepois = null;
                Salvar();
            }
            else
            {
                // The before-snapshot is read with the same procedure as Carregar and returned
                // without disposing; the caller owns both DataSets.
                Stored_Procedure objSP = new Stored_Procedure("sp_clsFornecedor_Carregar_ID");
                objSP.Adicionar_Parametro("@ID", SqlDbType.Char, this.ID);
                try
                {
                    myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                    dsAntes = objSP.Retorno_DataSet;
                }
                catch (Exception ex)
                {
                    throw Erros.Traduzir_Erro(ex);
                }

                // Snapshots are taken outside the save transaction, so the before and after reads
                // are separate calls around Salvar.
                Salvar();

                // The after-snapshot is read again by ID once the update has committed.
                Stored_Procedure objSP2 = new Stored_Procedure("sp_clsFornecedor_Carregar_ID");
                objSP2.Adicionar_Parametro("@ID", SqlDbType.Char, this.ID);
                try
                {
                    myConexao.Carregar_Stored_Procedure(objSP2, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                    dsDepois = objSP2.Retorno_DataSet;
                }
                catch (Exception ex)
                {
                    throw Erros.Traduzir_Erro(ex);
                }
            }
        }

        /// <summary>
        /// Inserts when ID is blank and updates otherwise, then writes the extension row; both
        /// procedures run inside one transaction on the shared connection.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objSP;
            bool bNovo = false;

            // The ID decides insert versus update, so a caller that copies an ID onto a new object
            // turns its save into an update of that record.
            if (String.IsNullOrWhiteSpace(myID))
            {
                objSP = new Stored_Procedure("sp_clsFornecedor_Salvar_Inserir");
                // The insert procedure returns the new key through this output parameter of up to
                // 8 characters, which becomes myID after execution.
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.VarChar, 8);
                bNovo = true;
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsFornecedor_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@dist_pkey", SqlDbType.VarChar, myID);
            }
            objSP.Adicionar_Parametro("@dist_cuse_fkey", SqlDbType.Char, myUsuario.ID);
            objSP.Adicionar_Parametro("@dist_code", SqlDbType.Char, myCodigo);
            objSP.Adicionar_Parametro("@dist_desc", SqlDbType.VarChar, myRazao_Social);
            objSP.Adicionar_Parametro("@dist_alia", SqlDbType.Char, myFantasia);
            // One document column is written: CNPJ wins when both are filled, then CPF, and a
            // database null when neither is.
            if (!String.IsNullOrWhiteSpace(myCNPJ))
                objSP.Adicionar_Parametro("@dist_docu_01", SqlDbType.VarChar, myCNPJ);
            else if (!String.IsNullOrWhiteSpace(myCPF))
                objSP.Adicionar_Parametro("@dist_docu_01", SqlDbType.VarChar, myCPF);
            else
                objSP.Adicionar_Parametro("@dist_docu_01", SqlDbType.VarChar, DBNull.Value);
            
            objSP.Adicionar_Parametro("@dist_docu_02", SqlDbType.VarChar, myIE);
            objSP.Adicionar_Parametro("@dist_suframa", SqlDbType.VarChar, mySUFRAMA);

            // Desconhecido is written as 1, so a record saved with an unknown type loads back as
            // Pessoa_Juridica.
            if (myTipo_Pessoa == eTipo_Pessoa.Pessoa_Juridica)
                objSP.Adicionar_Parametro("@dist_is___ente", SqlDbType.TinyInt, 1);
            else if (myTipo_Pessoa == eTipo_Pessoa.Pessoa_Fisica)
                objSP.Adicionar_Parametro("@dist_is___ente", SqlDbType.TinyInt, 0);
            else
                objSP.Adicionar_Parametro("@dist_is___ente", SqlDbType.TinyInt, 1);

            objSP.Adicionar_Parametro("@dist_adrr", SqlDbType.VarChar, myEndereco_Comercial.Logradouro);
            objSP.Adicionar_Parametro("@dist_numb", SqlDbType.VarChar, myEndereco_Comercial.Numero);
            objSP.Adicionar_Parametro("@dist_comp", SqlDbType.VarChar, myEndereco_Comercial.Complemento);
            objSP.Adicionar_Parametro("@dist_zip", SqlDbType.VarChar, myEndereco_Comercial.CEP);
            objSP.Adicionar_Parametro("@dist_neib", SqlDbType.VarChar, myEndereco_Comercial.Bairro);
            // These chained reads require Cidade, its UF and its Pais to be non-null; a full load
            // always sets them.
            objSP.Adicionar_Parametro("@dist_city", SqlDbType.VarChar, myEndereco_Comercial.Cidade.Nome);
            objSP.Adicionar_Parametro("@dist_stat", SqlDbType.VarChar, myEndereco_Comercial.Cidade.UF.Sigla);
            objSP.Adicionar_Parametro("@dist_coun", SqlDbType.VarChar, myEndereco_Comercial.Cidade.Pais.Nome);

            objSP.Adicionar_Parametro("@dist_phon", SqlDbType.VarChar, myTelefone_01);
            objSP.Adicionar_Parametro("@dist_fax", SqlDbType.VarChar, myFAX);
            objSP.Adicionar_Parametro("@dist_inet_mail", SqlDbType.VarChar, myEmail_Comercial);

            // Status goes as the enum number in text, for example Ativo is sent as "2".
            objSP.Adicionar_Parametro("@dist_status", SqlDbType.Char, Convert.ToInt16(Situacao).ToString());
            objSP.Adicionar_Parametro("@dist_simples_nacional", SqlDbType.Bit, mySimples_Nacional);

            objSP.Adicionar_Parametro("@dist_docu_03", SqlDbType.VarChar, this.IM);
            objSP.Adicionar_Parametro("@dist_celular", SqlDbType.VarChar, this.Celular);
            objSP.Adicionar_Parametro("@dist_grupo_empresarial", SqlDbType.VarChar, this.Grupo_Empresarial);
            objSP.Adicionar_Parametro("@dist_nfe_mail", SqlDbType.VarChar, this.Email_NFe);
            objSP.Adicionar_Parametro("@dist_inet_addr", SqlDbType.VarChar, this.Site);

            objSP.Adicionar_Parametro("@dist_ipi_padrao", SqlDbType.Decimal, this.IPI_Padrao);
            objSP.Adicionar_Parametro("@dist_icms_padrao", SqlDbType.Decimal, this.ICMS_Padrao);
            // The double lead time is passed with SqlDbType.Int, so the value the database stores
            // is whole.
            objSP.Adicionar_Parametro("@dist_lead_time", SqlDbType.Int, this.Leat_Time);
            objSP.Adicionar_Parametro("@dist_desconto_padrao", SqlDbType.Decimal, this.Desconto_Padrao);
            objSP.Adicionar_Parametro("@dist_buyo_frete_perc", SqlDbType.Decimal, this.Percentual_Frete_Sobre_Produtos);

            // Nenhum becomes a database null; any other criticality is sent as its number.
            if (Criticidade == eCriticidade.Nenhum)
                objSP.Adicionar_Parametro("@dist_criticidade", SqlDbType.Int, DBNull.Value);
            else
                objSP.Adicionar_Parametro("@dist_criticidade", SqlDbType.Int, Convert.ToInt32(Criticidade));

            objSP.Adicionar_Parametro("@dist_tran_desc", SqlDbType.VarChar, Tipo_Frete);

            // Each related key that is empty is sent as a database null, so clearing a relation
            // through its property setter removes it from the record.
            if (this.myDist_Sitfo_Id != String.Empty)
                objSP.Adicionar_Parametro("@dist_sitfo_id", SqlDbType.Int, this.myDist_Sitfo_Id);
            else
                objSP.Adicionar_Parametro("@dist_sitfo_id", SqlDbType.Int, DBNull.Value);

            if (this.myDist_Ramo_Fkey != String.Empty)
                objSP.Adicionar_Parametro("@dist_ramo_fkey", SqlDbType.Char, this.myDist_Ramo_Fkey);
            else
                objSP.Adicionar_Parametro("@dist_ramo_fkey", SqlDbType.Char, DBNull.Value);

            if (this.myDist_Tall_Fkey != String.Empty)
                objSP.Adicionar_Parametro("@dist_tall_fkey", SqlDbType.Char, this.myDist_Tall_Fkey);
            else
                objSP.Adicionar_Parametro("@dist_tall_fkey", SqlDbType.Char, DBNull.Value);

            if (this.myDist_Dity_Fkey != String.Empty)
                objSP.Adicionar_Parametro("@dist_dity_fkey", SqlDbType.Char, this.myDist_Dity_Fkey);
            else
                objSP.Adicionar_Parametro("@dist_dity_fkey", SqlDbType.Char, DBNull.Value);

            if (this.myDist_Carr_Fkey != String.Empty)
                objSP.Adicionar_Parametro("@dist_carr_fkey", SqlDbType.Char, this.myDist_Carr_Fkey);
            else
                objSP.Adicionar_Parametro("@dist_carr_fkey", SqlDbType.Char, DBNull.Value);

            if (this.myDist_Bank_Fkey != String.Empty)
                objSP.Adicionar_Parametro("@dist_bank_fkey", SqlDbType.Char, this.myDist_Bank_Fkey);
            else
                objSP.Adicionar_Parametro("@dist_bank_fkey", SqlDbType.Char, DBNull.Value);

            if (this.myDist_Sell_Fkey != String.Empty)
                objSP.Adicionar_Parametro("@dist_sell_fkey", SqlDbType.Char, this.myDist_Sell_Fkey);
            else
                objSP.Adicionar_Parametro("@dist_sell_fkey", SqlDbType.Char, DBNull.Value);

            objSP.Adicionar_Parametro("@dist_curriculo", SqlDbType.VarChar, this.Curriculo);

            objSP.Adicionar_Parametro("@dist_memo", SqlDbType.VarChar, this.Observacao_Geral);

            objSP.Adicionar_Parametro("@dist_gain_perc_1", SqlDbType.Decimal, this.MKP1_Percentual_Preco_1);
            objSP.Adicionar_Parametro("@dist_gain_perc_2", SqlDbType.Decimal, this.MKP2_Percentual_Preco_2);
            objSP.Adicionar_Parametro("@dist_gain_perc_3", SqlDbType.Decimal, this.MKP3_Percentual_Preco_3);
            objSP.Adicionar_Parametro("@dist_mkt_classe", SqlDbType.VarChar, this.Mkt_Classe);
            objSP.Adicionar_Parametro("@dist_memo_pedido", SqlDbType.VarChar, this.Observacao_Fixa_Pedido_Compra);
            objSP.Adicionar_Parametro("@dist_agencia", SqlDbType.VarChar, this.Agencia);
            objSP.Adicionar_Parametro("@dist_conta_corrente", SqlDbType.VarChar, this.Conta_Corrente);
            objSP.Adicionar_Parametro("@dist_profissao", SqlDbType.VarChar, this.Profissao);
            objSP.Adicionar_Parametro("@dist_registro_profissional", SqlDbType.VarChar, this.Registro_Profissional);
            objSP.Adicionar_Parametro("@dist_conta_contabil", SqlDbType.VarChar, this.Conta_Contabil);

            // DateTime.MinValue is the no-date marker and is stored as a database null.
            if (Certificado_Data_Vencimento != DateTime.MinValue)
                objSP.Adicionar_Parametro("@dist_validade_certificado", SqlDbType.DateTime, this.Certificado_Data_Vencimento);
            else
                objSP.Adicionar_Parametro("@dist_validade_certificado", SqlDbType.DateTime, DBNull.Value);

            // The main row and the extension row commit together; if either procedure fails the
            // rollback below undoes both.
            try
            {
                myConexao.Transacao_Begin();

                myConexao.Executar_Stored_Procedure(objSP);
                // On insert the generated key is taken from the return value before the extension
                // procedure needs it as its foreign key.
                if (String.IsNullOrWhiteSpace(myID))
                {
                    myID = objSP.Retorno_Valor.ToString();
                }

                // The same extension procedure runs for both inserts and updates, keyed by the
                // supplier ID.
                objSP = new Stored_Procedure("sp_clsFornecedor_Salvar_Inserir_Extensao");
                objSP.Adicionar_Parametro("diext_dist_fkey", SqlDbType.Char, myID);

                for (var iCounter = 1; iCounter <= cntMaxExtensaoCadastral; iCounter++)
                {
                    // Parameter names use the same two-digit suffix as the load, for example slot
                    // 12 becomes diext_varchar_12.
                    objSP.Adicionar_Parametro($"diext_varchar_{iCounter:00}", SqlDbType.Char, Extensao_Cadastral.CALTARIX_Pegar_Valor_Texto(iCounter));

                    if (Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(iCounter) != DateTime.MinValue)
                        objSP.Adicionar_Parametro($"diext_datetime_{iCounter:00}", SqlDbType.DateTime, Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(iCounter));
                    else
                        objSP.Adicionar_Parametro($"diext_datetime_{iCounter:00}", SqlDbType.DateTime, DBNull.Value);

                    // Numeric slots are always sent as their value, so an empty slot is stored as
                    // 0 rather than null, matching how a null loads back as 0.
                    objSP.Adicionar_Parametro($"diext_numeric_{iCounter:00}", SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Numerico(iCounter));
                }

                myConexao.Executar_Stored_Procedure(objSP);

                myConexao.Transacao_Commit(false);
            }
            catch (Exception ex)
            {
                // After rollback a new record's ID is cleared again, so a retried save inserts
                // instead of updating a key that was never committed.
                myConexao.Transacao_Rollback();
                if (bNovo) myID = string.Empty;
                throw Erros.Traduzir_Erro(ex);
            }

            // After a successful insert the code is derived from the new ID by dropping its first
            // two characters, for example an ID of "AB000123" gives the code "000123"; the length
            // check avoids Substring failing on a shorter ID.
            if (bNovo && ID.Length >= 2)
            {
                Codigo = ID.Substring(2);
                myCarregado = true;
            }

        }

        /// <summary>
        /// Returns the contact e-mail text for this supplier from the first row of the result, or
        /// an empty string when no row comes back.
        /// </summary>
        public string Pegar_Email_Contatos_Participante_Cotacao_Online()
        {
            if (myID.Trim() == String.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsFornecedor_Pegar_Email_Contatos_Participante_Cotacao_Online");
            objSP.Adicionar_Parametro("@dist_pkey", SqlDbType.Char, myID);

            // Unlike the load methods, errors here are not passed through Erros.Traduzir_Erro and
            // reach the caller as thrown.
            myConexao.Carregar_Stored_Procedure(objSP);

            // The column name Email_Contados must match what the procedure returns exactly.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                return objSP.Retorno_DataSet.Tables[0].Rows[0]["Email_Contados"].ToString();

            return String.Empty;
        }
        #endregion

        #region Funções estáticas
        /// <summary>
        /// Each static helper runs a lookup procedure on the caller's connection and hands back the
        /// DataSet undisposed, so the caller owns and disposes it.
        /// </summary>
        public static DataSet Pegar_Grupos_Empresariais(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsFornecedor_Pegar_Grupos_Empresariais");
            objConexao.Carregar_Stored_Procedure(objSP);

            return objSP.Retorno_DataSet;
        }

        /// <summary>
        /// Returns the list of statuses from the database, as the source for values that Situacao
        /// can hold.
        /// </summary>
        public static DataSet Pegar_Situacoes(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsFornecedor_Pegar_Situacoes");
            objConexao.Carregar_Stored_Procedure(objSP);

            return objSP.Retorno_DataSet;
        }

        public static DataSet Pegar_Situacao_Fornecimento(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsFornecedor_Pegar_Situacoes_Fornecimento");
            objConexao.Carregar_Stored_Procedure(objSP);

            return objSP.Retorno_DataSet;
        }

        /// <summary>
        /// Returns the criticality list; numbers from it are cast straight into eCriticidade when a
        /// record loads.
        /// </summary>
        public static DataSet Pegar_Fornecedor_Criticidade(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsFornecedor_Pegar_Criticidade");
            objConexao.Carregar_Stored_Procedure(objSP);

            return objSP.Retorno_DataSet;
        }

        public static DataSet Pegar_Tipo_Frete(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsFornecedor_Tipo_Frete");
            objConexao.Carregar_Stored_Procedure(objSP);

            return objSP.Retorno_DataSet;
        }

        /// <summary>
        /// Builds the list of field labels for the extension slots, one item per row returned by
        /// the procedure.
        /// </summary>
        public static List<clsExtensao_Dicionario> Pegar_Dicionario(ConexaoSqlClient objConexao)
        {
            List<clsExtensao_Dicionario> lstRetorno = new List<clsExtensao_Dicionario>();

            Stored_Procedure objSP = new Stored_Procedure("sp_clsFornecedor_Pegar_Dicionario");
            objConexao.Carregar_Stored_Procedure(objSP);

            foreach (DataRow ExtensaoCadastral in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                clsExtensao_Dicionario objItem = new clsExtensao_Dicionario();
                objItem.Campo = ExtensaoCadastral["dsexd_campo"].ToString();
                objItem.Nome = ExtensaoCadastral["dsexd_campo_nome"].ToString();
                objItem.Descricao = ExtensaoCadastral["dsexd_campo_descricao"].ToString();
                // Every item is marked active, since the procedure's rows carry no activity column
                // to read.
                objItem.Ativo = true;
                lstRetorno.Add(objItem);
            }

            return lstRetorno;
        }
        #endregion
    }
}
