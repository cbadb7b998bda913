/*
 * Holds one quality record in memory and moves it to and from the database through stored
 * procedures. Each linked record is stored as a key field, with a getter for the key alone and a
 * lazily loaded object property whose setter keeps the key in step. Salvar picks insert or update
 * by whether ID is blank. Carregar fills the fields through _Carregar_Campos from a two-table
 * result, the second table giving Registro_Baixa. Pegar_Proximo_Numero builds a per-day sequential
 * document number. The two Baixar methods require a loaded record that is not yet closed out
 * before they run their procedure.
 */
using System;
using System.Data;
using System.Diagnostics;
using CALTARIX.Extensions;
using Microsoft.Data.SqlClient;

namespace BriveVan.Objetos
{
	///------------------------------------------------------------------------------
	/// <summary>
	/// Classe clsRegistro_Qualidade
	/// </summary>
	///------------------------------------------------------------------------------
	public class clsRegistro_Qualidade : ClasseBase
	{
		#region Campos
		public enum eOrigem {
			Livre = 0,
			Pedido_Venda = 1
		}

		/// <summary>
		/// Backing field of Peso_Liquido, starting at 0. Salvar sends it on both insert and update,
		/// and _Carregar_Campos overwrites it from the row.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal kl = 0;

		public decimal Peso_Liquido
		{
			get
			{
				return kl;
			}
			set
			{
				kl = value;
			}
		}

		/// <summary>
		/// Key of the origin Almoxarifado, where empty means no link. Almoxarifado_Origem_ID is
		/// read-only, so only the Almoxarifado_Origem setter and _Carregar_Campos change this
		/// value.
		/// </summary>
		private string myRrqd_origem_almx_fkey = string.Empty;

		/// <summary>
		/// ID da tabela Almoxarifado. 
		/// </summary>
		public string Almoxarifado_Origem_ID
		{
			get
			{
				return myRrqd_origem_almx_fkey;
			}
		}

		private Objetos.clsAlmoxarifado myAlmoxarifado_Origem = null;

		/// <summary>
		/// Propriedade que retorna a Instancia da classe Objetos.clsAlmoxarifado relacionada ao campo Almoxarifado_Origem_ID.
		/// </summary>
		public Objetos.clsAlmoxarifado Almoxarifado_Origem
		{
			get
			{
				// Lazy load: an object is built and loaded only when none is cached and the key is
				// not blank. The object is then cached, so later reads cost no round trip until
				// the cache is cleared. The getter returns an object whenever the key is
				// non-blank, whatever Carregar found.
				if((myAlmoxarifado_Origem == null) && (!myRrqd_origem_almx_fkey.IsNullOrWhiteSpace()))
				{
					// An open shared connection is reused, so the load runs on it. Otherwise the
					// related object is built from the connection string and its own connection is
					// closed after loading, which leaves the cached object holding a closed
					// connection.
					if(myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myAlmoxarifado_Origem = new Objetos.clsAlmoxarifado(mySessao, myConexao);
						myAlmoxarifado_Origem.Pkey = myRrqd_origem_almx_fkey;
						myAlmoxarifado_Origem.Carregar();
					}else
					{
						myAlmoxarifado_Origem = new Objetos.clsAlmoxarifado(mySessao, myConexao.String_Conexao);
						myAlmoxarifado_Origem.Pkey = myRrqd_origem_almx_fkey;
						myAlmoxarifado_Origem.Carregar();

						myAlmoxarifado_Origem.Conexao.Fechar();
					}
				}

				return myAlmoxarifado_Origem;
			}
			// Assigning an object copies its Pkey into the key, and assigning null clears the key
			// to empty. _Carregar_Campos therefore nulls the property first and only then writes
			// the key read from the row.
			set
			{
				myAlmoxarifado_Origem = value;
				if(value != null)
					myRrqd_origem_almx_fkey = myAlmoxarifado_Origem.Pkey;
				else
					myRrqd_origem_almx_fkey = string.Empty;
			}
		}

		/// <summary>
		/// Key of the Funcionario linked as Emitente, where empty means none. It is changed only
		/// through Emitente or _Carregar_Campos.
		/// </summary>
		private string myRrqd_abertura_empl_fkey = string.Empty;

		/// <summary>
		/// ID da tabela Funcionário. 
		/// </summary>
		public string Emitente_ID
		{
			get
			{
				return myRrqd_abertura_empl_fkey;
			}
		}

		private Objetos.clsFuncionario myEmitente = null;

		/// <summary>
		/// Propriedade que retorna a Instancia da classe Objetos.clsFuncionario relacionada ao campo Emitente_ID.
		/// </summary>
		public Objetos.clsFuncionario Emitente
		{
			get
			{
				// Same lazy load as Almoxarifado_Origem, but the loaded object is addressed by ID
				// instead of Pkey.
				if((myEmitente == null) && (!myRrqd_abertura_empl_fkey.IsNullOrWhiteSpace()))
				{
					if(myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myEmitente = new Objetos.clsFuncionario(mySessao, myConexao);
						myEmitente.ID = myRrqd_abertura_empl_fkey;
						myEmitente.Carregar();
					}else
					{
						myEmitente = new Objetos.clsFuncionario(mySessao, myConexao.String_Conexao);
						myEmitente.ID = myRrqd_abertura_empl_fkey;
						myEmitente.Carregar();

						myEmitente.Conexao.Fechar();
					}
				}

				return myEmitente;
			}
			set
			{
				myEmitente = value;
				if(value != null)
					myRrqd_abertura_empl_fkey = myEmitente.ID;
				else
					myRrqd_abertura_empl_fkey = string.Empty;
			}
		}

		/// <summary>
		/// Key of the linked Transportadora, where empty means none.
		/// </summary>
		private string myRrqd_carr_fkey = string.Empty;

		/// <summary>
		/// ID da tabela Transportadora. 
		/// </summary>
		public string Transportadora_ID
		{
			get
			{
				return myRrqd_carr_fkey;
			}
		}

		private Objetos.clsTransportadora myTransportadora = null;

		/// <summary>
		/// Propriedade que retorna a Instancia da classe Objetos.clsTransportadora relacionada ao campo Transportadora_ID.
		/// </summary>
		public Objetos.clsTransportadora Transportadora
		{
			get
			{
				// Same lazy load pattern, keyed by ID. A cached object stays until the setter or
				// _Carregar_Campos clears it.
				if((myTransportadora == null) && (!myRrqd_carr_fkey.IsNullOrWhiteSpace()))
				{
					if(myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myTransportadora = new Objetos.clsTransportadora(mySessao, myConexao);
						myTransportadora.ID = myRrqd_carr_fkey;
						myTransportadora.Carregar();
					}else
					{
						myTransportadora = new Objetos.clsTransportadora(mySessao, myConexao.String_Conexao);
						myTransportadora.ID = myRrqd_carr_fkey;
						myTransportadora.Carregar();

						myTransportadora.Conexao.Fechar();
					}
				}

				return myTransportadora;
			}
			set
			{
				myTransportadora = value;
				if(value != null)
					myRrqd_carr_fkey = myTransportadora.ID;
				else
					myRrqd_carr_fkey = string.Empty;
			}
		}

		/// <summary>
		/// Empty means the record has not been inserted yet; Salvar chooses insert or update by
		/// this test. Once set, it must be GUID text, because Salvar, Carregar, Excluir and both
		/// Baixar methods pass it through Guid.Parse.
		/// </summary>
		public string ID { get; set; } = string.Empty;

		/// <summary>
		/// Starts at DateTime.MinValue. Salvar sends the value as it stands on both insert and
		/// update.
		/// </summary>
		public DateTime Emissao { get; set; } = DateTime.MinValue;

		/// <summary>
		/// Blank on insert makes Salvar fill it from Pegar_Proximo_Numero. It is sent only on
		/// insert.
		/// </summary>
		public string Numero { get; set; } = string.Empty;

		/// <summary>
		/// Key of the linked Produto, where empty means none. Salvar sends it only on insert and
		/// does not check it for blank.
		/// </summary>
		private string myRrqd_prod_fkey = string.Empty;

		/// <summary>
		/// ID da tabela Produto. 
		/// </summary>
		public string Produto_ID
		{
			get
			{
				return myRrqd_prod_fkey;
			}
		}

		private Objetos.clsProduto myProduto = null;

		/// <summary>
		/// Propriedade que retorna a Instancia da classe Objetos.clsProduto relacionada ao campo Produto_ID.
		/// </summary>
		public Objetos.clsProduto Produto
		{
			get
			{
				// Same lazy load pattern, keyed by Pkey.
				if((myProduto == null) && (!myRrqd_prod_fkey.IsNullOrWhiteSpace()))
				{
					if(myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myProduto = new Objetos.clsProduto(mySessao, myConexao);
						myProduto.Pkey = myRrqd_prod_fkey;
						myProduto.Carregar();
					}else
					{
						myProduto = new Objetos.clsProduto(mySessao, myConexao.String_Conexao);
						myProduto.Pkey = myRrqd_prod_fkey;
						myProduto.Carregar();

						myProduto.Conexao.Fechar();
					}
				}

				return myProduto;
			}
			set
			{
				myProduto = value;
				if(value != null)
					myRrqd_prod_fkey = myProduto.Pkey;
				else
					myRrqd_prod_fkey = string.Empty;
			}
		}

		/// <summary>
		/// Starts at decimal.MinValue and is sent only on insert, so an unset quantity reaches the
		/// procedure as that value.
		/// </summary>
		public decimal Quantidade { get; set; } = decimal.MinValue;

		public string Descricao_Problema { get; set; } = string.Empty;

		public string Transporte_Especie { get; set; } = string.Empty;

		/// <summary>
		/// Key of the linked Nao_Conformidade, where empty means none.
		/// </summary>
		private string myRrqd_ncon_fkey = string.Empty;

		/// <summary>
		/// ID da tabela Não Conformidade. 
		/// </summary>
		public string Nao_Conformidade_ID
		{
			get
			{
				return myRrqd_ncon_fkey;
			}
		}

		private Objetos.clsNao_Conformidade myNao_Conformidade = null;

		/// <summary>
		/// Propriedade que retorna a Instancia da classe Objetos.clsNao_Conformidade relacionada ao campo Nao_Conformidade_ID.
		/// </summary>
		public Objetos.clsNao_Conformidade Nao_Conformidade
		{
			get
			{
				// Same lazy load pattern, keyed by ID.
				if((myNao_Conformidade == null) && (!myRrqd_ncon_fkey.IsNullOrWhiteSpace()))
				{
					if(myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myNao_Conformidade = new Objetos.clsNao_Conformidade(mySessao, myConexao);
						myNao_Conformidade.ID = myRrqd_ncon_fkey;
						myNao_Conformidade.Carregar();
					}else
					{
						myNao_Conformidade = new Objetos.clsNao_Conformidade(mySessao, myConexao.String_Conexao);
						myNao_Conformidade.ID = myRrqd_ncon_fkey;
						myNao_Conformidade.Carregar();

						myNao_Conformidade.Conexao.Fechar();
					}
				}

				return myNao_Conformidade;
			}
			set
			{
				myNao_Conformidade = value;
				if(value != null)
					myRrqd_ncon_fkey = myNao_Conformidade.ID;
				else
					myRrqd_ncon_fkey = string.Empty;
			}
		}

		/// <summary>
		/// Integer key where int.MinValue is the no-link value, playing the role that empty plays
		/// for the string keys.
		/// </summary>
		private int myrrqd_cadef_id = int.MinValue;

		/// <summary>
		/// ID da tabela Causas de Defeito. 
		/// </summary>
		public int Causas_Defeito_ID
		{
			get
			{
				return myrrqd_cadef_id;
			}
		}

		private Objetos.clsCausas_Defeito myCausas_Defeito = null;

		/// <summary>
		/// Propriedade que retorna a Instancia da classe Objetos.clsCausas_Defeito relacionada ao campo Causas_Defeito_ID.
		/// </summary>
		public Objetos.clsCausas_Defeito Causas_Defeito
		{
			get
			{
				// The sentinel test replaces the blank-string test here. The int is turned into
				// text for the object, so a key of 7 loads the object with ID "7".
				if((myCausas_Defeito == null) && (myrrqd_cadef_id != int.MinValue))
				{
					if(myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myCausas_Defeito = new Objetos.clsCausas_Defeito(mySessao, myConexao);
						myCausas_Defeito.ID = myrrqd_cadef_id.ToString();
						myCausas_Defeito.Carregar();
					}else
					{
						myCausas_Defeito = new Objetos.clsCausas_Defeito(mySessao, myConexao.String_Conexao);
						myCausas_Defeito.ID = myrrqd_cadef_id.ToString();
						myCausas_Defeito.Carregar();

						myCausas_Defeito.Conexao.Fechar();
					}
				}

				return myCausas_Defeito;
			}
			set
			{
				// The object's string ID is converted back to int through CALTARIX_ToInt32; null
				// resets the key to the int.MinValue sentinel.
				myCausas_Defeito = value;
				if(value != null)
					myrrqd_cadef_id = myCausas_Defeito.ID.CALTARIX_ToInt32();
				else
					myrrqd_cadef_id = int.MinValue;
			}
		}

		/// <summary>
		/// Key of the linked Area_Fabril, kept as a string, where empty means none.
		/// </summary>
		private string myRrqd_arfab_id = string.Empty;

		/// <summary>
		/// ID da tabela Area_Fabril. 
		/// </summary>
		public string Area_Fabril_ID
		{
			get
			{
				return myRrqd_arfab_id;
			}
		}

		private Objetos.clsAreas_Fabris myArea_Fabril = null;

		/// <summary>
		/// Propriedade que retorna a Instancia da classe Objetos.clsAreas_Fabris relacionada ao campo Area_Fabril_ID.
		/// </summary>
		public Objetos.clsAreas_Fabris Area_Fabril
		{
			get
			{
				// Same lazy load pattern, keyed by ID.
				if((myArea_Fabril == null) && (!myRrqd_arfab_id.IsNullOrWhiteSpace()))
				{
					if(myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myArea_Fabril = new Objetos.clsAreas_Fabris(mySessao, myConexao);
						myArea_Fabril.ID = myRrqd_arfab_id;
						myArea_Fabril.Carregar();
					}else
					{
						myArea_Fabril = new Objetos.clsAreas_Fabris(mySessao, myConexao.String_Conexao);
						myArea_Fabril.ID = myRrqd_arfab_id;
						myArea_Fabril.Carregar();

						myArea_Fabril.Conexao.Fechar();
					}
				}

				return myArea_Fabril;
			}
			set
			{
				myArea_Fabril = value;
				if(value != null)
					myRrqd_arfab_id = myArea_Fabril.ID;
				else
					myRrqd_arfab_id = string.Empty;
			}
		}

		/// <summary>
		/// First of four mutually exclusive origin keys, with int.MinValue meaning unset. On
		/// insert, Salvar sends only the first one set, in the order seli, pror, fiit, prom.
		/// </summary>
		private int myRrqd_origem_seli_id = int.MinValue;

		/// <summary>
		/// ID da tabela Pedido_Venda_Item. 
		/// </summary>
		public int Origem_Pedido_Venda_Item_ID
		{
			get
			{
				return myRrqd_origem_seli_id;
			}
		}

		private Objetos.clsPedido_Venda_Item myPedido_Venda_Item = null;

		/// <summary>
		/// Propriedade que retorna a Instancia da classe Objetos.clsPedido_Venda_Item relacionada ao campo Origem_Pedido_Venda_Item_ID.
		/// </summary>
		public Objetos.clsPedido_Venda_Item Origem_Pedido_Venda_Item
		{
			get
			{
				// Same lazy load pattern; the int key is assigned to the object's ID as is, with
				// no conversion.
				if((myPedido_Venda_Item == null) && (myRrqd_origem_seli_id != int.MinValue))
				{
					if(myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myPedido_Venda_Item = new Objetos.clsPedido_Venda_Item(mySessao, myConexao);
						myPedido_Venda_Item.ID = myRrqd_origem_seli_id;
						myPedido_Venda_Item.Carregar();
					}else
					{
						myPedido_Venda_Item = new Objetos.clsPedido_Venda_Item(mySessao, myConexao.String_Conexao);
						myPedido_Venda_Item.ID = myRrqd_origem_seli_id;
						myPedido_Venda_Item.Carregar();

						myPedido_Venda_Item.Conexao.Fechar();
					}
				}

				return myPedido_Venda_Item;
			}
			set
			{
				myPedido_Venda_Item = value;
				if(value != null)
					myRrqd_origem_seli_id = myPedido_Venda_Item.ID;
				else
					myRrqd_origem_seli_id = int.MinValue;
			}
		}

		/// <summary>
		/// Second origin key in Salvar's order, with int.MinValue meaning unset.
		/// </summary>
		private int myRrqd_origem_pror_id = int.MinValue;

		/// <summary>
		/// ID da tabela Ordem_Producao. 
		/// </summary>
		public int Origem_Ordem_Producao_ID
		{
			get
			{
				return myRrqd_origem_pror_id;
			}
		}

		private Objetos.clsOrdem_Producao myOrigem_Ordem_Producao = null;

		/// <summary>
		/// Propriedade que retorna a Instancia da classe Objetos.clsOrdem_Producao relacionada ao campo Origem_Ordem_Producao_ID.
		/// </summary>
		public Objetos.clsOrdem_Producao Origem_Ordem_Producao
		{
			get
			{
				// Same lazy load pattern with the int sentinel test.
				if((myOrigem_Ordem_Producao == null) && (myRrqd_origem_pror_id != int.MinValue))
				{
					if(myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myOrigem_Ordem_Producao = new Objetos.clsOrdem_Producao(mySessao, myConexao);
						myOrigem_Ordem_Producao.ID = myRrqd_origem_pror_id;
						myOrigem_Ordem_Producao.Carregar();
					}else
					{
						myOrigem_Ordem_Producao = new Objetos.clsOrdem_Producao(mySessao, myConexao.String_Conexao);
						myOrigem_Ordem_Producao.ID = myRrqd_origem_pror_id;
						myOrigem_Ordem_Producao.Carregar();

						myOrigem_Ordem_Producao.Conexao.Fechar();
					}
				}

				return myOrigem_Ordem_Producao;
			}
			set
			{
				myOrigem_Ordem_Producao = value;
				if(value != null)
					myRrqd_origem_pror_id = myOrigem_Ordem_Producao.ID;
				else
					myRrqd_origem_pror_id = int.MinValue;
			}
		}

		/// <summary>
		/// Third origin key in Salvar's order, where empty means unset.
		/// </summary>
		private string myRrqd_origem_fiit_fkey = string.Empty;

		/// <summary>
		/// ID da tabela Nota_Fiscal_Terceiros_Item. 
		/// </summary>
		public string Origem_Nota_Fiscal_Terceiros_Item_ID
		{
			get
			{
				return myRrqd_origem_fiit_fkey;
		  }
		}

		private Objetos.clsNota_Fiscal_Terceiros_Item myOrigem_Nota_Fiscal_Terceiros_Item = null;

		/// <summary>
		/// Propriedade que retorna a Instancia da classe Objetos.clsNota_Fiscal_Terceiros_Item relacionada ao campo Origem_Nota_Fiscal_Terceiros_Item_ID.
		/// </summary>
		public Objetos.clsNota_Fiscal_Terceiros_Item Origem_Nota_Fiscal_Terceiros_Item
		{
			get
			{
				// Same lazy load pattern, keyed by Pkey.
				if((myOrigem_Nota_Fiscal_Terceiros_Item == null) && (!myRrqd_origem_fiit_fkey.IsNullOrWhiteSpace()))
				{
					if(myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myOrigem_Nota_Fiscal_Terceiros_Item = new Objetos.clsNota_Fiscal_Terceiros_Item(mySessao, myConexao);
						myOrigem_Nota_Fiscal_Terceiros_Item.Pkey = myRrqd_origem_fiit_fkey;
						myOrigem_Nota_Fiscal_Terceiros_Item.Carregar();
					}else
					{
						myOrigem_Nota_Fiscal_Terceiros_Item = new Objetos.clsNota_Fiscal_Terceiros_Item(mySessao, myConexao.String_Conexao);
						myOrigem_Nota_Fiscal_Terceiros_Item.Pkey = myRrqd_origem_fiit_fkey;
						myOrigem_Nota_Fiscal_Terceiros_Item.Carregar();

						myOrigem_Nota_Fiscal_Terceiros_Item.Conexao.Fechar();
					}
				}

				return myOrigem_Nota_Fiscal_Terceiros_Item;
			}
			set
			{
				myOrigem_Nota_Fiscal_Terceiros_Item = value;
				if(value != null)
					myRrqd_origem_fiit_fkey = myOrigem_Nota_Fiscal_Terceiros_Item.Pkey;
				else
					myRrqd_origem_fiit_fkey = string.Empty;
			}
		}

		/// <summary>
		/// Fourth origin key in Salvar's order. On insert it goes through Guid.Parse, so a
		/// non-empty value must be GUID text.
		/// </summary>
		private string myRrqd_origem_prom_fkey = string.Empty;

		/// <summary>
		/// ID da tabela Ordem_Producao_Programacao. 
		/// </summary>
		public string Origem_Ordem_Producao_Programacao_ID
		{
			get
			{
				return myRrqd_origem_prom_fkey;
			}
		}

		private Objetos.clsOrdem_Producao_Programacao myOrigem_Ordem_Producao_Programacao = null;

		/// <summary>
		/// Propriedade que retorna a Instancia da classe Objetos.clsOrdem_Producao_Programacao relacionada ao campo Origem_Ordem_Producao_Programacao_ID.
		/// </summary>
		public Objetos.clsOrdem_Producao_Programacao Origem_Ordem_Producao_Programacao
		{
			get
			{
				// Same lazy load pattern, keyed by Pkey.
				if((myOrigem_Ordem_Producao_Programacao == null) && (!myRrqd_origem_prom_fkey.IsNullOrWhiteSpace()))
				{
					if(myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myOrigem_Ordem_Producao_Programacao = new Objetos.clsOrdem_Producao_Programacao(mySessao, myConexao);
						myOrigem_Ordem_Producao_Programacao.Pkey = myRrqd_origem_prom_fkey;
						myOrigem_Ordem_Producao_Programacao.Carregar();
					}else
					{
						myOrigem_Ordem_Producao_Programacao = new Objetos.clsOrdem_Producao_Programacao(mySessao, myConexao.String_Conexao);
						myOrigem_Ordem_Producao_Programacao.Pkey = myRrqd_origem_prom_fkey;
						myOrigem_Ordem_Producao_Programacao.Carregar();

						myOrigem_Ordem_Producao_Programacao.Conexao.Fechar();
					}
				}

				return myOrigem_Ordem_Producao_Programacao;
			}
			set
			{
				myOrigem_Ordem_Producao_Programacao = value;
				if(value != null)
					myRrqd_origem_prom_fkey = myOrigem_Ordem_Producao_Programacao.Pkey;
				else
					myRrqd_origem_prom_fkey = string.Empty;
			}
		}

		/// <summary>
		/// On insert a blank value is sent as DBNull, and a loaded DBNull reads back as an empty
		/// string.
		/// </summary>
		public string Lote_Numero { get; set; } = string.Empty;

		public bool Requer_Prorrogacao { get; set; } = false;

		/// <summary>
		/// Only read from the database; insert always sends false. When true, both Baixar methods
		/// refuse to run.
		/// </summary>
		public bool Registro_Ocorrencia { get; set; } = false;

		/// <summary>
		/// Set only by _Carregar_Campos, from the second result table: null when that table is
		/// empty, otherwise a loaded clsRegistro_Qualidade_Baixa.
		/// </summary>
		public clsRegistro_Qualidade_Baixa Registro_Baixa
		{ get; private set; } = null;
		#endregion

		#region Construtores
		/// <summary>
		/// Construtor de clsRegistro_Qualidade.
		/// </summary>
		public clsRegistro_Qualidade() : base((Objetos.clsSessao)null)
		{
		}
		
		/// <summary>
		/// Construtor de clsRegistro_Qualidade.
		/// </summary>
		/// <param name="objSessao">Objeto que referencia a sessão ao qual esta classe está relacionada.</param>
		public clsRegistro_Qualidade(Objetos.clsSessao objSessao) : base(objSessao)
		{
		}
		
		/// <summary>
		/// Construtor de clsRegistro_Qualidade.
		/// </summary>
		/// <param name="objSessao">Objeto que referencia a sessão ao qual esta classe está relacionada.</param>
		/// <param name="sString_Conexao">String de conexão com o banco de dados.</param>
		public clsRegistro_Qualidade(Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
		{
		}
		
		/// <summary>
		/// Construtor de clsRegistro_Qualidade.
		/// </summary>
		/// <param name="objSessao">Objeto que referencia a sessão ao qual esta classe está relacionada.</param>
		/// <param name="objConexao">Objeto que referencia uma conexão de banco de dados.</param>
		public clsRegistro_Qualidade(Objetos.clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
		{
		}
		
		#endregion

		#region Comportamento
		/// <summary>
		/// Método para gravar um registro na base de dados correspondente a esta classe.
		/// </summary>
		public void Salvar()
		{
			CALTARIX.Stored_Procedure objSP;

			// Blank ID selects the insert procedure; origin, number, product, quantity and lot are
			// sent only in this branch.
			if(ID.IsNullOrWhiteSpace())
			{
				objSP = new CALTARIX.Stored_Procedure("sp_clsRegistro_Qualidade_Salvar_Inserir");
				// The new key is generated here and stored in ID before the procedure runs, so the
				// object already carries its key when the call returns.
				ID = Guid.NewGuid().ToString();
				objSP.Adicionar_Parametro("@rrqd_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));

				// Picks a single origin by precedence and sends the other three as DBNull. For
				// example, with seli 15 and pror 8 both set, only 15 is sent and pror goes as
				// null. With none set, all four are null.
				if(myRrqd_origem_seli_id != int.MinValue)
				{
					objSP.Adicionar_Parametro("@rrqd_origem_seli_id", SqlDbType.Int, myRrqd_origem_seli_id);
					objSP.Adicionar_Parametro("@rrqd_origem_pror_id", SqlDbType.Int, DBNull.Value);
					objSP.Adicionar_Parametro("@rrqd_origem_fiit_fkey", SqlDbType.Char, DBNull.Value);
					objSP.Adicionar_Parametro("@rrqd_origem_prom_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);

				}else if(myRrqd_origem_pror_id != int.MinValue)
				{
					objSP.Adicionar_Parametro("@rrqd_origem_seli_id", SqlDbType.Int, DBNull.Value);
					objSP.Adicionar_Parametro("@rrqd_origem_pror_id", SqlDbType.Int, myRrqd_origem_pror_id);
					objSP.Adicionar_Parametro("@rrqd_origem_fiit_fkey", SqlDbType.Char, DBNull.Value);
					objSP.Adicionar_Parametro("@rrqd_origem_prom_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);

				}else if (!myRrqd_origem_fiit_fkey.IsNullOrWhiteSpace())
				{
					objSP.Adicionar_Parametro("@rrqd_origem_seli_id", SqlDbType.Int, DBNull.Value);
					objSP.Adicionar_Parametro("@rrqd_origem_pror_id", SqlDbType.Int, DBNull.Value);
					objSP.Adicionar_Parametro("@rrqd_origem_fiit_fkey", SqlDbType.Char, myRrqd_origem_fiit_fkey);
					objSP.Adicionar_Parametro("@rrqd_origem_prom_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);

				}else if (!myRrqd_origem_prom_fkey.IsNullOrWhiteSpace())
				{
					objSP.Adicionar_Parametro("@rrqd_origem_seli_id", SqlDbType.Int, DBNull.Value);
					objSP.Adicionar_Parametro("@rrqd_origem_pror_id", SqlDbType.Int, DBNull.Value);
					objSP.Adicionar_Parametro("@rrqd_origem_fiit_fkey", SqlDbType.Char, DBNull.Value);
					objSP.Adicionar_Parametro("@rrqd_origem_prom_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myRrqd_origem_prom_fkey));

				}else
				{
					objSP.Adicionar_Parametro("@rrqd_origem_seli_id", SqlDbType.Int, DBNull.Value);
					objSP.Adicionar_Parametro("@rrqd_origem_pror_id", SqlDbType.Int, DBNull.Value);
					objSP.Adicionar_Parametro("@rrqd_origem_fiit_fkey", SqlDbType.Char, DBNull.Value);
					objSP.Adicionar_Parametro("@rrqd_origem_prom_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
				}

				// The number is generated on the same connection as the insert, and only when the
				// caller left it blank.
				if(Numero.IsNullOrWhiteSpace())
					Numero = Pegar_Proximo_Numero(myConexao);

				objSP.Adicionar_Parametro("@rrqd_docu_numb", SqlDbType.VarChar, Numero);
				objSP.Adicionar_Parametro("@rrqd_prod_fkey", SqlDbType.Char, myRrqd_prod_fkey);
				objSP.Adicionar_Parametro("@rrqd_qtde", SqlDbType.Decimal, Quantidade);

				if(!Lote_Numero.IsNullOrWhiteSpace())
					objSP.Adicionar_Parametro("@rrqd_lote_numero_fkey", SqlDbType.VarChar, Lote_Numero);
				else
					objSP.Adicionar_Parametro("@rrqd_lote_numero_fkey", SqlDbType.VarChar, DBNull.Value);

				// Fixed insert values: the two keys are null and Registro_Ocorrencia goes as
				// false, whatever the property holds.
				objSP.Adicionar_Parametro("@rrqd_joke_numeric_01", SqlDbType.Decimal, DBNull.Value);
				objSP.Adicionar_Parametro("@rrqd_registro_ocorrencia", SqlDbType.Bit, false);
				objSP.Adicionar_Parametro("@rrqd_prmd_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
			}else
			{
				// The update sends only the key plus the parameters below, so the number, product,
				// quantity, lot and origins cannot change through Salvar once inserted.
				objSP = new CALTARIX.Stored_Procedure("sp_clsRegistro_Qualidade_Salvar_Atualizar");
				objSP.Adicionar_Parametro("@rrqd_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
			}

			// Parameters from here on are sent for both insert and update.
			objSP.Adicionar_Parametro("@rrqd_regi_date", SqlDbType.DateTime, Emissao); //datetime
			// Reading Transportadora runs its lazy getter, which returns an object whenever the
			// key is non-blank. The check therefore works as a key-present test, but it may cost a
			// load round trip. The same applies to the checks below.
			if(Transportadora != null)
				objSP.Adicionar_Parametro("@rrqd_carr_fkey", SqlDbType.Char, myRrqd_carr_fkey);
			else
				objSP.Adicionar_Parametro("@rrqd_carr_fkey", SqlDbType.Char, DBNull.Value);

			if(Emitente != null)
				objSP.Adicionar_Parametro("@rrqd_abertura_empl_fkey", SqlDbType.Char, myRrqd_abertura_empl_fkey);
			else
				objSP.Adicionar_Parametro("@rrqd_abertura_empl_fkey", SqlDbType.Char, DBNull.Value);

			objSP.Adicionar_Parametro("@rrqd_problema_detectado", SqlDbType.VarChar, Descricao_Problema);

			if(Nao_Conformidade != null)
				objSP.Adicionar_Parametro("@rrqd_ncon_fkey", SqlDbType.Char, myRrqd_ncon_fkey);
			else
				objSP.Adicionar_Parametro("@rrqd_ncon_fkey", SqlDbType.Char, DBNull.Value);

			// This key is sent as the int it is stored as, so the sentinel never reaches the
			// database; an unset value goes as DBNull.
			if(Causas_Defeito != null)
				objSP.Adicionar_Parametro("@rrqd_cadef_id", SqlDbType.Int, myrrqd_cadef_id);
			else
				objSP.Adicionar_Parametro("@rrqd_cadef_id", SqlDbType.Int, DBNull.Value);

			if(Area_Fabril != null)
				objSP.Adicionar_Parametro("@rrqd_arfab_id", SqlDbType.Int, myRrqd_arfab_id);
			else
				objSP.Adicionar_Parametro("@rrqd_arfab_id", SqlDbType.Int, DBNull.Value);

			objSP.Adicionar_Parametro("@rrqd_peso_liquido", SqlDbType.Decimal, Peso_Liquido); //decimal
			objSP.Adicionar_Parametro("@rrqd_carr_espe", SqlDbType.VarChar, Transporte_Especie);

			// The key is taken from the loaded object's Pkey and parsed as a GUID, so it must be
			// GUID text.
			if(Almoxarifado_Origem != null)
				objSP.Adicionar_Parametro("@rrqd_origem_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(Almoxarifado_Origem.Pkey)); //uniqueidentifier
			else
				objSP.Adicionar_Parametro("@rrqd_origem_almx_fkey", SqlDbType.UniqueIdentifier, DBNull.Value); //uniqueidentifier

			objSP.Adicionar_Parametro("@rrqd_requer_prorrogacao", SqlDbType.Bit, Requer_Prorrogacao); //bit

			try
			{
				// Any failure from the procedure is translated by Traduzir_Erro and rethrown, so
				// no partial state handling happens here.
				myConexao.Executar_Stored_Procedure(objSP);
			} catch (Exception e) {
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
			}

			if(ID.IsNullOrWhiteSpace())
			{
				ID = objSP.Retorno_Valor.ToString();
				myCarregado = true;
			}
		}
		
		/// <summary>
		/// Método para carregar os dados da classe a partir da base de dados. Todos os parâmetros necessários para a carga dos dados 
		/// devem estar preenchidos.
		/// </summary>
		public bool Carregar()
		{
			CALTARIX.Stored_Procedure objSP;
			bool bRetorno;

			// Loading needs the key. A blank ID throws, and a non-GUID ID makes Guid.Parse throw
			// before any database call.
			if(string.IsNullOrWhiteSpace(ID))
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
			}

			objSP = new CALTARIX.Stored_Procedure("sp_clsRegistro_Qualidade_Carregar_ID");
			objSP.Adicionar_Parametro("@rrqd_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));

			try
			{
				// The procedure result is read as a DataSet that _Carregar_Campos indexes by
				// table: table 0 holds the record and table 1 holds any closing entry.
				myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
			} catch (Exception e) {
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
			}
			// With no row found, the fields are left untouched and the method just returns false.
			if(objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				
				_Carregar_Campos(objSP.Retorno_DataSet);
			}
			bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
			// The DataSet is disposed only after the fields are copied, because _Carregar_Campos
			// reads it directly.
			objSP.Retorno_DataSet.Dispose();
			objSP = null;

			return bRetorno;
		}
		
		/// <summary>
		/// Carrega os campos da classe a partir do dataSet
		/// </summary>
		/// <param name="dsQry">DataSet com os valores dos campos</param>
		private void _Carregar_Campos(DataSet dsQry)
		{
			
			// Only row 0 of table 0 is read. Columns read with ToString turn DBNull into an empty
			// string, while the Convert.ToDecimal, ToDateTime and ToBoolean columns are expected
			// to be non-null.
			myCarregado = true;
			
			ID = dsQry.Tables[0].Rows[0]["rrqd_pkey"].ToString();
			Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["rrqd_regi_date"]);
			// Order matters here: the null assignment runs the setter, which empties the key, so
			// the key from the row must be written after it.
			Emitente = null;
			myRrqd_abertura_empl_fkey = dsQry.Tables[0].Rows[0]["rrqd_abertura_empl_fkey"].ToString();
			Numero = dsQry.Tables[0].Rows[0]["rrqd_docu_numb"].ToString();
			Produto = null;
			myRrqd_prod_fkey = dsQry.Tables[0].Rows[0]["rrqd_prod_fkey"].ToString();
			Quantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["rrqd_qtde"]);
			Lote_Numero = dsQry.Tables[0].Rows[0]["rrqd_lote_numero_fkey"].ToString();
			Descricao_Problema = dsQry.Tables[0].Rows[0]["rrqd_problema_detectado"].ToString();
			Peso_Liquido = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["rrqd_peso_liquido"]);
			Transporte_Especie = dsQry.Tables[0].Rows[0]["rrqd_carr_espe"].ToString();
			// These relations clear the cached object field directly, with no setter call, and
			// then write the key. The effect matches the setter-then-key order above.
			myTransportadora = null;
			myRrqd_carr_fkey = dsQry.Tables[0].Rows[0]["rrqd_carr_fkey"].ToString();
			myAlmoxarifado_Origem = null;
			myRrqd_origem_almx_fkey = dsQry.Tables[0].Rows[0]["rrqd_origem_almx_fkey"].ToString();
			Nao_Conformidade = null;
			myRrqd_ncon_fkey = dsQry.Tables[0].Rows[0]["rrqd_ncon_fkey"].ToString();
			Area_Fabril = null;
			myRrqd_arfab_id = dsQry.Tables[0].Rows[0]["rrqd_arfab_id"].ToString();
			Causas_Defeito = null;
			// Nullable key columns are mapped explicitly: DBNull becomes int.MinValue for the int
			// keys and empty for the string keys, matching the no-link values the getters test.
			if(!dsQry.Tables[0].Rows[0]["rrqd_cadef_id"].Equals(DBNull.Value))
				myrrqd_cadef_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["rrqd_cadef_id"]);
			else
				myrrqd_cadef_id = int.MinValue;
			Origem_Pedido_Venda_Item = null;
			if(!dsQry.Tables[0].Rows[0]["rrqd_origem_seli_id"].Equals(DBNull.Value))
				myRrqd_origem_seli_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["rrqd_origem_seli_id"]);
			else
				myRrqd_origem_seli_id = int.MinValue;
			
			Origem_Ordem_Producao = null;
			if(!dsQry.Tables[0].Rows[0]["rrqd_origem_pror_id"].Equals(DBNull.Value))
				myRrqd_origem_pror_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["rrqd_origem_pror_id"]);
			else
				myRrqd_origem_pror_id = int.MinValue;
			
			Origem_Nota_Fiscal_Terceiros_Item = null;
			if(!dsQry.Tables[0].Rows[0]["rrqd_origem_fiit_fkey"].Equals(DBNull.Value))
				myRrqd_origem_fiit_fkey = dsQry.Tables[0].Rows[0]["rrqd_origem_fiit_fkey"].ToString();
			else
				myRrqd_origem_fiit_fkey = string.Empty;
			
			Origem_Ordem_Producao_Programacao = null;
			if(!dsQry.Tables[0].Rows[0]["rrqd_origem_prom_fkey"].Equals(DBNull.Value))
				myRrqd_origem_prom_fkey = dsQry.Tables[0].Rows[0]["rrqd_origem_prom_fkey"].ToString();
			else
				myRrqd_origem_prom_fkey = string.Empty;

			Requer_Prorrogacao = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["rrqd_requer_prorrogacao"]);
			Registro_Ocorrencia = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["rrqd_registro_ocorrencia"]);

			// A row in the second table means the record is already closed out. Its key is used to
			// build and load Registro_Baixa on the same session and connection.
			if(dsQry.Tables[1].Rows.Count == 0)
			{
				Registro_Baixa = null;
			}else
			{
				Registro_Baixa = new clsRegistro_Qualidade_Baixa(mySessao, myConexao);
				Registro_Baixa.ID = dsQry.Tables[1].Rows[0]["rqdd_pkey"].ToString();
				Registro_Baixa.Carregar();
			}
		}
		
		/// <summary>
		/// Método para Excluir um registro na base de dados correspondente a esta classe.
		/// </summary>
		public void Excluir()
		{
			CALTARIX.Stored_Procedure objSP;

			// Needs a saved record. A blank ID throws, and the fields are left as they are after
			// the delete.
			if (string.IsNullOrWhiteSpace(ID))
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
			}

			objSP = new CALTARIX.Stored_Procedure("sp_clsRegistro_Qualidade_Excluir");
			objSP.Adicionar_Parametro("@rrqd_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));

			try
			{
				myConexao.Executar_Stored_Procedure(objSP);
			} catch (Exception e) {
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
			}
		}

		/// <summary>
		/// Pega o próximo numero de registro de qualidade
		/// </summary>
		public static String Pegar_Proximo_Numero(CALTARIX.ConexaoSqlClient objConexao)
		{
			// The date comes from the server, so the number does not depend on the client clock.
			DateTime datServidor = objConexao.Pegar_Data_Servidor();
			// Counts the records whose rrqd_regi_date falls on the server's current day. That
			// count plus one is the first candidate.
			string sSQL = "SELECT COUNT(0) AS Total "
				+ "FROM RQD "
				+ "WHERE rrqd_regi_date BETWEEN '" + datServidor.ToString("yyyy-MM-dd 00:00:00") + "' AND '" + datServidor.ToString("yyyy-MM-dd 23:59:59") + "'";
			int iContador = Convert.ToInt32(objConexao.Carregar_DataSet(sSQL).Tables[0].Rows[0]["Total"]);

			iContador += 1;
			string sRetorno = string.Empty;
			bool bEncontrou;
			do {
				bEncontrou = true;

				// The candidate is the day as ddMMyy followed by the counter with no padding. With
				// three records today, it is the six-digit prefix plus "4", and a counter of 12
				// gives the prefix plus "12".
				sRetorno = string.Format("{0:ddMMyy}{1}", datServidor, iContador);

				sSQL = "SELECT COUNT(0) AS Total "
					+ "FROM RQD "
					+ "WHERE rrqd_docu_numb = '" + sRetorno + "'";

				// If the candidate number already exists, the counter moves up and the check
				// repeats until a free number is found. For example, if the prefix plus "4" is
				// taken, the prefix plus "5" is tried next.
				if(Convert.ToInt32(objConexao.Carregar_DataSet(sSQL).Tables[0].Rows[0]["Total"]) > 0)
				{
					++iContador;
					bEncontrou = false;
				}
			} while(!bEncontrou);

			return sRetorno;
		}

		/// <summary>
		/// Baixa o registro como registro simples
		/// </summary>
		public Exception Baixar_Como_Registro_Simples()
		{
			// Loads first unless Carregado is already set. Carregar's result is not checked, so
			// the ID test below only guards against a blank key.
			if (!Carregado)
				Carregar();

			if (string.IsNullOrWhiteSpace(ID))
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
			}

			// A record with a closing entry or an occurrence flag is treated as already closed out
			// and is rejected before any database change.
			if(Registro_Baixa != null || Registro_Ocorrencia)
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("O RQ já se encontra baixado"));
			}

			try
			{
				CALTARIX.Stored_Procedure objSP;
				objSP = new CALTARIX.Stored_Procedure("sp_clsRegistro_Qualidade_Baixar_Como_Registro_Simples");
				objSP.Adicionar_Parametro("rrqd_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
				myConexao.Executar_Stored_Procedure(objSP);
				// Returns null on success. Failures are never returned as values; they propagate
				// as exceptions.
				return null;
			}catch(Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Baixa o registro como Sucata
		/// </summary>
		public Exception Baixar_Como_Sucata_Sem_Movimento()
		{
			// Same preconditions as Baixar_Como_Registro_Simples: load if needed, a non-blank ID,
			// and the record not yet closed out.
			if (!Carregado)
				Carregar();

			if (string.IsNullOrWhiteSpace(ID))
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
			}
			if(Registro_Baixa != null || Registro_Ocorrencia)
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("O RQ já se encontra baixado"));
			}

			try
			{
				CALTARIX.Stored_Procedure objSP;
				objSP = new CALTARIX.Stored_Procedure("sp_clsRegistro_Qualidade_Baixar_Como_Sucata_Sem_Movimento");
				objSP.Adicionar_Parametro("rrqd_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
				myConexao.Executar_Stored_Procedure(objSP);
				// Returns null on success; any exception from the procedure propagates to the
				// caller.
				return null;
			}catch(Exception)
			{
				throw;
			}
		}
		#endregion
	}
}
