/*
 * Maps one row of Contrato_Vigencia_Consumo_item, a line belonging to a consumption record. Salvar
 * inserts or updates depending on whether ID is still Int32.MinValue, Carregar reads one row by ID
 * through _Carregar_Campos, and Excluir deletes it by ID. The parent consumption and the product
 * are held as raw keys and loaded lazily on first read, reusing the shared connection when it is
 * open and otherwise opening and closing a separate one. The product key is a string, so a blank
 * value stands for no product.
 */
using System;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System.Data;
using Microsoft.Data.SqlClient;


namespace BriveVan.Objetos
{
    /// <summary>
	/// Classe utilizada para manipulação de tabelas do tipo: Contrato_Vigencia_Consumo_item
	/// </summary>
    [CALTARIX_TabelaMetadado("Contrato_Vigencia_Consumo_item", "cvcsi_id")]
    public class clsContrato_Vigencia_Consumo_Item : ClasseBaseV2<clsContrato_Vigencia_Consumo_Item>
    {
        #region |========|PROPRIEDADES|========|

        /// <summary>
		/// A propriedade 'ID'.
		/// </summary>
		public int ID { set; get; } = Int32.MinValue;

		/// <summary>
		/// A propriedade 'Vigencia_Consumo_ID'.
		/// </summary>
		private int myCvcsi_cvcsm_id = Int32.MinValue;
		/// <summary>
		/// Int32.MinValue means no parent. The key is sent only on insert, so Salvar cannot move an
		/// item to another consumption.
		/// </summary>
		public int Vigencia_Consumo_ID { get { return myCvcsi_cvcsm_id; } }

		/// <summary>
		/// A propriedade 'Vigencia_Consumo'.
		/// </summary>
		private clsContrato_Vigencia_Consumo myVigencia_Consumo;
		public clsContrato_Vigencia_Consumo Vigencia_Consumo
		{
		    get
		    {
		        // Reading this loads the whole parent, and the parent's load in turn loads every
		        // one of its items and their products. That costs one query per sibling item as
		        // well.
		        if (myVigencia_Consumo == null && myCvcsi_cvcsm_id != Int32.MinValue)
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
		            myCvcsi_cvcsm_id = Int32.MinValue;
		    }
		}

		/// <summary>
		/// A propriedade 'Produto_ID'.
		/// </summary>
		private string myCvcsi_prod_fkey = String.Empty;
		public string Produto_ID { get { return myCvcsi_prod_fkey; } }

		/// <summary>
		/// A propriedade 'Produto'.
		/// </summary>
		private clsProduto myProduto;
		public clsProduto Produto
		{
		    get
		    {
		        // Blank keys count as no product. The product is looked up through its string Pkey
		        // rather than an integer ID.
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
		        // Copies the product's Pkey into the foreign key; null clears the key to an empty
		        // string.
		        myProduto = value;

		        if (value != null)
		            myCvcsi_prod_fkey = myProduto.Pkey;
		        else
		            myCvcsi_prod_fkey = String.Empty;
		    }
		}

		/// <summary>
		/// A propriedade 'Quantidade'.
		/// </summary>
		public decimal Quantidade { set; get; } = Decimal.MinValue;

		/// <summary>
		/// A propriedade 'Observacoes'.
		/// </summary>
		public string Observacoes { set; get; } = String.Empty;
		#endregion |====|FIM DAS PROPRIEDADES|====|

		#region |========|CONSTRUTORES|========|

		/// <summary>
        /// O construtor (Vazio) da classe.
        /// </summary>
        public clsContrato_Vigencia_Consumo_Item(clsSessao objSessao) : base(objSessao) { }

		/// <summary>
		/// O construtor (com conexão string estabelecida) da classe.
		/// </summary>
		public clsContrato_Vigencia_Consumo_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

		/// <summary>
		/// O construtor (com conexão previamente estabelecida) da classe.
		/// </summary>
		public clsContrato_Vigencia_Consumo_Item(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

		#endregion |====|FIM DOS CONSTRUTORES|====|

		#region |========|MÉTODOS PÚBLICOS|========|

		/// <summary>
        /// Salva as propriedades de uma classe na base de dados.
        /// </summary>
        public void Salvar()
		{
		    Stored_Procedure objSP;

		    // The insert path sends the parent key and receives the generated key, while the
		    // update path sends only the item ID. Both paths then add product, quantity and notes.
		    if (ID == int.MinValue)
		    {
		        objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Consumo_item_Inserir");
		        objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int); //ID GERADO
		        objSP.Adicionar_Parametro("@cvcsi_cvcsm_id", SqlDbType.Int, myCvcsi_cvcsm_id);
            }
		    else
		    {
                objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Consumo_Item_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@cvcsi_id", SqlDbType.Int, ID);
		    }

			// A blank product key is stored as a database null, following the same rule the
			// Produto getter uses.
			if (!myCvcsi_prod_fkey.IsNullOrWhiteSpace())
			{
				objSP.Adicionar_Parametro("cvcsi_prod_fkey", SqlDbType.Char, myCvcsi_prod_fkey);
			}
			else
			{
				objSP.Adicionar_Parametro("cvcsi_prod_fkey", SqlDbType.Char, DBNull.Value);
			}

			// Quantidade is sent as it stands, including its Decimal.MinValue default when it was
			// never set.
			objSP.Adicionar_Parametro("cvcsi_quantidade", SqlDbType.Decimal, Quantidade);
		    objSP.Adicionar_Parametro("cvcsi_observacoes", SqlDbType.VarChar, Observacoes);

		    try
			{
				myConexao.Executar_Stored_Procedure(objSP);
			}
			catch (Exception objErro)
			{
				throw Erros.Traduzir_Erro(objErro);
			}

			// Only an insert takes the returned key and marks the object as loaded, so a second
			// Salvar call updates instead of inserting again.
			if (ID == Int32.MinValue)
			{
                ID = Convert.ToInt32(objSP.Retorno_Valor);
                myCarregado = true;
			}
		}

		/// <summary>
        /// Carrega os dados da tabela 'Contrato_Vigencia_Consumo_Item' no registro da propriedade definida como múltipla chave.
        /// </summary>
        public bool Carregar()
		{
		    if (ID == Int32.MinValue)
		        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

		    Stored_Procedure objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Consumo_Item_Carregar_ID");
            // ID must be set before loading, otherwise a translated CampoNaoPreenchido_Exception
            // is thrown.
            objSP.Adicionar_Parametro("@cvcsi_id", SqlDbType.Char, ID);

		    try
			{
				myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.eRS_DataSet_Table_Multiple);
			}
			catch (Exception objErro)
			{
				throw Erros.Traduzir_Erro(objErro);
			}

		    // Returns false and leaves the fields untouched when no row matches.
		    if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
		        _Carregar_Campos(objSP.Retorno_DataSet);

		    bool bRetorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);

		    objSP.Retorno_DataSet.Dispose();
		    objSP = null;

		    return bRetorno;
		}

		/// <summary>
		/// Carrega os campos da classe de um dataset filtrado.
		/// </summary>
		private void _Carregar_Campos(DataSet dsQry)
		{
		    myCarregado = true;

		    ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvcsi_id"]);
			myCvcsi_cvcsm_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvcsi_cvcsm_id"]);
			myVigencia_Consumo = null;
			// A database null product key becomes an empty string through ToString, which the
			// Produto getter treats as no product.
			myCvcsi_prod_fkey = dsQry.Tables[0].Rows[0]["cvcsi_prod_fkey"].ToString();
			myProduto = null;
			// The quantity column must be non-null, because Convert.ToDecimal throws on DBNull.
			Quantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["cvcsi_quantidade"]);
			Observacoes = dsQry.Tables[0].Rows[0]["cvcsi_observacoes"].ToString();
		}

		/// <summary>
        /// Exclui os dados na tabela 'Contrato_Vigencia_Consumo_Item' do registro da propriedade definida como múltipla chave.
        /// </summary>
        public void Excluir()
		{
		    // Deletes only this row, without a transaction of its own; the parent record and its
		    // in-memory Itens list are untouched.
		    if (ID == Int32.MinValue)
		        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

		    Stored_Procedure objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Consumo_Item_Excluir");
		    objSP.Adicionar_Parametro("@cvcsi_id", SqlDbType.Int, ID);

		    try
		    {
		        myConexao.Executar_Stored_Procedure(objSP);
		    }
		    catch (Exception objErro)
		    {
		        throw Erros.Traduzir_Erro(objErro);
		    }
		}

        #endregion |====|FIM DOS MÉTODOS PÚBLICOS|====|
    }
}
