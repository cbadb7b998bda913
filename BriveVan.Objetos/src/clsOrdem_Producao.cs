/*
 * Holds one production order: it loads, saves, explodes it into items, reserves stock and totals
 * costs, mostly through stored procedures run on a shared ConexaoSqlClient. A new order is one
 * with an empty Pkey and ID at int.MinValue. Saving a new order inserts it, numbers and classifies
 * it, and then registers its product structure. That registration recurses through subassemblies,
 * may create and save child orders for components with a technical sheet, and then levels
 * reservations through Ajustar_Empenho. Related objects are loaded lazily from string foreign keys
 * that the loaders and setters keep in step with the cached objects.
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
	/// Production order entity mapped to the Production_Order table, keyed by pror_id. Each related
	/// entity is held twice, as a cached object and as a key string; the lazy getters rebuild the
	/// object from the key, and the setters rewrite the key from the object.
	/// </summary>
	[CALTARIX_TabelaMetadado("Production_Order", "pror_id", true)]
	public class clsOrdem_Producao : ClasseBaseV2<clsOrdem_Producao>
	{

        #region Sobrecarga de Propriedades

        /// <summary>
        /// Cached related objects. Each is filled on first read by its property getter from the
        /// matching key field, and _Carregar_Campos sets it back to null whenever a database row is
        /// read.
        /// </summary>
        private clsProduto myProduto;
        private clsUsuario myUsuario_Criador;
        private clsTipo_Movimento myTipo_Movimento_Entrada;
        private clsTipo_Movimento myTipo_Movimento_Saida;

        private clsAlmoxarifado myAlmoxarifado_MP;
        private clsAlmoxarifado myAlmoxarifado_WIP;
        private clsAlmoxarifado myAlmoxarifado_PA;

        private clsOrdem_Producao_Tipo myTipo_Ordem_Producao;
        private clsOrdem_Producao_Status myStatus_Order_Producao;

        /// <summary>
        /// Sibling order number returned through the out parameter of Pegar_Classificacao when a
        /// new order is inserted; _Carregar_Campos does not read it, so after a load it stays at
        /// its previous value.
        /// </summary>
        private int myClassificacao_Ordem;
        /// <summary>
        /// Holds the pror_wip_picking flag read by _Carregar_Campos; on insert the flag is computed
        /// locally in Salvar instead.
        /// </summary>
        private bool myWIP_Picking;

        private clsPedido_Venda myPedido_Venda_Vinculado;

        private clsProjeto myProjeto;
        /// <summary>
        /// Null until Programacoes is first read; _Carregar_Programacoes then builds it once per
        /// instance.
        /// </summary>
        private System.Collections.Generic.List<clsOrdem_Producao_Programacao> myProgramacoes;
        /// <summary>
        /// Constants used by the _AZ_ helpers: a level-3 family ID whose components are left out of
        /// the order, and two product codes that may stand in for each other when stock runs short.
        /// </summary>
        private const string cntAZ_FAMILIA_PROVISORIA = "01930101";
        private const string cntAZ_SIMILAR_1 = "WELSANIA-17220";
        private const string cntAZ_SIMILAR_2 = "WELSANIA-389";
        /// <summary>
        /// Upper-cased, trimmed server database name, fetched once by _AZ_Nome_Banco; null means
        /// not fetched yet.
        /// </summary>
        private string myAZ_Nome_Banco;

        public clsPedido_Venda Pedido_Venda_Vinculado
        {
            // Lazy load shared by all related-object getters: if a key is set and nothing is
            // cached, the object is built on this order's connection when it is open. Otherwise it
            // is built from the connection string and loaded, and that separate connection is
            // closed afterwards. The result is cached, so later reads make no further query.
            get
            {
                if (myPedido_Venda_Vinculado == null & myPodp_selo_fkey != string.Empty) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myPedido_Venda_Vinculado = new clsPedido_Venda(mySessao, myConexao);
                        myPedido_Venda_Vinculado.Pkey = myPodp_selo_fkey;
                        myPedido_Venda_Vinculado.Carregar();
                    }
                    else {
                        myPedido_Venda_Vinculado = new clsPedido_Venda(mySessao, myConexao.String_Conexao);
                        myPedido_Venda_Vinculado.Pkey = myPodp_selo_fkey;
                        myPedido_Venda_Vinculado.Carregar();

                        myPedido_Venda_Vinculado.Conexao.Fechar();
                    }
                }
                return myPedido_Venda_Vinculado;
            }
            set
            {
                // Assigning null clears the key, so the getter returns null until another object
                // or load supplies a key.
                myPedido_Venda_Vinculado = value;
                myPodp_selo_fkey = myPedido_Venda_Vinculado?.Pkey ?? string.Empty;
            }
        }

        [CALTARIX_CampometaDado("pror_prod_fkey")]
        public string Produto_ID
        {
            get
            {
                return myPror_prod_fkey;
            }
        }

        /// <summary>
        /// Lazy-loaded product of the order, keyed by myPror_prod_fkey; same open-or-temporary
        /// connection rule as Pedido_Venda_Vinculado.
        /// </summary>
        public clsProduto Produto
		{
			get
			{
				if (myProduto == null & myPror_prod_fkey != string.Empty) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.Pkey = myPror_prod_fkey;
                        myProduto.Carregar();
                    }
                    else {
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
				// Object and key are updated together; a null value empties the key, so later
				// reads return null instead of reloading.
				myProduto = value;
				if (value != null & value != null) {
					myPror_prod_fkey = myProduto.Pkey;
				}
				else {
					myPror_prod_fkey = string.Empty;
				}
			}
		}


		/// <summary>
		/// Read-only creator user, keyed by myPror_cuse_fkey. It is loaded through ID rather than
		/// Pkey and built without the session argument.
		/// </summary>
		public clsUsuario Usuario_Criador
		{
			get
			{
				if (myUsuario_Criador == null & myPror_cuse_fkey != string.Empty) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myUsuario_Criador = new clsUsuario(myConexao);
                        myUsuario_Criador.ID = myPror_cuse_fkey;
                        myUsuario_Criador.Carregar();

                    }
                    else {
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
		/// Ordered quantity. A negative value makes Ajustar_Empenho only refresh the pending
		/// balance, and Salvar turns WIP picking off for it.
		/// </summary>
		public decimal Quantidade
		{
			get;
			set;
		} 

		/// <summary>
		/// Entry movement type, lazily loaded from myPror_entrada_moty_fkey; Salvar reads its
		/// cached object directly when inserting.
		/// </summary>
		public clsTipo_Movimento Tipo_Movimento_Entrada
		{
			get
			{
				if (myTipo_Movimento_Entrada == null & myPror_entrada_moty_fkey != string.Empty) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myTipo_Movimento_Entrada = new clsTipo_Movimento(mySessao, myConexao);
                        myTipo_Movimento_Entrada.Pkey = myPror_entrada_moty_fkey;
                        myTipo_Movimento_Entrada.Carregar();

                    }
                    else {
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
				if (value != null & value != null) {
					myPror_entrada_moty_fkey = myTipo_Movimento_Entrada.Pkey;
				}
				else {
					myPror_entrada_moty_fkey = string.Empty;
				}
			}
		}


		/// <summary>
		/// Exit movement type. Its Movimenta_Estoque and Gerar_Ordem_Producao_Em_Cascata flags
		/// decide whether _Adicionar_Itens_Recursivo creates cascade orders and whether
		/// _AZ_Componente_Similar may substitute a component.
		/// </summary>
		public clsTipo_Movimento Tipo_Movimento_Saida
		{
			get
			{
				if (myTipo_Movimento_Saida == null & myPror_saida_moty_fkey != string.Empty) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myTipo_Movimento_Saida = new clsTipo_Movimento(mySessao, myConexao);
                        myTipo_Movimento_Saida.Pkey = myPror_saida_moty_fkey;
                        myTipo_Movimento_Saida.Carregar();

                    }
                    else {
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
				if (value != null & value != null) {
					myPror_saida_moty_fkey = myTipo_Movimento_Saida.Pkey;
				}
				else {
					myPror_saida_moty_fkey = string.Empty;
				}
			}
		}

        /// <summary>
        /// Raw warehouse key, returned without loading the warehouse.
        /// </summary>
        public string Almoxarifado_MP_ID
        {
            get
            {
                return myPror_mp_almx_fkey;
            }
        }

        /// <summary>
        /// Raw-material warehouse. Its key is sent as a GUID on insert, and its physical balance
        /// decides component substitution in _AZ_Componente_Similar.
        /// </summary>
        public clsAlmoxarifado Almoxarifado_MP
		{
			get
			{
				if (myAlmoxarifado_MP == null & myPror_mp_almx_fkey != string.Empty) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myAlmoxarifado_MP = new clsAlmoxarifado(mySessao, myConexao);
                        myAlmoxarifado_MP.Pkey = myPror_mp_almx_fkey;
                        myAlmoxarifado_MP.Carregar();

                    }
                    else {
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
				if (value != null & value != null) {
					myPror_mp_almx_fkey = myAlmoxarifado_MP.Pkey;
				}
				else {
					myPror_mp_almx_fkey = string.Empty;
				}
			}
		}


		/// <summary>
		/// Work-in-progress warehouse. Items registered by _Registrar_Item are placed and costed
		/// here, and its available balance drives cascade sizing. Salvar may replace it on insert
		/// with the first WIP-picking warehouse.
		/// </summary>
		public clsAlmoxarifado Almoxarifado_WIP
		{
			get
			{
				if (myAlmoxarifado_WIP == null & myPror_wip_almx_fkey != string.Empty) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myAlmoxarifado_WIP = new clsAlmoxarifado(mySessao, myConexao);
                        myAlmoxarifado_WIP.Pkey = myPror_wip_almx_fkey;
                        myAlmoxarifado_WIP.Carregar();

                    }
                    else {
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
				if (value != null & value != null) {
					myPror_wip_almx_fkey = myAlmoxarifado_WIP.Pkey;
				}
				else {
					myPror_wip_almx_fkey = string.Empty;
				}
			}
		}


		/// <summary>
		/// Finished-goods warehouse, sent as a GUID key on insert and copied unchanged to cascade
		/// child orders.
		/// </summary>
		public clsAlmoxarifado Almoxarifado_PA
		{
			get
			{
				if (myAlmoxarifado_PA == null & myPror_pa_almx_fkey != string.Empty) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myAlmoxarifado_PA = new clsAlmoxarifado(mySessao, myConexao);
                        myAlmoxarifado_PA.Pkey = myPror_pa_almx_fkey;
                        myAlmoxarifado_PA.Carregar();

                    }
                    else {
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
				if (value != null & value != null) {
					myPror_pa_almx_fkey = myAlmoxarifado_PA.Pkey;
				}
				else {
					myPror_pa_almx_fkey = string.Empty;
				}
			}
		}


		/// <summary>
		/// Order type, loaded through ID; its key is sent as DBNull to the save procedure when
		/// empty.
		/// </summary>
		public clsOrdem_Producao_Tipo Tipo_Ordem_Producao
		{
			get
			{
				if (myTipo_Ordem_Producao == null & myPror_poty_fkey != string.Empty) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myTipo_Ordem_Producao = new clsOrdem_Producao_Tipo(mySessao, myConexao);
                        myTipo_Ordem_Producao.ID = myPror_poty_fkey;
                        myTipo_Ordem_Producao.Carregar();

                    }
                    else {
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
				if (value != null & value != null) {
					myPror_poty_fkey = myTipo_Ordem_Producao.ID;
				}
				else {
					myPror_poty_fkey = string.Empty;
				}
			}
		}


		/// <summary>
		/// Plain flags and lead time copied to and from the database; cascade child orders get
		/// false and 0 here.
		/// </summary>
		public bool Requer_Inspecao
		{
			get;
			set;
		}


		public int Lead_Time_Previsto
		{
			get;
			set;
		}


		/// <summary>
		/// Order status, loaded through ID from myPror_post_fkey; cascade children inherit this
		/// order's status object.
		/// </summary>
		public clsOrdem_Producao_Status Status_Ordem_Producao
		{
			get
			{
				if (myStatus_Order_Producao == null & myPror_post_fkey != string.Empty) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myStatus_Order_Producao = new clsOrdem_Producao_Status(mySessao, myConexao);
                        myStatus_Order_Producao.ID = myPror_post_fkey;
                        myStatus_Order_Producao.Carregar();

                    }
                    else {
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
				if (value != null & value != null) {
					myPror_post_fkey = myStatus_Order_Producao.ID;
				}
				else {
					myPror_post_fkey = string.Empty;
				}
			}
		}

        /// <summary>
        /// Only a new, unsaved order may take a parent classification. The trimmed value, empty for
        /// null, becomes the parent that Pegar_Classificacao extends during the insert branch of
        /// Salvar, for example "120" then becomes "120.1".
        /// </summary>
        public void Definir_Classificacao_Pai(string sClassificacao_Pai)
        {
            if (!string.IsNullOrWhiteSpace(Pkey) || ID != int.MinValue) {
                throw new InvalidOperationException("A classificação da pai só se define em OP nova, antes de salvar.");
            }

            Classificacao = (sClassificacao_Pai ?? string.Empty).Trim();
        }

        /// <summary>
        /// Read-only view of myClassificacao_Ordem, meaningful right after an insert.
        /// </summary>
        public int Classificacao_Ordem
		{
			get
			{
				return myClassificacao_Ordem;
			}
		}


		public bool Requer_Qualificacao_Tecnica_RQT
		{
			get;
			set;
		} 


		public bool Desenho_Aprovado_Cliente
		{
			get;
			set;
		} 


		public bool Ignorar_Quarentena
		{
			get;
			set;
		}



		/// <summary>
		/// Filled only by _Carregar_Campos, with 0 when the column is DBNull; the database
		/// recomputes it through Atualizar_Saldo_Pendente.
		/// </summary>
		public decimal Quantidade_Pendente
		{
			get;
			private set;
		} 


		/// <summary>
		/// The four cost totals are written only at the end of Apurar_Custo, from the header row
		/// reloaded after the update procedure.
		/// </summary>
		public decimal Apuracao_Custo_Medio_Retroativo
		{
			get;
			private set;
		} 


		public decimal Apuracao_Custo_Medio_Atual
		{
			get;
			private set;
		} 


		public decimal Apuracao_Custo_Reposicao_Atual
		{
			get;
			private set;
		} 


		public decimal Apuracao_Custo_Ultima_Entrada
		{
			get;
			private set;
		} 


		/// <summary>
		/// Mirrors pror_docu_numb_auto on load. Salvar itself derives that flag from an empty
		/// Numero, not from this property.
		/// </summary>
		public bool Codigo_Automatico
		{
			get;
			private set;
		}


        public string Projeto_ID
        {
            get
            {
                return myPror_proj_id;
            }
        }

		/// <summary>
		/// Project, keyed by a string ID that Salvar sends as an Int parameter or DBNull when
		/// blank; unlike the other getters this one tests the key with IsNullOrWhiteSpace.
		/// </summary>
		public clsProjeto Projeto
		{
			get
			{
				if (myProjeto == null && !myPror_proj_id.IsNullOrWhiteSpace()) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myProjeto = new clsProjeto(mySessao, myConexao);
                        myProjeto.ID = myPror_proj_id;
                        myProjeto.Carregar();
                    }
                    else {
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
				if (value != null && value != null) {
					myPror_proj_id = myProjeto.ID;
				}
				else {
					myPror_proj_id = string.Empty;
				}
			}
		}


		/// <summary>
		/// Schedules of the order, loaded once on first read; Pkey must already hold a GUID because
		/// _Carregar_Programacoes parses it.
		/// </summary>
		public System.Collections.Generic.List<clsOrdem_Producao_Programacao> Programacoes
		{
			get
			{
				if (myProgramacoes == null)
				{
					_Carregar_Programacoes();
				}

				return myProgramacoes;
			}
		}

		#endregion

		#region Campos

		/// <summary>
		/// Foreign keys kept as strings, where empty means unset; every lazy getter tests them
		/// against string.Empty before loading, and every setter writes them from the assigned
		/// object's key.
		/// </summary>
		private string myPror_prod_fkey = string.Empty;
		private string myPror_cuse_fkey = string.Empty;
		private string myPror_entrada_moty_fkey = string.Empty;
		private string myPror_saida_moty_fkey = string.Empty;
		private string myPror_mp_almx_fkey = string.Empty;
		private string myPror_wip_almx_fkey = string.Empty;
		private string myPror_pa_almx_fkey = string.Empty;
		private string myPror_poty_fkey = string.Empty;
		private string myPror_post_fkey = string.Empty;
		private string myPodp_selo_fkey = string.Empty;
		/// <summary>
		/// Dates default to DateTime.MinValue until set or loaded; Salvar sends Data_Final both as
		/// the planned final date and, on insert, as the original planned date.
		/// </summary>
		public System.DateTime Data_Emissao { get; set; } = DateTime.MinValue;
		public System.DateTime Data_Final { get; set; } = DateTime.MinValue;
		public System.DateTime Data_Criacao { get; set; } = DateTime.MinValue;
		public string Descricao_Tecnica { get; set; } = string.Empty; 
		public string Observacoes { get; set; } = string.Empty;
		public string Observacoes_Inspecao { get; set; } = string.Empty;
		public string Tipo_Inspecao { get; set; } = string.Empty;
		public string Norma_Atendida { get; set; } = string.Empty;
		public string Numero_Desenho { get; set; } = string.Empty;
		/// <summary>
		/// Private setter: changed only by Definir_Classificacao_Pai, the insert branch of Salvar,
		/// _Carregar_Campos and, inside this class, the cascade code that copies a parent's value
		/// into a child order.
		/// </summary>
		public string Classificacao { get; private set; } = string.Empty;
		public System.DateTime Data_Exportacao_Drummer { get; } = DateTime.MinValue;

		public string Numero { get; set; } = string.Empty;

		[CALTARIX_CampometaDado("pror_pkey")]
		public string Pkey { get; set; } = string.Empty;

		/// <summary>
		/// int.MinValue is the "no ID" sentinel; together with an empty Pkey it marks an order that
		/// Salvar will insert.
		/// </summary>
		public int ID { get; set; } = int.MinValue;

		private string myPror_proj_id = string.Empty;

		#endregion

		#region Construtores

		/// <summary>
		/// Parameterless form passes a null session to the base class.
		/// </summary>
		public clsOrdem_Producao() : base((clsSessao)null) { }
		public clsOrdem_Producao(clsSessao objSessao) : base(objSessao)
		{
		}

		public clsOrdem_Producao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
		{
		}

		public clsOrdem_Producao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
		{
		}

		#endregion

		#region Métodos

		private void Salvar()
        {
        }

		/// <summary>
		/// Inserts when both keys are unset, otherwise updates. The flags only matter on insert,
		/// where they are passed to Registrar_Estrutura, and on update, where bEmpenhar_Estrutura
		/// gates Ajustar_Empenho. Parameters are built first, then the save and all follow-up steps
		/// run in one transaction that is rolled back on any exception.
		/// </summary>
		public void Salvar(bool bEmpenhar_Estrutura = true, bool bForcar_Cascata = false, bool bCascata_Integral = false, bool bInibir_Cascata_Automatica = false)
		{
			Stored_Procedure objSP;
			// Captured before the procedure runs, because the insert branch afterwards sets ID and
			// Pkey and the later test must still know this was an insert.
			bool bInserir = string.IsNullOrWhiteSpace(Pkey) && ID == int.MinValue;

			if (string.IsNullOrWhiteSpace(Pkey)
				&& ID == int.MinValue)
			{
				objSP = new Stored_Procedure("sp_clsOrdem_Producao_Salvar_Inserir");

				// The insert procedure returns the new integer key here; it becomes ID after
				// execution.
				objSP.Adicionar_Parametro_Retorno("@chave",
					System.Data.SqlDbType.Int);
					
				// WIP Picking
				bool bWip_Picking = Quantidade >= 0 ? clsParametro.Pegar(myConexao, "ERP_WIP_PICKING", string.Empty).Valor == "1" : false;

				// Picking is on only for a non-negative quantity and when the ERP_WIP_PICKING
				// parameter equals "1"; then the first warehouse flagged as obligatory for WIP
				// picking replaces Almoxarifado_WIP, and none found keeps the current one.
				if (bWip_Picking) 
				{
					List<clsAlmoxarifado> myAlmoxarifados;
					clsAlmoxarifado.clsFiltros myFiltros_Pesquisa = new clsAlmoxarifado.clsFiltros();
					myFiltros_Pesquisa.De_WIP_Picking = clsAlmoxarifado.eObr_Almx.Obrigatorio;

					clsAlmoxarifado.Pegar_Almoxarifados(
						out myAlmoxarifados,
						myConexao,
						myUsuario,
						myFiltros_Pesquisa
					);

					if (myAlmoxarifados.Count > 0) 
					{
						// Goes through the setter so myPror_wip_almx_fkey follows, and the GUID
						// sent below is this warehouse's key.
						Almoxarifado_WIP = myAlmoxarifados[0];
					}
				}

				//Campos relativos ao estoque

				objSP.Adicionar_Parametro("@pror_qtde_pendente",
					System.Data.SqlDbType.Decimal,
					Quantidade,
					false);

				//Campos relativos ao produto

				objSP.Adicionar_Parametro("@pror_prod_fkey",
					System.Data.SqlDbType.Char,
					myProduto.Pkey,
					false);

				// An empty Numero is sent as is; the number is filled in after the insert by
				// Pegar_Codigo, and @pror_docu_numb_auto is true in that case.
				objSP.Adicionar_Parametro("@pror_docu_numb",
					System.Data.SqlDbType.Char,
					Numero,
					false);
					
				//pror_classificacao
				objSP.Adicionar_Parametro("@pror_classificacao",
					System.Data.SqlDbType.Char,
					Classificacao,
					false);

				// The creator is the session user of the base class, not Usuario_Criador.
				objSP.Adicionar_Parametro("@pror_cuse_fkey",
					System.Data.SqlDbType.Char,
					myUsuario.ID,
					false);
					
				objSP.Adicionar_Parametro("@pror_docu_numb_auto",
					System.Data.SqlDbType.Bit,
					string.IsNullOrEmpty(Numero) ? true : false,
					false);

				// Campos Movimento Entrada / Saida

				objSP.Adicionar_Parametro("@pror_entrada_moty_fkey",
					System.Data.SqlDbType.Char,
					myTipo_Movimento_Entrada.Pkey,
					false);

				// The movement types and warehouses are read from their cached objects, so on
				// insert they must have been assigned through their setters; their keys must be
				// parseable GUIDs for the three Guid.Parse calls below.
				objSP.Adicionar_Parametro("@pror_saida_moty_fkey",
					System.Data.SqlDbType.Char,
					myTipo_Movimento_Saida.Pkey,
					false);

				//campos relativos aos Almoxarifados (tem que mandar explicitamente o Guid, se não o checkvalid joga fora)
					
				objSP.Adicionar_Parametro("@pror_mp_almx_fkey",
					System.Data.SqlDbType.UniqueIdentifier,
					Guid.Parse(myAlmoxarifado_MP.Pkey),
					false);

				objSP.Adicionar_Parametro("@pror_wip_almx_fkey",
					System.Data.SqlDbType.UniqueIdentifier,
					Guid.Parse(myAlmoxarifado_WIP.Pkey),
					false);

				objSP.Adicionar_Parametro("@pror_pa_almx_fkey",
					System.Data.SqlDbType.UniqueIdentifier,
					Guid.Parse(myAlmoxarifado_PA.Pkey),
					false);
				
				objSP.Adicionar_Parametro("@pror_ignorar_quarentena", 
					SqlDbType.Bit, 
					Ignorar_Quarentena, 
					false);

				objSP.Adicionar_Parametro("@pror_wip_picking",
					SqlDbType.Bit,
					bWip_Picking,
					false);

				// On insert Data_Final is also recorded as the original planned date, while
				// @pror_prev_date below gets the same value for both insert and update.
				objSP.Adicionar_Parametro("@pror_prev_date_original",	//Data Inicial de Produção
					SqlDbType.DateTime,
					Data_Final,
					false);
			}
			else
			{
				// On update the required balances and schedule sequences are recalculated and
				// route assignment adjusted before the update procedure is built and run.
				Recalcular_Saldo_Requerido();
				Ajustar_Atribuicao_Rota();

				objSP = new Stored_Procedure("sp_clsOrdem_Producao_Salvar_Atualizar");

				// The numeric ID wins when present; the other key is sent as DBNull so the
				// procedure finds the row by exactly one key.
				if (ID != int.MinValue) 
				{
					//campos de identificação

					objSP.Adicionar_Parametro("@pror_id",
						System.Data.SqlDbType.Int,
						ID,
						false);

					objSP.Adicionar_Parametro("@pror_pkey",
						System.Data.SqlDbType.UniqueIdentifier,
						DBNull.Value,
						false);
						
				}
				else 
				{
					//campos de identificação

					objSP.Adicionar_Parametro("@pror_id",
						System.Data.SqlDbType.Int,
						DBNull.Value,
						false);

					objSP.Adicionar_Parametro("@pror_pkey",
						System.Data.SqlDbType.UniqueIdentifier,
						Guid.Parse(Pkey),
						false);
				}
			}

			// From here on the parameters are shared by insert and update and are added to
			// whichever procedure was chosen above.
			objSP.Adicionar_Parametro("@pror_qty",
					System.Data.SqlDbType.Decimal,	//Precisa ser Decimal (5,2)
					Quantidade,
					false);

				objSP.Adicionar_Parametro("@pror_regi_date",
					System.Data.SqlDbType.DateTime,	//Data do Pedido
					Data_Emissao,
					false);

				objSP.Adicionar_Parametro("@pror_prev_date",	//Data Final de Produção
					System.Data.SqlDbType.DateTime,
					Data_Final,
					false);

				objSP.Adicionar_Parametro("@pror_desc_tecn",
					System.Data.SqlDbType.VarChar,
					Descricao_Tecnica,
					false);

				// Always sent as the fixed value "M".
				objSP.Adicionar_Parametro("@pror_custo_sugerido",
					SqlDbType.Char,
					"M",
					false);

				objSP.Adicionar_Parametro("@pror_memo",
					System.Data.SqlDbType.VarChar,
					Observacoes,
					false);

				// Optional keys go as DBNull when empty instead of an empty string.
				if (!string.IsNullOrEmpty(myPror_poty_fkey))
				{
					objSP.Adicionar_Parametro("@pror_poty_fkey",
						System.Data.SqlDbType.Char,
						myPror_poty_fkey,
						false);
				}
				else
				{
					objSP.Adicionar_Parametro("@pror_poty_fkey",
						System.Data.SqlDbType.Char,
						DBNull.Value,
						false);
				}

				objSP.Adicionar_Parametro("@pror_inspecao",
					System.Data.SqlDbType.Bit,
					Requer_Inspecao,
					false);

				objSP.Adicionar_Parametro("@pror_inspecao_memo",
					System.Data.SqlDbType.VarChar,
					Observacoes_Inspecao,
					false);

				objSP.Adicionar_Parametro("@pror_lead_time_previsto",
					System.Data.SqlDbType.Int,
					Lead_Time_Previsto,
					false);

				objSP.Adicionar_Parametro("@pror_inspecao_tipo",
					System.Data.SqlDbType.VarChar,
					Tipo_Inspecao,
					false);

				if (!string.IsNullOrEmpty(myPror_post_fkey))
				{
					objSP.Adicionar_Parametro("@pror_post_fkey",
						System.Data.SqlDbType.VarChar,
						myPror_post_fkey,
						false);
				}
				else
				{
					objSP.Adicionar_Parametro("@pror_post_fkey",
						System.Data.SqlDbType.VarChar,
						DBNull.Value,
						false);
				}

				objSP.Adicionar_Parametro("@pror_atende_norma",
					SqlDbType.VarChar,
					Norma_Atendida,
					false);

				objSP.Adicionar_Parametro("@pror_desenho",
					System.Data.SqlDbType.VarChar,
					Numero_Desenho,
					false);

				objSP.Adicionar_Parametro("@pror_rqt",
					System.Data.SqlDbType.Bit,
					Requer_Qualificacao_Tecnica_RQT,
					false);

				objSP.Adicionar_Parametro("@pror_desenho_aprv_cli",
					System.Data.SqlDbType.Bit,
					Desenho_Aprovado_Cliente,
					false);

				if (!myPror_proj_id.IsNullOrWhiteSpace())
				{
					objSP.Adicionar_Parametro("@pror_proj_id",
						System.Data.SqlDbType.Int,
						myPror_proj_id,
						false);
				}
				else
				{
					objSP.Adicionar_Parametro("@pror_proj_id",
						System.Data.SqlDbType.Int,
						DBNull.Value,
						false);
				}

			try
			{
				// The transaction opened here stays open until Transacao_Commit at the end, so
				// numbering, classification and structure registration below run inside it. A
				// failure of the save procedure itself is rolled back in this catch; later steps
				// are rolled back by the catch around them.
				myConexao.Transacao_Begin();

				// A failure here rolls back and is rethrown after translation by
				// Erros.Traduzir_Erro.
				myConexao.Executar_Stored_Procedure(objSP);
			}
			catch (Exception ex)
			{
				myConexao.Transacao_Rollback();
				throw Erros.Traduzir_Erro(ex);
			}

			try
			{
			// Whether the insert branch ran is taken from the keys as they were before the save
			// procedure ran.
			if (bInserir)
			{
				// The returned key becomes ID, then Pkey is read back so the GUID-keyed procedures
				// below (Pegar_Codigo, Atualizar_Classificacao, Ajustar_Empenho) can run.
				ID = Convert.ToInt32(objSP.Retorno_Valor);
				Carregar_Atributo(this, "Pkey");

				// Marked loaded so Ajustar_Empenho, reached through Registrar_Estrutura, does not
				// reload and overwrite the values just saved.
				myCarregado = true;

				//A inserção eh a unica vez que ele pega as estruturas e empenha, automaticamente

				if (string.IsNullOrWhiteSpace(Numero)) 
				{
					// Automatic numbering happens only after insert, because Pegar_Codigo needs
					// the Pkey.
					Numero = Pegar_Codigo();
				}
				//Primeiro Empenho baseado na classificação

				//Atribui a classificação baseado no Pai
				Classificacao = Pegar_Classificacao(Numero, Classificacao, out myClassificacao_Ordem);
				// Classification is derived from the number when there is no parent, or as the
				// next child of the parent; for example a number "0042" with no parent gives "42"
				// and order 0. It is then stored on the row.
				Atualizar_Classificacao(Classificacao, myClassificacao_Ordem);

				//Empenha de modo padrão tudo na OP
				if (bEmpenhar_Estrutura) 
				{
					// Structure items, cascades and reservations are created only here on insert;
					// updates only re-level reservations.
					Registrar_Estrutura(bForcar_Cascata, bCascata_Integral, bInibir_Cascata_Automatica);
				}
			}
			else
			{
				//No caso de Cancelamento dos Itens
				//ja inclui o ajuste do saldo pendente que esse procedimento demanda
				if (string.IsNullOrWhiteSpace(Pkey)) Carregar_Atributo(this, "Pkey");
				// On update Pkey may still be empty when the order was saved by ID, so it is
				// loaded first because Ajustar_Empenho requires it.
				if (bEmpenhar_Estrutura)
				{
					Ajustar_Empenho();
				}
			}

			// Commits only after every follow-up step succeeded; any exception rolls the whole
			// save back and is rethrown unchanged.
			myConexao.Transacao_Commit();
			}
			catch
			{
				myConexao.Transacao_Rollback();
				throw;
			}
		}

		/// <summary>
		/// Loads by Pkey when set, otherwise by ID, through different procedures. It returns false
		/// and leaves all fields untouched when no row comes back, and throws when both keys are
		/// unset.
		/// </summary>
		public bool Carregar()
		{
			if (string.IsNullOrWhiteSpace(Pkey) &&
				ID == int.MinValue)
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID ou Pkey"));
			}

			Stored_Procedure objSP;

			if (!string.IsNullOrWhiteSpace(Pkey))
			{
				objSP = new Stored_Procedure("sp_EVRANO_clsOrdem_Producao_Carregar_ID");
				objSP.Adicionar_Parametro("@pror_pkey",
					System.Data.SqlDbType.UniqueIdentifier,
					Guid.Parse(Pkey),
					false);
			}
			else
			{
				objSP = new Stored_Procedure("sp_clsOrdem_Producao_Carregar_ID");
				objSP.Adicionar_Parametro("@pror_id",
					System.Data.SqlDbType.Int,
					ID,
					false);
			}

			try
			{
				myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
			}
			catch (Exception ex)
			{
				throw Erros.Traduzir_Erro(ex);
			}

			// Only the first row is mapped.
			if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar_Campos(objSP.Retorno_DataSet);
			}

			bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

			// The DataSet is disposed once the row is copied; nothing keeps a reference to it.
			objSP.Retorno_DataSet.Dispose();
			objSP = null;

			return bRetorno;
		}

		//Método para carregar os campos a partir de um QueryDataSet
		private void _Carregar_Campos(DataSet dsQry)
		{
			// Copies the first row of the first table into the fields. Every cached related object
			// is set to null next to its key, so the lazy getters reload by the new keys instead
			// of returning objects from a previous load.
			myCarregado = true;
			ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["pror_id"]);
			Pkey = dsQry.Tables[0].Rows[0]["pror_pkey"].ToString();
			Numero = dsQry.Tables[0].Rows[0]["pror_docu_numb"].ToString();
			Data_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pror_regi_date"]);
			Data_Final = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pror_prev_date"]);
			Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pror_data_criacao"]);

			myProduto = null;
			myPror_prod_fkey = dsQry.Tables[0].Rows[0]["pror_prod_fkey"].ToString();
			
			Quantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pror_qty"]);

			//campos relativos aos Almoxarifados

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

			myWIP_Picking = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["pror_wip_picking"]);

			// A DBNull link or the GUID text compared here both leave myPodp_selo_fkey empty, so
			// Pedido_Venda_Vinculado then returns null instead of querying.
			if (!dsQry.Tables[0].Rows[0]["podp_selo_fkey"].Equals(DBNull.Value) &&
				dsQry.Tables[0].Rows[0]["podp_selo_fkey"].ToString() != "00000000-0000-0000-0000-000000000000")
			{
				myPodp_selo_fkey = dsQry.Tables[0].Rows[0]["podp_selo_fkey"].ToString();
			}
			else
			{
				myPodp_selo_fkey = string.Empty;
			}

			myPedido_Venda_Vinculado = null;


			Codigo_Automatico = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["pror_docu_numb_auto"]);
			
			if (!dsQry.Tables[0].Rows[0]["pror_qtde_pendente"].Equals(DBNull.Value))
			{
				Quantidade_Pendente = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pror_qtde_pendente"]);
			}
			else
			{
				Quantidade_Pendente = 0;
			}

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

			myPror_poty_fkey = dsQry.Tables[0].Rows[0]["pror_poty_fkey"].ToString();
			myTipo_Ordem_Producao = null;

			myPror_post_fkey = dsQry.Tables[0].Rows[0]["pror_post_fkey"].ToString();
			myStatus_Order_Producao = null;

			myPror_cuse_fkey = dsQry.Tables[0].Rows[0]["pror_cuse_fkey"].ToString();
			// This clears myUsuario, the base-class field, while myUsuario_Criador keeps any
			// object cached earlier.
			myUsuario = null;

			myPror_proj_id = dsQry.Tables[0].Rows[0]["pror_proj_id"].ToString();
			myProjeto = null;
		}

		private void _Carregar_Programacoes()
		{
			// Each row only carries prom_id; every schedule is loaded by its own Carregar call,
			// one query per row.
			myProgramacoes = new System.Collections.Generic.List<clsOrdem_Producao_Programacao>();
			Stored_Procedure objSP = new Stored_Procedure("sp_clsOrdem_Producao_Carregar_Programacoes");

			objSP.Adicionar_Parametro("@pror_pkey",
				System.Data.SqlDbType.UniqueIdentifier,
				Guid.Parse(Pkey),
				false);

			myConexao.Carregar_Stored_Procedure(objSP);
			foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
			{
				clsOrdem_Producao_Programacao myPrograma = new clsOrdem_Producao_Programacao(mySessao, myConexao);

				myPrograma.ID = Convert.ToInt32(dr["prom_id"]);
				myPrograma.Carregar();

				myProgramacoes.Add(myPrograma);
			}
		}

		/// <summary>
		/// Same flow as Carregar but keyed by Numero, which must not be blank; a missing row
		/// returns false and leaves the fields as they were.
		/// </summary>
		public bool Carregar_Por_Numero()
		{
			if (string.IsNullOrWhiteSpace(Numero))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Numero"));
			}

			Stored_Procedure objSP = new Stored_Procedure("sp_clsOrdem_Producao_Carregar_Por_Numero");

			objSP.Adicionar_Parametro("@pror_docu_numb",
				System.Data.SqlDbType.VarChar,
				Numero,
				false);

			try
			{
				myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
			}
			catch (Exception ex)
			{
				throw Erros.Traduzir_Erro(ex);
			}

			if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar_Campos(objSP.Retorno_DataSet);
			}

			bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

			objSP.Retorno_DataSet.Dispose();
			objSP = null;

			return bRetorno;
		}
		#region Métodos de Operações

		public void Gerar_Cascata(bool bCascata_Integral)
		{
			_Adicionar_Itens_Recursivo(this, Produto, string.Empty, Quantidade, 1, true, bCascata_Integral, ID);
		}

        /// <summary>
        /// Computed once per instance; an empty server name is cached as an empty string and is not
        /// fetched again.
        /// </summary>
        private string _AZ_Nome_Banco()
        {
            if (myAZ_Nome_Banco == null)
            {
                myAZ_Nome_Banco = (myConexao.Pegar_Nome_Banco_Dados_Servidor() ?? string.Empty).Trim().ToUpper();
            }

            return myAZ_Nome_Banco;
        }

        /// <summary>
        /// True only when the database name equals the literal exactly and the component's level-3
        /// family ID, trimmed, equals cntAZ_FAMILIA_PROVISORIA; callers then skip the component.
        /// </summary>
        private bool _AZ_Componente_Fora_Da_OP(clsProduto objComponente)
        {
            if (_AZ_Nome_Banco() != "WELSANIA")
            {
                return false;
            }

            clsFamilia_Nivel_3 objFamilia = objComponente.Familia_Nivel_3;
            return objFamilia != null && (objFamilia.ID ?? string.Empty).Trim() == cntAZ_FAMILIA_PROVISORIA;
        }

        /// <summary>
        /// Returns the component unchanged unless it is one of the two similar codes, the database
        /// name starts with the literal, and the exit type moves stock with an MP warehouse set.
        /// Even then, enough MP physical stock keeps it: requesting 10 with 4 on hand swaps to the
        /// other code, found by bar code. If that lookup finds nothing the original is kept. The
        /// stock of the alternative is not checked.
        /// </summary>
        private clsProduto _AZ_Componente_Similar(clsOrdem_Producao objOrdem_Producao, clsProduto objComponente, decimal dQtde_Requisitada)
        {
            string sCodigo_Componente = (objComponente.Codigo ?? string.Empty).Trim().ToUpper();

            if (sCodigo_Componente != cntAZ_SIMILAR_1 && sCodigo_Componente != cntAZ_SIMILAR_2)
            {
                return objComponente;
            }

            if (!_AZ_Nome_Banco().StartsWith("WELSANIA"))
            {
                return objComponente;
            }

            if (objOrdem_Producao.Tipo_Movimento_Saida == null ||
                !objOrdem_Producao.Tipo_Movimento_Saida.Movimenta_Estoque ||
                objOrdem_Producao.Almoxarifado_MP == null)
            {
                return objComponente;
            }

            decimal dSaldo_Fisico = objOrdem_Producao.Almoxarifado_MP.Pegar_Saldo_Físico(objComponente);
            if (dSaldo_Fisico >= dQtde_Requisitada)
            {
                return objComponente;
            }

            // Each code maps to the other, so the two are interchangeable both ways.
            string sCodigo_Alternativo = sCodigo_Componente == cntAZ_SIMILAR_1 ? cntAZ_SIMILAR_2 : cntAZ_SIMILAR_1;
            object objPkey_Alternativo = myConexao.Pegar_Campo(
                "SELECT TOP 1 prod_pkey FROM Product WHERE prod_bar__code = '" + sCodigo_Alternativo + "'",
                null);

            if (objPkey_Alternativo == null || objPkey_Alternativo == DBNull.Value ||
                objPkey_Alternativo.ToString().Trim() == string.Empty)
            {
                return objComponente;
            }

            clsProduto objAlternativo = new clsProduto(mySessao, myConexao);
            objAlternativo.Pkey = objPkey_Alternativo.ToString();
            objAlternativo.Carregar();

            return objAlternativo;
        }

		/// <summary>
		/// Returns false only when a nested call returns false. The query runs in one of three
		/// modes: by origin order ID when a cascade is forced from an existing order, by product
		/// key at the top of a structure, or by subassembly structure key when recursing into a
		/// subassembly.
		/// </summary>
		private bool _Adicionar_Itens_Recursivo(clsOrdem_Producao objOrdem_Producao, clsProduto objProduto, string sPrmi_offline_prmo_fkey, decimal dQuantidade, decimal dMultiplcador, bool bForcar_Cascata, bool bCascata_Integral, int iOrigemItensPror_ID = int.MinValue, bool bInibir_Cascata_Automatica = false)
		{

			//Método recursivo:
			//Recebe uma OP já existente e um produto, este produto é a possível cascata e busca da estrutura para ela
			//se não encontrar estrutura tenta tratar de estoque para gerar cascata
			//se encontrado a estrutura, cria os itens conforme necessário e chama este método recursivamente para tratar os possíveis componentes de cascata
			Stored_Procedure objSP = new Stored_Procedure("sp_clsOrdem_Producao_Adicionar_Itens_Recursivo_Pegar_Itens");

			if (bForcar_Cascata && iOrigemItensPror_ID != int.MinValue)
			{
				objSP.Adicionar_Parametro("@prod_pkey",
						System.Data.SqlDbType.Char,
						DBNull.Value,
						false);

				objSP.Adicionar_Parametro("@prmi_offline_prmo_fkey",
					System.Data.SqlDbType.UniqueIdentifier,
					DBNull.Value,
					false);

				objSP.Adicionar_Parametro("@pror_id",
					System.Data.SqlDbType.Int,
					iOrigemItensPror_ID,
					false);
			}
			else if (string.IsNullOrWhiteSpace(sPrmi_offline_prmo_fkey))
			{
				objSP.Adicionar_Parametro("@prod_pkey",
					System.Data.SqlDbType.Char,
					objProduto.Pkey,
					false);

				objSP.Adicionar_Parametro("@prmi_offline_prmo_fkey",
					System.Data.SqlDbType.UniqueIdentifier,
					DBNull.Value,
					false);

				objSP.Adicionar_Parametro("@pror_id",
					System.Data.SqlDbType.Int,
					DBNull.Value,
					false);
			}
			else
			{
				objSP.Adicionar_Parametro("@prod_pkey",
						System.Data.SqlDbType.Char,
						DBNull.Value,
						false);
				objSP.Adicionar_Parametro("@prmi_offline_prmo_fkey",
					System.Data.SqlDbType.UniqueIdentifier,
					Guid.Parse(sPrmi_offline_prmo_fkey),
					false);

				objSP.Adicionar_Parametro("@pror_id",
					System.Data.SqlDbType.Int,
					DBNull.Value,
					false);
			}

			myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

			// Each row is a structure line. A line flagged prmo_use_child is expanded in place,
			// while any other line becomes or reuses an order item and may spawn a cascade order.
			foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
			{

				clsProduto objProduto_Item = new clsProduto(mySessao, myConexao);
				objProduto_Item.Pkey = dr["prmi_prod_fkey"].ToString();
				objProduto_Item.Carregar();

				// Subassembly quantities multiply down the levels: order quantity 5, a line of 2
				// and a nested line of 3 give 5*2*3 = 30 required and a multiplier of 2*3 = 6 per
				// unit produced.
				if (Convert.ToBoolean(dr["prmo_use_child"]))
				{
					//Em caso de estrutura de subconjunto, o método é chamado recursivamente novamente
					//procedimento diferente de cascata, pois o produto em si apenas clica na estrutura e o subconjunto é componente com estrutura

					decimal dMultiplicador_Subconjunto = dQuantidade * Convert.ToDecimal(dr["prmi_qty"]);
					decimal dMultiplicador_Multi_Level = dMultiplcador * Convert.ToDecimal(dr["prmi_qty"]);

					// The subassembly's own structure key is passed, so the nested call queries
					// that structure instead of the product.
					if (!(_Adicionar_Itens_Recursivo(objOrdem_Producao, objProduto_Item, dr["prmi_offline_prmo_fkey"].ToString(), dMultiplicador_Subconjunto, dMultiplicador_Multi_Level, bForcar_Cascata, bCascata_Integral, int.MinValue, bInibir_Cascata_Automatica)))
					{
						return false;
					}
				}
				else
				{
					//Multiplicar o valor da quantidade da produção pela quantidade do registro para obter o multiplicador multi-level
					//que é trafegado no método recursivo para convocação das estruturas dos itens
					decimal dMultiplicador_Multi_Level = dMultiplcador * Convert.ToDecimal(dr["prmi_qty"]);

					//Qtde Estrutura - Tem o comportamento de ser igual a Requisitada, a qtde real que o item será utilizado
					//Qtde Requisitada - Utilizado na apuração via Subtotal Requisitado
					decimal dQtde_Estrutura = dQuantidade * Convert.ToDecimal(dr["prmi_qty"]);

					// For a line of 2 on an order of 5, _Registrar_Item gets a structure quantity
					// of 2 (the multi-level multiplier) and a requested quantity of 10.
					clsOrdem_Producao_Item myOrdem_Producao_Item;

					// An empty poit_pkey means the line has no item on the order yet; otherwise
					// the existing item is loaded and not registered again.
					if (dr["poit_pkey"].Equals(DBNull.Value))
					{
						if (_AZ_Componente_Fora_Da_OP(objProduto_Item))
						{
							continue;
						}

						// Substitution happens before registration, so the new item and any
						// cascade use the substitute product.
						objProduto_Item = _AZ_Componente_Similar(objOrdem_Producao, objProduto_Item, dQtde_Estrutura);
						myOrdem_Producao_Item = _Registrar_Item(objOrdem_Producao, objProduto_Item, dMultiplicador_Multi_Level, dQtde_Estrutura);
					}
					else
					{
						myOrdem_Producao_Item = new clsOrdem_Producao_Item(mySessao, myConexao);
						myOrdem_Producao_Item.ID = dr["poit_pkey"].ToString();
						myOrdem_Producao_Item.Carregar();
					}

					//só gerar cascata se movimentar WIP, senão o item finaliza seu procedimento
					if (objOrdem_Producao.Tipo_Movimento_Saida.Movimenta_Estoque)
					{
						// A cascade needs the exit type to move stock, then either the forced flag
						// or automatic cascade allowed by the type and not inhibited by the
						// caller, and finally a technical sheet on the component.
						if (bForcar_Cascata || (!bInibir_Cascata_Automatica && objOrdem_Producao.Tipo_Movimento_Saida.Gerar_Ordem_Producao_Em_Cascata))
						{
							if (objProduto_Item.Ficha_Tecnica != null)
							{
								// The item's reservation is levelled first, before the stock
								// figures used for cascade sizing are read.
								Ajustar_Empenho(myOrdem_Producao_Item);
								decimal dEstoque = 0;

								if (!bCascata_Integral)
								{
									//Saldo Físico (WIP)
									dEstoque = objOrdem_Producao.Almoxarifado_WIP.Pegar_Saldo_Disponivel(objProduto_Item) + dQtde_Estrutura;
									//soma com os WIP que ainda não fecharam
									dEstoque += Pegar_Saldo_Em_Producao(objProduto_Item);
								}

								//Se a quantidade total da estrutura for maior ou igual a quantidade disponivel em estoque
								//criar uma OP com a diferença, somada ao que ja tem disponivel

								//Se não, o saldo do WIP é suficiente
								decimal dQtde_Da_Cascata = 0;
								if (dEstoque <= 0)
								{
									dQtde_Da_Cascata = dQtde_Estrutura;
								}
								else if (dEstoque >= dQtde_Estrutura)
								{
									dQtde_Da_Cascata = 0;
								}
								else
								{
									dQtde_Da_Cascata = dQtde_Estrutura - dEstoque;
								}

								if (dQtde_Da_Cascata > 0)
								{
									// The child shares the connection, copies warehouses, movement
									// and order types, status and classification, and keeps Numero
									// empty so Salvar assigns one. Its save runs its own structure
									// registration, so cascades repeat down the tree level by
									// level.
									clsOrdem_Producao objOrdem_Cascata = new clsOrdem_Producao(mySessao, myConexao);

									objOrdem_Cascata.Produto = objProduto_Item;
									objOrdem_Cascata.Data_Emissao = myConexao.Pegar_Data_Servidor();
									objOrdem_Cascata.Data_Final = DateTime.Now;
									objOrdem_Cascata.Quantidade = dQtde_Da_Cascata;
									objOrdem_Cascata.Tipo_Movimento_Entrada = Tipo_Movimento_Entrada;
									objOrdem_Cascata.Tipo_Movimento_Saida = Tipo_Movimento_Saida;
									objOrdem_Cascata.Descricao_Tecnica = objProduto_Item.Descricao_Tecnica_PT;
									objOrdem_Cascata.Almoxarifado_MP = Almoxarifado_MP;
									objOrdem_Cascata.Almoxarifado_WIP = Almoxarifado_WIP;
									objOrdem_Cascata.Almoxarifado_PA = Almoxarifado_PA;
									objOrdem_Cascata.Tipo_Ordem_Producao = Tipo_Ordem_Producao;
									objOrdem_Cascata.Observacoes = string.Empty;
									objOrdem_Cascata.Requer_Inspecao = false;
									objOrdem_Cascata.Observacoes_Inspecao = string.Empty;
									objOrdem_Cascata.Lead_Time_Previsto = 0;
									objOrdem_Cascata.Tipo_Inspecao = string.Empty;
									objOrdem_Cascata.Status_Ordem_Producao = Status_Ordem_Producao;
									objOrdem_Cascata.Norma_Atendida = string.Empty;
									objOrdem_Cascata.Numero_Desenho = string.Empty;
									// The parent's classification is given to the child so that
									// Pegar_Classificacao in the child's Salvar makes it the next
									// child number under it.
									objOrdem_Cascata.Classificacao = Classificacao;
									objOrdem_Cascata.Requer_Qualificacao_Tecnica_RQT = false;
									objOrdem_Cascata.Desenho_Aprovado_Cliente = false;
									objOrdem_Cascata.Ignorar_Quarentena = Ignorar_Quarentena;
									objOrdem_Cascata.Numero = string.Empty;
									objOrdem_Cascata.Codigo_Automatico = true;
									objOrdem_Cascata.Salvar(true, bForcar_Cascata, bCascata_Integral, false);

									// After the child is saved and has a Pkey, a dependency row
									// links the child (podp_pror_fkey) to the order that needs it
									// (podp_dep_pror_fkey) with the cascaded quantity; podp_pkey
									// is generated by NEWID() on the server.
									SQLEdit objDependente = new SQLEdit();
									objDependente.AddNew("Production_Order_Dependency", SQLEdit.eType.Insert);
									objDependente.Fd("podp_pkey", "NEWID()", SQLEdit.eSQLEdit_DataType.Function, 0, false);
									objDependente.Fd("podp_pror_fkey", objOrdem_Cascata.Pkey, SQLEdit.eSQLEdit_DataType.Text, 0, false);
									objDependente.Fd("podp_qty", dQtde_Da_Cascata, SQLEdit.eSQLEdit_DataType.Numeric, 0, false);
									objDependente.Fd("podp_dep_pror_fkey", objOrdem_Producao.Pkey, SQLEdit.eSQLEdit_DataType.Text, 0, false);
									objDependente.CreateSQL();
									myConexao.Executar_Sql(objDependente.SQL);
								}
							}
						}
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Public entry that registers an item on this order; exceptions pass through unchanged.
		/// </summary>
		public void Registrar_Item(clsProduto objProduto, decimal dQtde_Estrutura, decimal dQtde_Requisitado)
		{
			try
			{
				_Registrar_Item(this, objProduto, dQtde_Estrutura, dQtde_Requisitado);
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Expands this order's product at the order quantity with a multiplier of 1 and no origin
		/// ID, so the query goes by product key. The whole order is then re-levelled once after all
		/// items and cascades exist.
		/// </summary>
		public void Registrar_Estrutura(bool bForcar_Cascata = false, bool bCascata_Integral = false, bool bInibir_Cascata_Automatica = false)
		{
            //Método para adicionar itens na OP a partir da estrutura do produto
            _Adicionar_Itens_Recursivo(this, Produto, string.Empty, Quantidade, 1, bForcar_Cascata, bCascata_Integral, int.MinValue, bInibir_Cascata_Automatica: bInibir_Cascata_Automatica);

            Ajustar_Empenho();
		}

		//Metodos de Manipulações de dados (com cunho de procedimentos como Update e Insert Triggers)
		//Este método cria o item na OP, com as quantidades requisitadas e estruturadas corretas
		private clsOrdem_Producao_Item _Registrar_Item(clsOrdem_Producao objOrdem_Producao, clsProduto objProduto, decimal dQtde_Estrutura, decimal dQtde_Requisitado)
		{
			// Looks up an item for this product on this order first, because an earlier structure
			// line may already have created one.
			clsOrdem_Producao_Item objOrdem_Producao_Item = new clsOrdem_Producao_Item(mySessao, myConexao);

			objOrdem_Producao_Item.Produto = objProduto;
			objOrdem_Producao_Item.Ordem_Producao = objOrdem_Producao;

			//Contexto especifico: Item ja pode ter sido criado pela estrutura de um item anterior
			//não ficando nulo, que foi usado como parâmetro para invocar o método, cria e adiciona o apontamento no item pai
			if (!objOrdem_Producao_Item.Carregar_Por_Produto())
			{
				// New item: no schedule link, the given quantities, and the WIP warehouse's
				// average cost at server time as both planned and unit cost.
				objOrdem_Producao_Item.Ordem_Producao_Programacao = null;
				objOrdem_Producao_Item.Quantidade_Estrutura = dQtde_Estrutura;
				objOrdem_Producao_Item.Quantidade_Requisitado = dQtde_Requisitado;

				// The warehouse may have been loaded on a temporary connection that its getter
				// closed, so it is pointed back at this order's connection before it is loaded or
				// asked for cost.
				if (objOrdem_Producao.Almoxarifado_WIP.Conexao == null ||
					!objOrdem_Producao.Almoxarifado_WIP.Conexao.Estado_Conexao.Equals(ConnectionState.Open))
				{
					objOrdem_Producao.Almoxarifado_WIP.Conexao = myConexao;
				}

				if (!objOrdem_Producao.Almoxarifado_WIP.Carregado)
				{
					objOrdem_Producao.Almoxarifado_WIP.Carregar();
				}

				decimal dCusto = objOrdem_Producao.Almoxarifado_WIP.Pegar_Custo_Medio(myConexao.Pegar_Data_Servidor(), objProduto);

				objOrdem_Producao_Item.Custo_Previsto = dCusto;
				objOrdem_Producao_Item.Custo_Unitario = dCusto;
				objOrdem_Producao_Item.Almoxarifado = objOrdem_Producao.Almoxarifado_WIP;

				objOrdem_Producao_Item.Salvar();

				// Reading the property forces Tipo_Movimento_Saida to be loaded if it was not; the
				// value itself is discarded.
				_ = objOrdem_Producao.Tipo_Movimento_Saida.Movimenta_Estoque;

				//22493 - OP de Código Único
				//Incluir Alocação para todas as programações da Ordem de Produção

				Stored_Procedure objSP = new Stored_Procedure("sp_clsOrdem_Producao_Registrar_Item_Pegar_Prom");

				objSP.Adicionar_Parametro("@pror_pkey",
					SqlDbType.UniqueIdentifier,
					Guid.Parse(objOrdem_Producao.Pkey),
					false);

				myConexao.Carregar_Stored_Procedure(objSP);

				// One allocation is created per order schedule; a schedule of 3 with a structure
				// quantity of 2 allocates 3*2 = 6.
				foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows) 
				{
					clsOrdem_Producao_Alocacao objAlocacao = new clsOrdem_Producao_Alocacao(mySessao, myConexao);
					objAlocacao.Ordem_Producao_Programacao = new clsOrdem_Producao_Programacao(mySessao);
					objAlocacao.Ordem_Producao_Programacao.Pkey = dr["prom_pkey"].ToString();
					objAlocacao.Ordem_Producao_Item = objOrdem_Producao_Item;
					objAlocacao.Produto = objOrdem_Producao_Item.Produto;
					objAlocacao.Saldo_Alocado = Convert.ToDecimal(dr["prom_qty"]) * dQtde_Estrutura;

					objAlocacao.Inserir();
				}
			}
			else
			{
				// Existing item: the requested quantity accumulates and the structure quantity is
				// recomputed per unit, for example 10 + 4 = 14 on an order of 7 gives 14/7 = 2.
				decimal dQtde_Atualizada_Requisitado = objOrdem_Producao_Item.Quantidade_Requisitado;
				dQtde_Atualizada_Requisitado += dQtde_Requisitado;

				decimal dQtde_Atualizada_Estrutura = dQtde_Atualizada_Requisitado / objOrdem_Producao.Quantidade;

				objOrdem_Producao_Item.Atualizar_Quantidade(dQtde_Atualizada_Requisitado, dQtde_Atualizada_Estrutura);
			}

			return objOrdem_Producao_Item;
		}

		//Nivela o empenho dos itens da ordem de produção (após Inserir e Atualizar seu saldo requerido)
		//Itera através dos itens da ordem, reavalia o disponível em estoque (Físico e Completo)
		//separa o saldo necessário, lança o empenho para todos os itens e atualiza o saldo pendente da ordem de produção

		//mesmo empenhando, o pendente da OP fica zerado, sendo controlado nos fornecedores mesmo
		//QUANDO BAIXAR ROMANEIO ao invés de NFe, subtrair o saldo que não é de NF e finaliza o item da OP
		//O final da OP é determinado quando sua quantidade pendente estiver zerada!!

		public void Ajustar_Empenho(clsOrdem_Producao_Item Item_Especifico = null)
		{
			// Needs Pkey, loads the order when not loaded yet, and with a negative quantity only
			// refreshes the pending balance. Passing an item limits the pending query to that
			// item; null levels every pending item.
			if (string.IsNullOrWhiteSpace(Pkey))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			if (!Carregado)
			{
				Carregar();
			}

			#region OP de Movimento Zero (por enquanto para abertura)

			if (Quantidade < 0)
			{
				Atualizar_Saldo_Pendente();
				return;
			}

			#endregion

			#region DRU-900 -  Transaction Isolation Level Nivelamento de Estoque

			// Cancelling and reserving run inside their own transaction, which is rolled back and
			// rethrown on any failure.
			myConexao.Transacao_Begin();

			Stored_Procedure objSP = new Stored_Procedure("sp_clsOrdem_Producao_Item_Levantar_Pendencia");

			try
			{

			objSP.Adicionar_Parametro("@pror_pkey",
				System.Data.SqlDbType.UniqueIdentifier,
				Guid.Parse(Pkey),
				false);

			if (Item_Especifico != null)
			{
				objSP.Adicionar_Parametro("@poit_pkey",
					SqlDbType.UniqueIdentifier,
					Guid.Parse(Item_Especifico.ID),
					false);
			}
			else 
			{
				objSP.Adicionar_Parametro("@poit_pkey",
					SqlDbType.UniqueIdentifier,
					DBNull.Value,
					false);
			}

			//Pecas que ainda não tem saldo cadastrado na OP no movimento de Saída
			//que deve ser efetivado na aprovação do almoxarifado
			//Pega os itens que tem pendencia na OP
			myConexao.Carregar_Stored_Procedure(objSP);

			//Normalizado para Iteração performática maior
			//Pode ter itens que não necessitam de pendencia, no caso, os que foram empenhados comprando muito além do necessário

			foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
			{
				//Os Disponíveis incluem:
				//De Estoque que não tem pendencia de baixa
				//De Alocações já lançadas anteriormente no mesmo almoxarifado (MP e WIP para efeito de alocações de movimentação propostas, mas ainda não efetivadas)
				//--------------------------------------------

				//Empenho dos itens

				//Antes de empenhar novamente, cancela os empenhos anteriores desse item da ordem de produção
				BriveVan.Objetos.Complexos.clsEmpenho.Cancelar(myConexao, new clsOrdem_Producao_Item(null) { ID = dr["poit_pkey"].ToString() });

				BriveVan.Objetos.Complexos.clsEstoque objEstoque = new BriveVan.Objetos.Complexos.clsEstoque(mySessao, myConexao);

				decimal dEmpenho_Almx_MP = Convert.ToDecimal(dr["Empenhar_Almx_MP"]);
				decimal dEmpenho_Almx_WIP = Convert.ToDecimal(dr["Empenhar_Almx_WIP"]);
				decimal dUtilizado_Romaneio = Convert.ToDecimal(dr["Utilizado_Romaneio"]);

				clsAlmoxarifado objAlmoxarifado_MP = new clsAlmoxarifado(mySessao);
				objAlmoxarifado_MP.Pkey = dr["pror_mp_almx_fkey"].ToString();
				clsAlmoxarifado objAlmoxarifado_WIP = new clsAlmoxarifado(mySessao);
				objAlmoxarifado_WIP.Pkey = dr["pror_wip_almx_fkey"].ToString();

				// Quantity already used by a delivery list is taken off the MP reservation and
				// floored at zero: 8 - 3 = 5, while 8 - 10 gives 0. The WIP amount is not reduced.
				dEmpenho_Almx_MP = dEmpenho_Almx_MP - dUtilizado_Romaneio;

				if (dEmpenho_Almx_MP < 0) 
				{
					dEmpenho_Almx_MP = 0;
				}

				clsOrdem_Producao_Item objOrdem_Producao_Item = new clsOrdem_Producao_Item(mySessao, myConexao);
				objOrdem_Producao_Item.ID = dr["poit_pkey"].ToString();
				objOrdem_Producao_Item.Produto = new clsProduto(mySessao, myConexao);
				objOrdem_Producao_Item.Produto.Pkey = dr["poit_prod_fkey"].ToString();

				// Only positive amounts are reserved, so a zero or negative figure produces no
				// reservation for that warehouse.
				if (dEmpenho_Almx_MP > 0) 
				{
					objEstoque.Empenhar(objAlmoxarifado_MP, objOrdem_Producao_Item.Produto, dEmpenho_Almx_MP, objOrdem_Producao_Item);
				}

				if (dEmpenho_Almx_WIP > 0) 
				{
					objEstoque.Empenhar(objAlmoxarifado_WIP, objOrdem_Producao_Item.Produto, dEmpenho_Almx_WIP, objOrdem_Producao_Item);
				}
			}

			myConexao.Transacao_Commit();
			}
			catch
			{
				myConexao.Transacao_Rollback();
				throw;
			}

			#endregion

			#region Baixa de itens da OP com base no Romaneio

			// Runs after the commit, with no parameters, and outside the transaction above.
			objSP = new Stored_Procedure("sp_clsOrdem_Producao_Ajustar_Empenho_Romaneio_Concluido");

			myConexao.Executar_Stored_Procedure(objSP);

			#endregion

			// The order's pending balance is recalculated last, after every reservation change.
			Atualizar_Saldo_Pendente();
		}

		/// <summary>
		/// Needs Pkey and at least one flag. bCusto_Medio_Retroativo is read only in that check, so
		/// setting it alone still runs the header update and reload at the end. The other flags
		/// each trigger their own procedure calls before that.
		/// </summary>
		public void Apurar_Custo(bool bCusto_Medio_Retroativo, bool bCusto_Medio_Atual, bool bCusto_Reposicao_Atual, bool bCusto_Ultima_Entrada)
		{
			if (string.IsNullOrWhiteSpace(Pkey))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			if (!bCusto_Medio_Retroativo && !bCusto_Medio_Atual && !bCusto_Reposicao_Atual && !bCusto_Ultima_Entrada)
			{
				throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("Nenhum tipo de custo informado para apuração"));
			}

			Stored_Procedure objSP;

			//Grava na OP o custo do kardex na data de criação do item da OP com o custo médio do almoxarifado de produção, na data atual
			System.DateTime dtAgora = myConexao.Pegar_Data_Servidor();

			//SELECIONA os itens da OrderItem (por produto)
			//---PEGA O KARDEX do produto com data - ultima compra, outro tipo de entrada
			//-------PROCURA os custos do produto no Almoxarifado de WIP
			//---GRAVA o custo na OrderItem

			if (bCusto_Reposicao_Atual)
			{
				//Primeiro, zera o custo da OP para gravar as respectivas flags de cada custo
				objSP = new Stored_Procedure("sp_EVRANO_clsOrdem_Producao_Apurar_Custo_Reposicao_Atual");

				objSP.Adicionar_Parametro("@pror_pkey",
					System.Data.SqlDbType.UniqueIdentifier,
					Guid.Parse(Pkey),
					false);

				myConexao.Executar_Stored_Procedure(objSP);
			}

			// Both per-item costings share one query of the order's items; each row supplies the
			// item's warehouse and product.
			if (bCusto_Medio_Atual || bCusto_Ultima_Entrada) 
			{
				//Pega os itens da OP
				objSP = new Stored_Procedure("sp_EVRANO_clsOrdem_Producao_Apurar_Custo_Pegar_Itens");

				objSP.Adicionar_Parametro("@pror_pkey",
					System.Data.SqlDbType.UniqueIdentifier,
					Guid.Parse(Pkey),
					false);

				myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

				//Pra cada item da OP
				foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows) 
				{
					//Pega o almoxarifado e o produto apontados na OP Item
					clsAlmoxarifado objAlmoxarifado = new clsAlmoxarifado(mySessao, myConexao);
					objAlmoxarifado.Pkey = dr["poit_almx_fkey"].ToString();

					clsProduto objProduto = new clsProduto(mySessao, myConexao);
					objProduto.Pkey = dr["poit_prod_fkey"].ToString();

					if (bCusto_Medio_Atual)
					{
						//Pega o custo médio no Kardex
						BriveVan.Objetos.Complexos.clsKardex objKardex = new BriveVan.Objetos.Complexos.clsKardex(null);
						// The kardex entry behind the average cost is sent when one is returned,
						// otherwise DBNull.
						decimal dCusto = objAlmoxarifado.Pegar_Custo_Medio(dtAgora, objProduto, out objKardex);

						objSP = new Stored_Procedure("sp_EVRANO_clsOrdem_Producao_Apurar_Custo_Medio_Atual");

						objSP.Adicionar_Parametro("@poit_pkey",
							SqlDbType.UniqueIdentifier,
							Guid.Parse(dr["poit_pkey"].ToString()),
							false);

						objSP.Adicionar_Parametro("@custo",
							SqlDbType.Decimal,
							dCusto,
							false);


						if (objKardex != null) 
						{
							objSP.Adicionar_Parametro("@kard_pkey",
								SqlDbType.Int,
								objKardex.ID,
								false);
						}
						else 
						{
							objSP.Adicionar_Parametro("@kard_pkey",
								SqlDbType.Int,
								DBNull.Value,
								false);
						}

						myConexao.Executar_Stored_Procedure(objSP);
					}

					// Last-entry cost has three fallbacks: the last purchase invoice item, then
					// the last kardex entry, and finally a cost of 0. Each one writes through the
					// same procedure with the other reference left as DBNull.
					if (bCusto_Ultima_Entrada) 
					{
						//Busca o custo na última entrada no kardex
						clsNota_Fiscal_Terceiros_Item objItem_Entrada;
						decimal dCusto = objProduto.Pegar_Custo_Ultima_Compra(out objItem_Entrada);

						if (objItem_Entrada != null)
						{
							objSP = new Stored_Procedure("sp_EVRANO_clsOrdem_Producao_Apurar_Custo_Ultima_Entrada");

							objSP.Adicionar_Parametro("@poit_pkey",
								SqlDbType.UniqueIdentifier,
								Guid.Parse(dr["poit_pkey"].ToString()),
								false);

							objSP.Adicionar_Parametro("@custo",
								SqlDbType.Decimal,
								dCusto,
								false);

							objSP.Adicionar_Parametro("@fiit_pkey",
								SqlDbType.Char,
								objItem_Entrada.Pkey,
								false);

							objSP.Adicionar_Parametro("@kard_pkey",
								SqlDbType.Int,
								DBNull.Value,
								false);

							myConexao.Executar_Stored_Procedure(objSP);
						}
						else 
						{
							//Pega o custo da data da apuração que pode ter sido movimentada por OP de custo zero
							BriveVan.Objetos.Complexos.clsKardex objKardex = new BriveVan.Objetos.Complexos.clsKardex(null);

							dCusto = objProduto.Pegar_Custo_Ultima_Entrada_Kardex(out objKardex);

							if (objKardex != null)
							{
								objSP = new Stored_Procedure("sp_EVRANO_clsOrdem_Producao_Apurar_Custo_Ultima_Entrada");

								objSP.Adicionar_Parametro("@poit_pkey",
									SqlDbType.UniqueIdentifier,
									Guid.Parse(dr["poit_pkey"].ToString()),
									false);

								objSP.Adicionar_Parametro("@custo",
									SqlDbType.Decimal,
									dCusto,
									false);

								objSP.Adicionar_Parametro("@fiit_pkey",
									SqlDbType.Char,
									DBNull.Value,
									false);

								objSP.Adicionar_Parametro("@kard_pkey",
									SqlDbType.Int,
									objKardex.ID,
									false);

								myConexao.Executar_Stored_Procedure(objSP);
							}
							else //Se não, registra custo zero
							{

								objSP = new Stored_Procedure("sp_EVRANO_clsOrdem_Producao_Apurar_Custo_Ultima_Entrada");

								objSP.Adicionar_Parametro("@poit_pkey",
									SqlDbType.UniqueIdentifier,
									Guid.Parse(dr["poit_pkey"].ToString()),
									false);

								objSP.Adicionar_Parametro("@custo",
									SqlDbType.Decimal,
									0,
									false);

								objSP.Adicionar_Parametro("@fiit_pkey",
									SqlDbType.Char,
									DBNull.Value,
									false);

								objSP.Adicionar_Parametro("@kard_pkey",
									SqlDbType.Int,
									DBNull.Value,
									false);

								myConexao.Executar_Stored_Procedure(objSP);
							}
						}
					}
				}
			}

			objSP = new Stored_Procedure("sp_EVRANO_clsOrdem_Producao_Apurar_Custo_Atualizar_Apuracoes_Cabecalho");

			objSP.Adicionar_Parametro("@pror_pkey",
				SqlDbType.UniqueIdentifier,
				Guid.Parse(Pkey),
				false);

			myConexao.Executar_Stored_Procedure(objSP);

			objSP = new Stored_Procedure("sp_EVRANO_clsOrdem_Producao_Apurar_Custo_Carregar_Apuracoes_Cabecalho");

			objSP.Adicionar_Parametro("@pror_pkey",
				SqlDbType.UniqueIdentifier,
				Guid.Parse(Pkey),
				false);

			myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

			// The header row is reloaded after it is updated; the four totals come from its first
			// row, so the procedure must return one.
			Apuracao_Custo_Medio_Retroativo = Convert.ToDecimal(objSP.Retorno_DataSet.Tables[0].Rows[0]["pror_apuracao_custo_medio_retroativo"]);
			Apuracao_Custo_Medio_Atual = Convert.ToDecimal(objSP.Retorno_DataSet.Tables[0].Rows[0]["pror_apuracao_custo_medio_atual"]);
			Apuracao_Custo_Reposicao_Atual = Convert.ToDecimal(objSP.Retorno_DataSet.Tables[0].Rows[0]["pror_apuracao_custo_reposicao_atual"]);
			Apuracao_Custo_Ultima_Entrada = Convert.ToDecimal(objSP.Retorno_DataSet.Tables[0].Rows[0]["pror_apuracao_custo_ultima_entrada"]);

		}

		/// <summary>
		/// Sends whichever keys are set, both when both are, and throws only when neither is.
		/// </summary>
		public void Atualizar_Saldo_Pendente()
		{
			if (string.IsNullOrWhiteSpace(Pkey) &&
				ID == int.MinValue)
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			Stored_Procedure objSP = new Stored_Procedure("sp_clsOrdem_Producao_Atualizar_Saldo_Pendente");

			if (!Pkey.IsNullOrWhiteSpace())
			{
				objSP.Adicionar_Parametro("@pror_pkey",
						System.Data.SqlDbType.UniqueIdentifier,
						Guid.Parse(Pkey),
						false);
			}

			if (ID != int.MinValue)
			{
				objSP.Adicionar_Parametro("@pror_id",
						System.Data.SqlDbType.Int,
						ID,
						false);
			}

			myConexao.Executar_Stored_Procedure(objSP);
		}

		public static void Atualizar_Saldo_Pendente(ConexaoSqlClient objConexao)
		{
			Stored_Procedure objSP = new Stored_Procedure("sp_clsOrdem_Producao_Atualizar_Saldo_Pendente");

			objSP.Adicionar_Parametro("@pror_pkey",
					System.Data.SqlDbType.UniqueIdentifier,
					DBNull.Value,
					false);

			objConexao.Executar_Stored_Procedure(objSP);
		}

		public static void Atualizar_Saldo_Pendente(ConexaoSqlClient objConexao, clsProduto produto)
		{
			Stored_Procedure objSP = new Stored_Procedure("sp_clsOrdem_Producao_Atualizar_Saldo_Pendente");

			objSP.Adicionar_Parametro("@pror_pkey",
					System.Data.SqlDbType.UniqueIdentifier,
					DBNull.Value,
					false);

			objSP.Adicionar_Parametro("@prod_pkey",
					System.Data.SqlDbType.Char,
					produto.Pkey,
					false);

			objConexao.Executar_Stored_Procedure(objSP);
		}

		/// <summary>
		/// int.MinValue for the order means none and is sent as DBNull; Pkey must be a GUID.
		/// </summary>
		public void Atualizar_Classificacao(string sClassificacao, int iClassificacao_Ordem = int.MinValue)
		{
			if (string.IsNullOrWhiteSpace(Pkey))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			Stored_Procedure objSP = new Stored_Procedure("sp_clsOrdem_Producao_Atualizar_Classificacao");

			objSP.Adicionar_Parametro("@pror_pkey",
					System.Data.SqlDbType.UniqueIdentifier,
					Guid.Parse(Pkey),
					false);

			objSP.Adicionar_Parametro("@classificacao",
					System.Data.SqlDbType.VarChar,
					sClassificacao,
					false);

			if (iClassificacao_Ordem != int.MinValue) 
			{
				objSP.Adicionar_Parametro("@classificacao_ordem",
					System.Data.SqlDbType.Int,
					iClassificacao_Ordem,
					false);
			
			}
			else 
			{
				objSP.Adicionar_Parametro("@classificacao_ordem",
					System.Data.SqlDbType.Int,
					DBNull.Value,
					false);
			}

			myConexao.Executar_Stored_Procedure(objSP);
		}

		//22493 - OP Cod Único - Recalcular o saldo dos previstos e alocados/requeridos durante salvar
		private void Recalcular_Saldo_Requerido() 
		{
			// Recomputes required balances from ID and Quantidade, then renumbers the schedule
			// sequences.
			Stored_Procedure objSP = new Stored_Procedure("sp_clsOrdem_Producao_Recalcular_Saldo_Requerido");

			objSP.Adicionar_Parametro("@pror_id",
					System.Data.SqlDbType.Int,
					ID,
					false);

			objSP.Adicionar_Parametro("@pror_qty",
					System.Data.SqlDbType.Decimal,
					Quantidade,
					false);

			myConexao.Executar_Stored_Procedure(objSP);

			//Pega programações
			objSP = new Stored_Procedure("sp_clsOrdem_Producao_Recalcular_Saldo_Requerido_Pegar_Programacoes");

			objSP.Adicionar_Parametro("@pror_id",
					System.Data.SqlDbType.Int,
					ID,
					false);

			myConexao.Carregar_Stored_Procedure(objSP);

			if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				decimal contador = 0;

				clsOrdem_Producao_Programacao objProgramacao = new clsOrdem_Producao_Programacao(mySessao, myConexao);

				// Sequences are running ranges over the order quantity: with Quantidade 10 and
				// schedules of 3, 4 and 3 they read "1-3/10", "4-7/10" and "8-10/10". One schedule
				// object is reused, with its ID switched for each row.
				foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
				{
					int dQuantidade = Convert.ToInt32(dr["prom_qty"]);
					string sSequencia = string.Format("{0:N0}-{1:N0}/{2:N0}",
							contador + 1,
							contador + dQuantidade,
							Quantidade);

					objProgramacao.ID = Convert.ToInt32(dr["prom_id"]);
					objProgramacao.Atualizar_Sequencia(sSequencia);

					contador += dQuantidade;
				}
			}
		}

		/// <summary>
		/// Keyed by ID when set, otherwise by Pkey.
		/// </summary>
		private void Ajustar_Atribuicao_Rota() 
		{
			Stored_Procedure objSP = new Stored_Procedure("sp_clsOrdem_Producao_Ajustar_Atribuicao_Rota");

			if (ID != int.MinValue) 
			{
				objSP.Adicionar_Parametro("@pror_id",
					SqlDbType.Int,
					ID,
					false);
			}
			else 
			{
				objSP.Adicionar_Parametro("@pror_pkey",
					SqlDbType.UniqueIdentifier,
					Guid.Parse(Pkey),
					false);
			}

			myConexao.Executar_Stored_Procedure(objSP);
		}

		/// <summary>
		/// Without a parent, a numeric document gives its integer form and anything else is kept as
		/// is, with order 0. With a parent, the procedure's row gives the last sibling, for example
		/// "120.3" with order 3, and the result is "120.4" with order 4. A row with an empty
		/// classification gives "120.1" with order 1, and no row gives "120.1" with order 0.
		/// </summary>
		public string Pegar_Classificacao(string sDocumento, string sClassificacao_Pai, out int iOrdem)
		{
			int iNumero = 0;
			string sClassificacao_Retorno = string.Empty;

			if (string.IsNullOrWhiteSpace(sClassificacao_Pai))
			{
				if (Int32.TryParse(sDocumento, out iNumero))
				{
					sClassificacao_Retorno = iNumero.ToString();

				}
				else
				{
					sClassificacao_Retorno = sDocumento;
				}
				
				iOrdem = 0;
			}
			else
			{
				Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsOrdem_Producao_Pegar_Classificacao");

				objSP.Adicionar_Parametro("@classificacao_pai",
					System.Data.SqlDbType.VarChar,
					sClassificacao_Pai,
					false);

				myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

				if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
				{
					if (!string.IsNullOrWhiteSpace(objSP.Retorno_DataSet.Tables[0].Rows[0]["pror_classificacao"].ToString()))
					{
						// The last dotted part of the sibling must parse as an integer, or
						// Convert.ToInt32 throws.
						iNumero = Convert.ToInt32(_Pegar_Parte_Final_Classificacao(objSP.Retorno_DataSet.Tables[0].Rows[0]["pror_classificacao"].ToString())) + 1;
						iOrdem = Convert.ToInt32(objSP.Retorno_DataSet.Tables[0].Rows[0]["pror_classificacao_ordem"].ToString()) + 1;						
					}
					else
					{
						iNumero = 1;
						iOrdem = 1;
					}
					
				}
				else
				{
					iNumero = 1;
					iOrdem = 0;
				}

				sClassificacao_Retorno = string.Format("{0}.{1}", sClassificacao_Pai, iNumero.ToString());
			} 

			return sClassificacao_Retorno;
		}

		/// <summary>
		/// Returns the text after the last dot, for example "120.3.7" gives "7"; without a dot the
		/// whole string comes back, and an empty string comes back empty.
		/// </summary>
		private string _Pegar_Parte_Final_Classificacao(string sClassificacao)
		{
			string sParte_Final = string.Empty;

			//Pegar a parte posterior ao último ponto
			char[] vChar = sClassificacao.ToCharArray();
			Array.Reverse(vChar);

			foreach (char c in vChar)
			{
				if (c.Equals('.'))
				{
					break;
				}
				else
				{
					sParte_Final = string.Format("{0}{1}", c, sParte_Final);
				}
			}

			return sParte_Final;
		}

		/// <summary>
		/// Needs Pkey; returns the document number stored for the order, or an empty string when
		/// the procedure returns no row.
		/// </summary>
		public string Pegar_Codigo()
		{
			if (string.IsNullOrWhiteSpace(Pkey))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsOrdem_Producao_Pegar_Codigo");


			objSP.Adicionar_Parametro("@pror_pkey",
					System.Data.SqlDbType.UniqueIdentifier,
					Guid.Parse(Pkey),
					false);

			try
			{
				myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
			}
			catch (Exception ex)
			{
				throw Erros.Traduzir_Erro(ex);
			}

			if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				return objSP.Retorno_DataSet.Tables[0].Rows[0]["pror_docu_numb"].ToString();
			}
			else
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Sums pror_qtde_pendente over every row returned for the product; no rows gives 0. Used
		/// to count open production when sizing a cascade.
		/// </summary>
		private decimal Pegar_Saldo_Em_Producao(clsProduto produto)
		{
			Stored_Procedure objSP = new Stored_Procedure("sp_Resumo_Saldos_Carregar_Saldo_Em_Producao");

			objSP.Adicionar_Parametro("@prod_pkey",
					System.Data.SqlDbType.Char,
					produto.Pkey,
					false);

			myConexao.Carregar_Stored_Procedure(objSP);
			decimal dQuantidade = 0;
		
			foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows) 
			{
				dQuantidade += Convert.ToDecimal(dr["pror_qtde_pendente"]);
			}

			return dQuantidade;
		}
		#endregion

		#endregion
	}
}
