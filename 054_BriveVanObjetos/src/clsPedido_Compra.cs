/*
 * Maps one purchase order row of table Buy_Order to an object that is loaded, saved and queried
 * through stored procedures on the ConexaoSqlClient kept by the base class. Carregar picks a
 * procedure by ID or by key, fills the fields through _Carregar_Campos and then reloads the
 * cost-centre split. Related records such as supplier, buyer or currency are held only as key
 * strings until their property is first read, when they are loaded on demand. Salvar sends every
 * field to an insert or update procedure and rewrites the cost-centre rows in one transaction,
 * filling Pkey and ID after an insert. Static helpers answer next-number, approval, import and
 * suffix queries without loading an order.
 */
using EVRANO;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using static EVRANO.ConexaoSqlClient;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Names table Buy_Order and column buyo_id, the same table and column that Salvar queries to
    /// find the numeric ID after an insert.
    /// </summary>
    [CALTARIX_TabelaMetadado("Buy_Order", "buyo_id", false)]
    public class clsPedido_Compra : ClasseBaseV2<clsPedido_Compra>
    {
        #region Propriedades Publicas
        /// <summary>
        /// Null means the items have not been read yet. _Carregar_Campos sets it back to null, so
        /// reloading the order also makes the next Itens read fetch the items again.
        /// </summary>
        private List<clsPedido_Compra_Item> myItens;
        public List<clsPedido_Compra_Item> Itens
        {
            get
            {
                // The first read runs _Carregar_Items with the current Pkey. On an order that has
                // never been saved, Pkey is blank and the procedure receives an empty key.
                if (myItens == null)
                    _Carregar_Itens();
                return myItens;
            }
        }

        #region Valores Calculados
        public double Valor_Seguro { get; set; } = 0;
        public double Valor_Despesas_Acessorias { get; set; } = 0;
        public double Valor_Frete { get; set; } = 0;
        public double Valor_Desconto { get; set; } = 0;
        #endregion

        #region Tipo Frete
        /// <summary>
        /// The numeric values match the tinyint codes in buyo_tran. Salvar writes CIF as 0, FOB as
        /// 1 and anything else as 2. _Carregar_Campos maps the text "0", "1" and "2" back and
        /// treats any other text as Outro, so a stored 7 loads as Outro and is saved again as 2.
        /// </summary>
        public enum eTipo_Frete { CIF = 0, FOB = 1, Outro = 2 }
        public eTipo_Frete Tipo_Frete { get; set; } = eTipo_Frete.CIF;
        public string Tipo_Frete_Descricao { get; set; } = string.Empty;
        #endregion

        #region Endereco_Entrega
        /// <summary>
        /// Salvar refuses to run while this is null. It also reads Cidade.Nome, Cidade.UF.Sigla and
        /// Cidade.Pais.Nome, so the whole chain must be filled. _Carregar_Campos always builds a
        /// complete chain from the delivery columns.
        /// </summary>
        public clsEndereco Endereco_Entrega { get; set; } = null;
        #endregion

        #region Referencia (Job)
        public string Referencia { get; set; } = string.Empty;
        #endregion

        #region Centros_Custo_Rateio
        /// <summary>
        /// Starts empty. _Carregar_Centros_Custos replaces the list on every load, and Salvar
        /// deletes and re-inserts the order's cost-centre rows from whatever the list holds at save
        /// time.
        /// </summary>
        private List<clsCentro_Custo_Receita_Rateio> myCentros_Custo_Rateio = new List<clsCentro_Custo_Receita_Rateio>();
        public List<clsCentro_Custo_Receita_Rateio> Centros_Custo_Rateio
        {
            get => myCentros_Custo_Rateio;
            set => myCentros_Custo_Rateio = value;
        }
        #endregion

        #region Fornecedor
        /// <summary>
        /// Each related record keeps a key string next to a cached object. _Carregar_Campos writes
        /// the key and nulls the object, and Salvar sends only the key. The object exists only
        /// after the property has been read or assigned.
        /// </summary>
        private string myBuyo_dist_fkey = string.Empty;
        private clsFornecedor myFornecedor = null;
        public clsFornecedor Fornecedor
        {
            get
            {
                // The supplier is loaded once, on the first read after the key is set. Later reads
                // return the cached object until a reload or an assignment replaces it.
                if (myFornecedor == null && myBuyo_dist_fkey != string.Empty)
                {
                    // With the shared connection open, the supplier is loaded through that same
                    // connection and it stays open. Otherwise a separate connection is built from
                    // the connection string and closed right after the load. The same two-way
                    // pattern is repeated by every lazy property below.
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
            set
            {
                // Assigning replaces the key with the object's ID, and assigning null stores a
                // null key. Salvar sends whatever key ends up here.
                myFornecedor = value;
                myBuyo_dist_fkey = myFornecedor?.ID;
            }
        }
        #endregion

        #region Filial de Aplicacao
        private string myBuyo_site = string.Empty;
        private clsFilial myFilial = null;
        public clsFilial Filial
        {
            get
            {
                // The purchasing site key is sent to the insert procedure only. The update
                // procedure gets no site parameter, so changing Filial on a saved order does not
                // reach the row through Salvar.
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
            set
            {
                myFilial = value;
                myBuyo_site = myFilial?.ID;
            }
        }
        #endregion

        #region Usuario_Criacao
        private string myBuyo_cuse_fkey = string.Empty;
        private clsUsuario myUsuario_Criacao = null;
        public clsUsuario Usuario_Criacao
        {
            get
            {
                // clsUsuario is built without the session, unlike the other lazy objects. The key
                // comes only from buyo_cuse_fkey on load. On insert, Salvar sends the base class's
                // myUsuario.ID, not this key.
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
            set
            {
                myUsuario_Criacao = value;
                myBuyo_cuse_fkey = myUsuario_Criacao?.ID;
            }
        }
        #endregion

        #region Data_Criacao
        public DateTime Data_Criacao { get; private set; }
        #endregion

        #region Requer_Inspecao_Qualidade
        public bool Requer_Inspecao_Qualidade { get; set; }
        #endregion

        #region Carteira
        private string myBuyo_Acpo_Fkey = string.Empty;
        private clsCarteira_Titulo myCarteira_Titutlo = null;
        /// <summary>
        /// Salvar writes NULL into buyo_acpo_fkey when this key is blank or whitespace. Otherwise
        /// it writes the key unchanged.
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
            set
            {
                myCarteira_Titutlo = value;
                myBuyo_Acpo_Fkey = myCarteira_Titutlo?.ID;
            }
        }
        #endregion

        #region Almoxarifado
        private string myBuyo_Almx_Pkey = string.Empty;
        private clsAlmoxarifado myAlmoxarifado = null;
        /// <summary>
        /// Unlike most related records, the warehouse is identified through Pkey rather than ID,
        /// and its key is sent as a uniqueidentifier.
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
            set
            {
                myAlmoxarifado = value;
                myBuyo_Almx_Pkey = myAlmoxarifado?.Pkey;
            }
        }
        #endregion

        #region Importacao

        /// <summary>
        /// Created here and reset by each constructor. The setter accepts null, but Salvar then
        /// stops with a missing-field error before building any parameter. _Carregar_Campos
        /// replaces this instance with a new one on every load.
        /// </summary>
        private clsPedido_Compra_Dados_Importacao myDados_Importacao = new clsPedido_Compra_Dados_Importacao();
        public clsPedido_Compra_Dados_Importacao Dados_Importacao
        {
            get => myDados_Importacao;
            set => myDados_Importacao = value;
        }
        #endregion

        #region Tipo_Movimento
		private string myBuyo_Moty_Pkey = string.Empty;
		private clsTipo_Movimento myTipo_Movimento = null;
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
            set
            {
                myTipo_Movimento = value;
                myBuyo_Moty_Pkey = myTipo_Movimento?.Pkey;
            }
        }
        #endregion

        #region Conta_Fluxo_Caixa
		private string myBuyo_Cafl_Fkey = string.Empty;
		private clsConta_Fluxo_Caixa myConta_Fluxo_Caixa = null;
		public clsConta_Fluxo_Caixa Conta_Fluxo_Caixa
		{
			get
			{
				// Salvar passes this key as VarChar, while the other keys are passed as Char.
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
			set
			{
				myConta_Fluxo_Caixa = value;
				myBuyo_Cafl_Fkey = myConta_Fluxo_Caixa?.ID;
			}
		}
		#endregion

		#region Moeda
		/// <summary>
		/// Besides the currency itself, this key decides the import flag Salvar writes. After a
		/// save and reload, Importado reflects whether this key was set.
		/// </summary>
		private string myBuyo_Impo_Mone_Fkey = string.Empty;
		private clsMoeda myMoeda = null;
		public clsMoeda Moeda
		{
			get
			{
				if (myMoeda == null && myBuyo_Impo_Mone_Fkey != string.Empty)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myMoeda = new clsMoeda(mySessao, myConexao);
						myMoeda.ID = myBuyo_Impo_Mone_Fkey;
						myMoeda.Carregar();
					}
					else
					{
						myMoeda = new clsMoeda(mySessao, myConexao.String_Conexao);
						myMoeda.ID = myBuyo_Impo_Mone_Fkey;
						myMoeda.Carregar();
                        myMoeda.Conexao.Fechar();
					}
				}
				return myMoeda;
			}
			set
			{
				myMoeda = value;
				myBuyo_Impo_Mone_Fkey = myMoeda?.ID;
			}
		}
		#endregion

		#region Transportadora
		private string myBuyo_carr_fkey = string.Empty;
		private clsTransportadora myTransportadora = null;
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
			set
			{
				myTransportadora = value;
				myBuyo_carr_fkey = myTransportadora?.ID;
			}
		}
		#endregion

		#region Condicao_Pagamento
		private string myBuyo_tall_fkey = string.Empty;
		private clsCondicao_Pagamento myCondicao_Pagamento = null;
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
			set
			{
				myCondicao_Pagamento = value;
				myBuyo_tall_fkey = myCondicao_Pagamento?.ID;
			}
		}
		#endregion

		/// <summary>
		/// Sufixo goes to buyo_sufixo. Pegar_Sufixos returns the list of suffix values that the
		/// database reports.
		/// </summary>
		public string Sufixo { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;
        public double Valor_Total { get; set; } = 0;
        public string Contato { get; set; } = string.Empty;
        /// <summary>
        /// MinValue is only the initial value. Salvar sends whatever date is here, and Carregar
        /// replaces it with buyo_regi_date.
        /// </summary>
        public DateTime Data_Emissao { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Sent only by the insert procedure. Carregar trims the stored value, so padding from a
        /// fixed-width column is removed on load.
        /// </summary>
        public string Numero { get; set; } = string.Empty;

        #region Comprador
        private string myBuyo_empl_fkey = string.Empty;
        private clsComprador myComprador = null;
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
            set
            {
                myComprador = value;
                myBuyo_empl_fkey = myComprador?.ID;
            }
        }
        #endregion

        /// <summary>
        /// Desconhecido is produced only by the static Pegar_Situacao_Aprovacao overloads when no
        /// row matches. The other values come from casting the integer in buyo_aprovacao.
        /// </summary>
        public enum eAprovacao { Desconhecido = -1, Rejeitado = 0, Aprovado = 1, Pendente = 2 }
        /// <summary>
        /// Only _Carregar_Campos changes this value, and Salvar never sends it. A new order
        /// therefore reports Pendente until it is loaded.
        /// </summary>
        public eAprovacao Aprovacao { get; private set; } = eAprovacao.Pendente;
        /// <summary>
        /// Set from buyo_impo on load or by the instance Eh_Pedido_Importado. Salvar ignores this
        /// property and derives the flag from the currency key instead.
        /// </summary>
        public bool Importado { get; private set; } = false;
        /// <summary>
        /// Both confirmation fields are filled by _Carregar_Campos, with NULL read as MinValue.
        /// Salvar does not send either of them.
        /// </summary>
        public DateTime Confirmacao_Envio_Data { get; set; } = DateTime.MinValue;
        public string Confirmacao_Envio_Observacoes { get; set; } = string.Empty;

        #region Tipo_Pedido_Compra
        private string myBuyo_buypo_id = string.Empty;
        private clsTipo_Pedido_Compra myTipo_Pedido_Compra = null;
        public clsTipo_Pedido_Compra Tipo_Pedido_Compra
        {
            get
            {
                // This check uses IsNullOrWhiteSpace, and the setter below stores an empty string
                // for null. So a cleared or blank order-type key never triggers a load, unlike the
                // keys guarded by a plain comparison with string.Empty.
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
            set
            {
                myTipo_Pedido_Compra = value;
                // Stores an empty string rather than null, so Salvar sees a blank key and writes
                // NULL for the order type.
                if (value != null)
                    myBuyo_buypo_id = myTipo_Pedido_Compra.ID;
                else
                    myBuyo_buypo_id = string.Empty;
            }
        }
        #endregion

        #region Filial_Faturamento
        private string myBuyo_filial_faturamento = string.Empty;
        private clsFilial myFilial_Faturamento = null;
        public clsFilial Filial_Faturamento
        {
            get
            {
                // Follows the same null-to-empty rule as the order type, and Salvar writes NULL
                // for a blank key.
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
            set
            {
                myFilial_Faturamento = value;
                if (value != null)
                    myBuyo_filial_faturamento = myFilial_Faturamento.ID;
                else
                    myBuyo_filial_faturamento = string.Empty;
            }
        }
        #endregion

        public bool Frete_BC_IPI { get; set; }

        /// <summary>
        /// int.MinValue marks an unknown ID. Carregar prefers any ID of zero or more over Pkey, and
        /// a failed insert in Salvar resets the ID to int.MinValue.
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        /// <summary>
        /// A blank Pkey is what makes Salvar insert instead of update. After a successful insert it
        /// holds the key returned by the procedure.
        /// </summary>
        [CALTARIX_CampometaDado("buyo_pkey")]
        public string Pkey { get; set; } = string.Empty;
        #endregion

        #region Construtores
        /// <summary>
        /// The three constructors differ only in how the base class obtains its connection: from
        /// the session, from a connection string, or from an existing ConexaoSqlClient. Each one
        /// resets the import data.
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
        #endregion

        #region Metodos Privados
        /// <summary>
        /// The two forecast dates are left untouched. A default DateTime equals DateTime.MinValue,
        /// which Salvar turns into NULL for both forecast columns.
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
        #endregion

        #region Metodos Públicos
        public void Salvar()
        {
            // Both checks run before any procedure object is built, so a missing value fails
            // without touching the database.
            if (myDados_Importacao == null)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Dados_Importacao"));
            }
            if (Endereco_Entrega == null)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Endereco_Entrega"));
            }
            Stored_Procedure objSP;
            // Blank Pkey selects the insert procedure, which alone receives the return key, the
            // site, the document number and the creating user. The update procedure receives the
            // key and then the shared parameters below.
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                objSP = new Stored_Procedure("sp_clsPedido_Compra_Salvar_Inserir");
                // The procedure returns the new key in @chave, a Char of 15. After execution it is
                // read from Retorno_Valor into Pkey.
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Char, 15);
                objSP.Adicionar_Parametro("@buyo_site", SqlDbType.Char, myBuyo_site);
                objSP.Adicionar_Parametro("@buyo_docu_numb", SqlDbType.VarChar, Numero);
                objSP.Adicionar_Parametro("@buyo_cuse_fkey", SqlDbType.Char, myUsuario.ID);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsPedido_Compra_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@buyo_pkey", SqlDbType.Char, Pkey);
            }
            // Salvar reads the stored key fields, not the properties, so no lazy load happens here.
            // Carregar fills these keys and assigning a property updates them. The same applies to
            // the carrier, payment term, cash flow account, movement type and warehouse keys below.
            objSP.Adicionar_Parametro("@buyo_dist_fkey", SqlDbType.Char, myBuyo_dist_fkey);
            objSP.Adicionar_Parametro("@buyo_buye_empl_fkey", SqlDbType.Char, myBuyo_empl_fkey);
            objSP.Adicionar_Parametro("@buyo_regi_date", SqlDbType.DateTime, Data_Emissao);
            objSP.Adicionar_Parametro("@buyo_cont_name", SqlDbType.VarChar, Contato);
            // The double total is passed in a Decimal parameter, as are the four charge values
            // further down.
            objSP.Adicionar_Parametro("@buyo_tota_valu", SqlDbType.Decimal, Valor_Total);
            objSP.Adicionar_Parametro("@buyo_memo", SqlDbType.VarChar, Observacoes);
            objSP.Adicionar_Parametro("@buyo_jo31", SqlDbType.VarChar, Referencia);
            objSP.Adicionar_Parametro("@buyo_carr_fkey", SqlDbType.Char, myBuyo_carr_fkey);
            // Example: Tipo_Frete = FOB sends 1. Outro, or any value cast into the enum that is
            // neither CIF nor FOB, sends 2.
            if (Tipo_Frete == eTipo_Frete.CIF)
                objSP.Adicionar_Parametro("@buyo_tran", SqlDbType.TinyInt, 0);
            else if (Tipo_Frete == eTipo_Frete.FOB)
                objSP.Adicionar_Parametro("@buyo_tran", SqlDbType.TinyInt, 1);
            else
                objSP.Adicionar_Parametro("@buyo_tran", SqlDbType.TinyInt, 2);
            objSP.Adicionar_Parametro("@buyo_tall_fkey", SqlDbType.Char, myBuyo_tall_fkey);
            // The import flag is derived only from whether a currency key is set.
            if (!string.IsNullOrWhiteSpace(myBuyo_Impo_Mone_Fkey))
            {
                objSP.Adicionar_Parametro("@buyo_impo", SqlDbType.Bit, true);
                objSP.Adicionar_Parametro("@buyo_impo_mone_fkey", SqlDbType.Char, myBuyo_Impo_Mone_Fkey);
            }
            else
            {
                objSP.Adicionar_Parametro("@buyo_impo", SqlDbType.Bit, false);
                objSP.Adicionar_Parametro("@buyo_impo_mone_fkey", SqlDbType.Char, DBNull.Value);
            }
            objSP.Adicionar_Parametro("@buyo_impo_agen", SqlDbType.VarChar, myDados_Importacao.Agente_Carga);
            objSP.Adicionar_Parametro("@buyo_impo_phon", SqlDbType.VarChar, myDados_Importacao.Telefone);
            objSP.Adicionar_Parametro("@buyo_impo_fax", SqlDbType.VarChar, myDados_Importacao.FAX);
            objSP.Adicionar_Parametro("@buyo_impo_mail", SqlDbType.VarChar, myDados_Importacao.EMail);
            objSP.Adicionar_Parametro("@buyo_impo_carr", SqlDbType.VarChar, myDados_Importacao.Transportadora);
            objSP.Adicionar_Parametro("@buyo_cafl_fkey", SqlDbType.VarChar, myBuyo_Cafl_Fkey);
            objSP.Adicionar_Parametro("@buyo_moty_fkey", SqlDbType.Char, myBuyo_Moty_Pkey);
            // Delivery address fields are copied flat into the order row rather than stored as a
            // key. Carregar rebuilds them into a new clsEndereco.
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
            // The warehouse key must be GUID text. Guid.Parse throws on an empty or malformed key
            // while the parameters are still being built, before the transaction opens, so nothing
            // is written.
            objSP.Adicionar_Parametro("@buyo_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myBuyo_Almx_Pkey));
            objSP.Adicionar_Parametro("@buyo_frete", SqlDbType.Decimal, Valor_Frete);
            objSP.Adicionar_Parametro("@buyo_desp_acess", SqlDbType.Decimal, Valor_Despesas_Acessorias);
            objSP.Adicionar_Parametro("@buyo_seguro", SqlDbType.Decimal, Valor_Seguro);
            objSP.Adicionar_Parametro("@buyo_desconto", SqlDbType.Decimal, Valor_Desconto);
            // Transport codes are Nenhum as an empty string, Aereo as "A" and Martitimo as "M".
            // Carregar maps trimmed "A" and "M" back and reads any other text as Nenhum.
            if (myDados_Importacao.Tipo_Transporte == clsPedido_Compra_Dados_Importacao.eTipo_Transporte.Nenhum)
                objSP.Adicionar_Parametro("@buyo_impo_transporte", SqlDbType.Char, string.Empty);
            else if (myDados_Importacao.Tipo_Transporte == clsPedido_Compra_Dados_Importacao.eTipo_Transporte.Aereo)
                objSP.Adicionar_Parametro("@buyo_impo_transporte", SqlDbType.Char, "A");
            else if (myDados_Importacao.Tipo_Transporte == clsPedido_Compra_Dados_Importacao.eTipo_Transporte.Martitimo)
                objSP.Adicionar_Parametro("@buyo_impo_transporte", SqlDbType.Char, "M");
            objSP.Adicionar_Parametro("@buyo_impo_canal", SqlDbType.VarChar, myDados_Importacao.Canal);
            // DateTime.MinValue and NULL stand for each other in both directions: Salvar writes
            // NULL for MinValue, and Carregar reads NULL back as MinValue.
            if (myDados_Importacao.Data_Previsao_Embarque == DateTime.MinValue)
                objSP.Adicionar_Parametro("@buyo_impo_previsao_embarque", SqlDbType.DateTime, DBNull.Value);
            else
                objSP.Adicionar_Parametro("@buyo_impo_previsao_embarque", SqlDbType.DateTime, myDados_Importacao.Data_Previsao_Embarque);
            if (myDados_Importacao.Data_Previsao_Chegada == DateTime.MinValue)
                objSP.Adicionar_Parametro("@buyo_impo_previsao_chegada", SqlDbType.DateTime, DBNull.Value);
            else
                objSP.Adicionar_Parametro("@buyo_impo_previsao_chegada", SqlDbType.DateTime, myDados_Importacao.Data_Previsao_Chegada);
            objSP.Adicionar_Parametro("@buyo_impo_observacoes", SqlDbType.VarChar, myDados_Importacao.Observacoes);
            // An unset portfolio is written as NULL. The stored key myBuyo_Acpo_Fkey is checked.
            if (!string.IsNullOrWhiteSpace(myBuyo_Acpo_Fkey))
                objSP.Adicionar_Parametro("@buyo_acpo_fkey", SqlDbType.Char, myBuyo_Acpo_Fkey);
            else
                objSP.Adicionar_Parametro("@buyo_acpo_fkey", SqlDbType.Char, DBNull.Value);
            objSP.Adicionar_Parametro("@buyo_inspecao", SqlDbType.Bit, Requer_Inspecao_Qualidade);
            // An unset order type and an unset billing branch are both written as NULL. As with
            // the other fields, only the stored keys are consulted.
            if (!string.IsNullOrWhiteSpace(myBuyo_buypo_id))
                objSP.Adicionar_Parametro("@buyo_buypo_id", SqlDbType.Int, myBuyo_buypo_id);
            else
                objSP.Adicionar_Parametro("@buyo_buypo_id", SqlDbType.Int, DBNull.Value);
            if (!string.IsNullOrWhiteSpace(myBuyo_filial_faturamento))
                objSP.Adicionar_Parametro("@buyo_filial_faturamento", SqlDbType.Char, myBuyo_filial_faturamento);
            else
                objSP.Adicionar_Parametro("@buyo_filial_faturamento", SqlDbType.Char, DBNull.Value);
            objSP.Adicionar_Parametro("@buyo_frete_bc_ipi", SqlDbType.Bit, Frete_BC_IPI);
            // The insert/update choice is captured before the transaction, because a successful
            // insert fills Pkey inside the try block. The catch needs the original answer to undo
            // it.
            bool bInserir = string.IsNullOrWhiteSpace(Pkey);
            try
            {
                // The transaction is opened on the shared connection and stays open until the
                // commit at the end of this try block.
                myConexao.Transacao_Begin();
                // Runs the insert or update built above. Any failure from here to the commit goes
                // to the rollback below.
                myConexao.Executar_Stored_Procedure(objSP);
                // Still blank only on an insert, because this check runs after execution. The new
                // ID is read on the same connection inside the open transaction, and single quotes
                // in the key are doubled to fit the SQL string literal.
                if (string.IsNullOrWhiteSpace(Pkey))
                {
                    Pkey = objSP.Retorno_Valor.ToString();
                    ID = Convert.ToInt32(myConexao.Pegar_Campo("SELECT buyo_id FROM Buy_Order WHERE buyo_pkey = '" + Pkey.Replace("'", "''") + "'"));
                    // Marks the object as loaded in the base class, as _Carregar_Campos does,
                    // although only Pkey and ID have been set from the database.
                    myCarregado = true;
                }
                // Runs after the insert so that Pkey is known, which the cost-centre rows need as
                // their parent key.
                _Salvar_Centros_Custo();
                // The commit sits after the cost-centre rewrite, so the order row, the new ID lookup
                // and the cost-centre rows all share one transaction and become visible together.
                myConexao.Transacao_Commit();
            }
            catch (Exception e)
            {
                // The rollback runs only while a transaction is still active, because the failure
                // may have happened before the begin or during the commit.
                if (myConexao.Em_Transacao)
                    myConexao.Transacao_Rollback();
                // A rolled-back insert leaves the order new, so a retry inserts it again.
                if (bInserir)
                {
                    // Undoes the Pkey and ID set during the failed insert. An update keeps its
                    // key.
                    Pkey = string.Empty;
                    ID = int.MinValue;
                }

                // Every failure, including from the ID lookup or the cost-centre rewrite, is
                // rethrown through Erros.Traduzir_Erro.
                throw Erros.Traduzir_Erro(e);
            }
        }
        #region Centros de Custo
        /// <summary>
        /// Called from Salvar inside its transaction, so a failure here also undoes the order row.
        /// It deletes every existing split row for the order, then inserts one row per list entry
        /// in list order.
        /// </summary>
        private void _Salvar_Centros_Custo()
        {
            Stored_Procedure objSP;
            // Remover os lançamentos antigos anteriores
            if (!string.IsNullOrWhiteSpace(Pkey))
            {
                objSP = new Stored_Procedure("sp_EVRANO_clsPedido_Compra_Limpar_Centros_Custo");
                objSP.Adicionar_Parametro("@borc_buyo_fkey", SqlDbType.Char, Pkey);
                myConexao.Executar_Stored_Procedure(objSP);
            }
            foreach (clsCentro_Custo_Receita_Rateio centro in myCentros_Custo_Rateio)
            {
                string sPkey = string.Empty;
                // Each row key joins the order key, the cost centre ID and the percentage text
                // after Funcoes.Texto.Pegar_Numeros and Preencher_Zeros to width 5. Two entries
                // with the same centre and the same percentage produce the same key.
                sPkey = Pkey + centro.Centro_Custo_Receita.ID + Funcoes.Texto.Preencher_Zeros(Funcoes.Texto.Pegar_Numeros(centro.Percentual_Rateio.ToString()), 5);
                objSP = new Stored_Procedure("sp_EVRANO_clsPedido_Compra_Salvar_Centros_Custo");
                objSP.Adicionar_Parametro("@borc_pkey", SqlDbType.Char, sPkey);
                objSP.Adicionar_Parametro("@borc_buyo_fkey", SqlDbType.Char, Pkey);
                objSP.Adicionar_Parametro("@borc_acco_fkey", SqlDbType.Char, centro.Centro_Custo_Receita.ID);
                objSP.Adicionar_Parametro("@borc_percent", SqlDbType.Decimal, centro.Percentual_Rateio);
                // Every row is written with no export date. The procedure receives NULL for it on
                // each save.
                objSP.Adicionar_Parametro("@borc_expo_date", SqlDbType.DateTime, DBNull.Value);
                myConexao.Executar_Stored_Procedure(objSP);
            }
        }
        #endregion
		/// <summary>
		/// Loads the order by ID when the ID is zero or more, and otherwise by Pkey. It returns
		/// true only when a row was found.
		/// </summary>
		public bool Carregar()
        {
            // Throws only when both identifiers are missing. A negative ID together with a
            // non-blank Pkey goes on to load by key.
            if (string.IsNullOrWhiteSpace(Pkey) && ID < 0)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pkey OU ID"));
            }
            Stored_Procedure objSP;
            // Example: ID = 0 loads by ID even if Pkey is also set. The default ID of int.MinValue
            // falls through to the key procedure.
            if (ID >= 0)
            {
                objSP = new Stored_Procedure("sp_clsPedido_Compra_Carregar_ID");
                objSP.Adicionar_Parametro("@buyo_id", SqlDbType.Int, ID);
            }
            else
            {
                objSP = new Stored_Procedure("sp_EVRANO_clsPedido_Compra_Carregar_ID");
                objSP.Adicionar_Parametro("@ID", SqlDbType.Char, Pkey);
            }
            try
            {
                // Only the query itself is wrapped. Conversion errors while filling fields or
                // loading cost centres propagate without translation.
                myConexao.Carregar_Stored_Procedure(objSP, eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
            // When no row is found, no field changes and the method returns false, so an object
            // with a stale or wrong ID keeps its previous values.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
                _Carregar_Centros_Custos();
            }
            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed after its rows have been copied into fields, so nothing
            // later holds on to it.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bRetorno;
        }
        /// <summary>
        /// Reads only the first row of the first table. Every lazily loaded object is reset to null
        /// next to its key, so later property reads load from the new keys.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Clearing the items forces Itens to fetch again for the order just loaded.
            myItens = null;
            myCarregado = true;
            // Básico
            Pkey = dsQry.Tables[0].Rows[0]["buyo_pkey"].ToString();
            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["buyo_id"]);
            myBuyo_dist_fkey = dsQry.Tables[0].Rows[0]["buyo_dist_fkey"].ToString();
            myFornecedor = null;
            Numero = dsQry.Tables[0].Rows[0]["buyo_docu_numb"].ToString().Trim();
            myBuyo_empl_fkey = dsQry.Tables[0].Rows[0]["buyo_buye_empl_fkey"].ToString();
            myComprador = null;
            // The date passes through its string form before conversion, so it depends on ToString
            // and ToDateTime using the same culture.
            Data_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["buyo_regi_date"].ToString());
            Contato = dsQry.Tables[0].Rows[0]["buyo_cont_name"].ToString();
            Valor_Total = Convert.ToDouble(dsQry.Tables[0].Rows[0]["buyo_tota_valu"]);
            Observacoes = dsQry.Tables[0].Rows[0]["buyo_memo"].ToString();
            myBuyo_tall_fkey = dsQry.Tables[0].Rows[0]["buyo_tall_fkey"].ToString();
            myCondicao_Pagamento = null;
            Sufixo = dsQry.Tables[0].Rows[0]["buyo_sufixo"].ToString();
            myBuyo_carr_fkey = dsQry.Tables[0].Rows[0]["buyo_carr_fkey"].ToString();
            myTransportadora = null;
            // A NULL column gives an empty string, which falls to the final branch and loads as
            // Outro.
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
            // The import data is replaced by a new instance here and filled from the import
            // columns. The currency key is read separately above.
            myDados_Importacao = new clsPedido_Compra_Dados_Importacao();
            myDados_Importacao.Agente_Carga = dsQry.Tables[0].Rows[0]["buyo_impo_agen"].ToString();
            myDados_Importacao.Telefone = dsQry.Tables[0].Rows[0]["buyo_impo_phon"].ToString();
            myDados_Importacao.FAX = dsQry.Tables[0].Rows[0]["buyo_impo_fax"].ToString();
            myDados_Importacao.EMail = dsQry.Tables[0].Rows[0]["buyo_impo_mail"].ToString();
            myDados_Importacao.Transportadora = dsQry.Tables[0].Rows[0]["buyo_impo_carr"].ToString();
            myDados_Importacao.Canal = dsQry.Tables[0].Rows[0]["buyo_impo_canal"].ToString();
            myDados_Importacao.Observacoes = dsQry.Tables[0].Rows[0]["buyo_impo_observacoes"].ToString();
            if (dsQry.Tables[0].Rows[0]["buyo_impo_transporte"].ToString().Trim() == "A")
                myDados_Importacao.Tipo_Transporte = clsPedido_Compra_Dados_Importacao.eTipo_Transporte.Aereo;
            else if (dsQry.Tables[0].Rows[0]["buyo_impo_transporte"].ToString().Trim() == "M")
                myDados_Importacao.Tipo_Transporte = clsPedido_Compra_Dados_Importacao.eTipo_Transporte.Martitimo;
            else
                myDados_Importacao.Tipo_Transporte = clsPedido_Compra_Dados_Importacao.eTipo_Transporte.Nenhum;
            if (!dsQry.Tables[0].Rows[0]["buyo_impo_previsao_embarque"].Equals(DBNull.Value))
                myDados_Importacao.Data_Previsao_Embarque = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["buyo_impo_previsao_embarque"]);
            else
                myDados_Importacao.Data_Previsao_Embarque = DateTime.MinValue;
            if (!dsQry.Tables[0].Rows[0]["buyo_impo_previsao_chegada"].Equals(DBNull.Value))
                myDados_Importacao.Data_Previsao_Chegada = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["buyo_impo_previsao_chegada"]);
            else
                myDados_Importacao.Data_Previsao_Chegada = DateTime.MinValue;
            // A new address object replaces any previous one. The city, state and country objects
            // hold only the text read from the row, not loaded records.
            Endereco_Entrega = new clsEndereco(mySessao)
            {
                Logradouro = dsQry.Tables[0].Rows[0]["buyo_deli_addr"].ToString(),
                Numero = dsQry.Tables[0].Rows[0]["buyo_deli_numb"].ToString(),
                Complemento = dsQry.Tables[0].Rows[0]["buyo_deli_comp"].ToString(),
                CEP = dsQry.Tables[0].Rows[0]["buyo_deli_zip"].ToString(),
                Bairro = dsQry.Tables[0].Rows[0]["buyo_deli_neib"].ToString(),
                Cidade = new clsCidade(mySessao)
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
                }
            };
            Tipo_Frete_Descricao = dsQry.Tables[0].Rows[0]["buyo_tran_desc"].ToString();
            myBuyo_Almx_Pkey = dsQry.Tables[0].Rows[0]["buyo_almx_fkey"].ToString();
            myAlmoxarifado = null;
            Valor_Frete = Convert.ToDouble(dsQry.Tables[0].Rows[0]["buyo_frete"]);
            Valor_Despesas_Acessorias = Convert.ToDouble(dsQry.Tables[0].Rows[0]["buyo_desp_acess"]);
            Valor_Seguro = Convert.ToDouble(dsQry.Tables[0].Rows[0]["buyo_seguro"]);
            Valor_Desconto = Convert.ToDouble(dsQry.Tables[0].Rows[0]["buyo_desconto"]);
            myBuyo_Acpo_Fkey = dsQry.Tables[0].Rows[0]["buyo_acpo_fkey"].ToString();
            myCarteira_Titutlo = null;
            Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["buyo_data_criacao"]);
            myBuyo_cuse_fkey = dsQry.Tables[0].Rows[0]["buyo_cuse_fkey"].ToString();
            myUsuario_Criacao = null;
            myBuyo_site = dsQry.Tables[0].Rows[0]["buyo_site"].ToString();
            myFilial = null;
            // The integer is cast without a range check. A value outside -1 to 2 becomes an
            // unnamed eAprovacao value.
            Aprovacao = (eAprovacao)Convert.ToInt32(dsQry.Tables[0].Rows[0]["buyo_aprovacao"]);
            Importado = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["buyo_impo"]);
            if (!dsQry.Tables[0].Rows[0]["buyo_confirmado_data"].Equals(DBNull.Value))
                Confirmacao_Envio_Data = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["buyo_confirmado_data"]);
            else
                Confirmacao_Envio_Data = DateTime.MinValue;
            Confirmacao_Envio_Observacoes = dsQry.Tables[0].Rows[0]["buyo_confirmado_memo"].ToString();
            // The setter stores an empty key, so it must run before the key is read from the row.
            // Swapping the two lines would wipe the loaded key. The same applies to
            // Filial_Faturamento below.
            Tipo_Pedido_Compra = null;
            myBuyo_buypo_id = dsQry.Tables[0].Rows[0]["buyo_buypo_id"].ToString();
            Filial_Faturamento = null;
            myBuyo_filial_faturamento = dsQry.Tables[0].Rows[0]["buyo_filial_faturamento"].ToString();
            Frete_BC_IPI = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["buyo_frete_bc_ipi"]);
        }
        #region Centros de Custo
        /// <summary>
        /// Rebuilds the split list for the current Pkey, replacing the previous list object, so any
        /// reference a caller held to the old list no longer reflects the order.
        /// </summary>
        private void _Carregar_Centros_Custos()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsPedido_Compra_Carregar_Centros_Custos");
            objSP.Adicionar_Parametro("@borc_buyo_fkey", SqlDbType.Char, Pkey);
            myConexao.Carregar_Stored_Procedure(objSP, eTipo_Retorno_SP.DataSet);
            myCentros_Custo_Rateio = new List<clsCentro_Custo_Receita_Rateio>();
            foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                clsCentro_Custo_Receita_Rateio objRateio = new clsCentro_Custo_Receita_Rateio();
                objRateio.Centro_Custo_Receita = new clsCentro_Custo_Receita(mySessao, myConexao)
                {
                    ID = dr["borc_acco_fkey"].ToString()
                };
                // Each cost centre is loaded with its own Carregar call on the shared connection,
                // one extra round trip per split row.
                objRateio.Centro_Custo_Receita.Carregar();
                objRateio.Percentual_Rateio = Convert.ToDouble(dr["borc_percent"]);
                myCentros_Custo_Rateio.Add(objRateio);
            }
        }
        #endregion
        /// <summary>
        /// Builds a fresh item list for the current Pkey. Each row supplies only a key, and each
        /// item then runs its own Carregar on the shared connection.
        /// </summary>
        private void _Carregar_Itens()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsPedido_Compra_Carregar_Itens");
            objSP.Adicionar_Parametro("@buoi_buyo_fkey", SqlDbType.Char, Pkey);
            myConexao.Carregar_Stored_Procedure(objSP, eTipo_Retorno_SP.DataSet);
            myItens = new List<clsPedido_Compra_Item>();
            foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                clsPedido_Compra_Item objItemCompra = new clsPedido_Compra_Item(mySessao, myConexao);
                objItemCompra.Pkey = dr["buoi_pkey"].ToString();
                objItemCompra.Carregar();
                myItens.Add(objItemCompra);
            }
        }
        #region Obter Proximo Número
        /// <summary>
        /// Reads the cached myFilial field, not the Filial property. After Carregar that field is
        /// null until Filial has been read or assigned, so the site must be loaded or set first.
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
        /// Asks the procedure for the next number of the given site and returns the Proximo_Numero
        /// column of the first row. The procedure must return at least one row.
        /// </summary>
        public static string Pegar_Proximo_Numero(ConexaoSqlClient objConexao, clsFilial objFilial)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsPedido_Compra_Pegar_Proximo_Numero");
            objSP.Adicionar_Parametro("@buyo_site", SqlDbType.Char, objFilial.ID);
            objConexao.Carregar_Stored_Procedure(objSP, eTipo_Retorno_SP.DataSet);
            return objSP.Retorno_DataSet.Tables[0].Rows[0]["Proximo_Numero"].ToString();
        }
        #endregion
        #region Aprovacao
        /// <summary>
        /// Looks up by key, sending the ID as NULL. Returns Desconhecido when no row matches.
        /// </summary>
        public static eAprovacao Pegar_Situacao_Aprovacao(ConexaoSqlClient objConexao, string sPkey)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsPedido_Compra_Pegar_Situacao_Aprovacao");
            objSP.Adicionar_Parametro("@buyo_pkey", SqlDbType.Char, sPkey);
            objSP.Adicionar_Parametro("@buyo_id", SqlDbType.Int, DBNull.Value);
            objConexao.Carregar_Stored_Procedure(objSP);
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                return (eAprovacao)Convert.ToInt32(objSP.Retorno_DataSet.Tables[0].Rows[0]["buyo_aprovacao"]);
            }
            else
            {
                return eAprovacao.Desconhecido;
            }
        }
        /// <summary>
        /// Mirrors the key overload: the key is sent as NULL and the ID is used. An unknown ID also
        /// gives Desconhecido.
        /// </summary>
        public static eAprovacao Pegar_Situacao_Aprovacao(ConexaoSqlClient objConexao, int iID)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsPedido_Compra_Pegar_Situacao_Aprovacao");
            objSP.Adicionar_Parametro("@buyo_pkey", SqlDbType.Char, DBNull.Value);
            objSP.Adicionar_Parametro("@buyo_id", SqlDbType.Int, iID);
            objConexao.Carregar_Stored_Procedure(objSP);
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                return (eAprovacao)Convert.ToInt32(objSP.Retorno_DataSet.Tables[0].Rows[0]["buyo_aprovacao"]);
            }
            else
            {
                return eAprovacao.Desconhecido;
            }
        }
        #endregion
        /// <summary>
        /// Refreshes the cached Importado value from the database and returns it. It needs a saved
        /// key even though the error reports the missing field as "ID".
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
        /// Reads buyo_impo for the given key. When no row matches it returns false, the same answer
        /// as for an order that exists but is not an import.
        /// </summary>
        public static bool Eh_Pedido_Importado(ConexaoSqlClient objConexao, string sID)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsPedido_Compra_Eh_Pedido_Importado");
            objSP.Adicionar_Parametro("@buyo_pkey", SqlDbType.Char, sID);
            objConexao.Carregar_Stored_Procedure(objSP);
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                return Convert.ToBoolean(objSP.Retorno_DataSet.Tables[0].Rows[0]["buyo_impo"]);
            }
            else
            {
                return false;
            }
        }
        #region Sufixo
        /// <summary>
        /// Returns one string per row, in the order the procedure returns them, including empty
        /// strings for NULL suffixes.
        /// </summary>
        public static List<string> Pegar_Sufixos(ConexaoSqlClient objConexao)
        {
            List<string> objRetorno = new List<string>();
            Stored_Procedure objSP = new Stored_Procedure("sp_clsPedido_Compra_Pegar_Sufixos");
            objConexao.Carregar_Stored_Procedure(objSP);
            foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                objRetorno.Add(dr["buyo_sufixo"].ToString());
            }
            return objRetorno;
        }
        #endregion
        #endregion
    }
}
