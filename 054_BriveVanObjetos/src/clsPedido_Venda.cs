/*
 * Maps one sales-order row to an object. Salvar writes it through an insert or an update stored
 * procedure, Carregar and Carregar_Por_Codigo read one row into the properties through
 * _Carregar_Campos, and Excluir deletes it. Related records (customer, carrier, seller, branch,
 * movement type, fiscal series, payment condition, cash-flow account, freight type and
 * last-modifying user) are held as key strings, and their property getters load them on first
 * read. Every load path clears the cached related objects so the next read reloads them from the
 * new keys. Alterar_Transportadora and Pegar_Resumo_NCM act on an order already stored and need
 * Pkey set first.
 */
using System;
using System.Data;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// ID equal to int.MinValue marks an order that has never been inserted. Salvar uses it to
    /// choose insert over update and sets ID from the procedure's return value after a successful
    /// insert.
    /// </summary>
    public class clsPedido_Venda : ClasseBase
    {
        #region Propriedades
        #region Missing Association Instances
        /// <summary>
        /// Returns the raw customer key without loading anything. It stays empty until it is set
        /// through the Cliente setter or filled by _Carregar_Campos.
        /// </summary>
        public string Cliente_ID { get { return mySelo_cust_fkey; } }
        private string mySelo_cust_fkey = String.Empty;
        
        private clsCliente myCliente = null;
        /// <summary>
        /// Loads the customer lazily on the first read and caches it until the setter or
        /// _Carregar_Campos replaces it. This getter compares the key with String.Empty, while the
        /// other association getters use IsNullOrWhiteSpace. A key made only of spaces therefore
        /// still starts a load here.
        /// </summary>
        public clsCliente Cliente
        {
            get
            {
                if (myCliente == null && mySelo_cust_fkey != String.Empty)
                {
                    // When the order's connection is open, the customer is loaded on that same
                    // connection. Otherwise the customer is built from the connection string, so
                    // it uses a connection of its own, and that connection is closed right after
                    // Carregar.
                    if (this.myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        this.myCliente = new clsCliente(this.mySessao, this.myConexao);
                        this.myCliente.ID = mySelo_cust_fkey;
                        this.myCliente.Carregar();
                    }
                    else
                    {
                        this.myCliente = new clsCliente(this.mySessao, this.myConexao.String_Conexao);
                        this.myCliente.ID = mySelo_cust_fkey;
                        this.myCliente.Carregar();
                        // Only the customer's own connection is closed here; the order's
                        // connection keeps its state.
                        this.myCliente.Conexao.Fechar();
                    }
                    
                }
                return myCliente;
            }
            set
            {
                // Keeps the key in step with the object. A non-null value copies its ID into the
                // key that Salvar sends, and null clears the key so the getter has nothing to
                // load.
                myCliente = value;
                if (value != null)
                    mySelo_cust_fkey = this.myCliente.ID;
                else
                    mySelo_cust_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Carrier key. Salvar sends it as DBNull when it is blank, and Alterar_Transportadora does
        /// not change it.
        /// </summary>
        private string mySelo_carr_fkey = String.Empty;

        private clsTransportadora myTransportadora = null;
        /// <summary>
        /// Same lazy pattern as Cliente: it loads by ID on the first read when the key is not blank
        /// and reuses the order's connection only while that connection is open.
        /// </summary>
        public clsTransportadora Transportadora
        {
            get
            {
                if (myTransportadora == null && !mySelo_carr_fkey.IsNullOrWhiteSpace())
                {
                    if (this.myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        this.myTransportadora = new clsTransportadora(this.mySessao, this.myConexao);
                        this.myTransportadora.ID = mySelo_carr_fkey;
                        this.myTransportadora.Carregar();
                    }
                    else
                    {
                        this.myTransportadora = new clsTransportadora(this.mySessao, this.myConexao.String_Conexao);
                        this.myTransportadora.ID = mySelo_carr_fkey;
                        this.myTransportadora.Carregar();
                        this.myTransportadora.Conexao.Fechar();
                    }
                    
                }
                return myTransportadora;
            }
            set
            {
                myTransportadora = value;
                if (value != null)
                    mySelo_carr_fkey = this.myTransportadora.ID;
                else
                    mySelo_carr_fkey = string.Empty;
            }
        }

        private string mySelo_Sell_Fkey = String.Empty;
        
        private clsVendedor myVendedor_1 = null;
        /// <summary>
        /// Loads the seller named by the key on the first read. The setter copies the seller's ID
        /// into the key, or clears the key when given null.
        /// </summary>
        public clsVendedor Vendedor_1
        {
            get
            {
                if (myVendedor_1 == null && !mySelo_Sell_Fkey.IsNullOrWhiteSpace())
                {
                    if (this.myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        this.myVendedor_1 = new clsVendedor(this.mySessao, this.myConexao);
                        this.myVendedor_1.ID = mySelo_Sell_Fkey;
                        this.myVendedor_1.Carregar();
                    }
                    else
                    {
                        this.myVendedor_1 = new clsVendedor(this.mySessao, this.myConexao.String_Conexao);
                        this.myVendedor_1.ID = mySelo_Sell_Fkey;
                        this.myVendedor_1.Carregar();
                        this.myVendedor_1.Conexao.Fechar();
                    }
                    
                }
                return myVendedor_1;
            }
            set
            {
                myVendedor_1 = value;
                if (value != null)
                    mySelo_Sell_Fkey = this.myVendedor_1.ID;
                else
                    mySelo_Sell_Fkey = string.Empty;
            }
        }
        
        private string mySelo_Site = String.Empty;
        
        private clsFilial myFilial = null;
        /// <summary>
        /// Loads the branch lazily by ID on the first read. The setter keeps mySelo_Site equal to
        /// the assigned branch's ID, or empty for null.
        /// </summary>
        public clsFilial Filial
        {
            get
            {
                if (myFilial == null && !mySelo_Site.IsNullOrWhiteSpace())
                {
                    if (this.myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        this.myFilial = new clsFilial(this.mySessao, this.myConexao);
                        this.myFilial.ID = mySelo_Site;
                        this.myFilial.Carregar();
                    }
                    else
                    {
                        this.myFilial = new clsFilial(this.mySessao, this.myConexao.String_Conexao);
                        this.myFilial.ID = mySelo_Site;
                        this.myFilial.Carregar();
                        this.myFilial.Conexao.Fechar();
                    }
                    
                }
                return myFilial;
            }
            set
            {
                myFilial = value;
                if (value != null)
                    mySelo_Site = this.myFilial.ID;
                else
                    mySelo_Site = string.Empty;
            }
        }
        public string Tipo_Movimento_ID { get { return mySelo_Moty_Fkey; } }
        private string mySelo_Moty_Fkey = String.Empty;
        
        private clsTipo_Movimento myTipo_Movimento = null;
        /// <summary>
        /// Unlike the other associations, this one is keyed on the related object's Pkey, both when
        /// loading and in the setter.
        /// </summary>
        public clsTipo_Movimento Tipo_Movimento
        {
            get
            {
                if (myTipo_Movimento == null && !mySelo_Moty_Fkey.IsNullOrWhiteSpace())
                {
                    if (this.myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        this.myTipo_Movimento = new clsTipo_Movimento(this.mySessao, this.myConexao);
                        this.myTipo_Movimento.Pkey = mySelo_Moty_Fkey;
                        this.myTipo_Movimento.Carregar();
                    }
                    else
                    {
                        this.myTipo_Movimento = new clsTipo_Movimento(this.mySessao, this.myConexao.String_Conexao);
                        this.myTipo_Movimento.Pkey = mySelo_Moty_Fkey;
                        this.myTipo_Movimento.Carregar();
                        this.myTipo_Movimento.Conexao.Fechar();
                    }
                    
                }
                return myTipo_Movimento;
            }
            set
            {
                myTipo_Movimento = value;
                if (value != null)
                    mySelo_Moty_Fkey = this.myTipo_Movimento.Pkey;
                else
                    mySelo_Moty_Fkey = string.Empty;
            }
        }

        /// <summary>
        /// Raw key of the last-modifying user. Only _Carregar_Campos fills it, and Salvar never
        /// sends it back.
        /// </summary>
        public string Usuario_Ultima_Alteracao_ID { get { return mySelo_cuse_fkey; } }
        private string mySelo_cuse_fkey = String.Empty;
        
        private clsUsuario myUsuario_Ultima_Alteracao = null;
        public clsUsuario Usuario_Ultima_Alteracao
        {
            get
            {
                if (myUsuario_Ultima_Alteracao == null && !mySelo_cuse_fkey.IsNullOrWhiteSpace())
                {
                    if (this.myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        this.myUsuario_Ultima_Alteracao = new clsUsuario(this.mySessao, this.myConexao);
                        this.myUsuario_Ultima_Alteracao.ID = mySelo_cuse_fkey;
                        this.myUsuario_Ultima_Alteracao.Carregar();
                    }
                    else
                    {
                        this.myUsuario_Ultima_Alteracao = new clsUsuario(this.mySessao, this.myConexao.String_Conexao);
                        this.myUsuario_Ultima_Alteracao.ID = mySelo_cuse_fkey;
                        this.myUsuario_Ultima_Alteracao.Carregar();
                        this.myUsuario_Ultima_Alteracao.Conexao.Fechar();
                    }
                }
                return myUsuario_Ultima_Alteracao;
            }
        }
        
        public string Serie_Fiscal_ID { get { return mySelo_seri; } }
        private string mySelo_seri = String.Empty;
        
        private clsSerie_Fiscal mySerie_Fiscal = null;
        /// <summary>
        /// Loads the fiscal series lazily by ID. Its key is always sent by Salvar, even when empty.
        /// </summary>
        public clsSerie_Fiscal Serie_Fiscal
        {
            get
            {
                if (mySerie_Fiscal == null && !mySelo_seri.IsNullOrWhiteSpace())
                {
                    if (this.myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        this.mySerie_Fiscal = new clsSerie_Fiscal(this.mySessao, this.myConexao);
                        this.mySerie_Fiscal.ID = mySelo_seri;
                        this.mySerie_Fiscal.Carregar();
                    }
                    else
                    {
                        this.mySerie_Fiscal = new clsSerie_Fiscal(this.mySessao, this.myConexao.String_Conexao);
                        this.mySerie_Fiscal.ID = mySelo_seri;
                        this.mySerie_Fiscal.Carregar();
                        this.mySerie_Fiscal.Conexao.Fechar();
                    }
                }
                return mySerie_Fiscal;
            }
            set
            {
                mySerie_Fiscal = value;
                if (value != null)
                    mySelo_seri = this.mySerie_Fiscal.ID;
                else
                    mySelo_seri = string.Empty;
            }
        }
        
        /// <summary>
        /// Payment-condition key. It is optional in Salvar, which sends DBNull when the key is
        /// blank.
        /// </summary>
        public string Condicao_Pagamento_ID { get { return mySelo_tall_fkey; } }
        private string mySelo_tall_fkey = String.Empty;
        
        private clsCondicao_Pagamento myCondicao_Pagamento = null;
        public clsCondicao_Pagamento Condicao_Pagamento
        {
            get
            {
                if (myCondicao_Pagamento == null && !mySelo_tall_fkey.IsNullOrWhiteSpace())
                {
                    if (this.myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        this.myCondicao_Pagamento = new clsCondicao_Pagamento(this.mySessao, this.myConexao);
                        this.myCondicao_Pagamento.ID = mySelo_tall_fkey;
                        this.myCondicao_Pagamento.Carregar();
                    }
                    else
                    {
                        this.myCondicao_Pagamento = new clsCondicao_Pagamento(this.mySessao, this.myConexao.String_Conexao);
                        this.myCondicao_Pagamento.ID = mySelo_tall_fkey;
                        this.myCondicao_Pagamento.Carregar();
                        this.myCondicao_Pagamento.Conexao.Fechar();
                    }
                    
                }
                return myCondicao_Pagamento;
            }
            set
            {
                myCondicao_Pagamento = value;
                if (value != null)
                    mySelo_tall_fkey = this.myCondicao_Pagamento.ID;
                else
                    mySelo_tall_fkey = string.Empty;
            }
        }
        
        /// <summary>
        /// Cash-flow account key. It is optional in Salvar, which sends DBNull when the key is
        /// blank.
        /// </summary>
        public string Conta_Fluxo_Caixa_ID { get { return mySelo_cafl_fkey; } }
        private string mySelo_cafl_fkey = String.Empty;
        
        private clsConta_Fluxo_Caixa myConta_Fluxo_Caixa = null;
        public clsConta_Fluxo_Caixa Conta_Fluxo_Caixa
        {
            get
            {
                if (myConta_Fluxo_Caixa == null && !mySelo_cafl_fkey.IsNullOrWhiteSpace())
                {
                    if (this.myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        this.myConta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(this.mySessao, this.myConexao);
                        this.myConta_Fluxo_Caixa.ID = mySelo_cafl_fkey;
                        this.myConta_Fluxo_Caixa.Carregar();
                    }
                    else
                    {
                        this.myConta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(this.mySessao, this.myConexao.String_Conexao);
                        this.myConta_Fluxo_Caixa.ID = mySelo_cafl_fkey;
                        this.myConta_Fluxo_Caixa.Carregar();
                        this.myConta_Fluxo_Caixa.Conexao.Fechar();
                    }
                    
                }
                return myConta_Fluxo_Caixa;
            }
            set
            {
                myConta_Fluxo_Caixa = value;
                if (value != null)
                    mySelo_cafl_fkey = this.myConta_Fluxo_Caixa.ID;
                else
                    mySelo_cafl_fkey = string.Empty;
            }
        }
        
        /// <summary>
        /// The freight type is keyed by its code (Sigla), not by an ID, and is loaded through
        /// Carregar_Por_Sigla. Salvar sends the code as it is, even when empty.
        /// </summary>
        public string SPED_Tipo_Frete_Sigla { get { return mySelo_carr_paid; } }
        private string mySelo_carr_paid = String.Empty;
        
        private BriveVan.Objetos.SPED.clsSPED_Tipo_Frete mySPED_Tipo_Frete = null;
        public BriveVan.Objetos.SPED.clsSPED_Tipo_Frete SPED_Tipo_Frete
        {
            get
            {
                if (mySPED_Tipo_Frete == null && !mySelo_carr_paid.IsNullOrWhiteSpace())
                {
                    if (this.myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        this.mySPED_Tipo_Frete = new BriveVan.Objetos.SPED.clsSPED_Tipo_Frete(this.mySessao, this.myConexao);
                        this.mySPED_Tipo_Frete.Sigla = mySelo_carr_paid;
                        this.mySPED_Tipo_Frete.Carregar_Por_Sigla();
                    }
                    else
                    {
                        this.mySPED_Tipo_Frete = new BriveVan.Objetos.SPED.clsSPED_Tipo_Frete(this.mySessao, this.myConexao.String_Conexao);
                        this.mySPED_Tipo_Frete.Sigla = mySelo_carr_paid;
                        this.mySPED_Tipo_Frete.Carregar_Por_Sigla();
                        this.mySPED_Tipo_Frete.Conexao.Fechar();
                    }
                }
                return mySPED_Tipo_Frete;
            }
            set
            {
                mySPED_Tipo_Frete = value;
                if (value != null)
                    mySelo_carr_paid = this.mySPED_Tipo_Frete.Sigla;
                else
                    mySelo_carr_paid = string.Empty;
            }
        }

        /// <summary>
        /// Plain pass-through to mySelo_poped_id, with no lazy load. Salvar does not send it, and
        /// _Carregar_Campos overwrites it only when the column is not empty.
        /// </summary>
        public string Selo_Poped_ID
        {
            get
            {
                return mySelo_poped_id;
            }
            set
            {
                mySelo_poped_id = value;
            }
        }

        #endregion

        /// <summary>
        /// int.MinValue is the not-yet-inserted value that both Salvar and Carregar check.
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        /// <summary>
        /// GUID text that Salvar generates on insert. Carregar, Excluir, Alterar_Transportadora and
        /// Pegar_Resumo_NCM pass it to Guid.Parse, so any non-empty value must be a valid GUID
        /// string.
        /// </summary>
        public string Pkey { get; set; } = String.Empty;
        /// <summary>
        /// Order number. It is sent only on insert and is the lookup key for Carregar_Por_Codigo.
        /// </summary>
        public string Numero { get; set; } = String.Empty;
        public DateTime Emissao { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Sent through a Float parameter, as is Valor_IPI; the accessory-expense, freight and
        /// insurance values below go through Money parameters.
        /// </summary>
        public double Valor_Total { get; set; } = 0;


        public string Observacoes { get; set; } = String.Empty;
        public string Observacoes_Internas { get; set; } = String.Empty;
        public string Selo_Certificado { get; set; } = String.Empty;
        public string Prazo_Entrega { get; set; } = String.Empty;
        
        public double Valor_IPI { get; set; } = 0; 
        public double Valor_Despesas_Acessorias { get; set; } = 0; 
        public double Valor_Frete { get; set; } = 0; 
        public double Valor_Seguro { get; set; } = 0; 

        public string Transporte_Veiculo_Placa { get; set; } = String.Empty; 
        public string Transporte_Veiculo_Placa_UF { get; set; } = String.Empty; 
        public string Transportadora_Endereco_Logradouro { get; set; } = String.Empty; 
        public string Transportadora_Endereco_Numero { get; set; } = String.Empty; 
        public string Transportadora_Endereco_Compplemento { get; set; } = String.Empty; 
        public string Transportadora_Endereco_CEP { get; set; } = String.Empty; 
        public string Transportadora_Endereco_Bairro { get; set; } = String.Empty; 
        public string Transportadora_Endereco_Cidade { get; set; } = String.Empty; 
        public string Transportadora_Endereco_UF { get; set; } = String.Empty; 
        public string Transportadora_Endereco_CPF_CNPJ { get; set; } = String.Empty; 
        public string Transportadora_Endereco_IE { get; set; } = String.Empty; 
        public string Entrega_Endereco_Logradouro { get; set; } = String.Empty; 
        public string Entrega_Endereco_Numero { get; set; } = String.Empty; 
        public string Entrega_Endereco_Compplemento { get; set; } = String.Empty; 
        public string Entrega_Endereco_CEP { get; set; } = String.Empty; 
        public string Entrega_Endereco_Bairro { get; set; } = String.Empty; 
        public string Entrega_Endereco_Cidade { get; set; } = String.Empty; 
        public string Entrega_Endereco_UF { get; set; } = String.Empty; 
        public string Entrega_Endereco_Pais { get; set; } = String.Empty;

        private string mySelo_poped_id = String.Empty;
        #endregion

        #region Construtores
        /// <summary>
        /// The three constructors hand the session, and either nothing, a connection string or an
        /// existing connection, unchanged to ClasseBase. An open shared connection is what the
        /// association getters reuse.
        /// </summary>
        public clsPedido_Venda(BriveVan.Objetos.clsSessao objSessao) : base(objSessao) { }
        public clsPedido_Venda(BriveVan.Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsPedido_Venda(BriveVan.Objetos.clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Metodos Basicos CRUD
        /// <summary>
        /// Builds one stored-procedure call that carries a parameter for every column. Columns this
        /// object does not model are always sent as fixed defaults such as empty strings, zeros,
        /// false or DBNull.
        /// </summary>
        public void Salvar()
        {
            EVRANO.Stored_Procedure sp;

            // Insert path. A fresh GUID becomes Pkey before the call. If the call throws, Pkey has
            // already changed while ID is still int.MinValue, so the next Salvar generates yet
            // another GUID.
            if (ID == int.MinValue)
            {
                sp = new EVRANO.Stored_Procedure("sp_clsPedido_Venda_Salvar_Inserir");
                // The procedure's return value comes back through this parameter and becomes ID
                // after a successful insert.
                sp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                Pkey = Guid.NewGuid().ToString();
                sp.Adicionar_Parametro("@selo_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
                sp.Adicionar_Parametro("@selo_site", SqlDbType.Char, mySelo_Site);
                sp.Adicionar_Parametro("@selo_site_2", SqlDbType.Char, mySelo_Site);
                sp.Adicionar_Parametro("@selo_sebu_id", SqlDbType.Int, System.DBNull.Value);
                sp.Adicionar_Parametro("@selo_docu_numb", SqlDbType.VarChar, Numero);
            }
            else
            {
                // Update path: the row is identified by ID alone, and Pkey, Numero and the branch
                // key are not sent.
                sp = new EVRANO.Stored_Procedure("sp_clsPedido_Venda_Salvar_Atualizar");
                sp.Adicionar_Parametro("@selo_id", SqlDbType.Int, ID);
            }

            // The customer, movement-type, series and seller keys go out as their current strings
            // even when empty. The carrier, payment-condition and cash-flow keys below become
            // DBNull when blank.
            sp.Adicionar_Parametro("@selo_cust_fkey", SqlDbType.Char, mySelo_cust_fkey);
            sp.Adicionar_Parametro("@selo_moty_fkey", SqlDbType.Char, mySelo_Moty_Fkey);
            sp.Adicionar_Parametro("@selo_final_cust_fkey", SqlDbType.Char, DBNull.Value);
            sp.Adicionar_Parametro("@selo_seri", SqlDbType.Char, mySelo_seri);
            sp.Adicionar_Parametro("@selo_regi_date", SqlDbType.DateTime, Emissao);
            sp.Adicionar_Parametro("@selo_valu", SqlDbType.Float, Valor_Total);
            sp.Adicionar_Parametro("@selo_ipi_valo", SqlDbType.Float, Valor_IPI);
            sp.Adicionar_Parametro("@selo_desp_acce", SqlDbType.Money, Valor_Despesas_Acessorias);
            sp.Adicionar_Parametro("@selo_data_solicitacao", SqlDbType.DateTime, DBNull.Value);
            sp.Adicionar_Parametro("@selo_disc_perc", SqlDbType.Float, 0);
            sp.Adicionar_Parametro("@selo_disc_valo", SqlDbType.Money, 0);
            sp.Adicionar_Parametro("@selo_carr_valo", SqlDbType.Money, Valor_Frete);
            sp.Adicionar_Parametro("@selo_seguro_valo", SqlDbType.Money, Valor_Seguro);
            sp.Adicionar_Parametro("@selo_sell_fkey", SqlDbType.Char, mySelo_Sell_Fkey);
            sp.Adicionar_Parametro("@selo_sell2_fkey", SqlDbType.Char, DBNull.Value);
            sp.Adicionar_Parametro("@selo_sell3_fkey", SqlDbType.Char, DBNull.Value);
            sp.Adicionar_Parametro("@selo_sell4_fkey", SqlDbType.Char, DBNull.Value);
            sp.Adicionar_Parametro("@selo_sepa", SqlDbType.Bit, false);
            sp.Adicionar_Parametro("@selo_sell_efet_fkey", SqlDbType.Char, mySelo_Sell_Fkey);
            // A null, empty or whitespace key is sent as DBNull rather than as an empty string.
            if (!mySelo_tall_fkey.IsNullOrWhiteSpace())
                sp.Adicionar_Parametro("@selo_tall_fkey", SqlDbType.Char, mySelo_tall_fkey);
            else
                sp.Adicionar_Parametro("@selo_tall_fkey", SqlDbType.Char, DBNull.Value);
            // A fixed literal is sent for this column on every save, whatever the order holds.
            sp.Adicionar_Parametro("@selo_acco_fkey", SqlDbType.Char, "01001001");
            if (!mySelo_cafl_fkey.IsNullOrWhiteSpace())
                sp.Adicionar_Parametro("@selo_cafl_fkey", SqlDbType.Char, mySelo_cafl_fkey);
            else
                sp.Adicionar_Parametro("@selo_cafl_fkey", SqlDbType.Char, DBNull.Value);
            if (!mySelo_carr_fkey.IsNullOrWhiteSpace())
                sp.Adicionar_Parametro("@selo_carr_fkey", SqlDbType.Char, mySelo_carr_fkey);
            else
                sp.Adicionar_Parametro("@selo_carr_fkey", SqlDbType.Char, DBNull.Value);
            // Transportadora
            sp.Adicionar_Parametro("@selo_carr_paid", SqlDbType.Char, mySelo_carr_paid);
            // The carrier details come from the flat Transportadora_Endereco_* and plate
            // properties, not from the Transportadora object. Assigning a different carrier
            // therefore does not refresh them.
            sp.Adicionar_Parametro("@selo_carr_placa", SqlDbType.Char, Transporte_Veiculo_Placa);
            sp.Adicionar_Parametro("@selo_carr_placa_uf", SqlDbType.Char, Transporte_Veiculo_Placa_UF);
            sp.Adicionar_Parametro("@selo_carr_adrr", SqlDbType.VarChar, Transportadora_Endereco_Logradouro);
            sp.Adicionar_Parametro("@selo_carr_numb", SqlDbType.Char, Transportadora_Endereco_Numero);
            sp.Adicionar_Parametro("@selo_carr_comp", SqlDbType.VarChar, Transportadora_Endereco_Compplemento);
            sp.Adicionar_Parametro("@selo_carr_zip", SqlDbType.Char, Transportadora_Endereco_CEP);
            sp.Adicionar_Parametro("@selo_carr_neib", SqlDbType.VarChar, Transportadora_Endereco_Bairro);
            sp.Adicionar_Parametro("@selo_carr_city", SqlDbType.VarChar, Transportadora_Endereco_Cidade);
            sp.Adicionar_Parametro("@selo_carr_stat", SqlDbType.Char, Transportadora_Endereco_UF);
            sp.Adicionar_Parametro("@selo_carr_docu_01", SqlDbType.VarChar, Transportadora_Endereco_CPF_CNPJ);
            sp.Adicionar_Parametro("@selo_carr_docu_02", SqlDbType.VarChar, Transportadora_Endereco_IE);
            sp.Adicionar_Parametro("@selo_carr_qty", SqlDbType.Decimal, 0);
            sp.Adicionar_Parametro("@selo_carr_espe", SqlDbType.VarChar, string.Empty);
            sp.Adicionar_Parametro("@selo_carr_marc", SqlDbType.VarChar, string.Empty);
            sp.Adicionar_Parametro("@selo_carr_nume", SqlDbType.VarChar, string.Empty);
            sp.Adicionar_Parametro("@selo_carr_peso_brut", SqlDbType.Decimal, 0);
            sp.Adicionar_Parametro("@selo_carr_peso_liqu", SqlDbType.Decimal, 0);
            sp.Adicionar_Parametro("@selo_carr_memo", SqlDbType.VarChar, string.Empty);
            // Fim Transportadora
            sp.Adicionar_Parametro("@selo_cuse_fkey", SqlDbType.Char, this.myUsuario.ID);
            sp.Adicionar_Parametro("@selo_cust_retira", SqlDbType.Bit, false);
            sp.Adicionar_Parametro("@selo_contato_cliente", SqlDbType.VarChar, string.Empty);
            sp.Adicionar_Parametro("@selo_mone_fkey", SqlDbType.Char, DBNull.Value);
            sp.Adicionar_Parametro("@selo_memo", SqlDbType.VarChar, Observacoes);
            sp.Adicionar_Parametro("@selo_memo_op", SqlDbType.VarChar, string.Empty);
            sp.Adicionar_Parametro("@selo_local_retirada", SqlDbType.VarChar, string.Empty);
            sp.Adicionar_Parametro("@selo_fina_perc", SqlDbType.Decimal, 0);
            sp.Adicionar_Parametro("@selo_memo_icms", SqlDbType.VarChar, string.Empty);
            sp.Adicionar_Parametro("@selo_prazo_entrega", SqlDbType.VarChar, Prazo_Entrega);
            sp.Adicionar_Parametro("@selo_contato_interno", SqlDbType.VarChar, string.Empty);
            sp.Adicionar_Parametro("@selo_pedi_refe", SqlDbType.VarChar, string.Empty);
            sp.Adicionar_Parametro("@selo_revisao_anterior", SqlDbType.UniqueIdentifier, DBNull.Value);
            sp.Adicionar_Parametro("@selo_memo_ipi", SqlDbType.VarChar, string.Empty);
            sp.Adicionar_Parametro("@selo_embalagem", SqlDbType.VarChar, string.Empty);
            sp.Adicionar_Parametro("@selo_garantia", SqlDbType.VarChar, string.Empty);
            sp.Adicionar_Parametro("@selo_certificado", SqlDbType.VarChar, Selo_Certificado);
            sp.Adicionar_Parametro("@selo_print_icms_incluso", SqlDbType.Bit, true);
            sp.Adicionar_Parametro("@selo_print_ipi_incluso", SqlDbType.Bit, false);
            // The first seller gets a commission-base value of 100 and the other three get 0,
            // mirroring the 100/0 participation split sent further down. Only the first seller key
            // is ever filled.
            sp.Adicionar_Parametro("@selo_cust_comissao_base_perc", SqlDbType.Decimal, 100);
            sp.Adicionar_Parametro("@selo_cust_comissao_base_perc_v2", SqlDbType.Decimal, 0);
            sp.Adicionar_Parametro("@selo_cust_comissao_base_perc_v3", SqlDbType.Decimal, 0);
            sp.Adicionar_Parametro("@selo_cust_comissao_base_perc_v4", SqlDbType.Decimal, 0);
            sp.Adicionar_Parametro("@selo_comissao_memo", SqlDbType.VarChar, string.Empty);
            sp.Adicionar_Parametro("@selo_sopo_fkey", SqlDbType.Char, DBNull.Value);
            sp.Adicionar_Parametro("@selo_carr_valo_moeda_estrangeira", SqlDbType.Money, 0);
            sp.Adicionar_Parametro("@selo_desp_acce_moeda_estrangeira", SqlDbType.Money, 0);
            sp.Adicionar_Parametro("@selo_seguro_moeda_estrangeira", SqlDbType.Money, 0);
            sp.Adicionar_Parametro("@selo_cust_deli_adrr", SqlDbType.VarChar, Entrega_Endereco_Logradouro);
            sp.Adicionar_Parametro("@selo_cust_deli_numb", SqlDbType.VarChar, Entrega_Endereco_Numero);
            sp.Adicionar_Parametro("@selo_cust_deli_comp", SqlDbType.VarChar, Entrega_Endereco_Compplemento);
            sp.Adicionar_Parametro("@selo_cust_deli_zip", SqlDbType.VarChar, Entrega_Endereco_CEP);
            sp.Adicionar_Parametro("@selo_cust_deli_neib", SqlDbType.VarChar, Entrega_Endereco_Bairro);
            sp.Adicionar_Parametro("@selo_cust_deli_city", SqlDbType.VarChar, Entrega_Endereco_Cidade);
            sp.Adicionar_Parametro("@selo_cust_deli_stat", SqlDbType.Char, Entrega_Endereco_UF);
            sp.Adicionar_Parametro("@selo_cust_deli_coun", SqlDbType.VarChar, Entrega_Endereco_Pais);
            sp.Adicionar_Parametro("@selo_memo_interno", SqlDbType.VarChar, Observacoes_Internas);
            sp.Adicionar_Parametro("@selo_cust_desc", SqlDbType.VarChar, string.Empty);
            sp.Adicionar_Parametro("@selo_cust_phon", SqlDbType.VarChar, string.Empty);
            sp.Adicionar_Parametro("@selo_pobe_fkey", SqlDbType.Char, DBNull.Value);
            sp.Adicionar_Parametro("@selo_cana_fkey", SqlDbType.Char, DBNull.Value);
            sp.Adicionar_Parametro("@selo_adm_empl_fkey", SqlDbType.Char, DBNull.Value);
            sp.Adicionar_Parametro("@selo_clend_id", SqlDbType.Int, DBNull.Value);
            // The enum is converted to its int value (Salvar_Normal is 0) for the TinyInt
            // parameter. Salvar never sends Salvar_Sinal.
            sp.Adicionar_Parametro("@selo_tipo_fechamento", SqlDbType.TinyInt, Convert.ToInt32(eTp_Fechamento.Salvar_Normal));
            sp.Adicionar_Parametro("@selo_data_recebimento", SqlDbType.DateTime, DBNull.Value);
            sp.Adicionar_Parametro("@selo_sell_1_comissao_perc", SqlDbType.Decimal, 0);
            sp.Adicionar_Parametro("@selo_sell_2_comissao_perc", SqlDbType.Decimal, 0);
            sp.Adicionar_Parametro("@selo_sell_3_comissao_perc", SqlDbType.Decimal, 0);
            sp.Adicionar_Parametro("@selo_sell_4_comissao_perc", SqlDbType.Decimal, 0);
            sp.Adicionar_Parametro("@selo_redespacho_carr_fkey", SqlDbType.Char, DBNull.Value);
            sp.Adicionar_Parametro("@selo_ptran_id", SqlDbType.Int, DBNull.Value);
            sp.Adicionar_Parametro("@selo_sell_1_participacao_perc", SqlDbType.Decimal, 100);
            sp.Adicionar_Parametro("@selo_sell_2_participacao_perc", SqlDbType.Decimal, 0);
            sp.Adicionar_Parametro("@selo_sell_3_participacao_perc", SqlDbType.Decimal, 0);
            sp.Adicionar_Parametro("@selo_sell_4_participacao_perc", SqlDbType.Decimal, 0);
            sp.Adicionar_Parametro("@selo_data_fat_programado", SqlDbType.DateTime, DBNull.Value);
            sp.Adicionar_Parametro("@selo_emitente_comissao_cust_fkey", SqlDbType.Char, DBNull.Value);
            sp.Adicionar_Parametro("@selo_emitente_comissao_percentual", SqlDbType.Decimal, 0);
            sp.Adicionar_Parametro("@selo_cust_deli_cpf_cnpj", SqlDbType.VarChar, string.Empty);
            sp.Adicionar_Parametro("@selo_cust_deli_entrega_xml", SqlDbType.Bit, false);
            sp.Adicionar_Parametro("@selo_cust_deli_ident", SqlDbType.VarChar, string.Empty);
            sp.Adicionar_Parametro("@selo_crass_id", SqlDbType.Int, DBNull.Value);

            // Any failure is passed through Erros.Traduzir_Erro and rethrown, so the ID assignment
            // below runs only after a successful call.
            try
            {
                this.myConexao.Executar_Stored_Procedure(sp);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Runs only after a successful insert. ID takes the procedure's return value, so the
            // next Salvar takes the update path, and myCarregado is set as if the row had been
            // loaded.
            if (ID == int.MinValue)
            {
                ID = Convert.ToInt32(sp.Retorno_Valor);
                myCarregado = true;
            }
        }

        /// <summary>
        /// Needs Pkey or ID, and throws when both are unset. When both are set, Pkey wins and the
        /// GUID-based procedure is used. Returns true when a row was found and copied in; false
        /// leaves every property as it was.
        /// </summary>
        public bool Carregar()
        {
            if (String.IsNullOrWhiteSpace(Pkey) && ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pkey ou ID"));
            }
            EVRANO.Stored_Procedure sp;
            if (!String.IsNullOrWhiteSpace(Pkey))
            {
                sp = new EVRANO.Stored_Procedure("sp_EVRANO_clsPedido_Venda_Carregar_ID");
                // Guid.Parse runs outside the try, so a Pkey that is not a GUID throws
                // FormatException without passing through Erros.Traduzir_Erro.
                sp.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, System.Guid.Parse(Pkey));
            }

            else
            {
                sp = new EVRANO.Stored_Procedure("sp_clsPedido_Venda_Carregar_ID");
                sp.Adicionar_Parametro("@selo_id", SqlDbType.Int, ID);
            }

            try
            {
                myConexao.Carregar_Stored_Procedure(sp, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // Only the first table is read. Any row count above zero counts as found, and
            // _Carregar_Campos copies just the first row.
            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(sp.Retorno_DataSet);
            }
            bool bRetorno_Carregar = sp.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed once its row has been copied; the object keeps no reference
            // to the query result.
            sp.Retorno_DataSet.Dispose();
            sp = null;
            return bRetorno_Carregar;
        }
        /// <summary>
        /// Same flow as Carregar, but the lookup is by Numero, sent as Char. On a match, ID and
        /// Pkey are replaced by the values of the row found.
        /// </summary>
        public bool Carregar_Por_Codigo()
        {
            if (String.IsNullOrWhiteSpace(Numero))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Numero"));
            }

            EVRANO.Stored_Procedure sp = new EVRANO.Stored_Procedure("sp_clsPedido_Venda_Carregar_Por_Codigo");
            sp.Adicionar_Parametro("@selo_docu_numb", SqlDbType.Char, Numero);

            try
            {
                myConexao.Carregar_Stored_Procedure(sp, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(sp.Retorno_DataSet);
            }

            bool bRetorno_Carregar = sp.Retorno_DataSet.Tables[0].Rows.Count > 0;

            sp.Retorno_DataSet.Dispose();
            sp = null;
            return bRetorno_Carregar;
        }
        /// <summary>
        /// Copies the first row into the object. Each association key is set together with a null
        /// cache, so a later getter read loads the record for the new key instead of one cached
        /// from an earlier row. DBNull text columns become empty strings through ToString, which
        /// the getters treat as no association. The Convert calls for selo_id, selo_regi_date and
        /// the money columns throw InvalidCastException if those columns hold DBNull.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            DataRow linhaCustReg = dsQry.Tables[0].Rows[0];

            ID = Convert.ToInt32(linhaCustReg["selo_id"]);
            Pkey = linhaCustReg["selo_pkey"].ToString();
            Emissao = Convert.ToDateTime(linhaCustReg["selo_regi_date"]);
            mySelo_cust_fkey = linhaCustReg["selo_cust_fkey"].ToString();
            myCliente = null;
            Numero = linhaCustReg["selo_docu_numb"].ToString();
            Valor_Total = Convert.ToDouble(linhaCustReg["selo_valu"]);
            mySelo_carr_fkey = linhaCustReg["selo_carr_fkey"].ToString();
            myTransportadora = null;
            mySelo_Sell_Fkey = linhaCustReg["selo_sell_fkey"].ToString();
            myVendedor_1 = null;
            mySelo_Site = linhaCustReg["selo_site"].ToString();
            myFilial = null;
            mySelo_Moty_Fkey = linhaCustReg["selo_moty_fkey"].ToString();
            myTipo_Movimento = null;
            Observacoes = linhaCustReg["selo_memo"].ToString();
            Observacoes_Internas = linhaCustReg["selo_memo_interno"].ToString();
            Selo_Certificado = linhaCustReg["selo_certificado"].ToString();
            Prazo_Entrega = linhaCustReg["selo_prazo_entrega"].ToString();
            mySelo_carr_paid = linhaCustReg["selo_carr_paid"].ToString();
            mySPED_Tipo_Frete = null;
            mySelo_cafl_fkey = linhaCustReg["selo_cafl_fkey"].ToString();
            myConta_Fluxo_Caixa = null;
            mySelo_tall_fkey = linhaCustReg["selo_tall_fkey"].ToString();
            myCondicao_Pagamento = null;
            mySelo_seri = linhaCustReg["selo_seri"].ToString();
            mySerie_Fiscal = null;
            mySelo_cuse_fkey = linhaCustReg["selo_cuse_fkey"].ToString();
            myUsuario_Ultima_Alteracao = null;
            Valor_IPI = Convert.ToDouble(linhaCustReg["selo_ipi_valo"]);
            Valor_Despesas_Acessorias = Convert.ToDouble(linhaCustReg["selo_desp_acce"]);
            Valor_Frete = Convert.ToDouble(linhaCustReg["selo_carr_valo"]);
            Valor_Seguro = Convert.ToDouble(linhaCustReg["selo_seguro_valo"]);
            Transporte_Veiculo_Placa = linhaCustReg["selo_carr_placa"].ToString();
            Transporte_Veiculo_Placa_UF = linhaCustReg["selo_carr_placa_uf"].ToString();
            Transportadora_Endereco_Logradouro = linhaCustReg["selo_carr_adrr"].ToString();
            Transportadora_Endereco_Numero = linhaCustReg["selo_carr_numb"].ToString();
            Transportadora_Endereco_Compplemento = linhaCustReg["selo_carr_comp"].ToString();
            Transportadora_Endereco_CEP = linhaCustReg["selo_carr_zip"].ToString();
            Transportadora_Endereco_Bairro = linhaCustReg["selo_carr_neib"].ToString();
            Transportadora_Endereco_Cidade = linhaCustReg["selo_carr_city"].ToString();
            Transportadora_Endereco_UF = linhaCustReg["selo_carr_stat"].ToString();
            Transportadora_Endereco_CPF_CNPJ = linhaCustReg["selo_carr_docu_01"].ToString();
            Transportadora_Endereco_IE = linhaCustReg["selo_carr_docu_02"].ToString();
            Entrega_Endereco_Logradouro = linhaCustReg["selo_cust_deli_adrr"].ToString();
            Entrega_Endereco_Numero = linhaCustReg["selo_cust_deli_numb"].ToString();
            Entrega_Endereco_Compplemento = linhaCustReg["selo_cust_deli_comp"].ToString();
            Entrega_Endereco_CEP = linhaCustReg["selo_cust_deli_zip"].ToString();
            Entrega_Endereco_Bairro = linhaCustReg["selo_cust_deli_neib"].ToString();
            Entrega_Endereco_Cidade = linhaCustReg["selo_cust_deli_city"].ToString();
            Entrega_Endereco_UF = linhaCustReg["selo_cust_deli_stat"].ToString();
            Entrega_Endereco_Pais = linhaCustReg["selo_cust_deli_coun"].ToString();
            // When the column is null or empty the previous value is kept, so an object reused for
            // another order can keep an older value here.
            if (!string.IsNullOrEmpty(linhaCustReg["selo_poped_id"].ToString()))
                this.Selo_Poped_ID = linhaCustReg["selo_poped_id"].ToString();
            // Set on every successful load, the same flag that Salvar sets after an insert.
            myCarregado = true;
        }

        /// <summary>
        /// Deletes by Pkey only, so an object known only by ID must be loaded first. The error
        /// names "ID" even though Pkey is what is checked. It returns true on success and throws
        /// otherwise, so it never returns false, and the object's properties are left unchanged.
        /// </summary>
        public bool Excluir()
        {
            if (String.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure sp = new EVRANO.Stored_Procedure("sp_clsPedido_Venda_Excluir_ID");
            sp.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, System.Guid.Parse(Pkey));

            try
            {
                myConexao.Executar_Stored_Procedure(sp);
                return true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
        #endregion

        #region Metodos PostToFuse
        #region PostToFuse
        /// <summary>
        /// Changes the stored order's carrier directly through its procedure, keyed by Pkey and the
        /// carrier's ID. The in-memory carrier key and the cached Transportadora are not updated,
        /// so a later Salvar sends the old carrier key unless Transportadora is also set.
        /// </summary>
        public void Alterar_Transportadora(clsTransportadora objTransportadora)
        {
            if (String.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            if (objTransportadora == null)
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("Transportadora"));
            }

            EVRANO.Stored_Procedure sp = new EVRANO.Stored_Procedure("sp_clsPedido_Venda_Alterar_Transportadora");
            sp.Adicionar_Parametro("@selo_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
            sp.Adicionar_Parametro("@carr_pkey", SqlDbType.Char, objTransportadora.ID);

            try
            {
                this.myConexao.Executar_Stored_Procedure(sp);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
        /// <summary>
        /// Builds a text that groups item numbers (seli_orde) by the value CALTARIX_Pegar_Numeros
        /// returns for prod_fisc_clas. Rows are taken in the order the procedure returns them, and
        /// only consecutive rows with the same value are merged, so a value that comes back later
        /// starts a new group. Example: rows (8471,1), (8471,2), (8504,3) give "8471 Item 1, 2 -
        /// 8504 Item 3".
        /// </summary>
        public string Pegar_Resumo_NCM()
        {
            if (String.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure sp = new EVRANO.Stored_Procedure("sp_clsPedido_Venda_Pegar_Resumo_NCM");
            sp.Adicionar_Parametro("@selo_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
            // This call passes no return type and has no try/catch, so database errors reach the
            // caller without passing through Erros.Traduzir_Erro.
            this.myConexao.Carregar_Stored_Procedure(sp);

            // sRetorno holds the previous row's value. Because it starts empty, a first row whose
            // value is also empty counts as a repeat, and the output then begins with ", ".
            string sRetorno = string.Empty;
            // The # marks where the next separator goes. It is replaced on every row and stripped
            // at the end.
            string sOrigem = "#";
            foreach (DataRow linha in sp.Retorno_DataSet.Tables[0].Rows)
            {
                if (linha["prod_fisc_clas"].ToString().CALTARIX_Pegar_Numeros() != sRetorno)
                {
                    // A length above 1 means text has already been written, so a new group needs
                    // the " - " separator. On the first row only "#" is present, and the group
                    // starts with no prefix.
                    if (sOrigem.Length > 1)
                        sOrigem = sOrigem.Replace("#", " - " + linha["prod_fisc_clas"].ToString().CALTARIX_Pegar_Numeros() + " Item ");
                    else
                        sOrigem = sOrigem.Replace("#", linha["prod_fisc_clas"].ToString().CALTARIX_Pegar_Numeros() + " Item ");
                    sRetorno = linha["prod_fisc_clas"].ToString().CALTARIX_Pegar_Numeros();
                }
                else
                {
                    // The value matches the previous row, so the item number is simply appended
                    // after a comma.
                    sOrigem = sOrigem.Replace("#", ", ");
                }

                // Each row leaves a trailing # as the slot for the next separator. For example,
                // after row (8471,1) the text is "8471 Item 1#".
                sOrigem = sOrigem + linha["seli_orde"].ToString() + "#";
            }

            // Removes the last trailing marker. With no rows, the initial "#" alone becomes an
            // empty string.
            sOrigem = sOrigem.Replace("#", string.Empty);
            return sOrigem;
        }
        #endregion
        #endregion

        public enum eTp_Fechamento
        {
            Salvar_Normal = 0,
            Salvar_Sinal = 1
        }
    }
}
