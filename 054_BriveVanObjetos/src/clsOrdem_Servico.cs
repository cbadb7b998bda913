/*
 * Maps a service-order record to and from SQL Server through stored procedures. Plain fields are
 * held directly, while each related record is held as a string key plus a cached object that its
 * property getter loads on first read. That load runs on the order's own connection if it is open,
 * or else on a short-lived connection that is closed once the load finishes. Salvar chooses an
 * insert or an update by whether ID still holds int.MinValue, then writes the main row and the
 * 16-slot extension row inside one transaction. Carregar fetches one row by ID or Pkey and hands
 * it to _Carregar_Campos, which fills every field, turns database nulls into the class's sentinel
 * values and clears the cached related objects so they reload under the new keys.
 */
using CALTARIX.Std.Extensions;
using CALTARIX.Exceptions;
using EVRANO;
using System;
using System.Data;


namespace BriveVan.Objetos
{
    [CALTARIX_TabelaMetadado("OS", "oser_id", false)]
    public class clsOrdem_Servico : ClasseBaseV2<clsOrdem_Servico>
    {
        /// <summary>
        /// Values are written as their integer through a TinyInt parameter and read back with a
        /// plain cast. Sem_Frete is 9, not 0, so default(eTipoFrete) is Emitente, while the
        /// property below starts as Sem_Frete.
        /// </summary>
        public enum eTipoFrete { Sem_Frete = 9, Emitente = 0, Destinatario = 1 }
        /// <summary>
        /// Saved as its integer in a TinyInt parameter; Indefinido (0) is the value of an order
        /// that was never loaded.
        /// </summary>
        public enum eCriticidade { Indefinido = 0, Critico = 1, Urgente = 2, Normal = 3 }
        /// <summary>
        /// Sets the number of extension slots, numbered 1 through 16. Salvar and _Carregar_Campos
        /// both loop over this same range, so the parameter names they build and the column names
        /// they read stay in step.
        /// </summary>
        private const int cntMaxExtensaoCadastral = 16;

        /// <summary>
        /// int.MinValue marks an order that has not been saved yet. Salvar inserts while ID holds
        /// it, and Carregar refuses to run when it holds it and Pkey is also blank.
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        /// <summary>
        /// Filled with a fresh GUID string on every insert attempt. Carregar uses it to find the
        /// row when ID is negative.
        /// </summary>
        [CALTARIX_CampometaDado("oser_pkey")]
        public string Pkey { get; set; } = string.Empty;
        public string Numero { get; set; } = string.Empty;

        /// <summary>
        /// The key itself is what Salvar writes. The cached object below is only a convenience,
        /// filled on demand from this key.
        /// </summary>
        private string myOser_cust_fkey = string.Empty;
        public string Cliente_ID => myOser_cust_fkey;
        private clsCliente myCliente = null;
        /// <summary>
        /// Loads the customer lazily from myOser_cust_fkey and caches it. Later reads return the
        /// cached object without reloading, until _Carregar_Campos or the setter replaces it.
        /// </summary>
        public clsCliente Cliente
        {
            get
            {
                // This test compares against the empty string only, so a key made of spaces still
                // triggers a load. Most of the other related properties use IsNullOrWhiteSpace
                // instead.
                if (myCliente == null && myOser_cust_fkey != string.Empty)
                {
                    // With the order's connection already open, the child reuses it, so the load
                    // runs on that same connection, inside any transaction in progress.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCliente = new clsCliente(mySessao, myConexao);
                        myCliente.ID = myOser_cust_fkey;
                        myCliente.Carregar();
                    }
                    else
                    {
                        // With the order's connection closed, the child builds its own connection
                        // from the connection string, loads, and closes it. No connection stays
                        // open afterwards.
                        myCliente = new clsCliente(mySessao, myConexao.String_Conexao);
                        myCliente.ID = myOser_cust_fkey;
                        myCliente.Carregar();
                        myCliente.Conexao.Fechar();
                    }
                }
                return myCliente;
            }
            // Keeps the key in step with the object: a non-null value copies its ID into the key,
            // and null clears the key to empty. Salvar then writes that key, or DBNull for
            // optional keys.
            set
            {
                myCliente = value;
                if (value != null)
                    myOser_cust_fkey = myCliente.ID;
                else
                    myOser_cust_fkey = string.Empty;
            }
        }

        private string myOser_prod_fkey = string.Empty;
        public string Produto_ID => myOser_prod_fkey;
        private clsProduto myProduto = null;
        public clsProduto Produto
        {
            get
            {
                if (myProduto == null && !myOser_prod_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.ID = myOser_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.ID = myOser_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }
                return myProduto;
            }
            set
            {
                myProduto = value;
                if (value != null)
                    myOser_prod_fkey = myProduto.ID;
                else
                    myOser_prod_fkey = string.Empty;
            }
        }
        public string Produto_Terceiros_Descricao { get; set; } = string.Empty;
        private string myOser_site = string.Empty;
        public string Filial_ID => myOser_site;
        private clsFilial myFilial = null;
        /// <summary>
        /// Lazy branch lookup. Like Cliente, it tests only for the empty string, and Salvar always
        /// writes this key as given, with no DBNull substitution.
        /// </summary>
        public clsFilial Filial
        {
            get
            {
                if (myFilial == null && myOser_site != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFilial = new clsFilial(mySessao, myConexao);
                        myFilial.ID = myOser_site;
                        myFilial.Carregar();
                    }
                    else
                    {
                        myFilial = new clsFilial(mySessao, myConexao.String_Conexao);
                        myFilial.ID = myOser_site;
                        myFilial.Carregar();
                        myFilial.Conexao.Fechar();
                    }
                }
                return myFilial;
            }
            set
            {
                myFilial = value;
                if (value != null)
                    myOser_site = myFilial.ID;
                else
                    myOser_site = string.Empty;
            }
        }
        /// <summary>
        /// DateTime.MinValue stands for "not set" in the two dates below it. Salvar writes those as
        /// NULL, and _Carregar_Campos turns NULL back into MinValue. The opening date is always
        /// written and read as a real value.
        /// </summary>
        public DateTime Data_Hora_Abertura { get; set; } = DateTime.MinValue;
        public DateTime Data_Encerramento { get; set; } = DateTime.MinValue;
        public DateTime Data_Previsao_Atendimento { get; set; } = DateTime.MinValue;
        private string myOser_osti_fkey = string.Empty;
        public string Ordem_Servico_Tipo_ID => myOser_osti_fkey;
        private clsOrdem_Servico_Tipo myOrdem_Servico_Tipo = null;
        public clsOrdem_Servico_Tipo Ordem_Servico_Tipo
        {
            get
            {
                if (myOrdem_Servico_Tipo == null && !myOser_osti_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOrdem_Servico_Tipo = new clsOrdem_Servico_Tipo(mySessao, myConexao);
                        myOrdem_Servico_Tipo.ID = myOser_osti_fkey;
                        myOrdem_Servico_Tipo.Carregar();
                    }
                    else
                    {
                        myOrdem_Servico_Tipo = new clsOrdem_Servico_Tipo(mySessao, myConexao.String_Conexao);
                        myOrdem_Servico_Tipo.ID = myOser_osti_fkey;
                        myOrdem_Servico_Tipo.Carregar();
                        myOrdem_Servico_Tipo.Conexao.Fechar();
                    }
                }
                return myOrdem_Servico_Tipo;
            }
            set
            {
                myOrdem_Servico_Tipo = value;
                if (value != null)
                    myOser_osti_fkey = myOrdem_Servico_Tipo.ID;
                else
                    myOser_osti_fkey = string.Empty;
            }
        }
        private string myOser_osst_fkey = string.Empty;
        public string Ordem_Servico_Status_ID => myOser_osst_fkey;
        private clsOrdem_Servico_Status myOrdem_Servico_Status = null;
        /// <summary>
        /// Lazily loads the order status from myOser_osst_fkey. Like the type key, it is always
        /// sent to Salvar's parameter unchanged.
        /// </summary>
        public clsOrdem_Servico_Status Ordem_Servico_Status
        {
            get
            {
                if (myOrdem_Servico_Status == null && !myOser_osst_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOrdem_Servico_Status = new clsOrdem_Servico_Status(mySessao, myConexao);
                        myOrdem_Servico_Status.ID = myOser_osst_fkey;
                        myOrdem_Servico_Status.Carregar();
                    }
                    else
                    {
                        myOrdem_Servico_Status = new clsOrdem_Servico_Status(mySessao, myConexao.String_Conexao);
                        myOrdem_Servico_Status.ID = myOser_osst_fkey;
                        myOrdem_Servico_Status.Carregar();
                        myOrdem_Servico_Status.Conexao.Fechar();
                    }
                }
                return myOrdem_Servico_Status;
            }
            set
            {
                myOrdem_Servico_Status = value;
                if (value != null)
                    myOser_osst_fkey = myOrdem_Servico_Status.ID;
                else
                    myOser_osst_fkey = string.Empty;
            }
        }
        /// <summary>
        /// These customer and address fields are copies stored on the order row itself. Setting
        /// Cliente changes only the customer key, so these values must be filled separately.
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

        public double Produto_Quantidade { get; set; } = 0;
        public string Produto_Serie { get; set; } = string.Empty;
        public string Produto_Lote { get; set; } = string.Empty;
        public string Produto_Ref_Fornecedor { get; set; } = string.Empty;
        public bool Produto_Em_Garantia { get; set; } = false;
        public DateTime Produto_Data_Retirada { get; set; } = DateTime.MinValue;

        private string myOser_Empl_Fkey = string.Empty;
        public string Funcionario_Emitente_ID => myOser_Empl_Fkey;
        private clsFuncionario myFuncionario_Emitente = null;
        public clsFuncionario Funcionario_Emitente
        {
            get
            {
                if (myFuncionario_Emitente == null && !myOser_Empl_Fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFuncionario_Emitente = new clsFuncionario(mySessao, myConexao);
                        myFuncionario_Emitente.ID = myOser_Empl_Fkey;
                        myFuncionario_Emitente.Carregar();
                    }
                    else
                    {
                        myFuncionario_Emitente = new clsFuncionario(mySessao, myConexao.String_Conexao);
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
        private string myOser_responsavel_empl_fkey = string.Empty;
        public string Funcionario_Responsavel_ID => myOser_responsavel_empl_fkey;
        private clsFuncionario myFuncionario_Responsavel = null;
        /// <summary>
        /// Optional responsible employee. A blank key is saved as DBNull, and since DBNull reads
        /// back as an empty string, the getter then returns null.
        /// </summary>
        public clsFuncionario Funcionario_Responsavel
        {
            get
            {
                if (myFuncionario_Responsavel == null && !myOser_responsavel_empl_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFuncionario_Responsavel = new clsFuncionario(mySessao, myConexao);
                        myFuncionario_Responsavel.ID = myOser_responsavel_empl_fkey;
                        myFuncionario_Responsavel.Carregar();
                    }
                    else
                    {
                        myFuncionario_Responsavel = new clsFuncionario(mySessao, myConexao.String_Conexao);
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
        private string myOser_Tall_Fkey = string.Empty;
        public string Condicao_Pagamento_ID => myOser_Tall_Fkey;
        private clsCondicao_Pagamento myCondicao_Pagamento = null;
        public clsCondicao_Pagamento Condicao_Pagamento
        {
            get
            {
                if (myCondicao_Pagamento == null && !myOser_Tall_Fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCondicao_Pagamento = new clsCondicao_Pagamento(mySessao, myConexao);
                        myCondicao_Pagamento.ID = myOser_Tall_Fkey;
                        myCondicao_Pagamento.Carregar();
                    }
                    else
                    {
                        myCondicao_Pagamento = new clsCondicao_Pagamento(mySessao, myConexao.String_Conexao);
                        myCondicao_Pagamento.ID = myOser_Tall_Fkey;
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
                    myOser_Tall_Fkey = myCondicao_Pagamento.ID;
                else
                    myOser_Tall_Fkey = string.Empty;
            }
        }
        /// <summary>
        /// Saved as (int)Tipo_Frete. On load, a value that cannot be converted falls back to
        /// Sem_Frete, as handled in _Carregar_Campos.
        /// </summary>
        public eTipoFrete Tipo_Frete { get; set; } = eTipoFrete.Sem_Frete;
        public string Assunto { get; set; } = string.Empty;
        public string Sintoma { get; set; } = string.Empty;
        public string Solucao { get; set; } = string.Empty;
        public eCriticidade Criticidade { get; set; } = eCriticidade.Indefinido;
        private string myOser_ncon_fkey = string.Empty;
        public string Nao_Conformidade_ID => myOser_ncon_fkey;
        private clsNao_Conformidade myNao_Conformidade = null;
        /// <summary>
        /// Optional non-conformity link, loaded on first read. A blank key is written as DBNull.
        /// </summary>
        public clsNao_Conformidade Nao_Conformidade
        {
            get
            {
                if (myNao_Conformidade == null && !myOser_ncon_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myNao_Conformidade = new clsNao_Conformidade(mySessao, myConexao);
                        myNao_Conformidade.ID = myOser_ncon_fkey;
                        myNao_Conformidade.Carregar();
                    }
                    else
                    {
                        myNao_Conformidade = new clsNao_Conformidade(mySessao, myConexao.String_Conexao);
                        myNao_Conformidade.ID = myOser_ncon_fkey;
                        myNao_Conformidade.Carregar();
                        myNao_Conformidade.Conexao.Fechar();
                    }
                }
                return myNao_Conformidade;
            }
            set
            {
                myNao_Conformidade = value;
                if (value != null)
                    myOser_ncon_fkey = myNao_Conformidade.ID;
                else
                    myOser_ncon_fkey = string.Empty;
            }
        }
        private string myOser_cadef_id = string.Empty;
        public string Causa_Defeito_ID => myOser_cadef_id;
        private clsCausas_Defeito myCausa_Defeito = null;
        /// <summary>
        /// Optional defect cause, loaded lazily from the string key read out of oser_cadef_id. A
        /// blank key is written as DBNull.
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
        public double Total_Previsto { get; set; } = 0;
        public double Total_Real { get; set; } = 0;
        private string myOser_sell_fkey = string.Empty;
        public string Vendedor_ID => myOser_sell_fkey;
        private clsVendedor myVendedor = null;
        /// <summary>
        /// Optional salesperson, loaded on first read. A blank key is saved as DBNull.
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
        private string myOser_dept_fkey = string.Empty;
        public string Departamento_ID => myOser_dept_fkey;
        private clsDepartamento myDepartamento = null;
        /// <summary>
        /// Optional department, loaded on first read. A blank key is saved as DBNull.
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
        /// Holds the 16 extension slots. _Carregar_Campos replaces it with a new instance on every
        /// load, so a reference kept from before a load no longer reflects the order.
        /// </summary>
        public clsExtensao_Cadastral Extensao_Cadastral { get; set; } = new clsExtensao_Cadastral();

        /// <summary>
        /// The constructor that is used decides what myConexao is. The lazy getters and Salvar both
        /// depend on that connection and its state.
        /// </summary>
        public clsOrdem_Servico(clsSessao objSessao) : base(objSessao) { }
        public clsOrdem_Servico(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsOrdem_Servico(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Writes the order and its extension row inside one transaction. The main procedure runs
        /// first, because the extension procedure needs the order's ID. For example, a new order
        /// with ID = int.MinValue runs the insert procedure, takes its ID from the return value,
        /// and then writes its 16 extension slots.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objSP;
            // A new order gets a return parameter for the generated key, plus the Pkey and Numero.
            // Numero and Pkey are sent only on insert, so changing them later does not reach the
            // database through this method.
            if (ID == int.MinValue)
            {
                objSP = new Stored_Procedure("sp_clsOrdem_Servico_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                // A new GUID is created on each insert attempt, including one that was rolled back
                // earlier.
                Pkey = Guid.NewGuid().ToString();
                objSP.Adicionar_Parametro("@oser_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
                objSP.Adicionar_Parametro("@oser_docu_numb", SqlDbType.VarChar, Numero);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsOrdem_Servico_Salvar_Atualizar");
                // The update path identifies the row by ID only; every other column below is sent
                // on both paths.
                objSP.Adicionar_Parametro("@oser_id", SqlDbType.Int, ID);
            }
            objSP.Adicionar_Parametro("@oser_abertura", SqlDbType.DateTime, Data_Hora_Abertura);
            // Mirrors the MinValue-as-unset rule: an unset closing date is sent as DBNull, not as
            // DateTime.MinValue.
            if (Data_Encerramento != DateTime.MinValue)
                objSP.Adicionar_Parametro("@oser_encerramento", SqlDbType.DateTime, Data_Encerramento);
            else
                objSP.Adicionar_Parametro("@oser_encerramento", SqlDbType.DateTime, DBNull.Value);
            // These keys are sent exactly as held, even when empty. Only the keys wrapped in
            // IsNullOrWhiteSpace checks below are turned into DBNull.
            objSP.Adicionar_Parametro("@oser_empl_fkey", SqlDbType.Char, myOser_Empl_Fkey);
            objSP.Adicionar_Parametro("@oser_osti_fkey", SqlDbType.Char, myOser_osti_fkey);
            objSP.Adicionar_Parametro("@oser_osst_fkey", SqlDbType.Char, myOser_osst_fkey);
            objSP.Adicionar_Parametro("@oser_cust_fkey", SqlDbType.Char, myOser_cust_fkey);
            // An optional key: blank or whitespace becomes DBNull, otherwise the key string is
            // sent.
            if (!myOser_prod_fkey.IsNullOrWhiteSpace())
                objSP.Adicionar_Parametro("@oser_prod_fkey", SqlDbType.Char, myOser_prod_fkey);
            else
                objSP.Adicionar_Parametro("@oser_prod_fkey", SqlDbType.Char, DBNull.Value);
            objSP.Adicionar_Parametro("@oser_prod_seri_numb", SqlDbType.VarChar, Produto_Serie);
            objSP.Adicionar_Parametro("@oser_prod_lote", SqlDbType.VarChar, Produto_Lote);
            objSP.Adicionar_Parametro("@oser_atend_adrr", SqlDbType.VarChar, Endereco_Logradouro);
            objSP.Adicionar_Parametro("@oser_atend_numb", SqlDbType.VarChar, Endereco_Numero);
            objSP.Adicionar_Parametro("@oser_atend_comp", SqlDbType.VarChar, Endereco_Complemento);
            objSP.Adicionar_Parametro("@oser_atend_zip", SqlDbType.VarChar, Endereco_CEP);
            objSP.Adicionar_Parametro("@oser_atend_neib", SqlDbType.VarChar, Endereco_Bairro);
            objSP.Adicionar_Parametro("@oser_atend_city", SqlDbType.VarChar, Endereco_Cidade);
            objSP.Adicionar_Parametro("@oser_atend_stat", SqlDbType.VarChar, Endereco_UF);
            objSP.Adicionar_Parametro("@oser_atend_coun", SqlDbType.VarChar, Endereco_Pais);
            // Records the user held by the base class, myUsuario, as the author of this save, on
            // both insert and update.
            objSP.Adicionar_Parametro("@oser_cuse_fkey", SqlDbType.Char, myUsuario.ID);
            objSP.Adicionar_Parametro("@oser_diag_sintoma", SqlDbType.VarChar, Sintoma);
            objSP.Adicionar_Parametro("@oser_diag_solucao", SqlDbType.VarChar, Solucao);
            objSP.Adicionar_Parametro("@oser_valu", SqlDbType.Decimal, Total_Real);
            objSP.Adicionar_Parametro("@oser_atend_contato", SqlDbType.VarChar, Contato);
            if (!myOser_Tall_Fkey.IsNullOrWhiteSpace())
                objSP.Adicionar_Parametro("@oser_tall_fkey", SqlDbType.Char, myOser_Tall_Fkey);
            else
                objSP.Adicionar_Parametro("@oser_tall_fkey", SqlDbType.Char, DBNull.Value);
            if (Data_Previsao_Atendimento != DateTime.MinValue)
                objSP.Adicionar_Parametro("@oser_previsao_atendimento", SqlDbType.DateTime, Data_Previsao_Atendimento);
            else
                objSP.Adicionar_Parametro("@oser_previsao_atendimento", SqlDbType.DateTime, DBNull.Value);
            objSP.Adicionar_Parametro("@oser_garantia", SqlDbType.Bit, Produto_Em_Garantia);
            objSP.Adicionar_Parametro("@oser_cust_desc", SqlDbType.VarChar, Cliente_Razao_Social);
            objSP.Adicionar_Parametro("@oser_cust_alia", SqlDbType.VarChar, Cliente_Fantasia);
            objSP.Adicionar_Parametro("@oser_cust_docu_01", SqlDbType.VarChar, Cliente_CPF_CNPJ);
            objSP.Adicionar_Parametro("@oser_assunto", SqlDbType.VarChar, Assunto);
            objSP.Adicionar_Parametro("@oser_solicitante", SqlDbType.VarChar, Solicitante);
            objSP.Adicionar_Parametro("@oser_email", SqlDbType.VarChar, Cliente_Email);
            objSP.Adicionar_Parametro("@oser_telefone", SqlDbType.VarChar, Cliente_Telefone);
            objSP.Adicionar_Parametro("@oser_valu_previsto", SqlDbType.Decimal, Total_Previsto);
            if (Produto_Data_Retirada != DateTime.MinValue)
                objSP.Adicionar_Parametro("@oser_data_retirada", SqlDbType.DateTime, Produto_Data_Retirada);
            else
                objSP.Adicionar_Parametro("@oser_data_retirada", SqlDbType.DateTime, DBNull.Value);
            if (!myOser_responsavel_empl_fkey.IsNullOrWhiteSpace())
                objSP.Adicionar_Parametro("@oser_responsavel_empl_Fkey", SqlDbType.Char, myOser_responsavel_empl_fkey);
            else
                objSP.Adicionar_Parametro("@oser_responsavel_empl_Fkey", SqlDbType.Char, DBNull.Value);
            objSP.Adicionar_Parametro("@oser_site", SqlDbType.Char, myOser_site);
            objSP.Adicionar_Parametro("@oser_prod_qtde", SqlDbType.Decimal, Produto_Quantidade);
            // Enum values are sent as their integers, for example Sem_Frete as 9 and Critico as 1,
            // in TinyInt parameters.
            objSP.Adicionar_Parametro("@oser_frete", SqlDbType.TinyInt, (int)Tipo_Frete);
            objSP.Adicionar_Parametro("@oser_pedido_cliente", SqlDbType.VarChar, Pedido_Cliente);
            objSP.Adicionar_Parametro("@oser_criticidade", SqlDbType.TinyInt, (int)Criticidade);
            if (!myOser_ncon_fkey.IsNullOrWhiteSpace())
                objSP.Adicionar_Parametro("@oser_ncon_fkey", SqlDbType.Char, myOser_ncon_fkey);
            else
                objSP.Adicionar_Parametro("@oser_ncon_fkey", SqlDbType.Char, DBNull.Value);
            if (!myOser_cadef_id.IsNullOrWhiteSpace())
                objSP.Adicionar_Parametro("@oser_cadef_id", SqlDbType.Int, myOser_cadef_id);
            else
                objSP.Adicionar_Parametro("@oser_cadef_id", SqlDbType.Int, DBNull.Value);
            objSP.Adicionar_Parametro("@oser_ponto_referencia", SqlDbType.VarChar, Ponto_Referencia);
            objSP.Adicionar_Parametro("@oser_prod_desc", SqlDbType.VarChar, Produto_Terceiros_Descricao);
            objSP.Adicionar_Parametro("@oser_referencia_fornecedor", SqlDbType.VarChar, Produto_Ref_Fornecedor);
            objSP.Adicionar_Parametro("@oser_celular", SqlDbType.VarChar, Cliente_Celular);
            if (!myOser_sell_fkey.IsNullOrWhiteSpace())
                objSP.Adicionar_Parametro("@oser_sell_fkey", SqlDbType.Char, myOser_sell_fkey);
            else
                objSP.Adicionar_Parametro("@oser_sell_fkey", SqlDbType.Char, DBNull.Value);
            if (!myOser_dept_fkey.IsNullOrWhiteSpace())
                objSP.Adicionar_Parametro("@oser_dept_fkey", SqlDbType.Char, myOser_dept_fkey);
            else
                objSP.Adicionar_Parametro("@oser_dept_fkey", SqlDbType.Char, DBNull.Value);
            // Taken before any step that can change ID, so the catch block knows whether this call
            // was an insert.
            bool bInserir = ID == int.MinValue;
            try
            {
                // Both procedure calls share this transaction, so a failure in the extension write
                // also undoes the main insert or update.
                myConexao.Transacao_Begin();
                myConexao.Executar_Stored_Procedure(objSP);
                // The ID is set from the return value inside the transaction, before the extension
                // call, because the extension procedure needs the key of a row that was just
                // inserted. If a later step fails, the catch resets ID after the rollback.
                if (ID == int.MinValue)
                {
                    ID = Convert.ToInt32(objSP.Retorno_Valor);
                }
                // Reuses objSP for the extension procedure. After this point, objSP no longer
                // holds the main procedure's return value.
                objSP = new Stored_Procedure("sp_clsOrdem_Servico_Salvar_Inserir_Extensao");
                objSP.Adicionar_Parametro("osext_oser_id", SqlDbType.Int, ID);
                // Adds four parameters per slot. For ii = 3 the names are osext_varchar_03,
                // osext_datetime_03, osext_numeric_03 and osext_bit_03. With 16 slots that makes
                // 64 parameters, plus the order ID.
                for (int ii = 1; ii <= cntMaxExtensaoCadastral; ii++)
                {
                    objSP.Adicionar_Parametro(string.Format("osext_varchar_{0:00}", ii), SqlDbType.Char, Extensao_Cadastral.CALTARIX_Pegar_Valor_Texto(ii));
                    // An extension date left at DateTime.MinValue is sent as DBNull, matching how
                    // _Carregar_Campos reads NULL back as MinValue.
                    if (Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(ii) != DateTime.MinValue)
                        objSP.Adicionar_Parametro(string.Format("osext_datetime_{0:00}", ii), SqlDbType.DateTime, Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(ii));
                    else
                        objSP.Adicionar_Parametro(string.Format("osext_datetime_{0:00}", ii), SqlDbType.DateTime, DBNull.Value);
                    objSP.Adicionar_Parametro(string.Format("osext_numeric_{0:00}", ii), SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Numerico(ii));
                    objSP.Adicionar_Parametro(string.Format("osext_bit_{0:00}", ii), SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Booleano(ii));
                }
                myConexao.Executar_Stored_Procedure(objSP);
                // Reached only when both procedures succeeded.
                myConexao.Transacao_Commit(false);
            }
            catch (Exception ex)
            {
                // Undoes both writes. After an insert, the ID that was set inside the transaction
                // is then put back to int.MinValue, so a retry inserts again.
                myConexao.Transacao_Rollback();
                if (bInserir) ID = int.MinValue;
                // Every failure is passed through Erros.Traduzir_Erro before it reaches the
                // caller.
                throw Erros.Traduzir_Erro(ex);
            }
            if (ID == int.MinValue)
            {
                ID = Convert.ToInt32(objSP.Retorno_Valor);
                myCarregado = true;
            }
        }
        /// <summary>
        /// Fills every field from the first row of the first table. It expects the order columns
        /// and the 16 sets of extension columns in that one row. Database NULLs become the class's
        /// sentinels: DateTime.MinValue, an empty string, 0 or false.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Marks the object as loaded before any column is read, so the flag is already true if
            // a later conversion throws.
            myCarregado = true;
            // Only the first row is used. Carregar calls this only when at least one row came
            // back.
            DataRow row = dsQry.Tables[0].Rows[0];
            ID = Convert.ToInt32(row["oser_id"]);
            Pkey = row["oser_pkey"].ToString();
            Numero = row["oser_docu_numb"].ToString();
            // DBNull.Value.ToString() returns an empty string, so a NULL foreign key loads as
            // empty and the lazy getter then skips its load.
            myOser_cust_fkey = row["oser_cust_fkey"].ToString();
            // Each cached related object is cleared next to its key, so the next read reloads it
            // for the key just read instead of returning an object loaded for an earlier key.
            myCliente = null;
            myProduto = null;
            // A NULL or empty product key becomes string.Empty either way.
            if (!string.IsNullOrEmpty(row["oser_prod_fkey"].ToString()))
                myOser_prod_fkey = row["oser_prod_fkey"].ToString();
            else
                myOser_prod_fkey = string.Empty;
            myOser_site = row["oser_site"].ToString();
            myFilial = null;
            // Read with no NULL check, so a NULL opening date makes Convert.ToDateTime throw out
            // of this method.
            Data_Hora_Abertura = Convert.ToDateTime(row["oser_abertura"]);
            // The nullable dates read NULL back as DateTime.MinValue, which Salvar turns into NULL
            // again.
            if (!(row["oser_encerramento"].Equals(DBNull.Value)))
                Data_Encerramento = Convert.ToDateTime(row["oser_encerramento"]);
            else
                Data_Encerramento = DateTime.MinValue;
            if (!(row["oser_previsao_atendimento"].Equals(DBNull.Value)))
                Data_Previsao_Atendimento = Convert.ToDateTime(row["oser_previsao_atendimento"]);
            else
                Data_Previsao_Atendimento = DateTime.MinValue;
            myOser_osst_fkey = row["oser_osst_fkey"].ToString();
            myOrdem_Servico_Status = null;
            myOser_osti_fkey = row["oser_osti_fkey"].ToString();
            myOrdem_Servico_Tipo = null;
            Cliente_Razao_Social = row["oser_cust_desc"].ToString();
            Cliente_Fantasia = row["oser_cust_alia"].ToString();
            Cliente_CPF_CNPJ = row["oser_cust_docu_01"].ToString();
            Endereco_Logradouro = row["oser_atend_adrr"].ToString();
            Endereco_Numero = row["oser_atend_numb"].ToString();
            Endereco_Complemento = row["oser_atend_comp"].ToString();
            Endereco_CEP = row["oser_atend_zip"].ToString();
            Endereco_Bairro = row["oser_atend_neib"].ToString();
            Endereco_Cidade = row["oser_atend_city"].ToString();
            Endereco_UF = row["oser_atend_stat"].ToString();
            Endereco_Pais = row["oser_atend_coun"].ToString();
            Cliente_Email = row["oser_email"].ToString();
            Cliente_Telefone = row["oser_telefone"].ToString();
            Cliente_Celular = row["oser_celular"].ToString();
            Solicitante = row["oser_solicitante"].ToString();
            Contato = row["oser_atend_contato"].ToString();
            Pedido_Cliente = row["oser_pedido_cliente"].ToString();
            Ponto_Referencia = row["oser_ponto_referencia"].ToString();
            Produto_Terceiros_Descricao = row["oser_prod_desc"].ToString();
            Produto_Quantidade = Convert.ToDouble(row["oser_prod_qtde"]);
            // Column lookup by name in a DataRow ignores case, so these mixed-case names match the
            // columns.
            Produto_Serie = row["Oser_Prod_Seri_Numb"].ToString();
            Produto_Lote = row["Oser_Prod_Lote"].ToString();
            Produto_Ref_Fornecedor = row["oser_referencia_fornecedor"].ToString();
            // Convert.ToBoolean accepts a bit column's bool value; a NULL here throws.
            Produto_Em_Garantia = Convert.ToBoolean(row["Oser_Garantia"]);
            if (!(row["oser_data_retirada"].Equals(DBNull.Value)))
                Produto_Data_Retirada = Convert.ToDateTime(row["oser_data_retirada"]);
            else
                Produto_Data_Retirada = DateTime.MinValue;
            myOser_Empl_Fkey = row["oser_empl_fkey"].ToString();
            myFuncionario_Emitente = null;
            myOser_responsavel_empl_fkey = row["oser_responsavel_empl_fkey"].ToString();
            myFuncionario_Responsavel = null;
            myOser_Tall_Fkey = row["oser_tall_fkey"].ToString();
            myCondicao_Pagamento = null;

            // Inserir esse try-catch para caso o valor seja nulo ou invalido, força o valor padrão.
            try
            {
                // Convert.ToInt32 throws on DBNull or on a value that cannot be converted, and the
                // catch then sets Sem_Frete. An integer that has no enum member, such as 5, does
                // not throw and is kept as (eTipoFrete)5.
                Tipo_Frete = (eTipoFrete)Convert.ToInt32(row["oser_frete"]);
            }
            catch
            {
                Tipo_Frete = eTipoFrete.Sem_Frete;
            }

            Assunto = row["Oser_Assunto"].ToString();
            Sintoma = row["oser_diag_sintoma"].ToString();
            Solucao = row["oser_diag_solucao"].ToString();
            // The value is read as Int64, then narrowed to int before the enum cast. There is no
            // fallback here, so a NULL column throws.
            Criticidade = (eCriticidade)(int)Convert.ToInt64(row["oser_criticidade"]);
            myOser_ncon_fkey = row["oser_ncon_fkey"].ToString();
            myNao_Conformidade = null;
            myOser_cadef_id = row["oser_cadef_id"].ToString();
            myCausa_Defeito = null;
            Total_Real = Convert.ToDouble(row["oser_valu"]);
            Total_Previsto = Convert.ToDouble(row["oser_valu_previsto"]);
            myOser_sell_fkey = row["oser_sell_fkey"].ToString();
            myVendedor = null;
            myOser_dept_fkey = row["oser_dept_fkey"].ToString();
            myDepartamento = null;
            // A new container is made, so no slot keeps a value from an earlier load.
            Extensao_Cadastral = new clsExtensao_Cadastral();
            for (int ii = 1; ii <= cntMaxExtensaoCadastral; ii++)
            {
                // Text slots are trimmed at both ends, so surrounding spaces in the stored value
                // are dropped.
                Extensao_Cadastral.CALTARIX_Setar_Valor_Texto(ii, dsQry.Tables[0].Rows[0][string.Format("osext_varchar_{0:00}", ii)].ToString().Trim());

                if (!(dsQry.Tables[0].Rows[0][string.Format("osext_datetime_{0:00}", ii)].Equals(DBNull.Value)))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(ii, Convert.ToDateTime(dsQry.Tables[0].Rows[0][string.Format("osext_datetime_{0:00}", ii)]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(ii, DateTime.MinValue);
                // A NULL numeric slot becomes 0 and a NULL bit slot becomes false. The same slot
                // values are read back by the CALTARIX_Pegar_Valor getters in Salvar.
                if (!(dsQry.Tables[0].Rows[0][string.Format("osext_numeric_{0:00}", ii)].Equals(DBNull.Value)))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(ii, Convert.ToDouble(dsQry.Tables[0].Rows[0][string.Format("osext_numeric_{0:00}", ii)]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(ii, 0);
                if (!(dsQry.Tables[0].Rows[0][string.Format("osext_bit_{0:00}", ii)].Equals(DBNull.Value)))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(ii, Convert.ToBoolean(dsQry.Tables[0].Rows[0][string.Format("osext_bit_{0:00}", ii)]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(ii, false);
            }
        }
        /// <summary>
        /// Returns true when a row was found and loaded. It returns false when the procedure
        /// returned no rows, and then leaves every field as it was.
        /// </summary>
        public bool Carregar()
        {
            // At least one identifier must be present. ID = int.MinValue together with a blank
            // Pkey throws a translated CampoNaoPreenchido_Exception.
            if (Pkey.IsNullOrWhiteSpace() && ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID ou Pkey"));
            }

            Stored_Procedure objSP;

            // A non-negative ID, including 0, loads by ID. Any negative ID, such as the
            // int.MinValue of a new object, loads by Pkey. For example, ID = int.MinValue with a
            // GUID in Pkey takes the second procedure.
            if (ID >= 0)
            {
                objSP = new Stored_Procedure("sp_clsOrdem_Servico_Carregar_ID");
                objSP.Adicionar_Parametro("@oser_id", SqlDbType.Int, ID);
            }
            else
            {
                objSP = new Stored_Procedure("sp_EVRANO_clsOrdem_Servico_Carregar_ID");
                objSP.Adicionar_Parametro("@ID", SqlDbType.Char, Pkey);
            }

            try
            {
                // Load errors are translated through Erros.Traduzir_Erro, the same way as in
                // Salvar.
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Tabela);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // Zero rows means not found: the fields are left untouched, and the method returns
            // false below.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bReturn = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed only after the row count has been read and the fields filled
            // from it.
            objSP.Retorno_DataSet.Dispose();
            return bReturn;
        }
    }
}
