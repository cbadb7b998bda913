/*
 * Maps one production order row to stored procedure calls: it loads the row into properties, saves
 * it by insert or update, breaks the product's structure down into order items with stock
 * reservations, and works out cost totals. Each related record (product, movement types,
 * warehouses, order type, status, creator and linked sales order) is held as a foreign-key string
 * and loaded on first read. That load uses the shared connection if it is open; otherwise it opens
 * a separate connection from the connection string and closes it afterwards. Salvar drives the
 * main flow. On insert it reads back the new ID and Pkey, assigns the number and classification,
 * registers items recursively and calls Ajustar_Empenho, and it commits only after all of these
 * succeed. Carregar, Ajustar_Empenho, Apurar_Custo and the balance refreshes need Pkey or ID to be
 * set first.
 */
using CALTARIX.FCI;
using EVRANO;
using CALTARIX.Exceptions;
using CALTARIX_EVRANO.App;
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX.Std.Extensions;
using BriveVan.Objetos.Complexos;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe genérica de Ordem de Produção
    /// </summary>
    [CALTARIX_TabelaMetadado("Production_Order","pror_id",true)]
    public class clsOrdem_Producao : ClasseBaseV2<clsOrdem_Producao>
    {
        //Parte I - Declaração de Campo.
        //Bloco Atributos

        #region Campos

        #region Bloco Campos Auxiliares
        private clsProduto myProduto = null;
        /// <summary>
        /// Key of the product. The Produto getter loads myProduto from this key, and the setter
        /// rewrites the key from the object it receives, so the two stay paired. _Carregar_Campos
        /// resets myProduto to null whenever it replaces the key.
        /// </summary>
        private string myPror_prod_fkey = string.Empty;
        /// <summary>
        /// Cached creator user, loaded from myPror_cuse_fkey by Usuario_Criador. There is no
        /// setter, so the key comes only from a loaded row.
        /// </summary>
        private clsUsuario myUsuario_Criador = null;
        private string myPror_cuse_fkey = string.Empty;
        /// <summary>
        /// Entry and exit movement types are cached here. Their keys are read from the row by
        /// _Carregar_Campos, and on insert Salvar sends the objects' Pkey values directly.
        /// </summary>
        private clsTipo_Movimento myTipo_Movimento_Entrada = null;
        private string myPror_entrada_moty_fkey = string.Empty;
        private clsTipo_Movimento myTipo_Movimento_Saida = null;
        private string myPror_saida_moty_fkey = string.Empty;
        /// <summary>
        /// The three warehouses are MP, WIP and PA. Salvar passes each one's Pkey as a Guid on
        /// insert, so the objects must already be set through their setters before a new order is
        /// saved.
        /// </summary>
        private clsAlmoxarifado myAlmoxarifado_MP = null;
        private string myPror_mp_almx_fkey = string.Empty;
        private clsAlmoxarifado myAlmoxarifado_WIP = null;
        private string myPror_wip_almx_fkey = string.Empty;
        private clsAlmoxarifado myAlmoxarifado_PA = null;
        private string myPror_pa_almx_fkey = string.Empty;
        /// <summary>
        /// Order type is cached from myPror_poty_fkey, and the loaded object is matched by ID
        /// rather than Pkey.
        /// </summary>
        private clsOrdem_Producao_Tipo myTipo_Ordem_Producao = null;
        private string myPror_poty_fkey = string.Empty;
        /// <summary>
        /// Order status is cached from myPror_post_fkey. Salvar sends DBNull when this key is
        /// empty.
        /// </summary>
        private clsOrdem_Producao_Status myStatus_Order_Producao = null;
        private string myPror_post_fkey = string.Empty;
        /// <summary>
        /// Order index within the parent classification. It is filled by the out parameter of
        /// Pegar_Classificacao during insert and also comes back when the header is reloaded.
        /// </summary>
        private int myClassificacao_Ordem = 0;
        /// <summary>
        /// Holds the pror_wip_picking flag copied from the row by _Carregar_Campos.
        /// </summary>
        private bool myWIP_Picking = false;
        /// <summary>
        /// Key of the linked sales order. _Carregar_Campos stores an empty string when the column
        /// is null or equals a fixed key string, and an empty key makes Pedido_Venda_Vinculado
        /// return null without querying.
        /// </summary>
        private string myPodp_selo_fkey = string.Empty;
        /// <summary>
        /// Cached linked sales order. It is cleared on each load so the getter reloads it from the
        /// current key.
        /// </summary>
        private clsPedido_Venda myPedido_Venda_Vinculado = null;
        

        #endregion

        #region Bloco Campos

        /// <summary>
        /// Pkey and ID together identify the row. Pkey blank with ID at int.MinValue marks an order
        /// that has never been saved, which is what makes Salvar insert.
        /// </summary>
        [CALTARIX_CampometaDado("pror_pkey")]
        public string Pkey { get; set; } = string.Empty;
        /// <summary>
        /// int.MinValue is the "no ID" sentinel checked by Salvar, Carregar and
        /// Atualizar_Saldo_Pendente.
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        public string Numero { get; set; } = string.Empty;
        public DateTime Data_Emissao { get; set; } = DateTime.MinValue;
        public DateTime Data_Final { get; set; } = DateTime.MinValue;
        /// <summary>
        /// A negative quantity changes behaviour. On insert it turns off the WIP picking
        /// substitution, and in Ajustar_Empenho it skips reservations and only refreshes the
        /// pending balance.
        /// </summary>
        public double Quantidade { get; set; } = 0;
        public string Descricao_Tecnica { get; set; } = String.Empty;
        public string Observacoes { get; set; } = String.Empty;
        public bool Requer_Inspecao { get; set; } = false;
        public string Observacoes_Inspecao { get; set; } = String.Empty;
        public int Lead_Time_Previsto { get; set; } = 0;
        public string Tipo_Inspecao { get; set; } = String.Empty;
        public string Norma_Atendida { get; set; } = String.Empty;
        public string Numero_Desenho { get; set; } = String.Empty;
        public string Classificacao { get; private set; } = String.Empty;
        public bool Requer_Qualificacao_Tecnica_RQT { get; set; } = false;
        public bool Desenho_Aprovado_Cliente { get; set; } = false;
        public bool Ignorar_Quarentena { get; set; } = false;
        public DateTime Data_Exportacao_Drummer { get; } = DateTime.MinValue;
        /// <summary>
        /// Copied from pror_qtde_pendente, or 0 when that column is null. On insert the procedure
        /// receives Quantidade as its starting pending quantity.
        /// </summary>
        public double Quantidade_Pendente { get; private set; } = 0;
        /// <summary>
        /// The four Apuracao totals are written only by Apurar_Custo, which reads them back from
        /// the header row after the procedure has recomputed them.
        /// </summary>
        public double Apuracao_Custo_Medio_Retroativo { get; private set; } = 0;
        public double Apuracao_Custo_Medio_Atual { get; private set; } = 0;
        public double Apuracao_Custo_Reposicao_Atual { get; private set; } = 0;
        public double Apuracao_Custo_Ultima_Entrada { get; private set; } = 0;
        /// <summary>
        /// Copied from pror_docu_numb_auto. Salvar sends true for that flag on insert whenever
        /// Numero is empty.
        /// </summary>
        public bool Codigo_Automatico { get; private set; } = false;

        /// <summary>
        /// Linked sales order, loaded lazily with Pkey from myPodp_selo_fkey.
        /// </summary>
        public clsPedido_Venda Pedido_Venda_Vinculado
        {
            get
            {
                // A load is attempted only when nothing is cached and a key exists, so repeated
                // reads cost one query at most.
                if (myPedido_Venda_Vinculado == null && myPodp_selo_fkey != String.Empty)
                {
                    // An open shared connection is reused. Otherwise the object is built on its
                    // own connection from the connection string and that connection is closed
                    // right after Carregar, so no extra connection stays open.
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
                        myPedido_Venda_Vinculado.Conexao.Fechar();
                    }
                }
                // Returns null when the key is empty. Returns the unloaded-but-created object if
                // Carregar found no row.
                return myPedido_Venda_Vinculado;

            }
            set
            {
                myPedido_Venda_Vinculado = value;
                // Assigning null clears the key too, so a later get returns null instead of
                // reloading the old order.
                myPodp_selo_fkey = myPedido_Venda_Vinculado?.Pkey ?? string.Empty;
            }
        }
        /// <summary>
        /// Returns the raw product key without triggering the lazy load.
        /// </summary>
        public string Produto_ID
        {
            get
            {
                return myPror_prod_fkey;
            }
        }
        /// <summary>
        /// Product of the order, loaded by ID with the same open-or-temporary connection rule as
        /// the other lazy properties.
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                if (myProduto == null && myPror_prod_fkey != string.Empty )
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.ID = myPror_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.ID = myPror_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }

                return myProduto;
            }
            set
            {
                myProduto = value;
                // The key follows the assigned object, and becomes empty on null, so Salvar and
                // the getter agree on which product is meant.
                if (value != null) myPror_prod_fkey = myProduto.ID; else myPror_prod_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Creator user. It is built without a session, and because there is no setter it can only
        /// be filled from a loaded row's key.
        /// </summary>
        public clsUsuario Usuario_Criador
        {
            get
            {
                if (myUsuario_Criador == null && myPror_cuse_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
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
        /// <summary>
        /// Entry movement type, loaded by Pkey.
        /// </summary>
        public clsTipo_Movimento Tipo_Movimento_Entrada
        {
            get
            {
                if (myTipo_Movimento_Entrada == null && myPror_entrada_moty_fkey != string.Empty )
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
                if (value != null) myPror_entrada_moty_fkey = myTipo_Movimento_Entrada.Pkey; else myPror_entrada_moty_fkey = string.Empty;
            }
        }
        /// <summary>
        /// Exit movement type. _Adicionar_Itens_Recursivo reads its Movimenta_Estoque and
        /// Gerar_Ordem_Producao_Em_Cascata flags for each leaf item, so it must resolve to a record
        /// during recursion.
        /// </summary>
        public clsTipo_Movimento Tipo_Movimento_Saida
        {
            get
            {
                if (myTipo_Movimento_Saida == null && myPror_saida_moty_fkey != string.Empty )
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
                if (value != null) myPror_saida_moty_fkey = myTipo_Movimento_Saida.Pkey; else myPror_saida_moty_fkey = string.Empty;
            }
        }
        /// <summary>
        /// Raw MP warehouse key, returned without loading.
        /// </summary>
        public string Almoxarifado_MP_ID
        {
            get
            {
                return myPror_mp_almx_fkey;
            }
        }
        public clsAlmoxarifado Almoxarifado_MP
        {
            get
            {
                if (myAlmoxarifado_MP == null && myPror_mp_almx_fkey  != String.Empty)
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
                myAlmoxarifado_MP = value;
                if (value != null) myPror_mp_almx_fkey = myAlmoxarifado_MP.Pkey; else myPror_mp_almx_fkey = string.Empty;
            }
        }
        /// <summary>
        /// WIP warehouse. _Registrar_Item uses it as the location and cost source for every new
        /// item, and Salvar may replace it on insert with the picking warehouse.
        /// </summary>
        public clsAlmoxarifado Almoxarifado_WIP
        {
            get
            {
                if (myAlmoxarifado_WIP == null && myPror_wip_almx_fkey != String.Empty)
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
                if (value != null) myPror_wip_almx_fkey = myAlmoxarifado_WIP.Pkey; else myPror_wip_almx_fkey = string.Empty;
            }
        }
        /// <summary>
        /// Finished-goods (PA) warehouse, loaded by Pkey and sent as a Guid on insert.
        /// </summary>
        public clsAlmoxarifado Almoxarifado_PA
        {
            get
            {
                if (myAlmoxarifado_PA == null && myPror_pa_almx_fkey != String.Empty)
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
                if (value != null) myPror_pa_almx_fkey = myAlmoxarifado_PA.Pkey; else myPror_pa_almx_fkey = string.Empty;
            }
        }
        /// <summary>
        /// Order type. Unlike the warehouses, it is keyed and loaded by ID.
        /// </summary>
        public clsOrdem_Producao_Tipo Tipo_Ordem_Producao
        {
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
        /// Order status, also keyed by ID. Salvar sends myPror_post_fkey, or DBNull when it is
        /// empty.
        /// </summary>
        public clsOrdem_Producao_Status Status_Ordem_Producao
        {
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
                if (value != null) myPror_post_fkey = myStatus_Order_Producao.ID; else myPror_post_fkey = string.Empty;
            }
        }
        /// <summary>
        /// Read-only view of myClassificacao_Ordem.
        /// </summary>
        public int Classificacao_Ordem
        {
            get { return myClassificacao_Ordem; }
        }

        /// <summary>
        /// Schedule list, built once on first read of Programacoes and kept afterwards. A later
        /// change in the database is not picked up until a new instance is used.
        /// </summary>
        private List<clsOrdem_Producao_Programacao> myProgramacoes;
        /// <summary>
        /// The first read calls _Carregar_Programacoes, which needs Pkey to parse as a Guid.
        /// </summary>
        public List<clsOrdem_Producao_Programacao> Programacoes
        {
            get
            {
                if (myProgramacoes == null)
                    _Carregar_Programacoes();

                return myProgramacoes;
            }
        }
        #endregion

        #endregion

        //Parte II - Atributos publicos
        #region Construtores

        public clsOrdem_Producao ( clsSessao objSessao ) : base(objSessao)
        {
        }
        /// <summary>
        /// Mirror the base constructors: session only, session plus a connection string, or session
        /// plus an existing connection that lazy loads will reuse while it is open.
        /// </summary>
        public clsOrdem_Producao ( clsSessao objSessao, string sString_Conexao ) : base(objSessao,sString_Conexao)
        {
        }
        public clsOrdem_Producao ( clsSessao objSessao, ConexaoSqlClient objConexao) :base(objSessao,objConexao)
        {
        }

        #endregion

        //Part3 - Métodos, Funcoes e Subs.

        #region Operações da Classe

        #region Salvar
        private void Salvar()
        {
        }

        /// <summary>
        /// Faz o registro ou update do objeto no banco de dados com base na chave primária.
        /// </summary>
        public void Salvar(bool bEmpenhar_Estrutura = true)
        {
            Stored_Procedure objFuncao;
            // Insert only when neither key is known. Having either Pkey or ID set routes to the
            // update procedure.
            bool bInserir = String.IsNullOrWhiteSpace(Pkey) && ID == int.MinValue;

            if (bInserir)
            {
                // The insert procedure hands back the new integer key through the @chave return
                // parameter, which is read later through Retorno_Valor.
                objFuncao = new Stored_Procedure("sp_clsOrdem_Producao_Salvar_Inserir");
                objFuncao.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

                //Realiza a subistituicao dos almoxarifados do WIP pelo Transitorio ID 2894
                bool subWip;

                // A negative quantity never gets the WIP warehouse substitution.
                if(Quantidade < 0)
                {
                    subWip = false;
                }
                else
                {
                    // Substitution is on only when the ERP_WIP_PICKING parameter value is exactly
                    // "1". Any other value, including the empty default, leaves it off.
                    subWip = clsParametro.Pegar(myConexao, "ERP_WIP_PICKING", "").Valor == "1";
                }
                if ( subWip)
                {
                    List<clsAlmoxarifado> almoxarifados;
                    clsAlmoxarifado.clsFiltros filtros = new clsAlmoxarifado.clsFiltros();
                    filtros.De_WIP_Picking = clsAlmoxarifado.eObr_Almx.Obrigatorio;
                    // Asks for warehouses with De_WIP_Picking set to Obrigatorio. The first one
                    // returned becomes the WIP warehouse.
                    clsAlmoxarifado.Pegar_Almoxarifados(out almoxarifados, myConexao, myUsuario, filtros);

                    // When the filter finds nothing, the existing WIP warehouse is kept, while
                    // @pror_wip_picking is still sent as true.
                    if (almoxarifados.Count > 0)
                    {
                        // Going through the setter updates myPror_wip_almx_fkey, so the key and
                        // object keep matching.
                        Almoxarifado_WIP = almoxarifados[0];
                    }
                }

                // Pending quantity starts equal to the full order quantity.
                objFuncao.Adicionar_Parametro("@pror_qtde_pendente", SqlDbType.Decimal, Quantidade);
                // Reads the myProduto field rather than the Produto getter, so the product object
                // must already be assigned; a null myProduto makes this line throw
                // NullReferenceException.
                objFuncao.Adicionar_Parametro("@pror_prod_fkey", SqlDbType.Char, myProduto.ID);
                objFuncao.Adicionar_Parametro("@pror_docu_numb", SqlDbType.Char, Numero);
                objFuncao.Adicionar_Parametro("@pror_classificacao", SqlDbType.Char, Classificacao);
                // Creator is taken from the base myUsuario, not from Usuario_Criador.
                objFuncao.Adicionar_Parametro("@pror_cuse_fkey", SqlDbType.Char, myUsuario.ID);
                // An empty Numero asks the database to generate the number. After insert,
                // Pegar_Codigo reads that generated number back.
                if (String.IsNullOrEmpty(Numero))
                    objFuncao.Adicionar_Parametro("@pror_docu_numb_auto", SqlDbType.Bit, true);
                else
                    objFuncao.Adicionar_Parametro("@pror_docu_numb_auto", SqlDbType.Bit, false);
                // The movement types and warehouses are read straight from their cached objects.
                // Guid.Parse throws FormatException if a warehouse Pkey is not a valid Guid.
                objFuncao.Adicionar_Parametro("@pror_entrada_moty_fkey", SqlDbType.Char, myTipo_Movimento_Entrada.Pkey);
                objFuncao.Adicionar_Parametro("@pror_saida_moty_fkey", SqlDbType.Char, myTipo_Movimento_Saida.Pkey);
                objFuncao.Adicionar_Parametro("@pror_mp_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myAlmoxarifado_MP.Pkey));
                objFuncao.Adicionar_Parametro("@pror_wip_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myAlmoxarifado_WIP.Pkey));
                objFuncao.Adicionar_Parametro("@pror_pa_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myAlmoxarifado_PA.Pkey));
                objFuncao.Adicionar_Parametro("@pror_ignorar_quarentena", SqlDbType.Bit, Ignorar_Quarentena);
                // Records whether the picking substitution was requested.
                objFuncao.Adicionar_Parametro("@pror_wip_picking", SqlDbType.Bit, subWip);


            }
            else
            {
                // On update, required balances and schedule labels are recalculated from the
                // in-memory Quantidade before the update procedure runs and before the transaction
                // starts.
                Recalcular_Saldo_Requerido();

                // The update procedure takes no number, product, warehouses or movement types, so
                // those cannot be changed through Salvar once the order exists.
                objFuncao = new Stored_Procedure("sp_clsOrdem_Producao_Salvar_Atualizar");

                // ID wins when both keys are set. Only the chosen key is sent and the other is
                // DBNull.
                if (ID != int.MinValue)
                {
                    objFuncao.Adicionar_Parametro("@pror_id", SqlDbType.Int, ID);
                    objFuncao.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, System.DBNull.Value);
                }
                else
                {
                    objFuncao.Adicionar_Parametro("@pror_id", SqlDbType.Int, System.DBNull.Value);
                    objFuncao.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
                }
            }
            // Every parameter from here on goes to both the insert and the update procedure.
            objFuncao.Adicionar_Parametro("@pror_qty", SqlDbType.Decimal, Quantidade);
            objFuncao.Adicionar_Parametro("@pror_regi_date", SqlDbType.DateTime, Data_Emissao);
            objFuncao.Adicionar_Parametro("@pror_prev_date", SqlDbType.DateTime, Data_Final);
            objFuncao.Adicionar_Parametro("@pror_desc_tecn", SqlDbType.VarChar, Descricao_Tecnica);

            // A fixed "M" is always sent for @pror_custo_sugerido.
            objFuncao.Adicionar_Parametro("@pror_custo_sugerido", SqlDbType.Char, "M");

            
            objFuncao.Adicionar_Parametro("@pror_memo", SqlDbType.VarChar, Observacoes);

            // Type and status are read from the stored keys, which the property setters keep in
            // sync with the cached objects.
            if (!String.IsNullOrEmpty(myPror_poty_fkey))
                objFuncao.Adicionar_Parametro("@pror_poty_fkey", SqlDbType.Char, myPror_poty_fkey);
            else
                objFuncao.Adicionar_Parametro("@pror_poty_fkey", SqlDbType.Char, DBNull.Value);

            
                // Inspection, lead time and inspection type are sent as-is, with empty strings
                // rather than DBNull when unset.
                objFuncao.Adicionar_Parametro("@pror_inspecao", SqlDbType.Bit, Requer_Inspecao);
                objFuncao.Adicionar_Parametro("@pror_inspecao_memo", SqlDbType.VarChar, Observacoes_Inspecao);
                objFuncao.Adicionar_Parametro("@pror_lead_time_previsto", SqlDbType.Int, Lead_Time_Previsto);

                objFuncao.Adicionar_Parametro("@pror_inspecao_tipo", SqlDbType.VarChar, Tipo_Inspecao);

            // Status mirrors the type handling above: the stored key, or DBNull when it is empty.
            if (!String.IsNullOrEmpty(myPror_post_fkey))
                objFuncao.Adicionar_Parametro("@pror_post_fkey", SqlDbType.VarChar, myPror_post_fkey);
            else
                objFuncao.Adicionar_Parametro("@pror_post_fkey", SqlDbType.VarChar, DBNull.Value);
            

                // Standard, drawing number and the two approval flags complete the common
                // parameter set.
                objFuncao.Adicionar_Parametro("@pror_atende_norma", SqlDbType.VarChar, Norma_Atendida);
                objFuncao.Adicionar_Parametro("@pror_desenho", SqlDbType.VarChar, Numero_Desenho);
                objFuncao.Adicionar_Parametro("@pror_rqt", SqlDbType.Bit, Requer_Qualificacao_Tecnica_RQT);
                objFuncao.Adicionar_Parametro("@pror_desenho_aprv_cli", SqlDbType.Bit, Desenho_Aprovado_Cliente);
            

            // The transaction opens just before the procedure runs. A failure here rolls it back
            // and rethrows the error translated by Erros.Traduzir_Erro.
            try
            {
                myConexao.Transacao_Begin();
                myConexao.Executar_Stored_Procedure(objFuncao);
            }
            catch(Exception e)
            {
                myConexao.Transacao_Rollback();
                throw Erros.Traduzir_Erro(e);
            }

            // Follow-up steps share the same open transaction. Any exception rolls everything
            // back, including the insert or update, and is rethrown unchanged.
            try
            {
            // bInserir means this was an insert. ID comes from the procedure's
            // return value and Pkey is then read back by ID.
            if (bInserir)
            {
                // Return value of the insert procedure, converted to the new ID.
                ID = Convert.ToInt32(objFuncao.Retorno_Valor);
                // Carregar_Atributo fills Pkey by ID, since every later step keys on Pkey as a
                // Guid.
                Carregar_Atributo(this,new string[]{"Pkey"});
                // Marks the object as loaded without running Carregar.
                myCarregado = true;

                // A blank number means the database generated one, and Pegar_Codigo reads it back
                // by Pkey.
                if (String.IsNullOrWhiteSpace(Numero))
                {
                    Numero = Pegar_Codigo();
                }


                // Example: a new order has an empty Classificacao and Numero "00123". TryParse
                // yields 123, so the classification becomes "123" and the order index becomes 0. A
                // non-numeric number is used unchanged.
                Classificacao = Pegar_Classificacao(Numero, Classificacao, out myClassificacao_Ordem);
                // Writes the computed classification and order index to the row, since the insert
                // procedure only received the earlier value.
                Atualizar_Classificacao(Classificacao, myClassificacao_Ordem);

                // With bEmpenhar_Estrutura false, no items are created and nothing is reserved.
                if (bEmpenhar_Estrutura)
                {
                    // Starts the structure walk at the order's product, with the full quantity and
                    // a multiplier of 1.
                    _Adicionar_Itens_Recursivo(this, myProduto, String.Empty, Quantidade, 1);
                    Ajustar_Empenho();
                }
            }
            else
            {
                
                // An update by ID can leave Pkey blank, and Ajustar_Empenho below throws unless
                // Pkey is set.
                if (String.IsNullOrWhiteSpace(Pkey)) Carregar_Atributo(this, new string[] { "Pkey" });
                if (bEmpenhar_Estrutura)
                {
                    // Updates do not re-register items. They only redo reservations for the items
                    // already on the order.
                    Ajustar_Empenho();
                }
            }

            // Commit happens only after numbering, classification, item registration and
            // reservations all succeed.
            myConexao.Transacao_Commit();
            }
            catch
            {
                myConexao.Transacao_Rollback();
                throw;
            }
        }
        #endregion
        #region Carregar
        /// <summary>
        /// Loads the order by Pkey, or by ID when Pkey is blank. Returns true when a row was found.
        /// Throws when neither key is set.
        /// </summary>
        public bool Carregar()
        {
            if (String.IsNullOrWhiteSpace(Pkey) && ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID ou Pkey"));
            }

            Stored_Procedure objFuncao;

            // Pkey takes priority over ID, and each key goes to a different procedure.
            if (!String.IsNullOrWhiteSpace(Pkey))
            {
                objFuncao = new Stored_Procedure("sp_EVRANO_clsOrdem_Producao_Carregar_ID");
                objFuncao.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
            }
            else
            {
                objFuncao = new Stored_Procedure("sp_clsOrdem_Producao_Carregar_ID");
                objFuncao.Adicionar_Parametro("@pror_id", SqlDbType.Int, ID);
            }


            try
            {
                // Database errors are rethrown in translated form, with no transaction involved.
                myConexao.Carregar_Stored_Procedure(objFuncao, ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
            // When no row comes back, the fields stay as they were and the method returns false.
            if (objFuncao.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objFuncao.Retorno_DataSet);
            }

            bool bResultado = objFuncao.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed only after the row count has been read into bResultado.
            objFuncao.Retorno_DataSet.Dispose();
            objFuncao = null;

            return bResultado;


        }
        /// <summary>
        /// Copies the first row of the first table into the properties. Every cached related object
        /// is nulled next to its key, so the lazy getters reload against the new keys. Callers
        /// check that a row exists before calling.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Marks the instance as loaded, which Ajustar_Empenho checks before reloading.
            myCarregado = true;
            
            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["pror_id"]);
            Pkey = dsQry.Tables[0].Rows[0]["pror_pkey"].ToString();
            Numero = dsQry.Tables[0].Rows[0]["pror_docu_numb"].ToString();
            Data_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pror_regi_date"]);
            Data_Final = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pror_prev_date"]);
            myProduto = null;
            myPror_prod_fkey = dsQry.Tables[0].Rows[0]["pror_prod_fkey"].ToString();
            Quantidade = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pror_qty"]);
            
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

            // Convert.ToBoolean on a DBNull column throws InvalidCastException, so these flag
            // columns must be non-null. The same applies to the other Convert calls below that
            // have no DBNull check.
            myWIP_Picking = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["pror_wip_picking"]);
            

            // A null column, or a value equal to the fixed key string compared here, both leave no
            // linked sales order.
            if (!dsQry.Tables[0].Rows[0]["podp_selo_fkey"].Equals(DBNull.Value) && dsQry.Tables[0].Rows[0]["podp_selo_fkey"].ToString() != "00000000-0000-0000-0000-000000000000") myPodp_selo_fkey = dsQry.Tables[0].Rows[0]["podp_selo_fkey"].ToString(); else myPodp_selo_fkey = String.Empty;
            
            myPedido_Venda_Vinculado = null;
            Codigo_Automatico = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["pror_docu_numb_auto"]);
            // A null pending quantity is read as 0 rather than throwing.
            if (!dsQry.Tables[0].Rows[0]["pror_qtde_pendente"].Equals(DBNull.Value)) Quantidade_Pendente = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pror_qtde_pendente"]); else Quantidade_Pendente = 0;
            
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
                        
            // Type and status keys are replaced and their cached objects cleared, so Salvar and
            // the getters use the loaded keys.
            myPror_poty_fkey = dsQry.Tables[0].Rows[0]["pror_poty_fkey"].ToString();
            myTipo_Ordem_Producao = null;
            myPror_post_fkey = dsQry.Tables[0].Rows[0]["pror_post_fkey"].ToString();
            myStatus_Order_Producao = null;

            // Creator key for Usuario_Criador.
            myPror_cuse_fkey = dsQry.Tables[0].Rows[0]["pror_cuse_fkey"].ToString();
            myUsuario = null;
        }
        /// <summary>
        /// Fills myProgramacoes with one loaded schedule object per row. Each schedule is loaded
        /// separately by prom_id, which costs one extra query per schedule.
        /// </summary>
        private void _Carregar_Programacoes()
        {
            // The list is assigned before the query runs, so an exception leaves a non-null list
            // with only the rows added so far, and the Programacoes getter will not retry.
            myProgramacoes = new List<clsOrdem_Producao_Programacao>();

            Stored_Procedure objFuncao = new Stored_Procedure("sp_clsOrdem_Producao_Carregar_Programacoes");

            objFuncao.Adicionar_Parametro("@pror_pkey",SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));

            myConexao.Carregar_Stored_Procedure(objFuncao);

            foreach(DataRow drwQry in objFuncao.Retorno_DataSet.Tables[0].Rows)
            {
                clsOrdem_Producao_Programacao objOrdem_Producao_Programacao = new clsOrdem_Producao_Programacao(mySessao, myConexao);
                objOrdem_Producao_Programacao.ID = Convert.ToInt32(drwQry["prom_id"]);
                objOrdem_Producao_Programacao.Carregar();

                myProgramacoes.Add(objOrdem_Producao_Programacao);
            }
        }

        /// <summary>
        /// Same as Carregar, but looks the order up by its document number. It throws when Numero
        /// is blank, and when several rows match, only the first is used.
        /// </summary>
        public bool Carregar_Por_Numero()
        {
            if (String.IsNullOrWhiteSpace(Numero))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Numero"));
            }

            Stored_Procedure objFuncao;

            objFuncao = new Stored_Procedure("sp_clsOrdem_Producao_Carregar_Por_Numero");
            objFuncao.Adicionar_Parametro("@pror_docu_numb", SqlDbType.VarChar, Numero);

            try
            {
                myConexao.Carregar_Stored_Procedure(objFuncao, ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
            if (objFuncao.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objFuncao.Retorno_DataSet);
            }

            bool bResultado = objFuncao.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objFuncao.Retorno_DataSet.Dispose();
            objFuncao = null;

            return bResultado;



        }
        #endregion
        #region Adicionar_Itens_Recursivo
        /// <summary>
        /// Walks the product structure. A row flagged prmo_use_child is expanded into its own
        /// sub-structure; any other row is registered as an order item. dQuantidade is the total
        /// needed for the order and dMultiplcador is the quantity per single unit produced.
        /// </summary>
        private bool _Adicionar_Itens_Recursivo(clsOrdem_Producao objOrdem_Producao, clsProduto objProduto, string sPrmi_offline_prmo_fkey, double dQuantidade, double dMultiplcador)
        {
            Stored_Procedure objFuncao = new Stored_Procedure("sp_EVRANO_Empenhar_Recursivo_Pegar_Itens");



            // At the top level the product key is used. At deeper levels the structure key from
            // the parent row is used, and the other parameter is sent as DBNull.
            if (String.IsNullOrWhiteSpace(sPrmi_offline_prmo_fkey))
            {
                objFuncao.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, objProduto.ID);
                objFuncao.Adicionar_Parametro("@prmi_offline_prmo_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
            }
            else
            {
                objFuncao.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, DBNull.Value);
                objFuncao.Adicionar_Parametro("@prmi_offline_prmo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(sPrmi_offline_prmo_fkey));
            }

            myConexao.Carregar_Stored_Procedure(objFuncao, ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);

            foreach (DataRow drItem in objFuncao.Retorno_DataSet.Tables[0].Rows)
            {
                clsProduto objItem = new clsProduto(mySessao,myConexao);

                objItem.ID = (drItem["prmi_prod_fkey"].ToString());

                // Each component product is loaded in full before it is registered or expanded.
                objItem.Carregar();

                // A row flagged prmo_use_child is not registered itself; its components are
                // registered instead, scaled by its quantity.
                if (Convert.ToBoolean(drItem["prmo_use_child"]))
                {
                    // Example: order quantity 10 with a child row of prmi_qty 2 recurses with
                    // quantity 20 and multiplier 2. A leaf of prmi_qty 3 under it then gets
                    // structure quantity 6 and requested quantity 60.
                    double dQuantidade_Resultante = dQuantidade * Convert.ToDouble(drItem["prmi_qty"]);
                    double dMultiplicador_Resultante = dMultiplcador * Convert.ToDouble(drItem["prmi_qty"]);

                    // Recursion follows prmi_offline_prmo_fkey of this row, the sub-structure to
                    // expand.
                    if (!_Adicionar_Itens_Recursivo(objOrdem_Producao, objItem, drItem["prmi_offline_prmo_fkey"].ToString(), dQuantidade_Resultante, dMultiplicador_Resultante))
                    {
                        return false;
                    }
                }
                else
                {
                    // Structure quantity is per unit produced. Requested quantity is the total for
                    // the order.
                    double dQuantidade_Estrutura = dMultiplcador * Convert.ToDouble(drItem["prmi_qty"]);
                    double dQuantidade_Requisitado = dQuantidade * Convert.ToDouble(drItem["prmi_qty"]);

                    // Registering the same product twice merges into one item instead of creating
                    // a duplicate.
                    _Registrar_Item(objOrdem_Producao, objItem, dQuantidade_Estrutura, dQuantidade_Requisitado);

                    if (objOrdem_Producao.Tipo_Movimento_Saida.Movimenta_Estoque)
                    {
                        
                        if (objOrdem_Producao.Tipo_Movimento_Saida.Gerar_Ordem_Producao_Em_Cascata && objItem.Ficha_Tecnica != null)
                        {
                            double dSaldo_Disponivel = objOrdem_Producao.Almoxarifado_WIP.Pegar_Saldo_Disponivel(objItem) + dQuantidade_Requisitado;
                        }
                    }
                }
            }

            return true;
        }
        /// <summary>
        /// Registrar um item deste item.
        /// <para>Registra o item da produção.</para>
        /// <para>A Ordem de produção dever ser criada e referenciada na classe.</para>
        /// </summary>

        public void Registrar_Item ( clsProduto objProduto, double dQtde_Estrutura, double dQtde_Requisitado)
        {
            try
            {
                
                // Public entry point that registers an item against this order.
                _Registrar_Item ( this, objProduto, dQtde_Estrutura, dQtde_Requisitado );
            }
            catch
            {
                throw;
            }
		}
        /// <summary>
        /// Registrar um item deste item.
        /// <para>Registra o item da produção.</para>
        /// <para>A Ordem de produção dever ser criada e referenciada na classe.</para>
        /// </summary>
        //Atenção possui uma variação do método que será utilizado internamente sobrecarregando este método public.
        private void _Registrar_Item(clsOrdem_Producao objOrdem_Producao, clsProduto objProduto, double dQtde_Estrutura, double dQtde_Requisitado)
        {
            // Creates the item for this order and product. Carregar_Por_Produto decides whether an
            // item for the same product already exists and should be increased rather than
            // created.
            clsOrdem_Producao_Item objItem = new clsOrdem_Producao_Item(mySessao,myConexao);

            objItem.Produto = objProduto;
            objItem.Ordem_Producao = objOrdem_Producao;

            // New item: it has no schedule yet, and it is valued at the WIP warehouse's average
            // cost.
            if (!objItem.Carregar_Por_Produto())
            {
                objItem.Ordem_Producao_Programacao = null;
				objItem.Quantidade_Estrutura = dQtde_Estrutura;
				objItem.Quantidade_Requisitado = dQtde_Requisitado;

                // Loads the WIP warehouse onto myConexao when it is not yet loaded or its own
                // connection is missing or closed, so Pegar_Custo_Medio runs on the shared
                // transaction's connection.
                if (!objOrdem_Producao.Almoxarifado_WIP.Carregado)
                {
                    if (objOrdem_Producao.Almoxarifado_WIP.Conexao == null || objOrdem_Producao.Almoxarifado_WIP.Conexao.Estado_Conexao != ConnectionState.Open) objOrdem_Producao.Almoxarifado_WIP.Conexao = myConexao;
                    objOrdem_Producao.Almoxarifado_WIP.Carregar();
                }

                // Average cost is taken at the database server's date, and the same value becomes
                // both planned and unit cost.
                double dCusto_Medio = objOrdem_Producao.Almoxarifado_WIP.Pegar_Custo_Medio(myConexao.Pegar_Data_Servidor(), objProduto);

                objItem.Custo_Previsto = dCusto_Medio;
				objItem.Custo_Unitario = dCusto_Medio;

                // The item is stored in the order's WIP warehouse.
                objItem.Almoxarifado = objOrdem_Producao.Almoxarifado_WIP;
                objItem.Salvar();

                // Fetches the order's schedules. One allocation is inserted per schedule for the
                // new item.
                Stored_Procedure objFuncao = new Stored_Procedure("sp_clsOrdem_Producao_Registrar_Item_Pegar_Prom");

                objFuncao.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objOrdem_Producao.Pkey));

                myConexao.Carregar_Stored_Procedure(objFuncao);
                foreach (DataRow drwQry in objFuncao.Retorno_DataSet.Tables[0].Rows)
                {
                    clsOrdem_Producao_Alocacao objAlocacao = new clsOrdem_Producao_Alocacao(mySessao, myConexao);

                    objAlocacao.Ordem_Producao_Programacao = new clsOrdem_Producao_Programacao(mySessao);
                    objAlocacao.Ordem_Producao_Programacao.Pkey = drwQry["prom_pkey"].ToString();
                    objAlocacao.Ordem_Producao_Item = objItem;
                    objAlocacao.Produto = objItem.Produto;

					// Allocation equals schedule quantity times per-unit structure quantity.
					// Example: prom_qty 4 × structure 2 = 8.
					objAlocacao.Saldo_Alocado = Convert.ToDouble(drwQry["prom_qty"]) * dQtde_Estrutura;
                    objAlocacao.Inserir();
                }
            }
            else
            {
                // Existing item: the new requested quantity is added, and the percentage is
                // recomputed as total over order quantity. Example: 60 + 30 = 90 with order 10
                // gives 9. Because this is double division, an order quantity of 0 yields Infinity
                // or NaN rather than an exception.
                double dSaldo_Requerido = objItem.Quantidade_Requisitado;
                dSaldo_Requerido += dQtde_Requisitado;

                double dPercentual = dSaldo_Requerido / objOrdem_Producao.Quantidade;

                objItem.Atualizar_Quantidade(dSaldo_Requerido, dPercentual);
            }
        }
        #endregion
        #region Ajustar_Empenho

        /// <summary>
        /// Rebuilds stock reservations for the order's pending items, or only for Item_Especifico
        /// when it is given. It then refreshes the pending balance. Pkey is required.
        /// </summary>
        public void Ajustar_Empenho(clsOrdem_Producao_Item Item_Especifico=null)
        {
            if (String.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // Loads the header when needed, so Quantidade and the warehouse keys reflect the
            // stored row.
            if (!Carregado) Carregar();

            // Orders with negative quantity get no reservations; only the pending balance is
            // refreshed.
            if (Quantidade < 0)
            {
                Atualizar_Saldo_Pendente();

                return;
            }

			// Reservation changes for all items commit together or roll back together.
			myConexao.Transacao_Begin();

			Stored_Procedure objFuncao;
			try
			{

            objFuncao = new Stored_Procedure("sp_clsOrdem_Producao_Item_Levantar_Pendencia");
            objFuncao.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));

            // A null Item_Especifico sends DBNull, which makes the procedure consider every item
            // of the order. Item_Especifico.ID must parse as a Guid.
            if (Item_Especifico != null) objFuncao.Adicionar_Parametro("@poit_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Item_Especifico.ID)); else objFuncao.Adicionar_Parametro("@poit_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);
            myConexao.Carregar_Stored_Procedure(objFuncao);

            foreach (DataRow drwQry in objFuncao.Retorno_DataSet.Tables[0].Rows)
            {

				// Each item's existing reservation is cancelled first, so rerunning this method
				// replaces reservations instead of stacking them.
				clsOrdem_Producao_Item objItem=new clsOrdem_Producao_Item(null);
				objItem.ID=drwQry["poit_pkey"].ToString();
				BriveVan.Objetos.Complexos.clsEmpenho.Cancelar(myConexao, objItem);

                BriveVan.Objetos.Complexos.clsEstoque objEstoque = new BriveVan.Objetos.Complexos.clsEstoque(mySessao, myConexao);
                // Per row, the procedure supplies the quantities to reserve in MP and WIP and the
                // quantity already used on the picking list (romaneio).
                double dNecessario_MP = Convert.ToDouble(drwQry["Empenhar_Almx_MP"]);
                double dNecessario_WIP = Convert.ToDouble(drwQry["Empenhar_Almx_WIP"]);
                double dUtilizado_Romaneio = Convert.ToDouble(drwQry["Utilizado_Romaneio"]);

                Objetos.clsAlmoxarifado objAlmx_MP = new Objetos.clsAlmoxarifado(mySessao);
                Objetos.clsAlmoxarifado objAlmx_WIP = new Objetos.clsAlmoxarifado(mySessao);

                //Será necessário retirar do empenho o que será utilizado em romaneio 
                //porque o esse valor em romaneio é superior ao que é necessario para a ordem,
                //o sobressalente será golpeado do empenho
                objAlmx_MP.Pkey = drwQry["pror_mp_almx_fkey"].ToString();
                objAlmx_WIP.Pkey = drwQry["pror_wip_almx_fkey"].ToString();

                // What the picking list already uses is removed from the MP need and clamped at
                // zero. Example: need 10, used 12 gives -2, which becomes 0.
                dNecessario_MP -= dUtilizado_Romaneio;

                if (dNecessario_MP < 0) dNecessario_MP = 0;

                // A lightweight item and product object are built from the row's keys only,
                // without loading, to serve as the reservation owner.
                Objetos.clsOrdem_Producao_Item objOrdem_Producao_Item = new Objetos.clsOrdem_Producao_Item(mySessao, myConexao);
                objOrdem_Producao_Item.ID = drwQry["poit_pkey"].ToString();



                objOrdem_Producao_Item.Produto = new Objetos.clsProduto(mySessao, myConexao);
                objOrdem_Producao_Item.Produto.ID  = drwQry["poit_prod_fkey"].ToString();


				// Reservations are made only for positive quantities. The WIP need is not reduced
				// by the picking list amount.
				if (dNecessario_MP > 0) objEstoque.Empenhar(objAlmx_MP, objOrdem_Producao_Item.Produto, dNecessario_MP, objOrdem_Producao_Item);
                if (dNecessario_WIP > 0) objEstoque.Empenhar(objAlmx_WIP, objOrdem_Producao_Item.Produto, dNecessario_WIP, objOrdem_Producao_Item);

            }

			// The commit covers cancellations and new reservations. Any failure rolls back and
			// rethrows.
			myConexao.Transacao_Commit();
			}
			catch
			{
				myConexao.Transacao_Rollback();
				throw;
			}

			// Runs after the commit with no parameters, so it is outside that transaction and is
			// not tied to this order by any key.
			objFuncao = new Stored_Procedure("sp_clsOrdem_Producao_Ajustar_Empenho_Romaneio_Concluido");
            myConexao.Executar_Stored_Procedure(objFuncao);

            // Pending balance is refreshed last, after all reservation changes.
            Atualizar_Saldo_Pendente();
        }
        #endregion

        #region Apurar_Custo
        /// <summary>
        /// Runs the selected cost calculations for the order's items, then has the database
        /// recompute the header totals and reads them into the four Apuracao properties. Pkey and
        /// at least one flag are required.
        /// </summary>
        public void Apurar_Custo(bool bCusto_Medio_Retroativo, bool bCusto_Medio_Atual, bool bCusto_Reposicao_Atual, bool bCusto_Ultima_Entrada)
        {
            if (String.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            if (!bCusto_Medio_Retroativo && !bCusto_Medio_Atual && !bCusto_Reposicao_Atual && !bCusto_Ultima_Entrada)
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("Nenhum tipo de custo informado para apuração"));
            }
            
            Stored_Procedure objFuncao;

            BriveVan.Objetos.Complexos.clsKardex objKardex;

            double dCusto = 0;
            // One server date is used for every average-cost lookup in this run.
            DateTime dtData = myConexao.Pegar_Data_Servidor();

            // Replacement cost is computed entirely in the database for the whole order.
            if (bCusto_Reposicao_Atual)
            {
                objFuncao = new Stored_Procedure("sp_EVRANO_clsOrdem_Producao_Apurar_Custo_Reposicao_Atual");

                objFuncao.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));

                myConexao.Executar_Stored_Procedure(objFuncao);
            }

            // Average and last-entry costs are computed item by item in code, using one row per
            // item with its warehouse and product keys.
            if (bCusto_Medio_Atual || bCusto_Ultima_Entrada)
            {
                objFuncao = new Stored_Procedure("sp_EVRANO_clsOrdem_Producao_Apurar_Custo_Pegar_Itens");

                objFuncao.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));

                myConexao.Carregar_Stored_Procedure(objFuncao, ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);


                foreach (DataRow drwQry in objFuncao.Retorno_DataSet.Tables[0].Rows)
                {
                    // Warehouse and product are built from keys only. The cost methods work from
                    // those keys.
                    Objetos.clsAlmoxarifado objAlmx = new Objetos.clsAlmoxarifado(mySessao, myConexao);
                    objAlmx.Pkey = drwQry["poit_almx_fkey"].ToString();
                    Objetos.clsProduto objProduto = new Objetos.clsProduto(mySessao, myConexao);
                    objProduto.ID = drwQry["poit_prod_fkey"].ToString();

                    if (bCusto_Medio_Atual)
                    {
                        objKardex = new BriveVan.Objetos.Complexos.clsKardex(null);

                        // The kardex entry behind the average cost is returned through the out
                        // parameter and stored as @kard_pkey, or DBNull when there is none.
                        dCusto = objAlmx.Pegar_Custo_Medio(dtData, objProduto, out objKardex);

                        objFuncao = new Stored_Procedure("sp_EVRANO_clsOrdem_Producao_Apurar_Custo_Medio_Atual");

                        objFuncao.Adicionar_Parametro("@poit_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(drwQry["poit_pkey"].ToString()));
                        objFuncao.Adicionar_Parametro("@custo", SqlDbType.Decimal, dCusto);

                        if (objKardex != null)
                            objFuncao.Adicionar_Parametro("@kard_pkey", SqlDbType.Int, objKardex.ID);
                        else
                            objFuncao.Adicionar_Parametro("@kard_pkey", SqlDbType.Int, DBNull.Value);

                        myConexao.Executar_Stored_Procedure(objFuncao);
                    }

                    if (bCusto_Ultima_Entrada)
                    {
                        Objetos.clsNota_Fiscal_Terceiros_Item objFiit;

                        // Last-entry cost prefers the last purchase invoice item. If there is
                        // none, it falls back to the last kardex entry, and if that is missing
                        // too, it records a cost of 0 with both references null.
                        dCusto = objProduto.Pegar_Custo_Ultima_Compra(out objFiit);

                        if (objFiit != null)
                        {
                            objFuncao = new Stored_Procedure("sp_EVRANO_clsOrdem_Producao_Apurar_Custo_Ultima_Entrada");

                            objFuncao.Adicionar_Parametro("@poit_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(drwQry["poit_pkey"].ToString()));
                            objFuncao.Adicionar_Parametro("@custo", SqlDbType.Decimal, dCusto);
                            // Invoice source: the fiit key is stored and the kardex key is DBNull.
                            objFuncao.Adicionar_Parametro("@fiit_pkey", SqlDbType.Char, objFiit.Pkey);
                            objFuncao.Adicionar_Parametro("@kard_pkey", SqlDbType.Int, DBNull.Value);

                            myConexao.Executar_Stored_Procedure(objFuncao);
                        }
                        else
                        {
                            objKardex = new BriveVan.Objetos.Complexos.clsKardex(null);

                            dCusto = objProduto.Pegar_Custo_Ultima_Entrada_Kardex(out objKardex);
                            
                            if (objKardex != null)
                            {
                                objFuncao = new Stored_Procedure("sp_EVRANO_clsOrdem_Producao_Apurar_Custo_Ultima_Entrada");

                                objFuncao.Adicionar_Parametro("@poit_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(drwQry["poit_pkey"].ToString()));
                                objFuncao.Adicionar_Parametro("@custo", SqlDbType.Decimal, dCusto);
                                objFuncao.Adicionar_Parametro("@fiit_pkey", SqlDbType.Char, DBNull.Value);
                                // Kardex source: the kardex key is stored and the fiit key is
                                // DBNull.
                                objFuncao.Adicionar_Parametro("@kard_pkey", SqlDbType.Int, objKardex.ID);

                                myConexao.Executar_Stored_Procedure(objFuncao);
                            }
                            else
                            {
                                objFuncao = new Stored_Procedure("sp_EVRANO_clsOrdem_Producao_Apurar_Custo_Ultima_Entrada");

                                objFuncao.Adicionar_Parametro("@poit_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(drwQry["poit_pkey"].ToString()));
                                // Neither source exists, so 0 is written.
                                objFuncao.Adicionar_Parametro("@custo", SqlDbType.Decimal, 0);
                                objFuncao.Adicionar_Parametro("@fiit_pkey", SqlDbType.Char, DBNull.Value);
                                objFuncao.Adicionar_Parametro("@kard_pkey", SqlDbType.Int, DBNull.Value);

                                myConexao.Executar_Stored_Procedure(objFuncao);
                            }
                        }
                    }
                }
            }

            // Header totals are recomputed whatever flags were passed.
            objFuncao = new Stored_Procedure("sp_EVRANO_clsOrdem_Producao_Apurar_Custo_Atualizar_Apuracoes_Cabecalho");

            objFuncao.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
            
            myConexao.Executar_Stored_Procedure(objFuncao);


            objFuncao = new Stored_Procedure("sp_EVRANO_clsOrdem_Producao_Apurar_Custo_Carregar_Apuracoes_Cabecalho");

            objFuncao.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));

            // Reads the first row of the header result. All four totals are refreshed, including
            // ones not recalculated in this call.
            myConexao.Carregar_Stored_Procedure(objFuncao, ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);

            Apuracao_Custo_Medio_Retroativo = Convert.ToDouble(objFuncao.Retorno_DataSet.Tables[0].Rows[0]["pror_apuracao_custo_medio_retroativo"]);
            // Each cost total is read from its own pror_apuracao_* column.
            Apuracao_Custo_Medio_Atual = Convert.ToDouble(objFuncao.Retorno_DataSet.Tables[0].Rows[0]["pror_apuracao_custo_medio_atual"]);
            Apuracao_Custo_Reposicao_Atual = Convert.ToDouble(objFuncao.Retorno_DataSet.Tables[0].Rows[0]["pror_apuracao_custo_reposicao_atual"]);
            Apuracao_Custo_Ultima_Entrada = Convert.ToDouble(objFuncao.Retorno_DataSet.Tables[0].Rows[0]["pror_apuracao_custo_ultima_entrada"]);

        }
        #endregion
        #region Atualizar_Saldo_Pendente
        /// <summary>
        /// Hides the base member with new. Sends Pkey, ID or both, whichever are set, and throws
        /// only when neither is.
        /// </summary>
        public new void Atualizar_Saldo_Pendente()
        {
            //A obrigatoriedade do ID aqui se faz necessario porque para realizar a atualização do registro só é possível 
            //por chave primária, contudo ela não é obrigatória na geração do registro portanto não pode ser uma verificação obrigatória.

            if (String.IsNullOrWhiteSpace(Pkey) && ID == int.MinValue )
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objFuncao = new Stored_Procedure("sp_clsOrdem_Producao_Atualizar_Saldo_Pendente");

            if (!Pkey.IsNullOrWhiteSpace()) objFuncao.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
            if (ID != int.MinValue) objFuncao.Adicionar_Parametro("@pror_id", SqlDbType.Int, ID);

            myConexao.Executar_Stored_Procedure(objFuncao);
        }
        /// <summary>
        /// Static variant that sends a null order key instead of one order's key.
        /// </summary>
        public static void Atualizar_Saldo_Pendente(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objFuncao = new Stored_Procedure("sp_clsOrdem_Producao_Atualizar_Saldo_Pendente");

            objFuncao.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);

            objConexao.Executar_Stored_Procedure(objFuncao);
        }

        /// <summary>
        /// Same as above, with the product key added as a parameter.
        /// </summary>
        public static void Atualizar_Saldo_Pendente(ConexaoSqlClient objConexao, clsProduto produto)
        {
            Stored_Procedure objFuncao = new Stored_Procedure("sp_clsOrdem_Producao_Atualizar_Saldo_Pendente");

            objFuncao.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);
            objFuncao.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, produto.ID);

            objConexao.Executar_Stored_Procedure(objFuncao);
        }
        /// <summary>
        /// Also hides a base member with new. It writes the given classification and order index
        /// for this order keyed by Pkey, and throws when Pkey is blank.
        /// </summary>
        public new void Atualizar_Classificacao(string sClassificacao, int iClassificacao_Ordem)
        {
            if (String.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objFuncao;
            objFuncao = new Stored_Procedure("sp_EVRANO_clsOrdem_Producao_Atualizar_Classificacao");

            objFuncao.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
            objFuncao.Adicionar_Parametro("@classificacao", SqlDbType.VarChar, sClassificacao);
            objFuncao.Adicionar_Parametro("@classificacao_ordem", SqlDbType.Int, iClassificacao_Ordem);
            myConexao.Executar_Stored_Procedure(objFuncao);
        }
        #endregion

        #region Recalcular Saldo Requerido
        /// <summary>
        /// Sends the new quantity to the database, then relabels each schedule with the unit range
        /// it covers. Everything is keyed by ID alone.
        /// </summary>
        private void Recalcular_Saldo_Requerido()
        {
            Stored_Procedure objFuncao = new Stored_Procedure("sp_clsOrdem_Producao_Recalcular_Saldo_Requerido");

            objFuncao.Adicionar_Parametro("@pror_id", SqlDbType.Int, ID);
            objFuncao.Adicionar_Parametro("@pror_qty", SqlDbType.Decimal, Quantidade);

            myConexao.Executar_Stored_Procedure(objFuncao);

            objFuncao = new Stored_Procedure("sp_clsOrdem_Producao_Recalcular_Saldo_Requerido_Pegar_Programacoes");

            objFuncao.Adicionar_Parametro("@pror_id", SqlDbType.Int, ID);

            myConexao.Carregar_Stored_Procedure(objFuncao);

            if (objFuncao.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // One schedule object is reused and its ID is changed for each row before
                // Atualizar_Sequencia is called.
                double dAcum = 0;
                clsOrdem_Producao_Programacao objProgramacao = new clsOrdem_Producao_Programacao(mySessao,myConexao);

                foreach (DataRow drwRow in objFuncao.Retorno_DataSet.Tables[0].Rows)
                {
                    // The schedule quantity is read with Convert.ToInt32 before being stored as a
                    // double.
                    double dQuantidade=Convert.ToInt32(drwRow["prom_qty"]);
                    // Labels accumulate over the rows. Example: Quantidade 10 with rows 4 then 6
                    // gives "1-4/10" and "5-10/10". N0 applies the current culture's group
                    // separators to larger numbers.
                    var sSequencia = String.Format("{0:N0}-{1:N0}/{2:N0}", (dAcum + 1), (dAcum + dQuantidade), Quantidade);
                    objProgramacao.ID = Convert.ToInt32(drwRow["prom_id"]);
                    objProgramacao.Atualizar_Sequencia(sSequencia);
                    dAcum += dQuantidade;
                }
            }
        }

        #endregion
        #region Bloco Subs Principais

        /// <summary>
        /// Builds the classification for an order. Without a parent, it is the document number,
        /// with leading zeros dropped when it is numeric. With a parent, it is "parent.next", where
        /// next follows the highest child the procedure returns.
        /// </summary>
        public string Pegar_Classificacao(string sDocumento, string sClassificacao_Pai, out int iOrdem)
        {

            int iSequencia = 0;
            string sResultado = string.Empty;

            if (string.IsNullOrWhiteSpace(sClassificacao_Pai))
            {
                // Example: "0042" becomes "42", while "A-7" is kept as it is. The order index is 0
                // in both cases.
                if (int.TryParse(sDocumento, out iSequencia))
                    sResultado = iSequencia.ToString();
                else
                    sResultado = sDocumento;

                iOrdem = 0;
            }
            else
            {
                // Asks the database for the existing classification under this parent to continue
                // from.
                Stored_Procedure objFuncao = new Stored_Procedure("sp_EVRANO_clsOrdem_Producao_Pegar_Classificacao");
                objFuncao.Adicionar_Parametro("@classificacao_pai", SqlDbType.VarChar, sClassificacao_Pai);
                myConexao.Carregar_Stored_Procedure(objFuncao, ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);

                if (objFuncao.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    // A non-blank stored classification continues its sequence and order. A blank
                    // one yields sequence 1 and order 1.
                    if (!string.IsNullOrWhiteSpace(objFuncao.Retorno_DataSet.Tables[0].Rows[0]["pror_classificacao"].ToString()))
                    {
                        // Example: with stored "123.4" and order index 4, the sequence becomes 5,
                        // giving "123.5" and order index 5. A non-numeric last segment makes
                        // Convert.ToInt32 throw FormatException.
                        iSequencia = System.Convert.ToInt32(_Pegar_Parte_Final_Classificacao(objFuncao.Retorno_DataSet.Tables[0].Rows[0]["pror_classificacao"].ToString())) + 1;
                        iOrdem = System.Convert.ToInt32(objFuncao.Retorno_DataSet.Tables[0].Rows[0]["pror_classificacao_ordem"].ToString()) + 1;
                    }
                    else
                    {
                        iSequencia = 1;
                        iOrdem = 1;
                    }

                }
                else
                {
                    // No row at all also gives sequence 1, so the result is "parent.1", but the
                    // order index is 0 instead of 1.
                    iSequencia = 1;
                    iOrdem = 0;
                }

                sResultado = string.Format("{0}.{1}", sClassificacao_Pai, iSequencia.ToString());
            }

            return sResultado;
        }

        /// <summary>
        /// Returns the text after the last dot, or the whole string when there is no dot. Example:
        /// "123.4.7" gives "7".
        /// </summary>
        private string _Pegar_Parte_Final_Classificacao(string sClassificacao)
        {
            string sResultado = string.Empty;

            char[] separador = sClassificacao.ToCharArray();
            System.Array.Reverse(separador);

            // Characters are visited from the end and each is prepended, so the collected suffix
            // keeps its original order until the first dot stops the loop.
            foreach (char sComponente in separador)
            {
                if (!(sComponente == '.')) sResultado = string.Format("{0}{1}", sComponente, sResultado); else break;
            }

            return sResultado;
        }
        /// <summary>
        /// Reads the stored document number by Pkey, which is how Salvar obtains a number generated
        /// by the database. Returns empty when no row is found, and throws when Pkey is blank.
        /// </summary>
        public string Pegar_Codigo()
        {
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objFuncao = new Stored_Procedure("sp_EVRANO_clsOrdem_Producao_Pegar_Codigo");
            objFuncao.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));

            try
            {
                myConexao.Carregar_Stored_Procedure(objFuncao, ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);


            }
            catch (Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }

            // The first row's pror_docu_numb is returned, or an empty string when there are no
            // rows.
            if (objFuncao.Retorno_DataSet.Tables[0].Rows.Count > 0) return objFuncao.Retorno_DataSet.Tables[0].Rows[0]["pror_docu_numb"].ToString(); else return string.Empty;
        }
        #endregion

        #endregion
    }
}
