/*
 * Maps one supplier row of the Distributor table onto this object and writes it back. Each
 * Carregar variant runs a stored procedure and, when a row comes back, hands the DataSet to
 * _Carregar_Campos, which fills every field, the business address, the extension slots and the
 * list of permitted cash-flow accounts. Related records such as Banco or Vendedor are kept only as
 * key strings and are loaded on first access by their properties; _Carregar_Campos clears those
 * caches so a new record never shows the previous one's objects. Salvar picks insert or update by
 * whether ID is empty and writes the row, the extension and the account links in one transaction.
 * Static helpers return lookup DataSets for screens.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Binds the class to the Distributor table with dist_pkey as its key column. mySessao,
    /// myConexao, myUsuario and myCarregado used throughout are not declared in this class and come
    /// from ClasseBaseV2.
    /// </summary>
    [CALTARIX_TabelaMetadado("Distributor", "dist_pkey", true)]
    public class clsFornecedor : ClasseBaseV2<clsFornecedor>
    {
        // ------------------------------
        // Constantes.
        // ------------------------------
        #region Constantes

        private const int cntMaxExtensaoCadastral = 16;

        #endregion

        // ------------------------------
        // Enumeradores
        // ------------------------------
        #region Enumeradores

        public enum eSituacao
        {
            /// <summary>
            /// These numbers are the stored values: Situacao is cast from dist_status on load and
            /// saved as ((int)Situacao).ToString(), so Inativo goes out as "10".
            /// </summary>
            Nenhum = -1,
            Ativo = 2,
            Inativo = 10,
        }

        /// <summary>
        /// Mirrors the dist_is___ente column: "0" loads as Pessoa_Fisica, "1" as Pessoa_Juridica,
        /// and anything else as Desconhecido.
        /// </summary>
        public enum eTipo_Pessoa
        {
            Desconhecido = -1,
            Pessoa_Fisica = 0,
            Pessoa_Juridica = 1,
        }

        /// <summary>
        /// Sent to the directional load procedure as a TinyInt, so each member's number is what the
        /// procedure receives; Proximo is sent as 3.
        /// </summary>
        public enum eFOR_Carregar_Codigo_Direcional
        {
            Primeiro = 0,
            Ultimo = 1,
            Anterior = 2,
            Proximo = 3,
        }

        /// <summary>
        /// Stored in dist_sped_crt; Desconhecido is written as NULL, and members 1 and 2 also make
        /// Salvar set dist_simples_nacional to true.
        /// </summary>
        public enum eSPED_CRT
        {
            Desconhecido = -1,
            Simples_Nacional = 1,
            Simples_Nacional_Excesso_Sublimite = 2,
            Regime_Normal = 3,
            Simples_Nacional_MEI = 4,
        }

        /// <summary>
        /// Nenhum is saved as NULL in dist_criticidade and a blank column loads back as Nenhum; the
        /// other members are saved as their numbers, 0 and 2.
        /// </summary>
        public enum eCriticidade
        {
            Nenhum = -1,
            Produdo_Servico_1 = 0,
            Produdo_Servico_2 = 2,
        }
        #endregion

        // ------------------------------
        // Variáveis
        // ------------------------------
        #region Variáveis

        private string myFantasia = string.Empty;

        /// <summary>
        /// CPF and CNPJ share the single dist_docu_01 column; Tipo_Pessoa decides which one a load
        /// fills, and Salvar writes CNPJ when both are filled.
        /// </summary>
        private string myCNPJ = string.Empty;
        private string myIE_RG = string.Empty;
        private string myCPF = string.Empty;
        private string mySUFRAMA = string.Empty;
        private string myTelefone_01 = string.Empty;
        private string myEmail_Comercial = string.Empty;
        private string myFAX = string.Empty;

        /// <summary>
        /// Defaults to Pessoa_Fisica (value 0) on a new object, since the field has no initializer.
        /// </summary>
        private eTipo_Pessoa myTipo_Pessoa;
        /// <summary>
        /// Created by every constructor, so _Carregar_Campos and Salvar can use it without a null
        /// check on the address itself.
        /// </summary>
        private clsEndereco myEndereco_Comercial;

        /// <summary>
        /// Public fields rather than properties; loaded from dist_gain_perc_1 to dist_gain_perc_3
        /// and written back to the same columns.
        /// </summary>
        public decimal MKP1_Percentual_Preco_1;
        public decimal MKP2_Percentual_Preco_2;
        public decimal MKP3_Percentual_Preco_3;

        /// <summary>
        /// Cached related objects. Each stays null until its property getter loads it from the
        /// matching key string below, or until a caller assigns it.
        /// </summary>
        private clsRamo_Atividade myRamo_Atividade;
        private clsCondicao_Pagamento myCondicao_Pagamento;
        private clsTipo_Fornecedor myTipo_Fornecedor;
        private clsTransportadora myTransportadora;
        private clsSituacao_Fornecimento mySituacao_Fornecimento;
        private clsBanco myBanco;
        private clsVendedor myVendedor;

        /// <summary>
        /// Key strings for the related objects. These, not the cached objects, are what Salvar
        /// writes; an empty string is sent as DBNull.
        /// </summary>
        private string myDist_Ramo_Fkey = string.Empty;
        private string myDist_Tall_Fkey = string.Empty;
        /// <summary>
        /// Readable from outside but set only inside the class, through the Tipo_Fornecedor setter
        /// or _Carregar_Campos.
        /// </summary>
        public string myDist_Dity_Fkey { get; private set; } = string.Empty;
        private string myDist_Carr_Fkey = string.Empty;
        private string myDist_Sitfo_Id = string.Empty;
        private string myDist_Bank_Fkey = string.Empty;
        private string myDist_Sell_Fkey = string.Empty;

        #endregion

        // ------------------------------
        // Propriedades
        // ------------------------------
        #region Propriedades
        public decimal Percentual_Frete_Sobre_Produtos { get; set; }

        /// <summary>
        /// Loaded from dist_lead_time and written back to the same column.
        /// </summary>
        public decimal Leat_Time { get; set; }

        public decimal Desconto_Padrao { get; set; }

        public decimal ICMS_Padrao { get; set; }

        public decimal IPI_Padrao { get; set; }

        /// <summary>
        /// Read from dist_criticidade; blank loads as Nenhum, otherwise the stored integer is cast
        /// to the enum.
        /// </summary>
        public eCriticidade Criticidade { get; set; }

        /// <summary>
        /// Lazy load shared by all seven related-object properties: the first get builds the object
        /// from its key and caches it, and later gets return the cache until _Carregar_Campos
        /// resets it.
        /// </summary>
        public clsRamo_Atividade Ramo_Atividade
        {
            get
            {
                // Verifica se o objeto já foi instanciado.
                if (myRamo_Atividade == null)
                {
                    // With an empty or whitespace key nothing is loaded and the getter returns
                    // null.
                    if (!myDist_Ramo_Fkey.IsNullOrWhiteSpace())
                    {
                        // Verifica se a conexão está aberta.
                        if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                        {
                            // When this object's connection is open the related object reuses it,
                            // so the load runs on the same connection and any transaction on it.
                            myRamo_Atividade = new clsRamo_Atividade(mySessao, myConexao);
                            myRamo_Atividade.ID = myDist_Ramo_Fkey;
                            myRamo_Atividade.Carregar();
                        }
                        else
                        {
                            // Otherwise the related object is given only the connection string,
                            // opens its own connection to load, and that connection is closed
                            // right after Carregar.
                            myRamo_Atividade = new clsRamo_Atividade(mySessao, myConexao.String_Conexao);
                            myRamo_Atividade.ID = myDist_Ramo_Fkey;
                            myRamo_Atividade.Carregar();
                            myRamo_Atividade.Conexao.Fechar();
                        }
                    }
                }

                // Returns the cached object; a getter called again after a failed lookup attempt
                // retries because the field is still null.
                return myRamo_Atividade;
            }
            set
            {
                // Keeps the key in step with the object so the next Salvar writes this relation;
                // assigning null clears the key and saves the column as NULL.
                myRamo_Atividade = value;
                if (value != null)
                {
                    myDist_Ramo_Fkey = myRamo_Atividade.ID;
                }
                else
                {
                    myDist_Ramo_Fkey = string.Empty;
                }
            }
        }

        /// <summary>
        /// Same lazy load and key sync as Ramo_Atividade, driven by myDist_Tall_Fkey and written to
        /// dist_tall_fkey.
        /// </summary>
        public clsCondicao_Pagamento Condicao_Pagamento
        {
            get
            {
                // Verifica se o objeto já foi instanciado.
                if (myCondicao_Pagamento == null)
                {
                    if (!myDist_Tall_Fkey.IsNullOrWhiteSpace())
                    {
                        // Verifica se a conexão está aberta.
                        if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
                }

                return myCondicao_Pagamento;
            }
            set
            {
                myCondicao_Pagamento = value;
                if (value != null)
                {
                    myDist_Tall_Fkey = myCondicao_Pagamento.ID;
                }
                else
                {
                    myDist_Tall_Fkey = string.Empty;
                }
            }
        }

        /// <summary>
        /// Same lazy load and key sync, driven by myDist_Dity_Fkey, which is also exposed
        /// read-only.
        /// </summary>
        public clsTipo_Fornecedor Tipo_Fornecedor
        {
            get
            {
                // Verifica se o objeto já foi instanciado.
                if (myTipo_Fornecedor == null)
                {
                    if (!myDist_Dity_Fkey.IsNullOrWhiteSpace())
                    {
                        // Verifica se a conexão está aberta.
                        if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
                }

                return myTipo_Fornecedor;
            }
            set
            {
                myTipo_Fornecedor = value;
                if (value != null)
                {
                    myDist_Dity_Fkey = myTipo_Fornecedor.ID;
                }
                else
                {
                    myDist_Dity_Fkey = string.Empty;
                }
            }
        }

        /// <summary>
        /// Same lazy load and key sync, driven by myDist_Carr_Fkey.
        /// </summary>
        public clsTransportadora Transportadora
        {
            get
            {
                // Verifica se o objeto já foi instanciado.
                if (myTransportadora == null)
                {
                    if (!myDist_Carr_Fkey.IsNullOrWhiteSpace())
                    {
                        // Verifica se a conexão está aberta.
                        if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
                }

                return myTransportadora;
            }
            set
            {
                myTransportadora = value;
                if (value != null)
                {
                    myDist_Carr_Fkey = myTransportadora.ID;
                }
                else
                {
                    myDist_Carr_Fkey = string.Empty;
                }
            }
        }

        /// <summary>
        /// Same lazy load and key sync, driven by myDist_Sitfo_Id; Salvar sends this key as an Int
        /// parameter.
        /// </summary>
        public clsSituacao_Fornecimento Situacao_Fornecimento
        {
            get
            {
                // Verifica se o objeto já foi instanciado.
                if (mySituacao_Fornecimento == null)
                {
                    if (!myDist_Sitfo_Id.IsNullOrWhiteSpace())
                    {
                        // Verifica se a conexão está aberta.
                        if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
                }

                return mySituacao_Fornecimento;
            }
            set
            {
                mySituacao_Fornecimento = value;
                if (value != null)
                {
                    myDist_Sitfo_Id = mySituacao_Fornecimento.ID;
                }
                else
                {
                    myDist_Sitfo_Id = string.Empty;
                }
            }
        }

        /// <summary>
        /// Same lazy load and key sync, driven by myDist_Bank_Fkey.
        /// </summary>
        public clsBanco Banco
        {
            get
            {
                // Verifica se o objeto já foi instanciado.
                if (myBanco == null)
                {
                    if (!myDist_Bank_Fkey.IsNullOrWhiteSpace())
                    {
                        // Verifica se a conexão está aberta.
                        if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
                }

                return myBanco;
            }
            set
            {
                myBanco = value;
                if (value != null)
                {
                    myDist_Bank_Fkey = myBanco.ID;
                }
                else
                {
                    myDist_Bank_Fkey = string.Empty;
                }
            }
        }

        /// <summary>
        /// Same lazy load and key sync, driven by myDist_Sell_Fkey.
        /// </summary>
        public clsVendedor Vendedor
        {
            get
            {
                // Verifica se o objeto já foi instanciado.
                if (myVendedor == null)
                {
                    if (!myDist_Sell_Fkey.IsNullOrWhiteSpace())
                    {
                        // Verifica se a conexão está aberta.
                        if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
                }

                return myVendedor;
            }
            set
            {
                myVendedor = value;
                if (value != null)
                {
                    myDist_Sell_Fkey = myVendedor.ID;
                }
                else
                {
                    myDist_Sell_Fkey = string.Empty;
                }
            }
        }

        /// <summary>
        /// Filled from dist_simples_nacional on load, but Salvar derives that column from SPED_CRT,
        /// so setting this property alone does not change what is saved.
        /// </summary>
        public bool Simples_Nacional { get; set; }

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
        /// Salvar reads Cidade.Nome, Cidade.UF.Sigla and Cidade.Pais.Nome from this address, so a
        /// null Cidade, UF or Pais here makes Salvar throw NullReferenceException before the
        /// transaction starts.
        /// </summary>
        public clsEndereco Endereco_Comercial
        {
            get { return myEndereco_Comercial; }
            set { myEndereco_Comercial = value; }
        }

        public eTipo_Pessoa Tipo_Pessoa
        {
            get { return myTipo_Pessoa; }
            set { myTipo_Pessoa = value; }
        }

        /// <summary>
        /// The setter stores the value after Pegar_Numeros, so the getter returns the processed
        /// form rather than what was assigned.
        /// </summary>
        public string CPF
        {
            get
            {
                return myCPF;
            }
            set
            {
                myCPF = CALTARIX.Funcoes.Texto.Pegar_Numeros(value);
            }
        }

        public string IE_RG
        {
            get { return myIE_RG; }
            set { myIE_RG = value; }
        }

        /// <summary>
        /// The setter stores the value after CALTARIX_Pegar_CNPJ_Sem_Formatacao; _Carregar_Campos
        /// uses the same call, so loaded and assigned values take the same form.
        /// </summary>
        public string CNPJ
        {
            get
            {
                return myCNPJ;
            }
            set
            {
                myCNPJ = value.CALTARIX_Pegar_CNPJ_Sem_Formatacao();
            }
        }

        /// <summary>
        /// Mapped to dist_alia; _Carregar_Campos writes the backing field directly, while
        /// Carregar_Para_Persistencia goes through this setter.
        /// </summary>
        [CALTARIX_CampometaDado("dist_alia")]
        public string Fantasia
        {
            get
            {
                return myFantasia;
            }
            set
            {
                myFantasia = value;
            }
        }

        /// <summary>
        /// Holds numbered extension slots 1 to cntMaxExtensaoCadastral, each with a text, a date
        /// and a number; replaced with a new instance on every full load.
        /// </summary>
        public clsExtensao_Cadastral Extensao_Cadastral { get; set; } = new();

        #region Vide: Métodos/Fornecedor_Migração
        /// <summary>
        /// These fields are read from and written to dist_* columns of the same name family; all
        /// default to empty so Salvar never sends a null string for a new object.
        /// </summary>
        public string Curriculo { get; set; } = string.Empty;

        public string Mkt_Classe { get; set; } = string.Empty;

        public string Observacao_Fixa_Pedido_Compra { get; set; } = string.Empty;

        public string Agencia { get; set; } = string.Empty;

        public string Conta_Corrente { get; set; } = string.Empty;

        public string Profissao { get; set; } = string.Empty;

        public string Registro_Profissional { get; set; } = string.Empty;

        public string Conta_Contabil { get; set; } = string.Empty;

        /// <summary>
        /// DateTime.MinValue stands for no date: a blank column loads as MinValue and Salvar writes
        /// MinValue as NULL.
        /// </summary>
        public DateTime Certificado_Data_Vencimento { get; set; } = System.DateTime.MinValue;

        public string IM { get; set; } = string.Empty;

        public string Celular { get; set; } = string.Empty;

        public string Email_NFe { get; set; } = string.Empty;

        public string Grupo_Empresarial { get; set; } = string.Empty;

        public string Site { get; set; } = string.Empty;

        public string Tipo_Frete { get; set; } = string.Empty;

        public string Observacao_Geral { get; set; } = string.Empty;
        #endregion

        /// <summary>
        /// New objects start as Ativo, so an insert without an explicit status saves "2".
        /// </summary>
        public eSituacao Situacao { get; set; } = eSituacao.Ativo;

        /// <summary>
        /// On insert Salvar overwrites this with the new ID minus its first two characters.
        /// </summary>
        public string Codigo { get; set; } = string.Empty;

        /// <summary>
        /// Mapped to dist_desc.
        /// </summary>
        [CALTARIX_CampometaDado("dist_desc")]
        public string Razao_Social { get; set; } = string.Empty;

        /// <summary>
        /// Empty means the object has no row yet, which makes Salvar insert; any other value makes
        /// it update that row.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Defaults to true for new objects; loaded from dist_frete_base_ipi.
        /// </summary>
        public bool Frete_na_Base_IPI { get; set; } = true;

        /// <summary>
        /// Replaced on each full load by the accounts linked in Distributor_Cash_Flow; Salvar
        /// deletes all links for this ID and inserts one per item, so an empty list removes every
        /// link.
        /// </summary>
        public List<clsConta_Fluxo_Caixa> Plano_Contas_Permitido = new();

        /// <summary>
        /// Variável para receber o parâmetro oriundo do campo 'dist_sped_crt' da tabela Distributor
        /// </summary>
        public eSPED_CRT SPED_CRT { get; set; } = eSPED_CRT.Desconhecido;
        #endregion

        // ------------------------------
        // Construtores.
        // ------------------------------
        #region Construtores

        /// <summary>
        /// Inicializa a instancia da classe setando os valores obrigatórios.
        /// </summary>
        /// <param name="objSessao"></param>
        public clsFornecedor(clsSessao objSessao) : base(objSessao)
        {
            // This constructor has no connection of its own, so the address gets only the session.
            myEndereco_Comercial = new(objSessao);
        }

        public clsFornecedor(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
            // The base builds myConexao from the string first, so the address shares that
            // connection.
            myEndereco_Comercial = new(objSessao, myConexao);
        }

        public clsFornecedor(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
            // Address and supplier share the connection passed in.
            myEndereco_Comercial = new(objSessao, objConexao);
        }

        #endregion

        // ------------------------------
        // Métodos
        // ------------------------------
        #region Métodos

        /// <summary>
        /// Carregar as informações do objeto de acordo com o ID
        /// Retorno: True - Registro carregado ; False - caso contrário
        /// </summary>
        public bool Carregar()
        {
            // Realiza a verificação dos campos obrigatórios.
            if (ID.Trim() == string.Empty) throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

            // Cria a stored procedure.
            var objSP = new CALTARIX.Stored_Procedure("sp_clsFornecedor_Carregar_ID");
            // The key is sent as a Char parameter.
            objSP.Adicionar_Parametro("@ID", System.Data.SqlDbType.Char, ID, false);

            // Executa a stored procedure e verifica o retorno.
            try { myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet); } catch (Exception e) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e); }

            // Caso haja algum registro preenche as variáveis locais.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // Fields are only touched when a row exists; with no row the object keeps its
                // previous values and the method returns false.
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            // Verifica se o registro foi carregado.
            bool blnRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The row count is read into blnRetorno before the DataSet is disposed, since it
            // cannot be checked afterwards.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return blnRetorno;
        }

        /// <summary>
        /// Carregar as informações do objeto de acordo com o CPF ou CNPJ
        /// Retorno: True - Registro carregado ; False - caso contrário
        /// </summary>
        public bool Carregar_Por_CPF_CNPJ()
        {
            // Realiza a verificação dos campos obrigatórios.
            if (string.IsNullOrWhiteSpace(myCPF) && string.IsNullOrWhiteSpace(myCNPJ)) throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("CPF/CNPJ"));
            // Exactly one document must be filled: both empty raises CampoNaoPreenchido and both
            // filled raises ParametroInvalido. An object loaded with Tipo_Pessoa Desconhecido can
            // hold both and so fails here.
            if (!string.IsNullOrWhiteSpace(myCPF) && !string.IsNullOrWhiteSpace(myCNPJ)) throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.ParametroInvalido_Exception("CPF/CNPJ"));

            // Cria a stored procedure.
            var objSP = new CALTARIX.Stored_Procedure("sp_clsFornecedor_Carregar_Por_CPF_CNPJ");
            // Only one branch can run after the checks above; the document goes out as
            // @dist_docu_01.
            if (!string.IsNullOrWhiteSpace(myCPF)) objSP.Adicionar_Parametro("@dist_docu_01", System.Data.SqlDbType.VarChar, myCPF, false); else if (!string.IsNullOrWhiteSpace(myCNPJ)) objSP.Adicionar_Parametro("@dist_docu_01", System.Data.SqlDbType.VarChar, myCNPJ, false);

            // Executa a stored procedure e verifica o retorno.
            try { myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet); } catch (Exception e) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e); }

            // Caso haja algum registro preenche as variáveis locais.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // Same full load as Carregar, keyed by document instead of ID.
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            // Verifica se o registro foi carregado.
            bool blnRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return blnRetorno;
        }

        /// <summary>
        /// Carregar as informações do objeto que serão utilizadas para persistência.
        /// </summary>
        public bool Carregar_Para_Persistencia(ClasseBase.eCarregar_Persistencia_Por eCampo_Origem)
        {
            // Realiza a verificação dos campos obrigatórios.
            if (eCampo_Origem == ClasseBase.eCarregar_Persistencia_Por.ID)
            {
                // The check depends on the lookup field: ID for ID, Codigo for Codigo.
                if (string.IsNullOrWhiteSpace(ID)) throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            else if (eCampo_Origem == ClasseBase.eCarregar_Persistencia_Por.Codigo)
            {
                if (string.IsNullOrWhiteSpace(Codigo)) throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Codigo"));
            }

            // Cria a stored procedure.
            var objSP = new CALTARIX.Stored_Procedure("sp_clsFornecedor_Carregar_Para_Persistencia");
            // Exactly one key carries a value and the other is DBNull, so the procedure searches
            // by whichever was given.
            if (eCampo_Origem == ClasseBase.eCarregar_Persistencia_Por.ID)
            {
                objSP.Adicionar_Parametro("@dist_pkey", System.Data.SqlDbType.Char, ID, false);
                objSP.Adicionar_Parametro("@dist_code", System.Data.SqlDbType.Char, System.DBNull.Value, false);
            }
            else if (eCampo_Origem == ClasseBase.eCarregar_Persistencia_Por.Codigo)
            {
                objSP.Adicionar_Parametro("@dist_pkey", System.Data.SqlDbType.Char, System.DBNull.Value, false);
                objSP.Adicionar_Parametro("@dist_code", System.Data.SqlDbType.Char, Codigo, false);
            }

            // Executa a stored procedure e verifica o retorno.
            try { myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet); } catch (Exception e) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e); }

            // Caso haja algum registro preenche as variáveis locais.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // A light load: only ID, Codigo, Fantasia and Situacao are set, with myCarregado
                // marked true; documents, address, keys and the account list keep whatever they
                // held before.
                myCarregado = true;
                ID = objSP.Retorno_DataSet.Tables[0].Rows[0]["dist_pkey"].ToString();
                Codigo = objSP.Retorno_DataSet.Tables[0].Rows[0]["dist_code"].ToString().Trim();
                Fantasia = objSP.Retorno_DataSet.Tables[0].Rows[0]["dist_alia"].ToString().Trim();
                // The status text is parsed as a short and cast, so "10" becomes Inativo; a blank
                // or non-numeric value throws FormatException.
                Situacao = (eSituacao)System.Convert.ToInt16(objSP.Retorno_DataSet.Tables[0].Rows[0]["dist_status"].ToString());
            }

            // Verifica se o registro foi carregado.
            bool blnRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return blnRetorno;
        }

        /// <summary>
        /// Carregar as informações do objeto de acordo com o Código
        /// Retorno: True - Registro carregado ; False - caso contrário
        /// </summary>
        public bool Carregar_Por_Codigo()
        {
            // Realiza a verificação dos campos obrigatórios.
            if (string.IsNullOrWhiteSpace(Codigo)) throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Codigo"));

            // Cria a stored procedure.
            var objSP = new CALTARIX.Stored_Procedure("sp_clsFornecedor_Carregar_Codigo");
            // Exact lookup by code; on success the whole record is loaded through
            // _Carregar_Campos.
            objSP.Adicionar_Parametro("@Codigo", System.Data.SqlDbType.VarChar, Codigo, false);

            // Executa a stored procedure e verifica o retorno.
            try { myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet); } catch (Exception e) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e); }

            // Caso haja algum registro preenche as variáveis locais.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            // Verifica se o registro foi carregado.
            bool blnRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return blnRetorno;
        }

        /// <summary>
        /// Carregar as informações do objeto a partir do Código na direção informada
        /// Retorno: True - Registro carregado ; False - caso contrário
        /// </summary>
        public bool Carregar_Por_Codigo(eFOR_Carregar_Codigo_Direcional Direcao)
        {
            // Realiza a verificação dos campos obrigatórios.
            if (string.IsNullOrWhiteSpace(Codigo)) throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Codigo"));

            // Cria a stored procedure.
            var objSP = new CALTARIX.Stored_Procedure("sp_clsFornecedor_Carregar_Codigo_Direcional");
            objSP.Adicionar_Parametro("@Codigo", System.Data.SqlDbType.VarChar, Codigo, false);
            // The direction is converted to its number, so Anterior goes out as 2, and the
            // procedure picks the record relative to Codigo.
            objSP.Adicionar_Parametro("@Direcao", System.Data.SqlDbType.TinyInt, System.Convert.ToInt16(Direcao), false);

            // Executa a stored procedure e verifica o retorno.
            try { myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet); } catch (Exception e) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e); }

            // Caso haja algum registro preenche as variáveis locais.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // The loaded record replaces Codigo and ID, so repeated calls with Proximo step
                // forward from the record just loaded.
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            // Verifica se o registro foi carregado.
            bool blnRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return blnRetorno;
        }

        /// <summary>
        /// Carregar as informações do objeto nas vairáveis locais.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Reads only the first row of the first table; every caller checks that at least one
            // row exists before calling.
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["dist_pkey"].ToString();
            Codigo = dsQry.Tables[0].Rows[0]["dist_code"].ToString().Trim();
            Razao_Social = dsQry.Tables[0].Rows[0]["dist_desc"].ToString().Trim();
            // Assigned to the backing field, skipping the Fantasia setter.
            myFantasia = dsQry.Tables[0].Rows[0]["dist_alia"].ToString().Trim();

            // Verifica o tipo de documento.
            if (dsQry.Tables[0].Rows[0]["dist_is___ente"].ToString().Trim() == "0")
            {
                myTipo_Pessoa = eTipo_Pessoa.Pessoa_Fisica;
                myCPF = CALTARIX.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["dist_docu_01"].ToString());
                myCNPJ = string.Empty;
            }
            else if (dsQry.Tables[0].Rows[0]["dist_is___ente"].ToString().Trim() == "1")
            {
                myTipo_Pessoa = eTipo_Pessoa.Pessoa_Juridica;
                myCPF = string.Empty;
                myCNPJ = dsQry.Tables[0].Rows[0]["dist_docu_01"].ToString().CALTARIX_Pegar_CNPJ_Sem_Formatacao();
            }
            else
            {
                // For any other value both CPF and CNPJ are filled from the same column, which
                // makes the CPF/CNPJ lookups refuse this object until one is cleared.
                myTipo_Pessoa = eTipo_Pessoa.Desconhecido;
                myCPF = CALTARIX.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["dist_docu_01"].ToString());
                myCNPJ = dsQry.Tables[0].Rows[0]["dist_docu_01"].ToString().CALTARIX_Pegar_CNPJ_Sem_Formatacao();
            }

            myIE_RG = dsQry.Tables[0].Rows[0]["dist_docu_02"].ToString();
            mySUFRAMA = dsQry.Tables[0].Rows[0]["dist_suframa"].ToString().Trim();
            // This conversion and the decimal ones below are done without a DBNull check, so the
            // columns are expected to hold values; a NULL there throws InvalidCastException.
            Frete_na_Base_IPI = System.Convert.ToBoolean(dsQry.Tables[0].Rows[0]["dist_frete_base_ipi"]);

            // Endereco
            myEndereco_Comercial.Bairro = dsQry.Tables[0].Rows[0]["dist_neib"].ToString().Trim();
            myEndereco_Comercial.CEP = CALTARIX.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["dist_zip"].ToString());
            myEndereco_Comercial.Complemento = dsQry.Tables[0].Rows[0]["dist_comp"].ToString().Trim();
            myEndereco_Comercial.Logradouro = dsQry.Tables[0].Rows[0]["dist_adrr"].ToString().Trim();
            myEndereco_Comercial.Numero = dsQry.Tables[0].Rows[0]["dist_numb"].ToString().Trim();

            #region Cidade
            // City, state and country are rebuilt from their stored names and sigla, each on this
            // object's connection.
            clsCidade objCidade = new(mySessao, myConexao) { Nome = dsQry.Tables[0].Rows[0]["dist_city"].ToString().Trim() };
            clsUF objUF = new(mySessao, myConexao) { Sigla = dsQry.Tables[0].Rows[0]["dist_stat"].ToString().Trim() };
            // Carregar o estado.
            try { objUF.Carregar(); } catch { } // Apenas deixa prosseguir caso esse não consiga ser carregado.

            // Like the state, the country load swallows any error, so the address keeps a country
            // holding only its name.
            clsPais objPais = new(mySessao, myConexao) { Nome = dsQry.Tables[0].Rows[0]["dist_coun"].ToString().Trim() };
            // Carregar o país.
            try { objPais.Carregar(); } catch { } // Apenas deixa prosseguir caso esse não consiga ser carregado.

            // Country and state are attached before the city's Carregar runs, so the city is
            // loaded with them in place.
            objCidade.Pais = objPais;
            objCidade.UF = objUF;

            // Carregar a cidade.
            try { objCidade.Carregar(); } catch { } // Apenas deixa prosseguir caso essa não consiga ser carregada.

            // Replaces the address's city object even when its load failed, leaving at least the
            // stored city name for Salvar to write back.
            myEndereco_Comercial.Cidade = objCidade;
            #endregion

            // Telefones
            myTelefone_01 = dsQry.Tables[0].Rows[0]["dist_phon"].ToString().Trim();

            // Stored columns are trimmed here, while most of the migration fields below are kept
            // untrimmed.
            myEmail_Comercial = dsQry.Tables[0].Rows[0]["dist_inet_mail"].ToString().Trim();
            myFAX = dsQry.Tables[0].Rows[0]["dist_fax"].ToString().Trim();
            Simples_Nacional = System.Convert.ToBoolean(dsQry.Tables[0].Rows[0]["dist_simples_nacional"]);

            #region Vide: Métodos/Fornecedor_Migração
            IM = dsQry.Tables[0].Rows[0]["dist_docu_03"].ToString();
            Celular = dsQry.Tables[0].Rows[0]["dist_celular"].ToString();
            Email_NFe = dsQry.Tables[0].Rows[0]["dist_nfe_mail"].ToString();
            Grupo_Empresarial = dsQry.Tables[0].Rows[0]["dist_grupo_empresarial"].ToString();
            Site = dsQry.Tables[0].Rows[0]["dist_inet_addr"].ToString();
            // Straight decimal conversions from numeric columns; these are written back with the
            // same parameter names in Salvar.
            IPI_Padrao = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["dist_ipi_padrao"]);
            ICMS_Padrao = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["dist_icms_padrao"]);
            Leat_Time = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["dist_lead_time"]);
            Desconto_Padrao = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["dist_desconto_padrao"]);
            Percentual_Frete_Sobre_Produtos = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["dist_buyo_frete_perc"]);
            // Verifica se o campo está preenchido.
            if (dsQry.Tables[0].Rows[0]["dist_criticidade"].ToString().IsNullOrWhiteSpace())
                Criticidade = eCriticidade.Nenhum;
            else
                Criticidade = (eCriticidade)Convert.ToInt32(dsQry.Tables[0].Rows[0]["dist_criticidade"].ToString());
            // Free text type of freight, read from dist_tran_desc.
            Tipo_Frete = dsQry.Tables[0].Rows[0]["dist_tran_desc"].ToString();

            // Foreign Key Variáveis locais.
            // clsSituacao_Fornecimento Situacao_Fornecimento
            mySituacao_Fornecimento = null;
            // Each cached related object is set to null before its key changes, so the next
            // property get reloads by the new key instead of returning the object of a previously
            // loaded supplier.
            myDist_Sitfo_Id = dsQry.Tables[0].Rows[0]["dist_sitfo_id"].ToString();

            // clsRamo_Atividade Ramo_Atividade
            myRamo_Atividade = null;
            myDist_Ramo_Fkey = dsQry.Tables[0].Rows[0]["dist_ramo_fkey"].ToString();

            // ClsCondicao_Pagamento Condicao_Pagamento
            myCondicao_Pagamento = null;
            myDist_Tall_Fkey = dsQry.Tables[0].Rows[0]["dist_tall_fkey"].ToString();

            // clsTipo_Fornecedor Tipo_Fornecedor
            myTipo_Fornecedor = null;
            myDist_Dity_Fkey = dsQry.Tables[0].Rows[0]["dist_dity_fkey"].ToString();

            // clsTransportadora Transportadora
            myTransportadora = null;
            myDist_Carr_Fkey = dsQry.Tables[0].Rows[0]["dist_carr_fkey"].ToString();

            // clsBanco Banco
            myBanco = null;
            myDist_Bank_Fkey = dsQry.Tables[0].Rows[0]["dist_bank_fkey"].ToString();

            // clsVendedor Vendedor
            myVendedor = null;
            myDist_Sell_Fkey = dsQry.Tables[0].Rows[0]["dist_sell_fkey"].ToString();

            Curriculo = dsQry.Tables[0].Rows[0]["dist_curriculo"].ToString();
            Observacao_Geral = dsQry.Tables[0].Rows[0]["dist_memo"].ToString();
            // Overwrites Situacao in the same way Carregar_Para_Persistencia does; "2" becomes
            // Ativo.
            Situacao = (eSituacao)System.Convert.ToInt16(dsQry.Tables[0].Rows[0]["dist_status"].ToString());
            MKP1_Percentual_Preco_1 = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["dist_gain_perc_1"]);
            MKP2_Percentual_Preco_2 = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["dist_gain_perc_2"]);
            MKP3_Percentual_Preco_3 = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["dist_gain_perc_3"]);
            Mkt_Classe = dsQry.Tables[0].Rows[0]["dist_mkt_classe"].ToString();
            Observacao_Fixa_Pedido_Compra = dsQry.Tables[0].Rows[0]["dist_memo_pedido"].ToString();
            Agencia = dsQry.Tables[0].Rows[0]["dist_agencia"].ToString();
            Conta_Corrente = dsQry.Tables[0].Rows[0]["dist_conta_corrente"].ToString();
            Profissao = dsQry.Tables[0].Rows[0]["dist_profissao"].ToString();
            Registro_Profissional = dsQry.Tables[0].Rows[0]["dist_registro_profissional"].ToString();
            Conta_Contabil = dsQry.Tables[0].Rows[0]["dist_conta_contabil"].ToString();
            // Carrega a informação evitando erros.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["dist_validade_certificado"].ToString()))
            {
                // A blank certificate date loads as MinValue, which Salvar writes back as NULL, so
                // an unset date stays NULL across a load and save.
                Certificado_Data_Vencimento = System.Convert.ToDateTime(dsQry.Tables[0].Rows[0]["dist_validade_certificado"]);
            }
            else
            {
                Certificado_Data_Vencimento = System.DateTime.MinValue;
            }
            #endregion

            #region  Parametro SPED - CRT - Código de Regime Tributário
            // A NULL regime loads as Desconhecido, which Salvar again writes as NULL; a stored 3
            // loads as Regime_Normal.
            if (!dsQry.Tables[0].Rows[0]["dist_sped_crt"].Equals(System.DBNull.Value))
                SPED_CRT = (eSPED_CRT)System.Convert.ToInt16(dsQry.Tables[0].Rows[0]["dist_sped_crt"].ToString());
            else
                SPED_CRT = eSPED_CRT.Desconhecido;
            #endregion

            #region Extensão
            // A fresh extension object is filled slot by slot so no values from a previous record
            // survive.
            Extensao_Cadastral = new();
            // Column names are built with two-digit numbers: i = 7 reads diext_varchar_07,
            // diext_datetime_07 and diext_numeric_07, up to slot 16.
            for (int i = 1; i <= cntMaxExtensaoCadastral; i += 1)
            {
                Extensao_Cadastral.CALTARIX_Setar_Valor_Texto(i, dsQry.Tables[0].Rows[0][$"diext_varchar_{i:00}"].ToString().Trim());
                // A NULL date is stored as MinValue and a NULL number as 0, the same markers
                // Salvar tests when writing.
                if (!dsQry.Tables[0].Rows[0][$"diext_datetime_{i:00}"].Equals(System.DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(i, System.Convert.ToDateTime(dsQry.Tables[0].Rows[0][$"diext_datetime_{i:00}"]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(i, System.DateTime.MinValue);
                if (!dsQry.Tables[0].Rows[0][$"diext_numeric_{i:00}"].Equals(System.DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(i, System.Convert.ToDecimal(dsQry.Tables[0].Rows[0][$"diext_numeric_{i:00}"]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(i, 0);
            }
            #endregion

            #region Plano de contas
            // The permitted accounts come from a separate query on Distributor_Cash_Flow for the
            // ID just read, in dicf_contador order.
            Plano_Contas_Permitido = new();
            StringBuilder SQL_Carregar_Plano_Contas = new();
            SQL_Carregar_Plano_Contas.AppendLine($"SELECT dicf_cafl_fkey");
            SQL_Carregar_Plano_Contas.AppendLine($"FROM Distributor_Cash_Flow");
            // Single quotes in the ID are doubled to stay inside the SQL string literal, so an ID
            // O'B is written as 'O''B'.
            SQL_Carregar_Plano_Contas.AppendLine($"WHERE dicf_dist_fkey = '{ID.Replace("'", "''")}'");
            SQL_Carregar_Plano_Contas.AppendLine($"ORDER BY dicf_contador");
            var dtbSQLRetorno = myConexao.Carregar_DataSet(SQL_Carregar_Plano_Contas.ToString()).Tables[0];
            foreach (DataRow dtrItem in dtbSQLRetorno.Rows)
            {
                // Each account is loaded one by one on the same connection, so N linked accounts
                // cost N extra queries on every full load.
                var objConta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(mySessao, myConexao);
                objConta_Fluxo_Caixa.ID = dtrItem["dicf_cafl_fkey"].ToString();
                objConta_Fluxo_Caixa.Carregar();
                var objGrupo = objConta_Fluxo_Caixa.Grupo_Plano_Contas;
                Plano_Contas_Permitido.Add(objConta_Fluxo_Caixa);
            }
            #endregion
        }

        /// <summary>
        /// Verifica se existe fornecedor com o CPF ou CNPJ informado e carrega o ID
        /// Retorno: True - Registro encontrado ; False - caso contrário
        /// </summary>
        public bool Existe_CPF_CNPJ()
        {
            // Realiza a verificação dos campos obrigatórios.
            if (string.IsNullOrWhiteSpace(myCPF) && string.IsNullOrWhiteSpace(myCNPJ)) throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("CPF/CNPJ"));
            // Same one-document rule as Carregar_Por_CPF_CNPJ.
            if (!string.IsNullOrWhiteSpace(myCPF) && !string.IsNullOrWhiteSpace(myCNPJ)) throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.ParametroInvalido_Exception("CPF/CNPJ"));

            // Cria a stored procedure.
            var objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsFornecedor_Carregar_Por_CPF_CNPJ");
            if (!string.IsNullOrWhiteSpace(myCPF)) objSP.Adicionar_Parametro("@dist_docu_01", System.Data.SqlDbType.VarChar, myCPF, false); else if (!string.IsNullOrWhiteSpace(myCNPJ)) objSP.Adicionar_Parametro("@dist_docu_01", System.Data.SqlDbType.VarChar, myCNPJ, false);

            // Executa a stored procedure e verifica o retorno.
            try { myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet); } catch (Exception e) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e); }

            // Caso haja algum registro preenche as variáveis locais.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // Only ID is set; every other field, including myCarregado, is left as it was.
                ID = objSP.Retorno_DataSet.Tables[0].Rows[0]["dist_pkey"].ToString();
            }

            // Verifica se o registro foi carregado.
            bool blnRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return blnRetorno;
        }

        /// <summary>
        /// Salva todas informações do objeto no banco de dados.
        /// </summary>
        public void Salvar(out DataSet dsAntes, out DataSet dsDepois)
        {
            // A new object has no previous row, so both snapshots are null and only the insert
            // runs.
            if (CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(ID))
            {
                dsAntes = null;
                dsDepois = null;
                Salvar();
            }
            else
            {
                // The row is read before saving into dsAntes using the same procedure as Carregar;
                // the DataSet is handed to the caller undisposed.
                var objSP1 = new CALTARIX.Stored_Procedure("sp_clsFornecedor_Carregar_ID");
                objSP1.Adicionar_Parametro("@ID", System.Data.SqlDbType.Char, ID, false);
                try { myConexao.Carregar_Stored_Procedure(objSP1, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet); dsAntes = objSP1.Retorno_DataSet; }
                catch (Exception e) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e); }
                // If Salvar throws, the exception leaves this method before dsDepois is read.
                Salvar();
                var objSP2 = new CALTARIX.Stored_Procedure("sp_clsFornecedor_Carregar_ID");
                objSP2.Adicionar_Parametro("@ID", System.Data.SqlDbType.Char, ID, false);
                // The after-image is read again by ID once the save has committed, for the caller
                // to compare with dsAntes.
                try { myConexao.Carregar_Stored_Procedure(objSP2, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet); dsDepois = objSP2.Retorno_DataSet; }
                catch (Exception e) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e); }
            }
        }

        public void Salvar()
        {
            // Verifica se o objeto é novo ou se é uma alteração de informações.
            CALTARIX.Stored_Procedure objSP;
            // An empty ID selects the insert procedure, whose output parameter @chave returns the
            // new key of up to 8 characters.
            if (string.IsNullOrWhiteSpace(ID))
            {
                objSP = new CALTARIX.Stored_Procedure("sp_clsFornecedor_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.VarChar, 8);
            }
            else
            {
                objSP = new CALTARIX.Stored_Procedure("sp_clsFornecedor_Salvar_Atualizar");
                // An update carries the existing key; everything after this point is shared by
                // insert and update.
                objSP.Adicionar_Parametro("@dist_pkey", System.Data.SqlDbType.VarChar, ID, false);
            }

            // Prepara a stored procedure.
            objSP.Adicionar_Parametro("@dist_cuse_fkey", System.Data.SqlDbType.Char, myUsuario.ID, false);
            objSP.Adicionar_Parametro("@dist_code", System.Data.SqlDbType.Char, Codigo, false);
            objSP.Adicionar_Parametro("@dist_desc", System.Data.SqlDbType.VarChar, Razao_Social, false);
            objSP.Adicionar_Parametro("@dist_alia", System.Data.SqlDbType.Char, myFantasia, false);

            // CNPJ is preferred over CPF, and an empty string is sent when neither is filled, so
            // the column is never NULL.
            if (!string.IsNullOrWhiteSpace(myCNPJ)) objSP.Adicionar_Parametro("@dist_docu_01", System.Data.SqlDbType.VarChar, myCNPJ, false); else if (!string.IsNullOrWhiteSpace(myCPF)) objSP.Adicionar_Parametro("@dist_docu_01", System.Data.SqlDbType.VarChar, myCPF, false); else objSP.Adicionar_Parametro("@dist_docu_01", System.Data.SqlDbType.VarChar, string.Empty, false);

            objSP.Adicionar_Parametro("@dist_docu_02", System.Data.SqlDbType.VarChar, myIE_RG, false);
            // The dist_is___ente value written next is 1 for Pessoa_Juridica and also for
            // Desconhecido, and 0 only for Pessoa_Fisica, so an unknown type reloads as
            // Pessoa_Juridica.
            objSP.Adicionar_Parametro("@dist_suframa", System.Data.SqlDbType.VarChar, mySUFRAMA, false);

            // Verifica o tipo de fornecedor.
            if (myTipo_Pessoa == eTipo_Pessoa.Pessoa_Juridica)
            { objSP.Adicionar_Parametro("@dist_is___ente", System.Data.SqlDbType.TinyInt, 1, false); }
            else if (myTipo_Pessoa == eTipo_Pessoa.Pessoa_Fisica)
            { objSP.Adicionar_Parametro("@dist_is___ente", System.Data.SqlDbType.TinyInt, 0, false); }
            else
            { objSP.Adicionar_Parametro("@dist_is___ente", System.Data.SqlDbType.TinyInt, 1, false); }

            // Address fields come from myEndereco_Comercial, which every constructor creates.
            objSP.Adicionar_Parametro("@dist_adrr", System.Data.SqlDbType.VarChar, myEndereco_Comercial.Logradouro, false);
            objSP.Adicionar_Parametro("@dist_numb", System.Data.SqlDbType.VarChar, myEndereco_Comercial.Numero, false);
            objSP.Adicionar_Parametro("@dist_comp", System.Data.SqlDbType.VarChar, myEndereco_Comercial.Complemento, false);
            objSP.Adicionar_Parametro("@dist_zip", System.Data.SqlDbType.VarChar, myEndereco_Comercial.CEP, false);
            objSP.Adicionar_Parametro("@dist_neib", System.Data.SqlDbType.VarChar, myEndereco_Comercial.Bairro, false);
            // These three lines dereference Cidade, Cidade.UF and Cidade.Pais, which
            // _Carregar_Campos always sets but a caller building a new object must set too.
            objSP.Adicionar_Parametro("@dist_city", System.Data.SqlDbType.VarChar, myEndereco_Comercial.Cidade.Nome, false);
            objSP.Adicionar_Parametro("@dist_stat", System.Data.SqlDbType.VarChar, myEndereco_Comercial.Cidade.UF.Sigla, false);
            objSP.Adicionar_Parametro("@dist_coun", System.Data.SqlDbType.VarChar, myEndereco_Comercial.Cidade.Pais.Nome, false);

            // Telefones
            objSP.Adicionar_Parametro("@dist_phon", System.Data.SqlDbType.VarChar, myTelefone_01, false);

            objSP.Adicionar_Parametro("@dist_fax", System.Data.SqlDbType.VarChar, myFAX, false);
            objSP.Adicionar_Parametro("@dist_inet_mail", System.Data.SqlDbType.VarChar, myEmail_Comercial, false);
            // Situacao goes out as the text of its number, Ativo as "2".
            objSP.Adicionar_Parametro("@dist_status", System.Data.SqlDbType.Char, ((int)Situacao).ToString(), false);

            // Only regimes 1 and 2 set dist_simples_nacional; Regime_Normal, Simples_Nacional_MEI
            // and Desconhecido write false, regardless of the Simples_Nacional property.
            if (SPED_CRT == eSPED_CRT.Simples_Nacional || SPED_CRT == eSPED_CRT.Simples_Nacional_Excesso_Sublimite)
                objSP.Adicionar_Parametro("@dist_simples_nacional", System.Data.SqlDbType.Bit, true, false);
            else
                objSP.Adicionar_Parametro("@dist_simples_nacional", System.Data.SqlDbType.Bit, false, false);

            #region Vide: Métodos/Fornecedor_Migração
            objSP.Adicionar_Parametro("@dist_docu_03", System.Data.SqlDbType.VarChar, IM, false);
            objSP.Adicionar_Parametro("@dist_celular", System.Data.SqlDbType.VarChar, Celular, false);
            objSP.Adicionar_Parametro("@dist_grupo_empresarial", System.Data.SqlDbType.VarChar, Grupo_Empresarial, false);
            objSP.Adicionar_Parametro("@dist_nfe_mail", System.Data.SqlDbType.VarChar, Email_NFe, false);
            objSP.Adicionar_Parametro("@dist_inet_addr", System.Data.SqlDbType.VarChar, Site, false);
            objSP.Adicionar_Parametro("@dist_ipi_padrao", System.Data.SqlDbType.Decimal, IPI_Padrao, false);
            objSP.Adicionar_Parametro("@dist_icms_padrao", System.Data.SqlDbType.Decimal, ICMS_Padrao, false);
            objSP.Adicionar_Parametro("@dist_lead_time", System.Data.SqlDbType.Int, Leat_Time, false);
            objSP.Adicionar_Parametro("@dist_desconto_padrao", System.Data.SqlDbType.Decimal, Desconto_Padrao, false);
            objSP.Adicionar_Parametro("@dist_buyo_frete_perc", System.Data.SqlDbType.Decimal, Percentual_Frete_Sobre_Produtos, false);
            // Nenhum becomes NULL; the other members are sent as their numbers.
            if (Criticidade == eCriticidade.Nenhum)
                objSP.Adicionar_Parametro("@dist_criticidade", System.Data.SqlDbType.Int, System.DBNull.Value, false);
            else
                objSP.Adicionar_Parametro("@dist_criticidade", System.Data.SqlDbType.Int, System.Convert.ToInt32(Criticidade), false);
            // The foreign keys that follow are written from the key strings, not the cached
            // objects, so a relation never accessed since load keeps its stored key; an empty key
            // is sent as DBNull.
            objSP.Adicionar_Parametro("@dist_tran_desc", System.Data.SqlDbType.VarChar, Tipo_Frete, false);

            // Foreign Key

            // dist_sitfo_id - clsSituacao_Fornecimento Situacao_Fornecimento
            if (myDist_Sitfo_Id != string.Empty) { objSP.Adicionar_Parametro("@dist_sitfo_id", System.Data.SqlDbType.Int, myDist_Sitfo_Id, false); }
            else { objSP.Adicionar_Parametro("@dist_sitfo_id", System.Data.SqlDbType.Int, System.DBNull.Value, false); }

            // dist_ramo_fkey - clsRamo_Atividade Ramo_Atividade
            if (myDist_Ramo_Fkey != string.Empty) { objSP.Adicionar_Parametro("@dist_ramo_fkey", System.Data.SqlDbType.Char, myDist_Ramo_Fkey, false); }
            else { objSP.Adicionar_Parametro("@dist_ramo_fkey", System.Data.SqlDbType.Char, System.DBNull.Value, false); }

            // dist_tall_fkey - ClsCondicao_Pagamento Condicao_Pagamento
            if (myDist_Tall_Fkey != string.Empty) { objSP.Adicionar_Parametro("@dist_tall_fkey", System.Data.SqlDbType.Char, myDist_Tall_Fkey, false); }
            else { objSP.Adicionar_Parametro("@dist_tall_fkey", System.Data.SqlDbType.Char, System.DBNull.Value, false); }

            // dist_dity_fkey - clsTipo_Fornecedor Tipo_Fornecedor
            if (myDist_Dity_Fkey != string.Empty) { objSP.Adicionar_Parametro("@dist_dity_fkey", System.Data.SqlDbType.Char, myDist_Dity_Fkey, false); }
            else { objSP.Adicionar_Parametro("@dist_dity_fkey", System.Data.SqlDbType.Char, System.DBNull.Value, false); }

            // dist_carr_fkey - clsTransportadora Transportadora
            if (myDist_Carr_Fkey != string.Empty) { objSP.Adicionar_Parametro("@dist_carr_fkey", System.Data.SqlDbType.Char, myDist_Carr_Fkey, false); }
            else { objSP.Adicionar_Parametro("@dist_carr_fkey", System.Data.SqlDbType.Char, System.DBNull.Value, false); }

            // dist_bank_fkey - clsBanco Banco
            if (myDist_Bank_Fkey != string.Empty) { objSP.Adicionar_Parametro("@dist_bank_fkey", System.Data.SqlDbType.Char, myDist_Bank_Fkey, false); }
            else { objSP.Adicionar_Parametro("@dist_bank_fkey", System.Data.SqlDbType.Char, System.DBNull.Value, false); }

            // dist_sell_fkey - clsVendedor Vendedor
            if (myDist_Sell_Fkey != string.Empty) { objSP.Adicionar_Parametro("@dist_sell_fkey", System.Data.SqlDbType.Char, myDist_Sell_Fkey, false); }
            else { objSP.Adicionar_Parametro("@dist_sell_fkey", System.Data.SqlDbType.Char, System.DBNull.Value, false); }

            // The rest of the migration fields are sent as they are, empty strings included.
            objSP.Adicionar_Parametro("@dist_curriculo", System.Data.SqlDbType.VarChar, Curriculo, false);
            objSP.Adicionar_Parametro("@dist_memo", System.Data.SqlDbType.VarChar, Observacao_Geral, false);
            objSP.Adicionar_Parametro("@dist_gain_perc_1", System.Data.SqlDbType.Decimal, MKP1_Percentual_Preco_1, false);
            objSP.Adicionar_Parametro("@dist_gain_perc_2", System.Data.SqlDbType.Decimal, MKP2_Percentual_Preco_2, false);
            objSP.Adicionar_Parametro("@dist_gain_perc_3", System.Data.SqlDbType.Decimal, MKP3_Percentual_Preco_3, false);
            objSP.Adicionar_Parametro("@dist_mkt_classe", System.Data.SqlDbType.VarChar, Mkt_Classe, false);
            objSP.Adicionar_Parametro("@dist_memo_pedido", System.Data.SqlDbType.VarChar, Observacao_Fixa_Pedido_Compra, false);
            objSP.Adicionar_Parametro("@dist_agencia", System.Data.SqlDbType.VarChar, Agencia, false);
            objSP.Adicionar_Parametro("@dist_conta_corrente", System.Data.SqlDbType.VarChar, Conta_Corrente, false);
            objSP.Adicionar_Parametro("@dist_profissao", System.Data.SqlDbType.VarChar, Profissao, false);
            objSP.Adicionar_Parametro("@dist_registro_profissional", System.Data.SqlDbType.VarChar, Registro_Profissional, false);
            objSP.Adicionar_Parametro("@dist_conta_contabil", System.Data.SqlDbType.VarChar, Conta_Contabil, false);
            // MinValue is the no-date marker and is sent as NULL, mirroring the load.
            if (Certificado_Data_Vencimento != DateTime.MinValue)
            {
                objSP.Adicionar_Parametro("@dist_validade_certificado", System.Data.SqlDbType.DateTime, Certificado_Data_Vencimento, false);
            }
            else
            {
                objSP.Adicionar_Parametro("@dist_validade_certificado", System.Data.SqlDbType.DateTime, System.DBNull.Value, false);
            }
            #endregion

            objSP.Adicionar_Parametro("@dist_frete_base_ipi", System.Data.SqlDbType.Bit, Frete_na_Base_IPI, false);

            // Desconhecido is saved as NULL, any other regime as its number.
            if (SPED_CRT == eSPED_CRT.Desconhecido)
                objSP.Adicionar_Parametro("@dist_sped_crt", System.Data.SqlDbType.Int, System.DBNull.Value, false);
            else
                objSP.Adicionar_Parametro("@dist_sped_crt", System.Data.SqlDbType.Int, System.Convert.ToInt16(SPED_CRT), false);

            // The key, code and loaded flag are kept so a failed save can restore them; the insert
            // path overwrites ID and Codigo before the later steps run.
            string sID_Anterior = ID;
            string sCodigo_Anterior = Codigo;
            var blnCarregado_Anterior = myCarregado;
            try
            {
                // The row, the extension and the account links are written in one transaction, so
                // a failure in any step undoes the others.
                myConexao.Transacao_Begin();
                myConexao.Executar_Stored_Procedure(objSP);

                // Se o registro foi novo pega o código do mesmo.
                if (string.IsNullOrWhiteSpace(ID))
                {
                    // The new key comes from the output parameter and the code is the key without
                    // its first two characters: a key "AB000123" gives Codigo "000123". A key
                    // shorter than two characters throws here and triggers the rollback.
                    ID = objSP.Retorno_Valor.ToString();
                    Codigo = ID.Substring(2);
                    myCarregado = true;
                }

                // Salva a extensão.
                objSP = new("sp_clsFornecedor_Salvar_Inserir_Extensao");
                // This runs after the new ID is known, so inserts and updates both link the
                // extension to the right supplier.
                objSP.Adicionar_Parametro("diext_dist_fkey", System.Data.SqlDbType.Char, ID, false);
                for (int i = 1; i <= cntMaxExtensaoCadastral; i += 1)
                {
                    // Same two-digit column names as the load; a MinValue date is sent as DBNull,
                    // while numbers are sent as they are, 0 included.
                    objSP.Adicionar_Parametro($"diext_varchar_{i:00}", System.Data.SqlDbType.Char, Extensao_Cadastral.CALTARIX_Pegar_Valor_Texto(i), false);
                    if (Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i) != System.DateTime.MinValue)
                    {
                        objSP.Adicionar_Parametro($"diext_datetime_{i:00}", System.Data.SqlDbType.DateTime, Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i), false);
                    }
                    else
                    {
                        objSP.Adicionar_Parametro($"diext_datetime_{i:00}", System.Data.SqlDbType.DateTime, System.DBNull.Value, false);
                    }
                    objSP.Adicionar_Parametro($"diext_numeric_{i:00}", System.Data.SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Numerico(i), false);
                }

                // The extension is written by its own procedure, whatever the slots hold.
                myConexao.Executar_Stored_Procedure(objSP);

                // Atualiza o plano de contas.
                {
                    // All existing links for this supplier are deleted first and the list is
                    // reinserted, so the table ends up matching Plano_Contas_Permitido exactly.
                    myConexao.Executar_Sql($"DELETE FROM Distributor_Cash_Flow WHERE dicf_dist_fkey = '{ID.Replace("'", "''")}'");
                    foreach (var item in Plano_Contas_Permitido)
                    {
                        CALTARIX.SQLEdit objSQL = new();

                        // SQLEdit builds one insert per account with the supplier key and the
                        // account key.
                        objSQL.AddNew("Distributor_Cash_Flow", CALTARIX.SQLEdit.eType.SpeedInclusion);

                        objSQL.Fd("dicf_dist_fkey", ID);
                        objSQL.Fd("dicf_cafl_fkey", item.ID);

                        objSQL.CreateSQL();

                        myConexao.Executar_Sql(objSQL.SQL);
                    }
                }

                myConexao.Transacao_Commit(false);
            }
            catch (Exception e)
            {
                // The rollback undoes all three steps, and the saved ID, Codigo and myCarregado
                // are put back so a failed insert leaves the object still marked as new.
                myConexao.Transacao_Rollback();
                ID = sID_Anterior;
                Codigo = sCodigo_Anterior;
                myCarregado = blnCarregado_Anterior;
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }
        }

        #region Vide: Métodos/Fornecedor_Migração
        public string Pegar_Email_Contatos_Participante_Cotacao_Online()
        {
            // A blank or whitespace-only ID raises CampoNaoPreenchido before any query runs.
            if (ID.Trim() == string.Empty) throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

            var objSP = new CALTARIX.Stored_Procedure("sp_clsFornecedor_Pegar_Email_Contatos_Participante_Cotacao_Online");
            objSP.Adicionar_Parametro("@dist_pkey", System.Data.SqlDbType.Char, ID, false);

            // This call has no try/catch, so database errors reach the caller without going
            // through Traduzir_Erro.
            myConexao.Carregar_Stored_Procedure(objSP);

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // Returns the Email_Contados column of the first row; with no rows the result is
                // an empty string.
                return objSP.Retorno_DataSet.Tables[0].Rows[0]["Email_Contados"].ToString();
            }

            return string.Empty;
        }

        /// <summary>
        /// Retornar os grupos cadastrados.
        /// </summary>
        public static DataSet Pegar_Grupos_Empresariais(CALTARIX.ConexaoSqlClient objConexao)
        {
            // Takes the connection as a parameter since no supplier instance is needed; the
            // returned DataSet belongs to the caller.
            var objSP = new CALTARIX.Stored_Procedure("sp_clsFornecedor_Pegar_Grupos_Empresariais");
            objConexao.Carregar_Stored_Procedure(objSP);

            return objSP.Retorno_DataSet;
        }

        /// <summary>
        /// Retornar as situações de cadastro.
        /// </summary>
        public static DataSet Pegar_Situacoes(CALTARIX.ConexaoSqlClient objConexao)
        {
            // Parameterless lookup; the caller owns the returned DataSet.
            var objSP = new CALTARIX.Stored_Procedure("sp_clsFornecedor_Pegar_Situacoes");
            objConexao.Carregar_Stored_Procedure(objSP);

            return objSP.Retorno_DataSet;
        }

        /// <summary>
        /// Retornar as situações de fornecimento.
        /// </summary>
        public static DataSet Pegar_Situacao_Fornecimento(CALTARIX.ConexaoSqlClient objConexao)
        {
            // Parameterless lookup of the supply situations that the Situacao_Fornecimento key
            // refers to.
            var objSP = new CALTARIX.Stored_Procedure("sp_clsFornecedor_Pegar_Situacoes_Fornecimento");
            objConexao.Carregar_Stored_Procedure(objSP);

            return objSP.Retorno_DataSet;
        }

        /// <summary>
        /// Retornar as criticidades dos fornecedores.
        /// </summary>
        public static DataSet Pegar_Fornecedor_Criticidade(CALTARIX.ConexaoSqlClient objConexao)
        {
            // Parameterless lookup of criticality values matching the numbers stored in
            // dist_criticidade.
            var objSP = new CALTARIX.Stored_Procedure("sp_clsFornecedor_Pegar_Criticidade");
            objConexao.Carregar_Stored_Procedure(objSP);

            return objSP.Retorno_DataSet;
        }

        /// <summary>
        /// Retornar os tipos de fretes.
        /// </summary>
        public static DataSet Pegar_Tipo_Frete(CALTARIX.ConexaoSqlClient objConexao)
        {
            // Parameterless lookup of freight types, the kind of text stored in Tipo_Frete.
            var objSP = new CALTARIX.Stored_Procedure("sp_clsFornecedor_Tipo_Frete");
            objConexao.Carregar_Stored_Procedure(objSP);

            return objSP.Retorno_DataSet;
        }

        /// <summary>
        /// Retorna listagem com o dicionario de extensão cadastral.
        /// </summary>
        /// <param name="objConexao">Parâmetro de conexão.</param>
        /// <returns>Uma List com as informações do dicionário.</returns>
        public static List<clsExtensao_Dicionario> Pegar_Dicionario(CALTARIX.ConexaoSqlClient objConexao)
        {
            // Builds one dictionary entry per row, describing the extension columns.
            List<clsExtensao_Dicionario> listRetorno = [];

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsFornecedor_Pegar_Dicionario");
            objConexao.Carregar_Stored_Procedure(objSP);

            foreach (DataRow item in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                clsExtensao_Dicionario dicItem = new();
                dicItem.Campo = item["dsexd_campo"].ToString();
                dicItem.Nome = item["dsexd_campo_nome"].ToString();
                dicItem.Descricao = item["dsexd_campo_descricao"].ToString();
                // Every entry is marked active; the query result carries no active flag that is
                // read here.
                dicItem.Ativo = true;

                listRetorno.Add(dicItem);
            }

            return listRetorno;
        }
        #endregion

        #endregion
    }
}
