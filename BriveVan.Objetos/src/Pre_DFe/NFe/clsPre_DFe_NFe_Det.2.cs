/*
 * Maps an item row and its COFINS tax row to objects, reading and writing them only through stored
 * procedures on the connection and session that ClasseBase supplies. The item object loads by ID
 * into plain fields and foreign keys. Its parent, product, purchase-order item and movement type
 * are then loaded lazily from those keys on first read, and its purchase-order links are loaded
 * eagerly into a list. An item must be inserted, so that it has an ID, before the Associar methods
 * can write links against it. The COFINS object is keyed by its parent item's ID instead of an ID
 * of its own, so the parent must be set before it can be loaded or inserted.
 */
using System;
using System.Collections.Generic;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System.Data;


namespace BriveVan.Objetos.Pre_DFe.NFe
{
    /// ///////////////////////////////////////////////////////////////
    /// Class : clsPre_DFe_NFe_Det
    /// ///////////////////////////////////////////////////////////////
    /// Classe responsável pela manipulação do objeto Pre_DFe_NFe_Det.
    /// ///////////////////////////////////////////////////////////////
    public class clsPre_DFe_NFe_Det : ClasseBase
	{
        #region << Propriedades e Atributos >>

        /// <summary>
        /// Loads the parent lazily from the stored key on first read and caches it. If this
        /// object's connection is open, the parent shares it; otherwise the parent gets its own
        /// connection from the connection string, which is closed right after loading. A blank key
        /// returns null without touching the database.
        /// </summary>
        public clsPre_DFe_NFe Pre_DFe_NFe
		{
			 get
			 {

				// /////////////////////////////////////////////
				// Verifica se o objeto já foi carregado
				// caso não, carrega
				// /////////////////////////////////////////////
				if (myPre_DFe_NFe == null && !String.IsNullOrWhiteSpace(myPdnfe_det_pdnfe_id))
				{

					// Reusing an open connection keeps the load on the connection the caller is
					// already working with, instead of opening a second one.
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao);

						myPre_DFe_NFe.ID = myPdnfe_det_pdnfe_id;
						myPre_DFe_NFe.Carregar();
					}
					else
					{
						// /////////////////////////////////////////////
						// Instancia um novo objeto com a string de
						// conexão, carrega e fecha a conexão
						// /////////////////////////////////////////////
						myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao.String_Conexao);

						myPre_DFe_NFe.ID = myPdnfe_det_pdnfe_id;
						myPre_DFe_NFe.Carregar();

						// Only the connection created for this one load is closed; this object's
						// own connection is left as it was.
						myPre_DFe_NFe.Conexao.Fechar();
					}

				}

				// /////////////////////////////////////////////
				// Retorna objeto
				// /////////////////////////////////////////////
				return myPre_DFe_NFe;
			 }
             // Keeps the key and the cached object in step: assigning null blanks the key, so the
             // getter will not try to reload afterwards.
             set
             {
                myPre_DFe_NFe = value;

                if (value != null)
                    myPdnfe_det_pdnfe_id = myPre_DFe_NFe.ID;
                else
                    myPdnfe_det_pdnfe_id = String.Empty;
            }
		}

        /// <summary>
        /// Replaced as a whole, never appended to, by _Carregar_Pedidos and by
        /// Associar_Pedido_Compra_Item, so any reference held to an older list goes stale.
        /// </summary>
        public List<clsPre_DFe_NFe_Det_Pedido> Pre_DFe_NFe_Det_Pedidos {get; private set;} = new List<clsPre_DFe_NFe_Det_Pedido>();
		/// <summary>
		/// Holds the numeric database key as text and is passed as SqlDbType.Int, so it must parse
		/// as an integer; it stays empty until Carregar or Inserir fills it.
		/// </summary>
		public String ID {get; set;} = string.Empty;
		/// <summary>
		/// Foreign key of the parent; Inserir refuses to run while it is blank.
		/// </summary>
		private String myPdnfe_det_pdnfe_id = String.Empty;
		private clsPre_DFe_NFe myPre_DFe_NFe = null;

		/// <summary>
		/// Loaded through Convert.ToInt16, so a stored value must fit in the 16-bit range of -32768
		/// to 32767.
		/// </summary>
		public int nItem {get; set;} = 0;
		public string infAdProd {get; set;} = string.Empty;

		/// <summary>
		/// Same lazy pattern as the parent, keyed by Pkey; the setter is private, so
		/// Associar_Produto and _Carregar_Campos are the only ways the link changes.
		/// </summary>
		public clsProduto Produto
		{
			 get
			 {

				// /////////////////////////////////////////////
				// Verifica se o objeto já foi carregado
				// caso não, carrega
				// /////////////////////////////////////////////
				if (myProduto == null && !String.IsNullOrWhiteSpace(myPdnfe_det_prod_fkey))
				{

					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myProduto = new clsProduto(mySessao, myConexao);

						myProduto.Pkey = myPdnfe_det_prod_fkey;
						myProduto.Carregar();
					}
					else
					{
						// /////////////////////////////////////////////
						// Instancia um novo objeto com a string de
						// conexão, carrega e fecha a conexão
						// /////////////////////////////////////////////
						myProduto = new clsProduto(mySessao, myConexao.String_Conexao);

						myProduto.Pkey = myPdnfe_det_prod_fkey;
						myProduto.Carregar();

						myProduto.Conexao.Fechar();
					}

				}

				// /////////////////////////////////////////////
				// Retorna objeto
				// /////////////////////////////////////////////
				return myProduto;
			 }
             private set
             {
                myProduto = value;

                if (value != null)
                    myPdnfe_det_prod_fkey = myProduto.Pkey;
                else
                    myPdnfe_det_prod_fkey = String.Empty;
            }
		}
		private String myPdnfe_det_prod_fkey = String.Empty;
		private clsProduto myProduto = null;

		/// <summary>
		/// Single purchase-order link; when an item is split across several orders,
		/// Associar_Pedido_Compra_Item_Multiplo blanks it and Pre_DFe_NFe_Det_Pedidos is used
		/// instead.
		/// </summary>
		public clsPedido_Compra_Item Pedido_Compra_Item
		{
			 get
			 {

				// /////////////////////////////////////////////
				// Verifica se o objeto já foi carregado
				// caso não, carrega
				// /////////////////////////////////////////////
				if (myPedido_Compra_Item == null && !String.IsNullOrWhiteSpace(myPdnfe_det_buoi_fkey))
				{

					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myPedido_Compra_Item = new clsPedido_Compra_Item(mySessao, myConexao);

						myPedido_Compra_Item.Pkey = myPdnfe_det_buoi_fkey;
						myPedido_Compra_Item.Carregar();
					}
					else
					{
						// /////////////////////////////////////////////
						// Instancia um novo objeto com a string de
						// conexão, carrega e fecha a conexão
						// /////////////////////////////////////////////
						myPedido_Compra_Item = new clsPedido_Compra_Item(mySessao, myConexao.String_Conexao);

						myPedido_Compra_Item.Pkey = myPdnfe_det_buoi_fkey;
						myPedido_Compra_Item.Carregar();

						myPedido_Compra_Item.Conexao.Fechar();
					}

				}

				// /////////////////////////////////////////////
				// Retorna objeto
				// /////////////////////////////////////////////
				return myPedido_Compra_Item;
			 }
             private set
             {
                myPedido_Compra_Item = value;

                if (value != null)
                    myPdnfe_det_buoi_fkey = myPedido_Compra_Item.Pkey;
                else
                    myPdnfe_det_buoi_fkey = String.Empty;
            }
		}
		private String myPdnfe_det_buoi_fkey = String.Empty;
		private clsPedido_Compra_Item myPedido_Compra_Item = null;

		/// <summary>
		/// Same lazy pattern, keyed by the movement type's Pkey and changed only through
		/// Associar_Tipo_Movimento or a reload.
		/// </summary>
		public clsTipo_Movimento Tipo_Movimento
		{
			 get
			 {

				// /////////////////////////////////////////////
				// Verifica se o objeto já foi carregado
				// caso não, carrega
				// /////////////////////////////////////////////
				if (myTipo_Movimento == null && !String.IsNullOrWhiteSpace(myPdnfe_det_moty_fkey))
				{

					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao);

						myTipo_Movimento.Pkey = myPdnfe_det_moty_fkey;
						myTipo_Movimento.Carregar();
					}
					else
					{
						// /////////////////////////////////////////////
						// Instancia um novo objeto com a string de
						// conexão, carrega e fecha a conexão
						// /////////////////////////////////////////////
						myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao.String_Conexao);

						myTipo_Movimento.Pkey = myPdnfe_det_moty_fkey;
						myTipo_Movimento.Carregar();

						myTipo_Movimento.Conexao.Fechar();
					}

				}

				// /////////////////////////////////////////////
				// Retorna objeto
				// /////////////////////////////////////////////
				return myTipo_Movimento;
			 }
             private set
             {
                myTipo_Movimento = value;

                if (value != null)
                    myPdnfe_det_moty_fkey = myTipo_Movimento.Pkey;
                else
                    myPdnfe_det_moty_fkey = String.Empty;
            }
		}
		private String myPdnfe_det_moty_fkey = String.Empty;
		private clsTipo_Movimento myTipo_Movimento = null;
   #endregion

   #region << Construct >>
   /// <summary>
   /// The session-and-connection overload is what the lazy getters use to share an open connection;
   /// the string overload is used when it is closed.
   /// </summary>
   public clsPre_DFe_NFe_Det(clsSessao objSessao) : base(objSessao)
   {
   }

   public clsPre_DFe_NFe_Det(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
   {
   }

   public clsPre_DFe_NFe_Det(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
   {
   }
   #endregion

   #region << Métodos >>
   /// <summary>
   /// Carrega os dados do item a partir do ID
   /// </summary>
   /// <returns>Retorna se carregou ou não os dados</returns>
   public bool Carregar()
   {

		// A blank ID throws a translated CampoNaoPreenchido_Exception before any database call is
		// made.
		if (String.IsNullOrWhiteSpace(this.ID))
		{
			 throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
		}


		Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsPre_DFe_NFe_Det_Carregar_ID");

		objStored_Procedure.Adicionar_Parametro("@pdnfe_det_id", SqlDbType.Int, this.ID, false);

		try
		{
			// Any failure in the procedure call is rethrown through Erros.Traduzir_Erro, so
			// callers see the translated exception, not the raw one.
			myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.COM_DATASET);
		}
		catch (Exception ex)
		{
			 throw Erros.Traduzir_Erro(ex);
		}

		// With zero rows, every field keeps its previous value and the method returns false. With
		// one or more rows, only the first row is read.
		if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
		{
			 // /////////////////////////////////////////////
			 // Campos da tabela
			 // /////////////////////////////////////////////
			 _Carregar_Campos(objStored_Procedure.Retorno_DataSet);
		}
		bool bRetorno = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
		// The row count is taken before the DataSet is disposed, because the tables cannot be
		// relied on afterwards.
		objStored_Procedure.Retorno_DataSet.Dispose();

		return bRetorno;
   }

   /// <summary>
   /// Copies the first row into the fields and nulls each cached related object, so the lazy
   /// getters reload by the new keys instead of returning objects that belong to a previous load.
   /// It ends by loading the order links, which is a second procedure call on the same connection.
   /// </summary>
   private void _Carregar_Campos(DataSet dsQry)
   {

		myCarregado = true;

		// DBNull.ToString() yields an empty string, so a null foreign key column leaves a blank
		// key, and the matching getter returns null.
		this.ID = dsQry.Tables[0].Rows[0]["pdnfe_det_id"].ToString();
		this.myPdnfe_det_pdnfe_id = dsQry.Tables[0].Rows[0]["pdnfe_det_pdnfe_id"].ToString();
		this.myPre_DFe_NFe = null;
		this.nItem = Convert.ToInt16(dsQry.Tables[0].Rows[0]["pdnfe_det_nItem"]);
		this.infAdProd = dsQry.Tables[0].Rows[0]["pdnfe_det_infAdProd"].ToString();
		this.myPdnfe_det_prod_fkey = dsQry.Tables[0].Rows[0]["pdnfe_det_prod_fkey"].ToString();
		this.myProduto = null;
		this.myPdnfe_det_buoi_fkey = dsQry.Tables[0].Rows[0]["pdnfe_det_buoi_fkey"].ToString();
		this.myPedido_Compra_Item = null;
		this.myPdnfe_det_moty_fkey = dsQry.Tables[0].Rows[0]["pdnfe_det_moty_fkey"].ToString();
		this.myTipo_Movimento = null;

      // Must run after ID is set above, because the link procedure is filtered by this item's ID.
      _Carregar_Pedidos();
   }

   /// <summary>
   /// Rebuilds the link list from the database. Each row becomes a link object whose purchase-order
   /// item is loaded at once, along with that item's product and order, on this object's
   /// connection. Exceptions here are not passed through Erros.Traduzir_Erro.
   /// </summary>
   private void _Carregar_Pedidos()
   {
      this.Pre_DFe_NFe_Det_Pedidos = new List<clsPre_DFe_NFe_Det_Pedido>();

		Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsPre_DFe_NFe_Det_Carregar_Pedidos");

		objStored_Procedure.Adicionar_Parametro("@pdnfe_det_buoi_pdnfe_det_id", SqlDbType.Int, this.ID, false);
		myConexao.Carregar_Stored_Procedure(objStored_Procedure);
		foreach(DataRow row in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
		{
			 clsPre_DFe_NFe_Det_Pedido obj = new clsPre_DFe_NFe_Det_Pedido(mySessao, myConexao);

			 // Pointing each link back at this instance means reading the link's parent does not
			 // load a second copy of this item.
			 obj.Pre_DFe_NFe_Det = this;

			 // The link's purchase-order item is built from the row's key on the shared connection
			 // and loaded a few lines below.
			 obj.Pedido_Compra_Item = new clsPedido_Compra_Item(mySessao, myConexao){Pkey=row["pdnfe_det_buoi_buoi_fkey"].ToString()};

			 obj.Quantidade = Convert.ToDecimal(row["pdnfe_det_buoi_quantidade"]);

			 obj.Pedido_Compra_Item.Carregar();
			 // Discarding the results only forces the lazy getters to load now, while the links
			 // are being built, rather than on first later access.
			 _ = obj.Pedido_Compra_Item.Produto;
			 _ = obj.Pedido_Compra_Item.Pedido_Compra;
				
			 this.Pre_DFe_NFe_Det_Pedidos.Add(obj);
		}

    }

   private void Salvar()
	{

	}

   /// <summary>
   /// Responsável por inserir os dados da instância no Banco de dados
   /// </summary>
   public void Inserir()
   {

		// Only the parent key, nItem and infAdProd are written here. Product, purchase-order item
		// and movement type are attached afterwards through the Associar methods, which need the
		// ID this call produces.
		if (String.IsNullOrWhiteSpace(myPdnfe_det_pdnfe_id))
		{
			 throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pre_DFe_NFe"));
		}

		Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsPre_DFe_NFe_Det_Inserir");

		// The procedure's return value is the new row's key, which is copied into ID below; if
		// execution throws, ID is left unchanged.
		objStored_Procedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

		objStored_Procedure.Adicionar_Parametro("@pdnfe_det_pdnfe_id", SqlDbType.Int, myPdnfe_det_pdnfe_id, false);
		objStored_Procedure.Adicionar_Parametro("@pdnfe_det_nItem", SqlDbType.Int, nItem, false);
		objStored_Procedure.Adicionar_Parametro("@pdnfe_det_infAdProd", SqlDbType.VarChar, infAdProd, false);

		try
		{
			myConexao.Executar_Stored_Procedure(objStored_Procedure);
			this.ID = objStored_Procedure.Retorno_Valor.ToString();

			myCarregado = true;
		}
		catch(Exception erro)
		{
			throw Erros.Traduzir_Erro(erro);
		}
	}

   /// <summary>
   /// Responsável por excluir a instância do Banco de dados
   /// </summary>
   public void Excluir()
   {

		// A blank ID throws before any call. A successful delete leaves ID, the fields and the
		// cached objects in memory unchanged.
		if (String.IsNullOrWhiteSpace(this.ID))
		{
			 throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
		}

		Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsPre_DFe_NFe_Det_Excluir");
		objStored_Procedure.Adicionar_Parametro("@ID", SqlDbType.Int, this.ID, false);

		try
		{
			myConexao.Executar_Stored_Procedure(objStored_Procedure);
		}
		catch(Exception erro)
		{
			throw Erros.Traduzir_Erro(erro);
		}
	}

   /// <summary>
   /// Associar um determinado Pedido Compra Item à uma instância objPre_DFe_NFe_Det existente no Banco de dados
   /// </summary>
   /// <param name="objPedido_Compra_Item">Objeto que será associado</param>
	public void Associar_Pedido_Compra_Item(clsPedido_Compra_Item objPedido_Compra_Item)
	{
		// Writes the link first and updates the cached object only after the procedure succeeds.
		// Passing null sends DBNull, which clears the link. ID is not checked here, so the item
		// must already be inserted or loaded.
		Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsPre_DFe_NFe_Det_Associar_Pedido_Compra_Item");

		objStored_Procedure.Adicionar_Parametro("@pdnfe_det_id", SqlDbType.Int, ID, false);

		if (objPedido_Compra_Item != null)
			objStored_Procedure.Adicionar_Parametro("@pdnfe_det_buoi_fkey", SqlDbType.Char, objPedido_Compra_Item.Pkey, false);
		else
			objStored_Procedure.Adicionar_Parametro("@pdnfe_det_buoi_fkey", SqlDbType.Char, DBNull.Value, false);

		myConexao.Executar_Stored_Procedure(objStored_Procedure);

		// An unloaded argument is given this object's connection and loaded, so the caller's
		// object ends up sharing this connection.
		if(objPedido_Compra_Item != null && !objPedido_Compra_Item.Carregado)
		{
			objPedido_Compra_Item.Conexao = this.myConexao;
			objPedido_Compra_Item.Carregar();
		}
		this.Pedido_Compra_Item = objPedido_Compra_Item;

		// Single and multiple order links are alternatives: setting a single link empties the
		// in-memory list of split links.
		this.Pre_DFe_NFe_Det_Pedidos = new List<clsPre_DFe_NFe_Det_Pedido>();
	}

	/// <summary>
	/// Clears the single order link and the product (two procedure calls), inserts one link row per
	/// entry, then reloads the list from the database, so the list reflects stored rows, not the
	/// argument. For example, two entries with quantities 3 and 5 produce two inserts, and the
	/// reload returns the rows the procedure selects for this ID. A null list throws at the loop,
	/// after both clears have already been written.
	/// </summary>
	public void Associar_Pedido_Compra_Item_Multiplo(List<clsPedido_Compra_Item_Quantidade> Pedido_Compra_Itens)
	{
		this.Associar_Pedido_Compra_Item(null);
		this.Associar_Produto(null);

		foreach (clsPedido_Compra_Item_Quantidade obj in Pedido_Compra_Itens)
		{
			clsPre_DFe_NFe_Det_Pedido item = new clsPre_DFe_NFe_Det_Pedido(mySessao, myConexao);

			item.Pre_DFe_NFe_Det = this;
			item.Pedido_Compra_Item = obj.Pedido_Compra_Item;
			item.Quantidade = obj.Quantidade;

			// Each insert is a separate call, so a failure partway through leaves the earlier
			// links stored.
			item.Inserir();
		}

		this.Pedido_Compra_Item = null;

		_Carregar_Pedidos();
	}

   /// <summary>
   /// Associar um determinado Tipo Movimento à uma instância objPre_DFe_NFe_Det existente no Banco de dados
   /// </summary>
   /// <param name="objTipo_Movimento">Objeto que será associado</param>
	public void Associar_Tipo_Movimento(clsTipo_Movimento objTipo_Movimento)
	{
		// Follows the same write, load-if-needed, cache sequence as the purchase-order
		// association, but leaves the product and the order links alone.
		Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsPre_DFe_NFe_Det_Associar_Tipo_Movimento");

		objStored_Procedure.Adicionar_Parametro("@pdnfe_det_id", SqlDbType.Int, ID, false);

		if (objTipo_Movimento != null)
			objStored_Procedure.Adicionar_Parametro("@pdnfe_det_moty_fkey", SqlDbType.Char, objTipo_Movimento.Pkey, false);
		else
			objStored_Procedure.Adicionar_Parametro("@pdnfe_det_moty_fkey", SqlDbType.Char, DBNull.Value, false);

		myConexao.Executar_Stored_Procedure(objStored_Procedure);

		if(objTipo_Movimento != null && !objTipo_Movimento.Carregado)
		{
			objTipo_Movimento.Conexao = this.myConexao;
			objTipo_Movimento.Carregar();
		}
		this.Tipo_Movimento = objTipo_Movimento;
	}

   /// <summary>
   /// Associar um determinado Produto à uma instância objPre_DFe_NFe_Det existente no Banco de dados
   /// </summary>
   /// <param name="objProduto">Objeto que será associado</param>
	public void Associar_Produto(clsProduto objProduto)
	{
		// Follows the same write-then-cache sequence. Passing null clears the stored product,
		// which Associar_Pedido_Compra_Item_Multiplo relies on.
		Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsPre_DFe_NFe_Det_Associar_Produto");

		objStored_Procedure.Adicionar_Parametro("@pdnfe_det_id", SqlDbType.Int, ID, false);

		if (objProduto != null)
			objStored_Procedure.Adicionar_Parametro("@pdnfe_det_prod_fkey", SqlDbType.Char, objProduto.Pkey, false);
		else
			objStored_Procedure.Adicionar_Parametro("@pdnfe_det_prod_fkey", SqlDbType.Char, DBNull.Value, false);

		myConexao.Executar_Stored_Procedure(objStored_Procedure);

		if(objProduto != null && !objProduto.Carregado)
		{
			objProduto.Conexao = this.myConexao;
			objProduto.Carregar();
			// Touching the six related lookups loads them now, on the connection just assigned,
			// instead of on first use elsewhere.
			_ = objProduto?.Unidade_Medida;
			_ = objProduto?.CST_Origem;
			_ = objProduto?.CST_ICMS;
			_ = objProduto?.CST_IPI;
			_ = objProduto?.CST_PIS;
			_ = objProduto?.CST_COFINS;
		}
		this.Produto = objProduto;
	}
	#endregion
}

/// ///////////////////////////////////////////////////////////////
/// Class : clsPre_DFe_NFe_Det_COFINS
/// ///////////////////////////////////////////////////////////////
/// Classe responsável pela manipulação do objeto Pre_DFe_NFe_Det_COFINS.
/// ///////////////////////////////////////////////////////////////
public class clsPre_DFe_NFe_Det_COFINS
	: ClasseBase
{
   #region << Propriedades e Atributos >>

   /// <summary>
   /// Loads the owning item lazily with the same open-or-own-connection rule. Loading an item also
   /// runs its order-link query, so this first read can cost several procedure calls.
   /// </summary>
   public clsPre_DFe_NFe_Det Pre_DFe_NFe_Det
   {
		get
		{

         // /////////////////////////////////////////////
         // Verifica se o objeto já foi carregado
         // caso não, carrega
         // /////////////////////////////////////////////
         if (myPre_DFe_NFe_Det == null &&
         !String.IsNullOrWhiteSpace(myPdnfe_det_cofins_pdnfe_det_id))
         {

            if (myConexao.Estado_Conexao == ConnectionState.Open)
            {
               myPre_DFe_NFe_Det = new clsPre_DFe_NFe_Det(mySessao, myConexao);

                myPre_DFe_NFe_Det.ID = myPdnfe_det_cofins_pdnfe_det_id;
                myPre_DFe_NFe_Det.Carregar();
            }
            else
            {
               // /////////////////////////////////////////////
               // Instancia um novo objeto com a string de
               // conexão, carrega e fecha a conexão
               // /////////////////////////////////////////////
               myPre_DFe_NFe_Det = new clsPre_DFe_NFe_Det(mySessao, myConexao.String_Conexao);

                myPre_DFe_NFe_Det.ID = myPdnfe_det_cofins_pdnfe_det_id;
                myPre_DFe_NFe_Det.Carregar();

               myPre_DFe_NFe_Det.Conexao.Fechar();
            }

         }

         // /////////////////////////////////////////////
         // Retorna objeto
         // /////////////////////////////////////////////
         return myPre_DFe_NFe_Det;
      }
         set
         {
            myPre_DFe_NFe_Det = value;

            if (value != null)
                myPdnfe_det_cofins_pdnfe_det_id = myPre_DFe_NFe_Det.ID;
            else
                myPdnfe_det_cofins_pdnfe_det_id = String.Empty;
        }
    }
    /// <summary>
    /// Serves both as the link to the item and as the key that Carregar and Inserir use, so each
    /// item maps to one COFINS row here.
    /// </summary>
    private String myPdnfe_det_cofins_pdnfe_det_id = String.Empty;
    private clsPre_DFe_NFe_Det myPre_DFe_NFe_Det = null;
    public String CST{get;set;} = String.Empty;
    /// <summary>
    /// Hiding the backing fields from the debugger leaves only the public properties on display.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private decimal myvBC = 0;
    public decimal vBC{get=>myvBC;set=>myvBC=value;}
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private decimal mypCOFINS = 0;
    public decimal pCOFINS{get=>mypCOFINS;set=>mypCOFINS=value;}
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private decimal myvCOFINS = 0;
    public decimal vCOFINS{get=>myvCOFINS;set=>myvCOFINS=value;}
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private decimal myqBCProd = 0;
    public decimal qBCProd{get=>myqBCProd;set=>myqBCProd=value;}
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private decimal myvAliqProd = 0;
    public decimal vAliqProd{get=>myvAliqProd;set=>myvAliqProd=value;}
    #endregion

    #region << Construct >>
    public clsPre_DFe_NFe_Det_COFINS(clsSessao objSessao) : base(objSessao)
    {
    }

    public clsPre_DFe_NFe_Det_COFINS(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
    {
    }

    public clsPre_DFe_NFe_Det_COFINS(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
    {
    }
    #endregion

    #region << Métodos >>
    /// <summary>
    /// Looks the row up by the parent item's ID, not by an ID of its own, so Pre_DFe_NFe_Det must
    /// be assigned before calling. Returns false, with the values unchanged, when no row comes
    /// back.
    /// </summary>
    public bool Carregar()
    {

      // ////////////////////////////////////////
      // Valida campos obrigatorios
      // ////////////////////////////////////////
      if (String.IsNullOrWhiteSpace(myPdnfe_det_cofins_pdnfe_det_id))
      {
         throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pre_DFe_NFe_Det"));
      }

      // ////////////////////////////////////////
      // Inicia SP do banco
      // ////////////////////////////////////////
      Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsPre_DFe_NFe_Det_COFINS_Carregar_ID");

      // ////////////////////////////////////////
      // Adiciona parametros para a SP
      // ////////////////////////////////////////
      objStored_Procedure.Adicionar_Parametro("@pdnfe_det_cofins_pdnfe_det_id", SqlDbType.Int, myPdnfe_det_cofins_pdnfe_det_id, false);

      // ////////////////////////////////////
      // Carrega SP
      // ////////////////////////////////////
      try
      {
         myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.COM_DATASET);
      }
      catch (Exception ex)
		{
			 throw Erros.Traduzir_Erro(ex);
		}

      // ////////////////////////////////////
      // Carrega os campos
      // ////////////////////////////////////
      if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
      {
         // /////////////////////////////////////////////
         // Campos da tabela
         // /////////////////////////////////////////////
         _Carregar_Campos(objStored_Procedure.Retorno_DataSet);
      }

      // ////////////////////////////////////
      // Dispose no Dataset
      // ////////////////////////////////////
      bool bRetorno = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
		objStored_Procedure.Retorno_DataSet.Dispose();

      return bRetorno;
    }

   /// <summary>
   /// Reads only the first row and drops the cached parent, so the getter reloads it from the key.
   /// Convert.ToDecimal throws on a DBNull column, so every numeric column must be non-null.
   /// </summary>
   private void _Carregar_Campos(DataSet dsQry)
   {
        myCarregado = true;
        this.myPdnfe_det_cofins_pdnfe_det_id =dsQry.Tables[0].Rows[0]["pdnfe_det_cofins_pdnfe_det_id"].ToString();
        this.myPre_DFe_NFe_Det = null;
        this.CST =dsQry.Tables[0].Rows[0]["pdnfe_det_cofins_CST"].ToString();
        this.vBC = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_cofins_vBC"]);
        this.pCOFINS = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_cofins_pCOFINS"]);
        this.vCOFINS = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_cofins_vCOFINS"]);
        this.qBCProd = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_cofins_qBCProd"]);
        this.vAliqProd = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_cofins_vAliqProd"]);
   }

   private void Salvar()
	{

	}

   /// <summary>
   /// Responsável por inserir os dados da instância no Banco de dados
   /// </summary>
   public void Inserir()
   {
      // ////////////////////////////////////////
      // Valida campos obrigatorios
      // ////////////////////////////////////////
      if (String.IsNullOrWhiteSpace(myPdnfe_det_cofins_pdnfe_det_id))
      {
         // Sends every tax value in one call and reads no key back, because the row is identified
         // by its parent item's ID. A failure is rethrown translated and leaves myCarregado
         // unchanged.
         throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pre_DFe_NFe_Det"));
      }

      // ////////////////////////////////////////
      // Inicia SP do banco
      // ////////////////////////////////////////
      Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsPre_DFe_NFe_Det_COFINS_Inserir");

      // ////////////////////////////////////////
      // Adiciona parametros para a SP
      // ////////////////////////////////////////
      objStored_Procedure.Adicionar_Parametro("@pdnfe_det_cofins_pdnfe_det_id", SqlDbType.Int, myPdnfe_det_cofins_pdnfe_det_id, false);
      objStored_Procedure.Adicionar_Parametro("@pdnfe_det_cofins_CST", SqlDbType.VarChar, CST, false);
      objStored_Procedure.Adicionar_Parametro("@pdnfe_det_cofins_vBC", SqlDbType.Decimal, vBC, false);
      objStored_Procedure.Adicionar_Parametro("@pdnfe_det_cofins_pCOFINS", SqlDbType.Decimal, pCOFINS, false);
      objStored_Procedure.Adicionar_Parametro("@pdnfe_det_cofins_vCOFINS", SqlDbType.Decimal, vCOFINS, false);
      objStored_Procedure.Adicionar_Parametro("@pdnfe_det_cofins_qBCProd", SqlDbType.Decimal, qBCProd, false);
      objStored_Procedure.Adicionar_Parametro("@pdnfe_det_cofins_vAliqProd", SqlDbType.Decimal, vAliqProd, false);

      // ////////////////////////////////////////
      // Executa inclusão
      // ////////////////////////////////////////
      try
      {
         myConexao.Executar_Stored_Procedure(objStored_Procedure);
         // ////////////////////////////////////////
         // Marca objeto como carregado
         // ////////////////////////////////////////
         myCarregado = true;
      }
      catch(Exception erro)
      {
         throw Erros.Traduzir_Erro(erro);
      }
   }
   #endregion
}
}
