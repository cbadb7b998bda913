/*
 * Maps one item of a closing to the Contrato_Vigencia_Fechamento_Item table: a product, a quantity
 * and an initial and final unit price. The parent closing and the product are held as keys and
 * loaded lazily on first read, reusing myConexao when it is open. Rows are added only through
 * Inserir, which needs the parent key set; Carregar and Excluir need ID.
 */
#pragma warning disable CS1591
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
	[CALTARIX_TabelaMetadado("Contrato_Vigencia_Fechamento_Item","cvfit_id", false)]
	public partial class clsContrato_Vigencia_Fechamento_Item : ClasseBaseV2<clsContrato_Vigencia_Fechamento_Item>
	{   	
		//Chave Primária
		public int ID { get; set; } = int.MinValue;
		/// <summary>
		/// Parent closing key; int.MinValue means no parent and makes Inserir throw. The Fechamento
		/// setter copies the parent's ID, so an unsaved parent still leaves int.MinValue here and
		/// Inserir still throws.
		/// </summary>
		private int myCvfit_cvfch_id = int.MinValue;
		private clsContrato_Vigencia_Fechamento myFechamento;
		private string myCvfit_prod_fkey = string.Empty;
		private clsProduto myProduto;
		/// <summary>
		/// decimal.MinValue marks a value never set; Inserir sends whatever value is here.
		/// </summary>
		public decimal Quantidade { get; set; } = decimal.MinValue;
		public decimal Unitario_Inicial { get; set; } = decimal.MinValue;
		public decimal Unitario_Final { get; set; } = decimal.MinValue;
		public string Observacoes { get; set; } = string.Empty;

		/// <summary>
		/// Propriedade somente leitura do campo da tabela
		/// </summary>
		public int Fechamento_ID
		{
			get
			{
				return myCvfit_cvfch_id;
			}

		}

		public clsContrato_Vigencia_Fechamento Fechamento
		{
			get
			{
				// Loading the parent runs its Carregar, which also loads all of its items, each
				// with its own query.
				if (myFechamento == null && myCvfit_cvfch_id != int.MinValue)
				{
					// An open connection is shared and left open; otherwise a connection is made
					// from the connection string and closed after the load.
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myFechamento = new clsContrato_Vigencia_Fechamento(mySessao, myConexao);
						myFechamento.ID = myCvfit_cvfch_id;
						myFechamento.Carregar();
					}
					else
					{
						myFechamento = new clsContrato_Vigencia_Fechamento(mySessao, myConexao.String_Conexao);
						myFechamento.ID = myCvfit_cvfch_id;
						myFechamento.Carregar();
						myFechamento.Conexao.Fechar();
					}
				}

				return myFechamento;
			}
			set
			{
				myFechamento = value;
				if (value != null) myCvfit_cvfch_id = myFechamento.ID; else myCvfit_cvfch_id = int.MinValue;
			}
		}

		public string Produto_ID
		{
			get
			{
				return myCvfit_prod_fkey;
			}

		}

		public clsProduto Produto
		{
			get
			{
				// An empty or whitespace product key means no product, and the getter returns
				// null.
				if (myProduto == null && !myCvfit_prod_fkey.IsNullOrWhiteSpace())
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myProduto = new clsProduto(mySessao, myConexao);
						myProduto.Pkey = myCvfit_prod_fkey;
						myProduto.Carregar();
					}
					else
					{
						myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
						myProduto.Pkey = myCvfit_prod_fkey;
						myProduto.Carregar();
						myProduto.Conexao.Fechar();
					}
				}

				return myProduto;
			}
			set
			{
				myProduto = value;
				if (value != null) myCvfit_prod_fkey = myProduto.Pkey; else myCvfit_prod_fkey = string.Empty;
			}
		}

	    public clsContrato_Vigencia_Fechamento_Item(clsSessao objSessao) : base(objSessao){}
	    public clsContrato_Vigencia_Fechamento_Item(clsSessao objSessao,string sString_Conexao) : base(objSessao, sString_Conexao){}
	    public clsContrato_Vigencia_Fechamento_Item(clsSessao objSessao,ConexaoSqlClient objConexao) : base(objSessao, objConexao){}


	    private void Salvar()
	    {
		}

		public void Inserir()
		{
			// Checks the parent key, not ID, so calling Inserir twice inserts two rows and the
			// second return value overwrites ID.
			if (myCvfit_cvfch_id == int.MinValue)
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Fechamento"));
			}

			Stored_Procedure objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Fechamento_Item_Inserir");
			objSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
			objSP.Adicionar_Parametro("@cvfit_cvfch_id", System.Data.SqlDbType.Int, myCvfit_cvfch_id);
			// Sent as Char, and as string.Empty when no product was set.
			objSP.Adicionar_Parametro("@cvfit_prod_fkey", System.Data.SqlDbType.Char, myCvfit_prod_fkey);
			objSP.Adicionar_Parametro("@cvfit_quantidade", System.Data.SqlDbType.Decimal, Quantidade);
			objSP.Adicionar_Parametro("@cvfit_unitario_inicial", System.Data.SqlDbType.Money, Unitario_Inicial);
			objSP.Adicionar_Parametro("@cvfit_unitario_final", System.Data.SqlDbType.Money, Unitario_Final);
			objSP.Adicionar_Parametro("@cvfit_observacoes", System.Data.SqlDbType.VarChar, Observacoes);

			try
			{
				myConexao.Executar_Stored_Procedure(objSP);
				// Reading the new key inside the try means a conversion failure is also passed
				// through Erros.Traduzir_Erro.
				ID = Convert.ToInt32(objSP.Retorno_Valor);
				myCarregado = true;
			}
			catch(Exception eGeneric)
			{
				throw Erros.Traduzir_Erro(eGeneric);
			}
		}

		/// <summary>
		/// Carrega uma Fechamento_Item para o objeto baseado no campo cvfit_id.
		/// </summary>
		public bool Carregar()
		{
			if (ID == int.MinValue)
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			Stored_Procedure objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Fechamento_Item_Carregar_ID");
			objSP.Adicionar_Parametro("@cvfit_id", System.Data.SqlDbType.Char, ID);

			try
			{
				myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.RETORNA_DATASET);
			}
			catch (Exception eGeneric)
			{
				throw Erros.Traduzir_Erro(eGeneric);
			}

			// With no row the fields keep their current values and the method returns false.
			if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar_Campos(objSP.Retorno_DataSet);
			}

			bool bReturn = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

			objSP.Retorno_DataSet.Dispose();
			objSP = null;

			return bReturn;
		}

		private void _Carregar_Campos(DataSet dsQry)
		{
			myCarregado = true;
			ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvfit_id"]);
			myCvfit_cvfch_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvfit_cvfch_id"]);
			// Each cache is cleared along with its key, so Fechamento and Produto reload for the
			// loaded row.
			myFechamento = null;
			myCvfit_prod_fkey = dsQry.Tables[0].Rows[0]["cvfit_prod_fkey"].ToString();
			myProduto = null;
			Quantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["cvfit_quantidade"]);
			Unitario_Inicial = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["cvfit_unitario_inicial"]);
			Unitario_Final = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["cvfit_unitario_final"]);
			Observacoes = dsQry.Tables[0].Rows[0]["cvfit_observacoes"].ToString();
		}

		/// <summary>
		/// Deletes this item only; a parent's Itens list already in memory is left as it is.
		/// </summary>
		public void Excluir()
		{
			if (ID == int.MinValue)
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			Stored_Procedure objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Fechamento_Item_Excluir");
			objSP.Adicionar_Parametro("@cvfit_id", System.Data.SqlDbType.Int, ID);

			try
			{
				myConexao.Executar_Stored_Procedure(objSP);
			}
			catch (Exception eGeneric)
			{
				throw Erros.Traduzir_Erro(eGeneric);
			}
		}
	}
}
#pragma warning restore CS1591
