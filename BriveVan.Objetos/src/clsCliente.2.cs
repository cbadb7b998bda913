/*
 * Maps a customer record between this object and the database through stored procedures that run
 * on a ConexaoSqlClient held by the base class. Scalar data lives in plain properties. Each
 * related record is kept as a key string plus a cached object, which a getter loads on first read
 * and which a setter or a load resets. Each load method runs a lookup procedure and, when a row
 * comes back, passes the DataSet to _Carregar_Campos, which overwrites every field and drops the
 * cached related objects. Salvar inserts when ID is empty and updates otherwise, writing the main
 * row and then the custom field slots in one transaction, so a new customer has its ID from the
 * insert before its slots are written. Methods that work on a stored record, such as Excluir,
 * Pegar_Enderecos_Adicionais or Atualizar_Vendedor, need ID filled first, either by a load or by a
 * successful insert.
 */
using System;
using System.Data;
using System.Collections.Generic;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;
using CALTARIX.Exceptions;
using static CALTARIX.ConexaoSqlClient;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Maps to the "Customer" table with "cust_pkey" as its key. Each related record is kept twice:
    /// as a key string and as a cached object that is loaded on first read.
    /// </summary>
    [CALTARIX_TabelaMetadado("Customer", "cust_pkey", true)]
    public class clsCliente : ClasseBaseV2<clsCliente>
    {
        #region Enumeradores

        /// <summary>
        /// Values are sent as a TinyInt to sp_clsCliente_Carregar_Codigo_Direcional, so the
        /// numbering 0 to 3 must stay as it is.
        /// </summary>
        public enum eCli_Carregar_Codigo_Direcional
        {
            /// <summary>
            /// Carregar_Por_Codigo(Direcao) converts the member with Convert.ToInt16, so Primeiro
            /// goes out as 0 and Proximo as 3.
            /// </summary>
            Primeiro = 0,
            Ultimo = 1,
            Anterior = 2,
            Proximo = 3,
        }

        /// <summary>
        /// Desconhecido is never written as itself. Salvar stores it as legal person (1), and
        /// loading returns it only when the stored flag is neither "0" nor "1".
        /// </summary>
        public enum eTipo_Pessoa
        {
            /// <summary>
            /// Besides the person type, an unknown stored flag such as "2" or an empty column also
            /// fills both CPF and CNPJ from the same document column on load.
            /// </summary>
            Desconhecido = -1,
            Pessoa_Fisica = 0,
            Pessoa_Juridica = 1
        }

        /// <summary>
        /// The numeric values are the stored status codes. Salvar sends them as text, so Ativo goes
        /// out as "2", and loading casts the stored number straight back.
        /// </summary>
        public enum eSituacao
        {
            /// <summary>
            /// Nothing here defaults to Desconhecido. Situacao starts as Ativo, and a load casts
            /// whatever number is stored, so an unlisted code such as 5 becomes an unnamed
            /// eSituacao value rather than Desconhecido.
            /// </summary>
            Desconhecido = -1,
            Ativo = 2,
            Inativo = 10,
            Inativo_Em_Debito = 12,
            /// <summary>
            /// The values are not declared in ascending order and leave gaps, so compare against
            /// the named members, never against a numeric range.
            /// </summary>
            Inativo_Em_Protesto = 8
        }

        /// <summary>
        /// Each member is persisted as a single letter: M, Q, S or D, with an empty string for
        /// Nao_Possui. The enum numbers themselves are never stored.
        /// </summary>
        public enum eFechamento_Periodo
        {
            /// <summary>
            /// Fechamento_Periodo starts at this member, so a new customer saves an empty period
            /// code unless the property is changed.
            /// </summary>
            Nao_Possui = 0,
            Fechamento_Mensal = 1,
            Fechamento_Quinzenal = 2,
            Fechamento_Semanal = 3,
            Fechamento_Diario = 4
        }

        /// <summary>
        /// The numbers match the stored day-of-week byte: 0 means any day and 1 to 7 run from
        /// Sunday to Saturday. A value outside 0..7 is not handled on save or on load.
        /// </summary>
        public enum eMelhor_Dia_Faturamento
        {
            /// <summary>
            /// Qualquer is the initial Melhor_Dia_Faturamento and goes out as TinyInt 0. For
            /// example, Quarta goes out as 4 and a stored 4 reads back as Quarta.
            /// </summary>
            Qualquer = 0,
            Domingo = 1,
            Segunda = 2,
            Terça = 3,
            Quarta = 4,
            Quinta = 5,
            Sexta = 6,
            Sábado = 7
        }

        /// <summary>
        /// CIF and FOB are stored as the text of their number ("0" or "1"). Nenhum is stored as
        /// NULL and read back from an empty column.
        /// </summary>
        public enum eFrete_Padrao
        {
            /// <summary>
            /// Frete_Padrao starts at CIF, not at Nenhum, so a new customer saves "0" unless the
            /// property is changed.
            /// </summary>
            Nenhum = -1,
            CIF = 0,
            FOB = 1
        }

        #endregion

        #region Membros privados

        /// <summary>
        /// Number of custom field slots per type (text, date, number, flag). The column names use
        /// two digits, so any value above 99 would break the "{0:00}" naming.
        /// </summary>
        private const int cntMaxExtensaoCadastral = 20;

        /// <summary>
        /// The key strings below are the source for lazy loading. The property setters keep each
        /// one in step with its cached object.
        /// </summary>
        private string myCust_Sell_Fkey = "";
        /// <summary>
        /// Slots 2 to 4 follow the same rule as the first slot: an empty or whitespace key means no
        /// salesperson, and Salvar sends it as NULL.
        /// </summary>
        private string myCust_sell2_fkey = "";
        private string myCust_sell3_fkey = "";
        private string myCust_sell4_fkey = "";
        private string myCust_tall_fkey = "";
        /// <summary>
        /// Holds the related record's Pkey, not its ID, because Tipo_Movimento loads and sets it
        /// through Pkey.
        /// </summary>
        private string myCust_moty_fkey = "";
        private string myCust_Carr_Fkey = "";
        private string myCust_regi_fkey = "";
        private string myCust_ramo_fkey = "";
        /// <summary>
        /// Backs Ordem_Servico_Tipo_Padrao. Unlike most keys, a load stores it without Trim, so it
        /// keeps whatever padding the column returns.
        /// </summary>
        private string myCust_osti_fkey = "";
        /// <summary>
        /// Also a Pkey. Almoxarifado_ID and Almoxarifado_Venda_Padrao both read it, and Salvar
        /// sends it as a UniqueIdentifier.
        /// </summary>
        private string myCust_padrao_almx_fkey = "";

        /// <summary>
        /// A null cache means either that there is no key or that the object has not been read yet.
        /// Each getter tells these apart by checking the key.
        /// </summary>
        private clsVendedor myVendedor_1 = null;
        private clsVendedor myVendedor_2 = null;

        /// <summary>
        /// Unlike the other caches, its key is the public Cust_cana_fkey rather than a private
        /// field.
        /// </summary>
        private clsCRM_Canal myCRM_Canal = null;

        private clsTransportadora myTransportadora = null;
        private clsRamo_Atividade myRamo_Atividade = null;
        private clsTipo_Cliente myTipo_Cliente = null;
        private clsCondicao_Pagamento myCondicao_Pagamento = null;
        private clsTipo_Movimento myTipo_Movimento = null;
        private clsVendedor myVendedor_3 = null;
        private clsVendedor myVendedor_4 = null;
        private clsRegiao myRegiao = null;
        private clsOrdem_Servico_Tipo myOrdem_Servico_Tipo_Padrao = null;
        /// <summary>
        /// Cached by Pkey from myCust_padrao_almx_fkey.
        /// </summary>
        private clsAlmoxarifado myAlmoxarifado = null;

        /// <summary>
        /// Stays null until Enderecos_Adicionais is read while the connection is open.
        /// </summary>
        private List<clsEndereco> myEnderecos_Adicionais;

        #endregion

        #region Propriedades públicas

        /// <summary>
        /// Lazy load. When the shared connection is open it is reused. Otherwise a separate
        /// connection is built from the connection string and closed right after loading, so the
        /// shared one is left untouched.
        /// </summary>
        public clsCRM_Canal CRM_Canal
        {
            // The cache is checked first, so the database is hit at most once per key until a load
            // or the setter puts the field back to null.
            get
            {
                // An empty or whitespace key means no channel, so the getter returns null and
                // makes no database call.
                if (myCRM_Canal == null && !Cust_cana_fkey.IsNullOrWhiteSpace())
                {
                    // The check uses the customer's own connection, and a closed one is never
                    // opened here. The child gets a connection of its own instead.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        // The child shares the customer's connection object, so its load runs over
                        // that same open connection and nothing is closed afterwards.
                        myCRM_Canal = new clsCRM_Canal(mySessao, myConexao);
                        // ID has to be set before Carregar, because it is the key the child loads
                        // by.
                        myCRM_Canal.ID = Cust_cana_fkey;
                        myCRM_Canal.Carregar();
                    }
                    else
                    {
                        // Built from String_Conexao, so the child owns a connection separate from
                        // the customer's.
                        myCRM_Canal = new clsCRM_Canal(mySessao, myConexao.String_Conexao);
                        myCRM_Canal.ID = Cust_cana_fkey;
                        myCRM_Canal.Carregar();
                        // Only the child's connection is closed. The customer's connection stays
                        // closed, as it was.
                        myCRM_Canal.Conexao.Fechar();
                    }
                }

                // The cache is not compared with the key again, so later reads return this object
                // until the setter or _Carregar_Campos sets the field back to null.
                return myCRM_Canal;
            }
            // The setter also rewrites the key, and null clears it to an empty string, so the key
            // and the object always agree.
            set
            {
                // Assigning neither loads nor validates the object. It is cached exactly as given.
                myCRM_Canal = value;
                // The key is copied from value.ID at assignment, so changing the object's ID
                // afterwards does not change the stored key.
                if (value != null)
                    Cust_cana_fkey = myCRM_Canal.ID;
                else
                    Cust_cana_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Same lazy pattern as CRM_Canal, keyed by myCust_sell2_fkey.
        /// </summary>
        public clsVendedor Vendedor_2
        {
            // Reads the private key field directly. Outside code can change that key only through
            // this setter, and a load changes it too.
            get
            {
                // Slot 2 is saved as @cust_sell2_fkey, and its commission is Comissao_Vendedor_2.
                if (myVendedor_2 == null && !myCust_sell2_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myVendedor_2 = new clsVendedor(mySessao, myConexao);
                        myVendedor_2.ID = myCust_sell2_fkey;
                        myVendedor_2.Carregar();
                    }
                    else
                    {
                        myVendedor_2 = new clsVendedor(mySessao, myConexao.String_Conexao);
                        myVendedor_2.ID = myCust_sell2_fkey;
                        myVendedor_2.Carregar();
                        // Closes only the salesperson's own connection.
                        myVendedor_2.Conexao.Fechar();
                    }
                }

                return myVendedor_2;
            }
            set
            {
                // Atualizar_Vendedor(2, ...) writes the same slot straight to the database, but it
                // does not touch this cache or its key.
                myVendedor_2 = value;
                if (value != null)
                    myCust_sell2_fkey = myVendedor_2.ID;
                else
                    myCust_sell2_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Same lazy pattern, keyed by myCust_Sell_Fkey (the first salesperson slot).
        /// </summary>
        public clsVendedor Vendedor_1
        {
            get
            {
                // Slot 1 is saved as @cust_sell_fkey and pairs with Comissao_Vendedor_1.
                if (myVendedor_1 == null && !myCust_Sell_Fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myVendedor_1 = new clsVendedor(mySessao, myConexao);
                        myVendedor_1.ID = myCust_Sell_Fkey;
                        myVendedor_1.Carregar();
                    }
                    else
                    {
                        myVendedor_1 = new clsVendedor(mySessao, myConexao.String_Conexao);
                        myVendedor_1.ID = myCust_Sell_Fkey;
                        myVendedor_1.Carregar();
                        myVendedor_1.Conexao.Fechar();
                    }
                }

                return myVendedor_1;
            }
            set
            {
                myVendedor_1 = value;
                if (value != null)
                    myCust_Sell_Fkey = myVendedor_1.ID;
                else
                    myCust_Sell_Fkey = string.Empty;
            }
        }

        /// <summary>
        /// Same lazy pattern for the carrier, keyed by myCust_Carr_Fkey.
        /// </summary>
        public clsTransportadora Transportadora
        {
            get
            {
                // The carrier key is sent as @cust_carr_fkey, typed VarChar where most of the
                // other keys use Char.
                if (myTransportadora == null && !myCust_Carr_Fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTransportadora = new clsTransportadora(mySessao, myConexao);
                        myTransportadora.ID = myCust_Carr_Fkey;
                        myTransportadora.Carregar();
                    }
                    else
                    {
                        myTransportadora = new clsTransportadora(mySessao, myConexao.String_Conexao);
                        myTransportadora.ID = myCust_Carr_Fkey;
                        myTransportadora.Carregar();
                        myTransportadora.Conexao.Fechar();
                    }
                }

                return myTransportadora;
            }
            set
            {
                myTransportadora = value;
                if (value != null)
                    myCust_Carr_Fkey = myTransportadora.ID;
                else
                    myCust_Carr_Fkey = string.Empty;
            }
        }

        /// <summary>
        /// Same lazy pattern, keyed by Cust_cuty_fkey. That key can only be set from outside
        /// through this setter.
        /// </summary>
        public clsTipo_Cliente Tipo_Cliente
        {
            get
            {
                // Reads the public key property, which _Carregar_Campos fills, trimmed, from
                // cust_cuty_fkey.
                if (myTipo_Cliente == null && !Cust_cuty_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Cliente = new clsTipo_Cliente(mySessao, myConexao);
                        myTipo_Cliente.ID = Cust_cuty_fkey;
                        myTipo_Cliente.Carregar();
                    }
                    else
                    {
                        myTipo_Cliente = new clsTipo_Cliente(mySessao, myConexao.String_Conexao);
                        myTipo_Cliente.ID = Cust_cuty_fkey;
                        myTipo_Cliente.Carregar();
                        myTipo_Cliente.Conexao.Fechar();
                    }
                }

                return myTipo_Cliente;
            }
            set
            {
                myTipo_Cliente = value;
                if (value != null)
                    Cust_cuty_fkey = myTipo_Cliente.ID;
                else
                    Cust_cuty_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Every constructor creates all three addresses, and Salvar reads their fields without
        /// null checks, so none of them may be set to null before saving.
        /// </summary>
        public clsEndereco Endereco_Cobranca { get; set; }
        public clsEndereco Endereco_Entrega { get; set; }
        /// <summary>
        /// The commercial address goes to the unprefixed address columns. Billing and delivery use
        /// their own prefixed columns.
        /// </summary>
        public clsEndereco Endereco_Comercial { get; set; }

        /// <summary>
        /// This property has no initializer, so a new customer starts as Pessoa_Fisica, the zero
        /// member, and Salvar sends flag 0 unless it is changed.
        /// </summary>
        public eTipo_Pessoa Tipo_Pessoa { get; set; }

        /// <summary>
        /// Both documents are kept only in cleaned form. A load fills at most one of them, except
        /// when the stored person-type flag is unknown.
        /// </summary>
        private string myCNPJ = "";
        private string myCPF = "";

        /// <summary>
        /// Only the digits are kept, so "123.456.789-01" is stored as "12345678901". A null value
        /// depends on Pegar_Numeros.
        /// </summary>
        public string CPF
        {
            get { return myCPF; }
            set
            {
                myCPF = value.Pegar_Numeros();
            }
        }

        /// <summary>
        /// Stored without formatting through CALTARIX_Pegar_CNPJ_Sem_Formatacao. The CNPJ is
        /// preferred over the CPF when saving.
        /// </summary>
        public string CNPJ
        {
            get { return myCNPJ; }
            set { myCNPJ = value.CALTARIX_Pegar_CNPJ_Sem_Formatacao(); }
        }

        /// <summary>
        /// Same lazy pattern for the region, keyed by myCust_regi_fkey.
        /// </summary>
        public clsRegiao Regiao
        {
            get
            {
                // Region key, saved as @cust_regi_fkey.
                if (myRegiao == null && !myCust_regi_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myRegiao = new clsRegiao(mySessao, myConexao);
                        myRegiao.ID = myCust_regi_fkey;
                        myRegiao.Carregar();
                    }
                    else
                    {
                        myRegiao = new clsRegiao(mySessao, myConexao.String_Conexao);
                        myRegiao.ID = myCust_regi_fkey;
                        myRegiao.Carregar();
                        myRegiao.Conexao.Fechar();
                    }
                }

                return myRegiao;
            }
            set
            {
                myRegiao = value;
                if (value != null)
                    myCust_regi_fkey = myRegiao.ID;
                else
                    myCust_regi_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Same lazy pattern for the line of business, keyed by myCust_ramo_fkey.
        /// </summary>
        public clsRamo_Atividade Ramo_Atividade
        {
            get
            {
                // Line of business key, saved as @cust_ramo_fkey.
                if (myRamo_Atividade == null && !myCust_ramo_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myRamo_Atividade = new clsRamo_Atividade(mySessao, myConexao);
                        myRamo_Atividade.ID = myCust_ramo_fkey;
                        myRamo_Atividade.Carregar();
                    }
                    else
                    {
                        myRamo_Atividade = new clsRamo_Atividade(mySessao, myConexao.String_Conexao);
                        myRamo_Atividade.ID = myCust_ramo_fkey;
                        myRamo_Atividade.Carregar();
                        myRamo_Atividade.Conexao.Fechar();
                    }
                }

                return myRamo_Atividade;
            }
            set
            {
                myRamo_Atividade = value;
                if (value != null)
                    myCust_ramo_fkey = myRamo_Atividade.ID;
                else
                    myCust_ramo_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Same lazy pattern for the payment terms, keyed by myCust_tall_fkey.
        /// </summary>
        public clsCondicao_Pagamento Condicao_Pagamento
        {
            get
            {
                // Payment terms key, saved as @cust_tall_fkey.
                if (myCondicao_Pagamento == null && !myCust_tall_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCondicao_Pagamento = new clsCondicao_Pagamento(mySessao, myConexao);
                        myCondicao_Pagamento.ID = myCust_tall_fkey;
                        myCondicao_Pagamento.Carregar();
                    }
                    else
                    {
                        myCondicao_Pagamento = new clsCondicao_Pagamento(mySessao, myConexao.String_Conexao);
                        myCondicao_Pagamento.ID = myCust_tall_fkey;
                        myCondicao_Pagamento.Carregar();
                        myCondicao_Pagamento.Conexao.Fechar();
                    }
                }

                return myCondicao_Pagamento;
            }
            set
            {
                myCondicao_Pagamento = value;
                if (value != null)
                    myCust_tall_fkey = myCondicao_Pagamento.ID;
                else
                    myCust_tall_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Same lazy pattern, except that the related object is identified by Pkey rather than ID.
        /// </summary>
        public clsTipo_Movimento Tipo_Movimento
        {
            get
            {
                if (myTipo_Movimento == null && !myCust_moty_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao);
                        myTipo_Movimento.Pkey = myCust_moty_fkey;
                        myTipo_Movimento.Carregar();
                    }
                    else
                    {
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao.String_Conexao);
                        myTipo_Movimento.Pkey = myCust_moty_fkey;
                        myTipo_Movimento.Carregar();
                        myTipo_Movimento.Conexao.Fechar();
                    }
                }

                return myTipo_Movimento;
            }
            set
            {
                myTipo_Movimento = value;
                if (value != null)
                    myCust_moty_fkey = myTipo_Movimento.Pkey;
                else
                    myCust_moty_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Same lazy pattern, keyed by myCust_sell3_fkey.
        /// </summary>
        public clsVendedor Vendedor_3
        {
            get
            {
                // Slot 3 is saved as @cust_sell3_fkey, and its commission is Comissao_Vendedor_3.
                if (myVendedor_3 == null && !myCust_sell3_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myVendedor_3 = new clsVendedor(mySessao, myConexao);
                        myVendedor_3.ID = myCust_sell3_fkey;
                        myVendedor_3.Carregar();
                    }
                    else
                    {
                        myVendedor_3 = new clsVendedor(mySessao, myConexao.String_Conexao);
                        myVendedor_3.ID = myCust_sell3_fkey;
                        myVendedor_3.Carregar();
                        myVendedor_3.Conexao.Fechar();
                    }
                }

                return myVendedor_3;
            }
            set
            {
                myVendedor_3 = value;
                if (value != null)
                    myCust_sell3_fkey = myVendedor_3.ID;
                else
                    myCust_sell3_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Same lazy pattern, keyed by myCust_sell4_fkey.
        /// </summary>
        public clsVendedor Vendedor_4
        {
            get
            {
                // Slot 4 is saved as @cust_sell4_fkey. This class has no commission property for
                // slot 4.
                if (myVendedor_4 == null && !myCust_sell4_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myVendedor_4 = new clsVendedor(mySessao, myConexao);
                        myVendedor_4.ID = myCust_sell4_fkey;
                        myVendedor_4.Carregar();
                    }
                    else
                    {
                        myVendedor_4 = new clsVendedor(mySessao, myConexao.String_Conexao);
                        myVendedor_4.ID = myCust_sell4_fkey;
                        myVendedor_4.Carregar();
                        myVendedor_4.Conexao.Fechar();
                    }
                }

                return myVendedor_4;
            }
            set
            {
                myVendedor_4 = value;
                if (value != null)
                    myCust_sell4_fkey = myVendedor_4.ID;
                else
                    myCust_sell4_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Unlike the other lazy properties, this one loads only over an open connection. When the
        /// connection is closed it returns null and tries again on the next read.
        /// </summary>
        public List<clsEndereco> Enderecos_Adicionais
        {
            get
            {
                // A list that was already set or loaded is returned as it is, even when empty.
                // Only null triggers a load.
                if (myEnderecos_Adicionais == null)
                {
                    // Unlike the single-record properties, no fallback connection is built here.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        // Throws when ID is empty, so reading this property on an unsaved customer
                        // with an open connection fails.
                        myEnderecos_Adicionais = _Carregar_Enderecos_Adicionais();
                    }
                }
                // May return null, so callers must check before iterating.
                return myEnderecos_Adicionais;
            }
            set
            {
                // Setting the list only replaces the cache. Salvar does not write it, and
                // Excluir_Enderecos works on the stored rows only.
                myEnderecos_Adicionais = value;
            }
        }

        /// <summary>
        /// Same lazy pattern for the default service order type, keyed by myCust_osti_fkey.
        /// </summary>
        public clsOrdem_Servico_Tipo Ordem_Servico_Tipo_Padrao
        {
            get
            {
                // Default service order type key, saved as @cust_osti_fkey.
                if (myOrdem_Servico_Tipo_Padrao == null && !myCust_osti_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOrdem_Servico_Tipo_Padrao = new clsOrdem_Servico_Tipo(mySessao, myConexao);
                        myOrdem_Servico_Tipo_Padrao.ID = myCust_osti_fkey;
                        myOrdem_Servico_Tipo_Padrao.Carregar();
                    }
                    else
                    {
                        myOrdem_Servico_Tipo_Padrao = new clsOrdem_Servico_Tipo(mySessao, myConexao.String_Conexao);
                        myOrdem_Servico_Tipo_Padrao.ID = myCust_osti_fkey;
                        myOrdem_Servico_Tipo_Padrao.Carregar();
                        myOrdem_Servico_Tipo_Padrao.Conexao.Fechar();
                    }
                }

                return myOrdem_Servico_Tipo_Padrao;
            }
            set
            {
                myOrdem_Servico_Tipo_Padrao = value;
                if (value != null)
                    myCust_osti_fkey = myOrdem_Servico_Tipo_Padrao.ID;
                else
                    myCust_osti_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Commissions exist only for salesperson slots 1 to 3. Each is sent as a Decimal, and a
        /// NULL column loads as zero.
        /// </summary>
        public decimal Comissao_Vendedor_1 { get; set; }
        public decimal Comissao_Vendedor_2 { get; set; }
        public decimal Comissao_Vendedor_3 { get; set; }

        /// <summary>
        /// Raw warehouse key. Salvar parses it as a Guid, so any non-empty value must be a valid
        /// Guid.
        /// </summary>
        public string Almoxarifado_ID { get { return myCust_padrao_almx_fkey; } }

        /// <summary>
        /// Same lazy pattern for the default sales warehouse, identified by Pkey.
        /// </summary>
        public clsAlmoxarifado Almoxarifado_Venda_Padrao
        {
            get
            {
                // Loads by Pkey, using the same raw key that Almoxarifado_ID exposes.
                if (myAlmoxarifado == null && !myCust_padrao_almx_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myAlmoxarifado = new clsAlmoxarifado(mySessao, myConexao);
                        myAlmoxarifado.Pkey = myCust_padrao_almx_fkey;
                        myAlmoxarifado.Carregar();
                    }
                    else
                    {
                        myAlmoxarifado = new clsAlmoxarifado(mySessao, myConexao.String_Conexao);
                        myAlmoxarifado.Pkey = myCust_padrao_almx_fkey;
                        myAlmoxarifado.Carregar();
                        myAlmoxarifado.Conexao.Fechar();
                    }
                }

                return myAlmoxarifado;
            }
            set
            {
                myAlmoxarifado = value;
                // Takes the warehouse's Pkey, which must be a Guid string for Salvar to accept it.
                if (value != null)
                    myCust_padrao_almx_fkey = myAlmoxarifado.Pkey;
                else
                    myCust_padrao_almx_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Loaded with Convert.ToDecimal and no NULL check, unlike the commissions, so the column
        /// must always hold a value.
        /// </summary>
        public decimal Desconto_Financeiro_Percentual { get; set; }

        /// <summary>
        /// Holds cntMaxExtensaoCadastral slots for each value type. Loading replaces the whole
        /// object with a new one.
        /// </summary>
        public clsExtensao_Cadastral Extensao_Cadastral { get; set; } = new clsExtensao_Cadastral();

        /// <summary>
        /// Only _Carregar_Campos sets this, to the dataset of the last full load.
        /// Carregar_Para_Persistencia and Existe_CPF_CNPJ leave it unchanged.
        /// </summary>
        public DataSet Retorno_DataSet { get; private set; } = null;

        /// <summary>
        /// Outside code can change this only through Tipo_Cliente. A load sets it trimmed.
        /// </summary>
        public string Cust_cuty_fkey { get; private set; } = string.Empty;
        /// <summary>
        /// Outside code can change this only through CRM_Canal.
        /// </summary>
        public string Cust_cana_fkey { get; private set; } = string.Empty;

        /// <summary>
        /// An empty ID marks an unsaved customer: Salvar inserts, and most other methods throw a
        /// missing-field error. A successful insert or any load fills it.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// New objects start as Ativo, not Desconhecido.
        /// </summary>
        public eSituacao Situacao { get; set; } = eSituacao.Ativo;
        /// <summary>
        /// Sent as cust_docu_04. A load keeps only its digits.
        /// </summary>
        public string IM { get; set; } = string.Empty;
        /// <summary>
        /// Each of the six withholding flags maps to a cust_retem_ column named after its tax and
        /// is sent as Bit.
        /// </summary>
        public bool ISSQN_Retido_Fonte { get; set; } = false;
        public bool INSS_Retido_Fonte { get; set; } = false;
        public bool IRRF_Retido_Fonte { get; set; } = false;
        public bool PIS_Retido_Fonte { get; set; } = false;
        public bool COFINS_Retido_Fonte { get; set; } = false;
        public bool CSLL_Retido_Fonte { get; set; } = false;
        public bool Simples_Nacional { get; set; } = false;
        public bool MEI { get; set; } = false;
        public string Email_Cobranca { get; set; } = string.Empty;
        /// <summary>
        /// Saved to the cust_consumidor_final column and loaded back from it.
        /// </summary>
        public bool Nao_Contribuinte_ICMS { get; set; } = false;
        public string Email_Comercial { get; set; } = string.Empty;
        public string Telefone_02 { get; set; } = string.Empty;
        public string Telefone_01 { get; set; } = string.Empty;
        /// <summary>
        /// Both Carregar_Por_Codigo overloads and Carregar_Para_Persistencia with the Codigo origin
        /// use this value as the lookup key.
        /// </summary>
        public string Codigo { get; set; } = string.Empty;
        public string SUFRAMA { get; set; } = string.Empty;
        /// <summary>
        /// Sent as cust_docu_02 and only trimmed on load, so any formatting it carries survives a
        /// round trip.
        /// </summary>
        public string IE_RG { get; set; } = string.Empty;
        /// <summary>
        /// Sent as cust_docu_03. A load keeps only its digits.
        /// </summary>
        public string IP { get; set; } = string.Empty;
        /// <summary>
        /// Loads fill it from the raw cust_docu_01, but Salvar never sends it, so changing it does
        /// not change the stored record.
        /// </summary>
        public string Documento_Exterior { get; set; } = string.Empty;
        /// <summary>
        /// Fantasia maps to cust_alia and Razao_Social to cust_desc. Both go out as they are and
        /// are trimmed on load.
        /// </summary>
        public string Fantasia { get; set; } = string.Empty;
        public string Razao_Social { get; set; } = string.Empty;
        public string Email_Nfe { get; set; } = string.Empty;
        public string Grupo_Empresarial { get; set; } = string.Empty;
        /// <summary>
        /// DateTime.MinValue means no date. It is saved as NULL and NULL is read back as MinValue.
        /// </summary>
        public DateTime Data_Nascimento_Fundacao { get; set; } = DateTime.MinValue;
        public string ABC { get; set; } = string.Empty;
        public string ABC_Potencial { get; set; } = string.Empty;
        public string FAX { get; set; } = string.Empty;
        public string Celular { get; set; } = string.Empty;
        public string Site { get; set; } = string.Empty;
        /// <summary>
        /// Sent as Int and read with Convert.ToInt32. Zero is stored as zero, not as NULL.
        /// </summary>
        public int Caixa_Postal_1 { get; set; } = 0;
        public int Caixa_Postal_2 { get; set; } = 0;
        public string Observacoes_Gerais { get; set; } = string.Empty;
        public string Observacoes_Producao { get; set; } = string.Empty;
        public eFechamento_Periodo Fechamento_Periodo { get; set; } = eFechamento_Periodo.Nao_Possui;
        public eMelhor_Dia_Faturamento Melhor_Dia_Faturamento { get; set; } = eMelhor_Dia_Faturamento.Qualquer;
        /// <summary>
        /// Sent as TinyInt like the price list number, so start and end must fit in 0..255.
        /// </summary>
        public int Melhor_Dia_Faturamento_Inicio { get; set; } = 0;
        public int Melhor_Dia_Faturamento_Fim { get; set; } = 0;

        /// <summary>
        /// Defaults to price list 1. It is saved as a TinyInt, so it must fit in 0..255.
        /// </summary>
        [CALTARIX_CampometaDado("cust_lista_padrao")]
        public int Lista_Preco_Padrao_Numero { get; set; } = 1;

        /// <summary>
        /// Goes out as Bit. Email_Certificado goes out as it is and is trimmed on load.
        /// </summary>
        public bool Cliente_Exige_Certificado { get; set; } = false;
        public eFrete_Padrao Frete_Padrao { get; set; } = eFrete_Padrao.CIF;
        public string Email_Certificado { get; set; } = string.Empty;

        #endregion

        #region Construtores

        /// <summary>
        /// The three addresses are created without a connection.
        /// </summary>
        public clsCliente(clsSessao objSessao) : base(objSessao)
        {
            Endereco_Comercial = new clsEndereco(objSessao);
            Endereco_Entrega = new clsEndereco(objSessao);
            Endereco_Cobranca = new clsEndereco(objSessao);
        }

        /// <summary>
        /// The addresses share the connection that the base class builds from the string.
        /// </summary>
        public clsCliente(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
            // The base constructor runs before this body and sets myConexao, so the addresses can
            // share that connection.
            Endereco_Comercial = new clsEndereco(objSessao, myConexao);
            Endereco_Entrega = new clsEndereco(objSessao, myConexao);
            Endereco_Cobranca = new clsEndereco(objSessao, myConexao);
        }

        /// <summary>
        /// The addresses share the connection passed in by the caller.
        /// </summary>
        public clsCliente(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
            // The addresses get the caller's connection object directly.
            Endereco_Comercial = new clsEndereco(objSessao, objConexao);
            Endereco_Entrega = new clsEndereco(objSessao, objConexao);
            Endereco_Cobranca = new clsEndereco(objSessao, objConexao);
        }

        #endregion

        #region Métodos de persistencia

        /// <summary>
        /// Returns the stored row as it was before and after the save, both read with
        /// sp_clsCliente_Carregar_ID. A new record (empty ID) has no previous row, so both outputs
        /// are null and only the insert runs.
        /// </summary>
        public void Salvar(out DataSet dsAntes, out DataSet dsDepois)
        {
            // A new record takes the plain Salvar path. The out parameters still have to be
            // assigned before the early return.
            if (ID.IsNullOrWhiteSpace())
            {
                dsAntes = null;
                dsDepois = null;
                Salvar();
                return;
            }

            Stored_Procedure cmdStored;

            // Uses the same lookup procedure as Carregar, so each snapshot has the full row layout
            // of a load.
            cmdStored = new Stored_Procedure("sp_clsCliente_Carregar_ID");
            cmdStored.Adicionar_Parametro("@ID", SqlDbType.Char, ID, false);

            try
            {
                // The before snapshot has to be read before Salvar, because Salvar overwrites the
                // row.
                myConexao.Carregar_Stored_Procedure(cmdStored, eTipo_Retorno_SP.DataSet);
                // dsAntes holds the row as it stood before this call changed anything.
                dsAntes = cmdStored.Retorno_DataSet;
            }
            catch (System.Exception myErro)
            {
                throw Erros.Traduzir_Erro(myErro);
            }

            // Salvar runs its own transaction. The two snapshot reads fall outside it.
            Salvar();

            // A fresh command is built because the first one already holds its result. If Salvar
            // throws, the method never gets here and the exception propagates.
            cmdStored = new Stored_Procedure("sp_clsCliente_Carregar_ID");
            cmdStored.Adicionar_Parametro("@ID", SqlDbType.Char, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(cmdStored, eTipo_Retorno_SP.DataSet);
                // dsDepois is read after Salvar has committed, so it shows the stored row rather
                // than this object's fields.
                dsDepois = cmdStored.Retorno_DataSet;
            }
            catch (System.Exception myErro)
            {
                throw Erros.Traduzir_Erro(myErro);
            }
        }

        /// <summary>
        /// Inserts when ID is empty and updates otherwise. The main row and the custom fields are
        /// written in one transaction. On an insert, ID and Codigo are filled from the key the
        /// procedure returns.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure cmdStored;

            // The choice of procedure depends only on ID, not on myCarregado.
            if (string.IsNullOrWhiteSpace(ID))
            {
                // The insert procedure gets no key parameter. It returns the new key instead.
                cmdStored = new Stored_Procedure("sp_clsCliente_Salvar_Inserir");
                // The new key comes back through this output of at most 8 characters. Codigo is
                // only sent on an insert; an update leaves it unchanged.
                cmdStored.Adicionar_Parametro_Retorno("@chave", SqlDbType.VarChar, 8);
                cmdStored.Adicionar_Parametro("@cust_code", SqlDbType.Char, Codigo, false);
            }
            else
            {
                // On update, ID, sent as VarChar, is the only thing that identifies the row.
                cmdStored = new Stored_Procedure("sp_clsCliente_Salvar_Atualizar");
                cmdStored.Adicionar_Parametro("@cust_pkey", SqlDbType.VarChar, ID, false);
            }

            // Sent as the text of the enum number, for example Inativo becomes "10".
            cmdStored.Adicionar_Parametro("@cust_status", SqlDbType.Char, ((int)Situacao).ToString(), false);
            // The record is stamped with the user of the current session.
            cmdStored.Adicionar_Parametro("@cust_cuse_fkey", SqlDbType.Char, myUsuario.ID, false);
            // Razao_Social and Fantasia go out unchanged. Trimming happens only on load.
            cmdStored.Adicionar_Parametro("@cust_desc", SqlDbType.VarChar, Razao_Social, false);
            cmdStored.Adicionar_Parametro("@cust_alia", SqlDbType.Char, Fantasia, false);

            // A single document column holds either the CNPJ or the CPF, with the CNPJ taking
            // priority. If both are empty, an empty string is sent.
            if (!string.IsNullOrWhiteSpace(myCNPJ))
                cmdStored.Adicionar_Parametro("@cust_docu_01", SqlDbType.VarChar, myCNPJ, false);
            else if (!string.IsNullOrWhiteSpace(myCPF))
                cmdStored.Adicionar_Parametro("@cust_docu_01", SqlDbType.VarChar, myCPF, false);
            else
                cmdStored.Adicionar_Parametro("@cust_docu_01", SqlDbType.VarChar, string.Empty, false);
            // IE_RG, IP and IM fill document slots 2 to 4, in that order. A load trims IE_RG but
            // reduces IP and IM to digits.
            cmdStored.Adicionar_Parametro("@cust_docu_02", SqlDbType.VarChar, IE_RG, false);
            cmdStored.Adicionar_Parametro("@cust_docu_03", SqlDbType.VarChar, IP, false);
            cmdStored.Adicionar_Parametro("@cust_docu_04", SqlDbType.VarChar, IM, false);

            cmdStored.Adicionar_Parametro("@cust_suframa", SqlDbType.VarChar, SUFRAMA, false);

            // Because Desconhecido is also sent as 1, a customer saved with an unknown type reads
            // back as Pessoa_Juridica.
            if (this.Tipo_Pessoa == eTipo_Pessoa.Pessoa_Juridica)
                cmdStored.Adicionar_Parametro("@cust_is___ente", SqlDbType.TinyInt, 1, false);
            else if (this.Tipo_Pessoa == eTipo_Pessoa.Pessoa_Fisica)
                cmdStored.Adicionar_Parametro("@cust_is___ente", SqlDbType.TinyInt, 0, false);
            else
                cmdStored.Adicionar_Parametro("@cust_is___ente", SqlDbType.TinyInt, 1, false); // Default: PJ

            // The commercial address fields are sent as they are. A load reduces CEP to digits,
            // but the value is not cleaned again here.
            cmdStored.Adicionar_Parametro("@cust_adrr", SqlDbType.VarChar, Endereco_Comercial.Logradouro, false);
            cmdStored.Adicionar_Parametro("@cust_numb", SqlDbType.VarChar, Endereco_Comercial.Numero, false);
            cmdStored.Adicionar_Parametro("@cust_comp", SqlDbType.VarChar, Endereco_Comercial.Complemento, false);
            cmdStored.Adicionar_Parametro("@cust_zip", SqlDbType.VarChar, Endereco_Comercial.CEP, false);
            cmdStored.Adicionar_Parametro("@cust_neib", SqlDbType.VarChar, Endereco_Comercial.Bairro, false);
            cmdStored.Adicionar_Parametro("@cust_ponto_referencia", SqlDbType.VarChar, Endereco_Comercial.Ponto_de_Referencia, false);
            cmdStored.Adicionar_Parametro("@cust_latitude", SqlDbType.VarChar, Endereco_Comercial.Latitude, false);
            cmdStored.Adicionar_Parametro("@cust_longitude", SqlDbType.VarChar, Endereco_Comercial.Longitude, false);

            // Without a city, the state and country cannot be read, so blanks are sent and the
            // country defaults to "BRASIL". The same rule applies to the billing and delivery
            // addresses below.
            if (this.Endereco_Comercial.Cidade != null)
            {
                // When a city is set, its UF and Pais must be set as well, because their fields
                // are read here without null checks.
                cmdStored.Adicionar_Parametro("@cust_city", SqlDbType.VarChar, Endereco_Comercial.Cidade.Nome, false);
                cmdStored.Adicionar_Parametro("@cust_stat", SqlDbType.VarChar, Endereco_Comercial.Cidade.UF.Sigla, false);
                // The foreign state mask comes from the address itself, not from the city.
                cmdStored.Adicionar_Parametro("@cust_stat_ex", SqlDbType.VarChar, Endereco_Comercial.UF_Mascara_EX, false);
                cmdStored.Adicionar_Parametro("@cust_coun", SqlDbType.VarChar, Endereco_Comercial.Cidade.Pais.Nome, false);
            }
            else
            {
                cmdStored.Adicionar_Parametro("@cust_city", SqlDbType.VarChar, string.Empty, false);
                cmdStored.Adicionar_Parametro("@cust_stat", SqlDbType.VarChar, string.Empty, false);
                cmdStored.Adicionar_Parametro("@cust_stat_ex", SqlDbType.VarChar, string.Empty, false);
                cmdStored.Adicionar_Parametro("@cust_coun", SqlDbType.VarChar, "BRASIL", false);
            }

            // Billing address. Its columns use the bill_ and cobranca_ prefixes.
            cmdStored.Adicionar_Parametro("@cust_bill_adrr", SqlDbType.Char, Endereco_Cobranca.Logradouro, false);
            cmdStored.Adicionar_Parametro("@cust_bill_numb", SqlDbType.VarChar, Endereco_Cobranca.Numero, false);
            cmdStored.Adicionar_Parametro("@cust_bill_comp", SqlDbType.VarChar, Endereco_Cobranca.Complemento, false);
            cmdStored.Adicionar_Parametro("@cust_bill_zip", SqlDbType.VarChar, Endereco_Cobranca.CEP, false);
            cmdStored.Adicionar_Parametro("@cust_bill_neib", SqlDbType.VarChar, Endereco_Cobranca.Bairro, false);
            cmdStored.Adicionar_Parametro("@cust_cobranca_ponto_referencia", SqlDbType.VarChar, Endereco_Cobranca.Ponto_de_Referencia, false);
            cmdStored.Adicionar_Parametro("@cust_cobranca_latitude", SqlDbType.VarChar, Endereco_Cobranca.Latitude, false);
            cmdStored.Adicionar_Parametro("@cust_cobranca_longitude", SqlDbType.VarChar, Endereco_Cobranca.Longitude, false);

            if (this.Endereco_Cobranca.Cidade != null)
            {
                cmdStored.Adicionar_Parametro("@cust_bill_city", SqlDbType.VarChar, Endereco_Cobranca.Cidade.Nome, false);
                cmdStored.Adicionar_Parametro("@cust_bill_stat", SqlDbType.VarChar, Endereco_Cobranca.Cidade.UF.Sigla, false);
                cmdStored.Adicionar_Parametro("@cust_bill_stat_ex", SqlDbType.VarChar, Endereco_Cobranca.UF_Mascara_EX, false);
                cmdStored.Adicionar_Parametro("@cust_bill_coun", SqlDbType.VarChar, Endereco_Cobranca.Cidade.Pais.Nome, false);
            }
            else
            {
                cmdStored.Adicionar_Parametro("@cust_bill_city", SqlDbType.VarChar, string.Empty, false);
                cmdStored.Adicionar_Parametro("@cust_bill_stat", SqlDbType.VarChar, string.Empty, false);
                cmdStored.Adicionar_Parametro("@cust_bill_stat_ex", SqlDbType.VarChar, string.Empty, false);
                cmdStored.Adicionar_Parametro("@cust_bill_coun", SqlDbType.VarChar, "BRASIL", false);
            }

            // Delivery address. Its columns use the deli_ and entrega_ prefixes.
            cmdStored.Adicionar_Parametro("@cust_deli_adrr", SqlDbType.Char, Endereco_Entrega.Logradouro, false);
            cmdStored.Adicionar_Parametro("@cust_deli_numb", SqlDbType.Char, Endereco_Entrega.Numero, false);
            cmdStored.Adicionar_Parametro("@cust_deli_comp", SqlDbType.VarChar, Endereco_Entrega.Complemento, false);
            cmdStored.Adicionar_Parametro("@cust_deli_zip", SqlDbType.Char, Endereco_Entrega.CEP, false);
            cmdStored.Adicionar_Parametro("@cust_deli_neib", SqlDbType.VarChar, Endereco_Entrega.Bairro, false);
            cmdStored.Adicionar_Parametro("@cust_entrega_ponto_referencia", SqlDbType.VarChar, Endereco_Entrega.Ponto_de_Referencia, false);
            cmdStored.Adicionar_Parametro("@cust_entrega_latitude", SqlDbType.VarChar, Endereco_Entrega.Latitude, false);
            cmdStored.Adicionar_Parametro("@cust_entrega_longitude", SqlDbType.VarChar, Endereco_Entrega.Longitude, false);

            if (this.Endereco_Entrega.Cidade != null)
            {
                cmdStored.Adicionar_Parametro("@cust_deli_city", SqlDbType.VarChar, Endereco_Entrega.Cidade.Nome, false);
                cmdStored.Adicionar_Parametro("@cust_deli_stat", SqlDbType.Char, Endereco_Entrega.Cidade.UF.Sigla, false);
                cmdStored.Adicionar_Parametro("@cust_deli_stat_ex", SqlDbType.VarChar, Endereco_Entrega.UF_Mascara_EX, false);
                cmdStored.Adicionar_Parametro("@cust_deli_coun", SqlDbType.VarChar, Endereco_Entrega.Cidade.Pais.Nome, false);
            }
            else
            {
                cmdStored.Adicionar_Parametro("@cust_deli_city", SqlDbType.VarChar, string.Empty, false);
                cmdStored.Adicionar_Parametro("@cust_deli_stat", SqlDbType.Char, string.Empty, false);
                cmdStored.Adicionar_Parametro("@cust_deli_stat_ex", SqlDbType.VarChar, string.Empty, false);
                cmdStored.Adicionar_Parametro("@cust_deli_coun", SqlDbType.VarChar, "BRASIL", false);
            }

            cmdStored.Adicionar_Parametro("@cust_phon", SqlDbType.VarChar, Telefone_01, false);
            cmdStored.Adicionar_Parametro("@cust_phon_2", SqlDbType.VarChar, Telefone_02, false);
            cmdStored.Adicionar_Parametro("@cust_inet_mail", SqlDbType.VarChar, Email_Comercial, false);
            cmdStored.Adicionar_Parametro("@cust_email_cobranca", SqlDbType.VarChar, Email_Cobranca, false);
            cmdStored.Adicionar_Parametro("@cust_consumidor_final", SqlDbType.Bit, Nao_Contribuinte_ICMS, false);

            // The key is taken from the stored key string, and an empty key is sent as NULL. The same
            // applies to every related-record parameter that follows.
            if (!Cust_cuty_fkey.IsNullOrWhiteSpace())
                cmdStored.Adicionar_Parametro("@cust_cuty_fkey", SqlDbType.VarChar, Cust_cuty_fkey, false);
            else
                cmdStored.Adicionar_Parametro("@cust_cuty_fkey", SqlDbType.VarChar, System.DBNull.Value, false);

            if (!myCust_Carr_Fkey.IsNullOrWhiteSpace())
                cmdStored.Adicionar_Parametro("@cust_carr_fkey", SqlDbType.VarChar, myCust_Carr_Fkey, false);
            else
                cmdStored.Adicionar_Parametro("@cust_carr_fkey", SqlDbType.VarChar, System.DBNull.Value, false);

            cmdStored.Adicionar_Parametro("@cust_email_nfe", SqlDbType.VarChar, Email_Nfe, false);
            // Simples_Nacional and MEI go out as Bit, and a load needs them back as non-NULL
            // values.
            cmdStored.Adicionar_Parametro("@cust_simples_nacional", SqlDbType.Bit, Simples_Nacional, false);
            cmdStored.Adicionar_Parametro("@cust_mei", SqlDbType.Bit, MEI, false);
            cmdStored.Adicionar_Parametro("@cust_grupo_empresarial", SqlDbType.VarChar, Grupo_Empresarial, false);

            // The channel key is sent exactly as held, including any padding kept from a load.
            if (!Cust_cana_fkey.IsNullOrWhiteSpace())
                cmdStored.Adicionar_Parametro("@cust_cana_fkey", SqlDbType.Char, Cust_cana_fkey, false);
            else
                cmdStored.Adicionar_Parametro("@cust_cana_fkey", SqlDbType.Char, System.DBNull.Value, false);

            // A MinValue date is sent as NULL.
            if (Data_Nascimento_Fundacao != System.DateTime.MinValue)
                cmdStored.Adicionar_Parametro("@cust_birt_date", SqlDbType.DateTime, Data_Nascimento_Fundacao, false);
            else
                cmdStored.Adicionar_Parametro("@cust_birt_date", SqlDbType.DateTime, System.DBNull.Value, false);

            // Both ABC codes go out as Char.
            cmdStored.Adicionar_Parametro("@cust__abc", SqlDbType.Char, ABC, false);
            cmdStored.Adicionar_Parametro("@cust_potencial_abc", SqlDbType.Char, ABC_Potencial, false);
            cmdStored.Adicionar_Parametro("@cust_fax", SqlDbType.VarChar, FAX, false);
            cmdStored.Adicionar_Parametro("@cust_celu", SqlDbType.VarChar, Celular, false);
            cmdStored.Adicionar_Parametro("@cust_inet_addr", SqlDbType.VarChar, Site, false);
            // Postal boxes are sent as Int, and zero is sent as zero, not as NULL.
            cmdStored.Adicionar_Parametro("@cust_postal_1", SqlDbType.Int, Caixa_Postal_1, false);
            cmdStored.Adicionar_Parametro("@cust_postal_2", SqlDbType.Int, Caixa_Postal_2, false);

            // Salesperson slots 1 to 4 map to cust_sell_fkey and to cust_sell2_fkey through
            // cust_sell4_fkey.
            if (!myCust_Sell_Fkey.IsNullOrWhiteSpace())
                cmdStored.Adicionar_Parametro("@cust_sell_fkey", SqlDbType.Char, myCust_Sell_Fkey, false);
            else
                cmdStored.Adicionar_Parametro("@cust_sell_fkey", SqlDbType.Char, System.DBNull.Value, false);

            if (!myCust_sell2_fkey.IsNullOrWhiteSpace())
                cmdStored.Adicionar_Parametro("@cust_sell2_fkey", SqlDbType.Char, myCust_sell2_fkey, false);
            else
                cmdStored.Adicionar_Parametro("@cust_sell2_fkey", SqlDbType.Char, System.DBNull.Value, false);

            if (!myCust_sell3_fkey.IsNullOrWhiteSpace())
                cmdStored.Adicionar_Parametro("@cust_sell3_fkey", SqlDbType.Char, myCust_sell3_fkey, false);
            else
                cmdStored.Adicionar_Parametro("@cust_sell3_fkey", SqlDbType.Char, System.DBNull.Value, false);

            if (!myCust_sell4_fkey.IsNullOrWhiteSpace())
                cmdStored.Adicionar_Parametro("@cust_sell4_fkey", SqlDbType.Char, myCust_sell4_fkey, false);
            else
                cmdStored.Adicionar_Parametro("@cust_sell4_fkey", SqlDbType.Char, System.DBNull.Value, false);

            if (!myCust_regi_fkey.IsNullOrWhiteSpace())
                cmdStored.Adicionar_Parametro("@cust_regi_fkey", SqlDbType.Char, myCust_regi_fkey, false);
            else
                cmdStored.Adicionar_Parametro("@cust_regi_fkey", SqlDbType.Char, System.DBNull.Value, false);

            if (!myCust_ramo_fkey.IsNullOrWhiteSpace())
                cmdStored.Adicionar_Parametro("@cust_ramo_fkey", SqlDbType.Char, myCust_ramo_fkey, false);
            else
                cmdStored.Adicionar_Parametro("@cust_ramo_fkey", SqlDbType.Char, System.DBNull.Value, false);

            if (!myCust_tall_fkey.IsNullOrWhiteSpace())
                cmdStored.Adicionar_Parametro("@cust_tall_fkey", SqlDbType.Char, myCust_tall_fkey, false);
            else
                cmdStored.Adicionar_Parametro("@cust_tall_fkey", SqlDbType.Char, System.DBNull.Value, false);

            // The movement type key is a Pkey, as the Tipo_Movimento property sets it.
            if (!myCust_moty_fkey.IsNullOrWhiteSpace())
                cmdStored.Adicionar_Parametro("@cust_moty_fkey", SqlDbType.Char, myCust_moty_fkey, false);
            else
                cmdStored.Adicionar_Parametro("@cust_moty_fkey", SqlDbType.Char, System.DBNull.Value, false);

            cmdStored.Adicionar_Parametro("@cust_memo", SqlDbType.VarChar, Observacoes_Gerais, false);
            cmdStored.Adicionar_Parametro("@cust_memo_producao", SqlDbType.VarChar, Observacoes_Producao, false);

            // Translates the closing period into its one-letter code. Any value not listed is
            // stored as empty, the same as Nao_Possui.
            if (Fechamento_Periodo == eFechamento_Periodo.Nao_Possui)
                cmdStored.Adicionar_Parametro("@cust_fechamento_periodo", SqlDbType.Char, string.Empty, false);
            else if (Fechamento_Periodo == eFechamento_Periodo.Fechamento_Mensal)
                cmdStored.Adicionar_Parametro("@cust_fechamento_periodo", SqlDbType.Char, "M", false);
            else if (Fechamento_Periodo == eFechamento_Periodo.Fechamento_Quinzenal)
                cmdStored.Adicionar_Parametro("@cust_fechamento_periodo", SqlDbType.Char, "Q", false);
            else if (Fechamento_Periodo == eFechamento_Periodo.Fechamento_Semanal)
                cmdStored.Adicionar_Parametro("@cust_fechamento_periodo", SqlDbType.Char, "S", false);
            else if (Fechamento_Periodo == eFechamento_Periodo.Fechamento_Diario)
                cmdStored.Adicionar_Parametro("@cust_fechamento_periodo", SqlDbType.Char, "D", false);
            else
                cmdStored.Adicionar_Parametro("@cust_fechamento_periodo", SqlDbType.Char, string.Empty, false);

            // Only values 0 to 7 add this parameter. Any other value leaves the procedure without
            // it.
            if (Melhor_Dia_Faturamento == eMelhor_Dia_Faturamento.Qualquer)
                cmdStored.Adicionar_Parametro("@cust_faturamento_dia_semana", SqlDbType.TinyInt, 0, false);
            else if (Melhor_Dia_Faturamento == eMelhor_Dia_Faturamento.Domingo)
                cmdStored.Adicionar_Parametro("@cust_faturamento_dia_semana", SqlDbType.TinyInt, 1, false);
            else if (Melhor_Dia_Faturamento == eMelhor_Dia_Faturamento.Segunda)
                cmdStored.Adicionar_Parametro("@cust_faturamento_dia_semana", SqlDbType.TinyInt, 2, false);
            else if (Melhor_Dia_Faturamento == eMelhor_Dia_Faturamento.Terça)
                cmdStored.Adicionar_Parametro("@cust_faturamento_dia_semana", SqlDbType.TinyInt, 3, false);
            else if (Melhor_Dia_Faturamento == eMelhor_Dia_Faturamento.Quarta)
                cmdStored.Adicionar_Parametro("@cust_faturamento_dia_semana", SqlDbType.TinyInt, 4, false);
            else if (Melhor_Dia_Faturamento == eMelhor_Dia_Faturamento.Quinta)
                cmdStored.Adicionar_Parametro("@cust_faturamento_dia_semana", SqlDbType.TinyInt, 5, false);
            else if (Melhor_Dia_Faturamento == eMelhor_Dia_Faturamento.Sexta)
                cmdStored.Adicionar_Parametro("@cust_faturamento_dia_semana", SqlDbType.TinyInt, 6, false);
            else if (Melhor_Dia_Faturamento == eMelhor_Dia_Faturamento.Sábado)
                cmdStored.Adicionar_Parametro("@cust_faturamento_dia_semana", SqlDbType.TinyInt, 7, false);

            // Start and end go out as separate TinyInt values. This method does not relate them to
            // each other or to the weekday.
            cmdStored.Adicionar_Parametro("@cust_faturamento_dia_inicio", SqlDbType.TinyInt, Melhor_Dia_Faturamento_Inicio, false);
            cmdStored.Adicionar_Parametro("@cust_faturamento_dia_fim", SqlDbType.TinyInt, Melhor_Dia_Faturamento_Fim, false);

            cmdStored.Adicionar_Parametro("@cust_lista_padrao", SqlDbType.TinyInt, Lista_Preco_Padrao_Numero, false);
            cmdStored.Adicionar_Parametro("@cust_exige_certificado", SqlDbType.Bit, Cliente_Exige_Certificado, false);

            // For example, FOB is sent as "1" and Nenhum is sent as NULL.
            if (Frete_Padrao != eFrete_Padrao.Nenhum)
                cmdStored.Adicionar_Parametro("@cust_frete_padrao", SqlDbType.VarChar, Convert.ToInt16(Frete_Padrao).ToString(), false);
            else
                cmdStored.Adicionar_Parametro("@cust_frete_padrao", SqlDbType.VarChar, System.DBNull.Value, false);

            if (!myCust_osti_fkey.IsNullOrWhiteSpace())
                cmdStored.Adicionar_Parametro("@cust_osti_fkey", SqlDbType.VarChar, myCust_osti_fkey, false);
            else
                cmdStored.Adicionar_Parametro("@cust_osti_fkey", SqlDbType.VarChar, System.DBNull.Value, false);

            cmdStored.Adicionar_Parametro("@cust_email_certificado", SqlDbType.VarChar, Email_Certificado, false);
            // Commissions for slots 1 to 3. There is no commission parameter for slot 4.
            cmdStored.Adicionar_Parametro("@cust_sell_1_comissao_perc", SqlDbType.Decimal, Comissao_Vendedor_1, false);
            cmdStored.Adicionar_Parametro("@cust_sell_2_comissao_perc", SqlDbType.Decimal, Comissao_Vendedor_2, false);
            cmdStored.Adicionar_Parametro("@cust_sell_3_comissao_perc", SqlDbType.Decimal, Comissao_Vendedor_3, false);
            cmdStored.Adicionar_Parametro("@cust_retem_issqn", SqlDbType.Bit, ISSQN_Retido_Fonte, false);
            cmdStored.Adicionar_Parametro("@cust_retem_inss", SqlDbType.Bit, INSS_Retido_Fonte, false);
            cmdStored.Adicionar_Parametro("@cust_retem_irrf", SqlDbType.Bit, IRRF_Retido_Fonte, false);
            cmdStored.Adicionar_Parametro("@cust_retem_pis", SqlDbType.Bit, PIS_Retido_Fonte, false);
            cmdStored.Adicionar_Parametro("@cust_retem_cofins", SqlDbType.Bit, COFINS_Retido_Fonte, false);
            cmdStored.Adicionar_Parametro("@cust_retem_csll", SqlDbType.Bit, CSLL_Retido_Fonte, false);

            // Guid.Parse throws a FormatException on a key that is not a Guid, and that happens
            // before the transaction starts.
            if (!myCust_padrao_almx_fkey.IsNullOrWhiteSpace())
                cmdStored.Adicionar_Parametro("@cust_padrao_almx_fkey", SqlDbType.UniqueIdentifier, System.Guid.Parse(myCust_padrao_almx_fkey), false);
            else
                cmdStored.Adicionar_Parametro("@cust_padrao_almx_fkey", SqlDbType.UniqueIdentifier, System.DBNull.Value, false);

            // Always sent as a Decimal value. The property has no empty state.
            cmdStored.Adicionar_Parametro("@cust_desc_fin_perc", SqlDbType.Decimal, Desconto_Financeiro_Percentual, false);

            // ID, Codigo and myCarregado are saved so a failed save can put the object back the
            // way it was.
            string sID_Anterior = ID;
            string sCodigo_Anterior = Codigo;
            bool blnCarregado_Anterior = myCarregado;

            try
            {
                // The insert or update and the custom field write succeed or fail together. Any
                // exception rolls both back before being translated.
                myConexao.Transacao_Begin();
                // On an insert, Retorno_Valor is read from this call right after it runs.
                myConexao.Executar_Stored_Procedure(cmdStored);

                // ID is still empty only on the insert path, because the update path needed it.
                if (string.IsNullOrWhiteSpace(ID))
                {
                    // The returned key includes a two-digit company prefix; for example,
                    // "01000123" gives Codigo "000123". Marking the object as loaded makes it
                    // count as persisted from here on.
                    ID = cmdStored.Retorno_Valor.ToString();
                    // Remover os 2 dígitos de Empresa do código
                    Codigo = (ID.Substring(2));
                    myCarregado = true;
                }

                // The custom fields are written after the main row because they need ID, which a
                // new record only has at this point.
                cmdStored = new Stored_Procedure("sp_clsCliente_Salvar_Inserir_Extensao");
                // The same extension procedure runs on insert and on update, and it always sends
                // every slot.
                cmdStored.Adicionar_Parametro("@cusxt_cust_fkey", SqlDbType.Char, ID, false);

                // For each slot, the column names carry a two-digit suffix, so i = 7 gives
                // "cusxt_varchar_07". An empty date slot (MinValue) is sent as NULL.
                for (int i = 1; i <= cntMaxExtensaoCadastral; i++)
                {
                    // Each slot adds four parameters, so 20 slots add 80 parameters on top of the
                    // customer key.
                    cmdStored.Adicionar_Parametro(string.Format("cusxt_varchar_{0:00}", i), SqlDbType.Char, this.Extensao_Cadastral.CALTARIX_Pegar_Valor_Texto(i), false);

                    if (this.Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i) != System.DateTime.MinValue)
                        cmdStored.Adicionar_Parametro(string.Format("cusxt_datetime_{0:00}", i), SqlDbType.DateTime, this.Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i), false);
                    else
                        cmdStored.Adicionar_Parametro(string.Format("cusxt_datetime_{0:00}", i), SqlDbType.DateTime, System.DBNull.Value, false);

                    // Numeric slots have no NULL case here, unlike date slots.
                    cmdStored.Adicionar_Parametro(string.Format("cusxt_numeric_{0:00}", i), SqlDbType.Decimal, this.Extensao_Cadastral.CALTARIX_Pegar_Valor_Numerico(i), false);
                    cmdStored.Adicionar_Parametro(string.Format("cusxt_bit_{0:00}", i), SqlDbType.Decimal, this.Extensao_Cadastral.CALTARIX_Pegar_Valor_Booleano(i), false);
                }

                // Runs on the same connection and inside the same transaction as the main write.
                myConexao.Executar_Stored_Procedure(cmdStored);

                myConexao.Transacao_Commit(false);
            }
            catch (System.Exception myErro)
            {
                // The rollback runs first, so the database is back in its earlier state before the
                // fields are restored.
                myConexao.Transacao_Rollback();
                // After a failed insert ID is empty again, so calling Salvar again retries the
                // insert rather than updating.
                ID = sID_Anterior;
                Codigo = sCodigo_Anterior;
                myCarregado = blnCarregado_Anterior;
                throw Erros.Traduzir_Erro(myErro);
            }
        }

        /// <summary>
        /// Deletes the additional addresses stored under this customer's key. The cached
        /// Enderecos_Adicionais list is not cleared.
        /// </summary>
        public void Excluir_Enderecos()
        {
            // Uses string.IsNullOrWhiteSpace, so a null ID is rejected here instead of throwing on
            // Trim.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure cmdStored;

            cmdStored = new Stored_Procedure("sp_clsCliente_Excluir_Enderecos");
            // The additional addresses are matched by their customer key column.
            cmdStored.Adicionar_Parametro("@clend_cust_fkey", SqlDbType.Char, ID, false);

            try
            {
                // No transaction is started here.
                myConexao.Executar_Stored_Procedure(cmdStored);
            }
            catch (System.Exception myErro)
            {
                throw Erros.Traduzir_Erro(myErro);
            }
        }

        /// <summary>
        /// Requires an ID. Errors are translated through Erros.Traduzir_Erro like the rest of the
        /// class.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure cmdStored;

            cmdStored = new Stored_Procedure("sp_clsCliente_Excluir");
            // Only the stored record is deleted. This object keeps its ID and loaded flag, so a
            // later Salvar on it takes the update path.
            cmdStored.Adicionar_Parametro("@cust_pkey", SqlDbType.VarChar, ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(cmdStored);
            }
            catch (System.Exception myErro)
            {
                throw Erros.Traduzir_Erro(myErro);
            }
        }

        /// <summary>
        /// Returns false and leaves every field unchanged when no row matches ID. An ID that is
        /// only whitespace throws. A null ID throws on Trim before the check is reached.
        /// </summary>
        public bool Carregar()
        {
            if (ID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure cmdStored;

            cmdStored = new Stored_Procedure("sp_clsCliente_Carregar_ID");
            // ID is sent as Char.
            cmdStored.Adicionar_Parametro("@ID", SqlDbType.Char, ID, false);

            try
            {
                // The result stays on cmdStored.Retorno_DataSet until it is disposed below.
                myConexao.Carregar_Stored_Procedure(cmdStored, eTipo_Retorno_SP.DataSet);
            }
            catch (System.Exception myErro)
            {
                throw Erros.Traduzir_Erro(myErro);
            }

            // Only the first row is read. Every field is replaced, including ID and Codigo.
            if (cmdStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // Also stores the DataSet in Retorno_DataSet and resets every cached related
                // object.
                _Carregar_Campos(cmdStored.Retorno_DataSet);
            }

            // Counted from the same table, so the return value matches whether the fields were
            // replaced.
            bool bReturn = cmdStored.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // This is the same DataSet that _Carregar_Campos stored in Retorno_DataSet.
            cmdStored.Retorno_DataSet.Dispose();
            cmdStored = null;
            return bReturn;
        }

        /// <summary>
        /// Looks up by Codigo, the code without the company prefix. Returns false when there is no
        /// match.
        /// </summary>
        public bool Carregar_Por_Codigo()
        {
            // A null Codigo throws on Trim before this check is reached.
            if (Codigo.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Código"));
            }

            Stored_Procedure cmdStored;

            cmdStored = new Stored_Procedure("sp_EVRANO_clsCliente_Carregar_Codigo");
            // Codigo is sent as held. After a full load it may still carry the column's padding.
            cmdStored.Adicionar_Parametro("@Codigo", SqlDbType.Char, Codigo, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(cmdStored, eTipo_Retorno_SP.DataSet);
            }
            catch (System.Exception myErro)
            {
                throw Erros.Traduzir_Erro(myErro);
            }

            // When nothing matches, ID and every other field keep their earlier values.
            if (cmdStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(cmdStored.Retorno_DataSet);
            }

            bool bReturn = cmdStored.Retorno_DataSet.Tables[0].Rows.Count > 0;

            cmdStored.Retorno_DataSet.Dispose();
            cmdStored = null;
            return bReturn;
        }

        /// <summary>
        /// Moves to the first, last, previous or next customer relative to the current Codigo.
        /// There is no empty-code check, so the procedure decides what a blank code means.
        /// </summary>
        public bool Carregar_Por_Codigo(eCli_Carregar_Codigo_Direcional Direcao)
        {
            Stored_Procedure cmdStored;

            cmdStored = new Stored_Procedure("sp_clsCliente_Carregar_Codigo_Direcional");

            cmdStored.Adicionar_Parametro("@Codigo", SqlDbType.Char, Codigo, false);
            // For example, Anterior goes out as 2.
            cmdStored.Adicionar_Parametro("@Direcao", SqlDbType.TinyInt, Convert.ToInt16(Direcao), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(cmdStored, eTipo_Retorno_SP.DataSet);
            }
            catch (System.Exception myErro)
            {
                throw Erros.Traduzir_Erro(myErro);
            }

            // When no customer lies in that direction, the method returns false and the current
            // customer stays loaded.
            if (cmdStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(cmdStored.Retorno_DataSet);
            }

            bool bReturn = cmdStored.Retorno_DataSet.Tables[0].Rows.Count > 0;

            cmdStored.Retorno_DataSet.Dispose();
            cmdStored = null;
            return bReturn;
        }

        /// <summary>
        /// Exactly one of CPF and CNPJ must be filled. Neither throws a missing-field error, and
        /// both throws an invalid-parameter error.
        /// </summary>
        public bool Carregar_Por_CPF_CNPJ()
        {
            // After a full load with a known person type, only one document field is filled, so
            // this check passes. With an unknown type both may be filled, and the check throws.
            if (myCPF.IsNullOrWhiteSpace() && myCNPJ.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("CPF/CNPJ"));
            }
            else if (!myCPF.IsNullOrWhiteSpace() && !myCNPJ.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("CPF/CNPJ"));
            }

            Stored_Procedure cmdStored;

            // Both kinds of document are looked up in the single cust_docu_01 column, matching how
            // Salvar stores them.
            cmdStored = new Stored_Procedure("sp_EVRANO_clsCliente_Carregar_Por_CPF_CNPJ");

            // The checks above leave exactly one of these branches able to apply.
            if (!myCPF.IsNullOrWhiteSpace())
                cmdStored.Adicionar_Parametro("@cust_docu_01", SqlDbType.VarChar, myCPF, false);
            else if (!myCNPJ.IsNullOrWhiteSpace())
                cmdStored.Adicionar_Parametro("@cust_docu_01", SqlDbType.VarChar, myCNPJ, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(cmdStored, eTipo_Retorno_SP.DataSet);
            }
            catch (System.Exception myErro)
            {
                throw Erros.Traduzir_Erro(myErro);
            }

            // A match replaces every field, including CPF or CNPJ taken from the stored row.
            if (cmdStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(cmdStored.Retorno_DataSet);
            }

            bool bReturn = cmdStored.Retorno_DataSet.Tables[0].Rows.Count > 0;

            cmdStored.Retorno_DataSet.Dispose();
            cmdStored = null;
            return bReturn;
        }

        /// <summary>
        /// Loads only ID, Codigo, Fantasia and Situacao, which is enough to identify the record for
        /// persistence. Any origin other than ID or Codigo sends no parameters.
        /// </summary>
        public bool Carregar_Para_Persistencia(ClasseBase.eCarregar_Persistencia_Por eCampo_Origem)
        {
            // The missing-field check applies only to the origin that was chosen.
            if (eCampo_Origem == ClasseBase.eCarregar_Persistencia_Por.ID)
            {
                if (string.IsNullOrWhiteSpace(ID))
                {
                    throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
                }
            }
            else if (eCampo_Origem == ClasseBase.eCarregar_Persistencia_Por.Codigo)
            {
                if (string.IsNullOrWhiteSpace(Codigo))
                {
                    throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Codigo"));
                }
            }

            Stored_Procedure cmdStored;

            cmdStored = new Stored_Procedure("sp_clsCliente_Carregar_Para_Persistencia");

            if (eCampo_Origem == ClasseBase.eCarregar_Persistencia_Por.ID)
            {
                // The unused key goes out as NULL.
                cmdStored.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, ID, false);
                cmdStored.Adicionar_Parametro("@cust_code", SqlDbType.Char, System.DBNull.Value, false);
            }
            else if (eCampo_Origem == ClasseBase.eCarregar_Persistencia_Por.Codigo)
            {
                cmdStored.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, System.DBNull.Value, false);
                cmdStored.Adicionar_Parametro("@cust_code", SqlDbType.Char, Codigo, false);
            }

            try
            {
                myConexao.Carregar_Stored_Procedure(cmdStored, eTipo_Retorno_SP.DataSet);
            }
            catch (System.Exception myErro)
            {
                throw Erros.Traduzir_Erro(myErro);
            }

            // Unlike _Carregar_Campos, this path leaves the cached related objects and every other
            // field as they were.
            if (cmdStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                myCarregado = true;
                // ID is not trimmed here, the same as in a full load.
                ID = cmdStored.Retorno_DataSet.Tables[0].Rows[0]["cust_pkey"].ToString();
                // Codigo is trimmed here but not in _Carregar_Campos, so the two load paths can
                // give different padding.
                Codigo = cmdStored.Retorno_DataSet.Tables[0].Rows[0]["cust_code"].ToString().Trim();
                Fantasia = cmdStored.Retorno_DataSet.Tables[0].Rows[0]["cust_alia"].ToString().Trim();
                // For example, a stored "10" becomes Inativo. A non-numeric status makes
                // Convert.ToInt16 throw a FormatException, which is not translated.
                Situacao = (eSituacao)Convert.ToInt16(cmdStored.Retorno_DataSet.Tables[0].Rows[0]["cust_status"].ToString());
            }

            bool bReturn = cmdStored.Retorno_DataSet.Tables[0].Rows.Count > 0;

            cmdStored.Retorno_DataSet.Dispose();
            cmdStored = null;
            return bReturn;
        }

        /// <summary>
        /// Fills every field from the first row of table 0. The caller must ensure that row exists.
        /// The cached related objects are reset so they reload from the new keys.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // The object is flagged as loaded before any conversion, so if a later column throws,
            // it stays flagged with only some fields replaced.
            myCarregado = true;
            // Keeps a reference to the caller's DataSet.
            Retorno_DataSet = dsQry;
            ID = dsQry.Tables[0].Rows[0]["cust_pkey"].ToString();
            Codigo = dsQry.Tables[0].Rows[0]["cust_code"].ToString();
            // For example, "12" gives Inativo_Em_Debito. An empty status string makes
            // Convert.ToInt16 throw.
            Situacao = (eSituacao)Convert.ToInt16(dsQry.Tables[0].Rows[0]["cust_status"].ToString());
            Razao_Social = dsQry.Tables[0].Rows[0]["cust_desc"].ToString().Trim();
            Fantasia = dsQry.Tables[0].Rows[0]["cust_alia"].ToString().Trim();

            // "0" means natural person (CPF) and "1" means legal person (CNPJ). Any other flag
            // fills both document properties from the same column.
            if (dsQry.Tables[0].Rows[0]["cust_is___ente"].ToString().Trim() == "0")
            {
                Tipo_Pessoa = eTipo_Pessoa.Pessoa_Fisica;
                // The CPF keeps only its digits, and the CNPJ field is cleared.
                myCPF = dsQry.Tables[0].Rows[0]["cust_docu_01"].ToString().Pegar_Numeros();
                myCNPJ = string.Empty;
            }
            else if (dsQry.Tables[0].Rows[0]["cust_is___ente"].ToString().Trim() == "1")
            {
                Tipo_Pessoa = eTipo_Pessoa.Pessoa_Juridica;
                myCPF = string.Empty;
                myCNPJ = dsQry.Tables[0].Rows[0]["cust_docu_01"].ToString().CALTARIX_Pegar_CNPJ_Sem_Formatacao();
            }
            else
            {
                // With an unknown flag both CPF and CNPJ end up filled, so the CPF/CNPJ lookups
                // throw until one of them is cleared.
                Tipo_Pessoa = eTipo_Pessoa.Desconhecido;
                myCPF = dsQry.Tables[0].Rows[0]["cust_docu_01"].ToString().Pegar_Numeros();
                myCNPJ = dsQry.Tables[0].Rows[0]["cust_docu_01"].ToString().CALTARIX_Pegar_CNPJ_Sem_Formatacao();
            }

            // The raw document, only trimmed. It keeps the formatting that CPF and CNPJ remove.
            Documento_Exterior = dsQry.Tables[0].Rows[0]["cust_docu_01"].ToString().Trim();
            IE_RG = dsQry.Tables[0].Rows[0]["cust_docu_02"].ToString().Trim();
            // IP and IM keep only their digits, while IE_RG just above is only trimmed.
            IP = dsQry.Tables[0].Rows[0]["cust_docu_03"].ToString().Pegar_Numeros();
            IM = dsQry.Tables[0].Rows[0]["cust_docu_04"].ToString().Pegar_Numeros();
            SUFRAMA = dsQry.Tables[0].Rows[0]["cust_suframa"].ToString().Trim();
            Endereco_Comercial.Bairro = dsQry.Tables[0].Rows[0]["cust_neib"].ToString().Trim();
            // CEP keeps only digits, so "12345-678" loads as "12345678".
            Endereco_Comercial.CEP = dsQry.Tables[0].Rows[0]["cust_zip"].ToString().Pegar_Numeros();
            Endereco_Comercial.Complemento = dsQry.Tables[0].Rows[0]["cust_comp"].ToString().Trim();
            Endereco_Comercial.Logradouro = dsQry.Tables[0].Rows[0]["cust_adrr"].ToString().Trim();
            Endereco_Comercial.Numero = dsQry.Tables[0].Rows[0]["cust_numb"].ToString().Trim();
            Endereco_Comercial.Ponto_de_Referencia = dsQry.Tables[0].Rows[0]["cust_ponto_referencia"].ToString().Trim();
            Endereco_Comercial.Latitude = dsQry.Tables[0].Rows[0]["cust_latitude"].ToString().Trim();
            Endereco_Comercial.Longitude = dsQry.Tables[0].Rows[0]["cust_longitude"].ToString().Trim();
            Endereco_Comercial.UF_Mascara_EX = dsQry.Tables[0].Rows[0]["cust_stat_ex"].ToString().Trim();

            // Looking up the state, country and city is best effort. A failure is ignored and the
            // address keeps the partly filled objects.
            clsUF uf = new clsUF(mySessao, myConexao);
            // The state is looked up by the abbreviation stored in cust_stat.
            uf.Sigla = dsQry.Tables[0].Rows[0]["cust_stat"].ToString().Trim();

            try
            {
                // Any exception is swallowed, so uf may hold only Sigla.
                uf.Carregar();
            }
            catch { }

            clsPais pais = new clsPais(mySessao, myConexao);
            // The country is looked up by its stored name.
            pais.Nome = dsQry.Tables[0].Rows[0]["cust_coun"].ToString().Trim();
            try
            {
                pais.Carregar();
            }
            catch { }

            // The city is given the state and country objects before its own lookup, whether or
            // not their loads succeeded.
            clsCidade cidade = new clsCidade(mySessao, myConexao);
            cidade.Nome = dsQry.Tables[0].Rows[0]["cust_city"].ToString().Trim();
            cidade.Pais = pais;
            cidade.UF = uf;
            try
            {
                cidade.Carregar();
                // The stored name is put back after Carregar, so the name saved on the customer
                // wins over the one in the city table.
                cidade.Nome = dsQry.Tables[0].Rows[0]["cust_city"].ToString().Trim();
            }
            catch { }

            // Cidade is set to a new object on every load, so after a load Salvar takes the branch
            // that reads the city's fields.
            Endereco_Comercial.Cidade = cidade;

            Endereco_Entrega.Bairro = dsQry.Tables[0].Rows[0]["cust_deli_neib"].ToString().Trim();
            Endereco_Entrega.CEP = dsQry.Tables[0].Rows[0]["cust_deli_zip"].ToString().Pegar_Numeros();
            Endereco_Entrega.Complemento = dsQry.Tables[0].Rows[0]["cust_deli_comp"].ToString().Trim();
            Endereco_Entrega.Logradouro = dsQry.Tables[0].Rows[0]["cust_deli_adrr"].ToString().Trim();
            Endereco_Entrega.Numero = dsQry.Tables[0].Rows[0]["cust_deli_numb"].ToString().Trim();
            Endereco_Entrega.Ponto_de_Referencia = dsQry.Tables[0].Rows[0]["cust_entrega_ponto_referencia"].ToString().Trim();
            Endereco_Entrega.Latitude = dsQry.Tables[0].Rows[0]["cust_entrega_latitude"].ToString().Trim();
            Endereco_Entrega.Longitude = dsQry.Tables[0].Rows[0]["cust_entrega_longitude"].ToString().Trim();
            Endereco_Entrega.UF_Mascara_EX = dsQry.Tables[0].Rows[0]["cust_deli_stat_ex"].ToString().Trim();
            // Each address gets new state, country and city objects, so the three addresses never
            // share them.
            uf = new clsUF(mySessao, myConexao);
            uf.Sigla = dsQry.Tables[0].Rows[0]["cust_deli_stat"].ToString().Trim();

            try
            {
                uf.Carregar();
            }
            catch { }

            pais = new clsPais(mySessao, myConexao);
            pais.Nome = dsQry.Tables[0].Rows[0]["cust_deli_coun"].ToString().Trim();
            try
            {
                pais.Carregar();
            }
            catch { }

            cidade = new clsCidade(mySessao, myConexao);
            cidade.Nome = dsQry.Tables[0].Rows[0]["cust_deli_city"].ToString().Trim();
            cidade.Pais = pais;
            cidade.UF = uf;
            try
            {
                cidade.Carregar();
                cidade.Nome = dsQry.Tables[0].Rows[0]["cust_deli_city"].ToString().Trim();
            }
            catch { }

            Endereco_Entrega.Cidade = cidade;

            Endereco_Cobranca.Bairro = dsQry.Tables[0].Rows[0]["cust_bill_neib"].ToString().Trim();
            Endereco_Cobranca.CEP = dsQry.Tables[0].Rows[0]["cust_bill_zip"].ToString().Pegar_Numeros();
            Endereco_Cobranca.Complemento = dsQry.Tables[0].Rows[0]["cust_bill_comp"].ToString().Trim();
            Endereco_Cobranca.Logradouro = dsQry.Tables[0].Rows[0]["cust_bill_adrr"].ToString().Trim();
            Endereco_Cobranca.Numero = dsQry.Tables[0].Rows[0]["cust_bill_numb"].ToString().Trim();
            Endereco_Cobranca.Ponto_de_Referencia = dsQry.Tables[0].Rows[0]["cust_cobranca_ponto_referencia"].ToString().Trim();
            Endereco_Cobranca.Latitude = dsQry.Tables[0].Rows[0]["cust_cobranca_latitude"].ToString().Trim();
            Endereco_Cobranca.Longitude = dsQry.Tables[0].Rows[0]["cust_cobranca_longitude"].ToString().Trim();
            Endereco_Cobranca.UF_Mascara_EX = dsQry.Tables[0].Rows[0]["cust_bill_stat_ex"].ToString().Trim();

            uf = new clsUF(mySessao, myConexao);
            uf.Sigla = dsQry.Tables[0].Rows[0]["cust_bill_stat"].ToString().Trim();
            try
            {
                uf.Carregar();
            }
            catch { }

            pais = new clsPais(mySessao, myConexao);
            pais.Nome = dsQry.Tables[0].Rows[0]["cust_bill_coun"].ToString().Trim();
            try
            {
                pais.Carregar();
            }
            catch { }

            cidade = new clsCidade(mySessao, myConexao);
            cidade.Nome = dsQry.Tables[0].Rows[0]["cust_bill_city"].ToString().Trim();
            cidade.Pais = pais;
            cidade.UF = uf;
            try
            {
                cidade.Carregar();
                cidade.Nome = dsQry.Tables[0].Rows[0]["cust_bill_city"].ToString().Trim();
            }
            catch { }

            Endereco_Cobranca.Cidade = cidade;

            Telefone_01 = dsQry.Tables[0].Rows[0]["cust_phon"].ToString().Trim();
            Telefone_02 = dsQry.Tables[0].Rows[0]["cust_phon_2"].ToString().Trim();
            Email_Comercial = dsQry.Tables[0].Rows[0]["cust_inet_mail"].ToString().Trim();
            Email_Cobranca = dsQry.Tables[0].Rows[0]["cust_email_cobranca"].ToString().Trim();
            // Convert.ToBoolean throws on a NULL column, so these flag columns must always have a
            // value.
            Nao_Contribuinte_ICMS = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cust_consumidor_final"]);
            ISSQN_Retido_Fonte = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cust_retem_issqn"]);
            INSS_Retido_Fonte = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cust_retem_inss"]);
            IRRF_Retido_Fonte = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cust_retem_irrf"]);
            PIS_Retido_Fonte = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cust_retem_pis"]);
            COFINS_Retido_Fonte = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cust_retem_cofins"]);
            CSLL_Retido_Fonte = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cust_retem_csll"]);
            // Each cache is cleared next to its key, so the getter reloads from the new key on the
            // next read.
            myTipo_Cliente = null;
            Cust_cuty_fkey = dsQry.Tables[0].Rows[0]["cust_cuty_fkey"].ToString().Trim();
            Email_Nfe = dsQry.Tables[0].Rows[0]["cust_email_nfe"].ToString().Trim();
            myCust_Sell_Fkey = dsQry.Tables[0].Rows[0]["cust_sell_fkey"].ToString().Trim();
            myVendedor_1 = null;
            myCust_sell2_fkey = dsQry.Tables[0].Rows[0]["cust_sell2_fkey"].ToString().Trim();
            myVendedor_2 = null;
            myCust_sell3_fkey = dsQry.Tables[0].Rows[0]["cust_sell3_fkey"].ToString().Trim();
            myVendedor_3 = null;
            myCust_sell4_fkey = dsQry.Tables[0].Rows[0]["cust_sell4_fkey"].ToString().Trim();
            myVendedor_4 = null;
            Simples_Nacional = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cust_simples_nacional"]);
            MEI = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cust_mei"]);
            Grupo_Empresarial = dsQry.Tables[0].Rows[0]["cust_grupo_empresarial"].ToString().Trim();
            // This key is not trimmed, unlike the other keys.
            Cust_cana_fkey = dsQry.Tables[0].Rows[0]["cust_cana_fkey"].ToString();
            myCRM_Canal = null;

            // A DBNull column gives an empty string from ToString, which selects the MinValue
            // branch.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["cust_birt_date"].ToString()))
                Data_Nascimento_Fundacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["cust_birt_date"]);
            else
                Data_Nascimento_Fundacao = System.DateTime.MinValue;

            // Not trimmed, unlike most text fields, so ABC and the four fields below keep any
            // trailing spaces from their columns.
            ABC = dsQry.Tables[0].Rows[0]["cust__abc"].ToString();
            ABC_Potencial = dsQry.Tables[0].Rows[0]["cust_potencial_abc"].ToString();
            FAX = dsQry.Tables[0].Rows[0]["cust_fax"].ToString();
            Celular = dsQry.Tables[0].Rows[0]["cust_celu"].ToString();
            Site = dsQry.Tables[0].Rows[0]["cust_inet_addr"].ToString();
            // A NULL postal box would throw here.
            Caixa_Postal_1 = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cust_postal_1"]);
            Caixa_Postal_2 = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cust_postal_2"]);

            myTransportadora = null;
            myCust_Carr_Fkey = dsQry.Tables[0].Rows[0]["cust_carr_fkey"].ToString().Trim();
            myRegiao = null;
            myCust_regi_fkey = dsQry.Tables[0].Rows[0]["cust_regi_fkey"].ToString().Trim();
            myRamo_Atividade = null;
            myCust_ramo_fkey = dsQry.Tables[0].Rows[0]["cust_ramo_fkey"].ToString().Trim();
            myCondicao_Pagamento = null;
            myCust_tall_fkey = dsQry.Tables[0].Rows[0]["cust_tall_fkey"].ToString().Trim();
            myTipo_Movimento = null;
            myCust_moty_fkey = dsQry.Tables[0].Rows[0]["cust_moty_fkey"].ToString().Trim();

            Observacoes_Gerais = dsQry.Tables[0].Rows[0]["cust_memo"].ToString().Trim();
            Observacoes_Producao = dsQry.Tables[0].Rows[0]["cust_memo_producao"].ToString().Trim();

            // An unknown letter is read as Nao_Possui, matching the save side.
            if (dsQry.Tables[0].Rows[0]["cust_fechamento_periodo"].ToString().IsNullOrWhiteSpace())
                Fechamento_Periodo = eFechamento_Periodo.Nao_Possui;
            else if (dsQry.Tables[0].Rows[0]["cust_fechamento_periodo"].ToString() == "M")
                Fechamento_Periodo = eFechamento_Periodo.Fechamento_Mensal;
            else if (dsQry.Tables[0].Rows[0]["cust_fechamento_periodo"].ToString() == "Q")
                Fechamento_Periodo = eFechamento_Periodo.Fechamento_Quinzenal;
            else if (dsQry.Tables[0].Rows[0]["cust_fechamento_periodo"].ToString() == "S")
                Fechamento_Periodo = eFechamento_Periodo.Fechamento_Semanal;
            else if (dsQry.Tables[0].Rows[0]["cust_fechamento_periodo"].ToString() == "D")
                Fechamento_Periodo = eFechamento_Periodo.Fechamento_Diario;
            else
                Fechamento_Periodo = eFechamento_Periodo.Nao_Possui;


            // A stored value outside 0..7 leaves Melhor_Dia_Faturamento as it was before loading.
            if (Convert.ToInt32(dsQry.Tables[0].Rows[0]["cust_faturamento_dia_semana"]) == 0)
                Melhor_Dia_Faturamento = eMelhor_Dia_Faturamento.Qualquer;
            else if (Convert.ToInt32(dsQry.Tables[0].Rows[0]["cust_faturamento_dia_semana"]) == 1)
                Melhor_Dia_Faturamento = eMelhor_Dia_Faturamento.Domingo;
            else if (Convert.ToInt32(dsQry.Tables[0].Rows[0]["cust_faturamento_dia_semana"]) == 2)
                Melhor_Dia_Faturamento = eMelhor_Dia_Faturamento.Segunda;
            else if (Convert.ToInt32(dsQry.Tables[0].Rows[0]["cust_faturamento_dia_semana"]) == 3)
                Melhor_Dia_Faturamento = eMelhor_Dia_Faturamento.Terça;
            else if (Convert.ToInt32(dsQry.Tables[0].Rows[0]["cust_faturamento_dia_semana"]) == 4)
                Melhor_Dia_Faturamento = eMelhor_Dia_Faturamento.Quarta;
            else if (Convert.ToInt32(dsQry.Tables[0].Rows[0]["cust_faturamento_dia_semana"]) == 5)
                Melhor_Dia_Faturamento = eMelhor_Dia_Faturamento.Quinta;
            else if (Convert.ToInt32(dsQry.Tables[0].Rows[0]["cust_faturamento_dia_semana"]) == 6)
                Melhor_Dia_Faturamento = eMelhor_Dia_Faturamento.Sexta;
            else if (Convert.ToInt32(dsQry.Tables[0].Rows[0]["cust_faturamento_dia_semana"]) == 7)
                Melhor_Dia_Faturamento = eMelhor_Dia_Faturamento.Sábado;

            // Start, end and the list number use Convert.ToInt32 directly, so a NULL in any of
            // these columns throws.
            Melhor_Dia_Faturamento_Inicio = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cust_faturamento_dia_inicio"]);
            Melhor_Dia_Faturamento_Fim = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cust_faturamento_dia_fim"]);
            Lista_Preco_Padrao_Numero = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cust_lista_padrao"]);
            Cliente_Exige_Certificado = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cust_exige_certificado"]);

            // An empty value means Nenhum. Any other value is cast without checking its range.
            if (dsQry.Tables[0].Rows[0]["cust_frete_padrao"].ToString().IsNullOrWhiteSpace())
                Frete_Padrao = eFrete_Padrao.Nenhum;
            else
                Frete_Padrao = (eFrete_Padrao)Convert.ToInt32(dsQry.Tables[0].Rows[0]["cust_frete_padrao"].ToString());

            // Not trimmed, unlike the carrier and region keys above.
            myCust_osti_fkey = dsQry.Tables[0].Rows[0]["cust_osti_fkey"].ToString();
            myOrdem_Servico_Tipo_Padrao = null;
            Email_Certificado = dsQry.Tables[0].Rows[0]["cust_email_certificado"].ToString().Trim();

            // A NULL commission is read as zero.
            if (!dsQry.Tables[0].Rows[0]["cust_sell_1_comissao_perc"].Equals(DBNull.Value))
                Comissao_Vendedor_1 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["cust_sell_1_comissao_perc"]);
            else
                Comissao_Vendedor_1 = decimal.Zero;

            if (!dsQry.Tables[0].Rows[0]["cust_sell_2_comissao_perc"].Equals(DBNull.Value))
                Comissao_Vendedor_2 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["cust_sell_2_comissao_perc"]);
            else
                Comissao_Vendedor_2 = decimal.Zero;

            if (!dsQry.Tables[0].Rows[0]["cust_sell_3_comissao_perc"].Equals(DBNull.Value))
                Comissao_Vendedor_3 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["cust_sell_3_comissao_perc"]);
            else
                Comissao_Vendedor_3 = decimal.Zero;

            // When the column holds a Guid, ToString gives the hyphenated form, which Guid.Parse
            // in Salvar accepts back. A NULL gives an empty key.
            myCust_padrao_almx_fkey = dsQry.Tables[0].Rows[0]["cust_padrao_almx_fkey"].ToString();
            Desconto_Financeiro_Percentual = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["cust_desc_fin_perc"]);


            // A new object ensures no slot keeps a value from an earlier load.
            Extensao_Cadastral = new clsExtensao_Cadastral();

            // Slots run from 1 to cntMaxExtensaoCadastral, matching the loop in Salvar, so the row
            // must contain every column from _01 to _20.
            for (int i = 1; i <= cntMaxExtensaoCadastral; i++)
            {
                // Text slots are trimmed, and a NULL column becomes an empty string through
                // ToString.
                Extensao_Cadastral.CALTARIX_Setar_Valor_Texto(i, dsQry.Tables[0].Rows[0][string.Format("cusxt_varchar_{0:00}", i)].ToString().Trim());

                // A NULL date becomes MinValue, a NULL number becomes zero and a NULL flag becomes
                // false. These are the same sentinels Salvar turns back into NULL or sends as is.
                if (!dsQry.Tables[0].Rows[0][string.Format("cusxt_datetime_{0:00}", i)].Equals(DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(i, Convert.ToDateTime(dsQry.Tables[0].Rows[0][string.Format("cusxt_datetime_{0:00}", i)]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(i, DateTime.MinValue);

                if (!dsQry.Tables[0].Rows[0][string.Format("cusxt_numeric_{0:00}", i)].Equals(DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(i, Convert.ToDecimal(dsQry.Tables[0].Rows[0][string.Format("cusxt_numeric_{0:00}", i)]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(i, decimal.Zero);

                if (!dsQry.Tables[0].Rows[0][string.Format("cusxt_bit_{0:00}", i)].Equals(DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(i, Convert.ToBoolean(dsQry.Tables[0].Rows[0][string.Format("cusxt_bit_{0:00}", i)]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(i, false);
            }
        }

        /// <summary>
        /// Requires an ID. The addresses are built without a connection and carry only their text
        /// fields and name, with no city.
        /// </summary>
        private List<clsEndereco> _Carregar_Enderecos_Adicionais()
        {
            // Pegar_Enderecos_Adicionais runs the same check again.
            if (ID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // Stays empty, not null, when the customer has no additional addresses.
            List<clsEndereco> objReturn = new List<clsEndereco>();
            DataTable dtbEnderecos = Pegar_Enderecos_Adicionais();

            foreach (DataRow drwEndereco in dtbEnderecos.Rows)
            {
                // Built with the session only, so the address holds no connection.
                clsEndereco objEndereco = new clsEndereco(mySessao);

                objEndereco.Bairro = drwEndereco["clend_neib"].ToString().Trim();
                // CEP keeps only digits, as with the main addresses.
                objEndereco.CEP = drwEndereco["clend_zip"].ToString().Pegar_Numeros();
                objEndereco.Complemento = drwEndereco["clend_comp"].ToString().Trim();
                objEndereco.Logradouro = drwEndereco["clend_adrr"].ToString().Trim();
                objEndereco.Numero = drwEndereco["clend_numb"].ToString().Trim();
                objEndereco.Ponto_de_Referencia = drwEndereco["clend_ponto_referencia"].ToString().Trim();
                objEndereco.Latitude = drwEndereco["clend_latitude"].ToString().Trim();
                objEndereco.Longitude = drwEndereco["clend_longitude"].ToString().Trim();
                // The stored clend_nome becomes the address's Identificacao.
                objEndereco.Identificacao = drwEndereco["clend_nome"].ToString().Trim();

                objReturn.Add(objEndereco);
            }

            return objReturn;
        }

        /// <summary>
        /// Applies the same one-of-CPF-or-CNPJ rule as Carregar_Por_CPF_CNPJ. When a match is
        /// found, only ID is set; the other fields are not loaded.
        /// </summary>
        public bool Existe_CPF_CNPJ()
        {
            if (myCPF.IsNullOrWhiteSpace() && myCNPJ.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("CPF/CNPJ"));
            }
            else if (!myCPF.IsNullOrWhiteSpace() && !myCNPJ.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("CPF/CNPJ"));
            }

            Stored_Procedure cmdStored;

            // Same lookup procedure as Carregar_Por_CPF_CNPJ, but only the key is taken from the
            // result.
            cmdStored = new Stored_Procedure("sp_EVRANO_clsCliente_Carregar_Por_CPF_CNPJ");

            if (!myCPF.IsNullOrWhiteSpace())
                cmdStored.Adicionar_Parametro("@cust_docu_01", SqlDbType.VarChar, myCPF, false);
            else if (!myCNPJ.IsNullOrWhiteSpace())
                cmdStored.Adicionar_Parametro("@cust_docu_01", SqlDbType.VarChar, myCNPJ, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(cmdStored, eTipo_Retorno_SP.DataSet);
            }
            catch (System.Exception myErro)
            {
                throw Erros.Traduzir_Erro(myErro);
            }

            if (cmdStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // Only ID changes. myCarregado and all other fields stay as they were, so a later
                // Salvar on this object takes the update path for the matched customer.
                this.ID = cmdStored.Retorno_DataSet.Tables[0].Rows[0]["cust_pkey"].ToString();
            }

            bool bReturn = cmdStored.Retorno_DataSet.Tables[0].Rows.Count > 0;

            cmdStored.Retorno_DataSet.Dispose();
            cmdStored = null;
            return bReturn;
        }

        #endregion

        #region Métodos auxiliares

        /// <summary>
        /// Uses the connection passed in. Errors are not translated here.
        /// </summary>
        public static DataSet Pegar_Grupos_Empresariais(ConexaoSqlClient objConexao)
        {
            Stored_Procedure cmdStored;

            cmdStored = new Stored_Procedure("sp_clsCliente_Pegar_Grupos_Empresariais");

            // Runs on the connection passed in, through the single-argument overload, so no
            // object's own connection is involved.
            objConexao.Carregar_Stored_Procedure(cmdStored);

            // The DataSet is not disposed here. The caller gets it as it is.
            return cmdStored.Retorno_DataSet;
        }

        /// <summary>
        /// Works like Pegar_Grupos_Empresariais: it runs on the connection passed in and returns
        /// the DataSet without translating errors.
        /// </summary>
        public static DataSet Pegar_Situacoes(ConexaoSqlClient objConexao)
        {
            Stored_Procedure cmdStored;

            cmdStored = new Stored_Procedure("sp_clsCliente_Pegar_Situacoes");

            objConexao.Carregar_Stored_Procedure(cmdStored);

            return cmdStored.Retorno_DataSet;
        }

        /// <summary>
        /// Returns the first table directly. Errors from the procedure are not translated.
        /// </summary>
        public DataTable Pegar_Enderecos_Adicionais()
        {
            // A null ID throws on Trim before this check is reached.
            if (ID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure cmdStored;

            cmdStored = new Stored_Procedure("sp_clsCliente_Pegar_Enderecos_Adicionais");
            cmdStored.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, ID, false);

            myConexao.Carregar_Stored_Procedure(cmdStored);

            // Only table 0 is returned, and the DataSet that holds it is not disposed.
            return cmdStored.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Returns the contract price of this product for this customer. Both keys are required.
        /// Single quotes in them are doubled before being placed in the query text.
        /// </summary>
        public decimal Pegar_Preco_Contrato(clsProduto produto)
        {
            // Both keys go through Trim, so a null ID or a null produto.Pkey throws before the
            // query is built.
            if (this.ID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("this.ID"));
            }
            // produto must not be null. Its Pkey is the product side of the price lookup.
            if (produto.Pkey.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Produto.ID"));
            }

            // ISNULL turns a NULL price into 0.
            string myQuery = "SELECT ISNULL(cupr_pric, 0) AS Preco FROM Customer_Price WHERE cupr_prod_fkey = '" + produto.Pkey.Replace("'", "''") + "' AND cupr_cust_fkey = '" + this.ID.Replace("'", "''") + "'";

            // CALTARIX_ToDecimal is given 0 as its fallback.
            return (myConexao.Pegar_Campo(myQuery).ToString()).CALTARIX_ToDecimal(0);
        }

        /// <summary>
        /// Writes a single salesperson slot (Numero) directly to the database. A null salesperson
        /// clears the slot. The cached Vendedor_N properties and their keys are not changed.
        /// </summary>
        public void Atualizar_Vendedor(int Numero, clsVendedor objVendedor)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure cmdStored;

            cmdStored = new Stored_Procedure("sp_clsCliente_Atualizar_Vendedor_N");
            cmdStored.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, ID, false);

            if (objVendedor != null)
                cmdStored.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, objVendedor.ID, false);
            else
                cmdStored.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, System.DBNull.Value, false);

            // Numero goes out as TinyInt, so it must fit in 0..255. The procedure decides which
            // slot each number writes.
            cmdStored.Adicionar_Parametro("@numero", SqlDbType.TinyInt, Numero, false);

            try
            {
                // No transaction is started here.
                myConexao.Executar_Stored_Procedure(cmdStored);
            }
            catch (System.Exception myErro)
            {
                throw Erros.Traduzir_Erro(myErro);
            }
        }

        #endregion
    }
}
