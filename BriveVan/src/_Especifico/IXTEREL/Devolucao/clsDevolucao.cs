/*
 * Persists one devolução record through stored procedures on the connection held by ClasseBase,
 * keeping its columns in private fields that the properties expose. Saving chooses between insert
 * and update by whether the ID is blank, and an insert writes back the key the database generated,
 * so later saves on the same object update that row. Loading by ID copies the first returned row
 * into the fields. The four object properties then lazily load the linked invoices and item
 * records from the keys those fields hold, either reusing the open connection or building their
 * own from the connection string.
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
	public class clsDevolucao : ClasseBase
	{
		#region ESTRUTURA PRIVADA

		/// <summary>
		/// Database key kept as a string. Blank or whitespace means the record has not been
		/// inserted yet, which is what Salvar tests to choose between insert and update.
		/// </summary>
		private string myID = string.Empty;
		private string mySite = string.Empty;
		private DateTime? myRegi_Date;
		private string myDocu_Numb = string.Empty;
		/// <summary>
		/// Keys of the linked item records. Item_Devolvidos and Item_Trocados load from these keys
		/// and rewrite them whenever an object is assigned.
		/// </summary>
		private string myDeid_Id = string.Empty;
		private string myDeit_Id = string.Empty;
		private string myFiou_Fkey = string.Empty;
		private string myFiin_Fkey = string.Empty;
		private string myRegi_Cuse_Fkey = string.Empty;
		private string myApr1_Cuse_Fkey = string.Empty;
		private string myApr2_Cuse_Fkey = string.Empty;
		private string myMotivo = string.Empty;
		private string myObservacao = string.Empty;
		private DateTime? myApr1_Cuse_Date;
		private DateTime? myApr2_Cuse_Date;
		/// <summary>
		/// Caches for the lazily loaded linked objects. Each stays null until its property is read
		/// with a key present, or until an object is assigned to it.
		/// </summary>
		private clsNota_Fiscal_Propria	myNota_Fiscal_Propria;
		private clsNota_Fiscal_Terceiros	myNota_Fiscal_Terceiros;
		private clsDevolucao_Item_Devolvidos	myItem_Devolvidos;
		private clsDevolucao_Item_Trocados	myItem_Trocados;

		#endregion

		#region ESTRUTURA PÚBLICA

		public clsNota_Fiscal_Propria Nota_Fiscal_Propria
		{
			get 
			{
				// Looks up only once. A cached object or an empty key skips the lookup, and
				// changing Fiou_Fkey afterwards does not clear an invoice that is already cached.
				if( myNota_Fiscal_Propria == null && !string.IsNullOrEmpty( myFiou_Fkey ) ) 
				{
					// When the parent's connection is already open, the invoice shares it.
					// Otherwise the invoice is built from the connection string and its own
					// connection is closed right after loading, so the parent's connection is
					// never used.
					if( myConexao.Estado_Conexao == ConnectionState.Open ) 
					{
						myNota_Fiscal_Propria		= new clsNota_Fiscal_Propria( mySessao, myConexao );
						myNota_Fiscal_Propria.Pkey	= myFiou_Fkey;
						
						myNota_Fiscal_Propria.Carregar();
					}
					else 
					{
						myNota_Fiscal_Propria			= new clsNota_Fiscal_Propria( mySessao, myConexao.String_Conexao );
						myNota_Fiscal_Propria.Pkey		= myFiou_Fkey;
						
						myNota_Fiscal_Propria.Carregar();
						myNota_Fiscal_Propria.Conexao.Fechar();
					}
				}
				return myNota_Fiscal_Propria;
			}
			set 
			{
				// Assigning an object copies its Pkey into the stored key. Assigning null sets the
				// key to null rather than to an empty string.
				myNota_Fiscal_Propria		= value;							//Atribui o valor repassado

				if( myNota_Fiscal_Propria != null )							//Caso seja <> de nulo
					myFiou_Fkey	= myNota_Fiscal_Propria.Pkey;
				else											//Caso seja nulo
					myFiou_Fkey	= null;
			}
		}

		public clsNota_Fiscal_Terceiros Nota_Fiscal_Terceiros
		{
			get 
			{
				// Same lazy load as Nota_Fiscal_Propria, keyed by Fiin_Fkey.
				if( myNota_Fiscal_Terceiros == null && !string.IsNullOrEmpty( myFiin_Fkey ) ) 
				{
					if( myConexao.Estado_Conexao == ConnectionState.Open ) 
					{
						myNota_Fiscal_Terceiros		= new clsNota_Fiscal_Terceiros( mySessao, myConexao );
						myNota_Fiscal_Terceiros.Pkey	= myFiin_Fkey;
						
						myNota_Fiscal_Terceiros.Carregar();
					}
					else 
					{
						myNota_Fiscal_Terceiros			= new clsNota_Fiscal_Terceiros( mySessao, myConexao.String_Conexao );
						myNota_Fiscal_Terceiros.Pkey		= myFiin_Fkey;
						
						myNota_Fiscal_Terceiros.Carregar();
						myNota_Fiscal_Terceiros.Conexao.Fechar();
					}
				}
				return myNota_Fiscal_Terceiros;
			}
			set 
			{
				myNota_Fiscal_Terceiros		= value;							//Atribui o valor repassado

				if( myNota_Fiscal_Terceiros != null )							//Caso seja <> de nulo
					myFiin_Fkey	= myNota_Fiscal_Terceiros.Pkey;
				else											//Caso seja nulo
					myFiin_Fkey	= null;
			}
		}

		public clsDevolucao_Item_Devolvidos Item_Devolvidos
		{
			get 
			{
				// Same lazy load, keyed by Deid_Id. The child record is located through its ID
				// property rather than a Pkey.
				if( myItem_Devolvidos == null && myDeid_Id != string.Empty ) 
				{
					if( myConexao.Estado_Conexao == ConnectionState.Open ) 
					{
						myItem_Devolvidos		= new clsDevolucao_Item_Devolvidos( mySessao, myConexao );
						myItem_Devolvidos.ID	= myDeid_Id;
						
						myItem_Devolvidos.Carregar();
					}
					else 
					{
						myItem_Devolvidos			= new clsDevolucao_Item_Devolvidos( mySessao, myConexao.String_Conexao );
						myItem_Devolvidos.ID		= myDeid_Id;
						
						myItem_Devolvidos.Carregar();
						myItem_Devolvidos.Conexao.Fechar();
					}
				}
				return myItem_Devolvidos;
			}
			set 
			{
				myItem_Devolvidos		= value;							//Atribui o valor repassado

				if( myItem_Devolvidos != null )							//Caso seja <> de nulo
					myDeid_Id	= myItem_Devolvidos.ID;
				else											//Caso seja nulo
					myDeid_Id	= null;
			}
		}

		public clsDevolucao_Item_Trocados Item_Trocados
		{
			get 
			{
				// Same lazy load, keyed by Deit_Id and located through the child's ID.
				if( myItem_Trocados == null && myDeit_Id != string.Empty ) 
				{
					if( myConexao.Estado_Conexao == ConnectionState.Open ) 
					{
						myItem_Trocados		= new clsDevolucao_Item_Trocados( mySessao, myConexao );
						myItem_Trocados.ID	= myDeit_Id;
						
						myItem_Trocados.Carregar();
					}
					else 
					{
						myItem_Trocados			= new clsDevolucao_Item_Trocados( mySessao, myConexao.String_Conexao );
						myItem_Trocados.ID		= myDeit_Id;
						
						myItem_Trocados.Carregar();
						myItem_Trocados.Conexao.Fechar();
					}
				}
				return myItem_Trocados;
			}
			set 
			{
				myItem_Trocados		= value;							//Atribui o valor repassado

				if( myItem_Trocados != null )							//Caso seja <> de nulo
					myDeit_Id	= myItem_Trocados.ID;
				else											//Caso seja nulo
					myDeit_Id	= null;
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

		public string Site
		{
			get {	return mySite;		}
			set {	mySite		= value;	}
		}

		public DateTime? Regi_Date
		{
			get {	return myRegi_Date;		}
			set {	myRegi_Date		= value;	}
		}

		/// <summary>
		/// Has no setter, because only _Carregar_Campos fills this value from a loaded row and
		/// Salvar never sends it.
		/// </summary>
		public string Docu_Numb
		{
			get {	return myDocu_Numb;	}
		}

		public string Deid_Id
		{
			get {	return myDeid_Id;		}
			set {	myDeid_Id		= value;	}
		}

		public string Deit_Id
		{
			get {	return myDeit_Id;		}
			set {	myDeit_Id		= value;	}
		}

		public string Fiou_Fkey
		{
			get {	return myFiou_Fkey;		}
			set {	myFiou_Fkey		= value;	}
		}

		public string Fiin_Fkey
		{
			get {	return myFiin_Fkey;		}
			set {	myFiin_Fkey		= value;	}
		}

		public string Regi_Cuse_Fkey
		{
			get {	return myRegi_Cuse_Fkey;		}
			set {	myRegi_Cuse_Fkey		= value;	}
		}

		public string Apr1_Cuse_Fkey
		{
			get {	return myApr1_Cuse_Fkey;		}
			set {	myApr1_Cuse_Fkey		= value;	}
		}

		public string Apr2_Cuse_Fkey
		{
			get {	return myApr2_Cuse_Fkey;		}
			set {	myApr2_Cuse_Fkey		= value;	}
		}

		public string Motivo
		{
			get {	return myMotivo;		}
			set {	myMotivo		= value;	}
		}

		public string Observacao
		{
			get {	return myObservacao;		}
			set {	myObservacao		= value;	}
		}

		public DateTime? Apr1_Cuse_Date
		{
			get {	return myApr1_Cuse_Date;		}
			set {	myApr1_Cuse_Date		= value;	}
		}

		public DateTime? Apr2_Cuse_Date
		{
			get {	return myApr2_Cuse_Date;		}
			set {	myApr2_Cuse_Date		= value;	}
		}

		#endregion

		#region CONSTRUTOR

		public clsDevolucao( clsSessao objSessao ) : base( objSessao ) {}
		public clsDevolucao( clsSessao objSessao, string sString_Conexao ) : base( objSessao, sString_Conexao ) {}
		public clsDevolucao( clsSessao objSessao, ConexaoSqlClient objConexao ) : base( objSessao, objConexao ) {}

		#endregion

		#region MÉTODOS PUBLICOS CRUD

		/// <summary>
		/// Inserts when ID is blank and updates otherwise. The insert sends every writable column,
		/// but the update sends only the ID plus motivo, observação and the two approval dates.
		/// Changes made after insertion to site, registration date, linked keys, registering user
		/// or approvers are therefore not written by this method.
		/// </summary>
		public void Salvar()
		{
			Stored_Procedure objProcedure;

			if( string.IsNullOrWhiteSpace( myID ) ) 
			{ 
				objProcedure = new Stored_Procedure( "sp_IXTEREL_clsDevolucao_Salvar_Inserir" );

				// The procedure returns the generated key through this return parameter, which is
				// read back after execution.
				objProcedure.Adicionar_Parametro_Retorno( "@chave", SqlDbType.Int );

				objProcedure.Adicionar_Parametro( "@devo_site", SqlDbType.Char, mySite );
				objProcedure.Adicionar_Parametro( "@devo_regi_date", SqlDbType.DateTime, myRegi_Date );

				// Optional links and approvers are passed as DBNull when blank or whitespace, so
				// the procedure receives NULL instead of an empty string.
				if( !string.IsNullOrWhiteSpace( myDeid_Id ) )
					objProcedure.Adicionar_Parametro( "@devo_deid_id", SqlDbType.Int	, myDeid_Id );
				else
					objProcedure.Adicionar_Parametro( "@devo_deid_id", SqlDbType.Int	, DBNull.Value );
				if( !string.IsNullOrWhiteSpace( myDeit_Id ) )
					objProcedure.Adicionar_Parametro( "@devo_deit_id", SqlDbType.Int	, myDeit_Id );
				else
					objProcedure.Adicionar_Parametro( "@devo_deit_id", SqlDbType.Int	, DBNull.Value );
				if( !string.IsNullOrWhiteSpace( myFiou_Fkey ) )
					objProcedure.Adicionar_Parametro( "@devo_fiou_fkey", SqlDbType.Char	, myFiou_Fkey );
				else
					objProcedure.Adicionar_Parametro( "@devo_fiou_fkey", SqlDbType.Char	, DBNull.Value );
				if( !string.IsNullOrWhiteSpace( myFiin_Fkey ) )
					objProcedure.Adicionar_Parametro( "@devo_fiin_fkey", SqlDbType.Char	, myFiin_Fkey );
				else
					objProcedure.Adicionar_Parametro( "@devo_fiin_fkey", SqlDbType.Char	, DBNull.Value );

				// Unlike the approvers, the registering user is passed as held, whether blank or
				// not, just like the site and registration date above.
				objProcedure.Adicionar_Parametro( "@devo_regi_cuse_fkey", SqlDbType.Char, myRegi_Cuse_Fkey );

				if( !string.IsNullOrWhiteSpace( myApr1_Cuse_Fkey ) )
					objProcedure.Adicionar_Parametro( "@devo_apr1_cuse_fkey", SqlDbType.Char	, myApr1_Cuse_Fkey );
				else
					objProcedure.Adicionar_Parametro( "@devo_apr1_cuse_fkey", SqlDbType.Char	, DBNull.Value );
				if( !string.IsNullOrWhiteSpace( myApr2_Cuse_Fkey ) )
					objProcedure.Adicionar_Parametro( "@devo_apr2_cuse_fkey", SqlDbType.Char	, myApr2_Cuse_Fkey );
				else
					objProcedure.Adicionar_Parametro( "@devo_apr2_cuse_fkey", SqlDbType.Char	, DBNull.Value );
			}
			else 
			{ 
				objProcedure = new Stored_Procedure( "sp_IXTEREL_clsDevolucao_Salvar_Atualizar" );

				objProcedure.Adicionar_Parametro( "@devo_id", SqlDbType.Int, myID );
			}

			// These fields are sent on both insert and update. The approval dates become DBNull
			// whenever they have no value.
			objProcedure.Adicionar_Parametro( "@devo_motivo", SqlDbType.VarChar, myMotivo );
			objProcedure.Adicionar_Parametro( "@devo_observacao", SqlDbType.VarChar, myObservacao );
			if( myApr1_Cuse_Date.HasValue )
				objProcedure.Adicionar_Parametro( "@devo_apr1_cuse_date", SqlDbType.DateTime, myApr1_Cuse_Date );
			else
				objProcedure.Adicionar_Parametro( "@devo_apr1_cuse_date", SqlDbType.DateTime, DBNull.Value );
			if( myApr2_Cuse_Date.HasValue )
				objProcedure.Adicionar_Parametro( "@devo_apr2_cuse_date", SqlDbType.DateTime, myApr2_Cuse_Date );
			else
				objProcedure.Adicionar_Parametro( "@devo_apr2_cuse_date", SqlDbType.DateTime, DBNull.Value );

			//Salva registro
			try 
			{	
				// A failure is rethrown as the exception Erros.Traduzir_Erro builds. The ID
				// assignment below is then never reached, so ID stays blank and a retry still
				// inserts.
				myConexao.Executar_Stored_Procedure( objProcedure ); 
			}
			catch( Exception err ) 
			{ 
				throw Erros.Traduzir_Erro( err );
			}

			// Se é uma inserção, carrega o ID gerado
			if( string.IsNullOrWhiteSpace( myID ) ) 
			{
				// Example: a new object with ID "" inserts, the procedure returns 42, and ID
				// becomes "42" with the object marked loaded. The next Salvar then takes the
				// update branch for row 42. An update never changes myCarregado.
				myID = objProcedure.Retorno_Valor.ToString();
				myCarregado = true; 
			}	
		}

		/// <summary>
		/// Throws when ID is blank. Otherwise it returns true and fills the fields when the
		/// procedure finds a row, or returns false and leaves every field as it was.
		/// </summary>
		public bool Carregar()
		{
			if( myID.Trim() == string.Empty )
				throw Erros.Traduzir_Erro( new CampoNaoPreenchido_Exception("ID") );

			Stored_Procedure objProcedure = new Stored_Procedure( "sp_IXTEREL_clsDevolucao_Carregar_ID" );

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
			// The DataSet is disposed only after the row count has been taken, because its values
			// have already been copied into the fields.
			objProcedure.Retorno_DataSet.Dispose();
			objProcedure = null;

			return bResultado;
		}

		/// <summary>
		/// Passes both dates straight to the procedure, which decides which rows fall inside the
		/// range. The returned DataSet is not disposed here, so the caller owns it, and errors
		/// reach the caller without the Erros translation used by Salvar and Carregar.
		/// </summary>
		public DataSet Carregar_Todos( DateTime DataInicial, DateTime DataFinal )
		{
			Stored_Procedure objProcedure;
			objProcedure	= new Stored_Procedure( "sp_IXTEREL_clsDevolucao_Carregar" );

			objProcedure.Adicionar_Parametro( "@DataInicial", SqlDbType.DateTime, DataInicial );
			objProcedure.Adicionar_Parametro( "@DataFinal", SqlDbType.DateTime, DataFinal );

			myConexao.Carregar_Stored_Procedure( objProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet );

			return objProcedure.Retorno_DataSet;
		}

		/// <summary>
		/// Throws when ID is blank, and returns true once the delete procedure runs without an
		/// exception. The fields and ID are left as they were, so a later Salvar on this object
		/// takes the update branch.
		/// </summary>
		public bool Excluir()
		{
			if( myID.Trim() == string.Empty )
				throw Erros.Traduzir_Erro( new CampoNaoPreenchido_Exception( "ID" ) );

			Stored_Procedure objProcedure = new Stored_Procedure( "sp_IXTEREL_clsDevolucao_Excluir" );

			objProcedure.Adicionar_Parametro( "@devo_id", SqlDbType.Int		, myID );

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
			// Marks the object loaded before copying, then reads only the first row of the first
			// table. DBNull columns become empty strings through ToString.
			myCarregado = true;

			myID = dsQry.Tables[0].Rows[0]["devo_id"].ToString();
			mySite = dsQry.Tables[0].Rows[0]["devo_site"].ToString();
			// The date is cast only when the column's text is non-empty. A NULL date therefore
			// leaves the field unchanged (null on a fresh object) instead of failing the cast.
			if( ! string.IsNullOrEmpty( dsQry.Tables[0].Rows[0]["devo_regi_date"].ToString() ) )
				myRegi_Date = (DateTime)dsQry.Tables[0].Rows[0]["devo_regi_date"];
			myDocu_Numb = dsQry.Tables[0].Rows[0]["devo_docu_numb"].ToString();
			// A NULL key arrives here as an empty string, which the lazy properties treat as
			// having no link.
			myDeid_Id = dsQry.Tables[0].Rows[0]["devo_deid_id"].ToString();
			myDeit_Id = dsQry.Tables[0].Rows[0]["devo_deit_id"].ToString();
			myFiou_Fkey = dsQry.Tables[0].Rows[0]["devo_fiou_fkey"].ToString();
			myFiin_Fkey = dsQry.Tables[0].Rows[0]["devo_fiin_fkey"].ToString();
			myRegi_Cuse_Fkey = dsQry.Tables[0].Rows[0]["devo_regi_cuse_fkey"].ToString();
			myApr1_Cuse_Fkey = dsQry.Tables[0].Rows[0]["devo_apr1_cuse_fkey"].ToString();
			myApr2_Cuse_Fkey = dsQry.Tables[0].Rows[0]["devo_apr2_cuse_fkey"].ToString();
			myMotivo = dsQry.Tables[0].Rows[0]["devo_motivo"].ToString();
			myObservacao = dsQry.Tables[0].Rows[0]["devo_observacao"].ToString();
			// Same guard as the registration date. An approval that is still NULL in the row keeps
			// whatever value the field already held.
			if( ! string.IsNullOrEmpty( dsQry.Tables[0].Rows[0]["devo_apr1_cuse_date"].ToString() ) )
				myApr1_Cuse_Date = (DateTime)dsQry.Tables[0].Rows[0]["devo_apr1_cuse_date"];
			if( ! string.IsNullOrEmpty( dsQry.Tables[0].Rows[0]["devo_apr2_cuse_date"].ToString() ) )
				myApr2_Cuse_Date = (DateTime)dsQry.Tables[0].Rows[0]["devo_apr2_cuse_date"];
		}

		#endregion

	}
}
