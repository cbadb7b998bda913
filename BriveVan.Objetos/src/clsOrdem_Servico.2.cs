/*
 * Maps one service order to stored-procedure calls and back, with a fixed set of sixteen custom
 * slots of each kind attached to it. Carregar picks a load procedure by ID or by Pkey and hands
 * the first row to _Carregar_Campos, which copies every column into the fields and drops all
 * cached linked objects. Salvar works the other way: it chooses the insert or update procedure,
 * sends every field, and rewrites the extension slots inside the same transaction. Each link to
 * another record is held as a private key string, exposed read-only as an *_ID property, and
 * turned into an object only when its property is first read. Int32.MinValue in ID and
 * DateTime.MinValue in dates mean "not saved" and "not set", and both Salvar and the load turn
 * them into or out of NULL or the insert path.
 */
using CALTARIX;
using System;
using System.Data;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// The metadata names the OS table and the oser_id key column; every column read and written
    /// below carries the same oser_ prefix, and oser_id is the value Carregar and Salvar use to
    /// find the row.
    /// </summary>
    [CALTARIX_TabelaMetadado("OS","oser_id",false)]
    public class clsOrdem_Servico : ClasseBaseV2<clsOrdem_Servico>
    {
        /// <summary>
        /// Number of slots of each kind (text, date, numeric, bit) in the extension fields; Salvar
        /// and _Carregar_Campos both loop 1 to this value and must match the extension columns.
        /// </summary>
        private const int cntMaxExtensaoCadastral = 16;

        /// <summary>
        /// Stored as a TinyInt by casting to int, so the numbers here are what the database holds.
        /// A new order starts at Indefinido (0). On load any integer is cast back without a range
        /// check, so a stored 7 becomes an enum value with no name here.
        /// </summary>
        public enum eCriticidade : int
        {
            Indefinido = 0,
            Critico = 1,
            Urgente = 2,
            Normal = 3
        }

        /// <summary>
        /// A new order starts at Sem_Frete. The value is written as a TinyInt and read back by a
        /// plain cast, so only 0, 1 and 9 have names here.
        /// </summary>
        public enum eTipoFrete : int
        {
            /// <summary>
            /// Sem_Frete is 9, not the next number after the others, so the stored value must not
            /// be assumed to follow declaration order.
            /// </summary>
            Sem_Frete = 9,
            Emitente = 0,
            Destinatario = 1
        }

        #region Propriedades Chaves
        //string
        private string myOser_cust_fkey = string.Empty;
        /// <summary>
        /// There is no setter, so the key changes only through the Cliente setter or a load; after
        /// a set the key and the cached object always agree.
        /// </summary>
        public string Cliente_ID { get => this.myOser_cust_fkey; }

        private BriveVan.Objetos.clsCliente myCliente = null;
        /// <summary>
        /// Loaded lazily on first read and cached. If the order's connection is open the linked
        /// object shares it, so it takes part in any open transaction; otherwise it opens its own
        /// connection from the connection string and closes it after loading.
        /// </summary>
        public clsCliente Cliente
        {
            get
            {
                // A blank key never triggers a load, so the getter returns null for an order with
                // no customer.
                if ((this.myCliente == null) && (this.myOser_cust_fkey != string.Empty))
                {
                    // The state is checked on every first read, so the same order may share its
                    // connection for one linked object and open a separate one for another,
                    // depending on when each property is first read.
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myCliente = new BriveVan.Objetos.clsCliente(this.mySessao, this.myConexao);
                        // The key must be assigned before Carregar, since that call looks the
                        // record up by this ID; the object is cached even if the load finds
                        // nothing, so a missing customer is not retried on the next read.
                        this.myCliente.ID = this.myOser_cust_fkey;
                        this.myCliente.Carregar();
                    }
                    else
                    {
                        this.myCliente = new BriveVan.Objetos.clsCliente(this.mySessao, this.myConexao.String_Conexao);
                        this.myCliente.ID = this.myOser_cust_fkey;
                        this.myCliente.Carregar();
                        this.myCliente.Conexao.Fechar();
                    }
                }
                return this.myCliente;
            }
            // Setting the object also sets the stored key; setting null clears the key, which
            // Salvar then writes as blank.
            set
            {
                this.myCliente = value;
                if (value != null)
                    this.myOser_cust_fkey = this.myCliente.ID;
                else
                    this.myOser_cust_fkey = string.Empty;
            }
        }

        //string
        private string myOser_prod_fkey = string.Empty;
        /// <summary>
        /// Holds the product's Pkey, not an ID, because the Produto getter and setter both go
        /// through clsProduto.Pkey.
        /// </summary>
        public string Produto_ID { get => this.myOser_prod_fkey; }

        private BriveVan.Objetos.clsProduto myProduto = null;
        /// <summary>
        /// Same lazy-load pattern as Cliente, but a whitespace-only key also counts as blank.
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                // Only the property used as the key differs from Cliente: the product is found by
                // Pkey, so myOser_prod_fkey must contain a product Pkey, and the setter copies
                // Pkey back into it.
                if ((this.myProduto == null) && (!myOser_prod_fkey.IsNullOrWhiteSpace()))
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myProduto = new BriveVan.Objetos.clsProduto(this.mySessao, this.myConexao);
                        this.myProduto.Pkey = myOser_prod_fkey;
                        this.myProduto.Carregar();
                    }
                    else
                    {
                        this.myProduto = new BriveVan.Objetos.clsProduto(this.mySessao, this.myConexao.String_Conexao);
                        this.myProduto.Pkey = myOser_prod_fkey;
                        this.myProduto.Carregar();
                        this.myProduto.Conexao.Fechar();
                    }
                }
                return this.myProduto;
            }
            set
            {
                this.myProduto = value;
                if (value != null)
                    this.myOser_prod_fkey = this.myProduto.Pkey;
                else
                    this.myOser_prod_fkey = string.Empty;
            }
        }

        //string
        private string myOser_site = string.Empty;
        /// <summary>
        /// This key is sent to the database as it stands, even when blank, while most optional keys
        /// are turned into NULL by Salvar.
        /// </summary>
        public string Filial_ID { get => this.myOser_site; }

        private BriveVan.Objetos.clsFilial myFilial = null;
        /// <summary>
        /// The getter compares the key with string.Empty, as Cliente does, so a key made only of
        /// spaces still triggers a load here, while the other linked properties treat it as blank.
        /// </summary>
        public clsFilial Filial
        {
            get
            {
                if ((this.myFilial == null) && (this.myOser_site != string.Empty))
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myFilial = new clsFilial(this.mySessao, this.myConexao);
                        this.myFilial.ID = this.myOser_site;
                        this.myFilial.Carregar();
                    }
                    else
                    {
                        this.myFilial = new clsFilial(this.mySessao, this.myConexao.String_Conexao);
                        this.myFilial.ID = this.myOser_site;
                        this.myFilial.Carregar();
                        this.myFilial.Conexao.Fechar();
                    }
                }
                return this.myFilial;
            }
            set
            {
                this.myFilial = value;
                if (value != null)
                    this.myOser_site = this.myFilial.ID;
                else
                    this.myOser_site = string.Empty;
            }
        }

        //string
        private string myOser_osti_fkey = string.Empty;
        /// <summary>
        /// Sent as a Char parameter on every save with no NULL conversion, so a blank type key
        /// reaches the database as an empty value.
        /// </summary>
        public string Ordem_Servico_Tipo_ID { get => this.myOser_osti_fkey; }

        private BriveVan.Objetos.clsOrdem_Servico_Tipo myOrdem_Servico_Tipo = null;
        public clsOrdem_Servico_Tipo Ordem_Servico_Tipo
        {
            get
            {
                // Same lazy load as Produto, with the type looked up by ID; a key of only spaces
                // is treated as blank and the getter returns null.
                if ((this.myOrdem_Servico_Tipo == null) && (!myOser_osti_fkey.IsNullOrWhiteSpace()))
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myOrdem_Servico_Tipo = new BriveVan.Objetos.clsOrdem_Servico_Tipo(this.mySessao, this.myConexao);
                        this.myOrdem_Servico_Tipo.ID = myOser_osti_fkey;
                        this.myOrdem_Servico_Tipo.Carregar();
                    }
                    else
                    {
                        this.myOrdem_Servico_Tipo = new BriveVan.Objetos.clsOrdem_Servico_Tipo(this.mySessao, this.myConexao.String_Conexao);
                        this.myOrdem_Servico_Tipo.ID = myOser_osti_fkey;
                        this.myOrdem_Servico_Tipo.Carregar();
                        this.myOrdem_Servico_Tipo.Conexao.Fechar();
                    }
                }
                return this.myOrdem_Servico_Tipo;
            }
            set
            {
                this.myOrdem_Servico_Tipo = value;
                if (value != null)
                    this.myOser_osti_fkey = this.myOrdem_Servico_Tipo.ID;
                else
                    this.myOser_osti_fkey = string.Empty;
            }
        }

        //string
        private string myOser_osst_fkey = string.Empty;
        /// <summary>
        /// Like the type key, the status key is always sent as given; an order saved without a
        /// status reaches the database with an empty key, not NULL.
        /// </summary>
        public string Ordem_Servico_Status_ID { get => this.myOser_osst_fkey; }

        private BriveVan.Objetos.clsOrdem_Servico_Status myOrdem_Servico_Status = null;
        public clsOrdem_Servico_Status Ordem_Servico_Status
        {
            get
            {
                // The status object is read only through this getter; a status change saved by
                // another process is not seen until the order is reloaded, because the load resets
                // this cache to null.
                if ((this.myOrdem_Servico_Status == null) && (!myOser_osst_fkey.IsNullOrWhiteSpace()))
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myOrdem_Servico_Status = new BriveVan.Objetos.clsOrdem_Servico_Status(this.mySessao, this.myConexao);
                        this.myOrdem_Servico_Status.ID = myOser_osst_fkey;
                        this.myOrdem_Servico_Status.Carregar();
                    }
                    else
                    {
                        this.myOrdem_Servico_Status = new BriveVan.Objetos.clsOrdem_Servico_Status(this.mySessao, this.myConexao.String_Conexao);
                        this.myOrdem_Servico_Status.ID = myOser_osst_fkey;
                        this.myOrdem_Servico_Status.Carregar();
                        this.myOrdem_Servico_Status.Conexao.Fechar();
                    }
                }
                return this.myOrdem_Servico_Status;
            }
            set
            {
                this.myOrdem_Servico_Status = value;
                if (value != null)
                    this.myOser_osst_fkey = this.myOrdem_Servico_Status.ID;
                else
                    this.myOser_osst_fkey = string.Empty;
            }
        }

        #endregion
        #region Propriedades Basicas
        //int
        public int ID { get; set; } = Int32.MinValue;

        /// <summary>
        /// The attribute ties Pkey to oser_pkey. Salvar overwrites Pkey with a new GUID on every
        /// insert, so any value set before the first save is discarded.
        /// </summary>
        [CALTARIX_CampometaDado("oser_pkey")]
        public string Pkey { get; set; } = string.Empty;

        //string
        public string Numero { get; set; } = string.Empty;

        //string
        public string Cliente_Razao_Social { get; set; } = string.Empty;

        //string
        public string Cliente_Fantasia { get; set; } = string.Empty;

        //string
        public string Cliente_CPF_CNPJ { get; set; } = string.Empty;

        //string
        public string Produto_Terceiros_Descricao { get; set; } = string.Empty;

        //DateTime
        public DateTime Data_Hora_Abertura { get; set; } = DateTime.MinValue;

        //DateTime
        public DateTime Data_Encerramento { get; set; } = DateTime.MinValue;

        //DateTime
        public DateTime Data_Previsao_Atendimento { get; set; } = DateTime.MinValue;

        //string
        public string Endereco_Logradouro { get; set; } = string.Empty;

        //string
        public string Endereco_Numero { get; set; } = string.Empty;

        //string
        public string Endereco_Complemento { get; set; } = string.Empty;

        //string
        public string Endereco_CEP { get; set; } = string.Empty;

        //string
        public string Endereco_Bairro { get; set; } = string.Empty;

        //string
        public string Endereco_Cidade { get; set; } = string.Empty;

        //string
        public string Endereco_UF { get; set; } = string.Empty;

        //string
        public string Endereco_Pais { get; set; } = string.Empty;

        //string
        public string Cliente_Email { get; set; } = string.Empty;

        //string
        public string Cliente_Telefone { get; set; } = string.Empty;

        //string
        public string Cliente_Celular { get; set; } = string.Empty;

        //string
        public string Solicitante { get; set; } = string.Empty;

        //string
        public string Contato { get; set; } = string.Empty;

        //decimal
        private decimal myProduto_Quantidade = decimal.Zero;
        /// <summary>
        /// The quantity is written as a Decimal and read back with Convert.ToDecimal with no NULL
        /// branch, so the load expects the column to always hold a number.
        /// </summary>
        public decimal Produto_Quantidade { get => this.myProduto_Quantidade; set => this.myProduto_Quantidade = value; }

        //string
        public string Pedido_Cliente { get; set; } = string.Empty;

        //string
        public string Ponto_Referencia { get; set; } = string.Empty;

        //string
        public string Produto_Serie { get; set; } = string.Empty;

        //string
        public string Produto_Lote { get; set; } = string.Empty;

        //string
        public string Produto_Ref_Fornecedor { get; set; } = string.Empty;

        //bool
        public bool Produto_Em_Garantia { get; set; } = false;

        //DateTime
        public DateTime Produto_Data_Retirada { get; set; } = DateTime.MinValue;

        //string
        private string myOser_Empl_Fkey = string.Empty;
        /// <summary>
        /// The issuing employee's key is always sent, while the responsible employee's key is sent
        /// as NULL when blank.
        /// </summary>
        public string Funcionario_Emitente_ID { get => this.myOser_Empl_Fkey; }

        private BriveVan.Objetos.clsFuncionario myFuncionario_Emitente = null;
        /// <summary>
        /// Emitente and Responsavel are separate caches of the same type, so when both keys name
        /// the same employee the record is loaded twice and the two objects are distinct instances.
        /// </summary>
        public clsFuncionario Funcionario_Emitente
        {
            get
            {
                if ((this.myFuncionario_Emitente == null) && (!myOser_Empl_Fkey.IsNullOrWhiteSpace()))
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myFuncionario_Emitente = new BriveVan.Objetos.clsFuncionario(this.mySessao, this.myConexao);
                        this.myFuncionario_Emitente.ID = myOser_Empl_Fkey;
                        this.myFuncionario_Emitente.Carregar();
                    }
                    else
                    {
                        this.myFuncionario_Emitente = new BriveVan.Objetos.clsFuncionario(this.mySessao, this.myConexao.String_Conexao);
                        this.myFuncionario_Emitente.ID = myOser_Empl_Fkey;
                        this.myFuncionario_Emitente.Carregar();
                        this.myFuncionario_Emitente.Conexao.Fechar();
                    }
                }
                return this.myFuncionario_Emitente;
            }
            set
            {
                this.myFuncionario_Emitente = value;
                if (value != null)
                    this.myOser_Empl_Fkey = this.myFuncionario_Emitente.ID;
                else
                    this.myOser_Empl_Fkey = string.Empty;
            }
        }

        //string
        private string myOser_responsavel_empl_fkey = string.Empty;
        /// <summary>
        /// Stored in oser_responsavel_empl_fkey; a blank key becomes NULL on save and reads back as
        /// empty text.
        /// </summary>
        public string Funcionario_Responsavel_ID { get => this.myOser_responsavel_empl_fkey; }

        private BriveVan.Objetos.clsFuncionario myFuncionario_Responsavel = null;
        public clsFuncionario Funcionario_Responsavel
        {
            get
            {
                if ((this.myFuncionario_Responsavel == null) && (!myOser_responsavel_empl_fkey.IsNullOrWhiteSpace()))
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myFuncionario_Responsavel = new BriveVan.Objetos.clsFuncionario(this.mySessao, this.myConexao);
                        this.myFuncionario_Responsavel.ID = myOser_responsavel_empl_fkey;
                        this.myFuncionario_Responsavel.Carregar();
                    }
                    else
                    {
                        this.myFuncionario_Responsavel = new BriveVan.Objetos.clsFuncionario(this.mySessao, this.myConexao.String_Conexao);
                        this.myFuncionario_Responsavel.ID = myOser_responsavel_empl_fkey;
                        this.myFuncionario_Responsavel.Carregar();
                        this.myFuncionario_Responsavel.Conexao.Fechar();
                    }
                }
                return this.myFuncionario_Responsavel;
            }
            set
            {
                this.myFuncionario_Responsavel = value;
                if (value != null)
                    this.myOser_responsavel_empl_fkey = this.myFuncionario_Responsavel.ID;
                else
                    this.myOser_responsavel_empl_fkey = string.Empty;
            }
        }

        //string
        private string myOser_Tall_Fkey = string.Empty;
        /// <summary>
        /// The payment condition key is saved in the oser_tall_fkey column, a name that does not
        /// follow the property name; blank becomes NULL.
        /// </summary>
        public string Condicao_Pagamento_ID { get => this.myOser_Tall_Fkey; }

        private clsCondicao_Pagamento myCondicao_Pagamento = null;
        public clsCondicao_Pagamento Condicao_Pagamento
        {
            get
            {
                // Same lazy load as the other links; the cached object is replaced only by the
                // setter or cleared by a reload, so changing it does not touch the key of any
                // other link.
                if ((this.myCondicao_Pagamento == null) && (!myOser_Tall_Fkey.IsNullOrWhiteSpace()))
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myCondicao_Pagamento = new clsCondicao_Pagamento(this.mySessao, this.myConexao);
                        this.myCondicao_Pagamento.ID = myOser_Tall_Fkey;
                        this.myCondicao_Pagamento.Carregar();
                    }
                    else
                    {
                        this.myCondicao_Pagamento = new clsCondicao_Pagamento(this.mySessao, this.myConexao.String_Conexao);
                        this.myCondicao_Pagamento.ID = myOser_Tall_Fkey;
                        this.myCondicao_Pagamento.Carregar();
                        this.myCondicao_Pagamento.Conexao.Fechar();
                    }
                }
                return this.myCondicao_Pagamento;
            }
            set
            {
                this.myCondicao_Pagamento = value;
                if (value != null)
                    this.myOser_Tall_Fkey = this.myCondicao_Pagamento.ID;
                else
                    this.myOser_Tall_Fkey = string.Empty;
            }
        }

        //eTipoFrete
        public clsOrdem_Servico.eTipoFrete Tipo_Frete { get; set; } = clsOrdem_Servico.eTipoFrete.Sem_Frete;

        //string
        public string Assunto { get; set; } = string.Empty;

        //string
        public string Sintoma { get; set; } = string.Empty;

        //string
        public string Solucao { get; set; } = string.Empty;

        //eCriticidade
        public clsOrdem_Servico.eCriticidade Criticidade { get; set; } = clsOrdem_Servico.eCriticidade.Indefinido;

        //string
        private string myOser_ncon_fkey = string.Empty;
        /// <summary>
        /// The non-conformity key is optional: blank is sent as NULL, and a NULL column reads back
        /// as an empty string, which the getter treats as no link.
        /// </summary>
        public string Nao_Conformidade_ID { get => this.myOser_ncon_fkey; }

        private BriveVan.Objetos.clsNao_Conformidade myNao_Conformidade = null;
        public clsNao_Conformidade Nao_Conformidade
        {
            get
            {
                if ((this.myNao_Conformidade == null) && (!myOser_ncon_fkey.IsNullOrWhiteSpace()))
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myNao_Conformidade = new BriveVan.Objetos.clsNao_Conformidade(this.mySessao, this.myConexao);
                        this.myNao_Conformidade.ID = myOser_ncon_fkey;
                        this.myNao_Conformidade.Carregar();
                    }
                    else
                    {
                        this.myNao_Conformidade = new BriveVan.Objetos.clsNao_Conformidade(this.mySessao, this.myConexao.String_Conexao);
                        this.myNao_Conformidade.ID = myOser_ncon_fkey;
                        this.myNao_Conformidade.Carregar();
                        this.myNao_Conformidade.Conexao.Fechar();
                    }
                }
                return this.myNao_Conformidade;
            }
            set
            {
                this.myNao_Conformidade = value;
                if (value != null)
                    this.myOser_ncon_fkey = this.myNao_Conformidade.ID;
                else
                    this.myOser_ncon_fkey = string.Empty;
            }
        }

        //string
        private string myOser_cadef_id = string.Empty;
        /// <summary>
        /// The column holds a number, but the key is kept as its text, for example 12 reads back as
        /// "12"; Salvar sends that text in an Int parameter, so any value set here must be numeric
        /// text.
        /// </summary>
        public string Causa_Defeito_ID { get => this.myOser_cadef_id; }

        private BriveVan.Objetos.clsCausas_Defeito myCausa_Defeito = null;
        public clsCausas_Defeito Causa_Defeito
        {
            get
            {
                if ((this.myCausa_Defeito == null) && (!myOser_cadef_id.IsNullOrWhiteSpace()))
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myCausa_Defeito = new BriveVan.Objetos.clsCausas_Defeito(this.mySessao, this.myConexao);
                        this.myCausa_Defeito.ID = myOser_cadef_id;
                        this.myCausa_Defeito.Carregar();
                    }
                    else
                    {
                        this.myCausa_Defeito = new BriveVan.Objetos.clsCausas_Defeito(this.mySessao, this.myConexao.String_Conexao);
                        this.myCausa_Defeito.ID = myOser_cadef_id;
                        this.myCausa_Defeito.Carregar();
                        this.myCausa_Defeito.Conexao.Fechar();
                    }
                }
                return this.myCausa_Defeito;
            }
            set
            {
                this.myCausa_Defeito = value;
                if (value != null)
                    this.myOser_cadef_id = this.myCausa_Defeito.ID;
                else
                    this.myOser_cadef_id = string.Empty;
            }
        }

        //decimal
        private decimal myTotal_Previsto = decimal.Zero;
        /// <summary>
        /// Saved in oser_valu_previsto.
        /// </summary>
        public decimal Total_Previsto { get => this.myTotal_Previsto; set => this.myTotal_Previsto = value; }

        //decimal
        private decimal myTotal_Real = decimal.Zero;
        /// <summary>
        /// Saved in oser_valu; neither total is computed here, both are copied as given on save and
        /// load.
        /// </summary>
        public decimal Total_Real { get => this.myTotal_Real; set => this.myTotal_Real = value; }

        // string
        private string myOser_sell_fkey = string.Empty;
        /// <summary>
        /// The seller key is optional and follows the same NULL-when-blank rule as the department
        /// key below.
        /// </summary>
        public string Vendedor_ID { get => this.myOser_sell_fkey; }

        private BriveVan.Objetos.clsVendedor myVendedor = null;
        public clsVendedor Vendedor
        {
            get
            {
                // A key of only spaces counts as blank, so the getter returns null without
                // touching the database.
                if ((this.myVendedor == null) && !this.myOser_sell_fkey.IsNullOrWhiteSpace())
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myVendedor = new BriveVan.Objetos.clsVendedor(this.mySessao, this.myConexao);
                        this.myVendedor.ID = myOser_sell_fkey;
                        this.myVendedor.Carregar();
                    }
                    else
                    {
                        this.myVendedor = new BriveVan.Objetos.clsVendedor(this.mySessao, this.myConexao.String_Conexao);
                        this.myVendedor.ID = myOser_sell_fkey;
                        this.myVendedor.Carregar();
                        this.myVendedor.Conexao.Fechar();
                    }
                }
                return this.myVendedor;
            }
            set
            {
                this.myVendedor = value;
                if (value != null)
                    this.myOser_sell_fkey = this.myVendedor.ID;
                else
                    this.myOser_sell_fkey = string.Empty;
            }
        }

        // string
        private string myOser_dept_fkey = string.Empty;
        /// <summary>
        /// Saved in oser_dept_fkey; NULL on save when blank and empty text on load when the column
        /// is NULL.
        /// </summary>
        public string Departamento_ID { get => this.myOser_dept_fkey; }

        private BriveVan.Objetos.clsDepartamento myDepartamento = null;
        public clsDepartamento Departamento
        {
            get
            {
                // The department is resolved on first read only; setting a new Departamento
                // replaces both the cache and the key at once.
                if (this.myDepartamento == null && !this.myOser_dept_fkey.IsNullOrWhiteSpace())
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myDepartamento = new BriveVan.Objetos.clsDepartamento(this.mySessao, this.myConexao);
                        this.myDepartamento.ID = myOser_dept_fkey;
                        this.myDepartamento.Carregar();
                    }
                    else
                    {
                        this.myDepartamento = new BriveVan.Objetos.clsDepartamento(this.mySessao, this.myConexao.String_Conexao);
                        this.myDepartamento.ID = myOser_dept_fkey;
                        this.myDepartamento.Carregar();
                        this.myDepartamento.Conexao.Fechar();
                    }
                }
                return this.myDepartamento;
            }
            set
            {
                this.myDepartamento = value;
                if (value != null)
                    this.myOser_dept_fkey = this.myDepartamento.ID;
                else
                    this.myOser_dept_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Holds the sixteen-slot custom fields saved with the order; replaced on every load.
        /// </summary>
        public clsExtensao_Cadastral Extensao_Cadastral { get; set; } = new clsExtensao_Cadastral();

        #endregion
        #region Construtor / Destrutor

        /// <summary>
        /// The three constructors differ only in what reaches the base class: the session alone,
        /// the session with a connection string, or the session with an existing connection. The
        /// linked-object getters use the last two forms, passing either this order's connection or
        /// its connection string.
        /// </summary>
        public clsOrdem_Servico(clsSessao objSessao) : base(objSessao) { }
        public clsOrdem_Servico(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsOrdem_Servico(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion
        #region Métodos Públicos

        /// <summary>
        /// Inserts when the order has never been saved, otherwise updates, then rewrites all
        /// extension fields in the same transaction. On insert, sets Pkey to a new GUID and ID to
        /// the key returned by the database.
        /// </summary>
        public void Salvar()
        {
            // One variable holds the main procedure first and is then replaced by the extension
            // procedure inside the try block.
            Stored_Procedure procedure_store;

            // Int32.MinValue is the marker for an order never saved: it selects the insert
            // procedure, and any other ID is treated as an existing row to update.
            if (this.ID == Int32.MinValue)
            {
                // The insert procedure returns the new oser_id through @chave, which is read right
                // after execution inside the transaction.
                procedure_store = new Stored_Procedure("sp_clsOrdem_Servico_Salvar_Inserir");
                procedure_store.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                // A new GUID is generated on every insert and kept in Pkey, so the object can
                // later be reloaded by Pkey as well as by ID.
                this.Pkey = Guid.NewGuid().ToString();
                // Pkey was just filled from Guid.NewGuid, so Guid.Parse always receives a
                // well-formed GUID here.
                procedure_store.Adicionar_Parametro("@oser_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.Pkey));
                // The document number is sent only on insert; changing Numero on an existing order
                // is not persisted by the update procedure.
                procedure_store.Adicionar_Parametro("@oser_docu_numb", SqlDbType.VarChar, this.Numero);
            }
            else
            {
                // The update finds the row only by oser_id; Pkey is not sent, so the GUID created
                // at insert stays unchanged.
                procedure_store = new Stored_Procedure("sp_clsOrdem_Servico_Salvar_Atualizar");
                procedure_store.Adicionar_Parametro("@oser_id", SqlDbType.Int, this.ID);
            }

            // The opening date has no NULL fallback, so a real date must be set before saving
            // rather than the DateTime.MinValue default.
            procedure_store.Adicionar_Parametro("@oser_abertura", SqlDbType.DateTime, this.Data_Hora_Abertura);
            // DateTime.MinValue is the "not set" marker for optional dates and is stored as NULL;
            // the same convention is reversed when loading.
            if (Data_Encerramento != DateTime.MinValue)
                procedure_store.Adicionar_Parametro("@oser_encerramento", SqlDbType.DateTime, Data_Encerramento);
            else
                procedure_store.Adicionar_Parametro("@oser_encerramento", SqlDbType.DateTime, DBNull.Value);
            // The issuer, type, status and customer keys are sent as they are, with no NULL
            // conversion, so blank keys arrive as empty Char values.
            procedure_store.Adicionar_Parametro("@oser_empl_fkey", SqlDbType.Char, this.myOser_Empl_Fkey);
            procedure_store.Adicionar_Parametro("@oser_osti_fkey", SqlDbType.Char, this.myOser_osti_fkey);
            procedure_store.Adicionar_Parametro("@oser_osst_fkey", SqlDbType.Char, this.myOser_osst_fkey);
            procedure_store.Adicionar_Parametro("@oser_cust_fkey", SqlDbType.Char, this.myOser_cust_fkey);
            // Optional foreign keys are sent as NULL when blank so the database never receives an
            // empty string as a key value.
            if (!myOser_prod_fkey.IsNullOrWhiteSpace())
                procedure_store.Adicionar_Parametro("@oser_prod_fkey", SqlDbType.Char, this.myOser_prod_fkey);
            else
                procedure_store.Adicionar_Parametro("@oser_prod_fkey", SqlDbType.Char, DBNull.Value);
            // Serial number, lot and the address fields are plain text copied from the properties;
            // empty strings are sent as empty, not NULL.
            procedure_store.Adicionar_Parametro("@oser_prod_seri_numb", SqlDbType.VarChar, this.Produto_Serie);
            procedure_store.Adicionar_Parametro("@oser_prod_lote", SqlDbType.VarChar, this.Produto_Lote);
            procedure_store.Adicionar_Parametro("@oser_atend_adrr", SqlDbType.VarChar, this.Endereco_Logradouro);
            procedure_store.Adicionar_Parametro("@oser_atend_numb", SqlDbType.VarChar, this.Endereco_Numero);
            procedure_store.Adicionar_Parametro("@oser_atend_comp", SqlDbType.VarChar, this.Endereco_Complemento);
            procedure_store.Adicionar_Parametro("@oser_atend_zip", SqlDbType.VarChar, this.Endereco_CEP);
            procedure_store.Adicionar_Parametro("@oser_atend_neib", SqlDbType.VarChar, this.Endereco_Bairro);
            procedure_store.Adicionar_Parametro("@oser_atend_city", SqlDbType.VarChar, this.Endereco_Cidade);
            procedure_store.Adicionar_Parametro("@oser_atend_stat", SqlDbType.VarChar, this.Endereco_UF);
            procedure_store.Adicionar_Parametro("@oser_atend_coun", SqlDbType.VarChar, this.Endereco_Pais);
            // The user recorded on the order is the session user from the base class, not a
            // property of this order.
            procedure_store.Adicionar_Parametro("@oser_cuse_fkey", SqlDbType.Char, this.myUsuario.ID);
            procedure_store.Adicionar_Parametro("@oser_diag_sintoma", SqlDbType.VarChar, this.Sintoma);
            procedure_store.Adicionar_Parametro("@oser_diag_solucao", SqlDbType.VarChar, this.Solucao);
            // Total_Real is written to oser_valu; Total_Previsto goes to oser_valu_previsto
            // further down.
            procedure_store.Adicionar_Parametro("@oser_valu", SqlDbType.Decimal, this.Total_Real);
            procedure_store.Adicionar_Parametro("@oser_atend_contato", SqlDbType.VarChar, this.Contato);
            if (!myOser_Tall_Fkey.IsNullOrWhiteSpace())
                procedure_store.Adicionar_Parametro("@oser_tall_fkey", SqlDbType.Char, this.myOser_Tall_Fkey);
            else
                procedure_store.Adicionar_Parametro("@oser_tall_fkey", SqlDbType.Char, DBNull.Value);
            if (this.Data_Previsao_Atendimento != DateTime.MinValue)
                procedure_store.Adicionar_Parametro("@oser_previsao_atendimento", SqlDbType.DateTime, this.Data_Previsao_Atendimento);
            else
                procedure_store.Adicionar_Parametro("@oser_previsao_atendimento", SqlDbType.DateTime, DBNull.Value);
            // The warranty flag is the only Bit parameter in the main procedure.
            procedure_store.Adicionar_Parametro("@oser_garantia", SqlDbType.Bit, this.Produto_Em_Garantia);
            // The customer's name, alias and document are stored on the order itself, copied from
            // these properties; setting Cliente changes only the key, so these values must be
            // filled separately.
            procedure_store.Adicionar_Parametro("@oser_cust_desc", SqlDbType.VarChar, this.Cliente_Razao_Social);
            procedure_store.Adicionar_Parametro("@oser_cust_alia", SqlDbType.VarChar, this.Cliente_Fantasia);
            procedure_store.Adicionar_Parametro("@oser_cust_docu_01", SqlDbType.VarChar, this.Cliente_CPF_CNPJ);
            procedure_store.Adicionar_Parametro("@oser_assunto", SqlDbType.VarChar, this.Assunto);
            procedure_store.Adicionar_Parametro("@oser_solicitante", SqlDbType.VarChar, this.Solicitante);
            procedure_store.Adicionar_Parametro("@oser_email", SqlDbType.VarChar, this.Cliente_Email);
            procedure_store.Adicionar_Parametro("@oser_telefone", SqlDbType.VarChar, this.Cliente_Telefone);
            procedure_store.Adicionar_Parametro("@oser_valu_previsto", SqlDbType.Decimal, this.Total_Previsto);
            if (this.Produto_Data_Retirada != DateTime.MinValue)
                procedure_store.Adicionar_Parametro("@oser_data_retirada", SqlDbType.DateTime, this.Produto_Data_Retirada);
            else
                procedure_store.Adicionar_Parametro("@oser_data_retirada", SqlDbType.DateTime, DBNull.Value);
            if (!myOser_responsavel_empl_fkey.IsNullOrWhiteSpace())
                procedure_store.Adicionar_Parametro("@oser_responsavel_empl_Fkey", SqlDbType.Char, this.myOser_responsavel_empl_fkey);
            else
                procedure_store.Adicionar_Parametro("@oser_responsavel_empl_Fkey", SqlDbType.Char, DBNull.Value);
            // The branch key is sent without NULL conversion, matching how the Filial getter
            // treats only an exact empty string as blank.
            procedure_store.Adicionar_Parametro("@oser_site", SqlDbType.Char, this.myOser_site);
            procedure_store.Adicionar_Parametro("@oser_prod_qtde", SqlDbType.Decimal, this.Produto_Quantidade);
            // Enums are stored by their numeric value, so Sem_Frete is written as 9 and Emitente
            // as 0; renumbering a member changes what existing rows mean.
            procedure_store.Adicionar_Parametro("@oser_frete", SqlDbType.TinyInt, (int)this.Tipo_Frete);
            procedure_store.Adicionar_Parametro("@oser_pedido_cliente", SqlDbType.VarChar, this.Pedido_Cliente);
            // Criticality is cast to int and sent as a TinyInt, so Indefinido is stored as 0 and
            // Normal as 3.
            procedure_store.Adicionar_Parametro("@oser_criticidade", SqlDbType.TinyInt, (int)this.Criticidade);
            if (!myOser_ncon_fkey.IsNullOrWhiteSpace())
                procedure_store.Adicionar_Parametro("@oser_ncon_fkey", SqlDbType.Char, this.myOser_ncon_fkey);
            else
                procedure_store.Adicionar_Parametro("@oser_ncon_fkey", SqlDbType.Char, DBNull.Value);
            // The defect-cause key is kept as a string but sent as an Int parameter.
            if (!myOser_cadef_id.IsNullOrWhiteSpace())
                procedure_store.Adicionar_Parametro("@oser_cadef_id", SqlDbType.Int, this.myOser_cadef_id);
            else
                procedure_store.Adicionar_Parametro("@oser_cadef_id", SqlDbType.Int, DBNull.Value);
            procedure_store.Adicionar_Parametro("@oser_ponto_referencia", SqlDbType.VarChar, this.Ponto_Referencia);
            procedure_store.Adicionar_Parametro("@oser_prod_desc", SqlDbType.VarChar, this.Produto_Terceiros_Descricao);
            procedure_store.Adicionar_Parametro("@oser_referencia_fornecedor", SqlDbType.VarChar, this.Produto_Ref_Fornecedor);
            procedure_store.Adicionar_Parametro("@oser_celular", SqlDbType.VarChar, this.Cliente_Celular);
            if (!myOser_sell_fkey.IsNullOrWhiteSpace())
                procedure_store.Adicionar_Parametro("@oser_sell_fkey", SqlDbType.Char, this.myOser_sell_fkey);
            else
                procedure_store.Adicionar_Parametro("@oser_sell_fkey", SqlDbType.Char, DBNull.Value);
            if (!myOser_dept_fkey.IsNullOrWhiteSpace())
                procedure_store.Adicionar_Parametro("@oser_dept_fkey", SqlDbType.Char, this.myOser_dept_fkey);
            else
                procedure_store.Adicionar_Parametro("@oser_dept_fkey", SqlDbType.Char, DBNull.Value);
            // The main row and the extension row are written in one transaction, so a failure in
            // either rolls back both and the order is never left without its extension fields.
            bool bInserir = this.ID == Int32.MinValue;
            // From here on, the main procedure and the extension procedure both run on myConexao
            // inside one transaction.
            try
            {
                // The transaction is begun on this order's connection, so linked objects created
                // with the shared connection while it is open take part in the same transaction.
                this.myConexao.Transacao_Begin();
                this.myConexao.Executar_Stored_Procedure(procedure_store);
                // On insert the new key comes back through the return parameter and must be read
                // before the extension call, which needs it as osext_oser_id.
                if (this.ID == Int32.MinValue)
                {
                    // Convert.ToInt32 turns the return value into the new ID, which the extension
                    // call below then receives; the order's ID is therefore set before the commit.
                    this.ID = Convert.ToInt32(procedure_store.Retorno_Valor);
                }

                // The extension procedure is always called, for inserts and updates alike, with
                // all sixteen slots of each kind, so every slot is rewritten on each save.
                procedure_store = new Stored_Procedure("sp_clsOrdem_Servico_Salvar_Inserir_Extensao");
                // The extension row is linked to the order only through this ID, so on insert it
                // must already hold the value just returned.
                procedure_store.Adicionar_Parametro("osext_oser_id", SqlDbType.Int, this.ID);
                // The loop runs from 1 to 16 inclusive, sending four parameters per slot,
                // sixty-four in all.
                for (int cnt = 1; cnt <= cntMaxExtensaoCadastral; cnt++)
                {
                    // Slot names are zero-padded to two digits, so slot 3 becomes osext_varchar_03
                    // and slot 16 becomes osext_varchar_16; the same pattern must match the column
                    // names read back in _Carregar_Campos.
                    procedure_store.Adicionar_Parametro($"osext_varchar_{cnt:00}", SqlDbType.Char, this.Extensao_Cadastral.CALTARIX_Pegar_Valor_Texto(cnt));
                    // DateTime.MinValue marks an empty date slot and is sent as NULL instead of a
                    // real date.
                    if (this.Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(cnt) != DateTime.MinValue)
                        procedure_store.Adicionar_Parametro($"osext_datetime_{cnt:00}", SqlDbType.DateTime, this.Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(cnt));
                    else
                        procedure_store.Adicionar_Parametro($"osext_datetime_{cnt:00}", SqlDbType.DateTime, DBNull.Value);
                    // Numeric and boolean slots are sent as stored, with no NULL conversion; an
                    // untouched numeric slot is saved as whatever value the extension object
                    // returns for it.
                    procedure_store.Adicionar_Parametro($"osext_numeric_{cnt:00}", SqlDbType.Decimal, this.Extensao_Cadastral.CALTARIX_Pegar_Valor_Numerico(cnt));
                    procedure_store.Adicionar_Parametro($"osext_bit_{cnt:00}", SqlDbType.Decimal, this.Extensao_Cadastral.CALTARIX_Pegar_Valor_Booleano(cnt));
                }
                // The extension procedure runs only after the main one has succeeded, since an
                // exception from the first call skips straight to the rollback.
                this.myConexao.Executar_Stored_Procedure(procedure_store);
                this.myConexao.Transacao_Commit(false);
            }
            catch (Exception erro)
            {
                // The rollback undoes both procedures; the ID is then reset so the next Salvar
                // goes down the insert path again, and that attempt replaces Pkey with a fresh
                // GUID.
                this.myConexao.Transacao_Rollback();
                if (bInserir) this.ID = Int32.MinValue;
                // The original exception is passed through Erros.Traduzir_Erro, so callers receive
                // the translated error, not the raw database exception.
                throw Erros.Traduzir_Erro(erro);
            }

            // After a successful insert the ID was already set inside the transaction, so this
            // branch only runs if the return value had not been applied.
            if (this.ID == Int32.MinValue)
            {
                this.ID = Convert.ToInt32(procedure_store.Retorno_Valor);
                myCarregado = true;
            }
        }

        /// <summary>
        /// Copies one result row into the fields. It expects the order columns and all sixteen
        /// extension slots in the first row of the first table, and it clears every cached linked
        /// object so the next property read reloads it from the new keys.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            // Only the first row is read; Carregar calls this only after checking that the first
            // table has at least one row, and any further rows are ignored.
            DataRow linha = dsQry.Tables[0].Rows[0];
            // Once ID holds a real key, later Carregar calls look the order up by ID, not by Pkey.
            this.ID = Convert.ToInt32(linha["oser_id"]);
            this.Pkey = linha["oser_pkey"].ToString();
            this.Numero = linha["oser_docu_numb"].ToString();
            // DBNull.ToString returns an empty string, so a NULL key column becomes a blank key
            // and the getter then returns null.
            this.myOser_cust_fkey = linha["oser_cust_fkey"].ToString();
            // Each cache is cleared next to its key, so the next property read loads the object
            // for the new key and not the one from the previous order.
            this.myCliente = null;
            this.myProduto = null;
            // A NULL product column clears the key the object held before.
            if (!string.IsNullOrEmpty(linha["oser_prod_fkey"].ToString())) this.myOser_prod_fkey = linha["oser_prod_fkey"].ToString();
            else this.myOser_prod_fkey = string.Empty;
            this.myOser_site = linha["oser_site"].ToString();
            this.myFilial = null;
            // Unlike the optional dates below, the opening date is converted with no NULL check,
            // so the load expects it to be filled.
            this.Data_Hora_Abertura = Convert.ToDateTime(linha["oser_abertura"]);
            if (!linha["oser_encerramento"].Equals(DBNull.Value))
                this.Data_Encerramento = Convert.ToDateTime(linha["oser_encerramento"]);
            else
                this.Data_Encerramento = DateTime.MinValue;
            if (!linha["oser_previsao_atendimento"].Equals(DBNull.Value))
                this.Data_Previsao_Atendimento = Convert.ToDateTime(linha["oser_previsao_atendimento"]);
            else
                this.Data_Previsao_Atendimento = DateTime.MinValue;
            // The status and type keys are copied as text and their cached objects dropped,
            // following the same pattern as the customer.
            this.myOser_osst_fkey = linha["oser_osst_fkey"].ToString();
            this.myOrdem_Servico_Status = null;
            this.myOser_osti_fkey = linha["oser_osti_fkey"].ToString();
            this.myOrdem_Servico_Tipo = null;
            this.Cliente_Razao_Social = linha["oser_cust_desc"].ToString();
            this.Cliente_Fantasia = linha["oser_cust_alia"].ToString();
            this.Cliente_CPF_CNPJ = linha["oser_cust_docu_01"].ToString();
            this.Endereco_Logradouro = linha["oser_atend_adrr"].ToString();
            this.Endereco_Numero = linha["oser_atend_numb"].ToString();
            this.Endereco_Complemento = linha["oser_atend_comp"].ToString();
            this.Endereco_CEP = linha["oser_atend_zip"].ToString();
            this.Endereco_Bairro = linha["oser_atend_neib"].ToString();
            this.Endereco_Cidade = linha["oser_atend_city"].ToString();
            this.Endereco_UF = linha["oser_atend_stat"].ToString();
            this.Endereco_Pais = linha["oser_atend_coun"].ToString();
            this.Cliente_Email = linha["oser_email"].ToString();
            this.Cliente_Telefone = linha["oser_telefone"].ToString();
            this.Cliente_Celular = linha["oser_celular"].ToString();
            this.Solicitante = linha["oser_solicitante"].ToString();
            this.Contato = linha["oser_atend_contato"].ToString();
            this.Pedido_Cliente = linha["oser_pedido_cliente"].ToString();
            this.Ponto_Referencia = linha["oser_ponto_referencia"].ToString();
            this.Produto_Terceiros_Descricao = linha["oser_prod_desc"].ToString();
            // Quantity and both totals are converted straight to decimal, with no NULL branch.
            this.Produto_Quantidade = Convert.ToDecimal(linha["oser_prod_qtde"]);
            // DataRow column lookup by name falls back to a case-insensitive match, so names such
            // as Oser_Prod_Seri_Numb resolve to the lower-case columns used in Salvar.
            this.Produto_Serie = linha["Oser_Prod_Seri_Numb"].ToString();
            this.Produto_Lote = linha["Oser_Prod_Lote"].ToString();
            this.Produto_Ref_Fornecedor = linha["oser_referencia_fornecedor"].ToString();
            // The bit column is converted with Convert.ToBoolean, so a stored 1 becomes true and 0
            // becomes false.
            this.Produto_Em_Garantia = Convert.ToBoolean(linha["Oser_Garantia"]);
            if (!linha["oser_data_retirada"].Equals(DBNull.Value))
                this.Produto_Data_Retirada = Convert.ToDateTime(linha["oser_data_retirada"]);
            else
                this.Produto_Data_Retirada = DateTime.MinValue;
            // Both employee keys are copied and both caches cleared; a NULL responsible column
            // becomes an empty key.
            this.myOser_Empl_Fkey = linha["oser_empl_fkey"].ToString();
            this.myFuncionario_Emitente = null;
            this.myOser_responsavel_empl_fkey = linha["oser_responsavel_empl_fkey"].ToString();
            this.myFuncionario_Responsavel = null;
            this.myOser_Tall_Fkey = linha["oser_tall_fkey"].ToString();
            this.myCondicao_Pagamento = null;
            // Any unreadable or NULL freight value falls back to Sem_Frete instead of failing the
            // whole load.
            try
            {
                this.Tipo_Frete = (clsOrdem_Servico.eTipoFrete)Convert.ToInt32(linha["oser_frete"]);
            }
            catch
            {
                this.Tipo_Frete = clsOrdem_Servico.eTipoFrete.Sem_Frete;
            }
            // Subject, symptom and solution are plain text; NULL columns read back as empty
            // strings.
            this.Assunto = linha["Oser_Assunto"].ToString();
            this.Sintoma = linha["oser_diag_sintoma"].ToString();
            this.Solucao = linha["oser_diag_solucao"].ToString();
            // Unlike freight, criticality has no fallback: a NULL column makes the load throw.
            this.Criticidade = (clsOrdem_Servico.eCriticidade)(Convert.ToInt64(linha["oser_criticidade"]));
            this.myOser_ncon_fkey = linha["oser_ncon_fkey"].ToString();
            this.myNao_Conformidade = null;
            // An int column read with ToString gives its digits as text, for example 5 becomes
            // "5", and that is what Salvar later sends back as Int.
            this.myOser_cadef_id = linha["oser_cadef_id"].ToString();
            this.myCausa_Defeito = null;
            this.Total_Real = Convert.ToDecimal(linha["oser_valu"]);
            this.Total_Previsto = Convert.ToDecimal(linha["oser_valu_previsto"]);
            // Seller and department keys close the main columns; after this every linked cache is
            // null.
            this.myOser_sell_fkey = linha["oser_sell_fkey"].ToString();
            this.myVendedor = null;
            this.myOser_dept_fkey = linha["oser_dept_fkey"].ToString();
            this.myDepartamento = null;
            // A fresh extension object is created so slots from a previously loaded order never
            // survive a reload.
            this.Extensao_Cadastral = new clsExtensao_Cadastral();
            // The loop must match Salvar's loop one for one: the same sixteen slots and the same
            // two-digit column names.
            for (int cnt = 1; cnt <= cntMaxExtensaoCadastral; cnt++)
            {
                // Text slots are trimmed because they are written as fixed-length Char and come
                // back padded with spaces.
                this.Extensao_Cadastral.CALTARIX_Setar_Valor_Texto(cnt, dsQry.Tables[0].Rows[0][$"osext_varchar_{cnt:00}"].ToString().Trim());
                // A NULL date slot becomes DateTime.MinValue, which Salvar turns back into NULL,
                // so an empty slot stays empty across a save and reload.
                if (!dsQry.Tables[0].Rows[0][$"osext_datetime_{cnt:00}"].Equals(DBNull.Value))
                    this.Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(cnt, Convert.ToDateTime(dsQry.Tables[0].Rows[0][$"osext_datetime_{cnt:00}"]));
                else
                    this.Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(cnt, DateTime.MinValue);
                // A NULL numeric slot reads back as 0.
                if (!dsQry.Tables[0].Rows[0][$"osext_numeric_{cnt:00}"].Equals(DBNull.Value))
                    this.Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(cnt, Convert.ToDecimal(dsQry.Tables[0].Rows[0][$"osext_numeric_{cnt:00}"]));
                else
                    this.Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(cnt, 0);
                // A NULL bit slot reads back as false, so after a reload a NULL slot and a false
                // slot look the same.
                if (!dsQry.Tables[0].Rows[0][$"osext_bit_{cnt:00}"].Equals(DBNull.Value))
                    this.Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(cnt, Convert.ToBoolean(dsQry.Tables[0].Rows[0][$"osext_bit_{cnt:00}"]));
                else
                    this.Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(cnt, false);
            }
        }

        /// <summary>
        /// Loads the order by ID or Pkey. Returns true if a row was found, false otherwise;
        /// database errors are rethrown translated.
        /// </summary>
        public bool Carregar()
        {
            // Loading needs at least one key: a non-negative ID selects the load by ID, otherwise
            // the Pkey is used; with neither set the load fails before any database call.
            if ((this.Pkey.IsNullOrWhiteSpace()) && (this.ID == Int32.MinValue))
            {
                // The check runs before any database call, so an object with neither key set fails
                // without touching the connection.
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID ou Pkey"));
            }
            Stored_Procedure procedure_store;
            // A loaded or saved ID always takes precedence over Pkey, so an object with both set
            // is looked up by its numeric key.
            if (this.ID >= 0)
            {
                // The lookup by numeric ID is used for any ID of zero or more.
                procedure_store = new Stored_Procedure("sp_clsOrdem_Servico_Carregar_ID");
                procedure_store.Adicionar_Parametro("@oser_id", SqlDbType.Int, this.ID);
            }
            else
            {
                // The Pkey path passes the GUID text as a Char parameter named @ID, not as a
                // UniqueIdentifier as Salvar does.
                procedure_store = new Stored_Procedure("sp_EVRANO_clsOrdem_Servico_Carregar_ID");
                procedure_store.Adicionar_Parametro("@ID", SqlDbType.Char, this.Pkey);
            }
            try
            {
                // The result is kept in procedure_store.Retorno_DataSet and read from there below;
                // only the call itself is inside the try, so the row handling that follows is not
                // translated.
                myConexao.Carregar_Stored_Procedure(procedure_store, ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }
            // An empty result leaves every field unchanged and only returns false, so a failed
            // lookup never clears a previously loaded order.
            if (procedure_store.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(procedure_store.Retorno_DataSet);
            }
            // The row count is taken again here because _Carregar_Campos does not report whether a
            // row existed.
            bool result = procedure_store.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed here because the caller only gets the boolean; the fields
            // have already been copied out of it.
            procedure_store.Retorno_DataSet.Dispose();
            // True means the fields now hold the stored order; false means nothing matched and the
            // object keeps whatever it held before.
            return result;
        }

        #endregion
}
}
