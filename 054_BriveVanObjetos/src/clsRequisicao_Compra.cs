using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;

namespace BriveVan.Objetos
{	
	/// <summary>
	/// Representa uma requisição do produto.
	/// Criado em: 06/10/2014 11:08
	/// </summary>
	public class clsRequisicao_Compra : ClasseBase
	{
		/// <summary>
		/// On Salvar an empty list leaves the stored splits as they are, while a non-empty list
		/// deletes every stored split of this requisition and inserts these in their place. Loading
		/// always replaces this list with a new instance.
		/// </summary>
		public List<clsCentro_Custo_Receita_Rateio>	Centro_Custo_Rateio						= new List<clsCentro_Custo_Receita_Rateio>();
		
		/// <summary>
		/// Pega ou define o identificador para o Banco de Dados.	
		/// </summary>	
		public int 											ID 												{ get; set; } = int.MinValue;
		
		/// <summary>
		/// Pega ou define a chave primária.	
		/// </summary>	
		public string 										Pkey 											{ get; set; } = string.Empty;
		
		/// <summary>
		/// Pega ou define o número.	
		/// </summary>	
		public string 										Numero 											{ get; set; } = string.Empty;
		
		/// <summary>
		/// Pega ou define o lote grupo.	
		/// OBS: Utilizado p/ requisição criada na conclusão de OS (Ordem de Serviço), linkada pelo lote_grupo.
		/// </summary>	
		public string 										Lote_Grupo 										{ get; set; } = string.Empty;

		/// <summary>
		/// Pega ou define a Emissao.	
		/// </summary>	
		public DateTime									Emissao 												{ get; set; } = DateTime.MinValue;

		//Produto
		private string 									myRequ_prod_fkey 								= string.Empty;
		private clsProduto 								myProduto 										= null;
		
		/// <summary>
		/// Pega ou define o produto.	
		/// </summary>	
		public clsProduto Produto
		{
			get
			{
				// Loaded on first read only and then cached. The key is kept by the setter and by
				// _Carregar_Campos, which also drops the cached object so the next read reloads.
				// The result of Carregar is not checked, so a key with no matching row still
				// yields an object with only ID set.
				if (myProduto == null && !string.IsNullOrWhiteSpace(myRequ_prod_fkey))
				{
					//Caso a conexão interna esteja aberta, usa ela para carregar o objeto.
					//Caso esteja fechada, ele cria uma nova conexão para carregar o objeto e a fecha em seguida.
					if(myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myProduto = new clsProduto(mySessao, myConexao);
						myProduto.ID = myRequ_prod_fkey;
						myProduto.Carregar();
					}
					else
					{
						// With the shared connection closed, the product gets its own connection
						// from the same string and closes it after loading.
						myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
						myProduto.ID = myRequ_prod_fkey;
						myProduto.Carregar();
						//Fecha a conexão interna.
						myProduto.Conexao.Fechar();
					}
				}
				
				return myProduto;
			}
			set
			{
				myProduto = value;
				// Setting null clears the key, so the getter then returns null instead of
				// reloading.
				if (value != null) myRequ_prod_fkey = myProduto.ID; else myRequ_prod_fkey = string.Empty;
			}
		}

		/// <summary>
		/// Pega ou define o produto avulso.	
		/// </summary>	
		public string 										Produto_Avulso 								{ get; set; } = string.Empty;

		/// <summary>
		/// Pega ou define a Quantidade.	
		/// </summary>	
		public double 										Quantidade 										{ get; set; } = 0d;

		/// <summary>
		/// Pega ou define a Situação.	
		/// OBS: Preenchido internamente.
		/// </summary>	
		public eSituacao 									Situacao 											{ get; private set; } = eSituacao.Aguardando_Atendimento;
		
		/// <summary>
		/// Pega ou define as Observações.	
		/// </summary>	
		public string 										Observacoes 									{ get; set; } = string.Empty;

		/// <summary>
		/// Pega ou define a Data_Entrega.	
		/// </summary>	
		public DateTime									Data_Entrega 									{ get; set; } = DateTime.MinValue;

		/// <summary>
		/// Pega ou define a data de criacao.	
		/// OBS: Preenchido internamente.
		/// </summary>	
		public DateTime									Data_Criacao 									{ get; private set; } = DateTime.MinValue;
		
		/// <summary>
		/// Pega ou define o sessão de criação.	
		/// OBS: Preenchido internamente.
		/// </summary>	
		private string									myRequ_criacao_sessa_id					= string.Empty;
		private clsSessao								mySessao_Criacao	 							= null;
		public clsSessao 								Sessao_Criacao	
		{ 
			get 
			{ 
				if (mySessao_Criacao == null && myRequ_criacao_sessa_id != string.Empty)
				{
					//Caso a conexão interna esteja aberta, usa ela para carregar o objeto.
					//Caso esteja fechada, ele cria uma nova conexão para carregar o objeto e a fecha em seguida.
					if(myConexao.Estado_Conexao == ConnectionState.Open)
					{
						mySessao_Criacao = new clsSessao(myUsuario, myConexao);
						mySessao_Criacao.ID = myRequ_criacao_sessa_id;
						mySessao_Criacao.Carregar();
					}
					else
					{
						mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
						mySessao_Criacao.ID = myRequ_criacao_sessa_id;
						mySessao_Criacao.Carregar();
						//Fecha a conexão interna.
						mySessao_Criacao.Conexao.Fechar();
					}
				}
				
				return mySessao_Criacao;
			} 
			set 
			{
				mySessao_Criacao = value; 
				if (value != null) myRequ_criacao_sessa_id = mySessao_Criacao.ID; else myRequ_criacao_sessa_id = string.Empty;
			} 
		}
		
		
		/// <summary>
		/// Pega ou define a data de alteracao.	
		/// OBS: Preenchido internamente.
		/// </summary>	
		public DateTime									Data_Alteracao 								{ get; private set; } = DateTime.MinValue;
		
		/// <summary>
		/// Pega ou define o sessão de alteração.	
		/// OBS: Preenchido internamente.
		/// </summary>	
		private string									myRequ_alteracao_sessa_id				= string.Empty;
		private clsSessao									mySessao_Alteracao	 					= null;
		public clsSessao 								Sessao_Alteracao	
		{ 
			get 
			{ 
				if (mySessao_Alteracao == null && myRequ_alteracao_sessa_id != string.Empty)
				{
					//Caso a conexão interna esteja aberta, usa ela para carregar o objeto.
					//Caso esteja fechada, ele cria uma nova conexão para carregar o objeto e a fecha em seguida.
					if(myConexao.Estado_Conexao == ConnectionState.Open)
					{
						mySessao_Alteracao = new clsSessao(myUsuario, myConexao);
						mySessao_Alteracao.ID = myRequ_alteracao_sessa_id;
						mySessao_Alteracao.Carregar();
					}
					else
					{
						mySessao_Alteracao = new clsSessao(myUsuario, myConexao.String_Conexao);
						mySessao_Alteracao.ID = myRequ_alteracao_sessa_id;
						mySessao_Alteracao.Carregar();
						//Fecha a conexão interna.
						mySessao_Alteracao.Conexao.Fechar();
					}
				}
				
				return mySessao_Alteracao;
			} 
			set 
			{
				mySessao_Alteracao = value; 
				if (value != null) myRequ_alteracao_sessa_id = mySessao_Alteracao.ID; else myRequ_alteracao_sessa_id = string.Empty;
			} 
		}
		
		//Usuário Requisitante
		private string 										myRequ_cuse_fkey 								= string.Empty;
		private clsUsuario 								myUsuario_Requisitante 					= null;
		
		/// <summary>
		/// Pega ou define o usuario requisitante.	
		/// </summary>	
		public clsUsuario Usuario_Requisitante
		{
			get
			{
				if (myUsuario_Requisitante == null && !string.IsNullOrWhiteSpace(myRequ_cuse_fkey))
				{
					//Caso a conexão interna esteja aberta, usa ela para carregar o objeto.
					//Caso esteja fechada, ele cria uma nova conexão para carregar o objeto e a fecha em seguida.
					if(myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myUsuario_Requisitante = new clsUsuario(mySessao, myConexao);
						myUsuario_Requisitante.ID = myRequ_cuse_fkey;
						myUsuario_Requisitante.Carregar();
					}
					else
					{
						myUsuario_Requisitante = new clsUsuario(mySessao, myConexao.String_Conexao);
						myUsuario_Requisitante.ID = myRequ_cuse_fkey;
						myUsuario_Requisitante.Carregar();
						//Fecha a conexão interna.
						myUsuario_Requisitante.Conexao.Fechar();
					}
				}
				
				return myUsuario_Requisitante;
			}
			set
			{
				myUsuario_Requisitante = value;
				if (value != null) myRequ_cuse_fkey = myUsuario_Requisitante.ID; else myRequ_cuse_fkey = string.Empty;
			}
		}

		/// <summary>
		/// Pega ou define o Requisicao_Para_Cotacao.	
		/// </summary>	
		public bool 										Requisicao_Para_Cotacao 					{ get; set; } = false;




		//Construtor
		/// <summary>
		/// Construtor para conexões externas.
		/// </summary>
		public clsRequisicao_Compra(clsSessao objSessao) : base(objSessao) { }
		
		/// <summary>
		/// Construtor usado para conexão interna.
		/// </summary>
		/// <param name="objSessao">Entidade de sessão que mantém as informações do usuário, conexão com o banco de dados e outros.</param>
		public clsRequisicao_Compra(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
		
		/// <summary>
		/// Construtor para conexões externas.
		/// </summary>
		/// <param name="objSessao">Entidade de sessão que mantém as informações do usuário, conexão com o banco de dados e outros.</param>
		/// <param name="objConexao">Conexão externa com o banco de dados.</param>
		public clsRequisicao_Compra(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
		
		/// <summary>
		/// Insere/Atualiza os dados do objeto na base de dados.
		/// </summary>
		public void Salvar()
		{
			EVRANO.Stored_Procedure objSP;
			// int.MinValue marks a requisition that was never saved, and any other ID takes the
			// update path.
			if (ID == int.MinValue)
			{
				objSP = new EVRANO.Stored_Procedure("sp_clsRequisicao_Compra_Inserir");
				objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
				//Gera uma nova chave primária.
				Pkey = Guid.NewGuid().ToString();
				objSP.Adicionar_Parametro("@requ_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey), false);
				objSP.Adicionar_Parametro("@requ_docu_numb", SqlDbType.VarChar, Numero, false);
				//Adiciona o produto caso não seja avulso.
				if (!string.IsNullOrWhiteSpace(myRequ_prod_fkey))
				{
					objSP.Adicionar_Parametro("@requ_prod_fkey", SqlDbType.Char, myRequ_prod_fkey, false);
					objSP.Adicionar_Parametro("@requ_prod_desc_avulso", SqlDbType.VarChar, string.Empty, false);
				}
				else
				{
					objSP.Adicionar_Parametro("@requ_prod_fkey", SqlDbType.Char, DBNull.Value, false);
					objSP.Adicionar_Parametro("@requ_prod_desc_avulso", SqlDbType.VarChar, Produto_Avulso, false);
				}
				//Continua a inserção.
				objSP.Adicionar_Parametro("@requ_qtde", SqlDbType.Decimal, Quantidade, false);
				objSP.Adicionar_Parametro("@requ_seli_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
				objSP.Adicionar_Parametro("@requ_selo_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
			}
			else
			{
				// The update path sends no number, product or quantity, so those keep their
				// inserted values. The product changes only through Substituir_Produto.
				objSP = new EVRANO.Stored_Procedure("sp_clsRequisicao_Compra_Atualizar");
				objSP.Adicionar_Parametro("@requ_id", SqlDbType.Int, ID, false);
			}
			//Continua a inserção/atualização.
			
			objSP.Adicionar_Parametro("@requ_regi_date", SqlDbType.DateTime, Emissao, false);
			objSP.Adicionar_Parametro("@requ_memo", SqlDbType.VarChar, Observacoes, false);
			objSP.Adicionar_Parametro("@requ_documento", SqlDbType.VarChar, Lote_Grupo, false);
			objSP.Adicionar_Parametro("@requ_data_esperada", SqlDbType.DateTime, Data_Entrega, false);
			objSP.Adicionar_Parametro("@requ_pror_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
			objSP.Adicionar_Parametro("@requ_buyo_fkey", SqlDbType.Char, DBNull.Value, false);
			objSP.Adicionar_Parametro("@requ_buoi_fkey", SqlDbType.Char, DBNull.Value, false);
			objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID, false);
			//Caso não tenha sido informado o usuário requisitante, usa o da sessão atual.
			if (!string.IsNullOrWhiteSpace(myRequ_cuse_fkey)) objSP.Adicionar_Parametro("@requ_cuse_fkey", SqlDbType.Char, myRequ_cuse_fkey, false);
			else objSP.Adicionar_Parametro("@requ_cuse_fkey", SqlDbType.Char, mySessao.Usuario.ID, false);
			objSP.Adicionar_Parametro("@requ_cotacao", SqlDbType.Bit, Requisicao_Para_Cotacao, false);
			//Insere na base de dados.
			try
			{
				// The main row and all split rows are written in one transaction.
				myConexao.Transacao_Begin(); //Inicia uma transação ao banco de dados.

				myConexao.Executar_Stored_Procedure(objSP);
				//Preenche o ID caso tenha sido uma nova inserção.
				if (ID == int.MinValue)
				{
					// The ID is taken from the procedure's return value before the splits are
					// written.
					ID = Convert.ToInt32(objSP.Retorno_Valor);
					myCarregado = true;
				}

				//Insere os rateios, caso tenha informação.
				if (Centro_Custo_Rateio.Count > 0)
				{
					// Pkey must parse as a GUID here, or Guid.Parse throws FormatException. On the
					// update path it is set only by loading or by the caller.
					objSP = new EVRANO.Stored_Procedure("sp_clsRequisicao_Compra_Excluir_Rateios");
					objSP.Adicionar_Parametro("@requ_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey), false);
					myConexao.Executar_Stored_Procedure(objSP);

					foreach (clsCentro_Custo_Receita_Rateio objCentro_Custo_Receita_Rateio in Centro_Custo_Rateio)
					{
						objSP = new EVRANO.Stored_Procedure("sp_clsRequisicao_Compra_Inserir_Rateio");
						objSP.Adicionar_Parametro("@rqacc_requ_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey), false);
						objSP.Adicionar_Parametro("@rqacc_acco_fkey", SqlDbType.VarChar, objCentro_Custo_Receita_Rateio.Centro_Custo_Receita.ID, false);
						objSP.Adicionar_Parametro("@rqacc_percent", SqlDbType.Decimal, objCentro_Custo_Receita_Rateio.Percentual_Rateio, false);
						myConexao.Executar_Stored_Procedure(objSP);
					}
				}

				//Finaliza a transação com os commits todos.
				myConexao.Transacao_Commit(false);
			}
			catch (Exception ex)
			{
				throw Erros.Traduzir_Erro(ex);
			}
		}

		/// <summary>
		/// Carrega os dados da base de dados usando o ID.
		/// </summary>
		/// <returns>Carregar de registro com sucesso.</returns>
		public bool Carregar()
		{
			if(ID == int.MinValue)
			{
				throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
			}
			
			EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_clsRequisicao_Compra_Carregar_ID");
			objSP.Adicionar_Parametro("@requ_id", SqlDbType.Int, ID, false);
			try
			{
				myConexao.Carregar_Stored_Procedure(objSP, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.Dataset);
			}
			catch (Exception eExcessao)
			{
				throw Erros.Traduzir_Erro(eExcessao);
			}

			// With no row the fields stay as they were and the method returns false.
			if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar_Campos(objSP.Retorno_DataSet);
			}
			bool blnTem_Registros = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
			objSP.Retorno_DataSet.Dispose();
			objSP                                       = null;
			return blnTem_Registros;
		}

		/// <summary>
		/// Preenche os campos do objeto com os dados do dataset retornado do banco de dados.
		/// </summary>
		/// <param name="dsQry">Dataset contendo campos preenchidos.</param>
		private void _Carregar_Campos(DataSet dsQry)
		{
			myCarregado 									= true;
			// This reads only the first row of table 0, and table 1 must be present for the
			// splits. Callers check that table 0 has a row.
			Pkey 												= dsQry.Tables[0].Rows[0]["requ_pkey"].ToString();
			ID 													= Convert.ToInt32(dsQry.Tables[0].Rows[0]["requ_id"]);
			Numero 												= dsQry.Tables[0].Rows[0]["requ_docu_numb"].ToString();
			Lote_Grupo 											= dsQry.Tables[0].Rows[0]["requ_documento"].ToString();
			Emissao 												= Convert.ToDateTime(dsQry.Tables[0].Rows[0]["requ_regi_date"]);
			
			//Carrega os dados do produto.
			myRequ_prod_fkey 								= dsQry.Tables[0].Rows[0]["requ_prod_fkey"].ToString();
			myProduto											= null;
			
			//Carrega os dados do produto avulso.
			Produto_Avulso										= dsQry.Tables[0].Rows[0]["requ_prod_desc_avulso"].ToString();
			
			Quantidade 											= Convert.ToDouble(dsQry.Tables[0].Rows[0]["requ_qtde"]);

			//Situação do Pedido de compra.
			if (dsQry.Tables[0].Rows[0]["requ_stat"].ToString() == ((int) eSituacao.Aguardando_Atendimento).ToString())
				Situacao = eSituacao.Aguardando_Atendimento;
			else if (dsQry.Tables[0].Rows[0]["requ_stat"].ToString() == ((int) eSituacao.Requisicao_Atendida).ToString())
				Situacao = eSituacao.Requisicao_Atendida;
			else if (dsQry.Tables[0].Rows[0]["requ_stat"].ToString() == ((int) eSituacao.Requisicao_Rejeitada).ToString())
				Situacao = eSituacao.Requisicao_Rejeitada;
			else if (dsQry.Tables[0].Rows[0]["requ_stat"].ToString() == ((int) eSituacao.Requisicao_Cancelada).ToString())
				Situacao = eSituacao.Requisicao_Cancelada;
			else
				Situacao = eSituacao.Aguardando_Atendimento;
			
			Observacoes 										= dsQry.Tables[0].Rows[0]["requ_memo"].ToString();
			
			//Caso seja nulo não converte para não da erro ao converter.
			if (!dsQry.Tables[0].Rows[0]["requ_data_esperada"].Equals(DBNull.Value)) Data_Entrega = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["requ_data_esperada"]);
			else Data_Entrega = DateTime.MinValue;

			//Sessão de criação.
			myRequ_criacao_sessa_id							= string.Empty;
			// Both session keys are cleared rather than read from the row, so Sessao_Criacao and
			// Sessao_Alteracao return null after a load until they are assigned.
			mySessao_Criacao									= null;
			//Sessão de Alteração.
			myRequ_alteracao_sessa_id						= string.Empty;
			mySessao_Alteracao								= null;
			// Unlike requ_data_esperada, these two columns have no DBNull check, so a NULL in
			// either makes Convert.ToDateTime throw InvalidCastException.
			Data_Criacao										= Convert.ToDateTime(dsQry.Tables[0].Rows[0]["requ_data_criacao"]); 
			Data_Alteracao										= Convert.ToDateTime(dsQry.Tables[0].Rows[0]["requ_data_alteracao"]);
			
			Requisicao_Para_Cotacao							= Convert.ToBoolean(dsQry.Tables[0].Rows[0]["requ_cotacao"]);
			
			//Carrega os dados do usuário requisitante.
			myRequ_cuse_fkey									= dsQry.Tables[0].Rows[0]["requ_cuse_fkey"].ToString();
			myUsuario_Requisitante							= null;
			
			//Monta a lista dos centro de custos / receitas
			Centro_Custo_Rateio								= new List<clsCentro_Custo_Receita_Rateio>();
			// Each split is built as a cost centre with only ID, name and classification filled
			// in. Carregar is not called on it.
			foreach (DataRow objLinha in dsQry.Tables[1].Rows)
			{
				clsCentro_Custo_Receita_Rateio objCentro_Custo_Receita_Rateio = new clsCentro_Custo_Receita_Rateio();
				objCentro_Custo_Receita_Rateio.Centro_Custo_Receita = new clsCentro_Custo_Receita(mySessao, myConexao)
				                                                      {
				                                                      	ID = objLinha["acco_pkey"].ToString(),
				                                                      	Nome = objLinha["acco_desc"].ToString(),
				                                                      	Classificacao = objLinha["acco_classificacao"].ToString(),
				                                                      	Tipo_Centro = clsCentro_Custo_Receita.eTipo_Centro.Centro_de_Custo
				                                                      };
				objCentro_Custo_Receita_Rateio.Percentual_Rateio = Convert.ToDouble(objLinha["rqacc_percent"]);
				Centro_Custo_Rateio.Add(objCentro_Custo_Receita_Rateio);
			}
		}

		/// <summary>
		/// Altera a situação da requisição de compra.
		/// </summary>
		/// <param name="situacao">Situação a ser atribuída á requisição de compra.</param>
		/// <param name="sObservacoes">Observações de alteração.</param>
		public void Alterar_Situacao(clsRequisicao_Compra_Situacao situacao, string sObservacoes)
		{
			// This does not change the Situacao property, so reload to see the new status. A null
			// situation is sent as NULL.
			if(ID == int.MinValue)
			{
				throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
			}
			
			EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_clsRequisicao_Compra_Alterar_Situacao");
			objSP.Adicionar_Parametro("@requ_id", SqlDbType.Int, ID, false);
			if (situacao != null) objSP.Adicionar_Parametro("@requ_rqstt_id", SqlDbType.Int, situacao.ID, false);
			else objSP.Adicionar_Parametro("@requ_rqstt_id", SqlDbType.Int, DBNull.Value, false);
			objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID, false);
			objSP.Adicionar_Parametro("@rqstl_observacoes", SqlDbType.VarChar, sObservacoes, false);
			myConexao.Executar_Stored_Procedure(objSP);
		}
		
		/// <summary>
		/// Supervisiona a requisição de compra para permitir a atualização no aplicativo.
		/// </summary>
		/// <param name="sObservacoes_Supervisao">Observações da supervisão.</param>
		public void Supervisionar(string sObservacoes_Supervisao)
		{
			if(ID == int.MinValue)
			{
				throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
			}
			
			// Requires a saved requisition. The memo is passed through as given.
			EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_clsRequisicao_Compra_Supervisionar");
			objSP.Adicionar_Parametro("@requ_id", SqlDbType.Int, ID, false);
			objSP.Adicionar_Parametro("@requ_supervisao_memo", SqlDbType.VarChar, sObservacoes_Supervisao, false);
			myConexao.Executar_Stored_Procedure(objSP);
		}
		
		/// <summary>
		/// Remove a supervisão da requisição de compra para impossibilitar a atualização no aplicativo.
		/// </summary>
		public void Remover_Supervisao()
		{
			if(ID == int.MinValue)
			{
				throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
			}
			
			EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_clsRequisicao_Compra_Remover_Supervisao");
			objSP.Adicionar_Parametro("@requ_id", SqlDbType.Int, ID, false);
			myConexao.Executar_Stored_Procedure(objSP);
		}
		
		/// <summary>
		/// Determina se o usuário informado pode supervisionar a requisição para alteração em aplicativos.
		/// </summary>
		/// <param name="objUsuario_Supervisor">Instância do usuário supervisor.</param>
		/// <returns>Indica se o usuário informado pode supervisionar a requisição para alteração em aplicativos.</returns>
		public bool Pode_Supervisionar(clsUsuario objUsuario_Supervisor)
		{
			// This checks whether the supervisor has at least one authorisation row for this
			// requisition's requester.
			if (ID == int.MinValue)
			{
				throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID (Requisição de Compra)"));
			}

			System.Text.StringBuilder sbQuery = new System.Text.StringBuilder();
			sbQuery.Append("SELECT COUNT(0) AS Total ");
			sbQuery.Append("FROM CALTARIX_User_Requisition_Auth_User ");
			sbQuery.Append("WHERE");
			sbQuery.Append("    curau_cuse_fkey = '" + _Escapar_Texto_Sql(objUsuario_Supervisor.ID) + "'");
			// The authorised user key is stored encrypted with the supervisor's key in upper case
			// as passphrase, and the comparison is made on the decrypted text.
			// Usuario_Requisitante must resolve to a user, or reading its ID throws
			// NullReferenceException.
			sbQuery.Append("    AND CAST(DECRYPTBYPASSPHRASE(UPPER(curau_cuse_fkey), curau_autoriza_cuse_fkey) AS VARCHAR(MAX)) = '" + _Escapar_Texto_Sql(Usuario_Requisitante.ID) + "'");
			
			// The COUNT is read as Int16, and any value above zero means authorised.
			return (Convert.ToInt16(myConexao.Pegar_Campo(sbQuery.ToString(), null)) > 0);
		}
		
		/// <summary>
		/// Duplica os apóstrofos do texto para uso seguro dentro de um literal SQL.
		/// </summary>
		private static string _Escapar_Texto_Sql(string sTexto)
		{
			// Doubles each apostrophe so the text stays inside its quoted literal, for example a'b
			// becomes a''b. A null input returns null, which concatenates as an empty string.
			return sTexto == null ? null : sTexto.Replace("'", "''");
		}
		
		/// <summary>
		/// Substitui o produto da requisição de compra pelo informado.
		/// </summary>
		/// <param name="objProduto">Nova instância do produto que irá substituir o original.</param>
		public void Substituir_Produto(clsProduto objProduto)
		{
			if (ID == int.MinValue)
			{
				throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID (Requisição de Compra)"));
			}
			
			EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_clsRequisicao_Compra_Substituir_Produto");
			objSP.Adicionar_Parametro("@requ_id", SqlDbType.Int, ID, false);
			// objProduto must not be null. The cached Produto and its key are not updated, so
			// reload to see the new product.
			objSP.Adicionar_Parametro("@requ_prod_fkey", SqlDbType.Char, objProduto.ID, false);
			myConexao.Executar_Stored_Procedure(objSP);
		}

		/// <summary>
		/// Pega a resposta de cotação do fornecedor ganhador da última cotação online enviada para o produto.
		/// Caso não exista cotação online ou nenhum fornecedor ganhador para o produto corrente, retorna nulo.
		/// </summary>
		/// <returns>Resposta da cotação online para o ganhador.</returns>
		public clsCotacao_Online_Itens_Resposta Pegar_Resposta_Fornecedor_Ganhador_Ultima_Cotacao_Online()
		{
			if (ID == int.MinValue)
			{
				throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
			}

			EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_clsRequisicao_Pegar_Resposta_Fornecedor_Ganhador_Ultima_Cotacao_Online");
			objSP.Adicionar_Parametro("@requ_id", SqlDbType.Int, ID, false);
			myConexao.Carregar_Stored_Procedure(objSP);
			// Only the first row is used. The returned object has only its ID set and is not
			// loaded.
			if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				clsCotacao_Online_Itens_Resposta objReturn = new clsCotacao_Online_Itens_Resposta(mySessao);
				objReturn.ID = objSP.Retorno_DataSet.Tables[0].Rows[0]["coirs_id"].ToString();
				return objReturn;
			}
			else return null;
		}


		/// <summary>
		/// Situações possíveis do pedido de compra.
		/// </summary>
		public enum eSituacao
		{
			/// <summary>
			/// These values are matched as integers against requ_stat when loading, so renumbering
			/// them changes how stored rows are read.
			/// </summary>
			Aguardando_Atendimento						= 1,
			Requisicao_Atendida							= 2,
			Requisicao_Rejeitada							= 3,
			Requisicao_Cancelada							= 4
		}
	}
}
