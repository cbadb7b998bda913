/*
 * Maps a purchase order row of the Buy_Order table to an object that is loaded, saved and queried
 * through stored procedures on a shared connection. Carregar fetches the row by numeric ID or by
 * key, copies its columns into properties and foreign-key fields, then loads the cost-centre
 * split. Related records such as supplier, buyer or branch are held as keys and built by lazy
 * getters on first read. Salvar chooses insert or update by whether Pkey is empty, sends every
 * field and key, then rewrites the cost-centre split in the same transaction. Items load on the
 * first read of Itens, and static helpers query the next number, approval state, import flag and
 * suffixes without an instance.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Persisted purchase order with two identities: Pkey, the key text returned by the insert
    /// procedure, and ID, the numeric buyo_id read back after insert. An empty Pkey marks an
    /// unsaved order for Salvar, and a negative ID makes Carregar look up by Pkey instead.
    /// </summary>
    [CALTARIX_TabelaMetadado("Buy_Order", "buyo_id")]
    public class clsPedido_Compra : ClasseBaseV2<clsPedido_Compra>
    {
        /// <summary>
        /// Approval state stored as an integer in buyo_aprovacao and cast straight to this enum on
        /// load. Desconhecido is produced only by Pegar_Situacao_Aprovacao when no row matches.
        /// </summary>
        public enum eAprovacao
        {
            Desconhecido = -1,
            Rejeitado = 0,
            Aprovado = 1,
            Pendente = 2
        }

        /// <summary>
        /// Freight type. Salvar writes CIF as 0, FOB as 1 and Outro as 2 into buyo_tran, and load
        /// reads the same codes back, sending any unknown code to Outro.
        /// </summary>
        public enum eTipo_Frete { CIF, FOB, Outro };

        /// <summary>
        /// Null until Itens is first read, and set back to null by every load so the next read
        /// fetches the items of the newly loaded order.
        /// </summary>
        private List<clsPedido_Compra_Item> myItens;
        /// <summary>
        /// On the first read this runs one query for the item keys and one Carregar per item. Later
        /// reads return the same list, including any changes made to it. Reading it on an order
        /// with an empty Pkey sends an empty key to the item procedure.
        /// </summary>
        public List<clsPedido_Compra_Item> Itens { get { if (myItens == null) { _Carregar_Itens(); } return myItens; } }

        /// <summary>
        /// Replacing the list replaces what Salvar writes. The stored split is deleted and rebuilt
        /// from this list on every save, so an empty list removes all stored rows.
        /// </summary>
        public List<clsCentro_Custo_Receita_Rateio> Centros_Custo_Rateio { get => myCentros_Custo_Rateio; set => myCentros_Custo_Rateio = value; }

        #region Propriedades

        /// <summary>
        /// int.MinValue marks that there is no numeric ID. Carregar treats any negative value as
        /// absent and then looks up by Pkey.
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        /// <summary>
        /// Empty or whitespace means the order has not been inserted. Salvar inserts in that case
        /// and updates otherwise.
        /// </summary>
        [CALTARIX_CampometaDado("buyo_pkey")]
        public string Pkey { get; set; } = string.Empty;

        /// <summary>
        /// Supplier key read from buyo_dist_fkey and written by Salvar. This key is the value that
        /// gets saved; the object below is only a cache built from it.
        /// </summary>
        private string myBuyo_dist_fkey = string.Empty;
        private clsFornecedor myFornecedor = null;
        /// <summary>
        /// Lazy getter pattern shared by the related-record properties. When no object is cached
        /// and the key is not empty, the getter builds one, sets its key and calls Carregar. If the
        /// order's connection is open, the object reuses it; otherwise the object is given the
        /// connection string and gets its own connection. The result is cached until a load or the
        /// setter replaces it, and an empty key returns null. The setter copies the object's ID
        /// into the key, or clears the key when given null, so Salvar saves whichever supplier was
        /// assigned last.
        /// </summary>
        public clsFornecedor Fornecedor
        {
            get
            {
                if (myFornecedor == null && myBuyo_dist_fkey != string.Empty)
                {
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
                        // Only the connection the related object opened from the string is closed
                        // here; the order's own connection is never closed by a getter.
                        myFornecedor.Conexao.Fechar();
                    }
                }
                return myFornecedor;
            }
            set { myFornecedor = value; if (value != null) { myBuyo_dist_fkey = myFornecedor.ID; } else { myBuyo_dist_fkey = string.Empty; } }
        }

        private string myBuyo_empl_fkey = string.Empty;
        private clsComprador myComprador = null;
        /// <summary>
        /// Same lazy pattern as Fornecedor, keyed by the buyer key.
        /// </summary>
        public clsComprador Comprador
        {
            get
            {
                if (myComprador == null && myBuyo_empl_fkey != string.Empty)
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
            set { myComprador = value; if (value != null) { myBuyo_empl_fkey = myComprador.ID; } else { myBuyo_empl_fkey = string.Empty; } }
        }

        /// <summary>
        /// Free text saved as buyo_tran_desc alongside the Tipo_Frete code.
        /// </summary>
        public string Tipo_Frete_Descricao { get; set; } = string.Empty;

        /// <summary>
        /// Must be set before Salvar, which throws when it is null. Salvar also reads its Cidade
        /// and that city's UF and Pais, so all three must be set. Load builds a new address whose
        /// city, state and country hold only the saved names and abbreviation.
        /// </summary>
        public clsEndereco Endereco_Entrega { get; set; } = null;

        
        /// <summary>
        /// Saved and loaded through column buyo_jo31.
        /// </summary>
        public string Referencia { get; set; } = string.Empty;

        /// <summary>
        /// Defaults to CIF, so a new order saves freight code 0 unless this is changed.
        /// </summary>
        public clsPedido_Compra.eTipo_Frete Tipo_Frete { get; set; } = clsPedido_Compra.eTipo_Frete.CIF;

        private string myBuyo_tall_fkey = string.Empty;
        private clsCondicao_Pagamento myCondicao_Pagamento = null;
        /// <summary>
        /// Same lazy pattern as Fornecedor, keyed by the payment terms key.
        /// </summary>
        public clsCondicao_Pagamento Condicao_Pagamento
        {
            get
            {
                if (myCondicao_Pagamento == null && myBuyo_tall_fkey != string.Empty)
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
            set { myCondicao_Pagamento = value; if (value != null) { myBuyo_tall_fkey = myCondicao_Pagamento.ID; } else { myBuyo_tall_fkey = string.Empty; } }
        }

        /// <summary>
        /// Saved as buyo_sufixo. Pegar_Sufixos lists the values stored in that column.
        /// </summary>
        public string Sufixo { get; set; } = string.Empty;

        private string myBuyo_carr_fkey = string.Empty;
        private clsTransportadora myTransportadora = null;
        /// <summary>
        /// Same lazy pattern as Fornecedor, keyed by the carrier key.
        /// </summary>
        public clsTransportadora Transportadora
        {
            get
            {
                if (myTransportadora == null && myBuyo_carr_fkey != string.Empty)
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
            set { myTransportadora = value; if (value != null) { myBuyo_carr_fkey = myTransportadora.ID; } else { myBuyo_carr_fkey = string.Empty; } }
        }

        public string Observacoes { get; set; } = string.Empty;

        /// <summary>
        /// Currency key. Whether it is empty decides the import flag Salvar writes. A non-empty key
        /// saves the order as imported with this currency and Cotacao_Moeda. An empty key saves it
        /// as not imported, with a null currency and a rate of 0.
        /// </summary>
        private string myBuyo_Impo_Mone_Fkey = string.Empty;
        private clsMoeda myMoeda = null;
        /// <summary>
        /// Lazy like Fornecedor, but the related object is keyed by its Pkey rather than its ID,
        /// and the setter copies that Pkey.
        /// </summary>
        public clsMoeda Moeda
        {
            get
            {
                if (myMoeda == null && myBuyo_Impo_Mone_Fkey != string.Empty)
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
            set { myMoeda = value; if (value != null) { myBuyo_Impo_Mone_Fkey = myMoeda.Pkey; } else { myBuyo_Impo_Mone_Fkey = string.Empty; } }
        }

        /// <summary>
        /// Cash-flow account key. Salvar sends it as VarChar, while the other keys go as Char.
        /// </summary>
        private string myBuyo_Cafl_Fkey = string.Empty;
        private clsConta_Fluxo_Caixa myConta_Fluxo_Caixa = null;
        /// <summary>
        /// Same lazy pattern as Fornecedor, keyed by the cash-flow account key.
        /// </summary>
        public clsConta_Fluxo_Caixa Conta_Fluxo_Caixa
        {
            get
            {
                if (myConta_Fluxo_Caixa == null && myBuyo_Cafl_Fkey != string.Empty)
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
            set { myConta_Fluxo_Caixa = value; if (value != null) { myBuyo_Cafl_Fkey = myConta_Fluxo_Caixa.ID; } else { myBuyo_Cafl_Fkey = string.Empty; } }
        }

        private string myBuyo_Moty_Pkey = string.Empty;
        private clsTipo_Movimento myTipo_Movimento = null;
        /// <summary>
        /// Lazy like Fornecedor, keyed and copied by Pkey.
        /// </summary>
        public clsTipo_Movimento Tipo_Movimento
        {
            get
            {
                if (myTipo_Movimento == null && myBuyo_Moty_Pkey != string.Empty)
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
            set { myTipo_Movimento = value; if (value != null) { myBuyo_Moty_Pkey = myTipo_Movimento.Pkey; } else { myBuyo_Moty_Pkey = string.Empty; } }
        }

        /// <summary>
        /// Starts as a new object filled by Inicializar_Dados_Importacao, and each load replaces it
        /// with a new object built from the import columns. Salvar throws if this has been set to
        /// null.
        /// </summary>
        private clsPedido_Compra_Dados_Importacao myDados_Importacao = new clsPedido_Compra_Dados_Importacao();
        public clsPedido_Compra_Dados_Importacao Dados_Importacao { get => myDados_Importacao; set => myDados_Importacao = value; }

        /// <summary>
        /// Warehouse key. Salvar parses it with Guid.Parse, so it must hold GUID text before
        /// saving. An empty key makes Guid.Parse throw FormatException before the transaction
        /// begins.
        /// </summary>
        private string myBuyo_Almx_Pkey = string.Empty;
        private clsAlmoxarifado myAlmoxarifado = null;
        /// <summary>
        /// Lazy like Fornecedor, keyed and copied by Pkey.
        /// </summary>
        public clsAlmoxarifado Almoxarifado
        {
            get
            {
                if (myAlmoxarifado == null && myBuyo_Almx_Pkey != string.Empty)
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
            set { myAlmoxarifado = value; if (value != null) { myBuyo_Almx_Pkey = myAlmoxarifado.Pkey; } else { myBuyo_Almx_Pkey = string.Empty; } }
        }

        /// <summary>
        /// These four charge amounts default to zero and are saved and loaded as they are. Nothing
        /// here adds them into Valor_Total.
        /// </summary>
        private decimal myValor_Seguro = default(decimal);
        public decimal Valor_Seguro { get => myValor_Seguro; set => myValor_Seguro = value; }

        private decimal myValor_Despesas_Acessorias = default(decimal);
        public decimal Valor_Despesas_Acessorias { get => myValor_Despesas_Acessorias; set => myValor_Despesas_Acessorias = value; }

        private decimal myValor_Frete = default(decimal);
        public decimal Valor_Frete { get => myValor_Frete; set => myValor_Frete = value; }

        private decimal myValor_Desconto = default(decimal);
        public decimal Valor_Desconto { get => myValor_Desconto; set => myValor_Desconto = value; }

        /// <summary>
        /// Set only by a load from buyo_impo and by the instance Eh_Pedido_Importado. Salvar does
        /// not read it; it derives the flag from the currency key instead.
        /// </summary>
        public bool Importado { get; private set; } = false;

        /// <summary>
        /// Key of the related title portfolio. Salvar sends null when it is empty or whitespace.
        /// </summary>
        private string myBuyo_Acpo_Fkey = string.Empty;
        private clsCarteira_Titulo myCarteira_Titutlo = null;
        /// <summary>
        /// Same lazy pattern as Fornecedor, keyed by the title portfolio key.
        /// </summary>
        public clsCarteira_Titulo Carteira_Titutlo
        {
            get
            {
                if (myCarteira_Titutlo == null && myBuyo_Acpo_Fkey != string.Empty)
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
            set { myCarteira_Titutlo = value; if (value != null) { myBuyo_Acpo_Fkey = myCarteira_Titutlo.ID; } else { myBuyo_Acpo_Fkey = string.Empty; } }
        }

        public DateTime Data_Emissao { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Creator key, filled only by load. On insert Salvar sends myUsuario.ID rather than this
        /// key, and on update it sends no creator.
        /// </summary>
        private string myBuyo_cuse_fkey = string.Empty;
        private clsUsuario myUsuario_Criacao = null;
        /// <summary>
        /// Lazy like Fornecedor, but clsUsuario is built without the session argument.
        /// </summary>
        public clsUsuario Usuario_Criacao
        {
            get
            {
                if (myUsuario_Criacao == null && myBuyo_cuse_fkey != string.Empty)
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
            set { myUsuario_Criacao = value; if (value != null) { myBuyo_cuse_fkey = myUsuario_Criacao.ID; } else { myBuyo_cuse_fkey = string.Empty; } }
        }
        /// <summary>
        /// Filled only by load from buyo_data_criacao; Salvar never sends it.
        /// </summary>
        public DateTime Data_Criacao { get; private set; }

        private string myBuyo_site = string.Empty;
        private clsFilial myFilial = null;
        /// <summary>
        /// Lazy like Fornecedor. Reading it caches myFilial, which the instance
        /// Pegar_Proximo_Numero requires.
        /// </summary>
        public clsFilial Filial
        {
            get
            {
                if (myFilial == null && myBuyo_site != string.Empty)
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
            set { myFilial = value; if (value != null) { myBuyo_site = myFilial.ID; } else { myBuyo_site = string.Empty; } }
        }

        /// <summary>
        /// Cost-centre split. Each load replaces it with a new list, and each save writes it in
        /// full.
        /// </summary>
        private List<clsCentro_Custo_Receita_Rateio> myCentros_Custo_Rateio = new List<clsCentro_Custo_Receita_Rateio>();

        /// <summary>
        /// Pendente until a load sets it from buyo_aprovacao; Salvar never sends it.
        /// </summary>
        public clsPedido_Compra.eAprovacao Aprovacao { get; private set; } = clsPedido_Compra.eAprovacao.Pendente;

        public bool Requer_Inspecao_Qualidade { get; set; } = false;

        /// <summary>
        /// MinValue marks that there is no confirmation date. Load sets this from
        /// buyo_confirmado_data, or back to MinValue when that column is null. Salvar sends neither
        /// confirmation field.
        /// </summary>
        public DateTime Confirmacao_Envio_Data { get; set; } = DateTime.MinValue;

        public string Confirmacao_Envio_Observacoes { get; set; } = string.Empty;

        public string Contato { get; set; } = string.Empty;

        /// <summary>
        /// Saved and loaded as given; nothing here computes it from the items or the charges.
        /// </summary>
        private decimal myValor_Total = default(decimal);
        public decimal Valor_Total { get => myValor_Total; set => myValor_Total = value; }

        /// <summary>
        /// Document number, sent only on insert and trimmed on load. Pegar_Proximo_Numero can
        /// supply the next value for a branch.
        /// </summary>
        public string Numero { get; set; } = string.Empty;

        /// <summary>
        /// Order type key, held as text but sent as an Int parameter. Null is sent when the key is
        /// empty or whitespace.
        /// </summary>
        private string myBuyo_buypo_id = string.Empty;
        private clsTipo_Pedido_Compra myTipo_Pedido_Compra = null;
        /// <summary>
        /// Lazy like Fornecedor, except that a whitespace-only key also counts as absent here.
        /// </summary>
        public clsTipo_Pedido_Compra Tipo_Pedido_Compra
        {
            get
            {
                if (myTipo_Pedido_Compra == null && !myBuyo_buypo_id.IsNullOrWhiteSpace())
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
            set { myTipo_Pedido_Compra = value; if (value != null) { myBuyo_buypo_id = myTipo_Pedido_Compra.ID; } else { myBuyo_buypo_id = string.Empty; } }
        }

        /// <summary>
        /// Billing branch key. Null is sent when it is empty or whitespace.
        /// </summary>
        private string myBuyo_filial_faturamento = string.Empty;
        private clsFilial myFilial_Faturamento = null;
        /// <summary>
        /// Same lazy pattern as Fornecedor, using a second clsFilial cache separate from Filial.
        /// </summary>
        public clsFilial Filial_Faturamento
        {
            get
            {
                if (myFilial_Faturamento == null && myBuyo_filial_faturamento != string.Empty)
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
            set { myFilial_Faturamento = value; if (value != null) { myBuyo_filial_faturamento = myFilial_Faturamento.ID; } else { myBuyo_filial_faturamento = string.Empty; } }
        }

        /// <summary>
        /// Saved as the bit buyo_frete_bc_ipi and read back with Convert.ToBoolean.
        /// </summary>
        public bool Frete_BC_IPI { get; set; } = false;

        /// <summary>
        /// Linked sales order key. When it is not blank, Salvar parses it with Guid.Parse, so a key
        /// that is set must be GUID text. A blank key sends null.
        /// </summary>
        private string myBuyo_selo_fkey = string.Empty;

        /// <summary>
        /// Read-only view of the stored key, available without loading the sales order.
        /// </summary>
        public string Pedido_Venda_Pkey { get => myBuyo_selo_fkey; }

        private clsPedido_Venda myPedido_Venda = null;
        /// <summary>
        /// Lazy like Fornecedor, keyed and copied by Pkey, with a whitespace-only key treated as
        /// absent.
        /// </summary>
        public clsPedido_Venda Pedido_Venda_Vinculado
        {
            get
            {
                if(myPedido_Venda == null && !myBuyo_selo_fkey.IsNullOrWhiteSpace())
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
            set { myPedido_Venda = value; if (value != null) { myBuyo_selo_fkey = myPedido_Venda.Pkey; } else { myBuyo_selo_fkey = string.Empty; } }
        }

        /// <summary>
        /// Exchange rate, sent only when a currency key is set. Otherwise 0 is saved whatever this
        /// holds.
        /// </summary>
        private decimal myCotacao_Moeda = default(decimal);
        public decimal Cotacao_Moeda { get => myCotacao_Moeda; set => myCotacao_Moeda = value; }
        #endregion Propriedades

        #region Construtores
        /// <summary>
        /// Each constructor hands its session (alone, with a connection string, or with a
        /// connection) to the base, then sets the import details to their empty state.
        /// </summary>
        public clsPedido_Compra(clsSessao objSessao) : base(objSessao)
        {
            Inicializar_Dados_Importacao();
        }

        public clsPedido_Compra(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
            Inicializar_Dados_Importacao();
        }

        public clsPedido_Compra(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
            Inicializar_Dados_Importacao();
        }

        /// <summary>
        /// Sets every text field of the import details to empty and the transport type to Nenhum,
        /// which Salvar saves as an empty code.
        /// </summary>
        private void Inicializar_Dados_Importacao()
        {
            myDados_Importacao.Agente_Carga = string.Empty;
            myDados_Importacao.Canal = string.Empty;
            myDados_Importacao.EMail = string.Empty;
            myDados_Importacao.FAX = string.Empty;
            myDados_Importacao.Observacoes = string.Empty;
            myDados_Importacao.Telefone = string.Empty;
            myDados_Importacao.Tipo_Transporte = clsPedido_Compra_Dados_Importacao.eTipo_Transporte.Nenhum;
            myDados_Importacao.Transportadora = string.Empty;
        }
        #endregion Construtores
        
        #region Rotinas
        /// <summary>
        /// Checks the two required parts, builds the insert or update procedure call with every
        /// field, then runs it together with the cost-centre split inside one transaction. On
        /// insert it stores the returned key and looks up the numeric ID. Parameters are built
        /// before the try block, so an error while building them surfaces before anything runs and
        /// is not passed through Erros.Traduzir_Erro.
        /// </summary>
        public void Salvar()
        {
            if (myDados_Importacao == null)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Dados_Importacao"));
            }

            if(Endereco_Entrega == null)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Endereco_Entrega"));
            }

            Stored_Procedure objQry;
            // An empty Pkey selects the insert procedure, which returns the new key through
            // @chave, declared as 15 characters.
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                objQry = new Stored_Procedure("sp_clsPedido_Compra_Salvar_Inserir");
                objQry.Adicionar_Parametro_Retorno("@chave", SqlDbType.Char, 15);
                // These parameters read the stored keys, not the lazy properties, so an object that
                // was only loaded by key is not fetched here.
                objQry.Adicionar_Parametro("@buyo_site", SqlDbType.Char, myBuyo_site, false);
                objQry.Adicionar_Parametro("@buyo_docu_numb", SqlDbType.VarChar, Numero, false);
                objQry.Adicionar_Parametro("@buyo_cuse_fkey", SqlDbType.Char, myUsuario.ID, false);
            }
            else
            {
                // Update identifies the row by Pkey only. Branch, number and creator are not sent,
                // so they keep their stored values.
                objQry = new Stored_Procedure("sp_clsPedido_Compra_Salvar_Atualizar");
                objQry.Adicionar_Parametro("@buyo_pkey", SqlDbType.Char, Pkey, false);
            }

            // Supplier, buyer, carrier, payment terms, cash-flow account and movement type are
            // also read from their stored keys, which Carregar fills and the setters update.
            objQry.Adicionar_Parametro("@buyo_dist_fkey", SqlDbType.Char, myBuyo_dist_fkey, false);
            objQry.Adicionar_Parametro("@buyo_buye_empl_fkey", SqlDbType.Char, myBuyo_empl_fkey, false);
            objQry.Adicionar_Parametro("@buyo_regi_date", SqlDbType.DateTime, Data_Emissao, false);
            objQry.Adicionar_Parametro("@buyo_cont_name", SqlDbType.VarChar, Contato, false);
            objQry.Adicionar_Parametro("@buyo_tota_valu", SqlDbType.Decimal, Valor_Total, false);
            objQry.Adicionar_Parametro("@buyo_memo", SqlDbType.VarChar, Observacoes, false);
            objQry.Adicionar_Parametro("@buyo_jo31", SqlDbType.VarChar, Referencia, false);
            objQry.Adicionar_Parametro("@buyo_carr_fkey", SqlDbType.Char, myBuyo_carr_fkey, false);
            // These codes match the ones load reads back: CIF 0, FOB 1, any other value 2.
            if (Tipo_Frete == eTipo_Frete.CIF)
                objQry.Adicionar_Parametro("@buyo_tran", SqlDbType.TinyInt, 0, false);
            else if (Tipo_Frete == eTipo_Frete.FOB)
                objQry.Adicionar_Parametro("@buyo_tran", SqlDbType.TinyInt, 1, false);
            else
                objQry.Adicionar_Parametro("@buyo_tran", SqlDbType.TinyInt, 2, false);
            objQry.Adicionar_Parametro("@buyo_tall_fkey", SqlDbType.Char, myBuyo_tall_fkey, false);

            // A non-blank currency key marks the order as imported. With a key set and a rate of
            // 5.2, this sends true, the key and 5.2. With the key empty, it sends false, null and
            // 0, whatever Cotacao_Moeda holds.
            if(!myBuyo_Impo_Mone_Fkey.IsNullOrWhiteSpace())
            {
                objQry.Adicionar_Parametro("@buyo_impo", SqlDbType.Bit, true, false);
                objQry.Adicionar_Parametro("@buyo_impo_mone_fkey", SqlDbType.Char, myBuyo_Impo_Mone_Fkey, false);
                objQry.Adicionar_Parametro("@buyo_impo_cotacao_moeda", SqlDbType.Decimal, Cotacao_Moeda, false);
            }
            else
            {
                objQry.Adicionar_Parametro("@buyo_impo", SqlDbType.Bit, false, false);
                objQry.Adicionar_Parametro("@buyo_impo_mone_fkey", SqlDbType.Char, DBNull.Value, false);
                objQry.Adicionar_Parametro("@buyo_impo_cotacao_moeda", SqlDbType.Decimal, 0, false);
            }
            objQry.Adicionar_Parametro("@buyo_impo_agen", SqlDbType.VarChar, myDados_Importacao.Agente_Carga, false);
            objQry.Adicionar_Parametro("@buyo_impo_phon", SqlDbType.VarChar, myDados_Importacao.Telefone, false);
            objQry.Adicionar_Parametro("@buyo_impo_fax", SqlDbType.VarChar, myDados_Importacao.FAX, false);
            objQry.Adicionar_Parametro("@buyo_impo_mail", SqlDbType.VarChar, myDados_Importacao.EMail, false);
            objQry.Adicionar_Parametro("@buyo_impo_carr", SqlDbType.VarChar, myDados_Importacao.Transportadora, false);
            objQry.Adicionar_Parametro("@buyo_cafl_fkey", SqlDbType.VarChar, myBuyo_Cafl_Fkey, false);
            objQry.Adicionar_Parametro("@buyo_moty_fkey", SqlDbType.Char, myBuyo_Moty_Pkey, false);
            objQry.Adicionar_Parametro("@buyo_deli_addr", SqlDbType.VarChar, Endereco_Entrega.Logradouro, false);
            objQry.Adicionar_Parametro("@buyo_deli_numb", SqlDbType.VarChar, Endereco_Entrega.Numero, false);
            objQry.Adicionar_Parametro("@buyo_deli_comp", SqlDbType.VarChar, Endereco_Entrega.Complemento, false);
            objQry.Adicionar_Parametro("@buyo_deli_zip", SqlDbType.VarChar, Endereco_Entrega.CEP, false);
            objQry.Adicionar_Parametro("@buyo_deli_neib", SqlDbType.VarChar, Endereco_Entrega.Bairro, false);
            // These three reads need Cidade, its UF and its Pais to be set on the address.
            objQry.Adicionar_Parametro("@buyo_deli_city", SqlDbType.VarChar, Endereco_Entrega.Cidade.Nome, false);
            objQry.Adicionar_Parametro("@buyo_deli_stat", SqlDbType.VarChar, Endereco_Entrega.Cidade.UF.Sigla, false);
            objQry.Adicionar_Parametro("@buyo_deli_coun", SqlDbType.VarChar, Endereco_Entrega.Cidade.Pais.Nome, false);
            objQry.Adicionar_Parametro("@buyo_tran_desc", SqlDbType.VarChar, Tipo_Frete_Descricao, false);
            objQry.Adicionar_Parametro("@buyo_sufixo", SqlDbType.VarChar, Sufixo, false);
            // Guid.Parse turns the warehouse key text into a GUID for the UniqueIdentifier
            // parameter.
            objQry.Adicionar_Parametro("@buyo_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myBuyo_Almx_Pkey), false);
            objQry.Adicionar_Parametro("@buyo_frete", SqlDbType.Decimal, Valor_Frete, false);
            objQry.Adicionar_Parametro("@buyo_desp_acess", SqlDbType.Decimal, Valor_Despesas_Acessorias, false);
            objQry.Adicionar_Parametro("@buyo_seguro", SqlDbType.Decimal, Valor_Seguro, false);
            objQry.Adicionar_Parametro("@buyo_desconto", SqlDbType.Decimal, Valor_Desconto, false);
            // Nenhum sends an empty code, Aereo sends A and Martitimo sends M, which are the codes
            // load recognises when mapping back.
            if (myDados_Importacao.Tipo_Transporte == clsPedido_Compra_Dados_Importacao.eTipo_Transporte.Nenhum)
                objQry.Adicionar_Parametro("@buyo_impo_transporte", SqlDbType.Char, string.Empty, false);
            else if (myDados_Importacao.Tipo_Transporte == clsPedido_Compra_Dados_Importacao.eTipo_Transporte.Aereo)
                objQry.Adicionar_Parametro("@buyo_impo_transporte", SqlDbType.Char, "A", false);
            else if (myDados_Importacao.Tipo_Transporte == clsPedido_Compra_Dados_Importacao.eTipo_Transporte.Martitimo)
                objQry.Adicionar_Parametro("@buyo_impo_transporte", SqlDbType.Char, "M", false);
            objQry.Adicionar_Parametro("@buyo_impo_canal", SqlDbType.VarChar, myDados_Importacao.Canal, false);
            // DateTime.MinValue marks an unset forecast date, which is saved as null. The arrival
            // date below follows the same rule.
            if (myDados_Importacao.Data_Previsao_Embarque == DateTime.MinValue)
                objQry.Adicionar_Parametro("@buyo_impo_previsao_embarque", SqlDbType.DateTime, DBNull.Value, false);
            else
                objQry.Adicionar_Parametro("@buyo_impo_previsao_embarque", SqlDbType.DateTime, myDados_Importacao.Data_Previsao_Embarque, false);
            if (myDados_Importacao.Data_Previsao_Chegada == DateTime.MinValue)
                objQry.Adicionar_Parametro("@buyo_impo_previsao_chegada", SqlDbType.DateTime, DBNull.Value, false);
            else
                objQry.Adicionar_Parametro("@buyo_impo_previsao_chegada", SqlDbType.DateTime, myDados_Importacao.Data_Previsao_Chegada, false);
            objQry.Adicionar_Parametro("@buyo_impo_observacoes", SqlDbType.VarChar, myDados_Importacao.Observacoes, false);
            // Blank keys for the title portfolio, order type, billing branch and sales order are
            // all saved as null rather than as empty text.
            if (!myBuyo_Acpo_Fkey.IsNullOrWhiteSpace())
                objQry.Adicionar_Parametro("@buyo_acpo_fkey", SqlDbType.Char, myBuyo_Acpo_Fkey, false);
            else
                objQry.Adicionar_Parametro("@buyo_acpo_fkey", SqlDbType.Char, DBNull.Value, false);
            objQry.Adicionar_Parametro("@buyo_inspecao", SqlDbType.Bit, Requer_Inspecao_Qualidade, false);
            if (!myBuyo_buypo_id.IsNullOrWhiteSpace())
                objQry.Adicionar_Parametro("@buyo_buypo_id", SqlDbType.Int, myBuyo_buypo_id, false);
            else
                objQry.Adicionar_Parametro("@buyo_buypo_id", SqlDbType.Int, DBNull.Value, false);
            if (!myBuyo_filial_faturamento.IsNullOrWhiteSpace())
                objQry.Adicionar_Parametro("@buyo_filial_faturamento", SqlDbType.Char, myBuyo_filial_faturamento, false);
            else
                objQry.Adicionar_Parametro("@buyo_filial_faturamento", SqlDbType.Char, DBNull.Value, false);
            objQry.Adicionar_Parametro("@buyo_frete_bc_ipi", SqlDbType.Bit, Frete_BC_IPI, false);
            if (!myBuyo_selo_fkey.IsNullOrWhiteSpace())
                objQry.Adicionar_Parametro("@buyo_selo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myBuyo_selo_fkey), false);
            else
                objQry.Adicionar_Parametro("@buyo_selo_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);

            // The transaction opened here covers the cost-centre split and the commit, so a failure
            // in any step rolls it back.
            bool bInserir = string.IsNullOrWhiteSpace(Pkey);
            try
            {
                myConexao.Transacao_Begin();
                myConexao.Executar_Stored_Procedure(objQry);                

                // Pkey is still empty only on insert. The returned key is stored, then the numeric
                // ID is read back through the same connection inside the open transaction, with
                // any single quotes in the key doubled inside the SQL literal.
                if (string.IsNullOrWhiteSpace(Pkey))
                {
                    Pkey = objQry.Retorno_Valor.ToString();
                    ID = Convert.ToInt32(myConexao.Pegar_Campo("SELECT buyo_id FROM Buy_Order WHERE buyo_pkey = '" + Pkey.Replace("'", "''") + "'", null));
                    // Marks the object as matching a stored row, as a load does.
                    myCarregado = true;
                }

                // Runs after the key is known, because every split row is written against Pkey.
                _Salvar_Centros_Custo();
                myConexao.Transacao_Commit(false);
            }
            catch (Exception ex)
            {
                // Rolls back only when a transaction is still open on the connection.
                if (myConexao.Em_Transacao)
                    myConexao.Transacao_Rollback();
                // A rolled-back insert leaves the order new, so a retry inserts it again.
                if (bInserir)
                {
                    Pkey = string.Empty;
                    ID = int.MinValue;
                }

                // Every failure inside the try block is passed through Erros.Traduzir_Erro before
                // it is rethrown.
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Rewrites the split on the connection that Salvar holds in a transaction. The clean
        /// procedure first removes the order's stored rows, then one save procedure call per list
        /// entry inserts that entry again. Two entries with the same centre and percentage build
        /// the same row key.
        /// </summary>
        private void _Salvar_Centros_Custo()
        {
            Stored_Procedure objQry;
            // Skips the clean-up for an order with no key. When called from Salvar, the key is
            // always set by this point.
            if (!Pkey.IsNullOrWhiteSpace())
            {
                objQry = new Stored_Procedure("sp_EVRANO_clsPedido_Compra_Limpar_Centros_Custo");
                objQry.Adicionar_Parametro("@borc_buyo_fkey", SqlDbType.Char, Pkey, false);
                myConexao.Executar_Stored_Procedure(objQry);
            }
            foreach (clsCentro_Custo_Receita_Rateio item in myCentros_Custo_Rateio)
            {
                string sPkey = string.Empty;
                // The row key joins, in order, the order key, the centre ID, and the percentage's
                // text after Pegar_Numeros and Preencher_Zeros with width 5. The percentage text
                // comes from ToString, which follows the current culture.
                sPkey = Pkey + item.Centro_Custo_Receita.ID + CALTARIX.Funcoes.Texto.Preencher_Zeros(CALTARIX.Funcoes.Texto.Pegar_Numeros(item.Percentual_Rateio.ToString()), 5);

                objQry = new Stored_Procedure("sp_EVRANO_clsPedido_Compra_Salvar_Centros_Custo");
                objQry.Adicionar_Parametro("@borc_pkey", SqlDbType.Char, sPkey, false);
                objQry.Adicionar_Parametro("@borc_buyo_fkey", SqlDbType.Char, Pkey, false);
                objQry.Adicionar_Parametro("@borc_acco_fkey", SqlDbType.Char, item.Centro_Custo_Receita.ID, false);
                objQry.Adicionar_Parametro("@borc_percent", SqlDbType.Decimal, item.Percentual_Rateio, false);
                // The export date is always saved as null.
                objQry.Adicionar_Parametro("@borc_expo_date", SqlDbType.DateTime, DBNull.Value, false);
                myConexao.Executar_Stored_Procedure(objQry);
            }
        }

        /// <summary>
        /// Loads by numeric ID when it is zero or more, otherwise by Pkey, so when both are set the
        /// ID wins. Returns true when a row was found; with no row, every field keeps its previous
        /// value. Only the procedure call is wrapped for error translation, so failures while
        /// copying fields propagate as they are.
        /// </summary>
        public bool Carregar()
        {
            // Throws when neither identity is available. ID counts as missing when it is negative,
            // as with the int.MinValue default.
            if (string.IsNullOrWhiteSpace(Pkey) && ID < 0)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pkey OU ID"));
            }

            Stored_Procedure objQry;
            if (ID >= 0)
            {
                objQry = new Stored_Procedure("sp_clsPedido_Compra_Carregar_ID");
                objQry.Adicionar_Parametro("@buyo_id", SqlDbType.Int, ID, false);
            }
            else
            {
                objQry = new Stored_Procedure("sp_EVRANO_clsPedido_Compra_Carregar_ID");
                objQry.Adicionar_Parametro("@ID", SqlDbType.Char, Pkey, false);
            }

            try
            {
                myConexao.Carregar_Stored_Procedure(objQry, ConexaoSqlClient.eTipo_Retorno_SP.TABLE_DATASET);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Fields are copied and the split loaded only when a row exists, and only the first
            // row is used.
            if (objQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objQry.Retorno_DataSet);
                _Carregar_Centros_Custos();
            }

            bool retorno = objQry.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The data set is released once the fields and the row count have been read.
            objQry.Retorno_DataSet.Dispose();
            objQry = null;

            return retorno;
        }

        /// <summary>
        /// Copies the first row into properties and keys. Each key is set together with clearing
        /// its cached object, so the lazy getters fetch the related records for the new keys on
        /// their next read instead of returning those of a previous order.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Clearing the items makes Itens reload them for this order.
            myItens = null;

            myCarregado = true;

            Pkey = dsQry.Tables[0].Rows[0]["buyo_pkey"].ToString();
            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["buyo_id"]);

            myBuyo_dist_fkey = dsQry.Tables[0].Rows[0]["buyo_dist_fkey"].ToString();
            myFornecedor = null;

            Numero = dsQry.Tables[0].Rows[0]["buyo_docu_numb"].ToString().Trim();

            myBuyo_empl_fkey = dsQry.Tables[0].Rows[0]["buyo_buye_empl_fkey"].ToString();
            myComprador = null;

            // The value passes through its text form before Convert.ToDateTime parses it.
            Data_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["buyo_regi_date"].ToString());
            Contato = dsQry.Tables[0].Rows[0]["buyo_cont_name"].ToString();

            Valor_Total = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buyo_tota_valu"]);
            Observacoes = dsQry.Tables[0].Rows[0]["buyo_memo"].ToString();

            myBuyo_tall_fkey = dsQry.Tables[0].Rows[0]["buyo_tall_fkey"].ToString();
            myCondicao_Pagamento = null;

            Sufixo = dsQry.Tables[0].Rows[0]["buyo_sufixo"].ToString();

            myBuyo_carr_fkey = dsQry.Tables[0].Rows[0]["buyo_carr_fkey"].ToString();
            myTransportadora = null;
            // Codes 0 and 1 map to CIF and FOB, while 2 and any other value map to Outro.
            if (dsQry.Tables[0].Rows[0]["buyo_tran"].ToString() == "0")
                Tipo_Frete = eTipo_Frete.CIF;
            else if (dsQry.Tables[0].Rows[0]["buyo_tran"].ToString() == "1")
                Tipo_Frete = eTipo_Frete.FOB;
            else if (dsQry.Tables[0].Rows[0]["buyo_tran"].ToString() == "2")
                Tipo_Frete = eTipo_Frete.Outro;
            else
                Tipo_Frete = eTipo_Frete.Outro;

            myBuyo_Impo_Mone_Fkey = dsQry.Tables[0].Rows[0]["buyo_impo_mone_fkey"].ToString();
            myMoeda = null;
            myBuyo_Cafl_Fkey = dsQry.Tables[0].Rows[0]["buyo_cafl_fkey"].ToString();
            myConta_Fluxo_Caixa = null;
            myBuyo_Moty_Pkey = dsQry.Tables[0].Rows[0]["buyo_moty_fkey"].ToString();
            myTipo_Movimento = null;

            Referencia = dsQry.Tables[0].Rows[0]["buyo_jo31"].ToString();

            // The import details are reset to a new object and filled from the import columns.
            // The imported flag is read further down.
            myDados_Importacao = new clsPedido_Compra_Dados_Importacao();
            myDados_Importacao.Agente_Carga = dsQry.Tables[0].Rows[0]["buyo_impo_agen"].ToString();
            myDados_Importacao.Telefone = dsQry.Tables[0].Rows[0]["buyo_impo_phon"].ToString();
            myDados_Importacao.FAX = dsQry.Tables[0].Rows[0]["buyo_impo_fax"].ToString();
            myDados_Importacao.EMail = dsQry.Tables[0].Rows[0]["buyo_impo_mail"].ToString();
            myDados_Importacao.Transportadora = dsQry.Tables[0].Rows[0]["buyo_impo_carr"].ToString();
            myDados_Importacao.Canal = dsQry.Tables[0].Rows[0]["buyo_impo_canal"].ToString();
            myDados_Importacao.Observacoes = dsQry.Tables[0].Rows[0]["buyo_impo_observacoes"].ToString();
            // Codes are trimmed before comparison. Any code other than A or M leaves the new
            // object's default transport type.
            if (dsQry.Tables[0].Rows[0]["buyo_impo_transporte"].ToString().Trim() == "A")
                myDados_Importacao.Tipo_Transporte = clsPedido_Compra_Dados_Importacao.eTipo_Transporte.Aereo;
            else if (dsQry.Tables[0].Rows[0]["buyo_impo_transporte"].ToString().Trim() == "M")
                myDados_Importacao.Tipo_Transporte = clsPedido_Compra_Dados_Importacao.eTipo_Transporte.Martitimo;
            // A null forecast date leaves the new object's own default in place.
            if (!dsQry.Tables[0].Rows[0]["buyo_impo_previsao_embarque"].Equals(DBNull.Value))
                myDados_Importacao.Data_Previsao_Embarque = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["buyo_impo_previsao_embarque"]);
            if (!dsQry.Tables[0].Rows[0]["buyo_impo_previsao_chegada"].Equals(DBNull.Value))
                myDados_Importacao.Data_Previsao_Chegada = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["buyo_impo_previsao_chegada"]);

            // A new address is built on each load. Its city, state and country objects carry only
            // a name or abbreviation and are not loaded records.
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

            Tipo_Frete_Descricao = dsQry.Tables[0].Rows[0]["buyo_tran_desc"].ToString();
            myBuyo_Almx_Pkey = dsQry.Tables[0].Rows[0]["buyo_almx_fkey"].ToString();
            myAlmoxarifado = null;
            Valor_Frete = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buyo_frete"]);
            Valor_Despesas_Acessorias = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buyo_desp_acess"]);
            Valor_Seguro = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buyo_seguro"]);
            Valor_Desconto = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buyo_desconto"]);

            myBuyo_Acpo_Fkey = dsQry.Tables[0].Rows[0]["buyo_acpo_fkey"].ToString();
            myCarteira_Titutlo = null;

            Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["buyo_data_criacao"]);
            myBuyo_cuse_fkey = dsQry.Tables[0].Rows[0]["buyo_cuse_fkey"].ToString();
            myUsuario_Criacao = null;

            myBuyo_site = dsQry.Tables[0].Rows[0]["buyo_site"].ToString();
            myFilial = null;

            // The stored integer is cast directly to eAprovacao.
            Aprovacao = (clsPedido_Compra.eAprovacao)Convert.ToInt32(dsQry.Tables[0].Rows[0]["buyo_aprovacao"]);
            Importado = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["buyo_impo"]);
            // A null confirmation date resets the property to MinValue, so no value from a
            // previous load remains.
            if (!dsQry.Tables[0].Rows[0]["buyo_confirmado_data"].Equals(DBNull.Value))
                Confirmacao_Envio_Data = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["buyo_confirmado_data"]);
            else
                Confirmacao_Envio_Data = DateTime.MinValue;
            Confirmacao_Envio_Observacoes = dsQry.Tables[0].Rows[0]["buyo_confirmado_memo"].ToString();

            // The setters run with null first, which clears both the cache and the key; the key is
            // then assigned from the row. Reversing these two steps would leave the key empty. The
            // billing branch below follows the same order.
            Tipo_Pedido_Compra = null;
            myBuyo_buypo_id = dsQry.Tables[0].Rows[0]["buyo_buypo_id"].ToString();

            Filial_Faturamento = null;
            myBuyo_filial_faturamento = dsQry.Tables[0].Rows[0]["buyo_filial_faturamento"].ToString();
            Frete_BC_IPI = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["buyo_frete_bc_ipi"]);
            myPedido_Venda = null;
            myBuyo_selo_fkey = dsQry.Tables[0].Rows[0]["buyo_selo_fkey"].ToString();
            Cotacao_Moeda = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buyo_impo_cotacao_moeda"]);
        }

        /// <summary>
        /// Replaces the split with the rows stored for Pkey. Each centre gets its own Carregar on
        /// the shared connection, so N rows cost N further queries.
        /// </summary>
        private void _Carregar_Centros_Custos()
        {
            Stored_Procedure objQry = new Stored_Procedure("sp_clsPedido_Compra_Carregar_Centros_Custos");
            objQry.Adicionar_Parametro("@borc_buyo_fkey", SqlDbType.Char, Pkey, false);

            myConexao.Carregar_Stored_Procedure(objQry, ConexaoSqlClient.eTipo_Retorno_SP.TABLE_DATASET);

            myCentros_Custo_Rateio = new List<clsCentro_Custo_Receita_Rateio>();
            foreach (DataRow drwItem in objQry.Retorno_DataSet.Tables[0].Rows)
            {
                clsCentro_Custo_Receita_Rateio objItemRateio = new clsCentro_Custo_Receita_Rateio();
                objItemRateio.Centro_Custo_Receita = new clsCentro_Custo_Receita(mySessao, myConexao);
                objItemRateio.Centro_Custo_Receita.ID = drwItem["borc_acco_fkey"].ToString();
                objItemRateio.Centro_Custo_Receita.Carregar();

                objItemRateio.Percentual_Rateio = Convert.ToDecimal(drwItem["borc_percent"]);
                myCentros_Custo_Rateio.Add(objItemRateio);
            }
        }

        /// <summary>
        /// Builds the item list from the stored item keys, calling Carregar on each item over the
        /// shared connection. Item order follows the procedure's row order.
        /// </summary>
        private void _Carregar_Itens()
        {
            Stored_Procedure objQry = new Stored_Procedure("sp_EVRANO_clsPedido_Compra_Carregar_Itens");
            objQry.Adicionar_Parametro("@buoi_buyo_fkey", SqlDbType.Char, Pkey, false);

            myConexao.Carregar_Stored_Procedure(objQry, ConexaoSqlClient.eTipo_Retorno_SP.TABLE_DATASET);
            myItens = new List<clsPedido_Compra_Item>();
            foreach (DataRow drwLinha in objQry.Retorno_DataSet.Tables[0].Rows)
            {
                clsPedido_Compra_Item objItem = new clsPedido_Compra_Item(mySessao, myConexao);
                objItem.Pkey = drwLinha["buoi_pkey"].ToString();
                objItem.Carregar();

                myItens.Add(objItem);
            }
        }

        /// <summary>
        /// Requires the cached branch object, not just the key. After a load myFilial is null until
        /// Filial is read or set, so calling this first throws.
        /// </summary>
        public string Pegar_Proximo_Numero()
        {
            if (myFilial == null)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Filial"));
            }

            return Pegar_Proximo_Numero(myConexao, myFilial);
        }

        /// <summary>
        /// Asks the procedure for the next number of the given branch and returns the
        /// Proximo_Numero column of the first row as text. An empty result table makes Rows[0]
        /// throw.
        /// </summary>
        public static string Pegar_Proximo_Numero(ConexaoSqlClient objConexao, clsFilial objFilial)
        {
            Stored_Procedure objQry = new Stored_Procedure("sp_clsPedido_Compra_Pegar_Proximo_Numero");
            objQry.Adicionar_Parametro("@buyo_site", SqlDbType.Char, objFilial.ID, false);

            objConexao.Carregar_Stored_Procedure(objQry, ConexaoSqlClient.eTipo_Retorno_SP.TABLE_DATASET);

            return objQry.Retorno_DataSet.Tables[0].Rows[0]["Proximo_Numero"].ToString();
        }

        /// <summary>
        /// Looks up by key, sending a null ID, and returns Desconhecido when no row matches.
        /// </summary>
        public static clsPedido_Compra.eAprovacao Pegar_Situacao_Aprovacao(ConexaoSqlClient objConexao, string sPkey)
        {
            Stored_Procedure objQry = new Stored_Procedure("sp_clsPedido_Compra_Pegar_Situacao_Aprovacao");
            objQry.Adicionar_Parametro("@buyo_pkey", SqlDbType.Char, sPkey, false);
            objQry.Adicionar_Parametro("@buyo_id", SqlDbType.Int, DBNull.Value, false);

            objConexao.Carregar_Stored_Procedure(objQry);

            if (objQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                return (eAprovacao)Convert.ToInt32(objQry.Retorno_DataSet.Tables[0].Rows[0]["buyo_aprovacao"]);
            }
            else
            {
                return eAprovacao.Desconhecido;
            }
        }

        /// <summary>
        /// Same lookup by numeric ID, sending a null key, and also returns Desconhecido when no row
        /// matches.
        /// </summary>
        public static clsPedido_Compra.eAprovacao Pegar_Situacao_Aprovacao(ConexaoSqlClient objConexao, int iID)
        {
            Stored_Procedure objQry = new Stored_Procedure("sp_clsPedido_Compra_Pegar_Situacao_Aprovacao");
            objQry.Adicionar_Parametro("@buyo_pkey", SqlDbType.Char, DBNull.Value, false);
            objQry.Adicionar_Parametro("@buyo_id", SqlDbType.Int, iID, false);

            objConexao.Carregar_Stored_Procedure(objQry);

            if (objQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                return (eAprovacao)Convert.ToInt32(objQry.Retorno_DataSet.Tables[0].Rows[0]["buyo_aprovacao"]);
            }
            else
            {
                return eAprovacao.Desconhecido;
            }
        }

        /// <summary>
        /// Requires Pkey, refreshes Importado from the stored row and returns it.
        /// </summary>
        public bool Eh_Pedido_Importado()
        {
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Importado = Eh_Pedido_Importado(myConexao, Pkey);
            return Importado;
        }

        /// <summary>
        /// Returns the stored buyo_impo flag for the key, or false when no row matches.
        /// </summary>
        public static bool Eh_Pedido_Importado(ConexaoSqlClient objConexao, string sID)
        {
            Stored_Procedure objQry = new Stored_Procedure("sp_clsPedido_Compra_Eh_Pedido_Importado");
            objQry.Adicionar_Parametro("@buyo_pkey", SqlDbType.Char, sID, false);

            objConexao.Carregar_Stored_Procedure(objQry);

            if (objQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                return Convert.ToBoolean(objQry.Retorno_DataSet.Tables[0].Rows[0]["buyo_impo"]);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns one entry per row in the procedure's order, without removing repeats.
        /// </summary>
        public static List<string> Pegar_Sufixos(ConexaoSqlClient objConexao)
        {
            List<string> sSufixos = new List<string>();
            Stored_Procedure objQry = new Stored_Procedure("sp_clsPedido_Compra_Pegar_Sufixos");
            objConexao.Carregar_Stored_Procedure(objQry);

            foreach (DataRow drwSufixo in objQry.Retorno_DataSet.Tables[0].Rows)
            {
                sSufixos.Add(drwSufixo["buyo_sufixo"].ToString());
            }

            return sSufixos;
        }
        #endregion Rotinas
    }
}
