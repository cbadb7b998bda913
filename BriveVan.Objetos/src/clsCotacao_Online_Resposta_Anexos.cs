/*
 * Maps one attachment record of an online quote response to stored procedures that load it by key
 * or by file, insert or update it, and delete it. The class holds the row's fields and the parent
 * response's key, and it loads the parent response object only when that property is first read.
 * Carregar, Carregar_Por_Arquivo and Salvar all set the loaded flag inherited from ClasseBase.
 * Database errors from the guarded calls are rethrown through Erros.Traduzir_Erro.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
public class clsCotacao_Online_Resposta_Anexos : ClasseBase 
{
	#region Propriedades
	
	public string ID { get; set; } = string.Empty;
	
	/// <summary>
	/// Foreign key of the parent response. It is the single source for the parent's identity: it is
	/// sent on insert and by file lookup, and the lazy getter below loads from it.
	/// </summary>
	private string myCorsp_ID = string.Empty;
	private clsCotacao_Online_Resposta myCotacao_Online_Resposta = null;
	public clsCotacao_Online_Resposta Cotacao_Online_Resposta 
	{
		get 
		{
			// Lazy load: it runs only when nothing is cached and a key exists. A blank key yields
			// null without touching the database.
			if( myCotacao_Online_Resposta == null && !string.IsNullOrEmpty(myCorsp_ID)) 
			{
				// When this object's connection is already open, the parent shares it, so the load
				// runs on the same connection.
				if( myConexao.Estado_Conexao == ConnectionState.Open) 
				{
					myCotacao_Online_Resposta = new clsCotacao_Online_Resposta( mySessao, myConexao);
					myCotacao_Online_Resposta.ID = myCorsp_ID;
					myCotacao_Online_Resposta.Carregar();
				} 
				else 
				{
					// Otherwise the parent gets its own connection built from the connection
					// string, and it closes that connection after loading so none stays open.
					myCotacao_Online_Resposta = new clsCotacao_Online_Resposta( mySessao, myConexao.String_Conexao);
					myCotacao_Online_Resposta.ID = myCorsp_ID;
					myCotacao_Online_Resposta.Carregar();
					myCotacao_Online_Resposta.Conexao.Fechar();
				}
			}
			return myCotacao_Online_Resposta;
		}
		set 
		{
			myCotacao_Online_Resposta = value;
			// Assigning null clears the key as well, so a later read of the property returns null
			// and does not reload.
			myCorsp_ID = myCotacao_Online_Resposta?.ID;
		}
	}
	
	public string Caminho { get; set; } = string.Empty;
	
	public string Arquivo { get; set; } = string.Empty;
	
	public string Extensao { get; set; } = string.Empty;
	
	/// <summary>
	/// Filled only by loading; Salvar never sends it.
	/// </summary>
	public string Contador { get; set; } = string.Empty;
	
	#endregion
 	
	#region Construtores
 	
	public clsCotacao_Online_Resposta_Anexos( clsSessao objSessao) 
		: base( objSessao) 
	{
	}
	
	public clsCotacao_Online_Resposta_Anexos( clsSessao objSessao, string sString_Conexao) 
		: base( objSessao, sString_Conexao) 
	{
	}
	
	public clsCotacao_Online_Resposta_Anexos( clsSessao objSessao, ConexaoSqlClient objConexao) 
		: base( objSessao, objConexao) 
	{
	}
	
	#endregion
	
	#region Métodos
	
	/// <summary>
	/// Finds an attachment by parent key, path, file name and extension. It returns true and fills
	/// the fields when a row comes back, and returns false otherwise, leaving the fields as they
	/// were.
	/// </summary>
	public bool Carregar_Por_Arquivo()
	{
		// The guard throws only when all four inputs are blank. If one of them is set, the query
		// still runs with the others as they are.
		if(string.IsNullOrWhiteSpace(myCorsp_ID) && string.IsNullOrWhiteSpace(Caminho) && string.IsNullOrWhiteSpace(Arquivo) && string.IsNullOrWhiteSpace(Extensao))
		{
			throw Erros.Traduzir_Erro( new CampoNaoPreenchido_Exception("Corsp_ID|Caminho|Arquivo|Extensao"));
		}
		Stored_Procedure objSP_Consulta = new Stored_Procedure("sp_clsCotacao_Online_Resposta_Anexos_Carregar_Por_Arquivo");
		objSP_Consulta.Adicionar_Parametro( "@corax_corsp_id", SqlDbType.Int, myCorsp_ID, false);
		objSP_Consulta.Adicionar_Parametro( "@corax_caminho", SqlDbType.VarChar, Caminho, false);
		objSP_Consulta.Adicionar_Parametro( "@corax_arquivo", SqlDbType.VarChar, Arquivo, false);
		objSP_Consulta.Adicionar_Parametro( "@corax_extensao", SqlDbType.VarChar, Extensao, false);
		try
		{
			myConexao.Carregar_Stored_Procedure( objSP_Consulta, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
		}
		catch( Exception objErro) 
		{
			throw Erros.Traduzir_Erro( objErro);
		}
		// Only the first row is copied, even if the procedure returns several.
		if( objSP_Consulta.Retorno_DataSet.Tables[0].Rows.Count > 0) 
		{
			_Carregar_Campos( objSP_Consulta.Retorno_DataSet);
		}
		bool bRetorno = objSP_Consulta.Retorno_DataSet.Tables[0].Rows.Count > 0;
		objSP_Consulta.Retorno_DataSet.Dispose();
		objSP_Consulta = null;
		return bRetorno;
	}

	/// <summary>
	/// A blank ID inserts and any other ID updates. On insert, the returned key becomes ID, so a
	/// second call updates the same row.
	/// </summary>
	public void Salvar() 
	{
		Stored_Procedure objSP_Operacao;
		if( string.IsNullOrWhiteSpace(ID)) 
		{
			objSP_Operacao = new Stored_Procedure("sp_clsCotacao_Online_Resposta_Anexos_Salvar_Inserir");
			// The parent key is sent only on insert, so an update never moves an attachment to a
			// different response.
			objSP_Operacao.Adicionar_Parametro( "@corax_corsp_id", SqlDbType.Int, myCorsp_ID, false);
			objSP_Operacao.Adicionar_Parametro_Retorno( "@chave", SqlDbType.Int);
		}
		else 
		{
			objSP_Operacao = new Stored_Procedure("sp_clsCotacao_Online_Resposta_Anexos_Salvar_Atualizar");
			objSP_Operacao.Adicionar_Parametro( "@corax_id", SqlDbType.Int, ID, false);
		}
		
		// Sent in both branches, after the branch-specific key parameter.
		objSP_Operacao.Adicionar_Parametro( "@corax_caminho", SqlDbType.VarChar, Caminho, false);
		objSP_Operacao.Adicionar_Parametro( "@corax_arquivo", SqlDbType.VarChar, Arquivo, false);
		objSP_Operacao.Adicionar_Parametro( "@corax_extensao", SqlDbType.VarChar, Extensao, false);
		
		try
		{
			myConexao.Executar_Stored_Procedure( objSP_Operacao);
		}
		catch( Exception objErro) 
		{
			throw Erros.Traduzir_Erro( objErro);
		}
		
		if( string.IsNullOrWhiteSpace(ID)) 
		{
			// The "@chave" return value is turned into the new ID, and the object is then flagged
			// as loaded.
			ID = objSP_Operacao.Retorno_Valor.ToString();
			myCarregado = true;
		}
	}
	
	/// <summary>
	/// Deletes by ID and throws a missing-field error before any database call if ID is blank.
	/// </summary>
	public void Excluir()
	{
		if( string.IsNullOrWhiteSpace(ID)) 
		{
			throw Erros.Traduzir_Erro( new CampoNaoPreenchido_Exception("ID"));
		}
		Stored_Procedure objSP_Operacao = new Stored_Procedure("sp_clsCotacao_Online_Resposta_Anexos_Excluir");
		objSP_Operacao.Adicionar_Parametro( "@ID", SqlDbType.Char, ID, false);
		try
		{
			myConexao.Executar_Stored_Procedure( objSP_Operacao);
		}
		catch( Exception objErro) 
		{
			throw Erros.Traduzir_Erro( objErro);
		}
	}
	
	/// <summary>
	/// Loads by ID and returns whether a row was found. When none is found, the current field
	/// values stay unchanged.
	/// </summary>
	public bool Carregar() 
	{
		if( string.IsNullOrWhiteSpace(ID)) 
		{
			throw Erros.Traduzir_Erro( new CampoNaoPreenchido_Exception("ID"));
		}
		Stored_Procedure objSP_Consulta = new Stored_Procedure("sp_clsCotacao_Online_Resposta_Anexos_Carregar_ID");
		objSP_Consulta.Adicionar_Parametro( "@ID", SqlDbType.Int, ID, false);
		try
		{
			myConexao.Carregar_Stored_Procedure( objSP_Consulta, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
		}
		catch( Exception objErro) 
		{
			throw Erros.Traduzir_Erro( objErro);
		}
		if( objSP_Consulta.Retorno_DataSet.Tables[0].Rows.Count > 0) 
		{
			_Carregar_Campos( objSP_Consulta.Retorno_DataSet);
		}
		bool bRetorno = objSP_Consulta.Retorno_DataSet.Tables[0].Rows.Count > 0;
		objSP_Consulta.Retorno_DataSet.Dispose();
		objSP_Consulta = null;
		return bRetorno;
	}

	private void _Carregar_Campos( DataSet dsQry)
	{
		myCarregado = true;
		ID = dsQry.Tables[0].Rows[0]["corax_id"].ToString();
		myCorsp_ID = dsQry.Tables[0].Rows[0]["corax_corsp_id"].ToString();
		// The cached parent is cleared so the lazy getter loads the parent that matches the newly
		// read key.
		myCotacao_Online_Resposta = null;
		Caminho 		= dsQry.Tables[0].Rows[0]["corax_caminho"].ToString();
		Arquivo 		= dsQry.Tables[0].Rows[0]["corax_arquivo"].ToString();
		Extensao 		= dsQry.Tables[0].Rows[0]["corax_extensao"].ToString();
		Contador 		= dsQry.Tables[0].Rows[0]["corax_contador"].ToString();
	}

	#endregion
}
}
