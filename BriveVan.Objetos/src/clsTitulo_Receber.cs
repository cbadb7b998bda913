/*
 * Maps one receivable title to a row of Account_ToReceive, and handles loading, saving and
 * financial movements for it through stored procedures on the connection inherited from
 * ClasseBaseV2. Scalar columns are public properties. Each foreign key is kept as a private key
 * field next to a cached related object; a getter builds and loads that object on first access,
 * and a setter keeps the key in step with the object. Salvar validates, inserts or updates inside
 * a transaction and, on insert, writes the opening movement of the emission value. Carregar reads
 * one row by Pkey, fills every field, clears the cached objects and then reads the renegotiation
 * links. _Movimentar records an optional bank movement and a title movement together in one
 * transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;
using CALTARIX.Objetos;

namespace BriveVan.Objetos
{
	/// <summary>
	/// Table metadata for the base class: names Account_ToReceive as the table and tore_id as the
	/// column given with it.
	/// </summary>
	[CALTARIX_TabelaMetadado("Account_ToReceive", "tore_id", false)]
	public class clsTitulo_Receber : ClasseBaseV2<clsTitulo_Receber>
	{
		/// <summary>
		/// An empty Pkey marks a title that is not yet stored. Salvar inserts when it is blank and
		/// updates otherwise, and Carregar, Total_Quitado, Abater_Emissao_Adiantamento,
		/// Registrar_Agrupamento and _Movimentar all refuse a blank Pkey.
		/// </summary>
		[CALTARIX_CampometaDado("tore_pkey")]
		public string Pkey { get; set; } = string.Empty;
		/// <summary>
		/// int.MinValue means the numeric id is not known yet. Before an update, Salvar looks it up
		/// from Pkey while it still holds this value.
		/// </summary>
		public int ID { get; set; } = int.MinValue;
		public string Descricao { get; set; } = string.Empty;
		public string Documento { get; set; } = string.Empty;
		public DateTime Data_Emissao { get; set; } = DateTime.MinValue;
		public DateTime Vencimento_Original { get; private set; } = DateTime.MinValue;
		public DateTime Vencimento_Atual { get; set; } = DateTime.MinValue;
		public decimal Valor_Emissao { get; set; } = default;
		/// <summary>
		/// Net, additions, discounts and paid values are read-only here. They are filled from the
		/// row in _Carregar_Campos and are never sent by Salvar.
		/// </summary>
		public decimal Valor_Liquido { get; private set; } = default;
		public decimal Valor_Acrescimos { get; private set; } = default;
		public decimal Valor_Descontos { get; private set; } = default;
		public decimal Valor_Quitado { get; private set; } = default;
		/// <summary>
		/// DateTime.MinValue when the paid-date column is empty.
		/// </summary>
		public DateTime Data_Quitacao { get; private set; } = DateTime.MinValue;
		public int Numero_Parcela { get; set; } = default;
		public string Observacoes { get; set; } = string.Empty;
		/// <summary>
		/// Salvar does not send this date. _Carregar_Campos sets it only when the column is
		/// non-empty, so a value from an earlier load or from the caller stays when the row has
		/// none.
		/// </summary>
		public DateTime Data_Exportacao_Registro { get; set; } = DateTime.MinValue;
		public DateTime Data_Entrada_Carteira { get; set; } = DateTime.MinValue;
		public bool Auditado { get; set; } = default;
		public string Nosso_Numero { get; set; } = string.Empty;
		/// <summary>
		/// The boleto fields from here through Data_Boleto_2a_Via are read-only and come only from
		/// _Carregar_Campos.
		/// </summary>
		public string Carteira_Boleto { get; private set; } = string.Empty;
		public string Mensagem_Corpo_Boleto { get; private set; } = string.Empty;
		public string Mensagem_Mora { get; private set; } = string.Empty;
		public string Mensagem_Multa { get; private set; } = string.Empty;
		public string IPTE { get; private set; } = string.Empty;
		public string Codigo_Barras { get; private set; } = string.Empty;
		public DateTime Data_Boleto_1a_Via { get; private set; } = DateTime.MinValue;
		public DateTime Data_Boleto_2a_Via { get; private set; } = DateTime.MinValue;
		public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;
		public DateTime Data_Alteracao { get; private set; } = DateTime.MinValue;
		/// <summary>
		/// Session ids kept as strings. The matching clsSessao objects are built on demand by
		/// Sessao_Criacao and Sessao_Alteracao.
		/// </summary>
		private string myTore_criacao_sessa_id = string.Empty;
		private string myTore_alteracao_sessa_id = string.Empty;
		private clsSessao mySessao_Criacao = default;
		private clsSessao mySessao_Alteracao = default;
		/// <summary>
		/// Each private key field below pairs with a cached object of the related class. The object
		/// is null until its getter loads it or a setter assigns it, and _Carregar_Campos nulls
		/// every cache so that new keys are read again.
		/// </summary>
		private string myTore_cust_fkey = string.Empty;
		private clsCliente myCliente = default;
		public string Pedido_Venda_ID { get; set; } = string.Empty;
		private string myTore_fiou_fkey = string.Empty;
		private clsNota_Fiscal_Propria myNota_Fiscal_Propria = default;
		private string myTore_regi_empl_fkey = string.Empty;
		private clsFuncionario myCriado_Por_Funcionario = default;
		private string myTore_mofi_fkey = string.Empty;
		private clsTipo_Movimento_Financeiro myTipo_Movimento_Financeiro_Emissao = default;
		private string myTore_bank_fkey = string.Empty;
		private clsBanco myBanco_Portador = default;
		private string myTore_cafl_fkey = string.Empty;
		private clsConta_Fluxo_Caixa myConta_Fluxo_Caixa = default;
		private string myTore_acpo_fkey = string.Empty;
		private clsCarteira_Titulo myCarteira = default;
		private string myTore_acpa_fkey = string.Empty;
		private clsTipo_Pagamento myTipo_Pagamento = default;
		private string myTore_baixa_bank_fkey = string.Empty;
		private clsBanco myBanco_de_Baixa = default;
		/// <summary>
		/// Guid.Empty means no settlement is linked. Salvar sends it as a database null.
		/// </summary>
		private Guid myTore_acer_fkey = Guid.Empty;
		private clsAcerto_Financeiro myAcerto_Financeiro = default;
		/// <summary>
		/// Starts empty and is replaced by a new list, with only Pkey set on each entry, every time
		/// _Carregar_Desdobramentos runs.
		/// </summary>
		private List<clsTitulo_Receber> myTitulos_Receber_Destino_Renegociacao = new List<clsTitulo_Receber>();
		/// <summary>
		/// Holds an object with only Pkey set until the Titulo_Receber_Origem_Renegociacao getter
		/// loads it.
		/// </summary>
		private clsTitulo_Receber myTitulo_Receber_Origem_Renegociacao = default;
		private string myTore_Boleto_Bacc_Fkey = string.Empty;
		/// <summary>
		/// Branch key. Salvar requires it and sends it only on insert.
		/// </summary>
		private string myTore_site = string.Empty;
		private clsFilial myFilial = default;
		private string myTore_oser_fkey = string.Empty;
		private clsOrdem_Servico myOrdem_Servico = default;
		/// <summary>
		/// Card fields: int.MinValue in the numeric ones and blank text in the string ones are sent
		/// to the database as null.
		/// </summary>
		public int Cartao_Administradora_ID { get; set; } = int.MinValue;
		public string Cartao_Bandeira_ID { get; set; } = string.Empty;
		public string Cartao_Autorizacao { get; set; } = string.Empty;
		public int Cartao_Parcela_Final { get; set; } = int.MinValue;
		/// <summary>
		/// Set by _Movimentar to the id of the bank movement it created, or to empty when no bank
		/// account was given.
		/// </summary>
		public string Movimento_Bancario_ID { get; private set; } = string.Empty;
		/// <summary>
		/// The purchase order and item keys use int.MinValue for none, both in the getters and as a
		/// database null in Salvar.
		/// </summary>
		private int myTore_buyo_id = int.MinValue;
		private clsPedido_Compra myPedido_Compra = default;
		private int myTore_buoi_id = int.MinValue;
		private clsPedido_Compra_Item myPedido_Compra_Item = default;
		/// <summary>
		/// Zero when the rebate column is null. Not sent by Salvar.
		/// </summary>
		public decimal Rebate_Percentual { get; private set; } = decimal.Zero;
		/// <summary>
		/// Returns the list field itself, so a caller holding it keeps the old list after a reload
		/// replaces the field. Its entries carry only Pkey and are not loaded here.
		/// </summary>
		public List<clsTitulo_Receber> Titulos_Receber_Destino_Renegociacao
		{
			get { return myTitulos_Receber_Destino_Renegociacao; }
		}
		/// <summary>
		/// Loads the origin title the first time it is read after _Carregar_Desdobramentos created
		/// it. Null when the title has no renegotiation origin.
		/// </summary>
		public clsTitulo_Receber Titulo_Receber_Origem_Renegociacao
		{
			get
			{
				#region Carregar
				if (myTitulo_Receber_Origem_Renegociacao != null && !myTitulo_Receber_Origem_Renegociacao.Carregado)
				{
					myTitulo_Receber_Origem_Renegociacao.Carregar();
				}
				#endregion
				return myTitulo_Receber_Origem_Renegociacao;
			}
		}
		public string Sessao_Criacao_ID { get { return myTore_criacao_sessa_id; } }
		/// <summary>
		/// Sessions are built with myUsuario, while the other related objects use mySessao. With no
		/// setter, the id changes only through _Carregar_Campos.
		/// </summary>
		public clsSessao Sessao_Criacao
		{
			get
			{
				// The key is compared with string.Empty, so a whitespace-only id still triggers a
				// load.
				if (mySessao_Criacao == null && this.myTore_criacao_sessa_id != string.Empty)
				{
					// An open connection is reused directly. Otherwise the object gets its own
					// connection from the connection string, which is closed after loading, so the
					// cached object keeps a closed connection.
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						mySessao_Criacao = new clsSessao(myUsuario, myConexao);
						mySessao_Criacao.ID = myTore_criacao_sessa_id;
						mySessao_Criacao.Carregar();
					}
					else
					{
						mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
						mySessao_Criacao.ID = myTore_criacao_sessa_id;
						mySessao_Criacao.Carregar();
						mySessao_Criacao.Conexao.Fechar();
					}
				}
				return mySessao_Criacao;
			}
		}
		public string Sessao_Alteracao_ID { get { return myTore_alteracao_sessa_id; } }
		/// <summary>
		/// Same lazy load as Sessao_Criacao, driven by the alteration session id.
		/// </summary>
		public clsSessao Sessao_Alteracao
		{
			get
			{
				if (mySessao_Alteracao == null && this.myTore_alteracao_sessa_id != string.Empty)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						mySessao_Alteracao = new clsSessao(myUsuario, myConexao);
						mySessao_Alteracao.ID = myTore_alteracao_sessa_id;
						mySessao_Alteracao.Carregar();
					}
					else
					{
						mySessao_Alteracao = new clsSessao(myUsuario, myConexao.String_Conexao);
						mySessao_Alteracao.ID = myTore_alteracao_sessa_id;
						mySessao_Alteracao.Carregar();
						mySessao_Alteracao.Conexao.Fechar();
					}
				}
				return mySessao_Alteracao;
			}
		}
		public string Cliente_ID { get { return myTore_cust_fkey; } }
		/// <summary>
		/// Unlike most getters, this one skips loading for a whitespace-only key as well as an
		/// empty one.
		/// </summary>
		public clsCliente Cliente
		{
			get
			{
				#region Carregar
				if (myCliente == null && !string.IsNullOrWhiteSpace(myTore_cust_fkey))
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myCliente = new clsCliente(mySessao, myConexao);
						myCliente.ID = myTore_cust_fkey;
						myCliente.Carregar();
					}
					else
					{
						myCliente = new clsCliente(mySessao, myConexao.String_Conexao);
						myCliente.ID = myTore_cust_fkey;
						myCliente.Carregar();
						myCliente.Conexao.Fechar();
					}
				}
				#endregion
				return myCliente;
			}
			// Assigning null clears the key. Assigning an object copies its ID, so Salvar sends
			// whatever ID the object holds at that moment.
			set
			{
				myCliente = value;
				if (value != null)
				{
					myTore_cust_fkey = myCliente.ID;
				}
				else
				{
					myTore_cust_fkey = string.Empty;
				}
			}
		}
		public string Nota_Fiscal_Propria_ID { get { return myTore_fiou_fkey; } }
		/// <summary>
		/// Keyed by the note's Pkey, not by an ID property, in both the getter and the setter.
		/// </summary>
		public clsNota_Fiscal_Propria Nota_Fiscal_Propria
		{
			get
			{
				#region Carregar
				if (myNota_Fiscal_Propria == null && this.myTore_fiou_fkey != string.Empty)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao);
						myNota_Fiscal_Propria.Pkey = myTore_fiou_fkey;
						myNota_Fiscal_Propria.Carregar();
					}
					else
					{
						myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao.String_Conexao);
						myNota_Fiscal_Propria.Pkey = myTore_fiou_fkey;
						myNota_Fiscal_Propria.Carregar();
						myNota_Fiscal_Propria.Conexao.Fechar();
					}
				}
				#endregion
				return myNota_Fiscal_Propria;
			}
			set
			{
				myNota_Fiscal_Propria = value;
				if (value != null)
				{
					myTore_fiou_fkey = myNota_Fiscal_Propria.Pkey;
				}
				else
				{
					myTore_fiou_fkey = string.Empty;
				}
			}
		}
		public string Criado_Por_Funcionario_ID { get { return myTore_regi_empl_fkey; } }
		/// <summary>
		/// Read-only. On insert, Salvar sends myUsuario.Funcionario_ID but leaves
		/// myTore_regi_empl_fkey unchanged, so this stays empty until the next Carregar.
		/// </summary>
		public clsFuncionario Criado_Por_Funcionario
		{
			get
			{
				#region Carregar
				if (myCriado_Por_Funcionario == null && this.myTore_regi_empl_fkey != string.Empty)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myCriado_Por_Funcionario = new clsFuncionario(mySessao, myConexao);
						myCriado_Por_Funcionario.ID = myTore_regi_empl_fkey;
						myCriado_Por_Funcionario.Carregar();
					}
					else
					{
						myCriado_Por_Funcionario = new clsFuncionario(mySessao, myConexao.String_Conexao);
						myCriado_Por_Funcionario.ID = myTore_regi_empl_fkey;
						myCriado_Por_Funcionario.Carregar();
						myCriado_Por_Funcionario.Conexao.Fechar();
					}
				}
				#endregion
				return myCriado_Por_Funcionario;
			}
		}
		public string Tipo_Movimento_Financeiro_Emissao_ID { get { return myTore_mofi_fkey; } }
		/// <summary>
		/// Emission movement type. Salvar requires its key and sends it only on insert, and the
		/// insert branch reloads it to post the opening movement.
		/// </summary>
		public clsTipo_Movimento_Financeiro Tipo_Movimento_Financeiro_Emissao
		{
			get
			{
				#region Carregar
				if (myTipo_Movimento_Financeiro_Emissao == null && this.myTore_mofi_fkey != string.Empty)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myTipo_Movimento_Financeiro_Emissao = new clsTipo_Movimento_Financeiro(mySessao, myConexao);
						myTipo_Movimento_Financeiro_Emissao.ID = myTore_mofi_fkey;
						myTipo_Movimento_Financeiro_Emissao.Carregar();
					}
					else
					{
						myTipo_Movimento_Financeiro_Emissao = new clsTipo_Movimento_Financeiro(mySessao, myConexao.String_Conexao);
						myTipo_Movimento_Financeiro_Emissao.ID = myTore_mofi_fkey;
						myTipo_Movimento_Financeiro_Emissao.Carregar();
						myTipo_Movimento_Financeiro_Emissao.Conexao.Fechar();
					}
				}
				#endregion
				return myTipo_Movimento_Financeiro_Emissao;
			}
			set
			{
				myTipo_Movimento_Financeiro_Emissao = value;
				if (value != null)
				{
					myTore_mofi_fkey = myTipo_Movimento_Financeiro_Emissao.ID;
				}
				else
				{
					myTore_mofi_fkey = string.Empty;
				}
			}
		}
		public string Banco_Portador_ID { get { return myTore_bank_fkey; } }
		/// <summary>
		/// Carrying bank. It has its own key and cache, separate from Banco_de_Baixa, even though
		/// both are clsBanco.
		/// </summary>
		public clsBanco Banco_Portador
		{
			get
			{
				#region Carregar
				if (myBanco_Portador == null && this.myTore_bank_fkey != string.Empty)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myBanco_Portador = new clsBanco(mySessao, myConexao);
						myBanco_Portador.ID = myTore_bank_fkey;
						myBanco_Portador.Carregar();
					}
					else
					{
						myBanco_Portador = new clsBanco(mySessao, myConexao.String_Conexao);
						myBanco_Portador.ID = myTore_bank_fkey;
						myBanco_Portador.Carregar();
						myBanco_Portador.Conexao.Fechar();
					}
				}
				#endregion
				return myBanco_Portador;
			}
			set
			{
				myBanco_Portador = value;
				if (value != null)
				{
					myTore_bank_fkey = myBanco_Portador.ID;
				}
				else
				{
					myTore_bank_fkey = string.Empty;
				}
			}
		}
		public string Conta_Fluxo_Caixa_ID { get { return myTore_cafl_fkey; } }
		/// <summary>
		/// Cash-flow account. Its key is required by Salvar and sent on every save.
		/// </summary>
		public clsConta_Fluxo_Caixa Conta_Fluxo_Caixa
		{
			get
			{
				#region Carregar
				if (myConta_Fluxo_Caixa == null && this.myTore_cafl_fkey != string.Empty)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myConta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(mySessao, myConexao);
						myConta_Fluxo_Caixa.ID = myTore_cafl_fkey;
						myConta_Fluxo_Caixa.Carregar();
					}
					else
					{
						myConta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(mySessao, myConexao.String_Conexao);
						myConta_Fluxo_Caixa.ID = myTore_cafl_fkey;
						myConta_Fluxo_Caixa.Carregar();
						myConta_Fluxo_Caixa.Conexao.Fechar();
					}
				}
				#endregion
				return myConta_Fluxo_Caixa;
			}
			set
			{
				myConta_Fluxo_Caixa = value;
				if (value != null)
				{
					myTore_cafl_fkey = myConta_Fluxo_Caixa.ID;
				}
				else
				{
					myTore_cafl_fkey = string.Empty;
				}
			}
		}
		public string Carteira_ID { get { return myTore_acpo_fkey; } }
		/// <summary>
		/// Title portfolio, keyed by myTore_acpo_fkey. It is separate from the read-only
		/// Carteira_Boleto text.
		/// </summary>
		public clsCarteira_Titulo Carteira
		{
			get
			{
				#region Carregar
				if (myCarteira == null && this.myTore_acpo_fkey != string.Empty)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myCarteira = new clsCarteira_Titulo(mySessao, myConexao);
						myCarteira.ID = myTore_acpo_fkey;
						myCarteira.Carregar();
					}
					else
					{
						myCarteira = new clsCarteira_Titulo(mySessao, myConexao.String_Conexao);
						myCarteira.ID = myTore_acpo_fkey;
						myCarteira.Carregar();
						myCarteira.Conexao.Fechar();
					}
				}
				#endregion
				return myCarteira;
			}
			set
			{
				myCarteira = value;
				if (value != null)
				{
					myTore_acpo_fkey = myCarteira.ID;
				}
				else
				{
					myTore_acpo_fkey = string.Empty;
				}
			}
		}
		public string Tipo_Pagamento_ID { get { return myTore_acpa_fkey; } }
		/// <summary>
		/// Payment type of the title. A blank key is sent as a database null.
		/// </summary>
		public clsTipo_Pagamento Tipo_Pagamento
		{
			get
			{
				#region Carregar
				if (myTipo_Pagamento == null && this.myTore_acpa_fkey != string.Empty)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myTipo_Pagamento = new clsTipo_Pagamento(mySessao, myConexao);
						myTipo_Pagamento.ID = myTore_acpa_fkey;
						myTipo_Pagamento.Carregar();
					}
					else
					{
						myTipo_Pagamento = new clsTipo_Pagamento(mySessao, myConexao.String_Conexao);
						myTipo_Pagamento.ID = myTore_acpa_fkey;
						myTipo_Pagamento.Carregar();
						myTipo_Pagamento.Conexao.Fechar();
					}
				}
				#endregion
				return myTipo_Pagamento;
			}
			set
			{
				myTipo_Pagamento = value;
				if (value != null)
				{
					myTore_acpa_fkey = myTipo_Pagamento.ID;
				}
				else
				{
					myTore_acpa_fkey = string.Empty;
				}
			}
		}
		public string Banco_de_Baixa_ID { get { return myTore_baixa_bank_fkey; } }
		/// <summary>
		/// Settlement bank. Same pattern as Banco_Portador, with its own key field.
		/// </summary>
		public clsBanco Banco_de_Baixa
		{
			get
			{
				#region Carregar
				if (myBanco_de_Baixa == null && this.myTore_baixa_bank_fkey != string.Empty)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myBanco_de_Baixa = new clsBanco(mySessao, myConexao);
						myBanco_de_Baixa.ID = myTore_baixa_bank_fkey;
						myBanco_de_Baixa.Carregar();
					}
					else
					{
						myBanco_de_Baixa = new clsBanco(mySessao, myConexao.String_Conexao);
						myBanco_de_Baixa.ID = myTore_baixa_bank_fkey;
						myBanco_de_Baixa.Carregar();
						myBanco_de_Baixa.Conexao.Fechar();
					}
				}
				#endregion
				return myBanco_de_Baixa;
			}
			set
			{
				myBanco_de_Baixa = value;
				if (value != null)
				{
					myTore_baixa_bank_fkey = myBanco_de_Baixa.ID;
				}
				else
				{
					myTore_baixa_bank_fkey = string.Empty;
				}
			}
		}
		/// <summary>
		/// The only relation keyed by a Guid. The getter passes the Guid as a string to the related
		/// object's ID.
		/// </summary>
		public clsAcerto_Financeiro Acerto_Financeiro
		{
			get
			{
				#region Carregar
				if (myAcerto_Financeiro == null && this.myTore_acer_fkey != Guid.Empty)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myAcerto_Financeiro = new clsAcerto_Financeiro(mySessao, myConexao);
						myAcerto_Financeiro.ID = myTore_acer_fkey.ToString();
						myAcerto_Financeiro.Carregar();
					}
					else
					{
						myAcerto_Financeiro = new clsAcerto_Financeiro(mySessao, myConexao.String_Conexao);
						myAcerto_Financeiro.ID = myTore_acer_fkey.ToString();
						myAcerto_Financeiro.Carregar();
						myAcerto_Financeiro.Conexao.Fechar();
					}
				}
				#endregion
				return myAcerto_Financeiro;
			}
			set
			{
				myAcerto_Financeiro = value;
				if (value != null)
				{
					// Guid.Parse throws a FormatException when the assigned settlement's ID is not
					// Guid text.
					myTore_acer_fkey = Guid.Parse(myAcerto_Financeiro.ID.ToString());
				}
				else
				{
					myTore_acer_fkey = Guid.Empty;
				}
			}
		}
		public string Filial_ID { get { return myTore_site; } }
		public clsFilial Filial
		{
			get
			{
				#region Carregar
				if (myFilial == null && this.myTore_site != string.Empty)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myFilial = new clsFilial(mySessao, myConexao);
						myFilial.ID = myTore_site;
						myFilial.Carregar();
					}
					else
					{
						myFilial = new clsFilial(mySessao, myConexao.String_Conexao);
						myFilial.ID = myTore_site;
						myFilial.Carregar();
						myFilial.Conexao.Fechar();
					}
				}
				#endregion
				return myFilial;
			}
			set
			{
				myFilial = value;
				if (value != null)
				{
					myTore_site = myFilial.ID;
				}
				else
				{
					myTore_site = string.Empty;
				}
			}
		}
		public string Ordem_Servico_ID { get { return myTore_oser_fkey; } }
		/// <summary>
		/// Service order, keyed by Pkey and checked with the IsNullOrWhiteSpace extension method.
		/// </summary>
		public clsOrdem_Servico Ordem_Servico
		{
			get
			{
				#region Carregar
				if (myOrdem_Servico == null && !myTore_oser_fkey.IsNullOrWhiteSpace())
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myOrdem_Servico = new clsOrdem_Servico(mySessao, myConexao);
						myOrdem_Servico.Pkey = myTore_oser_fkey;
						myOrdem_Servico.Carregar();
					}
					else
					{
						myOrdem_Servico = new clsOrdem_Servico(mySessao, myConexao.String_Conexao);
						myOrdem_Servico.Pkey = myTore_oser_fkey;
						myOrdem_Servico.Carregar();
						myOrdem_Servico.Conexao.Fechar();
					}
				}
				#endregion
				return myOrdem_Servico;
			}
			set
			{
				myOrdem_Servico = value;
				if (value != null)
				{
					myTore_oser_fkey = myOrdem_Servico.Pkey;
				}
				else
				{
					myTore_oser_fkey = string.Empty;
				}
			}
		}
		public int Pedido_Compra_ID { get { return myTore_buyo_id; } }
		/// <summary>
		/// Integer key with int.MinValue as none. Assigning null restores that marker.
		/// </summary>
		public clsPedido_Compra Pedido_Compra
		{
			get
			{
				#region Carregar
				if (myPedido_Compra == null && myTore_buyo_id != int.MinValue)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myPedido_Compra = new clsPedido_Compra(mySessao, myConexao);
						myPedido_Compra.ID = myTore_buyo_id;
						myPedido_Compra.Carregar();
					}
					else
					{
						myPedido_Compra = new clsPedido_Compra(mySessao, myConexao.String_Conexao);
						myPedido_Compra.ID = myTore_buyo_id;
						myPedido_Compra.Carregar();
						myPedido_Compra.Conexao.Fechar();
					}
				}
				#endregion
				return myPedido_Compra;
			}
			set
			{
				myPedido_Compra = value;
				if (value != null)
				{
					myTore_buyo_id = myPedido_Compra.ID;
				}
				else
				{
					myTore_buyo_id = int.MinValue;
				}
			}
		}
		public int Pedido_Compra_Item_ID { get { return myTore_buoi_id; } }
		/// <summary>
		/// Same integer-key pattern as Pedido_Compra, for the order item.
		/// </summary>
		public clsPedido_Compra_Item Pedido_Compra_Item
		{
			get
			{
				#region Carregar
				if (myPedido_Compra_Item == null && myTore_buoi_id != int.MinValue)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myPedido_Compra_Item = new clsPedido_Compra_Item(mySessao, myConexao);
						myPedido_Compra_Item.ID = myTore_buoi_id;
						myPedido_Compra_Item.Carregar();
					}
					else
					{
						myPedido_Compra_Item = new clsPedido_Compra_Item(mySessao, myConexao.String_Conexao);
						myPedido_Compra_Item.ID = myTore_buoi_id;
						myPedido_Compra_Item.Carregar();
						myPedido_Compra_Item.Conexao.Fechar();
					}
				}
				#endregion
				return myPedido_Compra_Item;
			}
			set
			{
				myPedido_Compra_Item = value;
				if (value != null)
				{
					myTore_buoi_id = myPedido_Compra_Item.ID;
				}
				else
				{
					myTore_buoi_id = int.MinValue;
				}
			}
		}
		/// <summary>
		/// The three constructors mirror the getters: session only, a connection string, or an
		/// existing ConexaoSqlClient that the related objects then share.
		/// </summary>
		public clsTitulo_Receber(clsSessao objSessao) : base(objSessao) { }
		public clsTitulo_Receber(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
		public clsTitulo_Receber(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
		/// <summary>
		/// Plain key with no lazy object. Salvar does not send it, and loading overwrites it only
		/// when the column is non-empty.
		/// </summary>
		public string Tore_Boleto_Bacc_Fkey
		{
			get { return myTore_Boleto_Bacc_Fkey; }
			set { myTore_Boleto_Bacc_Fkey = value; }
		}
		/// <summary>
		/// Saves without a bank import record attached to the opening movement.
		/// </summary>
		public void Salvar() { Salvar(null); }
		/// <summary>
		/// Checks required fields, builds the insert or update procedure call, then runs it in a
		/// transaction. On insert it reads back Pkey and ID and posts the opening movement. Any
		/// failure rolls back and restores Pkey, ID and the loaded flag.
		/// </summary>
		public void Salvar(clsMovimento_Bancario_Importacao objMovimento_Bancario_Importacao)
		{
			#region Validar
			// All checks run before any database work, in this order. Only the first missing field
			// is reported.
			if (string.IsNullOrWhiteSpace(myTore_site)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Filial")); }
			if (string.IsNullOrWhiteSpace(myTore_cust_fkey)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Cliente/Sacado")); }
			if (string.IsNullOrWhiteSpace(myTore_mofi_fkey)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Tipo_Movimento_Financeiro_Emissao")); }
			if (string.IsNullOrWhiteSpace(myTore_cafl_fkey)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Conta_Fluxo_Caixa")); }
			if (string.IsNullOrWhiteSpace(Descricao)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Descricao")); }
			if (string.IsNullOrWhiteSpace(Documento)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Documento")); }
			if (Data_Emissao == DateTime.MinValue) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Data_Emissao")); }
			if (Vencimento_Atual == DateTime.MinValue) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Data_Vencimento_Atual")); }
			#endregion
			#region Stored_Procedure
			// A blank Pkey selects the insert path, even when ID already holds a value.
			bool bInsert = string.IsNullOrWhiteSpace(Pkey);

			Stored_Procedure objConn;
			if (bInsert)
			{
				#region Validar campos obrigatórios de inserção
				// Only an insert requires a positive emission value, and the update procedure is
				// never given one. For example, Valor_Emissao of 0 fails here on insert but passes
				// on update.
				if (Valor_Emissao <= decimal.Zero) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Valor_Emissao")); }
				#endregion
				objConn = new Stored_Procedure("sp_clsTitulo_Receber_Inserir");
				#region Atribuir parâmetros inserção
				// The new 15-character key comes back through this return parameter and is read
				// after the procedure runs.
				objConn.Adicionar_Parametro_Retorno("@tore_pkey", SqlDbType.Char, 15);
				// The server database name reduced by Resumir_Texto to exactly 5 characters.
				var sNomeBcoResumido = Resumir_Texto(myConexao.Pegar_Nome_Banco_Dados_Servidor(), 5);
				objConn.Adicionar_Parametro("@nome_bco_dados_resumido", SqlDbType.VarChar, sNomeBcoResumido, false);
				objConn.Adicionar_Parametro("@tore_site", SqlDbType.Char, myTore_site, false);
				objConn.Adicionar_Parametro("@tore_cust_fkey", SqlDbType.Char, myTore_cust_fkey, false);
				objConn.Adicionar_Parametro("@tore_regi_empl_fkey", SqlDbType.Char, myUsuario.Funcionario_ID, false);
				objConn.Adicionar_Parametro("@tore_mofi_fkey", SqlDbType.Char, myTore_mofi_fkey, false);
				#endregion
			}
			else
			{
				#region Altear
				// The update procedure takes the integer id, so it is fetched by Pkey when only
				// the key is known. The quote is doubled because Pkey is embedded in the SQL text.
				if (ID == int.MinValue) { ID = Convert.ToInt32(myConexao.Pegar_Campo($"SELECT tore_id FROM Account_ToReceive WHERE tore_pkey = '{Pkey.Replace("'", "''")}'", null)); }
				#endregion
				objConn = new Stored_Procedure("sp_clsTitulo_Receber_Atualizar");
				#region Atribuir parâmetros alteração
				objConn.Adicionar_Parametro("@tore_id", SqlDbType.Int, ID, false);
				#endregion
			}
			#region Atribuir parâmetros inserção/alteração
			// Parameters from here on are sent on both insert and update. Blank strings,
			// int.MinValue, DateTime.MinValue and Guid.Empty all become database nulls.
			objConn.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID, false);
			objConn.Adicionar_Parametro("@tore_desc", SqlDbType.VarChar, Descricao, false);
			objConn.Adicionar_Parametro("@tore_docu_numb", SqlDbType.VarChar, Documento, false);
			objConn.Adicionar_Parametro("@Data_Emissao", SqlDbType.DateTime, Data_Emissao, false);
			objConn.Adicionar_Parametro("@Data_Vencimento", SqlDbType.DateTime, Vencimento_Atual, false);
			objConn.Adicionar_Parametro("@tore_sequ", SqlDbType.Int, Numero_Parcela, false);
			objConn.Adicionar_Parametro("@tore_fiou_fkey", SqlDbType.Char, _Valor_Ou_Nulo(myTore_fiou_fkey), false);
			objConn.Adicionar_Parametro("@tore_memo", SqlDbType.VarChar, Observacoes, false);
			objConn.Adicionar_Parametro("@tore_bank_fkey", SqlDbType.Char, _Valor_Ou_Nulo(myTore_bank_fkey), false);
			objConn.Adicionar_Parametro("@tore_cafl_fkey", SqlDbType.Char, myTore_cafl_fkey, false);
			objConn.Adicionar_Parametro("@tore_acpo_fkey", SqlDbType.Char, _Valor_Ou_Nulo(myTore_acpo_fkey), false);
			objConn.Adicionar_Parametro("@tore_acpa_fkey", SqlDbType.Char, _Valor_Ou_Nulo(myTore_acpa_fkey), false);
			if (Data_Entrada_Carteira != DateTime.MinValue) { objConn.Adicionar_Parametro("@tore_data_carteira", SqlDbType.DateTime, Data_Entrada_Carteira, false); }
			else { objConn.Adicionar_Parametro("@tore_data_carteira", SqlDbType.DateTime, DBNull.Value, false); }
			objConn.Adicionar_Parametro("@tore_baixa_bank_fkey", SqlDbType.Char, _Valor_Ou_Nulo(myTore_baixa_bank_fkey), false);
			objConn.Adicionar_Parametro("@tore_auditado", SqlDbType.Bit, Auditado, false);
			if (myTore_acer_fkey != Guid.Empty) { objConn.Adicionar_Parametro("@tore_acer_fkey", SqlDbType.UniqueIdentifier, myTore_acer_fkey, false); }
			else { objConn.Adicionar_Parametro("@tore_acer_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false); }
			if (myTore_buyo_id != int.MinValue) { objConn.Adicionar_Parametro("@tore_buyo_id", SqlDbType.Int, myTore_buyo_id, false); }
			else { objConn.Adicionar_Parametro("@tore_buyo_id", SqlDbType.Int, DBNull.Value, false); }
			if (myTore_buoi_id != int.MinValue) { objConn.Adicionar_Parametro("@tore_buoi_id", SqlDbType.Int, myTore_buoi_id, false); }
			else { objConn.Adicionar_Parametro("@tore_buoi_id", SqlDbType.Int, DBNull.Value, false); }
			// Anything that is not Guid text, including an empty string, is sent as null, so a
			// malformed Pedido_Venda_ID is dropped without an error.
			if (Guid.TryParse(Pedido_Venda_ID, out Guid guiPedido_Venda_ID)) { objConn.Adicionar_Parametro("@tore_selo_fkey", SqlDbType.UniqueIdentifier, guiPedido_Venda_ID, false); }
			else { objConn.Adicionar_Parametro("@tore_selo_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false); }
			if (Cartao_Administradora_ID != int.MinValue) { objConn.Adicionar_Parametro("@tore_crdmg_id", SqlDbType.Int, Cartao_Administradora_ID, false); }
			else { objConn.Adicionar_Parametro("@tore_crdmg_id", SqlDbType.Int, DBNull.Value, false); }
			objConn.Adicionar_Parametro("@tore_crca_fkey", SqlDbType.Char, _Valor_Ou_Nulo(Cartao_Bandeira_ID), false);
			objConn.Adicionar_Parametro("@tore_numero_autorizacao", SqlDbType.VarChar, _Valor_Ou_Nulo(Cartao_Autorizacao), false);
			if (Cartao_Parcela_Final != int.MinValue) { objConn.Adicionar_Parametro("@tore_sequ_final", SqlDbType.Int, Cartao_Parcela_Final, false); }
			else { objConn.Adicionar_Parametro("@tore_sequ_final", SqlDbType.Int, DBNull.Value, false); }
			// Only the update call receives @gravar_outros, always true.
			if (bInsert == false)
			{
				objConn.Adicionar_Parametro("@gravar_outros", SqlDbType.Bit, true, false);
			}
			#endregion
			#endregion
			// Snapshot of the state that the insert path changes, so the catch block can put it
			// back.
			string sPkey_Anterior = Pkey;
			int iID_Anterior = ID;
			bool bCarregado_Anterior = myCarregado;
			try
			{
				#region Alterar
				// The procedure and, on insert, the opening movement share this transaction, so a
				// failed movement also undoes the insert.
				myConexao.Transacao_Begin();
				myConexao.Executar_Stored_Procedure(objConn);
				#endregion
				#region Inserir
				if (bInsert)
				{
					Pkey = objConn.Retorno_Valor.ToString();
					// The integer id is not returned by the procedure, so it is read by the new
					// Pkey inside the same transaction.
					ID = Convert.ToInt32(myConexao.Pegar_Campo($"SELECT tore_id FROM Account_ToReceive WHERE tore_pkey = '{Pkey.Replace("'", "''")}'", null));
					// Marks the object as loaded even though columns filled by the database, such
					// as Vencimento_Original or Valor_Liquido, have not been read back.
					myCarregado = true;
					// A fresh copy of the emission movement type is loaded on this connection,
					// apart from the cached Tipo_Movimento_Financeiro_Emissao.
					var ojbTipoMovimentoFinanceiro = new clsTipo_Movimento_Financeiro(mySessao, myConexao);
					ojbTipoMovimentoFinanceiro.ID = myTore_mofi_fkey;
					ojbTipoMovimentoFinanceiro.Carregar();
					var objTituloReceberMovimento = new clsTitulo_Receber_Movimento(mySessao, myConexao);
					objTituloReceberMovimento.Titulo_Receber = this;
					// The opening movement is dated by the server clock, not by Data_Emissao.
					objTituloReceberMovimento.Data_Movimento = myConexao.Pegar_Data_Servidor();
					objTituloReceberMovimento.Tipo_Movimento_Financeiro = ojbTipoMovimentoFinanceiro;
					objTituloReceberMovimento.Valor = Valor_Emissao;
					objTituloReceberMovimento.Movimento_Bancario_Importacao = objMovimento_Bancario_Importacao;
					objTituloReceberMovimento.Gerar_Movimento();
				}
				#endregion
				myConexao.Transacao_Commit(false);
			}
			catch (Exception e)
			{
				// Rollback first, then restore the snapshot, so a failed insert leaves Pkey blank
				// and a retry inserts again.
				myConexao.Transacao_Rollback();
				Pkey = sPkey_Anterior;
				ID = iID_Anterior;
				myCarregado = bCarregado_Anterior;
				throw Erros.Traduzir_Erro(e);
			}
		}
		/// <summary>
		/// Whitespace-only text becomes DBNull as well. Other text is returned as given, without
		/// trimming.
		/// </summary>
		private static object _Valor_Ou_Nulo(string sCodigo)
		{
			if (!string.IsNullOrWhiteSpace(sCodigo)) { return sCodigo; }
			return DBNull.Value;
		}
		/// <summary>
		/// Returns true when the row exists. When no row is found, fields stay as they were and
		/// false is returned.
		/// </summary>
		public bool Carregar()
		{
			#region Validar
			// Needs Pkey. A whitespace-only Pkey is rejected just like an empty one.
			if (Pkey.Trim() == string.Empty) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }
			#endregion
			#region Stored_Procedure
			Stored_Procedure objConn = new Stored_Procedure("sp_EVRANO_clsTitulo_Receber_Carregar_ID");
			objConn.Adicionar_Parametro("@tore_pkey", SqlDbType.Char, Pkey, false);
			#endregion
			try
			{
				myConexao.Carregar_Stored_Procedure(objConn);
			}
			catch (Exception e)
			{
				throw Erros.Traduzir_Erro(e);
			}
			// _Carregar_Campos runs only with a row present, since it reads Rows[0]
			// unconditionally.
			if (objConn.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				#region Carregar Campos
				_Carregar_Campos(objConn.Retorno_DataSet);
				#endregion
			}
			var bExisteCadastro = objConn.Retorno_DataSet.Tables[0].Rows.Count > 0;
			// The DataSet is disposed after the row count has been taken for the return value.
			objConn.Retorno_DataSet.Dispose();
			objConn = null;
			return bExisteCadastro;
		}
		/// <summary>
		/// Copies the first row into the fields and nulls each cached related object next to its
		/// key, so the lazy getters reload against the new keys. It ends by reading the
		/// renegotiation links.
		/// </summary>
		private void _Carregar_Campos(DataSet dsQry)
		{
			myCarregado = true;
			Pkey = dsQry.Tables[0].Rows[0]["tore_pkey"].ToString();
			ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["tore_id"]);
			var drwLinha = dsQry.Tables[0].Rows[0];
			// The creation and alteration dates fall back to MinValue on null. Columns read with a
			// bare Convert, such as tore_prin_date or tore_valu, must be non-null or the load
			// throws.
			Data_Criacao = drwLinha["tore_regi_date"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(drwLinha["tore_regi_date"]);
			Data_Alteracao = drwLinha["tore_alteracao_data"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(drwLinha["tore_alteracao_data"]);
			myTore_criacao_sessa_id = drwLinha["tore_criacao_sessa_id"] == DBNull.Value ? string.Empty : drwLinha["tore_criacao_sessa_id"].ToString();
			mySessao_Criacao = null;
			myTore_alteracao_sessa_id = drwLinha["tore_alteracao_sessa_id"] == DBNull.Value ? string.Empty : drwLinha["tore_alteracao_sessa_id"].ToString();
			mySessao_Alteracao = null;
			// The branch key is not trimmed, while the customer key is. The Filial getter's
			// string.Empty test therefore sees the column text as stored.
			myTore_site = dsQry.Tables[0].Rows[0]["tore_site"].ToString();
			myFilial = null;
			Descricao = dsQry.Tables[0].Rows[0]["tore_desc"].ToString().Trim();
			Documento = dsQry.Tables[0].Rows[0]["tore_docu_numb"].ToString().Trim();
			myTore_cust_fkey = dsQry.Tables[0].Rows[0]["tore_cust_fkey"].ToString().Trim();
			myCliente = null;
			Data_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["tore_prin_date"]);
			Vencimento_Original = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["tore_orig_due__date"]);
			Vencimento_Atual = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["tore_due__date"]);
			Valor_Emissao = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["tore_valu"]);
			Valor_Liquido = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["tore_valu_liqu"]);
			Valor_Acrescimos = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["tore_othe_tax__valu"]);
			Valor_Descontos = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["tore_disc_valu"]);
			Valor_Quitado = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["tore_paid_valu"]);
			// DBNull.ToString() gives an empty string, so a null paid date ends up as
			// DateTime.MinValue.
			if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["tore_paid_date"].ToString())) { Data_Quitacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["tore_paid_date"]); }
			else { Data_Quitacao = DateTime.MinValue; }
			Numero_Parcela = Convert.ToInt32(dsQry.Tables[0].Rows[0]["tore_sequ"]);
			myTore_regi_empl_fkey = dsQry.Tables[0].Rows[0]["tore_regi_empl_fkey"].ToString();
			myCriado_Por_Funcionario = null;
			Observacoes = dsQry.Tables[0].Rows[0]["tore_memo"].ToString();
			myTore_mofi_fkey = dsQry.Tables[0].Rows[0]["tore_mofi_fkey"].ToString();
			myTipo_Movimento_Financeiro_Emissao = null;
			myTore_bank_fkey = dsQry.Tables[0].Rows[0]["tore_bank_fkey"].ToString();
			myBanco_Portador = null;
			myTore_cafl_fkey = dsQry.Tables[0].Rows[0]["tore_cafl_fkey"].ToString();
			myConta_Fluxo_Caixa = null;
			myTore_acpo_fkey = dsQry.Tables[0].Rows[0]["tore_acpo_fkey"].ToString();
			myCarteira = null;
			myTore_acpa_fkey = dsQry.Tables[0].Rows[0]["tore_acpa_fkey"].ToString();
			myTipo_Pagamento = null;
			// With no else branch, a null column leaves the previous export and portfolio-entry
			// dates in place.
			if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["tore_expo_date"].ToString())) { Data_Exportacao_Registro = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["tore_expo_date"].ToString()); }
			if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["tore_data_carteira"].ToString())) { Data_Entrada_Carteira = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["tore_data_carteira"].ToString()); }
			myTore_baixa_bank_fkey = dsQry.Tables[0].Rows[0]["tore_baixa_bank_fkey"].ToString();
			myBanco_de_Baixa = null;
			Auditado = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["tore_auditado"]);
			// A null settlement column becomes Guid.Empty, which keeps Salvar sending null for it.
			if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["tore_acer_fkey"].ToString())) { myTore_acer_fkey = Guid.Parse(dsQry.Tables[0].Rows[0]["tore_acer_fkey"].ToString()); }
			else { myTore_acer_fkey = Guid.Empty; }
			myAcerto_Financeiro = null;
			myTore_fiou_fkey = dsQry.Tables[0].Rows[0]["tore_fiou_fkey"].ToString();
			myNota_Fiscal_Propria = null;
			Nosso_Numero = dsQry.Tables[0].Rows[0]["tore_boleto_nosso_numero"].ToString();
			// The boleto account key is overwritten only when the column has text.
			if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["tore_boleto_bacc_fkey"].ToString())) { myTore_Boleto_Bacc_Fkey = dsQry.Tables[0].Rows[0]["tore_boleto_bacc_fkey"].ToString(); }
			Carteira_Boleto = dsQry.Tables[0].Rows[0]["tore_boleto_carteira"].ToString().Trim();
			Mensagem_Corpo_Boleto = dsQry.Tables[0].Rows[0]["tore_boleto_msg_corpo"].ToString().Trim();
			Mensagem_Mora = dsQry.Tables[0].Rows[0]["tore_msg_mora"].ToString().Trim();
			Mensagem_Multa = dsQry.Tables[0].Rows[0]["tore_msg_multa"].ToString().Trim();
			IPTE = dsQry.Tables[0].Rows[0]["tore_boleto_ipte"].ToString().Trim();
			Codigo_Barras = dsQry.Tables[0].Rows[0]["tore_boleto_barras"].ToString().Trim();
			Data_Boleto_1a_Via = dsQry.Tables[0].Rows[0]["tore_boleto_1a_via_datetime"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dsQry.Tables[0].Rows[0]["tore_boleto_1a_via_datetime"]);
			Data_Boleto_2a_Via = dsQry.Tables[0].Rows[0]["tore_boleto_2a_via_datetime"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dsQry.Tables[0].Rows[0]["tore_boleto_2a_via_datetime"]);
			myTore_oser_fkey = dsQry.Tables[0].Rows[0]["tore_oser_fkey"].ToString();
			myOrdem_Servico = null;
			myPedido_Compra = null;
			// A null column maps back to the int.MinValue marker used by the getter and by Salvar.
			if (!dsQry.Tables[0].Rows[0]["tore_buyo_id"].Equals(DBNull.Value))
			{
				myTore_buyo_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["tore_buyo_id"]);
			}
			else
			{
				myTore_buyo_id = int.MinValue;
			}
			myPedido_Compra_Item = null;
			if (!dsQry.Tables[0].Rows[0]["tore_buoi_id"].Equals(DBNull.Value))
			{
				myTore_buoi_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["tore_buoi_id"]);
			}
			else
			{
				myTore_buoi_id = int.MinValue;
			}
			var drwLinhaCarregar = dsQry.Tables[0].Rows[0];
			// A null column gives an empty string here, which Salvar later sends as null because
			// it fails Guid.TryParse.
			Pedido_Venda_ID = drwLinhaCarregar["tore_selo_fkey"].ToString();
			Cartao_Administradora_ID = !drwLinhaCarregar["tore_crdmg_id"].Equals(DBNull.Value) ? Convert.ToInt32(drwLinhaCarregar["tore_crdmg_id"]) : int.MinValue;
			Cartao_Bandeira_ID = drwLinhaCarregar["tore_crca_fkey"].ToString().Trim();
			Cartao_Autorizacao = drwLinhaCarregar["tore_numero_autorizacao"].ToString().Trim();
			Cartao_Parcela_Final = !drwLinhaCarregar["tore_sequ_final"].Equals(DBNull.Value) ? Convert.ToInt32(drwLinhaCarregar["tore_sequ_final"]) : int.MinValue;
			Rebate_Percentual = !drwLinhaCarregar["tore_rebate_percentual"].Equals(DBNull.Value) ? Convert.ToDecimal(drwLinhaCarregar["tore_rebate_percentual"]) : decimal.Zero;
			
			// Each load runs two more stored procedures for the renegotiation links.
			_Carregar_Desdobramentos();
		}
		/// <summary>
		/// Reads the title this one was renegotiated from, which is the first row only, and every
		/// title renegotiated from this one. Both are created with only Pkey set, on the same
		/// session and connection.
		/// </summary>
		private void _Carregar_Desdobramentos()
		{
			#region Desdobramentos
			Stored_Procedure objConn = new Stored_Procedure("sp_EVRANO_clsTitulo_Receber_Carregar_Desdobramentos_Origem");
			objConn.Adicionar_Parametro("@rere_new__tore_fkey", SqlDbType.Char, Pkey, false);
			myConexao.Carregar_Stored_Procedure(objConn);
			// No row means no origin, and the cached origin is cleared.
			if (objConn.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				myTitulo_Receber_Origem_Renegociacao = new clsTitulo_Receber(mySessao, myConexao);
				myTitulo_Receber_Origem_Renegociacao.Pkey = objConn.Retorno_DataSet.Tables[0].Rows[0]["rere_old__tore_fkey"].ToString();
			}
			else
			{
				myTitulo_Receber_Origem_Renegociacao = null;
			}
			#endregion
			objConn = new Stored_Procedure("sp_EVRANO_clsTitulo_Receber_Carregar_Desdobramentos_Destino");
			objConn.Adicionar_Parametro("@rere_old__tore_fkey", SqlDbType.Char, Pkey, false);
			myConexao.Carregar_Stored_Procedure(objConn);
			#region Varrer
			// A new list on every load. References returned earlier by
			// Titulos_Receber_Destino_Renegociacao keep the old entries.
			myTitulos_Receber_Destino_Renegociacao = new List<clsTitulo_Receber>();
			foreach (DataRow drwLinha in objConn.Retorno_DataSet.Tables[0].Rows)
			{
				// Destination titles are not loaded. A caller must call Carregar on each before
				// reading anything but Pkey.
				var objTitulo_Id = new clsTitulo_Receber(mySessao, myConexao);
				objTitulo_Id.Pkey = drwLinha["rere_new__tore_fkey"].ToString();
				myTitulos_Receber_Destino_Renegociacao.Add(objTitulo_Id);
			}
			#endregion
		}
		/// <summary>
		/// Builds exactly iTamanho characters by alternating characters of sTexto with the
		/// character at the same index of sTexto.Inverter_String(), two per pass. With iTamanho 5,
		/// the loop stops after three passes (6 characters) and Pegar_Esquerda cuts the result to
		/// 5. A 2-character text gives only 4 characters, so Preencher_Zeros pads it. An empty text
		/// skips the loop and is padded entirely.
		/// </summary>
		private string Resumir_Texto(string sTexto, int iTamanho)
		{
			var sInvertido = sTexto.Inverter_String();
			string sResumido = string.Empty;
			for (int i = 0; i < (sTexto.Length); i++)
			{
				sResumido += sTexto[i];
				sResumido += sInvertido[i];
				if (sResumido.Length >= iTamanho) { break; }
			}
			sResumido = sResumido.Pegar_Esquerda(iTamanho);
			if (sResumido.Length < iTamanho) { sResumido = sResumido.Preencher_Zeros(iTamanho); }
			return sResumido;
		}
		/// <summary>
		/// Returns the paid total as calculated by the procedure for this Pkey. It does not update
		/// Valor_Quitado.
		/// </summary>
		public decimal Total_Quitado()
		{
			#region Validar
			if (string.IsNullOrWhiteSpace(Pkey)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }
			#endregion
			#region Stored_Procedure
			Stored_Procedure objConn = new Stored_Procedure("sp_clsTitulo_Receber_Total_Quitado");
			#region Atribuir parâmetros
			objConn.Adicionar_Parametro("@tore_pkey", SqlDbType.Char, Pkey, false);
			#endregion
			#endregion
			#region Carregar Campos
			try
			{
				myConexao.Carregar_Stored_Procedure(objConn);
				var decTotal = Convert.ToDecimal(objConn.Retorno_DataSet.Tables[0].Rows[0]["Total_Quitado"]);
				return decTotal;
			}
			catch (Exception e)
			{
				throw Erros.Traduzir_Erro(e);
			}
			#endregion
		}
		/// <summary>
		/// Runs on the current connection without starting its own transaction, and does not
		/// refresh the loaded values afterwards.
		/// </summary>
		public void Abater_Emissao_Adiantamento(decimal dValor)
		{
			#region Validar
			if (string.IsNullOrWhiteSpace(Pkey)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }
			#endregion
			#region Stored_Procedure
			Stored_Procedure objConn = new Stored_Procedure("sp_clsTitulo_Receber_Abater_Emissao_Adiantamento");
			objConn.Adicionar_Parametro("@tore_pkey", SqlDbType.Char, Pkey, false);
			objConn.Adicionar_Parametro("@Valor", SqlDbType.Decimal, dValor, false);
			try
			{
				myConexao.Executar_Stored_Procedure(objConn);
			}
			catch (Exception e)
			{
				throw Erros.Traduzir_Erro(e);
			}
			#endregion
		}
		/// <summary>
		/// Links this title, as the grouped one, to the original title's key. Both keys are
		/// required.
		/// </summary>
		public void Registrar_Agrupamento(string sTitulo_Original_Pkey)
		{
			#region Validar
			if (string.IsNullOrWhiteSpace(Pkey)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }
			if (string.IsNullOrWhiteSpace(sTitulo_Original_Pkey)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Título original")); }
			#endregion
			#region Stored_Procedure
			Stored_Procedure objConn = new Stored_Procedure("sp_clsTitulo_Receber_Registrar_Agrupamento");
			#region Atribuir parâmetros
			objConn.Adicionar_Parametro("@tore_pkey_agrupado", SqlDbType.Char, Pkey, false);
			objConn.Adicionar_Parametro("@tore_pkey_original", SqlDbType.Char, sTitulo_Original_Pkey, false);
			#endregion
			#endregion
			#region Alterar
			try
			{
				myConexao.Executar_Stored_Procedure(objConn);
			}
			catch (Exception e)
			{
				throw Erros.Traduzir_Erro(e);
			}
			#endregion
		}
		/// <summary>
		/// Movement with no bank account, so no bank movement is created and Movimento_Bancario_ID
		/// becomes empty.
		/// </summary>
		public void Movimentar(clsTipo_Movimento_Financeiro objMovimento_Financeiro, DateTime dData_Movimento, decimal dValor, string sObservacoes) { Movimentar(objMovimento_Financeiro, dData_Movimento, dValor, sObservacoes, null, DateTime.MinValue, null, string.Empty, string.Empty, null, false, false, null); }
		public void Movimentar(clsTipo_Movimento_Financeiro objMovimento_Financeiro, DateTime dData_Movimento, decimal dValor, string sObservacoes, clsMovimento_Bancario_Importacao objMovimento_Bancario_Importacao) { Movimentar(objMovimento_Financeiro, dData_Movimento, dValor, sObservacoes, null, DateTime.MinValue, null, string.Empty, string.Empty, null, false, false, objMovimento_Bancario_Importacao); }
		/// <summary>
		/// Full form that sends lot 0 and empty cheque observations.
		/// </summary>
		public void Movimentar(clsTipo_Movimento_Financeiro objMovimento_Financeiro, DateTime dData_Movimento, decimal dValor, string sObservacoes, clsConta_Bancaria objConta_Bancaria, DateTime dData_Extrato, clsHistorico_Bancario objHistorico_Bancario, string sHistorico_Extrato, string sDocumento, clsTipo_Pagamento objTipo_Pagamento, bool bMovimento_Compensado, bool bRecalcular_Saldo_Bancario, clsMovimento_Bancario_Importacao objMovimento_Bancario_Importacao) { _Movimentar(objMovimento_Financeiro, dData_Movimento, dValor, sObservacoes, objConta_Bancaria, dData_Extrato, objHistorico_Bancario, sHistorico_Extrato, sDocumento, objTipo_Pagamento, bMovimento_Compensado, bRecalcular_Saldo_Bancario, objMovimento_Bancario_Importacao, 0, string.Empty); }
		public void Movimentar(clsTipo_Movimento_Financeiro objMovimento_Financeiro, DateTime dData_Movimento, decimal dValor, string sObservacoes, clsConta_Bancaria objConta_Bancaria, DateTime dData_Extrato, clsHistorico_Bancario objHistorico_Bancario, string sHistorico_Extrato, string sDocumento, clsTipo_Pagamento objTipo_Pagamento, bool bMovimento_Compensado, bool bRecalcular_Saldo_Bancario, clsMovimento_Bancario_Importacao objMovimento_Bancario_Importacao, int iLote, string sObservacoes_Cheque) { _Movimentar(objMovimento_Financeiro, dData_Movimento, dValor, sObservacoes, objConta_Bancaria, dData_Extrato, objHistorico_Bancario, sHistorico_Extrato, sDocumento, objTipo_Pagamento, bMovimento_Compensado, bRecalcular_Saldo_Bancario, objMovimento_Bancario_Importacao, iLote, sObservacoes_Cheque); }
		/// <summary>
		/// Requires a saved title. Inside one transaction, it optionally records a bank movement
		/// when a bank account is given, then always records the title movement linked to it. Any
		/// failure rolls back both.
		/// </summary>
		private void _Movimentar(clsTipo_Movimento_Financeiro objMovimento_Financeiro, DateTime dData_Movimento, decimal dValor, string sObservacoes, clsConta_Bancaria objConta_Bancaria, DateTime dData_Extrato, clsHistorico_Bancario objHistorico_Bancario, string sHistorico_Extrato, string sDocumento, clsTipo_Pagamento objTipo_Pagamento, bool bMovimento_Compensado, bool bRecalcular_Saldo_Bancario, clsMovimento_Bancario_Importacao objMovimento_Bancario_Importacao, int iLote, string sObservacoes_Cheque)
		{
			#region Validar
			if (string.IsNullOrWhiteSpace(Pkey)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }
			#endregion
			// The transaction starts before the try, so a failure in Transacao_Begin itself is not
			// followed by a rollback.
			myConexao.Transacao_Begin();
			try
			{
				#region Mover banco
				clsMovimento_Bancario objMovimento_Bancario = null;
				if (objConta_Bancaria != null)
				{
					objMovimento_Bancario = new clsMovimento_Bancario(mySessao, myConexao);
					objMovimento_Bancario.Conta_Bancaria = objConta_Bancaria;
					objMovimento_Bancario.Data_Referencia = dData_Extrato;
					objMovimento_Bancario.Documento = sDocumento;
					objMovimento_Bancario.Historico = sHistorico_Extrato;
					objMovimento_Bancario.Historico_Bancario = objHistorico_Bancario;
					// The sign follows the movement type: the bank amount stays positive when
					// Movimento_Estorno equals Movimento_Credito and is negated otherwise. For
					// example, dValor 100 becomes -100 in the second case.
					var bEntrada = objMovimento_Financeiro.Movimento_Estorno == objMovimento_Financeiro.Movimento_Credito;
					objMovimento_Bancario.Valor = bEntrada == true ? dValor : dValor * -1;
					objMovimento_Bancario.Tipo_Pagamento = objTipo_Pagamento;
					objMovimento_Bancario.Compensado = bMovimento_Compensado;
					objMovimento_Bancario.Movimento_Bancario_Importacao = objMovimento_Bancario_Importacao;
					// Both branches save. Recalculation then runs on a separate account object
					// that has only the Pkey, starting from the statement date.
					if (bRecalcular_Saldo_Bancario == true)
					{
						objMovimento_Bancario.Salvar();
						var objConta_Bancaria_Tem = new clsConta_Bancaria(mySessao, myConexao);
						objConta_Bancaria_Tem.Pkey = objConta_Bancaria.Pkey;
						objConta_Bancaria_Tem.Recalcular_Saldo(dData_Extrato);
					}
					else
					{
						objMovimento_Bancario.Salvar();
					}
				}
				// Set before the title movement is written, so after a rollback this still holds
				// the id of the bank movement that was undone.
				Movimento_Bancario_ID = objMovimento_Bancario == null ? string.Empty : objMovimento_Bancario.ID;
				#endregion
				#region Mover título receber
				var objTituloReceberMovimento = new clsTitulo_Receber_Movimento(mySessao, myConexao);
				objTituloReceberMovimento.Titulo_Receber = this;
				objTituloReceberMovimento.Movimento_Bancario = objMovimento_Bancario;
				objTituloReceberMovimento.Movimento_Bancario_Importacao = objMovimento_Bancario_Importacao;
				objTituloReceberMovimento.Data_Movimento = dData_Movimento;
				objTituloReceberMovimento.Tipo_Movimento_Financeiro = objMovimento_Financeiro;
				objTituloReceberMovimento.Valor = dValor;
				objTituloReceberMovimento.Observacoes = sObservacoes;
				objTituloReceberMovimento.Tipo_Pagamento = objTipo_Pagamento;
				objTituloReceberMovimento.Lote = iLote;
				// The title movement always gets the unsigned dValor, whatever sign the bank
				// movement received.
				objTituloReceberMovimento.Observacoes_Cheque = sObservacoes_Cheque ?? string.Empty;
				objTituloReceberMovimento.Gerar_Movimento();
				#endregion
				myConexao.Transacao_Commit(false);
			}
			catch (Exception)
			{
				myConexao.Transacao_Rollback();
				// Rethrows the original exception, without the Erros.Traduzir_Erro wrapping that
				// Salvar applies.
				throw;
			}
		}
	}
}
