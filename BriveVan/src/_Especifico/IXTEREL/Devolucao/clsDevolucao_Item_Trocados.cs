/*
 * Persists one exchanged-item line (product key, quantity and value) through stored procedures,
 * mirroring clsDevolucao_Item_Devolvidos but with its own procedures and deit_ columns. A blank ID
 * inserts and writes back the generated key, while any other ID updates only quantity and value.
 * Loading by ID copies the first row into the fields, and Produto lazily loads the product from
 * the stored key. The list methods return DataSets that the caller must dispose.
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
	public class clsDevolucao_Item_Trocados : ClasseBase
	{
		#region ESTRUTURA PRIVADA

		/// <summary>
		/// Empty until the row is inserted or loaded, and Salvar branches on whether it is blank.
		/// </summary>
		private string myID = string.Empty;
		private string myProd_Fkey = string.Empty;
		private decimal myQuantidade;
		/// <summary>
		/// Keeps the same name as in the returned-item class and maps to the deit_valor_devolvido
		/// column.
		/// </summary>
		private decimal myValor_Devolvido;
		private clsProduto	myProduto;

		#endregion

		#region ESTRUTURA PÚBLICA

		public clsProduto Produto
		{
			get 
			{
				// Loads only when nothing is cached and a key exists. The product either reuses
				// the parent's open connection or gets its own from the connection string, which
				// is closed right after loading.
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
				// Keeps Prod_Fkey matching the assigned product; null sets the key to null.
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

		public clsDevolucao_Item_Trocados( clsSessao objSessao ) : base( objSessao ) {}
		public clsDevolucao_Item_Trocados( clsSessao objSessao, string sString_Conexao ) : base( objSessao, sString_Conexao ) {}
		public clsDevolucao_Item_Trocados( clsSessao objSessao, ConexaoSqlClient objConexao ) : base( objSessao, objConexao ) {}

		#endregion

		#region MÉTODOS PUBLICOS CRUD

		/// <summary>
		/// A product key is required before either branch runs. Insert sends the product key once,
		/// while update identifies the row by ID and rewrites only quantity and value.
		/// </summary>
		public void Salvar()
		{
			Stored_Procedure objProcedure;

			//COMPLEMENTO - Verifica campos obrigatorios não preenchidas

			if( string.IsNullOrWhiteSpace( myProd_Fkey ) )
				throw Erros.Traduzir_Erro( new CampoNaoPreenchido_Exception( "NÃO É POSSIVEL SALVAR - PRODUTO" ) );

			if( string.IsNullOrWhiteSpace( myID ) ) 
			{ 
				objProcedure = new Stored_Procedure( "sp_IXTEREL_clsDevolucao_Item_Trocados_Salvar_Inserir" );

				// The return parameter carries the new key, copied into ID after a successful
				// insert; for example, a returned 15 makes ID "15".
				objProcedure.Adicionar_Parametro_Retorno( "@chave", SqlDbType.Int );

				objProcedure.Adicionar_Parametro( "@deit_prod_fkey", SqlDbType.Char, myProd_Fkey );
			}
			else 
			{ 
				objProcedure = new Stored_Procedure( "sp_IXTEREL_clsDevolucao_Item_Trocados_Salvar_Atualizar" );

				objProcedure.Adicionar_Parametro( "@deit_id", SqlDbType.Int, myID );
			}

			objProcedure.Adicionar_Parametro( "@deit_quantidade", SqlDbType.Decimal, myQuantidade );
			objProcedure.Adicionar_Parametro( "@deit_valor_devolvido", SqlDbType.Decimal, myValor_Devolvido );

			//Salva registro
			try 
			{	
				myConexao.Executar_Stored_Procedure( objProcedure ); 
			}
			catch( Exception err ) 
			{ 
				// Errors are rethrown translated, and ID stays blank on failure so a retry still
				// inserts.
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
		/// Blank ID throws. A found row fills the fields and returns true, while no row returns
		/// false and changes nothing.
		/// </summary>
		public bool Carregar()
		{
			if( myID.Trim() == string.Empty )
				throw Erros.Traduzir_Erro( new CampoNaoPreenchido_Exception("ID") );

			Stored_Procedure objProcedure = new Stored_Procedure( "sp_IXTEREL_clsDevolucao_Item_Trocados_Carregar_ID" );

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
		/// Unfiltered listing whose DataSet the caller must dispose. Exceptions propagate without
		/// the Erros translation.
		/// </summary>
		public DataSet Carregar_Todos()
		{
			Stored_Procedure objProcedure;
			objProcedure	= new Stored_Procedure( "sp_IXTEREL_clsDevolucao_Item_Trocados_Carregar" );

			myConexao.Carregar_Stored_Procedure( objProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet );

			return objProcedure.Retorno_DataSet;
		}

		/// <summary>
		/// Rejects a blank key before querying, then returns the procedure's rows for that product
		/// undisposed.
		/// </summary>
		public DataSet Carregar_Por_Produto( string sProd_Fkey )
		{
			if( sProd_Fkey.Trim() == string.Empty )
				throw Erros.Traduzir_Erro( new CampoNaoPreenchido_Exception("Chave do Produto") );

			Stored_Procedure objProcedure;
			objProcedure	= new Stored_Procedure( "sp_IXTEREL_clsDevolucao_Item_Trocados_Carregar_Por_Produto" );
			objProcedure.Adicionar_Parametro( "@deit_prod_fkey", SqlDbType.Char, sProd_Fkey );
			myConexao.Carregar_Stored_Procedure( objProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet );

			return objProcedure.Retorno_DataSet;
		}

		/// <summary>
		/// Blank ID throws. A delete that does not throw returns true, and the object's fields are
		/// left as they were.
		/// </summary>
		public bool Excluir()
		{
			if( myID.Trim() == string.Empty )
				throw Erros.Traduzir_Erro( new CampoNaoPreenchido_Exception( "ID" ) );

			Stored_Procedure objProcedure = new Stored_Procedure( "sp_IXTEREL_clsDevolucao_Item_Trocados_Excluir" );

			objProcedure.Adicionar_Parametro( "@deit_id", SqlDbType.Int		, myID );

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
			// Copies only the first row and marks the object loaded. A NULL product key becomes an
			// empty string.
			myCarregado = true;

			myID = dsQry.Tables[0].Rows[0]["deit_id"].ToString();
			myProd_Fkey = dsQry.Tables[0].Rows[0]["deit_prod_fkey"].ToString();

			// Converts the decimals only from non-empty column text, so a NULL keeps the prior
			// value, which is zero on a new object.
			if( ! string.IsNullOrEmpty( dsQry.Tables[0].Rows[0]["deit_quantidade"].ToString() ) )
				myQuantidade = Convert.ToDecimal( dsQry.Tables[0].Rows[0]["deit_quantidade"] );

			if( ! string.IsNullOrEmpty( dsQry.Tables[0].Rows[0]["deit_valor_devolvido"].ToString() ) )
				myValor_Devolvido = Convert.ToDecimal( dsQry.Tables[0].Rows[0]["deit_valor_devolvido"] );
		}

		#endregion

	}
}
