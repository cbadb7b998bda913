/*
 * Maps one service-order record between a SQL database and a .NET object. Loading goes through one
 * of two stored procedures, and saving goes through an insert or update procedure plus a second
 * procedure that stores sixteen generic extension slots. Each related record (customer, product,
 * site, type, status, two employees, payment terms, non-conformity, defect cause, seller,
 * department) is kept as a raw key string plus a cached object that is loaded from that key the
 * first time it is read. Carregar picks a load procedure from ID or Pkey and, when a row comes
 * back, passes it to _Carregar_Campos, which refills every field and clears the cached objects.
 * Salvar inserts while ID still holds int.MinValue and updates otherwise, running both of its
 * procedures inside one transaction on the shared connection.
 */
using System;
using System.Data;

using CALTARIX.Objetos;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;
using CALTARIXLibrary;
using CALTARIX.Exceptions.Localizadas;

namespace BriveVan.Objetos
{
    /// <summary>
    /// An ID of int.MinValue marks an order that has not been saved or loaded yet.
    /// DateTime.MinValue in the optional dates and an empty string in the optional keys stand for
    /// "no value", and Salvar and _Carregar_Campos convert them to and from database NULLs.
    /// </summary>
    [CALTARIX_TabelaMetadado("OS", "oser_id", false)]
    public class clsOrdem_Servico : ClasseBaseV2<clsOrdem_Servico>
    {
        #region Constantes
        /// <summary>
        /// Number of extension slots. Salvar and _Carregar_Campos both loop i from 1 to this value
        /// and build four column names per slot, so the procedures and the loaded row need columns
        /// osext_varchar_01 through osext_varchar_16, and the same for datetime, numeric and bit.
        /// Raising the value without matching columns makes the DataRow lookup in _Carregar_Campos
        /// throw.
        /// </summary>
        private const int cntMaxExtensaoCadastral = 16;
        #endregion


        #region Campos inteiros surrogate keys
        /// <summary>
        /// int.MinValue is the "not yet persisted" marker: Salvar chooses the insert procedure when
        /// it sees it, and Carregar loads by Pkey whenever ID is negative.
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        /// <summary>
        /// Está no CALTARIX_CampometaDado pois estará na montagem do SELECT, incluindo surrogate key caso ID seja NULL.
        /// Usamos esse formato para facilitar leitura
        /// </summary>
        [CALTARIX.CALTARIX_CampometaDado("oser_pkey")]
        public string Pkey { get; set; } = string.Empty;
        #endregion
        /// <summary>
        /// Document number; Salvar sends it only on the insert path, so changing it on an already
        /// saved order is not passed to the update procedure.
        /// </summary>
        public string Numero { get; set; } = string.Empty;
        /// <summary>
        /// Cached customer object filled lazily by the Cliente getter; null means either "not
        /// loaded yet" or "no customer key".
        /// </summary>
        private clsCliente myCliente;
        /// <summary>
        /// Customer key as stored in oser_cust_fkey; Salvar reads this field, not the cached
        /// object, and always sends it, even when it is empty.
        /// </summary>
        private string myOser_cust_fkey = string.Empty;
        /// <summary>
        /// Exposes the raw key without triggering a database load, unlike the Cliente getter.
        /// </summary>
        public string Cliente_ID
        {
            get { return this.myOser_cust_fkey; }
        }
        /// <summary>
        /// Loads only when nothing is cached and the key is not the empty string. A whitespace-only
        /// key still triggers a load here, whereas most of the other lazy properties test
        /// IsNullOrWhiteSpace. If the order's connection is open, the child shares it; otherwise
        /// the child is built from the same connection string and Fechar is called on its own
        /// connection right after Carregar. The object stays cached until the setter or
        /// _Carregar_Campos replaces it.
        /// </summary>
        public clsCliente Cliente
        {
            get
            {
                if (this.myCliente == null && this.myOser_cust_fkey != string.Empty)
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myCliente = new clsCliente(this.mySessao, this.myConexao);
                        this.myCliente.ID = this.myOser_cust_fkey;
                        this.myCliente.Carregar();
                    }
                    else
                    {
                        this.myCliente = new clsCliente(this.mySessao, this.myConexao.String_Conexao);
                        this.myCliente.ID = this.myOser_cust_fkey;
                        this.myCliente.Carregar();

                        this.myCliente.Conexao.Fechar();
                    }
                }

                return this.myCliente;
            }
            set
            {
                // The key is copied from value.ID once, at assignment, so later changes to that
                // object's ID do not reach myOser_cust_fkey. Assigning null clears both the cache
                // and the key, and Salvar then sends an empty customer key.
                this.myCliente = value;

                if (value != null)
                    this.myOser_cust_fkey = this.myCliente.ID;
                else
                    this.myOser_cust_fkey = string.Empty;
            }
        }
        /// <summary>
        /// Cached product; unlike the other related objects, its key is the product's Pkey, not its
        /// ID.
        /// </summary>
        private clsProduto myProduto;
        private string myOser_prod_fkey = string.Empty;
        public string Produto_ID
        {
            get { return this.myOser_prod_fkey; }
        }
        /// <summary>
        /// Same lazy pattern as Cliente, but keyed by the child's Pkey in both the getter and the
        /// setter, and skipped for blank or whitespace keys.
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                if (this.myProduto == null && !this.myOser_prod_fkey.IsNullOrWhiteSpace())
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myProduto = new clsProduto(this.mySessao, this.myConexao);
                        this.myProduto.Pkey = this.myOser_prod_fkey;
                        this.myProduto.Carregar();
                    }
                    else
                    {
                        this.myProduto = new clsProduto(this.mySessao, this.myConexao.String_Conexao);
                        this.myProduto.Pkey = this.myOser_prod_fkey;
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
        public string Produto_Terceiros_Descricao { get; set; } = string.Empty;
        private clsFilial myFilial;
        private string myOser_site = string.Empty;
        public string Filial_ID
        {
            get { return this.myOser_site; }
        }
        /// <summary>
        /// Uses the same exact empty-string test as Cliente before loading, so a whitespace-only
        /// site key still produces a load attempt.
        /// </summary>
        public clsFilial Filial
        {
            get
            {
                if (this.myFilial == null && this.myOser_site != string.Empty)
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
        /// <summary>
        /// Opening timestamp. Unlike the other dates it gets no MinValue-to-NULL conversion in
        /// Salvar, and _Carregar_Campos reads it with Convert.ToDateTime without a NULL check.
        /// </summary>
        public DateTime Data_Hora_Abertura { get; set; } = DateTime.MinValue;
        /// <summary>
        /// DateTime.MinValue means "not closed": Salvar writes NULL for it and _Carregar_Campos
        /// turns a NULL back into MinValue. Data_Previsao_Atendimento follows the same rule.
        /// </summary>
        public DateTime Data_Encerramento { get; set; } = DateTime.MinValue;
        public DateTime Data_Previsao_Atendimento { get; set; } = DateTime.MinValue;
        private clsOrdem_Servico_Tipo myOrdem_Servico_Tipo;
        private string myOser_osti_fkey = string.Empty;
        public string Ordem_Servico_Tipo_ID
        {
            get { return this.myOser_osti_fkey; }
        }
        /// <summary>
        /// Loaded lazily by ID once the key is non-blank; the cache is cleared on every Carregar so
        /// a reloaded order never keeps an old type object.
        /// </summary>
        public clsOrdem_Servico_Tipo Ordem_Servico_Tipo
        {
            get
            {
                if (this.myOrdem_Servico_Tipo == null && !this.myOser_osti_fkey.IsNullOrWhiteSpace())
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myOrdem_Servico_Tipo = new clsOrdem_Servico_Tipo(this.mySessao, this.myConexao);
                        this.myOrdem_Servico_Tipo.ID = this.myOser_osti_fkey;
                        this.myOrdem_Servico_Tipo.Carregar();
                    }
                    else
                    {
                        this.myOrdem_Servico_Tipo = new clsOrdem_Servico_Tipo(this.mySessao, this.myConexao.String_Conexao);
                        this.myOrdem_Servico_Tipo.ID = this.myOser_osti_fkey;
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
        private clsOrdem_Servico_Status myOrdem_Servico_Status;
        /// <summary>
        /// Status key; like the type key, it is always sent and never replaced by NULL.
        /// </summary>
        private string myOser_osst_fkey = string.Empty;
        public string Ordem_Servico_Status_ID
        {
            get { return this.myOser_osst_fkey; }
        }
        /// <summary>
        /// Same lazy loading as Ordem_Servico_Tipo. Assigning a status object updates only the key
        /// here; nothing is written until Salvar runs.
        /// </summary>
        public clsOrdem_Servico_Status Ordem_Servico_Status
        {
            get
            {
                if (this.myOrdem_Servico_Status == null && !this.myOser_osst_fkey.IsNullOrWhiteSpace())
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myOrdem_Servico_Status = new clsOrdem_Servico_Status(this.mySessao, this.myConexao);
                        this.myOrdem_Servico_Status.ID = this.myOser_osst_fkey;
                        this.myOrdem_Servico_Status.Carregar();
                    }
                    else
                    {
                        this.myOrdem_Servico_Status = new clsOrdem_Servico_Status(this.mySessao, this.myConexao.String_Conexao);
                        this.myOrdem_Servico_Status.ID = this.myOser_osst_fkey;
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
        /// <summary>
        /// Customer and service-address values stored on the order row itself (oser_cust_desc,
        /// oser_atend_* and similar). This class never fills them from the Cliente object, so they
        /// must be set separately and can differ from the customer record.
        /// </summary>
        public string Cliente_Razao_Social { get; set; } = string.Empty;
        public string Cliente_Fantasia { get; set; } = string.Empty;
        public string Cliente_CPF_CNPJ { get; set; } = string.Empty;
        public string Endereco_Logradouro { get; set; } = string.Empty;
        public string Endereco_Numero { get; set; } = string.Empty;
        public string Endereco_Complemento { get; set; } = string.Empty;
        public string Endereco_CEP { get; set; } = string.Empty;
        public string Endereco_Bairro { get; set; } = string.Empty;
        public string Endereco_Cidade { get; set; } = string.Empty;
        public string Endereco_UF { get; set; } = string.Empty;
        public string Endereco_Pais { get; set; } = string.Empty;
        public string Cliente_Email { get; set; } = string.Empty;
        public string Cliente_Telefone { get; set; } = string.Empty;
        public string Cliente_Celular { get; set; } = string.Empty;
        public string Solicitante { get; set; } = string.Empty;
        public string Contato { get; set; } = string.Empty;
        public string Pedido_Cliente { get; set; } = string.Empty;
        public string Ponto_Referencia { get; set; } = string.Empty;
        public decimal Produto_Quantidade { get; set; }
        public string Produto_Serie { get; set; } = string.Empty;
        public string Produto_Lote { get; set; } = string.Empty;
        public string Produto_Ref_Fornecedor { get; set; } = string.Empty;
        /// <summary>
        /// Sent as a Bit; loaded with Convert.ToBoolean and no NULL check, so the column must hold
        /// a value.
        /// </summary>
        public bool Produto_Em_Garantia { get; set; }
        public DateTime Produto_Data_Retirada { get; set; } = DateTime.MinValue;
        private string myOser_Empl_Fkey = string.Empty;
        private clsFuncionario myFuncionario_Emitente;
        public string Funcionario_Emitente_ID
        {
            get { return myOser_Empl_Fkey; }
        }
        /// <summary>
        /// Lazy issuer lookup by ID; it has the same connection handling as Cliente and is skipped
        /// for blank keys.
        /// </summary>
        public clsFuncionario Funcionario_Emitente
        {
            get
            {
                if (myFuncionario_Emitente == null && !myOser_Empl_Fkey.IsNullOrWhiteSpace())
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFuncionario_Emitente = new clsFuncionario(this.mySessao, this.myConexao);
                        myFuncionario_Emitente.ID = myOser_Empl_Fkey;
                        myFuncionario_Emitente.Carregar();
                    }
                    else
                    {
                        myFuncionario_Emitente = new clsFuncionario(this.mySessao, this.myConexao.String_Conexao);
                        myFuncionario_Emitente.ID = myOser_Empl_Fkey;
                        myFuncionario_Emitente.Carregar();
                        myFuncionario_Emitente.Conexao.Fechar();
                    }
                }

                return myFuncionario_Emitente;
            }
            set
            {
                myFuncionario_Emitente = value;

                if (value != null)
                    myOser_Empl_Fkey = myFuncionario_Emitente.ID;
                else
                    myOser_Empl_Fkey = string.Empty;
            }
        }
        /// <summary>
        /// Funcionário que está responsável de executar o serviço
        /// </summary>
        private clsFuncionario myFuncionario_Responsavel;
        /// <summary>
        /// Responsible employee key; unlike the issuer key, Salvar writes NULL when it is blank.
        /// </summary>
        private string myOser_responsavel_empl_fkey = string.Empty;
        public string Funcionario_Responsavel_ID
        {
            get { return myOser_responsavel_empl_fkey; }
        }
        /// <summary>
        /// Same lazy pattern; the setter copies the employee's ID into myOser_responsavel_empl_fkey
        /// at assignment time.
        /// </summary>
        public clsFuncionario Funcionario_Responsavel
        {
            get
            {
                if (myFuncionario_Responsavel == null && !myOser_responsavel_empl_fkey.IsNullOrWhiteSpace())
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFuncionario_Responsavel = new clsFuncionario(this.mySessao, this.myConexao);
                        myFuncionario_Responsavel.ID = myOser_responsavel_empl_fkey;
                        myFuncionario_Responsavel.Carregar();
                    }
                    else
                    {
                        myFuncionario_Responsavel = new clsFuncionario(this.mySessao, this.myConexao.String_Conexao);
                        myFuncionario_Responsavel.ID = myOser_responsavel_empl_fkey;
                        myFuncionario_Responsavel.Carregar();
                        myFuncionario_Responsavel.Conexao.Fechar();
                    }
                }

                return myFuncionario_Responsavel;
            }
            set
            {
                myFuncionario_Responsavel = value;
                if (value != null)
                    myOser_responsavel_empl_fkey = myFuncionario_Responsavel.ID;
                else
                    myOser_responsavel_empl_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Defaults to Sem_Frete, whose numeric value 9 is what gets stored; Salvar casts the enum
        /// to int and sends it as TinyInt.
        /// </summary>
        public eTipoFrete Tipo_Frete { get; set; } = eTipoFrete.Sem_Frete;
        /// <summary>
        /// Payment-terms key for column oser_tall_fkey; a blank value is written as NULL.
        /// </summary>
        private string myOser_Tall_Fkey = string.Empty;
        private clsCondicao_Pagamento myCondicao_Pagamento;
        public string Condicao_Pagamento_ID
        {
            get { return this.myOser_Tall_Fkey; }
        }
        /// <summary>
        /// Lazy payment-terms lookup by ID, with the same open/closed connection branches as the
        /// other related objects.
        /// </summary>
        public clsCondicao_Pagamento Condicao_Pagamento
        {
            get
            {
                if (this.myCondicao_Pagamento == null && !this.myOser_Tall_Fkey.IsNullOrWhiteSpace())
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myCondicao_Pagamento = new clsCondicao_Pagamento(this.mySessao, this.myConexao);
                        this.myCondicao_Pagamento.ID = this.myOser_Tall_Fkey;
                        this.myCondicao_Pagamento.Carregar();
                    }
                    else
                    {
                        this.myCondicao_Pagamento = new clsCondicao_Pagamento(this.mySessao, this.myConexao.String_Conexao);
                        this.myCondicao_Pagamento.ID = this.myOser_Tall_Fkey;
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

        public string Assunto { get; set; } = string.Empty;
        public string Sintoma { get; set; } = string.Empty;
        /// <summary>
        /// Defaults to Indefinido (0) and is stored as TinyInt through an int cast.
        /// </summary>
        public eCriticidade Criticidade { get; set; } = eCriticidade.Indefinido;
        public string Solucao { get; set; } = string.Empty;
        private clsNao_Conformidade myNao_Conformidade;
        /// <summary>
        /// Non-conformity key; written as NULL when blank.
        /// </summary>
        private string myOser_ncon_fkey = string.Empty;
        public string Nao_Conformidade_ID
        {
            get { return this.myOser_ncon_fkey; }
        }
        /// <summary>
        /// Loads the non-conformity only when the key is non-blank; otherwise it returns the cached
        /// object, which may be null.
        /// </summary>
        public clsNao_Conformidade Nao_Conformidade
        {
            get
            {
                if (this.myNao_Conformidade == null && !this.myOser_ncon_fkey.IsNullOrWhiteSpace())
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myNao_Conformidade = new clsNao_Conformidade(this.mySessao, this.myConexao);
                        this.myNao_Conformidade.ID = this.myOser_ncon_fkey;
                        this.myNao_Conformidade.Carregar();
                    }
                    else
                    {
                        this.myNao_Conformidade = new clsNao_Conformidade(this.mySessao, this.myConexao.String_Conexao);
                        this.myNao_Conformidade.ID = this.myOser_ncon_fkey;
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

        private clsCausas_Defeito myCausa_Defeito;
        private string myOser_cadef_id = string.Empty;
        public string Causa_Defeito_ID
        {
            get
            {
                return myOser_cadef_id;
            }
        }
        /// <summary>
        /// Lazy defect-cause lookup; assigning null clears the key, so the next Salvar writes NULL.
        /// </summary>
        public clsCausas_Defeito Causa_Defeito
        {
            get
            {
                if (myCausa_Defeito == null && !myOser_cadef_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCausa_Defeito = new clsCausas_Defeito(mySessao, myConexao);
                        myCausa_Defeito.ID = myOser_cadef_id;
                        myCausa_Defeito.Carregar();
                    }
                    else
                    {
                        myCausa_Defeito = new clsCausas_Defeito(mySessao, myConexao.String_Conexao);
                        myCausa_Defeito.ID = myOser_cadef_id;
                        myCausa_Defeito.Carregar();
                        myCausa_Defeito.Conexao.Fechar();
                    }
                }

                return myCausa_Defeito;
            }
            set
            {
                myCausa_Defeito = value;

                if (value != null)
                    myOser_cadef_id = myCausa_Defeito.ID;
                else
                    myOser_cadef_id = string.Empty;
            }
        }
        public decimal Total_Previsto { get; set; }
        public decimal Total_Real { get; set; }
        private clsVendedor myVendedor;
        /// <summary>
        /// Seller key; Salvar writes NULL when it is blank.
        /// </summary>
        private string myOser_sell_fkey = string.Empty;
        public string Vendedor_ID
        {
            get
            {
                return myOser_sell_fkey;
            }
        }
        /// <summary>
        /// Lazy seller lookup by ID, using the same connection handling as the other related
        /// objects.
        /// </summary>
        public clsVendedor Vendedor
        {
            get
            {
                if (myVendedor == null && !myOser_sell_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myVendedor = new clsVendedor(mySessao, myConexao);
                        myVendedor.ID = myOser_sell_fkey;
                        myVendedor.Carregar();
                    }
                    else
                    {
                        myVendedor = new clsVendedor(mySessao, myConexao.String_Conexao);
                        myVendedor.ID = myOser_sell_fkey;
                        myVendedor.Carregar();
                        myVendedor.Conexao.Fechar();
                    }
                }

                return myVendedor;
            }
            set
            {
                myVendedor = value;

                if (value != null)
                    myOser_sell_fkey = myVendedor.ID;
                else
                    myOser_sell_fkey = string.Empty;
            }
        }

        private clsDepartamento myDepartamento;
        /// <summary>
        /// Department key; Salvar writes NULL when it is blank.
        /// </summary>
        private string myOser_dept_fkey = string.Empty;
        public string Departamento_ID
        {
            get
            {
                return myOser_dept_fkey;
            }
        }
        /// <summary>
        /// Lazy department lookup; it is cleared on every Carregar together with the key it depends
        /// on.
        /// </summary>
        public clsDepartamento Departamento
        {
            get
            {
                if (myDepartamento == null && !myOser_dept_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myDepartamento = new clsDepartamento(mySessao, myConexao);
                        myDepartamento.ID = myOser_dept_fkey;
                        myDepartamento.Carregar();
                    }
                    else
                    {
                        myDepartamento = new clsDepartamento(mySessao, myConexao.String_Conexao);
                        myDepartamento.ID = myOser_dept_fkey;
                        myDepartamento.Carregar();
                        myDepartamento.Conexao.Fechar();
                    }
                }

                return myDepartamento;
            }
            set
            {
                myDepartamento = value;

                if (value != null)
                    myOser_dept_fkey = myDepartamento.ID;
                else
                    myOser_dept_fkey = string.Empty;
            }
        }
        /// <summary>
        /// Extension slots. It starts as an empty instance and is replaced by a new one on every
        /// load, so a reference a caller kept from before Carregar no longer belongs to this order.
        /// </summary>
        public clsExtensao_Cadastral Extensao_Cadastral { get; set; } = new clsExtensao_Cadastral();

        /// <summary>
        /// The constructors pass the session, and where given a connection string or an existing
        /// ConexaoSqlClient, to the base class; the lazy getters, Carregar and Salvar all work
        /// through the resulting myConexao.
        /// </summary>
        public clsOrdem_Servico(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsOrdem_Servico(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsOrdem_Servico(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        public void Salvar()
        {
            CALTARIX.Stored_Procedure objSP;

            // Insert path: a new Guid Pkey is generated here, before the transaction starts, and
            // it is kept even if the save fails, so a retry produces a different Guid. The new
            // integer ID comes back through the return parameter @chave.
            if (ID == int.MinValue)
            {
                objSP = new CALTARIX.Stored_Procedure("sp_clsOrdem_Servico_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                Pkey = System.Guid.NewGuid().ToString();
                objSP.Adicionar_Parametro("@oser_pkey", SqlDbType.UniqueIdentifier, System.Guid.Parse(Pkey));
                objSP.Adicionar_Parametro("@oser_docu_numb", SqlDbType.VarChar, this.Numero);
            }
            else
            {
                objSP = new CALTARIX.Stored_Procedure("sp_clsOrdem_Servico_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@oser_id", SqlDbType.Int, ID);
            }

            objSP.Adicionar_Parametro("@oser_abertura", SqlDbType.DateTime, this.Data_Hora_Abertura);

            // A MinValue closing date becomes DBNull, matching how _Carregar_Campos maps NULL back
            // to MinValue.
            if (this.Data_Encerramento != DateTime.MinValue)
                objSP.Adicionar_Parametro("@oser_encerramento", SqlDbType.DateTime, this.Data_Encerramento);
            else
                objSP.Adicionar_Parametro("@oser_encerramento", SqlDbType.DateTime, DBNull.Value);

            // These four keys are always sent as Char, even when empty, whereas the optional keys
            // further down are replaced by DBNull when blank.
            objSP.Adicionar_Parametro("@oser_empl_fkey", SqlDbType.Char, myOser_Empl_Fkey);
            objSP.Adicionar_Parametro("@oser_osti_fkey", SqlDbType.Char, this.myOser_osti_fkey);
            objSP.Adicionar_Parametro("@oser_osst_fkey", SqlDbType.Char, this.myOser_osst_fkey);
            objSP.Adicionar_Parametro("@oser_cust_fkey", SqlDbType.Char, this.myOser_cust_fkey);

            if (!this.myOser_prod_fkey.IsNullOrWhiteSpace())
                objSP.Adicionar_Parametro("@oser_prod_fkey", SqlDbType.Char, this.myOser_prod_fkey);
            else
                objSP.Adicionar_Parametro("@oser_prod_fkey", SqlDbType.Char, DBNull.Value);

            objSP.Adicionar_Parametro("@oser_prod_seri_numb", SqlDbType.VarChar, this.Produto_Serie);
            objSP.Adicionar_Parametro("@oser_prod_lote", SqlDbType.VarChar, this.Produto_Lote);
            objSP.Adicionar_Parametro("@oser_atend_adrr", SqlDbType.VarChar, this.Endereco_Logradouro);
            objSP.Adicionar_Parametro("@oser_atend_numb", SqlDbType.VarChar, this.Endereco_Numero);
            objSP.Adicionar_Parametro("@oser_atend_comp", SqlDbType.VarChar, this.Endereco_Complemento);
            objSP.Adicionar_Parametro("@oser_atend_zip", SqlDbType.VarChar, this.Endereco_CEP);
            objSP.Adicionar_Parametro("@oser_atend_neib", SqlDbType.VarChar, this.Endereco_Bairro);
            objSP.Adicionar_Parametro("@oser_atend_city", SqlDbType.VarChar, this.Endereco_Cidade);
            objSP.Adicionar_Parametro("@oser_atend_stat", SqlDbType.VarChar, this.Endereco_UF);
            objSP.Adicionar_Parametro("@oser_atend_coun", SqlDbType.VarChar, this.Endereco_Pais);
            // The ID of myUsuario is written on every save, both insert and update.
            objSP.Adicionar_Parametro("@oser_cuse_fkey", SqlDbType.Char, myUsuario.ID);
            objSP.Adicionar_Parametro("@oser_diag_sintoma", SqlDbType.VarChar, this.Sintoma);
            objSP.Adicionar_Parametro("@oser_diag_solucao", SqlDbType.VarChar, this.Solucao);
            objSP.Adicionar_Parametro("@oser_valu", SqlDbType.Decimal, this.Total_Real);
            objSP.Adicionar_Parametro("@oser_atend_contato", SqlDbType.VarChar, this.Contato);

            if (!this.myOser_Tall_Fkey.IsNullOrWhiteSpace())
                objSP.Adicionar_Parametro("@oser_tall_fkey", SqlDbType.Char, this.myOser_Tall_Fkey);
            else
                objSP.Adicionar_Parametro("@oser_tall_fkey", SqlDbType.Char, DBNull.Value);

            if (this.Data_Previsao_Atendimento != DateTime.MinValue)
                objSP.Adicionar_Parametro("@oser_previsao_atendimento", SqlDbType.DateTime, this.Data_Previsao_Atendimento);
            else
                objSP.Adicionar_Parametro("@oser_previsao_atendimento", SqlDbType.DateTime, DBNull.Value);

            objSP.Adicionar_Parametro("@oser_garantia", SqlDbType.Bit, this.Produto_Em_Garantia);

            objSP.Adicionar_Parametro("@oser_cust_desc", SqlDbType.VarChar, this.Cliente_Razao_Social);
            objSP.Adicionar_Parametro("@oser_cust_alia", SqlDbType.VarChar, this.Cliente_Fantasia);
            objSP.Adicionar_Parametro("@oser_cust_docu_01", SqlDbType.VarChar, this.Cliente_CPF_CNPJ);
            objSP.Adicionar_Parametro("@oser_assunto", SqlDbType.VarChar, this.Assunto);
            objSP.Adicionar_Parametro("@oser_solicitante", SqlDbType.VarChar, this.Solicitante);
            objSP.Adicionar_Parametro("@oser_email", SqlDbType.VarChar, this.Cliente_Email);
            objSP.Adicionar_Parametro("@oser_telefone", SqlDbType.VarChar, this.Cliente_Telefone);

            objSP.Adicionar_Parametro("@oser_valu_previsto", SqlDbType.Decimal, Total_Previsto);

            if (Produto_Data_Retirada != DateTime.MinValue)
                objSP.Adicionar_Parametro("@oser_data_retirada", SqlDbType.DateTime, Produto_Data_Retirada);
            else
                objSP.Adicionar_Parametro("@oser_data_retirada", SqlDbType.DateTime, DBNull.Value);

            if (!this.myOser_responsavel_empl_fkey.IsNullOrWhiteSpace())
                objSP.Adicionar_Parametro("@oser_responsavel_empl_Fkey", SqlDbType.Char, this.myOser_responsavel_empl_fkey);
            else
                objSP.Adicionar_Parametro("@oser_responsavel_empl_Fkey", SqlDbType.Char, DBNull.Value);

            objSP.Adicionar_Parametro("@oser_site", SqlDbType.Char, this.myOser_site);
            objSP.Adicionar_Parametro("@oser_prod_qtde", SqlDbType.Decimal, this.Produto_Quantidade);
            // Enum values are written as their underlying integers, so Sem_Frete is stored as 9
            // and Emitente as 0.
            objSP.Adicionar_Parametro("@oser_frete", SqlDbType.TinyInt, (int)this.Tipo_Frete);

            objSP.Adicionar_Parametro("@oser_pedido_cliente", SqlDbType.VarChar, this.Pedido_Cliente);
            objSP.Adicionar_Parametro("@oser_criticidade", SqlDbType.TinyInt, (int)this.Criticidade);

            if (!this.myOser_ncon_fkey.IsNullOrWhiteSpace())
                objSP.Adicionar_Parametro("@oser_ncon_fkey", SqlDbType.Char, this.myOser_ncon_fkey);
            else
                objSP.Adicionar_Parametro("@oser_ncon_fkey", SqlDbType.Char, DBNull.Value);

            if (!myOser_cadef_id.IsNullOrWhiteSpace())
                objSP.Adicionar_Parametro("@oser_cadef_id", SqlDbType.Int, myOser_cadef_id);
            else
                objSP.Adicionar_Parametro("@oser_cadef_id", SqlDbType.Int, DBNull.Value);

            objSP.Adicionar_Parametro("@oser_ponto_referencia", SqlDbType.VarChar, this.Ponto_Referencia);
            objSP.Adicionar_Parametro("@oser_prod_desc", SqlDbType.VarChar, this.Produto_Terceiros_Descricao);
            objSP.Adicionar_Parametro("@oser_referencia_fornecedor", SqlDbType.VarChar, this.Produto_Ref_Fornecedor);
            objSP.Adicionar_Parametro("@oser_celular", SqlDbType.VarChar, this.Cliente_Celular);

            if (!this.myOser_sell_fkey.IsNullOrWhiteSpace())
                objSP.Adicionar_Parametro("@oser_sell_fkey", SqlDbType.Char, this.myOser_sell_fkey);
            else
                objSP.Adicionar_Parametro("@oser_sell_fkey", SqlDbType.Char, DBNull.Value);

            if (!this.myOser_dept_fkey.IsNullOrWhiteSpace())
                objSP.Adicionar_Parametro("@oser_dept_fkey", SqlDbType.Char, this.myOser_dept_fkey);
            else
                objSP.Adicionar_Parametro("@oser_dept_fkey", SqlDbType.Char, DBNull.Value);

            // Records whether this is an insert before the try, because the try block overwrites
            // ID and the catch needs the original state to undo it.
            bool bInserir = this.ID == int.MinValue;
            try
            {
                // Both procedures run in one transaction, so the order row and its extension row
                // are committed or rolled back together.
                this.myConexao.Transacao_Begin();
                this.myConexao.Executar_Stored_Procedure(objSP);

                // Retorno_Valor is read here, before objSP is replaced by the extension call. ID
                // has to be set first because the extension procedure is keyed by osext_oser_id.
                if (this.ID == int.MinValue)
                    this.ID = Convert.ToInt32(objSP.Retorno_Valor);

                // The extension procedure runs on both insert and update, with the same name and
                // the full set of slots.
                objSP = new CALTARIX.Stored_Procedure("sp_clsOrdem_Servico_Salvar_Inserir_Extensao");
                objSP.Adicionar_Parametro("osext_oser_id", SqlDbType.Int, this.ID);

                // For each slot the format {0:00} pads to two digits: i = 3 gives
                // osext_varchar_03, osext_datetime_03, osext_numeric_03 and osext_bit_03, so 16
                // slots produce 64 parameters plus osext_oser_id.
                for (int i = 1; i <= cntMaxExtensaoCadastral; i++)
                {
                    objSP.Adicionar_Parametro(string.Format("osext_varchar_{0:00}", i), SqlDbType.Char, this.Extensao_Cadastral.CALTARIX_Pegar_Valor_Texto(i));

                    // A slot date of MinValue is stored as NULL, mirroring the load. Numeric and
                    // boolean slots are always sent as values, so 0 and false are written rather
                    // than NULL.
                    if (this.Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i) != DateTime.MinValue)
                        objSP.Adicionar_Parametro(string.Format("osext_datetime_{0:00}", i), SqlDbType.DateTime, this.Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i));
                    else
                        objSP.Adicionar_Parametro(string.Format("osext_datetime_{0:00}", i), SqlDbType.DateTime, DBNull.Value);

                    objSP.Adicionar_Parametro(string.Format("osext_numeric_{0:00}", i), SqlDbType.Decimal, this.Extensao_Cadastral.CALTARIX_Pegar_Valor_Numerico(i));
                    objSP.Adicionar_Parametro(string.Format("osext_bit_{0:00}", i), SqlDbType.Decimal, this.Extensao_Cadastral.CALTARIX_Pegar_Valor_Booleano(i));
                }

                this.myConexao.Executar_Stored_Procedure(objSP);
                this.myConexao.Transacao_Commit();
            }
            catch (Exception err)
            {
                // On any failure the transaction is rolled back and a new order's ID goes back to
                // int.MinValue, so the object looks unsaved again and the next Salvar inserts. The
                // exception rethrown is whatever Erros.Traduzir_Erro returns.
                this.myConexao.Transacao_Rollback();
                if (bInserir)
                    this.ID = int.MinValue;
                throw Erros.Traduzir_Erro(err);
            }

            if (this.ID == int.MinValue)
            {
                this.ID = Convert.ToInt32(objSP.Retorno_Valor);
                myCarregado = true;
            }
        }

        /// <summary>
        /// Refills every field from the first row of the first table. The caller must make sure
        /// that row exists; Carregar only calls this when the row count is above zero.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // The loaded flag is set before any column is read, so it is already true if a later
            // conversion throws partway through.
            this.myCarregado = true;
            DataRow row0 = dsQry.Tables[0].Rows[0];
            ID = Convert.ToInt32(row0["oser_id"]);
            Pkey = row0["oser_pkey"].ToString();

            Numero = row0["oser_docu_numb"].ToString();
            // DBNull.ToString() yields an empty string, so a NULL key column becomes "" and the
            // matching getter returns null. Each cache is reset so the getter reloads against the
            // new key instead of returning the object from a previous load.
            myOser_cust_fkey = row0["oser_cust_fkey"].ToString();
            myCliente = null;

            //Produto
            myProduto = null;
            // Both branches give the same result: a NULL or empty product column ends up as an
            // empty key.
            if (!string.IsNullOrEmpty(row0["oser_prod_fkey"].ToString()))
                myOser_prod_fkey = row0["oser_prod_fkey"].ToString();
            else
                myOser_prod_fkey = string.Empty;

            myOser_site = row0["oser_site"].ToString();
            myFilial = null;
            // No NULL check here: Convert.ToDateTime throws on DBNull, so an order always needs an
            // opening date.
            Data_Hora_Abertura = Convert.ToDateTime(row0["oser_abertura"]);

            // A NULL date becomes DateTime.MinValue, the same sentinel Salvar turns back into
            // NULL.
            if (!row0["oser_encerramento"].Equals(DBNull.Value))
                Data_Encerramento = Convert.ToDateTime(row0["oser_encerramento"]);
            else
                Data_Encerramento = DateTime.MinValue;

            if (!row0["oser_previsao_atendimento"].Equals(DBNull.Value))
                Data_Previsao_Atendimento = Convert.ToDateTime(row0["oser_previsao_atendimento"]);
            else
                Data_Previsao_Atendimento = DateTime.MinValue;

            //Status
            myOser_osst_fkey = row0["oser_osst_fkey"].ToString();
            myOrdem_Servico_Status = null;
            myOser_osti_fkey = row0["oser_osti_fkey"].ToString();
            myOrdem_Servico_Tipo = null;

            Cliente_Razao_Social = row0["oser_cust_desc"].ToString();
            Cliente_Fantasia = row0["oser_cust_alia"].ToString();
            Cliente_CPF_CNPJ = row0["oser_cust_docu_01"].ToString();
            Endereco_Logradouro = row0["oser_atend_adrr"].ToString();
            Endereco_Numero = row0["oser_atend_numb"].ToString();
            Endereco_Complemento = row0["oser_atend_comp"].ToString();
            Endereco_CEP = row0["oser_atend_zip"].ToString();
            Endereco_Bairro = row0["oser_atend_neib"].ToString();
            Endereco_Cidade = row0["oser_atend_city"].ToString();
            Endereco_UF = row0["oser_atend_stat"].ToString();
            Endereco_Pais = row0["oser_atend_coun"].ToString();
            Cliente_Email = row0["oser_email"].ToString();
            Cliente_Telefone = row0["oser_telefone"].ToString();
            Cliente_Celular = row0["oser_celular"].ToString();
            Solicitante = row0["oser_solicitante"].ToString();
            Contato = row0["oser_atend_contato"].ToString();
            Pedido_Cliente = row0["oser_pedido_cliente"].ToString();
            Ponto_Referencia = row0["oser_ponto_referencia"].ToString();
            Produto_Terceiros_Descricao = row0["oser_prod_desc"].ToString();
            // Convert.ToDecimal and Convert.ToBoolean throw on DBNull, so the quantity and
            // warranty columns must hold values.
            Produto_Quantidade = Convert.ToDecimal(row0["oser_prod_qtde"]);
            // DataRow name lookup falls back to a case-insensitive match, so mixed-case names such
            // as Oser_Prod_Seri_Numb still find their columns.
            Produto_Serie = row0["Oser_Prod_Seri_Numb"].ToString();
            Produto_Lote = row0["Oser_Prod_Lote"].ToString();
            Produto_Ref_Fornecedor = row0["oser_referencia_fornecedor"].ToString();
            Produto_Em_Garantia = Convert.ToBoolean(row0["Oser_Garantia"]);
            if (!row0["oser_data_retirada"].Equals(DBNull.Value))
                Produto_Data_Retirada = Convert.ToDateTime(row0["oser_data_retirada"]);
            else
                Produto_Data_Retirada = DateTime.MinValue;


            myOser_Empl_Fkey = row0["oser_empl_fkey"].ToString();
            myFuncionario_Emitente = null;
            myOser_responsavel_empl_fkey = row0["oser_responsavel_empl_fkey"].ToString();
            myFuncionario_Responsavel = null;
            myOser_Tall_Fkey = row0["oser_tall_fkey"].ToString();
            myCondicao_Pagamento = null;

            // Any conversion failure, such as a NULL column, falls back to Sem_Frete. The cast
            // itself accepts any integer, so an unlisted number is kept as an unnamed eTipoFrete
            // value.
            try
            {
                Tipo_Frete = (eTipoFrete)Convert.ToInt32(row0["oser_frete"]);
            }
            catch
            {
                Tipo_Frete = eTipoFrete.Sem_Frete;
            }

            Assunto = row0["Oser_Assunto"].ToString();
            Sintoma = row0["oser_diag_sintoma"].ToString();
            Solucao = row0["oser_diag_solucao"].ToString();
            // Criticality has no such fallback: it is converted through Int64 and cast, so a NULL
            // throws and an unlisted number is kept as it is.
            Criticidade = (eCriticidade)Convert.ToInt64(row0["oser_criticidade"]);
            myOser_ncon_fkey = row0["oser_ncon_fkey"].ToString();
            myNao_Conformidade = null;
            myOser_cadef_id = row0["oser_cadef_id"].ToString();
            myCausa_Defeito = null;
            Total_Real = Convert.ToDecimal(row0["oser_valu"]);
            Total_Previsto = Convert.ToDecimal(row0["oser_valu_previsto"]);
            myOser_sell_fkey = row0["oser_sell_fkey"].ToString();
            myVendedor = null;
            myOser_dept_fkey = row0["oser_dept_fkey"].ToString();
            myDepartamento = null;
            // A new instance is built on each load so no slot values from an earlier load remain
            // in the object.
            Extensao_Cadastral = new clsExtensao_Cadastral();

            for (int i = 1; i <= cntMaxExtensaoCadastral; i++)
            {
                // Text slots are trimmed on load, so a value saved with leading or trailing spaces
                // comes back without them.
                Extensao_Cadastral.CALTARIX_Setar_Valor_Texto(i, dsQry.Tables[0].Rows[0][$"osext_varchar_{i:00}"].ToString().Trim());

                // NULL slot values become MinValue, 0 or false. On the next save only the MinValue
                // date returns to NULL, so a NULL numeric or bit is then stored as 0 or false.
                if (!dsQry.Tables[0].Rows[0][$"osext_datetime_{i:00}"].Equals(DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(i, Convert.ToDateTime(dsQry.Tables[0].Rows[0][$"osext_datetime_{i:00}"]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(i, DateTime.MinValue);

                if (!dsQry.Tables[0].Rows[0][$"osext_numeric_{i:00}"].Equals(DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(i, Convert.ToDecimal(dsQry.Tables[0].Rows[0][$"osext_numeric_{i:00}"]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(i, 0);

                if (!dsQry.Tables[0].Rows[0][$"osext_bit_{i:00}"].Equals(DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(i, Convert.ToBoolean(dsQry.Tables[0].Rows[0][$"osext_bit_{i:00}"]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(i, false);
            }
        }

        /// <summary>
        /// Returns true when a row was found and the fields were refilled, and false when the
        /// procedure returned no row, in which case every field is left unchanged.
        /// </summary>
        public bool Carregar()
        {
            // Throws CampoNaoPreenchido_Exception, passed through Erros.Traduzir_Erro, when
            // neither ID nor Pkey is set.
            if (this.Pkey.IsNullOrWhiteSpace() && ID == int.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID ou Pkey"));

            CALTARIX.Stored_Procedure objSP;

            // Any ID of 0 or more loads by the integer key. Any negative ID, not only
            // int.MinValue, uses the Pkey procedure, which receives Pkey as the Char parameter
            // @ID; for example ID 0 takes the first branch, and ID -5 with a Pkey takes the
            // second.
            if (ID >= 0)
            {
                objSP = new CALTARIX.Stored_Procedure("sp_clsOrdem_Servico_Carregar_ID");
                objSP.Adicionar_Parametro("@oser_id", SqlDbType.Int, ID);
            }
            else
            {
                objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsOrdem_Servico_Carregar_ID");
                objSP.Adicionar_Parametro("@ID", SqlDbType.Char, Pkey);
            }

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }

            // The fields are touched only when a row came back, so a missing record leaves the
            // object exactly as it was.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                this._Carregar_Campos(objSP.Retorno_DataSet);

            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed once its row has been copied into the fields and the result
            // flag computed.
            objSP.Retorno_DataSet.Dispose();

            return bRetorno;
        }

        #region Enumeradores
        /// <summary>
        /// These numbers are what Salvar stores and what _Carregar_Campos casts back, so
        /// renumbering a member changes the meaning of rows already saved. Sem_Frete (9) is the
        /// default for new orders and the fallback on load.
        /// </summary>
        public enum eTipoFrete
        {
            Sem_Frete = 9,
            Emitente = 0,
            Destinatario = 1,
        }
        /// <summary>
        /// Stored as TinyInt values 0 to 3; Indefinido (0) is the default for new orders.
        /// </summary>
        public enum eCriticidade
        {
            Indefinido = 0,
            Critico = 1,
            Urgente = 2,
            Normal = 3,
        }
        #endregion
    }
}
