/*
 * Persists one item line, made up of a product key, a quantity and a value, through stored
 * procedures, in the same pattern as clsDevolucao. A blank ID means insert and the generated key
 * is written back, and a load by ID copies the first row into the fields. The Produto property
 * lazily loads the product from the stored key. The class can also list every item row or the rows
 * for one product, returning DataSets the caller owns.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using BriveVan.Negocios;

namespace BriveVan._Especifico.IXTEREL.Devolucao
{
	public class clsDevolucao_Item_Devolvidos : ClasseBase
	{
		#region ESTRUTURA PRIVADA

		/// <summary>
		/// Blank means the row is not yet inserted, and Salvar tests this to pick insert or update.
		/// </summary>
		private string myID = string.Empty;
		private string myProd_Fkey = string.Empty;
		/// <summary>
		/// Both decimals start at zero and are sent on every save, whether insert or update.
		/// </summary>
		private decimal myQuantidade;
		private decimal myValor_Devolvido;
		private clsProduto	myProduto;

		#endregion

		#region ESTRUTURA PÚBLICA

		public clsProduto Produto
		{
			get 
			{
				// Loads once per object. With an open parent connection the product shares it;
				// otherwise the product is built from the connection string and its connection is
				// closed after the load.
				if( myProduto == null && myProd_Fkey != string.Empty ) 
				{
					if( myConexao.Estado_Conexao == ConnectionState.Open ) 
					{
						myProduto		= new clsProduto( mySessao, myConexao );
						myProduto.Pkey	= myProd_Fkey;
						
						myProduto.Carregar();
					}
					else 
					{
						myProduto			= new clsProduto( mySessao, myConexao.String_Conexao );
						myProduto.Pkey		= myProd_Fkey;
						
						myProduto.Carregar();
						myProduto.Conexao.Fechar();
					}
				}
				return myProduto;
			}
			set 
			{
				// Assigning an object keeps Prod_Fkey in step with it, and assigning null sets the
				// key to null.
				myProduto		= value;							//Atribui o valor repassado

				if( myProduto != null )							//Caso seja <> de nulo
					myProd_Fkey	= myProduto.Pkey;
				else											//Caso seja nulo
					myProd_Fkey	= null;
			}
		}

		public string	ID
		{
			get
			{
				return myID;
			}
			set 
			{
				myID = value;
			}
		}

		public string Prod_Fkey
		{
			get {	return myProd_Fkey;		}
			set {	myProd_Fkey		= value;	}
		}

		public decimal Quantidade
		{
			get {	return myQuantidade;	}
			set {	myQuantidade	= value;	}
		}

		public decimal Valor_Devolvido
		{
			get {	return myValor_Devolvido;	}
			set {	myValor_Devolvido = value;	}
		}

		#endregion

		#region CONSTRUTOR

		public clsDevolucao_Item_Devolvidos( clsSessao objSessao ) : base( objSessao ) {}
		public clsDevolucao_Item_Devolvidos( clsSessao objSessao, string sString_Conexao ) : base( objSessao, sString_Conexao ) {}
		public clsDevolucao_Item_Devolvidos( clsSessao objSessao, ConexaoSqlClient objConexao ) : base( objSessao, objConexao ) {}

		#endregion

		#region MÉTODOS PUBLICOS CRUD

		/// <summary>
		/// Refuses to save without a product key, even for an update where the key is not sent. The
		/// product is fixed at insert, and an update changes only quantity and value.
		/// </summary>
		public void Salvar()
		{
			Stored_Procedure objProcedure;

			//COMPLEMENTO - Verifica campos obrigatorios não preenchidas

			if( string.IsNullOrWhiteSpace( myProd_Fkey ) )
				throw Erros.Traduzir_Erro( new CampoNaoPreenchido_Exception( "NÃO É POSSIVEL SALVAR - PRODUTO" ) );

			if( string.IsNullOrWhiteSpace( myID ) ) 
			{ 
				objProcedure = new Stored_Procedure( "sp_IXTEREL_clsDevolucao_Item_Devolvidos_Salvar_Inserir" );

				// The generated key comes back through this return parameter and becomes ID after
				// execution, so ID "" becomes "7" when the procedure returns 7.
				objProcedure.Adicionar_Parametro_Retorno( "@chave", SqlDbType.Int );

				objProcedure.Adicionar_Parametro( "@deid_prod_fkey", SqlDbType.Char, myProd_Fkey );
			}
			else 
			{ 
				objProcedure = new Stored_Procedure( "sp_IXTEREL_clsDevolucao_Item_Devolvidos_Salvar_Atualizar" );

				objProcedure.Adicionar_Parametro( "@deid_id", SqlDbType.Int, myID );
			}

			objProcedure.Adicionar_Parametro( "@deid_quantidade", SqlDbType.Decimal, myQuantidade );
			objProcedure.Adicionar_Parametro( "@deid_valor_devolvido", SqlDbType.Decimal, myValor_Devolvido );

			//Salva registro
			try 
			{	
				myConexao.Executar_Stored_Procedure( objProcedure ); 
			}
			catch( Exception err ) 
			{ 
				// A failed save is rethrown translated, and ID stays blank because the write-back
				// below is never reached.
				throw Erros.Traduzir_Erro( err );
			}

			// Se é uma inserção, carrega o ID gerado
			if( string.IsNullOrWhiteSpace( myID ) ) 
			{
				myID = objProcedure.Retorno_Valor.ToString();
				myCarregado = true; 
			}	
		}

		/// <summary>
		/// Throws first on a blank ID. It returns true and fills the fields when a row exists, or
		/// false with the fields untouched.
		/// </summary>
		public bool Carregar()
		{
			if( myID.Trim() == string.Empty )
				throw Erros.Traduzir_Erro( new CampoNaoPreenchido_Exception("ID") );

			Stored_Procedure objProcedure = new Stored_Procedure( "sp_IXTEREL_clsDevolucao_Item_Devolvidos_Carregar_ID" );

			objProcedure.Adicionar_Parametro( "@ID", SqlDbType.Int, myID );

			try 
			{ 
				myConexao.Carregar_Stored_Procedure( objProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet );
			}
			catch( Exception err ) 
			{
				throw Erros.Traduzir_Erro( err );
			}

			if( objProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0 ) 
			{	// caso tenha encontrado, carrega
				_Carregar_Campos( objProcedure.Retorno_DataSet );
			}

			bool bResultado = objProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
			objProcedure.Retorno_DataSet.Dispose();
			objProcedure = null;

			return bResultado;
		}

		/// <summary>
		/// Takes no filter. The DataSet is handed back undisposed for the caller, and errors are
		/// not passed through Erros.
		/// </summary>
		public DataSet Carregar_Todos()
		{
			Stored_Procedure objProcedure;
			objProcedure	= new Stored_Procedure( "sp_IXTEREL_clsDevolucao_Item_Devolvidos_Carregar" );

			myConexao.Carregar_Stored_Procedure( objProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet );

			return objProcedure.Retorno_DataSet;
		}

		/// <summary>
		/// Throws on a blank product key, then returns undisposed the rows the procedure matches to
		/// that key.
		/// </summary>
		public DataSet Carregar_Por_Produto( string sProd_Fkey )
		{
			if( sProd_Fkey.Trim() == string.Empty )
				throw Erros.Traduzir_Erro( new CampoNaoPreenchido_Exception("Chave do Produto") );

			Stored_Procedure objProcedure;
			objProcedure	= new Stored_Procedure( "sp_IXTEREL_clsDevolucao_Item_Devolvidos_Carregar_Por_Produto" );
			objProcedure.Adicionar_Parametro( "@deid_prod_fkey", SqlDbType.Char, sProd_Fkey );
			myConexao.Carregar_Stored_Procedure( objProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet );

			return objProcedure.Retorno_DataSet;
		}

		/// <summary>
		/// Throws first on a blank ID. Otherwise it returns true once the delete runs without an
		/// exception, and the fields keep their values.
		/// </summary>
		public bool Excluir()
		{
			if( myID.Trim() == string.Empty )
				throw Erros.Traduzir_Erro( new CampoNaoPreenchido_Exception( "ID" ) );

			Stored_Procedure objProcedure = new Stored_Procedure( "sp_IXTEREL_clsDevolucao_Item_Devolvidos_Excluir" );

			objProcedure.Adicionar_Parametro( "@deid_id", SqlDbType.Int		, myID );

			myConexao.Executar_Stored_Procedure( objProcedure );
				
			return true;
		}

		#endregion

		#region MÉTODOS PRIVADOS

		/// <summary>
		/// Carrega os campos a partir do DataSet resultante da consulta
		/// </summary>
		/// <param name="dsQry"></param>
		private void _Carregar_Campos( DataSet dsQry )
		{
			// Reads only the first row. A NULL product key becomes an empty string, which Produto
			// treats as no product.
			myCarregado = true;

			myID = dsQry.Tables[0].Rows[0]["deid_id"].ToString();
			myProd_Fkey = dsQry.Tables[0].Rows[0]["deid_prod_fkey"].ToString();

			// Decimals are converted only when the column text is non-empty. A NULL keeps the
			// previous value, which is zero on a fresh object.
			if( ! string.IsNullOrEmpty( dsQry.Tables[0].Rows[0]["deid_quantidade"].ToString() ) )
				myQuantidade = Convert.ToDecimal( dsQry.Tables[0].Rows[0]["deid_quantidade"] );

			if( ! string.IsNullOrEmpty( dsQry.Tables[0].Rows[0]["deid_valor_devolvido"].ToString() ) )
				myValor_Devolvido = Convert.ToDecimal( dsQry.Tables[0].Rows[0]["deid_valor_devolvido"] );
		}

		#endregion

	}
}
