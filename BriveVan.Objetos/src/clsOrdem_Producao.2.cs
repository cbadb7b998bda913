/*
 * Keeps a production order's header in memory and moves it to and from the database through stored
 * procedures on the shared connection. Related records are held as key strings and loaded only
 * when their properties are read. Salvar inserts or updates the header inside one transaction. For
 * a new order it then fetches the number, assigns the classification and registers the product
 * structure. _Adicionar_Itens_Recursivo walks that structure, creates items through
 * _Registrar_Item and may save child orders that repeat the walk. Ajustar_Empenho rebuilds
 * per-item stock reservations, and Apurar_Custo writes item costs and rereads the header totals.
 */
using CALTARIX;
using CALTARIX._OLD_.Bancario;
using CALTARIX.Extensions;
using CALTARIX.Objetos.Estoque;
using BriveVan.Objetos.Complexos;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// The table and key column named here are the Production_Order rows and pror_id values that
    /// the procedures below identify orders by; ID carries pror_id and Pkey carries the pror_pkey
    /// column mapped further down.
    /// </summary>
    [CALTARIX_TabelaMetadado("Production_Order", "pror_id", true)]
    public class clsOrdem_Producao : ClasseBaseV2<clsOrdem_Producao>
    {
        /// <summary>
        /// Cache of this order's programmings. Null means nothing has been read yet; the
        /// Programacoes getter fills it on first access, and nothing in this class clears it again,
        /// so later reads reuse the same list.
        /// </summary>
        List<clsOrdem_Producao_Programacao> myProgramacoes;

        /// <summary>
        /// Sales order linked to this production order, resolved lazily from myPodp_selo_fkey. That
        /// key is filled by _Carregar_Campos from the podp_selo_fkey column or by this setter, and
        /// Salvar does not send it.
        /// </summary>
        public clsPedido_Venda Pedido_Venda_Vinculado
        {
            get
            {
                // The load runs only when nothing is cached and the key is non-empty. With the
                // shared connection open, the related object borrows it; otherwise it gets its own
                // connection from the connection string, which is closed right after Carregar so
                // the lazy load leaves nothing open. Every lazy getter below repeats this pattern.
                if (myPedido_Venda_Vinculado == null && myPodp_selo_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPedido_Venda_Vinculado = new clsPedido_Venda(mySessao, myConexao);
                        myPedido_Venda_Vinculado.Pkey = myPodp_selo_fkey;
                        myPedido_Venda_Vinculado.Carregar();
                    }
                    else
                    {
                        myPedido_Venda_Vinculado = new clsPedido_Venda(mySessao, myConexao.String_Conexao);
                        myPedido_Venda_Vinculado.Pkey = myPodp_selo_fkey;
                        myPedido_Venda_Vinculado.Carregar();
                        // Only this branch closes a connection; on the shared branch the caller's
                        // open connection is left as it was so later work can keep using it.
                        myPedido_Venda_Vinculado.Conexao.Fechar();
                    }
                }
                // A cached object is returned without rechecking the key, which is why
                // _Carregar_Campos nulls each cache whenever it replaces a key and why the setters
                // always update key and cache together.
                return myPedido_Venda_Vinculado;
            }
            set
            {
                myPedido_Venda_Vinculado = value;
                // Assigning null sets the key to string.Empty, so the getter's !=
                // string.Empty check then fails and nothing is loaded.
                myPodp_selo_fkey = myPedido_Venda_Vinculado?.Pkey ?? string.Empty;
            }
        }

        /// <summary>
        /// Produto ao qual a ordem de fabricação pertence
        /// </summary>
        private clsProduto myProduto = null;

        /// <summary>
        /// Chave primária do produto ao qual o estoque pertence (f)
        /// </summary>
        private string myPror_prod_fkey = string.Empty;

        /// <summary>
        /// Maps the product key to pror_prod_fkey; Produto_ID exposes the raw key without
        /// triggering a product load, which is enough when only the identifier is needed.
        /// </summary>
        [CALTARIX_CampometaDado("pror_prod_fkey")]
        public string Produto_ID
        {
            get { return myPror_prod_fkey; }
        }

        /// <summary>
        /// Produto ao qual a ordem de fabricação pertence.
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                // Looked up by Pkey. Salvar's insert path reads myProduto directly, not this
                // getter, so a new order needs the product assigned through the setter, or loaded
                // by an earlier get, before it is saved.
                if (myProduto == null && myPror_prod_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.Pkey = myPror_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.Pkey = myPror_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }
                return myProduto;
            }
            set
            {
                myProduto = value;
                // A null value clears the key to string.Empty so later gets do not try to load;
                // otherwise the key takes the product's Pkey as it stands now, so a Pkey the
                // product receives afterwards is not picked up here.
                if (value != null)
                    myPror_prod_fkey = myProduto.Pkey;
                else
                    myPror_prod_fkey = String.Empty;
            }
        }

        
        /// <summary>
        /// Usuário ao qual criou a ordem de produção.
        /// </summary>
        private clsUsuario myUsuario_Criador = null;
        /// <summary>
        /// Chave primária do Usuário ao qual criou o estoque (f)
        /// </summary>
        private string myPror_cuse_fkey = string.Empty;
        /// <summary>
        /// Creator user, read-only: its key comes only from pror_cuse_fkey in _Carregar_Campos. A
        /// new order is inserted with the base class's myUsuario.ID instead, so this stays null
        /// until the saved order is loaded again.
        /// </summary>
        public clsUsuario Usuario_Criador
        {
            get
            {
                if (myUsuario_Criador == null && myPror_cuse_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        // clsUsuario is built from the connection alone, without the session, and
                        // is looked up by ID rather than Pkey; the closed-connection branch
                        // likewise passes only the connection string.
                        myUsuario_Criador = new clsUsuario(myConexao);
                        myUsuario_Criador.ID = myPror_cuse_fkey;
                        myUsuario_Criador.Carregar();
                    }
                    else
                    {
                        myUsuario_Criador = new clsUsuario(myConexao.String_Conexao);
                        myUsuario_Criador.ID = myPror_cuse_fkey;
                        myUsuario_Criador.Carregar();
                        myUsuario_Criador.Conexao.Fechar();
                    }
                }
                return myUsuario_Criador;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        decimal myQuantidade = new decimal();

        /// <summary>
        /// Quantidade de unidades a serem estocadas.
        /// </summary>
        public decimal Quantidade
        {
            // Its sign matters elsewhere: Salvar considers WIP picking only when it is zero or
            // more, and Ajustar_Empenho makes no reservations for a negative quantity.
            // _Registrar_Item also divides by it when an item already exists.
            get { return myQuantidade; }
            set { myQuantidade = value; }
        }

        /// <summary>
        /// Tipo de movimento de compra.
        /// </summary>
        clsTipo_Movimento myTipo_Movimento_Entrada = null;
        /// <summary>
        /// Chave primária do tipo de movimento que será usado internamente.(f)
        /// </summary>
        private string myPror_entrada_moty_fkey = string.Empty;
        /// <summary>
        /// Entry movement type, looked up by Pkey. A child order created in
        /// _Adicionar_Itens_Recursivo receives this order's object, and Salvar's insert path reads
        /// its Pkey directly from the field.
        /// </summary>
        public clsTipo_Movimento Tipo_Movimento_Entrada
        {
            get
            {
                if (myTipo_Movimento_Entrada == null && myPror_entrada_moty_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Movimento_Entrada = new clsTipo_Movimento(mySessao, myConexao);
                        myTipo_Movimento_Entrada.Pkey = myPror_entrada_moty_fkey;
                        myTipo_Movimento_Entrada.Carregar();
                    }
                    else
                    {
                        myTipo_Movimento_Entrada = new clsTipo_Movimento(mySessao, myConexao.String_Conexao);
                        myTipo_Movimento_Entrada.Pkey = myPror_entrada_moty_fkey;
                        myTipo_Movimento_Entrada.Carregar();
                        myTipo_Movimento_Entrada.Conexao.Fechar();
                    }
                }
                return myTipo_Movimento_Entrada;
            }
            set
            {
                myTipo_Movimento_Entrada = value;
                if (value != null)
                    myPror_entrada_moty_fkey = myTipo_Movimento_Entrada.Pkey;
                else
                    myPror_entrada_moty_fkey = String.Empty;
            }
        }

        /// <summary>
        /// Tipo de movimento de compra.
        /// </summary>
        clsTipo_Movimento myTipo_Movimento_Saida = null;
        /// <summary>
        /// Chave primária do tipo de movimento que será usado internamente.(f)
        /// </summary>
        private string myPror_saida_moty_fkey = string.Empty;
        /// <summary>
        /// Exit movement type. _Adicionar_Itens_Recursivo reads Movimenta_Estoque and
        /// Gerar_Ordem_Producao_Em_Cascata from it for every registered component, so it must
        /// resolve to an object, through its key or a cached value, whenever structure items are
        /// registered.
        /// </summary>
        public clsTipo_Movimento Tipo_Movimento_Saida
        {
            get
            {
                if (myTipo_Movimento_Saida == null && myPror_saida_moty_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Movimento_Saida = new clsTipo_Movimento(mySessao, myConexao);
                        myTipo_Movimento_Saida.Pkey = myPror_saida_moty_fkey;
                        myTipo_Movimento_Saida.Carregar();
                    }
                    else
                    {
                        myTipo_Movimento_Saida = new clsTipo_Movimento(mySessao, myConexao.String_Conexao);
                        myTipo_Movimento_Saida.Pkey = myPror_saida_moty_fkey;
                        myTipo_Movimento_Saida.Carregar();
                        myTipo_Movimento_Saida.Conexao.Fechar();
                    }
                }
                return myTipo_Movimento_Saida;
            }
            set
            {
                myTipo_Movimento_Saida = value;
                if (value != null)
                    myPror_saida_moty_fkey = myTipo_Movimento_Saida.Pkey;
                else
                    myPror_saida_moty_fkey = String.Empty;
            }
        }

        /// <summary>
        /// Chave primária do almoxarifado onde serão armazenados os itens da MP (f)
        /// </summary>
        private clsAlmoxarifado myAlmoxarifado_MP = null;
        /// <summary>
        /// Chave primária do almoxarifado onde serão armazenados os itens da MP (f)
        /// </summary>
        private string myPror_mp_almx_fkey = string.Empty;
        /// <summary>
        /// Raw key of the MP warehouse, returned without loading the warehouse object.
        /// </summary>
        public string Almoxarifado_MP_ID
        {
            get { return myPror_mp_almx_fkey; }
        }

        /// <summary>
        /// Almoxarifado onde serão armazenados os itens da MP.
        /// </summary>
        public clsAlmoxarifado Almoxarifado_MP
        {
            get
            {
                if (myAlmoxarifado_MP == null && myPror_mp_almx_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myAlmoxarifado_MP = new clsAlmoxarifado(mySessao, myConexao);
                        myAlmoxarifado_MP.Pkey = myPror_mp_almx_fkey;
                        myAlmoxarifado_MP.Carregar();
                    }
                    else
                    {
                        myAlmoxarifado_MP = new clsAlmoxarifado(mySessao, myConexao.String_Conexao);
                        myAlmoxarifado_MP.Pkey = myPror_mp_almx_fkey;
                        myAlmoxarifado_MP.Carregar();
                        myAlmoxarifado_MP.Conexao.Fechar();
                    }
                }
                return myAlmoxarifado_MP;
            }
            set
            {
                // Salvar's insert path passes this warehouse's Pkey through Guid.Parse, so a
                // warehouse assigned here must carry a Pkey in GUID text form; the same holds for
                // the WIP and PA warehouses.
                myAlmoxarifado_MP = value;
                if (value != null)
                    myPror_mp_almx_fkey = myAlmoxarifado_MP.Pkey;
                else
                    myPror_mp_almx_fkey = String.Empty;
            }
        }

        /// <summary>
        /// Chave primária do almoxarifado onde serão armazenados os itens em produção (f)
        /// </summary>
        private clsAlmoxarifado myAlmoxarifado_WIP = null;
        /// <summary>
        /// Chave primária do almoxarifado onde serão armazenados os itens em produção (f)
        /// </summary>
        private string myPror_wip_almx_fkey = string.Empty;
        /// <summary>
        /// Almoxarifado onde serão armazenados os itens em produção.
        /// </summary>
        public clsAlmoxarifado Almoxarifado_WIP
        {
            // The WIP warehouse is where _Registrar_Item places new items and reads their average
            // cost, and its available balance limits child orders. Salvar may replace it during an
            // insert with the first warehouse flagged for WIP picking.
            get
            {
                if (myAlmoxarifado_WIP == null && myPror_wip_almx_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myAlmoxarifado_WIP = new clsAlmoxarifado(mySessao, myConexao);
                        myAlmoxarifado_WIP.Pkey = myPror_wip_almx_fkey;
                        myAlmoxarifado_WIP.Carregar();
                    }
                    else
                    {
                        myAlmoxarifado_WIP = new clsAlmoxarifado(mySessao, myConexao.String_Conexao);
                        myAlmoxarifado_WIP.Pkey = myPror_wip_almx_fkey;
                        myAlmoxarifado_WIP.Carregar();
                        myAlmoxarifado_WIP.Conexao.Fechar();
                    }
                }
                return myAlmoxarifado_WIP;
            }
            set
            {
                myAlmoxarifado_WIP = value;
                if (value != null)
                    myPror_wip_almx_fkey = myAlmoxarifado_WIP.Pkey;
                else
                    myPror_wip_almx_fkey = String.Empty;
            }
        }

        /// <summary>
        /// Chave primária do almoxarifado onde serão armazenados os produtos finais (f)
        /// </summary>
        private clsAlmoxarifado myAlmoxarifado_PA = null;
        /// <summary>
        /// Chave primária do almoxarifado onde serão armazenados os produtos finais (f)
        /// </summary>
        private string myPror_pa_almx_fkey = string.Empty;
        /// <summary>
        /// Almoxarifado onde serão armazenados os produtos finais.
        /// </summary>
        public clsAlmoxarifado Almoxarifado_PA
        {
            // Finished-goods warehouse. Only its key is sent, and only on insert, since the update
            // path resends no warehouse; child orders receive the parent's object.
            get
            {
                if (myAlmoxarifado_PA == null && myPror_pa_almx_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myAlmoxarifado_PA = new clsAlmoxarifado(mySessao, myConexao);
                        myAlmoxarifado_PA.Pkey = myPror_pa_almx_fkey;
                        myAlmoxarifado_PA.Carregar();
                    }
                    else
                    {
                        myAlmoxarifado_PA = new clsAlmoxarifado(mySessao, myConexao.String_Conexao);
                        myAlmoxarifado_PA.Pkey = myPror_pa_almx_fkey;
                        myAlmoxarifado_PA.Carregar();
                        myAlmoxarifado_PA.Conexao.Fechar();
                    }
                }
                return myAlmoxarifado_PA;
            }
            set
            {
                myAlmoxarifado_PA = value;
                if (value != null)
                    myPror_pa_almx_fkey = myAlmoxarifado_PA.Pkey;
                else
                    myPror_pa_almx_fkey = String.Empty;
            }
        }

        /// <summary>
        /// Tipo de ordem de produção.
        /// </summary>
        clsOrdem_Producao_Tipo myTipo_Ordem_Producao = null;
        /// <summary>
        /// Chave primária da Tipo de ordem de produção da ordem de produção.
        /// </summary>
        private string myPror_poty_fkey = string.Empty;
        /// <summary>
        /// Tipo de ordem de produção.
        /// </summary>
        public clsOrdem_Producao_Tipo Tipo_Ordem_Producao
        {
            // Unlike the warehouses and movement types, type and status are looked up and keyed by
            // ID, not Pkey. Salvar sends the key field itself, or DBNull when it is empty, on both
            // insert and update.
            get
            {
                if (myTipo_Ordem_Producao == null && myPror_poty_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Ordem_Producao = new clsOrdem_Producao_Tipo(mySessao, myConexao);
                        myTipo_Ordem_Producao.ID = myPror_poty_fkey;
                        myTipo_Ordem_Producao.Carregar();
                    }
                    else
                    {
                        myTipo_Ordem_Producao = new clsOrdem_Producao_Tipo(mySessao, myConexao.String_Conexao);
                        myTipo_Ordem_Producao.ID = myPror_poty_fkey;
                        myTipo_Ordem_Producao.Carregar();
                        myTipo_Ordem_Producao.Conexao.Fechar();
                    }
                }
                return myTipo_Ordem_Producao;
            }
            set
            {
                myTipo_Ordem_Producao = value;
                if (value != null)
                    myPror_poty_fkey = myTipo_Ordem_Producao.ID;
                else
                    myPror_poty_fkey = String.Empty;
            }
        }

        /// <summary>
        /// Status da ordem de produção.
        /// </summary>
        clsOrdem_Producao_Status myStatus_Order_Producao = null;
        /// <summary>
        /// Chave primária da status de ordem de produção
        /// </summary>
        private string myPror_post_fkey = string.Empty;
        /// <summary>
        /// Status da ordem de produção.
        /// </summary>
        public clsOrdem_Producao_Status Status_Ordem_Producao
        {
            // Status follows the same ID-based pattern as the type. A child order receives its
            // parent's status object, so it starts with the same status.
            get
            {
                if (myStatus_Order_Producao == null && myPror_post_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myStatus_Order_Producao = new clsOrdem_Producao_Status(mySessao, myConexao);
                        myStatus_Order_Producao.ID = myPror_post_fkey;
                        myStatus_Order_Producao.Carregar();
                    }
                    else
                    {
                        myStatus_Order_Producao = new clsOrdem_Producao_Status(mySessao, myConexao.String_Conexao);
                        myStatus_Order_Producao.ID = myPror_post_fkey;
                        myStatus_Order_Producao.Carregar();
                        myStatus_Order_Producao.Conexao.Fechar();
                    }
                }
                return myStatus_Order_Producao;
            }
            set
            {
                myStatus_Order_Producao = value;
                if (value != null)
                    myPror_post_fkey = myStatus_Order_Producao.ID;
                else
                    myPror_post_fkey = String.Empty;
            }
        }

        /// <summary>
        /// Classificação da ordem.
        /// </summary>
        int myClassificacao_Ordem = 0;
        /// <summary>
        /// Classificação da ordem.
        /// </summary>
        public int Classificacao_Ordem
        {
            get
            {
                // Filled only through the out parameter of Pegar_Classificacao during an insert;
                // _Carregar_Campos does not read it, so after Carregar it keeps whatever value the
                // object held before.
                return myClassificacao_Ordem;
            }
        }

        /// <summary>
        /// Data de criação da ordem de produção.
        /// </summary>
        public DateTime Data_Emissao { get; set; } = System.DateTime.MinValue;

        /// <summary>
        /// Data de término da produção.
        /// </summary>
        public DateTime Data_Final { get; set; } = System.DateTime.MinValue;

        /// <summary>
        /// Data de criação da ordem.
        /// </summary>
        public DateTime Data_Criacao { get; set; } = System.DateTime.MinValue;

        /// <summary>
        /// Descrição técnica
        /// </summary>
        public string Descricao_Tecnica { get; set; } = string.Empty;

        /// <summary>
        /// Observações sobre a ordem de produção.
        /// </summary>
        public string Observacoes { get; set; } = string.Empty;

        /// <summary>
        /// Requer inspeção?
        /// </summary>
        public bool Requer_Inspecao { get; set; } = false;

        /// <summary>
        /// Observações da inspeção.
        /// </summary>
        public string Observacoes_Inspecao { get; set; } = string.Empty;

        /// <summary>
        /// Lead time previsto.
        /// </summary>
        public int Lead_Time_Previsto { get; set; } = 0;

        /// <summary>
        /// Tipo de ispeção.
        /// </summary>
        public string Tipo_Inspecao { get; set; } = string.Empty;

        /// <summary>
        /// Norma atendida.
        /// </summary>
        public string Norma_Atendida { get; set; } = string.Empty;

        /// <summary>
        /// Desenho utilizado na produção.
        /// </summary>
        public string Numero_Desenho { get; set; } = string.Empty;

        /// <summary>
        /// Classificação da ordem.
        /// </summary>
        public string Classificacao { get; private set; } = string.Empty;

        /// <summary>
        /// Requer RQT?
        /// </summary>
        public bool Requer_Qualificacao_Tecnica_RQT { get; set; } = false;

        /// <summary>
        /// Desenho aprovado pelo cliente?
        /// </summary>
        public bool Desenho_Aprovado_Cliente { get; set; } = false;

        /// <summary>
        /// Ignorar quarentena?
        /// </summary>
        public bool Ignorar_Quarentena { get; set; } = false;

        /// <summary>
        /// Data de importação para o sistema de produção.
        /// </summary>
        public DateTime Data_Exportacao_Drummer { get; } = System.DateTime.MinValue;

        /// <summary>
        /// Backing value for Quantidade_Pendente. An insert sends Quantidade as the initial pending
        /// amount; afterwards the in-memory value changes only when _Carregar_Campos reads
        /// pror_qtde_pendente, with a null column read as zero.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        decimal myQuantidade_Pendente = new decimal();

        /// <summary>
        /// Quantidade pendente para finalizar a ordem de produção.
        /// </summary>
        public decimal Quantidade_Pendente
        {
            get { return myQuantidade_Pendente; }
            private set { myQuantidade_Pendente = value; }
        }

        /// <summary>
        /// Número da ordem de produção exibido para o lançamento no ERP.
        /// </summary>
        public string Numero { get; set; } = string.Empty;

        /// <summary>
        /// Chave da ordem de produção.
        /// </summary>
        [CALTARIX_CampometaDado("pror_pkey")]
        public string Pkey { get; set; } = string.Empty;

        /// <summary>
        /// Código da ordem de produção
        /// </summary>
        public int ID { get; set; } = Int32.MinValue;

        /// <summary>
        /// The four Apuracao_* values are set only by Apurar_Custo, from the header row it rereads
        /// after its update procedure; Carregar leaves them untouched, so they stay at zero until
        /// costs are computed on this instance.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        decimal myApuracao_Custo_Medio_Retroativo = new decimal();

        /// <summary>
        /// Custo médio retroativo considerando as quantidades desta ordem de fabricação.
        /// </summary>
        public decimal Apuracao_Custo_Medio_Retroativo
        {
            get { return myApuracao_Custo_Medio_Retroativo; }
            private set { myApuracao_Custo_Medio_Retroativo = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        decimal myApuracao_Custo_Medio_Atual = new decimal();

        /// <summary>
        /// Custo médio atual considerando as quantidades desta ordem de fabricação.
        /// </summary>
        public decimal Apuracao_Custo_Medio_Atual
        {
            get { return myApuracao_Custo_Medio_Atual; }
            private set { myApuracao_Custo_Medio_Atual = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        decimal myApuracao_Custo_Reposicao_Atual = new decimal();

        /// <summary>
        /// Custo de reposição atual considerando as quantidades desta ordem de fabricação.
        /// </summary>
        public decimal Apuracao_Custo_Reposicao_Atual
        {
            get { return myApuracao_Custo_Reposicao_Atual; }
            private set { myApuracao_Custo_Reposicao_Atual = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        decimal myApuracao_Custo_Ultima_Entrada = new decimal();

        /// <summary>
        /// Custo da última entrada considerando as quantidades desta ordem de fabricação.
        /// </summary>
        public decimal Apuracao_Custo_Ultima_Entrada
        {
            get { return myApuracao_Custo_Ultima_Entrada; }
            private set { myApuracao_Custo_Ultima_Entrada = value; }
        }

        /// <summary>
        /// Define se é código manual ou não.
        /// </summary>
        public bool Codigo_Automatico { get; private set; } = false;

        /// <summary>
        /// TWID do projeto.
        /// </summary>
        private string myPror_proj_id = String.Empty;
        /// <summary>
        /// Projeto.
        /// </summary>
        private clsProjeto myProjeto = null;
        /// <summary>
        /// Projeto.
        /// </summary>
        public string Projeto_ID
        {
            // Project key kept as text. When it is not blank, Salvar passes it to an Int
            // parameter, so it must hold an integer string.
            get { return myPror_proj_id; }
        }
        /// <summary>
        /// Projeto.
        /// </summary>
        public clsProjeto Projeto
        {
            get
            {
                // Uses the IsNullOrWhiteSpace extension instead of comparing with string.Empty as
                // the other getters do, so a whitespace-only key also skips the load.
                if (myProjeto == null
                    && !myPror_proj_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProjeto = new clsProjeto(mySessao, myConexao);
                        myProjeto.ID = myPror_proj_id;
                        myProjeto.Carregar();
                    }
                    else
                    {
                        myProjeto = new clsProjeto(mySessao, myConexao.String_Conexao);
                        myProjeto.ID = myPror_proj_id;
                        myProjeto.Carregar();
                        myProjeto.Conexao.Fechar();
                    }
                }

                return myProjeto;
            }
            set 
            {
                myProjeto = value; 
                // The project is keyed by ID; a null value clears the key, which makes Salvar send
                // DBNull for @pror_proj_id.
                if(value != null)
                    myPror_proj_id = myProjeto.ID; 
                else
                    myPror_proj_id = String.Empty;
            }
        }


        /// <summary>
        /// Programações do ordem de fabricação.
        /// </summary>
        public List<clsOrdem_Producao_Programacao> Programacoes
        {
            get
            {
                // First access loads every programming, with one Carregar call per row; later
                // reads return the same list instance, so changes callers make to it persist on
                // this object.
                if (myProgramacoes == null)
                    _Carregar_Programacoes();

                return myProgramacoes;
            }
        }

        /// <summary>
        /// Indicativo de que o picking para WIP está habilitado
        /// </summary>
        bool myWIP_Picking = false;

        /// <summary>
        /// TWID do pedido de venda relacionado.
        /// </summary>
        private string myPodp_selo_fkey = string.Empty;
        /// <summary>
        /// Pedido de venda relacionado.
        /// </summary>
        private clsPedido_Venda myPedido_Venda_Vinculado = null;

        /// <summary>
        /// Construtor padrão
        /// </summary>
        /// <param name="objSessao">Sessão de trabalho</param>
        public clsOrdem_Producao(clsSessao objSessao) : base(objSessao)
        {
        }

        /// <summary>
        /// Construtor padrão.
        /// </summary>
        /// <param name="objSessao">Sessão de trabalho</param>
        /// <param name="sString_Conexao">String de conexão com o SQL</param>
        public clsOrdem_Producao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Construtor padrão.
        /// </summary>
        /// <param name="objSessao">Sessão de trabalho</param>
        /// <param name="objConexao">Conexão SQL aberta e compartilhada</param>
        public clsOrdem_Producao(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Empty private overload. Inside this class a call written as Salvar() with no arguments
        /// binds here rather than to Salvar(bool, bool, bool), because C# overload resolution
        /// prefers a candidate that needs no omitted optional arguments. Outside the class only the
        /// public overload is visible, so Salvar() there runs the full save. Child orders call the
        /// public one with all three arguments spelled out.
        /// </summary>
        private void Salvar()
        {
        }

        /// <summary>
        /// Realiza a gravação do item no banco de dados.
        /// </summary>
        /// <exception cref="CALTARIX.Exceptions.CampoNaoPreenchido_Exception">Se detectar campos não preenchidos</exception>
        /// <exception cref="CALTARIX.Exceptions.ValorInvalido_Exception">Se os valores são inválidos</exception>
        /// <exception cref="CALTARIX.Exceptions.Duplicidade_Exception">Se o registro já existir</exception>
        /// <exception cref="Exception">Se ocorrer alguma falha</exception>
        public void Salvar(bool bEmpenhar_Estrutura = true, bool bForcar_Cascata = false, bool bCascata_Integral = false)
        {
            CALTARIX.Stored_Procedure myRotina;
            // A record counts as new only when Pkey is blank and ID is unset; knowing either one
            // selects the update procedure. The same flag decides later whether numbering,
            // classification and structure registration run.
            bool bInserir = string.IsNullOrWhiteSpace(Pkey) && ID == Int32.MinValue;

            #region Criar SP
            if (bInserir)
            {
                myRotina = new CALTARIX.Stored_Procedure("sp_clsOrdem_Producao_Salvar_Inserir");
                // The insert procedure hands back the new pror_id through this return parameter,
                // which is read after execution to set ID.
                myRotina.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);

                bool bWIP_Picking;
                // WIP picking is turned on only for a non-negative quantity and when the
                // ERP_WIP_PICKING parameter's value is exactly the text "1"; otherwise the flag
                // sent is false and the assigned WIP warehouse is left alone. The parameter is
                // read again on every insert.
                if (Quantidade >= decimal.Zero && clsParametro.Pegar(myConexao, "ERP_WIP_PICKING").Valor == "1")
                {
                    bWIP_Picking = true;
                    {
                        List<clsAlmoxarifado> myAlmoxarifados;
                        clsAlmoxarifado.clsFiltros oFiltro = new clsAlmoxarifado.clsFiltros();
                        oFiltro.De_WIP_Picking = clsAlmoxarifado.eObr_Almx.Obrigatorio;

                        clsAlmoxarifado.Pegar_Almoxarifados(out myAlmoxarifados, myConexao, myUsuario, oFiltro);
                        // The filter requires the WIP-picking flag. When several warehouses match,
                        // the first one returned wins; when none match, the previously assigned
                        // WIP warehouse stays in place and is what gets saved.
                        if (myAlmoxarifados.Count > 0)
                        {
                            // Assigning through the property keeps myPror_wip_almx_fkey in step,
                            // and the parameter list below reads myAlmoxarifado_WIP, so this
                            // replacement is what the insert stores.
                            Almoxarifado_WIP = myAlmoxarifados[0];
                        }
                    }
                }
                else
                {
                    bWIP_Picking = false;
                }

                // The full Quantidade is sent as the pending quantity of a new order; the update
                // path sends no pending quantity.
                myRotina.Adicionar_Parametro("@pror_qtde_pendente", SqlDbType.Decimal, Quantidade);
                // The insert path reads the cached related objects directly rather than through
                // their lazy getters. The product, both movement types and all three warehouses
                // must therefore already be set on this instance, and each warehouse Pkey must
                // parse as a GUID.
                myRotina.Adicionar_Parametro("@pror_prod_fkey", SqlDbType.Char, myProduto.Pkey);
                myRotina.Adicionar_Parametro("@pror_docu_numb", SqlDbType.Char, Numero);
                // On insert Classificacao is normally still blank for a root order, or holds the
                // parent's classification for a child order; the final value is computed and
                // written only after the insert succeeds.
                myRotina.Adicionar_Parametro("@pror_classificacao", SqlDbType.Char, Classificacao);
                // The creator key sent is the base class's current user, not Usuario_Criador,
                // which has no setter.
                myRotina.Adicionar_Parametro("@pror_cuse_fkey", SqlDbType.Char, myUsuario.ID);
                // An empty Numero sets the automatic-number flag. After the insert, Pegar_Codigo
                // fetches the number stored for the new row and replaces the empty value in
                // memory.
                if (string.IsNullOrEmpty(Numero))
                    myRotina.Adicionar_Parametro("@pror_docu_numb_auto", SqlDbType.Bit, true);
                else
                    myRotina.Adicionar_Parametro("@pror_docu_numb_auto", SqlDbType.Bit, false);
                myRotina.Adicionar_Parametro("@pror_entrada_moty_fkey", SqlDbType.Char, myTipo_Movimento_Entrada.Pkey);
                myRotina.Adicionar_Parametro("@pror_saida_moty_fkey", SqlDbType.Char, myTipo_Movimento_Saida.Pkey);
                myRotina.Adicionar_Parametro("@pror_mp_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myAlmoxarifado_MP.Pkey));
                myRotina.Adicionar_Parametro("@pror_wip_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myAlmoxarifado_WIP.Pkey));
                myRotina.Adicionar_Parametro("@pror_pa_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myAlmoxarifado_PA.Pkey));
                myRotina.Adicionar_Parametro("@pror_ignorar_quarentena", System.Data.SqlDbType.Bit, Ignorar_Quarentena);
                // The locally computed picking flag is sent; myWIP_Picking is not consulted here.
                myRotina.Adicionar_Parametro("@pror_wip_picking", System.Data.SqlDbType.Bit, bWIP_Picking);
                // On insert Data_Final is sent twice, to the extra date parameter here and to
                // @pror_prev_date below; the update path sends only @pror_prev_date.
                myRotina.Adicionar_Parametro("@pror_prev_date_original", System.Data.SqlDbType.DateTime, Data_Final);
            }
            else
            {
                // Before updating, the programming sequences and the route assignment are
                // recomputed from the in-memory Quantidade; both calls run before the transaction
                // below begins. Recalcular_Saldo_Requerido passes ID only, so it relies on ID
                // being set.
                Recalcular_Saldo_Requerido();
                Ajustar_Atribuicao_Rota();

                myRotina = new CALTARIX.Stored_Procedure("sp_clsOrdem_Producao_Salvar_Atualizar");
                // An update identifies the row by ID when it is known, otherwise by Pkey, and
                // sends the other parameter as DBNull so exactly one key carries a value.
                if (ID != Int32.MinValue)
                {
                    myRotina.Adicionar_Parametro("@pror_id", System.Data.SqlDbType.Int, ID);
                    myRotina.Adicionar_Parametro("@pror_pkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value);
                }
                else
                {
                    myRotina.Adicionar_Parametro("@pror_id", System.Data.SqlDbType.Int, DBNull.Value);
                    myRotina.Adicionar_Parametro("@pror_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
                }
            }

            // From here on the parameters are shared by insert and update, so any of these fields
            // is written on every save, changed or not.
            myRotina.Adicionar_Parametro("@pror_qty", System.Data.SqlDbType.Decimal, Quantidade);
            myRotina.Adicionar_Parametro("@pror_regi_date", System.Data.SqlDbType.DateTime, Data_Emissao);
            myRotina.Adicionar_Parametro("@pror_prev_date", System.Data.SqlDbType.DateTime, Data_Final);
            myRotina.Adicionar_Parametro("@pror_desc_tecn", System.Data.SqlDbType.VarChar, Descricao_Tecnica);
            // The suggested-cost code sent is always the fixed text "M" on both paths, independent
            // of any field of this object.
            myRotina.Adicionar_Parametro("@pror_custo_sugerido", System.Data.SqlDbType.Char, "M");
            myRotina.Adicionar_Parametro("@pror_memo", System.Data.SqlDbType.VarChar, Observacoes);
            // Type and status are read from the key fields, which the property setters keep in
            // sync with the cached objects.
            if (!string.IsNullOrEmpty(myPror_poty_fkey))
                myRotina.Adicionar_Parametro("@pror_poty_fkey", System.Data.SqlDbType.Char, myPror_poty_fkey);
            else
                myRotina.Adicionar_Parametro("@pror_poty_fkey", System.Data.SqlDbType.Char, DBNull.Value);
            myRotina.Adicionar_Parametro("@pror_inspecao", System.Data.SqlDbType.Bit, Requer_Inspecao);
            myRotina.Adicionar_Parametro("@pror_inspecao_memo", System.Data.SqlDbType.VarChar, Observacoes_Inspecao);
            myRotina.Adicionar_Parametro("@pror_lead_time_previsto", System.Data.SqlDbType.Int, Lead_Time_Previsto);
            myRotina.Adicionar_Parametro("@pror_inspecao_tipo", System.Data.SqlDbType.VarChar, Tipo_Inspecao);
            // Status goes out as VarChar while the type above goes as Char; both fall back to
            // DBNull when their key is empty.
            if (!string.IsNullOrEmpty(myPror_post_fkey))
                myRotina.Adicionar_Parametro("@pror_post_fkey", System.Data.SqlDbType.VarChar, myPror_post_fkey);
            else
                myRotina.Adicionar_Parametro("@pror_post_fkey", System.Data.SqlDbType.VarChar, DBNull.Value);
            myRotina.Adicionar_Parametro("@pror_atende_norma", System.Data.SqlDbType.VarChar, Norma_Atendida);
            myRotina.Adicionar_Parametro("@pror_desenho", System.Data.SqlDbType.VarChar, Numero_Desenho);
            myRotina.Adicionar_Parametro("@pror_rqt", System.Data.SqlDbType.Bit, Requer_Qualificacao_Tecnica_RQT);
            myRotina.Adicionar_Parametro("@pror_desenho_aprv_cli", System.Data.SqlDbType.Bit, Desenho_Aprovado_Cliente);
            // A blank project key is sent as DBNull; otherwise the text key goes into an Int
            // parameter and relies on being numeric.
            if (!myPror_proj_id.IsNullOrWhiteSpace())
                myRotina.Adicionar_Parametro("@pror_proj_id", System.Data.SqlDbType.Int, myPror_proj_id);
            else
                myRotina.Adicionar_Parametro("@pror_proj_id", System.Data.SqlDbType.Int, DBNull.Value);
            #endregion

            // Executando SP
            try
            {
                // The transaction opened here stays open after a successful execute and spans
                // classification, structure registration and reservation. It is committed only at
                // the end, and a failure in those later steps rolls it back.
                myConexao.Transacao_Begin();
                myConexao.Executar_Stored_Procedure(myRotina);
            }
            catch (Exception err)
            {
                // Fazendo o rollback da ordem de fabricação criado.
                myConexao.Transacao_Rollback();

                // Errors from the insert or update are rolled back first and then rethrown as the
                // exception produced by Traduzir_Erro rather than err itself.
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(err);
            }

            try
            {
            // bInserir means the insert path ran. The new ID comes from the procedure's
            // return value, and Pkey is reloaded from it.
            if (bInserir)
            {
                ID = Convert.ToInt32(myRotina.Retorno_Valor);

                Carregar_Atributo(this, "Pkey");
                // Marks the new object as loaded, the same flag _Carregar_Campos sets, without
                // rereading the row; the other fields keep the values the caller assigned.
                myCarregado = true;

                // Pegar_Codigo needs Pkey, so the number is fetched only after Pkey has been
                // reloaded; a number the caller supplied is kept as it is.
                if (string.IsNullOrWhiteSpace(Numero))
                {
                    Numero = Pegar_Codigo();
                }

                // Classification depends on the final Numero, so it comes after numbering. A root
                // order arrives with a blank Classificacao and gets one derived from Numero. A
                // child order arrives with its parent's value and gets the next child suffix, so
                // parent "57" gives "57.1" when the lookup returns no row.
                Classificacao = Pegar_Classificacao(Numero, Classificacao, out myClassificacao_Ordem);
                // The computed classification and its ordering are written with a separate
                // procedure call, since the insert sent the value held before this computation.
                Atualizar_Classificacao(Classificacao, myClassificacao_Ordem);
                // Structure registration comes last, once Classificacao is final, because child
                // orders created during the walk copy this order's Classificacao as their parent
                // value.
                if (bEmpenhar_Estrutura)
                {
                    Registrar_Estrutura(bForcar_Cascata, bCascata_Integral);
                }
            }
            else
            {
                // Ajustar_Empenho needs Pkey, so an order updated by ID alone has its Pkey filled
                // in before reservations are rebuilt.
                if (string.IsNullOrWhiteSpace(Pkey)) Carregar_Atributo(this, "Pkey");
                if (bEmpenhar_Estrutura)
                {
                    // On update the structure is not walked again; only the reservations of
                    // existing items are rebuilt.
                    Ajustar_Empenho();
                }
            }
            }
            catch
            {
                myConexao.Transacao_Rollback();
                throw;
            }

            myConexao.Transacao_Commit(false);
        }

        /// <summary>
        /// Carrega os dados.
        /// </summary>
        /// <returns>True se o registro for carregado, false caso contrário</returns>
        /// <exception cref="CALTARIX.Exceptions.CampoNaoPreenchido_Exception">Se detectar campos não preenchidos</exception>
        /// <exception cref="CALTARIX.Exceptions.RegistroInexistente_Exception">Se o registro não existir</exception>
        /// <exception cref="Exception">Se ocorrer alguma falha</exception>
        public bool Carregar()
        {
            // Verificando campos obrigatórios
            if (string.IsNullOrWhiteSpace(Pkey) && (ID == Int32.MinValue))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID ou Pkey"));
            }

            #region Carregar SP

            CALTARIX.Stored_Procedure myRotina;
            // Pkey takes precedence over ID when both are set, and each key uses its own loading
            // procedure. A non-GUID Pkey makes Guid.Parse throw FormatException before any query
            // runs.
            if (string.IsNullOrWhiteSpace(Pkey) == false)
            {
                myRotina = new CALTARIX.Stored_Procedure("sp_EVRANO_clsOrdem_Producao_Carregar_ID");
                myRotina.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
            }
            else
            {
                myRotina = new CALTARIX.Stored_Procedure("sp_clsOrdem_Producao_Carregar_ID");
                myRotina.Adicionar_Parametro("@pror_id", SqlDbType.Int, ID);
            }

            #endregion

            // Chamando a stored procedure
            try
            {
                // The first table's first row, if any, feeds _Carregar_Campos; any database error
                // is rethrown in translated form.
                myConexao.Carregar_Stored_Procedure(myRotina,
                    CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (Exception err)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(err);
            }

            // Carregando os campos do objeto com os dados obtidos informados na SP
            if (myRotina.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(myRotina.Retorno_DataSet);
            }

            // A missing row yields false and leaves every field as it was, rather than raising an
            // exception.
            bool bRetorno = myRotina.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed once its values have been copied into fields.
            myRotina.Retorno_DataSet.Dispose();
            myRotina = null;

            return bRetorno;
        }

        /// <summary>
        /// Carrega os campos do DataSet recebido
        /// </summary>
        /// <param name="dsQry">DataSet com os campos e informações</param>
        void _Carregar_Campos(DataSet dsQry)
        {
            // Marks the object as loaded before copying. Every value below is read from row zero
            // of the first table, and only podp_selo_fkey and pror_qtde_pendente are checked for
            // DBNull before conversion.
            myCarregado = true;

            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["pror_id"]);

            Pkey = dsQry.Tables[0].Rows[0]["pror_pkey"].ToString();

            Numero = dsQry.Tables[0].Rows[0]["pror_docu_numb"].ToString();

            Data_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pror_regi_date"]);

            Data_Final = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pror_prev_date"]);

            Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pror_data_criacao"]);

            // Each related object's cache is nulled beside its key, so the lazy getters reload
            // against the new key instead of returning an object cached before this load.
            myProduto = null;
            myPror_prod_fkey = dsQry.Tables[0].Rows[0]["pror_prod_fkey"].ToString();

            // Quantidade is loaded with the header, so a later Salvar sends back this loaded value
            // unless the caller changes it.
            Quantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pror_qty"]);

            myAlmoxarifado_MP = null;
            myPror_mp_almx_fkey = dsQry.Tables[0].Rows[0]["pror_mp_almx_fkey"].ToString();

            myAlmoxarifado_WIP = null;
            myPror_wip_almx_fkey = dsQry.Tables[0].Rows[0]["pror_wip_almx_fkey"].ToString();

            myAlmoxarifado_PA = null;
            myPror_pa_almx_fkey = dsQry.Tables[0].Rows[0]["pror_pa_almx_fkey"].ToString();

            myTipo_Movimento_Entrada = null;
            myPror_entrada_moty_fkey = dsQry.Tables[0].Rows[0]["pror_entrada_moty_fkey"].ToString();

            myTipo_Movimento_Saida = null;
            myPror_saida_moty_fkey = dsQry.Tables[0].Rows[0]["pror_saida_moty_fkey"].ToString();

            // myWIP_Picking is only stored here; Salvar's insert computes its own picking flag and
            // does not read this field.
            myWIP_Picking = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["pror_wip_picking"]);

            // A null column or the zero GUID text both leave the key empty, so
            // Pedido_Venda_Vinculado returns null without querying for a sales order.
            if (!dsQry.Tables[0].Rows[0]["podp_selo_fkey"].Equals(System.DBNull.Value)
                    && dsQry.Tables[0].Rows[0]["podp_selo_fkey"].ToString() != "00000000-0000-0000-0000-000000000000")
                myPodp_selo_fkey = dsQry.Tables[0].Rows[0]["podp_selo_fkey"].ToString();
            else
                myPodp_selo_fkey = string.Empty;
            myPedido_Venda_Vinculado = null;

            // Reflects the automatic-number flag Salvar derived from an empty Numero when the
            // order was inserted.
            Codigo_Automatico = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["pror_docu_numb_auto"]);

            if (!dsQry.Tables[0].Rows[0]["pror_qtde_pendente"].Equals(System.DBNull.Value))
                Quantidade_Pendente = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pror_qtde_pendente"]);
            else
                Quantidade_Pendente = 0;

            // Classificacao has a private setter; besides this load, this class assigns it in
            // Salvar's insert and when copying it onto child orders.
            Classificacao = dsQry.Tables[0].Rows[0]["pror_classificacao"].ToString();

            Ignorar_Quarentena = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["pror_ignorar_quarentena"]);

            Descricao_Tecnica = dsQry.Tables[0].Rows[0]["pror_desc_tecn"].ToString();

            Observacoes = dsQry.Tables[0].Rows[0]["pror_memo"].ToString();

            Requer_Inspecao = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["pror_inspecao"]);

            Observacoes_Inspecao = dsQry.Tables[0].Rows[0]["pror_inspecao_memo"].ToString();

            Tipo_Inspecao = dsQry.Tables[0].Rows[0]["pror_inspecao_tipo"].ToString();

            Norma_Atendida = dsQry.Tables[0].Rows[0]["pror_atende_norma"].ToString();

            Numero_Desenho = dsQry.Tables[0].Rows[0]["pror_desenho"].ToString();

            Requer_Qualificacao_Tecnica_RQT = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["pror_rqt"]);

            Desenho_Aprovado_Cliente = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["pror_desenho_aprv_cli"]);

            Lead_Time_Previsto = Convert.ToInt32(dsQry.Tables[0].Rows[0]["pror_lead_time_previsto"]);

            // Type and status keys are assigned before their caches are cleared, the reverse of
            // the lines above, with the same outcome.
            myPror_poty_fkey = dsQry.Tables[0].Rows[0]["pror_poty_fkey"].ToString();
            myTipo_Ordem_Producao = null;

            myPror_post_fkey = dsQry.Tables[0].Rows[0]["pror_post_fkey"].ToString();
            myStatus_Order_Producao = null;

            // Only the creator key is stored; Usuario_Criador loads the user on demand.
            myPror_cuse_fkey = dsQry.Tables[0].Rows[0]["pror_cuse_fkey"].ToString();
            myUsuario = null;

            myPror_proj_id = dsQry.Tables[0].Rows[0]["pror_proj_id"].ToString();
            myProjeto = null;
        }

        /// <summary>
        /// Carrega as programações da ordem.
        /// </summary>
        /// <exception cref="CALTARIX.Exceptions.CampoNaoPreenchido_Exception">Se detectar campos não preenchidos</exception>
        /// <exception cref="CALTARIX.Exceptions.RegistroInexistente_Exception">Se o registro não existir</exception>
        /// <exception cref="Exception">Se ocorrer alguma falha</exception>
        void _Carregar_Programacoes()
        {
            // Assigning the list first satisfies the Programacoes getter's null check from here
            // on, so later reads return this list without querying again.
            myProgramacoes = new List<clsOrdem_Producao_Programacao>();

            #region Carregar SP
            CALTARIX.Stored_Procedure myRotina;
            myRotina = new CALTARIX.Stored_Procedure("sp_clsOrdem_Producao_Carregar_Programacoes");
            // Requires a GUID Pkey; an order known only by ID must be loaded first to obtain one.
            myRotina.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
            #endregion

            // Chamando a stored procedure
            myConexao.Carregar_Stored_Procedure(myRotina);

            // Carregando os campos do objeto com os dados obtidos informados na SP
            foreach (DataRow dr in myRotina.Retorno_DataSet.Tables[0].Rows)
            {
                // Each programming row becomes a separate object loaded by prom_id on this order's
                // session and connection, so N rows mean N further queries.
                clsOrdem_Producao_Programacao objOp = new clsOrdem_Producao_Programacao(mySessao, myConexao);
                objOp.ID = Convert.ToInt32(dr["prom_id"]);
                objOp.Carregar();
                myProgramacoes.Add(objOp);
            }
        }

        /// <summary>
        /// Carrega os dados.
        /// </summary>
        /// <returns>True se o registro for carregado, false caso contrário</returns>
        /// <exception cref="CALTARIX.Exceptions.CampoNaoPreenchido_Exception">Se detectar campos não preenchidos</exception>
        /// <exception cref="CALTARIX.Exceptions.RegistroInexistente_Exception">Se o registro não existir</exception>
        /// <exception cref="Exception">Se ocorrer alguma falha</exception>
        public bool Carregar_Por_Numero()
        {
            // Verificando campos obrigatórios
            if (string.IsNullOrWhiteSpace(Numero))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Numero"));
            }

            #region Criar SP
            CALTARIX.Stored_Procedure myRotina;
            myRotina = new CALTARIX.Stored_Procedure("sp_clsOrdem_Producao_Carregar_Por_Numero");
            // Looks the order up by document number. When rows come back only the first is used,
            // through the same _Carregar_Campos as Carregar.
            myRotina.Adicionar_Parametro("@pror_docu_numb", SqlDbType.VarChar, Numero);
            #endregion

            // Chamando a stored procedure
            try
            {
                myConexao.Carregar_Stored_Procedure(myRotina, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (Exception err)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(err);
            }

            // Carregando os campos do objeto com os dados obtidos informados na SP
            if (myRotina.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(myRotina.Retorno_DataSet);
            }

            // Returns false with fields unchanged when no order has that number.
            bool bRetorno = myRotina.Retorno_DataSet.Tables[0].Rows.Count > 0;

            myRotina.Retorno_DataSet.Dispose();
            myRotina = null;

            return bRetorno;
        }

        /// <summary>
        /// Gera das ordens de produção de acordo com as MPs necessárias.
        /// </summary>
        public void Gerar_Cascata(bool bCascata_Integral)
        {
            // Cascades from this order's saved items. bForcar_Cascata is true and the order ID is
            // passed, so the first query selects rows by pror_id rather than by product structure,
            // falling back to the product when ID is unset. Unlike Registrar_Estrutura, no
            // whole-order reservation adjustment follows.
            _Adicionar_Itens_Recursivo(this, Produto, string.Empty, Quantidade, 1, true, bCascata_Integral, ID);
        }

        /// <summary>
        /// Busca todos os subitens da estrutura do produto e os adiciona como ordens de produção também.
        /// </summary>
        /// <param name="objOrdem_Producao"></param>
        /// <param name="objProduto">Produto raiz para iniciar a contagem.</param>
        /// <param name="sPrmi_offline_prmo_fkey">ID de ficha técnica ODR, para evitar looping.</param>
        /// <param name="dQuantidade">Quantidade de itens do objeto raiz.</param>
        /// <param name="dMultiplcador">Multiplicador quantitativo dos itens da ficha técnica.</param>
        /// <returns></returns>
        /// <exception cref="CALTARIX.Exceptions.CampoNaoPreenchido_Exception">Se detectar campos não preenchidos</exception>
        /// <exception cref="CALTARIX.Exceptions.ValorInvalido_Exception">Se os valores são inválidos</exception>
        /// <exception cref="CALTARIX.Exceptions.Duplicidade_Exception">Se o registro já existir</exception>
        /// <exception cref="Exception">Se ocorrer alguma falha</exception>
        bool _Adicionar_Itens_Recursivo(clsOrdem_Producao objOrdem_Producao,
                                        clsProduto objProduto,
                                        string sPrmi_offline_prmo_fkey,
                                        decimal dQuantidade,
                                        decimal dMultiplcador,
                                        bool bForcar_Cascata,
                                        bool bCascata_Integral,
                                        int iOrigemItensPror_ID = Int32.MinValue)
        {
            #region Criar SP
            CALTARIX.Stored_Procedure myRotina;
            myRotina = new CALTARIX.Stored_Procedure("sp_clsOrdem_Producao_Adicionar_Itens_Recursivo_Pegar_Itens");

            // Rows are chosen in one of three ways: by order ID when a cascade is forced with an
            // origin ID, by product key at the top of a structure walk, or by the offline
            // structure key a parent row supplied. Recursive calls never pass iOrigemItensPror_ID,
            // so only the first level can take the order-ID branch.
            if (bForcar_Cascata && iOrigemItensPror_ID != Int32.MinValue)
            {
                myRotina.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, DBNull.Value);
                myRotina.Adicionar_Parametro("@prmi_offline_prmo_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                myRotina.Adicionar_Parametro("@pror_id", SqlDbType.Int, iOrigemItensPror_ID);
            }
            else
            {
                if (string.IsNullOrWhiteSpace(sPrmi_offline_prmo_fkey))
                {
                    // At the top of a walk the product's own key selects its structure rows, since
                    // no parent row has supplied an offline key yet.
                    myRotina.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, objProduto.Pkey);
                    myRotina.Adicionar_Parametro("@prmi_offline_prmo_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                    myRotina.Adicionar_Parametro("@pror_id", SqlDbType.Int, DBNull.Value);
                }
                else
                {
                    myRotina.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, DBNull.Value);
                    // Guid.Parse here requires prmi_offline_prmo_fkey from the parent row to be
                    // GUID text whenever it is not blank.
                    myRotina.Adicionar_Parametro("@prmi_offline_prmo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(sPrmi_offline_prmo_fkey));
                    myRotina.Adicionar_Parametro("@pror_id", SqlDbType.Int, DBNull.Value);
                }
            }
            #endregion

            // Chamando a stored procedure
            myConexao.Carregar_Stored_Procedure(myRotina, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            // Each row's product is loaded before use; its Ficha_Tecnica and Descricao_Tecnica_PT
            // are read further down when child orders are considered.
            foreach (DataRow dr in myRotina.Retorno_DataSet.Tables[0].Rows)
            {
                clsProduto objProduto2 = new clsProduto(mySessao, myConexao);
                objProduto2.Pkey = dr["prmi_prod_fkey"].ToString();
                objProduto2.Carregar();

                // Rows flagged prmo_use_child are not registered as items themselves; the walk
                // descends into that component's structure with both quantities scaled by the
                // row's prmi_qty.
                if (Convert.ToBoolean(dr["prmo_use_child"]))
                {
                    // Example: an order of 10 with a row quantity of 2 recurses with dQuantidade
                    // 20 and multiplier 2; a row of 3 one level down then yields a total of 60 and
                    // a per-unit need of 6.
                    decimal myQuantidade = dQuantidade * Convert.ToDecimal(dr["prmi_qty"]);
                    decimal myMultiplicador = dMultiplcador * Convert.ToDecimal(dr["prmi_qty"]);
                    // The recursive call omits iOrigemItensPror_ID; a false from it stops the
                    // remaining rows and is passed straight up.
                    if (!_Adicionar_Itens_Recursivo(objOrdem_Producao,
                                                    objProduto2,
                                                    dr["prmi_offline_prmo_fkey"].ToString(),
                                                    myQuantidade,
                                                    myMultiplicador,
                                                    bForcar_Cascata,
                                                    bCascata_Integral)
                    )
                    {
                        return false;
                    }
                }
                else
                {
                    // dQtdeRequisitado scales the row by the accumulated multiplier, the need per
                    // unit of the top order, and dQtdeEstrutura by the accumulated quantity, the
                    // need for the whole order; with multiplier 1, quantity 10 and prmi_qty 0.5
                    // they are 0.5 and 5.
                    decimal dQtdeRequisitado = dMultiplcador * Convert.ToDecimal(dr["prmi_qty"]);
                    decimal dQtdeEstrutura = dQuantidade * Convert.ToDecimal(dr["prmi_qty"]);
                    clsOrdem_Producao_Item objOp_Item;

                    // Rows without poit_pkey have no item on the order yet and are registered now;
                    // rows that already carry one reuse that item, loaded by its key.
                    if (dr["poit_pkey"].Equals(DBNull.Value))
                    {
                        objOp_Item = _Registrar_Item(objOrdem_Producao, objProduto2, dQtdeRequisitado, dQtdeEstrutura);
                    }
                    else
                    {
                        objOp_Item = new clsOrdem_Producao_Item(mySessao, myConexao);
                        objOp_Item.ID = dr["poit_pkey"].ToString();
                        objOp_Item.Carregar();
                    }

                    // Se o item for de um movimento que movimenta estoque.
                    if (objOrdem_Producao.Tipo_Movimento_Saida.Movimenta_Estoque)
                    {
                        // Child orders are considered only when the exit type moves stock, the
                        // cascade is forced or enabled on that type, and the component has a
                        // technical sheet of its own to build from.
                        if ((bForcar_Cascata || objOrdem_Producao.Tipo_Movimento_Saida.Gerar_Ordem_Producao_Em_Cascata) && objProduto2.Ficha_Tecnica != null)
                        {
                            // Ajustando o empenho do item que acabou de ser registrado, 
                            // pois na inserção da ordem de fabricação lá no início o item não tinha sido cadastrado.
                            Ajustar_Empenho(objOp_Item);

                            decimal dEmpenho = new decimal(0);
                            // In integral mode dEmpenho stays zero, so the full structure quantity
                            // is always ordered. Otherwise it sums the WIP warehouse's available
                            // balance for the component, this item's structure quantity and what
                            // is already pending in production for it.
                            if (!bCascata_Integral)
                            {
                                // Buscando saldo do almoxarifado da WIP.
                                dEmpenho = objOrdem_Producao.Almoxarifado_WIP.Pegar_Saldo_Disponivel(objProduto2) + dQtdeEstrutura;
                                // Buscando quantidade já adicionada em outras ordens de fabricação.
                                dEmpenho += Pegar_Saldo_Em_Producao(objProduto2);
                            }

                            // Buscando a menor quantidade a ser registrada.
                            decimal dQtdeOpItem;
                            // Example with dQtdeEstrutura 10 and nothing pending elsewhere: a WIP
                            // balance of -6 gives dEmpenho 4 and a child order of 6. A balance of
                            // -12 gives -2, so all 10 are ordered. A balance of 0 gives 10,
                            // covering the need, so no order is made.
                            if (dEmpenho <= 0)
                            {
                                dQtdeOpItem = dQtdeEstrutura;
                            }
                            else
                            {
                                if (dEmpenho >= dQtdeEstrutura)
                                    dQtdeOpItem = 0;
                                else
                                    dQtdeOpItem = dQtdeEstrutura - dEmpenho;
                            }

                            // Nothing is created when available stock and pending production
                            // already cover the structure quantity.
                            if (dQtdeOpItem > 0)
                            {
                                // aninhado
                                clsOrdem_Producao objOp2 = new clsOrdem_Producao(mySessao, myConexao);
                                // A child order inherits the parent's movement types, warehouses,
                                // type, status, classification and quarantine setting, while its
                                // inspection, drawing, norm and observation fields start blank or
                                // false.
                                objOp2.Produto = objProduto2;
                                // Emission date comes from the database server's clock, while the
                                // forecast end date uses the local clock of this process.
                                objOp2.Data_Emissao = myConexao.Pegar_Data_Servidor();
                                objOp2.Data_Final = DateTime.Now;
                                objOp2.Quantidade = dQtdeOpItem;
                                objOp2.Tipo_Movimento_Entrada = Tipo_Movimento_Entrada;
                                objOp2.Tipo_Movimento_Saida = Tipo_Movimento_Saida;
                                objOp2.Descricao_Tecnica = objProduto2.Descricao_Tecnica_PT;
                                objOp2.Almoxarifado_MP = Almoxarifado_MP;
                                objOp2.Almoxarifado_WIP = Almoxarifado_WIP;
                                objOp2.Almoxarifado_PA = Almoxarifado_PA;
                                objOp2.Tipo_Ordem_Producao = Tipo_Ordem_Producao;
                                objOp2.Observacoes = string.Empty;
                                objOp2.Requer_Inspecao = false;
                                objOp2.Observacoes_Inspecao = string.Empty;
                                objOp2.Lead_Time_Previsto = 0;
                                objOp2.Tipo_Inspecao = string.Empty;
                                objOp2.Status_Ordem_Producao = Status_Ordem_Producao;
                                objOp2.Norma_Atendida = string.Empty;
                                objOp2.Numero_Desenho = string.Empty;
                                // Copying Classificacao lets the child's insert treat it as the
                                // parent classification and derive the next numbered suffix
                                // beneath it.
                                objOp2.Classificacao = Classificacao;
                                objOp2.Requer_Qualificacao_Tecnica_RQT = false;
                                objOp2.Desenho_Aprovado_Cliente = false;
                                objOp2.Ignorar_Quarentena = Ignorar_Quarentena;
                                // A blank Numero sends the child down the automatic-numbering path
                                // of the insert; Codigo_Automatico is set here only for the
                                // in-memory object.
                                objOp2.Numero = string.Empty;
                                objOp2.Codigo_Automatico = true;
                                // Saving the child runs its full insert, including its own
                                // Registrar_Estrutura with the same cascade flags, so creation
                                // recurses down the structure before the dependency row below is
                                // written. By then the child's Pkey is set.
                                objOp2.Salvar(true, bForcar_Cascata, bCascata_Integral);


                                // Criando dependência entre as ordens de fabricação.
                                CALTARIX.SQLEdit mySql = new CALTARIX.SQLEdit();

                                // Records the dependency with a direct insert on the shared
                                // connection: podp_pror_fkey is the new child, podp_dep_pror_fkey
                                // is the order being walked, and podp_qty is the quantity just
                                // ordered.
                                mySql.AddNew("Production_Order_Dependency", CALTARIX.SQLEdit.eType.Insert);
                                mySql.Fd("podp_pkey", "NEWID()", CALTARIX.SQLEdit.eSQLEdit_DataType.Texto);
                                mySql.Fd("podp_pror_fkey", objOp2.Pkey, CALTARIX.SQLEdit.eSQLEdit_DataType.Key);
                                mySql.Fd("podp_qty", dQtdeOpItem, CALTARIX.SQLEdit.eSQLEdit_DataType.Numero);
                                mySql.Fd("podp_dep_pror_fkey", objOrdem_Producao.Pkey, CALTARIX.SQLEdit.eSQLEdit_DataType.Key);

                                mySql.CreateSQL();
                                myConexao.Executar_Sql(mySql.SQL);
                            }
                        }
                    }
                }

            }
            // Reached once every row has been processed; false only ever arrives from a nested
            // walk.
            return true;
        }

        /// <summary>
        /// Faz o registro de um item na ordem de fabricação.
        /// </summary>
        /// <param name="objProduto">Produto a ser registrado.</param>
        /// <param name="dQtde_Estrutura">Quantidade de original da estrutura.</param>
        /// <param name="dQtde_Requisitado">Quantidade necessária para a ordem.</param>
        /// <exception cref="CALTARIX.Exceptions.CampoNaoPreenchido_Exception">Se detectar campos não preenchidos</exception>
        /// <exception cref="CALTARIX.Exceptions.ValorInvalido_Exception">Se os valores são inválidos</exception>
        /// <exception cref="CALTARIX.Exceptions.Duplicidade_Exception">Se o registro já existir</exception>
        /// <exception cref="Exception">Se ocorrer alguma falha</exception>
        public void Registrar_Item(clsProduto objProduto, decimal dQtde_Estrutura, decimal dQtde_Requisitado)
        {
            try
            {
                // Registers on this order itself; the catch rethrows without changing the
                // exception.
                _Registrar_Item(this, objProduto, dQtde_Estrutura, dQtde_Requisitado);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
		/// Registra os itens da estrutura de acordo com ficha técnica.
        /// </summary>
        /// <param name="bForcar_Cascata">Força a criação das ordens em cascata.</param>
        /// <param name="bCascata_Integral">Cascata gera ordens com base apenas na estrutura do produto ODR.</param>
        public void Registrar_Estrutura(bool bForcar_Cascata = false, bool bCascata_Integral = false)
        {
            // Walks the product's own structure from the top, with an empty offline key and
            // multiplier 1, then rebuilds reservations for every item on the order in one pass.
            _Adicionar_Itens_Recursivo(this, Produto, string.Empty, Quantidade, 1, bForcar_Cascata, bCascata_Integral);
            Ajustar_Empenho();
        }

        /// <summary>
        /// Faz o registro de um item na ordem de fabricação.
        /// </summary>
        /// <param name="objOrdem_Producao"></param>
        /// <param name="objProduto">Produto a ser registrado.</param>
        /// <param name="dQtde_Estrutura">Quantidade de original da estrutura.</param>
        /// <param name="dQtde_Requisitado">Quantidade necessária para a ordem.</param>
        /// <exception cref="CALTARIX.Exceptions.CampoNaoPreenchido_Exception">Se detectar campos não preenchidos</exception>
        /// <exception cref="CALTARIX.Exceptions.ValorInvalido_Exception">Se os valores são inválidos</exception>
        /// <exception cref="CALTARIX.Exceptions.Duplicidade_Exception">Se o registro já existir</exception>
        /// <exception cref="Exception">Se ocorrer alguma falha</exception>
        clsOrdem_Producao_Item _Registrar_Item(clsOrdem_Producao objOrdem_Producao,
            clsProduto objProduto,
            decimal dQtde_Estrutura,
            decimal dQtde_Requisitado)
        {
            // Carregar_Por_Produto decides the branch: an item this order already has for the
            // product is updated in place, otherwise a new one is built and saved.
            clsOrdem_Producao_Item objOp_Item = new clsOrdem_Producao_Item(mySessao, myConexao);

            objOp_Item.Produto = objProduto;
            objOp_Item.Ordem_Producao = objOrdem_Producao;

            if (!objOp_Item.Carregar_Por_Produto())
            {
                // A new item is tied to no single programming; its share of each programming is
                // recorded afterwards as allocations.
                objOp_Item.Ordem_Producao_Programacao = null;
                objOp_Item.Quantidade_Estrutura = dQtde_Estrutura;
                objOp_Item.Quantidade_Requisitado = dQtde_Requisitado;

                // The WIP warehouse object may lack a connection or hold a closed one, for example
                // after a lazy get closed its private connection, so it is pointed at the shared
                // connection before loading and costing.
                if (objOrdem_Producao.Almoxarifado_WIP.Conexao == null || objOrdem_Producao.Almoxarifado_WIP.Conexao.Estado_Conexao != ConnectionState.Open)
                    objOrdem_Producao.Almoxarifado_WIP.Conexao = myConexao;
                if (!objOrdem_Producao.Almoxarifado_WIP.Carregado)
                {
                    objOrdem_Producao.Almoxarifado_WIP.Carregar();
                }

                // Planned and unit cost both start at the WIP warehouse's average cost for the
                // product as of the server's current date.
                decimal dCusto = objOrdem_Producao.Almoxarifado_WIP.Pegar_Custo_Medio(myConexao.Pegar_Data_Servidor(), objProduto);

                objOp_Item.Custo_Previsto = dCusto;
                objOp_Item.Custo_Unitario = dCusto;
                // The item is stored in the WIP warehouse, the same one whose cost was just read.
                objOp_Item.Almoxarifado = objOrdem_Producao.Almoxarifado_WIP;
                objOp_Item.Salvar();

                // Once the item is saved, one allocation is inserted per programming row, sized as
                // that programming's quantity times dQtde_Estrutura; 4 with dQtde_Estrutura 2.5
                // allocates 10.
                CALTARIX.Stored_Procedure myRotina = new CALTARIX.Stored_Procedure("sp_clsOrdem_Producao_Registrar_Item_Pegar_Prom");
                myRotina.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objOrdem_Producao.Pkey));
                myConexao.Carregar_Stored_Procedure(myRotina);
                foreach (DataRow dr in myRotina.Retorno_DataSet.Tables[0].Rows)
                {
                    clsOrdem_Producao_Alocacao objOpAlocacao = new clsOrdem_Producao_Alocacao(mySessao, myConexao);
                    // Only the programming's Pkey is set, on a session-only object; it is not
                    // loaded.
                    objOpAlocacao.Ordem_Producao_Programacao = new clsOrdem_Producao_Programacao(mySessao) { Pkey = dr["prom_pkey"].ToString() };
                    objOpAlocacao.Ordem_Producao_Item = objOp_Item;
                    objOpAlocacao.Produto = objOp_Item.Produto;
                    objOpAlocacao.Saldo_Alocado = Convert.ToDecimal(dr["prom_qty"]) * dQtde_Estrutura;
                    objOpAlocacao.Inserir();
                }
            }
            else
            {
                // An existing item accumulates: with 3 already required, adding 2 gives 5, and for
                // an order of 10 the new structure quantity is 5 / 10 = 0.5. The order's
                // Quantidade must be nonzero here, as decimal division by zero throws
                // DivideByZeroException.
                decimal dQtdeReq = objOp_Item.Quantidade_Requisitado;

                dQtdeReq = dQtdeReq + dQtde_Requisitado;

                decimal dQtdeEst = dQtdeReq / objOrdem_Producao.Quantidade;

                objOp_Item.Atualizar_Quantidade(dQtdeReq, dQtdeEst);
            }
            // Returns the new or updated item, which the structure walk then uses for its
            // reservation adjustment.
            return objOp_Item;
        }

        /// <summary>
        /// Faz o ajuste do empenho dos itens da ordem de fabricação, de acordo com o que foi retirado nos romaneios, e cria as ordens aninhadas.
        /// </summary>
        /// <exception cref="CALTARIX.Exceptions.CampoNaoPreenchido_Exception">Se detectar campos não preenchidos</exception>
        /// <exception cref="CALTARIX.Exceptions.ValorInvalido_Exception">Se os valores são inválidos</exception>
        /// <exception cref="CALTARIX.Exceptions.Duplicidade_Exception">Se o registro já existir</exception>
        /// <exception cref="Exception">Se ocorrer alguma falha</exception>
        public void Ajustar_Empenho(clsOrdem_Producao_Item Item_Especifico = null)
        {
            //Verificar campos obrigatórios
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            // Se ainda não tiver sido carregado, carrega o cabeçalho.
            if (!Carregado)
                Carregar();

            // For a negative quantity no reservation work is done at all; only the pending balance
            // is recomputed.
            if (Quantidade < decimal.Zero)
            {
                Atualizar_Saldo_Pendente();
            }
            else
            {
                // Iniciando a trannsação.
                myConexao.Transacao_Begin();

                #region Criar SP
                CALTARIX.Stored_Procedure myRotina;
                try
                {
                // The procedure returns one row per item to process, limited to Item_Especifico
                // when one is given. Each row carries the amounts to reserve in the MP and WIP
                // warehouses and the amount in Utilizado_Romaneio.
                myRotina = new CALTARIX.Stored_Procedure("sp_clsOrdem_Producao_Item_Levantar_Pendencia");
                myRotina.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));

                // Guid.Parse requires Item_Especifico.ID to be GUID text.
                if (Item_Especifico != null)
                    myRotina.Adicionar_Parametro("@poit_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(Item_Especifico.ID));
                else
                    myRotina.Adicionar_Parametro("@poit_pkey", System.Data.SqlDbType.UniqueIdentifier, System.DBNull.Value);
                #endregion

                myConexao.Carregar_Stored_Procedure(myRotina);

                // Atualizando o empenho.
                foreach (DataRow dr in myRotina.Retorno_DataSet.Tables[0].Rows)
                {
                    // Cancelando os empenhos, caso houver.
                    BriveVan.Objetos.Complexos.clsEmpenho.Cancelar(myConexao, new clsOrdem_Producao_Item((clsSessao)null) { ID = dr["poit_pkey"].ToString() });

                    // The line above cancels the item's existing reservations through a bare item
                    // carrying only its ID, so the amounts reserved below replace earlier ones
                    // rather than add to them.
                    BriveVan.Objetos.Complexos.clsEstoque objEstoque = new BriveVan.Objetos.Complexos.clsEstoque(mySessao, myConexao);

                    decimal dEmpenhar_Almx_MP = Convert.ToDecimal(dr["Empenhar_Almx_MP"]);
                    decimal dEmpenhar_Almx_WIP = Convert.ToDecimal(dr["Empenhar_Almx_WIP"]);
                    decimal dUtilizado_Romaneio = Convert.ToDecimal(dr["Utilizado_Romaneio"]);
                    // Diminuindo o que já foi indexado em romaneios.
                    clsAlmoxarifado Almx_MP = new clsAlmoxarifado(mySessao) { Pkey = dr["pror_mp_almx_fkey"].ToString() };
                    clsAlmoxarifado Almx_WIP = new clsAlmoxarifado(mySessao) { Pkey = dr["pror_wip_almx_fkey"].ToString() };
                    // Only the MP amount is reduced by Utilizado_Romaneio, floored at zero: 10 to
                    // reserve with 4 used leaves 6, while 3 with 5 used gives 0 and no MP
                    // reservation. The WIP amount is reserved as returned.
                    dEmpenhar_Almx_MP = dEmpenhar_Almx_MP - dUtilizado_Romaneio;

                    if (dEmpenhar_Almx_MP < 0)
                        dEmpenhar_Almx_MP = 0;

                    // An item and a product carrying only their keys are passed to Empenhar;
                    // neither is loaded.
                    clsOrdem_Producao_Item objOpItem = new clsOrdem_Producao_Item(mySessao, myConexao);
                    objOpItem.ID = dr["poit_pkey"].ToString();
                    objOpItem.Produto = new clsProduto(mySessao, myConexao) { Pkey = dr["poit_prod_fkey"].ToString() };

                    // Reservations are made only for positive amounts, each in its own warehouse
                    // and tied to the item.
                    if (dEmpenhar_Almx_MP > 0)
                        objEstoque.Empenhar(Almx_MP, objOpItem.Produto, dEmpenhar_Almx_MP, objOpItem);

                    if (dEmpenhar_Almx_WIP > 0)
                        objEstoque.Empenhar(Almx_WIP, objOpItem.Produto, dEmpenhar_Almx_WIP, objOpItem);
                }
                }
                catch
                {
                    // A failure anywhere in the loop rolls back every cancellation and reservation
                    // this call has made.
                    myConexao.Transacao_Rollback();
                    throw;
                }

                // The follow-up procedure and the pending-balance update run after the commit,
                // outside this transaction; the procedure receives no parameter identifying this
                // order.
                myConexao.Transacao_Commit(false);

                // Executando a procedure que vai ajustar as ordens de produção derivadas.
                myRotina = new CALTARIX.Stored_Procedure("sp_clsOrdem_Producao_Ajustar_Empenho_Romaneio_Concluido");
                myConexao.Executar_Stored_Procedure(myRotina);

                // Ajustando o saldo pendente da ordem.
                Atualizar_Saldo_Pendente();
            }
        }

        /// <summary>
		/// Faz o ajuste do custo dos itens da ordem de fabricação.
        /// </summary>
        /// <param name="bCusto_Medio_Retroativo">Informa a atualização do custo médio retroativo.</param>
        /// <param name="bCusto_Medio_Atual">Informa a atualização do custo médio atual.</param>
        /// <param name="bCusto_Reposicao_Atual">Informa a atualização do custo de reposição atual.</param>
        /// <param name="bCusto_Ultima_Entrada">Informa a atualização do última entrada.</param>
        /// <exception cref="CALTARIX.Exceptions.CampoNaoPreenchido_Exception">Se detectar campos não preenchidos</exception>
        /// <exception cref="CALTARIX.Exceptions.ValorInvalido_Exception">Se os valores são inválidos</exception>
        /// <exception cref="CALTARIX.Exceptions.Duplicidade_Exception">Se o registro já existir</exception>
        /// <exception cref="Exception">Se ocorrer alguma falha</exception>
        public void Apurar_Custo(bool bCusto_Medio_Retroativo, bool bCusto_Medio_Atual, bool bCusto_Reposicao_Atual,
            bool bCusto_Ultima_Entrada)
        {
            // Verificando campos obrigatórios
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            #region Verificar parâmetros
            // At least one cost kind must be requested; with all four false a translated
            // ParametroInvalido_Exception is thrown before any query.
            if (bCusto_Medio_Retroativo == false && bCusto_Medio_Atual == false && bCusto_Reposicao_Atual == false &&
                bCusto_Ultima_Entrada == false)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.ParametroInvalido_Exception(
                    "Nenhum tipo de custo informado para apuração"));
            }
            #endregion

            #region Criar SP
            CALTARIX.Stored_Procedure myRotina;

            BriveVan.Objetos.Complexos.clsKardex objKardex;
            decimal dCusto = new decimal();

            // One server timestamp is taken up front and used as the costing date for every item
            // in the loop.
            DateTime dData = myConexao.Pegar_Data_Servidor();

            #region Custo de reposição atual
            if (bCusto_Reposicao_Atual)
            {
                // Replacement cost for the whole order is computed by a single procedure call,
                // with no per-item work here.
                myRotina = new CALTARIX.Stored_Procedure("sp_EVRANO_clsOrdem_Producao_Apurar_Custo_Reposicao_Atual");
                myRotina.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
                myConexao.Executar_Stored_Procedure(myRotina);
            }
            #endregion

            #region Custo médio atual
            // Average and last-entry costs share one pass over the order's items; each row
            // supplies the item's warehouse, product and key.
            if (bCusto_Medio_Atual || bCusto_Ultima_Entrada)
            {
                myRotina = new CALTARIX.Stored_Procedure("sp_EVRANO_clsOrdem_Producao_Apurar_Custo_Pegar_Itens");

                // Pegando os itens da ordem.
                myRotina.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
                myConexao.Carregar_Stored_Procedure(myRotina, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);

                // The foreach keeps iterating this first DataSet's rows even though myRotina is
                // reassigned inside the loop, because the row collection was evaluated once when
                // the loop started.
                foreach (DataRow dr in myRotina.Retorno_DataSet.Tables[0].Rows)
                {
                    clsAlmoxarifado objAlmoxarifado = new clsAlmoxarifado(mySessao, myConexao);
                    objAlmoxarifado.Pkey = dr["poit_almx_fkey"].ToString();

                    clsProduto objProduto = new clsProduto(mySessao, myConexao);
                    objProduto.Pkey = dr["poit_prod_fkey"].ToString();

                    if (bCusto_Medio_Atual)
                    {
                        objKardex = new BriveVan.Objetos.Complexos.clsKardex(null);
                        // Average cost comes from the item's own warehouse at the server date; the
                        // Kardex entry returned alongside, if any, is recorded with the cost,
                        // otherwise DBNull is sent.
                        dCusto = objAlmoxarifado.Pegar_Custo_Medio(dData, objProduto, out objKardex);

                        myRotina = new CALTARIX.Stored_Procedure("sp_EVRANO_clsOrdem_Producao_Apurar_Custo_Medio_Atual");
                        myRotina.Adicionar_Parametro("@poit_pkey", SqlDbType.UniqueIdentifier,
                            Guid.Parse(dr["poit_pkey"].ToString()));
                        myRotina.Adicionar_Parametro("@custo", SqlDbType.Decimal, dCusto);

                        if (objKardex != null)
                            myRotina.Adicionar_Parametro("@kard_pkey", System.Data.SqlDbType.Int, objKardex.ID);
                        else
                            myRotina.Adicionar_Parametro("@kard_pkey", System.Data.SqlDbType.Int, DBNull.Value);

                        myConexao.Executar_Stored_Procedure(myRotina);
                    }

                    #region Custo da última entrada
                    if (bCusto_Ultima_Entrada)
                    {
                        clsNota_Fiscal_Terceiros_Item objNFItem;
                        // Buscando na nota fiscal, é mais rápido.
                        dCusto = objProduto.Pegar_Custo_Ultima_Compra(out objNFItem);
                        if (objNFItem != null)
                        {
                            myRotina = new CALTARIX.Stored_Procedure("sp_EVRANO_clsOrdem_Producao_Apurar_Custo_Ultima_Entrada");
                            myRotina.Adicionar_Parametro("@poit_pkey", SqlDbType.UniqueIdentifier,
                                Guid.Parse(dr["poit_pkey"].ToString()));
                            myRotina.Adicionar_Parametro("@custo", SqlDbType.Decimal, dCusto);
                            myRotina.Adicionar_Parametro("@fiit_pkey", System.Data.SqlDbType.Char, objNFItem.Pkey);
                            myRotina.Adicionar_Parametro("@kard_pkey", System.Data.SqlDbType.Int, DBNull.Value);
                            myConexao.Executar_Stored_Procedure(myRotina);
                        }
                        else
                        {
                            // Buscando pelo Kardex.
                            objKardex = new BriveVan.Objetos.Complexos.clsKardex(null);
                            dCusto = objProduto.Pegar_Custo_Ultima_Entrada_Kardex(out objKardex);

                            // Each of the three outcomes calls the same procedure; they differ
                            // only in the cost and in which of @fiit_pkey and @kard_pkey is
                            // filled.
                            if (objKardex != null)
                            {
                                myRotina =
                                    new CALTARIX.Stored_Procedure("sp_EVRANO_clsOrdem_Producao_Apurar_Custo_Ultima_Entrada");
                                myRotina.Adicionar_Parametro("@poit_pkey", SqlDbType.UniqueIdentifier,
                                    Guid.Parse(dr["poit_pkey"].ToString()));
                                myRotina.Adicionar_Parametro("@custo", SqlDbType.Decimal, dCusto);
                                myRotina.Adicionar_Parametro("@fiit_pkey", System.Data.SqlDbType.Char, DBNull.Value);
                                myRotina.Adicionar_Parametro("@kard_pkey", System.Data.SqlDbType.Int, objKardex.ID);
                                myConexao.Executar_Stored_Procedure(myRotina);
                            }
                            else
                            {
                                myRotina =
                                    new CALTARIX.Stored_Procedure("sp_EVRANO_clsOrdem_Producao_Apurar_Custo_Ultima_Entrada");
                                myRotina.Adicionar_Parametro("@poit_pkey", SqlDbType.UniqueIdentifier,
                                    Guid.Parse(dr["poit_pkey"].ToString()));
                                myRotina.Adicionar_Parametro("@custo", SqlDbType.Decimal, 0);
                                myRotina.Adicionar_Parametro("@fiit_pkey", System.Data.SqlDbType.Char, DBNull.Value);
                                myRotina.Adicionar_Parametro("@kard_pkey", System.Data.SqlDbType.Int, DBNull.Value);
                                myConexao.Executar_Stored_Procedure(myRotina);
                            }
                        }
                    }
                    #endregion
                }
            }
            #endregion

            // The header update runs whichever costs were chosen, and the four totals are then
            // reread from the first returned row, which must exist.
            myRotina = new CALTARIX.Stored_Procedure("sp_EVRANO_clsOrdem_Producao_Apurar_Custo_Atualizar_Apuracoes_Cabecalho");
            // Pegando os itens da ordem.
            myRotina.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
            myConexao.Executar_Stored_Procedure(myRotina);

            myRotina = new CALTARIX.Stored_Procedure("sp_EVRANO_clsOrdem_Producao_Apurar_Custo_Carregar_Apuracoes_Cabecalho");
            // Pegando os itens da ordem.
            myRotina.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
            myConexao.Carregar_Stored_Procedure(myRotina, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            // Each cost is read from its own pror_apuracao_* column.
            Apuracao_Custo_Medio_Retroativo =
                Convert.ToDecimal(myRotina.Retorno_DataSet.Tables[0].Rows[0]["pror_apuracao_custo_medio_retroativo"]);
            Apuracao_Custo_Medio_Atual =
                Convert.ToDecimal(myRotina.Retorno_DataSet.Tables[0].Rows[0]["pror_apuracao_custo_medio_atual"]);
            Apuracao_Custo_Reposicao_Atual =
                Convert.ToDecimal(myRotina.Retorno_DataSet.Tables[0].Rows[0]["pror_apuracao_custo_reposicao_atual"]);
            Apuracao_Custo_Ultima_Entrada =
                Convert.ToDecimal(myRotina.Retorno_DataSet.Tables[0].Rows[0]["pror_apuracao_custo_ultima_entrada"]);
            #endregion
        }

        /// <summary>
        /// Atualiza a quantidade pendente da ordem de fabricação.
        /// </summary>
        public void Atualizar_Saldo_Pendente()
        {
            // Verificando campos obrigatórios
            if (string.IsNullOrWhiteSpace(Pkey) && ID == Int32.MinValue)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            #region Criar SP
            CALTARIX.Stored_Procedure myRotina;
            myRotina = new CALTARIX.Stored_Procedure("sp_clsOrdem_Producao_Atualizar_Saldo_Pendente");

            // Sends Pkey, ID or both, whichever are set; the check above guarantees at least one.
            if (!string.IsNullOrWhiteSpace(Pkey))
                myRotina.Adicionar_Parametro("@pror_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
            if (ID != Int32.MinValue)
                myRotina.Adicionar_Parametro("@pror_id", System.Data.SqlDbType.Int, ID);
            #endregion

            myConexao.Executar_Stored_Procedure(myRotina);
        }

        /// <summary>
        /// Atualiza a quantidade pendente da ordem de fabricação.
        /// </summary>
        /// <param name="objConexao"></param>
        public static void Atualizar_Saldo_Pendente(ConexaoSqlClient objConexao)
        {
            CALTARIX.Stored_Procedure myRotina;
            myRotina = new CALTARIX.Stored_Procedure("sp_clsOrdem_Producao_Atualizar_Saldo_Pendente");
            // Passes a null order key and no ID, leaving the procedure to decide which orders it
            // covers.
            myRotina.Adicionar_Parametro("@pror_pkey", System.Data.SqlDbType.UniqueIdentifier, System.DBNull.Value);

            objConexao.Executar_Stored_Procedure(myRotina);
        }

        /// <summary>
        /// Atualiza a quantidade pendente da ordem de fabricação.
        /// </summary>
        /// <param name="objConexao"></param>
        /// <param name="produto"></param>
        public static void Atualizar_Saldo_Pendente(ConexaoSqlClient objConexao, clsProduto produto)
        {
            CALTARIX.Stored_Procedure myRotina;
            myRotina = new CALTARIX.Stored_Procedure("sp_clsOrdem_Producao_Atualizar_Saldo_Pendente");
            myRotina.Adicionar_Parametro("@pror_pkey", System.Data.SqlDbType.UniqueIdentifier, System.DBNull.Value);
            // Same call with a product key added beside the null order key.
            myRotina.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, produto.Pkey);

            objConexao.Executar_Stored_Procedure(myRotina);
        }

        /// <summary>
        /// Atualiza a classificação da ordem de fabricação.
        /// </summary>
        /// <param name="sClassificacao">Classificação.</param>
        /// <param name="iClassificacao_Ordem">Ordem da Classificação.</param>
        public void Atualizar_Classificacao(string sClassificacao, int iClassificacao_Ordem = Int32.MinValue)
        {
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            #region Criar SP
            CALTARIX.Stored_Procedure myRotina;
            myRotina = new CALTARIX.Stored_Procedure("sp_clsOrdem_Producao_Atualizar_Classificacao");
            myRotina.Adicionar_Parametro("@pror_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
            myRotina.Adicionar_Parametro("@classificacao", System.Data.SqlDbType.VarChar, sClassificacao);

            // Int32.MinValue, the default, is sent as DBNull so the classification order can be
            // left unset.
            if (iClassificacao_Ordem != Int32.MinValue)
                myRotina.Adicionar_Parametro("@classificacao_ordem", System.Data.SqlDbType.Int, iClassificacao_Ordem);
            else
                myRotina.Adicionar_Parametro("@classificacao_ordem", System.Data.SqlDbType.Int, System.DBNull.Value);
            #endregion

            myConexao.Executar_Stored_Procedure(myRotina);
        }

        /// <summary>
        /// Recalcula as quantidades das programações sobre a quantidade conforme ficha técnica configurada.
        /// </summary>
        void Recalcular_Saldo_Requerido()
        {
            #region Criar SP
            CALTARIX.Stored_Procedure myRotina;
            myRotina = new CALTARIX.Stored_Procedure("sp_clsOrdem_Producao_Recalcular_Saldo_Requerido");
            // The in-memory Quantidade is passed, so the recalculation uses the value about to be
            // saved, not the stored one.
            myRotina.Adicionar_Parametro("@pror_id", System.Data.SqlDbType.Int, ID);
            myRotina.Adicionar_Parametro("@pror_qty", System.Data.SqlDbType.Decimal, Quantidade);
            #endregion

            myConexao.Executar_Stored_Procedure(myRotina);

            myRotina = new CALTARIX.Stored_Procedure("sp_clsOrdem_Producao_Recalcular_Saldo_Requerido_Pegar_Programacoes");
            myRotina.Adicionar_Parametro("@pror_id", System.Data.SqlDbType.Int, ID);
            myConexao.Carregar_Stored_Procedure(myRotina);

            // Each programming gets a range label: with Quantidade 10 and programmings of 4 and 6
            // the labels are "1-4/10" and "5-10/10". N0 formats with the current culture, so large
            // values gain group separators.
            if (myRotina.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                decimal dQtde_Acumulada = new decimal(0);

                // One object is reused for every row; only its ID changes before each
                // Atualizar_Sequencia call, and it is never loaded.
                clsOrdem_Producao_Programacao objOps = new clsOrdem_Producao_Programacao(mySessao, myConexao);
                foreach (DataRow dr in myRotina.Retorno_DataSet.Tables[0].Rows)
                {
                    // prom_qty is converted to int, so a fractional quantity is rounded to the
                    // nearest whole number, ties to even, before it enters the label and the
                    // running total.
                    int iQtde = Convert.ToInt32(dr["prom_qty"]);

                    string sSequencia = string.Format("{0:N0}-{1:N0}/{2:N0}", (dQtde_Acumulada + 1), (dQtde_Acumulada + iQtde), Quantidade);

                    objOps.ID = Convert.ToInt32(dr["prom_id"]);
                    objOps.Atualizar_Sequencia(sSequencia);

                    dQtde_Acumulada += iQtde;
                }
            }
        }

        /// <summary>
        /// Re-aloca a produção na rota correta levando em consideração a quantidade atual.
        /// </summary>
        void Ajustar_Atribuicao_Rota()
        {
            #region Criar SP
            CALTARIX.Stored_Procedure myRotina;
            myRotina = new CALTARIX.Stored_Procedure("sp_clsOrdem_Producao_Ajustar_Atribuicao_Rota");
            // ID is preferred; Pkey is used only when ID is unset and must then be GUID text.
            if (ID != Int32.MinValue)
                myRotina.Adicionar_Parametro("@pror_id", System.Data.SqlDbType.Int, ID);
            else
                myRotina.Adicionar_Parametro("@pror_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
            #endregion

            myConexao.Executar_Stored_Procedure(myRotina);
        }

        /// <summary>
        /// Pega a classificação da ordem de fabricação.
        /// </summary>
        /// <param name="sDocumento"></param>
        /// <param name="sClassificacao_Pai"></param>
        /// <param name="iOrdem"></param>
        /// <returns></returns>
        public string Pegar_Classificacao(string sDocumento, string sClassificacao_Pai, out int iOrdem)
        {
            int iValor = 0;
            string sResposta = string.Empty;
            // Without a parent classification the document number becomes the classification,
            // normalised through an int parse so "00123" becomes "123"; non-numeric numbers are
            // kept verbatim. The ordering is 0.
            if (string.IsNullOrWhiteSpace(sClassificacao_Pai))
            {
                if (Int32.TryParse(sDocumento, out iValor))
                    sResposta = iValor.ToString();
                else
                    sResposta = sDocumento;
                iOrdem = 0;
            }
            else
            {
                // Criando SP para buscar a classificação.
                CALTARIX.Stored_Procedure myRotina;
                // With a parent, the suffix is one more than the final segment of the first
                // returned row's classification, and the ordering one more than that row's
                // pror_classificacao_ordem.
                myRotina = new CALTARIX.Stored_Procedure("sp_EVRANO_clsOrdem_Producao_Pegar_Classificacao");
                myRotina.Adicionar_Parametro("@classificacao_pai", System.Data.SqlDbType.VarChar, sClassificacao_Pai);

                myConexao.Carregar_Stored_Procedure(myRotina, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);

                if (myRotina.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    if (!string.IsNullOrWhiteSpace(
                            myRotina.Retorno_DataSet.Tables[0].Rows[0]["pror_classificacao"].ToString()))
                    {
                        // Example: parent "57" and a returned row of "57.3" with ordering 3 give
                        // "57.4" and 4. A row with a blank classification gives "57.1" with
                        // ordering 1; no row at all gives "57.1" with ordering 0.
                        iValor =
                            Convert.ToInt32(_Pegar_Parte_Final_Classificacao(
                                myRotina.Retorno_DataSet.Tables[0].Rows[0]["pror_classificacao"].ToString())) + 1;
                        iOrdem = Convert.ToInt32(myRotina.Retorno_DataSet.Tables[0].Rows[0]["pror_classificacao_ordem"]
                            .ToString()) + 1;
                    }
                    else
                    {
                        iValor = 1;
                        iOrdem = 1;
                    }
                }
                else
                {
                    iValor = 1;
                    iOrdem = 0;
                }

                sResposta = string.Format("{0}.{1}", sClassificacao_Pai, iValor.ToString());
            }
            return sResposta;
        }

        /// <summary>
        /// Pega a parte final da classificação.
        /// </summary>
        /// <param name="sClassificacao"></param>
        /// <returns></returns>
        string _Pegar_Parte_Final_Classificacao(string sClassificacao)
        {
            // Collects characters from the end until the last '.', prepending each so their order
            // is kept: "12.3.15" yields "15", and a string without a dot is returned whole.
            string sFinal = string.Empty;

            char[] array = sClassificacao.ToCharArray();
            System.Array.Reverse(array);

            foreach (char c in array)
            {
                if (c == '.')
                    break;
                else
                    sFinal = string.Format("{0}{1}", c, sFinal);
            }

            return sFinal;
        }

        /// <summary>
        /// Recupera o código do documento da ordem de fabricação.
        /// </summary>
        /// <returns></returns>
        /// <exception cref="CALTARIX.Exceptions.CampoNaoPreenchido_Exception">Se detectar campos não preenchidos</exception>
        /// <exception cref="CALTARIX.Exceptions.ValorInvalido_Exception">Se os valores são inválidos</exception>
        /// <exception cref="CALTARIX.Exceptions.Duplicidade_Exception">Se o registro já existir</exception>
        /// <exception cref="Exception">Se ocorrer alguma falha</exception>
        public string Pegar_Codigo()
        {
            // Verificando campos obrigatórios
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            #region Criar SP
            CALTARIX.Stored_Procedure myRotina;
            // Called after an insert to read back the number stored for the order; an empty string
            // is returned when no row comes back.
            myRotina = new CALTARIX.Stored_Procedure("sp_EVRANO_clsOrdem_Producao_Pegar_Codigo");
            myRotina.Adicionar_Parametro("@pror_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
            #endregion

            // Chamando a stored procedure
            try
            {
                myConexao.Carregar_Stored_Procedure(myRotina, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (Exception err)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(err);
            }

            if (myRotina.Retorno_DataSet.Tables[0].Rows.Count > 0)
                return myRotina.Retorno_DataSet.Tables[0].Rows[0]["pror_docu_numb"].ToString();
            else
                return string.Empty;
        }

        /// <summary>
        /// Recupera os saldos de produtos que já constam em produção.
        /// </summary>
        /// <param name="produto"></param>
        /// <returns></returns>
        decimal Pegar_Saldo_Em_Producao(clsProduto produto)
        {
            CALTARIX.Stored_Procedure myRotina;
            // Sums pror_qtde_pendente over every row returned for the product, giving 0 when none
            // come back; _Adicionar_Itens_Recursivo adds the result to dEmpenho.
            myRotina = new CALTARIX.Stored_Procedure("sp_Resumo_Saldos_Carregar_Saldo_Em_Producao");
            myRotina.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, produto.Pkey);

            myConexao.Carregar_Stored_Procedure(myRotina);

            decimal dQtde = 0;
            foreach (DataRow dr in myRotina.Retorno_DataSet.Tables[0].Rows)
            {
                dQtde = dQtde + Convert.ToDecimal(dr["pror_qtde_pendente"]);
            }

            return dQtde;
        }
    }
}
