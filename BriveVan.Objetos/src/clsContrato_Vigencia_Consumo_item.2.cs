namespace BriveVan.Objetos
{
	#region using

	using System;
	using System.Data;
	using CALTARIX;
	using CALTARIX.Exceptions;
	using CALTARIX.Extensions;

	#endregion

	/// <summary>
	///     Classe itens que definem o consumo de produtos dentro de uma vigencia.
	/// </summary>
	[CALTARIX_TabelaMetadado("Contrato_Vigencia_Consumo_item", "cvcsi_id")]
	public class clsContrato_Vigencia_Consumo_Item : ClasseBaseV2<clsContrato_Vigencia_Consumo_Item>
	{
		#region propriedades

		/// <summary>
		///     Campo identificador desta classe (Primary Key)
		/// </summary>
		public int ID { get; set; } = int.MinValue;

		/// <summary>
		///     Chave estrangeira para clsContrato_Vigencia_Consumo
		/// </summary>
		private int myCvcsi_cvcsm_id = int.MinValue;

		public int Vigencia_Consumo_ID { get => myCvcsi_cvcsm_id; }

		/// <summary>
		///     Armazenar o objeto completo relacionado a propriedade Cvcsi_cvcsm_id
		/// </summary>
		private clsContrato_Vigencia_Consumo myVigencia_Consumo = null;

		public clsContrato_Vigencia_Consumo Vigencia_Consumo
		{
			get
			{
				// Loads the parent consumption record on first access when the key is set. Loading
				// that record also loads all of its items, this one included.
				if (myVigencia_Consumo == null && myCvcsi_cvcsm_id != int.MinValue)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myVigencia_Consumo = new clsContrato_Vigencia_Consumo(mySessao, myConexao);
						myVigencia_Consumo.ID = myCvcsi_cvcsm_id;
						myVigencia_Consumo.Carregar();
					}
					else
					{
						myVigencia_Consumo = new clsContrato_Vigencia_Consumo(mySessao, myConexao.String_Conexao);
						myVigencia_Consumo.ID = myCvcsi_cvcsm_id;
						myVigencia_Consumo.Carregar();
						myVigencia_Consumo.Conexao.Fechar();
					}
				}

				return myVigencia_Consumo;
			}

			set
			{
				myVigencia_Consumo = value;
				if (value != null)
					myCvcsi_cvcsm_id = myVigencia_Consumo.ID;
				else
					myCvcsi_cvcsm_id = int.MinValue;
			}
		}

		/// <summary>
		///     Chave estrangeira para clsProduto
		/// </summary>
		private string myCvcsi_prod_fkey = string.Empty;

		public string Produto_ID { get => myCvcsi_prod_fkey; }

		/// <summary>
		///     Armazenar o objeto completo relacionado a propriedade Cvcsi_prod_fkey
		/// </summary>
		private clsProduto myProduto = null;

		public clsProduto Produto
		{
			get
			{
				// A product key that is null, empty or only whitespace counts as not set, so no
				// load is attempted.
				if (myProduto == null && !myCvcsi_prod_fkey.IsNullOrWhiteSpace())
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myProduto = new clsProduto(mySessao, myConexao);
						myProduto.Pkey = myCvcsi_prod_fkey;
						myProduto.Carregar();
					}
					else
					{
						myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
						myProduto.Pkey = myCvcsi_prod_fkey;
						myProduto.Carregar();
						myProduto.Conexao.Fechar();
					}
				}

				return myProduto;
			}

			set
			{
				myProduto = value;
				if (value != null)
					myCvcsi_prod_fkey = myProduto.Pkey;
				else
					myCvcsi_prod_fkey = string.Empty;
			}
		}

		/// <summary>
		///     Quantidade consumida pelo cliente.
		/// </summary>
		public decimal Quantidade { get; set; } = decimal.MinValue;

		/// <summary>
		///     Existe algo a informar sobre este consumo?
		/// </summary>
		public string Observacoes { get; set; } = string.Empty;

		#endregion propriedades

		#region CRUD

		/// <summary>
		///     Construtor de classe para utilizar com Sessao de Usuario.
		/// </summary>
		/// <param name="objSessao">Sessão do Usuario.</param>
		public clsContrato_Vigencia_Consumo_Item(clsSessao objSessao) : base(objSessao) { }

		/// <summary>
		///     Construtor de classe para utilizar com String de Conexao.
		/// </summary>
		/// <param name="objSessao">Sessão do Usuario.</param>
		/// <param name="sString_Conexao">String de conexão já criado.</param>
		public clsContrato_Vigencia_Consumo_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

		/// <summary>
		///     Construtor de classe para conexão Aberta.
		/// </summary>
		/// <param name="objSessao">Sessão do Usuario.</param>
		/// <param name="objConexao">Conexão Aberta para ser utilizada.</param>
		public clsContrato_Vigencia_Consumo_Item(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

		/// <summary>
		///     Salvar dados da classe do item de consumo.
		/// </summary>
		public void Salvar()
		{
			Stored_Procedure sp;
			// int.MinValue on ID selects the insert procedure. The parent consumption key is sent
			// only on insert, so the item cannot be moved to another record by saving it again.
			if (ID == int.MinValue)
			{
				sp = new Stored_Procedure("sp_clsContrato_Vigencia_Consumo_item_Inserir");
				sp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
				sp.Adicionar_Parametro("@cvcsi_cvcsm_id", SqlDbType.Int, myCvcsi_cvcsm_id);
			}
			else
			{
				sp = new Stored_Procedure("sp_clsContrato_Vigencia_Consumo_Item_Salvar_Atualizar");
				sp.Adicionar_Parametro("@cvcsi_id", SqlDbType.Int, ID);
			}

			// A blank product key is stored as NULL instead of as an empty or space-filled value.
			if (!myCvcsi_prod_fkey.IsNullOrWhiteSpace())
				sp.Adicionar_Parametro("cvcsi_prod_fkey", SqlDbType.Char, myCvcsi_prod_fkey);
			else
				sp.Adicionar_Parametro("cvcsi_prod_fkey", SqlDbType.Char, DBNull.Value);
			// Quantidade starts at decimal.MinValue as its "not set" marker. It is sent as is, so
			// set it before saving.
			sp.Adicionar_Parametro("cvcsi_quantidade", SqlDbType.Decimal, Quantidade);
			sp.Adicionar_Parametro("cvcsi_observacoes", SqlDbType.VarChar, Observacoes);

			try { myConexao.Executar_Stored_Procedure(sp); }
			catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }

			// The key returned by the insert becomes the ID, so the next Salvar call updates this
			// row.
			if (ID == int.MinValue)
			{
				ID = Convert.ToInt32(sp.Retorno_Valor);
				myCarregado = true;
			}
		}

		/// <summary>
		///     Carrega os dados da classe, retorna true quando carregado com sucesso.
		/// </summary>
		/// <returns>Retorna true quando carregado com sucesso, false quando não encontrado dados.</returns>
		public bool Carregar()
		{
			// Throws when no ID is set. When no row matches, it returns false and leaves the
			// fields unchanged.
			if (ID == int.MinValue)
			{ throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }

			Stored_Procedure sp = new Stored_Procedure("sp_clsContrato_Vigencia_Consumo_Item_Carregar_ID");
			sp.Adicionar_Parametro("@cvcsi_id", SqlDbType.Char, ID);

			try { myConexao.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
			catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }

			if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar_Campos(sp.Retorno_DataSet);
			}

			bool ret = sp.Retorno_DataSet.Tables[0].Rows.Count > 0;
			sp.Retorno_DataSet.Dispose();
			sp = null;

			return ret;
		}

		/// <summary>
		///     Carregar o DataSet em campos.
		/// </summary>
		private void _Carregar_Campos(DataSet dsQry)
		{
			myCarregado = true;

			ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvcsi_id"]);
			myCvcsi_cvcsm_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvcsi_cvcsm_id"]);
			// The cached parent and product are cleared so the lazy getters reload data that
			// matches the keys just read.
			myVigencia_Consumo = null;
			myCvcsi_prod_fkey = dsQry.Tables[0].Rows[0]["cvcsi_prod_fkey"].ToString();
			myProduto = null;
			Quantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["cvcsi_quantidade"]);
			Observacoes = dsQry.Tables[0].Rows[0]["cvcsi_observacoes"].ToString();
		}

		/// <summary>
		///     Excluir o registro ATUAL.
		/// </summary>
		public void Excluir()
		{
			// Deletes only this item. Deleting the parent consumption record removes all of its
			// items in its own transaction.
			if (ID == int.MinValue)
			{ throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }

			Stored_Procedure sp = new Stored_Procedure("sp_clsContrato_Vigencia_Consumo_Item_Excluir");
			sp.Adicionar_Parametro("@cvcsi_id", SqlDbType.Int, ID);

			try { myConexao.Executar_Stored_Procedure(sp); }
			catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
		}

		#endregion CRUD
	}
}
