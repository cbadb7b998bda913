/*
 * Maps a purchase order to the Buy_Order table through stored procedures. Carregar reads one row
 * by ID or Pkey and copies its columns into fields, while Salvar inserts or updates that row and
 * then rewrites the order's cost-center split inside one transaction. Related records such as
 * supplier, buyer, carrier and branch are held as raw key strings and become loaded objects only
 * when their property is first read. Assigning one of those properties writes its key back, and
 * Salvar sends the keys, not the objects. Items load lazily in a separate query, and static
 * helpers read the next order number, approval state, imported flag and suffix list without an
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Pedidos de Compra
    /// </summary>
    [CALTARIX_TabelaMetadado("Buy_Order", "buyo_id", false)]
    public class clsPedido_Compra : ClasseBaseV2<clsPedido_Compra>
    {

        #region Enumerados
        /// <summary>
        /// Approval state, read from buyo_aprovacao with a plain int cast. The static lookups
        /// return Desconhecido when no row matches the key or id they were given.
        /// </summary>
        public enum eAprovacao
        {
            Desconhecido = -1,
            Rejeitado = 0,
            Aprovado = 1,
            Pendente = 2
        }

        /// <summary>
        /// Freight type, stored as a tinyint in buyo_tran. Salvar writes 0 for CIF, 1 for FOB and 2
        /// for anything else. _Carregar_Campos maps "0", "1" and "2" back and falls back to Outro
        /// for any other text, including the empty text a NULL column produces.
        /// </summary>
        public enum eTipo_Frete
        {
            CIF = 0,
            FOB = 1,
            Outro = 2
        }
        #endregion


        #region Atributos
        /// <summary>
        /// Row key, where empty means the order has not been inserted yet. Salvar picks insert or
        /// update from it, fills it from the procedure's return value after an insert, and clears
        /// it again if that insert fails.
        /// </summary>
        [CALTARIX_CampometaDado("buyo_pkey")]
        public string Pkey { get; set; } = string.Empty;

        /// <summary>
        /// Numeric row id, with Int32.MinValue meaning unknown. Carregar looks the order up by ID
        /// whenever it is zero or more, even if Pkey is also set, so a leftover ID takes precedence
        /// over a newly assigned Pkey.
        /// </summary>
        public int ID { get; set; } = Int32.MinValue;

        /// <summary>
        /// Optional model id. It is sent only on insert and only when it is not Int32.MinValue, and
        /// it loads back as Int32.MinValue when the column is missing from the result or NULL.
        /// </summary>
        public int Modelo_ID { get; set; } = Int32.MinValue;

        /// <summary>
        /// Supplier key as stored in buyo_dist_fkey. Salvar sends this key, not myFornecedor; the
        /// object is only a cache built from the key.
        /// </summary>
        private string myBuyo_dist_fkey = string.Empty;
        private clsFornecedor myFornecedor;
        /// <summary>
        /// Loads the supplier on first read when no object is cached and the key is non-empty; with
        /// an empty key it returns null. A cached object is returned unchanged until the setter or
        /// _Carregar_Campos replaces it. The other related-record properties below follow the same
        /// pattern, differing only in key field, lookup member and the emptiness test.
        /// </summary>
        public clsFornecedor Fornecedor
        {
            get
            {
                if ((myFornecedor == null) && (myBuyo_dist_fkey != string.Empty))
                {
                    // With the shared connection open, the supplier loads over it. Otherwise it
                    // gets its own connection from the connection string, which is closed right
                    // after Carregar, so a property read leaves no connection open and myConexao
                    // is not opened by it.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFornecedor = new clsFornecedor(mySessao, myConexao);
                        myFornecedor.ID = myBuyo_dist_fkey;
                        myFornecedor.Carregar();
                    }
                    else
                    {
                        myFornecedor = new clsFornecedor(mySessao, myConexao.String_Conexao);
                        myFornecedor.ID = myBuyo_dist_fkey;
                        myFornecedor.Carregar();
                        myFornecedor.Conexao.Fechar();
                    }
                }

                return myFornecedor;
            }

            // Keeps the key in step with the object. Assigning a supplier copies its ID, and
            // assigning null clears the key, so Salvar then sends an empty supplier key.
            set
            {
                myFornecedor = value;
                if (value != null)
                {
                    myBuyo_dist_fkey = myFornecedor.ID;
                }
                else
                {
                    myBuyo_dist_fkey = String.Empty;

                }
            }
        }


        public string Numero { get; set; } = string.Empty;

        private string myBuyo_empl_fkey = string.Empty;
        private clsComprador myComprador;
        /// <summary>
        /// Same lazy load as Fornecedor, keyed by myBuyo_empl_fkey and looked up by ID.
        /// </summary>
        public clsComprador Comprador
        {
            get
            {
                if ((myComprador == null) && (myBuyo_empl_fkey != string.Empty))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myComprador = new clsComprador(mySessao, myConexao);
                        myComprador.ID = myBuyo_empl_fkey;
                        myComprador.Carregar();
                    }
                    else
                    {
                        myComprador = new clsComprador(mySessao, myConexao.String_Conexao);
                        myComprador.ID = myBuyo_empl_fkey;
                        myComprador.Carregar();
                        myComprador.Conexao.Fechar();
                    }
                }

                return myComprador;
            }

            set
            {
                myComprador = value;
                if (value != null)
                {
                    myBuyo_empl_fkey = myComprador.ID;
                }
                else
                {
                    myBuyo_empl_fkey = String.Empty;

                }
            }
        }


        /// <summary>
        /// Sent unchanged to buyo_regi_date; no check here rejects the DateTime.MinValue default.
        /// </summary>
        public DateTime Data_Emissao { get; set; } = DateTime.MinValue;

        public string Contato { get; set; } = string.Empty;

        /// <summary>
        /// Stored total exactly as the caller sets it. Nothing in this class sums it from Itens or
        /// from the freight, insurance, expense and discount values.
        /// </summary>
        public decimal Valor_Total { get; set; }

        public string Observacoes { get; set; } = string.Empty;

        /// <summary>
        /// Payment-terms key, read from and written to buyo_tall_fkey.
        /// </summary>
        private string myBuyo_tall_fkey = string.Empty;
        private clsCondicao_Pagamento myCondicao_Pagamento;
        /// <summary>
        /// Same lazy load as Fornecedor, keyed by myBuyo_tall_fkey and looked up by ID.
        /// </summary>
        public clsCondicao_Pagamento Condicao_Pagamento
        {
            get
            {
                if ((myCondicao_Pagamento == null) && (myBuyo_tall_fkey != string.Empty))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCondicao_Pagamento = new clsCondicao_Pagamento(mySessao, myConexao);
                        myCondicao_Pagamento.ID = myBuyo_tall_fkey;
                        myCondicao_Pagamento.Carregar();
                    }
                    else
                    {
                        myCondicao_Pagamento = new clsCondicao_Pagamento(mySessao, myConexao.String_Conexao);
                        myCondicao_Pagamento.ID = myBuyo_tall_fkey;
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
                {
                    myBuyo_tall_fkey = myCondicao_Pagamento.ID;
                }
                else
                {
                    myBuyo_tall_fkey = String.Empty;

                }
            }
        }

        /// <summary>
        /// Free text saved to buyo_sufixo. Pegar_Sufixos lists the values stored across orders.
        /// </summary>
        public string Sufixo { get; set; } = string.Empty;

        /// <summary>
        /// Carrier key for buyo_carr_fkey. It is separate from Dados_Importacao.Transportadora,
        /// which is plain text sent as buyo_impo_carr.
        /// </summary>
        private string myBuyo_carr_fkey = string.Empty;
        private clsTransportadora myTransportadora;
        /// <summary>
        /// Same lazy load as Fornecedor, keyed by myBuyo_carr_fkey and looked up by ID.
        /// </summary>
        public clsTransportadora Transportadora
        {
            get
            {
                if ((myTransportadora == null) && (myBuyo_carr_fkey != string.Empty))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTransportadora = new clsTransportadora(mySessao, myConexao);
                        myTransportadora.ID = myBuyo_carr_fkey;
                        myTransportadora.Carregar();
                    }
                    else
                    {
                        myTransportadora = new clsTransportadora(mySessao, myConexao.String_Conexao);
                        myTransportadora.ID = myBuyo_carr_fkey;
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
                {
                    myBuyo_carr_fkey = myTransportadora.ID;
                }
                else
                {
                    myBuyo_carr_fkey = String.Empty;

                }
            }
        }

        /// <summary>
        /// Defaults to CIF, the enum's zero value, on a new order.
        /// </summary>
        public eTipo_Frete Tipo_Frete { get; set; }

        /// <summary>
        /// Currency key. On save, a non-blank key is what marks the order as imported: buyo_impo is
        /// sent as true together with this key and Cotacao_Moeda.
        /// </summary>
        private string myBuyo_Impo_Mone_Fkey = string.Empty;
        private clsMoeda myMoeda;
        /// <summary>
        /// Same lazy load as Fornecedor, but the currency is looked up by Pkey rather than ID.
        /// </summary>
        public clsMoeda Moeda
        {
            get
            {
                if ((myMoeda == null) && (myBuyo_Impo_Mone_Fkey != string.Empty))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myMoeda = new clsMoeda(mySessao, myConexao);
                        myMoeda.Pkey = myBuyo_Impo_Mone_Fkey;
                        myMoeda.Carregar();
                    }
                    else
                    {
                        myMoeda = new clsMoeda(mySessao, myConexao.String_Conexao);
                        myMoeda.Pkey = myBuyo_Impo_Mone_Fkey;
                        myMoeda.Carregar();
                        myMoeda.Conexao.Fechar();
                    }
                }

                return myMoeda;
            }

            set
            {
                myMoeda = value;
                if (value != null)
                {
                    myBuyo_Impo_Mone_Fkey = myMoeda.Pkey;
                }
                else
                {
                    myBuyo_Impo_Mone_Fkey = String.Empty;

                }
            }
        }

        /// <summary>
        /// Cash-flow account key; Salvar sends it as VarChar, while most other keys go as Char.
        /// </summary>
        private string myBuyo_Cafl_Fkey = string.Empty;
        private clsConta_Fluxo_Caixa myConta_Fluxo_Caixa;
        /// <summary>
        /// Same lazy load as Fornecedor, keyed by myBuyo_Cafl_Fkey and looked up by ID.
        /// </summary>
        public clsConta_Fluxo_Caixa Conta_Fluxo_Caixa
        {
            get
            {
                if ((myConta_Fluxo_Caixa == null) && (myBuyo_Cafl_Fkey != string.Empty))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myConta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(mySessao, myConexao);
                        myConta_Fluxo_Caixa.ID = myBuyo_Cafl_Fkey;
                        myConta_Fluxo_Caixa.Carregar();
                    }
                    else
                    {
                        myConta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(mySessao, myConexao.String_Conexao);
                        myConta_Fluxo_Caixa.ID = myBuyo_Cafl_Fkey;
                        myConta_Fluxo_Caixa.Carregar();
                        myConta_Fluxo_Caixa.Conexao.Fechar();
                    }
                }

                return myConta_Fluxo_Caixa;
            }

            set
            {
                myConta_Fluxo_Caixa = value;
                if (value != null)
                {
                    myBuyo_Cafl_Fkey = myConta_Fluxo_Caixa.ID;
                }
                else
                {
                    myBuyo_Cafl_Fkey = String.Empty;

                }
            }
        }

        /// <summary>
        /// Movement-type key, read from and written to the buyo_moty_fkey column.
        /// </summary>
        private string myBuyo_Moty_Pkey = string.Empty;
        private clsTipo_Movimento myTipo_Movimento;
        /// <summary>
        /// Same lazy load as Fornecedor, but the movement type is looked up by Pkey.
        /// </summary>
        public clsTipo_Movimento Tipo_Movimento
        {
            get
            {
                if ((myTipo_Movimento == null) && (myBuyo_Moty_Pkey != string.Empty))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao);
                        myTipo_Movimento.Pkey = myBuyo_Moty_Pkey;
                        myTipo_Movimento.Carregar();
                    }
                    else
                    {
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao.String_Conexao);
                        myTipo_Movimento.Pkey = myBuyo_Moty_Pkey;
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
                {
                    myBuyo_Moty_Pkey = myTipo_Movimento.Pkey;
                }
                else
                {
                    myBuyo_Moty_Pkey = String.Empty;

                }
            }
        }

        /// <summary>
        /// Saved to and loaded from the buyo_jo31 column.
        /// </summary>
        public string Referencia { get; set; } = string.Empty;

        /// <summary>
        /// Import details. The constructors blank its text fields and set its transport to Nenhum,
        /// and _Carregar_Campos swaps in a new object on every load. Salvar throws if this has been
        /// set to null.
        /// </summary>
        private clsPedido_Compra_Dados_Importacao myDados_Importacao = new clsPedido_Compra_Dados_Importacao();
        public clsPedido_Compra_Dados_Importacao Dados_Importacao
        {
            get
            {
                return myDados_Importacao;
            }

            set
            {
                myDados_Importacao = value;
            }
        }

        /// <summary>
        /// Delivery address, flattened into the buyo_deli_* columns. It has no default, so a new
        /// order needs one before Salvar. Salvar also reads Cidade, Cidade.UF and Cidade.Pais, so
        /// those must be set as well.
        /// </summary>
        public clsEndereco Endereco_Entrega { get; set; }

        /// <summary>
        /// Free text sent to buyo_tran_desc alongside Tipo_Frete; it is not derived from the enum.
        /// </summary>
        public string Tipo_Frete_Descricao { get; set; } = string.Empty;

        /// <summary>
        /// Warehouse key, read from buyo_almx_fkey. Salvar sends it as a uniqueidentifier after
        /// Guid.Parse, so every save needs a key holding a GUID string.
        /// </summary>
        private string myBuyo_Almx_Pkey = string.Empty;
        private clsAlmoxarifado myAlmoxarifado;
        /// <summary>
        /// Same lazy load as Fornecedor, but the warehouse is looked up by Pkey.
        /// </summary>
        public clsAlmoxarifado Almoxarifado
        {
            get
            {
                if ((myAlmoxarifado == null) && (myBuyo_Almx_Pkey != string.Empty))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myAlmoxarifado = new clsAlmoxarifado(mySessao, myConexao);
                        myAlmoxarifado.Pkey = myBuyo_Almx_Pkey;
                        myAlmoxarifado.Carregar();
                    }
                    else
                    {
                        myAlmoxarifado = new clsAlmoxarifado(mySessao, myConexao.String_Conexao);
                        myAlmoxarifado.Pkey = myBuyo_Almx_Pkey;
                        myAlmoxarifado.Carregar();
                        myAlmoxarifado.Conexao.Fechar();
                    }
                }

                return myAlmoxarifado;
            }

            set
            {
                myAlmoxarifado = value;
                if (value != null)
                {
                    myBuyo_Almx_Pkey = myAlmoxarifado.Pkey;
                }
                else
                {
                    myBuyo_Almx_Pkey = String.Empty;

                }
            }
        }

        /// <summary>
        /// Freight, accessory expenses, insurance and discount below are sent and loaded as is.
        /// Load reads them with Convert.ToDecimal, so it expects these columns to be non-NULL.
        /// </summary>
        public decimal Valor_Frete { get; set; }

        public decimal Valor_Despesas_Acessorias { get; set; }

        public decimal Valor_Seguro { get; set; }

        public decimal Valor_Desconto { get; set; }

        /// <summary>
        /// Title-portfolio key; Salvar sends NULL instead of an empty string when it is blank.
        /// </summary>
        private string myBuyo_Acpo_Fkey = string.Empty;
        private clsCarteira_Titulo myCarteira_Titutlo;
        /// <summary>
        /// Same lazy load as Fornecedor, keyed by myBuyo_Acpo_Fkey and looked up by ID.
        /// </summary>
        public clsCarteira_Titulo Carteira_Titutlo
        {
            get
            {
                if ((myCarteira_Titutlo == null) && (myBuyo_Acpo_Fkey != string.Empty))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCarteira_Titutlo = new clsCarteira_Titulo(mySessao, myConexao);
                        myCarteira_Titutlo.ID = myBuyo_Acpo_Fkey;
                        myCarteira_Titutlo.Carregar();
                    }
                    else
                    {
                        myCarteira_Titutlo = new clsCarteira_Titulo(mySessao, myConexao.String_Conexao);
                        myCarteira_Titutlo.ID = myBuyo_Acpo_Fkey;
                        myCarteira_Titutlo.Carregar();
                        myCarteira_Titutlo.Conexao.Fechar();
                    }
                }

                return myCarteira_Titutlo;
            }

            set
            {
                myCarteira_Titutlo = value;
                if (value != null)
                {
                    myBuyo_Acpo_Fkey = myCarteira_Titutlo.ID;
                }
                else
                {
                    myBuyo_Acpo_Fkey = String.Empty;

                }
            }
        }

        /// <summary>
        /// Sent to buyo_inspecao; a NULL column loads as false.
        /// </summary>
        public bool Requer_Inspecao_Qualidade { get; set; }

        /// <summary>
        /// Set only by load from buyo_data_criacao and never sent by Salvar. It holds
        /// default(DateTime) until Carregar runs, even right after an insert.
        /// </summary>
        public DateTime Data_Criacao { get; private set; }

        /// <summary>
        /// Creator key, filled only by load. On insert Salvar sends myUsuario.ID rather than this
        /// field, and an update does not send a creator at all.
        /// </summary>
        private string myBuyo_cuse_fkey = string.Empty;
        private clsUsuario myUsuario_Criacao;
        /// <summary>
        /// Same lazy load as Fornecedor, except that clsUsuario is constructed without the session.
        /// </summary>
        public clsUsuario Usuario_Criacao
        {
            get
            {
                if ((myUsuario_Criacao == null) && (myBuyo_cuse_fkey != string.Empty))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myUsuario_Criacao = new clsUsuario(myConexao);
                        myUsuario_Criacao.ID = myBuyo_cuse_fkey;
                        myUsuario_Criacao.Carregar();
                    }
                    else
                    {
                        myUsuario_Criacao = new clsUsuario(myConexao.String_Conexao);
                        myUsuario_Criacao.ID = myBuyo_cuse_fkey;
                        myUsuario_Criacao.Carregar();
                        myUsuario_Criacao.Conexao.Fechar();
                    }
                }

                return myUsuario_Criacao;
            }

            set
            {
                myUsuario_Criacao = value;
                if (value != null)
                {
                    myBuyo_cuse_fkey = myUsuario_Criacao.ID;
                }
                else
                {
                    myBuyo_cuse_fkey = String.Empty;

                }
            }
        }

        private string myBuyo_site = string.Empty;
        private clsFilial myFilial;
        /// <summary>
        /// Same lazy load as Fornecedor, keyed by myBuyo_site and looked up by ID. The instance
        /// Pegar_Proximo_Numero reads the cached myFilial, not this property.
        /// </summary>
        public clsFilial Filial
        {
            get
            {
                if ((myFilial == null) && (myBuyo_site != string.Empty))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFilial = new clsFilial(mySessao, myConexao);
                        myFilial.ID = myBuyo_site;
                        myFilial.Carregar();
                    }
                    else
                    {
                        myFilial = new clsFilial(mySessao, myConexao.String_Conexao);
                        myFilial.ID = myBuyo_site;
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
                {
                    myBuyo_site = myFilial.ID;
                }
                else
                {
                    myBuyo_site = String.Empty;

                }
            }
        }

        /// <summary>
        /// Null means the items have not been fetched. _Carregar_Campos sets it back to null on
        /// every load.
        /// </summary>
        private List<clsPedido_Compra_Item> myItens;
        /// <summary>
        /// Queries the items by Pkey on first read and returns the same list afterwards. There is
        /// no setter, and Salvar does not write items, so edits to this list are not saved by this
        /// class.
        /// </summary>
        public List<clsPedido_Compra_Item> Itens { get
            {

                if (myItens == null)
                {
                    _Carregar_Itens();
                }

                return myItens;
            }
        }

        /// <summary>
        /// Starts as Pendente on a new order and changes only when Carregar runs; Salvar does not
        /// send it.
        /// </summary>
        public eAprovacao Aprovacao { get; private set; } = eAprovacao.Pendente;

        /// <summary>
        /// DateTime.MinValue stands for a NULL buyo_confirmado_data. This field and the
        /// observations below are loaded but not sent by Salvar.
        /// </summary>
        public DateTime Confirmacao_Envio_Data { get; set; } = DateTime.MinValue;

        public string Confirmacao_Envio_Observacoes { get; set; } = string.Empty;

        /// <summary>
        /// Cost-center split. Salvar replaces every stored row for this order with this list's
        /// entries, and load builds a new list from the database.
        /// </summary>
        private List<clsCentro_Custo_Receita_Rateio> myCentros_Custo_Rateio = new List<clsCentro_Custo_Receita_Rateio>();
        public List<clsCentro_Custo_Receita_Rateio> Centros_Custo_Rateio { get => myCentros_Custo_Rateio; set => myCentros_Custo_Rateio = value; }

        /// <summary>
        /// Taken from buyo_impo on load, or refreshed by the instance Eh_Pedido_Importado. Salvar
        /// does not send it; it derives buyo_impo from the currency key instead.
        /// </summary>
        public bool Importado { get; private set; }


        /// <summary>
        /// Order-type key held as a string but sent with SqlDbType.Int; a blank key is sent as
        /// NULL.
        /// </summary>
        private string myBuyo_buypo_id = string.Empty;
        private clsTipo_Pedido_Compra myTipo_Pedido_Compra;
        /// <summary>
        /// Same lazy load as Fornecedor, except that a whitespace-only key counts as empty and
        /// loads nothing.
        /// </summary>
        public clsTipo_Pedido_Compra Tipo_Pedido_Compra
        {
            get
            {
                if ((myTipo_Pedido_Compra == null) && (!myBuyo_buypo_id.IsNullOrWhiteSpace()))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Pedido_Compra = new clsTipo_Pedido_Compra(mySessao, myConexao);
                        myTipo_Pedido_Compra.ID = myBuyo_buypo_id;
                        myTipo_Pedido_Compra.Carregar();
                    }
                    else
                    {
                        myTipo_Pedido_Compra = new clsTipo_Pedido_Compra(mySessao, myConexao.String_Conexao);
                        myTipo_Pedido_Compra.ID = myBuyo_buypo_id;
                        myTipo_Pedido_Compra.Carregar();
                        myTipo_Pedido_Compra.Conexao.Fechar();
                    }
                }

                return myTipo_Pedido_Compra;
            }

            set
            {
                myTipo_Pedido_Compra = value;
                if (value != null)
                {
                    myBuyo_buypo_id = myTipo_Pedido_Compra.ID;
                }
                else
                {
                    myBuyo_buypo_id = String.Empty;

                }
            }
        }

        /// <summary>
        /// Billing-branch key, separate from myBuyo_site and sent on both insert and update; a
        /// blank key is saved as NULL.
        /// </summary>
        private string myBuyo_filial_faturamento = string.Empty;
        private clsFilial myFilial_Faturamento;
        /// <summary>
        /// Same lazy load as Fornecedor, keyed by myBuyo_filial_faturamento and looked up by ID.
        /// </summary>
        public clsFilial Filial_Faturamento
        {
            get
            {
                if ((myFilial_Faturamento == null) && (myBuyo_filial_faturamento != string.Empty))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFilial_Faturamento = new clsFilial(mySessao, myConexao);
                        myFilial_Faturamento.ID = myBuyo_filial_faturamento;
                        myFilial_Faturamento.Carregar();
                    }
                    else
                    {
                        myFilial_Faturamento = new clsFilial(mySessao, myConexao.String_Conexao);
                        myFilial_Faturamento.ID = myBuyo_filial_faturamento;
                        myFilial_Faturamento.Carregar();
                        myFilial_Faturamento.Conexao.Fechar();
                    }
                }

                return myFilial_Faturamento;
            }

            set
            {
                myFilial_Faturamento = value;
                if (value != null)
                {
                    myBuyo_filial_faturamento = myFilial_Faturamento.ID;
                }
                else
                {
                    myBuyo_filial_faturamento = String.Empty;
                }
            }
        }

        /// <summary>
        /// Sent to buyo_frete_bc_ipi; load converts it with Convert.ToBoolean, so the column must
        /// be non-NULL.
        /// </summary>
        public bool Frete_BC_IPI { get; set; }

        /// <summary>
        /// Linked sales-order key, held as a GUID string. Salvar parses it when it is not blank and
        /// sends NULL otherwise.
        /// </summary>
        private string myBuyo_selo_fkey = string.Empty;
        private clsPedido_Venda myPedido_Venda;
        /// <summary>
        /// Exposes the linked key without loading the sales order.
        /// </summary>
        public string Pedido_Venda_Pkey
        {
            get { return myBuyo_selo_fkey; }
        }

        /// <summary>
        /// Same lazy load as Fornecedor, but looked up by Pkey, and a whitespace-only key counts as
        /// empty.
        /// </summary>
        public clsPedido_Venda Pedido_Venda_Vinculado
        {
            get
            {
                if ((myPedido_Venda == null) && (!myBuyo_selo_fkey.IsNullOrWhiteSpace()))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPedido_Venda = new clsPedido_Venda(mySessao, myConexao);
                        myPedido_Venda.Pkey = myBuyo_selo_fkey;
                        myPedido_Venda.Carregar();
                    }
                    else
                    {
                        myPedido_Venda = new clsPedido_Venda(mySessao, myConexao.String_Conexao);
                        myPedido_Venda.Pkey = myBuyo_selo_fkey;
                        myPedido_Venda.Carregar();
                        myPedido_Venda.Conexao.Fechar();
                    }
                }

                return myPedido_Venda;
            }

            set
            {
                myPedido_Venda = value;
                if (value != null)
                {
                    myBuyo_selo_fkey = myPedido_Venda.Pkey;
                }
                else
                {
                    myBuyo_selo_fkey = String.Empty;

                }
            }
        }

        /// <summary>
        /// Exchange rate. It is saved only when a currency key is set; otherwise 0 is written
        /// whatever this holds.
        /// </summary>
        public decimal Cotacao_Moeda { get; set; }


        #endregion


        #region Construtores


        /// <summary>
        /// Each constructor hands its arguments to the base and then blanks the import details, so
        /// all three leave a new order in the same state.
        /// </summary>
        public clsPedido_Compra(clsSessao objSessao) : base(objSessao)
        {
            Inicializar_Dados_Importacao();
        }

        /// <summary>
        /// Variant taking a connection string instead of an open connection.
        /// </summary>
        public clsPedido_Compra(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
            Inicializar_Dados_Importacao();
        }

        /// <summary>
        /// Variant taking an existing connection; related records read while it is open load over
        /// it.
        /// </summary>
        public clsPedido_Compra(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
            Inicializar_Dados_Importacao();
        }

        /// <summary>
        /// Sets every import text field to an empty string and the transport type to Nenhum, so a
        /// new order saves with empty import text and an empty transport code.
        /// </summary>
        private void Inicializar_Dados_Importacao()
        {
            #region Inicializações
            myDados_Importacao.Agente_Carga = string.Empty;
            myDados_Importacao.Canal = string.Empty;
            myDados_Importacao.EMail = string.Empty;
            myDados_Importacao.FAX = string.Empty;
            myDados_Importacao.Observacoes = string.Empty;
            myDados_Importacao.Telefone = string.Empty;
            myDados_Importacao.Tipo_Transporte = clsPedido_Compra_Dados_Importacao.eTipo_Transporte.Nenhum;
            myDados_Importacao.Transportadora = string.Empty;
            #endregion
        }
        #endregion


        #region Metodos
        /// <summary>
        /// Writes the order and its cost-center split in one transaction. All parameters are built
        /// before the transaction starts, so a missing address or an unparsable GUID key fails
        /// before anything is written. On insert the generated key and id are read back inside the
        /// transaction, and any failure rolls back and rethrows through Traduzir_Erro.
        /// </summary>
        public void Salvar()
        {
            #region Validações
            // Both checks run before any parameter is built, because later lines dereference these
            // objects.
            if (myDados_Importacao == null) throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Dados_Importacao"));
            if (Endereco_Entrega == null) throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Endereco_Entrega"));
            #endregion

            #region Inserção ou atualização
            CALTARIX.Stored_Procedure objSP;

            // An empty Pkey selects the insert procedure. Branch, number, creating user and the
            // optional model are sent only in this branch.
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                objSP = new CALTARIX.Stored_Procedure("sp_clsPedido_Compra_Salvar_Inserir");
                // Return parameter that carries the new 15-character key; it is read after
                // execution through Retorno_Valor.
                objSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Char, 15);
                objSP.Adicionar_Parametro("@buyo_site", SqlDbType.Char, myBuyo_site);
                objSP.Adicionar_Parametro("@buyo_docu_numb", SqlDbType.VarChar, Numero);
                // The creator sent here is the myUsuario held by the base, not Usuario_Criacao.
                objSP.Adicionar_Parametro("@buyo_cuse_fkey", SqlDbType.Char, myUsuario.ID);
                if (Modelo_ID != Int32.MinValue)
                    objSP.Adicionar_Parametro("@buyo_pcmo_id", SqlDbType.Int, Modelo_ID);
            }
            else
            {
                // The update identifies the row by Pkey and sends no branch, number, creator or
                // model, so those keep the values from the insert.
                objSP = new CALTARIX.Stored_Procedure("sp_clsPedido_Compra_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@buyo_pkey", SqlDbType.Char, Pkey);
            }

            // These lines read the stored keys, not the lazy properties. Carregar fills the keys of
            // supplier, buyer, carrier, payment terms, cash-flow account, movement type and
            // warehouse, and assigning a property updates its key.
            objSP.Adicionar_Parametro("@buyo_dist_fkey", SqlDbType.Char, myBuyo_dist_fkey);
            objSP.Adicionar_Parametro("@buyo_buye_empl_fkey", SqlDbType.Char, myBuyo_empl_fkey);
            objSP.Adicionar_Parametro("@buyo_regi_date", SqlDbType.DateTime, Data_Emissao);
            objSP.Adicionar_Parametro("@buyo_cont_name", SqlDbType.VarChar, Contato);
            objSP.Adicionar_Parametro("@buyo_tota_valu", SqlDbType.Decimal, Valor_Total);
            objSP.Adicionar_Parametro("@buyo_memo", SqlDbType.VarChar, Observacoes);
            objSP.Adicionar_Parametro("@buyo_jo31", SqlDbType.VarChar, Referencia);
            objSP.Adicionar_Parametro("@buyo_carr_fkey", SqlDbType.Char, myBuyo_carr_fkey);
            // Values outside the enum are saved as Outro; for example, (eTipo_Frete)7 is written
            // as 2.
            switch (Tipo_Frete)
            {
                case eTipo_Frete.CIF:
                    objSP.Adicionar_Parametro("@buyo_tran", SqlDbType.TinyInt, (int)eTipo_Frete.CIF);
                    break;
                case eTipo_Frete.FOB:
                    objSP.Adicionar_Parametro("@buyo_tran", SqlDbType.TinyInt, (int)eTipo_Frete.FOB);
                    break;
                default:
                    objSP.Adicionar_Parametro("@buyo_tran", SqlDbType.TinyInt, (int)eTipo_Frete.Outro);
                    break;
            }
            objSP.Adicionar_Parametro("@buyo_tall_fkey", SqlDbType.Char, myBuyo_tall_fkey);

            #region Importação
            // A currency key marks the order as imported: buyo_impo is true, with the key and the
            // rate. Without one, buyo_impo is false, the key is NULL and the rate is 0.
            if (myBuyo_Impo_Mone_Fkey.IsNullOrWhiteSpace() == false)
            {
                objSP.Adicionar_Parametro("@buyo_impo", SqlDbType.Bit, true);
                objSP.Adicionar_Parametro("@buyo_impo_mone_fkey", SqlDbType.Char, myBuyo_Impo_Mone_Fkey);
                objSP.Adicionar_Parametro("@buyo_impo_cotacao_moeda", SqlDbType.Decimal, Cotacao_Moeda);
            }
            else
            {
                objSP.Adicionar_Parametro("@buyo_impo", SqlDbType.Bit, false);
                objSP.Adicionar_Parametro("@buyo_impo_mone_fkey", SqlDbType.Char, DBNull.Value);
                objSP.Adicionar_Parametro("@buyo_impo_cotacao_moeda", SqlDbType.Decimal, 0);
            }
            // The import contact fields are sent in both cases, including for an order that is not
            // imported.
            objSP.Adicionar_Parametro("@buyo_impo_agen", SqlDbType.VarChar, myDados_Importacao.Agente_Carga);
            objSP.Adicionar_Parametro("@buyo_impo_phon", SqlDbType.VarChar, myDados_Importacao.Telefone);
            objSP.Adicionar_Parametro("@buyo_impo_fax", SqlDbType.VarChar, myDados_Importacao.FAX);
            objSP.Adicionar_Parametro("@buyo_impo_mail", SqlDbType.VarChar, myDados_Importacao.EMail);
            objSP.Adicionar_Parametro("@buyo_impo_carr", SqlDbType.VarChar, myDados_Importacao.Transportadora);
            #endregion


            objSP.Adicionar_Parametro("@buyo_cafl_fkey", SqlDbType.VarChar, myBuyo_Cafl_Fkey);
            objSP.Adicionar_Parametro("@buyo_moty_fkey", SqlDbType.Char, myBuyo_Moty_Pkey);
            objSP.Adicionar_Parametro("@buyo_deli_addr", SqlDbType.VarChar, Endereco_Entrega.Logradouro);
            objSP.Adicionar_Parametro("@buyo_deli_numb", SqlDbType.VarChar, Endereco_Entrega.Numero);
            objSP.Adicionar_Parametro("@buyo_deli_comp", SqlDbType.VarChar, Endereco_Entrega.Complemento);
            objSP.Adicionar_Parametro("@buyo_deli_zip", SqlDbType.VarChar, Endereco_Entrega.CEP);
            objSP.Adicionar_Parametro("@buyo_deli_neib", SqlDbType.VarChar, Endereco_Entrega.Bairro);
            objSP.Adicionar_Parametro("@buyo_deli_city", SqlDbType.VarChar, Endereco_Entrega.Cidade.Nome);
            objSP.Adicionar_Parametro("@buyo_deli_stat", SqlDbType.VarChar, Endereco_Entrega.Cidade.UF.Sigla);
            objSP.Adicionar_Parametro("@buyo_deli_coun", SqlDbType.VarChar, Endereco_Entrega.Cidade.Pais.Nome);
            objSP.Adicionar_Parametro("@buyo_tran_desc", SqlDbType.VarChar, Tipo_Frete_Descricao);
            objSP.Adicionar_Parametro("@buyo_sufixo", SqlDbType.VarChar, Sufixo);
            // Guid.Parse throws a FormatException for an empty or non-GUID warehouse key. That
            // exception leaves Salvar before the transaction begins and is not passed through
            // Traduzir_Erro.
            objSP.Adicionar_Parametro("@buyo_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myBuyo_Almx_Pkey));
            objSP.Adicionar_Parametro("@buyo_frete", SqlDbType.Decimal, Valor_Frete);
            objSP.Adicionar_Parametro("@buyo_desp_acess", SqlDbType.Decimal, Valor_Despesas_Acessorias);
            objSP.Adicionar_Parametro("@buyo_seguro", SqlDbType.Decimal, Valor_Seguro);
            objSP.Adicionar_Parametro("@buyo_desconto", SqlDbType.Decimal, Valor_Desconto);
            // Nenhum is saved as an empty string, Aereo as "A" and Martitimo as "M", and
            // _Carregar_Campos reverses this after trimming. A value outside these three adds no
            // @buyo_impo_transporte parameter at all.
            switch (myDados_Importacao.Tipo_Transporte)
            {
                case clsPedido_Compra_Dados_Importacao.eTipo_Transporte.Nenhum:
                    objSP.Adicionar_Parametro("@buyo_impo_transporte", SqlDbType.Char, string.Empty);
                    break;
                case clsPedido_Compra_Dados_Importacao.eTipo_Transporte.Aereo:
                    objSP.Adicionar_Parametro("@buyo_impo_transporte", SqlDbType.Char, "A");
                    break;
                case clsPedido_Compra_Dados_Importacao.eTipo_Transporte.Martitimo:
                    objSP.Adicionar_Parametro("@buyo_impo_transporte", SqlDbType.Char, "M");
                    break;
            }
            objSP.Adicionar_Parametro("@buyo_impo_canal", SqlDbType.VarChar, myDados_Importacao.Canal);
            // DateTime.MinValue means no forecast date and is sent as NULL; load skips a NULL
            // column, so the pair round-trips.
            if (myDados_Importacao.Data_Previsao_Embarque == DateTime.MinValue)
                objSP.Adicionar_Parametro("@buyo_impo_previsao_embarque", SqlDbType.DateTime, DBNull.Value);
            else
                objSP.Adicionar_Parametro("@buyo_impo_previsao_embarque", SqlDbType.DateTime, myDados_Importacao.Data_Previsao_Embarque);

            if (myDados_Importacao.Data_Previsao_Chegada == DateTime.MinValue)
                objSP.Adicionar_Parametro("@buyo_impo_previsao_chegada", SqlDbType.DateTime, DBNull.Value);
            else
                objSP.Adicionar_Parametro("@buyo_impo_previsao_chegada", SqlDbType.DateTime, myDados_Importacao.Data_Previsao_Chegada);

            objSP.Adicionar_Parametro("@buyo_impo_observacoes", SqlDbType.VarChar, myDados_Importacao.Observacoes);

            // This and the following optional keys go to the database as NULL rather than as empty
            // strings when blank.
            if (myBuyo_Acpo_Fkey.IsNullOrWhiteSpace() == false)
                objSP.Adicionar_Parametro("@buyo_acpo_fkey", SqlDbType.Char, myBuyo_Acpo_Fkey);
            else
                objSP.Adicionar_Parametro("@buyo_acpo_fkey", SqlDbType.Char, DBNull.Value);

            objSP.Adicionar_Parametro("@buyo_inspecao", SqlDbType.Bit, Requer_Inspecao_Qualidade);

            if (myBuyo_buypo_id.IsNullOrWhiteSpace() == false)
                objSP.Adicionar_Parametro("@buyo_buypo_id", SqlDbType.Int, myBuyo_buypo_id);
            else
                objSP.Adicionar_Parametro("@buyo_buypo_id", SqlDbType.Int, DBNull.Value);

            if (myBuyo_filial_faturamento.IsNullOrWhiteSpace() == false)
                objSP.Adicionar_Parametro("@buyo_filial_faturamento", SqlDbType.Char, myBuyo_filial_faturamento);
            else
                objSP.Adicionar_Parametro("@buyo_filial_faturamento", SqlDbType.Char, DBNull.Value);

            objSP.Adicionar_Parametro("@buyo_frete_bc_ipi", SqlDbType.Bit, Frete_BC_IPI);

            // When not blank, the linked sales-order key must parse as a GUID; Guid.Parse throws
            // otherwise, before the transaction begins.
            if (myBuyo_selo_fkey.IsNullOrWhiteSpace() == false)
                objSP.Adicionar_Parametro("@buyo_selo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myBuyo_selo_fkey));
            else
                objSP.Adicionar_Parametro("@buyo_selo_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
            #endregion

            // Captured before the procedure runs, because Pkey is filled inside the try and the
            // catch must still know whether this call was an insert.
            bool bInserir = string.IsNullOrWhiteSpace(Pkey);
            try
            {
                // The order row and the cost-center rows are written inside this one transaction.
                myConexao.Transacao_Begin();
                myConexao.Executar_Stored_Procedure(objSP);

                //pega a chave
                if (string.IsNullOrWhiteSpace(Pkey))
                {
                    // The new key comes from the @chave return parameter. The numeric id is then
                    // read by a query on the same connection, with single quotes doubled so the
                    // key sits inside the SQL string literal.
                    Pkey = objSP.Retorno_Valor.ToString();
                    ID = Convert.ToInt32(myConexao.Pegar_Campo("SELECT buyo_id FROM Buy_Order WHERE buyo_pkey = '" + Pkey.Replace("'", "''") + "'"));
                    // Sets myCarregado as _Carregar_Campos does, but without reading the row back.
                    // Columns such as buyo_data_criacao and buyo_aprovacao are therefore not
                    // reflected until Carregar runs.
                    myCarregado = true;
                }

                // Runs after the key is known, because every cost-center row carries Pkey.
                _Salvar_Centros_Custo();
                myConexao.Transacao_Commit(false);
            }
            catch (Exception e)
            {
                // Rolls back only when the connection reports an open transaction.
                if (myConexao.Em_Transacao)
                {
                    myConexao.Transacao_Rollback();
                }
                // A rolled-back insert leaves the order new, so a retry inserts it again.
                if (bInserir)
                {
                    Pkey = string.Empty;
                    ID = Int32.MinValue;
                }

                // The caught exception is passed through Traduzir_Erro and rethrown.
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }
        }

        /// <summary>
        /// Saves the cost-center split by replacing all of it: deletes the order's stored rows,
        /// then inserts one row per list entry. It opens no transaction of its own and relies on
        /// Salvar's transaction to keep the delete and inserts together. An empty list leaves the
        /// order with no cost-center rows.
        /// </summary>
        private void _Salvar_Centros_Custo()
        {
            CALTARIX.Stored_Procedure objSP;

            // Called from Salvar, Pkey is already set here; the check only skips the delete when
            // it is blank.
            if (Pkey.IsNullOrWhiteSpace() == false)
            {
                objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsPedido_Compra_Limpar_Centros_Custo");
                objSP.Adicionar_Parametro("@borc_buyo_fkey", SqlDbType.Char, Pkey);

                myConexao.Executar_Stored_Procedure(objSP);
            }

            // Each entry must have a Centro_Custo_Receita, since its ID goes into both the row key
            // and @borc_acco_fkey.
            foreach (clsCentro_Custo_Receita_Rateio itm in myCentros_Custo_Rateio)
            {
                string sPkey = string.Empty;
                // The row key joins Pkey, the cost-center ID and the percentage text run through
                // Pegar_Numeros and then Preencher_Zeros with width 5. Two entries with the same
                // cost center and the same percentage therefore produce the same key.
                sPkey = Pkey + itm.Centro_Custo_Receita.ID + CALTARIX.Funcoes.Texto.Preencher_Zeros(CALTARIX.Funcoes.Texto.Pegar_Numeros(itm.Percentual_Rateio.ToString()), 5);

                objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsPedido_Compra_Salvar_Centros_Custo");
                objSP.Adicionar_Parametro("@borc_pkey", SqlDbType.Char, sPkey);
                objSP.Adicionar_Parametro("@borc_buyo_fkey", SqlDbType.Char, Pkey);
                objSP.Adicionar_Parametro("@borc_acco_fkey", SqlDbType.Char, itm.Centro_Custo_Receita.ID);
                objSP.Adicionar_Parametro("@borc_percent", SqlDbType.Decimal, itm.Percentual_Rateio);
                // The export date is written as NULL on every save, since the delete above removed
                // the earlier rows.
                objSP.Adicionar_Parametro("@borc_expo_date", SqlDbType.DateTime, DBNull.Value);

                myConexao.Executar_Stored_Procedure(objSP);
            }
        }

        /// <summary>
        /// Loads by ID when it is zero or more, otherwise by Pkey, and throws when neither is set.
        /// It returns false without changing any field when no row comes back. On success it copies
        /// the row, clears the item cache and reloads the cost-center split.
        /// </summary>
        public bool Carregar()
        {

            CALTARIX.Stored_Procedure objSP;

            // ID counts as set from 0 upward, so the Int32.MinValue default and any negative value
            // fall through to Pkey.
            if (string.IsNullOrWhiteSpace(Pkey) && (ID < 0))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pkey OU ID"));
            }

            if (ID >= 0)
            {
                objSP = new CALTARIX.Stored_Procedure("sp_clsPedido_Compra_Carregar_ID");
                objSP.Adicionar_Parametro("@buyo_id", SqlDbType.Int, ID);
            }
            else
            {
                // The Pkey lookup uses a different procedure, whose @ID parameter receives the
                // Pkey text.
                objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsPedido_Compra_Carregar_ID");
                objSP.Adicionar_Parametro("@ID", SqlDbType.Char, Pkey);
            }

            try
            {
                // Load errors are translated through Traduzir_Erro; errors while copying fields
                // afterwards are not.
                myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }

            // Only the first row is copied; cost centers are loaded only when that row exists.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
                _Carregar_Centros_Custos();
            }

            // The row count is taken before the data set is disposed.
            bool resultado = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return resultado;
        }

        /// <summary>
        /// Copies the first row of the first table into the fields. Every related-record key is
        /// replaced and its cached object set to null, so the lazy properties reload from the new
        /// keys on their next read.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Dropping the item list makes Itens query again for the order just loaded.
            myItens = null;
            myCarregado = true;

            Pkey = dsQry.Tables[0].Rows[0]["buyo_pkey"].ToString();
            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["buyo_id"]);

            myBuyo_dist_fkey = dsQry.Tables[0].Rows[0]["buyo_dist_fkey"].ToString();
            myFornecedor = null;

            Numero = dsQry.Tables[0].Rows[0]["buyo_docu_numb"].ToString().Trim();
            myBuyo_empl_fkey = dsQry.Tables[0].Rows[0]["buyo_buye_empl_fkey"].ToString();
            myComprador = null;

            Data_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["buyo_regi_date"].ToString());
            Contato = dsQry.Tables[0].Rows[0]["buyo_cont_name"].ToString();
            Valor_Total = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buyo_tota_valu"]); ;
            Observacoes = dsQry.Tables[0].Rows[0]["buyo_memo"].ToString();

            myBuyo_tall_fkey = dsQry.Tables[0].Rows[0]["buyo_tall_fkey"].ToString();
            myCondicao_Pagamento = null;

            Sufixo = dsQry.Tables[0].Rows[0]["buyo_sufixo"].ToString();

            myBuyo_carr_fkey = dsQry.Tables[0].Rows[0]["buyo_carr_fkey"].ToString();
            myTransportadora = null;

            switch (dsQry.Tables[0].Rows[0]["buyo_tran"].ToString())
            {
                case "0":
                    Tipo_Frete = eTipo_Frete.CIF;
                    break;
                case "1":
                    Tipo_Frete = eTipo_Frete.FOB;
                    break;
                case "2":
                    Tipo_Frete = eTipo_Frete.Outro;
                    break;
                default:
                    Tipo_Frete = eTipo_Frete.Outro;
                    break;
            }

            myBuyo_Impo_Mone_Fkey = dsQry.Tables[0].Rows[0]["buyo_impo_mone_fkey"].ToString();
            myMoeda = null;

            myBuyo_Cafl_Fkey = dsQry.Tables[0].Rows[0]["buyo_cafl_fkey"].ToString();
            myConta_Fluxo_Caixa = null;

            myBuyo_Moty_Pkey = dsQry.Tables[0].Rows[0]["buyo_moty_fkey"].ToString();
            myTipo_Movimento = null;

            Referencia = dsQry.Tables[0].Rows[0]["buyo_jo31"].ToString();

            #region Importação
            #region Dados de Importação
            // Import details are reset to a fresh object here and filled from the import columns.
            myDados_Importacao = new clsPedido_Compra_Dados_Importacao();
            // Import text comes straight from the columns, so a NULL column becomes an empty
            // string through ToString.
            myDados_Importacao.Agente_Carga = dsQry.Tables[0].Rows[0]["buyo_impo_agen"].ToString();
            myDados_Importacao.Telefone = dsQry.Tables[0].Rows[0]["buyo_impo_phon"].ToString();
            myDados_Importacao.FAX = dsQry.Tables[0].Rows[0]["buyo_impo_fax"].ToString();
            myDados_Importacao.EMail = dsQry.Tables[0].Rows[0]["buyo_impo_mail"].ToString();
            myDados_Importacao.Transportadora = dsQry.Tables[0].Rows[0]["buyo_impo_carr"].ToString();
            myDados_Importacao.Canal = dsQry.Tables[0].Rows[0]["buyo_impo_canal"].ToString();
            myDados_Importacao.Observacoes = dsQry.Tables[0].Rows[0]["buyo_impo_observacoes"].ToString();
            switch (dsQry.Tables[0].Rows[0]["buyo_impo_transporte"].ToString().Trim())
            {
                case "A":
                    myDados_Importacao.Tipo_Transporte = clsPedido_Compra_Dados_Importacao.eTipo_Transporte.Aereo;
                    break;
                case "M":
                    myDados_Importacao.Tipo_Transporte = clsPedido_Compra_Dados_Importacao.eTipo_Transporte.Martitimo;
                    break;
                default:
                    myDados_Importacao.Tipo_Transporte = clsPedido_Compra_Dados_Importacao.eTipo_Transporte.Nenhum;
                    break;
            }
            // NULL forecast dates are skipped, so the property keeps whatever value a new
            // clsPedido_Compra_Dados_Importacao starts with.
            if (!(dsQry.Tables[0].Rows[0]["buyo_impo_previsao_embarque"].Equals(DBNull.Value)))
                myDados_Importacao.Data_Previsao_Embarque = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["buyo_impo_previsao_embarque"]);
            if (!(dsQry.Tables[0].Rows[0]["buyo_impo_previsao_chegada"].Equals(DBNull.Value)))
                myDados_Importacao.Data_Previsao_Chegada = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["buyo_impo_previsao_chegada"]);
            #endregion
            #endregion
            #region Endereco de Entrega
            // A new address is built on each load with only text and names filled in; the city,
            // state and country objects get no ids.
            Endereco_Entrega = new clsEndereco(mySessao);
            Endereco_Entrega.Logradouro = dsQry.Tables[0].Rows[0]["buyo_deli_addr"].ToString();
            Endereco_Entrega.Numero = dsQry.Tables[0].Rows[0]["buyo_deli_numb"].ToString();
            Endereco_Entrega.Complemento = dsQry.Tables[0].Rows[0]["buyo_deli_comp"].ToString();
            Endereco_Entrega.CEP = dsQry.Tables[0].Rows[0]["buyo_deli_zip"].ToString();
            Endereco_Entrega.Bairro = dsQry.Tables[0].Rows[0]["buyo_deli_neib"].ToString();
            Endereco_Entrega.Cidade = new clsCidade(mySessao)
            {
                Nome = dsQry.Tables[0].Rows[0]["buyo_deli_city"].ToString(),
                Pais = new clsPais(mySessao)
                {
                    Nome = dsQry.Tables[0].Rows[0]["buyo_deli_coun"].ToString()
                },
                UF = new clsUF(mySessao)
                {
                    Sigla = dsQry.Tables[0].Rows[0]["buyo_deli_stat"].ToString()
                }
            };
            #endregion

            Tipo_Frete_Descricao = dsQry.Tables[0].Rows[0]["buyo_tran_desc"].ToString();

            // A NULL warehouse column loads as an empty key, which Salvar's Guid.Parse would then
            // reject.
            myBuyo_Almx_Pkey = dsQry.Tables[0].Rows[0]["buyo_almx_fkey"].ToString();
            myAlmoxarifado = null;

            Valor_Frete = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buyo_frete"]);
            Valor_Despesas_Acessorias = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buyo_desp_acess"]);
            Valor_Seguro = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buyo_seguro"]);
            Valor_Desconto = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buyo_desconto"]);

            myBuyo_Acpo_Fkey = dsQry.Tables[0].Rows[0]["buyo_acpo_fkey"].ToString();
            myCarteira_Titutlo = null;

            // A NULL buyo_inspecao reads as false instead of failing the conversion.
            Requer_Inspecao_Qualidade = (dsQry.Tables[0].Rows[0]["buyo_inspecao"] != DBNull.Value) && (Convert.ToBoolean(dsQry.Tables[0].Rows[0]["buyo_inspecao"]));
            // The creation date is converted directly, so load expects buyo_data_criacao to be
            // non-NULL.
            Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["buyo_data_criacao"]);

            myBuyo_cuse_fkey = dsQry.Tables[0].Rows[0]["buyo_cuse_fkey"].ToString();
            myUsuario_Criacao = null;

            myBuyo_site = dsQry.Tables[0].Rows[0]["buyo_site"].ToString();
            myFilial = null;

            // Plain int cast, so a stored value outside eAprovacao's members is kept as that
            // number.
            Aprovacao = (eAprovacao)Convert.ToInt32(dsQry.Tables[0].Rows[0]["buyo_aprovacao"]);
            // Reads the stored imported flag; Convert.ToBoolean needs a non-NULL buyo_impo.
            Importado = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["buyo_impo"]);

            #region Envio
            // A NULL confirmation date maps to DateTime.MinValue.
            if (!(dsQry.Tables[0].Rows[0]["buyo_confirmado_data"].Equals(DBNull.Value)))
                Confirmacao_Envio_Data = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["buyo_confirmado_data"]);
            else
                Confirmacao_Envio_Data = DateTime.MinValue;
            Confirmacao_Envio_Observacoes = dsQry.Tables[0].Rows[0]["buyo_confirmado_memo"].ToString();
            #endregion

            // The setter runs first because assigning null also clears the key. The key is
            // assigned on the next line, so the loaded value survives; swapping the two lines
            // would erase it.
            Tipo_Pedido_Compra = null;
            myBuyo_buypo_id = dsQry.Tables[0].Rows[0]["buyo_buypo_id"].ToString();

            // Same order as above: clear through the setter first, then set the key.
            Filial_Faturamento = null;
            myBuyo_filial_faturamento = dsQry.Tables[0].Rows[0]["buyo_filial_faturamento"].ToString();

            Frete_BC_IPI = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["buyo_frete_bc_ipi"]);

            // Here the cache field is cleared directly, so the order of these two lines does not
            // matter.
            myPedido_Venda = null;
            myBuyo_selo_fkey = dsQry.Tables[0].Rows[0]["buyo_selo_fkey"].ToString();

            // Load reads the rate even for orders without a currency, which Salvar stores as 0.
            Cotacao_Moeda = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buyo_impo_cotacao_moeda"]);

            // Model id is optional in the result: a missing column or a NULL leaves
            // Int32.MinValue, the value Salvar treats as unset.
            Modelo_ID = dsQry.Tables[0].Columns.Contains("buyo_pcmo_id") && dsQry.Tables[0].Rows[0]["buyo_pcmo_id"] != DBNull.Value ? Convert.ToInt32(dsQry.Tables[0].Rows[0]["buyo_pcmo_id"]) : Int32.MinValue;
        }

        /// <summary>
        /// Replaces the list with the stored rows for Pkey. Each cost center is loaded through its
        /// own Carregar on myConexao, so a split with n rows takes n+1 procedure calls.
        /// </summary>
        private void _Carregar_Centros_Custos()
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsPedido_Compra_Carregar_Centros_Custos");
            objSP.Adicionar_Parametro("@borc_buyo_fkey", SqlDbType.Char, Pkey);
            myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            myCentros_Custo_Rateio = new List<clsCentro_Custo_Receita_Rateio>();
            foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                // The percentage is read as stored; nothing here checks that the entries add up to
                // any total.
                clsCentro_Custo_Receita_Rateio itm = new clsCentro_Custo_Receita_Rateio();
                itm.Centro_Custo_Receita = new clsCentro_Custo_Receita(mySessao, myConexao);
                itm.Centro_Custo_Receita.ID = dr["borc_acco_fkey"].ToString();
                itm.Centro_Custo_Receita.Carregar();
                itm.Percentual_Rateio = Convert.ToDecimal(dr["borc_percent"]);
                myCentros_Custo_Rateio.Add(itm);
            }
        }

        /// <summary>
        /// Builds the item list from the keys returned for Pkey and loads each item through its own
        /// Carregar on myConexao. Unlike the related-record properties, it does not check whether
        /// the connection is open.
        /// </summary>
        private void _Carregar_Itens()
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsPedido_Compra_Carregar_Itens");
            objSP.Adicionar_Parametro("@buoi_buyo_fkey", SqlDbType.Char, Pkey);
            myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            myItens = new List<clsPedido_Compra_Item>();
            foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                clsPedido_Compra_Item itm = new clsPedido_Compra_Item(mySessao, myConexao);
                itm.Pkey = dr["buoi_pkey"].ToString();
                itm.Carregar();
                myItens.Add(itm);
            }
        }
        #endregion


        #region Métodos Estáticos

        /// <summary>
        /// Delegates to the static overload with this order's connection and branch. It checks the
        /// cached myFilial, not the Filial property, so after Carregar the branch must have been
        /// read through Filial or assigned before this call, or it throws.
        /// </summary>
        public string Pegar_Proximo_Numero()
        {
            if (myFilial == null) throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Filial"));

            return Pegar_Proximo_Numero(myConexao, myFilial);
        }

        /// <summary>
        /// Returns the Proximo_Numero column of the first returned row as text. An empty result
        /// throws when Rows[0] is read.
        /// </summary>
        public static string Pegar_Proximo_Numero(CALTARIX.ConexaoSqlClient objConexao, clsFilial objFilial)
        {

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsPedido_Compra_Pegar_Proximo_Numero");
            objSP.Adicionar_Parametro("@buyo_site", SqlDbType.Char, objFilial.ID);

            objConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            return objSP.Retorno_DataSet.Tables[0].Rows[0]["Proximo_Numero"].ToString();
        }

        /// <summary>
        /// Looks up the approval state by key, sending a NULL id, and returns Desconhecido when no
        /// row matches.
        /// </summary>
        public static clsPedido_Compra.eAprovacao Pegar_Situacao_Aprovacao(CALTARIX.ConexaoSqlClient objConexao, string sPkey)
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsPedido_Compra_Pegar_Situacao_Aprovacao");
            objSP.Adicionar_Parametro("@buyo_pkey", SqlDbType.Char, sPkey);
            objSP.Adicionar_Parametro("@buyo_id", SqlDbType.Int, DBNull.Value);
            objConexao.Carregar_Stored_Procedure(objSP);

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                return (eAprovacao)Convert.ToInt32(objSP.Retorno_DataSet.Tables[0].Rows[0]["buyo_aprovacao"]);
            }
            return eAprovacao.Desconhecido;
        }

        /// <summary>
        /// Same lookup by numeric id, sending a NULL key.
        /// </summary>
        public static clsPedido_Compra.eAprovacao Pegar_Situacao_Aprovacao(CALTARIX.ConexaoSqlClient objConexao, int iID)
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsPedido_Compra_Pegar_Situacao_Aprovacao");
            objSP.Adicionar_Parametro("@buyo_pkey", SqlDbType.Char, DBNull.Value);
            objSP.Adicionar_Parametro("@buyo_id", SqlDbType.Int, iID);
            objConexao.Carregar_Stored_Procedure(objSP);

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                return (eAprovacao)Convert.ToInt32(objSP.Retorno_DataSet.Tables[0].Rows[0]["buyo_aprovacao"]);
            }
            return eAprovacao.Desconhecido;
        }

        /// <summary>
        /// Needs a non-blank Pkey, and refreshes the Importado property from the database before
        /// returning it.
        /// </summary>
        public bool Eh_Pedido_Importado()
        {
            if (string.IsNullOrWhiteSpace(Pkey)) throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

            Importado = Eh_Pedido_Importado(myConexao, Pkey);
            return Importado;
        }

        /// <summary>
        /// True only when a row exists and its buyo_impo is true; no row gives false.
        /// </summary>
        public static bool Eh_Pedido_Importado(CALTARIX.ConexaoSqlClient objConexao, string sID)
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsPedido_Compra_Eh_Pedido_Importado");
            objSP.Adicionar_Parametro("@buyo_pkey", SqlDbType.Char, sID);
            objConexao.Carregar_Stored_Procedure(objSP);

            return ((objSP.Retorno_DataSet.Tables[0].Rows.Count > 0) && (Convert.ToBoolean(objSP.Retorno_DataSet.Tables[0].Rows[0]["buyo_impo"])));
        }

        /// <summary>
        /// Returns one string per returned row, in the procedure's order, keeping duplicates and
        /// empty values as they come.
        /// </summary>
        public static List<string> Pegar_Sufixos(CALTARIX.ConexaoSqlClient objConexao)
        {
            List<string> retorno = new List<string>();
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsPedido_Compra_Pegar_Sufixos");
            objConexao.Carregar_Stored_Procedure(objSP);

            foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                retorno.Add(dr["buyo_sufixo"].ToString());
            }

            return retorno;
        }
        #endregion

    }
}
