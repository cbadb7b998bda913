/*
 * Maps a sales order row to an object and back through stored procedures on one connection. Each
 * related record is held as a key string plus an object that is loaded on first read; setters and
 * loads keep the two in step, and saving sends only the keys. Salvar inserts or updates depending
 * on whether ID still holds its unset marker. Both load methods fill every field from the first
 * returned row through _Carregar_Campos. Participants, deletion, the carrier change and the
 * tax-code summary all need Pkey to be filled, whether by a load, an insert or the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;

using CALTARIX;

using CALTARIX.Exceptions;
using CALTARIX.Extensions;

using BriveVan.Objetos.SPED;

namespace BriveVan.Objetos
{
	/// <summary>
	/// myConexao, mySessao, myUsuario and myCarregado are not declared in this class, which is not
	/// partial, so they come from ClasseBase; every database call here goes through myConexao.
	/// </summary>
	public class clsPedido_Venda : ClasseBase
	{
		#region Enumeradores

		/// <summary>
		/// Closing type sent to the save procedure as a tinyint.
		/// </summary>
		public enum eTp_Fechamento
		{
			/// <summary>
			/// The value is converted with Convert.ToInt32 into a tinyint parameter, so any value
			/// added here must stay within 0 to 255.
			/// </summary>
			Salvar_Normal = 0,
			Salvar_Sinal = 1
		}

		#endregion

		#region Atributos privados

		#region Relacionamentos

		/// <summary>
		/// Each relation keeps a key string and a cached object. The key is what Salvar sends and
		/// what _Carregar_Campos fills. The object is built on the first read of its property and
		/// is cleared whenever the key is reloaded.
		/// </summary>
		private string mySelo_cust_fkey = string.Empty;
		private clsCliente myCliente = null;

		private string mySelo_carr_fkey = string.Empty;
		private clsTransportadora myTransportadora = null;

		private decimal myValor_Total = 0;
		private string mySelo_Sell_Fkey = string.Empty;
		private clsVendedor myVendedor_1 = null;

		private string mySelo_Site = string.Empty;
		private clsFilial myFilial = null;

		private string mySelo_Moty_Fkey = string.Empty;
		private clsTipo_Movimento myTipo_Movimento = null;

		private string mySelo_cuse_fkey = string.Empty;
		private clsUsuario myUsuario_Ultima_Alteracao = null;

		private string mySelo_seri = string.Empty;
		private clsSerie_Fiscal mySerie_Fiscal = null;

		private string mySelo_tall_fkey = string.Empty;
		private clsCondicao_Pagamento myCondicao_Pagamento = null;

		private string mySelo_cafl_fkey = string.Empty;
		private clsConta_Fluxo_Caixa myConta_Fluxo_Caixa = null;

		/// <summary>
		/// Holds a freight type code rather than an ID, matching how SPED_Tipo_Frete loads and
		/// copies back its key.
		/// </summary>
		private string mySelo_carr_paid = string.Empty;
		private clsSPED_Tipo_Frete mySPED_Tipo_Frete = null;
		#endregion

		#region Outros

		// Coleções do objeto
		private List<clsPedido_Venda_Participante> myParticipantes;

		/// <summary>
		/// The money amounts start at 0, so an order saved without setting them stores zeros.
		/// </summary>
		private decimal myValor_IPI = 0;
		private decimal myValor_Despesas_Acessorias = 0;
		private decimal myValor_Frete = 0;
		private decimal myValor_Seguro = 0;

		private string mySelo_poped_id = string.Empty;

		#endregion

		#endregion
		#region Atributos públicos
		#region Relacionamentos

		/// <summary>
		/// Gives the raw customer key without triggering the lazy load of Cliente.
		/// </summary>
		public string Cliente_ID { get { return this.mySelo_cust_fkey; } }
		/// <summary>
		/// Every lazy getter below follows the same rule: when the shared connection is open it is
		/// reused, otherwise the related record gets its own connection from the connection string
		/// and closes it after loading. The result is cached until a load or a setter replaces it.
		/// </summary>
		public clsCliente Cliente
		{
			get
			{
				// Unlike the other getters, this test compares exactly with the empty string, so a
				// key made only of blanks still builds a clsCliente and calls Carregar.
				if (this.myCliente == null && this.mySelo_cust_fkey != string.Empty)
				{
					if (this.myConexao.Estado_Conexao == ConnectionState.Open)
					{
						this.myCliente = new clsCliente(this.mySessao, this.myConexao);
						this.myCliente.ID = this.mySelo_cust_fkey;
						this.myCliente.Carregar();
					}
					else
					{
						this.myCliente = new clsCliente(this.mySessao, this.myConexao.String_Conexao);
						this.myCliente.ID = this.mySelo_cust_fkey;
						this.myCliente.Carregar();
						// Conexao is the connection the related object opened from the string; the
						// getter closes it but keeps the loaded object cached.
						this.myCliente.Conexao.Fechar();
					}
				}

				return this.myCliente;
			}
			// The value must not be null, since its ID is read right away; the other setters map
			// null to an empty key.
			set
			{
				this.myCliente = value;
				this.mySelo_cust_fkey = this.myCliente.ID;
			}
		}

		public clsTransportadora Transportadora
		{
			get
			{
				if (this.myTransportadora == null && !this.mySelo_carr_fkey.IsNullOrWhiteSpace())
				{
					if (this.myConexao.Estado_Conexao == ConnectionState.Open)
					{
						this.myTransportadora = new clsTransportadora(this.mySessao, this.myConexao);
						this.myTransportadora.ID = this.mySelo_carr_fkey;
						this.myTransportadora.Carregar();
					}
					else
					{
						this.myTransportadora = new clsTransportadora(this.mySessao, this.myConexao.String_Conexao);
						this.myTransportadora.ID = this.mySelo_carr_fkey;
						this.myTransportadora.Carregar();
						this.myTransportadora.Conexao.Fechar();
					}
				}

				return this.myTransportadora;
			}
			set
			{
				this.myTransportadora = value;
				// A null carrier clears the key, so Salvar then sends NULL for @selo_carr_fkey.
				if (value != null)
				{
					this.mySelo_carr_fkey = this.myTransportadora.ID;
				}
				else
					this.mySelo_carr_fkey = string.Empty;
			}
		}

		public decimal Valor_Total
		{
			get { return this.myValor_Total; }
			set { this.myValor_Total = value; }
		}

		public clsVendedor Vendedor_1
		{
			get
			{
				if (this.myVendedor_1 == null && !this.mySelo_Sell_Fkey.IsNullOrWhiteSpace())
				{
					if (this.myConexao.Estado_Conexao == ConnectionState.Open)
					{
						this.myVendedor_1 = new clsVendedor(this.mySessao, this.myConexao);
						this.myVendedor_1.ID = this.mySelo_Sell_Fkey;
						this.myVendedor_1.Carregar();
					}
					else
					{
						this.myVendedor_1 = new clsVendedor(this.mySessao, this.myConexao.String_Conexao);
						this.myVendedor_1.ID = this.mySelo_Sell_Fkey;
						this.myVendedor_1.Carregar();
						this.myVendedor_1.Conexao.Fechar();
					}
				}

				return this.myVendedor_1;
			}
			set
			{
				this.myVendedor_1 = value;
				if (value != null)
				{
					// A null seller clears the key. Salvar then sends empty text, not NULL, for
					// both @selo_sell_fkey and @selo_sell_efet_fkey.
					this.mySelo_Sell_Fkey = this.myVendedor_1.ID;
				}
				else
					this.mySelo_Sell_Fkey = string.Empty;
			}
		}

		public clsFilial Filial
		{
			get
			{
				if (this.myFilial == null && !this.mySelo_Site.IsNullOrWhiteSpace())
				{
					if (this.myConexao.Estado_Conexao == ConnectionState.Open)
					{
						this.myFilial = new clsFilial(this.mySessao, this.myConexao);
						this.myFilial.ID = this.mySelo_Site;
						this.myFilial.Carregar();
					}
					else
					{
						this.myFilial = new clsFilial(this.mySessao, this.myConexao.String_Conexao);
						this.myFilial.ID = this.mySelo_Site;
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
				{
					// The branch key is sent only on insert, so changing Filial on an order that
					// is already saved never reaches the database through Salvar.
					this.mySelo_Site = this.myFilial.ID;
				}
				else
					this.mySelo_Site = string.Empty;
			}
		}

		/// <summary>
		/// Gives the raw movement type key without loading Tipo_Movimento.
		/// </summary>
		public string Tipo_Movimento_ID { get { return this.mySelo_Moty_Fkey; } }
		public clsTipo_Movimento Tipo_Movimento
		{
			get
			{
				if (this.myTipo_Movimento == null && !this.mySelo_Moty_Fkey.IsNullOrWhiteSpace())
				{
					if (this.myConexao.Estado_Conexao == ConnectionState.Open)
					{
						this.myTipo_Movimento = new clsTipo_Movimento(this.mySessao, this.myConexao);
						// This relation is keyed by the movement type's Pkey, not its ID, and the
						// setter copies Pkey back.
						this.myTipo_Movimento.Pkey = this.mySelo_Moty_Fkey;
						this.myTipo_Movimento.Carregar();
					}
					else
					{
						this.myTipo_Movimento = new clsTipo_Movimento(this.mySessao, this.myConexao.String_Conexao);
						this.myTipo_Movimento.Pkey = this.mySelo_Moty_Fkey;
						this.myTipo_Movimento.Carregar();
						this.myTipo_Movimento.Conexao.Fechar();
					}
				}

				return this.myTipo_Movimento;
			}
			set
			{
				this.myTipo_Movimento = value;
				if (value != null)
				{
					this.mySelo_Moty_Fkey = this.myTipo_Movimento.Pkey;
				}
				else
					this.mySelo_Moty_Fkey = string.Empty;
			}
		}

		/// <summary>
		/// Gives the last-user key as it was loaded. It does not change when Salvar records the
		/// session user; it changes only on the next load.
		/// </summary>
		public string Usuario_Ultima_Alteracao_ID { get { return this.mySelo_cuse_fkey; } }
		/// <summary>
		/// Read only: this key is set only by loading, and saving sends the session user instead.
		/// </summary>
		public clsUsuario Usuario_Ultima_Alteracao
		{
			get
			{
				if (this.myUsuario_Ultima_Alteracao == null && !this.mySelo_cuse_fkey.IsNullOrWhiteSpace())
				{
					if (this.myConexao.Estado_Conexao == ConnectionState.Open)
					{
						this.myUsuario_Ultima_Alteracao = new clsUsuario(this.mySessao, this.myConexao);
						this.myUsuario_Ultima_Alteracao.ID = this.mySelo_cuse_fkey;
						this.myUsuario_Ultima_Alteracao.Carregar();
					}
					else
					{
						this.myUsuario_Ultima_Alteracao = new clsUsuario(this.mySessao, this.myConexao.String_Conexao);
						this.myUsuario_Ultima_Alteracao.ID = this.mySelo_cuse_fkey;
						this.myUsuario_Ultima_Alteracao.Carregar();
						this.myUsuario_Ultima_Alteracao.Conexao.Fechar();
					}
				}

				return this.myUsuario_Ultima_Alteracao;
			}
		}

		/// <summary>
		/// Gives the raw series key; Salvar sends it as text even when it is empty.
		/// </summary>
		public string Serie_Fiscal_ID { get { return this.mySelo_seri; } }
		public clsSerie_Fiscal Serie_Fiscal
		{
			get
			{
				if (this.mySerie_Fiscal == null && !this.mySelo_seri.IsNullOrWhiteSpace())
				{
					if (this.myConexao.Estado_Conexao == ConnectionState.Open)
					{
						this.mySerie_Fiscal = new clsSerie_Fiscal(this.mySessao, this.myConexao);
						this.mySerie_Fiscal.ID = this.mySelo_seri;
						this.mySerie_Fiscal.Carregar();
					}
					else
					{
						this.mySerie_Fiscal = new clsSerie_Fiscal(this.mySessao, this.myConexao.String_Conexao);
						this.mySerie_Fiscal.ID = this.mySelo_seri;
						this.mySerie_Fiscal.Carregar();
						this.mySerie_Fiscal.Conexao.Fechar();
					}
				}

				return this.mySerie_Fiscal;
			}
			set
			{
				this.mySerie_Fiscal = value;
				if (value != null)
				{
					this.mySelo_seri = this.mySerie_Fiscal.ID;
				}
				else
					this.mySelo_seri = string.Empty;
			}
		}

		public string Condicao_Pagamento_ID { get { return this.mySelo_tall_fkey; } }
		public clsCondicao_Pagamento Condicao_Pagamento
		{
			get
			{
				if (this.myCondicao_Pagamento == null && !this.mySelo_tall_fkey.IsNullOrWhiteSpace())
				{
					if (this.myConexao.Estado_Conexao == ConnectionState.Open)
					{
						this.myCondicao_Pagamento = new clsCondicao_Pagamento(this.mySessao, this.myConexao);
						this.myCondicao_Pagamento.ID = this.mySelo_tall_fkey;
						this.myCondicao_Pagamento.Carregar();
					}
					else
					{
						this.myCondicao_Pagamento = new clsCondicao_Pagamento(this.mySessao, this.myConexao.String_Conexao);
						this.myCondicao_Pagamento.ID = this.mySelo_tall_fkey;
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
				{
					// A null payment condition clears the key, and Salvar then sends NULL.
					this.mySelo_tall_fkey = this.myCondicao_Pagamento.ID;
				}
				else
					this.mySelo_tall_fkey = string.Empty;
			}
		}

		/// <summary>
		/// Gives the raw cash flow account key; Salvar turns an empty value into NULL.
		/// </summary>
		public string Conta_Fluxo_Caixa_ID { get { return this.mySelo_cafl_fkey; } }
		public clsConta_Fluxo_Caixa Conta_Fluxo_Caixa
		{
			get
			{
				if (this.myConta_Fluxo_Caixa == null && !this.mySelo_cafl_fkey.IsNullOrWhiteSpace())
				{
					if (this.myConexao.Estado_Conexao == ConnectionState.Open)
					{
						this.myConta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(this.mySessao, this.myConexao);
						this.myConta_Fluxo_Caixa.ID = this.mySelo_cafl_fkey;
						this.myConta_Fluxo_Caixa.Carregar();
					}
					else
					{
						this.myConta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(this.mySessao, this.myConexao.String_Conexao);
						this.myConta_Fluxo_Caixa.ID = this.mySelo_cafl_fkey;
						this.myConta_Fluxo_Caixa.Carregar();
						this.myConta_Fluxo_Caixa.Conexao.Fechar();
					}
				}

				return this.myConta_Fluxo_Caixa;
			}
			set
			{
				this.myConta_Fluxo_Caixa = value;
				if (value != null)
				{
					this.mySelo_cafl_fkey = this.myConta_Fluxo_Caixa.ID;
				}
				else
					this.mySelo_cafl_fkey = string.Empty;
			}
		}

		/// <summary>
		/// Gives the raw freight type code without loading SPED_Tipo_Frete.
		/// </summary>
		public string SPED_Tipo_Frete_Sigla { get { return this.mySelo_carr_paid; } }
		/// <summary>
		/// This relation is keyed by a code rather than an ID, so it loads through
		/// Carregar_Por_Sigla.
		/// </summary>
		public clsSPED_Tipo_Frete SPED_Tipo_Frete
		{
			get
			{
				if (this.mySPED_Tipo_Frete == null && !this.mySelo_carr_paid.IsNullOrWhiteSpace())
				{
					if (this.myConexao.Estado_Conexao == ConnectionState.Open)
					{
						this.mySPED_Tipo_Frete = new clsSPED_Tipo_Frete(this.mySessao, this.myConexao);
						this.mySPED_Tipo_Frete.Sigla = this.mySelo_carr_paid;
						this.mySPED_Tipo_Frete.Carregar_Por_Sigla();
					}
					else
					{
						this.mySPED_Tipo_Frete = new clsSPED_Tipo_Frete(this.mySessao, this.myConexao.String_Conexao);
						this.mySPED_Tipo_Frete.Sigla = this.mySelo_carr_paid;
						this.mySPED_Tipo_Frete.Carregar_Por_Sigla();
						this.mySPED_Tipo_Frete.Conexao.Fechar();
					}
				}

				return this.mySPED_Tipo_Frete;
			}
			set
			{
				this.mySPED_Tipo_Frete = value;
				if (value != null)
				{
					// The value copied back is the code, so a freight type with an empty code
					// leaves the key empty.
					this.mySelo_carr_paid = this.mySPED_Tipo_Frete.Sigla;
				}
				else
					this.mySelo_carr_paid = string.Empty;
			}
		}

		#endregion

		#region Outros
		/// <summary>
		/// int.MinValue marks an order that has not been inserted yet; Salvar relies on this value.
		/// </summary>
		public int ID { get; set; } = int.MinValue;

		/// <summary>
		/// Holds the order's GUID as text. Carregar prefers it over ID. Participantes returns null
		/// while it is empty, and Excluir, Alterar_Transportadora and Pegar_Resumo_NCM throw. Any
		/// value given must parse with Guid.Parse.
		/// </summary>
		public string Pkey { get; set; } = string.Empty;

		/// <summary>
		/// Sent only on insert, and used as the search value by Carregar_Por_Codigo.
		/// </summary>
		public string Numero { get; set; } = string.Empty;

		public DateTime Emissao { get; set; } = DateTime.MinValue;

		public string Observacoes { get; set; } = string.Empty;

		public string Observacoes_Internas { get; set; } = string.Empty;

		public string Selo_Certificado { get; set; } = string.Empty;

		public string Prazo_Entrega { get; set; } = string.Empty;

		public decimal Valor_IPI
		{
			get { return this.myValor_IPI; }
			set { this.myValor_IPI = value; }
		}

		public decimal Valor_Despesas_Acessorias
		{
			get { return this.myValor_Despesas_Acessorias; }
			set { this.myValor_Despesas_Acessorias = value; }
		}

		public decimal Valor_Frete
		{
			get { return this.myValor_Frete; }
			set { this.myValor_Frete = value; }
		}

		public decimal Valor_Seguro
		{
			get { return this.myValor_Seguro; }
			set { this.myValor_Seguro = value; }
		}

		/// <summary>
		/// The vehicle plate, its state and the carrier address block are plain text saved in the
		/// order row, independent of the Transportadora object.
		/// </summary>
		public string Transporte_Veiculo_Placa { get; set; } = string.Empty;
		public string Transporte_Veiculo_Placa_UF { get; set; } = string.Empty;

		public string Transportadora_Endereco_Logradouro { get; set; } = string.Empty;
		public string Transportadora_Endereco_Numero { get; set; } = string.Empty;
		public string Transportadora_Endereco_Compplemento { get; set; } = string.Empty;
		public string Transportadora_Endereco_CEP { get; set; } = string.Empty;
		public string Transportadora_Endereco_Bairro { get; set; } = string.Empty;
		public string Transportadora_Endereco_Cidade { get; set; } = string.Empty;
		public string Transportadora_Endereco_UF { get; set; } = string.Empty;
		public string Transportadora_Endereco_CPF_CNPJ { get; set; } = string.Empty;
		public string Transportadora_Endereco_IE { get; set; } = string.Empty;

		public string Entrega_Endereco_Logradouro { get; set; } = string.Empty;
		public string Entrega_Endereco_Numero { get; set; } = string.Empty;
		public string Entrega_Endereco_Compplemento { get; set; } = string.Empty;
		public string Entrega_Endereco_CEP { get; set; } = string.Empty;
		public string Entrega_Endereco_Bairro { get; set; } = string.Empty;
		public string Entrega_Endereco_Cidade { get; set; } = string.Empty;
		public string Entrega_Endereco_UF { get; set; } = string.Empty;
		public string Entrega_Endereco_Pais { get; set; } = string.Empty;

		/// <summary>
		/// Not among the save parameters, so a value set here is never stored by Salvar.
		/// </summary>
		public string Selo_Poped_ID { get => mySelo_poped_id; set => mySelo_poped_id = value; }

		// Coleções do objeto
		public List<clsPedido_Venda_Participante> Participantes
		{
			get
			{
				// Returns null, not an empty list, when Pkey is empty, so callers must test for
				// null before iterating.
				if (this.Pkey.IsNullOrWhiteSpace())
					return null;

				// The list is loaded once and then cached. _Carregar_Campos sets it back to null
				// so that the next read follows the newly loaded Pkey.
				if (this.myParticipantes == null)
					this._Carregar_Participantes();

				return this.myParticipantes;
			}
		}
		#endregion
		#endregion

		#region Construtores

		/// <summary>
		/// The three constructors pass the session and then nothing, a connection string or an
		/// existing connection to ClasseBase. The lazy getters above use the last two forms to
		/// build related records.
		/// </summary>
		public clsPedido_Venda(clsSessao objSessao) : base(objSessao)
		{
		}

		public clsPedido_Venda(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
		{
		}

		public clsPedido_Venda(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
		{
		}

		#endregion

		#region Métodos

		/// <summary>
		/// Inserts when ID still holds int.MinValue and updates otherwise. On insert the key,
		/// branch, series-business and number are sent only once, so a later update never changes
		/// them. Most other parameters are sent as fixed defaults, which means every save
		/// overwrites those columns.
		/// </summary>
		public void Salvar()
		{
			Stored_Procedure objQuery;
			if (this.ID == int.MinValue)
			{
				objQuery = new Stored_Procedure("sp_clsPedido_Venda_Salvar_Inserir");
				// Registers the return value that supplies the new ID after the call; the update
				// path has no such parameter.
				objQuery.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

				// The GUID key is created here, before the call. If the procedure fails, Pkey
				// stays set while ID keeps int.MinValue, so the next save inserts again with a new
				// key.
				this.Pkey = Guid.NewGuid().ToString();

				objQuery.Adicionar_Parametro("@selo_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.Pkey));
				objQuery.Adicionar_Parametro("@selo_site", SqlDbType.Char, this.mySelo_Site);
				// The same branch value is sent to both branch parameters.
				objQuery.Adicionar_Parametro("@selo_site_2", SqlDbType.Char, this.mySelo_Site);
				// No series-business value is ever sent, so the column gets NULL on insert.
				objQuery.Adicionar_Parametro("@selo_sebu_id", SqlDbType.Int, System.DBNull.Value);
				objQuery.Adicionar_Parametro("@selo_docu_numb", SqlDbType.VarChar, this.Numero);
			}
			else
			{
				objQuery = new Stored_Procedure("sp_clsPedido_Venda_Salvar_Atualizar");
				// Updates find the row by the integer ID, not by Pkey.
				objQuery.Adicionar_Parametro("@selo_id", SqlDbType.Int, this.ID);
			}

			// From here on both procedures get the same parameters, so both must accept the same
			// list.
			objQuery.Adicionar_Parametro("@selo_cust_fkey", SqlDbType.Char, this.mySelo_cust_fkey);
			objQuery.Adicionar_Parametro("@selo_moty_fkey", SqlDbType.Char, this.mySelo_Moty_Fkey);
			objQuery.Adicionar_Parametro("@selo_final_cust_fkey", SqlDbType.Char, System.DBNull.Value);
			objQuery.Adicionar_Parametro("@selo_seri", SqlDbType.Char, this.mySelo_seri);
			objQuery.Adicionar_Parametro("@selo_regi_date", SqlDbType.DateTime, this.Emissao);
			// Valor_Total and Valor_IPI are decimals sent as SqlDbType.Float. Expenses, freight
			// and insurance go as Money.
			objQuery.Adicionar_Parametro("@selo_valu", SqlDbType.Float, this.Valor_Total);
			objQuery.Adicionar_Parametro("@selo_ipi_valo", SqlDbType.Float, this.Valor_IPI);
			objQuery.Adicionar_Parametro("@selo_desp_acce", SqlDbType.Money, this.Valor_Despesas_Acessorias);
			objQuery.Adicionar_Parametro("@selo_data_solicitacao", SqlDbType.DateTime, System.DBNull.Value);
			// Discount percentage and value are fixed at zero, so each save clears any discount
			// stored in the row.
			objQuery.Adicionar_Parametro("@selo_disc_perc", SqlDbType.Float, 0);
			objQuery.Adicionar_Parametro("@selo_disc_valo", SqlDbType.Money, 0);
			objQuery.Adicionar_Parametro("@selo_carr_valo", SqlDbType.Money, this.Valor_Frete);
			objQuery.Adicionar_Parametro("@selo_seguro_valo", SqlDbType.Money, this.Valor_Seguro);
			// The same seller key fills @selo_sell_fkey and @selo_sell_efet_fkey. Sellers two to
			// four are always sent as NULL.
			objQuery.Adicionar_Parametro("@selo_sell_fkey", SqlDbType.Char, this.mySelo_Sell_Fkey);
			objQuery.Adicionar_Parametro("@selo_sell2_fkey", SqlDbType.Char, System.DBNull.Value);
			objQuery.Adicionar_Parametro("@selo_sell3_fkey", SqlDbType.Char, System.DBNull.Value);
			objQuery.Adicionar_Parametro("@selo_sell4_fkey", SqlDbType.Char, System.DBNull.Value);
			objQuery.Adicionar_Parametro("@selo_sepa", SqlDbType.Bit, false);
			objQuery.Adicionar_Parametro("@selo_sell_efet_fkey", SqlDbType.Char, this.mySelo_Sell_Fkey);
			// An empty optional key is sent as NULL instead of blank text; the customer, movement
			// type and series keys above are always sent as text, even when empty.
			if (!this.mySelo_tall_fkey.IsNullOrWhiteSpace())
				objQuery.Adicionar_Parametro("@selo_tall_fkey", SqlDbType.Char, this.mySelo_tall_fkey);
			else
				objQuery.Adicionar_Parametro("@selo_tall_fkey", SqlDbType.Char, System.DBNull.Value);


			// A fixed literal is sent here on every save, whatever the order holds.
			objQuery.Adicionar_Parametro("@selo_acco_fkey", SqlDbType.Char, "01001001");
			if (!this.mySelo_cafl_fkey.IsNullOrWhiteSpace())
				objQuery.Adicionar_Parametro("@selo_cafl_fkey", SqlDbType.Char, this.mySelo_cafl_fkey);
			else
				objQuery.Adicionar_Parametro("@selo_cafl_fkey", SqlDbType.Char, System.DBNull.Value);


			if (!this.mySelo_carr_fkey.IsNullOrWhiteSpace())
				objQuery.Adicionar_Parametro("@selo_carr_fkey", SqlDbType.Char, this.mySelo_carr_fkey);
			else
				objQuery.Adicionar_Parametro("@selo_carr_fkey", SqlDbType.Char, System.DBNull.Value);

			// The freight type code is sent as text even when it is empty, unlike the carrier key
			// just above.
			objQuery.Adicionar_Parametro("@selo_carr_paid", SqlDbType.Char, this.mySelo_carr_paid);
			objQuery.Adicionar_Parametro("@selo_carr_placa", SqlDbType.Char, this.Transporte_Veiculo_Placa);
			objQuery.Adicionar_Parametro("@selo_carr_placa_uf", SqlDbType.Char, this.Transporte_Veiculo_Placa_UF);
			objQuery.Adicionar_Parametro("@selo_carr_adrr", SqlDbType.VarChar, this.Transportadora_Endereco_Logradouro);
			objQuery.Adicionar_Parametro("@selo_carr_numb", SqlDbType.Char, this.Transportadora_Endereco_Numero);
			objQuery.Adicionar_Parametro("@selo_carr_comp", SqlDbType.VarChar, this.Transportadora_Endereco_Compplemento);
			objQuery.Adicionar_Parametro("@selo_carr_zip", SqlDbType.Char, this.Transportadora_Endereco_CEP);
			objQuery.Adicionar_Parametro("@selo_carr_neib", SqlDbType.VarChar, this.Transportadora_Endereco_Bairro);
			objQuery.Adicionar_Parametro("@selo_carr_city", SqlDbType.VarChar, this.Transportadora_Endereco_Cidade);
			objQuery.Adicionar_Parametro("@selo_carr_stat", SqlDbType.Char, this.Transportadora_Endereco_UF);
			objQuery.Adicionar_Parametro("@selo_carr_docu_01", SqlDbType.VarChar, this.Transportadora_Endereco_CPF_CNPJ);
			objQuery.Adicionar_Parametro("@selo_carr_docu_02", SqlDbType.VarChar, this.Transportadora_Endereco_IE);
			// The volume fields are reset to zero or empty text on every save: quantity, species,
			// brand, numbering, gross and net weight, and the note.
			objQuery.Adicionar_Parametro("@selo_carr_qty", SqlDbType.Decimal, 0);
			objQuery.Adicionar_Parametro("@selo_carr_espe", SqlDbType.VarChar, string.Empty);
			objQuery.Adicionar_Parametro("@selo_carr_marc", SqlDbType.VarChar, string.Empty);
			objQuery.Adicionar_Parametro("@selo_carr_nume", SqlDbType.VarChar, string.Empty);
			objQuery.Adicionar_Parametro("@selo_carr_peso_brut", SqlDbType.Decimal, 0);
			objQuery.Adicionar_Parametro("@selo_carr_peso_liqu", SqlDbType.Decimal, 0);
			objQuery.Adicionar_Parametro("@selo_carr_memo", SqlDbType.VarChar, string.Empty);
			// The current session user is recorded as the last user to change the order, not the
			// value loaded into mySelo_cuse_fkey.
			objQuery.Adicionar_Parametro("@selo_cuse_fkey", SqlDbType.Char, this.myUsuario.ID);
			objQuery.Adicionar_Parametro("@selo_cust_retira", SqlDbType.Bit, false);
			objQuery.Adicionar_Parametro("@selo_contato_cliente", SqlDbType.VarChar, string.Empty);
			objQuery.Adicionar_Parametro("@selo_mone_fkey", SqlDbType.Char, System.DBNull.Value);
			objQuery.Adicionar_Parametro("@selo_memo", SqlDbType.VarChar, this.Observacoes);
			objQuery.Adicionar_Parametro("@selo_memo_op", SqlDbType.VarChar, string.Empty);
			objQuery.Adicionar_Parametro("@selo_local_retirada", SqlDbType.VarChar, string.Empty);
			objQuery.Adicionar_Parametro("@selo_fina_perc", SqlDbType.Decimal, 0);
			objQuery.Adicionar_Parametro("@selo_memo_icms", SqlDbType.VarChar, string.Empty);
			objQuery.Adicionar_Parametro("@selo_prazo_entrega", SqlDbType.VarChar, this.Prazo_Entrega);
			objQuery.Adicionar_Parametro("@selo_contato_interno", SqlDbType.VarChar, string.Empty);
			objQuery.Adicionar_Parametro("@selo_pedi_refe", SqlDbType.VarChar, string.Empty);
			objQuery.Adicionar_Parametro("@selo_revisao_anterior", SqlDbType.UniqueIdentifier, System.DBNull.Value);
			objQuery.Adicionar_Parametro("@selo_memo_ipi", SqlDbType.VarChar, string.Empty);
			objQuery.Adicionar_Parametro("@selo_embalagem", SqlDbType.VarChar, string.Empty);
			objQuery.Adicionar_Parametro("@selo_garantia", SqlDbType.VarChar, string.Empty);
			objQuery.Adicionar_Parametro("@selo_certificado", SqlDbType.VarChar, this.Selo_Certificado);
			// Both print flags are constants, the first always true and the second always false.
			objQuery.Adicionar_Parametro("@selo_print_icms_incluso", SqlDbType.Bit, true);
			objQuery.Adicionar_Parametro("@selo_print_ipi_incluso", SqlDbType.Bit, false);
			// The commission base is 100 for the first seller and 0 for the rest, matching the
			// 100/0/0/0 participation split sent further down.
			objQuery.Adicionar_Parametro("@selo_cust_comissao_base_perc", SqlDbType.Decimal, 100);
			objQuery.Adicionar_Parametro("@selo_cust_comissao_base_perc_v2", SqlDbType.Decimal, 0);
			objQuery.Adicionar_Parametro("@selo_cust_comissao_base_perc_v3", SqlDbType.Decimal, 0);
			objQuery.Adicionar_Parametro("@selo_cust_comissao_base_perc_v4", SqlDbType.Decimal, 0);
			objQuery.Adicionar_Parametro("@selo_comissao_memo", SqlDbType.VarChar, string.Empty);
			objQuery.Adicionar_Parametro("@selo_sopo_fkey", SqlDbType.Char, System.DBNull.Value);
			objQuery.Adicionar_Parametro("@selo_carr_valo_moeda_estrangeira", SqlDbType.Money, 0);
			objQuery.Adicionar_Parametro("@selo_desp_acce_moeda_estrangeira", SqlDbType.Money, 0);
			objQuery.Adicionar_Parametro("@selo_seguro_moeda_estrangeira", SqlDbType.Money, 0);
			objQuery.Adicionar_Parametro("@selo_cust_deli_adrr", SqlDbType.VarChar, this.Entrega_Endereco_Logradouro);
			objQuery.Adicionar_Parametro("@selo_cust_deli_numb", SqlDbType.VarChar, this.Entrega_Endereco_Numero);
			objQuery.Adicionar_Parametro("@selo_cust_deli_comp", SqlDbType.VarChar, this.Entrega_Endereco_Compplemento);
			objQuery.Adicionar_Parametro("@selo_cust_deli_zip", SqlDbType.VarChar, this.Entrega_Endereco_CEP);
			objQuery.Adicionar_Parametro("@selo_cust_deli_neib", SqlDbType.VarChar, this.Entrega_Endereco_Bairro);
			objQuery.Adicionar_Parametro("@selo_cust_deli_city", SqlDbType.VarChar, this.Entrega_Endereco_Cidade);
			objQuery.Adicionar_Parametro("@selo_cust_deli_stat", SqlDbType.Char, this.Entrega_Endereco_UF);
			objQuery.Adicionar_Parametro("@selo_cust_deli_coun", SqlDbType.VarChar, this.Entrega_Endereco_Pais);
			objQuery.Adicionar_Parametro("@selo_memo_interno", SqlDbType.VarChar, this.Observacoes_Internas);
			objQuery.Adicionar_Parametro("@selo_cust_desc", SqlDbType.VarChar, string.Empty);
			objQuery.Adicionar_Parametro("@selo_cust_phon", SqlDbType.VarChar, string.Empty);
			objQuery.Adicionar_Parametro("@selo_pobe_fkey", SqlDbType.Char, System.DBNull.Value);
			objQuery.Adicionar_Parametro("@selo_cana_fkey", SqlDbType.Char, System.DBNull.Value);
			objQuery.Adicionar_Parametro("@selo_adm_empl_fkey", SqlDbType.Char, System.DBNull.Value);
			objQuery.Adicionar_Parametro("@selo_clend_id", SqlDbType.Int, System.DBNull.Value);
			// Every save uses the normal closing type; Salvar_Sinal is never sent from this class.
			objQuery.Adicionar_Parametro("@selo_tipo_fechamento", SqlDbType.TinyInt, System.Convert.ToInt32(eTp_Fechamento.Salvar_Normal));
			objQuery.Adicionar_Parametro("@selo_data_recebimento", SqlDbType.DateTime, System.DBNull.Value);
			// Per-seller commission percentages are all sent as zero.
			objQuery.Adicionar_Parametro("@selo_sell_1_comissao_perc", SqlDbType.Decimal, 0);
			objQuery.Adicionar_Parametro("@selo_sell_2_comissao_perc", SqlDbType.Decimal, 0);
			objQuery.Adicionar_Parametro("@selo_sell_3_comissao_perc", SqlDbType.Decimal, 0);
			objQuery.Adicionar_Parametro("@selo_sell_4_comissao_perc", SqlDbType.Decimal, 0);
			objQuery.Adicionar_Parametro("@selo_redespacho_carr_fkey", SqlDbType.Char, System.DBNull.Value);
			objQuery.Adicionar_Parametro("@selo_ptran_id", SqlDbType.Int, System.DBNull.Value);
			objQuery.Adicionar_Parametro("@selo_sell_1_participacao_perc", SqlDbType.Decimal, 100);
			objQuery.Adicionar_Parametro("@selo_sell_2_participacao_perc", SqlDbType.Decimal, 0);
			objQuery.Adicionar_Parametro("@selo_sell_3_participacao_perc", SqlDbType.Decimal, 0);
			objQuery.Adicionar_Parametro("@selo_sell_4_participacao_perc", SqlDbType.Decimal, 0);
			objQuery.Adicionar_Parametro("@selo_data_fat_programado", SqlDbType.DateTime, System.DBNull.Value);
			objQuery.Adicionar_Parametro("@selo_emitente_comissao_cust_fkey", SqlDbType.Char, System.DBNull.Value);
			objQuery.Adicionar_Parametro("@selo_emitente_comissao_percentual", SqlDbType.Decimal, 0);
			objQuery.Adicionar_Parametro("@selo_cust_deli_cpf_cnpj", SqlDbType.VarChar, string.Empty);
			objQuery.Adicionar_Parametro("@selo_cust_deli_entrega_xml", SqlDbType.Bit, false);
			objQuery.Adicionar_Parametro("@selo_cust_deli_ident", SqlDbType.VarChar, string.Empty);
			objQuery.Adicionar_Parametro("@selo_crass_id", SqlDbType.Int, System.DBNull.Value);

			// Any exception from the call is passed through Erros.Traduzir_Erro and rethrown. On
			// the insert path ID therefore keeps int.MinValue, and the object stays set up for
			// another insert.
			try
			{
				this.myConexao.Executar_Stored_Procedure(objQuery);
			}
			catch (Exception objException)
			{
				throw Erros.Traduzir_Erro(objException);
			}

			// ID is still int.MinValue only on the insert path, and it is taken from the
			// procedure's return value only after the call succeeded.
			if (this.ID == int.MinValue)
			{
				this.ID = System.Convert.ToInt32(objQuery.Retorno_Valor);
				// After an insert the object counts as loaded even though no row was read back;
				// only ID is taken from the database.
				this.myCarregado = true;
			}
		}

		/// <summary>
		/// Loads by Pkey when it is filled and falls back to ID otherwise, so a stale Pkey wins
		/// over a newly set ID. Pkey must parse as a GUID. Returns false and leaves every field
		/// untouched when no row comes back.
		/// </summary>
		public bool Carregar()
		{
			// At least one of Pkey or ID must be set. ID counts as unset only while it holds
			// int.MinValue.
			if (string.IsNullOrWhiteSpace(this.Pkey) && this.ID == int.MinValue)
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pkey ou ID"));
			}

			Stored_Procedure objQuery;
			if (!string.IsNullOrWhiteSpace(this.Pkey))
			{
				// The GUID lookup and the integer lookup use different procedures. Both must
				// return the same columns, since _Carregar_Campos reads them by name.
				objQuery = new Stored_Procedure("sp_EVRANO_clsPedido_Venda_Carregar_ID");
				objQuery.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(this.Pkey));
			}
			else
			{
				objQuery = new Stored_Procedure("sp_clsPedido_Venda_Carregar_ID");
				objQuery.Adicionar_Parametro("@selo_id", SqlDbType.Int, this.ID);
			}

			try
			{
				// The rows are read from Retorno_DataSet.Tables[0] after this call.
				this.myConexao.Carregar_Stored_Procedure(objQuery, ConexaoSqlClient.eTipo_Retorno_SP.Datatable);
			}
			catch (Exception objException)
			{
				throw Erros.Traduzir_Erro(objException);
			}

			// Carregar o objeto base
			if (objQuery.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				this._Carregar_Campos(objQuery.Retorno_DataSet);
			}

			// The row count is read before the DataSet is disposed. Example: an ID with no
			// matching row gives zero rows, so no field changes and false is returned.
			bool blnRetorno = (objQuery.Retorno_DataSet.Tables[0].Rows.Count > 0);
			objQuery.Retorno_DataSet.Dispose();
			objQuery = null;
			return blnRetorno;
		}

		/// <summary>
		/// Loads by document number and returns false when nothing matches; if several rows match,
		/// only the first one is used.
		/// </summary>
		public bool Carregar_Por_Codigo()
		{
			// A blank number is rejected before any query runs.
			if (string.IsNullOrWhiteSpace(this.Numero))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Numero"));
			}

			Stored_Procedure objQuery = new Stored_Procedure("sp_clsPedido_Venda_Carregar_Por_Codigo");
			// Numero goes out as Char here, while Salvar sends it as VarChar on insert.
			objQuery.Adicionar_Parametro("@selo_docu_numb", SqlDbType.Char, this.Numero);

			try
			{
				this.myConexao.Carregar_Stored_Procedure(objQuery, ConexaoSqlClient.eTipo_Retorno_SP.Datatable);
			}
			catch (Exception objException)
			{
				throw Erros.Traduzir_Erro(objException);
			}

			// Carregar o objeto base
			if (objQuery.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				// A match overwrites every field with the stored row, including ID, Pkey and
				// Numero itself.
				this._Carregar_Campos(objQuery.Retorno_DataSet);
			}

			bool blnRetorno = (objQuery.Retorno_DataSet.Tables[0].Rows.Count > 0);
			objQuery.Retorno_DataSet.Dispose();
			objQuery = null;
			return blnRetorno;
		}

		/// <summary>
		/// Reads the first row only. Every foreign key is reassigned together with clearing its
		/// cached object, so the lazy getters load the record for the new key and not one left over
		/// from an earlier load. Numeric and date columns must not be NULL, since Convert on DBNull
		/// throws, while NULL text columns become empty strings.
		/// </summary>
		private void _Carregar_Campos(DataSet dsQry)
		{
			// Both callers check the row count first, so Rows[0] exists whenever this runs.
			DataRow drwBaseDados = dsQry.Tables[0].Rows[0];
			this.ID = System.Convert.ToInt32(drwBaseDados["selo_id"]);
			// The text form of the GUID column is stored, and Guid.Parse accepts it later. A NULL
			// column would give an empty Pkey, and the methods that need Pkey would then throw.
			this.Pkey = drwBaseDados["selo_pkey"].ToString();
			// Dropping the cached participants makes Participantes reload for the key just read.
			this.myParticipantes = null;
			this.Emissao = System.Convert.ToDateTime(drwBaseDados["selo_regi_date"]);
			this.mySelo_cust_fkey = drwBaseDados["selo_cust_fkey"].ToString();
			this.myCliente = null;
			this.Numero = drwBaseDados["selo_docu_numb"].ToString();
			this.Valor_Total = System.Convert.ToDecimal(drwBaseDados["selo_valu"]);
			this.mySelo_carr_fkey = drwBaseDados["selo_carr_fkey"].ToString();
			this.myTransportadora = null;
			this.mySelo_Sell_Fkey = drwBaseDados["selo_sell_fkey"].ToString();
			this.myVendedor_1 = null;
			this.mySelo_Site = drwBaseDados["selo_site"].ToString();
			this.myFilial = null;
			this.mySelo_Moty_Fkey = drwBaseDados["selo_moty_fkey"].ToString();
			this.myTipo_Movimento = null;
			this.Observacoes = drwBaseDados["selo_memo"].ToString();
			this.Observacoes_Internas = drwBaseDados["selo_memo_interno"].ToString();
			this.Selo_Certificado = drwBaseDados["selo_certificado"].ToString();
			this.Prazo_Entrega = drwBaseDados["selo_prazo_entrega"].ToString();
			this.mySelo_carr_paid = drwBaseDados["selo_carr_paid"].ToString();
			this.mySPED_Tipo_Frete = null;
			this.mySelo_cafl_fkey = drwBaseDados["selo_cafl_fkey"].ToString();
			this.myConta_Fluxo_Caixa = null;
			this.mySelo_tall_fkey = drwBaseDados["selo_tall_fkey"].ToString();
			this.myCondicao_Pagamento = null;
			this.mySelo_seri = drwBaseDados["selo_seri"].ToString();
			this.mySerie_Fiscal = null;
			this.mySelo_cuse_fkey = drwBaseDados["selo_cuse_fkey"].ToString();
			this.myUsuario_Ultima_Alteracao = null;
			// Convert.ToDecimal turns the stored values, which Salvar sent as Float or Money, back
			// into decimals.
			this.Valor_IPI = System.Convert.ToDecimal(drwBaseDados["selo_ipi_valo"]);
			this.Valor_Despesas_Acessorias = System.Convert.ToDecimal(drwBaseDados["selo_desp_acce"]);
			this.Valor_Frete = System.Convert.ToDecimal(drwBaseDados["selo_carr_valo"]);
			this.Valor_Seguro = System.Convert.ToDecimal(drwBaseDados["selo_seguro_valo"]);
			this.Transporte_Veiculo_Placa = drwBaseDados["selo_carr_placa"].ToString();
			this.Transporte_Veiculo_Placa_UF = drwBaseDados["selo_carr_placa_uf"].ToString();
			this.Transportadora_Endereco_Logradouro = drwBaseDados["selo_carr_adrr"].ToString();
			this.Transportadora_Endereco_Numero = drwBaseDados["selo_carr_numb"].ToString();
			this.Transportadora_Endereco_Compplemento = drwBaseDados["selo_carr_comp"].ToString();
			this.Transportadora_Endereco_CEP = drwBaseDados["selo_carr_zip"].ToString();
			this.Transportadora_Endereco_Bairro = drwBaseDados["selo_carr_neib"].ToString();
			this.Transportadora_Endereco_Cidade = drwBaseDados["selo_carr_city"].ToString();
			this.Transportadora_Endereco_UF = drwBaseDados["selo_carr_stat"].ToString();
			this.Transportadora_Endereco_CPF_CNPJ = drwBaseDados["selo_carr_docu_01"].ToString();
			this.Transportadora_Endereco_IE = drwBaseDados["selo_carr_docu_02"].ToString();
			this.Entrega_Endereco_Logradouro = drwBaseDados["selo_cust_deli_adrr"].ToString();
			this.Entrega_Endereco_Numero = drwBaseDados["selo_cust_deli_numb"].ToString();
			this.Entrega_Endereco_Compplemento = drwBaseDados["selo_cust_deli_comp"].ToString();
			this.Entrega_Endereco_CEP = drwBaseDados["selo_cust_deli_zip"].ToString();
			this.Entrega_Endereco_Bairro = drwBaseDados["selo_cust_deli_neib"].ToString();
			this.Entrega_Endereco_Cidade = drwBaseDados["selo_cust_deli_city"].ToString();
			this.Entrega_Endereco_UF = drwBaseDados["selo_cust_deli_stat"].ToString();
			this.Entrega_Endereco_Pais = drwBaseDados["selo_cust_deli_coun"].ToString();

			// A NULL or empty value keeps whatever Selo_Poped_ID held before, so reloading an
			// object does not clear it.
			if (!string.IsNullOrEmpty(drwBaseDados["selo_poped_id"].ToString()))
				this.Selo_Poped_ID = drwBaseDados["selo_poped_id"].ToString();

			// The flag is set only after every field was read. An exception on a NULL numeric or
			// date column leaves it unchanged, but the fields read before that point are already
			// overwritten.
			this.myCarregado = true;
		}

		/// <summary>
		/// Loads each participant with its own round trip on the shared connection. The list is
		/// replaced as a whole, so it is never partly filled from an earlier call.
		/// </summary>
		private void _Carregar_Participantes()
		{
			Stored_Procedure objQuery = new Stored_Procedure("sp_clsPedido_Venda_Carregar_Participantes");
			// Pkey must parse as a GUID; Participantes calls this only when Pkey is not blank.
			objQuery.Adicionar_Parametro("@sepa_selo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.Pkey));

			// Unlike the public load methods, failures here are not passed through
			// Erros.Traduzir_Erro and reach the caller of Participantes as thrown.
			this.myConexao.Carregar_Stored_Procedure(objQuery);

			// The new list is assigned before the loop. If a participant's Carregar throws, the
			// partly filled list stays cached, and Participantes will not reload it.
			this.myParticipantes = new List<clsPedido_Venda_Participante>();

			foreach (DataRow r in objQuery.Retorno_DataSet.Tables[0].Rows)
			{
				clsPedido_Venda_Participante objParticipante = new clsPedido_Venda_Participante(this.mySessao, this.myConexao);
				// Only the participant key comes from this result; the participant's own Carregar
				// fills every other field.
				objParticipante.ID = r["sepa_pkey"].ToString();
				objParticipante.Carregar();
				this.myParticipantes.Add(objParticipante);
			}
		}

		/// <summary>
		/// Returns true on success and throws otherwise; it never returns false.
		/// </summary>
		public bool Excluir()
		{
			if (string.IsNullOrWhiteSpace(this.Pkey))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			Stored_Procedure objQuery = new Stored_Procedure("sp_clsPedido_Venda_Excluir_ID");
			// Deletion goes by the GUID key; ID is not used.
			objQuery.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(this.Pkey));

			try
			{
				this.myConexao.Executar_Stored_Procedure(objQuery);
				// Reached only when the procedure did not throw. The object's fields, Pkey and ID
				// included, are left as they were after the delete.
				return true;
			}
			catch (Exception objException)
			{
				throw Erros.Traduzir_Erro(objException);
			}
		}

		/// <summary>
		/// Changes only the stored carrier. The in-memory carrier key and its cached object keep
		/// their old values until the order is loaded again.
		/// </summary>
		public void Alterar_Transportadora(clsTransportadora objTransportadora)
		{
			if (string.IsNullOrWhiteSpace(this.Pkey))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			// Null is rejected before any query runs; the carrier's ID is then sent as given.
			if (objTransportadora == null)
			{
				throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("Transportadora"));
			}

			Stored_Procedure objQuery = new Stored_Procedure("sp_clsPedido_Venda_Alterar_Transportadora");
			objQuery.Adicionar_Parametro("@selo_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.Pkey));
			objQuery.Adicionar_Parametro("@carr_pkey", SqlDbType.Char, objTransportadora.ID);

			try
			{
				this.myConexao.Executar_Stored_Procedure(objQuery);
			}
			catch (Exception objException)
			{
				throw Erros.Traduzir_Erro(objException);
			}
		}

		/// <summary>
		/// Builds a text summary of the order's items grouped by the digits of their tax
		/// classification code, using "#" as a marker for where the next separator goes. Example:
		/// rows (1234.56, item 1), (1234.56, item 2), (7890, item 3) give "123456 Item 1, 2 - 7890
		/// Item 3". Only consecutive rows with the same code are merged, so the row order returned
		/// by the procedure decides the grouping; a code that shows up again later starts a new
		/// group. With no rows the result is an empty string.
		/// </summary>
		public string Pegar_Resumo_NCM()
		{
			if (string.IsNullOrWhiteSpace(this.Pkey))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			Stored_Procedure objQuery = new Stored_Procedure("sp_clsPedido_Venda_Pegar_Resumo_NCM");
			objQuery.Adicionar_Parametro("@selo_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.Pkey));

			// As in _Carregar_Participantes, errors from this call are rethrown without going
			// through Erros.Traduzir_Erro.
			this.myConexao.Carregar_Stored_Procedure(objQuery);

			// sRetorno holds the digits-only code of the previous row and is used only to detect a
			// new group. sInicio is the text that is actually returned.
			string sRetorno = string.Empty;
			// Starting with a one-character marker lets the first group skip the separator,
			// because the length test below still sees 1.
			string sInicio = "#";
			foreach (DataRow r in objQuery.Retorno_DataSet.Tables[0].Rows)
			{
				// The code is compared with its non-digit characters stripped, so "1234.56" and
				// "123456" count as the same group.
				if (r["prod_fisc_clas"].ToString().CALTARIX_Pegar_Numeros() != sRetorno)
				{
					// A marker longer than one character means at least one group has already been
					// written, so the new group needs the " - " separator in front of it.
					if (sInicio.Length > 1)
						sInicio = sInicio.Replace("#", " - " + r["prod_fisc_clas"].ToString().CALTARIX_Pegar_Numeros() + " Item ");
					else
						sInicio = sInicio.Replace("#", r["prod_fisc_clas"].ToString().CALTARIX_Pegar_Numeros() + " Item ");

					// Trace of the documented example: row 1 turns "#" into "123456 Item " and
					// then appends "1#". Row 2 has the same code, so "#" becomes ", " and "2#"
					// follows. Row 3 differs and the text is longer than one character, so " -
					// 7890 Item " replaces "#" before "3#" is added.
					sRetorno = r["prod_fisc_clas"].ToString().CALTARIX_Pegar_Numeros();
				}
				else
				{
					// Same code as the previous row, so only the item number is appended, after a
					// comma.
					sInicio = sInicio.Replace("#", ", ");
				}

				// The trailing "#" marks where the next separator will be placed; the final one is
				// removed after the loop.
				sInicio = sInicio + r["seli_orde"].ToString() + "#";
			}

			// Only the last marker remains at this point, so this removes just the trailing "#".
			// Example: "123456 Item 1, 2 - 7890 Item 3#" becomes the returned summary.
			sInicio = sInicio.Replace("#", string.Empty);
			return sInicio;
		}

		#endregion

	}
}
