/*
 * Maps an accumulator rule, identified by company, CFOP, suffix, accumulator code and credit and
 * debit accounts, to stored procedures for insert or update and for loading by key or by CFOP and
 * suffix. On save, any value of zero or below is written as NULL, and on load a NULL comes back as
 * zero, so zero means "not set" in both directions. The key is text, and Salvar fills it from the
 * insert's return value.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
public class clsDominio_Acumulador: ClasseBase 
{
	#region Propriedades
	
	public string ID { get; set; } = string.Empty;
	public int Empresa { get; set; } = 0;
	public int CFOP { get; set; } = 0;
	public int Sufixo { get; set; } = 0;
	public int Codigo_Acumulador { get; set; } = 0;
	public int Conta_Contabil_Credito { get; set; } = 0;
	public int Conta_Contabil_Debito { get; set; } = 0;

	/// <summary>
	/// Both this property and Codigo_historico are read on load but never sent by Salvar.
	/// </summary>
	public int doca_reg_100_codigo_grupo { get; set; } = 0;
	public int Codigo_historico { get; set; } = 0;
	
	
	#endregion
 	
	#region Construtores
 	
	public clsDominio_Acumulador( clsSessao objSessao) 
		: base( objSessao) 
	{
	}
	
	public clsDominio_Acumulador( clsSessao objSessao, string sString_Conexao) 
		: base( objSessao, sString_Conexao) 
	{
	}
	
	public clsDominio_Acumulador( clsSessao objSessao, ConexaoSqlClient objConexao) 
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
			objSP_Operacao = new Stored_Procedure("sp_clsDominio_Acumulador_Inserir");
			// This return value is text of up to 50 characters, matching the text key.
			objSP_Operacao.Adicionar_Parametro_Retorno( "@chave", SqlDbType.VarChar, 50);
		}
		else 
		{
			objSP_Operacao = new Stored_Procedure("sp_clsDominio_Acumulador_Atualizar");
			objSP_Operacao.Adicionar_Parametro( "@doac_id", SqlDbType.VarChar, ID, false);
		}

		// The pattern repeats for each numeric field: any value above zero is sent as is, and zero
		// or below is sent as DBNull. For example, CFOP = 0 saves NULL, and a later load reads it
		// back as 0.
		if(Empresa > 0)
			objSP_Operacao.Adicionar_Parametro( "@doac_empresa", SqlDbType.Int, Empresa, false);
		else
			objSP_Operacao.Adicionar_Parametro( "@doac_empresa", SqlDbType.Int, DBNull.Value, false);
		if(CFOP > 0)
			objSP_Operacao.Adicionar_Parametro( "@doac_cfop", SqlDbType.Int, CFOP, false);
		else
			objSP_Operacao.Adicionar_Parametro( "@doac_cfop", SqlDbType.Int, DBNull.Value, false);
		if(Sufixo > 0)
			objSP_Operacao.Adicionar_Parametro( "@doac_sufixo", SqlDbType.Int, Sufixo, false);
		else
			objSP_Operacao.Adicionar_Parametro( "@doac_sufixo", SqlDbType.Int, DBNull.Value, false);
		if(Codigo_Acumulador > 0)
			objSP_Operacao.Adicionar_Parametro( "@doac_codigo_acumulador", SqlDbType.Int, Codigo_Acumulador, false);
		else
			objSP_Operacao.Adicionar_Parametro( "@doac_codigo_acumulador", SqlDbType.Int, DBNull.Value, false);
		if(Conta_Contabil_Credito > 0)
			objSP_Operacao.Adicionar_Parametro( "@doac_codigo_conta_contabil_credito", SqlDbType.Int, Conta_Contabil_Credito, false);
		else
			objSP_Operacao.Adicionar_Parametro( "@doac_codigo_conta_contabil_credito", SqlDbType.Int, DBNull.Value, false);
		if(Conta_Contabil_Debito > 0)
			objSP_Operacao.Adicionar_Parametro( "@doac_codigo_conta_contabil_debito", SqlDbType.Int, Conta_Contabil_Debito, false);
		else
			objSP_Operacao.Adicionar_Parametro( "@doac_codigo_conta_contabil_debito", SqlDbType.Int, DBNull.Value, false);
			
		try
		{
			myConexao.Executar_Stored_Procedure( objSP_Operacao);
		}
		catch( Exception objErro) 
		{
			throw Erros.Traduzir_Erro( objErro);
		}
		
		// Only an insert assigns ID from the return value. An update keeps the ID it already had.
		if( string.IsNullOrWhiteSpace(ID)) 
		{
			ID = objSP_Operacao.Retorno_Valor.ToString();
			myCarregado = true;
		}

	}
	
	/// <summary>
	/// Loads by the text key after checking that it is filled, and returns whether a row was found.
	/// When none is found, the fields stay as they were.
	/// </summary>
	public bool Carregar() 
	{
		if( string.IsNullOrWhiteSpace(ID)) 
		{
			throw Erros.Traduzir_Erro( new CampoNaoPreenchido_Exception("ID"));
		}
		Stored_Procedure objSP_Consulta = new Stored_Procedure("sp_clsDominio_Acumulador_Carregar_ID");
		objSP_Consulta.Adicionar_Parametro( "@doac_id", SqlDbType.VarChar, ID, false);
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
		
	/// <summary>
	/// Looks up by the current CFOP and Sufixo with no check on them, so zero values are sent as 0
	/// rather than NULL. The first returned row is copied into the fields, and the result is true
	/// only when a row exists.
	/// </summary>
	public bool Carregar_Por_Cfop_Grupo() 
	{
		Stored_Procedure objSP_Consulta = new Stored_Procedure("sp_clsDominio_Acumulador_Carregar_Cfop_Sufixo");
		objSP_Consulta.Adicionar_Parametro( "@doac_cfop", SqlDbType.Int, CFOP, false);
		objSP_Consulta.Adicionar_Parametro( "@doac_sufixo", SqlDbType.Int, Sufixo, false);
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

	/// <summary>
	/// The key is trimmed because the stored value may carry padding. A NULL numeric column,
	/// saved from a zero property, loads as zero.
	/// </summary>
	private void _Carregar_Campos( DataSet dsQry)
	{
		myCarregado = true;
		ID						= dsQry.Tables[0].Rows[0]["doac_id"].ToString().Trim();
		Empresa					= _Ler_Int( dsQry.Tables[0].Rows[0]["doac_empresa"]);
		CFOP					= _Ler_Int( dsQry.Tables[0].Rows[0]["doac_cfop"]);
		Sufixo					= _Ler_Int( dsQry.Tables[0].Rows[0]["doac_sufixo"]);
		// These three columns, like the history code below, are read with a "doacc_" prefix, while
		// the names written on save start with "doac_".
		Codigo_Acumulador		= _Ler_Int( dsQry.Tables[0].Rows[0]["doacc_codigo_acumulador"]);
		Conta_Contabil_Credito	= _Ler_Int( dsQry.Tables[0].Rows[0]["doacc_conta_credito"]);
		Conta_Contabil_Debito	= _Ler_Int( dsQry.Tables[0].Rows[0]["doacc_conta_debito"]);
		doca_reg_100_codigo_grupo = _Ler_Int( dsQry.Tables[0].Rows[0]["doac_reg_100_codigo_grupo"]);
		Codigo_historico		= _Ler_Int( dsQry.Tables[0].Rows[0]["doacc_codigo_historico"]);
	}

	/// <summary>
	/// Returns 0 for null or DBNull, and otherwise calls Convert.ToInt32. For example, a DBNull
	/// cell gives 0 and a cell holding 5102 gives 5102. Any value that cannot be converted throws.
	/// </summary>
	private static int _Ler_Int( object oValor)
	{
		return oValor == null || oValor == DBNull.Value ? 0 : Convert.ToInt32( oValor);
	}

	#endregion
}
}
