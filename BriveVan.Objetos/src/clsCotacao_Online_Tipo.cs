/*
 * Maps an online quote type, made of a key, a name and a counter, to stored procedures for insert
 * or update, delete, load by key and list all. It also adds and removes supplier links for the
 * type. Every instance method except Salvar requires ID to be filled first, and Salvar fills ID
 * when it inserts.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
public class clsCotacao_Online_Tipo: ClasseBase 
{
	#region Propriedades
	
	public string ID { get; set; } = string.Empty;
	public string Nome { get; set; } = string.Empty;
	/// <summary>
	/// Filled only by loading; Salvar does not send it.
	/// </summary>
	public int Contador { get; set; } = 0;
	
	#endregion
 	
	#region Construtores
	
	public clsCotacao_Online_Tipo( clsSessao objSessao) 
		: base( objSessao) 
	{
	}
	
	public clsCotacao_Online_Tipo( clsSessao objSessao, string sString_Conexao) 
		: base( objSessao, sString_Conexao) 
	{
	}
	
	public clsCotacao_Online_Tipo( clsSessao objSessao, ConexaoSqlClient objConexao) 
		: base( objSessao, objConexao) 
	{
	}
	
	#endregion
	
	#region Métodos

	public void Salvar() 
	{
		Stored_Procedure objSP_Operacao;
		if( string.IsNullOrWhiteSpace(ID)) 
		{
			objSP_Operacao = new Stored_Procedure("sp_clsCotacao_Online_Tipo_Salvar_Inserir");
			objSP_Operacao.Adicionar_Parametro_Retorno( "@chave", SqlDbType.Int);
		}
		else 
		{
			objSP_Operacao = new Stored_Procedure("sp_clsCotacao_Online_Tipo_Salvar_Atualizar");
			objSP_Operacao.Adicionar_Parametro( "@contp_id", SqlDbType.Int, ID, false);
		}
		
		// The name is the only data column written, and it is sent in both branches.
		objSP_Operacao.Adicionar_Parametro( "@contp_nome", SqlDbType.VarChar, Nome, false);
		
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
			ID = objSP_Operacao.Retorno_Valor.ToString();
			myCarregado = true;
		}
	}
	
	/// <summary>
	/// Throws a missing-field error if ID is blank, and otherwise deletes by key, translating
	/// database errors.
	/// </summary>
	public void Excluir()
	{
		if( string.IsNullOrWhiteSpace(ID)) 
		{
			throw Erros.Traduzir_Erro( new CampoNaoPreenchido_Exception("ID"));
		}
		Stored_Procedure objSP_Operacao = new Stored_Procedure("sp_clsCotacao_Online_Tipo_Excluir");
		objSP_Operacao.Adicionar_Parametro( "@contp_id", SqlDbType.Int, ID, false);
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
	/// Returns true and copies the first row when the key exists. When no row is found, it returns
	/// false and changes nothing.
	/// </summary>
	public bool Carregar() 
	{
		if( string.IsNullOrWhiteSpace(ID)) 
		{
			throw Erros.Traduzir_Erro( new CampoNaoPreenchido_Exception("ID"));
		}
		Stored_Procedure objSP_Consulta = new Stored_Procedure("sp_clsCotacao_Online_Tipo_Carregar_ID");
		objSP_Consulta.Adicionar_Parametro( "@contp_id", SqlDbType.Int, ID, false);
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
		ID = dsQry.Tables[0].Rows[0]["contp_id"].ToString();
		Nome = dsQry.Tables[0].Rows[0]["contp_nome"].ToString();
		// Convert.ToInt32 throws if the column comes back as DBNull, unlike the string columns,
		// which become empty text.
		Contador = Convert.ToInt32( dsQry.Tables[0].Rows[0]["contp_contador"]);
	}

	/// <summary>
	/// Static, so it needs no instance. It runs on the caller's connection and hands the DataSet to
	/// the caller, who must dispose of it.
	/// </summary>
	public static DataSet Carregar_Todos( ConexaoSqlClient objConexao)
	{
		Stored_Procedure objSP_Consulta = new Stored_Procedure("sp_clsCotacao_Online_Tipo_Carregar_Todos");
		objConexao.Carregar_Stored_Procedure( objSP_Consulta);
		return objSP_Consulta.Retorno_DataSet;	
	}

	/// <summary>
	/// Links a supplier to this type by the type's key and the supplier's ID. Calling it on a null
	/// supplier throws NullReferenceException when it reads objFornecedor.ID, and database
	/// exceptions propagate without translation.
	/// </summary>
	public void Adicionar_Fornecedor( clsFornecedor objFornecedor)
	{
		if( string.IsNullOrWhiteSpace(ID)) 
		{
			throw Erros.Traduzir_Erro( new CampoNaoPreenchido_Exception("ID"));
		}
		Stored_Procedure objSP_Operacao = new Stored_Procedure("sp_clsCotacao_Online_Tipo_Adicionar_Fornecedor");
		objSP_Operacao.Adicionar_Parametro( "@cotpf_contp_id", SqlDbType.Int, ID, false);
		objSP_Operacao.Adicionar_Parametro( "@cotpf_dist_fkey", SqlDbType.Char, objFornecedor.ID, false);
		myConexao.Executar_Stored_Procedure( objSP_Operacao);
	}
	
	/// <summary>
	/// Removes the link that Adicionar_Fornecedor creates, using the same two keys. It has the same
	/// precondition on ID and also leaves database errors untranslated.
	/// </summary>
	public void Remover_Fornecedor( clsFornecedor objFornecedor)
	{
		if( string.IsNullOrWhiteSpace(ID)) 
		{
			throw Erros.Traduzir_Erro( new CampoNaoPreenchido_Exception("ID"));
		}
		Stored_Procedure objSP_Operacao = new Stored_Procedure("sp_clsCotacao_Online_Tipo_Remover_Fornecedor");
		objSP_Operacao.Adicionar_Parametro( "@cotpf_contp_id", SqlDbType.Int, ID, false);
		objSP_Operacao.Adicionar_Parametro( "@cotpf_dist_fkey", SqlDbType.Char, objFornecedor.ID, false);
		myConexao.Executar_Stored_Procedure( objSP_Operacao);
	}

	#endregion
}
}
